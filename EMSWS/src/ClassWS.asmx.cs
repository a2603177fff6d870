/*
 * Exposes class, attendance and attendance-record operations as SOAP web methods. Every web method
 * first checks the caller's ticket through IsTicketValid. It then creates a new data-access object
 * (ClassDB, MyClassDB, AttendanceDB, AttendanceRecordDB, AttendanceRecordStatusDB or
 * MyClassAttendanceDB) and delegates the work to it. Read methods turn the returned rows into
 * arrays of serializable entities, one entity per row in row order, and write methods pass the
 * data layer's integer result straight back. A rejected ticket yields null for reads, -1 for
 * integer-returning methods and a silent return for the void method. The only state consulted
 * across calls is the application cache that IsTicketValid reads.
 */
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.Services;

namespace EMSWS
{
	/// <summary>
	/// The attribute sets the XML namespace of this service's SOAP messages and WSDL. Clients
	/// generated against the service depend on it, so changing it changes the contract.
	/// </summary>
	[WebService(Namespace="http://www.torveZa.com")]
	public class ClassWS : System.Web.Services.WebService
	{
		/// <summary>
		/// Designer container. Nothing in this class assigns it, so it stays null and Dispose skips
		/// it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public ClassWS()
		{
			//CODEGEN: This call is required by the ASP.NET Web Services Designer
			InitializeComponent();
		}

		#region Component Designer generated code
		
		//Required by the Web Services Designer 
		private void InitializeComponent()
		{
		}
		#endregion


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The container is released only on the explicit Dispose path (disposing is true) and
			// only if it exists. The finalizer path must not touch other managed objects.
			if(disposing && components != null)
			{
				components.Dispose(); 
			}
			// Always chain to the base WebService so that its own cleanup runs, whichever branch
			// was taken above.
			base.Dispose(disposing);		
		}

		#region WELSARIO_Class
		/// <summary>
		/// Returns the classes of semester SID. A null DataSet from ClassDB gives null, while a
		/// first table with zero rows gives an empty array, so callers must handle null and empty
		/// separately.
		/// </summary>
		[WebMethod]
		public Class[] GetClassListBySemester(string ticket, int SID)
		{
			// The ticket is checked before any database access, so a rejected ticket costs no
			// query and returns null.
			if(!IsTicketValid(ticket))
			{
				return null;
			}
			
			ClassDB aClassDB = new ClassDB();
			DataSet ds = aClassDB.GetClassListBySemester(SID);
			if(ds != null)
			{
				// The array is sized from the first table's row count and filled index by index,
				// so the output order is exactly the row order ClassDB returned. For example, 3
				// rows give a length-3 array with arrClass[0] built from Rows[0]. Any tables after
				// Tables[0] are ignored.
				Class[] arrClass = new Class[ds.Tables[0].Rows.Count];
				for(int i=0; i< ds.Tables[0].Rows.Count; i++)
				{
					arrClass[i] = new Class(ds.Tables[0].Rows[i]);
				}
				return arrClass;
			}
			return null;
		}

		/// <summary>
		/// Same ticket check, row conversion and null-versus-empty behaviour as
		/// GetClassListBySemester, with the rows chosen by ClassDB from room RID.
		/// </summary>
		[WebMethod]
		public Class[] GetClassListByRoom(string ticket, int RID)
		{
			if(!IsTicketValid(ticket))
			{
				return null;
			}
			
			ClassDB aClassDB = new ClassDB();
			DataSet ds = aClassDB.GetClassListByRoom(RID);
			if(ds != null)
			{
				Class[] arrClass = new Class[ds.Tables[0].Rows.Count];
				for(int i=0; i< ds.Tables[0].Rows.Count; i++)
				{
					arrClass[i] = new Class(ds.Tables[0].Rows[i]);
				}
				return arrClass;
			}
			return null;
		}


		/// <summary>
		/// Both SID and GID are forwarded in that order; how the two filters combine is decided
		/// inside ClassDB.
		/// </summary>
		[WebMethod]
		public Class[] GetClassListBySemesterGrade(string ticket, int SID, int GID)
		{
			if(!IsTicketValid(ticket))
			{
				return null;
			}
			
			ClassDB aClassDB = new ClassDB();
			DataSet ds = aClassDB.GetClassListBySemesterGrade(SID, GID);
			if(ds != null)
			{
				Class[] arrClass = new Class[ds.Tables[0].Rows.Count];
				for(int i=0; i< ds.Tables[0].Rows.Count; i++)
				{
					arrClass[i] = new Class(ds.Tables[0].Rows[i]);
				}
				return arrClass;
			}
			return null;
		}

