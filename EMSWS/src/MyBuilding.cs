/*
 * Holds one building read from a data row: its identity, number, name, area, year, floor count and
 * status. The row constructor copies columns in order, and the first read that fails is logged
 * while every later property keeps its default, so callers still get an object from a bad row.
 */
using System;
using System.Data;

namespace EMSWS
{
	/// <summary>
	/// Class MyBuilding with getter/setter.
	/// </summary>
	public class MyBuilding
	{
		#region Init function
		/// <summary>
		/// Initializes a new instance of the <see cref="MyBuilding"/> class.
		/// </summary>
		public MyBuilding()
		{
        }

        /// <summary>
        /// Initializes a new instance from the data row.
        /// </summary>
        /// <param name="dr">The data row.</param>
        public MyBuilding(System.Data.DataRow dr)
        {
            // Exceptions are caught rather than passed on, so a missing column or a null in a cast
            // field yields a partly filled building instead of an error.
            try
            {
                this.BuildingID = (int)dr["bu_id"];
                this.BuildingNumber = dr["bu_number"].ToString();
                this.BuildingName = dr["bu_name"].ToString();
                // Area and year go through ToString, so any column type is accepted and a database
                // null becomes an empty string rather than an exception.
                this.BuildingArea = dr["bu_area"].ToString();
                this.BuildingYear = dr["bu_year"].ToString();
                // The floor count comes from a column named noFloor, without the bu_ prefix, so
                // the row must carry that exact name; a null here also leaves BuildingStatus at 0.
                this.BuildingNumberOfFloor = (int)dr["noFloor"];
                this.BuildingStatus = (int)dr["bu_status"];
            }
            catch(Exception ex)
			{                
                // Only the message and stack trace are passed to the log, and the exception goes
                // no further.
                ALDA_Lib.LogError.Write(ex.Message + System.Environment.NewLine + ex.StackTrace);
			}
        }
        #endregion

		#region Member function
		private int _BuildingID;
		private string _BuildingNumber;
		private string _BuildingName;
		private string _BuildingArea;
        private string _BuildingYear;
        private int _BuildingNumberOfFloor;
        private int _BuildingStatus;

        public int BuildingID
        {
            get
            {
                return _BuildingID;
            }

            set
            {
                _BuildingID = value;
            }
        }
        
        public string BuildingNumber
        {
            get
            {
                return _BuildingNumber;
            }

            set
            {
                _BuildingNumber = value;
            }
        }
        
        public string BuildingName
        {
            get
            {
                return _BuildingName;
            }

            set
            {
                _BuildingName = value;
            }
        }

        public string BuildingArea
        {
            get
            {
                return _BuildingArea;
            }

            set
            {
                _BuildingArea = value;
            }
        }

        public string BuildingYear
        {
            get
            {
                return _BuildingYear;
            }

            set
            {
                _BuildingYear = value;
            }
        }

        public int BuildingNumberOfFloor
        {
            get
            {
                return _BuildingNumberOfFloor;
            }

            set
            {
                _BuildingNumberOfFloor = value;
            }
        }

        public int BuildingStatus
        {
            get
            {
                return _BuildingStatus;
            }

            set
            {
                _BuildingStatus = value;
            }
        }
		#endregion
	}
}
