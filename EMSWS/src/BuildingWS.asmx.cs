/*
 * Exposes building, floor, room, room type, defect, reservation and time-slot data as ASP.NET SOAP
 * web methods. Each web method first passes the caller's ticket string to IsTicketValid, which
 * checks the application cache, decrypts the forms authentication ticket and looks the user up
 * through UserDB. A rejected ticket makes queries return null and write calls return -1. Accepted
 * calls create a fresh data-access object per request. List queries turn each row of the returned
 * table into a serializable entity array, detail queries build one entity from the first row, and
 * write calls return the data-access layer's integer unchanged.
 */
namespace EMSWS
{
	using System;
	using System.Web;
	using System.Web.Services;
	using System.ComponentModel;
	using System.Data;
	using System.Web.Security;

	/// <summary>
	/// The attribute's Namespace sets the XML namespace of the SOAP messages and WSDL, so clients
	/// generated against the current value depend on it staying the same.
	/// </summary>
	[WebService(Namespace="http://www.torveZa.com")]
	public class BuildingWS : System.Web.Services.WebService
	{
		/// <summary>
		/// ASP.NET creates a new instance for every web method call, so nothing held in fields
		/// survives between requests; only the application cache consulted in IsTicketValid is
		/// shared.
		/// </summary>
		public BuildingWS()
		{
			InitializeComponent();
		}

		#region Component Designer generated code
		
		//Required by the Web Services Designer 
		private IContainer components = null;
				
		private void InitializeComponent()
		{
		}

		/// <summary>
		/// Releases the designer container only when called through Dispose rather than from a
		/// finalizer, then lets the base WebService release its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);		
		}
		
		#endregion



