/*
 * Wraps calls to the timetable, employee and notice web services so that callers get plain return
 * values instead of exceptions. Each method builds a service address from appInfo.Server and path
 * through Com.GetURL and asks GetAuthorizationTicket for a ticket. Only on DataLayerResult.Success
 * does it create a fresh service client, attach the shared proxy when one is set, and forward its
 * arguments after m_Ticket. A refused ticket or any exception during the client call becomes -1
 * for integer methods or null for object and array methods, and exceptions are logged through
 * LogError. The methods share the URL fields and client fields of the partial class and overwrite
 * them on every call. The seven employee methods that insert, update or delete never set
 * theEmployeeWSUrl, so they depend on it already holding an address.
 */
using System;
using System.Windows.Forms;
using System.Security.Principal;
using ALDA_Lib;

namespace TELLERA 
{
	/// <summary>
	/// Summary description for DataLayer.
	/// </summary>
	/// 
	public partial class DataLayer
	{
		/// <summary>
		/// Sends the edited time sheet to the timetable service and returns its integer reply. A
		/// result of -1 means either that no ticket was obtained or that the call threw, and the
		/// caller cannot tell these two cases apart. The steps traced here are repeated by every
		/// method below; only the service, the remote method and the failure value change.
		/// </summary>
		public int UpdateTimeSheet(TELLERA.TimetableWR.TimeSheet aTimeSheet)
		{
			// This default is returned unchanged when GetAuthorizationTicket does not report
			// Success, because the whole request is then skipped.
			int result=-1;
			// The address is recomputed on each call from appInfo.Server and path, so a server
			// change made between calls takes effect at once. It is stored in the shared field
			// even when the ticket request then fails.
			theTimetableWSUrl= Com.GetURL(appInfo.Server,path,"TimetableWS");
			DataLayerResult dlResult;
			// This call and the URL lookup sit outside the try block, so anything they throw
			// reaches the caller instead of being logged and mapped to -1.
			dlResult = this.GetAuthorizationTicket();

			// Only Success lets the request go out; any other DataLayerResult leaves result at -1.
			if (dlResult == DataLayerResult.Success)
			{
				try
				{
					// A new client is created on each call and replaces the one left in
					// m_WsTimetableData by the previous call. No client settings carry over except
					// those set just below.
					m_WsTimetableData = new TELLERA.TimetableWR.TimetableWS(theTimetableWSUrl);
					// With no proxy configured the client keeps its default proxy handling;
					// otherwise the shared proxy is attached before the request is sent.
					if(proxy!=null)
					{
						m_WsTimetableData.Proxy=this.proxy;
					}
					// m_Ticket goes first, as in every remote call in this file, and it is read
					// only after the ticket request has reported Success.
					result = m_WsTimetableData.UpdateTimeSheet(m_Ticket,aTimeSheet);
				}
				catch (Exception ex)
				{
					// The message and stack trace are joined with CR LF into one log entry, and
					// the exception goes no further than this method.
					LogError.Write(ex.Message+"\r\n"+ex.StackTrace);
					result = -1;
				}
			}
			return result;
		}

		/// <summary>
		/// Asks the timetable service to delete a time sheet. Only the ticket is sent, so the
		/// service decides from the ticket alone which sheet is removed. Returns the service reply
		/// or -1.
		/// </summary>
		public int DeleteTimeSheet()
		{
			int result=-1;
			theTimetableWSUrl= Com.GetURL(appInfo.Server,path,"TimetableWS");
			DataLayerResult dlResult;
			dlResult = this.GetAuthorizationTicket();

			if (dlResult == DataLayerResult.Success)
			{
				try
				{
					m_WsTimetableData = new TELLERA.TimetableWR.TimetableWS(theTimetableWSUrl);
					if(proxy!=null)
					{
						m_WsTimetableData.Proxy=this.proxy;
					}
					result = m_WsTimetableData.DeleteTimeSheet(m_Ticket);
				}
				catch (Exception ex)
				{
					LogError.Write(ex.Message+"\r\n"+ex.StackTrace);
					result = -1;
				}
			}
			return result;
		}

		/// <summary>
		/// Returns the days of the given timetable, or null when the ticket is refused or the call
		/// fails. For example, GetDayListByTimetable(3) with the server unreachable logs the error
		/// and yields null rather than an empty array, so callers must check for null before
		/// indexing.
		/// </summary>
		public TELLERA.TimetableWR.eDay[] GetDayListByTimetable(int TimetableID)
		{
			TELLERA.TimetableWR.eDay[] result=null;
			theTimetableWSUrl= Com.GetURL(appInfo.Server,path,"TimetableWS");
			DataLayerResult dlResult;
			dlResult = this.GetAuthorizationTicket();
			if (dlResult == DataLayerResult.Success)
			{
				try
				{
					m_WsTimetableData = new TELLERA.TimetableWR.TimetableWS(theTimetableWSUrl);
					if(proxy!=null)
					{
						m_WsTimetableData.Proxy=this.proxy;
					}
					result = m_WsTimetableData.GetDayListByTimetable(m_Ticket, TimetableID);
				}
				catch (Exception ex)
				{
					LogError.Write(ex.Message+"\r\n"+ex.StackTrace);
					result = null;
				}
			}
			return result;
		}

