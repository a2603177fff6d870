/*
 * Three tests run against the live server. Each one signs in with its own DataLayer and writes its
 * rows with random or unique keys. It then drives a client form through reflection, calling
 * private methods, setting fields and clicking buttons. Finally it checks what the form lists or
 * what the database now holds. The tests cover a class payment list and its two filter menu items,
 * a room reservation saved and read back, and students carried into a class copied into a new
 * semester.
 */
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
	/// Results that came out wrong in the running client (overdue filter, reservation dates,
	/// students imported from last semester).
	/// </summary>
	public class ResultsTests
	{
		[Fact]
		public void OverdueFilterKeepsTheOverdueStudentAndShowAllBringsBothBack()
		{
			DataLayer dl = ClientSession.SignedIn();
			// NewID returns a number from 100000000 up to 2000000000, so explicit keys are
			// unlikely to collide with rows left by earlier runs.
			int semester = NewID(), cls = NewID();
			ClientSession.Execute("INSERT INTO eSemester (se_id, se_semester, se_rent, se_status) VALUES (@p0, 'Fees', 100, 1)", semester);
			ClientSession.Execute("INSERT INTO eClass (cl_id, cl_name, cl_se_id, cl_status) VALUES (@p0, 'C', @p1, 1)", cls, semester);
			// The class id goes into the student numbers, so the expected list texts are unique to
			// this run.
			foreach (string number in new[] { "A" + cls, "B" + cls })
			{
				int student = Id("INSERT INTO eStudent (st_number, st_name, st_sex, st_flag, st_status) VALUES (@p0, @p0, 'M', 0, 1)", number);
				ClientSession.Execute("INSERT INTO eStudy (sd_st_id, sd_cl_id, sd_status, sd_flag, sd_type, sd_discount, sd_reg) VALUES (@p0, @p1, 1, 0, 'S', 0, 0)", student, cls);
				// A pays the semester's rent, B owes it
				if (number[0] == 'A')
					ClientSession.Execute("INSERT INTO ePayment (pm_tranID, pm_st_id, pm_se_id, pm_total, pm_createDate, pm_createdBy, pm_modifyDate, pm_modifiedBy) "
						+ "VALUES ('T', @p0, @p1, 100, NOW(), 0, NOW(), 0)", student, semester);
			}

			// The list is initialised first and then filled with the class's payments, the same
			// order in which the form's own code calls the two methods.
			FrmTELLERA main = new FrmTELLERA(dl, null);
			Run(main, "InitializeClassPaymentListView");
			Run(main, "DisplayClassPaymentListView", cls);
			ListView list = Field<ListView>(main, "listView1");
			ContextMenu menu = Field<ContextMenu>(main, "contextMenuClassPayment");
			// The first context menu item must leave only B, who has no payment against the
			// semester's rent of 100. The second item must bring both students back, in the order
			// A then B.
			menu.MenuItems[0].PerformClick();
			Assert.Equal(new[] { "B" + cls }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
			menu.MenuItems[1].PerformClick();
			Assert.Equal(new[] { "A" + cls, "B" + cls }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
		}

		[Fact]
		public void AddReservationSavesTheDateAndSlotsChosen()
		{
			DataLayer dl = ClientSession.SignedIn();
			int room = NewID();
			ClientSession.Execute("INSERT INTO eRoom (ro_id, ro_number, ro_name, ro_rt_id, ro_max, ro_status) VALUES (@p0, 'R1', 'Hall', 1, 30, 1)", room);
			// a day after the 12th, which a day-first date would not read back as a month
			DateTime day = new DateTime(DateTime.Today.Year + 1, 3, 25);

			// The form takes the chosen day and the room's details as fetched from the server.
			Form form = new FrmAddReservation(dl, day, dl.GetRoomDetails(room));
			ComboBox start = Field<ComboBox>(form, "cmbStartTime"), end = Field<ComboBox>(form, "cmbEndTime");
			// Slots 2 and 4 are picked by index. The expected start and end are rebuilt by parsing
			// those two item texts as TimeSpans and adding each to the day, so the check follows
			// whatever the slot lists contain.
			start.SelectedIndex = 2;
			end.SelectedIndex = 4;
			Type(Type(Type(form, "txtCustomer", "Choir"), "txtRent", "45.50"), "txtNote", "one");
			Assert.Equal(DialogResult.OK, Apply(form));
			Assert.Equal(1, Scalar("SELECT COUNT(*) FROM eReservation WHERE rs_ro_id = @p0 AND rs_bookDate = @p1 AND rs_startDate = @p2 AND rs_endDate = @p3",
				room, day, day + TimeSpan.Parse((string)start.Items[2]), day + TimeSpan.Parse((string)end.Items[4])));

			// opened from the room's list of the day, as a double-click does, it shows the rent and note saved
			Form saved = new FrmReservationProperty(dl, dl.GetReservationByRoomDate(room, day).Single());
			Assert.Equal(new[] { "45.50", "one" }, new[] { Field<Control>(saved, "txtRent").Text, Field<Control>(saved, "txtNote").Text });
		}

		[Fact]
		public void StudentsOfACopiedClassAreImportedIntoTheNewSemester()
		{
			DataLayer dl = ClientSession.SignedIn();
			// The old semester and grade take the ids id and grade, and the new ones take id + 1
			// and grade + 1. NewID's exclusive upper bound keeps the result within int range: at
			// most 1999999999 + 1 = 2000000000.
			int id = NewID(), grade = NewID(), old = NewID();
			ClientSession.Execute("INSERT INTO eSemester (se_id, se_semester, se_rent, se_status) VALUES (@p0, 'Old', 0, 2), (@p0 + 1, 'New', 0, 1)", id);
			ClientSession.Execute("INSERT INTO eGrade (gr_id, gr_se_id, gr_gt_id, gr_em_id) VALUES (@p0, @p1, 1, 0), (@p0 + 1, @p1 + 1, 1, 0)", grade, id);
			ClientSession.Execute("INSERT INTO eClass (cl_id, cl_name, cl_se_id, cl_gr_id, cl_gt_id, cl_ro_id, cl_em_id, cl_status) VALUES (@p0, @p1, @p2, @p3, 1, 0, 0, 1)",
				old, "1-" + id, id, grade);
			dl.GetStudentListByClass(old); // the class's list is shown before students are added to it
			// Both students go into the old class, and their returned ids are kept in insertion
			// order for the checks that follow.
			int[] students = new[] { "Ann", "Bo" }.Select(name => dl.InsertStudent(new TELLERA.StudentWR.Student { StudentNumber = name + id, StudentName = name,
				StudentSex = "F", StudentDOB = new DateTime(2015, 1, 2), StudentStartDate = DateTime.Today, StudentStatus = 1 }, old, 1)).ToArray();

			// The copy must give the new grade exactly one class, and Single enforces that count.
			Assert.Equal(DialogResult.OK, Apply(new FrmCopyClassesFromLastSemester(dl, grade + 1)));
			int copy = dl.GetClassListByGrade(grade + 1).Single().ClassID;

			frmMain parent = new frmMain();
			Form form = new FrmImportStudents(dl, copy, parent, new FrmTELLERA(dl, parent));
			form.Show();
			// The old class is picked by its name "1-" + id. The From list must then show both
			// students, tagged with their ids in insertion order.
			Field<ComboBox>(form, "cmbGrade").SelectedIndex = 0;
			Field<ComboBox>(form, "cmbClass").SelectedItem = "1-" + id;
			ListView from = Field<ListView>(form, "ListViewFrom");
			Assert.Equal(students.Select(s => s.ToString()), from.Items.Cast<ListViewItem>().Select(i => (string)i.Tag));
			foreach (ListViewItem item in from.Items)
				item.Checked = true;
			// All rows are checked and moved across before Apply. The copied class must then hold
			// the same student ids, in the same order.
			Field<Button>(form, "btnToAll").PerformClick();
			Field<Button>(form, "btnApply").PerformClick();
			Assert.Equal(students, dl.GetStudentListByClass(copy).Select(s => s.StudentID));
			form.Dispose();
			parent.Dispose();
		}
	}
}
