/*
 * Creates or edits one event (SuKien), with details, roles and accounting fields on one tab and a
 * tree of setup tasks on the other. Load binds the lookups, then either starts a new event with a
 * fresh ID or copies the stored object into the controls, and binds the event's setup DataTable to
 * the tree. The task and template pickers change that in-memory table directly. Save copies the
 * controls back and writes the event and each changed task row in one SQL transaction, accepting
 * the row changes only after commit. Side buttons open modal dialogs on the same object and are
 * enabled by SetEditState.
 */
namespace ListForms
{
    using BasicForms;
    using CustomControls;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraTab;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList.StyleFormatConditions;
    using GeneralLibs;
    using Lists;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Edit form for one event (SuKien). The constructor takes null to create a new event and an
    /// existing object to edit it; Load picks the mode from that.
    /// </summary>
    public class FrmEditSuKienBackup2 : FrmBaseEditForm
    {
        /// <summary>
        /// Holds two tabs. The general tab has three grouped panels. The setup tab holds the task
        /// tree, the task picker, the template picker and the hotel, car and flight schedule
        /// buttons.
        /// </summary>
        private XtraTabControl xtraTabControl1;
        private XtraTabPage xtraTabPageThongTinChung;
        private XtraTabPage xtraTabPageFINALSETUP;
        private Label label2;
        protected SimpleButton btnLichKhachSan;
        /// <summary>
        /// Picker for one catalogue task, bound with Ten shown and ID as its value.
        /// btnAddCongViec_Click reads its EditValue as the task ID.
        /// </summary>
        private MultiSearchDropDown cmbCongViec;
        protected SimpleButton btnLichXe;
        /// <summary>
        /// Shows _SuKien's setup table as a hierarchy. ParentFieldName is CongViecChaID, so a row
        /// nests under the row whose key matches that value. Nodes sort ascending by STT within
        /// each level.
        /// </summary>
        private TreeList treeListFinalSetup;
        private TreeListColumn colCongViec;
        private TreeListColumn colNoiDung;
        private TreeListColumn colNguoiThucHien;
        private TreeListColumn colDeadline;
        private TreeListColumn colNgayHoanThanh;
        private TreeListColumn colGhiChuTuAdmin;
        private TreeListColumn colGhiChuTuNV;
        protected SimpleButton btnLichMayBay;
        /// <summary>
        /// Disposed in Dispose. It stays null unless the designer adds components to it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The event being edited. Null from the constructor means create, and Load then replaces
        /// it with a new object, so it is set for the rest of the form's life. The same object is
        /// passed to every side dialog, and its setup DataTable is the tree's data source.
        /// </summary>
        private SuKien _SuKien = null;
        private Label label1;
        private MultiSearchDropDown cmbKhachHang;
        private GroupControl groupControl2;
        /// <summary>
        /// Only the Admin combo is visible. The Kỹ thuật, Kế toán and Purchasing combos and their
        /// labels are hidden in the designer, yet Load still fills them and Save still reads them
        /// back.
        /// </summary>
        private MultiSearchDropDown cmbAdmin;
        private Label label4;
        private Label label5;
        private GroupControl groupControl1;
        private Label label3;
        private Label label6;
        private MultiSearchDropDown cmbPurchasing;
        private Label label15;
        private Label label16;
        private MemoEdit txtTenHoiNghi;
        /// <summary>
        /// Start and end editors. Their EditValueChanged handlers pin the time of day, and the
        /// ordering check in CheckFullInfo compares the pinned values.
        /// </summary>
        private DateEdit dateNgayKetThuc;
        private DateEdit dateNgayBatDau;
        private CheckEdit chkDatAn;
        private CheckEdit chkDatXe;
        private Label label9;
        private Label label14;
        private Label label11;
        private Label label13;
        private Label label10;
        private Label label8;
        private Label label12;
        private TextEdit txtPhuTrachKH;
        private Label label17;
        private Label label18;
        private DateEdit dateHanPO;
        private Label label19;
        private MultiSearchDropDown cmbTrangThai;
        private MultiSearchDropDown cmbKeToan;
        private Label label20;
        private TextEdit txtGhiChu;
        private TextEdit txtLuuY;
        private MemoEdit txtDiaDiem;
        private GroupControl groupControl3;
        private Label label27;
        private Label label22;
        private Label label21;
        private Label label23;
        protected SimpleButton btnNguonLuc;
        private Label label26;
        /// <summary>
        /// Template picker. Any change of its value runs cmbBieuMau_EditValueChanged, which can
        /// clear and refill the task table. Load enables it only for a new event.
        /// </summary>
        private MultiSearchDropDown cmbBieuMau;
        private Label label28;
        private TextEdit txtSoPO;
        private Label label24;
        private Label label31;
        private Label label30;
        private DateEdit dateNgayThnahToanDuKiem;
        private DateEdit dateNgayThanhToanThucTe;
        private TextEdit txtSoHopDong;
        private Label label25;
        private TextEdit txtSoHoaDon;
        private DateEdit dateNgayXuatHoaDon;
        private DateEdit dateNgayPO;
        private Label label29;
        private MultiSearchDropDown cmbKyThuat;
        protected SimpleButton btnTrangThietBiSuDung;
        private TreeListColumn colCongViecCha;
        /// <summary>
        /// Hidden in the designer, with its Click wired to btnTrangThietBiSuDung_Click.
        /// SetEditState still switches its Enabled flag together with the other side buttons.
        /// </summary>
        protected SimpleButton btnDSLuuTrangThai;
        private TextEdit txtMa;
        private Label label7;
        protected SimpleButton btnUploadFile;
        /// <summary>
        /// Bound to the distinct Hang values of existing events. The value and display columns are
        /// both Hang, so EditValue is the text itself.
        /// </summary>
        private MultiSearchDropDownForReason cmbrHang;
        private Label label32;
        private MultiSearchDropDown cmbTinhTP;
        /// <summary>
        /// The four numeric editors are created as Double with Min and Max of 0.
        /// SetDataSourceAndColumnEdit later formats all four as integers.
        /// </summary>
        private NumericTextEdit nmrSLKhach;
        private NumericTextEdit nmrThoiGianNgay;
        private MultiSearchDropDownForReason cmbrWebbinar;
        private NumericTextEdit nmrGiaTriPO;
        private NumericTextEdit nmrGiaTriHoaDon;
        protected SimpleButton btnLuu;
        /// <summary>
        /// Grid lookup for the CÔNG VIỆC column. It shows the task name (Ten) for the stored
        /// CongViecID, and the column itself does not allow editing.
        /// </summary>
        private RepositoryItemGridLookUpEdit rItemCongViec;
        private GridView repositoryItemGridLookUpEdit1View;
        private TreeListColumn colSTT;
        protected SimpleButton btnAddCongViec;
        /// <summary>
        /// The designer assigns this lookup to the person column. SetDataSourceAndColumnEdit
        /// replaces it there with rItemUserLookupEditUser.
        /// </summary>
        private RepositoryItemGridLookUpEdit rItemUser;
        private RepositoryItemLookUpEdit rItemUserLookupEditUser;
        private Label lblThongBoa;
        /// <summary>
        /// Its DataSource is the set of SuKienNguonLuc rows for this event. It is queried again
        /// each time the resource dialog closes.
        /// </summary>
        private RepositoryItemLookUpEdit rItemUserLookupEditNguonLuc;

        /// <summary>
        /// Only stores the event. Binding and filling wait for Load, so a null argument causes no
        /// error here.
        /// </summary>
        public FrmEditSuKienBackup2(SuKien SuKien)
        {
            this.InitializeComponent();
            this._SuKien = SuKien;
        }

        private DataTable _FinalSetupDataSouce
        {
            // Returns the table behind the setup tree. When the source is a DataView, ToTable
            // builds a new, detached table, so Select, Rows and RowState then read that copy
            // rather than the bound rows. Returns null for any other source, and callers
            // dereference the result without checking.
            get
            {
                // Load always assigns the event's DataTable directly. In this form the first
                // branch is therefore the one taken, and Select, Rows and AcceptChanges act on the
                // bound table itself.
                if (this.treeListFinalSetup.DataSource is DataTable)
                {
                    return (this.treeListFinalSetup.DataSource as DataTable);
                }
                if (this.treeListFinalSetup.DataSource is DataView)
                {
                    return (this.treeListFinalSetup.DataSource as DataView).ToTable();
                }
                return null;
            }
        }

        /// <summary>
        /// Adds the task picked in cmbCongViec to the setup tree. Its parent task is added first
        /// when it is not already there, so the child row has a node to hang under. Picking a task
        /// that is already in the tree does nothing.
        /// </summary>
        private void btnAddCongViec_Click(object sender, EventArgs e)
        {
            try
            {
                // A blank picker converts to Guid.Empty. When GetByID finds no task, the handler
                // adds nothing.
                CongViec manObjectFromID = DanhMucCongViec.Instance.GetByID(CommonLib.ConvertToGuid(this.cmbCongViec.EditValue));
                if (manObjectFromID != null)
                {
                    // Looks up the parent through the task's CongViecChaID. When no task is found
                    // for it, viec2 is null and the new row is added with no parent value.
                    CongViec viec2 = DanhMucCongViec.Instance.GetByID(manObjectFromID.CongViecChaID);
                    string filterExpression = "";
                    // Both filters match on CongViecID only, so a task counts as present wherever
                    // it sits in the tree.
                    string str2 = string.Format("CongViecID = '{0}'", manObjectFromID.ID);
                    if (viec2 != null)
                    {
                        filterExpression = string.Format("CongViecID = '{0}'", viec2.ID);
                    }
                    // Duplicate guard. Each task may appear once per event.
                    if (this._FinalSetupDataSouce.Select(str2).Length <= 0)
                    {
                        if (viec2 != null)
                        {
                            // The parent row is created without CongViecChaID, which makes it a
                            // root node. Root nodes get the yellow row style and cannot be edited
                            // (see Load and ShowingEditor).
                            if (this._FinalSetupDataSouce.Select(filterExpression).Length == 0)
                            {
                                // Rows go into the event's own table, which is the tree's data
                                // source, so the tree shows them at once. Example: picking B,
                                // whose parent is A, with neither present adds A and then B under
                                // it. Picking C, also under A, afterwards adds only C.
                                DataRow row = this._SuKien._DanhSachSuKienFinalSetup.DataTable.NewRow();
                                row["CongViecID"] = viec2.ID;
                                row["STT"] = viec2.STT;
                                this._SuKien._DanhSachSuKienFinalSetup.DataTable.Rows.Add(row);
                            }
                        }
                        DataRow row2 = this._SuKien._DanhSachSuKienFinalSetup.DataTable.NewRow();
                        row2["CongViecID"] = manObjectFromID.ID;
                        if (viec2 != null)
                        {
                            row2["CongViecChaID"] = viec2.ID;
                        }
                        // STT comes from the task catalogue, and the tree sorts ascending on it.
                        // For example, a parent with STT 2 and a child with STT 1 still nest
                        // correctly, because sorting happens within each level.
                        row2["STT"] = manObjectFromID.STT;
                        // The new rows are in the Added state and carry no SuKienID. Save stamps
                        // the event ID on them when it writes.
                        this._SuKien._DanhSachSuKienFinalSetup.DataTable.Rows.Add(row2);
                    }
                }
            }
            catch (Exception exception)
            {
                // A parent row added before a later step throws stays in the table. The error is
                // shown and logged.
                FrmExceptionNotifier.ShowAndLog(exception);
            }
        }

        private void btnLichKhachSan_Click(object sender, EventArgs e)
        {
            // Each side dialog gets the same _SuKien object and runs modally. This form reloads
            // nothing after the schedule dialogs close.
            Form form = new FrmEditLichKhachSan(this._SuKien);
            form.ShowDialog();
        }

        private void btnLichMayBay_Click(object sender, EventArgs e)
        {
            Form form = new FrmEditLichMayBay(this._SuKien);
            form.ShowDialog();
        }

        private void btnLichXe_Click(object sender, EventArgs e)
        {
            Form form = new FrmEditLichXe(this._SuKien);
            form.ShowDialog();
        }

        /// <summary>
        /// One button both unlocks and saves. In DetailEdit it only switches to Edit. In
        /// PrepareCreate or Edit it validates, saves, and returns to DetailEdit. Any failure leaves
        /// the state unchanged and is shown to the user.
        /// </summary>
        private void btnLuu_Click(object sender, EventArgs e)
        {
            try
            {
                // In the Modifying state this branch only reapplies that state through
                // SetEditState. The validation and save path runs for CreatingNew.
                if (base._EditState == EditState.Modifying)
                {
                    this.SetEditState(EditState.Modifying);
                }
                else if ((base._EditState == EditState.CreatingNew) || (base._EditState == EditState.Modifying))
                {
                    this.CheckFullInfo();
                    this.Save();
                    // This is reached only when Save did not throw, so a failed save keeps the
                    // form editable.
                    this.SetEditState(EditState.Modifying);
                }
            }
            catch (Exception exception)
            {
                // Validation failures from CheckFullInfo arrive here as CustomException. They are
                // shown through the same notifier as database errors.
                FrmExceptionNotifier.ShowAndLog(exception);
            }
        }