		/// <summary>
		/// Fetches one day by DayID through the same ticket, client and proxy steps as
		/// UpdateTimeSheet. Null means either no ticket or a logged exception.
		/// </summary>
		public TELLERA.TimetableWR.eDay GetDayDetails(int DayID)
		{
			TELLERA.TimetableWR.eDay result=null;
			theTimetableWSUrl= Com.GetURL(appInfo.Server,path,"TimetableWS");
			DataLayerResult dlResult;
			dlResult = this.GetAuthorizationTicket();
			if (dlResult == DataLayerResult.Success)
			{
				try
				{
					m_WsTimetableData = new TELLERA.TimetableWR.TimetableWS(theTimetableWSUrl);
					if(proxy!=null)
					{
						m_WsTimetableData.Proxy=this.proxy;
					}
					result = m_WsTimetableData.GetDayDetails(m_Ticket, DayID);
				}
				catch (Exception ex)
				{
					LogError.Write(ex.Message+"\r\n"+ex.StackTrace);
					result = null;
				}
			}
			return result;
		}

		/// <summary>
		/// Takes no filter, so the list the service returns depends only on the ticket. Returns
		/// null on failure.
		/// </summary>
		public TELLERA.TimetableWR.DayTemp[] GetDayTempList()
		{
			TELLERA.TimetableWR.DayTemp[] result=null;
			theTimetableWSUrl= Com.GetURL(appInfo.Server,path,"TimetableWS");
			DataLayerResult dlResult;
			dlResult = this.GetAuthorizationTicket();
			if (dlResult == DataLayerResult.Success)
			{
				try
				{
					m_WsTimetableData = new TELLERA.TimetableWR.TimetableWS(theTimetableWSUrl);
					if(proxy!=null)
					{
						m_WsTimetableData.Proxy=this.proxy;
					}
					result = m_WsTimetableData.GetDayTempList(m_Ticket);
				}
				catch (Exception ex)
				{
					LogError.Write(ex.Message+"\r\n"+ex.StackTrace);
					result = null;
				}
			}
			return result;
		}

		/// <summary>
		/// Gets the session list for one day, sending m_Ticket and then DayID. Returns null when
		/// the ticket is refused or the call throws.
		/// </summary>
		public TELLERA.TimetableWR.Session[] GetSessionListByDay(int DayID)
		{
			TELLERA.TimetableWR.Session[] result=null;
			theTimetableWSUrl= Com.GetURL(appInfo.Server,path,"TimetableWS");
			DataLayerResult dlResult;
			dlResult = this.GetAuthorizationTicket();
			if (dlResult == DataLayerResult.Success)
			{
				try
				{
					m_WsTimetableData = new TELLERA.TimetableWR.TimetableWS(theTimetableWSUrl);
					if(proxy!=null)
					{
						m_WsTimetableData.Proxy=this.proxy;
					}
					result = m_WsTimetableData.GetSessionListByDay(m_Ticket, DayID);
				}
				catch (Exception ex)
				{
					LogError.Write(ex.Message+"\r\n"+ex.StackTrace);
					result = null;
				}
			}
			return result;
		}

		/// <summary>
		/// Has the same request shape as GetSessionListByDay but returns the service's MySession
		/// records for the day. The two remote methods are separate calls, and neither result is
		/// derived from the other here.
		/// </summary>
		public TELLERA.TimetableWR.MySession[] GetMySessionListByDay(int DayID)
		{
			TELLERA.TimetableWR.MySession[] result=null;
			theTimetableWSUrl= Com.GetURL(appInfo.Server,path,"TimetableWS");
			DataLayerResult dlResult;
			dlResult = this.GetAuthorizationTicket();
			if (dlResult == DataLayerResult.Success)
			{
				try
				{
					m_WsTimetableData = new TELLERA.TimetableWR.TimetableWS(theTimetableWSUrl);
					if(proxy!=null)
					{
						m_WsTimetableData.Proxy=this.proxy;
					}
					result = m_WsTimetableData.GetMySessionListByDay(m_Ticket, DayID);
				}
				catch (Exception ex)
				{
					LogError.Write(ex.Message+"\r\n"+ex.StackTrace);
					result = null;
				}
			}
			return result;
		}

