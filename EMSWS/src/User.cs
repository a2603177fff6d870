/*
 * Holds one user account row: login name and password, real name and position, login and logout
 * times, account and password-policy settings, six access flags, audit fields and IP addresses.
 * The DataRow constructor fills every property from the database and expects Rname, Position,
 * CreatedBy and ModifiedBy columns next to the us_ ones, so the row must come from a query that
 * supplies them. Every property is a plain get/set over its field, with no validation.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
using ALDA_Lib;

namespace EMSWS {
    public class User {
        private int _UserID;
        private int _UserType;
        private int _UserFID;
        private string _UserName;
        private string _UserRealName;
        private string _UserPosition;
        private string _UserPassword;
        /// <summary>
        /// Four date fields are filled only when their column is not null and otherwise keep
        /// DateTime.MinValue: last login, last logout, end date and last password change.
        /// </summary>
        private DateTime _UserLastLoginTime;
        private DateTime _UserLastLogoutTime;
        private int _UserOnline;
        private int _UserCount;
        private DateTime _UserStartDate;
        private DateTime _UserEndDate;
        /// <summary>
        /// Password-policy values are copied from the row as integers; this class does not apply
        /// them.
        /// </summary>
        private int _UserPassLength;
        private int _UserPassLife;
        private int _UserEarlyRenew;
        private DateTime _UserLastPassChange;
        private int _UserForceChange;
        /// <summary>
        /// Access flags are kept as the integers stored in the row, and this class gives them no
        /// meaning.
        /// </summary>
        private int _UserAccessTeaching;
        private int _UserAccessHR;
        private int _UserAccessStudent;
        private int _UserAccessAccounting;
        private int _UserAccessAdmin;
        private int _UserAccessOffice;
        private DateTime _UserCreateDate;
        private DateTime _UserModifyDate;
        private int _UserCreatedBy;
        private string _CreatedBy;
        private int _UserModifiedBy;
        private string _ModifiedBy;
        private int _UserStatus;
        /// <summary>
        /// Last and current IP are separate fields, both read as text from the row.
        /// </summary>
        private string _UserLastIP;
        private string _UserCurrentIP;



        public User() {

        }

        /// <summary>
        /// Columns are read in a fixed order, and any exception is logged and swallowed. A failure
        /// part-way leaves the earlier properties set and the later ones at their defaults, and the
        /// object is returned either way.
        /// </summary>
        public User(DataRow dr) {
            try {
                UserID = (int)dr["us_id"];
                UserType = (int)dr["us_type"];
                UserFID = (int)dr["us_f_id"];
                // Text columns go through ToString, so a DBNull becomes an empty string instead of
                // throwing.
                UserName = (string)dr["us_loginName"].ToString();
                UserRealName = (string)dr["Rname"].ToString();
                UserPosition = (string)dr["Position"].ToString();
                UserPassword = (string)dr["us_loginPass"].ToString();
                // Comparing the column's text with an empty string is how DBNull is detected here:
                // DBNull.ToString() returns an empty string, so a null login time skips the cast,
                // which would otherwise throw.
                if ((string)dr["us_lastLoginTime"].ToString() != "") {
                    UserLastLoginTime = (DateTime)dr["us_lastLoginTime"];
                }
                if ((string)dr["us_lastLogoutTime"].ToString() != "") {
                    UserLastLogoutTime = (DateTime)dr["us_lastLogoutTime"];
                }
                // Unlike the guarded dates, these integer columns are cast directly, so a null in
                // any of them throws and stops reading at that column.
                UserOnline = (int)dr["us_online"];
                UserCount = (int)dr["us_count"];
                // The start date is not guarded, so us_staDate must be non-null; a row with a null
                // start date stops here, leaving UserStartDate and everything after it, such as
                // the access flags and UserStatus, unset.
                UserStartDate = (DateTime)dr["us_staDate"];
                if ((string)dr["us_endDate"].ToString() != "") {
                    UserEndDate = (DateTime)dr["us_endDate"];
                }
                UserPassLength = (int)dr["us_passLength"];
                UserPassLife = (int)dr["us_passLife"];
                UserEarlyRenew = (int)dr["us_earlyRenew"];
                if ((string)dr["us_lastPassChange"].ToString() != "") {
                    UserLastPassChange = (DateTime)dr["us_lastPassChange"];
                }
                UserForceChange = (int)dr["us_forceChange"];
                UserAccessTeaching = (int)dr["us_accessTeaching"];
                UserAccessHR = (int)dr["us_accessHR"];
                UserAccessStudent = (int)dr["us_accessStudent"];
                UserAccessAccounting = (int)dr["us_accessAccounting"];
                UserAccessAdmin = (int)dr["us_accessAdmin"];
                UserAccessOffice = (int)dr["us_accessOffice"];
                // The creation and modification dates are also cast without a guard and need
                // non-null values.
                UserCreateDate = (DateTime)dr["us_createDate"];
                UserModifyDate = (DateTime)dr["us_modifyDate"];
                // UserCreatedBy and UserModifiedBy hold numeric ids, while CreatedBy and
                // ModifiedBy hold the text of separately supplied columns.
                UserCreatedBy = (int)dr["us_CreatedBy"];
                CreatedBy = (string)dr["CreatedBy"].ToString();
                UserModifiedBy = (int)dr["us_modifiedBy"];
                ModifiedBy = (string)dr["ModifiedBy"].ToString();
                UserStatus = (int)dr["us_status"];
                // IP columns are read as text, so a null becomes an empty string.
                UserLastIP = (string)dr["us_lastIP"].ToString();
                UserCurrentIP = (string)dr["us_currentIP"].ToString();
            }
            catch (Exception ex) {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        public int UserID {
            get { return _UserID; }
            set { _UserID = value; }
        }

        public int UserType {
            get { return _UserType; }
            set { _UserType = value; }
        }

        public int UserFID {
            get { return _UserFID; }
            set { _UserFID = value; }
        }

        public string UserName {
            get { return _UserName; }
            set { _UserName = value; }
        }

        public string UserRealName {
            get { return _UserRealName; }
            set { _UserRealName = value; }
        }

        public string UserPosition {
            get { return _UserPosition; }
            set { _UserPosition = value; }
        }

        /// <summary>
        /// Holds the us_loginPass value exactly as read from the row.
        /// </summary>
        public string UserPassword {
            get { return _UserPassword; }
            set { _UserPassword = value; }
        }

        public DateTime UserLastLoginTime {
            get { return _UserLastLoginTime; }
            set { _UserLastLoginTime = value; }
        }

        public DateTime UserLastLogoutTime {
            get { return _UserLastLogoutTime; }
            set { _UserLastLogoutTime = value; }
        }

        public int UserOnline {
            get { return _UserOnline; }
            set { _UserOnline = value; }
        }

        public int UserCount {
            get { return _UserCount; }
            set { _UserCount = value; }
        }

        public DateTime UserStartDate {
            get { return _UserStartDate; }
            set { _UserStartDate = value; }
        }

        public DateTime UserEndDate {
            get { return _UserEndDate; }
            set { _UserEndDate = value; }
        }

        public int UserPassLength {
            get { return _UserPassLength; }
            set { _UserPassLength = value; }
        }

        public int UserPassLife {
            get { return _UserPassLife; }
            set { _UserPassLife = value; }
        }

        public int UserEarlyRenew {
            get { return _UserEarlyRenew; }
            set { _UserEarlyRenew = value; }
        }

        public DateTime UserLastPassChange {
            get { return _UserLastPassChange; }
            set { _UserLastPassChange = value; }
        }

        public int UserForceChange {
            get { return _UserForceChange; }
            set { _UserForceChange = value; }
        }

        public int UserAccessTeaching {
            get { return _UserAccessTeaching; }
            set { _UserAccessTeaching = value; }
        }

        public int UserAccessHR {
            get { return _UserAccessHR; }
            set { _UserAccessHR = value; }
        }

        public int UserAccessStudent {
            get { return _UserAccessStudent; }
            set { _UserAccessStudent = value; }
        }

        public int UserAccessAccounting {
            get { return _UserAccessAccounting; }
            set { _UserAccessAccounting = value; }
        }

        public int UserAccessAdmin {
            get { return _UserAccessAdmin; }
            set { _UserAccessAdmin = value; }
        }

        public int UserAccessOffice {
            get { return _UserAccessOffice; }
            set { _UserAccessOffice = value; }
        }

        public DateTime UserCreateDate {
            get { return _UserCreateDate; }
            set { _UserCreateDate = value; }
        }

        public DateTime UserModifyDate {
            get { return _UserModifyDate; }
            set { _UserModifyDate = value; }
        }

        public int UserCreatedBy {
            get { return _UserCreatedBy; }
            set { _UserCreatedBy = value; }
        }

        public string CreatedBy {
            get { return _CreatedBy; }
            set { _CreatedBy = value; }
        }

        public int UserModifiedBy {
            get { return _UserModifiedBy; }
            set { _UserModifiedBy = value; }
        }

        public string ModifiedBy {
            get { return _ModifiedBy; }
            set { _ModifiedBy = value; }
        }

        public int UserStatus {
            get { return _UserStatus; }
            set { _UserStatus = value; }
        }

        public string UserLastIP {
            get { return _UserLastIP; }
            set { _UserLastIP = value; }
        }

        public string UserCurrentIP {
            get { return _UserCurrentIP; }
            set { _UserCurrentIP = value; }
        }

    }
}
