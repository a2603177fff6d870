/*
 * Stores the school's inventory in eItem and reads it joined with its status name and room number.
 * The lists skip items with status 666, but the lookup by id does not. Writes go through the
 * DBClass helpers, or straight through db when the insert and the barcode step share one open
 * connection. The now field holds the engine's current-time function for stock-take stamps.
 */
using System;
using System.Data;
using ALDA_Lib;

namespace EMSWS
{
    /// <summary>
    /// eItem: the school's inventory, with its status name and room number. The SQL is the same on both engines.
    /// </summary>
    public class ItemDB : DBClass
    {
        /// <summary>
        /// now() on MySQL and getDate() otherwise, spliced into the SQL as text.
        /// </summary>
        string now;

        /// <summary>
        /// The left joins keep items with no status row or no room, with is_status and ro_number
        /// null. The trailing space lets the appended WHERE follow.
        /// </summary>
        const string SelectItem = "select eItem.*, is_status, ro_number from eItem "
            + "left outer join eItemStatus ON it_status = is_id left outer join eRoom ON it_ro_id = ro_id ";

        public ItemDB()
        {
            now = dbtype.Equals("MySQL") ? "now()" : "getDate()";
        }

        public DataSet GetItemListByCategory(int CategoryID)
        {
            return Select(SelectItem + "WHERE it_ca_id = @p0 AND it_status <> 666 order by it_name", CategoryID);
        }

        public DataRow GetItemDetails(int ItemID)
        {
            // There is no status filter here, so a soft-deleted item is still found by its id.
            return Row(SelectItem + "WHERE it_id = @p0", ItemID);
        }

        /// <summary>
        /// GenerateBarcode 1: the new item's barcode is made from its id (10000000 + id).
        /// </summary>
        public int AddItem(Item aItem, int GenerateBarcode)
        {
            try
            {
                db.Open();
                int Ret = db.Execute("INSERT INTO eItem (it_number, it_barcode, it_name, it_desc, it_purchaseDate, it_purchasePrice, "
                    + "it_currentValue, it_note, it_status, it_ca_id, it_ro_id) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10)",
                    aItem.ItemNumber, aItem.ItemBarcode, aItem.ItemName, aItem.ItemDesc, aItem.ItemPurchaseDate, aItem.ItemPurchasePrice,
                    aItem.ItemCurrentValue, aItem.ItemNote, aItem.ItemStatusID, aItem.ItemCategoryID, aItem.ItemRoomID);
                // The barcode step runs only after the insert counted a row. The new id is read as
                // the largest it_id, so id 57 gives barcode "10000057".
                if (Ret > 0 && GenerateBarcode == 1)
                {
                    int ItemID = Convert.ToInt32(db.Query("select max(it_id) as id from eItem").Tables[0].Rows[0]["id"]);
                    db.Execute("UPDATE eItem SET it_barcode = @p0 WHERE it_id = @p1", (10000000 + ItemID).ToString(), ItemID);
                }
                // Returns the insert's count and ignores the barcode update's count. An exception
                // in either step gives -1, and the inserted row is kept.
                return Ret;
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

        public int UpdateItem(Item aItem)
        {
            return Run("UPDATE eItem SET it_number = @p1, it_barcode = @p2, it_name = @p3, it_desc = @p4, it_purchaseDate = @p5, "
                + "it_purchasePrice = @p6, it_currentValue = @p7, it_note = @p8, it_status = @p9, it_ca_id = @p10, it_ro_id = @p11 WHERE it_id = @p0",
                aItem.ItemID, aItem.ItemNumber, aItem.ItemBarcode, aItem.ItemName, aItem.ItemDesc, aItem.ItemPurchaseDate,
                aItem.ItemPurchasePrice, aItem.ItemCurrentValue, aItem.ItemNote, aItem.ItemStatusID, aItem.ItemCategoryID, aItem.ItemRoomID);
        }

        public DataTable GetItemListByRoom(int RoomID)
        {
            return Table(SelectItem + "WHERE it_ro_id = @p0 AND it_status <> 666 order by it_name", RoomID);
        }

        /// <summary>
        /// Stock-take: stamps the check date on the item with this barcode; 0 when no item has it.
        /// </summary>
        public int CheckItem(string ItemBarcode)
        {
            // Every active item with this barcode is stamped, so the result is the number of
            // matches, and 0 when none match.
            return Run("UPDATE eItem SET it_lastCheckDate = " + now + " WHERE it_barcode = @p0 AND it_status <> 666", ItemBarcode);
        }

        /// <summary>
        /// Items not checked since theDateTime (or never checked).
        /// </summary>
        public DataTable GetItemListByCheckDate(DateTime theDateTime)
        {
            // The IS NULL branch keeps never-checked items in the list. The results are ordered by
            // category, then by name.
            return Table(SelectItem + "WHERE (it_lastCheckDate IS NULL OR it_lastCheckDate < @p0) AND it_status <> 666 "
                + "order by it_ca_id, it_name", theDateTime);
        }
    }
}
