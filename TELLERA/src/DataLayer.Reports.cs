/*
 * Fetches report data sets, and inserts a unit record, by calling remote web service clients from
 * the shared DataLayer partial class. Each report method follows the same path: rebuild the
 * service URL from appInfo.Server, path and a service name, then request an authorization ticket.
 * Only on Success does it create a fresh client, attach proxy when one is set, and forward the
 * caller's arguments after m_Ticket. Exceptions are logged with message and stack trace and then
 * swallowed, so report methods return null and AddUnit returns 0 both when authorization is
 * refused and when the call fails. AddUnit follows the same path against UnitWS but sets no proxy,
 * and the URL and client fields are instance state rewritten on every call.
 */
namespace TELLERA
{
	using System;
	using System.Data;
    using System.Web;

	public partial class DataLayer
	{
        #region Reports
        /// <summary>
        /// Returns the service's timetable data set for one teacher in one semester by forwarding
        /// both IDs to GetTimetableForTeacher. The IDs are passed unchanged and are not validated
        /// here.
        /// </summary>
        public DataSet GetTimetableByTeacher(int SemesterID, int TeacherID)
        {
            // Stays null unless the service call completes, and null is also what callers get when
            // authorization fails.
            DataSet objDs = null;

            // The URL is recomputed on every call rather than cached, so a change to
            // appInfo.Server or path takes effect on the next report request.
            this.theReportWSUrl = ALDA_Lib.Com.GetURL(this.appInfo.Server, this.path, "ReportWS");
            // Authorization comes first: m_Ticket is read only on the Success branch, and any
            // other result skips the network call entirely.
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    // A new client is built for each call and stored in m_WsReportData, replacing
                    // the client from the previous report call on this instance.
                    m_WsReportData = new TELLERA.ReportWR.ReportWS(theReportWSUrl);
                    // Clients are not reused, so a configured proxy has to be copied onto each new
                    // one; when proxy is null the client keeps its own setting.
                    if (proxy != null)
                        m_WsReportData.Proxy = proxy;
                    // The ticket goes first in every report call, followed by the caller's
                    // arguments in their original order.
                    objDs = m_WsReportData.GetTimetableForTeacher(m_Ticket, SemesterID, TeacherID);
                }
                catch (System.Exception wex)
                {
                    // Message and stack trace are joined with CRLF into a single log entry, and
                    // the exception is not rethrown.
                    ALDA_Lib.LogError.Write(wex.Message + "\r\n" + wex.StackTrace);
                    // If the service call threw, its assignment never ran, so objDs is already
                    // null; this line keeps the failure result explicit.
                    objDs = null;
                }
            }

