/*
 * Exposes employee, employee-subject and position operations as SOAP web methods, each gated by
 * IsTicketValid before any data access. EmployeeDB and EmployeeSubjectDB return a DataTable or a
 * single DataRow, MyEmployeeDB returns a DataTable and PositionDB returns a DataSet. Each row
 * becomes one serializable entity in row order. Writes forward the entity or ID to the data layer
 * and return its integer unchanged. A rejected ticket gives null for reads and -1 for writes.
 */
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.Services;

namespace EMSWS
{
	/// <summary>
	/// Sets the XML namespace of this service's SOAP contract; it uses the same value as ClassWS.
	/// </summary>
	[WebService(Namespace="http://www.torveZa.com")]
	public class EmployeeWS : System.Web.Services.WebService
	{
		/// <summary>
		/// Designer container. Nothing here assigns it, so it stays null and Dispose skips it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public EmployeeWS()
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
			// The container is released only on the explicit Dispose path, and only when it
			// exists.
			if(disposing && components != null)
			{
				components.Dispose(); 
			}
			// Always chain to the base class so that its cleanup runs.
			base.Dispose(disposing);		
		}

		#region WELSARIO_Employee
		/// <summary>
		/// A null table yields null, while zero rows yields an empty array, so callers must treat
		/// the two differently.
		/// </summary>
		[WebMethod]
		public Employee[] GetEmployeeList(string ticket)
		{
			if(!IsTicketValid(ticket))
			{
				return null;
			}

			EmployeeDB theEmployeeDB = new EmployeeDB();
			DataTable dt = theEmployeeDB.GetEmployeeList();
			if(dt != null)
			{
				// The array length equals the row count and index i is built from Rows[i], which
				// keeps the data layer's order. For example, 2 rows give a 2-element array.
				Employee[] arrEmployee = new Employee[dt.Rows.Count];
				for(int i=0; i< dt.Rows.Count; i++)
				{
					arrEmployee[i] = new Employee(dt.Rows[i]);
				}
				return arrEmployee;
			}
			return null;
		}

		[WebMethod]
		public Employee[] GetEmployeeListBySubject(string ticket, int SubjectID)
		{
			if(!IsTicketValid(ticket))
			{
				return null;
			}

			// EmployeeSubjectDB supplies these rows, but they are still converted to Employee, so
			// its query must return the columns that Employee's row constructor reads.
			EmployeeSubjectDB theEmployeeDB = new EmployeeSubjectDB();
			DataTable dt = theEmployeeDB.GetEmployeeListBySubject(SubjectID);
			if(dt != null)
			{
				Employee[] arrEmployee = new Employee[dt.Rows.Count];
				for(int i=0; i< dt.Rows.Count; i++)
				{
					arrEmployee[i] = new Employee(dt.Rows[i]);
				}
				return arrEmployee;
			}
			return null;
		}

		[WebMethod]
		public Employee[] GetEmployeeNotInSubjectGroupList(string ticket)
		{
			if(!IsTicketValid(ticket))
			{
				return null;
			}

			// Same precondition as GetEmployeeListBySubject: EmployeeSubjectDB rows feed the
			// Employee row constructor.
			EmployeeSubjectDB theEmployeeDB = new EmployeeSubjectDB();
			DataTable dt = theEmployeeDB.GetEmployeeNotInSubjectGroupList();
			if(dt != null)
			{
				Employee[] arrEmployee = new Employee[dt.Rows.Count];
				for(int i=0; i< dt.Rows.Count; i++)
				{
					arrEmployee[i] = new Employee(dt.Rows[i]);
				}
				return arrEmployee;
			}
			return null;
		}

		/// <summary>
		/// Filtering happens in EmployeeDB; this method only converts the rows it returns.
		/// </summary>
		[WebMethod]
		public Employee[] GetNoOfficeEmployeeList(string ticket)
		{
			if(!IsTicketValid(ticket))
			{
				return null;
			}

			EmployeeDB theEmployeeDB = new EmployeeDB();
			DataTable dt = theEmployeeDB.GetNoOfficeEmployeeList();
			if(dt != null)
			{
				Employee[] arrEmployee = new Employee[dt.Rows.Count];
				for(int i=0; i< dt.Rows.Count; i++)
				{
					arrEmployee[i] = new Employee(dt.Rows[i]);
				}
				return arrEmployee;
			}
			return null;
		}

