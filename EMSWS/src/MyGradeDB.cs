/*
 * Lists the grades of one semester with each grade's template name, head employee and number of
 * classes. The constructor builds just the client matching the configured type. The single query
 * method opens, queries and closes that client, returning null for an empty result or after
 * logging an exception.
 */
using System;
using System.Data;
using ALDA_Lib;

namespace EMSWS
{
    /// <summary>
    /// MyGradeDB.cs
    /// The CLASS for handling the eGrade database in our database.
    /// It will handle that all of the processes about the database table structure of the GRADE table.
    /// </summary>
    public class MyGradeDB
    {
        #region declare
            string dbtype;
            SqlClient sql;
            MySqlClient msql;
        #endregion

        public MyGradeDB()
        {
            this.dbtype = AssemblyConfiguration.DBType();
            if (dbtype.Equals("MySQL"))
            {
                this.msql = new MySqlClient(AssemblyConfiguration.ConnectionString(dbtype));
            }
            else
            {
                this.sql = new SqlClient(AssemblyConfiguration.ConnectionString(dbtype));
            }
        }

        /// <summary>
        /// Gives one row per eGrade row of the semester, including grades whose template or
        /// employee is missing.
        /// </summary>
        public DataSet GetMyGradeListBySemester(int SemesterID)
        {
            try
            {
                #region string

                string str;
                str = string.Empty;
                str += "Select gr_id, gr_gt_id, gt_grade, ";
                // A grade with no matching employee is labelled 'Un-assigned' instead of NULL.
                str += "case when em_name IS NULL then 'Un-assigned' else em_name end as head, ";
                str += "case when NoClass IS NULL then 0 else NoClass end as NoClass ";
                str += "From ";
                str += "(Select gr_id, gr_gt_id, gt_grade, em_name ";
                    str += "From eGrade ";
                    str += "Left outer join eGradeTemp ON gr_gt_id = gt_id ";
                    str += "Left outer join eEmployee ON gr_em_id = em_id ";
                    // SemesterID fills both {0} places, so the grades and the classes counted for
                    // them come from the same semester.
                    str += "Where gr_se_id = {0} ";
                str += ") A ";
                str += "Left outer join ";
                str += "(Select cl_gr_id, count(cl_id) as NoClass ";
                    str += "From eClass ";
                    str += "Where cl_se_id = {0} ";
                    // Classes with cl_status 666 are not counted. A grade with four classes, one
                    // at 666, shows NoClass 3, and a grade with none shows 0.
                    str += "And cl_status <> 666 ";
                    str += "Group By cl_gr_id ";
                str += ") B ";
                str += "ON A.gr_id = B.cl_gr_id ";
                #endregion

                #region sql

                DataSet ds;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    ds = msql.Query(str, SemesterID);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(str, SemesterID);
                }

                #endregion

                #region if else

                // Null here means the semester has no grades.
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
