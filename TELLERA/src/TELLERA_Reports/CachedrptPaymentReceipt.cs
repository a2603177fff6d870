/*
 * Exposes rptPaymentReceipt to the Crystal Reports cache through a toolbox component. CreateReport
 * builds a fresh report on every call, and the hard-coded getters make it cacheable for the
 * default timeout without shared database logon.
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
    public class CachedrptPaymentReceipt : Component, ICachedReport
    {
        public CachedrptPaymentReceipt()
        {
        }

        public virtual ReportDocument CreateReport()
        {
            ReportDocument component = new rptPaymentReceipt();
            // Passes the component's site to the report so both live in one container.
            component.Site = base.Site;
            return component;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Null means no customised cache key for this request.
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
            // The setter discards its value; logon info is never shared.
            set
            {
            }
        }
    }
}
