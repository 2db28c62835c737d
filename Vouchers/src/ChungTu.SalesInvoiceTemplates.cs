/*
 * Loads a sales invoice from SQL Server into a typed DsHoaDonBanHang dataset and shows it in a
 * Crystal Reports layout inside a FrmPrintReport window. Each public method runs in the same
 * order: business info into ThongTinDoanhNghiep, the header into ChiTietHoaDonBanHang, line items
 * into KhoanMucHoaDonBanHang, the creating user into User, and then a report bound to the whole
 * dataset. One SqlCommand is reused for every query, so its CommandText, CommandType and
 * Parameters must be reset before each Fill. The methods differ in their queries, in which id they
 * key on, in what they compute onto header row 0, and in the layout they pick. Any failure is
 * written to Trace, and the caller sees only a false return.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using System.Data.SqlClient;
using GeneralLibs;

namespace Vouchers
{
    public partial class ChungTu
    {
        /// <summary>
        /// Hóa đơn bán hàng - Khai Thuế
        /// </summary>
        /// <returns></returns>
        public bool PrintChungTuHoaDonBanHang_KhaiThue()
        {
            // An empty id returns false before any connection object is created. The other methods
            // guard the same way, and the last one checks ChungTuGocID instead.
            if (this.ChungTuID == Guid.Empty)
                return false;
            // The connection is never opened explicitly. SqlDataAdapter.Fill opens a closed
            // connection for its own call and closes it again, so each Fill below opens and closes
            // separately, and the Close in finally does nothing when the connection is already
            // closed.
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                // All four queries share this one command. Each SqlDataAdapter below wraps the
                // same command, so the text, type and parameters it holds at the moment of Fill
                // decide what runs.
                SqlCommand cmd = conn.CreateCommand();
                SqlDataAdapter da = null;

                ReportTemplates.BanHang.HoaDonBanHang.DsHoaDonBanHang ds = new ReportTemplates.BanHang.HoaDonBanHang.DsHoaDonBanHang();

                // Cross-joins five single-column subqueries over Config to produce one row with
                // five columns. If any key is missing from Config, its subquery is empty and the
                // whole product has zero rows. If a key appears twice, the row count doubles. The
                // branches below read ThongTinDoanhNghiep.Rows[0], so zero rows throws and ends in
                // the catch.
                cmd.CommandText = string.Format(@"SELECT TenDoanhNghiep.*, DiaChi.*, DienThoai.*, MaSoThue.*, SoTaiKhoan.* 
FROM  
(SELECT GiaTri AS TenDoanhNghiep FROM Config WHERE Ma = N'TenDoanhNghiep') TenDoanhNghiep, 
(SELECT GiaTri AS DiaChi FROM Config WHERE Ma = N'DiaChi') DiaChi, 
(SELECT GiaTri AS DienThoai FROM Config WHERE Ma = N'DienThoai') DienThoai, 
(SELECT GiaTri AS MaSoThue FROM Config WHERE Ma = N'MaSoThue') MaSoThue, 
(SELECT GiaTri AS SoTaiKhoan FROM Config WHERE Ma = N'SoTaiKhoan') SoTaiKhoan 
");
                cmd.CommandType = CommandType.Text;

                da = new SqlDataAdapter(cmd);
                da.Fill(ds.ThongTinDoanhNghiep);

                // Reads the invoice header for this voucher. The INNER JOIN to CT yields one row
                // per voucher whose ChungTuGocID equals this ChungTuID, and the warehouse name
                // comes from that row's Kho1ID. No such voucher means no header rows; several mean
                // several rows, of which only Rows[0] is used. TongSoTienBangChu starts as an
                // empty placeholder that is filled afterwards, and the two QD totals are returned
                // as nvarchar text.
                cmd.CommandText = string.Format(@"SELECT A.Text1 KyHieuHoaDon, A.So SoHieuHoaDon, A.Ngay, A.TenNguoiThucHien AS TenKH,E.Ten Kho, A.DoiTuongNghiepVu1ID ,B.Ma AS MaKH, B.DiaChi AS DiaChiKH, B.MaSoThue AS MaSoThueKH, 
	B.SoTaiKhoan, C.Ma MaTienTe, A.TyGiaThucTe TyGia, A.DienGiai, 
	D.MucThueSuat*100 AS MucThueSuat , A.Value1 TienHangNT, A.Value2 TienHangQD, A.Value8 TongChietKhau, A.Value7 TienVatNT, CAST(A.Value4 AS nvarchar) AS TienVatQD, 
	A.SoTienNT TongTienThanhToanNT, CAST(A.SoTienQD AS nvarchar) AS TongTienThanhToanQD, A.Value9 TienTraTruoc, A.Value10 SoNoCu, A.Value12 SoNoMoi,  
	N'' AS TongSoTienBangChu, F.Ten PhuongThucThanhToan 
	, F.Ten PhuongThucThanhToan 
FROM ChungTu A INNER JOIN ChungTu CT ON A.ChungTuID = CT.ChungTuGocID 
		INNER JOIN DoiTuongNghiepVu B On A.DoiTuongNghiepVu1ID = B.ID  
		LEFT JOIN TienTe C On A.TienTeID = C.ID  
		LEFT JOIN ThueSuat D ON A.ThueSuat1ID = D.ID 
		INNER JOIN Kho E ON E.ID = CT.Kho1ID 
		LEFT JOIN PhuongThucThanhToanBanHang F ON F.ID = A.PhuongThucThanhToanMuaBanHangID 
WHERE A.ChungTuID = '{0}' 
", this.ChungTuID);
                cmd.CommandType = CommandType.Text;

                da = new SqlDataAdapter(cmd);
                da.Fill(ds.ChiTietHoaDonBanHang);

                // The decimal-to-long cast truncates toward zero, so 1250000.75 becomes 1250000.
                // The currency argument is the literal "VND" here, while the other methods pass
                // the row's MaTienTe. An empty header table makes Rows[0] throw, which lands in
                // the catch and returns false.
                ds.ChiTietHoaDonBanHang.Rows[0]["TongSoTienBangChu"] = CommonLib.DocTien((long)(decimal)ds.ChiTietHoaDonBanHang.Rows[0]["TongTienThanhToanNT"], "VND");

                // Selects the line items of every voucher whose ChungTuGocID is this voucher, in
                // ThuTuKhoanMucTrongChungTu order. In this query Value4/Value5 become
                // DonGiaThanhToan/ThanhTienThanhToan. TienVAT is Value5 minus Value7 with nulls
                // read as 0, for example 110000 - 100000 = 10000. The tax-bucket loop below reads
                // VAT, ThanhTienChuaThue and ThanhTienThanhToan from these rows.
                string sql = string.Format(@"SELECT B.Ma, B.Ten, B.DonViTinh,  CONVERT( nvarchar(100), B.HeSoInMaVach) + N'/Hộp' QuyCachDongGoi, 
   A.Value1 SoLuong, A.Value2 DonGia, A.Value3 ThanhTien, 
	A.Value4 DonGiaThanhToan, A.Value5 ThanhTienThanhToan, 
   ISNULL(A.Value5, 0) - ISNULL(A.Value7, 0) TienVAT, 
	A.Value8 ChietKhau, A.Value12 DonGiaBanLe, A.Value13 ThanhTienBanLe, A.Text1 GhiChu, A.DateExpire HanSuDung, 
	A.Value6 DonGiaChuaThue, A.Value7 ThanhTienChuaThue, A.Value10 VAT, A.SoLo 
FROM KhoanMucChungTu A INNER JOIN VatTuHangHoa B On A.VatTuHangHoa1ID = B.ID  
						INNER JOIN ChungTu C On A.ChungTuID = C.ChungTuID	 
WHERE C.ChungTuGocID = '{0}' 
ORDER BY A.ThuTuKhoanMucTrongChungTu ASC 
", this.ChungTuID);

                cmd.CommandText = sql;
                cmd.CommandType = CommandType.Text;

                da = new SqlDataAdapter(cmd);
                da.Fill(ds.KhoanMucHoaDonBanHang);

                // Switches the shared command to a stored procedure. Parameters.Clear leaves
                // @ChungTuID as its only parameter.
                cmd.CommandText = "Select_UserCreateChungTu";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", this.ChungTuID);
                da = new SqlDataAdapter(cmd);
                da.Fill(ds.User);

                // Layout is chosen by a substring of the upper-cased store name. Any name
                // containing "WELLEREN" takes this branch first, before the FENVIZA check is
                // reached.
                if (Lists.DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
                {
                    // Both rows are assumed to exist. An empty ThongTinDoanhNghiep or
                    // ChiTietHoaDonBanHang table throws here and the method returns false.
                    DataRow drt = ds.ThongTinDoanhNghiep.Rows[0];
                    DataRow dr = ds.ChiTietHoaDonBanHang.Rows[0];

                    Lists.TaiKhoan tkt = Lists.DanhMucTaiKhoan.Instance.GetBySoHieu("131");
                    Guid DoiTuongID = (Guid)dr["DoiTuongNghiepVu1ID"];
                    // d1 and d2 are computed at the invoice's Ngay minus one minute, and d3 and d4
                    // further down at Ngay plus one minute, so the two pairs bracket the invoice's
                    // own timestamp for this customer on accounts "131" and "331".
                    Lists.SoDuTheoDoiTuong d1 = Lists.SoDuTheoDoiTuong.CalculateFromDB(((DateTime)dr["Ngay"]).AddMinutes(-1), ((Lists.DoiTuong)Lists.DanhMucTaiKhoan.Instance.GetBySoHieu("131")).ID, DoiTuongID);
                    Lists.SoDuTheoDoiTuong d2 = Lists.SoDuTheoDoiTuong.CalculateFromDB(((DateTime)dr["Ngay"]).AddMinutes(-1), ((Lists.DoiTuong)Lists.DanhMucTaiKhoan.Instance.GetBySoHieu("331")).ID, DoiTuongID);
                    // soNoCu nets the two accounts. "131" counts debit minus credit, "331" counts
                    // credit minus debit, and the second is subtracted from the first. Example: d1
                    // DuNo 500000 and DuCo 200000 gives 300000; d2 DuCo 50000 and DuNo 0 gives
                    // 50000; soNoCu = 250000.
                    decimal NoCu131 = d1.DuNo - d1.DuCo;
                    decimal NoCu331 = d2.DuCo - d2.DuNo;
                    decimal soNoCu = NoCu131 - NoCu331;

                    Lists.SoDuTheoDoiTuong d3 = Lists.SoDuTheoDoiTuong.CalculateFromDB(((DateTime)dr["Ngay"]).AddMinutes(1), ((Lists.DoiTuong)Lists.DanhMucTaiKhoan.Instance.GetBySoHieu("131")).ID, DoiTuongID);
                    Lists.SoDuTheoDoiTuong d4 = Lists.SoDuTheoDoiTuong.CalculateFromDB(((DateTime)dr["Ngay"]).AddMinutes(1), ((Lists.DoiTuong)Lists.DanhMucTaiKhoan.Instance.GetBySoHieu("331")).ID, DoiTuongID);
                    decimal NoCu1312 = d3.DuNo - d3.DuCo;
                    decimal NoCu3312 = d4.DuCo - d4.DuNo;
                    // Applies the same netting after the invoice, then subtracts the prepaid
                    // TienTraTruoc. Example: 1300000 - 50000 - 200000 = 1050000. A DBNull
                    // TienTraTruoc makes the decimal cast throw and ends in the catch.
                    decimal soNoMoi = NoCu1312 - NoCu3312 - (decimal)dr["TienTraTruoc"];

                    // These overwrite the SoNoCu and SoNoMoi values that the header query read
                    // from Value10 and Value12.
                    dr["SoNoCu"] = soNoCu;
                    dr["SoNoMoi"] = soNoMoi;
                    // In this branch TongSoTienBangChu is replaced with words for SoNoMoi, wrapped
                    // in parentheses, instead of the invoice total set earlier. Convert.ToInt64
                    // rounds half to even, so 1050000.5 becomes 1050000 and 1050001.5 becomes
                    // 1050002. A DBNull MaTienTe makes the string cast throw.
                    dr["TongSoTienBangChu"] = "(" + CommonLib.DocTien(Convert.ToInt64(dr["SoNoMoi"]), (string)dr["MaTienTe"]) + ")";

                    // Upper-cases the business name in the dataset only; nothing is written back
                    // to Config.
                    drt["TenDoanhNghiep"] = drt["TenDoanhNghiep"].ToString().ToUpper();
                    // GetFirst is called up to three times. The logo is copied only when a first
                    // entry exists and its AnhLogo is non-null; otherwise the AnhLogo column is
                    // left unset.
                    if (Lists.DanhMucLogo.GetFirst() != null && Lists.DanhMucLogo.GetFirst().AnhLogo != null)
                        drt["AnhLogo"] = Lists.DanhMucLogo.GetFirst().AnhLogo;

                    // The report is bound to the whole dataset and shown non-modally. Show returns
                    // at once, so the true returned below means the window opened, not that
                    // anything was printed.
                    ReportTemplates.BanHang.HoaDonBanHang.RptPrintHoaDon_WelleRen1 rcdt = new ReportTemplates.BanHang.HoaDonBanHang.RptPrintHoaDon_WelleRen1();
                    rcdt.SetDataSource(ds);
                    ReportTemplates.FrmPrintReport frm = new ReportTemplates.FrmPrintReport(rcdt, "In hóa đơn bán");
                    frm.Show();
                }
                else if (Lists.DanhMucStore.CurrentStoreNameUpper().Contains("FENVIZA"))
                {
                    // This branch does no debt calculation, so SoNoCu and SoNoMoi keep the values
                    // from the header query.
                    DataRow drt = ds.ThongTinDoanhNghiep.Rows[0];
                    DataRow dr = ds.ChiTietHoaDonBanHang.Rows[0];

                    drt["TenDoanhNghiep"] = drt["TenDoanhNghiep"].ToString().ToUpper();
                    if (Lists.DanhMucLogo.GetFirst() != null && Lists.DanhMucLogo.GetFirst().AnhLogo != null)
                        drt["AnhLogo"] = Lists.DanhMucLogo.GetFirst().AnhLogo;

                    // Only the exact name "FENVIZAKHAITHUE" gets the VAT breakdown. Any other
                    // name that contains FENVIZA uses the plain FenviZa layout.
                    if (Lists.DanhMucStore.CurrentStoreNameUpper().Equals("FENVIZAKHAITHUE"))
                    {
                        decimal TienHangKhongThue = 0;
                        decimal TienHangThue5 = 0;
                        decimal TienHangThue8 = 0;
                        decimal TienHangThue10 = 0;
                        decimal Thue5 = 0;
                        decimal Thue8 = 0;
                        decimal Thue10 = 0;
                        decimal TienVAT = 0;
                        decimal TongTienHangChuaThue = 0;
                        // Buckets each line item by its VAT value of 0, 5, 8 or 10. The base
                        // amount is ThanhTienChuaThue, and the tax is ThanhTienThanhToan minus
                        // ThanhTienChuaThue. Example: a row with VAT 8, 100000 before tax and
                        // 108000 paid adds 100000 to TienHangThue8 and 8000 to Thue8. A row with
                        // any other VAT value, say 7, lands in no bucket and in neither total.
                        foreach (DataRow drr in ds.KhoanMucHoaDonBanHang.Rows)
                        {
                            if (CommonLib.ConvertToDecimal(drr["VAT"]) == 0)
                            {
                                TienHangKhongThue += CommonLib.ConvertToDecimal(drr["ThanhTienChuaThue"]);
                            }
                            else if (CommonLib.ConvertToDecimal(drr["VAT"]) == 5)
                            {
                                TienHangThue5 += CommonLib.ConvertToDecimal(drr["ThanhTienChuaThue"]);
                                Thue5 += CommonLib.ConvertToDecimal(drr["ThanhTienThanhToan"]) - CommonLib.ConvertToDecimal(drr["ThanhTienChuaThue"]);
                            }
                            else if (CommonLib.ConvertToDecimal(drr["VAT"]) == 8)
                            {
                                TienHangThue8 += CommonLib.ConvertToDecimal(drr["ThanhTienChuaThue"]);
                                Thue8 += CommonLib.ConvertToDecimal(drr["ThanhTienThanhToan"]) - CommonLib.ConvertToDecimal(drr["ThanhTienChuaThue"]);
                            }
                            else if (CommonLib.ConvertToDecimal(drr["VAT"]) == 10)
                            {
                                TienHangThue10 += CommonLib.ConvertToDecimal(drr["ThanhTienChuaThue"]);
                                Thue10 += CommonLib.ConvertToDecimal(drr["ThanhTienThanhToan"]) - CommonLib.ConvertToDecimal(drr["ThanhTienChuaThue"]);
                            }
                        }
                        // Both totals are sums of the buckets, so they match the line-item totals
                        // only when every row carries one of the four rates.
                        TongTienHangChuaThue = TienHangKhongThue + TienHangThue5 + TienHangThue8 + TienHangThue10;
                        TienVAT = Thue5 + Thue8 + Thue10;
                        // Only header row 0 receives these totals; any further header rows keep
                        // their defaults.
                        ds.ChiTietHoaDonBanHang.Rows[0]["TienHangKhongThue"] = TienHangKhongThue;
                        ds.ChiTietHoaDonBanHang.Rows[0]["TienHangThue5"] = TienHangThue5;
                        ds.ChiTietHoaDonBanHang.Rows[0]["TienHangThue8"] = TienHangThue8;
                        ds.ChiTietHoaDonBanHang.Rows[0]["TienHangThue10"] = TienHangThue10;
                        ds.ChiTietHoaDonBanHang.Rows[0]["Thue5"] = Thue5;
                        ds.ChiTietHoaDonBanHang.Rows[0]["Thue8"] = Thue8;
                        ds.ChiTietHoaDonBanHang.Rows[0]["Thue10"] = Thue10;
                        ds.ChiTietHoaDonBanHang.Rows[0]["TongTienVAT"] = TienVAT;
                        ds.ChiTietHoaDonBanHang.Rows[0]["TongTienHangChuaThue"] = TongTienHangChuaThue;
                        ReportTemplates.BanHang.HoaDonBanHang.RptPrintHoaDon_TinhThue rcdt = new ReportTemplates.BanHang.HoaDonBanHang.RptPrintHoaDon_TinhThue();
                        rcdt.SetDataSource(ds);
                        ReportTemplates.FrmPrintReport frm = new ReportTemplates.FrmPrintReport(rcdt, "In hóa đơn bán - mẫu có thuế");
                        frm.Show();
                    }
                    else
                    {
                        // This layout is used when the store name contains the second substring
                        // but is not exactly the tax-layout name. No totals are computed beyond
                        // those in the header.
                        ReportTemplates.BanHang.HoaDonBanHang.RptPrintHoaDon_FenviZa rcdt = new ReportTemplates.BanHang.HoaDonBanHang.RptPrintHoaDon_FenviZa();
                        rcdt.SetDataSource(ds);
                        ReportTemplates.FrmPrintReport frm = new ReportTemplates.FrmPrintReport(rcdt, "In hóa đơn bán");
                        frm.Show();
                    }
                }
                else
                {
                    // Store names matching neither substring get the default layout, with the
                    // dataset as loaded except for TongSoTienBangChu.
                    ReportTemplates.BanHang.HoaDonBanHang.RptPrintHoaDon rcdt = new ReportTemplates.BanHang.HoaDonBanHang.RptPrintHoaDon();
                    rcdt.SetDataSource(ds);
                    ReportTemplates.FrmPrintReport frm = new ReportTemplates.FrmPrintReport(rcdt, "In hóa đơn bán");
                    frm.Show();
                }
                // Reached after the form is shown, whichever branch ran.
                return true;
            }
            catch (Exception ex)
            {
                // Any exception from a query, a missing row, a cast or report construction is only
                // traced. The caller receives false, and no message is shown.
                System.Diagnostics.Trace.WriteLine(ex.ToString());
                return false;
            }
            finally
            {
                // Runs on both the success and the failure path. Setting the local to null has no
                // effect outside this method.
                conn.Close();
                conn = null;
            }
        }

        /// <summary>
        /// Hóa đơn bán hàng - mẫu có giá bán lẻ
        /// </summary>
        /// <returns></returns>
        public bool PrintChungTuHoaDonBanHang_MauCoGiaBanLe()
        {
            // Same guard as above. This variant loads the business info and the header through
            // stored procedures rather than inline SQL.
            if (this.ChungTuID == Guid.Empty)
                return false;
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                SqlCommand cmd = conn.CreateCommand();
                SqlDataAdapter da = null;
                ReportTemplates.BanHang.HoaDonBanHang.DsHoaDonBanHang ds = new ReportTemplates.BanHang.HoaDonBanHang.DsHoaDonBanHang();

                cmd.CommandText = "Select_ThongTinDoanhNghiep2";
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.Fill(ds.ThongTinDoanhNghiep);

                cmd.CommandText = "Select_ChiTietHoaDonBanHang";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", this.ChungTuID);
                da = new SqlDataAdapter(cmd);
                da.Fill(ds.ChiTietHoaDonBanHang);

                // The currency comes from the header's own MaTienTe, so a DBNull there makes the
                // string cast throw and the method returns false. The amount truncates toward
                // zero, so 99999.9 becomes 99999.
                ds.ChiTietHoaDonBanHang.Rows[0]["TongSoTienBangChu"] = CommonLib.DocTien((long)(decimal)ds.ChiTietHoaDonBanHang.Rows[0]["TongTienThanhToanNT"], (string)ds.ChiTietHoaDonBanHang.Rows[0]["MaTienTe"]);

                // This query maps Value6/Value7 to DonGiaThanhToan/ThanhTienThanhToan, where the
                // first method uses Value4/Value5. It adds HanSuDung and SoLo and selects no VAT
                // columns.
                string sql = string.Format(@"SELECT B.Ma, B.Ten, B.DonViTinh,  CONVERT( nvarchar(100), B.HeSoInMaVach) + N'/Hộp' QuyCachDongGoi, 
   A.Value1 SoLuong, A.Value2 DonGia, A.Value3 ThanhTien, 
	A.Value6 DonGiaThanhToan, A.Value7 ThanhTienThanhToan, 
	A.Value8 ChietKhau, A.Value12 DonGiaBanLe, A.Value13 ThanhTienBanLe, A.DateExpire HanSuDung, A.SoLo 
FROM KhoanMucChungTu A INNER JOIN VatTuHangHoa B On A.VatTuHangHoa1ID = B.ID  
						INNER JOIN ChungTu C On A.ChungTuID = C.ChungTuID	 
WHERE C.ChungTuGocID = '{0}' 
ORDER BY A.ThuTuKhoanMucTrongChungTu ASC 
", this.ChungTuID);
                cmd.CommandText = sql;
                cmd.CommandType = CommandType.Text;

                da = new SqlDataAdapter(cmd);
                da.Fill(ds.KhoanMucHoaDonBanHang);

                // Clear removes the @ChungTuID added for the header procedure before the same name
                // is added again to the shared command.
                cmd.CommandText = "Select_UserCreateChungTu";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", this.ChungTuID);
                da = new SqlDataAdapter(cmd);
                da.Fill(ds.User);

                {
                    // This is the only layout here; there is no store-name branching.
                    ReportTemplates.BanHang.HoaDonBanHang.RptPrintHoaDon_FenviZaMau2 rcdt = new ReportTemplates.BanHang.HoaDonBanHang.RptPrintHoaDon_FenviZaMau2();
                    rcdt.SetDataSource(ds);
                    ReportTemplates.FrmPrintReport frm = new ReportTemplates.FrmPrintReport(rcdt, "In hóa đơn bán");
                    frm.Show();
                }

                return true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.ToString());
                return false;
            }
            finally
            {
                conn.Close();
                conn = null;
            }
        }

        /// <summary>
        /// Loads the same four tables as PrintChungTuHoaDonBanHang_MauCoGiaBanLe, but its line-item
        /// query has no HanSuDung or SoLo, and it shows RptPrintHoaDonBanHangMauPhu. It returns
        /// false on an empty ChungTuID or on any exception.
        /// </summary>
        public bool PrintChungTuHoaDonBanHang_MauPhu()
        {
            if (this.ChungTuID == Guid.Empty)
                return false;
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                SqlCommand cmd = conn.CreateCommand();
                SqlDataAdapter da = null;
                ReportTemplates.BanHang.HoaDonBanHang.DsHoaDonBanHang ds = new ReportTemplates.BanHang.HoaDonBanHang.DsHoaDonBanHang();

                cmd.CommandText = "Select_ThongTinDoanhNghiep2";
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.Fill(ds.ThongTinDoanhNghiep);

                cmd.CommandText = "Select_ChiTietHoaDonBanHang";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", this.ChungTuID);
                da = new SqlDataAdapter(cmd);
                da.Fill(ds.ChiTietHoaDonBanHang);

                // The words are built from the header's own TongTienThanhToanNT and MaTienTe, with
                // the amount truncated to a whole number before the call.
                ds.ChiTietHoaDonBanHang.Rows[0]["TongSoTienBangChu"] = CommonLib.DocTien((long)(decimal)ds.ChiTietHoaDonBanHang.Rows[0]["TongTienThanhToanNT"], (string)ds.ChiTietHoaDonBanHang.Rows[0]["MaTienTe"]);

                // Selects the retail-price columns DonGiaBanLe and ThanhTienBanLe, with no expiry
                // or lot columns, for the child vouchers of this one.
                string sql = string.Format(@"SELECT B.Ma, B.Ten, B.DonViTinh,  CONVERT( nvarchar(100), B.HeSoInMaVach) + N'/Hộp' QuyCachDongGoi, 
   A.Value1 SoLuong, A.Value2 DonGia, A.Value3 ThanhTien, 
	A.Value6 DonGiaThanhToan, A.Value7 ThanhTienThanhToan, 
	A.Value8 ChietKhau, A.Value12 DonGiaBanLe, A.Value13 ThanhTienBanLe 
FROM KhoanMucChungTu A INNER JOIN VatTuHangHoa B On A.VatTuHangHoa1ID = B.ID  
						INNER JOIN ChungTu C On A.ChungTuID = C.ChungTuID	 
WHERE C.ChungTuGocID = '{0}' 
ORDER BY A.ThuTuKhoanMucTrongChungTu ASC 
", this.ChungTuID);
                cmd.CommandText = sql;
                cmd.CommandType = CommandType.Text;

                da = new SqlDataAdapter(cmd);
                da.Fill(ds.KhoanMucHoaDonBanHang);

                cmd.CommandText = "Select_UserCreateChungTu";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                // Re-adding @ChungTuID after Clear keeps exactly one parameter on the command for
                // the user lookup.
                cmd.Parameters.AddWithValue("@ChungTuID", this.ChungTuID);
                da = new SqlDataAdapter(cmd);
                da.Fill(ds.User);

                {
                    ReportTemplates.BanHang.HoaDonBanHang.RptPrintHoaDonBanHangMauPhu rcdt = new ReportTemplates.BanHang.HoaDonBanHang.RptPrintHoaDonBanHangMauPhu();
                    rcdt.SetDataSource(ds);
                    ReportTemplates.FrmPrintReport frm = new ReportTemplates.FrmPrintReport(rcdt, "In hóa đơn bán");
                    frm.Show();
                }

                return true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.ToString());
                return false;
            }
            finally
            {
                conn.Close();
                conn = null;
            }
        }

        /// <summary>
        /// Runs the same queries in the same order and shows the same layout as
        /// PrintChungTuHoaDonBanHang_MauPhu; the two differ only in name.
        /// </summary>
        public bool PrintChungTuHoaDonBanHangMauPhu()
        {
            if (this.ChungTuID == Guid.Empty)
                return false;
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                SqlCommand cmd = conn.CreateCommand();
                SqlDataAdapter da = null;
                ReportTemplates.BanHang.HoaDonBanHang.DsHoaDonBanHang ds = new ReportTemplates.BanHang.HoaDonBanHang.DsHoaDonBanHang();

                cmd.CommandText = "Select_ThongTinDoanhNghiep2";
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.Fill(ds.ThongTinDoanhNghiep);

                cmd.CommandText = "Select_ChiTietHoaDonBanHang";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", this.ChungTuID);
                da = new SqlDataAdapter(cmd);
                da.Fill(ds.ChiTietHoaDonBanHang);

                // Throws, and so returns false, if the header procedure returned no row or a
                // DBNull total or currency.
                ds.ChiTietHoaDonBanHang.Rows[0]["TongSoTienBangChu"] = CommonLib.DocTien((long)(decimal)ds.ChiTietHoaDonBanHang.Rows[0]["TongTienThanhToanNT"], (string)ds.ChiTietHoaDonBanHang.Rows[0]["MaTienTe"]);

                string sql = string.Format(@"SELECT B.Ma, B.Ten, B.DonViTinh,  CONVERT( nvarchar(100), B.HeSoInMaVach) + N'/Hộp' QuyCachDongGoi, 
   A.Value1 SoLuong, A.Value2 DonGia, A.Value3 ThanhTien, 
	A.Value6 DonGiaThanhToan, A.Value7 ThanhTienThanhToan, 
	A.Value8 ChietKhau, A.Value12 DonGiaBanLe, A.Value13 ThanhTienBanLe 
FROM KhoanMucChungTu A INNER JOIN VatTuHangHoa B On A.VatTuHangHoa1ID = B.ID  
						INNER JOIN ChungTu C On A.ChungTuID = C.ChungTuID	 
WHERE C.ChungTuGocID = '{0}' 
ORDER BY A.ThuTuKhoanMucTrongChungTu ASC 
", this.ChungTuID);
                cmd.CommandText = sql;
                cmd.CommandType = CommandType.Text;

                da = new SqlDataAdapter(cmd);
                da.Fill(ds.KhoanMucHoaDonBanHang);

                cmd.CommandText = "Select_UserCreateChungTu";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", this.ChungTuID);
                da = new SqlDataAdapter(cmd);
                da.Fill(ds.User);

                {
                    ReportTemplates.BanHang.HoaDonBanHang.RptPrintHoaDonBanHangMauPhu rcdt = new ReportTemplates.BanHang.HoaDonBanHang.RptPrintHoaDonBanHangMauPhu();
                    rcdt.SetDataSource(ds);
                    ReportTemplates.FrmPrintReport frm = new ReportTemplates.FrmPrintReport(rcdt, "In hóa đơn bán");
                    frm.Show();
                }

                return true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.ToString());
                return false;
            }
            finally
            {
                conn.Close();
                conn = null;
            }
        }

        /// <summary>
        /// Shows the same auxiliary layout but keys every query on this voucher's ChungTuGocID
        /// rather than its ChungTuID. An empty ChungTuGocID returns false.
        /// </summary>
        public bool PrintChungTuHoaDonBanHangMauPhuTuPhieuXuatKho()
        {
            if (this.ChungTuGocID == Guid.Empty)
                return false;
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                SqlCommand cmd = conn.CreateCommand();
                SqlDataAdapter da = null;
                ReportTemplates.BanHang.HoaDonBanHang.DsHoaDonBanHang ds = new ReportTemplates.BanHang.HoaDonBanHang.DsHoaDonBanHang();

                cmd.CommandText = "Select_ThongTinDoanhNghiep2";
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.Fill(ds.ThongTinDoanhNghiep);

                // The header, the creating user and the line-item query below are all keyed on
                // ChungTuGocID.
                cmd.CommandText = "Select_ChiTietHoaDonBanHang";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", this.ChungTuGocID);
                da = new SqlDataAdapter(cmd);
                da.Fill(ds.ChiTietHoaDonBanHang);

                // The WHERE on C.ChungTuGocID receives ChungTuGocID here, so it matches vouchers
                // whose own ChungTuGocID equals this voucher's ChungTuGocID.
                string sql = string.Format(@"SELECT B.Ma, B.Ten, B.DonViTinh,  CONVERT( nvarchar(100), B.HeSoInMaVach) + N'/Hộp' QuyCachDongGoi, 
   A.Value1 SoLuong, A.Value2 DonGia, A.Value3 ThanhTien, 
	A.Value6 DonGiaThanhToan, A.Value7 ThanhTienThanhToan, 
	A.Value8 ChietKhau, A.Value12 DonGiaBanLe, A.Value13 ThanhTienBanLe 
FROM KhoanMucChungTu A INNER JOIN VatTuHangHoa B On A.VatTuHangHoa1ID = B.ID  
						INNER JOIN ChungTu C On A.ChungTuID = C.ChungTuID	 
WHERE C.ChungTuGocID = '{0}' 
ORDER BY A.ThuTuKhoanMucTrongChungTu ASC 
", this.ChungTuGocID);
                cmd.CommandText = sql;
                cmd.CommandType = CommandType.Text;

                da = new SqlDataAdapter(cmd);
                da.Fill(ds.KhoanMucHoaDonBanHang);

                // The words here describe the sum of ThanhTienBanLe over the loaded items rather
                // than the header's TongTienThanhToanNT. This step therefore has to stay below the
                // line-item Fill above.
                long total = 0;
                foreach (DataRow r in ds.KhoanMucHoaDonBanHang.Rows)
                {
                    try
                    {
                        // Convert.ToInt64 rounds each value half to even before summing. A DBNull
                        // or unconvertible value throws and is swallowed, so that row adds
                        // nothing. Example: 12000, DBNull and 5000.6 give 12000 + 0 + 5001 =
                        // 17001.
                        total += Convert.ToInt64(r["ThanhTienBanLe"]);
                    }
                    catch (Exception)
                    { }
                }
                // Rows[0] throws if the header procedure returned no row, which ends in the outer
                // catch. Unlike the sum, this step is not wrapped in its own try.
                ds.ChiTietHoaDonBanHang.Rows[0]["TongSoTienBangChu"] = CommonLib.DocTien(total, (string)ds.ChiTietHoaDonBanHang.Rows[0]["MaTienTe"]);

                cmd.CommandText = "Select_UserCreateChungTu";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", this.ChungTuGocID);
                da = new SqlDataAdapter(cmd);
                da.Fill(ds.User);

                {
                    // Uses the same layout as the two previous methods. Only the keying id and the
                    // total behind the words differ.
                    ReportTemplates.BanHang.HoaDonBanHang.RptPrintHoaDonBanHangMauPhu rcdt = new ReportTemplates.BanHang.HoaDonBanHang.RptPrintHoaDonBanHangMauPhu();
                    rcdt.SetDataSource(ds);
                    ReportTemplates.FrmPrintReport frm = new ReportTemplates.FrmPrintReport(rcdt, "In hóa đơn bán");
                    frm.Show();
                }

                return true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.ToString());
                return false;
            }
            finally
            {
                conn.Close();
                conn = null;
            }
        }
    }
}
