/*
 * Exposes fee, fee-detail, cashier and collection operations as web methods. Each method first
 * passes the caller's ticket to IsTicketValid, then creates a new data-access object for that call
 * alone. Row data it gets back is turned into serializable objects. When the ticket is rejected,
 * methods that return objects give null and methods that return numbers give -1. The only shared
 * state read is the request's Context.Cache, which IsTicketValid consults.
 */
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.Services;

namespace EMSWS
{
	[WebService(Namespace="http://www.torveZa.com")]
	
	public class FeeWS : System.Web.Services.WebService
	{
		/// <summary>
		/// Stays null because InitializeComponent adds nothing, so Dispose normally goes straight
		/// to the base class.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		public FeeWS()
		{
			InitializeComponent();
		}

		#region Auto filled code
		private void InitializeComponent()
		{
		}
		protected override void Dispose( bool disposing )
		{
			// Disposes the container only on an explicit dispose (not finalization) and only when
			// it was created.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);		
		}
		#endregion Auto filled code
		[WebMethod]
		public Fee GetFeeByGrade(string ticket, int GID)
		{
			if(IsTicketValid(ticket)==false) return null;
			FeeDB aFeeDB=new FeeDB();
			// The whole fee list for the grade is fetched, but only its first row becomes the
			// returned Fee.
			DataTable o=aFeeDB.GetFeeListByGrade(GID);
			if(o!=null )
			{
				Fee aFee=new Fee(o.Rows[0]);
				return aFee;
			}
			return null;
		}
		[WebMethod]
		public Fee GetFeeBySemesterGrade(string ticket, int SID, int GID)
		{
			if(IsTicketValid(ticket)==false) return null;
			FeeDB aFeeDB=new FeeDB();
			DataSet o=aFeeDB.GetFeeListBySemesterGrade(SID, GID);
			if(o!=null )
			{
				// Takes the first row of the first table in the returned DataSet; any further rows
				// or tables are ignored.
				Fee aFee=new Fee(o.Tables[0].Rows[0]);
				return aFee;
			}
			return null;
		}
		[WebMethod]
		public double GetTotalFeeBySemesterClass(string ticket, int SemeseterID, int ClassID)
		{
			// A rejected ticket yields -1 in place of a total.
			if(IsTicketValid(ticket)==false) return -1;
			FeeDB aFeeDB=new FeeDB();
			double total=aFeeDB.GetTotalFeeBySemesterClass(SemeseterID, ClassID);
			return total;
		}
		[WebMethod]
		public FeeDetail[] GetFeeDetailListByFee(string ticket, int FID)
		{
			if(IsTicketValid(ticket)==false) return null;
			FeeDetailDB aFeeDetailDB=new FeeDetailDB();
			DataTable o=aFeeDetailDB.GetFeeDetailListByFee(FID);
			if(o!=null )
			{
				// Array length equals the row count and elements keep table order, so an empty
				// table gives an empty array rather than null.
				FeeDetail[] theOArray= new FeeDetail[o.Rows.Count];
				for(int i=0; i< o.Rows.Count; i++)
				{
					theOArray[i]=new FeeDetail(o.Rows[i]);
				}
				return theOArray;
			}
			return null;
		}
		[WebMethod]
		public int InsertFeeDetail(string ticket, FeeDetail aFeeDetail)
		{
			if(IsTicketValid(ticket)==false) return -1;
			FeeDetailDB aFeeDetailDB=new FeeDetailDB();
			// Insert, update and delete pass the FeeDetailDB result straight through; only a
			// rejected ticket produces this method's own -1.
			int retval=aFeeDetailDB.AddFeeDetail(aFeeDetail);
			return retval;
		}
		[WebMethod]
		public int UpdateFeeDetail(string ticket, FeeDetail aFeeDetail)
		{
			if(IsTicketValid(ticket)==false) return -1;
			FeeDetailDB aFeeDetailDB=new FeeDetailDB();
			int retval=aFeeDetailDB.UpdateFeeDetail(aFeeDetail);
			return retval;
		}
		[WebMethod]
		public int DeleteFeeDetail(string ticket, FeeDetail aFeeDetail)
		{
			if(IsTicketValid(ticket)==false) return -1;
			FeeDetailDB aFeeDetailDB=new FeeDetailDB();
			int retval=aFeeDetailDB.DeleteFeeDetail(aFeeDetail);
			return retval;
		}
		[WebMethod]
		public Cashier[] GetUncollectedCashierList(string ticket, int SemesterID)
		{
			if(IsTicketValid(ticket)==false) return null;
			CashierDB aCashierDB=new CashierDB();
			DataTable o=aCashierDB.GetUncollectedCashierList(SemesterID);
			if(o!=null )
			{
				// Same row-to-object mapping as the fee-detail list: one Cashier per row, in row
				// order.
				Cashier[] theOArray= new Cashier[o.Rows.Count];
				for(int i=0; i< o.Rows.Count; i++)
				{
					theOArray[i]=new Cashier(o.Rows[i]);
				}
				return theOArray;
			}
			return null;
		}
		[WebMethod]
		public Collection[] GetCollectionListBySemester(string ticket, int SemesterID)
		{
			if(IsTicketValid(ticket)==false) return null;
			CollectionDB aCollectionDB=new CollectionDB();
			DataTable o=aCollectionDB.GetCollectionListBySemester(SemesterID);
			if(o!=null )
			{
				Collection[] theOArray= new Collection[o.Rows.Count];
				for(int i=0; i< o.Rows.Count; i++)
				{
					theOArray[i]=new Collection(o.Rows[i]);
				}
				return theOArray;
			}
			return null;
		}

		[WebMethod]
		public int ProcessPaymentCollection(string ticket, int CollectorID, int CasherID, int SemesterID)
		{
			if(IsTicketValid(ticket)==false) return -1;
			CollectionDB aCollectionDB=new CollectionDB();
			// The three IDs are forwarded unchanged and in this order; the returned int comes
			// directly from CollectionDB.
			int retval=aCollectionDB.ProcessPaymentCollection(CollectorID, CasherID, SemesterID);
			return retval;
		}				
		/// <summary>
		/// Accepts a ticket only if it is non-null, is a key in the application cache, and decrypts
		/// as a forms-authentication ticket whose Name is the numeric ID of a user that UserDB
		/// still finds.
		/// </summary>
		private bool IsTicketValid(string ticket) 
		{
			// The cache lookup runs before decryption, so a string that was never placed in the
			// cache is rejected without being decrypted.
			if(ticket==null || Context.Cache[ticket]==null) return false;
			string name=System.Web.Security.FormsAuthentication.Decrypt(ticket).Name;
			// The ticket's Name is read as an integer user ID, for example "42" becomes 42.
			int uid=int.Parse(name);
			UserDB aUserdb=new UserDB();
			// The cached ticket alone is not enough: the user row must also still exist.
			DataRow aDataRow=aUserdb.GetUserInfo(uid);
			if(aDataRow!=null) 
				return true;
			else 
				return false;
		}
		
	}
}
