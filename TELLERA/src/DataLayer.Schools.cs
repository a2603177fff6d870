/*
 * Wraps the NoticeWS web service for notices, the school record, related schools and their grade
 * links, future-study records, the school logo, documents, SMS, categories and items. Every method
 * except IsServerInternetConnected follows the same path: set a failure default, call
 * GetAuthorizationTicket, build a fresh NoticeWS client from theNoticeWSUrl, attach the shared
 * proxy when one is set, and pass m_Ticket as the first argument of the service call. The read
 * methods recompute theNoticeWSUrl from appInfo.Server and path before the ticket check. The
 * write, logo, upload and SMS methods, GetLogo included, reuse whatever value the field already
 * holds, which the read methods here assign. An exception thrown inside the try block is logged
 * through LogError and replaced by the failure default, so callers get -1, false or null instead;
 * GetAuthorizationTicket and Com.GetURL run outside the try, so their exceptions still reach the
 * caller.
 */
using System;
using System.Data;
using ALDA_Lib;

namespace TELLERA
{
	public partial class DataLayer
	{
        #region Notice
        /// <summary>
        /// Fetches one notice by NID. It returns null when the ticket check fails or the call
        /// throws, so a null does not tell the caller which of the two happened, or whether the
        /// service itself sent back no notice.
        /// </summary>
        public NoticeWR.Notice GetNoticeDetails(int NID)
        {
            NoticeWR.Notice retData = null;
            // Rebuilding the URL here keeps theNoticeWSUrl in step with appInfo.Server and path,
            // and the write methods that follow depend on this assignment because they read the
            // field without setting it. This line sits outside the try, so an exception from
            // Com.GetURL propagates.
            theNoticeWSUrl = Com.GetURL(appInfo.Server, path, "NoticeWS");
            // GetAuthorizationTicket is called outside the try block, so anything it throws
            // reaches the caller; only a non-Success result falls through to the null default
            // without contacting the service.
            DataLayerResult result = GetAuthorizationTicket();

            if (result == DataLayerResult.Success)
            {

                try
                {
                    // A new client is built on every call and stored in the shared m_WsNoticeData
                    // field, replacing the client that any earlier call left there.
                    m_WsNoticeData = new NoticeWR.NoticeWS(theNoticeWSUrl);
                    // The proxy is assigned only when one is configured; otherwise the client
                    // keeps the proxy setting it had when it was constructed.
                    if (proxy != null)
                    { m_WsNoticeData.Proxy = proxy; }
                    retData = m_WsNoticeData.GetNoticeDetails(m_Ticket, NID);
                }
                catch (Exception e)
                {
                    // The log entry is the exception message, a CR LF pair, then the stack trace;
                    // the exception is swallowed, not rethrown.
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    retData = null;
                }

            }
            // If the ticket check failed, the try block never ran and retData is still the null
            // set at the top.
            return retData;
        }

        /// <summary>
        /// Sends a new notice and returns the service's integer result unchanged. -1 is the local
        /// failure code for a refused ticket or a thrown exception; because the service's own value
        /// also passes straight through, a service result of -1 looks the same as a local failure.
        /// </summary>
        public int InsertNotice(NoticeWR.Notice aNotice)
        {
            int retResult = -1;

            // No URL is computed in this method: the client below is built from theNoticeWSUrl as
            // last assigned, for example by GetNoticeDetails.
            DataLayerResult result = GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {

                try
                {
                    m_WsNoticeData = new NoticeWR.NoticeWS(theNoticeWSUrl);
                    if (proxy != null)
                    { m_WsNoticeData.Proxy = proxy; }

                    retResult = m_WsNoticeData.InsertNotice(m_Ticket, aNotice);

                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    retResult = -1;
                }

            }

            // Example: when GetAuthorizationTicket does not return Success, retResult keeps its
            // starting value and the method returns -1 without creating a client.
            return retResult;
        }

