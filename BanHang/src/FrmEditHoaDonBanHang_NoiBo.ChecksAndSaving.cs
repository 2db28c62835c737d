/*
 * Keeps a sales voucher (_ChungTu) and its linked stock-issue voucher (_PhieuXuatKho) in step with
 * the form, then validates and fills both before saving. Edit handlers limit date changes and
 * recompute per-row tax in the detail grid (_GridDataSouce). FillTongCong sums that grid into the
 * total text boxes. SetChungTuProperties later reads those boxes back, so they must be filled
 * before the vouchers are written. CheckFullInfo and CheckXuatHangAm reject incomplete input or
 * insufficient stock by throwing CustomException, and ExportExcelSilent writes the grid lines to a
 * spreadsheet without prompting.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using GeneralLibs;
using Vouchers;
using BasicForms;
using Lists;
namespace BanHang
{
    public partial class FrmEditHoaDonBanHang_NoiBo : BasicForms.FrmEditChungTu
    {
        /// <summary>
        /// Any failure here, such as a value that cannot be read as a date, is swallowed. The date
        /// change then goes through without the limits.
        /// </summary>
        private void dateNgay_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            try
            {
                // The date limits apply only when the current store's upper-cased name contains
                // the given text and the user is neither SupAdmin nor in a role list containing
                // Admin; every other user can pick any date.
                if (Lists.DanhMucStore.CurrentStore().Ten.ToUpper().Contains("MIREVEX")
                    && CustomSecurity.User.CurUser.UserName!="SupAdmin"
                    && !CustomSecurity.User.CurUser.RoleList.Contains("Admin")
                    )
                {
                    // Limits apply only while a voucher is being created or modified, so date
                    // changes in view mode pass unchecked.
                    if (_EditState == GeneralLibs.EditState.CreatingNew
                        || _EditState == GeneralLibs.EditState.Modifying)
                    {
                        DateTime oldDate = new DateTime();
                        DateTime newDate = new DateTime();

                        try
                        {
                            // The editor values are first read as text in day/month/year 24-hour
                            // format; if either fails to parse, the fallback below converts the
                            // raw values instead.
                            oldDate = DateTime.ParseExact(e.OldValue.ToString(), "dd/MM/yyyy HH:mm:ss", null);
                            newDate = DateTime.ParseExact(e.NewValue.ToString(), "dd/MM/yyyy HH:mm:ss", null);
                        }
                        catch (Exception)
                        {
                            newDate = Convert.ToDateTime(e.NewValue);
                            // A null old value, as on a first entry, is treated as equal to the
                            // new one, so the backward-move check cannot trigger.
                            oldDate = e.OldValue == null ? newDate : Convert.ToDateTime(e.OldValue);
                        }

                        // Positive means the date moved backwards. Example: old value at noon on
                        // day 10 and new value at noon on day 7 gives 3 days, which is over 2, so
                        // the change is cancelled. A move of exactly 2 days gives 2.0 and is
                        // allowed.
                        TimeSpan age = oldDate - newDate;
                        if (age.TotalDays > 2)
                        {
                            MessageBox.Show(string.Format("Không được sửa lùi về quá 2 ngày so với ngày cũ. "
                                + "HIện bạn đã sửa quá {0} ngày", age.Days));
                            e.Cancel = true;
                        }

                        // This trips only when the new date is more than one day after the server
                        // time. Example: server time day 5 at 09:00 and new date day 6 at 10:00
                        // gives -1.04, so the change is cancelled; day 6 at 08:00 gives -0.96 and
                        // passes.
                        if ((CommonLib.GetSystemDateTime() - newDate).TotalDays < -1)
                        {
                            MessageBox.Show(string.Format("Không được điền ngày vượt quá ngày hiện tại"));
                            e.Cancel = true;
                        }

                        // The log entry is written whenever the voucher is being modified. It does
                        // not depend on whether the checks above set Cancel.
                        if (CustomSecurity.User.CurUser.UserName != "SupAdmin")
                        {
                            if (_EditState == GeneralLibs.EditState.Modifying)
                            {
                                Lists.NhatKySuDung.Insert2DB("Sửa", string.Format("ngày chứng từ {0} từ {1} thành {2}",
                                    _ChungTu.So, oldDate, newDate));
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Recomputes the tax column Value11 of every grid row for the chosen tax rate. Checked:
        /// the tax is taken on Value6 before the Value9 deduction. Unchecked: it is taken on Value6
        /// minus Value9. Example: Value6 100, Value9 10 and rate 0.1 give 10 when checked and 9
        /// when unchecked.
        /// </summary>
        private void chkTinhThueTruocChietKhau_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Without a chosen rate nothing is recomputed and existing Value11 values stay as
                // they are.
                if (cmbThueSuat.EditValue is System.Guid && (System.Guid)cmbThueSuat.EditValue != System.Guid.Empty)
                {
                    decimal MucThueSuat = DanhMucThueSuat.Instance.GetByID((Guid)cmbThueSuat.EditValue).MucThueSuat;
                    DataRow row;
                    if (chkTinhThueTruocChietKhau.Checked)
                    {
                        foreach (var item in _GridDataSouce.Rows)
                        {
                            row = (DataRow)item;
                            // Rows whose columns are not decimal, such as DBNull in a new blank
                            // row, are skipped and keep their old tax.
                            if(row["Value6"] is decimal)
                                row["Value11"] = (decimal)row["Value6"] * MucThueSuat;
                        }
                    }
                    else
                    {
                        foreach (var item in _GridDataSouce.Rows)
                        {
                            row = (DataRow)item;
                            if (row["Value6"] is decimal && row["Value9"] is decimal)
                                row["Value11"] = ((decimal)row["Value6"] - (decimal)row["Value9"]) * MucThueSuat;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing tax-rate record, is shown and logged and leaves
                // the rows already updated in place.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Sums the grid columns into the total text boxes shown on the form. It treats the Value7
        /// total as tax-inclusive and splits it into goods value and tax. A second, separate step
        /// fills the stock-issue total.
        /// </summary>
        protected override void FillTongCong()
        {
            try
            {
                decimal TienThue = 0;
                decimal MucThueSuat = 0;

                decimal TongCong = 0;
                decimal TongChietKhau = 0;
                decimal TongSoLuong = 0;
                decimal TongThanhTienSau_ChietKhau = 0;
                // These running totals are reset on every call; nothing below adds to them.
                _TongTienBanLe = 0;
                _TongTienThanhToan = 0;
                _TongTienVon = 0;
                decimal TongChietKhauKhac = 0;

                // Compute over an empty table would return DBNull, so with no rows every total
                // stays 0.
                if (_GridDataSouce.Rows.Count > 0)
                {
                    TongThanhTienSau_ChietKhau = CommonLib.ConvertToDecimal(_GridDataSouce.Compute("SUM(Value7)", "Value7 IS NOT NULL"));
                    TongCong = CommonLib.ConvertToDecimal(_GridDataSouce.Compute("SUM(Value13)", "Value13 IS NOT NULL"));
                    TongSoLuong = CommonLib.ConvertToDecimal(_GridDataSouce.Compute("SUM(Value1)", "Value1 IS NOT NULL"));
                    TongChietKhauKhac = CommonLib.ConvertToDecimal(_GridDataSouce.Compute("SUM(Value5)", "Value5 IS NOT NULL"));
                }

                if (!cmbThueSuat.Enabled)
                {
                    // With the rate picker disabled, the tax box gets the Value7 total minus the
                    // Value5 total rather than a rate-based amount.
                    TienThue = TongThanhTienSau_ChietKhau - TongChietKhauKhac;
                }
                else
                {
                    if (cmbThueSuat.EditValue is Guid && (Guid)cmbThueSuat.EditValue != Guid.Empty)
                    {
                        MucThueSuat = DanhMucThueSuat.Instance.GetByID((Guid)cmbThueSuat.EditValue).MucThueSuat;
                        if (MucThueSuat > 0)
                            TienThue = TongThanhTienSau_ChietKhau - TongThanhTienSau_ChietKhau / (1 + MucThueSuat);
                    }
                }

                txtTienHangNT.EditValue = TongThanhTienSau_ChietKhau - TienThue;
                // The discount shown is the Value13 total minus the Value7 total. Example: 120 and
                // 110 give 10.
                txtTienChietKhauNT.EditValue = TongCong - TongThanhTienSau_ChietKhau;
                txtTienVatNT.EditValue = TienThue;

                txtSoTienNT.EditValue = TongThanhTienSau_ChietKhau;
                txtTongSoLuong.EditValue = TongSoLuong;
                txtTienTheoGiaBiaNT.EditValue = TongCong;                
            }
            catch (Exception ex)
            {
                // A failure here leaves the boxes with whatever values were last set. The
                // stock-issue total below is still computed.
                FrmExceptionNotifier.ShowAndLog(ex);
            }

            //Set tong cua phieu xuat kho
            try
            {
                // Reset first so an empty stock-issue line list shows 0 rather than a stale total.
                txtSoTienNTPhieu.EditValue = (decimal)0;
                if (_PhieuXuatKho.DanhSachKhoanMuc.DataTable.Rows.Count > 0)
                {
                    // The amount is the Value3 total of the same grid, gated on the stock issue
                    // having at least one line.
                    decimal sotienNT = CommonLib.ConvertToDecimal(_GridDataSouce.Compute("SUM(Value3)", "Value3 IS NOT NULL"));
                    txtSoTienNTPhieu.EditValue = sotienNT;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Validates the form in a fixed order and throws a CustomException at the first problem,
        /// so only one message is shown per attempt. It returns true only when every check passes.
        /// Along the way it may resolve a voucher-number clash and fill the tax rate itself.
        /// </summary>
        protected override bool CheckFullInfo()
        {
            // If the invoice number already exists in the database under the configured numbering
            // mode, the conflict resolver runs before the empty-number check.
            if (base.CheckExistedSoChungTuKhongKemSoMayInDB(txtSo.Text, _ChungTu.ChungTuID) &&
                (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoTungSoMay 
                || Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoTungSoMay))
                FrmEditRelativeChungTu_ResolveConflictSoChungTu(txtSo.Text, true, false);

            if (txtSo.Text == "")
            {
                throw new CustomException("Hãy nhập số của hóa đơn");
            }

            if (dateNgay.Text == "")
            {
                throw new CustomException("Hãy nhập ngày của hóa đơn");
            }

            if (cmbDoiTuong.EditValue == null || (Guid)cmbDoiTuong.EditValue == Guid.Empty)
            {
                throw new CustomException("Hãy chọn đối tượng thu", ExceptionType.LackOfInputInfo);
            }

            if (cmbTaiKhoanNo.EditValue == null || (Guid)cmbTaiKhoanNo.EditValue == Guid.Empty)
            {
                throw new CustomException("Hãy chọn tài khoản nợ", ExceptionType.LackOfInputInfo);
            }

            if (cmbPhuongThucThanhToan.EditValue == null || (Guid)cmbPhuongThucThanhToan.EditValue == Guid.Empty)
            {
                throw new CustomException("Hãy chọn phương thức thanh toán", ExceptionType.LackOfInputInfo);
            }

            if (cmbTaiKhoanVat.EditValue == null || (Guid)cmbTaiKhoanVat.EditValue == Guid.Empty)
            {
                throw new CustomException("Hãy chọn tài khoản VAT", ExceptionType.LackOfInputInfo);
            }

            if (cmbThueSuat.Enabled)
            {
                if (cmbThueSuat.EditValue == null || (Guid)cmbThueSuat.EditValue == Guid.Empty)
                    throw new CustomException("Hãy chọn thuế suất", ExceptionType.LackOfInputInfo);
            }
            else
                cmbThueSuat.EditValue = ((DoiTuong)DanhMucThueSuat.Instance.GetByProperty("Ma", "V00")).ID;

            if (cmbTienTe.EditValue == null || (Guid)cmbTienTe.EditValue == Guid.Empty)
            {
                throw new CustomException("Hãy chọn tiền tệ", ExceptionType.LackOfInputInfo);
            }

            // This compares the displayed text of the total filled by FillTongCong, so it depends
            // on how that box formats a zero.
            if (txtSoTienNT.Text == "0")
            {
                throw new CustomException("Hóa đơn phải có giá trị lớn hơn 0, hãy chọn ít nhất một khoản mục", ExceptionType.LackOfInputInfo);
            }

            // The stock-issue number is checked against the ChungTuID of the first dependent
            // voucher row. This expects that list to hold at least one row, or the indexer throws.
            if (base.CheckExistedSoChungTuKhongKemSoMayInDB(txtSoPhieu.Text, (Guid)_ChungTu.DanhSachChungTuPhuThuoc.DataTable.Rows[0]["ChungTuID"]) &&
                (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoTungSoMay
                || Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoTungSoMay))
                FrmEditRelativeChungTu_ResolveConflictSoChungTu(txtSoPhieu.Text, false,false);

            if (txtSoPhieu.Text == "")
            {
                throw new CustomException("Phải điền số của tất cả các phiếu xuất kho", ExceptionType.LackOfInputInfo);
            }

            if (dateNgayPhieu.EditValue == null)
            {
                throw new CustomException("Phải nhập ngày tất cả các phiếu xuất kho", ExceptionType.LackOfInputInfo);
            }

            // The warehouse, stock account and grid checks focus the offending control where
            // shown, so the user lands on the field to fix.
            if (cmbKho.EditValue == null)
            {
                cmbKho.Focus();
                throw new CustomException("Phải chọn kho xuất tất cả các phiếu xuất kho", ExceptionType.LackOfInputInfo);
            }

            if (!(cmbTaiKhoanKho.EditValue is Guid))
            {
                cmbTaiKhoanKho.Focus();
                throw new CustomException("Phải chọn tài khoản xuất kho", ExceptionType.LackOfInputInfo);
            }

            if (!customGridKhoanMuc.CheckDetailKhoanMuc())
            {
                throw new CustomException("Không được để dòng trắng trong Phiếu chi tiết", ExceptionType.LackOfInputInfo);
            }

            // An empty reason is rejected only when the current store's upper-cased name contains
            // the given text; other stores may save without one.
            if (txtLyDo.Text.Trim() == "")
            {
                if (Lists.DanhMucStore.CurrentStore().Ten.ToUpper().Contains("DRAVETIX"))
                {
                    txtLyDo.Focus();
                    txtLyDo.SelectAll();
                    throw new CustomException("Bắt buộc phải điền diễn giải - lý do", ExceptionType.LackOfInputInfo);
                }
            }

            return true;
        }

        /// <summary>
        /// Runs only when the configuration forbids issuing more than is in stock; otherwise it
        /// returns true without querying. Every shortfall is gathered into one message and thrown
        /// together, so the user sees all short items at once.
        /// </summary>
        protected override bool CheckXuatHangAm()
        {
            if (Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
            {
                System.Data.SqlClient.SqlConnection cnn = new System.Data.SqlClient.SqlConnection(LocalSettings.ConnectString);
                try
                {
                    cnn.Open();
                    System.Data.SqlClient.SqlCommand cmd = cnn.CreateCommand();

                    // The warehouse is checked inside the try so the connection opened above is
                    // still closed by the finally block.
                    if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
                        throw new CustomException("Chưa chọn kho xuất", ExceptionType.LackOfInputInfo);

                    string message = "Không đủ hàng để xuất:\r\n";
                    decimal slton;
                    foreach (DataRow row in _GridDataSouce.Rows)
                    {
                        if (row["VatTuHangHoa1ID"] is Guid)
                        {
                            // Stock is calculated from the last period close up to one second
                            // before the voucher date, so movements stamped at the voucher's own
                            // time are excluded.
                            slton = Lists.TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(cmd,
                                dateNgay.DateTime.AddSeconds(-1), (Guid)cmbKho.EditValue, (Guid)row["VatTuHangHoa1ID"]).SoLuong;
                            // Example: stock 3 and Value1 5 appends the item name with "SL tồn:
                            // 3". The 0.# format shows at most one decimal place.
                            if (slton < (decimal)row["Value1"])
                                message += string.Format(" '{0}'. SL tồn: {1}\r\n", DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten, slton.ToString("0.#"));
                        }
                    }

                    // The message still equal to its header means no row was short, and the method
                    // falls through to return true.
                    if (message != "Không đủ hàng để xuất:\r\n" && message != "")
                        throw new CustomException(message, ExceptionType.GeneralUserError);
                }
                catch (System.Data.SqlClient.SqlException ex)
                {
                    // SQL errors are turned into a CustomException with a readable message. Other
                    // CustomExceptions pass through unchanged, and any remaining error is rethrown
                    // as a plain Exception with only its message.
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
                    cnn.Close();
                }
            }
            return true;
        }

        /// <summary>
        /// Copies the form fields and the totals from FillTongCong into the invoice, then into the
        /// stock issue. Its casts of combo values and total boxes throw if the validations above
        /// have not ensured those values, so it relies on them.
        /// </summary>
        protected override void SetChungTuProperties()
        {
            base.SetChungTuProperties();
            System.Data.SqlClient.SqlConnection cnn = new System.Data.SqlClient.SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                System.Data.SqlClient.SqlCommand cmd = cnn.CreateCommand();
                // Only new or modified vouchers are flagged for posting; the stock issue below is
                // always set not to post.
                if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                    _ChungTu.DinhKhoan = true;

                // When the number starts with the machine prefix, the prefix is cut off for
                // SoKhongKemSoMay. So stays the full text, which keeps both forms stored.
                if (CommonLib.StartWithSoMay(txtSo.Text))
                    _ChungTu.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(txtSo.Text);
                else
                    _ChungTu.SoKhongKemSoMay = txtSo.Text;
                _ChungTu.So = txtSo.Text;
                _ChungTu.Text1 = txtSoChungTuGo.Text;
                _ChungTu.Ngay = new NullableDate(dateNgay.DateTime);
                _ChungTu.SoChungTuGoc = txtSoChungTuGo.Text;
                _ChungTu.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;
                _ChungTu.TenNguoiThucHien = txtTenDoiTuong.Text;
                _ChungTu.DienGiai = txtLyDo.Text;
                _ChungTu.Kho1ID = (Guid)cmbKho.EditValue;
                _ChungTu.TaiKhoan1ID = (Guid)cmbTaiKhoanNo.EditValue;
                _ChungTu.TaiKhoan2ID = (Guid)cmbTaiKhoanVat.EditValue;
                _ChungTu.TaiKhoan3ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("ChietKhauThuongMai");
                _ChungTu.TaiKhoan4ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("DoanhThuBanHangVaCungCapDichVu");
                _ChungTu.ThueSuat1ID = (Guid)cmbThueSuat.EditValue;
                _ChungTu.TienTeID = (Guid)cmbTienTe.EditValue;
                _ChungTu.TyGiaThucTe = (decimal)txtTyGia.EditValue;
                ThueSuat tsDto = DanhMucThueSuat.Instance.GetByID((Guid)cmbThueSuat.EditValue);
                // Value1 takes the goods value only when the tax box holds a decimal; otherwise it
                // falls back to the full amount.
                if (txtTienVatNT.EditValue != null && txtTienVatNT.EditValue is decimal)
                    _ChungTu.Value1 = (decimal)txtTienHangNT.EditValue;
                else
                    _ChungTu.Value1 = (decimal)txtSoTienNT.EditValue;

                _ChungTu.Value8 = (decimal)txtTienChietKhauNT.EditValue; //chietkhau
                _ChungTu.Value5 = (decimal)txtTienVatNT.EditValue; //vat
                _ChungTu.Value11 = (decimal)txtTongSoLuong.EditValue;
                _ChungTu.Value13 = (decimal)txtTienTheoGiaBiaNT.EditValue;
                _ChungTu.SoTienNT = (decimal)txtSoTienNT.EditValue;                

                _ChungTu.PhuongThucThanhToanMuaBanHangID = (Guid)cmbPhuongThucThanhToan.EditValue;
                if (nmrSoNgayThanhToan.Text != "")
                    _ChungTu.SoNgayThanhToan = Convert.ToInt32(nmrSoNgayThanhToan.Text);

                // The invoice's own line list is cleared here, and only the stock issue's lines
                // get their order set below.
                _ChungTu.DanhSachKhoanMuc.Clear();
               

                // Text2 is rebuilt from empty on every save so the stock-issue number is not
                // appended twice.
                _ChungTu.Text2 = "";

                // Stock-issue fields and payment state are set only when the grid has rows; with
                // an empty grid they keep their previous values.
                if (_GridDataSouce.Rows.Count != 0)
                {
                    PhuongThucThanhToanBanHang ptttDto =
                        DanhMucPhuongThucThanhToanBanHang.Instance.GetByID(((Guid)cmbPhuongThucThanhToan.EditValue));
                    // The method counts as immediate payment when its code is TIENMAT, TM,
                    // CHUYENKHOAN or CK, or its upper-cased name is the cash or bank-transfer
                    // name. The invoice then marks itself paid and is its own payment voucher.
                    if (ptttDto != null && ((ptttDto.Ma.Trim().ToUpper() == "TIENMAT"
                        || ptttDto.Ma.Trim().ToUpper() == "TM"
                        || ptttDto.Ten.Trim().ToUpper() == "TIỀN MẶT")
                        || (ptttDto.Ma.Trim().ToUpper() == "CHUYENKHOAN"
                        || ptttDto.Ma.Trim().ToUpper() == "CK"
                        || ptttDto.Ten.Trim().ToUpper() == "CHUYỂN KHOẢN")

                        ))
                    {
                        _ChungTu.DaThanhToan = true;
                        _ChungTu.ChungTuThanhToanID = _ChungTu.ChungTuID;
                        _PhieuXuatKho.DaThanhToan = _ChungTu.DaThanhToan;
                        _PhieuXuatKho.ChungTuThanhToanID = _ChungTu.ChungTuThanhToanID;
                    }
                    else
                    {
                        // Payment is cleared only when the invoice was its own payment voucher. A
                        // link to a separate payment voucher is kept when the method changes to
                        // one not listed above.
                        if (_ChungTu.ChungTuThanhToanID == _ChungTu.ChungTuID)
                        {
                            _ChungTu.DaThanhToan = false;
                            _ChungTu.ChungTuThanhToanID = Guid.Empty;
                            _PhieuXuatKho.DaThanhToan = _ChungTu.DaThanhToan;
                            _PhieuXuatKho.ChungTuThanhToanID = Guid.Empty;
                        }
                    }

                    
                    DoiTuongNghiepVu dtDto1 = DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID);
                    // DoiTuongNghiepVu2ID is never set on this form, so the second code is copied
                    // only if a value was already on the voucher.
                    DoiTuongNghiepVu dtDto2 = DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu2ID);
                    if (dtDto1 != null)
                        if (dtDto1.Ma != null)
                            _PhieuXuatKho.MaDoiTuongNghiepVu1 = dtDto1.Ma;

                    if (dtDto2 != null)
                        if (dtDto2.Ma != null)
                            _PhieuXuatKho.MaDoiTuongNghiepVu2 = dtDto2.Ma;

                    _PhieuXuatKho.LoaiChungTuID = ((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho")).ID;
                    _PhieuXuatKho.DinhKhoan = false;
                    _PhieuXuatKho.So = txtSoPhieu.Text;
                    if (CommonLib.StartWithSoMay(txtSoPhieu.Text))
                        _PhieuXuatKho.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(txtSoPhieu.Text);
                    else
                        _PhieuXuatKho.SoKhongKemSoMay = txtSoPhieu.Text;
                    _PhieuXuatKho.Ngay = new NullableDate(dateNgayPhieu.DateTime);
                    // The stock issue records the invoice number as its source document number,
                    // which ties the two vouchers together.
                    _PhieuXuatKho.SoChungTuGoc = txtSo.Text;
                    _PhieuXuatKho.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;
                    _PhieuXuatKho.TenNguoiThucHien = txtTenDoiTuong.Text; 
                    _PhieuXuatKho.DienGiai = txtLyDo.Text;
                    _PhieuXuatKho.TienTeID = (Guid)cmbTienTe.EditValue;
                    _PhieuXuatKho.TyGiaThucTe = (decimal)txtTyGia.EditValue;
                    _PhieuXuatKho.DataRow["SoTienNT"] = (decimal)txtSoTienNTPhieu.EditValue;
                    // The converted amount is the stock-issue total times the exchange rate.
                    // Example: 1,000 at rate 23 gives 23,000.
                    _PhieuXuatKho.DataRow["SoTienQD"] = (decimal)txtSoTienNTPhieu.EditValue * (decimal)txtTyGia.EditValue;
                    _PhieuXuatKho.Kho1ID = (Guid)cmbKho.EditValue;
                    _PhieuXuatKho.TaiKhoan1ID = (Guid)cmbTaiKhoanGiaVon.EditValue;
                    _PhieuXuatKho.TaiKhoan2ID = (Guid)cmbTaiKhoanKho.EditValue;
                    // The issue type is the record flagged IsBuildInRecord; the cast throws if no
                    // such record exists.
                    _PhieuXuatKho.DangXuatID = ((DoiTuong)DanhMucDangXuat.Instance.GetByProperty("IsBuildInRecord", true)).ID;
                    _PhieuXuatKho.Value13 = (decimal)txtTienTheoGiaBiaNT.EditValue;
                    _PhieuXuatKho.ThueSuat1ID = _ChungTu.ThueSuat1ID;
                    if (nmrSoNgayThanhToan.Text != "")
                        _PhieuXuatKho.SoNgayThanhToan = Convert.ToInt32(nmrSoNgayThanhToan.Text);

                    Store storeDto = Lists.DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                    // Only for a store whose upper-cased name contains the given text, the stock
                    // issue also copies the invoice's goods value, tax and reason.
                    if (storeDto.Ten.ToUpper().Contains("VALRAREL"))
                    {
                        _PhieuXuatKho.Value5 = _ChungTu.Value5;
                        _PhieuXuatKho.Value1 = _ChungTu.Value1;
                        _PhieuXuatKho.DienGiai = _ChungTu.DienGiai;
                    }

                    _ChungTu.Text2 += txtSoPhieu.Text + " ";

                }


                //Luu thu tu khoan muc
                try
                {
                    // Each visible grid row index becomes the order number of every stock-issue
                    // line with the same item. If an item appears on several rows, the last row's
                    // index wins for all of its lines.
                    for (int i = 0; i < customGridKhoanMuc.gridViewKhoanMuc.DataRowCount; i++)
                    {
                        DataRow row = customGridKhoanMuc.gridViewKhoanMuc.GetDataRow(i);
                        foreach (KhoanMucChungTu kmDto in _PhieuXuatKho.DanhSachKhoanMuc)
                        {
                            // A row whose VatTuHangHoa1ID is not a Guid makes this cast throw, and
                            // the save stops with a plain Exception.
                            if (kmDto.VatTuHangHoa1ID == (Guid)row["VatTuHangHoa1ID"]
                                && kmDto.ThuTuKhoanMucTrongChungTu != i)
                                kmDto.ThuTuKhoanMucTrongChungTu = i;
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (ex is CustomException)
                        throw ex;

                    throw new Exception(ex.Message);
                } 

            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // The same translation as in CheckXuatHangAm applies, and the finally block closes
                // the connection on every path.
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
                cnn.Close();
            }
        }

        /// <summary>
        /// Returns true at once when the order detail table has rows. Otherwise it requires a
        /// chosen business partner, returning false when the combo is null or empty.
        /// </summary>
        public bool CheckNeedInfoForNhoGia()
        {
            if (_DataTableDetailCongCuDatHang != null && _DataTableDetailCongCuDatHang.Rows.Count > 0)
                return true;

            if(cmbDoiTuong.EditValue == null || (Guid)cmbDoiTuong.EditValue == Guid.Empty)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds the import-template table from the grid and saves it as a file named after the
        /// voucher, without showing any dialog. Errors while adding a row or while exporting are
        /// swallowed, so a failed export is silent.
        /// </summary>
        protected void ExportExcelSilent()
        {
            DataSet ds = new DataSet();
            // The dataset is filled by reference with the tables looked up by name below; a
            // missing table gives null and makes the row adds fail silently.
            GeneralLibs.ExportToExcel.PreparingTableForExportExcel(ref ds);

            DataTable dtDanhMuc = ds.Tables["DanhMucHangHoa"];
            DataTable dt = ds.Tables["MauNhapHoaDon"];

            string vtMa = "";
            string vtLoai = "";
            string vtTen = "";

            string vtnhomMa = "";
            string vtnhomTen = "";

            decimal DonGia = 0;
            decimal TienHang = 0;
            decimal ChietKhau = 0;
            decimal SoLuong = 0;
            decimal DonGiaCoVAT = 0;
            decimal GiaBia = 0;
            decimal ThueSuat = 0;

            foreach (var item in _GridDataSouce.Rows)
            {
                DataRow row = (DataRow)item;
                // The casts of VatTuHangHoa1ID, Value12, Value1, Value6 and Value8 sit outside the
                // inner try, so a DBNull in any of them stops the whole export with an exception.
                VatTuHangHoa dto = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
                if (dto != null)
                {
                    vtMa = dto.Ma;
                    vtLoai = DanhMucNhomVatTuHangHoa.Instance.GetByID(((DoiTuong)DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).NhomVatTuHangHoa).ID).Ma;
                    vtTen = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten;
                    ThueSuat = (decimal)row["Value12"];

                    SoLuong = (decimal)row["Value1"];
                    DonGia = (decimal)row["Value6"];
                    ChietKhau = (decimal)row["Value8"];
                    try
                    {
                        // Each row holds the item code, quantity, unit price and discount, in the
                        // column order of the template table.
                        dt.Rows.Add(vtMa, SoLuong, DonGia, ChietKhau);
                    }
                    catch (Exception ex)
                    {
                    }
                    
                }
            }

            // Date parts are not zero-padded. Example: 14:07 on day 5 of month 3 gives
            // 5-3-<year>_14h7.
            string date = string.Format("{0}-{1}-{2}_{3}h{4}", dateNgay.DateTime.Day, dateNgay.DateTime.Month, dateNgay.DateTime.Year, dateNgay.DateTime.Hour, dateNgay.DateTime.Minute);
            // The file name joins number, date, partner, payment method, tax rate and reason with
            // underscores, using the combos' display text.
            string filename = string.Format("{0}_{1}_{2}_{3}_{4}_{5}", txtSo.Text.Trim(), date,
                cmbDoiTuong.Text.Trim(), cmbPhuongThucThanhToan.Text.Trim(),
                cmbThueSuat.Text.Trim(), txtLyDo.Text.Trim());

            try
            {
                GeneralLibs.ExportToExcel.ExportDataToExcelSilent(dt, filename);
            }
            catch (Exception ex)
            {
            }
        }
    }
}
