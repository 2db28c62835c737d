/*
 * Lets the user tick goods from the list in use, give each a label count and choose one of five
 * layouts, then builds the label data and opens a preview. Load fills the layout combo box and the
 * _HangHoa table, which the grid edits in place. Print commits pending grid edits, calls
 * PrepareData with the chosen layout's labels-per-row count, and hands the resulting
 * DsPrintBarCode to a new report of that layout's kind, DevExpress or Crystal. Each good's code is
 * drawn once as a CODE128 PNG, and the same bytes fill every label of that good.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using DevExpress.XtraReports.UI;
using GeneralLibs;
using Lists;

namespace BarCode
{
    /// <summary>
    /// Barcode label printing: the user ticks goods, sets how many labels each gets and picks a
    /// sheet layout; the labels (name, code, price and the code as a CODE128 barcode) are laid out
    /// row by row, as many a row as the layout has columns, and shown in the print preview.
    /// </summary>
    public class FrmBarCode : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components = null;

        private Label label1;
        private ComboBox cmbMauIn;
        private CheckBox chkChooseAll;
        private DevExpress.XtraGrid.GridControl gridControlHangHoa;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewHangHoa;
        private DevExpress.XtraGrid.Columns.GridColumn colChoose;
        private DevExpress.XtraGrid.Columns.GridColumn colMa;
        private DevExpress.XtraGrid.Columns.GridColumn colTen;
        private DevExpress.XtraGrid.Columns.GridColumn colGiaBia;
        private DevExpress.XtraGrid.Columns.GridColumn colSoTem;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.SimpleButton btnClose;

        /// <summary>Goods in use with Choose (print or not) and SoTem (number of labels).</summary>
        private DataTable _HangHoa;

        /// <summary>A sheet layout: its name, labels per row and how to make the report.</summary>
        private class MauIn
        {
            public string Ten;
            public int SoCot;
            /// <summary>
            /// This returns object because the layouts mix XtraReport and Crystal ReportDocument
            /// types; btnPrint_Click tells them apart at print time.
            /// </summary>
            public Func<object> TaoBaoCao;
            /// <summary>
            /// The combo box shows each layout by this text.
            /// </summary>
            public override string ToString() { return Ten; }
        }

        public FrmBarCode()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.cmbMauIn = new System.Windows.Forms.ComboBox();
            this.chkChooseAll = new System.Windows.Forms.CheckBox();
            this.gridControlHangHoa = new DevExpress.XtraGrid.GridControl();
            this.gridViewHangHoa = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colChoose = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTen = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGiaBia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSoTem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlHangHoa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewHangHoa)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Mẫu in";
            // 
            // cmbMauIn
            // 
            this.cmbMauIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMauIn.Location = new System.Drawing.Point(60, 12);
            this.cmbMauIn.Name = "cmbMauIn";
            this.cmbMauIn.Size = new System.Drawing.Size(250, 21);
            this.cmbMauIn.TabIndex = 1;
            // 
            // chkChooseAll
            // 
            this.chkChooseAll.AutoSize = true;
            this.chkChooseAll.Location = new System.Drawing.Point(330, 14);
            this.chkChooseAll.Name = "chkChooseAll";
            this.chkChooseAll.TabIndex = 2;
            this.chkChooseAll.Text = "Chọn tất cả";
            this.chkChooseAll.CheckedChanged += new System.EventHandler(this.chkChooseAll_CheckedChanged);
            // 
            // gridControlHangHoa
            // 
            this.gridControlHangHoa.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlHangHoa.Location = new System.Drawing.Point(9, 42);
            this.gridControlHangHoa.MainView = this.gridViewHangHoa;
            this.gridControlHangHoa.Name = "gridControlHangHoa";
            this.gridControlHangHoa.Size = new System.Drawing.Size(666, 380);
            this.gridControlHangHoa.TabIndex = 3;
            this.gridControlHangHoa.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewHangHoa});
            // 
            // gridViewHangHoa
            // 
            this.gridViewHangHoa.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colChoose,
            this.colMa,
            this.colTen,
            this.colGiaBia,
            this.colSoTem});
            this.gridViewHangHoa.GridControl = this.gridControlHangHoa;
            this.gridViewHangHoa.Name = "gridViewHangHoa";
            this.gridViewHangHoa.OptionsView.ShowAutoFilterRow = true;
            this.gridViewHangHoa.OptionsView.ShowGroupPanel = false;
            this.colChoose.Caption = "Chọn";
            this.colChoose.FieldName = "Choose";
            this.colChoose.Name = "colChoose";
            this.colChoose.Visible = true;
            this.colChoose.VisibleIndex = 0;
            this.colChoose.Width = 45;
            this.colMa.Caption = "Mã hàng";
            this.colMa.FieldName = "Ma";
            this.colMa.Name = "colMa";
            this.colMa.OptionsColumn.AllowEdit = false;
            this.colMa.Visible = true;
            this.colMa.VisibleIndex = 1;
            this.colMa.Width = 110;
            this.colTen.Caption = "Tên hàng";
            this.colTen.FieldName = "Ten";
            this.colTen.Name = "colTen";
            this.colTen.OptionsColumn.AllowEdit = false;
            this.colTen.Visible = true;
            this.colTen.VisibleIndex = 2;
            this.colTen.Width = 280;
            this.colGiaBia.Caption = "Giá bán";
            this.colGiaBia.FieldName = "GiaBia";
            this.colGiaBia.Name = "colGiaBia";
            this.colGiaBia.OptionsColumn.AllowEdit = false;
            this.colGiaBia.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colGiaBia.DisplayFormat.FormatString = "#,##0";
            this.colGiaBia.Visible = true;
            this.colGiaBia.VisibleIndex = 3;
            this.colGiaBia.Width = 100;
            this.colSoTem.Caption = "Số tem";
            this.colSoTem.FieldName = "SoTem";
            this.colSoTem.Name = "colSoTem";
            this.colSoTem.Visible = true;
            this.colSoTem.VisibleIndex = 4;
            this.colSoTem.Width = 70;
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.Location = new System.Drawing.Point(519, 430);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 4;
            this.btnPrint.Text = "&In mã vạch";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(600, 430);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Đó&ng";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmBarCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 461);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbMauIn);
            this.Controls.Add(this.chkChooseAll);
            this.Controls.Add(this.gridControlHangHoa);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnClose);
            this.Name = "FrmBarCode";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "In mã vạch";
            this.Load += new System.EventHandler(this.FrmBarCode_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlHangHoa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewHangHoa)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void FrmBarCode_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;
            try
            {
                cmbMauIn.Items.Clear();
                // SoCot must match the columns the report template lays out and must not exceed
                // DsPrintBarCode.SoCotToiDa (7), since DataTable1 has slots only up to 7; all five
                // entries keep to that.
                cmbMauIn.Items.Add(new MauIn { Ten = "A4 - 7 tem một hàng", SoCot = 7, TaoBaoCao = () => new XtraReportBarcodeA4() });
                cmbMauIn.Items.Add(new MauIn { Ten = "Giấy cuộn - 3 tem một hàng", SoCot = 3, TaoBaoCao = () => new XtraReportBarcode3Column() });
                cmbMauIn.Items.Add(new MauIn { Ten = "A4 - 5 tem một hàng (Crystal)", SoCot = 5, TaoBaoCao = () => new RptBarcodeA4_5cot_Tommy109() });
                cmbMauIn.Items.Add(new MauIn { Ten = "A4 (Crystal)", SoCot = 5, TaoBaoCao = () => new RptA4Barcode() });
                cmbMauIn.Items.Add(new MauIn { Ten = "3 tem một hàng (Crystal)", SoCot = 3, TaoBaoCao = () => new RptBarcode3SyreNia() });
                cmbMauIn.SelectedIndex = 0;

                _HangHoa = new DataTable("HangHoa");
                _HangHoa.Columns.Add("Choose", typeof(bool));
                _HangHoa.Columns.Add("ID", typeof(Guid));
                _HangHoa.Columns.Add("Ma", typeof(string));
                _HangHoa.Columns.Add("Ten", typeof(string));
                _HangHoa.Columns.Add("GiaBia", typeof(decimal));
                _HangHoa.Columns.Add("ChungLoai", typeof(string));
                // SoTem starts at 1 for each good; PrepareData treats a non-int value, such as a
                // cleared cell, as 0 labels.
                _HangHoa.Columns.Add("SoTem", typeof(int));
                foreach (VatTuHangHoa vt in DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung())
                {
                    // Null entries from the catalogue are skipped.
                    if (vt == null) continue;
                    _HangHoa.Rows.Add(false, vt.ID, vt.Ma, vt.Ten, vt.GiaBia, vt.TenNhomHangHoa, 1);
                }
                // The grid edits _HangHoa directly; Choose and SoTem are the editable columns,
                // because the others have AllowEdit set to false.
                gridControlHangHoa.DataSource = _HangHoa;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void chkChooseAll_CheckedChanged(object sender, EventArgs e)
        {
            if (_HangHoa == null) return;
            // The loop walks the table rather than the view, so rows hidden by the auto-filter row
            // are ticked or cleared too.
            foreach (DataRow row in _HangHoa.Rows)
                row["Choose"] = chkChooseAll.Checked;
        }

        /// <summary>
        /// Lays the chosen goods' labels out, SoTem labels per good, soCot labels per row of
        /// DataTable1; the last row is left part empty.
        /// </summary>
        private DsPrintBarCode PrepareData(int soCot)
        {
            DsPrintBarCode ds = new DsPrintBarCode();
            BarcodeLib.Barcode barcode = new BarcodeLib.Barcode();
            barcode.Alignment = BarcodeLib.AlignmentPositions.CENTER;
            DsPrintBarCode.DataTable1Row row = null;
            // Starting cot at soCot forces a new row for the very first label.
            int cot = soCot;
            foreach (DataRow hang in _HangHoa.Rows)
            {
                // Unticked rows and rows whose Choose is DBNull are skipped.
                if (!(hang["Choose"] is bool) || !(bool)hang["Choose"]) continue;
                int soTem = hang["SoTem"] is int ? (int)hang["SoTem"] : 0;
                string ma = hang["Ma"] as string;
                // Goods with no code get no labels, since there is nothing to encode.
                if (string.IsNullOrEmpty(ma)) continue;
                byte[] anh;
                // One 200x50 image is made per good and reused for all of that good's labels.
                using (Image img = barcode.Encode(BarcodeLib.TYPE.CODE128, ma, Color.Black, Color.White, 200, 50))
                using (MemoryStream ms = new MemoryStream())
                {
                    img.Save(ms, ImageFormat.Png);
                    anh = ms.ToArray();
                }
                // The price text stays empty when GiaBia is null.
                string gia = hang["GiaBia"] is decimal ? ((decimal)hang["GiaBia"]).ToString("#,##0") : "";
                for (int i = 0; i < soTem; i++)
                {
                    // Trace with soCot 3 and two goods of 2 labels each: the first good fills
                    // slots 1 and 2 of row one, and the second good's first label takes slot 3.
                    // Its second label sees cot 3, adds row two and fills slot 1, so slots 2 and 3
                    // of row two stay empty.
                    if (cot == soCot)
                    {
                        row = ds.DataTable1.NewDataTable1Row();
                        // The row is added to the table at once and filled afterwards through its
                        // indexer.
                        ds.DataTable1.AddDataTable1Row(row);
                        cot = 0;
                    }
                    cot++;
                    row["Ten" + cot] = hang["Ten"];
                    row["Ma" + cot] = ma;
                    row["Gia" + cot] = gia;
                    row["ChungLoai" + cot] = hang["ChungLoai"];
                    row["Image" + cot] = anh;
                }
            }
            // The table has no rows when no ticked good has both a code and a positive SoTem;
            // btnPrint_Click checks for that.
            return ds;
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits a checkbox or SoTem cell still being edited, so PrepareData reads the
                // value the user just entered.
                gridViewHangHoa.CloseEditor();
                gridViewHangHoa.UpdateCurrentRow();
                MauIn mauIn = cmbMauIn.SelectedItem as MauIn;
                if (mauIn == null)
                {
                    MessageBox.Show("Hãy chọn mẫu in");
                    return;
                }
                DsPrintBarCode ds = PrepareData(mauIn.SoCot);
                if (ds.DataTable1.Rows.Count == 0)
                {
                    MessageBox.Show("Hãy chọn hàng hóa và số tem cần in");
                    return;
                }

                // A new report object is created for each print.
                object baoCao = mauIn.TaoBaoCao();
                ReportTemplates.FrmPrintReport frm;
                if (baoCao is XtraReport)
                {
                    XtraReport xtraReport = (XtraReport)baoCao;
                    xtraReport.DataSource = ds;
                    // DataMember tells the report to read its rows from the DataTable1 table of
                    // the dataset.
                    xtraReport.DataMember = "DataTable1";
                    frm = new ReportTemplates.FrmPrintReport(xtraReport, "In mã vạch");
                }
                else
                {
                    // Anything that is not an XtraReport is cast to a Crystal ReportDocument; a
                    // layout returning another type throws here and ends in the catch block.
                    ReportDocument rpt = (ReportDocument)baoCao;
                    rpt.SetDataSource(ds);
                    frm = new ReportTemplates.FrmPrintReport(rpt, "In mã vạch");
                }
                // Show opens the preview without blocking, so this form stays usable.
                frm.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
