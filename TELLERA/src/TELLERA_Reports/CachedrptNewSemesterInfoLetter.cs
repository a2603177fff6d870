/*
 * Lets the Crystal Reports cache create and hold rptNewSemesterInfoLetter through a designer
 * component. A new report is built on every CreateReport call, and the constant properties keep it
 * cacheable for the default timeout without shared database logon.
 */
namespace TELLERA.TELLERA_Reports
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System;
    using System.ComponentModel;
    using System.Drawing;

    [ToolboxBitmapAttribute(typeof(ExportOptions), "report.bmp")]
    public class CachedrptNewSemesterInfoLetter : Component, ICachedReport
    {
        public CachedrptNewSemesterInfoLetter()
        {
        }

        public virtual ReportDocument CreateReport()
        {
            ReportDocument document = new rptNewSemesterInfoLetter();
            // The new report takes this component's site, tying it to the same container.
            document.Site = base.Site;
            return document;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // No custom key is built, so the request adds nothing to the cache key.
            string key = null;
            return key;
        }

        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
            }
        }

        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            // Writes are discarded; database logon is never shared.
            set
            {
            }
        }
    }
}
