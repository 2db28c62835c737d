/*
 * Builds a parameter form that, when asked to prepare report data, queries lab result items of
 * insured visits within the inherited report period and writes them straight to an Excel file.
 * Loading the form only reveals the preview button. PrepareDataForReport runs one SQL query into a
 * DataTable, drops the helper sort column and passes the table to the export helper. Any failure
 * ends as a warning box showing the exception message, and finally blocks close the connection and
 * the progress indicator.
 */
using BasicForms;
using DevExpress.XtraReports.UI;
using System;
using System.Windows.Forms;

namespace ReportGenerators._raldeDor
{
    public partial class FrmThamSoExportExcelForBHYT : FrmThamSoBaoCaoXuatExcel
    {
        public FrmThamSoExportExcelForBHYT()
        {
            InitializeComponent();
        }

        private void FrmThamSoExportExcelForBHYT_Load(object sender, EventArgs e)
        {
            // Inside the designer the handler returns early, so the run-time change below is not
            // applied there.
            if (DesignMode)
                return;

            // The preview button is made visible only at run time, after the designer check.
            btnPreview.Visible = true;
        }

        protected override void PrepareDataForReport()
        {
            System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection(GeneralLibs.LocalSettings.ConnectString);
            System.Data.DataSet dts = new System.Data.DataSet();

            // Shows the progress indicator before the connection is opened, so it also covers slow
            // connects.
            FrmProgressBar.StartShowProgress("Đang xử lý");
            try
            {
                if (connection.State == System.Data.ConnectionState.Closed) connection.Open();
                System.Data.SqlClient.SqlCommand cmd = connection.CreateCommand();
                cmd.CommandTimeout = GeneralLibs.Config.TimeOut;
                System.Data.SqlClient.SqlDataAdapter dpt = new System.Data.SqlClient.SqlDataAdapter();

                System.Data.DataTable dt = new System.Data.DataTable();
                try
                {
                    if (connection.State == System.Data.ConnectionState.Closed) connection.Open();

                    // The first branch keeps items whose service has a named parent: the parent
                    // supplies the DVKT code, name and machine code, and the child supplies the
                    // index code and name. The second branch takes items with no named parent,
                    // reports the service itself and leaves the index columns NULL. It also skips
                    // any lab ticket already matched by the first branch. Both branches keep only
                    // visits with CoBHYT = 1 and Ngay inside the period.
                    cmd.CommandText = string.Format(
@"SELECT  convert(nvarchar(MAX), C.Ngay, 103) + ' ' +convert(nvarchar(MAX), C.Ngay, 8) N'Ngày khám', C.Ngay, C.SoTheBHYT N'Mã thẻ BHYT', D.Ten N'Họ và tên', G.Ma N'Mã DVKT', 
   G.Ten N'Têm DVKT', G.MaMayXN N'Mã máy', E.Ma N'Mã chỉ số', E.Ten N'Tên chỉ số', A.KetQua N'Kết quả', F.FullName N'Bác sĩ thực hiện'
FROM Clinic_KhoanMucCanLamSang A INNER JOIN Clinic_PhieuCanLamSang B ON A.PhieuCanLamSangID = B.ID 
	LEFT JOIN Clinic_Phieu C ON B.PhieuDangKiID = C.ID 
	LEFT JOIN Clinic_BenhNhan D ON D.ID = C.BenhNhanID 
	LEFT JOIN Clinic_DichVu E ON E.ID = A.DichVuID 
	LEFT JOIN Clinic_DichVu G ON G.ID = E.DichVuChaID 
	LEFT JOIN [User] F ON F.ID = B.BacSiThucHienID 
WHERE (C.CoBHYT IS NOT NULL AND C.CoBHYT = 1) AND G.Ten IS NOT NULL 
   AND @NgayBatDau <= C.Ngay AND C.Ngay <= @NgayKetThuc  
UNION ALL
SELECT  convert(nvarchar(MAX), C.Ngay, 103) + ' ' +convert(nvarchar(MAX), C.Ngay, 8) N'Ngày khám', C.Ngay, C.SoTheBHYT N'Mã thẻ BHYT', D.Ten N'Họ và tên', E.Ma N'Mã DVKT', 
   E.Ten N'Têm DVKT', E.MaMayXN N'Mã máy', NULL N'Mã chỉ số', NULL N'Tên chỉ số', A.KetQua N'Kết quả', F.FullName N'Bác sĩ thực hiện'
FROM Clinic_KhoanMucCanLamSang A INNER JOIN Clinic_PhieuCanLamSang B ON A.PhieuCanLamSangID = B.ID 
	LEFT JOIN Clinic_Phieu C ON B.PhieuDangKiID = C.ID 
	LEFT JOIN Clinic_BenhNhan D ON D.ID = C.BenhNhanID 
	LEFT JOIN Clinic_DichVu E ON E.ID = A.DichVuID 
	LEFT JOIN Clinic_DichVu G ON G.ID = E.DichVuChaID 
	LEFT JOIN [User] F ON F.ID = B.BacSiThucHienID 
WHERE (C.CoBHYT IS NOT NULL AND C.CoBHYT = 1) AND G.Ten IS NULL 
   AND @NgayBatDau <= C.Ngay AND C.Ngay <= @NgayKetThuc  
   AND B.ID NOT IN (
		SELECT  B.ID
		FROM Clinic_KhoanMucCanLamSang A INNER JOIN Clinic_PhieuCanLamSang B ON A.PhieuCanLamSangID = B.ID 
			LEFT JOIN Clinic_Phieu C ON B.PhieuDangKiID = C.ID 
			LEFT JOIN Clinic_BenhNhan D ON D.ID = C.BenhNhanID 
			LEFT JOIN Clinic_DichVu E ON E.ID = A.DichVuID 
			LEFT JOIN Clinic_DichVu G ON G.ID = E.DichVuChaID 
			LEFT JOIN [User] F ON F.ID = B.BacSiThucHienID 
		WHERE (C.CoBHYT IS NOT NULL AND C.CoBHYT = 1) AND G.Ten IS NOT NULL 
		   AND @NgayBatDau <= C.Ngay AND C.Ngay <= @NgayKetThuc 
   ) 
ORDER BY C.Ngay, E.Ten ");
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Parameters.Clear();
                    // Both bounds come from the inherited report period, and the query compares
                    // against them inclusively.
                    cmd.Parameters.AddWithValue("@NgayBatDau", _KyBaoCao.ThoiDiemDau);
                    cmd.Parameters.AddWithValue("@NgayKetThuc", _KyBaoCao.ThoiDiemCuoi);
                    dpt.SelectCommand = cmd;
                    dpt.Fill(dt);

                    try
                    {
                        DateTime now = DateTime.Now;
                        string date = string.Format("Thống kê ngày {0}_{1}_{2} {3}h{4}p{5}", now.Day, now.Month, now.Year, now.Hour, now.Minute, now.Second, now.Millisecond);
                        // The file name joins a fixed prefix, the period name, and a stamp of the
                        // current day, month, year, hour, minute and second.
                        string fileName = "ExcelImportBHYT_" + _KyBaoCao.Ten + " " + date + ".xls";

                        FrmProgressBar.StartShowProgress();
                        // Ngay is selected only for the ORDER BY. Removing it leaves the formatted
                        // visit date column, which combines a style 103 date and a style 8 time.
                        dt.Columns.Remove("Ngay");
                        GeneralLibs.ExportToExcel.ExportDataToExcel(dt, fileName, false);
                    }
                    catch (Exception ex)
                    {
                        // Only the message is carried onward, which is what the outer catch
                        // eventually shows.
                        throw new Exception(ex.Message);
                    }
                    finally
                    {
                        FrmProgressBar.FinishShowProgress();
                    }
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    connection.Close();
                }
            }
            catch (Exception ex)
            {
                // Errors are shown to the user here rather than propagated to the caller.
                FrmWarning.Show("Thông báo",ex.Message);
            }
            finally
            {
                connection.Close();
                // Pairs with the StartShowProgress call at the top, so the indicator closes
                // whether the export succeeds or fails.
                FrmProgressBar.FinishShowProgress();
            }
        }
    }
}
