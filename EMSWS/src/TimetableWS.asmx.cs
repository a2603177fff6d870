/*
 * Exposes timetable, timesheet, day, session, session-group and week data as SOAP web methods over
 * thin database manager classes. Every method first passes the caller's ticket to IsTicketValid
 * and returns a sentinel on failure: null for object results, -1 for integer results. Otherwise it
 * creates a new manager for that one call and either returns its integer result unchanged or turns
 * each returned data row into a transfer object. No state is shared between calls except the
 * application cache that IsTicketValid reads.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.Services;

namespace EMSWS
{
	[WebService(Namespace="http://www.torveZa.com")]
	public class TimetableWS : System.Web.Services.WebService
	{
		/// <summary>
		/// InitializeComponent is empty, so construction does no work beyond the base WebService
		/// setup.
		/// </summary>
		public TimetableWS()
		{
			InitializeComponent();
		}

		#region Component Designer generated code
		/// <summary>
		/// Only ever assigned null in this class, so Dispose finds nothing of its own to release.
		/// </summary>
		private IContainer components = null;
				
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Because components stays null here, this branch is skipped and only the base
			// disposal runs.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);		
		}
		#endregion

		[WebMethod]
		public Timetable[] GetTimetableListByClass(string ticket, int ClassID)
		{
			// An invalid ticket gives null, the same value as a null table from the database
			// layer, so the caller cannot tell the two apart.
			if (IsTicketValid(ticket) == false) {return null;}

			TimetableDB aMan = new TimetableDB();
			DataTable dt =  aMan.GetTimetableListByClass(ClassID);

			Timetable[] Result;
			if (dt!=null) // Fill Result Array
			{
				// The array is sized from the row count, so an empty table gives an empty array,
				// not null; for example 3 rows give 3 Timetable objects in row order.
				Result = new Timetable[dt.Rows.Count];
				for (int k=0; k<dt.Rows.Count; k++)
				{
					Result[k] = new Timetable(dt.Rows[k]);
				}
				return Result;
			}
			return null;
		}

		[WebMethod]
		public Timetable GetTimetableDetails( string ticket, int TimetableID)
		{
			if (IsTicketValid(ticket) == false) {return null;}
			
			TimetableDB aMan = new TimetableDB();
			DataRow dr =  aMan.GetTimetableDetails(TimetableID);
			if (dr!=null)
			{
				Timetable Result = new Timetable(dr);
				return Result;
			}
			return null;
		}
		
		[WebMethod]
		public int GetMainTimetableByClass( string ticket, int ClassID)
		{
			// The integer from the database layer is passed through untouched, so -1 here shares
			// its meaning with any -1 that layer may return.
			if (IsTicketValid(ticket) == false) {return -1;}
		
			TimetableDB aMan = new TimetableDB();
			int MainID =  aMan.GetMainTimetableByClass(ClassID);
			return MainID;
		}

		[WebMethod]
		public int InsertTimetable( string ticket, Timetable aTimetable)
		{
			if (IsTicketValid(ticket) == false) {return -1;}
		
			TimetableDB aMan = new TimetableDB();
			// The manager's result is passed through as is; this method does not check it or add
			// meaning to it.
			int Result =  aMan.AddTimetable(aTimetable);
			return Result;
		}

		[WebMethod]
		public int UpdateTimetable( string ticket, Timetable aTimetable)
		{
			if (IsTicketValid(ticket) == false) {return -1;}
		
			TimetableDB aMan = new TimetableDB();
			int Result =  aMan.UpdateTimetable(aTimetable);
			return Result;
		}

		[WebMethod]
		public int DeleteTimetable( string ticket, int TimetableID)
		{
			if (IsTicketValid(ticket) == false) {return -1;}
		
			TimetableDB aMan = new TimetableDB();
			int Result =  aMan.DeleteTimetable(TimetableID);
			return Result;
		}

		[WebMethod]
		public Timetable GetTimetableDetailsBySession( string ticket, int SessionID)
		{
			if (IsTicketValid(ticket) == false) {return null;}
			
			TimetableDB aMan = new TimetableDB();
			// The lookup key is a session ID, not a timetable ID, but the result is still one
			// Timetable built from the returned row.
			DataRow dr =  aMan.GetTimetableDetailsBySession(SessionID);
			if (dr!=null)
			{
				Timetable Result = new Timetable(dr);
				return Result;
			}
			return null;
		}

		[WebMethod]
		public int CopyTimetable(string ticket, int TimetableID)
		{
			if (IsTicketValid(ticket) == false) {return -1;}
		
			TimetableDB aMan = new TimetableDB();
			// Only the timetable ID goes to the manager; the value it returns is passed back
			// unchanged.
			int Result =  aMan.CopyTimetable(TimetableID);
			return Result;
		}

		[WebMethod]
		public int SetCurrentTimetable( string ticket, int TimetableID)
		{
			if (IsTicketValid(ticket) == false) {return -1;}
		
			TimetableDB aMan = new TimetableDB();
			// As with the other integer methods, a failed ticket check also gives -1, so callers
			// must not treat -1 as a valid ID or count.
			int Result =  aMan.SetCurrentTimetable(TimetableID);
			return Result;
		}

		[WebMethod]
		public int GetSemesterIDByTimetable( string ticket, int TimetableID)
		{
			if (IsTicketValid(ticket) == false) {return -1;}
		
			TimetableDB aMan = new TimetableDB();
			int Result =  aMan.GetSemesterIDByTimetable(TimetableID);
			return Result;
		}

		[WebMethod]
		public MyTimetable[] GetTimetableForTeacher( string ticket, int SemesterID, int TeacherID)
		{
			if (IsTicketValid(ticket) == false) {return null;}
		
			MyTimetableDB aMan = new MyTimetableDB();
			// Data arrives as a DataSet, and only its first table is read below; any other tables
			// are ignored.
			DataSet dt =  aMan.GetTimetableForTeacher(SemesterID, TeacherID);

			MyTimetable[] Result;
			if (dt!=null) // Fill Result Array
			{
				// Tables[0] must exist whenever the set is not null, or the indexer throws.
				Result = new MyTimetable[dt.Tables[0].Rows.Count];
				for (int k=0; k<dt.Tables[0].Rows.Count; k++)
				{
					Result[k] = new MyTimetable(dt.Tables[0].Rows[k]);
				}
				return Result;
			}
			return null;
		}

		[WebMethod]
		public MyTimetable[] GetTimetableDetailsByTID(string ticket, int TimetableID)
		{
			if (IsTicketValid(ticket) == false) {return null;}
			

			MyTimetableDB aMan = new MyTimetableDB();
			DataSet dt =  aMan.GetTimetableDetailsByTID(TimetableID);
			MyTimetable[] Result;
			if (dt!=null) // Fill Result Array
			{
				Result = new MyTimetable[dt.Tables[0].Rows.Count];
				for (int k=0; k<dt.Tables[0].Rows.Count; k++)
				{
					Result[k] = new MyTimetable(dt.Tables[0].Rows[k]);
				}
				return Result;
			}
			return null;
		}

		[WebMethod]
		public MyTimetable[] GetCurrentTimetableDetailsByClass(string ticket, int ClassID)
		{
			if (IsTicketValid(ticket) == false) {return null;}
			
			TimetableDB aMan = new TimetableDB();
			// Resolving the class's current timetable is a separate call through TimetableDB
			// before the details query through MyTimetableDB.
			int TimetableID = aMan.GetCurrentTimetableIDByClass(ClassID);
			// Any ID below 1 is taken to mean the class has no current timetable, and the method
			// returns null without the second query.
			if (TimetableID < 1) {return null;} //DONTEXIST

			MyTimetableDB aMan2 = new MyTimetableDB();
			// The details query is the same one GetTimetableDetailsByTID uses, so both methods
			// return the same shape for the same timetable.
			DataSet dt =  aMan2.GetTimetableDetailsByTID(TimetableID);

			MyTimetable[] Result;
			if (dt!=null) // Fill Result Array
			{
				Result = new MyTimetable[dt.Tables[0].Rows.Count];
				for (int k=0; k<dt.Tables[0].Rows.Count; k++)
				{
					Result[k] = new MyTimetable(dt.Tables[0].Rows[k]);
				}
				return Result;
			}
			return null;
		}

		[WebMethod]
		public TimeSheet[] GetTimeSheet(string ticket)
		{
			if (IsTicketValid(ticket) == false) {return null;}
			
			TimeSheetDB aMan = new TimeSheetDB();
			// The list takes no filter, so the whole list the manager returns is converted.
			DataTable dt =  aMan.GetTimeSheetList();

			TimeSheet[] Result;
			if (dt!=null) // Fill Result Array
			{
				Result = new TimeSheet[dt.Rows.Count];
				for (int k=0; k<dt.Rows.Count; k++)
				{
					Result[k] = new TimeSheet(dt.Rows[k]);
				}
				return Result;
			}
			return null;
		}

		[WebMethod]
		public int InsertTimeSheet( string ticket, TimeSheet aTimeSheet)
		{
			if (IsTicketValid(ticket) == false) {return -1;}
	
			TimeSheetDB aMan = new TimeSheetDB();
			int Result =  aMan.AddTimeSheet(aTimeSheet);
			return Result;
		}

		[WebMethod]
		public int UpdateTimeSheet( string ticket, TimeSheet aTimeSheet)
		{
			if (IsTicketValid(ticket) == false) {return -1;}
	
			TimeSheetDB aMan = new TimeSheetDB();
			int Result =  aMan.UpdateTimeSheet(aTimeSheet);
			return Result;
		}

		[WebMethod]
		public int DeleteTimeSheet(string ticket)
		{
			if (IsTicketValid(ticket) == false) {return -1;}
	
			TimeSheetDB aMan = new TimeSheetDB();
			// No ID is passed, so which timesheet records are deleted is decided entirely by the
			// manager.
			int Result =  aMan.DeleteTimeSheet();
			return Result;
		}

		[WebMethod]
		public eDay[] GetDayListByTimetable(string ticket, int TimetableID)
		{
			if (IsTicketValid(ticket) == false) {return null;}
	
			DayDB aMan = new DayDB();
			// The first table of the returned set gives one eDay per row.
			DataSet dt =  aMan.GetDayListByTimetable(TimetableID);
			eDay[] Result;
			if (dt!=null) // Fill Result Array
			{
				Result = new eDay[dt.Tables[0].Rows.Count];
				for (int k=0; k<dt.Tables[0].Rows.Count; k++)
				{
					Result[k] = new eDay(dt.Tables[0].Rows[k]);
				}
				return Result;
			}
			return null;
		}

		[WebMethod]
		public eDay GetDayDetails(string ticket, int DayID)
		{
			if (IsTicketValid(ticket) == false) {return null;}

			DayDB aMan = new DayDB();
			DataSet dt =  aMan.GetDayDetails(DayID);
			if (dt!=null)
			{
				// Only the first row of the first table is read; a non-null set whose first table
				// has no rows makes Rows[0] throw instead of returning null.
				eDay Result = new eDay(dt.Tables[0].Rows[0]);
				return Result;
			}
			return null;
		}

		[WebMethod]
		public DayTemp[] GetDayTempList(string ticket)
		{
			if (IsTicketValid(ticket) == false) {return null;}
	
			DayTempDB aMan = new DayTempDB();
			// Takes no filter; every row of the first table becomes a DayTemp.
			DataSet dt =  aMan.GetDayTempList();
			DayTemp[] Result;
			if (dt!=null) // Fill Result Array
			{
				Result = new DayTemp[dt.Tables[0].Rows.Count];
				for (int k=0; k<dt.Tables[0].Rows.Count; k++)
				{
					Result[k] = new DayTemp(dt.Tables[0].Rows[k]);
				}
				return Result;
			}
			return null;
		}

		[WebMethod]
		public Session[] GetSessionListByDay(string ticket, int DayID)
		{
			if (IsTicketValid(ticket) == false) {return null;}

			SessionDB aMan = new SessionDB();
			// The day's sessions come from the first table of the set.
			DataSet dt =  aMan.GetSessionListByDay(DayID);	
			Session[] Result;
			if (dt!=null) // Fill Result Array
			{
				Result = new Session[dt.Tables[0].Rows.Count];
				for (int k=0; k<dt.Tables[0].Rows.Count; k++)
				{
					Result[k] = new Session(dt.Tables[0].Rows[k]);
				}
				return Result;
			}
			return null;
		}

		[WebMethod]
		public Session GetSessionDetails(string ticket, int SessionID)
		{
			if (IsTicketValid(ticket) == false) {return null;}

			// Starts as null so that a null set from the manager gives null without a separate
			// return.
			Session aResult = null;
			SessionDB aMan = new SessionDB();
			DataSet dt =  aMan.GetSessionDetails(SessionID);		
			if (dt!=null)
			{
				// As in GetDayDetails, this reads Rows[0] and expects the set to hold at least one
				// row.
				aResult = new Session(dt.Tables[0].Rows[0]);
			}
			return aResult;
		}

		[WebMethod]
		public int UpdateSession(string ticket, Session aSession)
		{
			if (IsTicketValid(ticket) == false) {return -1;}
	
			// The preset -1 is always overwritten by the manager's result, so it is the value
			// returned only for a failed ticket.
			int Result = -1;
			SessionDB aMan = new SessionDB();
			Result =  aMan.UpdateSession(aSession);
			return Result;

		}

		[WebMethod]
		public Session[] GetSessionListByTimetable(string ticket, int TimetableID)
		{
			if (IsTicketValid(ticket) == false) {return null;}

			SessionDB aMan = new SessionDB();
			DataSet dt =  aMan.GetSessionListByTimetable(TimetableID);
			Session[] Result;
			if (dt!=null) // Fill Result Array
			{
				Result = new Session[dt.Tables[0].Rows.Count];
				for (int k=0; k<dt.Tables[0].Rows.Count; k++)
				{
					Result[k] = new Session(dt.Tables[0].Rows[k]);
				}
				return Result;
			}
			return null;
		}

		[WebMethod]
		public int GetTeacherStatusByDaySession( string ticket, int DayTempID, int SessionTempID, int EmployeeID, int SemesterID)
		{
			if (IsTicketValid(ticket) == false) {return -1;}
			
			int Result = -1;
			SessionDB aMan = new SessionDB();
			// All four IDs go to the manager unchanged, and its status code is returned as is.
			Result =  aMan.GetTeacherStatusByDaySession(DayTempID, SessionTempID, EmployeeID, SemesterID);
			return Result;
		}

		[WebMethod]
		public MySession[] GetMySessionListByClassDay(string ticket, int ClassID, int DayTempID)
		{	
			if (IsTicketValid(ticket) == false) {return null;}

			MySessionDB aMan = new MySessionDB();
			// This overload goes through MySessionDB and gets a DataTable, unlike
			// GetMySessionListByDay, which goes through SessionDB and gets a DataSet.
			DataTable dt =  aMan.GetMySessionListByClassDay(ClassID, DayTempID);
			MySession[] Result;
			if (dt!=null) // Fill Result Array
			{
				Result = new MySession[dt.Rows.Count];
				for (int k=0; k<dt.Rows.Count; k++)
				{
					Result[k] = new MySession(dt.Rows[k]);
				}
				return Result;
			}
			return null;
		}

		[WebMethod]
		public MySession[] GetMySessionListByDay(string ticket, int DayID)
		{	
			if (IsTicketValid(ticket) == false) {return null;}

			SessionDB aMan = new SessionDB();
			// Builds MySession objects from the first table of a SessionDB result rather than from
			// MySessionDB.
			DataSet dt =  aMan.GetMySessionListByDay(DayID);
			MySession[] Result;
			if (dt!=null) // Fill Result Array
			{
				Result = new MySession[dt.Tables[0].Rows.Count];
				for (int k=0; k<dt.Tables[0].Rows.Count; k++)
				{
					Result[k] = new MySession(dt.Tables[0].Rows[k]);
				}
				return Result;
			}
			return null;
		}

		[WebMethod]
		public SessionGroup[] GetSessionGroupListByGrade(string ticket, int GradeID)
		{
			if (IsTicketValid(ticket) == false) {return null;}

			SessionGroupDB aMan = new SessionGroupDB();
			// A grade ID selects the groups; each row becomes one SessionGroup.
			DataTable dt =  aMan.GetSessionGroupListByGrade(GradeID);
			SessionGroup[] Result;
			if (dt!=null) // Fill Result Array
			{
				Result = new SessionGroup[dt.Rows.Count];
				for (int k=0; k<dt.Rows.Count; k++)
				{
					Result[k] = new SessionGroup(dt.Rows[k]);
				}
				return Result;
			}
			return null;
		}

		[WebMethod]
		public Week[] GetWeekList(string ticket)
		{
			if (IsTicketValid(ticket) == false) {return null;}
	
			WeekDB aMan = new WeekDB();
			DataTable dt =  aMan.GetWeekList();

			Week[] Result;
			if (dt!=null) // Fill Result Array
			{
				Result = new Week[dt.Rows.Count];
				for (int k=0; k<dt.Rows.Count; k++)
				{
					Result[k] = new Week(dt.Rows[k]);
				}
				return Result;
			}
			return null;
		}

		[WebMethod]
		public int InsertWeeks( string ticket, int NoWeek)
		{
			if (IsTicketValid(ticket) == false) {return -1;}
	
			WeekDB aMan = new WeekDB();
			// NoWeek goes to the manager unchecked, so zero or negative counts are handled, or
			// not, there.
			int Result =  aMan.AddWeeks(NoWeek);
			return Result;
		}

		[WebMethod]
		public int InsertWeek(string ticket)
		{
			if (IsTicketValid(ticket) == false) {return -1;}
	
			WeekDB aMan = new WeekDB();
			// Adds a single week; no count or ID is passed.
			int Result =  aMan.AddWeek();
			return Result;
		}

		[WebMethod]
		public int DeleteWeek(string ticket)
		{
			if (IsTicketValid(ticket) == false) {return -1;}
	
			WeekDB aMan = new WeekDB();
			// No ID is passed, so which week is removed is decided by the manager.
			int Result =  aMan.DeleteWeek();
			return Result;
		}


		/// <summary>
		/// A ticket passes only if it is non-null, is a key in the application cache, and decrypts
		/// to a user ID that UserDB can find.
		/// </summary>
		private bool IsTicketValid(string ticket)
		{
			// The cache check comes first, so Decrypt and the database lookup run only for strings
			// already stored as cache keys.
			if(ticket == null || Context.Cache[ticket] == null) {return false;}

			// The decrypted ticket's Name must hold an integer; int.Parse throws FormatException
			// otherwise, and that exception leaves the web method rather than giving false.
			int UserID = int.Parse(FormsAuthentication.Decrypt(ticket).Name);
			UserDB aMan = new UserDB();
			DataRow dr =  aMan.GetUserInfo(UserID);
			// A user row that exists is enough; nothing else about the user is checked here.
			if (dr != null) {return true;} 
			else {return false;}
		}

	}
}
