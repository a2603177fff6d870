/*
 * Wraps the rptItemsByRoom report as a designer component for the Crystal Reports cache.
 * CreateReport builds a fresh report on each call, and the fixed property values let the report be
 * cached for the default timeout without shared database logon.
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
    public class CachedrptItemsByRoom : Component, ICachedReport
    {
        public CachedrptItemsByRoom()
        {
        }

        public virtual ReportDocument CreateReport()
        {
            ReportDocument component = new rptItemsByRoom();
            // Gives the new report this component's site, so it belongs to the same designer
            // container.
            component.Site = base.Site;
            return component;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Returning null supplies no custom cache key for the request.
            string key = null;
            return key;
        }

        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            // Assignments are ignored, so the report always counts as cacheable.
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
