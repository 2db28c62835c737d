/*
 * Builds a stock-on-hand report for one warehouse at a chosen moment. On load the warehouse
 * dropdown is filled. PrepareDataForReport reads company details, writes one header row, then
 * gives each item a closing quantity: its opening stock at the latest book-closing point before
 * the chosen moment plus its net movement since that point. The result becomes the Crystal report
 * held in _Report. That field is set only when a run completes, and PrintReport does nothing while
 * it is null.
 */
namespace ReportGenerators.QuanLyKho
{
    using BasicForms;
    using CrystalDecisions.CrystalReports.Engine;
    using CustomControls;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using GeneralLibs;
    using Lists;
    using ReportTemplates;
    using ReportTemplates.QuanLyKho.ThongKeHangTonPELROREN;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmThamSoThongKeHangTon : FrmThamSoBaoCao
    {
        private MultiSearchDropDown cmbKho;
        private IContainer components = null;
        private CheckEdit chkChiHienThiHangTon;
        private Label label6;

        public FrmThamSoThongKeHangTon()
        {
            this.InitializeComponent();
        }

        private void FrmThamSoThongKeHangTon_Load(object sender, EventArgs e)
        {
            // Skips the data-bound setup in the designer, where the lookup list cannot be loaded.
            if (base.DesignMode)
            {
                return;
            }
            this.cmbKho.DataSource = DanhMucKho.GetAll().DataView;
            this.cmbKho.DisplayColumn = "Ten";
            this.cmbKho.ValueColumn = "ID";
            this.cmbKho.AddVisibleColumn("Ma", "Mã");
            this.cmbKho.AddVisibleColumn("Ten", "Tên");
            // Hides the dropdown's second button; the first one stays visible.
            this.cmbKho.Buttons[1].Visible = false;
        }

        private void cmbKho_KeyUp(object sender, KeyEventArgs e)
        {
            // Pressing Delete clears the warehouse, so the next report run stops at the prompt.
            if (e.KeyCode == Keys.Delete)
            {
                this.cmbKho.EditValue = null;
            }
        }

        protected override void PrepareDataForReport()
        {
            Kho kho = null;
            // Only a chosen warehouse lets the lookup below run; a typed name that is not a chosen
            // warehouse leads to the prompt before the progress bar starts.
            if (this.cmbKho.EditValue is Guid)
            {
                kho = DanhMucKho.Instance.GetByID((Guid) this.cmbKho.EditValue);
            }
            else
            {
                MessageBox.Show("Phải chọn kho");
                this.cmbKho.Focus();
                return;
            }
            // Only the end date is read; InitializeComponent hides the start-date editor.
            DateTime dateTime = this.dtNgayKetThuc.DateTime;
            // The progress window opens only after the warehouse check, so the early return above
            // leaves nothing open. FinishShowProgress sits after the finally block and is reached
            // because both catch blocks swallow the error.
            FrmProgressBar.StartShowProgress();
            SqlConnection selectConnection = new SqlConnection(LocalSettings.ConnectString);
            DsThongKeHangTon dataSource = new DsThongKeHangTon();
            try
            {
                try
                {
                    selectConnection.Open();
                    SqlCommand selectCommand = selectConnection.CreateCommand();
                    selectCommand.CommandTimeout = Config.TimeOut;
                    SqlDataAdapter adapter = null;
                    selectCommand.CommandText = "Select_ThongTinDoanhNghiep2";
                    selectCommand.Parameters.Clear();
                    adapter = new SqlDataAdapter(selectCommand);
                    adapter.Fill(dataSource.ThongTinDoanhNghiep);
                    DataTable chiTietThongKeHangTon = dataSource.ChiTietThongKeHangTon;
                    // ChiTietThongKeHangTon gets exactly one row holding the report period and the
                    // warehouse name. The period uses plain integers, so day and month have no
                    // leading zeros.
                    chiTietThongKeHangTon.Rows.Add(chiTietThongKeHangTon.NewRow());
                    chiTietThongKeHangTon.Rows[0]["KyBaoCao"] = string.Format("Thời điểm {0}/{1}/{2}", dateTime.Day, dateTime.Month, dateTime.Year);
                    chiTietThongKeHangTon.Rows[0]["TenKho"] = kho.Ten;
                    ThoiDiemKhoaSo thoiDiemKhoaSoGanNhat = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoGanNhat(dateTime);
                    // A CustomException goes to the first catch and appears as a plain message
                    // box, not through the exception notifier.
                    if (thoiDiemKhoaSoGanNhat == null)
                    {
                        throw new CustomException("Không có thời điểm khóa sổ trước " + dateTime);
                    }
                    DataTable table = new DataTable();
                    // The strict comparisons exclude journal rows stamped exactly at the closing
                    // point or exactly at the chosen moment. The query runs once, so each item's
                    // movement is then found with an in-memory Select.
                    selectCommand.CommandText = "SELECT VatTuHangHoaID, SUM(SoLuongNhap) - SUM(SoLuongXuat) AS BienDong \nFROM NhatKyKhoChiCoSoLuong \nWHERE KhoID = @KhoID AND @ThoiDiemDau < Ngay AND Ngay < @ThoiDiemCuoi \nGROUP BY VatTuHangHoaID \n";
                    selectCommand.Parameters.Clear();
                    selectCommand.Parameters.AddWithValue("KhoID", kho.ID);
                    selectCommand.Parameters.AddWithValue("ThoiDiemDau", thoiDiemKhoaSoGanNhat.ThoiDiem);
                    selectCommand.Parameters.AddWithValue("ThoiDiemCuoi", dateTime);
                    adapter = new SqlDataAdapter(selectCommand);
                    adapter.Fill(table);
                    DataTable table3 = dataSource.KhoanMucThongKeHangTon;
                    int num = 0;
                    // Every item in the catalogue is visited, not only those with movement in this
                    // warehouse.
                    foreach (VatTuHangHoa hoa in DanhMucVatTuHangHoa.Instance)
                    {
                        DataRow row = table3.NewRow();
                        row["MaVatTuHangHoa"] = hoa.Ma;
                        row["TenVatTuHangHoa"] = hoa.Ten;
                        row["DonViTinh"] = hoa.DonViTinh;
                        row["GiaBia"] = hoa.GiaBia;
                        TonKho kho2 = TonKho.GetTonDauKyTheoKho(selectCommand, thoiDiemKhoaSoGanNhat.ID, kho.ID, hoa.ID);
                        DataRow[] rowArray = table.Select(string.Format("VatTuHangHoaID = '{0}'", hoa.ID));
                        // An item with no movement row keeps a change of 0. Example: opening 10
                        // and BienDong -3 give SoLuongCuoiKy 7, and GiaTriCuoiKy is GiaBia × 7.
                        decimal d = 0M;
                        if (rowArray.Length > 0)
                        {
                            d = (decimal) rowArray[0]["BienDong"];
                        }
                        row["SoLuongCuoiKy"] = kho2.SoLuong + d;
                        row["GiaTriCuoiKy"] = hoa.GiaBia * ((decimal) row["SoLuongCuoiKy"]);
                        // With the box ticked (its default), only items with zero closing quantity
                        // are left out; negative quantities still appear.
                        if (!this.chkChiHienThiHangTon.Checked || (((decimal) row["SoLuongCuoiKy"]) != 0M))
                        {
                            table3.Rows.Add(row);
                        }
                        // The counter advances for skipped items too, so it reaches the catalogue
                        // count.
                        BasicForms.FrmProgressBar.Status = string.Format("Đã xử lý {0}/{1} mặt hàng", ++num, DanhMucVatTuHangHoa.Instance.Count);
                    }
                    this._Report = new RptThongKeHangTon();
                    this._Report.SetDataSource(dataSource);
                }
                catch (CustomException exception)
                {
                    MessageBox.Show(exception.Message);
                }
                catch (Exception exception2)
                {
                    FrmExceptionNotifier.ShowAndLog(exception2);
                }
            }
            finally
            {
                // Closes the connection on both success and failure.
                selectConnection.Close();
            }
            FrmProgressBar.FinishShowProgress();
        }

        protected override void PrintReport()
        {
            if (this._Report != null)
            {
                // Opens the preview without blocking, using whatever report the last completed run
                // produced.
                new FrmPrintReport(this._Report, "Tổng hợp nhập xuất tồn").Show();
            }
        }

        private void cmbKho_Load(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Moves the inherited controls, hides the start date, and adds the warehouse dropdown, its
        /// label and the stock-only checkbox to panel1.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmbKho = new MultiSearchDropDown();
            this.chkChiHienThiHangTon = new CheckEdit();
            this.label6 = new Label();
            this.cmbKyBaoCao.Properties.BeginInit();
            this.dtNgayBatDau.Properties.VistaTimeProperties.BeginInit();
            this.dtNgayBatDau.Properties.BeginInit();
            this.dtNgayKetThuc.Properties.VistaTimeProperties.BeginInit();
            this.dtNgayKetThuc.Properties.BeginInit();
            this.panel1.BeginInit();
            this.panel1.SuspendLayout();
            this.chkChiHienThiHangTon.Properties.BeginInit();
            base.SuspendLayout();
            this.label2.Location = new Point(5, 0x22);
            this.label2.Size = new Size(0x34, 13);
            this.label2.Text = "Thời điểm";
            this.label1.Size = new Size(0, 13);
            this.label1.Text = "";
            this.btnPreview.Location = new Point(12, 0x81);
            this.btnClose.Location = new Point(0xe5, 0x81);
            this.cmbKyBaoCao.EditValue = "Tùy chọn";
            this.dtNgayBatDau.EditValue = null;
            this.dtNgayBatDau.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dtNgayBatDau.Properties.DisplayFormat.FormatType = FormatType.DateTime;
            this.dtNgayBatDau.Properties.EditFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dtNgayBatDau.Properties.EditFormat.FormatType = FormatType.DateTime;
            this.dtNgayBatDau.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.dtNgayBatDau.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton(), new EditorButton(), new EditorButton(), new EditorButton() });
            this.dtNgayBatDau.Visible = false;
            this.dtNgayKetThuc.EditValue = null;
            this.dtNgayKetThuc.Location = new Point(0x6b, 0x1f);
            this.dtNgayKetThuc.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dtNgayKetThuc.Properties.DisplayFormat.FormatType = FormatType.DateTime;
            this.dtNgayKetThuc.Properties.EditFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dtNgayKetThuc.Properties.EditFormat.FormatType = FormatType.DateTime;
            this.dtNgayKetThuc.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.dtNgayKetThuc.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton(), new EditorButton(), new EditorButton(), new EditorButton() });
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.cmbKho);
            this.panel1.Controls.Add(this.chkChiHienThiHangTon);
            this.panel1.Size = new Size(280, 0x6f);
            this.panel1.Controls.SetChildIndex(this.label2, 0);
            this.panel1.Controls.SetChildIndex(this.label1, 0);
            this.panel1.Controls.SetChildIndex(this.chkChiHienThiHangTon, 0);
            this.panel1.Controls.SetChildIndex(this.cmbKho, 0);
            this.panel1.Controls.SetChildIndex(this.label6, 0);
            this.panel1.Controls.SetChildIndex(this.dtNgayKetThuc, 0);
            this.panel1.Controls.SetChildIndex(this.cmbKyBaoCao, 0);
            this.panel1.Controls.SetChildIndex(this.dtNgayBatDau, 0);
            this.panel1.Controls.SetChildIndex(this.label4, 0);
            this.btnPrint.Location = new Point(0x5f, 0x81);
            this.cmbKho.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cmbKho.DataSource = null;
            this.cmbKho.DisplayColumn = null;
            this.cmbKho.EditValue = null;
            this.cmbKho.Location = new Point(0x6b, 0x39);
            this.cmbKho.Name = "cmbKho";
            this.cmbKho.SearchWithNumber = true;
            this.cmbKho.ShowAddButton = false;
            this.cmbKho.Size = new Size(0xa8, 20);
            this.cmbKho.SortColumn = "";
            this.cmbKho.TabIndex = 0x7ea;
            this.cmbKho.ValueColumn = null;
            this.cmbKho.Load += new EventHandler(this.cmbKho_Load);
            this.cmbKho.KeyUp += new KeyEventHandler(this.cmbKho_KeyUp);
            this.chkChiHienThiHangTon.EditValue = true;
            this.chkChiHienThiHangTon.Location = new Point(0x69, 0x53);
            this.chkChiHienThiHangTon.Name = "chkChiHienThiHangTon";
            this.chkChiHienThiHangTon.Properties.Caption = "Chỉ hiện hàng có số lượng";
            this.chkChiHienThiHangTon.Size = new Size(0xb0, 0x13);
            this.chkChiHienThiHangTon.TabIndex = 0x7ec;
            this.label6.AutoSize = true;
            this.label6.ForeColor = Color.Crimson;
            this.label6.Location = new Point(5, 0x3d);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x19, 13);
            this.label6.TabIndex = 0x7eb;
            this.label6.Text = "Kho";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.ClientSize = new Size(0x130, 0xa4);
            base.Name = "FrmThamSoThongKeHangTon";
            this.Text = "Tham số báo cáo tồn kho";
            base.Load += new EventHandler(this.FrmThamSoThongKeHangTon_Load);
            this.cmbKyBaoCao.Properties.EndInit();
            this.dtNgayBatDau.Properties.VistaTimeProperties.EndInit();
            this.dtNgayBatDau.Properties.EndInit();
            this.dtNgayKetThuc.Properties.VistaTimeProperties.EndInit();
            this.dtNgayKetThuc.Properties.EndInit();
            this.panel1.EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.chkChiHienThiHangTon.Properties.EndInit();
            base.ResumeLayout(false);
        }
    }
}
