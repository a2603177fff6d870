/*
 * Adds, removes and lists rows in eFutureStudy, which pairs a student ID (fs_st_id) with a grade
 * school ID (fs_gs_id). The constructor reads the configured database type once and creates only
 * the matching client. Every method branches on that same dbtype string to call Open and then
 * Execute or Query, and closes the client in a finally block. DeleteFutureStudy loops over
 * students and delegates each one to DeleteFutureStudyOneByOne. Exceptions are logged and reported
 * as -1 or null rather than rethrown.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using ALDA_Lib;

namespace EMSWS
{
    public class FutureStudyDB
    {
        /// <summary>
        /// The exact value "MySQL" selects msql; any other value selects sql, and the unselected
        /// client is never created.
        /// </summary>
        private string dbtype;
        private SqlClient sql;
        private MySqlClient msql;

                public FutureStudyDB()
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
        /// Inserts one row per student for the given school, filling {0} and {1} of one format
        /// string with the student and school IDs. Returns the affected count of the last insert,
        /// or -1 if any insert throws.
        /// </summary>
        public int AddFutureStudy(int[] StudentIDList, int GradeSchoolID)
        {
            string sql_str;
            int affected = -1;
            int StudentID = -1;

            try
            {
                sql_str = string.Empty;
                sql_str = "INSERT INTO eFutureStudy (";
                sql_str += "fs_st_id, fs_gs_id  ";
                sql_str += ") VALUES ( ";
                sql_str += "{0}, {1} ";
                sql_str += ")";

                // An empty array skips the loop, so affected keeps its starting -1.
                if (StudentIDList.Length > 0)
                {
                    for (int i = 0; i < StudentIDList.Length; i++)
                    {
                        StudentID = StudentIDList[i];
                        if (dbtype.Equals("MySQL"))
                        {
                            msql.Open();
                            affected = msql.Execute(sql_str, StudentID, GradeSchoolID);
                        }
                        else
                        {
                            sql.Open();
                            affected = sql.Execute(sql_str, StudentID, GradeSchoolID);
                        }
                    }
                }
                return affected;
            }
            catch (Exception e)
            {
                LogError.Write(e.Message + "\r\n" + e.StackTrace);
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
        /// Stops at the first per-student call that returns a negative count and returns that
        /// value; otherwise returns the last call's count, so for IDs {5, 7} the result comes from
        /// deleting 7, and an empty list gives -1.
        /// </summary>
        public int DeleteFutureStudy(int[] StudentIDList, int GradeSchoolID)
        {
            try
            {
                int affected = -1;
                if (StudentIDList.Length > 0)
                {
                    for (int i = 0; i < StudentIDList.Length; i++)
                    {
                        int StudentID = -1;
                        StudentID = StudentIDList[i];
                        affected = DeleteFutureStudyOneByOne(StudentID, GradeSchoolID);
                        // A zero count, where no row matched, does not stop the loop; only a
                        // negative result does.
                        if (affected < 0) return affected;
                    }
                }
                return affected;
            }
            catch (Exception e)
            {
                LogError.Write(e.Message + "\r\n" + e.StackTrace);
                return -1;
            }
        }

        /// <summary>
        /// Matches on both IDs, so only this student's pairing with this school is removed.
        /// </summary>
        public int DeleteFutureStudyOneByOne(int StudentID, int GradeSchoolID)
        {
            string sql_str;
            int affected = -1;
            try
            {
                sql_str = string.Empty;
                sql_str = "DELETE FROM eFutureStudy ";
                sql_str += "WHERE fs_st_id = {0} AND fs_gs_id = {1}  ";

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    affected = msql.Execute(sql_str, StudentID, GradeSchoolID);
                }
                else
                {
                    sql.Open();
                    affected = sql.Execute(sql_str, StudentID, GradeSchoolID);
                }
                return affected;
            }
            catch (Exception e)
            {
                LogError.Write(e.Message + "\r\n" + e.StackTrace);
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
        /// Returns the students paired with the school, with every eStudent column plus the creator
        /// and modifier employee names.
        /// </summary>
        public DataSet GetStudentListForFutureStudy(int GradeSchoolID)
        {
            string sql_str;
            DataSet ds;

            try
            {
                sql_str = string.Empty;
                sql_str += "select eStudent.*, E1.em_name as CreatedBy, E2.em_name as ModifiedBy ";
                sql_str += "from eStudent ";
                // Left joins keep a student whose creator or modifier has no eEmployee row,
                // leaving CreatedBy or ModifiedBy null.
                sql_str += "Left outer join eEmployee E1 ON st_createdBy = E1.em_id ";
                sql_str += "Left outer join eEmployee E2 ON st_modifiedBy = E2.em_id ";
                // A student paired twice with the same school appears twice.
                sql_str += "inner join eFutureStudy ON st_id = fs_st_id ";
                sql_str += "WHERE fs_gs_id = {0} ";

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    ds = msql.Query(sql_str, GradeSchoolID);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(sql_str, GradeSchoolID);
                }

                // Null is returned both for no matching students and for a failed query.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    return ds;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                LogError.Write(e.Message + "\r\n" + e.StackTrace);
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
    }
}
