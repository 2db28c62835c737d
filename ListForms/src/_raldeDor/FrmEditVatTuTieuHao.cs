/*
 * Edits the list of consumable items attached to one service. The user picks a service in the
 * dropdown, and the form loads that service's consumable rows into the editable grid, whose lookup
 * columns are set up on load from expense accounts and in-use goods. Editing the goods column of a
 * row stamps it with the selected service ID and a quantity of one. Save walks the grid table's
 * changed rows and updates or inserts each one, depending on whether it already exists in
 * Clinic_ThongSoCuaDichVu. Deleting a grid row removes its record from the database at once.
 * Picking a different service reloads the grid and attaches the table handlers to the new table,
 * so _DichVu and the grid's data source must stay in step.
 */
using BasicForms;
using CustomControls;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using GeneralLibs;
using Lists;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ListForms._raldeDor
{
    public class FrmEditVatTuTieuHao : FrmBaseEditSpecialClinic
    {
        private CustomControls.CustomGrid customGridKhoanMuc;
        public CustomControls.MultiSearchDropDown cmbDichVu;
        public DevExpress.XtraEditors.LabelControl label2;
        /// <summary>
        /// The service whose consumables are shown. The constructor looks it up from the edited
        /// object, create mode replaces it with a new blank service, and a change of dropdown value
        /// replaces it with the chosen service.
        /// </summary>
        private Lists.DichVu _DichVu = null;
        /// <summary>
        /// When not null, the RowChanged handler removes this row from the consumable table on the
        /// next row change and then resets the field to null.
        /// </summary>
        private DataRow _RowNeedDelete = null;
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Returns the bound DataTable itself, or a new table built by DataView.ToTable when the
        /// grid is bound to a view, so clearing or accepting that result leaves the view's table
        /// unchanged. Any other source gives null.
        /// </summary>
        private DataTable _GridDataSouce
        {
            get
            {
                if (customGridKhoanMuc.DataSource is DataTable) return (customGridKhoanMuc.DataSource as DataTable);
                else if (customGridKhoanMuc.DataSource is DataView) return (customGridKhoanMuc.DataSource as DataView).ToTable();
                else return null;
            }
        }

        /// <summary>
        /// doiTuong is the consumable record being edited, or null for a new one. The as-cast gives
        /// null for any other type, and every exception from the lookup is caught here, leaving
        /// _DichVu unset.
        /// </summary>
        public FrmEditVatTuTieuHao(Lists.DoiTuong doiTuong)
        {
            InitializeComponent();
            _DoiTuong = doiTuong;
            try
            {
                _DichVu = DanhMucDichVu.Instance.GetByID((_DoiTuong as VatTuTieuHao).DichVuID);
            }
            catch (Exception ex)
            {
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Stores the state in _EditState before calling the base. The Saved state also switches
        /// the save button to image index 1. Any error is shown in a message box instead of being
        /// thrown.
        /// </summary>
        protected override void SetEditState(EditState editState)
        {
            try
            {
                _EditState = editState;
                base.SetEditState(editState);
                switch (editState)
                {
                    case EditState.Saved:
                        btnSave.ImageIndex = 1;
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi thời lấy thời điểm khóa sổ.\n" + ex.Message);
            }
        }

        private void Frm_Load(object sender, EventArgs e)
        {
            try
            {
                // The service dropdown lists every service outside the group with code KHAMBENH.
                // If that group is missing, it lists all services. The filter is a row-filter
                // expression with the group ID quoted.
                Lists.NhomDichVu nhomDichVu = Lists.DanhMucNhomDichVu.Instance.GetByProperty("Ma", "KHAMBENH");
                if (nhomDichVu != null)
                {
                    string filter = string.Format("NhomDichVuID <> '{0}'", nhomDichVu.ID);
                    cmbDichVu.DataSource = Lists.DanhMucDichVu.Instance.Filter(filter).DataView;
                }
                else
                {
                    cmbDichVu.DataSource = Lists.DanhMucDichVu.Instance.DataView;
                }
                cmbDichVu.PopupWidth = 550;
                cmbDichVu.DisplayColumn = "Ten";
                cmbDichVu.ValueColumn = "ID";
                cmbDichVu.AddVisibleColumn("Ma", "Mã", 80, 1);
                cmbDichVu.AddVisibleColumn("Ten", "Tên", 200, 2);
                cmbDichVu.AddVisibleColumn("GiaDichVu", "Giá DV", 80, 3);
                cmbDichVu.AddVisibleColumn("GiaBHYT","Giá BHYT", 80, 4);

                // Tài khoản
                DataForGrid dataForGrid = null;
                // Each of the five TaiKhoanNID grid columns gets its own DataForGrid over a
                // separate view of expense-type accounts, showing the account number and storing
                // the ID. Hashtable.Add throws if a key is already present, so this setup can run
                // only once per grid.
                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(Lists.LoaiTaiKhoan.ChiPhi).DataView;
                dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForGrid.AddVisibleColumn("Ten", "Tên");
                dataForGrid.DisplayColumn = "SoHieu";
                dataForGrid.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan1ID", dataForGrid);

                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(Lists.LoaiTaiKhoan.ChiPhi).DataView;
                dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForGrid.AddVisibleColumn("Ten", "Tên");
                dataForGrid.DisplayColumn = "SoHieu";
                dataForGrid.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan2ID", dataForGrid);

                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(Lists.LoaiTaiKhoan.ChiPhi).DataView;
                dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForGrid.AddVisibleColumn("Ten", "Tên");
                dataForGrid.DisplayColumn = "SoHieu";
                dataForGrid.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan3ID", dataForGrid);
                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(Lists.LoaiTaiKhoan.ChiPhi).DataView;
                dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForGrid.AddVisibleColumn("Ten", "Tên");
                dataForGrid.DisplayColumn = "SoHieu";
                dataForGrid.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan4ID", dataForGrid);

                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(Lists.LoaiTaiKhoan.ChiPhi).DataView;
                dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForGrid.AddVisibleColumn("Ten", "Tên");
                dataForGrid.DisplayColumn = "SoHieu";
                dataForGrid.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan5ID", dataForGrid);

                // These values replace the popup size of 207 by 337 set in the designer.
                customGridKhoanMuc.PopupHeight = 200;
                customGridKhoanMuc.PopupWidth = 550;
                // The VatTuHangHoa1ID column looks up goods currently in use, showing the name and
                // storing the ID. The price column is added with an extra false argument.
                dataForGrid = new CustomControls.DataForGrid();
                dataForGrid.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                dataForGrid.AddVisibleColumn("Ma", "Mã", 100, 1);
                dataForGrid.AddVisibleColumn("Ten", "Tên", 150, 2);
                dataForGrid.AddVisibleColumn("HoatChat", "Hoạt chất", 150, 3);
                dataForGrid.AddVisibleColumn("GiaBia", "Giá bán", 35, 4,false);
                dataForGrid.DisplayColumn = "Ten";
                dataForGrid.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", dataForGrid);
                // With no edited object, the form enters create mode with a new blank service.
                // Otherwise it selects the existing service in the dropdown and starts in the
                // Saved state.
                if (_DoiTuong == null)
                {
                    this.Text = @"Thêm mới thông tin vật tư tiêu hao theo dịch vụ";
                    _DichVu = DanhMucDichVu.Instance.NewDoiTuong();
                    SetEditState(EditState.CreatingNew);
                }
                else
                {
                    this.Text = @"Sửa thông tin vật tư tiêu hao theo dịch vụ";
                    cmbDichVu.EditValue = _DichVu.ID;
                    SetEditState(EditState.Saved);
                }
                // The consumable list is loaded into _DichVu before it is bound. The column
                // handlers are attached only after binding and formatting.
                _DichVu.LoaKhoanMucdVatTuTieuHao();
                customGridKhoanMuc.DataSource = _DichVu._DanhSachVatTuTieuHao.DataTable;
                customGridKhoanMuc.FormatColumns(GiaoDienKhoanMucClinic.GetGiaoDienVatTuTieuHaoTheoDichVu());
                _DichVu._DanhSachVatTuTieuHao.DataTable.ColumnChanged += DataTable_ColumnChanged;
                _DichVu._DanhSachVatTuTieuHao.DataTable.RowChanged += DataTable_RowChanged; ;
                FormatNumberAndDatatimeInGridView_Clinic(customGridKhoanMuc.gridViewKhoanMuc);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Runs after every row change in the consumable table. It removes a pending row if one is
        /// set, and any exception is ignored.
        /// </summary>
        private void DataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            DataRow row = e.Row;
            try
            {
                if (_RowNeedDelete != null)
                {
                    _DichVu._DanhSachVatTuTieuHao.DataTable.Rows.Remove(_RowNeedDelete);
                    _RowNeedDelete = null;
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {

            }
        }

        /// <summary>
        /// The switch matches the column Caption, not ColumnName. Writing DichVuID and SoLuong
        /// below raises this event again for those columns, and those calls fall through to the
        /// default branch.
        /// </summary>
        private void DataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            try
            {
                DataRow row = e.Row;

                switch (e.Column.Caption)
                {
                    case "VatTuHangHoa1ID":
                        // A goods pick without a chosen service throws here. The catch below shows
                        // the error, and the goods value already written stays in the row.
                        if (cmbDichVu.EditValue == null || (Guid)cmbDichVu.EditValue == Guid.Empty)
                        {
                            throw new Exception("Phải chọn dịch vụ trong danh mục");
                        }
                        Guid dichVuid = (Guid)cmbDichVu.EditValue;
                        row["DichVuID"] = dichVuid;
                        // The quantity is a decimal 1, so a newly picked item defaults to one
                        // unit.
                        row["SoLuong"] = 1m;
                        // The service dropdown becomes read-only whenever CheckDetailKhoanMuc
                        // reports true, the same check that CheckFullInfo requires before saving.
                        cmbDichVu.popupList.Properties.ReadOnly = customGridKhoanMuc.CheckDetailKhoanMuc();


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
        /// Both checks throw with a message, and the catch rethrows it to the caller instead of
        /// returning false.
        /// </summary>
        protected override bool CheckFullInfo()
        {
            try
            {
                if (cmbDichVu.EditValue == null || (Guid)cmbDichVu.EditValue == Guid.Empty)
                {
                    throw new Exception("Phải chọn dịch vụ trong danh mục");
                }
                if (!customGridKhoanMuc.CheckDetailKhoanMuc())
                {
                    throw new Exception("Không được để dòng trống trong khoản mục.");
                }
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        protected override void Save()
        {
            try
            {
                foreach (DataRow row in _GridDataSouce.Rows)
                {
                    // Unchanged rows are skipped, so only rows added or edited since the last
                    // AcceptChanges reach the database.
                    if (row.RowState == DataRowState.Unchanged) continue;
                    VatTuTieuHao vtth = new VatTuTieuHao(row);
                    // Each row's existence in Clinic_ThongSoCuaDichVu decides between an update
                    // and an insert, so a new grid row whose record already exists is updated.
                    if (DanhMucDoiTuong.CheckExistInDB(vtth, "Clinic_ThongSoCuaDichVu"))
                    {
                        vtth.UpdateToDB();
                    }
                    else
                    {
                        vtth.InsertToDB();
                    }
                }
                this.SetEditState(EditState.Saved);
                // Accepting changes after the save marks every row Unchanged, so a second save
                // without edits writes nothing.
                _GridDataSouce?.AcceptChanges();
                this.DialogResult = DialogResult.OK;
                // A modal form closes through its DialogResult. A non-modal form has to be closed
                // explicitly.
                if (!this.Modal) this.Close();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        protected override void Edit()
        {
            try
            {
                SetEditState(EditState.Modifying);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reloads only for a non-empty Guid that differs from OldEditValue, so selecting the same
        /// service again does nothing. The old rows are cleared, the new list is bound, and its
        /// handlers are attached. AcceptChanges then marks the loaded rows Unchanged, so Save skips
        /// them until they are edited.
        /// </summary>
        private void cmbDichVu_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbDichVu.EditValue != null && (Guid)cmbDichVu.EditValue != Guid.Empty)
                {
                    if (cmbDichVu.OldEditValue == null || (Guid)cmbDichVu.EditValue != (Guid)cmbDichVu.OldEditValue)
                    {
                        _DichVu = DanhMucDichVu.Instance.GetByID((Guid)cmbDichVu.EditValue);
                        _GridDataSouce?.Clear();
                        _DichVu.LoaKhoanMucdVatTuTieuHao();
                        customGridKhoanMuc.DataSource = _DichVu._DanhSachVatTuTieuHao.DataTable;
                        _DichVu._DanhSachVatTuTieuHao.DataTable.ColumnChanged += DataTable_ColumnChanged;
                        _DichVu._DanhSachVatTuTieuHao.DataTable.RowChanged += DataTable_RowChanged;
                        _GridDataSouce?.AcceptChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void cmbDichVu_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // A period or a backspace (char 8) while the grid holds rows asks for confirmation
                // first. Yes clears the grid and puts focus back in the dropdown.
                if ((e.KeyChar == '.' || e.KeyChar == (char)8) && _GridDataSouce != null && _GridDataSouce.Rows.Count > 0)
                {
                    if (MessageBox.Show("Nếu thay đổi dịch vụ những thay đổi về khoản mục phía dưới sẽ bị mất. Bạn có muốn thay đổi dịch vụ bây giờ không?", "Cảnh báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        _GridDataSouce?.Clear();
                        cmbDichVu.Select();
                        cmbDichVu.Focus();
                    }
                    else
                    {
                        // Marking the key handled drops it, so the dropdown text and the grid stay
                        // as they were.
                        e.Handled = true;
                    }
                }

                // Enter or Tab looks up a service by the typed code or name. If none matches, the
                // service editor opens with the text passed as both arguments. Choosing OK there
                // selects the new service, which triggers the usual reload in
                // cmbDichVu_EditValueChanged.
                if (e.KeyChar == '\r' || e.KeyChar == '\t')
                {
                    DichVu dichVu = DanhMucDichVu.Instance.GetByMaOrTen(cmbDichVu.Text);
                    if (dichVu == null)
                    {
                        string Ten = cmbDichVu.Text;
                        FrmEditDichVuClinic frmEditDichVu = new FrmEditDichVuClinic(Ten, Ten);
                        if (frmEditDichVu.ShowDialog() == DialogResult.OK)
                        {
                            DichVu dichVuMoi = (DichVu)frmEditDichVu.DoiTuong;
                            cmbDichVu.EditValue = dichVuMoi.ID;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Raised by the grid when a row is deleted. The matching record is removed from the
        /// database right away, separately from Save, and errors go to the notifier.
        /// </summary>
        private void customGridKhoanMuc_XoaKhoanMuc(object sender, DataRow row)
        {
            try
            {
                VatTuTieuHao vttt = new VatTuTieuHao(row);
                if (vttt != null)
                {
                    vttt.DeleteFromDB();
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Releases the designer components before the base form's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls and hooks the grid delete, dropdown change, key press and form
        /// load events. HtDataForGrid is read from the form's resources before Frm_Load adds to it.
        /// Each SetChildIndex call moves its control to the front, so the last one, cmbDichVu, ends
        /// up topmost.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmEditVatTuTieuHao));
            this.customGridKhoanMuc = new CustomControls.CustomGrid();
            this.cmbDichVu = new CustomControls.MultiSearchDropDown();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // divBottom
            // 
            this.divBottom.Location = new Point(0, 521);
            this.divBottom.Size = new Size(1016, 15);
            // 
            // btnClose
            // 
            this.btnClose.Location = new Point(944, 542);
            this.toolTipShortCut.SetToolTip(this.btnClose, "Esc");
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.BackColor = Color.Transparent;
            this.lblTitle.Appearance.Font = new Font("Arial", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Appearance.ForeColor = SystemColors.ControlText;
            this.lblTitle.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.lblTitle.Text = "Vật tư tiêu hoa theo dịch vụ";
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new Point(15, 542);
            this.toolTipShortCut.SetToolTip(this.btnPrint, "Phím tắt:  Ctrl + P");
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(852, 542);
            this.btnSave.Size = new Size(86, 23);
            this.toolTipShortCut.SetToolTip(this.btnSave, "Phím tắt: F6");
            // 
            // btnImportToExcel
            // 
            this.btnImportToExcel.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.btnImportToExcel.Location = new Point(441, 49);
            // 
            // customGridKhoanMuc
            // 
            this.customGridKhoanMuc.DataSource = null;
            this.customGridKhoanMuc.Dock = DockStyle.Bottom;
            this.customGridKhoanMuc.HtDataForGrid = ((Hashtable)(resources.GetObject("customGridKhoanMuc.HtDataForGrid")));
            this.customGridKhoanMuc.Location = new Point(0, 79);
            this.customGridKhoanMuc.Name = "customGridKhoanMuc";
            this.customGridKhoanMuc.PopupHeight = 207;
            this.customGridKhoanMuc.PopupWidth = 337;
            this.customGridKhoanMuc.ShowFooter = false;
            this.customGridKhoanMuc.Size = new Size(1016, 494);
            this.customGridKhoanMuc.TabIndex = 2009;
            this.customGridKhoanMuc.XoaKhoanMuc += new CustomControls.CustomGrid.OnXoaKhoanMucHandler(this.customGridKhoanMuc_XoaKhoanMuc);
            // 
            // cmbDichVu
            // 
            this.cmbDichVu.DataSource = null;
            this.cmbDichVu.DisplayColumn = null;
            this.cmbDichVu.EditValue = null;
            this.cmbDichVu.Location = new Point(112, 51);
            this.cmbDichVu.Name = "cmbDichVu";
            this.cmbDichVu.PopupHeight = 293;
            this.cmbDichVu.PopupWidth = 328;
            this.cmbDichVu.SearchWithNumber = true;
            this.cmbDichVu.ShouldSkipChangingEnterToTab = false;
            this.cmbDichVu.ShowAddButton = false;
            this.cmbDichVu.Size = new Size(310, 20);
            this.cmbDichVu.SortColumn = "";
            this.cmbDichVu.TabIndex = 2015;
            this.cmbDichVu.ValueColumn = null;
            this.cmbDichVu.EditValueChanged += new CustomControls.MultiSearchDropDown.OnEditValueChanged(this.cmbDichVu_EditValueChanged);
            this.cmbDichVu.KeyPress += new KeyPressEventHandler(this.cmbDichVu_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(22, 53);
            this.label2.Name = "label2";
            this.label2.Size = new Size(69, 13);
            this.label2.TabIndex = 2016;
            this.label2.Text = "Chọn dịch vụ <color=255, 0, 0>*</color>";
            this.label2.AllowHtmlString = true;
            // 
            // FrmEditVatTuTieuHao
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.ClientSize = new Size(1016, 573);
            this.Controls.Add(this.cmbDichVu);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.customGridKhoanMuc);
            this.Name = "FrmEditVatTuTieuHao";
            this.Text = "Quản lý vật tư tiêu hao theo dịch vụ";
            this.Load += new EventHandler(this.Frm_Load);
            this.Controls.SetChildIndex(this.customGridKhoanMuc, 0);
            this.Controls.SetChildIndex(this.btnImportToExcel, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.divBottom, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.cmbDichVu, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
