/*
 * Asks for a reporting period and builds the data for a journal-voucher report over account 112.
 * PrepareDataForReport loads company details, adds a one-row table holding the period name, then
 * merges the lines returned by a second stored procedure into one row per voucher, spreading the
 * amounts across fixed account columns. The filled DataSet is bound to a new report template in
 * _Report, and PrintReport opens it in a preview window, so preparation has to run first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ReportGenerators.SoCai
{
    public class FrmThamSoNhatKyChungTuSo2 : BasicForms.FrmThamSoBaoCao
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Frees the designer container only on an explicit Dispose, not from a finalizer, then
        /// lets the base form release its own resources.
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
        /// Moves and resizes controls taken from the base form and hooks up Load; the
        /// BeginInit/EndInit and Suspend/ResumeLayout pairs make the changes apply as one batch.
        /// </summary>
        private void InitializeComponent()
        {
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
            this.btnPreview.Location = new System.Drawing.Point(12, 103);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(233, 103);
            // 
            // cmbKyBaoCao
            // 
            this.cmbKyBaoCao.EditValue = "Tùy chọn";
            this.cmbKyBaoCao.Size = new System.Drawing.Size(172, 20);
            // 
            // dtNgayBatDau
            // 
            this.dtNgayBatDau.EditValue = null;
            this.dtNgayBatDau.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtNgayBatDau.Size = new System.Drawing.Size(172, 20);
            // 
            // dtNgayKetThuc
            // 
            this.dtNgayKetThuc.EditValue = null;
            this.dtNgayKetThuc.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtNgayKetThuc.Size = new System.Drawing.Size(172, 20);
            // 
            // panel1
            // 
            this.panel1.Size = new System.Drawing.Size(284, 85);
            // 
            // FrmThamSoNhatKyChungTuSo2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(308, 138);
            this.Name = "FrmThamSoNhatKyChungTuSo2";
            this.Text = "Kỳ báo cáo - NKCT số 2";
            this.Load += new System.EventHandler(this.FrmThamSoNhatKyChungTuSo2_Load);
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

        public FrmThamSoNhatKyChungTuSo2()
        {
            InitializeComponent();
        }
        private void FrmThamSoNhatKyChungTuSo2_Load(object sender, EventArgs e)
        {
            // Skipped in the designer so only running forms pick a default period.
            if (DesignMode) return;
            // The current month is offset by 4, so January selects index 5 and December index 16;
            // the combo list must hold at least 17 entries.
            cmbKyBaoCao.SelectedIndex = GeneralLibs.CommonLib.GetSystemDateTime().Month + 4;
        }
        protected override void PrepareDataForReport()
        {
            System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(GeneralLibs.LocalSettings.ConnectString);
            System.Data.DataSet ds = new System.Data.DataSet();
            try
            {
                conn.Open();

                System.Data.SqlClient.SqlCommand cmd = conn.CreateCommand();
                cmd.CommandTimeout = GeneralLibs.Config.TimeOut;

                cmd.CommandText = "Select_ThongTinDoanhNghiep";

                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(cmd);
                // The company details become the table ThongTinDoanhNghiep in the shared DataSet.
                da.Fill(ds, "ThongTinDoanhNghiep");

                // Ky bao cao
                System.Data.DataTable dtKyBaoCao = new System.Data.DataTable("ChiTietNhatKyChungTuSo2");
                dtKyBaoCao.Columns.Add("KyBaoCao", typeof(System.String));
                dtKyBaoCao.Rows.Add(dtKyBaoCao.NewRow());
                dtKyBaoCao.Rows[0]["KyBaoCao"] = _KyBaoCao.Ten;

                ds.Tables.Add(dtKyBaoCao);

                System.Data.DataTable dtChiTiet = new System.Data.DataTable("KhoanMucNhatKyChungTuSo2");
                dtChiTiet.Columns.Add("So", typeof(System.String));
                dtChiTiet.Columns.Add("Ngay", typeof(System.DateTime));
                dtChiTiet.Columns.Add("DienGiai", typeof(System.String));
                dtChiTiet.Columns.Add("TaiKhoan111", typeof(System.Decimal));
                dtChiTiet.Columns.Add("TaiKhoan121", typeof(System.Decimal));
                dtChiTiet.Columns.Add("TaiKhoan128", typeof(System.Decimal));
                dtChiTiet.Columns.Add("TaiKhoan133", typeof(System.Decimal));
                dtChiTiet.Columns.Add("TaiKhoan151", typeof(System.Decimal));
                dtChiTiet.Columns.Add("TaiKhoan152", typeof(System.Decimal));
                dtChiTiet.Columns.Add("TaiKhoan153", typeof(System.Decimal));
                dtChiTiet.Columns.Add("TaiKhoan311", typeof(System.Decimal));
                dtChiTiet.Columns.Add("Tong", typeof(System.Decimal));

                ds.Tables.Add(dtChiTiet);

                cmd.CommandText = "Select_KhoanMucNhatKyChungTuSo2";
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                // A null lookup or a result of another type throws here, and the catch below shows
                // and logs the error.
                cmd.Parameters.AddWithValue("TaiKhoanID", ((Lists.DoiTuong)Lists.DanhMucTaiKhoan.Instance.GetBySoHieu("112")).ID);
                cmd.Parameters.AddWithValue("NgayBatDau", _KyBaoCao.ThoiDiemDau);
                cmd.Parameters.AddWithValue("NgayKetThuc", _KyBaoCao.ThoiDiemCuoi);

                da = new System.Data.SqlClient.SqlDataAdapter(cmd);
                System.Data.DataTable dtTaiKhoanNoTaiSan = new System.Data.DataTable();
                da.Fill(dtTaiKhoanNoTaiSan);
                // chungTu records voucher IDs that already have a row, while newRow is the most
                // recently created row. Lines are merged correctly only when the procedure returns
                // all lines of a voucher one after another.
                System.Collections.Hashtable chungTu = new System.Collections.Hashtable();
                System.Data.DataRow newRow = null; 
                foreach (System.Data.DataRow row in dtTaiKhoanNoTaiSan.Rows)
                {
                    // Only debit accounts that have a column are kept (111, 121, 128, 133, 151,
                    // 152, 153, 311), so a line debiting, for example, 331 is dropped.
                    if (dtChiTiet.Columns.Contains("TaiKhoan" + (string)row["TaiKhoanNo"]))
                    {
                        if (!chungTu.ContainsKey(row["ChungTuID"]))
                        {
                            newRow = dtChiTiet.NewRow();
                            dtChiTiet.Rows.Add(newRow);
                            chungTu.Add(row["ChungTuID"], null);
                            // Tong starts at 0 so the additions below never read DBNull.
                            newRow["Tong"] = 0;
                        }
                        // Number, date and description are rewritten by every line of the voucher,
                        // so the last line's values remain.
                        newRow["So"] = row["So"];
                        newRow["Ngay"] = row["Ngay"];
                        newRow["DienGiai"] = row["DienGiai"];
                        // Each matching debit line fills only its own account column, so a voucher
                        // that debits several listed accounts still gets one row; Tong accumulates
                        // all of them. If two lines of one voucher hit the same account, both are
                        // added to the column and to Tong.
                        newRow["TaiKhoan" + (string)row["TaiKhoanNo"]] = (newRow.IsNull("TaiKhoan" + (string)row["TaiKhoanNo"]) ? 0m : (decimal)newRow["TaiKhoan" + (string)row["TaiKhoanNo"]]) + (decimal)row["GiaTri"];
                        newRow["Tong"] = (decimal)newRow["Tong"] + (decimal)row["GiaTri"];
                    }
                }

                _Report = new ReportTemplates.SoCai.NhatKyChungTu.NhatKyChungTuSo2.RptNhatKyChungTuSo2();

                _Report.SetDataSource(ds);
            }
            catch (Exception ex)
            {
                // On failure _Report keeps whatever value it already had.
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                conn.Close();
                ds.Clear();
            }
        }
        protected override void PrintReport()
        {
            // Nothing opens until PrepareDataForReport has set a report.
            if (_Report != null)
            {
                ReportTemplates.FrmPrintReport f = new ReportTemplates.FrmPrintReport(_Report, "Nhật ký chứng từ số 2");
                // Shown modelessly, so this form stays usable while the preview is open.
                f.Show();
            }
        }
    }
}
