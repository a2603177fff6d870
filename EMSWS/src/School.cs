/*
 * Loads one row of school settings from co_ columns into a property bag; unlike the other row
 * classes, it carries no ID. The two license columns are passed through
 * ALDA_Lib.DataProtection.UnprotectData, and the properties hold whatever that call returns rather
 * than the stored text. The type, semester display, email enable and SMS enable values are unboxed
 * as integers, so those columns must be non-null Int32 values. Any failure is logged and
 * swallowed, leaving later properties unset.
 */
using System;
using System.Web;
using System.Data;
namespace EMSWS
{
    /// <summary>
    /// This class for school 
    /// </summary>
    public class School
    {
        private string _SchoolName;         // Name of school;
        private string _SchoolAddress1;     // Address of school;
        /// <summary>
        /// Like the other text fields, this receives the column's string form, so a null address
        /// becomes an empty string rather than null.
        /// </summary>
        private string _SchoolAddress2;    
        private string _SchoolPostCode;
        private string _SchoolPhone1;
        private string _SchoolPhone2;
        private string _SchoolFax;
        private string _SchoolEmail;
        private string _SchoolWeb;
        private string _SchoolLicense;
        private string _SchoolLicense2;
        private int _SchoolType;
        /// <summary>
        /// Holds co_ShowSemesters as a plain integer; nothing here limits it to particular values.
        /// </summary>
        private int _SchoolShowSemesters;
        private int _SchoolEmailEnable;
        private int _SchoolSMSEnable;
        private string _SchoolPrinciple;

        public School()
        {}

        public School(DataRow dr)
        {
            try
            {
                this.SchoolName = dr["co_name"].ToString();
                this.SchoolAddress1 = dr["co_address1"].ToString();
                this.SchoolAddress2 = dr["co_address2"].ToString();
                this.SchoolPostCode = dr["co_pcode"].ToString();
                this.SchoolPhone1 = dr["co_phone1"].ToString();
                this.SchoolPhone2 = dr["co_phone2"].ToString();
                this.SchoolFax = dr["co_fax"].ToString();
                this.SchoolEmail = dr["co_email"].ToString();
                this.SchoolWeb = dr["co_web"].ToString();
                // UnprotectData receives the string form of the column, so a null license is
                // passed in as an empty string.
                this.SchoolLicense = ALDA_Lib.DataProtection.UnprotectData(dr["co_license"].ToString());
                this.SchoolLicense2 = ALDA_Lib.DataProtection.UnprotectData(dr["co_license2"].ToString());
                // These four values are unboxed with (int), so each column must hold a boxed
                // Int32. A null or another numeric type throws and leaves the rest, including
                // SchoolPrinciple, unset.
                this.SchoolType = (int)dr["co_type"];
                this.SchoolShowSemesters = (int)dr["co_ShowSemesters"]; 
                this.SchoolEmailEnable = (int)dr["co_emailEnable"];
                this.SchoolSMSEnable = (int)dr["co_smsEnable"];
                this.SchoolPrinciple = dr["co_principle"].ToString();
            }
            catch(Exception c)
            {
                // The error is logged with its stack trace and not rethrown, so the caller
                // receives whatever was filled before the failure.
                ALDA_Lib.LogError.Write(c.Message + "\r\n" + c.StackTrace);
            }
        }
        #region Propertise
        public string SchoolName
        {
            get { return _SchoolName; }
            set { _SchoolName = value; }
        }
        public string SchoolAddress1
        {
            get { return _SchoolAddress1; }
            set { _SchoolAddress1 = value; }
        }
        public string SchoolAddress2
        {
            get { return _SchoolAddress2; }
            set { _SchoolAddress2 = value; }
        }
        public string SchoolPostCode
        {
            get { return _SchoolPostCode; }
            set { _SchoolPostCode = value; }
        }
        public string SchoolPhone1
        {
            get { return _SchoolPhone1; }
            set { _SchoolPhone1 = value; }
        }
        public string SchoolPhone2
        {
            get { return _SchoolPhone2; }
            set { _SchoolPhone2 = value; }
        }
        public string SchoolFax
        {
            get { return _SchoolFax; }
            set { _SchoolFax = value; }
        }
        public string SchoolEmail
        {
            get { return _SchoolEmail; }
            set { _SchoolEmail = value; }
        }
        public string SchoolWeb
        {
            get { return _SchoolWeb; }
            set { _SchoolWeb = value; }
        }
        /// <summary>
        /// Holds the value returned by UnprotectData, not the raw co_license text.
        /// </summary>
        public string SchoolLicense
        {
            get { return _SchoolLicense; }
            set { _SchoolLicense = value; }
        }
        public string SchoolLicense2
        {
            get { return _SchoolLicense2; }
            set { _SchoolLicense2 = value; }
        }
        public int SchoolType
        {
            get { return _SchoolType; }
            set { _SchoolType = value; }
        }
        public int SchoolShowSemesters
        {
            get { return _SchoolShowSemesters; }
            set { _SchoolShowSemesters = value; }
        }
        public int SchoolEmailEnable
        {
            get { return _SchoolEmailEnable; }
            set { _SchoolEmailEnable = value; }
        }
        public int SchoolSMSEnable
        {
            get { return _SchoolSMSEnable; }
            set { _SchoolSMSEnable = value; }
        }
        public string SchoolPrinciple
        {
            get { return _SchoolPrinciple; }
            set { _SchoolPrinciple = value; }
        }
        #endregion

    }
}
