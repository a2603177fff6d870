/*
 * Stores and queries documents in the eDocument table, with the same constructor-time split
 * between a MySQL client and SQL Server as the defect code. On SQL Server, uploads and full
 * updates call stored procedures on a shared SqlConnection with typed parameters, while
 * status-only updates and all reads go through the formatted-statement client. Reads join
 * eEmployee twice to show creator and modifier names and return null for an empty or unexpected
 * result. Writes return the affected-row count or -1. Each call opens what it uses, and a finally
 * block closes a connection for the configured type, so one instance can serve repeated calls.
 */
using System;
using System.Data;
using System.Linq;
using System.Security.Cryptography;

using System.Data.SqlClient;
using ALDA_Lib;

namespace EMSWS
{
    /// <summary>
    /// Has the same field layout as DefectDB, plus the con connection used for stored procedure
    /// calls.
    /// </summary>
    public class DocumentDB
    {
        string dbtype;
        private SqlClient sql;
        private MySqlClient msql;
        /// <summary>
        /// This SqlConnection is built only for SQL Server; UploadDocument and UpdateDocument with
        /// type 1 use it there (MySQL: msql with the same SQL as the stored procedures).
        /// </summary>
        private SqlConnection con;

        /// <summary>
        /// Constructor
        /// </summary>
        public DocumentDB()
        {
            // con and sql are built from the same connection string but are separate objects, so
            // opening one does not open the other.
            dbtype = AssemblyConfiguration.DBType();
            if (dbtype.Equals("MySQL")) { msql = new MySqlClient(AssemblyConfiguration.ConnectionString(dbtype)); }
            else { con = new SqlConnection(AssemblyConfiguration.ConnectionString(dbtype)); sql = new SqlClient(AssemblyConfiguration.ConnectionString(dbtype)); }
        }

