/*
 * Shows the medicine catalogue in a DevExpress grid. It lets the user filter the list by status,
 * add or change an item through the edit dialog, delete an item that has no transactions, and
 * bulk-load items from an Excel sheet. Three radio buttons choose which view of
 * DanhMucVatTuHangHoa feeds the grid. LoadData runs when any of them changes and when the
 * catalogue singleton raises Change, which the constructor subscribes to and Dispose removes.
 * ImportFromExcel reads each sheet row into local values, inserts or updates the matching item,
 * and copies what it wrote into dsVatTuHangHoa.ForExportExcel so the user can export it
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BasicForms;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;
using System.Collections;
using Lists;
using DevExpress.XtraGrid.Columns;
using ListForms.VatTuHangHoa;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;

namespace ListForms
{
    /// <summary>
    /// Màn hình hiển thị và sửa danh mục hàng hóa g.
    /// </summary>
    public class FrmDanhMucVatTuHangHoa : FrmBaseListForm3
    {
        /// <summary>
        /// Status filter choices. LoadData checks them in the order show-all, in use, not in use,
        /// and clears the grid when none of them is checked.
        /// </summary>
        private RadioButton rbtUse;
        private RadioButton rbtNotUse;
        private RadioButton rbtShowAll;
        /// <summary>
        /// Typed dataset created in InitializeComponent. Only its ForExportExcel table is used, as
        /// the buffer of rows written by the current import.
        /// </summary>
        private DsVatTuHangHoa dsVatTuHangHoa;

        /// <summary>
        /// Catches Ctrl+Shift+Alt+E before normal key routing and opens the grid's print preview.
        /// Returning true marks the key as handled, so neither the base form nor the focused
        /// control sees it. Every other key combination goes to the base implementation unchanged.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Control | Keys.Shift | Keys.Alt | Keys.E:
                    {
                        ExportFromExcelTheoFormat();
                        return true;
                    }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
        #region khởi tạo và load dữ liệu

        /// <summary>
        /// Designer component container. Dispose releases it together with the base form's
        /// resources.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Khởi tạo
        /// </summary>
        public FrmDanhMucVatTuHangHoa()
        {
            try
            {
                // Must run first, because it creates the radio buttons and the dataset that
                // LoadData and ImportFromExcel read.
                InitializeComponent();
                // Any change the catalogue singleton reports reloads this grid. The matching
                // removal in Dispose stops the singleton from calling back into this form after it
                // is closed.
                DanhMucVatTuHangHoa.Instance.Change += new DanhMucDoiTuong.ChangeHandler(Instance_Change);
                // Makes the inherited import button visible on this list form.
                this.barButtonImportFromExcel.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            catch (Exception exc)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(exc);
            }           
        }
        /// <summary>
        /// Load lại data
        /// </summary>
        private void Instance_Change()
        {
            try
            {
                // Reloads with whichever status filter is currently checked, so a change made
                // elsewhere does not reset the user's filter.
                LoadData();
            }
            catch (Exception exc)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        /// <summary>
        /// Khởi tạo các cột hiện thị của grid
        /// </summary>
        public override void InitGridColumns()
        {
            try
            {
                #region Khởi tạo các cột
                // Each column binds through FieldName to a column of the DataView that LoadData
                // assigns. The captions are for display only.
                DevExpress.XtraGrid.Columns.GridColumn colMaVTHH = new DevExpress.XtraGrid.Columns.GridColumn();
                colMaVTHH.Caption = "Mã";
                colMaVTHH.FieldName = "Ma";
                colMaVTHH.Name = "colMa";
                colMaVTHH.Width = 40;
                colMaVTHH.Visible = true;
                colMaVTHH.VisibleIndex = 1;
                // The footer of the code column shows how many rows are in the current view.
                colMaVTHH.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
                colMaVTHH.SummaryItem.DisplayFormat = "Tổng số = {0:### ### ### ###}";

                DevExpress.XtraGrid.Columns.GridColumn colTenVTHH = new DevExpress.XtraGrid.Columns.GridColumn();
                colTenVTHH.Caption = "Tên";
                colTenVTHH.FieldName = "Ten";
                colTenVTHH.Name = "colTen";
                colTenVTHH.SortIndex = 1;
                colTenVTHH.Width = 70;
                colTenVTHH.Visible = true;
                colTenVTHH.VisibleIndex = 2;

                DevExpress.XtraGrid.Columns.GridColumn colDVTinh = new DevExpress.XtraGrid.Columns.GridColumn();
                colDVTinh.Caption = "Đơn vị tính";
                colDVTinh.FieldName = "DonViTinh";
                colDVTinh.Name = "colDVTinh";
                colDVTinh.Width = 10;
                colDVTinh.Visible = true;
                colDVTinh.VisibleIndex = 3;
                
                DevExpress.XtraGrid.Columns.GridColumn colHoatChat = new DevExpress.XtraGrid.Columns.GridColumn();
                colHoatChat.Caption = "Hoạt chất";
                colHoatChat.FieldName = "HoatChat";
                colHoatChat.Name = "colHoatChat";
                colHoatChat.Width = 40;
                colHoatChat.Visible = true;
                colHoatChat.VisibleIndex = 4;

                DevExpress.XtraGrid.Columns.GridColumn colHamLuong = new DevExpress.XtraGrid.Columns.GridColumn();
                colHamLuong.Caption = "Hàm lượng";
                colHamLuong.FieldName = "HamLuong";
                colHamLuong.Name = "colHamLuong";
                colHamLuong.Width = 40;
                colHamLuong.Visible = true;
                colHamLuong.VisibleIndex = 4;

                DevExpress.XtraGrid.Columns.GridColumn colHuongDanSuDung = new DevExpress.XtraGrid.Columns.GridColumn();
                colHuongDanSuDung.Caption = "Hướng dẫn sử dụng";
                colHuongDanSuDung.FieldName = "HuongDanSuDung";
                colHuongDanSuDung.Name = "colHuongDanSuDung";
                colHuongDanSuDung.Width = 50;
                colHuongDanSuDung.Visible = true;
                colHuongDanSuDung.VisibleIndex = 4;

                DevExpress.XtraGrid.Columns.GridColumn colGiaBan = new DevExpress.XtraGrid.Columns.GridColumn();
                colGiaBan.Caption = "Giá bán lẻ";
                colGiaBan.FieldName = "GiaBia";
                colGiaBan.Name = "colGiaBia";
                colGiaBan.Width = 25;
                colGiaBan.Visible = true;
                colGiaBan.VisibleIndex = 5;

                DevExpress.XtraGrid.Columns.GridColumn colChietKhauKhuyenMai = new DevExpress.XtraGrid.Columns.GridColumn();
                colChietKhauKhuyenMai.Caption = "CK cho bác sĩ";
                colChietKhauKhuyenMai.FieldName = "ChietKhauChoBacSi";
                colChietKhauKhuyenMai.Name = "colChietKhauChoBacSi";
                colChietKhauKhuyenMai.Width = 8;
                colChietKhauKhuyenMai.Visible = true;
                colChietKhauKhuyenMai.VisibleIndex = 8;


                // Lookup editor for the group column. The NhomVatTuHangHoaID stored in a cell is
                // matched against ValueMember ID, and the matching Ten is shown. Its list is the
                // group catalogue's DataView, so the displayed names follow that catalogue.
                DevExpress.XtraEditors.Controls.LookUpColumnInfo lookUpColumnInfo = new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Ten", "Tên", 20);
                RepositoryItemLookUpEdit lkTenNhom = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
                lkTenNhom.Columns.Add(lookUpColumnInfo);
                lkTenNhom.ValueMember = "ID";
                lkTenNhom.DisplayMember = "Ten";
                lkTenNhom.DataSource = DanhMucNhomVatTuHangHoa.Instance.DataView;

                DevExpress.XtraGrid.Columns.GridColumn colNhomVTHH = new DevExpress.XtraGrid.Columns.GridColumn();
                colNhomVTHH.Caption = "Nhóm thuốc";
                colNhomVTHH.FieldName = "NhomVatTuHangHoaID";
                colNhomVTHH.Name = "colTaiKhoan";
                colNhomVTHH.ColumnEdit = lkTenNhom;
                colNhomVTHH.Visible = true;
                colNhomVTHH.VisibleIndex = 9;
                colNhomVTHH.Width = 40;
                // Filtering compares the group name the user sees instead of the stored ID.
                colNhomVTHH.FilterMode = ColumnFilterMode.DisplayText;

                DevExpress.XtraGrid.Columns.GridColumn colNSX = new DevExpress.XtraGrid.Columns.GridColumn();
                colNSX.Caption = "Nhà sản xuất";
                colNSX.FieldName = "NhaSanXuat";
                colNSX.Name = "colNSX";
                colNSX.Visible = true;
                colNSX.VisibleIndex = 10;
                colNSX.Width = 30;

                DevExpress.XtraGrid.Columns.GridColumn colNguonCungCap = new DevExpress.XtraGrid.Columns.GridColumn();
                colNguonCungCap.Caption = "Nguồn cung cấp";
                colNguonCungCap.FieldName = "NguonCungCap";
                colNguonCungCap.Name = "colNguonCungCap";
                colNguonCungCap.Visible = true;
                colNguonCungCap.VisibleIndex = 11;
                colNguonCungCap.Width = 30;

                DevExpress.XtraGrid.Columns.GridColumn colThuocBaoHiem = new DevExpress.XtraGrid.Columns.GridColumn();
                colThuocBaoHiem.Caption = "Thuốc bảo hiểm";
                colThuocBaoHiem.FieldName = "ThuocBaoHiem";
                colThuocBaoHiem.Name = "colThuocBaoHiem";
                colThuocBaoHiem.Visible = true;
                colThuocBaoHiem.VisibleIndex = 12;
                colThuocBaoHiem.Width = 5;

                DevExpress.XtraGrid.Columns.GridColumn colHanMucKho = new DevExpress.XtraGrid.Columns.GridColumn();
                colHanMucKho.Caption = "Hạn mức cảnh báo tồn kho";
                colHanMucKho.FieldName = "HanMucTonKho";
                colHanMucKho.Name = "colHanMucTonKho";
                colHanMucKho.Width = 8;
                colHanMucKho.Visible = true;
                colHanMucKho.VisibleIndex = 8;

                DevExpress.XtraGrid.Columns.GridColumn colLastUpdated = new DevExpress.XtraGrid.Columns.GridColumn();
                colLastUpdated.Caption = "Cập nhật gần nhất";
                colLastUpdated.FieldName = "LastUpdated";
                colLastUpdated.Name = "colLastUpdated";
                colLastUpdated.Visible = true;
                colLastUpdated.DisplayFormat.FormatString = "dd/mm/yyyy hh:mm";
                colLastUpdated.VisibleIndex = 13;
                colLastUpdated.Width = 30;
                #endregion

                //Add các colums vào grid
                this.gridViewDsDoiTuong.Columns.AddRange(new GridColumn[]{
                    colMaVTHH,
                    colTenVTHH,
                    colDVTinh,
                    colHoatChat,
                    colHamLuong,
                    colHuongDanSuDung,                    
                    colGiaBan,
                    colChietKhauKhuyenMai,
                    colNhomVTHH,
                    colNSX,
                    colNguonCungCap,
                    colThuocBaoHiem,
                    colLastUpdated});

                // Registering the lookup editor with the grid's repository lets the group column
                // that references it use it.
                gridDSDoiTuong.RepositoryItems.AddRange(new RepositoryItem[] { lkTenNhom });

                #region Xác định các tham số cho các cột Double
                // The price and discount columns use the numeric format from local settings, so
                // amounts look the same as in the rest of the program.
                colGiaBan.DisplayFormat.FormatType = FormatType.Numeric;
                colGiaBan.DisplayFormat.FormatString = GeneralLibs.LocalSettings.HeThong.NumbericFormatString;

                colChietKhauKhuyenMai.DisplayFormat.FormatType = FormatType.Numeric;
                colChietKhauKhuyenMai.DisplayFormat.FormatString = GeneralLibs.LocalSettings.HeThong.NumbericFormatString;
                #endregion
            }
            catch (Exception exc)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        /// <summary>
        /// Lấy tất cả danh sách vật tư hàng hóa
        /// </summary>
        public override void LoadData()
        {
            try
            {
                // Show-all takes the whole catalogue. The other two options narrow it with a
                // filter expression on TrangThai: 1 for items in use and 0 for items not in use.
                if (rbtShowAll.Checked)
                {
                    gridDSDoiTuong.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoa().DataView;
                }
                else
                {
                    if (rbtUse.Checked)
                    {
                        gridDSDoiTuong.DataSource = DanhMucVatTuHangHoa.Filter("TrangThai = 1").DataView;
                    }
                    else
                    {
                        if(rbtNotUse.Checked)
                        {
                            gridDSDoiTuong.DataSource = DanhMucVatTuHangHoa.Filter("TrangThai = 0").DataView;
                        }
                        else
                        {
                            // Reached only when no radio button is checked, for example before the
                            // Load handler picks the default. The grid is then emptied.
                            gridDSDoiTuong.DataSource = null;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        #endregion

        #region tạo mới - sửa - xóa

        /// <summary>
        /// Tạo mới thì tạo mới phần tử.
        /// </summary>
        public override void CreateNew()
        {
            try
            {
                // The null is cast so that the constructor overload taking a Lists.VatTuHangHoa is
                // chosen. ShowDialog is modal, so this call returns only after the dialog closes.
                FrmEditHangHoa_Thuoc f = new FrmEditHangHoa_Thuoc((Lists.VatTuHangHoa)null);
                f.ShowDialog();               
            }
            catch (Exception)
            {                
            }
        }

        /// <summary>
        /// Sửa
        /// </summary>
        protected override void Edit()
        {
            try
            {

                // Only the first selected row is edited, even when several rows are selected.
                int[] selectedRows = this.gridViewDsDoiTuong.GetSelectedRows();
                if (selectedRows != null && selectedRows.Length > 0)
                {
                    int row = selectedRows[0];
                    object dv = this.gridViewDsDoiTuong.GetRow(row);
                    // A null row, or a row that is not a DataRowView, is ignored without a
                    // message.
                    if (dv != null && dv is DataRowView)
                    {
                        // The ID column is cast to Guid and used to fetch the catalogue object,
                        // which the dialog then edits. The grid is not reloaded here; it reloads
                        // only through Instance_Change.
                        Guid id = (Guid)(((DataRowView)dv)["ID"]);
                        Lists.VatTuHangHoa doituong = (Lists.VatTuHangHoa)DanhMucVatTuHangHoa.Instance.GetByID(id);
                        FrmEditHangHoa_Thuoc frm = new FrmEditHangHoa_Thuoc(doituong);
                        frm.ShowDialog();
                    }
                }
            }
            catch (Exception exc)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        /// <summary>
        /// Xóa
        /// </summary>
        protected override void Delete()
        {
            try
            {
                int[] selectedRows = this.gridViewDsDoiTuong.GetSelectedRows();
                if (selectedRows != null && selectedRows.Length > 0)
                {
                    int row = selectedRows[0];
                    object dv = this.gridViewDsDoiTuong.GetRow(row);
                    if (dv != null && dv is DataRowView)
                    {
                        // The key is taken from the first column of the row view and cast to Guid.
                        // If the cast fails, the catch shows and logs the error.
                        Guid id = (Guid)(((DataRowView)dv)[0]);
                        // Deletion continues only when the check returns false. A true result, or
                        // any result that is not a bool, shows the refusal and stops. The check
                        // runs before the confirmation, so the user is never asked about an item
                        // that cannot be deleted.
                        if (!((Lists.VatTuHangHoa.CheckHangHoaDaGiaoDichByID(id)) is bool) || Lists.VatTuHangHoa.CheckHangHoaDaGiaoDichByID(id) == true)
                        {
                            MessageBox.Show("Thuốc đã có giao dịch hoặc tồn đầu kỳ.\nBạn không được phép xóa thuốc này.");
                            return;
                        }
                        Lists.VatTuHangHoa doituong = (Lists.VatTuHangHoa)DanhMucVatTuHangHoa.Instance.GetByID(id);
                        // Answering No returns before DeleteFromDB, and the item is left
                        // untouched.
                        if (System.Windows.Forms.MessageBox.Show("Bạn có thực sự muốn xóa thuốc này?", "Xác nhận", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No) return;
                        // The grid is not refreshed here; it reloads only if the catalogue raises
                        // Change.
                        doituong.DeleteFromDB();
                    }
                }
            }
            catch (Exception exc)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        #endregion

        /// <summary>
        /// Cập nhật chiếu khấu bán lẻ
        /// </summary>
        protected override void UpdateChietKhauBanLe()
        {
            try
            {
                FrmCapNhatChietKhauBanLe frmCapNhat = new FrmCapNhatChietKhauBanLe();
                // Show is non-modal, so this returns at once and the list stays usable while the
                // discount form is open.
                frmCapNhat.Show();
            }
            catch (Exception exc)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        /// <summary>
        /// Wraps GenBarCode for the import, turning a failure into an empty string instead of an
        /// exception. An item saved with that empty code still gets an export row. The cleanup pass
        /// after the loop removes rows with an empty Ma, so that item is left out of the exported
        /// sheet.
        /// </summary>
        private string MakeBarCode()
        {
            try
            {
                return DanhMucVatTuHangHoa.GenBarCode();
            }
            catch (Exception)
            {                
                return "";
            }
        }

        protected override void ImportFromExcel()
        {
            try
            {
                // The sheet comes back as a table. A null table or one with no rows ends the
                // import with a message.
                DataTable table = GeneralLibs.ImportFromExcel.ImportExcelToDataTable();
                if (table == null || table.Rows.Count <= 0)
                {
                    MessageBox.Show("Không có dữ liệu nào trong file excel");
                    return;
                }
                // A sheet with fewer than three columns is ignored, and no message is shown.
                if (table.Columns.Count >= 3)
                {
                    Hashtable lstError = new Hashtable();

                    // field counts processed rows for the progress text. sodongduocluu counts rows
                    // where no item matched the code, no group matched the group code and the name
                    // is empty.
                    int field = 1;
                    int sodongduocluu = 0;

                    // Cleared so that the export offer at the end covers only this import.
                    dsVatTuHangHoa.ForExportExcel.Clear();

                    for (int i = 1; i <= table.Rows.Count; i++)
                    {
                        string Ma = "";
                        string MaNhom = "";
                        string Ten = "";
                        decimal GiaBan = 0;
                        int ChietKhauBanLe = 0;
                        int ChietKhauMua = 0;
                        int ChietKhauBanBuon = 0;
                        int HeSoInMaVach = 0;
                        string DonViTinh = "";
                        string NhaSanXuat = "";
                        string NguonCungCap = "";
                        string HoatChat = "";
                        string HamLuong = "";
                        string DuongDung = "";
                        string HuongDanSuDung = "";
                        bool ForOTCTemp = true;
                        bool KhongHienKhiKiemTra = false;
                        bool nkhac = true;
                        string GhiChu = "";
                        decimal HanMuc = 0;
                        // tk is the column cursor. Cells are read in a fixed order from column 1:
                        // code 1, group code 2, name 3, price 4, retail, purchase and wholesale
                        // discounts 5 to 7, barcode factor 8, unit 9, maker 10, source 11, active
                        // ingredient 12, strength 13, route 14, usage 15, the two flags 16 and 17,
                        // and note 18. Column 0 is never read.
                        int tk = 1;
                        #region Gắn giá trị
                        // Every cell read swallows its own error. A missing or unparsable cell
                        // keeps the default declared above (empty string, 0, or the flag
                        // defaults) and the row is still processed.
                        try
                        {
                            Ma = table.Rows[i][tk++].ToString().Trim();
                        }
                        catch (Exception)
                        { }

                        try
                        {
                            MaNhom = table.Rows[i][tk++].ToString().Trim();
                        }
                        catch (Exception)
                        { }

                        try
                        {
                            Ten = table.Rows[i][tk++].ToString().Trim();
                        }
                        catch (Exception)
                        { }

                        try
                        {
                            // When the parse fails, tk has already advanced, so the later fields
                            // still come from their own columns. decimal.Parse uses the current
                            // culture, so the decimal separator in the sheet must match it.
                            GiaBan = decimal.Parse(table.Rows[i][tk++].ToString().Trim());
                        }
                        catch (Exception)
                        { }

                        try
                        {
                            // Discounts and the barcode factor must be whole numbers. A value such
                            // as 10.5 fails Int32.Parse, and the field stays 0.
                            ChietKhauBanLe = Int32.Parse(table.Rows[i][tk++].ToString().Trim());
                        }
                        catch (Exception)
                        { }

                        try
                        {
                            ChietKhauMua = Int32.Parse(table.Rows[i][tk++].ToString().Trim());
                        }
                        catch (Exception)
                        { }

                        try
                        {
                            ChietKhauBanBuon = Int32.Parse(table.Rows[i][tk++].ToString().Trim());
                        }
                        catch (Exception)
                        { }

                        try
                        {
                            HeSoInMaVach = Int32.Parse(table.Rows[i][tk++].ToString().Trim());
                        }
                        catch (Exception)
                        { }

                        try
                        {
                            DonViTinh = table.Rows[i][tk++].ToString().Trim();
                        }
                        catch (Exception)
                        { }

                        try
                        {
                            NhaSanXuat = table.Rows[i][tk++].ToString().Trim();
                        }
                        catch (Exception)
                        { }

                        try
                        {
                            NguonCungCap = table.Rows[i][tk++].ToString().Trim();
                        }
                        catch (Exception)
                        { }

                        try
                        {
                            HoatChat = table.Rows[i][tk++].ToString().Trim();
                        }
                        catch (Exception)
                        { }

                        try
                        {
                            HamLuong = table.Rows[i][tk++].ToString().Trim();
                        }
                        catch (Exception)
                        { }

                        try
                        {
                            DuongDung = table.Rows[i][tk++].ToString().Trim();
                        }
                        catch (Exception)
                        { }

                        try
                        {
                            HuongDanSuDung = table.Rows[i][tk++].ToString().Trim();
                        }
                        catch (Exception)
                        { }

                        try
                        {
                            string temp = table.Rows[i][tk++].ToString().Trim();
                            // Only TRUE or FALSE (in any letter case), or 1 or 0, change the flag.
                            // A blank cell or any other text keeps the default, which is true
                            // here.
                            if (temp.ToUpper() == "TRUE" || temp == "1")
                                ForOTCTemp = true;
                            else if (temp.ToUpper() == "FALSE" || temp == "0")
                                ForOTCTemp = false;
                        }
                        catch (Exception)
                        { }

                        try
                        {
                            string temp = table.Rows[i][tk++].ToString().Trim();
                            // Same rule as the flag above, but this flag defaults to false, so an
                            // unreadable cell leaves the item shown during checks.
                            if (temp.ToUpper() == "TRUE" || temp == "1")
                                KhongHienKhiKiemTra = true;
                            else if (temp.ToUpper() == "FALSE" || temp == "0")
                                KhongHienKhiKiemTra = false;
                        }
                        catch (Exception)
                        { }


                        try
                        {
                            GhiChu = table.Rows[i][tk++].ToString().Trim();
                        }
                        catch (Exception)
                        { }
                        #endregion

                        Lists.VatTuHangHoa htemp = null;
                        NhomVatTuHangHoa nvthhtemp = null;
                        // This check runs before the row is processed. The counter is never reset,
                        // so blank rows anywhere in the sheet add up, and after the 21st the
                        // question is asked before every further row. Yes stops the loop, but the
                        // progress bar is still closed and the export offer is still made. No
                        // processes the row the same way as the branch below.
                        if (sodongduocluu > 20)
                        {
                            bool biet = MessageBox.Show("Bạn có muốn dừng đọc file excel do quá 20 dòng không có dữ liệu? ", "Cảnh báo", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes;
                            if (biet)
                            {
                                break;
                            }
                            else
                            {
                                try
                                {
                                    htemp = (Lists.VatTuHangHoa)DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", Ma);
                                    nvthhtemp = DanhMucNhomVatTuHangHoa.Instance.GetByProperty("Ma", MaNhom) as NhomVatTuHangHoa;

                                    // A row with a name but an unknown group code is reported by
                                    // its index and skipped. Nothing is saved, and no export row
                                    // is added.
                                    if (nvthhtemp == null && Ten != "")
                                    {
                                        MessageBoxEx.Show("Dòng: " + i.ToString() + "có Mã nhóm thuốc không đúng.", "Cảnh báo", 5u);
                                    }
                                    else
                                    {
                                        // No item has this code. A non-empty code is inserted as
                                        // given. An empty code with a non-empty name gets a
                                        // generated code. A negative price skips saving in both
                                        // cases.
                                        if (htemp == null)
                                        {
                                            if (Ma != "")
                                            {
                                                if (GiaBan >= 0)
                                                {
                                                    htemp = DanhMucVatTuHangHoa.Instance.NewDoiTuong();

                                                    htemp.Ma = Ma;
                                                    htemp.NhomVatTuHangHoa = nvthhtemp;
                                                    htemp.Ten = Ten;
                                                    htemp.GiaBia = GiaBan;
                                                    htemp.ChietKhauBanLe = ChietKhauBanLe;
                                                    htemp.ChietKhauBan = ChietKhauBanBuon;
                                                    htemp.ChietKhauMua = ChietKhauMua;
                                                    htemp.HeSoInMaVach = HeSoInMaVach;
                                                    htemp.DonViTinh = DonViTinh;
                                                    htemp.NhaSanXuat = NhaSanXuat;
                                                    htemp.NguonCungCap = NguonCungCap;
                                                    htemp.HoatChat = HoatChat;
                                                    htemp.HamLuong = HamLuong;
                                                    htemp.DuongDung = DuongDung;
                                                    htemp.HuongDanSuDung = HuongDanSuDung;
                                                    htemp.GhiChu = GhiChu;
                                                    htemp.ForOTC = ForOTCTemp;
                                                    htemp.KhongHienKhiKiemTra = KhongHienKhiKiemTra;
                                                    htemp.GiaBanHienTai = GiaBan;
                                                    // The current purchase price is ChietKhauMua percent
                                                    // of the price. For example, a price of 50000 with a
                                                    // purchase discount of 20 gives 50000 × 20 / 100 =
                                                    // 10000.
                                                    htemp.GiaMuaHienTai = GiaBan * ChietKhauMua / 100;
                                                    htemp.TrangThai = true;
                                                    // HanMuc is never read from the sheet, so new items
                                                    // start with a stock-warning limit of 0.
                                                    htemp.HanMucTonKho = HanMuc;
                                                    htemp.InsertToDB();
                                                }
                                            }
                                            else
                                              if (Ma == "" && GiaBan >= 0 && Ten != "")

                                                {
                                                    htemp = DanhMucVatTuHangHoa.Instance.NewDoiTuong();
                                                    // The generated code is copied back into Ma, so the
                                                    // export row carries it instead of the blank cell.
                                                    htemp.Ma = MakeBarCode();
                                                    Ma = htemp.Ma;
                                                    htemp.NhomVatTuHangHoa = nvthhtemp;
                                                    htemp.Ten = Ten;
                                                    htemp.GiaBia = GiaBan;
                                                    htemp.ChietKhauBanLe = ChietKhauBanLe;
                                                    htemp.ChietKhauBan = ChietKhauBanBuon;
                                                    htemp.ChietKhauMua = ChietKhauMua;
                                                    htemp.HeSoInMaVach = HeSoInMaVach;
                                                    htemp.DonViTinh = DonViTinh;
                                                    htemp.NhaSanXuat = NhaSanXuat;
                                                    htemp.NguonCungCap = NguonCungCap;
                                                    htemp.HoatChat = HoatChat;
                                                    htemp.HamLuong = HamLuong;
                                                    htemp.DuongDung = DuongDung;
                                                    htemp.HuongDanSuDung = HuongDanSuDung;
                                                    htemp.GhiChu = GhiChu;
                                                    htemp.ForOTC = ForOTCTemp;
                                                    htemp.KhongHienKhiKiemTra = KhongHienKhiKiemTra;
                                                    htemp.GiaBanHienTai = GiaBan;
                                                    htemp.GiaMuaHienTai = GiaBan * ChietKhauMua / 100;
                                                    htemp.TrangThai = true;
                                                    htemp.HanMucTonKho = HanMuc;
                                                    // A code is generated again here. This later code is
                                                    // the one inserted and the one recorded in the
                                                    // export row.
                                                    htemp.Ma = MakeBarCode();
                                                    Ma = htemp.Ma;

                                                    htemp.InsertToDB();
                                                }
                                        }
                                        else
                                        {
                                            // The item already exists, and the values from the
                                            // sheet overwrite its fields. TrangThai, the current
                                            // sale and purchase prices and the stock limit keep
                                            // their stored values.
                                            if (GiaBan >= 0)
                                            {
                                                htemp.Ma = Ma;
                                                htemp.NhomVatTuHangHoa = nvthhtemp;
                                                htemp.Ten = Ten;
                                                htemp.GiaBia = GiaBan;
                                                htemp.ChietKhauBanLe = ChietKhauBanLe;
                                                htemp.ChietKhauBan = ChietKhauBanBuon;
                                                htemp.ChietKhauMua = ChietKhauMua;
                                                htemp.HeSoInMaVach = HeSoInMaVach;
                                                htemp.DonViTinh = DonViTinh;
                                                htemp.NhaSanXuat = NhaSanXuat;
                                                htemp.NguonCungCap = NguonCungCap;
                                                htemp.HoatChat = HoatChat;
                                                htemp.HamLuong = HamLuong;
                                                htemp.DuongDung = DuongDung;
                                                htemp.HuongDanSuDung = HuongDanSuDung;
                                                htemp.GhiChu = GhiChu;
                                                htemp.ForOTC = ForOTCTemp;
                                                htemp.KhongHienKhiKiemTra = KhongHienKhiKiemTra;
                                                // HanMuc takes the stored limit, so the export row
                                                // shows the item's actual value instead of 0.
                                                HanMuc = htemp.HanMucTonKho;
                                                htemp.UpdateToDB();
                                            }
                                        }
                                        // The export row is added whether or not anything was
                                        // saved, so a row with a negative price is still listed.
                                        DataRow row = dsVatTuHangHoa.ForExportExcel.NewRow();
                                        row["Ma"] = Ma;
                                        row["Nhom"] = MaNhom;
                                        row["Ten"] = Ten;
                                        row["GiaBia"] = GiaBan;
                                        row["CKBanLe"] = ChietKhauBanLe;
                                        row["CKMua"] = ChietKhauMua;
                                        row["CKBanBuon"] = ChietKhauBanBuon;
                                        row["HeSoInMaVach"] = HeSoInMaVach;
                                        row["DonViTinh"] = DonViTinh;
                                        row["NhaSanXuat"] = NhaSanXuat;
                                        row["NguonCungCap"] = NguonCungCap;
                                        row["HoatChat"] = HoatChat;
                                        row["HamLuong"] = HamLuong;
                                        row["DuongDung"] = DuongDung;
                                        row["HuongDanSuDung"] = HuongDanSuDung;
                                        row["ForOTC"] = ForOTCTemp;
                                        row["KhongHienKhiKiemTra"] = KhongHienKhiKiemTra;
                                        row["GhiChu"] = GhiChu;
                                        row["HanMucTonKho"] = HanMuc;
                                        dsVatTuHangHoa.ForExportExcel.Rows.Add(row);
                                    }
                                    // Blank rows feed the stop question at the top of the loop. A
                                    // row with an unknown group and a non-empty name does not
                                    // count as blank, because it fails the name test.
                                    if (htemp == null && nvthhtemp == null && Ten == "")
                                    {
                                        sodongduocluu++;
                                    }
                                    // The progress text counts every processed row, including rows
                                    // that were skipped or only reported.
                                    FrmProgressBar.Status = "Đã xử lý " + field.ToString() + " thuốc";
                                    field++;
                                }
                                catch (Exception exc)
                                {
                                    // In this branch a row error is shown to the user and the
                                    // import goes on with the next row. The branch below does
                                    // the same.
                                    MessageBoxEx.Show(exc.Message, 5u);
                                }
                            }
                        }
                        else
                        {
                            // Same per-row logic as the branch above. It is used while at most 20
                            // blank rows have been counted, so no stop question is asked.
                            try
                            {
                                htemp = (Lists.VatTuHangHoa)DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", Ma);
                                nvthhtemp = DanhMucNhomVatTuHangHoa.Instance.GetByProperty("Ma", MaNhom) as NhomVatTuHangHoa;

                                if (nvthhtemp == null && Ten != "")
                                {
                                    MessageBoxEx.Show("Dòng: " + i.ToString() + "có Mã nhóm thuốc không đúng.", "Cảnh báo", 5u);
                                }
                                else
                                {
                                    if (htemp == null)
                                    {
                                        if (Ma != "")
                                        {
                                            if (GiaBan >= 0)
                                            {
                                                htemp = DanhMucVatTuHangHoa.Instance.NewDoiTuong();
                                                
                                                htemp.Ma = Ma;
                                                htemp.NhomVatTuHangHoa = nvthhtemp;
                                                htemp.Ten = Ten;
                                                htemp.GiaBia = GiaBan;
                                                htemp.ChietKhauBanLe = ChietKhauBanLe;
                                                htemp.ChietKhauBan = ChietKhauBanBuon;
                                                htemp.ChietKhauMua = ChietKhauMua;
                                                htemp.HeSoInMaVach = HeSoInMaVach;
                                                htemp.DonViTinh = DonViTinh;
                                                htemp.NhaSanXuat = NhaSanXuat;
                                                htemp.NguonCungCap = NguonCungCap;
                                                htemp.HoatChat = HoatChat;
                                                htemp.HamLuong = HamLuong;
                                                htemp.DuongDung = DuongDung;
                                                htemp.HuongDanSuDung = HuongDanSuDung;
                                                htemp.GhiChu = GhiChu;
                                                htemp.ForOTC = ForOTCTemp;
                                                htemp.KhongHienKhiKiemTra = KhongHienKhiKiemTra;
                                                htemp.HanMucTonKho = HanMuc;
                                                htemp.GiaBanHienTai = GiaBan;
                                                htemp.GiaMuaHienTai = GiaBan * ChietKhauMua / 100;
                                                htemp.TrangThai = true;
                                                htemp.InsertToDB();
                                            }
                                        }
                                        else
                                            if (Ma == "" && GiaBan >= 0 && Ten != "")
                                                {
                                                    htemp = DanhMucVatTuHangHoa.Instance.NewDoiTuong();
                                                    // In this branch the code is generated only once and
                                                    // copied into Ma for the export row.
                                                    htemp.Ma = MakeBarCode();
                                                    Ma = htemp.Ma;
                                                    htemp.NhomVatTuHangHoa = nvthhtemp;
                                                    htemp.Ten = Ten;
                                                    htemp.GiaBia = GiaBan;
                                                    htemp.ChietKhauBanLe = ChietKhauBanLe;
                                                    htemp.ChietKhauBan = ChietKhauBanBuon;
                                                    htemp.ChietKhauMua = ChietKhauMua;
                                                    htemp.HeSoInMaVach = HeSoInMaVach;
                                                    htemp.DonViTinh = DonViTinh;
                                                    htemp.NhaSanXuat = NhaSanXuat;
                                                    htemp.NguonCungCap = NguonCungCap;
                                                    htemp.HoatChat = HoatChat;
                                                    htemp.HamLuong = HamLuong;
                                                    htemp.DuongDung = DuongDung;
                                                    htemp.HuongDanSuDung = HuongDanSuDung;
                                                    htemp.GhiChu = GhiChu;
                                                    htemp.ForOTC = ForOTCTemp;
                                                    htemp.KhongHienKhiKiemTra = KhongHienKhiKiemTra;
                                                    htemp.HanMucTonKho = HanMuc;
                                                    htemp.GiaBanHienTai = GiaBan;
                                                    htemp.GiaMuaHienTai = GiaBan * ChietKhauMua / 100;
                                                    htemp.TrangThai = true;
                                                    htemp.InsertToDB();
                                                }
                                    }
                                    else
                                    {
                                        // Like the update above, a negative price leaves the
                                        // existing item unchanged, but it still gets an export
                                        // row.
                                        if (GiaBan >= 0)
                                        {
                                            htemp.Ma = Ma;
                                            htemp.NhomVatTuHangHoa = nvthhtemp;
                                            htemp.Ten = Ten;
                                            htemp.GiaBia = GiaBan;
                                            htemp.ChietKhauBanLe = ChietKhauBanLe;
                                            htemp.ChietKhauBan = ChietKhauBanBuon;
                                            htemp.ChietKhauMua = ChietKhauMua;
                                            htemp.HeSoInMaVach = HeSoInMaVach;
                                            htemp.DonViTinh = DonViTinh;
                                            htemp.NhaSanXuat = NhaSanXuat;
                                            htemp.NguonCungCap = NguonCungCap;
                                            htemp.HoatChat = HoatChat;
                                            htemp.HamLuong = HamLuong;
                                            htemp.DuongDung = DuongDung;
                                            htemp.HuongDanSuDung = HuongDanSuDung;
                                            htemp.GhiChu = GhiChu;
                                            htemp.ForOTC = ForOTCTemp;
                                            htemp.KhongHienKhiKiemTra = KhongHienKhiKiemTra;
                                            HanMuc = htemp.HanMucTonKho;

                                            htemp.UpdateToDB();
                                        }
                                    }

                                    DataRow row = dsVatTuHangHoa.ForExportExcel.NewRow();
                                    row["Ma"] = Ma;
                                    row["Nhom"] = MaNhom;
                                    row["Ten"] = Ten;
                                    row["GiaBia"] = GiaBan;
                                    row["CKBanLe"] = ChietKhauBanLe;
                                    row["CKMua"] = ChietKhauMua;
                                    row["CKBanBuon"] = ChietKhauBanBuon;
                                    row["HeSoInMaVach"] = HeSoInMaVach;
                                    row["DonViTinh"] = DonViTinh;
                                    row["NhaSanXuat"] = NhaSanXuat;
                                    row["NguonCungCap"] = NguonCungCap;
                                    row["HoatChat"] = HoatChat;
                                    row["HamLuong"] = HamLuong;
                                    row["DuongDung"] = DuongDung;
                                    row["HuongDanSuDung"] = HuongDanSuDung;
                                    row["GhiChu"] = GhiChu;
                                    row["ForOTC"] = ForOTCTemp;
                                    row["KhongHienKhiKiemTra"] = KhongHienKhiKiemTra;
                                    row["HanMucTonKho"] = HanMuc;
                                    dsVatTuHangHoa.ForExportExcel.Rows.Add(row);
                                }
                                if (htemp == null && nvthhtemp == null && Ten == "")
                                {
                                    sodongduocluu++;
                                }
                                FrmProgressBar.Status = "Đã xử lý " + field.ToString() + " thuốc";
                                field++;
                            }
                            catch (Exception exc)
                            {
                                MessageBoxEx.Show(exc.Message, 5u);
                            }
                        }
                    }
                    // Called once after the loop ends, including when the user chose to stop
                    // early.
                    FrmProgressBar.FinishShowProgress();

                    #region Hỏi xuất ra nếu có xuất
                    try
                    {
                        // Removes rows with an empty Ma before the offer. Rows added in this
                        // import are in the Added state, and Delete on such a row removes it from
                        // the collection at once. That is why i is not incremented after a delete:
                        // the next row moves into position i.
                        int i = 0; while (i < dsVatTuHangHoa.ForExportExcel.Rows.Count)
                        {
                            String ma;
                            ma = dsVatTuHangHoa.ForExportExcel.Rows[i]["Ma"].ToString();
                            if (ma == "")
                            { dsVatTuHangHoa.ForExportExcel.Rows[i].Delete(); }
                            else
                                i++;
                        }

                        // Export happens only on Yes. Either way, the buffer keeps its rows until
                        // the next import clears it.
                        if (MessageBox.Show("Bạn có muốn xuất lại ra file excel những thuốc vừa nhập không", "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            GeneralLibs.ExportToExcel.ExportDataToExcel(dsVatTuHangHoa.ForExportExcel);
                        }
                    }
                    catch (SqlException exc)
                    {
                        // SQL errors become a CustomException with a readable message. Other
                        // errors are rethrown as a CustomException or as a plain Exception
                        // carrying the message. All of them reach the outer catch, which shows and
                        // logs them.
                        throw new GeneralLibs.CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(exc));
                    }
                    catch (Exception exc)
                    {
                        if (exc is CustomException)
                            throw exc;

                        throw new Exception(exc.Message);
                    }
                    #endregion
                }
            }
            catch (Exception exc)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        /// <summary>
        /// Adds to ds a table named "Danh muc hang hoa" whose headers follow import columns 1 to
        /// 14, then the OTC flag and the note. Each column is typed for the value it holds. If the
        /// DataSet already has a table with that name, Tables.Add throws, and the error is shown
        /// and logged.
        /// </summary>
        private void PreparingTableForExportExcel(ref DataSet ds)
        {
            try
            {
                DataTable Temp = new DataTable();
                Temp.TableName = "Danh muc hang hoa";
                Temp.Columns.Add("Mã", typeof(string));
                Temp.Columns.Add("Mã nhóm", typeof(string));
                Temp.Columns.Add("Tên", typeof(string));
                Temp.Columns.Add("Giá bán lẻ", typeof(decimal));
                Temp.Columns.Add("CK bán lẻ (tự nhập)", typeof(int));
                Temp.Columns.Add("CK mua (tự nhập)", typeof(int));
                Temp.Columns.Add("CK bán buôn (tự nhập)", typeof(int));
                Temp.Columns.Add("Hệ số mã vạch", typeof(int));
                Temp.Columns.Add("Đơn vị tính", typeof(string));
                Temp.Columns.Add("Nhà sản xuất", typeof(string));
                Temp.Columns.Add("Nguồn cung cấp", typeof(string));
                Temp.Columns.Add("Hoạt chất", typeof(string));
                Temp.Columns.Add("Hàm lượng", typeof(string));
                Temp.Columns.Add("Đường dùng", typeof(string));
                Temp.Columns.Add("Thuốc OTC", typeof(string));
                Temp.Columns.Add("Ghi chú", typeof(string));
                ds.Tables.Add(Temp);
            }
            catch (Exception exc)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        /// <summary>
        /// Opens the grid's print preview of the rows currently shown. Any failure is shown and
        /// logged instead of being propagated.
        /// </summary>
        protected void ExportFromExcelTheoFormat()
        {
            try
            {
                gridDSDoiTuong.ShowPrintPreview();
            }
            catch (Exception exc)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(exc);
            }

                
        }
        /// <summary>
        /// Sends the base form's export command to the same print preview, so the command and the
        /// Ctrl+Shift+Alt+E shortcut behave alike.
        /// </summary>
        protected override void ExportToExcelForDsDoiTuong()
        {
            ExportFromExcelTheoFormat();
        }

        private void FrmDanhMucVatTuHangHoa_Load(object sender, EventArgs e)
        {
            try
            {
                // Skips setup inside the designer, where changing the buttons would trigger
                // LoadData and query the catalogue.
                if (this.DesignMode)
                    return;
                
                // rbtUse is set last. Checking it raises its CheckedChanged, which runs LoadData,
                // so the form opens on items in use. The first two assignments change something
                // only if those buttons start out checked.
                rbtNotUse.Checked = false;
                rbtShowAll.Checked = false;
                rbtUse.Checked = true;
            }
            catch (Exception exc)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        /// <summary>
        /// All three buttons have identical handlers: any change reloads with the current
        /// selection. Switching options raises CheckedChanged on both the old button and the new
        /// one, so LoadData can run twice for one click.
        /// </summary>
        private void rbtShowAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                LoadData();
            }
            catch (Exception exc)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        private void rbtUse_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                LoadData();
            }
            catch (Exception exc)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        private void rbtNotUse_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                LoadData();
            }
            catch (Exception exc)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(exc);
            }
        }        

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Unsubscribing with a new delegate still removes the handler, because delegates
            // compare by target and method. Without this, the singleton would keep a reference to
            // the form and call LoadData on a disposed grid.
            if (disposing)
                DanhMucVatTuHangHoa.Instance.Change -= new DanhMucDoiTuong.ChangeHandler(Instance_Change);
            // components is null unless the designer created one, hence the extra check.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer code. It creates the three status radio buttons and the dataset, and wires each
        /// CheckedChanged and the form's Load event to the handlers above. SetChildIndex with 0
        /// brings the buttons to the front, so controls of the base form do not cover them.
        /// </summary>
        private void InitializeComponent()
        {
            this.rbtUse = new System.Windows.Forms.RadioButton();
            this.rbtNotUse = new System.Windows.Forms.RadioButton();
            this.rbtShowAll = new System.Windows.Forms.RadioButton();
            this.dsVatTuHangHoa = new ListForms.VatTuHangHoa.DsVatTuHangHoa();
            ((System.ComponentModel.ISupportInitialize)(this.dsVatTuHangHoa)).BeginInit();
            this.SuspendLayout();
            // 
            // rbtUse
            // 
            this.rbtUse.AutoSize = true;
            this.rbtUse.Location = new System.Drawing.Point(716, 3);
            this.rbtUse.Name = "rbtUse";
            this.rbtUse.Size = new System.Drawing.Size(108, 17);
            this.rbtUse.TabIndex = 23;
            this.rbtUse.TabStop = true;
            this.rbtUse.Text = "Thuốc đang dùng";
            this.rbtUse.UseVisualStyleBackColor = true;
            this.rbtUse.CheckedChanged += new System.EventHandler(this.rbtUse_CheckedChanged);
            // 
            // rbtNotUse
            // 
            this.rbtNotUse.AutoSize = true;
            this.rbtNotUse.Location = new System.Drawing.Point(826, 3);
            this.rbtNotUse.Name = "rbtNotUse";
            this.rbtNotUse.Size = new System.Drawing.Size(113, 17);
            this.rbtNotUse.TabIndex = 23;
            this.rbtNotUse.TabStop = true;
            this.rbtNotUse.Text = "Thuốc không dùng";
            this.rbtNotUse.UseVisualStyleBackColor = true;
            this.rbtNotUse.CheckedChanged += new System.EventHandler(this.rbtNotUse_CheckedChanged);
            // 
            // rbtShowAll
            // 
            this.rbtShowAll.AutoSize = true;
            this.rbtShowAll.Location = new System.Drawing.Point(649, 3);
            this.rbtShowAll.Name = "rbtShowAll";
            this.rbtShowAll.Size = new System.Drawing.Size(63, 17);
            this.rbtShowAll.TabIndex = 24;
            this.rbtShowAll.TabStop = true;
            this.rbtShowAll.Text = "Hiện tất";
            this.rbtShowAll.UseVisualStyleBackColor = true;
            this.rbtShowAll.CheckedChanged += new System.EventHandler(this.rbtShowAll_CheckedChanged);
            // 
            // dsVatTuHangHoa
            // 
            this.dsVatTuHangHoa.DataSetName = "DsVatTuHangHoa";
            this.dsVatTuHangHoa.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // FrmDanhMucVatTuHangHoa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(935, 530);
            this.Controls.Add(this.rbtShowAll);
            this.Controls.Add(this.rbtUse);
            this.Controls.Add(this.rbtNotUse);
            this.Name = "FrmDanhMucVatTuHangHoa";
            this.Text = "Danh sách thuốc";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmDanhMucVatTuHangHoa_Load);
            this.Controls.SetChildIndex(this.rbtNotUse, 0);
            this.Controls.SetChildIndex(this.rbtUse, 0);
            this.Controls.SetChildIndex(this.rbtShowAll, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dsVatTuHangHoa)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
