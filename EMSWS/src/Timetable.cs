/*
 * Holds one timetable row: its id, type, start and end week, note, class id and status, built
 * empty or from a DataRow with ti_ columns.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
using ALDA_Lib;

namespace EMSWS {
    public class Timetable {
        private int _TimetableID;
        private int _TimetableType;
        private int _TimetableStartWeek;
        private int _TimetableEndWeek;
        private string _TimetableNote;
        private int _TimetableClassID;
        private int _TimetableStatus;



        public Timetable() {

        }

        /// <summary>
        /// Each integer column is unboxed directly, so a DBNull in any of them throws. The catch
        /// logs it and leaves that property and every later one at 0 or null, and the partly filled
        /// object is still returned to the caller.
        /// </summary>
        public Timetable(DataRow dr) {
            try {
                TimetableID = (int)dr["ti_id"];
                TimetableType = (int)dr["ti_type"];
                // Start and end weeks are copied as stored; nothing checks that the start does not
                // come after the end.
                TimetableStartWeek = (int)dr["ti_staWeek"];
                TimetableEndWeek = (int)dr["ti_endWeek"];
                TimetableNote = (string)dr["ti_note"].ToString();
                TimetableClassID = (int)dr["ti_cl_id"];
                TimetableStatus = (int)dr["ti_status"];
            }
            catch (Exception ex) {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        public int TimetableID {
            get { return _TimetableID; }
            set { _TimetableID = value; }
        }

        public int TimetableType {
            get { return _TimetableType; }
            set { _TimetableType = value; }
        }

        public int TimetableStartWeek {
            get { return _TimetableStartWeek; }
            set { _TimetableStartWeek = value; }
        }

        public int TimetableEndWeek {
            get { return _TimetableEndWeek; }
            set { _TimetableEndWeek = value; }
        }

        public string TimetableNote {
            get { return _TimetableNote; }
            set { _TimetableNote = value; }
        }

        public int TimetableClassID {
            get { return _TimetableClassID; }
            set { _TimetableClassID = value; }
        }

        public int TimetableStatus {
            get { return _TimetableStatus; }
            set { _TimetableStatus = value; }
        }
    }
}
