/*
 * Holds one floor with its building ID, name, area, note and status, read from fl_ columns of a
 * DataRow. Integers are parsed from their text. Any exception is logged through
 * ALDA_Lib.LogError.Write and swallowed rather than passed to the caller.
 */
using System;

namespace EMSWS
{
    public class Floor
    {
        private int _FloorID;
        private string _FloorName;
        private string _FloorArea;
        private string _FloorNote;
        private int _FloorStatus;
        private int _FloorBuildingID;

        #region constructor
        public Floor()
        {
        }

        public Floor(System.Data.DataRow dr)
        {
            try
            {
                FloorID = Int32.Parse(dr["fl_id"].ToString());
                // The name comes from the fl_floor column. The name, area and note are kept as
                // text, so a DBNull in any of them becomes an empty string rather than an error.
                FloorName = dr["fl_floor"].ToString();
                FloorArea = dr["fl_area"].ToString();
                FloorNote = dr["fl_note"].ToString();
                FloorStatus = Int32.Parse(dr["fl_status"].ToString());
                // The building ID is read last, so a failure anywhere above leaves FloorBuildingID
                // at zero.
                FloorBuildingID = Int32.Parse(dr["fl_bu_id"].ToString());
            }
            catch (Exception exc)
            {
                ALDA_Lib.LogError.Write(exc.Message + "\r\n" + exc.StackTrace);
            }
        }
        #endregion
        #region Access
        public int FloorID
        {
            get { return _FloorID; }
            set { _FloorID = value; }
        }

        public string FloorName
        {
            get { return _FloorName; }
            set { _FloorName = value; }
        }

        public string FloorArea
        {
            get { return _FloorArea; }
            set { _FloorArea = value; }
        }

        public string FloorNote
        {
            get { return _FloorNote; }
            set { _FloorNote = value; }
        }

        public int FloorStatus
        {
            get { return _FloorStatus; }
            set { _FloorStatus = value; }
        }

        public int FloorBuildingID
        {
            get { return _FloorBuildingID; }
            set { _FloorBuildingID = value; }
        }
        #endregion
    }
}
