/*
 * Checks that adding a behaviour record mails every parent of the student, greeting each by title
 * and name. The syscon row is rewritten with mail enabled, and two parents are added to a new
 * student. The mails are then read from .run/mail/new under HostFixture.Root and kept only if they
 * contain the student's number, which leaves out mail from other tests.
 */
using System;
using System.IO;
using System.Linq;
using ALDA_Lib;
using EMSWS;
using Xunit;

namespace EMSWS.Tests
{
    /// <summary>Writes syscon (mail on), as HostTests does: one collection, never at the same time.</summary>
    [Collection("syscon")]
    public class BehaviorDBTests
    {
        [Fact]
        public void EachParentsMailGreetsThatParent()
        {
            // Unlike ClientSession's school row, this one sets co_emailEnable to 1.
            TestRows.Insert("DELETE FROM syscon; INSERT INTO syscon (co_name, co_license, co_license2, co_type, co_ShowSemesters, co_emailEnable, co_smsEnable, co_staDate, co_lock) "
                + "VALUES ('Mail School', @p0, @p1, 1, 1, 1, 0, @p2, 0)", DataProtection.ProtectData("365"), DataProtection.ProtectData("5"), DateTime.Today);
            int se = TestRows.Insert("INSERT INTO eSemester (se_semester, se_status) VALUES (@p0, 1)", "S" + TestRows.Unique());
            int st = TestRows.Student(TestRows.Class(se), out string number);
            string[] names = { "Ann " + number, "Bob " + number };
            foreach (string name in names)
                new ParentDB().AddParent(new Parent { ParentTitle = "Dr", ParentName = name, ParentEmail = name.Replace(' ', '.') + "@example.com", ParentStatus = 1 }, st);

            Assert.Equal(1, new BehaviorDB().AddBehavior(new Behavior { BehaviorStudentID = st, BehaviorSemesterID = se, BehaviorDate = DateTime.Today, BehaviorDesc = "Late", BehaviorLevel = 2 }));
            // Every file in the folder is read, and only the mails that mention this student's
            // number are kept.
            string[] mails = Directory.GetFiles(Path.Combine(HostFixture.Root, ".run/mail/new")).Select(File.ReadAllText).Where(m => m.Contains(number)).ToArray();
            Assert.Equal(2, mails.Length);
            foreach (string name in names)
                Assert.Contains("Dear Dr " + name + ",", mails.Single(m => m.Contains("To: " + name.Replace(' ', '.'))));
        }
    }
}
