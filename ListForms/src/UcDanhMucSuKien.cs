/*
 * Shows events in a read-only grid and tells its owner when to reload; it never fetches the list
 * itself. The owner subscribes to RealoadData, reads which status button is checked, and passes
 * the resulting table back through LoadData.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BasicForms;
using GeneralLibs;
using Lists;

namespace ListForms
{
    /// <summary>
    /// The list half of the events calendar (UcDanhMucSuKienCalendar): a grid of the events the
    /// calendar loaded and the three status choices (running, paused, closed). Changing the choice
    /// or closing an event's editor asks the calendar to load again (RealoadData); the calendar
    /// then hands the new table to LoadData.
    /// </summary>
    public partial class UcDanhMucSuKien : UserControl
    {
        /// <summary>
        /// The handler takes no arguments, so the owner must read the public status buttons to
        /// learn which choice is current.
        /// </summary>
        public delegate void OnRealoadData();
        public event OnRealoadData RealoadData;

        public UcDanhMucSuKien()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the events the calendar loaded for the chosen status.
        /// </summary>
        public void LoadData(DataTable table)
        {
            gridControl1.DataSource = table;
        }

        private void RaiseRealoadData()
        {
            // With no subscriber, a reload request is silently dropped and the grid keeps its
            // current table.
            if (RealoadData != null)
                RealoadData();
        }

        private void rdoHienThi_CheckedChanged(object sender, EventArgs e)
        {
            // Each choice raises two changes (one unchecked, one checked); only the checked one
            // reloads.
            if ((sender as RadioButton).Checked)
                RaiseRealoadData();
        }

        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                DataRow row = gridView1.GetFocusedDataRow();
                if (row == null) return;
                // Re-reads the event from the database by the row's ID, so the editor gets current
                // values rather than the grid's copy.
                SuKien suKien = DanhMucSuKien.GetByIDFromDB(CommonLib.ConvertToGuid(row["ID"]));
                if (suKien == null) return;
                using (FrmEditSuKien frm = new FrmEditSuKien(suKien, false))
                {
                    frm.ShowDialog();
                }
                // Reloads after the dialog closes, whatever its result, so edits show in the list.
                RaiseRealoadData();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// rdoHienThiMacDinh is set to checked before its CheckedChanged handler is attached, so
        /// building the control raises no reload.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelTop = new System.Windows.Forms.Panel();
            this.rdoHienThiMacDinh = new System.Windows.Forms.RadioButton();
            this.rdoHienThiTamDung = new System.Windows.Forms.RadioButton();
            this.rdoHienThiDaDong = new System.Windows.Forms.RadioButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colMa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTen = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNgayBatDau = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNgayKetThuc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colThanhPho = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDiaDiem = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.rdoHienThiMacDinh);
            this.panelTop.Controls.Add(this.rdoHienThiTamDung);
            this.panelTop.Controls.Add(this.rdoHienThiDaDong);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(718, 28);
            // 
            // rdoHienThiMacDinh
            // 
            this.rdoHienThiMacDinh.AutoSize = true;
            this.rdoHienThiMacDinh.Checked = true;
            this.rdoHienThiMacDinh.Location = new System.Drawing.Point(6, 6);
            this.rdoHienThiMacDinh.Name = "rdoHienThiMacDinh";
            this.rdoHienThiMacDinh.Text = "Đang thực hiện";
            this.rdoHienThiMacDinh.CheckedChanged += new System.EventHandler(this.rdoHienThi_CheckedChanged);
            // 
            // rdoHienThiTamDung
            // 
            this.rdoHienThiTamDung.AutoSize = true;
            this.rdoHienThiTamDung.Location = new System.Drawing.Point(140, 6);
            this.rdoHienThiTamDung.Name = "rdoHienThiTamDung";
            this.rdoHienThiTamDung.Text = "Tạm dừng";
            this.rdoHienThiTamDung.CheckedChanged += new System.EventHandler(this.rdoHienThi_CheckedChanged);
            // 
            // rdoHienThiDaDong
            // 
            this.rdoHienThiDaDong.AutoSize = true;
            this.rdoHienThiDaDong.Location = new System.Drawing.Point(250, 6);
            this.rdoHienThiDaDong.Name = "rdoHienThiDaDong";
            this.rdoHienThiDaDong.Text = "Đã đóng";
            this.rdoHienThiDaDong.CheckedChanged += new System.EventHandler(this.rdoHienThi_CheckedChanged);
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colMa,
            this.colTen,
            this.colNgayBatDau,
            this.colNgayKetThuc,
            this.colThanhPho,
            this.colDiaDiem});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.DoubleClick += new System.EventHandler(this.gridView1_DoubleClick);
            // 
            // columns
            // 
            this.colMa.Caption = "Mã";
            this.colMa.FieldName = "Ma";
            this.colMa.Name = "colMa";
            this.colMa.Visible = true;
            this.colMa.VisibleIndex = 0;
            this.colMa.Width = 80;
            this.colTen.Caption = "Tên";
            this.colTen.FieldName = "Ten";
            this.colTen.Name = "colTen";
            this.colTen.Visible = true;
            this.colTen.VisibleIndex = 1;
            this.colTen.Width = 220;
            this.colNgayBatDau.Caption = "Bắt đầu";
            this.colNgayBatDau.FieldName = "NgayBatDau";
            this.colNgayBatDau.Name = "colNgayBatDau";
            this.colNgayBatDau.Visible = true;
            this.colNgayBatDau.VisibleIndex = 2;
            this.colNgayKetThuc.Caption = "Kết thúc";
            this.colNgayKetThuc.FieldName = "NgayKetThuc";
            this.colNgayKetThuc.Name = "colNgayKetThuc";
            this.colNgayKetThuc.Visible = true;
            this.colNgayKetThuc.VisibleIndex = 3;
            this.colThanhPho.Caption = "Thành phố";
            this.colThanhPho.FieldName = "ThanhPho";
            this.colThanhPho.Name = "colThanhPho";
            this.colThanhPho.Visible = true;
            this.colThanhPho.VisibleIndex = 4;
            this.colDiaDiem.Caption = "Địa điểm";
            this.colDiaDiem.FieldName = "DiaDiem";
            this.colDiaDiem.Name = "colDiaDiem";
            this.colDiaDiem.Visible = true;
            this.colDiaDiem.VisibleIndex = 5;
            // 
            // UcDanhMucSuKien
            // 
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panelTop);
            this.Name = "UcDanhMucSuKien";
            this.Size = new System.Drawing.Size(718, 559);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelTop;
        public System.Windows.Forms.RadioButton rdoHienThiMacDinh;
        public System.Windows.Forms.RadioButton rdoHienThiTamDung;
        public System.Windows.Forms.RadioButton rdoHienThiDaDong;
        private DevExpress.XtraGrid.GridControl gridControl1;
        public DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colMa;
        private DevExpress.XtraGrid.Columns.GridColumn colTen;
        private DevExpress.XtraGrid.Columns.GridColumn colNgayBatDau;
        private DevExpress.XtraGrid.Columns.GridColumn colNgayKetThuc;
        private DevExpress.XtraGrid.Columns.GridColumn colThanhPho;
        private DevExpress.XtraGrid.Columns.GridColumn colDiaDiem;
    }
}
