/*
 * Saves a member-card retail invoice (_ChungTu) together with its first dependent voucher, a stock
 * issue, and also handles printing, totals, input checks and the closing of the edit form. Save
 * first runs FillTongCong to rebuild the total fields from the grid, optionally checks the cash
 * given, then runs CheckFullInfo, copies form values into both vouchers and inserts or updates
 * them with ghi sổ. Save, FillTongCong, CheckFullInfo and CheckXuatHangAm all read
 * DanhSachChungTuPhuThuoc[0], so that dependent voucher must exist before any of them runs. A
 * SqlException is turned into a CustomException, a CustomException passes through, and any other
 * error is rethrown with only its message; the button handlers show and log whatever reaches them.
 */
using GeneralLibs;
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CustomControls;
using System.Linq;
using Lists;
using Vouchers;
using CustomSecurity;
using BasicForms;
using DevExpress.XtraGrid.Columns;
using System.Data.SqlClient;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_TheThanhVien_Offline : FrmBase
    {
        /// <summary>
        /// Returns true once the invoice has been inserted or updated. It returns false when
        /// _AllowSave blocks the attempt, when the cash is short, or when an error is reported
        /// inside. On a duplicate number it renumbers and returns the result of a fresh call to
        /// itself.
        /// </summary>
        protected bool Save()
        {
            try
            {
                // Moving focus to the button takes it off the active editor, so that editor's
                // leave and validation handling runs before _AllowSave is read.
                btnSave.Focus();

                //có val 2 lần, ở combox mã hàng đã val 1 lần cho combox xóa bỏ dòng lỗi
                if (!_AllowSave)
                {
                    // The flag is reset, so only this attempt is blocked. The next attempt goes
                    // ahead unless validation clears the flag again.
                    _AllowSave = true;
                    cmbMaHang.Focus();
                    return false;
                }

                // The total, list-price, quantity and discount fields must hold current grid sums,
                // because both CheckFullInfo and the copying below read them.
                FillTongCong();

                // The cash check runs only when the setting forbids saving with short payment.
                if (Config.DuocLuuHDBLKhiKhahDuaThieuTien == DuocLuuHDBLKhiKhahDuaThieuTienHayKhong.KhongDuocPhep)
                    if (!CheckTienThuaThieu())
                    {
                        MessageBox.Show("Tiền khách đưa chưa đủ.\nCần thu thêm tiền.");
                        // Selecting the text lets the cashier type the new amount over the old one
                        // straight away.
                        txtSoTienKhachDua.SelectAll();
                        txtSoTienKhachDua.Focus();
                        return false;
                    }

                try
                {
                    // The party codes are copied only when the lookup finds an entry with a
                    // non-null code; otherwise the voucher keeps the codes it already had.
                    DoiTuongNghiepVu dt1 = DanhMucDoiTuongNghiepVu.Instance.GetByID(CommonLib.ConvertToGuid(cmbDoiTuong.EditValue));
                    DoiTuongNghiepVu dt2 = DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu2ID);

                    if (dt1 != null && dt1.Ma != null)
                        _ChungTu.MaDoiTuongNghiepVu1 = dt1.Ma;
                    if (dt2 != null && dt2.Ma != null)
                        _ChungTu.MaDoiTuongNghiepVu2 = dt2.Ma;

                    // CheckFullInfo throws a CustomException of type LackOfInputInfo instead of
                    // returning false. The catch below shows that error and returns false.
                    if (!CheckFullInfo())
                        return false;

                    _ChungTu.So = txtSo.Text;
                    // When the number starts with a machine prefix, SoKhongKemSoMay holds the
                    // number with that prefix cut off; otherwise it is the same as So.
                    if (CommonLib.StartWithSoMay(txtSo.Text))
                        _ChungTu.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(txtSo.Text);
                    else
                        _ChungTu.SoKhongKemSoMay = txtSo.Text;

                    _ChungTu.Ngay = new NullableDate(dateNgay.DateTime);

                    // These casts of cmbDoiTuong and cmbKho depend on CheckFullInfo having
                    // confirmed that both hold non-empty Guids.
                    _ChungTu.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;
                    _ChungTu.TenNguoiThucHien = DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID).Ten;

                    // The three accounts come from the default account configuration, each looked
                    // up by its property key.
                    _ChungTu.TaiKhoan1ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_NoTienThuVe");
                    _ChungTu.TaiKhoan2ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("VatDauRa");
                    _ChungTu.TaiKhoan4ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_CoDoanhThu");

                    // When cmbThueSuat is disabled, CheckFullInfo has just set it to the rate
                    // whose Ma is "V00", so this cast always has a Guid to read.
                    _ChungTu.ThueSuat1ID = (Guid)cmbThueSuat.EditValue;

                    _ChungTu.TienTeID = ((DoiTuong)DanhMucTienTe.Instance.GetTienHoachToan()).ID;
                    // The voucher is in the accounting currency, so the exchange rate is fixed at
                    // 1.
                    _ChungTu.TyGiaThucTe = 1;

                    _ChungTu.Kho1ID = (Guid)cmbKho.EditValue;

                    _ChungTu.TrueFalse1 = chkThanhToanQuaThe.Checked;
                    _ChungTu.DienGiai = txtDienGiai.Text.Trim();

                    // The invoice total is the after-discount sum that FillTongCong wrote into
                    // txtTongSoTien.
                    _ChungTu.SoTienNT = _ChungTu.SoTienQD = (decimal)txtTongSoTien.EditValue;
                    _ChungTu.Value2 = CommonLib.ConvertToDecimal(txtSoTienKhachDua.EditValue);
                    _ChungTu.SoTienTruTichLuy = CommonLib.ConvertToDecimal(txtTienTruThuong.EditValue);

                    // Change is the cash given minus the total. For example, 500000 given for a
                    // 450000 bill gives 50000. It is negative when the customer pays short and the
                    // setting allows saving anyway.
                    _ChungTu.Value3 = _ChungTu.Value2 - _ChungTu.SoTienNT;

                    // The rate is a fraction, and the total already includes tax.
                    decimal mucThueSuat = DanhMucThueSuat.Instance.GetByID(_ChungTu.ThueSuat1ID).MucThueSuat;

                    // Value6 is the pre-tax amount and Value5 the tax part. For example, a 110000
                    // total at a rate of 0.1 gives 110000 / 1.1 = 100000, and 110000 × 0.1 / 1.1 =
                    // 10000.
                    _ChungTu.Value6 = _ChungTu.SoTienQD / (1 + mucThueSuat);
                    _ChungTu.Value5 = _ChungTu.SoTienQD * mucThueSuat / (1 + mucThueSuat);

                    _ChungTu.Value13 = (decimal)txtTongGiaBia.EditValue;
                    _ChungTu.Value11 = (decimal)txtTongSoLuong.EditValue;
                    _ChungTu.Value8 = (decimal)txtTongChietKhau.EditValue;

                    // The label holds "Mã thẻ: " followed by the card code when a member was
                    // found. An empty label or the not-found message means the invoice has no
                    // member.
                    if (lblMaThe.Text.Trim() != "" && lblMaThe.Text.Trim() != "Không tìm thấy thẻ thành viên nào có thông tin như trên")
                    {
                        string maTheThanhVien = lblMaThe.Text.Trim().Replace("Mã thẻ: ", "");
                        _ChungTu.MaTheThanhVien = maTheThanhVien;
                        ThanhVien thanhVien = DanhMucThanhVien.Instance.GetByMaThe(maTheThanhVien);
                        if (thanhVien != null)
                        {
                            // The reward is the total times the card tier's PhanTramCK percent.
                            // For example, 450000 at 2 gives 9000. If the member or the tier is
                            // not found, SoTienThuong is left unchanged.
                            HangThe hangThe = DanhMucHangThe.Instance.GetByID(thanhVien.HangTheID);
                            if (hangThe != null)
                                _ChungTu.SoTienThuong = _ChungTu.SoTienNT * (hangThe.PhanTramCK / 100);
                        }
                    }

                    // GhiSo is set before InsertAndGhiSo or UpdateAndGhiSo runs. FormClosing also
                    // reads it to decide whether to log an unsaved invoice.
                    _ChungTu.GhiSo = true;

                    #region Chứng từ Phiếu Xuất Kho
                    // The stock-issue voucher is always the first dependent voucher. Its lines are
                    // the invoice's item lines.
                    ChungTu chungTuPhuThuoc = _ChungTu.DanhSachChungTuPhuThuoc[0];

                    chungTuPhuThuoc.LoaiChungTuID = ((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho")).ID;
                    chungTuPhuThuoc.DinhKhoan = false;

                    FrmProgressBar.StartShowProgress();
                    FrmProgressBar.Status = "Đang tính giá vốn hàng xuất kho";

                    try
                    {
                        // The store check runs again for each line. For a store whose name
                        // contains either of the two strings, Value4 becomes Value6 with the
                        // item's import tax for this warehouse taken out. For example, a Value6 of
                        // 105000 at a rate of 0.05 gives 100000. For other stores, Value4 is not
                        // touched.
                        foreach (KhoanMucChungTu kmct in chungTuPhuThuoc.DanhSachKhoanMuc)
                        {
                            //ở đơn vị này thì luôn luôn trả lại tiền thuế nhập. sẽ rất khó lấy lại thuế nhập của những chứng từ cũ đã lưu nên bây giờ sẽ không ghi lại thuế nhập vào khi xuất
                            if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("VELRIDEX")
                                || DanhMucStore.CurrentStore().Ten.ToUpper().Contains("MINH"))
                            {
                                // The 0 is overwritten right away by the computed rate.
                                decimal thuenhapDoanVatTu = 0;//0%
                                thuenhapDoanVatTu = VatTuHangHoa.CalculateThueNhapKhoByHangHoa(kmct.VatTuHangHoa1ID, (Guid)cmbKho.EditValue);

                                kmct.Value4 = kmct.Value6 / (1 + thuenhapDoanVatTu);
                            }
                        }
                    }
                    catch (SqlException sqlErr)
                    {
                        throw new CustomException(CustomException.GetSqlExceptionMessage(sqlErr));
                    }
                    catch (Exception ex)
                    {
                        // A CustomException is rethrown as it is. Any other error is replaced by a
                        // plain Exception that carries only its message.
                        if (ex is CustomException)
                            throw ex;
                        throw new Exception(ex.Message);
                    }

                    // The progress form is closed here on success. If the loop throws, the outer
                    // finally block closes it.
                    FrmProgressBar.FinishShowProgress();

                    // The issue voucher carries the same party codes as the invoice, under the
                    // same null checks.
                    if (dt1 != null && dt1.Ma != null)
                        chungTuPhuThuoc.MaDoiTuongNghiepVu1 = dt1.Ma;
                    if (dt2 != null && dt2.Ma != null)
                        chungTuPhuThuoc.MaDoiTuongNghiepVu2 = dt2.Ma;

                    chungTuPhuThuoc.Ngay = _ChungTu.Ngay;
                    // SoChungTuGoc ties the issue voucher to the invoice number.
                    chungTuPhuThuoc.SoChungTuGoc = txtSo.Text;
                    chungTuPhuThuoc.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;
                    chungTuPhuThuoc.TenNguoiThucHien = cmbDoiTuong.Text;

                    chungTuPhuThuoc.DienGiai = "Xuất kho bán lẻ";

                    chungTuPhuThuoc.TaiKhoan1ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_NoGiaVon");
                    chungTuPhuThuoc.TaiKhoan2ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_CoXuatKho");

                    chungTuPhuThuoc.TienTeID = _ChungTu.TienTeID;
                    chungTuPhuThuoc.TyGiaThucTe = _ChungTu.TyGiaThucTe;

                    chungTuPhuThuoc.TrueFalse1 = chkThanhToanQuaThe.Checked;
                    chungTuPhuThuoc.Kho1ID = (Guid)cmbKho.EditValue;

                    // The issue type is the built-in record, the one whose IsBuildInRecord is
                    // true.
                    chungTuPhuThuoc.DangXuatID = ((DoiTuong)DanhMucDangXuat.Instance.GetByProperty("IsBuildInRecord", true)).ID;

                    // The issue voucher's own So is prefix-stripped by the same rule the invoice
                    // number follows.
                    if (CommonLib.StartWithSoMay(chungTuPhuThuoc.So))
                        chungTuPhuThuoc.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(chungTuPhuThuoc.So);
                    else
                        chungTuPhuThuoc.SoKhongKemSoMay = chungTuPhuThuoc.So;

                    // The total is reset to zero first, so a retried Save does not add the lines
                    // twice. Only lines whose Value3 cell holds a decimal are added; DBNull cells
                    // are skipped.
                    chungTuPhuThuoc.SoTienNT = 0;
                    foreach (KhoanMucChungTu kmct in chungTuPhuThuoc.DanhSachKhoanMuc)
                        if (kmct.DataRow["Value3"] is decimal)
                            chungTuPhuThuoc.SoTienNT += kmct.Value3;

                    chungTuPhuThuoc.SoTienQD = chungTuPhuThuoc.SoTienNT;

                    // This store is found by Config.StoreID, while the checks above use
                    // DanhMucStore.CurrentStore(). For a store whose name contains this string,
                    // the issue voucher also takes the invoice's tax rate, tax, Value1, Value13
                    // and description, which replaces "Xuất kho bán lẻ".
                    Lists.Store store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                    if (store.Ten.ToUpper().Contains("VALRAREL"))
                    {
                        chungTuPhuThuoc.ThueSuat1ID = _ChungTu.ThueSuat1ID;
                        chungTuPhuThuoc.Value5 = _ChungTu.Value5;
                        chungTuPhuThuoc.Value1 = _ChungTu.Value1;
                        chungTuPhuThuoc.Value13 = _ChungTu.Value13;
                        chungTuPhuThuoc.DienGiai = _ChungTu.DienGiai;
                    }

                    //set lại thứ tự dòng cho chứng từ phiếu xuất bán lẻ. vì dễ nhìn hơn
                    try
                    {
                        // Each issue line gets the index of the grid row that has the same item.
                        // If an item appears on several rows, the last matching row's index is
                        // kept. Any failure here is ignored, and the save goes on.
                        for (int i = 0; i < customGridKhoanMuc.gridViewKhoanMuc.DataRowCount; i++)
                        {
                            DataRow drKhoanMuc = customGridKhoanMuc.gridViewKhoanMuc.GetDataRow(i);
                            foreach (KhoanMucChungTu kmctkoM in chungTuPhuThuoc.DanhSachKhoanMuc)
                                if (kmctkoM.VatTuHangHoa1ID == (Guid)drKhoanMuc["VatTuHangHoa1ID"]
                                    && kmctkoM.ThuTuKhoanMucTrongChungTu != i)
                                    kmctkoM.ThuTuKhoanMucTrongChungTu = i;
                        }
                    }
                    catch (Exception ex)
                    { }
                    #endregion

                    // Only the CreatingNew and Modifying states write to the database. In any
                    // other state nothing is saved, yet the method still returns true.
                    FrmProgressBar.StartShowProgress("Đang lưu");
                    if (_EditState == EditState.CreatingNew)
                        _ChungTu.InsertAndGhiSo();
                    else if (_EditState == EditState.Modifying)
                        _ChungTu.UpdateAndGhiSo();

                    // Undefined takes the form out of editing, so FormClosing no longer offers to
                    // save this invoice.
                    SetEditState(EditState.Undefined);

                    return true;
                }
                catch (System.Exception ex)
                {
                    // On a duplicate number, whichever number the error text names is replaced: a
                    // fresh time-based invoice number, or the issue voucher number advanced by 1.
                    // The save is then retried, and this call returns the retry's result. A message
                    // naming neither number is reported.
                    if (ex is CustomException && (ex as CustomException).ExceptionType == ExceptionType.SoChungTuDaCo)
                    {
                        ChungTu chungTuPhuThuoc = _ChungTu.DanhSachChungTuPhuThuoc[0];
                        string SoPhieu = CommonLib.TaoTienToSoPhieuTheoChuan("BL");
                        // The error text is checked for the invoice number first, and only then
                        // for the issue voucher's number.
                        if (ex.Message.Contains(txtSo.Text))
                            txtSo.Text = CommonLib.GetSoChungTuMacDinhByYearMonthDayHourMinuteSecond(((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe")).ID,
                                "BL", "ChungTu", "So");
                        else if (ex.Message.Contains(chungTuPhuThuoc.So))
                        {
                            if (!(_ChungTu.DanhSachChungTuPhuThuoc.Count < 1))
                            {
                                // TangSoChungTuTuDong advances the issue number by 1.
                                chungTuPhuThuoc.So = CommonLib.TangSoChungTuTuDong(chungTuPhuThuoc.So, 1);
                            }
                        }
                        else
                        {
                            FrmExceptionNotifier.ShowAndLog(ex);
                            return false;
                        }

                        // The retry runs every step again from the top, including FillTongCong and
                        // all the checks.
                        return Save();
                    }
                    else
                        FrmExceptionNotifier.ShowAndLog(ex);
                    return false;
                }
            }
            catch (SqlException sqlErr)
            {
                // This block catches errors that escape the inner handler, such as those from
                // FillTongCong, CheckTienThuaThieu or the notifier itself.
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlErr));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                // The progress form is closed on every exit path, including paths where it was
                // never opened.
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Prints the invoice through Crystal Reports, but only after it has been saved (a
        /// non-empty ChungTuID). Otherwise nothing happens. Errors are wrapped by the same rules as
        /// in Save.
        /// </summary>
        protected void PrintQuaCrystalReport()
        {
            try
            {
                if (_ChungTu != null && _ChungTu.ChungTuID != Guid.Empty)
                {
                    _ChungTu.PrintHĐBLQuaCrystalReport();
                }
            }
            catch (SqlException sqlErr)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlErr));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Same as PrintQuaCrystalReport, but uses the A4 layout. btnPrint_Click picks it for one
        /// store.
        /// </summary>
        protected void PrintQuaCrystalReportA4()
        {
            try
            {
                if (_ChungTu != null && _ChungTu.ChungTuID != Guid.Empty)
                {
                    _ChungTu.PrintHĐBLQuaCrystalReportA4();
                }
            }
            catch (SqlException sqlErr)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlErr));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Prints the voucher with PrintChungTu. As with the other print methods, this happens only
        /// once it has an ID.
        /// </summary>
        protected void Print()
        {
            try
            {
                int trungBac = 0;
                trungBac = (int)_ChungTu.SoTienNT / 200000;
                if (_ChungTu != null && _ChungTu.ChungTuID != Guid.Empty)
                {
                    _ChungTu.PrintChungTu();
                }
            }
            catch (SqlException sqlErr)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlErr));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Prints the foreign-language invoice. isQuaReport is passed through unchanged, and this
        /// method does not check whether the voucher has been saved.
        /// </summary>
        protected void PrintForeignLanguage(bool isQuaReport)
        {
            try
            {
                _ChungTu.PrintHĐBL_ForeignLanguge(isQuaReport);
            }
            catch (SqlException sqlErr)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlErr));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the total fields from the grid table _GridDataSouce and refreshes the
        /// member-reward display. Errors are shown here and not rethrown, so callers such as Save
        /// go on with whatever the fields now hold.
        /// </summary>
        private void FillTongCong()
        {
            decimal tongSoTienSauCK = 0;
            decimal thueSuat = 0;
            decimal thueVAT = 0;
            decimal tongGiaBan = 0;
            decimal tongTienHang = 0;
            decimal tienVat = 0;

            try
            {
                // While _PreventFillTongCong is set, the total fields keep their previous values.
                if (_PreventFillTongCong) return;

                if (_GridDataSouce != null && _GridDataSouce.Rows.Count > 0)
                {
                    try
                    {
                        // The per-row product is quantity Value1 times Value6. Field<decimal>
                        // throws on DBNull, and in that case the stored per-row Value7 amounts are
                        // summed instead.
                        tongSoTienSauCK = _GridDataSouce.AsEnumerable().Sum(r => r.Field<decimal>("Value1") * r.Field<decimal>("Value6"));
                    }
                    catch (Exception ex)
                    {
                        tongSoTienSauCK = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value7)", "Value7 IS NOT NULL"));
                    }

                    try
                    {
                        // The list-price total uses the same pattern: Value1 × Value12, falling
                        // back to the sum of Value13.
                        tongGiaBan = _GridDataSouce.AsEnumerable().Sum(r => r.Field<decimal>("Value1") * r.Field<decimal>("Value12"));
                    }
                    catch (Exception)
                    {
                        tongGiaBan = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value13)", "Value13 IS NOT NULL"));
                    }

                    thueVAT = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value5)", "Value5 IS NOT NULL"));

                    tongTienHang = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value5)", "Value5 IS NOT NULL"));
                }

                // With the rate combo disabled, tax is the summed Value5. Otherwise it is the
                // after-discount total times the selected rate, and only when that rate is above
                // zero.
                if (!cmbThueSuat.Enabled)
                {
                    tienVat = tongTienHang;
                }
                else
                if (cmbThueSuat.EditValue is Guid && (Guid)cmbThueSuat.EditValue != Guid.Empty)
                {
                    thueSuat = DanhMucThueSuat.Instance.GetByID((Guid)cmbThueSuat.EditValue).MucThueSuat;
                    if (thueSuat > 0)
                        tienVat = tongSoTienSauCK * thueSuat;
                }

                txtTongGiaBia.EditValue = tongGiaBan;
                txtTongSoTien.EditValue = tongSoTienSauCK;
                // Quantity is summed from the issue voucher's line table, counting only rows that
                // have an item.
                txtTongSoLuong.EditValue = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Compute("SUM (Value1)", "VatTuHangHoa1ID IS NOT NULL");
                // The discount field is rewritten only when its value, rounded to whole units,
                // differs from list total minus net total. For example, a field holding 10000.4
                // stays as it is when the computed value is 10000.2.
                if (Math.Round((decimal)txtTongChietKhau.EditValue, 0) != Math.Round(tongGiaBan - tongSoTienSauCK, 0))
                    txtTongChietKhau.EditValue = tongGiaBan - tongSoTienSauCK;

                try
                {
                    // The reward balance is shown once a card code or password has been typed. The
                    // deduction check box appears only when _DiemTichLuy is at least 100000.
                    if (cmbTheThanhVien.Text != "" || txtTheThanhVienPassword.Text != "")
                    {
                        lblDiemDaCo.Text = "Số tiền thưởng: " + _DiemTichLuy.ToString("### ### ### ###") + " vnđ";
                        if (_DiemTichLuy >= 100000)
                        {
                            chkTruDiemTichLuy.Text = "Trừ tiền thưởng: " + _DiemTichLuy.ToString("### ### ### ###") + "vnđ";
                            chkTruDiemTichLuy.Visible = true;
                        }
                        else
                        {
                            chkTruDiemTichLuy.Text = "";
                            chkTruDiemTichLuy.Visible = false;
                        }
                    }
                }
                catch (Exception ex)
                { }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Returns true or throws a CustomException of type LackOfInputInfo after focusing the
        /// offending control. The checks run in a fixed order, so only the first failure is
        /// reported.
        /// </summary>
        protected bool CheckFullInfo()
        {
            //kiểm tra tiền chiết khấu so với tổng giá bán lẻ
            decimal tongCK = 0;
            // Empty or null fields count as 0, so a blank discount always passes the check below.
            decimal tongGiaBan = 0;
            if (txtTongChietKhau.EditValue != null && txtTongChietKhau.EditValue.ToString().Trim() != "")
                tongCK = Convert.ToDecimal(txtTongChietKhau.EditValue.ToString().Trim());
            if (txtTongGiaBia.EditValue != null && txtTongGiaBia.EditValue.ToString().Trim() != "")
                tongGiaBan = Convert.ToDecimal(txtTongGiaBia.EditValue.ToString().Trim());
            // The discount may equal the list-price total but must not exceed it.
            if (tongCK > tongGiaBan)
            {
                txtTongChietKhau.Focus();
                throw new CustomException("Tiền Chiết khấu không được nhiều hơn Tổng tiền giá bán lẻ", ExceptionType.LackOfInputInfo);
            }

            if (txtSo.Text == "")
            {
                this.txtSo.Focus();
                throw new CustomException("Hãy nhập số", ExceptionType.LackOfInputInfo);
            }
            if (dateNgay.Text == "")
            {
                this.dateNgay.Focus();
                throw new CustomException("Hãy nhập ngày", ExceptionType.LackOfInputInfo);
            }
            if (!(cmbDoiTuong.EditValue is Guid) || (Guid)cmbDoiTuong.EditValue == Guid.Empty)
            {
                this.cmbDoiTuong.Focus();
                throw new CustomException("Hãy chọn khách hàng", ExceptionType.LackOfInputInfo);
            }
            if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
            {
                this.cmbKho.Focus();
                throw new CustomException("Hãy chọn kho xuất hàng", ExceptionType.LackOfInputInfo);
            }
            if (cmbThueSuat.Enabled)
            {
                if (cmbThueSuat.EditValue == null || (Guid)cmbThueSuat.EditValue == Guid.Empty)
                {
                    this.cmbThueSuat.Focus();
                    throw new CustomException("Hãy chọn thuế suất", ExceptionType.LackOfInputInfo);
                }
            }
            else
                cmbThueSuat.EditValue = ((DoiTuong)DanhMucThueSuat.Instance.GetByProperty("Ma", "V00")).ID;

            // The invoice needs at least one issue line and a total quantity that is not zero.
            if (_ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.Count == 0 || (decimal)txtTongSoLuong.EditValue == 0)
            {
                this.cmbMaHang.Focus();
                throw new CustomException("Hãy chọn mặt hàng cho hóa đơn", ExceptionType.LackOfInputInfo);
            }

            return true;
        }
        /// <summary>
        /// Verifies that the chosen warehouse has enough stock for each issue line and throws a
        /// CustomException naming the first item that is short. It needs a warehouse even when
        /// negative stock is allowed.
        /// </summary>
        protected bool CheckXuatHangAm()
        {
            if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
            {
                throw new CustomException("Phải chọn kho trước khi bán hàng.");
            }

            // The stock check runs only when negative stock is not allowed; for any other
            // value it returns true without querying.
            if (Config.DuocPhepXuatHangAm != DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                return true;
            else
            {
                // The connection is opened only when the stock check actually runs, and the
                // finally block closes it.
                SqlConnection con = new SqlConnection(LocalSettings.ConnectString);
                try
                {
                    con.Open();
                    SqlCommand cmd = con.CreateCommand();
                    ChungTu chungTuPhuThuoc = _ChungTu.DanhSachChungTuPhuThuoc[0];
                    ThoiDiemKhoaSo tddks = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(dateNgay.DateTime);

                    foreach (KhoanMucChungTu kmct in chungTuPhuThuoc.DanhSachKhoanMuc)
                    {
                        // Stock is counted from the latest closing point up to one second before
                        // the invoice time, so the invoice's own moment is left out. Each line is
                        // compared on its own against the full stock figure.
                        TonKho tonKhoHangHoaCanXuat = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(cmd, dateNgay.DateTime.AddSeconds(-1), (Guid)cmbKho.EditValue, kmct.VatTuHangHoa1ID);
                        if (tonKhoHangHoaCanXuat.SoLuong < kmct.Value1)
                            throw new CustomException(string.Format("Không đủ hàng {0} để xuất", DanhMucVatTuHangHoa.Instance.GetByID(kmct.VatTuHangHoa1ID).Ten), ExceptionType.GeneralUserError);
                    }
                }
                catch (SqlException sqlErr)
                {
                    throw new CustomException(CustomException.GetSqlExceptionMessage(sqlErr));
                }
                catch (Exception ex)
                {
                    if (ex is CustomException)
                        throw ex;
                    throw new Exception(ex.Message);
                }
                finally
                {
                    con.Close();
                }

                return true;
            }
        }

        #region Event Handlers

        /// <summary>
        /// The save result is ignored here. Exceptions are shown and logged.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                Save();
            }
            catch (System.Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Exceptions from saving and printing are shown and logged.
        /// </summary>
        private void btnSaveAndPrint_Click(object sender, EventArgs e)
        {
            try
            {
                SaveAndPrint();
            }
            catch (System.Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// A store whose name contains the given string prints the A4 layout; all other stores
        /// print the standard one.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("VELRIDEX"))
                    PrintQuaCrystalReportA4();
                else
                    PrintQuaCrystalReport();
            }
            catch (System.Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        private void btnSavePrintForeign_Click(object sender, EventArgs e)
        {
            try
            {
                SaveAndPrintForeignLanguage();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Exceptions from Reset are shown and logged instead of escaping the handler.
        /// </summary>
        private void btnCreateNew_Click(object sender, EventArgs e)
        {
            try
            {
                Reset();
            }
            catch (System.Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Closing raises FormClosing, which may cancel the close.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Exceptions from Edit are shown and logged instead of escaping the handler.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                Edit();
            }
            catch (System.Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Decides whether the form may close. It may ask for a password, offer to save an unsaved
        /// invoice, and log an invoice that was not saved. Any error cancels the close.
        /// </summary>
        private void FrmEditHoaDonBanLe_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                string loaiChungTuMa = "";
                try
                {
                    // If the voucher type cannot be read, the handler returns and the form closes
                    // without any of the checks below.
                    loaiChungTuMa = DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ma;
                }
                catch (Exception)
                {
                    return;
                }
                //check so dong chung tu
                int dongChungTu = 0;
                // The row count is taken from the grid's DataTable. Any other data source counts
                // as zero rows.
                if (customGridKhoanMuc.DataSource is DataTable)
                    dongChungTu = (customGridKhoanMuc.DataSource as DataTable).Rows.Count;

                bool duocDongForm = true;
                // While editing an invoice that has rows, and when the setting forbids this, users
                // with the Admin role or the user named "SupAdmin" may close freely. Anyone else
                // must pass FrmVerifiedPassword, and cancelling that dialog keeps the form open.
                if ((_EditState == EditState.Modifying || _EditState == EditState.CreatingNew) && dongChungTu > 0)
                {
                    if (Config.MoXoaHangCanQuetThe == DuocPhepMoXoaHangCanQuetThe.KhongDuocPhep)
                    {
                        if (User.CurUser.RoleList.Contains("Admin") || User.CurUser.UserName == "SupAdmin")
                        {
                            duocDongForm = true;
                        }
                        else
                        {
                            FrmVerifiedPassword verifiedPass = new FrmVerifiedPassword();
                            if (verifiedPass.ShowDialog() == DialogResult.OK)
                                duocDongForm = true;
                            else
                                duocDongForm = false;
                        }
                    }
                    else
                    {
                        duocDongForm = true;
                    }
                }

                if (!duocDongForm)
                {
                    e.Cancel = true;
                    return;
                }

                //kiểm tra chứng từ để lưu chứng từ trước khi đóng nếu chứng từ sửa lỗi
                if (_ChungTu.ChungTuID != Guid.Empty)
                {
                    if (_EditState != EditState.Undefined
                        && _EditState != EditState.Saved
                        && loaiChungTuMa != "PhieuDatHang"
                        && loaiChungTuMa != "PhieuKiemKe"
                        && dongChungTu > 0)
                    {
                        if (MessageBox.Show("Chứng từ này chưa ghi sổ. Bạn có muốn ghi sổ không?", "Cảnh báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            // A failed save keeps the form open so the invoice is not lost.
                            if (!Save()) { e.Cancel = true; return; }
                        }
                    }
                }

                DataTable dt = customGridKhoanMuc.DataSource as DataTable;
                // When the setting allows it, an invoice with rows that was not recorded is logged
                // to NhatKySuDung. The entry holds its number, its total and its item names joined
                // by " | ".
                if (Config.KiemTraHoaDonBanLeKhongLuu == KiemTraHoaDonBanLeKhongLuu.DuocPhep)
                    if (!_ChungTu.GhiSo && dongChungTu > 0)
                    {
                        string strHangHoa = "";
                        foreach (DataRow dr in dt.Rows)
                        {
                            VatTuHangHoa vtHH = dr["VatTuHangHoa1ID"] is Guid ? DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]) : null;
                            if (vtHH != null)
                            {
                                strHangHoa = strHangHoa + vtHH.Ten + " | ";
                            }
                        }
                        NhatKySuDung.Insert2DB("Xóa ", string.Format("HĐBL: {0}, Thành tiền = {1} VNĐ (Gồm: {2}) mà không lưu", txtSo.Text.Trim(), txtTongSoTien.Text.Trim(), strHangHoa));
                    }

                // The timer is stopped only once the close goes ahead.
                timer.Stop();

            }
            catch (System.Exception ex)
            {
                // Any error cancels closing, so the form stays open after the message.
                e.Cancel = true;
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Deleting a grid row changes the sums, so the totals are rebuilt right away.
        /// </summary>
        private void DataTable_RowDeleted(object sender, System.Data.DataRowChangeEventArgs e)
        {
            try
            {
                FillTongCong();
            }
            catch (System.Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        #endregion
    }
}
