/*
 * Builds and prints a retail sale invoice for the current voucher (ChungTuID) from two entry
 * points of the partial ChungTu class. Each method fills one typed DsHoaDonBanLe dataset in a
 * fixed order: business info from a stored procedure, then one master row, then the detail rows,
 * then the creating user. All of these fills go through one SqlCommand whose text, type and
 * parameters are swapped between fills. Master fields are adjusted in place before the whole
 * dataset is bound to a Crystal Reports or DevExpress layout, which is chosen by store name or by
 * default printer. The quaCrystalReport flag picks preview or direct printing, and any exception
 * is shown in a message box and makes the result false.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Data.SqlClient;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GeneralLibs;

using System.Drawing;

using QRCoder;
using Lists;
using ReportTemplates;
using ReportTemplates.BanLe.HoaDonBanLe;
using System.Drawing.Printing;

namespace Vouchers
{
    public partial class ChungTu
    {
        /// <summary>
        /// Returns true once the chosen report has been sent to the printer or its preview opened,
        /// and false after showing an error. A missing row, a null store or a failed cast all end
        /// in the outer catch, so nothing is printed.
        /// </summary>
        public bool PrintChungTuHoaDonBanLe(bool quaCrystalReport)
        {
            // Every fill below targets this one dataset, which is then handed whole to the report
            // with SetDataSource or DataSource.
            DsHoaDonBanLe ds = new DsHoaDonBanLe();
            try
            {
                // The connection is never opened explicitly. SqlDataAdapter.Fill opens a closed
                // connection and closes it again, so each fill below runs in its own open and
                // close cycle.
                SqlConnection cn = new SqlConnection(LocalSettings.ConnectString);
                SqlCommand cmd = cn.CreateCommand();
                SqlDataAdapter da = null;

                cmd.CommandText = "Select_ThongTinDoanhNghiep2";
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.Fill(ds, "ThongTinDoanhNghiep");

                // Rows[0] needs the procedure to return at least one row. An empty result throws
                // here, before anything is printed.
                DataRow drThongTinDoanhNghiep = ds.ThongTinDoanhNghiep.Rows[0];

                // The store is used only for the name tests in the printing section. If it is
                // null, reading store.Ten there throws and the method returns false.
                Lists.Store store = Lists.DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);
                // These global settings are written before any printing, so they change even when
                // a later step fails.
                LocalSettings.HeThong.TenCuaHang = drThongTinDoanhNghiep["TenDoanhNghiep"].ToString();
                LocalSettings.HeThong.DiaChi = drThongTinDoanhNghiep["DiaChi"].ToString();
                LocalSettings.HeThong.DienThoai = drThongTinDoanhNghiep["DienThoai"].ToString();

                string strSQL = "";

                // SoTienBangChu is selected as a fixed-width blank so the column exists, and it is
                // overwritten later with the amount in words. The LEFT JOINs through the points
                // tables let a member's non-empty name replace HoTenBenhNhan; vouchers with no
                // member row keep the patient name.
                strSQL = string.Format("SELECT So, Ngay, CASE WHEN D.HoTen IS NOT NULL AND D.HoTen != '' THEN D.HoTen ELSE A.HoTenBenhNhan END AS TenKhachHang,  " +
                "\n\t\tA.HoTenBacSy TenBacSy, A.SoTienQD TongSoTien,  " +
                "\n\t\tN'                                                            ' SoTienBangChu, " +
                "\n\t\tA.Value13 TongGiaBia, A.Value2 SoTienKhachDua, A.Value3 SoTienConLai, A.Value8 TienChietKhau, " +
                "\n\t\tA.TuoiBenhNhan TuoiBN, A.DiaChi_DienThoaiBenhNhan DiaChiSDTBN, A.GioiTinh " +

                "\nFROM ChungTu A JOIN DoiTuongNghiepVu B ON A.DoiTuongNghiepVu1ID = B.ID " +
                "\n\tLEFT JOIN A0_TheoDoiDiem C ON A.ChungTuID = C.ChungTuID " +
                "\n\tLEFT JOIN A0_DMThanhVien D ON C.ThanhVienID = D.ID " +
                "\nWHERE A.ChungTuID = '{0}' " +
                "\n", this.ChungTuID);

                // The shared command was a stored procedure call for the previous fill, so its
                // type must be switched back to Text here.
                cmd.CommandText = strSQL;
                cmd.CommandType = CommandType.Text;
                da = new SqlDataAdapter(cmd);
                da.Fill(ds.Master_HoaDonBanLe);

                #region Sửa TenKhachHang = TenKhachHang + DiaChiSDTBN
                // For FENVIZA the address and phone are joined onto the customer name with "; ",
                // for example "Name; Address 0900".
                if (Lists.DanhMucStore.CheckStoreName("FENVIZA"))
                {
                    if (ds.Master_HoaDonBanLe.Rows.Count > 0)
                    {
                        ds.Master_HoaDonBanLe.Rows[0]["TenKhachHang"] = CommonLib.ConvertToString(ds.Master_HoaDonBanLe.Rows[0]["TenKhachHang"]) + "; " +
                                                                            CommonLib.ConvertToString(ds.Master_HoaDonBanLe.Rows[0]["DiaChiSDTBN"]);
                    }
                }
                #endregion

                //==> _SoHoaDonBanLe
                string _So = CommonLib.ConvertToString(ds.Master_HoaDonBanLe.Rows[0]["So"]);

                #region Tạo QR code
                // The QR step has its own try. If building or rendering fails, the QRCode column
                // stays unset and printing continues without it.
                try
                {
                    // The cast to int drops the fraction, so 125000.75 becomes 125000. A total
                    // above int.MaxValue throws OverflowException, which the inner catch absorbs,
                    // so no QR code is printed.
                    int amount = (int)CommonLib.ConvertToDecimal(ds.Master_HoaDonBanLe.Rows[0]["TongSoTien"]);
                    string purpose = "";
                    // The bank BIN and account number come from the global settings, and the
                    // purpose text is passed as an empty string.
                    string qrContent = BuildVietQrContent(
                        GeneralLibs.LocalSettings.HeThong.NganHangBIN,
                        GeneralLibs.LocalSettings.HeThong.SoTaiKhoan,
                        amount,
                        purpose);

                    QRCodeGenerator qrGenerator = new QRCodeGenerator();
                    // ECC level Q lets a scanner recover the code when roughly a quarter of it is
                    // damaged.
                    QRCodeData qrCodeData2 = qrGenerator.CreateQrCode(qrContent, QRCodeGenerator.ECCLevel.Q);
                    QRCode qrCode2 = new QRCode(qrCodeData2);
                    // Each QR module is drawn as a 20 by 20 pixel square.
                    Bitmap qrCodeImage = qrCode2.GetGraphic(20);

                    MemoryStream ms = new MemoryStream();
                    qrCodeImage.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                    // The bitmap's BMP bytes are copied out of the stream and stored in the master
                    // row's QRCode column for the report to render.
                    ds.Master_HoaDonBanLe.Rows[0]["QRCode"] = ms.ToArray();
                }
                catch (Exception ex)
                {

                }
                #endregion

                #region Nếu là Nhà thuốc QUAMEVIA => Sửa đổi ký hiệu bills theo bác sĩ
                // Its own try means a failed lookup leaves the invoice number unchanged.
                try
                {
                    if (Lists.DanhMucStore.CheckStoreName("QUAMEVIA"))
                    {
                        // The lookup table is rebuilt in memory on every call and maps each listed
                        // doctor name to a short code.
                        DataTable dtBacSyQUAMEVIA = new DataTable();

                        dtBacSyQUAMEVIA.Columns.Add("BacSi", typeof(System.String));
                        dtBacSyQUAMEVIA.Columns.Add("TenVietTat", typeof(System.String));

                        dtBacSyQUAMEVIA.Rows.Add("BÁC SĨ MẪU 01", "BS01");
                        dtBacSyQUAMEVIA.Rows.Add("BÁC SĨ MẪU 02", "BS02");
                        dtBacSyQUAMEVIA.Rows.Add("BÁC SĨ MẪU 03", "BS03");
                        dtBacSyQUAMEVIA.Rows.Add("BÁC SĨ MẪU 04", "BS04");
                        dtBacSyQUAMEVIA.Rows.Add("BÁC SĨ MẪU 05", "BS05");
                        dtBacSyQUAMEVIA.Rows.Add("BÁC SĨ MẪU 06", "BS06");
                        dtBacSyQUAMEVIA.Rows.Add("BÁC SĨ MẪU 07", "BS07");
                        dtBacSyQUAMEVIA.Rows.Add("BÁC SĨ MẪU 08", "BS08");
                        dtBacSyQUAMEVIA.Rows.Add("BÁC SĨ MẪU 09", "BS09");
                        dtBacSyQUAMEVIA.Rows.Add("BÁC SĨ MẪU 10", "BS10");
                        dtBacSyQUAMEVIA.Rows.Add("BÁC SĨ MẪU 11", "BS11");
                        dtBacSyQUAMEVIA.Rows.Add("BÁC SĨ MẪU 12", "BS12");
                        dtBacSyQUAMEVIA.Rows.Add("BÁC SĨ MẪU 13", "BS13");
                        dtBacSyQUAMEVIA.Rows.Add("BÁC SĨ MẪU 14", "BS14");
                        dtBacSyQUAMEVIA.Rows.Add("BÁC SĨ MẪU 15", "BS15");
                        dtBacSyQUAMEVIA.Rows.Add("BÁC SĨ MẪU 16", "BS16");
                        dtBacSyQUAMEVIA.Rows.Add("BÁC SĨ MẪU 17", "BS17");
                        dtBacSyQUAMEVIA.Rows.Add("BÁC SĨ MẪU 18", "BS18");
                        dtBacSyQUAMEVIA.Rows.Add("BÁC SĨ MẪU 19", "BS19");
                        dtBacSyQUAMEVIA.Rows.Add("BÁC SĨ MẪU 20", "BS20");
                        dtBacSyQUAMEVIA.Rows.Add("BÁC SĨ MẪU 21", "BS21");
                        dtBacSyQUAMEVIA.Rows.Add("BÁC SĨ MẪU 22", "BS22");
                        dtBacSyQUAMEVIA.Rows.Add("BÁC SĨ MẪU 23", "BS23");
                        
                        
                        string strTenBacSy = CommonLib.ConvertToString(ds.Master_HoaDonBanLe.Rows[0]["TenBacSy"]);

                        // Single quotes are doubled so a name such as A'B becomes the literal
                        // 'A''B' inside the Select filter. DataTable comparisons are
                        // case-insensitive by default, so letter case does not block a match.
                        DataRow[] rows = dtBacSyQUAMEVIA.Select(string.Format("BacSi = '{0}'", (strTenBacSy ?? "").Replace("'", "''")));

                        if(rows != null && rows.Count() > 0)
                        {
                            // If several rows matched, only the first code is used.
                            string strTenVietTat = CommonLib.ConvertToString(rows[0]["TenVietTat"]);

                            // _So was read before this block, so the suffix is added exactly once.
                            // For example, number HD0105 with code BS07 prints as "HD0105 BS07".
                            if(strTenVietTat != "")
                                ds.Master_HoaDonBanLe.Rows[0]["So"] = _So + " " + strTenVietTat;
                        }
                    }
                }
                catch (Exception ex)
                {
                }
                #endregion
                //==> _SoHoaDonBanLe

                decimal TongSoTien = (decimal)ds.Master_HoaDonBanLe.Rows[0]["TongSoTien"];
                // The direct cast to decimal throws on a null total. Convert.ToInt64 rounds half
                // to even, so 1500.5 gives 1500 and 1501.5 gives 1502, before DocTien makes the
                // words, which are wrapped in parentheses.
                ds.Master_HoaDonBanLe.Rows[0]["SoTienBangChu"] = string.Format("({0})", CommonLib.DocTien(Convert.ToInt64(TongSoTien), "VNĐ"));
                // The adapter created for the master query still wraps this same command. Changing
                // its text and parameters here makes the next Fill run the detail procedure, and
                // clearing the parameters first avoids a duplicate @ChungTuID.
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "Select_Detail_HoaDonBanLe";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", ChungTuID);
                da.Fill(ds.Detail_HoaDonBanLe);

                foreach (DataRow row in ds.Detail_HoaDonBanLe.Rows)
                {
                    // Item names longer than 22 characters are cut to 22 and given "..", so a
                    // 30-character name prints as 24 characters. Names of 22 characters or fewer
                    // are left as they are, and a null TenHang would fail the string cast.
                    if (((string)row["TenHang"]).Length > 22)
                        row["TenHang"] = ((string)row["TenHang"]).Substring(0, 22) + "..";
                }

                // Same command again, now wrapped in a fresh adapter.
                cmd.CommandText = "Select_UserCreateChungTu";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", ChungTuID);
                da = new SqlDataAdapter(cmd);
                da.Fill(ds, "User");


                #region //==> PRINT
                // Each Fill has already returned the connection to closed, so this Close leaves it
                // closed.
                cn.Close();

                // The default printer name is read here but tested only in the final fallback
                // branch.
                string strDefaultPrinter = GeneralLibs.RegistryPrinter.GetDefaultPrinter().Name;

                // The branches test the upper-cased store name in order, and the first whose text
                // it contains wins. A name containing two of the tested texts therefore gets the
                // earlier layout.
                if (store.Ten.ToUpper().Contains("EVDERA"))
                {
                    RptHoaDonBanLeEVDERA _rpt = new RptHoaDonBanLeEVDERA();
                    _rpt.SetDataSource(ds);

                    if (!quaCrystalReport)
                    {
                        // PrintToPrinter(1, false, 0, 0) prints one uncollated copy, and start and
                        // end page 0 mean all pages.
                        _rpt.PrintToPrinter(1, false, 0, 0);
                    }
                    else
                    {
                        // The preview form is shown modelessly, so the method returns true before
                        // the user prints anything.
                        FrmPrintReport _frm = new FrmPrintReport(_rpt, "In hóa đơn bán lẻ");
                        _frm.Show();
                    }
                }
                else if (store.Ten.ToUpper().Contains("QUAMEVIA") || store.Ten.ToUpper().Contains("NORRIVO"))
                {
                    // A logo row is added only when a first logo entry exists and has an image;
                    // otherwise the Logo table stays empty.
                    if (Lists.DanhMucLogo.GetFirst() != null)
                        if (Lists.DanhMucLogo.GetFirst().AnhLogo != null)
                            ds.Logo.Rows.Add(Lists.DanhMucLogo.GetFirst().AnhLogo);

                    RptPrintHoaDonA5 _rpt = new RptPrintHoaDonA5();
                    _rpt.SetDataSource(ds);
                    if (!quaCrystalReport)
                    {
                        _rpt.PrintToPrinter(1, false, 0, 0);
                    }
                    else
                    {
                        FrmPrintReport _frm = new FrmPrintReport(_rpt, "In hóa đơn bán lẻ");
                        _frm.Show();
                    }
                }
                else if (store.Ten.ToUpper().Contains("SYDENEX"))
                {
                    if (Lists.DanhMucLogo.GetFirst() != null)
                        if (Lists.DanhMucLogo.GetFirst().AnhLogo != null)
                            ds.Logo.Rows.Add(Lists.DanhMucLogo.GetFirst().AnhLogo);

                    RptPrintHoaDonA5_SydeNex _rpt = new RptPrintHoaDonA5_SydeNex();
                    _rpt.SetDataSource(ds);
                    if (!quaCrystalReport)
                    {
                        _rpt.PrintToPrinter(1, false, 0, 0);
                    }
                    else
                    {
                        FrmPrintReport _frm = new FrmPrintReport(_rpt, "In hóa đơn bán lẻ");
                        _frm.Show();
                    }
                }
                else if (store.Ten.ToUpper().Contains("FENVIZA"))
                {
                    XtraRpt_HoaDonBanLe_FenviZa_QR xtraPrint = new ReportTemplates.BanLe.HoaDonBanLe.XtraRpt_HoaDonBanLe_FenviZa_QR();

                    xtraPrint.ShowPrintMarginsWarning = false;
                    // Clearing XmlDataPath makes the report read from the dataset assigned as
                    // DataSource.
                    xtraPrint.XmlDataPath = null;
                    xtraPrint.DataSource = ds;

                    DevExpress.XtraReports.UI.ReportPrintTool printTool = new DevExpress.XtraReports.UI.ReportPrintTool(xtraPrint);

                    // The same flag chooses here between DevExpress direct printing and the
                    // DevExpress preview window.
                    if (!quaCrystalReport)
                    {
                        printTool.Print();
                    }
                    else
                    {
                        printTool.ShowPreview();
                    }
                }
                else
                {
                    CrystalDecisions.CrystalReports.Engine.ReportClass _rpt = null;
                    // A narrower layout is chosen when the default printer's name contains the
                    // tested model text; every other printer gets the standard layout.
                    if (strDefaultPrinter.ToUpper().Contains("EPSON TM-T81III"))
                        _rpt = new RptHoaDonBanLeStandard_T8III();
                    else
                        _rpt = new RptHoaDonBanLeStandard();

                    _rpt.SetDataSource(ds);
                    if (!quaCrystalReport)
                    {
                        _rpt.PrintToPrinter(1, false, 0, 0);
                    }
                    else
                    {
                        FrmPrintReport _frm = new FrmPrintReport(_rpt, "In hóa đơn bán lẻ");
                        _frm.Show();
                    }
                }
                #endregion

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi khi in hóa đơn bán lẻ: \n" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// This is the WelleRen variant: it reads SoTienNT as the total, adds the warehouse code,
        /// the machine name and the points used, and chooses the layout only by the default
        /// printer.
        /// </summary>
        public bool PrintChungTuHoaDonBanLe_WelleRen2016(bool quaCrystalReport)
        {
            DsHoaDonBanLe ds = new DsHoaDonBanLe();

            try
            {
                // Same shared command and adapter pattern as the method above, with each Fill
                // opening and closing the connection itself.
                SqlConnection cn = new SqlConnection(LocalSettings.ConnectString);
                SqlCommand cmd = cn.CreateCommand();
                SqlDataAdapter da = null;

                cmd.CommandText = "Select_ThongTinDoanhNghiep2";
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.Fill(ds, "ThongTinDoanhNghiep");
                DataRow drThongTinDoanhNghiep = ds.ThongTinDoanhNghiep.Rows[0];
                Lists.Store store = Lists.DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);
                
                LocalSettings.HeThong.TenCuaHang = drThongTinDoanhNghiep["TenDoanhNghiep"].ToString();
                LocalSettings.HeThong.DiaChi = drThongTinDoanhNghiep["DiaChi"].ToString();
                LocalSettings.HeThong.DienThoai = drThongTinDoanhNghiep["DienThoai"].ToString();
                // This check comes after LocalSettings has already been updated, so those values
                // change even when it throws.
                if (store == null) throw new Exception("Không tìm thấy Store với StoreID = " + GeneralLibs.Config.StoreID + " (GetByStoreID trả null).");
                // Only the dataset copy of the name is upper-cased, so LocalSettings keeps the
                // original case.
                drThongTinDoanhNghiep["TenDoanhNghiep"] = drThongTinDoanhNghiep["TenDoanhNghiep"].ToString().ToUpper();

                string strSQL = "";
                // Only the WELLEREN query returns SoTienTruTichLuy.
                if(Lists.DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
                {
                    // The INNER JOIN to Kho means a voucher with no matching warehouse returns no
                    // row. The Rows[0] read below then throws and the method returns false.
                    strSQL = string.Format("SELECT So, Ngay, A.HoTenBenhNhan TenKhachHang, A.HoTenBacSy TenBacSy, C.Ma MaKho, A.SoTienNT TongSoTien,  " +
                    "\n\t\tN'                                                            ' SoTienBangChu, " +
                    "\n\t\t A.Value13 TongGiaBia, A.Value2 SoTienKhachDua, A.Value3 SoTienConLai, A.Value8 TienChietKhau, " +
                    "\n\t\t A.TuoiBenhNhan TuoiBN, A.DiaChi_DienThoaiBenhNhan DiaChiSDTBN, A.GioiTinh, A.GhiChu, A.SoTienTruTichLuy " +

                    "\nFROM ChungTu A JOIN DoiTuongNghiepVu B ON A.DoiTuongNghiepVu1ID = B.ID INNER JOIN Kho C ON A.Kho1ID = C.ID " +
                    "\nWHERE A.ChungTuID = '{0}' " +
                    "\n", this.ChungTuID);
                }
                else
                {
                    // The same columns as the other branch, minus the last one.
                    strSQL = string.Format("SELECT So, Ngay, A.HoTenBenhNhan TenKhachHang, A.HoTenBacSy TenBacSy, C.Ma MaKho, A.SoTienNT TongSoTien,  " +
                    "\n\t\tN'                                                            ' SoTienBangChu, " +
                    "\n\t\t A.Value13 TongGiaBia, A.Value2 SoTienKhachDua, A.Value3 SoTienConLai, A.Value8 TienChietKhau, " +
                    "\n\t\t A.TuoiBenhNhan TuoiBN, A.DiaChi_DienThoaiBenhNhan DiaChiSDTBN, A.GioiTinh, A.GhiChu " +

                    "\nFROM ChungTu A JOIN DoiTuongNghiepVu B ON A.DoiTuongNghiepVu1ID = B.ID INNER JOIN Kho C ON A.Kho1ID = C.ID" +
                    "\nWHERE A.ChungTuID = '{0}' " +
                    "\n", this.ChungTuID);
                }
                    

                cmd.CommandText = strSQL;
                cmd.CommandType = CommandType.Text;
                da = new SqlDataAdapter(cmd);
                da.Fill(ds.Master_HoaDonBanLe);

                // Here the total comes from SoTienNT, and it is rounded and worded the same way as
                // in the first method.
                decimal TongSoTien = (decimal)ds.Master_HoaDonBanLe.Rows[0]["TongSoTien"];
                ds.Master_HoaDonBanLe.Rows[0]["SoTienBangChu"] = string.Format("({0})", CommonLib.DocTien(Convert.ToInt64(TongSoTien), "VNĐ"));

                string _So = "";
                try
                {
                    // If reading the number fails, the try keeps _So empty.
                    _So = ds.Master_HoaDonBanLe.Rows[0]["So"].ToString();
                }
                catch(Exception exx)
                {
                }

                string _MaMayTinh = "";
                // If CommonLib.StartWithSoMay accepts the number, its first two characters are
                // taken as the machine code, so a number starting "07" gives "07". Otherwise the
                // code comes from this computer's HardwareID record, and a missing record throws.
                if(CommonLib.StartWithSoMay(_So))
                {
                    _MaMayTinh = _So.Substring(0, 2);
                }
                else
                {
                    Lists.MayTinh _mayTinh = Lists.DanhMucMayTinh.Instance.GetByHardwareID(LocalSettings.HeThong.HardwareID);
                    if (_mayTinh == null) throw new Exception("Không tìm thấy Máy tính với HardwareID = " + LocalSettings.HeThong.HardwareID + " (GetByHardwareID trả null).");
                    _MaMayTinh = _mayTinh.GetSoMay();
                }

                // The code is resolved to a machine record whose name fills MayTinh. When none is
                // found, MayTinh is left untouched.
                Lists.MayTinh mt = Lists.DanhMucMayTinh.Instance.GetByOrderNumber(_MaMayTinh);
                if (mt != null) ds.Master_HoaDonBanLe.Rows[0]["MayTinh"] = mt.Ten;

                //Nha thuoc 5 và 6
                if (store.Ten.ToUpper().Contains("WELLERENCS3") &&
                   ds.Master_HoaDonBanLe.Rows[0]["MaKho"].ToString() == "KV")
                {
                    drThongTinDoanhNghiep["TenDoanhNghiep"] = "NHÀ THUỐC THANH BÌNH 5";
                }
                else if (store.Ten.ToUpper().Contains("WELLERENCS3") &&
                    ds.Master_HoaDonBanLe.Rows[0]["MaKho"].ToString() == "KVI")
                {
                    drThongTinDoanhNghiep["TenDoanhNghiep"] = "NHÀ THUỐC THANH BÌNH 6";
                }



                // TangQua decides only whether a gift prefix is added. Both branches format
                // SoTienTruTichLuy with the same pattern, and only the first query branch selects
                // that column.
                if (CommonLib.ConvertToBool(ds.Master_HoaDonBanLe.Rows[0]["TangQua"]))
                {
                    ds.Master_HoaDonBanLe.Rows[0]["DiemDaSuDung_TangQua"] = string.Format("(Tặng quà) {0}",
                                                                            CommonLib.ConvertToDecimal(ds.Master_HoaDonBanLe.Rows[0]["SoTienTruTichLuy"])
                                                                                .ToString("### ### ### ##0.##"));
                }
                else
                {
                    ds.Master_HoaDonBanLe.Rows[0]["DiemDaSuDung_TangQua"] = string.Format("{0}",
                                                                            CommonLib.ConvertToDecimal(ds.Master_HoaDonBanLe.Rows[0]["SoTienTruTichLuy"])
                                                                                .ToString("### ### ### ##0.##"));
                }

                // The detail query takes ChungTuID as a parameter and keeps the items in their
                // voucher order.
                cmd.CommandText = "SELECT B.Ma MaHangHoa, B.Ten TenHang, B.DonViTinh, A.Value1 SoLuong, A.Value12 GiaBia,  " +
                "\n\t\tA.Value8 ChietKhau, A.Value6 DonGia, A.Value7 ThanhTien, A.CachDung " +
                "\nFROM KhoanMucChungTu A JOIN VatTuHangHoa B ON A.VatTuHangHoa1ID = B.ID " +
                "\nWHERE A.ChungTuLienQuanID = @ChungTuID " +
                "\nORDER BY A.ThuTuKhoanMucTrongChungTu ASC " +
                "\n";
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", ChungTuID);
                // The adapter from the master fill still wraps this command, so it runs the detail
                // query just set.
                da.Fill(ds.Detail_HoaDonBanLe);

                // WELLEREN stores keep full item names; every other store truncates them as in
                // the method above.
                if (!Lists.DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
                {
                    // Same 22-character truncation as in the first method.
                    foreach (DataRow row in ds.Detail_HoaDonBanLe.Rows)
                    {
                        if (((string)row["TenHang"]).Length > 22)
                            row["TenHang"] = ((string)row["TenHang"]).Substring(0, 22) + "..";
                    }
                }


                cmd.CommandText = "Select_UserCreateChungTu";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", ChungTuID);
                da = new SqlDataAdapter(cmd);
                da.Fill(ds, "User");
                // The connection is already closed by the adapters, so this Close changes nothing.
                cn.Close();

                #region //==> PRINT
                // A new PrinterSettings starts out pointing at the system default printer, so
                // PrinterName is that printer's name. An empty name means no default printer is
                // set.
                string strDefaultPrinter = new PrinterSettings().PrinterName;
                if (string.IsNullOrEmpty(strDefaultPrinter))
                    throw new Exception("Không lấy được máy in mặc định. Kiểm tra máy đã cài / đặt máy in mặc định chưa.");
       

                // Both tests in this condition use longer model texts. Any name containing the
                // first also contains the shorter text tested in the else branch, so testing it
                // here keeps those printers on the DevExpress layout.
                if (strDefaultPrinter.ToUpper().Contains("EPSON TM-T82III") ||
                    strDefaultPrinter.ToUpper().Contains("EPSON TM-T(203DPI)"))
                {   
                    ReportTemplates.BanLe.HoaDonBanLe.XtraReportHoaDonBanLeWelleRen_TMT82III xtraPrint = new ReportTemplates.BanLe.HoaDonBanLe.XtraReportHoaDonBanLeWelleRen_TMT82III();

                    xtraPrint.ShowPrintMarginsWarning = false;
                    xtraPrint.DataSource = ds;

                    DevExpress.XtraReports.UI.ReportPrintTool printTool = new DevExpress.XtraReports.UI.ReportPrintTool(xtraPrint);

                    // The flag chooses between direct printing and the DevExpress preview, as in
                    // the first method.
                    if (!quaCrystalReport)
                    {
                        printTool.Print();
                    }
                    else
                    {
                        printTool.ShowPreview();
                    }
                }
                else
                {
                    CrystalDecisions.CrystalReports.Engine.ReportClass _rpt = null;
                    // Each Crystal layout is picked by the printer text it matches, and the
                    // generic layout is the fallback.
                    if (strDefaultPrinter.ToUpper().Contains("EPSON TM-T82II"))
                        _rpt = new RptHoaDonBanLeWelleRen_TMT82II();
                    else if (strDefaultPrinter.ToUpper().Contains("XP-80C"))
                        _rpt = new RptHoaDonBanLeWelleRen_X80C();
                    else
                        _rpt = new RptHoaDonBanLeWelleRen();

                    _rpt.SetDataSource(ds);

                    if (!quaCrystalReport)
                    {
                        _rpt.PrintToPrinter(1, false, 0, 0);
                    }
                    else
                    {
                        FrmPrintReport _frm = new FrmPrintReport(_rpt, "In hóa đơn bán lẻ");
                        _frm.Show();
                    }
                }
                #endregion
                return true;
            }
            catch (Exception ex)
            {
                // Unlike the first method, the full exception text, including the stack trace, is
                // shown.
                MessageBox.Show("Lỗi khi in hóa đơn bán lẻ NTTB: \n" + ex.ToString());
                return false;
            }
        }
    }
}
