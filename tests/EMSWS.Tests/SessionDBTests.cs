/*
 * Builds a class, an offer for a random teacher, a timetable and a Tuesday day, and adds a session
 * through SessionDB. It then checks that the teacher counts as busy only once that session holds
 * his offer.
 */
using System;
using EMSWS;
using Xunit;

namespace EMSWS.Tests
{
    public class SessionDBTests
    {
        [Fact]
        public void TeacherIsBusyOnlyInTheSessionsOfHisOffers()
        {
            int semester = TestRows.Unique(), teacher = TestRows.Unique();
            int cl = TestRows.Insert("INSERT INTO eClass (cl_name, cl_se_id, cl_status) VALUES ('S', @p0, 1)", semester);
            int offer = TestRows.Offer(cl, teacher, "P");
            int ti = TestRows.Insert("INSERT INTO eTimetable (ti_cl_id, ti_type, ti_status) VALUES (@p0, 1, 1)", cl);
            int day = TestRows.Insert("INSERT INTO eDay (dy_ti_id, dy_dp_id, dy_day) VALUES (@p0, 2, 'Tuesday')", ti);
            SessionDB db = new SessionDB();
            db.AddSession(new Session { SessionDayID = day, SessionTimeSheetID = 3, SessionStaTime = "09:00", SessionEndTime = "09:45" });
            Session session = new Session(db.GetSessionListByDay(day).Tables[0].Rows[0]);

            // The arguments are weekday 2, time sheet 3, teacher and semester; while the session
            // has no offer it does not count.
            Assert.Equal(0, db.GetTeacherStatusByDaySession(2, 3, teacher, semester));
            session.SessionOfferID = offer;
            Assert.Equal(1, db.UpdateSession(session));
            Assert.Equal(1, db.GetTeacherStatusByDaySession(2, 3, teacher, semester));
            // Time sheet 4 holds no session of the teacher, so the result is 0.
            Assert.Equal(0, db.GetTeacherStatusByDaySession(2, 4, teacher, semester));
        }
    }
}
