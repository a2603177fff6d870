using System;
using System.Data;
using ALDA_Lib;

namespace EMSWS
{
    /// <summary>
    /// eScore: a student's total for an offer (ResultDB also writes sc_final / sc_sFinal).
    /// </summary>
    public class ScoreDB
    {
        ALDA_Lib.DbClient db;

        public ScoreDB()
        {
            string dbtype = AssemblyConfiguration.DBType();
            if (dbtype.Equals("MySQL"))
                db = new MySqlClient(AssemblyConfiguration.ConnectionString(dbtype));
            else
                db = new SqlClient(AssemblyConfiguration.ConnectionString(dbtype));
        }

        public int UpdateScoreTotal(int StudentID, int OfferID, double Total, string TotalText)
        {
            try
            {
                db.Open();
                return db.Execute("UPDATE eScore SET sc_total = @p2, sc_totalText = @p3 WHERE sc_st_id = @p0 AND sc_of_id = @p1",
                    StudentID, OfferID, Total, TotalText);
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

        public int AddScoreTotal(int StudentID, int OfferID, double Total, string TotalText)
        {
            try
            {
                db.Open();
                return db.Execute("INSERT INTO eScore (sc_st_id, sc_of_id, sc_total, sc_totalText) VALUES (@p0, @p1, @p2, @p3)",
                    StudentID, OfferID, Total, TotalText);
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

        public DataSet GetScoreListByClass(int ClassID)
        {
            try
            {
                db.Open();
                DataSet ds = db.Query("select eScore.* from eScore inner join eOffer ON sc_of_id = of_id "
                    + "WHERE of_cl_id = @p0 AND of_status <> 666", ClassID);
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

        public DataSet GetScoreListByOffer(int OfferID)
        {
            try
            {
                db.Open();
                DataSet ds = db.Query("select * from eScore WHERE sc_of_id = @p0", OfferID);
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
