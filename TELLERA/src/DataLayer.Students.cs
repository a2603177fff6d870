/*
 * Wraps calls to two remote web services, one for class and attendance data and one for student
 * data, so a form can fetch or save records with a single method call. Every wrapper follows the
 * same path: request an authorization ticket, build a new service client for the stored service
 * URL, attach the shared proxy when one is set, pass m_Ticket with the arguments, and return what
 * the service gives back. If building the client or making the call throws, the exception is
 * written to the error log and a sentinel is returned instead of rethrowing it. The sentinel is
 * null for lookups, -1 for most ID-returning calls and 0 for the bulk temp insert. Most wrappers
 * rebuild theClassWSUrl or theStudentWSUrl from appInfo.Server and path first. The ID-returning
 * wrappers other than InsertStudent2Temp reuse whatever URL the field already holds, so those
 * fields are shared state that earlier calls prepare.
 */
namespace TELLERA
{
	using System;
	using System.Windows.Forms;
	using System.Data;
	using System.Diagnostics;
	using System.Web.Mail;
	using Microsoft.Win32;
	using CrystalDecisions.Windows.Forms;
	using SourceGrid2.Cells;
	using ComboBox = System.Windows.Forms.ComboBox;
		
	public partial class DataLayer
	{
		/// <summary>
		/// Updates the AttendanceRecord and returns AttendanceRecordID
		/// </summary>
		public int UpdateAttendanceRecord(TELLERA.ClassWR.AttendanceRecord theAttendanceRecord)
		{
			// Starts at the failure sentinel. It is returned unchanged when the ticket request
			// fails, so a caller gets -1 for both a refused ticket and a service error and cannot
			// tell them apart.
			int AttendanceRecordID = -1;

			// The ticket is checked before any client exists. Any result other than
			// DataLayerResult.Success skips the service entirely, so no request goes out.
			DataLayerResult dlResult = GetAuthorizationTicket();

			if (dlResult == DataLayerResult.Success)
			{
				try
				{
					// This wrapper does not rebuild theClassWSUrl. It depends on an earlier call,
					// such as GetAttendanceRecordStatusList or SendEmailAndSMSAbsent, having
					// already set the field. Each call creates a new client and overwrites
					// m_WsClassData, so the field only ever holds the most recent client.
					m_WsClassData = new TELLERA.ClassWR.ClassWS(theClassWSUrl);
                    // When proxy is null, the client keeps its default proxy behaviour. Only a
                    // configured proxy is copied onto each new client.
                    if (proxy != null)
                    {
                        m_WsClassData.Proxy = proxy;
                    }
					// The returned ID comes straight from the service and is not range-checked
					// here. The record object is sent as given together with the current ticket.
					AttendanceRecordID = m_WsClassData.UpdateAttendanceRecord (m_Ticket, theAttendanceRecord);
				}
				catch (Exception err)
				{
                    // The log entry is the exception message, a CRLF, then the stack trace. The
                    // exception is swallowed, so the only sign of failure the caller receives is
                    // the -1.
                    ALDA_Lib.LogError.Write(err.Message + "\r\n" + err.StackTrace);
					// This restores the sentinel, so any failure inside the try block reports -1.
					AttendanceRecordID = -1;
				}
			}
			return AttendanceRecordID;
		}

		/// <summary>
		/// Returns nothing. A refused ticket and a failed service call are both silent to the
		/// caller and visible only in the error log.
		/// </summary>
		public void SendEmailAndSMSAbsent(int StudentID, int AttendanceID)
		{
			// Rebuilds the class service URL from the server, path and the "ClassWS" service name
			// before the ticket check. This also refreshes the shared field that the class-side
			// insert and update wrappers reuse.
			theClassWSUrl = ALDA_Lib.Com.GetURL(appInfo.Server, path, "ClassWS");

			// If the ticket is refused, the method returns without contacting the service and
			// without logging anything.
			DataLayerResult dlResult = GetAuthorizationTicket();

			if (dlResult == DataLayerResult.Success)
			{
				try
				{
					m_WsClassData = new TELLERA.ClassWR.ClassWS(theClassWSUrl);
                    if (proxy != null)
                    {
                        m_WsClassData.Proxy = proxy;
                    }
					// The student and attendance IDs are forwarded unchanged. Whatever the service
					// does with them is not reported back here.
					m_WsClassData.SendEMailANDSMSAbsent(m_Ticket, StudentID, AttendanceID);
				}
				catch (Exception err)
				{
                    // Only logged; the caller carries on as if the call had succeeded.
                    ALDA_Lib.LogError.Write(err.Message + "\r\n" + err.StackTrace);
				}
			}
		}


