/*
 * Keeps fee details and their fee's total in step. Each add, update or soft delete runs its write
 * and then the Total statement on the same open connection, so fe_total is recomputed as the sum
 * of the fee's status-1 amounts. Timestamps come from the database clock. Each write returns the
 * detail write's row count, or -1 after logging.
 */
using System;
using System.Data;
using ALDA_Lib;

namespace EMSWS
{
    /// <summary>
    /// eFeeDetail: the parts of a fee. Each write also sets the fee's fe_total to the sum of its active (status 1) details.
    /// The SQL is the same on both engines.
    /// </summary>
    public class FeeDetailDB : DBClass
    {
        /// <summary>
        /// The engine's current-time SQL function, now() on MySQL and getDate() otherwise. It is
        /// picked once in the constructor and spliced into the statements as text.
        /// </summary>
        string now;

        const string Total = "UPDATE eFee SET fe_total = (select COALESCE(sum(fd_amount), 0) from eFeeDetail "
            + "where fd_fe_id = @p0 AND fd_status = 1) WHERE fe_id = @p0";

        public FeeDetailDB()
        {
            now = dbtype.Equals("MySQL") ? "now()" : "getDate()";
        }

        public DataTable GetFeeDetailListByFee(int FID)
        {
            return Table("select eFeeDetail.*, E1.em_name as CreatedBy, E2.em_name as ModifiedBy from eFeeDetail "
                + "left outer join eEmployee E1 ON fd_createdBy = E1.em_id left outer join eEmployee E2 ON fd_modifiedBy = E2.em_id "
                + "WHERE fd_fe_id = @p0 AND fd_status <> 666 order by fd_id", FID);
        }

        /// <summary>
        /// A new detail is active (status 1).
        /// </summary>
        public int AddFeeDetail(FeeDetail aFeeDetail)
        {
            try
            {
                db.Open();
                int Ret = db.Execute("INSERT INTO eFeeDetail (fd_fe_id, fd_name, fd_desc, fd_amount, fd_status, fd_createDate, fd_createdBy, "
                    + "fd_modifyDate, fd_modifiedBy) VALUES (@p0, @p1, @p2, @p3, 1, " + now + ", @p4, " + now + ", @p4)",
                    aFeeDetail.FeeDetailFeeID, aFeeDetail.FeeDetailName, aFeeDetail.FeeDetailDesc, aFeeDetail.FeeDetailAmount, aFeeDetail.FeeDetailCreatedBy);
                // The total is recomputed even when the insert affected no row, and its count is
                // discarded. If it throws, the inserted detail stays and -1 is returned.
                db.Execute(Total, aFeeDetail.FeeDetailFeeID);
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

        public int UpdateFeeDetail(FeeDetail aFeeDetail)
        {
            try
            {
                db.Open();
                int Ret = db.Execute("UPDATE eFeeDetail SET fd_name = @p1, fd_desc = @p2, fd_amount = @p3, fd_status = @p4, fd_modifiedBy = @p5, "
                    + "fd_modifyDate = " + now + " WHERE fd_id = @p0", aFeeDetail.FeeDetailID, aFeeDetail.FeeDetailName, aFeeDetail.FeeDetailDesc,
                    aFeeDetail.FeeDetailAmount, aFeeDetail.FeeDetailStatus, aFeeDetail.FeeDetailModifiedBy);
                // The fee id comes from the passed detail, not from the stored row, so
                // FeeDetailFeeID must name the detail's fee. Any status other than 1 takes the
                // amount out of the total.
                db.Execute(Total, aFeeDetail.FeeDetailFeeID);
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

        /// <summary>
        /// Soft delete (status 666).
        /// </summary>
        public int DeleteFeeDetail(FeeDetail aFeeDetail)
        {
            try
            {
                db.Open();
                int Ret = db.Execute("UPDATE eFeeDetail SET fd_status = 666, fd_modifiedBy = @p1, fd_modifyDate = " + now + " WHERE fd_id = @p0",
                    aFeeDetail.FeeDetailID, aFeeDetail.FeeDetailModifiedBy);
                // The soft-deleted amount leaves the total here, because only status-1 details are
                // summed.
                db.Execute(Total, aFeeDetail.FeeDetailFeeID);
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
    }
}
