/*
 * Holds one day entry with its ID, a day-template ID, a name and a timetable ID, read from dy_
 * columns of a DataRow. Integers are parsed from their text. Any failure is logged through
 * ALDA_Lib.LogError.Write and swallowed, leaving the later properties at their defaults.
 */
using System;

namespace EMSWS
{
    public class eDay
    {
        private int _DayID;
        private int _DayTempID;
        private string _DayName;
        private int _DayTimetableID;

        public eDay()
        {
        }

        public eDay(System.Data.DataRow dr)
        {
            try
            {
                DayID = Int32.Parse(dr["dy_id"].ToString());
                // DayTempID comes from the dy_dp_id column, while DayTemp reads its own ID from
                // dp_id.
                DayTempID = Int32.Parse(dr["dy_dp_id"].ToString());
                DayName = dr["dy_day"].ToString();
                DayTimetableID = Int32.Parse(dr["dy_ti_id"].ToString());
            }
            catch (Exception exc)
            {
                ALDA_Lib.LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
            }
        }

        #region Access
        public int DayID
        {
            get { return _DayID; }
            set { _DayID = value; }
        }

        public int DayTempID
        {
            get { return _DayTempID; }
            set { _DayTempID = value; }
        }

        public string DayName
        {
            get { return _DayName; }
            set { _DayName = value; }
        }

        public int DayTimetableID
        {
            get { return _DayTimetableID; }
            set { _DayTimetableID = value; }
        }
        #endregion
    }
}
