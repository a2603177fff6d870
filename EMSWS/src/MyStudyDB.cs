/*
 * Lists one student's study records across semesters with class, head teacher, status text and
 * total score. The constructor sets up only the client matching the configured type.
 * GetStudyListByStudent opens that client, queries and closes it in finally. It returns the
 * DataSet, or null when nothing matches or after logging an exception.
 */
using System;
using System.Data;
using System.Linq;
using ALDA_Lib;

namespace EMSWS
{
    /// <summary>
    /// MyStudyDB.cs
    /// The CLASS for handling the eStudy database in our database.
    /// It will handle that all of the processes about the database table structure of the STUDY table.
    /// </summary>
    public class MyStudyDB
    {
        #region declare
            string dbtype;
            SqlClient sql;
            MySqlClient msql;
        #endregion

        public MyStudyDB()
        {
            this.dbtype = AssemblyConfiguration.DBType();
            if (dbtype.Equals("MySQL"))
            {
                this.msql = new MySqlClient(AssemblyConfiguration.ConnectionString(dbtype));
            }else{
                this.sql = new SqlClient(AssemblyConfiguration.ConnectionString(dbtype));
            }

        }

        /// <summary>
        /// StudentID fills {0}, and study records with sd_status 666 are skipped.
        /// </summary>
        public DataSet GetStudyListByStudent(int StudentID)
        {
            try
            {
                #region string

                string str;
                str = string.Empty;
                str += "select sd_id, se_semester, cl_id, cl_name, em_name, ys_status, sd_totalScore ";
                str += "from eStudy ";
                    str += "left outer join eStudyStatus ON sd_status = ys_id ";
                    str += "left outer join eClass ON sd_cl_id = cl_id ";
                    str += "left outer join eSemester ON cl_se_id = se_id ";
                    // A class with no head teacher leaves em_name NULL, since no CASE replaces it
                    // here.
                    str += "left outer join eEmployee ON cl_em_id = em_id ";
                str += "WHERE sd_st_id = {0} ";
                str += "AND sd_status <> 666 ";
                // Testing this left-joined column also drops study rows whose class or semester is
                // missing, because NULL <> 666 is not true.
                str += "AND se_status <> 666 ";
                // Rows come ordered by semester id, then by class id within a semester.
                str += "ORDER BY se_id, cl_id ";
                #endregion

                DataSet ds;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    ds = msql.Query(str, StudentID);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(str, StudentID);
                }

                // A student with no remaining study records gives null.
                if (ds.Tables[0].Rows.Count > 0)
                    return ds;
                else
                    return null;
            }
            catch (Exception e)
            {
                // The exception is logged with its stack trace and the caller gets null.
                LogError.Write(e.Message + "\r\n" +e.StackTrace);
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
