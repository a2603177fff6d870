/*
 * Exposes read-only report queries as ASMX web methods that each return a DataSet. Every method
 * first checks the caller's ticket through IsTicketValid and returns null at once when it fails,
 * without touching any data class. After that the method creates a fresh data-access object,
 * mostly ReportDB but also PaymentDB, TimetableDB, ParentDB, MyStudyDB, CollectionDB,
 * AbsentRecordDB, ScoreExchangeDB, StudentDB and PositionDB, and passes its arguments on
 * unchanged. Only GetCurrentTimetableByClass makes two data calls in sequence. The class keeps no
 * state between calls, so methods can be called in any order.
 */
namespace EMSWS
{
    using System;
    using System.Data;
    using System.ComponentModel;
    using System.Web;
    using System.Web.Services;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;

    /// <summary>
    /// The namespace in this attribute qualifies the SOAP messages and WSDL, so changing it changes
    /// the contract that existing clients are bound to.
    /// </summary>
    [WebService(Namespace="http://www.torveZa.com")]

    public class ReportWS : System.Web.Services.WebService
    {
        #region  Web Service Designer generated code

        /// <summary>
        /// ASMX creates a new service instance for each request, so this constructor runs on every
        /// call and nothing set here outlives a request.
        /// </summary>
        public ReportWS()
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
        /// A rejected ticket gives the client a null DataSet with no exception or message, and
        /// every DataSet method below follows this same rule.
        /// </summary>
        [WebMethod]
        public DataSet GetPaymentListByCIDSID(string ticket, int ClassID, int SemesterID)
        {
            if (!IsTicketValid(ticket)) return null;
            PaymentDB PDB = new PaymentDB();
            DataSet ds = PDB.GetPaymentListByClassSemester(ClassID, SemesterID);
            return ds;
        }
        /// <summary>
        /// Both ClassID and StudentID go to ReportDB unchanged, and any narrowing by either value
        /// happens inside GetStudyResultsByClass.
        /// </summary>
        [WebMethod]
        public DataSet GetStudentResultsByClass(string ticket, int ClassID, int StudentID)
        {
            if (!IsTicketValid(ticket)) return null;
            ReportDB RDB = new ReportDB();
            DataSet ds = RDB.GetStudyResultsByClass(ClassID, StudentID);
            return ds;
        }
        [WebMethod]
        public DataSet GetTimetableByTID(string ticket, int TimetableID, int type)
        {
            if (!IsTicketValid(ticket)) return null;
            ReportDB RDB = new ReportDB();
            DataSet ds = RDB.GetTimetableByTID(TimetableID, type);
            return ds;
        }
        /// <summary>
        /// Resolves the class's current timetable first and then reuses the same ReportDB query as
        /// GetTimetableByTID, so both methods return the same shape for a given type.
        /// </summary>
        [WebMethod]
        public DataSet GetCurrentTimetableByClass(string ticket, int ClassID, int type)
        {
            if (!IsTicketValid(ticket)) return null;
            TimetableDB TDB = new TimetableDB();
            int TimetableID = TDB.GetCurrentTimetableIDByClass(ClassID);
            // Any ID below 1, such as 0 or -1, is taken to mean there is no current timetable, and
            // the method returns null without running the report query.
            if (TimetableID < 1) return null;

            ReportDB RDB = new ReportDB();
            DataSet ds = RDB.GetTimetableByTID(TimetableID, type);
            return ds;
        }

