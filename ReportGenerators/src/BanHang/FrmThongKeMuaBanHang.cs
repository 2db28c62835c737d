/*
 * A report-parameter form that collects a date range, a reporting period and an optional supplier,
 * then builds a purchase and sales statistics report. On load it fills the supplier drop-down and
 * preselects a period. PrepareDataForReport validates the inputs, fills a typed dataset from
 * stored procedures over one connection, and stores the bound report in _Report. PrintReport shows
 * that report only when the preparation step has set it. The date, period, panel and button
 * controls come from the FrmThamSoBaoCao base form; the designer code here only repositions them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BasicForms;
using GeneralLibs;
using Lists;
using ReportTemplates.BanHang.ThongKeMuaBanHang;
using ReportTemplates;
using System.Data.SqlClient;

namespace ReportGenerators.BanHang
{
    public class FrmThongKeMuaBanHang : FrmThamSoBaoCao
    {
        private CustomControls.MultiSearchDropDown cmbDoiTuong;
        private System.Windows.Forms.Label label6;
        private System.ComponentModel.IContainer components = null;

        public FrmThongKeMuaBanHang()
        {
            InitializeComponent();
        }

        private void FrmThongKeMuaBanHang_Load(object sender, EventArgs e)
        {
            // Returning early in design mode keeps the supplier list from being queried while the
            // form is open in the designer.
            if (DesignMode) return;

            // Because ValueColumn is ID, the drop-down's EditValue becomes the chosen supplier's
            // ID, which PrepareDataForReport later tests for being a Guid.
            DataView dvDoiTuong = DanhMucDoiTuongNghiepVu.GetDanhMucNhaCungCap().DataView;
            cmbDoiTuong.DataSource = dvDoiTuong;
            cmbDoiTuong.DisplayColumn = "Ten";
            cmbDoiTuong.ValueColumn = "ID";
            cmbDoiTuong.AddVisibleColumn("Ma", "M\x00e3");
            cmbDoiTuong.AddVisibleColumn("Ten", "T\x00ean");
            cmbDoiTuong.Buttons[1].Visible = false;

            // Setting index 19 needs the period list to hold at least twenty entries.
            cmbKyBaoCao.SelectedIndex = 19;
        }


        protected override void PrepareDataForReport()
        {
            // Equal start and end times are rejected too. Every early return leaves _Report
            // untouched, so a report built earlier stays printable.
            if (dtNgayBatDau.DateTime >= dtNgayKetThuc.DateTime)
            {
                MessageBox.Show("Ng\x00e0y bắt đầu phải trước ng\x00e0y kết th\x00fac");
                return;
            }
            if (this.cmbKyBaoCao.SelectedItem == null)
            {
                MessageBox.Show("Phải chọn kỳ b\x00e1o c\x00e1o");
                return;
            }

            DateTime ngayBatDau;
            DateTime ngayKetThuc;

            ngayBatDau = dtNgayBatDau.DateTime;
            ngayKetThuc = dtNgayKetThuc.DateTime;

            // When the base-class check fails, preparation stops here without showing any message
            // of its own.
            if (!FrmThamSoBaoCao.CheckKyBaoCaoVaThoiDiemKhoaSo(dtNgayBatDau, dtNgayKetThuc)) return;

            string Thang = this.cmbKyBaoCao.Text;
            if (Thang == "Cả năm") Thang = "Năm " + Config.NamTaiChinh.ToString();
            else if (Thang == "Tùy chọn") Thang = string.Format("Từ ng\x00e0y {0}/{1}/{2} đến ng\x00e0y {3}/{4}/{5}"
                , ngayBatDau.Day, ngayBatDau.Month, ngayBatDau.Year
                , ngayKetThuc.Day, ngayKetThuc.Month, ngayKetThuc.Year);

            DoiTuongNghiepVu doiTuong = null;
            // With no supplier picked, EditValue is not a Guid, so doiTuong stays null and the
            // report covers every supplier.
            if (cmbDoiTuong.EditValue is Guid)
            {
                doiTuong = DanhMucDoiTuongNghiepVu.Instance.GetByID((System.Guid)cmbDoiTuong.EditValue);
            }

            System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection(LocalSettings.ConnectString);

            DsThongKeBanMuaHang ds = new DsThongKeBanMuaHang();
            try
            {
                con.Open();
                System.Data.SqlClient.SqlCommand cmd = con.CreateCommand();
                cmd.CommandTimeout = Config.TimeOut;
                System.Data.SqlClient.SqlDataAdapter da = null;

                cmd.CommandText = "Select_ThongTinDoanhNghiep";
                cmd.Parameters.Clear();
                da = new SqlDataAdapter(cmd);
                da.Fill(ds.ThongTinDoanhNghiep);

                DataTable dtKhoanMuc = ds.ChiTietThongKeBanMuaHang;
                // A single header row is added first because the next lines write the period name
                // and supplier label through Rows[0].
                dtKhoanMuc.Rows.Add(dtKhoanMuc.NewRow());
                dtKhoanMuc.Rows[0]["KyBaoCao"] = _KyBaoCao.Ten;
                if (doiTuong == null)
                {
                    dtKhoanMuc.Rows[0]["DoiTuongNghiepVu"] = "Tất cả kh\x00e1ch h\x00e0ng";
                }
                else
                {
                    dtKhoanMuc.Rows[0]["DoiTuongNghiepVu"] = doiTuong.Ten;
                }

                cmd.Parameters.Clear();

                // The procedure runs once for each matching supplier, and each Fill appends to the
                // same table. For example, with three suppliers and none selected, it runs three
                // times; with one selected, it runs once.
                foreach (DoiTuongNghiepVu nhaCungCap in DanhMucDoiTuongNghiepVu.GetDanhMucNhaCungCap())
                {
                    if (doiTuong == null || doiTuong.ID == nhaCungCap.ID)
                    {
                        cmd.CommandText = "Select_KhoanMucThongKeBanMuaHang";
                        cmd.CommandType = CommandType.StoredProcedure;
                        // Clearing the parameters on each pass stops the previous supplier's
                        // parameters from piling up on the shared command.
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("NgayBatDau", ngayBatDau);
                        cmd.Parameters.AddWithValue("NgayKetThuc", ngayKetThuc);
                        cmd.Parameters.AddWithValue("NhaCungCapID", nhaCungCap.ID);

                        da = new SqlDataAdapter(cmd);
                        da.Fill(ds.KhoanMucThongKeBanMuaHang);
                    }
                }

                // _Report is assigned only after every fill succeeds. If a fill throws, control
                // jumps to the catch block and the previous report is kept.
                _Report = new RptThongKeBanMuaHang();
                _Report.SetDataSource(ds);
            }
            catch (Exception ex)
            {
                // Errors are shown and logged rather than thrown to the caller. The finally block
                // still closes the connection.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                con.Close();
            }
        }

        protected override void PrintReport()
        {
            // _Report is still null if preparation never succeeded, so nothing is shown in that
            // case.
            if (_Report != null)
            {
                new FrmPrintReport(_Report, "Tổng hợp h\x00e0ng nhập mua").Show();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmbDoiTuong = new CustomControls.MultiSearchDropDown();
            this.label6 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.cmbKyBaoCao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(12, 128);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(229, 128);
            // 
            // cmbKyBaoCao
            // 
            this.cmbKyBaoCao.EditValue = "Tùy chọn";
            // 
            // dtNgayBatDau
            // 
            this.dtNgayBatDau.EditValue = null;
            this.dtNgayBatDau.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dtNgayBatDau.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtNgayBatDau.Properties.EditFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dtNgayBatDau.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtNgayBatDau.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.dtNgayBatDau.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // dtNgayKetThuc
            // 
            this.dtNgayKetThuc.EditValue = null;
            this.dtNgayKetThuc.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dtNgayKetThuc.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtNgayKetThuc.Properties.EditFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dtNgayKetThuc.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtNgayKetThuc.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.dtNgayKetThuc.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmbDoiTuong);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Size = new System.Drawing.Size(280, 110);
            this.panel1.Controls.SetChildIndex(this.label2, 0);
            this.panel1.Controls.SetChildIndex(this.dtNgayBatDau, 0);
            this.panel1.Controls.SetChildIndex(this.label1, 0);
            this.panel1.Controls.SetChildIndex(this.dtNgayKetThuc, 0);
            this.panel1.Controls.SetChildIndex(this.label4, 0);
            this.panel1.Controls.SetChildIndex(this.cmbKyBaoCao, 0);
            this.panel1.Controls.SetChildIndex(this.label6, 0);
            this.panel1.Controls.SetChildIndex(this.cmbDoiTuong, 0);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(95, 128);
            // 
            // cmbDoiTuong
            // 
            this.cmbDoiTuong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.cmbDoiTuong.DataSource = null;
            this.cmbDoiTuong.DisplayColumn = null;
            this.cmbDoiTuong.EditValue = null;
            this.cmbDoiTuong.Location = new System.Drawing.Point(108, 82);
            this.cmbDoiTuong.Name = "cmbDoiTuong";
            this.cmbDoiTuong.PopupHeight = 293;
            this.cmbDoiTuong.PopupWidth = 328;
            this.cmbDoiTuong.SearchWithNumber = true;
            this.cmbDoiTuong.ShouldSkipChangingEnterToTab = false;
            this.cmbDoiTuong.ShowAddButton = false;
            this.cmbDoiTuong.Size = new System.Drawing.Size(167, 20);
            this.cmbDoiTuong.SortColumn = "";
            this.cmbDoiTuong.TabIndex = 16;
            this.cmbDoiTuong.ValueColumn = null;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(7, 82);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(72, 13);
            this.label6.TabIndex = 17;
            this.label6.Text = "Nh\x00e0 cung cấp";
            // 
            // FrmThongKeMuaBanHang
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(304, 163);
            this.Name = "FrmThongKeMuaBanHang";
            this.Load += new System.EventHandler(this.FrmThongKeMuaBanHang_Load);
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
