/*
 * Saves a retail sales receipt together with its first dependent voucher, the stock issue. It also
 * prints the receipt in several layouts and handles the form's buttons, its closing and the line
 * grid's row events. Save reads the totals that FillTongCong writes into the total boxes,
 * validates the form through CheckFullInfo, and copies header fields into the receipt and the
 * issue. It then computes each issue line's cost and inserts or updates the receipt with posting.
 * FillTongCong is rerun from the row change and row deletion handlers, so the total boxes follow
 * the lines as they are edited. Save, the print methods and CheckXuatHangAm turn a SqlException
 * into a CustomException, pass a CustomException on unchanged, and rewrap any other error as a
 * plain Exception carrying only its message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BasicForms;
using CustomControls;
using CustomSecurity;
using GeneralLibs;
using Vouchers;
using Lists;
using System.Xml.Serialization;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_2016 : FrmBase
    {
        #region Save
        /// <summary>
        /// Returns true once the receipt was inserted or updated and the form moved to Saved, or
        /// when a retried call after a duplicate number returns true. Validation failures and save
        /// errors are shown and logged by the inner catch and give false. Errors raised before that
        /// inner try reach the caller, converted as described for the other methods.
        /// </summary>
        protected bool Save()
        {
            try
            {
                // Moving focus to the button makes the editor that had it lose focus, which in
                // WinForms runs its validation, so a value still being typed is committed before
                // the totals are read.
                btnSave.Focus();

                // A false flag absorbs exactly one save call: the flag is reset to true and focus
                // goes to the item code box, so the next call proceeds normally.
                if (!_AllowSave)
                {
                    _AllowSave = true;
                    cmbMaHang.Focus();
                    return false;
                }

                FillTongCong();

                // Only when the configuration forbids underpaid receipts is CheckTienThuaThieu
                // consulted; in every other setting a short payment is saved and Value3 below
                // becomes negative.
                if (Config.DuocLuuHDBLKhiKhahDuaThieuTien ==
                    DuocLuuHDBLKhiKhahDuaThieuTienHayKhong.KhongDuocPhep)
                {
                    if (!CheckTienThuaThieu())
                    {
                        MessageBox.Show("Tiền khách đưa chưa đủ.\nCần thu thêm tiền.");
                        return false;
                    }
                }

                try
                {
                    #region
                    // The codes are looked up from the IDs already on the receipt. The first one is
                    // looked up again once cmbDoiTuong is copied into DoiTuongNghiepVu1ID further down.
                    DoiTuongNghiepVu doiTuongNhanVienBanHang =
                        DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID);
                    DoiTuongNghiepVu doiTuongCuaHangCapTren =
                            DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu2ID);
                    if (doiTuongNhanVienBanHang != null && doiTuongNhanVienBanHang.Ma != null)
                    {
                        _ChungTu.MaDoiTuongNghiepVu1 = doiTuongNhanVienBanHang.Ma;
                    }
                    if (doiTuongCuaHangCapTren != null && doiTuongCuaHangCapTren.Ma != null)
                    {
                        _ChungTu.MaDoiTuongNghiepVu2 = doiTuongCuaHangCapTren.Ma;
                    }
                    if (!CheckFullInfo())
                    {
                        return false;
                    }
                    #endregion
                    // When the number begins with a SoMay prefix, SoKhongKemSoMay keeps the number
                    // with that prefix cut off; otherwise both fields hold the same text.
                    _ChungTu.So = txtSo.Text;
                    if (CommonLib.StartWithSoMay(txtSo.Text))
                        _ChungTu.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(txtSo.Text);
                    else
                        _ChungTu.SoKhongKemSoMay = txtSo.Text;
                    _ChungTu.Ngay = new NullableDate(dateNgay.DateTime);
                    // The cast relies on CheckFullInfo having rejected an empty or non-Guid
                    // customer selection.
                    _ChungTu.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;
                    doiTuongNhanVienBanHang = DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID);
                    if (doiTuongNhanVienBanHang != null && doiTuongNhanVienBanHang.Ma != null)
                    {
                        _ChungTu.MaDoiTuongNghiepVu1 = doiTuongNhanVienBanHang.Ma;
                    }
                    _ChungTu.TenNguoiThucHien = DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID).Ten;
                    // The three posting accounts come from the default account configuration,
                    // looked up by fixed property keys rather than chosen on the form.
                    _ChungTu.TaiKhoan1ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance
                        .GetTaiKhoanIDByTinhChat("BanLe_NoTienThuVe");
                    _ChungTu.TaiKhoan2ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance
                        .GetTaiKhoanIDByTinhChat("VatDauRa");
                    _ChungTu.TaiKhoan4ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance
                        .GetTaiKhoanIDByTinhChat("BanLe_CoDoanhThu");
                    _ChungTu.ThueSuat1ID = (Guid)cmbThueSuat.EditValue;
                    _ChungTu.TienTeID = DanhMucTienTe.Instance.GetTienHoachToan().ID;
                    // The currency is the accounting currency, so the rate is 1 and the foreign
                    // amount and the converted amount are set to the same total.
                    _ChungTu.TyGiaThucTe = 1;
                    _ChungTu.Kho1ID = (Guid)cmbKho.EditValue;
                    _ChungTu.TrueFalse1 = chkThanhToanQuaThe.Checked;
                    _ChungTu.SoTienNT =
                    _ChungTu.SoTienQD = (decimal)txtTongSoTien.EditValue;
                    
                    // When the paid box does not hold a decimal, Value2 keeps whatever it held
                    // before, and the change below is computed from that value.
                    if (txtSoTienKhachDua.EditValue is decimal)
                    {
                        _ChungTu.Value2 = (decimal)txtSoTienKhachDua.EditValue;
                    }
                    
                    // Change due is paid minus total: paid 500000 against a total of 430000 stores
                    // 70000, while an underpayment stores a negative amount.
                    _ChungTu.Value3 = _ChungTu.Value2 - _ChungTu.SoTienNT;
                    var tySuatThueDauRa = DanhMucThueSuat.Instance.GetByID(_ChungTu.ThueSuat1ID).MucThueSuat;
                    // The total is treated as tax-inclusive and split into a net part and a tax
                    // part that add back up to it; with a total of 110000 and a rate of 0.1,
                    // Value6 is 100000 and Value5 is 10000.
                    _ChungTu.Value6 = _ChungTu.SoTienQD / (1 + tySuatThueDauRa);
                    _ChungTu.Value5 = _ChungTu.SoTienQD * tySuatThueDauRa / (1 + tySuatThueDauRa);
                    _ChungTu.Value13 = (decimal)txtTongGiaBia.EditValue;
                    _ChungTu.Value11 = (decimal)txtTongSoLuong.EditValue;
                    _ChungTu.Value8 = (decimal)txtTongChietKhau.EditValue;
                    // The posted flag is set on the receipt object before the insert or update
                    // runs; the closing handler later reads it.
                    _ChungTu.GhiSo = true;

                    #region
                    // The first dependent voucher is taken to be the stock issue, so the list must
                    // hold at least one voucher; FillTongCong and CheckFullInfo read the issue
                    // lines from the same index.
                    ChungTu xuatKho = _ChungTu.DanhSachChungTuPhuThuoc[0];
                    xuatKho.LoaiChungTuID = DanhMucLoaiChungTu.Instance
                        .GetByMa("PhieuXuatKho").ID;
                    xuatKho.DinhKhoan = false;
                    #region TinhGiaVon

                    FrmProgressBar.StartShowProgress();
                    FrmProgressBar.Status = "Đang tính giá vốn hàng xuất kho";

                    try
                    {
                        foreach (KhoanMucChungTu kmct in xuatKho.DanhSachKhoanMuc)
                        {
                            // Each line's issue price is computed from its item, the chosen
                            // warehouse, the receipt date and the line quantity Value1.
                            kmct.Value2 = VatTuHangHoa.CalculateGiaXuatKho(kmct.VatTuHangHoa1ID, (Guid)cmbKho.EditValue, dateNgay.DateTime, kmct.Value1);
                            // Only for stores whose name contains one of two fixed markers is
                            // Value4 also derived, by taking the item's import tax out of Value6.
                            if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("VELRIDEX") || DanhMucStore.CurrentStore().Ten.ToUpper().Contains("MINH"))
                            {
                                decimal thuesuatnhapkho = 0;
                                thuesuatnhapkho = VatTuHangHoa.CalculateThueNhapKhoByHangHoa(kmct.VatTuHangHoa1ID, (Guid)cmbKho.EditValue);
                                // For example, a Value6 of 110000 with an import rate of 0.1 gives
                                // a Value4 of 100000.
                                kmct.Value4 = kmct.Value6 / (1 + thuesuatnhapkho);
                            }
                        }
                    }
                    catch (SqlException sqlError)
                    {
                        throw new CustomException(CustomException.GetSqlExceptionMessage(sqlError));
                    }
                    catch (Exception ex)
                    {
                        if (ex is CustomException)
                        {
                            throw ex;
                        }
                        throw new Exception(ex.Message);
                    }
                    // This line is reached only when the loop finishes; if it throws, the outer
                    // finally closes the progress bar instead.
                    FrmProgressBar.FinishShowProgress();
                    #endregion TinhGiaVon

                    if (doiTuongNhanVienBanHang != null && doiTuongNhanVienBanHang.Ma != null)
                    {
                        xuatKho.MaDoiTuongNghiepVu1 = doiTuongNhanVienBanHang.Ma;
                    }
                    if (doiTuongCuaHangCapTren != null && doiTuongCuaHangCapTren.Ma != null)
                    {
                        xuatKho.MaDoiTuongNghiepVu2 = doiTuongCuaHangCapTren.Ma;
                    }
                    xuatKho.Ngay = _ChungTu.Ngay;
                    xuatKho.SoChungTuGoc = txtSo.Text;
                    // The issue's header repeats the receipt's date, number, customer, warehouse,
                    // currency and card payment flag, so the two vouchers stay consistent.
                    xuatKho.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;
                    xuatKho.TenNguoiThucHien = cmbDoiTuong.Text;
                    xuatKho.DienGiai = "Xuất kho bán lẻ";
                    xuatKho.TaiKhoan1ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance
                        .GetTaiKhoanIDByTinhChat("BanLe_NoGiaVon");
                    xuatKho.TaiKhoan2ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance
                        .GetTaiKhoanIDByTinhChat("BanLe_CoXuatKho");
                    xuatKho.TienTeID = _ChungTu.TienTeID;
                    xuatKho.TyGiaThucTe = _ChungTu.TyGiaThucTe;
                    xuatKho.TrueFalse1 = chkThanhToanQuaThe.Checked;
                    xuatKho.Kho1ID = (Guid)cmbKho.EditValue;
                    // The issue type is set to the built-in record of the issue type list, found
                    // through its IsBuildInRecord property.
                    xuatKho.DangXuatID = (DanhMucDangXuat.Instance.GetByProperty("IsBuildInRecord", true) as DoiTuong).ID;
                    if (CommonLib.StartWithSoMay(xuatKho.So))
                        xuatKho.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(xuatKho.So);
                    else
                        xuatKho.SoKhongKemSoMay = xuatKho.So;
                    // The issue amount is rebuilt as the sum of the line Value3 amounts, skipping
                    // lines whose Value3 is empty; lines of 30000 and 45000 give 75000.
                    xuatKho.SoTienNT = 0;
                    foreach (KhoanMucChungTu kmct in xuatKho.DanhSachKhoanMuc)
                    {
                        if (kmct.DataRow["Value3"] is decimal)
                        {
                            xuatKho.SoTienNT += kmct.Value3;
                        }
                    }
                    xuatKho.SoTienQD = xuatKho.SoTienNT;


                    Store storeRemLuXung = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                    // For a store whose name contains this marker, the issue also copies the
                    // receipt's tax rate, tax amount, Value1, Value13 and description, which
                    // replaces the description set above.
                    if (storeRemLuXung.Ten.ToUpper().Contains("VALRAREL"))
                    {
                        xuatKho.ThueSuat1ID = _ChungTu.ThueSuat1ID;
                        xuatKho.Value5 = _ChungTu.Value5;
                        xuatKho.Value1 = _ChungTu.Value1;
                        xuatKho.Value13 = _ChungTu.Value13;
                        xuatKho.DienGiai = _ChungTu.DienGiai;
                    }

                    //update thu tu hien thi theo gridview
                    for (int i = 0; i < customGridKhoanMuc.gridViewKhoanMuc.DataRowCount; i++)
                    {
                        // Each issue line gets the grid index of the row with the same item. Lines
                        // are matched only by item ID, so when an item appears in several rows,
                        // all its lines end up with the index of the last such row: grid rows A,
                        // B, A give both A lines an order of 2.
                        DataRow row1 = customGridKhoanMuc.gridViewKhoanMuc.GetDataRow(i);
                        foreach (KhoanMucChungTu kmct in xuatKho.DanhSachKhoanMuc)
                        {
                            if (kmct.VatTuHangHoa1ID == (Guid)row1["VatTuHangHoa1ID"] && kmct.ThuTuKhoanMucTrongChungTu != i)
                            {
                                kmct.ThuTuKhoanMucTrongChungTu = i;
                            }
                        }
                    }

                    #endregion

                    FrmProgressBar.StartShowProgress("Đang lưu");
                    // Only the CreatingNew and Modifying states write anything; in any other state
                    // nothing is stored, yet the state still moves to Saved and true is returned.
                    if (_EditState == EditState.CreatingNew)
                    {
                        _ChungTu.InsertAndGhiSo();
                    }
                    else if (_EditState == EditState.Modifying)
                    {
                        _ChungTu.UpdateAndGhiSo();

                    }

                    SetEditState(EditState.Saved);
                    return true;
                }
                catch (Exception ex)
                {
                    // A SQL error whose message contains the receipt number raises that number by
                    // 1. If it contains the issue number, the issue number is raised instead. Save
                    // is then called again and its result is returned. Otherwise the error is
                    // shown and logged and this call returns false.
                    if (ex is CustomException && (ex as CustomException).ExceptionType == ExceptionType.SoChungTuDaCo)
                    {
                        ChungTu xuatKho = _ChungTu.DanhSachChungTuPhuThuoc[0];
                        // The receipt number is checked first, so when the message contains both
                        // numbers, only the receipt number is raised.
                        if (ex.Message.Contains(txtSo.Text))
                        {
                            txtSo.Text = CommonLib.TangSoChungTuTuDong(txtSo.Text, 1);
                            return Save();
                        }
                        else if (ex.Message.Contains(xuatKho.So) && _ChungTu.DanhSachChungTuPhuThuoc.Count >= 1)
                        {
                            // The raised issue number is stored on the issue object itself, which
                            // the retried Save keeps and uses.
                            xuatKho.So = CommonLib.TangSoChungTuTuDong(xuatKho.So, 1);
                            return Save();
                        }
                        FrmExceptionNotifier.ShowAndLog(ex);
                    }
                    else
                    {
                        FrmExceptionNotifier.ShowAndLog(ex);
                    }
                    return false;
                }
            }
            catch (SqlException sqlError)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlError));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                {
                    throw ex;
                }
                throw new Exception(ex.Message);
            }

            finally
            {
                // Every nested Save call has its own finally, so each retry closes the progress
                // bar it opened.
                FrmProgressBar.FinishShowProgress();
            }
        }
        #endregion Save

        #region Print
        /// <summary>
        /// Prints only a receipt that has already been stored, that is one with a non-empty voucher
        /// ID; otherwise the call does nothing.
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
            catch (SqlException sqlError)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlError));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                {
                    throw ex;
                }
                throw new Exception(ex.Message);
            }

        }

        /// <summary>
        /// Same guard as the standard receipt printout, with the A4 layout selected by
        /// btnPrint_Click for one store.
        /// </summary>
        protected void PrintQuaCrystalReportA4()
        {
            try
            {
                if (_ChungTu != null && _ChungTu.ChungTuID != Guid.Empty) _ChungTu.PrintHĐBLQuaCrystalReportA4();
            }
            catch (SqlException sqlError)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlError));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                {
                    throw ex;
                }
                throw new Exception(ex.Message);
            }

        }

        protected void Print()
        {
            try
            {
                int SumMultibleWithPrice = 0;
                SumMultibleWithPrice = (int)_ChungTu.SoTienNT / 200000;
                if (_ChungTu != null && _ChungTu.ChungTuID != Guid.Empty) _ChungTu.PrintChungTu();
            }
            catch (SqlException sqlError)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlError));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                {
                    throw ex;
                }
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// The caller's choice of report path is passed through unchanged. No voucher ID check is
        /// made here before printing.
        /// </summary>
        protected void PrintForeignLanguage(bool isQuaReport)
        {
            try
            {
                _ChungTu.PrintHĐBL_ForeignLanguge(isQuaReport);
            }
            catch (SqlException sqlError)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlError));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                {
                    throw ex;
                }
                throw new Exception(ex.Message);
            }
        }
        #endregion Print

        #region FillLaiTongCong
        /// <summary>
        /// Recomputes the footer totals from the issue lines, which are the rows bound to the grid.
        /// Errors are shown and logged rather than thrown, so Save goes on with whatever totals the
        /// boxes already held.
        /// </summary>
        private void FillTongCong()
        {
            try
            {
                decimal tienThueVAT = 0;
                decimal tyLeVAT = 0;
                decimal tongThanhTien = 0;
                decimal thanhTienTruocChietKhau = 0;
                decimal tongCong = 0;
                decimal tongTienThueGTGT = 0;

                foreach (DataRow drKhoanMuc in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Rows)
                {
                    // Rows marked Deleted stay in the table until changes are accepted, and
                    // reading their current values throws in ADO.NET, so they are skipped.
                    if (!(drKhoanMuc.RowState == System.Data.DataRowState.Deleted))
                    {
                        if (drKhoanMuc["Value5"] is decimal)
                        {
                            tongThanhTien += (decimal)drKhoanMuc["Value5"];
                        }
                        if (drKhoanMuc["Value7"] is decimal)
                        {
                            tongCong += (decimal)drKhoanMuc["Value7"];
                        }
                        if (drKhoanMuc["Value13"] is decimal)
                        {
                            thanhTienTruocChietKhau += (decimal)drKhoanMuc["Value13"];
                        }
                        if (drKhoanMuc["Value5"] is decimal)
                        {
                            tongTienThueGTGT += (decimal)drKhoanMuc["Value5"];
                        }
                    }
                }
                // With the tax rate box disabled, the tax is the sum of the line Value5 amounts;
                // otherwise it is the chosen rate times the total, and it stays zero when no rate
                // is chosen or the rate is zero.
                if (!cmbThueSuat.Enabled)
                {
                    tienThueVAT = tongTienThueGTGT;
                }
                else
                {
                    if (cmbThueSuat.EditValue is Guid && ((Guid)cmbThueSuat.EditValue) != Guid.Empty)
                    {
                        tyLeVAT = DanhMucThueSuat.Instance.GetByID((Guid)cmbThueSuat.EditValue).MucThueSuat;
                        if (tyLeVAT > 0)
                        {
                            tienThueVAT = tongCong * tyLeVAT;
                        }
                    }
                }

                txtTongGiaBia.EditValue = thanhTienTruocChietKhau;
                txtTongSoTien.EditValue = tongCong;
                // The quantity total counts only lines that have an item.
                txtTongSoLuong.EditValue = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Compute("SUM (Value1)", "VatTuHangHoa1ID IS NOT NULL");
                // The discount is the list-price total minus the amount due; 500000 at list price
                // and 450000 due show a discount of 50000.
                txtTongChietKhau.EditValue = thanhTienTruocChietKhau - tongCong;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion

        #region CheckFullInfo
        /// <summary>
        /// Checks the fields in a fixed order and stops at the first failure. It moves focus to the
        /// offending control and throws a CustomException of type InvalidInputInfo, so it returns
        /// true or throws.
        /// </summary>
        protected bool CheckFullInfo()
        {
            // When numbering runs across the whole system and another voucher already uses this
            // number, the conflict resolver is called. Its two flags are passed by value, so this
            // method reads nothing back from them.
            if (CheckExistedSoChungTuKhongKemSoMayInDB(txtSo.Text, _ChungTu.ChungTuID)
                && (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_KhongCoSoMay
                || Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay))
            {
                bool isSuccessful = true;
                bool isTangTudong = false;
                FrmEditRelativeChungTu_ResolveConflictSoChungTu(txtSo.Text, isSuccessful, isTangTudong);
            }

            if (txtSo.Text == "")
            {
                txtSo.Focus();
                throw new CustomException("Hãy nhập số", ExceptionType.InvalidInputInfo);
            }

            if (dateNgay.Text == "")
            {
                dateNgay.Focus();
                throw new CustomException("Hãy nhập ngày", ExceptionType.InvalidInputInfo);
            }

            if ((!(cmbDoiTuong.EditValue is Guid)) || (Guid)cmbDoiTuong.EditValue == Guid.Empty)
            {
                cmbDoiTuong.Focus();
                throw new CustomException("Hãy chọn khách hàng", ExceptionType.InvalidInputInfo);
            }

            if ((!(cmbKho.EditValue is Guid)) || (Guid)cmbKho.EditValue == Guid.Empty)
            {
                cmbKho.Focus();
                throw new CustomException("Hãy chọn kho xuất hàng", ExceptionType.InvalidInputInfo);
            }

            if (cmbThueSuat.Enabled)
            {
                if (cmbThueSuat.EditValue == null || ((Guid)cmbThueSuat.EditValue) == Guid.Empty)
                {
                    cmbThueSuat.Focus();
                    throw new CustomException("Hãy chọn thuế suất", ExceptionType.InvalidInputInfo);
                }
            }
            else
            {
                cmbThueSuat.EditValue = (DanhMucThueSuat.Instance.GetByProperty("Ma", "V00") as DoiTuong).ID;
            }

            // A receipt needs at least one issue line and a non-zero quantity total, which
            // FillTongCong must already have written.
            if (_ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.Count == 0 || (decimal)txtTongSoLuong.EditValue == 0)
            {
                cmbMaHang.Focus();
                throw new CustomException("Hãy chọn mặt hàng cho hóa đơn", ExceptionType.InvalidInputInfo);
            }

            return true;
        }

        /// <summary>
        /// A warehouse is required whatever the configuration. Stock is checked against the
        /// database only when negative stock issues are forbidden; in every other setting true is
        /// returned without a query.
        /// </summary>
        protected bool CheckXuatHangAm()
        {
            if ((!(cmbKho.EditValue is Guid)) || (Guid)cmbKho.EditValue == Guid.Empty)
            {
                throw new CustomException("Phải chọn kho trước khi bán hàng.");
            }

            if (Config.DuocPhepXuatHangAm != DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
            {
                return true;
            }

            SqlConnection connection = new SqlConnection(LocalSettings.ConnectString);

            try
            {
                connection.Open();
                SqlCommand command = connection.CreateCommand();
                ChungTu xuatKho = _ChungTu.DanhSachChungTuPhuThuoc[0];
                ThoiDiemKhoaSo thoiDiemKhoaSo =
                    DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(dateNgay.DateTime);
                foreach (KhoanMucChungTu kmct in xuatKho.DanhSachKhoanMuc)
                {
                    // Stock is computed for the item in the chosen warehouse, from the latest
                    // closing point up to one second before the receipt time.
                    var ton = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(
                        command,
                        dateNgay.DateTime.AddSeconds(-1), (Guid)cmbKho.EditValue,
                        kmct.VatTuHangHoa1ID);
                    // Each line's quantity is compared with the stock on its own; the first
                    // shortfall throws a GeneralUserError naming the item.
                    if (ton.SoLuong < kmct.Value1)
                        throw new CustomException(
                            "Không đủ hàng " + DanhMucVatTuHangHoa.Instance.GetByID(kmct.VatTuHangHoa1ID).Ten + " để xuất",
                            ExceptionType.GeneralUserError);
                }
            }
            catch (SqlException sqlError)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlError));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                {
                    throw ex;
                }
                throw new Exception(ex.Message);
            }
            finally
            {
                // The connection is closed whether the check passes or throws.
                connection.Close();
            }

            return true;
        }
        #endregion CheckFullInfo

        #region Events
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The result of Save is not used here; a false result has already been reported
                // inside Save, and only exceptions that escape it are shown and logged.
                Save();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnSaveAndPrint_Click(object sender, EventArgs e)
        {
            try
            {
                SaveAndPrint();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Stores whose name contains this marker get the A4 layout; all others get the
                // standard receipt layout.
                if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("VELRIDEX"))
                {
                    PrintQuaCrystalReportA4();
                }
                else
                {
                    PrintQuaCrystalReport();
                }
            }
            catch (Exception ex)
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

        private void btnCreateNew_Click(object sender, EventArgs e)
        {
            try
            {
                Reset();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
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
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Closing runs three steps in order: a supervisor check for discarding lines, an offer to
        /// post a modified receipt, and a log entry for an unposted receipt that still has lines. A
        /// failure or refusal at any step cancels the close.
        /// </summary>
        private void FrmEditHoaDonBanLe_2016_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                string LoaiChungTu = DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ma;
                int rowCount = 0;
                if (customGridKhoanMuc.DataSource is DataTable)
                {
                    // Rows.Count also counts rows marked Deleted, so a grid whose lines were all
                    // deleted still counts as having rows.
                    rowCount = (customGridKhoanMuc.DataSource as DataTable).Rows.Count;
                }

                bool verified = true;
                if ((_EditState == EditState.Modifying ||
                    _EditState == EditState.CreatingNew) && rowCount > 0)
                {
                    // When the configuration forbids removing lines without a card scan, a user
                    // outside the Admin role and not named SupAdmin must pass the password dialog
                    // before a receipt being created or modified can be closed.
                    if (Config.MoXoaHangCanQuetThe == DuocPhepMoXoaHangCanQuetThe.KhongDuocPhep)
                    {
                        if (User.CurUser.RoleList.Contains("Admin") || User.CurUser.UserName == "SupAdmin")
                        {
                            verified = true;
                        }
                        else
                        {
                            FrmVerifiedPassword frm = new FrmVerifiedPassword();
                            verified = frm.ShowDialog() == DialogResult.OK;
                        }
                    }
                    else
                    {
                        verified = true;
                    }
                }
                if (!verified)
                {
                    e.Cancel = true;
                    return;
                }
                // The offer to post appears only for a stored voucher in a state other than
                // Undefined, Saved or CreatingNew, that is not an order or stocktake type and has
                // rows. It needs the user's Yes.
                if (_ChungTu.ChungTuID != Guid.Empty
                    && _EditState != EditState.Undefined
                    && _EditState != EditState.Saved
                    && _EditState != EditState.CreatingNew
                    && LoaiChungTu != "PhieuDatHang"
                    && LoaiChungTu != "PhieuKiemKe"
                    && rowCount > 0
                    && MessageBox.Show("Chứng từ này chưa ghi sổ. Bạn có muốn ghi sổ không?", "Cảnh báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // A failed save keeps the form open, so the unsaved lines are not lost.
                    if (!Save()) { e.Cancel = true; return; }
                }
                DataTable data = customGridKhoanMuc.DataSource as DataTable;
                // Unless the configuration turns this off, closing an unposted receipt that has
                // rows writes a usage log entry with the number, the displayed total and the item
                // names.
                if (Config.KiemTraHoaDonBanLeKhongLuu != KiemTraHoaDonBanLeKhongLuu.KhongDuocPhep
                    && _ChungTu.GhiSo == false
                    && rowCount > 0
                    )
                {
                    string products = "";
                    foreach (DataRow dr in data.Rows)
                    {
                        if (dr.RowState == DataRowState.Deleted || !(dr["VatTuHangHoa1ID"] is Guid))
                        {
                            continue;
                        }
                        VatTuHangHoa vt = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]);
                        if (vt != null)
                        {
                            // Each non-deleted line with a known item adds its name and a
                            // separator, so two lines give a list in the form "A | B | ".
                            products = products + vt.Ten + " | ";
                        }
                    }
                    NhatKySuDung.Insert2DB("Xóa ", String.Format("HĐBL: {0}, Thành tiền = {1} VNĐ (Gồm: {2}) mà không lưu", txtSo.Text.Trim(), txtTongSoTien.Text.Trim(), products));
                }
            }
            catch (Exception ex)
            {
                // Any error while closing cancels the close, so the form stays open.
                e.Cancel = true;
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Totals are recomputed whenever a line row is deleted from the grid's table.
        /// </summary>
        private void DataTable_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            try
            {
                this.FillTongCong();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Fills a missing list price on a changed row, removes a row flagged in _DetectedHangTonAm
        /// when no warehouse is chosen or negative stock issues are forbidden, and then recomputes
        /// the totals.
        /// </summary>
        private void DataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            try
            {
                try
                {
                    DataRow newRow = e.Row;
                    if (newRow["VatTuHangHoa1ID"] is Guid && !(newRow["Value12"] is decimal))
                    {
                        // Setting the column raises RowChanged again; the nested call finds
                        // Value12 already decimal and skips this step. Any error in this step is
                        // ignored.
                        newRow["Value12"] = DanhMucVatTuHangHoa.Instance.GetByID((Guid)newRow["VatTuHangHoa1ID"]).GiaBia;
                    }
                }
                catch (Exception)
                {
                }
                // Without a valid warehouse, a flagged row is removed from the grid's table and
                // the flag is cleared.
                if ((!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty) && _DetectedHangTonAm != null)
                {
                    if (customGridKhoanMuc.DataSource is DataTable)
                    {
                        (customGridKhoanMuc.DataSource as DataTable).Rows.Remove(_DetectedHangTonAm);
                    }
                    _DetectedHangTonAm = null;
                }
                // The same removal happens when negative stock issues are forbidden, so a flagged
                // row never stays in the table in either case.
                if (Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep
                    && _DetectedHangTonAm != null)
                {
                    if (customGridKhoanMuc.DataSource is DataTable)
                    {
                        (customGridKhoanMuc.DataSource as DataTable).Rows.Remove(_DetectedHangTonAm);
                    }
                    _DetectedHangTonAm = null;
                }
                // Totals are recomputed after any removal, so the footer matches the rows that
                // remain.
                FillTongCong();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion
    }
}
