/*
 * Holds one score row as a plain object. The DataRow constructor copies seven columns into
 * properties, and the parameterless constructor leaves every field at its default for callers that
 * fill the properties themselves.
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
    public class Score
    {
        private int _ScoreID;
        private int _ScoreStudentID;
        private int _ScoreOfferID;
        private string _ScoreSemiFinal;
        private string _ScoreFinal;
        private double _ScoreTotal;
        private string _ScoreTotalText;

        public Score()
        {
           
        }
        /// <summary>
        /// Columns are read top to bottom. The int and double columns are unboxed directly, so a
        /// DBNull or a column of another numeric type throws at that point. Fields set before the
        /// failure keep their values, and the rest stay 0 or null.
        /// </summary>
        public Score(DataRow dr)
        {
            try
            {
                this.ScoreID=(int)dr["sc_id"];
                this.ScoreStudentID=(int)dr["sc_st_id"];
                this.ScoreOfferID=(int)dr["sc_of_id"];
                // ToString turns DBNull into an empty string, so these text columns never fail on
                // null.
                this.ScoreSemiFinal=dr["sc_sFinal"].ToString();
                this.ScoreFinal=dr["sc_final"].ToString();
                this.ScoreTotal=(double)dr["sc_total"];
                this.ScoreTotalText=dr["sc_totalText"].ToString();
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the caller still receives the
                // partly filled object.
                ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        public int ScoreID
        {
            get { return _ScoreID; }
            set { _ScoreID = value; }
        }
        public int ScoreStudentID
        {
            get { return _ScoreStudentID; }
            set { _ScoreStudentID = value; }
        }
        public int ScoreOfferID
        {
            get { return _ScoreOfferID; }
            set { _ScoreOfferID = value; }
        }
        public string ScoreSemiFinal
        {
            get { return _ScoreSemiFinal; }
            set { _ScoreSemiFinal = value; }
        }
        public string ScoreFinal
        {
            get { return _ScoreFinal; }
            set { _ScoreFinal = value; }
        }
        public double ScoreTotal
        {
            get { return _ScoreTotal; }
            set { _ScoreTotal = value; }
        }
        public string ScoreTotalText
        {
            get { return _ScoreTotalText; }
            set { _ScoreTotalText = value; }
        }
    }
}
