/*
 * Adds students, a parent and an applicant through TestRows and the DB classes. It checks that
 * each can be read back by class, number, barcode, search filters and parent link, and that an
 * applicant placed in a class keeps its junior graduation date.
 */
using System;
using System.Data;
using EMSWS;
using Xunit;

namespace EMSWS.Tests
{
    public class StudentDBTests
    {
        [Fact]
        public void AStudentAddedToAClassIsFoundByNumberBarcodeAndSearch()
        {
            int cl = TestRows.Class(0);
            string number;
            int id = TestRows.Student(cl, out number);
            StudentDB db = new StudentDB();

            Assert.True(id > 0);
            Student inClass = new Student(db.GetStudentListByClass(cl).Rows[0]);
            Assert.Equal(id, inClass.StudentID);
            Assert.Equal("pw", inClass.StudentPassword);
            // A student added without an end date reads back as DateTime.MinValue.
            Assert.Equal(DateTime.MinValue, inClass.StudentEndDate);
            Assert.Equal(id, new Student(db.GetStudentDetailsByNumber(number)).StudentID);
            // The barcode is the student ID padded to eight digits, so 42 becomes 00000042.
            Assert.Equal(id, new Student(db.GetStudentDetailsByBarcode(id.ToString("D8"))).StudentID);
            Assert.Equal(id, db.GetStudentID(((ALDA_Lib.DbClient)null).Encode(number), ((ALDA_Lib.DbClient)null).Encode("Name " + number)));
            DateTime dob = new DateTime(2010, 5, 17, 9, 30, 0);
            // number.Substring(1) drops the leading N, so part of the number matches. With 1 as
            // the fourth argument, the first date must fall on the birth day, and its time of day
            // is ignored. With 2, the birth date must lie between the last two dates.
            Assert.Single(db.SearchStudent(number.Substring(1), "", "M", 1, dob, DateTime.MinValue, DateTime.MinValue).Rows);
            Assert.Single(db.SearchStudent(number, "", "M", 2, DateTime.MinValue, dob.AddDays(-3), dob).Rows);
            // No match gives null rather than an empty table, both for a birth day one day off and
            // for the wrong sex.
            Assert.Null(db.SearchStudent(number, "", "M", 1, dob.AddDays(1), dob, dob));
            Assert.Null(db.SearchStudent(number, "", "F", 2, dob, dob.AddDays(-3), dob));
        }

        [Fact]
        public void AParentAddedForAStudentIsLinkedToIt()
        {
            string number;
            int st = TestRows.Student(TestRows.Class(0), out number);
            ParentDB db = new ParentDB();

            // AddParent links the new parent to the given student and returns the parent's ID.
            int pa = db.AddParent(new Parent { ParentName = "Parent " + number, ParentPrimary = 1, ParentStatus = 1, ParentEmail = "p@example.org" }, st);
            Assert.True(pa > 0);
            Parent p = new Parent(db.GetParentListByStudent(st).Tables[0].Rows[0]);
            Assert.Equal(pa, p.ParentID);
            Assert.Equal(1, p.ParentStatus);
            Assert.Equal(st, new Student(new StudentDB().GetStudentListByParent(pa).Rows[0]).StudentID);
            Assert.Null(db.GetParentListByStudent(-1));
        }

        [Fact]
        public void AnApplicantPlacedInAClassKeepsItsJuniorGraduationDate()
        {
            int cl = TestRows.Class(0);
            string number = "A" + TestRows.Unique();
            TestRows.Insert("INSERT INTO eStudentTemp (st_number, st_name, st_sex, st_dob, st_jgDate, st_total, st_status, st_newID) "
                + "VALUES (@p0, @p0, 'F', '2009-03-01', '2024-06-30', 90, 1, -1)", number);

            // Places the eStudentTemp rows into the one listed class; the applicant inserted above
            // has st_newID -1.
            Assert.True(new StudentTempDB().AutoAssignNewStudentsToClasses(9, new[] { cl }, 3, 1, 1, 5, 2, 1) > 0);
            Assert.Equal(new DateTime(2024, 6, 30), new Student(new StudentDB().GetStudentDetailsByNumber(number)).StudentJGraduationDate);
        }
    }
}