		/// <summary>
		/// Same shape as GetNoOfficeEmployeeList, with a different EmployeeDB query.
		/// </summary>
		[WebMethod]
		public Employee[] GetNoUserAccountEmployeeList(string ticket)
		{
			if(!IsTicketValid(ticket))
			{
				return null;
			}

			EmployeeDB theEmployeeDB = new EmployeeDB();
			DataTable dt = theEmployeeDB.GetNoUserAccountEmployeeList();
			if(dt != null)
			{
				Employee[] arrEmployee = new Employee[dt.Rows.Count];
				for(int i=0; i< dt.Rows.Count; i++)
				{
					arrEmployee[i] = new Employee(dt.Rows[i]);
				}
				return arrEmployee;
			}
			return null;
		}

		[WebMethod]
		public Employee[] GetEmployeeListByRoom(string ticket, int RoomID)
		{
			if(!IsTicketValid(ticket))
			{
				return null;
			}

			EmployeeDB theEmployeeDB = new EmployeeDB();
			DataTable dt = theEmployeeDB.GetEmployeeListByRoom(RoomID);
			if(dt != null)
			{
				Employee[] arrEmployee = new Employee[dt.Rows.Count];
				for(int i=0; i< dt.Rows.Count; i++)
				{
					arrEmployee[i] = new Employee(dt.Rows[i]);
				}
				return arrEmployee;
			}
			return null;
		}

		/// <summary>
		/// GenerateBarcode is an int forwarded unchanged to AddEmployee, which decides which values
		/// it accepts.
		/// </summary>
		[WebMethod]
		public int InsertEmployee(string ticket, Employee aEmployee, int GenerateBarcode)
		{
			if(!IsTicketValid(ticket))
			{
				return -1;
			}
			EmployeeDB aEmployeeDB = new EmployeeDB();
			int RtnEmployeeID = aEmployeeDB.AddEmployee(aEmployee, GenerateBarcode);
			return RtnEmployeeID;
		}

		/// <summary>
		/// A single DataRow comes back, and null becomes a null Employee.
		/// </summary>
		[WebMethod]
		public Employee GetEmployeeDetails(string ticket, int EmployeeID)
		{
			if(!IsTicketValid(ticket))
			{
				return null;
			}

			EmployeeDB theEmployeeDB = new EmployeeDB();
			DataRow dr = theEmployeeDB.GetEmployeeDetails(EmployeeID);
			if(dr != null)
			{
				Employee theEmployee = new Employee(dr);
				return theEmployee;
			}
			return null;
		}
		
		/// <summary>
		/// Returns -1 for a rejected ticket, otherwise UpdateEmployeeOffice's value unchanged.
		/// </summary>
		[WebMethod]
		public int UpdateEmployeeOffice(string ticket, Employee aEmployee)
		{
			if(!IsTicketValid(ticket))
			{
				return -1;
			}

			EmployeeDB aEmployeeDB = new EmployeeDB();
			int RtnEmployeeID = aEmployeeDB.UpdateEmployeeOffice(aEmployee);
			return RtnEmployeeID;
		}

		[WebMethod]
		public Employee[] GetEmployeeListByClass(string ticket, int ClassID)
		{
			if(!IsTicketValid(ticket))
			{
				return null;
			}
			
			EmployeeDB theEmployeeDB = new EmployeeDB();
			DataTable dt = theEmployeeDB.GetEmployeeListByClass(ClassID);
			if(dt != null)
			{
				Employee[] arrEmployee = new Employee[dt.Rows.Count];
				for(int i=0; i< dt.Rows.Count; i++)
				{
					arrEmployee[i] = new Employee(dt.Rows[i]);
				}
				return arrEmployee;
			}
			return null;
		}

		[WebMethod]
		public int UpdateEmployee(string ticket, Employee aEmployee)
		{
			if(!IsTicketValid(ticket))
			{
				return -1;
			}
			EmployeeDB aEmployeeDB = new EmployeeDB();
			int RtnEmployeeID = aEmployeeDB.UpdateEmployee(aEmployee);
			return RtnEmployeeID;
		}

		/// <summary>
		/// The web-method name is the SOAP operation name. It differs from the EmployeeDB method it
		/// calls, so renaming either one does not affect the other.
		/// </summary>
		[WebMethod]
		public Employee[] GetNoHeadTeacherEmployeeList(string ticket, int ClassID)
		{
			if(!IsTicketValid(ticket))
			{
				return null;
			}

			EmployeeDB theEmployeeDB = new EmployeeDB();
			DataTable dt = theEmployeeDB.GetNotHeadTeacherEmployeeList(ClassID);
			if(dt != null)
			{
				Employee[] arrEmployee = new Employee[dt.Rows.Count];
				for(int i=0; i< dt.Rows.Count; i++)
				{
					arrEmployee[i] = new Employee(dt.Rows[i]);
				}
				return arrEmployee;
			}
			return null;
		}

