namespace BarCode {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Crystal report over the embedded template "BarCode.RptBarcodeA4_5cot_Tommy109.rpt" (A4,
    /// five labels a row); the data is the DsPrintBarCode its caller hands to SetDataSource.
    /// </summary>
    public class RptBarcodeA4_5cot_Tommy109 : ReportClass {

        public RptBarcodeA4_5cot_Tommy109() {
        }

        public override string ResourceName {
            get {
                return "RptBarcodeA4_5cot_Tommy109.rpt";
            }
            set {
            }
        }

        public override bool NewGenerator {
            get {
                return true;
            }
            set {
            }
        }

        public override string FullResourceName {
            get {
                return "BarCode.RptBarcodeA4_5cot_Tommy109.rpt";
            }
            set {
            }
        }
    }
}
