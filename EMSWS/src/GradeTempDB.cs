/*
 * Reads grade templates from eGradeTemp, filtered by status, by whether a semester already uses
 * them in eGrade, or by grade name. Each method opens the client chosen by the configured database
 * type, runs one query, and closes the client in finally. The lists return null when empty or on a
 * logged error, and the ID lookup returns -1.
 */
using System;
using System.Web;
using ALDA_Lib;
using System.Data;

namespace EMSWS
{
    public class GradeTempDB
    {  //年級範本資訊    
        private string dbtype;
        private ALDA_Lib.SqlClient sql;
        private ALDA_Lib.MySqlClient msql;

        //建構子
        public GradeTempDB()
        {
            // The type is read once per instance, and any value other than exactly "MySQL" selects
            // the SQL Server client.
            dbtype = AssemblyConfiguration.DBType();

            if (dbtype.Equals("MySQL"))
                msql = new ALDA_Lib.MySqlClient(AssemblyConfiguration.ConnectionString(dbtype));
            else
                sql = new ALDA_Lib.SqlClient(AssemblyConfiguration.ConnectionString(dbtype));
        }

        #region Grade

        /// <summary>
        /// 取年級範本清單
        /// </summary>
        /// <returns>DataSet</returns>
        public DataSet GetGradeTempList(int status)
        {
            string Command;
            DataSet tempDS;

            try
            {
                Command = string.Empty;
                Command += "select * ";
                Command += "from eGradeTemp ";
                // Only templates whose gt_status equals the given value are returned, and null
                // stands for both "no match" and a logged error.
                Command += "Where gt_status = {0} ";

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    tempDS = msql.Query(Command, status);
                }
                else
                {
                    sql.Open();
                    tempDS = sql.Query(Command, status);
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
        /// 取年級範本清單
        /// </summary>
        /// <returns>DataSet</returns>
        public DataSet GetAvaliableGradeTempList(int status, int SemesterID)
        {
            string Command;
            DataSet tempDS;

            try
            {
                Command = string.Empty;
                Command += "select * ";
                Command += "from eGradeTemp ";

                // The status code chooses which gt_status values qualify: 1, 3 and 5 select a
                // single status, 2 and 4 a pair, and 6 or any other value all of 1, 2 and 3. For
                // example, status 4 yields gt_status IN (2, 3).
                switch (status)
                {
                    case 1:
                        Command += "Where gt_status = 1 ";
                        break;
                    case 2:
                        Command += "Where gt_status IN (1, 2) ";
                        break;
                    case 3:
                        Command += "Where gt_status = 2 ";
                        break;
                    case 4:
                        Command += "Where gt_status IN (2, 3) ";
                        break;
                    case 5:
                        Command += "Where gt_status = 3 ";
                        break;
                    case 6:
                        Command += "Where gt_status IN (1, 2, 3) ";
                        break;
                    default:
                        Command += "Where gt_status IN (1, 2, 3) ";
                        break;
                }
                // The subquery leaves out templates already used by a grade of SemesterID, so only
                // templates still free for that semester remain.
                Command += "AND gt_id NOT IN ";
                Command += "(Select gr_gt_id ";
                Command += "From eGrade ";
                // {1} takes SemesterID, the second argument passed below; the status filter is
                // already written into the text.
                Command += "Where gr_se_id = {1}) ";

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    tempDS = msql.Query(Command, status, SemesterID);
                }
                else
                {
                    sql.Open();
                    tempDS = sql.Query(Command, status, SemesterID);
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
        /// 依年級名稱取年級範本代碼
        /// </summary>
        /// <returns>整數(年級範本代碼)</returns>
        public int GetGradeTempIDByName(string grade)
        {
            string Command;
            DataSet tempDS;

            try
            {
                Command = string.Empty;
                Command += "select gt_id ";
                Command += "from eGradeTemp ";
                // The grade name must match exactly one row; zero or several matches give -1.
                Command += "Where gt_grade = {0} ";

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    tempDS = msql.Query(Command, sql.Encode(grade));
                }
                else
                {
                    sql.Open();
                    tempDS = sql.Query(Command, sql.Encode(grade));
                }

                if (tempDS.Tables[0].Rows.Count == 1)
                {
                    // The unboxing cast expects gt_id to come back as an int; any other type
                    // throws, and the catch turns that into -1.
                    return (int)tempDS.Tables[0].Rows[0]["gt_id"];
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

        #endregion

    }
}
