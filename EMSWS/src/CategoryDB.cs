/*
 * Reads and writes rows of the eCategory table through one of two ALDA_Lib clients, chosen once in
 * the constructor from the configured database type. Every public method builds a query string
 * with numbered placeholders, opens the chosen client, runs the query and closes the client in a
 * finally block, so each call has its own open and close. Exceptions are logged through
 * ALDA_Lib.LogError and become a null or -1 return instead of propagating. Deletion is soft: rows
 * are marked with status 666, which the list query filters out, and deletion is refused while
 * items still reference the category.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;


namespace EMSWS
{
    public class CategoryDB
    {
        /// <summary>
        /// Set once in the constructor and compared against "MySQL" by every method to pick the
        /// client; the comparison is case-sensitive, and any other value selects the SqlClient
        /// path.
        /// </summary>
        string dbtype;
        /// <summary>
        /// Only one of sql and msql is constructed; the other stays null for the object's lifetime.
        /// </summary>
        ALDA_Lib.SqlClient sql;
        ALDA_Lib.MySqlClient msql;

        public CategoryDB()
        {
            dbtype = AssemblyConfiguration.DBType();

            if (dbtype.Equals("MySQL"))
                msql = new ALDA_Lib.MySqlClient(AssemblyConfiguration.ConnectionString(dbtype));
            else
                sql = new ALDA_Lib.SqlClient(AssemblyConfiguration.ConnectionString(dbtype));
        }

        /// <summary>
        /// Returns all categories not marked 666, ordered by name. Null comes back both when there
        /// are no rows and when the query fails, so a caller cannot tell the two apart.
        /// </summary>
        public DataTable GetCategoryList()
        {
            try
            {
                string qry = string.Empty;
                qry += "select * ";
                qry += "from eCategory ";
                qry += "WHERE ca_status <> 666 ";
                qry += "ORDER BY ca_name ";

                DataSet ds = new DataSet();
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    ds = msql.Query(qry);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(qry);
                }

                // Only the first table of the returned DataSet is used.
                if (ds.Tables[0].Rows.Count > 0)
                    return ds.Tables[0];
                else
                    return null;
            }
            catch (Exception e)
            {
                // The exception is logged with its stack trace and swallowed; the finally block
                // still runs and closes the client.
                ALDA_Lib.LogError.Write(e.Message + "\r\n" + e.StackTrace);
                return null;
            }
            finally
            {
                // Runs on success, on a null return and after an exception.
                if (dbtype.Equals("MySQL"))
                    msql.Close();
                else
                    sql.Close();
            }
        }

        /// <summary>
        /// Inserts a new category from its code, name and note; ca_id and ca_status are not
        /// supplied here. Returns Execute's result, or -1 on an exception.
        /// </summary>
        public int AddCategory(Category aCategory)
        {
            try
            {
                string qry = string.Empty;
                qry = "INSERT INTO eCategory (";
                qry += "ca_code, ca_name, ca_note ";
                qry += ") VALUES ( ";
                qry += "{0}, {1}, {2} ";
                qry += ")";

                // Each text value passes through sql.Encode before it is placed into a
                // placeholder.
                string ca_code = sql.Encode(aCategory.CategoryCode);
                string ca_name = sql.Encode(aCategory.CategoryName);
                string ca_note = sql.Encode(aCategory.CategoryNote);

                int result = -1;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    result = msql.Execute(qry, ca_code, ca_name, ca_note);
                }
                else
                {
                    sql.Open();
                    result = sql.Execute(qry, ca_code, ca_name, ca_note);
                }

                return result;
            }
            catch (Exception e)
            {
                ALDA_Lib.LogError.Write(e.Message + "\r\n" + e.StackTrace);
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
        /// Overwrites code, name and note of the row whose ca_id matches; returns Execute's result,
        /// or -1 on an exception.
        /// </summary>
        public int UpdateCategory(Category aCategory)
        {
            try
            {
                string qry = "UPDATE eCategory SET ";
                // Placeholder numbers follow the argument order given to Execute: {0} is the id,
                // and {1} to {3} are code, name and note.
                qry += "ca_code = {1}, ca_name = {2}, ca_note = {3} ";
                qry += "WHERE ca_id = {0} ";

                int id = aCategory.CategoryID;
                string ca_code = sql.Encode(aCategory.CategoryCode);
                string ca_name = sql.Encode(aCategory.CategoryName);
                string ca_note = sql.Encode(aCategory.CategoryNote);

                int result = -1;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    result = msql.Execute(qry, id, ca_code, ca_name, ca_note);
                }
                else
                {
                    sql.Open();
                    result = sql.Execute(qry, id, ca_code, ca_name, ca_note);
                }

                return result;
            }
            catch (Exception e)
            {
                ALDA_Lib.LogError.Write(e.Message + "\r\n" + e.StackTrace);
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
        /// Marks a category deleted by setting ca_status to 666 rather than removing the row.
        /// Returns -2 if the category still has items, -1 on an exception, otherwise Execute's
        /// result.
        /// </summary>
        public int DeleteCategory(int CategoryID)
        {
            try
            {
                string qry = "UPDATE eCategory SET ";
                qry += "ca_status = 666 ";
                qry += "WHERE ca_id = {0} ";

                // The item check runs before this object opens a connection; any non-null DataSet
                // from ItemDB counts as the category being in use.
                ItemDB item = new ItemDB();
                DataSet ds = item.GetItemListByCategory(CategoryID);
                if (ds != null)
                    return -2;

                int result = -1;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    result = msql.Execute(qry, CategoryID);
                }
                else
                {
                    sql.Open();
                    result = sql.Execute(qry, CategoryID);
                }

                return result;
            }
            catch (Exception e)
            {
                ALDA_Lib.LogError.Write(e.Message + "\r\n" + e.StackTrace);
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
        /// Returns the one row with the given ca_id, or null when none or several match, or on an
        /// exception. Status is not filtered, so a category marked 666 is still returned.
        /// </summary>
        public DataRow GetCategoryDetails(int CategoryID)
        {
            try
            {
                string qry = "SELECT * ";
                qry += "FROM eCategory ";
                qry += "WHERE ca_id = {0} ";

                DataSet ds = new DataSet();
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    ds = msql.Query(qry, CategoryID);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(qry, CategoryID);
                }

                if (ds.Tables[0].Rows.Count == 1)
                    return ds.Tables[0].Rows[0];
                else
                    return null;
            }
            catch (Exception e)
            {
                ALDA_Lib.LogError.Write(e.Message + "\r\n" + e.StackTrace);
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
