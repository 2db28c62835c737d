/*
 * Binds one embedded report layout to code through two classes. RptNhatKyChungTuSo9 names the .rpt
 * resource it loads and exposes the layout's first five sections as properties. Each of those
 * getters indexes ReportDefinition.Sections on every read. CachedRptNhatKyChungTuSo9 is a
 * cache-aware factory: CreateReport builds a new report on every call, and its other members
 * return fixed cache settings. Every setter here drops the assigned value.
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

namespace ReportTemplates.SoCai.NhatKyChungTu.NhatKyChungTuSo9
{
    /// <summary>
    /// Section access is by position, so the layout must hold at least five sections, and
    /// reordering them in the designer changes what each property returns.
    /// </summary>
    public class RptNhatKyChungTuSo9 : ReportClass
    {
        
        // Methods
        public RptNhatKyChungTuSo9()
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

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get
            {
                return ReportDefinition.Sections[4];
            }
        }

        public override string FullResourceName
        {
            get
            {
                // Must match the namespace-qualified path of the embedded .rpt file; moving the
                // file or renaming the namespace without editing this string breaks loading.
                return "ReportTemplates.SoCai.NhatKyChungTu.NhatKyChungTuSo9.RptNhatKyChungTuSo9.rpt";
            }
            set
            {
            }
        }

        public override string ResourceName
        {
            get
            {
                return "RptNhatKyChungTuSo9.rpt";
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
    /// The toolbox icon comes from the report.bmp resource in the assembly that defines
    /// ExportOptions.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedRptNhatKyChungTuSo9 : Component, ICachedReport
    {
        
        // Methods
        public CachedRptNhatKyChungTuSo9()
        {
        }

        public virtual ReportDocument CreateReport()
        {
            // A new instance per call, so separate callers never share one report's parameters or
            // data.
            ReportDocument document = new RptNhatKyChungTuSo9();
            // Hands the report this component's Site, which is null when the component is not in a
            // container.
            document.Site = this.Site;
            return document;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Null for every request; the argument is never read.
            string str = null;
            return str;
        }

        // Properties
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                // Library default timeout; assigned values are dropped.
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
                // Assignment cannot turn caching off; only an override of the getter can.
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
                // Reports from this factory do not share database logon details.
                return false;
            }
            set
            {
            }
        }
    }

}
