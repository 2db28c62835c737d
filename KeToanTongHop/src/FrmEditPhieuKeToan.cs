/*
 * Edits one general accounting voucher: a header (business object, currency and rate, number,
 * date, reason) and a grid of lines, each with a debit account, a credit account, amounts and
 * converted amounts. The form is built by one of two constructors (open a voucher, or copy one
 * into a new voucher). Its Load handler then binds the lookups and the line table, subscribes to
 * that table's change events, and fills the header from the voucher, from defaults or from the
 * copy source. After that, table events keep the converted amounts and the footer totals current.
 * The posting mode (radio buttons) decides which account is shared by every line. Save-time checks
 * and the write-back of header fields and line order are supplied through the base class's
 * overridable hooks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Grid;
using GeneralLibs;
using BasicForms;
using Vouchers;
using Lists;
using CustomControls;
namespace KeToanTongHop
{
    /// <summary>
    /// Phiếu kế toán
    /// </summary>
    public class FrmEditPhieuKeToan : FrmEditChungTu
    {
        /// <summary>
        /// Two-column layout holding the header panels. SetEditState enables it as one block, so
        /// every header input inside follows the edit state together.
        /// </summary>
        protected System.Windows.Forms.TableLayoutPanel tblPnlGeneral;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.TextEdit txtSo;
        private DevExpress.XtraEditors.TextEdit txtTyGia;
        private DevExpress.XtraEditors.DateEdit dateNgay;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblTyGia;
        private System.Windows.Forms.Label label1;
        private DividerPanel.Divider divider4;
        private DividerPanel.Divider divider2;
        private System.Windows.Forms.Panel pnlLeft;
        private DevExpress.XtraEditors.ComboBoxEdit cmbNhomDoiTuong;
        private System.Windows.Forms.Label label17;
        private DividerPanel.Divider divider1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private DividerPanel.Divider divider7;
        private System.Windows.Forms.Label lblTaiKhoanChung;
        private DividerPanel.Divider divider5;
        private System.Windows.Forms.RadioButton radioNNo1Co;
        private System.Windows.Forms.RadioButton radio1NoNCo;
        private System.Windows.Forms.RadioButton radio1No1Co;
        private DividerPanel.Divider divider3;
        /// <summary>
        /// Footer total of converted amounts (Value2 over the counted lines). FillTongCong writes
        /// it, and SetChungTuProperties casts its EditValue to decimal when saving.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtSoTienQD;
        /// <summary>
        /// Footer total of original-currency amounts (Value1 over the counted lines). CheckFullInfo
        /// reads its text to reject a voucher with no counted lines.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtSoTienNT;
        private System.Windows.Forms.Label lblQuyDoi;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Business-object lookup. Its data view is replaced whenever the object group changes, and
        /// its value is copied into each line's Text1/Text2.
        /// </summary>
        private CustomControls.MultiSearchDropDown cmbDoiTuong;
        private CustomControls.MultiSearchDropDown cmbTienTe;
        /// <summary>
        /// Shared account used in the one-to-many posting modes. It is the debit account
        /// (TaiKhoan1ID) in "1 Nợ N Có" and the credit account (TaiKhoan2ID) in "N Nợ 1 Có". It is
        /// hidden in "1 Nợ 1 Có".
        /// </summary>
        private CustomControls.MultiSearchDropDown cmbTaiKhoanChung;
        /// <summary>
        /// Line grid bound to the voucher's line DataTable. Its view exposes columns named
        /// TaiKhoan1ID/TaiKhoan2ID/Value1–Value4, which this form shows, hides, renames and
        /// reorders.
        /// </summary>
        private CustomControls.CustomGrid customGridKhoanMuc;
        /// <summary>
        /// Reason field. Its list holds earlier descriptions for the selected object, and its text
        /// is what gets saved as DienGiai.
        /// </summary>
        private CustomControls.MultiSearchDropDownForReason cmbLyDo;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor
        /// Override để gán chứng từ
        /// </summary>
        /// <param name="chungTu"></param>
        public FrmEditPhieuKeToan(ChungTu chungTu)
        {
            // Controls must exist before the voucher is assigned, because the Load handler reads
            // both.
            InitializeComponent();
            // The voucher's fields and lines are copied into the controls later, in the Load
            // handler, not here.
            _ChungTu = chungTu;
        }

        /// <summary>
        /// Copy chứng từ
        /// </summary>
        /// <param name="chungTuGocCopy"></param>
        /// <param name="chungTuNew"></param>
        public FrmEditPhieuKeToan(ChungTu chungTuGocCopy, ChungTu chungTuNew)
        {
            // Copy mode: the Load handler first prepares the target voucher as a new or existing
            // one, then CopyChungTu overlays the source's header and lines.
            InitializeComponent();

            //Gán chứng từ
            _IsCopy = true;
            // The source voucher is only read. Its lines are loaded and duplicated into chungTuNew
            // by CopyChungTu.
            this._ChungTuGocCopy = chungTuGocCopy;
            _ChungTu = chungTuNew;
            // Marks the new copy as a posted-entry voucher up front, matching what
            // SetChungTuProperties sets when saving in create or modify mode.
            _ChungTu.DinhKhoan = true;
        }

        /// <summary>
        /// Thiết lập trạng thái hiển thị
        /// </summary>
        /// <param name="editState"></param>
        protected override void SetEditState(EditState editState)
        {
            // Every branch reads the last lock time, so a failure there (database or catalogue)
            // lands in the catch, shows the message, and leaves the controls as they were.
            try
            {
                // Stored before the switch, so the btnDelete conditions below see the new state.
                // In the SavedInLedger branch that condition is therefore false.
                _EditState = editState;
                switch (editState)
                {
                    // Creating and modifying share one layout: header, grid, totals, posting mode
                    // and shared account are all editable; saving is allowed and printing is not.
                    case EditState.CreatingNew:
                    case EditState.Modifying:
                        tblPnlGeneral.Enabled = true;
                        customGridKhoanMuc.gridViewKhoanMuc.OptionsBehavior.Editable = true;
                        txtSoTienNT.Enabled = true;
                        txtSoTienQD.Enabled = true;
                        radio1No1Co.Enabled = true;
                        radio1NoNCo.Enabled = true;
                        radioNNo1Co.Enabled = true;
                        cmbTaiKhoanChung.Enabled = true;

                        btnSave.Enabled = true;
                        btnEdit.Enabled = false;
                        // Posting is allowed only for a voucher dated strictly after the last lock
                        // time. Example: lock time 31/03 00:00 and voucher date 31/03 (Load sets
                        // Ngay.Date, i.e. midnight) gives "not greater", so the button is
                        // disabled.
                        btnSaveLedger.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
                        btnSaveLedger.Text = "&Ghi sổ";
                        btnDelete.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem
                            && _EditState != EditState.SavedInLedger;
                        btnPrint.Enabled = false;
                        btnSaveLedger.ImageIndex = 0;
                        // A configuration switch can stop the user from changing the voucher date
                        // while creating or editing.
                        if (Config.DuocPhepSuaNgayHoaDon == DuocPhepSuaNgayHoaDonHayKhong.KhongDuocPhep)
                            dateNgay.Properties.ReadOnly = true;
                        break;
                    // Saved but not posted: inputs are locked, Edit is offered, and Post and
                    // Delete still depend on the lock date.
                    case EditState.Saved:
                        tblPnlGeneral.Enabled = false;
                        customGridKhoanMuc.gridViewKhoanMuc.OptionsBehavior.Editable = false;
                        txtSoTienNT.Enabled = false;
                        txtSoTienQD.Enabled = false;
                        radio1No1Co.Enabled = false;
                        radio1NoNCo.Enabled = false;
                        radioNNo1Co.Enabled = false;
                        cmbTaiKhoanChung.Enabled = false;

                        btnSave.Enabled = false;
                        btnEdit.Enabled = true;
                        btnSaveLedger.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
                        btnSaveLedger.Text = "&Ghi sổ";
                        btnDelete.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem
                            && _EditState != EditState.SavedInLedger;
                        btnPrint.Enabled = true;
                        btnSaveLedger.ImageIndex = 0;
                        break;
                    // Posted: the same button now reads "Bỏ ghi" with the other image index. Edit
                    // is off, and Delete is always off here because _EditState equals
                    // SavedInLedger.
                    case EditState.SavedInLedger:
                        tblPnlGeneral.Enabled = false;
                        customGridKhoanMuc.gridViewKhoanMuc.OptionsBehavior.Editable = true;
                        txtSoTienNT.Enabled = false;
                        txtSoTienQD.Enabled = false;
                        radio1No1Co.Enabled = false;
                        radio1NoNCo.Enabled = false;
                        radioNNo1Co.Enabled = false;
                        cmbTaiKhoanChung.Enabled = false;

                        btnSave.Enabled = false;
                        btnEdit.Enabled = false;
                        btnSaveLedger.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
                        btnSaveLedger.Text = "&Bỏ ghi";
                        btnDelete.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem
                            && _EditState != EditState.SavedInLedger;
                        btnPrint.Enabled = true;
                        btnSaveLedger.ImageIndex = 1;
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi thời lấy thời điểm khóa sổ.\n" + ex.Message);
            }
        }

        /// <summary>
        /// Load grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmEditPhieuKeToan_Load(object sender, EventArgs e)
        {
            // Skip runtime work when the designer hosts the form, because catalogue and database
            // calls would run inside the designer.
            if (DesignMode) return;

            try
            {

                //Ngăn không cho sửa/xóa chứng từ khi người khác sửa/xóa chứng từ này
                bool hasError = false;
                // Guards against opening a voucher that someone else is editing. On error, the
                // handler stops before any binding or event wiring happens.
                this.PreventOpenMultiSameChungTuConcurrency(out hasError);
                if (hasError) return;

                //Focus vào đối tượng lúc load
                cmbNhomDoiTuong.Focus();
                //Gán data source cho các control

                cmbDoiTuong.DataSource = DanhMucDoiTuongNghiepVu.GetAll().DataView;
                // The business-object dropdown stores the ID and shows the name. Its source is
                // replaced later when the object group changes.
                cmbDoiTuong.DisplayColumn = "Ten";
                cmbDoiTuong.ValueColumn = "ID";
                cmbDoiTuong.AddVisibleColumn("Ma", "Mã");
                cmbDoiTuong.AddVisibleColumn("Ten", "Tên");

                DataView dtTienTe = DanhMucTienTe.GetAll().DataView;
                cmbTienTe.DataSource = dtTienTe;
                cmbTienTe.DisplayColumn = "Ma";
                cmbTienTe.ValueColumn = "ID";
                cmbTienTe.AddVisibleColumn("Ma", "Mã");
                cmbTienTe.AddVisibleColumn("Ten", "Tên");

                // Accounts come from the shared catalogue instance and are shown by account code.
                DataView dtTaiKhoan = DanhMucTaiKhoan.Instance.DataView;
                cmbTaiKhoanChung.DataSource = dtTaiKhoan;
                cmbTaiKhoanChung.DisplayColumn = "SoHieu";
                cmbTaiKhoanChung.ValueColumn = "ID";
                cmbTaiKhoanChung.AddVisibleColumn("SoHieu", "Số hiệu");
                cmbTaiKhoanChung.AddVisibleColumn("Ten", "Tên");

                // Lines must be loaded before binding, because the grid is bound to the DataTable
                // behind DanhSachKhoanMuc.
                _ChungTu.LoadKhoanMuc();
                customGridKhoanMuc.DataSource = _ChungTu.DanhSachKhoanMuc.DataTable;
                // Column layout comes from the UI configuration filtered by this voucher's type
                // ID. SetCachGhiButToan later reapplies its display order.
                customGridKhoanMuc.FormatColumns(Config.GiaoDienChungTu.Filter(_ChungTu.LoaiChungTuID));

                // Subscribed after binding and before any header value is set, so the later writes
                // to lines (object name, account, rate) recompute the converted amounts and
                // totals.
                _ChungTu.DanhSachKhoanMuc.DataTable.ColumnChanged += new DataColumnChangeEventHandler(DataTable_ColumnChanged);
                _ChungTu.DanhSachKhoanMuc.DataTable.RowChanged += new DataRowChangeEventHandler(DataTable_RowChanged);

                // Each grid lookup column gets its own DataForGrid, keyed in HtDataForGrid by the
                // line column name it edits. The five account columns share the same view and
                // settings.
                DataForGrid data;
                data = new DataForGrid();
                data.DataSource = DanhMucTaiKhoan.Instance.DataView;
                data.AddVisibleColumn("SoHieu", "Số hiệu");
                data.AddVisibleColumn("Ten", "Tên");
                data.DisplayColumn = "SoHieu";
                data.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan1ID", data);

                data = new DataForGrid();
                data.DataSource = DanhMucTaiKhoan.Instance.DataView;
                data.AddVisibleColumn("SoHieu", "Số hiệu");
                data.AddVisibleColumn("Ten", "Tên");
                data.DisplayColumn = "SoHieu";
                data.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan2ID", data);

                data = new DataForGrid();
                data.DataSource = DanhMucTaiKhoan.Instance.DataView;
                data.AddVisibleColumn("SoHieu", "Số hiệu");
                data.AddVisibleColumn("Ten", "Tên");
                data.DisplayColumn = "SoHieu";
                data.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan3ID", data);

                data = new DataForGrid();
                data.DataSource = DanhMucTaiKhoan.Instance.DataView;
                data.AddVisibleColumn("SoHieu", "Số hiệu");
                data.AddVisibleColumn("Ten", "Tên");
                data.DisplayColumn = "SoHieu";
                data.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan4ID", data);

                data = new DataForGrid();
                data.DataSource = DanhMucTaiKhoan.Instance.DataView;
                data.AddVisibleColumn("SoHieu", "Số hiệu");
                data.AddVisibleColumn("Ten", "Tên");
                data.DisplayColumn = "SoHieu";
                data.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan5ID", data);

                // Goods lookup for the VatTuHangHoa1ID column, shown by code.
                data = new DataForGrid();
                data.DataSource = DanhMucVatTuHangHoa.GetAll().DataView;
                data.AddVisibleColumn("Ma", "Mã");
                data.AddVisibleColumn("Ten", "Tên");
                data.DisplayColumn = "Ma";
                data.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", data);

                // Selecting the first group ("Tất cả") runs cmbNhomDoiTuong_SelectedIndexChanged,
                // which is wired to EditValueChanged and reloads the full object list.
                cmbNhomDoiTuong.SelectedIndex = 0;

                // A non-empty ID means an existing voucher, so its stored header is shown and the
                // button state follows its posted flag. Otherwise defaults are used.
                if (_ChungTu.ChungTuID != Guid.Empty)
                {
                    //Load from id
                    cmbDoiTuong.EditValue = _ChungTu.DoiTuongNghiepVu1ID;
                    // Setting the currency runs cmbTienTe_EditValueChanged, which loads the
                    // catalogue rate into txtTyGia. The stored rate assigned a few lines later
                    // then overwrites it.
                    cmbTienTe.EditValue = _ChungTu.TienTeID;
                    cmbTaiKhoanChung.EditValue = _ChungTu.TaiKhoan1ID;
                    txtSo.Text = _ChungTu.So;
                    dateNgay.DateTime = _ChungTu.Ngay.Date;
                    cmbLyDo.EditValue = _ChungTu.DienGiai;
                    txtTyGia.EditValue = _ChungTu.TyGiaThucTe;
                    txtSoTienNT.EditValue = _ChungTu.SoTienNT;
                    txtSoTienQD.EditValue = _ChungTu.SoTienQD;
                    // Value1 stores the posting mode: 1 or less is "1 Nợ 1 Có", 2 is "1 Nợ N Có",
                    // anything larger is "N Nợ 1 Có". Example: a stored 0 (the "no radio" code
                    // from SetChungTuProperties) opens as "1 Nợ 1 Có".
                    if (_ChungTu.Value1 <= 1)
                        radio1No1Co.Checked = true;
                    else if (_ChungTu.Value1 <= 2)
                        radio1NoNCo.Checked = true;
                    else radioNNo1Co.Checked = true;

                    // Called explicitly so column visibility and the shared-account label match
                    // the mode even when the checked radio did not change.
                    SetCachGhiButToan();

                    // The posted flag decides between the posted layout and the plain saved
                    // layout.
                    if (_ChungTu.GhiSo) SetEditState(EditState.SavedInLedger);
                    else SetEditState(EditState.Saved);
                }
                else
                {
                    // New voucher defaults: simple posting, the accounting currency, a generated
                    // number and the system date.
                    radio1No1Co.Checked = true;
                    cmbTienTe.EditValue = DanhMucTienTe.Instance.GetTienHoachToan().ID;
                    txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(_ChungTu.LoaiChungTuID, false);
                    dateNgay.DateTime = CommonLib.GetSystemDateTime();
                    SetEditState(EditState.CreatingNew);
                }
                // Copy runs last, so its header values and lines overlay what the branch above
                // set. The number and date stay as that branch left them.
                if (_IsCopy) CopyChungTu();
                // Display formats are applied after all values are in place.
                this.SetNumberDisplayFormat();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Giải quyết xung đột số chứng từ
        /// </summary>
        /// <param name="soChungTu"></param>
        /// <param name="isChungTuGoc"></param>
        /// <param name="showQuestion"></param>
        private void FrmEditRelativeChungTu_ResolveConflictSoChungTu(string soChungTu, bool isChungTuGoc, bool showQuestion)
        {
            // Only conflicts on the main voucher are handled. For any other voucher the method
            // does nothing.
            try
            {
                // With showQuestion false the number is incremented without asking, which is how
                // CheckFullInfo calls this method.
                if (isChungTuGoc)
                {
                    if (showQuestion)
                    {
                        //Hỏi
                        if (MessageBox.Show(String.Format("Đã có chứng từ số {0} cùng năm tài chính tồn tại trong CSDL.\nBạn có muốn tự động tăng số chứng từ lên 1 đơn vị không?", soChungTu), "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Warning)
                                        == DialogResult.Yes)
                        {
                            //thực hiện tự động tăng số
                            txtSo.EditValue = CommonLib.TangSoChungTuTuDong(soChungTu, 1);
                        }
                    }
                    else
                    {
                        //thực hiện tự động tăng số
                        txtSo.EditValue = CommonLib.TangSoChungTuTuDong(soChungTu, 1);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure while incrementing is shown and logged, and txtSo keeps the number
                // that conflicted.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Copy chứng từ
        /// </summary>
        private void CopyChungTu()
        {
            // Header values come from the source voucher. Setting cmbTienTe runs its change
            // handler, and txtTyGia is then overwritten with the source's rate.
            try
            {
                cmbDoiTuong.EditValue = _ChungTuGocCopy.DoiTuongNghiepVu1ID;
                cmbTienTe.EditValue = _ChungTuGocCopy.TienTeID;
                cmbTaiKhoanChung.EditValue = _ChungTuGocCopy.TaiKhoan1ID;
                cmbLyDo.EditValue = _ChungTuGocCopy.DienGiai;
                txtTyGia.EditValue = _ChungTuGocCopy.TyGiaThucTe;
                txtSoTienNT.EditValue = _ChungTuGocCopy.SoTienNT;
                txtSoTienQD.EditValue = _ChungTuGocCopy.SoTienQD;
                // Same Value1-to-posting-mode mapping as the Load handler.
                if (_ChungTuGocCopy.Value1 <= 1)
                    radio1No1Co.Checked = true;
                else if (_ChungTuGocCopy.Value1 <= 2)
                    radio1NoNCo.Checked = true;
                else radioNNo1Co.Checked = true;

                SetCachGhiButToan();
                // Source lines must be loaded before they can be enumerated.
                this._ChungTuGocCopy.LoadKhoanMuc();
                // Each source line becomes a new line with copied properties, a fresh sequential
                // ID and the new voucher's ID as its parent, so no line is shared between the two
                // vouchers.
                foreach (KhoanMucChungTu khoanMuc in this._ChungTuGocCopy.DanhSachKhoanMuc)
                {
                    KhoanMucChungTu newKhoanMuc = this._ChungTu.DanhSachKhoanMuc.CreateNew();
                    Lists.DanhMucDoiTuong.SaoChepThuocTinh(khoanMuc, newKhoanMuc);
                    newKhoanMuc.KhoanMucChungTuID = CustomGuid.NewSequentialId();
                    newKhoanMuc.ChungTuID = this._ChungTu.ChungTuID;
                    _ChungTu.DanhSachKhoanMuc.Add(newKhoanMuc);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Thiết lập hiển thị multi-format cho các control textedit
        /// </summary>
        protected override void SetNumberDisplayFormat()
        {
            //Set display format cho số tiền
            FrmBase.FormatTextEdit(txtTyGia, TextFormatType.Money);
            // Rate and both totals use the money format. Every numeric column in the line grid
            // gets the grid format.
            FrmBase.FormatTextEdit(txtSoTienNT, TextFormatType.Money);
            FrmBase.FormatTextEdit(txtSoTienQD, TextFormatType.Money);
            FrmBase.FormatNumberInGridView(customGridKhoanMuc.gridViewKhoanMuc);
        }

        //Event in form
        #region Event

        /// <summary>
        /// Load đối tượng theo loại đối tượng mới được chọn
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbNhomDoiTuong_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Wired to the group combo's EditValueChanged event. The group text is matched against
            // the captions listed in the combo items.
            DataView view = null;
            //Set data source cho cmbDoituong
            if (cmbNhomDoiTuong.Text != "")
            {
                // "Nhà cung cấp" and "Khách hàng" both load the list from GetDanhMucKhachHang.
                switch (cmbNhomDoiTuong.Text)
                {
                    case "Tất cả":
                        view = DanhMucDoiTuongNghiepVu.GetAll().DataView;
                        break;
                    case "Phòng ban - đơn vị":
                        view = DanhMucDoiTuongNghiepVu.GetDanhMucPhongBan().DataView;
                        break;
                    case "Nhân viên":
                        view = DanhMucDoiTuongNghiepVu.GetDanhMucNhanVien().DataView;
                        break;
                    case "Nhà cung cấp":
                        view = DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().DataView;
                        break;
                    case "Khách hàng":
                        view = DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().DataView;
                        break;
                    case "Ngân hàng":
                        view = DanhMucDoiTuongNghiepVu.GetDanhMucNganHang().DataView;
                        break;
                }
                // Text that matches no caption leaves the object list unchanged. An empty group is
                // skipped entirely.
                if (view != null)
                {
                    cmbDoiTuong.DataSource = view;
                }
            }
        }

        /// <summary>
        /// Load danh sách diễn giải theo đối tượng và cập nhật tên, mã số thuế cho các khoản mục
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbDoiTuong_EditValueChanged(object sender, EventArgs e)
        {
            // Cleared or non-ID values are ignored, so the reason list and the lines keep their
            // previous content.
            if (!(cmbDoiTuong.EditValue is Guid)) return;
            // The reason list is rebuilt from the descriptions this voucher returns for the chosen
            // object, and each description is both the shown text and the value.
            DataView dv = _ChungTu.GetListCommentByDoiTuongNghiepVuID((Guid)cmbDoiTuong.EditValue).DefaultView;
            cmbLyDo.DataSource = dv;
            cmbLyDo.DisplayColumn = "DienGiai";
            cmbLyDo.ValueColumn = "DienGiai";
            cmbLyDo.AddVisibleColumn("DienGiai", "Diễn giải (lý do)");

            try
            {
                // Every existing line gets the object's name (Text1) and tax code (Text2). New
                // lines get the same values in DataTable_RowChanged.
                DoiTuongNghiepVu itemDt = DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbDoiTuong.EditValue);
                foreach (DataRow rowKhoanMuc in _ChungTu.DanhSachKhoanMuc.DataTable.Rows)
                {
                    rowKhoanMuc["Text1"] = itemDt.Ten;
                    rowKhoanMuc["Text2"] = itemDt.MaSoThue;
                }
            }
            catch { }
        }

        /// <summary>
        /// Kiểm tra tiền tệ, nếu là nội tệ thì ẩn tỷ giá và quy đổi
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbTienTe_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Casting EditValue to Guid throws when the currency is cleared. That exception is
                // caught, shown and logged below.
                TienTe ttHoachToan = DanhMucTienTe.Instance.GetByID((Guid)cmbTienTe.EditValue);
                // The rate always resets to the catalogue rate of the chosen currency, replacing
                // any rate typed by the user.
                txtTyGia.EditValue = ttHoachToan.TyGia;
                // For the accounting currency the rate, the converted total and the converted grid
                // columns (Value2, Value4) are hidden.
                txtTyGia.Visible = !ttHoachToan.LaTienHoachToan;
                lblTyGia.Visible = !ttHoachToan.LaTienHoachToan;
                lblQuyDoi.Visible = !ttHoachToan.LaTienHoachToan;
                txtSoTienQD.Visible = !ttHoachToan.LaTienHoachToan;
                ((GridView)customGridKhoanMuc.gridViewKhoanMuc).Columns["Value2"].Visible = !ttHoachToan.LaTienHoachToan;
                ((GridView)customGridKhoanMuc.gridViewKhoanMuc).Columns["Value4"].Visible = !ttHoachToan.LaTienHoachToan;

                // Only Value2 is recomputed here, for each line whose Value1 is a decimal.
                // Example: rate 23,000 and Value1 100 give Value2 2,300,000. Value4 is left as it
                // was.
                foreach (DataRow r in _ChungTu.DanhSachKhoanMuc.DataTable.Rows)
                {
                    if (r["Value1"] is decimal)
                        r["Value2"] = ttHoachToan.TyGia * (decimal)r["Value1"];
                }

                // Amount captions carry the currency code when it is not the accounting currency,
                // for example "Số tiền USD".
                if (ttHoachToan.LaTienHoachToan)
                {
                    ((GridView)customGridKhoanMuc.gridViewKhoanMuc).Columns["Value1"].Caption = "Số tiền";
                    ((GridView)customGridKhoanMuc.gridViewKhoanMuc).Columns["Value3"].Caption = "Tiền VAT";
                }
                else
                {
                    ((GridView)customGridKhoanMuc.gridViewKhoanMuc).Columns["Value1"].Caption = "Số tiền " + ttHoachToan.Ma;
                    ((GridView)customGridKhoanMuc.gridViewKhoanMuc).Columns["Value3"].Caption = "Tiền VAT " + ttHoachToan.Ma;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Cập nhật lại tỷ giá trong grid khi tỷ giá trên txt thay đổi
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtTyGia_TextChanged(object sender, EventArgs e)
        {
            // The converted amounts are computed in DataTable_ColumnChanged, so this handler does
            // no work of its own.
            try
            {
                // hàng xử lý rồi tính quy đổi trong event changeColumn
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Chọn nhiều nợ một có, một có nhiều nợ, một nợ một có
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbTaiKhoanChung_EditValueChanged(object sender, EventArgs e)
        {
            //Khi nhiều nợ 1 có hay một nợ nhiều có thì phải đưa theo cùng 1 định khoản
            if (radio1NoNCo.Checked)
            {
                //Gán lại tài khoản 1 cho chứng từ
                if (cmbTaiKhoanChung.EditValue is Guid)
                {
                    // "1 Nợ N Có": the shared account is the debit (TaiKhoan1ID) on every line.
                    foreach (DataRow row in _ChungTu.DanhSachKhoanMuc.DataTable.Rows)
                    {
                        row["TaiKhoan1ID"] = cmbTaiKhoanChung.EditValue;
                    }
                }
            }
            else if (radioNNo1Co.Checked)
            {
                //Gán lại tài khoản 2 cho chứng từ
                if (cmbTaiKhoanChung.EditValue is Guid)
                {
                    // "N Nợ 1 Có": the shared account is the credit (TaiKhoan2ID) on every line.
                    foreach (DataRow row in _ChungTu.DanhSachKhoanMuc.DataTable.Rows)
                    {
                        row["TaiKhoan2ID"] = cmbTaiKhoanChung.EditValue;
                    }
                }
            }
        }

        /// <summary>
        /// Theo thông tin của user, có thể viết bút toán có thể thay đổi
        /// </summary>
        private void radio1No1Co_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking a radio also raises CheckedChanged, so switching modes runs
            // SetCachGhiButToan twice: once for the old radio and once for the new one.
            SetCachGhiButToan();
        }

        /// <summary>
        /// Theo thông tin của user, có thể viết bút toán có thể thay đổi
        /// </summary>
        private void radio1NoNCo_CheckedChanged(object sender, EventArgs e)
        {
            SetCachGhiButToan();
        }

        /// <summary>
        /// Theo thông tin của user, có thể viết bút toán có thể thay đổi
        /// </summary>
        private void radioNNo1Co_CheckedChanged(object sender, EventArgs e)
        {
            SetCachGhiButToan();
        }

        /// <summary>
        /// Cách ghi nợ có
        /// </summary>
        private void SetCachGhiButToan()
        {
            // Each mode shows or hides the shared-account field and the matching grid account
            // column. Both one-to-many modes also push an existing shared account into every line.
            if (radio1No1Co.Checked)
            {
                //Ẩn tài khoản chung
                lblTaiKhoanChung.Visible = false;
                cmbTaiKhoanChung.Visible = false;
                //Hiện tất cả
                customGridKhoanMuc.gridViewKhoanMuc.Columns["TaiKhoan1ID"].Visible = true;
                customGridKhoanMuc.gridViewKhoanMuc.Columns["TaiKhoan2ID"].Visible = true;
            }
            else if (radio1NoNCo.Checked)
            {
                //Hiện tài khoản chung nhưng đổi tên là tài khoản nợ
                lblTaiKhoanChung.Text = "Tài khoản nợ";
                // The label text is changed before the field is shown, so the user sees the
                // correct role for the shared account.
                lblTaiKhoanChung.Visible = true;
                cmbTaiKhoanChung.Visible = true;
                //Ẩn tài khoản 1, hiện tài khoản 2
                customGridKhoanMuc.gridViewKhoanMuc.Columns["TaiKhoan1ID"].Visible = false;
                customGridKhoanMuc.gridViewKhoanMuc.Columns["TaiKhoan2ID"].Visible = true;
                //Gán tài khoản nợ cho các khoản mục
                if (cmbTaiKhoanChung.EditValue is Guid)
                {
                    foreach (DataRow row in _ChungTu.DanhSachKhoanMuc.DataTable.Rows)
                    {
                        row["TaiKhoan1ID"] = cmbTaiKhoanChung.EditValue;
                    }
                }
            }
            else if (radioNNo1Co.Checked)
            {
                //Hiện tài khoản chung nhưng đổi tên là tài khoản có
                lblTaiKhoanChung.Text = "Tài khoản có";
                lblTaiKhoanChung.Visible = true;
                cmbTaiKhoanChung.Visible = true;
                //Hiện tài khoản 1, ẩn tài khoản 2
                customGridKhoanMuc.gridViewKhoanMuc.Columns["TaiKhoan1ID"].Visible = true;
                customGridKhoanMuc.gridViewKhoanMuc.Columns["TaiKhoan2ID"].Visible = false;
                //Gán tài khoản có cho các khoản mục
                if (cmbTaiKhoanChung.EditValue is Guid)
                {
                    foreach (DataRow row in _ChungTu.DanhSachKhoanMuc.DataTable.Rows)
                    {
                        row["TaiKhoan2ID"] = cmbTaiKhoanChung.EditValue;
                    }
                }
            }

            DataView view;
            // The column order comes from the UI configuration for the voucher type with code
            // "PhieuKeToan", looked up in the voucher-type catalogue.
            view = Config.GiaoDienChungTu.Filter(((DanhMucLoaiChungTu.Instance.GetByMa("PhieuKeToan")) as DoiTuong).ID);
            foreach (DataRowView r in view)
            {
                string columnName = (string)r["Column Name"];
                // Only visible columns get a position from the configuration, so the account
                // column hidden above stays hidden.
                if (customGridKhoanMuc.gridViewKhoanMuc.Columns[columnName].Visible == true)
                {
                    // Example: a configured row with Column Name "Value1" and ThuTuHienThi 3
                    // places that column at visible position 3.
                    customGridKhoanMuc.gridViewKhoanMuc.Columns[columnName].VisibleIndex = (int)r["ThuTuHienThi"];
                }
            }
        }

        #endregion

        #region Function tiện ích (cái giỏ bài tiết)

        /// <summary>
        /// Xử lý sự kiện 
        /// - có sự thay đổi trong các khoản mục
        /// - thiết lập lại các giá trị value cho khoản mục
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // Totals are recomputed on every row action (add, change, delete, commit), before the
            // new-row defaults below are applied.
            FillTongCong();

            // A new line takes the selected object's name and tax code. If no object is chosen,
            // those fields stay empty.
            if (e.Action == DataRowAction.Add)
            {
                if (cmbDoiTuong.EditValue is Guid)
                {
                    DoiTuongNghiepVu nvDt = DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbDoiTuong.EditValue);
                    e.Row["Text1"] = nvDt.Ten;
                    e.Row["Text2"] = nvDt.MaSoThue;
                }
            }
        }

        /// <summary>
        /// - Thiết lập giá trị quy đổi cho khoản mục
        /// - Fill giá trị quy đổi cho khoản mục
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            try
            {
                // The column is matched by its Caption, so this handler depends on the table's
                // captions being the column names Value1 and Value3.
                DataRow r = e.Row;
                decimal tyGia;
                switch (e.Column.Caption)
                {
                    // Value1 (amount) drives Value2 (converted) and Value3 (VAT) drives Value4
                    // (converted VAT), both multiplied by the rate currently in txtTyGia.
                    case "Value1":
                        if (cmbTienTe.EditValue is Guid)
                        {
                            // Throws if txtTyGia holds no decimal. The exception is caught below,
                            // and the converted value is then not updated.
                            tyGia = (decimal)txtTyGia.EditValue;
                            // Writing Value2 raises this handler again with column Value2, which
                            // falls through to default and does nothing.
                            r["Value2"] = tyGia * (decimal)r["Value1"];
                        }
                        FillTongCong();
                        break;
                    case "Value3":
                        if (cmbTienTe.EditValue is Guid)
                        {
                            tyGia = (decimal)txtTyGia.EditValue;
                            r["Value4"] = tyGia * (decimal)r["Value3"];
                        }
                        FillTongCong();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Fill giá trị vào cột tổng cộng tiền
        /// </summary>
        private void FillTongCong()
        {
            try
            {
                // A line counts only when both accounts are set and Value1 is a decimal, so
                // half-filled lines stay out of the totals.
                decimal tongCongNt = 0;
                decimal tongCongQd = 0;

                foreach (DataRow row in _ChungTu.DanhSachKhoanMuc.DataTable.Rows)
                {
                    if (row["TaiKhoan1ID"] is Guid && row["TaiKhoan2ID"] is Guid && row["Value1"] is Decimal)
                    {
                        // Each line is rounded before summing, using decimal rounding to the
                        // nearest even value at midpoints. Example: 10.6 and 2.5 round to 11 and
                        // 2, giving a total of 13.
                        tongCongNt += Math.Round((decimal)row["Value1"]);
                        // This cast assumes Value2 holds a decimal whenever the line qualifies on
                        // Value1. Otherwise the exception is caught below and both totals keep
                        // their old values.
                        tongCongQd += Math.Round((decimal)row["Value2"]);
                    }
                }

                txtSoTienNT.EditValue = tongCongNt;//làm tròn số lẻ
                txtSoTienQD.EditValue = tongCongQd;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        #endregion

        #region Override các phương thức save, delete, load

        /// <summary>
        /// Kiểm tra xem có đủ thông tin để lưu không
        /// </summary>
        /// <returns></returns>
        protected override bool CheckFullInfo()
        {
            //Kiểm tra số đã có hay chưa nếu cấu hình là cả số có hoặc 1 trong 2 thì sau khi save sẽ tự động tăng số lớn nhất lên 1 (lưu ý quan trọng bản thân số này phải lớn nhất nếu có trước đó chưa thì vẫn lưu bình thường)

            if (CheckExistedSoChungTuKhongKemSoMayInDB(txtSo.Text, _ChungTu.ChungTuID) && (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_KhongCoSoMay || Config.CachSinhSoChungTu == CachSinhSoChungTu.FixTrongCode))
                FrmEditRelativeChungTu_ResolveConflictSoChungTu(txtSo.Text, true, false);

            //Kiểm tra các điều kiện khác
            if (string.IsNullOrEmpty(txtSo.Text))
            {
                throw new CustomException("Hãy nhập số của chứng từ", ExceptionType.GeneralUserError);
            }
            if (string.IsNullOrEmpty(dateNgay.Text))
            {
                throw new CustomException("Hãy nhập ngày của chứng từ", ExceptionType.GeneralUserError);
            }
            if (!(cmbDoiTuong.EditValue is Guid))
            {
                throw new CustomException("Hãy chọn đối tượng", ExceptionType.GeneralUserError);
            }
            // The currency must be a non-empty ID. An empty Guid counts as "not chosen".
            if (!(cmbTienTe.EditValue is Guid) || ((Guid)cmbTienTe.EditValue) == Guid.Empty)
            {
                throw new CustomException("Hãy chọn tiền tệ", ExceptionType.GeneralUserError);
            }
            // The line check reads the footer text. A zero original-currency total or an empty
            // converted total means no counted line.
            if (txtSoTienNT.Text == "0" || txtSoTienQD.Text == "")
            {
                throw new CustomException("Hãy nhập ít nhất một khoản mục", ExceptionType.GeneralUserError);
            }

            return true;
        }

        /// <summary>
        /// Chuyển dữ liệu từ control vào ChungTu
        /// </summary>
        protected override void SetChungTuProperties()
        {
            // Base properties are set first, and the fields below then overwrite anything they
            // share.
            base.SetChungTuProperties();

            // The posted-entry flag is set only while creating or modifying.
            if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                _ChungTu.DinhKhoan = true;

            // When the number starts with a machine prefix, the prefix is cut off for
            // SoKhongKemSoMay. So holds the full text either way.
            if (CommonLib.StartWithSoMay(txtSo.Text))
                _ChungTu.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(txtSo.Text);
            else _ChungTu.SoKhongKemSoMay = txtSo.Text;
            _ChungTu.So = txtSo.Text;
            _ChungTu.Ngay = new NullableDate(dateNgay.DateTime);
            // These casts assume the object and currency are chosen, which CheckFullInfo enforces
            // with its exceptions.
            _ChungTu.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;
            // The performer name is the selected object's name, looked up again from the
            // catalogue.
            _ChungTu.TenNguoiThucHien = DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbDoiTuong.EditValue).Ten;
            _ChungTu.DienGiai = cmbLyDo.Text;
            _ChungTu.TienTeID = (Guid)cmbTienTe.EditValue;
            _ChungTu.TyGiaThucTe = (decimal)txtTyGia.EditValue;

            // Both totals are written straight into the header DataRow columns SoTienNT and
            // SoTienQD.
            _ChungTu.DataRow["SoTienNT"] = (decimal)txtSoTienNT.EditValue;
            _ChungTu.DataRow["SoTienQD"] = (decimal)txtSoTienQD.EditValue;
            // The shared account is stored as the header's TaiKhoan1ID only when one is chosen.
            // Otherwise the previous value is kept.
            if (cmbTaiKhoanChung.EditValue is Guid)
                _ChungTu.TaiKhoan1ID = (Guid)cmbTaiKhoanChung.EditValue;
            // Posting mode codes are 1, 2 and 3, with 0 when no radio is checked. The Load handler
            // and CopyChungTu decode them.
            if (radio1No1Co.Checked)
                _ChungTu.Value1 = 1;
            else if (radio1NoNCo.Checked)
                _ChungTu.Value1 = 2;
            else if (radioNNo1Co.Checked)
                _ChungTu.Value1 = 3;
            else
                _ChungTu.Value1 = 0;

            //Thứ tự khoản mục
            int order = 1;
            foreach (KhoanMucChungTu khoanMuc in _ChungTu.DanhSachKhoanMuc)
            {
                khoanMuc.ThuTuKhoanMucTrongChungTu = order++;
                _ChungTu.TaiKhoan2ID = khoanMuc.TaiKhoan1ID;
            }
        }

        #endregion


        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base cleanup runs in both cases, after this form's own components.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditPhieuKeToan));
            this.tblPnlGeneral = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbTienTe = new CustomControls.MultiSearchDropDown();
            this.txtSo = new DevExpress.XtraEditors.TextEdit();
            this.txtTyGia = new DevExpress.XtraEditors.TextEdit();
            this.dateNgay = new DevExpress.XtraEditors.DateEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblTyGia = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.divider4 = new DividerPanel.Divider();
            this.divider2 = new DividerPanel.Divider();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.cmbDoiTuong = new CustomControls.MultiSearchDropDown();
            this.cmbNhomDoiTuong = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label17 = new System.Windows.Forms.Label();
            this.divider1 = new DividerPanel.Divider();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.divider7 = new DividerPanel.Divider();
            this.lblTaiKhoanChung = new System.Windows.Forms.Label();
            this.divider5 = new DividerPanel.Divider();
            this.radioNNo1Co = new System.Windows.Forms.RadioButton();
            this.radio1NoNCo = new System.Windows.Forms.RadioButton();
            this.radio1No1Co = new System.Windows.Forms.RadioButton();
            this.divider3 = new DividerPanel.Divider();
            this.txtSoTienQD = new DevExpress.XtraEditors.TextEdit();
            this.txtSoTienNT = new DevExpress.XtraEditors.TextEdit();
            this.lblQuyDoi = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbTaiKhoanChung = new CustomControls.MultiSearchDropDown();
            this.customGridKhoanMuc = new CustomControls.CustomGrid();
            this.cmbLyDo = new CustomControls.MultiSearchDropDownForReason();
            //
            // lblTitle
            //
            this.lblTitle.Appearance.BackColor = Color.Transparent;
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Appearance.Options.UseBackColor = true;
            this.lblTitle.Appearance.Options.UseFont = true;
            this.lblTitle.Appearance.Options.UseForeColor = true;
            this.lblTitle.Appearance.Options.UseTextOptions = true;
            this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTitle.Text = "Phiếu kế toán";
            //
            // toolTipShortCut
            //
            this.toolTipShortCut.SetToolTip(this.btnCreateNew, "");
            this.toolTipShortCut.SetToolTip(this.btnEdit, "");
            this.toolTipShortCut.SetToolTip(this.btnSave, "");
            this.toolTipShortCut.SetToolTip(this.btnSaveLedger, "");
            this.toolTipShortCut.SetToolTip(this.btnDelete, "");
            this.toolTipShortCut.SetToolTip(this.btnClose, "Esc");
            this.toolTipShortCut.SetToolTip(this.btnPrint, "");
            this.tblPnlGeneral.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTyGia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgay.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgay.Properties)).BeginInit();
            this.pnlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbNhomDoiTuong.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoTienQD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoTienNT.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tblPnlGeneral
            // 
            this.tblPnlGeneral.ColumnCount = 2;
            this.tblPnlGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblPnlGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblPnlGeneral.Controls.Add(this.panel1, 1, 0);
            this.tblPnlGeneral.Controls.Add(this.pnlLeft, 0, 0);
            this.tblPnlGeneral.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblPnlGeneral.Location = new System.Drawing.Point(0, 24);
            this.tblPnlGeneral.Margin = new System.Windows.Forms.Padding(0);
            this.tblPnlGeneral.Name = "tblPnlGeneral";
            this.tblPnlGeneral.RowCount = 1;
            this.tblPnlGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblPnlGeneral.Size = new System.Drawing.Size(692, 136);
            this.tblPnlGeneral.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmbTienTe);
            this.panel1.Controls.Add(this.txtSo);
            this.panel1.Controls.Add(this.txtTyGia);
            this.panel1.Controls.Add(this.dateNgay);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.lblTyGia);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.divider4);
            this.panel1.Controls.Add(this.divider2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(346, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(346, 136);
            this.panel1.TabIndex = 2;
            // 
            // cmbTienTe
            // 
            this.cmbTienTe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTienTe.DataSource = null;
            this.cmbTienTe.DataSourceRef = null;
            this.cmbTienTe.DisplayColumn = null;
            this.cmbTienTe.EditValue = null;
            this.cmbTienTe.Location = new System.Drawing.Point(99, 75);
            this.cmbTienTe.Name = "cmbTienTe";
            this.cmbTienTe.PopupHeight = 293;
            this.cmbTienTe.PopupWidth = 328;
            this.cmbTienTe.SearchWithNumber = true;
            this.cmbTienTe.ShouldSkipChangingEnterToTab = false;
            this.cmbTienTe.ShowAddButton = false;
            this.cmbTienTe.Size = new System.Drawing.Size(235, 20);
            this.cmbTienTe.SortColumn = "";
            this.cmbTienTe.TabIndex = 7;
            this.cmbTienTe.ValueColumn = null;
            this.cmbTienTe.EditValueChanged += new MultiSearchDropDown.OnEditValueChanged(this.cmbTienTe_EditValueChanged);
            // 
            // txtSo
            // 
            this.txtSo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
            this.txtSo.Location = new System.Drawing.Point(229, 28);
            this.txtSo.Name = "txtSo";
            this.txtSo.Size = new System.Drawing.Size(105, 20);
            this.txtSo.TabIndex = 6;
            // 
            // txtTyGia
            // 
            this.txtTyGia.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
            this.txtTyGia.Location = new System.Drawing.Point(99, 105);
            this.txtTyGia.Name = "txtTyGia";
            this.txtTyGia.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtTyGia.Properties.Mask.EditMask = "n";
            this.txtTyGia.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtTyGia.Size = new System.Drawing.Size(235, 20);
            this.txtTyGia.TabIndex = 8;
            this.txtTyGia.TextChanged += new System.EventHandler(this.txtTyGia_TextChanged);
            // 
            // dateNgay
            // 
            this.dateNgay.EditValue = null;
            this.dateNgay.Location = new System.Drawing.Point(99, 28);
            this.dateNgay.Name = "dateNgay";
            this.dateNgay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateNgay.Properties.Buttons"))))});
            this.dateNgay.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateNgay.Size = new System.Drawing.Size(95, 20);
            this.dateNgay.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(200, 31);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(19, 13);
            this.label5.TabIndex = 2013;
            this.label5.Text = "Số";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(61, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 13);
            this.label2.TabIndex = 2012;
            this.label2.Text = "Ngày";
            // 
            // lblTyGia
            // 
            this.lblTyGia.AutoSize = true;
            this.lblTyGia.Location = new System.Drawing.Point(21, 108);
            this.lblTyGia.Name = "lblTyGia";
            this.lblTyGia.Size = new System.Drawing.Size(74, 13);
            this.lblTyGia.TabIndex = 131;
            this.lblTyGia.Text = "Tỷ giá thực tế";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(53, 82);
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
            this.divider4.Location = new System.Drawing.Point(11, 54);
            this.divider4.Name = "divider4";
            this.divider4.Size = new System.Drawing.Size(323, 19);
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
            this.divider2.Size = new System.Drawing.Size(323, 19);
            this.divider2.TabIndex = 1000;
            this.divider2.TabStop = false;
            this.divider2.TextColour = System.Drawing.SystemColors.Highlight;
            this.divider2.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.divider2.TextSide = System.Windows.Forms.DockStyle.Left;
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.cmbLyDo);
            this.pnlLeft.Controls.Add(this.cmbDoiTuong);
            this.pnlLeft.Controls.Add(this.cmbNhomDoiTuong);
            this.pnlLeft.Controls.Add(this.label17);
            this.pnlLeft.Controls.Add(this.divider1);
            this.pnlLeft.Controls.Add(this.label20);
            this.pnlLeft.Controls.Add(this.label19);
            this.pnlLeft.Controls.Add(this.divider7);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(346, 136);
            this.pnlLeft.TabIndex = 1;
            // 
            // cmbDoiTuong
            // 
            this.cmbDoiTuong.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
            this.cmbDoiTuong.DataSource = null;
            this.cmbDoiTuong.DataSourceRef = null;
            this.cmbDoiTuong.DisplayColumn = null;
            this.cmbDoiTuong.EditValue = null;
            this.cmbDoiTuong.Location = new System.Drawing.Point(123, 54);
            this.cmbDoiTuong.Name = "cmbDoiTuong";
            this.cmbDoiTuong.PopupHeight = 293;
            this.cmbDoiTuong.PopupWidth = 328;
            this.cmbDoiTuong.SearchWithNumber = true;
            this.cmbDoiTuong.ShouldSkipChangingEnterToTab = false;
            this.cmbDoiTuong.ShowAddButton = false;
            this.cmbDoiTuong.Size = new System.Drawing.Size(212, 20);
            this.cmbDoiTuong.SortColumn = "";
            this.cmbDoiTuong.TabIndex = 2;
            this.cmbDoiTuong.ValueColumn = null;
            this.cmbDoiTuong.EditValueChanged += new MultiSearchDropDown.OnEditValueChanged(this.cmbDoiTuong_EditValueChanged);
            // 
            // cmbNhomDoiTuong
            // 
            this.cmbNhomDoiTuong.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
            this.cmbNhomDoiTuong.Location = new System.Drawing.Point(123, 28);
            this.cmbNhomDoiTuong.Name = "cmbNhomDoiTuong";
            this.cmbNhomDoiTuong.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbNhomDoiTuong.Properties.Buttons"))))});
            this.cmbNhomDoiTuong.Properties.Items.AddRange(new object[] {
            "Tất cả",
            "Phòng ban - đơn vị",
            "Nhân viên",
            "Nhà cung cấp",
            "Khách hàng",
            "Ngân hàng"});
            this.cmbNhomDoiTuong.Size = new System.Drawing.Size(212, 20);
            this.cmbNhomDoiTuong.TabIndex = 1;
            this.cmbNhomDoiTuong.EditValueChanged += new System.EventHandler(this.cmbNhomDoiTuong_SelectedIndexChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(23, 108);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(73, 13);
            this.label17.TabIndex = 127;
            this.label17.Text = "Diễn giải lý do";
            // 
            // divider1
            // 
            this.divider1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
            this.divider1.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.divider1.DisplayText = "Đối tượng";
            this.divider1.Location = new System.Drawing.Point(12, 3);
            this.divider1.Name = "divider1";
            this.divider1.Size = new System.Drawing.Size(323, 19);
            this.divider1.TabIndex = 1000;
            this.divider1.TabStop = false;
            this.divider1.TextColour = System.Drawing.SystemColors.Highlight;
            this.divider1.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.divider1.TextSide = System.Windows.Forms.DockStyle.Left;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(23, 57);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(92, 13);
            this.label20.TabIndex = 125;
            this.label20.Text = "Mã/Tên đối tượng";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(23, 32);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(83, 13);
            this.label19.TabIndex = 126;
            this.label19.Text = "Nhóm đối tượng";
            // 
            // divider7
            // 
            this.divider7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
            this.divider7.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.divider7.DisplayText = "Diễn giải lý do";
            this.divider7.Location = new System.Drawing.Point(12, 80);
            this.divider7.Name = "divider7";
            this.divider7.Size = new System.Drawing.Size(323, 19);
            this.divider7.TabIndex = 1000;
            this.divider7.TabStop = false;
            this.divider7.TextColour = System.Drawing.SystemColors.Highlight;
            this.divider7.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.divider7.TextSide = System.Windows.Forms.DockStyle.Left;
            // 
            // lblTaiKhoanChung
            // 
            this.lblTaiKhoanChung.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTaiKhoanChung.AutoSize = true;
            this.lblTaiKhoanChung.Location = new System.Drawing.Point(369, 196);
            this.lblTaiKhoanChung.Name = "lblTaiKhoanChung";
            this.lblTaiKhoanChung.Size = new System.Drawing.Size(67, 13);
            this.lblTaiKhoanChung.TabIndex = 2008;
            this.lblTaiKhoanChung.Text = "Tài khoản có";
            // 
            // divider5
            // 
            this.divider5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
            this.divider5.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.divider5.DisplayText = "Kiểu viết bút toán";
            this.divider5.Location = new System.Drawing.Point(12, 168);
            this.divider5.Name = "divider5";
            this.divider5.Size = new System.Drawing.Size(663, 19);
            this.divider5.TabIndex = 2007;
            this.divider5.TabStop = false;
            this.divider5.TextColour = System.Drawing.SystemColors.Highlight;
            this.divider5.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.divider5.TextSide = System.Windows.Forms.DockStyle.Left;
            // 
            // radioNNo1Co
            // 
            this.radioNNo1Co.AutoSize = true;
            this.radioNNo1Co.Location = new System.Drawing.Point(231, 193);
            this.radioNNo1Co.Name = "radioNNo1Co";
            this.radioNNo1Co.Size = new System.Drawing.Size(102, 17);
            this.radioNNo1Co.TabIndex = 5;
            this.radioNNo1Co.TabStop = true;
            this.radioNNo1Co.Text = "Nhiều nợ một có";
            this.radioNNo1Co.UseVisualStyleBackColor = true;
            this.radioNNo1Co.CheckedChanged += new System.EventHandler(this.radioNNo1Co_CheckedChanged);
            // 
            // radio1NoNCo
            // 
            this.radio1NoNCo.AutoSize = true;
            this.radio1NoNCo.Location = new System.Drawing.Point(123, 193);
            this.radio1NoNCo.Name = "radio1NoNCo";
            this.radio1NoNCo.Size = new System.Drawing.Size(101, 17);
            this.radio1NoNCo.TabIndex = 4;
            this.radio1NoNCo.TabStop = true;
            this.radio1NoNCo.Text = "Một nợ nhiều có";
            this.radio1NoNCo.UseVisualStyleBackColor = true;
            this.radio1NoNCo.CheckedChanged += new System.EventHandler(this.radio1NoNCo_CheckedChanged);
            // 
            // radio1No1Co
            // 
            this.radio1No1Co.AutoSize = true;
            this.radio1No1Co.Location = new System.Drawing.Point(26, 193);
            this.radio1No1Co.Name = "radio1No1Co";
            this.radio1No1Co.Size = new System.Drawing.Size(93, 17);
            this.radio1No1Co.TabIndex = 3;
            this.radio1No1Co.TabStop = true;
            this.radio1No1Co.Text = "Một nợ một có";
            this.radio1No1Co.UseVisualStyleBackColor = true;
            this.radio1No1Co.CheckedChanged += new System.EventHandler(this.radio1No1Co_CheckedChanged);
            // 
            // divider3
            // 
            this.divider3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
            this.divider3.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.divider3.DisplayText = "Chi tiết các khoản mục";
            this.divider3.Location = new System.Drawing.Point(12, 219);
            this.divider3.Name = "divider3";
            this.divider3.Size = new System.Drawing.Size(670, 19);
            this.divider3.TabIndex = 2035;
            this.divider3.TabStop = false;
            this.divider3.TextColour = System.Drawing.SystemColors.Highlight;
            this.divider3.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.divider3.TextSide = System.Windows.Forms.DockStyle.Left;
            // 
            // txtSoTienQD
            // 
            this.txtSoTienQD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSoTienQD.Location = new System.Drawing.Point(594, 409);
            this.txtSoTienQD.Name = "txtSoTienQD";
            this.txtSoTienQD.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtSoTienQD.Size = new System.Drawing.Size(86, 20);
            this.txtSoTienQD.TabIndex = 9;
            // 
            // txtSoTienNT
            // 
            this.txtSoTienNT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSoTienNT.Location = new System.Drawing.Point(448, 409);
            this.txtSoTienNT.Name = "txtSoTienNT";
            this.txtSoTienNT.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtSoTienNT.Size = new System.Drawing.Size(81, 20);
            this.txtSoTienNT.TabIndex = 8;
            // 
            // lblQuyDoi
            // 
            this.lblQuyDoi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblQuyDoi.AutoSize = true;
            this.lblQuyDoi.Location = new System.Drawing.Point(544, 412);
            this.lblQuyDoi.Name = "lblQuyDoi";
            this.lblQuyDoi.Size = new System.Drawing.Size(44, 13);
            this.lblQuyDoi.TabIndex = 2031;
            this.lblQuyDoi.Text = "Quy đổi";
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(386, 412);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(57, 13);
            this.label7.TabIndex = 2032;
            this.label7.Text = "Nguyên tệ";
            // 
            // cmbTaiKhoanChung
            // 
            this.cmbTaiKhoanChung.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTaiKhoanChung.DataSource = null;
            this.cmbTaiKhoanChung.DataSourceRef = null;
            this.cmbTaiKhoanChung.DisplayColumn = null;
            this.cmbTaiKhoanChung.EditValue = null;
            this.cmbTaiKhoanChung.Location = new System.Drawing.Point(445, 190);
            this.cmbTaiKhoanChung.Name = "cmbTaiKhoanChung";
            this.cmbTaiKhoanChung.PopupHeight = 293;
            this.cmbTaiKhoanChung.PopupWidth = 328;
            this.cmbTaiKhoanChung.SearchWithNumber = true;
            this.cmbTaiKhoanChung.ShouldSkipChangingEnterToTab = false;
            this.cmbTaiKhoanChung.ShowAddButton = false;
            this.cmbTaiKhoanChung.Size = new System.Drawing.Size(235, 20);
            this.cmbTaiKhoanChung.SortColumn = "";
            this.cmbTaiKhoanChung.TabIndex = 6;
            this.cmbTaiKhoanChung.ValueColumn = null;
            this.cmbTaiKhoanChung.EditValueChanged += new MultiSearchDropDown.OnEditValueChanged(this.cmbTaiKhoanChung_EditValueChanged);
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
            this.customGridKhoanMuc.Location = new System.Drawing.Point(12, 244);
            this.customGridKhoanMuc.Name = "customGridKhoanMuc";
            this.customGridKhoanMuc.PopupHeight = 207;
            this.customGridKhoanMuc.PopupWidth = 337;
            this.customGridKhoanMuc.ShowButtonEditHangHoa = false;
            this.customGridKhoanMuc.Size = new System.Drawing.Size(668, 159);
            this.customGridKhoanMuc.TabIndex = 7;
            // 
            // cmbLyDo
            // 
            this.cmbLyDo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
            this.cmbLyDo.DataSource = null;
            this.cmbLyDo.DisplayColumn = null;
            this.cmbLyDo.EditValue = null;
            this.cmbLyDo.Location = new System.Drawing.Point(123, 105);
            this.cmbLyDo.Name = "cmbLyDo";
            this.cmbLyDo.PopupHeight = 293;
            this.cmbLyDo.PopupWidth = 328;
            this.cmbLyDo.SearchWithNumber = true;
            this.cmbLyDo.ShouldSkipChangingEnterToTab = false;
            this.cmbLyDo.ShowAddButton = false;
            this.cmbLyDo.Size = new System.Drawing.Size(212, 20);
            this.cmbLyDo.SortColumn = "";
            this.cmbLyDo.TabIndex = 1001;
            this.cmbLyDo.ValueColumn = null;
            // 
            // FrmEditPhieuKeToan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(692, 491);
            this.Controls.Add(this.customGridKhoanMuc);
            this.Controls.Add(this.cmbTaiKhoanChung);
            this.Controls.Add(this.divider3);
            this.Controls.Add(this.txtSoTienQD);
            this.Controls.Add(this.txtSoTienNT);
            this.Controls.Add(this.lblQuyDoi);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lblTaiKhoanChung);
            this.Controls.Add(this.divider5);
            this.Controls.Add(this.radioNNo1Co);
            this.Controls.Add(this.radio1NoNCo);
            this.Controls.Add(this.radio1No1Co);
            this.Controls.Add(this.tblPnlGeneral);
            this.Name = "FrmEditPhieuKeToan";
            this.Load += new System.EventHandler(this.FrmEditPhieuKeToan_Load);
            this.Controls.SetChildIndex(this.chkNoiBo, 0);
            this.Controls.SetChildIndex(this.btnExportToExcel, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.btnSaveLedger, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnEdit, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.btnCreateNew, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.divBottom, 0);
            this.Controls.SetChildIndex(this.tblPnlGeneral, 0);
            this.Controls.SetChildIndex(this.radio1No1Co, 0);
            this.Controls.SetChildIndex(this.radio1NoNCo, 0);
            this.Controls.SetChildIndex(this.radioNNo1Co, 0);
            this.Controls.SetChildIndex(this.divider5, 0);
            this.Controls.SetChildIndex(this.lblTaiKhoanChung, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.lblQuyDoi, 0);
            this.Controls.SetChildIndex(this.txtSoTienNT, 0);
            this.Controls.SetChildIndex(this.txtSoTienQD, 0);
            this.Controls.SetChildIndex(this.divider3, 0);
            this.Controls.SetChildIndex(this.cmbTaiKhoanChung, 0);
            this.Controls.SetChildIndex(this.customGridKhoanMuc, 0);
            this.tblPnlGeneral.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTyGia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgay.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgay.Properties)).EndInit();
            this.pnlLeft.ResumeLayout(false);
            this.pnlLeft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbNhomDoiTuong.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoTienQD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoTienNT.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Windows Form Designer generated code
    }
}
