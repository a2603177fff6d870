using System;
using System.Data;
using ALDA_Lib;

namespace EMSWS
{
    /// <summary>
    /// eSession: one period (time-sheet slot) of a timetable day, with the offer taught in it.
    /// </summary>
    public class SessionDB : DBClass
    {
        /// <summary>
        /// TimetableDB.AddDays calls this after deleting the days, so sessions left without a day go too.
        /// </summary>
        public int DeleteSessionByTimetable(int TimetableID)
        {
            return Run("DELETE FROM eSession WHERE sn_dy_id IN (select dy_id from eDay where dy_ti_id = @p0) "
                + "OR sn_dy_id NOT IN (select dy_id from eDay)", TimetableID);
        }

        /// <summary>
        /// A new period without an offer (-1, as the client sends for a free period; CloneSession parses sn_of_id).
        /// </summary>
        public int AddSession(Session aSession)
        {
            return Run("INSERT INTO eSession (sn_dy_id, sn_ts_id, sn_staTime, sn_endTime, sn_of_id) VALUES (@p0, @p1, @p2, @p3, -1)",
                aSession.SessionDayID, aSession.SessionTimeSheetID, aSession.SessionStaTime, aSession.SessionEndTime);
        }

        /// <summary>
        /// Returns the DataSet even when it is empty: TimetableDB.CloneSession reads it without a null check.
        /// </summary>
        public DataSet GetSessionListByDay(int DayID)
        {
            try
            {
                db.Open();
                return db.Query("select * from eSession WHERE sn_dy_id = @p0 order by sn_ts_id", DayID);
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return null;
            }
            finally
            {
                db.Close();
            }
        }

        /// <summary>
        /// The copy of a period, offer included.
        /// </summary>
        public int AddSession2(Session aSession)
        {
            return Run("INSERT INTO eSession (sn_dy_id, sn_ts_id, sn_staTime, sn_endTime, sn_of_id) VALUES (@p0, @p1, @p2, @p3, @p4)",
                aSession.SessionDayID, aSession.SessionTimeSheetID, aSession.SessionStaTime, aSession.SessionEndTime, aSession.SessionOfferID);
        }

        public DataSet GetSessionDetails(int SessionID)
        {
            return Select("select * from eSession WHERE sn_id = @p0", SessionID);
        }

        /// <summary>
        /// FrmSessionProperty sends only the id and the offer (-1 = free period).
        /// </summary>
        public int UpdateSession(Session aSession)
        {
            return Run("UPDATE eSession SET sn_of_id = @p1 WHERE sn_id = @p0", aSession.SessionID, aSession.SessionOfferID);
        }

        public DataSet GetSessionListByTimetable(int TimetableID)
        {
            return Select("select eSession.* from eSession inner join eDay ON sn_dy_id = dy_id "
                + "WHERE dy_ti_id = @p0 order by dy_dp_id, sn_ts_id", TimetableID);
        }

        /// <summary>
        /// The number of periods the teacher already has at this weekday and slot in the current timetables
        /// of the semester: 0 = free, > 0 = busy, -1 = error.
        /// </summary>
        public int GetTeacherStatusByDaySession(int DayTempID, int SessionTempID, int EmployeeID, int SemesterID)
        {
            return (int)Scalar("select count(*) as total from eSession "
                + "inner join eDay ON sn_dy_id = dy_id inner join eTimetable ON dy_ti_id = ti_id "
                + "inner join eOffer ON sn_of_id = of_id inner join eClass ON of_cl_id = cl_id "
                + "WHERE dy_dp_id = @p0 AND sn_ts_id = @p1 AND of_em_id = @p2 AND cl_se_id = @p3 AND ti_status = 1",
                -1, DayTempID, SessionTempID, EmployeeID, SemesterID);
        }

        /// <summary>
        /// MySessionDB.GetMySessionListByClassDay's columns, for one timetable day.
        /// </summary>
        public DataSet GetMySessionListByDay(int DayID)
        {
            return Select("select sn_id, sn_staTime, sn_endTime, dy_dp_id, sn_ts_id, "
                + "case when su_name IS NULL then '-' else su_name end as subject, "
                + "case when em_name IS NULL then '-' else em_name end as teacher from eSession "
                + "Left outer join eOffer ON sn_of_id = of_id Left outer join eSubject ON of_su_id = su_id "
                + "Left outer join eEmployee ON of_em_id = em_id Left outer join eDay ON sn_dy_id = dy_id "
                + "WHERE sn_dy_id = @p0 order by sn_ts_id", DayID);
        }
    }
}
