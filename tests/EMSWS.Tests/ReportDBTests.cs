/*
 * Seeds classes, offers, scores and timetable rows straight into the test database with
 * TestRows.Insert, then reads them through ReportDB and MyTimetableDB. One test checks a top-N
 * ranking and a count per score band. The other checks that the teacher and class grids pivot
 * sessions into weekday columns holding joined name texts.
 */
using System.Data;
using EMSWS;
using Xunit;

namespace EMSWS.Tests
{
    /// <summary>The report queries whose given SQL is SQL-Server-only, on their MariaDB form.</summary>
    public class ReportDBTests
    {
        [Fact]
        public void TopNStudentsAndScoreBandsOfAnOffer()
        {
            int cl = TestRows.Insert("INSERT INTO eClass (cl_name, cl_status) VALUES ('2B', 1)");
            int of = TestRows.Insert("INSERT INTO eOffer (of_cl_id, of_su_id, of_status) VALUES (@p0, 0, 1)", cl);
            // Four students get one score each: 45 falls in the lowest band, 60 in 60-69, and none
            // lands in 50-59, which the band asserts rely on.
            foreach (int score in new[] { 45, 95, 75, 60 })
            {
                int st = TestRows.Insert("INSERT INTO eStudent (st_name, st_status) VALUES (@p0, 1)", "Score " + score);
                TestRows.Insert("INSERT INTO eScore (sc_st_id, sc_of_id, sc_total, sc_totalText) VALUES (@p0, @p1, @p2, @p2)", st, of, score);
            }
            ReportDB db = new ReportDB();

            // Asks for the top 2 of the offer's four scores; the highest, 95, must come first, so
            // rows are ordered by score descending.
            DataTable top = db.TopNStudentScoreByOffer(of, 2, 1, cl).Tables[0];
            Assert.Equal(2, top.Rows.Count);
            Assert.Equal("Score 95", top.Rows[0]["st_name"]);

            DataTable bands = db.StudentScoreChartByOffer(of).Tables[0];
            // Seven band rows come back even where a band holds no score, as the 50-59 row with
            // total 0 shows.
            Assert.Equal(7, bands.Rows.Count);
            Assert.Equal(1, bands.Select("range = '<50'")[0]["total"]);
            Assert.Equal(0, bands.Select("range = '50-59'")[0]["total"]);
            Assert.Equal(1, bands.Select("range = '60-69'")[0]["total"]);
        }

        [Fact]
        public void TimetableGridsJoinClassSubjectAndTeacherTexts()
        {
            int se = TestRows.Insert("INSERT INTO eSemester (se_semester, se_status) VALUES ('2025', 1)");
            int em = TestRows.Insert("INSERT INTO eEmployee (em_name, em_status) VALUES ('Ms Lee', 1)");
            int cl = TestRows.Insert("INSERT INTO eClass (cl_name, cl_se_id, cl_em_id, cl_status) VALUES ('7B', @p0, @p1, 1)", se, em);
            int su = TestRows.Insert("INSERT INTO eSubject (su_name) VALUES ('Maths')");
            int of = TestRows.Insert("INSERT INTO eOffer (of_cl_id, of_su_id, of_em_id, of_status) VALUES (@p0, @p1, @p2, 1)", cl, su, em);
            int ti = TestRows.Insert("INSERT INTO eTimetable (ti_cl_id, ti_type, ti_status) VALUES (@p0, 1, 1)", cl);
            int dy = TestRows.Insert("INSERT INTO eDay (dy_ti_id, dy_dp_id) VALUES (@p0, 1)", ti);
            // eTimeSheet IDs are given, not generated, so a random value keeps them apart from
            // other tests' rows, and the grids are looked up by it.
            int ts = TestRows.Unique();
            TestRows.Insert("INSERT INTO eTimeSheet (ts_id, ts_staTime, ts_endTime) VALUES (@p0, '08:00', '08:45')", ts);
            TestRows.Insert("INSERT INTO eSession (sn_dy_id, sn_ts_id, sn_staTime, sn_endTime, sn_of_id) VALUES (@p0, @p1, '08:00', '08:45', @p2)", dy, ts, of);
            // A slot held on Tuesday only.
            int tuesday = TestRows.Insert("INSERT INTO eDay (dy_ti_id, dy_dp_id) VALUES (@p0, 2)", ti);
            int ts2 = TestRows.Unique();
            TestRows.Insert("INSERT INTO eTimeSheet (ts_id, ts_staTime, ts_endTime) VALUES (@p0, '09:00', '09:45')", ts2);
            TestRows.Insert("INSERT INTO eSession (sn_dy_id, sn_ts_id, sn_staTime, sn_endTime, sn_of_id) VALUES (@p0, @p1, '09:00', '09:45', @p2)", tuesday, ts2, of);
            ReportDB db = new ReportDB();

            // dy_dp_id 1 shows in the Monday column and 2 in Tuesday; the teacher grid joins class
            // then subject, while the class grid below joins subject then teacher.
            Assert.Equal("7B - Maths", db.GetTimetableForTeacher(se, em).Tables[0].Select("ts_id = " + ts)[0]["Monday"]);
            Assert.Equal("7B - Maths", new MyTimetableDB().GetTimetableForTeacher(se, em).Tables[0].Select("ts_id = " + ts)[0]["Monday"]);
            // The class grid calls its time-sheet key column Session where the teacher grids use
            // ts_id.
            DataTable grids = db.GetTimetableByTID(ti, 0).Tables[0];
            DataRow grid = grids.Select("Session = " + ts)[0];
            Assert.Equal("Maths - Ms Lee", grid["Monday"]);
            Assert.Equal("Maths - Ms Lee", grids.Select("Session = " + ts2)[0]["Tuesday"]);
            Assert.Equal("Maths - Ms Lee", new MyTimetableDB().GetTimetableDetailsByTID(ti).Tables[0].Select("ts_id = " + ts2)[0]["Tuesday"]);
            // The timetable type comes back as text although ti_type was inserted as the number 1.
            Assert.IsType<string>(grid["ti_type"]);
        }
    }
}
