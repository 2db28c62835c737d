/*
 * Collects the account, counterparty and period for a detailed receivables ledger, then builds and
 * shows that report. On Load the two pickers are filled from the account and counterparty lists.
 * PrepareDataForReport checks the choices, reads company info, adds a header row and an
 * opening-balance row, then adds one row per entry from a stored procedure with a running balance.
 * PrintReport shows only what PrepareDataForReport stored in _Report, so it shows nothing until a
 * build has succeeded. The period, date pickers and buttons come from the base FrmThamSoBaoCao.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Lists;
using GeneralLibs;

namespace ReportGenerators.CongNo
{
    /// <summary>
    /// Adds an account picker, a counterparty picker and a data-only checkbox to the base form's
    /// period and date controls.
    /// </summary>
    public class FrmThamSoSoChiTietCongNo : BasicForms.FrmThamSoBaoCao
    {
        protected System.Windows.Forms.Label label5;
        protected System.Windows.Forms.Label label3;
        /// <summary>
        /// Starts checked because its EditValue is set to true. PrepareDataForReport reads it to
        /// decide whether the entry table is merged into the report dataset.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chkChiHienThiDoiTuongCoDuLieu;
        private CustomControls.MultiSearchDropDown cmbDoiTuong;
        private CustomControls.MultiSearchDropDown cmbTaiKhoan;

        /// <summary>
        /// components is assigned null and is never set in this form, so unless something else sets
        /// it only the base disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the new controls under the inherited date pickers at y 83, 109 and 135, and moves
        /// the buttons down to y 180. The BeginInit/EndInit pairs make each editor apply its
        /// property changes together.
        /// </summary>
        private void InitializeComponent()
        {
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.chkChiHienThiDoiTuongCoDuLieu = new DevExpress.XtraEditors.CheckEdit();
            this.cmbTaiKhoan = new CustomControls.MultiSearchDropDown();
            this.cmbDoiTuong = new CustomControls.MultiSearchDropDown();
            ((System.ComponentModel.ISupportInitialize)(this.cmbKyBaoCao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkChiHienThiDoiTuongCoDuLieu.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(12, 180);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(295, 180);
            // 
            // cmbKyBaoCao
            // 
            this.cmbKyBaoCao.EditValue = "Tùy chọn";
            this.cmbKyBaoCao.EnterMoveNextControl = true;
            this.cmbKyBaoCao.Location = new System.Drawing.Point(92, 5);
            this.cmbKyBaoCao.Size = new System.Drawing.Size(251, 20);
            // 
            // dtNgayBatDau
            // 
            this.dtNgayBatDau.EditValue = null;
            this.dtNgayBatDau.EnterMoveNextControl = true;
            this.dtNgayBatDau.Location = new System.Drawing.Point(92, 31);
            this.dtNgayBatDau.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dtNgayBatDau.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtNgayBatDau.Properties.EditFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dtNgayBatDau.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtNgayBatDau.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.dtNgayBatDau.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtNgayBatDau.Size = new System.Drawing.Size(251, 20);
            // 
            // dtNgayKetThuc
            // 
            this.dtNgayKetThuc.EditValue = null;
            this.dtNgayKetThuc.EnterMoveNextControl = true;
            this.dtNgayKetThuc.Location = new System.Drawing.Point(92, 57);
            this.dtNgayKetThuc.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dtNgayKetThuc.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtNgayKetThuc.Properties.EditFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dtNgayKetThuc.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtNgayKetThuc.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.dtNgayKetThuc.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtNgayKetThuc.Size = new System.Drawing.Size(251, 20);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmbDoiTuong);
            this.panel1.Controls.Add(this.cmbTaiKhoan);
            this.panel1.Controls.Add(this.chkChiHienThiDoiTuongCoDuLieu);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Size = new System.Drawing.Size(348, 162);
            this.panel1.Controls.SetChildIndex(this.label3, 0);
            this.panel1.Controls.SetChildIndex(this.label1, 0);
            this.panel1.Controls.SetChildIndex(this.dtNgayKetThuc, 0);
            this.panel1.Controls.SetChildIndex(this.label2, 0);
            this.panel1.Controls.SetChildIndex(this.dtNgayBatDau, 0);
            this.panel1.Controls.SetChildIndex(this.label5, 0);
            this.panel1.Controls.SetChildIndex(this.cmbKyBaoCao, 0);
            this.panel1.Controls.SetChildIndex(this.label4, 0);
            this.panel1.Controls.SetChildIndex(this.chkChiHienThiDoiTuongCoDuLieu, 0);
            this.panel1.Controls.SetChildIndex(this.cmbTaiKhoan, 0);
            this.panel1.Controls.SetChildIndex(this.cmbDoiTuong, 0);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(95, 180);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Crimson;
            this.label5.Location = new System.Drawing.Point(5, 86);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 13);
            this.label5.TabIndex = 26;
            this.label5.Text = "Tài khoản";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Crimson;
            this.label3.Location = new System.Drawing.Point(5, 112);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 13);
            this.label3.TabIndex = 24;
            this.label3.Text = "Đối tượng";
            // 
            // chkChiHienThiDoiTuongCoDuLieu
            // 
            this.chkChiHienThiDoiTuongCoDuLieu.EditValue = true;
            this.chkChiHienThiDoiTuongCoDuLieu.Location = new System.Drawing.Point(90, 135);
            this.chkChiHienThiDoiTuongCoDuLieu.Name = "chkChiHienThiDoiTuongCoDuLieu";
            this.chkChiHienThiDoiTuongCoDuLieu.Properties.Caption = "Chỉ hiển thị đối tượng có dữ liệu";
            this.chkChiHienThiDoiTuongCoDuLieu.Size = new System.Drawing.Size(253, 18);
            this.chkChiHienThiDoiTuongCoDuLieu.TabIndex = 28;
            // 
            // cmbTaiKhoan
            // 
            this.cmbTaiKhoan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTaiKhoan.DataSource = null;
            this.cmbTaiKhoan.DisplayColumn = null;
            this.cmbTaiKhoan.EditValue = null;
            this.cmbTaiKhoan.Location = new System.Drawing.Point(92, 83);
            this.cmbTaiKhoan.Name = "cmbTaiKhoan";
            this.cmbTaiKhoan.PopupHeight = 293;
            this.cmbTaiKhoan.PopupWidth = 328;
            this.cmbTaiKhoan.SearchWithNumber = true;
            this.cmbTaiKhoan.ShouldSkipChangingEnterToTab = false;
            this.cmbTaiKhoan.ShowAddButton = false;
            this.cmbTaiKhoan.Size = new System.Drawing.Size(251, 20);
            this.cmbTaiKhoan.SortColumn = "";
            this.cmbTaiKhoan.TabIndex = 4;
            this.cmbTaiKhoan.ValueColumn = null;
            // 
            // cmbDoiTuong
            // 
            this.cmbDoiTuong.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbDoiTuong.DataSource = null;
            this.cmbDoiTuong.DisplayColumn = null;
            this.cmbDoiTuong.EditValue = null;
            this.cmbDoiTuong.Location = new System.Drawing.Point(92, 109);
            this.cmbDoiTuong.Name = "cmbDoiTuong";
            this.cmbDoiTuong.PopupHeight = 293;
            this.cmbDoiTuong.PopupWidth = 328;
            this.cmbDoiTuong.SearchWithNumber = true;
            this.cmbDoiTuong.ShouldSkipChangingEnterToTab = false;
            this.cmbDoiTuong.ShowAddButton = false;
            this.cmbDoiTuong.Size = new System.Drawing.Size(251, 20);
            this.cmbDoiTuong.SortColumn = "";
            this.cmbDoiTuong.TabIndex = 5;
            this.cmbDoiTuong.ValueColumn = null;
            // 
            // FrmThamSoSoChiTietCongNo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(372, 215);
            this.Name = "FrmThamSoSoChiTietCongNo";
            this.Text = "Tham số sổ chi tiết công nợ";
            this.Load += new System.EventHandler(this.FrmThamSoSoChiTietCongNo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cmbKyBaoCao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkChiHienThiDoiTuongCoDuLieu.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;

        public FrmThamSoSoChiTietCongNo()
        {
            // This must run first so the pickers exist before the Load handler binds data to them.
            InitializeComponent();
        }


        private void FrmThamSoSoChiTietCongNo_Load(object sender, EventArgs e)
        {
            // Data access is skipped in the designer.
            if (DesignMode) return;
            //Load Danh mục doi tuong cong no
            DataView dataView = DanhMucDoiTuongNghiepVu.GetAll().DataView;
            // ValueColumn "ID" decides what EditValue holds. PrepareDataForReport accepts only a
            // Guid there, so these IDs must be Guids.
            cmbDoiTuong.DataSource = dataView;
            cmbDoiTuong.DisplayColumn = "Ten";
            cmbDoiTuong.ValueColumn = "ID";
            cmbDoiTuong.AddVisibleColumn("Ma", "Mã");
            cmbDoiTuong.AddVisibleColumn("Ten", "Tên");
            cmbDoiTuong.Buttons[1].Visible = false;

            // Only accounts of type TheoDoiChiTietCongNo are offered, so a report can only be
            // built for one of those accounts.
            DataView dataViewTaiKhoan = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TheoDoiChiTietCongNo).DataView;
            cmbTaiKhoan.DataSource = dataViewTaiKhoan;
            cmbTaiKhoan.DisplayColumn = "Ten";
            cmbTaiKhoan.ValueColumn = "ID";
            cmbTaiKhoan.AddVisibleColumn("SoHieu", "Số hiệu");
            cmbTaiKhoan.AddVisibleColumn("Ten", "Tên");
            cmbTaiKhoan.Buttons[1].Visible = false;

            // The account defaults to the one configured for the "PhaiThuKhachHang" property.
            cmbTaiKhoan.EditValue = DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("PhaiThuKhachHang");
        }

        protected override void PrepareDataForReport()
        {
            // Both pickers must hold a Guid. A null or any other value stops the report with a
            // message and moves focus back to the empty picker.
            if (!(cmbTaiKhoan.EditValue is Guid))
            {
                // Each failed check returns before any database work, so _Report keeps its
                // previous value.
                MessageBox.Show("Phải chọn tài khoản công nợ"); cmbTaiKhoan.Focus(); return;
            }
            if (!(cmbDoiTuong.EditValue is Guid))
            {
                MessageBox.Show("Phải chọn đối tượng công nợ"); cmbDoiTuong.Focus(); return;
            }
            DoiTuongNghiepVu doiTuongNghiepVu = null;
            // Given the check above, the counterparty is always looked up here.
            if (cmbDoiTuong.EditValue is Guid) doiTuongNghiepVu = DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbDoiTuong.EditValue);
            TaiKhoan taiKhoan = DanhMucTaiKhoan.Instance.GetByID((Guid)cmbTaiKhoan.EditValue);
            // The query below uses _KyBaoCao.ThoiDiemDau and ThoiDiemCuoi for its date range, not
            // these two locals.
            DateTime beginTime = dtNgayBatDau.DateTime;
            DateTime endTime = dtNgayKetThuc.DateTime;
            // The period and lock-date check runs only after both selections are validated, and
            // before any connection is opened.
            if (!CheckKyBaoCaoVaThoiDiemKhoaSo(dtNgayBatDau, dtNgayKetThuc)) return;
            // The connection is created outside the try so that the finally block can always reach
            // and close it.
            SqlConnection connection = new SqlConnection(LocalSettings.ConnectString);
            ReportTemplates.CongNo.SoChiTietCongNo.DsSoChiTietCongNo dsReport = new ReportTemplates.CongNo.SoChiTietCongNo.DsSoChiTietCongNo();
            try
            {
                connection.Open();
                SqlCommand cmd = connection.CreateCommand();
                // CalculateFromDB below receives this same command object, so it runs with this
                // timeout too.
                cmd.CommandTimeout = Config.TimeOut;
                SqlDataAdapter sqlDataAdapter = null;
                cmd.CommandText = "Select_ThongTinDoanhNghiep";
                cmd.Parameters.Clear();
                sqlDataAdapter = new SqlDataAdapter(cmd);
                // Company details go into their own table, ThongTinDoanhNghiep, and are not mixed
                // with the ledger rows.
                sqlDataAdapter.Fill(dsReport, "ThongTinDoanhNghiep");
                // A single header row at index 0 carries the account name, account number and
                // period name for the report heading.
                dsReport.ChiTietSoChiTietCongNo.Rows.Add(dsReport.ChiTietSoChiTietCongNo.NewRow());
                dsReport.ChiTietSoChiTietCongNo.Rows[0]["TenTaiKhoan"] = taiKhoan.Ten;
                dsReport.ChiTietSoChiTietCongNo.Rows[0]["SoHieu"] = taiKhoan.SoHieu;
                // _KyBaoCao has already been checked by CheckKyBaoCaoVaThoiDiemKhoaSo, so its name
                // and bounds are used as they are.
                dsReport.ChiTietSoChiTietCongNo.Rows[0]["KyBaoCao"] = _KyBaoCao.Ten;
                //Add dong so du dau ky
                DataTable KhoanMuc = dsReport.KhoanMucSoChiTietCongNo.Clone();
                // The opening-balance row is added first, so every entry row below follows it in
                // the running balance. Its balance is computed as of the period start, and its
                // movement columns are zero.
                DataRow dr = KhoanMuc.NewRow();
                // This row combines the counterparty's name and code in one column and leaves
                // MaDoiTuongNghiepVu unset, unlike the entry rows.
                dr["TenDoiTuongNghiepVu"] = doiTuongNghiepVu.Ten + " - MS: " + doiTuongNghiepVu.Ma;
                dr["NgayGhiSo"] = _KyBaoCao.ThoiDiemDau;
                dr["Ngay"] = _KyBaoCao.ThoiDiemDau;
                dr["SoHieuChungTu"] = "";
                dr["DienGiai"] = "Số dư đầu kỳ";
                dr["TaiKhoanDoiUng"] = "";
                dr["SoPhatSinhNo"] = 0;
                dr["SoPhatSinhCo"] = 0;
                SoDuTheoDoiTuong soDu = SoDuTheoDoiTuong.CalculateFromDB(cmd, _KyBaoCao.ThoiDiemDau, taiKhoan.ID, doiTuongNghiepVu.ID);
                dr["SoDuNo"] = soDu.DuNo;
                dr["SoDuCo"] = soDu.DuCo;
                KhoanMuc.Rows.Add(dr);

                // Returns the entries for one account and one counterparty between the period
                // bounds. Rows are numbered in the order the reader returns them.
                cmd.CommandText = "Select_KhoanMucSoChiTietCongNo";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@TaiKhoanID", taiKhoan.ID);
                cmd.Parameters.AddWithValue("@DoiTuongNghiepVuID", doiTuongNghiepVu.ID);
                cmd.Parameters.AddWithValue("@NgayBatDau", _KyBaoCao.ThoiDiemDau);
                cmd.Parameters.AddWithValue("@NgayKetThuc", _KyBaoCao.ThoiDiemCuoi);
                SqlDataReader reader = cmd.ExecuteReader();
                decimal duNo = 0, duCo = 0;
                // The running balance starts from the opening balance. If either value does not
                // parse, TryParse leaves that side at 0.
                decimal.TryParse(soDu.DuNo.ToString(), out duNo);
                decimal.TryParse(soDu.DuCo.ToString(), out duCo);
                while (reader.Read())
                {
                    DataRow r = KhoanMuc.NewRow();
                    r["TenDoiTuongNghiepVu"] = reader["TenDoiTuongNghiepVu"];
                    // Each entry row takes its code from the counterparty chosen on the form, not
                    // from the reader.
                    r["MaDoiTuongNghiepVu"] = doiTuongNghiepVu.Ma;
                    r["NgayGhiSo"] = reader["NgayGhiSo"];
                    r["Ngay"] = reader["Ngay"];
                    r["SoHieuChungTu"] = reader["SoHieuChungTu"];
                    r["DienGiai"] = reader["DienGiai"];
                    r["TaiKhoanDoiUng"] = reader["TaiKhoanDoiUng"];
                    r["SoPhatSinhNo"] = reader["SoPhatSinhNo"];
                    r["SoPhatSinhCo"] = reader["SoPhatSinhCo"];
                    // These are temporary values. The running balance overwrites both columns
                    // later in this loop body.
                    r["SoDuNo"] = soDu.DuNo ;
                    r["SoDuCo"] = soDu.DuCo;
                    // Both amounts must come back as non-null decimals. A DBNull here throws, and
                    // the catch below reports the error, so no report is built.
                    duNo += (decimal)reader["SoPhatSinhNo"];
                    duCo += (decimal)reader["SoPhatSinhCo"];
                    // Debit and credit are netted after each entry, so at most one side stays
                    // nonzero. For example, an opening debit of 100 followed by a credit of 150
                    // gives duNo 0 and duCo 50.
                    if (duNo >= duCo)
                    {
                        duNo -= duCo;
                        duCo = 0;
                    }
                    else if (duNo < duCo)
                    {
                        duCo -= duNo;
                        duNo = 0;
                    }
                    // Each row holds the balance after its own entry. For example, opening debit
                    // 100, then a debit of 30, then a credit of 50 gives rows with debit 130, then
                    // debit 80.
                    r["SoDuNo"] = duNo;
                    r["SoDuCo"] = duCo;
                    KhoanMuc.Rows.Add(r);
                }
                // The reader is closed before the merge and before the finally block closes the
                // connection.
                reader.Close();
                //Chỉ đưa dataTable vào dataset khi không lọc theo dữ liệu hoặc có dòng dữ liệu
                if ((!chkChiHienThiDoiTuongCoDuLieu.Checked) || (KhoanMuc.Rows.Count > 0))
                {
                    // Merge adds the rows to the typed table that has the same schema, after the
                    // header row's table was filled.
                    dsReport.KhoanMucSoChiTietCongNo.Merge(KhoanMuc);
                }
                //Add datatable dataset
                if (dsReport.Tables.Count > 0)
                {
                    // _Report is assigned only when this block completes. After an exception,
                    // PrintReport uses whatever _Report already held.
                    _Report = new ReportTemplates.CongNo.SoChiTietCongNo.RptSoChiTietCongNoPELROREN();
                    // The report gets the whole dataset: company info, the header row and the
                    // ledger rows.
                    _Report.SetDataSource(dsReport);
                }
            }
            catch (Exception ex)
            {
                // Errors are reported and logged here, not rethrown, so the form stays open and
                // the caller goes on.
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // The connection is closed whether the fill succeeded or failed.
                connection.Close();
                // Setting the variable to null only drops this local reference. The closing is
                // done by the line above.
                connection = null;
            }
        }

        protected override void PrintReport()
        {
            if (_Report != null)
            {
                // The print form opens modeless with Show, so the parameter form stays usable
                // while it is open.
                ReportTemplates.FrmPrintReport f = new ReportTemplates.FrmPrintReport(_Report, "Sổ chi tiết công nợ");
                f.Show();
            }
        }

        private void cmbDoiTuong_KeyUp(object sender, KeyEventArgs e)
        {
            // Pressing Delete clears the chosen counterparty.
            if (e.KeyCode == Keys.Delete) cmbDoiTuong.EditValue = null;
        }

        private void cmbDoiTuong_EditValueChanged(object sender, EventArgs e)
        {
            // The data-only filter can be changed only while no counterparty is chosen. Choosing
            // one also unchecks it.
            chkChiHienThiDoiTuongCoDuLieu.Enabled = cmbDoiTuong.EditValue == null;
            // A null EditValue leaves the checkbox state as it was. Only choosing a counterparty
            // changes it.
            if (cmbDoiTuong.EditValue != null) chkChiHienThiDoiTuongCoDuLieu.Checked = false;
        }
    }
}
