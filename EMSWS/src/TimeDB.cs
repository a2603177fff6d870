/*
 * Returns the whole eTime table as a single DataTable, using the MySQL or the other client
 * according to the configured database type. An empty table and a failed query both come back as
 * null, with the failure logged.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using ALDA_Lib;

namespace EMSWS
{
    public class TimeDB
    {
        /// <summary>
        /// Chosen in the constructor; only the matching client is created and used.
        /// </summary>
        string dbtype;
        ALDA_Lib.SqlClient sql;
        ALDA_Lib.MySqlClient msql;

        public TimeDB()
        {
            dbtype = AssemblyConfiguration.DBType();
            if (dbtype.Equals("MySQL"))
                msql = new MySqlClient(AssemblyConfiguration.ConnectionString(dbtype));
            else
                sql = new SqlClient(AssemblyConfiguration.ConnectionString(dbtype));
        }

        public DataTable GetTimeList()
        {
            string strSQL;
            DataSet theData;

            try
            {
                strSQL = string.Empty;
                strSQL += "select * ";
                strSQL += "from eTime ";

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

                // Only the first table of the DataSet is handed back.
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
    }
}
