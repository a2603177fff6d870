using System;
using System.Data;
using System.Linq;
using ALDA_Lib;

namespace EMSWS
{
    /// <summary>
    /// MyEmployeeDB.cs
    /// The CLASS for handling the eEmployee database in our database.
    /// It will handle that all of the processes about the database table structure of the EMPLOYEE table.
    /// </summary>
    public class MyEmployeeDB
    {
        #region declare
            /// <summary>
            /// Same per-instance engine choice as the other data classes.
            /// </summary>
            string dbtype;
            SqlClient sql;
            MySqlClient msql;
        #endregion

        public MyEmployeeDB()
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
        /// This method is to get a Teacher (us) list base on the specified subject.
        /// It contains returning that the Teacher name and this semester session.
        /// </summary>
        /// <param name="SubjectID">a specified subject id</param>
        /// <param name="SemesterID">a specified semester id</param>
        /// <returns>DataTable</returns>
        public DataTable GetEmployeeTotalSessionsPWList(int SubjectID, int SemesterID)
        {
            try
            {
                #region string

                string str;
                str = string.Empty;
                str += "Select H.em_id, H.em_number, em_name, case when B.total IS NULL then 0 else B.total end as total ";
                str += "FROM ";
                str += "(Select em_id, em_number, em_name ";
                str += "from eEmployee ";
                    // {0} is the subject id and {1} the semester id, in the order passed to Query.
                    str += "WHERE em_id IN (Select es_em_id From eEmployeeSubject where es_su_id = {0}) ";
                str += ") H ";
                str += "Left outer join ";
                // count(*) counts each session row, so a teacher with three lessons a week in two
                // classes gets 6.
                str += "(Select of_em_id, count(*) as total ";
                    str += "From eSession ";
                    str += "left outer join eOffer ON sn_of_id = of_id ";
                    str += "Left outer join eDay ON sn_dy_id = dy_id ";
                    str += "Left outer join eTimetable On dy_ti_id = ti_id ";
                    // The WHERE on ti_status turns the outer joins into inner ones: sessions
                    // without a day or timetable are never counted.
                    str += "Where ti_status = 1 ";
                    str += "AND ti_id IN ";
                    str += "(select ti_id FROM eTimetable ";
                        str += "Left outer join eClass ON ti_cl_id = cl_id ";
                        // The semester comes through the timetable's class, so a teacher's
                        // sessions in other semesters are excluded.
                        str += "Where cl_se_id = {1}) ";
                    str += "Group By of_em_id) B ";
                    str += "ON H.em_id = B.of_em_id ";
                #endregion

                DataSet ds;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    ds = msql.Query(str, SubjectID, SemesterID);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(str, SubjectID, SemesterID);
                }

                if (ds.Tables[0].Rows.Count > 0)
                    return ds.Tables[0];
                else
                    return null;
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
