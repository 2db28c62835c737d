/*
 * Ties the RptSoNhatKyChung layout, loaded from an embedded .rpt resource, to code. It also
 * supplies CachedRptSoNhatKyChung as the factory that cache-aware callers use to obtain it. The
 * report class exposes six sections by position through ReportDefinition.Sections and reads the
 * collection anew on each access. The factory creates a fresh report per CreateReport call and
 * otherwise only returns fixed cache settings; every setter in the file ignores its value.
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

namespace ReportTemplates.SoCai.SoNhatKyChung
{
    /// <summary>
    /// Property names do not follow position: DetailSection2 is index 2, DetailSection1 is index 3,
    /// and no Section3 exists, so check the index before relying on a name.
    /// </summary>
    public class RptSoNhatKyChung : ReportClass
    {
        
        // Methods
        public RptSoNhatKyChung()
        {
        }

        // Properties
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
        public Section DetailSection2
        {
            get
            {
                return ReportDefinition.Sections[2];
            }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section DetailSection1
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
                return ReportDefinition.Sections[4];
            }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get
            {
                // Index 5 is the highest used, so the layout needs at least six sections for this
                // property to resolve.
                return ReportDefinition.Sections[5];
            }
        }

        public override string FullResourceName
        {
            get
            {
                // Has to equal the embedded resource's namespace-qualified name; a folder or
                // namespace change must be mirrored here or the layout will not load.
                return "ReportTemplates.SoCai.SoNhatKyChung.RptSoNhatKyChung.rpt";
            }
            set
            {
            }
        }

        public override string ResourceName
        {
            get
            {
                return "RptSoNhatKyChung.rpt";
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
    /// The toolbox icon is read from report.bmp in the assembly that holds ExportOptions.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedRptSoNhatKyChung : Component, ICachedReport
    {
        
        // Methods
        public CachedRptSoNhatKyChung()
        {
        }

        public virtual ReportDocument CreateReport()
        {
            // Every call yields an independent report object, so parameter and data-source changes
            // made by one caller stay on that caller's copy.
            ReportDocument document = new RptSoNhatKyChung();
            // Shares this component's Site, possibly null, with the new report.
            document.Site = this.Site;
            return document;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Ignores the request and answers null each time.
            string str = null;
            return str;
        }

        // Properties
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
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
                // Fixed at true; turning caching off requires overriding this getter.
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
                // Fixed at false, so built reports keep separate database logon details.
                return false;
            }
            set
            {
            }
        }
    }

}
