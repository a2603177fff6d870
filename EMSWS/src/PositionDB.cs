/*
 * Lists, adds and updates job positions in ePosition, and counts active employees per position.
 * Each method opens the client chosen by the configured database type and closes it in a finally
 * block. Lists come back as null when empty or on error, and writes come back as 1 or -1.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace EMSWS
{
    /// <summary>
    /// Summary description for PositionDB
    /// </summary>
    public class PositionDB
    {
        /// <summary>
        /// An exact "MySQL" selects msql; any other value selects sql, and only that client is
        /// constructed.
        /// </summary>
        string dbtype;
        ALDA_Lib.SqlClient sql;
        ALDA_Lib.MySqlClient msql;

        public PositionDB()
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
        /// Returns every column of every position in no stated order, or null when the table is
        /// empty or the query fails.
        /// </summary>
        public DataSet GetPositionList()
        {
            try
            {
                string theSQLString = string.Empty;
                theSQLString += "select * ";
                theSQLString += "from ePosition ";

                DataSet ds;

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    ds = msql.Query(theSQLString);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(theSQLString);
                }

                if (ds.Tables[0].Rows.Count > 0)
                {
                    return ds;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                ALDA_Lib.LogError.Write(e.Message + "\r\n" + e.StackTrace);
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
        /// Inserts a position with its name, description and minimum and maximum values. Execute's
        /// result is reduced to 1 when it is above zero and to -1 otherwise, including on an
        /// exception.
        /// </summary>
        public int AddPosition(Position aPosition)
        {
            string theSQLString;

            string PositionName;
            string PositionDescription;
            double PositionMinimum;
            double PositionMiaxmum;


            int iRet;

            try
            {
                theSQLString = "INSERT INTO ePosition (";
                theSQLString += "po_name, po_desc, po_min, po_max ";
                theSQLString += ") VALUES ( ";
                theSQLString += "{0}, {1}, {2}, {3} ";
                theSQLString += ")";

                // The two text fields go through Encode before substitution, while the numeric
                // minimum and maximum are passed as they are. Nothing here compares the minimum
                // with the maximum.
                PositionName = sql.Encode(aPosition.PositionName);
                PositionDescription = sql.Encode(aPosition.PositionDescription);
                PositionMinimum = aPosition.PositionMinimum;
                PositionMiaxmum = aPosition.PositionMiaxmum;


                iRet = -1;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    iRet = msql.Execute(theSQLString, PositionName, PositionDescription, PositionMinimum, PositionMiaxmum);
                }
                else
                {
                    sql.Open();
                    iRet = sql.Execute(theSQLString, PositionName, PositionDescription, PositionMinimum, PositionMiaxmum);
                }


                if (iRet > 0)
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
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

        /// <summary>
        /// Overwrites all four fields of the position with the matching po_id. Any Execute result
        /// of zero or less maps to -1, the same as an exception.
        /// </summary>
        public int UpdatePosition(Position aPosition)
        {
            string theSQLString = string.Empty;
            theSQLString = "UPDATE ePosition SET ";
            // {0} is the position ID, the first argument, and {1} to {4} are the new values in the
            // argument order used below.
            theSQLString += "po_Name = {1}, po_desc = {2}, po_min = {3}, po_max = {4} ";
            theSQLString += "WHERE po_id = {0} ";

            int PositionID;
            string PositionName;
            string PositionDescription;
            double PositionMinimum;
            double PositionMiaxmum;

            int iRet;

            try
            {
                PositionID = aPosition.PositionID;
                PositionName = sql.Encode(aPosition.PositionName);
                PositionDescription = sql.Encode(aPosition.PositionDescription);
                PositionMinimum = aPosition.PositionMinimum;
                PositionMiaxmum = aPosition.PositionMiaxmum;

                iRet = -1;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    iRet = msql.Execute(theSQLString, PositionID, PositionName, PositionDescription, PositionMinimum, PositionMiaxmum);
                }
                else
                {
                    sql.Open();
                    iRet = sql.Execute(theSQLString, PositionID, PositionName, PositionDescription, PositionMinimum, PositionMiaxmum);
                }


                if (iRet > 0)
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
            catch (Exception e)
            {
                ALDA_Lib.LogError.Write(e.Message + "\r\n" + e.StackTrace);
                return -1;
            }
            finally
            {
                // Closes the client on every path, including both early returns.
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
        /// Returns one row per position with the number of its employees whose em_status is 1. The
        /// left join keeps positions with no such employees, and the CASE turns their missing count
        /// into 0. With three active employees in position 1 and none in position 2, the rows are
        /// (1, name, 3) and (2, name, 0), ordered by po_id.
        /// </summary>
        public DataSet GetEmployeesByPosition()
        {
            try
            {
                string theSQLString = string.Empty;
                theSQLString += "SELECT po_id, po_name AS Position, ";
                theSQLString += "CASE when E.TotalEmployees IS NULL then 0 else E.TotalEmployees end AS TotalEmployees ";
                theSQLString += "FROM ePosition ";
                theSQLString += "LEFT JOIN ";
                theSQLString += "(SELECT em_po_id, count(em_id) AS TotalEmployees ";
                theSQLString += "FROM eEmployee ";
                // Employees are filtered and grouped inside the subquery before the join, so each
                // position meets at most one count row and is listed once.
                theSQLString += "WHERE em_status = 1 ";
                theSQLString += "GROUP BY em_po_id ";
                theSQLString += ") E ";
                theSQLString += "ON em_po_id = po_id ";
                theSQLString += "ORDER BY po_id ";

                DataSet ds;

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    ds = msql.Query(theSQLString);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(theSQLString);
                }

                // A result with no positions is returned as null, the same as a failure.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    return ds;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                ALDA_Lib.LogError.Write(e.Message + "\r\n" + e.StackTrace);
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




    }
}
