/*
 * Builds and sends an electronic prescription through BasicForms.DonThuocQuocGia, marks lab
 * results as above or below their normal range, and runs the treatment-schedule calendar. For the
 * prescription, the form fields are checked, a prescription code is made, and two payload objects
 * are filled with the same patient, diagnosis and medicine data. For lab results, SetTangGiam
 * reads the normal range through CatChiSoMaxMin and writes "Tăng", "Giảm" or blank into the row's
 * GhiChu. For the calendar, NapLichTuDataTable turns rows of _DataTableTheLieuTrinh into
 * DevExpress appointments, and the storage event handlers write user edits back into that table.
 * While it loads, NapLichTuDataTable sets the shared flag _DangNapLichTheLieuTrinh, and the
 * handlers ignore events until it is cleared.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CustomControls;
using GeneralLibs;
using BasicForms;
using ListForms._raldeDor;
using ClinicManagement.BasicForm;
using DevExpress.XtraScheduler;

namespace ClinicManagement
{
    public partial class FrmEditHoSoKhamBenh_V2 : FrmBaseEditKetQuaClinic
    {
        /// <summary>
        /// Checks the form, then fills a DonThuocLienThong_LoaiCoBan and a
        /// DonThuocLienThong_LoaiKhac with the same values and passes both to UploadDonThuoc, whose
        /// returned text is shown to the user. The two objects differ only in dot_dung_thuoc: a
        /// list in the first, a single object in the second. A loaiDonThuoc of "-c" skips every
        /// dosage-period check and sends an empty period. Any failed check shows a message and
        /// returns before anything is sent.
        /// </summary>
        private void UploadingDonThuoc(string loaiDonThuoc, bool useGridDongY)
        {
            // The facility code becomes the prefix of ma_don_thuoc, so codes shorter than 5
            // characters are rejected. Longer codes pass this check.
            if (GeneralLibs.LocalSettings.MaCoSoKCB.Length < 5)
            {
                System.Windows.Forms.MessageBox.Show("Mã cơ sở khám chữa bệnh chưa đúng chuẩn (5 ký tự). Hãy vào mục Thông tin cơ sở KCB và điền thông tin đúng.");
                return;
            }
            // An ICD value that converts to Guid.Empty means no disease was picked, and a
            // diagnosis code is required for the upload.
            if (GeneralLibs.CommonLib.ConvertToGuid(cmbBenhICD.EditValue) == System.Guid.Empty)
            {
                cmbBenhICD.Focus();
                System.Windows.Forms.MessageBox.Show("Bắt buộc chọn mã bệnh ICD.");
                return;
            }
            if (txtKetLuan.Text == "")
            {
                txtChanDoanTayY_PhanBiet.Focus();
                System.Windows.Forms.MessageBox.Show("Cần điền kết luận.");
                return;
            }
            // Only prescription types other than "-c" carry a dosage period, so only they need the
            // period number, the number of doses and both dates.
            if (loaiDonThuoc != "-c")
            {
                if (GeneralLibs.CommonLib.convertInt(nmrDotSo.EditValue) <= 0)
                {
                    this.nmrDotSo.Focus();
                    System.Windows.Forms.MessageBox.Show("Cần điền Đợt dùng thuốc số từ 1 trở lên.");
                    return;
                }
                if (GeneralLibs.CommonLib.convertInt(this.nmrSoThangThuoc.EditValue) <= 0)
                {
                    this.nmrSoThangThuoc.Focus();
                    System.Windows.Forms.MessageBox.Show("Cần điền Số thang thuốc từ 1 trở lên.");
                    return;
                }
                // An empty text means no date was picked. The two dates are not compared with each
                // other.
                if (dateDotTuNgay.Text == "")
                {
                    this.dateDotTuNgay.Focus();
                    System.Windows.Forms.MessageBox.Show("Cần điền Từ ngày");
                    return;
                }
                if (dateDotDenNgay.Text == "")
                {
                    this.dateDotDenNgay.Focus();
                    System.Windows.Forms.MessageBox.Show("Cần điền Đến ngày");
                    return;
                }
            }

            try
            {
                // The code's digit part comes from the current time in whole seconds since year 1
                // (about eleven digits today), so the Substring of the last six characters cannot
                // run past the start. Example: 63845123456 seconds gives "123456".
                System.DateTime date = System.DateTime.Now;
                long ticks = date.Ticks;
                System.TimeSpan ts = new System.TimeSpan(ticks);
                string strTimeStamp = System.Math.Round(ts.TotalSeconds, 0).ToString();
                string randomString = strTimeStamp.Substring(strTimeStamp.Length - 6, 6);
                // Next(65, 91) returns 65 to 90, which cast to char gives an upper-case 'A' to
                // 'Z'. Prescriptions made in the same second differ only by this letter.
                System.Random rd = new System.Random();
                int rand_num = rd.Next(65, 91);
                char alphabet = (char)rand_num;
                string randomCharacter = alphabet.ToString() + randomString;
                // Example: facility "01234", letter 'M', digits "123456" and type "-c" give
                // "01234M123456-c".
                string ma_don_thuoc = GeneralLibs.LocalSettings.MaCoSoKCB + randomCharacter + loaiDonThuoc;
                BasicForms.DonThuocLienThong_LoaiCoBan data = new BasicForms.DonThuocLienThong_LoaiCoBan();
                BasicForms.DonThuocLienThong_LoaiKhac data_khac = new BasicForms.DonThuocLienThong_LoaiKhac();
                data.loai_don_thuoc = data_khac.loai_don_thuoc = loaiDonThuoc.Replace("-", "");
                data.ma_don_thuoc = data_khac.ma_don_thuoc = ma_don_thuoc;
                data.ho_ten_benh_nhan = data_khac.ho_ten_benh_nhan = ucBenhNhanInfo1.txtTen.Text;
                data.ma_dinh_danh_y_te = data_khac.ma_dinh_danh_y_te = ucBenhNhanInfo1.txtSoTheBHYT.Text;
                data.ma_dinh_danh_cong_dan = data_khac.ma_dinh_danh_cong_dan = ucBenhNhanInfo1.txtCCCD.Text;
                data.ngay_sinh_benh_nhan = data_khac.ngay_sinh_benh_nhan = GeneralLibs.CommonLib.DateTimeVNToString(ucBenhNhanInfo1.dateNgaySinh.DateTime);
                // The gender text is matched exactly: "Nam" maps to "2" and "Nữ" to "3". Any other
                // text, including empty, maps to "1".
                if (ucBenhNhanInfo1.cmbGioiTinh.Text == "Nam")
                {
                    data.gioi_tinh = data_khac.gioi_tinh = "2";
                }
                else if (ucBenhNhanInfo1.cmbGioiTinh.Text == "Nữ")
                {
                    data.gioi_tinh = data_khac.gioi_tinh = "3";
                }
                else
                {
                    data.gioi_tinh = data_khac.gioi_tinh = "1";
                }
                // The card number from txtSoTheBHYT goes into ma_dinh_danh_y_te above, while this
                // field is always sent empty.
                data.ma_so_the_bao_hiem_y_te = data_khac.ma_so_the_bao_hiem_y_te = "";
                data.can_nang = data_khac.can_nang = txtCanNang.Text;
                data.thong_tin_nguoi_giam_ho = data_khac.thong_tin_nguoi_giam_ho = ucBenhNhanInfo1.txtNguoiThan.Text;
                data.dia_chi = data_khac.dia_chi = ucBenhNhanInfo1.txtDiaChi.Text;
                data.hinh_thuc_dieu_tri = data_khac.hinh_thuc_dieu_tri = "2";
                data.so_dien_thoai_nguoi_kham_benh = data_khac.so_dien_thoai_nguoi_kham_benh = ucBenhNhanInfo1.txtDienTHoai.Text;
                // The recall is sent as the number of days from today to the date chosen in the date picker.
                data.ngay_tai_kham = data_khac.ngay_tai_kham = dateNgayHenKhamLai.Text != "" ? (dateNgayHenKhamLai.DateTime.Date - System.DateTime.Today).Days : 0;
                // Prescribing time uses the SQL-style formatter, while the birth date and the
                // period dates use DateTimeVNToString.
                data.ngay_gio_ke_don = data_khac.ngay_gio_ke_don = GeneralLibs.CommonLib.DateTimeRealDayForSQLToString(System.DateTime.Now);
                data.signature = data_khac.signature = "";


                List<BasicForms.DotDungThuoc> lstDotDungThuoc = new List<BasicForms.DotDungThuoc>();
                // Exactly one period object is always sent. For "-c", all of its fields are empty
                // strings, not nulls.
                BasicForms.DotDungThuoc dotDungThuoc = new BasicForms.DotDungThuoc();
                if (loaiDonThuoc != "-c")
                {
                    dotDungThuoc.dot = GeneralLibs.CommonLib.convertInt(nmrDotSo.EditValue).ToString();
                    dotDungThuoc.tu_ngay = GeneralLibs.CommonLib.DateTimeVNToString(dateDotTuNgay.DateTime);
                    dotDungThuoc.den_ngay = GeneralLibs.CommonLib.DateTimeVNToString(dateDotDenNgay.DateTime);
                    dotDungThuoc.so_thang_thuoc = GeneralLibs.CommonLib.convertInt(nmrSoThangThuoc.EditValue).ToString();
                }
                else
                {
                    dotDungThuoc.dot = "";
                    dotDungThuoc.tu_ngay = "";
                    dotDungThuoc.den_ngay = "";
                    dotDungThuoc.so_thang_thuoc = "";
                }
                lstDotDungThuoc.Add(dotDungThuoc);

                List<BasicForms.ChanDoan> lstChanDoan = new List<BasicForms.ChanDoan>();
                BasicForms.ChanDoan chanDoan = new BasicForms.ChanDoan();
                // If the ICD id matches no disease, the diagnosis is still sent with the
                // conclusion but without a code or name.
                Lists.Benh des = Lists.DanhMucBenh.Instance.GetByID(GeneralLibs.CommonLib.ConvertToGuid(cmbBenhICD.EditValue));
                if (des != null)
                {
                    chanDoan.ma_chan_doan = des.Ma;
                    chanDoan.ten_chan_doan = des.Ten;
                }

                chanDoan.ket_luan = txtKetLuan.Text;
                lstChanDoan.Add(chanDoan);

                List<BasicForms.Thuoc> lstThongTinDonThuoc = new List<BasicForms.Thuoc>();
                int v_stt = 1;
                // The medicine lines come from the western grid, or from the traditional-medicine
                // grid when that one is chosen, where each medicine's active ingredient is sent.
                if (!useGridDongY)
                {
                    // Western grid: when ConnectionStringPMThuoc is set, items are looked up with
                    // GetByIDForKeDon instead of GetByID. Rows whose item is not found are
                    // dropped, so the medicine list can end up empty.
                    foreach (System.Data.DataRow dr in _GridDataSouceKeDon.Rows)
                    {
                        Lists.VatTuHangHoa vatTuHangHoa = null;
                        if (Config.ConnectionStringPMThuoc == "")
                            vatTuHangHoa = Lists.DanhMucVatTuHangHoa.Instance.GetByID(CommonLib.ConvertToGuid(dr["VatTuHangHoa1ID"]));
                        else
                            vatTuHangHoa = Lists.DanhMucVatTuHangHoa.Instance.GetByIDForKeDon(CommonLib.ConvertToGuid(dr["VatTuHangHoa1ID"]));

                        int _SoLuong = GeneralLibs.CommonLib.convertInt(dr["SoLuong"]);

                        if (vatTuHangHoa != null)
                        {
                            // In this branch biet_duoc repeats the item name.
                            BasicForms.Thuoc thuoc = new BasicForms.Thuoc
                            {
                                ma_thuoc = vatTuHangHoa.Ma,
                                ten_thuoc = vatTuHangHoa.Ten,
                                don_vi_tinh = vatTuHangHoa.DonViTinh,
                                biet_duoc = vatTuHangHoa.Ten,
                                so_luong = _SoLuong,
                                cach_dung = GeneralLibs.CommonLib.ConvertToString(dr["HuongDanSuDung"]),
                            };
                            lstThongTinDonThuoc.Add(thuoc);
                        }
                    }
                }
                else
                {
                    // Traditional-medicine rows are always looked up with GetByID, whatever the
                    // connection setting. Rows not found are dropped here too.
                    foreach (System.Data.DataRow dr in _GridDataSouceKeDonDongY.Rows)
                    {
                        Lists.VatTuHangHoa vatTuHangHoa = Lists.DanhMucVatTuHangHoa.Instance.GetByID(CommonLib.ConvertToGuid(dr["VatTuHangHoa1ID"]));
                        if (vatTuHangHoa != null)
                        {
                            BasicForms.Thuoc thuoc = new BasicForms.Thuoc
                            {
                                ma_thuoc = vatTuHangHoa.Ma,
                                ten_thuoc = vatTuHangHoa.Ten,
                                don_vi_tinh = vatTuHangHoa.DonViTinh,
                                biet_duoc = vatTuHangHoa.HoatChat,
                                so_luong = GeneralLibs.CommonLib.convertInt(dr["SoLuong"]),
                                cach_dung = GeneralLibs.CommonLib.ConvertToString(dr["HuongDanSuDung"]),
                            };
                            lstThongTinDonThuoc.Add(thuoc);
                        }
                    }
                }
                // Both payloads share the same diagnosis and medicine list instances.
                data.chan_doan = data_khac.chan_doan = lstChanDoan;
                data.thong_tin_don_thuoc = data_khac.thong_tin_don_thuoc = lstThongTinDonThuoc;
                data.dot_dung_thuoc = lstDotDungThuoc;
                data_khac.dot_dung_thuoc = dotDungThuoc;


                // The dashed type is passed along with both payloads. The service's reply text is
                // shown in a message box as is.
                MessageBox.Show(BasicForms.DonThuocQuocGia.UploadDonThuoc(data, data_khac, loaiDonThuoc));
            }
            catch (Exception)
            {
                // Exceptions from building or sending are passed on to the caller, not shown here.
                throw;
            }
        }

        /// <summary>
        /// Compares the row's KetQua with the normal range in ChiSoThongThuong and writes "Tăng"
        /// (above), "Giảm" (below) or "" into GhiChu. Example: range "3.5 - 5.5" and result 6 give
        /// [3.5, 5.5], and because 6 &gt; 5.5 the note is "Tăng". A gender-specific range such as
        /// "Nam: 13-17; Nữ: 12-15" is split on ';' and the part matching the patient's gender is
        /// used.
        /// </summary>
        public void SetTangGiam(System.Data.DataRow row)
        {
            bool useGioiTinh = false;
            // Commas become dots because CatChiSoMaxMin keeps only '.' as a decimal point, so
            // "3,5" is read as 3.5.
            string _chiSoThongThuong = GeneralLibs.CommonLib.ConvertToString(row["ChiSoThongThuong"]).Replace(',', '.');
            decimal _ketQua = GeneralLibs.CommonLib.ConvertToDecimalAm(GeneralLibs.CommonLib.ConvertToString(row["KetQua"]));
            // A blank range leaves GhiChu as it was, not cleared.
            if (_chiSoThongThuong.Trim() == "")
                return;

            List<decimal> lstChiSo = new List<decimal>();
            string chiSoNam = "";
            string chiSoNu = "";
            if (_chiSoThongThuong.ToUpper().Contains("NAM") || _chiSoThongThuong.ToUpper().Contains("NỮ"))
            {
                useGioiTinh = true;
                string[] arrChiSo = _chiSoThongThuong.Split(new char[] { ';' });
                // Only the first two ';' parts are checked. With a single part, both gender ranges
                // stay empty, so the result is an empty list and a blank note.
                if (arrChiSo.Length >= 2)
                {
                    if (arrChiSo[0].ToUpper().Contains("NAM")) chiSoNam = arrChiSo[0];
                    if (arrChiSo[0].ToUpper().Contains("NỮ")) chiSoNu = arrChiSo[0];
                    if (arrChiSo[1].ToUpper().Contains("NAM")) chiSoNam = arrChiSo[1];
                    if (arrChiSo[1].ToUpper().Contains("NỮ")) chiSoNu = arrChiSo[1];
                }
            }

            if (useGioiTinh)
            {
                // If the patient's gender text contains neither "NAM" nor "NỮ", lstChiSo stays
                // empty and the note is blank.
                if (ucBenhNhanInfo1.cmbGioiTinh.Text.Trim().ToUpper().Contains("NAM"))
                    lstChiSo = CatChiSoMaxMin(chiSoNam);
                if (ucBenhNhanInfo1.cmbGioiTinh.Text.Trim().ToUpper().Contains("NỮ"))
                    lstChiSo = CatChiSoMaxMin(chiSoNu);
            }
            else
            {
                lstChiSo = CatChiSoMaxMin(_chiSoThongThuong);
            }

            // khongCo marks a missing bound. A bound or result that really equals this value is
            // also treated as missing.
            decimal khongCo = -100000000;
            decimal min = khongCo;
            decimal max = khongCo;
            // The first number is the minimum and the second the maximum. Any further numbers are
            // ignored, and a single number leaves the maximum missing.
            if (lstChiSo.Count > 0)
                min = lstChiSo[0];
            if (lstChiSo.Count > 1)
                max = lstChiSo[1];

            // When a bound or the result is missing, the note is cleared, not left unchanged.
            if (min == khongCo || max == khongCo || _ketQua == khongCo)
            {
                row["GhiChu"] = "";
            }
            else if (min <= _ketQua && _ketQua <= max)
            {
                row["GhiChu"] = "";
            }
            else if (_ketQua < min)
            {
                row["GhiChu"] = "Giảm";
            }
            else if (_ketQua > max)
            {
                row["GhiChu"] = "Tăng";
            }
        }

        /// <summary>
        /// Pulls the numbers out of a range text. Only digits, '.', '-' and space are kept, and a
        /// number ends at a space, a dash or the last kept character. Example: "3.5 - 5.5 g/dL"
        /// keeps "3.5 - 5.5 " and gives [3.5, 5.5]. "Nam: 13-17" keeps " 13-17" and gives [13, 17].
        /// Because '-' only splits, negative signs are lost: "-2 - 2" gives [2, 2]. Any exception
        /// is swallowed, and the numbers parsed so far are returned.
        /// </summary>
        public List<decimal> CatChiSoMaxMin(string textChiSo)
        {
            List<decimal> lstChiSo = new List<decimal>();
            try
            {
                List<char> lstKyTu = new List<char>();
                string chiSo = textChiSo.Trim();
                foreach (char kyTu in chiSo)
                {
                    if (IsNumberOrSpecialChar(kyTu))
                        lstKyTu.Add(kyTu);
                }

                string so = "";
                int viTri = 1;
                foreach (char kyTu in lstKyTu)
                {
                    // The character is appended before the end test below, so a digit in the last
                    // position is still part of the final number.
                    if (IsNumber(kyTu) || kyTu == '.')
                        so += kyTu.ToString();

                    // viTri counts from 1, so it equals Count only on the last kept character.
                    // This flushes a number that runs to the end of the text.
                    bool ketThucSo = kyTu == ' ' || kyTu == '-' || viTri == lstKyTu.Count;
                    if (ketThucSo)
                    {
                        // Back-to-back separators, as in " - ", leave so empty, and nothing is
                        // added for them.
                        if (so.Trim() != "")
                            lstChiSo.Add(GeneralLibs.CommonLib.ConvertToDecimal(so));
                        so = "";
                    }
                    viTri++;
                }
            }
            catch (Exception)
            {
            }
            return lstChiSo;
        }

        public bool IsNumber(char pValue)
        {
            return char.IsDigit(pValue);
        }

        /// <summary>
        /// Marks the characters that CatChiSoMaxMin keeps. Letters, ':' and '/' are dropped.
        /// </summary>
        public bool IsNumberOrSpecialChar(char pValue)
        {
            if (pValue == '.' || pValue == '-' || pValue == ' ')
                return true;
            return char.IsDigit(pValue);
        }

        private void btnPrintTheLieuTrinh_Click(object sender, EventArgs e)
        {
            Print.PrintClinic printClinic = new Print.PrintClinic();
            printClinic.PrintTheLieuTrinh(_HoSoKhamBenh.ID, true);
        }

        private void btnEditTheLieuTrinh_Click(object sender, EventArgs e)
        {
            try
            {
                SetTheLieuTrinhEditMode(true);
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Saves the treatment-schedule rows only once the examination record exists in
        /// Clinic_HoSoKhamBenh. Each row is inserted or updated depending on whether it already
        /// exists, then edit mode is turned off. Without a saved record, nothing is written and a
        /// message is shown.
        /// </summary>
        private void btnSaveTheLieuTrinh_Click(object sender, EventArgs e)
        {
            try
            {
                if (Lists.DanhMucDoiTuong.CheckExistInDB(_HoSoKhamBenh, "Clinic_HoSoKhamBenh"))
                {
                    if (_GridDataSouceKeDonTheLieuTrinh != null && _GridDataSouceKeDonTheLieuTrinh.Rows.Count != 0)
                    {
                        foreach (System.Data.DataRow dr in _GridDataSouceKeDonTheLieuTrinh.Rows)
                        {
                            Lists.KhoanMucHoSoKhamBenhTheLieuTrinh khoanMuc = new Lists.KhoanMucHoSoKhamBenhTheLieuTrinh(dr);
                            if (!Lists.DanhMucDoiTuong.CheckExistInDB(khoanMuc, "Clinic_KhoanMucHoSoKhamBenhTheLieuTrinh"))
                                khoanMuc.InsertToDB();
                            else
                                khoanMuc.UpdateToDB();
                        }
                    }
                    SetTheLieuTrinhEditMode(false);
                    MessageBox.Show("Đã lưu thành công");
                }
                else
                {
                    MessageBox.Show("Cần lưu Hồ sơ khám bệnh trước khi lưu Đơn trị liệu");
                }
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Adds the item chosen in the item dialog as a new traditional-medicine row. Only
        /// VatTuHangHoa1ID is set, so the other columns keep their defaults. The outer finally
        /// closes the progress bar whether or not the dialog succeeds.
        /// </summary>
        private void btnThemHangHoaDongY_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    ListForms.FrmEditHangHoa_Thuoc frm = new ListForms.FrmEditHangHoa_Thuoc("", "");
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        Lists.VatTuHangHoa vatTuHangHoa = (Lists.VatTuHangHoa)frm.DoiTuong;
                        System.Data.DataRow dr = _GridDataSouceKeDonDongY.NewRow();
                        dr["VatTuHangHoa1ID"] = vatTuHangHoa.ID;
                        _GridDataSouceKeDonDongY.Rows.Add(dr);
                    }
                }
                catch (Exception ex)
                {
                    BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
                }
            }
            finally
            {
                BasicForms.FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Same as the traditional-medicine add, but the row goes to the acupuncture-injection
        /// grid.
        /// </summary>
        private void btnThemHangHoaThuyCham_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    ListForms.FrmEditHangHoa_Thuoc frm = new ListForms.FrmEditHangHoa_Thuoc("", "");
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        Lists.VatTuHangHoa vatTuHangHoa = (Lists.VatTuHangHoa)frm.DoiTuong;
                        System.Data.DataRow dr = _GridDataSouceKeDonThuyCham.NewRow();
                        dr["VatTuHangHoa1ID"] = vatTuHangHoa.ID;
                        _GridDataSouceKeDonThuyCham.Rows.Add(dr);
                    }
                }
                catch (Exception ex)
                {
                    BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
                }
            }
            finally
            {
                BasicForms.FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Runs only for a record with an ID. It exports the examination sheet to PDF, stores the
        /// returned link on the record, saves the record and shows the link.
        /// </summary>
        private void btnPrintPhieuKhamBenh_Click(object sender, EventArgs e)
        {
            try
            {
                Print.PrintClinic printClinic = new Print.PrintClinic();
                if (_HoSoKhamBenh.ID != Guid.Empty)
                {
                    string linkView = printClinic.PrintSoKhamBenh_V2_Full(_HoSoKhamBenh.ID, ucBenhNhanInfo1._BenhNhan.ID, _GridDataSouceCanLamSang, GeneralLibs.ExportToExcel.ExportType.Pdf, true);
                    _HoSoKhamBenh.LinkView = linkView;
                    _HoSoKhamBenh.UpdateToDB();
                    txtLinkView.Visible = true;
                    txtLinkView.Text = linkView;
                }
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void InitSchedulerControl()
        {
            try
            {
                SchedulerLocalizerTiengViet.KichHoat();
                SetTheLieuTrinhEditMode(false);
                CapNhatNhanKhoangNgay();
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// NapLichTuDataTable replaces _DataTableTheLieuTrinh with the record's own list table, so
        /// the dataTable passed in here only decides which date DieuHuongDenNgayCoDuLieu moves to.
        /// </summary>
        private void BindSchedulerTheLieuTrinh(System.Data.DataTable dataTable)
        {
            try
            {
                _DataTableTheLieuTrinh = dataTable;
                NapLichTuDataTable();
                DieuHuongDenNgayCoDuLieu(dataTable);
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Rebuilds every appointment from the record's schedule table. _DangNapLichTheLieuTrinh
        /// makes the Inserted, Changed and Deleted handlers ignore storage events raised while this
        /// runs, so loading neither adds rows nor deletes them from the database. The finally block
        /// clears the flag, including on the early return when the table is null.
        /// </summary>
        private void NapLichTuDataTable()
        {
            if (schedulerDataStorageTheLieuTrinh == null)
                return;
            try
            {
                _DangNapLichTheLieuTrinh = true;
                schedulerDataStorageTheLieuTrinh.Appointments.Clear();
                _DataTableTheLieuTrinh = _HoSoKhamBenh._DanhSachKhoanMucHoSoKhamBenhTheLieuTrinh.DataTable;
                if (_DataTableTheLieuTrinh == null)
                    return;
                foreach (System.Data.DataRow dr in _DataTableTheLieuTrinh.Rows)
                {
                    // Deleted rows and rows whose Ngay is not a DateTime, such as DBNull, get no
                    // appointment.
                    if (dr.RowState == DataRowState.Deleted)
                        continue;
                    if (!(dr["Ngay"] is DateTime))
                        continue;
                    DateTime ngay = (DateTime)dr["Ngay"];
                    double soPhut = DocSoPhut(dr);
                    Appointment apt = schedulerDataStorageTheLieuTrinh.CreateAppointment(AppointmentType.Normal, ngay, TimeSpan.FromMinutes(soPhut));
                    NapRowVaoAppointment(dr, apt);
                    schedulerDataStorageTheLieuTrinh.Appointments.Add(apt);
                }
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                _DangNapLichTheLieuTrinh = false;
            }
        }

        /// <summary>
        /// A SoPhut value that is not a decimal, or is zero or below, becomes 30 minutes. Example:
        /// 45m gives 45, and DBNull gives 30.
        /// </summary>
        private static double DocSoPhut(System.Data.DataRow row)
        {
            double soPhut = row["SoPhut"] is decimal ? (double)(decimal)row["SoPhut"] : 0d;
            if (soPhut <= 0d)
                soPhut = 30d;
            return soPhut;
        }

        /// <summary>
        /// Returns null both for a column the table lacks and for DBNull, so callers cannot tell
        /// the two apart.
        /// </summary>
        private static object DocO(System.Data.DataRow row, string tenCot)
        {
            if (!row.Table.Columns.Contains(tenCot))
                return null;
            object giaTri = row[tenCot];
            return giaTri == DBNull.Value ? null : giaTri;
        }

        /// <summary>
        /// RowID stores the row's ID so that TimRowTheoAppointment can find the row again later.
        /// Convert.ToString turns a null location or note into "".
        /// </summary>
        private void NapRowVaoAppointment(System.Data.DataRow row, Appointment apt)
        {
            apt.Subject = Convert.ToString(DocO(row, "ViTri"));
            apt.Description = Convert.ToString(DocO(row, "GhiChu"));
            apt.CustomFields["RowID"] = DocO(row, "ID");
            apt.CustomFields["SoPhut"] = (decimal)DocSoPhut(row);
            apt.CustomFields["MucBaoHo1"] = DocO(row, "MucBaoHo1");
            apt.CustomFields["MucBaoHo2"] = DocO(row, "MucBaoHo2");
            apt.CustomFields["CSCH"] = DocO(row, "CSCH");
            apt.CustomFields["CSCT"] = DocO(row, "CSCT");
            apt.CustomFields["KTV"] = DocO(row, "KTV");
            apt.CustomFields["DichVuID"] = DocO(row, "DichVuID");
            apt.CustomFields["UserID"] = DocO(row, "UserID");
            apt.CustomFields["HoSoKhamBenhID"] = DocO(row, "HoSoKhamBenhID");
        }

        /// <summary>
        /// Columns the table lacks are skipped without error, and null is written as DBNull.
        /// </summary>
        private static void GhiO(System.Data.DataRow row, string tenCot, object giaTri)
        {
            if (!row.Table.Columns.Contains(tenCot))
                return;
            row[tenCot] = giaTri ?? DBNull.Value;
        }

        /// <summary>
        /// Copies an appointment back into its row. The duration defaults to 30 minutes like
        /// DocSoPhut, so a row always keeps a positive SoPhut. The record ID comes from the current
        /// record, not from the appointment, and the row's own ID is never written here.
        /// </summary>
        private void GhiAppointmentVaoRow(Appointment apt, System.Data.DataRow row)
        {
            // Example: a 1.5-hour appointment gives 90.
            decimal soPhut = (decimal)apt.Duration.TotalMinutes;
            if (soPhut <= 0m)
                soPhut = 30m;
            GhiO(row, "Ngay", apt.Start);
            GhiO(row, "SoPhut", soPhut);
            GhiO(row, "ViTri", apt.Subject ?? "");
            GhiO(row, "GhiChu", apt.Description ?? "");
            GhiO(row, "MucBaoHo1", apt.CustomFields["MucBaoHo1"]);
            GhiO(row, "MucBaoHo2", apt.CustomFields["MucBaoHo2"]);
            GhiO(row, "CSCH", apt.CustomFields["CSCH"]);
            GhiO(row, "CSCT", apt.CustomFields["CSCT"]);
            GhiO(row, "KTV", apt.CustomFields["KTV"]);
            GhiO(row, "DichVuID", apt.CustomFields["DichVuID"]);
            GhiO(row, "UserID", apt.CustomFields["UserID"]);
            GhiO(row, "HoSoKhamBenhID", _HoSoKhamBenh.ID);
        }

        /// <summary>
        /// Finds the live row whose ID equals the appointment's RowID by a linear scan. It returns
        /// null when the table is missing, RowID is missing or empty, or no non-deleted row
        /// matches.
        /// </summary>
        private System.Data.DataRow TimRowTheoAppointment(Appointment apt)
        {
            if (_DataTableTheLieuTrinh == null)
                return null;
            object rowID = apt.CustomFields["RowID"];
            if (rowID == null || rowID == DBNull.Value)
                return null;
            Guid id = GeneralLibs.CommonLib.ConvertToGuid(rowID);
            if (id == Guid.Empty)
                return null;
            foreach (System.Data.DataRow dr in _DataTableTheLieuTrinh.Rows)
            {
                if (dr.RowState == DataRowState.Deleted)
                    continue;
                if (dr["ID"] is Guid && (Guid)dr["ID"] == id)
                    return dr;
            }
            return null;
        }

        private void SchedulerDataStorageTheLieuTrinh_AppointmentsInserted(object sender, PersistentObjectsEventArgs e)
        {
            if (_DangNapLichTheLieuTrinh || _DataTableTheLieuTrinh == null)
                return;
            try
            {
                foreach (Appointment apt in e.Objects)
                {
                    // The same new Guid goes into the row's ID and the appointment's RowID, so
                    // later changes and deletes can find this row. The row is only added to the
                    // table; the database is written when the save button is pressed.
                    Guid id = Guid.NewGuid();
                    System.Data.DataRow dr = _DataTableTheLieuTrinh.NewRow();
                    dr["ID"] = id;
                    apt.CustomFields["RowID"] = id;
                    GhiAppointmentVaoRow(apt, dr);
                    _DataTableTheLieuTrinh.Rows.Add(dr);
                }
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Appointments without a matching row are ignored, so their edits are not kept.
        /// </summary>
        private void SchedulerDataStorageTheLieuTrinh_AppointmentsChanged(object sender, PersistentObjectsEventArgs e)
        {
            if (_DangNapLichTheLieuTrinh || _DataTableTheLieuTrinh == null)
                return;
            try
            {
                foreach (Appointment apt in e.Objects)
                {
                    System.Data.DataRow dr = TimRowTheoAppointment(apt);
                    if (dr != null)
                        GhiAppointmentVaoRow(apt, dr);
                }
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Rows found for deleted appointments and not Detached are removed from the database
        /// straight away, without waiting for the save button.
        /// </summary>
        private void SchedulerDataStorageTheLieuTrinh_AppointmentsDeleted(object sender, PersistentObjectsEventArgs e)
        {
            if (_DangNapLichTheLieuTrinh || _DataTableTheLieuTrinh == null)
                return;
            try
            {
                foreach (Appointment apt in e.Objects)
                {
                    System.Data.DataRow dr = TimRowTheoAppointment(apt);
                    if (dr == null)
                        continue;
                    if (dr.RowState != DataRowState.Detached)
                        _HoSoKhamBenh._DanhSachKhoanMucHoSoKhamBenhTheLieuTrinh.DeleteSingleKhoanMucFromDB(dr);
                }
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnHomNayTheLieuTrinh_Click(object sender, EventArgs e)
        {
            schedulerControlTheLieuTrinh.Start = GeneralLibs.CommonLib.GetSystemDateTime().Date;
            CapNhatNhanKhoangNgay();
        }

        private void btnTruocTheLieuTrinh_Click(object sender, EventArgs e)
        {
            DiChuyenLich(-1);
        }

        private void btnSauTheLieuTrinh_Click(object sender, EventArgs e)
        {
            DiChuyenLich(1);
        }

        /// <summary>
        /// In month view the start moves by whole months. Other views move by the number of days
        /// shown times soBuoc. Example: a day view showing 3 days with soBuoc -1 moves back 3 days.
        /// </summary>
        private void DiChuyenLich(int soBuoc)
        {
            try
            {
                DateTime batDau = schedulerControlTheLieuTrinh.Start;
                if (schedulerControlTheLieuTrinh.ActiveViewType == SchedulerViewType.Month)
                    schedulerControlTheLieuTrinh.Start = batDau.AddMonths(soBuoc);
                else
                    schedulerControlTheLieuTrinh.Start = batDau.AddDays(SoNgayDangHienThi() * soBuoc);
                CapNhatNhanKhoangNgay();
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Only the day view reports its own day count. Every other view is treated as 7 days.
        /// </summary>
        private int SoNgayDangHienThi()
        {
            if (schedulerControlTheLieuTrinh.ActiveViewType == SchedulerViewType.Day)
                return schedulerControlTheLieuTrinh.Views.DayView.DayCount;
            return 7;
        }
    }
}
