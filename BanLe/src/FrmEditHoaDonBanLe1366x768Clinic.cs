/*
 * Edits one retail invoice document (a ChungTu of type "HoaDonBanLe") and the single stock-issue
 * document ("PhieuXuatKho") it owns in DanhSachChungTuPhuThuoc[0]; that dependent document's line
 * table is what customGridKhoanMuc shows and edits. Load either builds a fresh pair through Reset
 * or binds an existing pair in the Saved state, Edit reopens a saved pair for change, and Save
 * copies header values from the controls onto both documents before inserting or updating them.
 * Edits to the line table fire DataTable_ColumnChanged, which derives price, amount and cost
 * columns and checks stock when Config forbids negative stock. Its verdicts reach Save through
 * _AllowSave and reach DataTable_RowChanged through _DetectedHangTonAm. Stock and cost figures
 * come from TonKho and DanhMucVatTuHangHoa queries, each opened on a new connection.
 */
using System;
using System.Data;
using System.Collections;
using System.Threading;
using System.Windows.Forms;
using System.Data.SqlClient;
using GeneralLibs;
using Vouchers;
using Lists;
using KhuyenMai;
using BasicForms;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe1366x768Clinic : FrmBase
    {
        SqlConnection con;
        SqlCommand cmd;
        /// <summary>
        /// Document list filtered to type HoaDonBanLe, loaded by both constructors; Load and Reset
        /// call its CreateNew to get a blank header document.
        /// </summary>
        private DanhSachChungTu _DanhSachChungTu;
        /// <summary>
        /// Header document on screen. The line items live in its first dependent document, not in
        /// its own DanhSachKhoanMuc, and Reset replaces the whole object.
        /// </summary>
        private ChungTu _ChungTu;
        /// <summary>
        /// CreatingNew and Modifying mean unsaved edits: Save picks InsertAndGhiSo or
        /// UpdateAndGhiSo from it, F12 prints only outside those two states, and FormClosing asks
        /// before discarding them.
        /// </summary>
        private EditState _EditState;
        private DevExpress.XtraEditors.LabelControl lblTenCuaHang;
        private TableLayoutPanel tableLayoutPanel2;
        private Panel panel3;
        private Label label5;
        private Label label7;
        private DividerPanel.Divider divider2;
        private Panel panel4;
        private CustomControls.MultiSearchDropDown multiSearchDropDown1;
        private DividerPanel.Divider divider3;
        private Label label1;
        private Label label2;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.LabelControl lblNguoiBan;
        private CustomControls.CustomGrid customGridKhoanMuc;
        private CustomControls.MultiSearchDropDown cmbMaHang;
        private Label label6;
        private DevExpress.XtraEditors.TextEdit txtSo;
        private DevExpress.XtraEditors.DateEdit dateNgay;
        private Label label3;
        private Label label4;
        protected DevExpress.XtraEditors.SimpleButton btnPrint;
        protected DevExpress.XtraEditors.SimpleButton btnSaveAndPrint;
        protected DevExpress.XtraEditors.SimpleButton btnSave;
        protected DevExpress.XtraEditors.SimpleButton btnCreateNew;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        protected DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lblTenMay;
        private CustomControls.MultiSearchDropDown cmbKho;
        private Label label14;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DividerPanel.Divider divider1;
        private System.Windows.Forms.Timer timer;
        private DevExpress.XtraEditors.LabelControl lblThongTinTonKho;
        protected DevExpress.XtraEditors.SimpleButton btnEdit;
        private DevExpress.XtraEditors.SimpleButton btnReload;
        private CustomControls.MultiSearchDropDown cmbSoHoSokhamBenh;
        private Label label20;
        private CustomControls.MultiSearchDropDown cmbBenhNhan;
        private Label label22;
        public event OnVoucherChanged VoucherChanged;
        public event OnRequestAddNew RequestAddNew;
        public delegate void OnVoucherChanged(ChungTu chungTu);
        public delegate void OnRequestAddNew();
        private delegate void ReloadVatTuHangHoaCallBack(FrmProgressBar form);

        public DanhSachChungTu DanhSachChungTu
        {
            get { return _DanhSachChungTu; }
            set { _DanhSachChungTu = value; }
        }
        public ChungTu ChungTu
        {
            get { return _ChungTu; }
            set { _ChungTu = value; }
        }
        public EditState EditState
        {
            get { return _EditState; }
            set { _EditState = value; }
        }
        /// <summary>
        /// Null whenever the grid is bound to something other than a DataTable, for example before
        /// Load has bound the line table.
        /// </summary>
        private DataTable _GridDataSouce
        {
            get
            {
                if (customGridKhoanMuc.DataSource is DataTable)
                    return customGridKhoanMuc.DataSource as DataTable;
                else
                    return null;
            }
        }
        /// <summary>
        /// One-shot veto set to false by the Value1 case of DataTable_ColumnChanged when a quantity
        /// exceeds stock. Save consumes it: it resets the flag to true, refocuses cmbMaHang and
        /// returns false, so a second Save attempt goes ahead.
        /// </summary>
        bool _AllowSave = true;
        /// <summary>
        /// Lets the item-picking branch of DataTable_ColumnChanged, which has just shown a shortage
        /// message, stop the Value1 branch from showing the same message again; the Value1 branch
        /// turns it back to true after checking it.
        /// </summary>
        bool _AllowShowMessageXuatHangAm = true;
        /// <summary>
        /// Row flagged by DataTable_ColumnChanged when an item was picked with no warehouse chosen
        /// or with no stock; DataTable_RowChanged removes that row from the grid table and clears
        /// the field.
        /// </summary>
        DataRow _DetectedHangTonAm = null;

        ChuongTrinhKhuyenMai _ActiveChuongTrinhKhuyenMai = null;

        /// <summary>
        /// Leaves _ChungTu null, so Load takes its create-new branch. Any failure is shown and
        /// logged rather than thrown, so the form can still open with the list or the connection
        /// unset.
        /// </summary>
        public FrmEditHoaDonBanLe1366x768Clinic()
        {
            try
            {
                InitializeComponent();
                DieuKienTimKiemChungTu c = new DieuKienTimKiemChungTu();
                c.LoaiChungTu = DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe");
                _DanhSachChungTu = new DanhSachChungTu();
                _DanhSachChungTu.LoadFromDB(c.BuildSqlStatement(1000000, 1));
                con = new SqlConnection(LocalSettings.ConnectString);
                cmd = con.CreateCommand();
            }
            catch (Exception exc) { FrmExceptionNotifier.ShowAndLog(exc); }
        }
        /// <summary>
        /// Keeps the given document; Load shows it as saved when its ChungTuID is not Guid.Empty
        /// and otherwise treats the form as new, replacing it.
        /// </summary>
        public FrmEditHoaDonBanLe1366x768Clinic(ChungTu chungTu)
        {
            try
            {
                InitializeComponent();
                _ChungTu = chungTu;
                
                DieuKienTimKiemChungTu c = new DieuKienTimKiemChungTu();
                c.LoaiChungTu = DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe");
                _DanhSachChungTu = new DanhSachChungTu();
                _DanhSachChungTu.LoadFromDB(c.BuildSqlStatement(1000000, 1));
                con = new SqlConnection(LocalSettings.ConnectString);
                cmd = con.CreateCommand();
            }
            catch (Exception exc) { FrmExceptionNotifier.ShowAndLog(exc); }
        }

        /// <summary>
        /// Order matters: all lookup combos and the grid's item popup are filled before the
        /// document is bound, because the saved branch assigns IDs to cmbKho, cmbBenhNhan and
        /// cmbSoHoSokhamBenh, which need their data sources to resolve them.
        /// </summary>
        private void FrmEditHoaDonBanLe1366x768_Load(object sender, EventArgs e)
        {

            // Skips database access while the form is hosted by the Visual Studio designer.
            if (DesignMode == true) return;

            try
            {
                FrmProgressBar.StartShowProgress();

                lblTenCuaHang.Text = string.Format("{0}, {1}", LocalSettings.HeThong.TenCuaHang, LocalSettings.HeThong.DiaChi);

                // Init cmbBenhNhan
                cmbBenhNhan.DataSource = DanhMucBenhNhan.GetAll().DataView;
                cmbBenhNhan.DisplayColumn = "Ten";
                cmbBenhNhan.ValueColumn = "ID";
                cmbBenhNhan.PopupWidth = 500;
                cmbBenhNhan.AddVisibleColumn("Ma", "Mã", 110, 1);
                cmbBenhNhan.AddVisibleColumn("Ten", "Tên", 130, 2);
                cmbBenhNhan.AddVisibleColumn("DienThoai", "Điện thoại", 110, 3);
                cmbBenhNhan.AddVisibleColumn("SoCMND", "Số CMND", 150, 4);


                // Builds one list from two tables: rows from Clinic_HoSoKhamBenh carry their ID in
                // HoSoKhamBenhID and NULL in PhieuCanLamSangID, rows from Clinic_PhieuCanLamSang
                // the other way round. Only IDs referenced from Clinic_KhoanMucHoSoKhamBenh are
                // listed. Because ValueColumn is "ID", the selected value is the ID from whichever
                // table supplied the row.
                string sql = "SELECT ID, ID HoSoKhamBenhID, NULL PhieuCanLamSangID, Ma, Ngay FROM Clinic_HoSoKhamBenh WHERE ID IN (SELECT HoSoKhamBenhID FROM Clinic_KhoanMucHoSoKhamBenh) \n" +
                                "UNION ALL\n" +
                                "SELECT ID, NULL, ID, Ma, Ngay FROM Clinic_PhieuCanLamSang WHERE ID IN (SELECT PhieuCanLamSangID FROM Clinic_KhoanMucHoSoKhamBenh) \n";
                cmbSoHoSokhamBenh.DataSource = GeneralLibs.CommonLib.GetDataBySql(sql).DefaultView;
                cmbSoHoSokhamBenh.DisplayColumn = "Ma";
                cmbSoHoSokhamBenh.ValueColumn = "ID";
                cmbSoHoSokhamBenh.AddVisibleColumn("Ma", "Mã", 200, 1);
                cmbSoHoSokhamBenh.AddVisibleColumn("Ngay", "Ngay", 320, 2);

                cmbKho.DataSource = DanhMucKho.Instance.DataView;
                cmbKho.DisplayColumn = "Ten";
                cmbKho.ValueColumn = "ID";
                cmbKho.AddVisibleColumn("Ma", "Mã");
                cmbKho.AddVisibleColumn("Ten", "Tên");

                // Both the cmbMaHang search list and the grid's item popup are limited to items in
                // the group whose code is "THUOC"; an item outside it cannot be picked from either
                // list.
                NhomVatTuHangHoa nhomThuocTan = DanhMucNhomVatTuHangHoa.Instance.GetByMa("THUOC");

                cmbMaHang.DataSource = DanhMucVatTuHangHoa.GetHangHoaTheoNhomHang(nhomThuocTan.ID).DataView;
                cmbMaHang.PopupWidth = 550;
                cmbMaHang.PopupHeight = 297;
                cmbMaHang.DisplayColumn = "Ma";
                cmbMaHang.ValueColumn = "ID";
                cmbMaHang.AddVisibleColumn("Ma", "Mã", 120, 1);
                cmbMaHang.AddVisibleColumn("Ten", "Tên", 150, 2);
                cmbMaHang.AddVisibleColumn("GiaBia", "Giá bán", 35,4);
                cmbMaHang.AddVisibleColumn("HoatChat", "Hoạt chất", 150, 3);

                // Number search in the item combo follows the Config setting; any value other than
                // DuocPhep turns it off.
                if (Config.SuDungSearchWithNumberChoCombo == SuDungSearchWithNumberChoCombo.DuocPhep) cmbMaHang.SearchWithNumber = true;
                else cmbMaHang.SearchWithNumber = false;
                CustomControls.DataForGrid data = null;

                data = new CustomControls.DataForGrid();
                customGridKhoanMuc.PopupHeight = 297;
                customGridKhoanMuc.PopupWidth = 550;

                data.DataSource = DanhMucVatTuHangHoa.GetHangHoaTheoNhomHang(nhomThuocTan.ID).DataView;
                data.AddVisibleColumn("Ma", "Mã", 100, 1);
                data.AddVisibleColumn("Ten", "Tên", 150, 2);
                data.AddVisibleColumn("HoatChat", "Hoạt chất", 150, 3);
                data.AddVisibleColumn("GiaBia", "Giá bán", 35, 4);
                data.DisplayColumn = "Ma";
                data.ValueColumn = "ID";
                // HtDataForGrid arrives filled from the form's resources in InitializeComponent.
                // It is cleared when the key is already present, because Hashtable.Add throws
                // ArgumentException on a duplicate key.
                if (customGridKhoanMuc.HtDataForGrid.ContainsKey("VatTuHangHoa1ID")) customGridKhoanMuc.HtDataForGrid.Clear();

                customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", data);

                // A null document or one with an empty ChungTuID means nothing is stored yet, so a
                // new pair is built.
                if (_ChungTu == null || _ChungTu.ChungTuID == Guid.Empty)
                {


                    lblNguoiBan.Text = CustomSecurity.User.CurUser.FullName;
                    MayTinh may = DanhMucMayTinh.Instance.GetByHardwareID(LocalSettings.HeThong.HardwareID);

                    if (may != null) lblTenMay.Text = may.Ten;

                    // A first pair is built and bound here; Reset(true) below then builds a fresh
                    // pair again, generates the invoice number, sets the date and switches to
                    // CreatingNew.
                    _ChungTu = _DanhSachChungTu.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe"));
                    _ChungTu.LoadDanhSachChungTuPhuThuoc();

                    ChungTu chungTuPhuThuoc = _ChungTu.DanhSachChungTuPhuThuoc.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho"));
                    chungTuPhuThuoc.LoadKhoanMuc();
                    customGridKhoanMuc.DataSource = chungTuPhuThuoc.DanhSachKhoanMuc.DataTable;
                    customGridKhoanMuc.FormatColumns(Config.GiaoDienChungTu.Filter(_ChungTu.LoaiChungTuID));

                    cmbMaHang.EditValue = null;

                    // Restores the warehouse remembered by cmbKho_EditValueChanged from an earlier
                    // session, so Reset can number the stock-issue document with that warehouse's
                    // code.
                    if (LocalSettings.HeThong.KhoID != Guid.Empty) cmbKho.EditValue = LocalSettings.HeThong.KhoID;

                    Reset(true);
                }
                else
                {
                    // A stored user is shown by full name; with an empty UserID the label keeps
                    // its designer text.
                    if (_ChungTu.UserID != Guid.Empty)
                        lblNguoiBan.Text = CustomSecurity.UserList.Instance.GetByID(_ChungTu.UserID).FullName;

                    // The machine shown comes from the first two characters of So when
                    // CommonLib.StartWithSoMay accepts that number, otherwise from this computer's
                    // hardware ID; GetByOrderNumber then maps the number to a machine name.
                    string soMay = "";
                    if (CommonLib.StartWithSoMay(_ChungTu.So))
                    {
                        soMay = _ChungTu.So.Substring(0, 2);
                    }
                    else
                    {
                        MayTinh mayNay = DanhMucMayTinh.Instance.GetByHardwareID(LocalSettings.HeThong.HardwareID);
                        if (mayNay != null) soMay = mayNay.GetSoMay();
                    }

                    MayTinh may2 = DanhMucMayTinh.Instance.GetByOrderNumber(soMay);
                    if (may2 != null) lblTenMay.Text = may2.Ten;

                    cmbKho.EditValue = _ChungTu.Kho1ID;
                    // Only the date part is kept, so the dd/MM/yyyy HH:mm display shows 00:00 for
                    // a reopened invoice.
                    dateNgay.EditValue = _ChungTu.Ngay.Date;
                    cmbMaHang.EditValue = null;

                    // Patient and record combos are filled only when the stored IDs are set; empty
                    // IDs leave the combos cleared.
                    if (_ChungTu.Clinic_BenhNhanNopTienID != Guid.Empty) cmbBenhNhan.EditValue = _ChungTu.Clinic_BenhNhanNopTienID;
                    if (_ChungTu.Clinic_HoSoKhamBenhID != Guid.Empty) cmbSoHoSokhamBenh.EditValue = _ChungTu.Clinic_HoSoKhamBenhID;

                    SetEditState(EditState.Saved);

                    txtSo.EditValue = _ChungTu.So;


                    // The first dependent document is taken as the stock issue and its line table
                    // is bound. No DataTable event handlers are attached here, so grid edits
                    // recalculate nothing until Edit attaches them.
                    _ChungTu.LoadDanhSachChungTuPhuThuoc();
                    ChungTu chungTuPhuThuoc = _ChungTu.DanhSachChungTuPhuThuoc.GetFirstRow();
                    chungTuPhuThuoc.LoadKhoanMuc();
                    customGridKhoanMuc.DataSource = chungTuPhuThuoc.DanhSachKhoanMuc.DataTable;
                    customGridKhoanMuc.FormatColumns(Config.GiaoDienChungTu.Filter(_ChungTu.LoaiChungTuID));
                }

                SetNumberDisplayFormat();

                FrmProgressBar.FinishShowProgress();

                // The designer enables the timer at 360000 ms; the interval is set to 300000 ms
                // here, that is 5 minutes, and each tick reloads the item catalogue in the
                // background.
                timer.Start();
                timer.Interval = 300000;

                // Only a stored document reaches this step, because Reset leaves new ones in
                // CreatingNew.
                if (_EditState == EditState.Saved || _EditState == EditState.Undefined)
                {
                    CommonLib.UpdateHoaDonLechTienThread(this);
                    FillTongCong();
                }
            }
            catch (Exception exc) { FrmExceptionNotifier.ShowAndLog(exc); }

        }

        /// <summary>
        /// Single point for switching states: it stores the state, hands it to FrmBase, then sets
        /// the buttons, so save and print are never enabled together.
        /// </summary>
        protected void SetEditState(EditState editState)
        {
            try
            {
                _EditState = editState;
                base.SetEditState(EditState);

                switch (editState)
                {
                    case EditState.CreatingNew:
                    case EditState.Modifying:
                        btnSave.Enabled = true;
                        btnSaveAndPrint.Enabled = true;
                        btnPrint.Enabled = false;
                        // The date is locked while editing when Config forbids changing invoice
                        // dates; the Saved and Undefined cases leave ReadOnly as it is.
                        if (Config.DuocPhepSuaNgayHoaDon == DuocPhepSuaNgayHoaDonHayKhong.KhongDuocPhep) dateNgay.Properties.ReadOnly = true;
                        break;
                    case EditState.Saved:
                    case EditState.Undefined:
                        btnSave.Enabled = false;
                        btnSaveAndPrint.Enabled = false;
                        btnPrint.Enabled = true;
                        break;
                    default:
                        break;
                }
            }
            catch (SqlException exc)
            {
                // Standard error funnel used throughout: a SqlException becomes a CustomException
                // with a readable message, a CustomException passes through, and anything else is
                // rethrown as a plain Exception carrying only its message.
                throw new CustomException(CustomException.GetSqlExceptionMessage(exc));
            }
            catch (Exception exc)
            {
                if (exc is CustomException) throw exc;
                else throw new Exception(exc.Message);
            }
        }
        /// <summary>
        /// Applies FrmBase's number formats to the line grid and turns off the grid's own add-row
        /// behaviour, so new lines come from cmbMaHang_KeyPress and ReadFromExcel.
        /// </summary>
        protected void SetNumberDisplayFormat()
        {
            try
            {
                FormatNumberInGridView(customGridKhoanMuc.gridViewKhoanMuc);
                customGridKhoanMuc.gridViewKhoanMuc.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            }
            catch (SqlException exc)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exc));
            }
            catch (Exception exc)
            {
                if (exc is CustomException) throw exc;
                else throw new Exception(exc.Message);
            }
        }

        /// <summary>
        /// Form-wide shortcuts: returning true consumes the key, while F3, keys not listed and any
        /// key whose action threw fall through to base.ProcessCmdKey. Errors are shown and logged
        /// here.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                switch (keyData)
                {

                    // Unlike btnCreateNew, which calls Reset(true), F2 keeps the number already in
                    // txtSo.
                    case Keys.F2:
                        // btnCreateNew
                        Reset(false);
                        return true;
                    case Keys.F3:
                        
                        break;
                    case Keys.F4:
                        // btnSave
                        Save();
                        return true;
                    // The timer is stopped around the manual reload so a tick cannot start a
                    // second reload at the same time; btnReload_Click returns as soon as its
                    // thread starts, so the progress window closes before loading ends.
                    case Keys.F5:
                        timer.Enabled = false;

                        FrmProgressBar.StartShowProgress("Đang cập nhật lại danh mục");
                        btnReload_Click(null, null);

                        FrmProgressBar.FinishShowProgress();

                        timer.Enabled = true;
                        timer.Start();
                        return true;
                    
                    case Keys.F8:
                        // btnSaveAndPrint
                        SaveAndPrint();
                        return true;
                    // F12 goes through PrintChungTu, while btnPrint goes through
                    // PrintQuaCrystalReport; neither prints during CreatingNew or Modifying.
                    case Keys.F12:
                        // btnPrint
                        if (_EditState == EditState.Undefined || _EditState == EditState.Saved)
                        {
                            Print();
                        }
                        return true;
                    // F7 jumps to the item search box, as label6 states.
                    case Keys.F7:
                        cmbMaHang.Focus();
                        return true;
                    // Ctrl+Alt+Shift+E imports line items from an Excel sheet.
                    case Keys.Control | Keys.Alt | Keys.Shift | Keys.E:
                        ReadFromExcel();
                        return true;
                    // F11 lowers by one the quantity of the item whose code is in cmbMaHang.
                    case Keys.F11:
                        TruSoLuongBangPhimTat();
                        return true;
                }

            }
            catch (Exception exc) { FrmExceptionNotifier.ShowAndLog(exc); }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Imports the active sheet of a chosen workbook through Excel interop. Row 1 is a header;
        /// from row 2 on, column 2 holds the item code, column 3 the quantity (Value1), column 4
        /// Value4 and column 5 Value8. Lines are appended to the stock-issue table bound to the
        /// grid, and codes missing from the catalogue are listed in one message at the end.
        /// </summary>
        private void ReadFromExcel()
        {
            try
            {

                using (OpenFileDialog ofd = new OpenFileDialog())
                {
                    ofd.Filter = "Excel file|*.xlsx;*.xls";

                    if (ofd.ShowDialog() == DialogResult.OK)
                    {
                        FrmProgressBar.StartShowProgress();
                        string filePath = ofd.FileName;
                        // A new Excel process is started for each import; the inner finally closes
                        // the workbook without saving and quits the process, even when reading
                        // fails.
                        Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.Application();

                        Microsoft.Office.Interop.Excel.Workbook openedWorkBook = null;
                        try
                        {
                        // Opened read-only (third argument), so the import cannot change the
                        // source file.
                        openedWorkBook = excelApp.Workbooks.Open(filePath, 0, true, 5,
                                "", "", true, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);
                        Microsoft.Office.Interop.Excel.Worksheet activeWorkSheet = (Microsoft.Office.Interop.Excel.Worksheet)openedWorkBook.ActiveSheet;

                        Microsoft.Office.Interop.Excel.Range range = activeWorkSheet.UsedRange;
                        // A sheet whose used range has fewer than 4 columns is skipped with no
                        // message. Column 5 is still read when only 4 are used; it then yields 0.
                        if (range.Columns.Count >= 4)
                        {
                            Hashtable hashtable = new Hashtable();

                            for (int i = 2; i <= range.Rows.Count; i++)
                            {
                                try
                                {
                                    string maVatTu = "";
                                    decimal soLuong = 0;
                                    decimal soLuongTrenToa = 0;
                                    decimal sang = 0;
                                    VatTuHangHoa vatTu = null;
                                    // Each cell is read in its own try, so a blank or non-numeric
                                    // cell leaves its default ("" or 0) instead of aborting the
                                    // row. For example, an empty quantity cell has a null Value2,
                                    // ToString throws, and soLuong stays 0.
                                    try {maVatTu = (range.Cells[i, 2] as Microsoft.Office.Interop.Excel.Range).Text.ToString().Trim();} catch (Exception) { }
                                    try { soLuong = Convert.ToDecimal((range.Cells[i, 3] as Microsoft.Office.Interop.Excel.Range).Value2.ToString().Trim()); }
                                    catch (Exception) { }
                                    try { soLuongTrenToa = decimal.Parse((range.Cells[i, 4] as Microsoft.Office.Interop.Excel.Range).Value2.ToString().Trim()); }
                                    catch (Exception) { }
                                    try { sang = decimal.Parse((range.Cells[i, 5] as Microsoft.Office.Interop.Excel.Range).Value2.ToString().Trim()); }
                                    catch (Exception) { }

                                    // A failed lookup leaves vatTu null, which sends the code to
                                    // the missing-codes list below.
                                    try { vatTu = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", maVatTu); } catch (Exception) {}

                                    // The row reported is i - 2, so sheet row 5 is reported as row
                                    // 3.
                                    if (maVatTu == "" && soLuong != 0 && soLuongTrenToa != 0)
                                    {
                                       
                                        MessageBox.Show(string.Format("Mã thuốc ở dòng số {0} không hợp lệ", i - 2));
                                        continue;
                                    }

                                    // The sale price (Value12) is taken from the catalogue list
                                    // price GiaBia, not from the sheet.
                                    if (maVatTu != "" && vatTu != null)
                                    {
                                        DataRow newRow = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.NewRow();

                                        newRow["VatTuHangHoa1ID"] = vatTu.ID;
                                        newRow["Value1"] = soLuong;
                                        newRow["Value4"] = soLuongTrenToa; 
                                        newRow["Value8"] = sang;
                                        newRow["Value12"] = vatTu.GiaBia;

                                        _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Rows.Add(newRow);
                                    }
                                    else
                                    {
                                        // Codes are stored as Hashtable keys so each missing code
                                        // is reported once; an empty code from a blank row also
                                        // lands here and is filtered out below.
                                        if (hashtable.ContainsKey(maVatTu) == false)
                                            hashtable.Add(maVatTu, null);
                                    }
                                }
                                catch (SqlException exc)
                                {
                                    throw new CustomException(CustomException.GetSqlExceptionMessage(exc));
                                }
                                catch (Exception exc)
                                {
                                    if (exc is CustomException) throw exc;
                                    else throw new Exception(exc.Message);
                                }

                            }

                            // Codes are joined with "; ", so missing codes A1 and B2 give "A1; B2;
                            // ", in Hashtable order rather than sheet order.
                            string dsMaKhongCo = "";
                            foreach (object key in hashtable.Keys)
                                if (key.ToString() != "")
                                    dsMaKhongCo += key + "; ";
                            if (dsMaKhongCo != "")
                                MessageBox.Show(string.Format("Các mã thuốc sau không có trong danh mục: {0}", dsMaKhongCo));
                        }
                        }
                        finally
                        {
                        if (openedWorkBook != null)
                            openedWorkBook.Close(false, filePath, true);
                        excelApp.Quit();
                        }
                    }
                }

            }
            catch (SqlException exc)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exc));
            }
            catch (Exception exc)
            {
                if (exc is CustomException) throw exc;
                else throw new Exception(exc.Message);
            }
            finally
            {
                // Runs even when the dialog is cancelled or the import fails, so totals are
                // recalculated and the progress window closed in every case.
                FillTongCong();
                FrmProgressBar.FinishShowProgress();
            }

        }
        /// <summary>
        /// Reopens a saved document for change. Users who are not "SupAdmin" and hold no "Admin"
        /// role, by key or by value, are held to Config.SoNgayDuocPhepSuaHoaDon days. For example,
        /// with 3 days, an invoice dated the 1st can be edited up to the 4th (1 + 3 = 4 is not
        /// before the 4th) and is refused from the 5th on.
        /// </summary>
        private void Edit()
        {
            try
            {
                if (Config.SoNgayDuocPhepSuaHoaDon > 0)
                {
                    if (CustomSecurity.User.CurUser.UserName != "SupAdmin" && CustomSecurity.User.CurUser.RoleList.ContainsKey("Admin") == false && CustomSecurity.User.CurUser.RoleList.ContainsValue("Admin") == false)
                    {
                        // Only the date parts are compared.
                        DateTime ngayHoaDon = _ChungTu.Ngay.Date;
                        DateTime ngayHienTai = DateTime.Now.Date;
                        if (ngayHoaDon.AddDays(Config.SoNgayDuocPhepSuaHoaDon) < ngayHienTai)
                            throw new CustomException(string.Format("Hạn sửa lại hóa đơn - chứng từ là {0} ngày. Hóa đơn - chứng từ này đã hết hạn. Liên hệ với quản lý để biết thêm thông tin.", Config.SoNgayDuocPhepSuaHoaDon), ExceptionType.InvalidInputInfo);
                    }
                }
                else if (Config.SoNgayDuocPhepSuaHoaDon == 0)
                {
                    if (CustomSecurity.User.CurUser.UserName != "SupAdmin" && CustomSecurity.User.CurUser.RoleList.ContainsKey("Admin") == false && CustomSecurity.User.CurUser.RoleList.ContainsValue("Admin") == false)
                    {
                        DateTime ngayHoaDon = _ChungTu.Ngay.Date;
                        DateTime ngayHienTai = DateTime.Now.Date;
                        // With 0 days, non-admin users can edit an invoice on its own date only.
                        // A negative setting skips both checks.
                        if (ngayHoaDon.AddDays(Config.SoNgayDuocPhepSuaHoaDon) < ngayHienTai)
                            throw new CustomException(string.Format("Hạn sửa lại hóa đơn - chứng từ là {0} ngày. Hóa đơn - chứng từ này đã hết hạn. Liên hệ với quản lý để biết thêm thông tin.", Config.SoNgayDuocPhepSuaHoaDon), ExceptionType.InvalidInputInfo);
                    }
                }

                // BoGhiSo is called on the header before editing, ahead of any change to the
                // lines.
                FrmProgressBar.StartShowProgress();
                _ChungTu.BoGhiSo();

                // The DataTable handlers are attached here because Load's saved branch binds the
                // line table without them; from now on grid edits recalculate derived values.
                DataTable dt = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable;
                dt.ColumnChanged += DataTable_ColumnChanged;
                dt.RowChanged += DataTable_RowChanged;
                dt.RowDeleted += DataTable_RowDeleted;

                cmbMaHang.EditValue = null;
                // Modifying makes the next Save call UpdateAndGhiSo instead of InsertAndGhiSo.
                SetEditState(EditState.Modifying);
            }
            catch (SqlException exc)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exc));
            }
            catch (Exception exc)
            {
                if (exc is CustomException) throw exc;
                else throw new Exception(exc.Message);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Replaces the current document with a fresh header plus one stock-issue document, binds
        /// its empty line table to the grid, attaches the recalculation handlers and sets
        /// CreatingNew. changeSoPhieu decides whether a new invoice number is generated.
        /// </summary>
        private void Reset(bool changeSoPhieu)
        {

            try
            {
                int rows = 0;
                if (customGridKhoanMuc.DataSource is DataTable)
                    rows = (customGridKhoanMuc.DataSource as DataTable).Rows.Count;

                FrmProgressBar.StartShowProgress();

                // The patient, record and item fields are cleared, so nothing from the previous
                // invoice is carried into the new one.
                cmbBenhNhan.EditValue = null;
                cmbSoHoSokhamBenh.EditValue = null;
                cmbMaHang.Focus();

                _ChungTu = _DanhSachChungTu.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe"));
                _ChungTu.LoadDanhSachChungTuPhuThuoc();
                ChungTu chungTuPhuThuoc = _ChungTu.DanhSachChungTuPhuThuoc.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho"));

                // The stock-issue number uses the chosen warehouse's code plus "/XL/" as prefix
                // and 7 digits; a warehouse code K1, for instance, gives the prefix "K1/XL/". An
                // unknown warehouse ID falls back to the PhieuNhapKho numbering with prefix "XL".
                // With no warehouse chosen, So keeps whatever CreateNew gave it.
                Lists.Kho kho = null;
                if (cmbKho.EditValue is Guid)
                {
                    kho = DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);
                    if (kho != null) chungTuPhuThuoc.So = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID, kho.Ma + "/XL/", 7, true);
                    else chungTuPhuThuoc.So = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho").ID, "XL", 7, true);
                }

                // The new document is added to the header's dependent list, so later code can
                // reach it as DanhSachChungTuPhuThuoc[0].
                _ChungTu.DanhSachChungTuPhuThuoc.Add(chungTuPhuThuoc);
                chungTuPhuThuoc.LoadKhoanMuc();

                customGridKhoanMuc.DataSource = chungTuPhuThuoc.DanhSachKhoanMuc.DataTable;


                DataTable dt = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable;
                dt.ColumnChanged += DataTable_ColumnChanged;
                dt.RowChanged += DataTable_RowChanged;
                dt.RowDeleted += DataTable_RowDeleted;

                cmbMaHang.EditValue = null;

                // btnCreateNew and Load pass true; F2 passes false and keeps the current txtSo
                // text.
                if (changeSoPhieu)
                {
                    txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
                }

                // The date comes from CommonLib.GetSystemDateTime rather than DateTime.Now.
                dateNgay.EditValue = CommonLib.GetSystemDateTime();

                SetEditState(EditState.CreatingNew);

                FrmProgressBar.FinishShowProgress();
            }
            catch (SqlException exc)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exc));
            }
            catch (Exception exc)
            {
                if (exc is CustomException) throw exc;
                else throw new Exception(exc.Message);
            }
        }
        /// <summary>
        /// Acts only while editing; Print runs only when Save returns true, so a failed save never
        /// prints.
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
            catch (SqlException exc)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exc));
            }
            catch (Exception exc)
            {
                if (exc is CustomException) throw exc;
                else throw new Exception(exc.Message);
            }
        }
        /// <summary>
        /// Returns true only after a successful insert or update. Validation and save errors are
        /// shown inside and reported as false; a duplicate-number error renumbers and tries again.
        /// </summary>
        protected bool Save()
        {
            try
            {
                // Focus moves to btnSave first, taking it off any grid cell or combo editor before
                // values are read.
                btnSave.Focus();
                // A stock shortage flagged earlier blocks this attempt only; the flag is reset so
                // the next attempt proceeds.
                if (_AllowSave == false)
                {
                    _AllowSave = true;
                    cmbMaHang.Focus();
                    return false;
                }

                FillTongCong();

                try
                {


                    // CheckFullInfo either returns true or throws a CustomException, which the
                    // inner catch shows before returning false.
                    if (CheckFullInfo() == false) return false;

                    // SoKhongKemSoMay gets the number without its machine prefix when
                    // StartWithSoMay accepts it, and the full text otherwise.
                    _ChungTu.So = txtSo.Text;
                    if (CommonLib.StartWithSoMay(txtSo.Text))
                        _ChungTu.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(txtSo.Text);
                    else
                        _ChungTu.SoKhongKemSoMay = txtSo.Text;


                    // Posting accounts are looked up by property code and unboxed to Guid for
                    // debit receipts, output VAT and revenue.
                    _ChungTu.Ngay = new NullableDate(dateNgay.DateTime);
                    _ChungTu.TenNguoiThucHien = cmbBenhNhan.Text.Trim();
                    _ChungTu.TaiKhoan1ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_NoTienThuVe");
                    _ChungTu.TaiKhoan2ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("VatDauRa");
                    _ChungTu.TaiKhoan4ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_CoDoanhThu");
                    // Amounts are kept in the accounting currency, so the exchange rate is fixed
                    // at 1.
                    _ChungTu.TienTeID = DanhMucTienTe.Instance.GetTienHoachToan().ID;
                    _ChungTu.TyGiaThucTe = 1;
                    // The cast holds because CheckFullInfo has already required a non-empty Guid
                    // in cmbKho.
                    _ChungTu.Kho1ID = (Guid)cmbKho.EditValue;
                    _ChungTu.GhiSo = true;

                    ChungTu chungTuPhuThuoc = _ChungTu.DanhSachChungTuPhuThuoc[0];
                    // Patient and record IDs are copied to both documents only when chosen;
                    // clearing a combo does not clear an ID already stored on the document.
                    if (cmbBenhNhan.EditValue != null && (Guid)cmbBenhNhan.EditValue != Guid.Empty)
                    {
                        _ChungTu.Clinic_BenhNhanNopTienID = (Guid)cmbBenhNhan.EditValue;
                        chungTuPhuThuoc.Clinic_BenhNhanNopTienID = (Guid)cmbBenhNhan.EditValue;
                    }

                    if (cmbSoHoSokhamBenh.EditValue != null && (Guid)cmbSoHoSokhamBenh.EditValue != Guid.Empty)
                    {
                        _ChungTu.Clinic_HoSoKhamBenhID = (Guid)cmbSoHoSokhamBenh.EditValue;
                        chungTuPhuThuoc.Clinic_HoSoKhamBenhID = (Guid)cmbSoHoSokhamBenh.EditValue;
                    }
            




                    // The stock-issue document copies the header's date, currency and rate and
                    // stores the invoice number as its source-document number, so both documents
                    // carry the same date and reference.
                    chungTuPhuThuoc.LoaiChungTuID = DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID;
                    chungTuPhuThuoc.DinhKhoan = false;
                    chungTuPhuThuoc.Ngay = _ChungTu.Ngay;
                    chungTuPhuThuoc.SoChungTuGoc = txtSo.Text;
                    chungTuPhuThuoc.TenNguoiThucHien = cmbBenhNhan.Text.Trim();
                    chungTuPhuThuoc.DienGiai = "Xuất kho bán lẻ";
                    chungTuPhuThuoc.TaiKhoan1ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_NoGiaVon");
                    chungTuPhuThuoc.TaiKhoan2ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_CoXuatKho");
                    chungTuPhuThuoc.TienTeID = _ChungTu.TienTeID;
                    chungTuPhuThuoc.TyGiaThucTe = _ChungTu.TyGiaThucTe;
                    chungTuPhuThuoc.Kho1ID = (Guid)cmbKho.EditValue;
                    // The issue type is the catalogue record flagged IsBuildInRecord.
                    chungTuPhuThuoc.DangXuatID = DanhMucDangXuat.Instance.GetByProperty("IsBuildInRecord", true).ID;
                    if (CommonLib.StartWithSoMay(chungTuPhuThuoc.So)) chungTuPhuThuoc.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(chungTuPhuThuoc.So);
                    else chungTuPhuThuoc.SoKhongKemSoMay = chungTuPhuThuoc.So;
                    // The stock issue's amount is stored as 0 in both currencies.
                    chungTuPhuThuoc.SoTienNT = 0;
                    chungTuPhuThuoc.SoTienQD = chungTuPhuThuoc.SoTienNT;

                    // Line order follows the grid's current display: each line whose item matches
                    // grid row i gets ThuTuKhoanMucTrongChungTu = i. If the grid shows item B
                    // above item A, B gets 0 and A gets 1. Two lines with the same item both end
                    // up with the index of the last matching grid row.
                    for (int i = 0; i < customGridKhoanMuc.gridViewKhoanMuc.DataRowCount; i++)
                    {
                        DataRow row = customGridKhoanMuc.gridViewKhoanMuc.GetDataRow(i);
                        
                        foreach (KhoanMucChungTu khoanMucPhu in chungTuPhuThuoc.DanhSachKhoanMuc)
                        {
                            if (khoanMucPhu.VatTuHangHoa1ID == (Guid)row["VatTuHangHoa1ID"])
                            {
                                if (khoanMucPhu.ThuTuKhoanMucTrongChungTu != i) khoanMucPhu.ThuTuKhoanMucTrongChungTu = i;
                            }
                        }
                    }

                    // The edit state picks insert or update; in any other state nothing is
                    // written, yet the state is still set to Undefined.
                    if (_EditState == EditState.CreatingNew) _ChungTu.InsertAndGhiSo();
                    else if (_EditState == EditState.Modifying) _ChungTu.UpdateAndGhiSo();

                    // Undefined disables the save buttons and stops FormClosing from asking to
                    // save.
                    SetEditState(EditState.Undefined);
                    return true;
                }
                catch (Exception exc)
                {
                    // On a duplicate-number error, the number named in the message is raised by
                    // one through TangSoChungTuTuDong (the invoice number in txtSo, or else the
                    // stock-issue number) and Save runs again with it.
                    if (exc is CustomException && (exc as CustomException).ExceptionType == ExceptionType.SoChungTuDaCo)
                    {
                        ChungTu chungTuHienTai = _ChungTu.DanhSachChungTuPhuThuoc[0];
                        if (exc.Message.Contains(txtSo.Text)) txtSo.Text = CommonLib.TangSoChungTuTuDong(txtSo.Text, 1);
                        else if (exc.Message.Contains(chungTuHienTai.So))
                        {
                            if (_ChungTu.DanhSachChungTuPhuThuoc.Count >= 1)
                            {
                                chungTuHienTai.So = CommonLib.TangSoChungTuTuDong(chungTuHienTai.So, 1);
                            }
                        }


                        Save();
                    }
                    else
                        FrmExceptionNotifier.ShowAndLog(exc);

                    return false;
                }
            }
            catch (SqlException exc)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exc));
            }
            catch (Exception exc)
            {
                if (exc is CustomException) throw exc;
                else throw new Exception(exc.Message);
            }
        }

        /// <summary>
        /// Prints through the Crystal Report path, used by btnPrint; nothing happens for a document
        /// not yet stored (empty ChungTuID).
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
            catch (SqlException exc)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exc));
            }
            catch (Exception exc)
            {
                if (exc is CustomException) throw exc;
                else throw new Exception(exc.Message);
            }
        }
        /// <summary>
        /// Prints through PrintChungTu, used by F12 and SaveAndPrint; as above, only stored
        /// documents print.
        /// </summary>
        protected void Print()
        {
            try
            {

                if (_ChungTu != null && _ChungTu.ChungTuID != Guid.Empty)
                {
                    _ChungTu.PrintChungTu();
                }
            }
            catch (SqlException exc)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exc));
            }
            catch (Exception exc)
            {
                if (exc is CustomException) throw exc;
                else throw new Exception(exc.Message);
            }
        }
        /// <summary>
        /// Reapplies the discount to each line, then sums the grid table's columns. Errors are
        /// shown and logged here instead of being thrown, so the event handlers that call it keep
        /// running.
        /// </summary>
        private void FillTongCong()
        {
            try
            {
                decimal tongTien = 0;
                decimal tongTienChietKhau = 0;
                decimal tongTienBan = 0;
                decimal tongTienBanChuaVAT = 0;
                decimal tongTienVAT = 0;

                // lam tron han che loi`
                foreach (DataRow row in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Rows)
                {
                    // Deleted rows are skipped because reading their fields throws
                    // DeletedRowInaccessibleException.
                    if (row.RowState == DataRowState.Deleted) continue;
                    // Value6 = round(Value12 × (100 − Value8) / 100). With Value12 10,500 and
                    // Value8 10, that gives 9,450. Math.Round on decimal rounds halves to even, so
                    // 9,004.5 becomes 9,004. Writing Value6 fires the Value6 case of
                    // DataTable_ColumnChanged, which calls back here; the second pass finds every
                    // value equal and writes nothing.
                    if (Math.Round((decimal)row["Value6"]) != Math.Round((decimal)row["Value12"] * (100 - (decimal)row["Value8"]) / 100))
                        row["Value6"] = Math.Round((decimal)row["Value12"] * (100 - (decimal)row["Value8"]) / 100);
                }




                // DataTable.Compute ignores null cells. When all Value13 cells are null the sum is
                // DBNull, which is mapped to 0 here.
                if (_GridDataSouce.Rows.Count > 0)
                {
                    tongTienBanChuaVAT = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value7)", "Value7 IS NOT NULL"));
                    object tongValue13 = _GridDataSouce.Compute("SUM(Value13)", "Value13 IS NOT NULL");
                    tongTienVAT = tongValue13 is DBNull ? 0m : Convert.ToDecimal(tongValue13);
                    tongTienChietKhau = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value5)", "Value5 IS NOT NULL"));
                }
            }
            catch (Exception exc) { FrmExceptionNotifier.ShowAndLog(exc); }

        }

        /// <summary>
        /// Validates the header before saving. Under system-wide numbering, a number already used
        /// this fiscal year by another document is raised by one without asking. A missing number,
        /// date, warehouse or patient throws a CustomException and focuses the field.
        /// </summary>
        protected bool CheckFullInfo()
        {
            if (CheckExistedSoChungTuKhongKemSoMayInDB(txtSo.Text, _ChungTu.ChungTuID) && (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_KhongCoSoMay || Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay))
            {
                FrmEditRelativeChungTu_ResolveConflictSoChungTu(txtSo.Text, true, false);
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
         


            if ((cmbKho.EditValue is Guid) == false || (Guid)cmbKho.EditValue == Guid.Empty)
            {
                cmbKho.Focus();
                throw new CustomException("Hãy chọn kho xuất", ExceptionType.InvalidInputInfo);
            }
            // A patient must be chosen for every invoice saved from this form.
            if (cmbBenhNhan.EditValue is Guid == false || (Guid)cmbBenhNhan.EditValue == Guid.Empty)
            {
                cmbBenhNhan.Focus();
                throw new CustomException("Phải chọn bệnh nhân phát thuốc bảo hiểm y tế", ExceptionType.InvalidInputInfo);
            }
            return true;
        }

        /// <summary>
        /// Checks that the chosen warehouse holds enough of every item on the stock issue. It
        /// throws a CustomException of type XuatHangAm naming the first item short, and returns
        /// true when stock suffices or when Config allows negative stock.
        /// </summary>
        protected bool CheckXuatHangAm()
        {
            // No warehouse means no stock to check, so the method refuses to continue at all.
            if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
            {
                throw new CustomException("Phải chọn kho trước khi bán thuốc.");
            }
            if (Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
            {

                SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
                try
                {
                    conn.Open();
                    SqlCommand cmd = conn.CreateCommand();

                    ChungTu chungTuPhuThuoc = _ChungTu.DanhSachChungTuPhuThuoc[0];
                    ThoiDiemKhoaSo tdks = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(dateNgay.DateTime);

                    foreach (KhoanMucChungTu km in chungTuPhuThuoc.DanhSachKhoanMuc)
                    {

                        // Stock is measured up to one second before the invoice time, so stock up
                        // to and including the invoice instant is not counted. The quantities
                        // (Value1) of all lines of the same item are added up and compared.
                        TonKho ton = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(cmd, dateNgay.DateTime.AddSeconds(-1), (Guid)cmbKho.EditValue, km.VatTuHangHoa1ID);
                        decimal tongXuat = 0;
                        foreach (KhoanMucChungTu km2 in chungTuPhuThuoc.DanhSachKhoanMuc)
                            if (km2.VatTuHangHoa1ID == km.VatTuHangHoa1ID) tongXuat += km2.Value1;
                        // For example, with 5 in stock and two lines of the same item for 3 and 4,
                        // the total 7 exceeds 5 and the check throws.
                        if (ton.SoLuong < tongXuat)
                            throw new CustomException(string.Format("Không đủ thuốc {0} để xuất", DanhMucVatTuHangHoa.Instance.GetByID(km.VatTuHangHoa1ID).Ten), ExceptionType.XuatHangAm);
                    }
                    return true;
                }
                catch (SqlException exc)
                {
                    throw new CustomException(CustomException.GetSqlExceptionMessage(exc));
                }
                catch (Exception exc)
                {
                    if (exc is CustomException) throw exc;
                    else throw new Exception(exc.Message);
                }
                finally
                {
                    // The connection opened above is closed on every path, including when the
                    // shortage exception is thrown.
                    conn.Close();
                }

            }
            return true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                Save();
            }
            catch (Exception exc) { FrmExceptionNotifier.ShowAndLog(exc); }
        }

        private void btnSaveAndPrint_Click(object sender, EventArgs e)
        {
            try
            {
                SaveAndPrint();
            }
            catch (Exception exc) { FrmExceptionNotifier.ShowAndLog(exc); }
        }
        /// <summary>
        /// The button uses the Crystal Report print, unlike the F12 shortcut.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                PrintQuaCrystalReport();
            }
            catch (Exception exc) { FrmExceptionNotifier.ShowAndLog(exc); }
        }
        /// <summary>
        /// A new invoice from the button always gets a freshly generated number.
        /// </summary>
        private void btnCreateNew_Click(object sender, EventArgs e)
        {
            try
            {
                Reset(true);
            }
            catch (Exception exc) { FrmExceptionNotifier.ShowAndLog(exc); }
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
            catch (Exception exc) { FrmExceptionNotifier.ShowAndLog(exc); }

        }
        /// <summary>
        /// Asks before closing only for a document with a non-empty ID that is still in CreatingNew
        /// or Modifying, is not of type PhieuDatHang or PhieuKiemKe, and has at least one grid row.
        /// Answering Yes saves, and a failed save keeps the form open; No closes without saving.
        /// </summary>
        private void FrmEditHoaDonBanLe_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (_ChungTu != null && _ChungTu.ChungTuID != Guid.Empty)
                {
                    string loaiChungTu = DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ma;
                    int rows = 0;
                    if (customGridKhoanMuc.DataSource is DataTable)
                        rows = (customGridKhoanMuc.DataSource as DataTable).Rows.Count;
                    if (_EditState != EditState.Saved && _EditState != EditState.Undefined && loaiChungTu != "PhieuDatHang" && loaiChungTu != "PhieuKiemKe" && rows > 0)
                    {
                        if (MessageBox.Show("Chứng từ này chưa Lưu. Bạn có muốn Lưu không?", "Cảnh báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            if (Save() == false) e.Cancel = true;

                        }
                    }
                }
                else
                {
                    e.Cancel = false;
                }
            }
            catch (Exception exc)
            {
                // Any error while checking keeps the form open, so unsaved lines are not lost
                // silently.
                e.Cancel = true;
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }


        /// <summary>
        /// Keeps totals current after a line is removed.
        /// </summary>
        private void DataTable_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            try
            {
                FillTongCong();
                
            }
            catch (Exception exc) { FrmExceptionNotifier.ShowAndLog(exc); }
        }

        /// <summary>
        /// Removes the row flagged by DataTable_ColumnChanged, when there is no warehouse or when
        /// negative stock is forbidden, then refreshes totals. If both conditions hold, the second
        /// block finds the field already cleared.
        /// </summary>
        private void DataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            try
            {
            
                if ((cmbKho.EditValue is Guid) == false || (Guid)cmbKho.EditValue == Guid.Empty)
                {
                    if (_DetectedHangTonAm != null)
                    {
                        if (customGridKhoanMuc.DataSource is DataTable) (customGridKhoanMuc.DataSource as DataTable).Rows.Remove(_DetectedHangTonAm);
                        _DetectedHangTonAm = null;
                    }
                }

                if (Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                {
                    if (_DetectedHangTonAm != null)
                    {
                        if (customGridKhoanMuc.DataSource is DataTable) (customGridKhoanMuc.DataSource as DataTable).Rows.Remove(_DetectedHangTonAm);
                        _DetectedHangTonAm = null;
                    }
                }

                FillTongCong();
            }
            catch (Exception exc) { FrmExceptionNotifier.ShowAndLog(exc); }
        }

        /// <summary>
        /// Recomputes a line's derived columns after one column changes. The switch reads Caption,
        /// which ADO.NET sets to the ColumnName unless a caption is assigned. Writes made here fire
        /// this handler again for the written column, so each case checks before writing. Errors
        /// are shown and logged, which can leave a row partly updated.
        /// </summary>
        private void DataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            try
            {
                DataRow row = e.Row;

                switch (e.Column.Caption)
                {
                    case "VatTuHangHoa1ID":

                        if (row != null && row["VatTuHangHoa1ID"] is Guid)
                        {
                            VatTuHangHoa vatTuTemp;
                            try
                            {
                                // Picking an item with no warehouse chosen shows a warning, flags
                                // the row for DataTable_RowChanged and sends a Down key to the
                                // focused control.
                                if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
                                {
                                    BasicForms.FrmWarning.Show("Thông báo", "Chưa chọn kho.");

                                    _DetectedHangTonAm = row;
                                    SendKeys.Send("{DOWN}");
                                    return;
                                }
                            }
                            catch (Exception) { }
                            try
                            {
                                // When negative stock is forbidden, stock is measured at the
                                // invoice time itself, and (int) drops the fraction, so 0.5 units
                                // counts as 0 and is refused. Errors in this check are swallowed,
                                // so a failed stock lookup lets the pick through.
                                if (Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                                {
                                    TonKho tonNay = null;
                                    TonKho tongKhoTon = null;
                                    TinhToanTon((Guid)cmbKho.EditValue, (Guid)row["VatTuHangHoa1ID"], ref tonNay, ref tongKhoTon);
                                    if ((int)tonNay.SoLuong <= 0)
                                    {
                                        _AllowShowMessageXuatHangAm = false;
                                        MessageBox.Show(string.Format("Không đủ thuốc {0} để xuất", DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten));
                                        _DetectedHangTonAm = row;
                                        SendKeys.Send("{DOWN}");
                                        return;
                                    }
                                }                                
                            }
                            catch (Exception) {}
                            // A new line starts at quantity 1, which fires the Value1 case below
                            // (stock check and line amounts); a line that already has a quantity
                            // only gets its cost recomputed.
                            if ((row["Value1"] is decimal) == false) row["Value1"] = 1;
                            else TinhGiaVonLaiTungDong(row);

                            vatTuTemp = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
                            // Picking an item resets the discount to 0 and takes the catalogue
                            // list price as the sale price. Value2 takes the list price only
                            // when no cost has been calculated.
                            row["Value8"] = 0;
                            // Value8 is written before Value12, so the Value12 case computes
                            // Value6 from the new list price last. For example, GiaBia 20,000 with
                            // quantity 1 ends with Value6 20,000 and Value13 20,000.
                            row["Value12"] = vatTuTemp.GiaBia;
                            if ((row["Value2"] is decimal) == false) row["Value2"] = vatTuTemp.GiaBia;
                            
                        }
                        break;
                    // Checks stock up to one second before the invoice time. On a shortage under a
                    // no-negative-stock rule, it warns unless suppressed, blocks the next Save and
                    // restores the old quantity from Value13 / Value12: with price 5,000 and old
                    // Value13 15,000, an entry of 10 against 4 in stock goes back to 3. Without a
                    // stored total it clears the quantity.
                    case "Value1":

                        if (row["Value1"] is decimal)
                        {
                            TonKho ton = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(dateNgay.DateTime.AddSeconds(-1), (Guid)cmbKho.EditValue, (Guid)row["VatTuHangHoa1ID"]);
                            if (ton.SoLuong < (decimal)row["Value1"] && Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                            {
                                if (_AllowShowMessageXuatHangAm)
                                {
                                    MessageBox.Show(string.Format("Không đủ thuốc {0} để xuất", DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten));
                                }
                                _AllowShowMessageXuatHangAm = true;
                                _AllowSave = false;
                                if (row["Value12"] is decimal && row["Value13"] is decimal && (decimal)row["Value1"] != (decimal)row["Value13"] / (decimal)row["Value12"])
                                {
                                    row["Value1"] = ((decimal)row["Value13"] / (decimal)row["Value12"]);
                                }
                                else
                                {
                                    row["Value1"] = DBNull.Value;
                                }

                            }
                            else
                            {
                                // With enough stock, all four line amounts follow the quantity:
                                // Value3 = Value1 × Value2, Value5 = Value1 × Value4, Value7 =
                                // Value1 × Value6 and Value13 = Value1 × Value12. Quantity 3 at
                                // Value6 9,450 gives Value7 28,350.
                                _AllowSave = true;
                                TinhGiaVonLaiTungDong(row);
                                if (row["Value2"] is decimal) row["Value3"] = (decimal)row["Value1"] * (decimal)row["Value2"];
                                if (row["Value4"] is decimal) row["Value5"] = (decimal)row["Value1"] * (decimal)row["Value4"];
                                if (row["Value6"] is decimal) row["Value7"] = (decimal)row["Value1"] * (decimal)row["Value6"];
                                if (row["Value12"] is decimal) row["Value13"] = (decimal)row["Value1"] * (decimal)row["Value12"];
                            }
                        }

                        break;
                    // Value2 and Value3 keep each other in step. Each side writes only when its
                    // value differs, so writing Value3 here fires the Value3 case, which finds
                    // Value2 equal and stops.
                    case "Value2":
                        if (row["Value1"] is decimal && (decimal)row["Value2"] > 0)
                        {
                            if ((row["Value3"] is decimal) == false || (decimal)row["Value3"] != (decimal)row["Value1"] * (decimal)row["Value2"])
                                row["Value3"] = (decimal)row["Value1"] * (decimal)row["Value2"];

                        }
                        break;
                    case "Value3":
                        // Requiring Value1 > 0 avoids dividing by zero; a cleared or zero quantity
                        // leaves Value2 as it is.
                        if (row["Value1"] is decimal && (decimal)row["Value1"] > 0)
                        {
                            if ((row["Value2"] is decimal) == false || (decimal)row["Value2"] != (decimal)row["Value3"] / (decimal)row["Value1"])
                                row["Value2"] = (decimal)row["Value3"] / (decimal)row["Value1"];

                        }
                        break;
                    // Value4 mirrors Value6, then the line total Value7 and the form totals are
                    // refreshed.
                    case "Value6":
                        row["Value4"] = (decimal)row["Value6"];
                        if (row["Value1"] is decimal && row["Value6"] is decimal)
                        {
                            row["Value7"] = (decimal)row["Value1"] * (decimal)row["Value6"];
                            FillTongCong();
                        }
                        break;
                    // Value8 is a discount percentage on the list price Value12: 12,000 with 25
                    // gives Value6 = round(12,000 × 75 / 100) = 9,000.
                    case "Value8":
                        if ((row["Value12"] != DBNull.Value && row["Value8"] != DBNull.Value))
                        {
                            row["Value6"] = (decimal)Math.Round(((decimal)row["Value12"] * (100 - (decimal)row["Value8"])) / 100);
                        }
                        break;
                    // A new list price recomputes both the discounted price Value6 and the list
                    // total Value13, so quantity 2 at 12,000 gives Value13 24,000.
                    case "Value12":
                        if ((row["Value12"] != DBNull.Value && row["Value8"] != DBNull.Value))
                        {
                            row["Value6"] = (decimal)Math.Round(((decimal)row["Value12"] * (100 - (decimal)row["Value8"])) / 100);
                            
                        }
                        if ((row["Value12"] != DBNull.Value && row["Value1"] != DBNull.Value))
                        {
                            e.Row["Value13"] = (decimal)e.Row["Value1"] * (decimal)e.Row["Value12"];
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception exc) { FrmExceptionNotifier.ShowAndLog(exc); }
        }

        /// <summary>
        /// Writes the line's unit cost into Value2 as an average across all warehouses between the
        /// latest balance-closing point and the invoice date. Writing Value2 fires the Value2 case,
        /// which refreshes Value3. Lines with no item, no quantity or no chosen warehouse are left
        /// unchanged.
        /// </summary>
        private void TinhGiaVonLaiTungDong(DataRow row)
        {
            try
            {
                // Lay thoi diem khoa so gan nhat de lam gia von moi
                ThoiDiemKhoaSo tdks = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(dateNgay.DateTime);


                if (row["VatTuHangHoa1ID"] is Guid && row["Value1"] is decimal && cmbKho.EditValue is Guid)
                {
                    Guid vatTuHangHoaID = (Guid)row["VatTuHangHoa1ID"];
                    decimal gia = 0;

                    // With the BinhQuanGiaNhap method the import average is used; with any other
                    // method the purchase average comes first, and the import average is used when
                    // the purchase average is 0 or less.
                    if (Config.PhuongPhapTinhGiaTonKho == GeneralLibs.PhuongPhapTinhGiaTonKho.BinhQuanGiaNhap)
                    {
                        gia = DanhMucVatTuHangHoa.Instance.GetGiaVonNhapTrungBinhToanBoCacKhoByID(vatTuHangHoaID, tdks.ID, tdks.ThoiDiem, dateNgay.DateTime);
                    }
                    else // Luon uu tien gia mua de kiem tra
                    {
                        gia = DanhMucVatTuHangHoa.Instance.GetGiaVonMuaTrungBinhToanBoCacKhoByID(vatTuHangHoaID, tdks.ID, tdks.ThoiDiem, dateNgay.DateTime);
                        if (gia <= 0)
                            gia = DanhMucVatTuHangHoa.Instance.GetGiaVonNhapTrungBinhToanBoCacKhoByID(vatTuHangHoaID, tdks.ID, tdks.ThoiDiem, dateNgay.DateTime);
                    }


                    row["Value2"] = gia;
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Fills both stock references at the invoice time, not one second earlier as
        /// TinhToanVaHienThiTon does. When either ID is empty the references keep the values the
        /// caller passed in.
        /// </summary>
        private void TinhToanTon(Guid khoID, Guid vatTuHangHoaID, ref TonKho tonTaiKhoNay, ref TonKho tonToanBo)
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                if (khoID != Guid.Empty && vatTuHangHoaID != Guid.Empty)
                {
                    conn.Open();
                    SqlCommand comm = conn.CreateCommand();

                    VatTuHangHoa vatTu = DanhMucVatTuHangHoa.Instance.GetByID(vatTuHangHoaID);


                    tonTaiKhoNay = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(comm, dateNgay.DateTime, khoID, vatTuHangHoaID);
                    tonToanBo = TonKho.CalculateTongTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVao(comm, dateNgay.DateTime, vatTuHangHoaID);
                    TonKho tongMua = TonKho.CalculateTongMuaTheoThoiDiemKhoaSoGanNhat(comm, dateNgay.DateTime, vatTuHangHoaID);
                    TonKho tongBan = TonKho.CalculateTongBanTheoThoiDiemKhoaSoGanNhat(comm, dateNgay.DateTime, vatTuHangHoaID);
                }
            }
            catch (SqlException exc)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exc));
            }
            catch (Exception exc)
            {
                if (exc is CustomException) throw exc;
                else throw new Exception(exc.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        private void btnThongKe_Click(object sender, EventArgs e)
        {
            try
            {

            }
            catch (Exception exc) { FrmExceptionNotifier.ShowAndLog(exc); }
        }

        /// <summary>
        /// Wired to cmbKho.KeyPress in InitializeComponent: Enter (character 13) is sent on as Tab,
        /// moving to the next control.
        /// </summary>
        private void cmbDoiTuong_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Saves a newly chosen warehouse to the local settings file, so the next session and Load
        /// start with it, then regenerates the invoice number. If this fires while Load restores a
        /// saved document, the stored number still wins, because Load writes txtSo after setting
        /// cmbKho.
        /// </summary>
        private void cmbKho_EditValueChanged(object sender, EventArgs e)
        {
            // Luu kho de mai mot khi mo phan mem lai ko phai chon kho lai
            try
            {
                if ((cmbKho.EditValue is Guid) && (Guid)cmbKho.EditValue != Guid.Empty && (Guid)cmbKho.EditValue != LocalSettings.HeThong.KhoID)
                {
                    LocalSettings.HeThong.KhoID = (Guid)cmbKho.EditValue;
                    LocalSettings.HeThong.Save2File();
                }
                // A cleared combo (empty text, null value) becomes Guid.Empty so the lookup below
                // can unbox it.
                if (cmbKho.Text == "" && cmbKho.EditValue == null) cmbKho.EditValue = Guid.Empty;

                Lists.Kho kho = DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);

                txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
            }
            catch (Exception exc) { FrmExceptionNotifier.ShowAndLog(exc); }

        }
        /// <summary>
        /// Lowers by one the quantity of the first line whose item matches the code in cmbMaHang,
        /// never below 1, and tags the stock label "SL-". A label without "SL" is prefixed, so "
        /// Tổng tồn: 5 | ..." becomes "SL- |  Tổng tồn: 5 | ...".
        /// </summary>
        private void TruSoLuongBangPhimTat()
        {
            VatTuHangHoa vatTu = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
            if (vatTu != null)
            {
                foreach (KhoanMucChungTu km in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                {
                    if (km.VatTuHangHoa1ID == vatTu.ID)
                    {
                        if (km.Value1 > 1)
                        {
                            km.Value1 -= 1;
                            if ((this.lblThongTinTonKho.Text.Contains("SL"))) this.lblThongTinTonKho.Text = this.lblThongTinTonKho.Text.Replace("SL+", "SL-");
                            else if ((this.lblThongTinTonKho.Text.Contains("SL-")) == false) this.lblThongTinTonKho.Text = string.Format("SL- | {0}", this.lblThongTinTonKho.Text);
                        }
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Adds an item by code on Enter. A line already holding the item has its quantity raised
        /// by one (null counts as 0), which fires the stock check in DataTable_ColumnChanged;
        /// otherwise a new line with quantity 1 is added. Any key typed with no warehouse chosen
        /// only shows a warning.
        /// </summary>
        private void cmbMaHang_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
                {
                    BasicForms.FrmWarning.Show("Thông báo", "Chưa chọn kho.");
                    return;
                }


                if (e.KeyChar == 13)
                {
                    VatTuHangHoa vatTu = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
                    if (vatTu != null && _ChungTu != null)
                    {
                        // DataTable.Select compares the Guid column with the quoted ID text; only
                        // the first match is raised.
                        DataRow[] rowsFinded = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Select(string.Format("VatTuHangHoa1ID = '{0}'", vatTu.ID.ToString()));
                        if (rowsFinded.Length > 0)
                        {
                            if ((rowsFinded[0]["Value1"] is decimal) == false) rowsFinded[0]["Value1"] = 0;
                            rowsFinded[0]["Value1"] = (decimal)rowsFinded[0]["Value1"] + 1;
                            // The label is tagged "SL+"; a tag already present as "SL-" is
                            // switched to "SL+".
                            if ((this.lblThongTinTonKho.Text.Contains("SL"))) this.lblThongTinTonKho.Text = this.lblThongTinTonKho.Text.Replace("SL-", "SL+");
                            else if ((this.lblThongTinTonKho.Text.Contains("SL+")) == false) this.lblThongTinTonKho.Text = string.Format("SL+ | {0}", this.lblThongTinTonKho.Text);
                            return;
                        }
                        else
                        {
                            KhoanMucChungTu khoanMucMoi = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.CreateNew();
                            khoanMucMoi.VatTuHangHoa1ID = vatTu.ID;
                            khoanMucMoi.Value1 = 1;
                            _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.Add(khoanMucMoi);
                        }
                    }
                    else if (vatTu == null)
                    {
                        MessageBox.Show("thuốc chưa có trong danh mục.");
                    }

                    // Focus returns to the item box for the next scan or code.
                    cmbMaHang.Select();
                    cmbMaHang.Focus();

                }
            }
            catch (Exception exc) { FrmExceptionNotifier.ShowAndLog(exc); }
        }

        /// <summary>
        /// Warns when the chosen ID is no longer in the loaded catalogue, for example after a
        /// reload removed it.
        /// </summary>
        private void cmbMaHang_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbMaHang.EditValue is Guid)
                {
                    VatTuHangHoa vatTu = DanhMucVatTuHangHoa.Instance.GetByID((Guid)cmbMaHang.EditValue);
                    if (vatTu == null)
                    {
                        MessageBox.Show("thuốc chưa có trong danh mục");
                    }
                }
            }
            catch (Exception exc) { FrmExceptionNotifier.ShowAndLog(exc); }
        }
        /// <summary>
        /// Reloads the item catalogue on a separate thread and returns at once; errors while
        /// starting the thread are ignored here. Used by the button, F5 and the timer.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e)
        {
            try
            {
                Thread  t = new Thread(new ThreadStart((DanhMucVatTuHangHoa.Instance as DanhMucVatTuHangHoa).LoadFromDB));
                t.Start();
            }
            catch (Exception)
            {
              
            }
        }
        /// <summary>
        /// Runs every 300000 ms once Load has started the timer, keeping the item list in step with
        /// the database.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                btnReload_Click(null, null);
            }
            catch (Exception exc) { FrmExceptionNotifier.ShowAndLog(exc); }
        }
        /// <summary>
        /// Recomputes the cost Value2 from CalculateGiaXuatKho for every line of the header's own
        /// DanhSachKhoanMuc whose row is not Unchanged, showing progress as "Đã tính x/y". The
        /// progress window is closed on both success and failure.
        /// </summary>
        private void btnTinhGiaXuatKho_Click(object sender, EventArgs e)
        {
            try
            {


                FrmProgressBar.StartShowProgress();
                FrmProgressBar.Status = "Đang tính giá vốn thuốc xuất kho";
                try
                {
                    int rows = 0;
                    foreach (KhoanMucChungTu km in _ChungTu.DanhSachKhoanMuc)
                    {
                        if (km.DataRow.RowState != DataRowState.Unchanged)
                            km.Value2 = Lists.VatTuHangHoa.CalculateGiaXuatKho(km.VatTuHangHoa1ID, (Guid)cmbKho.EditValue, dateNgay.DateTime, km.Value1);

                        rows++;
                        FrmProgressBar.Status = string.Format("Đã tính {0}/{1}", rows, _ChungTu.DanhSachKhoanMuc.Count);
                    }

                }
                catch (SqlException exc)
                {
                    throw new CustomException(CustomException.GetSqlExceptionMessage(exc));
                }
                catch (Exception exc)
                {
                    if (exc is CustomException) throw exc;
                    else throw new Exception(exc.Message);
                }

                FrmProgressBar.FinishShowProgress();
            }
            catch (Exception exc) { FrmProgressBar.FinishShowProgress(); FrmExceptionNotifier.ShowAndLog(exc); }
        }

        /// <summary>
        /// Maps Config.CachSinhSoChungTu onto the two flags of CommonLib.GetSoChungTuMacDinh.
        /// FixTrongCode passes the given flag twice, TangTheoTungSoMay gives (true, true),
        /// TangTheoToanBoHeThong_KhongCoSoMay gives (false, false), and
        /// TangTheoToanBoHeThong_CoSoMay or any other setting gives (true, false). A non-SQL
        /// failure returns an empty string, which CheckFullInfo rejects once it reaches txtSo.
        /// </summary>
        public string GenerateSoChungTuFromConfigInCauHinhKhac(Guid loaiChungTuID, bool tangTheoTungSoMay_ChiDungKhiChonFixTrongCode)
        {
            try
            {
                if (Config.CachSinhSoChungTu == CachSinhSoChungTu.FixTrongCode)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode);
                }
                else if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoTungSoMay)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, true, true);
                }
                else if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_KhongCoSoMay)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, false, false);
                }
                else if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, true, false);
                }
                else
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, true, false);
            }
            catch (SqlException exc)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exc));
            }
            catch (Exception)
            {
                return "";
            }
        }
        /// <summary>
        /// Same mapping as the overload above, with a fixed prefix and digit count; Reset uses it
        /// to number the stock-issue document.
        /// </summary>
        public string GenerateSoChungTuFromConfigInCauHinhKhac(Guid loaiChungTuID, string prefix, int noDigits, bool tangTheoTungSoMay_ChiDungKhiChonFixTrongCode)
        {
            try
            {
                if (Config.CachSinhSoChungTu == CachSinhSoChungTu.FixTrongCode)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode);
                }
                else if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoTungSoMay)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, true, true);
                }
                else if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_KhongCoSoMay)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, false, false);
                }
                else if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, true, false);
                }
                else
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, true, false);
            }
            catch (SqlException exc)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exc));
            }
            catch (Exception)
            {
                return "";
            }
        }
        /// <summary>
        /// Returns true when another document with a different ChungTuID has the same number,
        /// machine prefix removed, in a year equal to Config.NamTaiChinh. A null number is searched
        /// as "". The connection is closed in finally whether the query succeeds or throws.
        /// </summary>
        public bool CheckExistedSoChungTuKhongKemSoMayInDB(string soChungTu, Guid chungTuID)
        {
            SqlConnection sqlConnection = new SqlConnection(LocalSettings.ConnectString);

            try
            {

                sqlConnection.Open();
                if (CommonLib.StartWithSoMay(soChungTu))
                    soChungTu = CommonLib.CutSoMayWithOutSoChungTu(soChungTu);
                SqlCommand cmd = sqlConnection.CreateCommand();
                cmd.CommandText = "SELECT * FROM ChungTu WHERE DATEPART(yyyy, Ngay) = @NamTaiChinh AND SoKhongKemSoMay = @SoKhongKemSoMay AND ChungTuID <> @ChungTuID";
                cmd.Parameters.AddWithValue("@NamTaiChinh", Config.NamTaiChinh);
                cmd.Parameters.AddWithValue("@SoKhongKemSoMay", soChungTu ?? "");
                cmd.Parameters.AddWithValue("@ChungTuID", chungTuID);
                SqlDataReader r = cmd.ExecuteReader();
                if (r.Read()) return true;
                return false;
            }
            finally
            {
                sqlConnection.Close();
            }
        }
        /// <summary>
        /// Acts only on the header number. With showQuestion false, as CheckFullInfo calls it,
        /// txtSo is raised by one without asking; otherwise the user confirms first.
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
            }
            catch (Exception exc) { FrmExceptionNotifier.ShowAndLog(exc); }
        }
        /// <summary>
        /// Stock info is shown only when a warehouse is chosen; otherwise the request is ignored
        /// and the label stays as it was.
        /// </summary>
        private void cmbMaHang_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            if ((cmbKho.EditValue is Guid) == false || (Guid)cmbKho.EditValue == Guid.Empty) return;
            try
            {
                TinhToanVaHienThiTon((Guid)cmbKho.EditValue, vatTuHangHoaID);
            }
            catch (Exception exc) { FrmExceptionNotifier.ShowAndLog(exc); }
        }

        /// <summary>
        /// InitializeComponent wires both cmbMaHang's and customGridKhoanMuc's hide requests to
        /// this method.
        /// </summary>
        private void cmbMaHang_RequireHideThongTinTonKho(object sender)
        {
            lblThongTinTonKho.Visible = false;
        }


        private void customGridKhoanMuc_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            if ((cmbKho.EditValue is Guid) == false || (Guid)cmbKho.EditValue == Guid.Empty) return;
            try
            {
                TinhToanVaHienThiTon((Guid)cmbKho.EditValue, vatTuHangHoaID);
            }
            catch (Exception exc) { FrmExceptionNotifier.ShowAndLog(exc); }
        }

        private void customGridKhoanMuc_RequireHideThongTinTonKho(object sender)
        {
            lblThongTinTonKho.Visible = false;
        }
        /// <summary>
        /// Shows total stock and this warehouse's stock for one item, truncated to whole units
        /// (12.7 shows as 12). Stock is taken up to one second before the invoice time, and while
        /// creating, the date is first refreshed to the system time so the figures are current.
        /// </summary>
        private void TinhToanVaHienThiTon(Guid khoID, Guid vatTuHangHoaID)
        {
            if (khoID == Guid.Empty || vatTuHangHoaID == Guid.Empty)
                return;

            if (_EditState == EditState.CreatingNew)
                dateNgay.EditValue = CommonLib.GetSystemDateTime();

            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                SqlCommand comm = conn.CreateCommand();

                VatTuHangHoa vatTu = DanhMucVatTuHangHoa.Instance.GetByID(vatTuHangHoaID);


                TonKho tonTaiKhoNay = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(comm, dateNgay.DateTime.AddSeconds(-1), khoID, vatTuHangHoaID);
                TonKho tonToanBo = TonKho.CalculateTongTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVao(comm, dateNgay.DateTime.AddSeconds(-1), vatTuHangHoaID);
                TonKho tongMua = TonKho.CalculateTongMuaTheoThoiDiemKhoaSoGanNhat(comm, dateNgay.DateTime.AddSeconds(-1), vatTuHangHoaID);
                TonKho tongBan = TonKho.CalculateTongBanTheoThoiDiemKhoaSoGanNhat(comm, dateNgay.DateTime.AddSeconds(-1), vatTuHangHoaID);

                lblThongTinTonKho.Text = string.Format(" Tổng tồn: {0} |  Tồn tại quầy: {1}", (int)(tonToanBo.SoLuong), (int)(tonTaiKhoNay.SoLuong));
                lblThongTinTonKho.Visible = true;
                
            }
            catch (SqlException exc)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exc));
            }
            catch (Exception exc)
            {
                if (exc is CustomException) throw exc;
                else throw new Exception(exc.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Deletes the removed line from the database at once, through the header's
        /// DanhSachKhoanMuc, independently of Save.
        /// </summary>
        private void customGridKhoanMuc_XoaKhoanMuc(object sender, DataRow row)
        {
            try
            {
                _ChungTu.DanhSachKhoanMuc.DeleteSingleKhoanMucFromDB(row);
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        /// <summary>
        /// Choosing a record fills the patient from its registration slip: record → PhieuDangKiID →
        /// Phieu → BenhNhanID. Failures are only logged, so the patient combo stays unchanged with
        /// no message.
        /// </summary>
        private void cmbSoHoSokhamBenh_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbSoHoSokhamBenh.EditValue != null && (Guid)cmbSoHoSokhamBenh.EditValue != Guid.Empty)
                {
                    HoSoKhamBenh hoso = DanhMucHoSoKhamBenh.GetByID((Guid)cmbSoHoSokhamBenh.EditValue);
                    Phieu phieu = DanhMucPhieu.GetByID(hoso.PhieuDangKiID);
                    cmbBenhNhan.EditValue = phieu.BenhNhanID;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }
        }
    }
}
