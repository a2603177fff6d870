/*
 * Serves semester and year data over ASMX. Lookups turn database rows into Semester or eYear
 * objects, and create, update, delete and set-current calls forward to SemesterDB and return its
 * integer result. Every web method first checks the ticket with IsTicketValid. On failure, object
 * results return null and integer results return -1. Each call builds a new SemesterDB or YearDB
 * and keeps no state between calls.
 */
namespace EMSWS
{
    using System.Data;
    using System.ComponentModel;
    using System.Web;
    using System.Web.Services;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;

    [WebService(Namespace="http://www.torveZa.com")]

    public class SemesterWS : System.Web.Services.WebService
    {
        #region  Web Service Designer generated code

        public SemesterWS()
        {
            //CODEGEN: This call is required by the ASP.NET Web Services Designer
            InitializeComponent();
        }

        //Required by the Web Services Designer 
        private IContainer components = null;

        //'Required by the Web Services Designer
        private void InitializeComponent()
        {
        }

        //'Required by the Web Services Designer
        protected override void Dispose(bool disposing)
        {
            //'CODEGEN: This method is required by the Web Services Designer
            //'Do not modify it using the code editor.
            if (disposing && components !=null )
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Builds one Semester per row of the first table, keeping row order. For example, three
        /// rows give an array of length 3 with element i built from row i.
        /// </summary>
        [WebMethod]
        public Semester[] GetSemesterList(string ticket)
        {
            if (!IsTicketValid(ticket)) return null;
            SemesterDB SDB = new SemesterDB();
            DataSet ds = SDB.GetSemesters();
            if (ds != null)
            {
                // The array is sized from the row count, so an empty table yields a zero-length
                // array rather than null. Null is returned only when the DataSet itself is null.
                Semester[] SList = new Semester[ds.Tables[0].Rows.Count];
                for (int i = 0; i < ds.Tables[0].Rows.Count; ++i)
                {
                    SList[i] = new Semester(ds.Tables[0].Rows[i]);
                }
                return SList;
            }
            else return null;
        }
        /// <summary>
        /// SemesterDB returns a DataTable here rather than a DataSet, so rows are read directly
        /// from it. X and SemesterID are forwarded unchanged.
        /// </summary>
        [WebMethod]
        public Semester[] GetTopXSemesterList(string ticket, int X, int SemesterID)
        {
            if (!IsTicketValid(ticket)) return null;
            SemesterDB SDB = new SemesterDB();
            DataTable table = SDB.GetTopXSemesters(X, SemesterID);
            if (table != null)
            {
                Semester[] SList = new Semester[table.Rows.Count];
                for (int i = 0; i < table.Rows.Count; ++i)
                {
                    SList[i] = new Semester(table.Rows[i]);
                }
                return SList;
            }
            else return null;
        }
        /// <summary>
        /// Returns a single Semester built from the first row of the first table. Any further rows
        /// are ignored.
        /// </summary>
        [WebMethod]
        public Semester GetSemesterDetails(string ticket, int SemesterID)
        {
            if (!IsTicketValid(ticket)) return null;
            SemesterDB SDB = new SemesterDB();
            DataSet ds = SDB.GetSemesterDetails(SemesterID);
            if (ds != null)
            {
                // Rows[0] is read without checking the count, so a non-null DataSet with no rows
                // throws IndexOutOfRangeException instead of returning null.
                Semester aSemester = new Semester(ds.Tables[0].Rows[0]);
                return aSemester;
            }
            else return null;
        }

        [WebMethod]
        public Semester GetSemesterDetailsByClass(string ticket, int ClassID)
        {
            if (!IsTicketValid(ticket)) return null;
            SemesterDB SDB = new SemesterDB();
            DataSet ds = SDB.GetSemesterDetailsByClass(ClassID);
            if (ds != null)
            {
                Semester aSemester = new Semester(ds.Tables[0].Rows[0]);
                return aSemester;
            }
            else return null;
        }
        [WebMethod]
        public Semester GetPreviousSemesterDetails(string ticket, int SemesterID)
        {
            if (!IsTicketValid(ticket)) return null;
            SemesterDB SDB = new SemesterDB();
            DataSet ds = SDB.GetPreviousSemesterDetails(SemesterID);
            if (ds != null)
            {
                Semester aSemester = new Semester(ds.Tables[0].Rows[0]);
                return aSemester;
            }
            else return null;
        }
        /// <summary>
        /// -1 signals a rejected ticket, and any other value is whatever SemesterDB.AddSemester
        /// returns.
        /// </summary>
        [WebMethod]
        public int InsertSemester(string ticket, Semester aSemester)
        {
            if (!IsTicketValid(ticket)) return -1;
            SemesterDB SDB = new SemesterDB();
            int result = SDB.AddSemester(aSemester);
            return result;
        }

        [WebMethod]
        public int UpdateSemester(string ticket, Semester aSemester)
        {
            if (!IsTicketValid(ticket)) return -1;
            SemesterDB SDB = new SemesterDB();
            int result = SDB.UpdateSemester(aSemester);
            return result;
        }

        [WebMethod]
        public int DeleteSemester(string ticket,int SemesterID)
        {
            if (!IsTicketValid(ticket)) return -1;
            SemesterDB SDB = new SemesterDB();
            int result = SDB.DeleteSemester(SemesterID);
            return result;
        }
        [WebMethod]
        public string GetSemesterNameByClass(string ticket, int ClassID)
        {
            if (!IsTicketValid(ticket)) return null;
            SemesterDB SDB = new SemesterDB();
            string SemesterName = SDB.GetSemesterNameByClass(ClassID);
            return SemesterName;
        }
        /// <summary>
        /// Forwards to SemesterDB.SetCureentSemester, whose spelling is that of the data method. -1
        /// again means the ticket was rejected.
        /// </summary>
        [WebMethod]
        public int SetCurrentSemester(string ticket,int SemesterID)
        {
            if (!IsTicketValid(ticket)) return -1;
            SemesterDB SDB = new SemesterDB();
            int result = SDB.SetCureentSemester(SemesterID);
            return result;
        }
        /// <summary>
        /// Maps each row of the first table to an eYear in order, with the same empty-table and
        /// null rules as GetSemesterList.
        /// </summary>
        [WebMethod]
        public eYear[] GetYearList(string ticket)
        {
            if (!IsTicketValid(ticket)) return null;
            YearDB YDB = new YearDB();
            DataSet ds = YDB.GetYearList();
            if (ds != null)
            {
                eYear[] YList = new eYear[ds.Tables[0].Rows.Count];
                for (int i = 0; i < ds.Tables[0].Rows.Count; ++i)
                {
                    YList[i] = new eYear(ds.Tables[0].Rows[i]);
                }
                return YList;
            }
            else return null;
        }
        [WebMethod]
        public Semester GetPreviousSemesterDetailsByGrade(string ticket, int GradeID)
        {
            if (!IsTicketValid(ticket)) return null;
            SemesterDB SDB = new SemesterDB();
            DataSet ds = SDB.GetPreviousSemesterDetailsByGrade(GradeID);
            if (ds != null)
            {
                Semester aSemester = new Semester(ds.Tables[0].Rows[0]);
                return aSemester;
            }
            else return null;
        }
        /// <summary>
        /// Applies the same checks as ReportWS.IsTicketValid: a cache key, a decryptable forms
        /// ticket whose Name is an integer user ID, and an existing user row. A non-numeric Name
        /// throws from int.Parse.
        /// </summary>
        private bool IsTicketValid(string ticket)
        {
            if (ticket == null || Context.Cache[ticket] == null)
            {
                return false;
            }
            string temp = FormsAuthentication.Decrypt(ticket).Name;
            int userID = int.Parse(temp);
            UserDB UDB = new UserDB();
            DataRow dr = UDB.GetUserInfo(userID);
            if (dr != null)
            {
                return true;
            }
            else
                return false;
        }

    }
}