		/// <summary>
		/// Returns one session by SessionID, or null on failure. The client field is overwritten as
		/// in the other timetable methods.
		/// </summary>
		public TELLERA.TimetableWR.Session GetSessionDetails(int SessionID)
		{
			TELLERA.TimetableWR.Session result=null;
			theTimetableWSUrl= Com.GetURL(appInfo.Server,path,"TimetableWS");
			DataLayerResult dlResult;
			dlResult = this.GetAuthorizationTicket();
			if (dlResult == DataLayerResult.Success)
			{
				try
				{
					m_WsTimetableData = new TELLERA.TimetableWR.TimetableWS(theTimetableWSUrl);
					if(proxy!=null)
					{
						m_WsTimetableData.Proxy=this.proxy;
					}
					result = m_WsTimetableData.GetSessionDetails(m_Ticket, SessionID);
				}
				catch (Exception ex)
				{
					LogError.Write(ex.Message+"\r\n"+ex.StackTrace);
					result = null;
				}
			}
			return result;
		}

		/// <summary>
		/// Sends the modified session to the service and returns its integer reply, or -1 without a
		/// ticket or after a logged exception. The session object is passed as given, with no
		/// fields checked before sending.
		/// </summary>
		public int UpdateSession(TELLERA.TimetableWR.Session aSession)
		{
			int result=-1;
			theTimetableWSUrl= Com.GetURL(appInfo.Server,path,"TimetableWS");
			DataLayerResult dlResult;
			dlResult = this.GetAuthorizationTicket();

			if (dlResult == DataLayerResult.Success)
			{
				try
				{
					m_WsTimetableData = new TELLERA.TimetableWR.TimetableWS(theTimetableWSUrl);
					if(proxy!=null)
					{
						m_WsTimetableData.Proxy=this.proxy;
					}
					result = m_WsTimetableData.UpdateSession(m_Ticket,aSession);
				}
				catch (Exception ex)
				{
					LogError.Write(ex.Message+"\r\n"+ex.StackTrace);
					result = -1;
				}
			}
			return result;
		}

		/// <summary>
		/// Lists the sessions of a whole timetable, with the same null-on-failure rule as the
		/// per-day lists.
		/// </summary>
		public TELLERA.TimetableWR.Session[] GetSessionListByTimetable(int TimetableID)
		{
			TELLERA.TimetableWR.Session[] result=null;
			theTimetableWSUrl= Com.GetURL(appInfo.Server,path,"TimetableWS");
			DataLayerResult dlResult;
			dlResult = this.GetAuthorizationTicket();

			if (dlResult == DataLayerResult.Success)
			{
				try
				{
					m_WsTimetableData = new TELLERA.TimetableWR.TimetableWS(theTimetableWSUrl);
					if(proxy!=null)
					{
						m_WsTimetableData.Proxy=this.proxy;
					}
					result = m_WsTimetableData.GetSessionListByTimetable(m_Ticket, TimetableID);
				}
				catch (Exception ex)
				{
					LogError.Write(ex.Message+"\r\n"+ex.StackTrace);
					result = null;
				}
			}
			return result;
		}

		/// <summary>
		/// Forwards the four ids after the ticket in the order day, session, employee, semester.
		/// Swapping two of the int arguments would still compile but would ask for a different
		/// status. A status of -1 from the service cannot be told apart from a refused ticket or a
		/// thrown call.
		/// </summary>
		public int GetTeacherStatusByDaySession(int DayTempID, int SessionTempID, int EmployeeID, int SemesterID)
		{
			int result=-1;
			theTimetableWSUrl= Com.GetURL(appInfo.Server,path,"TimetableWS");
			DataLayerResult dlResult;
			dlResult = this.GetAuthorizationTicket();

			if (dlResult == DataLayerResult.Success)
			{
				try
				{
					m_WsTimetableData = new TELLERA.TimetableWR.TimetableWS(theTimetableWSUrl);
					if(proxy!=null)
					{
						m_WsTimetableData.Proxy=this.proxy;
					}
					result = m_WsTimetableData.GetTeacherStatusByDaySession(m_Ticket, DayTempID, SessionTempID, EmployeeID, SemesterID);
				}
				catch (Exception ex)
				{
					LogError.Write(ex.Message+"\r\n"+ex.StackTrace);
					result = -1;
				}
			}
			return result;
		}

		/// <summary>
		/// Returns MySession records for one class on one day, with ClassID passed before
		/// DayTempID. Returns null on failure.
		/// </summary>
		public TELLERA.TimetableWR.MySession[] GetMySessionListByClassDay(int ClassID, int DayTempID)
		{
			TELLERA.TimetableWR.MySession[] result=null;
			theTimetableWSUrl= Com.GetURL(appInfo.Server,path,"TimetableWS");
			DataLayerResult dlResult;
			dlResult = this.GetAuthorizationTicket();
			if (dlResult == DataLayerResult.Success)
			{
				try
				{
					m_WsTimetableData = new TELLERA.TimetableWR.TimetableWS(theTimetableWSUrl);
					if(proxy!=null)
					{
						m_WsTimetableData.Proxy=this.proxy;
					}
					result = m_WsTimetableData.GetMySessionListByClassDay(m_Ticket, ClassID, DayTempID);
				}
				catch (Exception ex)
				{
					LogError.Write(ex.Message+"\r\n"+ex.StackTrace);
					result = null;
				}
			}
			return result;
		}

