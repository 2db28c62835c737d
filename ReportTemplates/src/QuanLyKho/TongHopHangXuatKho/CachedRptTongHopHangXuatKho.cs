/*
 * Supplies a caching report host, through ICachedReport, with cache settings and fresh
 * RptTongHopHangXuatKho instances. Every property returns a fixed value and discards assignments,
 * so the cache policy is fixed in code. CreateReport builds a new report on each call and passes
 * on this component's Site, and GetCustomizedCacheKey adds no key per request.
 */
namespace ReportTemplates.QuanLyKho.TongHopHangXuatKho {
    using CrystalDecisions.CrystalReports.Engine;
    using System;
    using System.Drawing;
    using CrystalDecisions.ReportSource;
    using System.ComponentModel;
    using CrystalDecisions.Shared;
    

    /// <summary>
    /// The toolbox icon is the report.bmp resource looked up in the assembly that holds
    /// ExportOptions.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedRptTongHopHangXuatKho : Component, ICachedReport {

        /// <summary>
        /// Initializes a new instance of the <see cref="CachedRptTongHopHangXuatKho"/> class.
        /// </summary>
        public CachedRptTongHopHangXuatKho() {
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            get {
                return true;
            }
            // Assignments are dropped, so callers always see true.
            set {
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether share DB logon info.
        /// </summary>
        /// 
        /// <returns>
        /// A <see cref="T:System.Boolean"/> value.
        /// </returns>
        /// 
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public virtual bool ShareDBLogonInfo {
            get {
                return false;
            }
            // The setter ignores its value, so logon info is never reported as shared.
            set {
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual System.TimeSpan CacheTimeOut {
            get {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            // Setting a timeout has no effect; reads always return
            // CachedReportConstants.DEFAULT_TIMEOUT.
            set {
            }
        }

        /// <returns>
        /// A <see cref="T:CrystalDecisions.CrystalReports.Engine.ReportDocument"/> value.
        /// </returns>
        public virtual ReportDocument CreateReport() {
            RptTongHopHangXuatKho rpt = new RptTongHopHangXuatKho();
            // Copying Site lets the new report reach the same container services as this
            // component.
            rpt.Site = this.Site;
            return rpt;
        }

        /// <returns>
        /// A <see cref="T:System.String"/> value.
        /// </returns>
        public virtual string GetCustomizedCacheKey(RequestContext request) {
            // The request is not inspected, and null is returned for every call.
            string key = null;

            return key;
        }
    }
}
