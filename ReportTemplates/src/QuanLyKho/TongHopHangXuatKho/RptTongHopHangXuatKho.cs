/*
 * Wraps the Crystal Reports layout stored as an embedded resource and exposes its sections as
 * named properties. The resource name properties tell the ReportClass base which .rpt to load. The
 * section getters index ReportDefinition.Sections by position, so what each one returns depends on
 * the section order saved in that layout. Every overridden property returns a constant and ignores
 * assignment.
 */
namespace ReportTemplates.QuanLyKho.TongHopHangXuatKho {
    using System.Data.SqlClient;
    using CrystalDecisions.CrystalReports.Engine;
    using System.Data.OleDb;
    using CrystalDecisions.ReportSource;
    using System.ComponentModel;
    using CrystalDecisions.Shared;
    
    
    public class RptTongHopHangXuatKho : ReportClass {

        /// <summary>
        /// Initializes a new instance of the <see cref="RptTongHopHangXuatKho"/> class.
        /// </summary>
        public RptTongHopHangXuatKho() {
        }

        public override string ResourceName {
            get {
                // Short file name of the layout; the setter is empty, so the name cannot be
                // changed at run time.
                return "RptTongHopHangXuatKho.rpt";
            }
            set {
            }
        }

        public override bool NewGenerator {
            get {
                // Always reports true; any value written is discarded.
                return true;
            }
            set {
            }
        }

        public override string FullResourceName {
            get {
                // Namespace, folder path and file name are joined into the manifest resource name.
                // If the .rpt is moved or the namespace renamed, this string must change with it
                // or the layout will not be found.
                return "ReportTemplates.QuanLyKho.TongHopHangXuatKho.RptTongHopHangXuatKho.rpt";
            }
            set {
            }
        }

        /// <summary>
        /// Gets Section1.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1 {
            get {
                // Index 0 is the first section stored in the layout; the getter reads the
                // definition each time and keeps no copy.
                return this.ReportDefinition.Sections[0];
            }
        }

        /// <summary>
        /// Gets Section2.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2 {
            get {
                // The second stored section, at index 1, comes before the first group header.
                return this.ReportDefinition.Sections[1];
            }
        }

        /// <summary>
        /// Gets GroupHeaderSection1.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1 {
            get {
                // The group header sits at index 2, so Section3 at index 3 falls between it and
                // the group footer at index 4.
                return this.ReportDefinition.Sections[2];
            }
        }

        /// <summary>
        /// Gets Section3.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3 {
            get {
                // If sections are added to or reordered in the layout, this index and every later
                // one shift.
                return this.ReportDefinition.Sections[3];
            }
        }

        /// <summary>
        /// Gets GroupFooterSection1.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1 {
            get {
                // Index 4 closes the group opened at index 2.
                return this.ReportDefinition.Sections[4];
            }
        }

        /// <summary>
        /// Gets Section4.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4 {
            get {
                // Index 5 follows the group footer.
                return this.ReportDefinition.Sections[5];
            }
        }

        /// <summary>
        /// Gets Section5.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5 {
            get {
                // Index 6 is the last section this class exposes; a layout with fewer sections
                // makes this lookup fail.
                return this.ReportDefinition.Sections[6];
            }
        }
    }
}
