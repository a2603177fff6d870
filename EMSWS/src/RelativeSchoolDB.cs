/*
 * Reads and writes rows of the eRelativeSchool table, either as a whole list, by id, or filtered
 * through the eGradeSchool link table by grade, and inserts or updates single schools. The
 * constructor reads the configured database type once and builds only the matching client,
 * MySqlClient or SqlClient. Every method then checks that type again, opens that client, runs one
 * SQL text with positional {n} placeholders, and closes the client in a finally block. Read
 * methods return a DataSet only when the first table has rows and return null otherwise.
 * Exceptions are logged through LogError and turned into null or -1 instead of being rethrown.
 */
using System;
using System.Data;
using ALDA_Lib;

namespace EMSWS
{
    /// <summary>
    /// One instance holds one client object that every method opens and closes around its own
    /// query, so calls on the same instance share that object.
    /// </summary>
    public class RelativeSchoolDB
    {
        #region Declaration
        /// <summary>
        /// Compared with the exact, case-sensitive text "MySQL" in every method; any other value,
        /// for example "mysql", takes the SqlClient path.
        /// </summary>
        private string dbtype;
        /// <summary>
        /// Only one of sql and msql is created in the constructor, depending on dbtype; the other
        /// stays null for the life of the instance.
        /// </summary>
        SqlClient sql;
        MySqlClient msql;
        #endregion

