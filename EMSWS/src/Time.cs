/*
 * Holds one time-slot row as an id and its time text, built empty or from a DataRow.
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
    public class Time {
        private int _TimeID;
        private string _TimeTime;



        public Time() {

        }

        /// <summary>
        /// tm_id must unbox as int, or the exception is logged and TimeID stays 0; tm_time is read
        /// through ToString, so any column type becomes text.
        /// </summary>
        public Time(DataRow dr) {
            try {
                TimeID = (int)dr["tm_id"];
                TimeTime = (string)dr["tm_time"].ToString();
            }
            catch (Exception ex) {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        public int TimeID {
            get { return _TimeID; }
            set { _TimeID = value; }
        }

        public string TimeTime {
            get { return _TimeTime; }
            set { _TimeTime = value; }
        }
    }
}
