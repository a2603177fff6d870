/*
 * Maps one joined data row about an offer onto a plain property bag. The DataRow constructor reads
 * each column as text, parses the numeric ones with int.Parse and copies the rest as strings. The
 * parameterless constructor leaves every member at its default, for callers that fill the
 * properties themselves. The subject and teacher names come from columns outside the of_ prefix,
 * so the row must come from a query that joins those names in. A failure while reading is logged
 * and swallowed, so the caller still gets an object, possibly only partly filled.
 */
using System;
using System.Web;
using System.Data;
namespace EMSWS
{
    public class Offer
    {
        private int _OfferID;
        private int _OfferClassID;
        private int _OfferSubjectID;
        private string _OfferSubjectName;
        private int _OfferTeacherID;
        private string _OfferTeacherName;
        private int _OfferMinHour;
        private string _OfferNote;
        private int _OfferStatus;
        private string _OfferFilePath;
        private string _OfferFileName;
        private int _OfferAlert;
        private int _OfferAlertLevel;
        private string _OfferType;
        private int _OfferCompulsory;

        public Offer()
        {
            // Default constructor
        }

        /// <summary>
        /// Constructor to initial the offer class with request Data Row
        /// </summary>
        /// <param name="dr">Data Row of Offer</param>
        public Offer(DataRow dr)
        {
            // Fields are filled in the order written. If a column is missing or will not parse,
            // control jumps to the catch: earlier properties keep what was read, and every later
            // one keeps its default of 0 or null.
            try
            {
                // A DBNull column turns into an empty string through ToString, and int.Parse
                // rejects that, so a null ID ends the whole read here before anything is set.
                this.OfferID = int.Parse(dr["of_id"].ToString());
                this.OfferClassID = int.Parse(dr["of_cl_id"].ToString());
                this.OfferSubjectID = int.Parse(dr["of_su_id"].ToString());
                this.OfferSubjectName = dr["su_name"].ToString();
                this.OfferTeacherID = int.Parse(dr["of_em_id"].ToString());
                // Only a positive teacher ID reads em_name. For example, of_em_id 0 or -1 gives
                // the teacher name "Un-Assigned" without touching em_name.
                if (this.OfferTeacherID > 0)
                {
                    this.OfferTeacherName = dr["em_name"].ToString();
                }
                else 
                {
                    this.OfferTeacherName = "Un-Assigned";
                }
                this.OfferMinHour = int.Parse(dr["of_minHour"].ToString());
                this.OfferNote = dr["of_note"].ToString();
                this.OfferStatus = int.Parse(dr["of_status"].ToString());
                this.OfferFilePath = dr["of_filePath"].ToString();
				this.OfferFileName = dr["of_fileName"].ToString();
                this.OfferAlert = int.Parse(dr["of_alert"].ToString());
                this.OfferAlertLevel = int.Parse(dr["of_alertLevel"].ToString());
                this.OfferType = dr["of_type"].ToString();
                this.OfferCompulsory = int.Parse(dr["of_compulsory"].ToString());
            }
            catch (Exception c)
            {
                // The error is written to the log with its stack trace and not rethrown, so the
                // constructor returns normally even after a failed read.
                ALDA_Lib.LogError.Write(c.Message + "\r\n" + c.StackTrace);
            }
        }

        public int OfferID
        {
            get { return _OfferID; }
            set { _OfferID = value; }
        }
        public int OfferClassID
        {
            get { return _OfferClassID; }
            set { _OfferClassID = value; }
        }
        public int OfferSubjectID
        {
            get { return _OfferSubjectID; }
            set { _OfferSubjectID = value; }
        }
        public string OfferSubjectName
        {
            get { return _OfferSubjectName; }
            set { _OfferSubjectName = value; }
        }
        public int OfferTeacherID
        {
            get { return _OfferTeacherID; }
            set { _OfferTeacherID = value; }
        }
        /// <summary>
        /// After the DataRow constructor, this holds the joined em_name for a positive
        /// OfferTeacherID and the text "Un-Assigned" otherwise.
        /// </summary>
        public string OfferTeacherName
        {
            get { return _OfferTeacherName; }
            set { _OfferTeacherName = value; }
        }
        public int OfferMinHour
        {
            get { return _OfferMinHour; }
            set { _OfferMinHour = value; }
        }
        public string OfferNote
        {
            get { return _OfferNote; }
            set { _OfferNote = value; }
        }
        public int OfferStatus
        {
            get { return _OfferStatus; }
            set { _OfferStatus = value; }
        }
        public string OfferFilePath
        {
            get { return _OfferFilePath; }
            set { _OfferFilePath = value; }
        }
        public string OfferFileName
        {
            get { return _OfferFileName; }
            set { _OfferFileName = value; }
        }
        public int OfferAlert
        {
            get { return _OfferAlert; }
            set { _OfferAlert = value; }
        }
        public int OfferAlertLevel
        {
            get { return _OfferAlertLevel; }
            set { _OfferAlertLevel = value; }
        }
        public string OfferType
        {
            get { return _OfferType; }
            set { _OfferType = value; }
        }
        public int OfferCompulsory
        {
            get { return _OfferCompulsory; }
            set { _OfferCompulsory = value; }
        }
    }
}
