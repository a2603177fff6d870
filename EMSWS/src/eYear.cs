/*
 * Maps a row with ye_id and ye_year columns to an eYear and keeps the year as text. A parse
 * failure on ye_id is logged through ALDA_Lib.LogError.Write and swallowed, so YearID stays zero
 * and YearName stays null.
 */
using System;

namespace EMSWS
{
    public class eYear
    {
        private int _YearID;
        private string _YearName;

        public eYear()
        {
        }

        public eYear(System.Data.DataRow dr)
        {
            try
            {
                YearID = Int32.Parse(dr["ye_id"].ToString());
                YearName = dr["ye_year"].ToString();
            }
            catch (Exception exc)
            {
                ALDA_Lib.LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
            }
        }

        #region Access
        public int YearID
        {
            get { return _YearID; }
            set { _YearID = value; }
        }

        public string YearName
        {
            get { return _YearName; }
            set { _YearName = value; }
        }
        #endregion
    }
}
