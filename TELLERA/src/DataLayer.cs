/*
 * Wraps remote web service calls for users, grades, semesters and school data behind methods that
 * return plain values, null or -1 instead of throwing. Later methods build service addresses from
 * appInfo.Server and request tickets with the name and password kept in CurrentUser, and Login
 * fills both, so Login is the expected first call. Most methods follow the same path: build the
 * service address, get a ticket through GetAuthorizationTicket, create a new client with the
 * current proxy, make one call with the ticket, and on an exception log it and return the failure
 * value. The ticket, the proxy, the addresses and the clients are fields shared by every method,
 * so each call replaces what the previous one left.
 */
using System;
using System.Net;
using ALDA_Lib;

namespace TELLERA
{
    public partial class DataLayer
    {
        private const int c_wsTimeout = 30000;

        #region WebServiceClients
        /// <summary>
        /// m_WsUserData is recreated by each user method below just before its call, so an earlier
        /// instance and its address are not reused.
        /// </summary>
        private TELLERA.UserWR.UserWS m_WsUserData;
        private TELLERA.GradeWR.GradeWS m_WsGradeData;
        private TELLERA.SemesterWR.SemesterWS m_WsSemesterData;
        private TELLERA.ClassWR.ClassWS m_WsClassData;
        private TELLERA.StudentWR.StudentWS m_WsStudentData;
        private TELLERA.BuildingWR.BuildingWS m_WsBuildingData;
        private TELLERA.SubjectWR.SubjectWS m_WsSubjectData;
        private TELLERA.TimetableWR.TimetableWS m_WsTimetableData;
        private TELLERA.EmployeeWR.EmployeeWS m_WsEmployeeData;
        private TELLERA.NoticeWR.NoticeWS m_WsNoticeData;
        private TELLERA.FeeWR.FeeWS m_WsFeeData;
        private TELLERA.ReportWR.ReportWS m_WsReportData;
        private TELLERA.UnitWR.UnitWS m_WsUnitData;
        #endregion

        /// <summary>
        /// The server's date, set by Login and used there to measure password age.
        /// </summary>
        private DateTime theSystemDate;
        /// <summary>
        /// Read through Helper.GetValueByKey with the key WSPath when the instance is created.
        /// Com.GetURL combines it with a server and a service name to form each address.
        /// </summary>
        private string path = Helper.GetValueByKey("WSPath");
        public string theServer = string.Empty;

        #region WebServiceUrls
        /// <summary>
        /// Each address starts empty and is filled before its service is called. Some user methods
        /// use the user address without rebuilding it, so it keeps whatever server was set most
        /// recently.
        /// </summary>
        private string theUserWSUrl = string.Empty;
        private string theGradeWSUrl = string.Empty;
        private string theSemesterWSUrl = string.Empty;
        private string theClassWSUrl = string.Empty;
        private string theStudentWSUrl = string.Empty;
        private string theBuildingWSUrl = string.Empty;
        private string theSubjectWSUrl = string.Empty;
        private string theTimetableWSUrl = string.Empty;
        private string theEmployeeWSUrl = string.Empty;
        private string theNoticeWSUrl = string.Empty;
        private string theFeeWSUrl = string.Empty;
        private string theReportWSUrl = string.Empty;
        private string theUnitWSUrl = string.Empty;
        #endregion

        /// <summary>
        /// Holds the credentials sent with every ticket request and ping, plus the fields Login
        /// copies from the server's user record.
        /// </summary>
        public TELLERA.UserWR.User CurrentUser = new TELLERA.UserWR.User();
        /// <summary>
        /// Filled by Login with the credentials, server, ticket, school data and licence days.
        /// Later methods read appInfo.Server to build their addresses.
        /// </summary>
        public ApplicationInfo appInfo = new ApplicationInfo();
        /// <summary>
        /// Replaced on each ticket request and in Login. A null value leaves each client's own
        /// proxy setting untouched.
        /// </summary>
        private WebProxy proxy = null;
        /// <summary>
        /// Null until a ticket is obtained, and set back to null when a request fails. Some methods
        /// test for null to decide whether to request a new ticket.
        /// </summary>
        private string m_Ticket = null;

