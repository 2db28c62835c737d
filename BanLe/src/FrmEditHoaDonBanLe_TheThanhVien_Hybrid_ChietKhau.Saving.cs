/*
 * Saves a retail sale invoice together with its dependent stock-issue document, prints it, and
 * connects the form's buttons to these actions. Save recomputes totals with FillTongCong and
 * validates with CheckFullInfo. It then copies form values into the shared _ChungTu and into its
 * first dependent document, and posts both through InsertAndGhiSo or UpdateAndGhiSo depending on
 * _EditState. After posting, it keeps the member-card points record in step through
 * TheoDoiDiemLib. A duplicate-number error makes Save change a number and call itself again, and
 * the print methods act only on a document that already has a ChungTuID.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BasicForms;
using GeneralLibs;
using Lists;
using Vouchers;
using System.Data.SqlClient;
using CustomSecurity;
using System.Security.Cryptography;


namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_TheThanhVien_Hybrid_ChietKhau : FrmBase
    {
        #region "Saving"
        /// <summary>
        /// Returns true only after the document is written and the state is set to Saved. It
        /// returns false when the one-shot _AllowSave block fires, when payment is short, or when
        /// an error has already been shown to the user. A SqlException that escapes is rethrown as
        /// a CustomException carrying the SQL message.
        /// </summary>
        protected bool Save()
        {
            try
            {
                // Moves focus to the save button first, so any editor that still has focus loses
                // it before the form's values are read.
                btnSave.Focus();
                // The invoice number is regenerated from configuration on every call, so the
                // number shown on the form is replaced before it is validated or stored.
                txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac((DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe")).ID, true);
                // When _AllowSave is false, the first call only resets the flag, moves focus to
                // the item combo and returns false. The next call then goes through.
                if (!_AllowSave)
                {
                    _AllowSave = true;
                    this.cmbMaHang.Focus();
                    return false;
                }
                // Totals must be recomputed before the payment check and validation, because
                // CheckTienThuaThieu, CheckFullInfo and the assignments below all read the total
                // boxes this fills.
                FillTongCong();
                // The short-payment check runs only when configuration forbids saving with
                // insufficient money. Otherwise a short payment is saved, and Value3 below becomes
                // negative.
                if (Config.DuocLuuHDBLKhiKhahDuaThieuTien == DuocLuuHDBLKhiKhahDuaThieuTienHayKhong.KhongDuocPhep)
                {
                    if (!CheckTienThuaThieu())
                    {
                        MessageBox.Show("Tiền khách đưa chưa đủ.\nCần thu thêm tiền.");
                        txtSoTienKhachDua.SelectAll();
                        txtSoTienKhachDua.Focus();
                        return false;
                    }
                }
                try
                {
                    DoiTuongNghiepVu diutuong1, diutuong2;
                    // The codes of the form's customer and of the document's second party are
                    // copied only when the lookup finds a record whose Ma is not null. The same
                    // codes are reused later for the stock-issue document.
                    diutuong1 = DanhMucDoiTuongNghiepVu.Instance.GetByID(CommonLib.ConvertToGuid(cmbDoiTuong.EditValue));
                    diutuong2 = DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu2ID);
                    if (diutuong1 != null && diutuong1.Ma != null) _ChungTu.MaDoiTuongNghiepVu1 = diutuong1.Ma;
                    if (diutuong2 != null && diutuong2.Ma != null) _ChungTu.MaDoiTuongNghiepVu2 = diutuong2.Ma;
                    // CheckFullInfo throws a CustomException instead of returning false, so a
                    // failed check lands in the catch below, where it is shown and Save returns
                    // false.
                    if (!CheckFullInfo()) return false;
                    _ChungTu.So = txtSo.Text;
                    // A number that starts with a machine-number prefix is also stored without
                    // that prefix. Otherwise both fields hold the same text.
                    if (CommonLib.StartWithSoMay(txtSo.Text)) _ChungTu.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(txtSo.Text);
                    else _ChungTu.SoKhongKemSoMay = txtSo.Text;
                    _ChungTu.Ngay = new NullableDate(dateNgay.DateTime);
                    // These direct Guid casts rely on CheckFullInfo having already required
                    // non-empty Guid values for the customer and warehouse combos.
                    _ChungTu.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;
                    _ChungTu.TenNguoiThucHien = DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID).Ten;
                    // Account IDs come from the default-account configuration and are looked up by
                    // fixed keys.
                    _ChungTu.TaiKhoan1ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_NoTienThuVe");
                    _ChungTu.TaiKhoan2ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("VatDauRa");
                    _ChungTu.TaiKhoan4ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_CoDoanhThu");
                    _ChungTu.ThueSuat1ID = (Guid)cmbThueSuat.EditValue;
                    // The currency is the accounting currency with a rate of 1, which is why
                    // SoTienNT and SoTienQD are given the same total.
                    _ChungTu.TienTeID = ((DoiTuong)DanhMucTienTe.Instance.GetTienHoachToan()).ID;
                    _ChungTu.TyGiaThucTe = 1m;
                    _ChungTu.Kho1ID = (Guid)cmbKho.EditValue;
                    _ChungTu.TrueFalse1 = chkThanhToanQuaThe.Checked;
                    _ChungTu.DienGiai = txtDienGiai.Text.Trim();

                    _ChungTu.SoTienNT = _ChungTu.SoTienQD = (decimal)txtTongSoTien.EditValue;

                    _ChungTu.Value2 = CommonLib.ConvertToDecimal(txtSoTienKhachDua.EditValue);
                    // Value3 is the tendered amount minus the total; for example, 200,000 tendered
                    // on a 150,000 invoice gives 50,000.
                    _ChungTu.Value3 = _ChungTu.Value2 - _ChungTu.SoTienNT;
                    Decimal valueThueSuat = DanhMucThueSuat.Instance.GetByID(_ChungTu.ThueSuat1ID).MucThueSuat;
                    // The total is treated as tax-inclusive and split by the selected rate. With
                    // SoTienQD 110,000 and MucThueSuat 0.1, Value6 is 110,000 / 1.1 = 100,000 and
                    // Value5 is 110,000 × 0.1 / 1.1 = 10,000.
                    _ChungTu.Value6 = _ChungTu.SoTienQD / (1 + valueThueSuat);
                    _ChungTu.Value5 = _ChungTu.SoTienQD * valueThueSuat / (1 + valueThueSuat);

                    // These totals come from the boxes FillTongCong just filled, so their order
                    // relative to FillTongCong matters.
                    _ChungTu.Value13 = (decimal)txtTongGiaBia.EditValue;
                    _ChungTu.Value11 = (decimal)txtTongSoLuong.EditValue;
                    _ChungTu.Value8 = (decimal)txtTongChietKhau.EditValue;

                    // The card label is used only when it is non-empty and is not the not-found
                    // message.
                    if (lblMaThe.Text.Trim() != "" && lblMaThe.Text.Trim() != "Không tìm thấy thẻ thành viên nào có thông tin như trên")
                    {
                        // The card code is the label text with its "Mã thẻ: " prefix removed.
                        String maThe = lblMaThe.Text.Trim().Replace("Mã thẻ: ", "");
                        _ChungTu.MaTheThanhVien = maThe;
                        ThanhVien thanhvien = DanhMucThanhVien.Instance.GetByMaThe(maThe);
                        if (thanhvien != null)
                        {
                            HangThe hangthe = DanhMucHangThe.Instance.GetByID(thanhvien.HangTheID);
                            if (hangthe != null)
                                _ChungTu.SoTienThuong = _ChungTu.SoTienNT * (hangthe.PhanTramCK / 100);
                        }
                    }
                    _ChungTu.GhiSo = true;

                    // Precondition: the invoice always carries its stock-issue document as the
                    // first dependent document; every later step edits that object in place.
                    ChungTu ctXuatKho = _ChungTu.DanhSachChungTuPhuThuoc[0];
                    Kho kho = DanhMucKho.Instance.GetByID(CommonLib.ConvertToGuid(cmbKho.EditValue));
                    // The stock-issue number is generated with the warehouse code followed by
                    // "/XL/" as its prefix.
                    ctXuatKho.So = GenerateSoChungTuFromConfigInCauHinhKhac((DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho")).ID, kho.Ma + "/XL/", 7, true);

                    ctXuatKho.LoaiChungTuID = ((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho")).ID;
                    ctXuatKho.DinhKhoan = false;
                    // This progress window is closed at the end of this block on success. On an
                    // exception, the outer finally closes it instead.
                    BasicForms.FrmProgressBar.StartShowProgress();
                    BasicForms.FrmProgressBar.Status = "Đang tính giá vốn hàng xuất kho";
                    try
                    {
                        foreach (KhoanMucChungTu kmct in ctXuatKho.DanhSachKhoanMuc)
                        {
                            // Only for stores whose name contains one of two fixed texts, each
                            // line's Value4 is recomputed from Value6 with the item's inbound tax
                            // for this warehouse. For example, a Value6 of 55,000 with a returned
                            // rate of 0.1 gives 50,000.
                            if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("VELRIDEX") || DanhMucStore.CurrentStore().Ten.ToUpper().Contains("MINH"))
                            {
                                Decimal valueThueNhap = 0m;
                                valueThueNhap = VatTuHangHoa.CalculateThueNhapKhoByHangHoa(kmct.VatTuHangHoa1ID, (Guid)cmbKho.EditValue);
                                kmct.Value4 = kmct.Value6 / (1 + valueThueNhap);
                            }
                        }
                    }
                    catch (SqlException exc)
                    {
                        // SQL errors are rewrapped as CustomException so the outer handlers can
                        // see a duplicate-number type. Other non-custom errors keep only their
                        // message.
                        throw new CustomException(CustomException.GetSqlExceptionMessage(exc));
                    }
                    catch (Exception exc)
                    {
                        if (exc is CustomException) throw exc; else throw new Exception(exc.Message);
                    }
                    BasicForms.FrmProgressBar.FinishShowProgress();
                    // The stock-issue document takes its date, party, currency, card flag and
                    // warehouse from the invoice. This keeps the two posted documents consistent.
                    if (diutuong1 != null && diutuong1.Ma != null) ctXuatKho.MaDoiTuongNghiepVu1 = diutuong1.Ma;
                    if (diutuong2 != null && diutuong2.Ma != null) ctXuatKho.MaDoiTuongNghiepVu2 = diutuong2.Ma;
                    ctXuatKho.Ngay = _ChungTu.Ngay;
                    ctXuatKho.SoChungTuGoc = txtSo.Text;
                    ctXuatKho.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;
                    ctXuatKho.TenNguoiThucHien = cmbDoiTuong.Text;
                    ctXuatKho.DienGiai = "Xuất kho bán lẻ";
                    ctXuatKho.TaiKhoan1ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_NoGiaVon");
                    ctXuatKho.TaiKhoan2ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_CoXuatKho");
                    ctXuatKho.TienTeID = _ChungTu.TienTeID;
                    ctXuatKho.TyGiaThucTe = _ChungTu.TyGiaThucTe;
                    ctXuatKho.TrueFalse1 = chkThanhToanQuaThe.Checked;
                    ctXuatKho.Kho1ID = (Guid)cmbKho.EditValue;

                    // The issue type is always the built-in record.
                    DangXuat dangXuat = (DangXuat)DanhMucDangXuat.Instance.GetByProperty("IsBuildInRecord", true);
                    ctXuatKho.DangXuatID = dangXuat.ID;

                    if (CommonLib.StartWithSoMay(ctXuatKho.So)) ctXuatKho.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(ctXuatKho.So);
                    else ctXuatKho.SoKhongKemSoMay = ctXuatKho.So;

                    // The stock-issue amount is rebuilt from zero as the sum of Value3 over lines
                    // whose cell holds a decimal, so DBNull cells are skipped. Lines of 30,000,
                    // DBNull and 20,000 give 50,000.
                    ctXuatKho.SoTienNT = 0;

                    foreach (KhoanMucChungTu kmct in ctXuatKho.DanhSachKhoanMuc)
                    {
                        if (kmct.DataRow["Value3"] is decimal)
                            ctXuatKho.SoTienNT += kmct.Value3;
                    }

                    ctXuatKho.SoTienQD = ctXuatKho.SoTienNT;

                    #region "Xử lý riêng cho Valrarel"
                    // For a store whose name contains one specific text, the tax rate, tax amount,
                    // Value1, Value13 and description are copied from the invoice. This replaces
                    // the fixed description set above.
                    Store store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                    if (store.Ten.ToUpper().Contains("VALRAREL"))
                    {
                        ctXuatKho.ThueSuat1ID = _ChungTu.ThueSuat1ID;
                        ctXuatKho.Value5 = _ChungTu.Value5;
                        ctXuatKho.Value1 = _ChungTu.Value1;
                        ctXuatKho.Value13 = _ChungTu.Value13;
                        ctXuatKho.DienGiai = _ChungTu.DienGiai;
                    }
                    #endregion

                    try
                    {
                        // Each stock-issue line takes the grid row index of the row with the same
                        // item ID as its order, so lines follow the grid's current sorting. If one
                        // item appears on two grid rows, the later index wins. Any error here is
                        // ignored, and the save continues.
                        for (int i = 0; i < (customGridKhoanMuc.gridViewKhoanMuc).DataRowCount; i++)
                        {
                            DataRow dataRow = customGridKhoanMuc.gridViewKhoanMuc.GetDataRow(i);
                            foreach (KhoanMucChungTu kmct in ctXuatKho.DanhSachKhoanMuc)
                            {
                                if (kmct.VatTuHangHoa1ID == (Guid)dataRow["VatTuHangHoa1ID"] && kmct.ThuTuKhoanMucTrongChungTu != i)
                                    kmct.ThuTuKhoanMucTrongChungTu = i;
                            }
                        }
                    }
                    catch (Exception) { }

                    FrmProgressBar.StartShowProgress("Đang lưu");
                    // A new document is inserted and posted; a modified one is updated and posted.
                    // In the new case, a points record is added only when the card combo shows
                    // text, and a failure there does not stop the save.
                    if (this._EditState == EditState.CreatingNew)
                    {
                        _ChungTu.InsertAndGhiSo();
                        try
                        {
                            Guid theThanhVien = CommonLib.ConvertToGuid(cmbTheThanhVien.EditValue);
                            if (cmbTheThanhVien.Text.Trim() != "")
                                TheoDoiDiemLib.InsertToDB(CommonLib.ConvertToGuid(cmbTheThanhVien.EditValue),
                                    _ChungTu.ChungTuID, _ChungTu.So, _ChungTu.SoTienNT, _PhanTramCK, 0, 0);
                        }
                        catch (Exception exc) { }
                    }
                    else if (this._EditState == EditState.Modifying)
                    {
                        // For an edited invoice, the points record is inserted if none exists for
                        // this ChungTuID. If one exists, it is deleted when the card was cleared,
                        // or updated with the new card, number, total, discount percentage and
                        // date.
                        _ChungTu.UpdateAndGhiSo();

                        bool exist = TheoDoiDiemLib.CheckExistChungTuInDB(_ChungTu.ChungTuID);

                        if (!exist)
                        {
                            try
                            {
                                Guid theThanhVien = CommonLib.ConvertToGuid(cmbTheThanhVien.EditValue);
                                if (cmbTheThanhVien.Text.Trim() != "")
                                    TheoDoiDiemLib.InsertToDB(CommonLib.ConvertToGuid(cmbTheThanhVien.EditValue),
                                        _ChungTu.ChungTuID, _ChungTu.So, _ChungTu.SoTienNT, _PhanTramCK, 0, 0);
                            }
                            catch (Exception exc) { }
                        }
                        else
                        {
                            if (CommonLib.ConvertToGuid(cmbTheThanhVien.EditValue) == Guid.Empty)
                            {
                                TheoDoiDiemLib.DeleteToDBByChungTuID(_ChungTu.ChungTuID);
                            }
                            else
                            {
                                TheoDoiDiemLib.UpdateToDBByChungTuID(CommonLib.ConvertToGuid(cmbTheThanhVien.EditValue),
                                    _ChungTu.ChungTuID, _ChungTu.So, _ChungTu.SoTienNT, _PhanTramCK, 0, 0, _ChungTu.Ngay.Date);
                            }
                        }
                    }
                    // The Saved state is set only after the database writes succeed, so any
                    // exception above leaves the form in its previous state.
                    SetEditState(EditState.Saved);
                    return true;
                }
                catch (Exception exc)
                {
                    // A duplicate-number error (ExceptionType.EXISTING) is handled by changing
                    // whichever number the message names and calling Save again. If the message
                    // names the invoice number, a date-and-time based number replaces it. If it
                    // names the stock-issue number, that number is incremented by 1. This call
                    // returns the retry's result. A message naming neither number is reported.
                    if (exc is CustomException && (exc as CustomException).ExceptionType == ExceptionType.SoChungTuDaCo)
                    {
                        ChungTu ctXuatKho = _ChungTu.DanhSachChungTuPhuThuoc[0];
                        String sophieu = CommonLib.TaoTienToSoPhieuTheoChuan("BL");
                        if (exc.Message.Contains(txtSo.Text))
                            txtSo.Text = CommonLib.GetSoChungTuMacDinhByYearMonthDayHourMinuteSecond(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, "BL", "ChungTu",
                                "So");
                        else if (exc.Message.Contains(ctXuatKho.So))
                        {
                            if (_ChungTu.DanhSachChungTuPhuThuoc.Count >= 1)
                            {
                                ctXuatKho.So = CommonLib.TangSoChungTuTuDong(ctXuatKho.So, 1);
                            }
                        }
                        else
                        {
                            FrmExceptionNotifier.ShowAndLog(exc);
                            return false;
                        }
                        // The retry runs the whole Save again, including validation and its own
                        // finally block. The recursion continues as long as duplicate errors keep
                        // naming one of the two numbers.
                        return Save();
                    }
                    else
                        FrmExceptionNotifier.ShowAndLog(exc);
                    return false;
                }
            }
            catch (SqlException exc) { throw new CustomException(CustomException.GetSqlExceptionMessage(exc)); }
            catch (Exception exc) { if (exc is CustomException) throw exc; else throw new Exception(exc.Message); }
            finally
            {
                // Runs on every exit, including the early returns, so the progress window opened
                // during the save is always asked to close.
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Prints through the receipt report only for a document that has been saved (non-empty
        /// ChungTuID). Otherwise it does nothing.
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
            catch (SqlException exc) { throw new CustomException(CustomException.GetSqlExceptionMessage(exc)); }
            catch (Exception exc) { if (exc is CustomException) throw exc; else throw new Exception(exc.Message); }
        }

        /// <summary>
        /// Same guard as the receipt print, but uses the A4 layout; btnPrint_Click chooses between
        /// the two.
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
            catch (SqlException exc) { throw new CustomException(CustomException.GetSqlExceptionMessage(exc)); }
            catch (Exception exc) { if (exc is CustomException) throw exc; else throw new Exception(exc.Message); }
        }

        /// <summary>
        /// Prints the generic document layout only when _ChungTu exists and has a ChungTuID.
        /// </summary>
        protected void Print()
        {
            try
            {
                int n = 0;
                n = (int)_ChungTu.SoTienNT / 200000;

                if (_ChungTu != null && _ChungTu.ChungTuID != Guid.Empty)
                {
                    _ChungTu.PrintChungTu();
                }
            }
            catch (SqlException exc) { throw new CustomException(CustomException.GetSqlExceptionMessage(exc)); }
            catch (Exception exc) { if (exc is CustomException) throw exc; else throw new Exception(exc.Message); }
        }

        /// <summary>
        /// Unlike the other print methods, this calls the document without checking that it exists
        /// or has been saved. The flag is passed straight through.
        /// </summary>
        protected void PrintForeignLanguage(bool isQuaReport)
        {
            try
            {
                _ChungTu.PrintHĐBL_ForeignLanguge(isQuaReport);
            }
            catch (SqlException exc) { throw new CustomException(CustomException.GetSqlExceptionMessage(exc)); }
            catch (Exception exc) { if (exc is CustomException) throw exc; else throw new Exception(exc.Message); }
        }


        /// <summary>
        /// Recomputes the amount, list-price and quantity totals from the grid source and the
        /// stock-issue lines, and writes them to the total boxes. Errors are shown and logged, not
        /// thrown, so Save continues with whatever values the boxes already hold.
        /// </summary>
        private void FillTongCong()
        {
            try
            {
                // When _PreventFillTongCong is set, the boxes keep their current values.
                if (_PreventFillTongCong) return;
                decimal ttgb = 0;
                decimal tl = 0;
                decimal tgtt = 0;
                decimal ck = 0;
                decimal tien = 0;
                decimal tgnk = 0;

                // With no data source or no rows, the sums stay 0, but quantity and discount below
                // are still rewritten.
                if (_GridDataSouce != null && _GridDataSouce.Rows.Count > 0)
                {
                    try
                    {
                        // The amount is the sum of Value1 × Value6 per row. If any row holds
                        // DBNull in either column, Field<decimal> throws, and the fallback sums
                        // the non-null Value7 column instead.
                        tien = _GridDataSouce.AsEnumerable().Sum(r => (r.Field<decimal>("Value1")) *
                          ((r.Field<decimal>("Value6"))));
                    }
                    catch (Exception exc)
                    {
                        tien = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value7)", "Value7 IS NOT NULL"));
                    }

                    try
                    {
                        // The list-price total is the sum of Value1 × Value12, with the same
                        // fallback to the non-null sum of Value13.
                        tgtt = _GridDataSouce.AsEnumerable().Sum(r => (r.Field<decimal>("Value1")) *
                             ((r.Field<decimal>("Value12"))));
                    }
                    catch (Exception ex)
                    {
                        tgtt = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value13)", "Value13 IS NOT NULL"));
                    }


                    tl = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value5)", "Value5 IS NOT NULL"));
                    tgnk = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value5)", "Value5 IS NOT NULL"));
                }

                if (!cmbThueSuat.Enabled)
                {
                    ttgb = tgnk;
                }
                else if (cmbThueSuat.EditValue is Guid && ((Guid)cmbThueSuat.EditValue) != Guid.Empty)
                {
                    decimal s_tienthue = DanhMucThueSuat.Instance.GetByID((Guid)cmbThueSuat.EditValue).MucThueSuat;
                    if (s_tienthue > 0)
                        ttgb = tien * s_tienthue;
                }

                txtTongGiaBia.EditValue = tgtt;
                txtTongSoTien.EditValue = tien;
                // Quantity comes from the stock-issue document's lines, summing Value1 over rows
                // with an item ID, not from the grid source.
                txtTongSoLuong.EditValue = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Compute("SUM (Value1)", "VatTuHangHoa1ID IS NOT NULL");

                // The discount box is overwritten with list total minus amount only when the two
                // differ after rounding to whole units. A box value of 5,000.4 against a computed
                // 5,000.2 both round to 5,000, so the box keeps its value.
                if (Math.Round((decimal)txtTongChietKhau.EditValue, 0) != Math.Round((tgtt - tien), 0))
                {
                    txtTongChietKhau.EditValue = tgtt - tien;
                }
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }

        }

        /// <summary>
        /// Never returns false. Each failed rule moves focus to the offending control and throws a
        /// GeneralUserError CustomException, and the rules are checked in order, so only the first
        /// failure is reported.
        /// </summary>
        protected bool CheckFullInfo()
        {
            decimal tongchietkhau = 0;
            decimal tonggiabia = 0;
            // Empty or null totals count as 0, so with both empty the discount-versus-list-price
            // rule passes.
            if (txtTongChietKhau.EditValue != null && txtTongChietKhau.EditValue.ToString().Trim() != "")
                tongchietkhau = Convert.ToDecimal(txtTongChietKhau.EditValue.ToString().Trim());
            if (txtTongGiaBia.EditValue != null && txtTongGiaBia.EditValue.ToString().Trim() != "")
                tonggiabia = Convert.ToDecimal(txtTongGiaBia.EditValue.ToString().Trim());
            if (tongchietkhau > tonggiabia)
            {
                txtTongChietKhau.Focus();
                throw new CustomException("Tiền Chiết khấu không được nhiều hơn Tổng tiền giá bán lẻ", ExceptionType.GeneralUserError);
            }

            if (txtSo.Text == "")
            {
                txtSo.Focus();
                throw new CustomException("Hãy nhập số", ExceptionType.GeneralUserError);
            }

            if (dateNgay.Text == "")
            {
                dateNgay.Focus();
                throw new CustomException("Hãy nhập ngày", ExceptionType.GeneralUserError);
            }

            // The customer and warehouse must both be non-empty Guids; any other value type fails
            // the check.
            if (!(cmbDoiTuong.EditValue is Guid) || !((Guid)cmbDoiTuong.EditValue != Guid.Empty))
            {
                cmbDoiTuong.Focus();
                throw new CustomException("Hãy chọn khách hàng", ExceptionType.GeneralUserError);
            }

            if (!(cmbKho.EditValue is Guid) || !((Guid)cmbKho.EditValue != Guid.Empty))
            {
                cmbKho.Focus();
                throw new CustomException("Hãy chọn kho xuất hàng", ExceptionType.GeneralUserError);
            }

            // When the tax combo is disabled, validation also sets it to the rate whose Ma is
            // "V00". Save then reads that rate, so this side effect must stay before Save's
            // assignments.
            if (cmbThueSuat.Enabled)
            {
                if (cmbThueSuat.EditValue == null || (Guid)cmbThueSuat.EditValue == Guid.Empty)
                {
                    cmbThueSuat.Focus();
                    throw new CustomException("Hãy chọn thuế suất", ExceptionType.GeneralUserError);
                }
            }
            else
                cmbThueSuat.EditValue = ((DoiTuong)DanhMucThueSuat.Instance.GetByProperty("Ma", "V00")).ID;

            // A save is refused when the stock-issue document has no lines or when the total
            // quantity box is 0.
            if (this._ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.Count == 0 ||
                (decimal)txtTongSoLuong.EditValue == 0)
            {
                this.cmbMaHang.Focus();
                throw new CustomException("Hãy chọn mặt hàng cho hóa đơn", ExceptionType.GeneralUserError);
            }

            return true;
        }

        /// <summary>
        /// Hàm này kiểm tra xem có bị xuất hàng âm hay không
        /// </summary>
        protected bool CheckXuatHangAm()
        {
            // The warehouse is checked before the configuration switch, so even when negative
            // stock is allowed, a missing warehouse throws.
            if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
            {
                throw new CustomException("Phải chọn kho trước khi bán hàng.");
            }

            // When configuration allows negative stock, it returns true without touching the
            // database.
            if (Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.DuocPhep)
            {
                return true;
            }

            // The connection is closed in the finally block on every path.
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();
                //Mình sẽ chỉ cần kiểm tra chứng từ xuất.
                ChungTu ctXuatKho = this._ChungTu.DanhSachChungTuPhuThuoc[0];
                ThoiDiemKhoaSo thoiDiemKhoaSoGanNhat = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(dateNgay.DateTime);
                foreach (KhoanMucChungTu kmct in ctXuatKho.DanhSachKhoanMuc)
                {
                    // Stock for each line is computed for this warehouse and item up to one second
                    // before the form's date and time. The line quantity Value1 is then compared
                    // against it.
                    TonKho tk = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(cmd, dateNgay.DateTime.AddSeconds(-1), (Guid)cmbKho.EditValue, kmct.VatTuHangHoa1ID);
                    // For example, a stock of 3 against a line quantity of 5 throws a user error
                    // naming the item; the first short line stops the loop.
                    if (tk.SoLuong < kmct.Value1) throw new CustomException(String.Format("Không đủ hàng {0} để xuất", DanhMucVatTuHangHoa.Instance.GetByID(kmct.VatTuHangHoa1ID).Ten), ExceptionType.GeneralUserError);
                }
            }
            catch (SqlException exc) { throw new CustomException(CustomException.GetSqlExceptionMessage(exc)); }
            catch (Exception exc) { if (exc is CustomException) throw exc; else throw new Exception(exc.Message); }
            finally
            {
                conn.Close();
            }

            return true;
        }
        #endregion

        #region "Events"
        /// <summary>
        /// Each button handler wraps its action so that any exception is shown and logged instead
        /// of reaching the message loop; a false return from Save is ignored here.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                Save();
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        private void btnSaveAndPrint_Click(object sender, EventArgs e)
        {
            try
            {
                SaveAndPrint();
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        /// <summary>
        /// Stores whose name contains one fixed text print the A4 layout; all others print the
        /// receipt layout.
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
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        private void btnSavePrintForeign_Click(object sender, EventArgs e)
        {
            try
            {
                SaveAndPrintForeignLanguage();
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        private void btnCreateNew_Click(object sender, EventArgs e)
        {
            try
            {
                Reset();
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        /// <summary>
        /// Closes the form directly, with no save prompt or error handling in this handler.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                Edit();
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }
        #endregion

    }
}
