/*
 * Reads, adds, renames and deletes rows of the eTitle table on MySQL or SQL Server. The
 * constructor creates one client from the configured database type, and every method opens that
 * client, runs one statement and closes it in a finally block. Reads return null on no match or on
 * error. Writes return the Execute result, or -1 after logging an exception with its stack trace.
 */
namespace EMSWS
{
    using System;
    using System.Data;

    using ALDA_Lib;
    using System.Web.Configuration;

    /// <summary>
    /// Educational Management System (TELLERA)
    /// The namespace for Title
    /// </summary>
    public class TitleDB
    {
        /*
         * Summary of Title
         */
        private string dbtype; // Type of Database Client
        /// <summary>
        /// Only one of these two clients is created, chosen by dbtype; the other stays null.
        /// </summary>
        private SqlClient sql; // SQL class for mssql database
        private MySqlClient msql; // SQL class for mysql database

        /// <summary>
        /// Initializes a new instance of the <see cref="TitleDB"/> class.
        /// </summary>
        public TitleDB()
        {
            dbtype = AssemblyConfiguration.DBType();
            // Equals is case-sensitive, so only the exact text MySQL selects MySqlClient; every
            // other value uses SqlClient, and a null DBType result would throw.
            if (dbtype.Equals("MySQL"))
            {
                msql = new MySqlClient(AssemblyConfiguration.ConnectionString(dbtype));
            }
            else
            {
                sql = new SqlClient(AssemblyConfiguration.ConnectionString(dbtype));
            }
        }

        /// <summary>
        /// Gets the title list.
        /// </summary>
        /// <returns>The title data.</returns>
        public DataTable GetTitleList()
        {
            try
            {
                string sqlText = string.Empty;
                sqlText += "select * ";
                // All titles in tl_id order. An empty table and a failed query both come back as
                // null, so callers must handle null before binding or iterating.
                sqlText += "from eTitle ORDER BY tl_id";
                DataSet dsQuery;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    dsQuery = msql.Query(sqlText);
                }
                else
                {
                    sql.Open();
                    dsQuery = sql.Query(sqlText);
                }

                if (dsQuery.Tables[0].Rows.Count > 0)
                {
                    return dsQuery.Tables[0];
                }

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
        /// Gets the title details.
        /// </summary>
        /// <param name="TitleID">The value of TitleID.</param>
        /// <returns>The title data.</returns>
        public DataRow GetTitleDetails(int TitleID)
        {
            try
            {
                string sqlText = string.Empty;
                sqlText += "select * ";
                sqlText += "from eTitle WHERE tl_id = {0} ";
                DataSet dsQuery;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    dsQuery = msql.Query(sqlText, TitleID);
                }
                else
                {
                    sql.Open();
                    dsQuery = sql.Query(sqlText, TitleID);
                }

                // Only a single match is returned; a tl_id with no row gives null.
                if (dsQuery.Tables[0].Rows.Count == 1)
                {
                    return dsQuery.Tables[0].Rows[0];
                }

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
        /// Adds the new title.
        /// </summary>
        /// <param name="aTitle">The value of aTitle.</param>
        /// <returns>The value of success.</returns>
        public int AddNewTitle(Title aTitle)
        {
            try
            {
                string sqlText = string.Empty; // String for sql
                sqlText = "INSERT INTO eTitle ";
                sqlText += "(tl_title) VALUES ( {0}) ";
                // The title text goes through Encode before being placed into the statement, and
                // Execute's result is returned as is.
                string title = sql.Encode(aTitle.TitleName);
                int result = -1;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    result = msql.Execute(sqlText, title);
                }
                else
                {
                    sql.Open();
                    result = sql.Execute(sqlText, title);
                }
                return result;
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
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
        /// Updates the title.
        /// </summary>
        /// <param name="aTitle">The value of aTitle.</param>
        /// <returns>The value of success.</returns>
        public int UpdateTitle(Title aTitle)
        {
            try
            {
                string sqlText = string.Empty;
                sqlText = "UPDATE eTitle SET ";
                // {0} is TitleID and {1} the encoded name, matching the order of the Execute
                // arguments, so a TitleID with no row returns 0.
                sqlText += "tl_title = {1} WHERE tl_id = {0} ";
                int TitleID = aTitle.TitleID;
                string title = sql.Encode(aTitle.TitleName);
                int result = -1;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    result = msql.Execute(sqlText, TitleID, title);
                }
                else
                {
                    sql.Open();
                    result = sql.Execute(sqlText, TitleID, title);
                }
                return result;
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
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
        /// Deletes the title.
        /// </summary>
        /// <param name="TitleID">The value of TitleID.</param>
        /// <returns>The value of success.</returns>
        public int DeleteTitle(int TitleID)
        {
            try
            {
                string sqlText = string.Empty;
                sqlText = "DELETE eTitle WHERE tl_id = {0} ";
                int result = -1;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    // The two branches send different text: the SqlClient path uses sqlText with a
                    // {0} placeholder, while the MySqlClient path passes its own statement with an
                    // @p0 marker. Both take TitleID as the only value.
                    result = msql.Execute("DELETE FROM eTitle WHERE tl_id = @p0", TitleID);
                }
                else
                {
                    sql.Open();
                    result = sql.Execute(sqlText, TitleID);
                }
                return result;
            }
            catch (Exception ex)
            {
                // As in the other write methods here, errors are logged with message and stack
                // trace and reported as -1.
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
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
