/*
 * Keeps a student's total for an offer in eScore, keyed by the student and offer pair.
 * AddScoreTotal creates the row and UpdateScoreTotal overwrites its numeric and text totals. The
 * two list methods read the rows for one offer, or for every offer of a class that is not marked
 * 666.
 */
using System;
using System.Data;
using ALDA_Lib;

namespace EMSWS
{
    /// <summary>
    /// eScore: a student's total for an offer (ResultDB also writes sc_final / sc_sFinal).
    /// </summary>
    public class ScoreDB : DBClass
    {
        public int UpdateScoreTotal(int StudentID, int OfferID, double Total, string TotalText)
        {
            // This changes no row while the pair has no eScore row yet; AddScoreTotal is what
            // creates it.
            return Run("UPDATE eScore SET sc_total = @p2, sc_totalText = @p3 WHERE sc_st_id = @p0 AND sc_of_id = @p1",
                StudentID, OfferID, Total, TotalText);
        }

        public int AddScoreTotal(int StudentID, int OfferID, double Total, string TotalText)
        {
            return Run("INSERT INTO eScore (sc_st_id, sc_of_id, sc_total, sc_totalText) VALUES (@p0, @p1, @p2, @p3)",
                StudentID, OfferID, Total, TotalText);
        }

        public DataSet GetScoreListByClass(int ClassID)
        {
            return Select("select eScore.* from eScore inner join eOffer ON sc_of_id = of_id "
                + "WHERE of_cl_id = @p0 AND of_status <> 666", ClassID);
        }

        public DataSet GetScoreListByOffer(int OfferID)
        {
            return Select("select * from eScore WHERE sc_of_id = @p0", OfferID);
        }
    }
}
