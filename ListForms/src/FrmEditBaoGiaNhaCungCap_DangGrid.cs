/*
 * Edits a supplier price quote: a header record (validity dates, description, creation time) and a
 * grid of detail rows, each pairing an item and a supplier with a price, held in
 * _DsBaoGia.A0_ChiTietBaoGia. The constructors fix _BaoGiaID and the starting _EditState. Load
 * fills the header fields, reads the detail rows into the grid, wires the lookup popups and takes
 * a snapshot in _DtSourceOriginal. Save runs CheckFullInfo and then SetProperties, which writes
 * the header and every changed detail row in one SQL transaction and logs edits through
 * NhatKySuDung. ImportFromExcel adds or overwrites grid rows from a spreadsheet, and SetEditState
 * switches controls between editing and read-only.
 */
#region

using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Drawing;
using System.Windows.Forms;
using BasicForms;
using CustomSecurity;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using GeneralLibs;
using Lists;
using DataColumn = System.Data.DataColumn;

#endregion

namespace ListForms
{
    /// <summary>
    /// The form works in three states: CreatingNew, Modifying and Saved. Save, Edit and
    /// SetEditState move it between them, and the state decides which controls are editable and
    /// whether detail changes are logged.
    /// </summary>
    public class FrmEditBaoGiaNhaCungCap_DangGrid : FrmEditBaoGia
    {
        private Container components = null;
        private BindingSource tonKhoBindingSource;
        private DateEdit ngayBatDau;
        private DateEdit ngayKetthuc;
        private Label label2;
        private Label label3;
        private Label label5;
        private TextEdit txtDienGiai;
        private DividerPanel.Divider divider1;
        private BindingSource vatTuHangHoaBindingSource;
        /// <summary>
        /// Key of the header being edited. For a new quote it is generated in the constructor
        /// before anything is saved, so the detail query, imported rows and inserted details all
        /// use it from the start.
        /// </summary>
        private Guid _BaoGiaID = Guid.Empty;
        private Panel panel1;
        private Label label1;
        private DateEdit ngayTao;
        protected SimpleButton btnXemBaoCao;
        /// <summary>
        /// Set only when the end-date popup closes and cleared after the next value change. This
        /// means only a date picked from the popup is moved to the end of its day; a typed value is
        /// left as it is.
        /// </summary>
        private bool _ShowPopupDatetime = false;
        public CustomControls.CustomGridBaoGia customGridKhoanMuc;
        private TextEdit txtTimTenHang;
        protected SimpleButton btnTimTenHang;
        /// <summary>
        /// Detail rows as last loaded or saved. SetProperties looks up a row here by ID to write
        /// the previous item, supplier and price into the change log.
        /// </summary>
        private DataTable _DtSourceOriginal = new DataTable();


        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the form's own controls and moves the inherited buttons. It hooks the end-date
        /// popup events, the print-preview and search buttons, the grid's row-delete event and the
        /// Load handler. The BeginInit/EndInit and Suspend/ResumeLayout pairs bracket the property
        /// settings so each control applies them in one step.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditBaoGiaNhaCungCap_DangGrid));
            tonKhoBindingSource = new System.Windows.Forms.BindingSource();
            ngayBatDau = new DevExpress.XtraEditors.DateEdit();
            ngayKetthuc = new DevExpress.XtraEditors.DateEdit();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            txtDienGiai = new DevExpress.XtraEditors.TextEdit();
            divider1 = new DividerPanel.Divider();
            vatTuHangHoaBindingSource = new System.Windows.Forms.BindingSource();
            panel1 = new System.Windows.Forms.Panel();
            label1 = new System.Windows.Forms.Label();
            ngayTao = new DevExpress.XtraEditors.DateEdit();
            btnXemBaoCao = new DevExpress.XtraEditors.SimpleButton();
            customGridKhoanMuc = new CustomControls.CustomGridBaoGia();
            txtTimTenHang = new DevExpress.XtraEditors.TextEdit();
            btnTimTenHang = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)_DsBaoGia).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tonKhoBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ngayBatDau.Properties.VistaTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ngayBatDau.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ngayKetthuc.Properties.VistaTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ngayKetthuc.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtDienGiai.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)vatTuHangHoaBindingSource).BeginInit();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ngayTao.Properties.VistaTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ngayTao.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtTimTenHang.Properties)).BeginInit();
            SuspendLayout();
            // 
            // divBottom
            // 
            divBottom.Location = new System.Drawing.Point(9, 506);
            divBottom.Size = new System.Drawing.Size(797, 15);
            // 
            // lblTitle
            // 
            lblTitle.Appearance.BackColor = System.Drawing.Color.Transparent;
            lblTitle.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTitle.Appearance.ForeColor = System.Drawing.Color.Red;
            lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            lblTitle.Size = new System.Drawing.Size(820, 22);
            lblTitle.Text = "BÁO GIÁ TỪ NHÀ CUNG CẤP";
            // 
            // btnSave
            // 
            btnSave.Location = new System.Drawing.Point(676, 527);
            toolTipShortCut.SetToolTip(btnSave, "Phím tắt: F5");
            // 
            // btnClose
            // 
            btnClose.Location = new System.Drawing.Point(745, 527);
            // 
            // btnPrint
            // 
            btnPrint.Location = new System.Drawing.Point(9, 527);
            toolTipShortCut.SetToolTip(btnPrint, "Phím tắt:  Ctrl + P");
            // 
            // btnExportToExcel
            // 
            btnExportToExcel.Location = new System.Drawing.Point(234, 527);
            btnExportToExcel.Size = new System.Drawing.Size(103, 23);
            btnExportToExcel.Visible = true;
            // 
            // btnReadFromExcelFile
            // 
            btnReadFromExcelFile.Location = new System.Drawing.Point(10, 527);
            btnReadFromExcelFile.Size = new System.Drawing.Size(129, 23);
            // 
            // btnEdit
            // 
            btnEdit.Location = new System.Drawing.Point(607, 527);
            toolTipShortCut.SetToolTip(btnEdit, "Phím tắt F4");
            // 
            // tonKhoBindingSource
            // 
            tonKhoBindingSource.DataMember = "TonKho";
            // 
            // ngayBatDau
            // 
            ngayBatDau.EditValue = null;
            ngayBatDau.EnterMoveNextControl = true;
            ngayBatDau.Location = new System.Drawing.Point(329, 40);
            ngayBatDau.Name = "ngayBatDau";
            ngayBatDau.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            ngayBatDau.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            ngayBatDau.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            ngayBatDau.Size = new System.Drawing.Size(168, 20);
            ngayBatDau.TabIndex = 151;
            // 
            // ngayKetthuc
            // 
            ngayKetthuc.EditValue = null;
            ngayKetthuc.EnterMoveNextControl = true;
            ngayKetthuc.Location = new System.Drawing.Point(610, 40);
            ngayKetthuc.Name = "ngayKetthuc";
            ngayKetthuc.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            ngayKetthuc.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            ngayKetthuc.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            ngayKetthuc.Size = new System.Drawing.Size(140, 20);
            ngayKetthuc.TabIndex = 152;
            ngayKetthuc.QueryCloseUp += new System.ComponentModel.CancelEventHandler(ngayKetthuc_QueryCloseUp);
            ngayKetthuc.EditValueChanged += new System.EventHandler(ngayKetthuc_EditValueChanged);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(251, 43);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(72, 13);
            label2.TabIndex = 153;
            label2.Text = "Ngày bắt đầu";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(515, 43);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(74, 13);
            label3.TabIndex = 154;
            label3.Text = "Ngày kết thúc";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(8, 16);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(47, 13);
            label5.TabIndex = 156;
            label5.Text = "Diễn giải";
            // 
            // txtDienGiai
            // 
            txtDienGiai.EnterMoveNextControl = true;
            txtDienGiai.Location = new System.Drawing.Point(77, 14);
            txtDienGiai.Name = "txtDienGiai";
            txtDienGiai.Size = new System.Drawing.Size(673, 20);
            txtDienGiai.TabIndex = 158;
            // 
            // divider1
            // 
            divider1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            divider1.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            divider1.DisplayText = "Chi tiết báo giá";
            divider1.Location = new System.Drawing.Point(10, 101);
            divider1.Name = "divider1";
            divider1.Size = new System.Drawing.Size(798, 19);
            divider1.TabIndex = 160;
            divider1.TextColour = System.Drawing.SystemColors.Highlight;
            divider1.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            divider1.TextSide = System.Windows.Forms.DockStyle.Left;
            // 
            // panel1
            // 
            panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            panel1.Controls.Add(label1);
            panel1.Controls.Add(ngayTao);
            panel1.Controls.Add(txtDienGiai);
            panel1.Controls.Add(label5);
            panel1.Controls.Add(label3);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(ngayBatDau);
            panel1.Controls.Add(ngayKetthuc);
            panel1.Location = new System.Drawing.Point(14, 28);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(794, 70);
            panel1.TabIndex = 2008;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(8, 43);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(51, 13);
            label1.TabIndex = 160;
            label1.Text = "Ngày tạo";
            // 
            // ngayTao
            // 
            ngayTao.EditValue = null;
            ngayTao.EnterMoveNextControl = true;
            ngayTao.Location = new System.Drawing.Point(77, 40);
            ngayTao.Name = "ngayTao";
            ngayTao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            ngayTao.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            ngayTao.Properties.ReadOnly = true;
            ngayTao.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            ngayTao.Size = new System.Drawing.Size(161, 20);
            ngayTao.TabIndex = 159;
            // 
            // btnXemBaoCao
            // 
            btnXemBaoCao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            btnXemBaoCao.Location = new System.Drawing.Point(145, 527);
            btnXemBaoCao.Name = "btnXemBaoCao";
            btnXemBaoCao.Size = new System.Drawing.Size(79, 23);
            btnXemBaoCao.TabIndex = 2033;
            btnXemBaoCao.TabStop = false;
            btnXemBaoCao.Text = "Xem và In";
            toolTipShortCut.SetToolTip(btnXemBaoCao, "Phím tắt:  Ctrl + P");
            btnXemBaoCao.Click += new System.EventHandler(btnXemBaoCao_Click);
            // 
            // customGridKhoanMuc
            // 
            customGridKhoanMuc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            customGridKhoanMuc.DataSource = null;
            customGridKhoanMuc.HtDataForGrid = ((System.Collections.Hashtable)(resources.GetObject("customGridKhoanMuc.HtDataForGrid")));
            customGridKhoanMuc.Location = new System.Drawing.Point(14, 156);
            customGridKhoanMuc.Name = "customGridKhoanMuc";
            customGridKhoanMuc.PopupHeight = 207;
            customGridKhoanMuc.PopupWidth = 337;
            customGridKhoanMuc.ShowFooter = false;
            customGridKhoanMuc.Size = new System.Drawing.Size(794, 344);
            customGridKhoanMuc.TabIndex = 2111;
            customGridKhoanMuc.XoaKhoanMuc += new CustomControls.CustomGridBaoGia.OnXoaKhoanMucHandler(customGridKhoanMuc_XoaKhoanMuc);
            // 
            // txtTimTenHang
            // 
            txtTimTenHang.EnterMoveNextControl = true;
            txtTimTenHang.Location = new System.Drawing.Point(14, 130);
            txtTimTenHang.Name = "txtTimTenHang";
            txtTimTenHang.Size = new System.Drawing.Size(238, 20);
            txtTimTenHang.TabIndex = 158;
            txtTimTenHang.EditValueChanged += new System.EventHandler(txtTimTenHang_EditValueChanged);
            // 
            // btnTimTenHang
            // 
            btnTimTenHang.Location = new System.Drawing.Point(258, 127);
            btnTimTenHang.Name = "btnTimTenHang";
            btnTimTenHang.Size = new System.Drawing.Size(79, 23);
            btnTimTenHang.TabIndex = 2033;
            btnTimTenHang.TabStop = false;
            btnTimTenHang.Text = "Tìm tên hàng";
            btnTimTenHang.Click += new System.EventHandler(btnTimTenHang_Click);
            // 
            // FrmEditBaoGiaNhaCungCap_DangGrid
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(820, 562);
            Controls.Add(customGridKhoanMuc);
            Controls.Add(txtTimTenHang);
            Controls.Add(btnTimTenHang);
            Controls.Add(btnXemBaoCao);
            Controls.Add(panel1);
            Controls.Add(divider1);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Name = "FrmEditBaoGiaNhaCungCap_DangGrid";
            Text = "Thông tin báo giá từ nhà cung cấp";
            Load += new System.EventHandler(FrmEditBaoGia_Load);
            Controls.SetChildIndex(divider1, 0);
            Controls.SetChildIndex(panel1, 0);
            Controls.SetChildIndex(btnXemBaoCao, 0);
            Controls.SetChildIndex(btnTimTenHang, 0);
            Controls.SetChildIndex(btnEdit, 0);
            Controls.SetChildIndex(btnSave, 0);
            Controls.SetChildIndex(divBottom, 0);
            Controls.SetChildIndex(lblTitle, 0);
            Controls.SetChildIndex(btnClose, 0);
            Controls.SetChildIndex(btnPrint, 0);
            Controls.SetChildIndex(btnExportToExcel, 0);
            Controls.SetChildIndex(txtTimTenHang, 0);
            Controls.SetChildIndex(btnReadFromExcelFile, 0);
            Controls.SetChildIndex(customGridKhoanMuc, 0);
            ((System.ComponentModel.ISupportInitialize)_DsBaoGia).EndInit();
            ((System.ComponentModel.ISupportInitialize)tonKhoBindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)ngayBatDau.Properties.VistaTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)ngayBatDau.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)ngayKetthuc.Properties.VistaTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)ngayKetthuc.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtDienGiai.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)vatTuHangHoaBindingSource).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)ngayTao.Properties.VistaTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)ngayTao.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtTimTenHang.Properties)).EndInit();
            ResumeLayout(false);

        }

        /// <summary>
        /// Opens an existing header straight in the Modifying state, or starts a new one. If
        /// GetByID finds nothing for a non-empty ID, _BaoGia is null and Load shows a warning
        /// instead of filling the fields.
        /// </summary>
        public FrmEditBaoGiaNhaCungCap_DangGrid(Guid baoGiaID)
        {
            InitializeComponent();

            if (baoGiaID != Guid.Empty)
            {
                _BaoGiaID = baoGiaID;
                _BaoGia = DanhMucBaoGia.Instance.GetByID(_BaoGiaID);
                _EditState = EditState.Modifying;
            }
            else
            {
                // A new quote gets a sequential ID at once. The detail query in Load then matches
                // no rows and starts with an empty grid.
                _BaoGiaID = CustomGuid.NewSequentialId();
                _EditState = EditState.CreatingNew;
            }
        }

        /// <summary>
        /// Opening from an object starts in the read-only Saved state; the user must press Edit
        /// before changing anything. A null argument starts a new quote, as the other constructor
        /// does for an empty ID.
        /// </summary>
        public FrmEditBaoGiaNhaCungCap_DangGrid(BaoGia BaoGia)
        {
            InitializeComponent();

            if (BaoGia != null)
            {
                _BaoGia = BaoGia;
                if (BaoGia != null) _BaoGiaID = BaoGia.ID;

                _EditState = EditState.Saved;
            }
            else
            {
                _BaoGiaID = CustomGuid.NewSequentialId();
                _EditState = EditState.CreatingNew;
            }
        }


        /// <summary>
        /// Order matters here. The header fields come first, then the detail rows, then the
        /// snapshot, grid layout and lookups. Next, AcceptChanges and SetEditState run, and the
        /// ColumnChanged handler is attached last. Any failure is shown and logged rather than
        /// closing the form.
        /// </summary>
        private void FrmEditBaoGia_Load(object sender, EventArgs e)
        {
            // Stops the designer from reaching the database when it renders the form.
            if (DesignMode) return;

            try
            {
                FrmProgressBar.StartShowProgress();

                SqlConnection con = new SqlConnection(LocalSettings.ConnectString);
                try
                {
                    con.Open();
                    SqlCommand cmd = con.CreateCommand();

                    int index = 0;

                    int total = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().Count;

                    #region --- load form ---

                    // Fields are filled from the database for a stored quote, in the detail view
                    // or opened for editing; Add starts with empty validity dates.
                    if ((_BaoGiaID != Guid.Empty) && (_EditState == EditState.Saved || _EditState == EditState.Modifying))
                    {
                        // Reads the header again from the catalog instead of using _BaoGia. A date
                        // left null in the record keeps its editor unchanged.
                        BaoGia bg = DanhMucBaoGia.Instance.GetByID(_BaoGiaID);
                        if (bg != null)
                        {
                            if (bg.NgayTao.HasValue)
                                ngayTao.DateTime = bg.NgayTao.Value;
                            if (bg.NgayBatDau.HasValue)
                                ngayBatDau.DateTime = bg.NgayBatDau.Value;
                            if (bg.NgayKetThuc.HasValue)
                                ngayKetthuc.DateTime = bg.NgayKetThuc.Value;

                            txtDienGiai.EditValue = bg.DienGiai;
                        }
                        else
                        {
                            FrmWarning.Show("Sự cố", "Có sự cố khi Load báo giá");
                        }
                    }
                    else
                    {
                        // A new quote takes the current time as its creation time. Its validity
                        // dates start empty, so CheckFullInfo will not let it be saved until both
                        // are entered.
                        ngayTao.DateTime = DateTime.Now;
                        ngayBatDau.EditValue = null;
                        ngayKetthuc.EditValue = null;
                        txtDienGiai.EditValue = "";
                    }

                    #endregion

                    // Joins each detail row to its item so the grid can show the item's Ma,
                    // DonViTinh and Ten next to the stored IDs and price.
                    String sql =
                        String.Format(
                            "SELECT A.*, B.Ma, B.DonViTinh, B.Ten FROM A0_ChiTietBaoGiaNhaCungCap A INNER JOIN VatTuHangHoa B ON A.VatTuHanghoaID = B.ID WHERE BaoGiaID = '{0}'",
                            _BaoGiaID);
                    DataTable dt = CommonLib.GetDataBySql(sql);
                    // Clearing before the merge leaves the table holding only this header's rows.
                    // When the query returns null, the grid starts empty.
                    _DsBaoGia.A0_ChiTietBaoGia.Clear();
                    if (dt != null) _DsBaoGia.A0_ChiTietBaoGia.Merge(dt);

                    // The grid is bound to the typed table itself, so edits made in the grid land
                    // in the rows that SetProperties later walks.
                    customGridKhoanMuc.DataSource = _DsBaoGia.A0_ChiTietBaoGia;
                    try
                    {
                        // Clone copies only the schema. The next two steps empty the snapshot and
                        // fill it with the current rows; OverwriteChanges loads them with equal
                        // current and original values.
                        _DtSourceOriginal = _DsBaoGia.A0_ChiTietBaoGia.Clone();
                    }
                    catch (System.Exception ex)
                    {
                    }

                    _DtSourceOriginal.Clear();
                    _DsBaoGia.A0_ChiTietBaoGia.CopyToDataTable(_DtSourceOriginal, LoadOption.OverwriteChanges);

                    // Applies the column captions and visibility for this quote type to the grid.
                    customGridKhoanMuc.FormatColumns(GiaoDienChungTuBaoGia.GetGiaoDienBaoGiaNhaCungCap());

                    CustomControls.DataForGridClinic dtd = null;

                    dtd = new CustomControls.DataForGridClinic();
                    customGridKhoanMuc.PopupHeight = 200;
                    customGridKhoanMuc.PopupWidth = 500;

                    dtd = new CustomControls.DataForGridClinic();
                    // Lookup for the VatTuHanghoaID column: the popup lists items in use by code
                    // and name, shows the name in the cell and stores the item ID. HtDataForGrid
                    // is keyed by the column it serves.
                    dtd.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                    dtd.AddVisibleColumn("Ma", "Mã", 100, 1);
                    dtd.AddVisibleColumn("Ten", "Tên", 320, 2);
                    dtd.DisplayColumn = "Ten";
                    dtd.ValueColumn = "ID";
                    // Hashtable.Add throws if the key is already present, so this wiring must run
                    // only once for each grid.
                    customGridKhoanMuc.HtDataForGrid.Add("VatTuHanghoaID", dtd);

                    dtd = new CustomControls.DataForGridClinic();
                    customGridKhoanMuc.PopupHeight = 200;
                    customGridKhoanMuc.PopupWidth = 500;

                    dtd = new CustomControls.DataForGridClinic();
                    // Supplier lookup for the DoiTuongNghiepVuID column. It follows the same
                    // pattern, showing the supplier name and storing its ID.
                    dtd.DataSource = DanhMucDoiTuongNghiepVu.GetDanhMucNhaCungCap().DataView;
                    dtd.AddVisibleColumn("Ma", "Mã", 100, 1);
                    dtd.AddVisibleColumn("Ten", "Tên", 320, 2);
                    dtd.DisplayColumn = "Ten";
                    dtd.ValueColumn = "ID";
                    customGridKhoanMuc.HtDataForGrid.Add("DoiTuongNghiepVuID", dtd);

                    // Marks every loaded row Unchanged. SetProperties skips Unchanged rows, so
                    // only rows edited or imported after this point are written.
                    _DsBaoGia.A0_ChiTietBaoGia.AcceptChanges();
                    _DsBaoGia.A0_BaoGia.AcceptChanges();

                    // Applies the state chosen by the constructor to the buttons and editors.
                    SetEditState(_EditState);
                    FrmBase.FormatNumberInGridView(customGridKhoanMuc.gridViewKhoanMuc);

                    // Attached after loading and AcceptChanges, so the handler reacts only to
                    // later edits and not to the rows just read.
                    _DsBaoGia.A0_ChiTietBaoGia.ColumnChanged += new DataColumnChangeEventHandler(A0_ChiTietBaoGia_ColumnChanged);

                }
                catch (System.Exception ex)
                {
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
                finally
                {
                    con.Close();
                }
                FrmProgressBar.FinishShowProgress();
            }
            catch (System.Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Fills the display columns of a row when one of its IDs changes. For example, picking an
        /// item in the lookup stores its ID, and the handler then copies that item's DonViTinh, Ma
        /// and Ten into the row before anything is saved. The columns it writes have other
        /// captions, so writing them does not match either case again.
        /// </summary>
        private void A0_ChiTietBaoGia_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            try
            {
                DataRow rowchiTietBaoGia = e.Row;

                // Matches on the column's Caption, not its ColumnName; other columns fall through
                // untouched.
                switch (e.Column.Caption)
                {
                    case "VatTuHanghoaID":
                        {
                            Lists.VatTuHangHoa vt = DanhMucVatTuHangHoa.Instance.GetByID((CommonLib.ConvertToGuid(rowchiTietBaoGia["VatTuHanghoaID"])));
                            if (vt != null)
                            {
                                rowchiTietBaoGia["DonViTinh"] = vt.DonViTinh;
                                rowchiTietBaoGia["Ma"] = vt.Ma;
                                rowchiTietBaoGia["Ten"] = vt.Ten;
                            }
                        }
                        break;
                    // A supplier pick writes the supplier's Ma into TenHangKH, as the Excel import
                    // does. The save and log code reads that column as the supplier.
                    case "DoiTuongNghiepVuID":
                        {
                            DoiTuongNghiepVu dtnv = DanhMucDoiTuongNghiepVu.Instance.GetByID((CommonLib.ConvertToGuid(rowchiTietBaoGia["DoiTuongNghiepVuID"])));
                            if (dtnv != null)
                                rowchiTietBaoGia["TenHangKH"] = dtnv.Ma;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }



        /// <summary>
        /// Throws a CustomException of type LackOfInputInfo instead of returning false. Save relies
        /// on the exception to skip SetProperties.
        /// </summary>
        protected override bool CheckFullInfo()
        {
            try
            {
                // An empty Text means no date was chosen, since DateTime on an empty editor would
                // still give a value.
                if (ngayBatDau.Text == "")
                    throw new CustomException("Chưa nhập ngày bắt đầu báo giá", ExceptionType.LackOfInputInfo);
                if (ngayKetthuc.Text == "")
                    throw new CustomException("Chưa nhập ngày kết thúc báo giá", ExceptionType.LackOfInputInfo);

                // Only a start later than the end is rejected. For example, a start of 14:00 and
                // an end of 09:00 on the same day fails, while equal times pass.
                if (ngayBatDau.DateTime > ngayKetthuc.DateTime)
                    throw new CustomException("Ngày giờ bắt đầu báo giá phải sau ngày giờ kết thúc",
                                              ExceptionType.LackOfInputInfo);
            }
            catch (SqlException e)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(e));
            }
            catch (Exception e)
            {
                // Passes a CustomException on unchanged and turns any other exception into a plain
                // Exception carrying only its message.
                throw e is CustomException ? e : new Exception(e.Message);
            }

            return true;
        }

        /// <summary>
        /// Everything written here shares one connection and one transaction through cmd. The
        /// header and all changed details are committed together at the end, and any exception
        /// rolls all of them back before it is rethrown to Save.
        /// </summary>
        protected override void SetProperties()
        {
            SqlConnection con = new SqlConnection(LocalSettings.ConnectString);
            SqlTransaction transaction = null;

            FrmProgressBar.StartShowProgress();
            try
            {
                con.Open();
                transaction = con.BeginTransaction();
                SqlCommand cmd = con.CreateCommand();
                cmd.Transaction = transaction;

                #region thong tin bao gia

                // An existing header is updated and a missing one is inserted. NgayTao is written
                // only on insert, so later saves keep the original creation time.
                BaoGia bg = DanhMucBaoGia.Instance.GetByID(_BaoGiaID); ;
                if (bg != null)
                {
                    bg.ID = _BaoGiaID;
                    bg.NgayBatDau = ngayBatDau.DateTime;
                    bg.NgayKetThuc = ngayKetthuc.DateTime;
                    bg.DienGiai = (string)txtDienGiai.EditValue;
                    bg.LoaiBaoGia = 1;
                    bg.UpdateToDB(cmd);
                }
                else
                {
                    bg = DanhMucBaoGia.Instance.NewDoiTuong();
                    bg.ID = _BaoGiaID;
                    bg.NgayBatDau = ngayBatDau.DateTime;
                    bg.NgayKetThuc = ngayKetthuc.DateTime;
                    bg.DienGiai = (string)txtDienGiai.EditValue;
                    bg.LoaiBaoGia = 1;
                    bg.NgayTao = ngayTao.DateTime;
                    bg.InsertToDB(cmd);
                }
                DanhMucDoiTuong.ReloadAllDanhMuc();

                #endregion

                #region chi tiết bao gia

                // Shows progress while the detail rows are processed below.
                FrmProgressBar.Status = String.Format("Đang xử lý lưu chi tiết báo giá");

                int index = 0;
                // Grid row -> ID of the detail inserted for it, given to the row once every row is written.
                Hashtable idChiTietMoi = new Hashtable();

                // Rows are written one by one. The IDs of newly inserted rows are collected and
                // assigned only after the whole loop.
                foreach (DataRow row in this._DsBaoGia.A0_ChiTietBaoGia.Rows)
                {
                    // Only changed rows that hold a decimal price are written; a row whose Gia is
                    // empty (DBNull) is skipped.
                    if (((row["Gia"]) is decimal) && (row.RowState != DataRowState.Unchanged))
                    {
                        // Whether the row's ID is already a stored detail decides between insert
                        // and update. Rows added in the grid or by import carry no stored ID and
                        // take the insert path.
                        ChiTietBaoGiaNhaCungCap ctbg = Lists.DanhMucChiTietBaoGiaNhaCungCap.Instance.GetByID(CommonLib.ConvertToGuid(row["ID"]));
                        if (ctbg == null)
                        {
                            // A new row is inserted only with a positive price; one left at zero
                            // or below is not written.
                            if (CommonLib.ConvertToDecimal(row["Gia"]) > 0)
                            {
                                ChiTietBaoGiaNhaCungCap chiTietBaoGia = Lists.DanhMucChiTietBaoGiaNhaCungCap.Instance.NewDoiTuong();
                                chiTietBaoGia.BaoGiaID = _BaoGiaID;
                                chiTietBaoGia.VatTuHanghoaID = (CommonLib.ConvertToGuid(row["VatTuHangHoaID"]));
                                chiTietBaoGia.DoiTuongNghiepVuID = (CommonLib.ConvertToGuid(row["DoiTuongNghiepVuID"]));
                                chiTietBaoGia.MaHangKH = (CommonLib.ConvertToString(row["MaHangKH"]));
                                chiTietBaoGia.TenHangKH = (CommonLib.ConvertToString(row["TenHangKH"]));
                                chiTietBaoGia.Gia = CommonLib.ConvertToDecimal(row["Gia"]);
                                chiTietBaoGia.InsertToDB(cmd);
                                idChiTietMoi[row] = chiTietBaoGia.ID;

                                try
                                {
                                    // Detail additions are logged only when editing an existing
                                    // quote. A new quote gets a single creation entry from Save
                                    // instead.
                                    if (_EditState == EditState.Modifying)
                                    {
                                        String txtSuDung =
                                            String.Format("thêm chi tiết Báo giá nhà cung cấp tạo ngày: {0}, hàng: {1}, NCC: {2}, giá: {3}",
                                                          CommonLib.DateTimeVNGioPhutToString(ngayTao.DateTime),
                                                          chiTietBaoGia.MaHangKH,
                                                          chiTietBaoGia.TenHangKH,
                                                          chiTietBaoGia.Gia
                                                );
                                        String ghiChu = "";
                                        NhatKySuDung.Insert2DB(cmd, txtSuDung, ghiChu);
                                    }
                                }
                                catch (System.Exception ex)
                                { }
                            }
                        }
                        else if (ctbg != null)
                        {
                            ChiTietBaoGiaNhaCungCap chiTietBaoGia = ctbg;
                            DataRow oldRow = null;

                            try
                            {
                                // When the snapshot has no row with this ID, indexing the empty
                                // result throws. The catch leaves oldRow null, and the log text is
                                // then just "sửa" without the old values.
                                oldRow = _DtSourceOriginal.Select(String.Format("ID = '{0}'", chiTietBaoGia.ID))[0];
                            }
                            catch (Exception ex)
                            {
                            }

                            String txtSuDung = "sửa";
                            if (oldRow != null)
                            {
                                txtSuDung += String.Format(" chi tiết Báo giá nhà cung cấp tạo ngày: {0}, hàng: {1}, NCC: {2}, giá: {3}",
                                                            CommonLib.DateTimeVNGioPhutToString(ngayTao.DateTime),
                                                            CommonLib.ConvertToString(oldRow["MaHangKH"]),
                                                            CommonLib.ConvertToString(oldRow["TenHangKH"]),
                                                            CommonLib.ConvertToDecimal(oldRow["Gia"])
                                            );
                            }

                            // Setting the price of a stored detail to zero deletes it from the
                            // database. For example, a price changed from 120000 to 0 is deleted,
                            // while a change to 95000 goes to the update branch and logs the old
                            // and new values. The grid row itself stays in the table.
                            if (CommonLib.ConvertToDecimal(row["Gia"]) == 0)
                            {
                                try
                                {
                                    if (_EditState == EditState.Modifying)
                                    {
                                        String ghiChu =
                                            String.Format(
                                                "chi tiết Báo giá nhà cung cấp: hàng: {0}, NCC: {1}, giá: {2}",
                                                CommonLib.ConvertToString(row["MaHangKH"]),
                                                CommonLib.ConvertToString(row["TenHangKH"]),
                                                CommonLib.ConvertToDecimal(row["Gia"])
                                                );

                                        NhatKySuDung.Insert2DB(cmd, "Xóa", ghiChu);
                                    }
                                }
                                catch (System.Exception ex)
                                { }

                                DanhMucChiTietBaoGiaNhaCungCap.Instance.DeleteChiTietBaoGiaNhaCungCapFromDB(cmd, row);
                            }
                            else
                            {
                                // Log failures are swallowed so they cannot abort the save or roll
                                // back the transaction.
                                try
                                {
                                    if (_EditState == EditState.Modifying)
                                    {
                                        String ghiChu =
                                            String.Format("thành hàng: {0}, NCC: {1}, giá: {2}",
                                                                      CommonLib.ConvertToString(row["MaHangKH"]),
                                                                      CommonLib.ConvertToString(row["TenHangKH"]),
                                                                      CommonLib.ConvertToDecimal(row["Gia"]));

                                        NhatKySuDung.Insert2DB(cmd, txtSuDung, ghiChu);
                                    }
                                }
                                catch (System.Exception ex)
                                { }

                                // Every editable field is copied back from the row before
                                // UpdateToDB, not only the ones that changed.
                                chiTietBaoGia.BaoGiaID = _BaoGiaID;
                                chiTietBaoGia.VatTuHanghoaID = (CommonLib.ConvertToGuid(row["VatTuHangHoaID"]));
                                chiTietBaoGia.DoiTuongNghiepVuID = (CommonLib.ConvertToGuid(row["DoiTuongNghiepVuID"]));
                                chiTietBaoGia.MaHangKH = (CommonLib.ConvertToString(row["MaHangKH"]));
                                chiTietBaoGia.TenHangKH = (CommonLib.ConvertToString(row["TenHangKH"]));
                                chiTietBaoGia.Gia = CommonLib.ConvertToDecimal(row["Gia"]);
                                chiTietBaoGia.UpdateToDB(cmd);
                            }
                        }
                        // Counts only the rows written against all rows in the table. For example,
                        // with 3 edited rows out of 40, the status ends at 3/40.
                        FrmProgressBar.Status = String.Format("Đã xử lý {0}/{1} mặt hàng", ++index, _DsBaoGia.A0_ChiTietBaoGia.Rows.Count);
                    }
                }

                // A new row takes its detail's ID, so a later save finds and updates that detail.
                foreach (DictionaryEntry moi in idChiTietMoi) ((DataRow)moi.Key)["ID"] = moi.Value;
                // Accepting changes marks every row Unchanged, so the next save writes only rows
                // edited after this one.
                _DsBaoGia.A0_ChiTietBaoGia.AcceptChanges();
                transaction.Commit();

                try
                {
                    // Rebuilds the snapshot after the commit, so the next save logs the values as
                    // they were just saved.
                    _DtSourceOriginal = _DsBaoGia.A0_ChiTietBaoGia.Clone();
                }
                catch (System.Exception ex)
                {
                }
                _DtSourceOriginal.Clear();
                _DsBaoGia.A0_ChiTietBaoGia.CopyToDataTable(_DtSourceOriginal, LoadOption.OverwriteChanges);

                #endregion
            }
            catch (SqlException e)
            {
                // The transaction is null when the connection failed to open. In that case there
                // is nothing to roll back, and the error is still rethrown.
                if (transaction != null)
                    transaction.Rollback();
                throw new CustomException(CustomException.GetSqlExceptionMessage(e));
            }
            catch (Exception e)
            {
                if (transaction != null)
                    transaction.Rollback();
                throw e is CustomException ? e : new Exception(e.Message);
            }
            finally
            {
                con.Close();
                FrmProgressBar.FinishShowProgress();
            }

        }

        /// <summary>
        /// Editing needs the quote-edit right. A stored header whose end time has passed cannot be
        /// edited. A header not found in the catalog, or one with no end date, can be edited,
        /// because the lifted &lt; comparison is false when NgayKetThuc is null.
        /// </summary>
        protected override bool AllowEdit()
        {
            if (!UserList.CheckQuyenChinhBaoGia())
                return false;

            BaoGia bg = DanhMucBaoGia.Instance.GetByID(_BaoGiaID);
            try
            {
                if ((bg != null) && bg.NgayKetThuc < DateTime.Now)
                    return false;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The base class applies its own settings first, and the switch then overrides them for
        /// this form. Whatever the state, the name search stays usable, so even a read-only quote
        /// can be filtered.
        /// </summary>
        protected override void SetEditState(EditState editState)
        {
            try
            {
                _EditState = editState;
                base.SetEditState(editState);

                switch (editState)
                {
                    case EditState.CreatingNew:
                    case EditState.Modifying:
                        // Save is enabled only for users holding the Edit right on
                        // "FrmEditBaoGia", the same right Save checks again before writing.
                        btnSave.Enabled = CustomSecurity.User.CurUser.CheckPrivilege("FrmEditBaoGia", CustomSecurity.Right.Edit);
                        btnPrint.Enabled = false;
                        btnEdit.Enabled = false;
                        btnExportToExcel.Enabled = false;
                        btnReadFromExcelFile.Enabled = true;
                        ngayBatDau.Properties.ReadOnly = false;
                        ngayKetthuc.Properties.ReadOnly = false;
                        ngayTao.Properties.ReadOnly = true;
                        txtDienGiai.Properties.ReadOnly = false;
                        break;
                    case EditState.Saved:
                        btnSave.Enabled = false;
                        btnPrint.Enabled = true;
                        btnEdit.Enabled = true;
                        btnExportToExcel.Enabled = true;
                        btnReadFromExcelFile.Enabled = false;
                        ngayBatDau.Properties.ReadOnly = true;
                        ngayKetthuc.Properties.ReadOnly = true;
                        ngayTao.Properties.ReadOnly = true;
                        txtDienGiai.Properties.ReadOnly = true;
                        break;
                }
                txtTimTenHang.Enabled = btnTimTenHang.Enabled = true;
                txtTimTenHang.Properties.ReadOnly = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi thời lấy thời điểm khóa sổ.\n" + ex.Message);
            }
        }

        private DataTable PreparingTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Mã hàng", typeof(String));
            dt.Columns.Add("Chiết khấu khuyến mại", typeof(decimal));
            dt.Columns.Add("Giá bán khuyến mại", typeof(decimal));
            return dt;
        }

        /// <summary>
        /// Reads a spreadsheet into a table. Each row takes an item code and name from Column2 and
        /// Column3, a unit price from Column6 and a supplier code from Column7. Accepted rows are
        /// merged into the grid but not saved; they become changed rows for the next Save. Rejected
        /// rows can be exported with a reason attached. A sheet with fewer than six columns
        /// produces no change.
        /// </summary>
        protected override void ImportFromExcel()
        {
            if (!UserList.CheckQuyenChinhBaoGia())
                return;

            Hashtable ht = new Hashtable();
            try
            {
                FrmProgressBar.StartShowProgress("Đang đọc dữ liệu từ file excel");
                DataTable dt = GeneralLibs.ImportFromExcel.ImportExcelToDataTable();

                if ((dt == null) || dt.Rows.Count <= 0)
                {
                    MessageBox.Show("Không có dữ liệu nào trong file excel");
                    return;
                }

                if (dt.Columns.Count < 6)
                {
                }
                else
                {
                    FrmProgressBar.StartShowProgress();

                    // The reason column is added before Clone, so the table of rejected rows has
                    // it too.
                    dt.Columns.Add("LyDoKhongDocDuoc", typeof(String));
                    DataTable dtLeft = dt.Clone();

                    int count = 0;
                    for (int index = 0; index < dt.Rows.Count; ++index)
                    {
                        try
                        {
                            Lists.VatTuHangHoa vt = null;
                            DoiTuongNghiepVu dtnv = null;
                            String so = CommonLib.ConvertToString(dt.Rows[index]["Column2"].ToString().Trim());
                            String ten = CommonLib.ConvertToString(dt.Rows[index]["Column3"].ToString().Trim());
                            Decimal DonGia = CommonLib.ConvertToDecimal(dt.Rows[index]["Column6"].ToString().Trim());
                            String maNCC = CommonLib.ConvertToString(dt.Rows[index]["Column7"].ToString().Trim());

                            try
                            {
                                // Lookup failures are swallowed and leave the value null, so the
                                // row is reported as rejected instead of stopping the import.
                                vt = DanhMucVatTuHangHoa.GetByMaOrTenHangKH(so, ten);
                            }
                            catch (Exception ex)
                            {
                            }

                            try
                            {
                                dtnv = DanhMucDoiTuongNghiepVu.Instance.GetByMaORTen(maNCC);
                            }
                            catch (Exception ex)
                            {
                            }

                            // A row is accepted only if it has a known item, a known partner
                            // flagged as a supplier, and a price above zero.
                            if ((vt != null) && (dtnv != null) && CommonLib.ConvertToBool(dtnv.LaNhaCungCap) && DonGia > 0)
                            {
                                // Finds a grid row for the same header, item and supplier. If none
                                // exists, a new row is added; it carries no ID here, and
                                // SetProperties assigns one after inserting it. If exactly one
                                // exists, it is overwritten. If several match, none is changed,
                                // though the row is still counted.
                                DataRow[] rows = _DsBaoGia.A0_ChiTietBaoGia.Select(String.Format("BaoGiaID = '{0}' AND VatTuHangHoaID = '{1}' AND DoiTuongNghiepVuID = '{2}'",
                                            this._BaoGiaID, vt.ID, dtnv.ID));
                                if (rows.Length == 0)
                                {
                                    DataRow row = _DsBaoGia.A0_ChiTietBaoGia.NewRow();
                                    row["BaoGiaID"] = _BaoGiaID; ;
                                    row["MaHangKH"] = vt.Ma;
                                    row["TenHangKH"] = dtnv.Ma;
                                    row["VatTuHangHoaID"] = vt.ID;
                                    row["DoiTuongNghiepVuID"] = dtnv.ID;
                                    row["Gia"] = DonGia;
                                    _DsBaoGia.A0_ChiTietBaoGia.Rows.Add(row);
                                }
                                else if (rows.Length == 1)
                                {
                                    rows[0]["BaoGiaID"] = _BaoGiaID; ;
                                    rows[0]["MaHangKH"] = vt.Ma;
                                    rows[0]["TenHangKH"] = dtnv.Ma;
                                    rows[0]["VatTuHangHoaID"] = vt.ID;
                                    rows[0]["DoiTuongNghiepVuID"] = dtnv.ID;
                                    rows[0]["Gia"] = DonGia;
                                }

                                ++count;
                                FrmProgressBar.Status = "Đã xử lý được : " + count + " hàng.";
                            }
                            else
                            {
                                // Rows whose code, name and supplier code are all empty are
                                // skipped without a reason. The price is not part of this check.
                                if (!((so == "") && (ten == "") && (maNCC == "")))
                                { // bỏ qua các hàng trống
                                    // The reasons add up. For example, a row with a known item, a
                                    // partner that is not a supplier and a price of 0 gets both
                                    // the not-a-supplier and the price reasons.
                                    if (vt == null)
                                    {
                                        dt.Rows[index]["LyDoKhongDocDuoc"] += "Không tìm thấy hàng hóa; ";
                                    }
                                    if (dtnv == null)
                                    {
                                        dt.Rows[index]["LyDoKhongDocDuoc"] += "Không tìm thấy đối tác; ";
                                    }
                                    if ((dtnv != null) && !CommonLib.ConvertToBool(dtnv.LaNhaCungCap))
                                    {
                                        dt.Rows[index]["LyDoKhongDocDuoc"] += "Đối tác này không phải Nhà cung cấp; ";
                                    }
                                    if (DonGia <= 0)
                                    {
                                        dt.Rows[index]["LyDoKhongDocDuoc"] += "Hàng hóa có giá <= 0; ";
                                    }
                                    dtLeft.ImportRow(dt.Rows[index]);
                                }
                            }
                        }
                        catch (System.Exception ex)
                        {
                            // An error on any row ends the whole import. The outer catch shows it,
                            // and rows already merged into the grid stay there.
                            throw ex is CustomException ? ex : new Exception(ex.Message);
                        }
                    }

                    if (dtLeft.Rows.Count > 0)
                    {
                        if (MessageBox.Show("Xuất ra file excel những hàng không nhập thành công?", "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            ExportToExcel.ExportDataToExcel(dtLeft, "Những hàng không đọc thành công");
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // Runs even after the early return for an empty file, so the progress window
                // always closes.
                FrmProgressBar.FinishShowProgress();
            }
        }

        protected override void Print()
        {
        }

        /// <summary>
        /// Opens a print preview of the grid view as it is currently filtered and formatted.
        /// </summary>
        private void btnXemBaoCao_Click(object sender, EventArgs e)
        {
            customGridKhoanMuc.gridViewKhoanMuc.ShowPrintPreview();
        }

        /// <summary>
        /// Fires only when the popup closes, which marks the next value change as a pick from the
        /// popup.
        /// </summary>
        private void ngayKetthuc_QueryCloseUp(object sender, CancelEventArgs e)
        {
            _ShowPopupDatetime = true;
        }

        private void ngayKetthuc_EditValueChanged(object sender, EventArgs e)
        {
            // Moves a popup pick to the end of that day, as CommonLib.DateTimeToEndDay computes
            // it, so the chosen day is included in the quote's validity.
            if (_ShowPopupDatetime)
                ngayKetthuc.EditValue = CommonLib.DateTimeToEndDay(ngayKetthuc.DateTime);
            _ShowPopupDatetime = false;
        }

        /// <summary>
        /// The edit is logged only after base.Edit returns without throwing. A failure is shown and
        /// leaves no log entry.
        /// </summary>
        protected override void Edit()
        {
            try
            {
                base.Edit();
                NhatKySuDung.Insert2DB("Sửa", String.Format("báo giá nhà cung cấp tạo ngày: {0}", CommonLib.DateTimeVNGioPhutToString(ngayTao.DateTime)));
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        protected override void Save()
        {
            try
            {
                // Without the quote-edit right, nothing is saved or logged.
                if (!UserList.CheckQuyenChinhBaoGia())
                    return;


                // Moving focus to the button takes it away from the grid and editors, so a value
                // still being typed is committed before the rows are read.
                btnSave.Focus();
                EditState trangThaiTruocKhiLuu = _EditState;
                if ((_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                    && CustomSecurity.User.CurUser.CheckPrivilege("FrmEditBaoGia", CustomSecurity.Right.Edit))
                {
                    // CheckFullInfo throws on missing or inconsistent dates, which skips
                    // SetProperties. The catch below shows the message, and the form stays in its
                    // editing state.
                    CheckFullInfo();
                    SetProperties();
                    // After saving the form returns to the detail view, which changes the state;
                    // the log below reads the state from before the save.
                    SetEditState(EditState.Saved);
                }
                if (trangThaiTruocKhiLuu == EditState.CreatingNew)
                    NhatKySuDung.Insert2DB("Tạo", String.Format("báo giá nhà cung cấp tạo ngày: {0}", CommonLib.DateTimeVNGioPhutToString(ngayTao.DateTime)));
                else if (trangThaiTruocKhiLuu == EditState.Modifying)
                    NhatKySuDung.Insert2DB("Lưu sửa ", String.Format("báo giá nhà cung cấp tạo ngày: {0}", CommonLib.DateTimeVNGioPhutToString(ngayTao.DateTime)));
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Runs when the grid deletes a row. It logs the item and supplier codes and the price,
        /// then deletes the detail from the database at once, outside any Save transaction. A
        /// failed lookup leaves its code empty in the log, and any other failure is ignored.
        /// </summary>
        private void customGridKhoanMuc_XoaKhoanMuc(object sender, DataRow row)
        {
            try
            {
                String maHang = "";
                String maNCC = "";
                try
                {
                    Lists.VatTuHangHoa vt = DanhMucVatTuHangHoa.Instance.GetByID(CommonLib.ConvertToGuid(row["VatTuHanghoaID"]));
                    if (vt != null)
                        maHang = vt.Ma;
                }
                catch (Exception ex)
                {
                }

                try
                {
                    DoiTuongNghiepVu dtnv = DanhMucDoiTuongNghiepVu.Instance.GetByID(CommonLib.ConvertToGuid(row["DoiTuongNghiepVuID"]));
                    if (dtnv != null)
                        maNCC = dtnv.Ma;
                }
                catch (Exception ex)
                {
                }

                String ghiChu =
                    String.Format(
                        "chi tiết Báo giá nhà cung cấp: hàng: {0}, NCC: {1}, giá: {2}",
                        maHang, maNCC, CommonLib.ConvertToDecimal(row["Gia"])
                        );
                NhatKySuDung.Insert2DB("Xóa", ghiChu);
                DanhMucChiTietBaoGiaNhaCungCap.Instance.DeleteChiTietBaoGiaNhaCungCapFromDB(row);
            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// Number formatting with separators is switched off for the export and restored
        /// afterwards, so the .xls file gets plain numbers.
        /// </summary>
        protected override void Export2Excel()
        {
            try
            {
                SaveFileDialog sfg = new SaveFileDialog();
                sfg.Filter = "Excel file (*.xls)|*.xls";
                if (sfg.ShowDialog() == DialogResult.OK)
                {
                    FrmBase.FormatNumberKhongCoDau(customGridKhoanMuc.gridViewKhoanMuc);
                    customGridKhoanMuc.gridViewKhoanMuc.ExportToXls(sfg.FileName, false);
                    FrmBase.FormatNumberInGridView(customGridKhoanMuc.gridViewKhoanMuc);
                    // Nếu đã ghi xong vào file thì
                    if (MessageBox.Show("Xuất ra file excel thành công.\nBạn có muốn mở thư mục vừa lưu?", "Thông báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        GeneralLibs.ExportToExcel.OpenFolderAndSelectFile(sfg.FileName);
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// An empty box clears the grid filter. Any other text filters on the Ten column by
        /// substring, with single quotes doubled: for example, bo'x becomes [Ten] LIKE '%bo''x%'.
        /// </summary>
        private void btnTimTenHang_Click(object sender, EventArgs e)
        {
            string keyword = txtTimTenHang.Text;
            if (keyword == "")
                customGridKhoanMuc.gridViewKhoanMuc.ActiveFilter.Clear();
            else
            {
                customGridKhoanMuc.gridViewKhoanMuc.ActiveFilterString = string.Format("[Ten] LIKE '%{0}%'", keyword.Replace("'", "''"));
            }
        }

        private void txtTimTenHang_EditValueChanged(object sender, EventArgs e)
        {

        }
    }
}
