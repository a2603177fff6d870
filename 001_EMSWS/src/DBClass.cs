using System;
using System.Data;
using ALDA_Lib;

namespace EMSWS
{
    /// <summary>
    /// The client picked from RDBMS and the Open -> Query/Execute -> Close helpers the newer DB classes share.
    /// </summary>
    public abstract class DBClass
    {
        protected string dbtype;
        protected DbClient db;

        protected DBClass()
        {
            dbtype = AssemblyConfiguration.DBType();
            if (dbtype.Equals("MySQL"))
                db = new MySqlClient(AssemblyConfiguration.ConnectionString(dbtype));
            else
                db = new SqlClient(AssemblyConfiguration.ConnectionString(dbtype));
        }

        /// <summary>
        /// The result, null when it has no rows or on failure.
        /// </summary>
        protected DataSet Select(string strSQL, params object[] args)
        {
            try
            {
                db.Open();
                DataSet ds = db.Query(strSQL, args);
                return ds.Tables[0].Rows.Count > 0 ? ds : null;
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

        protected DataTable Table(string strSQL, params object[] args)
        {
            DataSet ds = Select(strSQL, args);
            return ds != null ? ds.Tables[0] : null;
        }

        protected DataRow Row(string strSQL, params object[] args)
        {
            DataSet ds = Select(strSQL, args);
            return ds != null ? ds.Tables[0].Rows[0] : null;
        }

        protected int Run(string strSQL, params object[] args)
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
    }
}
