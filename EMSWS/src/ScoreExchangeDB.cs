using System;
using System.Data;
using ALDA_Lib;

namespace EMSWS
{
    /// <summary>
    /// eScoreExchange: the grading scale, a score range sx_min..sx_max turned into sx_text.
    /// </summary>
    public class ScoreExchangeDB : DBClass
    {
        /// <summary>
        /// The same list, as the report service names it.
        /// </summary>
        public DataSet GetGradingList()
        {
            return GetScoreExchangeList();
        }

        public DataSet GetScoreExchangeList()
        {
            return Select("select * from eScoreExchange order by sx_max desc");
        }

        public int AddGrading(ScoreExchange aGrading)
        {
            return Run("INSERT INTO eScoreExchange (sx_min, sx_max, sx_text) VALUES (@p0, @p1, @p2)",
                aGrading.ExchangeMin, aGrading.ExchangeMax, aGrading.ExchangeText);
        }

        public int UpdateGrading(ScoreExchange aGrading)
        {
            return Run("UPDATE eScoreExchange SET sx_min = @p1, sx_max = @p2, sx_text = @p3 WHERE sx_id = @p0",
                aGrading.ExchangeID, aGrading.ExchangeMin, aGrading.ExchangeMax, aGrading.ExchangeText);
        }
    }
}
