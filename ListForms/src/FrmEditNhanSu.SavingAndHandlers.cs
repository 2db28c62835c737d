/*
 * Gathers the employee edit form's editor values into the _NhanSu record and inserts or updates it
 * through a SqlCommand, and recomputes derived fields as the user edits. Changes to the department
 * code, start date, sequence number or CN field rebuild the employee code, tenure text and
 * end-of-probation date through SinhMaNV, but only while the form is creating or modifying a
 * record. Changes to the contract end, leaving or end-of-probation dates rerun TinhToanTrangThai,
 * which fills the two contract status editors and nmrSoDem. Typing a name fills its accent-free
 * copy. Save reads these derived editors back rather than recomputing them, so they must already
 * hold current values.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using GeneralLibs;
using Lists;
using CustomControls;
using BasicForms;
using DevExpress.XtraNavBar;

namespace ListForms
{
    public partial class FrmEditNhanSu : FrmBaseEditForm
    {
        /// <summary>
        /// Reads the form into _NhanSu and persists it on one connection that is opened here and
        /// closed in finally. Dates come from CommonLib.ConvertToDateTime, and DateTime.MinValue is
        /// treated throughout as "no date", which drives the zero-filled day, month and year parts
        /// below. Whether a row is inserted or updated depends only on _EditState; in any other
        /// state _NhanSu is still updated in memory but nothing is written.
        /// </summary>
        private void Save()
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                // Runs before the connection opens, so an exception here leaves nothing open; the
                // finally block then closes a connection that was never opened, which
                // SqlConnection.Close permits.
                CheckFullInfo();
                conn.Open();

                // This one command, already bound to the open connection, is what InsertToDB or
                // UpdateToDB receives.
                SqlCommand cmd = conn.CreateCommand();
                DateTime dtNgayVao = CommonLib.ConvertToDateTime(dateNgayVao.EditValue);
                DateTime dtHetThuViecNgay = CommonLib.ConvertToDateTime(dateHetThuViecNgay.EditValue); ;
                DateTime dtNgaySinh = CommonLib.ConvertToDateTime(dateNgaySinh.EditValue);
                DateTime dtNghiViecNgay = CommonLib.ConvertToDateTime(dateNghiViecNgay.EditValue); ;

                // Builds the two-digit month for the labour-code part: 3 becomes "03" and 11 stays
                // "11". With no start date, MinValue has month 1, so MaLDThang is "01" while
                // MaLDNam below is empty.
                int x = dtNgayVao.Month;
                string MaLDThang = x.ToString();
                if (x < 10)
                    MaLDThang = "0" + x.ToString();
                // Substring(2, 2) keeps the last two digits of a four-digit year. The MinValue
                // guard matters because MinValue's year is 1, and its one-character text would
                // make Substring(2, 2) throw.
                string MaLDNam = dtNgayVao != DateTime.MinValue ? dtNgayVao.Year.ToString().Substring(2, 2) : "";

                TimeSpan daysDiff = CommonLib.GetSystemDateTime() - dtNgayVao;

                // Uses 365-day years and 30-day months with the month part rounded up: 400 days
                // gives (int)(400/365) = 1 year and ceiling(35/30) = 2 months, so "1 năm 2 tháng".
                // A remainder of exactly 0 gives 0 months.
                string sSoNamLamViec = string.Format("{0} năm {1} tháng", (int)(daysDiff.TotalDays / 365), Math.Ceiling((daysDiff.TotalDays % 365) / 30));


                // Each property below is set from its editor through the CommonLib converter that
                // matches the property's type: string, int, bool or DateTime.
                _NhanSu.SoDem = CommonLib.convertInt(nmrSoDem.EditValue);
                _NhanSu.MST = CommonLib.ConvertToString(txtMST.EditValue);
                // The month and year code parts come from dtNgayVao as computed here, while MaNV
                // below is stored as whatever text txtMaNV currently shows.
                _NhanSu.MaLDThang = MaLDThang;
                _NhanSu.MaLDNam = MaLDNam;
                _NhanSu.MaLDSTT = CommonLib.ConvertToString(txtMaLDSTT.EditValue);
                _NhanSu.MaNV = CommonLib.ConvertToString(txtMaNV.EditValue);
                _NhanSu.HoTen = CommonLib.ConvertToString(txtHoTen.EditValue);
                _NhanSu.HoTenKhongDau = CommonLib.ConvertToString(txtHoTenKhongDau.EditValue);
                _NhanSu.GioiTinh = CommonLib.ConvertToString(cmbGioiTinh.EditValue);
                _NhanSu.PhongBanTen = CommonLib.ConvertToString(txtPhongBanTen.EditValue);
                _NhanSu.PhongBanMa = CommonLib.ConvertToString(txtPhongBanMa.EditValue);
                _NhanSu.CN = CommonLib.ConvertToString(txtCN.EditValue);
                _NhanSu.ChucVu = CommonLib.ConvertToString(txtChucVu.EditValue);
                _NhanSu.NgayVao = dtNgayVao;
                // The split parts mirror NgayVao and are all 0 when no start date is set, so no
                // component of MinValue (day 1, month 1, year 1) is stored.
                if (dtNgayVao != DateTime.MinValue)
                {
                    _NhanSu.NgayVaoNgay = dtNgayVao.Day;
                    _NhanSu.NgayVaoThang = dtNgayVao.Month;
                    _NhanSu.NgayVaoNam = dtNgayVao.Year;
                }
                else
                {
                    _NhanSu.NgayVaoNgay = 0;
                    _NhanSu.NgayVaoThang = 0;
                    _NhanSu.NgayVaoNam = 0;
                }
                // The stored tenure is the text SinhMaNV last placed in txtSoNamLamViec, not the
                // string computed above.
                _NhanSu.SoNamLamViec = CommonLib.ConvertToString(txtSoNamLamViec.EditValue);
                // Converts the editor again rather than reusing dtHetThuViecNgay; both read the
                // same value, so the month and year below match this date.
                _NhanSu.HetThuViecNgay = CommonLib.ConvertToDateTime(dateHetThuViecNgay.EditValue);
                if (dtHetThuViecNgay != DateTime.MinValue)
                {
                    _NhanSu.HetThuViecThang = dtHetThuViecNgay.Month;
                    _NhanSu.HetThuViecNam = dtHetThuViecNgay.Year;
                }
                else
                {
                    _NhanSu.HetThuViecThang = 0;
                    _NhanSu.HetThuViecNam = 0;
                }
                _NhanSu.NgaySinh = CommonLib.ConvertToDateTime(dateNgaySinh.EditValue);
                if (dtNgaySinh != DateTime.MinValue)
                {
                    _NhanSu.NgaySinhThang = dtNgaySinh.Month;
                    _NhanSu.NgaySinhNam = dtNgaySinh.Year;
                }
                else
                {
                    _NhanSu.NgaySinhThang = 0;
                    _NhanSu.NgaySinhNam = 0;
                }
                _NhanSu.ChucMungSinhNhat = CommonLib.ConvertToString(txtChucMungSinhNhat.EditValue);
                _NhanSu.DanToc = CommonLib.ConvertToString(txtDanToc.EditValue);
                _NhanSu.DKHKThuongTru = CommonLib.ConvertToString(txtDKHKThuongTru.EditValue);
                _NhanSu.DiaChiThuongTru = CommonLib.ConvertToString(txtDiaChiThuongTru.EditValue);
                _NhanSu.DienThoai = CommonLib.ConvertToString(txtDienThoai.EditValue);
                _NhanSu.SoCMND = CommonLib.ConvertToString(txtSoCMND.EditValue);
                _NhanSu.NgayCap = CommonLib.ConvertToDateTime(dateNgayCap.EditValue);
                _NhanSu.NoiCap = CommonLib.ConvertToString(txtNoiCap.EditValue);
                _NhanSu.TrinhDo = CommonLib.ConvertToString(txtTrinhDo.EditValue);
                _NhanSu.ChuyenNganh = CommonLib.ConvertToString(txtChuyenNganh.EditValue);
                _NhanSu.HinhThucDaoTao = CommonLib.ConvertToString(txtHinhThucDaoTao.EditValue);
                _NhanSu.TienSi = CommonLib.ConvertToBool(chkTienSi.EditValue);
                _NhanSu.DaiHoc = CommonLib.ConvertToBool(chkDaiHoc.EditValue);
                _NhanSu.CaoDang = CommonLib.ConvertToBool(chkCaoDang.EditValue);
                _NhanSu.TrungCap = CommonLib.ConvertToBool(chkTrungCap.EditValue);
                _NhanSu.PhoThong = CommonLib.ConvertToBool(chkPhoThong.EditValue);
                _NhanSu.NgayKyHopDong = CommonLib.ConvertToDateTime(dateNgayKyHopDong.EditValue);
                _NhanSu.LoaiHopDong = CommonLib.ConvertToString(txtLoaiHopDong.EditValue);
                _NhanSu.ThoiHanHopDong = CommonLib.ConvertToDateTime(dateThoiHanHopDong.EditValue);
                _NhanSu.TinhTrangHDSapHetHan = CommonLib.ConvertToString(txtTinhTrangHDSapHetHan.EditValue);
                _NhanSu.TinhTrangHDTrangThai = CommonLib.ConvertToString(txtTinhTrangHDTrangThai.EditValue);
                _NhanSu.HDLan1So = CommonLib.ConvertToString(txtHDLan1So.EditValue);
                _NhanSu.HDLan1Loai = CommonLib.ConvertToString(txtHDLan1Loai.EditValue);
                _NhanSu.HDLan1TuNgay = CommonLib.ConvertToDateTime(dateHDLan1TuNgay.EditValue);
                _NhanSu.HDLan1DenNgay = CommonLib.ConvertToDateTime(dateHDLan1DenNgay.EditValue);
                _NhanSu.HDLan2So = CommonLib.ConvertToString(txtHDLan2So.EditValue);
                _NhanSu.HDLan2Loai = CommonLib.ConvertToString(txtHDLan2Loai.EditValue);
                _NhanSu.HDLan2TuNgay = CommonLib.ConvertToDateTime(dateHDLan2TuNgay.EditValue);
                _NhanSu.HDLan2DenNgay = CommonLib.ConvertToDateTime(dateHDLan2DenNgay.EditValue);
                _NhanSu.BHXHSo = CommonLib.ConvertToString(txtBHXHSo.EditValue);
                _NhanSu.BHXHMucDong = CommonLib.convertInt(nmrBHXHMucDong.EditValue);
                _NhanSu.BHXHGhiChu = CommonLib.ConvertToString(txtBHXHGhiChu.EditValue);
                _NhanSu.NghiViecNgay = CommonLib.ConvertToDateTime(dateNghiViecNgay.EditValue);
                // Only the month of the leaving date is split out, and it is 0 when no leaving
                // date is set.
                if (dtNghiViecNgay != DateTime.MinValue) {
                    _NhanSu.NghiViecThang = dtNghiViecNgay.Month;                    
                }
                else
                {
                    _NhanSu.NghiViecThang = 0;
                }
                _NhanSu.NghiViecNotBoViec = CommonLib.ConvertToString(txtNghiViecNotBoViec.EditValue);
                _NhanSu.NghiViecLyDo = CommonLib.ConvertToString(txtNghiViecLyDo.EditValue);
                _NhanSu.GDBo = CommonLib.ConvertToString(txtGDBo.EditValue);
                _NhanSu.GDMe = CommonLib.ConvertToString(txtGDMe.EditValue);
                _NhanSu.GDChongVo = CommonLib.ConvertToString(txtGDChongVo.EditValue);
                _NhanSu.GDChongVoDonVi = CommonLib.ConvertToString(txtGDChongVoDonVi.EditValue);
                _NhanSu.GDCon1 = CommonLib.ConvertToString(txtGDCon1.EditValue);
                _NhanSu.GDCon1NamSinh = CommonLib.ConvertToDateTime(dateGDCon1NamSinh.EditValue);
                _NhanSu.GDCon2 = CommonLib.ConvertToString(txtGDCon2.EditValue);
                _NhanSu.GDCon2NamSinh = CommonLib.ConvertToDateTime(dateGDCon2NamSinh.EditValue);
                _NhanSu.GDCon3 = CommonLib.ConvertToString(txtGDCon3.EditValue);
                _NhanSu.GDCon3NamSinh = CommonLib.ConvertToDateTime(dateGDCon3NamSinh.EditValue);
                _NhanSu.GDCon4 = CommonLib.ConvertToString(txtGDCon4.EditValue);
                _NhanSu.GDCon4NamSinh = CommonLib.ConvertToDateTime(dateGDCon4NamSinh.EditValue);
                _NhanSu.TinhTrangHSSoYeuLyLich = CommonLib.ConvertToBool(chkTinhTrangHSSoYeuLyLich.EditValue);
                _NhanSu.TinhTrangHoSoGiayKhaiSinh = CommonLib.ConvertToBool(chkTinhTrangHoSoGiayKhaiSinh.EditValue);
                _NhanSu.TinhTrangHoSoGiayKhamSK = CommonLib.ConvertToBool(chkTinhTrangHoSoGiayKhamSK.EditValue);
                _NhanSu.TinhTrangHoSoCMND = CommonLib.ConvertToBool(chkTinhTrangHoSoCMND.EditValue);
                _NhanSu.TinhTrangHoSoSoHoKhau = CommonLib.ConvertToBool(chkTinhTrangHoSoSoHoKhau.EditValue);
                _NhanSu.TinhTrangHoSoBangCap = CommonLib.ConvertToBool(chkTinhTrangHoSoBangCap.EditValue);
                _NhanSu.TinhTrangHoSoChungChi = CommonLib.ConvertToBool(chkTinhTrangHoSoChungChi.EditValue);
                _NhanSu.TinhTrangHoSoGhiChu = CommonLib.ConvertToString(txtTinhTrangHoSoGhiChu.EditValue);
                _NhanSu.DieuChuyenViTri1 = CommonLib.ConvertToString(txtDieuChuyenViTri1.EditValue);
                _NhanSu.DieuChuyenViTri2 = CommonLib.ConvertToString(txtDieuChuyenViTri2.EditValue);
                _NhanSu.DieuChuyenNgayQuyetDinh = CommonLib.ConvertToDateTime(dateDieuChuyenNgayQuyetDinh.EditValue);
                _NhanSu.DieuChuyenSoQuyetDinh = CommonLib.ConvertToString(txtDieuChuyenSoQuyetDinh.EditValue);
                _NhanSu.NguoiGioiThieu = CommonLib.ConvertToString(txtNguoiGioiThieu.EditValue);
                _NhanSu.BoNhiem = CommonLib.ConvertToString(txtBoNhiem.EditValue);
                _NhanSu.BoNhiemNgay = CommonLib.ConvertToDateTime(dateBoNhiemNgay.EditValue);
                _NhanSu.QuaTrinhTruocKhiVaoThoiGian = CommonLib.ConvertToString(txtQuaTrinhTruocKhiVaoThoiGian.EditValue);
                _NhanSu.QuaTrinhTruocKhiVaoCTY = CommonLib.ConvertToString(txtQuaTrinhTruocKhiVaoCTY.EditValue);
                _NhanSu.GhiChu = CommonLib.ConvertToString(txtGhiChu.EditValue);
                
                if (_EditState == GeneralLibs.EditState.CreatingNew)
                {
                    _NhanSu.InsertToDB(cmd);
                }
                else if (_EditState == GeneralLibs.EditState.Modifying)
                {
                    _NhanSu.UpdateToDB(cmd);
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs on success and on failure alike, so the connection is closed even when
                // CheckFullInfo, a conversion or the database call throws.
                conn.Close();
            }
        }

        private void FrmEditNhanSu_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds the derived editors from the start date: tenure text, employee code and
        /// end-of-probation date. With no start date it clears tenure and probation end but leaves
        /// txtMaNV unchanged. The code joins the department code, two-digit year, two-digit month,
        /// CN and sequence with no separators, so parts "A", "19", "03", "1" and "005" give
        /// "A19031005".
        /// </summary>
        private void SinhMaNV()
        {
            try
            {
                if (CommonLib.ConvertToDateTime(dateNgayVao.EditValue) != DateTime.MinValue)
                {
                    DateTime dtNgayVao = CommonLib.ConvertToDateTime(dateNgayVao.EditValue);

                    int x = dtNgayVao.Month;
                    string MaLDThang = x.ToString();
                    if (x < 10)
                        MaLDThang = "0" + x.ToString();
                    string MaLDNam = dtNgayVao.Year.ToString().Substring(2, 2);

                    TimeSpan daysDiff = CommonLib.GetSystemDateTime() - dtNgayVao;

                    // Applies the same tenure arithmetic as Save, measured against
                    // CommonLib.GetSystemDateTime at the moment of the edit.
                    string sSoNamLamViec = string.Format("{0} năm {1} tháng", (int)(daysDiff.TotalDays / 365), Math.Ceiling((daysDiff.TotalDays % 365) / 30));
                    txtSoNamLamViec.EditValue = sSoNamLamViec;
                    string sMaNV = CommonLib.ConvertToString(txtPhongBanMa.EditValue) + CommonLib.ConvertToString(MaLDNam) + CommonLib.ConvertToString(MaLDThang) + CommonLib.ConvertToString(txtCN.EditValue) + CommonLib.ConvertToString(txtMaLDSTT.EditValue);

                    txtMaNV.EditValue = sMaNV;
                    // Probation end is fixed at 61 days after the start date and overwrites any
                    // date already in that editor.
                    dateHetThuViecNgay.EditValue = dtNgayVao.AddDays(61);
                }
                else
                {
                    txtSoNamLamViec.EditValue = "";
                    // DBNull.Value empties the date editor instead of setting a date.
                    dateHetThuViecNgay.EditValue = DBNull.Value;
                }
            }
            catch (Exception)
            {

                throw;
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            FrmSupportPrintableComponents frmMain = new FrmSupportPrintableComponents();
        }

        /// <summary>
        /// Returns s with Vietnamese and other Latin diacritics removed. A null s throws at
        /// Normalize.
        /// </summary>
        public static string convertToUnSign3(string s)
        {

            // Matches one or more consecutive characters from the Unicode combining diacritical
            // marks block, which is where FormD places the accents it splits off.
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("\\p{IsCombiningDiacriticalMarks}+");

            // FormD decomposes each accented letter into its base letter followed by combining
            // marks, so "ồ" becomes "o" plus two marks.
            string temp = s.Normalize(NormalizationForm.FormD);

            // Removing the marks turns "ồ" into "o". U+0111 and U+0110 (đ and Đ) have no
            // decomposition under FormD, so they survive the regex and are mapped to d and D
            // explicitly.
            return regex.Replace(temp, String.Empty).Replace('\u0111', 'd').Replace('\u0110', 'D');
        }

        private void txtHoTen_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Any exception here, such as one from a null text, is reported through
                // FrmExceptionNotifier instead of escaping the event handler.
                txtHoTenKhongDau.EditValue = convertToUnSign3(txtHoTen.Text);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void txtPhongBanMa_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                 // Regeneration runs only while creating or modifying. In any other state the
                 // shown code, tenure and probation date are left untouched.
                 if (_EditState != GeneralLibs.EditState.CreatingNew && _EditState != GeneralLibs.EditState.Modifying)
                     return;
                SinhMaNV();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Uses the same guard as the department-code handler; the four code handlers differ only
        /// in which editor raised the event.
        /// </summary>
        private void dateNgayVao_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (_EditState != GeneralLibs.EditState.CreatingNew && _EditState != GeneralLibs.EditState.Modifying)
                    return;
                SinhMaNV();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void txtMaLDSTT_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (_EditState != GeneralLibs.EditState.CreatingNew && _EditState != GeneralLibs.EditState.Modifying)
                    return;
                SinhMaNV();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void txtCN_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (_EditState != GeneralLibs.EditState.CreatingNew && _EditState != GeneralLibs.EditState.Modifying)
                    return;
                SinhMaNV();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Derives the contract-expiry warning, the status label and nmrSoDem from three dates,
        /// each MinValue when empty. The two try blocks are guarded separately, so the second still
        /// runs if the first fails. Its leaving-date rules are applied last and take precedence
        /// over the first block's results.
        /// </summary>
        private void TinhToanTrangThai()
        {
            DateTime dtThoiHanHopDong = CommonLib.ConvertToDateTime(dateThoiHanHopDong.EditValue);
            DateTime dtNghiViecNgay = CommonLib.ConvertToDateTime(dateNghiViecNgay.EditValue);
            DateTime dtHetThuViecNgay = CommonLib.ConvertToDateTime(dateHetThuViecNgay.EditValue);
            try
            {
                // With no contract end date, the expiry warning is left as it was rather than
                // cleared.
                if (dtThoiHanHopDong!=DateTime.MinValue)
                {
                    TimeSpan daysDiff = dtThoiHanHopDong - CommonLib.GetSystemDateTime();
                    // daysDiff is contract end minus now, so the range (0, 30) flags contracts
                    // whose end date falls within the next 30 days. For example, an end 5 days
                    // ahead gives +5 and is flagged, while an end 10 days ago gives -10 and clears
                    // the label. This applies only when no leaving date is set.
                    if (0 < daysDiff.TotalDays && daysDiff.TotalDays < 30 && dtNghiViecNgay==DateTime.MinValue)
                        txtTinhTrangHDSapHetHan.EditValue = "Sắp hết hạn HĐLĐ";
                    else
                        txtTinhTrangHDSapHetHan.EditValue = "";
                }
                
                // Status order: probation when now is before the probation end and no leaving date
                // is set; otherwise left when a leaving date exists; otherwise working. An empty
                // probation end is MinValue, so now minus it is hugely positive and never counts
                // as probation.
                if ((CommonLib.GetSystemDateTime() - dtHetThuViecNgay).TotalDays < 0 && dtNghiViecNgay == DateTime.MinValue)
                    txtTinhTrangHDTrangThai.EditValue = "Đang thử việc";
                else
                    if (dtNghiViecNgay !=DateTime.MinValue)
                        txtTinhTrangHDTrangThai.EditValue = "Đã nghỉ việc";
                    else
                        txtTinhTrangHDTrangThai.EditValue = "Đang làm việc";
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }

            try
            {
                // A leaving date forces nmrSoDem to -1, sets the status to left and clears the
                // expiry warning; otherwise nmrSoDem becomes 1. Save stores nmrSoDem as SoDem, so
                // this value reaches the record.
                if (dtNghiViecNgay != DateTime.MinValue)
                {
                    nmrSoDem.EditValue = -1;
                    txtTinhTrangHDTrangThai.EditValue = "Đã nghỉ việc";
                    txtTinhTrangHDSapHetHan.EditValue = "";
                }
                else
                {
                    nmrSoDem.EditValue = 1;
                }
                    
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// These three date handlers have no edit-state guard, so status is recomputed in any
        /// state, unlike the code-generation handlers.
        /// </summary>
        private void dateThoiHanHopDong_EditValueChanged(object sender, EventArgs e)
        {
            TinhToanTrangThai();
        }

        private void dateNghiViecNgay_EditValueChanged(object sender, EventArgs e)
        {
            TinhToanTrangThai();
        }

        private void dateHetThuViecNgay_EditValueChanged(object sender, EventArgs e)
        {
            TinhToanTrangThai();
        }

        /// <summary>
        /// Disposes the designer's component container only on explicit disposal, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
