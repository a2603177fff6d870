using System;
using System.Data;
using ALDA_Lib;

namespace EMSWS
{
    /// <summary>
    /// eFee: the fee of a grade in a semester; fe_total is the sum of its active details (FeeDetailDB keeps it).
    /// The SQL is the same on both engines.
    /// </summary>
    public class FeeDB
    {
        ALDA_Lib.DbClient db;

        public FeeDB()
        {
            string dbtype = AssemblyConfiguration.DBType();
            if (dbtype.Equals("MySQL"))
                db = new MySqlClient(AssemblyConfiguration.ConnectionString(dbtype));
            else
                db = new SqlClient(AssemblyConfiguration.ConnectionString(dbtype));
        }

        public DataTable GetFeeListByGrade(int GID)
        {
            try
            {
                db.Open();
                DataSet ds = db.Query("select * from eFee WHERE fe_gr_id = @p0", GID);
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

        public DataSet GetFeeListBySemesterGrade(int SID, int GID)
        {
            try
            {
                db.Open();
                DataSet ds = db.Query("select * from eFee WHERE fe_se_id = @p0 AND fe_gr_id = @p1", SID, GID);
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

        /// <summary>
        /// The fee total of the class's grade in the semester; 0 when there is none, -1 on error.
        /// </summary>
        public double GetTotalFeeBySemesterClass(int SemeseterID, int ClassID)
        {
            try
            {
                db.Open();
                DataSet ds = db.Query("select fe_total from eFee inner join eClass ON fe_gr_id = cl_gr_id "
                    + "WHERE fe_se_id = @p0 AND cl_id = @p1", SemeseterID, ClassID);
                return ds.Tables[0].Rows.Count > 0 ? Convert.ToDouble(ds.Tables[0].Rows[0]["fe_total"]) : 0;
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

        public int AddFee(int SemesterID, int gradeID)
        {
            try
            {
                db.Open();
                return db.Execute("INSERT INTO eFee (fe_se_id, fe_gr_id, fe_total) VALUES (@p0, @p1, 0)", SemesterID, gradeID);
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

        /// <summary>
        /// Removes every fee of the semester (GradeDB.InsertAFeeRecord, when adding the grades failed).
        /// </summary>
        public int DeleteFee(int SemesterID)
        {
            try
            {
                db.Open();
                return db.Execute("DELETE FROM eFee WHERE fe_se_id = @p0", SemesterID);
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
