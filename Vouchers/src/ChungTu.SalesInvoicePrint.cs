/*
 * Builds report data for three printed documents, a one-row payment voucher, a warehouse-transfer
 * slip and a sales invoice, and writes ledger entries for transfer slips and sales invoices. Each
 * print method fills a DataSet through SqlDataAdapter calls that share one SqlCommand, whose text
 * and parameters are swapped between fills. It then derives extra fields such as the amount in
 * words through CommonLib.DocTien, binds the set to a report and shows it in a FrmPrintReport
 * window. The payment voucher is built only from its arguments. The other methods read ChungTuID,
 * TienTeID and amounts from instance state shared across the partial class, and checks on the
 * current store name change which fields are rewritten and which layout is used.
 */
using System;
using GeneralLibs;
using Lists;
using System.Data.SqlClient;
using ReportTemplates;
using ReportTemplates.QuanLyQuy.PhieuThu;
using ReportTemplates.BanHang.HoaDonBanHang;
using PhieuChuyenKhoPELROREN = ReportTemplates.QuanLyKho.PhieuChuyenKhoPELROREN;
using System.Data;
using ReportTemplates.QuanLyKho.PhieuChuyenKhoPELROREN;

namespace Vouchers
{
    public partial class ChungTu
    {
        /// <summary>
        /// Builds the voucher from argument values and company data loaded from the database. Null
        /// strings become "", the amount in words and the source-document count are filled in, and
        /// under one store check the account columns are reformatted before the report is shown.
        /// </summary>
        public void PrintPhieuThuTuHoaDonBan(string soPhieuThu, DateTime ngayPhieuThu, string soHieuTaiKhoanGhiNo, string chiTietGhiCo,
          string soHieuTaiKhoanGhiCo, decimal soTien, string maTienTe, decimal tyGia, string maDoiTuong, string tenNguoiNopTien,
          string diaChiDoiTuong, string lyDo, string soChungTuGoc)
        {
            DataSet ds = new DataSet();
            //-------- Doanh nghiệp -------
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            // Fill opens a closed connection itself and closes it again afterwards, so no explicit
            // Open is needed before it and the Close below has nothing left to do.
            SqlCommand cmd = cnn.CreateCommand();
            SqlDataAdapter da = null;
            cmd.CommandText = "Select_ThongTinDoanhNghiep2";
            cmd.CommandType = CommandType.StoredProcedure;
            da = new SqlDataAdapter(cmd);
            da.Fill(ds, "ThongTinDoanhNghiep");
            cnn.Close();
            // TongSoChungTuGoc and SoTienBangChu start empty and are filled after the row is
            // added, while TenCongTy stays empty.
            DataTable dt = new DataTable("ChiTietPhieuThu");
            dt.Columns.Add("Ngay", typeof(DateTime));
            dt.Columns.Add("So", typeof(string));
            dt.Columns.Add("TongSoChungTuGoc", typeof(string));
            dt.Columns.Add("SoHieuChungTuGoc", typeof(string));
            dt.Columns.Add("SoHieuTaiKhoanGhiNo", typeof(string));
            dt.Columns.Add("SoHieuTaiKhoanGhiCo", typeof(string));
            dt.Columns.Add("MaDoiTuong", typeof(string));
            dt.Columns.Add("TenNguoiNopTien", typeof(string));
            dt.Columns.Add("DiaChiDoiTuong", typeof(string));
            dt.Columns.Add("LyDo", typeof(string));
            dt.Columns.Add("SoTienNT", typeof(decimal));
            dt.Columns.Add("SoTienQD", typeof(decimal));
            dt.Columns.Add("MaTienTe", typeof(string));
            dt.Columns.Add("TyGia", typeof(decimal)); dt.Columns.Add("TenCongTy", typeof(string));
            dt.Columns.Add("SoTienBangChu", typeof(string));
            dt.Columns.Add("ChiTietGhiCo", typeof(string));
            DataRow dataRow;
            dataRow = dt.NewRow();
            dataRow["Ngay"] = ngayPhieuThu;
            dataRow["So"] = soPhieuThu == null ? "" : soPhieuThu;
            dataRow["TongSoChungTuGoc"] = "";
            dataRow["SoHieuChungTuGoc"] = soChungTuGoc == null ? "" : soChungTuGoc;
            dataRow["SoHieuTaiKhoanGhiNo"] = soHieuTaiKhoanGhiNo == null ? "" : soHieuTaiKhoanGhiNo;
            dataRow["SoHieuTaiKhoanGhiCo"] = soHieuTaiKhoanGhiCo == null ? "" : soHieuTaiKhoanGhiCo;
            dataRow["MaDoiTuong"] = maDoiTuong == null ? "" : maDoiTuong;
            dataRow["TenNguoiNopTien"] = tenNguoiNopTien == null ? "" : tenNguoiNopTien;
            dataRow["DiaChiDoiTuong"] = diaChiDoiTuong == null ? "" : diaChiDoiTuong;
            dataRow["LyDo"] = lyDo == null ? "" : lyDo;
            dataRow["SoTienNT"] = soTien;
            // Example: soTien 100 at tyGia 23000 gives 2300000; tyGia 0 leaves SoTienQD at 100.
            dataRow["SoTienQD"] = soTien * (tyGia == 0 ? 1 : tyGia);
            // An empty currency code becomes VND, and a zero rate becomes 1. The converted
            // amount is soTien at that rate.
            dataRow["MaTienTe"] = string.IsNullOrEmpty(maTienTe) ? "VND" : maTienTe;
            dataRow["TyGia"] = tyGia == 0 ? 1 : tyGia;
            dataRow["TenCongTy"] = "";
            dataRow["SoTienBangChu"] = "";
            dataRow["ChiTietGhiCo"] = chiTietGhiCo == null ? "" : chiTietGhiCo;
            dt.Rows.Add(dataRow);
            ds.Tables.Add(dt);
            // The table has just been given exactly one row, so this block always runs and the
            // loop below visits only that row.
            if (ds.Tables["ChiTietPhieuThu"].Rows.Count == 1)
            {
                // The words are built from SoTienNT, the unconverted amount, and the long cast
                // truncates toward zero, so 1500.75 is read as 1500.
                ds.Tables["ChiTietPhieuThu"].Rows[0]["SoTienBangChu"] = CommonLib.DocTien((long)(decimal)ds.Tables["ChiTietPhieuThu"].Rows[0]["SoTienNT"],
                    (string)ds.Tables["ChiTietPhieuThu"].Rows[0]["MaTienTe"]);
                foreach (DataRow item in ds.Tables["ChiTietPhieuThu"].Rows)
                {
                    if ((string)item["SoHieuChungTuGoc"] == "")
                    {
                        item["TongSoChungTuGoc"] = "";
                    }
                    else
                    {
                        // Counts source documents as commas plus one and pads to two digits:
                        // "A,B,C" gives 3, stored as "03", while twelve entries are stored as
                        // "12".
                        int dem = 1;
                        string reqID = (string)item["SoHieuChungTuGoc"];
                        for (int i = 0; i < reqID.Length; i++)
                        {
                            if (reqID[i] == ',')
                                dem++;
                        }
                        if (dem < 10)
                            item["TongSoChungTuGoc"] = ("0" + dem);
                        else
                            item["TongSoChungTuGoc"] = dem.ToString();
                    }
                    // Any exception in the rewriting below is swallowed, so the row keeps
                    // whichever columns were already changed when it was thrown.
                    try
                    {
                        string sChiTietGhiCo = "";
                        // el-GR uses '.' as the group separator, so the "0,0" format renders
                        // 1234567 as "1.234.567".
                        System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CreateSpecificCulture("el-GR");
                        // Only when this store check passes are the account columns turned into
                        // "account: amount" text; otherwise they keep the argument values.
                        if (DanhMucStore.CheckStoreName("KHAITHUE"))
                        {
                            string chiTietGhiCoCuaDong = CommonLib.ConvertToString(item["ChiTietGhiCo"]);
                            // chiTietGhiCo is read as comma-separated "name:amount" pairs. For
                            // example, "A:1000,B:250" yields "A: " followed by "1.000" and "B: "
                            // followed by "250", each amount passed through FormatCanhLePhai with
                            // width 15 and each entry ending in a newline.
                            string[] values = chiTietGhiCoCuaDong.Split(',');
                            if (values.Length > 0)
                            {
                                foreach (string val in values)
                                {
                                    string[] substr = val.Split(':');
                                    // Entries without a colon are dropped, and an entry whose
                                    // amount conversion throws is skipped on its own without
                                    // stopping the others.
                                    if (substr.Length > 1)
                                    {
                                        try
                                        {
                                            decimal soTien2 = CommonLib.ConvertToDecimal(substr[1]);
                                            string s = CommonLib.FormatCanhLePhai(soTien2.ToString("0,0", culture), 15);
                                            sChiTietGhiCo += string.Format("{0}: {1}\n", substr[0], s);
                                        }
                                        catch (Exception ex)
                                        {
                                        }
                                    }
                                }
                            }
                            // The credit column is replaced by the built multi-line text, and the
                            // debit column gets the converted SoTienQD appended in the same
                            // format.
                            item["SoHieuTaiKhoanGhiCo"] = sChiTietGhiCo;
                            item["SoHieuTaiKhoanGhiNo"] = (string)item["SoHieuTaiKhoanGhiNo"] + ": " + CommonLib.FormatCanhLePhai(CommonLib.ConvertToDecimal(item["SoTienQD"]).ToString("0,0", culture), 15)
                                ;
                        }
                    }
                    catch (Exception ex)
                    {
                    }

                }
            }
            //-------- In phiếu thu -----
            RptPhieuThu rp = new RptPhieuThu();
            // Show does not block, so the method returns while the preview window is still open.
            rp.SetDataSource(ds);
            FrmPrintReport frmPrint = new FrmPrintReport(rp, "Phiếu thu");
            frmPrint.Show();
        }

