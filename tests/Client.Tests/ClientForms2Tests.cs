/*
 * Each test signs in through ClientSession to get a DataLayer and seeds the rows it needs straight
 * into the database with Id or Execute. It then opens a client form, fills its named controls with
 * Type and Field, and presses Apply or Click. Finally it checks the form's DialogResult and reads
 * the saved data back through the same DataLayer. Names come from Unique, so rows are found by
 * name in shared tables without clashing with earlier runs. Several tests list the data once and
 * drop the result before building the form, keeping that listing ahead of the add.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using TELLERA;
using Xunit;
using static Client.Tests.ClientSession;

namespace Client.Tests
{
	/// <summary>
	/// The forms of subjects, offers, assignments, diary, attendance, documents and timetables,
	/// filled and applied against the running server.
	/// </summary>
	public class ClientForms2Tests
	{
		/// <summary>
		/// Adds a class with number 9Z and a unique name, and returns the id that Id gives back for
		/// the new row.
		/// </summary>
		static int NewClass() { return Id("INSERT INTO eClass (cl_number, cl_name, cl_status) VALUES ('9Z', @p0, 1)", Unique("C")); }

		/// <summary>
		/// Adds a subject with the given name, then an active, compulsory offer of it for the class
		/// with teacher id 0, minimum hours 2 and type P, and returns the offer's id.
		/// </summary>
		static int NewOffer(int classID, string subject)
		{
			int subjectID = Id("INSERT INTO eSubject (su_name, su_em_id) VALUES (@p0, 0)", subject);
			return Id("INSERT INTO eOffer (of_cl_id, of_su_id, of_em_id, of_minHour, of_status, of_type, of_compulsory) VALUES (@p0, @p1, 0, 2, 1, 'P', 1)", classID, subjectID);
		}

		[Fact]
		public void SubjectIsAddedThenRenamedWithItsHeadTeacher()
		{
			DataLayer dl = ClientSession.SignedIn();
			string teacher = Unique("T"), name = Unique("S");
			int teacherID = Id("INSERT INTO eEmployee (em_name, em_status) VALUES (@p0, 1)", teacher);
			dl.GetSubjectList();
			Form add = new FrmAddSubject(dl);
			Type(add, "txtSubject", name);
			ComboBox head = Field<ComboBox>(add, "cmbHeadTeacher");
			// The combo lists teacher names, so the index is looked up by name; IndexOf gives -1
			// when the name is missing, which leaves nothing selected.
			head.SelectedIndex = head.Items.IndexOf(teacher);
			Assert.Equal(DialogResult.OK, Apply(add));

			// Single fails the test unless exactly one subject has the unique name, and that
			// subject's head teacher must be the employee seeded above.
			TELLERA.SubjectWR.Subject subject = dl.GetSubjectList().Single(s => s.SubjectName == name);
			Assert.Equal(teacherID, subject.SubjectHeadTeacherID);
			Form edit = new FrmSubjectProperty(dl, subject);
			Type(edit, "txtSubject", name + "b");
			Assert.Equal(DialogResult.OK, Apply(edit));
			Assert.Equal(name + "b", dl.GetSubjectDetails(subject.SubjectID).SubjectName);
		}

		[Fact]
		public void OfferIsAddedActiveWithATeacherOfTheSubjectGroup()
		{
			DataLayer dl = ClientSession.SignedIn();
			int classID = NewClass();
			string subject = Unique("S"), teacher = Unique("T");
			int subjectID = Id("INSERT INTO eSubject (su_name, su_em_id) VALUES (@p0, 0)", subject);
			int teacherID = Id("INSERT INTO eEmployee (em_name, em_status) VALUES (@p0, 1)", teacher);
			// The test expects the teacher combo, once this subject is chosen, to list the teacher
			// linked here at index 0.
			ClientSession.Execute("INSERT INTO eEmployeeSubject (es_em_id, es_su_id) VALUES (@p0, @p1)", teacherID, subjectID);
			Form form = new FrmAddOffer(dl, classID);
			ComboBox subjects = Field<ComboBox>(form, "cmbSubject");
			subjects.SelectedIndex = subjects.Items.IndexOf(subject);
			Field<ComboBox>(form, "cmbTeacher").SelectedIndex = 0;
			Type(form, "txtHours", "4");
			Assert.Equal(DialogResult.OK, Apply(form));

			TELLERA.SubjectWR.Offer offer = dl.GetOfferListByClass(classID).Single();
			// No control sets status, compulsory or type, so 1, 1 and P are the values the form is
			// expected to store on its own.
			Assert.Equal(new object[] { subjectID, teacherID, 4, 1, 1, "P" },
				new object[] { offer.OfferSubjectID, offer.OfferTeacherID, offer.OfferMinHour, offer.OfferStatus, offer.OfferCompulsory, offer.OfferType });
		}

		[Fact]
		public void AssignmentWeightIsHeldToWhatIsLeftAndAStudentHandsItInOnce()
		{
			DataLayer dl = ClientSession.SignedIn();
			int classID = NewClass();
			int offerID = NewOffer(classID, "Maths");
			// The existing Exam takes 80 of the offer's weight, leaving 20.
			Id("INSERT INTO eAssignment (as_of_id, as_name, as_date, as_weight, as_type) VALUES (@p0, 'Exam', @p1, 80, 1)", offerID, DateTime.Today);
			int studentID = Id("INSERT INTO eStudent (st_number, st_name, st_status) VALUES ('S1', 'Ann', 1)");
			Id("INSERT INTO eStudy (sd_st_id, sd_cl_id, sd_status) VALUES (@p0, @p1, 1)", studentID, classID);
			dl.GetAssignmentListByOffer(offerID);
			Form add = new FrmAddAssignment(dl, offerID, "Maths");
			Type(add, "txtAssignment", "Essay");
			Type(add, "txtWeight", "50");
			Assert.Equal(DialogResult.OK, Apply(add));
			TELLERA.SubjectWR.Assignment essay = dl.GetAssignmentListByOffer(offerID).Single(a => a.AssignmentName == "Essay");
			// 50 was typed, but only 100 - 80 = 20 is left, so the stored weight is expected to be
			// 20. Type 3 comes from the form, since no control for it is touched.
			Assert.Equal(20, essay.AssignmentWeight);
			Assert.Equal(3, essay.AssignmentType);

			Form handIn = new FrmAssignmentSubmition(dl, essay.AssignmentID);
			// Index 0 is the only student, Ann, enrolled in the class through the eStudy row
			// above.
			Field<ComboBox>(handIn, "cmbStudent").SelectedIndex = 0;
			Type(handIn, "txtComments", "on time");
			Assert.Equal(DialogResult.OK, Apply(handIn));
			Assert.Equal(studentID, dl.GetResultDetailsByStudentAndAssignment(studentID, essay.AssignmentID).ResultStudentID);

			// A second hand-in of the same student is refused with a message box; the form stays open.
			Form again = new FrmAssignmentSubmition(dl, essay.AssignmentID);
			Field<ComboBox>(again, "cmbStudent").SelectedIndex = 0;
			// Click returns the text of the message shown, which must contain the form's caption;
			// the result list still holding one entry shows the second hand-in was not saved.
			Assert.Contains(again.Text, Click(again));
			Assert.False(again.IsDisposed);
			Assert.Single(dl.GetResultListByAssignment(essay.AssignmentID));
			again.Dispose();

			// Editing only the comment keeps the stored score.
			Execute("UPDATE eResult SET re_score = 75 WHERE re_st_id = @p0 AND re_as_id = @p1", studentID, essay.AssignmentID);
			TELLERA.StudentWR.Student ann = new TELLERA.StudentWR.Student { StudentID = studentID, StudentNumber = "S1", StudentName = "Ann" };
			Form edit = new FrmResultProperty(dl, ann, dl.GetResultDetailsByStudentAndAssignment(studentID, essay.AssignmentID), "Maths", essay.AssignmentID);
			Assert.Equal(DialogResult.OK, Apply(Type(edit, "txtComments", "late")));
			Assert.Equal(75, dl.GetResultDetailsByStudentAndAssignment(studentID, essay.AssignmentID).ResultScore);

			// With the offer's weights over 100, renaming an assignment keeps its weight.
			Id("INSERT INTO eAssignment (as_of_id, as_name, as_date, as_weight, as_type) VALUES (@p0, 'Quiz', @p1, 50, 3)", offerID, DateTime.Today);
			// Quiz brings the offer to 80 + 20 + 50 = 150, yet the rename must leave Essay at 20
			// rather than recompute it against what is left.
			Assert.Equal(DialogResult.OK, Apply(Type(new FrmAssignmentProperty(dl, essay, "Maths", null), "txtAssignment", "Long essay")));
			Assert.Equal(20, dl.GetAssignmentListByOffer(offerID).Single(a => a.AssignmentName == "Long essay").AssignmentWeight);
		}

		[Fact]
		public void DiaryEntryIsAddedToAnOffer()
		{
			DataLayer dl = ClientSession.SignedIn();
			int offerID = NewOffer(NewClass(), Unique("S"));
			dl.GetDiaryListByOffer(offerID);
			Form form = new FrmAddDiary(dl, offerID);
			Field<DateTimePicker>(form, "dateTimePicker1").Value = new DateTime(2025, 3, 4);
			Type(form, "txtDesc", "Fractions");
			Type(form, "txtBody", "Halves and quarters");
			Assert.Equal(DialogResult.OK, Apply(form));

			TELLERA.SubjectWR.TeachingDiary diary = dl.GetDiaryListByOffer(offerID).Single();
			// The date is compared by its Date part only, so any time of day stored with it
			// doesn't matter.
			Assert.Equal(new object[] { new DateTime(2025, 3, 4), "Fractions", "Halves and quarters" }, new object[] { diary.DiaryDate.Date, diary.DiaryDesc, diary.DiaryBody });
		}

		[Fact]
		public void AttendanceDateAndAbsentTypeAreAddedAndTheTypeRenamed()
		{
			DataLayer dl = ClientSession.SignedIn();
			int classID = NewClass();
			dl.GetAttendanceListByClass(classID);
			Form form = new FrmAddAttendance(dl, classID);
			Field<DateTimePicker>(form, "dateTimePicker1").Value = new DateTime(2025, 5, 6);
			Assert.Equal(DialogResult.OK, Apply(form));
			Assert.Equal(new DateTime(2025, 5, 6), dl.GetAttendanceListByClass(classID).Single().AttendanceDate.Date);

			string type = Unique("A");
			Form add = new FrmAddAttendanceRecordStatus(dl);
			Type(add, "txtStatus", type);
			Assert.Equal(DialogResult.OK, Apply(add));
			// The new status is found again by its unique name, which gives the id the edit form
			// works on.
			TELLERA.ClassWR.AttendanceRecordStatus status = dl.GetAttendanceRecordStatusList().Single(s => s.AttendanceRecordStatusName == type);
			Form edit = new FrmAttendanceRecordStatusProperty(dl, status);
			Type(edit, "txtStatus", type + "b");
			Assert.Equal(DialogResult.OK, Apply(edit));
			// The same id must now carry the new name, showing an update in place rather than a
			// second row.
			Assert.Contains(dl.GetAttendanceRecordStatusList(), s => s.AttendanceRecordStatusID == status.AttendanceRecordStatusID && s.AttendanceRecordStatusName == type + "b");
		}

		[Fact]
		public void DocumentIsUploadedToAClass()
		{
			DataLayer dl = ClientSession.SignedIn();
			int classID = NewClass();
			string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Unique("notes") + ".txt");
			// Byte 250 lies above the ASCII range, so the exact bytes coming back shows the body
			// is stored as binary, not as text.
			System.IO.File.WriteAllBytes(file, new byte[] { 1, 2, 3, 250 });
			Form form = new FrmUploadDocument(dl, classID, "Class");
			Type(form, "txtFile", file);
			// The upload is done through btnUpload rather than Apply. The file is deleted straight
			// after, so the upload must already have read it, and DialogResult is checked on the
			// form afterwards.
			Click(form, "btnUpload");
			System.IO.File.Delete(file);
			Assert.Equal(DialogResult.OK, form.DialogResult);

			TELLERA.NoticeWR.MyDocument listed = dl.GetDocListByClass(classID).Single();
			TELLERA.NoticeWR.Document document = dl.GetDocumentDetails(listed.DocumentID);
			// Title plus type must rebuild the file name, so the title holds no extension and the
			// type holds .txt with its dot.
			Assert.Equal(System.IO.Path.GetFileNameWithoutExtension(file) + ".txt", document.DocumentTitle + document.DocumentType);
			Assert.Equal(new byte[] { 1, 2, 3, 250 }, document.DocumentBody);
		}

		[Fact]
		public void TimetableIsAddedForTheWeeksThenItsWeeksAndNoteEdited()
		{
			DataLayer dl = ClientSession.SignedIn();
			// INSERT IGNORE adds week ids 1 and 2 and time-sheet id 1 only where they are missing,
			// so rows already there are kept.
			ClientSession.Execute("INSERT IGNORE INTO eWeek (wk_id, wk_week) VALUES (1, 'Week 1'), (2, 'Week 2')");
			ClientSession.Execute("INSERT IGNORE INTO eTimeSheet (ts_id, ts_staTime, ts_endTime) VALUES (1, '08:00', '08:45')");
			TELLERA.TimetableWR.Week[] weeks = dl.GetWeekList();
			int classID = NewClass();
			Form add = new FrmAddTimetable(dl, classID);
			Type(add, "txtNote", "First");
			Assert.Equal(DialogResult.OK, Apply(add));
			TELLERA.TimetableWR.Timetable timetable = dl.GetTimetableListByClass(classID).Single();
			// A new timetable is expected to run from the first to the last week that GetWeekList
			// returns, with type 1.
			Assert.Equal(new object[] { weeks.First().WeekID, weeks.Last().WeekID, 1, "First" },
				new object[] { timetable.TimetableStartWeek, timetable.TimetableEndWeek, timetable.TimetableType, timetable.TimetableNote });

			Form edit = new FrmTimetableProperty(dl, timetable);
			// Index 0 of the end-week combo is expected to be the first week, so the edited
			// timetable ends at weeks[0].
			Field<ComboBox>(edit, "cmbEndWeek").SelectedIndex = 0;
			Type(edit, "txtNote", "Short");
			Assert.Equal(DialogResult.OK, Apply(edit));
			TELLERA.TimetableWR.Timetable edited = dl.GetTimetableDetails(timetable.TimetableID);
			Assert.Equal(new object[] { weeks[0].WeekID, "Short" }, new object[] { edited.TimetableEndWeek, edited.TimetableNote });
		}

		[Fact]
		public void TimeSheetPeriodAndWeeksAreAdded()
		{
			DataLayer dl = ClientSession.SignedIn();
			Form sheet = new FrmAddTimeSheet(dl);
			Type(sheet, "txtStartTime", "23:10");
			Type(sheet, "txtFinishTime", "23:59");
			Assert.Equal(DialogResult.OK, Apply(sheet));
			// Contains rather than Single, since the time-sheet table may hold other periods.
			Assert.Contains(dl.GetTimeSheetList(), t => t.TimeSheetStartTime == "23:10" && t.TimeSheetEndTime == "23:59");

			TELLERA.TimetableWR.Week[] before = dl.GetWeekList();
			Form weeks = new FrmAddWeeks(dl);
			Field<NumericUpDown>(weeks, "nudWeeks").Value = 2;
			Assert.Equal(DialogResult.OK, Apply(weeks));
			// A null week list before the add counts as 0, and >= allows for weeks added by other
			// tests.
			Assert.True(dl.GetWeekList().Length >= (before == null ? 0 : before.Length) + 2);
		}
	}
}
