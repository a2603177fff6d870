/*
 * Holds a count, Total, for a subject and class pair. It is read from a DataRow that must supply
 * the of_su_id, cl_id and total columns.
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
    public class SessionGroup
    {
        private int _SubjectID;
        private int _ClassID;
        private int _Total;

        public SessionGroup()
        {

        }

        /// <summary>
        /// All three columns are unboxed as int, so a total column of another type, such as a long,
        /// throws. The error is logged, and any fields not yet set stay 0.
        /// </summary>
        public SessionGroup(DataRow dr)
        {
            try
            {
                this.SubjectID = (int)dr["of_su_id"];
                this.ClassID = (int)dr["cl_id"];
                this.Total = (int)dr["total"];
            }
            catch (Exception ex)
            {
                ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
            }

        }

        public int SubjectID
        {
            get { return _SubjectID; }
            set { _SubjectID = value; }

        }
        public int ClassID
        {
            get { return _ClassID; }
            set { _ClassID = value; }

        }
        public int Total
        {
            get { return _Total; }
            set { _Total = value; }

        }

    }
}
