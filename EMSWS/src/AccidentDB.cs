/*
 * Reads and writes accident records in the eAccident table on MySQL or SQL Server, with the
 * database chosen once in the constructor from configuration; for new student accidents it also
 * notifies the parents. Each public method that queries directly opens the active client, runs a
 * format-style SQL string with positional arguments, and closes the client in a finally block.
 * Failures are logged and returned as null or -1. AddAccident inserts the row, looks up the new id
 * with GetAccidentID, then loads the school settings into theSchool before calling
 * EmailParentsAccident and SMSParentsAccident. ReEmailAndSMSAccident runs the same notification
 * step for an accident that already exists.
 */
using System;
using ALDA_Lib;
using System.Data;

namespace EMSWS
{
    public class AccidentDB
    {
        /// <summary>
        /// Holds the configured database kind. Every method compares it against the exact,
        /// case-sensitive string "MySQL" to pick a client; any other value means SQL Server.
        /// </summary>
        private string dbtype;
        /// <summary>
        /// Only one of sql and msql is created in the constructor, so the other stays null for the
        /// lifetime of the object.
        /// </summary>
        private SqlClient sql;
        private MySqlClient msql;

        /// <summary>
        /// School settings that AddAccident and ReEmailAndSMSAccident load just before notifying.
        /// SMSParentsAccident reads the phone number and name from here, so it must be set before
        /// that method runs.
        /// </summary>
        private School theSchool = null;

        /// <summary>
        /// Picks the client once per instance. Because of that, every later call assumes dbtype
        /// still matches the client that was built here.
        /// </summary>
        public AccidentDB()
        {
            dbtype = AssemblyConfiguration.DBType();
            if (dbtype.Equals("MySQL"))
            {
                msql = new MySqlClient(AssemblyConfiguration.ConnectionString(dbtype));
            }
            else
            {
                sql = new SqlClient(AssemblyConfiguration.ConnectionString(dbtype));
            }
        }

