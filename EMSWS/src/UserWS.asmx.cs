/*
 * Publishes user-account web methods built around a sign-in ticket. GetAuthorizationTicket checks
 * the credentials through UserDB, encrypts a forms ticket whose Name is the user ID, and caches it
 * with a lifetime read from configuration. Every other method that takes a ticket passes it to
 * IsTicketValid, which accepts it only while that cache entry exists and the user record is found.
 * Methods that add, change or delete accounts also require IsAdministrator. Most methods then hand
 * their arguments to a new UserDB and return its result, with -1 or null meaning rejection.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.Services;

using System.Configuration;

namespace EMSWS
{
	[WebService(Namespace="http://www.torveZa.com")]
	public class UserWS : System.Web.Services.WebService
	{
		public UserWS()
		{
			InitializeComponent();
		
		}

		#region Component Designer generated code
		
		//Required by the Web Services Designer 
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
		public string GetAuthorizationTicket( string userName, string password)
		{
			UserDB aMan = new UserDB();
			string UserID = aMan.GetUserID(userName, password);
			
			if (string.IsNullOrEmpty(UserID))
			{
				return null;
			}			

			//    defining an authentification ticket for this session.
			// ------------------------------------------------
			FormsAuthenticationTicket authticket = new FormsAuthenticationTicket(
				UserID, false, 1);// not persistent, 1 minute timeout
			// The encrypted string is both the token handed to the client and the cache key that
			// IsTicketValid later looks up.
			string ticket = FormsAuthentication.Encrypt(authticket);
			System.Configuration.AppSettingsReader configurationAppSettings = new System.Configuration.AppSettingsReader();
			// The configured timeout, in minutes, decides how long the ticket is honoured. With a
			// value of 20, the cache entry inserted below expires 20 minutes after sign-in however
			// often it is used, because sliding expiration is zero. IsTicketValid checks this
			// entry, not the ticket's own one-minute expiry.
			int TimeOut = (int)(configurationAppSettings.GetValue("AuthenticationTicket.Timeout", typeof(int)));
			// ------------------------------------------------
			Context.Cache.Insert(ticket, UserID, null, DateTime.Now.AddMinutes(TimeOut), TimeSpan.Zero);
			return ticket;
		}

		[WebMethod]
		public User GetUserInfo( string ticket)
		{
			if (IsTicketValid(ticket) == false) {return null;}

			// The ID comes from the ticket itself, so this returns the signed-in user's own
			// record, whereas GetUserDetails below looks up whatever UID it is given.
			int UserID = int.Parse(FormsAuthentication.Decrypt(ticket).Name);
			UserDB aMan = new UserDB();
			DataRow dr =  aMan.GetUserInfo(UserID);
			if (dr != null)
			{
				User Result = new User(dr);
				return Result;			
			} 
	
			else 
			{
				return null;
			}			
		}

		[WebMethod]
		public User GetUserDetails( string ticket, int UID)
		{
			if (IsTicketValid(ticket) == false) {return null;}

			UserDB aMan = new UserDB();
			DataRow dr =  aMan.GetUserInfo(UID);
			if (dr != null)
			{
				User Result = new User(dr);
				
				return Result;			
			} 
	
			else 
			{
				return null;
			}			
		}
		[WebMethod]
		public int UpdateUser( string ticket, User aUser)
		{
			// Order matters here. IsAdministrator decrypts the ticket without consulting the
			// cache, and the short-circuit || runs it only after IsTicketValid has accepted the
			// ticket.
			if (IsTicketValid(ticket) == false || IsAdministrator(ticket) == false) {return -1;}
	
			UserDB aMan = new UserDB();
			int Result =  aMan.UpdateUser(aUser);
			return Result;

		}

		[WebMethod]
		public int UpdateUserPassword( string ticket, int UID, string password)
		{
			if (IsTicketValid(ticket) == false) {return -1;}
			// Only the ticket's own user may change a password. A ticket for user 7 sent with UID
			// 8 returns -1.
			if (int.Parse(FormsAuthentication.Decrypt(ticket).Name) != UID) {return -1;}
	
			UserDB aMan = new UserDB();
			int Result =  aMan.UpdateUserPassword(UID, password);
			return Result;

		}

		[WebMethod]
		public int DeleteUser( string ticket, User aUser)
		{
			if (IsTicketValid(ticket) == false || IsAdministrator(ticket) == false) {return -1;}
	
			UserDB aMan = new UserDB();
			int Result =  aMan.DeleteUser(aUser);
			return Result;

		}

		[WebMethod]
		public User[] GetUserList(string ticket)
		{
			if (IsTicketValid(ticket) == false) {return null;}
			
			UserDB aMan = new UserDB();
			DataTable dt =  aMan.GetUserList();
			User[] Result;
			// A null table gives null, while a table with no rows gives an empty array.
			if (dt!=null) // Fill Result Array
			{
				Result = new User[dt.Rows.Count];
				for (int k=0; k<dt.Rows.Count; k++)
				{
					Result[k] = new User(dt.Rows[k]);
				}
				return Result;
			}
			return null;
		}

		[WebMethod]
		public User[] GetOnlineUserList(string ticket)
		{
			if (IsTicketValid(ticket) == false) {return null;}
			
			UserDB aMan = new UserDB();
			DataTable dt =  aMan.GetOnlineUserList();
			User[] Result;
			if (dt!=null) // Fill Result Array
			{
				Result = new User[dt.Rows.Count];
				for (int k=0; k<dt.Rows.Count; k++)
				{
					Result[k] = new User(dt.Rows[k]);
				}
				return Result;
			}
			return null;
		}

		[WebMethod]
		public int UpdateLoginUser( string ticket, int UserID, string CurrentIP)
		{
			if (IsTicketValid(ticket) == false) {return -1;}

			UserDB aMan = new UserDB();
			int Result =  aMan.UpdateLoginUser(UserID, CurrentIP);
			return Result;

		}

		[WebMethod]
		public int UpdateLogoutUser( string ticket, int UserID, bool bForceDisconnect)
		{
			if (IsTicketValid(ticket) == false) {return -1;}

			UserDB aMan = new UserDB();
			int Result =  aMan.UpdateLogoutUser(UserID, bForceDisconnect);
			return Result;

		}

		[WebMethod]
		public int InsertUser(string ticket, User aUser)
		{
			if (IsTicketValid(ticket) == false || IsAdministrator(ticket) == false) {return -1;}
	
			UserDB aMan = new UserDB();
			int Result =  aMan.AddUser(aUser);
			return Result;

		}

		[WebMethod]
		public int GetCollectorIDByUnamePass(string ticket, string Uname, string Pass)
		{
			if (IsTicketValid(ticket) == false) {return -1;}
	
			UserDB aMan = new UserDB();
			int UserID = -1;//default value is -1 if failed
			UserID = aMan.GetCollectorIDByUnamePass(Uname, Pass);
			return UserID;
		}

		[WebMethod]
		public DateTime GetSystemToday()
		{
			return DateTime.Now;
		}

		[WebMethod]
		public int Ping(string userName, string password, string CurrentIP, bool CheckUserID)
		{
			UserDB aMan = new UserDB();

			string UserID =  string.Empty;
			// With CheckUserID false, the credential lookup is skipped and a fixed non-null value
			// lets the status update run.
			if (CheckUserID)
			{
				UserID =  aMan.GetUserID(userName, password, CurrentIP);
			}
			else
			{
				//if not check userid, dummy value
				UserID = "9";
			}
			// Any non-null ID reaches UpdateScoolStatus, and its result is returned; otherwise the
			// method returns 0.
			if (UserID !=null)
			{
				SchoolDB bMan = new SchoolDB();
				return bMan.UpdateScoolStatus();
			}
			return 0;
		}

		[WebMethod]
		public int GetCounterByTable( string ticket, string tblName)
		{
			if (IsTicketValid(ticket) == false) {return -1;}
			
			UserDB aMan = new UserDB();
			return aMan.GetCounterByTable(tblName);
		}

		/// <summary>
		/// Same check as in UnitWS: the cache entry must exist and the decrypted user ID must still
		/// have a user record.
		/// </summary>
		private bool IsTicketValid(string ticket)
		{
			if(ticket == null || Context.Cache[ticket] == null) {return false;}

			int UserID = int.Parse(FormsAuthentication.Decrypt(ticket).Name);
			UserDB aMan = new UserDB();
			DataRow dr =  aMan.GetUserInfo(UserID);
			if (dr != null) {return true;} 
			else {return false;}
		}

		// Only a user with the administrator right (the client's Users list) adds, changes or deletes accounts.
		private bool IsAdministrator(string ticket)
		{
			// The decrypted Name is parsed as the user ID, and the us_accessAdmin column must
			// convert to 1. A missing user row gives false.
			DataRow dr = new UserDB().GetUserInfo(int.Parse(FormsAuthentication.Decrypt(ticket).Name));
			return dr != null && Convert.ToInt32(dr["us_accessAdmin"]) == 1;
		}

	}
}
