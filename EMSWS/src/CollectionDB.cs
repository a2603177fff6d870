/*
 * Records payment collections and reports them per semester, with each collection's payment count
 * and total. ProcessPaymentCollection inserts a collection row under a fresh transaction ID, reads
 * back the collector's highest collection ID, then has PaymentDB mark the cashier's semester
 * payments with that ID. The database type is fixed at construction, and the query methods branch
 * on it to use the one client that was created.
 */
using System;
using System.Web;
using System.Data;
using ALDA_Lib;

namespace EMSWS
{
	public class CollectionDB
    {
		/// <summary>
		/// Only the client matching this value is created; any value other than exactly "MySQL"
		/// selects SqlClient.
		/// </summary>
		private string dbtype;
		private SqlClient sql;
		private MySqlClient msql;

		public CollectionDB()
		{
			dbtype = AssemblyConfiguration.DBType();

			if (dbtype.Equals("MySQL"))
			{
				msql = new MySqlClient(AssemblyConfiguration.ConnectionString(dbtype));
			}
			else
			{
				sql = new SqlClient(AssemblyConfiguration.ConnectionString(dbtype));
			}
		}

		public DataTable GetCollectionListBySemester(int SemesterID)
		{
			string query = string.Empty;
			
			try
			{
				query = string.Empty;
				// Subquery A holds each collection linked to a payment in the semester, with the
				// collector's name. B counts and sums those payments per collection, skipping
				// pm_cn_id values not above zero. Both {0} slots take SemesterID.
				query += "Select A.*, B.TotalTrans, B.Total ";
				query += "From ";
				query += "(select distinct eCollection.*, em_name ";
				query += "from eCollection ";
				query += "left outer join ePayment ON cn_id = pm_cn_id ";
				query += "left outer join eEmployee ON cn_em_id = em_id ";
				query += "Where pm_se_id = {0} ";
				query += ") A ";
				query += "Left outer join ";
				query += "(Select pm_cn_id, count(*) as TotalTrans, sum(pm_total) as Total ";
				query += "From ePayment ";
				query += "Where pm_se_id = {0} ";
				query += "AND pm_cn_id > 0 ";
				query += "Group By pm_cn_id ";
				query += ") B ";
				query += "ON A.cn_id = B.pm_cn_id ";
				query += "Order By cn_date DESC, cn_id ";
				DataSet prdtable;

				if (dbtype.Equals("MySQL"))
				{
					msql.Open();
					prdtable = msql.Query(query, SemesterID);
				}
				else
				{
					sql.Open();
					prdtable = sql.Query(query, SemesterID);
				}

				// An empty result gives null, as does an exception, which is logged.
				if (prdtable.Tables[0].Rows.Count > 0)
				{
					return prdtable.Tables[0];
				}
				
				return null;
			}	
			catch(Exception ex)
			{
				LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
				return null;
			}
			finally
			{
				if (dbtype.Equals("MySQL"))
				{
					msql.Close();
				}
				else
				{
					sql.Close();
				}
			}
		}

		/// <summary>
		/// Example: the insert returns 1, the lookup gives 42 and the update marks 5 payments, so
		/// 42 is returned. An update of no rows returns 0, and a failed insert returns -1.
		/// </summary>
		public int ProcessPaymentCollection(int CollectorID, int CasherID, int SemesterID)
		{
			int res = -1;
			int newID = -1;
			
			res = AddNewCollection(CollectorID);

			if (res > 0)
			{
				// The highest cn_id for this collector is taken as the row just added. If the
				// lookup gives -1, res still holds the insert count, so -1 is returned below.
				newID = GetCollectionID(CollectorID);

				if (newID > 0)
				{
					PaymentDB paydb = new PaymentDB();
					res = paydb.UpdatePaymentsSetCollectionID(CasherID, SemesterID, newID);
				}
			}

			if (res > 0)
			{
				return newID;
			}
			
			return res;
		}

		private int AddNewCollection(int EmployeeID)
		{
			string query = string.Empty;
			string stamp = string.Empty;
			int res = -1;
			query = "INSERT INTO eCollection ";
			query += "(cn_transID, cn_date, cn_em_id) VALUES ( {0}, {1}, {2} ) ";

			try
			{
				string transid = string.Empty;

				// Up to ten candidates are tried; the loop stops at the first one absent from
				// eCollection, otherwise the tenth is kept.
				for (int p = 0; p < 10; p++)
				{
					transid = GetTransactionID(EmployeeID);
					
					if (!IsTransactionIDExist(transid))
					{
						break;
					}
				}

				if (transid != string.Empty)
				{
					res = -1;

					if (dbtype.Equals("MySQL"))
					{
						stamp = "now()";
						msql.Open();
						res = msql.Execute(query, sql.Encode(transid), stamp, EmployeeID);
					}
					else
					{
						stamp = "getdate()";
						sql.Open();
						res = sql.Execute(query, sql.Encode(transid), stamp, EmployeeID);
					}

					return res;
				}

				return -1;
			}
			catch(Exception ex)
			{
				LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
				return -1;
			}
			finally
			{
				if (dbtype.Equals("MySQL"))
				{
					msql.Close();
				}
				else
				{
					sql.Close();
				}
			}
		}