		/// <summary>
		/// Returns the session groups for a grade, or null when the ticket is refused or the call
		/// throws.
		/// </summary>
		public TELLERA.TimetableWR.SessionGroup[] GetSessionGroupListByGrade(int GradeID)
		{
			TELLERA.TimetableWR.SessionGroup[] result=null;
			theTimetableWSUrl= Com.GetURL(appInfo.Server,path,"TimetableWS");
			DataLayerResult dlResult;
			dlResult = this.GetAuthorizationTicket();
			if (dlResult == DataLayerResult.Success)
			{
				try
				{
					m_WsTimetableData = new TELLERA.TimetableWR.TimetableWS(theTimetableWSUrl);
					if(proxy!=null)
					{
						m_WsTimetableData.Proxy=this.proxy;
					}
					result = m_WsTimetableData.GetSessionGroupListByGrade(m_Ticket, GradeID);
				}
				catch (Exception ex)
				{
					LogError.Write(ex.Message+"\r\n"+ex.StackTrace);
					result = null;
				}
			}
			return result;
		}

		/// <summary>
		/// Returns every week the service reports for the ticket. On failure it returns null, not
		/// an empty array.
		/// </summary>
		public TELLERA.TimetableWR.Week[] GetWeekList()
		{
			TELLERA.TimetableWR.Week[] result=null;
			theTimetableWSUrl= Com.GetURL(appInfo.Server,path,"TimetableWS");
			DataLayerResult dlResult;
			dlResult = this.GetAuthorizationTicket();
			if (dlResult == DataLayerResult.Success)
			{
				try
				{
					m_WsTimetableData = new TELLERA.TimetableWR.TimetableWS(theTimetableWSUrl);
					if(proxy!=null)
					{
						m_WsTimetableData.Proxy=this.proxy;
					}
					result = m_WsTimetableData.GetWeekList(m_Ticket);
				}
				catch (Exception ex)
				{
					LogError.Write(ex.Message+"\r\n"+ex.StackTrace);
					result = null;
				}
			}
			return result;
		}

		/// <summary>
		/// Passes NoWeek straight through with no range check, so zero or a negative count reaches
		/// the service as it is. Returns the reply or -1.
		/// </summary>
		public int InsertWeeks(int NoWeek)
		{
			int result=-1;
			theTimetableWSUrl= Com.GetURL(appInfo.Server,path,"TimetableWS");
			DataLayerResult dlResult;
			dlResult = this.GetAuthorizationTicket();

			if (dlResult == DataLayerResult.Success)
			{
				try
				{
					m_WsTimetableData = new TELLERA.TimetableWR.TimetableWS(theTimetableWSUrl);
					if(proxy!=null)
					{
						m_WsTimetableData.Proxy=this.proxy;
					}
					result = m_WsTimetableData.InsertWeeks(m_Ticket,NoWeek);
				}
				catch (Exception ex)
				{
					LogError.Write(ex.Message+"\r\n"+ex.StackTrace);
					result = -1;
				}
			}
			return result;
		}

		/// <summary>
		/// Inserts a single week, sending nothing beyond the ticket. Returns the service's integer
		/// or -1.
		/// </summary>
		public int InsertWeek()
		{
			int result=-1;
			theTimetableWSUrl= Com.GetURL(appInfo.Server,path,"TimetableWS");
			DataLayerResult dlResult;
			dlResult = this.GetAuthorizationTicket();

			if (dlResult == DataLayerResult.Success)
			{
				try
				{
					m_WsTimetableData = new TELLERA.TimetableWR.TimetableWS(theTimetableWSUrl);
					if(proxy!=null)
					{
						m_WsTimetableData.Proxy=this.proxy;
					}
					result = m_WsTimetableData.InsertWeek(m_Ticket);
				}
				catch (Exception ex)
				{
					LogError.Write(ex.Message+"\r\n"+ex.StackTrace);
					result = -1;
				}
			}
			return result;
		}