            // Null here covers both refused authorization and a logged exception, so callers
            // cannot tell the two apart from the return value.
            return objDs;
        }

        /// <summary>
        /// Fetches detail rows for a single diary entry through the service's GetDiaryDetails,
        /// using the same ticket, client and null-on-failure sequence as GetTimetableByTeacher.
        /// </summary>
        public DataSet GetTeachingDiaryDetails(int DiaryID)
        {
            DataSet objDs = null;

            this.theReportWSUrl = ALDA_Lib.Com.GetURL(this.appInfo.Server, this.path, "ReportWS");
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsReportData = new TELLERA.ReportWR.ReportWS(theReportWSUrl);
                    if (proxy != null)
                        m_WsReportData.Proxy = proxy;
                    // Only DiaryID is sent after the ticket; no semester or teacher context is
                    // added here.
                    objDs = m_WsReportData.GetDiaryDetails(m_Ticket, DiaryID);
                }
                catch (System.Exception wex)
                {
                    ALDA_Lib.LogError.Write(wex.Message + "\r\n" + wex.StackTrace);
                    objDs = null;
                }
            }

            return objDs;
        }

        /// <summary>
        /// Returns the service's data set for one DefectID. The local method and the service method
        /// share the name GetDefect.
        /// </summary>
        public DataSet GetDefect(int DefectID)
        {
            DataSet objDs = null;

            this.theReportWSUrl = ALDA_Lib.Com.GetURL(this.appInfo.Server, this.path, "ReportWS");
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsReportData = new TELLERA.ReportWR.ReportWS(theReportWSUrl);
                    if (proxy != null)
                        m_WsReportData.Proxy = proxy;
                    objDs = m_WsReportData.GetDefect(m_Ticket, DefectID);
                }
                catch (System.Exception wex)
                {
                    ALDA_Lib.LogError.Write(wex.Message + "\r\n" + wex.StackTrace);
                    objDs = null;
                }
            }

            return objDs;
        }

        /// <summary>
        /// Forwards BuildingID to the service method with the same spelling. The call compiles only
        /// while the client exposes that exact name, so both names must change together.
        /// </summary>
        public DataSet GetBuildingUseage(int BuildingID)
        {
            DataSet objDs = null;

            this.theReportWSUrl = ALDA_Lib.Com.GetURL(this.appInfo.Server, this.path, "ReportWS");
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsReportData = new TELLERA.ReportWR.ReportWS(theReportWSUrl);
                    if (proxy != null)
                        m_WsReportData.Proxy = proxy;
                    objDs = m_WsReportData.GetBuildingUseage(m_Ticket, BuildingID);
                }
                catch (System.Exception wex)
                {
                    ALDA_Lib.LogError.Write(wex.Message + "\r\n" + wex.StackTrace);
                    objDs = null;
                }
            }

            return objDs;
        }

        /// <summary>
        /// Returns whatever data set the service's MakeStudentCardByClass produces for ClassID.
        /// Locally, nothing changes apart from the shared URL and client fields.
        /// </summary>
        public DataSet MakeStudentCardByClass(int ClassID)
        {
            DataSet objDs = null;

            this.theReportWSUrl = ALDA_Lib.Com.GetURL(this.appInfo.Server, this.path, "ReportWS");
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsReportData = new TELLERA.ReportWR.ReportWS(theReportWSUrl);
                    if (proxy != null)
                        m_WsReportData.Proxy = proxy;
                    objDs = m_WsReportData.MakeStudentCardByClass(m_Ticket, ClassID);
                }
                catch (System.Exception wex)
                {
                    ALDA_Lib.LogError.Write(wex.Message + "\r\n" + wex.StackTrace);
                    objDs = null;
                }
            }

            return objDs;
        }

        /// <summary>
        /// Passes GradeID, SubjectID, Restriction and type through in that order. Only the service
        /// interprets Restriction and type, so their ranges are not checked here.
        /// </summary>
        public DataSet TopNStudentScoreByGradeSubject(int GradeID, int SubjectID, int Restriction, int type)
        {
            DataSet objDs = null;

            this.theReportWSUrl = ALDA_Lib.Com.GetURL(this.appInfo.Server, this.path, "ReportWS");
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsReportData = new TELLERA.ReportWR.ReportWS(theReportWSUrl);
                    if (proxy != null)
                        m_WsReportData.Proxy = proxy;
                    objDs = m_WsReportData.TopNStudentScoreByGradeSubject(m_Ticket, GradeID, SubjectID, Restriction, type);
                }
                catch (System.Exception wex)
                {
                    ALDA_Lib.LogError.Write(wex.Message + "\r\n" + wex.StackTrace);
                    objDs = null;
                }
            }

            return objDs;
        }

        /// <summary>
        /// ClassID comes last in both the local and the service signature, after Restriction and
        /// type, so keep that order when editing the call. The grade-subject variant takes no class
        /// argument at all.
        /// </summary>
        public DataSet TopNStudentScoreByOffer(int OfferID, int Restriction, int type, int ClassID)
        {
            DataSet objDs = null;

            this.theReportWSUrl = ALDA_Lib.Com.GetURL(this.appInfo.Server, this.path, "ReportWS");
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsReportData = new TELLERA.ReportWR.ReportWS(theReportWSUrl);
                    if (proxy != null)
                        m_WsReportData.Proxy = proxy;
                    objDs = m_WsReportData.TopNStudentScoreByOffer(m_Ticket, OfferID, Restriction, type, ClassID);
                }
                catch (System.Exception wex)
                {
                    ALDA_Lib.LogError.Write(wex.Message + "\r\n" + wex.StackTrace);
                    objDs = null;
                }
            }

            return objDs;
        }

        /// <summary>
        /// Fetches chart data for a grade and subject pair, without the Restriction or type
        /// filters, by forwarding to the service method of the same name.
        /// </summary>
        public DataSet StudentScoreChartByGradeSubject(int GradeID, int SubjectID)
        {
            DataSet objDs = null;

            this.theReportWSUrl = ALDA_Lib.Com.GetURL(this.appInfo.Server, this.path, "ReportWS");
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsReportData = new TELLERA.ReportWR.ReportWS(theReportWSUrl);
                    if (proxy != null)
                        m_WsReportData.Proxy = proxy;
                    objDs = m_WsReportData.StudentScoreChartByGradeSubject(m_Ticket, GradeID, SubjectID);
                }
                catch (System.Exception wex)
                {
                    ALDA_Lib.LogError.Write(wex.Message + "\r\n" + wex.StackTrace);
                    objDs = null;
                }
            }

            return objDs;
        }

        /// <summary>
        /// Runs the same sequence for a single OfferID; the result is null on refused authorization
        /// or a logged exception.
        /// </summary>
        public DataSet StudentScoreChartByOffer(int OfferID)
        {
            DataSet objDs = null;

            this.theReportWSUrl = ALDA_Lib.Com.GetURL(this.appInfo.Server, this.path, "ReportWS");
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsReportData = new TELLERA.ReportWR.ReportWS(theReportWSUrl);
                    if (proxy != null)
                        m_WsReportData.Proxy = proxy;
                    objDs = m_WsReportData.StudentScoreChartByOffer(m_Ticket, OfferID);
                }
                catch (System.Exception wex)
                {
                    ALDA_Lib.LogError.Write(wex.Message + "\r\n" + wex.StackTrace);
                    objDs = null;
                }
            }

            return objDs;
        }

        /// <summary>
        /// The local name differs from the service call: the arguments go to
        /// ClassResultsCompareByGrade, in the same order that TopNStudentScoreByGradeSubject takes
        /// them.
        /// </summary>
        public DataSet ClassScoreCompareChart(int GradeID, int SubjectID, int Restriction, int type)
        {
            DataSet objDs = null;

            this.theReportWSUrl = ALDA_Lib.Com.GetURL(this.appInfo.Server, this.path, "ReportWS");
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsReportData = new TELLERA.ReportWR.ReportWS(theReportWSUrl);
                    if (proxy != null)
                        m_WsReportData.Proxy = proxy;
                    objDs = m_WsReportData.ClassResultsCompareByGrade(m_Ticket, GradeID, SubjectID, Restriction, type);
                }
                catch (System.Exception wex)
                {
                    ALDA_Lib.LogError.Write(wex.Message + "\r\n" + wex.StackTrace);
                    objDs = null;
                }
            }

            return objDs;
        }

        /// <summary>
        /// Returns the service's NewSemesterInfo data set for one ClassID.
        /// </summary>
        public DataSet NewSemesterInfo(int ClassID)
        {
            DataSet objDs = null;

            this.theReportWSUrl = ALDA_Lib.Com.GetURL(this.appInfo.Server, this.path, "ReportWS");
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsReportData = new TELLERA.ReportWR.ReportWS(theReportWSUrl);
                    if (proxy != null)
                        m_WsReportData.Proxy = proxy;
                    objDs = m_WsReportData.NewSemesterInfo(m_Ticket, ClassID);
                }
                catch (System.Exception wex)
                {
                    ALDA_Lib.LogError.Write(wex.Message + "\r\n" + wex.StackTrace);
                    objDs = null;
                }
            }

            return objDs;
        }

        /// <summary>
        /// Takes no arguments, so the ticket is the only value sent; the service method it calls is
        /// named ReportHeader.
        /// </summary>
        public DataSet GetReportHeader()
        {
            DataSet objDs = null;

            this.theReportWSUrl = ALDA_Lib.Com.GetURL(this.appInfo.Server, this.path, "ReportWS");
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsReportData = new TELLERA.ReportWR.ReportWS(theReportWSUrl);
                    if (proxy != null)
                        m_WsReportData.Proxy = proxy;
                    objDs = m_WsReportData.ReportHeader(m_Ticket);
                }
                catch (System.Exception wex)
                {
                    ALDA_Lib.LogError.Write(wex.Message + "\r\n" + wex.StackTrace);
                    objDs = null;
                }
            }

            return objDs;
        }

        /// <summary>
        /// Returns fee detail rows for one ClassID by forwarding to the service method of the same
        /// name.
        /// </summary>
        public DataSet GetFeeDetailsByClass(int ClassID)
        {
            DataSet objDs = null;

            this.theReportWSUrl = ALDA_Lib.Com.GetURL(this.appInfo.Server, this.path, "ReportWS");
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsReportData = new TELLERA.ReportWR.ReportWS(theReportWSUrl);
                    if (proxy != null)
                        m_WsReportData.Proxy = proxy;
                    objDs = m_WsReportData.GetFeeDetailsByClass(m_Ticket, ClassID);
                }
                catch (System.Exception wex)
                {
                    ALDA_Lib.LogError.Write(wex.Message + "\r\n" + wex.StackTrace);
                    objDs = null;
                }
            }

            return objDs;
        }

        /// <summary>
        /// The three student report methods here (details, parents and study list) each take the
        /// same StudentID but make separate round trips. A full student report therefore costs
        /// three GetAuthorizationTicket calls and three new clients.
        /// </summary>
        public DataSet GetStudentDetailsReport(int StudentID)
        {
            DataSet objDs = null;

            this.theReportWSUrl = ALDA_Lib.Com.GetURL(this.appInfo.Server, this.path, "ReportWS");
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsReportData = new TELLERA.ReportWR.ReportWS(theReportWSUrl);
                    if (proxy != null)
                        m_WsReportData.Proxy = proxy;
                    objDs = m_WsReportData.GetStudentDetailsReport(m_Ticket, StudentID);
                }
                catch (System.Exception wex)
                {
                    ALDA_Lib.LogError.Write(wex.Message + "\r\n" + wex.StackTrace);
                    objDs = null;
                }
            }

            return objDs;
        }

        /// <summary>
        /// Maps to the service's GetParentListByStudent rather than to a method of the same name.
        /// </summary>
        public DataSet GetParentsByStudentReport(int StudentID)
        {
            DataSet objDs = null;

            this.theReportWSUrl = ALDA_Lib.Com.GetURL(this.appInfo.Server, this.path, "ReportWS");
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsReportData = new TELLERA.ReportWR.ReportWS(theReportWSUrl);
                    if (proxy != null)
                        m_WsReportData.Proxy = proxy;
                    objDs = m_WsReportData.GetParentListByStudent(m_Ticket, StudentID);
                }
                catch (System.Exception wex)
                {
                    ALDA_Lib.LogError.Write(wex.Message + "\r\n" + wex.StackTrace);
                    objDs = null;
                }
            }

            return objDs;
        }

        /// <summary>
        /// Maps to the service's GetStudyListByStudent; StudentID is forwarded unchanged.
        /// </summary>
        public DataSet GetStudyListByStudentReport(int StudentID)
        {
            DataSet objDs = null;

            this.theReportWSUrl = ALDA_Lib.Com.GetURL(this.appInfo.Server, this.path, "ReportWS");
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsReportData = new TELLERA.ReportWR.ReportWS(theReportWSUrl);
                    if (proxy != null)
                        m_WsReportData.Proxy = proxy;
                    objDs = m_WsReportData.GetStudyListByStudent(m_Ticket, StudentID);
                }
                catch (System.Exception wex)
                {
                    ALDA_Lib.LogError.Write(wex.Message + "\r\n" + wex.StackTrace);
                    objDs = null;
                }
            }

            return objDs;
        }

        /// <summary>
        /// Returns the service's collection data for one SemesterID.
        /// </summary>
        public DataSet GetAllCollectionsBySemester(int SemesterID)
        {
            DataSet objDs = null;

            this.theReportWSUrl = ALDA_Lib.Com.GetURL(this.appInfo.Server, this.path, "ReportWS");
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsReportData = new TELLERA.ReportWR.ReportWS(theReportWSUrl);
                    if (proxy != null)
                        m_WsReportData.Proxy = proxy;
                    objDs = m_WsReportData.GetAllCollectionsBySemester(m_Ticket, SemesterID);
                }
                catch (System.Exception wex)
                {
                    ALDA_Lib.LogError.Write(wex.Message + "\r\n" + wex.StackTrace);
                    objDs = null;
                }
            }

            return objDs;
        }

        /// <summary>
        /// Returns absence records for one ClassID through the service method of the same name.
        /// </summary>
        public DataSet GetAbsentRecordByClass(int ClassID)
        {
            DataSet objDs = null;

            this.theReportWSUrl = ALDA_Lib.Com.GetURL(this.appInfo.Server, this.path, "ReportWS");
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsReportData = new TELLERA.ReportWR.ReportWS(theReportWSUrl);
                    if (proxy != null)
                        m_WsReportData.Proxy = proxy;
                    objDs = m_WsReportData.GetAbsentRecordByClass(m_Ticket, ClassID);
                }
                catch (System.Exception wex)
                {
                    ALDA_Lib.LogError.Write(wex.Message + "\r\n" + wex.StackTrace);
                    objDs = null;
                }
            }

            return objDs;
        }

        /// <summary>
        /// Sends only the ticket, because the grading list takes no filter.
        /// </summary>
        public DataSet GetGradingList()
        {
            DataSet objDs = null;

            this.theReportWSUrl = ALDA_Lib.Com.GetURL(this.appInfo.Server, this.path, "ReportWS");
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsReportData = new TELLERA.ReportWR.ReportWS(theReportWSUrl);
                    if (proxy != null)
                        m_WsReportData.Proxy = proxy;
                    objDs = m_WsReportData.GetGradingList(m_Ticket);
                }
                catch (System.Exception wex)
                {
                    ALDA_Lib.LogError.Write(wex.Message + "\r\n" + wex.StackTrace);
                    objDs = null;
                }
            }

            return objDs;
        }

        /// <summary>
        /// Forwards CategoryID and then RoomID to the service's GetAllItemsByXX, keeping that
        /// order.
        /// </summary>
        public DataSet GetAllItemsByXX(int CategoryID, int RoomID)
        {
            DataSet objDs = null;

            this.theReportWSUrl = ALDA_Lib.Com.GetURL(this.appInfo.Server, this.path, "ReportWS");
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsReportData = new TELLERA.ReportWR.ReportWS(theReportWSUrl);
                    if (proxy != null)
                        m_WsReportData.Proxy = proxy;
                    objDs = m_WsReportData.GetAllItemsByXX(m_Ticket, CategoryID, RoomID);
                }
                catch (System.Exception wex)
                {
                    ALDA_Lib.LogError.Write(wex.Message + "\r\n" + wex.StackTrace);
                    objDs = null;
                }
            }

            return objDs;
        }

        /// <summary>
        /// The argument order changes: RoomID goes before bookDate, which is forwarded unchanged to
        /// GetReservationByDateRoom with its time of day included.
        /// </summary>
        public DataSet GetReservationReportByDateRoom(int RoomID, DateTime bookDate)
        {
            DataSet objDs = null;

            this.theReportWSUrl = ALDA_Lib.Com.GetURL(this.appInfo.Server, this.path, "ReportWS");
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsReportData = new TELLERA.ReportWR.ReportWS(theReportWSUrl);
                    if (proxy != null)
                        m_WsReportData.Proxy = proxy;
                    objDs = m_WsReportData.GetReservationByDateRoom(m_Ticket, RoomID, bookDate);
                }
                catch (System.Exception wex)
                {
                    ALDA_Lib.LogError.Write(wex.Message + "\r\n" + wex.StackTrace);
                    objDs = null;
                }
            }

            return objDs;
        }

        /// <summary>
        /// The StudentIDList array is handed to the client as is. A null or empty array is not
        /// rejected here, so the service decides what it returns for one.
        /// </summary>
        public DataSet GetOverdueWarnningLetter(int ClassID, int[] StudentIDList)
        {
            DataSet objDs = null;

            this.theReportWSUrl = ALDA_Lib.Com.GetURL(this.appInfo.Server, this.path, "ReportWS");
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsReportData = new TELLERA.ReportWR.ReportWS(theReportWSUrl);
                    if (proxy != null)
                        m_WsReportData.Proxy = proxy;
                    objDs = m_WsReportData.GetOverdueWarnningLetter(m_Ticket, ClassID, StudentIDList);
                }
                catch (System.Exception wex)
                {
                    ALDA_Lib.LogError.Write(wex.Message + "\r\n" + wex.StackTrace);
                    objDs = null;
                }
            }

            return objDs;
        }

        /// <summary>
        /// Calls the service's GetToalPaymentsBySemester, whose spelling differs from this method's
        /// name.
        /// </summary>
        public DataSet GetTotalPaymentsBySemester(int SemesterID)
        {
            DataSet objDs = null;

            this.theReportWSUrl = ALDA_Lib.Com.GetURL(this.appInfo.Server, this.path, "ReportWS");
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsReportData = new TELLERA.ReportWR.ReportWS(theReportWSUrl);
                    if (proxy != null)
                        m_WsReportData.Proxy = proxy;
                    objDs = m_WsReportData.GetToalPaymentsBySemester(m_Ticket, SemesterID);
                }
                catch (System.Exception wex)
                {
                    ALDA_Lib.LogError.Write(wex.Message + "\r\n" + wex.StackTrace);
                    objDs = null;
                }
            }

            return objDs;
        }

        /// <summary>
        /// The parameter is named GradeID, and it is sent to GetToalStudentsByClass as the single
        /// ID after the ticket.
        /// </summary>
        public DataSet GetTotalStudentsByClass(int GradeID)
        {
            DataSet objDs = null;

            this.theReportWSUrl = ALDA_Lib.Com.GetURL(this.appInfo.Server, this.path, "ReportWS");
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsReportData = new TELLERA.ReportWR.ReportWS(theReportWSUrl);
                    if (proxy != null)
                        m_WsReportData.Proxy = proxy;
                    objDs = m_WsReportData.GetToalStudentsByClass(m_Ticket, GradeID);
                }
                catch (System.Exception wex)
                {
                    ALDA_Lib.LogError.Write(wex.Message + "\r\n" + wex.StackTrace);
                    objDs = null;
                }
            }

            return objDs;
        }

        /// <summary>
        /// Sends SemesterID to GetToalStudentsByGrade.
        /// </summary>
        public DataSet GetTotalStudentsByGrade(int SemesterID)
        {
            DataSet objDs = null;

            this.theReportWSUrl = ALDA_Lib.Com.GetURL(this.appInfo.Server, this.path, "ReportWS");
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsReportData = new TELLERA.ReportWR.ReportWS(theReportWSUrl);
                    if (proxy != null)
                        m_WsReportData.Proxy = proxy;
                    objDs = m_WsReportData.GetToalStudentsByGrade(m_Ticket, SemesterID);
                }
                catch (System.Exception wex)
                {
                    ALDA_Lib.LogError.Write(wex.Message + "\r\n" + wex.StackTrace);
                    objDs = null;
                }
            }

            return objDs;
        }

        /// <summary>
        /// Applies no filter: only the ticket is sent to GetToalStudentsBySemester.
        /// </summary>
        public DataSet GetTotalStudentsBySemester()
        {
            DataSet objDs = null;

            this.theReportWSUrl = ALDA_Lib.Com.GetURL(this.appInfo.Server, this.path, "ReportWS");
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsReportData = new TELLERA.ReportWR.ReportWS(theReportWSUrl);
                    if (proxy != null)
                        m_WsReportData.Proxy = proxy;
                    objDs = m_WsReportData.GetToalStudentsBySemester(m_Ticket);
                }
                catch (System.Exception wex)
                {
                    ALDA_Lib.LogError.Write(wex.Message + "\r\n" + wex.StackTrace);
                    objDs = null;
                }
            }

            return objDs;
        }

		/// <summary>
		/// Forwards only the ticket to the service's GetEmployeesByPosition.
		/// </summary>
		public DataSet GetTotalEmployeesByPosition()
		{
            DataSet objDs = null;

            this.theReportWSUrl = ALDA_Lib.Com.GetURL(this.appInfo.Server, this.path, "ReportWS");
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsReportData = new TELLERA.ReportWR.ReportWS(theReportWSUrl);
                    if (proxy != null)
                        m_WsReportData.Proxy = proxy;
                    objDs = m_WsReportData.GetEmployeesByPosition(m_Ticket);
                }
                catch (System.Exception wex)
                {
                    ALDA_Lib.LogError.Write(wex.Message + "\r\n" + wex.StackTrace);
                    objDs = null;
                }
            }

            return objDs;
        }
        #endregion

        #region Commerce UnitCost
        /// <summary>
        /// Inserts a unit through UnitWS and returns the service's status for total. A result of 0
        /// can mean refused authorization, a logged exception, or a 0 returned by InsertUnit
        /// itself.
        /// </summary>
        public int AddUnit(int total)
        {
            // 0 is the failure value, and it is returned unchanged when authorization is not
            // Success.
            int status = 0;

            // The address is kept in theUnitWSUrl, separate from the report URL field, so report
            // calls and unit calls do not overwrite each other's address.
            this.theUnitWSUrl = ALDA_Lib.Com.GetURL(this.appInfo.Server, this.path, "UnitWS");
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    // Unlike the report methods, this client gets no proxy assigned, so whatever
                    // proxy it has by default applies.
                    this.m_WsUnitData = new TELLERA.UnitWR.UnitWS(this.theUnitWSUrl);
                    status = this.m_WsUnitData.InsertUnit(this.m_Ticket, total);
                }
                catch (System.Exception wex)
                {
                    ALDA_Lib.LogError.Write(wex.Message + "\r\n" + wex.StackTrace);
                    // Status is set back to 0 after logging, so a failed call returns the same
                    // value as refused authorization.
                    status = 0;
                }
            }

            return status;
        }
        #endregion
    }
}
