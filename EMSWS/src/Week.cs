/*
 * Holds one weekday row as an id and a name, built empty or from a DataRow.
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
    public class Week {
        private int _WeekID;
        private string _WeekName;



        public Week() {

        }

        public Week(DataRow dr) {
            try {
                // wk_id is parsed from its text, so any integer-valued column type works. A DBNull
                // or non-numeric value throws; the error is logged and both properties are left
                // unset.
                WeekID = int.Parse(dr["wk_id"].ToString());
                WeekName = dr["wk_week"].ToString();
            }
            catch (Exception ex) {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        public int WeekID {
            get { return _WeekID; }
            set { _WeekID = value; }
        }

        public string WeekName {
            get { return _WeekName; }
            set { _WeekName = value; }
        }
    }
}
