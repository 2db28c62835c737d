#pragma warning disable 1591

namespace ReportTemplates.CongNo.SoChiTietThanhToan {
    
    /// <summary>
    ///Summary description for RptSoChiTietThanhToan.
    ///</summary>
    public class RptSoChiTietThanhToan : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptSoChiTietThanhToan() {
        }

        /// <summary>
        /// Short file name of the embedded .rpt. The setter discards any value, so the name cannot
        /// be changed at run time.
        /// </summary>
        public override string ResourceName {
            get {
                return "RptSoChiTietThanhToan.rpt";
            }
            set {
                // do nothing
            }
        }


        /// <summary>
        /// Fixed at true. As with the other overridden properties here, assignments are silently
        /// ignored.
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
        /// Namespace-qualified manifest resource name used to load the definition from this
        /// assembly. It must stay in step with the namespace and folder where the .rpt is embedded.
        /// </summary>
        public override string FullResourceName {
            get {
                return "ReportTemplates.CongNo.SoChiTietThanhToan.RptSoChiTietThanhToan.rpt";
            }
            set {
                // do nothing
            }
        }

        /// <summary>
        /// Section1 to Section5 map to ReportDefinition.Sections indexes 0 to 4, so Section3
        /// returns Sections[2]. The definition must hold at least five sections for Section5 to
        /// resolve. The two attributes keep these properties out of the property grid and out of
        /// designer serialization.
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
    /// Component that the report engine can treat as a cacheable report source. Each property
    /// returns a constant, and writes to it are ignored.
    /// </summary>
    [global::System.Drawing.ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedRptSoChiTietThanhToan : global::System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport {
        
        public CachedRptSoChiTietThanhToan() {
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
        /// Always reports false, and its setter is empty.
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
        /// Uses the engine's default timeout constant instead of a value of its own.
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
        /// Builds a new report on every call instead of reusing one. It copies this component's
        /// Site so that the report sits in the same container.
        /// </summary>
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport() {
            RptSoChiTietThanhToan rpt = new RptSoChiTietThanhToan();
            rpt.Site = this.Site;
            return rpt;
        }

        /// <summary>
        /// Returns null for every request, so no custom cache key is supplied, whatever the request
        /// holds.
        /// </summary>
        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request) {
            string key = null;
            return key;
        }    
    }
}

#pragma warning restore 1591
