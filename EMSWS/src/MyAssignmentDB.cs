using System;
using System.Data;
using ALDA_Lib;

namespace EMSWS
{
    /// <summary>
    /// The assignments of an offer with one student's score for each.
    /// </summary>
    public class MyAssignmentDB : DBClass
    {
        /// <summary>
        /// score is 0 for an assignment the student has no result for.
        /// </summary>
        public DataTable GetMyAssignmentListByStudentOffer(int StudentID, int OfferID)
        {
            return Table("select as_name, of_type, as_weight, COALESCE(re_score, 0) as score from eAssignment "
                + "inner join eOffer ON as_of_id = of_id "
                + "left outer join eResult ON re_as_id = as_id AND re_st_id = @p0 "
                + "WHERE as_of_id = @p1 order by as_date, as_id", StudentID, OfferID);
        }
    }
}