        private void btnNguonLuc_Click(object sender, EventArgs e)
        {
            Form form = new FrmEditNguonLuc(this._SuKien);
            form.ShowDialog();
            // The resource lookup is re-queried after the dialog closes, so the tree picks up
            // resources added or removed there.
            this.rItemUserLookupEditNguonLuc.DataSource  = CommonLib.GetDataBySql(string.Format("SELECT * FROM SuKienNguonLuc WHERE SuKienID = '{0}'",this._SuKien.ID));
        }

        private void btnTrangThietBiSuDung_Click(object sender, EventArgs e)
        {
            Form form = new FrmEditTrangThietBiSuDung(this._SuKien);
            form.ShowDialog();
        }

        private void btnUploadFile_Click(object sender, EventArgs e)
        {
            Form form = new FrmEditUploadFile(this._SuKien, false);
            form.ShowDialog();
        }

        /// <summary>
        /// Validation is done by throwing a warning CustomException, never by returning false.
        /// Checks run in order and stop at the first failure.
        /// </summary>
        private bool CheckFullInfo()
        {
            // Checks run in this order: code, status, start date, end date, date order, then the
            // task list.
            if (this.txtMa.Text == "")
            {
                throw new CustomException("Chưa điền mã sự kiện", ExceptionType.GeneralUserError);
            }
            // ConvertToGuid turns an empty selection into Guid.Empty, which this check rejects.
            if (CommonLib.ConvertToGuid(this.cmbTrangThai.EditValue) == Guid.Empty)
            {
                throw new CustomException("Chưa điền trạng thái sự kiện", ExceptionType.GeneralUserError);
            }
            // DateEdit.DateTime reads as DateTime.MinValue when the editor is empty, and these two
            // checks test for exactly that.
            if (CommonLib.ConvertToDateTime(this.dateNgayBatDau.DateTime) == DateTime.MinValue)
            {
                throw new CustomException("Phải điền ngày bắt đầu", ExceptionType.GeneralUserError);
            }
            if (CommonLib.ConvertToDateTime(this.dateNgayKetThuc.DateTime) == DateTime.MinValue)
            {
                throw new CustomException("Phải điền ngày kết thúc", ExceptionType.GeneralUserError);
            }
            // The start date must be strictly before the end date. Because both editors normalise
            // the time, a one-day event passes: 5 Mar 00:00:00 < 5 Mar 23:59:59.
            if (CommonLib.ConvertToDateTime(this.dateNgayBatDau.DateTime) >= CommonLib.ConvertToDateTime(this.dateNgayKetThuc.DateTime))
            {
                throw new CustomException("Ngày kết thúc phải sau ngày bắt đầu", ExceptionType.GeneralUserError);
            }
            // At least one setup task row is required before saving.
            if (this._FinalSetupDataSouce.Select().Length <= 0)
            {
                // Select() with no filter returns current rows only, so rows marked Deleted by a
                // template change do not count. After choosing a template whose tasks are all
                // skipped, saving stops here.
                throw new CustomException("Danh sách công việc trong tab FINAL SETUP không được để trắng", ExceptionType.GeneralUserError);
            }
            return true;
        }

        /// <summary>
        /// Replaces the whole task list with the chosen template; saved tasks leave the database
        /// with the next save. Answering No leaves the list untouched, but the combo keeps the new
        /// value.
        /// </summary>
        private void cmbBieuMau_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show("Các công việc phía dưới sẽ bị xóa hết để điền theo mẫu vừa chọn.\nBạn có đồng ý đổi mẫu?", "Cảnh báo", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                // Clearing happens before the template query runs, so an empty or unknown template
                // leaves the list empty.
                foreach (DataRow cu in this._SuKien._DanhSachSuKienFinalSetup.DataTable.Select()) cu.Delete();
                // The template's task list is made up of the BieuMauCongViec rows whose
                // BieuMauCongViecChaID equals the chosen template ID.
                string strFind = string.Format("SELECT * FROM BieuMauCongViec WHERE BieuMauCongViecChaID = '{0}'", CommonLib.ConvertToGuid(this.cmbBieuMau.EditValue));
                DataTable table = CommonLib.GetDataBySql(strFind);
                if ((table != null) && (table.Rows.Count > 0))
                {
                    foreach (DataRow row in table.Rows)
                    {
                        Guid id = CommonLib.ConvertToGuid(row["CongViecID"]);
                        CongViec manObjectFromID = DanhMucCongViec.Instance.GetByID(id);
                        // Only tasks that exist in the catalogue and whose TrangThai is true are
                        // copied. Template rows pointing at inactive or unknown tasks are skipped.
                        if ((manObjectFromID != null) && manObjectFromID.TrangThai)
                        {
                            // Template rows are added without CongViecChaID, so every copied task
                            // becomes a root node.
                            DataRow row2 = this._SuKien._DanhSachSuKienFinalSetup.DataTable.NewRow();
                            row2["CongViecID"] = id;
                            row2["STT"] = manObjectFromID.STT;
                            this._SuKien._DanhSachSuKienFinalSetup.DataTable.Rows.Add(row2);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Nothing is restored on failure. An error after the clearing step leaves the
                // table cleared or only partly refilled.
                FrmExceptionNotifier.ShowAndLog(exception);
            }
        }

        private void DataTable_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            try
            {
            }
            catch (Exception exception)
            {
                FrmExceptionNotifier.ShowAndLog(exception);
            }
        }

        /// <summary>
        /// Moves the start to midnight of the chosen day, but only while the form is editable.
        /// Setting EditValue raises this event again; the second pass sees 00:00 and stops, so
        /// there is no loop. Only hour and minute are checked, so a value of 00:00 with seconds set
        /// is kept as is.
        /// </summary>
        private void dateNgayBatDau_EditValueChanged(object sender, EventArgs e)
        {
            // DateTime holds the value just set, whether it was typed, picked or assigned by code
            // such as Load.
            DateTime dateTime = this.dateNgayBatDau.DateTime;
            if ((this._EditState == EditState.CreatingNew) || (this._EditState == EditState.Modifying))
            {
                // An empty editor reads as MinValue, which is already midnight, so this rewrite
                // never fires for it.
                if (((dateTime.Hour != 0) || (dateTime.Minute != 0)) && (dateTime != DateTime.MinValue))
                {
                    dateTime = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, 0, 0, 0, 0);
                    this.dateNgayBatDau.EditValue = dateTime;
                }
            }
        }

