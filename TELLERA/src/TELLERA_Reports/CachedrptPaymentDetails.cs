/*
 * Makes rptPaymentDetails available to the Crystal Reports cache as a designer component. A new
 * report comes back from each CreateReport call, and the fixed properties mark it cacheable for
 * the default timeout, with database logon not shared.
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
    public class CachedrptPaymentDetails : Component, ICachedReport
    {
        public CachedrptPaymentDetails()
        {
        }

        public virtual ReportDocument CreateReport()
        {
            ReportDocument document = new rptPaymentDetails();
            // The report inherits this component's site so it sits in the same container.
            document.Site = base.Site;
            return document;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Returning null adds no request-specific part to the cache key.
            string key = null;
            return key;
        }

        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            // Ignores assignments; the report is always cacheable.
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
            set
            {
            }
        }
    }
}