		[WebMethod]
		public Class[] GetClassListByGrade(string ticket, int GID)
		{
			if(!IsTicketValid(ticket))
			{
				return null;
			}
			
			ClassDB aClassDB = new ClassDB();
			DataSet ds = aClassDB.GetClassListByGrade(GID);
			if(ds != null)
			{
				Class[] arrClass = new Class[ds.Tables[0].Rows.Count];
				for(int i=0; i< ds.Tables[0].Rows.Count; i++)
				{
					arrClass[i] = new Class(ds.Tables[0].Rows[i]);
				}
				return arrClass;
			}
			return null;
		}

		/// <summary>
		/// Active counterpart of GetClassListBySemesterGrade. Which classes count as active is
		/// decided by ClassDB, not here.
		/// </summary>
		[WebMethod]
		public Class[] GetActiveClassListBySemesterGrade(string ticket, int SID, int GID)
		{
			if(!IsTicketValid(ticket))
			{
				return null;
			}
			
			ClassDB aClassDB = new ClassDB();
			DataSet ds = aClassDB.GetActiveClassListBySemesterGrade(SID, GID);
			if(ds != null)
			{
				Class[] arrClass = new Class[ds.Tables[0].Rows.Count];
				for(int i=0; i< ds.Tables[0].Rows.Count; i++)
				{
					arrClass[i] = new Class(ds.Tables[0].Rows[i]);
				}
				return arrClass;
			}
			return null;
		}

		/// <summary>
		/// Grade-only counterpart of GetActiveClassListBySemesterGrade, with the same conversion.
		/// </summary>
		[WebMethod]
		public Class[] GetActiveClassListByGrade(string ticket, int GID)
		{
			if(!IsTicketValid(ticket))
			{
				return null;
			}
			
			ClassDB aClassDB = new ClassDB();
			DataSet ds = aClassDB.GetActiveClassListByGrade(GID);
			if(ds != null)
			{
				Class[] arrClass = new Class[ds.Tables[0].Rows.Count];
				for(int i=0; i< ds.Tables[0].Rows.Count; i++)
				{
					arrClass[i] = new Class(ds.Tables[0].Rows[i]);
				}
				return arrClass;
			}
			return null;
		}

		/// <summary>
		/// Filters by semester SID and employee EID; the conversion matches the other list methods.
		/// </summary>
		[WebMethod]
		public Class[] GetClassListBySemesterEmployee(string ticket, int SID, int EID)
		{
			if(!IsTicketValid(ticket))
			{
				return null;
			}
			
			ClassDB aClassDB = new ClassDB();
			DataSet ds = aClassDB.GetClassListBySemesterEmployee(SID, EID);
			if(ds != null)
			{
				Class[] arrClass = new Class[ds.Tables[0].Rows.Count];
				for(int i=0; i< ds.Tables[0].Rows.Count; i++)
				{
					arrClass[i] = new Class(ds.Tables[0].Rows[i]);
				}
				return arrClass;
			}
			return null;
		}

		/// <summary>
		/// Builds one Class from the first row of the first table only, so any further rows are
		/// ignored. A null DataSet yields null.
		/// </summary>
		[WebMethod]
		public Class GetClassDetails(string ticket, int ClassID)
		{
			if(!IsTicketValid(ticket))
			{
				return null;
			}
			
			ClassDB aClassDB = new ClassDB();
			DataSet ds = aClassDB.GetClassDetails(ClassID);
			if(ds != null)
			{
				Class aClass = new Class(ds.Tables[0].Rows[0]);
				return aClass;
			}
			return null;
		}

		/// <summary>
		/// Returns -1 when the ticket is rejected. Otherwise the integer from ClassDB.AddClass is
		/// returned unchanged, so the meaning of every other value comes from ClassDB.
		/// </summary>
		[WebMethod]
		public int InsertClass(string ticket, Class aClass)
		{
			if(!IsTicketValid(ticket))
			{
				return -1;
			}

			ClassDB theClassDB = new ClassDB();
			int RtnClassID = theClassDB.AddClass(aClass);
			return RtnClassID;
		}

