/*
 * Manages attendance sessions in eAttendance, each one a class id plus a date, on MySQL or SQL
 * Server as chosen by configuration. Each method opens the active client, runs a format-style SQL
 * string with positional arguments, and closes the client in finally; failures are logged and
 * returned as null or -1. DeleteAttendance first asks AttendanceRecordDB how many records belong
 * to the session and refuses to delete when there are any.
 */
using System;
using ALDA_Lib;
using System.Data;

namespace EMSWS
{
    public class AttendanceDB
    {
        /// <summary>
        /// Compared against the exact string "MySQL"; any other value selects the SQL Server
        /// client.
        /// </summary>
        private string dbtype;
        private SqlClient sql;
        private MySqlClient msql;

        /// <summary>
        /// Only the client matching dbtype is created, and the other field stays null.
        /// </summary>
        public AttendanceDB()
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
        /// Returns one class's attendance sessions with the highest at_id first, which puts the
        /// most recently inserted session first. Returns null when the class has none or the query
        /// fails.
        /// </summary>
        public DataTable GetAttendanceListByClass(int ClassID)
        {
            try
            {
                string strSQL = String.Empty;
                strSQL += "SELECT * ";
                strSQL += "FROM eAttendance ";
                strSQL += "WHERE at_cl_id = {0} ";
                strSQL += "ORDER BY at_id DESC ";

                DataSet Result;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    Result = msql.Query(strSQL, ClassID);
                }
                else
                {
                    sql.Open();
                    Result = sql.Query(strSQL, ClassID);
                }

                if (Result.Tables[0].Rows.Count > 0)
                {
                    return Result.Tables[0];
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
        /// Inserts a session for a class on the given date, stored as yyyy-MM-dd so the time of day
        /// is dropped. Returns the Execute row count, or -1 on an exception.
        /// </summary>
        public int AddAttendance(Attendance aAttendance)
        {
            try
            {
                string strSQL = String.Empty;
                strSQL = "INSERT INTO eAttendance (";
                strSQL += "at_cl_id, at_date ";
                strSQL += ") VALUES ( ";
                strSQL += "{0}, {1} ";
                strSQL += ")";
                int classID = aAttendance.AttendanceClassID;
                string Date = sql.Encode(aAttendance.AttendanceDate.ToString("yyyy-MM-dd"));
                int result = -1;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    result = msql.Execute(strSQL, classID, Date);
                }
                else
                {
                    sql.Open();
                    result = sql.Execute(strSQL, classID, Date);
                }

                return result;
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
        /// Deletes one session and returns the Execute row count. It returns -2 when attendance
        /// records still point at the session, and -1 on an exception.
        /// </summary>
        public int DeleteAttendance(int AttendanceID)
        {
            try
            {
                AttendanceRecordDB ardb = new AttendanceRecordDB();
                // This check runs through a separate AttendanceRecordDB instance before this
                // object's client is opened. Any count above zero stops the delete, so a session
                // is removed only when it has no records.
                int result = ardb.GetNoAttendanceRecordByAttendance(AttendanceID);
                if (result > 0)
                    return -2;

                string strSQL = String.Empty;
                strSQL = "DELETE FROM eAttendance ";
                strSQL += "WHERE at_id = {0} ";
                // The value is reset because result still holds the record count from the check
                // above. This way a failed branch never returns that count by mistake.
                result = -1;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    result = msql.Execute(strSQL, AttendanceID);
                }
                else
                {
                    sql.Open();
                    result = sql.Execute(strSQL, AttendanceID);
                }

                return result;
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
    }
}
