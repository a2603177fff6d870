/*
 * Holds one study row that ties a student ID to a class ID and a room ID. It also carries status,
 * flag, print and reg integers; note, message and type text; a double discount; an optional
 * registration date; and a decimal total score. The constructor reads sd_ columns in order and
 * logs the first failing conversion without rethrowing it.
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
    public class Study
    {
        private int _StudyID;
        private int _StudyStudentID;
        private int _StudyClassID;
        private int _StudyStatus;
        private int _StudyFlag;
        private string _StudyNote;
        private string _StudyMessage;
        private int _StudyPrint;
        private string _StudyType;
        private int _StudyRoomID;
        private double _StudyDiscount;
        private int _StudyReg;
        private DateTime _StudyRegDate;
        private decimal _TotalScore;

        public Study()
        {
            
        }
        /// <summary>
        /// Every numeric column is unboxed directly, so each needs exactly int, double or decimal.
        /// For example, an sd_discount stored as decimal throws InvalidCastException and leaves
        /// StudyDiscount onward at their defaults.
        /// </summary>
        public Study(DataRow dr)
        {
            try
            {
                this.StudyID=(int)dr["sd_id"];
                this.StudyStudentID=(int)dr["sd_st_id"];
                this.StudyClassID=(int)dr["sd_cl_id"];
                this.StudyStatus=(int)dr["sd_status"];
                this.StudyFlag=(int)dr["sd_flag"];
                this.StudyNote=dr["sd_note"].ToString();
                this.StudyMessage=dr["sd_message"].ToString();
                this.StudyPrint=(int)dr["sd_print"];
                this.StudyType=dr["sd_type"].ToString();
                this.StudyRoomID=(int)dr["sd_ro_id"];
                this.StudyDiscount=(double)dr["sd_discount"];
                this.StudyReg=(int)dr["sd_reg"];
                // The emptiness test catches DBNull, whose text is empty. A non-null value is then
                // unboxed, so the column must already be a DateTime rather than text.
                if (dr["sd_regDate"].ToString() != "")
                    this.StudyRegDate = (DateTime)dr["sd_regDate"];
                // TotalScore is read after the optional date, so a null date does not stop it from
                // being set. A null sd_totalScore does throw.
                this.TotalScore = (decimal)dr["sd_totalScore"];
            }
            catch (Exception ex)
            {
                ALDA_Lib.LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        public int StudyID
        {
            get { return _StudyID; }
            set { _StudyID = value; }

        }
        public int StudyStudentID
        {
            get { return _StudyStudentID; }
            set { _StudyStudentID = value; }

        }
        public int StudyClassID
        {
            get { return _StudyClassID; }
            set { _StudyClassID = value; }

        }
        public int StudyStatus
        {
            get { return _StudyStatus; }
            set { _StudyStatus = value; }

        }
        public int StudyFlag
        {
            get { return _StudyFlag; }
            set { _StudyFlag = value; }

        }
        public string StudyNote
        {
            get { return _StudyNote; }
            set { _StudyNote = value; }

        }
        public string StudyMessage
        {
            get { return _StudyMessage; }
            set { _StudyMessage = value; }

        }
        public int StudyPrint
        {
            get { return _StudyPrint; }
            set { _StudyPrint = value; }

        }
        public string StudyType
        {
            get { return _StudyType; }
            set { _StudyType = value; }
        }
        public int StudyRoomID
        {
            get { return _StudyRoomID; }
            set { _StudyRoomID = value; }
        }
        public double StudyDiscount
        {
            get { return _StudyDiscount; }
            set { _StudyDiscount = value; }
        }
        public int StudyReg
        {
            get { return _StudyReg; }
            set { _StudyReg = value; }

        }
        public DateTime StudyRegDate
        {
            get { return _StudyRegDate; }
            set { _StudyRegDate = value; }

        }
        public decimal TotalScore
        {
            get { return _TotalScore; }
            set { _TotalScore = value; }

        }
    }
}
