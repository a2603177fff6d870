/*
 * Serves rptOverdueStudentList to the Crystal Reports cache as a designer component. CreateReport
 * makes a fresh instance per call, and the fixed getters declare it cacheable, timed out by the
 * library default, with no shared database logon.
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
    public class CachedrptOverdueStudentList : Component, ICachedReport
    {
        public CachedrptOverdueStudentList()
        {
        }

        public virtual ReportDocument CreateReport()
        {
            ReportDocument component = new rptOverdueStudentList();
            // Hands the component's site to the report so both share one container.
            component.Site = base.Site;
            return component;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Null is returned, so no customised cache key is supplied.
            string key = null;
            return key;
        }

        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            // The setter does nothing; IsCacheable stays true.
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
