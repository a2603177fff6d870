/*
 * Adds a notice through NoticeDB that ends today and checks it still appears in the active notice
 * list, so the end day itself counts as active.
 */
using System;
using System.Data;
using System.Linq;
using EMSWS;
using Xunit;

namespace EMSWS.Tests
{
    public class NoticeDBTests
    {
        [Fact]
        public void ANoticeEndingTodayIsStillListed()
        {
            string title = "Ends today " + TestRows.Unique();
            NoticeDB db = new NoticeDB();
            // The start date three days back puts today inside the notice's range.
            Assert.Equal(1, db.AddNotice(new Notice { NoticeTitle = title, NoticeDescription = "d", NoticeBody = "b",
                NoticeStartDate = DateTime.Today.AddDays(-3), NoticeEndDate = DateTime.Today, NoticePriority = 1 }));
            Assert.Contains(title, db.GetActivateNoticeList().Rows.Cast<DataRow>().Select(r => r["no_title"].ToString()));
        }
    }
}
