/*
 * Builds a report of goods counted on stock-take vouchers within a date range, optionally narrowed
 * to one warehouse and to a ticked list of goods. On load the form fills the warehouse dropdown
 * and copies the goods catalogue into a local table whose Choose column records which goods are
 * ticked. Choosing a goods group replaces those rows with the group's goods and ticks them all.
 * The Load button turns the ticked IDs and the warehouse into SQL filter fragments, runs one query
 * and binds the result to the main grid. Preview prints that grid with a header.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using Lists;

using System.Collections.Generic;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using Vouchers;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraPrinting;
using ListForms;
using CustomControls;
using GeneralLibs;
namespace KiemKe
{
    /// <summary>
    /// Gets its print preview support, including PrintWithHeaderAndFooter, from the base form.
    /// </summary>
    public class FrmTheKhoHangKiemKe : BasicForms.FrmSupportPrintableComponents
    {
        protected GridControl gridControl;
        protected GridView gridView;
        private RepositoryItemGridLookUpEdit rItemLookUpEditDoiTuongNghiepVu;
        private GridView repositoryItemGridLookUpEdit1View;
        private RepositoryItemGridLookUpEdit rItemGridLookUpEditTienTe;
        private GridView gridView1;


        private MultiSearchDropDown cmbKho;
        protected SimpleButton btnPreview;
        protected DevExpress.XtraEditors.DateEdit dtNgayBatDau;
        protected System.Windows.Forms.Label label1;
        protected System.Windows.Forms.Label label2;
        protected DevExpress.XtraEditors.DateEdit dtNgayKetThuc;
        protected DevExpress.XtraEditors.ComboBoxEdit cmbKyBaoCao;
        protected System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        protected System.Windows.Forms.Label label8;      
        /// <summary>
        /// Designer-created dataset whose TheKiemKe table receives the query result and backs the
        /// main grid.
        /// </summary>
        private DsThongKeHangKiemKe dsThongKeHangKiemKe;
        /// <summary>
        /// Separate dataset whose VatTuHangHoa rows back the selection grid; their Choose flags
        /// decide which goods IDs go into the query filter.
        /// </summary>
        private DsThongKeHangKiemKe dsThongKeKiemKe = new DsThongKeHangKiemKe();  
        private DevExpress.XtraGrid.Columns.GridColumn colGiaBia;
        private DevExpress.XtraGrid.Columns.GridColumn colChietKhauMua;       
        private DevExpress.XtraGrid.Columns.GridColumn colSoLuongTon;
        private DevExpress.XtraGrid.Columns.GridColumn colDonGiaVon;
        private DevExpress.XtraGrid.Columns.GridColumn colThanhTienVon;
        private DevExpress.XtraGrid.Columns.GridColumn colSoPhieu;
        protected SimpleButton btnLoad;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        protected Label label3;
        private DevExpress.XtraEditors.CheckEdit chkChooseAllVatTuHangHoa;
        private CustomControls.MultiSearchDropDown cmbNhomVatTuHangHoa;
        protected GridControl gridControlDsVatTuHangHoa;
        protected GridView gridViewDsVatTuHangHoa;
        private GridColumn colChoose1;
        private GridColumn colMa1;
        private GridColumn colTen1;
        private GridColumn colGiaBia1;
        private GridColumn colMa;
        private GridColumn colTen;

        public FrmTheKhoHangKiemKe()
        {

            InitializeComponent();

        }

        private void FrmTheKhoHangKiemKe_Load(object sender, EventArgs e)
        {
            // Stops here in the designer so the catalogue singletons and settings below are not
            // touched at design time.
            if (DesignMode) return;
            // Any exception in this block is discarded, so the filter setup and warehouse default
            // below still run.
            try
            {
                cmbKyBaoCao.SelectedText = "Tùy chọn";
                cmbKho.DataSource = DanhMucKho.Instance.DataView;
                cmbKho.DisplayColumn = "Ten";
                cmbKho.ValueColumn = "ID";
                cmbKho.AddVisibleColumn("Ma", "Mã");
                cmbKho.AddVisibleColumn("Ten", "Tên");
                // Merge copies the catalogue rows into the local table, so later Clear calls and
                // Choose edits change only this copy.
                dsThongKeKiemKe.VatTuHangHoa.Merge(DanhMucVatTuHangHoa.Instance.DataTable);
                gridControlDsVatTuHangHoa.DataSource = dsThongKeKiemKe.VatTuHangHoa;
                chkChooseAllVatTuHangHoa.Checked = false;

                FormatNumberInGridView(gridViewDsVatTuHangHoa);
            }
            catch (Exception)
            { }

            // Makes the main grid's auto-filter row match text anywhere in a cell rather than only
            // at its start.
            foreach (GridColumn item in gridView.Columns)
                item.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;

            //Non gia tri cho cmbKho
            cmbKho.EditValue = LocalSettings.HeThong.KhoID;
            
        }


        /// <summary>
        /// Chọn kỳ báo cáo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbKyBaoCao_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The shared helper reads the chosen period text and sets both date editors to
                // match it.
                BasicForms.FrmThamSoBaoCao.ThietLapKhoangThoiGianBaoCao(cmbKyBaoCao.Text, cmbKyBaoCao, dtNgayBatDau, dtNgayKetThuc);

            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void cmbKho_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Guid.Empty is read by btnLoad_Click as "no warehouse", which drops the warehouse
            // filter.
            if (e.KeyCode == Keys.Delete) cmbKho.EditValue = Guid.Empty;
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            // Both filters start as always-true expressions, so the "AND {0} AND {1}" slots in the
            // query stay valid when nothing narrows them.
            string filterConditionsKho = "1=1";
            Guid kho1ID = Guid.Empty;
            //Danh sách vật tư hàng hóa 
            string dsVatTuHangHoaID = "1 = 1";
            // With select-all unchecked, only rows whose Choose is true are listed. For IDs a and
            // b the text grows to "...IN  ('a', 'b', ", the last two characters are cut and ")" is
            // added. If nothing is ticked the filter becomes "1 = 0" and the query returns no
            // rows.
            if (!chkChooseAllVatTuHangHoa.Checked)
            {
                dsVatTuHangHoaID = "C.VatTuHangHoa1ID IN  (";
                foreach (DataRow item in dsThongKeKiemKe.VatTuHangHoa.Rows)
                    if (item["Choose"] is bool && (bool)item["Choose"])
                    {
                        dsVatTuHangHoaID += string.Format("'{0}', ", item["ID"]);
                    }
                if (dsVatTuHangHoaID.EndsWith("', "))
                    dsVatTuHangHoaID = dsVatTuHangHoaID.Substring(0, dsVatTuHangHoaID.Length - 2) + ")";
                else dsVatTuHangHoaID = "1 = 0";
            }
            else
            {
                // With select-all checked and no group value (null), every goods item passes.
                // Guid.Empty after Delete is not null, so in that case the list is built from the
                // current rows. This branch casts Choose directly and relies on every row holding
                // a bool, which checking the select-all box writes.
                if (cmbNhomVatTuHangHoa.EditValue != null)
                {
                    dsVatTuHangHoaID = "C.VatTuHangHoa1ID IN  (";
                    foreach (DataRow item in dsThongKeKiemKe.VatTuHangHoa.Rows)
                        if ((bool)item["Choose"])
                        {
                            dsVatTuHangHoaID += string.Format("'{0}', ", item["ID"]);
                        }
                    if (dsVatTuHangHoaID.EndsWith("', "))
                        dsVatTuHangHoaID = dsVatTuHangHoaID.Substring(0, dsVatTuHangHoaID.Length - 2) + ")";
                    else dsVatTuHangHoaID = "1 = 0";
                }
            }
            
            DateTime fromDate = dtNgayBatDau.DateTime;
            DateTime toDate = dtNgayKetThuc.DateTime;

            // Only a non-empty Guid selects a warehouse. Any other value leaves the warehouse
            // filter as "1=1".
            if (cmbKho.EditValue is Guid && (Guid)cmbKho.EditValue != Guid.Empty)
                kho1ID = (Guid)cmbKho.EditValue;
            if (kho1ID != Guid.Empty) filterConditionsKho = string.Format("A.Kho1ID = '{0}'", kho1ID);

            string period = cmbKyBaoCao.Text;
            if (period == "Cả năm") period = "Năm " + Config.NamTaiChinh.ToString();
            else
                if (period == "Tùy chọn") period = string.Format("Từ ngày {0}/{1}/{2} đến ngày {3}/{4}/{5}", fromDate.Day, fromDate.Month, fromDate.Year, toDate.Day, toDate.Month, toDate.Year);
      

            // The progress display opened here is closed in the finally block.
            BasicForms.FrmProgressBar.StartShowProgress();
            SqlConnection Conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                SqlCommand cmd = Conn.CreateCommand();

                Conn.Open();
                // Joins stock-take vouchers (voucher type code PhieuKiemKe) to their lines and to
                // the goods table, and renames the line's Value columns to the field names the
                // grid columns bind to. Both date bounds are inclusive parameters, while the
                // warehouse and goods fragments are inserted as text.
                cmd.CommandText = string.Format(
                 @"SELECT D.Ma MaHang, D.Ten TenHang, A.So, D.GiaBia, C.Value8 ChietKhauMua, C.Value1 SoLuongTon, C.Value2 DonGiaVon, C.Value3 ThanhTienVon 
FROM LoaiChungTu LCT INNER JOIN ChungTu A ON LCT.ID = A.LoaiChungTuID AND LCT.Ma = N'PhieuKiemKe' 
     INNER JOIN  KhoanMucChungTu C ON A.ChungTuID = C.ChungTuID   
     LEFT JOIN VatTuHangHoa D ON C.VatTuHangHoa1ID = D.ID   
 WHERE @ThoiDiemDau <= A.Ngay AND A.Ngay <= @ThoiDiemCuoi   
AND {0}  
AND {1}  
ORDER BY D.Ten DESC"
                   , filterConditionsKho, dsVatTuHangHoaID);
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.AddWithValue("@ThoiDiemDau", fromDate);
                cmd.Parameters.AddWithValue("@ThoiDiemCuoi", toDate);
                SqlDataAdapter da = new SqlDataAdapter(cmd);
             
                // Clearing first makes each Load replace the grid's rows instead of adding to
                // them.
                dsThongKeHangKiemKe.TheKiemKe.Clear();
                da.Fill(dsThongKeHangKiemKe.TheKiemKe);
                BasicForms.FrmProgressBar.StartShowProgress();
                int count = dsThongKeHangKiemKe.TheKiemKe.Rows.Count;
                int i = 0;
                gridControl.DataSource = this.dsThongKeHangKiemKe.TheKiemKe;


            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // Runs on success and on failure, so the connection is closed and the progress
                // display ends either way.
                Conn.Close();
                Conn = null;
                BasicForms.FrmProgressBar.FinishShowProgress();
            }
            // Number formatting is applied after binding, so the columns of the freshly loaded
            // data are formatted.
            FormatNumberInGridView(gridView);

        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            // The current date and time are printed in the report header.
            string date = string.Format("Ngày : {0}", DateTime.Now);
            
            // Prints the main grid as currently filtered and sorted, titled with the report name.
            PrintWithHeaderAndFooter(true, gridControl, true, true,
                "Chi tiết hàng đã kiểm kê", "", date, "", "");

        }

        private void cmbNhomVatTuHangHoa_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Guid.Empty makes the group change handler reload the full catalogue.
            if (e.KeyCode == Keys.Delete) cmbNhomVatTuHangHoa.EditValue = Guid.Empty;

        }

        private void cmbNhomVatTuHangHoa_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Builds a DataColumn expression list holding the chosen group and each child
                // group returned for it. For group g with child h it becomes
                // "CONVERT('{g}','System.Guid'), CONVERT('{h}','System.Guid')", and the trailing
                // ", " is removed.
                if (cmbNhomVatTuHangHoa.EditValue is Guid && (Guid)cmbNhomVatTuHangHoa.EditValue != Guid.Empty)
                {
                    string nhomVatTuHangHoaIDList = @"CONVERT('{" + cmbNhomVatTuHangHoa.EditValue.ToString() + @"}','System.Guid'), ";
                    DanhMucNhomVatTuHangHoa nhomVatTuHangHoaList =
                    DanhMucNhomVatTuHangHoa.Instance.GetNhomVatTuHangHoaCon((Guid)cmbNhomVatTuHangHoa.EditValue);
                    foreach (NhomVatTuHangHoa item in nhomVatTuHangHoaList)
                        nhomVatTuHangHoaIDList += @"CONVERT('{" + item.ID + @"}','System.Guid'), ";
                    if (nhomVatTuHangHoaIDList.EndsWith(", "))
                        nhomVatTuHangHoaIDList = nhomVatTuHangHoaIDList.Remove(nhomVatTuHangHoaIDList.Length - 2);
                    dsThongKeKiemKe.VatTuHangHoa.Clear();

                    // Keeps only goods in those groups whose TrangThai is 1.
                    string filterExpression = string.Format("NhomVatTuHangHoaID IN ({0}) AND TrangThai = 1 ", nhomVatTuHangHoaIDList);
                    DataView dv = DanhMucVatTuHangHoa.Filter(filterExpression).DataView;
                    dsThongKeKiemKe.VatTuHangHoa.Merge(dv.ToTable());
                }
                else
                {
                    dsThongKeKiemKe.VatTuHangHoa.Clear();
                    dsThongKeKiemKe.VatTuHangHoa.Merge(DanhMucVatTuHangHoa.Instance.DataTable);
                }
                // Setting false and then true fires CheckedChanged even if the box was already
                // checked, so every newly loaded row gets Choose = true.
                chkChooseAllVatTuHangHoa.Checked = false;
                chkChooseAllVatTuHangHoa.Checked = true;
                FormatNumberInGridView(gridView);
                FormatNumberInGridView(gridViewDsVatTuHangHoa);
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }

        }

        /// <summary>
        /// Copies the checkbox state into every row's Choose. This is how all rows get the bool
        /// values that btnLoad_Click reads.
        /// </summary>
        private void chkChooseAllVatTuHangHoa_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                foreach (DataRow item in dsThongKeKiemKe.VatTuHangHoa.Rows)
                {
                    item["Choose"] = chkChooseAllVatTuHangHoa.Checked;
                }
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        #region InitializeComponent

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer component container, then lets the base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The main grid is read-only and shows footer sums of quantity and cost
        /// total. The selection grid sorts by name and leaves only Choose editable. Event handlers
        /// are wired here, so renaming a handler means updating its hookup.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTheKhoHangKiemKe));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            gridControl = new DevExpress.XtraGrid.GridControl();
            gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            colDonGiaVon = new DevExpress.XtraGrid.Columns.GridColumn();
            colThanhTienVon = new DevExpress.XtraGrid.Columns.GridColumn();
            colGiaBia = new DevExpress.XtraGrid.Columns.GridColumn();
            colChietKhauMua = new DevExpress.XtraGrid.Columns.GridColumn();
            colSoLuongTon = new DevExpress.XtraGrid.Columns.GridColumn();
            colSoPhieu = new DevExpress.XtraGrid.Columns.GridColumn();
            colMa = new DevExpress.XtraGrid.Columns.GridColumn();
            colTen = new DevExpress.XtraGrid.Columns.GridColumn();
            rItemLookUpEditDoiTuongNghiepVu = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            repositoryItemGridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            rItemGridLookUpEditTienTe = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            cmbKho = new CustomControls.MultiSearchDropDown();
            label8 = new System.Windows.Forms.Label();
            btnPreview = new DevExpress.XtraEditors.SimpleButton();
            dtNgayBatDau = new DevExpress.XtraEditors.DateEdit();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            dtNgayKetThuc = new DevExpress.XtraEditors.DateEdit();
            cmbKyBaoCao = new DevExpress.XtraEditors.ComboBoxEdit();
            label4 = new System.Windows.Forms.Label();
            groupControl1 = new DevExpress.XtraEditors.GroupControl();
            dsThongKeHangKiemKe = new DsThongKeHangKiemKe();
            btnLoad = new DevExpress.XtraEditors.SimpleButton();
            groupControl3 = new DevExpress.XtraEditors.GroupControl();
            label3 = new System.Windows.Forms.Label();
            chkChooseAllVatTuHangHoa = new DevExpress.XtraEditors.CheckEdit();
            cmbNhomVatTuHangHoa = new CustomControls.MultiSearchDropDown();
            gridControlDsVatTuHangHoa = new DevExpress.XtraGrid.GridControl();
            gridViewDsVatTuHangHoa = new DevExpress.XtraGrid.Views.Grid.GridView();
            colChoose1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colMa1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colTen1 = new DevExpress.XtraGrid.Columns.GridColumn();
            colGiaBia1 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)gridControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)rItemLookUpEditDoiTuongNghiepVu).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemGridLookUpEdit1View).BeginInit();
            ((System.ComponentModel.ISupportInitialize)rItemGridLookUpEditTienTe).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dtNgayBatDau.Properties.VistaTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dtNgayBatDau.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dtNgayKetThuc.Properties.VistaTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dtNgayKetThuc.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cmbKyBaoCao.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControl1).BeginInit();
            groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dsThongKeHangKiemKe).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControl3).BeginInit();
            groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)chkChooseAllVatTuHangHoa.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControlDsVatTuHangHoa).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridViewDsVatTuHangHoa).BeginInit();
            SuspendLayout();
            // 
            // printableComponentLink
            // 
            printableComponentLink.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject("printableComponentLink.ImageStream");
            // 
            // btnClose
            // 
            btnClose.Location = new System.Drawing.Point(927, 687);
            btnClose.Size = new System.Drawing.Size(69, 23);
            // 
            // gridControl
            // 
            gridControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            gridLevelNode1.RelationName = "Level1";
            gridControl.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] { gridLevelNode1 });
            gridControl.Location = new System.Drawing.Point(12, 12);
            gridControl.MainView = gridView;
            gridControl.Name = "gridControl";
            gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { rItemLookUpEditDoiTuongNghiepVu, rItemGridLookUpEditTienTe });
            gridControl.Size = new System.Drawing.Size(984, 511);
            gridControl.TabIndex = 28;
            gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView });
            // 
            // gridView
            // 
            gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colDonGiaVon, colThanhTienVon, colGiaBia, colChietKhauMua, colSoLuongTon, colSoPhieu, colMa, colTen });
            gridView.GridControl = gridControl;
            gridView.GroupPanelText = "Kéo và thả cột vào đây để nhóm theo cột";
            gridView.Name = "gridView";
            gridView.OptionsBehavior.Editable = false;
            gridView.OptionsCustomization.AllowGroup = false;
            gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView.OptionsView.AllowCellMerge = true;
            gridView.OptionsView.EnableAppearanceOddRow = true;
            gridView.OptionsView.ShowAutoFilterRow = true;
            gridView.OptionsView.ShowFooter = true;
            gridView.OptionsView.ShowGroupPanel = false;
            gridView.OptionsView.ShowIndicator = false;
            // 
            // colDonGiaVon
            // 
            colDonGiaVon.Caption = "Đơn giá vốn";
            colDonGiaVon.FieldName = "DonGiaVon";
            colDonGiaVon.Name = "colDonGiaVon";
            colDonGiaVon.OptionsColumn.AllowEdit = false;
            colDonGiaVon.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            colDonGiaVon.Visible = true;
            colDonGiaVon.VisibleIndex = 6;
            colDonGiaVon.Width = 89;
            // 
            // colThanhTienVon
            // 
            colThanhTienVon.Caption = "T.T vốn";
            colThanhTienVon.FieldName = "ThanhTienVon";
            colThanhTienVon.Name = "colThanhTienVon";
            colThanhTienVon.OptionsColumn.AllowEdit = false;
            colThanhTienVon.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            colThanhTienVon.SummaryItem.DisplayFormat = "{0:### ### ### ###}";
            colThanhTienVon.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            colThanhTienVon.Visible = true;
            colThanhTienVon.VisibleIndex = 7;
            colThanhTienVon.Width = 77;
            // 
            // colGiaBia
            // 
            colGiaBia.Caption = "Giá bán lẻ";
            colGiaBia.FieldName = "GiaBia";
            colGiaBia.Name = "colGiaBia";
            colGiaBia.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            colGiaBia.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            colGiaBia.Visible = true;
            colGiaBia.VisibleIndex = 4;
            colGiaBia.Width = 59;
            // 
            // colChietKhauMua
            // 
            colChietKhauMua.Caption = "Chiết khấu mua";
            colChietKhauMua.FieldName = "ChietKhauMua";
            colChietKhauMua.Name = "colChietKhauMua";
            colChietKhauMua.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            colChietKhauMua.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
            colChietKhauMua.Visible = true;
            colChietKhauMua.VisibleIndex = 5;
            colChietKhauMua.Width = 45;
            // 
            // colSoLuongTon
            // 
            colSoLuongTon.Caption = "Số lượng kiểm kê";
            colSoLuongTon.FieldName = "SoLuongTon";
            colSoLuongTon.Name = "colSoLuongTon";
            colSoLuongTon.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            colSoLuongTon.SummaryItem.DisplayFormat = "{0:### ### ### ###}";
            colSoLuongTon.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            colSoLuongTon.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
            colSoLuongTon.Visible = true;
            colSoLuongTon.VisibleIndex = 3;
            colSoLuongTon.Width = 67;
            // 
            // colSoPhieu
            // 
            colSoPhieu.Caption = "Số phiếu";
            colSoPhieu.FieldName = "So";
            colSoPhieu.Name = "colSoPhieu";
            colSoPhieu.OptionsColumn.AllowEdit = false;
            colSoPhieu.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            colSoPhieu.Visible = true;
            colSoPhieu.VisibleIndex = 2;
            // 
            // colMa
            // 
            colMa.Caption = "Mã hàng";
            colMa.FieldName = "MaHang";
            colMa.Name = "colMa";
            colMa.Visible = true;
            colMa.VisibleIndex = 0;
            // 
            // colTen
            // 
            colTen.Caption = "Tên hàng";
            colTen.FieldName = "TenHang";
            colTen.Name = "colTen";
            colTen.Visible = true;
            colTen.VisibleIndex = 1;
            // 
            // rItemLookUpEditDoiTuongNghiepVu
            // 
            rItemLookUpEditDoiTuongNghiepVu.AutoHeight = false;
            rItemLookUpEditDoiTuongNghiepVu.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            rItemLookUpEditDoiTuongNghiepVu.DisplayMember = "Ten";
            rItemLookUpEditDoiTuongNghiepVu.Name = "rItemLookUpEditDoiTuongNghiepVu";
            rItemLookUpEditDoiTuongNghiepVu.ValueMember = "DoiTuongNghiepVuID";
            rItemLookUpEditDoiTuongNghiepVu.View = repositoryItemGridLookUpEdit1View;
            // 
            // repositoryItemGridLookUpEdit1View
            // 
            repositoryItemGridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            repositoryItemGridLookUpEdit1View.Name = "repositoryItemGridLookUpEdit1View";
            repositoryItemGridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            repositoryItemGridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // rItemGridLookUpEditTienTe
            // 
            rItemGridLookUpEditTienTe.AutoHeight = false;
            rItemGridLookUpEditTienTe.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            rItemGridLookUpEditTienTe.DisplayMember = "Ten";
            rItemGridLookUpEditTienTe.Name = "rItemGridLookUpEditTienTe";
            rItemGridLookUpEditTienTe.ValueMember = "TienTeID";
            rItemGridLookUpEditTienTe.View = gridView1;
            // 
            // gridView1
            // 
            gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gridView1.Name = "gridView1";
            gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // cmbKho
            // 
            cmbKho.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cmbKho.DataSource = null;
            cmbKho.DataSourceRef = null;
            cmbKho.DisplayColumn = null;
            cmbKho.EditValue = null;
            cmbKho.Location = new System.Drawing.Point(120, 118);
            cmbKho.Name = "cmbKho";
            cmbKho.PopupHeight = 293;
            cmbKho.PopupWidth = 328;
            cmbKho.SearchWithNumber = true;
            cmbKho.ShouldSkipChangingEnterToTab = false;
            cmbKho.ShowAddButton = false;
            cmbKho.Size = new System.Drawing.Size(229, 20);
            cmbKho.SortColumn = "";
            cmbKho.TabIndex = 11;
            cmbKho.ValueColumn = null;
            cmbKho.KeyUp += cmbKho_KeyUp;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.ForeColor = System.Drawing.Color.Crimson;
            label8.Location = new System.Drawing.Point(5, 125);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(25, 13);
            label8.TabIndex = 6;
            label8.Text = "Kho";
            // 
            // btnPreview
            // 
            btnPreview.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnPreview.Image = (System.Drawing.Image)resources.GetObject("btnPreview.Image");
            btnPreview.Location = new System.Drawing.Point(821, 687);
            btnPreview.Name = "btnPreview";
            btnPreview.Size = new System.Drawing.Size(100, 23);
            btnPreview.TabIndex = 23;
            btnPreview.Text = "&Xem báo cáo";
            btnPreview.Click += btnPreview_Click;
            // 
            // dtNgayBatDau
            // 
            dtNgayBatDau.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            dtNgayBatDau.EditValue = null;
            dtNgayBatDau.Location = new System.Drawing.Point(120, 51);
            dtNgayBatDau.Name = "dtNgayBatDau";
            dtNgayBatDau.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dtNgayBatDau.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            dtNgayBatDau.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            dtNgayBatDau.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            dtNgayBatDau.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            dtNgayBatDau.Size = new System.Drawing.Size(229, 20);
            dtNgayBatDau.TabIndex = 2;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.ForeColor = System.Drawing.Color.Crimson;
            label1.Location = new System.Drawing.Point(5, 54);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(72, 13);
            label1.TabIndex = 6;
            label1.Text = "Ngày bắt đầu";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.ForeColor = System.Drawing.Color.Crimson;
            label2.Location = new System.Drawing.Point(5, 79);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(74, 13);
            label2.TabIndex = 6;
            label2.Text = "Ngày kết thúc";
            // 
            // dtNgayKetThuc
            // 
            dtNgayKetThuc.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            dtNgayKetThuc.EditValue = null;
            dtNgayKetThuc.Location = new System.Drawing.Point(120, 77);
            dtNgayKetThuc.Name = "dtNgayKetThuc";
            dtNgayKetThuc.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dtNgayKetThuc.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            dtNgayKetThuc.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            dtNgayKetThuc.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            dtNgayKetThuc.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            dtNgayKetThuc.Size = new System.Drawing.Size(229, 20);
            dtNgayKetThuc.TabIndex = 3;
            // 
            // cmbKyBaoCao
            // 
            cmbKyBaoCao.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cmbKyBaoCao.Location = new System.Drawing.Point(120, 25);
            cmbKyBaoCao.Name = "cmbKyBaoCao";
            cmbKyBaoCao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cmbKyBaoCao.Properties.Items.AddRange(new object[] { "Cả năm", "Quý I", "Quý II", "Quý III", "Quý IV", "Tháng 1", "Tháng 2", "Tháng 3", "Tháng 4", "Tháng 5", "Tháng 6", "Tháng 7", "Tháng 8", "Tháng 9", "Tháng 10", "Tháng 11", "Tháng 12", "Hôm nay", "Tùy chọn" });
            cmbKyBaoCao.Size = new System.Drawing.Size(229, 20);
            cmbKyBaoCao.TabIndex = 1;
            cmbKyBaoCao.SelectedIndexChanged += cmbKyBaoCao_SelectedIndexChanged;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.ForeColor = System.Drawing.Color.Crimson;
            label4.Location = new System.Drawing.Point(5, 28);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(87, 13);
            label4.TabIndex = 10;
            label4.Text = "Chọn kỳ báo cáo";
            // 
            // groupControl1
            // 
            groupControl1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            groupControl1.Controls.Add(label4);
            groupControl1.Controls.Add(cmbKyBaoCao);
            groupControl1.Controls.Add(cmbKho);
            groupControl1.Controls.Add(label8);
            groupControl1.Controls.Add(dtNgayKetThuc);
            groupControl1.Controls.Add(label2);
            groupControl1.Controls.Add(label1);
            groupControl1.Controls.Add(dtNgayBatDau);
            groupControl1.Location = new System.Drawing.Point(642, 529);
            groupControl1.Name = "groupControl1";
            groupControl1.Size = new System.Drawing.Size(354, 152);
            groupControl1.TabIndex = 25;
            groupControl1.Text = "Kỳ thống kê";
            // 
            // dsThongKeHangKiemKe
            // 
            dsThongKeHangKiemKe.DataSetName = "DsThongKeHangKiemKe";
            dsThongKeHangKiemKe.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // btnLoad
            // 
            btnLoad.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnLoad.Image = (System.Drawing.Image)resources.GetObject("btnLoad.Image");
            btnLoad.Location = new System.Drawing.Point(728, 687);
            btnLoad.Name = "btnLoad";
            btnLoad.Size = new System.Drawing.Size(87, 23);
            btnLoad.TabIndex = 24;
            btnLoad.Text = "Load";
            btnLoad.Click += btnLoad_Click;
            // 
            // groupControl3
            // 
            groupControl3.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupControl3.Controls.Add(label3);
            groupControl3.Controls.Add(chkChooseAllVatTuHangHoa);
            groupControl3.Controls.Add(cmbNhomVatTuHangHoa);
            groupControl3.Controls.Add(gridControlDsVatTuHangHoa);
            groupControl3.Location = new System.Drawing.Point(12, 529);
            groupControl3.Name = "groupControl3";
            groupControl3.Size = new System.Drawing.Size(624, 181);
            groupControl3.TabIndex = 30;
            groupControl3.Text = "Lọc theo Hàng hóa";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.ForeColor = System.Drawing.Color.Black;
            label3.Location = new System.Drawing.Point(81, 28);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(60, 13);
            label3.TabIndex = 2025;
            label3.Text = "Theo nhóm";
            // 
            // chkChooseAllVatTuHangHoa
            // 
            chkChooseAllVatTuHangHoa.Location = new System.Drawing.Point(5, 25);
            chkChooseAllVatTuHangHoa.Name = "chkChooseAllVatTuHangHoa";
            chkChooseAllVatTuHangHoa.Properties.Caption = "Chọn tất";
            chkChooseAllVatTuHangHoa.Size = new System.Drawing.Size(108, 19);
            chkChooseAllVatTuHangHoa.TabIndex = 2024;
            chkChooseAllVatTuHangHoa.CheckedChanged += chkChooseAllVatTuHangHoa_CheckedChanged;
            // 
            // cmbNhomVatTuHangHoa
            // 
            cmbNhomVatTuHangHoa.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cmbNhomVatTuHangHoa.DataSource = null;
            cmbNhomVatTuHangHoa.DataSourceRef = null;
            cmbNhomVatTuHangHoa.DisplayColumn = null;
            cmbNhomVatTuHangHoa.EditValue = null;
            cmbNhomVatTuHangHoa.Location = new System.Drawing.Point(147, 24);
            cmbNhomVatTuHangHoa.Name = "cmbNhomVatTuHangHoa";
            cmbNhomVatTuHangHoa.PopupHeight = 293;
            cmbNhomVatTuHangHoa.PopupWidth = 328;
            cmbNhomVatTuHangHoa.SearchWithNumber = true;
            cmbNhomVatTuHangHoa.ShouldSkipChangingEnterToTab = false;
            cmbNhomVatTuHangHoa.ShowAddButton = false;
            cmbNhomVatTuHangHoa.Size = new System.Drawing.Size(472, 20);
            cmbNhomVatTuHangHoa.SortColumn = "";
            cmbNhomVatTuHangHoa.TabIndex = 19;
            cmbNhomVatTuHangHoa.ValueColumn = null;
            cmbNhomVatTuHangHoa.KeyUp += cmbNhomVatTuHangHoa_KeyUp;
            cmbNhomVatTuHangHoa.EditValueChanged += cmbNhomVatTuHangHoa_EditValueChanged;
            // 
            // gridControlDsVatTuHangHoa
            // 
            gridControlDsVatTuHangHoa.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            gridControlDsVatTuHangHoa.Location = new System.Drawing.Point(2, 50);
            gridControlDsVatTuHangHoa.MainView = gridViewDsVatTuHangHoa;
            gridControlDsVatTuHangHoa.Name = "gridControlDsVatTuHangHoa";
            gridControlDsVatTuHangHoa.Size = new System.Drawing.Size(617, 129);
            gridControlDsVatTuHangHoa.TabIndex = 18;
            gridControlDsVatTuHangHoa.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridViewDsVatTuHangHoa });
            // 
            // gridViewDsVatTuHangHoa
            // 
            gridViewDsVatTuHangHoa.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colChoose1, colMa1, colTen1, colGiaBia1 });
            gridViewDsVatTuHangHoa.GridControl = gridControlDsVatTuHangHoa;
            gridViewDsVatTuHangHoa.GroupPanelText = "Kéo và thả cột vào đây để nhóm theo cột";
            gridViewDsVatTuHangHoa.Name = "gridViewDsVatTuHangHoa";
            gridViewDsVatTuHangHoa.OptionsCustomization.AllowGroup = false;
            gridViewDsVatTuHangHoa.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridViewDsVatTuHangHoa.OptionsSelection.MultiSelect = true;
            gridViewDsVatTuHangHoa.OptionsView.EnableAppearanceEvenRow = true;
            gridViewDsVatTuHangHoa.OptionsView.ShowAutoFilterRow = true;
            gridViewDsVatTuHangHoa.OptionsView.ShowGroupPanel = false;
            gridViewDsVatTuHangHoa.OptionsView.ShowIndicator = false;
            gridViewDsVatTuHangHoa.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] { new DevExpress.XtraGrid.Columns.GridColumnSortInfo(colTen1, DevExpress.Data.ColumnSortOrder.Ascending) });
            // 
            // colChoose1
            // 
            colChoose1.Caption = "Chọn";
            colChoose1.FieldName = "Choose";
            colChoose1.Name = "colChoose1";
            colChoose1.Visible = true;
            colChoose1.VisibleIndex = 0;
            colChoose1.Width = 45;
            // 
            // colMa1
            // 
            colMa1.Caption = "Mã";
            colMa1.FieldName = "Ma";
            colMa1.Name = "colMa1";
            colMa1.OptionsColumn.AllowEdit = false;
            colMa1.Visible = true;
            colMa1.VisibleIndex = 1;
            colMa1.Width = 102;
            // 
            // colTen1
            // 
            colTen1.Caption = "Tên";
            colTen1.FieldName = "Ten";
            colTen1.Name = "colTen1";
            colTen1.OptionsColumn.AllowEdit = false;
            colTen1.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
            colTen1.Visible = true;
            colTen1.VisibleIndex = 2;
            colTen1.Width = 150;
            // 
            // colGiaBia1
            // 
            colGiaBia1.Caption = "Giá";
            colGiaBia1.FieldName = "GiaBia";
            colGiaBia1.Name = "colGiaBia1";
            colGiaBia1.OptionsColumn.AllowEdit = false;
            colGiaBia1.Visible = true;
            colGiaBia1.VisibleIndex = 3;
            colGiaBia1.Width = 63;
            // 
            // FrmTheKhoHangKiemKe
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            ClientSize = new System.Drawing.Size(1008, 722);
            Controls.Add(groupControl3);
            Controls.Add(gridControl);
            Controls.Add(groupControl1);
            Controls.Add(btnLoad);
            Controls.Add(btnPreview);
            Name = "FrmTheKhoHangKiemKe";
            Tag = "FrmTheKhoHangKiemKe";
            Text = "Chi tiết hàng hóa kiểm kê";
            Load += FrmTheKhoHangKiemKe_Load;
            Controls.SetChildIndex(btnPreview, 0);
            Controls.SetChildIndex(btnLoad, 0);
            Controls.SetChildIndex(groupControl1, 0);
            Controls.SetChildIndex(gridControl, 0);
            Controls.SetChildIndex(btnClose, 0);
            Controls.SetChildIndex(groupControl3, 0);
            ((System.ComponentModel.ISupportInitialize)gridControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView).EndInit();
            ((System.ComponentModel.ISupportInitialize)rItemLookUpEditDoiTuongNghiepVu).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemGridLookUpEdit1View).EndInit();
            ((System.ComponentModel.ISupportInitialize)rItemGridLookUpEditTienTe).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)dtNgayBatDau.Properties.VistaTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dtNgayBatDau.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dtNgayKetThuc.Properties.VistaTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dtNgayKetThuc.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cmbKyBaoCao.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl1).EndInit();
            groupControl1.ResumeLayout(false);
            groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dsThongKeHangKiemKe).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl3).EndInit();
            groupControl3.ResumeLayout(false);
            groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)chkChooseAllVatTuHangHoa.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControlDsVatTuHangHoa).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridViewDsVatTuHangHoa).EndInit();
            ResumeLayout(false);

        }
        #endregion
    }
}
