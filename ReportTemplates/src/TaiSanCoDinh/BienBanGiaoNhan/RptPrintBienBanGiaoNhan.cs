/*
 * Connects the RptPrintBienBanGiaoNhan layout, loaded from an embedded .rpt resource, to code. It
 * also provides CachedRptPrintBienBanGiaoNhan, the factory through which cache-aware callers
 * obtain it. The report class exposes six sections by position in ReportDefinition.Sections and
 * reads that collection on each access. The factory builds one new report per CreateReport call
 * and returns fixed cache settings; all setters in the file throw away what they are given.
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

namespace ReportTemplates.TaiSanCoDinh.BienBanGiaoNhan
{
    /// <summary>
    /// Index order differs from declaration order: Section1 (0), Section2 (1), Section3 (2),
    /// Section4 (3), ReportFooterSection2 (4), Section5 (5). The layout must have at least six
    /// sections for Section5 to resolve.
    /// </summary>
    public class RptPrintBienBanGiaoNhan : ReportClass
    {
        
        // Methods
        public RptPrintBienBanGiaoNhan()
        {
        }

        // Properties
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection2
        {
            get
            {
                // Index 4 comes before Section5 at index 5, so this is not the last section the
                // class exposes.
                return ReportDefinition.Sections[4];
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
                return ReportDefinition.Sections[2];
            }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get
            {
                return ReportDefinition.Sections[3];
            }
        }

        public override string FullResourceName
        {
            get
            {
                // Must equal the embedded .rpt's namespace-qualified name; changing the folder or
                // namespace without updating it breaks loading.
                return "ReportTemplates.TaiSanCoDinh.BienBanGiaoNhan.RptPrintBienBanGiaoNhan.rpt";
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
        public Section Section5
        {
            get
            {
                return ReportDefinition.Sections[5];
            }
        }

        

        public override string ResourceName
        {
            get
            {
                // Plain file name, without the namespace prefix that FullResourceName carries.
                return "RptPrintBienBanGiaoNhan.rpt";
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
    /// The toolbox icon is the report.bmp resource from the assembly that defines ExportOptions.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedRptPrintBienBanGiaoNhan : Component, ICachedReport
    {
        
        // Methods
        public CachedRptPrintBienBanGiaoNhan()
        {
        }

        public virtual ReportDocument CreateReport()
        {
            // A fresh object on every call, so callers never share one report's parameters or data
            // sources.
            ReportDocument document = new RptPrintBienBanGiaoNhan();
            // Gives the report this component's Site, which stays null if the component has no
            // container.
            document.Site = this.Site;
            return document;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Null for each request; the request is not inspected.
            string str = null;
            return str;
        }

        // Properties
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)]
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                // Library default timeout; the setter ignores assignments.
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
                // Caching stays on; disabling it takes an override of this getter.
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
                // Reports made here keep their own database logon details rather than sharing
                // them.
                return false;
            }
            set
            {
            }
        }
    }

}
