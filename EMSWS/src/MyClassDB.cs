/*
 * Reads class lists and single-class details from eClass, on MySQL or on the other SQL client, as
 * configuration decides. The constructor reads the database type once and builds only the matching
 * client. Every query method repeats the same test to open, query and close that client. Each
 * query joins eClass to the head teacher's name, most also to the room, and to a per-class count
 * of eStudy rows. It returns the DataSet only if its first table has rows. Empty results and
 * exceptions both give null, and exceptions are written to the error log first.
 */
using System;
using System.Data;
using ALDA_Lib;

namespace EMSWS
{
    /// <summary>
    /// MyClassDB.cs
    /// The CLASS for handling the eClass database in our database.
    /// It will handle that all of the processes about the database table structure of the CLASS table.
    /// </summary>
    public class MyClassDB
    {
        #region declare
            /// <summary>
            /// Holds the configured database type. The exact, case-sensitive value "MySQL" selects
            /// msql and any other value selects sql, here and in every method.
            /// </summary>
            string dbtype;
            /// <summary>
            /// The constructor assigns only one of sql and msql and the other stays null, so the
            /// client must always be chosen with the same dbtype test.
            /// </summary>
            SqlClient sql;
            MySqlClient msql;
        #endregion

        /// <summary>
        /// Each instance holds one client, which the methods open and close on every call, so no
        /// connection stays open between calls.
        /// </summary>
        public MyClassDB()
        {
            this.dbtype = AssemblyConfiguration.DBType();
            if (dbtype.Equals("MySQL")){
                this.msql = new MySqlClient(AssemblyConfiguration.ConnectionString(dbtype));
            }else{
                this.sql = new SqlClient(AssemblyConfiguration.ConnectionString(dbtype));
            }
        }

        /// <summary>
        /// Lists the active classes (cl_status = 1) of one grade with head teacher, classroom and
        /// student count. Returns null when the grade has no such class or the query fails.
        /// </summary>
        public DataSet GetMyClassListByGrade(int GradeID)
        {
            try            {
                #region string

                string str;
                str = string.Empty;
                str += "Select cl_id, cl_number, cl_name, ";
                // A class with no head teacher, or whose cl_em_id matches no employee, gets NULL
                // from the left join, shown as 'Un-assigned'.
                str += "case when em_name IS NULL then 'Un-assigned' else em_name end as headTeacher, ";
                str += "case when ro_number IS NULL then 'Un-assigned' else ro_number end as classroom, ";
                // The inner query keeps only cl_status = 1, so status is always 'Y' in this list.
                str += "case when cl_status = 1 then 'Y' else 'N' end as status, ";
                // A class with no eStudy row finds no match in B, so its NULL count becomes 0. For
                // example, a class with three eStudy rows shows 3 and one with none shows 0.
                str += "case when NoStudent IS NULL then 0 else NoStudent end as NoStudent, ";
                // A class with no matching room gets ro_max 0 instead of NULL.
                str += "case when ro_max IS NULL then 0 else ro_max end as ro_max ";
                str += "From ";
                str += "(Select cl_id, cl_number, cl_name, em_name, ro_number, ro_max, cl_status ";
                    str += "From eClass ";
                    str += "Left outer join eEmployee ON cl_em_id = em_id ";
                    str += "Left outer join eRoom ON cl_ro_id = ro_id ";
                    str += "Where cl_gr_id = {0} ";
                    str += "AND cl_status = 1 ";
                str += ") A ";
                str += "Left outer join ";
                // B counts every eStudy row per class with no status filter, unlike
                // GetMyClassDetails, which skips sd_status 666.
                str += "(Select sd_cl_id, count(sd_st_id) as NoStudent ";
                    str += "From eStudy ";
                    str += "Group By sd_cl_id ";
                str += ") B ";
                // The left join keeps classes of A that have no students.
                str += "ON A.cl_id = B.sd_cl_id ";
                #endregion

                #region sql

                // GradeID is passed to Query together with the text that holds the {0}
                // placeholder.
                DataSet ds;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    ds = msql.Query(str, GradeID);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(str, GradeID);
                }

                #endregion

                #region if else

                // An empty first table is turned into null, so callers see the same result for "no
                // classes" as for an error.
                if (ds.Tables[0].Rows.Count > 0)
                    return ds;
                else
                    return null;

                #endregion
            }            catch (Exception e)
            {
                // Exceptions from opening, querying or reading Tables[0] are logged with their
                // stack trace and reported as null.
                LogError.Write(e.Message + "\r\n" + e.StackTrace);
                return null;
            }
            finally
            {
                // Runs after either return and closes the same client that was opened above.
                if (dbtype.Equals("MySQL"))
                    msql.Close();
                else
                    sql.Close();
            }
        }

