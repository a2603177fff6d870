/*
 * Holds one timetable session read from a data row: its id, its start and end time as text, the
 * dy_dp_id and sn_ts_id values, the subject and the teacher. Columns are copied in order, and the
 * first failure is logged while the rest keep their defaults.
 */
using System;
using System.Data;

namespace EMSWS
{
	/// <summary>
	/// MySession.
	/// </summary>
	public class MySession
	{
		#region Init function
		/// <summary>
		/// Initializes a new instance of the <see cref="MySession"/> class.
		/// </summary>
		public MySession()
		{
		}

		#endregion

		/// <summary>
		/// Initializes a new instance from the data row.
		/// </summary>
		/// <param name="dr">The data row.</param>
		public MySession(System.Data.DataRow dr)
		{
			try
			{				
                SessionID = (int)dr["sn_id"];
                // Times are stored as whatever ToString gives for the column's type; nothing is
                // parsed, and a null time becomes an empty string.
                StartTime = dr["sn_staTime"].ToString();
                EndTime = dr["sn_endTime"].ToString();
                // A null in dy_dp_id or sn_ts_id throws on the int cast, so Subject and Teacher
                // are then left null.
                DayTempID = (int)dr["dy_dp_id"];
                SessionTempID = (int)dr["sn_ts_id"];
                // subject and teacher are plain text columns without a table prefix, and the row
                // must carry them under exactly these names.
                Subject = dr["subject"].ToString();
                Teacher = dr["teacher"].ToString();
			}
			catch(Exception ex)
			{                
                ALDA_Lib.LogError.Write(ex.Message + System.Environment.NewLine + ex.StackTrace);
			}
		}

		#region Member function
		private int _SessionID;
		private string _StartTime;
		private string _EndTime;
		private int _DayTempID;
		private int _SessionTempID;
		private string _Subject;
		private string _Teacher;
		

		public int SessionID
		{
			get
			{
				return _SessionID;
			}
			set
			{
				_SessionID = value;
			}
		}
		

		public string StartTime
		{
			get
			{
				return _StartTime;
			}
			set
			{
				_StartTime = value;
			}
		}
		

		public string EndTime
		{
			get
			{
				return _EndTime;
			}
			set
			{
				_EndTime = value;
			}
		}
		

		public int DayTempID
		{
			get
			{
				return _DayTempID;
			}
			set
			{
				_DayTempID = value;
			}
		}
		

		public int SessionTempID
		{
			get
			{
				return _SessionTempID;
			}
			set
			{
				_SessionTempID = value;
			}
		}
		

		public string Subject
		{
			get
			{
				return _Subject;
			}
			set
			{
				_Subject = value;
			}
		}
		

		public string Teacher
		{
			get
			{
				return _Teacher;
			}
			set
			{
				_Teacher = value;
			}
		}
		#endregion
	}
}
