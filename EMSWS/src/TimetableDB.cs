/*
 * Reads and writes timetable rows in eTimetable, and builds or removes the day and session rows
 * under each timetable, on MySQL or SQL Server. The constructor picks one client from
 * configuration. Most public methods open that client, run their statements and close it in a
 * finally block. The private SQL helpers open the same shared client and leave closing to the
 * method that called them. Adding a timetable inserts the row, looks up its new ti_id and makes it
 * the class's only row at status 1, then creates one day per day template and one session per time
 * sheet entry for each day. Copying takes days and sessions from an existing timetable instead,
 * and a failure while copying them deletes the new timetable again.
 */
namespace EMSWS
{
    using System;
    using System.Data;

    using ALDA_Lib;
    using System.Web.Configuration;

    /// <summary>
    /// Educational Management System (TELLERA)
    /// The namespace for Timetable
    /// </summary>
    public class TimetableDB
    {
        /*
         * Summary of Timetable
         */

        private string dbtype; // Type of Database Client
        /// <summary>
        /// The constructor creates only one of these two clients, chosen by dbtype, so the other
        /// stays null; the query paths test dbtype before opening either one.
        /// </summary>
        private SqlClient sql; // SQL class for mssql database
        private MySqlClient msql; // SQL class for mysql database

        /// <summary>
        /// Initializes a new instance of the <see cref="TimetableDB"/> class.
        /// </summary>
        public TimetableDB()
        {
            // dbtype is fixed when the instance is built, and every later branch in this class
            // compares against this stored value rather than reading the configuration again.
            dbtype = AssemblyConfiguration.DBType();
            // string.Equals is ordinal and case-sensitive, so only the exact text MySQL selects
            // MySqlClient; any other value, including mysql, falls through to SqlClient. A null
            // DBType result would throw here.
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
        /// Gets the timetable list by class id.
        /// </summary>
        /// <param name="ClassID">The value of ClassID.</param>
        /// <returns>The timetable data.</returns>
        public DataTable GetTimetableListByClass(int ClassID)
        {
            // Returns the class's timetables other than those with ti_status 666, in ti_id order.
            // No match and a thrown query both give null, so callers cannot tell an empty class
            // from a failed read.
            try
            {
                string sqlText = string.Empty;
                sqlText += "select * ";
                sqlText += "from eTimetable ";
                // The {0} placeholder is filled from the first argument passed after sqlText to
                // Query; further arguments fill {1}, {2} and so on, as in GetTimetableID.
                sqlText += "WHERE ti_cl_id = {0} ";
                sqlText += "AND ti_status <> 666 ";
                sqlText += "ORDER BY ti_id ASC ";
                DataSet dsQuery;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    dsQuery = msql.Query(sqlText, ClassID);
                }
                else
                {
                    sql.Open();
                    dsQuery = sql.Query(sqlText, ClassID);
                }

                // An empty result becomes null rather than an empty table, so callers must check
                // for null before reading rows.
                if (dsQuery.Tables[0].Rows.Count > 0)
                {
                    return dsQuery.Tables[0];
                }

                return null;
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return null;
            }
            finally
            {
                // The finally block runs after the return value has been chosen, on the error path
                // as well, and closes whichever client was opened above.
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
        /// Gets the timetable details by id.
        /// </summary>
        /// <param name="TimetableID">The value of TimetableID.</param>
        /// <returns>The timetable data.</returns>
        public DataRow GetTimetableDetails(int TimetableID)
        {
            try
            {
                string sqlText = string.Empty;
                sqlText += "select * ";
                sqlText += "from eTimetable ";
                sqlText += "WHERE ti_id = {0} ";
                DataSet dsQuery;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    dsQuery = msql.Query(sqlText, TimetableID);
                }
                else
                {
                    sql.Open();
                    dsQuery = sql.Query(sqlText, TimetableID);
                }

                // Exactly one row is required. Since only ti_id is matched, an unknown id gives
                // zero rows and therefore null.
                if (dsQuery.Tables[0].Rows.Count == 1)
                {
                    return dsQuery.Tables[0].Rows[0];
                }

                return null;
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return null;
            }
            finally
            {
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
        /// Finds the timetable that owns a session by joining eTimetable to eDay on dy_ti_id and
        /// eDay to eSession on sn_dy_id, so the returned row carries the columns of all three
        /// tables. The WHERE on sn_id keeps only rows that reached a session, so the outer joins
        /// act like inner joins here; an unknown session id gives null.
        /// </summary>
        public DataRow GetTimetableDetailsBySession(int SessionID)
        {
            try
            {
                string sqlText = string.Empty;
                sqlText += " select *";
                sqlText += " from eTimetable";
                sqlText += " Left outer join eDay";
                sqlText += " ON ti_id = dy_ti_id";
                sqlText += " Left outer join eSession";
                sqlText += " ON dy_id = sn_dy_id";
                sqlText += " WHERE sn_id = {0} ";
                DataSet dsQuery;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    dsQuery = msql.Query(sqlText, SessionID);
                }
                else
                {
                    sql.Open();
                    dsQuery = sql.Query(sqlText, SessionID);
                }

                if (dsQuery.Tables[0].Rows.Count == 1)
                {
                    return dsQuery.Tables[0].Rows[0];
                }

                return null;
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return null;
            }
            finally
            {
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
        /// The int returned is a count: the number of the class's ti_type 1 rows not at status 666.
        /// So 0 means none and -1 means the query failed.
        /// </summary>
        public int GetMainTimetableByClass(int ClassID)
        {
            try
            {
                string sqlText = string.Empty;
                sqlText += "select * ";
                sqlText += "from eTimetable ";
                sqlText += "WHERE ti_cl_id = {0} ";
                sqlText += "AND ti_type = 1 ";
                sqlText += "AND ti_status <> 666 ";
                DataSet dsQuery;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    dsQuery = msql.Query(sqlText, ClassID);
                }
                else
                {
                    sql.Open();
                    dsQuery = sql.Query(sqlText, ClassID);
                }

                return dsQuery.Tables[0].Rows.Count;
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return -1;
            }
            finally
            {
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
        /// Returns the ti_id of the class's timetable at status 1 and relies on ReSetStatus having
        /// left at most one such row. Zero matches and several matches both give -1.
        /// </summary>
        public int GetCurrentTimetableIDByClass(int ClassID)
        {
            try
            {
                string sqlText = string.Empty;
                sqlText += "select ti_id ";
                sqlText += "from eTimetable ";
                sqlText += "WHERE ti_cl_id = {0} ";
                sqlText += "AND ti_status = 1 ";
                DataSet dsQuery;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    dsQuery = msql.Query(sqlText, ClassID);
                }
                else
                {
                    sql.Open();
                    dsQuery = sql.Query(sqlText, ClassID);
                }

                if (dsQuery.Tables[0].Rows.Count == 1)
                {
                    // The (int) unbox works only when the driver returns the column as Int32; any
                    // other type throws, and the catch turns that into -1.
                    return (int)dsQuery.Tables[0].Rows[0]["ti_id"];
                }

                return -1;
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return -1;
            }
            finally
            {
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
        /// Finds the semester through the timetable's class: the subquery gets ti_cl_id for the
        /// timetable and the outer query reads that class's cl_se_id. An unknown timetable leaves
        /// the subquery empty, no eClass row matches, and the method returns -1.
        /// </summary>
        public int GetSemesterIDByTimetable(int TimetableID)
        {
            try
            {
                string sqlText = string.Empty;
                sqlText += "Select cl_se_id ";
                sqlText += "From eClass ";
                sqlText += "Where cl_id = ";
                sqlText += "(Select ti_cl_id From eTimetable Where ti_id = {0}) ";
                DataSet dsQuery;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    dsQuery = msql.Query(sqlText, TimetableID);
                }
                else
                {
                    sql.Open();
                    dsQuery = sql.Query(sqlText, TimetableID);
                }

                if (dsQuery.Tables[0].Rows.Count == 1)
                {
                    return (int)dsQuery.Tables[0].Rows[0]["cl_se_id"];
                }

                return -1;
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return -1;
            }
            finally
            {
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
        /// Adds the timetable.
        /// </summary>
        /// <param name="theTimetable">The value of theTimetable.</param>
        /// <returns>The value of success.</returns>
        public int AddTimetable(Timetable theTimetable)
        {
            // The value returned is the outcome of AddDays, not the new ti_id; a negative number
            // means the timetable was not kept. The catch returns -1 without logging, unlike the
            // read methods.
            try
            {
                string sqlText = string.Empty; // String for sql
                sqlText = "INSERT INTO eTimetable (";
                sqlText += "ti_type, ti_staWeek, ti_endWeek, ti_note, ti_cl_id, ti_status ";
                sqlText += ") VALUES ( ";
                sqlText += "{0}, {1}, {2}, {3}, {4}, {5} ";
                sqlText += ")"; // Insert new record into database
                // The type comes from the caller, while status is forced to 1 so the new row
                // starts as the class's current timetable.
                int type = theTimetable.TimetableType;
                int staWeek = theTimetable.TimetableStartWeek;
                int endWeek = theTimetable.TimetableEndWeek;
                // The note is the only text value and goes through Encode before being placed in
                // the statement; the numeric values are passed as they are.
                string note = sql.Encode(theTimetable.TimetableNote);
                int classid = theTimetable.TimetableClassID;
                int status = 1;
                int result = -1;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    result = msql.Execute(sqlText, type, staWeek, endWeek, note, classid, status);
                }
                else
                {
                    sql.Open();
                    result = sql.Execute(sqlText, type, staWeek, endWeek, note, classid, status);
                }
                // Execute's result is compared as an affected-row count, so an insert that changes
                // no row ends with -1.
                if (result > 0)
                {
                    // The insert does not hand back the new id, so it is looked up by class and
                    // week range. GetTimetableID takes the largest matching ti_id, which is the
                    // row just added when ids increase with each insert.
                    int TimetableID = GetTimetableID(classid, staWeek, endWeek);
                    if (TimetableID > 0)
                    {
                        // Runs before the days are built and puts every other timetable of this
                        // class to status 0, whatever its status was, so the new row is the only
                        // one at status 1.
                        this.ReSetStatus(TimetableID);
                        int resultaDay = -1;
                        // AddDays also returns -1 when the day template list is empty, so that
                        // case leads to the deletion below as well; DeleteTimetable removes the
                        // row together with any sessions and days already made.
                        resultaDay = AddDays(TimetableID);
                        if (resultaDay < 0)
                        {
                            //  If can not add days, delete timetable
                            DeleteTimetable(TimetableID);
                        }
                        // resultaDay holds the outcome of the last day or session insert, not an
                        // id.
                        return resultaDay;
                    }
                    return -1;
                }
                return -1;
            }
            catch
            {
                return -1;
            }
            finally
            {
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
        /// Gets the timetable ID.
        /// </summary>
        /// <param name="ClassID">The value of ClassID.</param>
        /// <param name="staWeek">The value of staWeek.</param>
        /// <param name="endWeek">The value of endWeek.</param>
        /// <returns>The value of timetable ID.</returns>
        private int GetTimetableID(int ClassID, int staWeek, int endWeek)
        {
            // MAX() always yields exactly one row, so the count check passes even with no match.
            // In that case the value is DBNull, ToString gives an empty string, int.Parse throws
            // and the catch returns -1. For class 7, weeks 1 to 18, with matching rows 40 and 41,
            // it returns 41. The client is opened here but closed by the caller's finally.
            try
            {
                string sqlText = string.Empty;
                sqlText += "select Max(ti_id) as TimetableID ";
                sqlText += "from eTimetable ";
                sqlText += "WHERE ti_cl_id = {0} ";
                sqlText += "AND ti_staWeek = {1} ";
                sqlText += "AND ti_endWeek = {2} ";
                sqlText += "AND ti_status <> 666 ";
                DataSet dsQuery;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    dsQuery = msql.Query(sqlText, ClassID, staWeek, endWeek);
                }
                else
                {
                    sql.Open();
                    dsQuery = sql.Query(sqlText, ClassID, staWeek, endWeek);
                }

                if (dsQuery.Tables[0].Rows.Count == 1)
                {
                    return int.Parse(dsQuery.Tables[0].Rows[0]["TimetableID"].ToString());
                }

                return -1;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Gets the day ID.
        /// </summary>
        /// <param name="TimetableID">The value of TimetableID.</param>
        /// <returns>The value of DayID.</returns>
        private int GetDayID(int TimetableID)
        {
            // Uses the same MAX pattern as GetTimetableID. It returns the highest dy_id under the
            // timetable, which AddDays takes as the day it has just inserted. A timetable without
            // days gives DBNull and ends in -1 through the catch.
            try
            {
                string sqlText = string.Empty;
                sqlText += "select Max(dy_id) as DayID ";
                sqlText += "from eDay ";
                sqlText += "WHERE dy_ti_id = {0} ";
                DataSet dsQuery;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    dsQuery = msql.Query(sqlText, TimetableID);
                }
                else
                {
                    sql.Open();
                    dsQuery = sql.Query(sqlText, TimetableID);
                }

                if (dsQuery.Tables[0].Rows.Count == 1)
                {
                    return int.Parse(dsQuery.Tables[0].Rows[0]["DayID"].ToString());
                }

                return -1;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Resets the status.
        /// </summary>
        /// <param name="TimetableID">The value of TimetableID.</param>
        private void ReSetStatus(int TimetableID)
        {
            // Sets ti_status to 0 on every other timetable of the same class and leaves the given
            // one untouched. The subquery finds the class from the given id, so an unknown id
            // changes nothing. There is no try here, so failures go to the caller's catch, and
            // closing is left to the caller.
            string sqlText = string.Empty; // String for sql
            sqlText = "UPDATE eTimetable SET ";
            sqlText += "ti_status = 0 ";
            sqlText += "WHERE ti_id <> {0} ";
            sqlText += "AND ti_cl_id = ";
            sqlText += "(SELECT ti_cl_id ";
            sqlText += "From eTimetable ";
            sqlText += "WHERE ti_id = {0}) ";
            if (dbtype.Equals("MySQL"))
            {
                msql.Open();
                msql.Execute(sqlText, TimetableID);
            }
            else
            {
                sql.Open();
                sql.Execute(sqlText, TimetableID);
            }
        }

        /// <summary>
        /// Adds the days.
        /// </summary>
        /// <param name="TimetableID">The value of TimetableID.</param>
        /// <returns>The value of success.</returns>
        private int AddDays(int TimetableID)
        {
            // Builds one eDay per row of the day template list, and after each successful day
            // insert builds that day's sessions from the time sheet. result holds the last AddDay
            // outcome, so with no templates it stays -1 and the caller treats that as failure.
            int result = -1;

            // Defince DB class
            DayDB aDayDB = new DayDB();
            SessionDB aSessionDB = new SessionDB();
            DayTempDB aDayTempDB = new DayTempDB();

            // Get days template list
            DataSet dsData = aDayTempDB.GetDayTempList();

            // Check days template list
            if (dsData.Tables[0].Rows.Count > 0)
            {
                // Loop for days template list
                for (int i = 0; i < dsData.Tables[0].Rows.Count; i++)
                {
                    // Each template row gives one day: dp_id becomes the day's template id and
                    // dp_day its name, tied to TimetableID. A failed day insert removes the days
                    // already added for this timetable, and the loop then moves on to the next
                    // template.
                    eDay aDay = new eDay(); // Define Day object

                    // Set value to Day object
                    aDay.DayTempID = int.Parse(dsData.Tables[0].Rows[i]["dp_id"].ToString());
                    aDay.DayName = dsData.Tables[0].Rows[i]["dp_day"].ToString();
                    aDay.DayTimetableID = TimetableID;

                    // Add new day record to database
                    result = aDayDB.AddDay(aDay);
                    // Check new day record
                    if (result < 0)
                    {
                        //  Delcare method for clear day record type error
                        aDayDB.DeleteDayByTimetable(TimetableID);
                    }
                    else
                    {
                        int resultSession = -1; // Fefine variable for check result of add sessions
                        // GetDayID returns the highest dy_id under this timetable, which is the
                        // day inserted just above when ids increase, so the sessions are attached
                        // to that day.
                        int dayID = GetDayID(TimetableID); // Declare method for get day ID
                        resultSession = AddSession(dayID); // Declare method for add sessions
                        //  Check result of add sessions
                        if (resultSession < 0)
                        {
                            // Delcare method for clear session record 
                            aDayDB.DeleteDayByTimetable(TimetableID);
                            // A session failure clears both the days and the sessions of the whole
                            // timetable and returns at once. AddTimetable gets the negative value
                            // and then deletes the timetable row.
                            aSessionDB.DeleteSessionByTimetable(TimetableID);
                            return resultSession;
                        }
                    }
                }
            }

            // Reached after all templates are processed; the value is the outcome of the last
            // AddDay call.
            return result;
        }

        /// <summary>
        /// Adds the session.
        /// </summary>
        /// <param name="DayID">The value of DayID.</param>
        /// <returns></returns>
        private int AddSession(int DayID)
        {
            // Adds one session per time sheet row to the given day, copying ts_id, ts_staTime and
            // ts_endTime. result is overwritten on each pass, so only the last insert's outcome is
            // returned. An empty time sheet returns -1, which makes AddDays clear the timetable's
            // days and sessions.
            int result = -1;

            // Defince DB class
            SessionDB aSessionDB = new SessionDB();
            TimeSheetDB aTimeSheetDB = new TimeSheetDB();

            // Get time sheet list
            DataTable dtTimeSheet = aTimeSheetDB.GetTimeSheetList();

            // Check time sheet list
            if (dtTimeSheet.Rows.Count > 0)
            {
                // Loop for time sheet list
                for (int i = 0; i < dtTimeSheet.Rows.Count; i++)
                {
                    Session aSession = new Session(); // Define Session object

                    // Set value to Session object
                    aSession.SessionDayID = DayID;
                    aSession.SessionTimeSheetID = int.Parse(dtTimeSheet.Rows[i]["ts_id"].ToString());
                    aSession.SessionStaTime = dtTimeSheet.Rows[i]["ts_staTime"].ToString();
                    aSession.SessionEndTime = dtTimeSheet.Rows[i]["ts_endTime"].ToString();

                    // Add new session record to database
                    result = aSessionDB.AddSession(aSession);
                }
            }
            return result;
        }

        /// <summary>
        /// Updates the timetable.
        /// </summary>
        /// <param name="theTimetable">The value of theTimetable.</param>
        /// <returns>The value of success.</returns>
        public int UpdateTimetable(Timetable theTimetable)
        {
            // Only the week range and the note change; type, class and status keep their values.
            try
            {
                string sqlText = string.Empty; // String for sql
                sqlText = "UPDATE eTimetable SET ";
                sqlText += "ti_staWeek = {1}, ti_endWeek = {2}, ti_note = {3} ";
                // Placeholders are numbered by argument position: Execute receives TimetableID,
                // staWeek, endWeek and note, so {0} is the id in the WHERE and {1} to {3} fill the
                // SET list.
                sqlText += "WHERE ti_id = {0} ";
                int TimetableID = theTimetable.TimetableID;
                int staWeek = theTimetable.TimetableStartWeek;
                int endWeek = theTimetable.TimetableEndWeek;
                string note = sql.Encode(theTimetable.TimetableNote);
                
                int result = -1;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    result = msql.Execute(sqlText, TimetableID, staWeek, endWeek, note);
                }
                else
                {
                    sql.Open();
                    result = sql.Execute(sqlText, TimetableID, staWeek, endWeek, note);
                }
                // The Execute result is returned as is, so 0 means no row had that ti_id.
                return result;
            }
            catch
            {
                return -1;
            }
            finally
            {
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
        /// Sets the current timetable.
        /// </summary>
        /// <param name="TimetableID">The value of TimetableID.</param>
        /// <returns>The value of success.</returns>
        public int SetCurrentTimetable(int TimetableID)
        {
            // Marks one timetable as current in two steps: this statement sets its status to 1,
            // and ReSetStatus runs only if a row changed. The class subquery matches the row's own
            // class, so an unknown id updates nothing and returns 0.
            try
            {
                string sqlText = string.Empty; // String for sql
                sqlText = "UPDATE eTimetable SET ";
                sqlText += "ti_status = 1 ";
                sqlText += "WHERE ti_id = {0} ";
                sqlText += "AND ti_cl_id = ";
                sqlText += "(SELECT ti_cl_id ";
                sqlText += "From eTimetable ";
                sqlText += "WHERE ti_id = {0}) ";

                int result = -1;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    result = msql.Execute(sqlText, TimetableID);
                }
                else
                {
                    sql.Open();
                    result = sql.Execute(sqlText, TimetableID);
                }
                // Example: class 7 has timetable 10 at status 1 and timetable 12 at status 0.
                // SetCurrentTimetable(12) sets 12 to 1 above, then ReSetStatus(12) sets 10 to 0.
                if (result > 0)
                {
                    this.ReSetStatus(TimetableID);
                }
                return result;
            }
            catch
            {
                return -1;
            }
            finally
            {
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
        /// Deletes the timetable.
        /// </summary>
        /// <param name="TimetableID">The value of TimetableID.</param>
        /// <returns>The value of success.</returns>
        public int DeleteTimetable(int TimetableID)
        {
            // Child rows are removed only after the timetable row itself was deleted. An id with
            // no row returns 0 and leaves any days and sessions in place.
            try
            {
                string sqlText = string.Empty; // String for sql
                sqlText = "Delete From eTimetable ";
                sqlText += "WHERE ti_id = {0} ";
                int result = -1;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    result = msql.Execute(sqlText, TimetableID);
                }
                else
                {
                    sql.Open();
                    result = sql.Execute(sqlText, TimetableID);
                }
                if (result > 0)
                {
                    // Sessions must go before days: DeleteSessionsByTID finds its rows through
                    // eDay.dy_ti_id. Deleting the days first would leave that subquery empty and
                    // the sessions behind.
                    this.DeleteSessionsByTID(TimetableID);
                    this.DeleteDaysByTID(TimetableID);
                }
                return result;
            }
            catch
            {
                return -1;
            }
            finally
            {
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
        /// Deletes the days by TID.
        /// </summary>
        /// <param name="TimetableID">The value of TimetableID.</param>
        private void DeleteDaysByTID(int TimetableID)
        {
            // Removes all day rows of the timetable. It is called after DeleteSessionsByTID, which
            // still needs these rows to find the sessions. The client is opened here and closed by
            // DeleteTimetable's finally.
            string sqlText = string.Empty; // String for sql
            sqlText = "Delete From eDay ";
            sqlText += "WHERE dy_ti_id = {0} ";
            if (dbtype.Equals("MySQL"))
            {
                msql.Open();
                msql.Execute(sqlText, TimetableID);
            }
            else
            {
                sql.Open();
                sql.Execute(sqlText, TimetableID);
            }
        }

        /// <summary>
        /// Deletes the sessions by TID.
        /// </summary>
        /// <param name="TimetableID">The value of TimetableID.</param>
        private void DeleteSessionsByTID(int TimetableID)
        {
            // Deletes every session whose day belongs to the timetable, selected through the dy_id
            // values listed under it in eDay.
            string sqlText = string.Empty; // String for sql
            sqlText = "Delete From eSession ";
            sqlText += "WHERE sn_dy_id IN ";
            sqlText += "(Select dy_id ";
            sqlText += "From eDay ";
            sqlText += "Where dy_ti_id = {0}) ";
            if (dbtype.Equals("MySQL"))
            {
                msql.Open();
                msql.Execute(sqlText, TimetableID);
            }
            else
            {
                sql.Open();
                sql.Execute(sqlText, TimetableID);
            }
        }

        /// <summary>
        /// Copies the timetable.
        /// </summary>
        /// <param name="TimetableID">The value of TimetableID.</param>
        /// <returns>The value of success.</returns>
        public int CopyTimetable(int TimetableID)
        {
            // Copies in two stages: first the timetable row, then its days with their sessions. If
            // the day stage fails, the new timetable is deleted. On success the value returned is
            // the source's last dy_id, not the new timetable id.
            int result = -1;
            int newTimetableID = -1;
            newTimetableID = this.CloneTimetable(TimetableID);
            if (newTimetableID < 0)
            {
                // No day copy is attempted when CloneTimetable did not produce an id; its negative
                // value is returned unchanged.
                return newTimetableID;
            }
            result = this.CloneDay(TimetableID, newTimetableID);
            if (result < 0)
            {
                // This also covers a source timetable without days: CloneDay then returns -1, so
                // the empty copy is removed and -1 is returned.
                this.DeleteTimetable(newTimetableID);
                return result;
            }
            return result;
        }

        /// <summary>
        /// Clone timetable.
        /// </summary>
        /// <param name="TimetableID">The value of TimetableID.</param>
        /// <returns>The value of success.</returns>
        private int CloneTimetable(int TimetableID)
        {
            // Reads the source row through GetTimetableDetails, which opens and closes the client
            // itself. It then inserts a copy through AddTimetable2 and returns the new ti_id, or
            // -1 when the source is missing.
            int result = -1;
            DataRow aDataRow = GetTimetableDetails(TimetableID);
            if (aDataRow != null)
            {
                Timetable cloneTimetable = new Timetable();
                // The (int) casts need Int32 columns, and a DBNull note becomes an empty string
                // through ToString. TimetableStatus is set, but AddTimetable2 writes status 1 and
                // type 0 regardless, so the copy becomes the class's current timetable and is
                // never of type 1.
                cloneTimetable.TimetableClassID = (int)aDataRow["ti_cl_id"];
                cloneTimetable.TimetableEndWeek = (int)aDataRow["ti_endWeek"];
                cloneTimetable.TimetableNote = aDataRow["ti_note"].ToString();
                cloneTimetable.TimetableStartWeek = (int)aDataRow["ti_staWeek"];
                cloneTimetable.TimetableStatus = (int)aDataRow["ti_status"];
                result = this.AddTimetable2(cloneTimetable);
            }
            return result;
        }

        /// <summary>
        /// Clone day.
        /// </summary>
        /// <param name="TimetableID">The value of TimetableID.</param>
        /// <param name="newTimetableID">The value of newTimetableID.</param>
        /// <returns>The value of success.</returns>
        private int CloneDay(int TimetableID, int newTimetableID)
        {
            // Walks the source timetable's days and inserts a matching day under newTimetableID
            // through AddDay2, whose return value is used as the new dy_id. It then copies that
            // day's sessions onto the new day.
            int result = -1; // Declare result
            int oldDayID = -1; // Declare OldDayID
            int newDayID = -1; // Declare newDayID
            DayDB dayDB = new DayDB();
            DataSet dsDay = dayDB.GetDayListByTimetable(TimetableID);
            if (dsDay.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < dsDay.Tables[0].Rows.Count; i++)
                {
                    eDay aDay = new eDay();
                    aDay.DayName = dsDay.Tables[0].Rows[i]["dy_day"].ToString();
                    aDay.DayTempID = int.Parse(dsDay.Tables[0].Rows[i]["dy_dp_id"].ToString());
                    aDay.DayTimetableID = newTimetableID;
                    // oldDayID is kept so that CloneSession can read the source day's sessions.
                    oldDayID = int.Parse(dsDay.Tables[0].Rows[i]["dy_id"].ToString());
                    result = dayDB.AddDay2(aDay);
                    if (result < 0)
                    {
                        // A failed day insert returns at once without cleanup here; CopyTimetable
                        // deletes the new timetable when it gets the negative result.
                        return result;
                    }
                    else
                    {
                        int resultSession = -1;
                        newDayID = result;
                        resultSession = CloneSession(oldDayID, newDayID);
                        if (resultSession < 0)
                        {
                            // A session failure removes the new days and the new timetable here;
                            // CopyTimetable then calls DeleteTimetable on the same id again.
                            dayDB.DeleteDayByTimetable(newTimetableID);
                            this.DeleteTimetable(newTimetableID);
                            return resultSession;
                        }
                    }
                }
            }
            // On success this is the source's last dy_id. With no source days it stays -1, which
            // CopyTimetable treats as failure.
            return oldDayID;
        }

        /// <summary>
        /// Clone sesion.
        /// </summary>
        /// <param name="DayID">The value of DayID.</param>
        /// <param name="newDayID">The value of newDayID.</param>
        /// <returns>The value of success.</returns>
        private int CloneSession(int DayID, int newDayID)
        {
            // Copies every session of the source day onto newDayID, keeping offer, time sheet and
            // times, and stops at the first failed AddSession2. With no sessions the result stays
            // -1, so a day without sessions makes the whole copy fail and be deleted. Parse
            // errors, such as a DBNull sn_of_id, are not caught here, in CloneDay or in
            // CopyTimetable.
            int result = -1;
            SessionDB sessionDB = new SessionDB();
            DataSet dsSession = sessionDB.GetSessionListByDay(DayID);
            if (dsSession.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < dsSession.Tables[0].Rows.Count; i++)
                {
                    Session aSession = new Session();
                    aSession.SessionDayID = newDayID;
                    aSession.SessionEndTime = dsSession.Tables[0].Rows[i]["sn_endTime"].ToString();
                    aSession.SessionOfferID = int.Parse(dsSession.Tables[0].Rows[i]["sn_of_id"].ToString());
                    aSession.SessionStaTime = dsSession.Tables[0].Rows[i]["sn_staTime"].ToString();
                    aSession.SessionTimeSheetID = int.Parse(dsSession.Tables[0].Rows[i]["sn_ts_id"].ToString());
                    result = sessionDB.AddSession2(aSession);
                    if (result < 0)
                    {
                        return result;
                    }
                }
            }
            return result;
        }



        /// <summary>
        /// Adds the timetable.
        /// </summary>
        /// <param name="theTimetable">The value of theTimetable.</param>
        /// <returns>The value of success.</returns>
        public int AddTimetable2(Timetable theTimetable)
        {
            // Inserts a timetable with type 0 and status 1 and, unlike AddTimetable, returns the
            // new ti_id instead of building days; CloneDay fills them in afterwards. If the insert
            // changes no row, that 0 is returned as is.
            try
            {
                string sqlText = string.Empty; // String for sql
                sqlText = "INSERT INTO eTimetable (";
                sqlText += "ti_type, ti_staWeek, ti_endWeek, ti_note, ti_cl_id, ti_status ";
                sqlText += ") VALUES ( ";
                sqlText += "{0}, {1}, {2}, {3}, {4}, {5} ";
                sqlText += ")"; // Insert new record into database
                int type = 0;
                int staWeek = theTimetable.TimetableStartWeek;
                int endWeek = theTimetable.TimetableEndWeek;
                string note = sql.Encode(theTimetable.TimetableNote);
                int classid = theTimetable.TimetableClassID;
                int status = 1;
                int result = -1;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    result = msql.Execute(sqlText, type, staWeek, endWeek, note, classid, status);
                }
                else
                {
                    sql.Open();
                    result = sql.Execute(sqlText, type, staWeek, endWeek, note, classid, status);
                }

                if (result > 0)
                {
                    // result changes meaning here, from affected rows to the new id found by
                    // GetTimetableID, or -1 if the lookup fails.
                    result = GetTimetableID(classid, staWeek, endWeek);

                }
                if (result > 0)
                {
                    // Runs only after a successful lookup and makes the new row the class's only
                    // timetable at status 1.
                    this.ReSetStatus(result);
                }
                return result;
            }
            catch
            {
                return -1;
            }
        }
    }
}