        /// <summary>
        /// TransID is forwarded as a string exactly as received, so any empty or null value reaches
        /// ReportDB.GetPaymentDetails unchanged.
        /// </summary>
        [WebMethod]
        public DataSet GetPaymentDetails(string ticket, int SemesterID, string TransID, int PaymentID)
        {
            if (!IsTicketValid(ticket)) return null;
            ReportDB RDB = new ReportDB();
            DataSet ds = RDB.GetPaymentDetails(SemesterID, TransID, PaymentID);
            return ds;
        }
        [WebMethod]
        public DataSet GetClassStudentsList(string ticket, int ClassID)
        {
            if (!IsTicketValid(ticket)) return null;
            ReportDB RDB = new ReportDB();
            DataSet ds = RDB.GetClassStudentsList(ClassID);
            return ds;

        }
        [WebMethod]
        public DataSet GetPaymentCollectionDetails(string ticket, int CollectionID)
        {
            if (!IsTicketValid(ticket)) return null;
            ReportDB RDB = new ReportDB();
            DataSet ds = RDB.GetPaymentsCollectionDetails(CollectionID);
            return ds;

        }
        [WebMethod]
        public DataSet GetAssignmentResults(string ticket, int AssignmentID)
        {
            if (!IsTicketValid(ticket)) return null;
            ReportDB RDB = new ReportDB();
            DataSet ds = RDB.GetAssignmentResults(AssignmentID);
            return ds;

        }
        [WebMethod]
        public DataSet GetAssignmentResultsChart(string ticket, int AssignmentID)
        {
            if (!IsTicketValid(ticket)) return null;
            ReportDB RDB = new ReportDB();
            DataSet ds = RDB.GetAssignmentResultsChart(AssignmentID);
            return ds;

        }
        [WebMethod]
        public DataSet GetRoomListByBuilding(string ticket, int BuildingID)
        {
            if (!IsTicketValid(ticket)) return null;
            ReportDB RDB = new ReportDB();
            DataSet ds = RDB.GetRoomListByBuilding(BuildingID);
            return ds;
        }
        /// <summary>
        /// Takes no filter besides the ticket, so the result depends only on
        /// ReportDB.GetActivteEmployeeList.
        /// </summary>
        [WebMethod]
        public DataSet GetActivteEmployeeList(string ticket)
        {
            if (!IsTicketValid(ticket)) return null;
            ReportDB RDB = new ReportDB();
            DataSet ds = RDB.GetActivteEmployeeList();
            return ds;
        }
        [WebMethod]
        public DataSet GetTimetableForTeacher(string ticket, int SemesterID, int TeacherID)
        {
            if (!IsTicketValid(ticket)) return null;
            ReportDB RDB = new ReportDB();
            DataSet ds = RDB.GetTimetableForTeacher(SemesterID, TeacherID);
            return ds;
        }
        [WebMethod]
        public DataSet GetDiaryDetails(string ticket, int DiaryID)
        {
            if (!IsTicketValid(ticket)) return null;
            ReportDB RDB = new ReportDB();
            DataSet ds = RDB.GetTeachingDiaryDetails(DiaryID);
            return ds;
        }
        [WebMethod]
        public DataSet GetDefect(string ticket, int DefectID)
        {
            if (!IsTicketValid(ticket)) return null;
            ReportDB RDB = new ReportDB();
            DataSet ds = RDB.GetDefect(DefectID);
            return ds;
        }
        [WebMethod]
        public DataSet GetBuildingUseage(string ticket, int BuildingID)
        {
            if (!IsTicketValid(ticket)) return null;
            ReportDB RDB = new ReportDB();
            DataSet ds = RDB.GetBuildingUseage(BuildingID);
            return ds;
        }
        [WebMethod]
        public DataSet MakeStudentCardByClass(string ticket, int ClassID)
        {
            if (!IsTicketValid(ticket)) return null;
            ReportDB RDB = new ReportDB();
            DataSet ds = RDB.MakeStudentCardByClass(ClassID);
            return ds;
        }
        /// <summary>
        /// Restriction and type are forwarded as plain integers, and their meaning is settled
        /// entirely inside ReportDB.
        /// </summary>
        [WebMethod]
        public DataSet TopNStudentScoreByGradeSubject(string ticket, int GradeID, int SubjectID, int Restriction, int type)
        {
            if (!IsTicketValid(ticket)) return null;
            ReportDB RDB = new ReportDB();
            DataSet ds = RDB.TopNStudentScoreByGradeSubject(GradeID, SubjectID, Restriction, type);
            return ds;
        }
        /// <summary>
        /// ClassID comes last in both this signature and the ReportDB call, after Restriction and
        /// type, so argument order must be kept when either side changes.
        /// </summary>
        [WebMethod]
        public DataSet TopNStudentScoreByOffer(string ticket, int OfferID, int Restriction, int type, int ClassID)
        {
            if (!IsTicketValid(ticket)) return null;
            ReportDB RDB = new ReportDB();
            DataSet ds = RDB.TopNStudentScoreByOffer(OfferID, Restriction, type, ClassID);
            return ds;
        }
        [WebMethod]
        public DataSet StudentScoreChartByGradeSubject(string ticket, int GradeID, int SubjectID)
        {
            if (!IsTicketValid(ticket)) return null;
            ReportDB RDB = new ReportDB();
            DataSet ds = RDB.StudentScoreChartByGradeSubject(GradeID, SubjectID);
            return ds;
        }
        [WebMethod]
        public DataSet StudentScoreChartByOffer(string ticket, int OfferID)
        {
            if (!IsTicketValid(ticket)) return null;
            ReportDB RDB = new ReportDB();
            DataSet ds = RDB.StudentScoreChartByOffer(OfferID);
            return ds;
        }
        [WebMethod]
        public DataSet ClassResultsCompareByGrade(string ticket, int GradeID, int SubjectID, int Restriction, int type)
        {
            if (!IsTicketValid(ticket)) return null;
            ReportDB RDB = new ReportDB();
            DataSet ds = RDB.ClassResultsCompareByGrade(GradeID, SubjectID, Restriction, type);
            return ds;
        }
        [WebMethod]
        public DataSet NewSemesterInfo(string ticket, int ClassID)
        {
            if (!IsTicketValid(ticket)) return null;
            ReportDB RDB = new ReportDB();
            DataSet ds = RDB.NewSemesterInfo(ClassID);
            return ds;
        }
        [WebMethod]
        public DataSet ReportHeader(string ticket)
        {
            if (!IsTicketValid(ticket)) return null;
            ReportDB RDB = new ReportDB();
            DataSet ds = RDB.ReportHeader();
            return ds;
        }
        [WebMethod]
        public DataSet GetFeeDetailsByClass(string ticket, int ClassID)
        {
            if (!IsTicketValid(ticket)) return null;
            ReportDB RDB = new ReportDB();
            DataSet ds = RDB.GetFeeDetailsByClass(ClassID);
            return ds;
        }

