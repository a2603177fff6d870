/*
 * Produces the DataSets behind the school system's reports and charts: student results,
 * timetables, payment and collection slips, class lists, assignment and score histograms, room and
 * building use, item lists, reservations, overdue letters and semester payment totals. The
 * constructor reads the database type once and creates one client. Each report method then builds
 * SQL text with numbered {n} placeholders, opens that client, passes the text and its arguments to
 * Query, and closes the client in a finally block. For MySQL the text is rewritten just before the
 * call, replacing '+' concatenation with concat() and TOP with LIMIT. Resource labels embedded as
 * literals pass through SqlText first.
 */
using System;
using System.Data;
using ALDA_Lib;

namespace EMSWS
{
    /// <summary>
    /// Builds the report data sets for the school system. Each method writes one SQL text with {n}
    /// placeholders and runs it on whichever client the constructor made. It returns the DataSet,
    /// or null both when no rows come back and when the query throws, so callers cannot tell the
    /// two apart.
    /// </summary>
    public class ReportDB
    {
        /// <summary>
        /// Compared with the exact string "MySQL" in every method; any other value takes the SQL
        /// Server path.
        /// </summary>
        string dbtype;
        /// <summary>
        /// Client for the SQL Server path. Each method opens it before Query and closes it in its
        /// finally block, so the instance keeps no connection open between report calls.
        /// </summary>
        SqlClient sql;
        /// <summary>
        /// MySQL counterpart of sql. It receives the rewritten text (concat, LIMIT, back-quoted
        /// `range`), which the SQL Server path never sees.
        /// </summary>
        MySqlClient msql;
        /// <summary>
        /// Only one of sql and msql is created, so every method must branch on dbtype the same way
        /// the constructor does. Using the other field would meet a null.
        /// </summary>
        public ReportDB()
        {
            // The database type is read once and kept in the field, so a configuration change made
            // later does not reach an existing ReportDB instance.
            this.dbtype = AssemblyConfiguration.DBType();
            // Any DBType other than "MySQL", including an unexpected one, falls to SqlClient.
            switch (dbtype)
            {
                case "MySQL":
                    // The connection string is looked up with the same dbtype value that picked
                    // the client, so each database type reads its own string from configuration.
                    this.msql = new MySqlClient(AssemblyConfiguration.ConnectionString(this.dbtype));
                    break;
                default:
                    this.sql = new SqlClient(AssemblyConfiguration.ConnectionString(this.dbtype));
                    break;
            }

        }