        /// <summary>
        /// Every numeric ID starts at -1, so a user who has not signed in has no valid ID. The IP
        /// address is read once here and sent with every later ping and login update.
        /// </summary>
        public DataLayer()
        {
            CurrentUser.UserID = -1;
            CurrentUser.UserFID = -1;
            CurrentUser.UserName = string.Empty;
            CurrentUser.UserPassword = string.Empty;
            // Access flags and online status start at 0 and keep that value until Login copies
            // them from the user record.
            CurrentUser.UserAccessAccounting = 0;
            CurrentUser.UserAccessAdmin = 0;
            CurrentUser.UserAccessHR = 0;
            CurrentUser.UserAccessOffice = 0;
            CurrentUser.UserAccessStudent = 0;
            CurrentUser.UserAccessTeaching = 0;
            CurrentUser.UserOnline = 0;
            CurrentUser.UserCurrentIP = Com.GetIP();
            // Stays 0 until Login works out the remaining password days.
            CurrentUser.UserPassLife = 0;
        }

        #region User

        /// <summary>
        /// Signs in and classifies the result. The checks run in a fixed order: ticket, user
        /// record, school record, licence, forced change, then password age. The first check that
        /// fails or warns sets the returned result.
        /// </summary>
        public DataLayerResult Login(string userName, string userPassword, string server)
        {
            // Stored first because GetAuthorizationTicket and Ping read the name and password from
            // CurrentUser, not from the parameters.
            CurrentUser.UserName = userName;
            CurrentUser.UserPassword = userPassword;
            // Built from the server argument because appInfo.Server is set only later, after the
            // user and school records have been read.
            theUserWSUrl = Com.GetURL(server, path, "UserWS");

            // This call also creates m_WsUserData, which the next call to GetSystemToday depends
            // on. Moving it lower would leave that client unset.
            DataLayerResult ticketResult = GetAuthorizationTicket();
            if (ticketResult != DataLayerResult.Success)
            {
                return ticketResult;
            }

            TELLERA.UserWR.User userInfo = null;

            try
            {
                // The server's date is read before the user record so the password age below is
                // measured by the server clock. Any exception here ends the sign-in.
                theSystemDate = m_WsUserData.GetSystemToday();
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return DataLayerResult.AuthenticationFailure;
            }
            // A DateTime.MinValue reply falls back to the local clock, so password age is never
            // measured from year one.
            if (theSystemDate == DateTime.MinValue)
            {
                theSystemDate = DateTime.Now;
            }

            try
            {
                // The client and proxy are rebuilt with the same address. The ticket obtained
                // above authorises this request.
                m_WsUserData = new TELLERA.UserWR.UserWS(theUserWSUrl);
                proxy = Com.GetProxyClient();
                if (proxy != null)
                {
                    m_WsUserData.Proxy = proxy;
                }
                userInfo = m_WsUserData.GetUserInfo(m_Ticket);
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return DataLayerResult.AuthenticationFailure;
            }

            // A call that succeeds but returns no user record still counts as a failed sign-in.
            if (userInfo == null)
            {
                return DataLayerResult.AuthenticationFailure;
            }

            // Only the IDs, access flags, online state, real name and last login time are copied
            // here. The name and password already came from the arguments, and UserPassLife is
            // computed further down.
            CurrentUser.UserID = userInfo.UserID;
            CurrentUser.UserFID = userInfo.UserFID;
            CurrentUser.UserAccessAccounting = userInfo.UserAccessAccounting;
            CurrentUser.UserAccessAdmin = userInfo.UserAccessAdmin;
            CurrentUser.UserAccessHR = userInfo.UserAccessHR;
            CurrentUser.UserAccessOffice = userInfo.UserAccessOffice;
            CurrentUser.UserAccessStudent = userInfo.UserAccessStudent;
            CurrentUser.UserAccessTeaching = userInfo.UserAccessTeaching;
            CurrentUser.UserOnline = userInfo.UserOnline;
            CurrentUser.UserRealName = userInfo.UserRealName;
            CurrentUser.UserLastLoginTime = userInfo.UserLastLoginTime;

            // Every later method rebuilds its service address from appInfo.Server, so this must be
            // set before any of them run.
            appInfo.UserName = userName;
            appInfo.Password = userPassword;
            appInfo.Server = server;
            // Copied so that appInfo.Ticket and m_Ticket hold the same value after sign-in.
            appInfo.Ticket = m_Ticket;

            //******Loading the school information
            theNoticeWSUrl = Com.GetURL(appInfo.Server, path, "NoticeWS");
            // The notice client reuses the proxy read above and fetches the school record with the
            // same ticket.
            m_WsNoticeData = new TELLERA.NoticeWR.NoticeWS(theNoticeWSUrl);
            if (proxy != null)
            {
                m_WsNoticeData.Proxy = proxy;
            }

            // A missing school record also fails the sign-in, even though the user record has
            // already been copied into CurrentUser.
            TELLERA.NoticeWR.School school = null;
            try
            {
                school = m_WsNoticeData.GetSchoolInfo(m_Ticket);
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                return DataLayerResult.AuthenticationFailure;
            }
            if (school == null)
            {
                return DataLayerResult.AuthenticationFailure;
            }

            // School values are copied only after both the call and the null check pass, so
            // appInfo keeps any earlier school values when either fails.
            appInfo.SchoolName = school.SchoolName;
            appInfo.SchoolLicense = school.SchoolLicense;
            appInfo.SchoolLicense2 = school.SchoolLicense2;
            appInfo.SchoolType = school.SchoolType;
            appInfo.SchoolEmailEnable = school.SchoolEmailEnable;
            appInfo.SchoolSMSEnable = school.SchoolSMSEnable;
            appInfo.SchoolURL = school.SchoolWeb;

            //******Checking the license
            int licenseLife = Ping(false);
            // Stored before it is classified, so callers can read the day count even when Login
            // returns LicenseExpired or LicenseEarlyRenewal. Ping runs with the address and proxy
            // set above, the credentials stored at the start, and false for CheckUserID.
            appInfo.LicenseLife = licenseLife;

            // Ping returns 0 when the call throws, so 0 is treated as a failed sign-in and not as
            // an expired licence. Negative values mean the licence has expired. Values 1 to 14 ask
            // for early renewal and return before the password checks, so a forced password change
            // is not reported on those days.
            if (licenseLife < 0)
            {
                return DataLayerResult.LicenseExpired;
            }
            if (licenseLife == 0)
            {
                return DataLayerResult.AuthenticationFailure;
            }
            // For example, a result of 10 returns LicenseEarlyRenewal, while a result of 15 or
            // more continues to the password checks.
            if (licenseLife > 0 && licenseLife < 15)
            {
                return DataLayerResult.LicenseEarlyRenewal;
            }

            //******Checking the password life
            if (userInfo.UserForceChange == 1)
            {
                // A forced change flagged on the record is reported before the age is worked out,
                // so CurrentUser.UserPassLife keeps its previous value in that case.
                return DataLayerResult.SuccessForceChangePassword;
            }

            int passLife;
            // When the password has never been changed, its age is counted from the account's
            // creation date. For example, with a life of 90 days and a last change 80 days ago,
            // passLife is 10.
            if (userInfo.UserLastPassChange != DateTime.MinValue)
            {
                passLife = userInfo.UserPassLife - Com.GetDaysBetweenDates(userInfo.UserLastPassChange, theSystemDate);
            }
            else
            {
                passLife = userInfo.UserPassLife - Com.GetDaysBetweenDates(userInfo.UserCreateDate, theSystemDate);
            }

            // Stored before the result is chosen, so callers see the remaining days for every
            // result from here on, including negative ones.
            CurrentUser.UserPassLife = passLife;

            // Zero days left still counts as early renewal, not as a forced change. For example,
            // with passLife 10 and UserEarlyRenew 14, the result is SuccessEarlyRenewal. Only a
            // negative value forces the change.
            if (passLife >= 0 && passLife <= userInfo.UserEarlyRenew)
            {
                return DataLayerResult.SuccessEarlyRenewal;
            }
            // Reached only when passLife is outside the range 0 to UserEarlyRenew. For example,
            // passLife -3 gives SuccessForceChangePassword, while passLife 30 with UserEarlyRenew
            // 14 falls through to Success.
            if (passLife < 0)
            {
                return DataLayerResult.SuccessForceChangePassword;
            }

            return DataLayerResult.Success;
        }

