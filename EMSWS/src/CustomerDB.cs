/*
 * Reads and updates customer records in eCustomer. It lists all customers, activates a customer
 * once with its full details and returns its license number, and changes the admin user name and
 * password. The database type is fixed at construction, and each public method opens the matching
 * client and closes it in a finally block.
 */
using System;
using System.Web;
using System.Data;
using ALDA_Lib;

namespace EMSWS
{
	public class CustomerDB
    {
		/// <summary>
		/// Set once from configuration; any value other than exactly "MySQL" selects SqlClient, and
		/// only the matching client is created.
		/// </summary>
		private string dbtype;
		private SqlClient sql;
		private MySqlClient msql;

		public CustomerDB()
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

		/// <summary>
		/// Returns every eCustomer row, or null when the table is empty or the query throws.
		/// </summary>
		public DataSet GetCustomerList()
		{
			string query = string.Empty;
			
			try
			{
				query = string.Empty;
				query += "select * ";
				query += "from eCustomer ";
				DataSet prdtable;

				if (dbtype.Equals("MySQL"))
				{
					msql.Open();
					prdtable = msql.Query(query);
				}
				else
				{
					sql.Open();
					prdtable = sql.Query(query);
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

		public int CustomerActivation(Customer aCustomer)
		{
			string query = string.Empty;
			string stamp = string.Empty;
			int res = -1;
			// Placeholder {0} is the customer code, passed first in the argument list although it
			// appears last in the text. The IS NULL test limits the update to a customer not yet
			// activated, so a repeat call updates no rows and returns -1.
			query = "UPDATE eCustomer SET ";
			query += "CuName = {1}, CuAdminUser = {2}, CuAdminPass = {3}, CuServerIP = {4}, ";
			query += "CuAddress1 = {5}, CuAddress2 = {6}, CuPostCode = {7}, CuPhone = {8}, ";
			query += "CuFax = {9}, CuEmail = {10}, CuWeb = {11}, CuActivateDate = {12} ";
			query += "WHERE CuCode = {0} ";
			query += "AND CuActivateDate IS NULL ";

			try
			{
				// All text fields are encoded before substitution; the encoded code is also what
				// the license lookup below receives.
				string code = sql.Encode(aCustomer.CustomerCode);
				string name = sql.Encode(aCustomer.CustomerName);
				string user = sql.Encode(aCustomer.CustomerAdminUser);
				string pass = sql.Encode(aCustomer.CustomerAdminPass);
				string ip = sql.Encode(aCustomer.CustomerServerIP);
				string add1 = sql.Encode(aCustomer.CustomerAddress1);
				string add2 = sql.Encode(aCustomer.CustomerAddress2);
				string pcode = sql.Encode(aCustomer.CustomerPostCode);
				string phone = sql.Encode(aCustomer.CustomerPhone);
				string fax = sql.Encode(aCustomer.CustomerFax);
				string email = sql.Encode(aCustomer.CustomerEmail);
				string web = sql.Encode(aCustomer.CustomerWeb);
				res = -1;

				if (dbtype.Equals("MySQL"))
				{
					stamp = "now()";
					msql.Open();
					res = msql.Execute(query,
						code, name, user, pass, ip, add1, add2, pcode, phone, fax, email, web, stamp);
				}
				else
				{
					stamp = "getDate()";
					sql.Open();
					res = sql.Execute(query,
						code, name, user, pass, ip, add1, add2, pcode, phone, fax, email, web, stamp);
				}

				// On a successful update the result is the customer's license number rather than
				// the row count.
				if (res > 0)
				{
					int lic = -1;
					lic = GetLicenseByCustomerCode(code);
					return lic;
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
		/// Requires exactly one matching row. Zero or several rows, or a CuLicense that does not
		/// parse as an integer, give -1.
		/// </summary>
		private int GetLicenseByCustomerCode(string CustomerCode)
		{
			string query = string.Empty;

			try
			{
				query = string.Empty;
				query = "Select CuLicense ";
				query += "From eCustomer ";
				query += "Where CuCode = {0} ";
				DataSet prdtable;

				if (dbtype.Equals("MySQL"))
				{
					msql.Open();
					prdtable = msql.Query(query, CustomerCode);
				}
				else
				{
					sql.Open();
					prdtable = sql.Query(query, CustomerCode);
				}

				if (prdtable.Tables[0].Rows.Count == 1)
				{
					return int.Parse(prdtable.Tables[0].Rows[0]["CuLicense"].ToString());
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
		/// Updates regardless of activation state and returns the affected row count, so an unknown
		/// code gives 0; -1 comes only from an exception.
		/// </summary>
		public int UpdateCustomerUserPass(string code, string user, string pass)
		{
			string query = string.Empty;
			string stamp = string.Empty;
			int res = -1;
			query = "UPDATE eCustomer SET ";
			query += "CuAdminUser = {1}, CuAdminPass = {2}, CuModifyDate = {3} ";
			query += "WHERE CuCode = {0} ";

			try
			{
				res = -1;

				if (dbtype.Equals("MySQL"))
				{
					stamp = "now()";
					msql.Open();
					res = msql.Execute(query,
						sql.Encode(code), sql.Encode(user), sql.Encode(pass), stamp);
				}
				else
				{
					stamp = "getDate()";
					sql.Open();
					res = sql.Execute(query,
						sql.Encode(code), sql.Encode(user), sql.Encode(pass), stamp);
				}

				return res;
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
	}
}
