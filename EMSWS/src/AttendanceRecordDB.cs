/*
 * Reads and writes student attendance records in eAttendanceRecord and, after a new record is
 * stored, can notify the student's parents by SMS and email. Each instance picks one database
 * client in its constructor from the configured type, and each data method opens it, runs one
 * formatted SQL statement and closes it in a finally block. The notification helpers fetch the
 * record again through GetAttendanceRecordDetails and gather parent and student rows from other
 * data classes. EmailParentsAbsent marks the record with status 2 when at least one email is
 * accepted. theSchool carries the school settings into SMSParentsAbsent, so it must be loaded
 * before that helper runs.
 */
using System;
using ALDA_Lib;
using System.Data;
using System.Data.SqlClient;

namespace EMSWS
{
    public class AttendanceRecordDB
    {
        /// <summary>
        /// Only an exact, case-sensitive "MySQL" selects msql; any other value selects the SQL
        /// Server client, so only one of sql and msql is ever assigned.
        /// </summary>
        string dbtype;
        /// <summary>
        /// The client is a single field that every method on the instance opens and closes, so a
        /// method that calls another one shares the same client object.
        /// </summary>
        private SqlClient sql;
        private ALDA_Lib.MySqlClient msql;
        /// <summary>
        /// Holds the school settings loaded by AddAttendanceRecord or SendEMailANDSMSAbsent;
        /// SMSParentsAbsent reads its phone and name and uses fixed placeholder text while the
        /// field is still null.
        /// </summary>
        private School theSchool = null;

        public AttendanceRecordDB()
        {
            dbtype = AssemblyConfiguration.DBType();
            if (dbtype.Equals("MySQL"))
                msql = new ALDA_Lib.MySqlClient(AssemblyConfiguration.ConnectionString(dbtype));
            else
                sql = new SqlClient(AssemblyConfiguration.ConnectionString(dbtype));
        }

        /// <summary>
        /// Returns the record for one student at one attendance session, joined with the employee
        /// name, session date and status text. The left joins keep the record even when a joined
        /// row is missing and leave those columns DBNull. Zero matches, more than one match and any
        /// logged error all give null.
        /// </summary>
        public DataRow GetAttendanceRecordDetails(int StudentID, int AttendanceID)
        {
            try
            {
                string SQL = string.Empty;
                SQL = "SELECT A.*, em_name, at_date, as_status ";
                SQL += "FROM eAttendanceRecord as A ";
                SQL += "Left outer Join eAttendance ON ar_at_id = at_id ";
                SQL += "Left outer Join eEmployee ON ar_em_id = em_id ";
                SQL += "Left outer Join eAttendanceRecordStatus ON ar_status = as_id ";
                // {0} is StudentID and {1} is AttendanceID, in the order they are passed to Query.
                SQL += "WHERE ar_st_id = {0} ";
                SQL += "AND ar_at_id = {1} ";

                DataSet dsDetails;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    dsDetails = msql.Query(SQL, StudentID, AttendanceID);
                }
                else
                {
                    sql.Open();
                    dsDetails = sql.Query(SQL, StudentID, AttendanceID);
                }
                if (dsDetails.Tables[0].Rows.Count == 1)
                    return dsDetails.Tables[0].Rows[0];
                else
                    return null;

            }
            catch (Exception err)
            {
                LogError.Write(err.Message + "\r\n" + err.StackTrace);
                return null;
            }
            finally
            {
                // Runs on every exit, including the early returns and the catch, so Close is
                // called after each call.
                if (dbtype.Equals("MySQL"))
                    msql.Close();
                else
                    sql.Close();
            }
        }

