using System;
using System.Data;
using EMSWS;
using Xunit;

namespace EMSWS.Tests
{
    /// <summary>Rows for the d2a tests, written straight into the test database.</summary>
    static class D2aRows
    {
        static readonly Random rnd = new Random();
        public static int Unique() { lock (rnd) return rnd.Next(100000, 900000000); }

        public static int Insert(string sql, params object[] args)
        {
            ALDA_Lib.MySqlClient db = new ALDA_Lib.MySqlClient(AssemblyConfiguration.ConnectionString("MySQL"));
            try
            {
                db.Execute(sql, args);
                return Convert.ToInt32(db.Query("select LAST_INSERT_ID() as id").Tables[0].Rows[0]["id"]);
            }
            finally { db.Close(); }
        }

        public static int Class(int SemesterID)
        {
            return Insert("INSERT INTO eClass (cl_name, cl_se_id, cl_status) VALUES (@p0, @p1, 1)", "C" + Unique(), SemesterID);
        }

        public static int Student(int ClassID, out string number)
        {
            number = "N" + Unique();
            return new StudentDB().AddStudent(new Student { StudentNumber = number, StudentName = "Name " + number, StudentSex = "M",
                StudentDOB = new DateTime(2010, 5, 17), StudentStartDate = DateTime.Today, StudentPassword = "pw" }, ClassID, 1);
        }
    }

    public class StudentDBTests
    {
        [Fact]
        public void AStudentAddedToAClassIsFoundByNumberBarcodeAndSearch()
        {
            int cl = D2aRows.Class(0);
            string number;
            int id = D2aRows.Student(cl, out number);
            StudentDB db = new StudentDB();

            Assert.True(id > 0);
            Student inClass = new Student(db.GetStudentListByClass(cl).Rows[0]);
            Assert.Equal(id, inClass.StudentID);
            Assert.Equal("pw", inClass.StudentPassword);
            Assert.Equal(DateTime.MinValue, inClass.StudentEndDate);
            Assert.Equal(id, new Student(db.GetStudentDetailsByNumber(number)).StudentID);
            Assert.Equal(id, new Student(db.GetStudentDetailsByBarcode(id.ToString("D8"))).StudentID);
            Assert.Equal(id, db.GetStudentID(((ALDA_Lib.DbClient)null).Encode(number), ((ALDA_Lib.DbClient)null).Encode("Name " + number)));
            DateTime dob = new DateTime(2010, 5, 17, 9, 30, 0);
            Assert.Single(db.SearchStudent(number.Substring(1), "", "M", 1, dob, DateTime.MinValue, DateTime.MinValue).Rows);
            Assert.Single(db.SearchStudent(number, "", "M", 2, DateTime.MinValue, dob.AddDays(-3), dob).Rows);
            Assert.Null(db.SearchStudent(number, "", "M", 1, dob.AddDays(1), dob, dob));
            Assert.Null(db.SearchStudent(number, "", "F", 2, dob, dob.AddDays(-3), dob));
        }

        [Fact]
        public void AParentAddedForAStudentIsLinkedToIt()
        {
            string number;
            int st = D2aRows.Student(D2aRows.Class(0), out number);
            ParentDB db = new ParentDB();

            int pa = db.AddParent(new Parent { ParentName = "Parent " + number, ParentPrimary = 1, ParentStatus = 1, ParentEmail = "p@example.org" }, st);
            Assert.True(pa > 0);
            Parent p = new Parent(db.GetParentListByStudent(st).Tables[0].Rows[0]);
            Assert.Equal(pa, p.ParentID);
            Assert.Equal(1, p.ParentStatus);
            Assert.Equal(st, new Student(new StudentDB().GetStudentListByParent(pa).Rows[0]).StudentID);
            Assert.Null(db.GetParentListByStudent(-1));
        }
    }
}
