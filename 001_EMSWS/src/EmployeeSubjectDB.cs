using System;
using System.Data;
using ALDA_Lib;

namespace EMSWS
{
    /// <summary>
    /// eEmployeeSubject: the subject group a teacher belongs to. The SQL is the same on both engines.
    /// </summary>
    public class EmployeeSubjectDB
    {
        ALDA_Lib.DbClient db;

        public EmployeeSubjectDB()
        {
            string dbtype = AssemblyConfiguration.DBType();
            if (dbtype.Equals("MySQL"))
                db = new MySqlClient(AssemblyConfiguration.ConnectionString(dbtype));
            else
                db = new SqlClient(AssemblyConfiguration.ConnectionString(dbtype));
        }

        DataTable Table(string strSQL, params object[] args)
        {
            try
            {
                db.Open();
                DataSet ds = db.Query(strSQL, args);
                return ds.Tables[0].Rows.Count > 0 ? ds.Tables[0] : null;
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return null;
            }
            finally
            {
                db.Close();
            }
        }

        int Run(string strSQL, params object[] args)
        {
            try
            {
                db.Open();
                return db.Execute(strSQL, args);
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return -1;
            }
            finally
            {
                db.Close();
            }
        }

        public DataTable GetEmployeeListBySubject(int SubjectID)
        {
            return Table(EmployeeDB.Employees + "AND E.em_id IN (select es_em_id from eEmployeeSubject where es_su_id = @p0) ORDER BY E.em_name", SubjectID);
        }

        public DataTable GetEmployeeNotInSubjectGroupList()
        {
            return Table(EmployeeDB.Employees + "AND E.em_id NOT IN (select es_em_id from eEmployeeSubject) ORDER BY E.em_name");
        }

        public int AddEmployeeSubject(EmployeeSubject aEmployeeSubject)
        {
            return Run("INSERT INTO eEmployeeSubject (es_em_id, es_su_id) VALUES (@p0, @p1)", aEmployeeSubject.ESEmployeeID, aEmployeeSubject.ESSubjectID);
        }

        /// <summary>
        /// Takes the employee out of the subject group (the client passes the EmployeeID).
        /// </summary>
        public int DeleteEmployeeSubject(int EmployeeID)
        {
            return Run("DELETE FROM eEmployeeSubject WHERE es_em_id = @p0", EmployeeID);
        }
    }
}