        /// <summary>
        /// Lists a student's records that have one status, across all classes of a semester. The
        /// semester is matched through the session's class: at_cl_id must be one of the eClass rows
        /// whose cl_se_id equals SemesterID. Null is returned both when there are no rows and on
        /// error.
        /// </summary>
        public DataTable GetAttendanceRecordListByStudentSemester(int StudentID, int SemesterID, int StatusID)
        {
            try
            {
                string SQL = string.Empty;
                SQL = "SELECT A.*, em_name, at_date, as_status ";
                SQL += "FROM eAttendanceRecord as A ";
                SQL += "Left outer Join eAttendance ON ar_at_id = at_id ";
                SQL += "Left outer Join eEmployee ON ar_em_id = em_id ";
                SQL += "Left outer Join eAttendanceRecordStatus ON ar_status = as_id ";
                SQL += "where ar_st_id = {0} ";
                // Placeholders follow argument order, not their order in the text: {0} StudentID,
                // {1} SemesterID, {2} StatusID.
                SQL += "and ar_status = {2} ";
                SQL += "and at_cl_id IN (select distinct cl_id from eClass where cl_se_id = {1})  ";

                DataSet dsDetails;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    dsDetails = msql.Query(SQL, StudentID, SemesterID, StatusID);
                }
                else
                {
                    sql.Open();
                    dsDetails = sql.Query(SQL, StudentID, SemesterID, StatusID);
                }
                if (dsDetails.Tables[0].Rows.Count > 0)
                    return dsDetails.Tables[0];
                else
                    return null;

            }
            catch (Exception err)
            {
                LogError.Write(err.Message + "\r\n" + err.StackTrace);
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
        /// Counts the records of an attendance session by fetching every matching row and returning
        /// the row count, so 0 means none were found. On an exception it logs and returns 1, which
        /// looks the same as a session with one record.
        /// </summary>
        public int GetNoAttendanceRecordByAttendance(int AttendanceID)
        {
            try
            {
                string SQL = string.Empty;
                SQL = "SELECT * ";
                SQL += "FROM eAttendanceRecord ";
                SQL += "WHERE ar_at_id = {0} ";

                DataSet dsDetails;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    dsDetails = msql.Query(SQL, AttendanceID);
                }
                else
                {
                    sql.Open();
                    dsDetails = sql.Query(SQL, AttendanceID);
                }
                return dsDetails.Tables[0].Rows.Count;

            }
            catch (Exception err)
            {
                LogError.Write(err.Message + "\r\n" + err.StackTrace);
                return 1;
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
        /// Inserts one record and returns the affected-row count, or -1 on error. Only after a row
        /// is inserted are the school settings reloaded and parents notified, each channel only
        /// when its flag equals 1. The helpers log their own failures, but an exception while
        /// loading the school settings makes this method return -1 even after the insert.
        /// </summary>
        public int AddAttendanceRecord(AttendanceRecord aAttendanceRecord)
        {
            try
            {
                string SQL = string.Empty;
                SQL = "INSERT INTO eAttendanceRecord (";
                SQL += "ar_at_id, ar_st_id, ar_explanation, ar_em_id, ar_status ";
                SQL += ") VALUES ( ";
                // Values map in argument order: at_id, st_id, exp, em_id, status.
                SQL += "{0}, {1}, {2}, {3}, {4} ";
                SQL += ")";

                int at_id = aAttendanceRecord.AttendanceRecordAttendanceID;
                int st_id = aAttendanceRecord.AttendanceRecordStudentID;
                int em_id = aAttendanceRecord.AttendanceRecordEmployeeID;
                int status = aAttendanceRecord.AttendanceRecordStatusID;
                // The explanation is encoded through the SQL Server client field even when MySQL
                // is configured; Encode is an extension method, so it also answers on a null field.
                string exp = sql.Encode(aAttendanceRecord.AttendanceRecordExplanation);

                int no_of_rows = -1;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    no_of_rows = msql.Execute(SQL, at_id, st_id, exp, em_id, status);
                }
                else
                {
                    sql.Open();
                    no_of_rows = sql.Execute(SQL, at_id, st_id, exp, em_id, status);
                }
                // The notification helpers call GetAttendanceRecordDetails and UpdateStatus, which
                // Open and Close this same client field, so Close has already been called once
                // before the finally below runs.
                if (no_of_rows > 0)
                {
                    SchoolDB aSchoolDB = new SchoolDB();
                    DataRow rowSchool = aSchoolDB.GetSchoolInfo(true);
                    // Stored in the field rather than a local because SMSParentsAbsent reads the
                    // school phone and name from theSchool.
                    theSchool = new School(rowSchool);
                    if (theSchool != null)
                    {
                        // SMS runs before email, because a successful email sets ar_status to 2
                        // and the SMS text must show the recorded status.
                        if (theSchool.SchoolSMSEnable == 1)
                        {
                            SMSParentsAbsent(st_id, at_id);
                        }
                        if (theSchool.SchoolEmailEnable == 1)
                        {
                            EmailParentsAbsent(st_id, at_id);
                        }
                    }
                }

                return no_of_rows;

            }
            catch (Exception err)
            {
                LogError.Write(err.Message + "\r\n" + err.StackTrace);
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
        /// Changes only the explanation and status of the record with the given AttendanceRecordID;
        /// its attendance, student and employee links stay unchanged. Returns what Execute reports
        /// as affected rows, or -1 on error.
        /// </summary>
        public int UpdateAttendanceRecord(AttendanceRecord aAttendanceRecord)
        {
            try
            {
                string SQL = string.Empty;
                SQL = "UPDATE eAttendanceRecord SET ";
                // {0} is ar_id, {1} the encoded explanation and {2} the status, matching the order
                // of the Execute arguments.
                SQL += "ar_explanation = {1}, ar_status = {2} ";
                SQL += "WHERE ar_id = {0} ";

                int ar_id = aAttendanceRecord.AttendanceRecordID;
                int status = aAttendanceRecord.AttendanceRecordStatusID;
                string exp = sql.Encode(aAttendanceRecord.AttendanceRecordExplanation);

                int no_of_rows = -1;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    no_of_rows = msql.Execute(SQL, ar_id, exp, status);
                }
                else
                {
                    sql.Open();
                    no_of_rows = sql.Execute(SQL, ar_id, exp, status);
                }
                return no_of_rows;

            }
            catch (Exception err)
            {
                LogError.Write(err.Message + "\r\n" + err.StackTrace);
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
        /// Deletes by record id and returns the affected-row count from Execute, or -1 when an
        /// exception is logged.
        /// </summary>
        public int DeleteAttendanceRecord(int AttendanceRecordID)
        {
            try
            {
                string SQL = string.Empty;
                SQL = "DELETE FROM eAttendanceRecord ";
                SQL += "WHERE ar_id = {0} ";

                int no_of_rows = -1;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    no_of_rows = msql.Execute(SQL, AttendanceRecordID);
                }
                else
                {
                    sql.Open();
                    no_of_rows = sql.Execute(SQL, AttendanceRecordID);
                }
                return no_of_rows;

            }
            catch (Exception err)
            {
                LogError.Write(err.Message + "\r\n" + err.StackTrace);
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
        /// Sends absence notices for an existing record without inserting one, loading the settings
        /// and keeping the same SMS-then-email order as AddAttendanceRecord. Errors are logged and
        /// swallowed, so the caller gets no sign of failure.
        /// </summary>
        public void SendEMailANDSMSAbsent(int StudentID, int AttendanceID)
        {
            try
            {
                SchoolDB aSchoolDB = new SchoolDB();
                DataRow rowSchool = aSchoolDB.GetSchoolInfo(true);
                theSchool = new School(rowSchool);
                if (theSchool != null)
                {
                    if (theSchool.SchoolSMSEnable == 1)
                    {
                        SMSParentsAbsent(StudentID, AttendanceID);
                    }
                    if (theSchool.SchoolEmailEnable == 1)
                    {
                        EmailParentsAbsent(StudentID, AttendanceID);
                    }
                }
            }
            catch (Exception err)
            {
                LogError.Write(err.Message + "\r\n" + err.StackTrace);
            }

        }
        /// <summary>
        /// Emails each parent an absence notice with a fixed subject, the student's number, name,
        /// date of birth and the record's explanation. It is signed with the recording employee's
        /// name, or "Teacher" when that employee is not found. Parents with an empty pa_email are
        /// skipped.
        /// </summary>
        private void EmailParentsAbsent(int StudentID, int AttendanceID)
        {
            try
            {
                DataRow rowAttendRecord = GetAttendanceRecordDetails(StudentID, AttendanceID);
                if (rowAttendRecord == null)
                    return;
                // A DBNull ar_em_id makes this cast throw; the catch below logs it and no email is
                // sent.
                int emp_id = (int)rowAttendRecord["ar_em_id"];
                string explanation = rowAttendRecord["ar_explanation"].ToString();

                ParentDB aParentDB = new ParentDB();
                DataSet dsParent = aParentDB.GetParentListByStudent(StudentID);
                // Only a null parent set stops here; a set with zero rows continues and sends
                // nothing.
                if (dsParent == null)
                    return;

                StudentDB aStudentDB = new StudentDB();
                DataRow rowStudent = aStudentDB.GetStudentDetails(StudentID);
                if (rowStudent == null)
                    return;

                string FromName = "Teacher";
                EmployeeDB aEmployeeDB = new EmployeeDB();
                DataRow rowEmployee = aEmployeeDB.GetEmployeeDetails(emp_id);
                if (rowEmployee != null)
                    FromName = rowEmployee["em_name"].ToString();
                string strSubject = "Your child was absent today!";

                int no_of_row = 0;
                for (int i = 0; i < dsParent.Tables[0].Rows.Count; i++)
                {
                    // st_dob is cast to DateTime, so a DBNull birth date throws and stops the loop
                    // for all remaining parents.
                    string strMessage =
                        "Dear " + dsParent.Tables[0].Rows[i]["pa_title"].ToString()
                        + " " + dsParent.Tables[0].Rows[i]["pa_name"]
                        + ",\n\nRE: " + strSubject + " "
                        + "\n\nStudent No.: " + rowStudent["st_number"].ToString()
                        + "\nStudent Name: " + rowStudent["st_name"].ToString()
                        + "\nStudent DOB: " + ((DateTime)rowStudent["st_dob"]).ToShortDateString()
                        + "\n\n" + explanation
                        + "\n\nYours sincerely, \n" + FromName;
                    string strTo = dsParent.Tables[0].Rows[i]["pa_email"].ToString();
                    string strCc = string.Empty;
                    string strBcc = string.Empty;
                    if (strTo != string.Empty)
                    {
                        int status = -1;
                        status = Email.sendMail(FromName, strTo, strCc, strBcc, strSubject, strMessage);
                        // Example: with three parents, one with no email and one whose send
                        // returns 0, no_of_row ends at 1, which is enough to call UpdateStatus.
                        if (status > 0)
                            no_of_row++;
                    }
                }
                if (no_of_row > 0)
                    UpdateStatus(StudentID, AttendanceID);

            }
            catch (Exception err)
            {
                LogError.Write(err.Message + "\r\n" + err.StackTrace);
            }
        }
        /// <summary>
        /// Sets ar_status to 2 on every record that matches the student and attendance pair.
        /// Failures are only logged.
        /// </summary>
        private void UpdateStatus(int StudentID, int AttendanceID)
        {
            try
            {
                string SQL = string.Empty;
                SQL += "UPDATE eAttendanceRecord SET ar_status = 2 ";
                SQL += "WHERE ar_st_id = {0} ";
                SQL += "AND ar_at_id = {1} ";
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    msql.Execute(SQL, StudentID, AttendanceID);
                }
                else
                {
                    sql.Open();
                    sql.Execute(SQL, StudentID, AttendanceID);
                }
            }
            catch (Exception err)
            {
                LogError.Write(err.Message + "\r\n" + err.StackTrace);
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
        /// Sends one SMS batch to the student's parents who have a non-empty pa_mphone. The message
        /// states the record's status text and gives a school contact name and phone.
        /// </summary>
        private void SMSParentsAbsent(int StudentID, int AttendanceID)
        {
            try
            {
                DataRow rowAttendRecord = GetAttendanceRecordDetails(StudentID, AttendanceID);
                if (rowAttendRecord == null)
                    return;
                // as_status comes from a left join, so a status id with no row in
                // eAttendanceRecordStatus gives an empty string here.
                string status = rowAttendRecord["as_status"].ToString();

                ParentDB aParentDB = new ParentDB();
                DataSet dsParent = aParentDB.GetParentListByStudent(StudentID);
                if (dsParent == null)
                    return;

                StudentDB aStudentDB = new StudentDB();
                DataRow rowStudent = aStudentDB.GetStudentDetails(StudentID);
                if (rowStudent == null)
                    return;

                string strStudentName = rowStudent["st_name"].ToString();
                string FromName = "School";
                string SchoolPhone = "School Phone";
                if (theSchool != null)
                {
                    SchoolPhone = theSchool.SchoolPhone1;
                    // FromName is the school name up to its first space, so "North Hill School"
                    // becomes "North". With no space, or a space at position 0, the whole name is
                    // used.
                    int index = theSchool.SchoolName.IndexOf(" ");
                    FromName = index > 0 ? theSchool.SchoolName.Substring(0, index) : theSchool.SchoolName;
                }
                string strMessage = "Your child " + strStudentName + " was " + status
                    + " For more details please "
                    + " contact " + FromName + " on " + SchoolPhone;

                // The first pass counts non-empty numbers so the array can be sized exactly, and
                // the second pass fills it in the same row order. For parents A (number), B
                // (empty) and C (number), the array has length 2 and holds A's and C's numbers.
                // When no parent has a number, an empty array is still passed to SendSMS.
                int no_of_row = 0;
                for (int i = 0; i < dsParent.Tables[0].Rows.Count; i++)
                {
                    string mobilephone = dsParent.Tables[0].Rows[i]["pa_mphone"].ToString();
                    if (mobilephone != string.Empty)
                    {
                        no_of_row++;
                    }
                }
                string[] mobile_numbers = new string[no_of_row];
                int pos = 0;
                for (int i = 0; i < dsParent.Tables[0].Rows.Count; i++)
                {
                    string mobilephone = dsParent.Tables[0].Rows[i]["pa_mphone"].ToString();
                    if (mobilephone != string.Empty)
                    {
                        mobile_numbers[pos] = mobilephone;
                        pos++;
                    }
                }
                SMS aSMS = new SMS();
                aSMS.SendSMS(mobile_numbers, strMessage, FromName);

            }
            catch (Exception err)
            {
                LogError.Write(err.Message + "\r\n" + err.StackTrace);
            }
        }

    }
}
