#pragma warning disable 1591

namespace ReportTemplates.KiemKe {
    
    /// <summary>
    ///Summary description for RptPrintPhieuKiemKe.
    ///</summary>
    public class RptPrintPhieuKiemKe : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptPrintPhieuKiemKe() {
        }

        /// <summary>
        /// Name of the .rpt resource. Assignments are ignored, so this value is always returned.
        /// </summary>
        public override string ResourceName {
            get {
                return "RptPrintPhieuKiemKe.rpt";
            }
            set {
                // do nothing
            }
        }


        /// <summary>
        /// Returns true. The setter does nothing.
        /// </summary>
        public override bool NewGenerator {
            get {
                return true;
            }
            set {
                // do nothing
            }
        }
	
        /// <summary>
        /// Manifest resource path of the embedded .rpt, formed from the namespace plus the file
        /// name. It must match the location where the resource is embedded.
        /// </summary>
        public override string FullResourceName {
            get {
                return "ReportTemplates.KiemKe.RptPrintPhieuKiemKe.rpt";
            }
            set {
                // do nothing
            }
        }

        /// <summary>
        /// Positional section accessors: Section1 through Section5 read Sections[0] through
        /// Sections[4] of ReportDefinition, for example Section4 reads Sections[3]. Reading
        /// Section5 requires the definition to have at least five sections. The attributes hide
        /// each accessor from the property browser and from designer serialization.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1 {
            get {
                return ((CrystalDecisions.CrystalReports.Engine.ReportDocument)(this)).ReportDefinition.Sections[0];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2 {
            get {
                return ((CrystalDecisions.CrystalReports.Engine.ReportDocument)(this)).ReportDefinition.Sections[1];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3 {
            get {
                return ((CrystalDecisions.CrystalReports.Engine.ReportDocument)(this)).ReportDefinition.Sections[2];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4 {
            get {
                return ((CrystalDecisions.CrystalReports.Engine.ReportDocument)(this)).ReportDefinition.Sections[3];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5 {
            get {
                return ((CrystalDecisions.CrystalReports.Engine.ReportDocument)(this)).ReportDefinition.Sections[4];
            }
        }
    }
    
    
    /// <summary>
    /// Report source component for the engine's cache. It answers IsCacheable, ShareDBLogonInfo and
    /// CacheTimeOut with constants and keeps nothing that is assigned.
    /// </summary>
    [global::System.Drawing.ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedRptPrintPhieuKiemKe : global::System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport {
        
        public CachedRptPrintPhieuKiemKe() {
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            get {
                return true;
            }
            set {
            }
        }

        /// <summary>
        /// Constant false. Values written to it are discarded.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo {
            get {
                return false;
            }
            set {
            }
        }

        /// <summary>
        /// Takes its value from the engine's default timeout constant.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual global::System.TimeSpan CacheTimeOut {
            get {
                return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
            }
        }
        
        /// <summary>
        /// Creates a new RptPrintPhieuKiemKe per call and gives it this component's Site, so that
        /// both share one container.
        /// </summary>
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport() {
            RptPrintPhieuKiemKe rpt = new RptPrintPhieuKiemKe();
            rpt.Site = this.Site;
            return rpt;
        }

        /// <summary>
        /// The key is always null, so the request parameter has no effect on the result.
        /// </summary>
        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request) {
            string key = null;
            return key;
        }    
    }
}

#pragma warning restore 1591
