/*
 * Manages building records in the eBuilding table: listing them, reading one, adding, updating and
 * removing them. It uses the same pattern as the other DB classes: the constructor chooses a MySQL
 * or SQL Server client from configuration, and each method opens that client, runs one statement
 * with numbered placeholders, closes it in a finally block, and logs any exception before
 * returning null or -1. Deleting does not remove the row; it sets bu_status to 666, and the list
 * query leaves out rows with that status. Before that status change, DeleteBuilding asks FloorDB
 * whether the building still has floors.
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
    /// Handles things directly related to building.
    /// </summary>
    public class BuildingDB
    {
        /// <summary>
        /// Holds the configured database type; only the value "MySQL" chooses msql, and every other
        /// value chooses sql.
        /// </summary>
        string dbtype;
        ALDA_Lib.SqlClient sql = null;
        ALDA_Lib.MySqlClient msql = null;

        public BuildingDB()
        {
            dbtype = AssemblyConfiguration.DBType();
            if (dbtype.Equals("MySQL"))
                msql = new ALDA_Lib.MySqlClient(AssemblyConfiguration.ConnectionString(dbtype));
            else
                sql = new ALDA_Lib.SqlClient(AssemblyConfiguration.ConnectionString(dbtype));
        }

        /// <summary>
        /// Get a DataSet containing the list of all buildings in the school
        /// </summary>
        /// <returns>The DataSet of the buildings</returns>
        public DataSet GetBuildingList()
        {
            try
            {
                string strSQL = string.Empty;
                strSQL += "Select * ";
                strSQL += "From eBuilding ";
                // Leaves out rows whose status is 666, which is the value DeleteBuilding writes,
                // so deleted buildings drop out of this list.
                strSQL += "Where bu_status <> 666 ";

                DataSet ds;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    ds = msql.Query(strSQL);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(strSQL);
                }
                // The whole DataSet is returned, not just the table, and an empty list comes back
                // as null, just like a logged failure.
                if (ds.Tables[0].Rows.Count > 0)
                    return (ds);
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
        /// Get a building's information
        /// </summary>
        /// <param name="BuildingID">The unique ID of the building</param>
        /// <returns>A DataSet containing the building details</returns>
        public DataSet GetBuildingDetails(int BuildingID)
        {
            try
            {
                string strSQL = string.Empty;
                strSQL += "select * ";
                // No status filter here, so a building marked 666 by DeleteBuilding can still be
                // read by its ID.
                strSQL += "from eBuilding WHERE bu_id = {0} ";

                DataSet ds;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    ds = msql.Query(strSQL, BuildingID);
                }
                else
                {
                    sql.Open();
                    ds = sql.Query(strSQL, BuildingID);
                }
                // Requires exactly one matching row; otherwise null is returned.
                if (ds.Tables[0].Rows.Count == 1)
                    return (ds);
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
        /// Add a new building record to the eBuilding table
        /// </summary>
        /// <param name="theBuilding">The building object that contains the information to add</param>
        /// <returns>The number of rows affected</returns>
        public int AddBuilding(Building theBuilding)
        {
            try
            {
                string strSQL = string.Empty;
                strSQL = "INSERT INTO eBuilding (";
                strSQL += "bu_number, bu_name, bu_area, bu_year, bu_note, bu_status ";
                strSQL += ") VALUES ( ";
                // Six placeholders match the six columns in order: number, name, area, year, note,
                // status.
                strSQL += "{0}, {1}, {2}, {3}, {4}, {5} ";
                strSQL += ")";

                string building_number = sql.Encode(theBuilding.BuildingNumber);
                string building_name = sql.Encode(theBuilding.BuildingName);
                string building_area = sql.Encode(theBuilding.BuildingArea);
                string building_year = sql.Encode(theBuilding.BuildingYear);
                string building_note = sql.Encode(theBuilding.BuildingNote);
                // New buildings always start with status 1, whatever value theBuilding carries.
                int building_status = 1; //default on
                int rows = -1;

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    rows = msql.Execute(strSQL, building_number, building_name, building_area, building_year, building_note, building_status);
                }
                else
                {
                    sql.Open();
                    rows = sql.Execute(strSQL, building_number, building_name, building_area, building_year, building_note, building_status);
                }

                // The row count is reduced to 1 for success and -1 otherwise, so callers get a
                // flag, not a count.
                if (rows > 0)
                    return (1);
                else
                    return (-1);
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
        /// Update an existing building record in the eBuilding table
        /// </summary>
        /// <param name="theBuilding">The building object that contains the information to update</param>
        /// <returns>The number of rows affected</returns>
        public int UpdateBuilding(Building theBuilding)
        {
            try
            {
                string strSQL = string.Empty;
                strSQL = "UPDATE eBuilding SET ";
                // {0} is kept for the WHERE clause, so building_id is passed first to Execute and
                // the SET values start at {1}.
                strSQL += "bu_number = {1}, bu_name = {2}, bu_area = {3}, bu_year = {4}, bu_note = {5}, bu_status = {6} ";
                strSQL += "WHERE bu_id = {0} ";

                int building_id = theBuilding.BuildingID;
                string building_number = sql.Encode(theBuilding.BuildingNumber);
                string building_name = sql.Encode(theBuilding.BuildingName);
                string building_area = sql.Encode(theBuilding.BuildingArea);
                string building_year = sql.Encode(theBuilding.BuildingYear);
                string building_note = sql.Encode(theBuilding.BuildingNote);
                // The status is copied from the object, so an update can also set status 666 or
                // clear it again.
                int building_status = theBuilding.BuildingStatus;
                int rows = -1;

                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    rows = msql.Execute(strSQL, building_id, building_number, building_name, building_area, building_year, building_note, building_status);
                }
                else
                {
                    sql.Open();
                    rows = sql.Execute(strSQL, building_id, building_number, building_name, building_area, building_year, building_note, building_status);
                }

                if (rows > 0)
                    return (1);
                else
                    return (-1);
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
        /// Returns -2 if the building still has floors, the affected row count (0 when no row has
        /// that ID) after the status change, or -1 after a logged error.
        /// </summary>
        public int DeleteBuilding(int BuildingID)
        {
            try
            {
                string strSQL = string.Empty;
                strSQL = "UPDATE eBuilding SET ";
                // The row is kept and only flagged with status 666, which GetBuildingList filters
                // out.
                strSQL += "bu_status = 666 ";
                strSQL += "WHERE bu_id = {0} ";

                // Check if there are any floors in this building.
                FloorDB theFloor = new FloorDB();
                // The floor check runs before this client is opened; any non-null result from
                // FloorDB blocks the delete.
                DataSet floorDS = theFloor.GetFloorListByBuilding(BuildingID);
                if (floorDS != null)
                {
                    return (-2); // Can't delete because there are floor in this building.
                }

                // Otherwise continue with delete operation
                int rows = -1;
                if (dbtype.Equals("MySQL"))
                {
                    msql.Open();
                    rows = msql.Execute(strSQL, BuildingID);
                }
                else
                {
                    sql.Open();
                    rows = sql.Execute(strSQL, BuildingID);
                }

                // The raw row count is returned here, unlike AddBuilding and UpdateBuilding, which
                // return only 1 or -1.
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

    }

}