		/// <summary>
		/// Returns the status array from the class service, or null when the ticket is refused or
		/// the call throws. A null result therefore does not mean the list is empty.
		/// </summary>
		public TELLERA.ClassWR.AttendanceRecordStatus[] GetAttendanceRecordStatusList()
		{
			TELLERA.ClassWR.AttendanceRecordStatus[] aData = null;
			// Refreshing theClassWSUrl here is what lets InsertAttendanceRecordStatus and
			// UpdateAttendanceRecordStatus, which never set it themselves, reach the same service
			// afterwards.
			theClassWSUrl = ALDA_Lib.Com.GetURL(appInfo.Server, path, "ClassWS");

			DataLayerResult dlResult = GetAuthorizationTicket();

			if (dlResult == DataLayerResult.Success)
			{
				try
				{
					// A new client is built on every call rather than reusing the one already
					// stored in m_WsClassData.
					m_WsClassData = new TELLERA.ClassWR.ClassWS(theClassWSUrl);
                    if (proxy != null)
                    {
                        m_WsClassData.Proxy = proxy;
                    }

					// The only argument is the ticket, so the list comes back without any
					// filtering done here.
					aData = m_WsClassData.GetAttendanceRecordStatusList (m_Ticket);
				}
				catch (Exception err)
				{
                    ALDA_Lib.LogError.Write(err.Message + "\r\n" + err.StackTrace);
					// Clears any partial result so a failed call always comes back as null.
					aData = null;
				}
			}
			return aData;
		}

		/// <summary>
		/// Returns the new status ID, or -1 on failure. It uses theClassWSUrl as already set and
		/// does not rebuild it, so a class-service lookup should run earlier in the session.
		/// </summary>
		public int InsertAttendanceRecordStatus(TELLERA.ClassWR.AttendanceRecordStatus theAttendanceRecordStatus)
		{
			// -1 covers both a refused ticket and an exception, in the same way as
			// UpdateAttendanceRecord.
			int AttendanceStatusID = -1;

			DataLayerResult dlResult = GetAuthorizationTicket();

			if (dlResult == DataLayerResult.Success)
			{
				try
				{
					m_WsClassData = new TELLERA.ClassWR.ClassWS(theClassWSUrl);
                    if (proxy != null)
                    {
                        m_WsClassData.Proxy = proxy;
                    }
					// The status object is sent whole. The ID the service returns is passed back
					// to the caller unchanged.
					AttendanceStatusID = m_WsClassData.InsertAttendanceRecordStatus (m_Ticket, theAttendanceRecordStatus);
				}
				catch (Exception err)
				{
                    ALDA_Lib.LogError.Write(err.Message + "\r\n" + err.StackTrace);
					// Resets to -1 so the caller sees the same sentinel as for a refused ticket.
					AttendanceStatusID = -1;
				}
			}
			return AttendanceStatusID;
		}

		/// <summary>
		/// Updates the AttendanceStatus
		/// </summary>
		public int UpdateAttendanceRecordStatus(ClassWR.AttendanceRecordStatus theAttendanceRecordStatus)
		{
			// The local name says status ID but simply holds whatever integer the update call
			// returns, or -1 on failure.
			int AttendanceStatusID = -1;

			DataLayerResult dlResult = GetAuthorizationTicket();

			if (dlResult == DataLayerResult.Success)
			{
				try
				{
					// Like the insert above, this depends on theClassWSUrl having been filled by
					// an earlier class-service wrapper.
					m_WsClassData = new TELLERA.ClassWR.ClassWS(theClassWSUrl);
                    if (proxy != null)
                    {
                        m_WsClassData.Proxy = proxy;
                    }
					// The service's return value is passed through without interpretation.
					AttendanceStatusID = m_WsClassData.UpdateAttendanceRecordStatus (m_Ticket, theAttendanceRecordStatus);
				}
				catch (Exception err)
				{
                    ALDA_Lib.LogError.Write(err.Message + "\r\n" + err.StackTrace);
					AttendanceStatusID = -1;
				}
			}
			return AttendanceStatusID;
		}

		/// <summary>
		/// Fetches the attendance rows linked to one AttendanceID. The result is null when the
		/// ticket fails or the call throws.
		/// </summary>
		public ClassWR.MyClassAttendance[] GetMyClassAttendanceListByAttendance(int AttendanceID)
		{
			ClassWR.MyClassAttendance[] aData = null;
			// Rebuilds the class URL, so this wrapper works even as the first class-service call
			// made.
			theClassWSUrl = ALDA_Lib.Com.GetURL(appInfo.Server, path, "ClassWS");

			DataLayerResult dlResult = GetAuthorizationTicket();

			if (dlResult == DataLayerResult.Success)
			{
				try
				{
					m_WsClassData = new TELLERA.ClassWR.ClassWS(theClassWSUrl);
                    if (proxy != null)
                    {
                        m_WsClassData.Proxy = proxy;
                    }

					// The AttendanceID is forwarded unchanged; no check against zero or negative
					// values is made here.
					aData = m_WsClassData.GetMyClassAttendanceListByAttendance (m_Ticket, AttendanceID);
				}
				catch (Exception err)
				{
                    ALDA_Lib.LogError.Write(err.Message + "\r\n" + err.StackTrace);
					// Null on failure, matching the other array lookups in this file.
					aData = null;
				}
			}
			return aData;
		}

