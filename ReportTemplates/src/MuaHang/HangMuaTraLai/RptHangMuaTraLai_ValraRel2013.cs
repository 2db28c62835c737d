/*
 * Binds one Crystal Reports layout, embedded in the assembly, to a typed report class and a
 * cache-aware factory for that class. The report class names its layout resource and exposes the
 * first five layout sections through properties. The factory class implements the report source
 * caching contract with fixed answers and builds a new report object on each request, copying its
 * own Site into it. Both classes ignore writes to their properties, so their behaviour is set
 * entirely by the values in their getters.
 */
namespace ReportTemplates.MuaHang.HangMuaTraLai
{

	/// <summary>
	/// Strongly typed wrapper around the embedded layout file named below; loading succeeds only if
	/// that file is built into the assembly as a resource.
	/// </summary>
	public class RptHangMuaTraLai_ValraRel2013 : global::CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public RptHangMuaTraLai_ValraRel2013()
		{
		}

		public override string ResourceName
		{
			get
			{
				return @"RptHangMuaTraLai_ValraRel2013.rpt";
			}
			// Discards the assigned value, so the layout name stays fixed.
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
		/// Manifest path of the embedded layout: namespace plus file name. It must match the
		/// resource's actual embedded name exactly or the report fails to load.
		/// </summary>
		public override string FullResourceName
		{
			get
			{
				return @"ReportTemplates.MuaHang.HangMuaTraLai.RptHangMuaTraLai_ValraRel2013.rpt";
			}
			set
			{
				// do nothing
			}
		}

		/// <summary>
		/// The Section properties read ReportDefinition.Sections at indexes 0 through 4, so a
		/// layout with fewer than five sections makes the higher ones throw.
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
	/// Factory that lets a report source cache this report's output and create instances on demand.
	/// </summary>
	[global::System.Drawing.ToolboxBitmap(typeof(global::CrystalDecisions.Shared.ExportOptions), "report.bmp")]
	public class CachedRptHangMuaTraLai_ValraRel2013 : global::System.ComponentModel.Component, global::CrystalDecisions.ReportSource.ICachedReport
	{
		public CachedRptHangMuaTraLai_ValraRel2013()
		{
		}

		/// <summary>
		/// Returns true whatever is assigned, so this report may always be cached.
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
		/// Returns false, so database logon information is kept per instance and not shared.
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
				// Library default cache lifetime; the setter below drops any assigned value.
				return global::CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set
			{
				// do nothing
			}
		}

		public virtual global::CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
		{
			// A fresh report is created on every call and handed to the caller, who owns it.
			RptHangMuaTraLai_ValraRel2013 rpt = new RptHangMuaTraLai_ValraRel2013();
			// Copying the Site keeps the new report in the same component container as this
			// factory.
			rpt.Site = this.Site;
			return rpt;
		}

		public virtual string GetCustomizedCacheKey(global::CrystalDecisions.Shared.RequestContext request)
		{
			// Returning null means the request contributes no customized key to the cache lookup.
			string key = null;
			return key;
		}
	}
}
