/*
 * Reads and writes class rows in the eClass table for either a MySQL or a non-MySQL database,
 * chosen once in the constructor from AssemblyConfiguration. Each public method builds a SQL
 * string with numbered placeholders, opens the matching client, runs Query or Execute, and closes
 * the client in a finally block. Errors are logged through ALDA_Lib.LogError and turned into null
 * or -1 rather than thrown. Classes are soft-deleted by setting cl_status to 666, and most lists
 * exclude that value. Adding or copying a class also looks up the new row's id and seeds a
 * timetable record for it. The private helpers leave the connection open and rely on the calling
 * public method's finally block to close it.
 */
using System;
using System.Data;
using System.Web;
using System.Security.Cryptography;
using System.Web.Security;
using System.Web.Services;

namespace EMSWS
{
    /// <summary>
    /// Methods which handle Class related interaction with the database (adding, updating, deleting & getting)
    /// </summary>
    public class ClassDB
    {
        /// <summary>
        /// Database kind read once at construction; every method compares it to "MySQL" to decide
        /// which of the two clients to use, so it must match the value used in the constructor.
        /// </summary>
        private string dbtype;
        /// <summary>
        /// Client used when dbtype is anything other than "MySQL"; in MySQL mode it is never
        /// assigned and stays null.
        /// </summary>
        private ALDA_Lib.SqlClient sql;
        /// <summary>
        /// Client used only when dbtype equals "MySQL"; otherwise it stays null, so exactly one of
        /// the two clients exists per instance.
        /// </summary>
        private ALDA_Lib.MySqlClient msql;
        
