/*
 * Maps a row with gt_id and gt_grade columns to a GradeTemp; Grade reads the same two columns for
 * its GradeTempID and GradeName. A parse failure is logged and swallowed, which leaves the ID at
 * zero and the name null.
 */
using System;

namespace EMSWS
{
    public class GradeTemp
    {
        private int _GradeTempID;
        private string _GradeTempName;

        public GradeTemp()
        {
        }

        public GradeTemp(System.Data.DataRow dr)
        {
            try
            {
                GradeTempID = Int32.Parse(dr["gt_id"].ToString());
                GradeTempName = dr["gt_grade"].ToString();
            }
            catch (Exception exc)
            {
                ALDA_Lib.LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
            }
        }

        #region Access
        public int GradeTempID
        {
            get { return _GradeTempID; }
            set { _GradeTempID = value; }
        }

        public string GradeTempName
        {
            get { return _GradeTempName; }
            set { _GradeTempName = value; }
        }
        #endregion
    }
}
