/*
 * Adds semesters through SemesterDB and checks that making one current gives it status 1 and the
 * previously current one status 2. It also checks that lookups on an ID with no row return null
 * rather than an empty result.
 */
using System;
using System.Data;
using EMSWS;
using Xunit;

namespace EMSWS.Tests
{
    [Collection("semesters")]
    public class SemesterDBTests
    {
        /// <summary>
        /// Semester names carry a random tag, so the new row's ID is found by selecting on that
        /// name in the full list.
        /// </summary>
        static int Add(SemesterDB db, string name)
        {
            Assert.Equal(1, db.AddSemester(new Semester { SemesterName = name, SemesterYear = "2025", SemesterStartDate = DateTime.Today, SemesterRent = 12.5 }));
            return int.Parse(db.GetSemesters().Tables[0].Select("se_semester = '" + name + "'")[0]["se_id"].ToString());
        }

        [Fact]
        public void SettingTheCurrentSemesterFinishesTheOldOne()
        {
            SemesterDB db = new SemesterDB();
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            int first = Add(db, "First " + tag), second = Add(db, "Second " + tag);

            Assert.Equal(1, db.SetCureentSemester(first));
            Assert.Equal(1, db.SetCureentSemester(second));
            Semester now = new Semester(db.GetSemesterDetails(second).Tables[0].Rows[0]);
            Assert.Equal(1, now.SemesterStatus);
            Assert.Equal(12.5, now.SemesterRent);
            // Status 2 marks the semester that was current before, and GetPreviousSemesterDetails
            // of the new one returns it.
            Assert.Equal(2, new Semester(db.GetSemesterDetails(first).Tables[0].Rows[0]).SemesterStatus);
            Assert.Equal(first, new Semester(db.GetPreviousSemesterDetails(second).Tables[0].Rows[0]).SemesterID);
        }

        [Fact]
        public void NothingFoundGivesNull()
        {
            SemesterDB db = new SemesterDB();
            Assert.Null(db.GetSemesterDetails(-1));
            Assert.Null(db.GetTopXSemesters(6, -1));
            Assert.Null(db.GetSemesterNameByClass(-1));
            Assert.Null(new LevelDB().GetLevelDetails(-1));
        }
    }
}
