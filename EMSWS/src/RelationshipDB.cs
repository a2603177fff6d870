/*
 * Manages the relationship types stored in eRelationship: listing them, fetching one, adding,
 * renaming and deleting. The constructor creates only the client that matches the configured
 * database type. Each method opens that client, runs one statement and closes it in a finally
 * block. Reads return null when nothing suitable is found or on error. Writes return 1 when
 * Execute's result is above zero and -1 otherwise, with exceptions logged instead of thrown.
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
    /// Summary description for RelationshipDB
    /// </summary>
    public class RelationshipDB
    {
        /// <summary>
        /// An exact "MySQL" selects msql; any other value selects sql, so only one of the two is
        /// non-null.
        /// </summary>
        string dbtype;
        ALDA_Lib.SqlClient sql;
        ALDA_Lib.MySqlClient msql;

        public RelationshipDB()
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
        /// Returns all relationship rows ordered by rs_id, or null when there are none or the query
        /// fails.
        /// </summary>
        public DataSet GetRelationshipList()
        {
            try
            {
                string theSQLString = string.Empty;
                theSQLString += "select * ";
                theSQLString += "from eRelationship ORDER BY rs_id";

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

                // An empty table gives null, so callers test for null instead of zero rows.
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
        /// Returns the DataSet only when exactly one row has this rs_id. No match, or more than
        /// one, gives null, so a caller that gets a result can read row 0 directly.
        /// </summary>
        public DataSet GetRelationshipDetails(int RelationID)
        {
            string theSQLString;
            DataSet ds;

            try
            {
                theSQLString = string.Empty;
                theSQLString += "select * ";
                theSQLString += "from eRelationship WHERE rs_id = {0} ";

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    ds = msql.Query(theSQLString, RelationID);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(theSQLString, RelationID);
                }

                if (ds.Tables[0].Rows.Count == 1)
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
        /// Inserts a relationship holding only its rs_relation text, and returns 1 when Execute's
        /// result is above zero, otherwise -1.
        /// </summary>
        public int AddNewRelationship(Relationship aRelationship)
        {
            string theSQLString;

            string FTitle;
            string FDescription;
            int iRet;

            try
            {
                FTitle = string.Empty;
                FDescription = string.Empty;

                theSQLString = "INSERT INTO eRelationship ";
                theSQLString += "(rs_relation) VALUES ( {0}) ";

                // The relation text goes through Encode before it is substituted for {0}.
                FTitle = sql.Encode(aRelationship.Relation);

                iRet = -1;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    iRet = msql.Execute(theSQLString, FTitle);
                }
                else
                {
                    sql.Open();
                    iRet = sql.Execute(theSQLString, FTitle);
                }


                // Any result of zero or less is reported as -1, the same code an exception
                // produces, so callers cannot tell the two apart.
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
        /// Replaces the rs_relation text of the row whose rs_id matches the given relation ID.
        /// </summary>
        public int UpdateRelationship(Relationship aRelationship)
        {
            string theSQLString;

            int iRelationID;
            string FNews;

            int iRet;

            try
            {
                theSQLString = "UPDATE eRelationship SET ";
                // {1} is the new text and {0} the ID, matching the argument order iRelationID,
                // FNews passed below.
                theSQLString += "rs_relation = {1} WHERE rs_id = {0} ";

                iRelationID = aRelationship.RelationID;
                FNews = sql.Encode(aRelationship.Relation);

                iRet = -1;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    iRet = msql.Execute(theSQLString, iRelationID, FNews);
                }
                else
                {
                    sql.Open();
                    iRet = sql.Execute(theSQLString, iRelationID, FNews);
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
        /// Deletes the relationship with this rs_id. It returns 1 when Execute's result is above
        /// zero and -1 for zero, a negative result or an exception.
        /// </summary>
        public int DeleteRelationship(int RelationID)
        {
            string theSQLString;
            int iRet;

            try
            {
                theSQLString = "DELETE FROM eRelationship WHERE rs_id = {0} ";

                iRet = -1;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    iRet = msql.Execute(theSQLString, RelationID);
                }
                else
                {
                    sql.Open();
                    iRet = sql.Execute(theSQLString, RelationID);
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
                // Closes the client opened above on every path, including the returns inside the
                // try and the catch.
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
