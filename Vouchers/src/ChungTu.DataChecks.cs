/*
 * Brings a voucher's stored totals back in line with its detail lines. It also makes sure journal
 * entries exist and that the recorded creator matches the logged-in user. Every query and update
 * goes through the one SqlCommand the caller passes in, and each reader is closed before that
 * command runs again. CheckSumTongTienChungTu takes one of two largely parallel paths, chosen by
 * whether DanhMucStore.CheckStoreName reports "KHAITHUE". Within a path, a voucher with no parent
 * compares its own SoTienNT with a SUM over a detail column chosen by voucher type. A voucher with
 * a parent first has its detail-line columns recomputed in SQL, and the summed results are then
 * written onto the parent row. Values written to the database are also copied into this object's
 * properties.
 */
using System;
using System.Linq;
using System.Drawing.Imaging;
using System.Data.SqlClient;

using Lists;
using CustomSecurity;
using QRCoder;
using GeneralLibs;

namespace Vouchers
{
    public partial class ChungTu
    {
        #region Khai thác - Quét, So sánh Số liệu sai và Update lại thông tin cho chính xác
        /// <summary>
        /// cmd must already have an open connection, and this method overwrites cmd.CommandText on
        /// every step; in one branch it also clears and refills cmd.Parameters. All totals start at
        /// 0, so a missing row or a NULL SUM leaves them at 0, and the "&gt; 0" guards further down
        /// then skip the update instead of writing zero onto the header.
        /// </summary>
        public void CheckSumTongTienChungTu(System.Data.SqlClient.SqlCommand cmd)
        {
            // Exceptions whose message contains the null-reference text are swallowed by the catch
            // at the end, so any update that already ran stays applied and the method simply
            // returns; every other exception is rethrown as a plain Exception carrying only its
            // message.
            try
            {
                //Thực hiện update Số liệu mỗi khi thao tác 1 số thao tác chứng từ, để đảm bảo khớp số liệu giữa VOUCHER và CHI TIẾT VOUCHER
                string loaiChungTu = DanhMucLoaiChungTu.Instance.GetByID(LoaiChungTuID).Ma;
                // Names starting with "sum" hold totals taken from KhoanMucChungTu detail lines;
                // names starting with "tong" hold values read from a ChungTu header row. Each
                // later comparison pairs one of each.
                decimal sumTienThanhToan = 0;
                decimal tongTienThanhToan = 0;
                decimal sumTienBL = 0;
                decimal tongTienBL = 0;
                decimal sumTienTruocThue = 0;
                decimal sumTienThueMonBaiVAT = 0;
                Guid thueSuatIdKhongQuanLy = Guid.Empty;
                decimal tongTienHang = 0;
                decimal tongTienThue = 0;
                decimal tongTienThanhToanKhaiThue = 0;
                //a. Tính tổng tiền thanh toán bằng cách tính SUM(thành tiền) tiền hàng của phiếu nhập + phiếu mua hàng
                if (!DanhMucStore.CheckStoreName("KHAITHUE"))
                {
                    // Only a voucher without a parent whose type code contains "Phieu" or "Giay"
                    // is checked against its own lines. For example, "PhieuThu" with an empty
                    // ChungTuGocID enters here, while "HoaDonBanHang" with an empty ChungTuGocID
                    // falls to the else branch, where the parent check fails and nothing is done.
                    if (ChungTuGocID == Guid.Empty && (loaiChungTu.Contains("Phieu") || loaiChungTu.Contains("Giay")))//TH1: ChungTu gốc
                    {
                        //Lấy tổng số liệu sau cùng của Chứng từ
                        cmd.CommandText = string.Format("SELECT SoTienNT AS tongTienThanhToanTheoChungTuDaLuu FROM ChungTu WHERE ChungTuID = '{0}'", this.ChungTuID);
                        // This reads the header total currently stored for this voucher. The "is
                        // decimal" test rejects DBNull, so a NULL SoTienNT is compared as 0.
                        System.Data.SqlClient.SqlDataReader data = cmd.ExecuteReader();
                        if (data.Read())
                        {
                            // A missing row or NULL value keeps tongTienThanhToan at 0, and any
                            // positive detail sum then counts as a mismatch.
                            if (data["tongTienThanhToanTheoChungTuDaLuu"] is decimal)
                                tongTienThanhToan = (decimal)data["tongTienThanhToanTheoChungTuDaLuu"];
                        }
                        // The reader must be closed before cmd.ExecuteReader is called again on
                        // the same connection.
                        data.Close();

                        // Cash, bank and journal-style vouchers keep their line amount in Value1,
                        // so the header is compared with SUM(Value1).
                        if (loaiChungTu == "PhieuThu" || loaiChungTu == "PhieuChi" || loaiChungTu == "GiayBaoNo" || loaiChungTu == "GiayBaoCo"
                            || loaiChungTu == "PhieuKeToan" || loaiChungTu == "PhieuBuTruCongNo" || loaiChungTu == "PhieuKetChuyenTuDong")
                        {
                            //Lấy tổng tiền có sắp xếp từ chi tiết
                            cmd.CommandText = string.Format("SELECT SUM(Value1) AS tongTienThanhToanTheoKhoanMucDaLuu  \n " +
                                "FROM KhoanMucChungTu WHERE ChungTuID = '{0}'", ChungTuID);
                            // SUM over zero lines returns NULL, which fails the decimal test and
                            // leaves sumTienThanhToan at 0, so the update below is skipped.
                            System.Data.SqlClient.SqlDataReader data1 = cmd.ExecuteReader();
                            if (data1.Read())
                            {
                                if (data1["tongTienThanhToanTheoKhoanMucDaLuu"] is decimal)
                                    sumTienThanhToan = (decimal)data1["tongTienThanhToanTheoKhoanMucDaLuu"];
                            }
                            data1.Close();

                            //Nếu tổng tiền thanh toán thay đổi thì thực hiện Update
                            if ((tongTienThanhToan != sumTienThanhToan) && sumTienThanhToan > 0)
                            {
                                // The header is rewritten only when the line total differs from it
                                // and is positive; a zero or negative total leaves the header as
                                // it is. For example, a header of 1,000,000 with lines summing to
                                // 1,050,000 is first logged to NhatKySuDung and then set to
                                // 1,050,000.
                                NhatKySuDung.Insert2DB("Ghi", ChungTuID, string.Format("{0} - {1} có SoTienNT({2}) không đúng với tổng tiền các khoản mục({3})", DanhMucLoaiChungTu.Instance.GetByID(LoaiChungTuID).Ten, this.So, tongTienThanhToan, sumTienThanhToan));

                                // Math.Round(decimal) rounds to a whole number using banker's
                                // rounding, so 1,234.5 is stored as 1,234 and 1,235.5 as 1,236.
                                // The two properties set below receive the unrounded sum.
                                cmd.CommandText = string.Format("UPDATE ChungTu SET SoTienNT = {0}  WHERE ChungTuID = '{1}'", Math.Round(sumTienThanhToan), ChungTuID);
                                cmd.ExecuteNonQuery();
                                // SoTienQD is set to the same value as SoTienNT, so after a
                                // correction the two match in memory.
                                this.SoTienNT = sumTienThanhToan;
                                this.SoTienQD = sumTienThanhToan;
                            }
                        }
                        else if (loaiChungTu == "PhieuNhapKho" || loaiChungTu == "PhieuXuatKho" || loaiChungTu == "PhieuChuyenKho" || loaiChungTu == "PhieuKiemKe")
                        {
                            //Lấy tổng tiền có sắp xếp từ chi tiết
                            cmd.CommandText = string.Format("SELECT SUM(Value3) AS tongTienThanhToanTheoKhoanMucDaLuu  \n " +
                                "FROM KhoanMucChungTu WHERE ChungTuID = '{0}'", ChungTuID);
                            // This follows the same read pattern as above: a NULL sum stays 0 and
                            // blocks the update.
                            System.Data.SqlClient.SqlDataReader data1 = cmd.ExecuteReader();
                            if (data1.Read())
                            {
                                if (data1["tongTienThanhToanTheoKhoanMucDaLuu"] is decimal)
                                    sumTienThanhToan = (decimal)data1["tongTienThanhToanTheoKhoanMucDaLuu"];
                            }
                            data1.Close();

                            //Nếu tổng tiền thanh toán thay đổi thì thực hiện Update
                            if ((tongTienThanhToan != sumTienThanhToan) && sumTienThanhToan > 0)
                            {
                                // The log entry records the voucher type name, its number, the old
                                // header value and the new line total before the header is
                                // overwritten.
                                NhatKySuDung.Insert2DB("Ghi", ChungTuID, string.Format("{0} - {1} có SoTienNT({2}) không đúng với tổng tiền các khoản mục({3})", DanhMucLoaiChungTu.Instance.GetByID(LoaiChungTuID).Ten, this.So, tongTienThanhToan, sumTienThanhToan));

                                cmd.CommandText = string.Format("UPDATE ChungTu SET SoTienNT = {0}  WHERE ChungTuID = '{1}'", Math.Round(sumTienThanhToan), ChungTuID);
                                cmd.ExecuteNonQuery();
                                this.SoTienNT = sumTienThanhToan;
                                this.SoTienQD = sumTienThanhToan;
                            }
                        }
                        else if (loaiChungTu == "PhieuDatHang")
                        {
                            //Lấy tổng tiền có sắp xếp từ chi tiết
                            cmd.CommandText = string.Format("SELECT SUM(Value7) AS tongTienThanhToanTheoKhoanMucDaLuu  \n " +
                                "FROM KhoanMucChungTu WHERE ChungTuID = '{0}'", ChungTuID);
                            // The reader for the PhieuDatHang total follows the same rule: a NULL
                            // or missing sum leaves sumTienThanhToan at 0.
                            System.Data.SqlClient.SqlDataReader data1 = cmd.ExecuteReader();
                            if (data1.Read())
                            {
                                if (data1["tongTienThanhToanTheoKhoanMucDaLuu"] is decimal)
                                    sumTienThanhToan = (decimal)data1["tongTienThanhToanTheoKhoanMucDaLuu"];
                            }
                            data1.Close();

                            //Nếu tổng tiền thanh toán thay đổi thì thực hiện Update
                            if ((tongTienThanhToan != sumTienThanhToan) && sumTienThanhToan > 0)
                            {
                                // The header is corrected only on a positive mismatch, exactly as
                                // in the branches above.
                                NhatKySuDung.Insert2DB("Ghi", ChungTuID, string.Format("{0} - {1} có SoTienNT({2}) không đúng với tổng tiền các khoản mục({3})", DanhMucLoaiChungTu.Instance.GetByID(LoaiChungTuID).Ten, this.So, tongTienThanhToan, sumTienThanhToan));

                                cmd.CommandText = string.Format("UPDATE ChungTu SET SoTienNT = {0}  WHERE ChungTuID = '{1}'", Math.Round(sumTienThanhToan), ChungTuID);
                                cmd.ExecuteNonQuery();
                                this.SoTienNT = sumTienThanhToan;
                                this.SoTienQD = sumTienThanhToan;
                            }
                        }
                    }
                    else //TH2: ChungTu gốc --> Thực hiện Update  ---> Phải thực hiện UPDATE Số liệu  , sau đó mới thực hiện Update chứng từ gốc
                    {
                        // The else branch is also reached by parentless vouchers whose type lacks
                        // "Phieu" and "Giay"; this guard limits the work to vouchers that have a
                        // parent.
                        if (ChungTuGocID != Guid.Empty)
                        {
                            //1. Biến động giãm
                            cmd.CommandText = string.Format("UPDATE KhoanMucChungTu SET Value6 = ROUND(Value12 * Convert(money, (100 -ROUND(Value8, 2))/ 100), -1) \n" +
                                "WHERE KhoanMucChungTuID IN ( \n" +
                                "	SELECT C.KhoanMucChungTuID  \n" +
                                "		--,A.So, A.Ngay, D.Ma, D.ten, C.Value1, C.Value12, C.Value8, C.Value6, C.Value7, C.Value6 * C.Value1 OK, \n" +
                                "		--ROUND( C.Value12 * Convert(money, (100 -ROUND(C.Value8, 2))/ 100), -1),  ROUND(C.Value6, -1), \n" +
                                "		--ROUND( C.Value12 * Convert(money, (100 -ROUND(C.Value8, 2))/ 100), -1) -  ROUND(C.Value6, -1) \n" +
                                "	FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID AND B.ChungTuID = '{0}' \n" +
                                "		INNER JOIN KhoanMucChungTu C ON C.ChungTuID = B.ChungTuID \n" +
                                "	WHERE ISNULL(C.Value12,0) <> 0 \n" +
                                "       AND (ROUND( C.Value12 * Convert(money, (100 - ROUND(C.Value8, 2))/ 100), -1) <>  ROUND(C.Value6, -1) \n" +
                                "		AND ABS(ROUND( C.Value12 * Convert(money, (100 -ROUND(C.Value8, 2))/ 100), -1) -  ROUND(C.Value6, -1))>200) \n" +
                                ") \n" +

                                "UPDATE KhoanMucChungTu SET Value13 = (Value12 * Value1) \n" +
                                "WHERE KhoanMucChungTuID IN ( \n" +
                                "	SELECT C.KhoanMucChungTuID \n" +
                                "		--, A.ChungTuID ,A.So, A.Ngay, C.Value1, C.Value12, C.Value8, C.Value6, C.Value7, C.Value6 * C.Value1 OK \n" +
                                "	FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID AND B.ChungTuID = '{0}' \n" +
                                "		INNER JOIN KhoanMucChungTu C ON C.ChungTuID = B.ChungTuID \n" +
                                "	WHERE ABS(C.Value12 * C.Value1 - C.Value13) > 0.01 \n" +
                                ")  \n" +

                                "UPDATE KhoanMucChungTu SET Value7 = (Value6 * Value1) \n" +
                                "WHERE KhoanMucChungTuID IN ( \n" +
                                "	SELECT C.KhoanMucChungTuID \n" +
                                "		--, A.ChungTuID ,A.So, A.Ngay, C.Value1, C.Value12, C.Value8, C.Value6, C.Value7, C.Value6 * C.Value1 OK \n" +
                                "	FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID AND B.ChungTuID = '{0}' \n" +
                                "		INNER JOIN KhoanMucChungTu C ON C.ChungTuID = B.ChungTuID \n" +
                                "	WHERE ABS(C.Value6 * C.Value1 - C.Value7) > 0.01 \n" +
                                ")  \n" +

                                "UPDATE KhoanMucChungTu SET Value7 = (Value6 * Value1) \n" +
                                "WHERE KhoanMucChungTuID IN ( \n" +
                                "	SELECT C.KhoanMucChungTuID \n" +
                                "		--, A.ChungTuID ,A.So, A.Ngay, C.Value1, C.Value12, C.Value8, C.Value6, C.Value7, C.Value6 * C.Value1 OK \n" +
                                "	FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID AND B.ChungTuID = '{0}' \n" +
                                "		INNER JOIN KhoanMucChungTu C ON C.ChungTuID = B.ChungTuID \n" +
                                "	WHERE (C.Value6 * C.Value1 <> C.Value7) \n" +
                                ") \n", this.ChungTuID);
                            // The batch runs four UPDATEs in order, each limited to this voucher's
                            // lines whose parent row exists. First, Value6 is reset to Value12
                            // reduced by Value8 percent and rounded to tens, but only when it
                            // differs from the rounded Value6 by more than 200. Then Value13
                            // becomes Value12*Value1, and Value7 becomes Value6*Value1, so Value7
                            // uses the corrected Value6. For example, Value12 12,345 with Value8
                            // 10 gives 11,110.5, rounded to 11,110; a stored 10,800 is 310 off, so
                            // it is replaced, and with Value1 3, Value7 becomes 33,330.
                            cmd.ExecuteNonQuery();

                            //2. Lấy tổng số liệu sau cùng của Chứng từ
                            cmd.CommandText = string.Format("SELECT SoTienNT AS tongTienThanhToanTheoChungTuDaLuu, Value13 AS tongTienBLTheoChungTuDaLuu FROM ChungTu WHERE ChungTuID = '{0}'", ChungTuGocID);
                            // The stored totals are read from the parent row (ChungTuGocID), not
                            // from this voucher, because the corrected sums are written there.
                            System.Data.SqlClient.SqlDataReader data = cmd.ExecuteReader();
                            // A single Read result controls both field reads, so when the parent
                            // row is missing both totals stay 0.
                            bool coDuLieu = data.Read();
                            if (coDuLieu)
                            {
                                if (data["tongTienThanhToanTheoChungTuDaLuu"] is decimal)
                                    tongTienThanhToan = (decimal)data["tongTienThanhToanTheoChungTuDaLuu"];
                            }
                            if (coDuLieu)
                            {
                                if (data["tongTienBLTheoChungTuDaLuu"] is decimal)
                                    tongTienBL = (decimal)data["tongTienBLTheoChungTuDaLuu"];
                            }
                            data.Close();

                            //3. Lấy tổng tiền có sắp xếp từ chi tiết
                            cmd.CommandText = string.Format("SELECT SUM(B.Value7) AS tongTienThanhToanTheoKhoanMucDaLuu, SUM(B.Value13) AS tongTienBLTheoKhoanMucDaLuu \n " +
                                "FROM ChungTu A INNER JOIN KhoanMucChungTu B ON A.ChungTuGocID = '{0}' AND A.ChungTuID = B.ChungTuID WHERE B.ChungTuID = '{1}'", ChungTuGocID, ChungTuID);
                            // The join requires this voucher's ChungTuGocID to equal the parent
                            // ID, so if the link does not hold, both SUMs come back NULL and stay
                            // 0.
                            data = cmd.ExecuteReader();
                            coDuLieu = data.Read();
                            if (coDuLieu)
                            {
                                if (data["tongTienThanhToanTheoKhoanMucDaLuu"] is decimal)
                                    sumTienThanhToan = (decimal)data["tongTienThanhToanTheoKhoanMucDaLuu"];
                            }
                            if (coDuLieu)
                            {
                                if (data["tongTienBLTheoKhoanMucDaLuu"] is decimal)
                                    sumTienBL = (decimal)data["tongTienBLTheoKhoanMucDaLuu"];
                            }
                            data.Close();

                            //4. Nếu tổng tiền thanh toán thay đổi thì thực hiện Update
                            if ((tongTienThanhToan != sumTienThanhToan) && sumTienThanhToan > 0)
                            {
                                // The parent's SoTienNT is replaced with the rounded sum of this
                                // voucher's Value7; the unrounded sum is also copied into this
                                // object's SoTienNT and SoTienQD.
                                cmd.CommandText = string.Format("UPDATE ChungTu SET SoTienNT = {0}  WHERE ChungTuID = '{1}'", Math.Round(sumTienThanhToan), ChungTuGocID);
                                cmd.ExecuteNonQuery();
                                this.SoTienNT = sumTienThanhToan;
                                this.SoTienQD = sumTienThanhToan;
                            }
                            // Value13 on the parent is handled separately, so one of the two
                            // totals can be corrected while the other is left alone.
                            if ((tongTienBL != sumTienBL) && sumTienBL > 0)
                            {
                                cmd.CommandText = string.Format("UPDATE ChungTu SET Value13 = {0}  WHERE ChungTuID = '{1}'", Math.Round(sumTienBL), ChungTuGocID);
                                cmd.ExecuteNonQuery();
                                // this.Value13 is updated here before the tax adjustment below
                                // reads it, so that step sees the new total whenever this update
                                // runs.
                                this.Value13 = sumTienBL;
                            }

                            //5. Thực hiện CheckSum để đảm bảo số liệu chính xác
                            cmd.CommandText = string.Format("SELECT Value1 TongTienHang, Value5 TongTienThue, SoTienNT TongTienThanhToan \n" +
                                "FROM ChungTu CTG INNER JOIN LoaiChungTu B ON CTG.LoaiChungTuID = B.ID \n" +
                                "WHERE ChungTuID = '{0}' AND ROUND((Value1 + Value5),0) <> ROUND((SoTienNT),0) AND B.Ma IN ( \n" +
                                "    'HoaDonMuaHang','HoaDonBanHang','HangMuaTraLai','HangBanTraLai') \n", ChungTuGocID);
                            // The query returns a row only when the parent is one of the four
                            // invoice or return types and the rounded Value1 + Value5 differs from
                            // the rounded SoTienNT. With no row, all three totals stay 0, 0 equals
                            // 0 + 0, and no adjustment is made.
                            data = cmd.ExecuteReader();
                            if (data.Read())
                            {
                                // All three columns must be non-NULL decimals; if any one is NULL,
                                // all three stay 0 and the adjustment is skipped.
                                if (data["TongTienHang"] is decimal && data["TongTienThue"] is decimal && data["TongTienThanhToan"] is decimal)
                                {
                                    tongTienHang = Math.Round((decimal)data["TongTienHang"]);
                                    tongTienThue = Math.Round((decimal)data["TongTienThue"]);
                                    tongTienThanhToanKhaiThue = Math.Round((decimal)data["TongTienThanhToan"]);
                                }
                            }
                            data.Close();
                            // The rounded goods and tax amounts do not add up to the rounded
                            // payment, so goods and tax are derived again from the payment total.
                            if (tongTienThanhToanKhaiThue != (tongTienHang + tongTienThue))
                            {
                                // The rate is looked up from this object's ThueSuat1ID. If the
                                // lookup returns null, no adjustment is made and the mismatch
                                // stays.
                                Lists.ThueSuat thueSuat1 = Lists.DanhMucThueSuat.Instance.GetByID(this.ThueSuat1ID);
                                if (thueSuat1 != null)
                                {
                                    // Tax is taken back out of a tax-inclusive total as
                                    // total*r/(r+1). For example, with MucThueSuat 0.1 and a total
                                    // of 1,100,000, tax is 100,000 and the pre-tax amount is
                                    // 1,000,000.
                                    tongTienThue = (tongTienThanhToanKhaiThue * thueSuat1.MucThueSuat) / (thueSuat1.MucThueSuat + 1);
                                    sumTienTruocThue = tongTienThanhToanKhaiThue - tongTienThue;

                                    tongTienThue = (tongTienThanhToanKhaiThue * thueSuat1.MucThueSuat) / (thueSuat1.MucThueSuat + 1);
                                    // Value8 gets the gap between this object's Value13 and the
                                    // payment total. For example, Value13 1,150,000 and a total of
                                    // 1,100,000 give 50,000.
                                    sumTienThueMonBaiVAT = this.Value13 - tongTienThanhToanKhaiThue;

                                    // The derived values are written to the parent unrounded. This
                                    // object's Value1 and Value8 are updated to match, but its
                                    // Value5 is not.
                                    cmd.CommandText = string.Format("UPDATE ChungTu SET Value1 = {0}, Value5 = {1}, Value8 = {2} WHERE ChungTuID = '{3}'", sumTienTruocThue, tongTienThue, sumTienThueMonBaiVAT, ChungTuGocID);
                                    cmd.ExecuteNonQuery();
                                    this.Value1 = sumTienTruocThue;
                                    this.Value8 = sumTienThueMonBaiVAT;
                                }
                            }
                        }
                    }
                }
                else //cập nhật trên cơ sở dữ liệu khai thuế
                {
                    // This path has the same shape as the one above. It differs in the column
                    // summed for PhieuDatHang, in the line recomputation, in an extra branch for
                    // accumulated deductions, and in reading tax from Value7 instead of Value5.
                    if (ChungTuGocID == Guid.Empty && (loaiChungTu.Contains("Phieu") || loaiChungTu.Contains("Giay")))//TH1: ChungTu gốc
                    {
                        //Lấy tổng số liệu sau cùng của Chứng từ
                        cmd.CommandText = string.Format("SELECT SoTienNT AS tongTienThanhToanTheoChungTuDaLuu FROM ChungTu WHERE ChungTuID = '{0}'", this.ChungTuID);
                        // A NULL or missing header value stays 0, as in the first path.
                        System.Data.SqlClient.SqlDataReader data = cmd.ExecuteReader();
                        if (data.Read())
                        {
                            if (data["tongTienThanhToanTheoChungTuDaLuu"] is decimal)
                                tongTienThanhToan = (decimal)data["tongTienThanhToanTheoChungTuDaLuu"];
                        }
                        data.Close();

                        // The same cash, bank and journal types are compared with SUM(Value1) here
                        // as well.
                        if (loaiChungTu == "PhieuThu" || loaiChungTu == "PhieuChi" || loaiChungTu == "GiayBaoNo" || loaiChungTu == "GiayBaoCo"
                            || loaiChungTu == "PhieuKeToan" || loaiChungTu == "PhieuBuTruCongNo" || loaiChungTu == "PhieuKetChuyenTuDong")
                        {
                            //Lấy tổng tiền có sắp xếp từ chi tiết
                            cmd.CommandText = string.Format("SELECT SUM(Value1) AS tongTienThanhToanTheoKhoanMucDaLuu  \n " +
                                "FROM KhoanMucChungTu WHERE ChungTuID = '{0}'", ChungTuID);
                            // An empty set of lines yields a NULL sum, which leaves 0 and blocks
                            // the update.
                            System.Data.SqlClient.SqlDataReader data1 = cmd.ExecuteReader();
                            if (data1.Read())
                            {
                                if (data1["tongTienThanhToanTheoKhoanMucDaLuu"] is decimal)
                                    sumTienThanhToan = (decimal)data1["tongTienThanhToanTheoKhoanMucDaLuu"];
                            }
                            data1.Close();

                            //Nếu tổng tiền thanh toán thay đổi thì thực hiện Update
                            if ((tongTienThanhToan != sumTienThanhToan) && sumTienThanhToan > 0)
                            {
                                // A positive mismatch is logged first and then the header is
                                // overwritten with the rounded line total.
                                NhatKySuDung.Insert2DB("Ghi", ChungTuID, string.Format("{0} - {1} có SoTienNT({2}) không đúng với tổng tiền các khoản mục({3})", DanhMucLoaiChungTu.Instance.GetByID(LoaiChungTuID).Ten, this.So, tongTienThanhToan, sumTienThanhToan));

                                cmd.CommandText = string.Format("UPDATE ChungTu SET SoTienNT = {0}  WHERE ChungTuID = '{1}'", Math.Round(sumTienThanhToan), ChungTuID);
                                cmd.ExecuteNonQuery();
                                this.SoTienNT = sumTienThanhToan;
                                this.SoTienQD = sumTienThanhToan;
                            }
                        }
                        else if (loaiChungTu == "PhieuNhapKho" || loaiChungTu == "PhieuXuatKho" || loaiChungTu == "PhieuChuyenKho" || loaiChungTu == "PhieuKiemKe")
                        {
                            //Lấy tổng tiền có sắp xếp từ chi tiết
                            cmd.CommandText = string.Format("SELECT SUM(Value3) AS tongTienThanhToanTheoKhoanMucDaLuu  \n " +
                                "FROM KhoanMucChungTu WHERE ChungTuID = '{0}'", ChungTuID);
                            // The reader for the warehouse total follows the same NULL-to-0 rule
                            // as above.
                            System.Data.SqlClient.SqlDataReader data1 = cmd.ExecuteReader();
                            if (data1.Read())
                            {
                                if (data1["tongTienThanhToanTheoKhoanMucDaLuu"] is decimal)
                                    sumTienThanhToan = (decimal)data1["tongTienThanhToanTheoKhoanMucDaLuu"];
                            }
                            data1.Close();

                            //Nếu tổng tiền thanh toán thay đổi thì thực hiện Update
                            if ((tongTienThanhToan != sumTienThanhToan) && sumTienThanhToan > 0)
                            {
                                // The header is corrected only when the Value3 total is positive
                                // and differs from the stored value.
                                NhatKySuDung.Insert2DB("Ghi", ChungTuID, string.Format("{0} - {1} có SoTienNT({2}) không đúng với tổng tiền các khoản mục({3})", DanhMucLoaiChungTu.Instance.GetByID(LoaiChungTuID).Ten, this.So, tongTienThanhToan, sumTienThanhToan));

                                cmd.CommandText = string.Format("UPDATE ChungTu SET SoTienNT = {0}  WHERE ChungTuID = '{1}'", Math.Round(sumTienThanhToan), ChungTuID);
                                cmd.ExecuteNonQuery();
                                this.SoTienNT = sumTienThanhToan;
                                this.SoTienQD = sumTienThanhToan;
                            }
                        }
                        else if (loaiChungTu == "PhieuDatHang")
                        {
                            //Lấy tổng tiền có sắp xếp từ chi tiết
                            cmd.CommandText = string.Format("SELECT SUM(Value5) AS tongTienThanhToanTheoKhoanMucDaLuu  \n " +
                                "FROM KhoanMucChungTu WHERE ChungTuID = '{0}'", ChungTuID);
                            // In this path, order vouchers are compared with SUM(Value5) instead
                            // of Value7.
                            System.Data.SqlClient.SqlDataReader data1 = cmd.ExecuteReader();
                            if (data1.Read())
                            {
                                if (data1["tongTienThanhToanTheoKhoanMucDaLuu"] is decimal)
                                    sumTienThanhToan = (decimal)data1["tongTienThanhToanTheoKhoanMucDaLuu"];
                            }
                            data1.Close();

                            //Nếu tổng tiền thanh toán thay đổi thì thực hiện Update
                            if ((tongTienThanhToan != sumTienThanhToan) && sumTienThanhToan > 0)
                            {
                                // The correction rule is the same as for the other types; only the
                                // source column differs.
                                NhatKySuDung.Insert2DB("Ghi", ChungTuID, string.Format("{0} - {1} có SoTienNT({2}) không đúng với tổng tiền các khoản mục({3})", DanhMucLoaiChungTu.Instance.GetByID(LoaiChungTuID).Ten, this.So, tongTienThanhToan, sumTienThanhToan));

                                cmd.CommandText = string.Format("UPDATE ChungTu SET SoTienNT = {0}  WHERE ChungTuID = '{1}'", Math.Round(sumTienThanhToan), ChungTuID);
                                cmd.ExecuteNonQuery();
                                this.SoTienNT = sumTienThanhToan;
                                this.SoTienQD = sumTienThanhToan;
                            }
                        }
                    }
                    else //TH2: ChungTu gốc --> Thực hiện Update  ---> Phải thực hiện UPDATE Số liệu  , sau đó mới thực hiện Update chứng từ gốc
                    {
                        // As in the first path, only vouchers that have a parent reach the line
                        // recomputation and the parent update.
                        if (ChungTuGocID != Guid.Empty)
                        {
                            //1. Biến động giãm
                            cmd.CommandText = string.Format("UPDATE KhoanMucChungTu SET Value4 = Value6 * Convert(money, 1 + Value10 / 100) \n" +
                                "WHERE KhoanMucChungTuID IN ( \n" +
                                "	SELECT C.KhoanMucChungTuID  \n" +
                                "		--,A.So, A.Ngay, D.Ma, D.ten, C.Value1, C.Value12, C.Value8, C.Value4, C.Value5, C.Value4 * C.Value1 OK, \n" +
                                "		--ROUND( C.Value12 * Convert(money, (100 -ROUND(C.Value8, 2))/ 100), -1),  ROUND(C.Value4, -1), \n" +
                                "		--ROUND( C.Value12 * Convert(money, (100 -ROUND(C.Value8, 2))/ 100), -1) -  ROUND(C.Value4, -1) \n" +
                                "	FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID AND B.ChungTuID = '{0}' \n" +
                                "		INNER JOIN KhoanMucChungTu C ON C.ChungTuID = B.ChungTuID \n" +
                                "	WHERE C.Value6 * Convert(money, 1 + C.Value10 / 100) <>  C.Value4 \n" +
                                "		--AND ABS(C.Value6 * Convert(money, 1 + C.Value10 / 100) -  C.Value4) > 0 \n" +
                                ") \n" +

                                "UPDATE KhoanMucChungTu SET Value5 = (Value4 * Value1) \n" +
                                "WHERE KhoanMucChungTuID IN ( \n" +
                                "	SELECT C.KhoanMucChungTuID \n" +
                                "		--, A.ChungTuID ,A.So, A.Ngay, C.Value1, C.Value12, C.Value8, C.Value4, C.Value5, C.Value4 * C.Value1 OK \n" +
                                "	FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID AND B.ChungTuID = '{0}' \n" +
                                "		INNER JOIN KhoanMucChungTu C ON C.ChungTuID = B.ChungTuID \n" +
                                "	WHERE (C.Value4 * C.Value1 <> C.Value5) \n" +
                                ") \n", this.ChungTuID);

                            // The batch first sets Value4 = Value6*(1 + Value10/100) wherever it
                            // differs exactly, with no tolerance. It then sets Value5 =
                            // Value4*Value1, so Value5 is computed from the Value4 just written.
                            // For example, Value6 50,000 and Value10 8 give Value4 54,000; with
                            // Value1 2, Value5 becomes 108,000.
                            cmd.ExecuteNonQuery();

                            //2. Lấy tổng số liệu sau cùng của Chứng từ
                            System.Data.SqlClient.SqlDataReader data = null;
                            // The branch is chosen from this object's in-memory flag and deduction
                            // amount, not from the database. When both apply, the parent's
                            // SoTienNT plus SoTienTruTichLuy, which is the total before deduction,
                            // is compared with the line sum.
                            if (this.TrueFalse1 && this.SoTienTruTichLuy > 0)
                            {
                                cmd.CommandText = string.Format("SELECT SoTienNT + SoTienTruTichLuy AS tongTienThanhToanTheoChungTuDaLuu FROM ChungTu WHERE ChungTuID = '{0}'", ChungTuGocID);
                                // A missing parent row or a NULL in either column leaves the
                                // stored total at 0.
                                data = cmd.ExecuteReader();
                                if (data.Read())
                                {
                                    if (data["tongTienThanhToanTheoChungTuDaLuu"] is decimal)
                                        tongTienThanhToan = (decimal)data["tongTienThanhToanTheoChungTuDaLuu"];
                                }
                                data.Close();

                                //3. Lấy tổng tiền có sắp xếp từ chi tiết
                                cmd.CommandText = string.Format("SELECT SUM(B.Value5) AS tongTienThanhToanTheoKhoanMucDaLuu \n " +
                                    "FROM ChungTu A INNER JOIN KhoanMucChungTu B ON A.ChungTuGocID = '{0}' AND A.ChungTuID = B.ChungTuID WHERE B.ChungTuID = '{1}'", ChungTuGocID, ChungTuID);
                                // The line total is SUM(Value5) over this voucher's lines, and
                                // only when this voucher's ChungTuGocID matches the parent.
                                data = cmd.ExecuteReader();
                                if (data.Read())
                                {
                                    if (data["tongTienThanhToanTheoKhoanMucDaLuu"] is decimal)
                                        sumTienThanhToan = (decimal)data["tongTienThanhToanTheoKhoanMucDaLuu"];
                                }
                                data.Close();

                                //4. Nếu tổng tiền thanh toán thay đổi thì thực hiện Update
                                if ((tongTienThanhToan != sumTienThanhToan) && sumTienThanhToan > 0)
                                {
                                    //BỎ LÀM TRÒN SỐ TIÊU THỤ ĐỂ GHI CSD SỐ 7 CHÍNH XÁC SỐ TIỀN THANH TOÁN
                                    //SỐ SCTT = SỐ GỐC * (1 - 0,9%)
                                    var soThanhTienDaLamTron = Math.Round(Math.Round(sumTienThanhToan, 0) * LocalSettings.TienGiamTheoNghiQuyet, 0);
                                    //SỐ TIỀN THANH TOÁN = ROUND(ROUND(SỐ GỐC, 0) - SỐ SCTT, 0)
                                    var soTienThanhToan = Math.Round(Math.Round(sumTienThanhToan, 0) - soThanhTienDaLamTron, 0);
                                    //update dữ liệu xuống SQL
                                    cmd.CommandText = string.Format("UPDATE ChungTu SET SoTienNT = {0}, SoTienTruTichLuy = {1}  WHERE ChungTuID = '{2}'", soTienThanhToan, soThanhTienDaLamTron, ChungTuGocID);
                                    // The rounded line total is split into a deduction and a
                                    // remaining payment, each rounded to a whole number. For
                                    // example, with a factor of 0.01 and a sum of 2,000,000.4, the
                                    // base is 2,000,000, SoTienTruTichLuy becomes 20,000 and
                                    // SoTienNT becomes 1,980,000. This object receives the
                                    // undivided sum, not the stored net amount.
                                    cmd.ExecuteNonQuery();
                                    //update vào MODEL
                                    this.SoTienNT = sumTienThanhToan;
                                    // SoTienQD mirrors SoTienNT in memory, and both hold the sum
                                    // before the deduction is taken.
                                    this.SoTienQD = sumTienThanhToan;
                                }
                            }
                            else
                            {
                                // Without the deduction flag, the parent's SoTienNT alone is
                                // compared with SUM(Value5).
                                cmd.CommandText = string.Format("SELECT SoTienNT AS tongTienThanhToanTheoChungTuDaLuu FROM ChungTu WHERE ChungTuID = '{0}'", ChungTuGocID);
                                data = cmd.ExecuteReader();
                                if (data.Read())
                                {
                                    if (data["tongTienThanhToanTheoChungTuDaLuu"] is decimal)
                                        tongTienThanhToan = (decimal)data["tongTienThanhToanTheoChungTuDaLuu"];
                                }
                                data.Close();

                                //3. Lấy tổng tiền có sắp xếp từ chi tiết
                                cmd.CommandText = string.Format("SELECT SUM(B.Value5) AS tongTienThanhToanTheoKhoanMucDaLuu \n " +
                                    "FROM ChungTu A INNER JOIN KhoanMucChungTu B ON A.ChungTuGocID = '{0}' AND A.ChungTuID = B.ChungTuID WHERE B.ChungTuID = '{1}'", ChungTuGocID, ChungTuID);
                                // The Value5 total is read with the same parent-link join, so an
                                // unmatched parent yields a NULL sum and no update.
                                data = cmd.ExecuteReader();
                                if (data.Read())
                                {
                                    if (data["tongTienThanhToanTheoKhoanMucDaLuu"] is decimal)
                                        sumTienThanhToan = (decimal)data["tongTienThanhToanTheoKhoanMucDaLuu"];
                                }
                                data.Close();

                                //4. Nếu tổng tiền thanh toán thay đổi thì thực hiện Update
                                if ((tongTienThanhToan != sumTienThanhToan) && sumTienThanhToan > 0)
                                {
                                    // The rounded sum is written to the parent, and the unrounded
                                    // value is copied into this object.
                                    cmd.CommandText = string.Format("UPDATE ChungTu SET SoTienNT = {0}  WHERE ChungTuID = '{1}'", Math.Round(sumTienThanhToan), ChungTuGocID);
                                    cmd.ExecuteNonQuery();
                                    this.SoTienNT = sumTienThanhToan;
                                    this.SoTienQD = sumTienThanhToan;
                                }
                            }


                            //5. Thực hiện CheckSum để đảm bảo số liệu chính xác
                            cmd.CommandText = string.Format("SELECT Value1 TongTienHang, Value7 TongTienThue, SoTienNT TongTienThanhToan \n" +
                                "FROM ChungTu CTG INNER JOIN LoaiChungTu B ON CTG.LoaiChungTuID = B.ID \n" +
                                "WHERE ChungTuID = '{0}' AND ROUND((Value1 + Value7),0) <> ROUND((SoTienNT),0) AND B.Ma IN ( \n" +
                                "    'HoaDonMuaHang','HoaDonBanHang','HangMuaTraLai','HangBanTraLai') \n", ChungTuGocID);

                            // This check matches the one in the first path, except that the tax
                            // amount comes from Value7; again, no row means all totals stay 0 and
                            // nothing is adjusted.
                            data = cmd.ExecuteReader();
                            if (data.Read())
                            {
                                // All three columns must be non-NULL decimals for the totals to be
                                // filled.
                                if (data["TongTienHang"] is decimal && data["TongTienThue"] is decimal && data["TongTienThanhToan"] is decimal)
                                {
                                    tongTienHang = Math.Round((decimal)data["TongTienHang"]);
                                    tongTienThue = Math.Round((decimal)data["TongTienThue"]);
                                    tongTienThanhToanKhaiThue = Math.Round((decimal)data["TongTienThanhToan"]);
                                }
                            }
                            data.Close();
                            // The rounded figures are compared exactly, so a one-unit gap after
                            // rounding is enough to trigger the adjustment.
                            if (tongTienThanhToanKhaiThue != (tongTienHang + tongTienThue))
                            {
                                Lists.ThueSuat thueSuat1 = Lists.DanhMucThueSuat.Instance.GetByID(this.ThueSuat1ID);
                                if (thueSuat1 != null)
                                {
                                    // The tax-inclusive split is the same as above: with r 0.1, a
                                    // total of 1,100,000 splits into 100,000 tax and 1,000,000
                                    // before tax.
                                    tongTienThue = (tongTienThanhToanKhaiThue * thueSuat1.MucThueSuat) / (thueSuat1.MucThueSuat + 1);
                                    sumTienTruocThue = tongTienThanhToanKhaiThue - tongTienThue;

                                    tongTienThue = (tongTienThanhToanKhaiThue * thueSuat1.MucThueSuat) / (thueSuat1.MucThueSuat + 1);
                                    // Value8 gets this object's Value13 minus the payment total,
                                    // as in the first path.
                                    sumTienThueMonBaiVAT = this.Value13 - tongTienThanhToanKhaiThue;

                                    // This update passes its values as parameters instead of
                                    // formatting them into the text, so decimal values reach SQL
                                    // Server without string conversion.
                                    cmd.CommandText = "UPDATE ChungTu SET Value1 = @Value1, Value7 = @Value7, Value8 = @Value8 WHERE ChungTuID = @ChungTuID";
                                    // Clearing first removes any parameters already on the shared
                                    // command, so the names added below are not duplicated. These
                                    // parameters stay attached to cmd after the method returns.
                                    cmd.Parameters.Clear();
                                    cmd.Parameters.Add("@Value1", System.Data.SqlDbType.Decimal).Value = sumTienTruocThue;
                                    cmd.Parameters.Add("@Value7", System.Data.SqlDbType.Decimal).Value = tongTienThue;
                                    cmd.Parameters.Add("@Value8", System.Data.SqlDbType.Decimal).Value = sumTienThueMonBaiVAT;
                                    cmd.Parameters.Add("@ChungTuID", System.Data.SqlDbType.UniqueIdentifier).Value = ChungTuGocID;
                                    cmd.ExecuteNonQuery();
                                    // Only Value1 and Value8 are copied into this object; the tax
                                    // written to Value7 is not.
                                    this.Value1 = sumTienTruocThue;
                                    this.Value8 = sumTienThueMonBaiVAT;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception er)
            {
                // The exception is matched on its message text rather than its type. Only a
                // message containing the null-reference wording is ignored; anything else is
                // rethrown with its message only.
                if (!er.Message.Contains("Object reference not set to an instance of an object"))
                    throw new Exception(er.Message);
            }
        }
        #endregion

        #region Kiểm tra 2 vấn đề E_NO_USERIDCHUNGTU và E_NODINHKHOANBUTTOAN
        /// <summary>
        /// Kiểm tra xem ButToan có dữ liệu của chứng từ
        /// Nếu Không có thì theo dõi và Thực hiện DinhKhoanButToan nếu chưa thực hiện lần nào
        /// Trường hợp đã Thực hiện lần 1 thì đánh dấu ChungTu đang gặp vấn đề không định khoản bút toán để giám sát
        /// Cách này đảm bảo trường hợp không tồn tại dữ liệu bút toán thì thực hiện việc DinhKhoanButToan
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="chungTuID"></param>
        public void CheckKhongDinhKhoanButToan(System.Data.SqlClient.SqlCommand cmd, Guid chungTuID)
        {
            try
            {
                // The check needs only to know whether at least one ButToan row exists for the
                // given voucher ID, which may differ from this object's ChungTuID.
                cmd.CommandText = string.Format("SELECT * FROM ButToan WHERE ChungTuID = '{0}'", chungTuID);
                System.Data.SqlClient.SqlDataReader data = cmd.ExecuteReader();
                // No journal row means posting has not produced entries for this voucher.
                if (!data.Read()) // Không tồn tại số liệu tại BOC
                {
                    // The reader is closed before logging and posting so that cmd can be reused.
                    data.Close();
                    // The failure is logged on every check that finds no rows, whether or not
                    // posting is retried.
                    Lists.NhatKySuDung.Insert2DB(cmd, "Định khoản bút toán", chungTuID, "không thành công");
                    // Posting is retried while the counter is 0 or 1. At 2 or more it is reset to
                    // 0 without posting, so the next check that finds no rows will try again. This
                    // method does not increment the counter.
                    if (_TriedDinhKhoanButToan <= 1)//Giới hạn việc Thực hiện Định khoản bút toán là 1 lần
                        DinhKhoanButToan(cmd);
                    else
                    {
                        _TriedDinhKhoanButToan = 0;// Reset về ban đầu
                    }
                }
                // This runs on both paths; when no row was found the reader is already closed, and
                // closing it again has no effect.
                data.Close();
            }
            catch (Exception er)
            {
                // The original exception is replaced by one whose message names this method,
                // keeping only the inner message text.
                throw new Exception("Gặp sự cố tại CheckKhongDinhKhoanButToan: " + er.Message);
            }
        }
        /// <summary>
        /// Kiểm tra UserID của chứng từ
        /// </summary>
        /// <param name="cmd"></param>
        public void CheckSumUserCreateChungTu(System.Data.SqlClient.SqlCommand cmd)
        {
            // The check runs in three steps: it compares the in-memory UserID with the current
            // user, then re-reads the stored UserID, then compares the stored value too. A
            // mismatch at either comparison is logged and the stored UserID is set to the current
            // user.
            try
            {
                //1] Kiểm tra User đang LOGIN hiện tại
                if (LocalSettings.HeThong.TenTruyCapHienTai != "" && LocalSettings.HeThong.PasswordHienTai != "")
                    User.CurUser = User.Login(LocalSettings.HeThong.TenTruyCapHienTai, LocalSettings.HeThong.PasswordHienTai);
                // User.CurUser is refreshed just above only when both the stored login name and
                // password are non-empty; otherwise whatever CurUser already holds is used. A null
                // CurUser throws here and is wrapped by the catch.
                if ((this.UserID != User.CurUser.ID))
                {
                    // In the log text, the current user ID is placed before this object's UserID.
                    NhatKySuDung.Insert2DB(cmd, "Ghi", ChungTuID, string.Format("{0} - {1} có UserID từ '{2}' thành '{3}'", DanhMucLoaiChungTu.Instance.GetByID(LoaiChungTuID).Ten, this.So, User.CurUser.ID, this.UserID));
                    // Only the database row is changed; this object's UserID keeps its old value.
                    cmd.CommandText = string.Format("UPDATE ChungTu SET UserID = '{0}'  WHERE ChungTuID = '{1}'", User.CurUser.ID, ChungTuID);
                    cmd.ExecuteNonQuery();
                }
                //2] kiểm tra UserID giữa chứng từ gốc với BOC
                Guid userID = Guid.Empty;
                // The stored value is read again through the same command, so it reflects the
                // update just made in step 1.
                cmd.CommandText = string.Format("SELECT UserID AS userCreateChungTuDaLuu FROM ChungTu WHERE ChungTuID = '{0}'", ChungTuID);
                System.Data.SqlClient.SqlDataReader data = cmd.ExecuteReader();
                if (data.Read())
                {
                    // A NULL or non-Guid value leaves userID as Guid.Empty, which differs from the
                    // current user's ID unless that ID is itself empty, so the rewrite below then
                    // runs.
                    if (data["userCreateChungTuDaLuu"] is Guid)
                        userID = (Guid)data["userCreateChungTuDaLuu"];
                }
                data.Close();

                //3] Thưc hiện ghi nếu 2 UserId khác nhau
                if (userID != User.CurUser.ID)
                {
                    // This catches the case where the in-memory UserID already matched the current
                    // user but the stored row did not. When step 1 already rewrote the row, the
                    // value read back matches and nothing is written.
                    NhatKySuDung.Insert2DB(cmd, "Ghi", ChungTuID, string.Format("{0} - {1} có UserID từ '{2}' thành '{3}'", DanhMucLoaiChungTu.Instance.GetByID(LoaiChungTuID).Ten, this.So, this.UserID, userID));
                    cmd.CommandText = string.Format("UPDATE ChungTu SET UserID = '{0}'  WHERE ChungTuID = '{1}'", User.CurUser.ID, ChungTuID);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception er)
            {
                // Failures are rethrown with the method name prefixed to the original message.
                throw new Exception("Gặp sự cố tại CheckSumUserCreateChungTu: " + er.Message);
            }
        }
        #endregion
    }       
}
