/*
 * Defines the semesters collection and walks students through StudyDB's semester flow. The steps
 * are registration, flagging a class up, moving flagged students into the next semester's class
 * once, deleting that study, and carrying last semester's bedroom forward.
 */
using System;
using EMSWS;
using Xunit;

namespace EMSWS.Tests
{
    /// <summary>"Current" and "last" semester are read from the whole table, so these run alone.</summary>
    [CollectionDefinition("semesters", DisableParallelization = true)]
    public class SemestersCollection { }

    [Collection("semesters")]
    public class StudyDBTests
    {
        /// <summary>
        /// In these tests status 2 marks the last semester, 0 the next and 1 the current one.
        /// </summary>
        static int Semester(int status)
        {
            return TestRows.Insert("INSERT INTO eSemester (se_semester, se_status) VALUES (@p0, @p1)", "S" + TestRows.Unique(), status);
        }

        [Fact]
        public void RegisteredAndFlaggedUpStudentsMoveToTheNextSemesterOnce()
        {
            int last = Semester(2), next = Semester(0);
            int cl = TestRows.Class(last), cl2 = TestRows.Class(next);
            string number;
            int st = TestRows.Student(cl, out number);
            StudyDB db = new StudyDB();
            StudentDB students = new StudentDB();

            Assert.Equal(1, db.SetRegistration(st, last));
            Study study = new Study(db.GetStudyDetailBySemesterStudent(last, st).Tables[0].Rows[0]);
            Assert.Equal(1, study.StudyReg);
            Assert.Equal(DateTime.Today, study.StudyRegDate.Date);
            Assert.Equal(0m, study.TotalScore);
            // Before the class is flagged up, no student is listed for the next semester, and the
            // result is null, not empty.
            Assert.Null(students.GetStudentListByClassFlagUp(cl, next));
            Assert.Equal(1, db.SetStudentFlagUpByClass(cl));
            Assert.Equal(st, new Student(students.GetStudentListByClassFlagUp(cl, next).Rows[0]).StudentID);
            Assert.Equal(1, db.StudentsToStudy(new int[] { st }, cl2));
            // A second move of the same student into the same class changes nothing and returns 0,
            // and the student no longer shows as flagged up.
            Assert.Equal(0, db.StudentsToStudy(new int[] { st }, cl2));
            Assert.Null(students.GetStudentListByClassFlagUp(cl, next));
            Assert.Equal(1, db.DeleteStudies(new int[] { st }, cl2));
            Assert.Equal(-1, db.GetStudyIDByStudentClass(st, cl2));
        }

        [Fact]
        public void BedroomsAreKeptFromTheLastSemester()
        {
            int last = Semester(2), now = Semester(1);
            int room = TestRows.Unique();
            string number;
            int st = TestRows.Student(TestRows.Class(last), out number);
            StudyDB db = new StudyDB();
            StudentDB students = new StudentDB();
            // The student now holds a study in both the last and the current semester, and only
            // the last one gets the room.
            Assert.Equal(1, db.AddStudies(new int[] { st }, TestRows.Class(now)));
            Study old = new Study(db.GetStudyDetailBySemesterStudent(last, st).Tables[0].Rows[0]);
            old.StudyRoomID = room;
            Assert.Equal(1, db.UpdateStudy(old));

            Assert.Null(students.GetStudentListByRoom(room));
            // Copies room assignments from last semester's studies to the current ones, so the
            // student is then listed in the room.
            Assert.Equal(1, db.KeepSameAsLastSemester(room));
            Assert.Equal(st, new Student(students.GetStudentListByRoom(room).Rows[0]).StudentID);
            Assert.Equal(0, db.AssignStudentBedroom(new int[0], room));
            // Assigning an empty list of students to the room leaves it empty for the current
            // semester, while GetAllStudentByRoom still finds last semester's study.
            Assert.Null(students.GetStudentListByRoom(room));
            Assert.NotNull(students.GetAllStudentByRoom(room));
        }
    }
}
