/*
 * Maps a row with dp_id and dp_day columns to a DayTemp. The row constructor catches nothing, so
 * an empty or non-numeric dp_id throws FormatException to the caller.
 */
using System;

namespace EMSWS
{
    public class DayTemp
    {
        private int _DayTempID;
        private string _DayTempName;

        public DayTemp()
        {
        }

        public DayTemp(System.Data.DataRow dr)
        {
            DayTempID = Int32.Parse(dr["dp_id"].ToString());
            DayTempName = dr["dp_day"].ToString();
        }

        public int DayTempID
        {
            get { return _DayTempID; }
            set { _DayTempID = value; }
        }

        public string DayTempName
        {
            get { return _DayTempName; }
            set { _DayTempName = value; }
        }
    }
}
