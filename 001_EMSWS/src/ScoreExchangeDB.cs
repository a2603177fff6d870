using System;
using System.Data;
using ALDA_Lib;

namespace EMSWS
{
    /// <summary>
    /// eScoreExchange: the grading scale, a score range sx_min..sx_max turned into sx_text.
    /// </summary>
    public class ScoreExchangeDB
    {
        ALDA_Lib.DbClient db;

        public ScoreExchangeDB()
        {
            string dbtype = AssemblyConfiguration.DBType();
            if (dbtype.Equals("MySQL"))
                db = new MySqlClient(AssemblyConfiguration.ConnectionString(dbtype));
            else
                db = new SqlClient(AssemblyConfiguration.ConnectionString(dbtype));
        }

        /// <summary>
        /// The same list, as the report service names it.
        /// </summary>
        public DataSet GetGradingList()
        {
            return GetScoreExchangeList();
        }

        public DataSet GetScoreExchangeList()
        {
            try
            {
                db.Open();
                DataSet ds = db.Query("select * from eScoreExchange order by sx_max desc");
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

        public int AddGrading(ScoreExchange aGrading)
        {
            try
            {
                db.Open();
                return db.Execute("INSERT INTO eScoreExchange (sx_min, sx_max, sx_text) VALUES (@p0, @p1, @p2)",
                    aGrading.ExchangeMin, aGrading.ExchangeMax, aGrading.ExchangeText);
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

        public int UpdateGrading(ScoreExchange aGrading)
        {
            try
            {
                db.Open();
                return db.Execute("UPDATE eScoreExchange SET sx_min = @p1, sx_max = @p2, sx_text = @p3 WHERE sx_id = @p0",
                    aGrading.ExchangeID, aGrading.ExchangeMin, aGrading.ExchangeMax, aGrading.ExchangeText);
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
