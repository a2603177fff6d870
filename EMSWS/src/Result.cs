/*
 * Loads one result row into a property bag. The ID columns are unboxed directly, while the score,
 * creator, modifier and receiver are parsed from their string forms. The create, modify and submit
 * dates are cast only when their columns have text, so missing dates stay at DateTime.MinValue.
 * Any failure is logged and swallowed, leaving later properties unset.
 */
using System;
using System.Web;
using System.Data;
namespace EMSWS
{
    /// <summary>
    /// This class for Result 
    /// </summary>
    public class Result
    {
        private int _ResultID;
        private int _ResultStudentID;
        private int _ResultAssignmentID;
        private double _ResultScore;
        private DateTime _ResultCreateDate;
        private DateTime _ResultModifyDate;
        private int _ResultCreatedBy;
        private int _ResultModifiedBy;
        private DateTime _SubmitDate;
        private int _Receiver;
        private string _Comments;

        /// <summary>
        /// Default the constructor
        /// </summary>
        public Result()
        { }

        /// <summary>
        /// Constructor to initial the Result class with request Data Row
        /// </summary>
        /// <param name="dr">Data Row of Result</param>
        public Result(System.Data.DataRow dr)
        {
            try
            {
                // These three casts need boxed Int32 columns. A DBNull or another integer type
                // throws here, before anything is set.
                this.ResultID = (int)dr["re_id"];
                this.ResultStudentID = (int)dr["re_st_id"];
                this.ResultAssignmentID = (int)dr["re_as_id"];
                this.ResultScore = Convert.ToDouble(dr["re_score"].ToString());
                // A null date has an empty string form, so this check avoids unboxing DBNull. The
                // property then stays at DateTime.MinValue.
                if (dr["re_createDate"].ToString() != string.Empty)
                { 
                    this.ResultCreateDate = (DateTime)dr["re_createDate"]; 
                }
                if (dr["re_modifyDate"].ToString() != string.Empty)
                { 
                    this.ResultModifyDate = (DateTime)dr["re_modifyDate"];
                }
                this.ResultCreatedBy = int.Parse(dr["re_createdBy"].ToString());
                this.ResultModifiedBy = int.Parse(dr["re_modifiedBy"].ToString());
                // A missing submit date is skipped the same way as the other two dates, leaving
                // SubmitDate at DateTime.MinValue.
                if (dr["re_submitdate"].ToString() != string.Empty)
                {
                    this.SubmitDate = (DateTime)dr["re_submitDate"];
                }
                // re_receiver is parsed as an integer. A null receiver throws and leaves Comments
                // unset.
                this.Receiver = int.Parse(dr["re_receiver"].ToString());
                this.Comments = dr["re_comments"].ToString();
            }
            catch ( Exception c)
            {
                ALDA_Lib.LogError.Write(c.Message + "\r\n" + c.StackTrace);
            }
        }

        public int ResultID
        {
            get { return _ResultID; }
            set { _ResultID = value; }
        }
        public int ResultStudentID
        {
            get { return _ResultStudentID; }
            set { _ResultStudentID = value; }
        }
        public int ResultAssignmentID
        {
            get { return _ResultAssignmentID; }
            set { _ResultAssignmentID = value; }
        }
        public double ResultScore
        {
            get { return _ResultScore; }
            set { _ResultScore = value; }
        }
        public DateTime ResultCreateDate
        {
            get { return _ResultCreateDate; }
            set { _ResultCreateDate = value; }
        }
        public DateTime ResultModifyDate
        {
            get { return _ResultModifyDate; }
            set { _ResultModifyDate = value; }
        }
        public int ResultCreatedBy
        {
            get { return _ResultCreatedBy; }
            set { _ResultCreatedBy = value; }
        }
        public int ResultModifiedBy
        {
            get { return _ResultModifiedBy; }
            set { _ResultModifiedBy = value; }
        }
        public DateTime SubmitDate
        {
            get { return _SubmitDate; }
            set { _SubmitDate = value; }
        }
        public int Receiver
        {
            get { return _Receiver; }
            set { _Receiver = value; }
        }
        public string Comments
        {
            get { return _Comments; }
            set { _Comments = value; }
        }
    } // End class Result
}