        /// <summary>
        /// Same flow as InsertNotice, calling the UpdateNotice operation instead; it also relies on
        /// theNoticeWSUrl already being set.
        /// </summary>
        public int UpdateNotice(NoticeWR.Notice aNotice)
        {
            int retResult = -1;
            DataLayerResult result = GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {


                try
                {
                    m_WsNoticeData = new NoticeWR.NoticeWS(theNoticeWSUrl);
                    if (proxy != null)
                    { m_WsNoticeData.Proxy = proxy; }

                    retResult = m_WsNoticeData.UpdateNotice(m_Ticket, aNotice);

                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    retResult = -1;
                }

            }
            return retResult;
        }
        #endregion

        #region School
        /// <summary>
        /// Returns the school record. The service call takes no id argument, only the ticket, and
        /// the method yields null on ticket failure or on any exception.
        /// </summary>
        public NoticeWR.School GetSchoolInfo()
        {
            NoticeWR.School retData = null;
            // Recomputed here because this is a read method; GetSchoolInfo is one of the calls
            // that leaves theNoticeWSUrl ready for UpdateSchool.
            theNoticeWSUrl = Com.GetURL(appInfo.Server, path, "NoticeWS");
            DataLayerResult result = GetAuthorizationTicket();

            if (result == DataLayerResult.Success)
            {

                try
                {
                    m_WsNoticeData = new NoticeWR.NoticeWS(theNoticeWSUrl);
                    if (proxy != null)
                    { m_WsNoticeData.Proxy = proxy; }
                    retData = m_WsNoticeData.GetSchoolInfo(m_Ticket);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    retData = null;
                }

            }
            return retData;
        }

        /// <summary>
        /// Sends the edited school record and returns the service's integer result, or -1 on ticket
        /// failure or exception. Com.GetURL is not called here, so the client uses the existing
        /// theNoticeWSUrl value.
        /// </summary>
        public int UpdateSchool(NoticeWR.School mySchool)
        {
            int retResult = -1;
            DataLayerResult result = GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {

                try
                {
                    m_WsNoticeData = new NoticeWR.NoticeWS(theNoticeWSUrl);
                    if (proxy != null)
                    { m_WsNoticeData.Proxy = proxy; }

                    retResult = m_WsNoticeData.UpdateSchool(m_Ticket, mySchool);

                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    retResult = -1;
                }

            }
            return retResult;

        }
        #endregion

        #region Relative School
        /// <summary>
        /// Lists related schools. Null covers both ticket failure and exceptions; any empty array
        /// comes from the service itself, since this method never creates one.
        /// </summary>
        public NoticeWR.RelativeSchool[] GetRelativeSchoolList()
        {
            NoticeWR.RelativeSchool[] retData = null;
            theNoticeWSUrl = Com.GetURL(appInfo.Server, path, "NoticeWS");
            DataLayerResult result = GetAuthorizationTicket();

            if (result == DataLayerResult.Success)
            {

                try
                {
                    m_WsNoticeData = new NoticeWR.NoticeWS(theNoticeWSUrl);
                    if (proxy != null)
                    { m_WsNoticeData.Proxy = proxy; }
                    retData = m_WsNoticeData.GetRelativeSchoolList(m_Ticket);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    retData = null;
                }

            }
            return retData;
        }

        /// <summary>
        /// Looks up one related school by RelativeSchoolID through the same URL, ticket and client
        /// steps as the other reads, returning null on any failure.
        /// </summary>
        public NoticeWR.RelativeSchool GetRelativeSchoolDetails(int RelativeSchoolID)
        {
            NoticeWR.RelativeSchool retData = null;
            theNoticeWSUrl = Com.GetURL(appInfo.Server, path, "NoticeWS");
            DataLayerResult result = GetAuthorizationTicket();

            if (result == DataLayerResult.Success)
            {

                try
                {
                    m_WsNoticeData = new NoticeWR.NoticeWS(theNoticeWSUrl);
                    if (proxy != null)
                    { m_WsNoticeData.Proxy = proxy; }
                    retData = m_WsNoticeData.GetRelativeSchoolDetails(m_Ticket, RelativeSchoolID);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    retData = null;
                }

            }
            return retData;
        }

