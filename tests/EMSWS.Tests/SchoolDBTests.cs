/*
 * Rewrites the only syscon row with a given licence, start date and check date, then reads the
 * licence days SchoolDB.UpdateScoolStatus reports. The cases cover the countdown, expiry, a clock
 * set back, and a licence not stored through DataProtection.
 */
using System;
using ALDA_Lib;
using EMSWS;
using Xunit;

namespace EMSWS.Tests
{
    /// <summary>Writes syscon, as HostTests does: one collection, never at the same time.</summary>
    [Collection("syscon")]
    public class SchoolDBTests
    {
        static void Exec(string sql, params object[] args)
        {
            MySqlClient db = new MySqlClient(AssemblyConfiguration.ConnectionString("MySQL"));
            try { db.Execute(sql, args); }
            finally { db.Close(); }
        }

        /// <summary>
        /// Every syscon row is deleted first so the school read back is the one written here;
        /// co_license2 is always stored protected.
        /// </summary>
        static void School(string licence, int startedDaysAgo, object checkDate)
        {
            Exec("DELETE FROM syscon");
            Exec("INSERT INTO syscon (co_name, co_license, co_license2, co_type, co_ShowSemesters, co_emailEnable, co_smsEnable, co_staDate, co_checkDate, co_lock) "
                + "VALUES ('Test School', @p0, @p1, 1, 1, 0, 0, @p2, @p3, 0)",
                licence, DataProtection.ProtectData("5"), DateTime.Today.AddDays(-startedDaysAgo), checkDate);
        }

        [Fact]
        public void LicenceDaysCountDownExpireAndLockWhenTheClockGoesBack()
        {
            SchoolDB db = new SchoolDB();
            School(DataProtection.ProtectData("30"), 10, null);
            // A 30-day licence started 10 days ago leaves 30 - 10 = 20.
            Assert.Equal(20, db.UpdateScoolStatus());
            Assert.Equal("30", new School(db.GetSchoolInfo(true)).SchoolLicense);

            School(DataProtection.ProtectData("30"), 30, null);
            // Started 30 days ago, the 30 days are used up and the result is -1.
            Assert.Equal(-1, db.UpdateScoolStatus());

            School(DataProtection.ProtectData("30"), 10, DateTime.Today.AddDays(3));
            // A check date three days after today reads as the clock gone back and gives -9, and
            // clearing it afterwards still gives -9.
            Assert.Equal(-9, db.UpdateScoolStatus());
            Exec("UPDATE syscon SET co_checkDate = NULL");
            Assert.Equal(-9, db.UpdateScoolStatus());

            // a licence stored without protection is not read
            School("30", 0, null);
            Assert.Equal(-1, db.UpdateScoolStatus());
        }
    }
}
