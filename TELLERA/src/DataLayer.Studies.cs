/*
 * Calls the StudentWS web service for studies, parents, payments, titles and relationships, with
 * one DataLayer method per service operation. Each method follows the same steps: call
 * GetAuthorizationTicket, and only on DataLayerResult.Success build a new StudentWS client from
 * theStudentWSUrl, attach proxy when it is set, and forward the arguments with m_Ticket first.
 * Every method whose name starts with Get, and MakePayment, first rebuilds the shared
 * theStudentWSUrl from appInfo.Server and path; the other methods reuse whatever address that
 * field already holds. Exceptions are written to LogError and are not rethrown: int and double
 * results become -1, object results become null, and MakePayment's string becomes empty.
 */
using System;
using System.Windows.Forms;
using System.Data;

using TELLERA.UserWR;
using TELLERA.StudentWR;
using ALDA_Lib;

namespace TELLERA
{
    public partial class DataLayer
    {
        #region StudentWS



        /// <summary>
        /// Asks the service to place new students of one grade into the listed classes. The four
        /// option codes and max go through unchanged, and CurrentUser.UserFID is added as the last
        /// argument without the caller supplying it. What the option integers mean is decided by
        /// the service alone. Returns the service's integer, or -1 when the ticket is refused or
        /// the call throws.
        /// </summary>
        public int AutoAssignNewStudentsToClasses(int gradeTempID , int[] theClassIDList
                   , int StudentNumberOption ,int BarcodeOption ,int StudentSelectionOption ,int max, int ClassSelectionOption)
        {
            // -1 stays in place when GetAuthorizationTicket does not report Success, so a refused
            // ticket and a thrown exception both reach the caller as -1.
            int result = -1;

            // The authorization check runs before any client exists; on any result other than
            // Success no request is made and m_WsStudentData is left as it was.
            DataLayerResult aLResult = GetAuthorizationTicket();
            
            if (aLResult == DataLayerResult.Success)
            {
                try
                {
                    
                    
                    // A new client replaces m_WsStudentData, so after this line the field refers
                    // to this request's client. This method does not rebuild theStudentWSUrl; it
                    // posts to the address the field holds now, which the Get methods and
                    // MakePayment set.
                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);

                    // Proxy is assigned only when the shared proxy is non-null; otherwise the
                    // client keeps the Proxy value it was created with.
                    if (proxy != null)
                        m_WsStudentData.Proxy = proxy;
                    
                    // CurrentUser.UserFID is read inside the try, so an exception while reading it
                    // is also logged and turned into -1.
                    result = m_WsStudentData.AutoAssignNewStudentsToClasses(m_Ticket
                           , gradeTempID, theClassIDList
                           , StudentNumberOption, BarcodeOption, StudentSelectionOption, max , ClassSelectionOption, CurrentUser.UserFID);
                }
                catch (Exception exc)
                {
                    // The message and the stack trace are joined with CRLF into one log entry; the
                    // exception is swallowed, so callers see only the return value.
                    LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
                    result = -1;
                }
            }

            return result;
        }
        
