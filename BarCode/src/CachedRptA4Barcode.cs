/*
 * Exposes the A4 barcode report layout to the Crystal Reports cache through three fixed policy
 * properties and two methods. CreateReport hands out a fresh RptA4Barcode on each call, and
 * GetCustomizedCacheKey answers with null.
 */
using System.Drawing;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;
namespace BarCode
{
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedRptA4Barcode : Component, ICachedReport
    {
        public CachedRptA4Barcode()
        {
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            // The incoming value is discarded, so setting IsCacheable to false still reads back as
            // true; only the getter decides the policy.
            set
            {
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual System.TimeSpan CacheTimeOut
        {
            get
            {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
            }
        }

        public virtual ReportDocument CreateReport()
        {
            RptA4Barcode rptH = new RptA4Barcode();
            // Passing on this component's Site puts each new report in the same container; if this
            // component has no Site, the report gets none either.
            rptH.Site = base.Site;
            return rptH;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string key = null;
            return key;
        }
    }
}
