/*
 * These tests cover the start path against the live server: sign-in, the main window's tree and
 * ping timer, password changes, a user's password policy, and school information. Login builds a
 * fresh FrmLogin, fills it through Fill and clicks Connect through ClientSession.Click, which
 * returns the texts of any message boxes that appeared. The other tests sign in through
 * ClientSession and read or set form fields by reflection. The licence test rewrites the school
 * row that every client test signs in behind, so a finally block restores a 365-day licence
 * whatever its asserts do.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using TELLERA;
using Xunit;
using static Client.Tests.ClientSession;

namespace Client.Tests
{
	/// <summary>Runs alone: the expired licence changes the school row every client test signs in behind.</summary>
	[CollectionDefinition("licence", DisableParallelization = true)]
	public class LicenceCollection { }

	/// <summary>The start path against the running server: login, the main window's tree, password, school.</summary>
	[Collection("licence")]
	public class StartTests
	{
		static void Fill(Form login, string user, string password)
		{
			ClientSession.Field<TextBox>(login, "txtUserName").Text = user;
			ClientSession.Field<TextBox>(login, "txtPassword").Text = password;
			// The server box always gets ClientSession.Server, so only the user name and password
			// differ from one attempt to the next.
			ClientSession.Field<TextBox>(login, "txtServer").Text = ClientSession.Server;
		}

		/// <summary>Connects through FrmLogin; returns the form and the texts of the message boxes it showed.</summary>
		static FrmLogin Login(string user, string password, out List<string> messages)
		{
			// Each attempt builds its own DataLayer and form, so the three logins in the licence
			// test do not share a form.
			FrmLogin form = new FrmLogin(new DataLayer(), null);
			Fill(form, user, password);
			// The button is btnConnect, because Click would otherwise press its default, btnApply.
			messages = Click(form, "btnConnect");
			return form;
		}

		static byte[] Png(Color color)
		{
			// A 2x2 image with only pixel (0, 0) set, so a red logo and a blue signature produce
			// different bytes for the equality checks.
			using (Bitmap bitmap = new Bitmap(2, 2))
			using (MemoryStream stream = new MemoryStream())
			{
				bitmap.SetPixel(0, 0, color);
				bitmap.Save(stream, ImageFormat.Png);
				return stream.ToArray();
			}
		}

		[Fact]
		public void LoginTakesTheRightPasswordOnlyAndRefusesAnExpiredLicence()
		{
			string user = ClientSession.NewUser("secret1");
			List<string> messages;
			// A wrong password must not yield OK and must show the authentication failure text.
			// The right password must yield OK with no message box at all.
			Assert.NotEqual(DialogResult.OK, Login(user, "wrong", out messages).DialogResult);
			Assert.Contains(Helper.GetValueByKey("FrmLogin.Message.msgAuthenticationFailure"), messages);
			Assert.Equal(DialogResult.OK, Login(user, "secret1", out messages).DialogResult);
			Assert.Empty(messages);
			try
			{
				// A licence of 0 days written today must refuse the same user's correct password
				// and show the expired-licence text.
				ClientSession.LicensedSchool(0);
				Assert.NotEqual(DialogResult.OK, Login(user, "secret1", out messages).DialogResult);
				Assert.Contains(Helper.GetValueByKey("FrmLogin.Message.msgLicenseExpired"), messages);
			}
			finally
			{
				ClientSession.LicensedSchool(365);
			}
		}

		[Fact]
		public void MainWindowTreeShowsTheServersClassesUntilLogOut()
		{
			string user = StudentPartUser(), name = Unique("");
			int semester = Id("INSERT INTO eSemester (se_semester, se_year, se_status, se_rent) VALUES (@p0, '2026', 1, 0)", "S" + name);
			int grade = Id("INSERT INTO eGrade (gr_se_id, gr_gt_id, gr_em_id) VALUES (@p0, 1, 0)", semester);
			int cls = Id("INSERT INTO eClass (cl_number, cl_name, cl_se_id, cl_gr_id, cl_gt_id, cl_status) VALUES ('1A', @p0, @p1, @p2, 1, 1)", "C" + name, semester, grade);
			frmMain main = SignedInMainWindow(user);
			TreeView tree = ClientSession.Field<TreeView>(ClientSession.Field<Form>(main, "f"), "treeView1");
			// Tree tags are a two-letter prefix followed by a record id. The class is found under
			// its grade, which sits under its semester node.
			TreeNode semesterNode = Node(tree.Nodes, "Se" + semester);
			Assert.Equal("S" + name, semesterNode.Text);
			Assert.Equal("C" + name, Node(Node(semesterNode.Nodes, "Gd" + grade).Nodes, "Cl" + cls).Text);
			Assert.True(ClientSession.Field<MenuItem>(main, "mItemChangePassword").Enabled);

			// After disconnecting, the tree's second root node must carry the tag "SW0" and
			// Connect must be enabled again. The server must also record the user as offline and
			// the ping timer must be stopped.
			ClientSession.Field<MenuItem>(main, "mItemDisconnect").PerformClick();
			Assert.Equal("SW0", tree.Nodes[1].Tag);
			Assert.True(ClientSession.Field<MenuItem>(main, "mItemConnect").Enabled);
			Assert.Equal(0, Scalar("SELECT us_online FROM eUser WHERE us_loginName = @p0", user));
			Timer pings = ClientSession.Field<Timer>(main, "timer1");
			Assert.False(pings.Enabled);

			// Connected again, one tick pings once.
			SignedInMainWindow(user, main);
			Assert.True(pings.Enabled);
			// OnTick is invoked by reflection so the timer fires exactly once without waiting for
			// its interval. PingCounter must then read 1.
			typeof(Timer).GetMethod("OnTick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pings, new object[] { EventArgs.Empty });
			Assert.Equal(1, ClientSession.Field<int>(main, "PingCounter"));
			main.Dispose();
		}

		[Fact]
		public void PasswordChangeNeedsTheOldPasswordAndLaterCallsUseTheNewOne()
		{
			DataLayer dl = ClientSession.SignedIn();
			FrmChangePassword form = new FrmChangePassword(dl);
			ClientSession.Field<TextBox>(form, "txtOldPassword").Text = "wrong";
			ClientSession.Field<TextBox>(form, "txtNewPassword").Text = "secret2";
			ClientSession.Field<TextBox>(form, "txtConfirmPassword").Text = "secret2";
			// A wrong old password must produce its message. After the right one, the same
			// DataLayer must still get the user list, and a fresh login must accept secret2.
			Assert.Contains(Helper.GetValueByKey("FrmChangePassword.Message.msgWrongOldPassword"), Click(form));
			ClientSession.Field<TextBox>(form, "txtOldPassword").Text = "secret1";
			Assert.Equal(DialogResult.OK, Apply(form));
			Assert.NotNull(dl.GetUserList());
			Assert.Equal(DataLayerResult.Success, new DataLayer().Login(dl.CurrentUser.UserName, "secret2", ClientSession.Server));

			// Another user's password is not this user's to change.
			string other = ClientSession.NewUser("secret1");
			// A call that targets another user's id must return -1 and leave that user's secret1
			// password working.
			Assert.Equal(-1, dl.UpdateUserPassword(ClientSession.Scalar("SELECT us_id FROM eUser WHERE us_loginName = @p0", other), "secret3"));
			Assert.Equal(DataLayerResult.Success, new DataLayer().Login(other, "secret1", ClientSession.Server));
		}

		[Fact]
		public void UserPropertySavesAPasswordPolicyTypedInItsBox()
		{
			DataLayer dl = ClientSession.SignedIn();
			int id = ClientSession.Scalar("SELECT us_id FROM eUser WHERE us_loginName = @p0", ClientSession.NewUser("secret1"));
			// Type returns its form, so it chains straight into Apply. The 12 typed into the
			// length box must be stored in us_passLength.
			Assert.Equal(DialogResult.OK, Apply(Type(new FrmUserProperty(dl, dl.GetUserDetails(id)), "txtPasswordLength", "12")));
			Assert.Equal(12, ClientSession.Scalar("SELECT us_passLength FROM eUser WHERE us_id = @p0", id));
		}

		[Fact]
		public void SchoolInformationIsSavedWithLogoAndSignature()
		{
			DataLayer dl = ClientSession.SignedIn();
			// Every logo row is deleted first, so the single-row check counts only the row this
			// save wrote.
			ClientSession.Execute("DELETE FROM eLogo");
			byte[] logo = Png(Color.Red), signature = Png(Color.Blue);
			string phone = Guid.NewGuid().ToString("N").Substring(0, 10);
			FrmAddLogo form = new FrmAddLogo(dl, null);
			ClientSession.Field<TextBox>(form, "txtPhone1").Text = phone;
			// The image bytes are set in the form's private fields through reflection, so no file
			// dialog is shown.
			typeof(FrmAddLogo).GetField("newLogo", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, logo);
			typeof(FrmAddLogo).GetField("newSignature", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, signature);
			// The save must report success. The random phone number must then read back, and the
			// one logo row must hold exactly the two PNG byte arrays.
			Assert.Contains(Helper.GetValueByKey("Global.Message.msgOperationWasSuccessful"), Click(form));
			Assert.Equal(phone, dl.GetSchoolInfo().SchoolPhone1);
			DataTable logos = dl.GetLogo().Tables[0];
			Assert.Equal(1, logos.Rows.Count);
			Assert.Equal(logo, (byte[])logos.Rows[0]["lg_logo"]);
			Assert.Equal(signature, (byte[])logos.Rows[0]["lg_signature"]);
		}
	}
}
