/*
 * Maps one Clinic_HoSoKhamBenh row to typed properties and keeps CRM flag columns in that row
 * current on insert, update and delete, but only for one named store and only when the table has
 * those columns. Before each write, KetLuan and PhuongPhapDieuTri are scanned for configured
 * keywords by CoTuKhoa. CoTuKhoa splits the text into clauses and tokens, strips diacritics,
 * matches keywords that span several tokens, and ignores a match when a nearby negation word
 * precedes it. On update, the stored flags are first re-read through the same SqlCommand, so the
 * in-memory row cannot overwrite them. DanhMucHoSoKhamBenh is the catalog: a lazily built shared
 * instance, plus lookups and filters that query the table and wrap the rows, and a routine that
 * reconciles DaThuTien with ChungTu.
 */
using GeneralLibs;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Lists
{
    /// <summary>
    /// Each getter returns a fallback when its cell holds DBNull or another type: an empty string,
    /// Guid.Empty, 0, -1 for State, or null for the nullable dates. The nullable setters write
    /// DBNull.Value for null.
    /// </summary>
    public class HoSoKhamBenh : DoiTuong
    {
        /// <summary>
        /// This is how many tokens before a keyword match BiPhuDinh scans for negation; with 4, a
        /// keyword starting at token 6 is checked against tokens 2 to 5.
        /// </summary>
        private const int SoTuXetPhuDinh = 4;

        public Guid PhieuDangKiID { get { if (_DataRow["PhieuDangKiID"] is Guid) return (Guid)_DataRow["PhieuDangKiID"]; else return Guid.Empty; } set { _DataRow["PhieuDangKiID"] = value; } }
        public string Ma { get { if (_DataRow["Ma"] is string) return (string)_DataRow["Ma"]; else return ""; } set { _DataRow["Ma"] = value; } }
        /// <summary>
        /// Unlike the other properties this getter has no fallback, so it needs a DateTime in the
        /// cell; DBNull makes the cast throw InvalidCastException.
        /// </summary>
        public DateTime Ngay { get { return (DateTime)DataRow["Ngay"]; } set { _DataRow["Ngay"] = value; } }
        public Guid BacSiKhamID { get { if (_DataRow["BacSiKhamID"] is Guid) return (Guid)_DataRow["BacSiKhamID"]; else return Guid.Empty; } set { _DataRow["BacSiKhamID"] = value; } }
        public Guid PhongBanID { get { if (_DataRow["PhongBanID"] is Guid) return (Guid)_DataRow["PhongBanID"]; else return Guid.Empty; } set { _DataRow["PhongBanID"] = value; } }
        public Guid NguoiLamPhieuID { get { if (_DataRow["NguoiLamPhieuID"] is Guid) return (Guid)_DataRow["NguoiLamPhieuID"]; else return Guid.Empty; } set { _DataRow["NguoiLamPhieuID"] = value; } }
        public Guid BenhID { get { if (_DataRow["BenhID"] is Guid) return (Guid)_DataRow["BenhID"]; else return Guid.Empty; } set { _DataRow["BenhID"] = value; } }
        public string PhuongPhapDieuTri { get { if (_DataRow["PhuongPhapDieuTri"] is string) return (string)_DataRow["PhuongPhapDieuTri"]; else return ""; } set { _DataRow["PhuongPhapDieuTri"] = value; } }
        public string KetLuan { get { if (_DataRow["KetLuan"] is string) return (string)_DataRow["KetLuan"]; else return ""; } set { _DataRow["KetLuan"] = value; } }
        public string CanDan { get { if (_DataRow["CanDan"] is string) return (string)_DataRow["CanDan"]; else return ""; } set { _DataRow["CanDan"] = value; } }
        public decimal NgayKhamLai { get { if (_DataRow["NgayKhamLai"] is decimal) return (decimal)_DataRow["NgayKhamLai"]; else return 0; } set { _DataRow["NgayKhamLai"] = value; } }
        public string TienSuBanThan { get { if (_DataRow["TienSuBanThan"] is string) return (string)_DataRow["TienSuBanThan"]; else return ""; } set { _DataRow["TienSuBanThan"] = value; } }
        public string TienSuGiaDinh { get { if (_DataRow["TienSuGiaDinh"] is string) return (string)_DataRow["TienSuGiaDinh"]; else return ""; } set { _DataRow["TienSuGiaDinh"] = value; } }
        public string DiUngThuoc { get { if (_DataRow["DiUngThuoc"] is string) return (string)_DataRow["DiUngThuoc"]; else return ""; } set { _DataRow["DiUngThuoc"] = value; } }
        public string QuaTrinhBenhLy { get { if (_DataRow["QuaTrinhBenhLy"] is string) return (string)_DataRow["QuaTrinhBenhLy"]; else return ""; } set { _DataRow["QuaTrinhBenhLy"] = value; } }
        public string KhamLamSang { get { if (_DataRow["KhamLamSang"] is string) return (string)_DataRow["KhamLamSang"]; else return ""; } set { _DataRow["KhamLamSang"] = value; } }
        public string NhipTim { get { if (_DataRow["NhipTim"] is string) return (string)_DataRow["NhipTim"]; else return ""; } set { _DataRow["NhipTim"] = value; } }
        public string NhipTho { get { if (_DataRow["NhipTho"] is string) return (string)_DataRow["NhipTho"]; else return ""; } set { _DataRow["NhipTho"] = value; } }
        public string NhietDo { get { if (_DataRow["NhietDo"] is string) return (string)_DataRow["NhietDo"]; else return ""; } set { _DataRow["NhietDo"] = value; } }
        public string CanNang { get { if (_DataRow["CanNang"] is string) return (string)_DataRow["CanNang"]; else return ""; } set { _DataRow["CanNang"] = value; } }
        public string HuyetAp { get { if (_DataRow["HuyetAp"] is string) return (string)_DataRow["HuyetAp"]; else return ""; } set { _DataRow["HuyetAp"] = value; } }
        public string ChieuCao { get { if (_DataRow["ChieuCao"] is string) return (string)_DataRow["ChieuCao"]; else return ""; } set { _DataRow["ChieuCao"] = value; } }
        /// <summary>
        /// -1 marks an empty or non-int cell, keeping it apart from a stored 0.
        /// </summary>
        public int State { get { if (_DataRow["State"] is int) return (int)_DataRow["State"]; else return -1; } set { _DataRow["State"] = value; } }
        public DateTime? NgayHenKhamLai { get { if (_DataRow["NgayHenKhamLai"] is DateTime) return (DateTime)_DataRow["NgayHenKhamLai"]; else return null; } set { if (value == null) _DataRow["NgayHenKhamLai"] = DBNull.Value; else _DataRow["NgayHenKhamLai"] = value; } }
        public string NhacKhamLai1 { get { if (_DataRow["NhacKhamLai1"] is string) return (string)_DataRow["NhacKhamLai1"]; else return ""; } set { _DataRow["NhacKhamLai1"] = value; } }
        public string NhacKhamLai2 { get { if (_DataRow["NhacKhamLai2"] is string) return (string)_DataRow["NhacKhamLai2"]; else return ""; } set { _DataRow["NhacKhamLai2"] = value; } }
        public string NhacKhamLai3 { get { if (_DataRow["NhacKhamLai3"] is string) return (string)_DataRow["NhacKhamLai3"]; else return ""; } set { _DataRow["NhacKhamLai3"] = value; } }
        public string NhacKhamLai4 { get { if (_DataRow["NhacKhamLai4"] is string) return (string)_DataRow["NhacKhamLai4"]; else return ""; } set { _DataRow["NhacKhamLai4"] = value; } }
        public string NhacKhamLai5 { get { if (_DataRow["NhacKhamLai5"] is string) return (string)_DataRow["NhacKhamLai5"]; else return ""; } set { _DataRow["NhacKhamLai5"] = value; } }
        public string PathFile1 { get { if (_DataRow["PathFile1"] is string) return (string)_DataRow["PathFile1"]; else return ""; } set { _DataRow["PathFile1"] = value; } }
        public string PathFile2 { get { if (_DataRow["PathFile2"] is string) return (string)_DataRow["PathFile2"]; else return ""; } set { _DataRow["PathFile2"] = value; } }
        public string PathFile3 { get { if (_DataRow["PathFile3"] is string) return (string)_DataRow["PathFile3"]; else return ""; } set { _DataRow["PathFile3"] = value; } }
        public string PathFile4 { get { if (_DataRow["PathFile4"] is string) return (string)_DataRow["PathFile4"]; else return ""; } set { _DataRow["PathFile4"] = value; } }
        public string PathFile5 { get { if (_DataRow["PathFile5"] is string) return (string)_DataRow["PathFile5"]; else return ""; } set { _DataRow["PathFile5"] = value; } }
        public Guid AlmeTiaID { get { if (_DataRow["AlmeTiaID"] is Guid) return (Guid)_DataRow["AlmeTiaID"]; else return Guid.Empty; } set { _DataRow["AlmeTiaID"] = value; } }
        public string LoaiDonThuoc { get { if (_DataRow["LoaiDonThuoc"] is string) return (string)_DataRow["LoaiDonThuoc"]; else return ""; } set { _DataRow["LoaiDonThuoc"] = value; } }
        public int DotSo { get { if (_DataRow["DotSo"] is int) return (int)_DataRow["DotSo"]; else return 0; } set { _DataRow["DotSo"] = value; } }
        public DateTime? DotTuNgay { get { if (_DataRow["DotTuNgay"] is DateTime) return (DateTime)_DataRow["DotTuNgay"]; else return null; } set { if (value == null) _DataRow["DotTuNgay"] = DBNull.Value; else _DataRow["DotTuNgay"] = value; } }
        public DateTime? DotDenNgay { get { if (_DataRow["DotDenNgay"] is DateTime) return (DateTime)_DataRow["DotDenNgay"]; else return null; } set { if (value == null) _DataRow["DotDenNgay"] = DBNull.Value; else _DataRow["DotDenNgay"] = value; } }
        public int DotSoThangThuoc { get { if (_DataRow["DotSoThangThuoc"] is int) return (int)_DataRow["DotSoThangThuoc"]; else return 0; } set { _DataRow["DotSoThangThuoc"] = value; } }
        public string LinkView { get { if (_DataRow["LinkView"] is string) return (string)_DataRow["LinkView"]; else return ""; } set { _DataRow["LinkView"] = value; } }

        /// <summary>
        /// These six lists start empty and are filled only by LoadKhoanMuc, which loads each by
        /// this record's ID.
        /// </summary>
        public DanhMucKhoanMucHoSoKhamBenh _DanhSachKhoanMucHoSoKhamBenhClinic = new DanhMucKhoanMucHoSoKhamBenh();//Danh mục khoản mục hồ sơ khám bệnh clinic
        public DanhMucKhoanMucHoSoKhamBenhDongY _DanhSachKhoanMucHoSoKhamBenhClinicDongY = new DanhMucKhoanMucHoSoKhamBenhDongY();//Danh mục khoản mục hồ sơ khám bệnh clinic đông y
        public DanhMucKhoanMucHoSoKhamBenhThuyCham _DanhSachKhoanMucHoSoKhamBenhClinicThuyCham = new DanhMucKhoanMucHoSoKhamBenhThuyCham();//Danh mục khoản mục hồ sơ khám bệnh clinic thủy châm
        public DanhMucKhoanMucHoSoKhamBenhThuocNgoai _DanhSachKhoanMucHoSoKhamBenhThuocNgoai = new DanhMucKhoanMucHoSoKhamBenhThuocNgoai();
        public DanhMucKhoanMucHoSoKhamBenhTuVan _DanhSachKhoanMucHoSoKhamBenhTuVan = new DanhMucKhoanMucHoSoKhamBenhTuVan();
        public DanhMucKhoanMucHoSoKhamBenhTheLieuTrinh _DanhSachKhoanMucHoSoKhamBenhTheLieuTrinh = new DanhMucKhoanMucHoSoKhamBenhTheLieuTrinh();

        public HoSoKhamBenh(DataRow dataRow)
            : base(dataRow)
        {

        }

        /// <summary>
        /// Loads the lists in the order shown; if one load throws, the earlier lists stay loaded
        /// and the later ones keep their previous contents. A CustomException passes through
        /// unchanged; any other exception is rethrown as a plain Exception carrying only its
        /// message.
        /// </summary>
        public void LoadKhoanMuc()
        {
            try
            {
                _DanhSachKhoanMucHoSoKhamBenhClinic.LoadFromDB(ID);
                _DanhSachKhoanMucHoSoKhamBenhClinicDongY.LoadFromDB(ID);
                _DanhSachKhoanMucHoSoKhamBenhClinicThuyCham.LoadFromDB(ID);
                _DanhSachKhoanMucHoSoKhamBenhThuocNgoai.LoadFromDB(ID);
                _DanhSachKhoanMucHoSoKhamBenhTuVan.LoadFromDB(ID);
                _DanhSachKhoanMucHoSoKhamBenhTheLieuTrinh.LoadFromDB(ID);
            }
            catch (Exception _ex)
            {
                if (_ex is CustomException)
                    throw _ex;
                else
                    throw new Exception(_ex.Message);
            }
        }

        public override void InsertToDB(SqlCommand cmd)
        {
            try
            {
                // Both flags are set on the row before the base insert, so they are written in the
                // same row. Passing null as the previous appointment means any non-null
                // NgayHenKhamLai gets flagged for pushing.
                DanhDauChamSocDacBiet();
                DanhDauDayNgayTaiKham(null);//hen cũ null: dòng mới

                base.InsertToDB(cmd);
            }
            catch (Exception)
            {
                throw;
            }
        }

        // Nạp lại các cờ CRM đang lưu trong DB trước khi ghi để không bị dòng đang sửa ghi đè
        public override void UpdateToDB(SqlCommand cmd)
        {
            try
            {
                // Holds the appointment date currently stored in the database. It reaches
                // DanhDauDayNgayTaiKham only when it equals the date already pushed, so an
                // unchanged date that was already pushed is not flagged again. It stays null when
                // no row is found.
                object henCuDangLuu = null;
                // Reload the CRM flags from the database first, so a stale copy of the row in
                // memory cannot overwrite flags set elsewhere. This only runs for the BRIDEREX
                // store and only when the table has the flag columns.
                if (_DataRow.Table.Columns.Contains("ChamSocDacBiet") && DanhMucStore.CheckStoreName("BRIDEREX"))
                {
                    // The parameter added below stays on the command for the two scalar queries,
                    // which reuse @HoSoKhamBenhID. The later Clear leaves the command without
                    // parameters for the base update.
                    cmd.Parameters.Clear();
                    cmd.CommandText = "SELECT ChamSocDacBiet, BizflyCanDayGhiChu, BizflyDaGhiNote, NgayHenKhamLai FROM " +
                        "Clinic_HoSoKhamBenh WHERE ID = @HoSoKhamBenhID";
                    cmd.Parameters.AddWithValue("@HoSoKhamBenhID", ID);
                    // The using block closes the reader before ExecuteScalar runs; an open reader
                    // on the same connection would make the next command fail. If no row matches,
                    // the flags keep their in-memory values.
                    using (SqlDataReader reader = cmd.ExecuteReader())
                        if (reader.Read())
                        {
                            _DataRow["ChamSocDacBiet"] = reader[0];
                            _DataRow["BizflyCanDayGhiChu"] = reader[1];
                            _DataRow["BizflyDaGhiNote"] = reader[2];
                            henCuDangLuu = reader[3];
                        }
                    if (_DataRow.Table.Columns.Contains("BizflyCanDayHenKham"))
                    {
                        cmd.CommandText = "SELECT BizflyCanDayHenKham FROM Clinic_HoSoKhamBenh WHERE ID = @HoSoKhamBenhID";
                        object o = cmd.ExecuteScalar();
                        // ExecuteScalar gives null when no row matches and DBNull.Value for a NULL
                        // cell; both end up as DBNull in the row.
                        _DataRow["BizflyCanDayHenKham"] = o == null ? DBNull.Value : o;
                    }
                    if (_DataRow.Table.Columns.Contains("BizflyNgayHenDaDay"))
                    {
                        cmd.CommandText = "SELECT BizflyNgayHenDaDay FROM Clinic_HoSoKhamBenh WHERE ID = @HoSoKhamBenhID";
                        object o = cmd.ExecuteScalar();
                        _DataRow["BizflyNgayHenDaDay"] = o == null ? DBNull.Value : o;
                        // Chỉ giữ hẹn cũ khi hẹn đó đã được đẩy lên CRM
                        if (!(o is DateTime && henCuDangLuu != null && henCuDangLuu != DBNull.Value)
                            || (DateTime)o != (DateTime)henCuDangLuu)
                            henCuDangLuu = null;
                    }
                    cmd.Parameters.Clear();
                }
                // The keyword flag is computed before the appointment flag, and both before the
                // base update, so the write carries the recomputed values.
                DanhDauChamSocDacBiet();
                DanhDauDayNgayTaiKham(henCuDangLuu);
                base.UpdateToDB(cmd);
            }
            catch (Exception)
            {
                throw;
            }
        }

        // Trước khi xóa hồ sơ đã ghi note, đánh dấu bệnh nhân cần gỡ note trên CRM
        public override void DeleteFromDB(SqlCommand cmd)
        {
            try
            {
                // This must run before the base delete, because the update finds the patient by
                // joining Clinic_Phieu to this record, and nothing would match once the record is
                // gone. Only records whose note flag equals 1 mark their patient.
                if (_DataRow.Table.Columns.Contains("BizflyDaGhiNote")
                    && DanhMucStore.CheckStoreName("BRIDEREX"))
                {
                    cmd.Parameters.Clear();
                    cmd.CommandText =
                        @"UPDATE B SET B.BizflyCanGoNote = 1 FROM Clinic_BenhNhan B 
   INNER JOIN Clinic_Phieu P ON P.BenhNhanID = B.ID 
   INNER JOIN Clinic_HoSoKhamBenh H ON H.PhieuDangKiID = P.ID 
WHERE H.ID = @HoSoKhamBenhID AND H.BizflyDaGhiNote = 1";
                    cmd.Parameters.AddWithValue("@HoSoKhamBenhID", ID);
                    cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                }
                base.DeleteFromDB(cmd);
            }
            catch (Exception)
            {
                throw;
            }
        }

        // Đánh dấu cần đẩy ngày hẹn tái khám lên CRM khi ngày hẹn khác hẹn cũ
        private void DanhDauDayNgayTaiKham(object henCu)
        {
            try
            {
                // Each guard returns without touching the flag: a missing column or another store,
                // pushing disabled in Config, no appointment, or an appointment equal to henCu.
                // The method only ever sets the flag to true and never clears it.
                if(!(_DataRow.Table.Columns.Contains("BizflyCanDayHenKham") && DanhMucStore.CheckStoreName("BRIDEREX")))
                {
                    return;
                }
                if (!Config.DuocDayBenhNhanLenCRM)
                {
                    return;
                }
                if (NgayHenKhamLai == null) 
                {
                    return;
                }
                if (henCu is DateTime && (DateTime)henCu == NgayHenKhamLai.Value)
                {
                    return;
                }
                _DataRow["BizflyCanDayHenKham"] = true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        // Đánh dấu chăm sóc đặc biệt khi kết luận/phương pháp điều trị chứa từ khóa,
        // và đánh dấu cần đẩy ghi chú lên CRM khi trạng thái khác với note đã ghi
        private void DanhDauChamSocDacBiet()
        {
            try
            {
                if (!(_DataRow.Table.Columns.Contains("ChamSocDacBiet")
                    && DanhMucStore.CheckStoreName("BRIDEREX")))
                {
                    return;
                }
                // An empty or whitespace-only dictionary returns before ChamSocDacBiet is written,
                // so the stored value is left as it was.
                string tuDien = Config.TuDienTuKhoa;
                if (tuDien.Trim() == "")
                {
                    return;
                }
                // The two texts are joined with a newline, which the clause splitter treats as a
                // boundary, so a negation at the end of one text cannot cancel a keyword in the
                // other.
                bool coTuKhoa = CoTuKhoa(KetLuan + "\n" + PhuongPhapDieuTri, tuDien);
                _DataRow["ChamSocDacBiet"] = coTuKhoa;
                bool daGhiChu = _DataRow["BizflyDaGhiNote"] is bool && (bool)_DataRow["BizflyDaGhiNote"];
                // When the keyword state equals the note state, the push flag is cleared to
                // DBNull. When they differ, the flag is set if a note already exists or pushing is
                // allowed. A match with no note while pushing is disabled leaves the flag
                // untouched.
                if (coTuKhoa == daGhiChu)
                {
                    _DataRow["BizflyCanDayGhiChu"] = DBNull.Value;
                }
                else if (daGhiChu || Config.DuocDayBenhNhanLenCRM)
                {
                    _DataRow["BizflyCanDayGhiChu"] = true;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        // Tìm từ khóa (danh sách ngăn cách bởi ';') trong từng mệnh đề, bỏ qua khi bị phủ định
        public static bool CoTuKhoa(string noiDung, string tuDien)
        {
            try
            {
                // FormC composes decomposed accents into single letters, so the token regex, which
                // takes only letters and digits, does not break words at combining marks.
                // Lowercasing lets the negation list match.
                string[] dsMenhDe = _TachMenhDe.Split((noiDung ?? "").Normalize(NormalizationForm.FormC).ToLowerInvariant());
                foreach (string tu in (tuDien ?? "").Split(new char[] { ';' }))
                {
                    // Each keyword becomes its tokens with diacritics stripped, joined without
                    // spaces; for example "Huyết áp" gives "huyetap". A keyword with no letters or
                    // digits yields "" and is skipped.
                    string boTu = "";
                    foreach (string phanTu in TachTu(tu.Normalize(NormalizationForm.FormC).ToLowerInvariant()))
                        boTu += ChuanHoaDeSoTuKhoa(phanTu);
                    if (boTu == "")
                    {
                        continue;
                    }
                    foreach (string menhDe in dsMenhDe)
                    {
                        List<string> dsTu = TachTu(menhDe);
                        for (int i = 0; i < dsTu.Count; i++)
                        {
                            // Ghép các từ liên tiếp để so với từ khóa đã chuẩn hóa
                            string ghep = "";
                            // Tokens are appended until the text reaches the keyword's length, so
                            // a match must end on a token boundary. For example, "huyết", "áp",
                            // "cao" starting at i give "huyet", then "huyetap", and stop with a
                            // match; keyword "ap" against token "apxe" gives "apxe" and fails.
                            for (int j = i; j < dsTu.Count && ghep.Length < boTu.Length; j++)
                                ghep += ChuanHoaDeSoTuKhoa(dsTu[j]);
                            // The method returns at the first occurrence that is not negated. A
                            // negated occurrence only skips that position, so a later plain
                            // occurrence still counts.
                            if (ghep != boTu || BiPhuDinh(dsTu, i))
                            {
                                continue;
                            }
                            return true;
                        }
                    }
                }
                return false;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the matches of _TachTu in text order; text with no letters or digits gives an
        /// empty list.
        /// </summary>
        private static List<string> TachTu(string text)
        {
            try
            {
                List<string> ds = new List<string>();
                foreach (Match m in _TachTu.Matches(text))
                    ds.Add(m.Value);
                return ds;
            }
            catch (Exception)
            {
                throw;
            }
        }

        // Xét từ phủ định và cụm "loại trừ" trong các từ đứng trước từ khóa
        private static bool BiPhuDinh(List<string> tu, int viTriTuKhoa)
        {
            try
            {
                // Example: in "bệnh nhân không huyết áp" the keyword starts at token 3, so the
                // window starts at max(0, 3-4)=0. "không" at token 2 is not followed by "loại
                // trừ", so the match is negated.
                int dauDoan = Math.Max(0, viTriTuKhoa - SoTuXetPhuDinh);
                for (int i = dauDoan; i < viTriTuKhoa; i++)
                {
                    // Từ phủ định đứng ngay trước "loại trừ" thì không tính là phủ định
                    bool loaitru = i + 2 < viTriTuKhoa + 1 && i + 2 < tu.Count
                        && ChuanHoaDeSoTuKhoa(tu[i + 1]) == "loai" && ChuanHoaDeSoTuKhoa(tu[i + 2]) == "tru";
                    // Tokens are compared unstripped against _TuPhuDinh, so an accent-less
                    // spelling matches only if it is listed there separately.
                    if (Array.IndexOf(_TuPhuDinh, tu[i]) >= 0)
                    {
                        if (!loaitru)
                        {
                            return true;
                        }
                        continue;
                    }
                    // "loại trừ" là phủ định khi không có từ phủ định ngay trước
                    bool detru = i + 1 < viTriTuKhoa && ChuanHoaDeSoTuKhoa(tu[i]) == "loai" && ChuanHoaDeSoTuKhoa(tu[i + 1]) == "tru";
                    bool ngayTruoc = i > 0 && Array.IndexOf(_TuPhuDinh, tu[i - 1]) >= 0;
                    if (detru && !ngayTruoc)
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception)
            {
                throw;
            }
        }

        // Bỏ dấu tiếng Việt và chuyển chữ thường
        private static string ChuanHoaDeSoTuKhoa(string text)
        {
            try
            {
                // "đ" is replaced first because FormD does not decompose it. FormD then splits the
                // other accented letters into a base letter plus non-spacing marks, which the loop
                // drops; "Đường" gives "duong".
                string vn = (text ?? "").Replace('đ', 'd').Replace('Đ', 'D')
                    .Normalize(NormalizationForm.FormD);
                StringBuilder v = new StringBuilder();
                foreach (char c in vn)
                    if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                        v.Append(char.ToLowerInvariant(c));
                return v.ToString();
            }
            catch (Exception)
            {
                throw;
            }
        }

        // Tách mệnh đề theo dấu câu, không tách dấu chấm/phẩy nằm giữa hai chữ số
        private static readonly Regex _TachMenhDe = new Regex(@"(?<!\d)[.,]|[.,](?!\d)|[;:!?\r\n]");

        // Token: chữ + số, giữ nguyên số thập phân
        private static readonly Regex _TachTu = new Regex(@"[\p{L}\p{N}]+(?:[.,]\p{N}+)*");

        /// <summary>
        /// Matching is exact against whole lowercase tokens, not against their stripped forms.
        /// </summary>
        private static readonly string[] _TuPhuDinh = { "không", "khong", "ko", "khg", "chưa" };
    }

    /// <summary>
    /// Catalog over Clinic_HoSoKhamBenh that hands out rows wrapped as HoSoKhamBenh, through an
    /// index, an enumerator and lookups.
    /// </summary>
    public class DanhMucHoSoKhamBenh : DanhMucDoiTuong, IEnumerable
    {
        #region Singleton

        private static DanhMucHoSoKhamBenh _Instance;
        public static DanhMucHoSoKhamBenh Instance
        {
            get
            {
                // The shared instance is built on first access, and its view is the table's
                // default view.
                if (_Instance == null)
                {
                    _Instance = new DanhMucHoSoKhamBenh();
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                    // Thêm constraints to Lop Table
                    try
                    {
                        // If the unique constraint on Ma cannot be added, for example because Ma
                        // already repeats, the exception is swallowed and the instance is returned
                        // without the constraint or the descending sort.
                        UniqueConstraint uni = new UniqueConstraint(_Instance.DataTable.Columns["Ma"]);
                        _Instance.DataTable.Constraints.Add(uni);
                        _Instance.DataView.Sort = "Ma DESC";
                    }
                    catch (Exception)
                    {
                    }
                }
                return _Instance;
            }
        }
        #endregion
        #region TableName
        public override string TableName { get { return "Clinic_HoSoKhamBenh"; } }
        /// <summary>
        /// This static copy of the name serves the static methods, which cannot reach the instance
        /// TableName.
        /// </summary>
        public static string TableNameFix = "Clinic_HoSoKhamBenh";
        #endregion

        #region IEnumerable Members - dùng IEnumerator
        public IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }

        /// <summary>
        /// The index walks DataTable.Rows in table order, while enumeration walks DataView, which
        /// for Instance is sorted by Ma descending. Index i and the i-th enumerated item can
        /// therefore differ. Out of range gives null.
        /// </summary>
        public HoSoKhamBenh this[int index]
        {
            get
            {
                if ((0 <= index) && (index < this.Count))
                {
                    return new HoSoKhamBenh(DataTable.Rows[index]);
                }
                else
                    return null;
            }
        }

        private class TokenEnumerator : IEnumerator
        {
            private DanhMucDoiTuong _Dstk;
            /// <summary>
            /// Starting at -1 makes the first MoveNext land on row 0; each MoveNext rechecks
            /// DataView.Count, so rows added to the view during a walk are reached.
            /// </summary>
            private int _Position = -1;
            public TokenEnumerator(DanhMucDoiTuong dstk)
            {
                _Dstk = dstk;
            }
            // chuyển sang đối tượng mới 
            public bool MoveNext()
            {
                if (_Position < _Dstk.DataView.Count - 1)
                {
                    _Position++;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            // chuyển đối tượng về đầu
            public void Reset()
            {
                _Position = -1;
            }

            // Lấy đối tượng hiện tại
            public object Current
            {
                get
                {
                    // Every read wraps the row in a new HoSoKhamBenh; before the first MoveNext
                    // the position -1 is out of range for the view.
                    return new HoSoKhamBenh(_Dstk.DataView[_Position].Row);
                }
            }
        }
        #endregion



        #region Phương thức của danh mục
        /// <summary>
        /// Tạo một đối tượng mới từ DataTable
        /// </summary>
        /// <returns></returns>
        public static HoSoKhamBenh NewDoiTuong()
        {
            try
            {
                // TOP 0 returns the schema with no rows, so NewRow gets every column at its
                // default; the row is created but not added to the table.
                string sql = string.Format("SELECT TOP 0 * FROM [{0}]", TableNameFix);
                DataTable table = CommonLib.GetDataBySql(sql);
                table.TableName = Lists.DanhMucHoSoKhamBenh.TableNameFix;
                return new HoSoKhamBenh(table.NewRow());
            }
            catch (Exception _ex)
            {
                throw new Exception(_ex.Message);
            }
        }
        public HoSoKhamBenh GetByProperty(string property, object value)
        {
            try
            {
                // Only the first matching row is wrapped; no match returns null.
                DataRow[] rows = GetDataRows(property, value);
                if (rows.Length > 0)
                    return new HoSoKhamBenh(rows[0]);
                else
                    return null;
            }
            catch (Exception _ex)
            {
                // A CustomException passes through unchanged; any other exception is rethrown as a
                // plain Exception carrying only its message.
                if (_ex is CustomException)
                    throw _ex;
                else
                    throw new Exception(_ex.Message);
            }
        }
        public static HoSoKhamBenh GetByID(Guid objID)
        {
            try
            {
                // The Guid is formatted into the SQL text; no match returns null.
                string sql = string.Format("SELECT * FROM [{1}] WHERE ID = '{0}'", objID, TableNameFix);
                DataTable dt = CommonLib.GetDataBySql(sql);
                dt.TableName = TableNameFix;
                if (dt != null && dt.Rows.Count > 0)
                    return new HoSoKhamBenh(dt.Rows[0]);
                else
                    return null;
            }
            catch (Exception _ex)
            {
                if (_ex is CustomException)
                    throw _ex;
                else
                    throw new Exception(_ex.Message);
            }
        }
        public HoSoKhamBenh GetByMa(string ma)
        {
            try
            {
                return GetByProperty("Ma", ma);
            }
            catch (Exception _ex)
            {
                if (_ex is CustomException)
                    throw _ex;
                else
                    throw new Exception(_ex.Message);
            }
        }



        public static DanhMucHoSoKhamBenh GetAll()
        {
            try
            {
                // Returns the shared instance itself, so changes made through it are seen by every
                // caller.
                return DanhMucHoSoKhamBenh.Instance;
            }
            catch (Exception _ex)
            {
                if (_ex is CustomException)
                    throw _ex;
                else
                    throw new Exception(_ex.Message);
            }
        }

        #region Extends
        public DanhMucHoSoKhamBenh GetByLoaiHoSoKhamBenhID(Guid loaiHoSoKhamBenhID)
        {
            try
            { 
                // This goes through Filter, so the result is a fresh list read from the database,
                // not a subset of Instance.
                string filter = string.Format("LoaiHoSoKhamBenhID = '{0}'", loaiHoSoKhamBenhID);
                return Filter(filter);
            }
            catch (Exception _ex)
            {
                if (_ex is CustomException)
                    throw _ex;
                else
                    throw new Exception(_ex.Message);
            }
        }
        public DanhMucHoSoKhamBenh Filter(string filterExpression)
        {
            try
            {
                DanhMucHoSoKhamBenh dstkMoi = new DanhMucHoSoKhamBenh();
                // filterExpression is placed verbatim after WHERE, and rows come back ordered by
                // Ma ascending, unlike the descending view of Instance.
                string sql = string.Format("SELECT * FROM [{0}] WHERE {1} ORDER BY Ma ASC",
                    TableName, filterExpression);
                dstkMoi.LoadFromDB(sql);
                return dstkMoi;
            }
            catch (Exception _ex)
            {
                if (_ex is CustomException)
                    throw _ex;
                else
                    throw new Exception(_ex.Message);
            }
        }

        public void ChuanHoa_HoSoKhamBenh_DaXyLyByPhieuDangKi()
        {
            // No transaction is opened, so each of the two updates commits on its own; the finally
            // closes the connection on every path.
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();

                // Rows referenced by at least one ChungTu through Clinic_HoSoKhamBenhID get
                // DaThuTien = 1 when it is 0 or NULL.
                cmd.CommandText =
                String.Format(
    @"UPDATE Clinic_HoSoKhamBenh SET DaThuTien = 1 WHERE ID IN ( 
SELECT B.ID FROM ChungTu A INNER JOIN Clinic_HoSoKhamBenh B ON A.Clinic_HoSoKhamBenhID = B.ID ) 
AND (DaThuTien = 0 OR DaThuTien IS NULL) 
");
                cmd.ExecuteNonQuery();



                // Unreferenced rows that have DaThuTien = 1 are reset to 0; an unreferenced NULL
                // stays NULL. The two row sets are disjoint, so the order of the updates does not
                // change the outcome.
                cmd.CommandText =
               String.Format(
   @"UPDATE Clinic_HoSoKhamBenh SET DaThuTien = 0 WHERE ID NOT IN ( 
SELECT B.ID FROM ChungTu A INNER JOIN Clinic_HoSoKhamBenh B ON A.Clinic_HoSoKhamBenhID = B.ID ) 
AND DaThuTien = 1 
");
                cmd.ExecuteNonQuery();
            }
            catch (SqlException _ex)
            {
                // SQL errors are turned into CustomException with the message from
                // GetSqlExceptionMessage.
                throw new CustomException(CustomException.GetSqlExceptionMessage(_ex));
            }
            catch (Exception _ex)
            {
                if (_ex is CustomException)
                    throw _ex;
                else
                    throw new Exception(_ex.Message);
            }
            finally
            {
                cnn.Close();
            }
        }
        #endregion
        #endregion
    }
}
