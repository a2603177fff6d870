/*
 * Reads and writes rows of the eRoom table through either a MySQL client or a SQL client, chosen
 * once per instance from the assembly configuration. Each method builds a SQL string with numbered
 * placeholders, opens the matching client, runs the statement with the values in placeholder
 * order, and closes the client in a finally block, so no connection stays open between calls.
 * Exceptions are written to the error log and turned into null, 0 or -1 instead of being thrown.
 * Rooms are not physically removed: DeleteRoom first checks through ClassDB, EmployeeDB or
 * StudentDB that nothing is linked to the room, then sets ro_status to 666, and the list queries
 * leave such rows out.
 */
using ALDA_Lib;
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
    public class RoomDB
    {
        /// <summary>
        /// Set once in the constructor and tested by every method, so only the client that matches
        /// it is created and used; the value "MySQL" picks msql and any other value picks sql.
        /// </summary>
        private string dbtype;

        private SqlClient sql;
        private MySqlClient msql;

        /// <summary>
        /// The backend is fixed here for the life of the object, so a configuration change only
        /// affects RoomDB instances created afterwards.
        /// </summary>
        public RoomDB()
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

        #region Room

        /// <summary>
        /// Returns the non-deleted rooms on one floor, optionally narrowed to a room type, or null
        /// when no rows match or the query fails.
        /// </summary>
        public DataSet GetRoomListByFloor(int FloorID, int type)
        {
            try
            {
                string strSQL = "";
                strSQL += "select * from eRoom ";
                strSQL += "where ro_fl_id = {0} ";
                // Status 666 is what DeleteRoom writes, so this clause hides rooms that were
                // deleted that way.
                strSQL += "AND ro_status <> 666 ";

                // Only types 1, 2 and 3 add a filter; any other value, such as 0, adds nothing and
                // returns rooms of every type on the floor. For example, FloorID 4 with type 2
                // yields rooms where ro_fl_id = 4 and ro_rt_id = 2.
                switch (type)
                {
                    case 1:
                        strSQL += "AND ro_rt_id = 1 ";
                        break;
                    case 2:
                        strSQL += "AND ro_rt_id = 2 ";
                        break;
                    case 3:
                        strSQL += "AND ro_rt_id = 3 ";
                        break;
                }

                DataSet dst;

                // Open sits inside the try, so a failed open is logged and null is returned while
                // the finally block still calls Close.
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    dst = msql.Query(strSQL, FloorID);
                }
                else
                {
                    sql.Open();
                    dst = sql.Query(strSQL, FloorID);
                }

                // An empty result is reported as null rather than as an empty DataSet, so callers
                // must test for null before reading Tables[0].
                if (dst.Tables[0].Rows.Count > 0)
                {
                    return dst;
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
        /// Lists every room whose status is not 666, across all floors and types, or null when
        /// there are none or the query fails.
        /// </summary>
        public DataSet GetRoomList()
        {
            try
            {
                string strSQL = string.Empty;
                strSQL += "select * from eRoom ";
                strSQL += "Where ro_status <> 666 ";

                DataSet dst;

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    dst = msql.Query(strSQL);
                }
                else
                {
                    sql.Open();
                    dst = sql.Query(strSQL);
                }

                if (dst.Tables[0].Rows.Count > 0)
                {
                    return dst;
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
        /// Unlike the list queries, this lookup does not filter on status 666, so a room deleted
        /// through DeleteRoom is still returned.
        /// </summary>
        public DataSet GetRoomDetails(int RoomID)
        {
            try
            {
                string strSQL = string.Empty;
                strSQL += "select * ";
                strSQL += "from eRoom WHERE ro_id = {0} ";

                DataSet dst;

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    dst = msql.Query(strSQL, RoomID);
                }
                else
                {
                    sql.Open();
                    dst = sql.Query(strSQL, RoomID);
                }

                // A DataSet is returned only for exactly one matching row; no row gives null.
                if (dst.Tables[0].Rows.Count == 1)
                {
                    return dst;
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
        /// Inserts a new room and returns the value from Execute, or -1 when an exception is
        /// logged.
        /// </summary>
        public int AddRoom(Room theRoom)
        {
            try
            {
                string strSQL = "INSERT INTO eRoom (";
                strSQL += "ro_number, ro_name, ro_area, ro_rt_id, ro_max, ro_phone, ro_fl_id, ";
                strSQL += "ro_bu_id, ro_note, ro_status ";
                strSQL += ") VALUES ( ";
                // Placeholders {0} to {9} take the values in the same order as the column list
                // above and the Execute arguments below.
                strSQL += "{0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9} ";
                strSQL += ")";

                // Text fields are passed through Encode before being placed in the statement; the
                // integer fields are passed as they are.
                String strRoomNumber = sql.Encode(theRoom.RoomNumber);
                String strRoomName = sql.Encode(theRoom.RoomName);
                String strRoomArea = sql.Encode(theRoom.RoomArea);
                int intRoomTypeID = theRoom.RoomTypeID;
                int intRoomMax = theRoom.RoomMax;
                String strRoomPhone = sql.Encode(theRoom.RoomPhone);
                int intRoomFloorID = theRoom.RoomFloorID;
                int intRoomBuildingID = theRoom.RoomBuildingID;
                String strRoomNote = sql.Encode(theRoom.RoomNote);
                // Every new room starts with status 1, whatever RoomStatus the passed object
                // holds.
                int intRoomStatus = 1;
                int iRetVal = -1;

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    iRetVal = msql.Execute(strSQL, 
                        strRoomNumber, strRoomName, strRoomArea, intRoomTypeID, intRoomMax, 
                        strRoomPhone, intRoomFloorID, intRoomBuildingID, strRoomNote, intRoomStatus);
                }
                else
                {
                    sql.Open();
                    iRetVal = sql.Execute(strSQL,
                        strRoomNumber, strRoomName, strRoomArea, intRoomTypeID, intRoomMax,
                        strRoomPhone, intRoomFloorID, intRoomBuildingID, strRoomNote, intRoomStatus);
                }

                return iRetVal; ;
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
        /// Updates a room's descriptive fields and status by RoomID; the floor and building columns
        /// are not part of the SET list, so a room keeps its location.
        /// </summary>
        public int UpdateRoom(Room theRoom)
        {
            try
            {
                string strSQL = "UPDATE eRoom SET ";
                strSQL += "ro_number = {1}, ro_name = {2}, ro_area = {3}, ro_rt_id = {4}, ro_max = {5}, ";
                strSQL += "ro_phone = {6}, ro_note = {7}, ro_status = {8} ";
                // Here {0} is the room id, so the argument list below begins with intRoomID and
                // the SET values follow as {1} to {8}.
                strSQL += "WHERE ro_id = {0} ";

                int intRoomID = theRoom.RoomID;
                String strRoomNumber = sql.Encode(theRoom.RoomNumber);
                String strRoomName = sql.Encode(theRoom.RoomName); ;
                String strRoomArea = sql.Encode(theRoom.RoomArea); ;
                int intRoomTypeID = theRoom.RoomTypeID;
                int intRoomMax = theRoom.RoomMax;
                String strRoomPhone = sql.Encode(theRoom.RoomPhone);
                String strRoomNote = sql.Encode(theRoom.RoomNote);
                // The caller's status is written as is, so passing 666 hides the room from the
                // list queries without the linked-record checks that DeleteRoom performs.
                int intRoomStatus = theRoom.RoomStatus;

                int iRetVal = -1;

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    iRetVal = msql.Execute(strSQL,
                        intRoomID, strRoomNumber, strRoomName, strRoomArea, intRoomTypeID, intRoomMax,
                        strRoomPhone, strRoomNote, intRoomStatus);
                }
                else
                {
                    sql.Open();
                    iRetVal = sql.Execute(strSQL,
                        intRoomID, strRoomNumber, strRoomName, strRoomArea, intRoomTypeID, intRoomMax,
                        strRoomPhone, strRoomNote, intRoomStatus);
                }

                return iRetVal; ;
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
        /// Returns -1 when the room type cannot be read or an exception is logged, -2 when the room
        /// still has linked records, otherwise the value from Execute for the status update.
        /// </summary>
        public int DeleteRoom(int RoomID)
        {
            try
            {
                string strSQL = string.Empty;
                strSQL = "UPDATE eRoom SET ";
                strSQL += "ro_status = 666 ";
                strSQL += "WHERE ro_id = {0} ";

                // change status to 666


                // No associated records to this room
                int iRoomType = GetRoomType(RoomID);

                int iRetVal = 0;

                // Type 0 means GetRoomType found no single row or failed. Types 1, 2 and 3 check
                // classes, employees and students respectively; a type outside these values skips
                // the check and the room is marked deleted.
                switch (iRoomType)
                {
                    case 0:
                        iRetVal = -1;
                        break;

                    case 1:
                        // QUERY Class
                        ClassDB theClass = new ClassDB();
                        DataTable dstClass;
                        dstClass = theClass.GetAllClassByRoom(RoomID);
                        // A non-null table from the class lookup is taken to mean the room is
                        // still in use, giving -2.
                        if (dstClass != null)
                            iRetVal = -2;
                        break;

                    case 2:
                        // QUERY Employee
                        EmployeeDB theEmployee = new EmployeeDB();
                        DataTable dstEmployee;
                        dstEmployee = theEmployee.GetEmployeeListByRoom(RoomID);
                        if (dstEmployee != null)
                            iRetVal = -2;
                        break;

                    case 3:
                        // QUERY Bedroom
                        StudentDB theStudent = new StudentDB();
                        DataTable dstStudent;
                        dstStudent = theStudent.GetAllStudentByRoom(RoomID);
                        if (dstStudent != null)
                            iRetVal = -2;
                        break;

                    default:
                        break;
                }

                // Any negative result stops here before the update, so a room with linked records
                // keeps its status.
                if (iRetVal < 0)
                    return iRetVal;

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    iRetVal = msql.Execute(strSQL, RoomID);
                }
                else
                {
                    sql.Open();
                    iRetVal = sql.Execute(strSQL, RoomID);
                }
                    

                return iRetVal; 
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
        /// Returns ro_rt_id for exactly one matching row, or 0 when there is no such row or an
        /// exception is logged; DeleteRoom treats 0 as a failure.
        /// </summary>
        public int GetRoomType(int RoomID)
        {
            try
            {
                string strSQL = string.Empty;
                strSQL += "select ro_rt_id from eRoom ";
                strSQL += "WHERE ro_id = {0} ";
                DataSet dst;

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    dst = msql.Query(strSQL, RoomID);
                }
                else
                {
                    sql.Open();
                    dst = sql.Query(strSQL, RoomID);
                }

                if (dst.Tables[0].Rows.Count == 1)
                {
                    // The unboxing cast only succeeds when the column comes back as a 32-bit
                    // integer; any other type throws, which is logged and yields 0.
                    return (int)dst.Tables[0].Rows[0]["ro_rt_id"];
                }
                return 0;
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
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
        /// Lists non-deleted rooms of type 3 across all floors, the same type DeleteRoom checks
        /// against students.
        /// </summary>
        public DataSet GetBedroomList()
        {
            try
            {
                string strSQL = string.Empty;
                strSQL += "select * from eRoom ";
                strSQL += "WHERE ro_rt_id = 3 ";
                strSQL += "AND ro_status <> 666 ";

                DataSet dst;

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    dst = msql.Query(strSQL);
                }
                else
                {
                    sql.Open();
                    dst = sql.Query(strSQL);
                }

                if (dst.Tables[0].Rows.Count > 0)
                {
                    return dst;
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
        /// Same result as GetRoomListByFloor with type 1, returning non-deleted type 1 rooms on the
        /// floor or null.
        /// </summary>
        public DataSet GetClassRoomListByFloor(int FloorID)
        {
            try
            {
                string strSQL = string.Empty;
                strSQL += "Select * from eRoom ";
                strSQL += "Where ro_fl_id = {0} ";
                strSQL += "AND ro_rt_id = 1 ";
                strSQL += "AND ro_status <> 666 ";

                DataSet dst;
                
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    dst = msql.Query(strSQL, FloorID);
                }
                else
                {
                    sql.Open();
                    dst = sql.Query(strSQL, FloorID);
                }

                if (dst.Tables[0].Rows.Count > 0)
                {
                    return dst;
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
        /// Returns the non-deleted type 1 rooms on a floor that no non-deleted class uses in the
        /// given semester, or null when none are free or the query fails.
        /// </summary>
        public DataSet GetAvaliableClassRoomListByFloor(int FloorID, int SemesterID)
        {
            try
            {
                string strSQL = string.Empty;
                strSQL += "Select * from eRoom ";
                strSQL += "Where ro_fl_id = {0} ";
                strSQL += "AND ro_rt_id = 1 ";
                strSQL += "AND ro_status <> 666 ";
                // The subquery lists rooms used by classes of semester {1} whose status is not
                // 666. For example, with rooms 10 and 11 on the floor and one active class in room
                // 10 for that semester, only room 11 is returned.
                strSQL += "AND ro_id NOT IN ";
                strSQL += "(select cl_ro_id ";
                strSQL += "from eClass ";
                strSQL += "where cl_se_id = {1} AND cl_status <> 666) ";

                DataSet dst;

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    dst = msql.Query(strSQL, FloorID, SemesterID);
                }
                else
                {
                    sql.Open();
                    dst = sql.Query(strSQL, FloorID, SemesterID);
                }

                if (dst.Tables[0].Rows.Count > 0)
                {
                    return dst;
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

        #endregion
    }
}
