/*
 * Serves rptReportFooter to the Crystal Reports cache as a designer component. A fresh report is
 * built per CreateReport call, and the constant properties keep it cacheable for the default
 * timeout, with database logon not shared.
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
    public class CachedrptReportFooter : Component, ICachedReport
    {
        public CachedrptReportFooter()
        {
        }

        public virtual ReportDocument CreateReport()
        {
            ReportDocument component = new rptReportFooter();
            // The new report takes the component's site and joins the same container.
            component.Site = base.Site;
            return component;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Null is returned, so the request adds no custom part to the key.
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
            // Ignores the value; database logon is never shared.
            set
            {
            }
        }
    }
}
