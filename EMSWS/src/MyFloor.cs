/*
 * Holds one floor read from a data row, including its area, room count, status and the fl_bu_id
 * value that ties it to a building. The reads run in order inside one try block, so a failure
 * stops the copy, is logged, and leaves later properties at their defaults.
 */
using System;
using System.Data;

namespace EMSWS
{
	/// <summary>
	/// MyFloor with getter/setter methods.
	/// </summary>
	public class MyFloor
	{
		#region Init function
		/// <summary>
		/// Initializes a new instance of the <see cref="MyFloor"/> class.
		/// </summary>
		public MyFloor()
		{
        }

        /// <summary>
        /// Initializes a new instance from the data row.
        /// </summary>
        /// <param name="dr">The data row.</param>
        public MyFloor(System.Data.DataRow dr)
        {
            try
            {
                this.FloorID = (int)dr["fl_id"];
                this.FloorName = dr["fl_floor"].ToString();
                // Area is read as text, so a null area becomes an empty string instead of stopping
                // construction.
                this.FloorArea = dr["fl_area"].ToString();
                // noRoom has no fl_ prefix and must be present under that name; if it is null the
                // cast throws, and FloorStatus and FloorBuildingID stay 0.
                this.FloorNumberOfRoom = (int)dr["noRoom"];
                this.FloorStatus = (int)dr["fl_status"];
                // FloorBuildingID takes fl_bu_id as it stands, and nothing here checks that such a
                // building exists.
                this.FloorBuildingID = (int)dr["fl_bu_id"];
            }

            catch (Exception ex)
            {
                // The error is logged and swallowed, so the caller cannot tell a floor that failed
                // halfway from one that was read in full.
                ALDA_Lib.LogError.Write(ex.Message + System.Environment.NewLine + ex.StackTrace);
            }
        }
        #endregion

		#region Member function
		private int _FloorID;
		private string _FloorName;
		private string _FloorArea;
        private int _FloorNumberOfRoom;
        private int _FloorStatus;
        private int _FloorBuildingID;

        public int FloorID
        {
            get
            {
                return _FloorID;
            }

            set
            {
                _FloorID = value;
            }
        }
        
        public string FloorName
        {
            get
            {
                return _FloorName;
            }

            set
            {
                _FloorName = value;
            }
        }

        public string FloorArea
        {
            get
            {
                return _FloorArea;
            }

            set
            {
                _FloorArea = value;
            }
        }

        public int FloorNumberOfRoom
        {
            get
            {
                return _FloorNumberOfRoom;
            }

            set
            {
                _FloorNumberOfRoom = value;
            }
        }

        public int FloorStatus
        {
            get
            {
                return _FloorStatus;
            }

            set
            {
                _FloorStatus = value;
            }
        }

        public int FloorBuildingID
        {
            get
            {
                return _FloorBuildingID;
            }

            set
            {
                _FloorBuildingID = value;
            }
        }
		#endregion
	}
}
