/*
 * Reads and writes grade rows in eGrade, joined to the grade templates in eGradeTemp, on MySQL or
 * SQL Server as the configured database type decides. Each public method builds a SQL command with
 * numbered placeholders, opens the one client the constructor created, runs the command, and
 * closes that client in a finally block. List and detail queries return null when nothing matches
 * or an error is logged, and commands return -1 on failure. AddGrade inserts one grade per
 * template and, through InsertAFeeRecord and GetGradeID, adds a fee record for each. If the fee
 * step fails, it deletes the semester's grades and fees.
 */
using System;
using System.Web;
using System.Data;
using ALDA_Lib;

namespace EMSWS
{
    public class GradeDB
    {  //年級資訊    
        /// <summary>
        /// Holds the configured database type. Every method compares it with the exact,
        /// case-sensitive string "MySQL" to choose msql, and uses sql otherwise.
        /// </summary>
        private string dbtype;
        private ALDA_Lib.SqlClient sql;
        /// <summary>
        /// Only one of sql and msql is created, so the other stays null. Each method reaches the
        /// right one only because it branches on dbtype the same way the constructor does.
        /// </summary>
        private ALDA_Lib.MySqlClient msql;

        //建構子
        public GradeDB()
        {
            // The type is read once per instance. Any value other than exactly "MySQL" produces
            // the SQL Server client, and a later configuration change does not affect an existing
            // object.
            dbtype = AssemblyConfiguration.DBType();

            if (dbtype.Equals("MySQL"))
                msql = new ALDA_Lib.MySqlClient(AssemblyConfiguration.ConnectionString(dbtype));
            else
                sql = new ALDA_Lib.SqlClient(AssemblyConfiguration.ConnectionString(dbtype));
        }

        #region Grade

        /// <summary>
        /// 取 學期-年級 資料清單
        /// </summary>
        /// <returns>DataSet</returns>
        public DataSet GetGradeListBySemester(int SemesterID)
        {
            string Command;
            DataSet tempDS;
                        
            try
            {
                Command = string.Empty;
                // The left outer join keeps a grade row even when its template row is missing;
                // gt_id and gt_grade then come back null.
                Command += "select gr_id, gt_id, gt_grade, gr_se_id, gr_em_id ";
                Command += "from eGrade ";
                Command += "Left outer join eGradeTemp ";
                Command += "ON gr_gt_id = gt_id ";
                // {0} receives SemesterID, and ordering by gt_id lists the grades in template
                // order.
                Command += "Where gr_se_id = {0} ";                
                Command += "Order By gt_id ";

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    tempDS = msql.Query(Command, SemesterID);
                }
                else
                {
                    sql.Open();
                    tempDS = sql.Query(Command, SemesterID);
                }

                // An empty result is reported as null, the same value the catch returns, so
                // callers cannot tell "no rows" from an error.
                if (tempDS.Tables[0].Rows.Count > 0)
                    return tempDS;
                else
                    return null;
            }
            catch (Exception ex)
            {
                // The error is logged with its message and stack trace and is not rethrown.
                ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return null;
            }
            finally
            {
                // The finally block runs after the return value has been chosen, so the client is
                // closed on success, on an empty result and after an exception alike.
                if (dbtype.Equals("MySQL"))
                    msql.Close();
                else
                    sql.Close();
            }
        }