        /// <summary>
        /// Returns the rows of eAccident joined twice to eEmployee, so the creator and modifier
        /// names come back as createdBy and modifiedBy, newest ad_dateTime first. Returns null when
        /// there are no rows or the query throws.
        /// </summary>
        public DataTable GetAccidentList(int status)
        {
            try
            {
                string strSQL = String.Empty;
                strSQL += "select eAccident.*, E1.em_name as createdBy, E2.em_name as modifiedBy ";
                strSQL += "from eAccident ";
                strSQL += "left outer join eEmployee E1 ON ad_createdBy = E1.em_id ";
                strSQL += "left outer join eEmployee E2 ON ad_modifiedBy = E2.em_id ";
                // The value 666 works as a sentinel: passing it lists every accident whose status
                // is not 666, while any other value keeps only that exact status. For example, 2
                // returns the accidents that UpdateStatus has already marked.
                if (status == 666)
                {
                    strSQL += "Where ad_status <> 666 ";
                }
                else
                {
                    strSQL += "Where ad_status = {0} ";
                }
                strSQL += "ORDER BY ad_dateTime DESC ";

                DataSet Result;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    Result = msql.Query(strSQL, status);
                }
                else
                {
                    sql.Open();
                    Result = sql.Query(strSQL, status);
                }

                // An empty result is returned as null rather than as an empty table, so callers
                // must check for null before reading Rows.
                if (Result.Tables[0].Rows.Count > 0)
                {
                    return Result.Tables[0];
                }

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
        /// Lists the accidents filed against one person. ad_f_id holds the person's id and ad_type
        /// holds the person-kind code, such as "S", which AddAccident uses for students.
        /// </summary>
        public DataTable GetAccidentListByPerson(int PersonID, string type)
        {
            try
            {
                string strSQL = String.Empty;
                strSQL += "select eAccident.*, E1.em_name as createdBy, E2.em_name as modifiedBy ";
                strSQL += "from eAccident ";
                strSQL += "left outer join eEmployee E1 ON ad_createdBy = E1.em_id ";
                strSQL += "left outer join eEmployee E2 ON ad_modifiedBy = E2.em_id ";
                strSQL += "Where ad_f_id = {0} AND ad_type = {1} ";

                DataSet Result;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    Result = msql.Query(strSQL, PersonID, sql.Encode(type));
                }
                else
                {
                    sql.Open();
                    Result = sql.Query(strSQL, PersonID, sql.Encode(type));
                }

                if (Result.Tables[0].Rows.Count > 0)
                {
                    return Result.Tables[0];
                }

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
        /// Fetches one accident with the creator and modifier names. The row is returned only when
        /// exactly one match exists; otherwise the method returns null, which EmailParentsAccident
        /// and SMSParentsAccident treat as a reason to stop.
        /// </summary>
        public DataRow GetAccidentDetails(int AccidentID)
        {
            try
            {
                string strSQL = String.Empty;
                strSQL += "select eAccident.*, E1.em_name as createdBy, E2.em_name as modifiedBy ";
                strSQL += "from eAccident ";
                strSQL += "left outer join eEmployee E1 ON ad_createdBy = E1.em_id ";
                strSQL += "left outer join eEmployee E2 ON ad_modifiedBy = E2.em_id ";
                strSQL += "Where ad_id = {0} ";

                DataSet Result;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    Result = msql.Query(strSQL, AccidentID);
                }
                else
                {
                    sql.Open();
                    Result = sql.Query(strSQL, AccidentID);
                }

                // Requires exactly one row, so any count other than 1, including zero, gives null.
                if (Result.Tables[0].Rows.Count == 1)
                {
                    return Result.Tables[0].Rows[0];
                }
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
        /// Inserts an accident and returns the row count from Execute, or -1 on an exception. For
        /// student accidents ("S") a positive count also triggers the parent notifications, whose
        /// own results are not reflected in the return value.
        /// </summary>
        public int AddAccident(Accident aAccident)
        {
            try
            {
                string aDateTime = String.Empty;
                string strSQL = String.Empty;
                strSQL = "INSERT INTO eAccident (";
                strSQL += "ad_f_id, ad_type, ad_dateTime, ad_desc, ad_createdBy, ad_createDate, ad_modifiedBy, ad_modifyDate ";
                strSQL += ") VALUES ( ";
                strSQL += "{0}, {1}, {2}, {3}, {4}, {5}, {6}, {7} ";
                strSQL += ")";
                int PersonID = aAccident.AccidentPersonID;
                string PersonType = sql.Encode(aAccident.AccidentPersonType);
                // Only the calendar date is stored, in yyyy-MM-dd form. For example, a time of
                // 14:30 on 3 March 2021 is saved as "2021-03-03".
                string DateOfIncident = sql.Encode(aAccident.AccidentDateTime.ToString("yyyy-MM-dd"));
                string Desc = sql.Encode(aAccident.AccidentDesc);
                int CreatedBy = aAccident.AccidentCreatedBy;
                int modifiedBy = aAccident.AccidentModifiedBy;

                int Result = -1;
                // The create and modify timestamps are passed as the dialect's current-time
                // function name, now() for MySQL and getDate() for SQL Server. Unlike the text
                // fields, they are not encoded.
                if (dbtype.Equals("MySQL"))
                {
                    aDateTime = "now()";
                    msql.Open();
                    Result = msql.Execute(strSQL, PersonID, PersonType, DateOfIncident, Desc, CreatedBy, aDateTime, modifiedBy, aDateTime);
                }
                else
                {
                    aDateTime = "getDate()";
                    sql.Open();
                    Result = sql.Execute(strSQL, PersonID, PersonType, DateOfIncident, Desc, CreatedBy, aDateTime, modifiedBy, aDateTime);
                }

                // Notifications are attempted only after the insert reports at least one affected
                // row.
                if (Result > 0)
                {
                    // This is an exact, case-sensitive comparison on the raw AccidentPersonType,
                    // so only the single code "S" starts the email and SMS steps.
                    if (aAccident.AccidentPersonType == "S")
                    {
                        SchoolDB sdb = new SchoolDB();
                        DataRow dr = sdb.GetSchoolInfo(true);
                        theSchool = new School(dr);
                        if (theSchool != null)
                        {
                            // The new id is found as the highest ad_id for this student rather
                            // than from the insert. The later checks for accidentID > 0 skip both
                            // notifications when the lookup fails and returns -1.
                            int accidentID = GetAccidentID(PersonID);
                            if (theSchool.SchoolEmailEnable == 1 && accidentID > 0)
                            {
                                EmailParentsAccident(accidentID);
                            }
                            if (theSchool.SchoolSMSEnable == 1 && accidentID > 0)
                            {
                                SMSParentsAccident(accidentID);
                            }
                        }
                    }
                }

                return Result;
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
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
        /// Reloads the school settings and resends the email and SMS for an existing accident. It
        /// returns 1 if either enabled channel reports success, and -1 when neither does, when both
        /// are disabled, or on an exception.
        /// </summary>
        public int ReEmailAndSMSAccident(int AccidentID)
        {
            try
            {
                int resultEmail = -1;
                int resultSMS = -1;

                SchoolDB sdb = new SchoolDB();
                DataRow dr = sdb.GetSchoolInfo(true);
                theSchool = new School(dr);

                if (theSchool != null)
                {
                    if (theSchool.SchoolEmailEnable == 1 && AccidentID > 0)
                    {
                        resultEmail = EmailParentsAccident(AccidentID);
                    }
                    if (theSchool.SchoolSMSEnable == 1 && AccidentID > 0)
                    {
                        resultSMS = SMSParentsAccident(AccidentID);
                    }
                    // A single successful channel is enough for 1. For example, an email result of
                    // 1 with an SMS result of -1 still returns 1.
                    if (resultEmail > 0 || resultSMS > 0)
                        return 1;
                    else
                        return -1;
                }
                else return -1;
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return -1;
            }
        }

        /// <summary>
        /// Updates the date, description, note, modifier, modify time and status of one accident,
        /// identified by AccidentID. It returns the row count from Execute, or -1 on an exception.
        /// </summary>
        public int UpdateAccident(Accident aAccident)
        {
            try
            {
                string aDateTime = String.Empty;
                string strSQL = String.Empty;
                strSQL = "UPDATE eAccident SET ";
                // The placeholders start at {1} because {0} is the WHERE key, which is why
                // AccidentID is passed as the first argument to Execute below.
                strSQL += "ad_dateTime = {1}, ad_desc = {2}, ad_note = {3}, ";
                strSQL += "ad_modifiedBy = {4}, ad_modifyDate = {5}, ad_status = {6} ";
                strSQL += "WHERE ad_id = {0} ";
                int AccidentID = aAccident.AccidentID;
                string DateOfIncident = sql.Encode(aAccident.AccidentDateTime.ToString("yyyy-MM-dd"));
                string Desc = sql.Encode(aAccident.AccidentDesc);
                string Note = sql.Encode(aAccident.AccidentNote);
                int modifiedBy = aAccident.AccidentModifiedBy;
                int Status = aAccident.AccidentStatus;

                int Result = -1;
                if (dbtype.Equals("MySQL"))
                {
                    aDateTime = "now()";
                    msql.Open();
                    Result = msql.Execute(strSQL, AccidentID, DateOfIncident, Desc, Note, modifiedBy, aDateTime, Status);
                }
                else
                {
                    aDateTime = "getDate()";
                    sql.Open();
                    Result = sql.Execute(strSQL, AccidentID, DateOfIncident, Desc, Note, modifiedBy, aDateTime, Status);
                }

                return Result;
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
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
        /// Returns the largest ad_id among the student-type ("S") accidents for the given person,
        /// which AddAccident uses as the id of the row it just inserted. Returns -1 on failure.
        /// </summary>
        private int GetAccidentID(int StudentID)
        {
            try
            {
                string strSQL = String.Empty;
                // The MAX aggregate always yields one row. When no accident matches, ID is null,
                // its ToString gives an empty string, Int32.Parse throws, and the catch returns
                // -1.
                strSQL += "select max(ad_id) as ID ";
                strSQL += "from eAccident ";
                strSQL += "WHERE ad_f_id = {0} ";
                strSQL += "AND ad_type = {1} ";

                DataSet Result;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    Result = msql.Query(strSQL, StudentID, sql.Encode("S"));
                }
                else
                {
                    sql.Open();
                    Result = sql.Query(strSQL, StudentID, sql.Encode("S"));
                }

                if (Result.Tables[0].Rows.Count > 0)
                {
                    // There is no finally here, so this method leaves the connection open. In
                    // AddAccident the caller's finally closes it.
                    return Int32.Parse(Result.Tables[0].Rows[0]["ID"].ToString());
                }
                else
                    return -1;
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return -1;
            }
        }

        /// <summary>
        /// Emails each parent of the student involved, using the creator's name as the signature
        /// when it can be found. It returns -1 when the accident, parent list or student is
        /// missing, and 1 otherwise, whether or not any mail was actually sent.
        /// </summary>
        private int EmailParentsAccident(int AccidentID)
        {
            // Starting at 1 means that a run where every send fails, or where every parent has a
            // blank email, still returns 1.
            int result = 1;
            DataRow AccidentDetails = this.GetAccidentDetails(AccidentID);
            if (AccidentDetails == null)
                return -1;

            int StudentID = (int)AccidentDetails["ad_f_id"];
            int TeacherID = (int)AccidentDetails["ad_createdBy"];
            String Desc = AccidentDetails["ad_desc"].ToString();

            ParentDB pdb = new ParentDB();
            DataSet Parents = pdb.GetParentListByStudent(StudentID);
            if (Parents == null)
                return -1;

            StudentDB sdb = new StudentDB();
            DataRow StudentDetails = sdb.GetStudentDetails(StudentID);
            if (StudentDetails == null)
                return -1;
            String TeacherName = "Teacher";
            EmployeeDB tdb = new EmployeeDB();
            DataRow TeacherDetails = tdb.GetEmployeeDetails(TeacherID);
            if (TeacherDetails != null)
            {
                TeacherName = TeacherDetails["em_name"].ToString();
            }

            String Subject = "Accident ocurred totay!";

            int success = 0;
            // Builds one personalised message per parent row and skips any row whose pa_email is
            // an empty string. No attachment is sent, since the folder and file name stay empty.
            for (int i = 0; i < Parents.Tables[0].Rows.Count; i++)
            {
                String Message =
                    "Dear " + Parents.Tables[0].Rows[i]["pa_title"].ToString() + " " +
                                    Parents.Tables[0].Rows[i]["pa_name"] + ",\n\n" +
                    "RE: " + Subject + " \n\n" +
                    "Student No.: " + StudentDetails["st_number"].ToString() + "\n" +
                    "Student Name: " + StudentDetails["st_name"].ToString() + "\n" +
                    "Student DOB: " + ((DateTime)StudentDetails["st_dob"]).ToShortDateString() + "\n\n" +
                    Desc + "\n\n" +
                    "Yours sincerely, \n" +
                    TeacherName;
                string UserEmail = Parents.Tables[0].Rows[i]["pa_email"].ToString();
                string FileFolder = string.Empty;
                string FileName = string.Empty;
                if (UserEmail != string.Empty)
                {
                    int rslt = -1;
                    rslt = ALDA_Lib.Email.sendMail(TeacherName, UserEmail, FileFolder, FileName, Subject, Message);
                    if (rslt > 0)
                        success++;
                }
            }

            // The accident is marked as notified (status 2) only when at least one email went out.
            // For example, with three parents and one successful send, UpdateStatus still runs.
            if (success > 0)
            {
                this.UpdateStatus(AccidentID);
                return 1;
            }
            return result;
        }

        /// <summary>
        /// Sets ad_status to 2 for one accident. Errors are logged and swallowed, so the caller
        /// cannot tell whether the update happened.
        /// </summary>
        private void UpdateStatus(int AccidentID)
        {
            try
            {
                string strSQL = String.Empty;
                strSQL += "UPDATE eAccident SET ad_status = 2 ";
                strSQL += "WHERE ad_id = {0} ";
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    msql.Execute(strSQL, AccidentID);
                }
                else
                {
                    sql.Open();
                    sql.Execute(strSQL, AccidentID);
                }
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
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
        /// Sends one SMS to all parents of the student and returns the SMS client's result, or -1
        /// when the accident, parent list or student is missing. The school phone number and short
        /// name come from theSchool when it is set, and fall back to fixed placeholder text
        /// otherwise.
        /// </summary>
        private int SMSParentsAccident(int AccidentID)
        {
            int result = -1;
            DataRow AccidentDetails = this.GetAccidentDetails(AccidentID);
            if (AccidentDetails == null)
                return -1;

            int StudentID = (int)AccidentDetails["ad_f_id"];
            int TeacherID = (int)AccidentDetails["ad_createdBy"];

            ParentDB pdb = new ParentDB();
            DataSet Parents = pdb.GetParentListByStudent(StudentID);
            if (Parents == null)
                return -1;

            StudentDB sdb = new StudentDB();
            DataRow StudentDetails = sdb.GetStudentDetails(StudentID);
            if (StudentDetails == null)
                return -1;
            string SchoolName = StudentDetails["st_name"].ToString();

            string School = "School";
            string SchoolPhone = "School Phone";
            if (theSchool != null)
            {
                SchoolPhone = theSchool.SchoolPhone1;
                // The sender label is the school name up to its first space. For example, "Green
                // Valley High" gives "Green"; a name with no space, or one that starts with a
                // space (index 0), is used whole.
                int index = theSchool.SchoolName.IndexOf(" ");
                School = index > 0 ? theSchool.SchoolName.Substring(0, index) : theSchool.SchoolName;
            }

            string TeacherName = "Teacher";
            EmployeeDB tdb = new EmployeeDB();
            DataRow TeacherDetails = tdb.GetEmployeeDetails(TeacherID);
            if (TeacherDetails != null)
            {
                TeacherName = TeacherDetails["em_name"].ToString();
            }

            string Msg = "Your child " + SchoolName + " has involved an accident. For more details please " +
                         " contact " + TeacherName + " on " + SchoolPhone;
            // The first pass counts the parents with a non-empty mobile number so the array can be
            // sized exactly. For example, with three parents and one blank number, the array holds
            // two entries.
            int recipients = 0;
            for (int i = 0; i < Parents.Tables[0].Rows.Count; i++)
            {
                string phone = Parents.Tables[0].Rows[i]["pa_mphone"].ToString();
                if (phone != string.Empty)
                    recipients++;
            }
            string[] PhoneNoList = new string[recipients];
            int j = 0;
            // The second pass fills the array in row order, using the same non-empty test so that
            // j never exceeds the size counted above.
            for (int i = 0; i < Parents.Tables[0].Rows.Count; i++)
            {
                string phone = Parents.Tables[0].Rows[i]["pa_mphone"].ToString();
                if (phone != string.Empty)
                {
                    PhoneNoList[j] = phone;
                    j++;
                }
            }

            SMS SMSClient = new SMS();
            // All numbers go out in a single call, with the shortened school name passed as the
            // third argument.
            result = SMSClient.SendSMS(PhoneNoList, Msg, School);
            return result;
        }

    }
}