        /// <summary>
        /// Inserts one document and returns the affected-row count, or -1 if anything throws.
        /// </summary>
        public int UploadDocument(Document theDocument)
        {
            try
            {
                int ActionStatus = -1;
                if (dbtype.Equals("MySQL"))
                {
                    // The MySQL path returns from inside the try, so the finally block still
                    // closes msql.
                    msql.Open();
                    // The eleven values map in order to @p0 through @p10, and both date columns
                    // use the database's now() rather than a passed value.
                    return msql.Execute("INSERT INTO eDocument (do_title, do_doc, do_type, do_createdBy, do_createDate, do_modifiedBy, do_modifyDate, "
                        + "do_se_id, do_gr_id, do_cl_id, do_of_id, do_su_id, do_status) VALUES (@p0, @p1, @p2, @p3, now(), @p4, now(), @p5, @p6, @p7, @p8, @p9, @p10)",
                        theDocument.DocumentTitle, theDocument.DocumentBody, theDocument.DocumentType, theDocument.DocumentCreatedBy, theDocument.DocumentModifiedBy,
                        theDocument.DocumentSemesterID, theDocument.DocumentGradeID, theDocument.DocumentClassID, theDocument.DocumentOfferID,
                        theDocument.DocumentSubjectID, theDocument.DocumentStatus);
                }
                // Reached only on SQL Server; the stored procedure runs on the shared con.
                SqlCommand comm = new SqlCommand("uSP_UploadDocument", con);
                comm.CommandType = CommandType.StoredProcedure;

                // Types and sizes are fixed here: the title up to 255 NVarChar characters, the
                // type up to 5 VarChar characters, and the body as Image binary.
                comm.Parameters.Add("@Title ", SqlDbType.NVarChar, 255).Value = theDocument.DocumentTitle;
                comm.Parameters.Add("@Doc", SqlDbType.Image).Value = theDocument.DocumentBody;
                comm.Parameters.Add("@Type", SqlDbType.VarChar, 5).Value = theDocument.DocumentType;
                comm.Parameters.Add("@CreatedBy", SqlDbType.Int).Value = theDocument.DocumentCreatedBy;
                comm.Parameters.Add("@ModifiedBy", SqlDbType.Int).Value = theDocument.DocumentModifiedBy;
                comm.Parameters.Add("@SemesterID", SqlDbType.Int).Value = theDocument.DocumentSemesterID;
                comm.Parameters.Add("@GradeID", SqlDbType.Int).Value = theDocument.DocumentGradeID;
                comm.Parameters.Add("@ClassID", SqlDbType.Int).Value = theDocument.DocumentClassID;
                comm.Parameters.Add("@OfferID", SqlDbType.Int).Value = theDocument.DocumentOfferID;
                comm.Parameters.Add("@SubjectID", SqlDbType.Int).Value = theDocument.DocumentSubjectID;
                comm.Parameters.Add("@Status", SqlDbType.Int).Value = theDocument.DocumentStatus;

                // con is opened only after all parameters are set, and the finally block closes
                // it.
                con.Open();
                ActionStatus = comm.ExecuteNonQuery();
                return ActionStatus;
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace); return -1;
            }
            finally
            {
                if (dbtype.Equals("MySQL")) { msql.Close(); }
                else { con.Close(); }
            }
        }
        /// <summary>
        /// When type is 1, the title, type, body, modifier, modify date and status are rewritten;
        /// any other type value changes only status, modifier and modify date.
        /// </summary>
        public int UpdateDocument(Document theDocument, int type)
        {
            try
            {
                int ActionStatus = -1;
                // In the MySQL full update, the modify date is DateTime.Now from the application's
                // clock, not the database's now().
                if (type == 1 && dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    ActionStatus = msql.Execute("UPDATE eDocument SET do_title = @p1, do_type = @p2, do_doc = @p3, do_modifiedBy = @p4, do_modifyDate = @p5, "
                        + "do_status = @p6 WHERE do_id = @p0", theDocument.DocumentID, theDocument.DocumentTitle, theDocument.DocumentType,
                        theDocument.DocumentBody, theDocument.DocumentModifiedBy, DateTime.Now, theDocument.DocumentStatus);
                }
                else if (type == 1)
                {
                    // The SQL Server full update goes through uSP_UpdateDocument on the shared
                    // con.
                    SqlCommand comm = new SqlCommand("uSP_UpdateDocument", con);
                    comm.CommandType = CommandType.StoredProcedure;

                    comm.Parameters.Add("@ID", SqlDbType.Int).Value = theDocument.DocumentID;
                    comm.Parameters.Add("@Title", SqlDbType.NVarChar, 255).Value = theDocument.DocumentTitle;
                    comm.Parameters.Add("@Type", SqlDbType.VarChar, 5).Value = theDocument.DocumentType;
                    comm.Parameters.Add("@Doc", SqlDbType.Image).Value = theDocument.DocumentBody;
                    comm.Parameters.Add("@ModifiedBy", SqlDbType.Int).Value = theDocument.DocumentModifiedBy;
                    // The modify date comes from the application clock here, whereas the
                    // status-only path below asks the database for the time.
                    comm.Parameters.Add("@ModifyDate", SqlDbType.DateTime).Value = DateTime.Now;
                    comm.Parameters.Add("@Status", SqlDbType.Int).Value = theDocument.DocumentStatus;

                    con.Open();
                    ActionStatus = comm.ExecuteNonQuery();
                }
                else
                {
                    //PREPARE SQL STATEMENT
                    string theUpdate = string.Empty;
                    // This status-only update is shared by both databases; {0} is the document id,
                    // and the arguments below follow marker order.
                    theUpdate = "UPDATE eDocument SET ";
                    theUpdate += "do_status = {1}, do_modifiedBy = {2}, do_modifyDate = {3} ";
                    theUpdate += "WHERE do_id = {0} ";

                    int DocumentID = theDocument.DocumentID;
                    int DocumentModifiedBy = theDocument.DocumentModifiedBy;
                    string theModifyDate = string.Empty;
                    int DocumentFixed = theDocument.DocumentStatus;
                    
                    // theModifyDate carries each engine's current-time function name, now() or
                    // getDate(), passed as the {3} value.
                    if (dbtype.Equals("MySQL")) { theModifyDate = "now()"; msql.Open(); ActionStatus = msql.Execute(theUpdate, DocumentID, DocumentFixed, DocumentModifiedBy, theModifyDate); }
                    else { theModifyDate = "getDate()"; sql.Open(); ActionStatus = sql.Execute(theUpdate, DocumentID, DocumentFixed, DocumentModifiedBy, theModifyDate); }

                }                    
                // 0 means no row matched the document id.
                return ActionStatus;
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return -1;
            }
            finally
            {
                // SQL Server: only the shared connection is closed here, whichever path ran.
                if (dbtype.Equals("MySQL")) { msql.Close(); }
                else { con.Close(); }
            }
        }
               