        /// <summary>
        /// Requests a new ticket using the stored name and password and rebuilds the client and
        /// proxy each time. On any failure m_Ticket is null, and callers test for that.
        /// </summary>
        private DataLayerResult GetAuthorizationTicket()
        {
            try
            {
                // Uses whatever address theUserWSUrl holds at this moment, so a caller must have
                // set it first. Login, GetUserList, GetOnlineUserList and GetSystemDateTime set
                // it.
                m_WsUserData = new TELLERA.UserWR.UserWS(theUserWSUrl);
                proxy = Com.GetProxyClient();
                if (proxy != null)
                {
                    m_WsUserData.Proxy = proxy;
                }
                // Credentials come from CurrentUser, as stored by Login. Only m_Ticket is updated
                // here. appInfo.Ticket changes only where a caller copies it, as Login,
                // GetUserInfo and GetUserDetails do.
                m_Ticket = m_WsUserData.GetAuthorizationTicket(CurrentUser.UserName, CurrentUser.UserPassword);
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                // Cleared so that methods which reuse a held ticket request a new one next time.
                m_Ticket = null;
                return DataLayerResult.AuthenticationFailure;
            }

            // A null ticket returned without an exception is also a failure. m_Ticket is already
            // null at this point.
            if (m_Ticket == null)
            {
                return DataLayerResult.AuthenticationFailure;
            }

            return DataLayerResult.Success;
        }

