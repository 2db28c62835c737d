using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GeneralLibs;
using BasicForms;

namespace ClinicManagement
{
    /// <summary>
    /// Chọn một đơn thuốc mẫu (Clinic_MauDonThuoc). Lưới trên là các đơn mẫu (dòng không có
    /// MauDonThuocChaID), lưới dưới là thuốc của đơn đang chọn. OK trả các dòng thuốc đó trong
    /// _TableDichVuSelecting (VatTuHangHoa1ID, SoLuong, HuongDanSuDung...).
    /// </summary>
    public class FrmSelectDonThuocMau : BasicForms.FrmBase
    {
        public DataTable _TableDichVuSelecting = null;

        public FrmSelectDonThuocMau()
        {
            InitializeComponent();
            InitGridColumns();
        }

        private static DataTable LayDuLieu(string sql, Guid mauDonThuocChaID)
        {
            DataTable table = new DataTable();
            using (SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString))
            using (SqlCommand cmd = new SqlCommand(sql, cnn))
            {
                if (mauDonThuocChaID != Guid.Empty)
                    cmd.Parameters.AddWithValue("@MauDonThuocChaID", mauDonThuocChaID);
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    da.Fill(table);
            }
            return table;
        }

        private void InitGridColumns()
        {
            AddColumn(gridViewDonMau, "MaDon", "Mã đơn", 100);
            AddColumn(gridViewDonMau, "TenDon", "Tên đơn mẫu", 300);

            AddColumn(gridViewThuoc, "TenThuoc", "Tên thuốc", 220);
            AddColumn(gridViewThuoc, "SoLuong", "Số lượng", 70);
            AddColumn(gridViewThuoc, "HuongDanSuDung", "Hướng dẫn sử dụng", 260);

            gridViewDonMau.OptionsBehavior.Editable = false;
            gridViewThuoc.OptionsBehavior.Editable = false;
        }

        private static void AddColumn(GridView view, string fieldName, string caption, int width)
        {
            GridColumn col = new GridColumn();
            col.FieldName = fieldName;
            col.Caption = caption;
            col.Name = "col" + fieldName;
            col.Width = width;
            view.Columns.Add(col);
            col.Visible = true;
            col.VisibleIndex = view.Columns.Count - 1;
        }

        private void FrmSelectDonThuocMau_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;
            try
            {
                gridDonMau.DataSource = LayDuLieu("SELECT ID, MaDon, TenDon FROM Clinic_MauDonThuoc " +
                    "WHERE MauDonThuocChaID IS NULL OR MauDonThuocChaID = '00000000-0000-0000-0000-000000000000' ORDER BY MaDon", Guid.Empty);
                LoadThuoc();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private Guid DonMauDangChonID
        {
            get
            {
                DataRow row = gridViewDonMau.GetFocusedDataRow();
                return row == null ? Guid.Empty : CommonLib.ConvertToGuid(row["ID"]);
            }
        }

        /// <summary>Thuốc của đơn mẫu đang chọn, kèm tên thuốc từ danh mục hàng hóa.</summary>
        private void LoadThuoc()
        {
            Guid id = DonMauDangChonID;
            if (id == Guid.Empty)
            {
                gridThuoc.DataSource = null;
                return;
            }
            gridThuoc.DataSource = LayDuLieu("SELECT M.*, ISNULL(V.Ten, M.TenThuoc_Temp) AS TenThuoc FROM Clinic_MauDonThuoc M " +
                "LEFT JOIN VatTuHangHoa V ON V.ID = M.VatTuHangHoa1ID WHERE M.MauDonThuocChaID = @MauDonThuocChaID ORDER BY M.ThuTuHienThi", id);
        }

        private void gridViewDonMau_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            try
            {
                LoadThuoc();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnChon_Click(object sender, EventArgs e)
        {
            try
            {
                if (DonMauDangChonID == Guid.Empty)
                {
                    MessageBox.Show("Hãy chọn một đơn thuốc mẫu.", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                LoadThuoc();
                _TableDichVuSelecting = gridThuoc.DataSource as DataTable;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void gridViewDonMau_DoubleClick(object sender, EventArgs e)
        {
            btnChon_Click(sender, e);
        }

        private void btnDong_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #region Designer
        private GridControl gridDonMau;
        private GridView gridViewDonMau;
        private GridControl gridThuoc;
        private GridView gridViewThuoc;
        private SimpleButton btnChon;
        private SimpleButton btnDong;

        private void InitializeComponent()
        {
            this.gridDonMau = new DevExpress.XtraGrid.GridControl();
            this.gridViewDonMau = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridThuoc = new DevExpress.XtraGrid.GridControl();
            this.gridViewThuoc = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnChon = new DevExpress.XtraEditors.SimpleButton();
            this.btnDong = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // gridDonMau
            // 
            this.gridDonMau.Location = new System.Drawing.Point(8, 8);
            this.gridDonMau.MainView = this.gridViewDonMau;
            this.gridDonMau.Name = "gridDonMau";
            this.gridDonMau.Size = new System.Drawing.Size(584, 180);
            this.gridDonMau.TabIndex = 0;
            this.gridDonMau.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridViewDonMau });
            // 
            // gridViewDonMau
            // 
            this.gridViewDonMau.GridControl = this.gridDonMau;
            this.gridViewDonMau.Name = "gridViewDonMau";
            this.gridViewDonMau.OptionsView.ShowGroupPanel = false;
            this.gridViewDonMau.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewDonMau_FocusedRowChanged);
            this.gridViewDonMau.DoubleClick += new System.EventHandler(this.gridViewDonMau_DoubleClick);
            // 
            // gridThuoc
            // 
            this.gridThuoc.Location = new System.Drawing.Point(8, 196);
            this.gridThuoc.MainView = this.gridViewThuoc;
            this.gridThuoc.Name = "gridThuoc";
            this.gridThuoc.Size = new System.Drawing.Size(584, 200);
            this.gridThuoc.TabIndex = 1;
            this.gridThuoc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridViewThuoc });
            // 
            // gridViewThuoc
            // 
            this.gridViewThuoc.GridControl = this.gridThuoc;
            this.gridViewThuoc.Name = "gridViewThuoc";
            this.gridViewThuoc.OptionsView.ShowGroupPanel = false;
            // 
            // btnChon
            // 
            this.btnChon.Location = new System.Drawing.Point(436, 404);
            this.btnChon.Name = "btnChon";
            this.btnChon.Size = new System.Drawing.Size(75, 25);
            this.btnChon.TabIndex = 2;
            this.btnChon.Text = "&Chọn";
            this.btnChon.Click += new System.EventHandler(this.btnChon_Click);
            // 
            // btnDong
            // 
            this.btnDong.Location = new System.Drawing.Point(517, 404);
            this.btnDong.Name = "btnDong";
            this.btnDong.Size = new System.Drawing.Size(75, 25);
            this.btnDong.TabIndex = 3;
            this.btnDong.Text = "Đón&g";
            this.btnDong.Click += new System.EventHandler(this.btnDong_Click);
            // 
            // FrmSelectDonThuocMau
            // 
            this.ClientSize = new System.Drawing.Size(600, 437);
            this.Controls.Add(this.gridDonMau);
            this.Controls.Add(this.gridThuoc);
            this.Controls.Add(this.btnChon);
            this.Controls.Add(this.btnDong);
            this.Name = "FrmSelectDonThuocMau";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Chọn đơn thuốc mẫu";
            this.Load += new System.EventHandler(this.FrmSelectDonThuocMau_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
