/*
 * Backs a sales-invoice edit form that limits how far its date may be moved and recalculates
 * per-line tax when the before-discount option changes. It totals the detail grid into summary
 * editors, validates required fields and stock on hand, and copies the form values into the
 * invoice and its linked stock-issue slip. The detail grid table, `_ChungTu` and `_PhieuXuatKho`
 * are shared state across these methods. SetChungTuProperties casts the summary editors that
 * FillTongCong fills back to decimal, so FillTongCong must have assigned them before that cast.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using GeneralLibs;
using Vouchers;
using System.Data;
using Lists;
using BasicForms;
using CustomControls;

namespace BanHang
{
    public partial class FrmEditHoaDonBanHang : BasicForms.FrmEditChungTu
    {
        /// <summary>
        /// The restriction applies only when the current store's name contains a fixed marker and
        /// the form is creating or modifying. It cancels the change when the new date is more than
        /// two days before the old one, or more than one day after the system time. When modifying,
        /// it also writes a usage-log entry; that entry is written even when the change was
        /// cancelled just above.
        /// </summary>
        private void dateNgay_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            try
            {
                // lam hạn chế điều chỉnh day ngay
                if (Lists.DanhMucStore.CurrentStore().Ten.ToUpper().Contains("MIREVEX"))
                {
                    // The empty branch means the named superuser account and any user holding the
                    // Admin role skip every check below.
                    if ((CustomSecurity.User.CurUser.UserName == "SupAdmin") || CustomSecurity.User.CurUser.RoleList.Contains("Admin")) { }
                    else
                    {
                        if (_EditState == GeneralLibs.EditState.CreatingNew || _EditState== GeneralLibs.EditState.Modifying)
                        {
                            DateTime OldValue = new DateTime();
                            DateTime NewValue = new DateTime();
                            try
                            {
                                // This parses the exact day-first format first. If either string
                                // is not in that form, both values are re-read with
                                // Convert.ToDateTime, which follows the current culture.
                                OldValue = DateTime.ParseExact(e.OldValue.ToString(), "dd/MM/yyyy HH:mm:ss", null);
                                NewValue = DateTime.ParseExact(e.NewValue.ToString(), "dd/MM/yyyy HH:mm:ss", null);
                            }
                            catch (Exception) 
                            {
                                OldValue = Convert.ToDateTime(e.OldValue);
                                NewValue = Convert.ToDateTime(e.NewValue);
                            }
                            // The result is positive when the date is moved back. For example, old
                            // 10th 08:00 and new 7th 08:00 give 3 days, which is more than 2, so
                            // the edit is cancelled.
                            TimeSpan countDay = OldValue - NewValue;
                            if (countDay.TotalDays > 2)
                            {
                                MessageBox.Show(string.Format("Không được sửa lùi về quá 2 ngày so với ngày cũ. HIện bạn đã sửa quá {0} ngày", countDay.Days));
                                e.Cancel = true;
                            }
                            //tinh ngay dien chung tu so voi ngay hien tai
                            if ((CommonLib.GetSystemDateTime()-NewValue).TotalDays<-1)
                            {
                                MessageBox.Show(string.Format("Không được điền ngày vượt quá ngày hiện tại"));
                                e.Cancel = true;
                            }
                            if (CustomSecurity.User.CurUser.UserName != "SupAdmin")
                            {
                                if (_EditState == GeneralLibs.EditState.Modifying)
                                {
                                    Lists.NhatKySuDung.Insert2DB("Sửa", string.Format("ngày chứng từ {0} từ {1} thành {2}", _ChungTu.So, OldValue, NewValue));
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// Each grid row's Value11 is rewritten from the selected tax rate. When checked it is
        /// Value6 × rate; when unchecked it is (Value6 − Value9) × rate. For example, Value6 = 100,
        /// Value9 = 10 and rate 0.1 give 10 checked and 9 unchecked. Rows whose cells are not
        /// decimal (for example DBNull) keep their old Value11. Nothing changes when no non-empty
        /// tax rate is selected.
        /// </summary>
        private void chkTinhThueTruocChietKhau_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbThueSuat.EditValue is Guid && (Guid)cmbThueSuat.EditValue != Guid.Empty)
                {

                    decimal thueSuat = Lists.DanhMucThueSuat.Instance.GetByID((Guid)cmbThueSuat.EditValue).MucThueSuat;
                    if (chkTinhThueTruocChietKhau.Checked == true)
                    {
                        foreach (DataRow item in _GridDataSouce.Rows)
                        {
                            if (item["Value6"] is decimal)
                                item["Value11"] = (decimal)item["Value6"] * thueSuat;
                        }
                    }
                    else
                    {
                        foreach (DataRow item in _GridDataSouce.Rows)
                        {
                            if (item["Value6"] is decimal && item["Value9"] is decimal)
                                item["Value11"] = ((decimal)item["Value6"] - (decimal)item["Value9"]) * thueSuat;
                        }
                    }

                }
            }
            catch (System.Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #region Functions
        /// <summary>
        /// The method sums the grid into summary editors and then fills the slip amount. Each part
        /// has its own try block, so a failure in the first still lets the slip amount be set.
        /// </summary>
        protected override void FillTongCong()
        {
            try
            {
                decimal TienThue = 0;
                decimal HeSoThueSuat = 0;
                decimal TongTienTruocThue = 0;
                decimal TongTienSauThue = 0;
                decimal Tongtiengiavon = 0;
                decimal TongSoLuong = 0;
                _TongTienBanLe = 0;
                _TongTienThanhToan = 0;
                _TongTienVon = 0;
                if (_GridDataSouce.Rows.Count > 0)
                {
                    // These Compute sums are provisional and are overwritten by the row-by-row
                    // sums below when those succeed.
                    TongSoLuong = CommonLib.ConvertToDecimal(_GridDataSouce.Compute("SUM(Value1)", "Value1 IS NOT NULL"));
                    Tongtiengiavon = CommonLib.ConvertToDecimal(_GridDataSouce.Compute("SUM(Value5)", "Value5 IS NOT NULL"));
                }
                if (_GridDataSouce.Rows.Count > 0)
                {
                    // Field<decimal> throws when a cell is DBNull, so any empty cell makes the
                    // code fall back to summing the stored Value7 column while skipping nulls. For
                    // example, rows 2 × 50 and 1 × 30 give 130.
                    try { TongTienTruocThue = _GridDataSouce.AsEnumerable().Sum(r => r.Field<decimal>("Value1") * r.Field<decimal>("Value6")); } catch (Exception ex) { TongTienTruocThue = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value7)", "Value7 IS NOT NULL")); }

                    // This has the same fallback using Value13. If the fallback also throws,
                    // TongTienSauThue stays 0.
                    try { TongTienSauThue = _GridDataSouce.AsEnumerable().Sum(r => r.Field<decimal>("Value1") * r.Field<decimal>("Value12")); }
                    catch (Exception ex) { try { TongTienSauThue = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value13)", "Value13 IS NOT NULL")); } catch (Exception exx) { } }

                    try { TongSoLuong = _GridDataSouce.AsEnumerable().Sum(r => r.Field<decimal>("Value1")); } catch (Exception ex) { TongSoLuong = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value1)", "Value1 IS NOT NULL")); }
                    try { Tongtiengiavon = _GridDataSouce.AsEnumerable().Sum(r => r.Field<decimal>("Value1") * r.Field<decimal>("Value4")); } catch (Exception ex) { Tongtiengiavon = CommonLib.ConvertToDecimal(_GridDataSouce.Compute("SUM(Value5)", "Value5 IS NOT NULL")); }
                }
                // neu khong tinh thue
                if (!cmbThueSuat.Enabled)
                {
                    // With the tax selector disabled, the "tax" amount is the sale total minus the
                    // cost total. For example, 130 − 100 = 30.
                    TienThue = TongTienTruocThue - Tongtiengiavon;
                }
                else
                {
                    if (cmbThueSuat.EditValue is Guid && (Guid)cmbThueSuat.EditValue != Guid.Empty)
                    {
                        HeSoThueSuat = Lists.DanhMucThueSuat.Instance.GetByID((Guid)cmbThueSuat.EditValue).MucThueSuat;
                        if (HeSoThueSuat > 0)
                            TienThue = TongTienTruocThue - TongTienTruocThue / ++HeSoThueSuat;
                    }
                }

                // The goods amount excludes the extracted tax, and the discount field is the
                // difference between the two grid totals. For example, totals of 120 and 110 give
                // 10.
                txtTienHangNT.EditValue = TongTienTruocThue - TienThue;
                txtTienChietKhauNT.EditValue = TongTienSauThue - TongTienTruocThue;
                txtTienVatNT.EditValue = TienThue;
                txtSoTienNT.EditValue = TongTienTruocThue;
                txtTongSoLuong.EditValue = TongSoLuong;
                txtTienTheoGiaBiaNT.EditValue = TongTienSauThue;

            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
            try
            {
                // Setting 0m first keeps the editor holding a decimal, which the cast in
                // SetChungTuProperties needs. The sum of Value3 replaces it only when the slip
                // already has item rows.
                txtSoTienNTPhieu.EditValue = 0m;
                if (_PhieuXuatKho.DanhSachKhoanMuc.DataTable.Rows.Count > 0)
                {
                    decimal tongtien = CommonLib.ConvertToDecimal(_GridDataSouce.Compute("SUM(Value3)", "Value3 IS NOT NULL"));
                    txtSoTienNTPhieu.EditValue = tongtien;
                }
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #region Checking functions
        /// <summary>
        /// Checks run in a fixed order, and the first failure throws a CustomException carrying the
        /// user message. Two steps also change state: a document number already in the database may
        /// be handed to the conflict resolver, and a disabled tax selector is given a default rate.
        /// </summary>
        protected override bool CheckFullInfo()
        {
            // This runs only for numbering schemes that include a machine number, and it compares
            // the number without that prefix against other documents, excluding this invoice's own
            // ID.
            if (CheckExistedSoChungTuKhongKemSoMayInDB(txtSo.Text, _ChungTu.ChungTuID) && (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoTungSoMay || Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay))
                FrmEditRelativeChungTu_ResolveConflictSoChungTu(txtSo.Text, true, false);
            if (txtSo.Text == "")
            {
                throw new CustomException( "Hãy nhập số của hóa đơn");
            }

            if (dateNgay.Text == "")
            {   
                throw new CustomException( "Hãy nhập ngày của hóa đơn");
            }
            // When EditValue is non-null, the cast assumes it is a Guid.
            if (cmbDoiTuong.EditValue == null || (Guid)cmbDoiTuong.EditValue == Guid.Empty)
            {   
                throw new CustomException( "Hãy chọn đối tượng thu", ExceptionType.GeneralUserError);                
            }

            if (cmbTaiKhoanNo.EditValue == null || (Guid)cmbTaiKhoanNo.EditValue == Guid.Empty)
            {   
                throw new CustomException( "Hãy chọn tài khoản nợ", ExceptionType.GeneralUserError);
            }
            if (cmbPhuongThucThanhToan.EditValue == null || (Guid)cmbPhuongThucThanhToan.EditValue == Guid.Empty)
            {   
                throw new CustomException( "Hãy chọn phương thức thanh toán", ExceptionType.GeneralUserError);
            }
            if (cmbTaiKhoanVat.EditValue == null || (Guid)cmbTaiKhoanVat.EditValue == Guid.Empty)
            {   
                throw new CustomException( "Hãy chọn tài khoản VAT", ExceptionType.GeneralUserError);
            }

            if (cmbThueSuat.Enabled)
            {
                if (cmbThueSuat.EditValue == null || ((Guid)cmbThueSuat.EditValue == Guid.Empty))
                    throw new CustomException("Hãy chọn thuế suất", ExceptionType.GeneralUserError);
            }
            else
                cmbThueSuat.EditValue = ((DoiTuong)DanhMucThueSuat.Instance.GetByProperty("Ma", "V00")).ID;
            
            if (cmbTienTe.EditValue == null || (Guid)cmbTienTe.EditValue == Guid.Empty)
            {   
                throw new CustomException( "Hãy chọn tiền tệ", ExceptionType.GeneralUserError);
            }
            // The test reads the displayed text, so it only catches a zero shown exactly as "0".
            if (txtSoTienNT.Text == "0")
            {   
                throw new CustomException( "Hóa đơn phải có giá trị lớn hơn 0, hãy chọn ít nhất một khoản mục", ExceptionType.GeneralUserError);
            }

            // The slip's own ID is taken from the first row of the dependent-document list, so
            // that list must hold at least one row here.
            if (CheckExistedSoChungTuKhongKemSoMayInDB(txtSoPhieu.Text, (Guid)_ChungTu.DanhSachChungTuPhuThuoc.DataTable.Rows[0]["ChungTuID"]) && (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoTungSoMay || Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay))
                FrmEditRelativeChungTu_ResolveConflictSoChungTu(txtSoPhieu.Text, false, false);
            if (txtSoPhieu.Text == "")
            {   
                throw new CustomException( "Phải điền số của tất cả các phiếu xuất kho", ExceptionType.GeneralUserError);
            }

            if (dateNgayPhieu.EditValue == null)
            {   
                throw new CustomException( "Phải nhập ngày tất cả các phiếu xuất kho", ExceptionType.GeneralUserError);
            }

            if (cmbKho.EditValue == null)
            {
                cmbKho.Focus();
                throw new CustomException("Phải chọn kho xuất tất cả các phiếu xuất kho", ExceptionType.GeneralUserError);
            }

            if (!(cmbTaiKhoanKho.EditValue is Guid))
            {
                cmbTaiKhoanKho.Focus();
                throw new CustomException( "Phải chọn tài khoản xuất kho", ExceptionType.GeneralUserError);
            }

            // The detail grid reports whether any line is blank, and a failure stops the save with
            // this message.
            if (!customGridKhoanMuc.CheckDetailKhoanMuc())
            {   
                throw new CustomException( "Không được để dòng trắng trong Phiếu chi tiết", ExceptionType.GeneralUserError);
            }
            // An empty description is rejected only when the current store's name contains a fixed
            // marker. Focus is moved to the field so the user can type immediately.
            if (txtLyDo.Text.Trim() == "")
            {
                if (Lists.DanhMucStore.CurrentStore().Ten.ToUpper().Contains("DRAVETIX"))
                {
                    txtLyDo.Focus();
                    txtLyDo.SelectAll();
                    throw new CustomException("Bắt buộc phải điền diễn giải - lý do", ExceptionType.GeneralUserError);
                }
            }
            return true;
        }

        /// <summary>
        /// The check is skipped unless configuration forbids issuing stock below zero. For each
        /// grid row with an item Guid, it computes stock in the chosen warehouse from the latest
        /// closing up to the invoice time and compares it with that row's Value1. Rows for the same
        /// item are compared one by one, not summed. Shortfalls are collected and thrown together,
        /// and the connection is closed in the finally block.
        /// </summary>
        protected override bool CheckXuatHangAm()
        {
            if (Config.DuocPhepXuatHangAm != DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                return true;
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                SqlCommand command = conn.CreateCommand();
                if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty) throw new CustomException("Chưa chọn kho xuất", ExceptionType.GeneralUserError);
                string mes = "Không đủ hàng để xuất:\r\n";
                decimal soluong;
                foreach (DataRow r in _GridDataSouce.Rows)
                {
                    if (r["VatTuHangHoa1ID"] is Guid)
                    {
                        // The window ends one second before the invoice date-time. For example,
                        // stock 3 against a row quantity of 5 appends " 'name'. SL tồn: 3".
                        soluong = Lists.TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(command, dateNgay.DateTime.AddSeconds(-1), (Guid)cmbKho.EditValue, (Guid)r["VatTuHangHoa1ID"]).SoLuong;
                        if (soluong < (decimal)r["Value1"])
                            mes += string.Format(" '{0}'. SL tồn: {1}\r\n", Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)r["VatTuHangHoa1ID"]).Ten,soluong.ToString("0.#"));
                    }
                }
                // The message differs from the header only when at least one shortfall line was
                // appended.
                if (mes != "Không đủ hàng để xuất:\r\n" && mes != "") throw new CustomException(mes, ExceptionType.InvalidInputInfo);
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                // Non-custom exceptions are rethrown as plain exceptions carrying only the
                // message, which drops the original type and stack trace.
                throw new Exception(ex.Message);
            }
            finally
            {
                conn.Close();
            }
            return true;
        }
        #endregion
        /// <summary>
        /// The base properties are set first, then the invoice fields are filled from the form.
        /// When the grid has rows, the linked stock-issue slip is filled as well, and the slip's
        /// item order is synchronised with the grid order.
        /// </summary>
        protected override void SetChungTuProperties()
        {
            base.SetChungTuProperties();
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                SqlCommand command = conn.CreateCommand();

                //phiếu hóa đơn
                if (_EditState == GeneralLibs.EditState.CreatingNew || _EditState == GeneralLibs.EditState.Modifying)
                    _ChungTu.DinhKhoan = true;
                // So keeps the full text, and SoKhongKemSoMay holds the number with any leading
                // machine-number part cut off.
                if (CommonLib.StartWithSoMay(txtSo.Text))
                    _ChungTu.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(txtSo.Text);
                else
                    _ChungTu.SoKhongKemSoMay = txtSo.Text;

                _ChungTu.So = txtSo.Text;
                _ChungTu.Text1 = txtSoChungTuGo.Text;
                _ChungTu.Ngay = new GeneralLibs.NullableDate(dateNgay.DateTime);
                _ChungTu.SoChungTuGoc = txtSoChungTuGo.Text;
                _ChungTu.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;
                _ChungTu.TenNguoiThucHien = txtTenDoiTuong.Text;
                _ChungTu.DienGiai = txtLyDo.Text;
                _ChungTu.Kho1ID = (Guid)cmbKho.EditValue;
                _ChungTu.TaiKhoan1ID = (Guid)cmbTaiKhoanNo.EditValue;
                _ChungTu.TaiKhoan2ID = (Guid)cmbTaiKhoanVat.EditValue;
                // The discount and revenue accounts come from the default-account configuration,
                // keyed by these property names, and not from the form.
                _ChungTu.TaiKhoan3ID = (Guid)Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("ChietKhauThuongMai");
                _ChungTu.TaiKhoan4ID = (Guid)Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("DoanhThuBanHangVaCungCapDichVu");

                _ChungTu.ThueSuat1ID = (Guid)cmbThueSuat.EditValue;
                _ChungTu.TienTeID = (Guid)cmbTienTe.EditValue;
                _ChungTu.TyGiaThucTe = (decimal)txtTyGia.EditValue;

                ThueSuat thueSuat = Lists.DanhMucThueSuat.Instance.GetByID((Guid)cmbThueSuat.EditValue);

                // When the VAT editor holds a decimal, Value1 receives the goods amount computed
                // by FillTongCong; otherwise it receives the total amount.
                if (txtTienVatNT.EditValue != null && txtTienVatNT.EditValue is decimal)
                    _ChungTu.Value1 = (decimal)txtTienHangNT.EditValue;
                else
                    _ChungTu.Value1 = (decimal)txtSoTienNT.EditValue;

                // These direct casts require every summary editor to hold a boxed decimal, as
                // FillTongCong assigns. If FillTongCong failed before assigning them, these casts
                // fail.
                _ChungTu.Value8 = (decimal)txtTienChietKhauNT.EditValue;
                _ChungTu.Value5 = (decimal)txtTienVatNT.EditValue;
                _ChungTu.Value11 = (decimal)txtTongSoLuong.EditValue;
                _ChungTu.Value13 = (decimal)txtTienTheoGiaBiaNT.EditValue;
                _ChungTu.SoTienNT = (decimal)txtSoTienNT.EditValue;
                _ChungTu.PhuongThucThanhToanMuaBanHangID = (Guid)cmbPhuongThucThanhToan.EditValue;
                if (nmrSoNgayThanhToan.Text != "")
                    _ChungTu.SoNgayThanhToan = Convert.ToInt32(nmrSoNgayThanhToan.Text);

                // The item list and Text2 are cleared so that repeated saves do not accumulate.
                // Text2 is then rebuilt from the slip number.
                _ChungTu.DanhSachKhoanMuc.Clear();
                _ChungTu.Text2 = "";
                if (_GridDataSouce.Rows.Count != 0)
                {
                    #region Tạo phiếu xuất
                    PhuongThucThanhToanBanHang ptthanhtoan = Lists.DanhMucPhuongThucThanhToanBanHang.Instance.GetByID((Guid)cmbPhuongThucThanhToan.EditValue);
                    // The method counts as immediate payment when its trimmed, uppercased code is
                    // TIENMAT, TM, CHUYENKHOAN or CK, or when its name is the cash or transfer
                    // name. In that case the invoice is marked paid by itself, and the slip
                    // mirrors this.
                    if (ptthanhtoan != null && (ptthanhtoan.Ma.Trim().ToUpper() == "TIENMAT" || ptthanhtoan.Ma.Trim().ToUpper() == "TM" || ptthanhtoan.Ten.Trim().ToUpper() == "TIỀN MẶT" ||
                                                ptthanhtoan.Ma.Trim().ToUpper() == "CHUYENKHOAN" || ptthanhtoan.Ma.Trim().ToUpper() == "CK" || ptthanhtoan.Ten.Trim().ToUpper() == "CHUYỂN KHOẢN"))
                    {
                        _ChungTu.DaThanhToan = true;
                        _ChungTu.ChungTuThanhToanID = _ChungTu.ChungTuID;
                        _PhieuXuatKho.DaThanhToan = _ChungTu.DaThanhToan;
                        _PhieuXuatKho.ChungTuThanhToanID = _ChungTu.ChungTuThanhToanID;
                    }
                    else
                    {
                        // Paid status is cleared only when the invoice had been self-paid, so a
                        // payment linked to another document is kept.
                        if (_ChungTu.ChungTuThanhToanID == _ChungTu.ChungTuID)
                        {
                            _ChungTu.DaThanhToan = false;
                            _ChungTu.ChungTuThanhToanID = Guid.Empty;
                            _PhieuXuatKho.DaThanhToan = _ChungTu.DaThanhToan;
                            _PhieuXuatKho.ChungTuThanhToanID = Guid.Empty;
                        }
                    }

                    DoiTuongNghiepVu dtnv = Lists.DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID);
                    // DoiTuongNghiepVu2ID is not set in this method; it is read from whatever the
                    // invoice already holds.
                    DoiTuongNghiepVu dtnv1 = Lists.DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu2ID);
                    if (dtnv != null && dtnv.Ma != null)
                        _PhieuXuatKho.MaDoiTuongNghiepVu1 = dtnv.Ma;
                    if (dtnv1 != null && dtnv1.Ma != null)
                        _PhieuXuatKho.MaDoiTuongNghiepVu2 = dtnv1.Ma;

                    _PhieuXuatKho.LoaiChungTuID = ((DoiTuong)Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho")).ID;
                    _PhieuXuatKho.DinhKhoan = false;
                    _PhieuXuatKho.So = txtSoPhieu.Text;
                    if (CommonLib.StartWithSoMay(txtSoPhieu.Text))
                        _PhieuXuatKho.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(txtSoPhieu.Text);
                    else
                        _PhieuXuatKho.SoKhongKemSoMay = txtSoPhieu.Text;
                    _PhieuXuatKho.Ngay = new GeneralLibs.NullableDate(dateNgayPhieu.DateTime);
                    // The slip's original-document number is set to the invoice number, which ties
                    // the slip back to this invoice.
                    _PhieuXuatKho.SoChungTuGoc = txtSo.Text;
                    _PhieuXuatKho.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;
                    _PhieuXuatKho.TenNguoiThucHien = txtTenDoiTuong.Text;
                    _PhieuXuatKho.DienGiai = txtLyDo.Text;
                    _PhieuXuatKho.TienTeID = (Guid)cmbTienTe.EditValue;
                    _PhieuXuatKho.TyGiaThucTe = (decimal)txtTyGia.EditValue;
                    // The slip amount comes from the sum of Value3 computed in FillTongCong; its
                    // converted amount applies the exchange rate.
                    _PhieuXuatKho.DataRow["SoTienNT"] = (decimal)txtSoTienNTPhieu.EditValue;
                    // The converted amount is the slip amount times the exchange rate. For
                    // example, 100 × 23000 gives 2,300,000.
                    _PhieuXuatKho.DataRow["SoTienQD"] = (decimal)txtSoTienNTPhieu.EditValue * (decimal)txtTyGia.EditValue;
                    _PhieuXuatKho.Kho1ID = (Guid)cmbKho.EditValue;
                    _PhieuXuatKho.TaiKhoan1ID = (Guid)cmbTaiKhoanGiaVon.EditValue;
                    _PhieuXuatKho.TaiKhoan2ID = (Guid)cmbTaiKhoanKho.EditValue;
                    // The issue type used is the record flagged as built-in.
                    _PhieuXuatKho.DangXuatID = ((DoiTuong)Lists.DanhMucDangXuat.Instance.GetByProperty("IsBuildInRecord", true)).ID;
                    _PhieuXuatKho.Value13 = (decimal)txtTienTheoGiaBiaNT.EditValue;
                    _PhieuXuatKho.ThueSuat1ID = _ChungTu.ThueSuat1ID;
                    if (nmrSoNgayThanhToan.Text != "")
                        _PhieuXuatKho.SoNgayThanhToan = Convert.ToInt32(nmrSoNgayThanhToan.Text);

                    Lists.Store storetemp = Lists.DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                    // The store is looked up by the configured store ID. When its name contains a
                    // fixed marker, the slip takes the invoice's Value5, Value1 and description.
                    if (storetemp.Ten.ToUpper().Contains("VALRAREL"))
                    {
                        _PhieuXuatKho.Value5 = _ChungTu.Value5;
                        _PhieuXuatKho.Value1 = _ChungTu.Value1;
                        _PhieuXuatKho.DienGiai = _ChungTu.DienGiai;
                    }
                    _ChungTu.Text2 += txtSoPhieu.Text + " ";
                    #endregion
                }
                try
                {
                    // Each slip item whose item ID matches a visible grid row gets that row index
                    // as its order. If an item appears in several rows, the last index wins; for
                    // example, an item in rows 0 and 2 ends with order 2. A row whose item cell is
                    // not a Guid makes the cast throw, and that exception is rethrown below.
                    for (int i = 0; i < customGridKhoanMuc.gridViewKhoanMuc.DataRowCount; i++)
                    {
                        DataRow r = customGridKhoanMuc.gridViewKhoanMuc.GetDataRow(i);
                        foreach (KhoanMucChungTu km in _PhieuXuatKho.DanhSachKhoanMuc)
                            if (km.VatTuHangHoa1ID == (Guid)r["VatTuHangHoa1ID"] && km.ThuTuKhoanMucTrongChungTu != (int)i)
                                km.ThuTuKhoanMucTrongChungTu = (int)i;
                    }
                }
                catch (Exception exres)
                {
                    if (exres is CustomException)
                        throw exres;
                    throw new Exception (exres.Message);
                }
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }
        /// <summary>
        /// hàm dùng để kiểm tra xem có cần nhập nữa không, thường kiểm tra lại cmbDoiTuong, nếu _DataTableDetailCongCuDatHang!=null thì đã nhập
        /// </summary>
        /// <returns></returns>
        public bool CheckNeedInfoForNhoGia()
        {
            // A table that exists but has no rows does not count. In that case the result depends
            // only on whether a non-empty object is selected.
            if (_DataTableDetailCongCuDatHang != null&&_DataTableDetailCongCuDatHang.Rows.Count>0)
                return true;
            else if(cmbDoiTuong.EditValue == null || (Guid)cmbDoiTuong.EditValue == Guid.Empty)
                return false;
            return true;
        }
        #endregion 
    }
}