        /// <summary>
        /// Connect to the current TELLERA database
        /// </summary>
        public ClassDB()
        {
            // The connection string is looked up for the same dbtype value, so the type and the
            // connection settings come from one configuration choice. A type name other than
            // "MySQL" falls through to the SqlClient branch.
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
        /// Get a list of classes by semester database
        /// </summary>
        /// <param name="SemesterID"></param>
        /// <returns></returns>
        public DataSet GetClassListBySemester(int SemesterID)
        {
            DataSet ds;
            try
            {
                string strSQL = string.Empty;

                // Query fills the numbered placeholders from the arguments that follow the SQL
                // string, so here {0} takes SemesterID. Only rows with cl_status 1 are returned,
                // and they are grouped by grade, then sorted by name, with cl_id breaking ties.
                strSQL += "select * from eClass ";
                strSQL += "where cl_se_id = {0} ";
                strSQL += "AND cl_status = 1 ";
                strSQL += "ORDER BY cl_gr_id, cl_name, cl_id ";

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    ds = msql.Query(strSQL, SemesterID);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(strSQL, SemesterID);
                }

                // An empty result is reported as null, the same value the catch block returns. A
                // caller therefore cannot tell "no classes" apart from "query failed" without
                // checking the error log.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    return ds;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged with its stack trace and swallowed. Because the finally
                // block below still runs, the client is closed on both the success path and the
                // error path.
                ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return null;
            }
            finally
            {
                // Closing happens here rather than after the query, so the connection is released
                // even when Query throws or an early return is taken.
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
        /// Get a list of classes by semester and grade database
        /// </summary>
        /// <param name="SemesterID"></param>
        /// <param name="GradeID"></param>
        /// <returns></returns>
        public DataSet GetClassListBySemesterGrade(int SemesterID, int GradeID)
        {
            DataSet ds;
            try
            {
                string strSQL = string.Empty;

                // Unlike GetActiveClassListBySemesterGrade, this keeps every class that is not
                // soft-deleted (status 666), including rows whose status is neither 1 nor 666. It
                // has no ORDER BY, so the row order is whatever the database returns.
                strSQL += "select * from eClass ";
                strSQL += "where cl_se_id = {0} ";
                strSQL += "AND cl_gr_id = {1} ";
                strSQL += "AND cl_status <> 666 ";

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    ds = msql.Query(strSQL, SemesterID, GradeID);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(strSQL, SemesterID, GradeID);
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
            catch (Exception ex)
            {
                ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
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
        /// Get a list of all class by the grade
        /// </summary>
        /// <param name="GradeID"></param>
        /// <returns></returns>
        public DataSet GetClassListByGrade(int GradeID)
        {
            DataSet ds;
            try
            {
                string strSQL = string.Empty;

                // No semester filter is applied, so active classes of this grade from every
                // semester come back together.
                strSQL += "select * from eClass ";
                strSQL += "Where cl_gr_id = {0} ";
                strSQL += "AND cl_status = 1 ";

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    ds = msql.Query(strSQL, GradeID);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(strSQL, GradeID);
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
            catch (Exception ex)
            {
                ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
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
        /// Get a list of active classes by semester and grade
        /// </summary>
        /// <param name="SemesterID"></param>
        /// <param name="GradeID"></param>
        /// <returns></returns>
        public DataSet GetActiveClassListBySemesterGrade(int SemesterID, int GradeID)
        {
            DataSet ds;
            try
            {
                string strSQL = string.Empty;

                // Same filters as GetClassListBySemesterGrade, except that cl_status must equal 1
                // instead of merely not being 666.
                strSQL += "select * from eClass ";
                strSQL += "where cl_se_id = {0} ";
                strSQL += "AND cl_gr_id = {1} ";
                strSQL += "AND cl_status = 1 ";

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    ds = msql.Query(strSQL, SemesterID, GradeID);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(strSQL, SemesterID, GradeID);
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
            catch (Exception ex)
            {
                ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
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
        /// Get a current class list by grade
        /// </summary>
        /// <param name="GradeID"></param>
        /// <returns></returns>
        public DataSet GetActiveClassListByGrade(int GradeID)
        {
            DataSet ds;
            try
            {
                string strSQL = string.Empty;

                // This query is identical to the one in GetClassListByGrade: every active class of
                // the grade, across all semesters, in no fixed order.
                strSQL += "select * from eClass ";
                strSQL += "where cl_gr_id = {0} ";
                strSQL += "AND cl_status = 1 ";

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    ds = msql.Query(strSQL, GradeID);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(strSQL, GradeID);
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
            catch (Exception ex)
            {
                ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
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
        /// Get a list of classes taught by the employee in the selected semester database
        /// </summary>
        /// <param name="SemesterID"></param>
        /// <param name="EmployeeID"></param>
        /// <returns></returns>
        public DataSet GetClassListBySemesterEmployee(int SemesterID, int EmployeeID)
        {
            DataSet ds;
            try
            {
                string strSQL = string.Empty;

                // SQL evaluates AND before OR, so the filter reads as (semester matches AND
                // cl_em_id is the employee AND status is not 666) OR (the class has an eOffer row
                // for the employee AND semester matches). The status check therefore applies only
                // to the first branch.
                strSQL += "select * from eClass ";
                strSQL += "where cl_se_id = {0} and cl_em_id = {1} ";
                strSQL += "AND cl_status <> 666 ";
                strSQL += "or (cl_id IN ( ";
                strSQL += "select of_cl_id ";
                strSQL += "from eOffer ";
                strSQL += "where of_em_id = {1} ) ";
                strSQL += "and cl_se_id = {0} ) ";

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    // Two arguments are passed but {1} appears twice and {0} twice. Each
                    // placeholder number refers to an argument position, so EmployeeID fills both
                    // {1} slots and SemesterID fills both {0} slots.
                    ds = msql.Query(strSQL, SemesterID, EmployeeID);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(strSQL, SemesterID, EmployeeID);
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
            catch (Exception ex)
            {
                ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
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
        /// Get information related to a specific class
        /// </summary>
        /// <param name="ClassID"></param>
        /// <returns></returns>
        public DataSet GetClassDetails(int ClassID)
        {
            DataSet ds;
            try
            {
                string strSQL = string.Empty;

                strSQL += "select * ";
                strSQL += "from eClass WHERE cl_id = {0} ";

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    ds = msql.Query(strSQL, ClassID);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(strSQL, ClassID);
                }

                // Exactly one row is required. A missing cl_id gives zero rows and returns null.
                // Soft-deleted classes are not filtered out here, so a class with status 666 is
                // still returned.
                if (ds.Tables[0].Rows.Count == 1)
                {
                    return ds;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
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
        /// Add a new class into the database
        /// </summary>
        /// <param name="theClass"></param>
        /// <returns></returns>
        public int AddClass(Class theClass)
        {
            string strSQL;

            string className;
            string classNumber;
            int gradeID;
            int gradeTempID;
            int semesterID;
            int roomID;
            int teacherID;
            string classNote;
            GradeDB gdb;
            int Result2;
            int autoClassID;

            try
            {
                strSQL = string.Empty;
                // The column list and the placeholders {0} to {7} line up one to one, so the
                // Execute arguments below must stay in this same order. Example: {3} receives
                // gradeTempID and fills cl_gt_id. cl_status is not set by this insert.
                strSQL = "INSERT INTO eClass (";
                strSQL += "cl_number, cl_name, cl_gr_id, cl_gt_id, cl_se_id, cl_ro_id, cl_em_id, ";
                strSQL += "cl_note ";
                strSQL += ") VALUES ( ";
                strSQL += "{0}, {1}, {2}, {3}, {4}, {5}, {6}, {7} ";
                strSQL += ")";

                // The three text fields are passed through Encode before being bound. The numeric
                // ids are bound as they are.
                classNumber = sql.Encode(theClass.ClassNumber);
                className = sql.Encode(theClass.ClassName);
                gradeID = theClass.ClassGradeID;
                semesterID = theClass.ClassSemesterID;
                roomID = theClass.ClassRoomID;
                teacherID = theClass.ClassHearTeacherID;
                classNote = sql.Encode(theClass.ClassNote);

                // get temp grade
                gdb = new GradeDB();
                // The grade template id comes from GradeDB, a separate object with its own
                // database access. It is read before this method opens its own client.
                gradeTempID = gdb.GetGradeTempIDByGID(gradeID);
                // A negative template id stops the method before any insert, and it returns the
                // same -1 used for exceptions.
                if (gradeTempID < 0)
                {
                    return -1;
                }

                Result2 = -1;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    // Result2 keeps the value returned by Execute, and any value above zero is
                    // treated as a successful insert.
                    Result2 = msql.Execute(strSQL, classNumber, className, gradeID, gradeTempID, semesterID, roomID, teacherID, classNote);
                }
                else
                {
                    sql.Open();
                    Result2 = sql.Execute(strSQL, classNumber, className, gradeID, gradeTempID, semesterID, roomID, teacherID, classNote);
                }

                if (Result2 > 0)
                {
                    // Get the auto generated record number
                    autoClassID = GetClassID(className, semesterID);
                    // The new row's id is not taken from the insert. GetClassID looks it up
                    // afterwards by the same encoded name and semester, and a timetable is created
                    // only when that lookup gives a positive id.
                    if (autoClassID > 0)
                    {
                        // Add initial timetable
                        GenerateClassTimetable(autoClassID);
                    }
                }

                // The caller receives the raw Execute result whether or not the id lookup and
                // timetable creation succeed. GenerateClassTimetable swallows its own errors, so a
                // failed timetable never changes this value.
                return Result2;
            }
            catch (Exception ex)
            {
                ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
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
        /// Update an existing class database
        /// </summary>
        /// <param name="theClass"></param>
        /// <returns></returns>
        public int UpdateClass(Class theClass)
        {
            int classStatus;
            int classID;

            int Result;
            string strSQL;

            DataTable dt;
            OfferDB odb;
            TimetableDB tdb;
            AttendanceDB adb;
            string privClassNumber;
            string privClassName;
            string privClassNote;
            int privRoomID;
            int privHeadTeacherID;

            try
            {
                // Status and id are read first because a requested status of 666 triggers the
                // dependency checks below before anything is written.
                classStatus = theClass.ClassStatus;
                classID = theClass.ClassID;

                // Return error if delete not been allow for the class
                if (classStatus == 666)
                {
                    // check students
                    dt = GeStudentListByClass(classID);
                    // The checks run in a fixed order and the first one that finds rows decides
                    // the code: -2 for active students, -3 for offers, -4 for timetables, -5 for
                    // attendance records, -6 for class documents. For example, a class with no
                    // students but one offer returns -3 without querying timetables. A null from a
                    // helper means either no rows or a logged error, so an error also lets the
                    // check pass.
                    if (dt != null)
                    {
                        return -2;
                    }

                    // check offers
                    odb = new OfferDB();
                    // OfferDB is a separate object, so this check does not use this instance's
                    // client.
                    dt = odb.GetOfferListByClass(classID);
                    if (dt != null)
                    {
                        return -3;
                    }

                    // check timetables
                    tdb = new TimetableDB();
                    // Any timetable row blocks the delete, including the one that AddClass and
                    // InsertClass create automatically for every new class.
                    dt = tdb.GetTimetableListByClass(classID);
                    if (dt != null)
                    {
                        return -4;
                    }

                    // check attendance signs
                    adb = new AttendanceDB();
                    // Attendance records tied to the class are the fourth blocker, checked only
                    // after students, offers and timetables pass.
                    dt = adb.GetAttendanceListByClass(classID);
                    if (dt != null)
                    {
                        return -5;
                    }

                    // check class files
                    dt = GetDocListByClass(classID);
                    // GetDocListByClass uses this instance's client and does not close it. The
                    // connection is closed in this method's finally block.
                    if (dt != null)
                    {
                        return -6;
                    }
                }

                // The placeholder numbers are not in reading order. {0} is the WHERE key, and {1}
                // to {6} are the new values, matching the Execute argument order classID, number,
                // name, room, teacher, note, status. Grade, grade template and semester are not
                // changed by this update.
                strSQL = "UPDATE eClass SET ";
                strSQL += "cl_number = {1}, cl_name = {2}, cl_ro_id = {3}, ";
                strSQL += "cl_em_id = {4}, cl_note = {5}, cl_status = {6} ";
                strSQL += "WHERE cl_id = {0} ";

                // Only the text fields go through Encode, matching what AddClass does on insert.
                privClassNumber = sql.Encode(theClass.ClassNumber);
                privClassName = sql.Encode(theClass.ClassName);
                privRoomID = theClass.ClassRoomID;
                privHeadTeacherID = theClass.ClassHearTeacherID;
                privClassNote = sql.Encode(theClass.ClassNote);

                Result = -1;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    Result = msql.Execute(strSQL, classID, privClassNumber, privClassName, privRoomID, privHeadTeacherID, privClassNote, classStatus);
                }
                else
                {
                    sql.Open();
                    Result = sql.Execute(strSQL, classID, privClassNumber, privClassName, privRoomID, privHeadTeacherID, privClassNote, classStatus);
                }

                // The raw Execute result is returned unchanged, so values -2 to -6 come only from
                // the dependency checks, and -1 comes from an exception.
                return Result;
            }
            catch (Exception ex)
            {
                ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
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
        /// Delete an existing current database (for virtual record)
        /// </summary>
        /// <param name="ClassID"></param>
        /// <returns></returns>
        public int DeleteClass(int ClassID)
        {
            string strSQL;

            int Result;

            try
            {
                // The row is kept and only marked with status 666, which the list queries in this
                // class exclude. Unlike UpdateClass with status 666, no dependency checks are made
                // here.
                strSQL = "UPDATE eClass SET ";
                strSQL += "cl_status = 666 ";
                strSQL += "WHERE cl_id = {0} ";

                Result = -1;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    Result = msql.Execute(strSQL, ClassID);
                }
                else
                {
                    sql.Open();
                    Result = sql.Execute(strSQL, ClassID);
                }

                // Any positive Execute result becomes 1, and zero rows affected (for example an
                // unknown ClassID) becomes -1, the same value as an error.
                if (Result > 0)
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
            catch (Exception ex)
            {
                ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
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
        /// Get a list of classes in the specific semester for the specific classroom
        /// </summary>
        /// <param name="RoomID"></param>
        /// <returns></returns>
        public DataSet GetClassListByRoom(int RoomID)
        {
            DataSet ds;
            try
            {
                string strSQL = "";

                strSQL += "select * from eClass ";
                // The left join brings in the semester columns, and the se_status = 1 condition
                // limits the result to classes whose semester has status 1. A class with no
                // matching semester row has a NULL se_status and is dropped.
                strSQL += "Left Outer Join eSemester On cl_se_id = se_id ";
                strSQL += "where cl_ro_id = {0} ";
                strSQL += "AND cl_status <> 666 ";
                strSQL += "AND se_status = 1 ";
                strSQL += "ORDER BY cl_id ";

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    ds = msql.Query(strSQL, RoomID);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(strSQL, RoomID);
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
            catch (Exception ex)
            {
                ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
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
        /// Get the class ID based on the assignment ID
        /// </summary>
        /// <param name="AssignmentID"></param>
        /// <returns></returns>
        public int GetClassIDByAssignment(int AssignmentID)
        {
            DataSet ds;
            string strSQL;

            try
            {
                strSQL = string.Empty;

                // The join links eOffer and eAssignment on of_id = as_id's offer. The class id is
                // read from the offer, not from eAssignment directly.
                strSQL += "select of_cl_id ";
                strSQL += "from eOffer, eAssignment ";
                strSQL += "WHERE of_id = as_of_id ";
                strSQL += "AND as_id = {0} ";

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    ds = msql.Query(strSQL, AssignmentID);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(strSQL, AssignmentID);
                }

                // Exactly one row is required. Zero rows (unknown assignment) or several rows both
                // return -1.
                if (ds.Tables[0].Rows.Count == 1)
                {
                    // The value is parsed from its string form, so a non-numeric or NULL of_cl_id
                    // throws. The catch then logs it and returns -1.
                    return int.Parse(ds.Tables[0].Rows[0]["of_cl_id"].ToString());
                }
                else
                {
                    return -1;
                }
            }
            catch (Exception ex)
            {
                ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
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
        /// Get Class Details By Offer
        /// </summary>
        /// <param name="OfferID"></param>
        /// <returns></returns>
        public DataSet GetClassDetailsByOffer(int OfferID)
        {
            DataSet ds;
            try
            {
                string strSQL = string.Empty;

                // select * across both tables returns every eClass column and every eOffer column
                // in a single row for the given offer.
                strSQL += "select * ";
                strSQL += "from eClass, eOffer ";
                strSQL += "WHERE cl_id = of_cl_id ";
                strSQL += "AND of_id = {0} ";

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    ds = msql.Query(strSQL, OfferID);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(strSQL, OfferID);
                }

                // Exactly one joined row is required; otherwise the method returns null.
                if (ds.Tables[0].Rows.Count == 1)
                {
                    return ds;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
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
        /// Get class list in current semsester & specific grade template
        /// </summary>
        /// <param name="SemesterID"></param>
        /// <param name="GradeTempID"></param>
        /// <param name="GradeID"></param>
        /// <returns></returns>
        public DataSet GetAvaliableClassListBySemesterGradeTemp(int SemesterID, int GradeTempID, int GradeID)
        {
            DataSet ds;
            try
            {
                string strSQL = string.Empty;

                // Returns non-deleted classes of the given semester and grade template whose name
                // is not already used by any class of the target grade. Example: the template has
                // classes named A and B, and grade 5 already has A, so only B is returned for
                // GradeID 5.
                strSQL += "Select * from eClass ";
                strSQL += "Where cl_se_id = {0} ";
                strSQL += "AND cl_gt_id = {1} ";
                strSQL += "AND cl_status <> 666 ";
                // The subquery has no status or semester filter, so a name used by a soft-deleted
                // class in the target grade, or by a class in another semester, is still excluded.
                strSQL += "AND cl_name NOT IN ";
                strSQL += "(Select distinct cl_name ";
                strSQL += "From eClass ";
                strSQL += "Where cl_gr_id = {2}) ";

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    ds = msql.Query(strSQL, SemesterID, GradeTempID, GradeID);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(strSQL, SemesterID, GradeTempID, GradeID);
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
            catch (Exception ex)
            {
                ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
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
        /// Copy Class
        /// </summary>
        /// <param name="ClassIDList"></param>
        /// <param name="SemesterID"></param>
        /// <param name="GradeID"></param>
        /// <returns></returns>
        public int CopyClass(int[] ClassIDList, int SemesterID, int GradeID)
        {
            try
            {
                // parameter validation
                if (ClassIDList.Length < 0)
                {
                    return -1;
                }

                // looping through class
                int cnt;
                int ClassID;
                DataSet ds1;
                string ClassName;
                int RoomID;
                int TeacherID;
                int GradeTempID;

                // Each id is handled on its own. An id whose details cannot be found is skipped
                // without stopping the loop.
                for (cnt = 0; cnt < ClassIDList.Length; cnt++)
                {
                    ClassID = ClassIDList[cnt];

                    // get class
                    ds1 = GetClassDetails(ClassID);
                    // GetClassDetails opens and closes the client itself, so each iteration starts
                    // with the connection closed before InsertClass reopens it.
                    if (ds1 != null)
                    {
                        // Only the name, room, teacher and grade template carry over to the copy.
                        // Semester and grade come from the parameters, and cl_number and cl_note
                        // are not copied. The direct int casts throw if a column holds NULL, which
                        // ends the loop, returns -1, and leaves the copies already made in place.
                        ClassName = sql.Encode(ds1.Tables[0].Rows[0]["cl_name"].ToString());
                        RoomID = (int)ds1.Tables[0].Rows[0]["cl_ro_id"];
                        TeacherID = (int)ds1.Tables[0].Rows[0]["cl_em_id"];
                        GradeTempID = (int)ds1.Tables[0].Rows[0]["cl_gt_id"];

                        // add class
                        InsertClass(ClassName, SemesterID, GradeID, GradeTempID, RoomID, TeacherID);
                    }
                }

                // 1 is returned once the loop finishes, whatever InsertClass returned for the
                // individual classes. A null ClassIDList throws on Length and returns -1 from the
                // catch.
                return 1;
            }
            catch (Exception ex)
            {
                ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return -1;
            }
            finally
            {
                // InsertClass has no finally block, so this is where the connection it opened is
                // closed.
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
        /// Insert Class
        /// </summary>
        /// <param name="ClassName"></param>
        /// <param name="SemesterID"></param>
        /// <param name="GradeID"></param>
        /// <param name="GradeTempID"></param>
        /// <param name="RoomID"></param>
        /// <param name="TeacherID"></param>
        /// <returns></returns>
        private int InsertClass(string ClassName, int SemesterID, int GradeID, int GradeTempID, int RoomID, int TeacherID)
        {
            string strSQL;

            int Result;
            int autoClassID;

            try
            {
                strSQL = string.Empty;
                // Six placeholders match six columns, and the arguments below follow the same
                // order: name, grade, template, semester, room, teacher. No cl_number, cl_note or
                // cl_status is written.
                strSQL = "INSERT INTO eClass (";
                strSQL += "cl_name, cl_gr_id, cl_gt_id, cl_se_id, cl_ro_id, cl_em_id ";
                strSQL += ") VALUES ( ";
                strSQL += "{0}, {1}, {2}, {3}, {4}, {5} ";
                strSQL += ")";

                // Unlike AddClass, the name reaches this method already encoded by CopyClass, and
                // the grade template is supplied by the caller rather than looked up.
                Result = -1;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    Result = msql.Execute(strSQL, ClassName, GradeID, GradeTempID, SemesterID, RoomID, TeacherID);
                }
                else
                {
                    sql.Open();
                    Result = sql.Execute(strSQL, ClassName, GradeID, GradeTempID, SemesterID, RoomID, TeacherID);
                }

                // As in AddClass, the new id is found afterwards by name and semester, and a
                // timetable is generated for it only when the lookup gives a positive id.
                if (Result > 0)
                {
                    // Get the auto generated record number
                    autoClassID = GetClassID(ClassName, SemesterID);
                    if (autoClassID > 0)
                    {
                        // Add initial timetable
                        GenerateClassTimetable(autoClassID);
                    }
                }
                // The connection is left open on every path. The calling method must close it.
                return Result;
            }
            catch (Exception ex)
            {
                ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                // There is no finally block here, so an exception leaves the client open for the
                // caller's finally to close.
                return -1;
            }
        }

        /// <summary>
        /// Get the details of the same class in other grade
        /// </summary>
        /// <param name="ClassID"></param>
        /// <returns></returns>
        public DataSet GetClass1DetailsByOtherClass(int ClassID)
        {
            DataSet ds;
            try
            {
                string strSQL = string.Empty;

                // The innermost query finds the grade of ClassID, the middle one picks the lowest
                // cl_id in that grade, and the outer query returns that row only if it is not
                // ClassID itself. Example: a grade holding ids 4, 7 and 9 gives row 4 for ClassID
                // 7, but gives no row for ClassID 4. Class status is not checked at any level.
                strSQL += "select * from eClass ";
                strSQL += "where cl_id = ";
                strSQL += "(select min(cl_id) from eClass ";
                strSQL += "where cl_gr_id = ";
                strSQL += "(select cl_gr_id ";
                strSQL += "from eClass ";
                strSQL += "where cl_id = {0})) ";
                strSQL += "and cl_id <> {0} ";

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    ds = msql.Query(strSQL, ClassID);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(strSQL, ClassID);
                }

                // Null is returned when ClassID is itself the lowest id in its grade, or when
                // ClassID does not exist.
                if (ds.Tables[0].Rows.Count == 1)
                {
                    return ds;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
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
        /// Get all class by room 
        /// </summary>
        /// <param name="RoomID"></param>
        /// <returns></returns>
        public DataTable GetAllClassByRoom(int RoomID)
        {
            DataSet ds;
            try
            {
                string strSQL = string.Empty;

                // Unlike GetClassListByRoom, this has no semester filter and returns only the
                // DataTable. Every non-deleted class of the room in every semester is included.
                strSQL += "select * from eClass ";
                strSQL += "where cl_ro_id = {0} ";
                strSQL += "AND cl_status <> 666 ";

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    ds = msql.Query(strSQL, RoomID);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(strSQL, RoomID);
                }

                if (ds.Tables[0].Rows.Count > 0)
                {
                    return ds.Tables[0];
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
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
        /// Update Class Room
        /// </summary>
        /// <param name="ClassID"></param>
        /// <param name="RoomID"></param>
        /// <returns></returns>
        public int UpdateClassRoom(int ClassID, int RoomID)
        {
            string strSQL;

            int Result;

            try
            {
                // {0} is the class id in the WHERE clause and {1} is the new room, matching the
                // argument order ClassID, RoomID.
                strSQL = "UPDATE eClass SET ";
                strSQL += "cl_ro_id = {1} ";
                strSQL += "WHERE cl_id = {0} ";

                Result = -1;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    Result = msql.Execute(strSQL, ClassID, RoomID);
                }
                else
                {
                    sql.Open();
                    Result = sql.Execute(strSQL, ClassID, RoomID);
                }

                // The raw Execute result is passed back. Zero means no row matched ClassID, and -1
                // comes from the catch.
                return Result;
            }
            catch (Exception ex)
            {
                ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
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
        /// Get Semester and Class Name
        /// </summary>
        /// <param name="ClassID"></param>
        /// <returns></returns>
        public string GetSemesterClassName(int ClassID)
        {
            DataSet ds;
            string strSQL;

            try
            {
                // get semester ID
                strSQL = string.Empty;
                // The two engines join strings differently: MySQL uses concat(), and the other
                // branch uses the + operator. For example, semester "Spring" and class "5A" give
                // "Spring - 5A". The alias spelling must stay the same as the column name read
                // below.
                if (dbtype.Equals("MySQL")) strSQL += "select concat(se_semester, ' - ', cl_name) as SemesrerClassName ";
                else strSQL += "select se_semester + ' - ' + cl_name as SemesrerClassName ";
                strSQL += "from eSemester ";
                strSQL += "Left outer join eClass ON se_id = cl_se_id ";
                strSQL += "WHERE cl_id = {0} ";

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    ds = msql.Query(strSQL, ClassID);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(strSQL, ClassID);
                }

                if (ds.Tables[0].Rows.Count == 1)
                {
                    // Exactly one row is expected because cl_id identifies one class. Otherwise
                    // the method returns null.
                    return ds.Tables[0].Rows[0]["SemesrerClassName"].ToString();
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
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
        /// Used after insert class to get the auto
        /// </summary>
        /// <param name="ClassName"></param>
        /// <param name="SemesterID"></param>
        private int GetClassID(string ClassName, int SemesterID)
        {
            DataSet ds;
            string strSQL;

            try
            {
                // Get the auto generated record number
                strSQL = string.Empty;
                // The aggregate always produces exactly one row. With no matching class, max
                // returns NULL, so the int cast below throws, and the catch turns that into -1.
                // When several classes share the name and semester, the highest id wins.
                strSQL += "Select max(cl_id) as ClassID ";
                strSQL += "From eClass ";
                strSQL += "Where cl_name = {0} ";
                strSQL += "AND cl_se_id = {1} ";

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    ds = msql.Query(strSQL, ClassName, SemesterID);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(strSQL, ClassName, SemesterID);
                }

                if (ds.Tables[0].Rows.Count == 1)
                {
                    // The direct cast assumes the database returns max(cl_id) as a 32-bit integer.
                    // Any other type throws and ends in the catch with -1.
                    return (int)ds.Tables[0].Rows[0]["ClassID"];
                }
                else
                {
                    return -1;
                }
            }
            catch (Exception ex)
            {
                // There is no finally block. The connection opened here stays open for the caller,
                // AddClass or InsertClass, to close.
                ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return -1;
            }
        }

        /// <summary>
        /// Add initial timetable
        /// </summary>
        /// <param name="ClassID"></param>
        private void GenerateClassTimetable(int ClassID)
        {
            try
            {
                // Get Current Week Range
                WeekDB wdb = new WeekDB();
                // The start and end weeks come from the first and last rows of the week list, in
                // the order GetWeekList returns them. Example: rows with wk_id 3 through 18 give
                // sw = 3 and ew = 18.
                DataTable dt = wdb.GetWeekList();
                // If no week list is available (null), the timetable falls back to weeks 1 to 10.
                int sw = 1;
                int ew = 10;
                if (dt != null)
                {
                    sw = (int)dt.Rows[0]["wk_id"];
                    ew = (int)dt.Rows[dt.Rows.Count - 1]["wk_id"];
                }

                // Add Initial Timetable Record
                Timetable tt = new Timetable();
                // Only type, week range and class id are set. Every other Timetable property keeps
                // whatever default the Timetable class gives it.
                tt.TimetableType = 1;//Timetable Type Class
                tt.TimetableStartWeek = sw;
                tt.TimetableEndWeek = ew;
                tt.TimetableClassID = ClassID;
                TimetableDB tdb = new TimetableDB();
                // TimetableDB handles the insert with its own database access. Its return value is
                // not checked.
                tdb.AddTimetable(tt);
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so a class insert that already succeeded is
                // never reported as failed because of the timetable.
                ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Get List of files under class
        /// </summary>
        /// <param name="ClassID"></param>
        /// <returns></returns>
        private DataTable GetDocListByClass(int ClassID)
        {
            DataSet ds;
            string strSQL;

            try
            {
                strSQL = string.Empty;

                // Only documents that are not soft-deleted count. UpdateClass uses a non-null
                // result here to block deletion with -6.
                strSQL += "select * ";
                strSQL += "from eDocument ";
                strSQL += "where do_cl_id = {0} ";
                strSQL += "AND do_status <> 666  ";

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    ds = msql.Query(strSQL, ClassID);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(strSQL, ClassID);
                }

                // A non-empty table means the class still has live documents. Null means none were
                // found or the query failed.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    return ds.Tables[0];
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// Get list of students by class from database
        /// </summary>
        /// <param name="ClassID"></param>
        /// <returns></returns>
        private DataTable GeStudentListByClass(int ClassID)
        {
            DataSet ds;
            string strSQL;

            try
            {
                strSQL = string.Empty;

                // The WHERE condition on sd_cl_id drops every student without a matching eStudy
                // row, so the left join returns only students linked to this class. Both the
                // student (not 666) and the study link (status 1) must be active.
                strSQL += "select eStudent.* ";
                strSQL += "from eStudent ";
                strSQL += "Left outer join eStudy ON st_id = sd_st_id ";
                strSQL += "WHERE sd_cl_id = {0} ";
                strSQL += "AND st_status <> 666 AND sd_status = 1 ";

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    ds = msql.Query(strSQL, ClassID);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(strSQL, ClassID);
                }

                // UpdateClass treats any non-null table from here as "class still has students"
                // and returns -2. The connection is left open for that caller to close.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    return ds.Tables[0];
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return null;
            }
        }
    }
}
