/*
 * Saves a retail sales invoice from this edit form and prints it. Save runs CheckXuatHangAm,
 * FillTongCong and CheckFullInfo, then copies the form values onto the shared _ChungTu and onto
 * its first dependent voucher, a stock-issue slip that holds the sold lines. It computes an issue
 * cost for each line and then calls InsertAndGhiSo or UpdateAndGhiSo according to _EditState. A
 * document-number clash renumbers and calls Save again. Button handlers and the closing handler
 * route into these methods and show any exception; closing may also ask for a password, offer to
 * post, or log an unsaved invoice.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BasicForms;
using System.Data.SqlClient;
using System.Data;
using Lists;
using ListForms;
using Vouchers;
using DevExpress.XtraEditors.Repository;
using CustomSecurity;
using CustomControls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GeneralLibs;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Controls;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_HoiChoSG : FrmBase
    {
        #region Sự kiện màn hình
        /// <summary>
        /// Returns true once the invoice is inserted or updated and the state set to Saved, and
        /// false when a check fails and the user has been told. Exceptions raised before the inner
        /// try (stock check, totals, payment check) leave this method to the caller. Exceptions
        /// raised inside it are shown here, so callers must handle both outcomes.
        /// </summary>
        public bool Save()
        {
            // The amount given is read before the totals are recomputed. It is written back after
            // them and again in finally, so the cashier's typed value survives the save, including
            // a failed one.
            decimal soTienKhachDua = GeneralLibs.CommonLib.ConvertToDecimal(txtSoTienKhachDua.EditValue);
            try
            {
                btnSave.Focus();

                //Kiểm tra có xuất hàng âm không
                CheckXuatHangAm();

                // A cleared _AllowSave blocks only this attempt: it is set back to true so the
                // next save goes ahead, and focus returns to the item code box.
                if (!_AllowSave)
                {
                    _AllowSave = true;
                    cmbMaHang.Focus();
                    return false;
                }

                // Totals must be current before the payment check and before the totals boxes are
                // copied onto the invoice below.
                FillTongCong();

                txtSoTienKhachDua.EditValue = soTienKhachDua;

                // Under the setting that forbids saving when the customer pays too little,
                // CheckTienThuaThieu decides whether the amount given covers the total. If it does
                // not, the cashier is sent back to the amount field.
                if (GeneralLibs.Config.DuocLuuHDBLKhiKhahDuaThieuTien == GeneralLibs.DuocLuuHDBLKhiKhahDuaThieuTienHayKhong.KhongDuocPhep && !CheckTienThuaThieu())
                {
                    MessageBox.Show("Tiền khách đưa chưa đủ.\nCần thu thêm tiền.");
                    txtSoTienKhachDua.SelectAll();
                    txtSoTienKhachDua.Focus();
                    return false;
                }

                DoiTuongNghiepVu dt1, dt2;
                try
                {
                    // Both parties are looked up here so their codes can be copied onto the
                    // invoice now and onto the stock-issue slip later. A party or code that is
                    // null leaves the existing code in place.
                    dt1 = DanhMucDoiTuongNghiepVu.Instance.GetByID(CommonLib.ConvertToGuid(cmbDoiTuong.EditValue));
                    dt2 = DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu2ID);
                    if (dt1 != null && dt1.Ma != null)
                        _ChungTu.MaDoiTuongNghiepVu1 = dt1.Ma;
                    if (dt2 != null && dt2.Ma != null)
                        _ChungTu.MaDoiTuongNghiepVu2 = dt2.Ma;
                    ChungTu dataRow;
                    // CheckFullInfo throws on the first missing or invalid field, so the inner
                    // catch shows that message and Save returns false.
                    if (!CheckFullInfo())
                        return false;

                    _ChungTu.So = txtSo.Text;

                    // When the number begins with a machine prefix, that prefix is cut off for
                    // SoKhongKemSoMay; otherwise the full number is kept.
                    if (CommonLib.StartWithSoMay(txtSo.Text))
                        _ChungTu.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(txtSo.Text);
                    else
                        _ChungTu.SoKhongKemSoMay = txtSo.Text;

                    _ChungTu.Ngay = new NullableDate(dateNgay.DateTime);
                    _ChungTu.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;
                    _ChungTu.TenNguoiThucHien = DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID).Ten;
                    // Each account ID is read from the default-account configuration by its key,
                    // and the casts require every key to be configured.
                    _ChungTu.TaiKhoan1ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_NoTienThuVe");
                    _ChungTu.TaiKhoan2ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("VatDauRa");
                    _ChungTu.TaiKhoan4ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_CoDoanhThu");
                    _ChungTu.ThueSuat1ID = (Guid)cmbThueSuat.EditValue;
                    // The accounting currency is used with an exchange rate of 1, so SoTienNT and
                    // SoTienQD hold the same total.
                    _ChungTu.TienTeID = DanhMucTienTe.Instance.GetTienHoachToan().ID;
                    _ChungTu.TyGiaThucTe = 1;
                    _ChungTu.Kho1ID = (Guid)cmbKho.EditValue;
                    _ChungTu.TrueFalse1 = chkThanhToanQuaThe.Checked;
                    _ChungTu.SoTienNT = _ChungTu.SoTienQD = (decimal)txtTongSoTien.EditValue;
                    // Value2 holds the amount given and Value3 the change: 200,000 given on a
                    // total of 110,000 leaves 90,000. An underpayment that configuration allows
                    // gives a negative value.
                    _ChungTu.Value2 = GeneralLibs.CommonLib.ConvertToDecimal(txtSoTienKhachDua.EditValue);
                    _ChungTu.SoTienTruTichLuy = GeneralLibs.CommonLib.ConvertToDecimal(txtTienTruThuong.EditValue);
                    _ChungTu.Value3 = _ChungTu.Value2 - _ChungTu.SoTienNT;
                    // The tax-inclusive total is split by the rate. At rate 0.1 and total 110,000,
                    // Value6 is 110,000 / 1.1 = 100,000 before tax, and Value5 is 110,000 × 0.1 /
                    // 1.1 = 10,000 tax.
                    decimal thueSuat = DanhMucThueSuat.Instance.GetByID(_ChungTu.ThueSuat1ID).MucThueSuat;
                    _ChungTu.Value6 = _ChungTu.SoTienQD / (thueSuat + 1);
                    _ChungTu.Value5 = _ChungTu.SoTienQD * thueSuat / (thueSuat + 1);
                    // Value13, Value11 and Value8 take the list-price total, total quantity and
                    // discount from the totals boxes that FillTongCong just filled.
                    _ChungTu.Value13 = (decimal)txtTongGiaBia.EditValue;
                    _ChungTu.Value11 = (decimal)txtTongSoLuong.EditValue;
                    _ChungTu.Value8 = (decimal)txtTongChietKhau.EditValue;
                    // The card number is taken from the label only when the label shows a found
                    // card, by stripping the "Mã thẻ: " prefix from its text.
                    if (this.lblMaThe.Text.Trim() != "" && lblMaThe.Text.Trim() != "Không tìm thấy thẻ thành viên nào có thông tin như trên")
                    {
                        string temp = lblMaThe.Text.Trim().Replace("Mã thẻ: ", "");
                        _ChungTu.MaTheThanhVien = temp;
                    }
                    // The closing handler reads GhiSo to decide whether to log the invoice as left
                    // unsaved.
                    _ChungTu.GhiSo = true;

                    // The first dependent voucher is the stock-issue slip. It is typed as
                    // PhieuXuatKho and carries no journal entry of its own.
                    dataRow = _ChungTu.DanhSachChungTuPhuThuoc[0];
                    dataRow.LoaiChungTuID = ((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho")).ID;
                    dataRow.DinhKhoan = false;
                    FrmProgressBar.StartShowProgress();
                    FrmProgressBar.Status = "Đang tính giá vốn hàng xuất kho";
                    try
                    {
                        // Each line's issue cost, Value2, is computed from the item, warehouse,
                        // invoice date and quantity (Value1). For stores whose name contains
                        // certain text, Value4 is also set to the line's Value6 divided by one
                        // plus the item's import tax rate, so 105,000 at a rate of 0.05 gives
                        // 100,000.
                        foreach (KhoanMucChungTu v in dataRow.DanhSachKhoanMuc)
                        {
                            v.Value2 = VatTuHangHoa.CalculateGiaXuatKho(v.VatTuHangHoa1ID, (Guid)cmbKho.EditValue, dateNgay.DateTime, v.Value1);

                            if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("VELRIDEX") || DanhMucStore.CurrentStore().Ten.ToUpper().Contains("MINH"))
                            {
                                decimal thueSuatNhap = 0;
                                thueSuatNhap = VatTuHangHoa.CalculateThueNhapKhoByHangHoa(v.VatTuHangHoa1ID, (Guid)cmbKho.EditValue);
                                v.Value4 = v.Value6 / (thueSuatNhap + 1);
                            }
                        }
                    }
                    catch (SqlException exp)
                    {
                        // SQL errors are rewrapped as a CustomException with a readable message,
                        // and other errors keep only their message. Because these exceptions land
                        // in the inner catch of Save, the progress window left open here is closed
                        // by the outer finally.
                        throw new CustomException(CustomException.GetSqlExceptionMessage(exp));
                    }
                    catch (Exception exp)
                    {
                        if (exp is CustomException)
                            throw exp;
                        throw new Exception(exp.Message);
                    }
                    FrmProgressBar.FinishShowProgress();
                    // The party codes found at the start are copied to the slip as well.
                    if (dt1 != null && dt1.Ma != null)
                        dataRow.MaDoiTuongNghiepVu1 = dt1.Ma;
                    if (dt2 != null && dt2.Ma != null)
                        dataRow.MaDoiTuongNghiepVu2 = dt2.Ma;
                    // The slip shares the invoice date and keeps the invoice number as its source
                    // document number. Its debit and credit accounts come from the cost-of-goods
                    // and stock-issue configuration keys.
                    dataRow.Ngay = _ChungTu.Ngay;
                    dataRow.SoChungTuGoc = txtSo.Text;
                    dataRow.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;
                    dataRow.TenNguoiThucHien = cmbDoiTuong.Text;
                    dataRow.DienGiai = "Xuất kho bán lẻ";
                    dataRow.TaiKhoan1ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_NoGiaVon");
                    dataRow.TaiKhoan2ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_CoXuatKho");
                    dataRow.TienTeID = _ChungTu.TienTeID;
                    dataRow.TyGiaThucTe = _ChungTu.TyGiaThucTe;
                    dataRow.TrueFalse1 = chkThanhToanQuaThe.Checked;
                    dataRow.Kho1ID = (Guid)cmbKho.EditValue;
                    // The issue method is the record flagged IsBuildInRecord in that list.
                    dataRow.DangXuatID = ((DoiTuong)DanhMucDangXuat.Instance.GetByProperty("IsBuildInRecord", true)).ID;
                    // The same machine-prefix rule is applied to the slip's own number.
                    if (CommonLib.StartWithSoMay(dataRow.So))
                        dataRow.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(dataRow.So);
                    else
                        dataRow.SoKhongKemSoMay = dataRow.So;

                    // The slip amount is the sum of line Value3, skipping lines where Value3 is
                    // not a decimal, such as DBNull. Lines of 50,000, null and 30,000 give 80,000.
                    dataRow.SoTienNT = 0;
                    foreach (KhoanMucChungTu v in dataRow.DanhSachKhoanMuc)
                    {
                        if (v.DataRow["Value3"] is decimal)
                            dataRow.SoTienNT += v.Value3;
                    }
                    dataRow.SoTienQD = dataRow.SoTienNT;

                    // For a store whose name contains certain text, the slip also copies the
                    // invoice's tax rate, tax amount, Value1, Value13 and description, replacing
                    // "Xuất kho bán lẻ".
                    Store s = DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);
                    if (s.Ten.ToUpper().Contains("VALRAREL"))
                    {
                        dataRow.ThueSuat1ID = _ChungTu.ThueSuat1ID;
                        dataRow.Value5 = _ChungTu.Value5;
                        dataRow.Value1 = _ChungTu.Value1;
                        dataRow.Value13 = _ChungTu.Value13;
                        dataRow.DienGiai = _ChungTu.DienGiai;
                    }
                    try
                    {
                        // Slip line order is rewritten to follow grid row order: each slip line
                        // whose item appears in grid row j gets position j. If one item sits on
                        // several rows, all its lines end with the last such row's index. Any
                        // error in this pass is ignored and saving continues.
                        for (int j = 0; j < customGridKhoanMuc.gridViewKhoanMuc.DataRowCount; j++)
                        {
                            DataRow r = customGridKhoanMuc.gridViewKhoanMuc.GetDataRow(j);
                            foreach (KhoanMucChungTu k in dataRow.DanhSachKhoanMuc)
                            {
                                if (k.VatTuHangHoa1ID == (Guid)r["VatTuHangHoa1ID"] && k.ThuTuKhoanMucTrongChungTu != j)
                                    k.ThuTuKhoanMucTrongChungTu = j;
                            }
                        }
                    }
                    catch (Exception exp)
                    {
                    }

                    // A new invoice is inserted and a modified one updated, both with posting. In
                    // any other state neither runs, yet the state still becomes Saved and true is
                    // returned.
                    FrmProgressBar.StartShowProgress("Đang lưu");
                    if (_EditState == EditState.CreatingNew)
                        _ChungTu.InsertAndGhiSo();
                    else if (_EditState == EditState.Modifying)
                        _ChungTu.UpdateAndGhiSo();
                    SetEditState(GeneralLibs.EditState.Saved);
                    return true;
                }
                catch (Exception exp)
                {
                    // An Error-type CustomException is handled as a clash of document numbers. If
                    // the message contains the invoice number, a new time-based number is
                    // generated. If it contains the issue number, that number is increased by 1.
                    // The save is then run again recursively. If it contains neither, the error is
                    // shown and logged.
                    if ((exp is CustomException) && (exp as CustomException).ExceptionType == GeneralLibs.ExceptionType.SoChungTuDaCo)
                    {
                        ChungTu dataRow = _ChungTu.DanhSachChungTuPhuThuoc[0];
                        string soMoi = CommonLib.TaoTienToSoPhieuTheoChuan("BL");
                        // The invoice number is matched first. Its replacement comes from
                        // GetSoChungTuMacDinhByYearMonthDayHourMinuteSecond for type HoaDonBanLe
                        // with prefix BL, checked against column So of table ChungTu.
                        if (exp.Message.Contains(txtSo.Text))
                            txtSo.Text = CommonLib.GetSoChungTuMacDinhByYearMonthDayHourMinuteSecond(((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe")).ID, "BL", "ChungTu", "So");
                        else if (exp.Message.Contains(dataRow.So))
                        {
                            if (_ChungTu.DanhSachChungTuPhuThuoc.Count >= 1)
                                dataRow.So = CommonLib.TangSoChungTuTuDong(dataRow.So, 1);
                        }
                        else
                        {
                            // A clash whose message names neither number cannot be resolved by
                            // renumbering, so it ends the save.
                            FrmExceptionNotifier.ShowAndLog(exp);
                            return false;
                        }
                        // The retry reruns every step, including validation, cost calculation and
                        // this handler. Repeated clashes keep renumbering until a save succeeds or
                        // another error occurs, and the retry's result becomes this call's result.
                        return this.Save();
                    }
                    else
                        FrmExceptionNotifier.ShowAndLog(exp);
                    // Any other failure returns false.
                    return false;
                }
            }
            catch (SqlException exp)
            {
                // Only exceptions thrown before the inner try reach here. CustomException is
                // rethrown as it is, SQL errors get a readable message, and other errors keep just
                // their message.
                throw new CustomException(CustomException.GetSqlExceptionMessage(exp));
            }
            catch (Exception exp)
            {
                if (exp is CustomException)
                    throw exp;
                throw new Exception(exp.Message);
            }
            finally
            {
                // Finally runs on every exit, including after a recursive retry returns, so each
                // level closes the progress window and restores the amount given.
                FrmProgressBar.FinishShowProgress();
                txtSoTienKhachDua.EditValue = soTienKhachDua;
            }
        }
        
        /// <summary>
        /// Prints through the report only once the invoice has an ID, so an invoice that was never
        /// saved prints nothing.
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
            catch (SqlException exp)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exp));
            }
            catch (Exception exp)
            {
                if (exp is CustomException)
                    throw exp;
                throw new Exception(exp.Message);
            }
        }

        /// <summary>
        /// This A4 layout is chosen by btnPrint for stores whose name contains certain text, under
        /// the same saved-invoice guard.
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
            catch (SqlException exp)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exp));
            }
            catch (Exception exp)
            {
                if (exp is CustomException)
                    throw exp;
                throw new Exception(exp.Message);
            }
        }

        /// <summary>
        /// Prints the voucher through PrintChungTu, only when it has an ID.
        /// </summary>
        protected void Print()
        {
            try
            {
                int SoDongTrangChuaVAT = 0;
                SoDongTrangChuaVAT = (int)_ChungTu.SoTienNT / 200000;

                if (_ChungTu != null && _ChungTu.ChungTuID != Guid.Empty)
                {
                    _ChungTu.PrintChungTu();
                }
            }
            catch (SqlException exp)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exp));
            }
            catch (Exception exp)
            {
                if (exp is CustomException)
                    throw exp;
                throw new Exception(exp.Message);
            }
        }

        /// <summary>
        /// The flag passes straight to the foreign-language print; unlike the other print methods
        /// there is no saved-invoice guard here.
        /// </summary>
        protected void PrintForeignLanguage(bool isQuaReport)
        {
            try
            {
                _ChungTu.PrintHĐBL_ForeignLanguge(isQuaReport);
            }
            catch (SqlException exp)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exp));
            }
            catch (Exception exp)
            {
                if (exp is CustomException)
                    throw exp;
                throw new Exception(exp.Message);
            }
        }
        #endregion

        /// <summary>
        /// Recomputes the totals boxes from the grid source and refreshes the loyalty display.
        /// Errors are shown rather than thrown, so Save continues with whatever values the boxes
        /// then hold. While _PreventFillTongCong is set, nothing is recomputed.
        /// </summary>
        private void FillTongCong()
        {
            try
            {
                if (_PreventFillTongCong)
                    return;
                decimal tongTien = 0;
                decimal thueSuat = 0;
                decimal tongTienHang = 0;
                decimal tongGiaBia = 0;
                decimal tongTienVAT = 0;
                if (_GridDataSouce != null && _GridDataSouce.Rows.Count > 0)
                {
                    try
                    {
                        // The goods total is the sum of quantity Value1 × price Value6, so rows of
                        // 2 × 50,000 and 1 × 30,000 give 130,000. A null in either column makes
                        // Field<decimal> throw, and the sum of stored line amounts Value7 is used
                        // instead.
                        tongTienHang = _GridDataSouce.AsEnumerable().Sum(r => r.Field<decimal>("Value1") * r.Field<decimal>("Value6"));
                    }
                    catch (Exception exca)
                    {
                        tongTienHang = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value7)", "Value7 IS NOT NULL"));
                    }
                    try
                    {
                        // The list-price total uses Value12 in the same way, falling back to
                        // summed Value13; when every Value13 is null the total is 0.
                        tongGiaBia = _GridDataSouce.AsEnumerable().Sum(r => r.Field<decimal>("Value1") * r.Field<decimal>("Value12"));
                    }
                    catch (Exception exca)
                    {
                        object tongValue13 = _GridDataSouce.Compute("SUM(Value13)", "Value13 IS NOT NULL");
                        tongGiaBia = tongValue13 is DBNull ? 0m : Convert.ToDecimal(tongValue13);
                    }
                    // The tax total sums Value5 over rows where it is not null.
                    tongTienVAT = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value5)", "Value5 IS NOT NULL"));
                    tongTien = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value5)", "Value5 IS NOT NULL"));
                }
                if (cmbThueSuat.Enabled == false)
                    tongTien = (decimal)tongTienVAT;
                else if (cmbThueSuat.EditValue is Guid && (Guid)cmbThueSuat.EditValue != Guid.Empty)
                {
                    thueSuat = DanhMucThueSuat.Instance.GetByID((Guid)cmbThueSuat.EditValue).MucThueSuat;
                    if (thueSuat > 0)
                        tongTien = tongTienHang * thueSuat;
                }

                // The total amount box shows the goods total tongTienHang. Total quantity sums
                // Value1 over slip lines that have an item.
                txtTongGiaBia.EditValue = tongGiaBia;
                txtTongSoTien.EditValue = tongTienHang;
                txtTongSoLuong.EditValue = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Compute("SUM (Value1)", "VatTuHangHoa1ID IS NOT NULL");

                // The discount is rewritten only when it differs from list price minus goods total
                // after rounding to whole units. A stored 15,000.4 against a computed 15,000.2
                // both round to 15,000, so the stored value stays.
                if (Math.Round((decimal)txtTongChietKhau.EditValue, 0) != Math.Round(tongGiaBia - tongTienHang, 0))
                    txtTongChietKhau.EditValue = tongGiaBia - tongTienHang;

                #region Điểm thưởng
                try
                {
                    // Loyalty figures refresh only when the card box or its password box has text.
                    if (this.cmbTheThanhVien.Text != "" || this.txtTheThanhVienPassword.Text != "")
                    {
                        int tongDoanhSo = _DoanhSo;

                        // Points are whole sales divided by _TiLeTien1Diem with the remainder
                        // dropped. A new invoice adds its goods total first: 900,000 prior plus
                        // 250,000 gives 1,150,000, which at 10,000 per point is 115 points.
                        int diemCo = tongDoanhSo / _TiLeTien1Diem;
                        if (_EditState == GeneralLibs.EditState.CreatingNew)
                        {
                            tongDoanhSo = _DoanhSo + Convert.ToInt32(tongTienHang);
                            diemCo = tongDoanhSo / _TiLeTien1Diem;
                        }

                        lblTienDaMua.Text = "Tiền mua: " + tongDoanhSo.ToString("### ### ### ###") + " vnđ";
                        lblDiemDaCo.Text = "Số điểm: " + diemCo.ToString("### ### ### ###");

                        // The bonus is 5% of sales rounded down to a whole million: 2,350,000
                        // becomes 2,000,000 × 0.05 = 100,000. Below 1,000,000 the option is hidden
                        // and its text cleared.
                        if (tongDoanhSo >= 1000000)
                        {
                            _SoTienDuocTru = Convert.ToInt32((tongDoanhSo - (tongDoanhSo % 1000000)) * 0.05);
                            chkTruDiemTichLuy.Text = "Trừ tiền thưởng: " + _SoTienDuocTru.ToString("### ### ### ###") + "vnđ";
                            chkTruDiemTichLuy.Visible = true;
                        }
                        else
                        {
                            chkTruDiemTichLuy.Text = "";
                            chkTruDiemTichLuy.Visible = false;
                        }
                    }
                    // The refund box mirrors the total even without a card. Any error in this
                    // block is dropped so it cannot stop the totals.
                    txtSoTienTraLai.EditValue = txtTongSoTien.EditValue;
                }
                catch (Exception e)
                {
                }
                #endregion

            }
            catch (Exception exp)
            {
                FrmExceptionNotifier.ShowAndLog(exp);
            }
        }

        /// <summary>
        /// Checks fields in a fixed order, focuses the offending editor and throws a
        /// GeneralUserError CustomException on the first failure. It returns true when all checks
        /// pass and never returns false. An empty discount or list-price box counts as 0.
        /// </summary>
        protected bool CheckFullInfo()
        {
            decimal chietKhau = 0;
            decimal theGiaBia = 0;
            if (txtTongChietKhau.EditValue != null && (txtTongChietKhau.EditValue).ToString().Trim() != "")
                chietKhau = Convert.ToDecimal((txtTongChietKhau.EditValue).ToString().Trim());
            if (txtTongGiaBia.EditValue != null && (txtTongGiaBia.EditValue).ToString().Trim() != "")
                theGiaBia = Convert.ToDecimal((txtTongGiaBia.EditValue).ToString().Trim());
            if (chietKhau > theGiaBia)
            {
                txtTongChietKhau.Focus();
                throw new CustomException("Tiền Chiết khấu không được nhiều hơn Tổng tiền giá bán lẻ", GeneralLibs.ExceptionType.GeneralUserError);
            }
            if (txtSo.Text == "")
            {
                txtSo.Focus();
                throw new CustomException("Hãy nhập số", GeneralLibs.ExceptionType.GeneralUserError);
            }
            if (dateNgay.Text == "")
            {
                dateNgay.Focus();
                throw new CustomException("Hãy nhập ngày", GeneralLibs.ExceptionType.GeneralUserError);
            }
            if (!(cmbDoiTuong.EditValue is Guid) || (Guid)cmbDoiTuong.EditValue == Guid.Empty)
            {
                cmbDoiTuong.Focus();
                throw new CustomException("Hãy chọn khách hàng", GeneralLibs.ExceptionType.GeneralUserError);
            }
            if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
            {
                cmbKho.Focus();
                throw new CustomException("Hãy chọn kho xuất hàng", GeneralLibs.ExceptionType.GeneralUserError);
            }
            // When the tax box is disabled it is not validated but set to the rate record with
            // code V00, which Save then reads.
            if (cmbThueSuat.Enabled)
            {
                if (cmbThueSuat.EditValue == null || (Guid)cmbThueSuat.EditValue == Guid.Empty)
                {
                    cmbThueSuat.Focus();
                    throw new CustomException("Hãy chọn thuế suất", GeneralLibs.ExceptionType.GeneralUserError);
                }
            }
            else
                cmbThueSuat.EditValue = ((DoiTuong)DanhMucThueSuat.Instance.GetByProperty("Ma", "V00")).ID;
            // The quantity check reads the box FillTongCong filled, so it relies on totals being
            // recomputed first.
            if (_ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.Count == 0 || (decimal)txtTongSoLuong.EditValue == 0)
            {
                cmbMaHang.Focus();
                throw new CustomException("Hãy chọn mặt hàng cho hóa đơn", GeneralLibs.ExceptionType.GeneralUserError);
            }
            return true;
        }

        /// <summary>
        /// Returns true or throws. The warehouse check comes before the setting check, so a
        /// warehouse is required even when negative stock is allowed; stock is compared only when
        /// the setting forbids it.
        /// </summary>
        protected bool CheckXuatHangAm()
        {
            if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
            {
                throw new CustomException("Phải chọn kho trước khi bán hàng.");
            }
            if (GeneralLibs.Config.DuocPhepXuatHangAm != GeneralLibs.DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                return true;

            // One connection serves every stock query through a single command, and finally closes
            // it even when a check throws.
            SqlConnection cnn = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();
                ChungTu dataRow = _ChungTu.DanhSachChungTuPhuThuoc[0];
                ThoiDiemKhoaSo tdks = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(dateNgay.DateTime);
                foreach (KhoanMucChungTu k in dataRow.DanhSachKhoanMuc)
                {
                    // Stock is taken as of one second before the invoice date and time, counted
                    // from the latest closing point for this warehouse. When the quantities of all
                    // lines of the item exceed that stock, an Error-type exception is thrown.
                    TonKho tonKho = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(cmd, this.dateNgay.DateTime.AddSeconds(-1), (Guid)cmbKho.EditValue, k.VatTuHangHoa1ID);
                    // Quantities are summed over all lines of the same item, so split lines count
                    // together. Lines of 3 and 4 for an item with a stock of 6 total 7 and fail.
                    // The sum is redone for each line of that item, and the first item found short
                    // ends the check.
                    decimal tongXuat = 0;
                    foreach (KhoanMucChungTu k2 in dataRow.DanhSachKhoanMuc)
                        if (k2.VatTuHangHoa1ID == k.VatTuHangHoa1ID) tongXuat += k2.Value1;
                    if (tonKho.SoLuong < tongXuat)
                        throw new CustomException(string.Format("Không đủ hàng {0} để xuất", DanhMucVatTuHangHoa.Instance.GetByID(k.VatTuHangHoa1ID).Ten), GeneralLibs.ExceptionType.GeneralUserError);
                }
            }
            catch (SqlException exp)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exp));
            }
            catch (Exception exp)
            {
                if (exp is CustomException)
                    throw exp;
                throw new Exception(exp.Message);
            }
            finally
            {
                cnn.Close();
            }
            return true;
        }

        #region Sự kiện GUI
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Save's false result is ignored here; its own messages have already informed the
                // user.
                this.Save();
            }
            catch (Exception exp)
            {
                FrmExceptionNotifier.ShowAndLog(exp);
            }
        }

        private void btnSaveAndPrint_Click(object sender, EventArgs e)
        {
            try
            {
                this.SaveAndPrint();
            }
            catch (Exception exp)
            {
                FrmExceptionNotifier.ShowAndLog(exp);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // The A4 layout is used when the current store's name contains certain text;
                // otherwise the standard report prints.
                if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("VELRIDEX"))
                    this.PrintQuaCrystalReportA4();
                else
                    this.PrintQuaCrystalReport();
            }
            catch (Exception exp)
            {
                FrmExceptionNotifier.ShowAndLog(exp);
            }
        }

        private void btnSavePrintForeign_Click(object sender, EventArgs e)
        {
            try
            {
                // Errors from the save-and-print path are shown rather than passed on.
                this.SaveAndPrintForeignLanguage();
            }
            catch (Exception exp)
            {
                FrmExceptionNotifier.ShowAndLog(exp);
            }
        }

        private void btnCreateNew_Click(object sender, EventArgs e)
        {
            try
            {
                Reset();
            }
            catch (Exception exp)
            {
                FrmExceptionNotifier.ShowAndLog(exp);
            }
        }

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
            catch (Exception exp)
            {
                FrmExceptionNotifier.ShowAndLog(exp);
            }
        }
        #endregion

        /// <summary>
        /// Decides whether the form may close, offers to post an unsaved invoice, and may log one
        /// left unsaved. Any step can cancel the close.
        /// </summary>
        private void FrmEditHoaDonBanLe_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                string ma = "";
                try
                {
                    // If the voucher type cannot be read, the handler returns and the form closes
                    // with no prompt or log.
                    ma = DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ma;
                }
                catch (Exception ecc) { return; }
                int countSanPham = 0;
                if (customGridKhoanMuc.DataSource is DataTable)
                    countSanPham = (customGridKhoanMuc.DataSource as DataTable).Rows.Count;
                bool cho_phep_close = true;
                // For a new or modified invoice with lines, under the setting that requires a card
                // scan to delete goods, users with the Admin role or the user SupAdmin close
                // freely. Others must pass the password dialog, or the close is cancelled.
                if ((_EditState == GeneralLibs.EditState.Modifying || _EditState == GeneralLibs.EditState.CreatingNew) && countSanPham > 0)
                {
                    if (GeneralLibs.Config.MoXoaHangCanQuetThe == GeneralLibs.DuocPhepMoXoaHangCanQuetThe.DuocPhep)
                    {
                        if (User.CurUser.RoleList.Contains("Admin") || User.CurUser.UserName == "SupAdmin")
                        {
                            cho_phep_close = true;
                        }
                        else
                        {
                            FrmVerifiedPassword frm = new FrmVerifiedPassword();
                            if (frm.ShowDialog() == DialogResult.OK)
                                cho_phep_close = true;
                            else
                                cho_phep_close = false;
                        }
                    }
                    else
                    {
                        cho_phep_close = true;
                    }
                }
                if (!cho_phep_close)
                {
                    e.Cancel = true;
                    return;
                }

                // Posting is offered only for a voucher with an ID, not in Saved or Modifying
                // state, not of the order or stocktake types, and with lines. Answering Yes runs
                // Save, and a failed save keeps the form open.
                if (_ChungTu.ChungTuID != Guid.Empty)
                {
                    if (_EditState != GeneralLibs.EditState.Saved && _EditState != GeneralLibs.EditState.Modifying
                        && ma != "PhieuDatHang" && ma != "PhieuKiemKe" && countSanPham > 0) //Trừ loại Chứng từ Đặt hàng và Kiểm kê
                    {
                        if (MessageBox.Show("Chứng từ này chưa ghi sổ. Bạn có muốn ghi sổ không?", "Cảnh báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            if (!Save()) { e.Cancel = true; return; }
                        }
                    }
                }

                DataTable tb = customGridKhoanMuc.DataSource as DataTable;

                // When the configuration enables it, an unposted invoice with lines is written to
                // the usage log with its number, total and item names.
                if (GeneralLibs.Config.KiemTraHoaDonBanLeKhongLuu == GeneralLibs.KiemTraHoaDonBanLeKhongLuu.DuocPhep && !_ChungTu.GhiSo && countSanPham > 0)
                {
                    string tenhangs = "";
                    foreach (DataRow r in tb.Rows)
                    {
                        // Deleted rows and rows without an item ID are skipped, and item names are
                        // joined with " | ".
                        if (r.RowState == DataRowState.Deleted || !(r["VatTuHangHoa1ID"] is Guid)) continue;
                        VatTuHangHoa vt = DanhMucVatTuHangHoa.Instance.GetByID((Guid)r["VatTuHangHoa1ID"]);
                        if (vt != null)
                        {
                            tenhangs = tenhangs + vt.Ten + " | ";
                        }
                    }
                    NhatKySuDung.Insert2DB("Xóa ", string.Format("HĐBL: {0}, Thành tiền = {1} VNĐ (Gồm: {2}) mà không lưu", txtSo.Text.Trim(), txtTongSoTien.Text.Trim(), tenhangs));
                }
                // The timer stops only when closing has passed every check.
                timer.Stop();
                
            }
            catch (Exception exp)
            {
                // Any error cancels the close, so the form stays open with the error shown.
                e.Cancel = true;
                FrmExceptionNotifier.ShowAndLog(exp);
            }
        }
    }
}
