/*
 * Wraps the semester, class and attendance operations of two remote web services in methods that
 * log and absorb any exception from building a client or calling the service. Read methods first
 * rebuild the shared service URL field from the application's server and path. Every method then
 * fetches an authorization ticket, builds a fresh client into a shared field, applies the
 * configured proxy when one is set, and forwards m_Ticket plus its own arguments to the service
 * operation of the same name. A failed ticket or a caught exception yields a fixed fallback: null
 * for objects and arrays, -1 for integers, and null or an empty string for names. Write methods
 * that skip the URL rebuild depend on some earlier read of the same service having stored the URL.
 */
using System;

namespace TELLERA
{
    /// <summary>
    /// WebService çš„æ•°æ®è®¿é—®
    /// </summary>
    public partial class DataLayer
    {
        #region Semester

        /// <summary>
        /// Returns the semester the service reports for ClassID, or null when the ticket step fails
        /// or the call throws; a null returned by the service itself reaches the caller in the same
        /// form, so null alone does not mean an error occurred.
        /// </summary>
        public TELLERA.SemesterWR.Semester GetSemesterDetailsByClass(int ClassID)
        {
            TELLERA.SemesterWR.Semester aSemester = null;
            // Rebuilding theSemesterWSUrl on every read keeps it current and also primes it for
            // InsertSemester, UpdateSemester and SetCurrentSemester, which use the field without
            // rebuilding it; this line and the ticket call sit outside the try, so anything they
            // throw is not caught here.
            theSemesterWSUrl = ALDA_Lib.Com.GetURL(appInfo.Server, path, "SemesterWS");
            // The ticket is obtained before the client because every service operation takes
            // m_Ticket as its first argument; any result other than Success skips the call
            // entirely and returns the null fallback without writing a log entry.
            DataLayerResult theResult = GetAuthorizationTicket();
            if (theResult == DataLayerResult.Success)
            {
                try
                {
                    // A new client is built on each call and replaces whatever m_WsSemesterData
                    // held, so the field only ever reflects the most recent semester request made
                    // through this object.
                    m_WsSemesterData = new TELLERA.SemesterWR.SemesterWS(theSemesterWSUrl);
                    //åˆå§‹åŒ–æœåŠ¡å™¨çš„ proxy è®¾å®š
                    if (proxy != null)
                        m_WsSemesterData.Proxy = proxy;
                    // The ticket is passed first and ClassID second, unchanged; no range or sign
                    // check is made here, so zero or negative ids go to the service as given.
                    aSemester = m_WsSemesterData.GetSemesterDetailsByClass(m_Ticket, ClassID);
                }
                catch (Exception exp)
                {
                    // The catch covers the constructor, the proxy assignment and the remote call;
                    // the log entry is the message, a CRLF, then the stack trace, and the
                    // exception is not rethrown, so the caller sees only the fallback.
                    ALDA_Lib.LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
                    aSemester = null;
                }
            }
            return aSemester;
        }

        /// <summary>
        /// Forwards SemesterID to the service's GetPreviousSemesterDetails operation and returns
        /// its semester object; the URL, ticket, client and fallback handling match
        /// GetSemesterDetailsByClass step for step.
        /// </summary>
        public TELLERA.SemesterWR.Semester GetPreviousSemesterDetails(int SemesterID)
        {
            TELLERA.SemesterWR.Semester aSemester = null;
            theSemesterWSUrl = ALDA_Lib.Com.GetURL(appInfo.Server, path, "SemesterWS");
            DataLayerResult theResult = GetAuthorizationTicket();
            if (theResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsSemesterData = new TELLERA.SemesterWR.SemesterWS(theSemesterWSUrl);
                    //åˆå§‹åŒ–æœåŠ¡å™¨çš„ proxy è®¾å®š
                    if (proxy != null)
                        m_WsSemesterData.Proxy = proxy;
                    aSemester = m_WsSemesterData.GetPreviousSemesterDetails(m_Ticket, SemesterID);
                }
                catch (Exception exp)
                {
                    ALDA_Lib.LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
                    aSemester = null;
                }
            }
            return aSemester;
        }

