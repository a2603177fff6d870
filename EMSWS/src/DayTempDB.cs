/*
 * Reads the eDayTemp table, choosing between the two database clients once from configuration at
 * construction.
 */
using System;
using System.Web;
using System.Data;
using ALDA_Lib;

namespace EMSWS
{
	public class DayTempDB
    {
		/// <summary>
		/// Only the client matching dbtype is created.
		/// </summary>
		private string dbtype;
		private SqlClient sql;
		private MySqlClient msql;

		public DayTempDB()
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
		/// Returns all eDayTemp rows, or null when the table is empty or the query throws; the
		/// connection is closed in the finally block either way.
		/// </summary>
		public DataSet GetDayTempList()
		{
			string query = string.Empty;
			
			try
			{
				query = string.Empty;
				query += "select * ";
				query += "from eDayTemp ";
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
	}
}