        /// <summary>
        /// Requests a ticket only when none is held. The new ticket is copied into appInfo so both
        /// stay the same.
        /// </summary>
        public TELLERA.UserWR.User GetUserInfo()
        {
            TELLERA.UserWR.User result = null;

            if (m_Ticket == null)
            {
                if (GetAuthorizationTicket() != DataLayerResult.Success)
                {
                    return result;
                }
                appInfo.Ticket = m_Ticket;
            }

            try
            {
                // The client and proxy are rebuilt even when a held ticket was reused. The call
                // goes to the user address left by the last method that set it.
                m_WsUserData = new TELLERA.UserWR.UserWS(theUserWSUrl);
                proxy = Com.GetProxyClient();
                if (proxy != null)
                {
                    m_WsUserData.Proxy = proxy;
                }
                result = m_WsUserData.GetUserInfo(m_Ticket);
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                result = null;
            }

            return result;
        }

        /// <summary>
        /// Unlike GetUserInfo, this reuses the proxy already held instead of reading it again.
        /// </summary>
        public TELLERA.UserWR.User GetUserDetails(int UserID)
        {
            TELLERA.UserWR.User result = null;

            if (m_Ticket == null)
            {
                if (GetAuthorizationTicket() != DataLayerResult.Success)
                {
                    return result;
                }
                appInfo.Ticket = m_Ticket;
            }

            try
            {
                // The proxy used is the one read by the most recent ticket request, by Login or by
                // GetUserInfo.
                m_WsUserData = new TELLERA.UserWR.UserWS(theUserWSUrl);
                if (proxy != null)
                {
                    m_WsUserData.Proxy = proxy;
                }
                // Returns null when the ticket cannot be obtained, when the call throws, or when
                // the service returns no record.
                result = m_WsUserData.GetUserDetails(m_Ticket, UserID);
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                result = null;
            }

            return result;
        }

        /// <summary>
        /// Like the methods after it, this requests a new ticket on every call and returns -1 when
        /// the ticket or the call fails.
        /// </summary>
        public int UpdateUser(TELLERA.UserWR.User aUser)
        {
            int result = -1;

            if (GetAuthorizationTicket() == DataLayerResult.Success)
            {
                try
                {
                    // The address is not rebuilt here, so the call goes to the server used most
                    // recently for user calls.
                    m_WsUserData = new TELLERA.UserWR.UserWS(theUserWSUrl);
                    if (proxy != null)
                    {
                        m_WsUserData.Proxy = proxy;
                    }
                    result = m_WsUserData.UpdateUser(m_Ticket, aUser);
                }
                catch (Exception ex)
                {
                    LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                    result = -1;
                }
            }

            return result;
        }

        /// <summary>
        /// Returns -1 when the ticket cannot be obtained or the call throws. Any other value is
        /// whatever the service returns.
        /// </summary>
        public int UpdateUserPassword(int UID, string password)
        {
            int result = -1;

            if (GetAuthorizationTicket() == DataLayerResult.Success)
            {
                try
                {
                    m_WsUserData = new TELLERA.UserWR.UserWS(theUserWSUrl);
                    if (proxy != null)
                    {
                        m_WsUserData.Proxy = proxy;
                    }
                    // The new password goes only to the service. CurrentUser.UserPassword is not
                    // changed, so later ticket requests still send the password stored at sign-in.
                    result = m_WsUserData.UpdateUserPassword(m_Ticket, UID, password);
                }
                catch (Exception ex)
                {
                    LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                    result = -1;
                }
            }

            return result;
        }

