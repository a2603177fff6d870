/*
 * Maintains teaching diary entries in eTeachingDiary, each tied to an offer through td_of_id.
 * Reads join eEmployee twice so that the creator and the last modifier appear as the CreatedBy and
 * ModifiedBy columns. Deletion is soft: DeleteTeachingDiary sets td_status to 666, and both read
 * methods skip rows with that status, so a deleted diary disappears from lists and details but its
 * row stays. Timestamps come from the database's own clock function, now() on MySQL and getDate()
 * otherwise, chosen by the same configured type that decides which client is built.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using ALDA_Lib;

namespace EMSWS
{
    public class TeachingDiaryDB
    {
        /// <summary>
        /// Set once by the constructor; every method compares it with "MySQL" to choose between
        /// msql and sql, exactly one of which is non-null.
        /// </summary>
        string dbtype;
        ALDA_Lib.SqlClient sql;
        ALDA_Lib.MySqlClient msql;

        public TeachingDiaryDB()
        {
            dbtype = AssemblyConfiguration.DBType();
            if (dbtype.Equals("MySQL"))
                msql = new MySqlClient(AssemblyConfiguration.ConnectionString(dbtype));
            else
                sql = new SqlClient(AssemblyConfiguration.ConnectionString(dbtype));
        }

        /// <summary>
        /// Lists the live diaries of one offer, newest first, or returns null when there are none
        /// or the query fails.
        /// </summary>
        public DataSet GetDiaryListByOffer(int OfferID)
        {
            string strSQL;
            DataSet theData;

            try
            {
                strSQL = string.Empty;
                strSQL += "select eTeachingDiary.*, E1.em_name as CreatedBy, E2.em_name as ModifiedBy ";
                strSQL += "from eTeachingDiary ";
                // Two aliases of eEmployee let one query resolve both td_createdBy and
                // td_modifiedBy. The outer joins keep diaries whose user IDs match no employee,
                // with a null name in that case.
                strSQL += "Left outer join eEmployee E1 ON td_createdBy = E1.em_id ";
                strSQL += "Left outer join eEmployee E2 ON td_modifiedBy = E2.em_id ";
                strSQL += "where td_of_id = {0} ";
                strSQL += "AND td_status <> 666 ";
                // td_id DESC breaks ties between entries with the same td_date, so of two diaries
                // on one day the one with the larger id comes first.
                strSQL += "ORDER BY td_date DESC, td_id DESC ";

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    theData = msql.Query(strSQL, OfferID);
                }
                else
                {
                    sql.Open();
                    theData = sql.Query(strSQL, OfferID);
                }

                if (theData.Tables[0].Rows.Count > 0)
                    return theData;
                else
                    return null;
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return null;
            }
            finally
            {
                if (dbtype.Equals("MySQL"))
                    msql.Close();
                else
                    sql.Close();
            }
        }

        /// <summary>
        /// A soft-deleted diary is filtered out here as well, so asking for a deleted ID gives
        /// null, just as asking for one that does not exist.
        /// </summary>
        public DataSet GetDiaryDetails(int DiaryID)
        {
            string strSQL;
            DataSet theData;

            try
            {
                strSQL = "";
                strSQL += "select eTeachingDiary.*, E1.em_name as CreatedBy, E2.em_name as ModifiedBy ";
                strSQL += "from eTeachingDiary ";
                strSQL += "Left outer join eEmployee E1 ON td_createdBy = E1.em_id ";
                strSQL += "Left outer join eEmployee E2 ON td_modifiedBy = E2.em_id ";
                strSQL += "where td_id = {0} ";
                strSQL += "AND td_status <> 666 ";

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    theData = msql.Query(strSQL, DiaryID);
                }
                else
                {
                    sql.Open();
                    theData = sql.Query(strSQL, DiaryID);
                }

                if (theData.Tables[0].Rows.Count == 1)
                    return theData;
                else
                    return null;
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return null;
            }
            finally
            {
                if (dbtype.Equals("MySQL"))
                    msql.Close();
                else
                    sql.Close();
            }
        }

        /// <summary>
        /// Inserts a new diary with td_status 1. The create and modify timestamps are both set from
        /// the database clock, and the creator and modifier IDs are taken from aDiary. Returns 1
        /// when Execute reports a positive result and -1 otherwise, or -1 on an exception.
        /// </summary>
        public int AddTeachingDiary(TeachingDiary aDiary)
        {
            string strSQL, createDate, modifyDate;
            string date, desc, body;
            int offerID, createdBy, modifiedBy, status;
            int Result;

            try
            {
                strSQL = string.Empty;
                createDate = string.Empty;
                modifyDate = string.Empty;

                strSQL = "INSERT INTO eTeachingDiary (";
                strSQL += "td_date, td_desc, td_body, td_of_id, td_status, ";
                strSQL += "td_createDate, td_createdBy, td_modifyDate, td_modifiedBy ";
                strSQL += ") VALUES ( ";
                // The nine placeholders follow the column list in order, and the Execute arguments
                // are passed in the same order.
                strSQL += "{0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8} ";
                strSQL += ")";
                // The date is formatted as yyyy-MM-dd before encoding, so the time of day in
                // DiaryDate is discarded.
                date = sql.Encode(aDiary.DiaryDate.ToString("yyyy-MM-dd"));
                desc = sql.Encode(aDiary.DiaryDesc);
                body = sql.Encode(aDiary.DiaryBody);
                offerID = aDiary.DiaryOfferID;
                createdBy = aDiary.DiaryCreatedBy;
                modifiedBy = aDiary.DiaryModifiedBy;
                status = 1;
                Result = -1;

                if (dbtype.Equals("MySQL"))
                {
                    // The clock function is chosen per database and, unlike the text fields, is
                    // not run through Encode.
                    createDate = "now()";
                    modifyDate = "now()";

                    msql.Open();
                    Result = msql.Execute(strSQL, date, desc, body, offerID, status, createDate, createdBy, modifyDate, modifiedBy);
                }
                else
                {
                    createDate = "getDate()";
                    modifyDate = "getDate()";

                    sql.Open();
                    Result = sql.Execute(strSQL, date, desc, body, offerID, status, createDate, createdBy, modifyDate, modifiedBy);
                }

                if (Result > 0)
                    return 1;
                else
                    return -1;
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return -1;
            }
            finally
            {
                if (dbtype.Equals("MySQL"))
                    msql.Close();
                else
                    sql.Close();
            }
        }

        /// <summary>
        /// Changes the date, description and body and stamps the modifier. td_status, td_of_id and
        /// the creator fields are left as they were, so an update cannot revive a soft-deleted
        /// diary.
        /// </summary>
        public int UpdateTeachingDiary(TeachingDiary aDiary)
        {
            string strSQL = string.Empty;
            string modifyDate;
            int diaryID;
            string date, desc, body;
            int modifiedBy;
            int Result;

            try
            {
                strSQL = "UPDATE eTeachingDiary SET ";
                // {0} is diaryID, placed last in the text, while {1} to {5} take the remaining
                // arguments in order.
                strSQL += "td_date = {1}, td_desc = {2}, td_body = {3}, td_modifyDate = {4}, td_modifiedBy = {5} ";
                strSQL += "WHERE td_id = {0} ";

                diaryID = aDiary.DiaryID;
                date = sql.Encode(aDiary.DiaryDate.ToString("yyyy-MM-dd"));
                desc = sql.Encode(aDiary.DiaryDesc);
                body = sql.Encode(aDiary.DiaryBody);
                modifiedBy = aDiary.DiaryModifiedBy;
                Result = -1;

                if (dbtype.Equals("MySQL"))
                {
                    modifyDate = "now()";
                    msql.Open();
                    Result = msql.Execute(strSQL, diaryID, date, desc, body, modifyDate, modifiedBy);
                }
                else
                {
                    modifyDate = "getDate()";
                    sql.Open();
                    Result = sql.Execute(strSQL, diaryID, date, desc, body, modifyDate, modifiedBy);
                }

                if (Result > 0)
                    return 1;
                else
                    return -1;
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return -1;
            }
            finally
            {
                if (dbtype.Equals("MySQL"))
                    msql.Close();
                else
                    sql.Close();
            }
        }

        /// <summary>
        /// Soft delete: the row is kept and marked with status 666, which GetDiaryListByOffer and
        /// GetDiaryDetails exclude. The modify time and modifier are updated so that the deletion
        /// is attributed to userID.
        /// </summary>
        public int DeleteTeachingDiary(int DiaryID, int userID)
        {
            string strSQL = string.Empty;
            string modifyDate;
            int diaryID;
            int status, modifiedBy;
            int Result;

            try
            {
                strSQL = "UPDATE eTeachingDiary SET ";
                strSQL += "td_status = {1}, td_modifyDate = {2}, td_modifiedBy = {3} ";
                strSQL += "WHERE td_id = {0} ";

                diaryID = DiaryID;
                status = 666;
                modifiedBy = userID;
                Result = -1;

                if (dbtype.Equals("MySQL"))
                {
                    modifyDate = "now()";
                    msql.Open();
                    Result = msql.Execute(strSQL, diaryID, status, modifyDate, modifiedBy);
                }
                else
                {
                    modifyDate = "getDate()";
                    sql.Open();
                    Result = sql.Execute(strSQL, diaryID, status, modifyDate, modifiedBy);
                }

                // Returns 1 only when Execute reports a positive result, so a DiaryID that matches
                // no row is expected to give -1.
                if (Result > 0)
                    return 1;
                else
                    return -1;
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return -1;
            }
            finally
            {
                if (dbtype.Equals("MySQL"))
                    msql.Close();
                else
                    sql.Close();
            }
        }
    }
}