		/// <summary>
		/// Same contract as InsertClass: -1 for a rejected ticket, otherwise ClassDB.UpdateClass's
		/// result passed through.
		/// </summary>
		[WebMethod]
		public int UpdateClass(string ticket, Class aClass)
		{
			if(!IsTicketValid(ticket))
			{
				return -1;
			}

			ClassDB theClassDB = new ClassDB();
			int RtnClassID = theClassDB.UpdateClass(aClass);
			return RtnClassID;
		}

		/// <summary>
		/// Only the ID crosses the wire. Whatever DeleteClass returns reaches the caller unchanged.
		/// </summary>
		[WebMethod]
		public int DeleteClass(string ticket, int ClassID)
		{
			if(!IsTicketValid(ticket))
			{
				return -1;
			}
			ClassDB theClassDB = new ClassDB();
			int RtnClassID = theClassDB.DeleteClass(ClassID);
			return RtnClassID;
		}

		/// <summary>
		/// The rejection value -1 shares the integer channel with the looked-up class ID, so
		/// callers cannot tell the two apart from this method alone.
		/// </summary>
		[WebMethod]
		public int GetClassIDByAssignment(string ticket, int AssignmentID)
		{
			if(!IsTicketValid(ticket))
			{
				return -1;
			}
			ClassDB theClassDB = new ClassDB();
			int RtnClassID = theClassDB.GetClassIDByAssignment(AssignmentID);
			return RtnClassID;
		}

		/// <summary>
		/// Like GetClassDetails but keyed by OfferID; only the first row of the first table is
		/// used.
		/// </summary>
		[WebMethod]
		public Class GetClassDetailsByOffer(string ticket, int OfferID)
		{
			if(!IsTicketValid(ticket))
			{
				return null;
			}
			
			ClassDB aClassDB = new ClassDB();
			DataSet ds = aClassDB.GetClassDetailsByOffer(OfferID);
			if(ds != null)
			{
				Class aClass = new Class(ds.Tables[0].Rows[0]);
				return aClass;
			}
			return null;
		}

		/// <summary>
		/// Returns the string from ClassDB unchanged, or null when the ticket is rejected.
		/// </summary>
		[WebMethod]
		public string GetSemesterClassName(string ticket, int ClassID)
		{
			if(!IsTicketValid(ticket))
			{
				return null;
			}
			
			ClassDB aClassDB = new ClassDB();
			string ScholarlyProgram = aClassDB.GetSemesterClassName(ClassID);
			return ScholarlyProgram;
		}
		#endregion

		/// <summary>
		/// SemesterID, GradeTempID and GradeID are forwarded in that order, and the resulting rows
		/// are converted like every other class list.
		/// </summary>
		[WebMethod]
		public Class[] GetAvaliableClassListBySemesterGradeTemp(string ticket, int SemesterID, int GradeTempID, int GradeID)
		{
			if(!IsTicketValid(ticket))
			{
				return null;
			}
			
			ClassDB aClassDB = new ClassDB();
			DataSet ds = aClassDB.GetAvaliableClassListBySemesterGradeTemp(SemesterID, GradeTempID, GradeID);
			if(ds != null)
			{
				Class[] arrClass = new Class[ds.Tables[0].Rows.Count];
				for(int i=0; i< ds.Tables[0].Rows.Count; i++)
				{
					arrClass[i] = new Class(ds.Tables[0].Rows[i]);
				}
				return arrClass;
			}
			return null;
		}

		/// <summary>
		/// The whole ClassIDList array is forwarded in one call together with the target SemesterID
		/// and GradeID. Its contents, including a null or empty array, are not examined here.
		/// </summary>
		[WebMethod]
		public int CopyClass(string ticket, int[] ClassIDList, int SemesterID, int GradeID)
		{
			if(!IsTicketValid(ticket))
			{
				return -1;
			}

			ClassDB theClassDB = new ClassDB();
			int RtnClassID = theClassDB.CopyClass(ClassIDList, SemesterID, GradeID);
			return RtnClassID;
		}

