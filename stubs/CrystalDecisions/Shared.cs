// Stands in for SAP Crystal Reports (CrystalDecisions.Shared and CrystalDecisions.ReportSource):
// the export formats, the parameter field interface and the cached-report interface that the
// generated Rpt*/CachedRpt* wrappers implement.
using System;

namespace CrystalDecisions.Shared
{
    /// <summary>Formats ReportDocument.ExportToDisk writes.</summary>
    public enum ExportFormatType
    {
        WordForWindows = 3,
        Excel = 4,
        PortableDocFormat = 5
    }

    /// <summary>Export settings; the wrappers only name it for their toolbox bitmap.</summary>
    public class ExportOptions
    {
    }

    /// <summary>The request a cached report is made for.</summary>
    public class RequestContext
    {
    }

    /// <summary>A report parameter.</summary>
    public interface IParameterField
    {
    }
}

namespace CrystalDecisions.ReportSource
{
    /// <summary>A component that makes (and may cache) a report.</summary>
    public interface ICachedReport
    {
        CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport();
    }

    public static class CachedReportConstants
    {
        /// <summary>How long a cached report lives by default.</summary>
        public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromHours(48);
    }
}
