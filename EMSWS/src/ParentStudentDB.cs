/*
 * Links parent records to a student through rows in eParentStudent, and removes a single
 * parent-student link. The constructor reads the configured database type once and creates only
 * the matching client. Each method then branches on that same string to open that client, run one
 * statement and close it in a finally block. Errors are logged and returned as -1 instead of being
 * thrown.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace EMSWS
{
    /// <summary>
    /// Summary description for ParentStudentDB
    /// </summary>
    public class ParentStudentDB
    {
        /// <summary>
        /// Only an exact, case-sensitive "MySQL" selects the MySQL client; any other value selects
        /// the SQL Server client.
        /// </summary>
        string dbtype;
        ALDA_Lib.SqlClient sql;
        ALDA_Lib.MySqlClient msql;

        /// <summary>
        /// Only one of sql and msql is created here and the other stays null, so every method must
        /// test dbtype the same way before using a client.
        /// </summary>
        public ParentStudentDB()
        {
            dbtype = AssemblyConfiguration.DBType();

            if (dbtype.Equals("MySQL"))
            {
                msql = new ALDA_Lib.MySqlClient(AssemblyConfiguration.ConnectionString(dbtype));
            }
            else
            {
                sql = new ALDA_Lib.SqlClient(AssemblyConfiguration.ConnectionString(dbtype));
            }
        }


        /// <summary>
        /// Inserts one row per parent ID, all for the same student, and returns the result of the
        /// last Execute call. An empty list returns -1 without running any statement, and a null
        /// list throws inside the try, which also gives -1.
        /// </summary>
        public int AddParentStudent(int[] thePIDList, int StudentID)
        {
            string theSQLString;
            int iRet;

            try
            {
                theSQLString = string.Empty;
                theSQLString = "INSERT INTO eParentStudent (";
                theSQLString += "ps_pa_id, ps_st_id ";
                theSQLString += ") VALUES ( ";
                theSQLString += "{0}, {1} ";
                theSQLString += ")";

                iRet = -1;
                if (thePIDList.Length > 0)
                {
                    // The loop stops at the first negative result, and that result is returned.
                    // For IDs {4, 9}, if the insert for 4 returns -1, parent 9 is never inserted.
                    for ( int i = 0; i < thePIDList.Length; i++ )
                    {
                        if (dbtype.Equals("MySQL"))
                        {
                            msql.Open();
                            iRet = msql.Execute(theSQLString, thePIDList[i], StudentID);
                        }
                        else
                        {
                            sql.Open();
                            iRet = sql.Execute(theSQLString, thePIDList[i], StudentID);
                        }

                        if (iRet < 0)
                        {
                            break;
                        }
                    }
                }
                return iRet;
            }
            catch (Exception e)
            {
                ALDA_Lib.LogError.Write(e.Message + "\r\n" + e.StackTrace);
                return -1;
            }
            finally
            {
                // Runs on every path, including the early returns, so whichever client was opened
                // is closed.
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
        /// Removes the link that matches both IDs and returns Execute's result without mapping it
        /// to 1 or -1.
        /// </summary>
        public int DeleteParentStudent ( int ParentID, int StudentID )
        {
            string theSQLString;
            int iRet;

            try
            {
                theSQLString = string.Empty;
                theSQLString = "Delete From eParentStudent ";
                theSQLString += "Where ps_pa_id = {0} ";
                theSQLString += "AND ps_st_id = {1} ";

                iRet = -1;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    iRet = msql.Execute(theSQLString, ParentID, StudentID);
                }
                else
                {
                    sql.Open();
                    iRet = sql.Execute(theSQLString, ParentID, StudentID);
                }

                return iRet;
            }
            catch (Exception e)
            {
                ALDA_Lib.LogError.Write(e.Message + "\r\n" + e.StackTrace);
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
