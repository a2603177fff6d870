/*
 * Drives the client's semester, class, student, parent, behaviour, graduation, export and
 * lookup-list forms, then reads back through DataLayer what each one saved. Each test signs in for
 * its own DataLayer, seeds any rows it needs with raw SQL through ClientSession.Execute, fills
 * named controls with Type or Field, submits with Apply and checks the returned DialogResult.
 * Names and ids built from NewID keep each test's rows apart, so the Single lookups that follow
 * match only the rows that test made.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TELLERA;
using TELLERA.StudentWR;
using Xunit;
using static Client.Tests.ClientSession;

namespace Client.Tests
{
	/// <summary>
	/// The forms of semesters, classes, students, parents and lookup lists, against the running server.
	/// </summary>
	public class ClientForms1Tests
	{
		[Fact]
		public void AddSemesterSavesNameYearAndDates()
		{
			DataLayer dl = ClientSession.SignedIn();
			// Single below needs exactly one semester with this name, so the name carries a fresh
			// id.
			string name = "Sem" + NewID();
			Form form = new FrmAddSemester(dl);
			Type(form, "txtSemester", name);
			ClientSession.Field<DateTimePicker>(form, "dtpStartDate").Value = new DateTime(2025, 9, 1);
			// Apply returns the form's dialog result, and OK means the insert went through.
			Assert.Equal(DialogResult.OK, Apply(form));
			TELLERA.SemesterWR.Semester semester = dl.GetSemesterList().Single(s => s.SemesterName == name);
			Assert.Equal("2024", semester.SemesterYear);
			Assert.Equal(new DateTime(2025, 9, 1), semester.SemesterStartDate);
			// A newly added semester is expected to be saved with status 0.
			Assert.Equal(0, semester.SemesterStatus);

			// Its rent, edited with accounting on; a rent that is not a number saves nothing.
			Assert.Equal(DialogResult.OK, Apply(Type(new FrmSemesterProperty(dl, semester, true), "txtRent", "75")));
			// The list is read again so the next form starts from the rent just saved, not from
			// the stale object.
			semester = dl.GetSemesterList().Single(s => s.SemesterName == name);
			// The second character is the letter o, so the text does not parse and the form
			// answers No.
			Assert.Equal(DialogResult.No, Apply(Type(new FrmSemesterProperty(dl, semester, true), "txtRent", "7o")));
			// Reading back 75 shows that the failed edit left the earlier rent in place.
			Assert.Equal(75, dl.GetSemesterList().Single(s => s.SemesterName == name).SemesterRent);
		}

		[Fact]
		public void CopyClassesBringsLastSemestersClassIntoTheGrade()
		{
			DataLayer dl = ClientSession.SignedIn();
			int id = NewID(), grade = NewID();
			// The old semester (id, status 2) holds the class to copy, and the new one (id + 1,
			// status 0) owns the grade.
			ClientSession.Execute("INSERT INTO eSemester (se_id, se_semester, se_rent, se_status) VALUES (@p0, 'Old', 0, 2), (@p0 + 1, 'New', 0, 0)", id);
			// The grade points at the new semester through @p1 + 1, so for id 500 it belongs to
			// semester 501.
			ClientSession.Execute("INSERT INTO eGrade (gr_id, gr_se_id, gr_gt_id, gr_em_id) VALUES (@p0, @p1 + 1, 1, 0)", grade, id);
			// The class belongs to the old semester, and its name "1-" + id lets the copy be
			// recognised below.
			ClientSession.Execute("INSERT INTO eClass (cl_name, cl_se_id, cl_gr_id, cl_gt_id, cl_ro_id, cl_em_id, cl_status) VALUES (@p0, @p1, 0, 1, 0, 0, 1)", "1-" + id, id);

			Form form = new FrmCopyClassesFromLastSemester(dl, grade);
			// The form lists the old semester's class already checked, as exactly one item.
			Assert.Single(ClientSession.Field<ListView>(form, "listView1").CheckedItems);
			Assert.Equal(DialogResult.OK, Apply(form));
			TELLERA.ClassWR.Class copy = dl.GetClassListByGrade(grade).Single();
			Assert.Equal("1-" + id, copy.ClassName);
			// The copy keeps the class name but moves to the new semester, id + 1.
			Assert.Equal(id + 1, copy.ClassSemesterID);
		}

		[Fact]
		public void AutoAssignWithAMaximumThatIsNotANumberIsUnsuccessful()
		{
			DataLayer dl = ClientSession.SignedIn();
			int id = NewID();
			ClientSession.Execute("INSERT INTO eSemester (se_id, se_semester, se_rent, se_status) VALUES (@p0, 'Auto', 0, 0)", id);
			ClientSession.Execute("INSERT INTO eGrade (gr_id, gr_se_id, gr_gt_id, gr_em_id) VALUES (@p0, @p0, 1, 0)", id);
			// Semester, grade and class all use the same id, and the class links to both through
			// @p1.
			ClientSession.Execute("INSERT INTO eClass (cl_name, cl_se_id, cl_gr_id, cl_gt_id, cl_ro_id, cl_em_id, cl_status) VALUES (@p0, @p1, @p1, 1, 0, 0, 1)", "A-" + id, id);

			Form form = new FrmAutoAssignNewStudentsToClasses(dl, id);
			// The form is shown first because the checks below are made on its live list.
			form.Show();
			ClientSession.Field<ListView>(form, "listViewClass").Items[0].Checked = true;
			ClientSession.Field<RadioButton>(form, "rdbMax").Checked = true;
			// ProcessAutoAssignment is run in place of a button click, so its outcome is read from
			// form.DialogResult instead of from an Apply return.
			Run(Type(form, "txtMax", "x"), "ProcessAutoAssignment");
			Assert.Equal(DialogResult.No, form.DialogResult);
		}

		[Fact]
		public void AddNewStudentEnrolsTheStudentWithAGeneratedBarcode()
		{
			DataLayer dl = ClientSession.SignedIn();
			int classID = NewID();
			ClientSession.Execute("INSERT INTO eClass (cl_id, cl_name, cl_status) VALUES (@p0, 'C', 1)", classID);
			// A new class with no students is reported as null, not as an empty list.
			Assert.Null(dl.GetStudentListByClass(classID));
			Form form = new FrmAddNewStudent(dl, classID, null);
			Type(form, "txtStudentNumber", "N" + classID);
			Type(form, "txtName", "Ann Lee");
			ClientSession.Field<RadioButton>(form, "rdbFemale").Checked = true;
			Assert.Equal(DialogResult.OK, Apply(form));
			Student student = dl.GetStudentListByClass(classID).Single();
			// The barcode is expected to be the new StudentID padded to eight digits, for example
			// id 1234 gives 00001234.
			Assert.Equal(new[] { "N" + classID, "Ann Lee", "F", student.StudentID.ToString("D8") },
				new[] { student.StudentNumber, student.StudentName, student.StudentSex, student.StudentBarcode });
		}

		[Fact]
		public void AddParentAndBehaviourOfAStudent()
		{
			DataLayer dl = ClientSession.SignedIn();
			// These ids get no rows of their own, because the parent and the behaviour are keyed
			// by them directly.
			int student = NewID(), semester = NewID();
			// The title and the relationship are inserted first so the form's combo boxes list
			// them.
			ClientSession.Execute("INSERT INTO eTitle (tl_title) VALUES (@p0)", "Dr" + student);
			ClientSession.Execute("INSERT INTO eRelationship (rs_relation) VALUES (@p0)", "Uncle" + student);
			Form form = new FrmAddParent(dl, student);
			Type(form, "txtName", "Bo Lee");
			Type(form, "txtMobile", "0400");
			// Setting SelectedItem to a string selects it only if the combo's items are those same
			// strings.
			ClientSession.Field<ComboBox>(form, "cmbTitle").SelectedItem = "Dr" + student;
			ClientSession.Field<ComboBox>(form, "cmbRelationship").SelectedItem = "Uncle" + student;
			Assert.Equal(DialogResult.OK, Apply(form));
			Parent parent = dl.GetParentListByStudent(student).Single();
			// The parent keeps its title and relation as text, not as ids.
			Assert.Equal(new[] { "Bo Lee", "Dr" + student, "Uncle" + student, "0400" },
				new[] { parent.ParentName, parent.ParentTitle, parent.ParentRelation, parent.ParentMobile });

			Assert.Null(dl.GetBehaviorListBySemester(student, semester));
			form = new FrmAddBehavior(dl, student, semester);
			Type(form, "txtDesc", "Helped a classmate");
			ClientSession.Field<ComboBox>(form, "cmbLevel").SelectedIndex = 2;
			Assert.Equal(DialogResult.OK, Apply(form));
			Behavior behavior = dl.GetBehaviorListBySemester(student, semester).Single();
			Assert.Equal("Helped a classmate", behavior.BehaviorDesc);
			// SelectedIndex 2 is saved as level 3, so the level is the index plus one.
			Assert.Equal(3, behavior.BehaviorLevel);
		}

		[Fact]
		public void GraduationDateAndOutputOfStudentsForFutureStudy()
		{
			DataLayer dl = ClientSession.SignedIn();
			int id = NewID();
			// The student, its study row in class id and its future-study row all reuse id, so
			// forms opened with id find this one student.
			ClientSession.Execute("INSERT INTO eStudent (st_id, st_number, st_name, st_dob, st_staDate, st_flag, st_print, st_createDate, st_createdBy, st_modifyDate, "
				+ "st_modifiedBy, st_total, st_status) VALUES (@p0, @p1, 'Cy Lee', @p2, @p2, 0, 0, @p2, 0, @p2, 0, 0, 1)", id, "N" + id, DateTime.Today);
			ClientSession.Execute("INSERT INTO eStudy (sd_st_id, sd_cl_id, sd_status) VALUES (@p0, @p0, 1)", id);
			ClientSession.Execute("INSERT INTO eFutureStudy (fs_st_id, fs_gs_id) VALUES (@p0, @p0)", id);
			dl.GetStudentListByClass(id); // as the class's list does before; SetupGraduationDate reuses its address

			Form form = new FrmSetupGraduationDate(dl, id);
			ClientSession.Field<DateTimePicker>(form, "dtpDate").Value = new DateTime(2025, 6, 30);
			// rdbHigh selects the high-school date, which is read back as StudentHGraduationDate.
			ClientSession.Field<RadioButton>(form, "rdbHigh").Checked = true;
			Assert.Equal(DialogResult.OK, Apply(form));
			Assert.Equal(new DateTime(2025, 6, 30), dl.GetStudentDetails(id).StudentHGraduationDate);

			// The export file name carries the id, so separate runs write to separate files.
			string file = Path.Combine(Path.GetTempPath(), "students" + id + ".xml");
			form = new FrmOutputStudentsData(dl, id);
			Type(form, "txtFile", file);
			Assert.Equal(DialogResult.OK, Apply(form));
			DataSet ds = new DataSet();
			ds.ReadXml(file);
			// The file is deleted before the assertions, so a failing assertion leaves no file
			// behind.
			File.Delete(file);
			DataRow row = ds.Tables[0].Rows.Cast<DataRow>().Single();
			// The other graduation date, which this test never sets, is expected to export as
			// empty.
			Assert.Equal(new[] { id.ToString(), "Cy Lee", "" }, new[] { row["st_id"].ToString(), row["st_name"].ToString(), row["st_pgDate"].ToString() });
		}

		[Fact]
		public void LookupListsAddRenameAndDeleteEntries()
		{
			DataLayer dl = ClientSession.SignedIn();
			string name = "L" + NewID();
			dl.GetStudyStatusList(); // as the caller's list does; the writes reuse the address this read sets

			Assert.Equal(DialogResult.OK, Apply(Type(new FrmAddTitle(dl), "txtTitle", name)));
			// A title of only spaces leaves the result None, which keeps the form open, and no
			// blank title reaches the list.
			Assert.Equal(DialogResult.None, Apply(Type(new FrmAddTitle(dl), "txtTitle", "  ")));
			Assert.DoesNotContain(dl.GetTitleList(), t => t.TitleName.Trim() == string.Empty);
			Title title = dl.GetTitleList().Single(t => t.TitleName == name);
			// FrmTitleProperty is FrmAddTitle opened on the title, so the same txtTitle box
			// renames it.
			Assert.Equal(DialogResult.OK, Apply(Type(new FrmTitleProperty(dl, title), "txtTitle", name + "t")));
			Assert.Equal(name + "t", dl.GetTitleDetails(title.TitleID).TitleName);
			// Deleting reports one row, and the details lookup then gives null for the missing id.
			Assert.Equal(1, dl.DeleteTitle(title.TitleID));
			Assert.Null(dl.GetTitleDetails(title.TitleID));

			Assert.Equal(DialogResult.OK, Apply(Type(new FrmAddRelationship(dl), "txtRelationship", name)));
			Relationship relation = dl.GetRelationshipList().Single(r => r.Relation == name);
			Assert.Equal(DialogResult.OK, Apply(Type(new FrmRelationshipProperty(dl, relation), "txtRelationship", name + "r")));
			Assert.Equal(name + "r", dl.GetRelationshipDetails(relation.RelationID).Relation);
			Assert.Equal(1, dl.DeleteRelationship(relation.RelationID));
			Assert.Null(dl.GetRelationshipDetails(relation.RelationID));

			Assert.Equal(DialogResult.OK, Apply(Type(new FrmAddStudyStatus(dl), "txtStudyStatus", name)));
			StudyStatus status = dl.GetStudyStatusList().Single(s => s.StudyStatusName == name);
			// Study statuses are only added and renamed here; no delete is checked.
			Assert.Equal(DialogResult.OK, Apply(Type(new FrmStudyStatusProperty(dl, status), "txtStudyStatus", name + "s")));
			Assert.Contains(dl.GetStudyStatusList(), s => s.StudyStatusName == name + "s");
		}
	}
}
