/*
 * Manages rows of eTimeSheet, each holding a start time and an end time. The table has no
 * generated key here: AddTimeSheet asks GetTimeSheetID for the current max(ts_id) and inserts with
 * that value plus one. DeleteTimeSheet uses the same value to remove the row with the highest ID.
 * GetTimeSheetID opens and closes the client on its own, so the calling methods run it before
 * opening the client for their own statement. The database type is fixed at construction and picks
 * which of the two clients is built and used.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using ALDA_Lib;

namespace EMSWS
{
    public class TimeSheetDB
    {
        /// <summary>
        /// Read once in the constructor; selects msql for "MySQL" and sql for anything else.
        /// </summary>
        string dbtype;
        ALDA_Lib.SqlClient sql;
        ALDA_Lib.MySqlClient msql;

        public TimeSheetDB()
        {
            dbtype = AssemblyConfiguration.DBType();
            if (dbtype.Equals("MySQL"))
                msql = new MySqlClient(AssemblyConfiguration.ConnectionString(dbtype));
            else
                sql = new SqlClient(AssemblyConfiguration.ConnectionString(dbtype));
        }

        /// <summary>
        /// Returns every time sheet row as a DataTable, or null when there are none or on error.
        /// </summary>
        public DataTable GetTimeSheetList()
        {
            string strSQL;
            DataSet theData;

            try
            {
                strSQL = string.Empty;
                strSQL += "select * ";
                strSQL += "from eTimeSheet ";

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    theData = msql.Query(strSQL);
                }
                else
                {
                    sql.Open();
                    theData = sql.Query(strSQL);
                }

                if (theData.Tables[0].Rows.Count > 0)
                    return theData.Tables[0];
                else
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
                    msql.Close();
                else
                    sql.Close();
            }
        }

        /// <summary>
        /// Returns the Execute result unchanged, a negative ID from GetTimeSheetID as it is, or 0
        /// when an exception is caught.
        /// </summary>
        public int AddTimeSheet(TimeSheet theTimeSheet)
        {
            int ID;
            string strSQL;
            string staTime, endTime;
            int Ret;

            try
            {
                // Called before this method opens the client, because GetTimeSheetID closes the
                // client in its own finally block.
                ID = GetTimeSheetID();
                if (ID < 0)
                    return ID;

                strSQL = string.Empty;
                strSQL = "INSERT INTO eTimeSheet ";
                strSQL += "(ts_id, ts_staTime, ts_endTime) VALUES ( {0}, {1}, {2} )";

                // The new key is one above the current maximum; for example, with IDs 1 to 4
                // present, the max is 4 and the row is inserted as 5.
                ID++;
                staTime = sql.Encode(theTimeSheet.TimeSheetStartTime);
                endTime = sql.Encode(theTimeSheet.TimeSheetEndTime);
                Ret = -1;

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    Ret = msql.Execute(strSQL, ID, staTime, endTime);
                }
                else
                {
                    sql.Open();
                    Ret = sql.Execute(strSQL, ID, staTime, endTime);
                }

                return Ret;
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return 0;
            }
            finally
            {
                if (dbtype.Equals("MySQL"))
                    msql.Close();
                else
                    sql.Close();
            }
        }

        /// <summary>
        /// Changes both times of the row with TimeSheetID and returns the raw Execute result, or -1
        /// on an exception.
        /// </summary>
        public int UpdateTimeSheet(TimeSheet theTimeSheet)
        {
            string strSQL;
            int ID;
            string staTime, endTime;
            int Ret;

            try
            {
                strSQL = string.Empty;
                strSQL = "UPDATE eTimeSheet SET ";
                strSQL += "ts_staTime = {1}, ts_endTime = {2} ";
                // ID fills {0}, and the two encoded times fill {1} and {2}.
                strSQL += "WHERE ts_id = {0} ";

                ID = theTimeSheet.TimeSheetID;
                staTime = sql.Encode(theTimeSheet.TimeSheetStartTime);
                endTime = sql.Encode(theTimeSheet.TimeSheetEndTime);
                Ret = -1;

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    Ret = msql.Execute(strSQL, ID, staTime, endTime);
                }
                else
                {
                    sql.Open();
                    Ret = sql.Execute(strSQL, ID, staTime, endTime);
                }

                return Ret;
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return -1;
            }
            finally
            {
                if (dbtype.Equals("MySQL"))
                    msql.Close();
                else
                    sql.Close();
            }
        }

        /// <summary>
        /// Takes no argument: it always deletes the row with the highest ts_id. With IDs 1 to 5,
        /// row 5 is removed.
        /// </summary>
        public int DeleteTimeSheet()
        {
            int ID;
            string strSQL;
            int Ret;

            try
            {
                ID = GetTimeSheetID();
                // A result of 0, which GetTimeSheetID gives for an empty table or on failure,
                // stops the delete with -1 before any statement runs.
                if (ID < 1)
                    return -1;

                strSQL = string.Empty;
                strSQL = "Delete FROM eTimeSheet ";
                strSQL += "WHERE ts_id = {0} ";

                Ret = -1;

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    Ret = msql.Execute(strSQL, ID);
                }
                else
                {
                    sql.Open();
                    Ret = sql.Execute(strSQL, ID);
                }

                return Ret;
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return -1;
            }
            finally
            {
                if (dbtype.Equals("MySQL"))
                    msql.Close();
                else
                    sql.Close();
            }
        }

        /// <summary>
        /// Returns max(ts_id), or 0 when the query throws. On an empty table max yields NULL, the
        /// cast to int throws, and the catch returns 0, so AddTimeSheet then inserts ID 1.
        /// </summary>
        public int GetTimeSheetID()
        {
            string strSQL;
            DataSet theData;

            try
            {
                strSQL = string.Empty;
                strSQL += "select max(ts_id) as ID ";
                strSQL += "from eTimeSheet ";

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    theData = msql.Query(strSQL);
                }
                else
                {
                    sql.Open();
                    theData = sql.Query(strSQL);
                }

                // The aggregate always yields one row, so the else branch is reached only when the
                // query returns no table rows at all.
                if (theData.Tables[0].Rows.Count > 0)
                    return (int)theData.Tables[0].Rows[0]["ID"];
                else
                    return 0;
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return 0;
            }
            finally
            {
                if (dbtype.Equals("MySQL"))
                    msql.Close();
                else
                    sql.Close();
            }
        }
    }
}
