/*
 * Lists the students enrolled in one class with their study type, status text, discount and
 * registration flag. The constructor builds only the client for the configured database type.
 * GetMyStudentListByClass opens that client, runs one query and closes it in finally. It returns
 * the DataSet, or null for no rows or after logging an exception.
 */
using System;
using System.Data;
using ALDA_Lib;

namespace EMSWS
{
    /// <summary>
    /// MyStudentDB.cs
    /// The CLASS for handling the eStudent database in our database.
    /// It will handle that all of the processes about the database table structure of the STUDENT table.
    /// </summary>
    public class MyStudentDB
    {
        #region declare
            string dbtype;
            SqlClient sql;
            MySqlClient msql;
        #endregion

        public MyStudentDB()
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
        /// CID fills {0} and is matched against sd_cl_id.
        /// </summary>
        public DataSet GetMyStudentListByClass(int CID)
        {
            try
            {
                #region string

                string str;
                str = string.Empty;
                str += "Select st_id, st_number, st_name, st_sex, sd_type, ys_status, sd_id, sd_discount, ";
                // sd_reg of 1 shows 'Y', and any other value, NULL included, shows 'N'.
                str += "case when sd_reg = 1 then 'Y' else 'N' end as reg ";
                str += "From eStudent ";
                str += "Left outer join eStudy ON st_id = sd_st_id ";
                str += "Left outer join eStudyStatus ON sd_status = ys_id ";
                // Filtering on sd_cl_id keeps only students with an eStudy row in this class, so
                // the left join works as a match. A student with two study rows in the class
                // appears twice.
                str += "WHERE sd_cl_id = {0} ";
                // Rows are excluded when either the student or the study record has status 666.
                str += "AND st_status <> 666 AND sd_status <> 666";
                #endregion

                #region sql

                DataSet ds;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    ds = msql.Query(str, CID);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(str, CID);
                }

                #endregion

                #region if else

                // A class with no listed students gives null.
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
