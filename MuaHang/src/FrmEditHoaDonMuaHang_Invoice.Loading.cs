/*
 * Sets up the purchase invoice edit form and its linked stock receipt, and handles the supplier,
 * payment method and number-conflict events. On load, the receipt controls and line grid are bound
 * first and the invoice header second. Each part has its own try block, so a failure in the first
 * still lets the second run. Existing values are shown, or defaults are picked for a new document,
 * and copy mode then lays a source document's values on top. The invoice (_ChungTu), the receipt
 * (_PhieuNhapKho) and the copy source (_ChungTuGocCopy) are shared with the rest of the partial
 * class. A supplier change can narrow the item lookups, fill in payment days and debt, and move
 * stored purchase prices to the new supplier.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Mask;

using GeneralLibs;
using BasicForms;
using CustomControls;
using Lists;
using Vouchers;

namespace MuaHang
{
    public partial class FrmEditHoaDonMuaHang_Invoice : FrmEditChungTu
    {
        /// <summary>
        /// Load handler that fills the form in order: receipt part, header part, optional copy,
        /// final edit state, then the number-conflict subscription. When the concurrency check
        /// reports a lock, it returns partway through the header part. Copy, the final edit state
        /// and the conflict handler are then skipped, while the receipt part has already been
        /// filled.
        /// </summary>
        private void FrmEditHoaDonMuaHang_Invoice_Load(object sender, EventArgs e)
        {
            // At design time the catalog singletons and settings below are not to be touched, so
            // nothing is loaded.
            if (this.DesignMode) return;

            // Image preview and its connection string are set on both the item combo and the line
            // grid together, so both show pictures or neither does.
            if (Config.HangHoaKemAnh == DuocPhepHangHoaKemAnh.DuocPhep)
            {
                cmbMaHang._ShowImage = customGridKhoanMuc._ShowImage = true;
                cmbMaHang._ConnectionString = customGridKhoanMuc._ConnectionString = LocalSettings.ConnectString;
            }

            // Phiếu nhập kho.
            try
            {
                // Danh mục kho.
                cmbKho.DataSource = DanhMucKho.Instance.DataView;
                cmbKho.DisplayColumn = "Ten";
                cmbKho.ValueColumn = "ID";
                cmbKho.AddVisibleColumn("Ma", "Mã");
                cmbKho.AddVisibleColumn("Ten", "Tên");

                // Only lowest-level accounts are offered, so postings go to leaf accounts.
                DataView dv = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                cmbTaiKhoanKho.DataSource = dv;
                cmbTaiKhoanKho.DisplayColumn = "SoHieu";
                cmbTaiKhoanKho.ValueColumn = "ID";
                cmbTaiKhoanKho.AddVisibleColumn("SoHieu", "Số hiệu");
                cmbTaiKhoanKho.AddVisibleColumn("Ten", "Tên");

                cmbMaHang.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                cmbMaHang.PopupWidth = 500;
                cmbMaHang.PopupHeight = 200;
                cmbMaHang.DisplayColumn = "Ma";
                cmbMaHang.ValueColumn = "ID";
                cmbMaHang.AddVisibleColumn("Ma", "Mã",100,1);
                cmbMaHang.AddVisibleColumn("Ten", "Tên", 320, 2);
                cmbMaHang.AddVisibleColumn("GiaBia", "Giá bán", 80, 3);
                // The combo's SearchWithNumber flag is set from the configuration value as written
                // here.
                if (Config.SuDungSearchWithNumberChoCombo == SuDungSearchWithNumberChoCombo.KhongDuocPhep) cmbMaHang.SearchWithNumber = true;
                else cmbMaHang.SearchWithNumber = false;

                // A non-empty receipt ID means the receipt already exists, so its stored
                // warehouse, account, amount, number and date are shown. Otherwise the defaults
                // below are used.
                if (_PhieuNhapKho.ChungTuID != Guid.Empty)
                {
                    cmbKho.EditValue = _PhieuNhapKho.Kho1ID;
                    cmbTaiKhoanKho.EditValue = _PhieuNhapKho.TaiKhoan1ID;
                    txtSoTienNTPhieu.EditValue = _PhieuNhapKho.SoTienNT;
                    txtSoPhieu.Text = _PhieuNhapKho.So;
                    dateNgayPhieu.DateTime = _PhieuNhapKho.Ngay.Date;
                }
                else
                {
                    // A new receipt takes the invoice's date. For a brand-new invoice this is
                    // later replaced by the system date in the header part.
                    dateNgayPhieu.DateTime = _ChungTu.Ngay.Date;
                    // The default account is looked up by its configured property name rather than
                    // by a fixed ID.
                    cmbTaiKhoanKho.EditValue = DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("GiaMuaHangHoa");
                    // The workstation's default warehouse is used only when one is set. An empty
                    // setting leaves the combo empty so the header part can fall back to the first
                    // warehouse.
                    if (LocalSettings.HeThong.KhoID != Guid.Empty) cmbKho.EditValue = LocalSettings.HeThong.KhoID;
                }
                // The receipt's lines must be loaded before their DataTable is bound to the grid,
                // or the grid would bind to an empty list.
                _PhieuNhapKho.LoadKhoanMuc();
                customGridKhoanMuc.DataSource = _PhieuNhapKho.DanhSachKhoanMuc.DataTable;
                customGridKhoanMuc.FormatColumns(Config.GiaoDienChungTu.Filter(_ChungTu.LoaiChungTuID));
                // These table events are hooked only after binding, so edits, row changes and
                // deletions in the grid reach the form's handlers.
                _PhieuNhapKho.DanhSachKhoanMuc.DataTable.ColumnChanged += new DataColumnChangeEventHandler(DataTable_ColumnChanged);
                _PhieuNhapKho.DanhSachKhoanMuc.DataTable.RowChanged += new DataRowChangeEventHandler(DataTable_RowChanged);
                _PhieuNhapKho.DanhSachKhoanMuc.DataTable.RowDeleted += new DataRowChangeEventHandler(DataTable_RowDeleted);

                // Each of the five account columns gets its own DataForGrid and a separately
                // fetched DataView, keyed by the column name that the grid uses to find its
                // lookup.
                DataForGrid htData = null;
                htData = new DataForGrid();
                htData.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                htData.AddVisibleColumn("SoHieu", "Số hiệu");
                htData.AddVisibleColumn("Ten", "Tên");
                htData.DisplayColumn = "SoHieu";
                htData.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan1ID", htData);

                htData = new DataForGrid();
                htData.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                htData.AddVisibleColumn("SoHieu", "Số hiệu");
                htData.AddVisibleColumn("Ten", "Tên");
                htData.DisplayColumn = "SoHieu";
                htData.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan2ID", htData);

                htData = new DataForGrid();
                htData.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                htData.AddVisibleColumn("SoHieu", "Số hiệu");
                htData.AddVisibleColumn("Ten", "Tên");
                htData.DisplayColumn = "SoHieu";
                htData.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan3ID", htData);

                htData = new DataForGrid();
                htData.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                htData.AddVisibleColumn("SoHieu", "Số hiệu");
                htData.AddVisibleColumn("Ten", "Tên");
                htData.DisplayColumn = "SoHieu";
                htData.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan4ID", htData);

                htData = new DataForGrid();
                htData.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                htData.AddVisibleColumn("SoHieu", "Số hiệu");
                htData.AddVisibleColumn("Ten", "Tên");
                htData.DisplayColumn = "SoHieu";
                htData.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan5ID", htData);

                htData = null;
                // The grid's popup size applies to its lookups, and the item lookup below replaces
                // the DataForGrid created just above.
                htData = new DataForGrid();
                customGridKhoanMuc.PopupHeight = 200;
                customGridKhoanMuc.PopupWidth = 500;
                htData = new DataForGrid();
                htData.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                htData.AddVisibleColumn("Ma", "Mã", 100, 1);
                htData.AddVisibleColumn("Ten", "Tên", 320, 2);
                // In the grid the item column shows the name (Ten), while the item combo above
                // shows the code (Ma). The price column here is added with an extra false
                // argument.
                htData.AddVisibleColumn("GiaBia", "Giá bán", 80, 3, false);
                htData.DisplayColumn = "Ten";
                htData.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", htData);

                // Number formats are applied once the grid has its columns, and totals are filled
                // from the loaded lines.
                SetNumberDisplayFormat();

                FillTongCong();
            }
            catch (Exception ex)
            {
                // An error in the receipt part is shown and logged, and loading goes on with the
                // header part.
                FrmExceptionNotifier.ShowAndLog(ex);
            }


            try
            {
                bool lockEditValue = false;
                // Checks whether the same document is already open elsewhere. When it reports a
                // lock, Load stops here.
                PreventOpenMultiSameChungTuConcurrency(out lockEditValue);
                if (lockEditValue) return;
                cmbDoiTuong.Focus();
                // The payment term is limited to 1–90 days. The fixed-day calculation in the
                // supplier handler writes 0 when no fixed day is set, which lies outside this range.
                nmrSoNgayThanhToan.Max = 90;
                nmrSoNgayThanhToan.Min = 1;
                nmrSoNgayThanhToan.ShowErrorMessage = true;

                cmbDoiTuong.DataSource = DanhMucDoiTuongNghiepVu.GetDanhMucNhaCungCap().DataView;
                cmbDoiTuong.DisplayColumn = "Ma";
                cmbDoiTuong.ValueColumn = "ID";
                cmbDoiTuong.AddVisibleColumn("Ma", "Mã");
                cmbDoiTuong.AddVisibleColumn("Ten", "Tên");
                // The add button lets the user create a supplier from the combo, and the event
                // hooked next handles that request.
                cmbDoiTuong.ShowAddButton = true;

                cmbDoiTuong.RequestAddNewItem += new MultiSearchDropDown.OnRequestAddNewItem(cmbDoiTuong_RequestAddNewItem);

                cmbPhuongThucThanhToan.DataSource = DanhMucPhuongThucThanhToanMuaHang.Instance.DataView;
                cmbPhuongThucThanhToan.DisplayColumn = "Ten";
                cmbPhuongThucThanhToan.ValueColumn = "ID";
                cmbPhuongThucThanhToan.AddVisibleColumn("Ma", "Mã");
                cmbPhuongThucThanhToan.AddVisibleColumn("Ten", "Tên");

                DataView dv;

                dv = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                cmbTaiKhoanCo.DataSource = dv;
                cmbTaiKhoanCo.DisplayColumn = "SoHieu";
                cmbTaiKhoanCo.ValueColumn = "ID";
                cmbTaiKhoanCo.AddVisibleColumn("SoHieu", "Số hiệu");
                cmbTaiKhoanCo.AddVisibleColumn("Ten", "Tên");

                dv = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                cmbTaiKhoanVat.DataSource = dv;
                cmbTaiKhoanVat.DisplayColumn = "SoHieu";
                cmbTaiKhoanVat.ValueColumn = "ID";
                cmbTaiKhoanVat.AddVisibleColumn("SoHieu", "Số hiệu");
                cmbTaiKhoanVat.AddVisibleColumn("Ten", "Tên");

                dv = DanhMucTienTe.Instance.DataView;
                cmbTienTe.DataSource = dv;
                cmbTienTe.DisplayColumn = "Ma";
                cmbTienTe.ValueColumn = "ID";
                cmbTienTe.AddVisibleColumn("Ma", "Mã");
                cmbTienTe.AddVisibleColumn("Ten", "Tên");

                dv = DanhMucThueSuat.Instance.DataView;
                cmbThueSuat.DataSource = dv;
                cmbThueSuat.DisplayColumn = "MucThueSuat";
                cmbThueSuat.ValueColumn = "ID";
                cmbThueSuat.AddVisibleColumn("Ma", "Mã");
                cmbThueSuat.AddVisibleColumn("Ten", "Tên");
                // The first tax rate in the catalog is a default that later branches overwrite:
                // with the stored rate, a code-based default, or null.
                cmbThueSuat.EditValue = DanhMucThueSuat.Instance[0].ID;

                // The invoice's own lines are loaded before the header is filled, whether or not
                // the invoice is new.
                _ChungTu.LoadKhoanMuc();
                #region Hiển thị dữ liệu from chungtu
                // A non-empty ID means an existing invoice. Every header field is shown from it,
                // and the edit state follows whether it is already posted (GhiSo).
                if (_ChungTu.ChungTuID != Guid.Empty)
                {
                    dateNgay.DateTime = _ChungTu.Ngay.Date;
                    cmbDoiTuong.EditValue = _ChungTu.DoiTuongNghiepVu1ID;
                    txtTenDoiTuong.EditValue = _ChungTu.TenNguoiThucHien;
                    cmbTienTe.EditValue = _ChungTu.TienTeID;
                    cmbTaiKhoanCo.EditValue = _ChungTu.TaiKhoan1ID;
                    cmbTaiKhoanVat.EditValue = _ChungTu.TaiKhoan2ID;
                    cmbThueSuat.EditValue = _ChungTu.ThueSuat1ID;
                    txtSo.Text = _ChungTu.So;
                    txtSoChungTuGo.Text = _ChungTu.Text1;
                    txtLyDo.Text = _ChungTu.DienGiai;
                    txtTyGia.EditValue = _ChungTu.TyGiaThucTe;
                    txtSoTienNT.EditValue = _ChungTu.SoTienNT;
                    txtTienHangNT.EditValue = _ChungTu.Value1;
                    txtTienVatNT.EditValue = _ChungTu.Value5;
                    txtTienTheoGiaBiaNT.EditValue = _ChungTu.Value13;
                    txtTienChietKhauNT.EditValue = _ChungTu.Value8;
                    txtTongSoLuong.EditValue = _ChungTu.Value11;
                    nmrSoNgayThanhToan.EditValue = _ChungTu.SoNgayThanhToan;

                    if (_ChungTu.GhiSo) SetEditState(EditState.SavedInLedger);
                    else SetEditState(EditState.Modifying);

                }
                #endregion
                #region Nếu Not exist form database
                else
                {
                    // New invoice: the currency defaults to the accounting currency.
                    cmbTienTe.EditValue = DanhMucTienTe.Instance.GetTienHoachToan().ID;

                    // An empty combo is set to Guid.Empty so the cast to Guid just below cannot
                    // fail on null. GetByID then finds no warehouse and returns null.
                    if (cmbKho.EditValue == null) cmbKho.EditValue = Guid.Empty;
                    Kho kho = DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);
                    // When the current store's name contains the given marker and a warehouse is
                    // chosen, the number is built with the warehouse code followed by HĐM as its
                    // prefix. Otherwise the invoice type's standard numbering is used.
                    if (_Store.Ten.ToUpper().Contains("VALRAREL") && kho != null) txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonMuaHang").ID, kho.Ma + "HĐM", 4, true);

                    else txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(_ChungTu.LoaiChungTuID, true);
                    // Both dates start at the system date, which replaces the receipt date taken
                    // from the invoice earlier.
                    dateNgay.DateTime = CommonLib.GetSystemDateTime();
                    dateNgayPhieu.DateTime = CommonLib.GetSystemDateTime();
                    cmbTaiKhoanVat.EditValue = DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("VatDauVao");
                    SetEditState(EditState.CreatingNew);
                    // If any lookup in this block fails, such as a missing code, the remaining
                    // defaults stay unset and loading is not stopped.
                    try
                    {
                        cmbPhuongThucThanhToan.EditValue =
                            DanhMucPhuongThucThanhToanMuaHang.Instance.GetByMa("CONGNO").ID;
                        // Stores whose name contains the given marker get no default tax rate. All
                        // others get the rate with code V00.
                        if(DanhMucStore.CurrentStore().Ten.ToUpper().Contains("VELRIDEX"))
                        {
                            cmbThueSuat.EditValue = null;
                        }
                        else
                        {
                            cmbThueSuat.EditValue =
                            DanhMucThueSuat.Instance.GetByProperty("Ma", "V00").ID;
                        }
                        // When no warehouse has been chosen, either by settings or by the earlier
                        // Guid.Empty step, the first warehouse in the catalog is used.
                        if (cmbKho.EditValue == null || (Guid)cmbKho.EditValue == Guid.Empty) cmbKho.EditValue = DanhMucKho.Instance[0].ID;
                    }
                    catch(Exception ex) { }
                }
                #endregion
            }
            catch (Exception ex)
            { FrmExceptionNotifier.ShowAndLog(ex); }

            // Copy runs after all defaults are set, so the copied values win over them.
            if (_IsCopy) CopyChungTu();


            #region
            // The edit state is set again here so it follows the document ID even when the header
            // block threw before reaching its own SetEditState, or after a copy.
            if (_ChungTu.ChungTuID != Guid.Empty)
            {
                if (_ChungTu.GhiSo) SetEditState(EditState.SavedInLedger);
                else SetEditState(EditState.Modifying);

            }
            else
            {
                SetEditState(EditState.CreatingNew);

            }
            // Formats are applied again because header and copied values may have been set after
            // the first call.
            SetNumberDisplayFormat();
            btnPrint.Enabled = true;
            #endregion
            // Hooked last, so number conflicts are handled only once the form is fully loaded.
            this.ResolveConflictSoChungTu += new OnResolveConflictSoChungTu(FrmEditRelativeChungTu_ResolveConflictSoChungTu);
        }

        /// <summary>
        /// Fills the header from _ChungTuGocCopy, including its number, then copies the lines of
        /// its first dependent document into _PhieuNhapKho. Errors are shown and logged, so a
        /// partial copy can remain on the form.
        /// </summary>
        private void CopyChungTu()
        {
            try
            {
                cmbDoiTuong.EditValue = _ChungTuGocCopy.DoiTuongNghiepVu1ID;
                txtTenDoiTuong.EditValue = _ChungTuGocCopy.TenNguoiThucHien;
                cmbTienTe.EditValue = _ChungTuGocCopy.TienTeID;
                cmbTaiKhoanCo.EditValue = _ChungTuGocCopy.TaiKhoan1ID;
                cmbTaiKhoanVat.EditValue = _ChungTuGocCopy.TaiKhoan2ID;
                cmbThueSuat.EditValue = _ChungTuGocCopy.ThueSuat1ID;
                txtSo.Text = _ChungTuGocCopy.So;
                txtSoChungTuGo.Text = _ChungTuGocCopy.Text1;
                txtLyDo.Text = _ChungTuGocCopy.DienGiai;
                txtTyGia.EditValue = _ChungTuGocCopy.TyGiaThucTe;
                txtSoTienNT.EditValue = _ChungTuGocCopy.SoTienNT;
                txtTienHangNT.EditValue = _ChungTuGocCopy.Value1;
                txtTienVatNT.EditValue = _ChungTuGocCopy.Value5;
                txtTienTheoGiaBiaNT.EditValue = _ChungTuGocCopy.Value13;
                txtTienChietKhauNT.EditValue = _ChungTuGocCopy.Value8;
                txtTongSoLuong.EditValue = _ChungTuGocCopy.Value11;
                nmrSoNgayThanhToan.EditValue = _ChungTuGocCopy.SoNgayThanhToan;

                // The first dependent document of the source is used as the receipt to copy. With
                // no dependents, indexing throws and the catch reports it.
                ChungTu _PXK = _ChungTuGocCopy.DanhSachChungTuPhuThuoc[0];

                // The source receipt's lines must be loaded before they are enumerated below.
                _PXK.LoadKhoanMuc();

                cmbKho.EditValue = _PXK.Kho1ID;
                cmbTaiKhoanKho.EditValue = _PXK.TaiKhoan1ID;
                txtSoTienNTPhieu.EditValue = _PXK.SoTienNT;
                foreach (KhoanMucChungTu s in _PXK.DanhSachKhoanMuc)
                {
                    // Each line gets a fresh ID and is pointed at the current receipt. Without
                    // this, the copies would share keys with, and belong to, the source receipt.
                    KhoanMucChungTu d = _PhieuNhapKho.DanhSachKhoanMuc.CreateNew();
                    DanhMucDoiTuong.SaoChepThuocTinh(s, d);
                    d.KhoanMucChungTuID = CustomGuid.NewSequentialId();
                    d.ChungTuID = _PhieuNhapKho.ChungTuID;
                    _PhieuNhapKho.DanhSachKhoanMuc.Add(d);
                }
            }
            catch (Exception ex)
            { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        /// <summary>
        /// Handles a duplicate document number within the same fiscal year. isChungTuGoc picks
        /// which box gets a new number: true for the invoice number (txtSo), false for the receipt
        /// number (txtSoPhieu). With showQuestion the user is asked first, and answering No leaves
        /// the number unchanged. Without it, the new number is written at once. Either way the new
        /// number comes from TangSoChungTuTuDong with a step of 1.
        /// </summary>
        private void FrmEditRelativeChungTu_ResolveConflictSoChungTu(string soChungTu, bool isChungTuGoc, bool showQuestion)
        {
            try
            {
                if (isChungTuGoc)
                {
                    if (showQuestion)
                    {
                        if (MessageBox.Show(string.Format("Đã có chứng từ số {0} cùng năm tài chính tồn tại trong CSDL.\nBạn có muốn tự động tăng số chứng từ lên 1 đơn vị không?", soChungTu), "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            txtSo.EditValue = CommonLib.TangSoChungTuTuDong(soChungTu, 1);
                        }
                    }
                    else
                    {
                        txtSo.EditValue = CommonLib.TangSoChungTuTuDong(soChungTu, 1);
                    }
                }
                else
                {
                    if (showQuestion)
                    {
                        if (MessageBox.Show(string.Format("Đã có chứng từ số {0} cùng năm tài chính tồn tại trong CSDL.\nBạn có muốn tự động tăng số chứng từ lên 1 đơn vị không?", soChungTu), "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            txtSoPhieu.EditValue = CommonLib.TangSoChungTuTuDong(soChungTu, 1);
                        }
                    }
                    else
                    {
                        txtSoPhieu.EditValue = CommonLib.TangSoChungTuTuDong(soChungTu, 1);
                    }
                }
            }
            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
        }
        #region Sự kiện.
        /// <summary>
        /// On a key press with a real supplier selected, copies the supplier's name into the name
        /// box and stores the ID on the invoice. Errors are logged only.
        /// </summary>
        private void cmbDoiTuong_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (!(cmbDoiTuong.EditValue is Guid) ||
                    (Guid)cmbDoiTuong.EditValue == Guid.Empty) return;

                txtTenDoiTuong.Text = DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbDoiTuong.EditValue).Ten;
                _ChungTu.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;
            }
            catch (Exception ex)
            { FrmExceptionNotifier.Log(ex); }
        }

        /// <summary>
        /// Picking a payment method sets the credit account to that method's default payment
        /// account. An empty or non-Guid value changes nothing.
        /// </summary>
        private void cmbPhuongThucThanhToan_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!(cmbPhuongThucThanhToan.EditValue is Guid) ||
                    (Guid)cmbPhuongThucThanhToan.EditValue == Guid.Empty) return;

                cmbTaiKhoanCo.EditValue = ((DoiTuong)DanhMucPhuongThucThanhToanMuaHang.Instance.GetByID((Guid)cmbPhuongThucThanhToan.EditValue).TaiKhoanThanhToanMacDinh).ID;
            }
            catch (Exception ex)
            { FrmExceptionNotifier.Log(ex); }
        }

        

        /// <summary>
        /// Reacts to a supplier change: it may block the change, narrow the item lookups to that
        /// supplier, fill name, tax code, payment days and debt, and move remembered prices to the
        /// new supplier. Errors are logged without a message.
        /// </summary>
        private void cmbDoiTuong_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The previous supplier is captured now because the invoice's supplier ID is
                // overwritten further down.
                Guid htOldSupplier = _ChungTu.DoiTuongNghiepVu1ID;
                if (Config.KiemTraMaHangTheoNCC == KiemTraMaHangTheoNCC.DuocPhep)
                {
                    // With the per-supplier item check on, the supplier cannot change once the
                    // grid has lines. The combo is set back to the stored supplier, which raises
                    // this handler again with a value equal to the stored one, so that pass is not
                    // blocked.
                    if (_GridDataSouce.Rows.Count > 0 && (Guid)cmbDoiTuong.EditValue != _ChungTu.DoiTuongNghiepVu1ID)
                    {
                        FrmWarning.Show("Thông báo", string.Format("Nhà cung cấp này đã được nhập hàng tương ứng. Không thể thay đổi Nhà cung cấp khác khi đã nhập hàng. Nếu cần phải tạo một phiếu mới."));
                        cmbDoiTuong.EditValue = _ChungTu.DoiTuongNghiepVu1ID;
                        return;
                    }
                    // The item lookup entry is removed first so the Add that follows does not meet
                    // an existing key.
                    customGridKhoanMuc.HtDataForGrid.Remove("VatTuHangHoa1ID");
                    DataForGrid htData = null;
                    htData = new DataForGrid();
                    customGridKhoanMuc.PopupHeight = 200;
                    customGridKhoanMuc.PopupWidth = 500;
                    htData = new DataForGrid();
                    htData.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaByDoiTuongNghiepVuID((Guid)cmbDoiTuong.EditValue).DataView;
                    htData.AddVisibleColumn("Ma", "Mã", 100, 1);
                    htData.AddVisibleColumn("Ten", "Tên", 320, 2);
                    htData.AddVisibleColumn("GiaBia", "Giá bán", 80, 3, false);
                    htData.DisplayColumn = "Ten";
                    htData.ValueColumn = "ID";
                    customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", htData);

                   
                    // The item combo is also limited to items of the chosen supplier, the same
                    // data as the grid column.
                    cmbMaHang.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaByDoiTuongNghiepVuID((Guid)cmbDoiTuong.EditValue).DataView;
                    cmbMaHang.PopupWidth = 500;
                    cmbMaHang.PopupHeight = 200;
                    cmbMaHang.DisplayColumn = "Ma";
                    cmbMaHang.ValueColumn = "ID";
                    cmbMaHang.AddVisibleColumn("Ma", "Mã", 100, 1);
                    cmbMaHang.AddVisibleColumn("Ten", "Tên", 320, 2);
                    cmbMaHang.AddVisibleColumn("GiaBia", "Giá bán", 80, 3);
                }
                if (!(cmbDoiTuong.EditValue is Guid) ||
                    (Guid)cmbDoiTuong.EditValue == Guid.Empty) return;

                DoiTuongNghiepVu doituong = DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbDoiTuong.EditValue);
                txtTenDoiTuong.Text = doituong.Ten;
                txtMST.Text = doituong.MaSoThue;
                _ChungTu.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;
                
                int ht1 = 0;
                // Days until the supplier's fixed payment day, counted within the invoice date's
                // month. For example, a fixed day of 25 and an invoice dated the 10th give 15.
                // When the day has already passed, the days are counted to that day in the next
                // month. When no fixed day is set (zero or less), the value stays 0.
                if (doituong.NgayThanhToanFix > 0 && dateNgay.DateTime.Day < doituong.NgayThanhToanFix)
                    ht1 = doituong.NgayThanhToanFix - dateNgay.DateTime.Day;
                else if (doituong.NgayThanhToanFix > 0)
                {
                    // Next-month case, for example a fixed day of 15 and an invoice dated 20
                    // January: htNext is 1 February, plus 14 days gives 15 February, so the result
                    // is 26. An invoice dated on the fixed day itself also takes this branch.
                    DateTime htNext = new DateTime(dateNgay.DateTime.Year, dateNgay.DateTime.Month, 1).AddMonths(1);
                    // The fixed day is clamped to the next month's length. For example, a fixed
                    // day of 31 and an invoice dated 31 January in a non-leap year give 28
                    // February and 28 days.
                    htNext = htNext.AddDays(Math.Min(doituong.NgayThanhToanFix, DateTime.DaysInMonth(htNext.Year, htNext.Month)) - 1);
                    ht1 = (htNext - dateNgay.DateTime.Date).Days;
                }
                nmrSoNgayThanhToan.Text = ht1.ToString();
                // The supplier's balance on the account numbered 331 is computed from the database
                // as of the invoice date, and its credit side is shown as the amount owed.
                SoDuTheoDoiTuong sdtdt = SoDuTheoDoiTuong.CalculateFromDB(dateNgay.DateTime, DanhMucTaiKhoan.Instance.GetBySoHieu("331").ID, doituong.ID);
                txtCongNo.EditValue = sdtdt.DuCo;

                if (!(cmbDoiTuong.EditValue is Guid) ||
                    (Guid)cmbDoiTuong.EditValue == Guid.Empty) return;

                txtTenDoiTuong.EditValue = DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbDoiTuong.EditValue).Ten;
                _ChungTu.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;

                // Only for document types flagged NhoGiaMuaBanNhapXuat, while creating or
                // modifying, and when there was an earlier supplier: each receipt line whose row
                // is added or modified has its Value8 and Value6 saved under the new supplier and
                // its item.
                if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat && 
                    (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying) &&
                    htOldSupplier != Guid.Empty)
                {
                    Hashtable htVatTuHangHoa = new Hashtable();
                    foreach (KhoanMucChungTu d in _PhieuNhapKho.DanhSachKhoanMuc)
                    {
                        if (d.DataRow.RowState != DataRowState.Unchanged)
                        {
                            // Entries are keyed by the previous supplier, so the table holds one
                            // entry, the item of the first changed line. That entry is what
                            // DeleteFromDB is given.
                            if (!htVatTuHangHoa.ContainsKey(htOldSupplier)) htVatTuHangHoa.Add(htOldSupplier, d.VatTuHangHoa1ID);
                            DanhMucNhoGiaMuaBanNhapXuat.Instance.SaveSingleRow((Guid)cmbDoiTuong.EditValue, d.VatTuHangHoa1ID, false, d.Value8, d.Value6);
                        }
                    }
                    DanhMucNhoGiaMuaBanNhapXuat.Instance.DeleteFromDB(htVatTuHangHoa, false);
                }
            }
            catch (Exception ex)
            { FrmExceptionNotifier.Log(ex); }
            finally { }
        }
        #endregion
    }
}
