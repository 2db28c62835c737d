// Shared layout of the report templates that are written in code (clinic prescriptions, exam
// books, food-delivery notes): a title and the company header, the voucher's header fields from
// a master table, and one line per row of the detail table (DataMember). A template names the
// fields it shows; a detail table whose columns it does not name shows the columns its caller
// filled.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace ReportTemplates
{
    /// <summary>
    /// A derived constructor calls Build before printing. Build sets the page, creates the header,
    /// footer, barcode and subreports, and adds the bands. The detail columns wait for
    /// OnBeforePrint, when DataSource is known.
    /// </summary>
    public class DataSetReport : XtraReport
    {
        /// <summary>
        /// Width shared by the title, the field values, the subreports and the split of the detail
        /// columns. Build uses it unchanged for every paper size and orientation.
        /// </summary>
        protected const float PageWidthF = 750f;

        /// <summary>
        /// Build creates it and places it in the header, so it is null before Build. It stays
        /// hidden until a caller makes it visible.
        /// </summary>
        public XRBarCode xrBarCode1;
        /// <summary>
        /// Build stacks the three subreports in the footer, 22 apart, under the footer fields. What
        /// they show is set from outside.
        /// </summary>
        public XRSubreport xrSubreport1;
        public XRSubreport xrSubreport2;
        public XRSubreport xrSubreport3;

        private readonly TopMarginBand topMarginBand1 = new TopMarginBand();
        private readonly BottomMarginBand bottomMarginBand1 = new BottomMarginBand();
        private readonly ReportHeaderBand reportHeaderBand1 = new ReportHeaderBand();
        private readonly PageHeaderBand pageHeaderBand1 = new PageHeaderBand();
        private readonly DetailBand detailBand1 = new DetailBand();
        private readonly ReportFooterBand reportFooterBand1 = new ReportFooterBand();
        /// <summary>
        /// Null means the detail columns come from the data's own columns at the first print.
        /// </summary>
        private string[,] _detailColumns;

        /// <summary>The header band: title, company and voucher fields.</summary>
        protected ReportHeaderBand HeaderBand { get { return reportHeaderBand1; } }
        /// <summary>
        /// Set on the first OnBeforePrint so the detail cells are added once, not again on a later
        /// print of the same instance.
        /// </summary>
        private bool _detailBuilt;

        /// <summary>
        /// Lays the report out. masterFields: {caption, "[Table.Column]" expression} pairs shown in
        /// the header; detailColumns: {caption, column} pairs of the DataMember table (null: the
        /// columns the data has); footerFields like masterFields, under the lines.
        /// </summary>
        protected void Build(string title, string[,] masterFields, string detailTable, string[,] detailColumns, string[,] footerFields, bool landscapeA4, bool a5)
        {
            Name = GetType().Name;
            DisplayName = title;
            // a5 picks A5, otherwise A4, and landscapeA4 sets the orientation of either.
            // XtraReportSoKhamBenh_Full_A5 passes (false, true), which gives A5 portrait.
            PaperKind = a5 ? System.Drawing.Printing.PaperKind.A5 : System.Drawing.Printing.PaperKind.A4;
            Landscape = landscapeA4;
            Margins = new System.Drawing.Printing.Margins(40, 40, 40, 40);
            topMarginBand1.HeightF = 40f;
            bottomMarginBand1.HeightF = 40f;
            // The detail band repeats once per row of this table, and ColumnsOfData reads this
            // same name.
            DataMember = detailTable;
            _detailColumns = detailColumns;

            // Header trace: the company name sits at 0, the address at 20, the title at 50, and
            // the fields start at 86. With the single "Mã:" field of the clinic results, y ends at
            // 106 and the band is 112 high.
            float y = 0f;
            reportHeaderBand1.Controls.Add(Label("[ThongTinDoanhNghiep.TenDoanhNghiep]", 0f, y, 520f, 20f, true, TextAlignment.MiddleLeft));
            // An x of 660 puts the barcode to the right of the 520-wide name and address labels.
            xrBarCode1 = new XRBarCode { Name = "xrBarCode1", LocationFloat = new PointFloat(PageWidthF - 90f, 0f), SizeF = new SizeF(90f, 90f), ShowText = false, Visible = false };
            reportHeaderBand1.Controls.Add(xrBarCode1);
            y += 20f;
            reportHeaderBand1.Controls.Add(Label("[ThongTinDoanhNghiep.DiaChi]", 0f, y, 520f, 18f, false, TextAlignment.MiddleLeft));
            y += 30f;
            XRLabel lblTitle = Text(title, 0f, y, PageWidthF, 28f, true, TextAlignment.MiddleCenter);
            lblTitle.Font = new Font("Times New Roman", 14f, FontStyle.Bold);
            reportHeaderBand1.Controls.Add(lblTitle);
            y += 36f;
            y = AddFields(reportHeaderBand1, masterFields, y);
            reportHeaderBand1.HeightF = y + 6f;

            pageHeaderBand1.HeightF = 22f;
            detailBand1.HeightF = 20f;

            // Footer trace: the fields start at 8. With two footer fields fy becomes 48, the
            // subreports sit at 48, 70 and 92, and the band is 118 high.
            float fy = 8f;
            fy = AddFields(reportFooterBand1, footerFields, fy);
            xrSubreport1 = new XRSubreport { Name = "xrSubreport1", LocationFloat = new PointFloat(0f, fy), SizeF = new SizeF(PageWidthF, 20f) };
            xrSubreport2 = new XRSubreport { Name = "xrSubreport2", LocationFloat = new PointFloat(0f, fy + 22f), SizeF = new SizeF(PageWidthF, 20f) };
            xrSubreport3 = new XRSubreport { Name = "xrSubreport3", LocationFloat = new PointFloat(0f, fy + 44f), SizeF = new SizeF(PageWidthF, 20f) };
            reportFooterBand1.Controls.Add(xrSubreport1);
            reportFooterBand1.Controls.Add(xrSubreport2);
            reportFooterBand1.Controls.Add(xrSubreport3);
            reportFooterBand1.HeightF = fy + 70f;

            Bands.AddRange(new Band[] { topMarginBand1, reportHeaderBand1, pageHeaderBand1, detailBand1, reportFooterBand1, bottomMarginBand1 });
        }

        /// <summary>
        /// Each row of fields adds a 180-wide plain-text caption and a bound value across the rest
        /// of the width, 20 lower each time. Null fields return y unchanged, and an empty caption
        /// leaves only the value.
        /// </summary>
        private float AddFields(Band band, string[,] fields, float y)
        {
            if (fields == null) return y;
            for (int i = 0; i < fields.GetLength(0); i++)
            {
                band.Controls.Add(Text(fields[i, 0], 0f, y, 180f, 20f, false, TextAlignment.MiddleLeft));
                band.Controls.Add(Label(fields[i, 1], 180f, y, PageWidthF - 180f, 20f, false, TextAlignment.MiddleLeft));
                y += 20f;
            }
            return y;
        }

        /// <summary>Builds the detail line once the data is known: the named columns, else the data's own.</summary>
        protected override void OnBeforePrint(System.Drawing.Printing.PrintEventArgs e)
        {
            if (!_detailBuilt)
            {
                _detailBuilt = true;
                // Explicit columns win. Otherwise the data's own columns are used, which needs
                // DataSource to be a DataSet by now.
                string[,] cols = _detailColumns ?? ColumnsOfData();
                // With no columns, n is 0 and no header, numbering or value cells are added.
                int n = cols == null ? 0 : cols.GetLength(0);
                if (n > 0)
                {
                    // After the 30-wide STT column the rest is split evenly. Five columns give w =
                    // 144, at x = 30, 174, 318, 462 and 606.
                    float w = (PageWidthF - 30f) / n;
                    XRLabel stt = Text("STT", 0f, 0f, 30f, 22f, true, TextAlignment.MiddleCenter);
                    stt.Borders = BorderSide.All;
                    pageHeaderBand1.Controls.Add(stt);
                    XRLabel no = Label("sumRecordNumber()", 0f, 0f, 30f, 20f, false, TextAlignment.MiddleCenter);
                    // Running over the whole report, the record number counts on across pages
                    // instead of restarting.
                    no.Summary = new XRSummary { Running = SummaryRunning.Report, Func = SummaryFunc.RecordNumber };
                    no.Borders = BorderSide.All;
                    detailBand1.Controls.Add(no);
                    for (int i = 0; i < n; i++)
                    {
                        XRLabel h = Text(cols[i, 0], 30f + i * w, 0f, w, 22f, true, TextAlignment.MiddleCenter);
                        h.Borders = BorderSide.All;
                        pageHeaderBand1.Controls.Add(h);
                        // The column name is wrapped in brackets so the binding reads that column
                        // of the current DataMember row.
                        XRLabel c = Label("[" + cols[i, 1] + "]", 30f + i * w, 0f, w, 20f, false, TextAlignment.MiddleLeft);
                        c.Borders = BorderSide.All;
                        detailBand1.Controls.Add(c);
                    }
                }
            }
            // The base call comes after the cells exist, so they print on this same pass.
            base.OnBeforePrint(e);
        }

        /// <summary>
        /// Each kept column's name is also its caption. Names ending in "ID" (case-sensitive, so
        /// "Id" stays) and byte[] columns are dropped, so MaID, Ten and Anh (byte[]) give the
        /// single column Ten. Returns null without a DataSet, a DataMember or a table of that name.
        /// </summary>
        private string[,] ColumnsOfData()
        {
            DataSet ds = DataSource as DataSet;
            if (ds == null || string.IsNullOrEmpty(DataMember) || !ds.Tables.Contains(DataMember)) return null;
            List<string> names = new List<string>();
            foreach (DataColumn c in ds.Tables[DataMember].Columns)
                if (!c.ColumnName.EndsWith("ID") && c.DataType != typeof(byte[])) names.Add(c.ColumnName);
            string[,] cols = new string[names.Count, 2];
            for (int i = 0; i < names.Count; i++) { cols[i, 0] = names[i]; cols[i, 1] = names[i]; }
            return cols;
        }

        /// <summary>
        /// Static text in Times New Roman 10, regular or bold, with 2 of padding on the left and
        /// right.
        /// </summary>
        protected static XRLabel Text(string text, float x, float y, float w, float h, bool bold, TextAlignment align)
        {
            return new XRLabel
            {
                Text = text,
                LocationFloat = new PointFloat(x, y),
                SizeF = new SizeF(w, h),
                TextAlignment = align,
                Font = new Font("Times New Roman", 10f, bold ? FontStyle.Bold : FontStyle.Regular),
                Padding = new PaddingInfo(2, 2, 0, 0, 100F)
            };
        }

        /// <summary>
        /// Starts empty. At BeforePrint the expression, such as "[ThongTinDoanhNghiep.DiaChi]", is
        /// evaluated and set as Text.
        /// </summary>
        protected static XRLabel Label(string expression, float x, float y, float w, float h, bool bold, TextAlignment align)
        {
            XRLabel l = Text("", x, y, w, h, bold, align);
            l.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", expression) });
            return l;
        }
    }
}
