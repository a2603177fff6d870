/*
 * Turns one row of a weekly timetable into a period: a session id, a time range string, and one
 * text cell for each weekday from Monday to Friday.
 */
using System;
using System.Data;

namespace EMSWS
{
	public class MyTimetable
	{
		#region Init function
		public MyTimetable()
		{

		}

		#endregion

		/// <param name="dr">The data row.</param>
		public MyTimetable(System.Data.DataRow dr)
		{
			try
			{				
                // The id is parsed from its text with int.Parse, so any column type whose text is
                // an integer is accepted. A null id gives an empty string, which fails to parse
                // and leaves every other property null.
                MyTimetableSessionID = int.Parse(dr["ts_id"].ToString());
                // Start and end are joined with " - ", so the texts 08:00 and 08:45 give "08:00 -
                // 08:45"; if both are null the result is just " - ".
                MyTimetableTime = dr["ts_staTime"].ToString() + " - " + dr["ts_endTime"].ToString();
                MyTimetableMonday = dr["Monday"].ToString();
                MyTimetableTuesday = dr["Tuesday"].ToString();
                // The Wensday column name must match the row exactly as it is spelled here.
                MyTimetableWensday = dr["Wensday"].ToString();
                MyTimetableThursday = dr["Thursday"].ToString();
                MyTimetableFriday = dr["Friday"].ToString();
			}
			catch(Exception ex)
			{                
                ALDA_Lib.LogError.Write(ex.Message + System.Environment.NewLine + ex.StackTrace);
			}
		}
		#region Member function
		private int _MyTimetableSessionID;
		private string _MyTimetableTime;
		private string _MyTimetableMonday;
		private string _MyTimetableTuesday;
		private string _MyTimetableWensday;
		private string _MyTimetableThursday;
		private string _MyTimetableFriday;
		

		public int MyTimetableSessionID
		{
			
			get
			{
				return _MyTimetableSessionID;
			}

			set
			{
				_MyTimetableSessionID = value;
			}
		}
		

		public string MyTimetableTime
		{
			
			get
			{
				return _MyTimetableTime;
			}

			set
			{
				_MyTimetableTime = value;
			}
		}

		public string MyTimetableMonday
		{
			
			get
			{
				return _MyTimetableMonday;
			}

			set
			{
				_MyTimetableMonday = value;
			}
		}
		

		public string MyTimetableTuesday
		{
			
			get
			{
				return _MyTimetableTuesday;
			}

			set
			{
				_MyTimetableTuesday = value;
			}
		}
		

		public string MyTimetableWensday
		{
			
			get
			{
				return _MyTimetableWensday;
			}

			set
			{
				_MyTimetableWensday = value;
			}
		}
		

		public string MyTimetableThursday
		{
			
			get
			{
				return _MyTimetableThursday;
			}

			set
			{
				_MyTimetableThursday = value;
			}
		}
		

		public string MyTimetableFriday
		{
			
			get
			{
				return _MyTimetableFriday;
			}

			set
			{
				_MyTimetableFriday = value;
			}
		}
		#endregion
	}
}