        /// <summary>
        /// Get list of Documents according to the Class
        /// </summary>
        /// <param name="ClassID"></param>
        /// <param name="EmployeeID"></param>
        /// <returns></returns>
        public DataSet GetDocListByClass(int ClassID, int EmployeeID)
        {
            // A failure or an empty result both give null, as in the other readers.
            try
            {
                //PREPARE SQL STATEMENT
                string theSelect = string.Empty;
                // do_createdBy is selected as well as the creator name, so callers can compare the
                // raw id.
                theSelect += "select do_id, do_title, do_type, E1.em_name as createdBy, do_createDate, E2.em_name as modifiedBy, do_modifyDate, do_status, do_createdBy ";
                theSelect += "from eDocument ";
                theSelect += "Left outer join eEmployee E1 ON do_createdBy = E1.em_id ";
                theSelect += "Left outer join eEmployee E2 ON do_modifiedBy = E2.em_id ";
                // First half: every status-0 document in the class, whoever created it.
                theSelect += "where do_cl_id = {0} ";
                theSelect += "AND do_status = 0  ";
                // UNION removes duplicate rows; the two halves cannot overlap because their status
                // filters differ.
                theSelect += "UNION ";
                theSelect += "select do_id, do_title, do_type, E1.em_name as createdBy, do_createDate, E2.em_name as modifiedBy, do_modifyDate, do_status, do_createdBy ";
                theSelect += "from eDocument ";
                theSelect += "Left outer join eEmployee E1 ON do_createdBy = E1.em_id ";
                theSelect += "Left outer join eEmployee E2 ON do_modifiedBy = E2.em_id ";
                // Second half: status-1 documents in the class, only when created by EmployeeID.
                // For ClassID 4 and EmployeeID 7, a status-1 document by employee 9 in class 4 is
                // left out.
                theSelect += "where do_cl_id = {0} ";
                theSelect += "AND do_createdBy = {1} ";
                theSelect += "AND do_status = 1  ";

                DataSet DocumentDT;
                // ClassID fills {0} in both halves, and EmployeeID fills {1}.
                if (dbtype.Equals("MySQL")) { msql.Open(); DocumentDT = msql.Query(theSelect, ClassID, EmployeeID); }
                else { sql.Open(); DocumentDT = sql.Query(theSelect, ClassID, EmployeeID); }

                // An empty union is reported as null rather than as an empty DataSet.
                if (DocumentDT.Tables[0].Rows.Count > 0) { return DocumentDT; }
                else { return null; }
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace); return null;
            }
            finally
            {
                if (dbtype.Equals("MySQL")) { msql.Close(); }
                else { sql.Close(); }
            }
        }
        /// <summary>
        /// Get Document details for My Document
        /// </summary>
        /// <param name="DocumentID"></param>
        /// <returns></returns>
        public DataSet GetMyDocumentDetails(int DocumentID)
        {
            try
            {
                //PREPARE SQL STATEMENT
                string theSelect = string.Empty;
                // These are the same columns as the class list, leaving out the do_doc body, for a
                // single document id.
                theSelect += "select do_id, do_title, do_type, E1.em_name as createdBy, do_createDate, E2.em_name as modifiedBy, do_modifyDate, do_status, do_createdBy ";
                theSelect += "from eDocument ";
                theSelect += "Left outer join eEmployee E1 ON do_createdBy = E1.em_id ";
                theSelect += "Left outer join eEmployee E2 ON do_modifiedBy = E2.em_id ";
                theSelect += "where do_id = {0} ";

                DataSet DocumentDT;
                if (dbtype.Equals("MySQL")) { msql.Open(); DocumentDT = msql.Query(theSelect, DocumentID); }
                else { sql.Open(); DocumentDT = sql.Query(theSelect, DocumentID); }

                // Unlike GetDocumentDetails, any non-zero row count is accepted here.
                if (DocumentDT.Tables[0].Rows.Count > 0) { return DocumentDT; }
                else { return null; }
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace); return null;
            }
            finally
            {
                if (dbtype.Equals("MySQL")) { msql.Close(); }
                else { sql.Close(); } 
            }
        }
        /// <summary>
        /// Get Student's document details
        /// </summary>
        /// <param name="DocumentID"></param>
        /// <returns></returns>
        public DataSet GetDocumentDetails(int DocumentID)
        {
            try
            {
                //PREPARE SQL STATEMENT
                string theSelect = string.Empty;
                // select * includes the do_doc body, unlike GetMyDocumentDetails.
                theSelect += "select * ";
                theSelect += "from eDocument ";
                theSelect += "where do_id = {0} ";

                DataSet DocumentDT;
                if (dbtype.Equals("MySQL")) { msql.Open(); DocumentDT = msql.Query(theSelect, DocumentID); }
                else { sql.Open(); DocumentDT = sql.Query(theSelect, DocumentID); }

                // Exactly one row is required; zero rows, or any other count, give null.
                if (DocumentDT.Tables[0].Rows.Count == 1)
                {
                    return DocumentDT;
                }
                else { return null; }
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace); return null;
            }
            finally
            {
                if (dbtype.Equals("MySQL")) { msql.Close(); }
                else { sql.Close(); }
            }
        }
    }
}
