using System;
using System.Data;
using ALDA_Lib;

namespace EMSWS
{
    /// <summary>
    /// eItemStatus: the names of the item states. The SQL is the same on both engines.
    /// </summary>
    public class ItemStatusDB : DBClass
    {
        public DataTable GetItemStatusList()
        {
            return Table("select * from eItemStatus order by is_id");
        }

        public int AddItemStatus(string Status)
        {
            return Run("INSERT INTO eItemStatus (is_status) VALUES (@p0)", Status);
        }

        public int UpdateItemStatus(ItemStatus aItemStatus)
        {
            return Run("UPDATE eItemStatus SET is_status = @p1 WHERE is_id = @p0", aItemStatus.ItemStatusID, aItemStatus.ItemStatusName);
        }
    }
}
