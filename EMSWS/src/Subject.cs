/*
 * Holds one subject with its name and the ID and name of its head teacher. These are read from su_
 * columns plus em_name, so the row must also carry an em_name column.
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
    public class Subject
    {
        private int _SubjectID;
        private string _SubjectName;
        private int _SubjectHeadTeacherID;
        private string _SubjectHeadTeacher;

        public Subject()
        {
          
        }
        public Subject(DataRow dr)
        {
            try
            {
                // IDs are parsed from text, so int or long columns both work. A DBNull su_em_id
                // gives "" and throws, which leaves SubjectHeadTeacherID at 0 and
                // SubjectHeadTeacher null.
                this.SubjectID=int.Parse(dr["su_id"].ToString());
                this.SubjectName=dr["su_name"].ToString();
                this.SubjectHeadTeacherID=int.Parse(dr["su_em_id"].ToString());
                this.SubjectHeadTeacher=dr["em_name"].ToString();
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
        public string SubjectName
        {
            get { return _SubjectName; }
            set { _SubjectName = value; }
        }
        public int SubjectHeadTeacherID
        {
            get { return _SubjectHeadTeacherID; }
            set { _SubjectHeadTeacherID = value; }
        }
        public string SubjectHeadTeacher
        {
            get { return _SubjectHeadTeacher; }
            set { _SubjectHeadTeacher = value; }
        }
    }
}
