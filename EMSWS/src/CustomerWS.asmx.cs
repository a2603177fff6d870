using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.Services;

namespace EMSWS
{
	/// <summary>
	/// This namespace differs from the one ClassWS and EmployeeWS use, so its SOAP messages are
	/// qualified separately.
	/// </summary>
	[WebService(Namespace="http://www.selvanex.cjb.net")]
	public class CustomerWS : System.Web.Services.WebService
	{
		private System.ComponentModel.IContainer components = null;

		public CustomerWS()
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
			if(disposing && components != null)
			{
				components.Dispose(); 
			}
			base.Dispose(disposing);		
		}

		#region WELSARIO_Customer
		/// <summary>
		/// Gets the customer list from the database.
		/// </summary>
		/// <returns>The customers, or null if the ticket is invalid or nothing was read.</returns>
		[WebMethod]
		public Customer[] GetCustomerList(string ticket)
		{
			if(!IsTicketValid(ticket))
			{
				return null;
			}
			
			CustomerDB aCustomerDB = new CustomerDB();
			DataSet ds = aCustomerDB.GetCustomerList();
			if(ds != null)
			{
				Customer[] arrCustomer = new Customer[ds.Tables[0].Rows.Count];
				for(int i=0; i< ds.Tables[0].Rows.Count; i++)
				{
					arrCustomer[i] = new Customer(ds.Tables[0].Rows[i]);
				}
				return arrCustomer;
			}
			return null;
		}

		/// <summary>
		/// There is no ticket parameter. The call reaches CustomerDB without IsTicketValid, and its
		/// result is returned unchanged.
		/// </summary>
		[WebMethod]
		public int CustomerActivation(Customer aCustomer)
		{
			CustomerDB aCustomerDB = new CustomerDB();
			int result = aCustomerDB.CustomerActivation(aCustomer);
			return result;
		}

		[WebMethod]
		public int UpdateCustomerUserPass(string code, string user, string pass)
		{
			CustomerDB aCustomerDB = new CustomerDB();
			int result = aCustomerDB.UpdateCustomerUserPass(code, user, pass);
			return result;
		}
		#endregion

		/// <summary>
		/// Same rule as ClassWS: the ticket must be cached, decrypt with an integer Name, and match
		/// an existing user row.
		/// </summary>
		private bool IsTicketValid(string ticket)
		{
			if(ticket == null || Context.Cache[ticket]==null) return false;
			int theUserID = int.Parse(FormsAuthentication.Decrypt(ticket).Name);
			UserDB userDB = new UserDB();
			System.Data.DataRow dr = userDB.GetUserInfo(theUserID);
			if(dr == null) return false;
			return true;
		}
	}
}