		/// <summary>
		/// Converts only the first row of the first table returned for ClassID into a Class.
		/// </summary>
		[WebMethod]
		public Class GetClass1DetailsByOtherClass(string ticket, int ClassID)
		{
			if(!IsTicketValid(ticket))
			{
				return null;
			}
			
			ClassDB aClassDB = new ClassDB();
			DataSet ds = aClassDB.GetClass1DetailsByOtherClass(ClassID);
			if(ds != null)
			{
				Class aClass = new Class(ds.Tables[0].Rows[0]);
				return aClass;
			}
			return null;
		}

		/// <summary>
		/// Forwards the ClassID and RoomID pair and passes the data layer's integer back, or -1 for
		/// a rejected ticket.
		/// </summary>
		[WebMethod]
		public int UpdateClassRoom(string ticket, int ClassID, int RoomID)
		{
			if(!IsTicketValid(ticket))
			{
				return -1;
			}

			ClassDB theClassDB = new ClassDB();
			int RtnClassID = theClassDB.UpdateClassRoom(ClassID, RoomID);
			return RtnClassID;
		}

		/// <summary>
		/// The MyClass methods use MyClassDB and produce MyClass entities, a separate type from
		/// Class, with the same row-to-array conversion.
		/// </summary>
		[WebMethod]
		public MyClass[] GetMyClassListByGrade(string ticket, int GID)
		{
			if(!IsTicketValid(ticket))
			{
				return null;
			}
			
			MyClassDB aClassDB = new MyClassDB();
			DataSet ds = aClassDB.GetMyClassListByGrade(GID);
			if(ds != null)
			{
				MyClass[] arrClass = new MyClass[ds.Tables[0].Rows.Count];
				for(int i=0; i< ds.Tables[0].Rows.Count; i++)
				{
					arrClass[i] = new MyClass(ds.Tables[0].Rows[i]);
				}
				return arrClass;
			}
			return null;
		}

		[WebMethod]
		public MyClass GetMyClassDetails(string ticket, int ClassID)
		{
			if(!IsTicketValid(ticket))
			{
				return null;
			}
			
			MyClassDB aClassDB = new MyClassDB();
			DataSet ds = aClassDB.GetMyClassDetails(ClassID);
			if(ds != null)
			{
				MyClass aClass = new MyClass(ds.Tables[0].Rows[0]);
				return aClass;
			}
			return null;
		}

		/// <summary>
		/// Takes no filter besides the ticket. Which semester is current is resolved inside
		/// MyClassDB.
		/// </summary>
		[WebMethod]
		public MyClass[] GetNoRoomMyClassListInCurrentSemester(string ticket)
		{
			if(!IsTicketValid(ticket))
			{
				return null;
			}
			
			MyClassDB aClassDB = new MyClassDB();
			DataSet ds = aClassDB.GetNoRoomMyClassListInCurrentSemester();
			if(ds != null)
			{
				MyClass[] arrClass = new MyClass[ds.Tables[0].Rows.Count];
				for(int i=0; i< ds.Tables[0].Rows.Count; i++)
				{
					arrClass[i] = new MyClass(ds.Tables[0].Rows[i]);
				}
				return arrClass;
			}
			return null;
		}

		[WebMethod]
		public MyClass[] GetMyClassListByRoom(string ticket, int RoomID)
		{
			if(!IsTicketValid(ticket))
			{
				return null;
			}
			
			MyClassDB aClassDB = new MyClassDB();
			DataSet ds = aClassDB.GetMyClassListByRoom(RoomID);
			if(ds != null)
			{
				MyClass[] arrClass = new MyClass[ds.Tables[0].Rows.Count];
				for(int i=0; i< ds.Tables[0].Rows.Count; i++)
				{
					arrClass[i] = new MyClass(ds.Tables[0].Rows[i]);
				}
				return arrClass;
			}
			return null;
		}

		/// <summary>
		/// AttendanceDB returns a DataTable rather than a DataSet, so rows are read from dt
		/// directly instead of through Tables[0]. A null table yields null.
		/// </summary>
		[WebMethod]
		public Attendance[] GetAttendanceListByClass(string ticket, int ClassID)
		{
			if(!IsTicketValid(ticket))
			{
				return null;
			}
			
			AttendanceDB theAttendanceDB = new AttendanceDB();
			DataTable dt = theAttendanceDB.GetAttendanceListByClass(ClassID);
			if(dt != null)
			{
				Attendance[] arrAttendance = new Attendance[dt.Rows.Count];
				for(int i=0; i< dt.Rows.Count; i++)
				{
					arrAttendance[i] = new Attendance(dt.Rows[i]);
				}
				return arrAttendance;
			}
			return null;
		}

