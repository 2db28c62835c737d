/*
 * Links the RptBangTinhKhauHaoTSCD layout, loaded from an embedded .rpt resource, to code. It also
 * provides CachedRptBangTinhKhauHaoTSCD, a factory that cache-aware callers use to obtain new
 * instances of it. The report class exposes seven sections by position in
 * ReportDefinition.Sections and re-reads the collection on each access. The factory's settings are
 * constants, and every setter in the file discards its value.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Web;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Windows.Forms;
using CrystalDecisions;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;  
using CrystalDecisions.Windows.Forms;  
using CrystalDecisions.CrystalReports.Engine;

namespace ReportTemplates.TaiSanCoDinh.BangTinhKhauHaoTSCD
{
    /// <summary>
    /// Properties are declared out of index order. The layout runs Section1 (0), Section2 (1),
    /// GroupHeaderSection1 (2), Section3 (3), GroupFooterSection1 (4), Section4 (5), Section5 (6),
    /// so a numbered name does not give its index.
    /// </summary>
    public class RptBangTinhKhauHaoTSCD : ReportClass
    {
        
        // Methods
        public RptBangTinhKhauHaoTSCD()
        {
        }

        // Properties
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection1
        {
            get
            {
                // Index 4 lies between Section3 and Section4 in the layout, not after Section5.
                return ReportDefinition.Sections[4];
            }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection1
        {
            get
            {
                // Index 2 sits directly after Section2 and before Section3.
                return ReportDefinition.Sections[2];
            }
        }

        public override string FullResourceName
        {
            get
            {
                // Must equal the namespace-qualified name of the embedded .rpt; moving the file or
                // renaming the namespace needs the same change here, or loading fails.
                return "ReportTemplates.TaiSanCoDinh.BangTinhKhauHaoTSCD.RptBangTinhKhauHaoTSCD.rpt";
            }
            set
            {
            }
        }
        
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get
            {
                return ReportDefinition.Sections[0];
            }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2
        {
            get
            {
                return ReportDefinition.Sections[1];
            }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get
            {
                return ReportDefinition.Sections[3];
            }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get
            {
                return ReportDefinition.Sections[5];
            }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get
            {
                // Index 6 is the highest used, so the layout must contain at least seven sections.
                return ReportDefinition.Sections[6];
            }
        }

        public override string ResourceName
        {
            get
            {
                return "RptBangTinhKhauHaoTSCD.rpt";
            }
            set
            {
            }
        }

        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
            }
        }
    }



    /// <summary>
    /// Toolbox icon taken from the report.bmp resource in the assembly that defines ExportOptions.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedRptBangTinhKhauHaoTSCD : Component, ICachedReport
    {
        
        // Methods
        public CachedRptBangTinhKhauHaoTSCD()
        {
        }

        public virtual ReportDocument CreateReport()
        {
            // A new report each call, so no two callers share one object's parameters or data.
            ReportDocument document = new RptBangTinhKhauHaoTSCD();
            // Passes this component's Site along, which is null when the component is not sited.
            document.Site = this.Site;
            return document;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Returns null whatever the request holds.
            string str = null;
            return str;
        }

        // Properties
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                // Stays at the library default; assignment has no effect.
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
            }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            {
                // Always true; only an override of this getter can disable caching.
                return true;
            }
            set
            {
            }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                // Always false, so built reports do not share database logon details.
                return false;
            }
            set
            {
            }
        }
    }

}
