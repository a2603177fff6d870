/*
 * Reads per-student attendance counts, grouped by attendance status, from whichever database the
 * configuration selects. The constructor reads the database type once and creates only the
 * matching client. Each query method repeats the same dbtype test to pick the client to open,
 * query and close. Both methods return null after logging any exception, and also when the first
 * table is empty. The client is closed in a finally block.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
using ALDA_Lib;

namespace EMSWS {
    public class AbsentRecordDB {

        /*******宣告變數 START*******/
        string dbtype;
        /// <summary>
        /// Only one of sql and msql is created, depending on dbtype; the other stays null, so every
        /// use must sit behind the same dbtype check.
        /// </summary>
        SqlClient sql;
        MySqlClient msql;
        /*******宣告變數 END*******/

        /// <summary>
        /// 建構子
        /// </summary>
        public AbsentRecordDB() {
            // 讀取設定檔
            this.dbtype = AssemblyConfiguration.DBType();

            // The comparison is exact and case-sensitive, so any other value, including "mysql",
            // selects SqlClient.
            if (this.dbtype.Equals("MySQL")) {
                this.msql = new MySqlClient(AssemblyConfiguration.ConnectionString(this.dbtype));
            }
            else {
                this.sql = new SqlClient(AssemblyConfiguration.ConnectionString(this.dbtype));
            }
        }

        /// <summary>
        /// 依學生及學期取得假別
        /// </summary>
        public DataTable GetAbsentRecordsByStudentSemester(int StudentID, int SemesterID) {

            string commandText;
            DataSet ds;
            DataTable dt;

            try {

                commandText = string.Empty;
                // Lists every row of eAttendanceRecordStatus and joins each one to this student's
                // count for that status, with 0 where there is none; e.g. with three statuses and
                // two records of status 2, the totals are 0, 2, 0.
                commandText += "SELECT A.*, case when B.record IS NULL then 0 else B.record end as total ";
                commandText += "FROM ";
                commandText += "(select * ";
                commandText += "from eAttendanceRecordStatus) A ";
                commandText += "LEFT OUTER JOIN ";
                commandText += "(select ar_status, count(*) as record ";
                commandText += "from eAttendanceRecord ";
                commandText += "left outer join eAttendance ON ar_at_id = at_id ";
                commandText += "where ar_st_id = {0} ";
                // A record with no matching attendance gets a NULL at_cl_id from the outer join
                // and fails this IN test; only classes of the given semester are counted.
                commandText += "and at_cl_id IN (select distinct cl_id from eClass where cl_se_id = {1}) ";
                commandText += "Group BY ar_status) B ";
                commandText += "ON A.as_id = B.ar_status ";

                if (this.dbtype.Equals("MySQL")) {
                    this.msql.Open();
                    // The {0} and {1} placeholders are paired, in order, with the StudentID and
                    // SemesterID arguments.
                    ds = this.msql.Query(commandText, StudentID, SemesterID);
                }
                else {
                    this.sql.Open();
                    ds = this.sql.Query(commandText, StudentID, SemesterID);
                }

                // 判斷資料是否存在
                if (ds.Tables[0].Rows.Count > 0) {
                    dt = ds.Tables[0];
                }
                else {
                    dt = null;
                }

            }
            catch (Exception ex) {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                dt = null;
            }
            finally {
                // Runs on success and on failure, so the client is closed even when Open or Query
                // threw.
                if (this.dbtype.Equals("MySQL")) {
                    this.msql.Close();
                }
                else {
                    this.sql.Close();
                }
            }
            
            // 回傳資料
            return dt;

        }

        /// <summary>
        /// 依班級取得學生假別
        /// </summary>
        public DataSet GetAbsentRecordsByClass(int ClassID) {

            string commandText;
            DataSet ds, ds2;

            try {

                commandText = string.Empty;
                // Builds one row per active student (sd_status = 1) of the class for each status,
                // since the join on 1 = 1 pairs every student with every status; e.g. 30 students
                // and 4 statuses give 120 rows, each holding that student's count or 0.
                commandText += "SELECT A.st_number, as_status, case when B.record IS NULL then 0 else B.record end as total ";
                commandText += "FROM ";
                commandText += "(Select st_id, st_number, as_id, as_status ";
                commandText += "From eStudent ";
                commandText += "Left outer join eStudy ON st_id = sd_st_id ";
                commandText += "Left outer join eAttendanceRecordStatus ON 1 = 1 ";
                commandText += "Where sd_cl_id = {0} ";
                commandText += "And sd_status = 1) A ";
                commandText += "LEFT OUTER JOIN ";
                commandText += "(Select ar_st_id, ar_status, count(*) as record ";
                commandText += "From eAttendanceRecord ";
                commandText += "Left outer join eAttendance ON ar_at_id = at_id ";
                commandText += "Left outer join eClass ON at_cl_id = cl_id ";
                // Counts cover every class in the same semester as the given class, not only that
                // class; {0} appears twice and both take ClassID.
                commandText += "where cl_se_id = (select cl_se_id FROM eClass Where cl_id = {0}) ";
                commandText += "Group BY ar_st_id, ar_status) B ";
                commandText += "ON A.st_id = B.ar_st_id AND A.as_id = B.ar_status ";
                

                if (this.dbtype.Equals("MySQL")) {
                    this.msql.Open();
                    ds = this.msql.Query(commandText, ClassID);
                }
                else {
                    this.sql.Open();
                    ds = this.sql.Query(commandText, ClassID);
                }

                // 判斷資料是否存在
                if (ds.Tables[0].Rows.Count > 0) {
                    ds2 = ds;
                }
                else {
                    ds2 = null;
                }

            }
            catch (Exception ex) {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                ds2 = null;
            }
            finally {
                if (this.dbtype.Equals("MySQL")) {
                    this.msql.Close();
                }
                else {
                    this.sql.Close();
                }
            }
            
            // 回傳資料
            return ds2;

        }
    }
}
