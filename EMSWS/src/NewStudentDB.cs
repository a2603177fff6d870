/*
 * Data access for student photos, the student status list and the temporary intake table from
 * which new students are placed into classes. Each class reads the database type once in its
 * constructor and creates either a MySQL or an SQL Server client. Every method then branches on
 * that same string, opening the chosen client before the query and closing it afterwards. Errors
 * are written to LogError and turned into -1 or null rather than thrown.
 * AutoAssignNewStudentsToClasses lists pending intake rows, builds a Student from each, adds it to
 * a class through StudentDB, then marks the intake row so it no longer appears in later listings.
 */
using System;
using System.Data;
using ALDA_Lib;

namespace EMSWS
{
	/// <summary>
	/// Stores, replaces, deletes and reads the photo kept in eStudentPhoto for one student, keyed
	/// by sp_st_id.
	/// </summary>
	public class StudentPhotoDB
	{
        /// <summary>
        /// Only the exact value "MySQL" selects the MySQL client; any other value, including a
        /// different casing, takes the SQL Server path.
        /// </summary>
        string dbtype;
        SqlClient sql;
        MySqlClient msql;

        /// <summary>
        /// Only one of msql and sql is created here, so the other stays null; each method must
        /// branch on dbtype the same way before touching either client.
        /// </summary>
        public StudentPhotoDB()
		{
            dbtype = AssemblyConfiguration.DBType();
            if (dbtype.Equals("MySQL"))
                msql = new MySqlClient(AssemblyConfiguration.ConnectionString(dbtype));
            else
                sql = new SqlClient(AssemblyConfiguration.ConnectionString(dbtype));
        }

        /// <summary>
        /// Returns the affected-row count from the insert, normally 1, or -1 after logging any
        /// exception. The two database types take different routes to the same table.
        /// </summary>
        public int AddStudentPhoto(int StudentID, Byte[] content)
        {
            if (dbtype.Equals("MySQL"))
            {
                try
                {
                    msql.Open();
                    // The @p0 and @p1 placeholders line up with the StudentID and content
                    // arguments in that order.
                    return msql.Execute("insert into eStudentPhoto (sp_st_id, sp_photo) values (@p0, @p1)", StudentID, content);
                }
                catch (Exception ex)
                {
                    LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                    return -1;
                }
                finally
                {
                    msql.Close();
                }
            }
            // SQL Server: opens its own connection from the "SQL" connection string.
            System.Data.SqlClient.SqlConnection sqlConnection1 = new System.Data.SqlClient.SqlConnection(AssemblyConfiguration.ConnectionString("SQL"));
            sqlConnection1.Open();
            try
            {
                int myAdded = -1;
                // This branch does not use the sql field; it builds its own SqlConnection and a
                // parameterised command.
                System.Data.SqlClient.SqlCommand myCommand = new System.Data.SqlClient.SqlCommand("insert into eStudentPhoto (sp_st_id, sp_photo) values (@id, @image)", sqlConnection1);
                myCommand.Parameters.Add("@id", System.Data.SqlDbType.Int, 10).Value = StudentID;
                // The VarBinary size is taken from the array length. A null content throws here
                // inside the try, so the caller gets -1.
                myCommand.Parameters.Add("@image", System.Data.SqlDbType.VarBinary, content.Length).Value = content;
                myAdded = myCommand.ExecuteNonQuery();
                return myAdded;
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return -1;
            }
            finally
            {
                sqlConnection1.Close();
            }
        }