        /// <summary>
        /// 转义嵌入SQL文本的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SqlText(string value)
        {
            // Doubles each single quote so the text can sit inside a '...' literal in the SQL. For
            // example, O'Neil becomes O''Neil. A null value becomes an empty literal rather than
            // throwing.
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        #region 学生成绩报告
        /// <summary>
        /// 列出班级学生报告
        /// </summary>
        /// <param name="ClassID">班级流水号</param>
        /// <param name="StudentID">学生流水号</param>
        /// <returns></returns>
        public DataSet GetStudyResultsByClass(int ClassID, int StudentID)
        {
            try
            {
                // The query has two halves joined on the student. SD gives one row per active
                // enrolment in the class, with student, class, class teacher and semester fields.
                // SS gives the compulsory subject scores of that class. The result has one row per
                // student per compulsory score.
                string SQL = string.Empty;
                // SD.* brings every column listed in the SD subquery, so a column added there also
                // appears in the result without changing this line.
                SQL += "select SD.*, SS.subject, SS.of_type, SS.sc_sFinal, SS.sc_final, SS.score, SS.teacher ";
                SQL += "from ";
                // em_name here is the class teacher, reached through cl_em_id. SS renames its
                // offer teacher to teacher, so both names survive side by side in the outer
                // select.
                SQL += "(select se_semester, se_staDate, se_endDate, cl_name, em_name, st_id, st_number, st_barcode, st_name, st_sex, st_address1, st_address2, st_pcode, st_dob, sd_message ";
                SQL += "from eStudent ";
                // The left joins from eStudent keep the student when class, employee or semester
                // rows are missing. The where on sd_cl_id then drops students with no enrolment
                // row, because their sd_cl_id would be null.
                SQL += "left outer join eStudy ";
                SQL += "on st_id = sd_st_id ";
                SQL += "left outer join eClass ";
                SQL += "on sd_cl_id = cl_id ";
                SQL += "left outer join eEmployee ";
                SQL += "on cl_em_id = em_id ";
                SQL += "left outer join eSemester ";
                SQL += "on cl_se_id = se_id ";
                // {0} and {1} are filled in order from the arguments given to Query after the SQL.
                SQL += "where sd_cl_id = {0} ";
                // {1} is only written into the SQL when StudentID is positive. StudentID is still
                // passed to Query below so the argument positions stay the same.
                if (StudentID > 0)
                {
                    SQL += "AND sd_st_id = {1} ";
                }
                // Only enrolments with sd_status 1 are kept.
                SQL += "and sd_status = 1) SD ";
                SQL += "LEFT OUTER JOIN ";
                // su_name, sc_totalText and em_name are renamed to subject, score and teacher.
                // This lets the outer select name them without clashing with SD's em_name.
                SQL += "(select of_id, su_name as subject, sc_st_id, of_type, sc_sFinal, sc_final, sc_totalText as score, em_name as teacher ";
                SQL += "from eScore ";
                SQL += "left outer join eOffer ";
                SQL += "on sc_of_id = of_id ";
                SQL += "left outer join eSubject ";
                SQL += "on of_su_id = su_id ";
                SQL += "left outer join eEmployee ";
                SQL += "on of_em_id = em_id ";
                // Only compulsory offers of the same class are joined. A student with no such
                // score still appears once, with null subject columns.
                SQL += "Where of_compulsory = 1 and of_cl_id = {0} ";
                SQL += ") SS ";
                // The inner subqueries are aliased SD and SS, so the outer select and ORDER BY
                // must use their column names.
                SQL += "on SD.st_id = SS.sc_st_id ";
                // Rows of one student stay together, and within a student the scores follow offer
                // order.
                SQL += "ORDER By st_id, of_id ";
                DataSet Dtable;
                if (dbtype == "MySQL")
                {
                    // Open sits inside the try, so a failed open is logged and returns null. The
                    // finally block still calls Close.
                    msql.Open();
                    // No rewrite is applied before this call, so the same SQL text goes to both
                    // clients.
                    Dtable = msql.Query(SQL, ClassID, StudentID);
                }
                else
                {
                    sql.Open();
                    Dtable = sql.Query(SQL, ClassID, StudentID);
                }
                {
                    // A result with no rows is reported as null, the same as an error.
                    if (Dtable.Tables[0].Rows.Count > 0)
                    {
                        return Dtable;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            catch (Exception Err)
            {
                // The exception is not rethrown after logging. Its message and stack trace,
                // separated by a CRLF, are the only record of what failed.
                LogError.Write(Err.Message + "\r\n" + Err.StackTrace);
                return null;
            }
            finally
            {
                // Runs on success, on an empty result and on an exception, so the connection is
                // always closed.
                if (dbtype == "MySQL")
                {
                    msql.Close();
                }
                else
                {
                    sql.Close();
                }
            }
        }

        #endregion
        #region 上课时间表
        /// <summary>
        /// 按照流水号取得上课时间表
        /// </summary>
        /// <param name="TimetableID"></param>
        /// <returns></returns>
        public DataSet GetTimetableByTID(int TimetableID, int type)
        {
            try
            {
                // Builds a grid for one timetable. HD is a header with semester, class, class
                // teacher, week range, type and note, and it is left-joined to BD, which has one
                // row per session slot with five weekday columns. type only changes what each
                // weekday cell shows: 0 gives subject and teacher, 1 gives subject only, 2 gives
                // teacher only. For any other type the SQL text is still empty when it reaches
                // Query.
                String SQL = String.Empty;
                if (type == 0)
                {
                    // This select line ends with a comma because the ti_type label column is
                    // appended after it. The Monday to Friday names read from BD must match the
                    // aliases built in D1 to D5 exactly.
                    SQL += "select HD.se_semester, HD.cl_name, HD.teacher, HD.ti_staWeek, HD.ti_endWeek, HD.ti_note, BD.Session, BD.StaTime, BD.EndTime, BD.Monday, BD.Tuesday, BD.Wensday, BD.Thousday, BD.Friday, ";
		            // The ti_type label comes from the resource keys and is quoted through
		            // SqlText, because the text is embedded as a literal. Only type 0 replaces
		            // ti_type with this label; types 1 and 2 return the raw value.
		            if (dbtype == "MySQL") SQL += "case when HD.ti_type = 1 then '"+SqlText(Helper.GetValueByKey("6.Main"))+"' else '"+SqlText(Helper.GetValueByKey("7.Additional"))+"' end as ti_type ";
		            else SQL += "ti_type = case when HD.ti_type = 1 then '"+SqlText(Helper.GetValueByKey("6.Main"))+"' else '"+SqlText(Helper.GetValueByKey("7.Additional"))+"' end ";
                    SQL += "from ";
                    // The filter on ti_id comes from the last left join. Semesters and classes
                    // that do not own this timetable are therefore dropped, and for the kept row
                    // the left joins act like inner joins.
                    SQL += "(select ti_id, se_semester, cl_name, em_name as teacher, ti_staWeek, ti_endWeek, ti_type, ti_note ";
                    SQL += "from eSemester ";
                    SQL += "left outer join eClass ";
                    SQL += "ON se_id = cl_se_id ";
                    SQL += "left outer join eEmployee ";
                    SQL += "ON cl_em_id = em_id ";
                    SQL += "left outer join eTimetable ";
                    SQL += "on cl_id = ti_cl_id ";
                    SQL += "where ti_id = {0} ";
                    SQL += ") HD ";
                    SQL += "left outer join ";
                    // Session, StaTime and EndTime are the aliases the outer select reads through
                    // BD. dy_ti_id is carried only so that BD can be joined back to HD.
                    SQL += "(select SD.dy_ti_id, SD.sn_ts_id as Session, SD.sn_staTime as StaTime, SD.sn_endTime as EndTime, D1.Monday, D2.Tuesday, D3.Wensday, D4.Thousday, D5.Friday ";
                    SQL += "from ";
                    // SD holds one row per distinct session slot (sn_ts_id plus its times) in this
                    // timetable. It is the row spine that the day columns hang off.
                    SQL += "(select SS.sn_ts_id, SS.sn_staTime, SS.sn_endTime, SS.dy_ti_id ";
                    SQL += "from ( ";
                    // eSession rows reach a timetable only through eDay, so the dy_ti_id filter on
                    // the joined row picks the sessions of this timetable.
                    SQL += "select * ";
                    SQL += "from eSession ";
                    SQL += "left outer join eDay ";
                    SQL += "ON sn_dy_id = dy_id ";
                    SQL += "where dy_ti_id = {0} ";
                    SQL += ") SS ";
                    // The group by removes the duplicates that come from the same slot existing on
                    // several days.
                    SQL += "group by dy_ti_id, sn_ts_id, sn_staTime, sn_endTime ";
                    SQL += ")SD ";
                    SQL += "left outer join ";
                    // D1 to D5 each select one weekday through dy_dp_id 1 to 5. A slot with no
                    // offer that day shows '-', and a slot missing from that day entirely gives
                    // null.
                    SQL += "(select sn_ts_id, ";
                    // A day slot whose offer has no subject shows '-'.
                    SQL += "case when dy_dp_id = 1 then (case when su_name IS NULL then '-' else su_name + ' - ' + em_name end) end as Monday ";
                    SQL += "from ";
                    SQL += "(select * ";
                    SQL += "from eSession ";
                    SQL += "left outer join eDay ";
                    SQL += "On sn_dy_id = dy_id ";
                    SQL += "where dy_ti_id = {0} ";
                    SQL += "and dy_dp_id = 1 ";
                    SQL += ") DD1 ";
                    SQL += "left outer join eOffer ";
                    SQL += "ON DD1.sn_of_id = of_id ";
                    SQL += "left outer join eSubject ";
                    SQL += "ON of_su_id = su_id ";
                    SQL += "left outer join eEmployee ON of_em_id = em_id ";
                    // The group by repeats the whole case expression, so each slot gets one row
                    // per distinct cell text on that day. Two different offers in the same slot on
                    // the same day give two D1 rows and multiply the body rows for that slot.
                    SQL += "group by sn_ts_id, ";
                    // This copy must stay character for character the same as the one in the
                    // select. The MySQL rewrite replaces every occurrence of the concatenation, so
                    // both copies change together only while their text matches.
                    SQL += "case when dy_dp_id = 1 then (case when su_name IS NULL then '-' else su_name + ' - ' + em_name end) end ";
                    SQL += ") D1 ";
                    // Each day is joined to SD's sn_ts_id, so a slot absent from an earlier day
                    // still picks up later days.
                    SQL += "ON SD.sn_ts_id = D1.sn_ts_id ";
                    SQL += "left outer join ";
                    SQL += "(select sn_ts_id, ";
                    // Tuesday to Friday repeat the Monday block, with only dy_dp_id and the alias
                    // changed. A change to one day's expression must be made in all five blocks.
                    SQL += "case when dy_dp_id = 2 then (case when su_name IS NULL then '-' else su_name + ' - ' + em_name end) end as Tuesday ";
                    SQL += "from ";
                    SQL += "(select * ";
                    SQL += "from eSession ";
                    SQL += "left outer join eDay ";
                    SQL += "On sn_dy_id = dy_id ";
                    SQL += "where dy_ti_id = {0} ";
                    SQL += "and dy_dp_id = 2 ";
                    SQL += ") DD2 ";
                    SQL += "left outer join eOffer ";
                    SQL += "ON DD2.sn_of_id = of_id ";
                    SQL += "left outer join eSubject ";
                    SQL += "ON of_su_id = su_id ";
                    SQL += "left outer join eEmployee ON of_em_id = em_id ";
                    SQL += "group by sn_ts_id, ";
                    SQL += "case when dy_dp_id = 2 then (case when su_name IS NULL then '-' else su_name + ' - ' + em_name end) end ";
                    SQL += ") D2 ";
                    SQL += "ON SD.sn_ts_id = D2.sn_ts_id ";
                    SQL += "left outer join ";
                    SQL += "(select sn_ts_id, ";
                    SQL += "case when dy_dp_id = 3 then (case when su_name IS NULL then '-' else su_name + ' - ' + em_name end) end as Wensday ";
                    SQL += "from ";
                    SQL += "(select * ";
                    SQL += "from eSession ";
                    SQL += "left outer join eDay ";
                    SQL += "On sn_dy_id = dy_id ";
                    SQL += "where dy_ti_id = {0} ";
                    SQL += "and dy_dp_id = 3 ";
                    SQL += ") DD3 ";
                    SQL += "left outer join eOffer ";
                    SQL += "ON DD3.sn_of_id = of_id ";
                    SQL += "left outer join eSubject ";
                    SQL += "ON of_su_id = su_id ";
                    SQL += "left outer join eEmployee ON of_em_id = em_id ";
                    SQL += "group by sn_ts_id, ";
                    SQL += "case when dy_dp_id = 3 then (case when su_name IS NULL then '-' else su_name + ' - ' + em_name end) end ";
                    SQL += ") D3 ";
                    SQL += "ON SD.sn_ts_id = D3.sn_ts_id ";
                    SQL += "left outer join ";
                    SQL += "(select sn_ts_id, ";
                    SQL += "case when dy_dp_id = 4 then (case when su_name IS NULL then '-' else su_name + ' - ' + em_name end) end as Thousday ";
                    SQL += "from ";
                    SQL += "(select * ";
                    SQL += "from eSession ";
                    SQL += "left outer join eDay ";
                    SQL += "On sn_dy_id = dy_id ";
                    SQL += "where dy_ti_id = {0} ";
                    SQL += "and dy_dp_id = 4 ";
                    SQL += ") DD4 ";
                    SQL += "left outer join eOffer ";
                    SQL += "ON DD4.sn_of_id = of_id ";
                    SQL += "left outer join eSubject ";
                    SQL += "ON of_su_id = su_id ";
                    SQL += "left outer join eEmployee ON of_em_id = em_id ";
                    SQL += "group by sn_ts_id, ";
                    SQL += "case when dy_dp_id = 4 then (case when su_name IS NULL then '-' else su_name + ' - ' + em_name end) end ";
                    SQL += ") D4 ";
                    SQL += "ON SD.sn_ts_id = D4.sn_ts_id ";
                    SQL += "left outer join ";
                    SQL += "(select sn_ts_id, ";
                    SQL += "case when dy_dp_id = 5 then (case when su_name IS NULL then '-' else su_name + ' - ' + em_name end) end as Friday ";
                    SQL += "from ";
                    SQL += "(select * ";
                    SQL += "from eSession ";
                    SQL += "left outer join eDay ";
                    SQL += "On sn_dy_id = dy_id ";
                    SQL += "where dy_ti_id = {0} ";
                    SQL += "and dy_dp_id = 5 ";
                    SQL += ") DD5 ";
                    SQL += "left outer join eOffer ";
                    SQL += "ON DD5.sn_of_id = of_id ";
                    SQL += "left outer join eSubject ";
                    SQL += "ON of_su_id = su_id ";
                    SQL += "left outer join eEmployee ON of_em_id = em_id ";
                    SQL += "group by sn_ts_id, ";
                    SQL += "case when dy_dp_id = 5 then (case when su_name IS NULL then '-' else su_name + ' - ' + em_name end) end ";
                    SQL += ") D5 ";
                    SQL += "ON SD.sn_ts_id = D5.sn_ts_id ";
                    // BD closes here. Its rows carry dy_ti_id so they can be matched to the HD
                    // row.
                    SQL += ") BD ";
                    // Matches the header row with the body. A timetable with no sessions returns
                    // one header row whose body columns are null.
                    SQL += "ON HD.ti_id = BD.dy_ti_id ";
                }
                else if (type == 1)
                {
                    // The header and slot spine for types 1 and 2 are copies of type 0's. Only the
                    // day blocks differ, and ti_type is listed here inside the first select line,
                    // so no label column is appended.
                    SQL += "select HD.se_semester, HD.cl_name, HD.teacher, HD.ti_staWeek, HD.ti_endWeek, HD.ti_type, HD.ti_note, BD.Session, BD.StaTime, BD.EndTime, BD.Monday, BD.Tuesday, BD.Wensday, BD.Thousday, BD.Friday ";
                    SQL += "from ";
                    SQL += "(select ti_id, se_semester, cl_name, em_name as teacher, ti_staWeek, ti_endWeek, ti_type, ti_note ";
                    SQL += "from eSemester ";
                    SQL += "Left outer join eClass ";
                    SQL += "ON se_id = cl_se_id ";
                    SQL += "left outer join eEmployee ";
                    SQL += "ON cl_em_id = em_id ";
                    SQL += "left outer join eTimetable ";
                    SQL += "on cl_id = ti_cl_id ";
                    SQL += "where ti_id = {0} ";
                    SQL += ") HD ";
                    SQL += "left outer join ";
                    SQL += "(select SD.dy_ti_id, SD.sn_ts_id as Session, SD.sn_staTime as StaTime, SD.sn_endTime as EndTime, D1.Monday, D2.Tuesday, D3.Wensday, D4.Thousday, D5.Friday ";
                    SQL += "from ";
                    SQL += "(select SS.sn_ts_id, SS.sn_staTime, SS.sn_endTime, SS.dy_ti_id ";
                    SQL += "from ";
                    SQL += "( ";
                    SQL += "select * ";
                    SQL += "from eSession ";
                    SQL += "left outer join eDay ";
                    SQL += "ON sn_dy_id = dy_id ";
                    SQL += "where dy_ti_id = {0} ";
                    SQL += ") SS ";
                    SQL += "group by dy_ti_id, sn_ts_id, sn_staTime, sn_endTime ";
                    SQL += ")SD ";
                    SQL += "left outer join ";
                    SQL += "(select sn_ts_id, ";
                    // Same layout as type 0, but the cell holds only su_name and no employee join
                    // is made.
                    SQL += "case when dy_dp_id = 1 then (case when su_name IS NULL then '-' else su_name end) end as Monday ";
                    SQL += "from ";
                    SQL += "(select * ";
                    SQL += "from eSession ";
                    SQL += "left outer join eDay ";
                    SQL += "On sn_dy_id = dy_id ";
                    SQL += "where dy_ti_id = {0} ";
                    SQL += "and dy_dp_id = 1 ";
                    SQL += ") DD1 ";
                    // Type 1 joins the subject but no employee. A slot whose offer exists but has
                    // no subject row still shows '-'.
                    SQL += "left outer join eOffer ";
                    SQL += "ON DD1.sn_of_id = of_id ";
                    SQL += "left outer join eSubject ";
                    SQL += "ON of_su_id = su_id ";
                    SQL += "group by sn_ts_id, ";
                    SQL += "case when dy_dp_id = 1 then (case when su_name IS NULL then '-' else su_name end) end ";
                    SQL += ") D1 ";
                    SQL += "ON SD.sn_ts_id = D1.sn_ts_id ";
                    SQL += "left outer join ";
                    SQL += "(select sn_ts_id, ";
                    SQL += "case when dy_dp_id = 2 then (case when su_name IS NULL then '-' else su_name end) end as Tuesday ";
                    SQL += "from ";
                    SQL += "(select * ";
                    SQL += "from eSession ";
                    SQL += "left outer join eDay ";
                    SQL += "On sn_dy_id = dy_id ";
                    SQL += "where dy_ti_id = {0} ";
                    SQL += "and dy_dp_id = 2 ";
                    SQL += ") DD2 ";
                    SQL += "left outer join eOffer ";
                    SQL += "ON DD2.sn_of_id = of_id ";
                    SQL += "left outer join eSubject ";
                    SQL += "ON of_su_id = su_id ";
                    SQL += "group by sn_ts_id, ";
                    SQL += "case when dy_dp_id = 2 then (case when su_name IS NULL then '-' else su_name end) end ";
                    SQL += ") D2 ";
                    SQL += "ON SD.sn_ts_id = D2.sn_ts_id ";
                    SQL += "left outer join ";
                    SQL += "(select sn_ts_id, ";
                    SQL += "case when dy_dp_id = 3 then (case when su_name IS NULL then '-' else su_name end) end as Wensday ";
                    SQL += "from ";
                    SQL += "(select * ";
                    SQL += "from eSession ";
                    SQL += "left outer join eDay ";
                    SQL += "On sn_dy_id = dy_id ";
                    SQL += "where dy_ti_id = {0} ";
                    SQL += "and dy_dp_id = 3 ";
                    SQL += ") DD3 ";
                    SQL += "left outer join eOffer ";
                    SQL += "ON DD3.sn_of_id = of_id ";
                    SQL += "left outer join eSubject ";
                    SQL += "ON of_su_id = su_id ";
                    SQL += "group by sn_ts_id, ";
                    SQL += "case when dy_dp_id = 3 then (case when su_name IS NULL then '-' else su_name end) end ";
                    SQL += ") D3 ";
                    SQL += "ON SD.sn_ts_id = D3.sn_ts_id ";
                    SQL += "left outer join ";
                    SQL += "(select sn_ts_id, ";
                    SQL += "case when dy_dp_id = 4 then (case when su_name IS NULL then '-' else su_name end)end as Thousday ";
                    SQL += "from ";
                    SQL += "(select * ";
                    SQL += "from eSession ";
                    SQL += "left outer join eDay ";
                    SQL += "On sn_dy_id = dy_id ";
                    SQL += "where dy_ti_id = {0} ";
                    SQL += "and dy_dp_id = 4 ";
                    SQL += ") DD4 ";
                    SQL += "left outer join eOffer ";
                    SQL += "ON DD4.sn_of_id = of_id ";
                    SQL += "left outer join eSubject ";
                    SQL += "ON of_su_id = su_id ";
                    SQL += "group by sn_ts_id, ";
                    SQL += "case when dy_dp_id = 4 then (case when su_name IS NULL then '-' else su_name end) end ";
                    SQL += ") D4 ";
                    SQL += "ON SD.sn_ts_id = D4.sn_ts_id ";
                    SQL += "left outer join ";
                    SQL += "(select sn_ts_id, ";
                    SQL += "case when dy_dp_id = 5 then (case when su_name IS NULL then '-' else su_name end) end as Friday ";
                    SQL += "from ";
                    SQL += "(select * ";
                    SQL += "from eSession ";
                    SQL += "left outer join eDay ";
                    SQL += "On sn_dy_id = dy_id ";
                    SQL += "where dy_ti_id = {0} ";
                    SQL += "and dy_dp_id = 5 ";
                    SQL += ") DD5 ";
                    SQL += "left outer join eOffer ";
                    SQL += "ON DD5.sn_of_id = of_id ";
                    SQL += "left outer join eSubject ";
                    SQL += "ON of_su_id = su_id ";
                    SQL += "group by sn_ts_id, ";
                    SQL += "case when dy_dp_id = 5 then (case when su_name IS NULL then '-' else su_name end) end ";
                    SQL += ") D5 ";
                    SQL += "ON SD.sn_ts_id = D5.sn_ts_id ";
                    SQL += ") BD ";
                    SQL += "ON HD.ti_id = BD.dy_ti_id ";
                }
                else if (type == 2)
                {
                    SQL += "select HD.se_semester, HD.cl_name, HD.teacher, HD.ti_staWeek, HD.ti_endWeek, HD.ti_type, HD.ti_note, BD.Session, BD.StaTime, BD.EndTime, BD.Monday, BD.Tuesday, BD.Wensday, BD.Thousday, BD.Friday ";
                    SQL += "from ";
                    SQL += "(select ti_id, se_semester, cl_name, em_name as teacher, ti_staWeek, ti_endWeek, ti_type, ti_note ";
                    SQL += "from eSemester ";
                    SQL += "left outer join eClass ";
                    SQL += "ON se_id = cl_se_id ";
                    SQL += "left outer join eEmployee ";
                    SQL += "ON cl_em_id = em_id ";
                    SQL += "left outer join eTimetable ";
                    SQL += "on cl_id = ti_cl_id ";
                    SQL += "where ti_id = {0} ";
                    SQL += ") HD ";
                    SQL += "left outer join ";
                    SQL += "(select SD.dy_ti_id, SD.sn_ts_id as Session, SD.sn_staTime as StaTime, SD.sn_endTime as EndTime, D1.Monday, D2.Tuesday, D3.Wensday, D4.Thousday, D5.Friday ";
                    SQL += "from ";
                    SQL += "(select SS.sn_ts_id, SS.sn_staTime, SS.sn_endTime, SS.dy_ti_id ";
                    SQL += "from ";
                    SQL += "( ";
                    SQL += "select * ";
                    SQL += "from eSession ";
                    SQL += "left outer join eDay ";
                    SQL += "ON sn_dy_id = dy_id ";
                    SQL += "where dy_ti_id = {0} ";
                    SQL += ") SS ";
                    SQL += "group by dy_ti_id, sn_ts_id, sn_staTime, sn_endTime ";
                    SQL += ")SD ";
                    SQL += "left outer join ";
                    SQL += "(select sn_ts_id, ";
                    // Same layout, but the cell holds only the teacher's name, and eSubject is not
                    // joined.
                    SQL += "case when dy_dp_id = 1 then (case when em_name IS NULL then '-' else em_name end) end as Monday ";
                    SQL += "from ";
                    SQL += "(select * ";
                    SQL += "from eSession ";
                    SQL += "left outer join eDay ";
                    SQL += "On sn_dy_id = dy_id ";
                    SQL += "where dy_ti_id = {0} ";
                    SQL += "and dy_dp_id = 1 ";
                    SQL += ") DD1 ";
                    // Going from eOffer to eEmployee makes the cell show the offer's teacher, not
                    // the class teacher that HD reports.
                    SQL += "left outer join eOffer ";
                    SQL += "ON DD1.sn_of_id = of_id ";
                    SQL += "left outer join eEmployee ";
                    SQL += "ON of_em_id = em_id ";
                    SQL += "group by sn_ts_id, ";
                    SQL += "case when dy_dp_id = 1 then (case when em_name IS NULL then '-' else em_name end) end ";
                    SQL += ") D1 ";
                    SQL += "ON SD.sn_ts_id = D1.sn_ts_id ";
                    SQL += "left outer join ";
                    SQL += "(select sn_ts_id, ";
                    SQL += "case when dy_dp_id = 2 then (case when em_name IS NULL then '-' else em_name end) end as Tuesday ";
                    SQL += "from ";
                    SQL += "(select * ";
                    SQL += "from eSession ";
                    SQL += "left outer join eDay ";
                    SQL += "On sn_dy_id = dy_id ";
                    SQL += "where dy_ti_id = {0} ";
                    SQL += "and dy_dp_id = 2 ";
                    SQL += ") DD2 ";
                    SQL += "left outer join eOffer ";
                    SQL += "ON DD2.sn_of_id = of_id ";
                    SQL += "left outer join eEmployee ";
                    SQL += "ON of_em_id = em_id ";
                    SQL += "group by sn_ts_id, ";
                    SQL += "case when dy_dp_id = 2 then (case when em_name IS NULL then '-' else em_name end) end ";
                    SQL += ") D2 ";
                    SQL += "ON SD.sn_ts_id = D2.sn_ts_id ";
                    SQL += "left outer join ";
                    SQL += "(select sn_ts_id, ";
                    SQL += "case when dy_dp_id = 3 then (case when em_name IS NULL then '-' else em_name end) end as Wensday ";
                    SQL += "from ";
                    SQL += "(select * ";
                    SQL += "from eSession ";
                    SQL += "left outer join eDay ";
                    SQL += "On sn_dy_id = dy_id ";
                    SQL += "where dy_ti_id = {0} ";
                    SQL += "and dy_dp_id = 3 ";
                    SQL += ") DD3 ";
                    SQL += "left outer join eOffer ";
                    SQL += "ON DD3.sn_of_id = of_id ";
                    SQL += "left outer join eEmployee ";
                    SQL += "ON of_em_id = em_id ";
                    SQL += "group by sn_ts_id, ";
                    SQL += "case when dy_dp_id = 3 then (case when em_name IS NULL then '-' else em_name end) end ";
                    SQL += ") D3 ";
                    SQL += "ON SD.sn_ts_id = D3.sn_ts_id ";
                    SQL += "left outer join ";
                    SQL += "(select sn_ts_id, ";
                    SQL += "case when dy_dp_id = 4 then (case when em_name IS NULL then '-' else em_name end)end as Thousday ";
                    SQL += "from ";
                    SQL += "(select * ";
                    SQL += "from eSession ";
                    SQL += "left outer join eDay ";
                    SQL += "On sn_dy_id = dy_id ";
                    SQL += "where dy_ti_id = {0} ";
                    SQL += "and dy_dp_id = 4 ";
                    SQL += ") DD4 ";
                    SQL += "left outer join eOffer ";
                    SQL += "ON DD4.sn_of_id = of_id ";
                    SQL += "left outer join eEmployee ";
                    SQL += "ON of_em_id = em_id ";
                    SQL += "group by sn_ts_id, ";
                    SQL += "case when dy_dp_id = 4 then (case when em_name IS NULL then '-' else em_name end) end ";
                    SQL += ") D4 ";
                    SQL += "ON SD.sn_ts_id = D4.sn_ts_id ";
                    SQL += "left outer join ";
                    SQL += "(select sn_ts_id, ";
                    SQL += "case when dy_dp_id = 5 then (case when em_name IS NULL then '-' else em_name end) end as Friday ";
                    SQL += "from ";
                    SQL += "(select * ";
                    SQL += "from eSession ";
                    SQL += "left outer join eDay ";
                    SQL += "On sn_dy_id = dy_id ";
                    SQL += "where dy_ti_id = {0} ";
                    SQL += "and dy_dp_id = 5 ";
                    SQL += ") DD5 ";
                    SQL += "left outer join eOffer ";
                    SQL += "ON DD5.sn_of_id = of_id ";
                    SQL += "left outer join eEmployee ";
                    SQL += "ON of_em_id = em_id ";
                    SQL += "group by sn_ts_id, ";
                    SQL += "case when dy_dp_id = 5 then (case when em_name IS NULL then '-' else em_name end) end ";
                    SQL += ") D5 ";
                    SQL += "ON SD.sn_ts_id = D5.sn_ts_id ";
                    SQL += ") BD ";
                    SQL += "ON HD.ti_id = BD.dy_ti_id ";
                }
                // Only {0} appears in every branch, so a single argument is passed.
                DataSet Dtable;
                if (dbtype == "MySQL")
                {
                    msql.Open();
                    // MariaDB: '+' adds numbers, concat() joins the texts
                    SQL = SQL.Replace("su_name + ' - ' + em_name", "concat(su_name, ' - ', em_name)");
                    // Only the type 0 text contains the pattern, so the text for types 1 and 2
                    // reaches Query unchanged.
                    Dtable = msql.Query(SQL, TimetableID);
                }
                else
                {
                    sql.Open();
                    Dtable = sql.Query(SQL, TimetableID);
                }
                {
                    if (Dtable.Tables[0].Rows.Count > 0)
                    {
                        return Dtable;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            catch (Exception Err)
            {
                LogError.Write(Err.Message + "\r\n" + Err.StackTrace);
                return null;
            }
            finally
            {
                if (dbtype == "MySQL")
                {
                    msql.Close();
                }
                else
                {
                    sql.Close();
                }
            }

        }
        #endregion

        #region 付款明细 交费明细
        /// <summary>
        /// 列出付款明细
        /// </summary>
        /// <param name="SemesterID"></param>
        /// <param name="TranID"></param>
        /// <param name="PaymentID"></param>
        /// <returns></returns>
        public DataSet GetPaymentDetails(int SemesterID, string TranID, int PaymentID)
        {
            try
            {
                // Builds one payment slip. C gives the class names of the paying student's active
                // enrolments in the semester. B gives the semester, student, payment and creating
                // employee of that payment. They are joined on the student, so a student enrolled
                // in two such classes gets two rows with the same payment fields.
                String SQL = String.Empty;
                SQL += "select C.cl_name, B.se_semester, B.st_name, B.st_number, B.st_barcode, B.pm_tranID, B.pm_total, B.pm_createDate, B.em_number, B.em_name ";
                SQL += "from ";
                SQL += "(select cl_name, sd_st_id ";
                SQL += "from eClass ";
                SQL += "left outer join eStudy ";
                SQL += "ON cl_id = sd_cl_id ";
                // The "=" subquery expects a single pm_st_id. The tran ID or payment ID must match
                // at most one payment.
                SQL += "where sd_st_id = ";
                SQL += "(select pm_st_id ";
                SQL += "from ePayment ";
                // TranID decides the key. Any non-empty text uses pm_tranID, and an empty string
                // uses pm_id with PaymentID. A null TranID is not equal to String.Empty, so it
                // also takes the pm_tranID path.
                if (TranID != String.Empty)
                {
                    // {1} sits bare in the text. On the TranID path the value passed for it comes
                    // from Encode; otherwise it is the int PaymentID.
                    SQL += "where pm_tranID = {1}) ";
                }
                else
                {
                    SQL += "where pm_id = {1}) ";
                }

                // Only the student's active enrolments (sd_status 1) in classes of the given
                // semester supply the class name.
                SQL += "AND sd_cl_id IN ";
                SQL += "(select cl_id ";
                SQL += "from eClass ";
                SQL += "where cl_se_id = {0}) ";
                SQL += "AND sd_status = 1 ";
                SQL += ")C ";
                SQL += "left outer join ";
                // B starts at eSemester and reaches the payment through pm_se_id. The where on the
                // payment key drops every semester that has no such payment.
                SQL += "(select se_semester, st_id, st_name, st_number, st_barcode, pm_tranID, pm_total, pm_createDate, em_number, em_name ";
                SQL += "from eSemester ";
                SQL += "left outer join ePayment ";
                SQL += "ON se_id = pm_se_id ";
                SQL += "left outer join eStudent ";
                SQL += "ON pm_st_id = st_id ";
                SQL += "left outer join eEmployee ";
                // em_number and em_name here belong to the employee who created the payment,
                // through pm_createdBy.
                SQL += "ON pm_createdBy = em_id ";
                // Must use the same key choice as the condition above, so both halves describe the
                // same payment.
                if (TranID != String.Empty)
                {
                    SQL += "where pm_tranID = {1} ";
                }
                else
                {
                    SQL += "where pm_id = {1} ";
                }
                SQL += ") B ";
                // C is the left side. A payment whose student has no active enrolment in a class
                // of the semester gives no rows, and the method returns null.
                SQL += "ON C.sd_st_id = B.st_id ";

                DataSet Dtable;
                if (dbtype == "MySQL")
                {
                    msql.Open();
                    // {1} receives either the encoded TranID or the PaymentID, matching the
                    // condition chosen when the SQL was built.
                    if (TranID != String.Empty)
                    {
                        Dtable = msql.Query(SQL, SemesterID, sql.Encode(TranID));
                    }
                    else
                    {
                        Dtable = msql.Query(SQL, SemesterID, PaymentID);
                    }
                }
                else
                {
                    sql.Open();
                    if (TranID != String.Empty)
                    {
                        Dtable = sql.Query(SQL, SemesterID, sql.Encode(TranID));
                    }
                    else
                    {
                        Dtable = sql.Query(SQL, SemesterID, PaymentID);
                    }
                }
                {
                    if (Dtable.Tables[0].Rows.Count > 0)
                    {
                        return Dtable;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            catch (Exception Err)
            {
                LogError.Write(Err.Message + "\r\n" + Err.StackTrace);
                return null;
            }
            finally
            {
                if (dbtype == "MySQL")
                {
                    msql.Close();
                }
                else
                {
                    sql.Close();
                }
            }
        }
        #endregion

        #region 班级注册名单
        /// <summary>
        /// 班级注册学生列表
        /// </summary>
        /// <param name="ClassID"></param>
        /// <returns></returns>
        public DataSet GetClassStudentsList(int ClassID)
        {
            try
            {
                // Lists every student enrolled in the class with semester, class, class teacher
                // and the student's own fields. Unlike the results report, it does not filter on
                // sd_status, so every enrolment row of the class is listed.
                String SQL = String.Empty;
                // Only the "cn" language turns the sd_type code into text. For example, 'S'
                // becomes the 4.Stay label and any other code becomes the 5.Home label. Other
                // languages return the raw sd_type code.
                if (Helper.GetValueByKey("Language") == "cn")
                {
                    SQL += "select se_semester, cl_name, em_name, st_number, st_name, st_dob, st_sex, st_phone, ";
                    // The two dialects name the label column differently. MySQL uses 'expression
                    // as sd_type', and SQL Server uses the 'sd_type = expression' alias form. Both
                    // give a column called sd_type.
                    if (dbtype == "MySQL") SQL += "case when sd_type = 'S' then '"+SqlText(Helper.GetValueByKey("4.Stay"))+"' else '"+SqlText(Helper.GetValueByKey("5.Home"))+"' end as sd_type ";
                    else SQL += "sd_type = case when sd_type = 'S' then '"+SqlText(Helper.GetValueByKey("4.Stay"))+"' else '"+SqlText(Helper.GetValueByKey("5.Home"))+"' end ";
                }
                else
                {
                    // Here sd_type comes before st_phone, while the cn branch puts st_phone before
                    // the sd_type label. The column order therefore depends on the language.
                    SQL += "select se_semester, cl_name, em_name, st_number, st_name, st_dob, st_sex, sd_type, st_phone ";

                }
                SQL += "from eStudent ";
                SQL += "left outer join eStudy ";
                SQL += "ON st_id = sd_st_id ";
                SQL += "left outer join eClass ";
                SQL += "ON sd_cl_id = cl_id ";
                SQL += "left outer join eEmployee ";
                SQL += "ON cl_em_id = em_id ";
                SQL += "left outer join eSemester ";
                SQL += "ON cl_se_id = se_id ";
                SQL += "where sd_cl_id = {0} ";
                DataSet Dtable;
                if (dbtype == "MySQL")
                {
                    msql.Open();
                    Dtable = msql.Query(SQL, ClassID);
                }
                else
                {
                    sql.Open();
                    Dtable = sql.Query(SQL, ClassID);
                }
                {
                    if (Dtable.Tables[0].Rows.Count > 0)
                    {
                        return Dtable;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            catch (Exception Err)
            {
                LogError.Write(Err.Message + "\r\n" + Err.StackTrace);
                return null;
            }
            finally
            {
                if (dbtype == "MySQL")
                {
                    msql.Close();
                }
                else
                {
                    sql.Close();
                }
            }
        }
        #endregion

        #region 收费记录报告
        /// <summary>
        /// 列出收费明细
        /// </summary>
        /// <param name="CollectionID"></param>
        /// <returns></returns>
        public DataSet GetPaymentsCollectionDetails(int CollectionID)
        {
            try
            {
                // Lists the payments of one collection. P takes each payment with the collection's
                // transaction ID, date and collecting employee, plus the semester. B adds the same
                // payment's transaction ID, total, creation date and creating employee. Joining on
                // pm_id gives one row per payment in the collection.
                String SQL = String.Empty;
                SQL += "select se_semester, cn_transID, cn_date, collector, collectorID, pm_tranID, pm_total, pm_createDate, casher, casherID ";
                SQL += "from ";
                // collector and collectorID are the employee on the collection, through cn_em_id.
                // casher and casherID below are the employee who created the payment.
                SQL += "(select pm_id, se_semester, cn_transID, cn_date, em_name as collector, em_number as collectorID ";
                SQL += "from ePayment ";
                SQL += "left outer join eCollection ";
                SQL += "ON pm_cn_id = cn_id ";
                SQL += "left outer join eEmployee ";
                SQL += "ON cn_em_id = em_id ";
                SQL += "left outer join eSemester ";
                SQL += "ON pm_se_id = se_id ";
                // A collection with no payments gives no rows, and the method returns null.
                SQL += "where cn_id = {0} ";
                SQL += ") P ";
                SQL += "left outer join ";
                SQL += "(select pm_id, pm_tranID, pm_total, pm_createDate, em_name as casher, em_number as casherID ";
                SQL += "from ePayment ";
                SQL += "left outer join eEmployee ";
                SQL += "ON pm_createdBy = em_id ";
                // B filters on pm_cn_id directly. This picks at least the payments that P's cn_id
                // filter keeps, so every P row finds its B row.
                SQL += "Where pm_cn_id = {0} ";
                SQL += ") B ";
                SQL += "ON P.pm_id = B.pm_id ";
                DataSet Dtable;
                if (dbtype == "MySQL")
                {
                    msql.Open();
                    Dtable = msql.Query(SQL, CollectionID);
                }
                else
                {
                    sql.Open();
                    Dtable = sql.Query(SQL, CollectionID);
                }
                {
                    if (Dtable.Tables[0].Rows.Count > 0)
                    {
                        return Dtable;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            catch (Exception Err)
            {
                LogError.Write(Err.Message + "\r\n" + Err.StackTrace);
                return null;
            }
            finally
            {
                if (dbtype == "MySQL")
                {
                    msql.Close();
                }
                else
                {
                    sql.Close();
                }
            }
        }
        #endregion

        #region 基于作业的成绩报告
        /// <summary>
        /// 作业名单
        /// </summary>
        /// <param name="AssignmentID"></param>
        /// <returns></returns>
        public DataSet GetAssignmentResults(int AssignmentID)
        {
            try
            {
                // Lists every student of the class that owns the assignment's offer, with their
                // result. B walks from student to enrolment, class, semester, offer, teacher,
                // subject and assignment, and keeps rows for this assignment. P holds the
                // assignment's results, and the join on student attaches each score.
                String SQL = String.Empty;
                // as_name and as_note are qualified with B because both B and P select * from a
                // join that includes eAssignment, so those names exist on both sides.
                SQL += "select se_semester, cl_name, su_name, em_name, B.as_name, B.as_note, st_number, st_name, st_dob, st_sex, ";
                // A missing result is shown as a score of 0.
                SQL += "case when re_score IS NULL then 0 else re_score end as score ";
                SQL += "from ( ";
                SQL += "select * ";
                SQL += "from eStudent ";
                // No sd_status filter is applied, so every enrolment row of the class is included,
                // whatever its status.
                SQL += "left outer join eStudy ";
                SQL += "ON st_id = sd_st_id ";
                SQL += "left outer join eClass ";
                SQL += "ON sd_cl_id = cl_id ";
                SQL += "left outer join eSemester ";
                SQL += "ON cl_se_id = se_id ";
                SQL += "left outer join eOffer ";
                SQL += "ON cl_id = of_cl_id ";
                SQL += "left outer join eEmployee ";
                SQL += "ON of_em_id = em_id ";
                SQL += "left outer join eSubject ";
                SQL += "ON of_su_id = su_id ";
                SQL += "left outer join eAssignment ";
                SQL += "ON of_id = as_of_id ";
                // as_id comes from the last left join. This filter keeps the students of the class
                // whose offer has this assignment, including students who have no eResult row.
                SQL += "WHERE as_id = {0} ";
                SQL += ")B ";
                SQL += "left outer join ";
                SQL += "(select * ";
                SQL += "from eResult ";
                SQL += "left outer join eAssignment ";
                SQL += "ON re_as_id = as_id ";
                SQL += "where as_id = {0} ";
                SQL += ")P ";
                // A student with several eResult rows for this assignment appears once per row.
                SQL += "on B.st_id = P.re_st_id ";
                // Orders on re_score. Students with no result have a null re_score and sort at one
                // end.
                SQL += "order by re_score DESC ";
                DataSet Dtable;
                if (dbtype == "MySQL")
                {
                    msql.Open();
                    Dtable = msql.Query(SQL, AssignmentID);
                }
                else
                {
                    sql.Open();
                    Dtable = sql.Query(SQL, AssignmentID);
                }
                {
                    if (Dtable.Tables[0].Rows.Count > 0)
                    {
                        return Dtable;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            catch (Exception Err)
            {
                LogError.Write(Err.Message + "\r\n" + Err.StackTrace);
                return null;
            }
            finally
            {
                if (dbtype == "MySQL")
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
        /// 成绩图表
        /// </summary>
        /// <param name="AssignmentID"></param>
        /// <returns></returns>
        public DataSet GetAssignmentResultsChart(int AssignmentID)
        {
            try
            {
                // Returns a histogram of one assignment's scores: seven band rows, ord 1 to 7,
                // each with a count. Every row carries the same header fields from the
                // assignment's offer, subject, class, semester and teacher.
                String SQL = String.Empty;
                SQL += "select se_semester, cl_name, su_name, em_name, as_name, as_note, range, total ";
                SQL += "from ( ";
                SQL += "select se_semester, cl_name, su_name, em_name, as_name, as_note ";
                SQL += "from eAssignment ";
                SQL += "left outer join eOffer ";
                SQL += "ON as_of_id = of_id ";
                SQL += "left outer join eSubject ";
                SQL += "ON of_su_id = su_id ";
                SQL += "left outer join eClass ";
                SQL += "ON of_cl_id = cl_id ";
                SQL += "left outer join eSemester ";
                SQL += "ON cl_se_id = se_id ";
                SQL += "left outer join eEmployee ";
                SQL += "ON of_em_id = em_id ";
                // H holds the header row when the assignment exists. B is cross-joined onto it,
                // giving seven rows.
                SQL += "where as_id = {0} ";
                SQL += ") H ";
                // The right join on 1 = 1 keeps all seven band rows even when the header lookup
                // finds nothing; the header columns are then null.
                SQL += "right outer join ";
                SQL += "( ";
                // The TOP here is in the SQL Server form. It allows ORDER BY inside the derived
                // table. Seven band rows fit within 10.
                SQL += "select TOP 10 ord, range, total ";
                SQL += "from ( ";
                // count(*) with no matches still returns a row with total 0, so every band is
                // always present.
                SQL += "select 1 as ord, '<50' as range, count(*) as total ";
                SQL += "from eResult ";
                // The left join to eAssignment lets the where filter on as_id, so results whose
                // re_as_id matches no eAssignment row are never counted.
                SQL += "left outer join eAssignment ";
                SQL += "ON re_as_id = as_id ";
                SQL += "Where as_id = {0} ";
                // The bands are '<50', then 50-59 up to 90-100 tested with between, which includes
                // both ends, then '>100'. For example, a score of 59 counts in '50-59' and 60
                // counts in '60-69'.
                SQL += "and re_score < 50 ";
                // The ord values differ per band, so UNION keeps all seven rows.
                SQL += "UNION ";
                SQL += "select 2 as ord, '50-59' as range, count(*) as total ";
                SQL += "from eResult ";
                SQL += "left outer join eAssignment ";
                SQL += "ON re_as_id = as_id ";
                SQL += "Where as_id = {0} ";
                SQL += "and re_score between 50 AND 59 ";
                SQL += "UNION ";
                SQL += "select 3 as ord, '60-69' as range, count(*) as total ";
                SQL += "from eResult ";
                SQL += "left outer join eAssignment ";
                SQL += "ON re_as_id = as_id ";
                SQL += "Where as_id = {0} ";
                SQL += "and re_score between 60 AND 69 ";
                SQL += "UNION ";
                SQL += "select 4 as ord, '70-79' as range, count(*) total ";
                SQL += "from eResult ";
                SQL += "left outer join eAssignment ";
                SQL += "ON re_as_id = as_id ";
                SQL += "Where as_id = {0} ";
                SQL += "and re_score between 70 AND 79 ";
                SQL += "UNION ";
                SQL += "select 5 as ord, '80-89' as range, count(*) total ";
                SQL += "from eResult ";
                SQL += "left outer join eAssignment ";
                SQL += "ON re_as_id = as_id ";
                SQL += "Where as_id = {0} ";
                SQL += "and re_score between 80 AND 89 ";
                SQL += "UNION ";
                SQL += "select 6 as ord, '90-100' as range, count(*) total ";
                SQL += "from eResult ";
                SQL += "left outer join eAssignment ";
                SQL += "ON re_as_id = as_id ";
                SQL += "Where as_id = {0} ";
                SQL += "and re_score between 90 AND 100 ";
                SQL += "UNION ";
                SQL += "select 7 as ord, '>100' as range, count(*) as total ";
                SQL += "from eResult ";
                SQL += "left outer join eAssignment ";
                SQL += "ON re_as_id = as_id ";
                SQL += "Where as_id = {0} ";
                SQL += "and re_score > 100 ";
                SQL += ") A ";
                // The TOP, or LIMIT on MySQL, is paired with this order by inside the derived
                // table. The outer select has no order by of its own.
                SQL += "order by ord ";
                SQL += ") B ";
                SQL += "ON 1 = 1 ";
                DataSet Dtable;
                if (dbtype == "MySQL")
                {
                    msql.Open();
                    // MariaDB: LIMIT instead of TOP; range is a reserved word
                    SQL = SQL.Replace(" range", " `range`").Replace("TOP 10 ", "").Replace("order by ord ", "order by ord LIMIT 10 ");
                    // After the rewrite, TOP 10 is gone and 'order by ord LIMIT 10' closes the
                    // derived table. Every ' range' becomes ' `range`', including the alias in
                    // each band and the outer column list.
                    Dtable = msql.Query(SQL, AssignmentID);
                }
                else
                {
                    sql.Open();
                    Dtable = sql.Query(SQL, AssignmentID);
                }
                {
                    if (Dtable.Tables[0].Rows.Count > 0)
                    {
                        return Dtable;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            catch (Exception Err)
            {
                LogError.Write(Err.Message + "\r\n" + Err.StackTrace);
                return null;
            }
            finally
            {
                if (dbtype == "MySQL")
                {
                    msql.Close();
                }
                else
                {
                    sql.Close();
                }
            }
        }
        #endregion

        #region 列出房间清单
        /// <summary>
        /// Lists the rooms of one building with floor, room type and room fields, plus every column
        /// of eBuilding. Rooms with ro_status 666 are left out, and all other status values are
        /// listed.
        /// </summary>
        public DataSet GetRoomListByBuilding(int BuildingID)
        {
            try
            {
                String SQL = String.Empty;
                // eBuilding.* repeats the same building columns on every room row.
                SQL += "select eBuilding.*, fl_floor, fl_area, ro_number, ro_name, ro_area, rt_type, ro_max, ro_phone, ro_note, ro_status ";
                SQL += "from eRoom ";
                SQL += "left outer join eRoomType ";
                SQL += "ON ro_rt_id = rt_id ";
                SQL += "left outer join eFloor ";
                SQL += "ON ro_fl_id = fl_id ";
                SQL += "left outer join eBuilding ";
                SQL += "ON ro_bu_id = bu_id ";
                // The building filter is on eRoom's own ro_bu_id, so rooms whose floor or type
                // rows are missing still appear, with null fields from those tables.
                SQL += "where ro_bu_id = {0} ";
                SQL += "and ro_status <> 666 ";
                DataSet Dtable;
                if (dbtype == "MySQL")
                {
                    msql.Open();
                    Dtable = msql.Query(SQL, BuildingID);
                }
                else
                {
                    sql.Open();
                    Dtable = sql.Query(SQL, BuildingID);
                }
                {
                    if (Dtable.Tables[0].Rows.Count > 0)
                    {
                        return Dtable;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            catch (Exception Err)
            {
                LogError.Write(Err.Message + "\r\n" + Err.StackTrace);
                return null;
            }
            finally
            {
                if (dbtype == "MySQL")
                {
                    msql.Close();
                }
                else
                {
                    sql.Close();
                }
            }
        }
        #endregion

        #region 列出所有员工清单
        /// <summary>
        /// 所有员工清单
        /// </summary>
        /// <returns></returns>
        public DataSet GetActivteEmployeeList()
        {
            try
            {
                // Lists employees with em_status 1 and no end date, with their position name,
                // earliest start date first. Both conditions must hold: an employee with status 1
                // but an em_endDate set is left out.
                String SQL = String.Empty;
                SQL += "select em_number, em_name, em_sex, em_dob, em_staDate, po_name, em_qualification, em_hphone, em_mphone ";
                SQL += "from eEmployee ";
                SQL += "left outer join ePosition ";
                SQL += "ON em_po_id = po_id ";
                SQL += "where em_status = 1 ";
                SQL += "and em_endDate IS NULL ";
                SQL += "ORDER By em_staDate ";
                DataSet Dtable;
                if (dbtype == "MySQL")
                {
                    msql.Open();
                    // The text has no placeholders, so Query receives it without arguments.
                    Dtable = msql.Query(SQL);
                }
                else
                {
                    sql.Open();
                    Dtable = sql.Query(SQL);
                }
                {
                    if (Dtable.Tables[0].Rows.Count > 0)
                    {
                        return Dtable;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            catch (Exception Err)
            {
                LogError.Write(Err.Message + "\r\n" + Err.StackTrace);
                return null;
            }
            finally
            {
                if (dbtype == "MySQL")
                {
                    msql.Close();
                }
                else
                {
                    sql.Close();
                }
            }
        }
        #endregion

        #region 老师上课时间清单
        /// <summary>
        /// 老师上课时间清单
        /// </summary>
        /// <param name="SemesterID"></param>
        /// <param name="TeacherID"></param>
        /// <returns></returns>
        public DataSet GetTimetableForTeacher(int SemesterID, int TeacherID)
        {
            try
            {
                // Builds one teacher's week grid for a semester. HD takes every row of eTimeSheet
                // as the slots. D1 to D5 add, for each weekday, the class and subject the teacher
                // gives in that slot. Empty cells become '-' in the outer select.
                string SQL = string.Empty;
                // The semester and teacher names are scalar subqueries. They must each match at
                // most one row.
                SQL += "select (select se_semester from eSemester where se_id = {0}) as semester, ";
                SQL += "(select em_name from eEmployee where em_id = {1}) as teacher, ";
                SQL += "ts_id, ts_staTime, ts_endTime, ";
                // The '-' default is applied here, after the joins, so a slot with nothing that
                // day shows '-' rather than null.
                SQL += "case when D1.Monday IS NULL then '-' else D1.Monday end as Monday, ";
                SQL += "case when D2.Tuesday IS NULL then '-' else D2.Tuesday end as Tuesday, ";
                SQL += "case when D3.Wensday IS NULL then '-' else D3.Wensday end as Wensday, ";
                // The fourth day column in this grid is named Thursday, while GetTimetableByTID
                // uses Thousday, so callers read different names from the two reports.
                SQL += "case when D4.Thursday IS NULL then '-' else D4.Thursday end as Thursday, ";
                SQL += "case when D5.Friday IS NULL then '-' else D5.Friday end as Friday ";
                SQL += "From ";
                // Every eTimeSheet row is a slot, whether or not the teacher teaches in it. The
                // method therefore returns null only when eTimeSheet has no rows or the query
                // fails.
                SQL += "(select eTimeSheet.* ";
                SQL += "from eTimeSheet ";
                SQL += ") HD ";
                SQL += "left outer join ";
                // Each day subquery covers only active timetables (ti_status 1) of the given
                // semester where this teacher gives the offer. If the teacher has two classes in
                // the same slot and day, that slot appears twice.
                SQL += "(select sn_ts_id,  case when dy_dp_id = 1 then cl_name + ' - ' + su_name end as Monday ";
                SQL += "from eSession ";
                SQL += "left outer join eDay ";
                SQL += "ON sn_dy_id = dy_id ";
                SQL += "left outer join eTimetable ";
                SQL += "ON dy_ti_id = ti_id ";
                SQL += "left outer join eOffer ";
                SQL += "ON sn_of_id = of_id ";
                SQL += "left outer join eSubject ";
                SQL += "ON of_su_id = su_id ";
                SQL += "left outer join eClass ";
                SQL += "ON of_cl_id = cl_id ";
                // The filters on cl_se_id, of_em_id and ti_status read left-joined tables, so
                // sessions without a class, offer or timetable row are dropped here.
                SQL += "Where cl_se_id = {0} ";
                SQL += "AND dy_dp_id = 1 ";
                SQL += "AND of_em_id = {1} ";
                SQL += "AND ti_status = 1 ";
                SQL += ")D1 ";
                SQL += "ON HD.ts_id = D1.sn_ts_id ";
                SQL += "left outer join ";
                SQL += "(select sn_ts_id, case when dy_dp_id = 2 then cl_name + ' - ' + su_name end as Tuesday ";
                SQL += "from eSession ";
                SQL += "left outer join eDay ";
                SQL += "ON sn_dy_id = dy_id ";
                SQL += "left outer join eTimetable ";
                SQL += "ON dy_ti_id = ti_id ";
                SQL += "left outer join eOffer ";
                SQL += "ON sn_of_id = of_id ";
                SQL += "left outer join eSubject ";
                SQL += "ON of_su_id = su_id ";
                SQL += "left outer join eClass ";
                SQL += "ON of_cl_id = cl_id ";
                SQL += "Where cl_se_id = {0} ";
                SQL += "AND dy_dp_id = 2 ";
                SQL += "AND of_em_id = {1} ";
                SQL += "AND ti_status = 1 ";
                SQL += ")D2 ";
                SQL += "ON HD.ts_id = D2.sn_ts_id ";
                SQL += "left outer join ";
                SQL += "(select sn_ts_id, case when dy_dp_id = 3 then cl_name + ' - ' + su_name end as Wensday ";
                SQL += "from eSession ";
                SQL += "left outer join eDay ";
                SQL += "ON sn_dy_id = dy_id ";
                SQL += "left outer join eTimetable ";
                SQL += "ON dy_ti_id = ti_id ";
                SQL += "left outer join eOffer ";
                SQL += "ON sn_of_id = of_id ";
                SQL += "left outer join eSubject ";
                SQL += "ON of_su_id = su_id ";
                SQL += "left outer join eClass ";
                SQL += "ON of_cl_id = cl_id ";
                SQL += "Where cl_se_id = {0} ";
                SQL += "AND dy_dp_id = 3 ";
                SQL += "AND of_em_id = {1} ";
                SQL += "AND ti_status = 1 ";
                SQL += ")D3 ";
                SQL += "ON HD.ts_id = D3.sn_ts_id ";
                SQL += "left outer join ";
                SQL += "(select sn_ts_id, case when dy_dp_id = 4 then cl_name + ' - ' + su_name end as Thursday ";
                SQL += "from eSession ";
                SQL += "left outer join eDay ";
                SQL += "ON sn_dy_id = dy_id ";
                SQL += "left outer join eTimetable ";
                SQL += "ON dy_ti_id = ti_id ";
                SQL += "left outer join eOffer ";
                SQL += "ON sn_of_id = of_id ";
                SQL += "left outer join eSubject ";
                SQL += "ON of_su_id = su_id ";
                SQL += "left outer join eClass ";
                SQL += "ON of_cl_id = cl_id ";
                SQL += "Where cl_se_id = {0} ";
                SQL += "AND dy_dp_id = 4 ";
                SQL += "AND of_em_id = {1} ";
                SQL += "AND ti_status = 1 ";
                SQL += ")D4 ";
                SQL += "ON HD.ts_id = D4.sn_ts_id ";
                SQL += "left outer join ";
                SQL += "(select sn_ts_id, case when dy_dp_id = 5 then cl_name + ' - ' + su_name end as Friday ";
                SQL += "from eSession ";
                SQL += "left outer join eDay ";
                SQL += "ON sn_dy_id = dy_id ";
                SQL += "left outer join eTimetable ";
                SQL += "ON dy_ti_id = ti_id ";
                SQL += "left outer join eOffer ";
                SQL += "ON sn_of_id = of_id ";
                SQL += "left outer join eSubject ";
                SQL += "ON of_su_id = su_id ";
                SQL += "left outer join eClass ";
                SQL += "ON of_cl_id = cl_id ";
                SQL += "Where cl_se_id = {0} ";
                SQL += "AND dy_dp_id = 5 ";
                SQL += "AND of_em_id = {1} ";
                SQL += "AND ti_status = 1 ";
                SQL += ")D5 ";
                SQL += "ON HD.ts_id = D5.sn_ts_id ";
                // Slots come out in ts_id order. Duplicate slot rows from a teacher's overlapping
                // classes sit next to each other.
                SQL += "order by ts_id ";
                DataSet Dtable;
                // {0} is SemesterID and {1} is TeacherID, in the same order as the arguments
                // below.
                if (dbtype == "MySQL")
                {
                    msql.Open();
                    // MariaDB: '+' adds numbers, concat() joins the texts
                    SQL = SQL.Replace("cl_name + ' - ' + su_name", "concat(cl_name, ' - ', su_name)");
                    // The Replace matches the exact text of the concatenation in all five day
                    // blocks. Changing the spacing in one block would leave that block
                    // unconverted.
                    Dtable = msql.Query(SQL, SemesterID, TeacherID);
                }
                else
                {
                    sql.Open();
                    Dtable = sql.Query(SQL, SemesterID, TeacherID);
                }
                {
                    if (Dtable.Tables[0].Rows.Count > 0)
                    {
                        return Dtable;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            catch (Exception Err)
            {
                LogError.Write(Err.Message + "\r\n" + Err.StackTrace);
                return null;
            }
            finally
            {
                if (dbtype == "MySQL")
                {
                    msql.Close();
                }
                else
                {
                    sql.Close();
                }
            }

        }
        #endregion

        #region 列出教学日记的信息
        /// <summary>
        /// 列出教学日记的信息
        /// </summary>
        /// <param name="DiaryID"></param>
        /// <returns></returns>
        public DataSet GetTeachingDiaryDetails(int DiaryID)
        {
            try
            {
                // Fetches one teaching diary entry with its offer's semester, class, teacher and
                // subject.
                string SQL = "";
                SQL += "select se_semester, cl_name, em_name, su_name, td_date, td_desc, td_body ";
                SQL += "from eTeachingDiary ";
                SQL += "left outer join eOffer ON td_of_id = of_id ";
                SQL += "left outer join eEmployee ON of_em_id = em_id ";
                SQL += "left outer join eClass ON of_cl_id = cl_id ";
                SQL += "left outer join eSemester ON cl_se_id = se_id ";
                SQL += "left outer join eSubject ON of_su_id = su_id ";
                SQL += "where td_id = {0} ";
                // An entry with td_status 666 is not returned, and the method then yields null.
                SQL += "AND td_status <> 666 ";
                DataSet Dtable;
                if (dbtype == "MySQL")
                {
                    msql.Open();
                    Dtable = msql.Query(SQL, DiaryID);
                }
                else
                {
                    sql.Open();
                    Dtable = sql.Query(SQL, DiaryID);
                }
                {
                    // Only exactly one row is accepted; any other count returns null.
                    if (Dtable.Tables[0].Rows.Count == 1)
                    {
                        return Dtable;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            catch (Exception Err)
            {
                LogError.Write(Err.Message + "\r\n" + Err.StackTrace);
                return null;
            }
            finally
            {
                if (dbtype == "MySQL")
                {
                    msql.Close();
                }
                else
                {
                    sql.Close();
                }
            }
        }
        #endregion

        #region 列出瑕疵的信息
        /// <summary>
        /// 列出瑕疵的信息
        /// </summary>
        /// <param name="DefectID"></param>
        /// <returns></returns>
        public DataSet GetDefect(int DefectID)
        {
            try
            {
                // Fetches one defect with the names of its creator and last modifier, text labels
                // for priority and status, and the logo.
                string SQL = string.Empty;
                SQL += "select de_id, de_desc, de_fixReport, de_createDate, E1.em_name as createdBy, de_modifyDate, E2.em_name as modifiedBy, ";
                // Priority and status values outside 1 to 3 fall through a case with no else and
                // come back as null.
                SQL += "case when de_priority = 1 then 'Urgent' ";
                SQL += "when de_priority = 2 then 'Medium' ";
                SQL += "when de_priority = 3 then 'Low' end as priority, ";
                SQL += "case when de_status = 1 then 'Open' ";
                SQL += "when de_status = 2 then 'Process' ";
                SQL += "when de_status = 3 then 'Closed' end as status, lg_logo ";
                SQL += "from eDefect ";
                // eEmployee is joined twice, as E1 and E2, so the creator and modifier names can
                // both be read in one row.
                SQL += "left outer join eEmployee as E1 ON de_createdBy = E1.em_id ";
                SQL += "left outer join eEmployee as E2 ON de_modifiedBy = E2.em_id ";
                // eLogo is joined on 1 = 1, so each eLogo row repeats the defect. No logo row
                // gives a null lg_logo.
                SQL += "left outer join eLogo ON 1=1 ";
                SQL += "where de_id = {0} ";
                DataSet Dtable;
                if (dbtype == "MySQL")
                {
                    msql.Open();
                    Dtable = msql.Query(SQL, DefectID);
                }
                else
                {
                    sql.Open();
                    Dtable = sql.Query(SQL, DefectID);
                }
                {
                    if (Dtable.Tables[0].Rows.Count > 0)
                    {
                        return Dtable;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            catch (Exception Err)
            {
                LogError.Write(Err.Message + "\r\n" + Err.StackTrace);
                return null;
            }
            finally
            {
                if (dbtype == "MySQL")
                {
                    msql.Close();
                }
                else
                {
                    sql.Close();
                }
            }
        }
        #endregion

        #region 建筑物的使用情况报告
        /// <summary>
        /// 建筑物的使用情况报告。
        /// </summary>
        /// <param name="BuildingID"></param>
        /// <returns></returns>
        public DataSet GetBuildingUseage(int BuildingID)
        {
            try
            {
                // Reports one building's rooms and who occupies them. H lists the building's
                // floors and rooms. SD lists students, employees and classes with their room IDs.
                // The join gives one row per room per occupant, or one row with null occupant
                // fields for a room with no occupant.
                string SQL = string.Empty;
                SQL += "select bu_number, bu_name, fl_id, fl_floor, ro_id, ro_number, ro_area, ro_max, ";
                SQL += "rt_type as RoomType, ";
                SQL += "ro_phone, ";
                // Only ro_status 1 counts as Available; every other value is Unavailable.
                SQL += "case when ro_status = 1 then 'Available' else 'Unavailable' end as status, ";
                // IDNumber, name, sex and position come from SD and are null for rooms with no
                // occupant.
                SQL += "IDNumber, name, sex, position ";
                SQL += "FROM ";
                SQL += "(select bu_number, bu_name, fl_id, fl_floor, ro_id, ro_number, ro_area, ro_max, rt_type, ro_phone, ro_status ";
                SQL += "from eBuilding ";
                SQL += "left outer join eFloor ON bu_id = fl_bu_id ";
                SQL += "left outer join eRoom ON fl_id = ro_fl_id ";
                SQL += "left outer join eRoomType ON ro_rt_id = rt_id ";
                SQL += "Where bu_id = {0} ";
                SQL += "AND fl_status <> 666 ";
                // ro_status comes from a left-joined table. A floor with no rooms has a null
                // ro_status, fails this test, and so does not appear.
                SQL += "AND ro_status <> 666 ";
                SQL += ")H ";
                SQL += "left outer join ";
                // Occupants are a union of three sources: students in classes of active semesters,
                // all employees, and active classes. They share one column layout, with '-'
                // filling the fields a class lacks.
                SQL += "(Select sd_ro_id as RoomID, st_number as IDNumber, st_name as name, st_sex as sex, ";
                // The student label comes from resources and is quoted through SqlText before
                // being embedded.
                SQL += "'" + SqlText(Helper.GetValueByKey("8.student")) + "' as position ";
                SQL += "From eStudent ";
                SQL += "left outer join eStudy ON st_id = sd_st_id ";
                SQL += "left outer join eClass ON sd_cl_id = cl_id ";
                SQL += "left outer join eSemester ON cl_se_id = se_id ";
                // Students are kept only through classes of semesters with se_status 1 and classes
                // whose cl_status is not 666. sd_status is not checked.
                SQL += "where se_status = 1 and cl_status <> 666 ";
                // UNION (not UNION ALL) drops identical occupant rows.
                SQL += "union ";
                // Employees have no status filter, so every employee whose em_ro_id is a room of
                // this building appears.
                SQL += "select em_ro_id as RoomID, em_number as IDNumber, em_name as name, em_sex as sex, po_name as position ";
                SQL += "From eEmployee ";
                SQL += "left outer join ePosition ON em_po_id = po_id ";
                SQL += "union ";
                // cl_number and cl_name fill IDNumber and name, so a class is listed as an
                // occupant of its room.
                SQL += "select cl_ro_id as RoomID, cl_number as IDNumber, cl_name as name, '-' as sex, '-' as position ";
                SQL += "From eClass ";
                SQL += "left outer join eSemester ON cl_se_id = se_id ";
                SQL += "Where se_status = 1 and cl_status <> 666 ";
                SQL += ") SD ON H.ro_id = SD.RoomID ";
                // Rows are grouped by floor and then by room. This query sets no order for the
                // occupants within one room.
                SQL += "ORDER BY fl_id, ro_id ";
                DataSet Dtable;
                if (dbtype == "MySQL")
                {
                    msql.Open();
                    Dtable = msql.Query(SQL, BuildingID);
                }
                else
                {
                    sql.Open();
                    Dtable = sql.Query(SQL, BuildingID);
                }
                {
                    if (Dtable.Tables[0].Rows.Count > 0)
                    {
                        return Dtable;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            catch (Exception Err)
            {
                LogError.Write(Err.Message + "\r\n" + Err.StackTrace);
                return null;
            }
            finally
            {
                if (dbtype == "MySQL")
                {
                    msql.Close();
                }
                else
                {
                    sql.Close();
                }
            }
        }
        #endregion

        #region 产生班级/课程表学生ID卡
        /// <summary>
        /// 产生一个班级/课程表
        /// </summary>
        /// <param name="ClassID"></param>
        /// <returns></returns>
        public DataSet MakeStudentCardByClass(int ClassID)
        {
            try
            {
                // Gathers what a class's student ID cards need: class name, class teacher, student
                // number, barcode, name, sex, birth date, start date and photo. Students and
                // enrolments with status 666 are skipped.
                string SQL = string.Empty;
                SQL += "select cl_name, em_name, st_number, st_barcode, st_name, st_sex, st_dob, st_staDate, sp_photo ";
                SQL += "from eStudent ";
                SQL += "left outer join eStudy ";
                SQL += "on st_id = sd_st_id ";
                SQL += "Left outer join eClass ON sd_cl_id = cl_id ";
                SQL += "Left outer join eEmployee ON cl_em_id = em_id ";
                // A student with no eStudentPhoto row still appears, with a null sp_photo. A
                // student with several photo rows appears once per photo.
                SQL += "Left outer join eStudentPhoto ON st_id = sp_st_id ";
                SQL += "where sd_cl_id = {0} ";
                SQL += "AND st_status <> 666 ";
                SQL += "AND sd_status <> 666 ";
                DataSet Dtable;
                if (dbtype == "MySQL")
                {
                    msql.Open();
                    Dtable = msql.Query(SQL, ClassID);
                }
                else
                {
                    sql.Open();
                    Dtable = sql.Query(SQL, ClassID);
                }
                {
                    if (Dtable.Tables[0].Rows.Count > 0)
                    {
                        return Dtable;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            catch (Exception Err)
            {
                LogError.Write(Err.Message + "\r\n" + Err.StackTrace);
                return null;
            }
            finally
            {
                if (dbtype == "MySQL")
                {
                    msql.Close();
                }
                else
                {
                    sql.Close();
                }
            }
        }
        #endregion

        #region 学生成绩和前N名
        /// <summary>
        /// 列出根据年级科目选出前num的学生
        /// </summary>
        /// <param name="GradeID">年级</param>
        /// <param name="SubjectID">课程，0是总成绩</param>
        /// <param name="Restriction">分数限制</param>
        /// <param name="type">成绩排列，1是前N名降序排列，2是前N名升序排列，4是大于等于，5是小于</param>
        /// <returns></returns>
        public DataSet TopNStudentScoreByGradeSubject(int GradeID, int SubjectID, int Restriction, int type)
        {
            try
            {
                // Ranks the students of one grade, either by their enrolment total when SubjectID
                // is 0 or by their score in one subject. Types 1 and 2 keep the top N; types 4 and
                // 5 filter by a threshold.
                string SQL = string.Empty;
                SQL += "Select ";
                // TOP is written only for types 1 and 2, where Restriction is the count. For
                // example, type 1 with Restriction 5 gives the five best.
                if (type == 1 || type == 2)
                {
                    SQL += "TOP {2} ";
                }

                // SubjectID 0 ranks on the enrolment total sd_totalScore; otherwise it ranks on
                // the per-subject sc_total.
                if (SubjectID == 0)
                {
                    // The literal 'Total Score' and the alias sc_totalText let both branches
                    // return the same column names.
                    SQL += "se_semester, gt_grade, E2.em_name, 'Total Score' as su_name, sd_totalScore as sc_totalText, ";
                    SQL += "st_number, st_name, st_sex, st_dob, cl_name, E1.em_name as teacher ";
                    SQL += "From eStudy ";
                    SQL += "left outer join eStudent ON sd_st_id = st_id ";
                    SQL += "Left outer join eClass ON sd_cl_id = cl_id ";
                    SQL += "left outer join eGrade ON cl_gr_id = gr_id ";
                    SQL += "left outer join eSemester ON cl_se_id = se_id ";
                    SQL += "left outer join eEmployee as E1 ON cl_em_id = E1.em_id ";
                    SQL += "left outer join eGradeTemp ON gr_gt_id = gt_id ";
                    SQL += "left outer join eEmployee as E2 ON gr_em_id = E2.em_id ";
                    // Only {0} and possibly {2} appear in this branch. SubjectID is still passed
                    // as the second argument so that the positions hold.
                    SQL += "Where cl_gr_id = {0} ";
                    if (type == 4)
                    {
                        // With type 4 and Restriction 60, a total of 60 is kept. With type 5 the
                        // same total is dropped.
                        SQL += "AND sd_totalScore >= {2} ";
                    }
                    else if (type == 5)
                    {
                        SQL += "AND sd_totalScore < {2} ";
                    }
                    // Type 2 sorts ascending, so TOP N gives the N lowest. Every other type sorts
                    // descending, and a type such as 3 adds neither TOP nor a filter, so all rows
                    // come back.
                    if (type == 2)
                    {
                        SQL += "Order By sd_totalScore ASC ";
                    }
                    else
                    {
                        SQL += "Order By sd_totalScore DESC ";
                    }


                }
                else
                {
                    // sc_totalText is what the report shows, while the filter and the ordering use
                    // sc_total.
                    SQL += "se_semester, gt_grade, E2.em_name, su_name, sc_totalText, st_number, st_name, st_sex, st_dob, cl_name, E1.em_name as teacher ";
                    SQL += "From eScore ";
                    SQL += "left outer join eStudent ON sc_st_id = st_id ";
                    SQL += "Left outer join eOffer ON sc_of_id = of_id ";
                    SQL += "Left outer join eClass ON of_cl_id = cl_id ";
                    SQL += "left outer join eSemester ON cl_se_id = se_id ";
                    SQL += "left outer join eEmployee as E1 ON of_em_id = E1.em_id ";
                    SQL += "left outer join eSubject ON of_su_id = su_id ";
                    SQL += "left outer join eGrade ON cl_gr_id = gr_id ";
                    SQL += "left outer join eGradeTemp ON gr_gt_id = gt_id ";
                    SQL += "left outer join eEmployee as E2 ON gr_em_id = E2.em_id ";
                    // Both the grade and the subject must match. The grade is reached through the
                    // offer's class, not through the student's enrolment.
                    SQL += "Where cl_gr_id = {0} ";
                    SQL += "AND of_su_id = {1} ";
                    if (type == 4)
                    {
                        SQL += "AND sc_total >= {2} ";
                    }
                    else if (type == 5)
                    {
                        SQL += "AND sc_total < {2} ";
                    }
                    if (type == 2)
                    {
                        SQL += "Order By sc_total ASC ";
                    }
                    else
                    {
                        SQL += "Order By sc_total DESC ";
                    }

                }
                DataSet Dtable;
                if (dbtype == "MySQL")
                {
                    msql.Open();
                    // The argument order must match the placeholders: {0} is GradeID, {1} is
                    // SubjectID and {2} is Restriction.
                    // MariaDB: LIMIT instead of TOP
                    if (type == 1 || type == 2) SQL = SQL.Replace("TOP {2} ", "") + "LIMIT @p2 ";
                    // For types 1 and 2 the LIMIT is appended at the very end, after the order by,
                    // and the TOP that sat after Select is removed.
                    Dtable = msql.Query(SQL, GradeID, SubjectID, Restriction);
                }
                else
                {
                    sql.Open();
                    Dtable = sql.Query(SQL, GradeID, SubjectID, Restriction);
                }
                {
                    if (Dtable.Tables[0].Rows.Count > 0)
                    {
                        return Dtable;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            catch (Exception Err)
            {
                LogError.Write(Err.Message + "\r\n" + Err.StackTrace);
                return null;
            }
            finally
            {
                if (dbtype == "MySQL")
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
        /// 列出根据班级科目选出前num的学生
        /// </summary>
        /// <param name="OfferID">班级科目流水号，0是总成绩</param>
        /// <param name="Restriction">显示记录数或分数限制</param>
        /// <param name="type">成绩排列，1是前N名降序排列，2是前N名升序排列，4是大于等于，5是小于</param>
        /// <param name="ClassID">班级流水号</param>
        /// <returns></returns>
        public DataSet TopNStudentScoreByOffer(int OfferID, int Restriction, int type, int ClassID)
        {
            try
            {
                // Same ranking as the grade version but for one offer, or for one class's
                // enrolment totals when OfferID is 0.
                string SQL = string.Empty;
                SQL += "Select ";
                if (type == 1 || type == 2)
                {
                    // Here Restriction is placeholder {1} and ClassID is {2}, which differs from
                    // the grade version.
                    SQL += "TOP {1} ";
                }

                if (OfferID == 0)
                {
                    // With OfferID 0 the class comes from ClassID through {2}, and OfferID itself
                    // is not used in the text.
                    SQL += "se_semester, cl_name, em_name as teacher, 'Total Score' as su_name, sd_totalScore as sc_totalText, st_number, st_name, st_sex, st_dob ";
                    SQL += "From eStudy ";
                    SQL += "left outer join eStudent ON sd_st_id = st_id ";
                    SQL += "Left outer join eClass ON sd_cl_id = cl_id ";
                    SQL += "left outer join eSemester ON cl_se_id = se_id ";
                    SQL += "left outer join eEmployee ON cl_em_id = em_id ";
                    SQL += "Where cl_id = {2} ";
                    if (type == 4)
                    {
                        SQL += "AND sd_totalScore >= {1} ";
                    }
                    else if (type == 5)
                    {
                        SQL += "AND sd_totalScore < {1} ";
                    }
                    if (type == 2)
                    {
                        SQL += "Order By sd_totalScore ASC ";
                    }
                    else
                    {
                        SQL += "Order By sd_totalScore DESC ";
                    }
                }
                else
                {
                    // em_name here is the offer's teacher, while the OfferID 0 branch uses the
                    // class teacher. Both come back under the name teacher.
                    SQL += "se_semester, cl_name, em_name as teacher, su_name, sc_totalText, st_number, st_name, st_sex, st_dob ";
                    SQL += "From eScore ";
                    SQL += "left outer join eStudent ON sc_st_id = st_id ";
                    SQL += "Left outer join eOffer ON sc_of_id = of_id ";
                    SQL += "Left outer join eClass ON of_cl_id = cl_id ";
                    SQL += "left outer join eSemester ON cl_se_id = se_id ";
                    SQL += "left outer join eEmployee ON of_em_id = em_id ";
                    SQL += "left outer join eSubject ON of_su_id = su_id ";
                    // ClassID is not used in this branch; the offer alone determines the class.
                    SQL += "Where of_id = {0} ";
                    if (type == 4)
                    {
                        SQL += "AND sc_total >= {1} ";
                    }
                    else if (type == 5)
                    {
                        SQL += "AND sc_total < {1} ";
                    }
                    if (type == 2)
                    {
                        SQL += "Order By sc_total ASC ";
                    }
                    else
                    {
                        SQL += "Order By sc_total DESC ";
                    }

                }
                DataSet Dtable;
                if (dbtype == "MySQL")
                {
                    msql.Open();
                    // MariaDB: LIMIT instead of TOP
                    if (type == 1 || type == 2) SQL = SQL.Replace("TOP {1} ", "") + "LIMIT @p1 ";
                    Dtable = msql.Query(SQL, OfferID, Restriction, ClassID);
                }
                else
                {
                    sql.Open();
                    Dtable = sql.Query(SQL, OfferID, Restriction, ClassID);
                }
                {
                    if (Dtable.Tables[0].Rows.Count > 0)
                    {
                        return Dtable;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            catch (Exception Err)
            {
                LogError.Write(Err.Message + "\r\n" + Err.StackTrace);
                return null;
            }
            finally
            {
                if (dbtype == "MySQL")
                {
                    msql.Close();
                }
                else
                {
                    sql.Close();
                }
            }
        }
        #endregion

        #region 统计年级的student分数图表
        /// <summary>
        /// 统计年级的student分数图表
        /// </summary>
        /// <param name="GradeID"></param>
        /// <param name="SubjectID"></param>
        /// <returns></returns>
        public DataSet StudentScoreChartByGradeSubject(int GradeID, int SubjectID)
        {
            try
            {
                // Returns the seven-band score histogram for one subject across all classes of a
                // grade. The header comes from the grade's template, semester, grade employee and
                // the subject.
                string SQL = string.Empty;
                SQL += "select se_semester, gt_grade, em_name, su_name, range, total ";
                SQL += "from ";
                SQL += "(select gt_grade, se_semester, su_name, em_name ";
                SQL += "from eGrade ";
                SQL += "left outer join eGradeTemp ON gr_gt_id = gt_id ";
                SQL += "left outer join eSemester ON gr_se_id = se_id ";
                // em_name here is the grade's employee, through gr_em_id.
                SQL += "left outer join eEmployee ON gr_em_id = em_id ";
                // eSubject is joined on 1 = 1 and then filtered by su_id. The header gets the
                // subject name even though eGrade has no subject link.
                SQL += "left outer join eSubject ON 1 = 1 ";
                SQL += "where gr_id = {0} ";
                SQL += "AND su_id = {1} ";
                SQL += ") H ";
                SQL += "right outer join ";
                SQL += "(select TOP 10 ord, range, total ";
                SQL += "from ";
                SQL += "(select 1 as ord, '<50' as range, count(*) as total ";
                SQL += "from eScore ";
                SQL += "left outer join eOffer ON sc_of_id = of_id ";
                SQL += "left outer join eClass ON of_cl_id = cl_id ";
                // Scores are tied to the grade through the offer's class and to the subject
                // through the offer, the same way as in TopNStudentScoreByGradeSubject.
                SQL += "Where cl_gr_id = {0} ";
                SQL += "AND of_su_id = {1} ";
                // Bands 2 and 3 here use >= and <, while bands 4 to 6 use between. For example, a
                // total of 59.5 counts in '50-59' because the upper test is < 60.
                SQL += "and sc_total < 50 ";
                SQL += "UNION ";
                SQL += "select 2 as ord, '50-59' as range, count(*) as total ";
                SQL += "from eScore ";
                SQL += "left outer join eOffer ON sc_of_id = of_id ";
                SQL += "left outer join eClass ON of_cl_id = cl_id ";
                SQL += "Where cl_gr_id = {0} ";
                SQL += "AND of_su_id = {1} ";
                SQL += "and sc_total >= 50 AND sc_total < 60 ";
                SQL += "UNION ";
                SQL += "select 3 as ord, '60-69' as range, count(*) as total ";
                SQL += "from eScore ";
                SQL += "left outer join eOffer ON sc_of_id = of_id ";
                SQL += "left outer join eClass ON of_cl_id = cl_id ";
                SQL += "Where cl_gr_id = {0} ";
                SQL += "AND of_su_id = {1} ";
                SQL += "and sc_total >= 60 AND sc_total < 70 ";
                SQL += "UNION ";
                SQL += "select 4 as ord, '70-79' as range, count(*) total ";
                SQL += "from eScore ";
                SQL += "left outer join eOffer ON sc_of_id = of_id ";
                SQL += "left outer join eClass ON of_cl_id = cl_id ";
                SQL += "Where cl_gr_id = {0} ";
                SQL += "AND of_su_id = {1} ";
                SQL += "and sc_total between 70 AND 79 ";
                SQL += "UNION ";
                SQL += "select 5 as ord, '80-89' as range, count(*) total ";
                SQL += "from eScore ";
                SQL += "left outer join eOffer ON sc_of_id = of_id ";
                SQL += "left outer join eClass ON of_cl_id = cl_id ";
                SQL += "Where cl_gr_id = {0} ";
                SQL += "AND of_su_id = {1} ";
                SQL += "and sc_total between 80 AND 89 ";
                SQL += "UNION ";
                SQL += "select 6 as ord, '90-100' as range, count(*) total ";
                SQL += "from eScore ";
                SQL += "left outer join eOffer ON sc_of_id = of_id ";
                SQL += "left outer join eClass ON of_cl_id = cl_id ";
                SQL += "Where cl_gr_id = {0} ";
                SQL += "AND of_su_id = {1} ";
                SQL += "and sc_total between 90 AND 100 ";
                SQL += "UNION ";
                SQL += "select 7 as ord, '>100' as range, count(*) as total ";
                SQL += "from eScore ";
                SQL += "left outer join eOffer ON sc_of_id = of_id ";
                SQL += "left outer join eClass ON of_cl_id = cl_id ";
                SQL += "Where cl_gr_id = {0} ";
                SQL += "AND of_su_id = {1} ";
                SQL += "and sc_total > 100 ";
                SQL += ") IB ";
                SQL += "order by ord ";
                SQL += ") B ";
                // The cross join yields seven rows here too. An unknown GradeID gives counts of 0
                // and null header fields rather than a null DataSet.
                SQL += "ON 1 = 1 ";
                DataSet Dtable;
                if (dbtype == "MySQL")
                {
                    msql.Open();
                    // MariaDB: LIMIT instead of TOP; range is a reserved word
                    SQL = SQL.Replace(" range", " `range`").Replace("TOP 10 ", "").Replace("order by ord ", "order by ord LIMIT 10 ");
                    Dtable = msql.Query(SQL, GradeID, SubjectID);
                }
                else
                {
                    sql.Open();
                    Dtable = sql.Query(SQL, GradeID, SubjectID);
                }
                {
                    if (Dtable.Tables[0].Rows.Count > 0)
                    {
                        return Dtable;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            catch (Exception Err)
            {
                LogError.Write(Err.Message + "\r\n" + Err.StackTrace);
                return null;
            }
            finally
            {
                if (dbtype == "MySQL")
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
        /// 统计班级/课程表的student分数图表
        /// </summary>
        /// <param name="OfferID"></param>
        /// <returns></returns>
        public DataSet StudentScoreChartByOffer(int OfferID)
        {
            try
            {
                // Gives the same seven-band histogram for a single offer, counting its eScore rows
                // by sc_total. The header comes from the offer's class, semester, teacher and
                // subject.
                string SQL = string.Empty;
                SQL += "select se_semester, cl_name, em_name, su_name, range, total ";
                SQL += "from ";
                SQL += "(select se_semester, cl_name, su_name, em_name ";
                SQL += "from eOffer ";
                SQL += "left outer join eClass ON of_cl_id = cl_id ";
                SQL += "left outer join eSemester ON cl_se_id = se_id ";
                SQL += "left outer join eEmployee ON of_em_id = em_id ";
                SQL += "left outer join eSubject ON of_su_id = su_id ";
                SQL += "where of_id = {0} ";
                SQL += ") H ";
                SQL += "right outer join ";
                SQL += "(select TOP 10 ord, range, total ";
                SQL += "from ";
                SQL += "(select 1 as ord, '<50' as range, count(*) as total ";
                SQL += "from eScore ";
                // Only eScore is read for counting, because sc_of_id names the offer directly.
                SQL += "Where sc_of_id = {0} ";
                SQL += "and sc_total < 50 ";
                SQL += "UNION ";
                SQL += "select 2 as ord, '50-59' as range, count(*) as total ";
                SQL += "from eScore ";
                SQL += "Where sc_of_id = {0} ";
                SQL += "and sc_total >= 50 AND sc_total < 60 ";
                SQL += "UNION ";
                SQL += "select 3 as ord, '60-69' as range, count(*) as total ";
                SQL += "from eScore ";
                SQL += "Where sc_of_id = {0} ";
                SQL += "and sc_total >= 60 AND sc_total < 70 ";
                SQL += "UNION ";
                SQL += "select 4 as ord, '70-79' as range, count(*) total ";
                SQL += "from eScore ";
                SQL += "Where sc_of_id = {0} ";
                SQL += "and sc_total between 70 AND 79 ";
                SQL += "UNION ";
                SQL += "select 5 as ord, '80-89' as range, count(*) total ";
                SQL += "from eScore ";
                SQL += "Where sc_of_id = {0} ";
                SQL += "and sc_total between 80 AND 89 ";
                SQL += "UNION ";
                SQL += "select 6 as ord, '90-100' as range, count(*) total ";
                SQL += "from eScore ";
                SQL += "Where sc_of_id = {0} ";
                SQL += "and sc_total between 90 AND 100 ";
                SQL += "UNION ";
                SQL += "select 7 as ord, '>100' as range, count(*) as total ";
                SQL += "from eScore ";
                SQL += "Where sc_of_id = {0} ";
                SQL += "and sc_total > 100 ";
                SQL += ") IB ";
                SQL += "order by ord ";
                SQL += ") B ";
                SQL += "ON 1 = 1 ";
                DataSet Dtable;
                if (dbtype == "MySQL")
                {
                    msql.Open();
                    // MariaDB: LIMIT instead of TOP; range is a reserved word
                    SQL = SQL.Replace(" range", " `range`").Replace("TOP 10 ", "").Replace("order by ord ", "order by ord LIMIT 10 ");
                    Dtable = msql.Query(SQL, OfferID);
                }
                else
                {
                    sql.Open();
                    Dtable = sql.Query(SQL, OfferID);
                }
                {
                    if (Dtable.Tables[0].Rows.Count > 0)
                    {
                        return Dtable;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            catch (Exception Err)
            {
                LogError.Write(Err.Message + "\r\n" + Err.StackTrace);
                return null;
            }
            finally
            {
                if (dbtype == "MySQL")
                {
                    msql.Close();
                }
                else
                {
                    sql.Close();
                }
            }
        }
        #endregion

        #region 班级表现对比
        /// <summary>
        /// 班级表现的对比
        /// </summary>
        /// <param name="GradeID"></param>
        /// <param name="SubjectID"></param>
        /// <param name="Restriction"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public DataSet ClassResultsCompareByGrade(int GradeID, int SubjectID, int Restriction, int type)
        {
            try
            {
                // Compares the classes of one grade on one subject. HD lists the grade's classes,
                // BD averages sc_total per class and teacher, and the join on class name puts them
                // side by side.
                string SQL = string.Empty;
                // HD lists every class of the grade, so classes without scores still appear, with
                // teacher '-' and average 0.
                SQL += "Select HD.*, ";
                SQL += "case when teacher IS NULL then '-' else teacher end as teacher, ";
                SQL += "case when average IS NULL then 0 else average end as average ";
                SQL += "From ";
                // head is the grade's employee, through gr_em_id, and is repeated on every class
                // row.
                SQL += "(Select se_semester, gt_grade, em_name as head, cl_name ";
                SQL += "From eSemester ";
                SQL += "left outer join eClass ON se_id = cl_se_id ";
                SQL += "left outer join eGrade ON cl_gr_id = gr_id ";
                SQL += "left outer join eGradeTemp ON gr_gt_id = gt_id ";
                SQL += "left outer join eEmployee ON gr_em_id = em_id ";
                SQL += "Where cl_gr_id = {0} ";
                SQL += ") HD ";
                SQL += "LEFT OUTER JOIN ";
                // The average covers only the scores left after the type filter. For example, with
                // type 2 and Restriction 60, scores 50, 70 and 80 average to 75.
                SQL += "(Select cl_name, em_name as teacher, avg(sc_total) as average ";
                SQL += "From ";
                SQL += "(Select cl_name, em_name, sc_total ";
                SQL += "From eScore ";
                SQL += "Left outer join eOffer ON sc_of_id = of_id ";
                SQL += "Left outer join eEmployee ON of_em_id = em_id ";
                SQL += "Left outer join eClass ON of_cl_id = cl_id ";
                SQL += "Where cl_gr_id = {0} ";
                SQL += "AND of_su_id = {1} ";
                // Here type 2 keeps scores at or above Restriction and type 3 keeps those below
                // it; any other type averages all scores. These codes differ from the Top N
                // methods, which use 4 and 5.
                if (type == 2)
                {
                    SQL += "AND sc_total >= {2} ";
                }
                else if (type == 3)
                {
                    SQL += "AND sc_total < {2} ";
                }
                SQL += ") B ";
                // Grouping by class and teacher gives one row per teacher of the subject in that
                // class. HD rows are then matched on cl_name only.
                SQL += "group by cl_name, em_name ";
                SQL += ")BD ";
                SQL += "ON HD.cl_name = BD.cl_name ";
                DataSet Dtable;
                if (dbtype == "MySQL")
                {
                    msql.Open();
                    // Restriction is passed even when the type writes no {2} into the text.
                    Dtable = msql.Query(SQL, GradeID, SubjectID, Restriction);
                }
                else
                {
                    sql.Open();
                    Dtable = sql.Query(SQL, GradeID, SubjectID, Restriction);
                }
                {
                    if (Dtable.Tables[0].Rows.Count > 0)
                    {
                        return Dtable;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            catch (Exception Err)
            {
                LogError.Write(Err.Message + "\r\n" + Err.StackTrace);
                return null;
            }
            finally
            {
                if (dbtype == "MySQL")
                {
                    msql.Close();
                }
                else
                {
                    sql.Close();
                }
            }
        }
        #endregion

        #region 读取新学期开始
        /// <summary>
        /// 读取新学期开始
        /// </summary>
        /// <returns></returns>
        public DataSet NewSemesterInfo(int ClassID)
        {
            try
            {
                // For each active student of a class, gathers what a new-semester notice needs:
                // semester dates and message, grade, class, rent, fee total, discount, an sd_type
                // label, and the primary parent's name and address.
                string SQL = string.Empty;
                SQL += "Select se_semester, gt_grade, cl_name, se_staDate, se_endDate, se_regStaDate, se_regEndDate, se_message, ";
                // rent, fe_total and sd_discount are returned as separate values; no amount is
                // computed from them here.
                SQL += "rent, fe_total, st_number, st_barcode, st_name, st_sex, st_dob, sd_discount, ";
                // Labels for sd_type come from the resource keys. For example, 'S' gives the
                // 4.Stay text and anything else gives the 5.Home text.
                SQL += "case when sd_type = 'S' then '" + SqlText(Helper.GetValueByKey("4.Stay")) + "' else '" + SqlText(Helper.GetValueByKey("5.Home")) + "' end as sd_type, ";
                // With "cn", the parent reads as name then title; otherwise it reads title then
                // name. With no parent, the 1.Parent label is used.
                if (Helper.GetValueByKey("Language") == "cn")
                {
                    // The 1.Parent label stands in for the name when no primary, active parent is
                    // found, and the address columns are then null.
                    SQL += "case when pa_name IS NULL then '"+SqlText(Helper.GetValueByKey("1.Parent"))+"' else pa_name + ' ' + pa_title end as parent, ";
                }
                else
                {
                    SQL += "case when pa_name IS NULL then '" + SqlText(Helper.GetValueByKey("1.Parent")) + "' else pa_title + ' ' + pa_name end as parent, ";
                }
                SQL += "pa_address1, pa_address2, pa_pcode ";
                SQL += "FROM ";
                SQL += "(Select se_semester, gt_grade, cl_name, se_staDate, se_endDate, se_regStaDate, se_regEndDate, se_message, ";
                // Rent applies only to 'S' students. For example, se_rent 500 shows 500 for 'S'
                // and 0 for others.
                SQL += "case when sd_type = 'S' then se_rent else 0 end as rent, ";
                SQL += "fe_total, st_id, st_number, st_barcode, st_name, st_sex, st_dob, sd_type, sd_discount ";
                SQL += "From eStudent ";
                SQL += "Left outer join eStudy ON st_id = sd_st_id ";
                SQL += "left outer join eClass ON sd_cl_id = cl_id ";
                SQL += "Left outer join eGrade ON cl_gr_id = gr_id ";
                SQL += "Left outer join eGradeTemp ON gr_gt_id = gt_id ";
                // The semester here is reached through the grade, gr_se_id, not through the
                // class's cl_se_id.
                SQL += "Left outer join eSemester ON gr_se_id = se_id ";
                // A grade with several eFee rows gives each student one row per fee.
                SQL += "Left outer join eFee ON gr_id = fe_gr_id ";
                SQL += "Where sd_cl_id = {0} ";
                SQL += "AND sd_status = 1 ";
                SQL += ") HD ";
                SQL += "Left outer Join ";
                SQL += "(Select ps_st_id, pa_title, pa_name, pa_address1, pa_address2, pa_pcode ";
                SQL += "From eParentStudent ";
                SQL += "Left outer join eParent ON ps_pa_id = pa_id ";
                // Only primary, active parents are joined. A student with several such parents
                // appears once per parent.
                SQL += "Where pa_primary = 1 ";
                SQL += "AND pa_status = 1 ";
                SQL += ") BD ON HD.st_id = BD.ps_st_id ";
                DataSet Dtable;
                if (dbtype == "MySQL")
                {
                    msql.Open();
                    // MariaDB: '+' adds numbers, concat() joins the texts
                    SQL = SQL.Replace("pa_name + ' ' + pa_title", "concat(pa_name, ' ', pa_title)").Replace("pa_title + ' ' + pa_name", "concat(pa_title, ' ', pa_name)");
                    Dtable = msql.Query(SQL, ClassID);
                }
                else
                {
                    sql.Open();
                    Dtable = sql.Query(SQL, ClassID);
                }
                {
                    if (Dtable.Tables[0].Rows.Count > 0)
                    {
                        return Dtable;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            catch (Exception Err)
            {
                LogError.Write(Err.Message + "\r\n" + Err.StackTrace);
                return null;
            }
            finally
            {
                if (dbtype == "MySQL")
                {
                    msql.Close();
                }
                else
                {
                    sql.Close();
                }
            }
        }
        #endregion

        #region 读取报告头
        /// <summary>
        /// 读取报告头
        /// </summary>
        /// <returns></returns>
        public DataSet ReportHeader()
        {
            try
            {
                // Returns the single row of organisation details, logo, co_principle and signature
                // used for report headers.
                String SQL = String.Empty;
                SQL += "Select co_name, co_address1, co_address2, co_pcode, co_phone1, co_phone2, ";
                SQL += "co_fax, co_email, co_web, lg_logo, co_principle, lg_signature ";
                SQL += "From syscon ";
                // The cross join with eLogo means that anything other than exactly one syscon row
                // and one eLogo row yields a count other than 1, and the method returns null.
                SQL += "Left outer join eLogo ON 1=1 ";
                DataSet Dtable;
                if (dbtype == "MySQL")
                {
                    msql.Open();
                    Dtable = msql.Query(SQL);
                }
                else
                {
                    sql.Open();
                    Dtable = sql.Query(SQL);
                }
                {
                    if (Dtable.Tables[0].Rows.Count == 1)
                    {
                        return Dtable;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            catch (Exception Err)
            {
                LogError.Write(Err.Message + "\r\n" + Err.StackTrace);
                return null;
            }
            finally
            {
                if (dbtype == "MySQL")
                {
                    msql.Close();
                }
                else
                {
                    sql.Close();
                }
            }
        }
        #endregion

        #region 取得班级的收费明细
        /// <summary>
        /// 取得班级的收费明细
        /// </summary>
        /// <param name="ClassID"></param>
        /// <returns></returns>
        public DataSet GetFeeDetailsByClass(int ClassID)
        {
            try
            {
                // Lists the fee lines with fd_status 1 of the fee attached to the class's grade.
                // The class is found by cl_id, its grade by cl_gr_id, and the fee by fe_gr_id.
                string SQL = String.Empty;
                SQL += "Select fd_name, fd_amount ";
                SQL += "From eFeeDetail ";
                // The '=' subquery expects one eFee row. If the grade has none, nothing matches
                // and the method returns null. If it has more than one, the query fails, the
                // failure is logged, and null is returned.
                SQL += "Where fd_fe_id = ";
                SQL += "(Select fe_id ";
                SQL += "From eFee ";
                SQL += "Left outer join eClass ON fe_gr_id = cl_gr_id ";
                SQL += "Where cl_id = {0}) ";
                SQL += "AND fd_status = 1 ";
                DataSet Dtable;
                if (dbtype == "MySQL")
                {
                    msql.Open();
                    Dtable = msql.Query(SQL, ClassID);
                }
                else
                {
                    sql.Open();
                    Dtable = sql.Query(SQL, ClassID);
                }
                {
                    if (Dtable.Tables[0].Rows.Count > 0)
                    {
                        return Dtable;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            catch (Exception Err)
            {
                LogError.Write(Err.Message + "\r\n" + Err.StackTrace);
                return null;
            }
            finally
            {
                if (dbtype == "MySQL")
                {
                    msql.Close();
                }
                else
                {
                    sql.Close();
                }
            }
        }
        #endregion

        #region 取得学生详细信息
        /// <summary>
        /// 取得学生详细信息
        /// </summary>
        /// <param name="StudentID"></param>
        /// <returns></returns>
        public DataSet GetStudentDetailsReport(int StudentID)
        {
            try
            {
                // Fetches one student's details with photo and a status name looked up from
                // eStudyStatus.
                string SQL = String.Empty;
                SQL += "select st_number, st_barcode, st_name, st_sex, st_dob, st_staDate, st_endDate, st_pgDate, ";
                // ys_status is returned under the name ss_status.
                SQL += "st_jgDate, st_hgDate, st_address1, st_address2, st_pcode, st_phone, st_mphone, st_email, sp_photo, ys_status as ss_status ";
                SQL += "from eStudent ";
                SQL += "left outer join eStudentPhoto ON st_id = sp_st_id ";
                // st_status is matched against ys_id, so the student's status number turns into
                // its eStudyStatus text. A status with no eStudyStatus row gives null.
                SQL += "left outer join eStudyStatus ON st_status = ys_id ";
                SQL += "where st_id = {0} ";
                DataSet Dtable;
                if (dbtype == "MySQL")
                {
                    msql.Open();
                    Dtable = msql.Query(SQL, StudentID);
                }
                else
                {
                    sql.Open();
                    Dtable = sql.Query(SQL, StudentID);
                }
                {
                    if (Dtable.Tables[0].Rows.Count > 0)
                    {
                        return Dtable;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            catch (Exception Err)
            {
                LogError.Write(Err.Message + "\r\n" + Err.StackTrace);
                return null;
            }
            finally
            {
                if (dbtype == "MySQL")
                {
                    msql.Close();
                }
                else
                {
                    sql.Close();
                }
            }
        }
        #endregion
        #region 列出所有物品按照 类别和房号
        /// <summary>
        /// 按照 CategoryID 和 RoomID 过滤物品。
        /// </summary>
        /// <param name="CategoryID"></param>
        /// <param name="RoomID"></param>
        /// <returns></returns>
        public DataSet GetAllItemsByXX(int CategoryID, int RoomID)
        {
            try
            {
                // Lists items with category, room and status text, filtered by category, room,
                // both or neither, depending on which IDs are positive. Items with it_status 666
                // are left out, and the rest are sorted by category name and then item name.
                string SQL = string.Empty;
                // ca_code and ca_name are joined with a single space into the category column.
                SQL += "select ca_code + ' ' + ca_name as category, it_barcode, it_number, it_name, it_purchaseDate, it_purchasePrice, it_currentValue, is_status, ";
                // Items without a room show 'Unknown'.
                SQL += "case when ro_number IS NULL then 'Unknown' else ro_number end as room ";
                SQL += "from eItem ";
                SQL += "left outer join eItemStatus ON it_status = is_id ";
                SQL += "left outer join eRoom ON it_ro_id = ro_id ";
                SQL += "left outer join eCategory ON it_ca_id = ca_id ";
                // An ID of 0 or less means no filter on that field. For example, CategoryID 3 with
                // RoomID 0 filters on category only. CategoryID 0 with RoomID 0 reaches 'WHERE 1 =
                // 1', so the AND that follows still has a clause to attach to.
                if (CategoryID > 0 && RoomID < 1)
                {
                    SQL += "WHERE ca_id = {0} ";
                }
                else if (CategoryID < 1 && RoomID > 0)
                {
                    SQL += "WHERE ro_id = {1} ";
                }
                else if (CategoryID > 0 && RoomID > 0)
                {
                    SQL += "WHERE ca_id = {0} AND ro_id = {1} ";
                }
                else
                {
                    SQL += "WHERE 1 = 1 ";
                }
                SQL += "AND it_status <> 666 ";
                SQL += "ORDER BY ca_name, it_name ";
                // Dtable starts as an empty DataSet but is replaced by the Query result on either
                // path.
                DataSet Dtable = new DataSet();
                if (dbtype == "MySQL")
                {
                    msql.Open();
                    // MariaDB: '+' adds numbers, concat() joins the texts
                    SQL = SQL.Replace("ca_code + ' ' + ca_name", "concat(ca_code, ' ', ca_name)");
                    // Both IDs are always passed, whichever placeholders the where clause holds.
                    Dtable = msql.Query(SQL, CategoryID, RoomID);
                }
                else
                {
                    sql.Open();
                    Dtable = sql.Query(SQL, CategoryID, RoomID);
                }
                {
                    if (Dtable.Tables[0].Rows.Count > 0)
                    {
                        return Dtable;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            catch (Exception Err)
            {
                LogError.Write(Err.Message + "\r\n" + Err.StackTrace);
                return null;
            }
            finally
            {
                if (dbtype == "MySQL")
                {
                    msql.Close();
                }
                else
                {
                    sql.Close();
                }
            }
        }
        #endregion

        #region 按照時間和房间读取房间预留表
        /// <summary>
        /// 按照时间和房间读取房间预留表
        /// </summary>
        /// <param name="RoomID"></param>
        /// <param name="bookDate"></param>
        /// <returns></returns>
        public DataSet GetReservationByDateRoom(int RoomID, DateTime bookDate)
        {
            try
            {
                // Lists one room's reservations for a single day, leaving out those with rs_status
                // 666, and returns the room number with 'No. ' in front.
                string SQL = string.Empty;
                string BookDate = string.Empty;
                // eReservation.* returns every reservation column, and the prefixed room text is
                // returned under the name ro_number.
                SQL += "SELECT eReservation.*, 'No. ' + ro_number as ro_number ";
                SQL += "FROM eReservation ";
                SQL += "Left outer join eRoom ON rs_ro_id = ro_id ";
                SQL += "WHERE rs_ro_id = {0} ";
                SQL += "AND rs_status <> 666 ";
                // rs_bookDate is compared for equality with date text. The yyyy-MM-dd format below
                // drops the time of bookDate, so only its date part decides the match.
                SQL += "AND rs_bookDate  = {1} ";
                // The date is formatted and encoded before it fills {1}.
                BookDate = sql.Encode(bookDate.ToString("yyyy-MM-dd"));
                DataSet Dtable = new DataSet();
                if (dbtype == "MySQL")
                {
                    msql.Open();
                    // MariaDB: '+' adds numbers, concat() joins the texts
                    SQL = SQL.Replace("'No. ' + ro_number", "concat('No. ', ro_number)");
                    Dtable = msql.Query(SQL, RoomID, BookDate);
                }
                else
                {
                    sql.Open();
                    Dtable = sql.Query(SQL, RoomID, BookDate);
                }
                {
                    if (Dtable.Tables[0].Rows.Count > 0)
                    {
                        return Dtable;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            catch (Exception Err)
            {
                LogError.Write(Err.Message + "\r\n" + Err.StackTrace);
                return null;
            }
            finally
            {
                if (dbtype == "MySQL")
                {
                    msql.Close();
                }
                else
                {
                    sql.Close();
                }
            }
        }
        #endregion

        #region 拖欠的警告信
        /// <summary>
        /// 拖欠的警告信
        /// </summary>
        /// <param name="ClassID"></param>
        /// <param name="StudentIDList"></param>
        /// <returns></returns>
        public DataSet OverdueWarnningLetter(int ClassID, int[] StudentIDList)
        {
            try
            {
                // Builds an IN list from the IDs. For example, {4, 7} gives "(4,7)", and an empty
                // array gives "()". It is passed as {1} and placed in the SQL unquoted.
                string StudentStudentIDList = "(";
                for (int i = 0; i < StudentIDList.Length; i++)
                {
                    StudentStudentIDList += StudentIDList[i];
                    if (i != StudentIDList.Length - 1)
                    {
                        StudentStudentIDList += ",";
                    }
                }
                StudentStudentIDList += ")";

                // For each listed student enrolled in the class, gathers the same semester, fee
                // and parent fields as NewSemesterInfo, plus se_warnning and the sum of the
                // student's payments as paied. Unlike NewSemesterInfo, it does not filter on
                // sd_status.
                string SQL = string.Empty;
                SQL += "Select se_semester, gt_grade, cl_name, se_staDate, se_endDate, se_regStaDate, se_regEndDate, ";
                // Students with no payments show paied as 0.
                SQL += "rent, fe_total, case when paied IS NULL then 0 else paied end as paied, st_number, st_barcode, ";
                SQL += "st_name, st_sex, st_dob, sd_type, sd_discount, se_warnning, ";
                // The parent label is fetched and quoted once here and reused in whichever
                // language branch runs.
                string paratype = SqlText(Helper.GetValueByKey("1.Parent"));
                if (Helper.GetValueByKey("Language") == "cn")
                {
                    SQL += "case when pa_name IS NULL then '" + paratype + "' else pa_name + ' ' + pa_title end as parent, ";
                }
                else
                {
                    SQL += "case when pa_name IS NULL then '" + paratype + "' else pa_title + ' ' + pa_name end as parent, ";
                }
                SQL += "pa_address1, pa_address2, pa_pcode ";
                SQL += "FROM ";
                SQL += "(Select se_semester, gt_grade, cl_name, se_staDate, se_endDate, se_regStaDate, se_regEndDate, se_warnning, ";
                SQL += "case when sd_type = 'S' then se_rent else 0 end as rent, fe_total, st_id, st_number, st_barcode, st_name, st_sex, st_dob, sd_type, sd_discount ";
                SQL += "From eStudent ";
                SQL += "Left outer join eStudy ON st_id = sd_st_id ";
                SQL += "left outer join eClass ON sd_cl_id = cl_id ";
                SQL += "Left outer join eGrade ON cl_gr_id = gr_id ";
                SQL += "Left outer join eGradeTemp ON gr_gt_id = gt_id ";
                SQL += "Left outer join eSemester ON gr_se_id = se_id ";
                SQL += "Left outer join eFee ON gr_id = fe_gr_id ";
                SQL += "Where sd_cl_id = {0} ";
                // IN {1} expects the text already wrapped in parentheses, as built above.
                SQL += "AND st_id IN {1} ";
                SQL += ") HD ";
                SQL += "Left outer Join ";
                SQL += "(select pm_st_id, sum(pm_total) as paied ";
                SQL += "From ePayment ";
                // Payments are matched to the class through its semester. paied is therefore the
                // student's total for the whole semester, not for this class only.
                SQL += "Left outer join eClass ON pm_se_id = cl_se_id ";
                // For example, a student with payments of 300 and 200 in the class's semester
                // shows paied 500, whatever classes those payments were made for.
                SQL += "Where cl_id = {0} ";
                SQL += "AND pm_st_id IN {1} ";
                // Grouping by pm_st_id gives one paied row per student, so the join to HD does not
                // multiply rows.
                SQL += "Group By pm_st_id) F ON HD.st_id = F.pm_st_id ";
                SQL += "Left outer join ";
                SQL += "(Select ps_st_id, pa_title, pa_name, pa_address1, pa_address2, pa_pcode ";
                SQL += "From eParentStudent ";
                SQL += "Left outer join eParent ON ps_pa_id = pa_id ";
                SQL += "Where pa_primary = 1 ";
                SQL += "AND pa_status = 1 ";
                SQL += ") BD ON HD.st_id = BD.ps_st_id ";
                DataSet Dtable;
                if (dbtype == "MySQL")
                {
                    msql.Open();
                    // MariaDB: '+' adds numbers, concat() joins the texts
                    SQL = SQL.Replace("pa_name + ' ' + pa_title", "concat(pa_name, ' ', pa_title)").Replace("pa_title + ' ' + pa_name", "concat(pa_title, ' ', pa_name)");
                    Dtable = msql.Query(SQL, ClassID, StudentStudentIDList);
                }
                else
                {
                    sql.Open();
                    Dtable = sql.Query(SQL, ClassID, StudentStudentIDList);
                }
                {
                    if (Dtable.Tables[0].Rows.Count > 0)
                    {
                        return Dtable;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            catch (Exception Err)
            {
                LogError.Write(Err.Message + "\r\n" + Err.StackTrace);
                return null;
            }
            finally
            {
                if (dbtype == "MySQL")
                {
                    msql.Close();
                }
                else
                {
                    sql.Close();
                }
            }
        }
        #endregion

        #region 总付款
        /// <summary>
        /// 总付款
        /// </summary>
        /// <param name="SemesterID"></param>
        /// <returns></returns>
        public DataSet TotalPaymentsBySemester(int SemesterID)
        {
            try
            {
                // Totals collected payments per grade for one semester. A lists the semester's
                // grades with their head. B sums the payments of students actively enrolled in the
                // semester's classes, grouped by cl_gt_id. The join on the grade template puts
                // each total next to its grade.
                string SQL = string.Empty;
                // A grade with no matching payments shows a total of 0.
                SQL += "select A.se_semester, A.gt_grade, A.head, case when B.total IS NULL then 0 else B.total end as total ";
                SQL += "From ";
                // A grade with no employee shows 'Un-assigned' as head.
                SQL += "(select gt_id, gt_grade, se_semester, case when em_name IS NULL then 'Un-assigned' else em_name end as head ";
                SQL += "from eGrade ";
                SQL += "left outer join eGradeTemp ON gr_gt_id = gt_id ";
                SQL += "left outer join eEmployee ON gr_em_id = em_id ";
                SQL += "left outer join eSemester ON gr_se_id = se_id ";
                SQL += "Where gr_se_id = {0}) A ";
                SQL += "Left outer join ";
                SQL += "(select CL.cl_gt_id, sum(PM.total) as total ";
                SQL += "From ";
                // cl_gt_id is read from eClass, and the join to A matches it against gt_id from
                // eGradeTemp.
                SQL += "(select cl_gt_id, sd_st_id ";
                SQL += "From eStudy ";
                SQL += "Left outer join eClass ON sd_cl_id = cl_id ";
                SQL += "where sd_status = 1 ";
                SQL += "and cl_se_id = {0} ";
                SQL += ") CL ";
                SQL += "Left outer join ";
                // Payments are summed per student first, so a student's total is added once per
                // active enrolment row in CL.
                SQL += "(select pm_st_id, sum(pm_total) as total ";
                SQL += "from ePayment ";
                SQL += "where pm_se_id = {0} ";
                // Only payments already assigned to a collection (pm_cn_id > 0) are counted.
                SQL += "AND pm_cn_id > 0 ";
                SQL += "group By pm_st_id) PM ";
                // Students with no counted payments join to null totals, which sum() ignores. For
                // example, a student with two active enrolments under the same cl_gt_id and
                // payments totalling 400 adds 800 to that grade.
                SQL += "ON CL.sd_st_id = pm_st_id ";
                SQL += "Group By CL.cl_gt_id ";
                SQL += ") B ON A.gt_id = B.cl_gt_id ";
                DataSet Dtable;
                if (dbtype == "MySQL")
                {
                    msql.Open();
                    Dtable = msql.Query(SQL, SemesterID);
                }
                else
                {
                    sql.Open();
                    Dtable = sql.Query(SQL, SemesterID);
                }
                {
                    if (Dtable.Tables[0].Rows.Count > 0)
                    {
                        return Dtable;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            catch (Exception Err)
            {
                LogError.Write(Err.Message + "\r\n" + Err.StackTrace);
                return null;
            }
            finally
            {
                if (dbtype == "MySQL")
                {
                    msql.Close();
                }
                else
                {
                    sql.Close();
                }
            }
        }
        #endregion
    }
}
