/*
 * Provides a typed Crystal Reports class for an embedded barcode template, plus a component
 * through which the report cache obtains copies of it. The report class supplies the template's
 * short and full resource names and maps Section1 to Section5 onto section indexes 0 to 4. The
 * component returns constant cache settings from its getters. It creates a new report per
 * CreateReport call, carrying over its Site. It provides a null custom key.
 */
using System.Drawing;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;
namespace BarCode
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing.Printing;
    using CrystalDecisions.Windows.Forms;
    using CrystalDecisions.Shared;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    
    /// <summary>
    /// Layout bound to the embedded template "BarCode.RptBarcodeTallaTo2013.rpt"; the class name,
    /// the .rpt file name and the namespace must stay in step, because renaming any one of them
    /// stops the template from being found at load time.
    /// </summary>
    public class RptBarcodeTallaTo2013 : ReportClass {
        
        /// <summary>
        /// Nothing runs here; the template is located by resource name when the engine needs it.
        /// </summary>
        public RptBarcodeTallaTo2013() {
        }
        
        /// <summary>
        /// Just the file name. Joined with the "BarCode." namespace prefix in FullResourceName, it
        /// becomes "BarCode.RptBarcodeTallaTo2013.rpt".
        /// </summary>
        public override string ResourceName {
            get {
                return "RptBarcodeTallaTo2013.rpt";
            }
            set {
            }
        }
        
        /// <summary>
        /// Reports true in every case; the setter is empty.
        /// </summary>
        public override bool NewGenerator {
            get {
                return true;
            }
            set {
            }
        }
        
        public override string FullResourceName {
            get {
                return "BarCode.RptBarcodeTallaTo2013.rpt";
            }
            set {
            }
        }
        
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1 {
            get {
                // Sections are addressed by number, with Section1 at index 0 through Section5 at
                // index 4. This relies on the template having at least five sections, kept in this
                // order.
                return this.ReportDefinition.Sections[0];
            }
        }
        
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2 {
            get {
                return this.ReportDefinition.Sections[1];
            }
        }
        
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3 {
            get {
                return this.ReportDefinition.Sections[2];
            }
        }
        
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4 {
            get {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5 {
            get {
                return this.ReportDefinition.Sections[4];
            }
        }
    }
}
namespace BarCode
{
    /// <summary>
    /// Cache wrapper for RptBarcodeTallaTo2013; all setters are no-ops, so caching is always on,
    /// logon is never shared and the timeout is the shared default.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedRptBarcodeTallaTo2013 : Component, ICachedReport
    {
        public CachedRptBarcodeTallaTo2013()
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
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        /// <summary>
        /// A brand-new RptBarcodeTallaTo2013 is created per call, so callers never receive a shared
        /// or recycled object from here.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            RptBarcodeTallaTo2013 rptH = new RptBarcodeTallaTo2013();
            // Giving the report this component's Site keeps both in one container. A null Site on
            // the component carries over as null.
            rptH.Site = base.Site;
            return rptH;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // The method returns null for every request without looking at it.
            string key = null;
            return key;
        }
    }
}
