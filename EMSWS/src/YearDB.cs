/*
 * Tracks which years in the eYear table are current, using a point value per year, on either MySQL
 * or SQL Server as configured. Years with point 0 or 1 form the listed set. UpdateYear advances
 * one year's point; when that year reaches 2, the lowest-id year still at -1 is raised to 0. The
 * constructor picks one client from the configured type, and each method branches on the same type
 * string.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ALDA_Lib;

namespace EMSWS
{
    public class YearDB
    {
        string dbtype;
        SqlClient sql;
        MySqlClient msql;

        public YearDB()
        {
            dbtype = AssemblyConfiguration.DBType();
            if (dbtype.Equals("MySQL"))
                msql = new MySqlClient(AssemblyConfiguration.ConnectionString(dbtype));
            else
                sql = new SqlClient(AssemblyConfiguration.ConnectionString(dbtype));
        }

        /// <summary>
        /// Produces a quoted SQL literal for the year. On MySQL, backslashes and single quotes are
        /// each doubled and the result is wrapped in single quotes, so 20'10 becomes '20''10'.
        /// Otherwise the SQL Server client's Encode is used.
        /// </summary>
        private string QuoteYear(string theYear)
        {
            if (dbtype.Equals("MySQL"))
                return "'" + theYear.Replace("\\", "\\\\").Replace("'", "''") + "'";
            return sql.Encode(theYear);
        }

        public DataSet GetYearList()
        {
            try
            {
                string tsql = string.Empty;

                tsql += "select * ";
                tsql += "from eYear ";
                // Only points 0 and 1 are returned; years at -1 or 2 are excluded.
                tsql += "Where ye_point Between 0 AND 1 ";

                DataSet ds;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    ds = msql.Query(tsql);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(tsql);
                }

                // Returns null both when no year is in range and when an error occurs.
                if (ds.Tables[0].Rows.Count > 0)
                    return ds;
                else
                    return null;
            }
            catch (Exception e)
            {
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

        public int UpdateYear(string theYear)        
        {
            try
            {
                string tsql = string.Empty;
                tsql = "UPDATE eYear SET ";
                tsql += "ye_point = {1} ";
                tsql += "WHERE ye_year = {0} ";

                // GetYearPoint already returns the stored point plus one, so thePoint is the value
                // to write: a stored 0 becomes 1, and a stored 1 becomes 2.
                int thePoint = GetYearPoint(theYear);
                // A missing year, a stored -1 or a read failure all give a negative value and stop
                // the update.
                if (thePoint < 0)
                    return -1;

                // Reaching 2 takes this year out of the listed 0 to 1 range, so the earliest year
                // at -1 is moved to 0 before this year is written.
                if (thePoint == 2)
                    UpdateYearPoint();
            
                int result = -1;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    // Argument order follows the placeholders: {0} is the quoted year in the WHERE
                    // clause and {1} is the new point.
                    result = msql.Execute(tsql, QuoteYear(theYear), thePoint);
                }
                else
                {
                    sql.Open();
                    result = sql.Execute(tsql, QuoteYear(theYear), thePoint);
                }

                return result;
            }
            catch (Exception e)
            {
                LogError.Write(e.Message + "\r\n" + e.StackTrace);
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
        /// Reads the year's stored point and returns it plus one. It returns -1 when no row matches
        /// or an error occurs.
        /// </summary>
        private int GetYearPoint(string theYear)
        {
            try
            {
                string tsql = string.Empty;
                tsql = "Select ye_point From eYear ";
                tsql += "WHERE ye_year = {0} ";

                DataSet ds;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    ds = msql.Query(tsql, QuoteYear(theYear));
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(tsql, QuoteYear(theYear));
                }

                int result = -1;
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Parsing the value's text accepts whichever numeric type the provider
                    // returns. A non-numeric value throws and is reported as -1.
                    result = Int32.Parse(ds.Tables[0].Rows[0]["ye_point"].ToString());
                    // Only values of 0 or more are advanced, so a stored 1 returns 2, while a
                    // stored -1 stays -1 and reads as not updatable.
                    if (result > -1)
                        result += 1;
                }

                return result;
            }
            catch (Exception e)
            {
                LogError.Write(e.Message + "\r\n" + e.StackTrace);
                return -1;
            }
        }

        /// <summary>
        /// Moves the year with the smallest ye_id at -1 up to 0. If no year is at -1, the subquery
        /// yields NULL and no row changes. The connection it opens is closed by UpdateYear's
        /// finally block, and any exception propagates to UpdateYear's catch.
        /// </summary>
        private void UpdateYearPoint()
        {
            string tsql = string.Empty;
            tsql = "UPDATE eYear SET ";
            tsql += "ye_point = 0 ";
            tsql += "WHERE ye_id = ( ";
            tsql += "Select Min(ye_id) From eYear Where ye_point = -1) ";

            if (dbtype.Equals("MySQL"))
            {
                msql.Open();
                msql.Execute(tsql);
            }
            else
            {
                sql.Open();
                sql.Execute(tsql);
            }
        }
    }
}
