/*
 * Shows a print preview of clinic examination records, one row per record, for the report period
 * chosen on the inherited parameter form. Clicking the preview button opens a SQL connection and
 * builds the medicine subquery first, because one of the two main queries embeds it. It then picks
 * that main query by whether a store named NORRIVO is found, fills a typed dataset table with the
 * records dated within the period, and binds the dataset to a report shown in a preview window.
 * Errors are shown and logged, and the finally block closes the connection and ends the progress
 * display.
 */
using ReportTemplates.Clinic.ThongKeSoKhamChuaBenh;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ReportGenerators
{
    public class FrmThamSoThongKeSoKhamChuaBenh : BasicForms.FrmThamSoBaoCao
    {
        /// <summary>
        /// Stays null unless designer code creates components. Dispose checks for null before
        /// disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public FrmThamSoThongKeSoKhamChuaBenh()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wired to the preview button's Click event in InitializeComponent. It reads the period
        /// bounds from _KyBaoCao, which the base form supplies.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            SqlConnection cnn = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
            try
            {
                cnn.Open();

                SqlCommand cmd = cnn.CreateCommand();
                SqlDataAdapter adapter = null;

                // fill dữ liệu vào dataset
                var ds = new ReportTemplates.Clinic.DsClinicChung();
                string strSQL = "";
                var stringPM = "";
                // Both bounds are inclusive and bound as parameters, so the same text fits either
                // main query through its {1} slot.
                var whereCondition = "@TuNgay <= A.Ngay AND A.Ngay <= @DenNgay ";
                
                // When no medicine connection string is set, stringPM stays empty and VatTuHangHoa
                // is read from the database of the current connection.
                if (GeneralLibs.Config.ConnectionStringPMThuoc != "")
                {
                    SqlConnectionStringBuilder connectionStringBuilder = new SqlConnectionStringBuilder(GeneralLibs.Config.ConnectionStringPMThuoc);
                    // Brackets the database name and doubles any "]" so it stays a valid quoted
                    // identifier. The "[db].." prefix makes both medicine SELECTs read
                    // VatTuHangHoa from that database.
                    stringPM = "[" + connectionStringBuilder.InitialCatalog.Replace("]", "]]") + "]..";
                }

                BasicForms.FrmProgressBar.StartShowProgress();
                // This query is never run by itself. It is inlined twice as the {0} subquery of
                // the NORRIVO query, once for the outer GROUP BY and once for the per-record FOR
                // XML concatenation. UNION also drops rows that are identical across both tables.
                strSQL = String.Format(@"SELECT A.HoSoKhamBenhID, B.Ten, A.SoLuong, B.DonViTinh, A.HuongDanSuDung, A.VatTuHangHoa1ID 
					FROM Clinic_KhoanMucHoSoKhamBenh A INNER JOIN {0}VatTuHangHoa B ON A.VatTuHangHoa1ID = B.ID 
					WHERE A.HoSoKhamBenhID IS NOT NULL AND A.VatTuHangHoa1ID IS NOT NULL 
					UNION 
					SELECT A.HoSoKhamBenhID, B.Ten, A.SoLuong, B.DonViTinh, A.HuongDanSuDung, A.VatTuHangHoa1ID 
					FROM Clinic_KhoanMucHoSoKhamBenhDongY A INNER JOIN {0}VatTuHangHoa B ON A.VatTuHangHoa1ID = B.ID 
					WHERE A.HoSoKhamBenhID IS NOT NULL AND A.VatTuHangHoa1ID IS NOT NULL 
", stringPM);

                var strSQL2 = "";
                // Only the NORRIVO branch builds the treatment text from the medicine lines. The
                // other branch reads the stored A.PhuongPhapDieuTri column directly.
                if (Lists.DanhMucStore.CheckStoreName("NORRIVO"))
                {
                    // STT restarts at 1 for each calendar day; for example, three records on one
                    // day get 1, 2 and 3, and the next day starts again at 1. Each age column
                    // holds the DATEDIFF(YEAR) value only when the gender is exactly N'Nam' or
                    // N'Nữ'; for any other value both stay empty. In subquery D, the symptom texts
                    // from all of a patient's Clinic_Phieu rows on the same day are joined, each
                    // followed by ", ". STUFF with length 0 removes nothing, so "a" and "b" become
                    // "a, b," after RTRIM. In subquery E, each medicine line becomes "Ten SL:
                    // qty/unit, instructions; ". Casting to INT drops any fraction, so 2.5 prints
                    // as 2, and the N'( HẾT )' text is then removed. When that text is blank or
                    // missing, the fixed N'Tư vấn' label is used instead.
                    strSQL2 = String.Format(@"SELECT ROW_NUMBER() OVER (PARTITION BY FORMAT(A.Ngay, 'dd/MM/yyyy') ORDER BY A.Ngay) AS STT 
	, FORMAT(A.Ngay, 'dd/MM/yyyy') Ngay, A.ID, A.Ma, C.Ten HoTenBN, C.NgaySinh 
	, CASE WHEN C.GioiTinh = N'Nam' THEN CONVERT(NVARCHAR(10), DATEDIFF(YEAR, C.NgaySinh, GETDATE())) ELSE N'' END TuoiNam 
	, CASE WHEN C.GioiTinh = N'Nữ'  THEN CONVERT(NVARCHAR(10), DATEDIFF(YEAR, C.NgaySinh, GETDATE())) ELSE N'' END TuoiNu 
	, C.SoTheBHYT, C.DiaChi, C.NgheNghiep, C.DanToc 
	, D.TinhTrangBenh TrieuChung, A.KetLuan ChuanDoan 
	, CASE WHEN ISNULL(LTRIM(RTRIM(E.DonThuoc)), '') <> '' THEN E.DonThuoc ELSE N'Tư vấn' END PhuongPhapDieuTri 
FROM Clinic_HoSoKhamBenh A LEFT JOIN Clinic_Phieu B ON A.PhieuDangKiID = B.ID 
	LEFT JOIN Clinic_BenhNhan C ON B.BenhNhanID = C.ID 
	LEFT JOIN ( 
				SELECT DISTINCT FORMAT(T.Ngay, 'dd/MM/yyyy') Ngay, BenhNhanID, 
					LTRIM(RTRIM(STUFF((SELECT TinhTrangBenh + ', ' 
						   FROM Clinic_Phieu  
						   WHERE BenhNhanID = T.BenhNhanID AND FORMAT(Ngay, 'dd/MM/yyyy') =  FORMAT(T.Ngay, 'dd/MM/yyyy') AND LTRIM(RTRIM(ISNULL(TinhTrangBenh,''))) <> '' 
						   FOR XML PATH('')), 1, 0, ''))) AS TinhTrangBenh 
				FROM Clinic_Phieu T 
				WHERE LTRIM(RTRIM(ISNULL(TinhTrangBenh,''))) <> '' 
				GROUP BY T.Ngay, BenhNhanID 
			) AS D ON FORMAT(A.Ngay, 'dd/MM/yyyy') = D.Ngay AND C.ID = D.BenhNhanID 
	LEFT JOIN ( 
				SELECT HoSoKhamBenhID, 
					REPLACE(STUFF((SELECT Ten + ' SL: ' + CAST(CAST(SoLuong AS INT) AS NVARCHAR(50)) +'/'+ DonViTinh + ', ' + HuongDanSuDung + '; ' 
						FROM ( 
								{0} 
							) AS S 
						WHERE S.HoSoKhamBenhID = T.HoSoKhamBenhID  
						FOR XML PATH('')), 1, 0, ''), N'( HẾT )', '') AS DonThuoc 
				FROM ( 
					{0} 
					) AS T 
				WHERE HoSoKhamBenhID IS NOT NULL AND VatTuHangHoa1ID IS NOT NULL 
				GROUP BY HoSoKhamBenhID 
			) AS E ON A.ID = E.HoSoKhamBenhID 
WHERE {1} 
ORDER BY A.Ngay 
", strSQL, whereCondition);
                }
                else 
                {
                    strSQL2 = String.Format(@"SELECT ROW_NUMBER() OVER (PARTITION BY FORMAT(A.Ngay, 'dd/MM/yyyy') ORDER BY A.Ngay) AS STT 
	, FORMAT(A.Ngay, 'dd/MM/yyyy') Ngay, A.ID, A.Ma, C.Ten HoTenBN, C.NgaySinh 
	, CASE WHEN C.GioiTinh = N'Nam' THEN CONVERT(NVARCHAR(10), DATEDIFF(YEAR, C.NgaySinh, GETDATE())) ELSE N'' END TuoiNam 
	, CASE WHEN C.GioiTinh = N'Nữ'  THEN CONVERT(NVARCHAR(10), DATEDIFF(YEAR, C.NgaySinh, GETDATE())) ELSE N'' END TuoiNu 
	, C.SoTheBHYT, C.DiaChi, C.NgheNghiep, C.DanToc 
	, D.TinhTrangBenh TrieuChung, A.KetLuan ChuanDoan 
	, A.PhuongPhapDieuTri 
FROM Clinic_HoSoKhamBenh A LEFT JOIN Clinic_Phieu B ON A.PhieuDangKiID = B.ID 
	LEFT JOIN Clinic_BenhNhan C ON B.BenhNhanID = C.ID 
	LEFT JOIN ( 
				SELECT DISTINCT FORMAT(T.Ngay, 'dd/MM/yyyy') Ngay, BenhNhanID, 
					LTRIM(RTRIM(STUFF((SELECT TinhTrangBenh + ', ' 
						   FROM Clinic_Phieu  
						   WHERE BenhNhanID = T.BenhNhanID AND FORMAT(Ngay, 'dd/MM/yyyy') =  FORMAT(T.Ngay, 'dd/MM/yyyy') AND LTRIM(RTRIM(ISNULL(TinhTrangBenh,''))) <> '' 
						   FOR XML PATH('')), 1, 0, ''))) AS TinhTrangBenh 
				FROM Clinic_Phieu T 
				WHERE LTRIM(RTRIM(ISNULL(TinhTrangBenh,''))) <> '' 
				GROUP BY T.Ngay, BenhNhanID 
			) AS D ON FORMAT(A.Ngay, 'dd/MM/yyyy') = D.Ngay AND C.ID = D.BenhNhanID 
WHERE {1} 
ORDER BY A.Ngay 
", strSQL, whereCondition);
                }
                // The statement is plain text, and the date bounds are passed only as parameters.
                cmd.CommandText = strSQL2;
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@TuNgay", GeneralLibs.CommonLib.DateTimeRealDayForSQLToString(_KyBaoCao.ThoiDiemDau));
                cmd.Parameters.AddWithValue("@DenNgay", GeneralLibs.CommonLib.DateTimeRealDayForSQLToString(_KyBaoCao.ThoiDiemCuoi));
                adapter = new SqlDataAdapter(cmd);
                // Fills only the ThongKeSoKhamChuaBenh table, but the report is bound to the whole
                // dataset.
                adapter.Fill(ds.ThongKeSoKhamChuaBenh);
                // Kết thúc - Fill dữ liệu vào dataset

                var xtraReport = new XtraReportThongKeSoKhamChuaBenh();

                xtraReport.DataSource = ds; // gán dữ liệu vào report
                // Turns off the printing system's margin warning for this report.
                xtraReport.PrintingSystem.ShowMarginsWarning = false;
                var pt = new DevExpress.XtraReports.UI.ReportPrintTool(xtraReport);
                pt.ShowPreview();
            }
            catch (Exception ex)
            {
                // Every exception from opening, querying or previewing ends here, and no report is
                // shown.
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // Runs on success and on failure alike, so the connection is closed and the
                // progress display is finished in both cases.
                cnn.Close();
                BasicForms.FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The base class still disposes its own resources when components is null.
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
            this.btnPreview.Location = new System.Drawing.Point(12, 102);
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(217, 102);
            // 
            // cmbKyBaoCao
            // 
            this.cmbKyBaoCao.EditValue = "Tùy chọn";
            this.cmbKyBaoCao.Size = new System.Drawing.Size(156, 20);
            // 
            // dtNgayBatDau
            // 
            this.dtNgayBatDau.EditValue = null;
            this.dtNgayBatDau.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtNgayBatDau.Size = new System.Drawing.Size(156, 20);
            // 
            // dtNgayKetThuc
            // 
            this.dtNgayKetThuc.EditValue = null;
            this.dtNgayKetThuc.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtNgayKetThuc.Size = new System.Drawing.Size(156, 20);
            // 
            // panel1
            // 
            this.panel1.Size = new System.Drawing.Size(268, 83);
            // 
            // btnPrint
            // 
            this.btnPrint.Visible = false;
            // 
            // FrmThamSoThongKeSoKhamChuaBenh
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 137);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FrmThamSoThongKeSoKhamChuaBenh";
            this.Text = "Chọn kỳ báo cáo";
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
