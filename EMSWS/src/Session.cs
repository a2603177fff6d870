/*
 * Holds one session row that links an offer ID to a day ID and a time-sheet ID. Start and end
 * times are kept as text, and the object is built empty or from the sn_ columns of a DataRow.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace EMSWS
{
    public class Session
    {
        private int _SessionID;
        private int _SessionDayID;
        private int _SessionTimeSheetID;
        private string _SessionStaTime;
        private string _SessionEndTime;
        private int _SessionOfferID;
        public Session()
        {
           
        }

        /// <summary>
        /// Four int columns are unboxed directly, and the two times go through ToString. A DBNull
        /// in an int column throws. Because sn_of_id is read last, a null there leaves every other
        /// field filled and only SessionOfferID at 0.
        /// </summary>
        public Session(DataRow dr)
        {
            try
            {
                this.SessionID=(int)dr["sn_id"];
                this.SessionDayID=(int)dr["sn_dy_id"];
                this.SessionTimeSheetID=(int)dr["sn_ts_id"];
                // Times stay as text, in whatever form ToString gives for the column's type, so no
                // time parsing happens here.
                this.SessionStaTime=dr["sn_staTime"].ToString();
                this.SessionEndTime=dr["sn_endTime"].ToString();
                this.SessionOfferID=(int)dr["sn_of_id"];
            }
            catch (Exception ex)
            {
                ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        public int SessionID
        {
            get { return _SessionID; }
            set { _SessionID = value; }

        }
        public int SessionDayID
        {
            get { return _SessionDayID; }
            set { _SessionDayID = value; }

        }
        public int SessionTimeSheetID
        {
            get { return _SessionTimeSheetID; }
            set { _SessionTimeSheetID = value; }

        }
        public string SessionStaTime
        {
            get { return _SessionStaTime; }
            set { _SessionStaTime = value; }

        }
        public string SessionEndTime
        {
            get { return _SessionEndTime; }
            set { _SessionEndTime = value; }

        }
        public int SessionOfferID
        {
            get { return _SessionOfferID; }
            set { _SessionOfferID = value; }

        }
    }
}
