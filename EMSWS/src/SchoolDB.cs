using System;
using System.Data;
using ALDA_Lib;

namespace EMSWS
{
    /// <summary>
    /// The school settings row (syscon) and the licence check.
    /// </summary>
    public class SchoolDB : DBClass
    {
        /// <summary>
        /// The settings row (every co_ column, the licence still protected), null when there is none.
        /// </summary>
        public DataRow GetSchoolInfo(bool bAll)
        {
            try
            {
                db.Open();
                DataTable theTable = db.Query("select * from syscon").Tables[0];
                return theTable.Rows.Count > 0 ? theTable.Rows[0] : null;
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return null;
            }
            finally
            {
                db.Close();
            }
        }

        /// <summary>
        /// Writes the editable fields; the licence columns and co_type belong to the activation.
        /// </summary>
        public int UpdateSchool(School theSchool)
        {
            try
            {
                db.Open();
                return db.Execute("UPDATE syscon SET co_name = @p0, co_address1 = @p1, co_address2 = @p2, co_pcode = @p3, co_phone1 = @p4, co_phone2 = @p5, "
                    + "co_fax = @p6, co_email = @p7, co_web = @p8, co_principle = @p9, co_ShowSemesters = @p10, co_emailEnable = @p11, co_smsEnable = @p12",
                    theSchool.SchoolName, theSchool.SchoolAddress1, theSchool.SchoolAddress2, theSchool.SchoolPostCode, theSchool.SchoolPhone1,
                    theSchool.SchoolPhone2, theSchool.SchoolFax, theSchool.SchoolEmail, theSchool.SchoolWeb, theSchool.SchoolPrinciple,
                    theSchool.SchoolShowSemesters, theSchool.SchoolEmailEnable, theSchool.SchoolSMSEnable);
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
        /// Licence days left: co_license days counted from co_staDate. -9 when locked (co_lock = 1,
        /// set here when the date goes back before the last check co_checkDate); below 0 when
        /// expired or unreadable; 0 on failure (no row, database error).
        /// </summary>
        public int UpdateScoolStatus()
        {
            try
            {
                db.Open();
                DataTable theTable = db.Query("select co_license, co_staDate, co_checkDate, co_lock from syscon").Tables[0];
                if (theTable.Rows.Count != 1)
                    return 0;
                DataRow theRow = theTable.Rows[0];
                int days;
                if (!int.TryParse(DataProtection.UnprotectData(theRow["co_license"].ToString()), out days) || theRow["co_staDate"] == DBNull.Value)
                    return -1;
                if (theRow["co_lock"].ToString() == "1")
                    return -9;
                DateTime today = DateTime.Today;
                if (theRow["co_checkDate"] != DBNull.Value && today < ((DateTime)theRow["co_checkDate"]).Date)
                {
                    db.Execute("UPDATE syscon SET co_lock = 1");
                    return -9;
                }
                db.Execute("UPDATE syscon SET co_checkDate = @p0", today);
                days -= (today - ((DateTime)theRow["co_staDate"]).Date).Days;
                return days > 0 ? days : days - 1;
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return 0;
            }
            finally
            {
                db.Close();
            }
        }
    }
}
