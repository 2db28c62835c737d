/*
 * Gives one embedded .rpt layout a typed report class and a component wrapper that implements
 * ICachedReport for it. The wrapper's CreateReport constructs a new RptBangSoDuCacTaiKhoan and
 * copies the wrapper's Site onto it. No other state passes between the two types. Its caching
 * properties report fixed values whatever a caller assigns.
 */
using System;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using System.Drawing.Design;
using System.ComponentModel;
using System.Drawing;
namespace ReportTemplates.SoCai.BangSoDuCacTaiKhoan
{
    public class RptBangSoDuCacTaiKhoan : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public RptBangSoDuCacTaiKhoan()
        {
        }
        
        /// <summary>
        /// The empty setter makes this read-only in effect: any assignment is ignored and the
        /// getter keeps returning the constant file name.
        /// </summary>
        public override string ResourceName { get => "RptBangSoDuCacTaiKhoan.rpt"; set { } }
        
        public override bool NewGenerator { get => true; set { } }
        
        /// <summary>
        /// Joins the namespace ReportTemplates.SoCai.BangSoDuCacTaiKhoan with the file name from
        /// ResourceName. Setting it has no effect.
        /// </summary>
        public override string FullResourceName { get => "ReportTemplates.SoCai.BangSoDuCacTaiKhoan.RptBangSoDuCacTaiKhoan.rpt"; set { } }
        
        /// <summary>
        /// Index 0 of ReportDefinition.Sections, fetched on each read. Section2 through Section5
        /// follow the same pattern with indexes 1 to 4.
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
    public class CachedRptBangSoDuCacTaiKhoan : Component, ICachedReport
    {
        public CachedRptBangSoDuCacTaiKhoan()
        {
        }
        
        /// <summary>
        /// With the empty setter, this is true no matter what is assigned.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable { get => true; set { } }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo { get => false; set { } }

        /// <summary>
        /// Always CachedReportConstants.DEFAULT_TIMEOUT; values written here are thrown away.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut { get => CachedReportConstants.DEFAULT_TIMEOUT; set { } }


        /// <summary>
        /// Each call yields a separate report object that inherits the wrapper's Site, so the
        /// caller owns every returned instance.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            RptBangSoDuCacTaiKhoan rpt = new RptBangSoDuCacTaiKhoan();
            rpt.Site = this.Site;
            return rpt;
        }
        
        /// <summary>
        /// The request parameter goes unused and the result is null on every call.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string key = null;
            return key;
        }
    }
}
