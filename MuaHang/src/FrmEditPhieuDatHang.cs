/*
 * Edits one supplier purchase order voucher held in _ChungTu. Load fills the lookup lists, binds
 * the line grid to _ChungTu.DanhSachKhoanMuc.DataTable and attaches the table's ColumnChanged,
 * RowChanged and RowDeleted handlers. It then shows the voucher's header, or defaults for a new
 * one, and finally adds lines passed in from the ordering tool. From then on every cell edit
 * cascades through DataTable_ColumnChanged into FillTongCong, which writes the order total to
 * txtSoTienQD and the list-price total to _TongTienBanLe. On save, the base form calls
 * CheckFullInfo and then SetChungTuProperties, which reads those totals back. Lines can also come
 * from barcode-style entry in the code box or from an Excel workbook, and the lines can be
 * exported to Excel in template or full layouts.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BasicForms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using GeneralLibs;
using Lists;
using Range = Microsoft.Office.Interop.Excel.Range;

namespace MuaHang
{
	/// <summary>
	/// Edit form for a supplier purchase order. Line columns: Value1 is quantity, Value12 list
	/// price, Value8 discount percent, Value6 unit purchase price, Value7 line amount and Value13
	/// list-price amount. DataTable_ColumnChanged keeps these linked as cells change.
	/// </summary>
	public class FrmEditPhieuDatHang : FrmEditChungTu
	{
        /// <summary>
        /// Raised to ask the host to open a fresh order form; this class only declares it.
        /// </summary>
        public delegate void OnRequestAddNewDatHang();
        public event OnRequestAddNewDatHang RequestAddNewDatHang;
        /// <summary>
        /// Line table handed over by the ordering tool, with columns ID and SoLuongDat; null means
        /// there are no lines to add, and Load only calls LoadDataFromCongCuDatHang when it is set.
        /// </summary>
        protected DataTable _DataTableDetailCongCuDatHang;
        /// <summary>
        /// Supplier ID that LoadDataFromCongCuDatHang writes into cmbDoiTuong before adding the
        /// ordering tool's lines.
        /// </summary>
        private System.Guid _DoiTuongNghiepVuDatHang;
        private DividerPanel.Divider divider3;
		private DevExpress.XtraEditors.SimpleButton btnReadFromExcelFile;
		/// <summary>
		/// Line grid bound in Load to the voucher's line table; its lookup columns are registered
		/// in HtDataForGrid under the column names they serve.
		/// </summary>
		private CustomControls.CustomGrid customGridKhoanMuc;
		protected System.Windows.Forms.TableLayoutPanel tblPnlGeneral;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Currency picker; CheckFullInfo requires a non-empty Guid here and SetChungTuProperties
		/// casts it straight to Guid.
		/// </summary>
		private CustomControls.MultiSearchDropDown cmbTienTe;
		/// <summary>
		/// Voucher number text; CheckFullInfo may bump it on a duplicate, and SetChungTuProperties
		/// stores it both in full and without the machine prefix.
		/// </summary>
		private DevExpress.XtraEditors.TextEdit txtSo;
		/// <summary>
		/// Voucher date; it also decides whether Delete is enabled and is the cut-off date for the
		/// stock figures in TinhToanVaHienThiTon.
		/// </summary>
		private DevExpress.XtraEditors.DateEdit dateNgay;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private DividerPanel.Divider divider4;
		private DividerPanel.Divider divider2;
		private System.Windows.Forms.Panel pnlLeft;
		private System.Windows.Forms.Label lblDienGiai;
		private DividerPanel.Divider divider6;
		/// <summary>
		/// Supplier picker; its Guid is required for every store except the one whose name contains
		/// the marker checked in CheckFullInfo.
		/// </summary>
		private CustomControls.MultiSearchDropDown cmbDoiTuong;
		private DividerPanel.Divider divider1;
		private System.Windows.Forms.Label label20;
		private DevExpress.XtraEditors.TextEdit txtLyDo;
		/// <summary>
		/// Order total, written by FillTongCong as a decimal and copied into both stored amounts on
		/// save.
		/// </summary>
		private DevExpress.XtraEditors.TextEdit txtSoTienQD;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label9;
		/// <summary>
		/// Item code box used for scanning: Enter adds one unit, F11 removes one, and Alt+H focuses
		/// it.
		/// </summary>
		private CustomControls.MultiSearchDropDown cmbMaHang;
		/// <summary>
		/// Stock information label shown for the item in focus; the scan handlers prefix it with
		/// SL+ or SL- to mark the last quantity change.
		/// </summary>
		private DevExpress.XtraEditors.LabelControl lblThongTinTonKho;
		/// <summary>
		/// Menu opened by the export button, offering the two full exports and the import-template
		/// export.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip contextMenuStripExportExcel;
		private System.Windows.Forms.ToolStripMenuItem danhSáchTrongHoaToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem danhSáchHàngHóaTrongHóaĐơnToolStripMenuItem;
		/// <summary>
		/// Designer container for components such as the context menu; Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// dt and doiTuongNghiepVu come from the ordering tool and may be null or empty. When dt is
		/// non-null, Load adds its lines and preselects the supplier. The voucher is marked
		/// unposted here, and SetChungTuProperties sets it again on save.
		/// </summary>
		public FrmEditPhieuDatHang(Vouchers.ChungTu chungTu, DataTable dt, System.Guid doiTuongNghiepVu)
		{
			// Controls are created here, but nothing is loaded into them until the Load event.
			InitializeComponent();
			_ChungTu = chungTu;
			// SetChungTuProperties sets DinhKhoan to true on save, so this false value only lasts
			// until the first save.
			_ChungTu.DinhKhoan = false;
			_DoiTuongNghiepVuDatHang = doiTuongNghiepVu;
			// The table is kept as given; the form reads its rows and never changes them.
			_DataTableDetailCongCuDatHang = dt;
		}
        /// <summary>
        /// Alt+H jumps to the item code box for scanning. F11 lowers the quantity of the item in
        /// that box by one. Other keys go to the base form.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // keyData carries the key together with its modifier flags, so the Alt+H case
                // matches only Alt+H with no other modifier held.
                switch (keyData)
                {
                    case Keys.H | Keys.Alt:
                        cmbMaHang.Focus();
                        return true;
                    case Keys.F11:
                        // Returning true marks the key as handled, so neither the base form nor
                        // the focused control receives it.
                        TruSoLuongBangPhimTat();
                        return true;
                    default:
                        // Every other key, including plain H and Alt with other letters, keeps the
                        // base form's handling.
                        return base.ProcessCmdKey(ref msg, keyData);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
                // After an error the key is reported as not handled, so normal processing
                // continues.
                return false;
            }
        }
        /// <summary>
        /// Read once when the form is created. The Excel import uses it to decide whether a row's
        /// note column is kept.
        /// </summary>
        private Store _Store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
        /// <summary>
        /// Sets which buttons are active for each state. Delete is allowed only while the voucher
        /// date is later than the last book-closing time. In VIEW_WITHOUT_LEDGER the second test
        /// makes Delete always disabled. If the closing time cannot be read, the message is shown
        /// and the buttons set so far stay as they are.
        /// </summary>
        protected override void SetEditState(EditState editState)
        {
            try
            {
                // _EditState is set before the switch because the Delete rule below compares
                // against it.
                _EditState = editState;
                // The base call comes first, so the button states assigned below take precedence
                // over anything it sets for the same buttons.
                base.SetEditState(editState);
                switch (editState)
                {
                    // Modifying and CreatingNew share one branch: Save is enabled, Edit and Print
                    // are disabled.
                    case EditState.Modifying:
                    case EditState.CreatingNew:
                        btnSave.Enabled = true;
                        btnEdit.Enabled = false;
                        // The comparison is strict. For example, with the books closed at 31/03
                        // 00:00, a voucher dated 31/03 08:00 can be deleted, while one dated
                        // exactly 31/03 00:00 cannot.
                        btnDelete.Enabled = (dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem) && (_EditState != EditState.SavedButNotInLedger);
                        btnPrint.Enabled = false;
                        // The image index is 0 while editing and 1 once saved, even though the
                        // button is hidden further down.
                        btnSaveLedger.ImageIndex = 0;
                        // Unless configuration allows editing invoice dates, the date is locked
                        // for new and draft vouchers.
                        if (Config.DuocPhepSuaNgayHoaDon != DuocPhepSuaNgayHoaDonHayKhong.DuocPhep)
                            dateNgay.Properties.ReadOnly = true;
                        break;
                    // A saved but unposted voucher can be reopened with Edit and printed, but not
                    // saved again until it is edited.
                    case EditState.Saved:
                        btnSave.Enabled = false;
                        btnEdit.Enabled = true;
                        btnDelete.Enabled = (dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem) && (_EditState != EditState.SavedButNotInLedger);
                        btnPrint.Enabled = true;
                        btnSaveLedger.ImageIndex = 1;
                        break;
                    // Load chooses this state when the voucher's GhiSo flag is set; neither Edit
                    // nor Save is available, only Print.
                    case EditState.SavedButNotInLedger:
                        btnSave.Enabled = false;
                        btnEdit.Enabled = false;
                        btnDelete.Enabled = (dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem) && (_EditState != EditState.SavedButNotInLedger);
                        btnPrint.Enabled = true;
                        btnSaveLedger.ImageIndex = 1;
                        break;
                }
                // The post-to-ledger button is hidden in every state, whatever image was chosen
                // above.
                btnSaveLedger.Visible = false;
            }
            catch (Exception ex)
            {
                // The handler shows its own message box rather than the shared notifier, so this
                // error is not logged.
                MessageBox.Show("Lỗi thời lấy thời điểm khóa sổ.\n" + ex.Message);
            }
        }

        /// <summary>
        /// Applies the shared grid number format to the line grid and shows the total as a whole
        /// number; Load calls it once the values are in place.
        /// </summary>
        protected override void SetNumberDisplayFormat()
        {
            FrmBase.FormatNumberInGridView(customGridKhoanMuc.gridViewKhoanMuc);
            FrmBase.FormatTextEdit(txtSoTienQD, TextFormatType.Integer);
        }
        /// <summary>
        /// Each block has its own try, so a failure in one step (numbering, lookups, loading
        /// values) is shown and logged and the next step still runs.
        /// </summary>
        private void FrmEditPhieuDatHang_Load(object sender, EventArgs e)
		{
            // When the form is hosted in the designer, no lookups or voucher data are loaded.
            if (DesignMode)
            {
                return;
            }
            // Set by PreventOpenMultiSameChungTuConcurrency; true means this voucher is already
            // open and loading stops.
            bool nakedBoolean;
            Exception ex;
            try
            {
                nakedBoolean = false;
                // If the same voucher is already open elsewhere, the flag comes back true and the
                // form does nothing more.
                this.PreventOpenMultiSameChungTuConcurrency(out nakedBoolean);
                if (nakedBoolean)
                {
                    return;
                }
                try
                {
                    // Generates a number with a fixed prefix and 4 digits. Further down it is
                    // replaced by the stored number for an existing voucher, or by the type-based
                    // generator for a new one.
                    txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuDatHang").ID, "PĐH", 4, true);
                }
                catch (Exception ex0)
                {
                    ex = ex0;
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
                try
                {
                    // The code box lists only items currently in use, showing code, name and list
                    // price, and stores the item ID as its value.
                    cmbMaHang.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                    cmbMaHang.PopupWidth = 500;
                    cmbMaHang.PopupHeight = 200;
                    cmbMaHang.DisplayColumn = "Ma";
                    cmbMaHang.ValueColumn = "ID";
                    cmbMaHang.AddVisibleColumn("Ma", "Mã", 100, 1);
                    cmbMaHang.AddVisibleColumn("Ten", "Tên", 320, 2);
                    cmbMaHang.AddVisibleColumn("GiaBia", "Giá bán", 80, 3);
                    // Whether typing digits searches the list depends on configuration; the
                    // designer default of false is replaced here.
                    if (Config.SuDungSearchWithNumberChoCombo == SuDungSearchWithNumberChoCombo.DuocPhep)
                        cmbMaHang.SearchWithNumber = true;
                    else cmbMaHang.SearchWithNumber = false;
                    // Suppliers are picked by name but stored by ID; the list holds every business
                    // partner.
                    cmbDoiTuong.DataSource = DanhMucDoiTuongNghiepVu.GetAll().DataView;
                    cmbDoiTuong.DisplayColumn = "Ten";
                    cmbDoiTuong.ValueColumn = "ID";
                    cmbDoiTuong.AddVisibleColumn("Ma", "Mã");
                    cmbDoiTuong.AddVisibleColumn("Ten", "Tên");
                    // Currencies are shown and picked by code and stored by ID.
                    DataView dtv = DanhMucTienTe.GetAll().DataView;
                    this.cmbTienTe.DataSource = dtv;
                    this.cmbTienTe.DisplayColumn = "Ma";
                    this.cmbTienTe.ValueColumn = "ID";
                    this.cmbTienTe.AddVisibleColumn("Ma", "Mã");
                    this.cmbTienTe.AddVisibleColumn("Ten", "Tên");
                    // The voucher's lines are loaded before binding, so the grid shows the stored
                    // lines as soon as it gets its data source.
                    _ChungTu.LoadKhoanMuc();
                    customGridKhoanMuc.DataSource = _ChungTu.DanhSachKhoanMuc.DataTable;
                    // Column captions and visibility come from the voucher layout settings,
                    // filtered to this voucher type.
                    this.customGridKhoanMuc.FormatColumns(Config.GiaoDienChungTu.Filter(_ChungTu.LoaiChungTuID));
                    // These handlers drive all line arithmetic and the total. They must be
                    // attached after the grid is bound, and before LoadDataFromCongCuDatHang adds
                    // rows, or those rows get no total.
                    _ChungTu.DanhSachKhoanMuc.DataTable.ColumnChanged += new DataColumnChangeEventHandler(DataTable_ColumnChanged);
                    _ChungTu.DanhSachKhoanMuc.DataTable.RowChanged += new DataRowChangeEventHandler(DataTable_RowChanged);
                    _ChungTu.DanhSachKhoanMuc.DataTable.RowDeleted += new DataRowChangeEventHandler(DataTable_RowDeleted);
                    // One variable is reused for every lookup column; each block assigns a new
                    // instance before filling and registering it, so each column gets its own
                    // object.
                    CustomControls.DataForGrid dataForGrid = null;
                    {
                        dataForGrid = new CustomControls.DataForGrid();
                        // Both account columns offer only lowest-level accounts, shown by account
                        // number.
                        dataForGrid.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                        dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
                        dataForGrid.AddVisibleColumn("Ten", "Tên");
                        dataForGrid.DisplayColumn = "SoHieu";
                        dataForGrid.ValueColumn = "ID";

                        // HtDataForGrid is a Hashtable keyed by column name, and Add throws if the
                        // key is already there; the catch below reports that and skips the
                        // remaining lookups.
                        this.customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan1ID", dataForGrid);
                    }
                    {
                        dataForGrid = new CustomControls.DataForGrid();
                        dataForGrid.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                        dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
                        dataForGrid.AddVisibleColumn("Ten", "Tên");
                        dataForGrid.DisplayColumn = "SoHieu";
                        dataForGrid.ValueColumn = "ID";

                        this.customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan2ID", dataForGrid);
                    }
                    {
                        // Only the last instance created in this block is filled and registered;
                        // the grid popup size applies to all lookup columns.
                        dataForGrid = new CustomControls.DataForGrid();
                        dataForGrid = new CustomControls.DataForGrid();
                        this.customGridKhoanMuc.PopupHeight = 200;
                        this.customGridKhoanMuc.PopupWidth = 500;

                        dataForGrid = new CustomControls.DataForGrid();
                        dataForGrid.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                        dataForGrid.AddVisibleColumn("Ma", "Mã", 100, 1);
                        dataForGrid.AddVisibleColumn("Ten", "Tên", 320, 2);
                        dataForGrid.AddVisibleColumn("GiaBia", "Giá bán", 80, 3, false);
                        // Shows the item name in the grid cell while the header combo shows the
                        // code.
                        dataForGrid.DisplayColumn = "Ten";
                        dataForGrid.ValueColumn = "ID";

                        // The item lookup in the grid offers the same in-use items as the header
                        // code box.
                        this.customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", dataForGrid);
                    }
                }
                catch (Exception ex0)
                {
                    ex = ex0;
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
                try
                {
                    // A non-empty ChungTuID means an existing voucher. It is shown read-only when
                    // already posted, otherwise in EDIT.
                    if (_ChungTu.ChungTuID != Guid.Empty)
                    {
                        // Header controls are filled straight from the stored voucher; the number
                        // generated earlier is replaced by the stored one.
                        cmbTienTe.EditValue = _ChungTu.TienTeID;
                        txtLyDo.EditValue = _ChungTu.DienGiai;
                        cmbDoiTuong.EditValue = _ChungTu.DoiTuongNghiepVu1ID;
                        txtSo.Text = _ChungTu.So;
                        // Only the date part is shown, so a stored time becomes 00:00 even though
                        // the date box mask has hours and minutes.
                        dateNgay.DateTime = _ChungTu.Ngay.Date;
                        txtSoTienQD.EditValue = _ChungTu.SoTienQD;
                        if (_ChungTu.GhiSo)
                            SetEditState(EditState.SavedButNotInLedger);
                        else SetEditState(EditState.Saved);
                    }
                    else
                    {
                        // A new voucher defaults to the accounting currency, a freshly generated
                        // number and the server's current time.
                        this.cmbTienTe.EditValue = DanhMucTienTe.Instance.GetTienHoachToan().ID;
                        // For a new voucher the type-based number replaces the prefix-based one
                        // generated at the start of Load.
                        txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(_ChungTu.LoaiChungTuID, true);
                        dateNgay.DateTime = CommonLib.GetSystemDateTime();
                        // A new voucher enters CreatingNew, so Save is enabled and the date lock
                        // from configuration applies.
                        SetEditState(EditState.CreatingNew);
                    }
                }
                catch (Exception ex0)
                {
                    ex = ex0;
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
                // Runs outside the inner try blocks, so the number formats are applied even if an
                // earlier step failed; an error here goes to the outer catch.
                SetNumberDisplayFormat();
                try
                {
                    // Runs last so the supplier and lines it sets are not overwritten by the
                    // defaults above.
                    if(_DataTableDetailCongCuDatHang != null)
                    {
                        LoadDataFromCongCuDatHang();
                    }
                }
                catch (Exception ex0)
                {
                    ex = ex0;
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
            }
            catch (Exception ex0)
            {
                // Catches errors outside the inner blocks, such as one from the concurrency check,
                // which stops the rest of Load.
                ex = ex0;
                FrmExceptionNotifier.ShowAndLog(ex);
            }
		}
        /// <summary>
        /// Called when the number already exists in the same financial year. Only the voucher's own
        /// number (isChungTuGoc) is bumped. With showQuestion the user confirms first; otherwise
        /// the number goes up by 1 silently, e.g. PĐH0012 to PĐH0013, depending on CommonLib.
        /// </summary>
        private void FrmEditRelativeChungTu_ResolveConflictSoChungTu(string soChungTu, bool isChungTuGoc, bool showQuestion)
        {
            try
            {
                // For a related voucher (isChungTuGoc false) the number is left unchanged.
                if (isChungTuGoc)
                {
                    if (showQuestion)
                    {
                        if (MessageBox.Show(string.Format("Đã có chứng từ số {0} cùng năm tài chính tồn tại trong CSDL.\nBạn có muốn tự động tăng số chứng từ lên 1 đơn vị không?", soChungTu), "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            // Declining the question keeps the duplicate number, and the conflict
                            // stays unresolved.
                            txtSo.EditValue = CommonLib.TangSoChungTuTuDong(soChungTu, 1);
                        }
                    }
                    else
                    {
                        // CheckFullInfo calls this method with showQuestion false, so during save
                        // the number is bumped without asking.
                        txtSo.EditValue = CommonLib.TangSoChungTuTuDong(soChungTu, 1);
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Fires when a row is added or committed, so imported and scanned lines update the total
        /// even when no Value7 change has reached the Value7 case.
        /// </summary>
        void DataTable_RowChanged(object sender, System.Data.DataRowChangeEventArgs e)
        {
            FillTongCong();
        }
        /// <summary>
        /// Recalculates the dependent cells of a line when one cell changes. Writing a cell here
        /// raises this event again for that column, so changes cascade: Value12 or Value8 updates
        /// Value6, Value6 updates Value7, and Value7 updates the total. Errors, such as a cast on
        /// an empty cell, are shown and the edit is kept.
        /// </summary>
        void DataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            try
            {
                DataRow dr = e.Row;
                // The switch compares the column's Caption, not its ColumnName, so these cases
                // fire only while the captions equal these names.
                switch (e.Column.Caption)
                {
                    case "VatTuHangHoa1ID":
                        // Only a Guid ID starts pricing; clearing the item cell to DBNull leaves
                        // the line's prices as they were.
                        if (dr["VatTuHangHoa1ID"] is Guid)
                        {
                            // Quantity defaults to 1 and is set before the price. Writing Value12
                            // next runs the Value12 case, which multiplies by Value1, and that
                            // would fail on an empty cell.
                            if (!(dr["Value1"] is decimal)) dr["Value1"] = 1;
                            // The item is fetched by ID on every change, so the list price always
                            // comes from the current catalogue.
                            VatTuHangHoa vt = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]);
                            dr["Value12"] = vt.GiaBia;
                            // Resetting the discount to 0 runs the Value8 case, so the unit price
                            // becomes the full list price, e.g. list 85000 gives Value6 85000 and
                            // Value7 = 85000 × quantity.
                            dr["Value8"] = 0;                            
                        }
                        break;
                    // Example: quantity 3, list price 50000 and unit price 40000 give Value13
                    // 150000 and Value7 120000; the Value7 write then refreshes the total.
                    case "Value1":
                        if (dr["Value1"] is decimal)
                        {
                            if (dr["Value12"] is decimal) dr["Value13"] = (decimal)dr["Value1"] * (decimal)dr["Value12"];
                            // Value7 is only recalculated once a unit price exists; a line without
                            // one keeps an empty amount.
                            if (dr["Value6"] is decimal) dr["Value7"] = (decimal)dr["Value1"] * (decimal)dr["Value6"];
                        }
                        break;
                    case "Value2":
                        // Value3 is recalculated only for a positive Value2 and an existing
                        // quantity. The equality test avoids rewriting a value that is already
                        // right, which would raise the event again.
                        if (!(dr["Value1"] is decimal) || !((decimal)dr["Value2"] > 0))
                        { }
                        else
                        {
                            if (dr["Value3"] is decimal && (decimal)dr["Value3"] == (decimal)dr["Value1"] * (decimal)dr["Value2"])
                            { }
                            else dr["Value3"] = (decimal)dr["Value1"] * (decimal)dr["Value2"];
                        }
                        break;
                    // Example: quantity 4 and unit price 25500 give Value7 102000, whose own
                    // change event then recomputes the order total.
                    case "Value6":
                        if (!(dr["Value1"] is decimal) || ((dr["Value6"] is decimal) == false))
                        { }
                        else
                        {
                            dr["Value7"] = (decimal)dr["Value1"] * (decimal)dr["Value6"];
                        }
                        break;
                    // Every change to a line amount, typed or derived, ends here and recomputes
                    // the whole order total.
                    case "Value7":
                        FillTongCong();
                        break;
                    case "Value8":
                        // Both list price and discount must be set; if either is empty, the unit
                        // price keeps its old value.
                        if ((dr["Value12"] == DBNull.Value) || (dr["Value8"] == DBNull.Value))
                        { }
                        else
                        {
                            // Unit price after discount, rounded to a whole number with Math.Round
                            // (half to even). Example: list 120000, discount 15 gives 120000 × 85
                            // / 100 = 102000. List 99999, discount 12.5 gives 87499.125, which
                            // rounds to 87499.
                            dr["Value6"] = Math.Round((decimal)dr["Value12"] * (100 - (decimal)dr["Value8"]) / 100);
                        }
                        break;
                    // A new list price gives a new unit price, which in turn gives a new amount
                    // through the Value6 case, and also a new list-price amount.
                    case "Value12":
                        if ((dr["Value12"] == DBNull.Value) || (dr["Value8"] == DBNull.Value))
                        { }
                        else
                        {
                            dr["Value6"] = Math.Round((decimal)dr["Value12"] * (100 - (decimal)dr["Value8"]) / 100);
                        }
                        // Runs even when the discount is empty, so an empty quantity here throws
                        // and is reported by the catch below.
                        e.Row["Value13"] = (decimal)e.Row["Value1"] * (decimal)e.Row["Value12"];
                        break;
                }
            }
            catch (Exception ex)
            {
                // Errors are shown and logged, but the cell keeps the value that raised the event.
                FrmExceptionNotifier.ShowAndLog(ex);
            }            
        }
        /// <summary>
        /// Deleting a row changes no column, so the total has to be recomputed here.
        /// </summary>
        void DataTable_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            FillTongCong();
        }
        /// <summary>
        /// Recomputes the order total from the lines. Deleted rows are skipped because reading
        /// their fields throws. Each line amount is rounded to a whole number before it is added,
        /// e.g. 10.4 + 10.4 gives 20 rather than 20.8. The list-price total only counts lines where
        /// quantity, list price and discount are all set. The VAT, payment and cost totals are left
        /// at zero.
        /// </summary>
        protected override void FillTongCong()
        {
            try
            {
                // Only tongTien feeds the form; the total is rebuilt from zero on every call.
                decimal tongTienVat = 0;
                decimal tongTien = 0;
                _TongTienBanLe = 0;
                _TongTienThanhToan = 0;
                _TongTienVon = 0;
                int i = 0;
                // Deleted rows can stay in Rows until the table's changes are accepted, so each
                // row's state is tested inside the loop.
                while (_ChungTu.DanhSachKhoanMuc.DataTable.Rows.Count > i)
                {
                    DataRow row = _ChungTu.DanhSachKhoanMuc.DataTable.Rows[i];
                    if (row.RowState != DataRowState.Deleted)
                    {
                        // A line without an amount adds nothing to either total.
                        if (row["Value7"] is decimal)
                        {
                            tongTien = tongTien + Math.Round((decimal)row["Value7"]);
                            // The list-price total reads Value13, which the Value1 and Value12
                            // cases keep equal to quantity × list price, e.g. 3 × 50000 = 150000.
                            if ((row["Value12"] is decimal) && (row["Value8"] is decimal) && (row["Value1"] is decimal))
                                _TongTienBanLe = _TongTienBanLe + Math.Round((decimal)row["Value13"]);
                        }
                    }
                    i++;
                }
                // The value stored here is a decimal; SetChungTuProperties casts this box's value
                // back to decimal.
                txtSoTienQD.EditValue = tongTien;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Validates before saving and throws CustomException with the message to show. A duplicate
        /// number is first bumped silently, but only under per-session or per-financial-year
        /// numbering, so the later checks see the new number.
        /// </summary>
        protected override bool CheckFullInfo()
        {
            if (base.CheckExistedSoChungTuKhongKemSoMayInDB(txtSo.Text, _ChungTu.ChungTuID) && (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoTungSoMay || Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay))
                FrmEditRelativeChungTu_ResolveConflictSoChungTu(txtSo.Text, true, false);
            // Checks run in order and the first failure throws, so the user sees one message at a
            // time; the store name is upper-cased first, so the marker matches in any letter case.
            if (!_Store.Ten.ToUpper().Contains("VALRAREL")
                && (cmbDoiTuong.EditValue == null
                || (System.Guid)cmbDoiTuong.EditValue == System.Guid.Empty
                || cmbDoiTuong.Text == ""))
            {
                throw new CustomException("Chưa nhập Nhà cung cấp", ExceptionType.GeneralUserError);
            }
            // An empty number is rejected even after a possible bump above.
            if (txtSo.Text == "")
            {
                throw new CustomException("Hãy nhập số phiếu đặt hàng", ExceptionType.GeneralUserError);
            }

            // The date box text is tested rather than its value, so a cleared box stops the save.
            if (dateNgay.Text == "")
            {
                throw new CustomException("Hãy nhập ngày của phiếu đặt hàng", ExceptionType.GeneralUserError);
            }
            // The store is read again here instead of using _Store; both come from the same
            // configured store ID.
            Store store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
            // Stores whose name contains the fixed marker may save without a supplier ID; for all
            // others a Guid is required.
            if (!store.Ten.ToUpper().Contains("VALRAREL"))
            {
                if (!(cmbDoiTuong.EditValue is System.Guid) || (Guid)cmbDoiTuong.EditValue == System.Guid.Empty)
                {
                    throw new CustomException("Hãy chọn nhà cung cấp", ExceptionType.GeneralUserError);
                }
            }

            // Currency is required for every store, the marked one included.
            if (!(cmbTienTe.EditValue is System.Guid) || (System.Guid)cmbTienTe.EditValue == System.Guid.Empty)
            {
                throw new CustomException("Hãy chọn tiền tệ", ExceptionType.GeneralUserError);
            }

            // At least one valid line is required; the grid decides what counts as valid.
            if (!customGridKhoanMuc.CheckDetailKhoanMuc())
            {
                throw new CustomException("Hãy nhập ít nhất một khoản mục", ExceptionType.GeneralUserError);
            }
            // Success is signalled by returning true; every failure throws instead of returning
            // false.
            return true;
        }
        /// <summary>
        /// Copies form values onto the voucher. Header fields are written only when the grid has
        /// lines. The voucher is always saved unposted.
        /// </summary>
        protected override void SetChungTuProperties()
        {
            // Base properties are copied first, and the values set below take precedence for any
            // field both touch.
            base.SetChungTuProperties();

            // The voucher is stored unposted and with DinhKhoan set, whatever state it was opened
            // in.
            _ChungTu.GhiSo = false;
            _ChungTu.DinhKhoan = true;

            if (this.customGridKhoanMuc.gridViewKhoanMuc.DataRowCount > 0)
            {
                // When the number starts with the machine prefix, the prefix is stripped for the
                // stored plain number; the full text is kept in So.
                if (CommonLib.StartWithSoMay(txtSo.Text) == true)
                    _ChungTu.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(txtSo.Text);
                else _ChungTu.SoKhongKemSoMay = txtSo.Text;

                // The full text, machine prefix included, is kept as the displayed number.
                _ChungTu.So = txtSo.Text;
                // The date and time from the box are stored, while Load shows only the date part.
                _ChungTu.Ngay = new NullableDate(dateNgay.DateTime);

                Store store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                // Matches the rule in CheckFullInfo: only the marked store may store an empty
                // supplier.
                if (store.Ten.ToUpper().Contains("VALRAREL"))
                {
                    if (cmbDoiTuong.EditValue != null && cmbDoiTuong.EditValue is Guid)
                        _ChungTu.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;
                    else _ChungTu.DoiTuongNghiepVu1ID = System.Guid.Empty;
                }
                else _ChungTu.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;

                _ChungTu.DienGiai = txtLyDo.Text;
                // As with the supplier, the cast relies on the currency check in CheckFullInfo.
                _ChungTu.TienTeID = (Guid)cmbTienTe.EditValue;
                // Both stored amounts get the same form total, read back as the decimal
                // FillTongCong or Load placed in the box.
                _ChungTu.DataRow["SoTienNT"] = (decimal)txtSoTienQD.EditValue;
                _ChungTu.DataRow["SoTienQD"] = (decimal)txtSoTienQD.EditValue;
                // The list-price total comes from the last FillTongCong run.
                _ChungTu.Value13 = _TongTienBanLe;
            }
            // Sets each line's order to its current grid row index by matching the item ID. This
            // depends on each item appearing once; the grid is set not to allow duplicates.
            for (int i = 0; i < this.customGridKhoanMuc.gridViewKhoanMuc.DataRowCount; i++)
            {
                // Rows are taken in the grid's current display order, so sorting the grid before
                // saving changes the stored line order.
                DataRow r = this.customGridKhoanMuc.gridViewKhoanMuc.GetDataRow(i);
                foreach (Vouchers.KhoanMucChungTu item in _ChungTu.DanhSachKhoanMuc)
                {
                    // Example: an item shown at grid row 2 gets order 2; lines already in the
                    // right position are not written again.
                    if ((item.VatTuHangHoa1ID == (Guid)r["VatTuHangHoa1ID"]) && item.ThuTuKhoanMucTrongChungTu != i)
                        item.ThuTuKhoanMucTrongChungTu = i;
                }
            }
        }
        private void gridViewKhoanMuc_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
        }

        /// <summary>
        /// Imports lines from the active sheet of a workbook opened read-only. Row 1 is treated as
        /// a header and data starts at row 2. Column 2 is the code, 3 the quantity, 4 the list
        /// price, 5 the discount percent and 6 an optional note. A sheet with fewer than 4 used
        /// columns is ignored.
        /// </summary>
        private void btnReadFromExcelFile_Click(object sender, EventArgs e)
        {
            try
            {
                // Both the newer .xlsx and the older .xls workbooks can be chosen.
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = "Excel file|*.xlsx;*.xls";//Chọn loại file
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    string _FilePath = ofd.FileName;

                    // Starts an Excel instance through COM interop, so Excel must be installed on
                    // the machine.
                    Microsoft.Office.Interop.Excel.ApplicationClass excelApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
                    // The third argument opens the workbook read-only, so the source file is never
                    // changed.
                    Microsoft.Office.Interop.Excel._Workbook excelWorkbook = excelApp.Workbooks.Open(
                    _FilePath, 0, true, 5, "", "", true, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);
                    Microsoft.Office.Interop.Excel._Worksheet excelWorkSheet = (Microsoft.Office.Interop.Excel._Worksheet)excelWorkbook.ActiveSheet;
                    // UsedRange covers the used cells of the active sheet only; other sheets are
                    // not read.
                    Range range = excelWorkSheet.UsedRange;
                    if (range.Columns.Count < 4)
                    {

                    }
                    else
                    {
                        FrmProgressBar.StartShowProgress();
                        // Codes that could not be added, keyed by code, so each is reported once.
                        Hashtable htNotExisted = new Hashtable();
                        // hangCuaExcel is the sheet row being read; dongCuaExcel counts added
                        // lines for the progress text.
                        int hangCuaExcel = 2;
                        int dongCuaExcel = 0;
                        // Rows.Count covers the used range, so blank rows inside it are read and
                        // then skipped by the test below.
                        while (hangCuaExcel <= range.Rows.Count)
                        {
                            try
                            {
                                string ma = "";
                                decimal number = 0;
                                decimal giaBia = 0;
                                decimal chietKhau = 0;
                                string ghiChu = "";
                                VatTuHangHoa vth = null;
                                // Text returns the cell as displayed, so a numeric code keeps its
                                // shown formatting.
                                ma = (range.Cells[hangCuaExcel, 2] as Range).Text.ToString();
                                // If any number fails to parse, the item lookup is skipped too.
                                // vth stays null and the row lands in the skipped list rather than
                                // aborting the import.
                                try
                                {
                                    // An empty cell has a null Value2, so the ToString call throws
                                    // into the catch below and the row is skipped.
                                    number = decimal.Parse((range.Cells[hangCuaExcel, 3] as Range).Value2.ToString());
                                    giaBia = decimal.Parse((range.Cells[hangCuaExcel, 4] as Range).Value2.ToString());
                                    chietKhau = decimal.Parse((range.Cells[hangCuaExcel, 5] as Range).Value2.ToString());
                                    // The code is looked up among all items, in use or not, by
                                    // exact code.
                                    vth = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", ma);
                                }
                                catch (Exception ex) { } //Bat loi khong co hang hoa trong trinh danh muc phan mem
                                try
                                {
                                    // The note column is optional; if the cell is empty the note
                                    // stays an empty string.
                                    ghiChu = (range.Cells[hangCuaExcel, 6] as Range).Value2.ToString();
                                }
                                catch (Exception ex) { } //Bat loi khong có noi dung ghi chu cho khoan muc
                                // A row is added only with a known code, a positive quantity and a
                                // positive price. A zero discount is allowed.
                                if ((ma != "") && (vth != null) && ((number > 0) && (giaBia > 0)))
                                {//Nếu mà không rỗng
                                    decimal giaNhap;
                                    // The new row is not in the table until Rows.Add below.
                                    DataRow row = _ChungTu.DanhSachKhoanMuc.DataTable.NewRow();
                                    row["VatTuHangHoa1ID"] = ((DoiTuong)vth).ID;
                                    row["Value1"] = number;
                                    row["Value12"] = giaBia;
                                    row["Value8"] = chietKhau;
                                    // This price is not rounded, unlike a discount typed in the
                                    // grid. For example, 99999 at 12.5% stays 87499.125 here.
                                    giaNhap = giaBia * (100 - chietKhau) / 100;
                                    // Example: list price 120000 at 15% gives 102000, and a
                                    // quantity of 3 gives an amount of 306000.
                                    row["Value6"] = giaNhap;
                                    row["Value7"] = giaNhap * number;
                                    // The note is kept only for the marked store.
                                    if(_Store.Ten.ToUpper().Contains("VALRAREL"))
                                        row["Text1"] = ghiChu;
                                    // Adding the row raises RowChanged, which recomputes the order
                                    // total after each imported line.
                                    _ChungTu.DanhSachKhoanMuc.DataTable.Rows.Add(row);
                                    dongCuaExcel++;
                                    FrmProgressBar.Status = "Đã xử lý được : " + dongCuaExcel + " hàng.";
                                }
                                else
                                {
                                    // Codes that were not added are collected once each; a
                                    // duplicate or empty code is stored only once.
                                    if (!htNotExisted.ContainsKey(ma))
                                        htNotExisted.Add(ma, null);//Thêm vào danh sách các dòng không thêm được
                                }
                            }
                            catch (System.Data.SqlClient.SqlException sqlEx)
                            {
                                // A database error is rewrapped with its readable message and ends
                                // the import.
                                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlEx));
                            }
                            catch (Exception ex)
                            {
                                // Any other error ends the import; the outer catch reports it.
                                if (ex is CustomException) { throw ex; }
                                else { throw new Exception(ex.Message); }
                            }
                            // Advances only after a row was handled or skipped; any thrown error
                            // leaves the loop.
                            hangCuaExcel++;
                        }
                        // The progress bar is only closed on this path; the catch below reports
                        // errors without closing it.
                        FrmProgressBar.FinishShowProgress();
                        string dsMaKhongThem = "";
                        // Hashtable key order is not defined, so the skipped codes may be listed
                        // in any order.
                        foreach (object key in htNotExisted.Keys)
                        {
                            // Empty codes, such as blank rows inside the used range, are left out
                            // of the message.
                            if (key != null && key.ToString() != "")
                                dsMaKhongThem += key.ToString() + "\n";
                        }
                        if (dsMaKhongThem != "")
                            MessageBox.Show("Các mã hàng sau không thêm được:\n" + dsMaKhongThem);
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

		/// <summary>
		/// Builds the order list report and hands it to the shared helper for export as Excel.
		/// </summary>
		private void btnExportExcel_Click(object sender, EventArgs e)
        {
            ReportTemplates.MuaHang.PhieuDatHang.RptPrintDsPhieuDatHang rd = new ReportTemplates.MuaHang.PhieuDatHang.RptPrintDsPhieuDatHang();
            ExportToExcel.ExportReport(ExportToExcel.ExportType.Excel, rd);
        }
        /// <summary>
        /// Fills lines from the ordering tool's table: ID is the item and SoLuongDat the ordered
        /// quantity. Only rows with a quantity above 0 are added. The ColumnChanged handler then
        /// fills in the price for each line.
        /// </summary>
        private void LoadDataFromCongCuDatHang()
        {
            // The supplier is set before the lines are added, so it is already shown when they
            // appear.
            cmbDoiTuong.EditValue = _DoiTuongNghiepVuDatHang;
            int i = 0;
            foreach (DataRow dr in _DataTableDetailCongCuDatHang.Rows)
            {
                try
                {
                    i++;
                    // A new row is created for every source row, but it is only added when the
                    // quantity is positive.
                    DataRow row = _ChungTu.DanhSachKhoanMuc.DataTable.NewRow();
                    Guid vatTuHangHoaID = CommonLib.ConvertToGuid(dr["ID"]);
                    decimal soLuongDat = CommonLib.ConvertToDecimal(dr["SoLuongDat"]);
                    if (soLuongDat > 0)
                    {
                        row["VatTuHangHoa1ID"] = vatTuHangHoaID;
                        row["Value1"] = soLuongDat;
                        // Adding the row raises RowChanged, so the total is recomputed after each
                        // line.
                        _ChungTu.DanhSachKhoanMuc.DataTable.Rows.Add(row);
                    }
                }
                catch (System.Data.SqlClient.SqlException sqlEx)
                {
                    // A database error is rewrapped with its readable message and stops adding
                    // further lines.
                    throw new CustomException(CustomException.GetSqlExceptionMessage(sqlEx));
                }
                catch (Exception ex)
                {
                    // Any other error stops the loop; lines already added stay in the table.
                    if (ex is CustomException) { throw ex; }
                    else { throw new Exception(ex.Message); }
                }
            }
        }

        /// <summary>
        /// Lowers the quantity of the matching line by one but never below 1, then stops at the
        /// first match. The stock label is prefixed or switched to "SL-" so the user sees the last
        /// action was a decrease.
        /// </summary>
        private void TruSoLuongBangPhimTat()
        {
            // Only items in use are matched, using the text currently in the code box.
            VatTuHangHoa vatTu = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
            if(vatTu !=null)
            {
                foreach (Vouchers.KhoanMucChungTu km in _ChungTu.DanhSachKhoanMuc)
                {
                    if (km.VatTuHangHoa1ID == vatTu.ID)
                    {
                        // Example: quantity 3 becomes 2, while quantity 1 stays 1 and the label is
                        // left unchanged.
                        if(km.Value1 >1)
                        {
                            km.Value1 = km.Value1 - 1;
                            // A label that contains "SL" has "SL+" switched to "SL-"; a label with
                            // no mark gets the "SL- | " prefix.
                            if (lblThongTinTonKho.Text.Contains("SL"))
                                lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL+", "SL-");
                            else if(!lblThongTinTonKho.Text.Contains("SL-"))
                                lblThongTinTonKho.Text = lblThongTinTonKho.Text = string.Format("SL- | {0}", lblThongTinTonKho.Text);
                        }
                        // Stops at the first line for the item, whether or not its quantity
                        // changed.
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Enter in the code box, as a scanner sends it, adds one of the item. If the item already
        /// has a line its quantity goes up by one; otherwise a new line is created with quantity 1.
        /// An item that exists but is not in use is not added, and the user is told why.
        /// </summary>
        private void cmbMaHang_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter is handled, which is what a scanner sends after the code; other keys type
            // as normal.
            if (e.KeyChar == '\r')
            {
                VatTuHangHoa vatTu = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);

                if (vatTu != null)
                {
                    // The first line holding this item gets the extra unit.
                    foreach (Vouchers.KhoanMucChungTu km in _ChungTu.DanhSachKhoanMuc)
                    {
                        if (km.VatTuHangHoa1ID == vatTu.ID)
                        {
                            // Example: a line with quantity 2 becomes 3 on the next scan of the
                            // same code.
                            km.Value1 = km.Value1 + 1;
                            // Marks the label "SL+", or switches an existing "SL-" mark, so
                            // repeated scans show the last action.
                            if (lblThongTinTonKho.Text.Contains("SL"))
                                lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL-", "SL+");
                            else if (!lblThongTinTonKho.Text.Contains("SL+"))
                                lblThongTinTonKho.Text = lblThongTinTonKho.Text = string.Format("SL+ | {0}", lblThongTinTonKho.Text);
                            // Returns at once, so the same item never gets a second line from
                            // scanning.
                            return;
                        }
                    }
                    // No line for the item yet: a new line is created with quantity 1 and added to
                    // the voucher's line list.
                    Vouchers.KhoanMucChungTu khoanMuc = _ChungTu.DanhSachKhoanMuc.CreateNew();
                    khoanMuc.VatTuHangHoa1ID = vatTu.ID;
                    khoanMuc.Value1 = 1;
                    // The list price is written to Value2 on this path, not to Value12 as the grid
                    // and the import do.
                    khoanMuc.Value2 = (vatTu.GiaBia);
                    _ChungTu.DanhSachKhoanMuc.Add(khoanMuc);
                }
                else
                {
                    // Looks the code up among all items; an unknown code does nothing, while a
                    // known item that is not in use gets a message.
                    VatTuHangHoa vatTuEx = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", cmbMaHang.Text);
                    if (vatTuEx != null)
                    { 
                        MessageBox.Show("Hàng này đã có trong danh mục nhưng ở trạng thái không dùng");
                    }
                }
            }
        }

        /// <summary>
        /// Raised by the code box when it needs stock figures; errors are shown here because
        /// TinhToanVaHienThiTon rethrows them.
        /// </summary>
        private void cmbMaHang_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            try
            {
                TinhToanVaHienThiTon(vatTuHangHoaID);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Raised by the code box to hide the stock label.
        /// </summary>
        private void cmbMaHang_RequireHideThongTinTonKho(object sender)
        {
            lblThongTinTonKho.Visible = false;
        }

        /// <summary>
        /// Raised by the line grid for the item in the focused line; errors are handled as for the
        /// code box.
        /// </summary>
        private void customGridKhoanMuc_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            try
            {
                TinhToanVaHienThiTon(vatTuHangHoaID);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Raised by the line grid to hide the stock label.
        /// </summary>
        private void customGridKhoanMuc_RequireHideThongTinTonKho(object sender)
        {
            lblThongTinTonKho.Visible = false;
        }

        /// <summary>
        /// Shows discount and bought, sold and on-hand quantities as of the voucher date, counted
        /// from the latest book closing. The quantities are cut to whole numbers by the int cast,
        /// e.g. 12.7 shows as 12.
        /// </summary>
        private void TinhToanVaHienThiTon(Guid vatTuHangHoaID)
        {
            // Opens one connection per call and shares one command object across the three stock
            // queries; the using block disposes the connection.
            using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(LocalSettings.ConnectString))
            {
                try
                {
                    conn.Open();
                    System.Data.SqlClient.SqlCommand sqlCom = conn.CreateCommand();
                    VatTuHangHoa vth = DanhMucVatTuHangHoa.Instance.GetByID(vatTuHangHoaID);
                    // On-hand quantity from the latest book closing up to the voucher date.
                    TonKho tongTon = TonKho.CalculateTongTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVao(sqlCom, dateNgay.DateTime, vatTuHangHoaID);
                    // Purchases and sales are counted on the same basis, from the latest closing
                    // up to the voucher date.
                    TonKho tongMua = TonKho.CalculateTongMuaTheoThoiDiemKhoaSoGanNhat(sqlCom, dateNgay.DateTime, vatTuHangHoaID);
                    TonKho tongBan = TonKho.CalculateTongBanTheoThoiDiemKhoaSoGanNhat(sqlCom, dateNgay.DateTime, vatTuHangHoaID);
                    // The discount uses the "0.#" format, e.g. 12.5 shows as 12.5 and 10 shows as
                    // 10, while the three quantities lose their fractions through the int casts.
                    lblThongTinTonKho.Text = string.Format("CK: {0} | Tổng mua: {1} | Tổng bán: {2} | Tổng tồn: {3}", vth.ChietKhauBan.ToString("0.#"), (int)tongMua.SoLuong, (int)tongBan.SoLuong, (int)tongTon.SoLuong);
                    lblThongTinTonKho.Visible = true;
                }
                catch (System.Data.SqlClient.SqlException sqlEx)
                {
                    // A database error is rewrapped with its readable message for the caller's
                    // catch.
                    throw new CustomException(CustomException.GetSqlExceptionMessage(sqlEx));
                }
                catch (Exception ex)
                {
                    // A CustomException passes on unchanged; any other error is rethrown as a
                    // plain Exception with the same message.
                    if (ex is CustomException) { throw ex; }
                    else { throw new Exception(ex.Message); }
                }
                finally
                {
                    // The connection is closed here as well as when the using block disposes it.
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Builds the detail table for the full export. Values added to it must follow this column
        /// order. "Giá thanh toán" exists only when showCK is true, so the row shape differs
        /// between the two modes.
        /// </summary>
        private DataTable PreparingTable(bool showCK)
        {
            DataTable table = new DataTable();
            // The table name is used by the export helper as the sheet's data table name.
            table.TableName = "Chi tiet hoa don";
            // Column order: code, name, unit, list price, quantity, discount, then the optional
            // paid price, publisher, author and last column.
            table.Columns.Add("Mã", typeof(string));
            table.Columns.Add("Tên hàng", typeof(string));
            table.Columns.Add("Đơn vị", typeof(string));
            table.Columns.Add("Giá bán lẻ", typeof(decimal));
            table.Columns.Add("Số lượng", typeof(decimal));
            table.Columns.Add("Chiết khấu", typeof(decimal));
            // With showCK false this column is absent, so rows added then must carry one value
            // fewer.
            if(showCK)
                table.Columns.Add("Giá thanh toán", typeof(decimal));
            table.Columns.Add("Nhà xuất bản", typeof(string));
            table.Columns.Add("Tác giả", typeof(string));
            // Both full exports put a note value in this last column.
            table.Columns.Add("Năm xuất bản", typeof(string));
            return table;
        }

        /// <summary>
        /// Exports the lines in the software's import template. Each row is code, quantity, price
        /// after discount and discount, in that order to match the template table. Lines whose item
        /// cannot be found are left out.
        /// </summary>
        protected override void ExportExcel()
        {
            DataSet ds = new DataSet();
            // Fills ds with the shared template tables; MauNhapHoaDon receives the rows.
            ExportToExcel.PreparingTableForExportExcel(ref ds);
            DataTable danhMucHangHoa = ds.Tables["DanhMucHangHoa"];
            DataTable table = ds.Tables["MauNhapHoaDon"];
            if (customGridKhoanMuc.DataSource is DataTable)
            {
                // Rows are read from the bound table in table order, not in the grid's display
                // order.
                foreach (DataRow dr in (customGridKhoanMuc.DataSource as DataTable).Rows)
                {
                    // Deleted lines are skipped because reading their fields throws.
                    if (dr.RowState == DataRowState.Deleted) continue;
                    string hangHoa_Ma = "";
                    string nhomVatTu_Ma = "";
                    string hangHoa_Ten = "";
                    string ton = "";
                    string nhaXuatBan = "";
                    string donViTinh = "";
                    string tacGia = "";
                    string ghiChu = "";
                    decimal yeuCau = 0;
                    decimal canBo = 0;
                    decimal giaBia = 0;
                    decimal chietKhau = 0;
                    decimal gia = 0;
                    decimal tiLe = 0;


                    // Lines whose item is not in the catalogue are skipped by the else branch
                    // below.
                    VatTuHangHoa vth = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]);
                    if (vth != null)
                    {
                        hangHoa_Ma = vth.Ma;
                        // Reads the item group code; this throws if the item has no group.
                        nhomVatTu_Ma = DanhMucNhomVatTuHangHoa.Instance.GetByID(((DoiTuong)DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]).NhomVatTuHangHoa).ID).Ma;
                        hangHoa_Ten = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]).Ten;
                        // These casts need all four cells set; an empty one throws and ends the
                        // export with an error.
                        giaBia = (decimal)dr["Value12"];
                        yeuCau = (decimal)dr["Value1"];
                        gia = (decimal)dr["Value6"];
                        chietKhau = (decimal)dr["Value8"];

                        try
                        {
                            // The order of the values must match the template's columns.
                            table.Rows.Add(hangHoa_Ma, yeuCau, gia, chietKhau);
                        }
                        catch (Exception ex)
                        {
                            throw new Exception(ex.Message);
                        }
                    }
                    else continue;
                }
            }
            // The file name is the voucher number, the company name and the supplier text, joined
            // with hyphens.
            string fileName = string.Format("{0}-{1}-{2}", txtSo.Text, Config.TenDoanhNghiep, cmbDoiTuong.Text);
            // The progress bar is closed in finally, even when the export fails.
            try
            {
                FrmProgressBar.StartShowProgress();
                // The file name holds the form's current number and supplier text, not the saved
                // ones.
                ExportToExcel.ExportDataToExcel(table, fileName);
            }
            catch(Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Full export with a title block of voucher type, number and date, and supplier. With
        /// showCK it uses the line's discount rounded to one decimal plus the unit purchase price.
        /// Without it, it uses the item's default sale discount.
        /// </summary>
        protected void ExportExcelFullInfo(bool showCK)
        {
            DataTable table = new DataTable();
            // PreparingTable returns a new table with the column set for the chosen mode.
            table = PreparingTable(showCK);
            if (customGridKhoanMuc.DataSource is DataTable)
            {
                foreach (DataRow dr in (customGridKhoanMuc.DataSource as DataTable).Rows)
                {
                    // Deleted lines are skipped because reading their fields throws.
                    if (dr.RowState == DataRowState.Deleted) continue;
                    string hangHoa_Ma = "";
                    string hangHoa_Ten = "";
                    string donViTinh = "";
                    string ghiChu = "";
                    decimal banLe = 0;
                    decimal number = 0;
                    decimal thanhToan = 0;
                    decimal chietKhau = 0;
                    // Every line must hold a known item; a missing one throws on the next line and
                    // ends the export.
                    VatTuHangHoa vth = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]);
                    hangHoa_Ma = vth.Ma;
                    hangHoa_Ten = vth.Ten;
                    donViTinh = vth.DonViTinh;
                    // The item's default sale discount is used only when showCK is false.
                    chietKhau = vth.ChietKhauBan;

                    string tacGia = vth.TacGia;
                    string ghiChu2 = vth.GhiChu;
                    string nhaXuatBan = vth.NhaXuatBan;
                    // Empty price, quantity or note cells give 0 or an empty string instead of
                    // throwing.
                    if (dr["Value12"] is decimal)
                        banLe = (decimal)dr["Value12"];
                    if (dr["Value1"] is decimal)
                        number = (decimal)dr["Value1"];
                    if (dr["Text1"] is string)
                        ghiChu = dr["Text1"].ToString();
                    try
                    {
                        if (showCK)
                        {
                            decimal chietKhauMacDinh = CommonLib.ConvertToDecimal(dr["Value8"]);
                            // Rounds to one decimal, e.g. 12.46 becomes 12.5.
                            chietKhauMacDinh = Math.Round(chietKhauMacDinh, 1);
                            decimal giaNhapVao = CommonLib.ConvertToDecimal(dr["Value6"]);
                            // Ten values in the showCK column layout, with the purchase price in
                            // the paid-price column.
                            table.Rows.Add(hangHoa_Ma, hangHoa_Ten, donViTinh, banLe, number, chietKhauMacDinh, giaNhapVao, nhaXuatBan, tacGia, ghiChu2);
                        }
                        else
                            table.Rows.Add(hangHoa_Ma, hangHoa_Ten, donViTinh, banLe, number, chietKhau, nhaXuatBan, tacGia, ghiChu2);
                    }
                    catch (System.Data.SqlClient.SqlException sqlEx)
                    {
                        throw new CustomException(CustomException.GetSqlExceptionMessage(sqlEx));
                    }
                    catch (Exception ex)
                    {
                        if (ex is CustomException) { throw ex; }
                        else { throw new Exception(ex.Message); }
                    }
                }
            }
            // Header data comes from the saved voucher, not the form, so unsaved changes to the
            // supplier, number or date are not shown.
            DoiTuongNghiepVu nhacc = DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID);
            // Three title lines placed above the table: voucher type in upper case, number and
            // date, and partner.
            string[] info = new string[3];
            info[0] = DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten.ToUpper();
            info[1] = string.Format("Số: {0} - Ngày: {1}", _ChungTu.So, _ChungTu.Ngay.ToVnFormat());
            // The partner is looked up from the saved supplier ID, so the name reflects the last
            // save.
            info[2] = string.Format("Đối tác: {0}", nhacc.Ten);

            // The file name uses the form's current number and supplier text, unlike the title
            // lines above.
            string fileName = string.Format("{0}-{1}-{2}", txtSo.Text, Config.TenDoanhNghiep, cmbDoiTuong.Text);
            try
            {
                FrmProgressBar.StartShowProgress();
                // This overload writes the title lines before the table.
                ExportToExcel.ExportDataToExcel(info, table, fileName);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                // The progress bar is closed whether or not the export succeeded.
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Template export for the marked store; same as ExportExcel with the line note added as a
        /// fifth value.
        /// </summary>
        protected override void ExportExcelForValraRel()
        {
            DataSet ds = new DataSet();
            // The marked store's template has a note column, filled as the fifth value below.
            ExportToExcel.PreparingTableForExportExcelForValraRel(ref ds);
            DataTable danhMucHangHoa = ds.Tables["DanhMucHangHoa"];
            DataTable table = ds.Tables["MauNhapHoaDon"];
            if (customGridKhoanMuc.DataSource is DataTable)
            {
                foreach (DataRow dr in (customGridKhoanMuc.DataSource as DataTable).Rows)
                {
                    // Deleted lines are skipped because reading their fields throws.
                    if (dr.RowState == DataRowState.Deleted) continue;
                    string hangHoa_Ma = "";
                    string nhomVatTu_Ma = "";
                    string hangHoa_Ten = "";
                    string ton = "";
                    string nhaXuatBan = "";
                    string donViTinh = "";
                    string tacGia = "";
                    string ghiChu = "";
                    decimal yeuCau = 0;
                    decimal canBo = 0;
                    decimal giaBia = 0;
                    decimal chietKhau = 0;
                    decimal gia = 0;
                    decimal tiLe = 0;


                    VatTuHangHoa vth = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]);
                    if (vth != null)
                    {
                        hangHoa_Ma = vth.Ma;
                        // The group code is read as in ExportExcel and throws the same way for an
                        // item without a group.
                        nhomVatTu_Ma = DanhMucNhomVatTuHangHoa.Instance.GetByID(((DoiTuong)DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]).NhomVatTuHangHoa).ID).Ma;
                        hangHoa_Ten = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]).Ten;
                        // These casts need all four cells set; an empty one throws and ends the
                        // export.
                        giaBia = (decimal)dr["Value12"];
                        yeuCau = (decimal)dr["Value1"];
                        gia = (decimal)dr["Value6"];
                        chietKhau = (decimal)dr["Value8"];
                        // The line note from the import or the grid; it stays empty when the cell
                        // holds no text.
                        if (dr["Text1"] is string)
                            ghiChu = dr["Text1"].ToString();
                        try
                        {
                            // Five values in template order: code, quantity, unit price after
                            // discount, discount, note.
                            table.Rows.Add(hangHoa_Ma, yeuCau, gia, chietKhau,ghiChu);
                        }
                        catch (Exception ex)
                        {
                            throw new Exception(ex.Message);
                        }
                    }
                    else continue;
                }
            }
            // Same file naming as the other exports.
            string fileName = string.Format("{0}-{1}-{2}", txtSo.Text, Config.TenDoanhNghiep, cmbDoiTuong.Text);
            try
            {
                FrmProgressBar.StartShowProgress();
                // Only the table is written here; this variant has no title lines.
                ExportToExcel.ExportDataToExcel(table, fileName);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Full export for the marked store. The paid amount is worked out here as list price ×
        /// (100 − discount) / 100 × quantity, e.g. 50000 at 20% × 3 = 120000, unrounded.
        /// </summary>
        protected override void ExportExcelFullInfoForValraRel()
        {
            DataTable table = new DataTable();
            // This variant always includes the paid-price column.
            table = PreparingTable(true);
            if (customGridKhoanMuc.DataSource is DataTable)
            {
                foreach (DataRow dr in (customGridKhoanMuc.DataSource as DataTable).Rows)
                {
                    // Deleted lines are skipped because reading their fields throws.
                    if (dr.RowState == DataRowState.Deleted) continue;
                    string hangHoa_Ma = "";
                    string hangHoa_Ten = "";
                    string donViTinh = "";
                    string ghiChu = "";
                    decimal banLe = 0;
                    decimal number = 0;
                    decimal thanhToan = 0;
                    decimal chietKhau = 0;
                    // Every line must hold a known item; a missing one throws on the next line and
                    // ends the export.
                    VatTuHangHoa vth = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]);
                    hangHoa_Ma = vth.Ma;
                    hangHoa_Ten = vth.Ten;
                    donViTinh = vth.DonViTinh;
                    if (dr["Value12"] is decimal)
                        banLe = (decimal)dr["Value12"];
                    if (dr["Value1"] is decimal)
                        number = (decimal)dr["Value1"];
                    if (dr["Value8"] is decimal)
                        chietKhau = (decimal)dr["Value8"];
                    // An empty discount counts as 0, so the full list price is paid; an empty
                    // quantity gives 0.
                    thanhToan = banLe * ((100 - chietKhau) / 100) * number;
                    if (dr["Text1"] is string)
                        ghiChu = dr["Text1"].ToString();
                    try
                    {
                        // The line note, not the item's note, goes into the last column.
                        table.Rows.Add(hangHoa_Ma, hangHoa_Ten, donViTinh, banLe, number, chietKhau, thanhToan, vth.NhaXuatBan, vth.TacGia, ghiChu);
                    }
                    catch (System.Data.SqlClient.SqlException sqlEx)
                    {
                        throw new CustomException(CustomException.GetSqlExceptionMessage(sqlEx));
                    }
                    catch (Exception ex)
                    {
                        if (ex is CustomException) { throw ex; }
                        else { throw new Exception(ex.Message); }
                    }
                }
            }
            // The title lines are built from the saved voucher, as in ExportExcelFullInfo.
            DoiTuongNghiepVu nhacc = DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID);
            string[] info = new string[3];
            info[0] = DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten.ToUpper();
            info[1] = string.Format("Số: {0} - Ngày: {1}", _ChungTu.So, _ChungTu.Ngay.ToVnFormat());
            info[2] = string.Format("Đối tác: {0}", nhacc.Ten);

            // Same file naming as the other exports, from the form's current values.
            string fileName = string.Format("{0}-{1}-{2}", txtSo.Text, Config.TenDoanhNghiep, cmbDoiTuong.Text);
            try
            {
                FrmProgressBar.StartShowProgress();
                // This overload writes the title lines before the table.
                ExportToExcel.ExportDataToExcel(info, table, fileName);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                // The progress bar is closed whether or not the export succeeded.
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Logs the deletion and removes the line from the database as soon as it is deleted in the
        /// grid, without waiting for Save.
        /// </summary>
        private void customGridKhoanMuc_XoaKhoanMuc(object sender, DataRow row)
        {
            try
            {
                // The deletion is logged with the form's current number and the voucher type code
                // before the row is removed.
                LogXoaKhoanMuc(row, txtSo.Text, "", DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ma);
                // The database delete happens at once, so closing the form without saving does not
                // bring the line back.
                _ChungTu.DanhSachKhoanMuc.DeleteSingleKhoanMucFromDB(row);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Each of the three menu items calls one export method.
        /// </summary>
        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            // Opens the export menu at the button's top-left corner.
            contextMenuStripExportExcel.Show(btnExportToExcel, new Point(0, 0));
        }
        /// <summary>
        /// Invoice item list with each line's own discount and purchase price.
        /// </summary>
        private void danhSáchHàngHóaTrongHóaĐơnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Errors are shown and logged here because the export methods rethrow them.
                ExportExcelFullInfo(true);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Item list using each item's default sale discount and no paid-price column.
        /// </summary>
        private void danhSáchTrongHoaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Errors are shown and logged here because the export methods rethrow them.
                ExportExcelFullInfo(false);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Exports the lines in the software's own import template.
        /// </summary>
        private void mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Errors are shown and logged here because ExportExcel rethrows them.
                ExportExcel();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			// Only managed components are released, and only when called from Dispose rather than
			// from a finalizer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// The base form releases its own controls and resources after this form's components.
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditPhieuDatHang));
            this.divider3 = new DividerPanel.Divider();
            this.btnReadFromExcelFile = new DevExpress.XtraEditors.SimpleButton();
            this.customGridKhoanMuc = new CustomControls.CustomGrid();
            this.tblPnlGeneral = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbTienTe = new CustomControls.MultiSearchDropDown();
            this.txtSo = new DevExpress.XtraEditors.TextEdit();
            this.dateNgay = new DevExpress.XtraEditors.DateEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.divider4 = new DividerPanel.Divider();
            this.divider2 = new DividerPanel.Divider();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.txtLyDo = new DevExpress.XtraEditors.TextEdit();
            this.lblDienGiai = new System.Windows.Forms.Label();
            this.divider6 = new DividerPanel.Divider();
            this.cmbDoiTuong = new CustomControls.MultiSearchDropDown();
            this.divider1 = new DividerPanel.Divider();
            this.label20 = new System.Windows.Forms.Label();
            this.txtSoTienQD = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbMaHang = new CustomControls.MultiSearchDropDown();
            this.lblThongTinTonKho = new DevExpress.XtraEditors.LabelControl();
            this.contextMenuStripExportExcel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.danhSáchTrongHoaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.danhSáchHàngHóaTrongHóaĐơnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tblPnlGeneral.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgay.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgay.Properties)).BeginInit();
            this.pnlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLyDo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoTienQD.Properties)).BeginInit();
            this.contextMenuStripExportExcel.SuspendLayout();
            this.SuspendLayout();
            // 
            // divBottom
            // 
            this.divBottom.Location = new System.Drawing.Point(-3, 508);
            this.divBottom.Size = new System.Drawing.Size(795, 15);
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Appearance.Options.UseBackColor = true;
            this.lblTitle.Appearance.Options.UseFont = true;
            this.lblTitle.Appearance.Options.UseForeColor = true;
            this.lblTitle.Appearance.Options.UseTextOptions = true;
            this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTitle.Size = new System.Drawing.Size(792, 24);
            this.lblTitle.Text = "Phiếu đặt hàng";
            // 
            // btnCreateNew
            // 
            this.btnCreateNew.Location = new System.Drawing.Point(441, 526);
            this.toolTipShortCut.SetToolTip(this.btnCreateNew, "");
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(510, 526);
            this.toolTipShortCut.SetToolTip(this.btnEdit, "");
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(579, 526);
            this.toolTipShortCut.SetToolTip(this.btnSave, "");
            // 
            // btnSaveLedger
            // 
            this.btnSaveLedger.Location = new System.Drawing.Point(648, 526);
            this.toolTipShortCut.SetToolTip(this.btnSaveLedger, "");
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(0, -25);
            this.toolTipShortCut.SetToolTip(this.btnDelete, "");
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(717, 526);
            // 
            // btnExportToExcel
            // 
            this.btnExportToExcel.Location = new System.Drawing.Point(81, 526);
            this.btnExportToExcel.Visible = true;
            this.btnExportToExcel.Click += new System.EventHandler(this.btnExportToExcel_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(12, 526);
            this.toolTipShortCut.SetToolTip(this.btnPrint, "");
            // 
            // divider3
            // 
            this.divider3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.divider3.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.divider3.DisplayText = "Chi tiết các khoản mục";
            this.divider3.Location = new System.Drawing.Point(9, 122);
            this.divider3.Name = "divider3";
            this.divider3.Size = new System.Drawing.Size(770, 19);
            this.divider3.TabIndex = 2029;
            this.divider3.TabStop = false;
            this.divider3.TextColour = System.Drawing.SystemColors.Highlight;
            this.divider3.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.divider3.TextSide = System.Windows.Forms.DockStyle.Left;
            // 
            // btnReadFromExcelFile
            // 
            this.btnReadFromExcelFile.Image = ((System.Drawing.Image)(resources.GetObject("btnReadFromExcelFile.Image")));
            this.btnReadFromExcelFile.Location = new System.Drawing.Point(407, 146);
            this.btnReadFromExcelFile.Name = "btnReadFromExcelFile";
            this.btnReadFromExcelFile.Size = new System.Drawing.Size(115, 23);
            this.btnReadFromExcelFile.TabIndex = 12;
            this.btnReadFromExcelFile.TabStop = false;
            this.btnReadFromExcelFile.Text = "Đọc từ file Excel";
            this.btnReadFromExcelFile.Click += new System.EventHandler(this.btnReadFromExcelFile_Click);
            // 
            // customGridKhoanMuc
            // 
            this.customGridKhoanMuc.AllowDuplicate = false;
            this.customGridKhoanMuc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.customGridKhoanMuc.DataSource = null;
            this.customGridKhoanMuc.DataSourceRef = null;
            this.customGridKhoanMuc.HtDataForGrid = ((System.Collections.Hashtable)(resources.GetObject("customGridKhoanMuc.HtDataForGrid")));
            this.customGridKhoanMuc.Location = new System.Drawing.Point(12, 172);
            this.customGridKhoanMuc.Name = "customGridKhoanMuc";
            this.customGridKhoanMuc.PopupHeight = 207;
            this.customGridKhoanMuc.PopupWidth = 337;
            this.customGridKhoanMuc.ShowButtonEditHangHoa = false;
            this.customGridKhoanMuc.Size = new System.Drawing.Size(768, 311);
            this.customGridKhoanMuc.TabIndex = 11;
            this.customGridKhoanMuc.RequireHideThongTinTonKho += new CustomControls.CustomGrid.RequireHideThongTinTonKhoHandler(this.customGridKhoanMuc_RequireHideThongTinTonKho);
            this.customGridKhoanMuc.RequireShowThongTinTonKho += new CustomControls.CustomGrid.OnRequireShowThongTinTonKhoHandler(this.customGridKhoanMuc_RequireShowThongTinTonKho);
            this.customGridKhoanMuc.XoaKhoanMuc += new CustomControls.CustomGrid.OnXoaKhoanMucHandler(this.customGridKhoanMuc_XoaKhoanMuc);
            // 
            // tblPnlGeneral
            // 
            this.tblPnlGeneral.ColumnCount = 2;
            this.tblPnlGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblPnlGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblPnlGeneral.Controls.Add(this.panel1, 1, 0);
            this.tblPnlGeneral.Controls.Add(this.pnlLeft, 0, 0);
            this.tblPnlGeneral.Location = new System.Drawing.Point(0, 0);
            this.tblPnlGeneral.Margin = new System.Windows.Forms.Padding(0);
            this.tblPnlGeneral.Name = "tblPnlGeneral";
            this.tblPnlGeneral.RowCount = 1;
            this.tblPnlGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblPnlGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 119F));
            this.tblPnlGeneral.Size = new System.Drawing.Size(792, 119);
            this.tblPnlGeneral.TabIndex = 0;
            this.tblPnlGeneral.TabStop = true;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.cmbTienTe);
            this.panel1.Controls.Add(this.txtSo);
            this.panel1.Controls.Add(this.dateNgay);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.divider4);
            this.panel1.Controls.Add(this.divider2);
            this.panel1.Location = new System.Drawing.Point(396, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(396, 119);
            this.panel1.TabIndex = 2;
            // 
            // cmbTienTe
            // 
            this.cmbTienTe.DataSource = null;
            this.cmbTienTe.DataSourceRef = null;
            this.cmbTienTe.DisplayColumn = null;
            this.cmbTienTe.EditValue = null;
            this.cmbTienTe.Location = new System.Drawing.Point(72, 93);
            this.cmbTienTe.Name = "cmbTienTe";
            this.cmbTienTe.PopupHeight = 293;
            this.cmbTienTe.PopupWidth = 328;
            this.cmbTienTe.SearchWithNumber = true;
            this.cmbTienTe.ShouldSkipChangingEnterToTab = false;
            this.cmbTienTe.ShowAddButton = false;
            this.cmbTienTe.Size = new System.Drawing.Size(124, 20);
            this.cmbTienTe.SortColumn = "";
            this.cmbTienTe.TabIndex = 9;
            this.cmbTienTe.ValueColumn = null;
            // 
            // txtSo
            // 
            this.txtSo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSo.EnterMoveNextControl = true;
            this.txtSo.Location = new System.Drawing.Point(228, 42);
            this.txtSo.Name = "txtSo";
            this.txtSo.Size = new System.Drawing.Size(155, 20);
            this.txtSo.TabIndex = 8;
            // 
            // dateNgay
            // 
            this.dateNgay.EditValue = null;
            this.dateNgay.EnterMoveNextControl = true;
            this.dateNgay.Location = new System.Drawing.Point(72, 42);
            this.dateNgay.Name = "dateNgay";
            this.dateNgay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateNgay.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.dateNgay.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateNgay.Size = new System.Drawing.Size(124, 20);
            this.dateNgay.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(200, 45);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(19, 13);
            this.label5.TabIndex = 2013;
            this.label5.Text = "Số";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(36, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 13);
            this.label2.TabIndex = 2012;
            this.label2.Text = "Ngày";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(28, 96);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 128;
            this.label1.Text = "Tiền tệ";
            // 
            // divider4
            // 
            this.divider4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.divider4.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.divider4.DisplayText = "Tiền tệ";
            this.divider4.Location = new System.Drawing.Point(10, 68);
            this.divider4.Name = "divider4";
            this.divider4.Size = new System.Drawing.Size(373, 19);
            this.divider4.TabIndex = 1000;
            this.divider4.TabStop = false;
            this.divider4.TextColour = System.Drawing.SystemColors.Highlight;
            this.divider4.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.divider4.TextSide = System.Windows.Forms.DockStyle.Left;
            // 
            // divider2
            // 
            this.divider2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.divider2.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.divider2.DisplayText = "Chứng từ";
            this.divider2.Location = new System.Drawing.Point(11, 3);
            this.divider2.Name = "divider2";
            this.divider2.Size = new System.Drawing.Size(373, 19);
            this.divider2.TabIndex = 1000;
            this.divider2.TabStop = false;
            this.divider2.TextColour = System.Drawing.SystemColors.Highlight;
            this.divider2.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.divider2.TextSide = System.Windows.Forms.DockStyle.Left;
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.txtLyDo);
            this.pnlLeft.Controls.Add(this.lblDienGiai);
            this.pnlLeft.Controls.Add(this.divider6);
            this.pnlLeft.Controls.Add(this.cmbDoiTuong);
            this.pnlLeft.Controls.Add(this.divider1);
            this.pnlLeft.Controls.Add(this.label20);
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(396, 119);
            this.pnlLeft.TabIndex = 1;
            this.pnlLeft.TabStop = true;
            // 
            // txtLyDo
            // 
            this.txtLyDo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLyDo.EnterMoveNextControl = true;
            this.txtLyDo.Location = new System.Drawing.Point(128, 92);
            this.txtLyDo.Name = "txtLyDo";
            this.txtLyDo.Size = new System.Drawing.Size(257, 20);
            this.txtLyDo.TabIndex = 1004;
            // 
            // lblDienGiai
            // 
            this.lblDienGiai.AutoSize = true;
            this.lblDienGiai.Location = new System.Drawing.Point(49, 96);
            this.lblDienGiai.Name = "lblDienGiai";
            this.lblDienGiai.Size = new System.Drawing.Size(47, 13);
            this.lblDienGiai.TabIndex = 1003;
            this.lblDienGiai.Text = "Diễn giải";
            // 
            // divider6
            // 
            this.divider6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.divider6.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.divider6.DisplayText = "Kho";
            this.divider6.Location = new System.Drawing.Point(11, 68);
            this.divider6.Name = "divider6";
            this.divider6.Size = new System.Drawing.Size(373, 19);
            this.divider6.TabIndex = 1002;
            this.divider6.TabStop = false;
            this.divider6.TextColour = System.Drawing.SystemColors.Highlight;
            this.divider6.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.divider6.TextSide = System.Windows.Forms.DockStyle.Left;
            // 
            // cmbDoiTuong
            // 
            this.cmbDoiTuong.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbDoiTuong.DataSource = null;
            this.cmbDoiTuong.DataSourceRef = null;
            this.cmbDoiTuong.DisplayColumn = null;
            this.cmbDoiTuong.EditValue = null;
            this.cmbDoiTuong.Location = new System.Drawing.Point(128, 42);
            this.cmbDoiTuong.Name = "cmbDoiTuong";
            this.cmbDoiTuong.PopupHeight = 293;
            this.cmbDoiTuong.PopupWidth = 328;
            this.cmbDoiTuong.SearchWithNumber = true;
            this.cmbDoiTuong.ShouldSkipChangingEnterToTab = false;
            this.cmbDoiTuong.ShowAddButton = false;
            this.cmbDoiTuong.Size = new System.Drawing.Size(256, 20);
            this.cmbDoiTuong.SortColumn = "";
            this.cmbDoiTuong.TabIndex = 2;
            this.cmbDoiTuong.ValueColumn = null;
            // 
            // divider1
            // 
            this.divider1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.divider1.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.divider1.DisplayText = "Nhà cung cấp";
            this.divider1.Location = new System.Drawing.Point(12, 3);
            this.divider1.Name = "divider1";
            this.divider1.Size = new System.Drawing.Size(373, 19);
            this.divider1.TabIndex = 1000;
            this.divider1.TabStop = false;
            this.divider1.TextColour = System.Drawing.SystemColors.Highlight;
            this.divider1.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.divider1.TextSide = System.Windows.Forms.DockStyle.Left;
            // 
            // label20
            // 
            this.label20.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(49, 45);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(72, 13);
            this.label20.TabIndex = 125;
            this.label20.Text = "Nhà cung cấp";
            // 
            // txtSoTienQD
            // 
            this.txtSoTienQD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSoTienQD.EnterMoveNextControl = true;
            this.txtSoTienQD.Location = new System.Drawing.Point(647, 489);
            this.txtSoTienQD.Name = "txtSoTienQD";
            this.txtSoTienQD.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtSoTienQD.Properties.Mask.EditMask = "n";
            this.txtSoTienQD.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtSoTienQD.Size = new System.Drawing.Size(132, 20);
            this.txtSoTienQD.TabIndex = 2033;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(561, 491);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 13);
            this.label3.TabIndex = 2032;
            this.label3.Text = "Tổng số tiền";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(49, 150);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(71, 13);
            this.label9.TabIndex = 2093;
            this.label9.Text = "Hàng (Alt+H)";
            // 
            // cmbMaHang
            // 
            this.cmbMaHang.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.cmbMaHang.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.cmbMaHang.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.cmbMaHang.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.cmbMaHang.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.cmbMaHang.Appearance.Options.UseBackColor = true;
            this.cmbMaHang.Appearance.Options.UseBorderColor = true;
            this.cmbMaHang.Appearance.Options.UseFont = true;
            this.cmbMaHang.Appearance.Options.UseForeColor = true;
            this.cmbMaHang.DataSource = null;
            this.cmbMaHang.DataSourceRef = null;
            this.cmbMaHang.DisplayColumn = null;
            this.cmbMaHang.EditValue = null;
            this.cmbMaHang.Location = new System.Drawing.Point(128, 147);
            this.cmbMaHang.Name = "cmbMaHang";
            this.cmbMaHang.PopupHeight = 293;
            this.cmbMaHang.PopupWidth = 328;
            this.cmbMaHang.SearchWithNumber = false;
            this.cmbMaHang.ShouldSkipChangingEnterToTab = true;
            this.cmbMaHang.ShowAddButton = false;
            this.cmbMaHang.Size = new System.Drawing.Size(256, 20);
            this.cmbMaHang.SortColumn = "";
            this.cmbMaHang.TabIndex = 2092;
            this.cmbMaHang.ValueColumn = null;
            this.cmbMaHang.RequireHideThongTinTonKho += new CustomControls.MultiSearchDropDown.RequireHideThongTinTonKhoHandler(this.cmbMaHang_RequireHideThongTinTonKho);
            this.cmbMaHang.RequireShowThongTinTonKho += new CustomControls.MultiSearchDropDown.OnRequireShowThongTinTonKhoHandler(this.cmbMaHang_RequireShowThongTinTonKho);
            this.cmbMaHang.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbMaHang_KeyPress);
            // 
            // lblThongTinTonKho
            // 
            this.lblThongTinTonKho.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblThongTinTonKho.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblThongTinTonKho.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.lblThongTinTonKho.Appearance.Options.UseBackColor = true;
            this.lblThongTinTonKho.Appearance.Options.UseFont = true;
            this.lblThongTinTonKho.Appearance.Options.UseForeColor = true;
            this.lblThongTinTonKho.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this.lblThongTinTonKho.Location = new System.Drawing.Point(528, 153);
            this.lblThongTinTonKho.Name = "lblThongTinTonKho";
            this.lblThongTinTonKho.Size = new System.Drawing.Size(84, 13);
            this.lblThongTinTonKho.TabIndex = 2100;
            this.lblThongTinTonKho.Text = "Thông tin tồn kho";
            this.lblThongTinTonKho.Visible = false;
            // 
            // contextMenuStripExportExcel
            // 
            this.contextMenuStripExportExcel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.danhSáchHàngHóaTrongHóaĐơnToolStripMenuItem,
            this.danhSáchTrongHoaToolStripMenuItem,
            this.mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem});
            this.contextMenuStripExportExcel.Name = "contextMenuStripExportExcel";
            this.contextMenuStripExportExcel.Size = new System.Drawing.Size(244, 92);
            // 
            // danhSáchTrongHoaToolStripMenuItem
            // 
            this.danhSáchTrongHoaToolStripMenuItem.Name = "danhSáchTrongHoaToolStripMenuItem";
            this.danhSáchTrongHoaToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.danhSáchTrongHoaToolStripMenuItem.Text = "Danh sách hàng hóa CK tiền mặt";
            this.danhSáchTrongHoaToolStripMenuItem.Click += new System.EventHandler(this.danhSáchTrongHoaToolStripMenuItem_Click);
            // 
            // mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem
            // 
            this.mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem.Name = "mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem";
            this.mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem.Text = "Mẫu nhập excel của phần mềm";
            this.mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem.Click += new System.EventHandler(this.mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem_Click);
            // 
            // danhSáchHàngHóaTrongHóaĐơnToolStripMenuItem
            // 
            this.danhSáchHàngHóaTrongHóaĐơnToolStripMenuItem.Name = "danhSáchHàngHóaTrongHóaĐơnToolStripMenuItem";
            this.danhSáchHàngHóaTrongHóaĐơnToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.danhSáchHàngHóaTrongHóaĐơnToolStripMenuItem.Text = "Danh sách hàng hóa trong hóa đơn";
            this.danhSáchHàngHóaTrongHóaĐơnToolStripMenuItem.Click += new System.EventHandler(this.danhSáchHàngHóaTrongHóaĐơnToolStripMenuItem_Click);
            // 
            // FrmEditPhieuDatHang
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(this.lblThongTinTonKho);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cmbMaHang);
            this.Controls.Add(this.txtSoTienQD);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnReadFromExcelFile);
            this.Controls.Add(this.customGridKhoanMuc);
            this.Controls.Add(this.divider3);
            this.Controls.Add(this.tblPnlGeneral);
            this.Name = "FrmEditPhieuDatHang";
            this.Load += new System.EventHandler(this.FrmEditPhieuDatHang_Load);
            this.Controls.SetChildIndex(this.chkNoiBo, 0);
            this.Controls.SetChildIndex(this.btnExportToExcel, 0);
            this.Controls.SetChildIndex(this.tblPnlGeneral, 0);
            this.Controls.SetChildIndex(this.divider3, 0);
            this.Controls.SetChildIndex(this.customGridKhoanMuc, 0);
            this.Controls.SetChildIndex(this.btnReadFromExcelFile, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.btnSaveLedger, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnEdit, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.btnCreateNew, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.divBottom, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.txtSoTienQD, 0);
            this.Controls.SetChildIndex(this.cmbMaHang, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.lblThongTinTonKho, 0);
            this.tblPnlGeneral.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgay.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgay.Properties)).EndInit();
            this.pnlLeft.ResumeLayout(false);
            this.pnlLeft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLyDo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoTienQD.Properties)).EndInit();
            this.contextMenuStripExportExcel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
    }
}
