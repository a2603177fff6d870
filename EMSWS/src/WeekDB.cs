/*
 * Maintains a numbered list of weeks in the eWeek table, on either MySQL or SQL Server depending
 * on the configured database type. The constructor reads that type once and creates only the
 * matching client, and each method branches on the same string to choose it. New weeks take the
 * highest existing id plus one, and deletion removes the highest id, so the table grows and
 * shrinks at its end. GetWeekList, AddWeek and DeleteWeek close the connection in a finally block,
 * and failures are logged and reported as null or -1.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ALDA_Lib;

namespace EMSWS
{
    public class WeekDB
    {
        /// <summary>
        /// Holds the configured type. The exact string "MySQL" selects the MySQL client; any other
        /// value selects the SQL Server client.
        /// </summary>
        string dbtype;
        /// <summary>
        /// Only one of the two clients is created and the other stays null, so dbtype must be
        /// tested before either is used.
        /// </summary>
        SqlClient sql;
        MySqlClient msql;

        public WeekDB()
        {
            dbtype = AssemblyConfiguration.DBType();
            if (dbtype.Equals("MySQL"))
                msql = new MySqlClient(AssemblyConfiguration.ConnectionString(dbtype));
            else
                sql = new SqlClient(AssemblyConfiguration.ConnectionString(dbtype));
        }

        /// <summary>
        /// Returns every week ordered by wk_id.
        /// </summary>
        public DataTable GetWeekList()
        {
            try
            {
                string tsql = string.Empty;
                tsql += "select * from eWeek ";
                tsql += "ORDER BY wk_id ";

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

                // A table with no rows yields null, the same value returned on failure.
                if (ds.Tables[0].Rows.Count > 0)
                    return ds.Tables[0];
                else
                    return null;
            }
            catch (Exception e)
            {
                LogError.Write(e.Message + "\r\n" +  e.StackTrace);
                return null;
            }
            finally
            {
                // The finally block runs after the returned value is computed, so the connection
                // closes on success, on an empty result and on an exception.
                if (dbtype.Equals("MySQL"))
                    msql.Close();
                else
                    sql.Close();
            }
        }

        /// <summary>
        /// Adds weeks one at a time and returns the result of the last AddWeek call. Adding stops
        /// at the first negative result: with NoWeeks = 3 and the second insert failing, one week
        /// stays added and -1 is returned.
        /// </summary>
        public int AddWeeks(int NoWeeks)
        {
            // Zero or negative counts are rejected before any database work.
            if (NoWeeks < 1)
                return -1;

            int result = -1;
            for (int i = 0; i < NoWeeks; i++)
            {
                result = AddWeek();
                if (result < 0)
                    break;
            }

            return result;
        }

        public int AddWeek()
        {
            try
            {
                string tsql = string.Empty;
                tsql = "INSERT INTO eWeek (";
                tsql += "wk_id, wk_week ) VALUES ( {0}, {1} )";

                int result = -1;
                // If the highest wk_id is 12, the new week gets id 13.
                int id = GetWeekID() + 1;
                // The label is the value of the "9.Week" key, a space, then the id, for example
                // "<value> 13".
                string Week = Helper.GetValueByKey("9.Week") + " " + id;
                // When the Language key is "cn", the key's value is instead used as a format
                // string with {0} taking the id, so the number can sit inside the text rather than
                // after it.
                if (Helper.GetValueByKey("Language").Equals("cn"))
                    Week = string.Format(Helper.GetValueByKey("9.Week"), id);

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    result = msql.Execute(tsql, id, sql.Encode(Week));
                }
                else
                {
                    sql.Open();
                    // {0} receives the numeric id and {1} the encoded label.
                    result = sql.Execute(tsql, id, sql.Encode(Week));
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
        /// Returns the current highest wk_id, or 0 when it cannot be read. AddWeek adds 1 to get a
        /// new id, and DeleteWeek deletes this id directly.
        /// </summary>
        private int GetWeekID()
        {
            try
            {
                string tsql = string.Empty;
                tsql += "select max(wk_id) as ID from eWeek ";
           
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

                // On an empty table MAX returns one NULL row. The int cast throws on it, and the
                // catch turns that into 0, so the first week gets id 1.
                if (ds.Tables[0].Rows.Count == 1)
                    return (int)ds.Tables[0].Rows[0]["ID"];
                else
                    return 0;
            }
            catch (Exception e)
            {
                LogError.Write(e.Message + "\r\n" + e.StackTrace);
                return 0;
            }
        }

        public int DeleteWeek()
        {
            try
            {
                string tsql = string.Empty;
                tsql = "DELETE FROM eWeek ";
                tsql += "WHERE wk_id = {0} ";

                int result = -1;
                int id = GetWeekID();
                // Ids below 1, including the 0 returned for an empty table or a read failure, mean
                // there is nothing to delete.
                if (id < 1)
                    return -1;
            
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    result = msql.Execute(tsql, id);
                }
                else
                {
                    sql.Open();
                    result = sql.Execute(tsql, id);
                }

                // Returns the value Execute reports for the delete.
                return result;
            }
            catch (Exception e)
            {
                LogError.Write(e.Message + "\r\n" +  e.StackTrace);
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
