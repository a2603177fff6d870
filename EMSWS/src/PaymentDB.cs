/*
 * Reads and writes ePayment rows for the student, class, cashier and semester views, and records
 * new payments. MakePayment asks GetTransactionID for candidate IDs and checks each with
 * IsTransactionIDExist, for at most ten tries, until one is unused. It then inserts the payment
 * with timestamps taken from the database server and, on success, calls StudyDB.SetRegistration
 * for that student and semester. The list queries return null in place of an empty DataSet, the
 * sum query returns 0 on error, and writes return -1 or an empty string on failure. All instances
 * share one Random, guarded by a lock, for the random part of transaction IDs.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace EMSWS
{
    /// <summary>
    /// Summary description for PaymentDB
    /// </summary>
    public class PaymentDB
    {
        /// <summary>
        /// An exact "MySQL" selects msql; any other value selects sql, and only the selected client
        /// is constructed.
        /// </summary>
        string dbtype;
        ALDA_Lib.SqlClient sql;
        ALDA_Lib.MySqlClient msql;

        /// <summary>
        /// This one Random is shared by every instance and thread, and Random is not thread-safe,
        /// so GetTransactionID locks on it around each Next call.
        /// </summary>
        static readonly Random rnd = new Random();

        public PaymentDB()
        {
            dbtype = AssemblyConfiguration.DBType();

            if (dbtype.Equals("MySQL"))
            {
                msql = new ALDA_Lib.MySqlClient(AssemblyConfiguration.ConnectionString(dbtype));
            }
            else
            {
                sql = new ALDA_Lib.SqlClient(AssemblyConfiguration.ConnectionString(dbtype));
            }
        }


        /// <summary>
        /// Returns every payment for one student across all semesters, each with the name of the
        /// employee who created it. The left join keeps payments whose creator has no eEmployee
        /// row, with em_name null.
        /// </summary>
        public DataSet GetPaymentListByStudent(int StudentID)
        {
            string theSQLString;
            DataSet ds;

            try
            {
                theSQLString = string.Empty;
                theSQLString += "select ePayment.*, em_name ";
                theSQLString += "from ePayment ";
                theSQLString += "Left outer join eEmployee ON pm_createdBy = em_id ";
                theSQLString += "WHERE pm_st_id = {0} ";

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    ds = msql.Query(theSQLString, StudentID);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(theSQLString, StudentID);
                }

                // An empty result is turned into null, so callers must test for null rather than
                // for zero rows.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    return ds;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                ALDA_Lib.LogError.Write(e.Message + "\r\n" + e.StackTrace);
                return null;
            }
            finally
            {
                // Closes the client opened above whether the method returned a result, returned
                // null or caught an exception.
                if (dbtype.Equals("MySQL"))
                {
                    msql.Close();
                }
                else
                {
                    sql.Close();
                }
            }
        }

        /// <summary>
        /// Returns the semester's payments for students who study in the given class, matched
        /// through eStudy on the student ID.
        /// </summary>
        public DataSet GetPaymentListByClassSemester(int ClassID, int SemesterID)
        {
            string theSQLString;
            DataSet ds;

            try
            {
                theSQLString = string.Empty;
                theSQLString += "select ePayment.*, em_name ";
                theSQLString += "from ePayment ";
                theSQLString += "Left outer join eEmployee ON pm_createdBy = em_id ";
                theSQLString += "Left outer join eStudy ON pm_st_id = sd_st_id ";
                // The placeholders are out of text order: {1} is the semester and {0} the class,
                // matching the argument order ClassID, SemesterID passed below.
                theSQLString += "where pm_se_id = {1} ";
                theSQLString += "and  sd_cl_id = {0} ";

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    ds = msql.Query(theSQLString, ClassID, SemesterID);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(theSQLString, ClassID, SemesterID);
                }

                if (ds.Tables[0].Rows.Count > 0)
                {
                    return ds;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                ALDA_Lib.LogError.Write(e.Message + "\r\n" + e.StackTrace);
                return null;
            }
            finally
            {
                if (dbtype.Equals("MySQL"))
                {
                    msql.Close();
                }
                else
                {
                    sql.Close();
                }
            }
        }

        /// <summary>
        /// Returns a cashier's payments in one semester that have no collection yet, meaning
        /// pm_cn_id is below 1.
        /// </summary>
        public DataSet GetPaymentListByEmployee(int EmployeeID, int SemesterID)
        {
            string theSQLString;
            DataSet ds;

            try
            {
                theSQLString = string.Empty;
                theSQLString += "select ePayment.*, em_name ";
                theSQLString += "from ePayment ";
                theSQLString += "Left outer join eEmployee ON pm_createdBy = em_id ";
                theSQLString += "WHERE pm_createdBy = {0} ";
                theSQLString += "AND pm_se_id = {1} ";
                // GetPaymentsDetailsByEmployee uses the same filter, so this list and those totals
                // cover the same rows.
                theSQLString += "AND pm_cn_id < 1 ";

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    ds = msql.Query(theSQLString, EmployeeID, SemesterID);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(theSQLString, EmployeeID, SemesterID);
                }

                if (ds.Tables[0].Rows.Count > 0)
                {
                    return ds;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                ALDA_Lib.LogError.Write(e.Message + "\r\n" + e.StackTrace);
                return null;
            }
            finally
            {
                if (dbtype.Equals("MySQL"))
                {
                    msql.Close();
                }
                else
                {
                    sql.Close();
                }
            }
        }

        /// <summary>
        /// Returns the total of pm_total for one student in one semester.
        /// </summary>
        public double GetPaiedByStudentSemester(int StudentID, int SemesterID)
        {
            string theSQLString;
            DataSet ds;

            try
            {
                theSQLString = string.Empty;
                theSQLString += "select SUM(pm_total) as paied ";
                theSQLString += "from ePayment ";
                theSQLString += "WHERE pm_st_id = {0} ";
                theSQLString += "AND pm_se_id = {1} ";

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    ds = msql.Query(theSQLString, StudentID, SemesterID);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(theSQLString, StudentID, SemesterID);
                }

                if (ds.Tables[0].Rows.Count > 0)
                {
                    return Convert.ToDouble(ds.Tables[0].Rows[0]["paied"].ToString());
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception e)
            {
                ALDA_Lib.LogError.Write(e.Message + "\r\n" + e.StackTrace);
                return 0;
            }
            finally
            {
                if (dbtype.Equals("MySQL"))
                {
                    msql.Close();
                }
                else
                {
                    sql.Close();
                }
            }
        }


        /// <summary>
        /// Records a payment and returns its transaction ID, or an empty string when the insert or
        /// any step before it fails.
        /// </summary>
        public string MakePayment ( Payment thePayment )
        {
            string theSQLString;
            int sk;
            int iRet;
            string TransactionID;

            string AddDate;
            string AddTime;
            string FTransactionID;
            int StudentID;
            int SemesterID;
            double Total;
            int CreateBy;
            int ModifyBy;

            StudyDB theStudyDB;

            try
            {
                TransactionID = string.Empty;
                // Makes up to ten attempts and keeps the first candidate not found in ePayment.
                // Because IsTransactionIDExist answers true on a query error, a failing lookup
                // uses up an attempt instead of accepting an unchecked ID.
                for (sk = 0; sk < 10; sk++)
                {
                    CreateBy = thePayment.PaymentCreatedBy;
                    TransactionID = GetTransactionID(CreateBy.ToString());
                    if (IsTransactionIDExist(TransactionID) == false)
                    {
                        break;
                    }

                }

                if ( TransactionID == string.Empty )
                {
                    return string.Empty;
                }

                theSQLString = string.Empty;
                theSQLString = "INSERT INTO ePayment (";
                theSQLString += "pm_tranID, pm_st_id, pm_se_id, pm_total, ";
                theSQLString += "pm_createDate, pm_createdBy, pm_modifyDate, pm_modifiedBy ";
                theSQLString += ") VALUES ( ";
                // The eight placeholders follow the column list. {4} and {6} receive function
                // text, not a value, for the create and modify dates.
                theSQLString += "{0}, {1}, {2}, {3}, {4}, {5}, {6}, {7} ";
                theSQLString += ")";


                AddDate = string.Empty;
                AddTime = string.Empty;
                FTransactionID = sql.Encode(TransactionID);
                StudentID = thePayment.PaymentStudentID;
                SemesterID = thePayment.PaymentSemesterID;
                Total = thePayment.PaymentTotal;
                CreateBy = thePayment.PaymentCreatedBy;
                ModifyBy = thePayment.PaymentModifiedBy;
                iRet = -1;
                // now() and getDate() are the current-time functions of MySQL and SQL Server, so
                // both date columns use the database server's clock rather than the web server's.
                if (dbtype.Equals("MySQL"))
                {
                    AddDate = "now()";
                    AddTime = "now()";
                    msql.Open();
                    iRet = msql.Execute(theSQLString, FTransactionID, StudentID, SemesterID, Total, AddDate, CreateBy, AddTime, ModifyBy);
                }
                else
                {
                    AddDate = "getDate()";
                    AddTime = "getDate()";
                    sql.Open();
                    iRet = sql.Execute(theSQLString, FTransactionID, StudentID, SemesterID, Total, AddDate, CreateBy, AddTime, ModifyBy);
                }

                // Registration is set only when Execute returns more than zero; zero or a negative
                // result returns an empty string and skips it. SetRegistration runs while this
                // instance's client is still open, because finally closes it only after the return
                // value is decided.
                if (iRet > 0)
                {
                    theStudyDB = new StudyDB();
                    theStudyDB.SetRegistration(StudentID, SemesterID);
                    return TransactionID;
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception e)
            {
                ALDA_Lib.LogError.Write(e.Message + "\r\n" + e.StackTrace);
                return string.Empty;
            }
            finally
            {
                if (dbtype.Equals("MySQL"))
                {
                    msql.Close();
                }
                else
                {
                    sql.Close();
                }
            }
        }

        /// <summary>
        /// Builds a candidate ID from the cashier ID, the four-digit year, the two-digit month and
        /// day, and a random number. For cashier 7, month 3, day 5 and random value 42, the ID is
        /// "07", then the year, then "03", "05" and "42". Only one-character cashier IDs are padded
        /// and the random part never is, so IDs vary in length.
        /// </summary>
        string GetTransactionID ( string CashierID )
        {
            string KeyTransactionID = string.Empty;

            int iRandom;

            string sYear;
            string sMonth;
            string sDay;

            sYear = System.DateTime.Now.Year.ToString();

            sMonth = System.DateTime.Now.Month.ToString();
            if (sMonth.Length == 1)
            {
                sMonth = "0" + sMonth;
            }

            sDay = System.DateTime.Now.Day.ToString();
            if (sDay.Length == 1)
            {
                sDay = "0" + sDay;
            }

            if ( CashierID.Length == 1 )
            {
                CashierID = "0" + CashierID;
            }

            // The lock keeps concurrent requests from calling the shared Random at the same time.
            // Next(9999999) returns a value from 0 to 9999998.
            lock (rnd)
            {
                iRandom = rnd.Next(9999999);
            }

            return (CashierID.ToString() + sYear + sMonth + sDay + iRandom.ToString());
        }

        /// <summary>
        /// Returns one row with the count and the total amount of a cashier's uncollected payments
        /// for a semester. The aggregate always yields a row, so this returns a DataSet even when
        /// the count is 0 and the amount is NULL.
        /// </summary>
        public DataSet GetPaymentsDetailsByEmployee(int EmployeeID, int SemesterID)
        {
            string theSQLString;
            DataSet ds;

            try
            {
                theSQLString = string.Empty;
                theSQLString += "select count(pm_id) as trans, sum(pm_total) as amount ";
                theSQLString += "from ePayment ";
                theSQLString += "WHERE pm_createdBy = {0} ";
                theSQLString += "AND pm_se_id = {1} ";
                theSQLString += "AND pm_cn_id < 1 ";

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    ds = msql.Query(theSQLString, EmployeeID, SemesterID);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(theSQLString, EmployeeID, SemesterID);
                }

                if (ds.Tables[0].Rows.Count > 0)
                {
                    return ds;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                ALDA_Lib.LogError.Write(e.Message + "\r\n" + e.StackTrace);
                return null;
            }
            finally
            {
                if (dbtype.Equals("MySQL"))
                {
                    msql.Close();
                }
                else
                {
                    sql.Close();
                }
            }
        }

        /// <summary>
        /// Sets CollectionID on the cashier's payments for the semester whose pm_cn_id is negative.
        /// It returns Execute's result unchanged, or -1 on an exception.
        /// </summary>
        public int UpdatePaymentsSetCollectionID ( int CaherID, int SemesterID, int CollectionID )
        {
            string theSQLString;
            int iRet;

            try
            {
                theSQLString = string.Empty;
                theSQLString = "UPDATE ePayment SET ";
                // {2} is the collection ID, the third argument, while {0} and {1} choose the rows.
                theSQLString += "pm_cn_id = {2} ";
                theSQLString += "Where pm_createdBy = {0} ";
                theSQLString += "AND pm_se_id = {1} ";
                theSQLString += "AND pm_cn_id < 0 ";

                iRet = -1;

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    iRet = msql.Execute(theSQLString, CaherID, SemesterID, CollectionID);
                }
                else
                {
                    sql.Open();
                    iRet = sql.Execute(theSQLString, CaherID, SemesterID, CollectionID);
                }

                return iRet;
            }
            catch (Exception e)
            {
                ALDA_Lib.LogError.Write(e.Message + "\r\n" + e.StackTrace);
                return -1;
            }
            finally
            {
                if (dbtype.Equals("MySQL"))
                {
                    msql.Close();
                }
                else
                {
                    sql.Close();
                }
            }
        }

        /// <summary>
        /// Returns one student's payments for one semester with the creating employee's name, or
        /// null when there are none.
        /// </summary>
        public DataSet GetPaymentListByStudentSemester(int StudentID, int SemesterID)
        {
            string theSQLString;
            DataSet ds;

            try
            {
                theSQLString = string.Empty;
                theSQLString += "select ePayment.*, em_name ";
                theSQLString += "from ePayment ";
                theSQLString += "Left outer join eEmployee ON pm_createdBy = em_id ";
                theSQLString += "WHERE pm_st_id = {0} ";
                theSQLString += "AND pm_se_id = {1} ";

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    ds = msql.Query(theSQLString, StudentID, SemesterID);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(theSQLString, StudentID, SemesterID);
                }

                if (ds.Tables[0].Rows.Count > 0)
                {
                    return ds;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                ALDA_Lib.LogError.Write(e.Message + "\r\n" + e.StackTrace);
                return null;
            }
            finally
            {
                if (dbtype.Equals("MySQL"))
                {
                    msql.Close();
                }
                else
                {
                    sql.Close();
                }
            }
        }

        /// <summary>
        /// Reports whether any ePayment row already uses this transaction ID. On an exception it
        /// returns true, so MakePayment treats the ID as taken and tries another. MakePayment calls
        /// this before it opens its own client for the insert.
        /// </summary>
        bool IsTransactionIDExist ( string sTranID )
        {
            string theSQLString;
            DataSet ds;

            try
            {
                theSQLString = string.Empty;
                theSQLString += "select * ";
                theSQLString += "from ePayment ";
                theSQLString += "WHERE pm_tranID = {0} ";

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    // The ID goes through Encode before it is substituted into the query, as in
                    // the insert.
                    ds = msql.Query(theSQLString, sql.Encode(sTranID));
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(theSQLString, sql.Encode(sTranID));
                }

                if (ds.Tables[0].Rows.Count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                ALDA_Lib.LogError.Write(e.Message + "\r\n" + e.StackTrace);
                return true;
            }

        }

    }
}
