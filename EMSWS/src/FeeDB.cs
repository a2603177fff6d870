using System;
using System.Data;
using ALDA_Lib;

namespace EMSWS
{
    /// <summary>
    /// eFee: the fee of a grade in a semester; fe_total is the sum of its active details (FeeDetailDB keeps it).
    /// The SQL is the same on both engines.
    /// </summary>
    public class FeeDB : DBClass
    {
        public DataTable GetFeeListByGrade(int GID)
        {
            return Table("select * from eFee WHERE fe_gr_id = @p0", GID);
        }

        public DataSet GetFeeListBySemesterGrade(int SID, int GID)
        {
            return Select("select * from eFee WHERE fe_se_id = @p0 AND fe_gr_id = @p1", SID, GID);
        }

        /// <summary>
        /// The fee total of the class's grade in the semester; 0 when there is none, -1 on error.
        /// </summary>
        public double GetTotalFeeBySemesterClass(int SemeseterID, int ClassID)
        {
            return Scalar("select fe_total from eFee inner join eClass ON fe_gr_id = cl_gr_id "
                + "WHERE fe_se_id = @p0 AND cl_id = @p1", 0, SemeseterID, ClassID);
        }

        public int AddFee(int SemesterID, int gradeID)
        {
            return Run("INSERT INTO eFee (fe_se_id, fe_gr_id, fe_total) VALUES (@p0, @p1, 0)", SemesterID, gradeID);
        }

        /// <summary>
        /// Removes every fee of the semester (GradeDB.InsertAFeeRecord, when adding the grades failed).
        /// </summary>
        public int DeleteFee(int SemesterID)
        {
            return Run("DELETE FROM eFee WHERE fe_se_id = @p0", SemesterID);
        }
    }
}
