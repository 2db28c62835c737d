/*
 * Sets up an internal purchase invoice edit form when it loads and keeps its header fields in step
 * as the user edits them. Load runs in two guarded stages. The first binds the warehouse, account
 * and item lookups and loads the _PhieuNhapKho lines into customGridKhoanMuc. The second binds the
 * supplier, payment, account, currency and tax lookups, then fills the header from _ChungTu, or
 * from defaults for a new document. After that, the header handlers drive each other: supplier,
 * payment method and credit account, tax rate, currency and dates. Load's last step subscribes the
 * handler that resolves a clashing invoice or receipt number.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections;
using GeneralLibs;
using CustomControls;
using BasicForms;
using Lists;
using DevExpress.XtraEditors;
using Vouchers;

namespace MuaHang
{
    public partial class FrmEditHoaDonMuaHang_NoiBo : FrmEditChungTu
    {
        #region Event Handler : FrmEditHoaDonMuaHang

        private void FrmEditHoaDonMuaHang_NoiBo_Load(object sender, EventArgs e)
        {
            // Returning under DesignMode keeps the designer from running the catalogue and
            // database lookups below.
            if (DesignMode)
                return;

            // Image display is switched on for the item dropdown and the line grid together, and
            // both get the local connection string. Otherwise both keep their default settings.
            if (Config.HangHoaKemAnh == DuocPhepHangHoaKemAnh.DuocPhep)
            {
                cmbMaHang._ShowImage = customGridKhoanMuc._ShowImage = true;
                cmbMaHang._ConnectionString = customGridKhoanMuc._ConnectionString = LocalSettings.ConnectString;
            }
            try
            {
                #region 1. Setting & Fill Data to Combo Box

                #region cmbKho
                // Warehouses show by Ten, but EditValue holds the ID Guid. The later code casts
                // EditValue to Guid, so the ValueColumn must stay "ID".
                cmbKho.DataSource = DanhMucKho.Instance.DataView;
                cmbKho.DisplayColumn = "Ten";
                cmbKho.ValueColumn = "ID";
                cmbKho.AddVisibleColumn("Ma", "Mã");
                cmbKho.AddVisibleColumn("Ten", "Tên");
                #endregion

                #region cmbTaiKhoanKho
                // Only accounts of the lowest-level type are offered for the receipt's account.
                DataView htSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                cmbTaiKhoanKho.DataSource = htSource;
                cmbTaiKhoanKho.DisplayColumn = "SoHieu";
                cmbTaiKhoanKho.ValueColumn = "ID";
                cmbTaiKhoanKho.AddVisibleColumn("SoHieu", "Số hiệu");
                cmbTaiKhoanKho.AddVisibleColumn("Ten", "Tên");
                #endregion

                #region Set propertier for cmbMaHang
                // The item dropdown starts with the full in-use item list.
                // cmbDoiTuong_EditValueChanged can later replace it with a supplier-filtered list
                // when KiemTraMaHangTheoNCC is on.
                cmbMaHang.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                cmbMaHang.PopupWidth = 500;
                cmbMaHang.PopupHeight = 200;
                cmbMaHang.DisplayColumn = "Ma";
                cmbMaHang.ValueColumn = "ID";
                cmbMaHang.AddVisibleColumn("Ma", "Mã", 100, 1);
                cmbMaHang.AddVisibleColumn("Ten", "Tên", 320, 2);
                cmbMaHang.AddVisibleColumn("GiaBia", "Giá bán", 80, 3);
                // SearchWithNumber is set explicitly in both branches, so the config value fully
                // decides it on every load.
                if (Config.SuDungSearchWithNumberChoCombo == SuDungSearchWithNumberChoCombo.DuocPhep)
                    cmbMaHang.SearchWithNumber = true;
                else
                    cmbMaHang.SearchWithNumber = false;
                #endregion
                #endregion

                #region 2. Load Dữ liệu

                #region Nhập kho
                // A non-empty ChungTuID means an existing receipt whose fields are copied into the
                // form. Otherwise the receipt date follows the invoice date, the account comes
                // from the default-account catalogue under the key "GiaMuaHangHoa", and the
                // warehouse comes from local settings when one is set.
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
                    dateNgayPhieu.DateTime = _ChungTu.Ngay.Date;

                    cmbTaiKhoanKho.EditValue = DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("GiaMuaHangHoa");
                    if (LocalSettings.HeThong.KhoID != Guid.Empty)
                        cmbKho.EditValue = LocalSettings.HeThong.KhoID;
                }
                // Lines are loaded before the grid is bound. The three table events are attached
                // only after binding, so filling the rows during load does not run
                // DataTable_ColumnChanged, RowChanged or RowDeleted.
                _PhieuNhapKho.LoadKhoanMuc();
                customGridKhoanMuc.DataSource = _PhieuNhapKho.DanhSachKhoanMuc.DataTable;
                // Column layout comes from Config.GiaoDienChungTu filtered by this document's
                // LoaiChungTuID, so each document type can show different grid columns.
                customGridKhoanMuc.FormatColumns(Config.GiaoDienChungTu.Filter(_ChungTu.LoaiChungTuID));
                _PhieuNhapKho.DanhSachKhoanMuc.DataTable.ColumnChanged += DataTable_ColumnChanged;
                _PhieuNhapKho.DanhSachKhoanMuc.DataTable.RowChanged += DataTable_RowChanged;
                _PhieuNhapKho.DanhSachKhoanMuc.DataTable.RowDeleted += DataTable_RowDeleted;

                #region Xử lý Tài Khoản Nợ cho Nhập Kho
                // Each of the account columns TaiKhoan1ID to TaiKhoan5ID gets its own lookup with
                // the same setup: lowest-level accounts shown by SoHieu, with the ID stored.
                // HtDataForGrid is keyed by grid column name, and each entry gives its column a
                // dropdown.
                DataForGrid myTaiKhoanNo = new DataForGrid();
                myTaiKhoanNo.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                myTaiKhoanNo.AddVisibleColumn("SoHieu", "Số hiệu");
                myTaiKhoanNo.AddVisibleColumn("Ten", "Tên");
                myTaiKhoanNo.DisplayColumn = "SoHieu";
                myTaiKhoanNo.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan1ID", myTaiKhoanNo);
                #endregion

                #region Xử lý Tài Khoản Có cho Nhập Kho
                DataForGrid myTaiKhoanCoKho = new DataForGrid();
                myTaiKhoanCoKho.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                myTaiKhoanCoKho.AddVisibleColumn("SoHieu", "Số hiệu");
                myTaiKhoanCoKho.AddVisibleColumn("Ten", "Tên");
                myTaiKhoanCoKho.DisplayColumn = "SoHieu";
                myTaiKhoanCoKho.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan2ID", myTaiKhoanCoKho);
                #endregion

                #region Xử lý Tài Khoản Nợ cho Nhập Kho
                DataForGrid myTaiKhoanNoChietKhau = new DataForGrid();
                myTaiKhoanNoChietKhau.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                myTaiKhoanNoChietKhau.AddVisibleColumn("SoHieu", "Số hiệu");
                myTaiKhoanNoChietKhau.AddVisibleColumn("Ten", "Tên");
                myTaiKhoanNoChietKhau.DisplayColumn = "SoHieu";
                myTaiKhoanNoChietKhau.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan3ID", myTaiKhoanNoChietKhau);
                #endregion

                #region Xử lý Tài Khoản Có cho Nhập Kho, chiết khẩu
                DataForGrid myTaiKhoanCoKhoChietKhau = new DataForGrid();
                myTaiKhoanCoKhoChietKhau.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                myTaiKhoanCoKhoChietKhau.AddVisibleColumn("SoHieu", "Số hiệu");
                myTaiKhoanCoKhoChietKhau.AddVisibleColumn("Ten", "Tên");
                myTaiKhoanCoKhoChietKhau.DisplayColumn = "SoHieu";
                myTaiKhoanCoKhoChietKhau.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan4ID", myTaiKhoanCoKhoChietKhau);
                #endregion

                #region Xử lý Tài Khoản Có cho Nhập Kho, VAT
                DataForGrid myTaiKhoanCoKhoVAT = new DataForGrid();
                myTaiKhoanCoKhoVAT.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                myTaiKhoanCoKhoVAT.AddVisibleColumn("SoHieu", "Số hiệu");
                myTaiKhoanCoKhoVAT.AddVisibleColumn("Ten", "Tên");
                myTaiKhoanCoKhoVAT.DisplayColumn = "SoHieu";
                myTaiKhoanCoKhoVAT.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan5ID", myTaiKhoanCoKhoVAT);
                #endregion

                #region Xử lý Vật tư hàng hóa để mobile
                // The item column shows Ten but stores ID. Its GiaBia column gets an extra false
                // argument, which the header dropdown's GiaBia column does not have.
                // cmbDoiTuong_EditValueChanged removes this entry under "VatTuHangHoa1ID" and adds
                // a supplier-filtered one.
                DataForGrid myVatTuHangHoa = new DataForGrid();
                myVatTuHangHoa = new DataForGrid();
                customGridKhoanMuc.PopupHeight = 200;
                customGridKhoanMuc.PopupWidth = 500;
                myVatTuHangHoa = new DataForGrid();
                myVatTuHangHoa.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                myVatTuHangHoa.AddVisibleColumn("Ma", "Mã", 100, 1);
                myVatTuHangHoa.AddVisibleColumn("Ten", "Tên", 320, 2);
                myVatTuHangHoa.AddVisibleColumn("GiaBia", "Giá bán", 80, 3, false);
                myVatTuHangHoa.DisplayColumn = "Ten";
                myVatTuHangHoa.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", myVatTuHangHoa);
                #endregion

                // Number formats and totals are applied once the lines are bound, so the grid and
                // total boxes show the loaded figures.
                SetNumberDisplayFormat();

                FillTongCong();
                #endregion

                #endregion
            }
            catch (Exception ex)
            {
                // An error in this first stage is shown and logged. The second stage below is
                // still attempted, so the header can load even if the line grid failed.
                FrmExceptionNotifier.ShowAndLog(ex);
            }

            try
            {
                // The button for pulling data from the list is only shown for stores whose name
                // contains "VALRAREL".
                if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                    btnGetDataFromBangKe.Visible = true;
                else
                    btnGetDataFromBangKe.Visible = false;
                // When PreventOpenMultiSameChungTuConcurrency reports true, Load stops here. The
                // later edit-state setting, print button and number-conflict handler are then not
                // set up.
                bool needToContinue = false;
                //KT 1 nguoi 1 thoi dien
                PreventOpenMultiSameChungTuConcurrency(out needToContinue);
                if (needToContinue)
                    return;

                cmbDoiTuong.Focus();
                // Payment days are limited to the range 1 to 90. An error message appears when a
                // value falls outside it.
                nmrSoNgayThanhToan.Max = 90;
                nmrSoNgayThanhToan.Min = 1;
                nmrSoNgayThanhToan.ShowErrorMessage = true;

                cmbDoiTuong.DataSource = DanhMucDoiTuongNghiepVu.GetDanhMucNhaCungCap().DataView;
                cmbDoiTuong.DisplayColumn = "Ma";
                cmbDoiTuong.ValueColumn = "ID";
                cmbDoiTuong.AddVisibleColumn("Ma", "Mã");
                cmbDoiTuong.AddVisibleColumn("Ten", "Tên");
                cmbDoiTuong.ShowAddButton = true;
                // The supplier dropdown shows an add button, and its RequestAddNewItem request is
                // handled by cmbDoiTuong_RequestAddNewItem.
                cmbDoiTuong.RequestAddNewItem += new MultiSearchDropDown.OnRequestAddNewItem(cmbDoiTuong_RequestAddNewItem);

                cmbPhuongThucThanhToan.DataSource = DanhMucPhuongThucThanhToanMuaHang.Instance.DataView;
                cmbPhuongThucThanhToan.DisplayColumn = "Ten";
                cmbPhuongThucThanhToan.ValueColumn = "ID";
                cmbPhuongThucThanhToan.AddVisibleColumn("Ma", "Mã");
                cmbPhuongThucThanhToan.AddVisibleColumn("Ten", "Tên");

                DataView htSource1 = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                cmbTaiKhoanCo.DataSource = htSource1;
                cmbTaiKhoanCo.DisplayColumn = "SoHieu";
                cmbTaiKhoanCo.ValueColumn = "ID";
                cmbTaiKhoanCo.AddVisibleColumn("SoHieu", "Số hiệu");
                cmbTaiKhoanCo.AddVisibleColumn("Ten", "Tên");

                DataView htSource2 = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                cmbTaiKhoanVat.DataSource = htSource2;
                cmbTaiKhoanVat.DisplayColumn = "SoHieu";
                cmbTaiKhoanVat.ValueColumn = "ID";
                cmbTaiKhoanVat.AddVisibleColumn("SoHieu", "Số hiệu");
                cmbTaiKhoanVat.AddVisibleColumn("Ten", "Tên");

                DataView htSource4 = DanhMucTienTe.Instance.DataView;
                cmbTienTe.DataSource = htSource4;
                cmbTienTe.DisplayColumn = "Ma";
                cmbTienTe.ValueColumn = "ID";
                cmbTienTe.AddVisibleColumn("Ma", "Mã");
                cmbTienTe.AddVisibleColumn("Ten", "Tên");

                DataView htSource5 = DanhMucThueSuat.Instance.DataView;
                cmbThueSuat.DataSource = htSource5;
                // The tax dropdown shows MucThueSuat in the box but stores the ID.
                // cmbThueSuat_EditValueChanged reads that ID to get the rate.
                cmbThueSuat.DisplayColumn = "MucThueSuat";
                cmbThueSuat.ValueColumn = "ID";
                cmbThueSuat.AddVisibleColumn("Ma", "Mã");
                cmbThueSuat.AddVisibleColumn("Ten", "Tên");

                // The invoice's own lines are loaded before the header is filled. For a saved
                // document, the edit state follows GhiSo: SavedInLedger when it is true, Saved
                // otherwise.
                _ChungTu.LoadKhoanMuc();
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
                    if (_ChungTu.GhiSo == true)
                        SetEditState(EditState.SavedInLedger);
                    else
                        SetEditState(EditState.Saved);
                }
                else
                {
                    // A new document gets the accounting currency, a generated number, today's
                    // dates, the default input VAT account from the key "VatDauVao", and the
                    // CreatingNew state.
                    cmbTienTe.EditValue = DanhMucTienTe.Instance.GetTienHoachToan().ID;
                    // An empty Guid stands in for no warehouse so the cast below succeeds. The
                    // lookup then gives the myKho value used by the numbering branch.
                    if (cmbKho.EditValue == null)
                        cmbKho.EditValue = Guid.Empty;
                    Kho myKho = DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);
                    // Under the store-name test, and when a warehouse was found, the number is
                    // generated for the "PhieuMuaNoiBo" document type. It uses the warehouse code
                    // plus the fixed "HĐM" text as a prefix and 4 as the numeric argument.
                    // Otherwise the number comes from this document's own type.
                    if (_Store.Ten.ToUpper().Contains("VALRAREL") && myKho != null)
                        txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuMuaNoiBo").ID, myKho.Ma + "HĐM", 4, true);
                    else
                        txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(_ChungTu.LoaiChungTuID, true);
                    dateNgay.DateTime = CommonLib.GetSystemDateTime();
                    dateNgayPhieu.DateTime = CommonLib.GetSystemDateTime();
                    cmbTaiKhoanVat.EditValue = DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("VatDauVao");
                    SetEditState(EditState.CreatingNew);

                    // Any exception inside this block is discarded without a message. The defaults
                    // after the failing line stay unset, and the form still opens.
                    try
                    {
                        cmbPhuongThucThanhToan.EditValue = DanhMucPhuongThucThanhToanMuaHang.Instance.GetByProperty("Ten", "Thanh toán nội bộ").ID;
                        // Outside stores whose name passes this test, the tax rate defaults to the
                        // entry with Ma "V00". For those stores it is left empty.
                        if (!(DanhMucStore.CurrentStore().Ten.ToUpper().Contains("VELRIDEX")))
                        {
                            cmbThueSuat.EditValue = DanhMucThueSuat.Instance.GetByProperty("Ma", "V00").ID;
                        }
                        else
                        {
                            cmbThueSuat.EditValue = null;
                        }
                        // As a last fallback, the first warehouse in the catalogue is used when
                        // neither the receipt nor local settings gave one.
                        if (cmbKho.EditValue == null || (Guid)cmbKho.EditValue == Guid.Empty)
                            cmbKho.EditValue = DanhMucKho.Instance[0].ID;
                    }
                    catch (Exception) { }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }

            if (_ChungTu.ChungTuID != Guid.Empty)
            {
                if (_ChungTu.GhiSo == true)
                    SetEditState(EditState.SavedInLedger);
                else
                    SetEditState(EditState.Saved);
            }
            else
            {
                SetEditState(EditState.CreatingNew);
            }
            // Formats are reapplied after all header values have been set.
            SetNumberDisplayFormat();

            btnPrint.Enabled = true;

            // The conflict handler is subscribed only after the form is filled. Number checks
            // raised earlier in Load do not reach it.
            this.ResolveConflictSoChungTu += new FrmEditChungTu.OnResolveConflictSoChungTu(FrmEditRelativeChungTu_ResolveConflictSoChungTu);
        }
        #endregion

        #region Event Handler : FrmEditRelativeChungTu
        /// <summary>
        /// When a saved number clashes within the same fiscal year, isChungTuGoc picks the box to
        /// change: true edits the invoice number in txtSo, false edits the receipt number in
        /// txtSoPhieu. With showQuestion the user is asked first, and answering No leaves the
        /// number unchanged. Without it, the bumped number from CommonLib.TangSoChungTuTuDong is
        /// written at once.
        /// </summary>
        void FrmEditRelativeChungTu_ResolveConflictSoChungTu(string soChungTu, bool isChungTuGoc, bool showQuestion)
        {
            try
            {
                if (isChungTuGoc)
                {
                    if (showQuestion)
                    {
                        if (MessageBox.Show(string.Format("Đã có chứng từ số {0} cùng năm tài chính tồn tại trong CSDL.\nBạn có muốn tự động tăng số chứng từ lên 1 đơn vị không?", soChungTu), "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            txtSo.EditValue = CommonLib.TangSoChungTuTuDong(soChungTu);
                        }
                    }
                    else
                    {
                        txtSo.EditValue = CommonLib.TangSoChungTuTuDong(soChungTu);
                    }
                }
                else
                {
                    if (showQuestion)
                    {
                        if (MessageBox.Show(string.Format("Đã có chứng từ số {0} cùng năm tài chính tồn tại trong CSDL.\nBạn có muốn tự động tăng số chứng từ lên 1 đơn vị không?", soChungTu), "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            txtSoPhieu.EditValue = CommonLib.TangSoChungTuTuDong(soChungTu);
                        }
                    }
                    else
                    {
                        txtSoPhieu.EditValue = CommonLib.TangSoChungTuTuDong(soChungTu);
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion

        #region Event Handler : Control of FrmEditRelativeChungTu
        /// <summary>
        /// Shows the chosen supplier's name and stores its ID on _ChungTu as keys are typed. A
        /// non-Guid or empty value is ignored. Errors are only logged, with no dialog.
        /// </summary>
        private void cmbDoiTuong_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (!(cmbDoiTuong.EditValue is Guid) || (Guid)cmbDoiTuong.EditValue == Guid.Empty)
                    return;
                txtTenDoiTuong.Text = DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbDoiTuong.EditValue).Ten;
                _ChungTu.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }
        }

        /// <summary>
        /// Picking a payment method puts that method's default payment account into the credit
        /// account box. That in turn raises cmbTaiKhoanCo_EditValueChanged.
        /// </summary>
        private void cmbPhuongThucThanhToan_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!(cmbPhuongThucThanhToan.EditValue is Guid) || (Guid)cmbPhuongThucThanhToan.EditValue == Guid.Empty)
                    return;
                cmbTaiKhoanCo.EditValue = DanhMucPhuongThucThanhToanMuaHang.Instance.GetByID((Guid)cmbPhuongThucThanhToan.EditValue).TaiKhoanThanhToanMacDinh.ID;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }
        }

        /// <summary>
        /// laDoiTuongNhapTruoc is captured before _ChungTu.DoiTuongNghiepVu1ID is overwritten
        /// below. It is needed later to tell whether a supplier was already set, and to key the
        /// remembered-price deletion.
        /// </summary>
        private void cmbDoiTuong_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                Guid laDoiTuongNhapTruoc = _ChungTu.DoiTuongNghiepVu1ID;
                #region Bổ sung load hàng hóa theo đối tượng
                if (Config.KiemTraMaHangTheoNCC == KiemTraMaHangTheoNCC.DuocPhep)
                {
                    // With supplier-bound items on, once lines exist the supplier cannot change.
                    // The old supplier is put back, and that reassignment runs this handler again
                    // with a value equal to the stored one, so it passes this check.
                    if (_GridDataSouce.Rows.Count > 0
                        && (Guid)cmbDoiTuong.EditValue != _ChungTu.DoiTuongNghiepVu1ID)
                    {
                        FrmWarning.Show("Thông báo", string.Format("Nhà cung cấp này đã được nhập hàng tương ứng. Không thể thay đổi Nhà cung cấp khác khi đã nhập hàng. Nếu cần phải tạo một phiếu mới."));
                        cmbDoiTuong.EditValue = _ChungTu.DoiTuongNghiepVu1ID;
                        return;
                    }
                    // The item lookup registered in Load is removed before the new one is added
                    // under the same "VatTuHangHoa1ID" key. The grid column and cmbMaHang then
                    // both list only this supplier's items.
                    customGridKhoanMuc.HtDataForGrid.Remove("VatTuHangHoa1ID");
                    DataForGrid myVatTuHangHoa = new DataForGrid();
                    myVatTuHangHoa = new DataForGrid();
                    customGridKhoanMuc.PopupHeight = 200;
                    customGridKhoanMuc.PopupWidth = 500;
                    myVatTuHangHoa = new DataForGrid();
                    myVatTuHangHoa.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaByDoiTuongNghiepVuID((Guid)cmbDoiTuong.EditValue).DataView;
                    myVatTuHangHoa.AddVisibleColumn("Ma", "Mã", 100, 1);
                    myVatTuHangHoa.AddVisibleColumn("Ten", "Tên", 320, 2);
                    myVatTuHangHoa.AddVisibleColumn("GiaBia", "Giá bán", 80, 3, false);
                    myVatTuHangHoa.DisplayColumn = "Ten";
                    myVatTuHangHoa.ValueColumn = "ID";
                    customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", myVatTuHangHoa);

                    cmbMaHang.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaByDoiTuongNghiepVuID((Guid)cmbDoiTuong.EditValue).DataView;
                    cmbMaHang.PopupWidth = 500;
                    cmbMaHang.PopupHeight = 200;
                    cmbMaHang.DisplayColumn = "Ma";
                    cmbMaHang.ValueColumn = "ID";
                    cmbMaHang.AddVisibleColumn("Ma", "Mã", 100, 1);
                    cmbMaHang.AddVisibleColumn("Ten", "Tên", 320, 2);
                    cmbMaHang.AddVisibleColumn("GiaBia", "Giá bán", 80, 3);
                }
                #endregion
                // Everything below needs a real supplier Guid. A non-Guid or empty value stops
                // here, after the item lists were already rebuilt.
                if (!(cmbDoiTuong.EditValue is Guid) || (Guid)cmbDoiTuong.EditValue == Guid.Empty)
                    return;
                DoiTuongNghiepVu myDoiTuong = DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbDoiTuong.EditValue);
                txtTenDoiTuong.Text = myDoiTuong.Ten;
                _ChungTu.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;

                //nmrSoNgayThanhToan
                int canSoLaNgayThanhToan = 0;
                // The supplier's fixed payment day gives the default term. Example: document on
                // day 10 and fixed day 25 give 15 days. On or after the fixed day, the term counts
                // to that day in the next month; with no fixed day, the term is 0.
                if (myDoiTuong.NgayThanhToanFix > 0 && dateNgay.DateTime.Day < myDoiTuong.NgayThanhToanFix)
                    canSoLaNgayThanhToan = myDoiTuong.NgayThanhToanFix - dateNgay.DateTime.Day;
                else if (myDoiTuong.NgayThanhToanFix > 0)
                {
                    // htNext starts at the first day of the next month. Adding Min(fixed day, days
                    // in that month) - 1 clamps the fixed day to the month's length. Example: a
                    // document on the 31st, fixed day 30, next month with 28 days: Min(30, 28) =
                    // 28 gives the 28th, which is 28 days after the document date.
                    DateTime htNext = new DateTime(dateNgay.DateTime.Year, dateNgay.DateTime.Month, 1).AddMonths(1);
                    htNext = htNext.AddDays(Math.Min(myDoiTuong.NgayThanhToanFix, DateTime.DaysInMonth(htNext.Year, htNext.Month)) - 1);
                    canSoLaNgayThanhToan = (htNext - dateNgay.DateTime.Date).Days;
                }
                nmrSoNgayThanhToan.Text = canSoLaNgayThanhToan.ToString();

                // The supplier's balance is computed from the database as of the invoice date, for
                // the account found by SoHieu "331". Its DuCo side is shown in txtCongNo.
                SoDuTheoDoiTuong myCongNo = SoDuTheoDoiTuong.CalculateFromDB(dateNgay.DateTime, ((DoiTuong)DanhMucTaiKhoan.Instance.GetBySoHieu("331")).ID, myDoiTuong.ID);
                txtCongNo.EditValue = myCongNo.DuCo;


                if (!(cmbDoiTuong.EditValue is Guid) || (Guid)cmbDoiTuong.EditValue == Guid.Empty)
                    return;
                txtTenDoiTuong.EditValue = DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbDoiTuong.EditValue).Ten;
                _ChungTu.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;

                #region Xử lý giá bán nhớ theo đối tượng nhập xuất
                // Runs only when the document type has NhoGiaMuaBanNhapXuat set, the form is being
                // created or modified, and a supplier was already chosen before this change. Each
                // line whose row is not Unchanged has its item, Value8 and Value6 saved under the
                // new supplier. htTmp then holds at most one entry: the previous supplier mapped
                // to the first such line's item, which is passed to DeleteFromDB.
                if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat &&
                    (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                    && laDoiTuongNhapTruoc != Guid.Empty)
                {
                    Hashtable htTmp = new Hashtable();
                    foreach (KhoanMucChungTu km in _PhieuNhapKho.DanhSachKhoanMuc)
                    {
                        if (km.DataRow.RowState == DataRowState.Unchanged)
                            continue;
                        if (!htTmp.ContainsKey(laDoiTuongNhapTruoc))
                            htTmp.Add(laDoiTuongNhapTruoc, km.VatTuHangHoa1ID);
                        DanhMucNhoGiaMuaBanNhapXuat.Instance.SaveSingleRow((Guid)cmbDoiTuong.EditValue, km.VatTuHangHoa1ID, false, km.Value8, km.Value6);
                    }
                    DanhMucNhoGiaMuaBanNhapXuat.Instance.DeleteFromDB(htTmp, false);
                }
                #endregion
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }
        }

        private void cmbThueSuat_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // In the Saved and SavedInLedger states a rate change is ignored, so the stored
                // lines and totals stay as they are.
                if (_EditState == EditState.Saved || _EditState == EditState.SavedInLedger)
                    return;
                if (!(cmbThueSuat.EditValue is Guid) || (Guid)cmbThueSuat.EditValue == Guid.Empty)
                    return;

                // The rate is shown as a rounded percentage. For example, a MucThueSuat of 0.05
                // becomes 5 after ×100 and rounding, and displays as "5 %".
                txtMucThueSuat.Text = Math.Round(DanhMucThueSuat.Instance.GetByID((Guid)cmbThueSuat.EditValue).MucThueSuat * 100) + " %";
                _ChungTu.ThueSuat1ID = ((DoiTuong)DanhMucThueSuat.Instance.GetByID((Guid)cmbThueSuat.EditValue)).ID;

                FrmProgressBar.StartShowProgress("Đang tính lại thuế suất cho từng hàng hóa");
                // Each row's Value8 is written back with the same value. This raises the table's
                // change events, so the grid's handlers recompute each line under the new rate.
                // Deleted rows and empty cells are skipped.
                foreach (DataRow row in _GridDataSouce.Rows)
                {
                    if (row.RowState == DataRowState.Deleted || row["Value8"] == DBNull.Value)
                        continue;
                    decimal giaNhapThueGTGT = Convert.ToDecimal(row["Value8"].ToString());
                    row["Value8"] = giaNhapThueGTGT;
                }
                // FillTongCong runs only after every row has been rewritten, so the totals come
                // from the updated lines.
                if (_GridDataSouce == null)
                    return;
                FillTongCong();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }
            finally
            {
                // The progress bar is closed in finally, so it also closes after an exception or
                // the early return above.
                FrmProgressBar.FinishShowProgress();
            }
        }
        /// <summary>
        /// The exchange rate is taken from the chosen currency. The rate box and its label are
        /// hidden for the accounting currency and shown for any other. lblSoTienNT and txtSoTienNT
        /// do the opposite.
        /// </summary>
        private void cmbTienTe_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!(cmbTienTe.EditValue is Guid) || (Guid)cmbTienTe.EditValue == Guid.Empty)
                    return;
                TienTe myTienNT = DanhMucTienTe.Instance.GetByID((Guid)cmbTienTe.EditValue);
                txtTyGia.EditValue = myTienNT.TyGia;
                txtTyGia.Visible = !myTienNT.LaTienHoachToan;
                lblTyGia.Visible = !myTienNT.LaTienHoachToan;
                lblTienVat.Text = string.Format("Tiền VAT", DanhMucTienTe.Instance.GetTienHoachToan().Ma);

                lblSoTienNT.Visible = myTienNT.LaTienHoachToan;
                txtSoTienNT.Visible = myTienNT.LaTienHoachToan;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }

        }

        /// <summary>
        /// Selects the payment method whose default payment account equals the chosen credit
        /// account. It assigns only when the box is empty or holds a different method. Any
        /// exception, such as a failed lookup or cast, is only logged.
        /// </summary>
        private void cmbTaiKhoanCo_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                PhuongThucThanhToanMuaHang myPhuongThucThanhToan = DanhMucPhuongThucThanhToanMuaHang.Instance.GetByProperty("TaiKhoanThanhToanMacDinhID", (Guid)cmbTaiKhoanCo.EditValue);
                if (cmbPhuongThucThanhToan.EditValue == null)
                    cmbPhuongThucThanhToan.EditValue = myPhuongThucThanhToan.ID;
                if (!cmbPhuongThucThanhToan.EditValue.Equals(myPhuongThucThanhToan.ID))
                    cmbPhuongThucThanhToan.EditValue = myPhuongThucThanhToan.ID;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }
        }
        #endregion

        #region Custom CacEvent Handle Xử lý việc nhập ngày
        /// <summary>
        /// Outside the store matched by the name test, each change of the invoice date is copied to
        /// the receipt date. Errors here are shown as well as logged.
        /// </summary>
        private void dateNgay_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // For stores whose name contains "3BRIVEDEX", the receipt date is not kept in step
                // with the invoice date.
                if (!DanhMucStore.CurrentStoreNameUpper().Contains("3BRIVEDEX"))
                    dateNgayPhieu.DateTime = dateNgay.DateTime;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion
    }
}