        /// <summary>
        /// Overwrites sp_photo for the student. If the student has no photo row yet, no row matches
        /// and the result is 0, not -1, so callers must tell "nothing updated" apart from "error".
        /// </summary>
        public int UpdateStudentPhoto(int StudentID, Byte[] content)
        {
            if (dbtype.Equals("MySQL"))
            {
                try
                {
                    msql.Open();
                    // The MySQL text uses @p1 before @p0, but the arguments are still passed as
                    // StudentID then content, so @p0 is the id and @p1 the image.
                    return msql.Execute("Update eStudentPhoto set sp_photo = @p1 WHERE sp_st_id = @p0 ", StudentID, content);
                }
                catch (Exception ex)
                {
                    LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                    return -1;
                }
                finally
                {
                    msql.Close();
                }
            }

            System.Data.SqlClient.SqlConnection sqlConnection1 = new System.Data.SqlClient.SqlConnection(AssemblyConfiguration.ConnectionString("SQL"));
            sqlConnection1.Open();
            try
            {
                int myUpdated = -1;
                System.Data.SqlClient.SqlCommand myCommand = new System.Data.SqlClient.SqlCommand("Update eStudentPhoto set sp_photo = @image WHERE sp_st_id = @id ", sqlConnection1);
                myCommand.Parameters.Add("@id", System.Data.SqlDbType.Int, 10).Value = StudentID;
                myCommand.Parameters.Add("@image", System.Data.SqlDbType.VarBinary, content.Length).Value = content;
                myUpdated = myCommand.ExecuteNonQuery();
                return myUpdated;
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return -1;
            }
            finally
            {
                sqlConnection1.Close();
            }
        }

