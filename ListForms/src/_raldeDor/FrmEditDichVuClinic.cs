/*
 * Edits one clinic service record (DichVu), including the list of services bundled into it as a
 * package. FillData, an override of the base form, binds the lookup dropdowns. It then creates a
 * new record or copies an existing one into the controls, and binds the record's package rows to
 * the grid. Save runs from the "Lưu & Đóng" button or Ctrl+S: it validates with CheckFullInfo,
 * copies the controls back through SetDoiTuongPropertiesLocal, and writes the service and its
 * changed package rows in one SQL transaction. _MasterDichVu and _EditState are the shared state;
 * FillData sets both and the later steps read them. Choosing a service in a grid row recomputes
 * the package total through SumGoi.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ReportTemplates.BanHang.HangBanTraLai.DsHangBanTraLaiTableAdapters;
using Lists;
using GeneralLibs;
using CustomControls;
using BasicForms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;

namespace ListForms._raldeDor
{
    public partial class FrmEditDichVuClinic : FrmBaseEditForm
    {
        private DevExpress.XtraEditors.TextEdit txtTen;
        private DevExpress.XtraEditors.LabelControl label3;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.LabelControl label4;
        private DevExpress.XtraEditors.TextEdit txtChiSoThongThuong;
        private DevExpress.XtraEditors.TextEdit txtMa;
        /// <summary>
        /// Public, unlike most controls here, so code outside the form can reach the unit dropdown.
        /// </summary>
        public MultiSearchDropDownForReason cmbrDVT;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.LabelControl lblGiaBia;
        private MultiSearchDropDown cmbNhomDichVu;
        private DevExpress.XtraEditors.LabelControl label5;
        private DevExpress.XtraEditors.LabelControl label6;
        private DevExpress.XtraEditors.TextEdit txtGiaDichVu;
        private DevExpress.XtraEditors.TextEdit txtGiaBHYT;
        /// <summary>
        /// Public, so code outside the form can read or set the default conclusion text.
        /// </summary>
        public TextBox txtKetLuanMacDinh;
        private DevExpress.XtraEditors.LabelControl label7;
        private DevExpress.XtraEditors.LabelControl label8;
        private DevExpress.XtraEditors.LabelControl label9;
        private DevExpress.XtraEditors.LabelControl label10;
        private DevExpress.XtraEditors.TextEdit txtGiaBenThu3;
        private DevExpress.XtraEditors.LabelControl label11;
        private MultiSearchDropDown cmbBenThu3;
        private DevExpress.XtraEditors.LabelControl label12;
        private DevExpress.XtraEditors.TextEdit txtCKChoBS;
        private DevExpress.XtraEditors.LabelControl label13;
        private MultiSearchDropDown cmbDichVuCha;
        private DevExpress.XtraEditors.TextEdit txtMaMayXN;
        private DevExpress.XtraEditors.LabelControl label14;
        private DevExpress.XtraEditors.LabelControl label15;
        private DevExpress.XtraEditors.TextEdit txtCKChoYTa;
        private ReportTemplates.BanHang.HangBanTraLai.DsHangBanTraLaiTableAdapters.UserTableAdapter userTableAdapter1;
        /// <summary>
        /// Its checked state sets the form width, decides whether grid rows are written on save,
        /// and lets SumGoi push the package total into the price.
        /// </summary>
        private System.Windows.Forms.CheckBox chkApDungGoi;
        /// <summary>
        /// Holds the package rows; FillData sets its data source to the record's
        /// _DanhMucDichVuTheoGoi table.
        /// </summary>
        private CustomControls.CustomGridClinic customGridKhoanMuc;
        private DevExpress.XtraEditors.LabelControl lblTitleDanhSach;
        protected DevExpress.XtraEditors.SimpleButton btnLuuDongLocal;
        private DevExpress.XtraEditors.LabelControl label16;
        private System.Windows.Forms.RadioButton rdoKhongSuDung;
        private System.Windows.Forms.RadioButton rdoSuDung;
        private DevExpress.XtraEditors.LabelControl label18;
        private DevExpress.XtraEditors.LabelControl label17;
        private DevExpress.XtraEditors.TextEdit txtCKAlmeTia;
        private System.Windows.Forms.CheckBox chkGuiXNNgoai;
        private System.Windows.Forms.CheckBox chkDuocXuatHoaDon;
        private LabelControl lblThueSuat;
        /// <summary>
        /// KhoiTaoThue adds the items, and each item's index matches the same index in _MaThue.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbThueSuat;
        /// <summary>
        /// The record being edited. It is null when the form is built for a new service; FillData
        /// replaces null with a new record, and Save makes another new record when creating.
        /// </summary>
        private DichVu _MasterDichVu = null;
        /// <summary>
        /// Tax value stored as ThueSuat for each combo index; index 0 (null) matches the "Chưa khai
        /// báo" item. The mapping works by position in both directions: KhoiTaoThue finds a value
        /// with IndexOf, and SetDoiTuongPropertiesLocal reads it back by SelectedIndex.
        /// </summary>
        private static readonly int?[] _MaThue = new int?[] { null, 10, 8, 5, 0, -1, -2 };

        /// <summary>
        /// Opens the form for an existing record; passing null sends FillData into create mode.
        /// </summary>
        public FrmEditDichVuClinic(DichVu DichVu)
        {
            InitializeComponent();
            _MasterDichVu = DichVu;
        }

        /// <summary>
        /// Returns the grid's source as a table. A DataTable is returned as is, a DataView is
        /// turned into a new table by ToTable, and any other source gives null. Save numbers and
        /// saves rows through this property.
        /// </summary>
        private DataTable _GridDataSouce
        {
            get
            {
                if (customGridKhoanMuc.DataSource is DataTable)
                    return customGridKhoanMuc.DataSource as DataTable;
                else if (customGridKhoanMuc.DataSource is DataView)
                    return (customGridKhoanMuc.DataSource as DataView).ToTable();
                return null;
            }
        }
        /// <summary>
        /// Ctrl+S is handled here, before the focused control sees it, so it works from any field;
        /// other keys go to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case (Keys.Control | Keys.S):
                    {
                        // Ctrl+S is always consumed, even when the form is in neither insert nor
                        // edit state. It saves as "Lưu & Đóng" does: checked, errors shown.
                        if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                            btnLuuDongLocal_Click(this, EventArgs.Empty);
                        return true;
                    }
                default:
                    break;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Create mode with the code and name filled in. Because txtMa is not empty, FillData keeps
        /// the given code instead of generating one. Errors while building the form are shown and
        /// logged instead of thrown.
        /// </summary>
        public FrmEditDichVuClinic(string ma, string ten)
        {
            try
            {
                InitializeComponent();
                _MasterDichVu = null;
                txtMa.EditValue = ma;
                txtTen.EditValue = ten;
                
                txtMa.Focus();
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        /// <summary>
        /// Order matters here. The lookups are bound before values are put into the dropdowns, and
        /// the record is created or loaded before the package rows, tax combo and grid handler use
        /// it. The ColumnChanged handler is attached near the end, so table changes made during
        /// loading do not reach SumGoi.
        /// </summary>
        protected override void FillData()
        {
            string s = "DonViTinh";
            // The unit dropdown lists values of the DonViTinh column read for Clinic_DichVu. That
            // column is both display and value, so the stored unit is the text itself.
            cmbrDVT.DataSource = DanhMucDoiTuong.GetOneColumnValue(s, "Clinic_DichVu").DefaultView;
            cmbrDVT.DisplayColumn = s;
            cmbrDVT.ValueColumn = s;
            cmbrDVT.AddVisibleColumn(s, "Đơn vị tính");
            
            cmbBenThu3.DataSource = DanhMucDoiTuongNghiepVu.GetDanhMucNhaCungCap().DataView;
            cmbBenThu3.DisplayColumn = "Ten";
            cmbBenThu3.ValueColumn = "ID";
            cmbBenThu3.AddVisibleColumn("Ma", "Mã đối tác", 100, 1);
            cmbBenThu3.AddVisibleColumn("Ten", "Tên đối tác", 320, 2);
            cmbNhomDichVu.DataSource = DanhMucNhomDichVu.Instance.DataView;
            cmbNhomDichVu.DisplayColumn = "Ten";
            cmbNhomDichVu.ValueColumn = "ID";
            cmbNhomDichVu.AddVisibleColumn("Ma", "Mã", 100, 1);
            cmbNhomDichVu.AddVisibleColumn("Ten", "Tên", 320, 2);
            // Parent candidates are the whole service catalogue, bound by ID; picking one fires
            // cmbDichVuCha_EditValueChanged.
            cmbDichVuCha.DataSource = DanhMucDichVu.Instance.DataView;
            cmbDichVuCha.DisplayColumn = "Ten";
            cmbDichVuCha.ValueColumn = "ID";
            cmbDichVuCha.AddVisibleColumn("Ma", "Mã", 100, 1);
            cmbDichVuCha.AddVisibleColumn("Ten", "Tên", 320, 2);
            string stt = "DV";
            // A default code is generated first, unless a code was passed in. In edit mode it is
            // overwritten below with the stored code.
            if (txtMa.Text == "")
                txtMa.Text = CommonLib.GetSoChungTuMacDinhForClinic("Clinic_DichVu", "Ma", stt);
            txtMa.Select();

            // With no record this is create mode: a fresh record from the catalogue and the
            // CreatingNew state. Otherwise every field is copied from the record and the state
            // becomes Modifying.
            if (_MasterDichVu == null)
            {
                this.Text = "Thêm mới dịch vụ";
                _MasterDichVu = DanhMucDichVu.Instance.NewDoiTuong();
                _EditState = EditState.CreatingNew;
            }
            else
            {
                this.Text = "Sửa thông tin dịch vụ";
                txtMa.Text = _MasterDichVu.Ma;
                txtTen.Text = _MasterDichVu.Ten;
                txtMaMayXN.Text = _MasterDichVu.MaMayXN;
                cmbrDVT.EditValue = _MasterDichVu.DonViTinh;
                txtGiaDichVu.EditValue = _MasterDichVu.GiaDichVu;
                txtGiaBHYT.EditValue = _MasterDichVu.GiaBHYT;
                cmbBenThu3.EditValue = _MasterDichVu.DoiTacThu3ID;
                txtGiaBenThu3.EditValue = _MasterDichVu.GiaBenThu3;
                txtCKChoBS.EditValue = _MasterDichVu.GiaCKChoBacSy;
                txtCKChoYTa.EditValue = _MasterDichVu.GiaCKChoYTa;
                txtCKAlmeTia.EditValue = _MasterDichVu.GiaCKChoAlmeTia;
                txtChiSoThongThuong.Text = _MasterDichVu.ChiSoThongThuong;
                txtKetLuanMacDinh.Text = _MasterDichVu.KetLuanMacDinh;
                chkApDungGoi.Checked = _MasterDichVu.ApDungGoi;
                chkGuiXNNgoai.Checked = _MasterDichVu.GuiXNNgoai;
                chkDuocXuatHoaDon.Checked = _MasterDichVu.DuocXuatHoaDon;
                Guid id = _MasterDichVu.NhomDichVuID;
                cmbNhomDichVu.EditValue = _MasterDichVu.NhomDichVuID;
                id = _MasterDichVu.DichVuChaID;
                cmbDichVuCha.EditValue = _MasterDichVu.DichVuChaID;
                try
                {
                    // TrangThai true checks "Sử dụng", and the other button gets the opposite
                    // value so exactly one of them is checked.
                    rdoSuDung.Checked = _MasterDichVu.TrangThai;
                    rdoKhongSuDung.Checked = !rdoSuDung.Checked;
                }
                catch (Exception exc)
                {

                                      
                }
              

                _EditState = EditState.Modifying;
            }
            // Loads the record's package rows before the grid is bound to them.
            _MasterDichVu.LoaKhoanMucDichVuTheoGoi();
            // The grid is given the record's own table, so the rows that Save walks are the same
            // rows SumGoi and the ColumnChanged handler see.
            customGridKhoanMuc.DataSource = _MasterDichVu._DanhMucDichVuTheoGoi.DataTable;
            customGridKhoanMuc.FormatColumns(GiaoDienKhoanMucClinic.GetGiaoDienDanhSachGoiDichVu());
            // format DataForGrid
            DataForGridClinic df = new DataForGridClinic();
            df = new DataForGridClinic();
            customGridKhoanMuc.PopupHeight = 200;
            customGridKhoanMuc.PopupWidth = 380;
            df = new DataForGridClinic();
            // The dropdown for the DichVuID column offers services outside the group with code
            // KHAMBENH and leaves out this service's own code, so a package cannot list itself.
            // Without that group, only the own code is left out.
            NhomDichVu nhomKhamBenh = DanhMucNhomDichVu.Instance.GetByProperty("Ma", "KHAMBENH");
            string filterExp = "1=1";
            if (nhomKhamBenh != null)
            {
                // Single quotes are doubled inside the filter literal: the code DV'01 becomes Ma
                // <> 'DV''01'.
                filterExp = string.Format("NhomDichVuID <> '{0}' AND Ma <> '{1}'", nhomKhamBenh.ID, txtMa.Text.Replace("'", "''"));
                df.DataSource = (DanhMucDichVu.Instance.Filter(filterExp) as DanhMucDoiTuong).DataView;
            }
            else
            {
                filterExp = string.Format("Ma <> '{0}'", txtMa.Text.Replace("'", "''"));
            }
            df.DataSource = (DanhMucDichVu.Instance.Filter(filterExp) as DanhMucDoiTuong).DataView;
            df.AddVisibleColumn("Ma", "Mã", 100, 1);
            df.AddVisibleColumn("Ten", "Tên", 200, 2);
            df.DisplayColumn = "Ten";
            df.ValueColumn = "ID";
            // Registers the lookup under DichVuID, the same column whose changes trigger SumGoi.
            customGridKhoanMuc.HtDataForGridClinic.Add("DichVuID", df);


            // Money formatting is applied to all six amount fields.
            FrmBase.FormatTextEdit(txtGiaDichVu, TextFormatType.Money);
            FrmBase.FormatTextEdit(txtGiaBHYT, TextFormatType.Money);
            FrmBase.FormatTextEdit(txtGiaBenThu3, TextFormatType.Money);
            FrmBase.FormatTextEdit(txtCKChoBS, TextFormatType.Money);
            FrmBase.FormatTextEdit(txtCKChoYTa, TextFormatType.Money);
            FrmBase.FormatTextEdit(txtCKAlmeTia, TextFormatType.Money);
            // Must run after _MasterDichVu is set above, because it reads that record's ThueSuat.
            KhoiTaoThue();
            FormatNumberAndDatatimeInGridView_Clinic(customGridKhoanMuc.gridViewKhoanMuc);
            _MasterDichVu._DanhMucDichVuTheoGoi.DataTable.ColumnChanged += new DataColumnChangeEventHandler(DataTable_ColumnChanged);
            // The form width follows the ApDungGoi value that was just loaded.
            BestFitFormSize();
            // Duplicate package rows are allowed only when the store name contains "NORRIVO".
            if(LocalSettings.TenStoreUpper.Contains("NORRIVO"))
            {
                customGridKhoanMuc._AllowDuplicateRow = true;

            }
            

        }

        /// <summary>
        /// Only a change in the DichVuID column triggers a recalculation; errors are shown in a
        /// message box.
        /// </summary>
        private void DataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            try
            {
                if (e.Column.ColumnName == "DichVuID")
                    SumGoi();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// Fills the tax combo in _MaThue order and selects the record's rate. Example: ThueSuat 8
        /// gives IndexOf 2, which shows "8%". Null gives 0. A value missing from _MaThue gives -1,
        /// which Math.Max raises to 0, "Chưa khai báo". Items are appended, so this is meant to run
        /// once.
        /// </summary>
        private void KhoiTaoThue()
        {
            try
            {
                this.cmbThueSuat.Items.AddRange(new object[] {
                        "Chưa khai báo",
                        "10%",
                        "8%",
                        "5%",
                        "0%",
                        "Không chịu thuế",
                        "Không kê khai"});
                cmbThueSuat.SelectedIndex = Math.Max(Array.IndexOf<int?>(_MaThue, _MasterDichVu.ThueSuat), 0);
            }
            catch (Exception exc)
            {
                throw;
            }
        }

        /// <summary>
        /// Checks run in this order: code, duplicate code, name, unit, group, status. The first
        /// failure focuses its control (except for status) and throws CustomException, so only one
        /// problem is reported at a time. The duplicate check trims the code and runs only when
        /// creating, so an edited record may keep its own code.
        /// </summary>
        protected override bool CheckFullInfo()
        {
            if (txtMa.Text == "")
            {
                txtMa.Focus();
                throw new CustomException("Chưa điền mã", ExceptionType.GeneralUserError);
            }
            if (_EditState == EditState.CreatingNew)
            {
                DichVu _DichVu = DanhMucDichVu.Instance.GetByMa(txtMa.Text.Trim());
                if (_DichVu != null)
                {
                    txtMa.Focus();
                    throw new CustomException("Mã này đã tồn tại trong CSDL");
                }
            }
            if (txtTen.Text == "")
            {
                txtTen.Focus();
                throw new CustomException("Chưa điền tên", ExceptionType.GeneralUserError);

            }
            if (cmbrDVT.Text == "")
            {
                cmbrDVT.Focus();
                throw new CustomException("Chưa điền Đơn vị tính", ExceptionType.GeneralUserError);
            }
            // A null group or an empty Guid group fails the check.
            if (cmbNhomDichVu.EditValue == null || (Guid)cmbNhomDichVu.EditValue == Guid.Empty)
            {
                cmbNhomDichVu.Focus();
                throw new CustomException("Chưa điền nhóm dịch vụ", ExceptionType.GeneralUserError);
            }
            if (!rdoSuDung.Checked && !rdoKhongSuDung.Checked)
                throw new CustomException("Chưa chọn dịch vụ sử dụng hay không sử dụng", ExceptionType.GeneralUserError);

            return true;
        }

        /// <summary>
        /// Validates again, then requires the ADD or Edit privilege on this form; without it a
        /// message is shown and nothing is written. The service row and the changed package rows
        /// share one transaction, so any failure rolls all of it back and rethrows to the caller.
        /// The dialog closes with OK only after the commit.
        /// </summary>
        protected override void Save()
        {
            CheckFullInfo();

            if (!CustomSecurity.User.CurUser.CheckPrivilege("FrmEditDichVuClinic", CustomSecurity.Right.ADD | CustomSecurity.Right.Edit))
            {
                MessageBox.Show("Bạn không có quyền lưu Dịch vụ");
            }
            else
            {
                using (var conn = new System.Data.SqlClient.SqlConnection(LocalSettings.ConnectString))
                {
                    System.Data.SqlClient.SqlTransaction tran = null;

                    try
                    {
                        conn.Open();
                        var cmd = conn.CreateCommand();
                        tran = conn.BeginTransaction();
                        cmd.Transaction = tran;
                        //update lai macdinh thu tu
                        int index = 0;
                        // Display order is rewritten from the grid order, so the rows get 0, 1, 2
                        // and so on before saving.
                        foreach (DataRow rox in _GridDataSouce.Rows)
                        {
                            
                            
                            rox["ThuTuHienThi"] = index++;
                            
                        }
                        
                        // In create mode a new record is made here and filled from the controls
                        // before the insert. In edit mode the loaded record is updated and the
                        // change is logged.
                        if (_EditState == EditState.CreatingNew)
                        {
                            _MasterDichVu = DanhMucDichVu.Instance.NewDoiTuong();
                            SetDoiTuongPropertiesLocal();
                            _MasterDichVu.InsertToDB(cmd);
                        }

                        
                        else if (_EditState == EditState.Modifying)
                        {
                            SetDoiTuongPropertiesLocal();
                            _MasterDichVu.UpdateToDB(cmd);
                            NhatKySuDung.Insert2DB("Sửa", string.Format("dịch vụ: {0}", _MasterDichVu.Ten));
                        }
                        // Package rows are written only when the package box is checked. Unchanged
                        // rows are skipped, and the rest are inserted or updated with
                        // DichVuMasterID set to this service's ID. In create mode that is the ID
                        // of the record just inserted.
                        if (chkApDungGoi.Checked)
                        {
                            foreach (DataRow rox in _GridDataSouce.Rows)
                            {

                                if (rox.RowState == DataRowState.Unchanged)
                                {
                                    continue;
                                }
                                
                                var dichVuTheoGoi = new DichVuTheoGoi(rox);
                                dichVuTheoGoi.DichVuMasterID = _MasterDichVu.ID;
                                dichVuTheoGoi.InsertOrUpdate(cmd);
                            }
                        }
                        tran.Commit();
                        DialogResult = DialogResult.OK;
                        this.Close();
                    }
                    catch (Exception exc)
                    {
                        if (tran != null)
                            tran.Rollback();
                        throw exc;
                    }
                    finally
                    {
                        conn.Close();
                    }

                }
            }
        }
        /// <summary>
        /// Validation and save errors go to the notifier, and the form stays open because Close is
        /// reached only after the commit.
        /// </summary>
        private void btnLuuDongLocal_Click(object sender, EventArgs e)
        {
            try
            {
                CheckFullInfo();
                Save();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
       
        /// <summary>
        /// Copies every control into _MasterDichVu. Each amount goes through Convert.ToInt32: a
        /// null value gives 0, and a decimal rounds to the nearest integer with ties to even
        /// (1500.5 gives 1500, 1501.5 gives 1502). If a conversion fails, that property keeps its
        /// earlier value.
        /// </summary>
        protected void SetDoiTuongPropertiesLocal()
        {
            _MasterDichVu.Ma = txtMa.Text;
            _MasterDichVu.Ten = txtTen.Text;
            _MasterDichVu.MaMayXN = txtMaMayXN.Text;
            _MasterDichVu.ChiSoThongThuong = txtChiSoThongThuong.Text;
            _MasterDichVu.KetLuanMacDinh = txtKetLuanMacDinh.Text;
            _MasterDichVu.DonViTinh = CommonLib.ConvertToString(cmbrDVT.Text);
            _MasterDichVu.ApDungGoi = CommonLib.ConvertToBool(chkApDungGoi.Checked);
            _MasterDichVu.GuiXNNgoai = CommonLib.ConvertToBool(chkGuiXNNgoai.Checked);
            _MasterDichVu.DuocXuatHoaDon = chkDuocXuatHoaDon.Checked;
            // Stores the rate at the selected position in _MaThue; with no selection (-1) index 0
            // is used, which is null.
            _MasterDichVu.ThueSuat = _MaThue[Math.Max(cmbThueSuat.SelectedIndex, 0)];
            try
            {
                _MasterDichVu.GiaDichVu = Convert.ToInt32(txtGiaDichVu.EditValue);
            }
            catch (Exception exc)
            {

            }
            try
            {
                _MasterDichVu.GiaBHYT = Convert.ToInt32(txtGiaBHYT.EditValue);
            }
            catch (Exception exc)
            {

            }

            try
            {
                _MasterDichVu.GiaBenThu3 = Convert.ToInt32(txtGiaBenThu3.EditValue);
            }
            catch (Exception exc)
            {
            }
            try
            {
                _MasterDichVu.GiaCKChoBacSy = Convert.ToInt32(txtCKChoBS.EditValue);
            }
            catch (Exception exc)
            {
            }
            try
            {
                _MasterDichVu.GiaCKChoYTa = Convert.ToInt32(txtCKChoYTa.EditValue);
            }
            catch (Exception exc)
            {
            }
            try
            {
                _MasterDichVu.GiaCKChoAlmeTia = Convert.ToInt32(txtCKAlmeTia.EditValue);
            }
            catch (Exception exc)
            {
            }
            try
            {
                // If the partner selection is not a Guid, the earlier DoiTacThu3ID stays in place.
                if(cmbBenThu3.EditValue is Guid)
                    _MasterDichVu.DoiTacThu3ID = (Guid)cmbBenThu3.EditValue;
            }
            catch (Exception exc)
            {
            }
            try
            {
                _MasterDichVu.TrangThai = rdoSuDung.Checked;
            }
            catch (Exception exc)
            {

            }
           
            if (cmbNhomDichVu.EditValue is Guid)
                _MasterDichVu.NhomDichVuID = (Guid)cmbNhomDichVu.EditValue;
            
            // Unlike the partner, a missing parent clears DichVuChaID to Guid.Empty.
            if (cmbDichVuCha.EditValue is Guid)
                _MasterDichVu.DichVuChaID = (Guid)cmbDichVuCha.EditValue;
            else
                _MasterDichVu.DichVuChaID = Guid.Empty;
        }

        /// <summary>
        /// Choosing a parent service copies its group into cmbNhomDichVu. An unknown ID leaves the
        /// group unchanged, and errors go to a message box.
        /// </summary>
        private void cmbDichVuCha_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                var dichVuCha = DanhMucDichVu.Instance.GetByID((Guid)cmbDichVuCha.EditValue);
                if (dichVuCha != null)
                {
                    cmbNhomDichVu.EditValue = dichVuCha.NhomDichVuID;

                }
            }
            catch (Exception exc)
            {

                MessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// At a width of 1050 the package grid, which starts at x=559, is visible; at 560 it falls
        /// outside the form.
        /// </summary>
        private void BestFitFormSize()
        {
            try
            {
                if (chkApDungGoi.Checked)
                {
                    this.Width = 1050;
                }
                else
                {
                    this.Width = 560;
                }
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// A package row whose service was just chosen takes that service's price; with the
        /// package applied, the package's own price becomes the sum of its rows.
        /// </summary>
        private void SumGoi()
        {
            // Example: rows priced 200000 and 150000 give a tong of 350000. Deleted rows are
            // skipped, since a deleted DataRow's current values cannot be read.
            decimal tong = 0;
            foreach (DataRow r in _MasterDichVu._DanhMucDichVuTheoGoi.DataTable.Rows)
            {
                if (r.RowState == DataRowState.Deleted) continue;
                // Only a row with a chosen service and a zero price takes the catalogue price, so
                // a price typed in earlier is kept.
                if (r["DichVuID"] is Guid && CommonLib.ConvertToDecimal(r["GiaTien"]) == 0)
                {
                    DichVu dichVu = DanhMucDichVu.Instance.GetByID((Guid)r["DichVuID"]);
                    if (dichVu != null) r["GiaTien"] = Convert.ToDecimal(dichVu.GiaDichVu);
                }
                tong += CommonLib.ConvertToDecimal(r["GiaTien"]);
            }
            if (chkApDungGoi.Checked)
                txtGiaDichVu.EditValue = tong;
        }

        /// <summary>
        /// Resizes the form to show or hide the package grid.
        /// </summary>
        private void chkApDungGoi_CheckedChanged(object sender, EventArgs e)
        {
            BestFitFormSize();
        }

        /// <summary>
        /// Runs when the grid removes a row. The row is deleted from the database at once, outside
        /// Save's transaction, and logged with the package and service names. On failure the error
        /// is shown and the grid's _AllowDelete is set to false.
        /// </summary>
        private void customGridKhoanMuc_XoaKhoanMuc(object sender, DataRow row)
        {
            try
            {
                DichVuTheoGoi dichVuTheoGoi = new DichVuTheoGoi(row);
                // xoas dichj vu
                DichVu removedDichVu = DanhMucDichVu.Instance.GetByID(dichVuTheoGoi.DichVuID);
                NhatKySuDung.Insert2DB("Xóa", string.Format("dịch vụ: {0} trong gói: {1}", _MasterDichVu.Ten, removedDichVu.Ten));
                dichVuTheoGoi.DeleteFromDB();
            }
            catch (Exception exc)
            {

                FrmExceptionNotifier.ShowAndLog(exc);
                customGridKhoanMuc._AllowDelete = false;
            }

        }

        /// <summary>
        /// Wired in the designer; it has to exist for that subscription to compile.
        /// </summary>
        private void rdoSuDung_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Wired in the designer; it has to exist for that subscription to compile.
        /// </summary>
        private void customGridKhoanMuc_Leave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Wired in the designer; it has to exist for that subscription to compile.
        /// </summary>
        private void FrmEditDichVuClinic_Load(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Opens the group editor for a new group; on OK the new group's ID is selected in
        /// cmbNhomDichVu.
        /// </summary>
        private void cmbNhomDichVu_RequestAddNewItem(MultiSearchDropDown sender, EventArgs e)
        {
            {
                try
                {
                    FrmEditNhomDichVuClinic form = new FrmEditNhomDichVuClinic(null);
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        NhomDichVu dm_NhomDichVu = form.DoiTuong as NhomDichVu;
                        cmbNhomDichVu.EditValue = dm_NhomDichVu.ID;
                    }
                }
                catch (Exception exc)
                {
                    FrmExceptionNotifier.ShowAndLog(exc);
                }


            }
        }
    }
}
