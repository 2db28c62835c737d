/*
 * Prints retail sales invoices and a cash payment voucher by loading rows into typed or hand-built
 * DataSets and binding them to Crystal Reports or DevExpress report templates. Each retail method
 * fills the company header, the voucher master row and its line items through one SqlCommand whose
 * text and parameters are swapped between fills. It then patches display fields in memory before
 * binding. The three retail methods read ChungTuID from the instance and report failure through
 * their bool result instead of throwing. The payment voucher is built from its parameters and only
 * reads company info from the database.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Globalization;
using CrystalDecisions.CrystalReports.Engine;
using GeneralLibs;
using ReportTemplates;
using Lists;
using System.Diagnostics;

namespace Vouchers
{
    public partial class ChungTu
    {
        #region In chứng từ

        /// <summary>
        /// Fills DsHoaDonBanLe from stored procedures for company info, master, detail and creating
        /// user. It uses the TOTTOT layout when the current store's name contains TOTTOT in any
        /// case, otherwise the standard layout. With quaCrystalReport false the report goes
        /// straight to the printer; with true it opens in FrmPrintReport. Any exception, including
        /// an empty result read at Rows[0], shows its message in a MessageBox and returns false.
        /// </summary>
        public bool PrintChungTuHoaDonBanLe_ValraRel2013(bool quaCrystalReport)
        {
            ReportTemplates.BanLe.HoaDonBanLe.DsHoaDonBanLe ds = new ReportTemplates.BanLe.HoaDonBanLe.DsHoaDonBanLe();

            try
            {
                // The connection is not opened here; SqlDataAdapter.Fill opens a closed connection
                // for each fill and closes it again afterwards.
                SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);

                SqlCommand cmd = cnn.CreateCommand();
                SqlDataAdapter da = null;

                cmd.CommandText = "Select_ThongTinDoanhNghiep2";
                cmd.CommandType = CommandType.StoredProcedure;
                // This adapter holds cmd as its SelectCommand, so the later master and detail
                // fills pick up the new CommandText and parameters without a new adapter.
                da = new SqlDataAdapter(cmd);

                da.Fill(ds, "ThongTinDoanhNghiep");

                // Only the first company row is used, and its name, address and phone are
                // overwritten with the values from LocalSettings.HeThong.
                DataRow rowCHC = ds.ThongTinDoanhNghiep.Rows[0];
                rowCHC["TenDoanhNghiep"] = LocalSettings.HeThong.TenCuaHang;
                rowCHC["DiaChi"] = LocalSettings.HeThong.DiaChi;
                rowCHC["DienThoai"] = LocalSettings.HeThong.DienThoai;

                cmd.CommandText = "Select_Master_HoaDonBanLe";
                // Clearing first leaves exactly one @ChungTuID parameter on the shared command.
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", ChungTuID);
                da.Fill(ds.Master_HoaDonBanLe);
                decimal tienHangDauTien = (decimal)ds.Master_HoaDonBanLe.Rows[0]["TongSoTien"];

                cmd.CommandText = "Select_Detail_HoaDonBanLe";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", ChungTuID);
                da.Fill(ds.Detail_HoaDonBanLe);

                foreach (DataRow row in ds.Detail_HoaDonBanLe.Rows)
                {
                    // A 30-character name keeps its first 22 characters plus "..", 24 in all;
                    // names of 22 or fewer stay as they are. A DBNull name makes the as-cast yield
                    // null, and the Length call then throws into the catch.
                    if ((row["TenHang"] as string).Length > 22)
                        row["TenHang"] = (row["TenHang"] as string).Substring(0, 22) + "..";
                }

                cmd.CommandText = "Select_UserCreateChungTu";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", ChungTuID);
                da = new SqlDataAdapter(cmd);
                // Adds the creating user's rows under the table name User; the connection is then
                // closed explicitly.
                da.Fill(ds, "User");
                cnn.Close();

                // The current store is looked up in DanhMucStore by Config.StoreID, and its Ten
                // picks the Crystal template below.
                Store store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);

                if (store.Ten.ToUpper().Contains("TOTTOT"))
                {
                    ReportTemplates.BanLe.HoaDonBanLe.RptHoaDonBanLeTOTTOT ctplTOTTOT = new ReportTemplates.BanLe.HoaDonBanLe.RptHoaDonBanLeTOTTOT();
                    ctplTOTTOT.SetDataSource(ds);
                    if (!quaCrystalReport)
                    {
                        // PrintToPrinter is called for one uncollated copy; start and end page 0
                        // ask Crystal Reports for every page.
                        ctplTOTTOT.PrintToPrinter(1, false, 0, 0);
                    }
                    else
                    {
                        // Show is non-modal, so the method returns true while the preview window
                        // is still open.
                        ReportTemplates.FrmPrintReport frmPrint = new FrmPrintReport(ctplTOTTOT, "In hóa đơn bán lẻ");
                        frmPrint.Show();

                    }

                }
                else
                {
                    //hoa don standard
                    ReportTemplates.BanLe.HoaDonBanLe.RptHoaDonBanLeStandard ctpl = new ReportTemplates.BanLe.HoaDonBanLe.RptHoaDonBanLeStandard();
                    // Same output choice as the TOTTOT branch, using the standard template.
                    ctpl.SetDataSource(ds);

                    if (!quaCrystalReport)
                    {
                        ctpl.PrintToPrinter(1, false, 0, 0);
                    }
                    else
                    {
                        FrmPrintReport frmPrint = new FrmPrintReport(ctpl, "In hóa đơn bán lẻ");
                        frmPrint.Show();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi khi in: \n" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Builds the taxed retail invoice with separate 0%, 5% and 10% VAT totals in
        /// DsHoaDonBanHang and opens it in FrmPrintReport. An empty ChungTuID returns false at
        /// once. Any exception is written to Trace and returns false, and the finally block closes
        /// the connection on every path.
        /// </summary>
        public bool PrintChungTuHoaDonBanLe_KhaiThue_NhieuLoaiThue(bool quaCrystalReport)
        {
            if (this.ChungTuID == Guid.Empty) return false;

            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);

            try
            {
                SqlCommand cmd = cnn.CreateCommand();
                SqlDataAdapter da = null;
                var ds = new ReportTemplates.BanHang.HoaDonBanHang.DsHoaDonBanHang();

                // Each subquery reads one Config value by its Ma key, and the five are
                // cross-joined into one row. If any of the five keys is missing, the result has no
                // rows and the Rows[0] read further down throws.
                cmd.CommandText =
@"SELECT TenDoanhNghiep.*, DiaChi.*, DienThoai.*, MaSoThue.*, SoTaiKhoan.* 
FROM  
(SELECT GiaTri AS TenDoanhNghiep FROM Config WHERE Ma = N'TenDoanhNghiep') TenDoanhNghiep, 
(SELECT GiaTri AS DiaChi FROM Config WHERE Ma = N'DiaChi') DiaChi, 
(SELECT GiaTri AS DienThoai FROM Config WHERE Ma = N'DienThoai') DienThoai, 
(SELECT GiaTri AS MaSoThue FROM Config WHERE Ma = N'MaSoThue') MaSoThue, 
(SELECT GiaTri AS SoTaiKhoan FROM Config WHERE Ma = N'SoTaiKhoan') SoTaiKhoan 
";
                cmd.CommandType = CommandType.Text;
                da = new SqlDataAdapter(cmd);
                da.Fill(ds.ThongTinDoanhNghiep);

                // The Guid is written into the SQL text as a quoted literal. Because of the join
                // on CT.ChungTuGocID = A.ChungTuID, the invoice row comes back once per child
                // voucher. The inner joins drop it entirely when the customer, currency, tax rate,
                // warehouse or payment method is missing.
                cmd.CommandText = string.Format(
@"SELECT A.Text1 KyHieuHoaDon, A.So SoHieuHoaDon, A.Ngay, A.HoTenBenhNhan AS TenKH,E.Ten Kho, A.DoiTuongNghiepVu1ID, B.Ma AS MaKH,  
   A.DiaChi_DienThoaiBenhNhan AS DiaChiKH, B.MaSoThue AS MaSoThueKH, 
	B.SoTaiKhoan, C.Ma MaTienTe, A.TyGiaThucTe TyGia, A.DienGiai, 
	D.MucThueSuat*100 AS MucThueSuat , A.Value1 TienHangNT, A.Value2 TienHangQD, A.Value8 TongChietKhau, A.Value7 TienVatNT, CAST(A.Value4 AS nvarchar) AS TienVatQD, 
	A.SoTienNT TongTienThanhToanNT, CAST(A.SoTienQD AS nvarchar) AS TongTienThanhToanQD, A.Value9 TienTraTruoc, A.Value10 SoNoCu, A.Value12 SoNoMoi,  
	N'' AS TongSoTienBangChu, F.Ten PhuongThucThanhToan 
FROM ChungTu A INNER JOIN ChungTu CT ON A.ChungTuID = CT.ChungTuGocID 
		INNER JOIN DoiTuongNghiepVu B On A.DoiTuongNghiepVu1ID = B.ID  
		INNER JOIN TienTe C On A.TienTeID = C.ID  
		INNER JOIN ThueSuat D ON A.ThueSuat1ID = D.ID 
		INNER JOIN Kho E ON E.ID = CT.Kho1ID 
		INNER JOIN PhuongThucThanhToanBanHang F ON F.ID = A.PhuongThucThanhToanMuaBanHangID 
WHERE A.ChungTuID = '{0}' 
", this.ChungTuID);
                cmd.CommandType = CommandType.Text;
                da = new SqlDataAdapter(cmd);
                da.Fill(ds.ChiTietHoaDonBanHang);


                // TongSoTienBangChu is filled by CommonLib.DocTien from TongTienThanhToanNT and
                // MaTienTe. The long cast truncates the amount, so 1250000.75 is passed as
                // 1250000.
                ds.ChiTietHoaDonBanHang
                    .Rows[0]["TongSoTienBangChu"] =
                        CommonLib.DocTien((long)(decimal)ds.ChiTietHoaDonBanHang.Rows[0]["TongTienThanhToanNT"],
                        (string)ds.ChiTietHoaDonBanHang.Rows[0]["MaTienTe"]);

                // Line items are reached through the child vouchers whose ChungTuGocID is this
                // invoice, in stored line order. VAT is taken from Value10 and drives the tax
                // buckets below.
                string cmdText =
string.Format(
@"SELECT B.Ma, B.Ten, B.DonViTinh,  CONVERT( nvarchar(100), B.HeSoInMaVach) + N'/Hộp' QuyCachDongGoi, 
   A.Value1 SoLuong, A.Value2 DonGia, A.Value3 ThanhTien, 
	A.Value4 DonGiaThanhToan, A.Value5 ThanhTienThanhToan, 
	A.Value8 ChietKhau, A.Value12 DonGiaBanLe, A.Value13 ThanhTienBanLe, A.Text1 GhiChu, A.DateExpire HanSuDung, 
	A.Value6 DonGiaChuaThue, A.Value7 ThanhTienChuaThue, A.Value10 VAT, A.SoLo 
FROM KhoanMucChungTu A INNER JOIN VatTuHangHoa B On A.VatTuHangHoa1ID = B.ID  
						INNER JOIN ChungTu C On A.ChungTuID = C.ChungTuID	 
WHERE C.ChungTuGocID = '{0}' 
ORDER BY A.ThuTuKhoanMucTrongChungTu ASC 
", this.ChungTuID);

                cmd.CommandText = cmdText;
                cmd.CommandType = CommandType.Text;
                da = new SqlDataAdapter(cmd);
                da.Fill(ds.KhoanMucHoaDonBanHang);

                cmd.CommandText = "Select_UserCreateChungTu";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", this.ChungTuID);
                da = new SqlDataAdapter(cmd);
                da.Fill(ds.User);


                // An empty company result throws here, and the method returns false.
                DataRow rowTTDN = ds.ThongTinDoanhNghiep.Rows[0];
                DataRow rowCT = ds.ChiTietHoaDonBanHang.Rows[0];

                // The company name is upper-cased; the logo is copied only when DanhMucLogo
                // returns an entry that has an image.
                rowTTDN["TenDoanhNghiep"] = rowTTDN["TenDoanhNghiep"].ToString().ToUpper();
                if (DanhMucLogo.GetFirst() != null && DanhMucLogo.GetFirst().AnhLogo != null)
                    rowTTDN["AnhLogo"] = DanhMucLogo.GetFirst().AnhLogo;

                decimal tienHangKhongThue = 0;
                decimal tienHangThue5 = 0;
                decimal tienHangThue10 = 0;
                decimal tongThue5 = 0;
                decimal tongThue10 = 0;
                decimal tongThue = 0;
                decimal tongTienHang = 0;

                // Each line goes into a bucket by its VAT value. At 0, its pre-tax amount goes to
                // the untaxed total. At 5 or 10, the pre-tax amount goes to that rate's total, and
                // ThanhTienThanhToan minus ThanhTienChuaThue goes to that rate's tax. For example,
                // a 10% line of 100000 pre-tax and 110000 paid adds 100000 to tienHangThue10 and
                // 10000 to tongThue10. A line with any other VAT value adds to none of the totals.
                foreach (DataRow row in ds.KhoanMucHoaDonBanHang.Rows) {
                    if (CommonLib.ConvertToDecimal(row["VAT"]) == 0m)
                    {
                        tienHangKhongThue += CommonLib.ConvertToDecimal(row["ThanhTienChuaThue"]);
                    }
                    else if (CommonLib.ConvertToDecimal(row["VAT"]) == 5m)
                    {
                        tienHangThue5 += CommonLib.ConvertToDecimal(row["ThanhTienChuaThue"]);
                        tongThue5 += CommonLib.ConvertToDecimal(row["ThanhTienThanhToan"]) - CommonLib.ConvertToDecimal(row["ThanhTienChuaThue"]);
                    }
                    else if (CommonLib.ConvertToDecimal(row["VAT"]) == 10m)
                    {
                        tienHangThue10 += CommonLib.ConvertToDecimal(row["ThanhTienChuaThue"]);
                        tongThue10 += CommonLib.ConvertToDecimal(row["ThanhTienThanhToan"]) - CommonLib.ConvertToDecimal(row["ThanhTienChuaThue"]);
                    }
                }
                // The grand totals are the sums of the three buckets; they and the per-rate
                // figures are written onto the first invoice row.
                tongTienHang = tienHangKhongThue + tienHangThue5 + tienHangThue10;
                tongThue = tongThue5 + tongThue10;
                ds.ChiTietHoaDonBanHang.Rows[0]["TienHangKhongThue"] = tienHangKhongThue;
                ds.ChiTietHoaDonBanHang.Rows[0]["TienHangThue5"] = tienHangThue5;
                ds.ChiTietHoaDonBanHang.Rows[0]["TienHangThue10"] = tienHangThue10;
                ds.ChiTietHoaDonBanHang.Rows[0]["Thue5"] = tongThue5;
                ds.ChiTietHoaDonBanHang.Rows[0]["Thue10"] = tongThue10;
                ds.ChiTietHoaDonBanHang.Rows[0]["TongTienVAT"] = tongThue;
                ds.ChiTietHoaDonBanHang.Rows[0]["TongTienHangChuaThue"] = tongTienHang;
                var rpt = new ReportTemplates.BanLe.HoaDonBanLe.RptHoaDonBanLeKhaiThue_NhieuLoaiThue();
                
               
                rpt.SetDataSource(ds);

                // The report is shown in a preview form rather than sent to a printer.
                var frmPrint = new FrmPrintReport(rpt, "In hóa đơn bán lẻ - mẫu có thuế");
                frmPrint.Show();

                return true;
            }

            catch (Exception x) {
                Trace.WriteLine(x.ToString());
                return false;
            }
            finally
            {
                cnn.Close();
                cnn = null;
            }
        }

        /// <summary>
        /// Builds the household-business taxed invoice in DsHoaDonBanLe, with bilingual labels
        /// stored in the field values, and outputs it through a DevExpress report. With
        /// quaCrystalReport false it prints directly; with true it shows a preview. An empty
        /// ChungTuID returns false at once. Exceptions are traced and return false, and the
        /// connection is closed in finally.
        /// </summary>
        public bool PrintChungTuHoaDonBanLe_KhaiThue_HoGiaDinh(bool quaCrystalReport)
        {
            if (this.ChungTuID == Guid.Empty) return false;

            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                SqlCommand cmd = cnn.CreateCommand();
                SqlDataAdapter da = null;
                var ds = new ReportTemplates.BanLe.HoaDonBanLe.DsHoaDonBanLe();

                // Uses the same cross join of five Config values as the multi-rate invoice, but
                // every value except the name has its Vietnamese/English label prefixed in SQL. A
                // missing key again leaves no row.
                cmd.CommandText =
@"SELECT TenDoanhNghiep.*, DiaChi.*, DienThoai.*, MaSoThue.*, SoTaiKhoan.* 
FROM  
(SELECT GiaTri AS TenDoanhNghiep FROM Config WHERE Ma = N'TenDoanhNghiep') TenDoanhNghiep, 
(SELECT N'Địa chỉ (Address): ' + GiaTri AS DiaChi FROM Config WHERE Ma = N'DiaChi') DiaChi, 
(SELECT N'Điện thoại (Tel): ' + GiaTri AS DienThoai FROM Config WHERE Ma = N'DienThoai') DienThoai, 
(SELECT N'Mã số thuế (Tax code): ' + GiaTri AS MaSoThue FROM Config WHERE Ma = N'MaSoThue') MaSoThue, 
(SELECT N'Số tài khoản (A/C No): ' + GiaTri AS SoTaiKhoan FROM Config WHERE Ma = N'SoTaiKhoan') SoTaiKhoan 
";
                cmd.CommandType = CommandType.Text;
                da = new SqlDataAdapter(cmd);
                da.Fill(ds.ThongTinDoanhNghiep);

                // Buyer company and customer fields get their labels in SQL; Company''s is the
                // escaped apostrophe. ThongTinHoaDon and ThongTinHoaDonServer come back as
                // delimited strings that are split below.
                cmd.CommandText = string.Format(
@"SELECT N'Tên đơn vị (Company''s name): ' + B.Ten CtyMua, N'Mã số thuế (Tax code): ' + B.MaSoThue MST_CtyMua 
   , A.Ngay, N'Họ tên người mua hàng (Buyer''s fullname): ' + A.HoTenBenhNhan AS TenKH, A.DiaChi_DienThoaiBenhNhan AS SDT 
   , A.ThongTinHoaDon, A.ThongTinHoaDonServer 
	, A.SoTienNT TongTienThanhToanNT, CAST(A.SoTienQD AS nvarchar) AS TongTienThanhToanQD, N'' AS TongSoTienBangChu 
FROM ChungTu A INNER JOIN DoiTuongNghiepVu B ON A.DoiTuongNghiepVu1ID = B.ID 
WHERE A.ChungTuID = '{0}'  
", this.ChungTuID);

                cmd.CommandType = CommandType.Text;
                da = new SqlDataAdapter(cmd);
                da.Fill(ds.Master_HoaDonBanLe_KhaiThue);

                // Every field below is patched onto this first master row; an empty result throws
                // here and the method returns false.
                var row = ds.Master_HoaDonBanLe_KhaiThue.Rows[0];
                var ngayHoaDon = CommonLib.ConvertToDate(row["Ngay"]);
                var khachHang = CommonLib.ConvertToString(row["ThongTinHoaDon"]);
                var serverInfo = CommonLib.ConvertToString(row["ThongTinHoaDonServer"]);

                // ThongTinHoaDon is split on the exact separator " |;| ". With at least six
                // pieces, pieces 0 to 3 fill address, account, bank and email, and pieces 4 and 5
                // fill serial and payment method. Pieces beyond the sixth are ignored. With fewer
                // than six pieces, none of these six fields is set.
                string[] buyerInfo = khachHang.Split(new string[] { " |;| " }, StringSplitOptions.None);
                if (buyerInfo.Length >= 6)
                {
                    int index = 0;
                    row["DiaChi_CtyMua"] = "Địa chỉ (Address): " + buyerInfo[index++];
                    row["STK_CtyMua"] = "Số tài khoản (A/C No): " + buyerInfo[index++];
                    row["NganHang_CtyMua"] = "Tại (At): " + buyerInfo[index++];
                    row["Email_CtyMua"] = buyerInfo[index++];
                    row["KyHieu"] = "Ký hiệu (Serial No): " + buyerInfo[4];
                    row["HinhThucThanhToan"] = "Hình thức thanh toán (Payment method): " + buyerInfo[5];
                }
                

                // Only the fourth piece is used. For "x |;| y |;| z |;| 0000123", So becomes "Số
                // (No.): 0000123"; fewer than four pieces leave So unset.
                string[] serverInfor = serverInfo.Split(new string[] { " |;| " }, StringSplitOptions.None);
                if (serverInfor.Length >= 4)
                {
                    row["So"] = "Số (No.): " + serverInfor[3];
                }
                

                // The amount is truncated to a whole number by the long cast, and DocTien is given
                // the literal word đồng rather than a currency code.
                row["NgayFormat"] = CommonLib.DateTimeToText(ngayHoaDon);
                row["TongSoTienBangChu"] = "Số tiền viết bằng chữ (In words): " + CommonLib.DocTien((long)(decimal)ds.Master_HoaDonBanLe_KhaiThue.Rows[0]["TongTienThanhToanNT"], "đồng");


                // Unlike the multi-rate invoice, lines are matched on their own ChungTuLienQuanID
                // equal to this voucher.
                cmd.CommandText = string.Format(
@"SELECT B.Ma MaHangHoa, B.Ten TenHang, A.Value1 SoLuong, B.DonViTinh, A.Value12 GiaBia, A.Value8 ChietKhau, A.Value6 DonGia, A.Value7 ThanhTien, A.CachDung 
FROM KhoanMucChungTu A JOIN VatTuHangHoa B ON A.VatTuHangHoa1ID = B.ID 
WHERE A.ChungTuLienQuanID = '{0}' 
ORDER BY A.ThuTuKhoanMucTrongChungTu ASC 
", this.ChungTuID);

                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Clear();
                // da still wraps the same cmd from the master fill, so this fill runs the new
                // detail text.
                da.Fill(ds.Detail_HoaDonBanLe);


                DataRow rowTTDN = ds.ThongTinDoanhNghiep.Rows[0];

                rowTTDN["TenDoanhNghiep"] = rowTTDN["TenDoanhNghiep"].ToString().ToUpper();
                if (DanhMucLogo.GetFirst() != null && DanhMucLogo.GetFirst().AnhLogo != null)
                    rowTTDN["AnhLogo"] = DanhMucLogo.GetFirst().AnhLogo;

                var rpt = new ReportTemplates.BanLe.HoaDonBanLe.XtraRpt_HoaDonBanLe_KhaiThue_HoGiaDinh();

                // With the margins warning off, DevExpress does not prompt when margins fall
                // outside the printable area.
                rpt.ShowPrintMarginsWarning = false;
                rpt.DataSource = ds;

                // Print sends the report to the default printer without a dialog; ShowPreview
                // opens the preview window.
                DevExpress.XtraReports.UI.ReportPrintTool tool = new DevExpress.XtraReports.UI.ReportPrintTool(rpt);
                if (!quaCrystalReport)
                {
                    tool.Print();
                }
                else
                {
                    
                    tool.ShowPreview();
                }

                return true;
            }

            catch (Exception x)
            {
                Trace.WriteLine(x.ToString());
                return false;
            }
            finally
            {
                cnn.Close();
                cnn = null;

            }
        }

        /// <summary>
        /// Builds a cash payment voucher from the given values in a hand-made one-row table. Null
        /// strings become "", an empty currency becomes VND and a zero rate becomes 1. SoTienQD is
        /// soTien at that rate.
        /// </summary>
        public void PrintPhieuChiTuHoaDonMua(string soPhieuChi, DateTime ngayPhieuChi, string soHieuTaiKhoanGhiCo, 
            string chiTietGhiNo, string soHieuTaiKhoanGhiNo, decimal soTien, 
            string maTienTe, decimal tyGia, string maDoiTuong, string tenNguoiNhanTien, string diaChiDoiTuong, string lyDo,  
            string soChungTuGoc)
        {
            // Company info is loaded by the stored procedure into a table named
            // ThongTinDoanhNghiep; the voucher row itself comes only from the parameters.
            DataSet ds = new DataSet();
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);

            SqlCommand cmd = cnn.CreateCommand();
            SqlDataAdapter da = null;

            cmd.CommandText = "Select_ThongTinDoanhNghiep2";
            cmd.CommandType = CommandType.StoredProcedure;
            da = new SqlDataAdapter(cmd);
            da.Fill(ds, "ThongTinDoanhNghiep");
            cnn.Close();

            // Columns added without a type are string columns, which the (string) casts further
            // down rely on; later steps look the table up by the name ChiTietPhieuChi.
            DataTable tbl = new DataTable("ChiTietPhieuChi");
            tbl.Columns.Add("Ngay", typeof(DateTime));
            tbl.Columns.Add("So");
            tbl.Columns.Add("TongSoChungTuGoc");
            tbl.Columns.Add("SoHieuChungTuGoc");
            tbl.Columns.Add("SoHieuTaiKhoanGhiCo");
            tbl.Columns.Add("SoHieuTaiKhoanGhiNo");
            tbl.Columns.Add("MaDoiTuong");
            tbl.Columns.Add("TenNguoiNhanTien");
            tbl.Columns.Add("DiaChiDoiTuong");
            tbl.Columns.Add("LyDo");
            tbl.Columns.Add("SoTienNT", typeof(decimal));
            tbl.Columns.Add("SoTienQD", typeof(decimal));
            tbl.Columns.Add("MaTienTe");
            tbl.Columns.Add("TyGia", typeof(decimal));
            tbl.Columns.Add("TenCongTy");
            tbl.Columns.Add("SoTienBangChu");
            tbl.Columns.Add("ChiTietGhiNo");




            DataRow row = tbl.NewRow();
            row["Ngay"] = ngayPhieuChi;
            row["So"] = soPhieuChi == null ? "" : soPhieuChi;
            row["TongSoChungTuGoc"] = "";
            row["SoHieuChungTuGoc"] = soChungTuGoc == null ? "" : soChungTuGoc; 
            row["SoHieuTaiKhoanGhiCo"] = soHieuTaiKhoanGhiCo == null ? "" : soHieuTaiKhoanGhiCo;
            row["SoHieuTaiKhoanGhiNo"] = soHieuTaiKhoanGhiNo == null ? "" : soHieuTaiKhoanGhiNo;
            row["MaDoiTuong"] = maDoiTuong == null ? "" : maDoiTuong;
            row["TenNguoiNhanTien"] = tenNguoiNhanTien == null ? "" : tenNguoiNhanTien;
            row["DiaChiDoiTuong"] = diaChiDoiTuong == null ? "" : diaChiDoiTuong;
            row["LyDo"] = lyDo == null ? "" : lyDo;
            row["SoTienNT"] = soTien;
            row["SoTienQD"] = soTien * (tyGia == 0 ? 1 : tyGia);
            row["MaTienTe"] = String.IsNullOrEmpty(maTienTe) ? "VND" : maTienTe;
            row["TyGia"] = tyGia == 0 ? 1 : tyGia;
            row["TenCongTy"] = "";
            row["SoTienBangChu"] = "";
            row["ChiTietGhiNo"] = chiTietGhiNo == null ? "" : chiTietGhiNo;


            tbl.Rows.Add(row);

            ds.Tables.Add(tbl);

            if (ds.Tables["ChiTietPhieuChi"].Rows.Count == 1)
            {
                // SoTienBangChu comes from CommonLib.DocTien, with SoTienNT truncated by the long
                // cast and the currency code, which is VND when none was given.
                ds.Tables["ChiTietPhieuChi"].Rows[0]["SoTienBangChu"] =
                    CommonLib.DocTien((long)(decimal)ds.Tables["ChiTietPhieuChi"].Rows[0]["SoTienNT"],
                    (string)ds.Tables["ChiTietPhieuChi"].Rows[0]["MaTienTe"]);

                foreach (DataRow ctpcRow in ds.Tables["ChiTietPhieuChi"].Rows)
                {
                    // Source document numbers are counted as commas plus one and padded to two
                    // digits below ten. "PN01,PN02,PN03" gives "03", twelve numbers give "12", and
                    // an empty string gives an empty count.
                    if ((string)ctpcRow["SoHieuChungTuGoc"] == "")
                    {
                        ctpcRow["TongSoChungTuGoc"] = "";
                    }
                    else
                    {
                        int count = 1;
                        string soChungTuGoc2 = (string)ctpcRow["SoHieuChungTuGoc"];
                        for (int i = 0; i < soChungTuGoc2.Length; i++)
                        {
                            if (soChungTuGoc2[i] == ',')
                                count++;
                        }
                        if (count < 10)
                            ctpcRow["TongSoChungTuGoc"] = "0" + count.ToString();
                        else
                            ctpcRow["TongSoChungTuGoc"] = count.ToString();
                    }

                    // The KHAITHUE formatting runs inside its own catch, so a failure there does
                    // not stop the voucher from being shown.
                    try
                    {
                        string chiTietTaiKhoanGhiNo = "";
                        CultureInfo cultureUs = CultureInfo.CreateSpecificCulture("el-GR");
                        // The debit and credit fields are rewritten as per-account amount lines
                        // only when the store name check for KHAITHUE passes.
                        if (DanhMucStore.CheckStoreName("KHAITHUE"))
                        {
                            string str = CommonLib.ConvertToString(ctpcRow["ChiTietGhiNo"]);
                            // ChiTietGhiNo is read as comma-separated account:amount pairs. A
                            // piece without a colon is skipped, and so is a piece that throws
                            // while converting or formatting. For "331:1500000,133:150000" the
                            // debit text becomes two lines. Each line holds the account, a colon
                            // and the amount formatted with "0,0", passed with width 15 to
                            // FormatCanhLePhai.
                            string[] str2 = str.Split(',');
                            if (str2.Length > 0)
                            {
                                foreach (string str3 in str2)
                                {
                                    string[] str4 = str3.Split(':');

                                    if (str4.Length > 1)
                                    {
                                        try
                                        {
                                            decimal tien = CommonLib.ConvertToDecimal(str4[1]);
                                            string strTien = CommonLib.FormatCanhLePhai(tien.ToString("0,0", cultureUs), 15);

                                            chiTietTaiKhoanGhiNo += string.Format("{0}: {1}\n", str4[0], strTien);
                                        }
                                        catch (Exception ex)
                                        { 
                                        }
                                    }

                                }


                            }
                            // The debit field is replaced outright, even when no pair survived and
                            // the text is empty.
                            ctpcRow["SoHieuTaiKhoanGhiNo"] = chiTietTaiKhoanGhiNo;
                            // The credit account keeps its number and gets SoTienQD appended after
                            // a colon, formatted the same way as the debit amounts.
                            ctpcRow["SoHieuTaiKhoanGhiCo"] = ctpcRow["SoHieuTaiKhoanGhiCo"] + ": " + 
                                CommonLib.FormatCanhLePhai(CommonLib.ConvertToDecimal(ctpcRow["SoTienQD"]).ToString("0,0", cultureUs), 15);

                        }
                    }
                    catch (Exception ex)
                    {

                    }
                }
            }

            


            // The DataSet, with company info and the single voucher row, is bound to RptPhieuChi
            // and shown in a non-modal preview form.
            ReportTemplates.QuanLyQuy.PhieuChi.RptPhieuChi rpt = new ReportTemplates.QuanLyQuy.PhieuChi.RptPhieuChi();
            rpt.SetDataSource(ds);

            FrmPrintReport frmPrint = new FrmPrintReport(rpt, "Phiếu chi");
            frmPrint.Show();
        }

        /// <summary>
        /// Hands the voucher's own date, ID, party, two accounts, currency, actual rate, amount and
        /// description to ButToan.InsertToDB with the caller's command; the fourth argument is
        /// always Guid.Empty.
        /// </summary>
        private void GhiSoButToanPhieuNhapKho(SqlCommand cmd)
        {
            ButToan.InsertToDB(cmd, Ngay, ChungTuID, Guid.Empty, DoiTuongNghiepVu1ID, TaiKhoan1ID, TaiKhoan2ID,
                TienTeID, TyGiaThucTe, SoTienNT, DienGiai);
        }

        #endregion
    }

    
}
