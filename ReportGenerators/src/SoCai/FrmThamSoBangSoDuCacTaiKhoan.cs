/*
 * Collects the settings for an account balance table report (a date range, a report period and an
 * optional single final-detail account) and builds the report data from them. On load, the account
 * drop-down is bound to the final-detail accounts. PrepareDataForReport checks the dates and
 * period, reads company information, and writes one header row plus one balance row per account.
 * It stores the finished report in _Report, which PrintReport then opens in a print window. The
 * period combo, the date pickers, panel1, _KyBaoCao and _Report are inherited from
 * FrmThamSoBaoCao.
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

namespace ReportGenerators.SoCai
{
    /// <summary>
    /// PrepareDataForReport and PrintReport override the base form's report methods; the base form
    /// supplies the shared controls and fields they use.
    /// </summary>
    public class FrmThamSoBangSoDuCacTaiKhoan : FrmThamSoBaoCao
    {
        private System.ComponentModel.IContainer components = null;

        protected System.Windows.Forms.Label label5;
        /// <summary>
        /// Its EditValue holds the chosen account's Guid, or null when no account is chosen.
        /// </summary>
        private CustomControls.MultiSearchDropDown cmbTaiKhoan;

        public FrmThamSoBangSoDuCacTaiKhoan()
        {
            InitializeComponent();
        }

        #region Dispose

        /// <summary>
        /// The designer container is disposed only on an explicit dispose, and then the base form
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Moves the inherited labels and date pickers, adds label5 and cmbTaiKhoan to panel1, and
        /// hooks up the KeyUp and Load handlers. The BeginInit/EndInit and
        /// SuspendLayout/ResumeLayout pairs defer layout until every change is applied.
        /// </summary>
        private void InitializeComponent()
        {
            this.label5 = new System.Windows.Forms.Label();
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
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(5, 31);
            this.label2.Size = new System.Drawing.Size(32, 13);
            this.label2.Text = "Ngày";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(5, -52);
            // 
            // cmbKyBaoCao
            // 
            this.cmbKyBaoCao.EditValue = "Tùy chọn";
            // 
            // dtNgayBatDau
            // 
            this.dtNgayBatDau.Properties.VistaTimeProperties.AccessibleDescription = "";
            this.dtNgayBatDau.Properties.VistaTimeProperties.AccessibleName = "";
            this.dtNgayBatDau.Properties.VistaTimeProperties.Appearance.Options.UseTextOptions = true;
            this.dtNgayBatDau.Properties.VistaTimeProperties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.dtNgayBatDau.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close)});
            this.dtNgayBatDau.Properties.VistaTimeProperties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm:ss";
            this.dtNgayBatDau.Properties.VistaTimeProperties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dtNgayBatDau.Properties.VistaTimeProperties.EditFormat.FormatString = "dd/MM/yyyy HH:mm:ss";
            this.dtNgayBatDau.Properties.VistaTimeProperties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dtNgayBatDau.Properties.VistaTimeProperties.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.Strong;
            this.dtNgayBatDau.Properties.VistaTimeProperties.Mask.BeepOnError = true;
            this.dtNgayBatDau.Properties.VistaTimeProperties.Mask.EditMask = "dd/MM/yyyy";
            this.dtNgayBatDau.Properties.VistaTimeProperties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.dtNgayBatDau.EditValue = null;
            this.dtNgayBatDau.Location = new System.Drawing.Point(98, -51);
            this.dtNgayBatDau.OnValueChanged = null;
            // 
            // dtNgayKetThuc
            // 
            this.dtNgayKetThuc.ContentValueChanged = null;
            this.dtNgayKetThuc.ContinousValueChanged = null;
            this.dtNgayKetThuc.EditValue = null;
            this.dtNgayKetThuc.ExceptWeekend = false;
            this.dtNgayKetThuc.Location = new System.Drawing.Point(107, 31);
            this.dtNgayKetThuc.Properties.VistaTimeProperties.AccessibleDescription = "";
            this.dtNgayKetThuc.Properties.VistaTimeProperties.AccessibleName = "";
            this.dtNgayKetThuc.Properties.VistaTimeProperties.Appearance.Options.UseTextOptions = true;
            this.dtNgayKetThuc.Properties.VistaTimeProperties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.dtNgayKetThuc.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close)});
            this.dtNgayKetThuc.Properties.VistaTimeProperties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm:ss";
            this.dtNgayKetThuc.Properties.VistaTimeProperties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dtNgayKetThuc.Properties.VistaTimeProperties.EditFormat.FormatString = "dd/MM/yyyy HH:mm:ss";
            this.dtNgayKetThuc.Properties.VistaTimeProperties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dtNgayKetThuc.Properties.VistaTimeProperties.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.Strong;
            this.dtNgayKetThuc.Properties.VistaTimeProperties.Mask.BeepOnError = true;
            this.dtNgayKetThuc.Properties.VistaTimeProperties.Mask.EditMask = "dd/MM/yyyy";
            this.dtNgayKetThuc.Properties.VistaTimeProperties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmbTaiKhoan);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.SetChildIndex(this.label2, 0);
            this.panel1.Controls.SetChildIndex(this.dtNgayKetThuc, 0);
            this.panel1.Controls.SetChildIndex(this.cmbKyBaoCao, 0);
            this.panel1.Controls.SetChildIndex(this.dtNgayBatDau, 0);
            this.panel1.Controls.SetChildIndex(this.label1, 0);
            this.panel1.Controls.SetChildIndex(this.label4, 0);
            this.panel1.Controls.SetChildIndex(this.label5, 0);
            this.panel1.Controls.SetChildIndex(this.cmbTaiKhoan, 0);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 60);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 13);
            this.label5.TabIndex = 2018;
            this.label5.Text = "Tài khoản";
            // 
            // cmbTaiKhoan
            // 
            this.cmbTaiKhoan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTaiKhoan.DataSource = null;
            this.cmbTaiKhoan.DisplayColumn = null;
            this.cmbTaiKhoan.EditValue = null;
            this.cmbTaiKhoan.Location = new System.Drawing.Point(107, 57);
            this.cmbTaiKhoan.Name = "cmbTaiKhoan";
            this.cmbTaiKhoan.ShowAddButton = false;
            this.cmbTaiKhoan.Size = new System.Drawing.Size(168, 20);
            this.cmbTaiKhoan.SortColumn = "";
            this.cmbTaiKhoan.TabIndex = 2019;
            this.cmbTaiKhoan.ValueColumn = null;
            this.cmbTaiKhoan.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cmbTaiKhoan_KeyUp);
            // 
            // FrmThamSoBangSoDuCacTaiKhoan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(304, 136);
            this.Name = "FrmThamSoBangSoDuCacTaiKhoan";
            this.Load += new System.EventHandler(this.FrmThamSoBangSoDuCacTaiKhoan_Load);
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

        private void FrmThamSoBangSoDuCacTaiKhoan_Load(object sender, EventArgs e)
        {
            // Skips the account query when the form is opened in the designer.
            if (DesignMode) return;

            // Only final-detail accounts are offered, which is the same set the report loop walks
            // through.
            DataView dv = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
            cmbTaiKhoan.DataSource = dv;
            cmbTaiKhoan.DisplayColumn = "Ten";
            // Because ID is the value column, EditValue becomes the account Guid that
            // PrepareDataForReport tests for.
            cmbTaiKhoan.ValueColumn = "ID";

            // The open list shows the account number and name, while the closed box shows only
            // Ten.
            cmbTaiKhoan.AddVisibleColumn("SoHieu", "Số hiệu");
            cmbTaiKhoan.AddVisibleColumn("Ten", "Tên");

            cmbTaiKhoan.Buttons[1].Visible = false;
        }

        protected override void PrepareDataForReport()
        {
            // Equal dates are rejected as well, so the start must be strictly earlier than the
            // end.
            if (dtNgayBatDau.DateTime >= dtNgayKetThuc.DateTime)
            {
                MessageBox.Show("Ngày bắt đầu phải trước ngày kết thúc");
                return;
            }

            // The period is checked after the dates, so a bad date range is reported first.
            if (cmbKyBaoCao.SelectedItem == null)
            {
                MessageBox.Show("Phải chọn kỳ báo cáo");
                return;
            }

            DateTime NgayBD = dtNgayBatDau.DateTime;
            DateTime NgayKT = dtNgayKetThuc.DateTime;

            // If this check fails, the method returns before any connection is opened, and _Report
            // is left unchanged.
            if (!FrmThamSoBaoCao.CheckKyBaoCaoVaThoiDiemKhoaSo(dtNgayBatDau, dtNgayKetThuc))
            {
                return;
            }


            string kyBaoCao = cmbKyBaoCao.Text;
            // Only the two fixed period names are rewritten. For example, a custom range from
            // 1/3/2024 to 31/3/2024 becomes "Từ ngày 1/3/2024 đến ngày 31/3/2024", without zero
            // padding. Any other period keeps its combo text.
            if (kyBaoCao == "Cả năm")
                kyBaoCao = "Năm " + Config.NamTaiChinh.ToString();
            else
                if (kyBaoCao == "Tùy chọn")
                    kyBaoCao = String.Format("Từ ngày {0}/{1}/{2} đến ngày {3}/{4}/{5}", NgayBD.Day, NgayBD.Month, NgayBD.Year, NgayKT.Day, NgayKT.Month, NgayKT.Year);

            TaiKhoan tk = null;
            // Without a Guid edit value, such as nothing chosen or the value cleared by Delete, tk
            // stays null and the report lists every final-detail account.
            if (cmbTaiKhoan.EditValue is Guid)
                tk = DanhMucTaiKhoan.Instance.GetByID((Guid)cmbTaiKhoan.EditValue);
            

            // The connection is opened inside the try block, so a failed Open is also shown and
            // logged.
            System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(LocalSettings.ConnectString);
            ReportTemplates.SoCai.BangSoDuCacTaiKhoan.DsSoDuCacTaiKhoan DsSoDu = new ReportTemplates.SoCai.BangSoDuCacTaiKhoan.DsSoDuCacTaiKhoan();
            try
            {
                conn.Open();
                System.Data.SqlClient.SqlCommand cmd = conn.CreateCommand();
                // This one command serves the company query and every balance calculation in the
                // loop, each limited by Config.TimeOut.
                cmd.CommandTimeout = Config.TimeOut;
                System.Data.SqlClient.SqlDataAdapter da = null;

                cmd.CommandText = "Select_ThongTinDoanhNghiep";
                // The parameters are cleared so that the stored procedure call carries none.
                cmd.Parameters.Clear();
                da = new System.Data.SqlClient.SqlDataAdapter(cmd);
                // Fills the company information table that the report prints with the balances.
                da.Fill(DsSoDu.ThongTinDoanhNghiep);

                DataRow r = DsSoDu.ChiTietBangSoDuCacTaiKhoan.NewRow();
                DsSoDu.ChiTietBangSoDuCacTaiKhoan.Rows.Add(r);
                // The header row goes into the table before its fields are filled; the report
                // reads this single row for the as-of date and the account caption.
                r["ThoiDiem"] = _KyBaoCao.ThoiDiemCuoi;

                if (tk == null)
                {
                    r["TenTaiKhoan"] = "Tất cả các tài khoản";
                }
                else
                {
                    // The caption uses the account number SoHieu, not the account name.
                    r["TenTaiKhoan"] = tk.SoHieu;
                }

                // The account list is queried again here instead of reusing the drop-down's view.
                foreach (TaiKhoan tkcc in DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat))
                {
                    // A null tk takes every final-detail account; otherwise only the row whose ID
                    // matches the chosen account goes into the report.
                    if (tk == null || tk.ID == tkcc.ID)
                    {
                        DataRow rec = DsSoDu.KhoanMucBangSoDuCacTaiKhoan.NewRow();
                        rec["SoHieuTaiKhoan"] = tkcc.SoHieu;
                        rec["TenTaiKhoan"] = tkcc.Ten;
                        // The balance is read at _KyBaoCao.ThoiDiemCuoi and not at NgayKT, and it
                        // reuses cmd, so this has to run while the connection is still open.
                        SoDuTaiKhoan sd = SoDuTaiKhoan.CalculateSoDuSauBuTru(cmd, _KyBaoCao.ThoiDiemCuoi, tkcc.ID);
                        rec["DuNo"] = sd.DuNo;
                        rec["DuCo"] = sd.DuCo;
                        DsSoDu.KhoanMucBangSoDuCacTaiKhoan.Rows.Add(rec);
                    }
                }

                if (DsSoDu.Tables.Count > 0)
                {
                    // Each successful run replaces any report built earlier.
                    _Report = new ReportTemplates.SoCai.BangSoDuCacTaiKhoan.RptBangSoDuCacTaiKhoan();
                    _Report.SetDataSource(DsSoDu);
                }
            }
            catch (Exception ex)
            {
                // On failure the error is shown and logged, and _Report is not assigned here, so
                // PrintReport shows a report only if one was built.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // The connection is closed on every path, including after an exception.
                conn.Close();
                conn = null;
            }
        }

        protected override void PrintReport()
        {
            // Nothing is shown when PrepareDataForReport failed or returned before building a
            // report.
            if (_Report != null)
            {
                ReportTemplates.FrmPrintReport frm = new ReportTemplates.FrmPrintReport(_Report, "Bảng số dư các tài khoản");
                frm.Show();
            }
        }

        /// <summary>
        /// Pressing Delete clears the selection, which turns the report back to all accounts.
        /// </summary>
        private void cmbTaiKhoan_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                cmbTaiKhoan.EditValue = null;
        }        
    }
}
