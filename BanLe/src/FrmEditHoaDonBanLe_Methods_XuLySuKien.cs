/*
 * Builds, saves and prints a retail sales invoice along with its one dependent stock-issue
 * document, whose item lines are the rows bound to the grid. Reset may require an admin role or a
 * verified password before it clears a form that has lines, and it can save or log an unposted
 * invoice. It then creates a fresh invoice and issue slip, generates their numbers, rebinds the
 * grid and hooks its change events. FillTongCong totals the grid into the summary boxes; Save
 * calls it first, checks the cash paid, copies the form onto both documents, records grid order,
 * then inserts or updates them, retrying itself when a number clash is reported. The print methods
 * act on the invoice, and most methods rewrap SQL errors as CustomException and other non-custom
 * errors as plain exceptions.
 */
#region

using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using BasicForms;
using CustomControls;
using CustomSecurity;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using GeneralLibs;
using Lists;
using Vouchers;
using Math = System.Math;

#endregion

namespace BanLe
{
    partial class FrmEditHoaDonBanLe
    {
        #region method
        /// <summary>
        /// Clears the form for a new invoice. rsv is the current grid row count; a count of zero
        /// skips both the permission check and the unposted-invoice prompt.
        /// </summary>
        private void Reset()
        {
            try
            {
                int rsv = 0;
                if (customGridKhoanMuc.DataSource is DataTable)
                    rsv = (customGridKhoanMuc.DataSource as DataTable).Rows.Count;
                bool rs = true;
                // Permission is checked only while editing or creating with at least one line.
                // When config forbids freely clearing lines, the Admin role or the SupAdmin
                // account passes directly; anyone else must confirm in FrmVerifiedPassword, and
                // cancelling leaves rs false so the reset aborts with the form untouched.
                if ((_EditState == EditState.Modifying||_EditState == EditState.CreatingNew) && rsv > 0)
                {
                if (Config.MoXoaHangCanQuetThe == DuocPhepMoXoaHangCanQuetThe.KhongDuocPhep)
                {
                    if (User.CurUser.RoleList.Contains("Admin")||User.CurUser.UserName=="SupAdmin")
                        rs = true;
                    else
                    {
                        FrmVerifiedPassword ff = new FrmVerifiedPassword();
                        if (ff.ShowDialog() == DialogResult.OK)
                            rs = true;
                        else rs = false;
                    }
                }
                else
                {
                    rs = true;
                }
            }
                if (!rs)
                    return;


                // When config enables the check, an unposted invoice (GhiSo false) with lines
                // triggers a prompt. Yes saves it and aborts the reset if Save fails. No writes a
                // usage-log entry with the invoice number, total and item names before the form is
                // discarded.
                if (Config.KiemTraHoaDonBanLeKhongLuu == KiemTraHoaDonBanLeKhongLuu.DuocPhep)
                {
                    if (!_ChungTu.GhiSo && rsv>0)
                    {
                        if (MessageBox.Show("Chứng từ này chưa ghi sổ. Bạn có muốn ghi sổ không?",
                                            "Cảnh báo",
                                            MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            if (!Save())
                            {
                                return;
                            }
                        }
                        else
                        {
                            // Item names come from the first dependent document, which is the
                            // issue slip behind the grid. Items not found in the catalogue are
                            // skipped, and each name is followed by ' | ', e.g. items A and B give
                            // 'A | B | '.
                            ChungTu ctemp = _ChungTu.DanhSachChungTuPhuThuoc[0];
                            string msp = "";
                            foreach (KhoanMucChungTu kmctemp in ctemp.DanhSachKhoanMuc)
                            {
                                VatTuHangHoa vtemp = DanhMucVatTuHangHoa.Instance.GetByID(kmctemp.VatTuHangHoa1ID) as VatTuHangHoa;
                                if (vtemp != null)
                                {
                                    msp += vtemp.Ten + " | ";
                                }
                            }
                            NhatKySuDung.Insert2DB("Xóa ", string.Format("HĐBL: {0}, Thành tiền = {1} VNĐ (Gồm: {2}) mà không lưu", txtSo.Text.Trim(), txtTongSoTien.Text.Trim(), msp));
                        }
                    }
                }




                FrmProgressBar.StartShowProgress();


                // The customer defaults to the catalogue entry named 'Khách lẻ' when it exists;
                // otherwise cmbDoiTuong keeps its previous value.
                DoiTuongNghiepVu _DoiTuongNghiepVu = DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().GetByTen("Khách lẻ");
                if (_DoiTuongNghiepVu != null)
                {
                    cmbDoiTuong.EditValue = _DoiTuongNghiepVu.ID;
                }

                cmbTenKH.EditValue =null;
                txtSDT.Text = "";


                cmbMaHang.Focus();
                // The new invoice replaces _ChungTu. Its issue slip is created here and added
                // below as the first dependent document, and every other method reaches it through
                // index [0].
                _ChungTu = _DanhSachChungTu.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe"));
                _ChungTu.LoadDanhSachChungTuPhuThuoc();
                ChungTu _PhieuXuat = _ChungTu.DanhSachChungTuPhuThuoc.CreateNew(
                    DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho"));
                chkThanhToanQuaThe.Checked = false;


                // The store name picks the numbering format for both the slip and the invoice, so
                // Config.StoreID must resolve to a store.
                Store s = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                
                Kho kho = null;
                // The slip number is generated only when a warehouse value is selected. The
                // store-name check chooses between a 'PXBL' suffix and a '/XL/' suffix on the
                // warehouse code, e.g. code K01 gives 'K01/XL/' in the default branch. If the
                // warehouse lookup returns null, a fixed prefix is used instead.
                if (cmbKho.EditValue is Guid)
                {
                    kho = DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);
                    if (s.Ten.ToUpper().Contains("VALRAREL"))
                    {
                        if(kho!=null)
                        _PhieuXuat.So = GenerateSoChungTuFromConfigInCauHinhKhac(
                            DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID,
                           kho .Ma+"PXBL",
                            7,
                            true
                            );
                        else
                            _PhieuXuat.So = GenerateSoChungTuFromConfigInCauHinhKhac(
                           DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho").ID,
                          "PNBL",
                           7,
                           true
                           );
                    }
                    else{
                        if(kho!=null)
                        _PhieuXuat.So = GenerateSoChungTuFromConfigInCauHinhKhac(
                            DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID,
                            kho .Ma+"/XL/",
                            7,
                            true
                            );
                        else
                            _PhieuXuat.So = GenerateSoChungTuFromConfigInCauHinhKhac(
                           DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho").ID,
                          "XL",
                           7,
                           true
                           );
                    }
                }

                // The slip must be in DanhSachChungTuPhuThuoc before the grid binds to its line
                // table, because the event hookups below and Save reach it through index 0.
                _ChungTu.DanhSachChungTuPhuThuoc.Add(_PhieuXuat);
                _PhieuXuat.LoadKhoanMuc();
                customGridKhoanMuc.DataSource = _PhieuXuat.DanhSachKhoanMuc.DataTable;


                //đăng ký sự kiện mỗi lần hóa đơn thay đổi thì tính toán lại
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.ColumnChanged +=
                    DataTable_ColumnChanged;
                // Row changes, column changes and deletions on the line table drive the
                // recalculation handlers, so totals follow each grid edit.
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowChanged += DataTable_RowChanged;
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowDeleted += DataTable_RowDeleted;


                cmbMaHang.EditValue = null;

                // Invoice number: for the special store name with a warehouse, the warehouse code
                // plus 'BL' is the prefix; otherwise the configured default for HoaDonBanLe is
                // used.
                if (s.Ten.ToUpper().Contains("VALRAREL"))
                {
                    if(kho!=null)
                    txtSo.Text =GenerateSoChungTuFromConfigInCauHinhKhac(
                        DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID,
                        kho .Ma+"BL",
                        7,
                        true
                        );
                    else
                        txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(
                        DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID,
                        true
                        );
                    
                }else{
                txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(
                    DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID,
                    true
                    );
                }
                // All totals and cash fields restart at decimal zero. Save and FillTongCong unbox
                // these boxes as decimal, so they must hold decimal values and not ints.
                dateNgay.EditValue = CommonLib.GetSystemDateTime();
                txtTongSoLuong.EditValue = 0m;
                txtTongChietKhau.EditValue = 0m;
                txtTongGiaBia.EditValue = 0m;
                txtTongSoTien.EditValue = 0m;
                txtSoTienKhachDua.EditValue = 0m;
                txtSoTienTraLai.EditValue = 0m;
                txtPhiShip.EditValue = 0m;
                // GhiSo false marks the fresh invoice as unposted, and that is the flag Reset's
                // own prompt tests on the next reset.
                _ChungTu.GhiSo = false;
                SetEditState(EditState.CreatingNew);

                FrmProgressBar.FinishShowProgress();



            }
            catch (SqlException ex)
            {
                // SQL errors become a CustomException with a readable message. An existing
                // CustomException is rethrown, and any other exception is replaced by a plain
                // Exception that carries only its message, so its original type is lost.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }


        /// <summary>
        /// Prints only after a successful Save and only from an editing state; in any other state
        /// nothing happens.
        /// </summary>
        protected void SaveAndPrint()
        {
            try
            {
                if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                {
                    if (Save())
                        Print();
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
        }

        protected void SaveAndPrintForeignLanguage()
        {
            try
            {
                // For the special store, two copies are printed. They are printed even when the
                // form is not in an editing state, in which case nothing is saved first. Other
                // stores print one copy, and only after a successful save.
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
        }

        /// <summary>
        /// Returns true when the cash handed over, rounded to whole units, covers the rounded
        /// total: paid 99,999.6 rounds to 100,000 and covers a total of 100,000.4. If either box
        /// does not hold a decimal, the result is false.
        /// </summary>
        protected bool CheckTienThuaThieu()
        {
            try
            {
                if (txtSoTienKhachDua.EditValue is decimal && txtTongSoTien.EditValue is decimal)
                {
                    if (Math.Round((decimal)txtSoTienKhachDua.EditValue, 0) >= Math.Round((decimal)txtTongSoTien.EditValue, 0))
                    {
                        return true;
                    }
                    return false;
                }
                return false;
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
        }

        /// <summary>
        /// Fills the customer-name lookup with each distinct name and phone pair from earlier
        /// retail invoices whose name is not empty. The value column ID is 'name | phone', so two
        /// customers with the same name but different phones stay separate entries.
        /// </summary>
        private void SetDatasourceToCmbTenKH()
        {
            try
            {
                string sql = string.Format(@"SELECT DISTINCT MaDoiTuongNghiepVu1, MaDoiTuongNghiepVu2, MaDoiTuongNghiepVu1 + ' | ' + MaDoiTuongNghiepVu2 ID 
FROM ChungTu A INNER JOIN LoaiChungTu B ON A.LoaiChungTuID = B.ID AND B.Ma = 'HoaDonBanLe' 
WHERE ISNULL(MaDoiTuongNghiepVu1, '') <> '' 
");
                DataTable dt = CommonLib.GetDataBySql(sql);
                cmbTenKH.DataSource = dt.DefaultView;

                cmbTenKH.DisplayColumn = "MaDoiTuongNghiepVu1";
                cmbTenKH.ValueColumn = "ID";

                cmbTenKH.PopupWidth = 550;
                cmbTenKH.PopupHeight = 297;

                cmbTenKH.AddVisibleColumn("MaDoiTuongNghiepVu1", "Họ tên");
                cmbTenKH.AddVisibleColumn("MaDoiTuongNghiepVu2", "SĐT");

            }
            catch (Exception exception)
            {
                // Failures are shown and logged instead of thrown, and the lookup is left without
                // new data.
                FrmExceptionNotifier.ShowAndLog(exception);
            }
        }

        /// <summary>
        /// Sets Value8 on every issue-slip line from the invoice total. It does this only for new
        /// invoices, and only when config forbids opening total-based discounts.
        /// </summary>
        private void KhuyenMaiTheoTongTienHoaDon()
        {
            try
            {
                Store s = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                string tenStoreUpper = s.Ten.ToUpper();
                if (_EditState == EditState.CreatingNew)
                {
                    if (Config.MoChietKhauTheoTongTienHoaDon == DuocPhepMoChietKhauTheoTongTienHoaDon.KhongDuocPhep)
                    {
                        decimal _TongTienHoaDonKhiTinhChietKhau = 0;
                        if (txtTongSoTien.EditValue != null && txtTongSoTien.EditValue is decimal)
                            _TongTienHoaDonKhiTinhChietKhau = (decimal) txtTongSoTien.EditValue;
                        //speacil case
                        if (500000 <= _TongTienHoaDonKhiTinhChietKhau && _TongTienHoaDonKhiTinhChietKhau <= 2000000)
                        {
                            foreach (KhoanMucChungTu kmc in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                            {
                                kmc.Value8 = 5;
                            }
                        }
                        else if (2000000 < _TongTienHoaDonKhiTinhChietKhau)
                        {
                            foreach (KhoanMucChungTu kmc in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                            {
                                kmc.Value8 = 10;
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }

        }

        public bool Save()
        {
            try
            {
                
                btnSave.Focus();
                // When _AllowSave is false, this call is swallowed once: the flag is reset to true
                // and focus goes back to the item box, so the next Save proceeds.
                if (!_AllowSave)
                {
                    _AllowSave = true;
                    cmbMaHang.Focus();
                    return false;
                }
                // Totals are recomputed first so that the cash check and the values copied below
                // reflect the current grid.
                FillTongCong();
                // When config forbids saving underpaid invoices, too little cash stops the save
                // and puts the cursor in the cash field, with its text selected.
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
                    DoiTuongNghiepVu doituong = DanhMucDoiTuongNghiepVu.Instance.GetByID(CommonLib.ConvertToGuid(cmbDoiTuong.EditValue));
                    DoiTuongNghiepVu doituong2 = DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu2ID);

                    _ChungTu.MaDoiTuongNghiepVu1 = cmbTenKH.Text.Trim();
                    _ChungTu.MaDoiTuongNghiepVu2 = txtSDT.Text.Trim();

                    // Name and phone are already copied onto the invoice when CheckFullInfo runs;
                    // a failed check returns false with these two fields changed.
                    if (!CheckFullInfo())
                        return false;

                    _ChungTu.So = txtSo.Text;

                    // When CommonLib.StartWithSoMay accepts the number, SoKhongKemSoMay stores the
                    // result of CutSoMayWithOutSoChungTu; otherwise it stores the full number.
                    if (CommonLib.StartWithSoMay(txtSo.Text))
                        _ChungTu.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(txtSo.Text);
                    else
                        _ChungTu.SoKhongKemSoMay = txtSo.Text;
                    _ChungTu.Ngay = new NullableDate(dateNgay.DateTime);
                    // These direct casts need the customer, tax-rate and warehouse combos and the
                    // total box to hold values of the cast types. A null or any other type throws,
                    // and the save ends with an exception.
                    _ChungTu.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;
                    _ChungTu.TenNguoiThucHien = DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID).Ten;
                    _ChungTu.TaiKhoan1ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_NoTienThuVe");
                    _ChungTu.TaiKhoan2ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("VatDauRa");
                    _ChungTu.TaiKhoan4ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_CoDoanhThu");
                    _ChungTu.ThueSuat1ID = (Guid)cmbThueSuat.EditValue;
                    _ChungTu.TienTeID = DanhMucTienTe.Instance.GetTienHoachToan().ID;
                    _ChungTu.TyGiaThucTe = 1;
                    _ChungTu.Kho1ID = (Guid)cmbKho.EditValue;
                    _ChungTu.TrueFalse1 = chkThanhToanQuaThe.Checked;
                    _ChungTu.SoTienNT = _ChungTu.SoTienQD = (decimal)txtTongSoTien.EditValue;
                    if (txtSoTienKhachDua.EditValue is decimal)
                        _ChungTu.Value2 = (decimal)txtSoTienKhachDua.EditValue;
                    // Value3 is the cash handed over minus the total. If the cash box holds no
                    // decimal, Value2 keeps whatever value it already had.
                    _ChungTu.Value3 = _ChungTu.Value2 - _ChungTu.SoTienNT;

                    // The total includes tax and is split by the rate. With a total of 110 and a
                    // rate of 0.1, Value6 = 110 / 1.1 = 100 and Value5 = 110 × 0.1 / 1.1 = 10.
                    decimal thste = DanhMucThueSuat.Instance.GetByID(_ChungTu.ThueSuat1ID).MucThueSuat;
                    _ChungTu.Value6 = _ChungTu.SoTienQD / (1 + thste);//Thành tiền (không VAT, Nhập)
                    _ChungTu.Value5 = _ChungTu.SoTienQD * thste / (1 + thste);//Tiền Thuế
                    _ChungTu.Value13 = (decimal)txtTongGiaBia.EditValue;//tổng giá bìa chưa chiết khấu
                    _ChungTu.Value11 = (decimal)txtTongSoLuong.EditValue;//Số lượng
                    _ChungTu.Value8 = (decimal)txtTongChietKhau.EditValue;//tổng khoản chiết khấu
                    _ChungTu.Value9 = CommonLib.ConvertToDecimal(txtPhiShip.EditValue);//phí ship
                    _ChungTu.Kho1ID = (Guid)cmbKho.EditValue;
                    // GhiSo true marks the invoice as posted, which matches the InsertAndGhiSo or
                    // UpdateAndGhiSo call below.
                    _ChungTu.GhiSo = true;

                    // The slip mirrors the invoice's date, customer, currency, exchange rate,
                    // warehouse and card-payment flag, and takes the invoice number as its
                    // SoChungTuGoc.
                    ChungTu _PhieuXuat = _ChungTu.DanhSachChungTuPhuThuoc[0];
                    _PhieuXuat.LoaiChungTuID = DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID;
                    _PhieuXuat.DinhKhoan = false;
                    if (doituong != null && doituong.Ma != null)
                        _PhieuXuat.MaDoiTuongNghiepVu1 = doituong.Ma;
                    if (doituong2 != null && doituong2.Ma != null)
                        _PhieuXuat.MaDoiTuongNghiepVu2 = doituong2.Ma;
                    _PhieuXuat.Ngay = _ChungTu.Ngay;
                    _PhieuXuat.SoChungTuGoc = txtSo.Text;
                    _PhieuXuat.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;
                    _PhieuXuat.TenNguoiThucHien = cmbDoiTuong.Text;
                    
                    _PhieuXuat.DienGiai = "Xuất kho bán lẻ";
                    _PhieuXuat.TaiKhoan1ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_NoGiaVon");
                    _PhieuXuat.TaiKhoan2ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_CoXuatKho");
                    _PhieuXuat.TienTeID = _ChungTu.TienTeID;
                    _PhieuXuat.TyGiaThucTe = _ChungTu.TyGiaThucTe;
                    _PhieuXuat.TrueFalse1 = chkThanhToanQuaThe.Checked;
                    _PhieuXuat.Kho1ID = (Guid)cmbKho.EditValue;
                    // The issue type is the catalogue entry flagged IsBuildInRecord; the cast
                    // expects such an entry to exist.
                    _PhieuXuat.DangXuatID =
                        ((DoiTuong)DanhMucDangXuat.Instance.GetByProperty("IsBuildInRecord", true)).ID;
                    if (CommonLib.StartWithSoMay(_PhieuXuat.So))
                        _PhieuXuat.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(_PhieuXuat.So);
                    else
                        _PhieuXuat.SoKhongKemSoMay = _PhieuXuat.So;
                    // The slip amount is rebuilt from zero as the sum of line Value3, skipping
                    // lines where Value3 is null; e.g. lines of 30 and 20 plus a null give 50.
                    _PhieuXuat.SoTienNT = 0;
                    foreach (KhoanMucChungTu kmc in _PhieuXuat.DanhSachKhoanMuc)
                    {
                        if (kmc.DataRow["Value3"] is decimal)
                            _PhieuXuat.SoTienNT += kmc.Value3;
                    }

                    _PhieuXuat.SoTienQD = _PhieuXuat.SoTienNT;

                    Store s = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                    // For the special store, the slip also copies the invoice's tax rate, tax
                    // amount, Value1, Value13 and description, replacing the fixed 'Xuất kho bán
                    // lẻ' text.
                    if (s.Ten.ToUpper().Contains("VALRAREL"))
                    {
                        _PhieuXuat.ThueSuat1ID = _ChungTu.ThueSuat1ID;
                        _PhieuXuat.Value5 = _ChungTu.Value5;
                        _PhieuXuat.Value1 = _ChungTu.Value1;
                        _PhieuXuat.Value13 = _ChungTu.Value13;
                        _PhieuXuat.DienGiai = _ChungTu.DienGiai;
                    }

                    //lưu thứ tự các dòng theo trên gird. do datarow để chuyển hóa thành popbox, xổ xuống row bị nhảy vị trí, có khi lại chọn row ở vị trí khác.
                    try
                    {
                        // Each line whose item matches a grid row gets that row's visible index as
                        // its order. If the same item is on two rows, the later row's index wins.
                        // Errors are ignored so that ordering never blocks the save.
                        for (int i = 0; i < customGridKhoanMuc.gridViewKhoanMuc.DataRowCount; i++)
                        {
                            DataRow dr = customGridKhoanMuc.gridViewKhoanMuc.GetDataRow(i);
                            foreach (KhoanMucChungTu kmc in _PhieuXuat.DanhSachKhoanMuc)
                            {
                                if (kmc.VatTuHangHoa1ID == (Guid)dr["VatTuHangHoa1ID"])
                                    if (kmc.ThuTuKhoanMucTrongChungTu != i)
                                        kmc.ThuTuKhoanMucTrongChungTu = i;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        
                    }

                    FrmProgressBar.StartShowProgress("Đang lưu");
                    // The edit state decides between insert and update. In any other state neither
                    // write runs, yet the form still moves to SavedInLedger and true is returned.
                    if (_EditState == EditState.CreatingNew)
                    {
                        _ChungTu.InsertAndGhiSo();
                    }
                    else if (_EditState == EditState.Modifying)
                    {
                        _ChungTu.UpdateAndGhiSo();
                    }


                    SetEditState(EditState.SavedInLedger);
                    return true;
                }
                catch (Exception ex)
                {
                    // Only SDK exceptions whose message contains a document number are treated as
                    // number clashes. The matching number is regenerated, and Save runs again
                    // recursively, and the retry's result is returned. Other SDK exceptions are
                    // shown and the call returns false.
                    if (ex is CustomException && ((CustomException)ex).ExceptionType == ExceptionType.SoChungTuDaCo)
                    {

                        ChungTu _PhieuXuat = _ChungTu.DanhSachChungTuPhuThuoc[0];
                        // The clashing document is found by searching the message for each number.
                        // The invoice number is bumped by one for certain store names or replaced
                        // with a time-based 'BL' number; the slip gets a time-based 'XKBL' number.
                        // A message that names neither number is shown, and false is returned.
                        if (ex.Message.Contains(txtSo.Text))
                        {
                            if (_TenStoreUpper.Contains("MINH") || _TenStoreUpper.Contains("NINHBINH"))
                            {
                                txtSo.Text = CommonLib.TangSoChungTuTuDong(txtSo.Text, 1);
                            }
                            else
                            {
                                txtSo.Text = CommonLib.GetSoChungTuMacDinhByYearMonthDayHourMinuteSecond(
                               DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, "BL", "ChungTu", "So");
                            }
                        }
                        else if (ex.Message.Contains(_PhieuXuat.So))
                        {
                            if (_ChungTu.DanhSachChungTuPhuThuoc.Count >= 1)
                            {
                                _PhieuXuat.So = CommonLib.GetSoChungTuMacDinhByYearMonthDayHourMinuteSecond(
                               DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID, "XKBL", "ChungTu", "So");
                            }
                        }
                        else
                        {
                            FrmExceptionNotifier.ShowAndLog(ex);
                            return false;
                        }
                        // The retry repeats every step, including FillTongCong, the cash check and
                        // CheckFullInfo. It keeps recursing for as long as each new number still
                        // clashes.
                        return Save();
                    }
                    else
                    {
                        FrmExceptionNotifier.ShowAndLog(ex);
                    }
                    return false;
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
                // Runs on every exit, including early returns and each recursive retry, so the
                // progress bar opened before the write is closed.
                FrmProgressBar.FinishShowProgress();
            }



        }

        /// <summary>
        /// Prints through the Crystal Report layout only when _ChungTu exists and has a non-empty
        /// ChungTuID; otherwise nothing happens.
        /// </summary>
        protected void PrintQuaCrystalReport()
        {
            try
            {
                if (_ChungTu != null)
                    if (_ChungTu.ChungTuID != Guid.Empty)
                            {
                                _ChungTu.PrintHĐBLQuaCrystalReport();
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
        }

        /// <summary>
        /// Uses the same guard as PrintQuaCrystalReport, but with the A4 layout.
        /// </summary>
        protected void PrintQuaCrystalReportA4()
        {
            try
            {
                if (_ChungTu != null)
                    if (_ChungTu.ChungTuID != Guid.Empty)
                    {
                            {
                                _ChungTu.PrintHĐBLQuaCrystalReportA4();
                            }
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
        }


        /// <summary>
        /// Prints the standard invoice layout only when _ChungTu has a non-empty ChungTuID.
        /// </summary>
        protected void Print()
        {
            try
            {
                int temp = 0;
                temp = (int)_ChungTu.SoTienNT / 200000;
                if (_ChungTu != null)
                    if (_ChungTu.ChungTuID != Guid.Empty)
                    {
                            {
                                _ChungTu.PrintChungTu();
                            }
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
        }


        /// <summary>
        /// Passes isQuaReport straight to PrintHĐBL_ForeignLanguge. Unlike the other print methods,
        /// it has no ChungTuID check.
        /// </summary>
        protected void PrintForeignLanguage(bool isQuaReport)
        {
            try
            {
                _ChungTu.PrintHĐBL_ForeignLanguge(isQuaReport);
                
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
        }





        /// <summary>
        /// Recomputes the summary boxes from _GridDataSouce unless _PreventFillTongCong is set. tc
        /// sums Value1 × Value6 per row, e.g. rows 2 × 50,000 and 1 × 30,000 give 130,000. If a row
        /// has a null in either column, the Field&lt;decimal&gt; cast throws and the sum of Value7
        /// is used instead.
        /// </summary>
        private void FillTongCong()
        {
            try
            {
                if (_PreventFillTongCong)
                    return;
                decimal tc = 0, vat = 0, sum5 = 0,sumGiaBia = 0,sum6=0;
                if (_GridDataSouce != null && _GridDataSouce.Rows.Count > 0)
                {
                    try
                    {
                        tc = _GridDataSouce.AsEnumerable().Sum(r => r.Field<decimal>("Value1") * r.Field<decimal>("Value6"));
                        
                    }
                    catch (Exception exx)
                    {
                        tc = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value7)", "Value7 IS NOT NULL"));
                    }
                    object tongValue13 = _GridDataSouce.Compute("SUM(Value13)", "Value13 IS NOT NULL");
                    try
                    {
                        // The cover-price total is Value1 × Value12 per row. One store name, and
                        // any failed multiplication, fall back to the summed Value13, with an
                        // all-null column counted as 0.
                        if (!_TenStoreUpper.Contains("NINHBINH"))
                            sumGiaBia = _GridDataSouce.AsEnumerable().Sum(r => r.Field<decimal>("Value1") * r.Field<decimal>("Value12"));
                        else
                            sumGiaBia = tongValue13 is DBNull ? 0m : Convert.ToDecimal(tongValue13);
                      
                    }
                    catch (Exception exx)
                    {
                        sumGiaBia = tongValue13 is DBNull ? 0m : Convert.ToDecimal(tongValue13);
                    }
                    sum5 = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value5)", "Value5 IS NOT NULL"));
                    sum6 = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value5)", "Value5 IS NOT NULL"));
                }
                // When the tax combo is disabled, vat takes the grid's Value5 total. Otherwise it
                // is tc times the selected rate, but only when that rate is positive.
                if (!cmbThueSuat.Enabled)
                {
                    vat = sum6;
                }
                else if (cmbThueSuat.EditValue is Guid && (Guid)cmbThueSuat.EditValue != Guid.Empty)
                {

                    decimal thste = DanhMucThueSuat.Instance.GetByID((Guid)cmbThueSuat.EditValue).MucThueSuat;
                    if (thste > 0)
                        vat = tc * thste;
                }
                txtTongGiaBia.EditValue = sumGiaBia;
                txtTongSoTien.EditValue = tc;
                // Quantity sums Value1 only over rows that have an item; DataTable.Compute returns
                // DBNull when no rows qualify.
                txtTongSoLuong.EditValue = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Compute("SUM (Value1)", "VatTuHangHoa1ID IS NOT NULL");

                // The discount box is overwritten with the cover-price total minus tc only when,
                // after rounding, it differs from that amount by more than 50. So with a
                // difference of 10,030 a box of 10,000 stays, but with a difference of 10,100 it
                // becomes 10,100.
                if (Math.Abs(Math.Round((decimal)txtTongChietKhau.EditValue, 0) - Math.Round(sumGiaBia - tc, 0)) > 50)
                    txtTongChietKhau.EditValue = sumGiaBia - tc;


            }
            catch (Exception ex)
            {
                // Errors are shown and logged instead of thrown, so Save continues with the totals
                // already in the boxes.
                FrmExceptionNotifier.ShowAndLog(ex);
            }

        }




        #endregion

    }
}
