/*
 * Exposes the embedded definition RptGiaoDienNhapChungTu.rpt as a typed report class and provides
 * a companion component that marks it cacheable and creates instances when asked. The report class
 * hard-codes the resource names the engine uses to load the .rpt from the assembly, and it reaches
 * five of its sections by index. The companion's caching properties return constants, and each
 * CreateReport call yields a new report carrying the companion's Site. Warning 1591 on public
 * members without XML documentation is suppressed from here to the restore at the end.
 */
#pragma warning disable 1591

namespace ReportTemplates.MainForms {
    
    /// <summary>
    ///Summary description for RptGiaoDienNhapChungTu.
    ///</summary>
    public class RptGiaoDienNhapChungTu : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptGiaoDienNhapChungTu() {
        }

        /// <summary>
        /// Short resource name of the .rpt. Setting it has no effect.
        /// </summary>
        public override string ResourceName {
            get {
                return "RptGiaoDienNhapChungTu.rpt";
            }
            set {
                // do nothing
            }
        }


        /// <summary>
        /// Hard-wired to true. Assignments are discarded.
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
        /// Namespace-qualified resource name for loading the embedded .rpt. If the namespace or
        /// embedding path changes, this string must change with it, or the definition will not be
        /// found under this name.
        /// </summary>
        public override string FullResourceName {
            get {
                return "ReportTemplates.MainForms.RptGiaoDienNhapChungTu.rpt";
            }
            set {
                // do nothing
            }
        }

        /// <summary>
        /// Section1 to Section5 return Sections[0] to Sections[4], so Section2 is Sections[1]. At
        /// least five sections must exist before Section5 can be read. The attributes keep these
        /// accessors out of the property grid and out of designer-serialized code.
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
    /// ICachedReport implementation whose properties all return constants and ignore writes, so
    /// cache behaviour cannot be tuned through them.
    /// </summary>
    [global::System.Drawing.ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedRptGiaoDienNhapChungTu : global::System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport {
        
        public CachedRptGiaoDienNhapChungTu() {
        }
        
        /// <summary>
        /// Always true, which reports the report as cacheable.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            get {
                return true;
            }
            set {
            }
        }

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
        /// Returns the engine's default timeout constant unchanged.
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
        /// Each call constructs a new RptGiaoDienNhapChungTu rather than reusing one. Copying Site
        /// attaches it to the same container as this component.
        /// </summary>
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport() {
            RptGiaoDienNhapChungTu rpt = new RptGiaoDienNhapChungTu();
            rpt.Site = this.Site;
            return rpt;
        }

        /// <summary>
        /// Returns null regardless of the request, so no request-specific cache key is ever built.
        /// </summary>
        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request) {
            string key = null;
            return key;
        }    
    }
}

#pragma warning restore 1591
