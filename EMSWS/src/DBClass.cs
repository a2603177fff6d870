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

        /// <summary>
        /// The first column of the first row as a number; none when there is no row, -1 on failure.
        /// </summary>
        protected double Scalar(string strSQL, double none, params object[] args)
        {
            try
            {
                db.Open();
                DataTable dt = db.Query(strSQL, args).Tables[0];
                return dt.Rows.Count > 0 ? Convert.ToDouble(dt.Rows[0][0]) : none;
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
