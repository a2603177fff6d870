using System;
using System.Data;

using ALDA_Lib;

namespace SELRENO {
    /// <summary>
    /// The <c>School</c> class provides value of school shown on the certificate.
    /// </summary>
    /// <example>
    /// <code>
    /// SELRENO.School schoolObj = new SELRENO.School(drSchool);
    /// </code>
    /// </example>
    public class School {
        private string _SchoolName;
        private string _SchoolAddress1;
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
        private int _SchoolShowSemesters;
        private int _SchoolEmailEnable;
        private int _SchoolSMSEnable;
        private string _SchoolPrinciple;

        /// <summary>
        /// Constructor
        /// </summary>
        public School() {
        }

        /// <summary>
        /// Constructor with parameter DataRow of School
        /// </summary>
        /// <param name="dr">DataRow of School object</param>
        public School(DataRow dr) {
            // One try block covers every column, so the first failing read stops the rest and
            // leaves later properties at their defaults (null strings, zero integers) while the
            // object is still constructed.
            try {
                SchoolName = dr["co_name"].ToString();
                SchoolAddress1 = dr["co_address1"].ToString();
                SchoolAddress2 = dr["co_address2"].ToString();
                SchoolPostCode = dr["co_pcode"].ToString();
                SchoolPhone1 = dr["co_phone1"].ToString();
                SchoolPhone2 = dr["co_phone2"].ToString();
                SchoolFax = dr["co_fax"].ToString();
                SchoolEmail = dr["co_email"].ToString();
                SchoolWeb = dr["co_web"].ToString();
                // The stored license values are passed through DataProtection.UnprotectData before
                // being kept, so the property holds the unprotected text rather than the raw
                // column value.
                SchoolLicense = DataProtection.UnprotectData(dr["co_license"].ToString());
                SchoolLicense2 = DataProtection.UnprotectData(dr["co_license2"].ToString());
                // A direct cast, not a conversion: the column must already hold a boxed Int32, and
                // a DBNull or any other numeric type throws InvalidCastException, which is logged
                // and skips the remaining fields.
                SchoolType = (int)dr["co_type"];
                SchoolShowSemesters = (int)dr["co_ShowSemesters"];
                SchoolEmailEnable = (int)dr["co_emailEnable"];
                SchoolSMSEnable = (int)dr["co_smsEnable"];
                SchoolPrinciple = dr["co_principle"].ToString();
            } catch (Exception ex) {
                // Errors are only logged, never rethrown, so callers cannot tell a partly filled
                // School from a complete one.
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
            }
        }
        /// <summary>
        /// Get name of school
        /// </summary>
        public string SchoolName {
            get { return _SchoolName; }
            set { _SchoolName = value; }
        }
        /// <summary>
        /// Get first line address
        /// </summary>
        public string SchoolAddress1 {
            get { return _SchoolAddress1; }
            set { _SchoolAddress1 = value; }
        }
        /// <summary>
        /// Get second line address
        /// </summary>
        public string SchoolAddress2 {
            get { return _SchoolAddress2; }
            set { _SchoolAddress2 = value; }
        }
        /// <summary>
        /// Get postal code
        /// </summary>
        public string SchoolPostCode {
            get { return _SchoolPostCode; }
            set { _SchoolPostCode = value; }
        }
        /// <summary>
        /// Get first phone number
        /// </summary>
        public string SchoolPhone1 {
            get { return _SchoolPhone1; }
            set { _SchoolPhone1 = value; }
        }
        /// <summary>
        /// Get second phone number
        /// </summary>
        public string SchoolPhone2 {
            get { return _SchoolPhone2; }
            set { _SchoolPhone2 = value; }
        }
        /// <summary>
        /// Get fax number
        /// </summary>
        public string SchoolFax {
            get { return _SchoolFax; }
            set { _SchoolFax = value; }
        }
        /// <summary>
        /// Get school email
        /// </summary>
        public string SchoolEmail {
            get { return _SchoolEmail; }
            set { _SchoolEmail = value; }
        }
        /// <summary>
        /// Get school URL
        /// </summary>
        public string SchoolWeb {
            get { return _SchoolWeb; }
            set { _SchoolWeb = value; }
        }
        /// <summary>
        /// Get school license key
        /// </summary>
        public string SchoolLicense {
            get { return _SchoolLicense; }
            set { _SchoolLicense = value; }
        }
        /// <summary>
        /// Get second school license key
        /// </summary>
        public string SchoolLicense2 {
            get { return _SchoolLicense2; }
            set { _SchoolLicense2 = value; }
        }
        /// <summary>
        /// Get school type
        /// </summary>
        public int SchoolType {
            get { return _SchoolType; }
            set { _SchoolType = value; }
        }
        /// <summary>
        /// Get option to show all school semesters
        /// </summary>
        public int SchoolShowSemesters {
            get { return _SchoolShowSemesters; }
            set { _SchoolShowSemesters = value; }
        }
        /// <summary>
        /// Get option to enable email
        /// </summary>
        public int SchoolEmailEnable {
            get { return _SchoolEmailEnable; }
            set { _SchoolEmailEnable = value; }
        }
        /// <summary>
        /// Get option to enable SMS
        /// </summary>
        public int SchoolSMSEnable {
            get { return _SchoolSMSEnable; }
            set { _SchoolSMSEnable = value; }
        }
        /// <summary>
        /// Get <i>Principle</i> field value of school
        /// </summary>
        public string SchoolPrinciple {
            get { return _SchoolPrinciple; }
            set { _SchoolPrinciple = value; }
        }
    }
}
