/*
 * Holds two integers, ExchangeMin and ExchangeMax, with a text value, ExchangeText. Each instance
 * is built either empty or from a DataRow's sx_ columns.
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
    public class ScoreExchange
    {
        private int _ExchangeID;
        private int _ExchangeMin;
        private int _ExchangeMax;
        private string _ExchangeText;

        public ScoreExchange()
        {

        }
        /// <summary>
        /// The three int columns must be boxed ints. A DBNull or another type throws at that
        /// column, later fields stay at their defaults, and the error goes to
        /// ALDA_Lib.LogError.Write instead of the caller.
        /// </summary>
        public ScoreExchange(DataRow dr)
        {
            try
            {
                this.ExchangeID=(int)dr["sx_id"];
                this.ExchangeMin=(int)dr["sx_min"];
                this.ExchangeMax=(int)dr["sx_max"];
                // sx_text is read through ToString, so a null there becomes an empty string rather
                // than an error.
                this.ExchangeText=dr["sx_text"].ToString();
            }
            catch (Exception ex)
            {
                ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        public int ExchangeID
        {
            get { return _ExchangeID; }
            set { _ExchangeID = value; }
        }
        public int ExchangeMin
        {
            get { return _ExchangeMin; }
            set { _ExchangeMin = value; }
        }

        public int ExchangeMax
        {
            get { return _ExchangeMax; }
            set { _ExchangeMax = value; }
        }

        public string ExchangeText
        {
            get { return _ExchangeText; }
            set { _ExchangeText = value; }
        }
    }
}
