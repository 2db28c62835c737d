// Stands in for SAP Crystal Reports (CrystalDecisions.Shared and CrystalDecisions.ReportSource):
// the export formats, the parameter field interface and the cached-report interface that the
// generated Rpt*/CachedRpt* wrappers implement.
using System;

namespace CrystalDecisions.Shared
{
    /// <summary>Formats ReportDocument.ExportToDisk writes.</summary>
    public enum ExportFormatType
    {
        NoFormat = 0,
        CrystalReport = 1,
        RichText = 2,
        WordForWindows = 3,
        Excel = 4,
        PortableDocFormat = 5
    }

    /// <summary>Export settings; the wrappers only name it for their toolbox bitmap.</summary>
    public class ExportOptions
    {
        public ExportFormatType ExportFormatType { get; set; }
    }

    /// <summary>The request a cached report is made for.</summary>
    public class RequestContext
    {
    }

    /// <summary>A report parameter: its name and the value it is given.</summary>
    public interface IParameterField
    {
        string Name { get; }
        object CurrentValue { get; set; }
    }
}

namespace CrystalDecisions.ReportSource
{
    /// <summary>A component that makes (and may cache) a report.</summary>
    public interface ICachedReport
    {
        bool IsCacheable { get; set; }
        bool ShareDBLogonInfo { get; set; }
        TimeSpan CacheTimeOut { get; set; }
        CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport();
        string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request);
    }

    public static class CachedReportConstants
    {
        /// <summary>How long a cached report lives by default.</summary>
        public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromHours(48);
    }
}