        /// <summary>
        /// Fetches the studies of one class. It returns null both for a refused ticket and for an
        /// exception, and any null from the service passes through too, so null alone does not tell
        /// which happened.
        /// </summary>
        public TELLERA.StudentWR.Study[] GetStudyListByClass(int ClassID)
        {
            TELLERA.StudentWR.Study[] result = null;

            // Rebuilds theStudentWSUrl before authorizing. The methods that skip this step post to
            // the value stored here: for example, after GetStudyListByClass(3) runs, a following
            // InsertStudies call uses the same address.
            theStudentWSUrl = Com.GetURL(appInfo.Server, path, "StudentWS");

            DataLayerResult aLResult = GetAuthorizationTicket();

            if (aLResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);

                    if (proxy != null)
                        m_WsStudentData.Proxy = proxy;
                    
                    result = m_WsStudentData.GetStudyListByClass(m_Ticket, ClassID);                    
                }
                catch (Exception exc)
                {
                    LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
                    result = null;
                }
            }

            return result;
        }
        /// <summary>
        /// Sends no semester or class, only m_Ticket, so which semester counts as current is not
        /// chosen on the client side.
        /// </summary>
        public TELLERA.StudentWR.Study[] GetStudyListByCurrentSemester()
        {
            TELLERA.StudentWR.Study[] result = null;

            theStudentWSUrl = Com.GetURL(appInfo.Server, path, "StudentWS");

            DataLayerResult aLResult = GetAuthorizationTicket();

            if (aLResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);

                    if (proxy != null)
                        m_WsStudentData.Proxy = proxy;

                    result = m_WsStudentData.GetStudyListByCurrentSemester(m_Ticket);
                }
                catch (Exception exc)
                {
                    LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
                    result = null;
                }
            }

            return result;
        }

        /// <summary>
        /// Sends the whole StudentIDList for ClassID in a single request, passing the array exactly
        /// as given. Returns the service's integer, or -1 on a refused ticket or exception.
        /// </summary>
        public int InsertStudies(int[] StudentIDList, int ClassID)
        {
            int result = -1;

            // With no ticket, not even a client object is created, and the failure value -1 is
            // returned at once.
            DataLayerResult aLResult = GetAuthorizationTicket();

            if (aLResult == DataLayerResult.Success)
            {
                try
                {

                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);

                    if (proxy != null)
                        m_WsStudentData.Proxy = proxy;

                    result = m_WsStudentData.InsertStudies(m_Ticket, StudentIDList, ClassID);
                }
                catch (Exception exc)
                {
                    LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
                    result = -1;
                }
            }

            return result;
        }

        /// <summary>
        /// Takes the same two arguments as InsertStudies and uses the same -1 failure value, so
        /// callers can check both methods the same way.
        /// </summary>
        public int DeleteStudies(int[] StudentIDList, int ClassID)
        {
            int result = -1;

            DataLayerResult aLResult = GetAuthorizationTicket();

            if (aLResult == DataLayerResult.Success)
            {
                try
                {

                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);

                    if (proxy != null)
                        m_WsStudentData.Proxy = proxy;

                    result = m_WsStudentData.DeleteStudies(m_Ticket, StudentIDList, ClassID);
                }
                catch (Exception exc)
                {
                    LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
                    result = -1;
                }
            }

            return result;
        }

        /// <summary>
        /// Looks a study up by the student and class pair instead of by its id. Null comes back
        /// when the ticket is refused or the call throws, and any null from the service is returned
        /// unchanged.
        /// </summary>
        public TELLERA.StudentWR.Study GetStudyDetailByStudentAndClass(int StudentID, int ClassID)
        {
            TELLERA.StudentWR.Study result = null;

            theStudentWSUrl = Com.GetURL(appInfo.Server, path, "StudentWS");

            DataLayerResult aLResult = GetAuthorizationTicket();

            if (aLResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);

                    if (proxy != null)
                        m_WsStudentData.Proxy = proxy;

                    result = m_WsStudentData.GetStudyDetailByStudentAndClass(m_Ticket, StudentID, ClassID);
                }
                catch (Exception exc)
                {
                    LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
                    result = null;
                }
            }

            return result;
        }

        /// <summary>
        /// Fetches one study by StudyID; GetStudyIDByStudentClass below can supply that id from a
        /// student and a class.
        /// </summary>
        public TELLERA.StudentWR.Study GetStudyDetail(int StudyID)
        {
            TELLERA.StudentWR.Study result = null;

            theStudentWSUrl = Com.GetURL(appInfo.Server, path, "StudentWS");

            DataLayerResult aLResult = GetAuthorizationTicket();

            if (aLResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);

                    if (proxy != null)
                        m_WsStudentData.Proxy = proxy;

                    result = m_WsStudentData.GetStudyDetail(m_Ticket, StudyID);
                }
                catch (Exception exc)
                {
                    LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
                    result = null;
                }
            }

            return result;
        }

        /// <summary>
        /// Sends aStudy back as one object. It does not rebuild theStudentWSUrl, so the update
        /// posts to the address set by the most recent rebuilding call, such as a GetStudyDetail
        /// call made earlier.
        /// </summary>
        public int UpdateStudy(TELLERA.StudentWR.Study aStudy)
        {
            int result = -1;

            DataLayerResult aLResult = GetAuthorizationTicket();

            if (aLResult == DataLayerResult.Success)
            {
                try
                {

                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);

                    if (proxy != null)
                        m_WsStudentData.Proxy = proxy;

                    result = m_WsStudentData.UpdateStudy(m_Ticket, aStudy);
                }
                catch (Exception exc)
                {
                    LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
                    result = -1;
                }
            }

            return result;
        }

        /// <summary>
        /// The argument order is SemesterID then StudentID, and it is forwarded in that order. Both
        /// are int, so swapped arguments compile without any warning.
        /// </summary>
        public TELLERA.StudentWR.Study GetStudyDetailBySemesterStudent(int SemesterID, int StudentID)
        {
            TELLERA.StudentWR.Study result = null;

            theStudentWSUrl = Com.GetURL(appInfo.Server, path, "StudentWS");

            DataLayerResult aLResult = GetAuthorizationTicket();

            if (aLResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);

                    if (proxy != null)
                        m_WsStudentData.Proxy = proxy;

                    result = m_WsStudentData.GetStudyDetailBySemesterStudent(m_Ticket, SemesterID,StudentID);
                }
                catch (Exception exc)
                {
                    LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
                    result = null;
                }
            }

            return result;
        }

        /// <summary>
        /// Sends only ClassID, with no list of students, so the service works from the class alone.
        /// Returns -1 on a refused ticket or exception.
        /// </summary>
        public int SetStudentFlagUpByClass(int ClassID)
        {
            int result = -1;

            DataLayerResult aLResult = GetAuthorizationTicket();

            if (aLResult == DataLayerResult.Success)
            {
                try
                {

                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);

                    if (proxy != null)
                        m_WsStudentData.Proxy = proxy;

                    result = m_WsStudentData.SetStudentFlagUpByClass(m_Ticket, ClassID);
                }
                catch (Exception exc)
                {
                    LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
                    result = -1;
                }
            }

            return result;
        }

        /// <summary>
        /// Resolves the id of the study that links a student to a class. Unlike the other
        /// int-returning methods, it rebuilds theStudentWSUrl first. -1 covers a refused ticket and
        /// an exception; every other value comes straight from the service.
        /// </summary>
        public int GetStudyIDByStudentClass(int StudentID, int ClassID)
        {
            int result = -1;

            theStudentWSUrl = Com.GetURL(appInfo.Server, path, "StudentWS");

            DataLayerResult aLResult = GetAuthorizationTicket();

            if (aLResult == DataLayerResult.Success)
            {
                try
                {

                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);

                    if (proxy != null)
                        m_WsStudentData.Proxy = proxy;

                    result = m_WsStudentData.GetStudyIDByStudentClass(m_Ticket, StudentID,ClassID);
                }
                catch (Exception exc)
                {
                    LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
                    result = -1;
                }
            }

            return result;
        }

        /// <summary>
        /// Has the same parameters as InsertStudies but reaches the service's StudentsToStudy
        /// operation, so the two names lead to different service calls even though their arguments
        /// match.
        /// </summary>
        public int StudentsToStudy(int[] StudentIDList, int ClassID)
        {
            int result = -1;

            DataLayerResult aLResult = GetAuthorizationTicket();

            if (aLResult == DataLayerResult.Success)
            {
                try
                {

                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);

                    if (proxy != null)
                        m_WsStudentData.Proxy = proxy;

                    result = m_WsStudentData.StudentsToStudy(m_Ticket, StudentIDList, ClassID);
                }
                catch (Exception exc)
                {
                    LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
                    result = -1;
                }
            }

            return result;
        }
            
        /// <summary>
        /// Sends a list of students with one RoomID in a single request to the current
        /// theStudentWSUrl. Returns the service's integer, or -1 on a refused ticket or exception.
        /// </summary>
        public int AssignStudentBedroom(int[] StudentIDList, int RoomID)
        {
            int result = -1;

            DataLayerResult aLResult = GetAuthorizationTicket();

            if (aLResult == DataLayerResult.Success)
            {
                try
                {

                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);

                    if (proxy != null)
                        m_WsStudentData.Proxy = proxy;

                    result = m_WsStudentData.AssignStudentBedroom(m_Ticket, StudentIDList, RoomID);
                }
                catch (Exception exc)
                {
                    LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
                    result = -1;
                }
            }

            return result;
        }
        
        /// <summary>
        /// Sends only RoomID. No data about an earlier semester is supplied from this side.
        /// </summary>
        public int KeepSameAsLastSemester(int RoomID)
        {
            int result = -1;

            DataLayerResult aLResult = GetAuthorizationTicket();

            if (aLResult == DataLayerResult.Success)
            {
                try
                {

                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);

                    if (proxy != null)
                        m_WsStudentData.Proxy = proxy;

                    result = m_WsStudentData.KeepSameAsLastSemester(m_Ticket, RoomID);
                }
                catch (Exception exc)
                {
                    LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
                    result = -1;
                }
            }

            return result;
        }

        /// <summary>
        /// Returns MyStudy items, a proxy type separate from Study, for one student. Null on a
        /// refused ticket or exception.
        /// </summary>
        public TELLERA.StudentWR.MyStudy[] GetStudyListByStudent(int StudentID)
        {
            TELLERA.StudentWR.MyStudy[] result = null;

            theStudentWSUrl = Com.GetURL(appInfo.Server, path, "StudentWS");

            DataLayerResult aLResult = GetAuthorizationTicket();

            if (aLResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);

                    if (proxy != null)
                        m_WsStudentData.Proxy = proxy;

                    result = m_WsStudentData.GetStudyListByStudent(m_Ticket, StudentID);
                }
                catch (Exception exc)
                {
                    LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
                    result = null;
                }
            }

            return result;
        }

        /// <summary>
        /// Sends only the ticket and returns the StudyStatus array from the service, or null on a
        /// refused ticket or exception.
        /// </summary>
        public TELLERA.StudentWR.StudyStatus[] GetStudyStatusList()
        {
            TELLERA.StudentWR.StudyStatus[] result = null;

            theStudentWSUrl = Com.GetURL(appInfo.Server, path, "StudentWS");

            DataLayerResult aLResult = GetAuthorizationTicket();

            if (aLResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);

                    if (proxy != null)
                        m_WsStudentData.Proxy = proxy;

                    result = m_WsStudentData.GetStudyStatusList(m_Ticket);
                }
                catch (Exception exc)
                {
                    LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
                    result = null;
                }
            }

            return result;
        }
        #endregion

        #region Parent

        /// <summary>
        /// Lists the parents of one student. Because it rebuilds the URL first, calling it also
        /// refreshes the address that InsertParent and UpdateParent later post to.
        /// </summary>
        public TELLERA.StudentWR.Parent[] GetParentListByStudent(int StudentID)
        {
            TELLERA.StudentWR.Parent[] result = null;

            theStudentWSUrl = Com.GetURL(appInfo.Server, path, "StudentWS");

            DataLayerResult aLResult = GetAuthorizationTicket();

            if (aLResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);

                    if (proxy != null)
                        m_WsStudentData.Proxy = proxy;

                    result = m_WsStudentData.GetParentListByStudent(m_Ticket, StudentID);
                }
                catch (Exception exc)
                {
                    LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
                    result = null;
                }
            }

            return result;
        }

        /// <summary>
        /// Sends the new Parent and StudentID together in one request. Returns the service's
        /// integer unchanged, or -1 on a refused ticket or exception.
        /// </summary>
        public int InsertParent(TELLERA.StudentWR.Parent aParent, int StudentID)
        {
            int result = -1;

            DataLayerResult aLResult = GetAuthorizationTicket();

            if (aLResult == DataLayerResult.Success)
            {
                try
                {

                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);

                    if (proxy != null)
                        m_WsStudentData.Proxy = proxy;

                    result = m_WsStudentData.InsertParent(m_Ticket, aParent, StudentID);
                }
                catch (Exception exc)
                {
                    // Exceptions from building the client, setting Proxy or making the request all
                    // end up here and become -1.
                    LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
                    result = -1;
                }
            }

            return result;
        }

        /// <summary>
        /// The public name ends in Details, but the call goes to the service operation
        /// GetParentDetail, so search for both names when tracing calls.
        /// </summary>
        public TELLERA.StudentWR.Parent GetParentDetails(int ParentID)
        {
            TELLERA.StudentWR.Parent result = null;

            theStudentWSUrl = Com.GetURL(appInfo.Server, path, "StudentWS");

            DataLayerResult aLResult = GetAuthorizationTicket();

            if (aLResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);

                    if (proxy != null)
                        m_WsStudentData.Proxy = proxy;

                    result = m_WsStudentData.GetParentDetail(m_Ticket, ParentID);
                }
                catch (Exception exc)
                {
                    LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
                    result = null;
                }
            }

            return result;
        }

        /// <summary>
        /// Sends the edited Parent alone. No separate id is passed, so the record to update can
        /// only be identified from the object itself.
        /// </summary>
        public int UpdateParent(TELLERA.StudentWR.Parent aParent)
        {
            int result = -1;

            DataLayerResult aLResult = GetAuthorizationTicket();

            if (aLResult == DataLayerResult.Success)
            {
                try
                {

                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);

                    if (proxy != null)
                        m_WsStudentData.Proxy = proxy;

                    result = m_WsStudentData.UpdateParent(m_Ticket, aParent);
                }
                catch (Exception exc)
                {
                    LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
                    result = -1;
                }
            }

            return result;
        }

        /// <summary>
        /// Links a list of parents, given by id, to one student in a single request, whereas
        /// InsertParent sends a whole Parent object.
        /// </summary>
        public int InsertParentStudent(int[] ParentIDList, int StudentID)
        {
            int result = -1;

            DataLayerResult aLResult = GetAuthorizationTicket();

            if (aLResult == DataLayerResult.Success)
            {
                try
                {

                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);

                    if (proxy != null)
                        m_WsStudentData.Proxy = proxy;

                    result = m_WsStudentData.InsertParentStudent(m_Ticket, ParentIDList, StudentID);
                }
                catch (Exception exc)
                {
                    LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
                    result = -1;
                }
            }

            return result;
        }

        /// <summary>
        /// Removes one parent-student pair. It takes a single ParentID rather than a list, so
        /// several removals need several calls, each with its own ticket check and its own new
        /// client.
        /// </summary>
        public int DeleteParentStudent(int ParentID, int StudentID)
        {
            int result = -1;

            DataLayerResult aLResult = GetAuthorizationTicket();

            if (aLResult == DataLayerResult.Success)
            {
                try
                {

                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);

                    if (proxy != null)
                        m_WsStudentData.Proxy = proxy;

                    result = m_WsStudentData.DeleteParentStudent(m_Ticket, ParentID, StudentID);
                }
                catch (Exception exc)
                {
                    LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
                    result = -1;
                }
            }

            return result;
        }
        #endregion

        #region Payment

        /// <summary>
        /// Sends no semester, so it asks for a student's payments without a semester filter;
        /// GetPaymentListByStudentSemester adds one.
        /// </summary>
        public TELLERA.StudentWR.Payment[] GetPaymentListByStudent(int StudentID)
        {
            TELLERA.StudentWR.Payment[] result = null;

            theStudentWSUrl = Com.GetURL(appInfo.Server, path, "StudentWS");

            DataLayerResult aLResult = GetAuthorizationTicket();

            if (aLResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);

                    if (proxy != null)
                        m_WsStudentData.Proxy = proxy;

                    result = m_WsStudentData.GetPaymentListByStudent(m_Ticket, StudentID);
                }
                catch (Exception exc)
                {
                    LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
                    result = null;
                }
            }

            return result;
        }


        /// <summary>
        /// Payments for a class in one semester; the ids are forwarded in the order ClassID,
        /// SemesterID.
        /// </summary>
        public TELLERA.StudentWR.Payment[] GetPaymentListByClassSemester(int  ClassID, int SemesterID)
        {
            TELLERA.StudentWR.Payment[] result = null;

            theStudentWSUrl = Com.GetURL(appInfo.Server, path, "StudentWS");

            DataLayerResult aLResult = GetAuthorizationTicket();

            if (aLResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);

                    if (proxy != null)
                        m_WsStudentData.Proxy = proxy;

                    result = m_WsStudentData.GetPaymentListByClassSemester(m_Ticket, ClassID , SemesterID);
                }
                catch (Exception exc)
                {
                    LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
                    result = null;
                }
            }

            return result;
        }

        /// <summary>
        /// Returns typed Payment objects for an employee and a semester, while
        /// GetPaymentsDetailsByEmployee takes the same arguments and returns a DataSet.
        /// </summary>
        public TELLERA.StudentWR.Payment[] GetPaymentListByEmployee(int EmployeeID, int SemesterID)
        {
            TELLERA.StudentWR.Payment[] result = null;

            theStudentWSUrl = Com.GetURL(appInfo.Server, path, "StudentWS");

            DataLayerResult aLResult = GetAuthorizationTicket();

            if (aLResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);
                    // Proxy is set straight after construction, before the request that uses it.
                    if (proxy != null)
                        m_WsStudentData.Proxy = proxy;

                    result = m_WsStudentData.GetPaymentListByEmployee(m_Ticket , EmployeeID , SemesterID);
                }
                catch (Exception exc)
                {
                    LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
                    result = null;
                }
            }

            return result;
        }

         /// <summary>
         /// Returns the paid total for a student in a semester from the service's
         /// GetPaiedSumByStudentSemester. The failure value depends on where it fails: a refused
         /// ticket leaves the initial 0, while an exception sets -1. For example, with no ticket
         /// the caller gets 0.0, which could also be a real sum, and a thrown error gives -1.0.
         /// </summary>
         public double GetPaiedByStudentSemester(int StudentID, int SemesterID)
        {
            double result = 0;

            theStudentWSUrl = Com.GetURL(appInfo.Server, path, "StudentWS");

            DataLayerResult aLResult = GetAuthorizationTicket();

            if (aLResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);

                    if (proxy != null)
                        m_WsStudentData.Proxy = proxy;

                    result = m_WsStudentData.GetPaiedSumByStudentSemester(m_Ticket, StudentID,SemesterID);
                }
                catch (Exception exc)
                {
                    LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
                    result = -1;
                }
            }

            return result;
        }

        /// <summary>
        /// Submits a payment and returns the service's string. The method's own failures, a refused
        /// ticket or an exception, both give string.Empty.
        /// </summary>
        public string MakePayment(TELLERA.StudentWR.Payment thePayment)
        {
            string result = string.Empty;

            theStudentWSUrl = Com.GetURL(appInfo.Server, path, "StudentWS");

            DataLayerResult aLResult = GetAuthorizationTicket();

            if (aLResult == DataLayerResult.Success)
            {
                try
                {

                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);

                    if (proxy != null)
                        m_WsStudentData.Proxy = proxy;

                    // A null from the service is returned as null, not changed to string.Empty;
                    // only the ticket and exception paths produce the empty string.
                    result = m_WsStudentData.MakePayment(m_Ticket, thePayment);
                }
                catch (Exception exc)
                {
                    LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
                    result = string.Empty;
                }
            }

            return result;
        }

        /// <summary>
        /// Returns an untyped DataSet whose tables and columns come from the service, so code
        /// reading it depends on that shape rather than on a proxy class.
        /// </summary>
        public DataSet GetPaymentsDetailsByEmployee(int EmployeeID, int SemesterID)
        {
            DataSet result = null;

            theStudentWSUrl = Com.GetURL(appInfo.Server, path, "StudentWS");

            DataLayerResult aLResult = GetAuthorizationTicket();

            if (aLResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);

                    if (proxy != null)
                        m_WsStudentData.Proxy = proxy;

                    result = m_WsStudentData.GetPaymentsDetailsByEmployee(m_Ticket, EmployeeID, SemesterID);
                }
                catch (Exception exc)
                {
                    LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
                    result = null;
                }
            }

            return result;
        }

        /// <summary>
        /// Payments of one student in one semester; GetPaiedByStudentSemester takes the same two
        /// ids and returns their summed amount.
        /// </summary>
        public TELLERA.StudentWR.Payment[] GetPaymentListByStudentSemester(int StudentID , int SemesterID)
        {
            TELLERA.StudentWR.Payment[] result = null;

            theStudentWSUrl = Com.GetURL(appInfo.Server, path, "StudentWS");

            DataLayerResult aLResult = GetAuthorizationTicket();

            if (aLResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);

                    if (proxy != null)
                        m_WsStudentData.Proxy = proxy;

                    result = m_WsStudentData.GetPaymentListByStudentSemester(m_Ticket, StudentID,SemesterID);
                }
                catch (Exception exc)
                {
                    LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
                    result = null;
                }
            }

            return result;
        }
        #endregion

        #region Title
        /// <summary>
        /// Sends only the ticket and returns the Title array from the service, or null on a refused
        /// ticket or exception.
        /// </summary>
        public TELLERA.StudentWR.Title[] GetTitleList()
        {
            TELLERA.StudentWR.Title[] result = null;

            theStudentWSUrl = Com.GetURL(appInfo.Server, path, "StudentWS");

            DataLayerResult aLResult = GetAuthorizationTicket();

            if (aLResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);

                    if (proxy != null)
                        m_WsStudentData.Proxy = proxy;

                    result = m_WsStudentData.GetTitleList(m_Ticket);
                }
                catch (Exception exc)
                {
                    LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
                    result = null;
                }
            }

            return result;
        }

        /// <summary>
        /// Forwards to the service's singular GetTitleDetail even though the public name is plural.
        /// </summary>
        public TELLERA.StudentWR.Title GetTitleDetails(int TitleID)
        {
            TELLERA.StudentWR.Title result = null;

            theStudentWSUrl = Com.GetURL(appInfo.Server, path, "StudentWS");

            DataLayerResult aLResult = GetAuthorizationTicket();

            if (aLResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);

                    if (proxy != null)
                        m_WsStudentData.Proxy = proxy;

                    result = m_WsStudentData.GetTitleDetail(m_Ticket, TitleID);
                }
                catch (Exception exc)
                {
                    LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
                    result = null;
                }
            }

            return result;
        }

        /// <summary>
        /// Creates a title from aTitle and returns the service's integer as is, with -1 for a
        /// refused ticket or exception. It posts to theStudentWSUrl as the last rebuilding call
        /// left it.
        /// </summary>
        public int InsertTitle(TELLERA.StudentWR.Title aTitle)
        {
            int result = -1;

            DataLayerResult aLResult = GetAuthorizationTicket();

            if (aLResult == DataLayerResult.Success)
            {
                try
                {

                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);

                    if (proxy != null)
                        m_WsStudentData.Proxy = proxy;

                    result = m_WsStudentData.InsertTitle(m_Ticket, aTitle);
                }
                catch (Exception exc)
                {
                    LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
                    result = -1;
                }
            }

            return result;
        }

        /// <summary>
        /// Sends the whole edited Title. No separate id is passed, so the record is identified from
        /// the object.
        /// </summary>
        public int  UpdateTitle(TELLERA.StudentWR.Title aTitle)
        {
            int result = -1;

            DataLayerResult aLResult = GetAuthorizationTicket();

            if (aLResult == DataLayerResult.Success)
            {
                try
                {

                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);

                    if (proxy != null)
                        m_WsStudentData.Proxy = proxy;

                    result = m_WsStudentData.UpdateTitle(m_Ticket, aTitle);
                }
                catch (Exception exc)
                {
                    LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
                    result = -1;
                }
            }

            return result;
        }

        /// <summary>
        /// Deletes by id alone, so no Title object is needed; -1 on a refused ticket or exception.
        /// </summary>
        public int DeleteTitle(int    TitleID )
        {
            int result = -1;

            DataLayerResult aLResult = GetAuthorizationTicket();

            if (aLResult == DataLayerResult.Success)
            {
                try
                {

                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);

                    if (proxy != null)
                        m_WsStudentData.Proxy = proxy;

                    result = m_WsStudentData.DeleteTitle(m_Ticket, TitleID);
                }
                catch (Exception exc)
                {
                    LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
                    result = -1;
                }
            }

            return result;
        }
        #endregion

        #region Relationship
        /// <summary>
        /// Fetches the Relationship list with only the ticket. Rebuilding the URL first also
        /// refreshes the address that InsertRelationship uses.
        /// </summary>
        public TELLERA.StudentWR.Relationship[] GetRelationshipList()
        {
            TELLERA.StudentWR.Relationship[] result = null;

            theStudentWSUrl = Com.GetURL(appInfo.Server, path, "StudentWS");

            DataLayerResult aLResult = GetAuthorizationTicket();

            if (aLResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);

                    if (proxy != null)
                        m_WsStudentData.Proxy = proxy;

                    result = m_WsStudentData.GetRelationshipList(m_Ticket);
                }
                catch (Exception exc)
                {
                    LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
                    result = null;
                }
            }

            return result;
        }

        /// <summary>
        /// Maps to the service's GetRelationshipDetail and returns null on a refused ticket or
        /// exception.
        /// </summary>
        public TELLERA.StudentWR.Relationship GetRelationshipDetails(int RelationshipID)
        {
            TELLERA.StudentWR.Relationship result = null;

            theStudentWSUrl = Com.GetURL(appInfo.Server, path, "StudentWS");

            DataLayerResult aLResult = GetAuthorizationTicket();

            if (aLResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);

                    if (proxy != null)
                        m_WsStudentData.Proxy = proxy;

                    result = m_WsStudentData.GetRelationshipDetail(m_Ticket, RelationshipID);
                }
                catch (Exception exc)
                {
                    LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
                    result = null;
                }
            }

            return result;
        }

        /// <summary>
        /// Sends aRelationship as one object to theStudentWSUrl as it stands, returning the
        /// service's integer, or -1 when the ticket is refused or the call throws.
        /// </summary>
        public int InsertRelationship(TELLERA.StudentWR.Relationship aRelationship)
        {
            int result = -1;

            DataLayerResult aLResult = GetAuthorizationTicket();

            if (aLResult == DataLayerResult.Success)
            {
                try
                {

                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);

                    if (proxy != null)
                        m_WsStudentData.Proxy = proxy;

                    result = m_WsStudentData.InsertRelationship(m_Ticket, aRelationship);
                }
                catch (Exception exc)
                {
                    LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
                    result = -1;
                }
            }

            return result;
        }

        #endregion
    }
}
