/*
 * Reads and writes study status rows in the eStudyStatus table, on MySQL or on another server
 * depending on the configured database type. The constructor creates exactly one client for that
 * type, and every method branches on the same type to pick it. Each method follows the same
 * pattern: build the SQL text, open the client, run the statement, and close the client in a
 * finally block. On an exception the method logs the message and stack trace and returns a failure
 * value instead of throwing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using ALDA_Lib;

namespace EMSWS
{
    public class StudyStatusDB
    {
        /// <summary>
        /// Read once in the constructor; when it equals "MySQL" only msql is created and sql stays
        /// null, otherwise the reverse.
        /// </summary>
        string dbtype;
        ALDA_Lib.SqlClient sql;
        ALDA_Lib.MySqlClient msql;

        public StudyStatusDB()
        {
            dbtype = AssemblyConfiguration.DBType();
            if (dbtype.Equals("MySQL"))
                msql = new MySqlClient(AssemblyConfiguration.ConnectionString(dbtype));
            else
                sql = new SqlClient(AssemblyConfiguration.ConnectionString(dbtype));
        }

        /// <summary>
        /// Returns every status row, or null when the table is empty or the query throws, so
        /// callers cannot tell "no rows" from "error".
        /// </summary>
        public DataSet GetStudyStatusList()
        {
            string strSQL;
            DataSet theData;

            try
            {
                strSQL = string.Empty;
                strSQL += "select * ";
                strSQL += "from eStudyStatus ";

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
                    return theData;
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
                // Runs on every path, including the early returns and the catch, so the client
                // opened in the try block is closed again after each call.
                if (dbtype.Equals("MySQL"))
                    msql.Close();
                else
                    sql.Close();
            }
        }

        /// <summary>
        /// Returns whatever Execute reports, unchanged, rather than mapping it to 1 or -1; -1 means
        /// the statement was not run or threw.
        /// </summary>
        public int AddStudyStatus(string Status)
        {
            string strSQL;
            int Ret;

            try
            {
                strSQL = string.Empty;
                strSQL = "INSERT INTO eStudyStatus ";
                // The status text goes through Encode before it is placed into {0}.
                strSQL += "(ys_status ) VALUES ( {0} )";

                Ret = -1;

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    Ret = msql.Execute(strSQL, sql.Encode(Status));
                }
                else
                {
                    sql.Open();
                    Ret = sql.Execute(strSQL, sql.Encode(Status));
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

        public int UpdateStudyStatus(StudyStatus theStudyStatus)
        {
            string strSQL;
            int ID;
            string Status;
            int Ret;

            try
            {
                strSQL = string.Empty;
                strSQL = "Update eStudyStatus SET ";
                // Placeholders are numbered by argument position, so {0} is filled by ID and {1}
                // by Status even though {1} appears first in the text.
                strSQL += "ys_status = {1} ";
                strSQL += "WHERE ys_id = {0} ";

                ID = theStudyStatus.StudyStatusID;
                Status = sql.Encode(theStudyStatus.StudyStatusName);
                Ret = -1;

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    Ret = msql.Execute(strSQL, ID, Status);
                }
                else
                {
                    sql.Open();
                    Ret = sql.Execute(strSQL, ID, Status);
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
    }
}
