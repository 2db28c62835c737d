/*
 * Presents the embedded definition RptNhatKySuDung.rpt as a strongly typed report and adds a
 * companion component that reports it as cacheable and creates instances on demand. The report
 * class pins both resource names, which the engine uses to load the .rpt from the assembly, and it
 * gives positional access to five sections of its definition. The companion returns constants for
 * every caching property and builds a new report per call to CreateReport, passing along its Site.
 * Warning 1591 is suppressed here and restored at the end of the file.
 */
#pragma warning disable 1591

namespace ReportTemplates.HeThong.NhatKySuDung {
    
    /// <summary>
    ///Summary description for RptNhatKySuDung.
    ///</summary>
    public class RptNhatKySuDung : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public RptNhatKySuDung() {
        }

        /// <summary>
        /// File name of the embedded definition. Values assigned through the empty setter are
        /// dropped.
        /// </summary>
        public override string ResourceName {
            get {
                return "RptNhatKySuDung.rpt";
            }
            set {
                // do nothing
            }
        }


        /// <summary>
        /// Always true, whatever is assigned.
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
        /// Full manifest name under which the .rpt is embedded. It combines the namespace and file
        /// name, so moving the resource or renaming the namespace requires updating this string.
        /// </summary>
        public override string FullResourceName {
            get {
                return "ReportTemplates.HeThong.NhatKySuDung.RptNhatKySuDung.rpt";
            }
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// Each SectionN getter returns Sections[N-1] of the loaded definition; for example,
        /// Section1 is Sections[0]. A definition with fewer than five sections cannot serve
        /// Section5. The attributes hide these members from designers and keep them out of
        /// serialized designer code.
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
    /// Implements ICachedReport with fixed answers: cacheable, no shared logon setting, and the
    /// engine's default timeout. The setters accept values but keep none.
    /// </summary>
    [global::System.Drawing.ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedRptNhatKySuDung : global::System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport {
        
        public CachedRptNhatKySuDung() {
        }
        
        /// <summary>
        /// Constant true. The empty setter means callers cannot switch caching off through this
        /// property.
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
        /// Delegates to the engine's default timeout constant, so it changes only if that constant
        /// does.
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
        /// A new RptNhatKySuDung is constructed each time. Copying Site places it in the same
        /// container as this component.
        /// </summary>
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport() {
            RptNhatKySuDung rpt = new RptNhatKySuDung();
            rpt.Site = this.Site;
            return rpt;
        }

        /// <summary>
        /// Yields null for any request, which means no per-request cache key is provided.
        /// </summary>
        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request) {
            string key = null;
            return key;
        }    
    }
}

#pragma warning restore 1591