        #region Constructor, Destructor
        public RelativeSchoolDB()
        {
            // Runs before anything else, because the connection string is looked up by this same
            // type value; a null result would make the Equals call below throw.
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
        #endregion

        #region Functions
        #region RelativeSchool

        /// <summary>
        /// Returns every row of eRelativeSchool regardless of status, or null when the table is
        /// empty or the query fails.
        /// </summary>
        public DataSet GetRelativeSchoolList()
        {
            try
            {
                string sSQL = string.Empty;

                sSQL += "select * ";
                sSQL += "from eRelativeSchool ";

                DataSet dsSql;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    dsSql = msql.Query(sSQL);
                }
                else
                {
                    sql.Open();
                    dsSql = sql.Query(sSQL);
                }

                // Only the first table is checked; an empty result and a failed query both come
                // back as null, so callers cannot tell them apart.
                if (dsSql.Tables[0].Rows.Count > 0)
                {
                    return dsSql;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                // Message and stack trace are joined with CRLF so the log keeps them on separate
                // lines.
                LogError.Write(ex.Message + "\r\n" +
                                ex.StackTrace);
                return null;
            }
            finally
            {
                // Runs on success, on an early return and after a caught exception alike, so the
                // client is always closed once the method leaves.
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
        /// Returns the row or rows whose rs_id equals the given id, or null when none match or the
        /// query fails.
        /// </summary>
        public DataSet GetRelativeSchoolDetails(int RelativeSchoolID)
        {
            try
            {
                string sSQL = string.Empty;

                sSQL += "select * ";
                sSQL += "from eRelativeSchool ";
                // The {0} placeholder is filled with RelativeSchoolID, the only argument passed
                // after the SQL text.
                sSQL += "Where rs_id = {0} ";

                DataSet dsSql;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    dsSql = msql.Query(sSQL, RelativeSchoolID);
                }
                else
                {
                    sql.Open();
                    dsSql = sql.Query(sSQL, RelativeSchoolID);
                }

                if (dsSql.Tables[0].Rows.Count > 0)
                {
                    return dsSql;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" +
                                ex.StackTrace);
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
        /// Lists active schools (rs_status = 1) that are not yet linked to the given grade, such as
        /// the schools that can still be added to it.
        /// </summary>
        public DataSet GetActiveRelativeSchoolListByGrade(int GradeID)
        {
            try
            {
                string sSQL = string.Empty;

                sSQL += "select * ";
                sSQL += "from eRelativeSchool ";
                sSQL += "Where rs_status = 1 ";
                // The subquery removes schools already linked to the grade. For example, with
                // active schools 1, 2 and 5, and eGradeSchool linking grade 3 only to school 2,
                // calling with 3 returns schools 1 and 5.
                sSQL += "AND rs_id NOT IN ( ";
                sSQL += "Select gs_rs_id ";
                sSQL += "From eGradeSchool ";
                sSQL += "Where gs_gr_id = {0}) ";

                DataSet dsSql;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    dsSql = msql.Query(sSQL, GradeID);
                }
                else
                {
                    sql.Open();
                    dsSql = sql.Query(sSQL, GradeID);
                }

                if (dsSql.Tables[0].Rows.Count > 0)
                {
                    return dsSql;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" +
                                ex.StackTrace);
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
        /// Inserts one school and returns whatever Execute reports, or -1 after a logged exception.
        /// </summary>
        public int AddRelativeSchool(RelativeSchool aRelativeSchool)
        {
            try
            {
                string sSQL = string.Empty;
                sSQL = "INSERT INTO eRelativeSchool (";
                // rs_status is not in the column list, so a new row gets the table's own default
                // for it.
                sSQL += "rs_number, rs_name, rs_address1, rs_address2, rs_pcode, rs_phone, rs_fax, rs_email, ";
                sSQL += "rs_web, rs_contact, rs_cphone, rs_note ";
                sSQL += ") VALUES ( ";
                // Twelve placeholders map in order to the twelve encoded values passed to Execute,
                // {0} to the number through {11} to the note; adding a column means adding both a
                // placeholder and an argument in the same position.
                sSQL += "{0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}, {10}, {11} ";
                sSQL += ")";

                // Every text field is passed through Encode before it is placed in the SQL text,
                // and the encoded strings are the ones sent to Execute.
                string tmpRelativeSchoolNumber = sql.Encode(aRelativeSchool.RelativeSchoolNumber);
                string tmpRelativeSchoolName = sql.Encode(aRelativeSchool.RelativeSchoolName);
                string tmpRelativeSchoolAddress1 = sql.Encode(aRelativeSchool.RelativeSchoolAddress1);
                string tmpRelativeSchoolAddress2 = sql.Encode(aRelativeSchool.RelativeSchoolAddress2);
                string tmpRelativeSchoolPostCode = sql.Encode(aRelativeSchool.RelativeSchoolPostCode);
                string tmpRelativeSchoolPhone = sql.Encode(aRelativeSchool.RelativeSchoolPhone);
                string tmpRelativeSchoolFax = sql.Encode(aRelativeSchool.RelativeSchoolFax);
                string tmpRelativeSchoolEmail = sql.Encode(aRelativeSchool.RelativeSchoolEmail);
                string tmpRelativeSchoolWeb = sql.Encode(aRelativeSchool.RelativeSchoolWeb);
                string tmpRelativeSchoolContact = sql.Encode(aRelativeSchool.RelativeSchoolContact);
                string tmpRelativeSchoolCPhone = sql.Encode(aRelativeSchool.RelativeSchoolCPhone);
                string tmpRelativeSchoolNote = sql.Encode(aRelativeSchool.RelativeSchoolNote);

                // Starts at -1 so the failure value matches the one returned from the catch block.
                int result = -1;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    result = msql.Execute(sSQL,
                        tmpRelativeSchoolNumber, tmpRelativeSchoolName, tmpRelativeSchoolAddress1, tmpRelativeSchoolAddress2,
                        tmpRelativeSchoolPostCode, tmpRelativeSchoolPhone, tmpRelativeSchoolFax, tmpRelativeSchoolEmail,
                        tmpRelativeSchoolWeb, tmpRelativeSchoolContact, tmpRelativeSchoolCPhone, tmpRelativeSchoolNote);
                }
                else
                {
                    sql.Open();
                    result = sql.Execute(sSQL,
                        tmpRelativeSchoolNumber, tmpRelativeSchoolName, tmpRelativeSchoolAddress1, tmpRelativeSchoolAddress2,
                        tmpRelativeSchoolPostCode, tmpRelativeSchoolPhone, tmpRelativeSchoolFax, tmpRelativeSchoolEmail,
                        tmpRelativeSchoolWeb, tmpRelativeSchoolContact, tmpRelativeSchoolCPhone, tmpRelativeSchoolNote);
                }

                return result;
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" +
                                ex.StackTrace);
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
        /// Overwrites every editable column, status included, of the row whose rs_id matches the
        /// school's RelativeSchoolID.
        /// </summary>
        public int UpdateRelativeSchool(RelativeSchool aRelativeSchool)
        {
            try
            {
                string sSQL = string.Empty;
                sSQL = "UPDATE eRelativeSchool SET ";
                // Placeholders start at {1} because {0} is kept for rs_id in the WHERE clause; the
                // id is therefore passed first to Execute, the twelve text fields next, and the
                // status last as {13}.
                sSQL += "rs_number = {1}, rs_name = {2}, rs_address1 = {3}, rs_address2 = {4}, rs_pcode = {5}, ";
                sSQL += " rs_phone = {6}, rs_fax = {7}, rs_email = {8}, rs_web = {9}, rs_contact = {10}, ";
                sSQL += "rs_cphone = {11}, rs_note = {12}, rs_status = {13} ";
                sSQL += "Where rs_id = {0} ";

                // The id and status are ints and are passed as they are, without Encode; only the
                // text fields are encoded.
                int tmpRelativeSchoolID = aRelativeSchool.RelativeSchoolID;
                string tmpRelativeSchoolNumber = sql.Encode(aRelativeSchool.RelativeSchoolNumber);
                string tmpRelativeSchoolName = sql.Encode(aRelativeSchool.RelativeSchoolName);
                string tmpRelativeSchoolAddress1 = sql.Encode(aRelativeSchool.RelativeSchoolAddress1);
                string tmpRelativeSchoolAddress2 = sql.Encode(aRelativeSchool.RelativeSchoolAddress2);
                string tmpRelativeSchoolPostCode = sql.Encode(aRelativeSchool.RelativeSchoolPostCode);
                string tmpRelativeSchoolPhone = sql.Encode(aRelativeSchool.RelativeSchoolPhone);
                string tmpRelativeSchoolFax = sql.Encode(aRelativeSchool.RelativeSchoolFax);
                string tmpRelativeSchoolEmail = sql.Encode(aRelativeSchool.RelativeSchoolEmail);
                string tmpRelativeSchoolWeb = sql.Encode(aRelativeSchool.RelativeSchoolWeb);
                string tmpRelativeSchoolContact = sql.Encode(aRelativeSchool.RelativeSchoolContact);
                string tmpRelativeSchoolCPhone = sql.Encode(aRelativeSchool.RelativeSchoolCPhone);
                string tmpRelativeSchoolNote = sql.Encode(aRelativeSchool.RelativeSchoolNote);
                int tmpRelativeSchoolStatus = aRelativeSchool.RelativeSchoolStatus;

                int result = -1;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    // Argument order must follow the placeholder indices: id for {0}, number
                    // through note for {1} to {12}, then status for {13}.
                    result = msql.Execute(sSQL, tmpRelativeSchoolID,
                        tmpRelativeSchoolNumber, tmpRelativeSchoolName, tmpRelativeSchoolAddress1, tmpRelativeSchoolAddress2,
                        tmpRelativeSchoolPostCode, tmpRelativeSchoolPhone, tmpRelativeSchoolFax, tmpRelativeSchoolEmail,
                        tmpRelativeSchoolWeb, tmpRelativeSchoolContact, tmpRelativeSchoolCPhone, tmpRelativeSchoolNote,
                        tmpRelativeSchoolStatus);
                }
                else
                {
                    sql.Open();
                    result = sql.Execute(sSQL, tmpRelativeSchoolID,
                        tmpRelativeSchoolNumber, tmpRelativeSchoolName, tmpRelativeSchoolAddress1, tmpRelativeSchoolAddress2,
                        tmpRelativeSchoolPostCode, tmpRelativeSchoolPhone, tmpRelativeSchoolFax, tmpRelativeSchoolEmail,
                        tmpRelativeSchoolWeb, tmpRelativeSchoolContact, tmpRelativeSchoolCPhone, tmpRelativeSchoolNote,
                        tmpRelativeSchoolStatus);
                }

                return result;
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" +
                                ex.StackTrace);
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
        /// Returns the schools linked to the given grade, each joined with its eGradeSchool row, so
        /// every row carries both rs_ and gs_ columns.
        /// </summary>
        public DataSet GetRelativeSchoolListByGrade(int GradeID)
        {
            try
            {
                string sSQL = string.Empty;

                sSQL += "select * ";
                sSQL += "from eRelativeSchool ";
                // Although this is written as an outer join, the WHERE test on gs_gr_id drops
                // every school without a matching link row, so only linked schools are returned.
                sSQL += "left outer join eGradeSchool ";
                sSQL += "ON rs_id = gs_rs_id ";
                sSQL += "Where gs_gr_id = {0} ";

                DataSet dsSql;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    dsSql = msql.Query(sSQL, GradeID);
                }
                else
                {
                    sql.Open();
                    dsSql = sql.Query(sSQL, GradeID);
                }

                // As in the other read methods, a grade with no linked schools yields null rather
                // than an empty DataSet.
                if (dsSql.Tables[0].Rows.Count > 0)
                {
                    return dsSql;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a failure to open the connection, is logged here and
                // reported to the caller as null.
                LogError.Write(ex.Message + "\r\n" +
                                ex.StackTrace);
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
        #endregion
        #endregion
    }
}