        /// <summary>
        /// 取年級資料明細
        /// </summary>
        /// <returns>DataSet</returns>
        public DataSet GetGradeDetails(int GradeID)
        {
            string Command;
            DataSet tempDS;

            try
            {
                Command = string.Empty;
                Command += "select gr_id, gt_id, gt_grade, gr_se_id, gr_em_id ";
                Command += "from eGrade ";
                Command += "left outer join eGradeTemp ";
                Command += "ON gr_gt_id = gt_id ";
                // Filters on gr_id with GradeID. The whole DataSet is returned, or null when no
                // row matches.
                Command += "Where gr_id = {0} ";                

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    tempDS = msql.Query(Command, GradeID);
                }
                else
                {
                    sql.Open();
                    tempDS = sql.Query(Command, GradeID);
                }

                if (tempDS.Tables[0].Rows.Count > 0)
                    return tempDS;
                else
                    return null;
            }
            catch (Exception ex)
            {
                ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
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
        /// 新增年級資料
        /// </summary>
        /// <param name="theGradeTempIDList, SemesterID">年級範本代碼清單, 學期代碼</param>
        /// <returns>整數(大於零為正常)</returns>
        public int AddGrade(int[] theGradeTempIDList, int SemesterID)
        {
            string Command;
            int exeResult, tempID;

            try
            {
                if (theGradeTempIDList.Length < 0)
                    return -1;

                Command = string.Empty;
                Command = "INSERT INTO eGrade (";
                Command += "gr_gt_id, gr_se_id ";
                Command += ") VALUES ( ";
                Command += "{0}, {1} ";
                Command += ")";

                // Both values start at -1, so an empty template list returns -1 without touching
                // the database.
                exeResult = -1;
                tempID = -1;

                // Each pass reopens the client before executing. Every inserted row is followed
                // at once by its fee record, so a failure leaves earlier semesters untouched and
                // clears this one.
                for (int i = 0; i < theGradeTempIDList.Length; i++)
                {
                    // On failure, InsertAFeeRecord deletes every eGrade row of SemesterID, and
                    // that includes rows added by earlier passes of this loop.
                    tempID = theGradeTempIDList[i];

                    if (dbtype.Equals("MySQL"))
                    {
                        msql.Open();
                        exeResult = msql.Execute(Command, tempID, SemesterID);
                    }
                    else
                    {
                        sql.Open();
                        exeResult = sql.Execute(Command, tempID, SemesterID);
                    }
                    // Only an insert that reports affected rows gets a fee record. A result of 0
                    // skips the fee step and does not stop the loop, so the method can finish by
                    // returning 0.
                    if (exeResult > 0)
                    {
                        exeResult = InsertAFeeRecord(tempID, SemesterID);
                    }

                    // A negative result from either step ends the loop at once, and the remaining
                    // templates are not inserted.
                    if (exeResult < 0)
                        return exeResult;
                }

                // After a full run, this is the last pass's value, which is 1 when its fee record
                // was added. For example, templates {3, 4} with both inserts and both fees
                // succeeding return 1.
                return exeResult; 

            }
            catch (Exception ex)
            {
                // Exceptions from InsertAFeeRecord also land here, because that method has no try
                // block of its own.
                ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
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
        /// Finds the grade just inserted for a template and semester and adds a fee for it through
        /// FeeDB. On any failure it deletes the semester's grades and fees. It returns 1 on success
        /// and -1 otherwise, whatever the delete calls return.
        /// </summary>
        private int InsertAFeeRecord(int tempID, int SemesterID)
        {
            string Command;
            int exeResult;

            Command = string.Empty;
            // The rollback command deletes every grade of the semester, not only the row just
            // inserted.
            Command += "Delete From eGrade ";
            Command += "Where gr_se_id = {0} ";

            exeResult = -1;
            // GetGradeID opens the shared client and has no finally block to close it. The delete
            // below opens the client again, and AddGrade's finally closes it.
            int gradeID = GetGradeID(tempID, SemesterID);
            FeeDB tempFeeDB = new FeeDB();

            if (gradeID > 0)
            {
                exeResult = tempFeeDB.AddFee(SemesterID, gradeID);

                // A negative AddFee result triggers the rollback. The results of the delete and of
                // DeleteFee are overwritten in turn and then dropped in favour of -1.
                if (exeResult < 0)
                {
                    if (dbtype.Equals("MySQL"))
                    {
                        msql.Open();
                        exeResult = msql.Execute(Command, SemesterID);
                        exeResult = tempFeeDB.DeleteFee(SemesterID);
                    }
                    else
                    {
                        sql.Open();
                        exeResult = sql.Execute(Command, SemesterID);
                        exeResult = tempFeeDB.DeleteFee(SemesterID);
                    }
                    return -1;
                }
            }
            else
            {
                // A grade ID of -1 or below means the inserted row was not found, so the same
                // rollback runs.
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    exeResult = msql.Execute(Command, SemesterID);
                    exeResult = tempFeeDB.DeleteFee(SemesterID);
                }
                else
                {
                    sql.Open();
                    exeResult = sql.Execute(Command, SemesterID);
                    exeResult = tempFeeDB.DeleteFee(SemesterID);
                }
                return -1;
            }

            return 1;
        }

        /// <summary>
        /// Returns the highest gr_id stored for the template and semester, or -1 when there is none
        /// or an error occurs.
        /// </summary>
        private int GetGradeID(int GradeTempID, int SemesterID)
        {
            string Command;
            DataSet tempDS;

            try
            {
                Command = string.Empty;
                Command += "Select MAX(gr_id) as GradeID ";
                Command += "From eGrade ";
                Command += "Where gr_gt_id = {0} ";
                Command += "And gr_se_id = {1} ";

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    tempDS = msql.Query(Command, GradeTempID, SemesterID);
                }
                else
                {
                    sql.Open();
                    tempDS = sql.Query(Command, GradeTempID, SemesterID);
                }

                // MAX always yields exactly one row. When nothing matches, its value is null, the
                // int cast throws, and the catch returns -1.
                if (tempDS.Tables[0].Rows.Count == 1)
                {
                    return (int)tempDS.Tables[0].Rows[0]["GradeID"];
                }

                return -1;
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return -1;
            }
        }

        /// <summary>
        /// Reads the template ID stored on one grade. It returns -1 when zero or several rows
        /// match, or when an error is logged.
        /// </summary>
        public int GetGradeTempIDByGID(int GradeID)
        {
            string Command;
            DataSet tempDS;

            try
            {
                Command = string.Empty;
                Command += "select gr_gt_id ";
                Command += "from eGrade ";
                Command += "Where gr_id = {0} ";

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    tempDS = msql.Query(Command, GradeID);
                }
                else
                {
                    sql.Open();
                    tempDS = sql.Query(Command, GradeID);
                }

                if (tempDS.Tables[0].Rows.Count == 1)
                {
                    return (int)tempDS.Tables[0].Rows[0]["gr_gt_id"];
                }

                return -1;
            }
            catch (Exception ex)
            {
                ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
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
        /// 修改年級資料
        /// </summary>
        /// <param name="GradeID, TeacherID">年級代碼, 教師代碼</param>
        /// <returns>整數(大於零為正常)</returns>
        public int UpdateGrade(int GradeID, int TeacherID)
        {
            string Command;
            int exeResult;

            try
            {
                Command = string.Empty;
                Command += "UPDATE eGrade SET ";
                // {1} takes TeacherID and {0} takes GradeID, which matches the argument order
                // GradeID, TeacherID passed to Execute below.
                Command += "gr_em_id = {1} ";
                Command += "Where gr_id = {0} ";

                exeResult = -1;

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    exeResult = msql.Execute(Command, GradeID, TeacherID);
                }
                else
                {
                    sql.Open();
                    exeResult = sql.Execute(Command, GradeID, TeacherID);
                }

                return exeResult;

            }
            catch (Exception ex)
            {
                ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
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
        /// 取目前學期所對應的年級資料清單
        /// </summary>
        /// <returns>DataSet</returns>
        public DataSet GetGradeListForCurrentSemester()
        {
            string Command;

            try
            {
                Command = string.Empty;
                Command += "select gr_id, gt_id, gt_grade, gr_se_id, gr_em_id ";
                Command += "from eGrade ";
                // Because the WHERE clause tests se_status, grades whose semester row is missing
                // are dropped, so this outer join behaves like an inner one.
                Command += "Left outer join eSemester ON gr_se_id = se_id ";
                Command += "Left outer join eGradeTemp ";
                Command += "ON gr_gt_id = gt_id ";
                // Only semesters with status 1 are included. If more than one semester has that
                // status, their grades are mixed in a single list ordered by gt_id.
                Command += "Where se_status = 1 ";
                Command += "Order By gt_id ";

                DataSet tempDS;

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    tempDS = msql.Query(Command);
                }
                else
                {
                    sql.Open();
                    tempDS = sql.Query(Command);
                }

                if (tempDS.Tables[0].Rows.Count > 0)
                    return tempDS;
                else
                    return null;
            }
            catch (Exception ex)
            {
                ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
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
        #endregion

    }
}
