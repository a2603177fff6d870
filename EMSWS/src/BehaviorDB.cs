/*
 * Stores and reads behavior records for students in the eBehavior table, and notifies parents by
 * email and SMS after a record is added or when a resend is asked for. Each method builds a SQL
 * string with numbered placeholders, opens whichever client the constructor created, runs the
 * query and closes the client in a finally block; failures are logged and turned into null or -1.
 * AddBehavior inserts a row, reloads school settings into theSchool, looks up the new row's ID
 * with GetBehaviorID, and then calls EmailParentsBehavior and SMSParentsBehavior. Those two gather
 * behavior, parent, student and employee rows before sending, and a successful email run marks the
 * record through UpdateStatus.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ALDA_Lib;

namespace EMSWS
{
    /// <summary>
    /// Handles things directly related to behavior.
    /// </summary>
    public class BehaviorDB
    {
        /// <summary>
        /// Set once in the constructor; the value "MySQL" sends every method down the msql branch,
        /// and any other value sends it down the sql branch.
        /// </summary>
        string dbtype;
        /// <summary>
        /// Only the client matching dbtype is created, so the other of these two fields stays null
        /// for the object's lifetime.
        /// </summary>
        ALDA_Lib.SqlClient sql = null;
        ALDA_Lib.MySqlClient msql = null;
        /// <summary>
        /// Filled by AddBehavior and ReEmailAndSMSBehavior before they call SMSParentsBehavior,
        /// which reads the school's phone and name from it; if it is still null, the SMS falls back
        /// to fixed placeholder text.
        /// </summary>
        private School theSchool = null;

        /// <summary>
        /// Reads the database type and connection string from AssemblyConfiguration, so each new
        /// instance picks its client from the current configuration.
        /// </summary>
        public BehaviorDB()
        {
            dbtype = AssemblyConfiguration.DBType();
            if (dbtype.Equals("MySQL"))
                msql = new ALDA_Lib.MySqlClient(AssemblyConfiguration.ConnectionString(dbtype));
            else
                sql = new ALDA_Lib.SqlClient(AssemblyConfiguration.ConnectionString(dbtype));
        }

        /// <summary>
        /// Get a DataTable containing all Behavior for a given student ID and semester ID
        /// </summary>
        /// <param name="StudentID">The unique ID of the student</param>
        /// <param name="SemesterID">The unique ID of the semester</param>
        /// <returns>The DataTable of the selected students behavior for given semester</returns>
        public DataTable GetStudentBehaviorListBySemester(int StudentID, int SemesterID)
        {
            try
            {
                string strSQL = string.Empty;
                // Joins eEmployee twice under the aliases E1 and E2 so that both the creator's and
                // the last modifier's names come back as CreatedBy and ModifiedBy; left outer
                // joins keep a behavior row even when either employee ID has no match.
                strSQL += "SELECT eBehavior.*, E1.em_name as CreatedBy, E2.em_name as ModifiedBy ";
                strSQL += "FROM eBehavior ";
                strSQL += "Left outer join eEmployee E1 ON be_createdBy = E1.em_id ";
                strSQL += "Left outer join eEmployee E2 ON be_modifiedBy = E2.em_id ";
                // {0} and {1} take StudentID and SemesterID in the order they are passed to Query
                // below.
                strSQL += "WHERE be_st_id = {0} ";
                strSQL += "AND be_se_id = {1} ";

                DataSet ds;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    ds = msql.Query(strSQL, StudentID, SemesterID);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(strSQL, StudentID, SemesterID);
                }

                // An empty result is returned as null, just as a failed query is, so callers
                // cannot tell "no behavior this semester" from a logged error.
                if (ds.Tables[0].Rows.Count > 0)
                    return (ds.Tables[0]);
                else
                    return (null);
            }
            catch (Exception ex)
            {
                // Message and stack trace go to the log, and the exception is swallowed; the
                // caller only sees the null.
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return (null);
            }
            finally
            {
                // Runs on success, on an empty result and after an exception, so the client opened
                // above is closed on every path.
                if (dbtype.Equals("MySQL")) msql.Close(); else sql.Close();
            }
        }

        /// <summary>
        /// Get a behavior's information
        /// </summary>
        /// <param name="BehaviorID">The unique ID of the behavior</param>
        /// <returns>The behavior details</returns>
        public DataRow GetBehaviorDetails(int BehaviorID)
        {
            try
            {
                string strSQL = string.Empty;
                strSQL += "SELECT eBehavior.*, E1.em_name as CreatedBy, E2.em_name as ModifiedBy ";
                strSQL += "FROM eBehavior ";
                strSQL += "Left outer join eEmployee E1 ON be_createdBy = E1.em_id ";
                strSQL += "Left outer join eEmployee E2 ON be_modifiedBy = E2.em_id ";
                // Uses the same select and joins as the semester list, but narrows the rows to a
                // single be_id.
                strSQL += "WHERE be_id = {0} ";

                DataSet ds;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    ds = msql.Query(strSQL, BehaviorID);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(strSQL, BehaviorID);
                }
                // Only a result of exactly one row counts as found; zero rows, or more than one,
                // gives null. EmailParentsBehavior and SMSParentsBehavior stop with -1 on that
                // null.
                if (ds.Tables[0].Rows.Count == 1)
                    return (ds.Tables[0].Rows[0]);
                else
                    return (null);
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return (null);
            }
            finally
            {
                if (dbtype.Equals("MySQL")) msql.Close(); else sql.Close();
            }
        }

        /// <summary>
        /// Add a new behavior record to the eBehavior table
        /// </summary>
        /// <param name="aBehavior">The behavior object that contains the information to add</param>
        /// <returns>The number of rows affected</returns>
        public int AddBehavior(Behavior aBehavior)
        {
            try
            {
                string strSQL = string.Empty;
                strSQL = "INSERT INTO eBehavior (";
                strSQL += "be_st_id, be_se_id, be_date, be_desc, be_level, be_createdBy, be_createDate, ";
                strSQL += "be_modifiedBy, be_modifyDate ";
                strSQL += ") VALUES ( ";
                // Nine placeholders map in order onto the nine columns above; the arguments passed
                // to Execute must keep the same order.
                strSQL += "{0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8} ";
                strSQL += ")";

                string strCurrentDT = string.Empty;
                int studentID = aBehavior.BehaviorStudentID;
                int semesterID = aBehavior.BehaviorSemesterID;
                // The date is written as year-month-day text, for example 2024-03-05, so only the
                // date part of BehaviorDate is stored.
                string behaviorDate = sql.Encode(aBehavior.BehaviorDate.ToString("yyyy-MM-dd"));
                int createdBy = aBehavior.BehaviorCreatedBy;
                string desc = sql.Encode(aBehavior.BehaviorDesc);
                int level = aBehavior.BehaviorLevel;
                int rows = -1;

                if (dbtype.Equals("MySQL"))
                {
                    // The server's own current-time function name is passed in both the
                    // create-date and modify-date positions, so a new row starts with matching
                    // create and modify times.
                    strCurrentDT = "now()";
                    msql.Open();
                    // createdBy is passed twice because a new record counts as last modified by
                    // its creator.
                    rows = msql.Execute(strSQL, studentID, semesterID, behaviorDate, desc, level, createdBy, strCurrentDT, createdBy, strCurrentDT);
                }
                else
                {
                    strCurrentDT = "getDate()";
                    sql.Open();
                    rows = sql.Execute(strSQL, studentID, semesterID, behaviorDate, desc, level, createdBy, strCurrentDT, createdBy, strCurrentDT);
                }

                // Notifications are attempted only after the insert reports at least one row; a
                // failed insert returns before any school settings are read.
                if (rows > 0)
                {
                    SchoolDB schDB = new SchoolDB();
                    DataRow schoolRow = schDB.GetSchoolInfo(true);
                    // Reloads the school settings on each add, so the email and SMS switches below
                    // follow the current configuration.
                    theSchool = new School(schoolRow);
                    if (theSchool != null)
                    {
                        // The new record's ID is not returned by the insert, so it is looked up as
                        // the highest be_id for this student and semester; -1 from the lookup
                        // skips both notifications.
                        int behaviorID = GetBehaviorID(studentID, semesterID);
                        // Each channel is used only when its flag equals exactly 1; with both
                        // flags at 1 the parents get an email first and then an SMS.
                        if (theSchool.SchoolEmailEnable == 1 && behaviorID > 0)
                        {
                            // send email to parents
                            EmailParentsBehavior(behaviorID);
                        }
                        if (theSchool.SchoolSMSEnable == 1 && behaviorID > 0)
                        {
                            // send sms to parents
                            SMSParentsBehavior(behaviorID);
                        }
                    }
                }
                // The row count from the insert is returned whatever the notifications did,
                // because their results are not checked here.
                return (rows);
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return (-1);
            }
            finally
            {
                if (dbtype.Equals("MySQL")) msql.Close(); else sql.Close();
            }
        }

        /// <summary>
        /// Update an existing behavior record in the eBehavior table
        /// </summary>
        /// <param name="aBehavior">The behavior object that contains the information to update</param>
        /// <returns>The number of rows affected</returns>
        public int UpdateBehavior(Behavior aBehavior)
        {
            try
            {
                string strSQL = string.Empty;
                strSQL = "UPDATE eBehavior SET ";
                // The numbering starts at {1} because {0} is kept for the WHERE clause, which is
                // why behaviorID is the first argument to Execute below.
                strSQL += "be_date = {1}, be_level = {2}, be_desc = {3}, be_note = {4}, ";
                strSQL += "be_modifiedBy = {5}, be_modifyDate = {6}, be_status = {7} ";
                // Every listed column, including be_status and be_note, is overwritten from
                // aBehavior, so the caller must fill all of them, not only the changed ones.
                strSQL += "WHERE be_id = {0} ";

                string strCurrentDT = string.Empty;
                int behaviorID = aBehavior.BehaviorID;
                string behaviorDate = sql.Encode(aBehavior.BehaviorDate.ToString("yyyy-MM-dd"));
                int modifiedBy = aBehavior.BehaviorModifiedBy;
                string desc = sql.Encode(aBehavior.BehaviorDesc);
                string note = sql.Encode(aBehavior.BehaviorNote);
                int level = aBehavior.BehaviorLevel;
                int status = aBehavior.BehaviorStatus;
                int rows = -1;

                if (dbtype.Equals("MySQL"))
                {
                    strCurrentDT = "now()";

                    msql.Open();
                    rows = msql.Execute(strSQL, behaviorID, behaviorDate, level, desc, note, modifiedBy, strCurrentDT, status);
                }
                else
                {
                    strCurrentDT = "getDate()";

                    sql.Open();
                    // Returns the affected row count; 0 means no row has that be_id, and -1 means
                    // the update threw and was logged.
                    rows = sql.Execute(strSQL, behaviorID, behaviorDate, level, desc, note, modifiedBy, strCurrentDT, status);
                }

                return (rows);
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return (-1);
            }
            finally
            {
                if (dbtype.Equals("MySQL")) msql.Close(); else sql.Close();
            }
        }

        /// <summary>
        /// Re-email and SMS the selected behaviors notification (failed or not sent)
        /// </summary>
        /// <param name="BehaviorID">The behavior ID for the behavior selected.</param>
        /// <returns>The number of rows affected</returns>
        public int ReEmailAndSMSBehavior(int BehaviorID)
        {
            try
            {
                // Both results start at -1, so a channel that is turned off counts as not sent in
                // the check below.
                int result = -1;
                int resultSMS = -1;
                // check if the school has email and sms enabled, re-email and sms again.
                SchoolDB schDB = new SchoolDB();
                DataRow schoolRow = schDB.GetSchoolInfo(true);
                // Reloading the school settings here also sets theSchool, which SMSParentsBehavior
                // reads for the school name and phone.
                theSchool = new School(schoolRow);
                if (theSchool != null)
                {
                    if (theSchool.SchoolEmailEnable == 1 && BehaviorID > 0)
                    {
                        // re-email to parents
                        result = EmailParentsBehavior(BehaviorID);
                    }

                    if (theSchool.SchoolSMSEnable == 1 && BehaviorID > 0)
                    {
                        // send sms to parents
                        resultSMS = SMSParentsBehavior(BehaviorID);
                    }
                    // One channel is enough: with email returning 1 and SMS returning -1, the
                    // method still returns 1; it returns -1 only when neither channel gave a
                    // positive result.
                    if (result > 0  || resultSMS > 0)
                    {
                        return 1;
                    }
                    else
                    {
                        return -1;
                    }
                }
                else
                {
                    return -1;
                }

            }
            catch (Exception ex)
            {
                // No finally is needed here, because the helpers called above open and close their
                // own clients.
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return -1;
            }

        }

        /// <summary>
        /// Gets the latest behavior ID submitted by the specific student
        /// </summary>
        private int GetBehaviorID(int StudentID, int SemesterID)
        {
            try
            {
                string strSQL = string.Empty;
                // Taking the maximum be_id for the pair gives the most recently inserted record,
                // which AddBehavior treats as the one it just added.
                strSQL += "select max(be_id) as ID ";
                strSQL += "from eBehavior ";
                strSQL += "WHERE be_st_id = {0} ";
                strSQL += "AND be_se_id = {1} ";

                DataSet ds;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    ds = msql.Query(strSQL, StudentID, SemesterID);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(strSQL, StudentID, SemesterID);
                }

                // result ds
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // If the student has no rows in that semester, MAX yields a NULL that parses
                    // as an empty string; int.Parse then throws, and the catch below returns -1.
                    return int.Parse(ds.Tables[0].Rows[0]["ID"].ToString());
                }
                else
                {
                    return -1;
                }

            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return -1;
            }
        }

        /// <summary>
        /// Emails the parents about the behavior information.
        /// </summary>
        private int EmailParentsBehavior(int BehaviorID)
        {
            // Starts at 1, so once all the lookups succeed the method returns 1 even when no mail
            // went out; only an actual send leads to UpdateStatus.
            int result = 1;
            // Get behavior info
            DataRow behaviorRow = GetBehaviorDetails(BehaviorID);
            if (behaviorRow == null)
            {
                return -1;
            }

            // Direct casts assume these columns come back as integers; a NULL or a different
            // numeric type would throw, and nothing in this method catches it.
            int studentID = (int)behaviorRow["be_st_id"];
            int createdBy = (int)behaviorRow["be_createdBy"];
            string behaviorDesc = behaviorRow["be_desc"].ToString();

            // Email parents
            ParentDB pDB = new ParentDB();
            // A null parent list ends the method with -1 before any student or employee lookup is
            // made.
            DataSet parentDS = pDB.GetParentListByStudent(studentID);
            if (parentDS == null)
            {
                return -1;
            }

            // Get student info
            StudentDB stuDB = new StudentDB();
            DataRow studentRow = stuDB.GetStudentDetails(studentID);
            if (studentRow == null)
            {
                return -1;
            }

            // Get User info who behavioured the student
            string sentName = "Teacher";
            EmployeeDB empDB = new EmployeeDB();
            DataRow teacherRow = empDB.GetEmployeeDetails(createdBy);
            if (teacherRow != null)
            {
                sentName = teacherRow["em_name"].ToString();
            }

            // Email Template
            string emailSubject = "Your child had bad behavior!";

            // Loop though parent list
            int sentNum = 0;
            // One message is built per parent row, with that parent's title and name in the
            // greeting and the same student block and description in each.
            for (int i = 0; i < parentDS.Tables[0].Rows.Count; i++)
            {
                string emailBody = "Dear " + parentDS.Tables[0].Rows[i]["pa_title"].ToString() + " " +
                    parentDS.Tables[0].Rows[i]["pa_name"] + ",\n\n" +
                    "RE: " + emailSubject + " \n\n" +
                    "Student No.: " + studentRow["st_number"].ToString() + "\n" +
                    "Student Name: " + studentRow["st_name"].ToString() + "\n" +
                    "Student DOB: " + ((DateTime)studentRow["st_dob"]).ToShortDateString() +
                    "\n\n" + behaviorDesc +
                    "\n\n" + "Yours sincerely, \n" + sentName;
                string parentMail = parentDS.Tables[0].Rows[i]["pa_email"].ToString();
                string ccAddr = string.Empty;
                string bccAddr = string.Empty;

                // If parent email not empty
                if (parentMail != string.Empty)
                {
                    int rr = -1;
                    rr = ALDA_Lib.Email.sendMail(sentName, parentMail, ccAddr, bccAddr, emailSubject, emailBody);
                    // Only a positive return from sendMail counts as a send, so sentNum is the
                    // number of parents actually mailed.
                    if (rr > 0)
                    {
                        sentNum++;
                    }
                }
            }

            // If sentNum > 0, then update DB
            if (sentNum > 0)
            {
                // With at least one parent mailed, the record's be_status is set through
                // UpdateStatus before returning 1.
                UpdateStatus(BehaviorID);
                return 1;
            }
            else
            {
                return result;
            }
        }

        /// <summary>
        /// Updates the status of the email about the behavior.
        /// </summary>
        /// <param name="BehaviorID">The behavior ID.</param>
        private void UpdateStatus(int BehaviorID)
        {
            try
            {
                string strSQL = string.Empty;
                // Only be_status changes; the modify date and modifier columns are not touched by
                // this update.
                strSQL += "UPDATE eBehavior SET be_status = 2 ";
                strSQL += "WHERE be_id = {0} ";

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    msql.Execute(strSQL, BehaviorID);
                }
                else
                {
                    sql.Open();
                    sql.Execute(strSQL, BehaviorID);
                }
            }
            catch (Exception ex)
            {
                // A failure here is logged but not passed back, so EmailParentsBehavior still
                // returns 1 after a send even if the status update failed.
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
            }
            finally
            {
                if (dbtype.Equals("MySQL")) msql.Close(); else sql.Close();
            }
        }

        /// <summary>
        /// SMSes the parents about the behavior information.
        /// </summary>
        /// <param name="BehaviorID">The behavior ID.</param>
        private int SMSParentsBehavior(int BehaviorID)
        {
            // Unlike the email path, the result here is whatever SendSMS returns, so the caller
            // sees the SMS service's own code.
            int result = -1;
            // Get behavior info
            DataRow behaviorRow = GetBehaviorDetails(BehaviorID);
            if (behaviorRow == null)
            {
                return -1;
            }

            int studentID = (int)behaviorRow["be_st_id"];
            int createdBy = (int)behaviorRow["be_createdBy"];

            // Get parent list
            ParentDB pDB = new ParentDB();
            DataSet pDS = pDB.GetParentListByStudent(studentID);
            if (pDS == null)
            {
                return -1;
            }

            // Get student info
            StudentDB stuDB = new StudentDB();
            DataRow studentRow = stuDB.GetStudentDetails(studentID);
            if (studentRow == null)
            {
                return -1;
            }

            // Get School's Info
            string studentname = studentRow["st_name"].ToString();
            string schoolName = "School";
            string schoolTel = "School Phone";
            // Needs theSchool to be set first; AddBehavior and ReEmailAndSMSBehavior both assign
            // it before calling this method.
            if (theSchool != null)
            {
                schoolTel = theSchool.SchoolPhone1;
                // get school's first name
                int spacepos = theSchool.SchoolName.IndexOf(" ");
                // Keeps the text before the first space, so "Green Valley High" becomes "Green"; a
                // name with no space, or one that starts with a space (IndexOf gives 0), is used
                // whole.
                schoolName = spacepos > 0 ? theSchool.SchoolName.Substring(0, spacepos) : theSchool.SchoolName;
            }

            // Get User info who behavioured the student
            string sentName = "Teacher";
            EmployeeDB empDB = new EmployeeDB();
            DataRow teacherRow = empDB.GetEmployeeDetails(createdBy);
            if (teacherRow != null)
            {
                sentName = teacherRow["em_name"].ToString();
            }

            // SMS Template
            string smsBody = "Your child " + studentname + " has had bad behavior. For more details please ";
            // The first part ends with a space and this part starts with one, so the finished text
            // has two spaces before "contact".
            smsBody += " contact " + sentName + " on " + schoolTel;

            // SMS Adressees inside array
            int phoneN = 0;
            for (int i = 0; i < pDS.Tables[0].Rows.Count; i++)
            {
                string parentPhone = pDS.Tables[0].Rows[i]["pa_mphone"].ToString();
                if (parentPhone != string.Empty)
                {
                    phoneN++;
                }
            }
            string[] phoneAddr = new string[phoneN];
            int phoneP = 0;
            // The second pass applies the same non-empty test, so it fills exactly phoneN slots in
            // parent-row order.
            for (int i = 0; i < pDS.Tables[0].Rows.Count; i++)
            {
                string parentPhone = pDS.Tables[0].Rows[i]["pa_mphone"].ToString();
                if (parentPhone != string.Empty)
                {
                    phoneAddr[phoneP] = parentPhone;
                    phoneP++;
                }
            }

            // If is valid, then send SMS
            SMS sms = new SMS();
            // The shortened school name is passed as the sender; an empty phoneAddr array is still
            // passed to SendSMS when no parent has a mobile number.
            result = sms.SendSMS(phoneAddr, smsBody, schoolName);

            return result;
        }
    }
}
