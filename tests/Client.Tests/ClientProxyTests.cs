/*
 * Signs in through DataLayer and checks what the generated proxies return against rows written
 * straight to the database through ClientSession. Each test signs in first, then writes or reads
 * rows, and compares the proxies' results with what it wrote.
 */
using System.Data;
using System.Linq;
using TELLERA;
using TELLERA.TimetableWR;
using Xunit;
using static Client.Tests.ClientSession;

namespace Client.Tests
{
	/// <summary>
	/// DataLayer calls through the generated proxies (UserWR, ReportWR, TimetableWR) against the running server.
	/// </summary>
	public class ClientProxyTests
	{
		[Fact]
		public void SignInReadsTheUserThroughUserWR()
		{
			string name = ClientSession.NewUser("Pw1");
			// The password differs from the stored one only in case, so the server must refuse it.
			// A fresh DataLayer is then used for the sign-in that succeeds.
			Assert.Equal(DataLayerResult.AuthenticationFailure, new DataLayer().Login(name, "pw1", ClientSession.Server));
			DataLayer dl = new DataLayer();
			Assert.Equal(DataLayerResult.Success, dl.Login(name, "Pw1", ClientSession.Server));
			// The user ID must equal the us_id of the row NewUser wrote, which is found by its
			// unique login name.
			Assert.Equal(Scalar("SELECT us_id FROM eUser WHERE us_loginName = @p0", name), dl.CurrentUser.UserID);
			// NewUser writes every access flag as 1, so admin access reads back as 1.
			Assert.Equal(1, dl.CurrentUser.UserAccessAdmin);
			// ClientSession's static constructor writes a 365-day licence starting today, so more
			// than 14 days remain.
			Assert.True(dl.appInfo.LicenseLife > 14);
		}

		[Fact]
		public void ReportDataSetListsTheRoomsOfABuilding()
		{
			DataLayer dl = ClientSession.SignedIn();
			int building = Id("INSERT INTO eBuilding (bu_number, bu_name, bu_status) VALUES ('B9', 'Client Hall', 1)");
			// One room has status 1 and one has status 666, so the expected single name checks
			// that the room with status 666 is left out.
			ClientSession.Execute("INSERT INTO eRoom (ro_number, ro_name, ro_bu_id, ro_status) VALUES ('R1', 'Lab', @p0, 1), ('R2', 'Gone', @p0, 666)", building);
			DataTable rooms = dl.GetRoomListByBuilding(building).Tables[0];
			Assert.Equal(new[] { "Lab" }, rooms.Rows.Cast<DataRow>().Select(r => r["ro_name"].ToString()));
			// Each room row also carries the building's bu_name column.
			Assert.Equal("Client Hall", rooms.Rows[0]["bu_name"]);
		}

		[Fact]
		public void NewTimetableHasASessionPerDayAndPeriod()
		{
			DataLayer dl = ClientSession.SignedIn();
			// A time sheet is added only when the list is null, so the test also runs where
			// periods already exist.
			if (dl.GetTimeSheetList() == null)
				Assert.Equal(1, dl.InsertTimeSheet(new TimeSheet { TimeSheetStartTime = "08:00", TimeSheetEndTime = "08:45" }));
			TimeSheet[] periods = dl.GetTimeSheetList();
			// The class ID is random, between 100000000 and 2000000000, so the lookup below finds
			// only this test's timetable. No eClass row is written for it.
			int classID = NewID();
			Assert.True(dl.InsertTimetable(new Timetable { TimetableType = 1, TimetableStartWeek = 1, TimetableEndWeek = 10, TimetableNote = "Client", TimetableClassID = classID }) > 0);

			Timetable timetable = dl.GetTimetableListByClass(classID).Single();
			Assert.Equal("Client", timetable.TimetableNote);
			// No status was set on insert, yet the timetable reads back with status 1.
			Assert.Equal(1, timetable.TimetableStatus);
			eDay[] days = dl.GetDayListByTimetable(timetable.TimetableID);
			Assert.Equal(5, days.Length);
			Session[] sessions = dl.GetSessionListByTimetable(timetable.TimetableID);
			// There is one session for each day and each period. For example, 5 days and 1 period
			// give 5 sessions.
			Assert.Equal(days.Length * periods.Length, sessions.Length);
			Assert.Equal(periods[0].TimeSheetStartTime, sessions[0].SessionStaTime);
			Assert.All(sessions, s => Assert.Contains(days, d => d.DayID == s.SessionDayID));
		}
	}
}
