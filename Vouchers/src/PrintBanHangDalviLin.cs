/*
 * Prints delivery notes, kitchen guides, a production schedule and a goods-receipt note, each from
 * sales or purchase document data. PrintPhieuGiaoHang_MauDoc loads the line items under one source
 * document and splits them into groups by MKH prefix, kitchen and delivery shift. It hands each
 * group to PrintMauDocByDataTable, which fills a new DsDalviLin dataset with company info, a
 * header row and the lines, then picks an XtraReport by template name and prints or previews it.
 * PrintPhieuGiaoHang_ChiDan does a similar kitchen/shift split over a caller-supplied table and
 * prints each group through PrintChiDanByDataTable. Each method opens its own connection from
 * LocalSettings.ConnectString. The entry methods turn exceptions into a MessageBox and return
 * false, while the per-group methods rethrow to them.
 */
using GeneralLibs;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using ReportTemplates.A0_ThucPham;
using DevExpress.XtraReports.UI;
using Lists;

namespace Vouchers
{
    /// <summary>
    /// Holds no fields: every method builds its own connection and dataset, so calls on one
    /// instance share no state.
    /// </summary>
    public class PrintBanHangDalviLin
    {
        //Đối với các sếp MKH dạng "CD-..." thì in ra bảng riêng
        public bool PrintPhieuGiaoHang_MauDoc(Guid chungTuID, string mkhInput, string tenBep, string caGiao, string tenMauIn, bool quaShowPreview)
        {
            // Any exception here, including one rethrown by PrintMauDocByDataTable for a single
            // group, ends the whole run in the catch at the bottom. Reports already sent for
            // earlier groups are not undone.
            try
            {
                // Each filter starts as "1=1" so the fixed "AND {1} AND {2} AND {3}" in the query
                // stays valid SQL when that filter is not wanted. An empty mkhInput, tenBep or
                // caGiao therefore means no filtering on that column.
                string strWhereMKH = "1=1";
                string strWhereTenBep = "1=1";
                string strWhereCaGiao = "1=1";
                // The MKH filter is a prefix match. For example, mkhInput "VD" keeps every line
                // whose Text5 begins with "VD", whatever follows.
                if (mkhInput != "") strWhereMKH = "A.Text5 LIKE @MKH + N'%'"; //like: tìm giống vì mafo CD sẽ có KV1, KV2...
                if (tenBep != "") strWhereTenBep = "A.TenBep = @TenBep";
                if (caGiao != "") strWhereCaGiao = "A.CaGioGiaoHang = @CaGiao";

                // Returns the lines of every document whose ChungTuGocID is chungTuID, not the
                // lines of chungTuID itself. The LEFT JOIN to A0_Bep keeps lines whose kitchen id
                // finds no match, with TenBep null, so the check below can report them. VATString
                // maps Value10 -1 to 'KCT', and -2, null or any other value ≤ 0 to 'KKKNT'. A
                // positive rate becomes integer text, e.g. 8.0 → "8". TienThue is (Value6 −
                // Value4) × Value1, e.g. (110 − 100) × 3 = 30.
                string sql = @"SELECT B.Ma , B.Ten, B.DonViTinh, A.Value1 , A.Value4 DonGia, A.Value5 ThanhTien, A.Text5 MKH, 
  A.MaHangKH, A.TenHangKH, A.SoLuongDat, D.Ten TenBep, D.Text1 DiaChiBep , A.CaGioGiaoHang CaGiao, ISNULL(A.Value10,0) VAT, 
  CASE WHEN A.Value10 = -1 THEN 'KCT' WHEN A.Value10 = -2 THEN 'KKKNT' WHEN ISNULL(A.Value10, 0) <= 0 THEN 'KKKNT' ELSE CAST(CAST(A.Value10 AS INT) AS NVARCHAR(50)) END AS VATString, 
  (ISNULL(A.Value6,0) - ISNULL(A.Value4,0))*A.Value1 TienThue, 
  A.Value6 DonGiaThanhToan, A.Value7 ThanhTienThanhToan, A.Value1 Soluong, 
  A.Value8 ChietKhau, A.Value12 DonGiaBanLe, A.Value13 ThanhTienBanLe, 
  A.HangNXGui, A.KhoanMucChungTuID 
FROM KhoanMucChungTu A INNER JOIN VatTuHangHoa B On A.VatTuHangHoa1ID = B.ID  
  INNER JOIN ChungTu C On A.ChungTuID = C.ChungTuID	
  LEFT JOIN A0_Bep D ON A.Bep1ID = D.ID   
WHERE C.ChungTuGocID = '{0}' 
  AND {1} AND {2} AND {3} 
ORDER BY A.KhoanMucChungTuID ASC 
";
                // Placeholder order is {0} document id, {1} kitchen, {2} shift, {3} MKH, matching
                // the WHERE clause. The three filter values themselves travel as parameters, not
                // as formatted text.
                string query = string.Format(sql, chungTuID, strWhereTenBep, strWhereCaGiao, strWhereMKH);
                DataTable dtSource = new DataTable();
                // SqlDataAdapter.Fill opens a closed connection itself and closes it afterwards.
                // The finally covers a failure before or during Fill.
                SqlConnection cnnSource = new SqlConnection(LocalSettings.ConnectString);
                try
                {
                    SqlCommand cmdSource = cnnSource.CreateCommand();
                    cmdSource.CommandText = query;
                    // All three parameters are added even when their filter is "1=1" and the query
                    // does not reference them. The ?? "" passes an empty string in place of null.
                    cmdSource.Parameters.AddWithValue("@MKH", mkhInput ?? "");
                    cmdSource.Parameters.AddWithValue("@TenBep", tenBep ?? "");
                    cmdSource.Parameters.AddWithValue("@CaGiao", caGiao ?? "");
                    new SqlDataAdapter(cmdSource).Fill(dtSource);
                }
                finally
                {
                    cnnSource.Close();
                }

                //Chỉnh lại mã và tên hàng theo HangKH để in ra phiếu giao hàng (nếu có HangKH thì in mã KH và tên hàng KH, nếu không có thì để nguyên)
                foreach (DataRow dr in dtSource.Rows)
                {
                    // Uses Contains, while the branch choice further down uses StartsWith. For
                    // these templates Ma/Ten are replaced by the customer's own code and name,
                    // even when those are empty. For other templates, blank customer columns are
                    // filled from Ma/Ten, so MaHangKH and TenHangKH always hold something
                    // printable.
                    if (tenMauIn.Contains("BienBanGiaoNhan"))
                    {
                        dr["Ma"] = CommonLib.ConvertToString(dr["MaHangKH"]);
                        dr["Ten"] = CommonLib.ConvertToString(dr["TenHangKH"]);
                    }
                    else
                    {
                        if (CommonLib.ConvertToString(dr["MaHangKH"]) == "")
                            dr["MaHangKH"] = CommonLib.ConvertToString(dr["Ma"]);
                        if (CommonLib.ConvertToString(dr["TenHangKH"]) == "")
                            dr["TenHangKH"] = CommonLib.ConvertToString(dr["Ten"]);
                    }
                }

                //Check các tên bếp
                DataRow[] drsEmptyTenBep = dtSource.Select("TenBep = '' OR TenBep IS NULL");
                // Only warns: printing continues afterwards. Whether such rows reach a report
                // depends on the branch below; for example, the BienBanGiaoNhan path passes all of
                // dtSource unchanged.
                if (drsEmptyTenBep.Length > 0)
                {
                    // One message lists every affected item by name and is shown once, however
                    // many rows fail.
                    string messError = "Các tên bếp ứng với hàng sau chưa điền đúng và sẽ không in được:\r\n";
                    foreach (DataRow dr in drsEmptyTenBep)
                    {
                        messError += string.Format("  (+) Hàng '{0}'\r\n", CommonLib.ConvertToString(dr["Ten"]));
                    }
                    messError += "Lý do: có thể tên bếp đang để trống, hoặc điền tên bếp bằng tay không khớp với danh mục bếp. Cần sửa lại những dòng này để có thể in.";
                    MessageBox.Show(messError);
                }

                //Tạo ra rowgrouping
                DataTable dtDistinct = dtSource.DefaultView.ToTable(true, "TenBep", "CaGiao", "DiaChiBep");
                // Templates whose name starts with BienBanGiaoNhan get a single report holding
                // every loaded row, with empty MKH, kitchen, shift and address. No split by MKH,
                // kitchen or shift is made.
                if (tenMauIn.StartsWith("BienBanGiaoNhan"))
                {
                    PrintMauDocByDataTable(chungTuID, dtSource, "", "", "", "",tenMauIn, quaShowPreview);
                }
                else
                {
                
                    // Bắt đầu tách
                    if (mkhInput.ToUpper().StartsWith("CD"))
                    {
                        /***************** TÁCH CD *****************/
                        //Lọc ra  các bảng có mã KH bắt đầu bằng 'CD' thì print luôn
                        string cdExpression = "MKH like 'CD%'";
                        DataTable dtCD = new DataTable();
                        try
                        {
                            // When no row matches, CopyToDataTable throws. The catch leaves dtCD
                            // as a column-less table, the ToTable call below then throws and is
                            // caught too, and dtmKH stays empty, so no report is printed.
                            dtCD = dtSource.Select(cdExpression).CopyToDataTable(); //chú ý. chỉ có DataView thì mới dùng được DistinctBy
                        }
                        catch (Exception ex)
                        {
                            ex.ToString();
                        }

                        //Lọc ra các cột MKH trùng và tách các bảng theo MKH đó
                        DataTable dtmKH = new DataTable();
                        try
                        {
                            dtmKH = dtCD.DefaultView.ToTable(true, "MKH");
                        }
                        catch (Exception ex)
                        {
                            ex.ToString();
                        }
                        foreach (DataRow row in dtmKH.Rows)
                        {
                            // Exact match, so each group holds a single MKH value. Kitchen, shift
                            // and address are passed empty; PrintMauDocByDataTable replaces shift
                            // and address with fixed values for codes starting with "CD".
                            cdExpression = string.Format("MKH = '{0}'", CommonLib.ConvertToString(row["MKH"]));
                            DataRow[] drKH = dtSource.Select(cdExpression);
                            if (drKH.Length > 0)
                            {
                                // Clone copies only the schema; ImportRow then copies each
                                // selected row with its values into the new table.
                                DataTable dtCopyCD = dtSource.Clone();
                                foreach (DataRow r in drKH)
                                {
                                    dtCopyCD.ImportRow(r);
                                }
                                PrintMauDocByDataTable(chungTuID, dtCopyCD, CommonLib.ConvertToString(row["MKH"]), "", "", "", tenMauIn, quaShowPreview);
                            }
                        }
                    }
                    else if (mkhInput == "VD")
                    {
                        /***************** TÁCH VD *****************/
                        foreach (DataRow row in dtDistinct.Rows)
                        {
                            string sqlExpression = string.Format("MKH LIKE 'VD%' AND TenBep = '{0}' AND CaGiao = '{1}'", CommonLib.ConvertToString(row["TenBep"]), CommonLib.ConvertToString(row["CaGiao"]));
                            DataRow[] dr = dtSource.Select(sqlExpression);
                            if (dr.Length > 0)
                            {
                                DataTable dtCopy = dtSource.Clone();
                                string newMKH = "";
                                foreach (DataRow r in dr)
                                {
                                    dtCopy.ImportRow(r);
                                    newMKH = CommonLib.ConvertToString(r["MKH"]);
                                }
                                PrintMauDocByDataTable(chungTuID, dtCopy, newMKH, CommonLib.ConvertToString(row["TenBep"]), CommonLib.ConvertToString(row["CaGiao"]), CommonLib.ConvertToString(row["DiaChiBep"]),tenMauIn, quaShowPreview);
                            }
                        }
                    }
                    else if (mkhInput == "")
                    {
                        // TÁCH CD
                        if (tenMauIn.ToUpper().Contains("WELL"))
                        {
                            //Lọc ra  các bảng có mã KH bắt đầu bằng 'CD' thì print luôn
                            string cdExpression = "MKH like 'CD%'";
                            DataTable dtCD = new DataTable();
                            try
                            {
                                dtCD = dtSource.Select(cdExpression).CopyToDataTable(); //chú ý. chỉ có DataView thì mới dùng được DistinctBy
                            }
                            catch (Exception ex)
                            {
                                ex.ToString();
                            }

                            //Lọc ra các cột MKH trùng và tách các bảng theo MKH đó
                            DataTable dtmKH = new DataTable();
                            try
                            {
                                dtmKH = dtCD.DefaultView.ToTable(true, "MKH");
                            }
                            catch (Exception ex)
                            {
                                ex.ToString();
                            }
                            foreach (DataRow row in dtmKH.Rows)
                            {
                                cdExpression = string.Format("MKH = '{0}'", CommonLib.ConvertToString(row["MKH"]));
                                DataRow[] drKH = dtSource.Select(cdExpression);
                                if (drKH.Length > 0)
                                {
                                    DataTable dtCopyCD = dtSource.Clone();
                                    foreach (DataRow r in drKH)
                                    {
                                        dtCopyCD.ImportRow(r);
                                    }
                                    PrintMauDocByDataTable(chungTuID, dtCopyCD, CommonLib.ConvertToString(row["MKH"]), "", "", "",tenMauIn, quaShowPreview); ;
                                }
                            }


                            //Đối với các sếp MKH Vd-... thì in mỗi 1 bảng riêng
                            foreach (DataRow row in dtDistinct.Rows)
                            {
                                string sqlExpression = string.Format("MKH LIKE 'VD%' AND TenBep = '{0}' AND CaGiao = '{1}'", CommonLib.ConvertToString(row["TenBep"]), CommonLib.ConvertToString(row["CaGiao"]));
                                DataRow[] dr = dtSource.Select(sqlExpression);
                                if (dr.Length > 0)
                                {
                                    DataTable dtCopy = dtSource.Clone();
                                    string newMKH = "";
                                    foreach (DataRow r in dr)
                                    {
                                        dtCopy.ImportRow(r);
                                        newMKH = CommonLib.ConvertToString(r["MKH"]);
                                    }
                                    PrintMauDocByDataTable(chungTuID, dtCopy, newMKH, CommonLib.ConvertToString(row["TenBep"]), CommonLib.ConvertToString(row["CaGiao"]), CommonLib.ConvertToString(row["DiaChiBep"]), tenMauIn, quaShowPreview);
                                }
                            }
                        }
                        else
                        {
                            // For every other template, one report is printed per kitchen and
                            // shift over all rows regardless of MKH. The empty mkhInput is passed
                            // as mkh, so no KyHieuHoaDon is derived.
                            foreach (DataRow row in dtDistinct.Rows)
                            {
                                string sqlExpression = string.Format("TenBep = '{0}' AND CaGiao = '{1}'", CommonLib.ConvertToString(row["TenBep"]), CommonLib.ConvertToString(row["CaGiao"]));
                                DataRow[] dr = dtSource.Select(sqlExpression);
                                if (dr.Length > 0)
                                {
                                    DataTable dtCopy = dtSource.Clone();
                                    foreach (DataRow r in dr)
                                    {
                                        dtCopy.ImportRow(r);
                                    }
                                    PrintMauDocByDataTable(chungTuID, dtCopy, mkhInput, CommonLib.ConvertToString(row["TenBep"]), CommonLib.ConvertToString(row["CaGiao"]), CommonLib.ConvertToString(row["DiaChiBep"]), tenMauIn, quaShowPreview);
                                }
                            }
                        }
                        
                    }
                }

                // Returns true even when every group was empty or no branch matched.
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi khi in: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// In phiếu giao hàng luôn khi biết chắc là mã KH này không có hàng trùng
        /// </summary>
        /// <param name="chungTuID"></param>
        /// <param name="dtSource"></param>
        /// <param name="mkh"></param>
        /// <param name="tenBep"></param>
        /// <param name="caGiao"></param>
        /// <param name="diaChiBep"></param>
        public bool PrintMauDocByDataTable(Guid chungTuID, DataTable dtSource, string mkh, string tenBep, string caGiao, string diaChiBep, string tenMauIn, bool quaShowPreview)
        {
            // A null or empty group returns true without touching the database, so callers can
            // pass empty selections harmlessly.
            if (dtSource == null || dtSource.Rows.Count <= 0) return true;

            // A new typed dataset per call keeps one group's header and lines from leaking into
            // the next report.
            DsDalviLin dalviLin = new DsDalviLin();

            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                SqlCommand cmd = cnn.CreateCommand();
                SqlDataAdapter da = null;
                // The stored procedure fills the company-info table. Its first row is then
                // overwritten below with the signer columns and, for two named templates, a
                // different company's name, address and tax code.
                cmd.CommandText = "Select_ThongTinDoanhNghiep2";
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.Fill(dalviLin.Tables["ThongTinDoanhNghiep"]);
                //Nếu 2 người ký thì sửa lại chỗ này (việc này phải tách source ra 2 bảng)
                if (dalviLin.ThongTinDoanhNghiep != null && dalviLin.ThongTinDoanhNghiep.Rows.Count > 0)
                {
                    dalviLin.ThongTinDoanhNghiep.Rows[0]["Text1"] = "Phạm Hồng Lan";
                    dalviLin.ThongTinDoanhNghiep.Rows[0]["Text2"] = "Đỗ Thu Hà";

                    if (tenMauIn == "BienBanGiaoNhanTELRIREL")
                    {
                        dalviLin.ThongTinDoanhNghiep.Rows[0]["TenDoanhNghiep"] = "DOANH NGHIỆP MẪU A";
                        dalviLin.ThongTinDoanhNghiep.Rows[0]["DiaChi"] = "Số 1, Đường Mẫu A, Khu Mẫu";
                        dalviLin.ThongTinDoanhNghiep.Rows[0]["MaSoThue"] = "0000000001";
                        dalviLin.ThongTinDoanhNghiep.Rows[0]["Text1"] = "Lê Gia Bảo";
                        dalviLin.ThongTinDoanhNghiep.Rows[0]["Text2"] = "";
                    }
                    else if (tenMauIn == "BienBanGiaoNhanSyreRel")
                    {
                        dalviLin.ThongTinDoanhNghiep.Rows[0]["TenDoanhNghiep"] = "DOANH NGHIỆP MẪU B";
                        dalviLin.ThongTinDoanhNghiep.Rows[0]["DiaChi"] = "Số 2, Đường Mẫu B, Khu Mẫu";
                        dalviLin.ThongTinDoanhNghiep.Rows[0]["MaSoThue"] = "0000000002";
                        dalviLin.ThongTinDoanhNghiep.Rows[0]["Text1"] = "Hoàng Thanh Tâm";
                        dalviLin.ThongTinDoanhNghiep.Rows[0]["Text2"] = "";
                    }
                }

                // Joins the source document A to its child documents CT to read the warehouse.
                // Because every join is INNER, a missing customer, tax rate, warehouse or child
                // yields no header row, and the header steps below are then skipped. MucThueSuat
                // is the stored rate × 100, e.g. 0.1 → 10. KyHieuHoaDon, DiaDiemNhanHang and
                // TongSoTienBangChu come back empty and are filled in below.
                cmd.CommandText = string.Format(@"SELECT '' KyHieuHoaDon, A.So SoHieuHoaDon, A.Ngay, B.Ten AS TenKH,E.Ten Kho, B.Ma AS MaKH, B.DiaChi AS DiaChiKH, B.MaSoThue AS MaSoThueKH, 
	A.TyGiaThucTe TyGia, A.DienGiai, A.Text3, '' DiaDiemNhanHang, A.DateTime1 NgayGiaoHang, 
	D.MucThueSuat*100 AS MucThueSuat , A.Value1 TienHangNT, A.Value2 TienHangQD, A.Value5 TienVatNT, CAST(A.Value6 AS nvarchar) AS TienVatQD, 
	A.SoTienNT TongTienThanhToanNT, CAST(A.SoTienQD AS nvarchar) AS TongTienThanhToanQD, 
	N'' AS TongSoTienBangChu 
FROM ChungTu A INNER JOIN ChungTu CT ON A.ChungTuID = CT.ChungTuGocID 
		INNER JOIN DoiTuongNghiepVu B On A.DoiTuongNghiepVu1ID = B.ID  
		INNER JOIN ThueSuat D ON A.ThueSuat1ID = D.ID 
		INNER JOIN Kho E ON E.ID = CT.Kho1ID 
WHERE A.ChungTuID = '{0}' 
", chungTuID);
                // da still wraps cmd, so changing cmd's text, type and parameters re-targets the
                // same adapter. The stored-procedure settings must be cleared before this second
                // Fill.
                cmd.Parameters.Clear();
                cmd.CommandType = CommandType.Text;
                da.Fill(dalviLin.ChiTietHoaDonBanHang);

                //Ghi thêm MKH vào cột KyHieuHoaDon
                //Get DiaChiBep
                if (dalviLin.ChiTietHoaDonBanHang != null && dalviLin.ChiTietHoaDonBanHang.Rows.Count > 0)
                {
                    // CD groups arrive with empty shift and address. Here both are replaced with
                    // fixed text, overriding whatever was passed in.
                    if (mkh.Trim().StartsWith("CD"))
                    {
                        diaChiBep = "Kho tổng Khu công nghiệp Mẫu";
                        caGiao = "16h";
                    }

                    // Only row 0 of the header gets the kitchen, shift, address, invoice code and
                    // delivery place, even if the join returned several rows.
                    dalviLin.ChiTietHoaDonBanHang.Rows[0]["TenBep"] = tenBep;
                    dalviLin.ChiTietHoaDonBanHang.Rows[0]["CaGiao"] = caGiao;
                    dalviLin.ChiTietHoaDonBanHang.Rows[0]["DiaChiBep"] = diaChiBep;

                    // Takes the piece after the first dash. Example: "CD-KV1" → "KV1", "VD-01-A" →
                    // "01". A code with no dash, including the empty mkh, leaves KyHieuHoaDon
                    // empty.
                    string[] simpleString = mkh.Split('-'); //Lấy mã KH sau dâu gạch ngang
                    if (simpleString.Length >= 2)
                    {
                        try
                        {
                            dalviLin.ChiTietHoaDonBanHang.Rows[0]["KyHieuHoaDon"] = simpleString[1].ToString().Trim();  //Để gưix đuôi 12/12/2024
                        }
                        catch (Exception ex)
                        {
                            ex.ToString();
                        }
                    }

                    // Looks the kitchen up by code or name. When found, its Text2 becomes the
                    // delivery place on the header.
                    Lists.Bep b = Lists.DanhMucBep.GetByMaORTen(tenBep);
                    if (b != null)
                    {
                        dalviLin.ChiTietHoaDonBanHang.Rows[0]["DiaDiemNhanHang"] = b.Text2;
                    }
                }

                DataView dv = dtSource.DefaultView;
                dv.Sort = "KhoanMucChungTuID ASC";
                DataTable dtSorted = dv.ToTable();

                // Merge copies the group's rows into the dataset's line table by column name. With
                // the default schema action, columns the typed table lacks are added rather than
                // dropped.
                dalviLin.KhoanMucHoaDonBanHang.Merge(dtSource);

                //Tính tổng số tiền vốn bằng chữ
                try
                {
                    // The amount in words is built from the sum of ThanhTienThanhToan over the
                    // merged lines. The cast to long drops any fraction, e.g. 1250500.75 →
                    // 1250500. A failure, such as no header row, is swallowed and the report
                    // prints without it.
                    decimal tongThanhTien = CommonLib.ConvertToDecimal(dalviLin.KhoanMucHoaDonBanHang.Compute("SUM(ThanhTienThanhToan)", ""));
                    dalviLin.ChiTietHoaDonBanHang.Rows[0]["TongSoTienBangChu"] = CommonLib.DocTien((long)tongThanhTien, "VNĐ");
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }

                // Closed before the report runs, since all data is already in the dataset; the
                // finally closes it again harmlessly.
                cnn.Close();

                XtraReport xr = null;
                // Template names are matched exactly and case-sensitively. The three
                // BienBanGiaoNhan names share one report class and differ only in the company info
                // set above.
                switch (tenMauIn)
                {
                    case "CrystalKV":
                        xr = new ReportTemplates.A0_ThucPham.XtraReport_Ban_CrystalHTXKV();
                        break;
                    case "Crystal":
                        xr = new ReportTemplates.A0_ThucPham.XtraReport_Ban_Crystal();
                        break;
                    case "TELRIREL":
                        xr = new ReportTemplates.A0_ThucPham.XtraReport_Ban_Crystal_TELRIREL1();
                        break;
                    case "SyreRel":
                        xr = new ReportTemplates.A0_ThucPham.XtraReport_Ban_SyreRel();
                        break;
                    case "MamNon":
                        xr = new ReportTemplates.A0_ThucPham.XtraReport_Ban_Crystal_MamNon();
                        break;
                    case "Rennorel":
                        xr = new ReportTemplates.A0_ThucPham.XtraReport_Ban_Crysta_Rennorel();
                        break;
                    case "Green":
                        xr = new ReportTemplates.A0_ThucPham.XtraReport_Ban_Green();
                        break;
                    case "ZalmeFen":
                        xr = new ReportTemplates.A0_ThucPham.XtraReport_Ban_ZalmeFen();
                        break;
                    case "Fine":
                        xr = new ReportTemplates.A0_ThucPham.XtraReport_Ban_Fine();
                        break;
                    case "WellRau":
                        xr = new ReportTemplates.A0_ThucPham.XtraReport_Ban_WellRau();
                        break;
                    case "WellGioCha":
                        xr = new ReportTemplates.A0_ThucPham.XtraReport_Ban_WellGioCha();
                        break;
                    case "WellBunDau":
                        xr = new ReportTemplates.A0_ThucPham.XtraReport_Ban_WellBunDau();
                        break;
                    case "WELL_Evdabex":
                        xr = new ReportTemplates.A0_ThucPham.XtraReport_Ban_Well_EVDABEX();
                        break;
                    case "QuateNix":
                        xr = new ReportTemplates.A0_ThucPham.XtraReport_Ban_QuateNix();
                        break;
                    case "RalraRel":
                        xr = new ReportTemplates.A0_ThucPham.XtraReport_Ban_RalraRel();
                        break;
                    case "Velrotor":
                        xr = new ReportTemplates.A0_ThucPham.XtraReport_Ban_Velrotor();
                        break;
                    case "BriraRia":
                        xr = new ReportTemplates.A0_ThucPham.XtraReport_Ban_BriraRia_CoVAT();
                        break;
                    case "Obritra":
                        xr = new ReportTemplates.A0_ThucPham.XtraReport_Ban_Obritra();
                        break;
                    case "BienBanGiaoNhanTELRIREL":
                        xr = new ReportTemplates.A0_ThucPham.XtraReport_Ban_BIenBanGiaoNhan();
                        break;
                    case "BienBanGiaoNhan":
                        xr = new ReportTemplates.A0_ThucPham.XtraReport_Ban_BIenBanGiaoNhan();
                        break;
                    case "BienBanGiaoNhanSyreRel":
                        xr = new ReportTemplates.A0_ThucPham.XtraReport_Ban_BIenBanGiaoNhan();
                        break;
                    default:
                        break;
                }

                // quaShowPreview false sends the report straight to the printer; true opens a
                // preview window instead.
                xr.DataSource = dalviLin;
                ReportPrintTool printTool = new ReportPrintTool(xr);
                if (!quaShowPreview)
                {
                    printTool.Print();
                }
                else
                {
                    printTool.ShowPreview();
                }
                return true;
            }
            catch (Exception)
            {
                // The catch only rethrows, so the caller's MessageBox reports the error.
                throw;
            }
            finally
            {
                cnn.Close();
            }
        }

        #region In chỉ dẫn
        public bool PrintPhieuGiaoHang_ChiDan(DataTable dtKhoanMuc, DateTime ngay, bool quaShowPreview)
        {
            // Maps a caller-supplied table with generic column names into the dataset's line
            // schema. Column2 becomes the kitchen, Column5 the shift, Column7 HangNXGui and
            // TenDoiTacInput the supplier. A missing mapped column throws and ends in the catch
            // below with a message and false.
            try
            {
                //Map sang DataTable của Crystal để in
                DsDalviLin dalviLin = new DsDalviLin();
                DataTable dt = dalviLin.KhoanMucHoaDonBanHang.Clone();
                foreach (DataRow row in dtKhoanMuc.Rows)
                {
                    DataRow r = dt.NewRow();

                    r["Ma"] = CommonLib.ConvertToString(row["MaHang"]);
                    r["Ten"] = CommonLib.ConvertToString(row["TenHang"]);

                    // Column4 wins when it is not blank; otherwise the catalog unit is used. The
                    // try keeps a missing unit column from aborting the whole mapping.
                    try
                    {
                        if (CommonLib.ConvertToString(row["Column4"]).Trim() != "")
                            r["DonViTinh"] = CommonLib.ConvertToString(row["Column4"]).Trim();  //Đơn vị tính nhận trong excel
                        else
                            r["DonViTinh"] = CommonLib.ConvertToString(row["DonViTinhTuDanhMuc"]).Trim();   //Đơn vị tính chỉ đọc khi là hàng nội địa, hàng vga thì vào sửa để không đọc
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                    }

                    r["SoLuongDat"] = CommonLib.ConvertToDecimal(row["SoLuongDat"]);

                    //Tên Bếp
                    if (!(row["Column2"] is string)) row["Column2"] = "";
                    r["TenBep"] = CommonLib.ConvertToString(row["Column2"]);
                    r["CaGiao"] = CommonLib.ConvertToString(row["Column5"]);
                    r["HangNXGui"] = CommonLib.ConvertToString(row["Column7"]);
                    r["TenNCC"] = CommonLib.ConvertToString(row["TenDoiTacInput"]);

                    dt.Rows.Add(r);
                }

                //Lấy ra danh sách bếp
                bool haveRecordNotInDanhMucBep = false;
                // Groups by distinct kitchen and shift. A group whose kitchen is not found in
                // DanhMucBep, or is found with an empty Ten, is skipped and flagged for one
                // warning at the end. Example: (BepA, 10h) known and (BepX, 10h) unknown print one
                // guide plus the warning.
                DataTable dtDistinct = dt.DefaultView.ToTable(true, "TenBep", "CaGiao");
                foreach (DataRow row in dtDistinct.Rows)
                {
                    string tenBepGoc = CommonLib.ConvertToString(row["TenBep"]);
                    Bep b = DanhMucBep.GetByMaORTen(tenBepGoc);
                    if (b != null && b.Ten != "")
                    {
                        // The filter uses the kitchen text as read from the input, not the
                        // catalog's canonical name, so rows match exactly what the input held.
                        string sqlExpression = string.Format("TenBep = '{0}' AND CaGiao = '{1}'", tenBepGoc, CommonLib.ConvertToString(row["CaGiao"]));
                        DataRow[] drs = dt.Select(sqlExpression);
                        if (drs.Length > 0)
                        {
                            DataTable dtCopy = dt.Clone();
                            foreach (DataRow r in drs)
                            {
                                dtCopy.ImportRow(r);
                            }
                            PrintChiDanByDataTable(dtCopy, ngay, tenBepGoc, CommonLib.ConvertToString(row["CaGiao"]), quaShowPreview);
                        }
                    }
                    else
                    {
                        haveRecordNotInDanhMucBep = true;
                    }
                }

                // The warning is shown once, after all printable groups have been sent.
                if (haveRecordNotInDanhMucBep)
                    MessageBox.Show("Có dòng đọc từ excel không có tên bếp hoặc bếp chưa có trong danh mục nên sẽ không in ra.\nBạn hãy xem lại cột bếp.");

                return true;
            }
            catch (Exception ex)
            {
                // Exceptions rethrown by PrintChiDanByDataTable for any group also end here,
                // stopping the remaining groups.
                MessageBox.Show("Lỗi khi in: " + ex.Message);
                return false;
            }
        }

        public bool PrintChiDanByDataTable(DataTable dtSource, DateTime ngay, string tenBep, string caGiao, bool quaShowPreview)
        {
            // A null or empty group returns true without printing.
            if (dtSource == null || dtSource.Rows.Count <= 0) return true;

            DsDalviLin dalviLin = new DsDalviLin();

            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                SqlCommand cmd = cnn.CreateCommand();
                SqlDataAdapter da = null;
                cmd.CommandText = "Select_ThongTinDoanhNghiep2";
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.Fill(dalviLin.Tables["ThongTinDoanhNghiep"]);

                // Unlike the delivery note, the header is a single row built in code, not loaded
                // from the database.
                DataRow row = dalviLin.ChiTietHoaDonBanHang.NewRow();

                // Prints the catalog's canonical kitchen name when found with a non-empty Ten,
                // otherwise the input text as given.
                Bep b = DanhMucBep.GetByMaORTen(tenBep);
                if (b != null && b.Ten != "")
                    row["TenBep"] = b.Ten;
                else
                    row["TenBep"] = tenBep;

                row["CaGiao"] = caGiao;
                // A failure to set the date is ignored and the guide prints without it.
                try
                {
                    row["Ngay"] = ngay;
                }
                catch (Exception)
                {
                }

                dalviLin.ChiTietHoaDonBanHang.Rows.InsertAt(row, 0);

                dalviLin.KhoanMucHoaDonBanHang.Merge(dtSource);
                cnn.Close();


                XtraReport xr = null;
                // Always uses the same guide template; only the data differs between groups.
                xr = new XtraReport_PhieuChiDan();

                xr.DataSource = dalviLin;
                ReportPrintTool printTool = new ReportPrintTool(xr);
                if (!quaShowPreview)
                {
                    printTool.Print();
                }
                else
                {
                    printTool.ShowPreview();
                }
                return true;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                cnn.Close();
            }
        }

        public bool PrintLenhSanXuatTuHoaDonMuaHang(Guid ChungTuID)
        {
            // An empty id returns false without opening a connection.
            if (ChungTuID == Guid.Empty) return false;
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                SqlCommand cmd = cnn.CreateCommand();
                SqlDataAdapter da = null;
                ReportTemplates.MuaHang.HoaDonMuaHang.DsHoaDonMuaHang ds = new ReportTemplates.MuaHang.HoaDonMuaHang.DsHoaDonMuaHang();

                cmd.CommandText = "Select_ThongTinDoanhNghiep2";
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.Fill(ds.ThongTinDoanhNghiep);

                cmd.CommandText = "Select_ChiTietHoaDonMuaHang";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", ChungTuID);
                da = new SqlDataAdapter(cmd);
                // The next statement needs row 0 of this result to exist, TongTienThanhToanNT to
                // be a non-null decimal and MaTienTe a non-null string. Otherwise it throws and
                // reaches the catch below.
                da.Fill(ds.ChiTietHoaDonMuaHang);

                //Tính tổng số tiền vốn bằng chữ
                ds.ChiTietHoaDonMuaHang.Rows[0]["TongSoTienBangChu"] = CommonLib.DocTien(
                    (long)(decimal)ds.ChiTietHoaDonMuaHang.Rows[0]["TongTienThanhToanNT"],
                    (string)ds.ChiTietHoaDonMuaHang.Rows[0]["MaTienTe"]);

                // Lines are ordered by the text of CaGioGiaoHang before its first digit, e.g.
                // "Sang 6h" sorts by "Sang ". A value with no digit makes PATINDEX return 0, LEFT
                // receives -1, and SQL Server raises the error handled in the catch. TenBep is
                // selected under the alias Ma.
                cmd.CommandText = string.Format(@"SELECT A.TenBep Ma , B.Ten ,B.DonViTinh, A.Value1 SoLuong, A.Value2 DonGia, A.Value3 ThanhTien, 
	A.Value6 DonGiaThanhToan, A.Value7 ThanhTienThanhToan, A.CaGioGiaoHang, 
	A.Value8 ChietKhau, A.Value12 DonGiaBanLe, A.Value13 ThanhTienBanLe 
FROM KhoanMucChungTu A INNER JOIN VatTuHangHoa B On A.VatTuHangHoa1ID = B.ID  
							INNER JOIN ChungTu C On A.ChungTuID = C.ChungTuID	
WHERE C.ChungTuGocID = '{0}' 
ORDER BY LEFT(CaGioGiaoHang, PATINDEX('%[0-9]%', CaGioGiaoHang)-1) 
", ChungTuID);
                cmd.Parameters.Clear();
                cmd.CommandType = CommandType.Text;
                // Reuses the adapter from the previous Fill, which still wraps cmd and so runs the
                // new text query.
                da.Fill(ds.KhoanMucHoaDonMuaHang);

                // Adds the user who created the document to the dataset.
                cmd.CommandText = "Select_UserCreateChungTu";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", ChungTuID);
                da = new SqlDataAdapter(cmd);
                da.Fill(ds.User);

                // This path uses a Crystal report shown in a non-modal form, with no choice
                // between printing and preview. It returns true once the form is shown.
                CrystalDecisions.CrystalReports.Engine.ReportClass rpt = null;
                rpt = new ReportTemplates.MuaHang.HoaDonMuaHang.RptPrintHoaDonMuaHang_LichSX();
                rpt.SetDataSource(ds);
                ReportTemplates.FrmPrintReport frm = new ReportTemplates.FrmPrintReport(rpt, "In lịch sản xuất");
                frm.Show();
                return true;
            }
            catch (Exception ex)
            {
                // Only that exact server message becomes the Vietnamese hint to fill in every
                // delivery shift; every other error is rethrown unchanged.
                if (ex.Message == "Invalid length parameter passed to the LEFT or SUBSTRING function.")
                    throw new Exception("Phải điền hết ca giao hàng mới có thể in được");
                throw;
            }
            finally
            {
                cnn.Close();
                cnn = null;
            }
        }
        #endregion

        #region In phiếu nhập kho từ thống kê mua nguyên liệu
        /// <summary>
        /// In dữ liệu các khoản mục trong danh sách
        /// </summary>
        /// <param name="dtKhoanMuc">DataTable các khoản mục cần in ra. Chú ý đặt tên cột cần bắt đúng</param>
        /// <param name="tenDoiTac">Tên đối tác in luôn ra phiếu</param>
        /// <param name="quaShowPreview">In luôn hay chỉ xem trước</param>
        /// <returns></returns>
        public bool PrintPhieuNhapKhoTuThongKeMua(DataTable dtKhoanMuc, string tenDoiTac, DateTime ngay, bool quaShowPreview)
        {
            try
            {
                // A null or empty table returns true before any connection is created.
                if (dtKhoanMuc == null || dtKhoanMuc.Rows.Count <= 0) return true;
                //Map sang DataTable của Crystal để in
                DsDalviLin dalviLin = new DsDalviLin();

                SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
                try
                {
                    SqlCommand cmd = cnn.CreateCommand();
                    SqlDataAdapter da = null;
                    cmd.CommandText = "Select_ThongTinDoanhNghiep2";
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.Fill(dalviLin.Tables["ThongTinDoanhNghiep"]);

                    // The header holds only the date and partner name. Each is set in its own try,
                    // so a failure leaves just that field empty.
                    DataRow row = dalviLin.ChiTietHoaDonBanHang.NewRow();
                    try
                    {
                        row["Ngay"] = ngay;
                    }
                    catch (Exception)
                    {
                    }

                    try
                    {
                        row["TenKH"] = tenDoiTac;
                    }
                    catch (Exception)
                    {
                    }
                    dalviLin.ChiTietHoaDonBanHang.Rows.InsertAt(row, 0);

                    // All rows go into one report with no grouping. MaHang goes to Ma, TenHangHoa
                    // goes to TenHangKH rather than Ten, SoLuong goes to SoLuongDat and
                    // CaGioGiaoHang goes to CaGiao. A missing column other than DonViTinh throws
                    // and ends in the outer catch.
                    DataTable dt = dalviLin.KhoanMucHoaDonBanHang.Clone();
                    foreach (DataRow r in dtKhoanMuc.Rows)
                    {
                        DataRow rowKhoanMuc = dt.NewRow();

                        rowKhoanMuc["Ma"] = CommonLib.ConvertToString(r["MaHang"]);
                        rowKhoanMuc["TenHangKH"] = CommonLib.ConvertToString(r["TenHangHoa"]);
                        try
                        {
                            rowKhoanMuc["DonViTinh"] = CommonLib.ConvertToString(r["DonViTinh"]).Trim();  //Đơn vị tính nhận trong excel
                        }
                        catch (Exception)
                        {
                        }
                        rowKhoanMuc["SoLuongDat"] = CommonLib.ConvertToDecimal(r["SoLuong"]);
                        rowKhoanMuc["TenBep"] = CommonLib.ConvertToString(r["TenBep"]);

                        rowKhoanMuc["CaGiao"] = CommonLib.ConvertToString(r["CaGioGiaoHang"]);
                        dt.Rows.Add(rowKhoanMuc);
                    }

                    dalviLin.KhoanMucHoaDonBanHang.Merge(dt);
                    cnn.Close();


                    XtraReport xr = null;
                    // Always the goods-receipt template, regardless of the data.
                    xr = new XtraReport_Mua_PNK();

                    xr.DataSource = dalviLin;
                    ReportPrintTool printTool = new ReportPrintTool(xr);
                    if (!quaShowPreview)
                    {
                        printTool.Print();
                    }
                    else
                    {
                        printTool.ShowPreview();
                    }
                    return true;
                }
                finally
                {
                    cnn.Close();
                }
            }
            catch (Exception ex)
            {
                // Errors from mapping, the query or printing all end here as a message, and the
                // method returns false.
                MessageBox.Show("Lỗi khi in: " + ex.Message);
                return false;
            }
        }
        #endregion
    }
}