		/// <summary>
		/// An aggregate always yields one row. With no collections its value is null, whose empty
		/// text makes int.Parse throw, so -1 comes from the catch.
		/// </summary>
		private int GetCollectionID(int EmployeeID)
		{
			string query = string.Empty;

			try
			{
				query = string.Empty;
				query = "Select max(cn_id) as CID ";
				query += "From eCollection ";
				query += "Where cn_em_id = {0} ";
				DataSet prdtable;

				if (dbtype.Equals("MySQL"))
				{
					msql.Open();
					prdtable = msql.Query(query, EmployeeID);
				}
				else
				{
					sql.Open();
					prdtable = sql.Query(query, EmployeeID);
				}

				if (prdtable.Tables[0].Rows.Count > 0)
				{
					return int.Parse(prdtable.Tables[0].Rows[0]["CID"].ToString());
				}
				
				return -1;
			}	
			catch(Exception ex)
			{
				LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
				return -1;
			}
		}

		/// <summary>
		/// A zero is prefixed only for IDs below 10: collector 7 gives "07" plus the upper-cased
		/// generated string, while collector 12 gives the generated string alone.
		/// </summary>
		private string GetTransactionID(int CollectorID)
		{
			string pEID = string.Empty;
			string guid = Password.Generate().ToUpper();

			if (CollectorID < 10)
			{
				pEID = "0" + CollectorID;
			}

			return pEID + guid;
		}

		private bool IsTransactionIDExist(string sTransID)
		{
			string query = string.Empty;

			try
			{
				query = string.Empty;
				query += "select * ";
				query += "from eCollection ";
				query += "WHERE cn_transID = {0} ";
				
				DataSet prdtable;

				if (dbtype.Equals("MySQL"))
				{
					msql.Open();
					prdtable = msql.Query(query, sql.Encode(sTransID));
				}
				else
				{
					sql.Open();
					prdtable = sql.Query(query, sql.Encode(sTransID));
				}

				if (prdtable.Tables[0].Rows.Count > 0)
				{
					return true;
				}
				
				return false;
			}	
			catch(Exception ex)
			{
				LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
				// A failed lookup counts as existing, so the caller moves on to another candidate.
				return true;
			}
		}

		/// <summary>
		/// Same query as GetCollectionListBySemester plus the semester name from eSemester. It
		/// returns the whole DataSet, or null when empty or on error.
		/// </summary>
		public DataSet GetAllCollectionsBySemester(int SemesterID)
		{
			string query = string.Empty;
			
			try
			{
				query = string.Empty;
				query += "Select A.*, B.TotalTrans, B.Total ";
				query += "From ";
				query += "(select distinct eCollection.*, em_name, se_semester ";
				query += "from eCollection ";
				query += "left outer join ePayment ON cn_id = pm_cn_id ";
				query += "left outer join eEmployee ON cn_em_id = em_id ";
				query += "left outer join eSemester ON pm_se_id = se_id ";
				query += "Where pm_se_id = {0} ";
				query += ") A ";
				query += "Left outer join ";
				query += "(Select pm_cn_id, count(*) as TotalTrans, sum(pm_total) as Total ";
				query += "From ePayment ";
				query += "Where pm_se_id = {0} ";
				query += "AND pm_cn_id > 0 ";
				query += "Group By pm_cn_id ";
				query += ") B ";
				query += "ON A.cn_id = B.pm_cn_id ";
				query += "Order By cn_date DESC, cn_id ";
				DataSet prdtable;

				if (dbtype.Equals("MySQL"))
				{
					msql.Open();
					prdtable = msql.Query(query, SemesterID);
				}
				else
				{
					sql.Open();
					prdtable = sql.Query(query, SemesterID);
				}

				if (prdtable.Tables[0].Rows.Count > 0)
				{
					return prdtable;
				}
				
				return null;
			}	
			catch(Exception ex)
			{
				LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
				return null;
			}
			finally
			{
				if (dbtype.Equals("MySQL"))
				{
					msql.Close();
				}
				else
				{
					sql.Close();
				}
			}
		}

	}
}
