/*
 * Pairs a typed Crystal Reports class for one embedded .rpt layout with a component that hands out
 * instances of it through ICachedReport. CachedRptBangCanDoiSoPhatSinh builds a fresh
 * RptBangCanDoiSoPhatSinh on each CreateReport call and passes its own Site along. That Site is
 * the only thing the two types share. Every setting on both types is a fixed constant.
 */
using System;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using System.Drawing.Design;
using System.ComponentModel;
using System.Drawing;
namespace ReportTemplates.SoCai.BangCanDoiSoPhatSinh
{
    public class RptBangCanDoiSoPhatSinh : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public RptBangCanDoiSoPhatSinh()
        {
        }
        
        /// <summary>
        /// Both resource-name setters are empty, so assignments are silently dropped and the
        /// getters always return these strings. FullResourceName is the namespace path followed by
        /// the same file name as ResourceName.
        /// </summary>
        public override string ResourceName { get => "RptBangCanDoiSoPhatSinh.rpt"; set { } }
        
        public override bool NewGenerator { get => true; set { } }
        
        public override string FullResourceName { get => "ReportTemplates.SoCai.BangCanDoiSoPhatSinh.RptBangCanDoiSoPhatSinh.rpt"; set { } }
        
        /// <summary>
        /// Each SectionN reads ReportDefinition.Sections at a fixed zero-based position on every
        /// access: Section1 is index 0 and Section5 is index 4. It is hidden from the property grid
        /// and from designer serialization.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1 => this.ReportDefinition.Sections[0];
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2 => this.ReportDefinition.Sections[1];
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3 => this.ReportDefinition.Sections[2];
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4 => this.ReportDefinition.Sections[3];
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5 => this.ReportDefinition.Sections[4];
    }
        
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedRptBangCanDoiSoPhatSinh : Component, ICachedReport
    {
        public CachedRptBangCanDoiSoPhatSinh()
        {
        }
        
        /// <summary>
        /// Setters discard any value, so the report is always cacheable and never shares database
        /// logon info.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual bool IsCacheable { get => true; set { } }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual bool ShareDBLogonInfo { get => false; set { } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual TimeSpan CacheTimeOut { get => CachedReportConstants.DEFAULT_TIMEOUT; set { } }
        

        /// <summary>
        /// Returns a new report each call, never a reused one, and gives it this component's Site.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            RptBangCanDoiSoPhatSinh rpt = new RptBangCanDoiSoPhatSinh();
            rpt.Site = this.Site;
            return rpt;
        }
        
        /// <summary>
        /// Ignores the request and always returns null, so no request-specific part is added to the
        /// cache key.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string key = null;
            return key;
        }
    }
}
