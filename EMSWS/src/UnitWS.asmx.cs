/*
 * Exposes web methods that add units and call an SMS helper, guarding each ticket-taking method
 * with IsTicketValid. A ticket is accepted only while the cache holds an entry under it, as set by
 * UserWS.GetAuthorizationTicket, and the user ID decrypted from it still has a user record.
 */
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.Services;

namespace EMSWS
{
	[WebService(Namespace="http://www.torveZa.com")]
	public class UnitWS : System.Web.Services.WebService
	{
		public UnitWS()
		{
			InitializeComponent();
		}

		#region Component Designer generated code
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
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);		
		}
		#endregion


		[WebMethod]
		public int InsertUnit( string ticket, 
			int total)
		{
			// A rejected ticket returns -1 before any database work is done.
			if (IsTicketValid(ticket) == false) {return  -1;}

            xUnitDB aMan = new xUnitDB();
			int Result =  aMan.AddUnit(total);
			return Result;
		}

		[WebMethod]
		public void TestSMS(string ticket)
		{
			if (IsTicketValid(ticket) == false) {return;}

			SMS xSMS = new SMS();
			xSMS.TestSMS();
		}

		[WebMethod]
		public double GetBalance()
		{
			SMS xSMS = new SMS();
			return xSMS.GetBalance();
		}

		private bool IsTicketValid(string ticket)
		{
			// The cache lookup comes first, so an unknown or expired ticket returns false before
			// decryption is tried.
			if(ticket == null || Context.Cache[ticket] == null) {return false;}

			int UserID = int.Parse(FormsAuthentication.Decrypt(ticket).Name);
			UserDB aMan = new UserDB();
			DataRow dr =  aMan.GetUserInfo(UserID);
			if (dr != null) {return true;} 
			else {return false;}
		}


	}
}
