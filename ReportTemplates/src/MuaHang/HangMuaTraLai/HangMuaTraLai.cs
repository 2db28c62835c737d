/*
 * Ties a Crystal Reports layout stored as an embedded resource to two classes. The report class
 * loads the layout by its fixed resource name and gives typed access to its first five sections.
 * The cached wrapper is what a report source talks to: it reports fixed caching settings and
 * builds a fresh report object whenever the engine needs one. Both classes hold no state of their
 * own, so their property setters discard every value assigned.
 */
namespace ReportTemplates.MuaHang.HangMuaTraLai
{

	/// <summary>
	/// Typed report whose layout comes from the embedded .rpt named below, so the resource must be
	/// compiled into this assembly under that exact path.
	/// </summary>
	public class RptPhieuHangMuaTraLai : global::CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public RptPhieuHangMuaTraLai()
		{
		}

		public override string ResourceName
		{
			get
			{
				return @"RptPhieuHangMuaTraLai.rpt";
			}
			// Assignments are ignored, so the name cannot be redirected to another layout at run
			// time.
			set
			{
				// do nothing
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
				// do nothing
			}
		}

		/// <summary>
		/// Namespace-qualified manifest resource name used to find the layout; renaming the folder,
		/// namespace or .rpt file without updating this string breaks loading.
		/// </summary>
		public override string FullResourceName
		{
			get
			{
				return @"ReportTemplates.MuaHang.HangMuaTraLai.RptPhieuHangMuaTraLai.rpt";
			}
			set
			{
				// do nothing
			}
		}

		/// <summary>
		/// Section1 to Section5 map to section indexes 0 to 4, so the loaded layout must contain at
		/// least five sections or these getters throw.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::CrystalDecisions.CrystalReports.Engine.Section Section1
		{
			get
			{
				return this.ReportDefinition.Sections[0];
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::CrystalDecisions.CrystalReports.Engine.Section Section2
		{
			get
			{
				return this.ReportDefinition.Sections[1];
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::CrystalDecisions.CrystalReports.Engine.Section Section3
		{
			get
			{
				return this.ReportDefinition.Sections[2];
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::CrystalDecisions.CrystalReports.Engine.Section Section4
		{
			get
			{
				return this.ReportDefinition.Sections[3];
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::CrystalDecisions.CrystalReports.Engine.Section Section5
		{
			get
			{
				return this.ReportDefinition.Sections[4];
			}
		}
	}

	/// <summary>
	/// Cache-aware factory for the report above, letting the report source reuse generated output
	/// instead of rebuilding the report for each request.
	/// </summary>
	[global::System.Drawing.ToolboxBitmap(typeof(global::CrystalDecisions.Shared.ExportOptions), "report.bmp")]
	public class CachedRptPhieuHangMuaTraLai : global::System.ComponentModel.Component, global::CrystalDecisions.ReportSource.ICachedReport
	{
		public CachedRptPhieuHangMuaTraLai()
		{
		}

		/// <summary>
		/// Fixed to true, so output may be cached; setting it has no effect.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			get
			{
				return true;
			}
			set
			{
				// do nothing
			}
		}

		/// <summary>
		/// False keeps database logon details from being shared between cached instances.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo
		{
			get
			{
				return false;
			}
			set
			{
				// do nothing
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public virtual global::System.TimeSpan CacheTimeOut
		{
			get
			{
				// Uses the library's default timeout, since the setter ignores any other value.
				return global::CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set
			{
				// do nothing
			}
		}

		public virtual global::CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
		{
			// A new report object is built on each call, so callers own it and nothing is shared
			// between calls.
			RptPhieuHangMuaTraLai rpt = new RptPhieuHangMuaTraLai();
			// Passes on this component's Site so the report joins the same container as its
			// wrapper.
			rpt.Site = this.Site;
			return rpt;
		}

		public virtual string GetCustomizedCacheKey(global::CrystalDecisions.Shared.RequestContext request)
		{
			// Null adds no request-specific part to the cache key.
			string key = null;
			return key;
		}
	}
}