        /// <summary>
        /// Requests a new ticket, sends the user record to the service and returns its reply, or -1
        /// when the ticket or the call fails.
        /// </summary>
        public int DeleteUser(TELLERA.UserWR.User aUser)
        {
            int result = -1;

            if (GetAuthorizationTicket() == DataLayerResult.Success)
            {
                try
                {
                    m_WsUserData = new TELLERA.UserWR.UserWS(theUserWSUrl);
                    if (proxy != null)
                    {
                        m_WsUserData.Proxy = proxy;
                    }
                    result = m_WsUserData.DeleteUser(m_Ticket, aUser);
                }
                catch (Exception ex)
                {
                    LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                    result = -1;
                }
            }

            return result;
        }

        /// <summary>
        /// Rebuilds the address from appInfo.Server, so this works only after a successful Login.
        /// </summary>
        public TELLERA.UserWR.User[] GetUserList()
        {
            TELLERA.UserWR.User[] result = null;
            theUserWSUrl = Com.GetURL(appInfo.Server, path, "UserWS");

            if (GetAuthorizationTicket() == DataLayerResult.Success)
            {
                try
                {
                    m_WsUserData = new TELLERA.UserWR.UserWS(theUserWSUrl);
                    if (proxy != null)
                    {
                        m_WsUserData.Proxy = proxy;
                    }
                    // Null is returned both when the ticket cannot be obtained and when the call
                    // throws.
                    result = m_WsUserData.GetUserList(m_Ticket);
                }
                catch (Exception ex)
                {
                    LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                    result = null;
                }
            }

            return result;
        }

        /// <summary>
        /// Follows the same path as GetUserList. It also resets the user address from
        /// appInfo.Server, and later user methods that do not rebuild the address then use it.
        /// </summary>
        public TELLERA.UserWR.User[] GetOnlineUserList()
        {
            TELLERA.UserWR.User[] result = null;
            theUserWSUrl = Com.GetURL(appInfo.Server, path, "UserWS");

            if (GetAuthorizationTicket() == DataLayerResult.Success)
            {
                try
                {
                    m_WsUserData = new TELLERA.UserWR.UserWS(theUserWSUrl);
                    if (proxy != null)
                    {
                        m_WsUserData.Proxy = proxy;
                    }
                    result = m_WsUserData.GetOnlineUserList(m_Ticket);
                }
                catch (Exception ex)
                {
                    LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                    result = null;
                }
            }

            return result;
        }

        /// <summary>
        /// Reports the signed-in user's ID and the IP read in the constructor. Before Login the ID
        /// is still -1.
        /// </summary>
        public int UpdateLoginUser()
        {
            int result = -1;

            if (GetAuthorizationTicket() == DataLayerResult.Success)
            {
                try
                {
                    m_WsUserData = new TELLERA.UserWR.UserWS(theUserWSUrl);
                    if (proxy != null)
                    {
                        m_WsUserData.Proxy = proxy;
                    }
                    result = m_WsUserData.UpdateLoginUser(m_Ticket, CurrentUser.UserID, CurrentUser.UserCurrentIP);
                }
                catch (Exception ex)
                {
                    LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                    result = -1;
                }
            }

            return result;
        }

        /// <summary>
        /// Sends the current user ID and passes bForceDisconnect through unchanged. Returns the
        /// service reply, or -1 on failure.
        /// </summary>
        public int UpdateLogoutUser(bool bForceDisconnect)
        {
            int result = -1;

            if (GetAuthorizationTicket() == DataLayerResult.Success)
            {
                try
                {
                    m_WsUserData = new TELLERA.UserWR.UserWS(theUserWSUrl);
                    if (proxy != null)
                    {
                        m_WsUserData.Proxy = proxy;
                    }
                    result = m_WsUserData.UpdateLogoutUser(m_Ticket, CurrentUser.UserID, bForceDisconnect);
                }
                catch (Exception ex)
                {
                    LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                    result = -1;
                }
            }

            return result;
        }

        /// <summary>
        /// Requests a new ticket and passes the record to the service. The reply is returned as is,
        /// or -1 when the ticket or the call fails.
        /// </summary>
        public int InsertUser(TELLERA.UserWR.User aUser)
        {
            int result = -1;

            if (GetAuthorizationTicket() == DataLayerResult.Success)
            {
                try
                {
                    m_WsUserData = new TELLERA.UserWR.UserWS(theUserWSUrl);
                    if (proxy != null)
                    {
                        m_WsUserData.Proxy = proxy;
                    }
                    result = m_WsUserData.InsertUser(m_Ticket, aUser);
                }
                catch (Exception ex)
                {
                    LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                    result = -1;
                }
            }

            return result;
        }

