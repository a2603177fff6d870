/*
 * Reads and writes eStudentOffer rows that link students to an offer. The two list methods open
 * the shared db connection once, run one statement for each student id and add up the affected
 * rows. They close the connection in finally whether or not a statement failed. The single-row
 * update and the two selects use the inherited Run and Select helpers instead.
 */
using System;
using System.Data;
using ALDA_Lib;

namespace EMSWS
{
    /// <summary>
    /// eStudentOffer: a student taking an offer (so_status 1 attending / 0 cancelled, so_complete 1 done).
    /// </summary>
    public class StudentOfferDB : DBClass
    {
        public DataSet GetStudentOfferListByOffer(int OfferID)
        {
            return Select("select * from eStudentOffer WHERE so_of_id = @p0", OfferID);
        }

        /// <summary>
        /// Returns the number of rows added (the client takes > 0 as success).
        /// </summary>
        public int AddStudentOffer(int[] SIDList, int OfferID)
        {
            try
            {
                db.Open();
                // Running total of affected rows: three ids, each inserted once, give 3. An empty
                // list returns 0 without running any statement.
                int Ret = 0;
                foreach (int StudentID in SIDList)
                    Ret += db.Execute("INSERT INTO eStudentOffer (so_st_id, so_of_id, so_status, so_complete) VALUES (@p0, @p1, 1, 0)",
                        StudentID, OfferID);
                return Ret;
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                // -1 marks any failure, so it can't be mistaken for a row count, which is zero or
                // more.
                return -1;
            }
            finally
            {
                db.Close();
            }
        }

        public int DeleteStudentOffer(int[] SIDList, int OfferID)
        {
            try
            {
                db.Open();
                int Ret = 0;
                foreach (int StudentID in SIDList)
                    Ret += db.Execute("DELETE FROM eStudentOffer WHERE so_st_id = @p0 AND so_of_id = @p1", StudentID, OfferID);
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

        public int UpdateStudentOffer(StudentOffer theStudentOffer)
        {
            // The argument order must match the placeholders: the id is @p0 even though it comes
            // last in the statement.
            return Run("UPDATE eStudentOffer SET so_status = @p1, so_complete = @p2 WHERE so_id = @p0",
                theStudentOffer.StudentOfferID, theStudentOffer.StudentOfferStatus, theStudentOffer.StudentOfferComplete);
        }

        public DataSet GetStudentOfferDetails(int SOID)
        {
            return Select("select * from eStudentOffer WHERE so_id = @p0", SOID);
        }
    }
}