		/// <summary>
		/// Deletes a week that the service chooses, since only the ticket is sent. Returns -1 on a
		/// refused ticket or a logged exception.
		/// </summary>
		public int DeleteWeek()
		{
			int result=-1;
			theTimetableWSUrl= Com.GetURL(appInfo.Server,path,"TimetableWS");
			DataLayerResult dlResult;
			dlResult = this.GetAuthorizationTicket();

			if (dlResult == DataLayerResult.Success)
			{
				try
				{
					m_WsTimetableData = new TELLERA.TimetableWR.TimetableWS(theTimetableWSUrl);
					if(proxy!=null)
					{
						m_WsTimetableData.Proxy=this.proxy;
					}
					result = m_WsTimetableData.DeleteWeek(m_Ticket);
				}
				catch (Exception ex)
				{
					LogError.Write(ex.Message+"\r\n"+ex.StackTrace);
					result = -1;
				}
			}
			return result;
		}

		/// <summary>
		/// This is the first of the employee read methods, each of which assigns theEmployeeWSUrl
		/// before use. The employee write methods further down rely on that stored value. Returns
		/// the full list or null.
		/// </summary>
		public TELLERA.EmployeeWR.Employee[] GetEmployeeList()
		{
			TELLERA.EmployeeWR.Employee[] result=null;
			theEmployeeWSUrl= Com.GetURL(appInfo.Server,path,"EmployeeWS");
			DataLayerResult dlResult;
			dlResult = this.GetAuthorizationTicket();
			if (dlResult == DataLayerResult.Success)
			{
				try
				{
					m_WsEmployeeData = new TELLERA.EmployeeWR.EmployeeWS(theEmployeeWSUrl);
					if(proxy!=null)
					{
						m_WsEmployeeData.Proxy=this.proxy;
					}
					result = m_WsEmployeeData.GetEmployeeList(m_Ticket);
				}
				catch (Exception ex)
				{
					LogError.Write(ex.Message+"\r\n"+ex.StackTrace);
					result = null;
				}
			}
			return result;
		}

		/// <summary>
		/// Returns the employees linked to SubjectID, or null on failure.
		/// </summary>
		public TELLERA.EmployeeWR.Employee[] GetEmployeeListBySubject(int SubjectID)
		{
			TELLERA.EmployeeWR.Employee[] result=null;
			theEmployeeWSUrl= Com.GetURL(appInfo.Server,path,"EmployeeWS");
			DataLayerResult dlResult;
			dlResult = this.GetAuthorizationTicket();
			if (dlResult == DataLayerResult.Success)
			{
				try
				{
					m_WsEmployeeData = new TELLERA.EmployeeWR.EmployeeWS(theEmployeeWSUrl);
					if(proxy!=null)
					{
						m_WsEmployeeData.Proxy=this.proxy;
					}
					result = m_WsEmployeeData.GetEmployeeListBySubject(m_Ticket, SubjectID);
				}
				catch (Exception ex)
				{
					LogError.Write(ex.Message+"\r\n"+ex.StackTrace);
					result = null;
				}
			}
			return result;
		}

		/// <summary>
		/// Queries the employee service with no parameters, so the result depends only on the
		/// ticket. Returns null on failure.
		/// </summary>
		public TELLERA.EmployeeWR.Employee[] GetEmployeeNotInSubjectGroupList()
		{
			TELLERA.EmployeeWR.Employee[] result=null;
			theEmployeeWSUrl= Com.GetURL(appInfo.Server,path,"EmployeeWS");
			DataLayerResult dlResult;
			dlResult = this.GetAuthorizationTicket();
			if (dlResult == DataLayerResult.Success)
			{
				try
				{
					m_WsEmployeeData = new TELLERA.EmployeeWR.EmployeeWS(theEmployeeWSUrl);
					if(proxy!=null)
					{
						m_WsEmployeeData.Proxy=this.proxy;
					}
					result = m_WsEmployeeData.GetEmployeeNotInSubjectGroupList(m_Ticket);
				}
				catch (Exception ex)
				{
					LogError.Write(ex.Message+"\r\n"+ex.StackTrace);
					result = null;
				}
			}
			return result;
		}

		/// <summary>
		/// Another ticket-only employee list that returns whatever array the service sends, or null
		/// on failure.
		/// </summary>
		public TELLERA.EmployeeWR.Employee[] GetNoOfficeEmployeeList()
		{
			TELLERA.EmployeeWR.Employee[] result=null;
			theEmployeeWSUrl= Com.GetURL(appInfo.Server,path,"EmployeeWS");
			DataLayerResult dlResult;
			dlResult = this.GetAuthorizationTicket();
			if (dlResult == DataLayerResult.Success)
			{
				try
				{
					m_WsEmployeeData = new TELLERA.EmployeeWR.EmployeeWS(theEmployeeWSUrl);
					if(proxy!=null)
					{
						m_WsEmployeeData.Proxy=this.proxy;
					}
					result = m_WsEmployeeData.GetNoOfficeEmployeeList(m_Ticket);
				}
				catch (Exception ex)
				{
					LogError.Write(ex.Message+"\r\n"+ex.StackTrace);
					result = null;
				}
			}
			return result;
		}

