/*
 * Runs the edit form for a document (_ChungTu) whose line items live in a dependent document,
 * _PhieuNhapKho, which the constructors pick or create and Load binds to customGridKhoanMuc. The
 * constructors only decide which _ChungTu and _PhieuNhapKho the form works on. Load then fills the
 * lookup combos, copies stored header values into the controls or sets defaults for a new
 * document, attaches table handlers to the line table, and ends with SetEditState so the buttons
 * match the final state. When the import constructor was used, Load adds the imported rows last
 * and may save at once. ProcessCmdKey adds keyboard shortcuts and SetNumberDisplayFormat applies
 * number formats.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using CustomControls;
using BasicForms;
using Vouchers;
using GeneralLibs;
using Lists;
using QuanLyKho;
using CustomSecurity;


namespace MuaHang

{
    public partial class FrmEditHoaDonMuaHang : FrmEditChungTu
    {
        /// <summary>
        /// Gives the grid's DataSource only when it is a DataTable and null otherwise, so callers
        /// must check for null; after Load it is the line table of _PhieuNhapKho.
        /// </summary>
        public DataTable _GridDataSouce
        {
            get
            {
                if (customGridKhoanMuc.DataSource is DataTable)
                    return customGridKhoanMuc.DataSource as DataTable;
                else
                    return null;
            }
        }
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Dependent document whose DanhSachKhoanMuc holds the lines edited in the grid; every
        /// constructor path that calls InitializeComponent sets it, and Load reads it without a
        /// null check.
        /// </summary>
        private ChungTu _PhieuNhapKho = null;
        private DataRow _RowNeedDelete = null;
        /// <summary>
        /// Looked up from Config.StoreID as each instance is created, since field initializers run
        /// before any constructor body; Load tests its Ten for store-specific behaviour.
        /// </summary>
        private Store _Store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
        List<Guid> _ListKhoanMucVTHHIDChanged = new List<Guid>();
        public FrmEditHoaDonMuaHang(Vouchers.ChungTu chungTuGoc)
        {
            // When the current store's upper-cased name contains the given text, another form
            // class is opened with the same document and this instance calls Close without running
            // InitializeComponent, so none of its controls or _PhieuNhapKho are set up.
            if (DanhMucStore.CurrentStoreNameUpper().Contains("INVOICE"))
            {
                FrmEditHoaDonMuaHang_Invoice frm = new FrmEditHoaDonMuaHang_Invoice(chungTuGoc);
                CommonLib.ShowToFront(frm);
                this.Close();
            }
            else
            {
                InitializeComponent();
                _ChungTu = chungTuGoc;
                // Dependents must be loaded before the branch below, which both reads
                // DanhSachChungTuPhuThuoc and adds to it.
                _ChungTu.LoadDanhSachChungTuPhuThuoc();
                // An empty ChungTuID marks a document not yet saved; it gets a new dependent of
                // the type found by code PhieuNhapKho, added to the dependents list as well as
                // kept in _PhieuNhapKho.
                if (chungTuGoc.ChungTuID == Guid.Empty)
                {
                    ChungTu phieuNhapKho = _ChungTu.DanhSachChungTuPhuThuoc.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho"));
                    _ChungTu.DanhSachChungTuPhuThuoc.Add(phieuNhapKho);
                    _PhieuNhapKho = phieuNhapKho;
                }
                else
                {
                    // An existing invoice uses its first dependent document as the receipt. If it
                    // has none, a message is shown and it gets a fresh receipt, as a new invoice does.
                    if (_ChungTu.DanhSachChungTuPhuThuoc.Count > 0)
                        _PhieuNhapKho = _ChungTu.DanhSachChungTuPhuThuoc[0];
                    else
                    {
                        MessageBox.Show("Phiếu nhập kho không tìm thấy hàng hóa");
                        _PhieuNhapKho = _ChungTu.DanhSachChungTuPhuThuoc.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho"));
                        _ChungTu.DanhSachChungTuPhuThuoc.Add(_PhieuNhapKho);
                    }
                }
            }
        }

        /// <summary>
        /// Copy mode: _IsCopy makes Load call CopyChungTu, and the new document always gets a fresh
        /// dependent rather than reusing one from the source.
        /// </summary>
        public FrmEditHoaDonMuaHang(Vouchers.ChungTu chungTuGocCopy, Vouchers.ChungTu chungTuNew)
        {
            InitializeComponent();
            _IsCopy = true;
            _ChungTuGocCopy = chungTuGocCopy;
            // The source's dependents are loaded here so they are available when Load later runs
            // CopyChungTu.
            _ChungTuGocCopy.LoadDanhSachChungTuPhuThuoc();
            _ChungTu = chungTuNew;
            _ChungTu.LoadDanhSachChungTuPhuThuoc();

            ChungTu phieuNhapKho = _ChungTu.DanhSachChungTuPhuThuoc.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho"));
            _ChungTu.DanhSachChungTuPhuThuoc.Add(phieuNhapKho);
            _PhieuNhapKho = phieuNhapKho;
        }

        /// <summary>
        /// Stays null unless the import constructor sets it; LoadDataFromImport then writes it to
        /// both date pickers.
        /// </summary>
        private DateTime? _NgayInput = null;
        /// <summary>
        /// Null means no import, and Load skips LoadDataFromImport; it is only used for a document
        /// whose ChungTuID is empty.
        /// </summary>
        private DataTable _DataTableImport = null;
        private Guid _DoiTuongNghiepVuImport = Guid.Empty;
        private bool _AutoSave = false;

        /// <summary>
        /// A new invoice prefilled from the Excel order import (HoaDonMuaHang.FrmImportExcel): the
        /// supplier, the date and one line per imported row (item, received quantity, and the last
        /// quoted price when there is one). When autoSave is true, Load saves it at once, provided
        /// at least one line was added.
        /// </summary>
        public FrmEditHoaDonMuaHang(Vouchers.ChungTu chungTuGoc, DateTime ngayInput, DataTable dt, Guid doiTuongNghiepVu, bool autoSave)
            : this(chungTuGoc)
        {
            // Nothing is applied here because the controls have no data sources yet; Load hands
            // these values to LoadDataFromImport.
            _NgayInput = ngayInput;
            _DataTableImport = dt;
            _DoiTuongNghiepVuImport = doiTuongNghiepVu;
            _AutoSave = autoSave;
        }

        /// <summary>
        /// Adds the imported rows to the receipt lines shown in the grid. Rows whose item is unknown
        /// or whose quantity is not above 0 are skipped. The received quantity is used, or the
        /// ordered quantity when nothing was entered as received.
        /// </summary>
        private void LoadDataFromImport()
        {
            // Without an import date both pickers keep the system date Load already set.
            if (_NgayInput.HasValue)
            {
                dateNgay.DateTime = _NgayInput.Value;
                dateNgayPhieu.DateTime = _NgayInput.Value;
            }
            // Set even when the import passed Guid.Empty.
            cmbDoiTuong.EditValue = _DoiTuongNghiepVuImport;
            // Example: with SoLuongThucNhan 0 and SoLuongDat 12 the line gets Value1 = 12; with
            // both at 0, or both columns missing, the row is dropped.
            foreach (DataRow dr in _DataTableImport.Rows)
            {
                // VatTuHangHoa1ID is read without a Columns.Contains check, so the import table
                // must have that column or the DataRow indexer throws, ending the loop; Load
                // catches and logs it.
                VatTuHangHoa hang = DanhMucVatTuHangHoa.Instance.GetByID(CommonLib.ConvertToGuid(dr["VatTuHangHoa1ID"]));
                if (hang == null)
                    continue;
                decimal soLuong = _DataTableImport.Columns.Contains("SoLuongThucNhan") ? CommonLib.ConvertToDecimal(dr["SoLuongThucNhan"]) : 0;
                if (soLuong <= 0 && _DataTableImport.Columns.Contains("SoLuongDat"))
                    soLuong = CommonLib.ConvertToDecimal(dr["SoLuongDat"]);
                if (soLuong <= 0)
                    continue;
                // The row comes from the line table of _PhieuNhapKho, which is the grid's
                // DataSource, so adding it shows it in the grid and fires the RowChanged handler
                // attached in Load.
                DataRow row = _PhieuNhapKho.DanhSachKhoanMuc.DataTable.NewRow();
                row["VatTuHangHoa1ID"] = hang.ID;
                row["Value1"] = soLuong;
                _PhieuNhapKho.DanhSachKhoanMuc.DataTable.Rows.Add(row);
                // The price is written after Rows.Add, on a row already in the table, so the
                // ColumnChanged handler attached in Load sees it; a price of 0 or below, or a
                // missing column, leaves Value4 unset.
                decimal gia = _DataTableImport.Columns.Contains("GiaTheoBaoGiaGanNhat") ? CommonLib.ConvertToDecimal(dr["GiaTheoBaoGiaGanNhat"]) : 0;
                if (gia > 0)
                    row["Value4"] = gia;
            }
        }

        /// <summary>
        /// Handled shortcuts return true so the key goes no further; any other key goes to the base
        /// form. An exception from a handler is shown and logged, and the key is reported as
        /// unhandled.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // keyData includes the modifiers, so the Alt+H case matches only that exact
                // combination; Ctrl+Alt+H falls through to the base.
                switch (keyData)
                {
                    case Keys.Alt | Keys.H:
                        cmbMaHang.Focus();
                        return true;

                    case Keys.F11:
                        TruSoLuongBangPhimTat();
                        return true;

                    case Keys.F1:
                        CallFormSuaHangHoa();
                        return true;

                    default:
                        break;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
                return false;
            }
        }

        /// <summary>
        /// Stores the state, lets the base class apply its changes, then sets this form's buttons
        /// and read-only fields; because the base call comes first, the settings here are the ones
        /// left in place.
        /// </summary>
        protected override void SetEditState(EditState editState)
        {
            try
            {
                _EditState = editState;
                base.SetEditState(editState);
                switch (editState)
                {
                    case EditState.CreatingNew:
                    case EditState.Modifying:
                        btnSave.Enabled = true;
                        btnEdit.Enabled = false;
                        // Posting is offered only when the document date is strictly after the
                        // last closing point; a date equal to it counts as closed. The closing
                        // point is fetched again for each comparison.
                        btnSaveLedger.Enabled = (dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem);
                        btnSaveLedger.Text = "&Ghi sổ";
                        // _EditState was just set to editState, so in this case and in Saved the
                        // second test is always true and only the date decides; in SavedInLedger
                        // it is false, so deletion stays disabled there.
                        btnDelete.Enabled = (dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem) && !(_EditState == EditState.SavedInLedger);
                        btnPrint.Enabled = false;
                        btnSaveLedger.ImageIndex = 0;
                        // Unless the config allows it, the document date becomes read-only when
                        // editing starts; nothing in this method makes it writable again.
                        if (Config.DuocPhepSuaNgayHoaDon != DuocPhepSuaNgayHoaDonHayKhong.DuocPhep) dateNgay.Properties.ReadOnly = true;
                        txtCongNo.Properties.ReadOnly = txtTenDoiTuong.Properties.ReadOnly = true;
                        nmrSoNgayThanhToan.Properties.ReadOnly = false;
                        btnTaoVTHH.Enabled = true;
                        btnPrintPhieu.Enabled = false;
                        btnReadFromExcel.Enabled = true;
                        if (Config.DuocPhepSuaNgayHoaDon != DuocPhepSuaNgayHoaDonHayKhong.DuocPhep) dateNgayPhieu.Properties.ReadOnly = true;
                        break;
                    case EditState.Saved:
                        btnSave.Enabled = false;
                        btnEdit.Enabled = true;
                        btnSaveLedger.Enabled = (dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem);
                        btnSaveLedger.Text = "&Ghi sổ";
                        btnDelete.Enabled = (dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem) && !(_EditState == EditState.SavedInLedger);
                        btnPrint.Enabled = true;
                        btnSaveLedger.ImageIndex = 0;
                        nmrSoNgayThanhToan.Properties.ReadOnly = true;
                        btnTaoVTHH.Enabled = false;
                        btnPrintPhieu.Enabled = true;
                        btnReadFromExcel.Enabled = false;
                        break;
                    case EditState.SavedInLedger:
                        btnSave.Enabled = false;
                        btnEdit.Enabled = false;
                        btnSaveLedger.Enabled = (dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem);
                        // The same button toggles: in SavedInLedger it shows the unpost caption
                        // with image 1, in the other states the post caption with image 0.
                        btnSaveLedger.Text = "&Bỏ ghi";
                        btnDelete.Enabled = (dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem) && !(_EditState == EditState.SavedInLedger);
                        btnPrint.Enabled = true;
                        btnSaveLedger.ImageIndex = 1;
                        nmrSoNgayThanhToan.Properties.ReadOnly = true;
                        btnTaoVTHH.Enabled = false;
                        btnPrintPhieu.Enabled = true;
                        btnReadFromExcel.Enabled = false;
                        break;
                    default:
                        break;
                }
                // For a store whose name contains the given text, the payment method and tax rate
                // combos stay enabled only when the payment combo already is and the user has
                // PRINT right on this form; once disabled here, this method never enables them
                // again.
                if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("MIREVEX"))
                {
                    bool check = cmbPhuongThucThanhToan.Enabled && User.CurUser.CheckPrivilege(this.Name, CustomSecurity.Right.PRINT);
                    cmbPhuongThucThanhToan.Enabled = check;
                    cmbThueSuat.Enabled = check;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including the closing-point lookup, is reported in a message box
                // and the remaining statements of the state setup are skipped.
                MessageBox.Show("Lỗi thời lấy thời điểm khóa sổ.\n" + ex.Message);
            }
        }

        /// <summary>
        /// Called twice during Load. SqlException is rethrown as CustomException with its
        /// translated message, CustomException passes through, and any other exception is rethrown
        /// as a plain Exception carrying only its message.
        /// </summary>
        protected override void SetNumberDisplayFormat()
        {
            try
            {
                FormatTextEdit(this.txtTyGia, TextFormatType.Money);
                FormatTextEdit(this.txtTienHangNT, TextFormatType.Money);
                FormatTextEdit(this.txtTienVatNT, TextFormatType.Money);
                FormatTextEdit(this.txtSoTienNT, TextFormatType.Money);
                FormatTextEdit(this.txtTongSoLuong, TextFormatType.Money);
                FormatTextEdit(this.txtTienChietKhauNT, TextFormatType.Money);
                FormatTextEdit(this.txtTienTheoGiaBiaNT, TextFormatType.Money);
                FormatTextEdit(this.txtCongNo, TextFormatType.Money);
                FormatTextEdit(this.txtTienTheoGiaBiaNT, TextFormatType.Money);
                FormatNumberInGridView(this.customGridKhoanMuc.gridViewKhoanMuc);
                FormatTextEdit(this.txtSoTienNTPhieu, TextFormatType.Money);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
        }

        #region Event handlers
        private void FrmEditHoaDonMuaHang_Load(object sender, EventArgs e)
        {
            // In the designer no data is loaded.
            if (this.DesignMode)
                return;

            // When items carry images, both the item combo and the grid get image display and the
            // local connection string.
            if (Config.HangHoaKemAnh == DuocPhepHangHoaKemAnh.DuocPhep)
            {
                cmbMaHang._ShowImage = customGridKhoanMuc._ShowImage = true;
                cmbMaHang._ConnectionString = customGridKhoanMuc._ConnectionString = LocalSettings.ConnectString;
            }
            btnDienTuPMBanHang.Visible = !(LocalSettings.ConnectionStringDMInvoice == "");
            // This block sets up the warehouse, account and item lookups and the line grid; a
            // failure is shown and logged and Load goes on to the header setup below.
            try
            {
                cmbKho.DataSource = DanhMucKho.Instance.DataView;
                cmbKho.DisplayColumn = "Ten";
                cmbKho.ValueColumn = "ID";
                cmbKho.AddVisibleColumn("Ma", "Mã");
                cmbKho.AddVisibleColumn("Ten", "Tên");

                DataView dataViewTaiKhoan = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.GiaMuaHangHoa).DataView;
                cmbTaiKhoanKho.DataSource = dataViewTaiKhoan;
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
                cmbMaHang.AddVisibleColumn("Ten", "Tên",320,2);
                cmbMaHang.AddVisibleColumn("GiaBia", "Giá bán",80,3);
                if (Config.SuDungSearchWithNumberChoCombo == SuDungSearchWithNumberChoCombo.DuocPhep)
                    cmbMaHang.SearchWithNumber = true;
                else
                    cmbMaHang.SearchWithNumber = false;

                // A saved dependent supplies warehouse, account, amount, number and date; a new
                // one takes its date from _ChungTu, the default account for GiaMuaHangHoa, and the
                // warehouse from local settings when one is set.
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
                // Lines are loaded before binding, and the three table handlers are attached after
                // loading, so they do not fire for the loaded rows but do for every later change,
                // including the import.
                _PhieuNhapKho.LoadKhoanMuc();
                customGridKhoanMuc.DataSource = _PhieuNhapKho.DanhSachKhoanMuc.DataTable;
                // Columns follow the layout config filtered by _ChungTu's document type, not the
                // dependent's.
                customGridKhoanMuc.FormatColumns(Config.GiaoDienChungTu.Filter(_ChungTu.LoaiChungTuID));
                _PhieuNhapKho.DanhSachKhoanMuc.DataTable.ColumnChanged += new DataColumnChangeEventHandler(DataTable_ColumnChanged);
                _PhieuNhapKho.DanhSachKhoanMuc.DataTable.RowChanged += new DataRowChangeEventHandler(DataTable_RowChanged);
                _PhieuNhapKho.DanhSachKhoanMuc.DataTable.RowDeleted += new DataRowChangeEventHandler(DataTable_RowDeleted);

                //add htDataForGrid
                DataForGrid dataForGrid = null;
                // Each lookup column of the grid gets its own DataForGrid keyed by the table
                // column name; TaiKhoan1ID to TaiKhoan5ID all use the same account list and
                // layout.
                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.GiaMuaHangHoa).DataView;
                dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForGrid.AddVisibleColumn("Ten", "Tên");
                dataForGrid.DisplayColumn = "SoHieu";
                dataForGrid.ValueColumn = "ID";
                this.customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan1ID", dataForGrid);

                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.GiaMuaHangHoa).DataView;
                dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForGrid.AddVisibleColumn("Ten", "Tên");
                dataForGrid.DisplayColumn = "SoHieu";
                dataForGrid.ValueColumn = "ID";
                this.customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan2ID", dataForGrid);

                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.GiaMuaHangHoa).DataView;
                dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForGrid.AddVisibleColumn("Ten", "Tên");
                dataForGrid.DisplayColumn = "SoHieu";
                dataForGrid.ValueColumn = "ID";
                this.customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan3ID", dataForGrid);

                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.GiaMuaHangHoa).DataView;
                dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForGrid.AddVisibleColumn("Ten", "Tên");
                dataForGrid.DisplayColumn = "SoHieu";
                dataForGrid.ValueColumn = "ID";
                this.customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan4ID", dataForGrid);

                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.GiaMuaHangHoa).DataView;
                dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForGrid.AddVisibleColumn("Ten", "Tên");
                dataForGrid.DisplayColumn = "SoHieu";
                dataForGrid.ValueColumn = "ID";
                this.customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan5ID", dataForGrid);

                dataForGrid = new DataForGrid();
                dataForGrid = new DataForGrid();
                // Popup size for the grid's item lookup matches cmbMaHang's 500 by 200.
                this.customGridKhoanMuc.PopupHeight = 200;
                this.customGridKhoanMuc.PopupWidth = 500;
                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                dataForGrid.AddVisibleColumn("Ma", "Mã",100,1);
                dataForGrid.AddVisibleColumn("Ten", "Tên",320,2);
                dataForGrid.AddVisibleColumn("GiaBia", "Giá bán",80,3,false);
                // Unlike cmbMaHang, which displays Ma, the grid's item column displays Ten, and
                // its GiaBia column is added with an extra false argument.
                dataForGrid.DisplayColumn = "Ten";
                dataForGrid.ValueColumn = "ID";
                this.customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", dataForGrid);

                SetNumberDisplayFormat();
                FillTongCong();
            }
            catch (Exception ex)
            { FrmExceptionNotifier.ShowAndLog(ex); }
            try
            {
                if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                    btnGetDataFromBangKe.Visible = true;
                else
                    btnGetDataFromBangKe.Visible = false;
                // If PreventOpenMultiSameChungTuConcurrency sets bouncedTrip, the rest of this try
                // block is skipped, so the header combos get no data sources, but Load still goes
                // on after the catch with the copy, state and import steps.
                bool bouncedTrip = false;
                PreventOpenMultiSameChungTuConcurrency(out bouncedTrip);
                if (bouncedTrip) return;
                cmbDoiTuong.Focus();

                // The payment-days field accepts 1 to 90 and shows an error message for values
                // outside that range.
                nmrSoNgayThanhToan.Max = 90;
                nmrSoNgayThanhToan.Min = 1;
                nmrSoNgayThanhToan.ShowErrorMessage = true;
                cmbDoiTuong.DataSource = DanhMucDoiTuongNghiepVu.GetDanhMucNhaCungCap().DataView;
                cmbDoiTuong.DisplayColumn = "Ma";
                cmbDoiTuong.ValueColumn = "ID";
                cmbDoiTuong.AddVisibleColumn("Ma", "Mã");
                cmbDoiTuong.AddVisibleColumn("Ten", "Tên");
                cmbDoiTuong.ShowAddButton = true;
                cmbDoiTuong.RequestAddNewItem += new MultiSearchDropDown.OnRequestAddNewItem(cmbDoiTuong_RequestAddNewItem);

                cmbPhuongThucThanhToan.DataSource = DanhMucPhuongThucThanhToanMuaHang.Instance.DataView;
                cmbPhuongThucThanhToan.DisplayColumn = "Ten";
                cmbPhuongThucThanhToan.ValueColumn = "ID";
                cmbPhuongThucThanhToan.AddVisibleColumn("Ma", "Mã");
                cmbPhuongThucThanhToan.AddVisibleColumn("Ten", "Tên");

                DataView dataViewTaiKhoan = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.GiaMuaHangHoa).DataView;
                cmbTaiKhoanCo.DataSource = dataViewTaiKhoan;
                cmbTaiKhoanCo.DisplayColumn = "SoHieu";
                cmbTaiKhoanCo.ValueColumn = "ID";
                cmbTaiKhoanCo.AddVisibleColumn("SoHieu", "Số hiệu");
                cmbTaiKhoanCo.AddVisibleColumn("Ten", "Tên");

                DataView dataViewTaiKhoanVAT = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.GiaMuaHangHoa).DataView;
                cmbTaiKhoanVat.DataSource = dataViewTaiKhoanVAT;
                cmbTaiKhoanVat.DisplayColumn = "SoHieu";
                cmbTaiKhoanVat.ValueColumn = "ID";
                cmbTaiKhoanVat.AddVisibleColumn("SoHieu", "Số hiệu");
                cmbTaiKhoanVat.AddVisibleColumn("Ten", "Tên");

                DataView dataViewTienTe = DanhMucTienTe.Instance.DataView;
                cmbTienTe.DataSource = dataViewTienTe;
                cmbTienTe.DisplayColumn = "Ma";
                cmbTienTe.ValueColumn = "ID";
                cmbTienTe.AddVisibleColumn("Ma", "Mã");
                cmbTienTe.AddVisibleColumn("Ten", "Tên");

                DataView dataViewThueSuat = DanhMucThueSuat.Instance.DataView;
                cmbThueSuat.DataSource = dataViewThueSuat;
                cmbThueSuat.DisplayColumn = "MucThueSuat";
                cmbThueSuat.ValueColumn = "ID";
                cmbThueSuat.AddVisibleColumn("Ma", "Mã");
                cmbThueSuat.AddVisibleColumn("Ten", "Tên");

                _ChungTu.LoadKhoanMuc();

                // A saved document copies its stored fields into the controls: Value1, Value5,
                // Value13, Value8 and Value11 go to txtTienHangNT, txtTienVatNT,
                // txtTienTheoGiaBiaNT, txtTienChietKhauNT and txtTongSoLuong.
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
                    // GhiSo picks the state here; SetEditState is called again at the end of Load
                    // with the same choice.
                    if (_ChungTu.GhiSo)
                        SetEditState(EditState.SavedInLedger);//Ghi sổ
                    else
                        SetEditState(EditState.Saved);
                }
                else
                {
                    cmbTienTe.EditValue = DanhMucTienTe.Instance.GetTienHoachToan().ID;
                    // A null warehouse is replaced with Guid.Empty because unboxing null to Guid
                    // on the next line would throw.
                    if (cmbKho.EditValue == null)
                        cmbKho.EditValue = Guid.Empty;
                    Kho kho = DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);
                    // For a store whose name contains the given text and a warehouse that was
                    // found, the number is generated under the HoaDonMuaHang type with kho.Ma
                    // followed by HĐM and the argument 4; otherwise from _ChungTu's own type.
                    if (_Store.Ten.ToUpper().Contains("VALRAREL") && kho!=null)
                        txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonMuaHang").ID, kho.Ma + "HĐM",4, true);
                    else txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(_ChungTu.LoaiChungTuID, true);
                    // Both dates take the system date; LoadDataFromImport may replace them later.
                    dateNgay.DateTime = CommonLib.GetSystemDateTime();
                    dateNgayPhieu.DateTime = CommonLib.GetSystemDateTime();
                    cmbTaiKhoanVat.EditValue = DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("VatDauVao");
                    SetEditState(EditState.CreatingNew);
                    // Defaults that need catalog entries (payment code CONGNO, tax code V00) sit
                    // in their own try, so a missing entry does not stop Load; a failure here also
                    // skips the later defaults in this block.
                    try
                    {
                        cmbPhuongThucThanhToan.EditValue = DanhMucPhuongThucThanhToanMuaHang.Instance.GetByMa("CONGNO").ID;
                        // Stores whose name contains the given text start with no tax rate; all
                        // others start with code V00.
                        if (!DanhMucStore.CurrentStore().Ten.ToUpper().Contains("VELRIDEX"))
                        {
                            cmbThueSuat.EditValue = DanhMucThueSuat.Instance.GetByProperty("Ma", "V00").ID;//Không thuế
                        }
                        else
                        {
                            cmbThueSuat.EditValue = null;
                        }
                        // With no warehouse from the dependent or local settings, the first
                        // warehouse in DanhMucKho is used.
                        if ((cmbKho.EditValue == null) || ((Guid)cmbKho.EditValue == Guid.Empty))
                            cmbKho.EditValue = DanhMucKho.Instance[0].ID;
                    }
                    catch (Exception ex) { }
                }
            }
            catch (Exception ex)
            { FrmExceptionNotifier.ShowAndLog(ex); }

            // Copying runs after the defaults are set, so anything it writes to the controls wins
            // over them.
            if (_IsCopy)
                CopyChungTu();
            // State is set again after the copy, so the buttons match the final state even when
            // the earlier call was skipped by a bounce or a failure.
            if (_ChungTu.ChungTuID != Guid.Empty)
            {
                if (_ChungTu.GhiSo)
                    SetEditState(EditState.SavedInLedger);//Ghi sổ
                else
                    SetEditState(EditState.Saved);//Chỉ view
            }
            else
            {
                SetEditState(EditState.CreatingNew);
            }

            SetNumberDisplayFormat();
            // Set after SetEditState, so btnPrint ends enabled in every state, including
            // CreatingNew, where SetEditState turns it off.
            btnPrint.Enabled = true;
            // Conflicts over the document number raised by the base form are handled by
            // FrmEditRelativeChungTu_ResolveConflictSoChungTu.
            ResolveConflictSoChungTu += new FrmEditChungTu.OnResolveConflictSoChungTu(FrmEditRelativeChungTu_ResolveConflictSoChungTu);

            // Lines from the Excel import are added once the defaults are set, because pricing
            // each line needs the supplier and the tax rate.
            if (_DataTableImport != null && _ChungTu.ChungTuID == Guid.Empty)
            {
                try
                {
                    LoadDataFromImport();
                    // The row count covers the whole line table of _PhieuNhapKho; with no rows, or
                    // a null grid source, the form stays open for editing. btnSave_Click gets null
                    // sender and null event args.
                    if (_AutoSave && _GridDataSouce != null && _GridDataSouce.Rows.Count > 0)
                        btnSave_Click(null, null);
                }
                catch (Exception ex)
                {
                    // Import failures are shown and logged; lines added before the failure stay in
                    // the grid.
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
            }
        }
        #endregion Event handlers
    }
}