        /// <summary>
        /// Checks a second set of credentials under the signed-in user's ticket. Returns -1 on
        /// failure.
        /// </summary>
        public int GetCollectorIDByUnamePass(string uname, string pass)
        {
            int result = -1;

            if (GetAuthorizationTicket() == DataLayerResult.Success)
            {
                try
                {
                    m_WsUserData = new TELLERA.UserWR.UserWS(theUserWSUrl);
                    if (proxy != null)
                    {
                        m_WsUserData.Proxy = proxy;
                    }
                    // The ticket comes from CurrentUser's credentials. uname and pass are only
                    // sent as arguments and are never stored.
                    result = m_WsUserData.GetCollectorIDByUnamePass(m_Ticket, uname, pass);
                }
                catch (Exception ex)
                {
                    LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                    result = -1;
                }
            }

            return result;
        }

        /// <summary>
        /// Uses no ticket. It sends the name, password and IP stored in CurrentUser, so it can run
        /// before a ticket exists. On any exception it returns 0.
        /// </summary>
        public int Ping(bool CheckUserID)
        {
            int result = 0;

            try
            {
                // Uses the current user address and proxy without rebuilding either, so when
                // called inside Login it reaches the server given there.
                m_WsUserData = new TELLERA.UserWR.UserWS(theUserWSUrl);
                if (proxy != null)
                {
                    m_WsUserData.Proxy = proxy;
                }
                result = m_WsUserData.Ping(CurrentUser.UserName, CurrentUser.UserPassword, CurrentUser.UserCurrentIP, CheckUserID);
            }
            catch (Exception ex)
            {
                result = 0;
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
            }

            return result;
        }

        /// <summary>
        /// Returns the local clock both when no ticket can be obtained and when the call throws, so
        /// callers always receive a date.
        /// </summary>
        public DateTime GetSystemDateTime()
        {
            // Resets the user address from appInfo.Server, as the list methods do.
            theUserWSUrl = Com.GetURL(appInfo.Server, path, "UserWS");

            if (GetAuthorizationTicket() != DataLayerResult.Success)
            {
                return DateTime.Now;
            }

            DateTime result;
            try
            {
                m_WsUserData = new TELLERA.UserWR.UserWS(theUserWSUrl);
                if (proxy != null)
                {
                    m_WsUserData.Proxy = proxy;
                }
                // Unlike Login, a DateTime.MinValue reply is returned as is and is not replaced by
                // the local clock.
                result = m_WsUserData.GetSystemToday();
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                result = DateTime.Now;
            }

            return result;
        }

        /// <summary>
        /// Returns -1 when the ticket cannot be obtained or the call throws.
        /// </summary>
        public int GetCounterByTable(string tableName)
        {
            int result = -1;

            if (GetAuthorizationTicket() == DataLayerResult.Success)
            {
                try
                {
                    m_WsUserData = new TELLERA.UserWR.UserWS(theUserWSUrl);
                    if (proxy != null)
                    {
                        m_WsUserData.Proxy = proxy;
                    }
                    // tableName is sent to the service unchanged, together with the new ticket.
                    result = m_WsUserData.GetCounterByTable(m_Ticket, tableName);
                }
                catch (Exception ex)
                {
                    LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                    result = -1;
                }
            }

            return result;
        }

        #endregion

        #region Grade

