/*
 * Wraps rptPaymentsOverview for the Crystal Reports cache as a toolbox component. CreateReport
 * returns a new report on each call, and the fixed getters mark it cacheable for the default
 * timeout without shared database logon.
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
    public class CachedrptPaymentsOverview : Component, ICachedReport
    {
        public CachedrptPaymentsOverview()
        {
        }

        public virtual ReportDocument CreateReport()
        {
            ReportDocument component = new rptPaymentsOverview();
            // Gives the report this component's site so it joins the same container.
            component.Site = base.Site;
            return component;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Returns null, so no custom cache key is supplied.
            string key = null;
            return key;
        }

        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            // Assignments are dropped; the report is always cacheable.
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
