using System;
using System.Data;
using ALDA_Lib;

namespace EMSWS
{
    /// <summary>
    /// eOffer: a subject offered to a class with a teacher. The SQL is the same on both engines.
    /// </summary>
    public class OfferDB : DBClass
    {
        const string SelectOffer = "select eOffer.*, su_name, em_name from eOffer "
            + "left outer join eSubject ON of_su_id = su_id left outer join eEmployee ON of_em_id = em_id ";

        public DataSet GetOfferDetails(int OfferID)
        {
            return Select(SelectOffer + "WHERE of_id = @p0", OfferID);
        }

        public int GetOfferIDByAssignment(int AssignmentID)
        {
            return (int)Scalar("select as_of_id from eAssignment WHERE as_id = @p0", -1, AssignmentID);
        }

        public DataTable GetOfferListByClass(int ClassID)
        {
            return Table(SelectOffer + "WHERE of_cl_id = @p0 AND of_status <> 666 order by su_name", ClassID);
        }

        public DataSet GetOfferListByTimetable(int TimetableID)
        {
            return Select(SelectOffer + "WHERE of_cl_id = (select ti_cl_id from eTimetable where ti_id = @p0) "
                + "AND of_status <> 666 order by su_name", TimetableID);
        }

        public int AddOffer(Offer aOffer)
        {
            return Run("INSERT INTO eOffer (of_cl_id, of_su_id, of_em_id, of_minHour, of_note, of_status, "
                + "of_alert, of_alertLevel, of_type, of_compulsory) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9)",
                aOffer.OfferClassID, aOffer.OfferSubjectID, aOffer.OfferTeacherID, aOffer.OfferMinHour, aOffer.OfferNote,
                aOffer.OfferStatus, aOffer.OfferAlert, aOffer.OfferAlertLevel, aOffer.OfferType, aOffer.OfferCompulsory);
        }

        /// <summary>
        /// Writes the fields FrmOfferProperty edits; class, subject, status and file stay.
        /// </summary>
        public int UpdateOffer(Offer aOffer)
        {
            return Run("UPDATE eOffer SET of_em_id = @p1, of_minHour = @p2, of_note = @p3, of_alert = @p4, "
                + "of_alertLevel = @p5, of_type = @p6, of_compulsory = @p7 WHERE of_id = @p0",
                aOffer.OfferID, aOffer.OfferTeacherID, aOffer.OfferMinHour, aOffer.OfferNote, aOffer.OfferAlert,
                aOffer.OfferAlertLevel, aOffer.OfferType, aOffer.OfferCompulsory);
        }

        /// <summary>
        /// Soft delete; -2 while the offer has assignments, -3 while it has diaries (the client's messages).
        /// </summary>
        public int DeleteOffer(int OfferID)
        {
            try
            {
                db.Open();
                DataRow dr = db.Query("select (select count(*) from eAssignment where as_of_id = @p0) as assignments, "
                    + "(select count(*) from eTeachingDiary where td_of_id = @p0 AND td_status <> 666) as diaries", OfferID).Tables[0].Rows[0];
                if (Convert.ToInt32(dr["assignments"]) > 0)
                    return -2;
                if (Convert.ToInt32(dr["diaries"]) > 0)
                    return -3;
                return db.Execute("UPDATE eOffer SET of_status = 666 WHERE of_id = @p0", OfferID);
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
        /// Copies the offers of TargetClassID (the class copied from, as the client calls it) into ClassID,
        /// leaving out subjects ClassID already has; -2 when there is nothing to copy.
        /// </summary>
        public int CopyOffersByClass(int TargetClassID, int ClassID)
        {
            int Ret = Run("INSERT INTO eOffer (of_cl_id, of_su_id, of_em_id, of_minHour, of_note, of_status, of_filePath, "
                + "of_fileName, of_alert, of_alertLevel, of_type, of_compulsory) "
                + "select @p1, of_su_id, of_em_id, of_minHour, of_note, of_status, of_filePath, of_fileName, of_alert, "
                + "of_alertLevel, of_type, of_compulsory from eOffer WHERE of_cl_id = @p0 AND of_status <> 666 "
                + "AND of_su_id NOT IN (select of_su_id from eOffer where of_cl_id = @p1 AND of_status <> 666)",
                TargetClassID, ClassID);
            return Ret == 0 ? -2 : Ret;
        }

        /// <summary>
        /// type "P": offers graded in points only; any other value ("PT"): points and text.
        /// </summary>
        public DataSet GetCompulsoryOfferListByClass(int ClassID, string type)
        {
            return Select(SelectOffer + "WHERE of_cl_id = @p0 AND of_status <> 666 AND of_compulsory = 1 "
                + (type.Equals("P") ? "AND of_type = 'P' " : "") + "order by su_name", ClassID);
        }

        /// <summary>
        /// The class's offers that have a teacher, i.e. can be put into a session.
        /// </summary>
        public DataTable GetAvaliableOfferListByClass(int ClassID)
        {
            return Table(SelectOffer + "WHERE of_cl_id = @p0 AND of_status <> 666 AND of_em_id > 0 order by su_name", ClassID);
        }
    }
}
