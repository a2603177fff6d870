/*
 * Reads and writes room reservations in the eReservation table through either a MySQL client or an
 * SqlClient, chosen once in the constructor from the configured database type. Each public method
 * builds SQL text with numbered placeholders and fills them from its arguments through the chosen
 * client's Query or Execute. Each public method closes that client in a finally block. Errors are
 * logged and reported as null for the lookup or -1 for writes, so callers must check return values
 * rather than catch exceptions.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Services;
using System.Security.Cryptography;
using ALDA_Lib;

using System.Xml.Serialization;

namespace EMSWS
{
	/// <summary>
	/// ReservationDB 的摘要说明
	/// </summary>
	public class ReservationDB
	{
		#region Define variable
		/// <summary>
		/// Backend name read once at construction; every method compares it with "MySQL" to decide
		/// which of the two client fields to use.
		/// </summary>
		string dbtype;
		/// <summary>
		/// Only the client matching dbtype is created in the constructor; the other field stays
		/// null.
		/// </summary>
		SqlClient sql;
		MySqlClient msql;
		#endregion

		#region Constructor 构造函数
		/// <summary>
		/// 构造函数。
		/// </summary>
		public ReservationDB()
		{
			dbtype = AssemblyConfiguration.DBType();
			// Any configured value other than exactly "MySQL" selects the SqlClient path.
			if (dbtype.Equals("MySQL"))
			{
				msql = new MySqlClient(AssemblyConfiguration.ConnectionString(dbtype));
			}
			else
			{
				sql = new SqlClient(AssemblyConfiguration.ConnectionString(dbtype));
			}
		}
		#endregion

		#region GetReservation
		/// <summary>
		/// Returns one room's reservations for one booking day, earliest start first, with the
		/// booking employee's name joined in; null when there are none or the query fails.
		/// </summary>
		public DataTable GetReservationByRoomDate(int RoomID, DateTime theDate)
		{
			try
			{
				string strSQL = string.Empty;
				strSQL += "select eReservation.*, em_name ";
				strSQL += "from eReservation ";
				// The left outer join keeps reservations whose employee has no eEmployee row,
				// leaving em_name null for them.
				strSQL += "Left outer join eEmployee ON rs_em_id = em_id ";
				strSQL += "where rs_ro_id = {0} ";
				strSQL += "and rs_bookDate = {1} ";
				// Rows with status 666 are left out of the list.
				strSQL += "and rs_status <> 666 ";
				strSQL += "ORDER BY rs_startDate ASC ";
				// The date is formatted to year, month and day only, so the time of day in theDate
				// has no effect on which rows match.
				string bookDate = sql.Encode(theDate.ToString("yyyy-MM-dd"));

				DataSet ds;
				if (dbtype.Equals("MySQL"))
				{
					msql.Open();
					ds = msql.Query(strSQL, RoomID, bookDate);
				}
				else
				{
					sql.Open();
					ds = sql.Query(strSQL, RoomID, bookDate);
				}
				// An empty result is returned as null, the same value as a failure, so callers
				// cannot tell the two apart.
				if (ds.Tables[0].Rows.Count > 0)
				{
					return ds.Tables[0];
				}
				else
					return null;
			}
			catch (Exception error)
			{
				LogError.Write(error.Message + "\r\n" + error.StackTrace);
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
		#endregion

		#region AddReservation
		/// <summary>
		/// Inserts a new reservation and returns the Execute result, or -1 if anything throws;
		/// rs_id and rs_status are not in the column list, so the table supplies them.
		/// </summary>
		public int AddReservation(Reservation aReservation)
		{
			try
			{
				string theSQL = string.Empty;

				theSQL = "INSERT INTO eReservation (";
				theSQL += "rs_code, rs_ro_id, rs_em_id, rs_bookDate, rs_startDate, rs_endDate, ";
				theSQL += "rs_type, rs_customer, rs_rent, rs_note, rs_duration ";
				theSQL += ") VALUES ( ";
				// Placeholder order must match the argument order passed to Execute below: {3} is
				// the booking date, not the start date.
				theSQL += "{0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}, {10} ";
				theSQL += ")";
				// rs_code comes from Password.Generate and is upper-cased; it is not taken from
				// the passed reservation.
				string rs_code = sql.Encode(Password.Generate().ToUpper());
				int rs_ro_id = aReservation.ReservationRoomID;
				int rs_em_id = aReservation.ReservationEmployeeID;
				// Start and end are stored to the minute; seconds are dropped by the format
				// string.
				string rs_startDate = sql.Encode(aReservation.ReservationStartDateTime.ToString("yyyy-MM-dd HH:mm"));
				string rs_endDate = sql.Encode(aReservation.ReservationEndDateTime.ToString("yyyy-MM-dd HH:mm"));
				string rs_type = sql.Encode(aReservation.ReservationType);
				string rs_customer = sql.Encode(aReservation.ReservationCustomer);
				decimal rs_rent = aReservation.ReservationRent;
				string rs_note = sql.Encode(aReservation.ReservationNote);
				double rs_duration = aReservation.ReservationDuration;
				string rs_bookDate = sql.Encode(aReservation.ReservationBookDate.ToString("yyyy-MM-dd"));

				int intResult = -1;
				if (dbtype.Equals("MySQL"))
				{
					msql.Open();
					intResult = msql.Execute(theSQL, rs_code, rs_ro_id, rs_em_id, rs_bookDate, 
						rs_startDate, rs_endDate, rs_type, rs_customer, rs_rent, rs_note, rs_duration);
				}
				else
				{
					sql.Open();
					intResult = sql.Execute(theSQL, rs_code, rs_ro_id, rs_em_id, rs_bookDate, 
						rs_startDate, rs_endDate, rs_type, rs_customer, rs_rent, rs_note, rs_duration);
				}
				return intResult;
			}
			catch (Exception error)
			{
				LogError.Write(error.Message + "\r\n" + error.StackTrace);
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
		#endregion 

		#region UpdateReservation
		/// <summary>
		/// Rewrites the editable fields of the row identified by ReservationID; room, employee,
		/// code and booking date are left as they were.
		/// </summary>
		public int UpdateReservation(Reservation aReservation)
		{
			try
			{
				string theSQL = string.Empty;

				theSQL = "UPDATE eReservation SET ";
				theSQL += "rs_startDate = {1}, rs_endDate = {2}, ";
				theSQL += "rs_type = {3}, rs_customer = {4}, rs_rent = {5}, rs_note = {6}, rs_duration = {7} ";
				// {0} appears last in the text but is passed first, so rs_id must stay the first
				// argument to Execute.
				theSQL += "WHERE rs_id = {0} ";

				int rs_id = aReservation.ReservationID;

				string rs_startDate = sql.Encode(aReservation.ReservationStartDateTime.ToString("yyyy-MM-dd HH:mm"));
				string rs_endDate = sql.Encode(aReservation.ReservationEndDateTime.ToString("yyyy-MM-dd HH:mm"));
				string rs_type = sql.Encode(aReservation.ReservationType);
				string rs_customer = sql.Encode(aReservation.ReservationCustomer);
				decimal rs_rent = aReservation.ReservationRent;
				string rs_note = sql.Encode(aReservation.ReservationNote);
				double rs_duration = aReservation.ReservationDuration;


				int intResult = -1;
				if (dbtype.Equals("MySQL"))
				{
					msql.Open();
					intResult = msql.Execute(theSQL, rs_id, 
						rs_startDate, rs_endDate, rs_type, rs_customer, rs_rent, rs_note, rs_duration);
				}
				else
				{
					sql.Open();
					intResult = sql.Execute(theSQL, rs_id,
						rs_startDate, rs_endDate, rs_type, rs_customer, rs_rent, rs_note, rs_duration);
				}
				return intResult;
			}
			catch (Exception error)
			{
				LogError.Write(error.Message + "\r\n" + error.StackTrace);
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
		#endregion 

		#region CancelReservation
		/// <summary>
		/// Removes the row outright instead of changing its status; returns the Execute result, or
		/// -1 on error.
		/// </summary>
		public int CancelReservation(int ReservationID)
		{
			try
			{
				string theSQL = string.Empty;

				theSQL = "DELETE FROM eReservation ";
				theSQL += "WHERE rs_id = {0} ";

				int intResult = -1;
				if (dbtype.Equals("MySQL"))
				{
					msql.Open();
					intResult = msql.Execute(theSQL, ReservationID);
				}
				else
				{
					sql.Open();
					intResult = sql.Execute(theSQL, ReservationID);
				}
				return intResult;
			}
			catch (Exception error)
			{
				LogError.Write(error.Message + "\r\n" + error.StackTrace);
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
		#endregion 
	}
}
