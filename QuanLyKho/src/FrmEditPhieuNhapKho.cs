/*
 * Edits one warehouse receipt voucher (_ChungTu): header controls on the form plus a grid bound to
 * the voucher's line table. Load fills the lookup combos, binds the grid, hooks the line table's
 * events and then fills the header either from the stored voucher or from defaults and optional
 * input passed to the constructor. Each cell edit goes through DataTable_ColumnChanged, which
 * derives amounts in a chain (Value1 × Value2 → Value3, rate × Value3 → Value4, Value1 × Value12 →
 * Value13), and FillTongCong sums those columns into the totals. CheckFullInfo validates the
 * header before a save and SetChungTuProperties copies the controls back into _ChungTu.
 * SetEditState and the voucher date together decide which buttons are enabled.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using GeneralLibs;
using BasicForms;
using CustomSecurity;
using CustomControls;
using ListForms;
using Lists;
using Vouchers;

namespace QuanLyKho
{
   public partial class FrmEditPhieuNhapKho : FrmEditChungTu
   {
       #region Constructors

       /// <summary>
       /// Only builds the controls and keeps the voucher; all data loading waits for the Load
       /// event, which needs _ChungTu set.
       /// </summary>
       public FrmEditPhieuNhapKho(ChungTu chungTu)
       {
           InitializeComponent();
           _ChungTu = chungTu;
       }

       /// <summary>
       /// A new receipt prefilled from another screen: the warehouse, the date (when given) and one
       /// line per row of dt (columns Ma = goods code, SoLuongDat = quantity); rows with a
       /// quantity of zero or less are skipped.
       /// </summary>
       public FrmEditPhieuNhapKho(ChungTu chungTu, Guid khoID, DataTable dt, DateTime? ngayInput)
           : this(chungTu)
       {
           // These inputs are only stored here and are read in Load, through
           // LoadDataFromInputTable, once the grid is bound and the voucher is in the creating-new
           // state.
           _KhoIDInput = khoID;
           _DataTableNhapKhoInput = dt;
           _NgayInput = ngayInput;
       }

       /// <summary>
       /// Empty means no warehouse override: LoadDataFromInputTable then keeps the warehouse Load
       /// set from local settings.
       /// </summary>
       private Guid _KhoIDInput = Guid.Empty;
       /// <summary>
       /// Null means no prefill: Load calls LoadDataFromInputTable only when this table is set.
       /// </summary>
       private DataTable _DataTableNhapKhoInput = null;
       /// <summary>
       /// Null keeps the system date that Load puts in the date box.
       /// </summary>
       private DateTime? _NgayInput = null;

       #endregion Constructors

       #region Properties

      /// <summary>
      /// The grid's source as a table, or null when it is bound to anything else; FillTongCong and
      /// ExportExcel depend on it being the voucher's line table.
      /// </summary>
      private DataTable _GridDataSouce
      {
         get { return customGridKhoanMuc.DataSource as DataTable; }
       }     

       #endregion Properties

       #region Method

       #region SetEditState

       /// <summary>
       /// Sets button state for the given mode. Every branch compares the voucher date with the
       /// latest ledger-lock time, so the date box must already hold the voucher date when this
       /// runs; Load calls it only after filling dateNgay.
       /// </summary>
       protected override void SetEditState(EditState editState)
       {
                try
                {
                    // Stored before the base call and the switch, since the delete rule below
                    // reads _EditState.
                    _EditState = editState;
                   base.SetEditState(editState);
                   switch (editState)
                   {
                       case EditState.CreatingNew:
                       case EditState.Modifying:
                           btnSave.Enabled = true;
                           btnEdit.Enabled = false;
                           // Posting is offered only for dates after the latest lock time, e.g. a
                           // lock at the end of the previous month and a voucher dated this month
                           // enables it; a date on or before the lock disables it.
                           btnSaveLedger.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
                           btnSaveLedger.Text = "&Ghi sổ";
                           // In this branch _EditState is never SavedInLedger, so only the
                           // lock-time comparison decides.
                           btnDelete.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem && _EditState != EditState.SavedInLedger;
                           btnPrint.Enabled = false;
                           btnSaveLedger.ImageIndex = 0;
                           // With the config forbidding changes to the voucher date, the date box
                           // becomes read-only while creating or modifying.
                           if (Config.DuocPhepSuaNgayHoaDon == DuocPhepSuaNgayHoaDonHayKhong.KhongDuocPhep)
                               dateNgay.Properties.ReadOnly = true;
                           txtTenDoiTuong.Properties.ReadOnly = true;
                           break;
                       // A saved but unposted voucher can be edited and printed but not saved
                       // again until Edit is pressed.
                       case EditState.Saved:
                           btnSave.Enabled = false;
                           btnEdit.Enabled = true;
                           btnSaveLedger.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
                           btnSaveLedger.Text = "&Ghi sổ";
                           btnDelete.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem && _EditState != EditState.SavedInLedger;
                           btnPrint.Enabled = true;
                           btnSaveLedger.ImageIndex = 0;
                           break;
                       // A posted voucher cannot be edited; the ledger button turns into the
                       // undo-posting action, with the second image.
                       case EditState.SavedInLedger:
                           btnSave.Enabled = false;
                           btnEdit.Enabled = false;
                           btnSaveLedger.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
                           btnSaveLedger.Text = "&Bỏ ghi";
                           // Always false here, because _EditState is SavedInLedger in this
                           // branch: a posted voucher cannot be deleted.
                           btnDelete.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem && _EditState != EditState.SavedInLedger;
                           btnPrint.Enabled = true;
                           btnSaveLedger.ImageIndex = 1;
                           break;
                   }
                   // The ledger button is hidden entirely for vouchers not flagged DinhKhoan;
                   // SetChungTuProperties sets that flag for every new voucher.
                   btnSaveLedger.Visible = _ChungTu.DinhKhoan;
               }
               catch (Exception ex)
               {
                   // Any failure, typically while reading the lock time, ends with this message
                   // and leaves the buttons set so far as they are.
                   MessageBox.Show("Lỗi thời lấy thời điểm khóa sổ.\n" + ex.Message);
               }

       }
       #endregion

       #region SetNumberFormat

       /// <summary>
       /// Applies the shared number formats to the exchange rate, both totals and the grid's
       /// numeric columns.
       /// </summary>
       protected override void SetNumberDisplayFormat()
       {
           FrmBase.FormatTextEdit(txtTyGia, TextFormatType.Integer);
           FrmBase.FormatTextEdit(txtSoTienNT, TextFormatType.Integer);
           FrmBase.FormatTextEdit(txtSoTienQD, TextFormatType.Integer);
           FrmBase.FormatNumberInGridView(customGridKhoanMuc.gridViewKhoanMuc);
       }

       #endregion

       #region Key Messages

       /// <summary>
       /// Form-level shortcuts are checked before the focused control sees the key; returning true
       /// consumes it.
       /// </summary>
       protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
       {
           switch (keyData)
           {
               case Keys.H | Keys.Alt:
                   // Alt+H jumps to the goods scan box so the next code can be typed and confirmed
                   // with Enter.
                   cmbMaHang.Focus();
                   return true;
               case Keys.F11:
                   // F11 lowers by one the quantity of the line matching the code in the goods
                   // box.
                   TruSoLuongBangPhimTat();
                   return true;
           }
           return base.ProcessCmdKey(ref msg, keyData);
       }

       #endregion Key Messages

       #region FrmEditChungTu_Load

       /// <summary>
       /// Builds the form's data in a fixed order: guard against a second copy, configure lookups,
       /// bind the grid and its events, then fill the header. Any exception, including an unknown
       /// goods code in the input table, ends up in the notifier and leaves the form partly filled.
       /// </summary>
       private void FrmEditPhieuNhapKho_Load(object sender, EventArgs e)
       {
           if (DesignMode)
               return;
           try
           {
               #region Prevent Open Multiple Same ChungTu

               bool shouldShowErrMsg = false;
               // When the same voucher is already open elsewhere the method reports it through the
               // out flag and Load stops before touching any data.
               PreventOpenMultiSameChungTuConcurrency(out shouldShowErrMsg);
               if (shouldShowErrMsg)
                   return;

               #endregion Prevent Open Multiple Same ChungTu

               #region Config MultiSearchCombos

               // Each combo stores the ID column as its value and shows the chosen display column;
               // the two visible columns are what the popup lists.
               cmbDoiTuong.DataSource = DanhMucDoiTuongNghiepVu.GetAll().DataView;
               cmbDoiTuong.DisplayColumn = "Ten";
               cmbDoiTuong.ValueColumn = "ID";
               cmbDoiTuong.AddVisibleColumn("Ma", "Mã");
               cmbDoiTuong.AddVisibleColumn("Ten", "Tên");

               DataView dataView = DanhMucTienTe.GetAll().DataView;
               cmbTienTe.DataSource = dataView;
               cmbTienTe.DisplayColumn = "Ma";
               cmbTienTe.ValueColumn = "ID";
               cmbTienTe.AddVisibleColumn("Ma", "Mã");
               cmbTienTe.AddVisibleColumn("Ten", "Tên");

               dataView = DanhMucDangNhap.GetAll().DataView;
               cmbDangNhap.DataSource = dataView;
               cmbDangNhap.DisplayColumn = "Ten";
               cmbDangNhap.ValueColumn = "ID";
               cmbDangNhap.AddVisibleColumn("Ma", "Mã");
               cmbDangNhap.AddVisibleColumn("Ten", "Tên");

               dataView = DanhMucKho.GetAll().DataView;
               cmbKho.DataSource = dataView;
               cmbKho.DisplayColumn = "Ten";
               cmbKho.ValueColumn = "ID";
               cmbKho.AddVisibleColumn("Ma", "Mã");
               cmbKho.AddVisibleColumn("Ten", "Tên");
               cmbKho.Buttons[1].Visible = false;

               // Only lowest-level accounts are offered for the debit and credit account combos.
               dataView = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
               cmbTaiKhoanNo.DataSource = dataView;
               cmbTaiKhoanNo.DisplayColumn = "SoHieu";
               cmbTaiKhoanNo.ValueColumn = "ID";
               cmbTaiKhoanNo.AddVisibleColumn("SoHieu", "Số hiệu");
               cmbTaiKhoanNo.AddVisibleColumn("Ten", "Tên");

               dataView = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
               cmbTaiKhoanCo.DataSource = dataView;
               cmbTaiKhoanCo.DisplayColumn = "SoHieu";
               cmbTaiKhoanCo.ValueColumn = "ID";
               cmbTaiKhoanCo.AddVisibleColumn("SoHieu", "Số hiệu");
               cmbTaiKhoanCo.AddVisibleColumn("Ten", "Tên");

               #endregion Config MultiSearchCombos

               #region Config CustomGrid

               // The scan box offers only goods in use; cmbMaHang_KeyPress and
               // TruSoLuongBangPhimTat look codes up in the same in-use list.
               cmbMaHang.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
               cmbMaHang.PopupWidth = 500;
               cmbMaHang.PopupHeight = 200;
               cmbMaHang.DisplayColumn = "Ma";
               cmbMaHang.ValueColumn = "ID";
               cmbMaHang.AddVisibleColumn("Ma", "Mã", 100, DevExpress.Utils.FormatType.None);
               cmbMaHang.AddVisibleColumn("Ten", "Tên", 320, DevExpress.Utils.FormatType.None);
               // The config value overrides the SearchWithNumber value the designer gave this
               // combo.
               if (Config.SuDungSearchWithNumberChoCombo != 0)
                   cmbMaHang.SearchWithNumber = true;
               else cmbMaHang.SearchWithNumber = false;

               // A voucher that already exists gets its stored lines; a new voucher (empty ID) gets
               // no rows but the line table's columns, which the grid and the totals need.
               this._ChungTu.LoadKhoanMuc();

               // Binding first is required: FormatColumns, the event hooks below and
               // _GridDataSouce all work on this table.
               customGridKhoanMuc.DataSource = _ChungTu.DanhSachKhoanMuc.DataTable;

               #region Format Columns in GridView

               // Only the column layout configured for this voucher type is applied to the grid.
               customGridKhoanMuc.FormatColumns(Config.GiaoDienChungTu.Filter(_ChungTu.LoaiChungTuID));

               #endregion Format Columns in GridView
               // Hooked after binding and before the controls are filled, so every later line
               // change, including LoadDataFromInputTable and Excel import, recalculates amounts
               // and totals.
               _ChungTu.DanhSachKhoanMuc.DataTable.ColumnChanged += new DataColumnChangeEventHandler(DataTable_ColumnChanged);
               _ChungTu.DanhSachKhoanMuc.DataTable.RowChanged += new DataRowChangeEventHandler(DataTable_RowChanged);
               _ChungTu.DanhSachKhoanMuc.DataTable.RowDeleted += new DataRowChangeEventHandler(DataTable_RowDeleted);


               CustomControls.DataForGrid dataForGrid = null;

               dataForGrid = new CustomControls.DataForGrid();
               dataForGrid.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
               dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
               dataForGrid.AddVisibleColumn("Ten", "Tên");
               dataForGrid.DisplayColumn = "SoHieu";
               dataForGrid.ValueColumn = "ID";
               // Lookup used by the grid for the TaiKhoan1ID column, keyed by that column's name.
               customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan1ID", dataForGrid);

               dataForGrid = new CustomControls.DataForGrid();
               dataForGrid.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
               dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
               dataForGrid.AddVisibleColumn("Ten", "Tên");
               dataForGrid.DisplayColumn = "SoHieu";
               dataForGrid.ValueColumn = "ID";
               customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan2ID", dataForGrid);

               dataForGrid = new DataForGrid();
             

               #region Config popup size of CmbVatTuHangHoa

               // Popup size for the grid's goods lookup, matching the scan box's size set above.
               customGridKhoanMuc.PopupHeight = 200;
               customGridKhoanMuc.PopupWidth = 500;

               #endregion Config popup size of CmbVatTuHangHoa

               dataForGrid = new CustomControls.DataForGrid();
               dataForGrid.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
               dataForGrid.AddVisibleColumn("Ma", "Mã", 100, DevExpress.Utils.FormatType.None);
               dataForGrid.AddVisibleColumn("Ten", "Tên", 320, DevExpress.Utils.FormatType.None);
               dataForGrid.DisplayColumn = "Ten";
               dataForGrid.ValueColumn = "ID";
               // Unlike the scan box, which displays the goods code, the grid's goods column
               // displays the goods name.
               customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", dataForGrid);

               #endregion Config CustomGrid

               #region Display Data in DetailView

               // An empty ID marks a new voucher; otherwise every header control is filled from
               // the stored voucher.
               if (_ChungTu.ChungTuID != Guid.Empty)
               {
                   cmbTienTe.EditValue = _ChungTu.TienTeID;

                   cmbKho.EditValue = _ChungTu.Kho1ID;
                   cmbDangNhap.EditValue = _ChungTu.DangNhapID;
                   cmbDoiTuong.EditValue = _ChungTu.DoiTuongNghiepVu1ID;
                   txtTenDoiTuong.Text = _ChungTu.TenNguoiThucHien;
                   // Filled after the warehouse combo, so the stored number is what shows even if
                   // the warehouse change handler had generated a new one.
                   txtSo.Text = _ChungTu.So;
                   // Only the date part is shown, so a stored time of day appears as midnight in
                   // the date-and-time box.
                   dateNgay.DateTime = _ChungTu.Ngay.Date;
                   txtLyDo.Text = _ChungTu.DienGiai;
                   txtSoChungTuGoc.Text = _ChungTu.SoChungTuGoc;

                   // Setting the rate raises txtTyGia_TextChanged, which recomputes Value4 on the
                   // loaded lines and the totals.
                   txtTyGia.EditValue = _ChungTu.TyGiaThucTe;
                  
                   txtSoTienNT.EditValue = _ChungTu.SoTienNT;
                   txtSoTienQD.EditValue = _ChungTu.SoTienQD;
               
                   cmbTaiKhoanNo.EditValue = _ChungTu.TaiKhoan1ID;
                   cmbTaiKhoanCo.EditValue = _ChungTu.TaiKhoan2ID;

                   // Called after dateNgay is filled, because SetEditState compares that date with
                   // the lock time.
                   if (_ChungTu.GhiSo)
                       SetEditState(EditState.SavedInLedger);
                   else
                       SetEditState(EditState.Saved);

                   foreach (DataRow row in _ChungTu.DanhSachKhoanMuc.DataTable.Rows)
                   {
                       Guid hangNhapKho = (Guid)row["VatTuHangHoa1ID"];
                   }
               }

               #endregion Display Data in DetailView

               else
               {
                   // A new voucher starts in the accounting currency, which hides the conversion
                   // controls through cmbTienTe_EditValueChanged.
                   cmbTienTe.EditValue = ((TienTe)DanhMucTienTe.Instance.GetTienHoachToan()).ID;
                   // The number depends on the warehouse only for one named store, which prefixes
                   // it with the warehouse code followed by PN; otherwise the voucher type's own
                   // numbering is used.
                   if (this.cmbKho.EditValue is Guid && (Guid)this.cmbKho.EditValue != Guid.Empty)
                   {
                    Kho kho = DanhMucKho.Instance.GetByID((Guid)this.cmbKho.EditValue);
                    Store store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                    if (store.Ten.ToUpper().Contains("VALRAREL"))
                    {
                        LoaiChungTu lct = DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho");
                        this.txtSo.Text = base.GenerateSoChungTuFromConfigInCauHinhKhac(lct.ID, kho.Ma + "PN", 4, true);
                    }
                    else
                     this.txtSo.Text = base.GenerateSoChungTuFromConfigInCauHinhKhac(_ChungTu.LoaiChungTuID, true);
                   }
                   else
                       this.txtSo.Text = base.GenerateSoChungTuFromConfigInCauHinhKhac(_ChungTu.LoaiChungTuID, true);
                   // Date must be in place before SetEditState below, which reads it.
                   dateNgay.DateTime = CommonLib.GetSystemDateTime();
                   // Default warehouse from local settings; cmbKho_EditValueChanged also handles a
                   // change of this value by regenerating the number.
                   cmbKho.EditValue = LocalSettings.HeThong.KhoID;
                   // Debit account comes from the configured default for the given property name;
                   // credit account is the one with number 6321.
                   cmbTaiKhoanNo.EditValue = DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("GiaMuaHangHoa");
                   cmbTaiKhoanCo.EditValue = ((DoiTuong)DanhMucTaiKhoan.Instance.GetBySoHieu("6321")).ID;
                   SetEditState(EditState.CreatingNew);
                   // Prefill runs last, after the state is CreatingNew, so ColumnChanged takes its
                   // plain quantity branch for the added lines.
                   if (_DataTableNhapKhoInput != null)
                       LoadDataFromInputTable();
               }

               // Config Format and display Format
               SetNumberDisplayFormat();
           }
           catch (Exception ex)
           {
               // Errors are shown and logged instead of closing the form.
               FrmExceptionNotifier.ShowAndLog(ex);
           }
       }

     
       #endregion FrmEditChungTu_Load

       /// <summary>
       /// Fills the new receipt from the table handed to the constructor. An unknown goods code
       /// stops the fill with a message naming it.
       /// </summary>
       private void LoadDataFromInputTable()
       {
           // A warehouse passed in overrides the default from local settings.
           if (_KhoIDInput != Guid.Empty)
               cmbKho.EditValue = _KhoIDInput;
           if (_NgayInput != null)
               dateNgay.DateTime = (DateTime)_NgayInput;
           // Each remaining row becomes one line. Rows added before an unknown code stay in the
           // grid, since the exception only stops the loop.
           foreach (DataRow row in _DataTableNhapKhoInput.Rows)
           {
               // Zero, negative or unconvertible quantities skip the row; e.g. quantities 5, 0 and
               // -2 give a single line of 5.
               decimal soLuong = CommonLib.ConvertToDecimal(row["SoLuongDat"]);
               if (soLuong <= 0)
                   continue;
               VatTuHangHoa vatTuHangHoa = DanhMucVatTuHangHoa.GetByMa(CommonLib.ConvertToString(row["Ma"]));
               if (vatTuHangHoa == null)
                   throw new CustomException(string.Format("Không tìm thấy hàng hóa mã {0}", row["Ma"]), ExceptionType.InvalidInputInfo);
               // The row is added before its values are set so that ColumnChanged fires for each
               // value. Setting the goods ID fills Value2 and Value12 from the list price and a
               // default quantity; setting Value1 then replaces that quantity and fills Value3 and
               // Value13. With list price 20000 and quantity 3 that gives 60000 in both.
               DataRow dr = _ChungTu.DanhSachKhoanMuc.DataTable.NewRow();
               _ChungTu.DanhSachKhoanMuc.DataTable.Rows.Add(dr);
               dr["VatTuHangHoa1ID"] = ((DoiTuong)vatTuHangHoa).ID;
               dr["Value1"] = soLuong;
           }
       }

       #region FrmEditChungTu ResolveConflictSoChungTu

       /// <summary>
       /// Only acts for the voucher's own number. With showQuestion set, the user is asked before
       /// the number is incremented; otherwise it is incremented by one step without asking.
       /// </summary>
       void FrmEditRelativeChungTu_ResolveConflictSoChungTu(string soChungTu, bool isChungTuGoc, bool showQuestion)
       {
           try
           {
               if (isChungTuGoc)
               {
                   if (showQuestion)
                   {
                       if (System.Windows.Forms.MessageBox.Show(
                          string.Format("Đã có chứng từ số {0} cùng năm tài chính tồn tại trong CSDL.\nBạn có muốn tự động tăng số chứng từ lên 1 đơn vị không?",
                          soChungTu),
                          "Thông báo",
                             System.Windows.Forms.MessageBoxButtons.YesNo,
                                System.Windows.Forms.MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.Yes)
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
           catch (Exception ex)
           {
               FrmExceptionNotifier.ShowAndLog(ex);
           }
       }
       #endregion

       #region Event handling methods

       #region cmbDoiTuong_Changed

       /// <summary>
       /// Copies the chosen object's name into the read-only name box; a value that is not a Guid
       /// makes the cast throw, which is only logged and leaves the old name.
       /// </summary>
       private void cmbDoiTuong_EditValueChanged(object sender, EventArgs e)
       {
           try
           {
               txtTenDoiTuong.Text = DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbDoiTuong.EditValue).Ten;
           }
           catch (Exception ex)
           {
               FrmExceptionNotifier.Log(ex);
           }
       }

       #endregion

       #region cmbTienTe_Changed

       /// <summary>
       /// Shows the chosen currency's rate and hides every conversion control, including the grid's
       /// Value4 column, when it is the accounting currency.
       /// </summary>
       private void cmbTienTe_EditValueChanged(object sender, EventArgs e)
       {
           try
           {
               // An empty or cleared selection leaves rate and captions as they were.
               if (!(this.cmbTienTe.EditValue is Guid) || (Guid)(this.cmbTienTe.EditValue) == Guid.Empty) return;
               TienTe tienTe = DanhMucTienTe.Instance.GetByID((Guid)cmbTienTe.EditValue);

               // Raises txtTyGia_TextChanged, so the converted amounts follow the new currency's
               // rate.
               txtTyGia.EditValue = tienTe.TyGia;

               txtTyGia.Visible = !tienTe.LaTienHoachToan;
               lblTyGia.Visible = !tienTe.LaTienHoachToan;
               lblQuyDoi.Visible = !tienTe.LaTienHoachToan;
               txtSoTienQD.Visible = !tienTe.LaTienHoachToan;
               customGridKhoanMuc.gridViewKhoanMuc.Columns["Value4"].Visible = !tienTe.LaTienHoachToan;
               if (tienTe.LaTienHoachToan)
               {
                   // Value3 keeps its plain caption for the accounting currency; other currencies
                   // add their code to it.
                   customGridKhoanMuc.gridViewKhoanMuc.Columns["Value3"].Caption = "Thành tiền";
               }
               else
               {
                   customGridKhoanMuc.gridViewKhoanMuc.Columns["Value3"].Caption = "Thành tiền " + tienTe.Ma;
               }

              
          }
           catch (Exception ex)
           {
               FrmExceptionNotifier.Log(ex);
           }
       }

       #endregion

       #region cmbDangNhap_Changed

       /// <summary>
       /// Choosing an import type overwrites the reason box with that type's name, replacing
       /// whatever was typed there.
       /// </summary>
       private void cmbDangNhap_EditValueChanged(object sender, EventArgs e)
       {
           try
           {
               if (!(this.cmbDangNhap.EditValue is Guid) || (Guid)(this.cmbDangNhap.EditValue) == Guid.Empty) return;
               DangNhap dangNhap = DanhMucDangNhap.Instance.GetByID((Guid)cmbDangNhap.EditValue);
               txtLyDo.Text = dangNhap.Ten;
           }
           catch (Exception ex)
           {
               FrmExceptionNotifier.Log(ex);
           }
       }

       #endregion

       #region txtTyGia_TextChanged

       /// <summary>
       /// Recomputes every priced line's converted amount with the new rate and refreshes the
       /// totals; e.g. rate 23000 and Value3 10 give Value4 230000.
       /// </summary>
       private void txtTyGia_TextChanged(object sender, EventArgs e)
       {
           try
           {
               // An empty box, while the user is clearing it, changes nothing.
               if (txtTyGia.Text != "" && customGridKhoanMuc.DataSource is DataTable)
               {
                   decimal current = (decimal)(txtTyGia.EditValue);
                   foreach (DataRow row in (customGridKhoanMuc.DataSource as DataTable).Rows)
                   {
                       // Each Value4 assignment also raises ColumnChanged, which refreshes totals
                       // and may trigger the auto-save for this voucher type.
                       if (row["Value3"] != System.DBNull.Value)
                           row["Value4"] = current * (decimal)row["Value3"];
                   }
                   FillTongCong();
               }

           }
           catch (Exception ex)
           {
               FrmExceptionNotifier.ShowAndLog(ex);
           }
       }

       #endregion

       #region dateNgay_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)

       /// <summary>
       /// Date limits apply only for one named store and only to users who are neither the named
       /// account nor in the Admin role, and only while creating or modifying.
       /// </summary>
       private void dateNgay_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
       {
           try
           {
               if (Lists.DanhMucStore.CurrentStore().Ten.ToUpper().Contains("MIREVEX")
                   && CustomSecurity.User.CurUser.UserName != "SupAdmin"
                   && !CustomSecurity.User.CurUser.RoleList.Contains("Admin")
                   )
               {
                   if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                   {
                       DateTime datemoi = new DateTime();
                       DateTime datecu = new DateTime();
                       try
                       {
                           // The old and new values are taken as dates directly. If one is empty
                           // they are converted, an empty value giving the earliest date.
                           datecu = (DateTime)e.OldValue;
                           datemoi = (DateTime)e.NewValue;
                       }
                       catch (System.Exception)
                       {
                           datecu = Convert.ToDateTime(e.OldValue);
                           datemoi = Convert.ToDateTime(e.NewValue);
                       }

                       // Positive when the date moves back; e.g. from the 10th to the 7th gives 3
                       // days, more than 2, so the change is cancelled.
                       TimeSpan ts = datecu - datemoi;
                       if (ts.TotalDays > 2)
                       {
                           // Days is the whole-day part of the span, so 3.5 days shows as 3.
                           MessageBox.Show(string.Format("Không được sửa lùi về quá 2 ngày so với ngày cũ. HIện bạn đã sửa quá {0} ngày", ts.Days));
                           e.Cancel = true;
                       }

                       // Negative when the new date is after now; e.g. now the 10th at 09:00 and
                       // new date the 11th at 10:00 gives about -1.04 days, which is cancelled,
                       // while the 11th at 08:00 passes.
                       ts = CommonLib.GetSystemDateTime() - datemoi;
                       if (ts.TotalDays < -1)
                       {
                           MessageBox.Show(string.Format("Không được điền ngày vượt quá ngày hiện tại"));
                           e.Cancel = true;
                       }

                       // During modification the change is logged with the old and new values,
                       // whether or not a check above cancelled it.
                       if (User.CurUser.UserName != "SupAdmin")
                       {
                           if (_EditState == EditState.Modifying)
                           {
                               Lists.NhatKySuDung.Insert2DB(
                                   "Sửa",
                                   string.Format("ngày chứng từ {0} từ {1} thành {2}", _ChungTu.So, datecu, datemoi));
                           }
                       }
                   }
               }

           }
           catch (Exception)
           {
               
           }
       }

       /// <summary>
       /// Every added or changed line recalculates the totals.
       /// </summary>
       private void DataTable_RowChanged(object sender, DataRowChangeEventArgs e)
       {
           FillTongCong();
       }

       /// <summary>
       /// Derives the dependent amounts of a line after one of its cells changes. The switch goes
       /// by Caption, which equals the column name unless a caption was set. Each assignment below
       /// fires this handler again for the target column, so one edit runs down the chain Value1 →
       /// Value3 → Value4 → totals.
       /// </summary>
       private void DataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
       {
           try
           {
               DataRow row = e.Row;
               decimal donGiaNhapHangKhach;
               switch (e.Column.Caption)
               {
                   // Choosing goods fills both price columns with the list price and sets quantity
                   // 1 when none is present, which in turn runs the Value1 case.
                   case "VatTuHangHoa1ID":
                       if (row["VatTuHangHoa1ID"] is Guid)
                       {
                           donGiaNhapHangKhach = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).GiaBia;
                           row["Value2"] = row["Value12"] = donGiaNhapHangKhach;
                           if (row["Value1"] is decimal == false) row["Value1"] = 1;
                       }
                       break;
                   case "Value1":
                       // For a voucher being modified or already saved,
                       // TonKho.CheckCoXuatAmTrongLichSuMuaBan is asked about this date, goods and
                       // quantity; new vouchers skip the check.
                       if (_EditState != EditState.CreatingNew && row["Value1"] is decimal
                           && row["VatTuHangHoa1ID"] is Guid 
                           && TonKho.CheckCoXuatAmTrongLichSuMuaBan(dateNgay.DateTime, (Guid)row["VatTuHangHoa1ID"], (decimal)row["Value1"]))
                       {
                           bool laPhepXuatHangAm = Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.DuocPhep ? true : false;
                           if (!laPhepXuatHangAm)
                           {
                               // Where the config forbids it, the quantity is put back to the one
                               // the stored amount implies: Value3 100000 at price 20000 restores
                               // 5. The reassignment re-enters this handler with a value equal to
                               // that ratio, so it goes no further.
                               if (row["Value2"] is decimal && row["Value3"] is decimal && ((decimal)row["Value1"] != (decimal)row["Value3"] / (decimal)row["Value2"]))
                               {
                                  BasicForms.FrmWarning.Show("Cảnh báo", "Số lượng vừa nhập vào sẽ gây xuất hàng âm cho một số hóa đơn khác.");
                                  row["Value1"] = (decimal)row["Value3"] / (decimal)row["Value2"];
                               }
                           }
                           else
                           {
                               // Where the config allows it, the new quantity is kept and amounts
                               // are recomputed as usual.
                               if (row["Value1"] is decimal && row["Value2"] is decimal)
                               {
                                   e.Row["Value3"] = (decimal)e.Row["Value1"] * (decimal)e.Row["Value2"];
                                   e.Row["Value13"] = (decimal)e.Row["Value1"] * (decimal)e.Row["Value12"];
                                   FillTongCong();
                               }
                           }
                       }
                       else
                       {
                           // Normal case: amount Value3 = quantity × price and Value13 = quantity
                           // × Value12, e.g. 4 × 15000 = 60000.
                           if (row["Value1"] is decimal && row["Value2"] is decimal)
                           {
                               e.Row["Value3"] = (decimal)e.Row["Value1"] * (decimal)e.Row["Value2"];
                               e.Row["Value13"] = (decimal)e.Row["Value1"] * (decimal)e.Row["Value12"];
                               FillTongCong();
                           }
                       }
                       break;
                   case "Value2":
                       // A price change recomputes both amounts only when quantity and price are
                       // both present.
                       if (row["Value1"] is decimal && row["Value2"] is decimal)
                       {
                           e.Row["Value3"] = (decimal)e.Row["Value1"] * (decimal)e.Row["Value2"];
                           e.Row["Value13"] = (decimal)e.Row["Value1"] * (decimal)e.Row["Value12"];
                           FillTongCong();
                       }
                       break;
                   case "Value12":
                       // Only the retail amount depends on Value12; Value3 is left as it is.
                       if (e.Row["Value1"] is decimal && e.Row["Value12"] is decimal)
                           e.Row["Value13"] = (decimal)e.Row["Value1"] * (decimal)e.Row["Value12"];
                       break;
                   case "Value3":
                       // Converted amount = current rate × Value3; clearing Value3 leaves Value4
                       // as it was.
                       if (row["Value3"] != System.DBNull.Value)
                       {
                           decimal current = (decimal)(txtTyGia.EditValue);
                           row["Value4"] = current * (decimal)row["Value3"];
                       }
                       break;
                   case "Value4":
                       // Last link of the chain: totals are refreshed and, for voucher types
                       // flagged AutoSave, the voucher is saved straight away.
                       FillTongCong();
                       if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).AutoSave) this.SaveAutomatically();
                       break;
               }

           }
           catch (Exception ex)
           {
               FrmExceptionNotifier.ShowAndLog(ex);
           }
       }

       /// <summary>
       /// Deleting a line recalculates the totals.
       /// </summary>
       private void DataTable_RowDeleted(object sender, DataRowChangeEventArgs e)
       {
           FillTongCong();
       }

       /// <summary>
       /// Sums the line amounts into the two total boxes and the retail-total field. All three
       /// totals fields are reset first, so an empty grid shows zeros; _TongTienThanhToan and
       /// _TongTienVon always stay at zero here.
       /// </summary>
       protected override void FillTongCong()
       {
           try
           {
               decimal ThanhTienMot = 0;
               decimal ThanhTienHai = 0;
               _TongTienBanLe = 0;
               _TongTienThanhToan = 0;
               _TongTienVon = 0;
               // A grid with no lines skips Compute and keeps the zeros set above.
               if (_GridDataSouce.Rows.Count > 0)
               {
                   // The IS NOT NULL filters make the sums skip lines that are not yet priced.
                   // Value3, Value4 and Value13 feed the original-currency total, the converted
                   // total and the retail total.
                   // Compute gives DBNull when no row is summed (all lines deleted, or none
                   // priced yet); that counts as zero.
                   object sum3 = _GridDataSouce.Compute("SUM(Value3)", "Value3 IS NOT NULL");
                   ThanhTienMot = sum3 == DBNull.Value ? 0 : Convert.ToDecimal(sum3);
                   object sum4 = _GridDataSouce.Compute("SUM(Value4)", "Value4 IS NOT NULL");
                   ThanhTienHai = sum4 == DBNull.Value ? 0 : Convert.ToDecimal(sum4);
                   object sum13 = _GridDataSouce.Compute("SUM(Value13)", "Value13 IS NOT NULL");
                   _TongTienBanLe = sum13 == DBNull.Value ? 0 : Convert.ToDecimal(sum13);
               }
               // Original-currency total is the sum of Value3, converted total the sum of Value4;
               // e.g. lines of 60000 and 40000 give 100000.
               txtSoTienNT.EditValue = ThanhTienMot;
               txtSoTienQD.EditValue = ThanhTienHai;
           }
           catch (Exception ex)
           {
               FrmExceptionNotifier.ShowAndLog(ex);
           }
       }

       #endregion

       #endregion Event handling methods

       #region CheckControlForSaving

       /// <summary>
       /// Validates the header in a fixed order and throws at the first missing field, with a
       /// message for the user; returning true means every check passed.
       /// </summary>
       protected override bool CheckFullInfo()
       {
           {
               // With system-wide numbering, a number already in use is incremented without asking
               // before the other checks run.
               if (base.CheckExistedSoChungTuKhongKemSoMayInDB(txtSo.Text, _ChungTu.ChungTuID)
                   && (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay || Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_KhongCoSoMay))
               {
                   FrmEditRelativeChungTu_ResolveConflictSoChungTu(txtSo.Text, true, false);
               }
               if (txtSo.Text == "")
               {
                   throw new CustomException("Hãy nhập số của hóa đơn", ExceptionType.GeneralUserError);
               }
               if (this.dateNgay.EditValue == null)
               {
                   throw new CustomException("Hãy nhập ngày của hóa đơn", ExceptionType.GeneralUserError);
               }
               if (!(this.cmbDoiTuong.EditValue is Guid) || (Guid)(this.cmbDoiTuong.EditValue) == Guid.Empty)
               {
                   throw new CustomException("Hãy chọn đối tượng thu", ExceptionType.GeneralUserError);
               }
               if (!(this.cmbKho.EditValue is Guid) || (Guid)(this.cmbKho.EditValue) == Guid.Empty)
               {
                   throw new CustomException("Hãy chọn kho", ExceptionType.GeneralUserError);
               }
               if (!(this.cmbTienTe.EditValue is Guid) || (Guid)(this.cmbTienTe.EditValue) == Guid.Empty)
               {
                   throw new CustomException("Hãy chọn tiền tệ", ExceptionType.GeneralUserError);
               }
               if (!(this.cmbDangNhap.EditValue is Guid) || (Guid)(this.cmbDangNhap.EditValue) == Guid.Empty)
               {
                   throw new CustomException("Hãy chọn dạng nhập", ExceptionType.GeneralUserError);
               }
               // The original-currency total must be above zero, so a voucher whose lines are all
               // unpriced or zero-priced fails with the at-least-one-line message.
               if (this.txtSoTienNT.EditValue == null || (decimal)(txtSoTienNT.EditValue) <= 0)
               {
                   throw new CustomException("Hãy nhập ít nhất một khoản mục", ExceptionType.GeneralUserError);
               }
               if (!(this.cmbTaiKhoanNo.EditValue is Guid) || (Guid)(this.cmbTaiKhoanNo.EditValue) == Guid.Empty)
               {
                   throw new CustomException("Hãy chọn tài khoản ghi nợ", ExceptionType.GeneralUserError);
               }
               if (!(this.cmbTaiKhoanCo.EditValue is Guid) || (Guid)(this.cmbTaiKhoanCo.EditValue) == Guid.Empty)
               {
                   throw new CustomException("Hãy chọn tài khoản ghi có", ExceptionType.GeneralUserError);
               }

               // The grid's own line check runs last, after every header field is known to be
               // filled.
               if (!customGridKhoanMuc.CheckDetailKhoanMuc())
                   throw new CustomException("Hãy nhập ít nhất một khoản mục", ExceptionType.GeneralUserError);
           }
           return true;
       }

       #endregion CheckControlForSaving

       #region SetChungTuPropertiesBeforeSaving

       /// <summary>
       /// Copies the form into the voucher before it is stored. The header fields are copied only
       /// when the grid has rows; the line loops below run in every case.
       /// </summary>
       protected override void SetChungTuProperties()
       {
           base.SetChungTuProperties();
           // New vouchers are always flagged for posting, which also makes the ledger button
           // visible.
           if (_EditState == EditState.CreatingNew) _ChungTu.DinhKhoan = true;
           if (customGridKhoanMuc.gridViewKhoanMuc.DataRowCount > 0)
           {
               _ChungTu.So = txtSo.Text;
               // A number that starts with the machine part is stored a second time without it;
               // otherwise both fields hold the same text.
               if (CommonLib.StartWithSoMay(txtSo.Text))
                   _ChungTu.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(txtSo.Text);
               else _ChungTu.SoKhongKemSoMay = txtSo.Text;
               _ChungTu.Ngay = new NullableDate(dateNgay.DateTime);
               _ChungTu.SoChungTuGoc = txtSoChungTuGoc.Text;
               _ChungTu.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;
               _ChungTu.TenNguoiThucHien = txtTenDoiTuong.Text;
               _ChungTu.DienGiai = txtLyDo.Text;
               _ChungTu.TienTeID = (Guid)cmbTienTe.EditValue;
               _ChungTu.TyGiaThucTe = (decimal)(txtTyGia.EditValue);

               // The totals go into the voucher's row directly; both boxes must hold decimals, as
               // FillTongCong leaves them.
               _ChungTu.DataRow["SoTienNT"] = (decimal)(txtSoTienNT.EditValue);
               _ChungTu.DataRow["SoTienQD"] = (decimal)(txtSoTienQD.EditValue);

               _ChungTu.Kho1ID = (Guid)(cmbKho.EditValue);
     
               _ChungTu.TaiKhoan1ID = (Guid)cmbTaiKhoanNo.EditValue;
               _ChungTu.TaiKhoan2ID = (Guid)cmbTaiKhoanCo.EditValue;
               _ChungTu.DangNhapID = (Guid)cmbDangNhap.EditValue;
               // Retail total as summed by the last FillTongCong.
               _ChungTu.Value13 = _TongTienBanLe;
           }
           // Each line keeps a copy of its retail price and retail amount in Value6 and Value7.
           foreach (KhoanMucChungTu khoanMucCT in _ChungTu.DanhSachKhoanMuc)
           {
               khoanMucCT.Value6 = khoanMucCT.Value12;
               khoanMucCT.Value7 = khoanMucCT.Value13;
           }
           // Stores each line's grid position in ThuTuKhoanMucTrongChungTu, matching grid rows to
           // lines by goods ID.
           for (int i = 0; i < customGridKhoanMuc.gridViewKhoanMuc.DataRowCount; i++)
           {
               DataRow row = customGridKhoanMuc.gridViewKhoanMuc.GetDataRow(i);
               foreach (KhoanMucChungTu khoanMuc in _ChungTu.DanhSachKhoanMuc)
               {
                   if (khoanMuc.VatTuHangHoa1ID == (Guid)row["VatTuHangHoa1ID"] && khoanMuc.ThuTuKhoanMucTrongChungTu != i)
                   {
                       khoanMuc.ThuTuKhoanMucTrongChungTu = i;
                   }
               }
           }
       }

       #endregion

       #endregion Methods

       /// <summary>
       /// Imports lines from an Excel sheet. The object must be chosen first; rows that cannot be
       /// used are collected with a reason and can be exported back to Excel at the end.
       /// </summary>
       private void btnReadFromExcelFile_Click(object sender, EventArgs e)
       {
           object objDoiTuongEditValue = cmbDoiTuong.EditValue;
           if (!(objDoiTuongEditValue is Guid) || (Guid)(objDoiTuongEditValue) == Guid.Empty)
           {
               FrmWarning.Show("Thông báo", "Cần nhập thông tin khách hàng trước khi nhập hàng để có thể lưu được nhớ giá");
               return;
           }

           try
           {
               DataTable dtExcel = ImportFromExcel.ImportExcelToDataTable();
               if (dtExcel == null || dtExcel.Rows.Count <= 0)
               {
                   MessageBox.Show("Không có dữ liệu nào trong file excel");
                   return;
               }

               // The reason column is added before cloning, so the table of rejected rows carries
               // it too.
               dtExcel.Columns.Add("LyDoKhongDocDuoc", typeof(string));
               DataTable hangKhongNhapNhapThanhCong = dtExcel.Clone();
               int hangDaDoc = 0;
               // Counts the added reason column, so the sheet needs at least five columns; with
               // fewer nothing is imported and no message is shown.
               if (dtExcel.Columns.Count >= 6)
               {
                   for (int i = 0; i < dtExcel.Rows.Count; i++)
                   {
                       // The counter is increased after it is formatted, so a sheet of 3 rows
                       // shows 0/3, 1/3 and 2/3.
                       BasicForms.FrmProgressBar.Status = string.Format("Đang đọc dữ liệu từ file excel, được {0}/{1} dòng", hangDaDoc++, dtExcel.Rows.Count);

                       try
                       {
                           DataRow drowHangTrongExcel = dtExcel.Rows[i];
                           // Column2 to Column5 hold the customer's code, the customer's name, the
                           // quantity and the unit price.
                           string maHangKhachHang = CommonLib.ConvertToString(drowHangTrongExcel["Column2"]);
                           string tenHangKhachHang = CommonLib.ConvertToString(drowHangTrongExcel["Column3"]);
                           decimal soLuong = CommonLib.ConvertToDecimal(drowHangTrongExcel["Column4"]);
                           decimal donGia = CommonLib.ConvertToDecimal(drowHangTrongExcel["Column5"]);
                           // Goods are found by the customer's code or name; an unmatched row and
                           // a row with quantity zero or less are both rejected.
                           VatTuHangHoa vatTuHangHoa = DanhMucVatTuHangHoa.GetByMaOrTenHangKH(maHangKhachHang, tenHangKhachHang);
                           if (vatTuHangHoa != null && soLuong > 0)
                           {
                               DataRow drDest = _ChungTu.DanhSachKhoanMuc.DataTable.NewRow();
                               drDest["VatTuHangHoa1ID"] = vatTuHangHoa.ID;
                               drDest["Value1"] = soLuong;
                               drDest["Value2"] = donGia;

                               // The values are set before the row joins the table; adding it
                               // raises RowChanged, which refreshes the totals.
                               _ChungTu.DanhSachKhoanMuc.DataTable.Rows.Add(drDest);
                           }
                           else
                           {
                               if (vatTuHangHoa == null)
                                   drowHangTrongExcel["LyDoKhongDocDuoc"] = drowHangTrongExcel["LyDoKhongDocDuoc"] + "Không tìm thấy hàng hóa; ";

                               // Both reasons can apply to one row, e.g. "Không tìm thấy hàng hóa;
                               // Số lượng <= 0; ".
                               if (soLuong <= 0)
                                   drowHangTrongExcel["LyDoKhongDocDuoc"] = drowHangTrongExcel["LyDoKhongDocDuoc"] + "Số lượng <= 0; ";

                               hangKhongNhapNhapThanhCong.ImportRow(drowHangTrongExcel);
                           }
                       }
                       catch (SqlException ex)
                       {
                           // SQL errors and any other error abort the whole import; lines already
                           // added stay in the grid.
                           throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                       }
                       catch (Exception ex)
                       {
                           if (ex is CustomException) throw ex;
                           throw new Exception(ex.Message);
                       }
                   }

                   FillTongCong();

                   if ((hangKhongNhapNhapThanhCong != null && hangKhongNhapNhapThanhCong.Rows.Count > 0)
                   && (MessageBox.Show("Bạn có muốn đưa ra excel những hàng không nhập thành công?", "Thống báo",
                 MessageBoxButtons.YesNo) == DialogResult.Yes))
                   {
                       ExportToExcel.ExportDataToExcel("Danh sách hàng không nhập thành công", hangKhongNhapNhapThanhCong);
                   }
               }

           }
           catch (Exception ex)
           {
               FrmExceptionNotifier.ShowAndLog(ex);
           }
           finally
           {
               // Runs on every path, including the early returns, so the progress display is
               // always closed.
               BasicForms.FrmProgressBar.FinishShowProgress();
           }
       }

       /// <summary>
       /// F11 handler: lowers by one the first line with the goods typed in the scan box, but never
       /// below 1; e.g. 3 becomes 2, while 1 stays 1.
       /// </summary>
       private void TruSoLuongBangPhimTat()
       {
           VatTuHangHoa vthh = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
           if (vthh != null)
               foreach (KhoanMucChungTu khoanMucChungTu in _ChungTu.DanhSachKhoanMuc)
               {
                   if (khoanMucChungTu.VatTuHangHoa1ID == vthh.ID)
                   {
                       if (khoanMucChungTu.Value1 > 1)
                       {
                           khoanMucChungTu.Value1--;
                           // Marks the stock label with SL-: an SL+ marker is switched, and a
                           // label with no marker gets the prefix.
                           if (lblThongTinTonKho.Text.Contains("SL"))
                               lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL+", "SL-");
                           else
                           {
                               if (!lblThongTinTonKho.Text.Contains("SL-"))
                                   lblThongTinTonKho.Text = string.Format("SL- | {0}", lblThongTinTonKho.Text);
                           }                           
                       }
                       // Stops after the first line with these goods, whether or not it was
                       // lowered.
                       return;
                   }
               }
       }

       /// <summary>
       /// Enter in the scan box adds one unit of the typed goods: an existing line is increased,
       /// otherwise a new line is added with quantity 1 at the list price.
       /// </summary>
       private void cmbMaHang_KeyPress(object sender, KeyPressEventArgs e)
       {
           if(e.KeyChar=='\r')
           {
           VatTuHangHoa vthh=DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
           KhoanMucChungTu khoanMucChungTu;
           if (vthh != null)
           {
               foreach (KhoanMucChungTu khoanMucCT in _ChungTu.DanhSachKhoanMuc)
               {
                   if (khoanMucCT.VatTuHangHoa1ID == vthh.ID)
                   {
                       khoanMucCT.Value1++;
                       // Marks the stock label with SL+, switching an SL- marker or adding the
                       // prefix when there is none.
                       if (lblThongTinTonKho.Text.Contains("SL"))
                           lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL-", "SL+");
                       else
                       {
                           if (!lblThongTinTonKho.Text.Contains("SL+"))
                               lblThongTinTonKho.Text = string.Format("SL+ | {0}", lblThongTinTonKho.Text);
                       }
                       
                       return;
                   }
               }
               // Reached only when no line holds these goods yet.
               khoanMucChungTu = _ChungTu.DanhSachKhoanMuc.CreateNew();
               khoanMucChungTu.VatTuHangHoa1ID = vthh.ID;
               khoanMucChungTu.Value1 = 1;
               khoanMucChungTu.Value2 = vthh.GiaBia;
               _ChungTu.DanhSachKhoanMuc.Add(khoanMucChungTu);
 
           }
           else
           {
               // A code that exists only among goods not in use gets this message; an unknown code
               // is ignored.
               VatTuHangHoa hhtemp = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", cmbMaHang.Text);
               if (hhtemp != null)
               {
                   System.Windows.Forms.MessageBox.Show("Hàng này đã có trong danh mục nhưng ở trạng thái không dùng");
               }
           }
           }
       }

       /// <summary>
       /// A line removed in the grid is first logged with the voucher number and type code, then
       /// deleted from the database at once, without waiting for a save.
       /// </summary>
       private void customGridKhoanMuc_XoaKhoanMuc(object sender, DataRow row)
       {
           try
           {
               base.LogXoaKhoanMuc(row, "", txtSo.Text, DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ma);

               _ChungTu.DanhSachKhoanMuc.DeleteSingleKhoanMucFromDB(row);
           }
           catch (Exception ex)
           {
               FrmExceptionNotifier.ShowAndLog(ex);
           }
       }

       /// <summary>
       /// Text typed in the goods column that matches no goods opens the goods editor, passing the
       /// typed text for both arguments.
       /// </summary>
       private void customGridKhoanMuc_InvalidValueException(DevExpress.XtraGrid.Views.Grid.GridView gridView, string inputText)
       {
           if (gridView.FocusedColumn.FieldName == "VatTuHangHoa1ID" && inputText != "")
           {
               FrmEditHangHoa frmEditHangHoa = new FrmEditHangHoa(inputText, inputText);
               if (frmEditHangHoa.ShowDialog() == DialogResult.OK)
               {
                   VatTuHangHoa vatTuHangHoa = (VatTuHangHoa)frmEditHangHoa.DoiTuong;
                   // The new goods' ID goes into the focused cell, which fires ColumnChanged and
                   // fills price and quantity.
                   gridView.SetFocusedValue(vatTuHangHoa.ID);
               }
               else
               {
                   // On cancel, Tab moves focus on so the grid leaves the cell.
                   SendKeys.Send("{TAB}");
               }
           }
       }

       /// <summary>
       /// Stock info is shown only once a warehouse is chosen.
       /// </summary>
       private void cmbMaHang_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
       {
           if (!(this.cmbKho.EditValue is Guid) || (Guid)(this.cmbKho.EditValue) == Guid.Empty)
           {
               return;
           }
           try
           {
               TinhToanVaHienThiTon((Guid)this.cmbKho.EditValue, vatTuHangHoaID);
           }
           catch (Exception ex)
           {
               FrmExceptionNotifier.ShowAndLog(ex);
           }
       }

       /// <summary>
       /// Hides the stock label; its text stays as it was until the next show request rewrites it.
       /// </summary>
       private void cmbMaHang_RequireHideThongTinTonKho(object sender)
       {
           this.lblThongTinTonKho.Visible = false;
       }

       /// <summary>
       /// Same route as the scan box: both sources end in TinhToanVaHienThiTon.
       /// </summary>
       private void customGridKhoanMuc_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
       {
           if (!(this.cmbKho.EditValue is Guid) || (Guid)(this.cmbKho.EditValue) == Guid.Empty)
           {
               return;
           }
           try
           {
               TinhToanVaHienThiTon((Guid)this.cmbKho.EditValue, vatTuHangHoaID);
           }
           catch (Exception ex)
           {
               FrmExceptionNotifier.ShowAndLog(ex);
           }
       }

       private void customGridKhoanMuc_RequireHideThongTinTonKho(object sender)
       {
           this.lblThongTinTonKho.Visible = false;
       }

       /// <summary>
       /// Computes stock for one goods item as of one second before the voucher's date and time, so
       /// the figure is the stock just before this receipt, and shows it in the stock label.
       /// </summary>
       private void TinhToanVaHienThiTon(Guid khoID, Guid vatTuHangHoaID)
       {
           if (khoID == Guid.Empty || vatTuHangHoaID == Guid.Empty)
           {
               return;
           }

           using (SqlConnection conn = new SqlConnection(LocalSettings.ConnectString))
           {
               try
               {
                   conn.Open();
                   SqlCommand cmd = conn.CreateCommand();
                   VatTuHangHoa vatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID(vatTuHangHoaID);

                   TonKho ton = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(cmd, dateNgay.DateTime.AddSeconds(-1), khoID, vatTuHangHoaID);
                   TonKho tongTon = TonKho.CalculateTongTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVao(cmd, dateNgay.DateTime.AddSeconds(-1), vatTuHangHoaID);

                   TonKho tongMua = TonKho.CalculateTongMuaTheoThoiDiemKhoaSoGanNhat(cmd, dateNgay.DateTime.AddSeconds(-1), vatTuHangHoaID);
                   TonKho tongBan = TonKho.CalculateTongBanTheoThoiDiemKhoaSoGanNhat(cmd, dateNgay.DateTime.AddSeconds(-1), vatTuHangHoaID);

                   // Quantities are cut to whole numbers by the int cast, e.g. 12.7 shows 12 and
                   // -0.5 shows 0. The new text also drops any SL+ or SL- marker.
                   this.lblThongTinTonKho.Text = string.Format(" Tổng tồn: {0} |  Tồn tại quầy: {1}"
                       , (int)tongTon.SoLuong, (int)ton.SoLuong);
                   this.lblThongTinTonKho.Visible = true;
               }
               catch (SqlException ex)
               {
                   throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
               }
               catch (Exception ex)
               {
                   if (ex is CustomException) throw ex;
                   throw new Exception(ex.Message);
               }
               finally
               {
                   conn.Close();
               }
           }
       }

       /// <summary>
       /// Regenerates the voucher number whenever the warehouse changes; a null value leaves it as
       /// it is.
       /// </summary>
       private void cmbKho_EditValueChanged(object sender, EventArgs e)
       {
           try
           {
               if (cmbKho.EditValue == null) return;
               if (cmbKho.EditValue is Guid && (Guid)cmbKho.EditValue!=Guid.Empty)
               {
                   Kho kho = DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);
                   Store store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                   // For one named store the number uses the warehouse code followed by PN; every
                   // other case uses the voucher type's own numbering.
                   if (store.Ten.ToUpper().Contains("VALRAREL"))
                   {
                       LoaiChungTu lct = DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho");
                       this.txtSo.Text = base.GenerateSoChungTuFromConfigInCauHinhKhac(lct.ID, kho.Ma + "PN", 4, true);
                   }
                   else
                       this.txtSo.Text = base.GenerateSoChungTuFromConfigInCauHinhKhac(_ChungTu.LoaiChungTuID, true);
               }
               else this.txtSo.Text = base.GenerateSoChungTuFromConfigInCauHinhKhac(_ChungTu.LoaiChungTuID, true);
           }
           catch (Exception ex)
           {
               FrmExceptionNotifier.ShowAndLog(ex);
           }
       }

       /// <summary>
       /// Exports goods code, quantity and unit price of each line into the import template table,
       /// so the file matches the layout the template defines.
       /// </summary>
       protected override void ExportExcel()
       {
           DataSet ds = new DataSet();
           ExportToExcel.PreparingTableForExportExcel(ref ds);
           DataTable tblDanhMucHangHoa = ds.Tables["DanhMucHangHoa"];
           DataTable tblKhoanMuc = ds.Tables["MauNhapPhieuNhapXuatKho"];

           string maHangHoa = "";
           string maNhom = "";
           string tenHangHoa = "";

           string ghiChu = "";
           string tenNguoiGiao = "";
           string kho = "";

           decimal soLuong = 0;
           decimal donGia = 0;

           foreach (DataRow row in _GridDataSouce.Rows)
           {
               VatTuHangHoa vth = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
               // Lines whose goods are no longer found are left out of the file.
               if (vth!=null)
               {
                   maHangHoa = vth.Ma;
                   maNhom = DanhMucNhomVatTuHangHoa.Instance.GetByID(DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).NhomVatTuHangHoa.ID).Ma;
                   tenHangHoa = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten;
                   soLuong = (decimal)row["Value1"];
                   donGia = (decimal)row["Value2"];           

                   try
                   {
                       tblKhoanMuc.Rows.Add(maHangHoa,soLuong,donGia);
                   }
                   catch (Exception ex)
                   {
                       throw new Exception(ex.Message);
                   }
               }
               else
               {
                   continue;
               }
           }
           // File name is the voucher number, the company name and the chosen object's name,
           // joined by dashes.
           string fileName = string.Format("{0}-{1}-{2}", txtSo.Text, Config.TenDoanhNghiep,
               cmbDoiTuong.Text);
           try
           {
               BasicForms.FrmProgressBar.StartShowProgress();
               ExportToExcel.ExportDataToExcel(tblKhoanMuc, fileName);
           }
           catch (Exception ex)
           {
               throw new Exception(ex.Message);
           }
           finally
           {
               BasicForms.FrmProgressBar.FinishShowProgress();
           }
       }

       /// <summary>
       /// Exports each line with unit, list price, percentage, price, amount and note, under two
       /// header lines with the voucher type and its number and date.
       /// </summary>
       protected override void ExportExcelFullInfo()
       {
           DataSet ds = new DataSet();
           ExportToExcel.PreparingTableForExportExcelForValraRel(ref ds);
           DataTable tblKhoanMuc = ds.Tables["KhoanMucChungTuCoGiaVon"];

           string maHangHoa = "";
           string tenHangHoa = "";
           string donVi = "";
           string ghiChu="";
           decimal soLuong = 0;
           decimal donGiaChuaVat = 0;
           decimal chietKhau = 0;
           decimal donGia = 0;
           decimal thanhTien = 0;
           if (customGridKhoanMuc.DataSource is DataTable)
           {
               foreach (DataRow row in (customGridKhoanMuc.DataSource as DataTable).Rows)
               {
                   try
                   {
                       VatTuHangHoa vatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
                       maHangHoa = vatTuHangHoa.Ma;
                       tenHangHoa = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten;
                       donVi = vatTuHangHoa.DonViTinh;
                       soLuong = (decimal)row["Value1"];

                       donGiaChuaVat = vatTuHangHoa.GiaBia;
                       chietKhau = 0;

                       donGia = (decimal)row["Value2"];
                       thanhTien = (decimal)row["Value3"];

                       // Price as a percentage of list price, rounded to a whole number with
                       // .NET's default half-to-even rounding: price 45000 on list 50000 gives 90,
                       // and 12.5 would give 12. A list price of zero leaves the value at 0.
                       if (donGiaChuaVat != 0)
                           chietKhau = Math.Round(donGia / donGiaChuaVat * 100,0);

                       // A line without a Text1 string gets an empty note.
                       if (row["Text1"] is String)
                           ghiChu = row["Text1"].ToString();
                       else
                           ghiChu = "";
                       tblKhoanMuc.Rows.Add(maHangHoa, tenHangHoa, donVi, soLuong, donGiaChuaVat,chietKhau, donGia, thanhTien, ghiChu);

                   }
                   catch (Exception ex)
                   {
                       throw new Exception(ex.Message);
                   }
               }
           }

           DoiTuongNghiepVu doiTuong = DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID);
         
           // Two header lines above the table: the voucher type name in capitals, then its number
           // and date.
           string[] listInfoDonHang = new string[] { 
                            DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten.ToUpper(),                                           
                            string.Format("Số: {0} - Ngày: {1}", _ChungTu.So, _ChungTu.Ngay.ToVnFormat()),                                         
                        };
           string fileName = string.Format("{0}-{1}", txtSo.Text, Config.TenDoanhNghiep);
           try
           {
               BasicForms.FrmProgressBar.StartShowProgress();
               ExportToExcel.ExportDataToExcel(listInfoDonHang, tblKhoanMuc, fileName);
           }
           catch (Exception ex)
           {
               throw new Exception(ex.Message);
           }
           finally
           {
               BasicForms.FrmProgressBar.FinishShowProgress();
           }
       }
   }
}
