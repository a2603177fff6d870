/*
 * Drives the running server end to end. HostFixture runs scripts/start.sh before HostTests. Each
 * test then posts hand-built SOAP envelopes through Call, seeds or checks rows directly through
 * Sql, and reads files the server writes under .run. Ticket registers a fresh user and logs it in
 * over SOAP, so any test that needs a ticket also depends on UserWS. The syscon collection keeps
 * these tests from running in parallel with SchoolDBTests, because the Ping test wipes and
 * rewrites that table.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;
using ALDA_Lib;
using EMSWS;
using Xunit;

namespace EMSWS.Tests
{
	/// <summary>Starts the server as README says (scripts/start.sh), once per run.</summary>
	public class HostFixture
	{
		public static readonly string Root = FindRoot(AppDomain.CurrentDomain.BaseDirectory);

		static string FindRoot(string dir)
		{
			// Walks up one directory per call until scripts/start.sh is found. TrimEnd strips the
			// trailing slash that BaseDirectory carries, so that GetDirectoryName moves up a level
			// instead of returning the same directory.
			return File.Exists(Path.Combine(dir, "scripts/start.sh")) ? dir : FindRoot(Path.GetDirectoryName(dir.TrimEnd('/')));
		}

		public HostFixture()
		{
			// As an xUnit class fixture, this runs once for the HostTests class, and the test
			// class waits for the script to finish and exit with 0.
			Process start = Process.Start(new ProcessStartInfo("bash", Path.Combine(Root, "scripts/start.sh")) { UseShellExecute = false });
			start.WaitForExit();
			Assert.Equal(0, start.ExitCode);
		}
	}

	/// <summary>Calls the server over SOAP as the client does. Shares the syscon row with SchoolDBTests.</summary>
	[Collection("syscon")]
	public class HostTests : IClassFixture<HostFixture>
	{
		const string Site = "http://127.0.0.1:8080/EMSWS/", Notice = "http://www.noticeservice.example", Customer = "http://www.selvanex.cjb.net";

		static string Call(string service, string method, params object[] args)
		{
			// The XML namespace is picked from the service name, and every service not listed here
			// falls back to the torveZa namespace.
			XNamespace ns = service == "NoticeWS" ? Notice : service == "CustomerWS" ? Customer : "http://www.torveZa.com", soap = "http://schemas.xmlsoap.org/soap/envelope/";
			XElement call = new XElement(ns + method);
			// Arguments come as name/value pairs. A string[] value becomes a list of child string
			// elements, and any other value, such as XElement[], is added as the element's
			// content.
			for (int i = 0; i < args.Length; i += 2)
				call.Add(new XElement(ns + (string)args[i], args[i + 1] is string[] list ? list.Select(s => new XElement(ns + "string", s)) : args[i + 1]));
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Site + service + ".asmx");
			request.Method = "POST";
			request.ContentType = "text/xml; charset=utf-8";
			request.Headers.Add("SOAPAction", "\"" + ns.NamespaceName + "/" + method + "\"");
			byte[] body = Encoding.UTF8.GetBytes(new XElement(soap + "Envelope", new XElement(soap + "Body", call)).ToString());
			using (Stream stream = request.GetRequestStream())
				stream.Write(body, 0, body.Length);
			// Returns the text of the first methodResult element, or null when the response has
			// none. An HTTP error status, as a SOAP fault gets, raises a WebException from
			// GetResponse.
			using (WebResponse response = request.GetResponse())
				return XDocument.Load(response.GetResponseStream()).Descendants(ns + method + "Result").FirstOrDefault()?.Value;
		}

		static object Sql(string sql, params object[] args)
		{
			MySqlClient db = new MySqlClient(AssemblyConfiguration.ConnectionString("MySQL"));
			try
			{
				System.Data.DataSet ds = db.Query(sql, args);
				// Gives the first cell of the first result table, or null when the statements
				// return no table, as with a plain DELETE or INSERT.
				return ds.Tables.Count > 0 ? ds.Tables[0].Rows[0][0] : null;
			}
			finally { db.Close(); }
		}

		static string Ticket(int administrator = 0)
		{
			string name = "host" + Guid.NewGuid().ToString("N").Substring(0, 12);
			// administrator sets UserAccessAdmin, so Ticket(1) yields an administrator's ticket.
			Assert.Equal(1, new UserDB().AddUser(new User { UserName = name, UserPassword = "Pw1", UserStatus = 1, UserAccessAdmin = administrator, UserStartDate = DateTime.Today, UserEndDate = DateTime.Today.AddYears(1) }));
			// Logging in with "pw1" must return no ticket, which shows that the password check is
			// case-sensitive before the correct password is tried.
			Assert.Null(Call("UserWS", "GetAuthorizationTicket", "userName", name, "password", "pw1"));
			return Call("UserWS", "GetAuthorizationTicket", "userName", name, "password", "Pw1");
		}

		[Fact]
		public void TicketOpensTheTicketCheckedCalls()
		{
			string ticket = Ticket();
			Assert.NotEmpty(ticket);
			Assert.True(int.Parse(Call("UserWS", "GetCounterByTable", "ticket", ticket, "tblName", "eUser")) > 0);
			// An empty ticket is refused with "-1" rather than a count.
			Assert.Equal("-1", Call("UserWS", "GetCounterByTable", "ticket", "", "tblName", "eUser"));
		}

		[Fact]
		public void PingGivesTheLicenceDaysOfTheSchoolRow()
		{
			foreach (int started in new[] { 10, 40 })
			{
				// Each pass replaces the whole syscon table with a single school row, with its
				// licence values stored through DataProtection.ProtectData and a start date
				// `started` days ago.
				Sql("DELETE FROM syscon; INSERT INTO syscon (co_name, co_license, co_license2, co_staDate, co_lock) VALUES ('Host School', @p0, @p1, @p2, 0)",
					DataProtection.ProtectData("30"), DataProtection.ProtectData("5"), DateTime.Today.AddDays(-started));
				// With a start date 10 days ago the server must answer "20", and with one 40 days
				// ago it must answer "-11".
				Assert.Equal(started == 10 ? "20" : "-11", Call("UserWS", "Ping", "userName", "", "password", "", "CurrentIP", "", "CheckUserID", false));
			}
		}

		[Fact]
		public void SmsReachesTheGatewayAndLowersTheBalance()
		{
			double before = double.Parse(Call("UnitWS", "GetBalance"));
			string text = "host test " + Guid.NewGuid();
			Assert.Equal("1", Call("NoticeWS", "SendSMS", "ticket", Ticket(), "mobiles", new[] { "0400111222" }, "msg", text, "sender", "School"));
			// The message must appear in the log the gateway appends to under .run.
			Assert.Contains(text, File.ReadAllText(Path.Combine(HostFixture.Root, ".run/sms-messages.jsonl")));
			// Sending to one mobile must lower the balance by exactly 1.
			Assert.Equal(before - 1, double.Parse(Call("UnitWS", "GetBalance")));
		}

		[Fact]
		public void OnlyAnAdministratorDeletesAUserAndTheTestSmsNeedsATicket()
		{
			string ticket = Ticket();
			string name = "host" + Guid.NewGuid().ToString("N").Substring(0, 12);
			new UserDB().AddUser(new User { UserName = name, UserPassword = "Pw1", UserStatus = 1, UserStartDate = DateTime.Today, UserEndDate = DateTime.Today.AddYears(1) });
			int user = int.Parse(new UserDB().GetUserID(name, "Pw1"));
			// The UserID element is built in the torveZa namespace because Call adds it unchanged
			// as the content of aUser.
			XElement[] aUser = { new XElement((XNamespace)"http://www.torveZa.com" + "UserID", user) };
			// A ticket without administrator access is refused with "-1".
			Assert.Equal("-1", Call("UserWS", "DeleteUser", "ticket", ticket, "aUser", aUser));
			Assert.Equal("1", Call("UserWS", "DeleteUser", "ticket", Ticket(1), "aUser", aUser));
			// Deleting does not remove the row but sets its us_status to 666.
			Assert.Equal(666L, Convert.ToInt64(Sql("SELECT us_status FROM eUser WHERE us_id = @p0", user)));

			string sent = Path.Combine(HostFixture.Root, ".run/sms-messages.jsonl");
			// The log may not exist yet, so its absence counts as length 0.
			long before = File.Exists(sent) ? new FileInfo(sent).Length : 0;
			Call("UnitWS", "TestSMS");
			// Without a ticket, TestSMS must not send anything, so the log keeps its length.
			Assert.Equal(before, File.Exists(sent) ? new FileInfo(sent).Length : 0);
			Call("UnitWS", "TestSMS", "ticket", ticket);
			Assert.True(new FileInfo(sent).Length > before);
		}

		[Fact]
		public void CustomerIsActivatedOnce()
		{
			string code = Guid.NewGuid().ToString("N").Substring(0, 16).ToUpper();
			Sql("INSERT INTO eCustomer (CuCode, CuLicense, CuLicenseType, CuStatus) VALUES (@p0, 365, 1, 1)", code);
			XNamespace ns = Customer;
			XElement[] customer = { new XElement(ns + "CustomerCode", code), new XElement(ns + "CustomerName", "Host School") };
			Assert.Equal("365", Call("CustomerWS", "CustomerActivation", "aCustomer", customer));
			// A second activation of the same code is refused with "-1".
			Assert.Equal("-1", Call("CustomerWS", "CustomerActivation", "aCustomer", customer));
			// The first activation must have stored the name and set the activation date.
			Assert.Equal("Host School", Sql("SELECT CuName FROM eCustomer WHERE CuCode = @p0 AND CuActivateDate IS NOT NULL", code));
		}

		[Fact]
		public void InsertUnitWritesActivationKeys()
		{
			long before = Convert.ToInt64(Sql("SELECT COUNT(*) FROM xUnit"));
			Assert.Equal("3", Call("UnitWS", "InsertUnit", "ticket", Ticket(), "total", 3));
			// The number of xUnit rows must grow by exactly the requested total.
			Assert.Equal(before + 3, Convert.ToInt64(Sql("SELECT COUNT(*) FROM xUnit")));
		}

		[Fact]
		public void TeachingDiaryPageShowsTheDiary()
		{
			// The insert and LAST_INSERT_ID run in one batch on one connection. The INSERT yields
			// no table, so Sql returns the new row's id.
			object id = Sql("INSERT INTO eTeachingDiary (td_date, td_desc, td_body, td_status) VALUES (@p0, 'Host lesson', 'Fractions', 1); SELECT LAST_INSERT_ID()", DateTime.Today);
			string page = new WebClient().DownloadString(Site + "EMSW/TeachingDiary.aspx?TICKET=t&xID=" + id);
			Assert.Contains("Host lesson</span>", page);
			Assert.Contains("Fractions</span>", page);
		}
	}
}
