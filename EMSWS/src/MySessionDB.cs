/*
 * Returns the timetable sessions of one class on one day template, with subject and teacher names,
 * from the client chosen by the configured database type. The constructor creates only that
 * client. GetMySessionListByClassDay opens it, runs a single query and closes it in finally. It
 * returns the first table, or null for no rows or after logging an exception.
 */
using System;
using System.Data;
using System.Linq;
using ALDA_Lib;

namespace EMSWS
{
    /// <summary>
    /// MySessionDB.cs
    /// The CLASS for handling the eSession database in our database.
    /// It will handle that all of the processes about the database table structure of the SESSION table.
    /// </summary>
    public class MySessionDB
    {
        #region declare
            string dbtype;
            SqlClient sql;
            MySqlClient msql;
        #endregion

        public MySessionDB()
        {
            this.dbtype = AssemblyConfiguration.DBType();
            if (dbtype.Equals("MySQL")){
                this.msql = new MySqlClient(AssemblyConfiguration.ConnectionString(dbtype));
            }else{
                this.sql = new SqlClient(AssemblyConfiguration.ConnectionString(dbtype));
            }
        }

        /// <summary>
        /// ClassID fills {0} against ti_cl_id, and DayTempID fills {1} against dy_dp_id.
        /// </summary>
        public DataTable GetMySessionListByClassDay(int ClassID, int DayTempID)
        {
            try
            {
                #region string

                string str;
                str = string.Empty;
                str += "select sn_id, sn_staTime, sn_endTime, dy_dp_id, sn_ts_id, ";
                // Sessions with no offer, subject or employee show '-' rather than NULL for
                // subject and teacher.
                str += "case when su_name IS NULL then '-' else su_name end as subject, ";
                str += "case when em_name IS NULL then '-' else em_name end as teacher ";
                    str += "from eSession ";
                        str += "Left outer join eOffer ON sn_of_id = of_id ";
                        str += "Left outer join eSubject ON of_su_id = su_id ";
                        str += "Left outer join eEmployee ON of_em_id = em_id ";
                    str += "Left outer join eDay ON sn_dy_id = dy_id ";
                        str += "Left outer join eTimetable ON dy_ti_id = ti_id ";
                    // Because the WHERE tests timetable and day columns, sessions with no matching
                    // day or timetable row are dropped.
                    str += "where ti_cl_id = {0} ";
                        str += "and dy_dp_id = {1} ";
                        // Only sessions whose timetable has ti_status = 1 are returned.
                        str += "and ti_status = 1 ";
                #endregion

                #region sql

                DataSet ds;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    ds = msql.Query(str, ClassID, DayTempID);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(str, ClassID, DayTempID);
                }

                #endregion
                

                #region if else

                // No sessions for that class and day gives null.
                if(ds.Tables[0].Rows.Count > 0)
                    return ds.Tables[0];
                else
                    return null;

                #endregion

            }
            catch (Exception e)
            {
                // Errors are logged and reported as null, like an empty day.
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
