/*
 * Defines plain data records for buildings, floors, rooms, room types, reservations, defects and
 * times, shaped for XmlSerializer under one shared XML namespace. The classes have no methods,
 * only public fields. Several hold integer fields named after another class's ID field, such as
 * RoomBuildingID, FloorBuildingID and ReservationRoomID.
 */
using System;
using System.Xml.Serialization;

namespace TELLERA.BuildingWR
{
    /// <summary>
    /// XmlSerializer maps each public field to an element named after it, in this namespace.
    /// Renaming a field or changing the namespace means incoming elements no longer match, and the
    /// affected fields keep their defaults.
    /// </summary>
    [XmlTypeAttribute(Namespace="http://www.torveZa.com")]
    public class Building
    {
        public int BuildingID;
        public string BuildingNumber;
        public string BuildingName;
        /// <summary>
        /// Area and year are strings, so the serializer does no numeric or date parsing on them and
        /// keeps the element text as it arrives.
        /// </summary>
        public string BuildingArea;
        public string BuildingYear;
        public string BuildingNote;
        /// <summary>
        /// An int with no enum, so the values it holds are not named here; an absent element leaves
        /// it at 0.
        /// </summary>
        public int BuildingStatus;
    }

    [XmlTypeAttribute(Namespace="http://www.torveZa.com")]
    public class Time
    {
        public int TimeID;
        /// <summary>
        /// Stored as a string rather than a DateTime, so no date format is applied when it is read
        /// or written.
        /// </summary>
        public string TimeTime;
    }

    [XmlTypeAttribute(Namespace="http://www.torveZa.com")]
    public class Reservation
    {
        public int ReservationID;
        public string ReservationCode;
        public int ReservationRoomID;
        public int ReservationEmployeeID;
        public string ReservationBookBy;
        /// <summary>
        /// This field cannot be null, so a missing date element leaves it at DateTime.MinValue.
        /// </summary>
        public DateTime ReservationBookDate;
        public DateTime ReservationStartDateTime;
        public DateTime ReservationEndDateTime;
        /// <summary>
        /// Nothing here derives the duration from the start and end times, so a writer has to set
        /// all three.
        /// </summary>
        public double ReservationDuration;
        public string ReservationType;
        public string ReservationCustomer;
        public int ReservationOffer;
        /// <summary>
        /// As a decimal, a value such as 1250.50 round-trips through XML text without binary
        /// rounding.
        /// </summary>
        public decimal ReservationRent;
        public string ReservationNote;
    }

    [XmlTypeAttribute(Namespace="http://www.torveZa.com")]
    public class Defect
    {
        public int DefectID;
        public string DefectDescription;
        public string DefectFixReport;
        public DateTime DefectCreateDate;
        public int DefectCreatedBy;
        /// <summary>
        /// Serialized separately from the integer DefectCreatedBy; nothing here keeps the two in
        /// step.
        /// </summary>
        public string CreatedBy;
        public DateTime DefectModifyDate;
        public int DefectModifiedBy;
        public string ModifiedBy;
        public int DefectPriority;
        public int DefectStatus;
    }

    [XmlTypeAttribute(Namespace="http://www.torveZa.com")]
    public class RoomType
    {
        public int RoomTypeID;
        public string RoomTypeName;
        public decimal RoomTypeRent;
    }

    [XmlTypeAttribute(Namespace="http://www.torveZa.com")]
    public class Room
    {
        public int RoomID;
        public string RoomNumber;
        public string RoomName;
        public string RoomArea;
        public int RoomTypeID;
        public int RoomMax;
        public string RoomPhone;
        public int RoomFloorID;
        public int RoomBuildingID;
        public string RoomNote;
        public int RoomStatus;
    }

	/// <summary>
	/// Unlike Floor, this class has FloorNumberOfRoom and no FloorNote; the different type name
	/// keeps the two distinct in the namespace.
	/// </summary>
	[XmlTypeAttribute(Namespace = "http://www.torveZa.com")]
	public class MyFloor
	{
		public int FloorID;
		public string FloorName;
		public string FloorArea;
		public int FloorNumberOfRoom;
		public int FloorStatus;
		public int FloorBuildingID;
	}

    [XmlTypeAttribute(Namespace="http://www.torveZa.com")]
    public class Floor
    {
        public int FloorID;
        public string FloorName;
        public string FloorArea;
        public string FloorNote;
        public int FloorStatus;
        public int FloorBuildingID;
    }

	/// <summary>
	/// Mirrors Building but replaces BuildingNote with BuildingNumberOfFloor.
	/// </summary>
	[XmlTypeAttribute(Namespace = "http://www.torveZa.com")]
	public class MyBuilding
	{
		public int BuildingID;
		public string BuildingNumber;
		public string BuildingName;
		public string BuildingArea;
		public string BuildingYear;
		public int BuildingNumberOfFloor;
		public int BuildingStatus;
	}

}