        /// <summary>
        /// Removes every photo row for the student and returns 1, or -1 after logging an exception.
        /// </summary>
        public int DeleteStudentPhoto(int StudentID)
        {
            try
            {
                string cmdText = "Delete From eStudentPhoto ";
                // The {0} placeholder takes the StudentID passed to Execute.
                cmdText += "WHERE sp_st_id = {0} ";
           
                int result = -1;

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    result = msql.Execute(cmdText, StudentID);
                }
                else
                {
                    sql.Open();
                    result = sql.Execute(cmdText, StudentID);
                }
                // Any non-negative count becomes 1, so deleting a student with no photo (0 rows)
                // still reports 1.
                if (result >= 0)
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
        /// Returns the whole DataSet only when exactly one photo row matches. Zero rows, several
        /// rows or an exception all give null.
        /// </summary>
        public DataSet GetStudentPhoto(int StudentID)
        {
            try
            {
                string cmdText = string.Empty;
                cmdText += "select * ";
                cmdText += "from eStudentPhoto ";
                cmdText += "Where sp_st_id = {0} ";

                DataSet ds;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    ds = msql.Query(cmdText, StudentID);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(cmdText, StudentID);
                }
                if (ds.Tables[0].Rows.Count == 1)
                    return ds;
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
    }

	/// <summary>
	/// Reads the eStudentStatus lookup table.
	/// </summary>
	public class StudentStatusDB
	{
        string dbtype;
        SqlClient sql;
        MySqlClient msql;

        public StudentStatusDB()
		{
            dbtype = AssemblyConfiguration.DBType();
            if (dbtype.Equals("MySQL"))
                msql = new MySqlClient(AssemblyConfiguration.ConnectionString(dbtype));
            else
                sql = new SqlClient(AssemblyConfiguration.ConnectionString(dbtype));
        }

        public DataSet GetStudentStatusList()
        {
            try
            {
                string cmdText = string.Empty;
                cmdText += "select * ";
                cmdText += "from eStudentStatus ";

                DataSet ds;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    ds = msql.Query(cmdText);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(cmdText);
                }
                // An empty table yields null instead of an empty DataSet, so callers must check
                // for null.
                if (ds.Tables[0].Rows.Count > 0)
                    return ds;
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
	}

    /// <summary>
    /// Holds intake records in eStudentTemp and turns them into enrolled students spread over a
    /// list of classes.
    /// </summary>
    public class StudentTempDB
    {
        string dbtype;
        SqlClient sql;
        MySqlClient msql;
        /// <summary>
        /// myCounter is the index of the current class in the class list, and myCounter2 counts
        /// students placed in that class. As instance fields, they carry over from one call to the
        /// next on the same object.
        /// </summary>
        int myCounter = 0;
        int myCounter2 = 0;

        public StudentTempDB()
        {
            dbtype = AssemblyConfiguration.DBType();
            if (dbtype.Equals("MySQL"))
                msql = new MySqlClient(AssemblyConfiguration.ConnectionString(dbtype));
            else
                sql = new SqlClient(AssemblyConfiguration.ConnectionString(dbtype));
        }

        /// <summary>
        /// Lists intake rows not yet placed (st_newID = -1) with status 1, highest st_total first.
        /// Returns null when nothing matches or on error.
        /// </summary>
        public DataTable GetStudentTempList(int gradeTempID)
        {
            try
            {
                string cmdText = string.Empty;
                cmdText += "select * ";
                cmdText += "from eStudentTemp ";
                cmdText += "WHERE st_newID = -1 ";
                cmdText += "AND st_status = 1 ";

                // Grade 7 keeps only rows with a st_pgDate, grade 9 only rows with a st_jgDate,
                // and any other grade adds no date filter.
                if (gradeTempID == 7)
                    cmdText += "AND st_pgDate IS NOT NULL ";
                else if (gradeTempID == 9)
                    cmdText += "AND st_jgDate IS NOT NULL ";
  
                cmdText += "Order By st_total DESC ";

                DataSet ds;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    ds = msql.Query(cmdText);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(cmdText);
                }
                if (ds.Tables[0].Rows.Count > 0)
                    return ds.Tables[0];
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
        /// Returns the single intake row with this AutoID, or null when there is none, there are
        /// several, or the query fails.
        /// </summary>
        DataRow GetStudentTempDetails(int TempID)
        {
            try
            {
                string cmdText = string.Empty;
                cmdText += "select * ";
                cmdText += "from eStudentTemp ";
                cmdText += "WHERE AutoID = {0} ";

                DataSet ds;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    ds = msql.Query(cmdText, TempID);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(cmdText, TempID);
                }
                if (ds.Tables[0].Rows.Count == 1)
                    return ds.Tables[0].Rows[0];
                else
                    return null;
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// Returns how many students were added. Class choice depends on ClassSelectionOption. With
        /// 1, classes are filled in list order, max students each. With 2, GetClassID moves to the
        /// next class for every student.
        /// </summary>
        public int AutoAssignNewStudentsToClasses(int gradeTempID, int[] theClassIDList, int StudentNumberOption, int BarcodeOption, 
            int StudentSelectionOption, int max, int ClassSelectionOption, int TeacherID)
        {
            int Assigned = 0;
            DataTable dt = GetStudentTempList(gradeTempID);
            // With no pending rows or an empty class list, nothing is added and 0 is returned.
            if (dt == null || theClassIDList.Length < 1)
                return Assigned;

            // The integer division splits the rows evenly. For example, 25 rows over 3 classes
            // gives max 8. After 24 students myCounter reaches 3, the loop stops, and the 25th row
            // is not placed.
            if (StudentSelectionOption == 2 && ClassSelectionOption == 1)
                max = Convert.ToInt16(dt.Rows.Count/theClassIDList.Length);


            foreach (DataRow dr in dt.Rows)
            {
                Student myStudent = new Student();
                myStudent.StudentAddress1 = dr["st_address1"].ToString();
                myStudent.StudentAddress2 = dr["st_address2"].ToString();

                string stbarcode = string.Empty;
                // The intake barcode is copied only for option 2; otherwise the student gets an
                // empty barcode.
                if (BarcodeOption == 2)
                    stbarcode = dr["st_barcode"].ToString();
                
                myStudent.StudentBarcode = stbarcode;
                myStudent.StudentCreatedBy = TeacherID;
                myStudent.StudentDOB = (DateTime)dr["st_dob"];
                myStudent.StudentEmail = dr["st_email"].ToString();
                if (dr["st_jgDate"] != DBNull.Value)
                    myStudent.StudentJGraduationDate = (DateTime)dr["st_jgDate"];
                myStudent.StudentMobile = dr["st_mphone"].ToString();
                myStudent.StudentModifiedBy = TeacherID;
                string stname = dr["st_name"].ToString();
                myStudent.StudentName = stname;
                string ststNumber = string.Empty;
                // Option 1 gives st_rs_number followed by st_number, option 2 the reverse, and
                // option 3 st_number alone. Any other value leaves an empty student number.
                switch (StudentNumberOption)
                {
                    case 1:
                        ststNumber = dr["st_rs_number"].ToString() + dr["st_number"].ToString();
                        break;
                    case 2:
                        ststNumber = dr["st_number"].ToString() + dr["st_rs_number"].ToString();
                        break;
                    case 3:
                        ststNumber = dr["st_number"].ToString();
                        break;
                }
                myStudent.StudentNumber = ststNumber;
                if (dr["st_pgDate"] != DBNull.Value)
                    myStudent.StudentPGraduationDate = (DateTime)dr["st_pgDate"];
                myStudent.StudentPhone = dr["st_phone"].ToString();
                myStudent.StudentPostCode = dr["st_pcode"].ToString();
                myStudent.StudentSex = dr["st_sex"].ToString();
                myStudent.StudentStartDate = DateTime.Today;

                int ClassID = -1;
                ClassID = GetClassID(theClassIDList, ClassSelectionOption);
                // Moves to the next class once max students have gone to the current one. If max
                // is 0, myCounter2 never equals it after the increment, so every row goes to the
                // first class.
                if (ClassSelectionOption == 1)
                {
                    myCounter2++;
                    if (myCounter2 == max)
                    {
                        myCounter++;
                        myCounter2 = 0;
                    }
                }
                // Only positive class ids are used; a student whose add fails is not counted, and
                // its intake row stays pending.
                if (ClassID > 0)
                {
                    StudentDB myStuDB = new StudentDB();
                    int res = myStuDB.AddStudent(myStudent, ClassID, 0);
                    if (res > 0)
                    {
                        Assigned++;
                        // The new student's id is looked up by number and name. UpdateStudentTemp
                        // then stores it on the intake row, which drops the row from later
                        // GetStudentTempList results.
                        int stid = myStuDB.GetStudentID(sql.Encode(ststNumber), sql.Encode(stname));
                        res = UpdateStudentTemp((int)dr["autoID"], stid);
                    } 
                     
                }
                // In sequential mode this ends the run once every class has reached max.
                if (myCounter == theClassIDList.Length)
                    break;
               
            }
            return Assigned;
        }

        /// <summary>
        /// In mode 2, myCounter is advanced and wrapped before the final read, so the returned id
        /// is the class after the current one. For example, with classes [10, 20, 30] and myCounter
        /// 0, the call moves myCounter to 1 and returns 20. In other modes it returns the current
        /// class without moving.
        /// </summary>
        int GetClassID(int[] theClassIDList, int ClassSelectionOption)
        { 
            int classID = -1;
            if (ClassSelectionOption == 2)
            {
                classID = theClassIDList[myCounter];
                myCounter++;
                if (myCounter == theClassIDList.Length)
                {
                    myCounter = 0;
                }
            }

            classID = theClassIDList[myCounter];
       
            return classID;
        }

        /// <summary>
        /// Marks one intake row as placed and returns Execute's result, or -1 after logging.
        /// </summary>
        public int UpdateStudentTemp(int AutoID, int NewID)
        {
            try
            {
                string cmdText = string.Empty;
                cmdText = "UPDATE eStudentTemp SET ";
                // The placeholders are numbered by argument position: {0} is AutoID, {1} NewID and
                // {2} status, matching the Execute call below.
                cmdText += "st_newID = {1}, st_status = {2} ";
                cmdText += "WHERE autoID = {0}";

                // Status 4, together with a NewID other than -1, moves the row outside the
                // st_newID = -1, st_status = 1 filter that GetStudentTempList uses.
                int status = 4;

                int result = -1;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    result = msql.Execute(cmdText, AutoID, NewID, status);
                }
                else
                {
                    sql.Open();
                    result = sql.Execute(cmdText, AutoID, NewID, status);
                }

                return result;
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
