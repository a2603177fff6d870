/*
 * Links a grade to a school through gs_ columns of a DataRow and keeps the school's name from a
 * schoolname column. The IDs are parsed from their text. Any failure is logged through
 * ALDA_Lib.LogError.Write and swallowed, leaving the later properties at their defaults.
 */
using System;

namespace EMSWS
{
    public class GradeSchool
    {
        private int _GSID;
        private int _GSGradeID;
        private int _GSRelativeSchoolID;
        private string _GSRelativeSchoolName;

        public GradeSchool()
        {
        }

        public GradeSchool(System.Data.DataRow dr)
        {
            try
            {
                GSID = Int32.Parse(dr["gs_id"].ToString());
                GSGradeID = Int32.Parse(dr["gs_gr_id"].ToString());
                GSRelativeSchoolID = Int32.Parse(dr["gs_rs_id"].ToString());
                // The name column is unprefixed, so the row must carry it besides the gs_ columns.
                // A DBNull name becomes an empty string.
                GSRelativeSchoolName = dr["schoolname"].ToString();
            }
            catch (Exception exc)
            {
                ALDA_Lib.LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
            }
        }

        #region Access
        public int GSID
        {
            get { return _GSID; }
            set { _GSID = value; }
        }

        public int GSGradeID
        {
            get { return _GSGradeID; }
            set { _GSGradeID = value; }
        }

        public int GSRelativeSchoolID
        {
            get { return _GSRelativeSchoolID; }
            set { _GSRelativeSchoolID = value; }
        }

        public string GSRelativeSchoolName
        {
            get { return _GSRelativeSchoolName; }
            set { _GSRelativeSchoolName = value; }
        }
        #endregion
    }
}
