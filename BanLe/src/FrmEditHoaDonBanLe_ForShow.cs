/*
 * Customer-facing retail sale screen: it shows the sale's item lines and four totals, but never
 * computes them, because another screen pushes them in through the static TranferData methods.
 * InitializeComponent assigns the controls to static fields, so an instance must be built before
 * any data is pushed. On Load the form moves itself to a non-primary monitor if there is one. It
 * then attaches catalogue lookups so each row's item ID shows as a name and a unit, and applies
 * large fonts, money formats and read-only settings. The grid cannot be edited or given new rows,
 * so what the customer sees is exactly what was last pushed.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using GeneralLibs;

using Lists;
using BasicForms;

using System.Collections.Generic;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;

using DevExpress.XtraEditors;
using DevExpress.Utils;


namespace BanLe
{
    /// <summary>
    /// Derives from FrmBase and uses its static FormatTextEdit and FormatNumberInGridView helpers
    /// for all number display.
    /// </summary>
    public class FrmEditHoaDonBanLe_ForShow : FrmBase
    {

        #region Class's Members Declaration ^_^
        SqlConnection con;
        SqlCommand cmd;
        public delegate void OnRequestAddNew();
        delegate void ReloadVatTuHangHoaCallBack(FrmProgressBar form);

        public event OnRequestAddNew RequestAddNew;

        private bool _AllowSave = true;
        private bool _AllowShowMessageXuatHangAm = true;
        private DataRow _DetectedHangTonAm = null;
        private KhuyenMai.ChuongTrinhKhuyenMai _ActiveChuongTrinhKhuyenMai = null;

        private DateTime _TimeReloadLatest = default(DateTime);

        protected decimal _SoLuongOld = 0;
        protected decimal _TongSoLuong = 0;


        /// <summary>
        /// A field initializer, so the store lookup for Config.StoreID runs on every construction,
        /// before the constructor body and InitializeComponent.
        /// </summary>
        Store _Store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Class's Default Constructor/Destructor ^_^

        public FrmEditHoaDonBanLe_ForShow()
        {
            // Builds the controls and rebinds every static control field to this instance's
            // controls.
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Local' Subroutines for UI/Database Manipulation ^_^

        GeneralLibs.EditState _EditState;

        /// <summary>
        /// Trạng thái kiểm tra cho phép sửa, thêm, hay xóa dòng chi tiết
        /// </summary>
        public GeneralLibs.EditState EditState
        {
            get { return _EditState; }
            set { _EditState = value; }
        }

        #endregion

        /// <summary>
        /// These controls are static, so every instance of this form shares one set; creating a
        /// second instance rebinds the fields to its controls and TranferData then writes only to
        /// the latest one. TranferData also needs InitializeComponent to have run at least once, or
        /// the fields are null.
        /// </summary>
        public static Label lblTienThua;
        public static Label lblKhachDua;
        public static Label label12;
        public static Label lblQuyDoi;
        public static DevExpress.XtraGrid.Views.Grid.GridView gridViewKhoanMuc;
        public static DevExpress.XtraGrid.Columns.GridColumn colTen;
        public static DevExpress.XtraGrid.Columns.GridColumn colDonViTinh;
        public static DevExpress.XtraGrid.Columns.GridColumn colSoLuong;
        public static DevExpress.XtraGrid.Columns.GridColumn colDonGia;
        public static DevExpress.XtraGrid.Columns.GridColumn colThanhTien;
        public static DevExpress.XtraGrid.GridControl gridControlKhoanMuc;
        public static TextEdit txtTongDauHang;
        public static TextEdit txtSoTienKhachDua;
        public static TextEdit txtTongSoTien;
        public static TextEdit txtSoTienTraLai;





        /// <summary>
        /// Positional contract: value must hold at least four items in this order: item count,
        /// amount due, cash tendered, change. Fewer items throw ArgumentOutOfRangeException
        /// partway, leaving the earlier boxes already updated. The grid source is swapped first, so
        /// it changes even when the totals throw.
        /// </summary>
        public static void TranferData(List<Object> value, DataTable dtSource)
        {
            // The table is read through its columns VatTuHangHoa1ID (shown twice, as name and
            // unit, through the lookups), Value1 quantity, Value6 unit price and Value7 line
            // total. A table without one of these leaves that column blank.
            gridControlKhoanMuc.DataSource = dtSource;
            // The index is increased after each read, so items 0 to 3 land in the four boxes in
            // the documented order. Any items past the fourth are ignored.
            int i = 0;
            txtTongDauHang.EditValue = value[i++];
            txtTongSoTien.EditValue = value[i++];
            txtSoTienKhachDua.EditValue = value[i++];        
            txtSoTienTraLai.EditValue = value[i++];           
        }

        /// <summary>
        /// Same four-item order as the overload above, but the grid keeps its current DataSource;
        /// use this when only the totals change.
        /// </summary>
        public static void TranferData(List<Object> value)
        {
            // Example: a list holding 3, 150000, 200000 and 50000 shows 3 items, 150000 due,
            // 200000 tendered and 50000 change, and leaves the grid rows as they were.
            int i = 0;
            txtTongDauHang.EditValue = value[i++];
            txtTongSoTien.EditValue = value[i++];         
            txtSoTienKhachDua.EditValue = value[i++];  
            txtSoTienTraLai.EditValue = value[i++];                 
        }
        #region Local' Event Handling Method ^_^

        private void ShowSecondaryMonitor()
        {
            try
            {
                // Screen.PrimaryScreen is treated as primary; with one monitor the fallback is
                // that same screen, so the form still opens, centred there.
                Screen primaryDisplay = Screen.PrimaryScreen;
                var secondaryDisplay = Screen.AllScreens.FirstOrDefault(s => !s.Primary) ?? primaryDisplay;

                // Centres on the chosen screen using its full Bounds size but its WorkingArea
                // origin. Example: a 1920 wide screen at Left 1920 and a 784 wide form gives 1920
                // + 960 - 392 = 2488.
                this.Left = secondaryDisplay.WorkingArea.Left + (int)secondaryDisplay.Bounds.Size.Width / 2 - this.Size.Width / 2;
                // Same rule vertically: WorkingArea.Top plus half the Bounds height, minus half
                // the form's height.
                this.Top = secondaryDisplay.WorkingArea.Top + (int)secondaryDisplay.Bounds.Size.Height / 2 - this.Size.Height / 2;
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Wired to Load in InitializeComponent. It runs once per instance and works on the static
        /// controls, which by then belong to this instance.
        /// </summary>
        void FrmEditHoaDonBanLe_ForShow_Load(object sender, EventArgs e)
        {


            // The designer raises Load too; the static grid and catalogue are not ready there.
            if (DesignMode) return;
            #region Try Catch Area ^_^
            // Placed before the try so it always runs; its own empty catch means a positioning
            // failure never stops the grid setup below.
            ShowSecondaryMonitor();
            try
            {
                #region Tạo Lookupedit trong gridView
                // Third argument is the lookup column's width. The dropdown shows only the Ten
                // column.
                LookUpColumnInfo columnInfoTen = new LookUpColumnInfo("Ten", "Tên", 20);
                RepositoryItemLookUpEdit repositoryItemTen = new RepositoryItemLookUpEdit();
                repositoryItemTen.Columns.Add(columnInfoTen);
                // Both lookups keep ID as the value and read from the same item catalogue, so the
                // name and unit columns each turn the one VatTuHangHoa1ID field into different
                // text.
                repositoryItemTen.ValueMember = "ID";
                repositoryItemTen.DisplayMember = "Ten";
                repositoryItemTen.DataSource = DanhMucVatTuHangHoa.Instance.DataTable;

                // repositoryItemMa is built but never given to a column, so no code item column
                // shows.
                LookUpColumnInfo columnInfoMa = new LookUpColumnInfo("Ma", "Mã", 20);
                RepositoryItemLookUpEdit repositoryItemMa = new RepositoryItemLookUpEdit();
                repositoryItemMa.Columns.Add(columnInfoMa);
                repositoryItemMa.ValueMember = "ID";
                repositoryItemMa.DisplayMember = "Ma";
                repositoryItemMa.DataSource = DanhMucVatTuHangHoa.Instance.DataTable;

                LookUpColumnInfo columnInfoDonViTinh = new LookUpColumnInfo("DonViTinh", "Đơn vị tính", 20);
                RepositoryItemLookUpEdit repositoryItemDonViTinh = new RepositoryItemLookUpEdit();
                repositoryItemDonViTinh.Columns.Add(columnInfoDonViTinh);
                repositoryItemDonViTinh.ValueMember = "ID";
                repositoryItemDonViTinh.DisplayMember = "DonViTinh";
                repositoryItemDonViTinh.DataSource = DanhMucVatTuHangHoa.Instance.DataTable;

                // Only these two columns get lookups. Without them, both would show the raw
                // VatTuHangHoa1ID value instead of text.
                colTen.ColumnEdit = repositoryItemTen;
                colDonViTinh.ColumnEdit = repositoryItemDonViTinh;

                // Read-only again after the designer already set some; the customer screen must
                // never accept input, even if focused.
                txtTongDauHang.Properties.ReadOnly = true;
                txtTongSoTien.Properties.ReadOnly = true;         
                txtSoTienKhachDua.Properties.ReadOnly = true;
                txtSoTienTraLai.Properties.ReadOnly = true;                   
    

                #endregion
                // Bold 13pt Arial for header and rows so the list reads from a distance.
                int gridSize = 13;
                gridViewKhoanMuc.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", gridSize, System.Drawing.FontStyle.Bold);
                gridViewKhoanMuc.Appearance.Row.Font = new System.Drawing.Font("Arial", gridSize, System.Drawing.FontStyle.Bold);
                // SetNumberDisplayFormat calls this again, so the grid gets the same FrmBase
                // number format twice.
                FrmBase.FormatNumberInGridView(gridViewKhoanMuc);
                // Any exception this rethrows is caught below, shown and logged. The form still
                // opens, with whatever settings were already applied.
                SetNumberDisplayFormat();

            }
            catch (Exception Ex)
            {
                // Covers lookup setup, fonts and formatting alike. One failure skips every step
                // after it in the try.
                FrmExceptionNotifier.ShowAndLog(Ex);
            }
            finally
            {

            }
            #endregion

        }

        void _GridDataSouce_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            try
            {
                
            }
            catch (Exception Ex)
            {
                FrmExceptionNotifier.ShowAndLog(Ex);
            }

        }
        #endregion
        #region Other's Subroutine ^_^
        /// <summary>
        /// Applies money format to the four boxes and number format to the grid, locks three boxes
        /// and hides the new-row line. It does not handle its own errors: it rethrows them in the
        /// shapes the catch blocks below give.
        /// </summary>
        protected void SetNumberDisplayFormat()
        {
            try
            {
                FrmBase.FormatTextEdit(txtTongDauHang, TextFormatType.Money);
                FrmBase.FormatTextEdit(txtSoTienKhachDua, TextFormatType.Money);
                FrmBase.FormatTextEdit(txtSoTienTraLai, TextFormatType.Money);
                FrmBase.FormatTextEdit(txtTongSoTien, TextFormatType.Money);
                
                FrmBase.FormatNumberInGridView(gridViewKhoanMuc);

                // txtSoTienKhachDua is not in this list; the Load handler sets it read-only before
                // calling this method.
                txtTongDauHang.Properties.ReadOnly = true;
                txtTongSoTien.Properties.ReadOnly = true;             
                txtSoTienTraLai.Properties.ReadOnly = true;                   
      
                // No new-row line is shown; rows come only from the pushed DataTable.
                gridViewKhoanMuc.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
            }
            catch (SqlException ex)
            {
                // A SQL error is turned into a CustomException carrying the text from
                // GetSqlExceptionMessage.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                // A CustomException is rethrown as is so its message stays intact; any other
                // exception is wrapped, keeping only the message.
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }

        }


        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates each control and stores it in the static fields, then hooks the Load handler.
        /// Each construction replaces the shared set. The totals boxes and labels are anchored
        /// Bottom and Right, so they stay in the lower right corner on resize. The grid is anchored
        /// on all four sides, so it stretches to fill the rest of the form.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditHoaDonBanLe_ForShow));
            txtSoTienTraLai = new DevExpress.XtraEditors.TextEdit();
            lblTienThua = new System.Windows.Forms.Label();
            txtSoTienKhachDua = new DevExpress.XtraEditors.TextEdit();
            lblKhachDua = new System.Windows.Forms.Label();
            txtTongDauHang = new DevExpress.XtraEditors.TextEdit();
            label12 = new System.Windows.Forms.Label();
            txtTongSoTien = new DevExpress.XtraEditors.TextEdit();
            lblQuyDoi = new System.Windows.Forms.Label();
            gridControlKhoanMuc = new DevExpress.XtraGrid.GridControl();
            gridViewKhoanMuc = new DevExpress.XtraGrid.Views.Grid.GridView();
            colTen = new DevExpress.XtraGrid.Columns.GridColumn();
            colDonViTinh = new DevExpress.XtraGrid.Columns.GridColumn();
            colSoLuong = new DevExpress.XtraGrid.Columns.GridColumn();
            colDonGia = new DevExpress.XtraGrid.Columns.GridColumn();
            colThanhTien = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(txtSoTienTraLai.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtSoTienKhachDua.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtTongDauHang.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtTongSoTien.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridControlKhoanMuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridViewKhoanMuc)).BeginInit();
            this.SuspendLayout();
            // 
            // txtSoTienTraLai
            // 
            txtSoTienTraLai.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            txtSoTienTraLai.Location = new System.Drawing.Point(571, 515);
            txtSoTienTraLai.Name = "txtSoTienTraLai";
            txtSoTienTraLai.Properties.Appearance.BackColor = System.Drawing.Color.SkyBlue;
            txtSoTienTraLai.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtSoTienTraLai.Properties.Appearance.Options.UseBackColor = true;
            txtSoTienTraLai.Properties.Appearance.Options.UseFont = true;
            txtSoTienTraLai.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtSoTienTraLai.Size = new System.Drawing.Size(201, 36);
            txtSoTienTraLai.TabIndex = 2108;
            // 
            // lblTienThua
            // 
            lblTienThua.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            lblTienThua.AutoSize = true;
            lblTienThua.Font = new System.Drawing.Font("Tahoma", 14F);
            lblTienThua.Location = new System.Drawing.Point(421, 523);
            lblTienThua.Name = "lblTienThua";
            lblTienThua.Size = new System.Drawing.Size(91, 23);
            lblTienThua.TabIndex = 2110;
            lblTienThua.Text = "Tiền thừa";
            // 
            // txtSoTienKhachDua
            // 
            txtSoTienKhachDua.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            txtSoTienKhachDua.Location = new System.Drawing.Point(571, 473);
            txtSoTienKhachDua.Name = "txtSoTienKhachDua";
            txtSoTienKhachDua.Properties.Appearance.BackColor = System.Drawing.Color.AliceBlue;
            txtSoTienKhachDua.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtSoTienKhachDua.Properties.Appearance.Options.UseBackColor = true;
            txtSoTienKhachDua.Properties.Appearance.Options.UseFont = true;
            txtSoTienKhachDua.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtSoTienKhachDua.Size = new System.Drawing.Size(201, 36);
            txtSoTienKhachDua.TabIndex = 2107;
            // 
            // lblKhachDua
            // 
            lblKhachDua.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            lblKhachDua.AutoSize = true;
            lblKhachDua.Font = new System.Drawing.Font("Tahoma", 14F);
            lblKhachDua.Location = new System.Drawing.Point(421, 479);
            lblKhachDua.Name = "lblKhachDua";
            lblKhachDua.Size = new System.Drawing.Size(141, 23);
            lblKhachDua.TabIndex = 2109;
            lblKhachDua.Text = "Khách đưa (F6)";
            // 
            // txtTongDauHang
            // 
            txtTongDauHang.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            txtTongDauHang.Location = new System.Drawing.Point(158, 471);
            txtTongDauHang.Name = "txtTongDauHang";
            txtTongDauHang.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtTongDauHang.Properties.Appearance.Options.UseFont = true;
            txtTongDauHang.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtTongDauHang.Properties.ReadOnly = true;
            txtTongDauHang.Size = new System.Drawing.Size(201, 36);
            txtTongDauHang.TabIndex = 2105;
            // 
            // label12
            // 
            label12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            label12.AutoSize = true;
            label12.Font = new System.Drawing.Font("Tahoma", 14F);
            label12.Location = new System.Drawing.Point(8, 479);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(122, 23);
            label12.TabIndex = 2106;
            label12.Text = "Số đầu thuốc";
            // 
            // txtTongSoTien
            // 
            txtTongSoTien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            txtTongSoTien.Location = new System.Drawing.Point(158, 513);
            txtTongSoTien.Name = "txtTongSoTien";
            txtTongSoTien.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtTongSoTien.Properties.Appearance.Options.UseFont = true;
            txtTongSoTien.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtTongSoTien.Properties.ReadOnly = true;
            txtTongSoTien.Size = new System.Drawing.Size(201, 36);
            txtTongSoTien.TabIndex = 2103;
            // 
            // lblQuyDoi
            // 
            lblQuyDoi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            lblQuyDoi.AutoSize = true;
            lblQuyDoi.Font = new System.Drawing.Font("Tahoma", 14F);
            lblQuyDoi.Location = new System.Drawing.Point(8, 521);
            lblQuyDoi.Name = "lblQuyDoi";
            lblQuyDoi.Size = new System.Drawing.Size(144, 23);
            lblQuyDoi.TabIndex = 2104;
            lblQuyDoi.Text = "Tiền thanh toán";
            // 
            // gridControlKhoanMuc
            // 
            gridControlKhoanMuc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            gridControlKhoanMuc.Location = new System.Drawing.Point(12, 12);
            gridControlKhoanMuc.MainView = gridViewKhoanMuc;
            gridControlKhoanMuc.Name = "gridControlKhoanMuc";
            gridControlKhoanMuc.Size = new System.Drawing.Size(760, 455);
            gridControlKhoanMuc.TabIndex = 2111;
            gridControlKhoanMuc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            gridViewKhoanMuc});
            // 
            // gridViewKhoanMuc
            // 
            gridViewKhoanMuc.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            colTen,
            colDonViTinh,
            colSoLuong,
            colDonGia,
            colThanhTien});
            gridViewKhoanMuc.GridControl = gridControlKhoanMuc;
            gridViewKhoanMuc.GroupPanelText = "Kéo và thả cột vào đây để nhóm theo cột";
            gridViewKhoanMuc.Name = "gridViewKhoanMuc";
            gridViewKhoanMuc.OptionsBehavior.Editable = false;
            gridViewKhoanMuc.OptionsCustomization.AllowGroup = false;
            gridViewKhoanMuc.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridViewKhoanMuc.OptionsView.ShowGroupPanel = false;
            gridViewKhoanMuc.OptionsView.ShowIndicator = false;
            // 
            // colTen
            // 
            colTen.Caption = "Thuốc";
            colTen.FieldName = "VatTuHangHoa1ID";
            colTen.Name = "colTen";
            colTen.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            colTen.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "TenHangHoa", "{0:### ### ### ###}")});
            colTen.Visible = true;
            colTen.VisibleIndex = 0;
            colTen.Width = 256;
            // 
            // colDonViTinh
            // 
            colDonViTinh.Caption = "Đơn vị tính";
            colDonViTinh.FieldName = "VatTuHangHoa1ID";
            colDonViTinh.Name = "colDonViTinh";
            colDonViTinh.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            colDonViTinh.Visible = true;
            colDonViTinh.VisibleIndex = 1;
            colDonViTinh.Width = 122;
            // 
            // colSoLuong
            // 
            colSoLuong.Caption = "Số lượng";
            colSoLuong.DisplayFormat.FormatString = "{0:### ### ### ###}";
            colSoLuong.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colSoLuong.FieldName = "Value1";
            colSoLuong.Name = "colSoLuong";
            colSoLuong.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            colSoLuong.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            colSoLuong.Visible = true;
            colSoLuong.VisibleIndex = 2;
            colSoLuong.Width = 109;
            // 
            // colDonGia
            // 
            colDonGia.Caption = "Đơn giá";
            colDonGia.DisplayFormat.FormatString = "{0:### ### ### ###}";
            colDonGia.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colDonGia.FieldName = "Value6";
            colDonGia.Name = "colDonGia";
            colDonGia.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            colDonGia.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            colDonGia.Visible = true;
            colDonGia.VisibleIndex = 3;
            colDonGia.Width = 127;
            // 
            // colThanhTien
            // 
            colThanhTien.Caption = "Thành tiền";
            colThanhTien.DisplayFormat.FormatString = "{0:### ### ### ###}";
            colThanhTien.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colThanhTien.FieldName = "Value7";
            colThanhTien.Name = "colThanhTien";
            colThanhTien.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            colThanhTien.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "ThanhTienGiaBia", "{0:### ### ### ###}")});
            colThanhTien.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            colThanhTien.Visible = true;
            colThanhTien.VisibleIndex = 4;
            colThanhTien.Width = 144;
            // 
            // FrmEditHoaDonBanLe_ForShow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(gridControlKhoanMuc);
            this.Controls.Add(txtSoTienTraLai);
            this.Controls.Add(lblTienThua);
            this.Controls.Add(txtSoTienKhachDua);
            this.Controls.Add(lblKhachDua);
            this.Controls.Add(txtTongDauHang);
            this.Controls.Add(label12);
            this.Controls.Add(txtTongSoTien);
            this.Controls.Add(lblQuyDoi);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$Icon")));
            this.Name = "FrmEditHoaDonBanLe_ForShow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Mẫu bán lẻ dành cho khách hàng";
            this.Load += new System.EventHandler(this.FrmEditHoaDonBanLe_ForShow_Load);
            ((System.ComponentModel.ISupportInitialize)(txtSoTienTraLai.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtSoTienKhachDua.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtTongDauHang.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtTongSoTien.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridControlKhoanMuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridViewKhoanMuc)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
