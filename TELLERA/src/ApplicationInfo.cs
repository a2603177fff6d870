/*
 * Holds one set of session and school settings: login name, password, server, a ticket string,
 * school name, two license values and a license type, a license start date, a school type, email
 * and SMS flags, a URL and a license life count. Every property is a plain get/set over its own
 * backing field with no checks, so any value, null included, is stored and read back unchanged.
 * The constructor gives every field but the license type a starting value.
 */
using System;
using System.Data.Common;
using TELLERA;

namespace TELLERA {
	public class ApplicationInfo {

		// Constructor
		public ApplicationInfo() {
            _username = string.Empty;
            _password = string.Empty;
            _server = string.Empty;
            _ticket = string.Empty;
            _SchoolName = string.Empty;
            // Both license values are kept as text, so "60" and "5" here are strings and any
            // caller needing numbers must parse them.
            _SchoolLicense = "60";
            _SchoolLicense2 = "5";
            // DateTime.MinValue is the earliest value DateTime can hold, so it differs from any
            // real date a caller later sets.
            _SchoolLicenseStartDate = DateTime.MinValue;
            _SchoolType = 1;
            // The email and SMS settings are ints that start at 0, and their setters accept any
            // int, not only 0 and 1.
            _SchoolEmailEnable = 0;
            _SchoolSMSEnable = 0;
            _SchoolURL = string.Empty;
            // LicenseLife starts at -1, a negative value that differs from any zero or positive
            // count a caller sets.
            _LicenseLife = -1;
		}


        private string _username;
        private string _password;
        private string _server;
        private string _ticket;
        private string _SchoolName;
        private string _SchoolLicense;
        private string _SchoolLicense2;
        /// <summary>
        /// The constructor never sets this field, so SchoolLicenseType reads as null until it is
        /// assigned.
        /// </summary>
        private string _SchoolLicenseType;
        private DateTime _SchoolLicenseStartDate;
        private int _SchoolType;
        private int _SchoolEmailEnable;
        private int _SchoolSMSEnable;
        private string _SchoolURL;
        private int _LicenseLife;
		
        public string UserName
        {
            get { return _username; }
            set { _username = value; }
        }
        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }
        public string Server
        {
            get { return _server; }
            set { _server = value; }
        }
        public string Ticket
        {
            get { return _ticket; }
            set { _ticket = value; }
        }
        public string SchoolName
        {
            get { return _SchoolName; }
            set { _SchoolName = value; }
        }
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
        public string SchoolLicenseType
        {
            get { return _SchoolLicenseType; }
            set { _SchoolLicenseType = value; }
        }
        public DateTime SchoolLicenseStartDate
        {
            get { return _SchoolLicenseStartDate; }
            set { _SchoolLicenseStartDate = value; }
        }
        public int SchoolType
        {
            get { return _SchoolType; }
            set { _SchoolType = value; }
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
        public string SchoolURL
        {
            get { return _SchoolURL; }
            set { _SchoolURL = value; }
        }
        public int LicenseLife
        {
            get { return _LicenseLife; }
            set { _LicenseLife = value; }
        }
	}
}
