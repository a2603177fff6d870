/*
 * Exercises the building, floor, room type, defect, category, item, accident, position, employee
 * and room forms against the live server. Each test signs in, seeds rows by SQL where it needs
 * them, fills controls by name and checks what DataLayer reads back. Two local helpers serve the
 * room test: RoomForm builds and shows a FrmRoomProperty ready to drive, and Tab switches its tab
 * control. Opened runs an action and reports the form types that action opened, so menu items,
 * buttons and a private double-click handler are each checked for the dialog they bring up.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TELLERA;
using TELLERA.BuildingWR;
using TELLERA.EmployeeWR;
using TELLERA.NoticeWR;
using Xunit;
using static Client.Tests.ClientSession;

namespace Client.Tests
{
	/// <summary>
	/// The forms of buildings, floors, rooms and their uses, defects, inventory, accidents and staff, against the running server.
	/// </summary>
	public class ClientForms3Tests
	{
		[Fact]
		public void BuildingFloorAndRoomTypeAreSavedThroughTheirForms()
		{
			DataLayer dl = ClientSession.SignedIn();
			string name = "Hall" + NewID();
			dl.GetBuildingList();	// the tree shows the buildings before the form opens
			// Type returns the form, so two fields can be filled in one chained call before Apply.
			Assert.Equal(DialogResult.OK, Apply(Type(Type(new FrmAddBuilding(dl), "txtBuildingNumber", "B1"), "txtBuildingName", name)));
			Building building = dl.GetBuildingList().Single(b => b.BuildingName == name);
			Assert.Equal("B1", building.BuildingNumber);

			Assert.Equal(DialogResult.OK, Apply(Type(new FrmAddFloor(dl, building.BuildingID), "txtFloor", "Ground")));
			// A fresh building has exactly one floor once this form is applied.
			Assert.Equal("Ground", dl.GetFloorListByBuilding(building.BuildingID).Single().FloorName);

			// The room type is written straight through DataLayer, which returns 1 for the one
			// row, because only its edit form is under test.
			Assert.Equal(1, dl.InsertRoomType(name));
			RoomType type = dl.GetRoomTypeList().Single(t => t.RoomTypeName == name);
			Form form = Type(new FrmRoomTypeProperty(dl, type), "txtRoomType", name + "L");
			// nudRent takes a decimal, and 12.5 is expected back unchanged as RoomTypeRent.
			ClientSession.Field<NumericUpDown>(form, "nudRent").Value = 12.5m;
			Assert.Equal(DialogResult.OK, Apply(form));
			// The type is looked up by id because its name has just changed.
			type = dl.GetRoomTypeList().Single(t => t.RoomTypeID == type.RoomTypeID);
			Assert.Equal(name + "L", type.RoomTypeName);
			Assert.Equal(12.5m, type.RoomTypeRent);
		}

		[Fact]
		public void NewDefectIsReportedWithItsRoomAndPriority()
		{
			DataLayer dl = ClientSession.SignedIn();
			string number = "D" + NewID();
			// The room combo lists this room as number, space, name, for example D42 Store.
			ClientSession.Execute("INSERT INTO eRoom (ro_number, ro_name, ro_status) VALUES (@p0, 'Store', 1)", number);
			Form form = Type(new FrmAddNewDefect(dl), "txtDesc", "Leaking tap");
			ComboBox rooms = ClientSession.Field<ComboBox>(form, "cmbRoom");
			// IndexOf finds that exact text, and the fresh number keeps it to one match.
			rooms.SelectedIndex = rooms.Items.IndexOf(number + " Store");
			ClientSession.Field<ComboBox>(form, "cmbPriority").SelectedIndex = 0;
			Assert.Equal(DialogResult.OK, Apply(form));
			// The description is saved with the room number and " - " in front, for example D42 -
			// Leaking tap.
			Defect defect = dl.GetNewDefectList().Single(d => d.DefectDescription == number + " - Leaking tap");
			// Priority index 0 is saved as priority 1.
			Assert.Equal(1, defect.DefectPriority);

			Assert.Equal(DialogResult.OK, Apply(Type(new FrmDefectProperty(dl, defect), "txtDesc", "Dripping tap")));
			// The edited description is stored as typed, with no room prefix added.
			Assert.Equal("Dripping tap", dl.GetDefectDetails(defect.DefectID).DefectDescription);
		}

		[Fact]
		public void CategoryIsAddedAndRenamedAndItemStatusAdded()
		{
			DataLayer dl = ClientSession.SignedIn();
			string code = "C" + NewID();
			dl.GetCategoryList();
			Assert.Equal(DialogResult.OK, Apply(Type(Type(new FrmAddCategory(dl), "txtCategoryCode", code), "txtCategory", "Chairs")));
			Category category = dl.GetCategoryList().Single(c => c.CategoryCode == code);
			Form form = new FrmCategoryProperty(dl, category);
			// The property form fills txtCategory from the saved category, which is confirmed
			// before the rename.
			Assert.Equal("Chairs", ClientSession.Field<TextBox>(form, "txtCategory").Text);
			Assert.Equal(DialogResult.OK, Apply(Type(form, "txtCategory", "Desks")));
			Assert.Equal("Desks", dl.GetCategoryDetails(category.CategoryID).CategoryName);

			// The unique category code also serves as a unique item status name.
			Assert.Equal(DialogResult.OK, Apply(Type(new FrmAddItemStatus(dl), "txtItemStatus", code)));
			Assert.Contains(dl.GetItemStatusList(), s => s.ItemStatusName == code);
		}

		[Fact]
		public void AddedItemKeepsItsTypedBarcodeAndStatusWhenRenamed()
		{
			DataLayer dl = ClientSession.SignedIn();
			string barcode = "88" + NewID();
			// The category is inserted directly because only the item forms are under test.
			Assert.Equal(1, dl.InsertCategory(new Category { CategoryCode = "K" + barcode, CategoryName = "Lamps" + barcode }));
			int category = dl.GetCategoryList().Single(c => c.CategoryCode == "K" + barcode).CategoryID;
			Form form = Type(Type(new FrmAddItem(dl, category), "txtItemNumber", "N1"), "txtItemName", "Lamp");
			// With ckbAutoBarcode cleared, the form keeps the barcode typed below instead of
			// making one.
			ClientSession.Field<CheckBox>(form, "ckbAutoBarcode").Checked = false;
			Type(Type(Type(form, "txtBarcode", barcode), "txtPurchasePrice", "10"), "txtCurrentValue", "8");
			Assert.Equal(DialogResult.OK, Apply(form));
			form = new FrmItemProperty(dl, dl.GetItemListByCategory(category).Single());
			// The property form must load the typed barcode back into its box.
			Assert.Equal(barcode, ClientSession.Field<TextBox>(form, "txtBarcode").Text);
			Assert.Equal(DialogResult.OK, Apply(Type(form, "txtName", "Desk lamp")));
			Item item = dl.GetItemListByCategory(category).Single();
			// After the rename the barcode is kept and ItemStatusID stays 0.
			Assert.Equal(new object[] { "Desk lamp", barcode, 0 }, new object[] { item.ItemName, item.ItemBarcode, item.ItemStatusID });
			// a price that is not a number is reported as unsuccessful
			Assert.Equal(DialogResult.No, Apply(Type(new FrmItemProperty(dl, item), "txtPurchasePrice", "1O")));
		}

		[Fact]
		public void CheckItemTakesTheScannedItemOffTheListAndRefusesAnUnknownBarcode()
		{
			DataLayer dl = ClientSession.SignedIn();
			string barcode = "IT" + NewID();
			// The item's last check date is set a year back, and the form is expected to list it
			// for checking.
			ClientSession.Execute("INSERT INTO eItem (it_number, it_barcode, it_name, it_status, it_lastCheckDate) VALUES (@p0, @p0, 'Projector', 1, @p1)",
				barcode, DateTime.Today.AddYears(-1));
			// The using block disposes the shown form when the test ends.
			using (Form form = new FrmCheckItem(dl, null))
			{
				form.Show();
				ListView items = ClientSession.Field<ListView>(form, "lvItems");
				Assert.Contains(items.Items.Cast<ListViewItem>(), i => i.Text == barcode);
				// Click returns the text the click reported; an unknown barcode gives a Not Found
				// message and leaves the item listed.
				Assert.Contains("Not Found", ClientSession.Click(Type(form, "txtBarcode", "X" + barcode), "btnCheck"));
				Assert.Contains(items.Items.Cast<ListViewItem>(), i => i.Text == barcode);
				// The real barcode reports nothing and takes the item off the list.
				Assert.Empty(ClientSession.Click(Type(form, "txtBarcode", barcode), "btnCheck"));
				Assert.DoesNotContain(items.Items.Cast<ListViewItem>(), i => i.Text == barcode);
			}
		}

		[Fact]
		public void AccidentIsRecordedForThePerson()
		{
			DataLayer dl = ClientSession.SignedIn();
			int employee = NewID();
			// The accident is keyed by the id together with the kind "E", and the same pair reads
			// it back below.
			Form form = Type(new FrmAddWorkplaceAccident(dl, employee, "E"), "txtDesc", "Slipped on the stairs");
			ClientSession.Field<DateTimePicker>(form, "dtpOccuredDate").Value = new DateTime(2025, 3, 2, 14, 30, 0);
			Assert.Equal(DialogResult.OK, Apply(form));
			Accident accident = dl.GetAccidentListByPerson(employee, "E").Single();
			Assert.Equal("Slipped on the stairs", accident.AccidentDesc);
			// Only the date is expected back; the time of day set on the picker is not kept.
			Assert.Equal(new DateTime(2025, 3, 2), accident.AccidentDateTime);
			Assert.Contains(dl.GetAccidentList(666), a => a.AccidentID == accident.AccidentID);
		}

		[Fact]
		public void PositionIsAddedAndEditedAndAnEmployeeAddedInIt()
		{
			DataLayer dl = ClientSession.SignedIn();
			string name = "Pos" + NewID();
			dl.GetPositionList();
			Form form = Type(new FrmAddPosition(dl), "txtName", name);
			// Only the maximum is set when adding; the minimum is set later in the property form,
			// and both are then read back.
			ClientSession.Field<NumericUpDown>(form, "nudMaximum").Value = 5000;
			Assert.Equal(DialogResult.OK, Apply(form));
			Position position = dl.GetPositionList().Single(p => p.PositionName == name);
			form = new FrmPositionProperty(dl, position);
			ClientSession.Field<NumericUpDown>(form, "nudMinimum").Value = 3000;
			Assert.Equal(DialogResult.OK, Apply(form));
			position = dl.GetPositionList().Single(p => p.PositionID == position.PositionID);
			Assert.Equal(new[] { 3000.0, 5000.0 }, new[] { position.PositionMinimum, position.PositionMiaxmum });

			form = Type(Type(new FrmAddEmployee(dl), "txtEmployeeNumber", name), "txtName", "Kim Park");
			// Sex index 0 is expected to be saved as F.
			ClientSession.Field<ComboBox>(form, "cmbSex").SelectedIndex = 0;
			ComboBox positions = ClientSession.Field<ComboBox>(form, "cmbPosition");
			// The position combo lists positions by name, so the new one is selected by its name.
			positions.SelectedIndex = positions.Items.IndexOf(name);
			Assert.Equal(DialogResult.OK, Apply(form));
			Employee employee = dl.GetEmployeeList().Single(e => e.EmployeeNumber == name);
			Assert.Equal(position.PositionID, employee.EmployeePositionID);
			Assert.Equal("F", employee.EmployeeSex);
			// Employee barcodes use the same eight-digit padding of the new id, for example 42
			// gives 00000042.
			Assert.Equal(employee.EmployeeID.ToString("D8"), employee.EmployeeBarcode);
		}

		[Fact]
		public void InactiveEmployeeStaysInactiveWhenRenamed()
		{
			DataLayer dl = ClientSession.SignedIn();
			string number = "E" + NewID();
			Form form = Type(Type(new FrmAddEmployee(dl), "txtEmployeeNumber", number), "txtName", "Lee Chan");
			ClientSession.Field<ComboBox>(form, "cmbSex").SelectedIndex = 0;
			Assert.Equal(DialogResult.OK, Apply(form));
			// as the employee list opens the employee it holds
			form = new FrmEmployeeProperty(dl, dl.GetEmployeeList().Single(e => e.EmployeeNumber == number), null);
			// Clearing ckbStatus saves the employee as inactive.
			ClientSession.Field<CheckBox>(form, "ckbStatus").Checked = false;
			Assert.Equal(DialogResult.OK, Apply(form));
			// The employee is fetched again so the rename starts from the saved inactive status.
			form = new FrmEmployeeProperty(dl, dl.GetEmployeeList().Single(e => e.EmployeeNumber == number), null);
			Assert.Equal(DialogResult.OK, Apply(Type(form, "txtName", "Lee Chang")));
			Employee employee = dl.GetEmployeeList().Single(e => e.EmployeeNumber == number);
			// Status 0 after the rename shows that the property form keeps the stored status
			// instead of resetting it.
			Assert.Equal(new object[] { "Lee Chang", 0 }, new object[] { employee.EmployeeName, employee.EmployeeStatus });
		}

		/// <summary>
		/// Builds the room form for one room, joins both menus and shows it so its tabs and lists
		/// respond, then hands it back for the test to drive.
		/// </summary>
		static FrmRoomProperty RoomForm(DataLayer dl, int room)
		{
			// as FrmTELLERA.DisplayRoomPropertyForm joins its two menus
			FrmRoomProperty form = new FrmRoomProperty(dl, room, null);
			// The first menu holds the class actions and the second the student actions, and the
			// tests click each item by its index.
			form.JoinMenus(new ContextMenu(new[] { new MenuItem("Assign Room To Class"), new MenuItem("Remove Class From Room") }),
				new ContextMenu(new[] { new MenuItem("Assign Student To Room"), new MenuItem("Remove Student From Room") }));
			form.Show();
			return form;
		}

		/// <summary>Shows a tab of the form: its buttons click and its lists select only once shown.</summary>
		static void Tab(Form form, int index)
		{
			ClientSession.Field<TabControl>(form, "tabControl1").SelectedIndex = index;
		}

		[Fact]
		public void RoomFormSavesTheRoomAndOpensEachRoomForm()
		{
			DataLayer dl = ClientSession.SignedIn();
			int id = NewID();
			// Room types 1 to 3 are added only where missing, because INSERT IGNORE skips keys
			// that already exist.
			ClientSession.Execute("INSERT INTO eSemester (se_id, se_semester, se_status) VALUES (@p0, 'Now', 1)", id);
			ClientSession.Execute("INSERT IGNORE INTO eRoomType (rt_id, rt_type, rt_rent) VALUES (1, 'Class', 0), (2, 'Office', 0), (3, 'Bedroom', 0)");
			// Three rooms at id, id + 1 and id + 2, one of each type, so each one opens its own
			// kind of room use.
			ClientSession.Execute("INSERT INTO eRoom (ro_id, ro_number, ro_name, ro_rt_id, ro_max, ro_status) VALUES (@p0, 'R1', 'Lab', 1, 30, 1), "
				+ "(@p0 + 1, 'R2', 'Office', 2, 2, 1), (@p0 + 2, 'R3', 'Dorm', 3, 4, 1)", id);
			// The class sits in the first room, so that room's use list shows it.
			ClientSession.Execute("INSERT INTO eClass (cl_number, cl_name, cl_se_id, cl_ro_id, cl_em_id) VALUES ('7A', @p1, @p0, @p0, 0)", id, "Class" + id);
			// One external booking for the first room, to be found later on the reservations tab.
			ClientSession.Execute("INSERT INTO eReservation (rs_code, rs_ro_id, rs_em_id, rs_of_id, rs_bookDate, rs_startDate, rs_endDate, rs_duration, "
				+ "rs_type, rs_customer, rs_rent, rs_note, rs_status) VALUES ('', @p0, 0, 0, '2026-05-04', '2026-05-04 09:00', '2026-05-04 10:00', 1, "
				+ "'External', 'Choir', 0, '', 1)", id);

			FrmRoomProperty form = RoomForm(dl, id);
			ListView use = ClientSession.Field<ListView>(form, "lvUse");
			// The first use row shows the class name in its second column.
			Assert.Equal("Class" + id, use.Items[0].SubItems[1].Text);
			Assert.Contains(typeof(FrmAssignRoomToClass), Opened(() => use.ContextMenu.MenuItems[0].PerformClick()));
			Tab(form, 1);
			use.Items[0].Selected = true;
			use.ContextMenu.MenuItems[1].PerformClick();
			// Removing the selected class empties both the server's list, read as null, and the
			// use list.
			Assert.Null(dl.GetMyClassListByRoom(id));
			Assert.Equal(0, use.Items.Count);

			Tab(form, 2);
			Assert.Contains(typeof(FrmAddReservation), Opened(() => ClientSession.Field<Button>(form, "btnAddReservation").PerformClick()));
			// Moving the picker to the booking's day lists that booking, with its customer in the
			// fourth column.
			ClientSession.Field<DateTimePicker>(form, "dtpDate").Value = new DateTime(2026, 5, 4);
			ListView reservations = ClientSession.Field<ListView>(form, "lvReservation");
			Assert.Equal("Choir", reservations.Items[0].SubItems[3].Text);
			reservations.Items[0].Selected = true;
			// The double-click handler is private, so it is found by reflection and called with a
			// null sender and empty arguments.
			MethodInfo doubleClick = typeof(FrmRoomProperty).GetMethod("lvReservation_DoubleClick", BindingFlags.NonPublic | BindingFlags.Instance);
			Assert.Contains(typeof(FrmReservationProperty), Opened(() => doubleClick.Invoke(form, new object[] { null, EventArgs.Empty })));

			// Apply still saves the room itself after all the sub-dialogs have opened.
			Assert.Equal(DialogResult.OK, Apply(Type(form, "txtRoomName", "Science Lab")));
			Assert.Equal("Science Lab", dl.GetRoomDetails(id).RoomName);

			form = RoomForm(dl, id + 1);
			Tab(form, 1);
			// The office room's second tab offers adding a person.
			Assert.Contains(typeof(FrmAddPersonRoom), Opened(() => ClientSession.Field<Button>(form, "btnAddPerson").PerformClick()));
			form = RoomForm(dl, id + 2);
			use = ClientSession.Field<ListView>(form, "lvUse");
			// The bedroom's use menu assigns a student instead of a class.
			Assert.Contains(typeof(FrmAssignStudentToRoom), Opened(() => use.ContextMenu.MenuItems[0].PerformClick()));
		}
	}
}
