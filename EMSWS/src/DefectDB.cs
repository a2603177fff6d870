/*
 * Reads and writes defect records in the eDefect table, choosing in the constructor between a
 * MySQL client and a SQL Server client according to the configured database type. The three list
 * methods and the detail lookup share one SELECT that left-joins eEmployee twice to turn the
 * creator and modifier ids into names; they differ only in their WHERE clause and return null when
 * nothing useful comes back. The add and update methods return the affected-row count, or -1 after
 * logging an exception. Each method opens what it needs inside its own call and closes the client
 * for the configured type in a finally block, so no call order is required beyond construction.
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
    /// Only the client field that matches dbtype is created and the other stays null, so every
    /// method branches on dbtype before touching either field.
    /// </summary>
    public class DefectDB
    {
        /// <summary>
        /// Read once in the constructor; the exact string "MySQL" selects msql, and any other value
        /// selects sql.
        /// </summary>
        string dbtype;
        private SqlClient sql;
        private MySqlClient msql;

        /// <summary>
        /// Constructor
        /// </summary>
        public DefectDB()
        {
            // string.Equals is an ordinal, case-sensitive comparison, so a value such as "mysql"
            // falls into the SQL Server branch.
            dbtype = AssemblyConfiguration.DBType();
            if (dbtype.Equals("MySQL")) { msql = new MySqlClient(AssemblyConfiguration.ConnectionString(dbtype)); }
            else { sql = new SqlClient(AssemblyConfiguration.ConnectionString(dbtype)); }
        }
        /// <summary>
        /// Get List of All Defects
        /// </summary>
        /// <returns></returns>
        public DataSet GetAllDefectList()
        {
            // Any exception, including a failed open or query, is logged and turned into a null
            // return, so callers cannot tell a failure from an empty table.
            try
            {
                //PREPARE SQL STATEMENT
                string theSelect = string.Empty;
                // eDefect.* keeps every defect column, and the two computed columns CreatedBy and
                // ModifiedBy are appended after them.
                theSelect += "select eDefect.*, ";
                // The CASE puts the literal 'Unknow' in place of a NULL name, which covers both a
                // NULL id and an id with no matching eEmployee row under the left join.
                theSelect += "case when E1.em_name IS NULL then 'Unknow' else E1.em_name end as CreatedBy, ";
                theSelect += "case when E2.em_name IS NULL then 'Unknow' else E2.em_name end as ModifiedBy ";
                theSelect += "from eDefect ";
                // Left outer joins keep defects whose creator or modifier has no employee row,
                // where an inner join would drop them; E1 and E2 alias the same table so the two
                // ids resolve independently.
                theSelect += "Left outer join eEmployee E1 ON de_createdBy = E1.em_id ";
                theSelect += "Left outer join eEmployee E2 ON de_modifiedBy = E2.em_id ";
                // Descending de_id puts the highest ids first; the new and fixed lists use the
                // same ordering.
                theSelect += "ORDER BY de_id DESC ";

                DataSet DefectDT;
                if (dbtype.Equals("MySQL")) { msql.Open(); DefectDT = msql.Query(theSelect); }
                else { sql.Open(); DefectDT = sql.Query(theSelect); }

                // Only table 0 is inspected, and an empty result is reported as null, so callers
                // must null-check rather than test Rows.Count.
                if (DefectDT.Tables[0].Rows.Count > 0) { return DefectDT; }
                else { return null; }
            }
            catch (Exception ex) { LogError.Write(ex.Message + "\r\n" + ex.StackTrace); return null; }
            finally
            {
                // Runs after a normal return and after the catch alike, so the client opened in
                // the try is closed on every path.
                if (dbtype.Equals("MySQL")) { msql.Close(); }
                else { sql.Close(); }
            }
        }
        /// <summary>
        /// Get List of the new defects
        /// </summary>
        /// <returns></returns>
        public DataSet GetNewDefectList()
        {
            try
            {
                //PREPARE SQL STATEMENT
                string theSelect = string.Empty;
                theSelect += "select eDefect.*, ";
                theSelect += "case when E1.em_name IS NULL then 'Unknow' else E1.em_name end as CreatedBy, ";
                theSelect += "case when E2.em_name IS NULL then 'Unknow' else E2.em_name end as ModifiedBy ";
                theSelect += "from eDefect ";
                theSelect += "Left outer join eEmployee E1 ON de_createdBy = E1.em_id ";
                theSelect += "Left outer join eEmployee E2 ON de_modifiedBy = E2.em_id ";
                // Restricts the list to de_status 1 or 2; AddNewDefect inserts every defect with
                // status 1, so freshly added defects appear here.
                theSelect += "WHERE de_status in (1, 2) ";
                theSelect += "ORDER BY de_id DESC ";
      
                DataSet DefectDT;
                if (dbtype.Equals("MySQL")) { msql.Open(); DefectDT = msql.Query(theSelect); }
                else { sql.Open(); DefectDT = sql.Query(theSelect); }

                if (DefectDT.Tables[0].Rows.Count > 0) { return DefectDT; }
                else { return null; }
            }
            catch (Exception ex) { LogError.Write(ex.Message + "\r\n" + ex.StackTrace); return null; }
            finally
            {
                if (dbtype.Equals("MySQL")) { msql.Close(); }
                else { sql.Close(); }
            }
        }
        /// <summary>
        /// Get List of the Fixed Defects
        /// </summary>
        /// <returns></returns>
        public DataSet GetFixedDefectList()
        {
            try
            {
                //PREPARE SQL STATEMENT
                string theSelect = string.Empty;
                theSelect += "select eDefect.*, ";
                theSelect += "case when E1.em_name IS NULL then 'Unknow' else E1.em_name end as CreatedBy, ";
                theSelect += "case when E2.em_name IS NULL then 'Unknow' else E2.em_name end as ModifiedBy ";
                theSelect += "from eDefect ";
                theSelect += "Left outer join eEmployee E1 ON de_createdBy = E1.em_id ";
                theSelect += "Left outer join eEmployee E2 ON de_modifiedBy = E2.em_id ";
                // Only status 3 rows; a defect moves from the new list to this one when
                // UpdateDefect writes status 3.
                theSelect += "WHERE de_status = 3 ";
                theSelect += "ORDER BY de_id DESC ";

                DataSet DefectDT;
                if (dbtype.Equals("MySQL")) { msql.Open(); DefectDT = msql.Query(theSelect); }
                else { sql.Open(); DefectDT = sql.Query(theSelect); }

                if (DefectDT.Tables[0].Rows.Count > 0) { return DefectDT; }
                else { return null; }
            }
            catch (Exception ex) { LogError.Write(ex.Message + "\r\n" + ex.StackTrace); return null; }
            finally
            {
                if (dbtype.Equals("MySQL")) { msql.Close(); }
                else { sql.Close(); }
            }
        }
        /// <summary>
        /// Get Defect details
        /// </summary>
        /// <param name="DefectID"></param>
        /// <returns></returns>
        public DataSet GetDefectDetails(int DefectID)
        {
            try
            { 
                //PREPARE SQL STATEMENT
                string theSelect = string.Empty;
                theSelect += "select eDefect.*, ";                
                theSelect += "case when E1.em_name IS NULL then 'Unknow' else E1.em_name end as CreatedBy, ";
                theSelect += "case when E2.em_name IS NULL then 'Unknow' else E2.em_name end as ModifiedBy ";
                theSelect += "from eDefect ";
                theSelect += "Left outer join eEmployee E1 ON de_createdBy = E1.em_id ";
                theSelect += "Left outer join eEmployee E2 ON de_modifiedBy = E2.em_id ";
                // The {0} marker is not filled here; DefectID is handed to the client's Query call
                // alongside the statement.
                theSelect += "WHERE de_id = {0} ";

                DataSet DefectDT;
                if (dbtype.Equals("MySQL")) { msql.Open(); DefectDT = msql.Query(theSelect, DefectID); }
                else { sql.Open(); DefectDT = sql.Query(theSelect, DefectID); }

                // Exactly one row is required. Zero matches, or any other count, give null, so
                // null means either "not found" or a logged error.
                if (DefectDT.Tables[0].Rows.Count == 1)
                {
                    return DefectDT;
                }
                else { return null; }
            }
            catch (Exception ex) { LogError.Write(ex.Message + "\r\n" + ex.StackTrace); return null; }
            finally
            {
                if (dbtype.Equals("MySQL")) { msql.Close(); }
                else { sql.Close(); }
            }
        }
        /// <summary>
        /// Add New Defect into the Backend
        /// </summary>
        /// <param name="aDefect"></param>
        /// <returns></returns>
        public int AddNewDefect(Defect aDefect)
        {
            try
            {
                //PREPARE SQL STATEMENT
                string theInsert = string.Empty; string theModifyDate = string.Empty;
                // This formatted statement is used only on the MySQL path; SQL Server builds its
                // own parameterized command below.
                theInsert = "INSERT INTO eDefect (";
                theInsert += "de_desc, de_createdBy, de_modifiedBy, de_priority, de_status ";
                theInsert += ") VALUES ( ";
                theInsert += "{0}, {1}, {2}, {3}, {4}";
                theInsert += ")";

                //PRAMATER VALUES
                int DefectCreatedBy = aDefect.DefectCreatedBy;
                int DefectModifiedBy = aDefect.DefectModifiedBy;
                int DefectPriority = aDefect.DefectPriority;
                // Every new defect starts at status 1 whatever aDefect carries; de_fixReport and
                // de_modifyDate are not written on insert.
                int DefectStatus = 1;
                // -1 is the failure value callers see; it is replaced by the affected-row count
                // once the command runs.
                int ActionStatus = -1;

                // MySQL path: the description is encoded, then the five values are passed in
                // marker order {0} to {4}.
                if (dbtype.Equals("MySQL")) { string DefectDescription = sql.Encode(aDefect.DefectDescription); msql.Open(); ActionStatus = msql.Execute(theInsert, DefectDescription, DefectCreatedBy, DefectModifiedBy, DefectPriority, DefectStatus); }
                else
                {
                    // The SQL Server path does not use theInsert or the shared sql client; it
                    // opens a dedicated SqlConnection that the using blocks dispose when the
                    // command finishes.
                    string theCommand = "INSERT INTO eDefect (de_desc, de_createdBy, de_modifiedBy, de_priority, de_status) VALUES (@Desc, @CreatedBy, @ModifiedBy, @Priority, @Status)";
                    using (SqlConnection con = new SqlConnection(AssemblyConfiguration.ConnectionString(dbtype)))
                    using (SqlCommand comm = new SqlCommand(theCommand, con))
                    {
                        // A null description is sent as DBNull.Value because AddWithValue does not
                        // treat a plain null as a database NULL.
                        comm.Parameters.AddWithValue("@Desc", (object)aDefect.DefectDescription ?? DBNull.Value);
                        comm.Parameters.AddWithValue("@CreatedBy", DefectCreatedBy);
                        comm.Parameters.AddWithValue("@ModifiedBy", DefectModifiedBy);
                        comm.Parameters.AddWithValue("@Priority", DefectPriority);
                        comm.Parameters.AddWithValue("@Status", DefectStatus);
                        con.Open();
                        ActionStatus = comm.ExecuteNonQuery();
                    }
                }

                // ExecuteNonQuery reports the rows inserted, so a successful single insert returns
                // 1.
                return ActionStatus;
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace); return -1;
            }
            finally
            {
                // On SQL Server this closes the shared sql client, while the dedicated connection
                // has already been disposed by its using block.
                if (dbtype.Equals("MySQL")) { msql.Close(); }
                else { sql.Close(); }
            }
        }
        /// <summary>
        /// Update the Defect details in the Server
        /// </summary>
        /// <param name="aDefect"></param>
        /// <returns></returns>
        public int UpdateDefect(Defect aDefect)
        {
            // theModifyDate is filled only on the MySQL path, where it holds the text now().
            string theModifyDate = string.Empty;
            string theUpdate;

            try
            {
                //PREPARE SQL STATEMENT
                theUpdate = "UPDATE eDefect SET ";
                // The markers are numbered out of order: {0} is the WHERE id, so the MySQL Execute
                // call must pass DefectID first, then fix report, modify date, modifier, status
                // and finally the description.
                theUpdate += "de_fixReport = {1}, de_modifyDate = {2}, de_modifiedBy = {3}, ";
                theUpdate += "de_status = {4}, de_desc = @p5 ";
                theUpdate += "WHERE de_id = {0} ";

                // de_priority and de_createdBy are not part of the update, so the values set at
                // creation stay unchanged.
                int DefectID = aDefect.DefectID;
                int DefectModifiedBy = aDefect.DefectModifiedBy;
                int DefectStatus = aDefect.DefectStatus;
                int ActionStatus = -1;

                if (dbtype.Equals("MySQL")) { string DefectFixReport = sql.Encode(aDefect.DefectFixReport); theModifyDate = "now()"; msql.Open(); ActionStatus = msql.Execute(theUpdate, DefectID, DefectFixReport, theModifyDate, DefectModifiedBy, DefectStatus, aDefect.DefectDescription); }
                else
                {
                    // SQL Server sets de_modifyDate on the server with getDate() and binds every
                    // other value as a named parameter.
                    string theCommand = "UPDATE eDefect SET de_fixReport = @FixReport, de_modifyDate = getDate(), de_modifiedBy = @ModifiedBy, de_status = @Status, de_desc = @Desc WHERE de_id = @ID";
                    using (SqlConnection con = new SqlConnection(AssemblyConfiguration.ConnectionString(dbtype)))
                    using (SqlCommand comm = new SqlCommand(theCommand, con))
                    {
                        // A null fix report or description becomes DBNull.Value, so either column
                        // can be cleared to NULL.
                        comm.Parameters.AddWithValue("@FixReport", (object)aDefect.DefectFixReport ?? DBNull.Value);
                        comm.Parameters.AddWithValue("@ModifiedBy", DefectModifiedBy);
                        comm.Parameters.AddWithValue("@Status", DefectStatus);
                        comm.Parameters.AddWithValue("@Desc", (object)aDefect.DefectDescription ?? DBNull.Value);
                        comm.Parameters.AddWithValue("@ID", DefectID);
                        con.Open();
                        ActionStatus = comm.ExecuteNonQuery();
                    }
                }

                // 0 means no eDefect row had the given DefectID; -1 means an exception was logged.
                return ActionStatus;
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace); return -1;
            }
            finally
            {
                if (dbtype.Equals("MySQL")) { msql.Close(); }
                else { sql.Close(); }
            }
        }
    }
}
