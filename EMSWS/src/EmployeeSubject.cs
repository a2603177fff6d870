/*
 * Links one subject ID to one employee ID, read from the es_su_id and es_em_id columns of a
 * DataRow. A parse failure is logged and swallowed, which leaves the unread ID, or both IDs, at
 * zero.
 */
using System;

namespace EMSWS
{
    public class EmployeeSubject
    {
        private int _ESSubjectID;
        private int _ESEmployeeID;

        public EmployeeSubject()
        {
        }

        public EmployeeSubject(System.Data.DataRow dr)
        {
            try
            {
                // The subject is read first, so a bad employee column still leaves ESSubjectID
                // set.
                ESSubjectID = Int32.Parse(dr["es_su_id"].ToString());
                ESEmployeeID = Int32.Parse(dr["es_em_id"].ToString());
            }
            catch (Exception exc)
            {
                ALDA_Lib.LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
            }
        }

        #region Access
        public int ESSubjectID
        {
            get { return _ESSubjectID; }
            set { _ESSubjectID = value; }
        }

        public int ESEmployeeID
        {
            get { return _ESEmployeeID; }
            set { _ESEmployeeID = value; }
        }
        #endregion
    }
}
