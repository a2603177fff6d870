using System;
using System.Data;
using ALDA_Lib;

namespace EMSWS
{
    /// <summary>
    /// The buildings with their count of floors. The SQL is the same on both engines.
    /// </summary>
    public class MyBuildingDB : DBClass
    {
        public DataSet GetMyBuildingList()
        {
            return Select("select bu_id, bu_number, bu_name, bu_area, bu_year, COALESCE(noFloor, 0) as noFloor, bu_status "
                + "from eBuilding left outer join "
                + "(select fl_bu_id, count(*) as noFloor from eFloor where fl_status <> 666 group by fl_bu_id) B ON bu_id = B.fl_bu_id "
                + "where bu_status <> 666 order by bu_number");
        }
    }
}