        /// <summary>
        /// Posts aSemester to the service and returns its integer result. It does not rebuild
        /// theSemesterWSUrl, so the client is built with whatever URL the last semester read stored
        /// in that field; calling a semester read first makes sure the field is set.
        /// </summary>
        public int InsertSemester(TELLERA.SemesterWR.Semester aSemester)
        {
            int Result = -1;
            DataLayerResult theResult = GetAuthorizationTicket();
            if (theResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsSemesterData = new TELLERA.SemesterWR.SemesterWS(theSemesterWSUrl);
                    //åˆå§‹åŒ–æœåŠ¡å™¨çš„ proxy è®¾å®š
                    if (proxy != null)
                        m_WsSemesterData.Proxy = proxy;
                    // The -1 set before the try is also the fallback for ticket failure and
                    // exceptions, so a caller cannot tell a local failure from a -1 the service
                    // itself returns. Example: a ticket result other than Success leaves Result at
                    // -1 and skips this line.
                    Result = m_WsSemesterData.InsertSemester(m_Ticket, aSemester);
                }
                catch (Exception exp)
                {
                    ALDA_Lib.LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
                    Result = -1;
                }
            }
            return Result;
        }

        /// <summary>
        /// Sends the edited semester to the service's update operation and returns its integer
        /// result or -1; like InsertSemester it reuses the stored theSemesterWSUrl rather than
        /// rebuilding it.
        /// </summary>
        public int UpdateSemester(TELLERA.SemesterWR.Semester aSemester)
        {
            int Result = -1;
            DataLayerResult theResult = GetAuthorizationTicket();
            if (theResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsSemesterData = new TELLERA.SemesterWR.SemesterWS(theSemesterWSUrl);
                    //åˆå§‹åŒ–æœåŠ¡å™¨çš„ proxy è®¾å®š
                    if (proxy != null)
                        m_WsSemesterData.Proxy = proxy;
                    Result = m_WsSemesterData.UpdateSemester(m_Ticket, aSemester);
                }
                catch (Exception exp)
                {
                    ALDA_Lib.LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
                    Result = -1;
                }
            }
            return Result;
        }

        /// <summary>
        /// Returns the semester name for ClassID. Its fallback is null, whereas
        /// GetSemesterClassName below falls back to string.Empty, so callers of the two must test
        /// for different values.
        /// </summary>
        public string GetSemesterNameByClass(int ClassID)
        {
            string SemesterName = null;
            theSemesterWSUrl = ALDA_Lib.Com.GetURL(appInfo.Server, path, "SemesterWS");
            DataLayerResult theResult = GetAuthorizationTicket();
            if (theResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsSemesterData = new TELLERA.SemesterWR.SemesterWS(theSemesterWSUrl);
                    //åˆå§‹åŒ–æœåŠ¡å™¨çš„ proxy è®¾å®š
                    if (proxy != null)
                        m_WsSemesterData.Proxy = proxy;
                    SemesterName = m_WsSemesterData.GetSemesterNameByClass(m_Ticket, ClassID);
                }
                catch (Exception exp)
                {
                    ALDA_Lib.LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
                    SemesterName = null;
                }
            }
            return SemesterName;
        }

        /// <summary>
        /// Passes SemesterID to the service's SetCurrentSemester operation and returns its integer
        /// result, or -1 on ticket failure or exception; it relies on theSemesterWSUrl already
        /// holding the semester service URL.
        /// </summary>
        public int SetCurrentSemester(int SemesterID)
        {
            int Result = -1;
            DataLayerResult theResult = GetAuthorizationTicket();
            if (theResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsSemesterData = new TELLERA.SemesterWR.SemesterWS(theSemesterWSUrl);
                    //åˆå§‹åŒ–æœåŠ¡å™¨çš„ proxy è®¾å®š
                    if (proxy != null)
                        m_WsSemesterData.Proxy = proxy;
                    Result = m_WsSemesterData.SetCurrentSemester(m_Ticket, SemesterID);
                }
                catch (Exception exp)
                {
                    ALDA_Lib.LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
                    Result = -1;
                }
            }
            return Result;
        }

        /// <summary>
        /// Takes no arguments besides the ticket. A null return signals ticket failure or an
        /// exception, which is distinct from an empty array that the service may return when it has
        /// no years to report.
        /// </summary>
        public TELLERA.SemesterWR.eYear[] GetYearList()
        {
            TELLERA.SemesterWR.eYear[] YearList = null;
            theSemesterWSUrl = ALDA_Lib.Com.GetURL(appInfo.Server, path, "SemesterWS");
            DataLayerResult theResult = GetAuthorizationTicket();
            if (theResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsSemesterData = new TELLERA.SemesterWR.SemesterWS(theSemesterWSUrl);
                    //åˆå§‹åŒ–æœåŠ¡å™¨çš„ proxy è®¾å®š
                    if (proxy != null)
                        m_WsSemesterData.Proxy = proxy;
                    YearList = m_WsSemesterData.GetYearList(m_Ticket);
                }
                catch (Exception exp)
                {
                    ALDA_Lib.LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
                    YearList = null;
                }
            }
            return YearList;
        }

        /// <summary>
        /// Looks up a semester by GradeID through the service's GetPreviousSemesterDetailsByGrade
        /// operation, returning null on any local failure; unlike GetPreviousSemesterDetails, the
        /// key passed is a grade id rather than a semester id.
        /// </summary>
        public TELLERA.SemesterWR.Semester GetPreviousSemesterDetailsByGrade(int GradeID)
        {
            TELLERA.SemesterWR.Semester aSemester = null;
            theSemesterWSUrl = ALDA_Lib.Com.GetURL(appInfo.Server, path, "SemesterWS");
            DataLayerResult theResult = GetAuthorizationTicket();
            if (theResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsSemesterData = new TELLERA.SemesterWR.SemesterWS(theSemesterWSUrl);
                    //åˆå§‹åŒ–æœåŠ¡å™¨çš„ proxy è®¾å®š
                    if (proxy != null)
                        m_WsSemesterData.Proxy = proxy;
                    aSemester = m_WsSemesterData.GetPreviousSemesterDetailsByGrade(m_Ticket, GradeID);
                }
                catch (Exception exp)
                {
                    ALDA_Lib.LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
                    aSemester = null;
                }
            }
            return aSemester;
        }


        #endregion

        #region Class & Attendance

        /// <summary>
        /// Returns the class array the class service lists for SemesterID. Every Class &amp;
        /// Attendance method builds its client from theClassWSUrl into the shared m_WsClassData,
        /// replacing whatever an earlier call stored.
        /// </summary>
        public TELLERA.ClassWR.Class[] GetClassListBySemester(int SemesterID)
        {
            TELLERA.ClassWR.Class[] aClass = null;
            // The class reads rebuild theClassWSUrl with the ClassWS name; InsertClass,
            // UpdateClass, CopyClass, UpdateClassRoom and all four attendance write methods reuse
            // this value without rebuilding it.
            theClassWSUrl = ALDA_Lib.Com.GetURL(appInfo.Server, path, "ClassWS");
            DataLayerResult theResult = GetAuthorizationTicket();
            if (theResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsClassData = new TELLERA.ClassWR.ClassWS(theClassWSUrl);
                    //åˆå§‹åŒ–æœåŠ¡å™¨çš„ proxy è®¾å®š
                    if (proxy != null)
                        m_WsClassData.Proxy = proxy;
                    aClass = m_WsClassData.GetClassListBySemester(m_Ticket, SemesterID);
                }
                catch (Exception exp)
                {
                    ALDA_Lib.LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
                    aClass = null;
                }
            }
            return aClass;
        }

        /// <summary>
        /// Lists classes for RoomID; on ticket failure or a caught exception it returns null rather
        /// than an empty array, so callers must check for null before iterating.
        /// </summary>
        public TELLERA.ClassWR.Class[] GetClassListByRoom(int RoomID)
        {
            TELLERA.ClassWR.Class[] aClass = null;
            theClassWSUrl = ALDA_Lib.Com.GetURL(appInfo.Server, path, "ClassWS");
            DataLayerResult theResult = GetAuthorizationTicket();
            if (theResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsClassData = new TELLERA.ClassWR.ClassWS(theClassWSUrl);
                    //åˆå§‹åŒ–æœåŠ¡å™¨çš„ proxy è®¾å®š
                    if (proxy != null)
                        m_WsClassData.Proxy = proxy;
                    aClass = m_WsClassData.GetClassListByRoom(m_Ticket, RoomID);
                }
                catch (Exception exp)
                {
                    ALDA_Lib.LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
                    aClass = null;
                }
            }
            return aClass;
        }

        /// <summary>
        /// Passes SemesterID and then GradeID in that order to the service; swapping the arguments
        /// at a call site would compile, since both are int, but would query the wrong pair.
        /// </summary>
        public TELLERA.ClassWR.Class[] GetClassListBySemesterGrade(int SemesterID,int GradeID)
        {
            TELLERA.ClassWR.Class[] aClass = null;
            theClassWSUrl = ALDA_Lib.Com.GetURL(appInfo.Server, path, "ClassWS");
            DataLayerResult theResult = GetAuthorizationTicket();
            if (theResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsClassData = new TELLERA.ClassWR.ClassWS(theClassWSUrl);
                    //åˆå§‹åŒ–æœåŠ¡å™¨çš„ proxy è®¾å®š
                    if (proxy != null)
                        m_WsClassData.Proxy = proxy;
                    aClass = m_WsClassData.GetClassListBySemesterGrade(m_Ticket, SemesterID,GradeID);
                }
                catch (Exception exp)
                {
                    ALDA_Lib.LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
                    aClass = null;
                }
            }
            return aClass;
        }

        /// <summary>
        /// Lists classes for GradeID across whatever scope the service applies, with the usual null
        /// fallback.
        /// </summary>
        public TELLERA.ClassWR.Class[] GetClassListByGrade(int GradeID)
        {
            TELLERA.ClassWR.Class[] aClass = null;
            theClassWSUrl = ALDA_Lib.Com.GetURL(appInfo.Server, path, "ClassWS");
            DataLayerResult theResult = GetAuthorizationTicket();
            if (theResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsClassData = new TELLERA.ClassWR.ClassWS(theClassWSUrl);
                    //åˆå§‹åŒ–æœåŠ¡å™¨çš„ proxy è®¾å®š
                    if (proxy != null)
                        m_WsClassData.Proxy = proxy;
                    aClass = m_WsClassData.GetClassListByGrade(m_Ticket, GradeID);
                }
                catch (Exception exp)
                {
                    ALDA_Lib.LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
                    aClass = null;
                }
            }
            return aClass;
        }

        /// <summary>
        /// Same argument order and fallback as GetClassListBySemesterGrade, but calls the service's
        /// GetActiveClassListBySemesterGrade operation, so the two can return different sets for
        /// identical inputs.
        /// </summary>
        public TELLERA.ClassWR.Class[] GetActiveClassListBySemesterGrade(int SemesterID, int GradeID)
        {
            TELLERA.ClassWR.Class[] aClass = null;
            theClassWSUrl = ALDA_Lib.Com.GetURL(appInfo.Server, path, "ClassWS");
            DataLayerResult theResult = GetAuthorizationTicket();
            if (theResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsClassData = new TELLERA.ClassWR.ClassWS(theClassWSUrl);
                    //åˆå§‹åŒ–æœåŠ¡å™¨çš„ proxy è®¾å®š
                    if (proxy != null)
                        m_WsClassData.Proxy = proxy;
                    aClass = m_WsClassData.GetActiveClassListBySemesterGrade(m_Ticket, SemesterID, GradeID);
                }
                catch (Exception exp)
                {
                    ALDA_Lib.LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
                    aClass = null;
                }
            }
            return aClass;
        }

        /// <summary>
        /// Calls the service's active-class operation for a grade only, taking GradeID as its
        /// single key.
        /// </summary>
        public TELLERA.ClassWR.Class[] GetActiveClassListByGrade(int GradeID)
        {
            TELLERA.ClassWR.Class[] aClass = null;
            theClassWSUrl = ALDA_Lib.Com.GetURL(appInfo.Server, path, "ClassWS");
            DataLayerResult theResult = GetAuthorizationTicket();
            if (theResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsClassData = new TELLERA.ClassWR.ClassWS(theClassWSUrl);
                    //åˆå§‹åŒ–æœåŠ¡å™¨çš„ proxy è®¾å®š
                    if (proxy != null)
                        m_WsClassData.Proxy = proxy;
                    aClass = m_WsClassData.GetActiveClassListByGrade(m_Ticket, GradeID);
                }
                catch (Exception exp)
                {
                    ALDA_Lib.LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
                    aClass = null;
                }
            }
            return aClass;
        }

        /// <summary>
        /// The caller supplies only SemesterID; the second key comes from CurrentUser.UserFID at
        /// call time, so results depend on whichever user is current when the method runs.
        /// </summary>
        public TELLERA.ClassWR.Class[] GetClassListBySemesterEmployee(int SemesterID)
        {
            TELLERA.ClassWR.Class[] aClass = null;
            theClassWSUrl = ALDA_Lib.Com.GetURL(appInfo.Server, path, "ClassWS");
            DataLayerResult theResult = GetAuthorizationTicket();
            if (theResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsClassData = new TELLERA.ClassWR.ClassWS(theClassWSUrl);
                    //åˆå§‹åŒ–æœåŠ¡å™¨çš„ proxy è®¾å®š
                    if (proxy != null)
                        m_WsClassData.Proxy = proxy;
                    // CurrentUser.UserFID is read inside the try, so any exception raised while
                    // reading it is logged and produces the null fallback instead of propagating.
                    aClass = m_WsClassData.GetClassListBySemesterEmployee(m_Ticket, SemesterID,CurrentUser.UserFID);
                }
                catch (Exception exp)
                {
                    ALDA_Lib.LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
                    aClass = null;
                }
            }
            return aClass;
        }
        /// <summary>
        /// Fetches one class by CID and returns null when the ticket step fails, the call throws,
        /// or the service itself returns null.
        /// </summary>
        public TELLERA.ClassWR.Class GetClassDetails(int CID)
        {
            TELLERA.ClassWR.Class aClass = null;
            theClassWSUrl = ALDA_Lib.Com.GetURL(appInfo.Server, path, "ClassWS");
            DataLayerResult theResult = GetAuthorizationTicket();
            if (theResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsClassData = new TELLERA.ClassWR.ClassWS(theClassWSUrl);
                    //åˆå§‹åŒ–æœåŠ¡å™¨çš„ proxy è®¾å®š
                    if (proxy != null)
                        m_WsClassData.Proxy = proxy;
                    aClass = m_WsClassData.GetClassDetails(m_Ticket, CID);
                }
                catch (Exception exp)
                {
                    ALDA_Lib.LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
                    aClass = null;
                }
            }
            return aClass;
        }

        /// <summary>
        /// Sends a new class to the service's insert operation and returns its integer result or
        /// -1. theClassWSUrl is not rebuilt, so a class read must have stored the URL before this
        /// method is called.
        /// </summary>
        public int InsertClass(TELLERA.ClassWR.Class aClass)
        {
            int Result = -1;
            DataLayerResult theResult = GetAuthorizationTicket();
            if (theResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsClassData = new TELLERA.ClassWR.ClassWS(theClassWSUrl);
                    //åˆå§‹åŒ–æœåŠ¡å™¨çš„ proxy è®¾å®š
                    if (proxy != null)
                        m_WsClassData.Proxy = proxy;
                    Result = m_WsClassData.InsertClass(m_Ticket, aClass);
                }
                catch (Exception exp)
                {
                    ALDA_Lib.LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
                    Result = -1;
                }
            }
            return Result;
        }

        /// <summary>
        /// Sends the edited class to the service's update operation; same -1 fallback and same
        /// reliance on a previously stored theClassWSUrl as InsertClass.
        /// </summary>
        public int UpdateClass(TELLERA.ClassWR.Class aClass)
        {
            int Result = -1;
            DataLayerResult theResult = GetAuthorizationTicket();
            if (theResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsClassData = new TELLERA.ClassWR.ClassWS(theClassWSUrl);
                    //åˆå§‹åŒ–æœåŠ¡å™¨çš„ proxy è®¾å®š
                    if (proxy != null)
                        m_WsClassData.Proxy = proxy;
                    Result = m_WsClassData.UpdateClass(m_Ticket, aClass);
                }
                catch (Exception exp)
                {
                    ALDA_Lib.LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
                    Result = -1;
                }
            }
            return Result;
        }

        /// <summary>
        /// Unlike the other integer-returning class methods, this one rebuilds theClassWSUrl before
        /// calling, so it works without an earlier read; -1 is returned both on failure and when
        /// the service itself answers -1.
        /// </summary>
        public int GetClassIDByAssignment(int AssignmentID)
        {
            int Result = -1;
            theClassWSUrl = ALDA_Lib.Com.GetURL(appInfo.Server, path, "ClassWS");
            DataLayerResult theResult = GetAuthorizationTicket();
            if (theResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsClassData = new TELLERA.ClassWR.ClassWS(theClassWSUrl);
                    //åˆå§‹åŒ–æœåŠ¡å™¨çš„ proxy è®¾å®š
                    if (proxy != null)
                        m_WsClassData.Proxy = proxy;
                    Result = m_WsClassData.GetClassIDByAssignment(m_Ticket, AssignmentID);
                }
                catch (Exception exp)
                {
                    ALDA_Lib.LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
                    Result = -1;
                }
            }
            return Result;
        }

        /// <summary>
        /// Looks up the class linked to OfferID through the service's GetClassDetailsByOffer
        /// operation, with a null fallback.
        /// </summary>
        public TELLERA.ClassWR.Class GetClassDetailsByOffer(int OfferID)
        {
            TELLERA.ClassWR.Class aClass = null;
            theClassWSUrl = ALDA_Lib.Com.GetURL(appInfo.Server, path, "ClassWS");
            DataLayerResult theResult = GetAuthorizationTicket();
            if (theResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsClassData = new TELLERA.ClassWR.ClassWS(theClassWSUrl);
                    //åˆå§‹åŒ–æœåŠ¡å™¨çš„ proxy è®¾å®š
                    if (proxy != null)
                        m_WsClassData.Proxy = proxy;
                    aClass = m_WsClassData.GetClassDetailsByOffer(m_Ticket, OfferID);
                }
                catch (Exception exp)
                {
                    ALDA_Lib.LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
                    aClass = null;
                }
            }
            return aClass;
        }

        /// <summary>
        /// Falls back to string.Empty, not null, on ticket failure or exception, so
        /// string.IsNullOrEmpty is the check that catches both the failure case and an empty name
        /// from the service.
        /// </summary>
        public string GetSemesterClassName(int ClassID)
        {
            string ClassName = string.Empty;
            theClassWSUrl = ALDA_Lib.Com.GetURL(appInfo.Server, path, "ClassWS");
            DataLayerResult theResult = GetAuthorizationTicket();
            if (theResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsClassData = new TELLERA.ClassWR.ClassWS(theClassWSUrl);
                    //åˆå§‹åŒ–æœåŠ¡å™¨çš„ proxy è®¾å®š
                    if (proxy != null)
                        m_WsClassData.Proxy = proxy;
                    ClassName = m_WsClassData.GetSemesterClassName(m_Ticket, ClassID);
                }
                catch (Exception exp)
                {
                    ALDA_Lib.LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
                    ClassName = string.Empty;
                }
            }
            return ClassName;
        }

        /// <summary>
        /// Forwards three ids to the service in the order SemesterID, GradeTempID, GradeID; all
        /// three are int, so the order at call sites is not checked by the compiler.
        /// </summary>
        public TELLERA.ClassWR.Class[] GetAvaliableClassListBySemesterGradeTemp(int SemesterID, int GradeTempID,int GradeID)
        {
            TELLERA.ClassWR.Class[] aClass = null;
            theClassWSUrl = ALDA_Lib.Com.GetURL(appInfo.Server, path, "ClassWS");
            DataLayerResult theResult = GetAuthorizationTicket();
            if (theResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsClassData = new TELLERA.ClassWR.ClassWS(theClassWSUrl);
                    //åˆå§‹åŒ–æœåŠ¡å™¨çš„ proxy è®¾å®š
                    if (proxy != null)
                        m_WsClassData.Proxy = proxy;
                    aClass = m_WsClassData.GetAvaliableClassListBySemesterGradeTemp(m_Ticket, SemesterID, GradeTempID,GradeID);
                }
                catch (Exception exp)
                {
                    ALDA_Lib.LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
                    aClass = null;
                }
            }
            return aClass;
        }

        /// <summary>
        /// Hands the whole ClassIDList array to the service together with the target SemesterID and
        /// GradeID, and returns the service's integer result or -1. A null or empty array is sent
        /// as is; the URL comes from the stored theClassWSUrl.
        /// </summary>
        public int CopyClass(int[] ClassIDList,int SemesterID,int GradeID)
        {
            int Result = -1;
            DataLayerResult theResult = GetAuthorizationTicket();
            if (theResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsClassData = new TELLERA.ClassWR.ClassWS(theClassWSUrl);
                    //åˆå§‹åŒ–æœåŠ¡å™¨çš„ proxy è®¾å®š
                    if (proxy != null)
                        m_WsClassData.Proxy = proxy;
                    Result = m_WsClassData.CopyClass(m_Ticket,ClassIDList,SemesterID,GradeID);
                }
                catch (Exception exp)
                {
                    ALDA_Lib.LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
                    Result = -1;
                }
            }
            return Result;
        }

        /// <summary>
        /// Fetches a class through the service's GetClass1DetailsByOtherClass operation using CID,
        /// returning null on any local failure.
        /// </summary>
        public TELLERA.ClassWR.Class GetClass1DetailsByOtherClass(int CID)
        {
            TELLERA.ClassWR.Class aClass = null;
            theClassWSUrl = ALDA_Lib.Com.GetURL(appInfo.Server, path, "ClassWS");
            DataLayerResult theResult = GetAuthorizationTicket();
            if (theResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsClassData = new TELLERA.ClassWR.ClassWS(theClassWSUrl);
                    //åˆå§‹åŒ–æœåŠ¡å™¨çš„ proxy è®¾å®š
                    if (proxy != null)
                        m_WsClassData.Proxy = proxy;
                    aClass = m_WsClassData.GetClass1DetailsByOtherClass(m_Ticket, CID);
                }
                catch (Exception exp)
                {
                    ALDA_Lib.LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
                    aClass = null;
                }
            }
            return aClass;
        }

        /// <summary>
        /// Sends ClassID and RoomID to the service's UpdateClassRoom operation and returns its
        /// integer result or -1; it depends on theClassWSUrl having been stored by an earlier class
        /// read.
        /// </summary>
        public int UpdateClassRoom(int ClassID, int RoomID)
        {
            int Result = -1;
            DataLayerResult theResult = GetAuthorizationTicket();
            if (theResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsClassData = new TELLERA.ClassWR.ClassWS(theClassWSUrl);
                    //åˆå§‹åŒ–æœåŠ¡å™¨çš„ proxy è®¾å®š
                    if (proxy != null)
                        m_WsClassData.Proxy = proxy;
                    Result = m_WsClassData.UpdateClassRoom(m_Ticket, ClassID, RoomID);
                }
                catch (Exception exp)
                {
                    ALDA_Lib.LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
                    Result = -1;
                }
            }
            return Result;
        }

        /// <summary>
        /// Returns MyClass items rather than Class items for GradeID; the two types come from the
        /// same service proxy namespace but are not interchangeable at call sites.
        /// </summary>
        public TELLERA.ClassWR.MyClass[] GetMyClassListByGrade(int GradeID)
        {
            TELLERA.ClassWR.MyClass[] aClass = null;
            theClassWSUrl = ALDA_Lib.Com.GetURL(appInfo.Server, path, "ClassWS");
            DataLayerResult theResult = GetAuthorizationTicket();
            if (theResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsClassData = new TELLERA.ClassWR.ClassWS(theClassWSUrl);
                    //åˆå§‹åŒ–æœåŠ¡å™¨çš„ proxy è®¾å®š
                    if (proxy != null)
                        m_WsClassData.Proxy = proxy;
                    aClass = m_WsClassData.GetMyClassListByGrade(m_Ticket, GradeID);
                }
                catch (Exception exp)
                {
                    ALDA_Lib.LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
                    aClass = null;
                }
            }
            return aClass;
        }

        /// <summary>
        /// Returns one MyClass for ClassID, or null when the ticket step fails, the call throws, or
        /// the service returns nothing.
        /// </summary>
        public TELLERA.ClassWR.MyClass GetMyClassDetails(int ClassID)
        {
            TELLERA.ClassWR.MyClass aClass = null;
            theClassWSUrl = ALDA_Lib.Com.GetURL(appInfo.Server, path, "ClassWS");
            DataLayerResult theResult = GetAuthorizationTicket();
            if (theResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsClassData = new TELLERA.ClassWR.ClassWS(theClassWSUrl);
                    //åˆå§‹åŒ–æœåŠ¡å™¨çš„ proxy è®¾å®š
                    if (proxy != null)
                        m_WsClassData.Proxy = proxy;
                    aClass = m_WsClassData.GetMyClassDetails(m_Ticket, ClassID);
                }
                catch (Exception exp)
                {
                    ALDA_Lib.LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
                    aClass = null;
                }
            }
            return aClass;
        }

        /// <summary>
        /// Sends only the ticket; the service's GetNoRoomMyClassListInCurrentSemester operation
        /// decides the selection, and a null result means a local failure or a null from the
        /// service.
        /// </summary>
        public TELLERA.ClassWR.MyClass[] GetNoRoomMyClassListInCurrentSemester()
        {
            TELLERA.ClassWR.MyClass[] aClass = null;
            theClassWSUrl = ALDA_Lib.Com.GetURL(appInfo.Server, path, "ClassWS");
            DataLayerResult theResult = GetAuthorizationTicket();
            if (theResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsClassData = new TELLERA.ClassWR.ClassWS(theClassWSUrl);
                    //åˆå§‹åŒ–æœåŠ¡å™¨çš„ proxy è®¾å®š
                    if (proxy != null)
                        m_WsClassData.Proxy = proxy;
                    aClass = m_WsClassData.GetNoRoomMyClassListInCurrentSemester(m_Ticket);
                }
                catch (Exception exp)
                {
                    ALDA_Lib.LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
                    aClass = null;
                }
            }
            return aClass;
        }

        /// <summary>
        /// Lists MyClass items for RoomID, mirroring GetClassListByRoom but returning the MyClass
        /// type, with the same null fallback.
        /// </summary>
        public TELLERA.ClassWR.MyClass[] GetMyClassListByRoom(int RoomID)
        {
            TELLERA.ClassWR.MyClass[] aClass = null;
            theClassWSUrl = ALDA_Lib.Com.GetURL(appInfo.Server, path, "ClassWS");
            DataLayerResult theResult = GetAuthorizationTicket();
            if (theResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsClassData = new TELLERA.ClassWR.ClassWS(theClassWSUrl);
                    //åˆå§‹åŒ–æœåŠ¡å™¨çš„ proxy è®¾å®š
                    if (proxy != null)
                        m_WsClassData.Proxy = proxy;
                    aClass = m_WsClassData.GetMyClassListByRoom(m_Ticket, RoomID);
                }
                catch (Exception exp)
                {
                    ALDA_Lib.LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
                    aClass = null;
                }
            }
            return aClass;
        }

        /// <summary>
        /// Attendance operations go through the class service, so this method rebuilds
        /// theClassWSUrl and uses m_WsClassData exactly as the class reads do.
        /// </summary>
        public TELLERA.ClassWR.Attendance[] GetAttendanceListByClass(int ClassID)
        {
            TELLERA.ClassWR.Attendance[] aAttendanceList = null;
            theClassWSUrl = ALDA_Lib.Com.GetURL(appInfo.Server, path, "ClassWS");
            DataLayerResult theResult = GetAuthorizationTicket();
            if (theResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsClassData = new TELLERA.ClassWR.ClassWS(theClassWSUrl);
                    //åˆå§‹åŒ–æœåŠ¡å™¨çš„ proxy è®¾å®š
                    if (proxy != null)
                        m_WsClassData.Proxy = proxy;
                    aAttendanceList = m_WsClassData.GetAttendanceListByClass(m_Ticket, ClassID);
                }
                catch (Exception exp)
                {
                    ALDA_Lib.LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
                    aAttendanceList = null;
                }
            }
            return aAttendanceList;
        }

        /// <summary>
        /// Posts an Attendance to the class service and returns its integer result or -1. It uses
        /// the stored theClassWSUrl, so a class or attendance read must have run first on this
        /// object.
        /// </summary>
        public int InsertAttendance(TELLERA.ClassWR.Attendance theAttendance)
        {
            int Result = -1;
            DataLayerResult theResult = GetAuthorizationTicket();
            if (theResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsClassData = new TELLERA.ClassWR.ClassWS(theClassWSUrl);
                    //åˆå§‹åŒ–æœåŠ¡å™¨çš„ proxy è®¾å®š
                    if (proxy != null)
                        m_WsClassData.Proxy = proxy;
                    Result = m_WsClassData.InsertAttendance(m_Ticket, theAttendance);
                }
                catch (Exception exp)
                {
                    ALDA_Lib.LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
                    Result = -1;
                }
            }
            return Result;
        }

        /// <summary>
        /// Deletes by AttendanceID through the class service; a -1 return covers ticket failure, a
        /// caught exception, and a -1 from the service alike.
        /// </summary>
        public int DeleteAttendance(int AttendanceID)
        {
            int Result = -1;
            DataLayerResult theResult = GetAuthorizationTicket();
            if (theResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsClassData = new TELLERA.ClassWR.ClassWS(theClassWSUrl);
                    //åˆå§‹åŒ–æœåŠ¡å™¨çš„ proxy è®¾å®š
                    if (proxy != null)
                        m_WsClassData.Proxy = proxy;
                    Result = m_WsClassData.DeleteAttendance(m_Ticket, AttendanceID);
                }
                catch (Exception exp)
                {
                    ALDA_Lib.LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
                    Result = -1;
                }
            }
            return Result;
        }

        /// <summary>
        /// Passes StudentID before AttendanceID to the service's GetAttendanceRecordDetails
        /// operation; both are int, so swapped arguments would compile but look up a different
        /// record.
        /// </summary>
        public TELLERA.ClassWR.AttendanceRecord GetAttendanceRecordDetails(int StudentID, int AttendanceID)
        {

            TELLERA.ClassWR.AttendanceRecord aAttendanceRecord = null;
            theClassWSUrl = ALDA_Lib.Com.GetURL(appInfo.Server, path, "ClassWS");
            DataLayerResult theResult = GetAuthorizationTicket();
            if (theResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsClassData = new TELLERA.ClassWR.ClassWS(theClassWSUrl);
                    //åˆå§‹åŒ–æœåŠ¡å™¨çš„ proxy è®¾å®š
                    if (proxy != null)
                        m_WsClassData.Proxy = proxy;
                    aAttendanceRecord = m_WsClassData.GetAttendanceRecordDetails(m_Ticket,StudentID,AttendanceID);
                }
                catch (Exception exp)
                {
                    ALDA_Lib.LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
                    aAttendanceRecord = null;
                }
            }
            return aAttendanceRecord;
        }

        /// <summary>
        /// StatusID is forwarded without interpretation, alongside StudentID and SemesterID in that
        /// order; its meaning is left entirely to the service, and null is returned on any local
        /// failure.
        /// </summary>
        public TELLERA.ClassWR.AttendanceRecord[] GetAttendanceRecordListByStudentSemester(int StudentID, int SemesterID, int StatusID)
        {
            TELLERA.ClassWR.AttendanceRecord[] aAttendanceRecordList = null;
            theClassWSUrl = ALDA_Lib.Com.GetURL(appInfo.Server, path, "ClassWS");
            DataLayerResult theResult = GetAuthorizationTicket();
            if (theResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsClassData = new TELLERA.ClassWR.ClassWS(theClassWSUrl);
                    //åˆå§‹åŒ–æœåŠ¡å™¨çš„ proxy è®¾å®š
                    if (proxy != null)
                        m_WsClassData.Proxy = proxy;
                    aAttendanceRecordList = m_WsClassData.GetAttendanceRecordListByStudentSemester(m_Ticket, StudentID, SemesterID, StatusID);
                }
                catch (Exception exp)
                {
                    ALDA_Lib.LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
                    aAttendanceRecordList = null;
                }
            }
            return aAttendanceRecordList;
        }

        /// <summary>
        /// Posts an AttendanceRecord through the class service and returns its integer result or
        /// -1, reusing the stored theClassWSUrl rather than rebuilding it.
        /// </summary>
        public int InsertAttendanceRecord(TELLERA.ClassWR.AttendanceRecord theAttendanceRecord)
        {
            int Result = -1;
            DataLayerResult theResult = GetAuthorizationTicket();
            if (theResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsClassData = new TELLERA.ClassWR.ClassWS(theClassWSUrl);
                    //åˆå§‹åŒ–æœåŠ¡å™¨çš„ proxy è®¾å®š
                    if (proxy != null)
                        m_WsClassData.Proxy = proxy;
                    Result = m_WsClassData.InsertAttendanceRecord(m_Ticket, theAttendanceRecord);
                }
                catch (Exception exp)
                {
                    ALDA_Lib.LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
                    Result = -1;
                }
            }
            return Result;
        }

        /// <summary>
        /// Deletes by AttendanceRecordID through the class service's DeleteAttendanceRecord
        /// operation, with the same -1 fallback and the same dependence on a previously stored
        /// theClassWSUrl as the other write methods.
        /// </summary>
        public int DeleteAttendanceRecord(int AttendanceRecordID)
        {
            int Result = -1;
            DataLayerResult theResult = GetAuthorizationTicket();
            if (theResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsClassData = new TELLERA.ClassWR.ClassWS(theClassWSUrl);
                    //åˆå§‹åŒ–æœåŠ¡å™¨çš„ proxy è®¾å®š
                    if (proxy != null)
                        m_WsClassData.Proxy = proxy;
                    Result = m_WsClassData.DeleteAttendanceRecord(m_Ticket, AttendanceRecordID);
                }
                catch (Exception exp)
                {
                    ALDA_Lib.LogError.Write(exp.Message + "\r\n" + exp.StackTrace);
                    Result = -1;
                }
            }
            return Result;
        }

        #endregion
    }
}