        /// <summary>
        /// Each grade method rebuilds the grade address from appInfo.Server and requests a new
        /// ticket before it creates its client. None of them depends on an earlier call having set
        /// the address.
        /// </summary>
        public TELLERA.GradeWR.Grade[] GetGradeListBySemester(int SemesterID)
        {
            TELLERA.GradeWR.Grade[] result = null;
            theGradeWSUrl = Com.GetURL(appInfo.Server, path, "GradeWS");

            if (GetAuthorizationTicket() == DataLayerResult.Success)
            {
                try
                {
                    m_WsGradeData = new TELLERA.GradeWR.GradeWS(theGradeWSUrl);
                    if (proxy != null)
                    {
                        m_WsGradeData.Proxy = proxy;
                    }
                    result = m_WsGradeData.GetGradeListBySemester(m_Ticket, SemesterID);
                }
                catch (Exception ex)
                {
                    LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                    result = null;
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the single grade for GradeID, or null when the ticket fails, the call throws, or
        /// the service returns none.
        /// </summary>
        public TELLERA.GradeWR.Grade GetGradeDetails(int GradeID)
        {
            TELLERA.GradeWR.Grade result = null;
            theGradeWSUrl = Com.GetURL(appInfo.Server, path, "GradeWS");

            if (GetAuthorizationTicket() == DataLayerResult.Success)
            {
                try
                {
                    m_WsGradeData = new TELLERA.GradeWR.GradeWS(theGradeWSUrl);
                    if (proxy != null)
                    {
                        m_WsGradeData.Proxy = proxy;
                    }
                    result = m_WsGradeData.GetGradeDetails(m_Ticket, GradeID);
                }
                catch (Exception ex)
                {
                    LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                    result = null;
                }
            }

            return result;
        }

        /// <summary>
        /// status is passed through unchanged, and the service decides which templates match it.
        /// </summary>
        public TELLERA.GradeWR.GradeTemp[] GetGradeTempList(int status)
        {
            TELLERA.GradeWR.GradeTemp[] result = null;
            theGradeWSUrl = Com.GetURL(appInfo.Server, path, "GradeWS");

            if (GetAuthorizationTicket() == DataLayerResult.Success)
            {
                try
                {
                    m_WsGradeData = new TELLERA.GradeWR.GradeWS(theGradeWSUrl);
                    if (proxy != null)
                    {
                        m_WsGradeData.Proxy = proxy;
                    }
                    result = m_WsGradeData.GetGradeTempList(m_Ticket, status);
                }
                catch (Exception ex)
                {
                    LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                    result = null;
                }
            }

            return result;
        }

        /// <summary>
        /// Behaves like GetGradeTempList but also passes SemesterID. It returns null on any
        /// failure.
        /// </summary>
        public TELLERA.GradeWR.GradeTemp[] GetAvaliableGradeTempList(int status, int SemesterID)
        {
            TELLERA.GradeWR.GradeTemp[] result = null;
            theGradeWSUrl = Com.GetURL(appInfo.Server, path, "GradeWS");

            if (GetAuthorizationTicket() == DataLayerResult.Success)
            {
                try
                {
                    m_WsGradeData = new TELLERA.GradeWR.GradeWS(theGradeWSUrl);
                    if (proxy != null)
                    {
                        m_WsGradeData.Proxy = proxy;
                    }
                    result = m_WsGradeData.GetAvaliableGradeTempList(m_Ticket, status, SemesterID);
                }
                catch (Exception ex)
                {
                    LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                    result = null;
                }
            }

            return result;
        }

        /// <summary>
        /// Sends the whole array of template IDs in one call. Returns -1 on failure.
        /// </summary>
        public int AddGrade(int[] theGradeTempIDList, int semesterID)
        {
            int result = -1;
            theGradeWSUrl = Com.GetURL(appInfo.Server, path, "GradeWS");

            if (GetAuthorizationTicket() == DataLayerResult.Success)
            {
                try
                {
                    m_WsGradeData = new TELLERA.GradeWR.GradeWS(theGradeWSUrl);
                    if (proxy != null)
                    {
                        m_WsGradeData.Proxy = proxy;
                    }
                    // The array is sent as given, with no entries checked or removed here.
                    result = m_WsGradeData.AddGrade(m_Ticket, theGradeTempIDList, semesterID);
                }
                catch (Exception ex)
                {
                    LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                    result = -1;
                }
            }

            return result;
        }

        /// <summary>
        /// Sends the grade and teacher IDs with a new ticket and returns the reply, or -1 on
        /// failure.
        /// </summary>
        public int UpdateGrade(int GradeID, int TeacherID)
        {
            int result = -1;
            theGradeWSUrl = Com.GetURL(appInfo.Server, path, "GradeWS");

            if (GetAuthorizationTicket() == DataLayerResult.Success)
            {
                try
                {
                    m_WsGradeData = new TELLERA.GradeWR.GradeWS(theGradeWSUrl);
                    if (proxy != null)
                    {
                        m_WsGradeData.Proxy = proxy;
                    }
                    result = m_WsGradeData.UpdateGrade(m_Ticket, GradeID, TeacherID);
                }
                catch (Exception ex)
                {
                    LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                    result = -1;
                }
            }

            return result;
        }

        /// <summary>
        /// The outer try also catches failures in building the address or getting the ticket, and
        /// logs them the same way.
        /// </summary>
        public TELLERA.GradeWR.Grade[] GetGradeListForCurrentSemester()
        {
            TELLERA.GradeWR.Grade[] result = null;

            try
            {
                theGradeWSUrl = Com.GetURL(appInfo.Server, path, "GradeWS");

                if (GetAuthorizationTicket() == DataLayerResult.Success)
                {
                    try
                    {
                        m_WsGradeData = new TELLERA.GradeWR.GradeWS(theGradeWSUrl);
                        if (proxy != null)
                        {
                            m_WsGradeData.Proxy = proxy;
                        }
                        result = m_WsGradeData.GetGradeListForCurrentSemester(m_Ticket);
                    }
                    catch (Exception ex)
                    {
                        LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                        result = null;
                    }
                }
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                result = null;
            }

            return result;
        }

        /// <summary>
        /// Uses the same nested try as GetGradeListForCurrentSemester. The inner catch handles the
        /// service call and the outer one handles the address and ticket steps, and both log the
        /// error and return null.
        /// </summary>
        public TELLERA.GradeWR.MyGrade[] GetMyGradeListBySemester(int SemesterID)
        {
            TELLERA.GradeWR.MyGrade[] result = null;

            try
            {
                theGradeWSUrl = Com.GetURL(appInfo.Server, path, "GradeWS");

                if (GetAuthorizationTicket() == DataLayerResult.Success)
                {
                    try
                    {
                        m_WsGradeData = new TELLERA.GradeWR.GradeWS(theGradeWSUrl);
                        if (proxy != null)
                        {
                            m_WsGradeData.Proxy = proxy;
                        }
                        result = m_WsGradeData.GetMyGradeListBySemester(m_Ticket, SemesterID);
                    }
                    catch (Exception ex)
                    {
                        LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                        result = null;
                    }
                }
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                result = null;
            }

            return result;
        }

        #endregion

        #region Semester

        public TELLERA.SemesterWR.Semester[] GetSemesterList()
        {
            TELLERA.SemesterWR.Semester[] result = null;
            theSemesterWSUrl = Com.GetURL(appInfo.Server, path, "SemesterWS");

            // Thanks to short-circuit evaluation, a new ticket is requested only when none is
            // held. An existing ticket is reused as is.
            if (m_Ticket == null && GetAuthorizationTicket() != DataLayerResult.Success)
            {
                return result;
            }

            try
            {
                m_WsSemesterData = new TELLERA.SemesterWR.SemesterWS(theSemesterWSUrl);
                if (proxy != null)
                {
                    m_WsSemesterData.Proxy = proxy;
                }
                // A ticket held from an earlier call is sent without being refreshed, so this call
                // depends on that ticket still being accepted.
                result = m_WsSemesterData.GetSemesterList(m_Ticket);
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                result = null;
            }

            return result;
        }

        /// <summary>
        /// X and SemesterID are passed through unchanged. Ticket handling is the same as in
        /// GetSemesterList.
        /// </summary>
        public TELLERA.SemesterWR.Semester[] GetTopXSemesterList(int X, int SemesterID)
        {
            TELLERA.SemesterWR.Semester[] result = null;
            theSemesterWSUrl = Com.GetURL(appInfo.Server, path, "SemesterWS");

            if (m_Ticket == null && GetAuthorizationTicket() != DataLayerResult.Success)
            {
                return result;
            }

            try
            {
                m_WsSemesterData = new TELLERA.SemesterWR.SemesterWS(theSemesterWSUrl);
                if (proxy != null)
                {
                    m_WsSemesterData.Proxy = proxy;
                }
                result = m_WsSemesterData.GetTopXSemesterList(m_Ticket, X, SemesterID);
            }
            catch (Exception ex)
            {
                LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                result = null;
            }

            return result;
        }

        /// <summary>
        /// Unlike the other semester calls, this always requests a new ticket.
        /// </summary>
        public TELLERA.SemesterWR.Semester GetSemesterDetails(int SID)
        {
            TELLERA.SemesterWR.Semester result = null;
            theSemesterWSUrl = Com.GetURL(appInfo.Server, path, "SemesterWS");

            if (GetAuthorizationTicket() == DataLayerResult.Success)
            {
                try
                {
                    m_WsSemesterData = new TELLERA.SemesterWR.SemesterWS(theSemesterWSUrl);
                    if (proxy != null)
                    {
                        m_WsSemesterData.Proxy = proxy;
                    }
                    // Returns null on any failure, as the other semester calls do.
                    result = m_WsSemesterData.GetSemesterDetails(m_Ticket, SID);
                }
                catch (Exception ex)
                {
                    LogError.Write(ex.Message + "\r\n" + ex.StackTrace);
                    result = null;
                }
            }

            return result;
        }

        #endregion
    }
}
