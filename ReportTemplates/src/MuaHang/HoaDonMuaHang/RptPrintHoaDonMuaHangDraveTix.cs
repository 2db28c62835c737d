/*
 * Wraps an embedded Crystal Reports layout as a strongly typed ReportClass, plus a component the
 * Crystal caching machinery uses to build it. The cached component's CreateReport makes a new
 * report instance and hands it its own Site. The report finds its layout through its resource
 * names, and its Section and parameter properties look up the loaded definition by position.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace ReportTemplates.MuaHang.HoaDonMuaHang
{
    public class RptPrintHoaDonMuaHangDraveTix : ReportClass
    {
        public RptPrintHoaDonMuaHangDraveTix() { }
        public override string ResourceName
        {
            // The setter discards any assigned value, so the resource name stays fixed.
            get { return "RptPrintHoaDonMuaHangDraveTix.rpt"; }
            set { }
        }
        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }
        public override string FullResourceName
        {
            // Namespace-qualified name of the embedded .rpt. As with the other overrides,
            // assignments are ignored.
            get { return "ReportTemplates.MuaHang.HoaDonMuaHang.RptPrintHoaDonMuaHangDraveTix.rpt"; }
            set { }
        }
        /// <summary>
        /// Section1 to Section5 map to indices 0 to 4 and are read on every access, so they depend
        /// on the layout having at least five sections.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section1 { get { return ReportDefinition.Sections[0]; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section2 { get { return ReportDefinition.Sections[1]; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section3 { get { return ReportDefinition.Sections[2]; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section4 { get { return ReportDefinition.Sections[3]; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section5 { get { return ReportDefinition.Sections[4]; } }
        /// <summary>
        /// Parameter_User is whatever parameter field sits at index 0 of the data definition.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_User { get { return DataDefinition.ParameterFields[0]; } }
    }

    [System.Drawing.ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedRptPrintHoaDonMuaHangDraveTix : Component, ICachedReport
    {
        public CachedRptPrintHoaDonMuaHangDraveTix() { }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual bool IsCacheable { get { return true; } set { } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual bool ShareDBLogonInfo { get { return false; } set { } }
        /// <summary>
        /// Returns the library's default timeout and ignores any assigned value.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual TimeSpan CacheTimeOut { get { return CachedReportConstants.DEFAULT_TIMEOUT; } set { } }
        /// <summary>
        /// Each call builds a separate report object rather than reusing one. Copying Site places
        /// it in the same container as this component.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            RptPrintHoaDonMuaHangDraveTix rpt = new RptPrintHoaDonMuaHangDraveTix();
            rpt.Site = Site;
            return rpt;
        }
        /// <summary>
        /// Always returns null, so no customized cache key is supplied for any request.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string key = null;
            return key;
        }
    }
}