		#region MyEmployee
		/// <summary>
		/// SubjectID and SemesterID are passed in that order to
		/// MyEmployeeDB.GetEmployeeTotalSessionsPWList, and the rows become MyEmployee entities.
		/// </summary>
		[WebMethod]
		public MyEmployee[] GetEmployeeTotalSessionPWList(string ticket, int SubjectID, int SemesterID)
		{
			if(!IsTicketValid(ticket))
			{
				return null;
			}
			
			MyEmployeeDB theMyEmployeeDB = new MyEmployeeDB();
			DataTable dt = theMyEmployeeDB.GetEmployeeTotalSessionsPWList(SubjectID, SemesterID);
			if(dt != null)
			{
				MyEmployee[] arrMyEmployee = new MyEmployee[dt.Rows.Count];
				for(int i=0; i< dt.Rows.Count; i++)
				{
					arrMyEmployee[i] = new MyEmployee(dt.Rows[i]);
				}
				return arrMyEmployee;
			}
			return null;
		}
		#endregion

		[WebMethod]
		public int InsertEmployeeSubject(string ticket, EmployeeSubject aEmployeeSubject)
		{
			if(!IsTicketValid(ticket))
			{
				return -1;
			}

			EmployeeSubjectDB aEmployeeSubjectDB = new EmployeeSubjectDB();
			int RtnEmployeeSubjectID = aEmployeeSubjectDB.AddEmployeeSubject(aEmployeeSubject);
			return RtnEmployeeSubjectID;
		}

		/// <summary>
		/// Takes an EmployeeID, not a link ID. Which employee-subject links are removed is decided
		/// by EmployeeSubjectDB.
		/// </summary>
		[WebMethod]
		public int DeleteEmployeeSubject(string ticket, int EmployeeID)
		{
			if(!IsTicketValid(ticket))
			{
				return -1;
			}

			EmployeeSubjectDB aEmployeeSubjectDB = new EmployeeSubjectDB();
			int rtn = aEmployeeSubjectDB.DeleteEmployeeSubject(EmployeeID);
			return rtn;
		}
		#endregion
		
		#region WELSARIO_Position
		/// <summary>
		/// PositionDB returns a DataSet. Only Tables[0] is converted and any other tables are
		/// ignored.
		/// </summary>
		[WebMethod]
		public Position[] GetPositionList(string ticket)
		{
			if(!IsTicketValid(ticket))
			{
				return null;
			}

			PositionDB aPositionDB = new PositionDB();
			DataSet ds = aPositionDB.GetPositionList();
			if(ds != null)
			{
				Position[] arrPosition = new Position[ds.Tables[0].Rows.Count];
				for(int i=0; i< ds.Tables[0].Rows.Count; i++)
				{
					arrPosition[i] = new Position(ds.Tables[0].Rows[i]);
				}
				return arrPosition;
			}
			return null;
		}

		[WebMethod]
		public int InsertPosition(string ticket, Position aPosition)
		{
			if(!IsTicketValid(ticket))
			{
				return -1;
			}
			PositionDB aPositionDB = new PositionDB();
			int RtnPositionID = aPositionDB.AddPosition(aPosition);
			return RtnPositionID;
		}

		[WebMethod]
		public int UpdatePosition(string ticket, Position aPosition)
		{
			if(!IsTicketValid(ticket))
			{
				return -1;
			}
			PositionDB aPositionDB = new PositionDB();
			int RtnPositionID = aPositionDB.UpdatePosition(aPosition);
			return RtnPositionID;
		}

		#endregion

		/// <summary>
		/// Same rule as in the other services: the ticket must be non-null and a key in the
		/// application cache, its decrypted Name must parse as an int, and that user must exist in
		/// UserDB.
		/// </summary>
		private bool IsTicketValid(string ticket)
		{
			if(ticket == null || Context.Cache[ticket]==null) return false;
			int theUserID = int.Parse(FormsAuthentication.Decrypt(ticket).Name);
			UserDB userDB = new UserDB();
			System.Data.DataRow dr = userDB.GetUserInfo(theUserID);
			// A missing user row rejects the ticket even though its cache entry is still present.
			if(dr == null) return false;
			return true;
		}
	}
}
