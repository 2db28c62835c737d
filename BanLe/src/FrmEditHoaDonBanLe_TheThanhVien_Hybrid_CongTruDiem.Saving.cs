/*
 * Resets, saves and prints a retail sales invoice form that works with member cards. The invoice
 * in _ChungTu always carries one dependent stock-issue document at DanhSachChungTuPhuThuoc[0],
 * whose lines are bound to the item grid. Reset builds a fresh invoice and stock issue, numbers
 * them, wires the grid table's change events, clears totals and card fields, and sets the
 * CreatingNew state. Save copies the form's fields and totals into both documents, splits out tax,
 * and then inserts or updates them with posting, choosing by _EditState. The print methods
 * delegate to the invoice and usually run after Save succeeds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GeneralLibs;

using CustomControls;
using CustomSecurity;
using BasicForms;
using Vouchers;
using Lists;

using Excel = Microsoft.Office.Interop.Excel;
using XtraGrids = DevExpress.XtraGrid;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_TheThanhVien_Hybrid_CongTruDiem : FrmBase 
    {
        /// <summary>
        /// Starts a new invoice, after an optional permission check and an optional prompt about an
        /// unposted invoice. It replaces _ChungTu, binds the new lines to the grid and ends in the
        /// CreatingNew state. SQL errors are rethrown as CustomException, other CustomExceptions
        /// are rethrown as they are, and any other error becomes a plain Exception carrying only
        /// its message.
        /// </summary>
        private void Reset()
        {
            try
            {
                // The row count stays zero when the grid's DataSource is not a DataTable, and then
                // both the permission check and the unposted-invoice check below are skipped.
                int currentRecord = 0;
                if (customGridKhoanMuc.DataSource is DataTable)
                    currentRecord = ((DataTable)customGridKhoanMuc.DataSource).Rows.Count;

                bool allowContinue = true;
                // Permission is needed only while an invoice that already has rows is being
                // edited. With the config option on, the Admin role or the SupAdmin user passes
                // directly, and anyone else must get OK from the password dialog. Cancelling
                // leaves the form exactly as it was.
                if ((_EditState == EditState.Modifying || _EditState == EditState.CreatingNew) && currentRecord > 0)
                {
                    if (Config.MoXoaHangCanQuetThe == DuocPhepMoXoaHangCanQuetThe.DuocPhep)
                    {
                        if (((SortedList)User.CurUser.RoleList).Contains("Admin") || User.CurUser.UserName == "SupAdmin")
                        {
                            allowContinue = true;
                        }
                        else
                        {
                            FrmVerifiedPassword frm = new FrmVerifiedPassword();

                            DialogResult dlgRes = frm.ShowDialog();
                        
                            if (dlgRes == DialogResult.OK)
                                allowContinue = true;
                            else
                                allowContinue = false;
                        }
                    }
                    else
                    {
                        allowContinue = true;
                    }
                    
                }

                if (allowContinue == false)
                    return;

                // This runs when the unposted warning is enabled and the current invoice has rows
                // that are not posted. Answering Yes saves the invoice first, and the reset stops
                // if Save returns false. Answering No writes a usage-log entry about the discarded
                // invoice, and the reset goes on.
                if (Config.KiemTraHoaDonBanLeKhongLuu == KiemTraHoaDonBanLeKhongLuu.DuocPhep && _ChungTu.GhiSo == false && currentRecord > 0)
                {
                    if (MessageBox.Show("Chứng từ này chưa ghi sổ. Bạn có muốn ghi sổ không?", "Cảnh báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        if (Save() == false)
                        {
                            return;
                        }
                    }
                    else
                    {
                        // The log text joins the goods names from the old stock issue, each
                        // followed by " | ". For example, goods A and B give "A | B | ". Lines
                        // whose goods ID is not found are left out.
                        ChungTu ctLayBot = _ChungTu.DanhSachChungTuPhuThuoc[0];
                        string khoanmuc = "";

                        foreach (KhoanMucChungTu kmct in ctLayBot.DanhSachKhoanMuc)
                        {
                            VatTuHangHoa vthh = DanhMucVatTuHangHoa.Instance.GetByID(kmct.VatTuHangHoa1ID);

                            if (vthh != null)
                            {
                                khoanmuc += vthh.Ten + " | ";
                            }
                        }

                        NhatKySuDung.Insert2DB("Xóa ", string.Format("HĐBL: {0}, Thành tiền = {1} VNĐ (Gồm: {2}) mà không lưu", txtSo.Text.Trim(), txtTongSoTien.Text.Trim(), khoanmuc));
                    }
                }

                FrmProgressBar.StartShowProgress();

                // The customer defaults to the record named "Khách lẻ" when one exists; otherwise
                // the combo keeps its current value.
                DoiTuong khacHangLe = DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().GetByTen("Khách lẻ");
                if (khacHangLe != null)
                {
                    cmbDoiTuong.EditValue = khacHangLe.ID;
                }

                cmbMaHang.Focus();

                // The previous _ChungTu is dropped here without being saved, so any save the user
                // asked for has already happened above.
                _ChungTu = _DanhSachChungTu.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe"));

                _ChungTu.LoadDanhSachChungTuPhuThuoc();

                // The stock issue is created here but added to the dependent list only after its
                // number is set. Save, KhuyenMaiTheoTongTienHoaDon and the next Reset all reach it
                // at index 0.
                ChungTu chungTu = _ChungTu.DanhSachChungTuPhuThuoc.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho"));
                chkThanhToanQuaThe.Checked = false;

                Store store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);

                Kho kho = null;

                // The stock-issue number is set only when the warehouse combo holds a Guid;
                // otherwise chungTu.So keeps whatever CreateNew gave it. When the warehouse lookup
                // fails, the number is generated under the PhieuNhapKho type with a fixed prefix.
                if (cmbKho.EditValue is Guid)
                {
                    kho = DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);

                    // Stores whose name contains VALRAREL use the warehouse code plus "PXBL" as the
                    // prefix. Other stores use the warehouse code plus "/XL/". The final argument
                    // of 7 is passed through for every prefix.
                    if(store.Ten.ToUpper().Contains("VALRAREL"))
                    {
                        if(kho != null)
                            chungTu.So = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID, kho.Ma + "PXBL", 7, true);
                        else
                            chungTu.So = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho").ID, "PNBL", 7, true);
                    }
                    else
                    {
                        if(kho != null)
                            chungTu.So = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID, kho.Ma + "/XL/", 7, true);
                        else
                            chungTu.So = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho").ID,  "XL", 7, true);
                    }
                    
                }

                _ChungTu.DanhSachChungTuPhuThuoc.Add(chungTu);

                chungTu.LoadKhoanMuc();

                // Binding the grid to the stock issue's own DataTable means rows edited in the
                // grid are the stock-issue lines that Save later reads.
                customGridKhoanMuc.DataSource = chungTu.DanhSachKhoanMuc.DataTable;

                // The three handlers are attached to each new table that Reset creates, so grid
                // edits on the new invoice raise them.
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.ColumnChanged
                    += new DataColumnChangeEventHandler(DataTable_ColumnChanged);
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowChanged
                    += new DataRowChangeEventHandler(DataTable_RowChanged);
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowDeleted +=
                    new DataRowChangeEventHandler(DataTable_RowDeleted);

                cmbMaHang.EditValue = null;

                string tienToSoPhoneNoTheoQui = CommonLib.TaoTienToSoPhieuTheoChuan("BL");

                // Only VALRAREL stores that have a warehouse add the warehouse code plus "BL" to the
                // invoice number. All other cases use the default generator for HoaDonBanLe.
                if (store.Ten.ToUpper().Contains("VALRAREL"))
                {
                    // For example, a warehouse code of K01 gives the prefix "K01BL".
                    if (kho != null)
                        txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, kho.Ma + "BL", 7, true);
                    else
                        txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
                }
                else
                    txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);

                dateNgay.EditValue = CommonLib.GetSystemDateTime();

                // The totals are reset to decimal 0m, not int 0, because Save casts these
                // EditValues directly to decimal.
                txtTongSoLuong.EditValue = 0m;
                txtTongChietKhau.EditValue = 0m;
                txtTongGiaBia.EditValue = 0m;

                txtTongSoTien.EditValue = 0m;
                txtSoTienKhachDua.EditValue = 0m;
                txtTienTruThuong.EditValue = 0m;
                txtSoTienTraLai.EditValue = 0m;
                _ChungTu.GhiSo = false;

                txtTheThanhVienPassword.Text = "";
                cmbTheThanhVien.EditValue = null;
                cmbTheThanhVien.Text = "";
                lblMaThe.Text = "";
                lblHoTen.Text = "";
                lblDienThoai.Text = "";
                lblCMND.Text = "";

                // The points-deduction box is cleared and hidden together with the member-card
                // fields above.
                chkTruDiemTichLuy.Checked = false;
                chkTruDiemTichLuy.Visible = false;

                // The CreatingNew state makes the next Save call InsertAndGhiSo rather than
                // UpdateAndGhiSo.
                SetEditState(EditState.CreatingNew);

                FrmProgressBar.FinishShowProgress();
            }
            catch (System.Data.SqlClient.SqlException sqlEx)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlEx));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Does nothing outside the CreatingNew and Modifying states, and prints only when Save
        /// returns true.
        /// </summary>
        protected void SaveAndPrint()
        {
            try
            {
                if (_EditState == EditState.CreatingNew ||
                    _EditState == EditState.Modifying)
                {
                    if (Save())
                        Print();
                }
            }
            catch (System.Data.SqlClient.SqlException sqlEx)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlEx));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// The store comes from DanhMucStore.CurrentStore here, while Reset and Save look it up by
        /// Config.StoreID. Every call passes false to PrintForeignLanguage.
        /// </summary>
        protected void SaveAndPrintForeignLanguage()
        {
            try
            {
                Store store = DanhMucStore.CurrentStore();

                // VALRAREL stores print two foreign-language copies. Outside Insert and Update they
                // also reprint without saving. Other stores print one copy, and only after a save.
                if(store.Ten.ToUpper().Contains("VALRAREL"))
                {
                    if (_EditState == EditState.CreatingNew ||
                        _EditState == EditState.Modifying)
                    {
                        if (Save())
                        {
                            PrintForeignLanguage(false);
                            PrintForeignLanguage(false);
                        }
                    }
                    else
                    {
                        PrintForeignLanguage(false);
                        PrintForeignLanguage(false);
                    }
                }
                else
                {
                    if (_EditState == EditState.CreatingNew ||
                        _EditState == EditState.Modifying)
                    {
                        if (Save())
                            PrintForeignLanguage(false);
                    }  
                }
                
            }
            catch (System.Data.SqlClient.SqlException sqlEx)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlEx));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else 
                    throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Returns true when the cash given plus the reward deduction, each rounded to whole units,
        /// covers the rounded total. For example, a total of 199,999.6 rounds to 200,000, so
        /// 150,000 cash plus 50,000 reward passes. Decimal Math.Round sends midpoints to the even
        /// value, so 100,000.5 rounds to 100,000.
        /// </summary>
        protected bool CheckTienThuaThieu()
        {
            try
            {
                decimal tienThuKhach, tienKhachDua, tienTruThuong;

                tienThuKhach = 0;
                tienKhachDua = 0;
                tienTruThuong = 0;

                tienThuKhach = CommonLib.ConvertToDecimal(txtTongSoTien.EditValue);
                tienKhachDua = CommonLib.ConvertToDecimal(txtSoTienKhachDua.EditValue);
                tienTruThuong = CommonLib.ConvertToDecimal(txtTienTruThuong.EditValue);

                if (Math.Round((tienKhachDua + tienTruThuong), 0) >= Math.Round(tienThuKhach, 0))
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                // If reading or converting the values throws, the error is shown and logged, and
                // control falls through to the fallback comparison below.
                FrmExceptionNotifier.ShowAndLog(ex);
            }

            try
            {
                // The fallback ignores the reward deduction, compares only the cash given with the
                // total, and returns false unless both EditValues are boxed decimals.
                if (txtSoTienKhachDua.EditValue is decimal && txtTongSoTien.EditValue is decimal)
                {
                    if (Math.Round((decimal)txtSoTienKhachDua.EditValue, 0) >= Math.Round((decimal)txtTongSoTien.EditValue, 0))
                        return true;
                    else
                        return false;
                }
                else
                    return false;
            }
            catch (System.Data.SqlClient.SqlException sqlEx)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlEx));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Applies to new invoices only, and only when the config option is on. Each stock-issue
        /// line gets Value8 = 5 for totals from 500,000 to 1,000,000 inclusive, and 10 for totals
        /// above 1,000,000 up to 3,000,000. For example, 1,000,000 gives 5 and 1,000,001 gives 10,
        /// while 3,500,000 leaves the lines' earlier values unchanged.
        /// </summary>
        void KhuyenMaiTheoTongTienHoaDon()
        {
            try
            {
                Store store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);

                string tenStore = store.Ten.ToUpper();

                if (_EditState != EditState.CreatingNew)
                    return;

                if (Config.MoChietKhauTheoTongTienHoaDon == DuocPhepMoChietKhauTheoTongTienHoaDon.DuocPhep)
                {
                    decimal tongSoTien = 0;

                    // A total that is not a decimal is treated as 0, so neither band matches.
                    if (txtTongSoTien.EditValue != null && txtTongSoTien.EditValue is decimal)
                        tongSoTien = (decimal)txtTongSoTien.EditValue;

                    if (500000 <= tongSoTien && tongSoTien <= 1000000)
                    {
                        foreach (KhoanMucChungTu kmct in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                        {
                            kmct.Value8 = 5;
                        }
                    }
                    else if (1000000 < tongSoTien && tongSoTien <= 3000000)
                    {
                        foreach (KhoanMucChungTu kmct in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                        {
                            kmct.Value8 = 10;
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns true once the invoice is inserted or updated with posting and the state becomes
        /// Saved. It returns false when the save is blocked, a check fails or an error has been
        /// shown. The finally block hides the progress bar on every exit, early returns included.
        /// </summary>
        protected bool Save()
        {
            try
            {
                btnSave.Focus();

                #region _AllowSave
                // A cleared _AllowSave makes exactly one call return false without saving, and it
                // sets the flag back to true for the next call.
                if (!_AllowSave)
                {
                    _AllowSave = true;
                    cmbMaHang.Focus();
                    return false;
                }
                #endregion

                // This runs before the cash check and before the total boxes are copied into the
                // invoice below.
                FillTongCong();

                #region Kiem tra tien thu khach va tien khach dua
                // The cash check runs only when the config forbids saving an invoice that is
                // short-paid. On a shortfall, the cash box is selected so the amount can be
                // retyped.
                if (Config.DuocLuuHDBLKhiKhahDuaThieuTien == DuocLuuHDBLKhiKhahDuaThieuTienHayKhong.KhongDuocPhep)
                {
                    // Kiểm tra số tiền
                    if (CheckTienThuaThieu() == false)
                    {
                        MessageBox.Show("Tiền khách đưa chưa đủ.\nCần thu thêm tiền.");
                        txtSoTienKhachDua.SelectAll();
                        txtSoTienKhachDua.Focus();
                        return false;
                    }
                }
                #endregion

                try
                {
                    DoiTuongNghiepVu doiTuong1, doiTuong2;

                    // The first party comes from the customer combo, while the second comes from
                    // the ID already stored on the invoice; each code is copied only when its
                    // record is found.
                    doiTuong1 = (DoiTuongNghiepVu)DanhMucDoiTuongNghiepVu.Instance.GetByID(CommonLib.ConvertToGuid(cmbDoiTuong.EditValue));
                    doiTuong2 = (DoiTuongNghiepVu)DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu2ID);

                    if (doiTuong1 != null && doiTuong1.Ma != null)
                        _ChungTu.MaDoiTuongNghiepVu1 = doiTuong1.Ma;

                    if (doiTuong2 != null && doiTuong2.Ma != null)
                        _ChungTu.MaDoiTuongNghiepVu2 = doiTuong2.Ma;

                    #region Check full info

                    // The party codes are copied before CheckFullInfo runs; a false result stops
                    // the save with nothing written.
                    if (!CheckFullInfo())
                        return false;

                    #endregion

                    _ChungTu.So = txtSo.Text;

                    // When the number starts with a machine number, SoKhongKemSoMay stores the
                    // number with that part cut off; otherwise it stores the whole number.
                    if (CommonLib.StartWithSoMay(txtSo.Text))
                        _ChungTu.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(txtSo.Text);
                    else
                        _ChungTu.SoKhongKemSoMay = txtSo.Text;

                    _ChungTu.Ngay = new NullableDate(dateNgay.DateTime);
                    // Several combo and total values are cast directly to Guid or decimal. An
                    // empty combo or a non-decimal total throws here, and the inner catch shows
                    // the error and returns false.
                    _ChungTu.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;

                    _ChungTu.TenNguoiThucHien =
                        DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID).Ten;

                    // The debit, output-VAT and revenue accounts are read from the default account
                    // configuration by property key.
                    _ChungTu.TaiKhoan1ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_NoTienThuVe");
                    _ChungTu.TaiKhoan2ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("VatDauRa");
                    _ChungTu.TaiKhoan4ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_CoDoanhThu");
                    
                    _ChungTu.ThueSuat1ID = (Guid)cmbThueSuat.EditValue;
                    _ChungTu.TienTeID = DanhMucTienTe.Instance.GetTienHoachToan().ID;
                    _ChungTu.TyGiaThucTe = 1;
                    _ChungTu.Kho1ID = (Guid)cmbKho.EditValue;
                    _ChungTu.TrueFalse1 = chkThanhToanQuaThe.Checked;
                    _ChungTu.DienGiai = txtDienGiai.Text.Trim();


                    // The same total goes into both amount fields because the exchange rate is
                    // fixed at 1. Value3 is the cash given minus the total and leaves out the
                    // reward deduction. For example, 200,000 given on 150,000 yields 50,000, and a
                    // short payment goes negative.
                    _ChungTu.SoTienNT = (decimal)txtTongSoTien.EditValue;
                    _ChungTu.SoTienQD = (decimal)txtTongSoTien.EditValue;
                    _ChungTu.Value2 = CommonLib.ConvertToDecimal(txtSoTienKhachDua.EditValue);
                    _ChungTu.SoTienTruTichLuy = CommonLib.ConvertToDecimal(txtTienTruThuong.EditValue);
                    _ChungTu.Value3 = _ChungTu.Value2 - _ChungTu.SoTienNT;

                    // Value6 is the total without tax and Value5 is the tax part, so the two
                    // always add up to the total. For example, 110,000 at a rate of 0.1 gives
                    // 100,000 and 10,000.
                    decimal thueSuat = DanhMucThueSuat.Instance.GetByID(_ChungTu.ThueSuat1ID).MucThueSuat;

                    _ChungTu.Value6 = (_ChungTu.SoTienQD / (thueSuat + 1));
                    _ChungTu.Value5 = _ChungTu.SoTienQD * thueSuat / (thueSuat + 1);
                    _ChungTu.Value13 = (decimal)txtTongGiaBia.EditValue;
                    _ChungTu.Value11 = (decimal)txtTongSoLuong.EditValue;
                    _ChungTu.Value8 = (decimal)txtTongChietKhau.EditValue;

                    // The card code is read back from the label text. A blank label or the
                    // not-found message skips this block; otherwise the "Mã thẻ: " prefix is
                    // removed. The reward equals the total times PhanTramCK / 100, so 150,000 at 2
                    // gives 3,000. When no member matches the code, MaTheThanhVien is still set
                    // but no reward is computed.
                    if (lblMaThe.Text.Trim() != ""
                        && lblMaThe.Text.Trim() != "Không tìm thấy thẻ thành viên nào có thông tin như trên")
                    {
                        string maThe = lblMaThe.Text.Trim().Replace("Mã thẻ: ", "");
                        _ChungTu.MaTheThanhVien = maThe;
                        ThanhVien thanhVien = DanhMucThanhVien.Instance.GetByMaThe(maThe);
                        if (thanhVien != null)
                        {
                            HangThe hang = DanhMucHangThe.Instance.GetByID(thanhVien.HangTheID);
                            if (hang != null)
                                _ChungTu.SoTienThuong = _ChungTu.SoTienNT * (hang.PhanTramCK/100);
                        }
                    }
                    _ChungTu.GhiSo = true;



                    // The type is reset to PhieuXuatKho even when Reset numbered this document
                    // under PhieuNhapKho. DinhKhoan is cleared on the stock issue only.
                    ChungTu chungTu = _ChungTu.DanhSachChungTuPhuThuoc[0];
                    chungTu.LoaiChungTuID = DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID;
                    chungTu.DinhKhoan = false;

                    FrmProgressBar.StartShowProgress();
                    FrmProgressBar.Status = "Đang tính giá vốn hàng xuất kho";

                    try
                    {
                        foreach (KhoanMucChungTu kmctXuatKho in chungTu.DanhSachKhoanMuc)
                        {
                            // For VELRIDEX or MINH stores, each line's Value4 becomes Value6
                            // divided by one plus the import tax. For example, 110 at 0.1 gives
                            // 100.
                            if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("VELRIDEX") ||
                                DanhMucStore.CurrentStore().Ten.ToUpper().Contains("MINH"))
                            {
                                decimal thueNhap = 0;

                                thueNhap =
                                    VatTuHangHoa.CalculateThueNhapKhoByHangHoa(kmctXuatKho.VatTuHangHoa1ID, (Guid)cmbKho.EditValue);

                                kmctXuatKho.Value4 = (kmctXuatKho.Value6 / (thueNhap + 1));
                            }
                        }
                    }
                    catch (System.Data.SqlClient.SqlException sqlEx)
                    {
                        throw new CustomException(CustomException.GetSqlExceptionMessage(sqlEx));
                    }
                    catch (Exception ex)
                    {
                        if (ex is CustomException)
                            throw ex;
                        else
                            throw new Exception(ex.Message);
                    }
                    // The finally block below also hides the progress bar, which covers exits that
                    // skip this line.
                    FrmProgressBar.FinishShowProgress();

                    if (doiTuong1 != null && doiTuong1.Ma != null)
                        chungTu.MaDoiTuongNghiepVu1 = doiTuong1.Ma; 

                    if (doiTuong2 != null && doiTuong2.Ma != null)
                        chungTu.MaDoiTuongNghiepVu2 = doiTuong2.Ma;

                    // The stock issue takes its date, currency, rate, card-payment flag and
                    // warehouse from the invoice and form, and SoChungTuGoc links it to the
                    // invoice number.
                    chungTu.Ngay = _ChungTu.Ngay;
                    chungTu.SoChungTuGoc = txtSo.Text;

                    chungTu.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;
                    chungTu.TenNguoiThucHien = cmbDoiTuong.Text;
                    chungTu.DienGiai = "Xuất kho bán lẻ";
                    
                    chungTu.TaiKhoan1ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_NoGiaVon");
                    chungTu.TaiKhoan2ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_CoXuatKho");
                    
                    chungTu.TienTeID = _ChungTu.TienTeID;
                    chungTu.TyGiaThucTe = _ChungTu.TyGiaThucTe;
                    chungTu.TrueFalse1 = chkThanhToanQuaThe.Checked;
                    chungTu.Kho1ID = (Guid)cmbKho.EditValue;
                    // The issue method is the first record whose IsBuildInRecord property is true.
                    chungTu.DangXuatID = DanhMucDangXuat.Instance.GetByProperty("IsBuildInRecord", true).ID;

                    if (CommonLib.StartWithSoMay(chungTu.So))
                        chungTu.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(chungTu.So);
                    else
                        chungTu.SoKhongKemSoMay = chungTu.So;

                    // The stock issue's amount is rebuilt as the sum of the lines' Value3,
                    // skipping cells that are not decimal, such as DBNull. For example, lines of
                    // 30,000 and DBNull sum to 30,000.
                    chungTu.SoTienNT = 0;

                    foreach (KhoanMucChungTu kmct in chungTu.DanhSachKhoanMuc)
                    {
                        if(kmct.DataRow["Value3"] is decimal)
                            chungTu.SoTienNT += kmct.Value3;
                    }

                    chungTu.SoTienQD = chungTu.SoTienNT;

                    Store store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);

                    // For stores whose name contains this marker, the tax rate, several values and
                    // the description are copied from the invoice, replacing the "Xuất kho bán lẻ"
                    // description set above.
                    if (store.Ten.ToUpper().Contains("VALRAREL"))
                    {
                        chungTu.ThueSuat1ID = _ChungTu.ThueSuat1ID;
                        chungTu.Value5 = _ChungTu.Value5;
                        chungTu.Value1 = _ChungTu.Value1;
                        chungTu.Value13 = _ChungTu.Value13;
                        chungTu.DienGiai = _ChungTu.DienGiai;
                    }
                    #region Mấy đoạn này dùng để đánh lại cho đúng ThuTuKhoanMucTrongChungTu khia gedit 1 cái bị nhảy vị trí

                    try
                    {
                        // Each line's order is set to the grid's row index, matched by goods ID.
                        // When the same goods appear on two rows, every line with that ID ends up
                        // with the later row's index.
                        for (int i = 0; i < customGridKhoanMuc.gridViewKhoanMuc.DataRowCount; i++)
                        {
                            DataRow row = customGridKhoanMuc.gridViewKhoanMuc.GetDataRow(i);

                            foreach (KhoanMucChungTu kmctt in chungTu.DanhSachKhoanMuc)
                            {
                                if (kmctt.VatTuHangHoa1ID == (Guid)row["VatTuHangHoa1ID"])
                                {
                                    if (kmctt.ThuTuKhoanMucTrongChungTu != i)
                                        kmctt.ThuTuKhoanMucTrongChungTu = i;
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }

                    #endregion

                    FrmProgressBar.StartShowProgress("Đang lưu");

                    // The edit state decides between insert and update; in any other state nothing
                    // is written, yet the state still becomes Saved and true is returned.
                    if (_EditState == EditState.CreatingNew)
                        _ChungTu.InsertAndGhiSo();
                    else if (_EditState == EditState.Modifying)
                        _ChungTu.UpdateAndGhiSo();

                    SetEditState(EditState.Saved);
                    return true;
                }
                catch (Exception ex)
                {
                    // On a duplicate-number error, the number named in the message is replaced and
                    // the save runs again. The invoice gets a time-stamped number, while the stock
                    // issue's number is increased by 1. The retried save runs recursively with no
                    // attempt limit, and this call returns the retry's result. A message naming
                    // neither number is reported instead.
                    if (ex is CustomException &&
                        (ex as CustomException).ExceptionType == ExceptionType.SoChungTuDaCo)
                    {
                        ChungTu chungTuPXK = _ChungTu.DanhSachChungTuPhuThuoc[0];
                        string tienTo = CommonLib.TaoTienToSoPhieuTheoChuan("BL");

                        if (ex.Message.Contains(txtSo.Text))
                            txtSo.Text = CommonLib.GetSoChungTuMacDinhByYearMonthDayHourMinuteSecond(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, "BL", "ChungTu", "So");

                        else if (ex.Message.Contains(chungTuPXK.So))
                        {
                            if (_ChungTu.DanhSachChungTuPhuThuoc.Count < 1)
                            { }
                            else
                            {                                
                                chungTuPXK.So = CommonLib.TangSoChungTuTuDong(chungTuPXK.So, 1);                                
                            }
                        }
                        else
                        {
                            FrmExceptionNotifier.ShowAndLog(ex);
                            return false;
                        }

                        // The retry starts Save from the top, so the form fields, totals and
                        // checks are read again with the new number.
                        return Save();
                    }
                    else
                        FrmExceptionNotifier.ShowAndLog(ex);

                    return false;
                } 
            }
            catch (System.Data.SqlClient.SqlException sqlEx)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlEx));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Prints through the invoice only when it exists and has a non-empty ChungTuID; otherwise
        /// nothing happens and no message is shown.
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
            catch (System.Data.SqlClient.SqlException sqlEx)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlEx));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }


        }

        /// <summary>
        /// Uses the same guard as the method above but calls the A4 layout.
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
            catch (System.Data.SqlClient.SqlException sqlEx)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlEx));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }


        }

        /// <summary>
        /// Prints through the invoice's own PrintChungTu, using the same non-empty ChungTuID guard
        /// as the Crystal Report methods.
        /// </summary>
        protected void Print()
        {
            try
            {
                int sokm = 0;
                sokm = (int)(_ChungTu.SoTienNT / 200000);
                if (_ChungTu != null && _ChungTu.ChungTuID != Guid.Empty)
                {
                    _ChungTu.PrintChungTu();
                }
            }
            catch (System.Data.SqlClient.SqlException sqlEx)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlEx));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }


        }

        /// <summary>
        /// Unlike the other print methods, this one does not check the invoice ID before passing
        /// the flag through.
        /// </summary>
        protected void PrintForeignLanguage(bool isQuaReport)
        {
            try
            {
                _ChungTu.PrintHĐBL_ForeignLanguge(isQuaReport);
            }
            catch (System.Data.SqlClient.SqlException sqlEx)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlEx));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }
    }
}