		/// <summary>
		/// Returns null both for a rejected ticket and when BuildingDB yields no DataSet. A first
		/// table with zero rows gives an empty array rather than null.
		/// </summary>
		[WebMethod]
		public Building[] GetBuildingList(string ticket)
		{
			if(IsTicketValid(ticket) == false)
			{
				return null;
			}

			BuildingDB aBuildingDB = new BuildingDB();
			DataSet ds = aBuildingDB.GetBuildingList();
			if(ds != null)
			{
				// The array is sized to the row count so result index i matches row i of
				// Tables[0]; three rows yield a three-element array in query order.
				Building[] buildings = new Building[ds.Tables[0].Rows.Count];
				for(int i=0; i<ds.Tables[0].Rows.Count; i++)
				{
					buildings[i]= new Building(ds.Tables[0].Rows[i]);
				}
				return buildings;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Same shape as GetBuildingList but backed by MyBuildingDB and MyBuilding; the ticket only
		/// gates access here and no user ID is passed to the query.
		/// </summary>
		[WebMethod]
		public MyBuilding[] GetMyBuildingList(string ticket)
		{
			if(IsTicketValid(ticket) == false)
			{
				return null;
			}

			MyBuildingDB aBuildingDB = new MyBuildingDB();
			DataSet ds = aBuildingDB.GetMyBuildingList();
			if(ds != null)
			{
				MyBuilding[] myBuildings = new MyBuilding[ds.Tables[0].Rows.Count];
				for(int i=0; i<ds.Tables[0].Rows.Count; i++)
				{
					myBuildings[i]= new MyBuilding(ds.Tables[0].Rows[i]);
				}
				return myBuildings;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Builds the result from the first row only; when the DataSet exists but its first table
		/// is empty, Rows[0] throws IndexOutOfRangeException instead of returning null.
		/// </summary>
		[WebMethod]
		public Building GetBuildingDetails(string ticket, int BuildingID)
		{
			if(IsTicketValid(ticket) == false)
			{
				return null;
			}

			BuildingDB aBuildingDB = new BuildingDB();
			DataSet ds = aBuildingDB.GetBuildingDetails(BuildingID);
			if(ds != null)
			{
				Building building = new Building(ds.Tables[0].Rows[0]);
				return building;
			}else
			{
				return null;
			}
		}

		/// <summary>
		/// A result of -1 means the ticket was rejected; any other value comes straight from
		/// BuildingDB.AddBuilding, and aBuilding reaches it exactly as deserialized from the
		/// request.
		/// </summary>
		[WebMethod]
		public int InsertBuilding(string ticket,Building aBuilding)
		{
			if(IsTicketValid(ticket) == false)
			{
				return -1;
			}

			BuildingDB aBuildingDB = new BuildingDB();
			int ret = aBuildingDB.AddBuilding(aBuilding);
			return ret;
		}

		/// <summary>
		/// Passes the whole deserialized Building to BuildingDB, which decides which record it
		/// updates; -1 again marks a rejected ticket.
		/// </summary>
		[WebMethod]
		public int UpdateBuilding(string ticket,Building aBuilding)
		{
			if(IsTicketValid(ticket) == false)
			{
				return -1;
			}

			BuildingDB aBuildingDB = new BuildingDB();
			int ret = aBuildingDB.UpdateBuilding(aBuilding);
			return ret;
		}

		/// <summary>
		/// Forwards only the ID; the returned integer is whatever BuildingDB.DeleteBuilding
		/// reports.
		/// </summary>
		[WebMethod]
		public int DeleteBuilding(string ticket,int BuildingID)
		{
			if(IsTicketValid(ticket) == false)
			{
				return -1;
			}

			BuildingDB aBuildingDB = new BuildingDB();
			int ret = aBuildingDB.DeleteBuilding(BuildingID);
			return ret;
		}

		/// <summary>
		/// The building filter is applied inside FloorDB; null and empty results follow the same
		/// rules as GetBuildingList.
		/// </summary>
		[WebMethod]
		public Floor[] GetFloorListByBuilding(string ticket,int BuildingID)
		{
			if(IsTicketValid(ticket) == false)
			{
				return null;
			}

			FloorDB aFloorDB = new FloorDB();
			DataSet ds = aFloorDB.GetFloorListByBuilding(BuildingID);
			if(ds != null)
			{
				Floor[] floors = new Floor[ds.Tables[0].Rows.Count];
				for(int i=0; i<ds.Tables[0].Rows.Count; i++)
				{
					floors[i]= new Floor(ds.Tables[0].Rows[i]);
				}
				return floors;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Uses MyFloorDB and MyFloor instead of FloorDB and Floor, with the same ticket check and
		/// row-to-array conversion.
		/// </summary>
		[WebMethod]
		public MyFloor[] GetMyFloorListByBuilding(string ticket,int BuildingID)
		{
			if(IsTicketValid(ticket) == false)
			{
				return null;
			}

			MyFloorDB aFloorDB = new MyFloorDB();
			DataSet ds = aFloorDB.GetMyFloorListByBuilding(BuildingID);
			if(ds != null)
			{
				MyFloor[] myFloors = new MyFloor[ds.Tables[0].Rows.Count];
				for(int i=0; i<ds.Tables[0].Rows.Count; i++)
				{
					myFloors[i]= new MyFloor(ds.Tables[0].Rows[i]);
				}
				return myFloors;
			}
			else
			{
				return null;
			}
		}
		
		/// <summary>
		/// Like GetBuildingDetails, only the first row of the first table is read.
		/// </summary>
		[WebMethod]
		public Floor GetFloorDetails(string ticket, int FloorID)
		{
			if(IsTicketValid(ticket) == false)
			{
				return null;
			}

			FloorDB aFloorDB = new FloorDB();
			DataSet ds = aFloorDB.GetFloorDetails(FloorID);
			if(ds != null)
			{
				Floor floor = new Floor(ds.Tables[0].Rows[0]);
				return floor;
			}else
			{
				return null;
			}
		}

		/// <summary>
		/// Returns FloorDB.AddFloor's result, or -1 when the ticket is rejected.
		/// </summary>
		[WebMethod]
		public int InsertFloor(string ticket,Floor aFloor)
		{
			if(IsTicketValid(ticket) == false)
			{
				return -1;
			}

			FloorDB aFloorDB = new FloorDB();
			int ret = aFloorDB.AddFloor(aFloor);
			return ret;
		}

		[WebMethod]
		public int UpdateFloor(string ticket,Floor aFloor)
		{
			if(IsTicketValid(ticket) == false)
			{
				return -1;
			}

			FloorDB aFloorDB = new FloorDB();
			int ret = aFloorDB.UpdateFloor(aFloor);
			return ret;
		}

		[WebMethod]
		public int DeleteFloor(string ticket,int FloorID)
		{
			if(IsTicketValid(ticket) == false)
			{
				return -1;
			}

			FloorDB aFloorDB = new FloorDB();
			int ret = aFloorDB.DeleteFloor(FloorID);
			return ret;
		}

		/// <summary>
		/// Both FloorID and type go to RoomDB unchanged; how type narrows the rooms is decided by
		/// that query, not here.
		/// </summary>
		[WebMethod]
		public Room[] GetRoomListByFloor(string ticket,int FloorID, int type)
		{
			if(IsTicketValid(ticket) == false)
			{
				return null;
			}

			RoomDB aRoomDB = new RoomDB();
			DataSet ds = aRoomDB.GetRoomListByFloor(FloorID, type);
			if(ds != null)
			{
				Room[] rooms = new Room[ds.Tables[0].Rows.Count];
				for(int i=0; i<ds.Tables[0].Rows.Count; i++)
				{
					rooms[i]= new Room(ds.Tables[0].Rows[i]);
				}
				return rooms;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Unfiltered room list from RoomDB.GetRoomList, converted row by row into Room objects.
		/// </summary>
		[WebMethod]
		public Room[] GetAllRoomList(string ticket)
		{
			if(IsTicketValid(ticket) == false)
			{
				return null;
			}

			RoomDB aRoomDB = new RoomDB();
			DataSet ds = aRoomDB.GetRoomList();
			if(ds != null)
			{
				Room[] rooms = new Room[ds.Tables[0].Rows.Count];
				for(int i=0; i<ds.Tables[0].Rows.Count; i++)
				{
					rooms[i]= new Room(ds.Tables[0].Rows[i]);
				}
				return rooms;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Bedroom selection happens in RoomDB.GetBedroomList; this method only converts its rows.
		/// </summary>
		[WebMethod]
		public Room[] GetBedroomList(string ticket)
		{
			if(IsTicketValid(ticket) == false)
			{
				return null;
			}

			RoomDB aRoomDB = new RoomDB();
			DataSet ds = aRoomDB.GetBedroomList();
			if(ds != null)
			{
				Room[] rooms = new Room[ds.Tables[0].Rows.Count];
				for(int i=0; i<ds.Tables[0].Rows.Count; i++)
				{
					rooms[i]= new Room(ds.Tables[0].Rows[i]);
				}
				return rooms;
			}
			else
			{
				return null;
			}
		}


		/// <summary>
		/// Reads only the first row, so an existing but empty result table throws rather than
		/// returning null.
		/// </summary>
		[WebMethod]
		public Room GetRoomDetails(string ticket,int RoomID)
		{
			if(IsTicketValid(ticket) == false)
			{
				return null;
			}

			RoomDB aRoomDB = new RoomDB();
			DataSet ds = aRoomDB.GetRoomDetails(RoomID);
			if(ds != null)
			{
				Room room = new Room(ds.Tables[0].Rows[0]);
				return room;
			}else
			{
				return null;
			}
		}

		[WebMethod]
		public int InsertRoom(string ticket, Room aRoom)
		{
			if(IsTicketValid(ticket) == false)
			{
				return -1;
			}

			RoomDB aRoomDB = new RoomDB();
			int ret = aRoomDB.AddRoom(aRoom);
			return ret;
		}

		/// <summary>
		/// Room types travel as RoomType objects built from each row of the first table.
		/// </summary>
		[WebMethod]
		public RoomType[] GetRoomTypeList(string ticket)
		{
			if(IsTicketValid(ticket) == false)
			{
				return null;
			}

			RoomTypeDB aRoomTypeDB = new RoomTypeDB();
			DataSet ds = aRoomTypeDB.GetRoomTypeList();
			if(ds != null)
			{
				RoomType[] roomTypes= new RoomType[ds.Tables[0].Rows.Count];
				for(int i=0; i<ds.Tables[0].Rows.Count; i++)
				{
					roomTypes[i]= new RoomType(ds.Tables[0].Rows[i]);
				}
				return roomTypes;
			}
			else
			{
				return null;
			}
		}

		[WebMethod]
		public int UpdateRoom(string ticket, Room aRoom)
		{
			if(IsTicketValid(ticket) == false)
			{
				return -1;
			}

			RoomDB aRoomDB = new RoomDB();
			int ret = aRoomDB.UpdateRoom(aRoom);
			return ret;
		}

		[WebMethod]
		public int DeleteRoom(string ticket,int RoomID)
		{
			if(IsTicketValid(ticket) == false)
			{
				return -1;
			}

			RoomDB aRoomDB = new RoomDB();
			int ret = aRoomDB.DeleteRoom(RoomID);
			return ret;
		}

		/// <summary>
		/// Classroom filtering by floor is done in RoomDB; the conversion matches
		/// GetRoomListByFloor.
		/// </summary>
		[WebMethod]
		public Room[] GetClassRoomListByFloor(string ticket,int FloorID)
		{
			if(IsTicketValid(ticket) == false)
			{
				return null;
			}

			RoomDB aRoomDB = new RoomDB();
			DataSet ds = aRoomDB.GetClassRoomListByFloor(FloorID);
			if(ds != null)
			{
				Room[] rooms = new Room[ds.Tables[0].Rows.Count];
				for(int i=0; i<ds.Tables[0].Rows.Count; i++)
				{
					rooms[i]= new Room(ds.Tables[0].Rows[i]);
				}
				return rooms;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// SemesterID is forwarded with FloorID and RoomDB decides which rooms count as available;
		/// this method only maps rows to Room objects.
		/// </summary>
		[WebMethod]
		public Room[] GetAvaliableClassRoomListByFloor(string ticket,
			int FloorID, int SemesterID)
		{
			if(IsTicketValid(ticket) == false)
			{
				return null;
			}

			RoomDB aRoomDB = new RoomDB();
			DataSet ds = aRoomDB.GetAvaliableClassRoomListByFloor(FloorID, SemesterID);
			if(ds != null)
			{
				Room[] rooms = new Room[ds.Tables[0].Rows.Count];
				for(int i=0; i<ds.Tables[0].Rows.Count; i++)
				{
					rooms[i]= new Room(ds.Tables[0].Rows[i]);
				}
				return rooms;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Returns RoomDB's integer for the room, or -1 when the ticket is rejected.
		/// </summary>
		[WebMethod]
		public int GetRoomType(string ticket, int RoomID)
		{
			if(IsTicketValid(ticket) == false)
			{
				return -1;
			}
			RoomDB aRoomDB = new RoomDB();
			int ret = -1;
			ret = aRoomDB.GetRoomType(RoomID);
			return ret;
		}


		/// <summary>
		/// Only the type name is sent; RoomTypeDB.AddRoomType produces the returned integer.
		/// </summary>
		[WebMethod]
		public int InsertRoomType(string ticket, string Type)
		{
			if(IsTicketValid(ticket) == false)
			{
				return -1;
			}

			RoomTypeDB aRoomTypeDB = new RoomTypeDB();
			int ret = aRoomTypeDB.AddRoomType(Type);
			return ret;
		}

		/// <summary>
		/// Hands the whole RoomType to RoomTypeDB for the update.
		/// </summary>
		[WebMethod]
		public int UpdateRoomType(string ticket,RoomType aRoomType)
		{

			if(IsTicketValid(ticket) == false)
			{
				return -1;
			}

			RoomTypeDB aRoomTypeDB = new RoomTypeDB();
			int ret = aRoomTypeDB.UpdateRoomType(aRoomType);
			return ret;
		}

		/// <summary>
		/// All defects regardless of state, converted from the first table's rows.
		/// </summary>
		[WebMethod]
		public Defect[] GetAllDefectList(string ticket)
		{
			if(IsTicketValid(ticket) == false)
			{
				return null;
			}

			DefectDB aDefectDB = new DefectDB();
			DataSet ds = aDefectDB.GetAllDefectList();
			if(ds != null)
			{
				Defect[] defects = new Defect[ds.Tables[0].Rows.Count];
				for(int i=0; i<ds.Tables[0].Rows.Count; i++)
				{
					defects[i]= new Defect(ds.Tables[0].Rows[i]);
				}
				return defects;
			}
			else
			{
				return null;
			}
		}


		/// <summary>
		/// Which defects count as new is decided by DefectDB.GetNewDefectList.
		/// </summary>
		[WebMethod]
		public Defect[] GetNewDefectList(string ticket)
		{
			if(IsTicketValid(ticket) == false)
			{
				return null;
			}

			DefectDB aDefectDB = new DefectDB();
			DataSet ds = aDefectDB.GetNewDefectList();
			if(ds != null)
			{
				Defect[] defects = new Defect[ds.Tables[0].Rows.Count];
				for(int i=0; i<ds.Tables[0].Rows.Count; i++)
				{
					defects[i]= new Defect(ds.Tables[0].Rows[i]);
				}
				return defects;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Which defects count as fixed is decided by DefectDB.GetFixedDefectList.
		/// </summary>
		[WebMethod]
		public Defect[] GetFixedDefectList(string ticket)
		{
			if(IsTicketValid(ticket) == false)
			{
				return null;
			}

			DefectDB aDefectDB = new DefectDB();
			DataSet ds = aDefectDB.GetFixedDefectList();
			if(ds != null)
			{
				Defect[] defects = new Defect[ds.Tables[0].Rows.Count];
				for(int i=0; i<ds.Tables[0].Rows.Count; i++)
				{
					defects[i]= new Defect(ds.Tables[0].Rows[i]);
				}
				return defects;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Only the first row is used, so an empty first table throws IndexOutOfRangeException.
		/// </summary>
		[WebMethod]
		public Defect GetDefectDetails(string ticket, int DefectID)
		{
			if(IsTicketValid(ticket) == false)
			{
				return null;
			}

			DefectDB aDefectDB = new DefectDB();
			DataSet ds = aDefectDB.GetDefectDetails(DefectID);
			if(ds != null)
			{
				Defect defect = new Defect(ds.Tables[0].Rows[0]);
				return defect;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Calls DefectDB.AddNewDefect and returns its integer, or -1 for a rejected ticket.
		/// </summary>
		[WebMethod]
		public int InsertDefect(string ticket,Defect aDefect)
		{
			if(IsTicketValid(ticket) == false)
			{
				return -1;
			}
			
			DefectDB aDefectDB = new DefectDB();
			int ret = aDefectDB.AddNewDefect(aDefect);
			return ret;
		}

		[WebMethod]
		public int UpdateDefect(string ticket,Defect aDefect)
		{
			if(IsTicketValid(ticket) == false)
			{
				return -1;
			}
			
			DefectDB aDefectDB = new DefectDB();
			int ret = aDefectDB.UpdateDefect(aDefect);
			return ret;
		}

		/// <summary>
		/// ReservationDB returns a DataTable directly rather than a DataSet, so rows are read from
		/// dt without going through Tables[0]; how theDate's time of day is treated is left to that
		/// query.
		/// </summary>
		[WebMethod]
		public Reservation[] GetReservationByRoomDate(string ticket,int RoomID, DateTime theDate)
		{
			if(IsTicketValid(ticket) == false)
			{
				return null;
			}

			ReservationDB aReservationDB = new ReservationDB();
			DataTable dt = aReservationDB.GetReservationByRoomDate(RoomID, theDate);
			if(dt != null)
			{
				Reservation[] reservations = new Reservation[dt.Rows.Count];
				for(int i=0; i<dt.Rows.Count; i++)
				{
					reservations[i]= new Reservation(dt.Rows[i]);
				}
				return reservations;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Returns ReservationDB.AddReservation's integer, or -1 for a rejected ticket.
		/// </summary>
		[WebMethod]
		public int InsertReservation(string ticket,Reservation aReservation)
		{
			if(IsTicketValid(ticket) == false)
			{
				return -1;
			}
			
			ReservationDB aReservationDB = new ReservationDB();
			int ret = aReservationDB.AddReservation(aReservation);
			return ret;
		}

		[WebMethod]
		public int UpdateReservation(string ticket,Reservation aReservation)
		{
			if(IsTicketValid(ticket) == false)
			{
				return -1;
			}

			ReservationDB aReservationDB = new ReservationDB();
			int ret = aReservationDB.UpdateReservation(aReservation);
			return ret;
		}

		/// <summary>
		/// Cancellation goes through ReservationDB.CancelReservation by ID; this method adds only
		/// the ticket check.
		/// </summary>
		[WebMethod]
		public int CancelReservation(string ticket, int ReservationID)
		{
			if(IsTicketValid(ticket) == false)
			{
				return -1;
			}

			ReservationDB aReservationDB = new ReservationDB();
			int ret = aReservationDB.CancelReservation(ReservationID);
			return ret;
		}

		/// <summary>
		/// Like GetReservationByRoomDate, TimeDB hands back a DataTable, and each row becomes one
		/// Time entry.
		/// </summary>
		[WebMethod]
		public Time[] GetTimeList(string ticket)
		{
			if(IsTicketValid(ticket) == false)
			{
				return null;
			}

			TimeDB aTimeDB = new TimeDB();
			DataTable dt = aTimeDB.GetTimeList();

			if(dt != null)
			{
				Time[] time = new Time[dt.Rows.Count];
				for(int i=0; i<dt.Rows.Count; i++)
				{
					time[i]= new Time(dt.Rows[i]);
				}
				return time;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// A ticket passes only if the application cache holds an entry under that exact string, it
		/// decrypts to a forms ticket whose Name parses as an integer, and UserDB finds a row for
		/// that integer.
		/// </summary>
		private bool IsTicketValid(string ticket)
		{
			// The null test must come before the cache indexer, which throws on a null key.
			// Checking the cache first also rejects unknown strings before any decryption or
			// database call.
			if(ticket == null || Context.Cache[ticket]==null)
			{
				return false;
			}

			// Decrypt rebuilds the FormsAuthenticationTicket from the encrypted string. If Name is
			// not numeric, Int32.Parse throws FormatException, which reaches the client as a SOAP
			// fault rather than a false result.
			FormsAuthenticationTicket aFormsAuthenticationTicket = 
				FormsAuthentication.Decrypt(ticket);
			// valid name has been stored in the Name property
			int userID = Int32.Parse(aFormsAuthenticationTicket.Name);
		
			// A ticket that is cached and decrypts correctly is still rejected when GetUserInfo
			// returns no row for its user ID, such as for a user whose record no longer exists.
			UserDB aUserDB = new UserDB();
			DataRow drUser = aUserDB.GetUserInfo(userID);
			if(drUser != null)
			{
				return true;
			}
			return false;
		}
	}
}
