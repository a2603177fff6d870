/*
 * Exposes rptMakeStudentCardByClass to the Crystal Reports cache as a toolbox component. Each
 * CreateReport call returns a new report instance, and the hard-coded properties mark it
 * cacheable, with the default timeout and no shared database logon.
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
    public class CachedrptMakeStudentCardByClass : Component, ICachedReport
    {
        public CachedrptMakeStudentCardByClass()
        {
        }

        public virtual ReportDocument CreateReport()
        {
            ReportDocument component = new rptMakeStudentCardByClass();
            // Copies this component's site onto the new report so both sit in the same container.
            component.Site = base.Site;
            return component;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // A null key means no request-specific cache key is added.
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
            // Ignores the value; the timeout stays at the library default.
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
