/*
 * Drives the frmConfig form by reflection: Get sets its private controls and Press runs its
 * private handlers, against a web.config copy in a temp folder made the current directory. Each
 * test gets a fresh database with empty copies of four ems tables and eLevel's rows copied in.
 * Dispose drops that database and restores the directory.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ALDA_Lib;
using SELRENO;
using Xunit;

namespace Selreno.Tests
{
	/// <summary>
	/// The wizard's pages through its own form, in a temp folder holding a copy of the site's web.config
	/// that names a database of the test's own (tables copied from the ems database of scripts/db-start.sh).
	/// </summary>
	public class WizardTests : IDisposable
	{
		/// <summary>
		/// The folder and database names come from a new GUID; xUnit builds a new instance for each
		/// test, so each test gets its own.
		/// </summary>
		readonly string folder = Path.Combine(Path.GetTempPath(), "selreno-" + Guid.NewGuid().ToString("N"));
		readonly string database = "ems_wizard_" + Guid.NewGuid().ToString("N").Substring(0, 8);
		readonly string home = Environment.CurrentDirectory;
		readonly MySqlClient ems = new MySqlClient(MySqlClient.GetMySQLConnectionString("127.0.0.1:13306", "ems", "ems", "ems"));
		readonly Config config = new Config();
		frmConfig form;

		static WizardTests()
		{
			// Mono: the first SOAP proxy hands the settings to System.Web, which reads those of the entry program
			// (here the test host, not this test's config; the wizard is its own entry program): keep the test's.
			FieldInfo system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
			object settings = system.GetValue(null);
			new EMSWS.SasWR.ActivationComService(null);
			system.SetValue(null, settings);
		}

		public WizardTests()
		{
			Directory.CreateDirectory(folder);
			// web.config is taken from five folders above the test binaries, and its database name
			// is then set to this test's database.
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../EMSWS/src/web.config"), Path.Combine(folder, "web.config"));
			Environment.CurrentDirectory = folder;
			config.cfgFile = "web.config";
			config.SetValue(Key("DATABASE.Database"), database);
			ems.Execute("CREATE DATABASE " + database);
			// CREATE TABLE ... LIKE copies structure only, so eUser, eStudent and syscon start
			// empty, which the activation test counts on.
			foreach (string table in new[] { "eLevel", "eUser", "eStudent", "syscon" })
				ems.Execute("CREATE TABLE " + database + "." + table + " LIKE " + table);
			ems.Execute("INSERT INTO " + database + ".eLevel SELECT * FROM eLevel");
			form = new frmConfig();
			Press("frmConfig_Load");
		}

		public void Dispose()
		{
			form.Dispose();
			ems.Execute("DROP DATABASE " + database);
			ems.Close();
			Environment.CurrentDirectory = home;
			Directory.Delete(folder, true);
		}

		static string Key(string key)
		{
			return "//appSettings//add[@key='" + key + "']";
		}

		T Get<T>(string field)
		{
			return (T)typeof(frmConfig).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		/// <summary>
		/// Runs a handler of the form; a timer closes the message box it shows.
		/// </summary>
		void Press(string handler)
		{
			using (Timer closer = new Timer())
			{
				closer.Interval = 100;
				// Every 100 ms the timer closes the first modal form it finds, so a handler
				// showing a message box can return; the tick is handled by the message loop the
				// modal dialog runs.
				closer.Tick += delegate { foreach (Form open in Application.OpenForms) if (open.Modal) { open.Close(); return; } };
				closer.Start();
				typeof(frmConfig).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
			}
		}

		[Theory]
		[InlineData("ems", 2)]
		[InlineData("wrong", 1)]
		public void DatabasePageGoesOnOnlyWhenTheDatabaseAnswers(string password, int page)
		{
			Get<TabControl>("tabControl1").SelectedIndex = 1;
			Get<TextBox>("txtDatabasePass").Text = password;
			Press("btnDBTest_Click");
			Assert.Equal(page, Get<TabControl>("tabControl1").SelectedIndex);
		}

		[Fact]
		public void MailTestReachesTheSmtpSink()
		{
			string account = "wizard-" + Guid.NewGuid().ToString("N") + "@localhost";
			Get<TextBox>("txtEmailAccount").Text = account;
			Press("btnMailTest_Click");
			// The success text is read from the form's private message field, and the mail must
			// land in the sink's new folder carrying the unique account.
			Assert.Equal(Helper.GetValueByKey("Mail.msgMailConnectionSuccess"), Get<string>("message"));
			string mail = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../.run/mail/new");
			Assert.Contains(Directory.GetFiles(mail), file => File.ReadAllText(file).Contains(account));
		}

		[Fact]
		public void SettingsAreWrittenToWebConfigAndReadBack()
		{
			Get<TextBox>("txtMailServer").Text = "mail.school.example";
			Get<CheckBox>("ckbUseProxyServer").Checked = true;
			Get<RadioButton>("rdbSQL").Checked = true;
			Press("btnNext_Click");
			Assert.Equal("mail.school.example", config.GetValue(Key("Email.SmtpServer")));
			Assert.Equal("1", config.GetValue(Key("Proxy.UseProxyServer")));
			Assert.Equal("SQL", config.GetValue(Key("RDBMS")));

			form.Dispose();
			// A fresh form loaded from the same file shows the saved values, which shows they were
			// written to web.config and not kept only in memory.
			form = new frmConfig();
			Press("frmConfig_Load");
			Assert.Equal("mail.school.example", Get<TextBox>("txtMailServer").Text);
			Assert.True(Get<CheckBox>("ckbUseProxyServer").Checked && Get<RadioButton>("rdbSQL").Checked);
		}

		[Fact]
		public void ActivationIsRefusedAndMakesNoSchoolOrAdmin()
		{
			Get<TextBox>("txtAdminUser").Text = "admin";
			Get<TextBox>("txtAdminPassword").Text = "secret";
			foreach (string box in new[] { "code1", "code2", "code3", "code4" })
				Get<TextBox>(box).Text = "abcd";
			Assert.True(Get<Button>("btnActivation").Enabled);
			Press("btnActivation_Click");
			Assert.Equal(Helper.GetValueByKey("Activation.msgActivationFailed"), Get<Label>("lblmsgCode").Text);
			// DB counts rows in the test's database, which the web.config copy names, and both
			// counts stay 0 after the refusal.
			Assert.Equal(0, new DB().GetCounterByTable("eUser"));
			Assert.Equal(0, new DB().GetCounterByTable("syscon"));
		}

		[Fact]
		public void LicenceIsRenewedAndUnlockedOnTheSchoolRow()
		{
			// A locked school row with licence 1 started a year ago, with both licence values
			// stored protected.
			ems.Execute("INSERT INTO " + database + ".syscon (co_name, co_license, co_license2, co_staDate, co_checkDate, co_lock) VALUES ('School', @p0, @p1, @p2, @p2, 1)",
				DataProtection.ProtectData("1"), DataProtection.ProtectData("5"), DateTime.Today.AddYears(-1));
			DB db = new DB();
			Assert.Equal(1, db.UpdateSchoolLicense("365", "FULL"));
			Assert.Equal(1, db.UnlockSchoolLicense());

			DataRow row = ems.Query("SELECT * FROM " + database + ".syscon").Tables[0].Rows[0];
			School school = new School(row);
			Assert.Equal("365 FULL", school.SchoolLicense + " " + school.SchoolLicense2);
			Assert.Equal(DateTime.Today, ((DateTime)row["co_staDate"]).Date);
			// The lock reads 0 and the empty check date adds nothing to the text, so the result is
			// just 0.
			Assert.Equal("0", row["co_lock"].ToString() + row["co_checkDate"]);
		}
	}
}
