using System;
using System.Data;
using ALDA_Lib;

namespace EMSWS
{
    /// <summary>
    /// User accounts (eUser). Passwords are stored and compared as the client sends them.
    /// </summary>
    public class UserDB : DBClass
    {
        const string UserSelect = "select U.*, E.em_name as Rname, P.po_name as Position, C.em_name as CreatedBy, M.em_name as ModifiedBy "
            + "from eUser U left outer join eEmployee E ON U.us_f_id = E.em_id left outer join ePosition P ON E.em_po_id = P.po_id "
            + "left outer join eEmployee C ON U.us_CreatedBy = C.em_id left outer join eEmployee M ON U.us_modifiedBy = M.em_id ";

        /// <summary>
        /// The id (as text) of the enabled account with this name and password, null when none.
        /// </summary>
        public string GetUserID(string userName, string password)
        {
            DataTable theTable = Table("select us_id from eUser where us_loginName = @p0 AND us_loginPass = @p1 AND us_status = 1", userName, password);
            return theTable != null && theTable.Rows.Count == 1 ? theTable.Rows[0]["us_id"].ToString() : null;
        }

        /// <summary>
        /// As above, but only while the session signed in from CurrentIP still holds the account
        /// (a later sign-in from elsewhere ends it).
        /// </summary>
        public string GetUserID(string userName, string password, string CurrentIP)
        {
            DataTable theTable = Table("select us_id from eUser where us_loginName = @p0 AND us_loginPass = @p1 AND us_status = 1 AND us_currentIP = @p2", userName, password, CurrentIP);
            return theTable != null && theTable.Rows.Count == 1 ? theTable.Rows[0]["us_id"].ToString() : null;
        }

        public DataRow GetUserInfo(int userID)
        {
            return Row(UserSelect + "where U.us_id = @p0 AND U.us_status <> 666", userID);
        }

        public DataTable GetUserList()
        {
            return Table(UserSelect + "where U.us_status <> 666 ORDER BY U.us_loginName");
        }

        public DataTable GetOnlineUserList()
        {
            return Table(UserSelect + "where U.us_status <> 666 AND U.us_online = 1 ORDER BY U.us_loginName");
        }

        public int AddUser(User aUser)
        {
            return Run("INSERT INTO eUser (us_type, us_f_id, us_loginName, us_loginPass, us_staDate, us_endDate, us_passLength, us_passLife, us_earlyRenew, "
                + "us_forceChange, us_accessTeaching, us_accessHR, us_accessStudent, us_accessAccounting, us_accessAdmin, us_accessOffice, us_status, "
                + "us_CreatedBy, us_modifiedBy, us_createDate, us_modifyDate, us_online, us_count) "
                + "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, @p17, @p18, @p19, @p19, 0, 0)",
                aUser.UserType, aUser.UserFID, aUser.UserName, aUser.UserPassword, aUser.UserStartDate, aUser.UserEndDate, aUser.UserPassLength,
                aUser.UserPassLife, aUser.UserEarlyRenew, aUser.UserForceChange, aUser.UserAccessTeaching, aUser.UserAccessHR, aUser.UserAccessStudent,
                aUser.UserAccessAccounting, aUser.UserAccessAdmin, aUser.UserAccessOffice, aUser.UserStatus, aUser.UserCreatedBy, aUser.UserModifiedBy, DateTime.Now);
        }

        public int UpdateUser(User aUser)
        {
            return Run("UPDATE eUser SET us_loginName = @p1, us_loginPass = @p2, us_staDate = @p3, us_endDate = @p4, us_passLength = @p5, us_passLife = @p6, "
                + "us_earlyRenew = @p7, us_forceChange = @p8, us_accessTeaching = @p9, us_accessHR = @p10, us_accessStudent = @p11, us_accessAccounting = @p12, "
                + "us_accessAdmin = @p13, us_accessOffice = @p14, us_status = @p15, us_modifiedBy = @p16, us_modifyDate = @p17 WHERE us_id = @p0",
                aUser.UserID, aUser.UserName, aUser.UserPassword, aUser.UserStartDate, aUser.UserEndDate, aUser.UserPassLength, aUser.UserPassLife,
                aUser.UserEarlyRenew, aUser.UserForceChange, aUser.UserAccessTeaching, aUser.UserAccessHR, aUser.UserAccessStudent,
                aUser.UserAccessAccounting, aUser.UserAccessAdmin, aUser.UserAccessOffice, aUser.UserStatus, aUser.UserModifiedBy, DateTime.Now);
        }

        /// <summary>
        /// The user's own password change: stamps the change date and clears a forced change.
        /// </summary>
        public int UpdateUserPassword(int UID, string password)
        {
            return Run("UPDATE eUser SET us_loginPass = @p1, us_lastPassChange = @p2, us_forceChange = 0 WHERE us_id = @p0", UID, password, DateTime.Now);
        }

        public int DeleteUser(User aUser)
        {
            return Run("UPDATE eUser SET us_status = 666, us_modifiedBy = @p1, us_modifyDate = @p2 WHERE us_id = @p0", aUser.UserID, aUser.UserModifiedBy, DateTime.Now);
        }

        public int UpdateLoginUser(int UserID, string CurrentIP)
        {
            return Run("UPDATE eUser SET us_online = 1, us_count = us_count + 1, us_lastLoginTime = @p1, us_lastIP = us_currentIP, us_currentIP = @p2 WHERE us_id = @p0",
                UserID, DateTime.Now, CurrentIP);
        }

        /// <summary>
        /// A forced disconnect (the session was already lost, e.g. taken over by a sign-in from
        /// elsewhere) only stamps the logout time and leaves the online state to that session.
        /// </summary>
        public int UpdateLogoutUser(int UserID, bool bForceDisconnect)
        {
            return Run("UPDATE eUser SET us_lastLogoutTime = @p1" + (bForceDisconnect ? "" : ", us_online = 0") + " WHERE us_id = @p0", UserID, DateTime.Now);
        }

        /// <summary>
        /// The employee id (collector) of the enabled account with these credentials, -1 if none.
        /// </summary>
        public int GetCollectorIDByUnamePass(string Uname, string Pass)
        {
            DataTable theTable = Table("select us_f_id from eUser where us_loginName = @p0 AND us_loginPass = @p1 AND us_status = 1", Uname, Pass);
            return theTable != null ? (int)theTable.Rows[0]["us_f_id"] : -1;
        }

        /// <summary>
        /// Rows not deleted in one of the counted tables; -1 for any other name.
        /// </summary>
        public int GetCounterByTable(string tblName)
        {
            string status = tblName == "eUser" ? "us_status" : tblName == "eStudent" ? "st_status" : null;
            if (status == null)
                return -1;
            DataTable theTable = Table("select count(*) as total from " + tblName + " where " + status + " <> 666");
            return theTable != null ? Convert.ToInt32(theTable.Rows[0]["total"]) : -1;
        }
    }
}