		/// <summary>
		/// Returns AttendanceDB.AddAttendance's value, or -1 for a rejected ticket.
		/// </summary>
		[WebMethod]
		public int InsertAttendance(string ticket, Attendance theAttendance)
		{
			if(!IsTicketValid(ticket))
			{
				return -1;
			}
			
			AttendanceDB theAttendanceDB = new AttendanceDB();
			int AttendanceID = theAttendanceDB.AddAttendance(theAttendance);
			return AttendanceID;
		}
		
		[WebMethod]
		public int DeleteAttendance(string ticket, int AttendanceID)
		{
			if(!IsTicketValid(ticket))
			{
				return -1;
			}
			
			AttendanceDB theAttendanceDB = new AttendanceDB();
			int AID = theAttendanceDB.DeleteAttendance(AttendanceID);
			return AID;
		}

		/// <summary>
		/// The record comes back as a single DataRow located by StudentID and AttendanceID. A null
		/// row gives a null result.
		/// </summary>
		[WebMethod]
		public AttendanceRecord GetAttendanceRecordDetails(string ticket, int StudentID, int AttendanceID )
		{
			if(!IsTicketValid(ticket))
			{
				return null;
			}
			
			AttendanceRecordDB theAttendanceRecordDB = new AttendanceRecordDB();
			DataRow dr = theAttendanceRecordDB.GetAttendanceRecordDetails(StudentID, AttendanceID);
			if(dr != null)
			{
				AttendanceRecord theAttendanceRecord = new AttendanceRecord(dr);
				return theAttendanceRecord;
			}
			return null;
		}

		/// <summary>
		/// Parameter names are part of the SOAP contract, so StautsID keeps its spelling unless
		/// clients are regenerated. All three IDs go to the data layer in declared order.
		/// </summary>
		[WebMethod]
		public AttendanceRecord[] GetAttendanceRecordListByStudentSemester(string ticket, int StudentID, int SemesterID, int StautsID)
		{
			if(!IsTicketValid(ticket))
			{
				return null;
			}
			AttendanceRecordDB theAttendanceRecordDB = new AttendanceRecordDB();
			DataTable dt = theAttendanceRecordDB.GetAttendanceRecordListByStudentSemester(StudentID, SemesterID, StautsID);
			if(dt != null)
			{
				AttendanceRecord[] arrAttendanceRecord = new AttendanceRecord[dt.Rows.Count];
				for(int i=0; i< dt.Rows.Count; i++)
				{
					arrAttendanceRecord[i] = new AttendanceRecord(dt.Rows[i]);
				}
				return arrAttendanceRecord;
			}
			return null;
		}

		[WebMethod]
		public int InsertAttendanceRecord(string ticket, AttendanceRecord theAttendanceRecord)
		{
			if(!IsTicketValid(ticket))
			{
				return -1;
			}
			
			AttendanceRecordDB theAttendanceRecordDB = new AttendanceRecordDB();
			int AttendanceRecordID = theAttendanceRecordDB.AddAttendanceRecord(theAttendanceRecord);
			return AttendanceRecordID;
		}

		[WebMethod]
		public int UpdateAttendanceRecord(string ticket, AttendanceRecord theAttendanceRecord)
		{
			if(!IsTicketValid(ticket))
			{
				return -1;
			}
			
			AttendanceRecordDB theAttendanceRecordDB = new AttendanceRecordDB();
			int AttendanceRecordID = theAttendanceRecordDB.UpdateAttendanceRecord(theAttendanceRecord);
			return AttendanceRecordID;
		}

		[WebMethod]
		public int DeleteAttendanceRecord(string ticket, int AttendanceRecordID)
		{
			if(!IsTicketValid(ticket))
			{
				return -1;
			}
			
			AttendanceRecordDB theAttendanceRecordDB = new AttendanceRecordDB();
			int ARID = theAttendanceRecordDB.DeleteAttendanceRecord(AttendanceRecordID);
			return ARID;
		}

