using System;
using System.Configuration;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using ALDA_Lib;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using TELLERA;
using Xunit;

// WinForms on one thread at a time, and some tests rewrite the one school row.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Client.Tests
{
	/// <summary>
	/// A client signed in to the running server (scripts/start.sh) the way FrmLogin does, as a user
	/// that the test writes, behind a licensed school row that the test writes too.
	/// </summary>
	public static class ClientSession
	{
		public const string Server = "127.0.0.1:8080";
		static readonly MySqlClient db = new MySqlClient(MySqlClient.GetMySQLConnectionString("127.0.0.1:13306", "ems", "ems", "ems"));
		static readonly Random random = new Random();

		static ClientSession()
		{
			// Mono: the first SOAP proxy hands the settings to System.Web, which then reads those of the
			// test host instead of this test's App.config (the client's): keep the client's.
			FieldInfo system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
			object settings = system.GetValue(null);
			new TELLERA.UserWR.UserWS("http://" + Server + "/");
			system.SetValue(null, settings);
			LicensedSchool(365);
		}

		public static void Execute(string sql, params object[] args)
		{
			db.Execute(sql, args);
			db.Close();
		}

		public static void LicensedSchool(int days)
		{
			Execute("DELETE FROM syscon");
			Execute("INSERT INTO syscon (co_name, co_license, co_license2, co_type, co_ShowSemesters, co_emailEnable, co_smsEnable, co_staDate, co_lock) "
				+ "VALUES ('Test School', @p0, @p1, 1, 1, 0, 0, @p2, 0)", DataProtection.ProtectData(days.ToString()), DataProtection.ProtectData("FULL"), DateTime.Today);
		}

		/// <summary>Writes a user with every access right and returns its login name.</summary>
		public static string NewUser(string password)
		{
			string name = "u" + Guid.NewGuid().ToString("N").Substring(0, 10);
			Execute("INSERT INTO eUser (us_type, us_f_id, us_loginName, us_loginPass, us_staDate, us_endDate, us_passLength, us_passLife, us_earlyRenew, us_forceChange, "
				+ "us_accessTeaching, us_accessHR, us_accessStudent, us_accessAccounting, us_accessAdmin, us_accessOffice, us_status, us_CreatedBy, us_modifiedBy, "
				+ "us_createDate, us_modifyDate, us_online, us_count) VALUES (1, 0, @p0, @p1, @p2, @p3, 6, 90, 14, 0, 1, 1, 1, 1, 1, 1, 1, 0, 0, @p2, @p2, 0, 0)",
				name, password, DateTime.Now, DateTime.Now.AddMonths(12));
			return name;
		}

		/// <summary>A DataLayer signed in as a new user.</summary>
		public static DataLayer SignedIn()
		{
			DataLayer dataLayer = new DataLayer();
			DataLayerResult result = dataLayer.Login(NewUser("secret1"), "secret1", Server);
			if (result != DataLayerResult.Success)
				throw new InvalidOperationException("sign-in: " + result);
			return dataLayer;
		}
	
		/// <summary>A user of the student part only, to load less of the tree.</summary>
		public static string StudentPartUser()
		{
			string user = NewUser("secret1");
			Execute("UPDATE eUser SET us_accessTeaching = 0, us_accessHR = 0, us_accessAccounting = 0, us_accessAdmin = 0, us_accessOffice = 0 WHERE us_loginName = @p0", user);
			return user;
		}

		/// <summary>The main window (a new one unless given), signed in through File > Connect as FrmLogin does, as the user.</summary>
		public static frmMain SignedInMainWindow(string user, frmMain main = null)
		{
			if (main == null)
			{
				main = new frmMain();
				main.Show();
			}
			using (Timer filler = new Timer())
			{
				filler.Interval = 100;
				filler.Tick += delegate
				{
					foreach (Form open in Application.OpenForms)
						// the dialog Connect shows, not a login form an earlier test left open
						if (open is FrmLogin && open.Modal)
						{
							filler.Stop();
							Type(Type(Type(open, "txtUserName", user), "txtPassword", "secret1"), "txtServer", Server);
							Field<Button>(open, "btnConnect").PerformClick();
							return;
						}
				};
				filler.Start();
				Field<MenuItem>(main, "mItemConnect").PerformClick();
			}
			return main;
		}

		/// <summary>The tree node with the tag, at any depth.</summary>
		public static TreeNode Node(TreeNodeCollection nodes, string tag)
		{
			foreach (TreeNode node in nodes)
			{
				TreeNode found = tag.Equals(node.Tag) ? node : Node(node.Nodes, tag);
				if (found != null) return found;
			}
			return null;
		}

		/// <summary>A control (or any field) of a form, by its field name.</summary>
		public static T Field<T>(object form, string name)
		{
			return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);
		}

		/// <summary>Runs a private method of the form, as its event or menu does.</summary>
		public static void Run(object form, string method, params object[] args)
		{
			form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
		}

		/// <summary>Runs the action; a timer hands each dialog it shows to seen, then closes it.</summary>
		static void Closing(Action<Form> seen, Action run)
		{
			using (Timer closer = new Timer())
			{
				closer.Interval = 100;
				closer.Tick += delegate
				{
					foreach (Form open in Application.OpenForms)
						if (open.Modal) { seen(open); open.Close(); return; }
				};
				closer.Start();
				run();
			}
		}

		/// <summary>Runs the action and returns the types of the dialogs it shows, closing each.</summary>
		public static List<Type> Opened(Action open)
		{
			List<Type> shown = new List<Type>();
			Closing(f => shown.Add(f.GetType()), open);
			return shown;
		}

		/// <summary>
		/// Shows the form (as its caller does) and clicks a button of it; a timer closes each message box it shows and returns their texts.
		/// </summary>
		public static List<string> Click(Form form, string button = "btnApply")
		{
			List<string> messages = new List<string>();
			form.Show();
			Closing(open =>
			{
				foreach (Control c in open.Controls)
					if (c.Text.Length > 0) messages.Add(c.Text);
				// Mono's message box draws its text: it is in a field, not in a control
				FieldInfo text = open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
				if (text != null) messages.Add((string)text.GetValue(open));
				messages.Add(open.Text);
			}, () => Field<Button>(form, button).PerformClick());
			return messages;
		}

		/// <summary>Shows the form, presses Apply and returns the form's DialogResult.</summary>
		public static DialogResult Apply(Form form)
		{
			Click(form);
			return form.DialogResult;
		}

		/// <summary>Types the text into a control of the form.</summary>
		public static Form Type(Form form, string field, string text)
		{
			Field<Control>(form, field).Text = text;
			return form;
		}

		public static int NewID()
		{
			lock (random) return random.Next(100000000, 2000000000);
		}

		public static string Unique(string prefix) { return prefix + Guid.NewGuid().ToString("N").Substring(0, 8); }

		public static int Scalar(string sql, params object[] args)
		{
			try { return Convert.ToInt32(db.Query(sql, args).Tables[0].Rows[0][0]); }
			finally { db.Close(); }
		}

		/// <summary>Runs an insert and returns the id it gave.</summary>
		public static int Id(string insert, params object[] args) { return Scalar(insert + "; SELECT LAST_INSERT_ID()", args); }

		/// <summary>The report a print form's viewer holds.</summary>
		public static ReportDocument Viewed(Form form)
		{
			return (ReportDocument)Field<CrystalReportViewer>(form, "crystalReportViewer1").ReportSource;
		}

		/// <summary>The first row of a report's data.</summary>
		public static DataRow Row(ReportDocument rpt)
		{
			return ((DataSet)rpt.Database.Tables[0].DataSource).Tables[0].Rows[0];
		}
	}
}
