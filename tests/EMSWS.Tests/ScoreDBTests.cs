/*
 * Checks score bookkeeping against the database. Each test seeds students, offers, assignments and
 * results through TestRows, then calls ResultDB and ScoreDB and reads back the eScore totals, the
 * grading text, the final score and the per-offer result lists.
 */
using System;
using System.Data;
using EMSWS;
using Xunit;

namespace EMSWS.Tests
{
    public class ScoreDBTests
    {
        [Fact]
        public void TotalIsKeptAndConvertedByTheGradingScale()
        {
            int student = TestRows.Unique();
            int offer = TestRows.Offer(TestRows.Unique(), 1, "T");
            int points = 5000 + TestRows.Unique() % 1000;
            string grade = "G" + TestRows.Unique();
            // The grading band covers the single value `points`, so only a total of exactly
            // `points` maps to `grade`.
            new ScoreExchangeDB().AddGrading(new ScoreExchange { ExchangeMin = points, ExchangeMax = points, ExchangeText = grade });
            int a1 = TestRows.Insert("INSERT INTO eAssignment (as_of_id, as_name, as_weight) VALUES (@p0, 'A1', 50)", offer);
            // A score of points*2 on an assignment weighted 50 is expected to give a total of
            // exactly `points`. For example, 5123 comes from a score of 10246.
            TestRows.Insert("INSERT INTO eResult (re_st_id, re_as_id, re_score) VALUES (@p0, @p1, @p2)", student, a1, points * 2.0);
            ResultDB rdb = new ResultDB();

            Assert.Equal(1, rdb.UpdateScoreTable(student, offer));
            Assert.Equal(grade, new Score(new ScoreDB().GetScoreListByOffer(offer).Tables[0].Rows[0]).ScoreTotalText);
            int a2 = TestRows.Insert("INSERT INTO eAssignment (as_of_id, as_name, as_weight) VALUES (@p0, 'A2', 50)", offer);
            TestRows.Insert("INSERT INTO eResult (re_st_id, re_as_id, re_score) VALUES (@p0, @p1, 10)", student, a2);
            // Recomputing after a second assignment must update the same eScore row rather than
            // add one, as the single-row check below confirms.
            Assert.Equal(1, rdb.UpdateScoreTable(student, offer));

            DataSet ds = new ScoreDB().GetScoreListByOffer(offer);
            Assert.Single(ds.Tables[0].Rows);
            Score score = new Score(ds.Tables[0].Rows[0]);
            // The second assignment adds 10 at weight 50, that is 5, so 5123 becomes 5128. That
            // total falls outside the one-point band, which is why the text is "-".
            Assert.Equal(points + 5.0, score.ScoreTotal);
            Assert.Equal("-", score.ScoreTotalText);
        }

        [Fact]
        public void AResultOfTheFinalAssignmentIsWrittenAsTheFinalScore()
        {
            int student = TestRows.Unique();
            int offer = TestRows.Offer(TestRows.Unique(), 1, "P");
            // as_type 1 marks the final assignment, so the result for it is expected to appear as
            // ScoreFinal.
            int final = TestRows.Insert("INSERT INTO eAssignment (as_of_id, as_name, as_weight, as_type) VALUES (@p0, 'Final', 100, 1)", offer);

            Assert.Equal(1, new ResultDB().AddResult(new Result { ResultStudentID = student, ResultAssignmentID = final, ResultScore = 73, Comments = "" }));
            Assert.Equal("73", new Score(new ScoreDB().GetScoreListByOffer(offer).Tables[0].Rows[0]).ScoreFinal);
        }

        [Fact]
        public void ResultsOfAnOfferAreThoseOfItsOwnAssignments()
        {
            int student = TestRows.Unique(), ClassID = TestRows.Unique(), mine = 0;
            // Both offers share one ClassID, so the query must separate them by the assignment's
            // own offer.
            int offer = TestRows.Offer(ClassID, 1, "P"), other = TestRows.Offer(ClassID, 1, "P");
            foreach (int of in new[] { offer, other })
            {
                TestRows.Insert("INSERT INTO eScore (sc_st_id, sc_of_id) VALUES (@p0, @p1)", student, of);
                int assignment = TestRows.Insert("INSERT INTO eAssignment (as_of_id, as_name, as_weight) VALUES (@p0, 'A', 50)", of);
                TestRows.Insert("INSERT INTO eResult (re_st_id, re_as_id, re_score) VALUES (@p0, @p1, 60)", student, assignment);
                if (of == offer) mine = assignment;
            }

            DataSet ds = new ResultDB().GetResultListByOffer(offer);
            Assert.Single(ds.Tables[0].Rows);
            // Only the result for this offer's own assignment may come back.
            Assert.Equal(mine, Convert.ToInt32(ds.Tables[0].Rows[0]["re_as_id"]));
        }
    }
}
