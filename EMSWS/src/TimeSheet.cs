/*
 * Holds one period row as an id with start and end times kept as text, built empty or from a
 * DataRow.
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
    public class TimeSheet {
        private int _TimeSheetID;
        private string _TimeSheetStartTime;
        private string _TimeSheetEndTime;



        public TimeSheet() {

        }

        public TimeSheet(DataRow dr) {
            try {
                // Parsing the text of ts_id accepts any integer-valued column type, unlike a
                // direct cast. A DBNull gives an empty string and int.Parse throws; the error is
                // logged and all three properties stay unset.
                TimeSheetID = int.Parse(dr["ts_id"].ToString());
                TimeSheetStartTime = (string)dr["ts_staTime"].ToString();
                TimeSheetEndTime = (string)dr["ts_endTime"].ToString();
            }
            catch (Exception ex) {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        public int TimeSheetID {
            get { return _TimeSheetID; }
            set { _TimeSheetID = value; }
        }

        public string TimeSheetStartTime {
            get { return _TimeSheetStartTime; }
            set { _TimeSheetStartTime = value; }
        }

        public string TimeSheetEndTime {
            get { return _TimeSheetEndTime; }
            set { _TimeSheetEndTime = value; }
        }
    }
}
