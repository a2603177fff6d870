using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TELLERA;
using Xunit;
using static Client.Tests.ClientSession;

namespace Client.Tests
{
	/// <summary>
	/// A double-click on a row of the main window's list opens the property form of that row's record,
	/// as the tree node selected in the main window sets the list.
	/// </summary>
	public class DoubleClickTests
	{
		/// <summary>
		/// Selects the tree node, then double-clicks the list row of the record; a timer hands the dialog that opens
		/// to the check and closes it if the check left it open.
		/// </summary>
		static void DoubleClick(Form window, string nodeTag, int record, Action<Form> check)
		{
			Field<TreeView>(window, "treeView1").SelectedNode = Node(Field<TreeView>(window, "treeView1").Nodes, nodeTag);
			ListViewItem row = Field<ListView>(window, "listView1").Items.Cast<ListViewItem>().Single(i => record.ToString().Equals(i.Tag));
			row.Selected = row.Focused = true;
			Form seen = null;
			Exception failed = null;
			using (Timer closer = new Timer())
			{
				closer.Interval = 100;
				closer.Tick += delegate
				{
					seen = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
					if (seen == null) return;
					closer.Stop();
					// an exception in a timer's handler ends in the dialog's loop, not in the test
					try { check(seen); } catch (Exception e) { failed = e; }
					if (!seen.IsDisposed) seen.Close();
				};
				closer.Start();
				typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(row.ListView, new object[] { EventArgs.Empty });
			}
			Assert.NotNull(seen);
			if (failed != null) throw new Exception(nodeTag + ": " + failed.Message, failed);
		}

		[Fact]
		public void ClassStudentTimetableAndSubjectRowsOpenTheirRecordAndTheSubjectSavesAnEdit()
		{
			string name = Unique("");
			int semester = Id("INSERT INTO eSemester (se_semester, se_year, se_staDate, se_endDate, se_rent, se_status) VALUES (@p0, '2026', '2026-09-01', '2027-01-31', 0, 1)", "S" + name);
			int grade = Id("INSERT INTO eGrade (gr_se_id, gr_gt_id, gr_em_id) VALUES (@p0, 1, 0)", semester);
			int cls = Id("INSERT INTO eClass (cl_number, cl_name, cl_se_id, cl_gr_id, cl_gt_id, cl_ro_id, cl_em_id, cl_status) VALUES ('1A', @p0, @p1, @p2, 1, 0, 0, 1)", "C" + name, semester, grade);
			int student = Id("INSERT INTO eStudent (st_number, st_name, st_sex, st_dob, st_staDate, st_flag, st_print, st_status, st_total, st_createDate, st_createdBy, st_modifyDate, st_modifiedBy) "
				+ "VALUES (@p0, @p1, 'F', '2010-01-01', '2026-09-01', 0, 0, 1, 0, NOW(), 0, NOW(), 0)", "N" + name, "P" + name);
			int study = Id("INSERT INTO eStudy (sd_st_id, sd_cl_id, sd_status, sd_flag, sd_print, sd_type, sd_ro_id, sd_discount, sd_reg, sd_totalScore) VALUES (@p0, @p1, 1, 0, 0, 'H', 0, 0, 0, 0)", student, cls);
			int timetable = Id("INSERT INTO eTimetable (ti_cl_id, ti_type, ti_staWeek, ti_endWeek, ti_note, ti_status) VALUES (@p0, 1, 1, 2, @p1, 0)", cls, "T" + name);
			// a subject no teacher is qualified for yet, as Add New Subject allows
			int subject = Id("INSERT INTO eSubject (su_name, su_em_id) VALUES (@p0, 0)", "M" + name);
			int offer = Id("INSERT INTO eOffer (of_cl_id, of_su_id, of_em_id, of_minHour, of_status, of_alert, of_alertLevel, of_type, of_compulsory) VALUES (@p0, @p1, 0, 4, 1, 0, 100, 'P', 1)", cls, subject);

			frmMain main = SignedInMainWindow(StudentPartUser());
			Form window = Field<Form>(main, "f");
			DoubleClick(window, "Gd" + grade, cls, form => Assert.Equal("C" + name, Field<TextBox>(Assert.IsType<FrmClassProperty>(form), "txtClassName").Text));
			DoubleClick(window, "Cs" + cls, study, form => Assert.Equal("P" + name, Field<Label>(Assert.IsType<FrmStudentSemesterProperty>(form), "lblName").Text));
			DoubleClick(window, "Ct" + cls, timetable, form => Assert.Equal("T" + name, Field<TextBox>(Assert.IsType<FrmTimetableProperty>(form), "txtNote").Text));
			// hours that are not a number are reported as unsuccessful
			DoubleClick(window, "Cb" + cls, offer, form => { Type(form, "txtHours", "x"); Field<Button>(form, "btnApply").PerformClick(); });
			Assert.Equal(Helper.GetValueByKey("Global.Message.msgOperationWasUnsuccessful"), main.MessagePanel.Text);
			DoubleClick(window, "Cb" + cls, offer, form =>
			{
				Assert.Equal("M" + name, Field<Label>(Assert.IsType<FrmOfferProperty>(form), "lblSubject").Text);
				Type(form, "txtHours", "7");
				Field<Button>(form, "btnApply").PerformClick();
			});
			Assert.Equal(7, Scalar("SELECT of_minHour FROM eOffer WHERE of_id = @p0", offer));
			Assert.Equal(0, Scalar("SELECT of_em_id FROM eOffer WHERE of_id = @p0", offer));
			Assert.Equal("7", Field<ListView>(window, "listView1").Items.Cast<ListViewItem>().Single(i => offer.ToString().Equals(i.Tag)).SubItems[1].Text);
			main.Dispose();

			// Deleting a class that has students is refused, and so not reported as saved.
			Form property = new FrmClassProperty(SignedIn(), cls, null);
			Field<CheckBox>(property, "ckbActivate").Checked = true;
			Assert.Contains(Helper.GetValueByKey("FrmClass.msgDeletStudents"), Click(property));
			Assert.Equal(DialogResult.No, property.DialogResult);
		}

