/*
 * Reuses ConfigModifier's whole flow for the report service: the connection string, bindings,
 * behaviors and service are written the same way, under report-specific names and a different
 * contract.
 */
using System.Configuration;
using EnvDTE;
using System.ServiceModel.Configuration;

namespace DevExpress.Xpf.Printing.Service {
    class ReportConfigModifier : ConfigModifier {
        public ReportConfigModifier(Project project, Configuration configuration, string dbFile, string rootNamespace, string safeItemRootName) :
            base(project, configuration, dbFile, rootNamespace, safeItemRootName) {
            // Replaces the base class names after its constructor has run; Modify reads the names
            // only later, so all entries and cross-references use the report names.
            this.elementNames = new ElementNames("ReportServiceBehavior", "ReportServiceRestBehavior", "ReportServiceBinding", "ReportServiceRestBinding");
            // Only the basic endpoint's contract changes; the REST endpoint keeps the contract
            // fixed in ConfigModifier.
            this.contract = "DevExpress.XtraReports.Service.IReportService";
        }
    }
}
