/*
 * Exposes the five-column A4 barcode layout to the Crystal Reports cache through fixed policy
 * values. Each CreateReport call builds a new RptBarcodeA4_5cot_Tommy109 that shares this
 * component's Site. No custom cache key is produced.
 */
using System.Drawing;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;
namespace BarCode
{
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedRptBarcodeA4_5cot_Tommy109 : Component, ICachedReport
    {
        public CachedRptBarcodeA4_5cot_Tommy109()
        {
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            // The assigned value is ignored, so ShareDBLogonInfo reads false no matter what a
            // caller or the designer sets.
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
            RptBarcodeA4_5cot_Tommy109 rptH = new RptBarcodeA4_5cot_Tommy109();
            rptH.Site = base.Site;
            return rptH;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // No custom key is built: null comes back for every request, and the request argument
            // is never read.
            string key = null;
            return key;
        }
    }
}
