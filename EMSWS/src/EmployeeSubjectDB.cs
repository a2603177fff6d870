using System;
using System.Data;
using ALDA_Lib;

namespace EMSWS
{
    /// <summary>
    /// eEmployeeSubject: the subject group a teacher belongs to. The SQL is the same on both engines.
    /// </summary>
    public class EmployeeSubjectDB : DBClass
    {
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
