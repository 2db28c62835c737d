/*
 * Lets the user pick a party and a lowest-level account for the payment detail ledger, then builds
 * that report's data and opens it for printing. On load, both dropdowns are filled from the lists.
 * PrepareDataForReport checks the choices and the period, runs three stored procedures into one
 * DataSet, works out running balances row by row and keeps a RptSoChiTietThanhToan in _Report.
 * PrintReport shows that report only when the last preparation left one, so preparation must run
 * first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using BasicForms;
using GeneralLibs;


namespace ReportGenerators.BanHang
{
    public class FrmThamSoSoChiTietThanhToan : FrmThamSoBaoCao
    {
        protected Label label5;
        protected Label label3;
        /// <summary>
        /// Offers only lowest-level accounts, as loaded in the Load handler; its EditValue must be
        /// a Guid before a report is built.
        /// </summary>
        private CustomControls.MultiSearchDropDown cmbTaiKhoan;
        /// <summary>
        /// Holds the selected party; PrepareDataForReport refuses to go on unless its EditValue is
        /// a Guid.
        /// </summary>
        private CustomControls.MultiSearchDropDown cmbDoiTuong;
        private System.ComponentModel.IContainer components = null;

        public FrmThamSoSoChiTietThanhToan()
        {
            InitializeComponent();
        }

        private void FrmChonThamSoSoThanhToan_Load(object sender, EventArgs e)
        {
            // Skips the list loading in the designer, where the lists would otherwise be queried.
            if (DesignMode) return;

			#region Nạp dữ liệu cho danh sách Đối tượng nghiệp vụ
            Lists.DanhMucDoiTuong DMDoiTuongNghiepVu = (Lists.DanhMucDoiTuong)Lists.DanhMucDoiTuongNghiepVu.GetAll();
            DataView dvDoiTuongNghiepVu = DMDoiTuongNghiepVu.DataView;
            cmbDoiTuong.DataSource = dvDoiTuongNghiepVu;
            cmbDoiTuong.DisplayColumn = "Ten";
            cmbDoiTuong.ValueColumn = "ID";
            cmbDoiTuong.AddVisibleColumn("Ma", "Mã");
            cmbDoiTuong.AddVisibleColumn("Ten", "Tên");
            // Hides the button at index 1 of the dropdown; the same is done for the account
            // dropdown below.
            cmbDoiTuong.Buttons[1].Visible = false;
			#endregion
			#region nạp dữ liệu cho cmbTaiKhoan
            Lists.DanhMucDoiTuong ltaikhoan = (Lists.DanhMucDoiTuong)Lists.DanhMucTaiKhoan.GetByLoaiTaiKhoan(Lists.LoaiTaiKhoan.TaiKhoanCapThapNhat);
            DataView dvTaiKhoan = ltaikhoan.DataView;
            cmbTaiKhoan.DataSource = dvTaiKhoan;
            cmbTaiKhoan.DisplayColumn = "Ten";
            cmbTaiKhoan.ValueColumn = "ID";
            cmbTaiKhoan.AddVisibleColumn("SoHieu", "Số hiệu");
            cmbTaiKhoan.AddVisibleColumn("Ten", "Tên");
            cmbTaiKhoan.Buttons[1].Visible = false;
            #endregion

        }
        protected override void PrepareDataForReport()
        {
            // On a failed check the method returns without touching _Report, so a report from an
            // earlier run stays available to PrintReport.
            if (!(cmbDoiTuong.EditValue is Guid))
            {
                MessageBox.Show("Phải chọn đối tượng");
                cmbDoiTuong.Focus();
                return;
            }

            if (!(cmbTaiKhoan.EditValue is Guid))
            {
                MessageBox.Show("Phải chọn tài khoản");
                cmbTaiKhoan.Focus();
                return;

            }
            Guid dtNghiepVuID = (Guid)cmbDoiTuong.EditValue;
            Guid taikhoanID = (Guid)cmbTaiKhoan.EditValue;

            DateTime ngaybatdau = dtNgayBatDau.DateTime;
            DateTime ngayketthuc = dtNgayKetThuc.DateTime;
            
            // kiểm tra điều kiện chọn kỳ báo cáo
            // nt: if ket qua tra ve = false -> goto Exit this function
            if (!FrmThamSoBaoCao.CheckKyBaoCaoVaThoiDiemKhoaSo(dtNgayBatDau, dtNgayKetThuc))
                return;

            IDbConnection con = new SqlConnection(LocalSettings.ConnectString);
            DataSet ds = new DataSet();
            try
            {
                SqlCommand cmd = (SqlCommand)con.CreateCommand();
                cmd.CommandTimeout = Config.TimeOut;
                SqlDataAdapter adapter = null;

                // This first command runs before CommandType is set, so it is sent with the
                // command's default type; later commands switch to StoredProcedure.
                cmd.CommandText = "Select_ThongTinDoanhNghiep";
                cmd.Parameters.Clear();
                adapter = new SqlDataAdapter(cmd);
                adapter.Fill(ds, "ThongTinDoanhNghiep");
                // lấy thông tin chi tiết của sổ chi tiết thanh toán
                cmd.CommandText = "Select_ChiTietSoThanhToan";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@TaiKhoanID", taikhoanID);
                cmd.Parameters.AddWithValue("@doiTuongNghiepVuID",dtNghiepVuID);
                // The stored procedures get their dates from _KyBaoCao, not from the pickers read
                // above; the picker dates are only used for the "Tùy chọn" heading text.
                cmd.Parameters.AddWithValue("@ThoiGianDinhKy", _KyBaoCao.Ten);
                cmd.Parameters.AddWithValue("@NgayBatDau", _KyBaoCao.ThoiDiemDau);
                cmd.Parameters.AddWithValue("@NgayKetThuc", _KyBaoCao.ThoiDiemCuoi);
                adapter = new SqlDataAdapter(cmd);
                adapter.Fill(ds, "ChiTietSoThanhToan");
                
                // With no header row there is nothing to report, so any earlier report is dropped.
                if (ds.Tables["ChiTietSoThanhToan"].Rows.Count <= 0)
                {
                    this._Report = null;
                    return;
                }
                // For a custom period, the heading is rebuilt from the picker dates; Day and Month
                // are plain ints, so they appear without zero padding.
                if ((string)ds.Tables["ChiTietSoThanhToan"].Rows[0]["KhoangThoiGian"] == "Tùy chọn")
                {
                    ds.Tables["ChiTietSoThanhToan"].Rows[0]["KhoangThoiGian"] =
                        String.Format("Từ ngày {0}/{1}/{2} đến ngày {3}/{4}/{5}",
                            ngaybatdau.Day, ngaybatdau.Month, ngaybatdau.Year, ngayketthuc.Day, ngayketthuc.Month, ngayketthuc.Year);
                }
                // Lấy chi tiết các phát sinh trong kỳ dựa theo đối tượng và khoản mục nghiệp vụ
                cmd.CommandText = "Select_KhoanMucSoThanhToan";
                cmd.CommandType = CommandType.StoredProcedure;
                // Clearing is needed because the previous call added @ThoiGianDinhKy, which this
                // procedure is not given.
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@TaiKhoanID", taikhoanID);
                cmd.Parameters.AddWithValue("@DoiTuongNghiepVuID",dtNghiepVuID);
                cmd.Parameters.AddWithValue("@NgayBatDau", _KyBaoCao.ThoiDiemDau);
                cmd.Parameters.AddWithValue("@NgayKetThuc", _KyBaoCao.ThoiDiemCuoi);
                adapter = new SqlDataAdapter(cmd);
                adapter.Fill(ds, "KhoanMucSoThanhToan");
                // tính số dư cho từng money của từng khoản mục
                // tong_phat_sinh_trong_ky_1 = du_dau_ky (chi tiết) + sum(SoPhatSinhNo) (KhoaMucSoThanhToan)
                // tong_phat_sinh_trong_ky_2 = du_dau_ky (chi tiết) + sum(SoPhatSinhCo) (KhoaMucSoThanhToan)
                // du_no_cuoi_ky = tong_phat_sinh_trong_ky_1 - tong_phat_sinh_trong_ky_2 (nếu lớn hơn 0) hoặc = 0
                // du_co_cuoi_ky = tong_phat_sinh_trong_ky_2 - tong_phat_sinh_trong_ky_1  (nếu lớn hơn 0) hoặc = 0
                
            
                decimal dudaukyno = 0;// số dư đầu kỳ nợ
                decimal dudaukyco = 0;//số dư đầu kỳ có
                decimal tongphatsinhtrongkyno = 0;// tổng phát sinh trong kỳ nợ
                decimal tongphatsinhtrongkyco = 0;// tổng phát sinh trong ky có
                decimal dunocuoiky = 0;// số dư cuối kỳ nợ
                decimal ducocuoiky = 0;// số dư cuối kỳ có
                if (ds.Tables["ChiTietSoThanhToan"].Rows.Count > 0)
                {
                    // A non-decimal opening balance, such as DBNull, counts as 0 and is written
                    // back as 0, so the totals below and the report see a value.
                    if (ds.Tables["ChiTietSoThanhToan"].Rows[0]["DuNoDauKy"] is decimal)
                        dudaukyno = (decimal)(ds.Tables["ChiTietSoThanhToan"].Rows[0]["DuNoDauKy"]);
                    else
                        ds.Tables["ChiTietSoThanhToan"].Rows[0]["DuNoDauKy"] = 0;
                    if (ds.Tables["ChiTietSoThanhToan"].Rows[0]["DuCoDauKy"] is decimal)
                        dudaukyco = (decimal)(ds.Tables["ChiTietSoThanhToan"].Rows[0]["DuCoDauKy"]);
                    else
                        ds.Tables["ChiTietSoThanhToan"].Rows[0]["DuCoDauKy"] = 0;
                }
                // Keeps a running balance per movement row: each row adds its debit and credit to
                // the balances, then nets them so at most one side is non-zero. Example: an
                // opening debit of 100 followed by a row with credit 150 gives 100 vs 150, so
                // SoDuCo = 50 and SoDuNo = 0.
                foreach (DataRow row in ds.Tables["KhoanMucSoThanhToan"].Rows)
                {

                    if (row["SoPhatSinhNo"] is decimal)
                    {
                        tongphatsinhtrongkyno = tongphatsinhtrongkyno + (decimal)(row["SoPhatSinhNo"]);
                        dudaukyno = dudaukyno + (decimal)(row["SoPhatSinhNo"]);
                    }
                    if (row["SoPhatSinhCo"] is decimal)
                    {
                        tongphatsinhtrongkyco = tongphatsinhtrongkyco + (decimal)(row["SoPhatSinhCo"]);
                        dudaukyco = dudaukyco + (decimal)(row["SoPhatSinhCo"]);
                    }
                    if (dudaukyno >= dudaukyco)
                    {
                        dudaukyno = dudaukyno - dudaukyco;
                        dudaukyco = 0;
                    }
                    else if (dudaukyno < dudaukyco)
                    {
                        dudaukyco = dudaukyco - dudaukyno;
                        dudaukyno = 0;
                    }
                    row["SoDuNo"] = dudaukyno;
                    row["SoDuCo"] = dudaukyco;
                }
                // With no movement rows, the closing balances equal the opening values as read,
                // without netting.
                dunocuoiky = dudaukyno;
                ducocuoiky = dudaukyco;
                // The totals are the opening balance plus the period movement, following the
                // formula in the comment above; for example, an opening debit of 100 and period
                // debits of 40 give 140.
                ds.Tables["ChiTietSoThanhToan"].Rows[0]["TongSoPhatSinhNo"] = tongphatsinhtrongkyno + (decimal)(ds.Tables["ChiTietSoThanhToan"].Rows[0]["DuNoDauKy"]);
                ds.Tables["ChiTietSoThanhToan"].Rows[0]["TongSoPhatSinhCo"] = tongphatsinhtrongkyco + (decimal)(ds.Tables["ChiTietSoThanhToan"].Rows[0]["DuCoDauKy"]);
                ds.Tables["ChiTietSoThanhToan"].Rows[0]["DuNoCuoiKy"] = dunocuoiky;
                ds.Tables["ChiTietSoThanhToan"].Rows[0]["DuCoCuoiKy"] = ducocuoiky;
                ds.Tables["ChiTietSoThanhToan"].Rows[0]["SoPhatSinhNoTrongKy"] = tongphatsinhtrongkyno;
                ds.Tables["ChiTietSoThanhToan"].Rows[0]["SoPhatSinhCoTrongKy"] = tongphatsinhtrongkyco;
                if (ds.Tables.Count > 0)
                {
                    this._Report = new ReportTemplates.CongNo.SoChiTietThanhToan.RptSoChiTietThanhToan();

                    this._Report.SetDataSource(ds);
                }
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                // Fill opens and closes a closed connection on its own, so this Close only matters
                // if an error struck while it was open.
                con.Close();
                con = null;
            }
        }

        protected override void PrintReport()
        {
            // _Report is null after a run with no header row, and it is unset if no run has
            // succeeded, so nothing is shown then.
            if (this._Report != null)
            {
                ReportTemplates.FrmPrintReport f = new ReportTemplates.FrmPrintReport(this._Report, "Sổ chi tiết thanh toán");

                f.Show();
            }
        }

        #region Cleaning up

        /// <summary> 
        /// Clean up any resources being used.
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
        /// Places the party and account labels and dropdowns under the base form's period and date
        /// controls and moves the buttons below them. It also defaults the period to "Tùy chọn" and
        /// hooks up the Load handler that fills the dropdowns.
        /// </summary>
        private void InitializeComponent()
        {
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbDoiTuong = new CustomControls.MultiSearchDropDown();
            this.cmbTaiKhoan = new CustomControls.MultiSearchDropDown();
            ((System.ComponentModel.ISupportInitialize)(this.cmbKyBaoCao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(5, 34);
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(12, 160);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(239, 160);
            // 
            // cmbKyBaoCao
            // 
            this.cmbKyBaoCao.EditValue = "Tùy chọn";
            this.cmbKyBaoCao.Location = new System.Drawing.Point(92, 5);
            this.cmbKyBaoCao.Size = new System.Drawing.Size(193, 20);
            // 
            // dtNgayBatDau
            // 
            this.dtNgayBatDau.EditValue = null;
            this.dtNgayBatDau.Location = new System.Drawing.Point(92, 31);
            // 
            // dtNgayBatDau.Properties.VistaTimeProperties
            // 
            this.dtNgayBatDau.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtNgayBatDau.Size = new System.Drawing.Size(193, 20);
            // 
            // dtNgayKetThuc
            // 
            this.dtNgayKetThuc.EditValue = null;
            this.dtNgayKetThuc.Location = new System.Drawing.Point(92, 57);
            // 
            // dtNgayKetThuc.Properties.VistaTimeProperties
            // 
            this.dtNgayKetThuc.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtNgayKetThuc.Size = new System.Drawing.Size(193, 20);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmbTaiKhoan);
            this.panel1.Controls.Add(this.cmbDoiTuong);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Size = new System.Drawing.Size(290, 142);
            this.panel1.Controls.SetChildIndex(this.cmbKyBaoCao, 0);
            this.panel1.Controls.SetChildIndex(this.dtNgayBatDau, 0);
            this.panel1.Controls.SetChildIndex(this.dtNgayKetThuc, 0);
            this.panel1.Controls.SetChildIndex(this.label1, 0);
            this.panel1.Controls.SetChildIndex(this.label2, 0);
            this.panel1.Controls.SetChildIndex(this.label4, 0);
            this.panel1.Controls.SetChildIndex(this.label3, 0);
            this.panel1.Controls.SetChildIndex(this.label5, 0);
            this.panel1.Controls.SetChildIndex(this.cmbDoiTuong, 0);
            this.panel1.Controls.SetChildIndex(this.cmbTaiKhoan, 0);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(95, 160);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Crimson;
            this.label3.Location = new System.Drawing.Point(5, 86);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 13);
            this.label3.TabIndex = 17;
            this.label3.Text = "Đối tượng";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Crimson;
            this.label5.Location = new System.Drawing.Point(4, 112);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 13);
            this.label5.TabIndex = 19;
            this.label5.Text = "Tài khoản";
            // 
            // cmbDoiTuong
            // 
            this.cmbDoiTuong.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbDoiTuong.DataSource = null;
            this.cmbDoiTuong.DisplayColumn = null;
            this.cmbDoiTuong.EditValue = null;
            this.cmbDoiTuong.Location = new System.Drawing.Point(92, 83);
            this.cmbDoiTuong.Name = "cmbDoiTuong";
            this.cmbDoiTuong.ShowAddButton = false;
            this.cmbDoiTuong.Size = new System.Drawing.Size(193, 20);
            this.cmbDoiTuong.SortColumn = "";
            this.cmbDoiTuong.TabIndex = 4;
            this.cmbDoiTuong.ValueColumn = null;
            // 
            // cmbTaiKhoan
            // 
            this.cmbTaiKhoan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTaiKhoan.DataSource = null;
            this.cmbTaiKhoan.DisplayColumn = null;
            this.cmbTaiKhoan.EditValue = null;
            this.cmbTaiKhoan.Location = new System.Drawing.Point(92, 109);
            this.cmbTaiKhoan.Name = "cmbTaiKhoan";
            this.cmbTaiKhoan.ShowAddButton = false;
            this.cmbTaiKhoan.Size = new System.Drawing.Size(193, 20);
            this.cmbTaiKhoan.SortColumn = "";
            this.cmbTaiKhoan.TabIndex = 5;
            this.cmbTaiKhoan.ValueColumn = null;
            // 
            // FrmThamSoSoChiTietThanhToan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(314, 195);
            this.Name = "FrmThamSoSoChiTietThanhToan";
            this.Text = "Chọn tham số sổ chi tiết thanh toán";
            this.Load += new System.EventHandler(this.FrmChonThamSoSoThanhToan_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cmbKyBaoCao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
