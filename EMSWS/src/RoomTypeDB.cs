/*
 * Reads and writes the eRoomType table through either a MySQL client or a SQL client chosen from
 * the assembly configuration when the object is built. Each method opens the matching client, runs
 * one statement with numbered placeholders, and closes the client in a finally block. Exceptions
 * are logged and returned as null or -1 instead of being thrown. The ro_rt_id values used by
 * RoomDB refer to rows here.
 */
using ALDA_Lib;
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace EMSWS
{
    public class RoomTypeDB
    {
        /// <summary>
        /// Compared against "MySQL" in every method to pick msql or sql; only the chosen client is
        /// created.
        /// </summary>
        private string dbtype;

        private SqlClient sql;
        private MySqlClient msql;
        public RoomTypeDB()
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

        #region Room Type

        /// <summary>
        /// Returns all room type rows with no status filter, or null when the table is empty or the
        /// query fails.
        /// </summary>
        public DataSet GetRoomTypeList()
        {
            try
            {
                string strSQL = string.Empty;
                strSQL += "select * ";
                strSQL += "from eRoomType ";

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
        /// Inserts a room type with only its name; rt_rent is not set here and can be filled in
        /// afterwards through UpdateRoomType.
        /// </summary>
        public int AddRoomType(String Type)
        {
            try
            {
                string strSQL = string.Empty;
                strSQL = "INSERT INTO eRoomType (";
                // The single placeholder {0} takes the encoded type name passed to Execute.
                strSQL += "rt_type ) VALUES ( {0} )";

                int iRetVal = -1;


                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    iRetVal = msql.Execute(strSQL, sql.Encode(Type));
                }
                else
                {
                    sql.Open();
                    iRetVal = sql.Execute(strSQL, sql.Encode(Type));
                }
                
                // Returns the value from Execute, or -1 when an exception is logged.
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
        /// Updates the name and rent of one room type identified by RoomTypeID, returning the value
        /// from Execute or -1 when an exception is logged.
        /// </summary>
        public int UpdateRoomType(RoomType theRoomType)
        {
            try
            {
                string strSQL = string.Empty;
                strSQL = "UPDATE eRoomType SET ";
                strSQL += "rt_type = {1}, rt_rent = {2} ";
                // Here {0} is the id, so the argument order below is the id, the encoded name for
                // {1}, then the rent for {2}.
                strSQL += "WHERE rt_id = {0} ";

                int intRoomTypeID = theRoomType.RoomTypeID;
                string strRoomTypeName = theRoomType.RoomTypeName;
                // The rent is passed as a decimal and, unlike the name, is not encoded.
                decimal decRoomRent = theRoomType.RoomTypeRent;
                int iRetVal = -1;

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    iRetVal = msql.Execute(strSQL, intRoomTypeID, sql.Encode(strRoomTypeName), decRoomRent);
                }
                else
                {
                    sql.Open();
                    iRetVal = sql.Execute(strSQL, intRoomTypeID, sql.Encode(strRoomTypeName), decRoomRent);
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

        #endregion
    }
}
