/*
 * Adds users through UserDB and checks login by name and password, both without and with a session
 * address recorded by UpdateLoginUser. It also checks that rows are counted by table name.
 */
using System;
using EMSWS;
using Xunit;

namespace EMSWS.Tests
{
    public class UserDBTests
    {
        static string AddUser(UserDB db, string password)
        {
            string name = "user" + Guid.NewGuid().ToString("N").Substring(0, 12);
            Assert.Equal(1, db.AddUser(new User { UserName = name, UserPassword = password, UserStatus = 1, UserFID = 7,
                UserStartDate = DateTime.Today, UserEndDate = DateTime.Today.AddYears(1) }));
            return name;
        }

        [Fact]
        public void TicketNeedsTheRightPasswordAndTheSessionsAddress()
        {
            UserDB db = new UserDB();
            string name = AddUser(db, "Secret1");
            string id = db.GetUserID(name, "Secret1");

            Assert.NotNull(id);
            // The password check is case sensitive: Secret1 passes and secret1 does not.
            Assert.Null(db.GetUserID(name, "secret1"));
            Assert.Null(db.GetUserID(name, "wrong"));
            User user = new User(db.GetUserInfo(int.Parse(id)));
            Assert.Equal(name, user.UserName);
            Assert.Equal(1, user.UserStatus);
            Assert.Equal(7, db.GetCollectorIDByUnamePass(name, "Secret1"));

            Assert.Equal(1, db.UpdateLoginUser(int.Parse(id), "10.0.0.1"));
            // Once a login address is recorded, the three-argument GetUserID succeeds only with
            // the last address recorded.
            Assert.Equal(id, db.GetUserID(name, "Secret1", "10.0.0.1"));
            db.UpdateLoginUser(int.Parse(id), "10.0.0.2");
            Assert.Null(db.GetUserID(name, "Secret1", "10.0.0.1"));
        }

        [Fact]
        public void CountsOnlyWhitelistedTablesWithoutDeletedRows()
        {
            UserDB db = new UserDB();
            string name = AddUser(db, "x");
            int before = db.GetCounterByTable("eUser");
            Assert.True(before > 0);
            db.DeleteUser(new User { UserID = int.Parse(db.GetUserID(name, "x")) });
            // Deleting one user lowers the count by one, so deleted rows are left out of it.
            Assert.Equal(before - 1, db.GetCounterByTable("eUser"));
            // A table outside the whitelist, here syscon, gives -1.
            Assert.Equal(-1, db.GetCounterByTable("syscon"));
        }
    }
}
