/*
 * Fills the form's one listView1 with a single kind of record at a time: fee details, buildings,
 * floors, rooms, defects, notices, categories, items or accidents. It also opens a print form for
 * the rows drawn in red. Most kinds have an Initialize method that wipes listView1 and rebuilds
 * its columns, and a Display method that clears only the rows, fetches an array from m_aDataLayer
 * and adds one row per record. The matching Initialize call must therefore come first, or the row
 * cells will not line up with the headers. Every row's Tag holds its record ID as a string, and
 * most Display methods also keep the fetched array in a form field, so a row can be mapped back to
 * its record. Header and cell text comes from Helper.GetValueByKey, and numeric status and
 * priority codes are turned into such text, sometimes with a row colour.
 */
namespace TELLERA
{
    using ALDA_Lib;
    using TELLERA.BuildingWR;
    using TELLERA.FeeWR;
    using TELLERA.NoticeWR;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class FrmTELLERA : Form
    {
        /// <summary>
        /// Collects the Tag IDs of every red item in originalList and opens a
        /// FrmPrintingOverdueStudentList for them, together with the data layer and the current
        /// ClassID. Any exception during collection or form creation is logged, and the click then
        /// ends with no form shown.
        /// </summary>
        private void mItemOverdueStudentList_Click(object sender, EventArgs e)
        {
            try
            {
                int num;
                // The array starts at the number of rows now in listView1, but it is filled while
                // scanning originalList, so its size and the count of red items are unrelated
                // until the loop grows it.
                int[] iDs = new int[this.listView1.Items.Count];
                num = 0;
                // Only the fore colour decides inclusion, so red must already be set on these
                // items before this handler runs. The rows currently shown in listView1 are not
                // consulted.
                foreach (ListViewItem item in this.originalList)
                {
                    if (item.ForeColor == System.Drawing.Color.Red)
                    {
                        // Grows the array by exactly one slot each time it is full. Example: with
                        // 3 rows shown and 5 red items, the length goes 3, 4, 5 as num reaches 3
                        // and then 4.
                        if (num == iDs.Length) Array.Resize(ref iDs, num + 1);
                        // Tag must hold integer text. A null Tag throws on ToString and
                        // non-numeric text throws in Convert.ToInt32, and either one jumps to the
                        // catch block, so nothing is printed.
                        iDs[num] = Convert.ToInt32(item.Tag.ToString());
                        num++;
                    }
                }
                // Both the array length and a positive ClassID are required. A ClassID of 0 or
                // less skips the print form entirely.
                if (iDs.Length > 0 && this.ClassID > 0)
                {
                    FrmPrintingOverdueStudentList list = new FrmPrintingOverdueStudentList(this.m_aDataLayer, this.ClassID, iDs);
                    // Show opens the print form without blocking, so the Refresh below runs at
                    // once.
                    list.Show();
                    base.Refresh();
                }
            }
            catch (Exception exception)
            {
                // Logs the message and stack trace joined by a CRLF. The exception is not
                // rethrown.
                LogError.Write(exception.Message + "\r\n" + exception.StackTrace);
            }
        }

        /// <summary>
        /// Builds the five columns that DisplayFeeDetailListView fills: fee name, amount, created
        /// by, modified by and status.
        /// </summary>
        private void InitializeFeeDetailListView()
        {
            // ListView.Clear drops both columns and rows, which removes whatever headers the
            // previous view left. The Display methods only clear Items, so they depend on this
            // step having run.
            this.listView1.Clear();
            this.listView1.View = View.Details;
            this.listView1.FullRowSelect = true;
            this.listView1.MultiSelect = false;
            this.listView1.CheckBoxes = false;
            // Nonclickable headers do not respond to clicks.
            this.listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            ColumnHeader header = new ColumnHeader();
            header.Text = Helper.GetValueByKey("FrmTELLERA.ListView.FeeDetailListView.Fee");
            header.Width = 120;
            ColumnHeader header2 = new ColumnHeader();
            header2.Text = Helper.GetValueByKey("FrmTELLERA.ListView.FeeDetailListView.Amount");
            header2.Width = 100;
            ColumnHeader header3 = new ColumnHeader();
            header3.Text = Helper.GetValueByKey("Global.CreatedBy");
            header3.Width = 100;
            ColumnHeader header4 = new ColumnHeader();
            header4.Text = Helper.GetValueByKey("Global.ModifiedBy");
            header4.Width = 100;
            // No Width is set on the last column, so it keeps the ColumnHeader default width.
            ColumnHeader header5 = new ColumnHeader();
            header5.Text = Helper.GetValueByKey("Global.Status");
            this.listView1.Columns.Add(header);
            this.listView1.Columns.Add(header2);
            this.listView1.Columns.Add(header3);
            this.listView1.Columns.Add(header4);
            this.listView1.Columns.Add(header5);
        }

        /// <summary>
        /// Shows the detail lines of one fee, with rows in the order the data layer returns them.
        /// It expects InitializeFeeDetailListView's five columns to be in place.
        /// </summary>
        private void DisplayFeeDetailListView(int FeeID)
        {
            this.listView1.Items.Clear();
            // Replaces theFeeDetailList. When the data layer returns null, the field becomes null
            // and the view stays empty.
            this.theFeeDetailList = this.m_aDataLayer.GetFeeDetailListByFee(FeeID);
            if (this.theFeeDetailList != null)
            {
                // BeginUpdate and EndUpdate both sit inside the null check, so they stay paired
                // when no list comes back.
                this.listView1.BeginUpdate();
                for (int i = 0; i < this.theFeeDetailList.Length; i++)
                {
                    ListViewItem item = new ListViewItem(this.theFeeDetailList[i].FeeDetailName.ToString());
                    // Example: an amount of 12.5 shows as "12.50" and 3 shows as "3.00". The
                    // decimal separator follows the current culture.
                    item.SubItems.Add(this.theFeeDetailList[i].FeeDetailAmount.ToString("0.00"));
                    item.SubItems.Add(this.theFeeDetailList[i].CreatedBy);
                    item.SubItems.Add(this.theFeeDetailList[i].ModifiedBy);
                    // Starts at Inactive and only a status of exactly 1 switches to Active, so 0,
                    // 2 or any other value all read Inactive.
                    string text = Helper.GetValueByKey("Global.Inactive");
                    if (this.theFeeDetailList[i].FeeDetailStatus == 1)
                    {
                        text = Helper.GetValueByKey("Global.Active");
                    }
                    item.SubItems.Add(text);
                    this.listView1.Items.Add(item);
                    // Items[i] is the row just added only because Items was cleared at the start
                    // and each pass adds exactly one row. Adding rows any other way inside this
                    // loop would put Tags on the wrong rows.
                    this.listView1.Items[i].Tag = this.theFeeDetailList[i].FeeDetailID.ToString();
                }
                this.listView1.EndUpdate();
            }
        }

        /// <summary>
        /// Builds the six columns that DisplayBuildingListView fills: number, name, area, year,
        /// number of floors and availability.
        /// </summary>
        private void InitializeBuildingListView()
        {
            this.listView1.Clear();
            this.listView1.View = View.Details;
            this.listView1.FullRowSelect = true;
            this.listView1.MultiSelect = false;
            this.listView1.CheckBoxes = false;
            this.listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            ColumnHeader header = new ColumnHeader();
            header.Text = Helper.GetValueByKey("FrmTELLERA.ListView.BuildingListView.BuildingNumber");
            header.Width = 100;
            ColumnHeader header2 = new ColumnHeader();
            header2.Text = Helper.GetValueByKey("FrmTELLERA.ListView.BuildingListView.BuildingName");
            header2.Width = 140;
            ColumnHeader header3 = new ColumnHeader();
            header3.Text = Helper.GetValueByKey("Global.Area");
            header3.Width = 80;
            ColumnHeader header4 = new ColumnHeader();
            header4.Text = Helper.GetValueByKey("FrmBuilding.Lable.Year");
            header4.Width = 80;
            ColumnHeader header5 = new ColumnHeader();
            header5.Text = Helper.GetValueByKey("FrmTELLERA.ListView.BuildingListView.NumberOfFloors");
            header5.Width = 80;
            // The availability column gets no Width and uses the default.
            ColumnHeader header6 = new ColumnHeader();
            header6.Text = Helper.GetValueByKey("Global.Avaliable");
            this.listView1.Columns.Add(header);
            this.listView1.Columns.Add(header2);
            this.listView1.Columns.Add(header3);
            this.listView1.Columns.Add(header4);
            this.listView1.Columns.Add(header5);
            this.listView1.Columns.Add(header6);
        }

        /// <summary>
        /// Lists every building from the data layer, one row each, with the building ID in Tag.
        /// </summary>
        private void DisplayBuildingListView()
        {
            this.listView1.Items.Clear();
            // Attaches imageList1 as the small image list before any rows are added.
            this.listView1.SmallImageList = this.imageList1;
            // BeginUpdate comes before the fetch, and EndUpdate is outside the null check, so the
            // pair closes even when no buildings come back.
            this.listView1.BeginUpdate();
            MyBuilding[] myBuildingList = this.m_aDataLayer.GetMyBuildingList();
            if (myBuildingList != null)
            {
                for (int i = 0; i < myBuildingList.Length; i++)
                {
                    ListViewItem item = new ListViewItem(myBuildingList[i].BuildingNumber.ToString());
                    item.SubItems.Add(myBuildingList[i].BuildingName.ToString());
                    item.SubItems.Add(myBuildingList[i].BuildingArea.ToString());
                    item.SubItems.Add(myBuildingList[i].BuildingYear.ToString());
                    item.SubItems.Add(myBuildingList[i].BuildingNumberOfFloor.ToString());
                    // Only a status of 1 shows Yes. Every other value shows No.
                    if (myBuildingList[i].BuildingStatus == 1)
                    {
                        item.SubItems.Add(Helper.GetValueByKey("Global.Yes"));
                    }
                    else
                    {
                        item.SubItems.Add(Helper.GetValueByKey("Global.No"));
                    }
                    this.listView1.Items.Add(item);
                    // The Tag is set through Items[i], which depends on Items having been cleared
                    // at the top of the method.
                    this.listView1.Items[i].Tag = myBuildingList[i].BuildingID.ToString();
                }
            }
            this.listView1.EndUpdate();
        }

        /// <summary>
        /// Builds the four columns that DisplayFloorListView fills: floor, area, number of rooms
        /// and availability.
        /// </summary>
        private void InitializeFloorListView()
        {
            this.listView1.Clear();
            this.listView1.View = View.Details;
            this.listView1.FullRowSelect = true;
            this.listView1.MultiSelect = false;
            this.listView1.CheckBoxes = false;
            this.listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            ColumnHeader header = new ColumnHeader();
            header.Text = Helper.GetValueByKey("FrmTELLERA.ListView.FloorListView.Floor");
            header.Width = 100;
            ColumnHeader header2 = new ColumnHeader();
            header2.Text = Helper.GetValueByKey("Global.Area");
            header2.Width = 100;
            ColumnHeader header3 = new ColumnHeader();
            header3.Text = Helper.GetValueByKey("FrmTELLERA.ListView.FloorListView.NumberOfRooms");
            header3.Width = 100;
            ColumnHeader header4 = new ColumnHeader();
            header4.Text = Helper.GetValueByKey("Global.Avaliable");
            this.listView1.Columns.Add(header);
            this.listView1.Columns.Add(header2);
            this.listView1.Columns.Add(header3);
            this.listView1.Columns.Add(header4);
        }

        /// <summary>
        /// Lists the floors of one building, one row each, with the floor ID in Tag.
        /// </summary>
        private void DisplayFloorListView(int BuildingID)
        {
            this.listView1.Items.Clear();
            this.listView1.SmallImageList = this.imageList1;
            this.listView1.BeginUpdate();
            MyFloor[] myFloorListByBuilding = this.m_aDataLayer.GetMyFloorListByBuilding(BuildingID);
            if (myFloorListByBuilding != null)
            {
                for (int i = 0; i < myFloorListByBuilding.Length; i++)
                {
                    // This runs once per floor and each pass overwrites theRoomList, so after the
                    // loop the field holds the rooms of the last floor listed, or is left
                    // untouched if no floors came back. The second argument is passed as given,
                    // the same value DisplayRoomListView uses.
                    this.theRoomList = this.m_aDataLayer.GetRoomListByFloor(myFloorListByBuilding[i].FloorID, 4);
                    ListViewItem item = new ListViewItem(myFloorListByBuilding[i].FloorName.ToString());
                    item.SubItems.Add(myFloorListByBuilding[i].FloorArea.ToString());
                    item.SubItems.Add(myFloorListByBuilding[i].FloorNumberOfRoom.ToString());
                    // The floor is shown as available only when FloorStatus is 1.
                    if (myFloorListByBuilding[i].FloorStatus == 1)
                    {
                        item.SubItems.Add(Helper.GetValueByKey("Global.Yes"));
                    }
                    else
                    {
                        item.SubItems.Add(Helper.GetValueByKey("Global.No"));
                    }
                    this.listView1.Items.Add(item);
                    // The Tag carries FloorID, which is the value DisplayRoomListView takes.
                    this.listView1.Items[i].Tag = myFloorListByBuilding[i].FloorID.ToString();
                }
            }
            this.listView1.EndUpdate();
        }

        /// <summary>
        /// Builds the six columns that DisplayRoomListView fills: number, name, area, type, phone
        /// and availability.
        /// </summary>
        private void InitializeRoomListView()
        {
            this.listView1.Clear();
            this.listView1.View = View.Details;
            this.listView1.FullRowSelect = true;
            this.listView1.MultiSelect = false;
            this.listView1.CheckBoxes = false;
            this.listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            ColumnHeader header = new ColumnHeader();
            header.Text = Helper.GetValueByKey("FrmTELLERA.ListView.RoomListView.RoomNumber");
            header.Width = 80;
            ColumnHeader header2 = new ColumnHeader();
            header2.Text = Helper.GetValueByKey("FrmTELLERA.ListView.RoomListView.RoomName");
            header2.Width = 120;
            ColumnHeader header3 = new ColumnHeader();
            header3.Text = Helper.GetValueByKey("Global.Area");
            header3.Width = 80;
            ColumnHeader header4 = new ColumnHeader();
            header4.Text = Helper.GetValueByKey("Global.Type");
            header4.Width = 100;
            ColumnHeader header5 = new ColumnHeader();
            header5.Text = Helper.GetValueByKey("Global.Phone");
            header5.Width = 100;
            ColumnHeader header6 = new ColumnHeader();
            header6.Text = Helper.GetValueByKey("Global.Avaliable");
            this.listView1.Columns.Add(header);
            this.listView1.Columns.Add(header2);
            this.listView1.Columns.Add(header3);
            this.listView1.Columns.Add(header4);
            this.listView1.Columns.Add(header5);
            this.listView1.Columns.Add(header6);
        }

        /// <summary>
        /// Lists the rooms of one floor, resolving each room's type ID to a type name, with the
        /// room ID in Tag.
        /// </summary>
        private void DisplayRoomListView(int FloorID)
        {
            this.listView1.Items.Clear();
            // Room types are fetched once, before the loop, so every room is matched against the
            // same snapshot rather than querying per row.
            this.theRoomTypeList = this.m_aDataLayer.GetRoomTypeList();
            this.listView1.BeginUpdate();
            // The same call with the same second argument as in DisplayFloorListView. The result
            // stays in theRoomList after the method returns.
            this.theRoomList = this.m_aDataLayer.GetRoomListByFloor(FloorID, 4);
            if (this.theRoomList != null)
            {
                for (int i = 0; i < this.theRoomList.Length; i++)
                {
                    ListViewItem item = new ListViewItem(this.theRoomList[i].RoomNumber.ToString());
                    item.SubItems.Add(this.theRoomList[i].RoomName.ToString());
                    item.SubItems.Add(this.theRoomList[i].RoomArea.ToString());
                    // Stays Unknown when the type list is null or no entry has a matching ID.
                    string text = Helper.GetValueByKey("Global.Unknown");
                    if (this.theRoomTypeList != null)
                    {
                        // Linear search, where the first match wins. Example: a room with
                        // RoomTypeID 3 takes the name of the first type entry whose RoomTypeID is
                        // 3.
                        for (int k = 0; k < this.theRoomTypeList.Length; k++)
                        {
                            if (this.theRoomList[i].RoomTypeID == this.theRoomTypeList[k].RoomTypeID)
                            {
                                text = this.theRoomTypeList[k].RoomTypeName;
                                break;
                            }
                        }
                    }
                    item.SubItems.Add(text);
                    item.SubItems.Add(this.theRoomList[i].RoomPhone);
                    // Status 1 shows the "Global.YES" text and any other value shows "Global.NO".
                    // These keys differ in case from the ones the building and floor views use.
                    if (this.theRoomList[i].RoomStatus == 1)
                    {
                        item.SubItems.Add(Helper.GetValueByKey("Global.YES"));
                    }
                    else
                    {
                        item.SubItems.Add(Helper.GetValueByKey("Global.NO"));
                    }
                    this.listView1.Items.Add(item);
                    // The Tag holds RoomID as text.
                    this.listView1.Items[i].Tag = this.theRoomList[i].RoomID.ToString();
                }
            }
            this.listView1.EndUpdate();
        }

        /// <summary>
        /// Lists every defect with priority and status text, colouring each row by status. It has
        /// no Initialize method of its own: its five cells match the columns
        /// InitializeNewDefectListView1 builds.
        /// </summary>
        private void DisplayAllDefectListView()
        {
            this.listView1.Items.Clear();
            // BeginUpdate runs before the fetch and EndUpdate runs unconditionally at the end, so
            // the pair holds when the list is null.
            this.listView1.BeginUpdate();
            // Kept in theDefectList too, where UpdateDefectAction finds the double-clicked defect.
            Defect[] allDefectList = this.theDefectList = this.m_aDataLayer.GetAllDefectList();
            if (allDefectList != null)
            {
                for (int i = 0; i < allDefectList.Length; i++)
                {
                    ListViewItem item = new ListViewItem(allDefectList[i].DefectID.ToString());
                    item.SubItems.Add(allDefectList[i].DefectCreateDate.ToString(Helper.GetValueByKey("Global.DateFormatString")));
                    item.SubItems.Add(allDefectList[i].CreatedBy);
                    // The fallback key used here is "Global.Unknow" as written. It covers any
                    // priority other than 1, 2 or 3, for example 0 or 4.
                    string text = Helper.GetValueByKey("Global.Unknow");
                    switch (allDefectList[i].DefectPriority)
                    {
                        case 1:
                            text = Helper.GetValueByKey("Global.High");
                            break;

                        case 2:
                            text = Helper.GetValueByKey("Global.Medium");
                            break;

                        case 3:
                            text = Helper.GetValueByKey("Global.Low");
                            break;
                    }
                    item.SubItems.Add(text);
                    string str2 = string.Empty;
                    // Status 1 gives Open in red and 2 gives Process in green. Any other value,
                    // such as 0 or 3, falls to Closed in gray.
                    if (allDefectList[i].DefectStatus == 1)
                    {
                        str2 = Helper.GetValueByKey("Global.Open");
                        item.ForeColor = System.Drawing.Color.Red;
                    }
                    else if (allDefectList[i].DefectStatus == 2)
                    {
                        str2 = Helper.GetValueByKey("Global.Process");
                        item.ForeColor = System.Drawing.Color.Green;
                    }
                    else
                    {
                        str2 = Helper.GetValueByKey("Global.Closed");
                        item.ForeColor = System.Drawing.Color.Gray;
                    }
                    item.SubItems.Add(str2);
                    this.listView1.Items.Add(item);
                    // The Tag repeats the defect ID already shown in the first column.
                    this.listView1.Items[i].Tag = allDefectList[i].DefectID.ToString();
                }
            }
            this.listView1.EndUpdate();
        }

        /// <summary>
        /// Builds the five defect columns: ID, report date, reported by, priority and status.
        /// DisplayNewDefectListView and DisplayAllDefectListView both fill these columns.
        /// </summary>
        private void InitializeNewDefectListView1()
        {
            this.listView1.Clear();
            this.listView1.View = View.Details;
            this.listView1.FullRowSelect = true;
            this.listView1.MultiSelect = false;
            this.listView1.CheckBoxes = false;
            this.listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            ColumnHeader header = new ColumnHeader();
            header.Text = Helper.GetValueByKey("FrmTELLERA.ListView.DefectListView.DefectID");
            header.Width = 100;
            ColumnHeader header2 = new ColumnHeader();
            header2.Text = Helper.GetValueByKey("Global.ReportDate");
            header2.Width = 100;
            ColumnHeader header3 = new ColumnHeader();
            header3.Text = Helper.GetValueByKey("Global.ReportBy");
            header3.Width = 100;
            ColumnHeader header4 = new ColumnHeader();
            header4.Text = Helper.GetValueByKey("FrmTELLERA.ListView.DefectListView.Priority");
            header4.Width = 100;
            ColumnHeader header5 = new ColumnHeader();
            header5.Text = Helper.GetValueByKey("Global.Status");
            this.listView1.Columns.Add(header);
            this.listView1.Columns.Add(header2);
            this.listView1.Columns.Add(header3);
            this.listView1.Columns.Add(header4);
            this.listView1.Columns.Add(header5);
        }

        /// <summary>
        /// Lists the defects the data layer returns as new, with priority and status text but no
        /// row colours.
        /// </summary>
        private void DisplayNewDefectListView()
        {
            this.listView1.Items.Clear();
            // Replaces theDefectList with the new-defect set, so the field now holds a different
            // list than after DisplayAllDefectListView.
            this.theDefectList = this.m_aDataLayer.GetNewDefectList();
            if (this.theDefectList != null)
            {
                this.listView1.BeginUpdate();
                for (int i = 0; i < this.theDefectList.Length; i++)
                {
                    ListViewItem item = new ListViewItem(this.theDefectList[i].DefectID.ToString());
                    item.SubItems.Add(this.theDefectList[i].DefectCreateDate.ToString(Helper.GetValueByKey("Global.DateFormatString")));
                    item.SubItems.Add(this.theDefectList[i].CreatedBy);
                    // The fallback here uses the "Global.Unknown" key for priorities outside 1 to
                    // 3.
                    string text = Helper.GetValueByKey("Global.Unknown");
                    switch (this.theDefectList[i].DefectPriority)
                    {
                        case 1:
                            text = Helper.GetValueByKey("Global.High");
                            break;

                        case 2:
                            text = Helper.GetValueByKey("Global.Medium");
                            break;

                        case 3:
                            text = Helper.GetValueByKey("Global.Low");
                            break;
                    }
                    item.SubItems.Add(text);
                    // Only status 1 reads Open. Every other value reads Process, including values
                    // that DisplayAllDefectListView would show as Closed.
                    if (this.theDefectList[i].DefectStatus == 1)
                    {
                        item.SubItems.Add(Helper.GetValueByKey("Global.Open"));
                    }
                    else
                    {
                        item.SubItems.Add(Helper.GetValueByKey("Global.Process"));
                    }
                    this.listView1.Items.Add(item);
                    this.listView1.Items[i].Tag = this.theDefectList[i].DefectID.ToString();
                }
                this.listView1.EndUpdate();
            }
        }

        /// <summary>
        /// Builds the three columns that DisplayFixedDefectListView fills: defect ID, fixed date
        /// and priority.
        /// </summary>
        private void InitializeFixedDefectListView()
        {
            this.listView1.Clear();
            this.listView1.View = View.Details;
            this.listView1.FullRowSelect = true;
            this.listView1.MultiSelect = false;
            this.listView1.CheckBoxes = false;
            this.listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            ColumnHeader header = new ColumnHeader();
            header.Text = Helper.GetValueByKey("FrmTELLERA.ListView.DefectListView.DefectID");
            header.Width = 100;
            ColumnHeader header2 = new ColumnHeader();
            header2.Text = Helper.GetValueByKey("FrmTELLERA.ListView.DefectListView.FixedDate");
            header2.Width = 100;
            ColumnHeader header3 = new ColumnHeader();
            header3.Text = Helper.GetValueByKey("FrmTELLERA.ListView.DefectListView.Priority");
            header3.Width = 100;
            this.listView1.Columns.Add(header);
            this.listView1.Columns.Add(header2);
            this.listView1.Columns.Add(header3);
        }

        /// <summary>
        /// Lists the defects the data layer returns as fixed, showing the last modify date and the
        /// priority, with the ID in Tag.
        /// </summary>
        private void DisplayFixedDefectListView()
        {
            this.listView1.Items.Clear();
            this.theDefectList = this.m_aDataLayer.GetFixedDefectList();
            if (this.theDefectList != null)
            {
                this.listView1.BeginUpdate();
                for (int i = 0; i < this.theDefectList.Length; i++)
                {
                    ListViewItem item = new ListViewItem(this.theDefectList[i].DefectID.ToString());
                    // The fixed-date column is filled from DefectModifyDate, formatted with the
                    // date format string looked up by key.
                    item.SubItems.Add(this.theDefectList[i].DefectModifyDate.ToString(Helper.GetValueByKey("Global.DateFormatString")));
                    // The fallback text covers any priority other than 1, 2 or 3.
                    string text = Helper.GetValueByKey("Global.Unknow");
                    switch (this.theDefectList[i].DefectPriority)
                    {
                        case 1:
                            text = Helper.GetValueByKey("Global.High");
                            break;

                        case 2:
                            text = Helper.GetValueByKey("Global.Medium");
                            break;

                        case 3:
                            text = Helper.GetValueByKey("Global.Low");
                            break;
                    }
                    item.SubItems.Add(text);
                    this.listView1.Items.Add(item);
                    this.listView1.Items[i].Tag = this.theDefectList[i].DefectID.ToString();
                }
                this.listView1.EndUpdate();
            }
        }

        /// <summary>
        /// Builds the five columns that DisplayNoticeListView fills: ID, start date, end date,
        /// created by and status.
        /// </summary>
        private void InitializeNoticeListView()
        {
            this.listView1.Clear();
            this.listView1.View = View.Details;
            this.listView1.FullRowSelect = true;
            this.listView1.MultiSelect = false;
            this.listView1.CheckBoxes = false;
            this.listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            ColumnHeader header = new ColumnHeader();
            header.Text = Helper.GetValueByKey("FrmTELLERA.ListView.NoticeListView.NoticeID");
            header.Width = 100;
            ColumnHeader header2 = new ColumnHeader();
            header2.Text = Helper.GetValueByKey("Global.StartDate");
            header2.Width = 100;
            ColumnHeader header3 = new ColumnHeader();
            header3.Text = Helper.GetValueByKey("Global.EndDate");
            header3.Width = 100;
            ColumnHeader header4 = new ColumnHeader();
            header4.Text = Helper.GetValueByKey("Global.CreatedBy");
            header4.Width = 100;
            ColumnHeader header5 = new ColumnHeader();
            header5.Text = Helper.GetValueByKey("Global.Status");
            this.listView1.Columns.Add(header);
            this.listView1.Columns.Add(header2);
            this.listView1.Columns.Add(header3);
            this.listView1.Columns.Add(header4);
            this.listView1.Columns.Add(header5);
        }

        /// <summary>
        /// Lists all notices with their dates and status. Unlike most Display methods, it catches
        /// and logs any exception.
        /// </summary>
        private void DisplayNoticeListView()
        {
            try
            {
                this.listView1.Items.Clear();
                this.theNoticeList = this.m_aDataLayer.GetNoticeList();
                if (this.theNoticeList != null)
                {
                    this.listView1.BeginUpdate();
                    for (int i = 0; i < this.theNoticeList.Length; i++)
                    {
                        ListViewItem item = new ListViewItem(this.theNoticeList[i].NoticeID.ToString());
                        // The start-date column is filled from NoticeCreateDate.
                        item.SubItems.Add(this.theNoticeList[i].NoticeCreateDate.ToString(Helper.GetValueByKey("Global.DateFormatString")));
                        item.SubItems.Add(this.theNoticeList[i].NoticeEndDate.ToString(Helper.GetValueByKey("Global.DateFormatString")));
                        item.SubItems.Add(this.theNoticeList[i].CreatedBy);
                        string text = Helper.GetValueByKey("Global.Unknown");
                        // 1 gives Active and 0 gives Inactive. The two checks cannot both match,
                        // and any other value keeps Unknown.
                        if (this.theNoticeList[i].NoticeStatus == 1)
                        {
                            text = Helper.GetValueByKey("Global.Active");
                        }
                        if (this.theNoticeList[i].NoticeStatus == 0)
                        {
                            text = Helper.GetValueByKey("Global.Inactive");
                        }
                        item.SubItems.Add(text);
                        this.listView1.Items.Add(item);
                        this.listView1.Items[i].Tag = this.theNoticeList[i].NoticeID.ToString();
                    }
                    this.listView1.EndUpdate();
                }
            }
            catch (Exception exception)
            {
                // Rows added before the failure stay in the view, because the exception only gets
                // logged here.
                LogError.Write(exception.Message + "\r\n" + exception.StackTrace);
            }
        }

        /// <summary>
        /// Builds the five columns that DisplayCategoryListView fills: code, name, item count,
        /// total purchase price and total current value.
        /// </summary>
        private void InitializeCatagoryListView()
        {
            this.listView1.Clear();
            this.listView1.View = View.Details;
            this.listView1.FullRowSelect = true;
            this.listView1.MultiSelect = false;
            this.listView1.CheckBoxes = false;
            this.listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            ColumnHeader header = new ColumnHeader();
            header.Text = Helper.GetValueByKey("FrmTELLERA.ListView.CatagoryListView.CategoryCode");
            header.Width = 100;
            ColumnHeader header2 = new ColumnHeader();
            header2.Text = Helper.GetValueByKey("FrmTELLERA.ListView.CatagoryListView.Category");
            header2.Width = 100;
            ColumnHeader header3 = new ColumnHeader();
            header3.Text = Helper.GetValueByKey("FrmTELLERA.ListView.CatagoryListView.TotalItems");
            header3.Width = 100;
            ColumnHeader header4 = new ColumnHeader();
            header4.Text = Helper.GetValueByKey("FrmTELLERA.ListView.CatagoryListView.TotalPurchasePrice");
            header4.Width = 120;
            ColumnHeader header5 = new ColumnHeader();
            header5.Text = Helper.GetValueByKey("FrmTELLERA.ListView.CatagoryListView.TotalCurrentValue");
            header5.Width = 120;
            this.listView1.Columns.Add(header);
            this.listView1.Columns.Add(header2);
            this.listView1.Columns.Add(header3);
            this.listView1.Columns.Add(header4);
            this.listView1.Columns.Add(header5);
        }

        /// <summary>
        /// Lists every category with its item count and totals, with the category ID in Tag.
        /// </summary>
        private void DisplayCategoryListView()
        {
            this.listView1.Items.Clear();
            // BeginUpdate runs before the fetch, and EndUpdate sits outside the null check, so
            // both calls always happen.
            this.listView1.BeginUpdate();
            this.theMyCategoryList = this.m_aDataLayer.GetMyCategoryList();
            if (this.theMyCategoryList != null)
            {
                for (int i = 0; i < this.theMyCategoryList.Length; i++)
                {
                    // CategoryCode is used as the row text directly, with no conversion.
                    ListViewItem item = new ListViewItem(this.theMyCategoryList[i].CategoryCode);
                    item.SubItems.Add(this.theMyCategoryList[i].CategoryName);
                    item.SubItems.Add(this.theMyCategoryList[i].CategoryNoOfItems.ToString());
                    // Both totals use two decimals. Example: 1500 shows as "1500.00".
                    item.SubItems.Add(this.theMyCategoryList[i].CategoryTotalPurchasePrice.ToString("0.00"));
                    item.SubItems.Add(this.theMyCategoryList[i].CategoryTotalCurrentValue.ToString("0.00"));
                    this.listView1.Items.Add(item);
                    this.listView1.Items[i].Tag = this.theMyCategoryList[i].CategoryID.ToString();
                }
            }
            this.listView1.EndUpdate();
        }

        /// <summary>
        /// Builds the eight item columns. The status column, header7, gets no Width and keeps the
        /// default.
        /// </summary>
        private void InitializeItemListView()
        {
            this.listView1.Clear();
            this.listView1.View = View.Details;
            this.listView1.FullRowSelect = true;
            this.listView1.MultiSelect = false;
            this.listView1.CheckBoxes = false;
            this.listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            ColumnHeader header = new ColumnHeader();
            header.Text = Helper.GetValueByKey("FrmTELLERA.ListView.ItemListView.ItemNumber");
            header.Width = 100;
            ColumnHeader header2 = new ColumnHeader();
            header2.Text = Helper.GetValueByKey("FrmTELLERA.ListView.ItemListView.ItemName");
            header2.Width = 100;
            ColumnHeader header3 = new ColumnHeader();
            header3.Text = Helper.GetValueByKey("FrmTELLERA.ListView.ItemListView.Location");
            header3.Width = 80;
            ColumnHeader header4 = new ColumnHeader();
            header4.Text = Helper.GetValueByKey("FrmTELLERA.ListView.ItemListView.PurchaseDate");
            header4.Width = 100;
            ColumnHeader header5 = new ColumnHeader();
            header5.Text = Helper.GetValueByKey("FrmTELLERA.ListView.ItemListView.PurchasePrice");
            header5.Width = 100;
            ColumnHeader header6 = new ColumnHeader();
            header6.Text = Helper.GetValueByKey("FrmTELLERA.ListView.ItemListView.CurrentValue");
            header6.Width = 100;
            ColumnHeader header7 = new ColumnHeader();
            header7.Text = Helper.GetValueByKey("Global.Status");
            ColumnHeader header8 = new ColumnHeader();
            header8.Text = Helper.GetValueByKey("FrmTELLERA.ListView.ItemListView.LastCheckedDate");
            header8.Width = 120;
            this.listView1.Columns.Add(header);
            this.listView1.Columns.Add(header2);
            this.listView1.Columns.Add(header3);
            this.listView1.Columns.Add(header4);
            this.listView1.Columns.Add(header5);
            this.listView1.Columns.Add(header6);
            this.listView1.Columns.Add(header7);
            this.listView1.Columns.Add(header8);
        }

        /// <summary>
        /// Lists the items of one category. It substitutes Unknown for a missing location or
        /// purchase date and turns a row red based on its last check date.
        /// </summary>
        private void DisplayItemListView(int CategoryID)
        {
            this.listView1.Items.Clear();
            this.theItemList = this.m_aDataLayer.GetItemListByCategory(CategoryID);
            if (this.theItemList != null)
            {
                this.listView1.BeginUpdate();
                for (int i = 0; i < this.theItemList.Length; i++)
                {
                    // Declared per row and set only after the row has been added.
                    int num2;
                    ListViewItem item = new ListViewItem(this.theItemList[i].ItemNumber);
                    item.SubItems.Add(this.theItemList[i].ItemName);
                    string text = Helper.GetValueByKey("Global.Unknown");
                    // An empty ItemRoom shows Unknown. ItemRoom must not be null here, because its
                    // Length is read directly.
                    if (this.theItemList[i].ItemRoom.Length > 0)
                    {
                        text = this.theItemList[i].ItemRoom;
                    }
                    item.SubItems.Add(text);
                    string str2 = Helper.GetValueByKey("Global.Unknown");
                    // DateTime.MinValue is treated as "no purchase date" and shows Unknown rather
                    // than a formatted date.
                    if (this.theItemList[i].ItemPurchaseDate != DateTime.MinValue)
                    {
                        str2 = this.theItemList[i].ItemPurchaseDate.ToString(Helper.GetValueByKey("Global.DateFormatString"));
                    }
                    item.SubItems.Add(str2);
                    item.SubItems.Add(this.theItemList[i].ItemPurchasePrice.ToString("0.00"));
                    item.SubItems.Add(this.theItemList[i].ItemCurrentValue.ToString("0.00"));
                    item.SubItems.Add(this.theItemList[i].ItemStatus);
                    // Unlike the purchase date, the last check date is formatted even when it is
                    // DateTime.MinValue.
                    item.SubItems.Add(this.theItemList[i].ItemLastCheckDate.ToString(Helper.GetValueByKey("Global.DateFormatString")));
                    this.listView1.Items.Add(item);
                    this.listView1.Items[i].Tag = this.theItemList[i].ItemID.ToString();
                    // The data layer's system time is fetched again for every row. Only a result
                    // of exactly 0 from Com.GetDaysBetweenDates turns the row red, and any other
                    // value keeps the default colour.
                    num2 = Com.GetDaysBetweenDates(this.m_aDataLayer.GetSystemDateTime(), this.theItemList[i].ItemLastCheckDate);
                    if (num2 == 0)
                    {
                        item.ForeColor = System.Drawing.Color.Red;
                    }
                }
                this.listView1.EndUpdate();
            }
        }

        /// <summary>
        /// Builds the four columns that DisplayAccidentListView fills: occurred date, reported by,
        /// report date and status.
        /// </summary>
        private void InitializeAccidentListView()
        {
            this.listView1.Clear();
            this.listView1.View = View.Details;
            this.listView1.FullRowSelect = true;
            this.listView1.MultiSelect = false;
            this.listView1.CheckBoxes = false;
            this.listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            ColumnHeader header = new ColumnHeader();
            header.Text = Helper.GetValueByKey("FrmTELLERA.ListView.AccidentListView.OccuredDate");
            header.Width = 100;
            ColumnHeader header2 = new ColumnHeader();
            header2.Text = Helper.GetValueByKey("Global.ReportBy");
            header2.Width = 80;
            ColumnHeader header3 = new ColumnHeader();
            header3.Text = Helper.GetValueByKey("Global.ReportDate");
            header3.Width = 80;
            ColumnHeader header4 = new ColumnHeader();
            header4.Text = Helper.GetValueByKey("Global.Status");
            header4.Width = 50;
            this.listView1.Columns.Add(header);
            this.listView1.Columns.Add(header2);
            this.listView1.Columns.Add(header3);
            this.listView1.Columns.Add(header4);
        }

        /// <summary>
        /// Lists accidents with their dates, reporter and status, colouring each row by status.
        /// Exceptions are caught and logged.
        /// </summary>
        private void DisplayAccidentListView()
        {
            try
            {
                this.listView1.Items.Clear();
                this.theAccidentList = this.m_aDataLayer.GetAccidentList(0x29a);
                // BeginUpdate comes after the fetch but before the null check, so EndUpdate still
                // runs when the list is null.
                this.listView1.BeginUpdate();
                if (this.theAccidentList != null)
                {
                    for (int i = 0; i < this.theAccidentList.Length; i++)
                    {
                        ListViewItem item = new ListViewItem(this.theAccidentList[i].AccidentDateTime.ToString(Helper.GetValueByKey("Global.DateFormatString")));
                        item.SubItems.Add(this.theAccidentList[i].CreatedBy);
                        item.SubItems.Add(this.theAccidentList[i].AccidentCreateDate.ToString(Helper.GetValueByKey("Global.DateFormatString")));
                        // A status outside 1 to 3 shows "-" and leaves the row's default colour.
                        string text = "-";
                        switch (this.theAccidentList[i].AccidentStatus)
                        {
                            // 1 gives Created in red, 2 gives Sent in black and 3 gives Closed in
                            // gray.
                            case 1:
                                text = Helper.GetValueByKey("Global.Created");
                                item.ForeColor = System.Drawing.Color.Red;
                                break;

                            case 2:
                                text = Helper.GetValueByKey("Global.Sent");
                                item.ForeColor = System.Drawing.Color.Black;
                                break;

                            case 3:
                                text = Helper.GetValueByKey("Global.Closed");
                                item.ForeColor = System.Drawing.Color.Gray;
                                break;
                        }
                        item.SubItems.Add(text);
                        this.listView1.Items.Add(item);
                        // The Tag holds AccidentID, which is not shown in any column.
                        this.listView1.Items[i].Tag = this.theAccidentList[i].AccidentID.ToString();
                    }
                }
                this.listView1.EndUpdate();
            }
            catch (Exception exception)
            {
                // Logs message and stack trace. If the failure comes after BeginUpdate, the
                // EndUpdate above is skipped.
                LogError.Write(exception.Message + "\r\n" + exception.StackTrace);
            }
        }
    }
}
