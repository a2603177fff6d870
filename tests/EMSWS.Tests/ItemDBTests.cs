/*
 * Exercises inventory rows. An item is added, read back with its status name and barcode, checked
 * by barcode, and counted in its category's totals. A floor is added to a building, counted, and
 * refused deletion once a room uses it.
 */
using System;
using System.Data;
using EMSWS;
using Xunit;

namespace EMSWS.Tests
{
    public class ItemDBTests
    {
        [Fact]
        public void ItemAddedToACategoryIsCheckedByItsBarcode()
        {
            int u = TestRows.Unique();
            int ca = TestRows.Insert("INSERT INTO eCategory (ca_code, ca_name, ca_status) VALUES (@p0, @p0, 1)", "C" + u);
            int st = TestRows.Insert("INSERT INTO eItemStatus (is_status) VALUES (@p0)", "Good " + u);
            ItemDB db = new ItemDB();
            Assert.Equal(1, db.AddItem(new Item { ItemNumber = "N" + u, ItemName = "Desk", ItemPurchaseDate = DateTime.Today,
                ItemPurchasePrice = 120.50m, ItemCurrentValue = 80m, ItemStatusID = st, ItemCategoryID = ca }, 1));

            Item item = new Item(db.GetItemListByCategory(ca).Tables[0].Rows[0]);
            Assert.Equal("Good " + u, item.ItemStatus);
            // The barcode is 10000000 plus the item ID. For example, ID 42 gives 10000042.
            Assert.Equal((10000000 + item.ItemID).ToString(), item.ItemBarcode);
            // Checking by barcode sets the item's last check date to today, which is read back
            // below.
            Assert.Equal(1, db.CheckItem(item.ItemBarcode));
            Assert.Equal(DateTime.Today, new Item(db.GetItemDetails(item.ItemID)).ItemLastCheckDate.Date);
            DataTable unchecked_ = db.GetItemListByCheckDate(DateTime.Today);
            // After the check, today's list is either null or no longer holds the item.
            Assert.True(unchecked_ == null || unchecked_.Select("it_id = " + item.ItemID).Length == 0);

            MyCategory cat = new MyCategory(new MyCategoryDB().GetMyCategoryList().Select("ca_id = " + ca)[0]);
            // The category counts its one item and sums its purchase price.
            Assert.Equal(1, cat.CategoryNoOfItems);
            Assert.Equal(120.50m, cat.CategoryTotalPurchasePrice);
        }

        [Fact]
        public void FloorUnderABuildingIsCountedAndKeptWhileItHasRooms()
        {
            int bu = TestRows.Insert("INSERT INTO eBuilding (bu_number, bu_name, bu_status) VALUES (@p0, 'Main', 1)", "B" + TestRows.Unique());
            FloorDB db = new FloorDB();
            Assert.Equal(1, db.AddFloor(new Floor { FloorBuildingID = bu, FloorName = "Ground" }));

            Floor floor = new Floor(db.GetFloorListByBuilding(bu).Tables[0].Rows[0]);
            Assert.Equal("Ground", floor.FloorName);
            // The building's floor count includes the new floor.
            Assert.Equal(1, new MyBuilding(new MyBuildingDB().GetMyBuildingList().Tables[0].Select("bu_id = " + bu)[0]).BuildingNumberOfFloor);
            TestRows.Insert("INSERT INTO eRoom (ro_number, ro_fl_id, ro_bu_id, ro_status) VALUES ('1', @p0, @p1, 1)", floor.FloorID, bu);
            // With a room on the floor, DeleteFloor returns -2 and does not delete it.
            Assert.Equal(-2, db.DeleteFloor(floor.FloorID));
        }
    }
}
