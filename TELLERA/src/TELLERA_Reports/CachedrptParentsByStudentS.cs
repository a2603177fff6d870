/*
 * Wraps rptParentsByStudentS for the Crystal Reports cache as a toolbox component. Each
 * CreateReport call constructs a new report, while the constant properties keep it cacheable for
 * the default timeout without sharing database logon.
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
    public class CachedrptParentsByStudentS : Component, ICachedReport
    {
        public CachedrptParentsByStudentS()
        {
        }

        public virtual ReportDocument CreateReport()
        {
            ReportDocument component = new rptParentsByStudentS();
            // Assigns this component's site to the new report, keeping it in the same container.
            component.Site = base.Site;
            return component;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // No custom key: null is returned for any request.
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
            // Assigned values are ignored; the default timeout always applies.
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