		/// <summary>
		/// A ticket-only list following the same pattern. It returns null when the ticket request
		/// fails or the call throws, for example on a timeout, after the error is logged.
		/// </summary>
		public TELLERA.EmployeeWR.Employee[] GetNoUserAccountEmployeeList()
		{
			TELLERA.EmployeeWR.Employee[] result=null;
			theEmployeeWSUrl= Com.GetURL(appInfo.Server,path,"EmployeeWS");
			DataLayerResult dlResult;
			dlResult = this.GetAuthorizationTicket();
			if (dlResult == DataLayerResult.Success)
			{
				try
				{
					m_WsEmployeeData = new TELLERA.EmployeeWR.EmployeeWS(theEmployeeWSUrl);
					if(proxy!=null)
					{
						m_WsEmployeeData.Proxy=this.proxy;
					}
					result = m_WsEmployeeData.GetNoUserAccountEmployeeList(m_Ticket);
				}
				catch (Exception ex)
				{
					LogError.Write(ex.Message+"\r\n"+ex.StackTrace);
					result = null;
				}
			}
			return result;
		}

		/// <summary>
		/// Returns the employees for RoomID, or null on failure.
		/// </summary>
		public TELLERA.EmployeeWR.Employee[] GetEmployeeListByRoom(int RoomID)
		{
			TELLERA.EmployeeWR.Employee[] result=null;
			theEmployeeWSUrl= Com.GetURL(appInfo.Server,path,"EmployeeWS");
			DataLayerResult dlResult;
			dlResult = this.GetAuthorizationTicket();
			if (dlResult == DataLayerResult.Success)
			{
				try
				{
					m_WsEmployeeData = new TELLERA.EmployeeWR.EmployeeWS(theEmployeeWSUrl);
					if(proxy!=null)
					{
						m_WsEmployeeData.Proxy=this.proxy;
					}
					result = m_WsEmployeeData.GetEmployeeListByRoom(m_Ticket, RoomID);
				}
				catch (Exception ex)
				{
					LogError.Write(ex.Message+"\r\n"+ex.StackTrace);
					result = null;
				}
			}
			return result;
		}

		/// <summary>
		/// Looks up one employee by EID. Null covers both a refused ticket and a logged exception.
		/// </summary>
		public TELLERA.EmployeeWR.Employee GetEmployeeDetails(int EID)
		{
			TELLERA.EmployeeWR.Employee result=null;
			theEmployeeWSUrl= Com.GetURL(appInfo.Server,path,"EmployeeWS");
			DataLayerResult dlResult;
			dlResult = this.GetAuthorizationTicket();
			if (dlResult == DataLayerResult.Success)
			{
				try
				{
					m_WsEmployeeData = new TELLERA.EmployeeWR.EmployeeWS(theEmployeeWSUrl);
					if(proxy!=null)
					{
						m_WsEmployeeData.Proxy=this.proxy;
					}
					result = m_WsEmployeeData.GetEmployeeDetails(m_Ticket, EID);
				}
				catch (Exception ex)
				{
					LogError.Write(ex.Message+"\r\n"+ex.StackTrace);
					result = null;
				}
			}
			return result;
		}

		/// <summary>
		/// Sends a new employee together with GenerateBarcode, which is forwarded unchanged as an
		/// int. Returns the service reply or -1.
		/// </summary>
		public int InsertEmployee(TELLERA.EmployeeWR.Employee aEmployee, int GenerateBarcode)
		{
			int result=-1;
			// No URL is computed here; the client is built from whatever theEmployeeWSUrl already
			// holds. That can be an outdated address if appInfo.Server or path changed after the
			// field was last stored.
			DataLayerResult dlResult;
			dlResult = this.GetAuthorizationTicket();

			if (dlResult == DataLayerResult.Success)
			{
				try
				{
					m_WsEmployeeData = new TELLERA.EmployeeWR.EmployeeWS(theEmployeeWSUrl);
					if(proxy!=null)
					{
						m_WsEmployeeData.Proxy=this.proxy;
					}
					result = m_WsEmployeeData.InsertEmployee(m_Ticket, aEmployee, GenerateBarcode);
				}
				catch (Exception ex)
				{
					LogError.Write(ex.Message+"\r\n"+ex.StackTrace);
					result = -1;
				}
			}
			return result;
		}

