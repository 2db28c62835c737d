/*
 * Builds a report of debts owed to and by business partners at a single end point of the chosen
 * period, then hands it to a print viewer. The designer code moves the start-date editor and its
 * label off-screen to (-100, -100), so the user sees and sets only the end point.
 * PrepareDataForReport fills a typed data set through one open connection and stores the finished
 * report in _Report. PrintReport shows a viewer only when that field is set, so preparation must
 * run first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using GeneralLibs;
using Lists;
using ReportTemplates;
using ReportTemplates.Khac.BaoCaoCacKhoanNoPhaiThuPhaiTra;

namespace ReportGenerators
{
    public class FrmThamSoBaoCaoCacKhoanNoPhaiThuPhaiTra : BasicForms.FrmThamSoBaoCao
    {

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(5, 31);
            this.label2.Size = new System.Drawing.Size(52, 13);
            this.label2.Text = "Thời điểm";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(-100, -100);
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(12, 78);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(229, 78);
            // 
            // cmbKyBaoCao
            // 
            this.cmbKyBaoCao.EditValue = "Tùy chọn";
            // 
            // dtNgayBatDau
            // 
            this.dtNgayBatDau.EditValue = null;
            this.dtNgayBatDau.Location = new System.Drawing.Point(-100, -100);
            // 
            // dtNgayBatDau.Properties
            // 
            this.dtNgayBatDau.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dtNgayBatDau.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtNgayBatDau.Properties.EditFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dtNgayBatDau.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtNgayBatDau.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            // 
            // dtNgayBatDau.Properties.VistaTimeProperties
            // 
            this.dtNgayBatDau.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // dtNgayKetThuc
            // 
            this.dtNgayKetThuc.EditValue = null;
            this.dtNgayKetThuc.Location = new System.Drawing.Point(107, 31);
            // 
            // dtNgayKetThuc.Properties
            // 
            this.dtNgayKetThuc.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dtNgayKetThuc.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtNgayKetThuc.Properties.EditFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dtNgayKetThuc.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtNgayKetThuc.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            // 
            // dtNgayKetThuc.Properties.VistaTimeProperties
            // 
            this.dtNgayKetThuc.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // panel1
            // 
            this.panel1.Size = new System.Drawing.Size(280, 60);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(95, 78);
            // 
            // FrmThamSoBaoCaoCacKhoanNoPhaiThuPhaiTra
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(304, 113);
            this.Name = "FrmThamSoBaoCaoCacKhoanNoPhaiThuPhaiTra";
            this.Text = "Tham số BC các khoản nợ phải thu, phải trả";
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

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public FrmThamSoBaoCaoCacKhoanNoPhaiThuPhaiTra()
        {

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #region Functions

        /// <summary>
        /// Every query runs through the one command object created here, so the connection must
        /// stay open until both partner loops finish; any exception is shown and logged by
        /// ShowAndLog, and _Report is not replaced in that run.
        /// </summary>
        protected override void PrepareDataForReport()
        {
            SqlConnection sqlConnect = new SqlConnection(LocalSettings.ConnectString);
            DsBaoCaoCacKhoanNoPhaiThuPhaiTra dsReport = new DsBaoCaoCacKhoanNoPhaiThuPhaiTra();

            try
            {
                sqlConnect.Open();
                SqlCommand sqlCommand = sqlConnect.CreateCommand();
                sqlCommand.CommandTimeout = Config.TimeOut;
                SqlDataAdapter sqlDataAdapter = null;

                // Lấy về dòng thông tin về doanh nghiệp
                sqlCommand.CommandText = "Select_ThongTinDoanhNghiep2";
                sqlCommand.Parameters.Clear();
                sqlDataAdapter = new SqlDataAdapter(sqlCommand);
                sqlDataAdapter.Fill(dsReport.ThongTinDoanhNghiep);

                // The master table gets exactly one row holding the caption and both end points;
                // the caption is built from the end point alone, with day and month not
                // zero-padded.
                dsReport.Master.Rows.Add(dsReport.Master.NewRow());
                dsReport.Master.Rows[0]["KyBaoCao"] =
                    string.Format("Tại thời điểm ngày {0}/{1}/{2}", this._KyBaoCao.ThoiDiemCuoi.Day,
                    this._KyBaoCao.ThoiDiemCuoi.Month, this._KyBaoCao.ThoiDiemCuoi.Year);
                dsReport.Master.Rows[0]["ThoiDiemDau"] = this._KyBaoCao.ThoiDiemDau;
                dsReport.Master.Rows[0]["ThoiDiemCuoi"] = this._KyBaoCao.ThoiDiemCuoi;

                // Both accounts are looked up by their code in the account list; the two loops
                // below differ only in which of these accounts they use.
                TaiKhoan taiKhoanPhaiThu = DanhMucTaiKhoan.Instance.GetBySoHieu("131");
                TaiKhoan taiKhoanPhaiTra = DanhMucTaiKhoan.Instance.GetBySoHieu("331");

                #region Tạo bảng chi tiết

                // For each partner, the balance after offsetting is read as of the end point; a
                // positive debit balance files the row under group I, otherwise a positive credit
                // balance files it under group II, and a partner with neither is skipped. Debit is
                // tested first, so a row never carries both; e.g. DuNo 0 and DuCo 500 gives a
                // group II row with SoDu 500.
                foreach (DoiTuongNghiepVu doiTac in DanhMucDoiTuongNghiepVu.GetDanhMucDoiTac())
                {
                    DataRow dataRow = dsReport.Detail.NewRow();
                    dataRow["SoHieuVaTenTaiKhoan"] = string.Format("TK{0} - {1}", taiKhoanPhaiThu.SoHieu, taiKhoanPhaiThu.Ten);
                    dataRow["TenDoiTac"] = doiTac.Ten;
                    SoDuTaiKhoan soDuTaiKhoan =
                        SoDuTaiKhoan.CalculateFromDBSauBuTruByDoiTuongNghiepVuID
                        (sqlCommand, this._KyBaoCao.ThoiDiemCuoi, taiKhoanPhaiThu.ID, doiTac.ID);
                    if (soDuTaiKhoan.DuNo > 0)
                    {
                        dataRow["PhaiThuHayPhaiTra"] = string.Format("I.         Các khoản phải thu (Nợ TK{0})", taiKhoanPhaiThu.SoHieu);
                        dataRow["SoDu"] = soDuTaiKhoan.DuNo;
                    }
                    else if (soDuTaiKhoan.DuCo > 0)
                    {
                        dataRow["PhaiThuHayPhaiTra"] = string.Format("II.         Các khoản phải trả (Có TK{0})", taiKhoanPhaiThu.SoHieu);
                        dataRow["SoDu"] = soDuTaiKhoan.DuCo;
                    }
                    else continue;
                    dsReport.Detail.Rows.Add(dataRow);
                }

                // The same classification is applied to the second account, so one partner can
                // appear up to twice, once per account, and each group label shows that account's
                // own code.
                foreach (DoiTuongNghiepVu doiTac in DanhMucDoiTuongNghiepVu.GetDanhMucDoiTac())
                {
                    DataRow dataRow = dsReport.Detail.NewRow();
                    dataRow["SoHieuVaTenTaiKhoan"] = string.Format("TK{0} - {1}", taiKhoanPhaiTra.SoHieu, taiKhoanPhaiTra.Ten);
                    dataRow["TenDoiTac"] = doiTac.Ten;
                    SoDuTaiKhoan soDuTaiKhoan =
                        SoDuTaiKhoan.CalculateFromDBSauBuTruByDoiTuongNghiepVuID
                        (sqlCommand, this._KyBaoCao.ThoiDiemCuoi, taiKhoanPhaiTra.ID, doiTac.ID);
                    if (soDuTaiKhoan.DuNo > 0)
                    {
                        dataRow["PhaiThuHayPhaiTra"] = string.Format("I.         Các khoản phải thu (Nợ TK{0})", taiKhoanPhaiTra.SoHieu);
                        dataRow["SoDu"] = soDuTaiKhoan.DuNo;
                    }
                    else if (soDuTaiKhoan.DuCo > 0)
                    {
                        dataRow["PhaiThuHayPhaiTra"] = string.Format("II.         Các khoản phải trả (Có TK{0})", taiKhoanPhaiTra.SoHieu);
                        dataRow["SoDu"] = soDuTaiKhoan.DuCo;
                    }
                    else continue;
                    dsReport.Detail.Rows.Add(dataRow);
                }
                #endregion

                if (dsReport.Tables.Count > 0)
                {
                    // The report is created and bound only when nothing above threw.
                    this._Report = new RptBaoCaoCacKhoanNoPhaiThuPhaiTra();
                    this._Report.SetDataSource(dsReport);
                }
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // Runs on success and on failure alike, so the connection is closed on both paths.
                sqlConnect.Close();
                sqlConnect = null;
            }

        }

        /// <summary>
        /// Opens a non-modal viewer; if preparation never succeeded, _Report is null and nothing is
        /// shown.
        /// </summary>
        protected override void PrintReport()
        {
            if (this._Report != null)
            {
                FrmPrintReport frmPrintReport = new
                    FrmPrintReport(_Report, "Báo cáo công nợ phải thu, phải trả");
                frmPrintReport.Show();
            }
        }


        #endregion
    }
}
