using System;
using System.Data;
using ALDA_Lib;

namespace EMSWS
{
    /// <summary>
    /// eFloor: the floors of a building. The SQL is the same on both engines.
    /// </summary>
    public class FloorDB : DBClass
    {
        public DataSet GetFloorListByBuilding(int BuildingID)
        {
            return Select("select * from eFloor WHERE fl_bu_id = @p0 AND fl_status <> 666 order by fl_id", BuildingID);
        }

        public DataSet GetFloorDetails(int FloorID)
        {
            return Select("select * from eFloor WHERE fl_id = @p0", FloorID);
        }

        /// <summary>
        /// A new floor is active (status 1), as BuildingDB.AddBuilding does for buildings.
        /// </summary>
        public int AddFloor(Floor aFloor)
        {
            return Run("INSERT INTO eFloor (fl_bu_id, fl_floor, fl_area, fl_note, fl_status) VALUES (@p0, @p1, @p2, @p3, 1)",
                aFloor.FloorBuildingID, aFloor.FloorName, aFloor.FloorArea, aFloor.FloorNote);
        }

        public int UpdateFloor(Floor aFloor)
        {
            return Run("UPDATE eFloor SET fl_floor = @p1, fl_area = @p2, fl_note = @p3, fl_status = @p4 WHERE fl_id = @p0",
                aFloor.FloorID, aFloor.FloorName, aFloor.FloorArea, aFloor.FloorNote, aFloor.FloorStatus);
        }

        /// <summary>
        /// Soft delete; -2 while the floor still has rooms (as BuildingDB.DeleteBuilding with floors).
        /// </summary>
        public int DeleteFloor(int FloorID)
        {
            try
            {
                db.Open();
                if (db.Query("select ro_id from eRoom WHERE ro_fl_id = @p0 AND ro_status <> 666", FloorID).Tables[0].Rows.Count > 0)
                    return -2;
                return db.Execute("UPDATE eFloor SET fl_status = 666 WHERE fl_id = @p0", FloorID);
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return -1;
            }
            finally
            {
                db.Close();
            }
        }
    }
}
