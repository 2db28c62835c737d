/*
 * A report-parameter form for a cash book. The user picks a cash account and a period, and
 * `PrepareDataForReport` builds the report data. It loads company info, computes the account's
 * opening balance, fetches the period's entries and fills a running balance on each row. It then
 * binds the data to the report template and optionally exports the entries to Excel, and
 * `PrintReport` later shows that built report. Changing either date picker recalculates total
 * receipts and payments for privileged users and disables that panel for everyone else.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ReportGenerators.QuanLyQuy
{
    /// <summary>
    /// Inherits the period combo, date pickers, buttons and the `_KyBaoCao`, `_Report` and
    /// `_IsExportExcel` members from the base form, since none of them are declared here.
    /// </summary>
    public class FrmThamSoSoQuyTienMat : BasicForms.FrmThamSoBaoCao
    {
        private System.Windows.Forms.Label label3;
        private CustomControls.MultiSearchDropDown cmbTaiKhoan;
        private DevExpress.XtraEditors.GroupControl groupControlThuChi;
        protected System.Windows.Forms.Label label5;
        private BI.UcDigitalNumber ucDigitalNumberTongChi;
        protected System.Windows.Forms.Label label15;
        private BI.UcDigitalNumber ucDigitalNumberTongThu;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Never assigned by `InitializeComponent`, so it stays null and the `Dispose` check skips
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FrmThamSoSoQuyTienMat()
        {
            InitializeComponent();
        }

        #region Windown Forms Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label3 = new System.Windows.Forms.Label();
            this.cmbTaiKhoan = new CustomControls.MultiSearchDropDown();
            this.groupControlThuChi = new DevExpress.XtraEditors.GroupControl();
            this.label5 = new System.Windows.Forms.Label();
            this.ucDigitalNumberTongChi = new BI.UcDigitalNumber();
            this.label15 = new System.Windows.Forms.Label();
            this.ucDigitalNumberTongThu = new BI.UcDigitalNumber();
            ((System.ComponentModel.ISupportInitialize)(this.cmbKyBaoCao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlThuChi)).BeginInit();
            this.groupControlThuChi.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(12, 129);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(492, 129);
            // 
            // cmbKyBaoCao
            // 
            this.cmbKyBaoCao.EditValue = "Tùy chọn";
            this.cmbKyBaoCao.Location = new System.Drawing.Point(95, 5);
            this.cmbKyBaoCao.Size = new System.Drawing.Size(169, 20);
            // 
            // dtNgayBatDau
            // 
            this.dtNgayBatDau.EditValue = null;
            this.dtNgayBatDau.Location = new System.Drawing.Point(95, 31);
            this.dtNgayBatDau.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtNgayBatDau.Size = new System.Drawing.Size(169, 20);
            this.dtNgayBatDau.EditValueChanged += new System.EventHandler(this.dtNgayBatDau_EditValueChanged);
            // 
            // dtNgayKetThuc
            // 
            this.dtNgayKetThuc.EditValue = null;
            this.dtNgayKetThuc.Location = new System.Drawing.Point(95, 57);
            this.dtNgayKetThuc.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtNgayKetThuc.Size = new System.Drawing.Size(169, 20);
            this.dtNgayKetThuc.EditValueChanged += new System.EventHandler(this.dtNgayKetThuc_EditValueChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmbTaiKhoan);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Size = new System.Drawing.Size(269, 111);
            this.panel1.Controls.SetChildIndex(this.cmbKyBaoCao, 0);
            this.panel1.Controls.SetChildIndex(this.dtNgayBatDau, 0);
            this.panel1.Controls.SetChildIndex(this.dtNgayKetThuc, 0);
            this.panel1.Controls.SetChildIndex(this.label1, 0);
            this.panel1.Controls.SetChildIndex(this.label2, 0);
            this.panel1.Controls.SetChildIndex(this.label4, 0);
            this.panel1.Controls.SetChildIndex(this.label3, 0);
            this.panel1.Controls.SetChildIndex(this.cmbTaiKhoan, 0);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(95, 129);
            // 
            // btnExportToExcel
            // 
            this.btnExportToExcel.Location = new System.Drawing.Point(178, 129);
            this.btnExportToExcel.Visible = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Crimson;
            this.label3.Location = new System.Drawing.Point(5, 86);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 13);
            this.label3.TabIndex = 19;
            this.label3.Text = "Tài khoản tiền";
            // 
            // cmbTaiKhoan
            // 
            this.cmbTaiKhoan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.cmbTaiKhoan.DataSource = null;
            this.cmbTaiKhoan.DataSourceRef = null;
            this.cmbTaiKhoan.DisplayColumn = null;
            this.cmbTaiKhoan.EditValue = null;
            this.cmbTaiKhoan.Location = new System.Drawing.Point(95, 83);
            this.cmbTaiKhoan.Name = "cmbTaiKhoan";
            this.cmbTaiKhoan.PopupHeight = 293;
            this.cmbTaiKhoan.PopupWidth = 328;
            this.cmbTaiKhoan.SearchWithNumber = true;
            this.cmbTaiKhoan.ShouldSkipChangingEnterToTab = false;
            this.cmbTaiKhoan.ShowAddButton = false;
            this.cmbTaiKhoan.Size = new System.Drawing.Size(169, 20);
            this.cmbTaiKhoan.SortColumn = "";
            this.cmbTaiKhoan.TabIndex = 4;
            this.cmbTaiKhoan.ValueColumn = null;
            // 
            // groupControlThuChi
            // 
            this.groupControlThuChi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControlThuChi.Controls.Add(this.label5);
            this.groupControlThuChi.Controls.Add(this.ucDigitalNumberTongChi);
            this.groupControlThuChi.Controls.Add(this.label15);
            this.groupControlThuChi.Controls.Add(this.ucDigitalNumberTongThu);
            this.groupControlThuChi.Location = new System.Drawing.Point(287, 12);
            this.groupControlThuChi.Name = "groupControlThuChi";
            this.groupControlThuChi.Size = new System.Drawing.Size(268, 111);
            this.groupControlThuChi.TabIndex = 2008;
            this.groupControlThuChi.Text = "Thông số phụ";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 12.5F);
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(7, 62);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 21);
            this.label5.TabIndex = 21;
            this.label5.Text = "Tổng chi";
            // 
            // ucDigitalNumberTongChi
            // 
            this.ucDigitalNumberTongChi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ucDigitalNumberTongChi.DisplayText = "";
            this.ucDigitalNumberTongChi.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucDigitalNumberTongChi.Location = new System.Drawing.Point(89, 59);
            this.ucDigitalNumberTongChi.Name = "ucDigitalNumberTongChi";
            this.ucDigitalNumberTongChi.Size = new System.Drawing.Size(172, 27);
            this.ucDigitalNumberTongChi.TabIndex = 19;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Tahoma", 12.5F);
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(7, 30);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(76, 21);
            this.label15.TabIndex = 20;
            this.label15.Text = "Tổng thu";
            // 
            // ucDigitalNumberTongThu
            // 
            this.ucDigitalNumberTongThu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ucDigitalNumberTongThu.DisplayText = "";
            this.ucDigitalNumberTongThu.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucDigitalNumberTongThu.Location = new System.Drawing.Point(89, 26);
            this.ucDigitalNumberTongThu.Name = "ucDigitalNumberTongThu";
            this.ucDigitalNumberTongThu.Size = new System.Drawing.Size(172, 27);
            this.ucDigitalNumberTongThu.TabIndex = 18;
            // 
            // FrmThamSoSoQuyTienMat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(567, 164);
            this.Controls.Add(this.groupControlThuChi);
            this.Name = "FrmThamSoSoQuyTienMat";
            this.Text = "Tham số sổ quỹ tiền mặt";
            this.Load += new System.EventHandler(this.FrmThamSoSoQuyTienMat_Load);
            this.Controls.SetChildIndex(this.btnPreview, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.btnExportToExcel, 0);
            this.Controls.SetChildIndex(this.groupControlThuChi, 0);
            ((System.ComponentModel.ISupportInitialize)(this.cmbKyBaoCao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlThuChi)).EndInit();
            this.groupControlThuChi.ResumeLayout(false);
            this.groupControlThuChi.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Returns early in design mode because the account list comes from the data layer. At run
        /// time it binds only cash-type accounts, showing `Ten` and storing `ID`, then preselects
        /// the configured default cash account.
        /// </summary>
        private void FrmThamSoSoQuyTienMat_Load(object sender, EventArgs e)
        {
            if (this.DesignMode)
                return;

            DataView dv = Lists.DanhMucTaiKhoan.GetByLoaiTaiKhoan(Lists.LoaiTaiKhoan.TienMat).DataView;
            this.cmbTaiKhoan.DataSource = dv;
            this.cmbTaiKhoan.DisplayColumn = "Ten";
            this.cmbTaiKhoan.ValueColumn = "ID";
            this.cmbTaiKhoan.AddVisibleColumn("SoHieu", "Số hiệu");
            this.cmbTaiKhoan.AddVisibleColumn("Ten", "Tên");

            // Hides the dropdown's second button; this assumes the control has at least two
            // buttons.
            this.cmbTaiKhoan.Buttons[1].Visible = false;


            // If no default is configured and this yields a non-Guid, `PrepareDataForReport` will
            // refuse to run until the user picks an account.
            this.cmbTaiKhoan.EditValue = Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("TienMat");
            this.ucDigitalNumberTongThu.gaugeControl1.Tag = string.Format("Tổng số tiền đã được doanh nghiệp thu vào (Nợ 1111 và 1121)");
            this.ucDigitalNumberTongChi.gaugeControl1.Tag = string.Format("Tổng số tiền đã được doanh nghiệp chi ra (Có 1111 và 1121)");
        }

        /// <summary>
        /// Runs only when the selected value is a Guid. The progress window is closed before the
        /// message box so the prompt is not left behind it, and `_Report` is left untouched.
        /// </summary>
        protected override void PrepareDataForReport()
        {
            BasicForms.FrmProgressBar.StartShowProgress();
            if (!(cmbTaiKhoan.EditValue is Guid))
            {
                BasicForms.FrmProgressBar.FinishShowProgress();
                MessageBox.Show("Phải chọn tài khoản");
                cmbTaiKhoan.Focus();
            }
            else
            {
                Lists.TaiKhoan tk = Lists.DanhMucTaiKhoan.Instance.GetByID((Guid)cmbTaiKhoan.EditValue);

                // Opened inside the try and closed in the finally; closing a `SqlConnection` that
                // never opened does not throw.
                System.Data.SqlClient.SqlConnection Conn = new System.Data.SqlClient.SqlConnection(GeneralLibs.LocalSettings.ConnectString);
                DataSet dsReport = new DataSet();
                try
                {
                    
                    System.Data.SqlClient.SqlCommand Cmd = Conn.CreateCommand();
                    Cmd.CommandTimeout = GeneralLibs.Config.TimeOut;
                    Conn.Open();

                    System.Data.SqlClient.SqlDataAdapter Adp = null;

                    // `CommandType` is still its default `Text` for this first query and becomes
                    // `StoredProcedure` only before the entries query.
                    Cmd.CommandText = "Select_ThongTinDoanhNghiep";
                    Cmd.Parameters.Clear();
                    Adp = new System.Data.SqlClient.SqlDataAdapter(Cmd);
                    Adp.Fill(dsReport, "ThongTinDoanhNghiep");

                    // A one-row header table carrying the period name, the account number and the
                    // opening debit balance for the report.
                    DataTable dtChiTiet = new DataTable("ChiTietSoQuyTienMat");
                    dtChiTiet.Columns.Add("KyBaoCao", System.Type.GetType("System.String"));
                    dtChiTiet.Columns.Add("TaiKhoan", System.Type.GetType("System.String"));
                    dtChiTiet.Columns.Add("DuNoDauKy", System.Type.GetType("System.Decimal"));
                    dtChiTiet.Rows.Add(dtChiTiet.NewRow());
                    dtChiTiet.Rows[0]["KyBaoCao"] = this._KyBaoCao.Ten;
                    dtChiTiet.Rows[0]["TaiKhoan"] = tk.SoHieu;

                    // The opening balance is net debit minus credit at the period start, e.g.
                    // `DuNo` 5,000,000 and `DuCo` 1,200,000 give 3,800,000.
                    Lists.SoDuTaiKhoan sd = Lists.SoDuTaiKhoan.CalculateSoDuSauBuTru(Cmd, _KyBaoCao.ThoiDiemDau, tk.ID);
                    dtChiTiet.Rows[0]["DuNoDauKy"] = sd.DuNo - sd.DuCo;

                    dsReport.Tables.Add(dtChiTiet);



                    Cmd.CommandText = "Select_KhoanMucSoQuyTienMat";
                    Cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    Cmd.Parameters.Clear();
                    Cmd.Parameters.AddWithValue("TaiKhoanID", tk.ID);
                    // Starts one second after the instant the opening balance was taken at, so the
                    // entries begin right after that balance.
                    Cmd.Parameters.AddWithValue("NgayBatDau", _KyBaoCao.ThoiDiemDau.AddSeconds(1));
                    Cmd.Parameters.AddWithValue("NgayKetThuc", _KyBaoCao.ThoiDiemCuoi);
                    Adp = new System.Data.SqlClient.SqlDataAdapter(Cmd);
                    Adp.Fill(dsReport, "KhoanMucSoQuyTienMat");

                    // Running balance: a row with `No` > 0 adds `No`, any other row subtracts
                    // `Co`. From 3,800,000, a row with `No` 500,000 gives 4,300,000, then a row
                    // with `No` 0 and `Co` 300,000 gives 4,000,000. The procedure must return a
                    // `Ton` column and non-null `No` and `Co` values, or the casts and assignments
                    // throw into the catch below.
                    decimal tonKyTruoc = (decimal)dtChiTiet.Rows[0]["DuNoDauKy"];
                    foreach (DataRow row in dsReport.Tables["KhoanMucSoQuyTienMat"].Rows)
                    {
                        if ((decimal) row["No"] > 0)
                        {
                            tonKyTruoc += (decimal)row["No"];
                            row["Ton"] = tonKyTruoc;
                        }
                        else
                        {
                            tonKyTruoc -= (decimal)row["Co"];
                            row["Ton"] = tonKyTruoc;
                        }
                    }

                    // Created only after `Ton` is filled, so the template sees the running
                    // balances.
                    _Report = new ReportTemplates.QuanLyQuy.SoQuy.RptSoQuyTienMat();
                    _Report.SetDataSource(dsReport);
                    if (_IsExportExcel)
                    {
                        // Exports the same entry table, including the computed `Ton` column.
                        ExportExcel(dsReport.Tables["KhoanMucSoQuyTienMat"]);
                    }

                }
                catch (Exception ex)
                {
                    // Errors are shown and logged, not rethrown; `_Report` then keeps whatever it
                    // held before the failure.
                    BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
                }
                finally
                {
                    Conn.Close();
                    BasicForms.FrmProgressBar.FinishShowProgress();
                }
            }
        }

        /// <summary>
        /// Does nothing until `PrepareDataForReport` has produced a report.
        /// </summary>
        protected override void PrintReport()
        {
            if (_Report != null)
            {
                ReportTemplates.FrmPrintReport form = new ReportTemplates.FrmPrintReport(_Report, "In sổ quỹ tiền mặt");
                form.Show();
            }
        }

        private void cmbTaiKhoan_EditValueChanged(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Resets both totals to zero first, so a failed query or an unauthorised user still sees
        /// zeros. Only users with the Admin or Kế toán role, or the user named SupAdmin, get the
        /// query; everyone else has the totals panel disabled.
        /// </summary>
        private void dtNgayKetThuc_EditValueChanged(object sender, EventArgs e)
        {
            ucDigitalNumberTongThu.DisplayText = GeneralLibs.CommonLib.Decimal2Money(0);
            ucDigitalNumberTongChi.DisplayText = GeneralLibs.CommonLib.Decimal2Money(0);
            if (CustomSecurity.User.CurUser.RoleList.Contains("Admin") || CustomSecurity.User.CurUser.UserName == "SupAdmin" || CustomSecurity.User.CurUser.RoleList.Contains("Kế toán"))
            {
                SqlConnection dbConn = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
                try
                {
                    dbConn.Open();
                    DateTime ngayBatDau = dtNgayBatDau.DateTime;
                    DateTime ngayKetThuc = dtNgayKetThuc.DateTime;
                    Lists.ThoiDiemKhoaSo thoiDiemKhoaSo = Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoGanNhat(DateTime.Now);
                    SqlCommand dbCmd = dbConn.CreateCommand();
                    dbCmd.CommandTimeout = 10000;
                    // Applies to this connection's session, so the totals read uncommitted rows
                    // and do not wait on locks held by other transactions.
                    dbCmd.CommandText = "SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED";
                    dbCmd.ExecuteNonQuery();


                    // Both totals cover the range between the two pickers' current values,
                    // independent of the selected account.
                    decimal tongthu = Lists.NhatKyThuChi.TongThu(dbCmd, ngayBatDau, ngayKetThuc);
                    decimal tongchi = Lists.NhatKyThuChi.TongChi(dbCmd, ngayBatDau, ngayKetThuc);

                    ucDigitalNumberTongThu.DisplayText = GeneralLibs.CommonLib.Decimal2Money(tongthu);
                    ucDigitalNumberTongChi.DisplayText = GeneralLibs.CommonLib.Decimal2Money(tongchi);
                }
                catch (Exception)
                {

                }
                finally
                {
                    dbConn.Close();
                }
            }
            else
            {
                groupControlThuChi.Enabled = false;
            }
        }

        /// <summary>
        /// Same logic as the end-date handler, so a change to either picker refreshes the totals.
        /// </summary>
        private void dtNgayBatDau_EditValueChanged(object sender, EventArgs e)
        {
            ucDigitalNumberTongThu.DisplayText = GeneralLibs.CommonLib.Decimal2Money(0);
            ucDigitalNumberTongChi.DisplayText = GeneralLibs.CommonLib.Decimal2Money(0);
            if (CustomSecurity.User.CurUser.RoleList.Contains("Admin") || CustomSecurity.User.CurUser.UserName == "SupAdmin" || CustomSecurity.User.CurUser.RoleList.Contains("Kế toán"))
            {
                SqlConnection dbConn = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);

                try
                {
                    dbConn.Open();
                    DateTime ngayBatDau = dtNgayBatDau.DateTime;
                    DateTime ngayKetThuc = dtNgayKetThuc.DateTime;
                    Lists.ThoiDiemKhoaSo thoiDiemKhoaSo = Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoGanNhat(DateTime.Now);
                    SqlCommand dbCmd = dbConn.CreateCommand();
                    dbCmd.CommandTimeout = 10000;
                    dbCmd.CommandText = "SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED";
                    dbCmd.ExecuteNonQuery();


                    decimal tongthu = Lists.NhatKyThuChi.TongThu(dbCmd, ngayBatDau, ngayKetThuc);
                    decimal tongchi = Lists.NhatKyThuChi.TongChi(dbCmd, ngayBatDau, ngayKetThuc);
                    ucDigitalNumberTongThu.DisplayText = GeneralLibs.CommonLib.Decimal2Money(tongthu);
                    ucDigitalNumberTongChi.DisplayText = GeneralLibs.CommonLib.Decimal2Money(tongchi);
                }
                catch (Exception)
                {

                }
                finally
                {
                    dbConn.Close();
                }
            }
            else
            {
                groupControlThuChi.Enabled = false;
            }

        }
        /// <summary>
        /// The title's period comes from the date pickers, not from `_KyBaoCao`, so it matches the
        /// report only while the two agree.
        /// </summary>
        protected void ExportExcel(DataTable dtResult)
        {
            string[] title = new string[] { "SỔ QUỸ TIỀN MẶT"
                    , "Kỳ: " + GeneralLibs.CommonLib.DateTimeVNToString(dtNgayBatDau.DateTime) + " - " + GeneralLibs.CommonLib.DateTimeVNToString(dtNgayKetThuc.DateTime)};
            string filenameExcel = string.Format("So quy tien mat");
            try
            {
                BasicForms.FrmProgressBar.StartShowProgress();

                GeneralLibs.ExportToExcel.ExportDataToExcelKhongSTT(title, dtResult, filenameExcel);
             
            }
            catch (Exception ex)
            {
                // Rethrows as a plain `Exception` carrying only the message, which the catch in
                // `PrepareDataForReport` then shows and logs.
                throw new Exception(ex.Message);
            }
            finally
            {
                BasicForms.FrmProgressBar.FinishShowProgress();
            }
        }
    }
}
