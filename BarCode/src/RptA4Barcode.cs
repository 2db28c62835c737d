/*
 * Gives typed access to the report template embedded as BarCode.RptA4Barcode.rpt. The Crystal
 * engine locates the layout through the two resource-name overrides. Section1 to Section5 reach
 * the template's first five sections by position. CachedRptA4Barcode.CreateReport builds its
 * instances with this class.
 */
namespace BarCode {
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing.Printing;
    using CrystalDecisions.Windows.Forms;
    using CrystalDecisions.Shared;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    
    public class RptA4Barcode : ReportClass {
        
        public RptA4Barcode() {
        }
        
        public override string ResourceName {
            get {
                return "RptA4Barcode.rpt";
            }
            set {
            }
        }
        
        public override bool NewGenerator {
            get {
                return true;
            }
            set {
            }
        }
        
        /// <summary>
        /// FullResourceName is the namespace prefix plus ResourceName, so "BarCode." +
        /// "RptA4Barcode.rpt" gives the manifest name. Both strings must change together if the
        /// .rpt file or the namespace moves.
        /// </summary>
        public override string FullResourceName {
            get {
                return "BarCode.RptA4Barcode.rpt";
            }
            set {
            }
        }
        
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1 {
            get {
                // Sections are read by position, so Section1 maps to index 0 and Section5 to index
                // 4. This relies on the template holding at least five sections in that order.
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
