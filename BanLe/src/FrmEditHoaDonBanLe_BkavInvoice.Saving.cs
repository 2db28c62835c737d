/*
 * Code for a retail sales receipt form covering five jobs: starting a blank receipt, checking the
 * cash handed over, filling the customer and company lookup boxes, applying a discount based on
 * the receipt total, and saving and printing the receipt. Reset builds a new receipt in _ChungTu
 * and gives it an issue voucher. The issue voucher's item table is bound to the grid, and handlers
 * are attached to the item table of the first dependent voucher. Save and
 * KhuyenMaiTheoTongTienHoaDon read that first dependent voucher as the issue voucher, so Reset, or
 * an equivalent load, must run before them. _EditState decides whether Save inserts or updates.
 * The combined save-and-print methods print only after Save returns true.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BasicForms;
using CustomSecurity;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using GeneralLibs;
using DevExpress.XtraGrid.Views.Base;
using Lists;
using Vouchers;
namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_BkavInvoice : BasicForms.FrmBase
    {
        #region Các phương thức và hàm điện codeBan đầu

        #region "XXX. CÁC PHƯƠNG THỨC VÀ HÀM Điều khiển:"

        /// <summary>
        /// Replaces the current receipt with a new one. Before doing so it may ask for a password
        /// and may offer to post the unsaved receipt. Then it rebuilds the receipt, its issue
        /// voucher, the numbers and the totals, and puts the form into the CreatingNew state.
        /// </summary>
        private void Reset()
        {
            try
            {
                // The row count stays 0 when the grid is not bound to a DataTable. With a count of
                // 0, the password check and the unsaved-receipt prompt below are both skipped.
                int countTemp = 0;
                if (customGridKhoanMuc.DataSource is DataTable)
                    countTemp = (customGridKhoanMuc.DataSource as DataTable).Rows.Count;
                // check starts true, so an empty grid, or a state other than new or modifying,
                // continues without any check.
                bool check = true;
                if ((_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                    && countTemp > 0)
                {
                    // When the setting does not allow clearing scanned items, only users who pass
                    // the checks below can discard a receipt that has rows.
                    if (Config.MoXoaHangCanQuetThe == DuocPhepMoXoaHangCanQuetThe.KhongDuocPhep)
                    {
                        // Users whose role list contains "Admin", and the user named "SupAdmin",
                        // skip the password dialog.
                        if (User.CurUser.RoleList.Contains("Admin") || User.CurUser.UserName == "SupAdmin")
                        {
                            check = true;
                        }
                        else
                        {
                            // Any other user must confirm in the password dialog. Any result other
                            // than OK cancels the reset.
                            CustomControls.FrmVerifiedPassword frm = new CustomControls.FrmVerifiedPassword();
                            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                check = true;
                            else check = false;
                        }
                    }
                    else
                    {
                        check = true;
                    }
                }
                // Stops the reset here, leaving the current receipt and grid untouched.
                if (!check)
                    return;
                // When this setting forbids leaving a retail receipt unsaved, a receipt with rows
                // that is not yet posted is handled below. Either it is saved, or its discard is
                // written to the usage log.
                if (Config.KiemTraHoaDonBanLeKhongLuu == KiemTraHoaDonBanLeKhongLuu.KhongDuocPhep)
                {
                    if (!_ChungTu.GhiSo && countTemp > 0)
                    {
                        // Yes tries to save and post the receipt first. No discards it but records
                        // what was dropped.
                        if (MessageBox.Show("Chứng từ này chưa ghi sổ. Bạn có muốn ghi sổ không?", "Cảnh báo", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                        {
                            // A failed save aborts the reset, so the unsaved rows stay on screen.
                            if (!Save())
                            {
                                return;
                            }
                        }
                        else
                        {
                            //Lưu lại ghi chú vào Nhật ký xóa
                            ChungTu ct = _ChungTu.DanhSachChungTuPhuThuoc[0];
                            string ten = "";
                            // Builds a list of item names from the issue voucher's lines, each
                            // followed by " | ". Items not found in the catalogue are left out.
                            // Example: two known items A and B give "A | B | ".
                            foreach (KhoanMucChungTu km in ct.DanhSachKhoanMuc)
                            {
                                VatTuHangHoa vthh = DanhMucVatTuHangHoa.Instance.GetByID(km.VatTuHangHoa1ID);
                                if (vthh != null)
                                {
                                    ten += vthh.Ten + " | ";
                                }
                            }
                            // Logs the receipt number, the total box text and the item list under
                            // the "Xóa " action, so the discarded sale can be traced.
                            NhatKySuDung.Insert2DB("Xóa ", String.Format("HĐBL: {0}, Thành tiền = {1} VNĐ (Gồm: {2}) mà không lưu", txtSo.Text.Trim(), txtTongSoTien.Text.Trim(), ten));
                        }
                    }
                }
                // From here on, an exception leaves the method without reaching FinishShowProgress
                // further down.
                FrmProgressBar.StartShowProgress();

                //3. HỘI ĐỒNG sủa lỗi để chọn sẵn tên khách hàng                
                DoiTuongNghiepVu kh = DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().GetByTen("Khách lẻ");
                // The default walk-in customer is selected only if a customer named "Khách lẻ"
                // exists. Otherwise the customer box keeps its previous value.
                if (kh != null)
                {
                    cmbDoiTuong.EditValue = kh.ID;
                }
                cmbTenKH.EditValue = null;
                txtSDT.Text = "";
                cmbMaHang.Focus();

                // A fresh receipt replaces _ChungTu. Its dependent list is loaded before the issue
                // voucher is created from that list and added to it.
                _ChungTu = _DanhSachChungTu.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe"));
                _ChungTu.LoadDanhSachChungTuPhuThuoc();
                // The issue voucher's number is set below only when the warehouse box holds a
                // Guid. Otherwise So keeps whatever CreateNew gave it.
                ChungTu ctXuatKho = _ChungTu.DanhSachChungTuPhuThuoc.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho"));
                chkThanhToanQuaThe.Checked = false;

                Store store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                Kho kho = null;

                // Issue voucher numbering depends on the store name and the warehouse. VALRAREL
                // stores use the warehouse code plus "PXBL". Other stores use the warehouse code
                // plus "/XL/", or "XL" under the receipt-voucher type when no warehouse is found.
                // All use 7 digits.
                if (cmbKho.EditValue is Guid)
                {
                    kho = DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);
                    if (store.Ten.ToUpper().Contains("VALRAREL"))
                        if (kho != null)
                            ctXuatKho.So = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID, kho.Ma + "PXBL", 7, true);
                        else
                            ctXuatKho.So = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho").ID, kho.Ma + "PNBL", 7, true);
                    else
                    {
                        if (kho != null)
                            ctXuatKho.So = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID, kho.Ma + "/XL/", 7, true);
                        else
                            ctXuatKho.So = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho").ID, "XL", 7, true);
                    }
                }
                // Adding the issue voucher to the receipt's dependent list makes it part of what
                // Save inserts or updates.
                _ChungTu.DanhSachChungTuPhuThuoc.Add(ctXuatKho);
                ctXuatKho.LoadKhoanMuc();
                // The grid edits the issue voucher's item table directly, so changes in the grid
                // land in ctXuatKho.DanhSachKhoanMuc.
                customGridKhoanMuc.DataSource = ctXuatKho.DanhSachKhoanMuc.DataTable;

                // The change handlers are attached to the item table of the first dependent
                // voucher. Save also treats index 0 as the issue voucher.
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.ColumnChanged
                    += new DataColumnChangeEventHandler(DataTable_ColumnChanged);
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowChanged
                    += new DataRowChangeEventHandler(DataTable_RowChanged);
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowDeleted
                    += new DataRowChangeEventHandler(DataTable_RowDeleted);

                cmbMaHang.EditValue = null;
                // VALRAREL stores with a warehouse prefix the receipt number with the warehouse code
                // plus "BL" and pad it to 7 digits. Other stores use the default receipt number
                // format.
                if (store.Ten.ToUpper().Contains("VALRAREL"))
                {
                    if (kho != null)
                        txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, kho.Ma + "BL", 7, true);
                    else
                        txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
                }
                else
                    txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
                // The date comes from CommonLib.GetSystemDateTime, not from DateTime.Now.
                dateNgay.EditValue = CommonLib.GetSystemDateTime();
                txtTongSoLuong.EditValue = (decimal)0;
                txtTongChietKhau.EditValue = (decimal)0;
                txtTongGiaBia.EditValue = (decimal)0;
                txtTongSoTien.EditValue = (decimal)0;
                txtSoTienKhachDua.EditValue = (decimal)0;
                txtSoTienTraLai.EditValue = (decimal)0;
                txtPhiShip.EditValue = (decimal)0;
                cmbTimKiem.EditValue = null;
                txtCty.EditValue = "";
                txtMST.EditValue = "";



                // An empty company name goes with this default address. Save restores the same
                // text when the company box is blank.
                txtDiaChi.EditValue = "Bán cho người tiêu dùng.";
                txtSTK.EditValue = "";
                txtNganHang.EditValue = "";
                txtEmail.EditValue = "";

                // The new receipt starts unposted. Save sets GhiSo to true, and Reset checks it to
                // decide whether to prompt.
                _ChungTu.GhiSo = false;
                SetEditState(EditState.CreatingNew);
                FrmProgressBar.FinishShowProgress();
            }
            catch (SqlException ex) { throw new CustomException(CustomException.GetSqlExceptionMessage(ex)); }
            catch (Exception ex)
            {
                // Rethrows a CustomException as is. Any other exception is replaced by a plain
                // Exception carrying only its message. SqlExceptions are converted to a
                // CustomException by the catch above.
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Saves and then prints through PrintChungTu, but only while adding or modifying. In any
        /// other state nothing happens.
        /// </summary>
        protected void SaveAndPrint()
        {
            try
            {
                if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                {
                    // A failed or cancelled save returns false, and nothing is printed.
                    if (Save())
                        Print();
                }
            }
            catch (SqlException ex) { throw new CustomException(CustomException.GetSqlExceptionMessage(ex)); }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Error handling follows the same pattern as the other methods: SqlException becomes a
        /// CustomException, and other non-custom exceptions keep only their message.
        /// </summary>
        protected void SaveAndPrintForeignLanguage()
        {
            try
            {
                // VALRAREL stores print two copies. When not adding or editing, they reprint without
                // saving. Other stores print one copy and only after a successful save.
                if (DanhMucStore.CheckStoreName("VALRAREL"))
                {
                    if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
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
                    if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                    {
                        if (Save())
                            PrintForeignLanguage(false);
                    }
                }
            }
            catch (SqlException ex) { throw new CustomException(CustomException.GetSqlExceptionMessage(ex)); }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Returns true when the cash handed over is at least the receipt total. Both values are
        /// rounded to whole units before they are compared.
        /// </summary>
        protected bool CheckTienThuaThieu()
        {
            try
            {
                // If either box does not hold a decimal, for example an empty or null value, the
                // result is false. Save then treats this as insufficient payment.
                if (txtSoTienKhachDua.EditValue is decimal && txtTongSoTien.EditValue is decimal)
                {
                    // Math.Round uses banker's rounding here. Example: paid 99,999.6 rounds to
                    // 100,000 and total 100,000.5 rounds to 100,000, so the result is true.
                    if (Math.Round((decimal)txtSoTienKhachDua.EditValue, 0) >= Math.Round((decimal)txtTongSoTien.EditValue, 0))
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            }
            catch (SqlException ex) { throw new CustomException(CustomException.GetSqlExceptionMessage(ex)); }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Fills the customer name box with every distinct name and phone pair stored on earlier
        /// retail receipts. Errors are shown and logged, not thrown.
        /// </summary>
        private void SetDatasourceToCmbTenKH()
        {
            try
            {
                // The ID column joins name and phone as "name | phone". The same name with two
                // different phones therefore gives two rows. Rows with a null or empty name are
                // left out.
                string sql = String.Format
                    ("SELECT DISTINCT MaDoiTuongNghiepVu1, MaDoiTuongNghiepVu2, MaDoiTuongNghiepVu1 + ' | ' + MaDoiTuongNghiepVu2 ID \n" +
                    "FROM ChungTu A INNER JOIN LoaiChungTu B ON A.LoaiChungTuID = B.ID AND B.Ma = 'HoaDonBanLe' \n" +
                    "WHERE ISNULL(MaDoiTuongNghiepVu1, '') <> '' \n");
                DataTable dt = CommonLib.GetDataBySql(sql);

                // The box is bound to the table's DefaultView, so a later sort or filter on the
                // view changes what the popup shows.
                cmbTenKH.DataSource = dt.DefaultView;
                cmbTenKH.DisplayColumn = "MaDoiTuongNghiepVu1";
                // The value is the combined "name | phone" key, not a catalogue ID. Save reads the
                // box's Text, not its value.
                cmbTenKH.ValueColumn = "ID";
                cmbTenKH.PopupWidth = 550;
                cmbTenKH.PopupHeight = 297;
                cmbTenKH.AddVisibleColumn("MaDoiTuongNghiepVu1", "Họ tên");
                cmbTenKH.AddVisibleColumn("MaDoiTuongNghiepVu2", "SĐT");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Fills the company search box with the distinct company and tax code pairs from earlier
        /// retail receipts. These are the Text1 and Text2 fields that Save writes from the company
        /// and tax code boxes.
        /// </summary>
        private void SetDatasourceToCmbTimKiem()
        {
            try
            {
                // Rows whose company is null or empty are excluded. The ID column joins company
                // and tax code with " | ", so each distinct pair is its own entry.
                string sql = String.Format
                    ("SELECT DISTINCT Text1 Cty, Text2 MST, Text1 + ' | ' + Text2 ID \n" +
                    "FROM ChungTu A INNER JOIN LoaiChungTu B ON A.LoaiChungTuID = B.ID AND B.Ma = 'HoaDonBanLe' \n" +
                    "WHERE ISNULL(Text1, '') <> '' \n");
                DataTable dt = CommonLib.GetDataBySql(sql);

                // The box shows the company name and offers the tax code as a second popup column.
                cmbTimKiem.DataSource = dt.DefaultView;
                cmbTimKiem.DisplayColumn = "Cty";
                cmbTimKiem.ValueColumn = "ID";
                cmbTimKiem.PopupWidth = 550;
                cmbTimKiem.PopupHeight = 297;
                cmbTimKiem.AddVisibleColumn("Cty", "Tên cty");
                cmbTimKiem.AddVisibleColumn("MST", "Mã số thuế");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        //5. Sự kiện khuyến mại theo tổng tiền hóa đơn để trừ vào KM Level
        private void KhuyenMaiTheoTongTienHoaDon()
        {
            try
            {
                Store store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                string sTenStoreUpper = store.Ten.ToUpper();
                // Works only on a receipt being created. Modified or saved receipts keep their
                // line values.
                if (_EditState != EditState.CreatingNew)
                    return;
                // The tiered values are applied only when this setting is KhongDuocPhep.
                if (Config.MoChietKhauTheoTongTienHoaDon == DuocPhepMoChietKhauTheoTongTienHoaDon.KhongDuocPhep)
                {
                    decimal value = 0;
                    if (txtTongSoTien.EditValue != null && txtTongSoTien.EditValue is decimal)
                        value = (decimal)txtTongSoTien.EditValue;
                    // The total comes from the total box, treated as 0 when that box is not a
                    // decimal. A total from 500,000 to 2,000,000 inclusive sets Value8 to 5 on
                    // every line, and anything above 2,000,000 sets it to 10. Example: 2,000,000
                    // gives 5 and 2,000,001 gives 10. Below 500,000 the lines are left unchanged.
                    if (500000 <= value && value <= 2000000)
                    {
                        // The lines changed are those of the first dependent voucher, which Reset
                        // binds to the grid.
                        foreach (KhoanMucChungTu km in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                        {
                            km.Value8 = 5;
                        }
                    }
                    else if (value > 2000000)
                    {
                        foreach (KhoanMucChungTu km in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                        {
                            km.Value8 = 10;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region "XXX. PHẦN BỔ SUNG IN HOÁ ĐƠN (HĐ) BÁN HÀNG LẺ (BHL)"
        /// <summary>
        /// Copies the form into the receipt and its issue voucher, then inserts or updates and
        /// posts both. It returns true on success. On a duplicate-number error it picks a new
        /// number and calls itself again, and that call's result is returned.
        /// </summary>
        public bool Save()
        {
            try
            {
                #region "Thao tác lưu dữ liệu"
                btnSave.Focus();
                #region "Kiểm soát lưu lại nhiều lần"
                // A false flag swallows this one call and sets the flag back to true, so the next
                // call to Save goes through.
                if (!_AllowSave)
                {
                    _AllowSave = true;
                    cmbMaHang.Focus();
                    return false;
                }
                #endregion
                // FillTongCong runs before the payment check below, which reads the total box.
                FillTongCong();
                // When receipts may not be saved with too little cash, the save stops and focus
                // moves to the cash box so more can be entered.
                if (Config.DuocLuuHDBLKhiKhahDuaThieuTien == DuocLuuHDBLKhiKhahDuaThieuTienHayKhong.KhongDuocPhep
                    && !CheckTienThuaThieu())
                {
                    MessageBox.Show("Tiền khách đưa chưa đủ.\nCần thu thêm tiền.");
                    txtSoTienKhachDua.SelectAll();
                    txtSoTienKhachDua.Focus();
                    return false;
                }

                // A blank company means a sale to a private buyer. The company box is emptied and
                // the default consumer address is restored.
                if (CommonLib.ConvertToString(txtCty.EditValue).Trim() == "")
                {
                    txtCty.EditValue = "";
                    txtDiaChi.EditValue = "Bán cho người tiêu dùng.";
                }
                try
                {
                    #region "Đưa dữ liệu vào  ChungTu"
                    // The first lookup is the customer chosen in the box, the one this save
                    // stores. They are used later only for the issue voucher's customer codes.
                    DoiTuongNghiepVu doituong1 = DanhMucDoiTuongNghiepVu.Instance.GetByID(CommonLib.ConvertToGuid(cmbDoiTuong.EditValue));
                    // The second lookup uses the ID already on the receipt, not a value from the
                    // form.
                    DoiTuongNghiepVu doituong2 = DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu2ID);

                    // The free-typed name and phone are stored as they are, trimmed, before
                    // CheckFullInfo validates the form.
                    _ChungTu.MaDoiTuongNghiepVu1 = cmbTenKH.Text.Trim();
                    _ChungTu.MaDoiTuongNghiepVu2 = txtSDT.Text.Trim();

                    // A failed check returns false before any voucher field is written from the
                    // form. The finally block still closes the progress display.
                    if (!CheckFullInfo()) return false;

                    _ChungTu.So = txtSo.Text;
                    // When the number begins with a machine prefix, SoKhongKemSoMay stores it
                    // without that prefix. Otherwise it stores the full number.
                    if (CommonLib.StartWithSoMay(txtSo.Text))
                        _ChungTu.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(txtSo.Text);
                    else _ChungTu.SoKhongKemSoMay = txtSo.Text;
                    _ChungTu.Ngay = new GeneralLibs.NullableDate(dateNgay.DateTime);
                        // These casts throw if the customer or warehouse box does not hold a Guid.
                        // The inner catch below then shows the error, and Save returns false.
                        _ChungTu.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;
                        _ChungTu.TenNguoiThucHien = DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID).Ten;
                        // The debit, VAT and revenue accounts are read from the default account
                        // settings by their keys. The currency is the accounting currency, so the
                        // exchange rate is 1.
                        _ChungTu.TaiKhoan1ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_NoTienThuVe");
                        _ChungTu.TaiKhoan2ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("VatDauRa");
                        _ChungTu.TaiKhoan4ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_CoDoanhThu");
                        _ChungTu.TienTeID = DanhMucTienTe.Instance.GetTienHoachToan().ID;
                        _ChungTu.TyGiaThucTe = 1;
                        _ChungTu.Kho1ID = (Guid)cmbKho.EditValue;
                        _ChungTu.TrueFalse1 = chkThanhToanQuaThe.Checked;

                        // The tax rate is looked up by its code. If no rate matches, ThueSuat1ID
                        // keeps its earlier value.
                        string maThueSuat = CommonLib.ConvertToString(cmbThueSuat.EditValue);
                        ThueSuat thueSuat = DanhMucThueSuat.Instance.GetByProperty("Ma", maThueSuat);
                        if (thueSuat != null)
                            _ChungTu.ThueSuat1ID = thueSuat.ID;

                        // The foreign-currency amount and the converted amount are both the
                        // displayed total, matching the exchange rate of 1 set above.
                        _ChungTu.SoTienNT = _ChungTu.SoTienQD = (decimal)txtTongSoTien.EditValue;

                        // If the cash box is not a decimal, Value2 keeps its earlier value. The
                        // change below is then computed from that value.
                        if (txtSoTienKhachDua.EditValue is decimal)
                            _ChungTu.Value2 = (decimal)txtSoTienKhachDua.EditValue;
                        // Value3 is the change: cash minus total. Example: cash 500,000 and total
                        // 432,000 give 68,000. Too little cash gives a negative value when that is
                        // allowed.
                        _ChungTu.Value3 = _ChungTu.Value2 - _ChungTu.SoTienNT;
                        _ChungTu.Value13 = (decimal)txtTongGiaBia.EditValue;
                        _ChungTu.Value11 = (decimal)txtTongSoLuong.EditValue;
                        _ChungTu.Value8 = (decimal)txtTongChietKhau.EditValue;
                        _ChungTu.Value9 = CommonLib.ConvertToDecimal(txtPhiShip.EditValue);
                        _ChungTu.Value7 = (decimal)txtTienThue.EditValue;
                        _ChungTu.Value10 = (decimal)txtTienChuaThue.EditValue;
                        _ChungTu.Kho1ID = (Guid)cmbKho.EditValue;
                        // Text1 and Text2 are the company and tax code values that
                        // SetDatasourceToCmbTimKiem later reads back for the search box.
                        _ChungTu.Text1 = txtCty.EditValue.ToString();
                        _ChungTu.Text2 = txtMST.EditValue.ToString();
                        // GhiSo is set before the insert or update, so a receipt that has gone
                        // through Save reads as posted in Reset's check.
                        _ChungTu.GhiSo = true;
                        #endregion

                        #region "Lưu vào ChungTuPhuThuoc (PhieuXuatKho)"
                        // Index 0 is the issue voucher that Reset created and bound to the grid.
                        ChungTu ctPhieuXuatKho = _ChungTu.DanhSachChungTuPhuThuoc[0];
                        // The type is set again to PhieuXuatKho, and the voucher is saved without
                        // its own accounting entry (DinhKhoan = false).
                        ctPhieuXuatKho.LoaiChungTuID = DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID;
                        ctPhieuXuatKho.DinhKhoan = false;
                        // The issue voucher takes the catalogue codes of the two looked-up
                        // customers. A missing customer or code leaves the earlier value in place.
                        if (doituong1 != null && doituong1.Ma != null)
                            ctPhieuXuatKho.MaDoiTuongNghiepVu1 = doituong1.Ma;
                        if (doituong2 != null && doituong2.Ma != null)
                            ctPhieuXuatKho.MaDoiTuongNghiepVu2 = doituong2.Ma;

                        #region "Lưu thông tin hoá đơn đỏ ở bước Edit và dạng string ghép nối các thông tin"
                        // The invoice details are stored in a single string in a fixed order:
                        // address, account number, bank, email, invoice symbol and payment method,
                        // joined by " |;| ". Anything reading ThongTinHoaDon must split on that
                        // separator in this order.
                        string sThongTinHoaDon = txtDiaChi.EditValue.ToString() + " |;| "
                            + txtSTK.EditValue.ToString() + " |;| "
                            + txtNganHang.EditValue.ToString() + " |;| "
                            + txtEmail.EditValue.ToString() + " |;| "
                            + txtKyHieuHoaDonInvoice.EditValue.ToString() + " |;| "
                            + cmbPTTT.EditValue.ToString();
                        _ChungTu.ThongTinHoaDon = sThongTinHoaDon;

                        #endregion
                        ctPhieuXuatKho.Ngay = _ChungTu.Ngay;

                        // SoChungTuGoc links the issue voucher to the receipt number shown on the
                        // form.
                        ctPhieuXuatKho.SoChungTuGoc = txtSo.Text;
                        ctPhieuXuatKho.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;
                        ctPhieuXuatKho.TenNguoiThucHien = cmbDoiTuong.Text;
                        ctPhieuXuatKho.DienGiai = "Xuất kho bán lẻ";
                        ctPhieuXuatKho.TaiKhoan1ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_NoGiaVon");
                        ctPhieuXuatKho.TaiKhoan2ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_CoXuatKho");
                        ctPhieuXuatKho.TienTeID = _ChungTu.TienTeID;
                        ctPhieuXuatKho.TyGiaThucTe = _ChungTu.TyGiaThucTe;
                        ctPhieuXuatKho.TrueFalse1 = chkThanhToanQuaThe.Checked;

                        ctPhieuXuatKho.Kho1ID = (Guid)cmbKho.EditValue;
                        // The issue type is the catalogue record whose IsBuildInRecord is true.
                        ctPhieuXuatKho.DangXuatID = DanhMucDangXuat.Instance.GetByProperty("IsBuildInRecord", true).ID;
                        if (CommonLib.StartWithSoMay(ctPhieuXuatKho.So))
                            ctPhieuXuatKho.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(ctPhieuXuatKho.So);
                        else ctPhieuXuatKho.SoKhongKemSoMay = ctPhieuXuatKho.So;

                        // The issue voucher's amount is the sum of Value3 over its lines. Lines
                        // whose Value3 cell is not a decimal, such as DBNull, are skipped.
                        // Example: lines of 120,000, DBNull and 30,000 give 150,000.
                        ctPhieuXuatKho.SoTienNT = 0;
                        foreach (KhoanMucChungTu kmxk in ctPhieuXuatKho.DanhSachKhoanMuc)
                        {
                            if (kmxk.DataRow["Value3"] is decimal)
                                ctPhieuXuatKho.SoTienNT += kmxk.Value3;
                        }
                        ctPhieuXuatKho.SoTienQD = ctPhieuXuatKho.SoTienNT;

                        // For stores whose name contains VALRAREL, the issue voucher also copies the
                        // tax rate, the pre-tax amount (into Value5), Value1, Value13 and the
                        // description from the receipt. This overrides the fixed description set
                        // above.
                        Store store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                        if (store.Ten.ToUpper().Contains("VALRAREL"))
                        {
                            ctPhieuXuatKho.ThueSuat1ID = _ChungTu.ThueSuat1ID;
                            ctPhieuXuatKho.Value5 = _ChungTu.Value10;
                            ctPhieuXuatKho.Value1 = _ChungTu.Value1;
                            ctPhieuXuatKho.Value13 = _ChungTu.Value13;
                            ctPhieuXuatKho.DienGiai = _ChungTu.DienGiai;
                        }
                        #endregion

                        #region "Lưu ThuTuKhoanMucTrongChungTu ở PhieuXuatKho tăng dần theo điều kiện: hàng nằm đâu sắp xếp kết quả tìm kiếm đó"
                        try
                        {
                            // Sets each line's order to the row it occupies in the grid view as
                            // currently shown, so the saved order follows the on-screen sort.
                            for (int n = 0; n < customGridKhoanMuc.gridViewKhoanMuc.DataRowCount; n++)
                            {
                                DataRow dr = customGridKhoanMuc.gridViewKhoanMuc.GetDataRow(n);
                                foreach (KhoanMucChungTu km in ctPhieuXuatKho.DanhSachKhoanMuc)
                                {
                                    // Lines are matched by item ID. If the same item fills several
                                    // grid rows, each matching line ends up with the last row's
                                    // index. Example: grid rows B, A give B order 0 and A order 1.
                                    if (km.VatTuHangHoa1ID == (Guid)dr["VatTuHangHoa1ID"] && km.ThuTuKhoanMucTrongChungTu != n)
                                        km.ThuTuKhoanMucTrongChungTu = n;
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                        #endregion

                        FrmProgressBar.StartShowProgress("Đang lưu");
                        // A new receipt is inserted and posted, and a receipt being modified is
                        // updated and posted. The dependent issue voucher is part of _ChungTu.
                        if (_EditState == EditState.CreatingNew)
                            _ChungTu.InsertAndGhiSo();
                        else if (_EditState == EditState.Modifying)
                            _ChungTu.UpdateAndGhiSo();

                        // After this the form is in the Saved state. SaveAndPrint and
                        // SaveAndPrintForeignLanguage act only in the CreatingNew or Modifying
                        // states.
                        SetEditState(EditState.Saved);

                        return true;
                    }
                    catch (Exception ex)
                    {
                        // Only the duplicate-number error is retried. Any other error is shown and
                        // logged, and false is returned.
                        if (ex is CustomException && (ex as CustomException).ExceptionType == ExceptionType.SoChungTuDaCo)
                        {
                            ChungTu ctPhieuXuatKho = _ChungTu.DanhSachChungTuPhuThuoc[0];
                            // The message is checked against the receipt number first, then
                            // against the issue voucher number. If it contains neither, the error
                            // is shown and nothing is retried.
                            if (ex.Message.Contains(txtSo.Text))
                            {
                                // Stores whose name, held in _TenStoreUpper, contains MINH or
                                // NINHBINH step the receipt number up by 1. Other stores get a
                                // number built from the current date and time with "BL".
                                if (_TenStoreUpper.Contains("MINH") || _TenStoreUpper.Contains("NINHBINH"))
                                {
                                    txtSo.Text = CommonLib.TangSoChungTuTuDong(txtSo.Text, 1);
                                }
                                else
                                {
                                    txtSo.Text = CommonLib.GetSoChungTuMacDinhByYearMonthDayHourMinuteSecond(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, "BL", "ChungTu", "So");
                                }
                            }

                            else if (ex.Message.Contains(ctPhieuXuatKho.So))
                            {
                                if (_ChungTu.DanhSachChungTuPhuThuoc.Count >= 1)
                                {
                                    // A duplicate issue voucher number is replaced by one built
                                    // from the current date and time with "XKBL".
                                    ctPhieuXuatKho.So = CommonLib.GetSoChungTuMacDinhByYearMonthDayHourMinuteSecond(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID, "XKBL", "ChungTu", "So");
                                }
                            }
                            else
                            {
                                // The error is shown and logged, and false is returned. The
                                // numbers on the form stay as they were.
                                FrmExceptionNotifier.ShowAndLog(ex);
                                return false;
                            }
                            // The retry's result is returned, so callers such as SaveAndPrint
                            // print after a save that succeeded on retry.
                            return Save();
                        }
                        else
                            FrmExceptionNotifier.ShowAndLog(ex);
                        // Other failures are shown and logged inside Save rather than thrown, so
                        // callers only see false.
                        return false;
                    }


                #endregion
            }
            catch (SqlException ex) { throw new CustomException(CustomException.GetSqlExceptionMessage(ex)); }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                // The progress display is closed on every exit, including the early returns before
                // it was opened and each retried call.
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Prints the receipt through its Crystal Report layout, only when there is a receipt whose
        /// ChungTuID is not Guid.Empty.
        /// </summary>
        protected void PrintQuaCrystalReport()
        {
            try
            {
                // The same ID condition guards PrintQuaCrystalReportA4 and Print.
                if (_ChungTu != null && _ChungTu.ChungTuID != Guid.Empty)
                {
                    _ChungTu.PrintHĐBLQuaCrystalReport();
                }
            }
            catch (SqlException ex) { throw new CustomException(CustomException.GetSqlExceptionMessage(ex)); }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }

        protected void PrintQuaCrystalReportA4()
        {
            try
            {
                if (_ChungTu != null && _ChungTu.ChungTuID != Guid.Empty)
                {
                    _ChungTu.PrintHĐBLQuaCrystalReportA4();
                }
            }
            catch (SqlException ex) { throw new CustomException(CustomException.GetSqlExceptionMessage(ex)); }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Prints the receipt through PrintChungTu, only when a receipt exists and its ChungTuID is
        /// not Guid.Empty.
        /// </summary>
        protected void Print()
        {
            try
            {
                int banos = 0;
                banos = (int)_ChungTu.SoTienNT / 200000;

                // SaveAndPrint calls this only after Save has returned true.
                if (_ChungTu != null && _ChungTu.ChungTuID != Guid.Empty)
                {
                    _ChungTu.PrintChungTu();
                }
            }
            catch (SqlException ex) { throw new CustomException(CustomException.GetSqlExceptionMessage(ex)); }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Prints the receipt in its foreign-language layout. The isQuaReport flag is passed
        /// through unchanged, and SaveAndPrintForeignLanguage always passes false.
        /// </summary>
        protected void PrintForeignLanguage(bool isQuaReport)
        {
            try
            {
                // No receipt or ID check is made here. The callers decide when to print.
                _ChungTu.PrintHĐBL_ForeignLanguge(isQuaReport);
            }
            catch (SqlException ex) { throw new CustomException(CustomException.GetSqlExceptionMessage(ex)); }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }
        #endregion
        #endregion
    }
}