		/// <summary>Part 3: Copy Subjects From Other Class refreshes the class's Subject node in the main window's tree.</summary>
		[Fact]
		public void CopySubjectsFromOtherClassShowsTheCopiedOfferUnderTheClassSubjectNode()
		{
			string name = Unique("");
			int semester = Id("INSERT INTO eSemester (se_semester, se_year, se_rent, se_status) VALUES (@p0, '2026', 0, 1)", "S" + name);
			int grade = Id("INSERT INTO eGrade (gr_se_id, gr_gt_id, gr_em_id) VALUES (@p0, 1, 0)", semester);
			string insertClass = "INSERT INTO eClass (cl_number, cl_name, cl_se_id, cl_gr_id, cl_gt_id, cl_ro_id, cl_em_id, cl_status) VALUES ('1A', @p0, @p1, @p2, 1, 0, 0, 1)";
			// the copy takes the offers of the grade's first class
			int source = Id(insertClass, "A" + name, semester, grade), target = Id(insertClass, "B" + name, semester, grade);
			int subject = Id("INSERT INTO eSubject (su_name, su_em_id) VALUES (@p0, 0)", "M" + name);
			Execute("INSERT INTO eOffer (of_cl_id, of_su_id, of_em_id, of_minHour, of_status, of_alert, of_alertLevel, of_type, of_compulsory) VALUES (@p0, @p1, 0, 4, 1, 0, 100, 'P', 1)", source, subject);

			frmMain main = SignedInMainWindow(StudentPartUser());
			FrmTELLERA window = Field<FrmTELLERA>(main, "f");
			TreeView tree = Field<TreeView>(window, "treeView1");
			TreeNode subjects = Node(tree.Nodes, "Cb" + target);
			tree.SelectedNode = subjects;

			using (Timer yes = new Timer())
			{
				yes.Interval = 100;
				yes.Tick += delegate
				{
					foreach (Form open in Application.OpenForms)
						if (open.Modal) { yes.Stop(); open.DialogResult = DialogResult.Yes; return; }
				};
				yes.Start();
				Field<MenuItem>(window, "mItemCopySubjectFromOtherClass").PerformClick();
			}
			int copy = Scalar("SELECT of_id FROM eOffer WHERE of_cl_id = @p0", target);
			TreeNode shown = Assert.Single(subjects.Nodes.Cast<TreeNode>());
			Assert.Equal("Oe" + copy, shown.Tag);
			Assert.Equal("M" + name, shown.Text);
			main.Dispose();
		}

		/// <summary>Part 2: a dialog that disposes itself with no DialogResult (Search Student's Close) gives the window behind it its input back.</summary>
		[Fact]
		public void ADialogThatDisposesItselfLeavesTheWindowBehindEnabled()
		{
			EventHandler watch = (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), typeof(frmMain).GetMethod("WatchDialogs", BindingFlags.NonPublic | BindingFlags.Static));
			frmMain owner = new frmMain();
			owner.Show();
			FrmSearchStudent search = new FrmSearchStudent(SignedIn(), owner);
			// as frmMain.Main joins it; Close is clicked once the program has been idle with the dialog up, as a user's click comes
			bool idle = false;
			EventHandler shown = delegate { idle |= search.Modal; };
			Application.Idle += watch;
			Application.Idle += shown;
			try
			{
				using (Timer closer = new Timer())
				{
					closer.Interval = 100;
					closer.Tick += delegate { if (idle) { closer.Stop(); Field<Button>(search, "btnClose").PerformClick(); } };
					closer.Start();
					search.ShowDialog(owner);
				}
			}
			finally { Application.Idle -= watch; Application.Idle -= shown; }
			Assert.True(owner.Enabled);
			owner.Dispose();
		}

		/// <summary>Part 2: closing a timetable printout that opened maximised in the main window leaves the main window filled.</summary>
		[Fact]
		public void ClosingAMaximisedTimetablePrintoutLeavesTheMainWindowFilled()
		{
			frmMain main = SignedInMainWindow(StudentPartUser());
			FrmTELLERA window = Field<FrmTELLERA>(main, "f");
			System.Drawing.Rectangle filled = window.Bounds;
			// a class with a current timetable, so the printout has data to show
			int semester = Id("INSERT INTO eSemester (se_semester, se_status) VALUES (@p0, 1)", Unique("S"));
			int cls = Id("INSERT INTO eClass (cl_name, cl_se_id, cl_status) VALUES (@p0, @p1, 1)", Unique("C"), semester);
			Execute("INSERT INTO eTimetable (ti_cl_id, ti_type, ti_staWeek, ti_endWeek, ti_status) VALUES (@p0, 1, 1, 2, 1)", cls);
			typeof(FrmTELLERA).GetField("ClassID", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(window, cls);
			Field<MenuItem>(window, "mItemPrintingTimetable").PerformClick();
			Form printout = Assert.IsType<FrmPrintingTimetable>(main.ActiveMdiChild);
			Assert.Equal(FormWindowState.Maximized, printout.WindowState);
			printout.Close();
			Application.DoEvents();
			Assert.Equal(FormWindowState.Normal, window.WindowState);
			Assert.Equal(filled, window.Bounds);
			main.Dispose();
		}
	}
}