		/// <summary>
		/// Updates the employee's office through the service. Like InsertEmployee, it reuses the
		/// stored theEmployeeWSUrl. Returns -1 on failure.
		/// </summary>
		public int UpdateEmployeeOffice(TELLERA.EmployeeWR.Employee aEmployee)
		{
			int result=-1;
			DataLayerResult dlResult;
			dlResult = this.GetAuthorizationTicket();

			if (dlResult == DataLayerResult.Success)
			{
				try
				{
					m_WsEmployeeData = new TELLERA.EmployeeWR.EmployeeWS(theEmployeeWSUrl);
					if(proxy!=null)
					{
						m_WsEmployeeData.Proxy=this.proxy;
					}
					result = m_WsEmployeeData.UpdateEmployeeOffice(m_Ticket, aEmployee);
				}
				catch (Exception ex)
				{
					LogError.Write(ex.Message+"\r\n"+ex.StackTrace);
					result = -1;
				}
			}
			return result;
		}

		/// <summary>
		/// Performs a general employee update, reusing the stored employee URL. Returns the reply
		/// or -1.
		/// </summary>
		public int UpdateEmployee(TELLERA.EmployeeWR.Employee aEmployee)
		
		{
			int result=-1;
			DataLayerResult dlResult;
			dlResult = this.GetAuthorizationTicket();

			if (dlResult == DataLayerResult.Success)
			{
				try
				{
					m_WsEmployeeData = new TELLERA.EmployeeWR.EmployeeWS(theEmployeeWSUrl);
					if(proxy!=null)
					{
						m_WsEmployeeData.Proxy=this.proxy;
					}
					result = m_WsEmployeeData.UpdateEmployee(m_Ticket, aEmployee);
				}
				catch (Exception ex)
				{
					LogError.Write(ex.Message+"\r\n"+ex.StackTrace);
					result = -1;
				}
			}
			return result;
		}

		/// <summary>
		/// Returns the employees the service's head-teacher query gives for ClassID, or null on
		/// failure.
		/// </summary>
		public TELLERA.EmployeeWR.Employee[] GetNoHeadTeacherEmployeeList(int ClassID)
		{
			TELLERA.EmployeeWR.Employee[] result=null;
			theEmployeeWSUrl= Com.GetURL(appInfo.Server,path,"EmployeeWS");
			DataLayerResult dlResult;
			dlResult = this.GetAuthorizationTicket();
			if (dlResult == DataLayerResult.Success)
			{
				try
				{
					m_WsEmployeeData = new TELLERA.EmployeeWR.EmployeeWS(theEmployeeWSUrl);
					if(proxy!=null)
					{
						m_WsEmployeeData.Proxy=this.proxy;
					}
					result = m_WsEmployeeData.GetNoHeadTeacherEmployeeList(m_Ticket, ClassID);
				}
				catch (Exception ex)
				{
					LogError.Write(ex.Message+"\r\n"+ex.StackTrace);
					result = null;
				}
			}
			return result;
		}

		/// <summary>
		/// Forwards SubjectID and SemesterID, in that order, to the service method
		/// GetEmployeeTotalSessionPWList, whose name differs from this wrapper's. Returns null on
		/// failure.
		/// </summary>
		public TELLERA.EmployeeWR.MyEmployee[] GetEmployeeTotalSessionList(int SubjectID, int SemesterID)
		{
			TELLERA.EmployeeWR.MyEmployee[] result=null;
			theEmployeeWSUrl= Com.GetURL(appInfo.Server,path,"EmployeeWS");
			DataLayerResult dlResult;
			dlResult = this.GetAuthorizationTicket();
			if (dlResult == DataLayerResult.Success)
			{
				try
				{
					m_WsEmployeeData = new TELLERA.EmployeeWR.EmployeeWS(theEmployeeWSUrl);
					if(proxy!=null)
					{
						m_WsEmployeeData.Proxy=this.proxy;
					}
					result = m_WsEmployeeData.GetEmployeeTotalSessionPWList(m_Ticket, SubjectID, SemesterID);
				}
				catch (Exception ex)
				{
					LogError.Write(ex.Message+"\r\n"+ex.StackTrace);
					result = null;
				}
			}
			return result;
		}

		/// <summary>
		/// Inserts one employee-subject link using the stored employee URL. Returns -1 on failure.
		/// </summary>
		public int InsertEmployeeSubject(TELLERA.EmployeeWR.EmployeeSubject aEmployeeSubject)
		{
			int result=-1;
			DataLayerResult dlResult;
			dlResult = this.GetAuthorizationTicket();

			if (dlResult == DataLayerResult.Success)
			{
				try
				{
					m_WsEmployeeData = new TELLERA.EmployeeWR.EmployeeWS(theEmployeeWSUrl);
					if(proxy!=null)
					{
						m_WsEmployeeData.Proxy=this.proxy;
					}
					result = m_WsEmployeeData.InsertEmployeeSubject(m_Ticket, aEmployeeSubject);
				}
				catch (Exception ex)
				{
					LogError.Write(ex.Message+"\r\n"+ex.StackTrace);
					result = -1;
				}
			}
			return result;
		}

