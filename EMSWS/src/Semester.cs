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
    public class Semester
    {
        private int _SemesterID;
        private string _SemesterName;
        private string _SemesterYear;
        private DateTime _SemesterStartDate;
        private DateTime _SemesterEndDate;
        private DateTime _SemesterRegStartDate;
        private DateTime _SemesterRegEndDate;
        private string _SemesterNote;
        private string _SemesterMessage;
        private int _SemesterStatus;
        private double _SemesterRent;
        private string _SemesterWarnning;

        public Semester()
        {
          
        }

        public Semester(DataRow dr)
        {
            try
            {
                // int.Parse over ToString accepts any column type whose text is an integer: a long
                // 7 gives "7" and then 7. A DBNull gives "" and throws FormatException.
                this.SemesterID=int.Parse(dr["se_id"].ToString());
                this.SemesterName=dr["se_semester"].ToString();
                this.SemesterYear=dr["se_year"].ToString();
                // Each date is assigned only when it is not DBNull. A null date leaves its
                // property at DateTime.MinValue, so that value means the column was null or the
                // object was built empty.
                if (dr["se_staDate"]!=DBNull.Value)
                    this.SemesterStartDate=(DateTime)dr["se_staDate"];
                if (dr["se_endDate"]!=DBNull.Value)
                    this.SemesterEndDate=(DateTime)dr["se_endDate"];
                if (dr["se_regStaDate"]!=DBNull.Value)
                    this.SemesterRegStartDate=(DateTime)dr["se_regStaDate"];
                if (dr["se_regEndDate"]!=DBNull.Value)
                    this.SemesterRegEndDate=(DateTime)dr["se_regEndDate"];
                this.SemesterNote=dr["se_note"].ToString();
                this.SemesterMessage=dr["se_message"].ToString();
                this.SemesterStatus=int.Parse(dr["se_status"].ToString());
                this.SemesterRent=Convert.ToDouble(dr["se_rent"]);
                this.SemesterWarnning=dr["se_warnning"].ToString();
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so properties after the failing column
                // keep their defaults.
                ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
            }
        }
        public int SemesterID
        {
            get { return _SemesterID; }
            set { _SemesterID = value; }
        }
        public string SemesterName
        {
            get { return _SemesterName; }
            set { _SemesterName = value; }
        }
        public string SemesterYear
        {
            get { return _SemesterYear; }
            set { _SemesterYear = value; }
        }
        public DateTime SemesterStartDate
        {
            get { return _SemesterStartDate; }
            set { _SemesterStartDate = value; }
        }
        public DateTime SemesterEndDate
        {
            get { return _SemesterEndDate; }
            set { _SemesterEndDate = value; }
        }
        public DateTime SemesterRegStartDate
        {
            get { return _SemesterRegStartDate; }
            set { _SemesterRegStartDate = value; }
        }
        public DateTime SemesterRegEndDate
        {
            get { return _SemesterRegEndDate; }
            set { _SemesterRegEndDate = value; }
        }
        public string SemesterNote
        {
            get { return _SemesterNote; }
            set { _SemesterNote = value; }
        }
        public string SemesterMessage
        {
            get { return _SemesterMessage; }
            set { _SemesterMessage = value; }
        }
        public int SemesterStatus
        {
            get { return _SemesterStatus; }
            set { _SemesterStatus = value; }
        }
        public double SemesterRent
        {
            get { return _SemesterRent; }
            set { _SemesterRent = value; }
        }
        public string SemesterWarnning
        {
            get { return _SemesterWarnning; }
            set { _SemesterWarnning = value; }
        }
    }
}
