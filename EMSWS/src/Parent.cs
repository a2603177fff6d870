/*
 * Copies one data row about a parent into a property bag, with one constructor for an empty object
 * and one for loading from a row. The row constructor reads columns in a fixed order. It parses
 * pa_id, pa_primary and pa_status as integers and takes every other column as its string form, so
 * a null text column becomes an empty string rather than null. A failure at any column is logged
 * and swallowed, which returns an object filled only up to the column that failed.
 */
using System;
using System.Web;
using System.Data;
namespace EMSWS
{
    /// <summary>
    /// This class for parent 
    /// </summary>
    public class Parent
    {
        private int _ParentID;
        private string _ParentTitle;
        private string _ParentName;
        private int _ParentPrimary;
        private string _ParentOccupation;
        private string _ParentRelation;
        private string _ParentAddress1;
        private string _ParentAddress2;
        private string _ParentPCode;
        private string _ParentCompany;
        private string _ParentHomePhone;
        private string _ParentWorkPhone;
        private string _ParentMobile;
        private string _ParentEmail;
        private string _ParentNote;
        private int _ParentStatus;

        /// <summary>
        /// Default the constructor
        /// </summary>
        public Parent()
        { }

        /// <summary>
        /// Constructor to initial the parent class with request Data Row
        /// </summary>
        /// <param name="dr">Data Row of Parent</param>
        public Parent(DataRow dr)
        {
            // Order matters here. An exception at any line skips all the assignments after it,
            // leaving those properties null or 0.
            try
            { 
              // Because int.Parse works on the string form, both an integer column and a text
              // column holding digits are accepted. A DBNull value becomes an empty string and
              // throws, which stops the read at the first property.
              this.ParentID=int.Parse(dr["pa_id"].ToString());
              this.ParentTitle = dr["pa_title"].ToString();
              this.ParentName = dr["pa_name"].ToString();
              // pa_primary is parsed as a whole number. A null here throws and leaves everything
              // from ParentOccupation onward unset.
              this.ParentPrimary = int.Parse(dr["pa_primary"].ToString());
              this.ParentOccupation = dr["pa_occupation"].ToString();
              this.ParentRelation = dr["pa_relation"].ToString();
              this.ParentAddress1 = dr["pa_address1"].ToString();
              this.ParentAddress2 = dr["pa_address2"].ToString();
              this.ParentPCode = dr["pa_pcode"].ToString();
              this.ParentCompany = dr["pa_company"].ToString();
              this.ParentHomePhone = dr["pa_hphone"].ToString();
              this.ParentWorkPhone = dr["pa_wphone"].ToString();
              this.ParentMobile = dr["pa_mphone"].ToString();
              this.ParentEmail = dr["pa_email"].ToString();
              this.ParentNote = dr["pa_note"].ToString();
              // ParentStatus is the last column read. A row that fails here has all other
              // properties filled, with status still 0.
              this.ParentStatus = int.Parse(dr["pa_status"].ToString());
            }
            catch (Exception c)
            {
                // Logs the message and stack trace joined by a CRLF and does not rethrow, so the
                // caller receives the partly filled object.
                ALDA_Lib.LogError.Write(c.Message + "\r\n" + c.StackTrace);
            }
        }

        public int ParentID
        {
            get { return _ParentID; }
            set { _ParentID = value; }
        }
        public string ParentTitle
        {
            get { return _ParentTitle; }
            set { _ParentTitle = value; }
        }
        public string ParentName
        {
            get { return _ParentName; }
            set { _ParentName = value; }
        }
        /// <summary>
        /// Holds whatever integer pa_primary held; nothing here gives particular values a meaning
        /// or limits their range.
        /// </summary>
        public int ParentPrimary
        {
            get { return _ParentPrimary; }
            set { _ParentPrimary = value; }
        }
        public string ParentOccupation
        {
            get { return _ParentOccupation; }
            set { _ParentOccupation = value; }
        }
        public string ParentRelation
        {
            get { return _ParentRelation; }
            set { _ParentRelation = value; }
        }
        public string ParentAddress1
        {
            get { return _ParentAddress1; }
            set { _ParentAddress1 = value; }
        }
        public string ParentAddress2
        {
            get { return _ParentAddress2; }
            set { _ParentAddress2 = value; }
        }
        public string ParentPCode
        {
            get { return _ParentPCode; }
            set { _ParentPCode = value; }
        }
        public string ParentCompany
        {
            get { return _ParentCompany; }
            set { _ParentCompany = value; }
        }
        public string ParentHomePhone
        {
            get { return _ParentHomePhone; }
            set { _ParentHomePhone = value; }
        }
        public string ParentWorkPhone
        {
            get { return _ParentWorkPhone; }
            set { _ParentWorkPhone = value; }
        }
        public string ParentMobile
        {
            get { return _ParentMobile; }
            set { _ParentMobile = value; }
        }
        public string ParentEmail
        {
            get { return _ParentEmail; }
            set { _ParentEmail = value; }
        }
        public string ParentNote
        {
            get { return _ParentNote; }
            set { _ParentNote = value; }
        }
        public int ParentStatus
        {
            get { return _ParentStatus; }
            set { _ParentStatus = value; }
        }
    } // End class Parent
}