        #region Student
        /// <summary>
        /// The first of the student-service wrappers. It follows the same ticket, client, proxy and
        /// call sequence but uses theStudentWSUrl and m_WsStudentData.
        /// </summary>
        public TELLERA.StudentWR.Student[] GetStudentListByClass(int ClassID)
        {
            TELLERA.StudentWR.Student[] aData = null;
            // Builds the student service URL with the "StudentWS" name. This also prepares the
            // field that InsertStudent, UpdateStudent and the other student-side ID-returning
            // wrappers reuse without rebuilding.
            theStudentWSUrl = ALDA_Lib.Com.GetURL(appInfo.Server, path, "StudentWS");

            DataLayerResult dlResult = GetAuthorizationTicket();

            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    // A new StudentWS client replaces m_WsStudentData each time; the proxy is
                    // copied onto it below when set.
                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);
                    if (proxy != null)
                    {
                        m_WsStudentData.Proxy = proxy;
                    }
                    // ClassID is passed through as given. The shape and order of the returned
                    // array are whatever the service supplies.
                    aData = m_WsStudentData.GetStudentListByClass(m_Ticket, ClassID);
                }
                catch (Exception err)
                {
                    ALDA_Lib.LogError.Write(err.Message + "\r\n" + err.StackTrace);
                    // Exceptions become a null result, so callers must null-check before
                    // iterating.
                    aData = null;
                }
            }
            return aData;
        }

        /// <summary>
        /// Same lookup path as GetStudentListByClass, but it also forwards a SemesterID alongside
        /// the ClassID.
        /// </summary>
        public TELLERA.StudentWR.Student[] GetStudentListByClassFlagUp(int ClassID, int SemesterID)
        {
            TELLERA.StudentWR.Student[] aData = null;
            theStudentWSUrl = ALDA_Lib.Com.GetURL(appInfo.Server, path, "StudentWS");

            DataLayerResult dlResult = GetAuthorizationTicket();

            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);
                    if (proxy != null)
                    {
                        m_WsStudentData.Proxy = proxy;
                    }
                    // Both IDs go to the service in this order: class, then semester.
                    aData = m_WsStudentData.GetStudentListByClassFlagUp(m_Ticket, ClassID, SemesterID);
                }
                catch (Exception err)
                {
                    ALDA_Lib.LogError.Write(err.Message + "\r\n" + err.StackTrace);
                    aData = null;
                }
            }
            return aData;
        }

        /// <summary>
        /// Returns the students for one RoomID, or null when the ticket fails or the call throws.
        /// </summary>
        public TELLERA.StudentWR.Student[] GetStudentListByRoom(int RoomID)
        {
            TELLERA.StudentWR.Student[] aData = null;
            theStudentWSUrl = ALDA_Lib.Com.GetURL(appInfo.Server, path, "StudentWS");

            DataLayerResult dlResult = GetAuthorizationTicket();

            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);
                    if (proxy != null)
                    {
                        m_WsStudentData.Proxy = proxy;
                    }
                    // RoomID is forwarded unchanged to the student service.
                    aData = m_WsStudentData.GetStudentListByRoom(m_Ticket, RoomID);
                }
                catch (Exception err)
                {
                    ALDA_Lib.LogError.Write(err.Message + "\r\n" + err.StackTrace);
                    aData = null;
                }
            }
            return aData;
        }

        /// <summary>
        /// Lookup keyed by AssignmentID, with the same null-on-failure rule.
        /// </summary>
        public TELLERA.StudentWR.Student[] GetStudentListByAssignment(int AssignmentID)
        {
            TELLERA.StudentWR.Student[] aData = null;
            theStudentWSUrl = ALDA_Lib.Com.GetURL(appInfo.Server, path, "StudentWS");

            DataLayerResult dlResult = GetAuthorizationTicket();

            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);
                    if (proxy != null)
                    {
                        m_WsStudentData.Proxy = proxy;
                    }
                    // The assignment ID is passed through without validation here.
                    aData = m_WsStudentData.GetStudentListByAssignment(m_Ticket, AssignmentID);
                }
                catch (Exception err)
                {
                    ALDA_Lib.LogError.Write(err.Message + "\r\n" + err.StackTrace);
                    aData = null;
                }
            }
            return aData;
        }

        /// <summary>
        /// Lookup by class and a sex string. The string is forwarded exactly as given, with no
        /// trimming or case change.
        /// </summary>
        public TELLERA.StudentWR.Student[] GetNoRoomStudentListByClassSex(int ClassID, string sex)
        {
            TELLERA.StudentWR.Student[] aData = null;
            theStudentWSUrl = ALDA_Lib.Com.GetURL(appInfo.Server, path, "StudentWS");

            DataLayerResult dlResult = GetAuthorizationTicket();

            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);
                    if (proxy != null)
                    {
                        m_WsStudentData.Proxy = proxy;
                    }
                    // Any empty or unexpected sex value reaches the service untouched; no default
                    // is applied in this layer.
                    aData = m_WsStudentData.GetNoRoomStudentListByClassSex(m_Ticket, ClassID, sex);
                }
                catch (Exception err)
                {
                    ALDA_Lib.LogError.Write(err.Message + "\r\n" + err.StackTrace);
                    aData = null;
                }
            }
            return aData;
        }

        /// <summary>
        /// Same as the class-based variant above, but keyed by GradeID.
        /// </summary>
        public TELLERA.StudentWR.Student[] GetNoRoomStudentListByGradeSex(int GradeID, string sex)
        {
            TELLERA.StudentWR.Student[] aData = null;
            theStudentWSUrl = ALDA_Lib.Com.GetURL(appInfo.Server, path, "StudentWS");

            DataLayerResult dlResult = GetAuthorizationTicket();

            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);
                    if (proxy != null)
                    {
                        m_WsStudentData.Proxy = proxy;
                    }
                    // The grade ID and sex string are forwarded in this order.
                    aData = m_WsStudentData.GetNoRoomStudentListByGradeSex(m_Ticket, GradeID, sex);
                }
                catch (Exception err)
                {
                    ALDA_Lib.LogError.Write(err.Message + "\r\n" + err.StackTrace);
                    aData = null;
                }
            }
            return aData;
        }


        /// <summary>
        /// Creates a student in the given class and returns the new StudentID, or -1 on failure. It
        /// uses theStudentWSUrl as it already stands, so a student-service lookup should run
        /// earlier in the session.
        /// </summary>
        public int InsertStudent(TELLERA.StudentWR.Student aStudent, int ClassID, int GenerateBarcode)
        {
            // -1 is returned without a service call when the ticket request fails.
            int StudentID = -1;

            DataLayerResult dlResult = GetAuthorizationTicket();

            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);
                    if (proxy != null)
                    {
                        m_WsStudentData.Proxy = proxy;
                    }
                    // The student object, ClassID and GenerateBarcode flag are all forwarded
                    // unchanged. The integer flag is not interpreted in this layer.
                    StudentID = m_WsStudentData.InsertStudent(m_Ticket, aStudent, ClassID, GenerateBarcode);
                }
                catch (Exception err)
                {
                    ALDA_Lib.LogError.Write(err.Message + "\r\n" + err.StackTrace);
                    // Resets to -1 so a thrown exception and a refused ticket report the same
                    // value.
                    StudentID = -1;
                }
            }
            return StudentID;
        }
        /// <summary>
        /// Lookup keyed by ParentID. It rebuilds the student URL first, so it does not depend on
        /// earlier calls.
        /// </summary>
        public StudentWR.Student[] GetStudentListByParent(int ParentID)
        {
            TELLERA.StudentWR.Student[] aData = null;
            theStudentWSUrl = ALDA_Lib.Com.GetURL(appInfo.Server, path, "StudentWS");

            DataLayerResult dlResult = GetAuthorizationTicket();

            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);
                    if (proxy != null)
                    {
                        m_WsStudentData.Proxy = proxy;
                    }
                    // The parent ID is passed straight through; null comes back on any failure.
                    aData = m_WsStudentData.GetStudentListByParent(m_Ticket, ParentID);
                }
                catch (Exception err)
                {
                    ALDA_Lib.LogError.Write(err.Message + "\r\n" + err.StackTrace);
                    aData = null;
                }
            }
            return aData;
        }

        /// <summary>
        /// Returns a single student rather than an array. Null means the ticket failed or the call
        /// threw.
        /// </summary>
        public TELLERA.StudentWR.Student GetStudentDetails(int StudentID)
        {
            TELLERA.StudentWR.Student aData = null;
            theStudentWSUrl = ALDA_Lib.Com.GetURL(appInfo.Server, path, "StudentWS");

            DataLayerResult dlResult = GetAuthorizationTicket();

            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);
                    if (proxy != null)
                    {
                        m_WsStudentData.Proxy = proxy;
                    }
                    // StudentID is forwarded unchanged.
                    aData = m_WsStudentData.GetStudentDetails(m_Ticket, StudentID);
                }
                catch (Exception err)
                {
                    ALDA_Lib.LogError.Write(err.Message + "\r\n" + err.StackTrace);
                    aData = null;
                }
            }
            return aData;
        }

        /// <summary>
        /// Sends the edited student back to the service and returns its integer result, or -1 on
        /// failure. It relies on theStudentWSUrl already being set.
        /// </summary>
        public int UpdateStudent(TELLERA.StudentWR.Student aStudent)
        {
            int StudentID = -1;

            DataLayerResult dlResult = GetAuthorizationTicket();

            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);
                    if (proxy != null)
                    {
                        m_WsStudentData.Proxy = proxy;
                    }
                    // The whole student object is sent; there is no field-level validation here.
                    StudentID = m_WsStudentData.UpdateStudent(m_Ticket, aStudent);
                }
                catch (Exception err)
                {
                    ALDA_Lib.LogError.Write(err.Message + "\r\n" + err.StackTrace);
                    // The same -1 sentinel as InsertStudent, so callers can use one failure test
                    // for both.
                    StudentID = -1;
                }
            }
            return StudentID;
        }

        /// <summary>
        /// Single-student lookup by a student number string, forwarded as given.
        /// </summary>
        public TELLERA.StudentWR.Student GetStudentDetailsByNumber(string StudentNumber)
        {
            TELLERA.StudentWR.Student aData = null;
            theStudentWSUrl = ALDA_Lib.Com.GetURL(appInfo.Server, path, "StudentWS");

            DataLayerResult dlResult = GetAuthorizationTicket();

            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);
                    if (proxy != null)
                    {
                        m_WsStudentData.Proxy = proxy;
                    }
                    // A null or empty number is not rejected here; how it is handled depends on
                    // the service.
                    aData = m_WsStudentData.GetStudentDetailsByNumber(m_Ticket, StudentNumber);
                }
                catch (Exception err)
                {
                    ALDA_Lib.LogError.Write(err.Message + "\r\n" + err.StackTrace);
                    aData = null;
                }
            }
            return aData;
        }

        /// <summary>
        /// Single-student lookup by barcode. Compare SearchStudentByBarcode further down, which
        /// returns an array for the same kind of input.
        /// </summary>
        public TELLERA.StudentWR.Student GetStudentDetailsByBarcode(string Barcode)
        {
            TELLERA.StudentWR.Student aData = null;
            theStudentWSUrl = ALDA_Lib.Com.GetURL(appInfo.Server, path, "StudentWS");

            DataLayerResult dlResult = GetAuthorizationTicket();

            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);
                    if (proxy != null)
                    {
                        m_WsStudentData.Proxy = proxy;
                    }
                    // The barcode string is forwarded exactly as received.
                    aData = m_WsStudentData.GetStudentDetailsByBarcode(m_Ticket, Barcode);
                }
                catch (Exception err)
                {
                    ALDA_Lib.LogError.Write(err.Message + "\r\n" + err.StackTrace);
                    aData = null;
                }
            }
            return aData;
        }

        /// <summary>
        /// Single-student lookup that needs both a name and a date of birth.
        /// </summary>
        public TELLERA.StudentWR.Student GetStudentDetailsByNameDOB(string StudentName, DateTime DOB)
        {
            TELLERA.StudentWR.Student aData = null;
            theStudentWSUrl = ALDA_Lib.Com.GetURL(appInfo.Server, path, "StudentWS");

            DataLayerResult dlResult = GetAuthorizationTicket();

            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);
                    if (proxy != null)
                    {
                        m_WsStudentData.Proxy = proxy;
                    }
                    // The DateTime is passed unchanged, including any time-of-day part it carries.
                    aData = m_WsStudentData.GetStudentDetailsByNameDOB(m_Ticket, StudentName, DOB);
                }
                catch (Exception err)
                {
                    ALDA_Lib.LogError.Write(err.Message + "\r\n" + err.StackTrace);
                    aData = null;
                }
            }
            return aData;
        }

        /// <summary>
        /// Looks up one student in the context of a specific class, forwarding both IDs.
        /// </summary>
        public TELLERA.StudentWR.Student GetStudentDetailsByStudy(int StudentID, int ClassID)
        {
            TELLERA.StudentWR.Student aData = null;
            theStudentWSUrl = ALDA_Lib.Com.GetURL(appInfo.Server, path, "StudentWS");

            DataLayerResult dlResult = GetAuthorizationTicket();

            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);
                    if (proxy != null)
                    {
                        m_WsStudentData.Proxy = proxy;
                    }
                    // Argument order is student ID then class ID, matching the service call.
                    aData = m_WsStudentData.GetStudentDetailsByStudy(m_Ticket, StudentID, ClassID);
                }
                catch (Exception err)
                {
                    ALDA_Lib.LogError.Write(err.Message + "\r\n" + err.StackTrace);
                    aData = null;
                }
            }
            return aData;
        }

        /// <summary>
        /// List lookup keyed by OfferID, null on failure.
        /// </summary>
        public TELLERA.StudentWR.Student[] GetStudentListByOffer(int OfferID)
        {
            TELLERA.StudentWR.Student[] aData = null;
            theStudentWSUrl = ALDA_Lib.Com.GetURL(appInfo.Server, path, "StudentWS");

            DataLayerResult dlResult = GetAuthorizationTicket();

            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);
                    if (proxy != null)
                    {
                        m_WsStudentData.Proxy = proxy;
                    }
                    // The offer ID is forwarded without checks.
                    aData = m_WsStudentData.GetStudentListByOffer(m_Ticket, OfferID);
                }
                catch (Exception err)
                {
                    ALDA_Lib.LogError.Write(err.Message + "\r\n" + err.StackTrace);
                    aData = null;
                }
            }
            return aData;
        }

        /// <summary>
        /// Forwards seven search filters in a fixed order. Nothing here defaults or validates them,
        /// so how blank strings or unused dates behave is decided entirely by the service.
        /// </summary>
        public TELLERA.StudentWR.Student[] SearchStudent(string number, string name, string sex, int type, DateTime dob, DateTime dobStart, DateTime dobEnd)
        {
            TELLERA.StudentWR.Student[] aData = null;
            theStudentWSUrl = ALDA_Lib.Com.GetURL(appInfo.Server, path, "StudentWS");

            DataLayerResult dlResult = GetAuthorizationTicket();

            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);
                    if (proxy != null)
                    {
                        m_WsStudentData.Proxy = proxy;
                    }
                    // The argument order must match the service signature: number, name, sex,
                    // type, dob, dobStart, dobEnd. Swapping the three dates would still compile
                    // but send the wrong filters.
                    aData = m_WsStudentData.SearchStudent(m_Ticket, number, name, sex, type, dob, dobStart, dobEnd);
                }
                catch (Exception err)
                {
                    ALDA_Lib.LogError.Write(err.Message + "\r\n" + err.StackTrace);
                    aData = null;
                }
            }
            return aData;
        }

        /// <summary>
        /// Barcode search returning a list of matches instead of the single result that
        /// GetStudentDetailsByBarcode returns.
        /// </summary>
        public TELLERA.StudentWR.Student[] SearchStudentByBarcode(string barcode)
        {
            TELLERA.StudentWR.Student[] aData = null;
            theStudentWSUrl = ALDA_Lib.Com.GetURL(appInfo.Server, path, "StudentWS");

            DataLayerResult dlResult = GetAuthorizationTicket();

            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);
                    if (proxy != null)
                    {
                        m_WsStudentData.Proxy = proxy;
                    }
                    // The barcode string is sent as given.
                    aData = m_WsStudentData.SearchStudentByBarcode(m_Ticket, barcode);
                }
                catch (Exception err)
                {
                    ALDA_Lib.LogError.Write(err.Message + "\r\n" + err.StackTrace);
                    aData = null;
                }
            }
            return aData;
        }

        /// <summary>
        /// This wrapper calls the service method GetStudentListFutureStudy, whose name differs
        /// slightly from the wrapper's own.
        /// </summary>
        public TELLERA.StudentWR.Student[] GetStudentListForFutureStudy(int SemesterSchoolID)
        {
            TELLERA.StudentWR.Student[] aData = null;
            theStudentWSUrl = ALDA_Lib.Com.GetURL(appInfo.Server, path, "StudentWS");

            DataLayerResult dlResult = GetAuthorizationTicket();

            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);
                    if (proxy != null)
                    {
                        m_WsStudentData.Proxy = proxy;
                    }
                    // SemesterSchoolID is the only filter passed besides the ticket.
                    aData = m_WsStudentData.GetStudentListFutureStudy(m_Ticket, SemesterSchoolID);
                }
                catch (Exception err)
                {
                    ALDA_Lib.LogError.Write(err.Message + "\r\n" + err.StackTrace);
                    aData = null;
                }
            }
            return aData;
        }

        /// <summary>
        /// This wrapper calls GetStudentNotInFutureStudyListByClass on the service; the wrapper's
        /// own name differs from it.
        /// </summary>
        public TELLERA.StudentWR.Student[] GetStudentNoInFutureStudyListByClass(int ClassID, int GradeSchoolID)
        {
            TELLERA.StudentWR.Student[] aData = null;
            theStudentWSUrl = ALDA_Lib.Com.GetURL(appInfo.Server, path, "StudentWS");

            DataLayerResult dlResult = GetAuthorizationTicket();

            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);
                    if (proxy != null)
                    {
                        m_WsStudentData.Proxy = proxy;
                    }
                    // ClassID and GradeSchoolID are forwarded in this order.
                    aData = m_WsStudentData.GetStudentNotInFutureStudyListByClass(m_Ticket, ClassID, GradeSchoolID);
                }
                catch (Exception err)
                {
                    ALDA_Lib.LogError.Write(err.Message + "\r\n" + err.StackTrace);
                    aData = null;
                }
            }
            return aData;
        }

        /// <summary>
        /// Sends a graduation date for a class, together with an employee ID and a type string, and
        /// returns the service's integer or -1. It uses the existing theStudentWSUrl.
        /// </summary>
        public int SetupGraduationDate(int ClassID, DateTime gDate, int EmployeeID, string Type)
        {
            int ID = -1;

            DataLayerResult dlResult = GetAuthorizationTicket();

            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);
                    if (proxy != null)
                    {
                        m_WsStudentData.Proxy = proxy;
                    }
                    // All four values go through unchanged. The Type string is not checked against
                    // any list here.
                    ID = m_WsStudentData.SetupGraduationDate(m_Ticket, ClassID, gDate, EmployeeID, Type);
                }
                catch (Exception err)
                {
                    ALDA_Lib.LogError.Write(err.Message + "\r\n" + err.StackTrace);
                    // Failure reports -1, the same as the other ID-returning student wrappers.
                    ID = -1;
                }
            }
            return ID;
        }

        /// <summary>
        /// Takes no filter of its own; only the ticket is sent with the request.
        /// </summary>
        public TELLERA.StudentWR.Student[] GetNewStudentListNotAssignToClass()
        {
            TELLERA.StudentWR.Student[] aData = null;
            theStudentWSUrl = ALDA_Lib.Com.GetURL(appInfo.Server, path, "StudentWS");

            DataLayerResult dlResult = GetAuthorizationTicket();

            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);
                    if (proxy != null)
                    {
                        m_WsStudentData.Proxy = proxy;
                    }
                    // Returns null on failure, so callers cannot tell that apart from a service
                    // that simply returned null.
                    aData = m_WsStudentData.GetNewStudentListNotAssignToClass(m_Ticket);
                }
                catch (Exception err)
                {
                    ALDA_Lib.LogError.Write(err.Message + "\r\n" + err.StackTrace);
                    aData = null;
                }
            }
            return aData;
        }

        /// <summary>
        /// Unlike the other lookups, this returns an ADO.NET DataSet rather than a typed array. It
        /// is still null on failure.
        /// </summary>
        public DataSet GetStudentOutputListForFutureStudy(int SemesterSchoolID)
        {
            DataSet aData = null;
            theStudentWSUrl = ALDA_Lib.Com.GetURL(appInfo.Server, path, "StudentWS");

            DataLayerResult dlResult = GetAuthorizationTicket();

            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);
                    if (proxy != null)
                    {
                        m_WsStudentData.Proxy = proxy;
                    }
                    // The DataSet comes from the service as-is; no tables or columns are checked
                    // here.
                    aData = m_WsStudentData.GetStudentOutputListForFutureStudy(m_Ticket, SemesterSchoolID);
                }
                catch (Exception err)
                {
                    ALDA_Lib.LogError.Write(err.Message + "\r\n" + err.StackTrace);
                    aData = null;
                }
            }
            return aData;
        }

        /// <summary>
        /// Sends a whole array of temp student rows in one call. Failure is reported as 0, not the
        /// -1 used by the other ID-returning wrappers, so callers must test for 0 here.
        /// </summary>
        public int InsertStudent2Temp(TELLERA.StudentWR.StudentTemp[] StudentList, string SchoolNumber,int SemesterID)
        {
            // 0 is returned untouched when the ticket is refused.
            int ID = 0;

            // Here the ticket is requested before the URL is rebuilt. The URL field is refreshed
            // whether or not the ticket succeeds.
            DataLayerResult dlResult = GetAuthorizationTicket();
            theStudentWSUrl = ALDA_Lib.Com.GetURL(appInfo.Server, path, "StudentWS");
            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);
                    if (proxy != null)
                    {
                        m_WsStudentData.Proxy = proxy;
                    }
                    // The full StudentList array, SchoolNumber and SemesterID go in a single
                    // request; there is no batching or per-row handling in this layer.
                    ID = m_WsStudentData.InsertStudent2Temp(m_Ticket, StudentList, SchoolNumber, SemesterID);

                }
                catch (Exception err)
                {
                    ALDA_Lib.LogError.Write(err.Message + "\r\n" + err.StackTrace);
                    // Resets to 0 on an exception, keeping this method's own sentinel.
                    ID = 0;
                }
            }
            return ID;
        }

        /// <summary>
        /// Takes two semester IDs and forwards them as NewSemesterID then SemesterID.
        /// </summary>
        public TELLERA.StudentWR.Student[] GetStudentListBySemester(int NewSemesterID, int SemesterID)
        {
            TELLERA.StudentWR.Student[] aData = null;
            theStudentWSUrl = ALDA_Lib.Com.GetURL(appInfo.Server, path, "StudentWS");

            DataLayerResult dlResult = GetAuthorizationTicket();

            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);
                    if (proxy != null)
                    {
                        m_WsStudentData.Proxy = proxy;
                    }
                    // Swapping the two integer arguments would compile but query the wrong
                    // semesters, so keep this order matched to the service.
                    aData = m_WsStudentData.GetStudentListBySemester(m_Ticket, NewSemesterID, SemesterID);
                }
                catch (Exception err)
                {
                    ALDA_Lib.LogError.Write(err.Message + "\r\n" + err.StackTrace);
                    aData = null;
                }
            }
            return aData;
        }


        /// <summary>
        /// Returns the MyStudent type instead of Student for the same class key used by
        /// GetStudentListByClass.
        /// </summary>
        public TELLERA.StudentWR.MyStudent[] GetMyStudentListByClass(int ClassID)
        {
            TELLERA.StudentWR.MyStudent[] aData = null;
            theStudentWSUrl = ALDA_Lib.Com.GetURL(appInfo.Server, path, "StudentWS");

            DataLayerResult dlResult = GetAuthorizationTicket();

            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);
                    if (proxy != null)
                    {
                        m_WsStudentData.Proxy = proxy;
                    }
                    // ClassID is passed through; null comes back on any failure.
                    aData = m_WsStudentData.GetMyStudentListByClass(m_Ticket, ClassID);
                }
                catch (Exception err)
                {
                    ALDA_Lib.LogError.Write(err.Message + "\r\n" + err.StackTrace);
                    aData = null;
                }
            }
            return aData;
        }


        #region Student Status
        /// <summary>
        /// Fetches the full status list with only the ticket as input; null means failure.
        /// </summary>
        public TELLERA.StudentWR.StudentStatus[] GetStudentStatusList()
        {
            TELLERA.StudentWR.StudentStatus[] aData = null;
            theStudentWSUrl = ALDA_Lib.Com.GetURL(appInfo.Server, path, "StudentWS");

            DataLayerResult dlResult = GetAuthorizationTicket();

            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);
                    if (proxy != null)
                    {
                        m_WsStudentData.Proxy = proxy;
                    }
                    // Nothing in this layer filters or caches the status list.
                    aData = m_WsStudentData.GetStudentStatusList(m_Ticket);
                }
                catch (Exception err)
                {
                    ALDA_Lib.LogError.Write(err.Message + "\r\n" + err.StackTrace);
                    aData = null;
                }
            }
            return aData;
        }

        /// <summary>
        /// Creates a status from a single string and returns its ID, or -1. It depends on
        /// theStudentWSUrl set by an earlier student lookup.
        /// </summary>
        public int InsertStudyStatus(string Status)
        {
            int ID =  - 1;

            DataLayerResult dlResult = GetAuthorizationTicket();

            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);
                    if (proxy != null)
                    {
                        m_WsStudentData.Proxy = proxy;
                    }
                    // The status text is sent unchanged; duplicates or empty strings are not
                    // checked here.
                    ID = m_WsStudentData.InsertStudyStatus(m_Ticket, Status);

                }
                catch (Exception err)
                {
                    ALDA_Lib.LogError.Write(err.Message + "\r\n" + err.StackTrace);
                    // Resets to -1 so a service error and a refused ticket look the same to the
                    // caller.
                    ID = -1;
                }
            }
            return ID;
        }

        /// <summary>
        /// Sends a full StudyStatus object for update and returns the service's integer, or -1 on
        /// failure.
        /// </summary>
        public int UpdateStudyStatus(TELLERA.StudentWR.StudyStatus aStudyStatus)
        {
            int ID = -1;

            DataLayerResult dlResult = GetAuthorizationTicket();

            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);
                    if (proxy != null)
                    {
                        m_WsStudentData.Proxy = proxy;
                    }
                    // Like InsertStudyStatus, this uses whatever theStudentWSUrl currently holds.
                    ID = m_WsStudentData.UpdateStudyStatus(m_Ticket, aStudyStatus);
                }
                catch (Exception err)
                {
                    ALDA_Lib.LogError.Write(err.Message + "\r\n" + err.StackTrace);
                    ID = -1;
                }
            }
            return ID;
        }

        /// <summary>
        /// Reads temp student rows for one GradeTempID; null on failure.
        /// </summary>
        public TELLERA.StudentWR.StudentTemp[] GetStudentTempList(int GradeTempID)
        {
            TELLERA.StudentWR.StudentTemp[] aData = null;
            theStudentWSUrl = ALDA_Lib.Com.GetURL(appInfo.Server, path, "StudentWS");

            DataLayerResult dlResult = GetAuthorizationTicket();

            if (dlResult == DataLayerResult.Success)
            {
                try
                {
                    m_WsStudentData = new TELLERA.StudentWR.StudentWS(theStudentWSUrl);
                    if (proxy != null)
                    {
                        m_WsStudentData.Proxy = proxy;
                    }
                    // GradeTempID is forwarded unchanged to the student service.
                    aData = m_WsStudentData.GetStudentTempList(m_Ticket, GradeTempID);
                }
                catch (Exception err)
                {
                    ALDA_Lib.LogError.Write(err.Message + "\r\n" + err.StackTrace);
                    aData = null;
                }
            }
            return aData;
        }


        #endregion
        #endregion
	}
}