        private void GhiSoButToanPhieuChuyenKho(SqlCommand cmd)
        {
            // Writes one entry through the caller's command, pairing TaiKhoan1ID with TaiKhoan2ID
            // for SoTienNT at TyGiaThucTe with Guid.Empty in the third id slot.
            ButToan.InsertToDB(cmd, Ngay, ChungTuID, Guid.Empty, DoiTuongNghiepVu1ID, TaiKhoan1ID, TaiKhoan2ID, TienTeID, TyGiaThucTe, SoTienNT, DienGiai);
        }

        /// <summary>
        /// Prints the current voucher's transfer slip from four fills into one DataSet. The header
        /// amount is overwritten with the item total and the amount in words is computed before the
        /// report is shown. Any exception returns false instead of propagating.
        /// </summary>
        private bool PrintChungTuPhieuChuyenKho()
        {
            try
            {
                // -------Thong tin doanh nghiep-------
                SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
                SqlCommand cmd = cnn.CreateCommand();
                SqlDataAdapter da = null;
                DataSet ds = new DataSet();
                cmd.CommandText = "Select_ThongTinDoanhNghiep";
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.Fill(ds, "ThongTinDoanhNghiep");
                // Reusing da works because the adapter holds this same cmd object, so changing
                // CommandText and parameters retargets the next Fill.
                cmd.CommandText = "Select_ChiTietPhieuChuyenKho";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@ChungTuID", this.ChungTuID);
                da.Fill(ds, "ChiTietPhieuChuyenKho");
                cmd.CommandText = "Select_KhoanMucPhieuChuyenKho_PELROREN";
                cmd.CommandType = CommandType.StoredProcedure;
                // Clearing first keeps a single @ChungTuID on the shared command before it is
                // added again.
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", this.ChungTuID);
                da.Fill(ds, "KhoanMucPhieuChuyenKho_PELROREN");
                cmd.CommandText = "Select_UserCreateChungTu";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", this.ChungTuID);
                da = new SqlDataAdapter(cmd);
                da.Fill(ds, "User");
                Decimal total_SoTienNT = 0;
                // Header SoTienNT becomes the sum of ThanhTienTheoGiaBia over the item rows: items
                // of 150000 and 50000 give 200000, and no items give 0. A DBNull value or a
                // missing header row throws, and the method returns false.
                foreach (DataRow dr in ds.Tables["KhoanMucPhieuChuyenKho_PELROREN"].Rows)
                {
                    total_SoTienNT = total_SoTienNT + (Decimal)dr["ThanhTienTheoGiaBia"];
                }

                ds.Tables["ChiTietPhieuChuyenKho"].Rows[0]["SoTienNT"] = total_SoTienNT;


                // The currency code comes from the voucher's TienTeID through DanhMucTienTe, not
                // from the loaded rows.
                string maTienTe = DanhMucTienTe.Instance.GetByID(this.TienTeID).Ma;
                ds.Tables["ChiTietPhieuChuyenKho"].Rows[0]["TongSoTienBangChu"] = CommonLib.DocTien((long)(decimal)ds.Tables["ChiTietPhieuChuyenKho"].Rows[0]["SoTienNT"], maTienTe);
                RptPhieuChuyenKho rp = new RptPhieuChuyenKho();

                rp.SetDataSource(ds);
                FrmPrintReport frmPrint = new FrmPrintReport(rp, "Phiếu chuyển kho");


                frmPrint.Show();

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Follows the same steps as PrintChungTuPhieuChuyenKho and differs only in the report
        /// class bound at the end, so changes to the data loading need to be made in both methods.
        /// </summary>
        private bool PrintChungTuPhieuChuyenKho_ValraRel2013()
        {
            try
            {
                // -------Thong tin doanh nghiep-------
                SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
                SqlCommand cmd = cnn.CreateCommand();
                SqlDataAdapter da = null;
                DataSet ds = new DataSet();
                cmd.CommandText = "Select_ThongTinDoanhNghiep";
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.Fill(ds, "ThongTinDoanhNghiep");
                cmd.CommandText = "Select_ChiTietPhieuChuyenKho";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@ChungTuID", this.ChungTuID);
                da.Fill(ds, "ChiTietPhieuChuyenKho");
                cmd.CommandText = "Select_KhoanMucPhieuChuyenKho_PELROREN";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", this.ChungTuID);
                da.Fill(ds, "KhoanMucPhieuChuyenKho_PELROREN");
                cmd.CommandText = "Select_UserCreateChungTu";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", this.ChungTuID);
                da = new SqlDataAdapter(cmd);
                da.Fill(ds, "User");
                Decimal total_SoTienNT = 0;
                foreach (DataRow dr in ds.Tables["KhoanMucPhieuChuyenKho_PELROREN"].Rows)
                {
                    total_SoTienNT = total_SoTienNT + (Decimal)dr["ThanhTienTheoGiaBia"];
                }

                ds.Tables["ChiTietPhieuChuyenKho"].Rows[0]["SoTienNT"] = total_SoTienNT;


                string maTienTe = DanhMucTienTe.Instance.GetByID(this.TienTeID).Ma;
                ds.Tables["ChiTietPhieuChuyenKho"].Rows[0]["TongSoTienBangChu"] = CommonLib.DocTien((long)(decimal)ds.Tables["ChiTietPhieuChuyenKho"].Rows[0]["SoTienNT"], maTienTe);


                RptPhieuChuyenKho_ValraRel2013 rp = new RptPhieuChuyenKho_ValraRel2013();

                rp.SetDataSource(ds);
                FrmPrintReport frmPrint = new FrmPrintReport(rp, "Phiếu chuyển kho");

                frmPrint.Show();

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes the sales invoice's entries in order: one per voucher in _DanhSachChungTuPhuThuoc
        /// using that voucher's accounts and amount, then one for the goods amount, then one for
        /// tax if tax is positive.
        /// </summary>
        private void GhiSoButToanHoaDonBanHang(SqlCommand cmd)
        {
            //Sổ kế toán
            foreach (ChungTu ct in _DanhSachChungTuPhuThuoc)
            {
                ButToan.InsertToDB(cmd, Ngay, ChungTuID, Guid.Empty, DoiTuongNghiepVu1ID, ct.TaiKhoan1ID, ct.TaiKhoan2ID, TienTeID, TyGiaThucTe, ct.SoTienNT, DienGiai);
            }
            // The tax field depends on the store check: Value7 when it passes, Value5 otherwise.
            // The goods amount is SoTienNT minus tax, so 110000 with tax 10000 gives 100000, and
            // with tax 0 it is SoTienNT itself.
            decimal thue = 0;
            decimal tienHang = Value1;
            if (Lists.DanhMucStore.CheckStoreName("KHAITHUE"))
            {
                thue = Value7;
                if (thue == 0)
                    tienHang = SoTienNT;
                else
                    tienHang = SoTienNT - thue;
            }
            else
            {
                thue = Value5;
                if (thue == 0)
                    tienHang = SoTienNT;
                else
                    tienHang = SoTienNT - thue;
            }

            // The goods amount pairs TaiKhoan1ID with TaiKhoan4ID, while the tax entry below pairs
            // it with TaiKhoan2ID.
            ButToan.InsertToDB(cmd, Ngay, ChungTuID, Guid.Empty, DoiTuongNghiepVu1ID, TaiKhoan1ID, TaiKhoan4ID, TienTeID, TyGiaThucTe, tienHang, DienGiai);

            // The tax entry uses the longer overload, which carries the customer's MaSoThue,
            // Text1, So, Ngay and ThueSuat1ID. Its description is "VAT hóa đơn" with the invoice
            // number appended directly.
            if (thue > 0)
            {
                ButToan.InsertToDB(cmd, Ngay, ChungTuID, Guid.Empty, DoiTuongNghiepVu1ID, TaiKhoan1ID, TaiKhoan2ID, TienTeID, TyGiaThucTe, thue, "VAT hóa đơn" + So, TenNguoiThucHien, DanhMucDoiTuongNghiepVu.Instance.GetByID(DoiTuongNghiepVu1ID).MaSoThue, Text1, So, Ngay, Guid.Empty, 0, ThueSuat1ID);
            }
        }
        /// <summary>
        /// Prints the current sales invoice. It fills four tables of a DsHoaDonBanHang, adds the
        /// total in words, then picks a layout by store name, and some layouts adjust rows first.
        /// Exceptions are traced and returned as false, and the connection is closed in finally.
        /// </summary>
        public bool PrintChungTuHoaDonBanHang()
        {

            // An empty ChungTuID leaves nothing to look up, so the method stops before any
            // connection is made.
            if (this.ChungTuID == Guid.Empty) return false;
            //-------- Nội dung chứng từ -------
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                SqlCommand cmd = cnn.CreateCommand();
                SqlDataAdapter da = null;
                DsHoaDonBanHang ds = new DsHoaDonBanHang();

                #region Doanh nghiệp

                // Five one-row subqueries on Config are cross-joined so the company data arrives
                // as a single row. If any key is missing, the join yields no row, and the later
                // Rows[0] reads then throw.
                cmd.CommandText = string.Format("SELECT TenDoanhNghiep.*, DiaChi.*, DienThoai.*, MaSoThue.*, SoTaiKhoan.* " +
                                        "\nFROM  " +
                                        "\n(SELECT GiaTri AS TenDoanhNghiep FROM Config WHERE Ma = N'TenDoanhNghiep') TenDoanhNghiep, " +
                                        "\n(SELECT GiaTri AS DiaChi FROM Config WHERE Ma = N'DiaChi') DiaChi, " +
                                        "\n(SELECT GiaTri AS DienThoai FROM Config WHERE Ma = N'DienThoai') DienThoai, " +
                                        "\n(SELECT GiaTri AS MaSoThue FROM Config WHERE Ma = N'MaSoThue') MaSoThue, " +
                                        "\n(SELECT GiaTri AS SoTaiKhoan FROM Config WHERE Ma = N'SoTaiKhoan') SoTaiKhoan " +
                                        "\n");
                cmd.CommandType = CommandType.Text;
                da = new SqlDataAdapter(cmd);
                da.Fill(ds.ThongTinDoanhNghiep);

                #endregion

                #region Lấy thông tin Chứng từ

                // The inner joins require a child voucher (through ChungTuGocID), a customer, a
                // currency, a tax rate, a warehouse and a payment method. If any is missing, no
                // row comes back, Rows[0] below throws and the method returns false. With several
                // child vouchers the header row repeats.
                cmd.CommandText = "SELECT A.Text1 KyHieuHoaDon, A.So SoHieuHoaDon, A.Ngay, A.TenNguoiThucHien AS TenKH,E.Ten Kho, A.DoiTuongNghiepVu1ID ,B.Ma AS MaKH, B.DiaChi AS DiaChiKH, B.MaSoThue AS MaSoThueKH, " +
                                        "\n	B.SoTaiKhoan, C.Ma MaTienTe, A.TyGiaThucTe TyGia, A.DienGiai, " +
                                        "\n	D.MucThueSuat*100 AS MucThueSuat , A.Value1 TienHangNT, A.Value2 TienHangQD, A.Value8 TongChietKhau, A.Value5 TienVatNT, CAST(A.Value6 AS nvarchar) AS TienVatQD, " +
                                        "\n	A.SoTienNT TongTienThanhToanNT, CAST(A.SoTienQD AS nvarchar) AS TongTienThanhToanQD, A.Value9 TienTraTruoc, A.Value10 SoNoCu, A.Value12 SoNoMoi,  " +
                                        "\n	N'' AS TongSoTienBangChu, F.Ten PhuongThucThanhToan " +
                                        "\nFROM ChungTu A INNER JOIN ChungTu CT ON A.ChungTuID = CT.ChungTuGocID " +
                                        "\n		INNER JOIN DoiTuongNghiepVu B On A.DoiTuongNghiepVu1ID = B.ID  " +
                                        "\n		INNER JOIN TienTe C On A.TienTeID = C.ID  " +
                                         "\n		INNER JOIN ThueSuat D ON A.ThueSuat1ID = D.ID " +
                                        "\n		INNER JOIN Kho E ON E.ID = CT.Kho1ID " +
                                        "\n		INNER JOIN PhuongThucThanhToanBanHang F ON F.ID = A.PhuongThucThanhToanMuaBanHangID " +
                                        "\nWHERE A.ChungTuID = @ChungTuID " +
                                        "\n";
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", this.ChungTuID);
                da = new SqlDataAdapter(cmd);
                da.Fill(ds.ChiTietHoaDonBanHang);
                // The total in words uses TongTienThanhToanNT, truncated to whole units by the
                // long cast.
                ds.ChiTietHoaDonBanHang.Rows[0]["TongSoTienBangChu"] = CommonLib.DocTien((long)(decimal)ds.ChiTietHoaDonBanHang.Rows[0]["TongTienThanhToanNT"],
                    (string)ds.ChiTietHoaDonBanHang.Rows[0]["MaTienTe"]);

                #endregion

                #region Khoan muc ma tran

                // Items come from the child vouchers whose ChungTuGocID is this invoice, in stored
                // item order. The @ChungTuID parameter added for the header query is still on cmd
                // and is reused here.
                cmd.CommandText = "SELECT B.Ma, B.Ten, B.DonViTinh,  CONVERT( nvarchar(100), B.HeSoInMaVach) + N'/Hộp' QuyCachDongGoi, " +
                                        "\n   A.Value1 SoLuong, A.Value2 DonGia, A.Value3 ThanhTien, " +
                                        "\n	A.Value6 DonGiaThanhToan, A.Value7 ThanhTienThanhToan, " +
                                        "\n	A.Value8 ChietKhau, A.Value12 DonGiaBanLe, A.Value13 ThanhTienBanLe, A.Text1 GhiChu, A.DateExpire HanSuDung, " +
                                        "\n	A.Value4 DonGiaChuaThue, A.Value5 ThanhTienChuaThue, A.Value10 VAT, A.SoLo " +
                                        "\nFROM KhoanMucChungTu A INNER JOIN VatTuHangHoa B On A.VatTuHangHoa1ID = B.ID  " +
                                        "\n						INNER JOIN ChungTu C On A.ChungTuID = C.ChungTuID	 " +
                                        "\nWHERE C.ChungTuGocID = @ChungTuID " +
                                        "\nORDER BY A.ThuTuKhoanMucTrongChungTu ASC " +
                                        "\n";
                cmd.CommandType = CommandType.Text;
                da = new SqlDataAdapter(cmd);
                da.Fill(ds.KhoanMucHoaDonBanHang);
                #endregion

                #region Thông tin User
                cmd.CommandText = "Select_UserCreateChungTu";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", this.ChungTuID);
                da = new SqlDataAdapter(cmd);
                da.Fill(ds.User);
                #endregion

                #region In hóa đơn
                // Store-name checks choose the layout: one that recomputes old and new debt, a
                // separate template family with a tax-split variant, or the standard invoice.
                if (Lists.DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
                {
                    #region Hóa đơn có số nợ cũ, nợ mới
                    DataRow rowThongTinDN = ds.ThongTinDoanhNghiep.Rows[0];
                    DataRow rowHoaDon = ds.ChiTietHoaDonBanHang.Rows[0];

                    #region Tính toán số nợ mới, nợ cũ
                    //Lấy ID khách hàng
                    TaiKhoan taiKhoan = DanhMucTaiKhoan.Instance.GetBySoHieu("131");
                    // The customer id comes from the loaded header row, and this local hides the
                    // instance property of the same name inside this block.
                    Guid DoiTuongNghiepVu1ID = (Guid)rowHoaDon["DoiTuongNghiepVu1ID"];
                    // treo shifts the balance date one second to either side of the invoice time,
                    // so the first pair of balances is taken before the invoice timestamp and the
                    // second pair after it.
                    int treo = 1;
                    SoDuTheoDoiTuong resultDat = SoDuTheoDoiTuong.CalculateFromDB(((DateTime)rowHoaDon["Ngay"]).AddSeconds(-treo), DanhMucTaiKhoan.Instance.GetBySoHieu("131").ID, DoiTuongNghiepVu1ID);
                    SoDuTheoDoiTuong resultTruoc = SoDuTheoDoiTuong.CalculateFromDB(((DateTime)rowHoaDon["Ngay"]).AddSeconds(-treo), DanhMucTaiKhoan.Instance.GetBySoHieu("331").ID, DoiTuongNghiepVu1ID);
                    // Example: account 131 at DuNo 500000 and DuCo 100000 gives 400000, and
                    // account 331 at DuCo 150000 and DuNo 0 gives 150000, so noTonDau is 250000.
                    decimal noTonDauDat = resultDat.DuNo - resultDat.DuCo;
                    decimal noTonDauTruoc = resultTruoc.DuCo - resultTruoc.DuNo;
                    decimal noTonDau = noTonDauDat - noTonDauTruoc;//Nợ tiền đặt trước càng lớn thì số nợ trả cho khách càng nhỏ đi hoặc từ (-) sang (+) tức là trả tiền cho khách chuyển sang nợ tiền của khách

                    SoDuTheoDoiTuong resultDatEnd = SoDuTheoDoiTuong.CalculateFromDB(((DateTime)rowHoaDon["Ngay"]).AddSeconds(treo), DanhMucTaiKhoan.Instance.GetBySoHieu("131").ID, DoiTuongNghiepVu1ID);
                    SoDuTheoDoiTuong resultTruocEnd = SoDuTheoDoiTuong.CalculateFromDB(((DateTime)rowHoaDon["Ngay"]).AddSeconds(treo), DanhMucTaiKhoan.Instance.GetBySoHieu("331").ID, DoiTuongNghiepVu1ID);
                    decimal noTonDauDatEnd = resultDatEnd.DuNo - resultDatEnd.DuCo;
                    decimal noTonDauTruocEnd = resultTruocEnd.DuCo - resultTruocEnd.DuNo;
                    // New debt uses the same formula after the invoice time and then subtracts
                    // TienTraTruoc: a balance of 350000 with 100000 paid in advance gives 250000.
                    // Both results overwrite the SoNoCu and SoNoMoi values loaded from Value10 and
                    // Value12.
                    decimal noTonDauEnd = noTonDauDatEnd - noTonDauTruocEnd - (decimal)rowHoaDon["TienTraTruoc"];

                    rowHoaDon["SoNoCu"] = noTonDau;
                    rowHoaDon["SoNoMoi"] = noTonDauEnd;
                    #endregion
                    // In this layout the words describe SoNoMoi in parentheses, not the invoice
                    // total. Convert.ToInt64 rounds to the nearest whole number, with halves going
                    // to the even neighbour, unlike the truncating casts elsewhere.
                    rowHoaDon["TongSoTienBangChu"] = "(" + CommonLib.DocTien(System.Convert.ToInt64(rowHoaDon["SoNoMoi"]), (string)rowHoaDon["MaTienTe"]) + ")";
                    rowThongTinDN["TenDoanhNghiep"] = rowThongTinDN["TenDoanhNghiep"].ToString().ToUpper();

                    // AnhLogo is set only when a first logo exists and has image data; otherwise
                    // the column keeps its loaded value.
                    if (DanhMucLogo.GetFirst() != null && DanhMucLogo.GetFirst().AnhLogo != null)
                        rowThongTinDN["AnhLogo"] = DanhMucLogo.GetFirst().AnhLogo;
                    RptPrintHoaDon_WelleRen1 rp = new RptPrintHoaDon_WelleRen1();
                    rp.SetDataSource(ds);
                    FrmPrintReport frmPrint = new FrmPrintReport(rp, "In hóa đơn bán");
                    frmPrint.Show();
                    #endregion
                }
                else if (Lists.DanhMucStore.CurrentStoreNameUpper().Contains("FENVIZA"))
                {

                    #region Hóa đơn theo mẫu riêng
                    DataRow rowThongTinDN = ds.ThongTinDoanhNghiep.Rows[0];
                    DataRow rowHoaDon = ds.ChiTietHoaDonBanHang.Rows[0];

                    rowThongTinDN["TenDoanhNghiep"] = rowThongTinDN["TenDoanhNghiep"].ToString().ToUpper();

                    if (DanhMucLogo.GetFirst() != null && DanhMucLogo.GetFirst().AnhLogo != null)
                        rowThongTinDN["AnhLogo"] = DanhMucLogo.GetFirst().AnhLogo;
                    // Equals needs the exact store name, while the outer branch above only needs
                    // the name to contain FENVIZA.
                    if (Lists.DanhMucStore.CurrentStoreNameUpper().Equals("FENVIZAKHAITHUE"))
                    {
                        // Items are grouped by VAT rate 0, 5 or 10. The goods amount is
                        // ThanhTienChuaThue, and tax is ThanhTienThanhToan minus
                        // ThanhTienChuaThue, so a 10 line of 100000 net and 110000 gross adds
                        // 100000 to tienhang10 and 10000 to thue10. Lines with any other rate are
                        // left out of all totals.
                        decimal tienhang0 = 0;
                        decimal tienhang5 = 0;
                        decimal tienhang10 = 0;
                        decimal thue5 = 0;
                        decimal thue10 = 0;
                        decimal tongtien = 0;
                        decimal tongtienthue = 0;
                        foreach (DataRow row in ds.KhoanMucHoaDonBanHang.Rows)
                        {
                            if (CommonLib.ConvertToDecimal(row["VAT"]) == 0)
                            {
                                tienhang0 += CommonLib.ConvertToDecimal(row["ThanhTienChuaThue"]);
                            }
                            if (CommonLib.ConvertToDecimal(row["VAT"]) == 5)
                            {
                                tienhang5 += CommonLib.ConvertToDecimal(row["ThanhTienChuaThue"]);
                                thue5 += CommonLib.ConvertToDecimal(row["ThanhTienThanhToan"]) - CommonLib.ConvertToDecimal(row["ThanhTienChuaThue"]);
                            }
                            if (CommonLib.ConvertToDecimal(row["VAT"]) == 10)
                            {
                                tienhang10 += CommonLib.ConvertToDecimal(row["ThanhTienChuaThue"]);
                                thue10 += CommonLib.ConvertToDecimal(row["ThanhTienThanhToan"]) - CommonLib.ConvertToDecimal(row["ThanhTienChuaThue"]);
                            }
                        }
                        // The net total adds all three groups, and the tax total adds only the 5
                        // and 10 groups because the zero-rate group carries no tax. All results go
                        // to the first header row.
                        tongtien = tienhang0 + tienhang5 + tienhang10;
                        tongtienthue = thue5 + thue10;
                        ds.ChiTietHoaDonBanHang.Rows[0]["TienHangKhongThue"] = tienhang0;
                        ds.ChiTietHoaDonBanHang.Rows[0]["TienHangThue5"] = tienhang5;
                        ds.ChiTietHoaDonBanHang.Rows[0]["TienHangThue10"] = tienhang10;
                        ds.ChiTietHoaDonBanHang.Rows[0]["Thue5"] = thue5;
                        ds.ChiTietHoaDonBanHang.Rows[0]["Thue10"] = thue10;
                        ds.ChiTietHoaDonBanHang.Rows[0]["TongTienVAT"] = tongtienthue;
                        ds.ChiTietHoaDonBanHang.Rows[0]["TongTienHangChuaThue"] = tongtien;
                        RptPrintHoaDon_TinhThue rp = new RptPrintHoaDon_TinhThue();
                        rp.SetDataSource(ds);
                        FrmPrintReport frmPrint = new FrmPrintReport(rp, "In hóa đơn bán - mẫu có thuế");
                        frmPrint.Show();
                    }
                    else
                    {
                        // NguoiLapPhieu is blanked before binding, so this layout shows no
                        // preparer name. This needs Select_UserCreateChungTu to have returned at
                        // least one row.
                        ds.User.Rows[0]["NguoiLapPhieu"] = "";
                        RptPrintHoaDon_FenviZa rp = new RptPrintHoaDon_FenviZa();
                        rp.SetDataSource(ds);
                        FrmPrintReport frmPrint = new FrmPrintReport(rp, "In hóa đơn bán");
                        frmPrint.Show();
                    }
                    #endregion
                }
                else
                {
                    #region Hóa đơn bình thường
                    RptPrintHoaDon rp = new RptPrintHoaDon();

                    rp.SetDataSource(ds);
                    FrmPrintReport frmPrint = new FrmPrintReport(rp, "In hóa đơn bán");
                    frmPrint.Show();
                    #endregion
                }
                return true;
                #endregion
            }
            catch (Exception ex)
            {
                // Errors go only to trace output, and the caller sees just false.
                System.Diagnostics.Trace.WriteLine(ex.ToString());
                return false;
            }
            finally
            {
                // Runs on both success and failure, including when a Rows[0] read throws.
                cnn.Close();
                cnn = null;
            }
        }
    }
}
