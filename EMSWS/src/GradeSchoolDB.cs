/*
 * Manages the links between grades and eRelativeSchool entries stored in eGradeSchool. Each method
 * opens the one client created for the configured database type, runs a single command or a loop
 * of inserts, and closes the client in finally. Insert and delete return the client's result or
 * -1. The two queries join eRelativeSchool to add the entry's rs_name as schoolname, and return
 * null when nothing matches or an error is logged.
 */
using System;
using System.Web;
using System.Data;
using ALDA_Lib;

namespace EMSWS
{
    public class GradeSchoolDB
    { //年級類職資訊    
        private string dbtype;
        private ALDA_Lib.SqlClient sql;
        private ALDA_Lib.MySqlClient msql;

        //建構子
        public GradeSchoolDB()
        {
            dbtype = AssemblyConfiguration.DBType();

            // Only the client for the configured type is created; the other field stays null, and
            // every method branches on dbtype to avoid it.
            if (dbtype.Equals("MySQL"))
                msql = new ALDA_Lib.MySqlClient(AssemblyConfiguration.ConnectionString(dbtype));
            else
                sql = new ALDA_Lib.SqlClient(AssemblyConfiguration.ConnectionString(dbtype));
        }

        #region GradeSchool

        /// <summary>
        /// 新增年級類職
        /// </summary>
        /// <param name="GradeID, RelativeSchoolIDList">年級內碼,類職內碼清單</param>
        /// <returns>整數(大於零為正常)</returns>
        public int AddGradeSchool(int GradeID, int[] RelativeSchoolIDList)
        {
            string Command;
            int exeResult, tempID;

            try
            {
                Command = string.Empty;
                Command = "INSERT INTO eGradeSchool (";
                Command += "gs_gr_id, gs_rs_id ";
                Command += ") VALUES ( ";
                Command += "{0}, {1} ";
                Command += ")";

                // Starts at -1, so an empty RelativeSchoolIDList returns -1 without any insert.
                exeResult = -1;

                if (RelativeSchoolIDList.Length > 0)
                {
                    // Each link is a separate insert with no transaction. Each pass overwrites the
                    // previous result, so only the last insert decides the return value. For
                    // example, three IDs whose last insert affects one row return 1, even if an
                    // earlier pass returned 0.
                    for (int i = 0; i < RelativeSchoolIDList.Length;i++)
                    {
                        tempID = RelativeSchoolIDList[i];

                        if (dbtype.Equals("MySQL"))
                        {
                            msql.Open();
                            exeResult = msql.Execute(Command, GradeID, tempID);
                        }
                        else
                        {
                            sql.Open();
                            exeResult = sql.Execute(Command, GradeID, tempID);
                        }
                    }
                }

                return exeResult; 

            }
            catch (Exception ex)
            {
                // An exception stops the loop, and links inserted before it remain in the table.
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
        /// 刪除年級類職
        /// </summary>
        /// <param name="GradeID, RelativeSchoolID">年級內碼,類職內碼</param>
        /// <returns>整數(>0成功)</returns>
        public int DeleteGradeSchool(int GradeID, int RelativeSchoolID)
        {
            string Command;
            int exeResult;

            try
            {
                Command = string.Empty;
                Command = "DELETE FROM eGradeSchool ";
                // Both keys must match, so other links of the same grade are kept.
                Command += "WHERE gs_gr_id = {0} AND gs_rs_id = {1}  ";

                exeResult = -1;

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    exeResult = msql.Execute(Command, GradeID, RelativeSchoolID);
                }
                else
                {
                    sql.Open();
                    exeResult = sql.Execute(Command, GradeID, RelativeSchoolID);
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
        /// 取年級類職清單
        /// </summary>
        /// <returns>DataSet</returns>
        public DataSet GetGradeSchoolListByGrade(int GradeID)
        {
            string Command;
            DataSet tempDS;

            try
            {
                Command = string.Empty;
                // The join condition in the WHERE clause drops links whose gs_rs_id has no
                // eRelativeSchool row. S.* returns every eGradeSchool column alongside schoolname.
                Command += "select S.*, rs_name as schoolname ";
                Command += "from eGradeSchool as S, eRelativeSchool ";
                Command += "WHere gs_rs_id = rs_id ";
                Command += "AND gs_gr_id = {0} ";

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

                // No rows gives null, the same value as a logged error.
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
        /// 取年級類職明細
        /// </summary>
        /// <returns>DataSet</returns>
        public DataSet GetGradeSchoolDetails(int GradeSchoolID)
        {
            string Command;
            DataSet tempDS;

            try
            {
                Command = string.Empty;
                Command += "select S.*, rs_name as schoolname ";
                Command += "from eGradeSchool as S, eRelativeSchool ";
                Command += "WHere gs_rs_id = rs_id ";
                // Filters on the link's own gs_id rather than on the grade, so this returns a
                // single link's details.
                Command += "AND gs_id = {0} ";

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    tempDS = msql.Query(Command, GradeSchoolID);
                }
                else
                {
                    sql.Open();
                    tempDS = sql.Query(Command, GradeSchoolID);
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
