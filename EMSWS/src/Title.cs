/*
 * Holds one title row as an id and a name, built empty or from a DataRow.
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
    public class Title {
        private int _TitleID;
        private string _TitleName;



        public Title() {

        }

        public Title(DataRow dr) {
            try {
                // tl_id is parsed from its text, so any integer-valued column type works. A DBNull
                // or non-numeric value makes int.Parse throw, which is logged and leaves both
                // properties unset.
                TitleID = int.Parse(dr["tl_id"].ToString());
                TitleName = dr["tl_title"].ToString();
            }
            catch (Exception ex) {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        public int TitleID {
            get { return _TitleID; }
            set { _TitleID = value; }
        }

        public string TitleName {
            get { return _TitleName; }
            set { _TitleName = value; }
        }
    }
}
