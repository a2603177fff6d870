/*
 * Holds one study status, an ID with its name. It is read from the ys_id and ys_status columns of
 * a DataRow, or left empty.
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
    public class StudyStatus
    {
        private int _StudyStatusID;
        private string _StudyStatusName;

        public StudyStatus()
        {
           
        }

        /// <summary>
        /// ys_id is unboxed as int, so a DBNull there is logged and leaves both fields at their
        /// defaults. ys_status reads as "" when null.
        /// </summary>
        public StudyStatus(DataRow dr)
        {
            try
            {
                this.StudyStatusID=(int)dr["ys_id"];
                this.StudyStatusName=dr["ys_status"].ToString();
            }
            catch (Exception ex)
            {
                ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        public int StudyStatusID
        {
            get { return _StudyStatusID; }
            set { _StudyStatusID = value; }

        }

        public string StudyStatusName
        {
            get { return _StudyStatusName; }
            set { _StudyStatusName = value; }

        }
    }
}
