/*
 * Lists the floors of one building with a count of their rooms, using either the MySQL client or
 * the other SQL client as configured. The constructor builds only the client matching the
 * configured type. GetMyFloorListByBuilding opens, queries and closes that same client, and
 * returns null for no rows or after logging an exception.
 */
using System;
using System.Data;
using ALDA_Lib;

namespace EMSWS
{
    /// <summary>
    /// MyFloorDB.cs
    /// The CLASS for handling the eFloor database in our database.
    /// It will handle that all of the processes about the database table structure of the FLOOR table.
    /// </summary>
    public class MyFloorDB
    {
        #region declare
            string dbtype;
            SqlClient sql;
            MySqlClient msql;
        #endregion

        public MyFloorDB()
        {
            this.dbtype = AssemblyConfiguration.DBType();
            if (dbtype.Equals("MySQL"))
            {
                this.msql = new MySqlClient(AssemblyConfiguration.ConnectionString(dbtype));
            }
            else
            {
                this.sql = new SqlClient(AssemblyConfiguration.ConnectionString(dbtype));
            }
        }

        public DataSet GetMyFloorListByBuilding(int BuildingID)
        {
            try
            {
                #region string

                string str;
                str = string.Empty;
                // A.* returns every floor column selected in A, and floors with no counted rooms
                // get noRoom 0 instead of NULL.
                str += "Select A.*, case when B.noRoom IS NULL then 0 else B.noRoom end as noRoom ";
                str += "From ";
                str += "(Select fl_id, fl_floor, fl_area, fl_status, fl_bu_id ";
                    str += "From eFloor ";
                    str += "Where fl_bu_id = {0} ";
                    // Floors with fl_status 666 are left out of the list.
                    str += "AND fl_status <> 666) A ";
                str += "Left outer join ";
                str += "(Select ro_fl_id, count(*) as noRoom ";
                    str += "From eRoom ";
                    // BuildingID fills both {0} places, so rooms are counted only within the same
                    // building. For example, a floor with three rooms, one of them at ro_status
                    // 666, shows noRoom 2.
                    str += "Where ro_bu_id = {0} ";
                    str += "AND ro_status <> 666 ";
                    str += "Group By ro_fl_id) B ";
                str += "ON A.fl_id = B.ro_fl_id ";
                #endregion

                #region sql

                DataSet ds;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    ds = msql.Query(str, BuildingID);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(str, BuildingID);
                }

                #endregion

                #region if else

                // A building with no listed floors gives null, not an empty DataSet.
                if (ds.Tables[0].Rows.Count > 0)
                    return ds;
                else
                    return null;

                #endregion
            }
            catch (Exception e)
            {
                // Errors are logged and turned into null, so callers cannot tell them apart from
                // an empty building.
                LogError.Write(e.Message + "\r\n" + e.StackTrace);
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

}