        /// <summary>
        /// Returns one class by id with the same columns as the grade list. There is no cl_status
        /// filter here, so inactive classes are found too and show status 'N'.
        /// </summary>
        public DataSet GetMyClassDetails(int ClassID)
        {
            try
            {
                #region string

                string str;
                str = string.Empty;
                str += "Select cl_id, cl_number, cl_name, ";
                str += "case when em_name IS NULL then 'Un-assigned' else em_name end as headTeacher, ";
                str += "case when ro_number IS NULL then 'Un-assigned' else ro_number end as classroom, ";
                str += "case when cl_status = 1 then 'Y' else 'N' end as status, ";
                str += "case when NoStudent IS NULL then 0 else NoStudent end as NoStudent, ";
                // ro_max is returned as stored, so it is NULL rather than 0 when the class has no
                // matching room.
                str += "ro_max ";
                str += "From ";
                str += "(Select cl_id, cl_number, cl_name, em_name, ro_number, ro_max, cl_status ";
                    str += "From eClass ";
                    str += "Left outer join eEmployee ON cl_em_id = em_id ";
                    str += "Left outer join eRoom ON cl_ro_id = ro_id ";
                    str += "Where cl_id = {0} ";
                str += ") A ";
                str += "Left outer join ";
                str += "(Select sd_cl_id, count(sd_st_id) as NoStudent ";
                    str += "From eStudy ";
                    // This student count leaves out eStudy rows whose sd_status is 666.
                    str += "Where sd_status <> 666 ";
                    str += "Group By sd_cl_id ";
                str += ") B ";
                str += "ON A.cl_id = B.sd_cl_id ";
                #endregion

                #region sql

                DataSet ds;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    ds = msql.Query(str, ClassID);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(str, ClassID);
                }

                #endregion

                #region if else

                if (ds.Tables[0].Rows.Count > 0)
                    return ds;
                else
                    return null;

                #endregion
            }
            catch (Exception e)
            {
                LogError.Write(e.Message + "\r\n" + e.StackTrace);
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
        /// Lists active classes whose cl_ro_id is -1 in semesters with se_status = 1. It takes no
        /// argument, so Query gets only the text.
        /// </summary>
        public DataSet GetNoRoomMyClassListInCurrentSemester()
        {
            try
            {
                #region string

                string str;
                str = string.Empty;
                str += "Select cl_id, cl_number, cl_name, ";
                str += "case when em_name IS NULL then 'Un-assigned' else em_name end as headTeacher, ";
                str += "case when ro_number IS NULL then 'Un-assigned' else ro_number end as classroom, ";
                str += "case when cl_status = 1 then 'Y' else 'N' end as status, ";
                str += "case when NoStudent IS NULL then 0 else NoStudent end as NoStudent, ";
                str += "case when ro_max IS NULL then 0 else ro_max end as ro_max ";
                str += "From ";
                str += "(Select cl_id, cl_number, cl_name, em_name, ro_number, ro_max, cl_status ";
                    str += "From eClass ";
                    str += "Left outer join eEmployee ON cl_em_id = em_id ";
                    str += "Left outer join eRoom ON cl_ro_id = ro_id ";
                    // eSemester is joined only for the se_status filter. A class with no matching
                    // semester has NULL se_status and is dropped by the WHERE.
                    str += "Left outer join eSemester ON cl_se_id = se_id ";
                    // With cl_ro_id = -1 the eRoom join finds nothing unless eRoom has an ro_id of
                    // -1, so classroom then reads 'Un-assigned' and ro_max 0.
                    str += "Where cl_ro_id = -1 ";
                    str += "AND cl_status = 1 ";
                    str += "AND se_status = 1 ";
                str += ") A ";
                str += "Left outer join ";
                str += "(Select sd_cl_id, count(sd_st_id) as NoStudent ";
                    str += "From eStudy ";
                    str += "Group By sd_cl_id ";
                str += ") B ";
                str += "ON A.cl_id = B.sd_cl_id ";
                #endregion

                #region sql

                DataSet ds;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    ds = msql.Query(str);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(str);
                }

                #endregion

                #region if else

                if (ds.Tables[0].Rows.Count > 0)
                    return ds;
                else
                    return null;

                #endregion
            }
            catch (Exception e)
            {
                LogError.Write(e.Message + "\r\n" + e.StackTrace);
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
        /// Lists active classes in one room for semesters with se_status = 1. classroom and ro_max
        /// are fixed at 0, and status is the raw cl_status, which is always 1 here. These columns
        /// therefore differ in type and content from the other lists.
        /// </summary>
        public DataSet GetMyClassListByRoom(int RoomID)
        {
            try
            {
                #region string

                string str;
                str = string.Empty;
                str += "Select cl_id, cl_number, cl_name, cl_status as status, 0 as classroom, 0 as ro_max, ";
                str += "case when em_name IS NULL then 'Un-assigned' else em_name end as headTeacher, ";
                str += "case when NoStudent IS NULL then 0 else NoStudent end as NoStudent ";
                str += "From ";
                str += "(Select cl_id, cl_number, cl_name, cl_status, em_name ";
                    str += "From eClass ";
                    str += "Left outer join eEmployee ON cl_em_id = em_id ";
                    str += "LEFT OUTER JOIN eSemester ON cl_se_id = se_id ";
                    str += "Where cl_ro_id = {0} ";
                    // As in the no-room list, a class whose semester is missing has NULL se_status
                    // and is left out.
                    str += "AND cl_status = 1 AND se_status = 1 ";
                str += ") A ";
                str += "Left outer join ";
                str += "(Select sd_cl_id, count(sd_st_id) as NoStudent ";
                    str += "From eStudy ";
                    str += "Group By sd_cl_id ";
                str += ") B ";
                str += "ON A.cl_id = B.sd_cl_id  ";
                #endregion 

                #region sql

                DataSet ds;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    ds = msql.Query(str, RoomID);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(str, RoomID);
                }

                #endregion

                #region if else

                if (ds.Tables[0].Rows.Count > 0)
                    return ds;
                else
                    return null;

                #endregion
            }
            catch (Exception e)
            {
                LogError.Write(e.Message + "\r\n" + e.StackTrace);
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

    }

}
