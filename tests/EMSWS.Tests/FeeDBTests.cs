/*
 * Checks fee totals and cashier counts on rows each test writes itself. A fee is added for a
 * semester and grade, and its details are summed into the class total. Deleting one detail then
 * lowers the total kept for the grade.
 */
using EMSWS;
using Xunit;

namespace EMSWS.Tests
{
    public class FeeDBTests
    {
        [Fact]
        public void TotalFeeOfAClassIsTheSumOfItsActiveFeeDetails()
        {
            int se = TestRows.Insert("INSERT INTO eSemester (se_semester, se_status) VALUES (@p0, 1)", "S" + TestRows.Unique());
            int gr = TestRows.Insert("INSERT INTO eGrade (gr_se_id, gr_gt_id) VALUES (@p0, 1)", se);
            int cl = TestRows.Insert("INSERT INTO eClass (cl_name, cl_se_id, cl_gr_id, cl_status) VALUES ('1A', @p0, @p1, 1)", se, gr);
            FeeDB fees = new FeeDB();
            Assert.Equal(1, fees.AddFee(se, gr));
            Fee fee = new Fee(fees.GetFeeListBySemesterGrade(se, gr).Tables[0].Rows[0]);

            FeeDetailDB details = new FeeDetailDB();
            details.AddFeeDetail(new FeeDetail { FeeDetailFeeID = fee.FeeID, FeeDetailName = "Books", FeeDetailAmount = 120.5 });
            details.AddFeeDetail(new FeeDetail { FeeDetailFeeID = fee.FeeID, FeeDetailName = "Trip", FeeDetailAmount = 30 });
            // 120.5 + 30 gives 150.5. The class reaches the fee through its semester and grade.
            Assert.Equal(150.5, fees.GetTotalFeeBySemesterClass(se, cl));

            // Rows[1] is expected to be the second detail added, Trip.
            FeeDetail trip = new FeeDetail(details.GetFeeDetailListByFee(fee.FeeID).Rows[1]);
            Assert.Equal("Trip", trip.FeeDetailName);
            Assert.Equal(1, details.DeleteFeeDetail(trip));
            Assert.Equal(1, details.GetFeeDetailListByFee(fee.FeeID).Rows.Count);
            Assert.Equal(120.5, new Fee(fees.GetFeeListByGrade(gr).Rows[0]).FeeTotal);
        }

        [Fact]
        public void PaymentsTakenByAUserWithNoEmployeeAreCountedForCollection()
        {
            // A unique number serves as the semester ID without any eSemester row, so the list for
            // it holds only this payment.
            int se = TestRows.Unique();
            // The payment is created by user 0, who has no employee row.
            TestRows.Insert("INSERT INTO ePayment (pm_se_id, pm_total, pm_cn_id, pm_createdBy) VALUES (@p0, 25, -1, 0)", se);

            Cashier cashier = new Cashier(new CashierDB().GetUncollectedCashierList(se).Rows[0]);
            Assert.Equal(1, cashier.TotalTrans);
            Assert.Equal(25m, cashier.Total);
        }
    }
}
