/*
 * Holds one status entry, an ID with its name. It is read from ss_id and ss_status, or left empty
 * for callers that fill it.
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
    public class StudentStatus
    {
        private int _StudentStatusID;
        private string _StudentStatusName;

        public StudentStatus()
        {
           
        }
        /// <summary>
        /// ss_id is unboxed as int, so a DBNull there is logged and leaves both fields at their
        /// defaults. ss_status becomes "" when null.
        /// </summary>
        public StudentStatus(DataRow dr)
        {
            try
            {
                this.StudentStatusID=(int)dr["ss_id"];
                this.StudentStatusName=dr["ss_status"].ToString();
            }
            catch (Exception ex)
            {
                ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        public int StudentStatusID
        {
            get { return _StudentStatusID; }
            set { _StudentStatusID = value; }
        }
        public string StudentStatusName
        {
            get { return _StudentStatusName; }
            set { _StudentStatusName = value; }
        }
    }
}