        /// <summary>
        /// Moves the end to 23:59:59 of the chosen day while editable, so the whole last day
        /// counts. For example, 5 Mar 10:15 becomes 5 Mar 23:59:59. The re-raised event sees 23:59
        /// and stops.
        /// </summary>
        private void dateNgayKetThuc_EditValueChanged(object sender, EventArgs e)
        {
            DateTime dateTime = this.dateNgayKetThuc.DateTime;
            if ((this._EditState == EditState.CreatingNew) || (this._EditState == EditState.Modifying))
            {
                // Without the MinValue test, an empty editor (1 Jan of year 1 at 00:00) would be
                // filled with that day's 23:59:59 instead of staying empty.
                if (((dateTime.Hour != 0x17) || (dateTime.Minute != 0x3b)) && (dateTime != DateTime.MinValue))
                {
                    dateTime = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, 0x17, 0x3b, 0x3b, 0);
                    this.dateNgayKetThuc.EditValue = dateTime;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and the container exists. The
            // base call disposes the controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// When this form closes, the first open event list form reloads so it shows the saved
        /// changes. The loop stops after the first match.
        /// </summary>
        private void FrmEditSuKienBackup2_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (System.Windows.Forms.Application.OpenForms.Count > 1)
            {
                foreach (System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms)
                {
                    // Matching is by type, so the first FrmDanhMucSuKien in OpenForms order is
                    // reloaded, whichever form opened this one.
                    if (form is FrmDanhMucSuKien)
                    {
                        (form as FrmDanhMucSuKien).LoadData();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Combo sources are bound before any values are assigned, so the stored IDs can resolve to
        /// display text.
        /// </summary>
        private void FrmEditSuKienBackup2_Load(object sender, EventArgs e)
        {
            try
            {
                this.SetDataSourceAndColumnEdit();

                // Puts focus in the event code box so the user can type straight away.
                this.txtMa.Select();

                if (this._SuKien == null)
                {
                    //Add
                    this.Text = "Thêm mới sự kiện";
                    // NewDoiTuong supplies the empty object. Save later picks insert or update
                    // from the edit state, not from the object.
                    this._SuKien = DanhMucSuKien.NewDoiTuong();
                    // A new event gets its ID here, before anything is saved. Setup rows and the
                    // sub-forms key off this ID.
                    this._SuKien.ID = CustomGuid.NewSequentialId();                    
                    // A template can be chosen only for a new event. When editing, the combo is
                    // disabled so the stored task list cannot be replaced.
                    this.cmbBieuMau.Enabled = true;

                    string _SoChungTuMacDinh;
                    // Proposes the next event code from the Ma column with the EVENT prefix. The
                    // user can still overwrite it.
                    _SoChungTuMacDinh = CommonLib.GetSoChungTuMacDinhTangDanTheoCot("SuKien", "Ma", "EVENT");
                    this.txtMa.Text = _SoChungTuMacDinh;
                    // LoadKhoanMucFinalSetup fills _DanhSachSuKienFinalSetup for the current ID.
                    // Binding that DataTable straight to the tree lets the add and template
                    // handlers update the display simply by changing the table.
                    this._SuKien.LoadKhoanMucFinalSetup();
                    this.treeListFinalSetup.DataSource = this._SuKien._DanhSachSuKienFinalSetup.DataTable;

                    this.SetEditState(EditState.CreatingNew);
                }
                else
                {
                    //Edit
                    this.Text = "Sửa thông tin sự kiện";
                    this.txtMa.Text = this._SuKien.Ma;
                    // Combo values are IDs, except Tỉnh/TP, Hãng and Webinar. Those lists use the
                    // name text as the value member, so the stored strings are assigned as they
                    // are.
                    this.cmbKhachHang.EditValue=this._SuKien.DoiTuongNghiepVuID;
                    this.txtPhuTrachKH.Text = this._SuKien.PhuTrachKH;
                    this.cmbrHang.EditValue = this._SuKien.Hang;
                    this.txtTenHoiNghi.Text = this._SuKien.Ten;
                    this.txtDiaDiem.Text = this._SuKien.DiaDiem;
                    this.cmbTinhTP.EditValue = this._SuKien.ThanhPho;
                    this.chkDatXe.Checked = this._SuKien.DatXe;
                    this.chkDatAn.Checked = this._SuKien.DatAn;
                    // Assigning the dates raises the EditValueChanged handlers. They adjust the
                    // time only when the edit state is CreatingNew or Modifying.
                    this.dateNgayBatDau.EditValue = this._SuKien.NgayBatDau;
                    this.dateNgayKetThuc.EditValue = this._SuKien.NgayKetThuc;
                    this.nmrThoiGianNgay.EditValue = this._SuKien.ThoiGian;
                    this.nmrSLKhach.EditValue = this._SuKien.SoLuongKhach;
                    this.cmbTrangThai.EditValue = this._SuKien.TrangThaiID;

                    // All four role combos get their IDs, the three hidden ones included, because
                    // Save reads every one of them back.
                    this.cmbAdmin.EditValue = this._SuKien.User1AdminID;
                    this.cmbKyThuat.EditValue = this._SuKien.User2KyThuatID;
                    this.cmbKeToan.EditValue = this._SuKien.User3KeToanID;
                    this.cmbPurchasing.EditValue = this._SuKien.User4PurcharsingID;

                    this.cmbrWebbinar.EditValue = this._SuKien.Webbinar;
                    this.txtLuuY.Text = this._SuKien.LuuY;
                    this.txtGhiChu.Text = this._SuKien.GhiChu;
                    this.txtSoPO.Text = this._SuKien.SoPO;
                    this.dateNgayPO.EditValue = this._SuKien.NgayPO;
                    this.nmrGiaTriPO.EditValue = this._SuKien.GiaTriPO;
                    this.dateHanPO.EditValue = this._SuKien.HanPO;
                    this.txtSoHopDong.Text = this._SuKien.SoHopDong;
                    this.dateNgayThnahToanDuKiem.EditValue = this._SuKien.NgayThanhToanDuKien;
                    this.txtSoHoaDon.Text = this._SuKien.SoHoaDon;
                    this.dateNgayXuatHoaDon.EditValue = this._SuKien.NgayXuatHoaDon;
                    this.nmrGiaTriHoaDon.EditValue = this._SuKien.GiaTriHoaDon;
                    this.dateNgayThanhToanThucTe.EditValue = this._SuKien.NgayThanhToanThucTe;

                    this.cmbBieuMau.Enabled = false;
                    this._SuKien.LoadKhoanMucFinalSetup();
                    this.treeListFinalSetup.DataSource = this._SuKien._DanhSachSuKienFinalSetup.DataTable;

                    // An existing event opens read-only until the Sửa button is pressed.
                    this.SetEditState(EditState.Modifying);
                }

                // Rows whose CongViecChaID equals Guid.Empty are painted yellow across the whole
                // row. These are the parent-level task rows.
                DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition csnguyHiem = new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition();
                csnguyHiem.Appearance.BackColor = Color.Yellow;
                csnguyHiem.Appearance.Options.UseBackColor = true;
                // Columns is looked up by field name here. colCongViecCha is hidden but still in
                // the collection, so the condition can test it.
                csnguyHiem.Column = this.treeListFinalSetup.Columns["CongViecChaID"];
                csnguyHiem.Condition = FormatConditionEnum.Equal;
                csnguyHiem.Value1 = Guid.Empty;
                csnguyHiem.ApplyToRow = true;
                this.treeListFinalSetup.FormatConditions.Add(csnguyHiem);

                // Handlers are attached after the data source is set, so loading the rows does not
                // trigger them.
                this.treeListFinalSetup.ShowingEditor += new CancelEventHandler(this.treeListFinalSetup_ShowingEditor);
                // The subscription is on the table itself, so it follows data changes from any
                // source, not only edits made in the tree.
                this._SuKien._DanhSachSuKienFinalSetup.DataTable.ColumnChanging += new DataColumnChangeEventHandler(this.DataTable_ColumnChanging);
            }
            catch (Exception exception)
            {
                FrmExceptionNotifier.ShowAndLog(exception);
            }
        }

        /// <summary>
        /// Designer layout. The tree nests rows by CongViecChaID and sorts on the hidden STT
        /// column, and the task column is read-only, showing names through rItemCongViec. The last
        /// SetChildIndex call brings btnLuu, which sits at the same spot and size as the base
        /// btnSave, to the front. Handlers for the buttons, both date editors, the template combo,
        /// Load and FormClosed are wired here. ShowingEditor is wired in Load instead.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditSuKienBackup2));
            this.rItemUser = new RepositoryItemGridLookUpEdit();
            this.xtraTabControl1 = new XtraTabControl();
            this.xtraTabPageThongTinChung = new XtraTabPage();
            this.groupControl3 = new GroupControl();
            this.nmrGiaTriHoaDon = new NumericTextEdit();
            this.nmrGiaTriPO = new NumericTextEdit();
            this.label24 = new Label();
            this.label25 = new Label();
            this.label23 = new Label();
            this.label31 = new Label();
            this.label30 = new Label();
            this.dateHanPO = new DateEdit();
            this.label22 = new Label();
            this.label28 = new Label();
            this.label21 = new Label();
            this.label27 = new Label();
            this.dateNgayThnahToanDuKiem = new DateEdit();
            this.dateNgayThanhToanThucTe = new DateEdit();
            this.dateNgayXuatHoaDon = new DateEdit();
            this.label18 = new Label();
            this.dateNgayPO = new DateEdit();
            this.txtSoHopDong = new TextEdit();
            this.txtSoHoaDon = new TextEdit();
            this.txtSoPO = new TextEdit();
            this.groupControl2 = new GroupControl();
            this.label16 = new Label();
            this.txtGhiChu = new TextEdit();
            this.txtLuuY = new TextEdit();
            this.label15 = new Label();
            this.cmbrWebbinar = new MultiSearchDropDownForReason();
            this.label29 = new Label();
            this.label6 = new Label();
            this.cmbPurchasing = new MultiSearchDropDown();
            this.cmbKeToan = new MultiSearchDropDown();
            this.cmbKyThuat = new MultiSearchDropDown();
            this.cmbAdmin = new MultiSearchDropDown();
            this.label20 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.txtMa = new TextEdit();
            this.label7 = new Label();
            this.groupControl1 = new GroupControl();
            this.nmrSLKhach = new NumericTextEdit();
            this.nmrThoiGianNgay = new NumericTextEdit();
            this.label32 = new Label();
            this.cmbTinhTP = new MultiSearchDropDown();
            this.cmbrHang = new MultiSearchDropDownForReason();
            this.txtDiaDiem = new MemoEdit();
            this.txtTenHoiNghi = new MemoEdit();
            this.dateNgayKetThuc = new DateEdit();
            this.dateNgayBatDau = new DateEdit();
            this.chkDatAn = new CheckEdit();
            this.chkDatXe = new CheckEdit();
            this.label9 = new Label();
            this.label14 = new Label();
            this.label11 = new Label();
            this.label19 = new Label();
            this.label13 = new Label();
            this.label10 = new Label();
            this.label8 = new Label();
            this.label12 = new Label();
            this.txtPhuTrachKH = new TextEdit();
            this.cmbTrangThai = new MultiSearchDropDown();
            this.cmbKhachHang = new MultiSearchDropDown();
            this.label3 = new Label();
            this.label17 = new Label();
            this.label1 = new Label();
            this.xtraTabPageFINALSETUP = new XtraTabPage();
            this.lblThongBoa = new Label();
            this.btnAddCongViec = new SimpleButton();
            this.label26 = new Label();
            this.label2 = new Label();
            this.btnLichKhachSan = new SimpleButton();
            this.cmbBieuMau = new MultiSearchDropDown();
            this.cmbCongViec = new MultiSearchDropDown();
            this.btnLichXe = new SimpleButton();
            this.treeListFinalSetup = new TreeList();
            this.colSTT = new TreeListColumn();
            this.colCongViec = new TreeListColumn();
            this.rItemCongViec = new RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit1View = new GridView();
            this.colNoiDung = new TreeListColumn();
            this.colNguoiThucHien = new TreeListColumn();
            this.colDeadline = new TreeListColumn();
            this.colNgayHoanThanh = new TreeListColumn();
            this.colGhiChuTuAdmin = new TreeListColumn();
            this.colGhiChuTuNV = new TreeListColumn();
            this.colCongViecCha = new TreeListColumn();
            this.rItemUserLookupEditUser = new RepositoryItemLookUpEdit();
            this.rItemUserLookupEditNguonLuc = new RepositoryItemLookUpEdit();
            this.btnLichMayBay = new SimpleButton();
            this.btnNguonLuc = new SimpleButton();
            this.btnTrangThietBiSuDung = new SimpleButton();
            this.btnDSLuuTrangThai = new SimpleButton();
            this.btnUploadFile = new SimpleButton();
            this.btnLuu = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.rItemUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPageThongTinChung.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrGiaTriHoaDon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrGiaTriPO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateHanPO.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateHanPO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgayThnahToanDuKiem.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgayThnahToanDuKiem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgayThanhToanThucTe.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgayThanhToanThucTe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgayXuatHoaDon.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgayXuatHoaDon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgayPO.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgayPO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoHopDong.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoHoaDon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoPO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtGhiChu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLuuY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrSLKhach.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrThoiGianNgay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiaDiem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenHoiNghi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgayKetThuc.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgayKetThuc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgayBatDau.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgayBatDau.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDatAn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDatXe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhuTrachKH.Properties)).BeginInit();
            this.xtraTabPageFINALSETUP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListFinalSetup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemCongViec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemUserLookupEditUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemUserLookupEditNguonLuc)).BeginInit();
            this.SuspendLayout();
            // 
            // divBottom
            // 
            this.divBottom.Location = new System.Drawing.Point(-3, 571);
            this.divBottom.Size = new System.Drawing.Size(1087, 15);
            // 
            // btnSave
            // 
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(909, 592);
            this.btnSave.Size = new System.Drawing.Size(94, 23);
            // 
            // btnClose
            // 
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(1009, 592);
            this.toolTipShortCut.SetToolTip(this.btnClose, "Esc");
            // 
            // btnLuuThem
            // 
            this.btnLuuThem.Image = ((System.Drawing.Image)(resources.GetObject("btnLuuThem.Image")));
            this.btnLuuThem.Location = new System.Drawing.Point(1156, 870);
            this.toolTipShortCut.SetToolTip(this.btnLuuThem, "F2");
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTitle.Size = new System.Drawing.Size(1084, 24);
            this.lblTitle.Text = "Thông tin sự kiện";
            // 
            // rItemUser
            // 
            this.rItemUser.AutoHeight = false;
            this.rItemUser.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.rItemUser.DisplayMember = "FullName";
            this.rItemUser.Name = "rItemUser";
            this.rItemUser.NullText = "";
            this.rItemUser.PopupFilterMode = PopupFilterMode.StartsWith;
            this.rItemUser.TextEditStyle = TextEditStyles.Standard;
            this.rItemUser.ValueMember = "ID";
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 30);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPageThongTinChung;
            this.xtraTabControl1.Size = new System.Drawing.Size(1084, 545);
            this.xtraTabControl1.TabIndex = 2026;
            this.xtraTabControl1.TabPages.AddRange(new XtraTabPage[] {
            this.xtraTabPageThongTinChung,
            this.xtraTabPageFINALSETUP});
            // 
            // xtraTabPageThongTinChung
            // 
            this.xtraTabPageThongTinChung.Controls.Add(this.groupControl3);
            this.xtraTabPageThongTinChung.Controls.Add(this.groupControl2);
            this.xtraTabPageThongTinChung.Controls.Add(this.txtMa);
            this.xtraTabPageThongTinChung.Controls.Add(this.label7);
            this.xtraTabPageThongTinChung.Controls.Add(this.groupControl1);
            this.xtraTabPageThongTinChung.Name = "xtraTabPageThongTinChung";
            this.xtraTabPageThongTinChung.Size = new System.Drawing.Size(1078, 517);
            this.xtraTabPageThongTinChung.Text = "Thông tin chung";
            // 
            // groupControl3
            // 
            this.groupControl3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl3.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.groupControl3.AppearanceCaption.ForeColor = System.Drawing.Color.Red;
            this.groupControl3.AppearanceCaption.Options.UseFont = true;
            this.groupControl3.AppearanceCaption.Options.UseForeColor = true;
            this.groupControl3.Controls.Add(this.nmrGiaTriHoaDon);
            this.groupControl3.Controls.Add(this.nmrGiaTriPO);
            this.groupControl3.Controls.Add(this.label24);
            this.groupControl3.Controls.Add(this.label25);
            this.groupControl3.Controls.Add(this.label23);
            this.groupControl3.Controls.Add(this.label31);
            this.groupControl3.Controls.Add(this.label30);
            this.groupControl3.Controls.Add(this.dateHanPO);
            this.groupControl3.Controls.Add(this.label22);
            this.groupControl3.Controls.Add(this.label28);
            this.groupControl3.Controls.Add(this.label21);
            this.groupControl3.Controls.Add(this.label27);
            this.groupControl3.Controls.Add(this.dateNgayThnahToanDuKiem);
            this.groupControl3.Controls.Add(this.dateNgayThanhToanThucTe);
            this.groupControl3.Controls.Add(this.dateNgayXuatHoaDon);
            this.groupControl3.Controls.Add(this.label18);
            this.groupControl3.Controls.Add(this.dateNgayPO);
            this.groupControl3.Controls.Add(this.txtSoHopDong);
            this.groupControl3.Controls.Add(this.txtSoHoaDon);
            this.groupControl3.Controls.Add(this.txtSoPO);
            this.groupControl3.Location = new System.Drawing.Point(3, 374);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(1075, 137);
            this.groupControl3.TabIndex = 4;
            this.groupControl3.Text = "Thông tin Kế toán";
            // 
            // nmrGiaTriHoaDon
            // 
            this.nmrGiaTriHoaDon.InputType = NumericTextEdit.NumEditType.Double;
            this.nmrGiaTriHoaDon.Location = new System.Drawing.Point(871, 75);
            this.nmrGiaTriHoaDon.Max = 0D;
            this.nmrGiaTriHoaDon.Min = 0D;
            this.nmrGiaTriHoaDon.Name = "nmrGiaTriHoaDon";
            this.nmrGiaTriHoaDon.Properties.Appearance.Options.UseTextOptions = true;
            this.nmrGiaTriHoaDon.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.nmrGiaTriHoaDon.ShowErrorMessage = false;
            this.nmrGiaTriHoaDon.Size = new System.Drawing.Size(197, 20);
            this.nmrGiaTriHoaDon.TabIndex = 59;
            // 
            // nmrGiaTriPO
            // 
            this.nmrGiaTriPO.InputType = NumericTextEdit.NumEditType.Double;
            this.nmrGiaTriPO.Location = new System.Drawing.Point(93, 79);
            this.nmrGiaTriPO.Max = 0D;
            this.nmrGiaTriPO.Min = 0D;
            this.nmrGiaTriPO.Name = "nmrGiaTriPO";
            this.nmrGiaTriPO.Properties.Appearance.Options.UseTextOptions = true;
            this.nmrGiaTriPO.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.nmrGiaTriPO.ShowErrorMessage = false;
            this.nmrGiaTriPO.Size = new System.Drawing.Size(250, 20);
            this.nmrGiaTriPO.TabIndex = 52;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.ForeColor = System.Drawing.Color.Black;
            this.label24.Location = new System.Drawing.Point(405, 28);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(67, 13);
            this.label24.TabIndex = 2035;
            this.label24.Text = "Số hợp đồng";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.ForeColor = System.Drawing.Color.Black;
            this.label25.Location = new System.Drawing.Point(731, 27);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(61, 13);
            this.label25.TabIndex = 2035;
            this.label25.Text = "Số hóa đơn";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.ForeColor = System.Drawing.Color.Black;
            this.label23.Location = new System.Drawing.Point(731, 79);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(77, 13);
            this.label23.TabIndex = 2035;
            this.label23.Text = "Giá trị hóa đơn";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.ForeColor = System.Drawing.Color.Black;
            this.label31.Location = new System.Drawing.Point(405, 104);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(134, 13);
            this.label31.TabIndex = 2035;
            this.label31.Text = "Ngày thanh toán (dự kiến)";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.ForeColor = System.Drawing.Color.Black;
            this.label30.Location = new System.Drawing.Point(731, 104);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(134, 13);
            this.label30.TabIndex = 2035;
            this.label30.Text = "Ngày thanh toán (thực tế)";
            // 
            // dateHanPO
            // 
            this.dateHanPO.EditValue = null;
            this.dateHanPO.Location = new System.Drawing.Point(93, 105);
            this.dateHanPO.Name = "dateHanPO";
            this.dateHanPO.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.dateHanPO.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.dateHanPO.Size = new System.Drawing.Size(250, 20);
            this.dateHanPO.TabIndex = 53;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.Color.Black;
            this.label22.Location = new System.Drawing.Point(731, 53);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(99, 13);
            this.label22.TabIndex = 2035;
            this.label22.Text = "Ngày xuất hóa đơn";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.Color.Black;
            this.label28.Location = new System.Drawing.Point(14, 30);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(40, 13);
            this.label28.TabIndex = 2035;
            this.label28.Text = "Số P/O";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.ForeColor = System.Drawing.Color.Black;
            this.label21.Location = new System.Drawing.Point(14, 82);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(56, 13);
            this.label21.TabIndex = 2035;
            this.label21.Text = "Giá trị P/O";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.ForeColor = System.Drawing.Color.Black;
            this.label27.Location = new System.Drawing.Point(14, 55);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(53, 13);
            this.label27.TabIndex = 2035;
            this.label27.Text = "Ngày P/O";
            // 
            // dateNgayThnahToanDuKiem
            // 
            this.dateNgayThnahToanDuKiem.EditValue = null;
            this.dateNgayThnahToanDuKiem.Location = new System.Drawing.Point(545, 101);
            this.dateNgayThnahToanDuKiem.Name = "dateNgayThnahToanDuKiem";
            this.dateNgayThnahToanDuKiem.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.dateNgayThnahToanDuKiem.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.dateNgayThnahToanDuKiem.Size = new System.Drawing.Size(163, 20);
            this.dateNgayThnahToanDuKiem.TabIndex = 56;
            // 
            // dateNgayThanhToanThucTe
            // 
            this.dateNgayThanhToanThucTe.EditValue = null;
            this.dateNgayThanhToanThucTe.Location = new System.Drawing.Point(871, 101);
            this.dateNgayThanhToanThucTe.Name = "dateNgayThanhToanThucTe";
            this.dateNgayThanhToanThucTe.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.dateNgayThanhToanThucTe.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.dateNgayThanhToanThucTe.Size = new System.Drawing.Size(197, 20);
            this.dateNgayThanhToanThucTe.TabIndex = 60;
            // 
            // dateNgayXuatHoaDon
            // 
            this.dateNgayXuatHoaDon.EditValue = null;
            this.dateNgayXuatHoaDon.Location = new System.Drawing.Point(871, 49);
            this.dateNgayXuatHoaDon.Name = "dateNgayXuatHoaDon";
            this.dateNgayXuatHoaDon.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.dateNgayXuatHoaDon.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.dateNgayXuatHoaDon.Size = new System.Drawing.Size(197, 20);
            this.dateNgayXuatHoaDon.TabIndex = 58;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Location = new System.Drawing.Point(14, 108);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(47, 13);
            this.label18.TabIndex = 2043;
            this.label18.Text = "Hạn P/O";
            // 
            // dateNgayPO
            // 
            this.dateNgayPO.EditValue = null;
            this.dateNgayPO.Location = new System.Drawing.Point(93, 53);
            this.dateNgayPO.Name = "dateNgayPO";
            this.dateNgayPO.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.dateNgayPO.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.dateNgayPO.Size = new System.Drawing.Size(250, 20);
            this.dateNgayPO.TabIndex = 51;
            // 
            // txtSoHopDong
            // 
            this.txtSoHopDong.Location = new System.Drawing.Point(545, 27);
            this.txtSoHopDong.Name = "txtSoHopDong";
            this.txtSoHopDong.Size = new System.Drawing.Size(163, 20);
            this.txtSoHopDong.TabIndex = 55;
            // 
            // txtSoHoaDon
            // 
            this.txtSoHoaDon.Location = new System.Drawing.Point(871, 23);
            this.txtSoHoaDon.Name = "txtSoHoaDon";
            this.txtSoHoaDon.Size = new System.Drawing.Size(197, 20);
            this.txtSoHoaDon.TabIndex = 57;
            // 
            // txtSoPO
            // 
            this.txtSoPO.Location = new System.Drawing.Point(93, 27);
            this.txtSoPO.Name = "txtSoPO";
            this.txtSoPO.Size = new System.Drawing.Size(250, 20);
            this.txtSoPO.TabIndex = 50;
            // 
            // groupControl2
            // 
            this.groupControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl2.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.groupControl2.AppearanceCaption.ForeColor = System.Drawing.Color.Red;
            this.groupControl2.AppearanceCaption.Options.UseFont = true;
            this.groupControl2.AppearanceCaption.Options.UseForeColor = true;
            this.groupControl2.Controls.Add(this.label16);
            this.groupControl2.Controls.Add(this.txtGhiChu);
            this.groupControl2.Controls.Add(this.txtLuuY);
            this.groupControl2.Controls.Add(this.label15);
            this.groupControl2.Controls.Add(this.cmbrWebbinar);
            this.groupControl2.Controls.Add(this.label29);
            this.groupControl2.Controls.Add(this.label6);
            this.groupControl2.Controls.Add(this.cmbPurchasing);
            this.groupControl2.Controls.Add(this.cmbKeToan);
            this.groupControl2.Controls.Add(this.cmbKyThuat);
            this.groupControl2.Controls.Add(this.cmbAdmin);
            this.groupControl2.Controls.Add(this.label20);
            this.groupControl2.Controls.Add(this.label4);
            this.groupControl2.Controls.Add(this.label5);
            this.groupControl2.Location = new System.Drawing.Point(3, 257);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(1075, 111);
            this.groupControl2.TabIndex = 3;
            this.groupControl2.Text = "Thông tin phân quyền và thiết bị";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(454, 80);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(42, 13);
            this.label16.TabIndex = 2035;
            this.label16.Text = "Ghi chú";
            // 
            // txtGhiChu
            // 
            this.txtGhiChu.Location = new System.Drawing.Point(545, 77);
            this.txtGhiChu.Name = "txtGhiChu";
            this.txtGhiChu.Size = new System.Drawing.Size(523, 20);
            this.txtGhiChu.TabIndex = 46;
            // 
            // txtLuuY
            // 
            this.txtLuuY.Location = new System.Drawing.Point(545, 51);
            this.txtLuuY.Name = "txtLuuY";
            this.txtLuuY.Size = new System.Drawing.Size(523, 20);
            this.txtLuuY.TabIndex = 45;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(454, 53);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(34, 13);
            this.label15.TabIndex = 2035;
            this.label15.Text = "Lưu ý";
            // 
            // cmbrWebbinar
            // 
            this.cmbrWebbinar.DataSource = null;
            this.cmbrWebbinar.DisplayColumn = null;
            this.cmbrWebbinar.EditValue = null;
            this.cmbrWebbinar.Location = new System.Drawing.Point(545, 24);
            this.cmbrWebbinar.Name = "cmbrWebbinar";
            this.cmbrWebbinar.PopupHeight = 293;
            this.cmbrWebbinar.PopupWidth = 328;
            this.cmbrWebbinar.SearchWithNumber = true;
            this.cmbrWebbinar.ShouldSkipChangingEnterToTab = false;
            this.cmbrWebbinar.ShowAddButton = false;
            this.cmbrWebbinar.Size = new System.Drawing.Size(523, 20);
            this.cmbrWebbinar.SortColumn = "";
            this.cmbrWebbinar.TabIndex = 44;
            this.cmbrWebbinar.ValueColumn = null;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.ForeColor = System.Drawing.Color.Black;
            this.label29.Location = new System.Drawing.Point(454, 27);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(47, 13);
            this.label29.TabIndex = 2035;
            this.label29.Text = "Webinar";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(5, 67);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 13);
            this.label6.TabIndex = 2035;
            this.label6.Text = "Purchasing";
            this.label6.Visible = false;
            // 
            // cmbPurchasing
            // 
            this.cmbPurchasing.DataSource = null;
            this.cmbPurchasing.DisplayColumn = null;
            this.cmbPurchasing.EditValue = null;
            this.cmbPurchasing.Location = new System.Drawing.Point(84, 63);
            this.cmbPurchasing.Name = "cmbPurchasing";
            this.cmbPurchasing.OldValue = null;
            this.cmbPurchasing.PopupHeight = 293;
            this.cmbPurchasing.PopupWidth = 328;
            this.cmbPurchasing.SearchWithNumber = true;
            this.cmbPurchasing.ShouldSkipChangingEnterToTab = false;
            this.cmbPurchasing.ShowAddButton = false;
            this.cmbPurchasing.Size = new System.Drawing.Size(250, 20);
            this.cmbPurchasing.SortColumn = "";
            this.cmbPurchasing.TabIndex = 43;
            this.cmbPurchasing.ValueColumn = null;
            this.cmbPurchasing.Visible = false;
            // 
            // cmbKeToan
            // 
            this.cmbKeToan.DataSource = null;
            this.cmbKeToan.DisplayColumn = null;
            this.cmbKeToan.EditValue = null;
            this.cmbKeToan.Location = new System.Drawing.Point(93, 76);
            this.cmbKeToan.Name = "cmbKeToan";
            this.cmbKeToan.OldValue = null;
            this.cmbKeToan.PopupHeight = 293;
            this.cmbKeToan.PopupWidth = 328;
            this.cmbKeToan.SearchWithNumber = true;
            this.cmbKeToan.ShouldSkipChangingEnterToTab = false;
            this.cmbKeToan.ShowAddButton = false;
            this.cmbKeToan.Size = new System.Drawing.Size(250, 20);
            this.cmbKeToan.SortColumn = "";
            this.cmbKeToan.TabIndex = 42;
            this.cmbKeToan.ValueColumn = null;
            this.cmbKeToan.Visible = false;
            // 
            // cmbKyThuat
            // 
            this.cmbKyThuat.DataSource = null;
            this.cmbKyThuat.DisplayColumn = null;
            this.cmbKyThuat.EditValue = null;
            this.cmbKyThuat.Location = new System.Drawing.Point(93, 50);
            this.cmbKyThuat.Name = "cmbKyThuat";
            this.cmbKyThuat.OldValue = null;
            this.cmbKyThuat.PopupHeight = 293;
            this.cmbKyThuat.PopupWidth = 328;
            this.cmbKyThuat.SearchWithNumber = true;
            this.cmbKyThuat.ShouldSkipChangingEnterToTab = false;
            this.cmbKyThuat.ShowAddButton = false;
            this.cmbKyThuat.Size = new System.Drawing.Size(250, 20);
            this.cmbKyThuat.SortColumn = "";
            this.cmbKyThuat.TabIndex = 41;
            this.cmbKyThuat.ValueColumn = null;
            this.cmbKyThuat.Visible = false;
            // 
            // cmbAdmin
            // 
            this.cmbAdmin.DataSource = null;
            this.cmbAdmin.DisplayColumn = null;
            this.cmbAdmin.EditValue = null;
            this.cmbAdmin.Location = new System.Drawing.Point(93, 24);
            this.cmbAdmin.Name = "cmbAdmin";
            this.cmbAdmin.OldValue = null;
            this.cmbAdmin.PopupHeight = 293;
            this.cmbAdmin.PopupWidth = 328;
            this.cmbAdmin.SearchWithNumber = true;
            this.cmbAdmin.ShouldSkipChangingEnterToTab = false;
            this.cmbAdmin.ShowAddButton = false;
            this.cmbAdmin.Size = new System.Drawing.Size(250, 20);
            this.cmbAdmin.SortColumn = "";
            this.cmbAdmin.TabIndex = 40;
            this.cmbAdmin.ValueColumn = null;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(14, 80);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(44, 13);
            this.label20.TabIndex = 2035;
            this.label20.Text = "Kế toán";
            this.label20.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(14, 54);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 13);
            this.label4.TabIndex = 2035;
            this.label4.Text = "Kỹ thuật";
            this.label4.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(14, 27);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(36, 13);
            this.label5.TabIndex = 2035;
            this.label5.Text = "Admin";
            // 
            // txtMa
            // 
            this.txtMa.Location = new System.Drawing.Point(105, 9);
            this.txtMa.Name = "txtMa";
            this.txtMa.Size = new System.Drawing.Size(241, 20);
            this.txtMa.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.label7.ForeColor = System.Drawing.Color.Blue;
            this.label7.Location = new System.Drawing.Point(17, 10);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(82, 16);
            this.label7.TabIndex = 2035;
            this.label7.Text = "MÃ SỰ KIỆN";
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.groupControl1.AppearanceCaption.ForeColor = System.Drawing.Color.Red;
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.AppearanceCaption.Options.UseForeColor = true;
            this.groupControl1.Controls.Add(this.nmrSLKhach);
            this.groupControl1.Controls.Add(this.nmrThoiGianNgay);
            this.groupControl1.Controls.Add(this.label32);
            this.groupControl1.Controls.Add(this.cmbTinhTP);
            this.groupControl1.Controls.Add(this.cmbrHang);
            this.groupControl1.Controls.Add(this.txtDiaDiem);
            this.groupControl1.Controls.Add(this.txtTenHoiNghi);
            this.groupControl1.Controls.Add(this.dateNgayKetThuc);
            this.groupControl1.Controls.Add(this.dateNgayBatDau);
            this.groupControl1.Controls.Add(this.chkDatAn);
            this.groupControl1.Controls.Add(this.chkDatXe);
            this.groupControl1.Controls.Add(this.label9);
            this.groupControl1.Controls.Add(this.label14);
            this.groupControl1.Controls.Add(this.label11);
            this.groupControl1.Controls.Add(this.label19);
            this.groupControl1.Controls.Add(this.label13);
            this.groupControl1.Controls.Add(this.label10);
            this.groupControl1.Controls.Add(this.label8);
            this.groupControl1.Controls.Add(this.label12);
            this.groupControl1.Controls.Add(this.txtPhuTrachKH);
            this.groupControl1.Controls.Add(this.cmbTrangThai);
            this.groupControl1.Controls.Add(this.cmbKhachHang);
            this.groupControl1.Controls.Add(this.label3);
            this.groupControl1.Controls.Add(this.label17);
            this.groupControl1.Controls.Add(this.label1);
            this.groupControl1.Location = new System.Drawing.Point(3, 35);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(1075, 216);
            this.groupControl1.TabIndex = 2;
            this.groupControl1.Text = "Thông tin từ khách hàng";
            // 
            // nmrSLKhach
            // 
            this.nmrSLKhach.InputType = NumericTextEdit.NumEditType.Double;
            this.nmrSLKhach.Location = new System.Drawing.Point(545, 187);
            this.nmrSLKhach.Max = 0D;
            this.nmrSLKhach.Min = 0D;
            this.nmrSLKhach.Name = "nmrSLKhach";
            this.nmrSLKhach.Properties.Appearance.Options.UseTextOptions = true;
            this.nmrSLKhach.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.nmrSLKhach.ShowErrorMessage = false;
            this.nmrSLKhach.Size = new System.Drawing.Size(195, 20);
            this.nmrSLKhach.TabIndex = 32;
            // 
            // nmrThoiGianNgay
            // 
            this.nmrThoiGianNgay.InputType = NumericTextEdit.NumEditType.Double;
            this.nmrThoiGianNgay.Location = new System.Drawing.Point(545, 160);
            this.nmrThoiGianNgay.Max = 0D;
            this.nmrThoiGianNgay.Min = 0D;
            this.nmrThoiGianNgay.Name = "nmrThoiGianNgay";
            this.nmrThoiGianNgay.Properties.Appearance.Options.UseTextOptions = true;
            this.nmrThoiGianNgay.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.nmrThoiGianNgay.ShowErrorMessage = false;
            this.nmrThoiGianNgay.Size = new System.Drawing.Size(195, 20);
            this.nmrThoiGianNgay.TabIndex = 31;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(14, 189);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(43, 13);
            this.label32.TabIndex = 2057;
            this.label32.Text = "Tỉnh/TP";
            // 
            // cmbTinhTP
            // 
            this.cmbTinhTP.DataSource = null;
            this.cmbTinhTP.DisplayColumn = null;
            this.cmbTinhTP.EditValue = null;
            this.cmbTinhTP.Location = new System.Drawing.Point(93, 186);
            this.cmbTinhTP.Name = "cmbTinhTP";
            this.cmbTinhTP.OldValue = null;
            this.cmbTinhTP.PopupHeight = 293;
            this.cmbTinhTP.PopupWidth = 328;
            this.cmbTinhTP.SearchWithNumber = true;
            this.cmbTinhTP.ShouldSkipChangingEnterToTab = false;
            this.cmbTinhTP.ShowAddButton = false;
            this.cmbTinhTP.Size = new System.Drawing.Size(250, 20);
            this.cmbTinhTP.SortColumn = "";
            this.cmbTinhTP.TabIndex = 26;
            this.cmbTinhTP.ValueColumn = null;
            // 
            // cmbrHang
            // 
            this.cmbrHang.DataSource = null;
            this.cmbrHang.DisplayColumn = null;
            this.cmbrHang.EditValue = null;
            this.cmbrHang.Location = new System.Drawing.Point(871, 32);
            this.cmbrHang.Name = "cmbrHang";
            this.cmbrHang.PopupHeight = 293;
            this.cmbrHang.PopupWidth = 328;
            this.cmbrHang.SearchWithNumber = true;
            this.cmbrHang.ShouldSkipChangingEnterToTab = false;
            this.cmbrHang.ShowAddButton = false;
            this.cmbrHang.Size = new System.Drawing.Size(197, 20);
            this.cmbrHang.SortColumn = "";
            this.cmbrHang.TabIndex = 23;
            this.cmbrHang.ValueColumn = null;
            // 
            // txtDiaDiem
            // 
            this.txtDiaDiem.Location = new System.Drawing.Point(93, 134);
            this.txtDiaDiem.Name = "txtDiaDiem";
            this.txtDiaDiem.Size = new System.Drawing.Size(250, 47);
            this.txtDiaDiem.TabIndex = 25;
            // 
            // txtTenHoiNghi
            // 
            this.txtTenHoiNghi.Location = new System.Drawing.Point(93, 58);
            this.txtTenHoiNghi.Name = "txtTenHoiNghi";
            this.txtTenHoiNghi.Size = new System.Drawing.Size(250, 70);
            this.txtTenHoiNghi.TabIndex = 24;
            // 
            // dateNgayKetThuc
            // 
            this.dateNgayKetThuc.EditValue = null;
            this.dateNgayKetThuc.Location = new System.Drawing.Point(871, 134);
            this.dateNgayKetThuc.Name = "dateNgayKetThuc";
            this.dateNgayKetThuc.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.dateNgayKetThuc.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.dateNgayKetThuc.Size = new System.Drawing.Size(197, 20);
            this.dateNgayKetThuc.TabIndex = 30;
            this.dateNgayKetThuc.EditValueChanged += new System.EventHandler(this.dateNgayKetThuc_EditValueChanged);
            // 
            // dateNgayBatDau
            // 
            this.dateNgayBatDau.EditValue = null;
            this.dateNgayBatDau.Location = new System.Drawing.Point(545, 134);
            this.dateNgayBatDau.Name = "dateNgayBatDau";
            this.dateNgayBatDau.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.dateNgayBatDau.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.dateNgayBatDau.Size = new System.Drawing.Size(195, 20);
            this.dateNgayBatDau.TabIndex = 29;
            this.dateNgayBatDau.EditValueChanged += new System.EventHandler(this.dateNgayBatDau_EditValueChanged);
            // 
            // chkDatAn
            // 
            this.chkDatAn.Location = new System.Drawing.Point(633, 110);
            this.chkDatAn.Name = "chkDatAn";
            this.chkDatAn.Properties.Caption = "Đặt ăn";
            this.chkDatAn.Size = new System.Drawing.Size(75, 19);
            this.chkDatAn.TabIndex = 28;
            // 
            // chkDatXe
            // 
            this.chkDatXe.Location = new System.Drawing.Point(543, 110);
            this.chkDatXe.Name = "chkDatXe";
            this.chkDatXe.Properties.Caption = "Đặt xe";
            this.chkDatXe.Size = new System.Drawing.Size(75, 19);
            this.chkDatXe.TabIndex = 27;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(791, 137);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(74, 13);
            this.label9.TabIndex = 2042;
            this.label9.Text = "Ngày kết thúc";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(14, 75);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(65, 13);
            this.label14.TabIndex = 2041;
            this.label14.Text = "Tên hội nghị";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(14, 125);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(48, 13);
            this.label11.TabIndex = 2040;
            this.label11.Text = "Địa điểm";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label19.ForeColor = System.Drawing.Color.Black;
            this.label19.Location = new System.Drawing.Point(791, 191);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(65, 13);
            this.label19.TabIndex = 2043;
            this.label19.Text = "Trạng thái";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(454, 188);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(80, 13);
            this.label13.TabIndex = 2043;
            this.label13.Text = "Số lượng khách";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(454, 163);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(85, 13);
            this.label10.TabIndex = 2046;
            this.label10.Text = "Thời gian (ngày)";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(454, 136);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(72, 13);
            this.label8.TabIndex = 2045;
            this.label8.Text = "Ngày bắt đầu";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(454, 188);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(58, 13);
            this.label12.TabIndex = 2044;
            this.label12.Text = "Thành phố";
            // 
            // txtPhuTrachKH
            // 
            this.txtPhuTrachKH.Location = new System.Drawing.Point(545, 32);
            this.txtPhuTrachKH.Name = "txtPhuTrachKH";
            this.txtPhuTrachKH.Size = new System.Drawing.Size(195, 20);
            this.txtPhuTrachKH.TabIndex = 22;
            // 
            // cmbTrangThai
            // 
            this.cmbTrangThai.DataSource = null;
            this.cmbTrangThai.DisplayColumn = null;
            this.cmbTrangThai.EditValue = null;
            this.cmbTrangThai.Location = new System.Drawing.Point(871, 187);
            this.cmbTrangThai.Name = "cmbTrangThai";
            this.cmbTrangThai.OldValue = null;
            this.cmbTrangThai.PopupHeight = 293;
            this.cmbTrangThai.PopupWidth = 328;
            this.cmbTrangThai.SearchWithNumber = true;
            this.cmbTrangThai.ShouldSkipChangingEnterToTab = false;
            this.cmbTrangThai.ShowAddButton = false;
            this.cmbTrangThai.Size = new System.Drawing.Size(197, 20);
            this.cmbTrangThai.SortColumn = "";
            this.cmbTrangThai.TabIndex = 33;
            this.cmbTrangThai.ValueColumn = null;
            // 
            // cmbKhachHang
            // 
            this.cmbKhachHang.DataSource = null;
            this.cmbKhachHang.DisplayColumn = null;
            this.cmbKhachHang.EditValue = null;
            this.cmbKhachHang.Location = new System.Drawing.Point(93, 32);
            this.cmbKhachHang.Name = "cmbKhachHang";
            this.cmbKhachHang.OldValue = null;
            this.cmbKhachHang.PopupHeight = 293;
            this.cmbKhachHang.PopupWidth = 328;
            this.cmbKhachHang.SearchWithNumber = true;
            this.cmbKhachHang.ShouldSkipChangingEnterToTab = false;
            this.cmbKhachHang.ShowAddButton = false;
            this.cmbKhachHang.Size = new System.Drawing.Size(250, 20);
            this.cmbKhachHang.SortColumn = "";
            this.cmbKhachHang.TabIndex = 21;
            this.cmbKhachHang.ValueColumn = null;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(791, 35);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 13);
            this.label3.TabIndex = 2035;
            this.label3.Text = "Hãng";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.Color.Black;
            this.label17.Location = new System.Drawing.Point(14, 37);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(63, 13);
            this.label17.TabIndex = 2035;
            this.label17.Text = "Khách hàng";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(454, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 2035;
            this.label1.Text = "Phụ trách";
            // 
            // xtraTabPageFINALSETUP
            // 
            this.xtraTabPageFINALSETUP.Controls.Add(this.lblThongBoa);
            this.xtraTabPageFINALSETUP.Controls.Add(this.btnAddCongViec);
            this.xtraTabPageFINALSETUP.Controls.Add(this.label26);
            this.xtraTabPageFINALSETUP.Controls.Add(this.label2);
            this.xtraTabPageFINALSETUP.Controls.Add(this.btnLichKhachSan);
            this.xtraTabPageFINALSETUP.Controls.Add(this.cmbBieuMau);
            this.xtraTabPageFINALSETUP.Controls.Add(this.cmbCongViec);
            this.xtraTabPageFINALSETUP.Controls.Add(this.btnLichXe);
            this.xtraTabPageFINALSETUP.Controls.Add(this.treeListFinalSetup);
            this.xtraTabPageFINALSETUP.Controls.Add(this.btnLichMayBay);
            this.xtraTabPageFINALSETUP.Name = "xtraTabPageFINALSETUP";
            this.xtraTabPageFINALSETUP.Size = new System.Drawing.Size(1078, 517);
            this.xtraTabPageFINALSETUP.Text = "FINAL SETUP";
            // 
            // lblThongBoa
            // 
            this.lblThongBoa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblThongBoa.AutoSize = true;
            this.lblThongBoa.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblThongBoa.ForeColor = System.Drawing.Color.Red;
            this.lblThongBoa.Location = new System.Drawing.Point(349, 499);
            this.lblThongBoa.Name = "lblThongBoa";
            this.lblThongBoa.Size = new System.Drawing.Size(449, 14);
            this.lblThongBoa.TabIndex = 2035;
            this.lblThongBoa.Text = "Ghi chú: phải Lưu sự kiện trước thì các nút thông tin đi kèm mới mở để sử dụng";
            // 
            // btnAddCongViec
            // 
            this.btnAddCongViec.Image = ((System.Drawing.Image)(resources.GetObject("btnAddCongViec.Image")));
            this.btnAddCongViec.Location = new System.Drawing.Point(408, 1);
            this.btnAddCongViec.Name = "btnAddCongViec";
            this.btnAddCongViec.Size = new System.Drawing.Size(69, 23);
            this.btnAddCongViec.TabIndex = 2034;
            this.btnAddCongViec.TabStop = false;
            this.btnAddCongViec.Text = "Chọn";
            this.btnAddCongViec.Click += new System.EventHandler(this.btnAddCongViec_Click);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label26.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.label26.Location = new System.Drawing.Point(535, 7);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(90, 13);
            this.label26.TabIndex = 2033;
            this.label26.Text = "Chọn biểu mẫu";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(18, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 13);
            this.label2.TabIndex = 2033;
            this.label2.Text = "Thêm công việc";
            // 
            // btnLichKhachSan
            // 
            this.btnLichKhachSan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLichKhachSan.Image = ((System.Drawing.Image)(resources.GetObject("btnLichKhachSan.Image")));
            this.btnLichKhachSan.Location = new System.Drawing.Point(225, 490);
            this.btnLichKhachSan.Name = "btnLichKhachSan";
            this.btnLichKhachSan.Size = new System.Drawing.Size(104, 23);
            this.btnLichKhachSan.TabIndex = 2031;
            this.btnLichKhachSan.TabStop = false;
            this.btnLichKhachSan.Text = "Lịch khách sạn";
            this.btnLichKhachSan.Click += new System.EventHandler(this.btnLichKhachSan_Click);
            // 
            // cmbBieuMau
            // 
            this.cmbBieuMau.DataSource = null;
            this.cmbBieuMau.DisplayColumn = null;
            this.cmbBieuMau.EditValue = null;
            this.cmbBieuMau.Location = new System.Drawing.Point(631, 4);
            this.cmbBieuMau.Name = "cmbBieuMau";
            this.cmbBieuMau.OldValue = null;
            this.cmbBieuMau.PopupHeight = 293;
            this.cmbBieuMau.PopupWidth = 328;
            this.cmbBieuMau.SearchWithNumber = true;
            this.cmbBieuMau.ShouldSkipChangingEnterToTab = false;
            this.cmbBieuMau.ShowAddButton = false;
            this.cmbBieuMau.Size = new System.Drawing.Size(272, 20);
            this.cmbBieuMau.SortColumn = "";
            this.cmbBieuMau.TabIndex = 2032;
            this.cmbBieuMau.ValueColumn = null;
            this.cmbBieuMau.EditValueChanged += new MultiSearchDropDown.OnEditValueChanged(this.cmbBieuMau_EditValueChanged);
            // 
            // cmbCongViec
            // 
            this.cmbCongViec.DataSource = null;
            this.cmbCongViec.DisplayColumn = null;
            this.cmbCongViec.EditValue = null;
            this.cmbCongViec.Location = new System.Drawing.Point(121, 4);
            this.cmbCongViec.Name = "cmbCongViec";
            this.cmbCongViec.OldValue = null;
            this.cmbCongViec.PopupHeight = 293;
            this.cmbCongViec.PopupWidth = 328;
            this.cmbCongViec.SearchWithNumber = true;
            this.cmbCongViec.ShouldSkipChangingEnterToTab = false;
            this.cmbCongViec.ShowAddButton = false;
            this.cmbCongViec.Size = new System.Drawing.Size(272, 20);
            this.cmbCongViec.SortColumn = "";
            this.cmbCongViec.TabIndex = 2032;
            this.cmbCongViec.ValueColumn = null;
            // 
            // btnLichXe
            // 
            this.btnLichXe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLichXe.Image = ((System.Drawing.Image)(resources.GetObject("btnLichXe.Image")));
            this.btnLichXe.Location = new System.Drawing.Point(115, 490);
            this.btnLichXe.Name = "btnLichXe";
            this.btnLichXe.Size = new System.Drawing.Size(104, 23);
            this.btnLichXe.TabIndex = 2029;
            this.btnLichXe.TabStop = false;
            this.btnLichXe.Text = "Lịch xe";
            this.btnLichXe.Click += new System.EventHandler(this.btnLichXe_Click);
            // 
            // treeListFinalSetup
            // 
            this.treeListFinalSetup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeListFinalSetup.Appearance.Row.Options.UseTextOptions = true;
            this.treeListFinalSetup.Appearance.Row.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListFinalSetup.Appearance.TreeLine.Options.UseTextOptions = true;
            this.treeListFinalSetup.Appearance.TreeLine.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListFinalSetup.Appearance.VertLine.Options.UseTextOptions = true;
            this.treeListFinalSetup.Appearance.VertLine.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListFinalSetup.Columns.AddRange(new TreeListColumn[] {
            this.colSTT,
            this.colCongViec,
            this.colNoiDung,
            this.colNguoiThucHien,
            this.colDeadline,
            this.colNgayHoanThanh,
            this.colGhiChuTuAdmin,
            this.colGhiChuTuNV,
            this.colCongViecCha});
            this.treeListFinalSetup.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeListFinalSetup.CustomizationFormBounds = new System.Drawing.Rectangle(913, 571, 216, 178);
            this.treeListFinalSetup.Location = new System.Drawing.Point(-1, 30);
            this.treeListFinalSetup.Name = "treeListFinalSetup";
            this.treeListFinalSetup.ParentFieldName = "CongViecChaID";
            this.treeListFinalSetup.RepositoryItems.AddRange(new RepositoryItem[] {
            this.rItemCongViec,
            this.rItemUser,
            this.rItemUserLookupEditUser,
            this.rItemUserLookupEditNguonLuc});
            this.treeListFinalSetup.Size = new System.Drawing.Size(1079, 454);
            this.treeListFinalSetup.TabIndex = 2028;
            // 
            // colSTT
            // 
            this.colSTT.Caption = "STT";
            this.colSTT.FieldName = "STT";
            this.colSTT.Name = "colSTT";
            this.colSTT.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.colSTT.Width = 33;
            // 
            // colCongViec
            // 
            this.colCongViec.Caption = "CÔNG VIỆC";
            this.colCongViec.ColumnEdit = this.rItemCongViec;
            this.colCongViec.FieldName = "CongViecID";
            this.colCongViec.Name = "colCongViec";
            this.colCongViec.OptionsColumn.AllowEdit = false;
            this.colCongViec.Visible = true;
            this.colCongViec.VisibleIndex = 0;
            this.colCongViec.Width = 202;
            // 
            // rItemCongViec
            // 
            this.rItemCongViec.AutoHeight = false;
            this.rItemCongViec.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.rItemCongViec.DisplayMember = "Ten";
            this.rItemCongViec.Name = "rItemCongViec";
            this.rItemCongViec.NullText = "";
            this.rItemCongViec.ValueMember = "ID";
            this.rItemCongViec.View = this.repositoryItemGridLookUpEdit1View;
            // 
            // repositoryItemGridLookUpEdit1View
            // 
            this.repositoryItemGridLookUpEdit1View.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            this.repositoryItemGridLookUpEdit1View.Name = "repositoryItemGridLookUpEdit1View";
            this.repositoryItemGridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemGridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // colNoiDung
            // 
            this.colNoiDung.Caption = "NỘI DUNG";
            this.colNoiDung.FieldName = "NoiDung";
            this.colNoiDung.Name = "colNoiDung";
            this.colNoiDung.Visible = true;
            this.colNoiDung.VisibleIndex = 1;
            this.colNoiDung.Width = 258;
            // 
            // colNguoiThucHien
            // 
            this.colNguoiThucHien.Caption = "Người thực hiện";
            this.colNguoiThucHien.ColumnEdit = this.rItemUser;
            this.colNguoiThucHien.FieldName = "UserID";
            this.colNguoiThucHien.Name = "colNguoiThucHien";
            this.colNguoiThucHien.Visible = true;
            this.colNguoiThucHien.VisibleIndex = 4;
            this.colNguoiThucHien.Width = 122;
            // 
            // colDeadline
            // 
            this.colDeadline.Caption = "Deadline";
            this.colDeadline.FieldName = "Deadline";
            this.colDeadline.Name = "colDeadline";
            this.colDeadline.Visible = true;
            this.colDeadline.VisibleIndex = 5;
            this.colDeadline.Width = 109;
            // 
            // colNgayHoanThanh
            // 
            this.colNgayHoanThanh.Caption = "Ngày hoàn thành";
            this.colNgayHoanThanh.FieldName = "NgayHoanThanh";
            this.colNgayHoanThanh.Name = "colNgayHoanThanh";
            this.colNgayHoanThanh.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.DateTime;
            this.colNgayHoanThanh.Visible = true;
            this.colNgayHoanThanh.VisibleIndex = 6;
            this.colNgayHoanThanh.Width = 96;
            // 
            // colGhiChuTuAdmin
            // 
            this.colGhiChuTuAdmin.Caption = "Ghi chú từ Admin";
            this.colGhiChuTuAdmin.FieldName = "GhiChuTuAdmin";
            this.colGhiChuTuAdmin.Name = "colGhiChuTuAdmin";
            this.colGhiChuTuAdmin.Visible = true;
            this.colGhiChuTuAdmin.VisibleIndex = 3;
            this.colGhiChuTuAdmin.Width = 130;
            // 
            // colGhiChuTuNV
            // 
            this.colGhiChuTuNV.Caption = "Ghi chú từ NV";
            this.colGhiChuTuNV.FieldName = "GhiChuTuNguoiThucHien";
            this.colGhiChuTuNV.Name = "colGhiChuTuNV";
            this.colGhiChuTuNV.Visible = true;
            this.colGhiChuTuNV.VisibleIndex = 2;
            this.colGhiChuTuNV.Width = 144;
            // 
            // colCongViecCha
            // 
            this.colCongViecCha.Caption = "Công việc cha";
            this.colCongViecCha.FieldName = "CongViecChaID";
            this.colCongViecCha.Name = "colCongViecCha";
            // 
            // rItemUserLookupEditUser
            // 
            this.rItemUserLookupEditUser.AutoHeight = false;
            this.rItemUserLookupEditUser.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.rItemUserLookupEditUser.Columns.AddRange(new LookUpColumnInfo[] {
            new LookUpColumnInfo("FullName", "Tên NV")});
            this.rItemUserLookupEditUser.Name = "rItemUserLookupEditUser";
            // 
            // rItemUserLookupEditNguonLuc
            // 
            this.rItemUserLookupEditNguonLuc.AutoHeight = false;
            this.rItemUserLookupEditNguonLuc.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.rItemUserLookupEditNguonLuc.Name = "rItemUserLookupEditNguonLuc";
            // 
            // btnLichMayBay
            // 
            this.btnLichMayBay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLichMayBay.Image = ((System.Drawing.Image)(resources.GetObject("btnLichMayBay.Image")));
            this.btnLichMayBay.Location = new System.Drawing.Point(5, 490);
            this.btnLichMayBay.Name = "btnLichMayBay";
            this.btnLichMayBay.Size = new System.Drawing.Size(104, 23);
            this.btnLichMayBay.TabIndex = 2030;
            this.btnLichMayBay.TabStop = false;
            this.btnLichMayBay.Text = "Lịch máy bay";
            this.toolTipShortCut.SetToolTip(this.btnLichMayBay, "Phím tắt: F2");
            this.btnLichMayBay.Click += new System.EventHandler(this.btnLichMayBay_Click);
            // 
            // btnNguonLuc
            // 
            this.btnNguonLuc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNguonLuc.Image = ((System.Drawing.Image)(resources.GetObject("btnNguonLuc.Image")));
            this.btnNguonLuc.Location = new System.Drawing.Point(6, 592);
            this.btnNguonLuc.Name = "btnNguonLuc";
            this.btnNguonLuc.Size = new System.Drawing.Size(104, 23);
            this.btnNguonLuc.TabIndex = 90;
            this.btnNguonLuc.TabStop = false;
            this.btnNguonLuc.Text = "Nguồn lực";
            this.btnNguonLuc.Click += new System.EventHandler(this.btnNguonLuc_Click);
            // 
            // btnTrangThietBiSuDung
            // 
            this.btnTrangThietBiSuDung.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnTrangThietBiSuDung.Image = ((System.Drawing.Image)(resources.GetObject("btnTrangThietBiSuDung.Image")));
            this.btnTrangThietBiSuDung.Location = new System.Drawing.Point(116, 592);
            this.btnTrangThietBiSuDung.Name = "btnTrangThietBiSuDung";
            this.btnTrangThietBiSuDung.Size = new System.Drawing.Size(104, 23);
            this.btnTrangThietBiSuDung.TabIndex = 91;
            this.btnTrangThietBiSuDung.TabStop = false;
            this.btnTrangThietBiSuDung.Text = "Trang thiết bị";
            this.btnTrangThietBiSuDung.Click += new System.EventHandler(this.btnTrangThietBiSuDung_Click);
            // 
            // btnDSLuuTrangThai
            // 
            this.btnDSLuuTrangThai.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDSLuuTrangThai.Image = ((System.Drawing.Image)(resources.GetObject("btnDSLuuTrangThai.Image")));
            this.btnDSLuuTrangThai.Location = new System.Drawing.Point(752, 592);
            this.btnDSLuuTrangThai.Name = "btnDSLuuTrangThai";
            this.btnDSLuuTrangThai.Size = new System.Drawing.Size(151, 23);
            this.btnDSLuuTrangThai.TabIndex = 93;
            this.btnDSLuuTrangThai.TabStop = false;
            this.btnDSLuuTrangThai.Text = "Danh sách lưu trạng thái";
            this.btnDSLuuTrangThai.Visible = false;
            this.btnDSLuuTrangThai.Click += new System.EventHandler(this.btnTrangThietBiSuDung_Click);
            // 
            // btnUploadFile
            // 
            this.btnUploadFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUploadFile.Image = ((System.Drawing.Image)(resources.GetObject("btnUploadFile.Image")));
            this.btnUploadFile.Location = new System.Drawing.Point(226, 592);
            this.btnUploadFile.Name = "btnUploadFile";
            this.btnUploadFile.Size = new System.Drawing.Size(121, 23);
            this.btnUploadFile.TabIndex = 92;
            this.btnUploadFile.TabStop = false;
            this.btnUploadFile.Text = "Các file tài liệu";
            this.btnUploadFile.Click += new System.EventHandler(this.btnUploadFile_Click);
            // 
            // btnLuu
            // 
            this.btnLuu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLuu.Image = ((System.Drawing.Image)(resources.GetObject("btnLuu.Image")));
            this.btnLuu.Location = new System.Drawing.Point(909, 592);
            this.btnLuu.Name = "btnLuu";
            this.btnLuu.Size = new System.Drawing.Size(94, 23);
            this.btnLuu.TabIndex = 2027;
            this.btnLuu.Text = "Lưu";
            this.btnLuu.Click += new System.EventHandler(this.btnLuu_Click);
            // 
            // FrmEditSuKienBackup2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1084, 627);
            this.Controls.Add(this.btnLuu);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.btnDSLuuTrangThai);
            this.Controls.Add(this.btnUploadFile);
            this.Controls.Add(this.btnTrangThietBiSuDung);
            this.Controls.Add(this.btnNguonLuc);
            this.Name = "FrmEditSuKienBackup2";
            this.Text = "Thông tin sự kiện";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmEditSuKienBackup2_FormClosed);
            this.Load += new System.EventHandler(this.FrmEditSuKienBackup2_Load);
            this.Controls.SetChildIndex(this.btnNguonLuc, 0);
            this.Controls.SetChildIndex(this.btnTrangThietBiSuDung, 0);
            this.Controls.SetChildIndex(this.btnUploadFile, 0);
            this.Controls.SetChildIndex(this.btnDSLuuTrangThai, 0);
            this.Controls.SetChildIndex(this.xtraTabControl1, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnLuuThem, 0);
            this.Controls.SetChildIndex(this.divBottom, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnLuu, 0);
            ((System.ComponentModel.ISupportInitialize)(this.rItemUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPageThongTinChung.ResumeLayout(false);
            this.xtraTabPageThongTinChung.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrGiaTriHoaDon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrGiaTriPO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateHanPO.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateHanPO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgayThnahToanDuKiem.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgayThnahToanDuKiem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgayThanhToanThucTe.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgayThanhToanThucTe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgayXuatHoaDon.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgayXuatHoaDon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgayPO.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgayPO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoHopDong.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoHoaDon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoPO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtGhiChu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLuuY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrSLKhach.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrThoiGianNgay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiaDiem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenHoiNghi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgayKetThuc.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgayKetThuc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgayBatDau.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgayBatDau.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDatAn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDatXe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhuTrachKH.Properties)).EndInit();
            this.xtraTabPageFINALSETUP.ResumeLayout(false);
            this.xtraTabPageFINALSETUP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListFinalSetup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemCongViec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemUserLookupEditUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemUserLookupEditNguonLuc)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Exceptions thrown by shortcut-key handling are shown and logged instead of escaping.
        /// Returning false reports the key as not handled.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            try
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception exception)
            {
                FrmExceptionNotifier.ShowAndLog(exception);
                return false;
            }
        }

        /// <summary>
        /// Writes the event and its changed setup rows in one transaction. Either everything
        /// commits or everything rolls back, and the exception is rethrown to the caller.
        /// </summary>
        private void Save()
        {
            // Opens a new connection for each save. The finally block closes it whether the save
            // commits or fails.
            SqlConnection myConnection = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
            SqlTransaction transaction = null;
            try
            {
                // Validation runs again here, so Save cannot write an incomplete event even when
                // called on its own.
                this.CheckFullInfo();
                myConnection.Open();
                // One command carries the transaction and is passed to every InsertToDB,
                // UpdateToDB, DeleteFromDB and InsertOrUpdate call, so all writes share it.
                SqlCommand myCommand = myConnection.CreateCommand();
                transaction = myConnection.BeginTransaction();
                myCommand.Transaction = transaction;

                // Control values are copied into _SuKien before any write. A failed save therefore
                // leaves these new values on the object even after rollback.
                this._SuKien.Ma = this.txtMa.Text.Trim();
                this._SuKien.DoiTuongNghiepVuID = CommonLib.ConvertToGuid(this.cmbKhachHang.EditValue);
                this._SuKien.PhuTrachKH =this.txtPhuTrachKH.Text.Trim();
                // Hãng and Webinar are read from Text rather than EditValue. For these combos the
                // value column and the display column are the same text.
                this._SuKien.Hang = CommonLib.ConvertToString(this.cmbrHang.Text);
                this._SuKien.Ten = this.txtTenHoiNghi.Text.Trim();
                this._SuKien.DiaDiem = this.txtDiaDiem.Text.Trim();
                // Tỉnh/TP is stored as the province name, since its list uses Ten for both value
                // and display.
                this._SuKien.ThanhPho = CommonLib.ConvertToString(this.cmbTinhTP.EditValue);
                this._SuKien.DatXe = this.chkDatXe.Checked;
                this._SuKien.DatAn = this.chkDatAn.Checked;
                // Dates are copied only when the editor holds a value. Clearing a date field on an
                // existing event therefore keeps the previously stored date. The same rule applies
                // to every date below.
                if (CommonLib.ConvertToDateTimeOrNull(this.dateNgayBatDau.EditValue) != null)
                {
                    this._SuKien.NgayBatDau = CommonLib.ConvertToDateTimeOrNull(this.dateNgayBatDau.EditValue);
                }
                if (CommonLib.ConvertToDateTimeOrNull(this.dateNgayKetThuc.EditValue) != null)
                {
                    this._SuKien.NgayKetThuc = CommonLib.ConvertToDateTimeOrNull(this.dateNgayKetThuc.EditValue);
                }
                // convertInt turns the two numeric editors into whole numbers for days and guest
                // count.
                this._SuKien.ThoiGian = CommonLib.convertInt(this.nmrThoiGianNgay.EditValue);
                this._SuKien.SoLuongKhach = CommonLib.convertInt(this.nmrSLKhach.EditValue);
                
                this._SuKien.TrangThaiID = CommonLib.ConvertToGuid(this.cmbTrangThai.EditValue);

                // A role is stored only when both the selected ID is non-empty and the visible
                // text is non-blank. Otherwise it is reset to Guid.Empty. The blank first row
                // added to the Kỹ thuật list selects that empty ID.
                if (CommonLib.ConvertToGuid(this.cmbAdmin.EditValue) != Guid.Empty && this.cmbAdmin.Text.Trim() != "")
                    this._SuKien.User1AdminID = CommonLib.ConvertToGuid(this.cmbAdmin.EditValue);
                else
                    this._SuKien.User1AdminID = Guid.Empty;

                if (CommonLib.ConvertToGuid(this.cmbKyThuat.EditValue) != Guid.Empty && this.cmbKyThuat.Text.Trim() != "")
                    this._SuKien.User2KyThuatID = CommonLib.ConvertToGuid(this.cmbKyThuat.EditValue);
                else
                    this._SuKien.User2KyThuatID = Guid.Empty;

                if (CommonLib.ConvertToGuid(this.cmbKeToan.EditValue) != Guid.Empty && this.cmbKeToan.Text.Trim() != "")
                    this._SuKien.User3KeToanID = CommonLib.ConvertToGuid(this.cmbKeToan.EditValue);
                else
                    this._SuKien.User3KeToanID = Guid.Empty;

                if (CommonLib.ConvertToGuid(this.cmbPurchasing.EditValue) != Guid.Empty && this.cmbPurchasing.Text.Trim() != "")
                    this._SuKien.User4PurcharsingID = CommonLib.ConvertToGuid(this.cmbPurchasing.EditValue);
                else
                    this._SuKien.User4PurcharsingID = Guid.Empty;

                this._SuKien.Webbinar = CommonLib.ConvertToString(this.cmbrWebbinar.Text);
                this._SuKien.LuuY = this.txtLuuY.Text.Trim();
                this._SuKien.GhiChu = this.txtGhiChu.Text.Trim();
                this._SuKien.SoPO = this.txtSoPO.Text.Trim();
                if (CommonLib.ConvertToDateTimeOrNull(this.dateNgayPO.EditValue) != null)
                {
                    this._SuKien.NgayPO = CommonLib.ConvertToDateTimeOrNull(this.dateNgayPO.EditValue);
                }
                // The PO value and the invoice value are amounts, kept as decimals.
                this._SuKien.GiaTriPO =CommonLib.ConvertToDecimal(this.nmrGiaTriPO.EditValue);
                if (CommonLib.ConvertToDateTimeOrNull(this.dateHanPO.EditValue) != null)
                {
                    this._SuKien.HanPO = CommonLib.ConvertToDateTimeOrNull(this.dateHanPO.EditValue);
                }
                this._SuKien.SoHopDong = this.txtSoHopDong.Text.Trim();
                if (CommonLib.ConvertToDateTimeOrNull(this.dateNgayThnahToanDuKiem.EditValue) != null)
                {
                    this._SuKien.NgayThanhToanDuKien = CommonLib.ConvertToDateTimeOrNull(this.dateNgayThnahToanDuKiem.EditValue);
                }
                this._SuKien.SoHoaDon = this.txtSoHoaDon.Text.Trim();
                if (CommonLib.ConvertToDateTimeOrNull(this.dateNgayXuatHoaDon.EditValue) != null)
                {
                    this._SuKien.NgayXuatHoaDon = CommonLib.ConvertToDateTimeOrNull(this.dateNgayXuatHoaDon.EditValue);
                }
                this._SuKien.GiaTriHoaDon = CommonLib.ConvertToDecimal(this.nmrGiaTriHoaDon.EditValue);
                if (CommonLib.ConvertToDateTimeOrNull(this.dateNgayThanhToanThucTe.EditValue) != null)
                {
                    this._SuKien.NgayThanhToanThucTe = CommonLib.ConvertToDateTimeOrNull(this.dateNgayThanhToanThucTe.EditValue);
                }

                // The event row is written before its setup rows, because each setup row is
                // stamped with this event's ID.
                if (this._EditState == EditState.CreatingNew)
                {
                    // Insert or update is chosen from _EditState, which Load sets to CreatingNew
                    // for a new event.
                    this._SuKien.InsertToDB(myCommand);
                }
                else if (this._EditState == EditState.Modifying)
                {
                    this._SuKien.UpdateToDB(myCommand);
                }

                // Unlike Select(), Rows also includes rows in the Deleted state. That is how this
                // loop sees rows removed by a template change.
                foreach (DataRow row in this._FinalSetupDataSouce.Rows)
                {
                    // Unchanged rows are skipped. Deleted rows (taken out by a template change)
                    // are removed; added or modified rows reach InsertOrUpdate.
                    if (row.RowState == DataRowState.Deleted)
                    {
                        // The current values of a Deleted row cannot be read. RejectChanges
                        // restores them so that SuKienFinalSetup can read the row's fields.
                        row.RejectChanges();
                        new SuKienFinalSetup(row).DeleteFromDB(myCommand);
                    }
                    else if (row.RowState != DataRowState.Unchanged)
                    {
                        SuKienFinalSetup manObject = new SuKienFinalSetup(row);
                        // Rows created by the picker or by a template have no SuKienID, so each
                        // written row is stamped with this event's ID here.
                        manObject.SuKienID = this._SuKien.ID;
                        manObject.InsertOrUpdate(myCommand);
                    }
                }
                transaction.Commit();
                // AcceptChanges runs only after Commit and marks every row Unchanged, so the next
                // save writes only later edits. If Commit throws, row states stay as they were and
                // a retry sends the same changes.
                this._FinalSetupDataSouce.AcceptChanges();
            }
            catch (Exception errorMsg)
            {
                if (transaction != null)
                {
                    // Rollback undoes the event row and any setup rows written so far, since all
                    // of them share the one transaction.
                    transaction.Rollback();
                }
                // Rethrown so that the handler in btnLuu_Click shows the error and skips its state
                // change.
                throw errorMsg;
            }
            finally
            {
                myConnection.Close();
            }
        }

        /// <summary>
        /// The state field is set before calling base, so code running inside base sees the new
        /// state. Any exception here is shown in a message box and not rethrown.
        /// </summary>
        protected override void SetEditState(EditState editState)
        {
            try
            {
                this._EditState = editState;
                base.SetEditState(editState);
                switch (editState)
                {
                    case EditState.CreatingNew:
                        // The ampersand makes L the Alt access key for the button.
                        this.btnLuu.Text = "&Lưu";
                        // Side forms stay disabled until the event exists in the database, because
                        // each of them is opened with this event. The notice on the setup tab
                        // tells the user the same.
                        this.btnDSLuuTrangThai.Enabled = this.btnLichKhachSan.Enabled = this.btnLichXe.Enabled = this.btnLichMayBay.Enabled = this.btnUploadFile.Enabled = this.btnTrangThietBiSuDung.Enabled = this.btnNguonLuc.Enabled = false;
                        break;

                    case EditState.Modifying:
                        this.btnLuu.Text = "&Lưu";
                        this.btnDSLuuTrangThai.Enabled = this.btnLichKhachSan.Enabled = this.btnLichXe.Enabled = this.btnLichMayBay.Enabled = this.btnUploadFile.Enabled = this.btnTrangThietBiSuDung.Enabled = this.btnNguonLuc.Enabled = true;
                        break;

                    case EditState.Modifying:
                        this.btnLuu.Text = "&Sửa";
                        this.btnDSLuuTrangThai.Enabled = this.btnLichKhachSan.Enabled = this.btnLichXe.Enabled = this.btnLichMayBay.Enabled = this.btnUploadFile.Enabled = this.btnTrangThietBiSuDung.Enabled = this.btnNguonLuc.Enabled = true;
                        break;
                }
            }
            catch (Exception exception)
            {
                // Any failure here shows this fixed caption followed by the exception message.
                MessageBox.Show("Lỗi thời lấy thời điểm khóa sổ.\n" + exception.Message);
            }
        }

        /// <summary>
        /// Binds every combo and tree editor. Exceptions are rethrown to Load, which shows them.
        /// </summary>
        private void SetDataSourceAndColumnEdit()
        {
            try
            {
                // Each Hashtable maps a source column to the header caption shown in that combo's
                // popup.
                Hashtable itemHeaderCaptions = new Hashtable();
                itemHeaderCaptions.Add("Ma", "Mã");
                itemHeaderCaptions.Add("TenCongTy", "Tên");
                // Customers are listed by TenCongTy and stored by ID. Save writes that ID to
                // DoiTuongNghiepVuID.
                FrmBase.SetDatasourceToCmb(this.cmbKhachHang, DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().DataView, "TenCongTy", "ID", itemHeaderCaptions);

                Hashtable ht = new Hashtable();
                ht.Add("Ten", "Tên");
                FrmBase.SetDatasourceToCmb(this.cmbTinhTP, DanhMucTinhThanh.Instance.DataView, "Ten", "Ten", ht);
                Hashtable hashtable = new Hashtable();
                hashtable.Add("Ma", "Mã");
                hashtable.Add("Ten", "Tên");
                // The status combo stores the status ID, and CheckFullInfo requires it to be
                // non-empty.
                FrmBase.SetDatasourceToCmb(this.cmbTrangThai, DanhMucTrangThaiSuKien.Instance.DataView, "Ten", "ID", hashtable);

                // The Hãng and Webinar choices are the distinct values already used on existing
                // events, so the lists grow only as events are saved with new values.
                DataTable myTable = DanhMucSuKien.Instance.DataTable.DefaultView.ToTable(true, new string[]{ "Hang" });
                Hashtable columnHeaderCaptions = new Hashtable();
                columnHeaderCaptions.Add("Hang", "Hãng");
                FrmBase.SetDatasourceToCmbForReason(this.cmbrHang, myTable.DefaultView, "Hang", "Hang", columnHeaderCaptions);

                DataTable myTable2 = DanhMucSuKien.Instance.DataTable.DefaultView.ToTable(true, new string[] { "Webbinar" });
                Hashtable columnHeaderCaptions2 = new Hashtable();
                columnHeaderCaptions2.Add("Webbinar", "Webbinar");
                FrmBase.SetDatasourceToCmbForReason(this.cmbrWebbinar, myTable2.DefaultView, "Webbinar", "Webbinar", columnHeaderCaptions2);

                Hashtable hashtable3 = new Hashtable();
                hashtable3.Add("UserName", "Tên đăng nhập");
                hashtable3.Add("FullName", "Tên đầy đủ");
                // Each role query uses its own UserList, and each query returns its own DataTable.
                CustomSecurity.UserList _UL = new CustomSecurity.UserList();
                DataTable adminList = _UL.GetByRole("Admin");
                // Each role combo is bound only when that role has users. Otherwise it keeps no
                // source.
                if (adminList.Rows.Count > 0)
                {
                    FrmBase.SetDatasourceToCmb(this.cmbAdmin, adminList.DefaultView, "FullName", "ID", hashtable3);
                }
                CustomSecurity.UserList _UL2 = new CustomSecurity.UserList();
                DataTable kyThuatList = _UL2.GetByRole("Kỹ thuật");
                if (kyThuatList.Rows.Count > 0)
                {
                    // A blank first entry with Guid.Empty lets the user clear the Kỹ thuật
                    // assignment. Save turns that back into Guid.Empty.
                    DataRow blankRow = kyThuatList.NewRow();
                    blankRow["ID"] = Guid.Empty;
                    blankRow["FullName"] = "";
                    // InsertAt 0 puts the blank entry first. It is added only to this in-memory
                    // table, not to the database.
                    kyThuatList.Rows.InsertAt(blankRow, 0);
                    FrmBase.SetDatasourceToCmb(this.cmbKyThuat, kyThuatList.DefaultView, "FullName", "ID", hashtable3);
                }
                CustomSecurity.UserList _UL3 = new CustomSecurity.UserList();
                DataTable keToanList = _UL3.GetByRole("Kế toán");
                if (keToanList.Rows.Count > 0)
                {
                    FrmBase.SetDatasourceToCmb(this.cmbKeToan, keToanList.DefaultView, "FullName", "ID", hashtable3);
                }
                CustomSecurity.UserList _UL4 = new CustomSecurity.UserList();
                DataTable purchasingList = _UL4.GetByRole("Mua hàng");
                if (purchasingList.Rows.Count > 0)
                {
                    FrmBase.SetDatasourceToCmb(this.cmbPurchasing, purchasingList.DefaultView, "FullName", "ID", hashtable3);
                }

                // All four numeric editors get integer formatting, including the two amounts that
                // Save converts to decimal.
                FrmBase.FormatNumericTextEdit(this.nmrThoiGianNgay, TextFormatType.Integer);
                FrmBase.FormatNumericTextEdit(this.nmrSLKhach, TextFormatType.Integer);
                FrmBase.FormatNumericTextEdit(this.nmrGiaTriPO, TextFormatType.Integer);
                FrmBase.FormatNumericTextEdit(this.nmrGiaTriHoaDon, TextFormatType.Integer);

                DataTable headers;
                headers = DanhMucCongViec.GetDanhMucCongViecDangSuDung().DataView.ToTable();
                {
                    Hashtable hashtable2 = new Hashtable();
                    hashtable2.Add("Ten", "Tên công việc");
                    FrmBase.SetDatasourceToCmb(this.cmbCongViec, headers.DefaultView, "Ten", "ID", hashtable2);
                }

                headers = DanhMucBieuMauCongViec.GetBieuMauCha().DataView.ToTable();
                {
                    Hashtable hashtable2 = new Hashtable();
                    hashtable2.Add("Ma", "Mã");
                    hashtable2.Add("Ten", "Tên");
                    FrmBase.SetDatasourceToCmb(this.cmbBieuMau, headers.DefaultView, "Ten", "ID", hashtable2);
                }

                // The picker uses the list from GetDanhMucCongViecDangSuDung, while this tree
                // lookup uses the whole DanhMucCongViec.Instance view. Names therefore show for
                // any catalogue task stored on a row.
                this.rItemCongViec.DataSource = DanhMucCongViec.Instance.DataView;

                // The person column in the tree offers Kỹ thuật users, including the blank entry
                // when that list had rows.
                this.rItemUserLookupEditUser.DataSource = kyThuatList;
                this.rItemUserLookupEditUser.ValueMember = "ID";
                this.rItemUserLookupEditUser.DisplayMember = "FullName";
                this.rItemUserLookupEditUser.TextEditStyle = TextEditStyles.Standard;
                this.rItemUserLookupEditUser.NullText = "";
                this.colNguoiThucHien.ColumnEdit = this.rItemUserLookupEditUser;

                // Memo editors let the three long text columns hold multi-line text, which the
                // designer's row word-wrap setting displays.
                DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEditNoiDung = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
                repositoryItemMemoEditNoiDung.Name = "repositoryItemMemoEditNoiDung";
                this.colNoiDung.ColumnEdit = repositoryItemMemoEditNoiDung;
                DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEditGhiChuNV = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
                repositoryItemMemoEditGhiChuNV.Name = "repositoryItemMemoEditGhiChuNV";
                this.colGhiChuTuNV.ColumnEdit = repositoryItemMemoEditGhiChuNV;
                DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEditGhiChuAdmin = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
                repositoryItemMemoEditGhiChuAdmin.Name = "repositoryItemMemoEditGhiChuAdmin";
                this.colGhiChuTuAdmin.ColumnEdit = repositoryItemMemoEditGhiChuAdmin;

                this.treeListFinalSetup.RowHeight = 30;
            }
            catch (Exception ex)
            {
                // Rethrown to Load, whose catch shows and logs it. Any binding steps after the
                // failing one are skipped.
                throw ex;
            }
        }

        /// <summary>
        /// Cancels editing for rows with an empty CongViecChaID, which keeps parent-level rows
        /// read-only. It reads the first selected node; with no selection the error is caught,
        /// shown, and the editor opens.
        /// </summary>
        private void treeListFinalSetup_ShowingEditor(object sender, CancelEventArgs e)
        {
            try
            {
                // The node is read by field name, which works even though the CongViecChaID column
                // is hidden.
                Guid congViecCha = CommonLib.ConvertToGuid(this.treeListFinalSetup.Selection[0]["CongViecChaID"]);
                if (congViecCha == Guid.Empty)
                    e.Cancel = true;
            }
            catch (Exception exception)
            {
                FrmExceptionNotifier.ShowAndLog(exception);
            }
        }

        private void treeListFinalSetup_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            try
            {
            }
            catch (Exception exception)
            {
                FrmExceptionNotifier.ShowAndLog(exception);
            }
        }
    }
}
