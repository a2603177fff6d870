using System;
using System.Data;
using ALDA_Lib;

namespace EMSWS
{
    /// <summary>
    /// eStudentOffer: a student taking an offer (so_status 1 attending / 0 cancelled, so_complete 1 done).
    /// </summary>
    public class StudentOfferDB
    {
        ALDA_Lib.DbClient db;

        public StudentOfferDB()
        {
            string dbtype = AssemblyConfiguration.DBType();
            if (dbtype.Equals("MySQL"))
                db = new MySqlClient(AssemblyConfiguration.ConnectionString(dbtype));
            else
                db = new SqlClient(AssemblyConfiguration.ConnectionString(dbtype));
        }

        public DataSet GetStudentOfferListByOffer(int OfferID)
        {
            try
            {
                db.Open();
                DataSet ds = db.Query("select * from eStudentOffer WHERE so_of_id = @p0", OfferID);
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
        /// Returns the number of rows added (the client takes > 0 as success).
        /// </summary>
        public int AddStudentOffer(int[] SIDList, int OfferID)
        {
            try
            {
                db.Open();
                int Ret = 0;
                foreach (int StudentID in SIDList)
                    Ret += db.Execute("INSERT INTO eStudentOffer (so_st_id, so_of_id, so_status, so_complete) VALUES (@p0, @p1, 1, 0)",
                        StudentID, OfferID);
                return Ret;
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

        public int DeleteStudentOffer(int[] SIDList, int OfferID)
        {
            try
            {
                db.Open();
                int Ret = 0;
                foreach (int StudentID in SIDList)
                    Ret += db.Execute("DELETE FROM eStudentOffer WHERE so_st_id = @p0 AND so_of_id = @p1", StudentID, OfferID);
                return Ret;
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

        public int UpdateStudentOffer(StudentOffer theStudentOffer)
        {
            try
            {
                db.Open();
                return db.Execute("UPDATE eStudentOffer SET so_status = @p1, so_complete = @p2 WHERE so_id = @p0",
                    theStudentOffer.StudentOfferID, theStudentOffer.StudentOfferStatus, theStudentOffer.StudentOfferComplete);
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

        public DataSet GetStudentOfferDetails(int SOID)
        {
            try
            {
                db.Open();
                DataSet ds = db.Query("select * from eStudentOffer WHERE so_id = @p0", SOID);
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
    }
}
