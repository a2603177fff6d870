/*
 * Wraps two remote SOAP services behind methods of the partial DataLayer class: one for results,
 * scores, gradings, assignments and teaching diaries, and one for timetables and time sheets. Each
 * method follows the same path: build the service URL from appInfo.Server and path, obtain an
 * authorization ticket, create a fresh client on that URL, attach the shared proxy when one is
 * set, and forward its arguments with m_Ticket in front. An exception raised inside the try block
 * is logged through LogError and turned into -1 for int methods or null for object and array
 * methods. A failed ticket gives the same value without any log entry. Several insert, update,
 * delete and status methods skip the URL step and use whatever theSubjectWSUrl or
 * theTimetableWSUrl already holds, so that field must be set first, for example by an earlier call
 * to a method that builds it. The client fields m_WsSubjectData and m_WsTimetableData are replaced
 * on every call and shared by all methods.
 */
namespace TELLERA
{
    using System;
    using ALDA_Lib;
    using TELLERA.SubjectWR;
    using TELLERA.TimetableWR;

    public partial class DataLayer
    {
        /*********************
         * WS: SubjectWS
         * *******************/
        public int InsertResult(Result aResult)
        {
            // Starts at -1 so that a failed ticket, which skips the try block entirely, and a
            // caught exception both report -1; any other value comes straight from the service.
            int nResult = -1;

            // The URL is rebuilt on every call from appInfo.Server and path and stored in
            // theSubjectWSUrl; later methods that leave out this step post to whatever this line
            // last stored.
            this.theSubjectWSUrl = Com.GetURL(this.appInfo.Server, this.path, "SubjectWS");
            // The ticket is requested before any client is built. When the result is not Success,
            // nothing is sent and nothing is logged, so the caller sees only the -1.
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    // A new client is created on each call instead of reusing m_WsSubjectData, so
                    // the URL stored just above always takes effect for this request.
                    this.m_WsSubjectData = new TELLERA.SubjectWR.SubjectWS(this.theSubjectWSUrl);
                    // The proxy is optional; when the field is null the client's Proxy property is
                    // left untouched.
                    if (this.proxy != null)
                    {
                        this.m_WsSubjectData.Proxy = this.proxy;
                    }
                    // The ticket goes first in every service call, and the returned int is handed
                    // back without any checks or mapping.
                    nResult = this.m_WsSubjectData.InsertResult(this.m_Ticket, aResult);
                }
                catch (Exception exception)
                {
                    // Message and stack trace are joined with CRLF into one log entry. The
                    // exception is not rethrown, so the caller's only signal is the -1.
                    LogError.Write(exception.Message + "\r\n" + exception.StackTrace);
                    nResult = -1;
                }
            }
            return nResult;
        }

        /// <summary>
        /// Same sequence as InsertResult, forwarding to the service's UpdateResult; -1 means either
        /// no ticket or a caught exception, and other values pass through unchanged.
        /// </summary>
        public int UpdateResult(Result aResult)
        {
            int nResult = -1;

            this.theSubjectWSUrl = Com.GetURL(this.appInfo.Server, this.path, "SubjectWS");
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsSubjectData = new TELLERA.SubjectWR.SubjectWS(this.theSubjectWSUrl);
                    if (this.proxy != null)
                    {
                        this.m_WsSubjectData.Proxy = this.proxy;
                    }
                    nResult = this.m_WsSubjectData.UpdateResult(this.m_Ticket, aResult);
                }
                catch (Exception exception)
                {
                    LogError.Write(exception.Message + "\r\n" + exception.StackTrace);
                    nResult = -1;
                }
            }
            return nResult;
        }

        /// <summary>
        /// Returns the service's array for the offer, or null when the ticket fails or the call
        /// throws. A null returned by the service itself is passed through too, so the value alone
        /// cannot tell these cases apart.
        /// </summary>
        public Result[] GetResultListByOffer(int OfferID)
        {
            Result[] resultArray = null;

            this.theSubjectWSUrl = Com.GetURL(this.appInfo.Server, this.path, "SubjectWS");
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsSubjectData = new TELLERA.SubjectWR.SubjectWS(this.theSubjectWSUrl);
                    if (this.proxy != null)
                    {
                        this.m_WsSubjectData.Proxy = this.proxy;
                    }
                    // If the call throws, the assignment never happens and resultArray is still
                    // null when the catch block runs.
                    resultArray=m_WsSubjectData.GetResultListByOffer(m_Ticket, OfferID);
                }
                catch (Exception exception)
                {
                    LogError.Write(exception.Message + "\r\n" + exception.StackTrace);
                    resultArray = null;
                }
            }
            return resultArray;
        }

        /// <summary>
        /// Fetches scores for one class ID. The failure value and the order of steps match
        /// GetResultListByOffer, and an empty array from the service is returned as is, not turned
        /// into null.
        /// </summary>
        public Score[] GetScoreListByClass(int ClassID)
        {
            Score[] scoreArray = null;

            this.theSubjectWSUrl = Com.GetURL(this.appInfo.Server, this.path, "SubjectWS");
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsSubjectData = new TELLERA.SubjectWR.SubjectWS(this.theSubjectWSUrl);
                    if (this.proxy != null)
                    {
                        this.m_WsSubjectData.Proxy = this.proxy;
                    }
                    // ClassID is forwarded without range checks; a zero or negative ID goes to the
                    // service as given.
                    scoreArray = this.m_WsSubjectData.GetScoreListByClass(this.m_Ticket, ClassID);
                }
                catch (Exception exception)
                {
                    LogError.Write(exception.Message + "\r\n" + exception.StackTrace);
                    scoreArray = null;
                }
            }
            return scoreArray;
        }

        /// <summary>
        /// Same as GetScoreListByClass but filtered by offer ID, which goes to the service's
        /// GetScoreListByOffer.
        /// </summary>
        public Score[] GetScoreListByOffer(int OfferID)
        {
            Score[] scoreArray = null;

            this.theSubjectWSUrl = Com.GetURL(this.appInfo.Server, this.path, "SubjectWS");
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsSubjectData = new TELLERA.SubjectWR.SubjectWS(this.theSubjectWSUrl);
                    if (this.proxy != null)
                    {
                        this.m_WsSubjectData.Proxy = this.proxy;
                    }
                    scoreArray = this.m_WsSubjectData.GetScoreListByOffer(this.m_Ticket, OfferID);
                }
                catch (Exception exception)
                {
                    LogError.Write(exception.Message + "\r\n" + exception.StackTrace);
                    scoreArray = null;
                }
            }
            return scoreArray;
        }

        /// <summary>
        /// Both IDs are forwarded after the ticket in the order StudentID, ClassID. Since both are
        /// int, swapping them at a call site would still compile and would silently query the wrong
        /// records.
        /// </summary>
        public MyScore[] GetMyScoreListByStudent(int StudentID, int ClassID)
        {
            MyScore[] scoreArray = null;

            this.theSubjectWSUrl = Com.GetURL(this.appInfo.Server, this.path, "SubjectWS");
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsSubjectData = new TELLERA.SubjectWR.SubjectWS(this.theSubjectWSUrl);
                    if (this.proxy != null)
                    {
                        this.m_WsSubjectData.Proxy = this.proxy;
                    }
                    scoreArray = this.m_WsSubjectData.GetMyScoreListByStudent(this.m_Ticket, StudentID, ClassID);
                }
                catch (Exception exception)
                {
                    // A failure here is logged and the method returns null rather than an empty
                    // MyScore array.
                    LogError.Write(exception.Message + "\r\n" + exception.StackTrace);
                    scoreArray = null;
                }
            }
            return scoreArray;
        }

        /// <summary>
        /// Takes no filter, so the ticket is the only argument the service receives. The result is
        /// null on a failed ticket or a caught exception.
        /// </summary>
        public ScoreExchange[] GetScoreExchangeList()
        {
            ScoreExchange[] exchangeArray = null;

            this.theSubjectWSUrl = Com.GetURL(this.appInfo.Server, this.path, "SubjectWS");
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsSubjectData = new TELLERA.SubjectWR.SubjectWS(this.theSubjectWSUrl);
                    if (this.proxy != null)
                    {
                        this.m_WsSubjectData.Proxy = this.proxy;
                    }
                    exchangeArray = this.m_WsSubjectData.GetScoreExchangeList(this.m_Ticket);
                }
                catch (Exception exception)
                {
                    LogError.Write(exception.Message + "\r\n" + exception.StackTrace);
                    exchangeArray = null;
                }
            }
            return exchangeArray;
        }

        /// <summary>
        /// A grading is carried as a ScoreExchange, the same type GetScoreExchangeList returns, so
        /// an item read from that list has the right type to send here or to UpdateGrading.
        /// </summary>
        public int InsertGrading(ScoreExchange aGrading)
        {
            int nResult = -1;

            this.theSubjectWSUrl = Com.GetURL(this.appInfo.Server, this.path, "SubjectWS");
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsSubjectData = new TELLERA.SubjectWR.SubjectWS(this.theSubjectWSUrl);
                    if (this.proxy != null)
                    {
                        this.m_WsSubjectData.Proxy = this.proxy;
                    }
                    // The service's int is returned unchanged; this layer adds no meaning to it
                    // beyond using -1 for its own failures.
                    nResult = this.m_WsSubjectData.InsertGrading(this.m_Ticket, aGrading);
                }
                catch (Exception exception)
                {
                    LogError.Write(exception.Message + "\r\n" + exception.StackTrace);
                    nResult = -1;
                }
            }
            return nResult;
        }

        /// <summary>
        /// Mirrors InsertGrading but calls UpdateGrading on the service; -1 covers both a failed
        /// ticket and a caught exception.
        /// </summary>
        public int UpdateGrading(ScoreExchange aGrading)
        {
            int nResult = -1;

            this.theSubjectWSUrl = Com.GetURL(this.appInfo.Server, this.path, "SubjectWS");
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsSubjectData = new TELLERA.SubjectWR.SubjectWS(this.theSubjectWSUrl);
                    if (this.proxy != null)
                    {
                        this.m_WsSubjectData.Proxy = this.proxy;
                    }
                    nResult = this.m_WsSubjectData.UpdateGrading(this.m_Ticket, aGrading);
                }
                catch (Exception exception)
                {
                    LogError.Write(exception.Message + "\r\n" + exception.StackTrace);
                    nResult = -1;
                }
            }
            return nResult;
        }

        /// <summary>
        /// Lists assignments for one offer, or null on failure, in the same way as the other
        /// subject list methods.
        /// </summary>
        public Assignment[] GetAssignmentListByOffer(int OfferID)
        {
            Assignment[] assignmentArray = null;

            this.theSubjectWSUrl = Com.GetURL(this.appInfo.Server, this.path, "SubjectWS");
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsSubjectData = new TELLERA.SubjectWR.SubjectWS(this.theSubjectWSUrl);
                    if (this.proxy != null)
                    {
                        this.m_WsSubjectData.Proxy = this.proxy;
                    }
                    assignmentArray = this.m_WsSubjectData.GetAssignmentListByOffer(this.m_Ticket, OfferID);
                }
                catch (Exception exception)
                {
                    LogError.Write(exception.Message + "\r\n" + exception.StackTrace);
                    assignmentArray = null;
                }
            }
            return assignmentArray;
        }

        /// <summary>
        /// Returns a single Assignment for AID, or null when the ticket fails, the call throws or
        /// the service itself returns null.
        /// </summary>
        public Assignment GetAssignmentDetails(int AID)
        {
            Assignment assignment = null;

            this.theSubjectWSUrl = Com.GetURL(this.appInfo.Server, this.path, "SubjectWS");
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsSubjectData = new TELLERA.SubjectWR.SubjectWS(this.theSubjectWSUrl);
                    if (this.proxy != null)
                    {
                        this.m_WsSubjectData.Proxy = this.proxy;
                    }
                    assignment = this.m_WsSubjectData.GetAssignmentDetails(this.m_Ticket, AID);
                }
                catch (Exception exception)
                {
                    LogError.Write(exception.Message + "\r\n" + exception.StackTrace);
                    assignment = null;
                }
            }
            return assignment;
        }

        /// <summary>
        /// Unlike the methods above, this one never calls Com.GetURL. It posts to whatever
        /// theSubjectWSUrl holds, so that field must already contain the subject service URL, for
        /// example from an earlier subject method on this instance.
        /// </summary>
        public int InsertAssignment(Assignment aAssignment)
        {
            int nResult = -1;

            // The ticket is still requested on every call even though the URL is reused.
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    // If theSubjectWSUrl was never set, the client is built with whatever value
                    // the field holds, and any exception that follows is caught and logged below.
                    this.m_WsSubjectData = new TELLERA.SubjectWR.SubjectWS(this.theSubjectWSUrl);
                    if (this.proxy != null)
                    {
                        this.m_WsSubjectData.Proxy = this.proxy;
                    }
                    nResult = this.m_WsSubjectData.InsertAssignment(this.m_Ticket, aAssignment);
                }
                catch (Exception exception)
                {
                    LogError.Write(exception.Message + "\r\n" + exception.StackTrace);
                    nResult = -1;
                }
            }
            return nResult;
        }

        /// <summary>
        /// Reuses the stored subject URL like InsertAssignment. weightChanged is passed through
        /// exactly as given; this layer does not compare the old and new weights itself.
        /// </summary>
        public int UpdateAssignment(Assignment aAssignment, bool weightChanged)
        {
            int nResult = -1;

            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsSubjectData = new TELLERA.SubjectWR.SubjectWS(this.theSubjectWSUrl);
                    if (this.proxy != null)
                    {
                        this.m_WsSubjectData.Proxy = this.proxy;
                    }
                    // The ticket, the assignment and the flag are sent in that order, and the
                    // service's int is returned unchanged.
                    nResult = this.m_WsSubjectData.UpdateAssignment(this.m_Ticket, aAssignment, weightChanged);
                }
                catch (Exception exception)
                {
                    LogError.Write(exception.Message + "\r\n" + exception.StackTrace);
                    nResult = -1;
                }
            }
            return nResult;
        }

        /// <summary>
        /// Also reuses the stored subject URL. The status is an int whose meaning is set by the
        /// service; because failure also yields -1, a status of -1 from the service cannot be told
        /// apart from a failure here.
        /// </summary>
        public int GetOfferAssignmentStatus(int OfferID)
        {
            int nResult = -1;

            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsSubjectData = new TELLERA.SubjectWR.SubjectWS(this.theSubjectWSUrl);
                    if (this.proxy != null)
                    {
                        this.m_WsSubjectData.Proxy = this.proxy;
                    }
                    nResult = this.m_WsSubjectData.GetOfferAssignmentStatus(this.m_Ticket, OfferID);
                }
                catch (Exception exception)
                {
                    LogError.Write(exception.Message + "\r\n" + exception.StackTrace);
                    nResult = -1;
                }
            }
            return nResult;
        }

        /// <summary>
        /// Reuses the stored subject URL. The total is returned as received, with no clamping, so a
        /// -1 from a failure reaches the caller looking like a weight unless the caller checks for
        /// it.
        /// </summary>
        public int GetTotalWeightAssignmentByOffer(int OfferID)
        {
            int nResult = -1;

            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsSubjectData = new TELLERA.SubjectWR.SubjectWS(this.theSubjectWSUrl);
                    if (this.proxy != null)
                    {
                        this.m_WsSubjectData.Proxy = this.proxy;
                    }
                    nResult = this.m_WsSubjectData.GetTotalWeightAssignmentByOffer(this.m_Ticket, OfferID);
                }
                catch (Exception exception)
                {
                    LogError.Write(exception.Message + "\r\n" + exception.StackTrace);
                    nResult = -1;
                }
            }
            return nResult;
        }

        /// <summary>
        /// This method rebuilds the URL, so calling it also refreshes theSubjectWSUrl for the
        /// methods that reuse it. StudentID goes before OfferID in the service call.
        /// </summary>
        public MyAssignment[] GetMyAssignmentListByStudentOffer(int StudentID, int OfferID)
        {
            MyAssignment[] assignmentArray = null;

            this.theSubjectWSUrl = Com.GetURL(this.appInfo.Server, this.path, "SubjectWS");
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsSubjectData = new TELLERA.SubjectWR.SubjectWS(this.theSubjectWSUrl);
                    if (this.proxy != null)
                    {
                        this.m_WsSubjectData.Proxy = this.proxy;
                    }
                    // Both IDs are int, so their order here must match the service's parameter
                    // order; the compiler cannot catch a swap.
                    assignmentArray = this.m_WsSubjectData.GetMyAssignmentListByStudentOffer(this.m_Ticket, StudentID, OfferID);
                }
                catch (Exception exception)
                {
                    LogError.Write(exception.Message + "\r\n" + exception.StackTrace);
                    assignmentArray = null;
                }
            }
            return assignmentArray;
        }

        /// <summary>
        /// Lists teaching diaries for an offer, or returns null on a failed ticket or a caught
        /// exception.
        /// </summary>
        public TeachingDiary[] GetDiaryListByOffer(int OfferID)
        {
            TeachingDiary[] diaryArray = null;

            this.theSubjectWSUrl = Com.GetURL(this.appInfo.Server, this.path, "SubjectWS");
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsSubjectData = new TELLERA.SubjectWR.SubjectWS(this.theSubjectWSUrl);
                    if (this.proxy != null)
                    {
                        this.m_WsSubjectData.Proxy = this.proxy;
                    }
                    diaryArray = this.m_WsSubjectData.GetDiaryListByOffer(this.m_Ticket, OfferID);
                }
                catch (Exception exception)
                {
                    LogError.Write(exception.Message + "\r\n" + exception.StackTrace);
                    diaryArray = null;
                }
            }
            return diaryArray;
        }

        /// <summary>
        /// Returns one TeachingDiary for DID, or null on failure; the value is not checked here, so
        /// a null from the service is passed through as well.
        /// </summary>
        public TeachingDiary GetDiaryDetails(int DID)
        {
            TeachingDiary diary = null;

            this.theSubjectWSUrl = Com.GetURL(this.appInfo.Server, this.path, "SubjectWS");
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsSubjectData = new TELLERA.SubjectWR.SubjectWS(this.theSubjectWSUrl);
                    if (this.proxy != null)
                    {
                        this.m_WsSubjectData.Proxy = this.proxy;
                    }
                    diary = this.m_WsSubjectData.GetDiaryDetails(this.m_Ticket, DID);
                }
                catch (Exception exception)
                {
                    LogError.Write(exception.Message + "\r\n" + exception.StackTrace);
                    diary = null;
                }
            }
            return diary;
        }

        /// <summary>
        /// Reuses the stored subject URL. The local name InsertDiary maps to the service method
        /// InsertTeachingDiary, so searches for one name will not find the other.
        /// </summary>
        public int InsertDiary(TeachingDiary aDiary)
        {
            int nResult = -1;

            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsSubjectData = new TELLERA.SubjectWR.SubjectWS(this.theSubjectWSUrl);
                    if (this.proxy != null)
                    {
                        this.m_WsSubjectData.Proxy = this.proxy;
                    }
                    // The service's int is returned unchanged; -1 is reserved here for a failed
                    // ticket or a caught exception.
                    nResult = this.m_WsSubjectData.InsertTeachingDiary(this.m_Ticket, aDiary);
                }
                catch (Exception exception)
                {
                    LogError.Write(exception.Message + "\r\n" + exception.StackTrace);
                    nResult = -1;
                }
            }
            return nResult;
        }

        /// <summary>
        /// Reuses the stored subject URL and forwards to the service's UpdateTeachingDiary.
        /// </summary>
        public int UpdateDiary(TeachingDiary aDiary)
        {
            int nResult = -1;

            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsSubjectData = new TELLERA.SubjectWR.SubjectWS(this.theSubjectWSUrl);
                    if (this.proxy != null)
                    {
                        this.m_WsSubjectData.Proxy = this.proxy;
                    }
                    nResult = this.m_WsSubjectData.UpdateTeachingDiary(this.m_Ticket, aDiary);
                }
                catch (Exception exception)
                {
                    LogError.Write(exception.Message + "\r\n" + exception.StackTrace);
                    nResult = -1;
                }
            }
            return nResult;
        }

        /// <summary>
        /// Reuses the stored subject URL. DiaryID and userID are both sent to DeleteTeachingDiary
        /// in that order; userID is passed through without any check in this layer.
        /// </summary>
        public int DeleteDiary(int DiaryID, int userID)
        {
            int nResult = -1;

            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsSubjectData = new TELLERA.SubjectWR.SubjectWS(this.theSubjectWSUrl);
                    if (this.proxy != null)
                    {
                        this.m_WsSubjectData.Proxy = this.proxy;
                    }
                    // Both arguments are int, so swapping DiaryID and userID at a call site would
                    // compile and still reach the service.
                    nResult = this.m_WsSubjectData.DeleteTeachingDiary(this.m_Ticket, DiaryID,userID);
                }
                catch (Exception exception)
                {
                    LogError.Write(exception.Message + "\r\n" + exception.StackTrace);
                    nResult = -1;
                }
            }
            return nResult;
        }

        /*********************
       * WS: TimetableWS
       * *******************/
        public Timetable[] GetTimetableListByClass(int ClassID)
        {
            // The timetable methods repeat the subject sequence but use theTimetableWSUrl, the
            // TimetableWS path segment and m_WsTimetableData, so the two services keep separate
            // URLs and clients.
            Timetable[] timetableArray = null;

            // Storing the URL here also serves InsertTimetable and UpdateTimetable, which reuse
            // theTimetableWSUrl without rebuilding it.
            this.theTimetableWSUrl = Com.GetURL(this.appInfo.Server, this.path, "TimetableWS");
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    // A fresh TimetableWS client is created on each call, replacing the one left
                    // by the previous timetable method.
                    this.m_WsTimetableData = new TELLERA.TimetableWR.TimetableWS(this.theTimetableWSUrl);
                    if (this.proxy != null)
                    {
                        this.m_WsTimetableData.Proxy = this.proxy;
                    }
                    timetableArray = this.m_WsTimetableData.GetTimetableListByClass(this.m_Ticket, ClassID);
                }
                catch (Exception exception)
                {
                    LogError.Write(exception.Message + "\r\n" + exception.StackTrace);
                    timetableArray = null;
                }
            }
            return timetableArray;
        }

        /// <summary>
        /// Returns one Timetable for TID, or null when the ticket fails or the call throws.
        /// </summary>
        public Timetable GetTimetableDetails(int TID)
        {
            Timetable timetable = null;

            this.theTimetableWSUrl = Com.GetURL(this.appInfo.Server, this.path, "TimetableWS");
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsTimetableData = new TELLERA.TimetableWR.TimetableWS(this.theTimetableWSUrl);
                    if (this.proxy != null)
                    {
                        this.m_WsTimetableData.Proxy = this.proxy;
                    }
                    timetable = this.m_WsTimetableData.GetTimetableDetails(this.m_Ticket, TID);
                }
                catch (Exception exception)
                {
                    LogError.Write(exception.Message + "\r\n" + exception.StackTrace);
                    timetable = null;
                }
            }
            return timetable;
        }

        /// <summary>
        /// Looks up a timetable by session ID instead of timetable ID; the failure value is the
        /// same null.
        /// </summary>
        public Timetable GetTimetableDetailsBySession(int SessionID)
        {
            Timetable timetable = null;

            this.theTimetableWSUrl = Com.GetURL(this.appInfo.Server, this.path, "TimetableWS");
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsTimetableData = new TELLERA.TimetableWR.TimetableWS(this.theTimetableWSUrl);
                    if (this.proxy != null)
                    {
                        this.m_WsTimetableData.Proxy = this.proxy;
                    }
                    timetable = this.m_WsTimetableData.GetTimetableDetailsBySession(this.m_Ticket, SessionID);
                }
                catch (Exception exception)
                {
                    LogError.Write(exception.Message + "\r\n" + exception.StackTrace);
                    timetable = null;
                }
            }
            return timetable;
        }

        /// <summary>
        /// Returns a timetable ID rather than a Timetable object. -1 means no ticket or a caught
        /// exception; any other value can be passed to GetTimetableDetails or
        /// GetTimetableDetailsByTID.
        /// </summary>
        public int GetMainTimetableByClass(int ClassID)
        {
            int nTID = -1;

            this.theTimetableWSUrl = Com.GetURL(this.appInfo.Server, this.path, "TimetableWS");
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsTimetableData = new TELLERA.TimetableWR.TimetableWS(this.theTimetableWSUrl);
                    if (this.proxy != null)
                    {
                        this.m_WsTimetableData.Proxy = this.proxy;
                    }
                    nTID = this.m_WsTimetableData.GetMainTimetableByClass(this.m_Ticket, ClassID);
                }
                catch (Exception exception)
                {
                    LogError.Write(exception.Message + "\r\n" + exception.StackTrace);
                    nTID = -1;
                }
            }
            return nTID;
        }

        /// <summary>
        /// Forwards the ID to the service's DeleteTimetable and returns its int, or -1 on failure.
        /// </summary>
        public int DeleteTimetable(int TimetableID)
        {
            int nResult = -1;

            this.theTimetableWSUrl = Com.GetURL(this.appInfo.Server, this.path, "TimetableWS");
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsTimetableData = new TELLERA.TimetableWR.TimetableWS(this.theTimetableWSUrl);
                    if (this.proxy != null)
                    {
                        this.m_WsTimetableData.Proxy = this.proxy;
                    }
                    nResult = this.m_WsTimetableData.DeleteTimetable(this.m_Ticket, TimetableID);
                }
                catch (Exception exception)
                {
                    LogError.Write(exception.Message + "\r\n" + exception.StackTrace);
                    nResult = -1;
                }
            }
            return nResult;
        }

        /// <summary>
        /// Returns whatever int the service reports for the copy, or -1 when the ticket fails or
        /// the call throws.
        /// </summary>
        public int CopyTimetable(int TimetableID)
        {
            int nResult = -1;

            this.theTimetableWSUrl = Com.GetURL(this.appInfo.Server, this.path, "TimetableWS");
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsTimetableData = new TELLERA.TimetableWR.TimetableWS(this.theTimetableWSUrl);
                    if (this.proxy != null)
                    {
                        this.m_WsTimetableData.Proxy = this.proxy;
                    }
                    nResult = this.m_WsTimetableData.CopyTimetable(this.m_Ticket, TimetableID);
                }
                catch (Exception exception)
                {
                    LogError.Write(exception.Message + "\r\n" + exception.StackTrace);
                    nResult = -1;
                }
            }
            return nResult;
        }

        /// <summary>
        /// Forwards the ID to SetCurrentTimetable; GetCurrentTimetableDetailsByClass reads through
        /// the same service, so the two are related only by what the service stores.
        /// </summary>
        public int SetCurrentTimetable(int TimetableID)
        {
            int nResult = -1;

            this.theTimetableWSUrl = Com.GetURL(this.appInfo.Server, this.path, "TimetableWS");
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsTimetableData = new TELLERA.TimetableWR.TimetableWS(this.theTimetableWSUrl);
                    if (this.proxy != null)
                    {
                        this.m_WsTimetableData.Proxy = this.proxy;
                    }
                    nResult = this.m_WsTimetableData.SetCurrentTimetable(this.m_Ticket, TimetableID);
                }
                catch (Exception exception)
                {
                    LogError.Write(exception.Message + "\r\n" + exception.StackTrace);
                    nResult = -1;
                }
            }
            return nResult;
        }

        /// <summary>
        /// The result can feed GetTimetableForTeacher, which takes a semester ID. After a failure
        /// this returns -1, and that -1 would be sent on to the service as a semester ID unless the
        /// caller checks for it.
        /// </summary>
        public int GetSemesterIDByTimetable(int TimetableID)
        {
            int nResult = -1;

            this.theTimetableWSUrl = Com.GetURL(this.appInfo.Server, this.path, "TimetableWS");
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsTimetableData = new TELLERA.TimetableWR.TimetableWS(this.theTimetableWSUrl);
                    if (this.proxy != null)
                    {
                        this.m_WsTimetableData.Proxy = this.proxy;
                    }
                    nResult = this.m_WsTimetableData.GetSemesterIDByTimetable(this.m_Ticket, TimetableID);
                }
                catch (Exception exception)
                {
                    LogError.Write(exception.Message + "\r\n" + exception.StackTrace);
                    nResult = -1;
                }
            }
            return nResult;
        }

        /// <summary>
        /// SemesterID comes before TeacherID both here and in the service call, and both are int,
        /// so argument order at call sites matters.
        /// </summary>
        public MyTimetable[] GetTimetableForTeacher(int SemesterID, int TeacherID)
        {
            MyTimetable[] tableArray = null;

            this.theTimetableWSUrl = Com.GetURL(this.appInfo.Server, this.path, "TimetableWS");
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsTimetableData = new TELLERA.TimetableWR.TimetableWS(this.theTimetableWSUrl);
                    if (this.proxy != null)
                    {
                        this.m_WsTimetableData.Proxy = this.proxy;
                    }
                    tableArray = this.m_WsTimetableData.GetTimetableForTeacher(this.m_Ticket, SemesterID, TeacherID);
                }
                catch (Exception exception)
                {
                    LogError.Write(exception.Message + "\r\n" + exception.StackTrace);
                    tableArray = null;
                }
            }
            return tableArray;
        }

        /// <summary>
        /// Takes a timetable ID like GetTimetableDetails, but returns an array of MyTimetable
        /// entries instead of a single Timetable.
        /// </summary>
        public MyTimetable[] GetTimetableDetailsByTID(int TimetableID)
        {
            MyTimetable[] tableArray = null;

            this.theTimetableWSUrl = Com.GetURL(this.appInfo.Server, this.path, "TimetableWS");
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsTimetableData = new TELLERA.TimetableWR.TimetableWS(this.theTimetableWSUrl);
                    if (this.proxy != null)
                    {
                        this.m_WsTimetableData.Proxy = this.proxy;
                    }
                    tableArray = this.m_WsTimetableData.GetTimetableDetailsByTID(this.m_Ticket, TimetableID);
                }
                catch (Exception exception)
                {
                    LogError.Write(exception.Message + "\r\n" + exception.StackTrace);
                    tableArray = null;
                }
            }
            return tableArray;
        }

        /// <summary>
        /// Asks the service for the current timetable entries of a class; null means a failed
        /// ticket, a caught exception or a null reply from the service.
        /// </summary>
        public MyTimetable[] GetCurrentTimetableDetailsByClass(int ClassID)
        {
            MyTimetable[] tableArray = null;

            this.theTimetableWSUrl = Com.GetURL(this.appInfo.Server, this.path, "TimetableWS");
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsTimetableData = new TELLERA.TimetableWR.TimetableWS(this.theTimetableWSUrl);
                    if (this.proxy != null)
                    {
                        this.m_WsTimetableData.Proxy = this.proxy;
                    }
                    tableArray = this.m_WsTimetableData.GetCurrentTimetableDetailsByClass(this.m_Ticket, ClassID);
                }
                catch (Exception exception)
                {
                    LogError.Write(exception.Message + "\r\n" + exception.StackTrace);
                    tableArray = null;
                }
            }
            return tableArray;
        }

        /// <summary>
        /// Does not call Com.GetURL; it uses whatever theTimetableWSUrl holds, so a method that
        /// builds that URL must have run earlier on this instance.
        /// </summary>
        public int InsertTimetable(Timetable aTimetable)
        {
            int nResult = -1;

            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsTimetableData = new TELLERA.TimetableWR.TimetableWS(this.theTimetableWSUrl);
                    if (this.proxy != null)
                    {
                        this.m_WsTimetableData.Proxy = this.proxy;
                    }
                    // The service's int is returned unchanged; only a failed ticket or a caught
                    // exception produces the local -1.
                    nResult = this.m_WsTimetableData.InsertTimetable(this.m_Ticket, aTimetable);
                }
                catch (Exception exception)
                {
                    LogError.Write(exception.Message + "\r\n" + exception.StackTrace);
                    nResult = -1;
                }
            }
            return nResult;
        }

        /// <summary>
        /// Like InsertTimetable, reuses the stored timetable URL and forwards to the service's
        /// UpdateTimetable.
        /// </summary>
        public int UpdateTimetable(Timetable aTimetable)
        {
            int nResult = -1;

            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsTimetableData = new TELLERA.TimetableWR.TimetableWS(this.theTimetableWSUrl);
                    if (this.proxy != null)
                    {
                        this.m_WsTimetableData.Proxy = this.proxy;
                    }
                    nResult = this.m_WsTimetableData.UpdateTimetable(this.m_Ticket, aTimetable);
                }
                catch (Exception exception)
                {
                    LogError.Write(exception.Message + "\r\n" + exception.StackTrace);
                    nResult = -1;
                }
            }
            return nResult;
        }

        /// <summary>
        /// The local name GetTimeSheetList maps to the service method GetTimeSheet, which takes
        /// only the ticket and returns the full array, or null on failure.
        /// </summary>
        public TimeSheet[] GetTimeSheetList()
        {
            TimeSheet[] sheetArray = null;

            this.theTimetableWSUrl = Com.GetURL(this.appInfo.Server, this.path, "TimetableWS");
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsTimetableData = new TELLERA.TimetableWR.TimetableWS(this.theTimetableWSUrl);
                    if (this.proxy != null)
                    {
                        this.m_WsTimetableData.Proxy = this.proxy;
                    }
                    sheetArray = this.m_WsTimetableData.GetTimeSheet(this.m_Ticket);
                }
                catch (Exception exception)
                {
                    LogError.Write(exception.Message + "\r\n" + exception.StackTrace);
                    sheetArray = null;
                }
            }
            return sheetArray;
        }

        /// <summary>
        /// Rebuilds the timetable URL before sending, so it does not depend on an earlier call, and
        /// it refreshes theTimetableWSUrl for the methods that reuse it.
        /// </summary>
        public int InsertTimeSheet(TimeSheet aTimeSheet)
        {
            int nResult = -1;

            this.theTimetableWSUrl = Com.GetURL(this.appInfo.Server, this.path, "TimetableWS");
            DataLayerResult result = this.GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    this.m_WsTimetableData = new TELLERA.TimetableWR.TimetableWS(this.theTimetableWSUrl);
                    if (this.proxy != null)
                    {
                        this.m_WsTimetableData.Proxy = this.proxy;
                    }
                    // The TimeSheet object is sent as given and the service's int is returned; any
                    // exception is logged and mapped to -1.
                    nResult = this.m_WsTimetableData.InsertTimeSheet(this.m_Ticket, aTimeSheet);
                }
                catch (Exception exception)
                {
                    LogError.Write(exception.Message + "\r\n" + exception.StackTrace);
                    nResult = -1;
                }
            }
            return nResult;
        }
    }
}
