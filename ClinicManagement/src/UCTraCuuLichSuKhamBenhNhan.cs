/*
 * Shows one patient's examination history in a read-only grid and opens the selected records in
 * their edit forms. It has two modes, chosen by _BenhNhanID at load time. With an ID, the
 * patient's name is shown in a read-only text box and the history loads at once. Without one, a
 * searchable patient dropdown is filled, and each selection reloads the grid through
 * cmbBenhNhan_EditValueChanged. LoadData fills the grid from one query that tags each row with a
 * record-type label, and Edit reads that label and the row ID to pick which list to search and
 * which form to open. The grid columns are built in code by InitGridColumns before the
 * constructors apply filter and number settings to them.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using GeneralLibs;
using CustomSecurity;
using BasicForms;
using Lists;
using Vouchers;

namespace ClinicManagement
{
    public partial class UCTraCuuLichSuKhamBenhNhan : UserControl
    {
        protected CustomSecurity.Right _Right = CustomSecurity.Right.None;
        /// <summary>
        /// Set in Edit just before each form is created, to the voucher type found by code "SKB" or
        /// "PKQDV", and passed to that form's constructor.
        /// </summary>
        protected LoaiPhieu _LoaiPhieu = null;
        /// <summary>
        /// Guid.Empty makes the load handler show the patient picker; any other value loads that
        /// patient's history during load. It is public, so it can also be set after the
        /// parameterless constructor as long as that happens before Load.
        /// </summary>
        public Guid _BenhNhanID = Guid.Empty;
        /// <summary>
        /// LoadData copies this onto both the auto-filter row and the footer on every load,
        /// overriding the designer's true values; false also hides the record count summary on the
        /// Ma column.
        /// </summary>
        public bool _AlowFooter = false;

        #region Constructors
        /// <summary>
        /// Leaves _BenhNhanID empty, so the control opens in patient-picker mode.
        /// </summary>
        public UCTraCuuLichSuKhamBenhNhan()
        {
            InitializeComponent();
            // Must run before the loop below, because the loop only touches columns already in the
            // view.
            InitGridColumns();
            foreach (DevExpress.XtraGrid.Columns.GridColumn col in gridViewDsDoiTuong.Columns)
            {
                col.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            }
            FrmBase.FormatNumberInGridView(gridViewDsDoiTuong);
        }

        /// <summary>
        /// Fixed-patient mode: the history for benhNhanID is loaded in the Load handler, not here.
        /// </summary>
        public UCTraCuuLichSuKhamBenhNhan(Guid benhNhanID)
        {
            InitializeComponent();
            InitGridColumns();
            _BenhNhanID = benhNhanID;
            foreach (DevExpress.XtraGrid.Columns.GridColumn col in gridViewDsDoiTuong.Columns)
            {
                col.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            }
            FrmBase.FormatNumberInGridView(gridViewDsDoiTuong);
        }
        #endregion

        #region Events Handling
        /// <summary>
        /// Same action as the grid double-click, but exceptions from Edit are reported through
        /// FrmExceptionNotifier.
        /// </summary>
        protected void lvChungTu_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                Edit();
            }
            catch (System.Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion

        protected void UCTraCuuLichSuKhamBenhNhan_Load(object sender, EventArgs e)
        {
            // Stops the designer from running database queries while the control is edited.
            if (this.DesignMode) return;
            try
            {
                txtTenBN.Properties.ReadOnly = true;

                if (_BenhNhanID == Guid.Empty)
                {
                    // Refreshes the cached patient list, while the dropdown itself is fed by a
                    // separate query on Clinic_BenhNhan.
                    DanhMucBenhNhan.Instance.LoadFromDB();
                    cmbBenhNhan.DataSource = CommonLib.GetDataBySql("SELECT * FROM Clinic_BenhNhan").DefaultView;
                    cmbBenhNhan.DisplayColumn = "Ten";
                    // The ID column becomes EditValue, which cmbBenhNhan_EditValueChanged casts to
                    // Guid.
                    cmbBenhNhan.ValueColumn = "ID";
                    cmbBenhNhan.PopupWidth = 500;
                    cmbBenhNhan.AddVisibleColumn("Ma", "Mã", 110, 1);
                    cmbBenhNhan.AddVisibleColumn("Ten", "Tên", 130, 2);
                    cmbBenhNhan.AddVisibleColumn("DienThoai", "Điện thoại", 110, 3);
                    cmbBenhNhan.AddVisibleColumn("DiaChi", "Địa chỉ", 150, 3);
                    cmbBenhNhan.Visible = true;
                    txtTenBN.Visible = false;
                }
                else
                {
                    cmbBenhNhan.Visible = false;
                    txtTenBN.Visible = true;
                    // Uses the cached patient list; if the ID is not found, the name box stays
                    // blank but the history still loads.
                    BenhNhan bn = DanhMucBenhNhan.GetByID(_BenhNhanID);
                    if (bn != null) txtTenBN.Text = bn.Ten;
                    LoadData(_BenhNhanID);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        public void InitGridColumns()
        {
            // Incremented after each use, so the eight columns get VisibleIndex 0 to 7 in the
            // order they are declared here.
            int colIndex = 0;
            DevExpress.XtraGrid.Columns.GridColumn loaiPhieuColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            loaiPhieuColumn.Caption = "Loại phiếu";
            loaiPhieuColumn.FieldName = "LoaiPhieu";
            loaiPhieuColumn.Name = "colLoaiPhieu";
            loaiPhieuColumn.Visible = true;
            loaiPhieuColumn.Width = 90;
            loaiPhieuColumn.VisibleIndex = colIndex++;
            loaiPhieuColumn.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;

            DevExpress.XtraGrid.Columns.GridColumn maColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            maColumn.Caption = "Mã";
            maColumn.FieldName = "Ma";
            maColumn.Name = "colMa";
            maColumn.Visible = true;
            maColumn.Width = 90;
            maColumn.VisibleIndex = colIndex++;
            // The record count appears in the grid footer, which LoadData shows only when
            // _AlowFooter is true.
            maColumn.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            maColumn.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            maColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            maColumn.DisplayFormat.FormatString = LocalSettings.HeThong.DateTimeVNFormatString;

            maColumn.SummaryItem.DisplayFormat = "Tổng số = {0:### ### ### ###}";

            DevExpress.XtraGrid.Columns.GridColumn ngayColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            ngayColumn.Caption = "Ngày khám";
            ngayColumn.FieldName = "Ngay";
            ngayColumn.Name = "colNgay";
            ngayColumn.Visible = true;
            ngayColumn.Width = 60;
            ngayColumn.VisibleIndex = colIndex++;
            // Default sort by exam date ascending, so the oldest rows come first, with both record
            // types mixed together.
            ngayColumn.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            ngayColumn.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;

            DevExpress.XtraGrid.Columns.GridColumn tinhTrangBenhColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            tinhTrangBenhColumn.Caption = "Tình trạng bệnh";
            tinhTrangBenhColumn.FieldName = "TinhTrangBenh";
            tinhTrangBenhColumn.Name = "colTinhTrangBenh";
            tinhTrangBenhColumn.Visible = true;
            tinhTrangBenhColumn.Width = 90;
            tinhTrangBenhColumn.VisibleIndex = colIndex++;
            tinhTrangBenhColumn.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;

            DevExpress.XtraGrid.Columns.GridColumn bacSiColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            bacSiColumn.Caption = "Bác sĩ";
            bacSiColumn.FieldName = "BacSi";
            bacSiColumn.Name = "colBacSi";
            bacSiColumn.Visible = true;
            bacSiColumn.VisibleIndex = colIndex++;
            bacSiColumn.Width = 80;

            DevExpress.XtraGrid.Columns.GridColumn phongBanColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            phongBanColumn.Caption = "Phòng ban";
            phongBanColumn.FieldName = "PhongBan";
            phongBanColumn.Name = "colPhongBan";
            phongBanColumn.Visible = true;
            phongBanColumn.VisibleIndex = colIndex++;
            phongBanColumn.Width = 80;
            phongBanColumn.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;

            DevExpress.XtraGrid.Columns.GridColumn nguoiLamPhieuColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            nguoiLamPhieuColumn.Caption = "Người làm phiếu";
            nguoiLamPhieuColumn.FieldName = "NguoiLamPhieu";
            nguoiLamPhieuColumn.Name = "colNguoiLamPhieu";
            nguoiLamPhieuColumn.Visible = true;
            nguoiLamPhieuColumn.VisibleIndex = colIndex++;
            nguoiLamPhieuColumn.Width = 80;
            nguoiLamPhieuColumn.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;

            DevExpress.XtraGrid.Columns.GridColumn ketLuanColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            ketLuanColumn.Caption = "Kết luận";
            ketLuanColumn.FieldName = "KetLuan";
            ketLuanColumn.Name = "colKetLuan";
            ketLuanColumn.Visible = true;
            ketLuanColumn.Width = 90;
            ketLuanColumn.VisibleIndex = colIndex++;
            ketLuanColumn.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;

            // Each FieldName must match a column alias in the LoadData query, or that grid column
            // stays empty.
            this.gridViewDsDoiTuong.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            loaiPhieuColumn,
            maColumn,
            ngayColumn,
            tinhTrangBenhColumn,
            bacSiColumn,
            phongBanColumn,
            nguoiLamPhieuColumn,
            ketLuanColumn
            });
        }

        /// <summary>
        /// One query covers both record types. Each branch joins a record to its registration slip
        /// (Clinic_Phieu) through PhieuDangKiID and keeps rows whose slip belongs to the patient.
        /// LEFT JOINs keep a record even when the doctor, creator or department is missing, leaving
        /// that cell null. The result takes its column names from the first SELECT. The literal
        /// labels are what Edit compares against. The method is virtual, so a subclass can replace
        /// the query.
        /// </summary>
        public virtual void LoadData(Guid benhNhanID)
        {
            try
            {
                string sql = string.Format(
                    @"SELECT N'Sổ khám bệnh' LoaiPhieu, B.ID, B.Ma, B.Ngay, A.TinhTrangBenh, C.FullName BacSi, E.Ten PhongBan, D.FullName NguoiLamPhieu, B.KetLuan  
FROM Clinic_Phieu A INNER JOIN Clinic_HoSoKhamBenh B ON A.ID = B.PhieuDangKiID   
	LEFT JOIN [User] C ON C.ID = B.BacSiKhamID 
	LEFT JOIN [User] D ON D.ID = B.NguoiLamPhieuID 
	LEFT JOIN DoiTuongNghiepVu E ON E.ID = B.PhongBanID 
WHERE A.BenhNhanID = '{0}' 
UNION  
SELECT N'Phiếu kết quả DV', B.ID, B.Ma, B.Ngay, A.TinhTrangBenh, C.FullName BacSi, E.Ten PhongBan, D.FullName NguoiLamPhieu, B.KetLuan  
FROM Clinic_Phieu A INNER JOIN Clinic_PhieuCanLamSang B ON A.ID = B.PhieuDangKiID   
	LEFT JOIN [User] C ON C.ID = B.BacSiThucHienID 
	LEFT JOIN [User] D ON D.ID = B.NguoiLamPhieuID 
	LEFT JOIN DoiTuongNghiepVu E ON E.ID = B.PhongBanID 
WHERE A.BenhNhanID = '{0}' 
", benhNhanID);
                // Replaces the grid's data on every call, so picking another patient discards the
                // previous rows.
                gridDSDoiTuong.DataSource = CommonLib.GetDataBySql(sql);
                gridViewDsDoiTuong.OptionsView.ShowAutoFilterRow = gridViewDsDoiTuong.OptionsView.ShowFooter = _AlowFooter;
                gridViewDsDoiTuong.OptionsBehavior.Editable = false;

            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Gathers the distinct record IDs from the selected rows, then opens a form for each one.
        /// Negative row handles (group rows) and rows whose ID is not a Guid are skipped. For each
        /// ID, the lookup first tries the cached list; if that returns null or throws, the list is
        /// reloaded from the database and searched once more, and a record still not found is
        /// skipped without a message. The progress bar is closed in finally whatever happens.
        /// </summary>
        protected virtual void Edit()
        {
            try
            {
                FrmProgressBar.StartShowProgress("Đang xử lý mở phiếu");
                // Keyed by record ID so a record selected more than once opens a single form;
                // Hashtable order is not defined, so forms may open in any order.
                Hashtable dicPhieu = new Hashtable();
                foreach (int rowHandle in gridViewDsDoiTuong.GetSelectedRows())
                {
                    if (rowHandle < 0) continue;
                    System.Data.DataRow row = gridViewDsDoiTuong.GetDataRow(rowHandle);
                    if (row["ID"] is Guid && !dicPhieu.ContainsKey((Guid)row["ID"]))
                    {
                        dicPhieu.Add((Guid)row["ID"], (string)row["LoaiPhieu"]);
                    }
                }
                foreach (DictionaryEntry de in dicPhieu)
                {
                    // Must match the first SELECT's label exactly; every other label, including
                    // "Phiếu kết quả DV", takes the service-result branch.
                    if (de.Value.ToString() == "Sổ khám bệnh")
                    {
                        HoSoKhamBenh hs = null;
                        try { hs = DanhMucHoSoKhamBenh.GetByID((Guid)de.Key); }
                        catch (Exception) { }
                        if (hs == null)
                        {
                            DanhMucHoSoKhamBenh.Instance.LoadFromDB();
                            try { hs = DanhMucHoSoKhamBenh.GetByID((Guid)de.Key); }
                            catch (Exception) { }
                        }
                        if (hs != null)
                        {
                            _LoaiPhieu = DanhMucLoaiPhieu.Instance.GetByMa("SKB");
                            Form frmPhieu = null;
                            // A setting value of 2 selects the _V2 form; any other value opens the
                            // standard form.
                            if (LocalSettings.SuDungLoaiPhieu == 2)
                                frmPhieu = new FrmEditHoSoKhamBenh_V2(hs, _LoaiPhieu);
                            else
                                frmPhieu = new FrmEditHoSoKhamBenh(hs, _LoaiPhieu);
                            CommonLib.ShowToFront(frmPhieu);
                        }
                    }
                    else
                    {
                        PhieuCanLamSang hs = null;
                        try { hs = DanhMucPhieuCanLamSang.GetByID((Guid)de.Key); }
                        catch (Exception) { }
                        if (hs == null)
                        {
                            DanhMucPhieuCanLamSang.Instance.LoadFromDB();
                            try { hs = DanhMucPhieuCanLamSang.GetByID((Guid)de.Key); }
                            catch (Exception) { }
                        }
                        if (hs != null)
                        {
                            _LoaiPhieu = DanhMucLoaiPhieu.Instance.GetByMa("PKQDV");
                            Form frmPhieu = null;
                            if (LocalSettings.SuDungLoaiPhieu == 2)
                                frmPhieu = new FrmEditPhieuQuanLyKetQuaDichVuCLS_V2(hs, _LoaiPhieu);
                            else
                                frmPhieu = new FrmEditPhieuQuanLyKetQuaDichVuCLS(hs, _LoaiPhieu);
                            CommonLib.ShowToFront(frmPhieu);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }
        public delegate void OnExportExcel();
        public event OnExportExcel ExportExcel;

        private void gridDSDoiTuong_DoubleClick(object sender, EventArgs e)
        {
            Edit();
        }

        private void barButtonExportToExcel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // With data bound, the grid is written to an .xls file; with no data source, the
                // host is asked to export through the ExportExcel event.
                if (gridDSDoiTuong.DataSource != null)
                {
                    SaveFileDialog sfd = new SaveFileDialog();
                    sfd.Title = "Chọn tên file excel để xuất (*.xls)...";
                    sfd.Filter = "Excel file|*.xls";

                    if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        FrmProgressBar.StartShowProgress();
                        gridDSDoiTuong.ExportToXls(sfd.FileName);
                    }
                }
                else
                {
                    ExportExcel();
                }
            }
            catch { }
            // Runs after the try block in every case, including a cancelled dialog or a failed
            // export.
            FrmProgressBar.FinishShowProgress();
        }

        private void cmbBenhNhan_EditValueChanged(object sender, EventArgs e)
        {
            // Reloads only for a non-null, non-empty Guid with non-blank display text; clearing
            // the picker keeps the last patient's rows on screen. The cast relies on EditValue
            // coming from the Guid ID column.
            if (cmbBenhNhan.EditValue != null && (Guid)cmbBenhNhan.EditValue != Guid.Empty && cmbBenhNhan.Text.Trim() != "")
            {
                try
                {
                    LoadData((Guid)cmbBenhNhan.EditValue);
                }
                catch (Exception ex)
                {
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
            }
        }

    }
}
