/*
 * Checks that AddGrade, given grade types 1 and 2 and a new semester, writes one grade per type
 * and a single fee row for each grade.
 */
using System.Data;
using EMSWS;
using Xunit;

namespace EMSWS.Tests
{
    public class GradeDBTests
    {
        [Fact]
        public void EveryGradeOfANewSemesterGetsItsFeeRow()
        {
            int se = TestRows.Insert("INSERT INTO eSemester (se_semester, se_status) VALUES (@p0, 1)", "S" + TestRows.Unique());
            Assert.Equal(1, new GradeDB().AddGrade(new[] { 1, 2 }, se));
            DataRowCollection grades = new GradeDB().GetGradeListBySemester(se).Tables[0].Rows;
            // There are two grades, one for each type ID passed.
            Assert.Equal(2, grades.Count);
            foreach (DataRow grade in grades)
                Assert.Single(new FeeDB().GetFeeListBySemesterGrade(se, (int)grade["gr_id"]).Tables[0].Rows);
        }
    }
}
