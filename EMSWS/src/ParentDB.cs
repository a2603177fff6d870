/*
 * Reads and writes parents. It lists a student's parents through the eParentStudent link table,
 * adds a parent and its link, and reads or updates one parent by id. AddParent and UpdateParent
 * open and close the inherited db connection themselves; on an exception they log it with LogError
 * and return -1. The other methods go through the inherited Select helper. Parents marked with
 * pa_status 666 are left out of the student list but not out of GetParentDetails.
 */
using System;
using System.Data;
using ALDA_Lib;

namespace EMSWS
{
    /// <summary>
    /// eParent, linked to students through eParentStudent. The SQL is the same on both engines.
    /// </summary>
    public class ParentDB : DBClass
    {
        /// <summary>
        /// The student's parents, primary contact first (the notifiers greet the first row).
        /// </summary>
        public DataSet GetParentListByStudent(int StudentID)
        {
            // Among parents with the same pa_primary value, the lowest pa_id comes first.
            return Select("select eParent.* from eParent inner join eParentStudent ON pa_id = ps_pa_id WHERE ps_st_id = @p0 AND pa_status <> 666 "
                + "ORDER BY pa_primary DESC, pa_id", StudentID);
        }

        /// <summary>
        /// Adds the parent and links it to the student; returns the new parent's id.
        /// </summary>
        public int AddParent(Parent aParent, int StudentID)
        {
            // The insert, the id lookup and the link insert all run on the one connection opened
            // here. The finally block closes it on every return path, including the early -1.
            try
            {
                db.Open();
                // An insert that affects no row returns -1 before any link row is written.
                if (db.Execute("INSERT INTO eParent (pa_title, pa_name, pa_primary, pa_occupation, pa_relation, pa_address1, pa_address2, pa_pcode, "
                    + "pa_company, pa_hphone, pa_wphone, pa_mphone, pa_email, pa_note, pa_status) "
                    + "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14)",
                    aParent.ParentTitle, aParent.ParentName, aParent.ParentPrimary, aParent.ParentOccupation, aParent.ParentRelation,
                    aParent.ParentAddress1, aParent.ParentAddress2, aParent.ParentPCode, aParent.ParentCompany, aParent.ParentHomePhone,
                    aParent.ParentWorkPhone, aParent.ParentMobile, aParent.ParentEmail, aParent.ParentNote, aParent.ParentStatus) < 1)
                    return -1;
                // The new parent's id is taken as the largest pa_id in eParent once the insert has
                // run.
                int ParentID = Convert.ToInt32(db.Query("select max(pa_id) as id from eParent").Tables[0].Rows[0]["id"]);
                // This link row is what lets GetParentListByStudent find the new parent for
                // StudentID.
                db.Execute("INSERT INTO eParentStudent (ps_pa_id, ps_st_id) VALUES (@p0, @p1)", ParentID, StudentID);
                return ParentID;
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

        public DataSet GetParentDetails(int ParentID)
        {
            return Select("select * from eParent WHERE pa_id = @p0", ParentID);
        }

        public int UpdateParent(Parent aParent)
        {
            try
            {
                db.Open();
                // @p0 is the id, the first argument. Every other column is overwritten, pa_status
                // included, so a Parent carrying 666 here hides the parent from the student list.
                return db.Execute("UPDATE eParent SET pa_title = @p1, pa_name = @p2, pa_primary = @p3, pa_occupation = @p4, pa_relation = @p5, "
                    + "pa_address1 = @p6, pa_address2 = @p7, pa_pcode = @p8, pa_company = @p9, pa_hphone = @p10, pa_wphone = @p11, pa_mphone = @p12, "
                    + "pa_email = @p13, pa_note = @p14, pa_status = @p15 WHERE pa_id = @p0",
                    aParent.ParentID, aParent.ParentTitle, aParent.ParentName, aParent.ParentPrimary, aParent.ParentOccupation, aParent.ParentRelation,
                    aParent.ParentAddress1, aParent.ParentAddress2, aParent.ParentPCode, aParent.ParentCompany, aParent.ParentHomePhone,
                    aParent.ParentWorkPhone, aParent.ParentMobile, aParent.ParentEmail, aParent.ParentNote, aParent.ParentStatus);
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