		/// <summary>
		/// Returns nothing, so a rejected ticket and a completed send look the same to the caller.
		/// </summary>
		[WebMethod]
		public void SendEMailANDSMSAbsent(string ticket, int StudentID, int AttendanceID)
		{
			if(!IsTicketValid(ticket))
			{
				return;
			}
			AttendanceRecordDB theAttendanceRecordDB = new AttendanceRecordDB();
			theAttendanceRecordDB.SendEMailANDSMSAbsent(StudentID, AttendanceID);
		}

		/// <summary>
		/// Lists every status row as an AttendanceRecordStatus, converted in row order.
		/// </summary>
		[WebMethod]
		public AttendanceRecordStatus[] GetAttendanceRecordStatusList(string ticket)
		{
			if(!IsTicketValid(ticket))
			{
				return null;
			}
			
			AttendanceRecordStatusDB theAttendanceRecordStatusDB = new AttendanceRecordStatusDB();
			DataTable dt = theAttendanceRecordStatusDB.GetAttendanceRecordStatusList();
			if(dt != null)
			{
				AttendanceRecordStatus[] arrAttendanceRecordStatus = new AttendanceRecordStatus[dt.Rows.Count];
				for(int i=0; i< dt.Rows.Count; i++)
				{
					arrAttendanceRecordStatus[i] = new AttendanceRecordStatus(dt.Rows[i]);
				}
				return arrAttendanceRecordStatus;
			}
			return null;
		}

		[WebMethod]
		public int InsertAttendanceRecordStatus(string ticket, AttendanceRecordStatus theAttendanceRecordStatus)
		{
			if(!IsTicketValid(ticket))
			{
				return -1;
			}
			
			AttendanceRecordStatusDB theAttendanceRecordStatusDB = new AttendanceRecordStatusDB();
			int ARSID = theAttendanceRecordStatusDB.AddAttendanceRecordStatus(theAttendanceRecordStatus);
			return ARSID;
		}

		[WebMethod]
		public int UpdateAttendanceRecordStatus(string ticket, AttendanceRecordStatus theAttendanceRecordStatus)
		{
			if(!IsTicketValid(ticket))
			{
				return -1;
			}
			
			AttendanceRecordStatusDB theAttendanceRecordStatusDB = new AttendanceRecordStatusDB();
			int ARSID = theAttendanceRecordStatusDB.UpdateAttendanceRecordStatus(theAttendanceRecordStatus);
			return ARSID;
		}

		/// <summary>
		/// Rows from MyClassAttendanceDB for one AttendanceID, converted one-to-one into
		/// MyClassAttendance entities.
		/// </summary>
		[WebMethod]
		public MyClassAttendance[] GetMyClassAttendanceListByAttendance(string ticket, int AttendanceID)
		{
			if(!IsTicketValid(ticket))
			{
				return null;
			}
			
			MyClassAttendanceDB theMyClassAttendanceDB = new MyClassAttendanceDB();
			DataTable dt = theMyClassAttendanceDB.GetMyClassAttendanceListByAttendance(AttendanceID);
			if(dt != null)
			{
				MyClassAttendance[] arrMyClassAttendance = new MyClassAttendance[dt.Rows.Count];
				for(int i=0; i< dt.Rows.Count; i++)
				{
					arrMyClassAttendance[i] = new MyClassAttendance(dt.Rows[i]);
				}
				return arrMyClassAttendance;
			}
			return null;
		}

		/// <summary>
		/// Accepts a ticket only when all of these hold: it is non-null, it is present as a key in
		/// the application cache, it decrypts as a forms-authentication ticket whose Name is an
		/// integer user ID, and that ID has a row in UserDB.
		/// </summary>
		private bool IsTicketValid(string ticket)
		{
			// The short-circuit stops a null ticket before the cache indexer, which does not
			// accept a null key. The cache lookup also runs before Decrypt, so strings never
			// stored in the cache are rejected without decryption or a database query.
			if(ticket == null || Context.Cache[ticket]==null) return false;
			// The ticket's Name must parse as an int. For example, a Name of "42" checks user 42,
			// while a non-numeric Name makes int.Parse throw instead of returning false.
			int theUserID = int.Parse(FormsAuthentication.Decrypt(ticket).Name);
			UserDB userDB = new UserDB();
			System.Data.DataRow dr = userDB.GetUserInfo(theUserID);
			// A user whose row is gone fails here even though the ticket is still in the cache.
			if(dr == null) return false;
			return true;
		}
	}
}
