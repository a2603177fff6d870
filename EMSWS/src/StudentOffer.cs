/*
 * Holds one row that joins a student ID to an offer ID, with two integer values, Status and
 * Complete. The DataRow constructor parses every column from its text form.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace EMSWS
{
    public class StudentOffer
    {
        private int _StudentOfferID;
        private int _StudentOfferStudentID;
        private int _StudentOfferOfferID;
        private int _StudentOfferStatus;
        private int _StudentOfferComplete;

        public StudentOffer()
        {
         
        }
        /// <summary>
        /// Each value is parsed from ToString, so any column type whose text is an integer works. A
        /// DBNull gives "" and int.Parse throws FormatException. For example, a null so_status
        /// leaves the ID, student and offer filled, with Status and Complete at 0.
        /// </summary>
        public StudentOffer(DataRow dr)
        {
            try
            {
                this.StudentOfferID=int.Parse(dr["so_id"].ToString());
                this.StudentOfferStudentID=int.Parse(dr["so_st_id"].ToString());
                this.StudentOfferOfferID=int.Parse(dr["so_of_id"].ToString());
                this.StudentOfferStatus=int.Parse(dr["so_status"].ToString());
                this.StudentOfferComplete=int.Parse(dr["so_complete"].ToString());
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the caller gets the fields read
                // before the failure.
                ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        public int StudentOfferID
        {
            get { return _StudentOfferID; }
            set { _StudentOfferID = value; }

        }
        public int StudentOfferStudentID
        {
            get { return _StudentOfferStudentID; }
            set { _StudentOfferStudentID = value; }

        }
        public int StudentOfferOfferID
        {
            get { return _StudentOfferOfferID; }
            set { _StudentOfferOfferID = value; }

        }
        public int StudentOfferStatus
        {
            get { return _StudentOfferStatus; }
            set { _StudentOfferStatus = value; }

        }
        public int StudentOfferComplete
        {
            get { return _StudentOfferComplete; }
            set { _StudentOfferComplete = value; }

        }
    }
}
