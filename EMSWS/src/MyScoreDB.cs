/*
 * Reads one student's scores in one class, one row per eScore record, joined to the offer and
 * subject it belongs to. The constructor builds only the client for the configured type.
 * GetMyScoreListByStudent uses that client and returns the first table itself rather than the
 * DataSet, or null when nothing matches or after logging an exception.
 */
using System;
using System.Data;
using System.Linq;
using ALDA_Lib;

namespace EMSWS
{
    /// <summary>
    /// MyScoreDB.cs
    /// The CLASS for handling the eScore database in our database.
    /// It will handle that all of the processes about the database table structure of the SCORE table.
    /// </summary>
    public class MyScoreDB
    {
        #region declare
            string dbtype;
            SqlClient sql;
            MySqlClient msql;
        #endregion

        public MyScoreDB()
        {
            this.dbtype = AssemblyConfiguration.DBType();
            if (dbtype.Equals("MySQL")){
                this.msql = new MySqlClient(AssemblyConfiguration.ConnectionString(dbtype));
            }else{
                this.sql = new SqlClient(AssemblyConfiguration.ConnectionString(dbtype));
            }
        }

        /// <summary>
        /// StudentID fills {0} and ClassID fills {1}, in the order they are passed to Query.
        /// </summary>
        public DataTable GetMyScoreListByStudent(int StudentID, int ClassID)
        {
            try
            {
                #region string

                string str;
                str = string.Empty;
                // su_name stays NULL when the offer's subject has no eSubject row, since no CASE
                // replaces it here.
                str += "Select su_name, of_id, of_type, sc_sFinal, sc_final, sc_totalText ";
                str += "from eScore ";
                    str += "left outer join eOffer on sc_of_id = of_id ";
                    str += "left outer join eSubject on of_su_id = su_id ";
                        str += "Where sc_st_id = {0} ";
                        // Scores whose offer is missing have NULL of_cl_id and fail this test, so
                        // the offer join behaves as an inner match.
                        str += "AND of_cl_id = {1} ";
                #endregion

                #region sql

                DataSet ds;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    ds = msql.Query(str, StudentID, ClassID);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(str, StudentID, ClassID);
                }


                #endregion

                #region if else

                // Unlike the DataSet methods, callers get the DataTable directly.
                if (ds.Tables[0].Rows.Count > 0)
                    return ds.Tables[0];
                else
                    return null;

                #endregion
            }
            catch (Exception e)
            {
                // A failure is logged and returned as null, the same as an empty result.
                LogError.Write(e.Message + "\r\n" + e.StackTrace);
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
