/*
 * Stores and reads the days of a timetable in eDay. It lists a timetable's days, fetches one day,
 * adds a day and deletes all days of a timetable. AddDay returns the insert result, while AddDay2
 * follows the insert with a MAX(dy_id) lookup on the same three values to return the new row's ID.
 * The database type is fixed at construction, and each public method opens the matching client and
 * closes it in a finally block.
 */
using System;
using System.Web;
using System.Data;
using ALDA_Lib;

namespace EMSWS
{
	public class DayDB
    {
		/// <summary>
		/// Set once from configuration; only the client matching it is created, and any value other
		/// than exactly "MySQL" selects SqlClient.
		/// </summary>
		private string dbtype;
		private SqlClient sql;
		private MySqlClient msql;
		public DayDB()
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
		/// Rows come back in ascending dy_id order; null when the timetable has no days or on
		/// error.
		/// </summary>
		public DataSet GetDayListByTimetable(int TimetableID)
		{
			string query = string.Empty;
			
			try
			{
				query = string.Empty;
				query += "select * ";
				query += "from eDay ";
				query += "WHERE dy_ti_id = {0} ";
				query += "ORDER BY dy_id ASC ";
				DataSet prdtable;

				if (dbtype.Equals("MySQL"))
				{
					msql.Open();
					prdtable = msql.Query(query, TimetableID);
				}
				else
				{
					sql.Open();
					prdtable = sql.Query(query, TimetableID);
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

		/// <summary>
		/// Returns the DataSet only when exactly one row matches, otherwise null.
		/// </summary>
		public DataSet GetDayDetails(int DayID)
		{
			string query = string.Empty;
			
			try
			{
				query = string.Empty;
				query += "select * ";
				query += "from eDay ";
				query += "WHERE dy_id = {0} ";
				DataSet prdtable;

				if (dbtype.Equals("MySQL"))
				{
					msql.Open();
					prdtable = msql.Query(query, DayID);
				}
				else
				{
					sql.Open();
					prdtable = sql.Query(query, DayID);
				}

				if (prdtable.Tables[0].Rows.Count == 1)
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

		/// <summary>
		/// Returns Execute's result as is, or -1 on an exception; the new day's ID is not returned
		/// here, AddDay2 does that.
		/// </summary>
		public int AddDay(eDay aDay)
		{
			string query = string.Empty;
			query = "INSERT INTO eDay (";
			query += "dy_dp_id, dy_day, dy_ti_id ";
			query += ") VALUES ( ";
			query += "{0}, {1}, {2} ";
			query += ")";
			int res = -1;

			try
			{
				int DayTempID = aDay.DayTempID;
				string DayName = sql.Encode(aDay.DayName);
				int TimetableID = aDay.DayTimetableID;

				if (dbtype.Equals("MySQL"))
				{
					msql.Open();
					res = msql.Execute(query, DayTempID, DayName, TimetableID);
				}
				else
				{
					sql.Open();
					res = sql.Execute(query, DayTempID, DayName, TimetableID);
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

		/// <summary>
		/// Removes every day of the timetable in one statement and returns Execute's result; a
		/// timetable with no days is not treated as an error.
		/// </summary>
		public int DeleteDayByTimetable(int TimetableID)
		{
			string query = string.Empty;
			query = "Delete From eDay ";
			query += "WHERE dy_ti_id = {0} ";
			int res = -1;

			try
			{
				if (dbtype.Equals("MySQL"))
				{
					msql.Open();
					res = msql.Execute(query, TimetableID);
				}
				else
				{
					sql.Open();
					res = sql.Execute(query, TimetableID);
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

		public int AddDay2(eDay aDay)
		{
			string query = string.Empty;
			query = "INSERT INTO eDay (";
			query += "dy_dp_id, dy_day, dy_ti_id ";
			query += ") VALUES ( ";
			query += "{0}, {1}, {2} ";
			query += ")";
			int res = -1;

			try
			{
				int DayTempID = aDay.DayTempID;
				string DayName = sql.Encode(aDay.DayName);
				int TimetableID = aDay.DayTimetableID;

				if (dbtype.Equals("MySQL"))
				{
					msql.Open();
					res = msql.Execute(query, DayTempID, DayName, TimetableID);
				}
				else
				{
					sql.Open();
					res = sql.Execute(query, DayTempID, DayName, TimetableID);
				}

				// The lookup runs only after a positive insert result. It receives the already
				// encoded name, so it compares the same text that was inserted.
				if (res > 0)
				{
					res = GetDayID(DayTempID, DayName, TimetableID);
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

		/// <summary>
		/// Takes the highest dy_id among rows with these three values. An aggregate always returns
		/// one row; with no match its value is null, int.Parse throws on the empty text, and -1 is
		/// returned.
		/// </summary>
		private int GetDayID(int DayTempID, string DayName, int TimetableID)
		{
			string query = string.Empty;
			
			try
			{
				query = string.Empty;
				query += "select Max(dy_id) as DayID ";
				query += "from eDay ";
				query += "WHERE dy_dp_id = {0} ";
				query += "AND dy_day = {1} ";
				query += "AND dy_ti_id = {2} ";
				int res = -1;
				DataSet prdtable = null;

				if (dbtype.Equals("MySQL"))
				{
					msql.Open();
					prdtable = msql.Query(query, DayTempID, DayName, TimetableID);
				}
				else
				{
					sql.Open();
					prdtable = sql.Query(query, DayTempID, DayName, TimetableID);
				}

				if (prdtable.Tables[0].Rows.Count == 1)
				{
					res = int.Parse(prdtable.Tables[0].Rows[0]["DayID"].ToString());
				}
				
				return res;
			}	
			catch(Exception ex)
			{
				LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
				return -1;
			}
		}
	}
}
