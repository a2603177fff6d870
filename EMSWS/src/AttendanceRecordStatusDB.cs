/*
 * Reads, adds and renames rows of the eAttendanceRecordStatus lookup table, whose as_status text
 * AttendanceRecordDB joins into its record queries and SMS messages. The constructor picks one
 * client from the configured database type. Each method opens that client, runs one formatted
 * statement and closes it in a finally block, logging any exception and returning null or -1.
 */
using System;
using ALDA_Lib;
using System.Data;
using System.Data.SqlClient;

namespace EMSWS
{
    public class AttendanceRecordStatusDB
    {
        /// <summary>
        /// Only an exact "MySQL" selects msql; any other value selects the SQL Server client.
        /// </summary>
        string dbtype;
        private SqlClient sql;
        private ALDA_Lib.MySqlClient msql;

        public AttendanceRecordStatusDB()
        {
            dbtype = AssemblyConfiguration.DBType();
            if (dbtype.Equals("MySQL"))
                msql = new ALDA_Lib.MySqlClient(AssemblyConfiguration.ConnectionString(dbtype));
            else
                sql = new SqlClient(AssemblyConfiguration.ConnectionString(dbtype));
        }

        /// <summary>
        /// Returns every status row, or null both when the table is empty and when the query fails.
        /// </summary>
        public DataTable GetAttendanceRecordStatusList()
        {
            try
            {
                string SQL = string.Empty;
                SQL += "SELECT * ";
                SQL += "FROM eAttendanceRecordStatus ";

                DataSet dsDetails;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    dsDetails = msql.Query(SQL);
                }
                else
                {
                    sql.Open();
                    dsDetails = sql.Query(SQL);
                }
                if (dsDetails.Tables[0].Rows.Count > 0)
                    return dsDetails.Tables[0];
                else
                    return null;

            }
            catch (Exception err)
            {
                LogError.Write(err.Message + "\r\n" + err.StackTrace);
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

        /// <summary>
        /// Writes only the as_status column with the encoded name. Returns the affected-row count
        /// from Execute, or -1 on error.
        /// </summary>
        public int AddAttendanceRecordStatus(AttendanceRecordStatus aAttendanceRecordStatus)
        {
            try
            {
                string SQL = string.Empty;
                SQL = "INSERT INTO eAttendanceRecordStatus (";
                SQL += "as_status ";
                SQL += ") VALUES ( ";
                SQL += "{0} )";
                // The name is encoded through the SQL Server client field in both database modes.
                string name = sql.Encode(aAttendanceRecordStatus.AttendanceRecordStatusName);

                int no_of_rows = -1;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    no_of_rows = msql.Execute(SQL, name);
                }
                else
                {
                    sql.Open();
                    no_of_rows = sql.Execute(SQL, name);
                }
                return no_of_rows;

            }
            catch (Exception err)
            {
                LogError.Write(err.Message + "\r\n" + err.StackTrace);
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
        /// Renames the status whose as_id matches; {0} is the id and {1} the encoded name, in the
        /// order of the Execute arguments. Returns the affected-row count, or -1 on error.
        /// </summary>
        public int UpdateAttendanceRecordStatus(AttendanceRecordStatus aAttendanceRecordStatus)
        {
            try
            {
                string SQL = string.Empty;
                SQL = "UPDATE eAttendanceRecordStatus SET ";
                SQL += "as_status = {1} ";
                SQL += "WHERE as_id = {0} ";

                int as_id = aAttendanceRecordStatus.AttendanceRecordStatusID;
                string name = sql.Encode(aAttendanceRecordStatus.AttendanceRecordStatusName);

                int no_of_rows = -1;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    no_of_rows = msql.Execute(SQL, as_id, name);
                }
                else
                {
                    sql.Open();
                    no_of_rows = sql.Execute(SQL, as_id, name);
                }
                return no_of_rows;

            }
            catch (Exception err)
            {
                LogError.Write(err.Message + "\r\n" + err.StackTrace);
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
