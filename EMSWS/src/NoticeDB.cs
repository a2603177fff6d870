/*
 * Reads and writes rows of the eNotice table against either MySQL or SQL Server, chosen once in
 * the constructor from configuration. Three read methods join eNotice to eEmployee twice to add
 * the creator's and modifier's names as CreatedBy and ModifiedBy, and they differ only in how they
 * filter. Two write methods turn a Notice object into an INSERT or an UPDATE. Each method opens
 * the chosen client, runs one statement and closes it in finally, so no connection is held between
 * calls. Failures are logged and reported as null or -1 rather than thrown.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ALDA_Lib;
using EMSWS;
using System.Security.Cryptography;

namespace EMSWS
{
    public class NoticeDB
    {

        private const string c_RegistryKey = @"Software\Alda\SMS";

        /// <summary>
        /// Only the exact text "MySQL" selects msql; any other value uses sql, and only the
        /// matching client is ever created.
        /// </summary>
        private string dbtype = string.Empty;
        private SqlClient sql;
        private MySqlClient msql;

        public NoticeDB()
        {

            dbtype = AssemblyConfiguration.DBType();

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
        /// Lists every notice except those with status 666 whose end date is not more than a day
        /// past, newest id first; returns null when nothing matches or a query fails.
        /// </summary>
        public DataTable GetNoticeList()
        {
            try
            {
                string strSQL = string.Empty;

                strSQL += "select eNotice.*, E1.em_name as CreatedBy, E2.em_name as ModifiedBy ";
                strSQL += "from eNotice ";
                strSQL += "Left outer join eEmployee E1 ON no_createdBy = E1.em_id ";
                strSQL += "Left outer join eEmployee E2 ON no_modifiedBy = E2.em_id ";
                strSQL += "where no_status <> 666 ";

                // A notice stays listed until a day after its end date.
                if (dbtype.Equals("MySQL"))
                {
                    // The write methods below store dates as yyyy-MM-dd, so an end date of the 9th
                    // is midnight at the start of the 9th. That passes this test while now is
                    // before midnight at the start of the 10th, which keeps the notice listed
                    // through its whole end day.
                    strSQL += "AND no_endDate >= NOW() - INTERVAL 1 DAY ";
                }
                else
                {
                    strSQL += "AND no_endDate >= getDate() - 1 ";
                }
                // no_priority only orders notices that share the same no_id.
                strSQL += "ORDER BY no_id DESC, no_priority ASC ";

                DataSet ds = new DataSet();

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    ds = msql.Query(strSQL);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(strSQL);
                }

                // An empty result gives null, not an empty table, so callers must check for null.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    return ds.Tables[0];
                }
                else
                {
                    return null;
                }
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
        /// Lists only notices with status 1 whose date range covers now, with the same one-day
        /// margin on both sides.
        /// </summary>
        public DataTable GetActivateNoticeList()
        {
            try
            {
                string strSQL = string.Empty;

                strSQL += "select eNotice.*, E1.em_name as CreatedBy, E2.em_name as ModifiedBy ";
                strSQL += "from eNotice ";
                strSQL += "Left outer join eEmployee E1 ON no_createdBy = E1.em_id ";
                strSQL += "Left outer join eEmployee E2 ON no_modifiedBy = E2.em_id ";
                strSQL += "where no_status = 1 ";
                // A notice shows from a day before its start date until a day after its end date.
                if (dbtype.Equals("MySQL"))
                {
                    // A start date of the 11th (midnight) passes once now reaches midnight at the
                    // start of the 10th, so a notice appears one full day before its start date.
                    strSQL += "AND no_staDate <= NOW() + INTERVAL 1 DAY AND no_endDate >= NOW() - INTERVAL 1 DAY ";
                }
                else
                {
                    strSQL += "AND no_staDate <= getDate() + 1 AND no_endDate >= getDate() - 1 ";
                }
                // Priority only breaks ties on no_id and sorts highest first here, the opposite of
                // GetNoticeList.
                strSQL += "ORDER BY no_id DESC, no_priority DESC ";

                DataSet ds = new DataSet();

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    ds = msql.Query(strSQL);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(strSQL);
                }

                if (ds.Tables[0].Rows.Count > 0)
                {
                    return ds.Tables[0];
                }
                else
                {
                    return null;
                }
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
        /// Returns the single row for NoticeID with creator and modifier names; zero rows, more
        /// than one row, or a failure all give null.
        /// </summary>
        public DataRow GetNoticeDetails(int NoticeID)
        {
            string strSQL = string.Empty;

            try
            {

                strSQL += "select eNotice.*, E1.em_name as CreatedBy, E2.em_name as ModifiedBy ";
                strSQL += "from eNotice ";
                strSQL += "Left outer join eEmployee E1 ON no_createdBy = E1.em_id ";
                strSQL += "Left outer join eEmployee E2 ON no_modifiedBy = E2.em_id ";
                strSQL += "WHERE no_id = {0} ";

                DataSet ds = new DataSet();

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    ds = msql.Query(strSQL, NoticeID);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(strSQL, NoticeID);
                }

                // Only exactly one row counts as found; any other count returns null.
                if (ds.Tables[0].Rows.Count == 1)
                {
                    return ds.Tables[0].Rows[0];
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                // After logging, control leaves the try and falls to the final return null.
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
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

            // Reached only after an exception, since every path through the try returns.
            return null;
        }

        /// <summary>
        /// Inserts a new notice and returns the result of Execute, or -1 after a logged failure.
        /// The eleven placeholders are filled in argument order.
        /// </summary>
        public int AddNotice(Notice aNotice)
        {
            string modifyDateVal = string.Empty;
            string createDateVal = string.Empty;

            try
            {
                string strSQL = string.Empty;
                strSQL = "INSERT INTO eNotice (";
                strSQL += "no_title, no_desc, no_body, no_staDate, no_endDate, no_createDate, no_createdBy, ";
                strSQL += "no_modifyDate, no_modifiedBy, no_priority, no_status ";
                strSQL += ") VALUES ( ";
                strSQL += "{0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}, {10} ";
                strSQL += ")";

                string no_title = sql.Encode(aNotice.NoticeTitle);
                string no_desc = sql.Encode(aNotice.NoticeDescription);
                string no_body = sql.Encode(aNotice.NoticeBody);
                // The date is turned into text and parsed back, then written as yyyy-MM-dd, so any
                // time of day is dropped and only the calendar date is stored.
                string no_staDate = sql.Encode(DateTime.Parse(aNotice.NoticeStartDate.ToString()).ToString("yyyy-MM-dd"));
                string no_endDate = sql.Encode(DateTime.Parse(aNotice.NoticeEndDate.ToString()).ToString("yyyy-MM-dd"));
                int no_createdBy = aNotice.NoticeCreatedBy;
                int no_modifiedBy = aNotice.NoticeModifiedBy;
                int no_priority = aNotice.NoticePriority;
                // Every new notice starts with status 1, so it already passes the status test in
                // GetActivateNoticeList.
                int no_status = 1;
                int insertResult = -1;

                if (dbtype.Equals("MySQL"))
                {
                    // The create and modify dates are passed as the text of the database's own
                    // time function, unencoded unlike the text fields, and both are given the same
                    // expression.
                    modifyDateVal = "now()";
                    createDateVal = "now()";
                    msql.Open();

                    insertResult = msql.Execute(
                        strSQL, no_title, no_desc, no_body, no_staDate, no_endDate, createDateVal,
                        no_createdBy, modifyDateVal, no_modifiedBy, no_priority, no_status
                        );
                }
                else
                {
                    modifyDateVal = "getDate()";
                    createDateVal = "getDate()";
                    sql.Open();

                    insertResult = sql.Execute(
                        strSQL, no_title, no_desc, no_body, no_staDate, no_endDate, createDateVal,
                        no_createdBy, modifyDateVal, no_modifiedBy, no_priority, no_status
                        );
                }


                // Passes on whatever Execute returned; -1 is used only by the catch and as the
                // starting value.
                return insertResult;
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
        /// Overwrites every editable field of the notice with id NoticeID, stamps the modify time
        /// and modifier, and returns Execute's result or -1 on failure. The create date and creator
        /// are left untouched.
        /// </summary>
        public int UpdateNotice(Notice aNotice)
        {
            string modifyDateVal = string.Empty;

            try
            {
                string strSQL = "UPDATE eNotice SET ";
                strSQL += "no_title = {1}, no_desc = {2}, no_body = {3}, no_staDate = {4}, no_endDate = {5}, ";
                strSQL += "no_modifyDate = {6}, no_modifiedBy = {7}, no_priority = {8}, no_status = {9} ";
                // no_id is {0} even though it comes last in the text, so the arguments below must
                // follow the placeholder numbers rather than their order in the statement.
                strSQL += "WHERE no_id = {0} ";

                int no_id = aNotice.NoticeID;
                string no_title = sql.Encode(aNotice.NoticeTitle);
                string no_desc = sql.Encode(aNotice.NoticeDescription);
                string no_body = sql.Encode(aNotice.NoticeBody);
                string no_staDate = sql.Encode(DateTime.Parse(aNotice.NoticeStartDate.ToString()).ToString("yyyy-MM-dd"));
                string no_endDate = sql.Encode(DateTime.Parse(aNotice.NoticeEndDate.ToString()).ToString("yyyy-MM-dd"));
                int no_modifiedBy = aNotice.NoticeModifiedBy;
                int no_priority = aNotice.NoticePriority;
                // Status is taken from the Notice, so an update can change it; for example,
                // setting 666 drops the notice from GetNoticeList, and any value other than 1
                // drops it from GetActivateNoticeList.
                int no_status = aNotice.NoticeStatus;
                int updateResult = -1;

                if (dbtype.Equals("MySQL"))
                {
                    modifyDateVal = "now()";
                    msql.Open();

                    updateResult = msql.Execute(
                        strSQL, no_id, no_title, no_desc, no_body, no_staDate, no_endDate, modifyDateVal,
                        no_modifiedBy, no_priority, no_status
                        );
                }
                else
                {
                    modifyDateVal = "getDate()";
                    sql.Open();

                    updateResult = sql.Execute(
                        strSQL, no_id, no_title, no_desc, no_body, no_staDate, no_endDate, modifyDateVal,
                        no_modifiedBy, no_priority, no_status
                        );
                }

                return updateResult;
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return -1;
            }
            finally
            {
                // Closes the client opened in the branch above, whether the update returned
                // normally or failed.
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