        // Get active relative school list by class
        public NoticeWR.RelativeSchool[] GetActiveRelativeSchoolListByGrade(int GradeID)
        {
            // Differs from GetRelativeSchoolListByGrade only in the service operation it calls;
            // this method does no filtering of its own, so any selection by active state happens
            // in the service.
            NoticeWR.RelativeSchool[] retData = null;
            theNoticeWSUrl = Com.GetURL(appInfo.Server, path, "NoticeWS");
            DataLayerResult result = GetAuthorizationTicket();

            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsNoticeData = new NoticeWR.NoticeWS(theNoticeWSUrl);
                    if (proxy != null)
                    { m_WsNoticeData.Proxy = proxy; }
                    retData = m_WsNoticeData.GetActiveRelativeSchoolListByGrade(m_Ticket, GradeID);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    retData = null;
                }

            }
            return retData;
        }

        /// <summary>
        /// Adds a related school and returns the service's integer result; -1 means the ticket was
        /// refused, the call threw, or the service itself returned -1.
        /// </summary>
        public int InsertRelativeSchool(NoticeWR.RelativeSchool aRelativeSchool)
        {
            int retResult = -1;

            DataLayerResult result = GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    // theNoticeWSUrl is used as found, because InsertRelativeSchool does not
                    // rebuild it.
                    m_WsNoticeData = new NoticeWR.NoticeWS(theNoticeWSUrl);
                    if (proxy != null)
                    { m_WsNoticeData.Proxy = proxy; }

                    retResult = m_WsNoticeData.InsertRelativeSchool(m_Ticket, aRelativeSchool);

                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    retResult = -1;
                }

            }

            return retResult;
        }

        /// <summary>
        /// Same as InsertRelativeSchool but calls the UpdateRelativeSchool operation; the object is
        /// passed unchanged and no local check is made on it.
        /// </summary>
        public int UpdateRelativeSchool(NoticeWR.RelativeSchool aRelativeSchool)
        {
            int retResult = -1;

            DataLayerResult result = GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsNoticeData = new NoticeWR.NoticeWS(theNoticeWSUrl);
                    if (proxy != null)
                    { m_WsNoticeData.Proxy = proxy; }

                    retResult = m_WsNoticeData.UpdateRelativeSchool(m_Ticket, aRelativeSchool);

                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    retResult = -1;
                }

            }
            return retResult;
        }
        #endregion

        #region Grade school

        // Get relative school list by class
        public NoticeWR.RelativeSchool[] GetRelativeSchoolListByGrade(int GradeID)
        {
            // Returns the related schools the service reports for GradeID, with no local
            // filtering; null on ticket failure or exception.
            NoticeWR.RelativeSchool[] retData = null;
            theNoticeWSUrl = Com.GetURL(appInfo.Server, path, "NoticeWS");
            DataLayerResult result = GetAuthorizationTicket();

            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsNoticeData = new NoticeWR.NoticeWS(theNoticeWSUrl);
                    if (proxy != null)
                    { m_WsNoticeData.Proxy = proxy; }
                    retData = m_WsNoticeData.GetRelativeSchoolListByGrade(m_Ticket, GradeID);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    retData = null;
                }

            }
            return retData;
        }

        /// <summary>
        /// Links a whole list of related schools to one grade in a single service call.
        /// RelativeSchoolIDList is forwarded as given, so an empty or null array is left to the
        /// service; on an exception the whole batch reports -1 and nothing here tells which ids
        /// were stored.
        /// </summary>
        public int InsertGradeSchool(int GradeID, int[] RelativeSchoolIDList)
        {
            int retResult = -1;

            DataLayerResult result = GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsNoticeData = new NoticeWR.NoticeWS(theNoticeWSUrl);
                    if (proxy != null)
                    { m_WsNoticeData.Proxy = proxy; }

                    // The ticket comes first, then the grade, then the id array, matching the
                    // order of this method's own parameters.
                    retResult = m_WsNoticeData.InsertGradeSchool(m_Ticket, GradeID, RelativeSchoolIDList);

                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    retResult = -1;
                }

            }

            return retResult;
        }

        /// <summary>
        /// Removes a single link identified by the pair GradeID and RelativeSchoolID, unlike
        /// InsertGradeSchool, which takes a list of ids.
        /// </summary>
        public int DeleteGradeSchool(int GradeID, int RelativeSchoolID)
        {
            int retResult = -1;

            DataLayerResult result = GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsNoticeData = new NoticeWR.NoticeWS(theNoticeWSUrl);
                    if (proxy != null)
                    { m_WsNoticeData.Proxy = proxy; }

                    retResult = m_WsNoticeData.DeleteGradeSchool(m_Ticket, GradeID, RelativeSchoolID);

                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    retResult = -1;
                }

            }

            return retResult;
        }




        /// <summary>
        /// Returns GradeSchool records for GradeID, whereas GetRelativeSchoolListByGrade returns
        /// RelativeSchool records for the same grade.
        /// </summary>
        public NoticeWR.GradeSchool[] GetGradeSchoolListByGrade(int GradeID)
        {
            NoticeWR.GradeSchool[] retData = null;
            theNoticeWSUrl = Com.GetURL(appInfo.Server, path, "NoticeWS");
            DataLayerResult result = GetAuthorizationTicket();

            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsNoticeData = new NoticeWR.NoticeWS(theNoticeWSUrl);
                    if (proxy != null)
                    { m_WsNoticeData.Proxy = proxy; }
                    retData = m_WsNoticeData.GetGradeSchoolListByGrade(m_Ticket, GradeID);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    retData = null;
                }

            }
            return retData;
        }

        /// <summary>
        /// Fetches one GradeSchool by its own GradeSchoolID rather than by grade; null on ticket
        /// failure or exception.
        /// </summary>
        public NoticeWR.GradeSchool GetGradeSchoolDetails(int GradeSchoolID)
        {
            NoticeWR.GradeSchool retData = null;
            theNoticeWSUrl = Com.GetURL(appInfo.Server, path, "NoticeWS");
            DataLayerResult result = GetAuthorizationTicket();

            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsNoticeData = new NoticeWR.NoticeWS(theNoticeWSUrl);
                    if (proxy != null)
                    { m_WsNoticeData.Proxy = proxy; }
                    retData = m_WsNoticeData.GetGradeSchoolDetails(m_Ticket, GradeSchoolID);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    retData = null;
                }

            }
            return retData;
        }
        #endregion

        #region Future Student
        /// <summary>
        /// Records a batch of students against one SemesterSchoolID in a single call; the student
        /// array is forwarded unchanged and the service's integer result, or -1 on local failure,
        /// is returned.
        /// </summary>
        public int InsertFutureStudy(int[] StudentIDList, int SemesterSchoolID)
        {
            int retResult = -1;
            DataLayerResult result = GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {

                try
                {
                    m_WsNoticeData = new NoticeWR.NoticeWS(theNoticeWSUrl);
                    if (proxy != null)
                    { m_WsNoticeData.Proxy = proxy; }

                    retResult = m_WsNoticeData.InsertFutureStudy(m_Ticket, StudentIDList, SemesterSchoolID);

                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    retResult = -1;
                }

            }

            return retResult;
        }

        /// <summary>
        /// Batch counterpart of DeleteFutureStudyOneByOne: every id in StudentIDList is sent
        /// together with the one SemesterSchoolID.
        /// </summary>
        public int DeleteFutureStudy(int[] StudentIDList, int SemesterSchoolID)
        {
            int retResult = -1;
            DataLayerResult result = GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsNoticeData = new NoticeWR.NoticeWS(theNoticeWSUrl);
                    if (proxy != null)
                    { m_WsNoticeData.Proxy = proxy; }

                    retResult = m_WsNoticeData.DeleteFutureStudy(m_Ticket, StudentIDList, SemesterSchoolID);

                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    retResult = -1;
                }

            }
            return retResult;
        }

        /// <summary>
        /// Removes one student from SemesterSchoolID. Each call needs its own ticket check and a
        /// new client, so looping over this for many students costs one round of both per student,
        /// while DeleteFutureStudy makes one call for the whole list.
        /// </summary>
        public int DeleteFutureStudyOneByOne(int StudentID, int SemesterSchoolID)
        {
            int retResult = -1;
            DataLayerResult result = GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsNoticeData = new NoticeWR.NoticeWS(theNoticeWSUrl);
                    if (proxy != null)
                    { m_WsNoticeData.Proxy = proxy; }

                    retResult = m_WsNoticeData.DeleteFutureStudyOneByOne(m_Ticket, StudentID, SemesterSchoolID);

                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    retResult = -1;
                }

            }
            return retResult;
        }

        #endregion

        #region School Logo

        /// <summary>
        /// Uploads the logo bytes together with the type string. Both are forwarded as given, with
        /// no size or format check on this side.
        /// </summary>
        public int InsertLogo(byte[] content, string type)
        {
            int retResult = -1;

            DataLayerResult result = GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsNoticeData = new NoticeWR.NoticeWS(theNoticeWSUrl);
                    if (proxy != null)
                    { m_WsNoticeData.Proxy = proxy; }

                    // The byte array is sent in full within the single service call; the method
                    // returns the service's integer result, or -1 if the ticket is refused or the
                    // call throws.
                    retResult = m_WsNoticeData.InsertLogo(m_Ticket, content, type);

                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    retResult = -1;
                }

            }

            return retResult;
        }

        /// <summary>
        /// Same as InsertLogo but calls the UpdateLogo operation; it relies on theNoticeWSUrl
        /// already holding a value, because it does not call Com.GetURL.
        /// </summary>
        public int UpdateLogo(byte[] content, string type)
        {
            int retResult = -1;
            DataLayerResult result = GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsNoticeData = new NoticeWR.NoticeWS(theNoticeWSUrl);
                    if (proxy != null)
                    { m_WsNoticeData.Proxy = proxy; }

                    retResult = m_WsNoticeData.UpdateLogo(m_Ticket, content, type);

                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    retResult = -1;
                }

            }
            return retResult;
        }

        /// <summary>
        /// Returns the logo as a DataSet, or null on ticket failure or exception. Although it is a
        /// read, it does not rebuild theNoticeWSUrl and uses the field as last set.
        /// </summary>
        public DataSet GetLogo()
        {
            DataSet retData = null;
            DataLayerResult result = GetAuthorizationTicket();

            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsNoticeData = new NoticeWR.NoticeWS(theNoticeWSUrl);
                    if (proxy != null)
                    { m_WsNoticeData.Proxy = proxy; }
                    retData = m_WsNoticeData.GetLogo(m_Ticket);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    retData = null;
                }

            }
            return retData;
        }
        #endregion

        #region Upload document
        /// <summary>
        /// Sends a document object to the service and returns its integer result; -1 when the
        /// ticket is refused or the call throws.
        /// </summary>
        public int UploadDocument(NoticeWR.Document theDocument)
        {
            int retResult = -1;
            DataLayerResult result = GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsNoticeData = new NoticeWR.NoticeWS(theNoticeWSUrl);
                    if (proxy != null)
                    { m_WsNoticeData.Proxy = proxy; }

                    retResult = m_WsNoticeData.UploadDocument(m_Ticket, theDocument);

                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    retResult = -1;
                }

            }

            return retResult;
        }

        /// <summary>
        /// Forwards both the document and the integer type to the UpdateDocument operation
        /// unchanged; this method does not interpret type.
        /// </summary>
        public int UpdateDocument(NoticeWR.Document theDocument, int type)
        {
            int retResult = -1;
            DataLayerResult result = GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsNoticeData = new NoticeWR.NoticeWS(theNoticeWSUrl);
                    if (proxy != null)
                    { m_WsNoticeData.Proxy = proxy; }

                    retResult = m_WsNoticeData.UpdateDocument(m_Ticket, theDocument, type);

                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    retResult = -1;
                }

            }
            return retResult;
        }

        /// <summary>
        /// Lists documents for ClassID; along with the ticket and the class it sends
        /// CurrentUser.UserFID, so the result depends on the current user as well as the class.
        /// </summary>
        public NoticeWR.MyDocument[] GetDocListByClass(int ClassID)
        {
            NoticeWR.MyDocument[] retResult = null;
            theNoticeWSUrl = Com.GetURL(appInfo.Server, path, "NoticeWS");
            DataLayerResult result = GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsNoticeData = new NoticeWR.NoticeWS(theNoticeWSUrl);
                    if (proxy != null)
                    { m_WsNoticeData.Proxy = proxy;}

                    // CurrentUser.UserFID is read inside the try, so if reading it throws, the
                    // exception is logged and the method returns null like any other failure.
                    retResult = m_WsNoticeData.GetDocListByClass(m_Ticket, ClassID, CurrentUser.UserFID);

                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    retResult = null;
                }

            }
            return retResult;
        }

        /// <summary>
        /// Returns a MyDocument for DocumentID, while GetDocumentDetails returns a Document for the
        /// same id; callers pick the method by the type they need.
        /// </summary>
        public NoticeWR.MyDocument GetMyDocumentDetails(int DocumentID)
        {
            NoticeWR.MyDocument retResult = null;
            theNoticeWSUrl = Com.GetURL(appInfo.Server, path, "NoticeWS");
            DataLayerResult result = GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsNoticeData = new NoticeWR.NoticeWS(theNoticeWSUrl);
                    if (proxy != null)
                    { m_WsNoticeData.Proxy = proxy; }

                    retResult = m_WsNoticeData.GetMyDocumentDetails(m_Ticket, DocumentID);

                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    retResult = null;
                }

            }
            return retResult;
        }

        /// <summary>
        /// Fetches the Document form of DocumentID, or null on ticket failure or exception.
        /// </summary>
        public NoticeWR.Document GetDocumentDetails(int DocumentID)
        {
            NoticeWR.Document retResult = null;
            theNoticeWSUrl = Com.GetURL(appInfo.Server, path, "NoticeWS");
            DataLayerResult result = GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsNoticeData = new NoticeWR.NoticeWS(theNoticeWSUrl);
                    if (proxy != null)
                    { m_WsNoticeData.Proxy = proxy; }

                    retResult = m_WsNoticeData.GetDocumentDetails(m_Ticket, DocumentID);

                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    retResult = null;
                }

            }
            return retResult;
        }
        #endregion
        /// <summary>
        /// Asks the server whether it has an internet connection. It is the only method here that
        /// skips GetAuthorizationTicket, so it can be called before any ticket exists.
        /// </summary>
        public bool IsServerInternetConnected()
        {
            bool bRet = false;
            theNoticeWSUrl = Com.GetURL(appInfo.Server, path, "NoticeWS");

            // Client creation and the call are both inside the try, so a network error yields
            // false, the same value as a negative answer from the server.
            try
            {
                m_WsNoticeData = new NoticeWR.NoticeWS(theNoticeWSUrl);
                if (proxy != null)
                { m_WsNoticeData.Proxy = proxy; }

                bRet = m_WsNoticeData.IsServerInternetConnected();

            }
            catch (Exception e)
            {
                LogError.Write(e.Message + "\r\n" + e.StackTrace);
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// Passes the mobile numbers, message and sender to the service unchanged, with the ticket,
        /// and returns its integer result or -1 on local failure. No check is made on the array or
        /// the strings here.
        /// </summary>
        public int SendSMS(string[] mobiles, string msg, string sender)
        {
            int retResult = -1;

            DataLayerResult result = GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {

                try
                {

                    m_WsNoticeData = new NoticeWR.NoticeWS(theNoticeWSUrl);
                    if (proxy != null)
                    { m_WsNoticeData.Proxy = proxy; }

                    // All numbers go out in this one call; an exception gives -1 for the whole
                    // batch, with no indication of which numbers were handled.
                    retResult = m_WsNoticeData.SendSMS(m_Ticket,mobiles, msg, sender);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    retResult = -1;
                }

            }
            return retResult;
        }

        /// <summary>
        /// Returns the SMS account figure from the GetSMSAccount operation as a double. -1 is the
        /// local failure value, and it cannot be told apart from a service that returns -1.
        /// </summary>
        public double SMSAccountBalance()
        {
            double dRet = -1;

            DataLayerResult result = GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {

                try
                {

                    m_WsNoticeData = new NoticeWR.NoticeWS(theNoticeWSUrl);
                    if (proxy != null)
                    { m_WsNoticeData.Proxy = proxy; }

                    dRet = m_WsNoticeData.GetSMSAccount(m_Ticket);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    dRet = -1;
                }

            }
            return dRet;
        }

        #region Category

        /// <summary>
        /// Lists all categories, or returns null on ticket failure or exception.
        /// </summary>
        public NoticeWR.Category[] GetCategoryList()
        {
            NoticeWR.Category[] retData = null;
            theNoticeWSUrl = Com.GetURL(appInfo.Server, path, "NoticeWS");
            DataLayerResult result = GetAuthorizationTicket();

            if (result == DataLayerResult.Success)
            {

                try
                {
                    m_WsNoticeData = new NoticeWR.NoticeWS(theNoticeWSUrl);
                    if (proxy != null)
                    { m_WsNoticeData.Proxy = proxy; }

                    retData = m_WsNoticeData.GetCategoryList(m_Ticket);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    retData = null;
                }

            }
            return retData;
        }

        /// <summary>
        /// Fetches one category by CategoryID through the same URL, ticket and client steps as the
        /// other reads.
        /// </summary>
        public NoticeWR.Category GetCategoryDetails(int CategoryID)
        {
            NoticeWR.Category retData = null;
            theNoticeWSUrl = Com.GetURL(appInfo.Server, path, "NoticeWS");
            DataLayerResult result = GetAuthorizationTicket();

            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsNoticeData = new NoticeWR.NoticeWS(theNoticeWSUrl);
                    if (proxy != null)
                    { m_WsNoticeData.Proxy = proxy; }

                    retData = m_WsNoticeData.GetCategoryDetails(m_Ticket, CategoryID);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    retData = null;
                }

            }
            return retData;
        }

        /// <summary>
        /// Adds a category and returns the service's integer result, or -1 on ticket failure or
        /// exception; the URL comes from the field as last set.
        /// </summary>
        public int InsertCategory(NoticeWR.Category aCategory)
        {
            int retResult = -1;

            DataLayerResult result = GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {

                try
                {
                    m_WsNoticeData = new NoticeWR.NoticeWS(theNoticeWSUrl);
                    if (proxy != null)
                    { m_WsNoticeData.Proxy = proxy; }

                    retResult = m_WsNoticeData.InsertCategory(m_Ticket, aCategory);

                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    retResult = -1;
                }

            }

            return retResult;
        }

        /// <summary>
        /// Same flow as InsertCategory, calling UpdateCategory; the category object is passed on
        /// without any local check.
        /// </summary>
        public int UpdateCategory(NoticeWR.Category aCategory)
        {
            int retResult = -1;
            DataLayerResult result = GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {


                try
                {
                    m_WsNoticeData = new NoticeWR.NoticeWS(theNoticeWSUrl);
                    if (proxy != null)
                    { m_WsNoticeData.Proxy = proxy; }

                    retResult = m_WsNoticeData.UpdateCategory(m_Ticket, aCategory);

                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    retResult = -1;
                }

            }
            return retResult;
        }

        /// <summary>
        /// Deletes by CategoryID only. The service alone decides what happens to items or user
        /// links under that category, since nothing here touches them.
        /// </summary>
        public int DeleteCategory(int CategoryID)
        {
            int retResult = -1;

            DataLayerResult result = GetAuthorizationTicket();
            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsNoticeData = new NoticeWR.NoticeWS(theNoticeWSUrl);
                    if (proxy != null)
                    { m_WsNoticeData.Proxy = proxy; }

                    retResult = m_WsNoticeData.DeleteCategory(m_Ticket, CategoryID);

                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    retResult = -1;
                }

            }

            return retResult;
        }


        #endregion

        #region MyCategory

        // Get category list by user
        public NoticeWR.MyCategory[] GetMyCategoryList()
        {
            // The only input is the ticket; unlike GetDocListByClass, no user id is sent from this
            // side, so any per-user selection is made by the service.
            NoticeWR.MyCategory[] retData = null;
            theNoticeWSUrl = Com.GetURL(appInfo.Server, path, "NoticeWS");
            DataLayerResult result = GetAuthorizationTicket();

            if (result == DataLayerResult.Success)
            {

                try
                {
                    m_WsNoticeData = new NoticeWR.NoticeWS(theNoticeWSUrl);
                    if (proxy != null)
                    { m_WsNoticeData.Proxy = proxy; }

                    retData = m_WsNoticeData.GetMyCategoryList(m_Ticket);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    retData = null;
                }

            }
            return retData;
        }
        #endregion

        #region Item
        /// <summary>
        /// Returns the items for CategoryID, or null on ticket failure or exception.
        /// </summary>
        public NoticeWR.Item[] GetItemListByCategory(int CategoryID)
        {
            NoticeWR.Item[] retData = null;
            theNoticeWSUrl = Com.GetURL(appInfo.Server, path, "NoticeWS");
            DataLayerResult result = GetAuthorizationTicket();

            if (result == DataLayerResult.Success)
            {

                try
                {
                    m_WsNoticeData = new NoticeWR.NoticeWS(theNoticeWSUrl);
                    if (proxy != null)
                    { m_WsNoticeData.Proxy = proxy; }

                    retData = m_WsNoticeData.GetItemListByCategory(m_Ticket, CategoryID);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    retData = null;
                }

            }
            return retData;
        }

        /// <summary>
        /// Fetches one item by ItemID and returns null on ticket failure or on any exception.
        /// </summary>
        public NoticeWR.Item GetItemDetails(int ItemID)
        {
            NoticeWR.Item retData = null;
            theNoticeWSUrl = Com.GetURL(appInfo.Server, path, "NoticeWS");
            DataLayerResult result = GetAuthorizationTicket();

            if (result == DataLayerResult.Success)
            {
                try
                {
                    m_WsNoticeData = new NoticeWR.NoticeWS(theNoticeWSUrl);
                    if (proxy != null)
                    { m_WsNoticeData.Proxy = proxy; }

                    retData = m_WsNoticeData.GetItemDetails(m_Ticket, ItemID);
                }
                catch (Exception e)
                {
                    LogError.Write(e.Message + "\r\n" + e.StackTrace);
                    retData = null;
                }

            }
            // retData is null here unless the service call completed; a null can also come from
            // the service itself.
            return retData;
        }
        #endregion
    }
}
