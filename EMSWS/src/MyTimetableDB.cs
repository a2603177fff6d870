/*
 * Builds read-only SQL queries that lay a weekly timetable out as a grid, with one row per time
 * slot and one column per weekday from Monday to Friday. The constructor picks the database
 * backend once from configuration and creates either a MySQL client or a SQL Server client. Each
 * method then branches on the same dbtype string to open, query and close that one client. Each
 * query is written once with SQL Server string joins, and on the MySQL path those joins are
 * rewritten to concat() before it runs. Both methods return null when no rows come back and also
 * when an exception is logged, so callers cannot tell the two cases apart.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ALDA_Lib;
using EMSWS;

namespace EMSWS
{
    public class MyTimetableDB
    {

        /// <summary>
        /// Backend name, read once in the constructor; only the exact text "MySQL" selects the
        /// MySQL client, and any other value, including an empty one, falls through to SQL Server.
        /// </summary>
        private string dbtype = string.Empty;
        /// <summary>
        /// Only one of sql and msql is created, matching dbtype, and the other stays null, so every
        /// method must branch on dbtype before touching a client.
        /// </summary>
        private SqlClient sql;
        private MySqlClient msql;

        public MyTimetableDB()
        {

            dbtype = AssemblyConfiguration.DBType();

            if (dbtype.Equals("MySQL"))
            {
                msql = new MySqlClient(AssemblyConfiguration.ConnectionString(dbtype));
            }
            else
            {
                sql = new SqlClient(AssemblyConfiguration.ConnectionString(dbtype));
            }

        }

        /// <summary>
        /// Returns one row per eTimeSheet slot, ordered by ts_id; each weekday column holds "class
        /// - subject" for this teacher's session in that slot, or '-' when there is none.
        /// SemesterID fills {0} and filters classes by cl_se_id, TeacherID fills {1} and filters
        /// offers by of_em_id, and only sessions of timetables with ti_status = 1 count.
        /// </summary>
        public DataSet GetTimetableForTeacher(int SemesterID, int TeacherID)
        {
            try
            {
                string strSQL = string.Empty;
                // distinct collapses rows that repeat exactly; two different sessions for the same
                // slot and day still give that slot two rows, because the day joins multiply.
                strSQL += "Select distinct ts_id, ts_staTime, ts_endTime, ";
                strSQL += "case when D1.Monday IS NULL then '-' else D1.Monday end as Monday, ";
                strSQL += "case when D2.Tuesday IS NULL then '-' else D2.Tuesday end as Tuesday, ";
                strSQL += "case when D3.Wensday IS NULL then '-' else D3.Wensday end as Wensday, ";
                strSQL += "case when D4.Thursday IS NULL then '-' else D4.Thursday end as Thursday, ";
                strSQL += "case when D5.Friday IS NULL then '-' else D5.Friday end as Friday ";
                strSQL += "From ";
                // HD takes every timesheet row unfiltered, so the grid lists all slots even for a
                // teacher with no sessions, and a slot with no match keeps NULL day columns that
                // the outer CASE turns into '-'.
                strSQL += "(select eTimeSheet.* ";
                strSQL += "from eTimeSheet ";
                strSQL += ") HD ";
                strSQL += "left outer join ";
                // The WHERE below already fixes dy_dp_id to 1, so this CASE always takes its THEN
                // branch; the day number alone picks the column, 1 for Monday through 5 for
                // Friday.
                strSQL += "(select sn_ts_id,  case when dy_dp_id = 1 then cl_name + ' - ' + su_name end as Monday ";
                strSQL += "from eSession ";
                strSQL += "left outer join eDay ";
                strSQL += "ON sn_dy_id = dy_id ";
                strSQL += "left outer join eTimetable ";
                strSQL += "ON dy_ti_id = ti_id ";
                strSQL += "left outer join eOffer ";
                strSQL += "ON sn_of_id = of_id ";
                strSQL += "left outer join eSubject ";
                strSQL += "ON of_su_id = su_id ";
                strSQL += "left outer join eClass ";
                strSQL += "ON of_cl_id = cl_id ";
                // Filtering on cl_se_id, of_em_id and ti_status in WHERE drops sessions whose
                // class, offer or timetable row is missing, even though the joins are outer. The
                // five day blocks repeat these filters, so a change must be made in all five, and
                // the MySQL rewrite below matches the exact join text.
                strSQL += "Where cl_se_id = {0} ";
                strSQL += "AND dy_dp_id = 1 ";
                strSQL += "AND of_em_id = {1} ";
                strSQL += "AND ti_status = 1 ";
                strSQL += ")D1 ";
                // Each day block is matched to the slot by timesheet id alone, not to the other
                // days, so every day fills its column independently.
                strSQL += "ON HD.ts_id = D1.sn_ts_id ";
                strSQL += "left outer join ";
                strSQL += "(select sn_ts_id, case when dy_dp_id = 2 then cl_name + ' - ' + su_name end as Tuesday ";
                strSQL += "from eSession ";
                strSQL += "left outer join eDay ";
                strSQL += "ON sn_dy_id = dy_id ";
                strSQL += "left outer join eTimetable ";
                strSQL += "ON dy_ti_id = ti_id ";
                strSQL += "left outer join eOffer ";
                strSQL += "ON sn_of_id = of_id ";
                strSQL += "left outer join eSubject ";
                strSQL += "ON of_su_id = su_id ";
                strSQL += "left outer join eClass ";
                strSQL += "ON of_cl_id = cl_id ";
                strSQL += "Where cl_se_id = {0} ";
                strSQL += "AND dy_dp_id = 2 ";
                strSQL += "AND of_em_id = {1} ";
                strSQL += "AND ti_status = 1 ";
                strSQL += ")D2 ";
                strSQL += "ON HD.ts_id = D2.sn_ts_id ";
                strSQL += "left outer join ";
                strSQL += "(select sn_ts_id, case when dy_dp_id = 3 then cl_name + ' - ' + su_name end as Wensday ";
                strSQL += "from eSession ";
                strSQL += "left outer join eDay ";
                strSQL += "ON sn_dy_id = dy_id ";
                strSQL += "left outer join eTimetable ";
                strSQL += "ON dy_ti_id = ti_id ";
                strSQL += "left outer join eOffer ";
                strSQL += "ON sn_of_id = of_id ";
                strSQL += "left outer join eSubject ";
                strSQL += "ON of_su_id = su_id ";
                strSQL += "left outer join eClass ";
                strSQL += "ON of_cl_id = cl_id ";
                strSQL += "Where cl_se_id = {0} ";
                strSQL += "AND dy_dp_id = 3 ";
                strSQL += "AND of_em_id = {1} ";
                strSQL += "AND ti_status = 1 ";
                strSQL += ")D3 ";
                strSQL += "ON HD.ts_id = D3.sn_ts_id ";
                strSQL += "left outer join ";
                strSQL += "(select sn_ts_id, case when dy_dp_id = 4 then cl_name + ' - ' + su_name end as Thursday ";
                strSQL += "from eSession ";
                strSQL += "left outer join eDay ";
                strSQL += "ON sn_dy_id = dy_id ";
                strSQL += "left outer join eTimetable ";
                strSQL += "ON dy_ti_id = ti_id ";
                strSQL += "left outer join eOffer ";
                strSQL += "ON sn_of_id = of_id ";
                strSQL += "left outer join eSubject ";
                strSQL += "ON of_su_id = su_id ";
                strSQL += "left outer join eClass ";
                strSQL += "ON of_cl_id = cl_id ";
                strSQL += "Where cl_se_id = {0} ";
                strSQL += "AND dy_dp_id = 4 ";
                strSQL += "AND of_em_id = {1} ";
                strSQL += "AND ti_status = 1 ";
                strSQL += ")D4 ";
                strSQL += "ON HD.ts_id = D4.sn_ts_id ";
                strSQL += "left outer join ";
                strSQL += "(select sn_ts_id, case when dy_dp_id = 5 then cl_name + ' - ' + su_name end as Friday ";
                strSQL += "from eSession ";
                strSQL += "left outer join eDay ";
                strSQL += "ON sn_dy_id = dy_id ";
                strSQL += "left outer join eTimetable ";
                strSQL += "ON dy_ti_id = ti_id ";
                strSQL += "left outer join eOffer ";
                strSQL += "ON sn_of_id = of_id ";
                strSQL += "left outer join eSubject ";
                strSQL += "ON of_su_id = su_id ";
                strSQL += "left outer join eClass ";
                strSQL += "ON of_cl_id = cl_id ";
                strSQL += "Where cl_se_id = {0} ";
                strSQL += "AND dy_dp_id = 5 ";
                strSQL += "AND of_em_id = {1} ";
                strSQL += "AND ti_status = 1 ";
                strSQL += ")D5 ";
                strSQL += "ON HD.ts_id = D5.sn_ts_id ";
                // Slots come out in ts_id order, so the grid's row order follows the timesheet
                // ids.
                strSQL += "order by ts_id ";

                DataSet ds = new DataSet();

                if (dbtype.Equals("MySQL"))
                {
                    // The client is opened here and closed in finally, so each call uses its own
                    // open and close.
                    msql.Open();
                    // MariaDB: '+' adds numbers, concat() joins the texts
                    strSQL = strSQL.Replace("cl_name + ' - ' + su_name", "concat(cl_name, ' - ', su_name)");
                    // The rewritten join gives the same text as on SQL Server; for example, class
                    // "10A" with subject "Math" yields "10A - Math" on either backend.
                    ds = msql.Query(strSQL, SemesterID, TeacherID);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(strSQL, SemesterID, TeacherID);
                }

                // HD is unfiltered, so an empty result here only happens when eTimeSheet itself
                // has no rows; that case returns null rather than an empty DataSet.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    return ds;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed; null here is the same value returned for
                // an empty result.
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return null;
            }
            finally
            {
                // Runs after either return or the catch, closing whichever client the branch above
                // opened.
                if (dbtype.Equals("MySQL"))
                {
                    msql.Close();
                }
                else
                {
                    sql.Close();
                }
            }
        }

        /// <summary>
        /// Returns the grid for one timetable: one row per slot that has at least one session in
        /// it, with weekday columns holding "subject - teacher name". TimetableID fills every {0}
        /// and selects days by dy_ti_id. Unlike the teacher grid, slots without sessions are left
        /// out, a day with no session is NULL rather than '-', and no ORDER BY is given, so row
        /// order is left to the database.
        /// </summary>
        public DataSet GetTimetableDetailsByTID(int TimetableID)
        {
            try
            {
                string strSQL = string.Empty;

                // Start and end times come from the sessions and are aliased to the same ts_
                // column names the teacher grid returns.
                strSQL += "select SD.sn_ts_id as ts_id, SD.sn_staTime as ts_staTime, SD.sn_endTime as ts_endTime, D1.Monday, D2.Tuesday, D3.Wensday, D4.Thursday, D5.Friday ";
                strSQL += "from ";
                strSQL += "(select SS.sn_ts_id, SS.sn_staTime, SS.sn_endTime ";
                strSQL += "from ";
                strSQL += "(select * ";
                strSQL += "from eSession ";
                strSQL += "left outer join eDay ON sn_dy_id = dy_id ";
                strSQL += "where dy_ti_id = {0} ";
                strSQL += ") SS ";
                // Grouping gives one row per slot and time pair; if two sessions share sn_ts_id
                // but differ in start or end time, that slot appears twice, once per pair.
                strSQL += "group by sn_ts_id, sn_staTime, sn_endTime ";
                strSQL += ")SD ";
                strSQL += "left outer join ";
                strSQL += "(select sn_ts_id, ";
                // su_name is NULL when the session has no matching offer or subject, which shows
                // as '-'. A NULL em_name with a subject present makes the whole joined text NULL
                // on both backends.
                strSQL += "case when dy_dp_id = 1 then (case when su_name IS NULL then '-' else su_name + ' - ' + em_name end) end as Monday ";
                strSQL += "from ";
                strSQL += "(select * ";
                strSQL += "from eSession ";
                strSQL += "left outer join eDay On sn_dy_id = dy_id ";
                strSQL += "where dy_ti_id = {0} ";
                strSQL += "and dy_dp_id = 1 ";
                strSQL += ") DD1 ";
                // DD1 is already restricted to this timetable and day before the offer joins, so
                // sessions without an offer are kept and shown as '-'.
                strSQL += "left outer join eOffer ON DD1.sn_of_id = of_id ";
                strSQL += "left outer join eSubject ON of_su_id = su_id ";
                strSQL += "left outer join eEmployee ON of_em_id = em_id ";
                // The GROUP BY repeats the CASE expression so the grouped value matches the
                // selected one; sessions with identical text in one slot collapse into one, while
                // different subjects in the same slot and day give extra rows.
                strSQL += "group by sn_ts_id, ";
                strSQL += "case when dy_dp_id = 1 then (case when su_name IS NULL then '-' else su_name + ' - ' + em_name end) end ";
                strSQL += ") D1 ";
                strSQL += "ON SD.sn_ts_id = D1.sn_ts_id ";

                strSQL += "left outer join ";
                strSQL += "(select sn_ts_id, ";
                strSQL += "case when dy_dp_id = 2 then (case when su_name IS NULL then '-' else su_name + ' - ' + em_name end) end as Tuesday ";
                strSQL += "from ";
                strSQL += "(select * ";
                strSQL += "from eSession ";
                strSQL += "left outer join eDay On sn_dy_id = dy_id ";
                strSQL += "where dy_ti_id = {0} ";
                strSQL += "and dy_dp_id = 2 ";
                strSQL += ") DD2 ";
                strSQL += "left outer join eOffer ON DD2.sn_of_id = of_id ";
                strSQL += "left outer join eSubject ON of_su_id = su_id ";
                strSQL += "left outer join eEmployee ON of_em_id = em_id ";
                strSQL += "group by sn_ts_id, ";
                strSQL += "case when dy_dp_id = 2 then (case when su_name IS NULL then '-' else su_name + ' - ' + em_name end) end ";
                strSQL += ") D2 ";
                // Each day joins to SD, so a slot absent from an earlier day still picks up
                // later days.
                strSQL += "ON SD.sn_ts_id = D2.sn_ts_id ";

                strSQL += "left outer join ";
                strSQL += "(select sn_ts_id, ";
                strSQL += "case when dy_dp_id = 3 then (case when su_name IS NULL then '-' else su_name + ' - ' + em_name end) end as Wensday ";
                strSQL += "from ";
                strSQL += "(select * ";
                strSQL += "from eSession ";
                strSQL += "left outer join eDay On sn_dy_id = dy_id ";
                strSQL += "where dy_ti_id = {0} ";
                strSQL += "and dy_dp_id = 3 ";
                strSQL += ") DD3 ";
                strSQL += "left outer join eOffer ON DD3.sn_of_id = of_id ";
                strSQL += "left outer join eSubject ON of_su_id = su_id ";
                strSQL += "left outer join eEmployee ON of_em_id = em_id ";
                strSQL += "group by sn_ts_id, ";
                strSQL += "case when dy_dp_id = 3 then (case when su_name IS NULL then '-' else su_name + ' - ' + em_name end) end ";
                strSQL += ") D3 ";
                strSQL += "ON SD.sn_ts_id = D3.sn_ts_id ";

                strSQL += "left outer join ";
                strSQL += "(select sn_ts_id, ";
                strSQL += "case when dy_dp_id = 4 then (case when su_name IS NULL then '-' else su_name + ' - ' + em_name end)end as Thursday ";
                strSQL += "from ";
                strSQL += "(select * ";
                strSQL += "from eSession ";
                strSQL += "left outer join eDay On sn_dy_id = dy_id ";
                strSQL += "where dy_ti_id = {0} ";
                strSQL += "and dy_dp_id = 4 ";
                strSQL += ") DD4 ";
                strSQL += "left outer join eOffer ON DD4.sn_of_id = of_id ";
                strSQL += "left outer join eSubject ON of_su_id = su_id ";
                strSQL += "left outer join eEmployee ON of_em_id = em_id ";
                strSQL += "group by sn_ts_id, ";
                strSQL += "case when dy_dp_id = 4 then (case when su_name IS NULL then '-' else su_name + ' - ' + em_name end) end ";
                strSQL += ") D4 ";
                strSQL += "ON SD.sn_ts_id = D4.sn_ts_id ";

                strSQL += "left outer join ";
                strSQL += "(select sn_ts_id, ";
                strSQL += "case when dy_dp_id = 5 then (case when su_name IS NULL then '-' else su_name + ' - ' + em_name end) end as Friday ";
                strSQL += "from ";
                strSQL += "(select * ";
                strSQL += "from eSession ";
                strSQL += "left outer join eDay On sn_dy_id = dy_id ";
                strSQL += "where dy_ti_id = {0} ";
                strSQL += "and dy_dp_id = 5 ";
                strSQL += ") DD5 ";
                strSQL += "left outer join eOffer ON DD5.sn_of_id = of_id ";
                strSQL += "left outer join eSubject ON of_su_id = su_id ";
                strSQL += "left outer join eEmployee ON of_em_id = em_id ";
                strSQL += "group by sn_ts_id, ";
                strSQL += "case when dy_dp_id = 5 then (case when su_name IS NULL then '-' else su_name + ' - ' + em_name end) end ";
                strSQL += ") D5 ";
                strSQL += "ON SD.sn_ts_id = D5.sn_ts_id ";

                DataSet ds = new DataSet();

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    // MariaDB: '+' adds numbers, concat() joins the texts
                    strSQL = strSQL.Replace("su_name + ' - ' + em_name", "concat(su_name, ' - ', em_name)");
                    ds = msql.Query(strSQL, TimetableID);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(strSQL, TimetableID);
                }

                // A timetable id with no sessions gives no rows, and null is returned instead of
                // an empty DataSet.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    return ds;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed; callers see the same null as for an empty
                // timetable.
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return null;
            }
            finally
            {
                // Closes whichever client was opened above, after the return value or the catch
                // has been settled.
                if (dbtype.Equals("MySQL"))
                {
                    msql.Close();
                }
                else
                {
                    sql.Close();
                }
            }
        }
    }
}
