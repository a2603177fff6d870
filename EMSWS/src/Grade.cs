/*
 * Holds one grade in a semester, with its head teacher ID. It fills from a DataRow that carries
 * both gr_ columns and the gt_id and gt_grade columns that GradeTemp also reads. Failures are
 * logged through ALDA_Lib.LogError.Write and swallowed.
 */
using System;

namespace EMSWS
{
    public class Grade
    {
        private int _GradeID;
        private int _GradeTempID;
        private string _GradeName;
        private int _GradeSemesterID;
        private int _GradeHeadTeacherID;

        public Grade()
        {
        }

        public Grade(System.Data.DataRow dr)
        {
            try
            {
                GradeID = Int32.Parse(dr["gr_id"].ToString());
                // GradeTempID and GradeName come from the gt_ columns. A row holding only gr_
                // columns makes the indexer throw here, which leaves only GradeID set.
                GradeTempID = Int32.Parse(dr["gt_id"].ToString());
                GradeName = dr["gt_grade"].ToString();
                GradeSemesterID = Int32.Parse(dr["gr_se_id"].ToString());
                // The head teacher ID is parsed from text like the other IDs. A DBNull throws
                // FormatException and leaves the ID at zero.
                GradeHeadTeacherID = Int32.Parse(dr["gr_em_id"].ToString());
            }
            catch (Exception exc)
            {
                ALDA_Lib.LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
            }
        }

        #region Access
        public int GradeID
        {
            get { return _GradeID; }
            set { _GradeID = value; }
        }

        public int GradeTempID
        {
            get { return _GradeTempID; }
            set { _GradeTempID = value; }
        }

        public string GradeName
        {
            get { return _GradeName; }
            set { _GradeName = value; }
        }

        public int GradeSemesterID
        {
            get { return _GradeSemesterID; }
            set { _GradeSemesterID = value; }
        }

        public int GradeHeadTeacherID
        {
            get { return _GradeHeadTeacherID; }
            set { _GradeHeadTeacherID = value; }
        }
        #endregion
    }
}
