/*
 * Holds a fee total for one semester and grade pair, filled from fe_ columns of a DataRow. The
 * integer IDs are parsed from their text. Any failure is logged through ALDA_Lib.LogError.Write
 * and swallowed, leaving the later properties at zero.
 */
using System;

namespace EMSWS
{
    public class Fee
    {
        private int _FeeID;
        private int _FeeSemesterID;
        private int _FeeGradeID;
        private double _FeeTotal;

        #region constructor
        public Fee()
        {
        }

        public Fee(System.Data.DataRow dr)
        {
            try
            {
                FeeID = Int32.Parse(dr["fe_id"].ToString());
                FeeSemesterID = Int32.Parse(dr["fe_se_id"].ToString());
                FeeGradeID = Int32.Parse(dr["fe_gr_id"].ToString());
                FeeTotal = Convert.ToDouble(dr["fe_total"]);
            }
            catch (Exception exc)
            {
                ALDA_Lib.LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
            }
        }
        #endregion
        #region Access
        public int FeeID
        {
            get { return _FeeID; }
            set { _FeeID = value; }
        }

        public int FeeSemesterID
        {
            get { return _FeeSemesterID; }
            set { _FeeSemesterID = value; }
        }

        public int FeeGradeID
        {
            get { return _FeeGradeID; }
            set { _FeeGradeID = value; }
        }

        public double FeeTotal
        {
            get { return _FeeTotal; }
            set { _FeeTotal = value; }
        }
        #endregion
    }
}