		/// <summary>
		/// Sends only EmployeeID, so the service decides which subject links of that employee are
		/// removed. Reuses the stored URL and returns the reply or -1.
		/// </summary>
		public int DeleteEmployeeSubject(int EmployeeID)
		{
			int result=-1;
			DataLayerResult dlResult;
			dlResult = this.GetAuthorizationTicket();

			if (dlResult == DataLayerResult.Success)
			{
				try
				{
					m_WsEmployeeData = new TELLERA.EmployeeWR.EmployeeWS(theEmployeeWSUrl);
					if(proxy!=null)
					{
						m_WsEmployeeData.Proxy=this.proxy;
					}
					result = m_WsEmployeeData.DeleteEmployeeSubject(m_Ticket, EmployeeID);
				}
				catch (Exception ex)
				{
					LogError.Write(ex.Message+"\r\n"+ex.StackTrace);
					result = -1;
				}
			}
			return result;
		}

		/// <summary>
		/// Returns the position list from the employee service; this read method does refresh
		/// theEmployeeWSUrl. Returns null on failure.
		/// </summary>
		public TELLERA.EmployeeWR.Position[] GetPositionList()
		{
			TELLERA.EmployeeWR.Position[] result=null;
			theEmployeeWSUrl= Com.GetURL(appInfo.Server,path,"EmployeeWS");
			DataLayerResult dlResult;
			dlResult = this.GetAuthorizationTicket();
			if (dlResult == DataLayerResult.Success)
			{
				try
				{
					m_WsEmployeeData = new TELLERA.EmployeeWR.EmployeeWS(theEmployeeWSUrl);
					if(proxy!=null)
					{
						m_WsEmployeeData.Proxy=this.proxy;
					}
					result = m_WsEmployeeData.GetPositionList(m_Ticket);
				}
				catch (Exception ex)
				{
					LogError.Write(ex.Message+"\r\n"+ex.StackTrace);
					result = null;
				}
			}
			return result;
		}

		/// <summary>
		/// Inserts a position using the address left in theEmployeeWSUrl. Returns the reply or -1.
		/// </summary>
		public int InsertPosition(TELLERA.EmployeeWR.Position aPosition)
		{
			int result=-1;
			DataLayerResult dlResult;
			dlResult = this.GetAuthorizationTicket();

			if (dlResult == DataLayerResult.Success)
			{
				try
				{
					m_WsEmployeeData = new TELLERA.EmployeeWR.EmployeeWS(theEmployeeWSUrl);
					if(proxy!=null)
					{
						m_WsEmployeeData.Proxy=this.proxy;
					}
					result = m_WsEmployeeData.InsertPosition(m_Ticket, aPosition);
				}
				catch (Exception ex)
				{
					LogError.Write(ex.Message+"\r\n"+ex.StackTrace);
					result = -1;
				}
			}
			return result;
		}

		/// <summary>
		/// Updates a position, with the same URL reuse and -1 failure value as InsertPosition.
		/// </summary>
		public int UpdatePosition(TELLERA.EmployeeWR.Position aPosition)
		{
			int result=-1;
			DataLayerResult dlResult;
			dlResult = this.GetAuthorizationTicket();

			if (dlResult == DataLayerResult.Success)
			{
				try
				{
					m_WsEmployeeData = new TELLERA.EmployeeWR.EmployeeWS(theEmployeeWSUrl);
					if(proxy!=null)
					{
						m_WsEmployeeData.Proxy=this.proxy;
					}
					result = m_WsEmployeeData.UpdatePosition(m_Ticket, aPosition);
				}
				catch (Exception ex)
				{
					LogError.Write(ex.Message+"\r\n"+ex.StackTrace);
					result = -1;
				}
			}
			return result;
		}

		/// <summary>
		/// The only notice call here. It stores the notice service address in theNoticeWSUrl, then
		/// follows the same ticket, client and proxy steps as the other read methods. Returns the
		/// notices or null.
		/// </summary>
		public TELLERA.NoticeWR.Notice[] GetNoticeList()
		{
			TELLERA.NoticeWR.Notice[] result=null;
			theNoticeWSUrl= Com.GetURL(appInfo.Server,path,"NoticeWS");
			DataLayerResult dlResult;
			dlResult = this.GetAuthorizationTicket();

			if (dlResult == DataLayerResult.Success)
			{
				
				try
				{
					m_WsNoticeData = new TELLERA.NoticeWR.NoticeWS(theNoticeWSUrl);
					if(proxy!=null)
					{
						m_WsNoticeData.Proxy=this.proxy;
					}
					result = m_WsNoticeData.GetNoticeList(m_Ticket);
				}
				catch (Exception ex)
				{
					LogError.Write(ex.Message+"\r\n"+ex.StackTrace);
					result = null;
				}
			}
			return result;
		}
	}
}
