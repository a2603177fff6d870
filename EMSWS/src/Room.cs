/*
 * Loads one room row into a property bag. Most integer columns are unboxed directly, but the floor
 * and building IDs are parsed from their string forms. Any failure is logged and swallowed,
 * leaving the failing property and all later ones at their defaults.
 */
using System;
using System.Web;
using System.Data;
namespace EMSWS
{
    /// <summary>
    /// This class for room 
    /// </summary>
    public class Room
    {
        private int _RoomID;
        private string _RoomNumber;
        private string _RoomName;
        private string _RoomArea;
        private int _RoomTypeID;
        private int _RoomMax;
        private string _RoomPhone;
        private int _RoomFloorID;
        private int _RoomBuildingID;
        private string _RoomNote;
        private int _RoomStatus;

        /// <summary>
        /// Default the constructor
        /// </summary>
        public Room()
        { }

        /// <summary>
        /// Constructor to initial the rool class with request Data Row
        /// </summary>
        /// <param name="dr">Data Row of room</param>
        public Room(DataRow dr)
        {
            try
            {
                // Unboxing with (int) needs a boxed Int32, so ro_id, ro_rt_id, ro_max and
                // ro_status must be integer columns without nulls.
                this.RoomID = (int)dr["ro_id"];
                this.RoomNumber = dr["ro_number"].ToString();
                this.RoomName = dr["ro_name"].ToString();
                // The area is kept as the column's text and is not parsed as a number.
                this.RoomArea = dr["ro_area"].ToString();
                this.RoomTypeID = (int)dr["ro_rt_id"];
                this.RoomMax = (int)dr["ro_max"];
                this.RoomPhone = dr["ro_phone"].ToString();
                // Floor and building IDs go through int.Parse on their string form. They accept
                // any integer column type or digit text, but they throw on null.
                this.RoomFloorID = int.Parse(dr["ro_fl_id"].ToString());
                this.RoomBuildingID = int.Parse(dr["ro_bu_id"].ToString());
                this.RoomNote = dr["ro_note"].ToString();
                // Status is read last. A null here leaves every other property set and status at
                // 0.
                this.RoomStatus = (int)dr["ro_status"];
            }
            catch(Exception c)
            {
                ALDA_Lib.LogError.Write(c.Message + "\r\n" + c.StackTrace);
            }
        }

        public int RoomID
        {
            get { return _RoomID;}
            set { _RoomID = value;}
        }
        public string RoomNumber
        {
            get { return _RoomNumber;}
            set { _RoomNumber = value;}
        }
        public string RoomName 
        { 
            get { return _RoomName;}
            set { _RoomName = value;}
        }
        public string RoomArea 
        {
            get { return _RoomArea;}
            set { _RoomArea = value;}
        }
        public int RoomTypeID 
        {
            get { return _RoomTypeID;}
            set { _RoomTypeID = value;}
        }
        /// <summary>
        /// Holds ro_max as read; nothing here checks it against any other value.
        /// </summary>
        public int RoomMax 
        {
            get { return _RoomMax;}
            set { _RoomMax = value;}
        }
        public string RoomPhone 
        {
            get { return _RoomPhone;}
            set { _RoomPhone = value;}
        }
        public int RoomFloorID 
        {
            get { return _RoomFloorID;}
            set { _RoomFloorID = value;}
        }
        public int RoomBuildingID
        {
            get { return _RoomBuildingID;}
            set { _RoomBuildingID = value;}
        }
        public string RoomNote 
        {
            get { return _RoomNote;}
            set { _RoomNote = value;}
        }
        public int RoomStatus 
        {
            get { return _RoomStatus;}
            set { _RoomStatus = value;}
        }
    }// End class Room
}
