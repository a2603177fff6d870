/*
 * Holds the data access for subjects in eSubject: listing them, fetching one, adding and updating
 * them, and querying them through their offers (eOffer), their classes (eClass) and the grade of
 * those classes. Most queries left-join eEmployee on su_em_id so that em_name is available next to
 * each subject. As in the other data classes, the constructor picks a MySQL or non-MySQL client
 * from configuration, and each method branches on that choice. Each method opens the chosen
 * client, runs one statement and closes the client in finally. Failures are logged and reported as
 * null or -1 rather than thrown.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using ALDA_Lib;

namespace EMSWS
{
    public class SubjectDB
    {
        /// <summary>
        /// Fixed at construction; decides which of the two client fields is non-null and used by
        /// every method.
        /// </summary>
        string dbtype;
        ALDA_Lib.SqlClient sql;
        ALDA_Lib.MySqlClient msql;

        /// <summary>
        /// Only the client matching the configured type is built, so code that uses the other field
        /// would find it null.
        /// </summary>
        public SubjectDB()
        {
            dbtype = AssemblyConfiguration.DBType();
            if (dbtype.Equals("MySQL"))
                msql = new MySqlClient(AssemblyConfiguration.ConnectionString(dbtype));
            else
                sql = new SqlClient(AssemblyConfiguration.ConnectionString(dbtype));
        }

        #region Subject Records

        public DataSet GetSubjectList()
        {
            string strSQL = string.Empty;
            DataSet theData;

            try
            {
                strSQL += "select eSubject.*, em_name ";
                strSQL += "from eSubject ";
                // The left outer join keeps subjects that have no matching employee; their em_name
                // comes back null.
                strSQL += "left outer join eEmployee ON su_em_id = em_id ";

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    theData = msql.Query(strSQL);
                }
                else
                {
                    sql.Open();
                    theData = sql.Query(strSQL);
                }

                // An empty result is reported as null rather than as an empty DataSet, and so is
                // an exception.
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
        /// Succeeds only when exactly one row matches; zero matches and any exception both give
        /// null.
        /// </summary>
        public DataSet GetSubjectDetails(int SubjectID)
        {
            string strSQL;
            DataSet theData;

            try
            {
                strSQL = string.Empty;
                strSQL += "select eSubject.*, em_name ";
                strSQL += "from eSubject ";
                strSQL += "left outer join eEmployee ON su_em_id = em_id ";
                // SubjectID fills {0}.
                strSQL += "WHERE su_id = {0} ";

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    theData = msql.Query(strSQL, SubjectID);
                }
                else
                {
                    sql.Open();
                    theData = sql.Query(strSQL, SubjectID);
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
        /// Normalizes the Execute result to 1 when it is positive and to -1 otherwise; an exception
        /// also gives -1.
        /// </summary>
        public int AddSubject(Subject aSubject)
        {
            string strSQL, name;
            int ht;

            try
            {
                strSQL = string.Empty;
                strSQL = "INSERT INTO eSubject (";
                strSQL += "su_name, su_em_id ";
                strSQL += ") VALUES ({0}, {1})";

                // The name is encoded, while the head teacher ID is an int and is passed as it is.
                name = sql.Encode(aSubject.SubjectName);
                ht = aSubject.SubjectHeadTeacherID;

                int result = -1;

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    result = msql.Execute(strSQL, name, ht);
                }
                else
                {
                    sql.Open();
                    result = sql.Execute(strSQL, name, ht);
                }

                if (result > 0)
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
        /// Overwrites both the name and the head teacher of the row whose su_id equals SubjectID,
        /// returning 1 or -1 in the same way as AddSubject.
        /// </summary>
        public int UpdateSubject(Subject aSubject)
        {
            string strSQL;
            int id, ht;
            string name;

            try
            {
                strSQL = string.Empty;
                strSQL = "UPDATE eSubject SET ";
                // {0} is the id argument even though it appears last; {1} and {2} take name and ht
                // in argument order.
                strSQL += "su_name = {1}, su_em_id = {2} ";
                strSQL += "WHERE su_id = {0} ";

                id = aSubject.SubjectID;
                name = sql.Encode(aSubject.SubjectName);
                ht = aSubject.SubjectHeadTeacherID;

                int result = -1;

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    result = msql.Execute(strSQL, id, name, ht);
                }
                else
                {
                    sql.Open();
                    result = sql.Execute(strSQL, id, name, ht);
                }

                if (result > 0)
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

        #endregion Subject Records

        #region Offers

        /// <summary>
        /// Lists subjects that no offer for the given class refers to, for example subjects that
        /// can still be offered to it; null when every subject is already offered or on error.
        /// </summary>
        public DataSet GetSubjectListNoOffered(int ClassID)
        {
            string strSQL;
            DataSet theData;

            try
            {
                strSQL = string.Empty;
                strSQL += "select eSubject.*, em_name ";
                strSQL += "from eSubject ";
                strSQL += "left outer join eEmployee ON su_em_id = em_id ";
                // The subquery collects the subject IDs already offered to ClassID, and NOT IN
                // excludes them.
                strSQL += "where su_id NOT IN ";
                strSQL += "(select of_su_id ";
                strSQL += "from eOffer ";
                strSQL += "where of_cl_id = {0}) ";

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    theData = msql.Query(strSQL, ClassID);
                }
                else
                {
                    sql.Open();
                    theData = sql.Query(strSQL, ClassID);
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
        /// Finds the single subject behind one offer. If no offer has that ID, the subquery yields
        /// no value, no row matches, and the method returns null.
        /// </summary>
        public DataSet GetSubjectByOffer(int OfferID)
        {
            string strSQL;
            DataSet theData;

            try
            {
                strSQL = string.Empty;
                strSQL += "select eSubject.*, em_name ";
                strSQL += "from eSubject ";
                strSQL += "left outer join eEmployee ON su_em_id = em_id ";
                strSQL += "WHERE su_id = ( ";
                strSQL += "Select of_su_id ";
                strSQL += "From eOffer ";
                strSQL += "Where of_id = {0}) ";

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

                // Exactly one row is required, as in GetSubjectDetails.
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

        #endregion Offers

        #region Student Report

        /// <summary>
        /// Subjects offered as compulsory to any class in the grade. When type is "P", only offers
        /// of type 'P' count; any other value adds no type filter.
        /// </summary>
        public DataSet GetSubjectListByGrade(int GradeID, String type)
        {
            String strSQL;
            DataSet theData;

            try
            {
                strSQL = String.Empty;
                // DISTINCT collapses a subject offered to several classes of the same grade into
                // one row.
                strSQL += "select Distinct eSubject.*, em_name ";
                strSQL += "from eSubject ";
                strSQL += "left outer join eEmployee ON su_em_id = em_id ";
                strSQL += "left outer join eOffer ON su_id = of_su_id ";
                strSQL += "left outer join eClass ON of_cl_id = cl_id ";
                // Filtering on eClass and eOffer columns in WHERE drops the rows that the outer
                // joins pad with nulls, so only subjects with a matching offer and class remain.
                strSQL += "WHERE cl_gr_id = {0} ";
                // Offers with status 666 are left out; 666 is the same value DeleteTeachingDiary
                // writes to mark a diary as removed.
                strSQL += "AND of_status <> 666 ";
                strSQL += "AND of_compulsory = 1 ";

                // The type string is compared by Equals, so a null type throws here and the catch
                // returns null.
                if (type.Equals("P"))
                {
                    strSQL += "AND of_type = 'P' ";
                }

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    theData = msql.Query(strSQL, GradeID);
                }
                else
                {
                    sql.Open();
                    theData = sql.Query(strSQL, GradeID);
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
        /// Returns a DataTable rather than a DataSet. Unlike GetSubjectListByGrade, it applies no
        /// status, compulsory or type filter, so every subject with an offer in any class of the
        /// grade appears once.
        /// </summary>
        public DataTable GetAllSubjectByGrade(int GradeID)
        {
            String strSQL;
            DataSet theData;

            try
            {
                strSQL = String.Empty;
                // em_name is the constant '-' instead of a joined employee name, which keeps the
                // column present for callers that read it.
                strSQL += "Select distinct su_id, su_name, su_em_id, '-' as em_name ";
                strSQL += "From eSubject ";
                strSQL += "Left outer join eOffer ON su_id = of_su_id ";
                strSQL += "Left outer join eClass ON of_cl_id = cl_id ";
                strSQL += "Where cl_gr_id = {0} ";

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    theData = msql.Query(strSQL, GradeID);
                }
                else
                {
                    sql.Open();
                    theData = sql.Query(strSQL, GradeID);
                }

                // Only the first table of the result is returned; null covers both no rows and
                // errors.
                if (theData.Tables[0].Rows.Count > 0)
                    return theData.Tables[0];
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
        #endregion
    }
}
