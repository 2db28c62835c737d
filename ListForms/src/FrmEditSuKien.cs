/*
 * Edits one event record and its "final setup" task list. On load it either creates a new record
 * with a sequential ID and default tasks, or copies an existing record's fields into the controls
 * and loads its tasks filtered and locked by the current user's role. SetEditState switches the
 * form between new, modifying and saved modes: it sets the save button caption, the detail buttons
 * and read-only parts. SetGUI runs last and resets the detail buttons from the privilege key in
 * each button's Tag, so its result wins over what SetEditState set. A status named "Hoàn thành"
 * locks saving, the grid and every detail button in both methods. Top-level task rows, whose
 * CongViecChaID is Guid.Empty, are shown in yellow and cannot be edited in the grid.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using GeneralLibs;
using Lists;
using CustomSecurity;
using DevExpress.XtraPrinting;
using BasicForms;

namespace ListForms
{
    public partial class FrmEditSuKien : FrmBaseEditForm
    {
        /// <summary>
        /// The event being edited. It is null when the form is opened for a new event, and Load
        /// then replaces it with a fresh object, so later code can assume it is set.
        /// </summary>
        public SuKien _SuKien = null;
        private bool _XemKeHoachTienDo = false;
        private bool _AnNutLuuSua = false;

        /// <summary>
        /// Lookup editor for the task performer column. It stores the user ID and shows FullName,
        /// and it is configured in Load.
        /// </summary>
        private RepositoryItemGridLookUpEdit rItemUser = new RepositoryItemGridLookUpEdit();
        /// <summary>
        /// Lookup editor for the task column. It stores the task ID, shows Ten, and lists the
        /// entries from DanhMucCongViec.
        /// </summary>
        private RepositoryItemGridLookUpEdit rItemCongViec = new RepositoryItemGridLookUpEdit();
        public event OnClosedForm ClosedForm;
        /// <summary>
        /// Returns the task grid's rows as a table. If the grid is bound to a DataView, ToTable
        /// builds a separate copy, so changes made to the result do not reach the grid. Any other
        /// kind of source gives null.
        /// </summary>
        private DataTable _FinalSetupDataSouce
        {
            get
            {
                if (this.gridControlFINALSETUP.DataSource is DataTable)
                    return this.gridControlFINALSETUP.DataSource as DataTable;
                else if(this.gridControlFINALSETUP.DataSource is DataView)
                    return (this.gridControlFINALSETUP.DataSource as DataView).ToTable();
                else return null;
            }
        }

        /// <summary>
        /// Wraps key handling so that an exception raised by a shortcut or an editor is shown and
        /// logged instead of leaving the form. Returning false tells WinForms the key was not
        /// handled.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
                return false;
            }
            
        }

        /// <summary>
        /// Reads _SuKien.TrangThaiID, so it must be called only after Load has made _SuKien
        /// non-null.
        /// </summary>
        protected override void SetEditState(EditState editState)
        {
            try
            {
                _EditState = editState;
                base.SetEditState(editState);
                // In all three modes the caption keeps an ampersand, which makes the next letter
                // an Alt shortcut. Saved also turns grid editing off and changes the caption to
                // "&Sửa", so the same button serves for both editing and saving.
                switch (editState)
                {
                    case EditState.CreatingNew:
                        this.btnLuu.Text = "&Lưu";
                        this.btnBuaAn.Enabled = this.btnLichXe.Enabled = this.btnLichMayBay.Enabled = this.btnUploadFile.Enabled = this.btnTrangThietBiSuDung.Enabled = this.btnNguonLuc.Enabled = false;
                        break;
                    case EditState.Modifying:
                        this.btnLuu.Text = "&Lưu";
                        this.btnBuaAn.Enabled = this.btnLichXe.Enabled = this.btnLichMayBay.Enabled = this.btnUploadFile.Enabled = this.btnTrangThietBiSuDung.Enabled = this.btnNguonLuc.Enabled = true;
                        break;
                    case EditState.Saved:
                        this.gridViewFINALSETUP.OptionsBehavior.Editable = false;
                        this.btnLuu.Text = "&Sửa";
                        this.btnBuaAn.Enabled = this.btnLichXe.Enabled = this.btnLichMayBay.Enabled = this.btnUploadFile.Enabled = this.btnTrangThietBiSuDung.Enabled = this.btnNguonLuc.Enabled = true;
                        break;
                }
                // Only members of "Ban giám đốc" or the user named SupAdmin can change who is
                // admin for the event. Everyone else gets a read-only picker.
                if (!User.CurUser.RoleList.Contains("Ban giám đốc") && !(User.CurUser.UserName == "SupAdmin"))
                {
                    cmbAdmin.popupList.Properties.ReadOnly = true;
                }
                // The warning date is never typed in on this form.
                this.dateNgayCanhBao.Properties.ReadOnly = true;
                // If the status ID matches no entry, status is null and the form stays unlocked. A
                // completed status turns off both save buttons, grid editing and all eleven detail
                // buttons.
                TrangThaiSuKien status = DanhMucTrangThaiSuKien.Instance.GetByID(this._SuKien.TrangThaiID);
                if (status != null && status.Ten == "Hoàn thành")
                {
                    this.btnLuu.Enabled = false;
                    this.btnSave.Enabled = false;
                    this.gridViewFINALSETUP.OptionsBehavior.Editable = false;
                    this.btnLichMayBay.Enabled = this.btnLichXe.Enabled = this.btnLichKhachSan.Enabled = this.btnBuaAn.Enabled = this.btnNguonLuc.Enabled = this.btnNhanLuc.Enabled = this.btnTrangThietBiSuDung.Enabled = this.btnUploadFile.Enabled = this.btnVanDeGiaiPhap.Enabled = this.btnHoiDapThuongGap.Enabled = this.btnDongSuKien.Enabled = false;
                }
                try
                {
                    // A restore point can be created only for a saved event that has none yet. If
                    // the lookup throws, the button keeps whatever state it already had.
                    this.btnCreateRestorePoint.Enabled = this._EditState == EditState.Saved && !DanhMucSuKienFinalSetupRestorePoint.CheckExistedBySuKienID(this._SuKien.ID);
                }
                catch (Exception ex) { }
            }
            catch (Exception exx)
            {
                // Any other failure in this method shows a message box rather than going through
                // the shared exception notifier.
                MessageBox.Show("Lỗi thời lấy thời điểm khóa sổ.\n"+exx.Message);
            }
            
        }

        /// <summary>
        /// Stores the event, which is null for a new one, and places the form on the secondary
        /// monitor. The controls are filled in Load, not here.
        /// </summary>
        public FrmEditSuKien(SuKien SuKien, bool isXemKeHoachTienDo)
        {
            InitializeComponent();
            CommonLib.ShowSecondaryMonitor(this);
            this._SuKien = SuKien;
        }

        private void FrmEditSuKien_Load(object sender, EventArgs e)
        {
            try
            {
                // Grid columns and lookup sources are set up before any field value is assigned
                // below.
                SetDataSourceAndColumnEdit();

                this.txtMa.Select();

                // New event: the object gets a sequential GUID, and its default task items are
                // loaded before the grid is bound to them.
                if (this._SuKien == null)
                {
                    this.Text = "Thêm mới sự kiện";
                    this._SuKien = DanhMucSuKien.NewDoiTuong();
                    this._SuKien.ID = CustomGuid.NewSequentialId();
                    this._SuKien.LoadKhoanMucFinalSetup();
                    this.gridControlFINALSETUP.DataSource = this._SuKien._DanhSachSuKienFinalSetup.DataTable;
                    SetEditState(EditState.CreatingNew);
                }
                else
                {
                    this.Text = "Sửa thông tin sự kiện";
                    this.lblTitle.Text = "Sửa thông tin sự kiện: " + this._SuKien.Ma;
                    this.txtMa.Text = this._SuKien.Ma;

                    this.nmrSoNgayCanhBao.Value = this._SuKien.SoNgayCanhBao;
                    this.dateNgayCanhBao.EditValue = this._SuKien.NgayCanhBao;
                    this.txtNoiDungCanhBao.EditValue = this._SuKien.NoiDungCanhBao;
                    this.cmbKhachHang.EditValue = this._SuKien.DoiTuongNghiepVuID;

                    this.cmbNhanVienTrucThuoc.Text = this._SuKien.PhuTrachKH;
                    this.txtDienThoaiKH.Text = this._SuKien.DienThoaiKH;
                    this.txtEmail.Text = this._SuKien.Email;

                    this.txtTenHoiNghi.Text = this._SuKien.Ten;
                    this.txtDiaDiem.Text = this._SuKien.DiaDiem;
                    this.cmbTinhTP.EditValue = this._SuKien.ThanhPho;

                    this.chkDatXe.Checked = this._SuKien.DatXe;
                    this.chkDatAn.Checked = this._SuKien.DatAn;
                    this.chkDatVeMayBay.Checked = this._SuKien.DatMayBay;
                    this.chkDatKS.Checked = this._SuKien.DatKhachSan;
                    this.chkCheckKyThuat.Checked = this._SuKien.CheckKyThuat;

                    this.dateNgayBatDau.EditValue = this._SuKien.NgayBatDau;
                    // Start and end times are shown and typed as day/month/year with 24-hour hours
                    // and minutes, not as a date alone.
                    this.dateNgayBatDau.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
                    this.dateNgayBatDau.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
                    this.dateNgayBatDau.Properties.EditFormat.FormatString = "dd/MM/yyyy HH:mm";

                    this.dateNgayKetThuc.EditValue = this._SuKien.NgayKetThuc;
                    this.dateNgayKetThuc.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
                    this.dateNgayKetThuc.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
                    this.dateNgayKetThuc.Properties.EditFormat.FormatString = "dd/MM/yyyy HH:mm";


                    this.nmrThoiGianNgay.EditValue = this._SuKien.ThoiGian;
                    this.nmrSLKhach.EditValue = this._SuKien.SoLuongKhach;

                    this.cmbTrangThai.EditValue = this._SuKien.TrangThaiID;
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

                    // The order of the branches matters. A user in both "Ban giám đốc" and "Admin"
                    // takes the first branch, which is fully read-only. SupAdmin gets an editable
                    // grid. Admin may set the performer, the admin note and the deadline. Any
                    // other user loads only the tasks assigned to their own ID, and may fill in
                    // only the employee note and the completion date.
                    if (User.CurUser.RoleList.Contains("Ban giám đốc"))
                    {
                        this._SuKien.LoadKhoanMucFinalSetup();
                        this.gridViewFINALSETUP.OptionsBehavior.Editable = false;
                        colCongViec.OptionsColumn.ReadOnly = true;
                        colGhiChuTuNV.OptionsColumn.ReadOnly = true;
                        colNgayHoanThanh.OptionsColumn.ReadOnly = true;
                        colCongViec.OptionsColumn.ReadOnly = true;
                        colNguoiThucHien.OptionsColumn.ReadOnly = true;
                        colGhiChuTuAdmin.OptionsColumn.ReadOnly = true;
                        colDeadline.OptionsColumn.ReadOnly = true;
                        cmbCongViec.Enabled = false;
                        this.btnAddCongViec.Enabled = false;
                    }
                    else if (User.CurUser.UserName == "SupAdmin")
                    {
                        this._SuKien.LoadKhoanMucFinalSetup();
                        this.gridViewFINALSETUP.OptionsBehavior.Editable = true;
                    }
                    else if (User.CurUser.RoleList.Contains("Admin"))
                    {
                        this._SuKien.LoadKhoanMucFinalSetup();
                        colCongViec.OptionsColumn.ReadOnly = true;
                        colGhiChuTuNV.OptionsColumn.ReadOnly = true;
                        colNgayHoanThanh.OptionsColumn.ReadOnly = true;
                    }
                    else
                    {
                        this._SuKien.LoadKhoanMucFinalSetup(User.CurUser.ID);
                        colCongViec.OptionsColumn.ReadOnly = true;
                        colNguoiThucHien.OptionsColumn.ReadOnly = true;
                        colGhiChuTuAdmin.OptionsColumn.ReadOnly = true;
                        colDeadline.OptionsColumn.ReadOnly = true;
                        cmbCongViec.Enabled = false;
                        this.btnAddCongViec.Enabled = false;
                    }

                    // This also locks the admin picker for a user who holds both "Admin" and "Ban
                    // giám đốc". SetEditState does not lock it for such a user.
                    if (User.CurUser.RoleList.Contains("Admin"))
                    {
                        cmbAdmin.popupList.Properties.ReadOnly = true;
                    }
                    // Bound after the role branch, so a plain user sees only their own filtered
                    // task list.
                    this.gridControlFINALSETUP.DataSource = this._SuKien._DanhSachSuKienFinalSetup.DataTable;
                    // Saved mode turns grid editing off after the role branch above has set it.
                    SetEditState(EditState.Saved);
                }
                // A template can be chosen only while the task list is empty. Once any row exists,
                // the picker is disabled.
                if (!(_FinalSetupDataSouce.Rows.Count>0))
                    cmbBieuMau.Enabled = true;
                else cmbBieuMau.Enabled = false;

                this.rItemCongViec.Name = "rItemCongViec";
                this.rItemCongViec.ValueMember = "ID";
                this.rItemCongViec.DisplayMember = "Ten";
                this.rItemCongViec.TextEditStyle = TextEditStyles.Standard;
                // StartsWith means typing "Ki" lists only tasks whose name begins with "Ki".
                this.rItemCongViec.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.StartsWith;
                this.rItemCongViec.DataSource = DanhMucCongViec.Instance.DataView;
                this.colCongViec.ColumnEdit = this.rItemCongViec;

                this.rItemUser.Name = "rItemUser";
                this.rItemUser.ValueMember = "ID";
                this.rItemUser.DisplayMember = "FullName";
                this.rItemUser.TextEditStyle = TextEditStyles.Standard;
                this.colNguoiThucHien.ColumnEdit = this.rItemUser;

                // Rows with an empty parent ID, meaning top-level tasks, get a yellow background
                // across the whole row. This is the same test ShowingEditor uses to block editing.
                StyleFormatCondition grayCondition = new DevExpress.XtraGrid.StyleFormatCondition();
                grayCondition.Appearance.BackColor = Color.Yellow;
                grayCondition.Appearance.Options.UseBackColor = true;
                grayCondition.Column = this.gridViewFINALSETUP.Columns["CongViecChaID"];
                grayCondition.Condition = FormatConditionEnum.Equal;
                grayCondition.Value1 = Guid.Empty;
                grayCondition.ApplyToRow = true;
                this.gridViewFINALSETUP.FormatConditions.Add(grayCondition);
                // On the final setup tab, saving needs the Edit right on "FinalSetupSuKien". The
                // delete column shows only for users with the DELETE right keyed by this form's
                // Name.
                if (this.xtraTabPageFINALSETUP.PageVisible)
                {
                    this.Text = "Final Setup";

                    
                    this.lblTitle.Text = "Sửa Final Setup sự kiện: " + this._SuKien.Ma;
                    this.btnLuu.Enabled = User.CurUser.CheckPrivilege("FinalSetupSuKien", CustomSecurity.Right.Edit);

                    RepositoryItemButtonEdit repositoryItemMemoEditButtonDelete = new RepositoryItemButtonEdit();
                    repositoryItemMemoEditButtonDelete.Name = "repositoryItemMemoEditButtonDelete";
                    // HideTextEditor leaves only the glyph button in the cell, so clicking it goes
                    // straight to the delete handler.
                    repositoryItemMemoEditButtonDelete.TextEditStyle = TextEditStyles.HideTextEditor;
                    repositoryItemMemoEditButtonDelete.Buttons[0].Image = ListForms.Properties.Resources.DeleteButton;
                    repositoryItemMemoEditButtonDelete.Buttons[0].Kind = ButtonPredefines.Glyph;
                    repositoryItemMemoEditButtonDelete.Buttons[0].ImageLocation = ImageLocation.MiddleCenter;
                    colDelete.ColumnEdit = repositoryItemMemoEditButtonDelete;
                    repositoryItemMemoEditButtonDelete.Click += new System.EventHandler(this.repositoryItemMemoEditButtonDelete_Click);
                    colDelete.Visible = User.CurUser.CheckPrivilege(this.Name, CustomSecurity.Right.DELETE);
                }
                // When the general tab is visible, this assignment to btnLuu runs after the final
                // setup one and overrides it. Saving is allowed with View or Edit on "TaoSuKien",
                // or Edit on "ThongTinChungSuKien".
                if (this.xtraTabPageThongTinChung.PageVisible)
                {
                    this.xtraTabControl1.Location = new Point(0, 30);
                    this.btnLuu.Enabled = (User.CurUser.CheckPrivilege("TaoSuKien", CustomSecurity.Right.View) || User.CurUser.CheckPrivilege("TaoSuKien", CustomSecurity.Right.Edit)) || User.CurUser.CheckPrivilege("ThongTinChungSuKien", CustomSecurity.Right.Edit);
                }

                // Handlers are attached here, after binding. The ColumnChanging handler is
                // attached to the task table of the current _SuKien.
                this.gridViewFINALSETUP.ShowingEditor += gridControlFINALSETUP_ShowingEditor;
                this._SuKien._DanhSachSuKienFinalSetup.DataTable.ColumnChanging += new System.Data.DataColumnChangeEventHandler(DataTable_ColumnChanging);
                // The new-event branch does not set these formats, so they are applied again here
                // for both paths.
                this.dateNgayBatDau.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
                this.dateNgayBatDau.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
                this.dateNgayBatDau.Properties.EditFormat.FormatString = "dd/MM/yyyy HH:mm";

                this.dateNgayKetThuc.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
                this.dateNgayKetThuc.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
                this.dateNgayKetThuc.Properties.EditFormat.FormatString = "dd/MM/yyyy HH:mm";

                // The day count cannot be typed in on this form.
                nmrThoiGianNgay.Properties.ReadOnly = true;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            // SetGUI is called outside the try block, so button states are still set when loading
            // fails. It has its own catch.
            SetGUI();
        }

        /// <summary>
        /// Each detail button's Tag holds the privilege key used to check it. Two buttons need
        /// Modify rights and the rest need View. A new event keeps its six detail screens off, and a
        /// finished event then disables them all, together with saving.
        /// </summary>
        private void SetGUI()
        {
            try
            {
                    // These assignments replace the enablement SetEditState gave in modifying or
                    // saved mode. A button becomes usable only if the privilege named in its Tag
                    // allows it.
                    this.btnLichMayBay.Enabled = User.CurUser.CheckPrivilege(CommonLib.ConvertToString(this.btnLichMayBay.Tag), CustomSecurity.Right.View);
                    this.btnLichXe.Enabled = User.CurUser.CheckPrivilege(CommonLib.ConvertToString(this.btnLichXe.Tag), CustomSecurity.Right.View);
                    this.btnLichKhachSan.Enabled = User.CurUser.CheckPrivilege(CommonLib.ConvertToString(this.btnLichKhachSan.Tag), CustomSecurity.Right.View);
                    this.btnBuaAn.Enabled = User.CurUser.CheckPrivilege(CommonLib.ConvertToString(this.btnBuaAn.Tag), CustomSecurity.Right.View);
                    this.btnNguonLuc.Enabled = User.CurUser.CheckPrivilege(CommonLib.ConvertToString(this.btnNguonLuc.Tag), CustomSecurity.Right.View);
                    this.btnNhanLuc.Enabled = User.CurUser.CheckPrivilege(CommonLib.ConvertToString(this.btnNhanLuc.Tag), CustomSecurity.Right.View);
                    this.btnTrangThietBiSuDung.Enabled = User.CurUser.CheckPrivilege(CommonLib.ConvertToString(this.btnTrangThietBiSuDung.Tag), CustomSecurity.Right.View);
                    this.btnUploadFile.Enabled = User.CurUser.CheckPrivilege(CommonLib.ConvertToString(this.btnUploadFile.Tag), CustomSecurity.Right.View);
                    this.btnVanDeGiaiPhap.Enabled = User.CurUser.CheckPrivilege(CommonLib.ConvertToString(this.btnVanDeGiaiPhap.Tag), CustomSecurity.Right.Edit);
                    this.btnHoiDapThuongGap.Enabled = User.CurUser.CheckPrivilege(CommonLib.ConvertToString(this.btnHoiDapThuongGap.Tag), CustomSecurity.Right.Edit);
                    this.btnDongSuKien.Enabled = User.CurUser.CheckPrivilege(CommonLib.ConvertToString(this.btnDongSuKien.Tag), CustomSecurity.Right.View);
                // A new event has no saved ID yet, so its detail screens stay off as SetEditState left them.
                if (this._EditState == EditState.CreatingNew)
                    this.btnBuaAn.Enabled = this.btnLichXe.Enabled = this.btnLichMayBay.Enabled = this.btnUploadFile.Enabled = this.btnTrangThietBiSuDung.Enabled = this.btnNguonLuc.Enabled = false;

                // The completion lock is applied again here because the privilege checks above may
                // have re-enabled buttons that SetEditState had disabled.
                TrangThaiSuKien status = DanhMucTrangThaiSuKien.Instance.GetByID(this._SuKien.TrangThaiID);
                if (status != null && status.Ten == "Hoàn thành")
                {
                    this.btnLuu.Enabled = false;
                    this.btnSave.Enabled = false;
                    this.gridViewFINALSETUP.OptionsBehavior.Editable = false;
                    this.btnLichMayBay.Enabled = this.btnLichXe.Enabled = this.btnLichKhachSan.Enabled = this.btnBuaAn.Enabled = this.btnNguonLuc.Enabled = this.btnNhanLuc.Enabled = this.btnTrangThietBiSuDung.Enabled = this.btnUploadFile.Enabled = this.btnVanDeGiaiPhap.Enabled = this.btnHoiDapThuongGap.Enabled = this.btnDongSuKien.Enabled = false;
                }

            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        void DataTable_ColumnChanging(object sender, System.Data.DataColumnChangeEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }            
        }

        /// <summary>
        /// Blocks editing of top-level task rows. The check uses the first selected row, read as a
        /// DataRowView from the bound table.
        /// </summary>
        void gridControlFINALSETUP_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // If no row is selected, indexing the empty array throws. The catch then returns
                // without cancelling, so the editor still opens.
                int indexes = this.gridViewFINALSETUP.GetSelectedRows()[0];

                 object selectedRow = this.gridViewFINALSETUP.GetRow(indexes);
                Guid congViecChaID = CommonLib.ConvertToGuid(((DataRowView)selectedRow)["CongViecChaID"]);
                // Rows with an empty parent ID are top-level tasks, and cancelling here keeps
                // their cells closed to editing.
                if (congViecChaID == Guid.Empty)
                    e.Cancel = true;
            }
            catch (Exception)
            {
                return;

            }
        }
    }
}
