using System;
using System.Data;
using ALDA_Lib;

namespace EMSWS
{
    /// <summary>
    /// The categories with the count and the values of their items. The SQL is the same on both engines.
    /// </summary>
    public class MyCategoryDB : DBClass
    {
        public DataTable GetMyCategoryList()
        {
            return Table("select ca_id, ca_code, ca_name, COALESCE(NoOfItems, 0) as NoOfItems, "
                + "COALESCE(TotalPurchasePrice, 0) as TotalPurchasePrice, COALESCE(TotalCurrentValue, 0) as TotalCurrentValue "
                + "from eCategory left outer join "
                + "(select it_ca_id, count(*) as NoOfItems, sum(it_purchasePrice) as TotalPurchasePrice, sum(it_currentValue) as TotalCurrentValue "
                + "from eItem where it_status <> 666 group by it_ca_id) B ON ca_id = B.it_ca_id "
                + "where ca_status <> 666 order by ca_name");
        }
    }
}
