/*
 * Exposes grade and grade-template queries and updates as web methods, using the same pattern as
 * the fee service. Every call is checked by a private IsTicketValid that repeats FeeWS's cache,
 * decrypt and user lookup. After the check, the method creates a new GradeDB, GradeTempDB or
 * MyGradeDB, calls it, and maps each row of the DataSet's first table to a Grade, GradeTemp or
 * MyGrade. A rejected ticket gives null for object results and -1 for integer results. The only
 * shared state read is the request's Context.Cache.
 */
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.Services;

namespace EMSWS
{
	[WebService(Namespace="http://www.torveZa.com")]

	public class GradeWS : System.Web.Services.WebService
	{
		/// <summary>
		/// Never filled, since InitializeComponent is empty; Dispose checks for null before using
		/// it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		public GradeWS()
		{
			InitializeComponent();
		}
		#region Auto filled code
		private void InitializeComponent()
		{
		}
		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);		
		}
		#endregion Auto filled code
		[WebMethod]
		public Grade[] GetGradeListBySemester(string ticket, int SemesterID)
		{
			if(IsTicketValid(ticket)==false) return null;
			GradeDB aGradeDB=new GradeDB();
			DataSet o=aGradeDB.GetGradeListBySemester(SemesterID);
			if(o!=null )
			{
				// Only the first table of the DataSet is read; the array has one Grade per row, in
				// row order.
				Grade[] theOArray= new Grade[o.Tables[0].Rows.Count];
				for(int i=0; i<o.Tables[0].Rows.Count; i++)
				{
					theOArray[i]=new Grade(o.Tables[0].Rows[i]);
				}
				return theOArray;
			}
			return null;
		}
		[WebMethod]
		public Grade GetGradeDetails(string ticket, int GradeID)
		{
			if(IsTicketValid(ticket)==false) return null;
			GradeDB aGradeDB=new GradeDB();
			DataSet o=aGradeDB.GetGradeDetails(GradeID);
			// Starts as null so that a null DataSet returns null; otherwise the first row of the
			// first table becomes the Grade.
			Grade oG=null;
			if(o!=null )
			{
				oG=new Grade(o.Tables[0].Rows[0]);
			}
			return oG;
		}
		[WebMethod]
		public GradeTemp[] GetGradeTempList(string ticket, int status)
		{
			if(IsTicketValid(ticket)==false) return null;
			GradeTempDB aGradeTempDB=new GradeTempDB();
			// The status value is passed to GradeTempDB unchanged; any filtering it applies
			// happens there.
			DataSet o=aGradeTempDB.GetGradeTempList(status);
			if(o!=null )
			{
				GradeTemp[] theOArray= new GradeTemp[o.Tables[0].Rows.Count];
				for(int i=0; i< o.Tables[0].Rows.Count; i++)
				{
					theOArray[i]=new GradeTemp(o.Tables[0].Rows[i]);
				}
				return theOArray;
			}
			return null;
		}
		[WebMethod]
		public GradeTemp[] GetAvaliableGradeTempList(string ticket, int status, int SemesterID)
		{
			if(IsTicketValid(ticket)==false) return null;
			GradeTempDB aGradeTempDB=new GradeTempDB();
			// Same as GetGradeTempList, but the semester ID is also passed to the data layer.
			DataSet o=aGradeTempDB.GetAvaliableGradeTempList(status, SemesterID);
			if(o!=null )
			{
				GradeTemp[] theOArray= new GradeTemp[o.Tables[0].Rows.Count];
				for(int i=0; i< o.Tables[0].Rows.Count; i++)
				{
					theOArray[i]=new GradeTemp(o.Tables[0].Rows[i]);
				}
				return theOArray;
			}
			return null;
		}


		[WebMethod]
		public int AddGrade(string ticket, int [] theGradeTempIDList, int SemesterID)
		{
			if(IsTicketValid(ticket)==false) return -1;
			// The -1 set here is always overwritten by AddGrade's result, so -1 from this method
			// also comes from a rejected ticket.
			int retval=-1;
			GradeDB aGradeDB=new GradeDB();
			// The whole array of template IDs goes to GradeDB in one call, together with the
			// target semester.
			retval=aGradeDB.AddGrade(theGradeTempIDList, SemesterID);
			return retval;
		}
		[WebMethod]
		public int GetGradeTempIDByName(string ticket, string grade)
		{
			if(IsTicketValid(ticket)==false) return -1;
			int retval=-1;
			GradeTempDB aGradeTempDB=new GradeTempDB();
			// The grade name is looked up as given; the data layer's ID is returned directly.
			retval=aGradeTempDB.GetGradeTempIDByName(grade);
			return retval;
		}
		[WebMethod]
		public int UpdateGrade(string ticket, int GradeID, int TeacherID)
		{
			if(IsTicketValid(ticket)==false) return -1;
			int retval=-1;
			GradeDB aGradeDB=new GradeDB();
			// The grade and teacher IDs are forwarded in this order; the result is whatever
			// GradeDB.UpdateGrade returns.
			retval=aGradeDB.UpdateGrade(GradeID, TeacherID);
			return retval;
		}
		
		[WebMethod]
		public Grade[] GetGradeListForCurrentSemester(string ticket)
		{
			if(IsTicketValid(ticket)==false) return null;
			GradeDB aGradeDB=new GradeDB();
			// Takes no semester argument; which semester counts as current is decided inside
			// GradeDB.
			DataSet o=aGradeDB.GetGradeListForCurrentSemester();
			if(o!=null )
			{
				Grade[] theOArray= new Grade[o.Tables[0].Rows.Count];
				for(int i=0; i<o.Tables[0].Rows.Count; i++)
				{
					theOArray[i]=new Grade(o.Tables[0].Rows[i]);
				}
				return theOArray;
			}
			return null;
		}
		[WebMethod]
		public MyGrade[] GetMyGradeListBySemester(string ticket, int SemesterID)
		{
			if(IsTicketValid(ticket)==false) return null;
			// Uses MyGradeDB rather than GradeDB and builds MyGrade objects with the same
			// row-by-row mapping.
			MyGradeDB aGradeDB=new MyGradeDB();
			DataSet o=aGradeDB.GetMyGradeListBySemester(SemesterID);
			if(o!=null )
			{
				MyGrade[] theOArray= new MyGrade[o.Tables[0].Rows.Count];
				for(int i=0; i<o.Tables[0].Rows.Count; i++)
				{
					theOArray[i]=new MyGrade(o.Tables[0].Rows[i]);
				}
				return theOArray;
			}
			return null;
		}		
		/// <summary>
		/// Same rule as FeeWS.IsTicketValid: the ticket must be cached, decrypt to a numeric user
		/// ID, and match an existing user row.
		/// </summary>
		private bool IsTicketValid(string ticket) 
		{
			if(ticket==null || Context.Cache[ticket]==null) return false;
			string name=System.Web.Security.FormsAuthentication.Decrypt(ticket).Name;
			int uid=int.Parse(name);
			UserDB aUserdb=new UserDB();
			DataRow aDataRow=aUserdb.GetUserInfo(uid);
			if(aDataRow!=null) 
				return true;
			else 
				return false;
		}	
	}
}
