/*
 * Lets the Crystal Reports cache build rptPaymentsCollectionReceipt via a designer component. Each
 * CreateReport call yields a new instance, and the constant properties keep it cacheable, with the
 * default timeout and no shared database logon.
 */
namespace TELLERA.TELLERA_Reports
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System;
    using System.ComponentModel;
    using System.Drawing;

    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedrptPaymentsCollectionReceipt : Component, ICachedReport
    {
        public CachedrptPaymentsCollectionReceipt()
        {
        }

        public virtual ReportDocument CreateReport()
        {
            ReportDocument document = new rptPaymentsCollectionReceipt();
            // Copies the component's site to the report, placing it in the same container.
            document.Site = base.Site;
            return document;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // No request-specific key is produced; the method returns null.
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
            // Writes have no effect; CacheTimeOut always returns the library default.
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
            set
            {
            }
        }
    }
}
