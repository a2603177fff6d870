/*
 * Loads one relative school row into a property bag. The ID and status are read as integers and
 * the twelve other columns as strings. The default constructor leaves every property unset, for
 * callers that assign them one by one. Any exception is logged and swallowed, so a caller can tell
 * a complete object from a partly filled one only by inspecting its values.
 */
using System;
using System.Web;
using System.Data;
namespace EMSWS
{
    public class RelativeSchool
    {
        private int _RelativeSchoolID;
        private string _RelativeSchoolNumber;
        private string _RelativeSchoolName;
        private string _RelativeSchoolAddress1;
        private string _RelativeSchoolAddress2;
        private string _RelativeSchoolPostCode;
        private string _RelativeSchoolPhone;
        private string _RelativeSchoolFax;
        private string _RelativeSchoolEmail;
        private string _RelativeSchoolWeb;
        private string _RelativeSchoolContact;
        private string _RelativeSchoolCPhone;
        private string _RelativeSchoolNote;
        private int _RelativeSchoolStatus;

        /// <summary>
        /// Default constructor
        /// </summary>
        public RelativeSchool()
        { }

        /// <summary>
        /// Constructor to initial the Relative School class with request Data Row
        /// </summary>
        /// <param name="dr">Data Row of Relative School</param>
        public RelativeSchool(DataRow dr)
        {
            // Assignments run top to bottom, and the first one to throw ends the read. Every
            // property after it stays null or 0.
            try
            {
                // rs_id is read through its string form. A DBNull ID becomes an empty string, and
                // int.Parse throws before anything else is set.
                this.RelativeSchoolID = int.Parse(dr["rs_id"].ToString());
                // The number is kept as the column's text without numeric parsing, so any
                // non-digit characters in rs_number are kept as they are.
                this.RelativeSchoolNumber = dr["rs_number"].ToString();
                this.RelativeSchoolName = dr["rs_name"].ToString();
                this.RelativeSchoolAddress1 = dr["rs_address1"].ToString();
                this.RelativeSchoolAddress2 = dr["rs_address2"].ToString();
                this.RelativeSchoolPostCode = dr["rs_pcode"].ToString();
                this.RelativeSchoolPhone = dr["rs_phone"].ToString();
                this.RelativeSchoolFax = dr["rs_fax"].ToString();
                this.RelativeSchoolEmail = dr["rs_email"].ToString();
                this.RelativeSchoolWeb = dr["rs_web"].ToString();
                this.RelativeSchoolContact = dr["rs_contact"].ToString();
                // rs_cphone is stored in its own property, separate from the rs_phone value read
                // above.
                this.RelativeSchoolCPhone = dr["rs_cphone"].ToString();
                this.RelativeSchoolNote = dr["rs_note"].ToString();
                // Status is the last column read. If it is null or non-numeric, every other
                // property is already set and only status stays 0.
                this.RelativeSchoolStatus = int.Parse(dr["rs_status"].ToString());
            }
            catch (Exception c)
            {
                // The message and stack trace are written with a CRLF between them, and nothing is
                // rethrown.
                ALDA_Lib.LogError.Write(c.Message + "\r\n" + c.StackTrace);
            }
        }

        public int RelativeSchoolID
        {
            get { return _RelativeSchoolID; }
            set { _RelativeSchoolID = value; }
        }
        /// <summary>
        /// Stored as a string, not an integer, unlike RelativeSchoolID.
        /// </summary>
        public string RelativeSchoolNumber
        {
            get { return _RelativeSchoolNumber; }
            set { _RelativeSchoolNumber = value; }
        }
        public string RelativeSchoolName
        {
            get { return _RelativeSchoolName; }
            set { _RelativeSchoolName = value; }
        }
        public string RelativeSchoolAddress1
        {
            get { return _RelativeSchoolAddress1; }
            set { _RelativeSchoolAddress1 = value; }
        }
        public string RelativeSchoolAddress2
        {
            get { return _RelativeSchoolAddress2; }
            set { _RelativeSchoolAddress2 = value; }
        }
        public string RelativeSchoolPostCode
        {
            get { return _RelativeSchoolPostCode; }
            set { _RelativeSchoolPostCode = value; }
        }
        public string RelativeSchoolPhone
        {
            get { return _RelativeSchoolPhone; }
            set { _RelativeSchoolPhone = value; }
        }
        public string RelativeSchoolFax
        {
            get { return _RelativeSchoolFax; }
            set { _RelativeSchoolFax = value; }
        }
        public string RelativeSchoolEmail
        {
            get { return _RelativeSchoolEmail; }
            set { _RelativeSchoolEmail = value; }
        }
        public string RelativeSchoolWeb
        {
            get { return _RelativeSchoolWeb; }
            set { _RelativeSchoolWeb = value; }
        }
        public string RelativeSchoolContact
        {
            get { return _RelativeSchoolContact; }
            set { _RelativeSchoolContact = value; }
        }
        public string RelativeSchoolCPhone
        {
            get { return _RelativeSchoolCPhone; }
            set { _RelativeSchoolCPhone = value; }
        }
        public string RelativeSchoolNote
        {
            get { return _RelativeSchoolNote; }
            set { _RelativeSchoolNote = value; }
        }
        public int RelativeSchoolStatus
        {
            get { return _RelativeSchoolStatus; }
            set { _RelativeSchoolStatus = value; }
        }
    }
}