        [WebMethod]
        public DataSet GetStudentDetailsReport(string ticket, int StudentID)
        {
            if (!IsTicketValid(ticket)) return null;
            ReportDB RDB = new ReportDB();
            DataSet ds = RDB.GetStudentDetailsReport(StudentID);
            return ds;
        }

        /// <summary>
        /// From here the methods call data classes other than ReportDB, and each still gets its own
        /// new instance per call.
        /// </summary>
        [WebMethod]
        public DataSet GetParentListByStudent(string ticket, int StudentID)
        {
            if (!IsTicketValid(ticket)) return null;
            ParentDB PDB = new ParentDB();
            DataSet ds = PDB.GetParentListByStudent(StudentID);
            return ds;
        }
        [WebMethod]
        public DataSet GetStudyListByStudent(string ticket, int StudentID)
        {
            if (!IsTicketValid(ticket)) return null;
            MyStudyDB MSDB = new MyStudyDB();
            DataSet ds = MSDB.GetStudyListByStudent(StudentID);
            return ds;
        }
        [WebMethod]
        public DataSet GetAllCollectionsBySemester(string ticket, int SemesterID)
        {
            if (!IsTicketValid(ticket)) return null;
            CollectionDB CDB = new CollectionDB();
            DataSet ds = CDB.GetAllCollectionsBySemester(SemesterID);
            return ds;
        }
        [WebMethod]
        public DataSet GetAbsentRecordByClass(string ticket, int ClassID)
        {
            if (!IsTicketValid(ticket)) return null;
            AbsentRecordDB ARDB = new AbsentRecordDB();
            DataSet ds = ARDB.GetAbsentRecordsByClass(ClassID);
            return ds;
        }
        [WebMethod]
        public DataSet GetGradingList(string ticket)
        {
            if (!IsTicketValid(ticket)) return null;
            ScoreExchangeDB SEDB = new ScoreExchangeDB();
            DataSet ds = SEDB.GetGradingList();
            return ds;
        }
        /// <summary>
        /// Forwards both CategoryID and RoomID in that order, and the method keeps the data layer's
        /// name as it stands.
        /// </summary>
        [WebMethod]
        public DataSet GetAllItemsByXX(string ticket, int CategoryID, int RoomID)
        {
            if (!IsTicketValid(ticket)) return null;
            ReportDB RDB = new ReportDB();
            DataSet ds = RDB.GetAllItemsByXX(CategoryID, RoomID);
            return ds;
        }
        /// <summary>
        /// bookDate arrives as a SOAP-serialized DateTime and is passed unchanged, so any date-only
        /// matching happens inside ReportDB.
        /// </summary>
        [WebMethod]
        public DataSet GetReservationByDateRoom(string ticket, int RoomID, DateTime bookDate)
        {
            if (!IsTicketValid(ticket)) return null;
            ReportDB RDB = new ReportDB();
            DataSet ds = RDB.GetReservationByDateRoom(RoomID, bookDate);
            return ds;
        }
        /// <summary>
        /// The StudentIDList array is passed on as it arrives, so a null or empty array reaches
        /// ReportDB.OverdueWarnningLetter without a check here.
        /// </summary>
        [WebMethod]
        public DataSet GetOverdueWarnningLetter(string ticket, int ClassID, int[] StudentIDList)
        {
            if (!IsTicketValid(ticket)) return null;
            ReportDB RDB = new ReportDB();
            DataSet ds = RDB.OverdueWarnningLetter(ClassID, StudentIDList);
            return ds;
        }
        /// <summary>
        /// The web method names form part of the SOAP contract, so their spelling differs from the
        /// data methods they call, and renaming them would break clients.
        /// </summary>
        [WebMethod]
        public DataSet GetToalPaymentsBySemester(string ticket, int SemesterID)
        {
            if (!IsTicketValid(ticket)) return null;
            ReportDB RDB = new ReportDB();
            DataSet ds = RDB.TotalPaymentsBySemester(SemesterID);
            return ds;
        }
        /// <summary>
        /// The parameter is named GradeID and goes to StudentDB.GetTotalStudentsByClass, so callers
        /// pass a grade and receive totals from that class-level query.
        /// </summary>
        [WebMethod]
        public DataSet GetToalStudentsByClass(string ticket, int GradeID)
        {
            if (!IsTicketValid(ticket)) return null;
            StudentDB SDB = new StudentDB();
            DataSet ds = SDB.GetTotalStudentsByClass(GradeID);
            return ds;
        }
        [WebMethod]
        public DataSet GetToalStudentsByGrade(string ticket, int SemesterID)
        {
            if (!IsTicketValid(ticket)) return null;
            StudentDB SDB = new StudentDB();
            DataSet ds = SDB.GetTotalStudentsByGrade(SemesterID);
            return ds;
        }
        [WebMethod]
        public DataSet GetToalStudentsBySemester(string ticket)
        {
            if (!IsTicketValid(ticket)) return null;
            StudentDB SDB = new StudentDB();
            DataSet ds = SDB.GetTotalStudentsBySemester();
            return ds;
        }
        [WebMethod]
        public DataSet GetEmployeesByPosition(string ticket)
        {
            if (!IsTicketValid(ticket)) return null;
            PositionDB PDB = new PositionDB();
            DataSet ds = PDB.GetEmployeesByPosition();
            return ds;
        }

        /// <summary>
        /// A ticket passes only when three conditions hold: it is present as a key in the
        /// application cache, it decrypts as a forms-authentication ticket whose Name is an integer
        /// user ID, and UserDB returns a row for that ID.
        /// </summary>
        private bool IsTicketValid(string ticket)
        {
            // The null check must come first, because the || short-circuits before the cache
            // lookup. A ticket that has been evicted or was never cached is rejected even if it
            // would still decrypt.
            if (ticket == null || Context.Cache[ticket] == null)
            {
                return false;
            }
            // Decrypt reads only the encrypted string, so the cache check above is what makes
            // removing the cache entry revoke access.
            string temp = FormsAuthentication.Decrypt(ticket).Name;
            // int.Parse throws a FormatException when Name is not numeric, and that exception
            // leaves this method instead of producing false.
            int userID = int.Parse(temp);
            UserDB UDB = new UserDB();
            // A valid, cached ticket is still refused when the user row is no longer found.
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
