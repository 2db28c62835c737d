/*
 * Lists goods bought on purchase invoices within a period, optionally only from ticked suppliers,
 * that a chosen customer has never received on an issue slip, and can print that list as a Crystal
 * report. The Load handler fills the customer and warehouse boxes and merges suppliers and items
 * into the form's typed dataset, and the period combo sets the two dates. btnLoad_Click fills the
 * Detail_ThongKeHangMoiTheoNhaCungCap table, can add warehouse stock per item and drop items under
 * a stock limit, and then binds the table to the grid. Printing reads that same table and adds
 * company, parameter, customer and supplier tables to the dataset. It refuses to run while the
 * detail table is empty, so Load must be pressed first.
 */
namespace ReportGenerators.Khac.ThongKeHangMoiTheoNhaCungCap
{
    using BasicForms;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using CustomControls;
    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Mask;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Repository;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using GeneralLibs;
    using Lists;
    using ReportGenerators.Khac.ThongKeHangMoiTheoNhaCungCap.DsThongKeHangMoiTheoNhaCungCapTableAdapters;
    using ReportTemplates;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Derives from the printable-components base form, which supplies btnClose and
    /// printableComponentLink used in InitializeComponent.
    /// </summary>
    public class FrmThongKeHangMoiTheoNhaCungCap : FrmSupportPrintableComponents
    {
        protected SimpleButton btnLoad;
        protected SimpleButton btnPreview;
        /// <summary>
        /// The designer starts this box ticked, but the Load handler unticks it after the suppliers
        /// are merged. That runs the CheckedChanged handler, which sets every supplier's Choose to
        /// false.
        /// </summary>
        private CheckEdit chkChooseAllDoiTac;
        private MultiSearchDropDown cmbKhachHang;
        private MultiSearchDropDown cmbKho;
        protected ComboBoxEdit cmbKyBaoCao;
        private GridColumn colChietKhauBan;
        private GridColumn colChoose;
        private GridColumn colDiaChi;
        private GridColumn colDonViTinh;
        private GridColumn colGiaBia;
        private GridColumn colMa;
        private GridColumn colMaHangHoa;
        private GridColumn colSoLuongTon;
        private GridColumn colTen;
        private GridColumn colTenHangHoa;
        private GridColumn colTenNhomHangHoa;
        private IContainer components;
        protected DateEdit dateEdit1;
        protected DateEdit dateEdit2;
        protected DateEdit dtNgayBatDau;
        protected DateEdit dtNgayKetThuc;
        private GroupControl groupControl1;
        private GroupControl groupControl2;
        private GroupControl groupControl3;
        private GroupControl groupControl4;
        protected Label label1;
        protected Label label2;
        protected Label label3;
        protected Label label4;
        protected Label label5;
        protected Label label6;
        protected Label label7;
        protected Label label8;
        private TextEdit txtGioiHanSoLuongTon;
        /// <summary>
        /// Typed dataset shared by every handler. The supplier grid edits its DoiTuongNghiepVu
        /// table, btnLoad_Click fills Detail_ThongKeHangMoiTheoNhaCungCap, and printing adds
        /// further tables before the whole set goes to the report.
        /// </summary>
        private DsThongKeHangMoiTheoNhaCungCap dsThongKeHangMoiTheoNhaCungCap;
        protected GridControl gridControl;
        protected GridControl gridControlDsDoiTac;
        protected GridView gridView;
        private GridView gridView1;
        protected GridView gridViewDsDoiTac;
        private DoiTuongNghiepVuTableAdapter doiTuongNghiepVuTableAdapter;
        private VatTuHangHoaTableAdapter vatTuHangHoaTableAdapter;
        /// <summary>
        /// Binds the supplier grid to the DoiTuongNghiepVu table, so ticks in the Choose column are
        /// written straight into the rows that btnLoad_Click reads.
        /// </summary>
        private BindingSource doiTuongNghiepVuBindingSource;
        private BindingSource vatTuHangHoaBindingSource;
        /// <summary>
        /// Points at the whole dataset, and both detail binding sources take the
        /// Detail_ThongKeHangMoiTheoNhaCungCap member through it. The result grid, however, is
        /// bound to the table directly in btnLoad_Click.
        /// </summary>
        private BindingSource detailThongKeBanHangBindingSource;
        private BindingSource detailThongKeHangMoiTheoNhaCungCapBindingSource;
        private BindingSource detailThongKeHangMoiTheoNhaCungCapBindingSource1;
        private Detail_ThongKeHangMoiTheoNhaCungCapTableAdapter detail_ThongKeHangMoiTheoNhaCungCapTableAdapter;
        private RepositoryItemGridLookUpEdit rItemGridLookUpEditTienTe;
        private RepositoryItemGridLookUpEdit rItemLookUpEditDoiTuongNghiepVu;
        private GridView repositoryItemGridLookUpEdit1View;

        /// <summary>
        /// Only builds the controls. Catalogue data arrives in the Load handler, so the lists stay
        /// empty until the form is shown.
        /// </summary>
        public FrmThongKeHangMoiTheoNhaCungCap()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Runs the report query for the chosen period, suppliers and customer, then optionally
        /// adds warehouse stock and drops items whose stock is below the limit.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            // A customer must be chosen, because the exclusion subquery filters issue slips by
            // this customer. Pressing Delete in the box sets EditValue to Guid.Empty, but the text
            // check here is done first.
            if (this.cmbKhachHang.Text != "")
            {
                // Customer id sent as @MaKhachHang. It keeps Guid.Empty unless the customer box
                // holds a non-empty Guid.
                Guid empty = Guid.Empty;
                Guid targetId = Guid.Empty;
                // Both bounds are inclusive and are compared with the time of day, since the
                // editors carry hours and minutes. With an end at midnight of a day, an invoice at
                // 10:00 that same day is left out. The end value is also the moment at which stock
                // is computed.
                DateTime date = this.dtNgayBatDau.DateTime;
                DateTime time2 = this.dtNgayKetThuc.DateTime;
                int soluongton = -1;
                try
                {
                    // An empty or non-numeric limit leaves soluongton at -1, which the stock
                    // filter below treats as "no limit". Convert.ToInt32 rejects a value with
                    // decimals, so input such as "5.5" also ends up as -1.
                    soluongton = Convert.ToInt32(this.txtGioiHanSoLuongTon.Text.ToString());
                }
                catch (Exception)
                {
                }
                // Only a non-empty warehouse Guid turns on the per-item stock calculation and the
                // SoLuongTon column.
                if ((this.cmbKho.EditValue is Guid) && (((Guid)this.cmbKho.EditValue) != Guid.Empty))
                {
                    targetId = (Guid)this.cmbKho.EditValue;
                }
                if ((this.cmbKhachHang.EditValue is Guid) && (((Guid)this.cmbKhachHang.EditValue) != Guid.Empty))
                {
                    empty = (Guid)this.cmbKhachHang.EditValue;
                }
                else if ((soluongton != -1) && (soluongton != 0))
                {
                    MessageBox.Show("Nếu không chọn Kho thì không được chọn Giới hạn số lượng tồn)");
                }
                // The period label is worked out here, but the result is not used later in this
                // method.
                string str = this.cmbKyBaoCao.Text;
                if (str == "Cả năm")
                {
                    str = "Năm " + Config.NamTaiChinh;
                }
                else if (str == "Tùy chọn")
                {
                    str = string.Format("Từ ngày {0}/{1}/{2} đến ngày {3}/{4}/{5}", new object[] { date.Day, date.Month, date.Year, time2.Day, time2.Month, time2.Year });
                }
                FrmProgressBar.StartShowProgress();
                // One connection and one command serve the main query and every stock calculation
                // in the loop below, so the connection stays open until the finally block.
                SqlConnection connection = new SqlConnection(LocalSettings.ConnectString);
                SqlCommand selectCommand = connection.CreateCommand();
                try
                {
                    // This timeout also applies to each stock calculation that reuses the command.
                    selectCommand.CommandTimeout = Config.TimeOut;
                    connection.Open();
                    string str2 = "";
                    // With select all ticked, the grid's ticks are not read at all and no supplier
                    // filter applies.
                    if (this.chkChooseAllDoiTac.Checked)
                    {
                        str2 = "1 = 1";
                    }
                    else
                    {
                        // Supplier filter built from the ticked rows of the supplier grid. The
                        // "Choose" column must hold a non-null bool for every row, or the cast
                        // throws. Two ticked suppliers give "B.DoiTuongNghiepVu1ID IN ('id1',
                        // 'id2')".
                        str2 = "B.DoiTuongNghiepVu1ID IN (";
                        foreach (DataRow row2 in this.dsThongKeHangMoiTheoNhaCungCap.DoiTuongNghiepVu.Rows)
                        {
                            if ((bool)row2["Choose"])
                            {
                                // Each ID is written through its string form inside single quotes,
                                // one entry per ticked row.
                                str2 = str2 + string.Format("'{0}', ", row2["ID"]);
                            }
                        }
                        // A trailing "', " means at least one supplier was ticked. Substring drops
                        // the last ", " before adding ")". With none ticked, the clause becomes "1
                        // = 0", so the query returns no rows instead of failing on an empty IN
                        // list.
                        if (str2.EndsWith("', "))
                        {
                            str2 = str2.Substring(0, str2.Length - 2) + ")";
                        }
                        else
                        {
                            str2 = "1 = 0";
                        }
                    }
                    // Finds goods bought on a purchase invoice (HoaDonMuaHang) dated within the
                    // period, whose line items sit on documents derived from that invoice
                    // (B.ChungTuGocID = A.ChungTuID), minus every item ever issued to the customer
                    // on a PhieuXuatKho. The customer exclusion has no date limit. The supplier
                    // filter {0} is spliced in as text; only the customer and the dates are
                    // parameters.
                    selectCommand.CommandText = string.Format("SELECT  DISTINCT D.ID, D.Ma MaHangHoa, D.Ten TenHangHoa, E.Ten TenNhomHangHoa, D.DonViTinh DonViTinh, D.GiaBia, D.ChietKhauBan, D.TacGia, D.NhaXuatBan \nFROM LoaiChungTu LCT INNER JOIN ChungTu A ON LCT.ID = A.LoaiChungTuID \n       INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID \n       INNER JOIN  KhoanMucChungTu C ON B.ChungTuID = C.ChungTuID \n       INNER JOIN VatTuHangHoa D ON C.VatTuHangHoa1ID = D.ID \n       INNER JOIN NhomVatTuHangHoa E ON D.NhomVatTuHangHoaID = E.ID \nWHERE LCT.Ma = 'HoaDonMuaHang' \n       AND @ThoiDiemDau <= A.Ngay AND A.Ngay <= @ThoiDiemCuoi  \n       AND {0}  \n       AND D.ID NOT IN  \n           ( \n           SELECT  DISTINCT D.ID  \n           FROM LoaiChungTu LCT INNER JOIN ChungTu A ON LCT.ID = A.LoaiChungTuID \n               INNER JOIN  KhoanMucChungTu C ON A.ChungTuID = C.ChungTuID \n               INNER JOIN VatTuHangHoa D ON C.VatTuHangHoa1ID = D.ID \n           WHERE LCT.Ma = 'PhieuXuatKho'  \n                   AND A.DoiTuongNghiepVu1ID = @MaKhachHang \n           )                                         \n ORDER BY D.Ten \n ", str2);
                    selectCommand.CommandType = CommandType.Text;
                    // AddWithValue takes the SQL type from the .NET value: the Guid becomes a
                    // uniqueidentifier parameter and the two DateTime values become datetime
                    // parameters.
                    selectCommand.Parameters.AddWithValue("@MaKhachHang", empty);
                    selectCommand.Parameters.AddWithValue("@ThoiDiemDau", date);
                    selectCommand.Parameters.AddWithValue("@ThoiDiemCuoi", time2);
                    // The previous result is cleared first so that Fill does not merge new rows
                    // into stale ones.
                    this.dsThongKeHangMoiTheoNhaCungCap.Detail_ThongKeHangMoiTheoNhaCungCap.Clear();
                    // The adapter uses the connection opened above and leaves it open. Result
                    // columns are matched by name to the typed table. SoLuongTon is not selected,
                    // so it stays null unless the stock loop fills it.
                    new SqlDataAdapter(selectCommand).Fill(this.dsThongKeHangMoiTheoNhaCungCap.Detail_ThongKeHangMoiTheoNhaCungCap);
                    int num2 = 0;
                    // The count is taken before any row is deleted, so with 120 rows the status
                    // runs from 0/120 to 119/120.
                    int count = this.dsThongKeHangMoiTheoNhaCungCap.Detail_ThongKeHangMoiTheoNhaCungCap.Rows.Count;
                    if (targetId != Guid.Empty)
                    {
                        this.colSoLuongTon.Visible = true;
                        foreach (DataRow row2 in this.dsThongKeHangMoiTheoNhaCungCap.Detail_ThongKeHangMoiTheoNhaCungCap.Rows)
                        {
                            FrmProgressBar.Status = string.Format("Đang xử lý {0}/{1}", num2, count);
                            num2++;
                            // ID comes from the query's D.ID column, and the cast needs each value
                            // to be a Guid.
                            Guid vatTuHangHoaID = (Guid)row2["ID"];
                            VatTuHangHoa item = DanhMucVatTuHangHoa.Instance.GetByID(vatTuHangHoaID);
                            // Stock is computed one item at a time on the open connection, reusing
                            // selectCommand, so its text and parameters may no longer be those of
                            // the main query after this call. Time grows with the row count, which
                            // is why progress is reported per row.
                            TonKho kho = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(selectCommand, time2, targetId, vatTuHangHoaID);
                            // Worked example with a limit of 5: an item with stock 3 is deleted,
                            // while one with stock 5 stays, because the test is strictly less
                            // than.
                            row2["SoLuongTon"] = kho.SoLuong;
                            // Rows below the limit are only marked deleted: they stay in the Rows
                            // collection, so the foreach keeps going, and they drop out of the
                            // grid's view. A limit of -1 (empty or unparsable input) or 0 removes
                            // nothing, since stock under 0 is then the only case caught.
                            if ((kho.SoLuong < soluongton) && (soluongton > -1))
                            {
                                // Deleted rows still count in Rows.Count, so the print check for
                                // "no rows" does not notice when every row has been filtered out.
                                row2.Delete();
                            }
                        }
                    }
                    else
                    {
                        this.colSoLuongTon.Visible = false;
                    }
                    // The grid is bound to the table itself, not through the binding sources, and
                    // deleted rows drop out of its view.
                    this.gridControl.DataSource = this.dsThongKeHangMoiTheoNhaCungCap.Detail_ThongKeHangMoiTheoNhaCungCap;
                    FrmBase.FormatNumberInGridView(this.gridView);
                }
                catch (Exception exception)
                {
                    // Any failure lands here and is shown and logged, for example a null Choose
                    // value, a query error or a stock error. Rows already filled stay in the
                    // table.
                    FrmExceptionNotifier.ShowAndLog(exception);
                }
                finally
                {
                    connection.Close();
                }
                // This runs both after success and after a caught error, so the progress window is
                // closed in either case.
                FrmProgressBar.FinishShowProgress();
            }
            else
            {
                MessageBox.Show("Nhập thông tin Khách Hàng !");
            }
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            // The bool result of printing is not used here, since the print method shows its own
            // messages.
            this.PrintThongKeHangMoiTheoNhaCungCap();
        }

        /// <summary>
        /// Ticking or unticking "select all" overwrites every supplier row's Choose flag, so
        /// individual choices are lost.
        /// </summary>
        private void chkChooseAllDoiTac_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataRow row in this.dsThongKeHangMoiTheoNhaCungCap.DoiTuongNghiepVu.Rows)
            {
                // Each supplier row gets a non-null bool, which is what btnLoad_Click's cast of
                // Choose needs.
                row["Choose"] = this.chkChooseAllDoiTac.Checked;
            }
        }

        /// <summary>
        /// Delete clears the customer to Guid.Empty rather than null, which btnLoad treats as "no
        /// customer id".
        /// </summary>
        private void cmbKhachHang_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                this.cmbKhachHang.EditValue = Guid.Empty;
            }
        }

        /// <summary>
        /// Fills the start and end dates from the chosen period name, for example a quarter or a
        /// month.
        /// </summary>
        private void cmbKyBaoCao_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                FrmThamSoBaoCao.ThietLapKhoangThoiGianBaoCao(this.cmbKyBaoCao.Text, this.cmbKyBaoCao, this.dtNgayBatDau, this.dtNgayKetThuc);
            }
            catch (Exception exception)
            {
                FrmExceptionNotifier.ShowAndLog(exception);
            }
        }

        /// <summary>
        /// The binding sources were created with components as their container, so disposing it
        /// disposes them too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The catalogues are loaded only at run time, because the designer cannot reach the
        /// database. A loading error is swallowed, which leaves the lists empty.
        /// </summary>
        private void FrmThongKeHangMoiTheoNhaCungCap_Load(object sender, EventArgs e)
        {
            if (!base.DesignMode)
            {
                try
                {
                    // An empty limit makes btnLoad_Click fall back to -1, so no item is dropped
                    // for low stock until a number is typed.
                    this.txtGioiHanSoLuongTon.EditValue = "";
                    this.cmbKyBaoCao.SelectedItem = "Tùy chọn";
                    // The customer box returns the ID column as EditValue, which is the Guid that
                    // btnLoad_Click and printing read.
                    this.cmbKhachHang.DataSource = DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().DataView;
                    this.cmbKhachHang.DisplayColumn = "Ten";
                    this.cmbKhachHang.ValueColumn = "ID";
                    this.cmbKhachHang.AddVisibleColumn("Ma", "Mã");
                    this.cmbKhachHang.AddVisibleColumn("Ten", "Tên");
                    // The warehouse box works the same way. Choosing a warehouse is what turns on
                    // the stock column in btnLoad_Click.
                    this.cmbKho.DataSource = DanhMucKho.Instance.DataView;
                    this.cmbKho.DisplayColumn = "Ten";
                    this.cmbKho.ValueColumn = "ID";
                    this.cmbKho.AddVisibleColumn("Ma", "Mã");
                    this.cmbKho.AddVisibleColumn("Ten", "Tên");
                    // Suppliers are merged into the typed table, which carries the Choose column
                    // read by btnLoad.
                    this.dsThongKeHangMoiTheoNhaCungCap.DoiTuongNghiepVu.Merge(DanhMucDoiTuongNghiepVu.GetDanhMucNhaCungCap().DataTable);
                    // ToTable copies only the rows and columns visible in the view before they are
                    // merged.
                    this.dsThongKeHangMoiTheoNhaCungCap.VatTuHangHoa.Merge(DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView.ToTable());
                }
                catch (Exception)
                {
                }
                // This runs outside the try, so the filter settings apply even when loading the
                // catalogues failed. Contains lets a typed fragment match anywhere in a cell.
                foreach (GridColumn column in this.gridViewDsDoiTac.Columns)
                {
                    column.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
                }
                foreach (GridColumn column in this.gridView.Columns)
                {
                    column.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
                }
                // Set after the suppliers are merged, so the CheckedChanged handler writes false
                // into every merged row's Choose. If merging failed, there are no rows to change.
                this.chkChooseAllDoiTac.Checked = false;
                // Stays hidden until a load with a warehouse chosen shows it.
                this.colSoLuongTon.Visible = false;
                FrmBase.FormatTextEdit(this.txtGioiHanSoLuongTon, TextFormatType.Integer);
            }
        }

        /// <summary>
        /// Creates the controls and wires handlers for the select-all box, the Load and print
        /// buttons, the period combo and the form's Load event. The supplier grid is bound through
        /// doiTuongNghiepVuBindingSource, while the result grid gets no data source here and waits
        /// for btnLoad_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(FrmThongKeHangMoiTheoNhaCungCap));
            GridLevelNode node = new GridLevelNode();
            this.gridControl = new GridControl();
            this.gridView = new GridView();
            this.colMaHangHoa = new GridColumn();
            this.colTenHangHoa = new GridColumn();
            this.colTenNhomHangHoa = new GridColumn();
            this.colDonViTinh = new GridColumn();
            this.colGiaBia = new GridColumn();
            this.colSoLuongTon = new GridColumn();
            this.colChietKhauBan = new GridColumn();
            this.rItemLookUpEditDoiTuongNghiepVu = new RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit1View = new GridView();
            this.rItemGridLookUpEditTienTe = new RepositoryItemGridLookUpEdit();
            this.gridView1 = new GridView();
            this.detailThongKeHangMoiTheoNhaCungCapBindingSource = new BindingSource(this.components);
            this.detailThongKeBanHangBindingSource = new BindingSource(this.components);
            this.dsThongKeHangMoiTheoNhaCungCap = new DsThongKeHangMoiTheoNhaCungCap();
            this.vatTuHangHoaBindingSource = new BindingSource(this.components);
            this.groupControl2 = new GroupControl();
            this.chkChooseAllDoiTac = new CheckEdit();
            this.gridControlDsDoiTac = new GridControl();
            this.doiTuongNghiepVuBindingSource = new BindingSource(this.components);
            this.gridViewDsDoiTac = new GridView();
            this.colChoose = new GridColumn();
            this.colMa = new GridColumn();
            this.colTen = new GridColumn();
            this.colDiaChi = new GridColumn();
            this.groupControl4 = new GroupControl();
            this.cmbKhachHang = new MultiSearchDropDown();
            this.dateEdit1 = new DateEdit();
            this.label5 = new Label();
            this.label8 = new Label();
            this.label6 = new Label();
            this.dateEdit2 = new DateEdit();
            this.btnPreview = new SimpleButton();
            this.btnLoad = new SimpleButton();
            this.doiTuongNghiepVuTableAdapter = new DoiTuongNghiepVuTableAdapter();
            this.vatTuHangHoaTableAdapter = new VatTuHangHoaTableAdapter();
            this.detail_ThongKeHangMoiTheoNhaCungCapTableAdapter = new Detail_ThongKeHangMoiTheoNhaCungCapTableAdapter();
            this.detailThongKeHangMoiTheoNhaCungCapBindingSource1 = new BindingSource(this.components);
            this.groupControl3 = new GroupControl();
            this.label3 = new Label();
            this.txtGioiHanSoLuongTon = new TextEdit();
            this.label7 = new Label();
            this.cmbKho = new MultiSearchDropDown();
            this.dtNgayBatDau = new DateEdit();
            this.label1 = new Label();
            this.label2 = new Label();
            this.dtNgayKetThuc = new DateEdit();
            this.cmbKyBaoCao = new ComboBoxEdit();
            this.label4 = new Label();
            this.groupControl1 = new GroupControl();
            this.gridControl.BeginInit();
            this.gridView.BeginInit();
            this.rItemLookUpEditDoiTuongNghiepVu.BeginInit();
            this.repositoryItemGridLookUpEdit1View.BeginInit();
            this.rItemGridLookUpEditTienTe.BeginInit();
            this.gridView1.BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.detailThongKeHangMoiTheoNhaCungCapBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.detailThongKeBanHangBindingSource).BeginInit();
            this.dsThongKeHangMoiTheoNhaCungCap.BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.vatTuHangHoaBindingSource).BeginInit();
            this.groupControl2.BeginInit();
            this.groupControl2.SuspendLayout();
            this.chkChooseAllDoiTac.Properties.BeginInit();
            this.gridControlDsDoiTac.BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.doiTuongNghiepVuBindingSource).BeginInit();
            this.gridViewDsDoiTac.BeginInit();
            this.groupControl4.BeginInit();
            this.groupControl4.SuspendLayout();
            this.dateEdit1.Properties.VistaTimeProperties.BeginInit();
            this.dateEdit1.Properties.BeginInit();
            this.dateEdit2.Properties.VistaTimeProperties.BeginInit();
            this.dateEdit2.Properties.BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.detailThongKeHangMoiTheoNhaCungCapBindingSource1).BeginInit();
            this.groupControl3.BeginInit();
            this.groupControl3.SuspendLayout();
            this.txtGioiHanSoLuongTon.Properties.BeginInit();
            this.dtNgayBatDau.Properties.VistaTimeProperties.BeginInit();
            this.dtNgayBatDau.Properties.BeginInit();
            this.dtNgayKetThuc.Properties.VistaTimeProperties.BeginInit();
            this.dtNgayKetThuc.Properties.BeginInit();
            this.cmbKyBaoCao.Properties.BeginInit();
            this.groupControl1.BeginInit();
            this.groupControl1.SuspendLayout();
            base.SuspendLayout();
            this.printableComponentLink.ImageStream = (ImageCollectionStreamer)manager.GetObject("printableComponentLink.ImageStream");
            this.btnClose.Location = new System.Drawing.Point(0x387, 0x27f);
            this.btnClose.Size = new System.Drawing.Size(0x45, 0x17);
            this.gridControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            node.RelationName = "Level1";
            this.gridControl.LevelTree.Nodes.AddRange(new GridLevelNode[] { node });
            this.gridControl.Location = new System.Drawing.Point(12, 12);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.RepositoryItems.AddRange(new RepositoryItem[] { this.rItemLookUpEditDoiTuongNghiepVu, this.rItemGridLookUpEditTienTe });
            this.gridControl.Size = new System.Drawing.Size(0x3c0, 0x15f);
            this.gridControl.TabIndex = 0x1c;
            this.gridControl.ViewCollection.AddRange(new BaseView[] { this.gridView });
            this.gridView.Columns.AddRange(new GridColumn[] { this.colMaHangHoa, this.colTenHangHoa, this.colTenNhomHangHoa, this.colDonViTinh, this.colGiaBia, this.colSoLuongTon, this.colChietKhauBan });
            this.gridView.GridControl = this.gridControl;
            this.gridView.GroupPanelText = "Kéo và thả cột vào đây để nhóm theo cột";
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsCustomization.AllowGroup = false;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsView.AllowCellMerge = true;
            this.gridView.OptionsView.EnableAppearanceOddRow = true;
            this.gridView.OptionsView.ShowAutoFilterRow = true;
            this.gridView.OptionsView.ShowFooter = true;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowIndicator = false;
            this.gridView.SortInfo.AddRange(new GridColumnSortInfo[] { new GridColumnSortInfo(this.colTenHangHoa, ColumnSortOrder.Ascending) });
            this.colMaHangHoa.Caption = "Mã";
            this.colMaHangHoa.FieldName = "MaHangHoa";
            this.colMaHangHoa.Name = "colMaHangHoa";
            this.colMaHangHoa.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.colMaHangHoa.Visible = true;
            this.colMaHangHoa.VisibleIndex = 0;
            this.colMaHangHoa.Width = 0x6b;
            this.colTenHangHoa.Caption = "Hàng hóa";
            this.colTenHangHoa.FieldName = "TenHangHoa";
            this.colTenHangHoa.Name = "colTenHangHoa";
            this.colTenHangHoa.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.colTenHangHoa.SortMode = ColumnSortMode.DisplayText;
            this.colTenHangHoa.SummaryItem.DisplayFormat = "{0: ### ### ### ###}";
            this.colTenHangHoa.SummaryItem.SummaryType = SummaryItemType.Count;
            this.colTenHangHoa.Visible = true;
            this.colTenHangHoa.VisibleIndex = 1;
            this.colTenHangHoa.Width = 0x17e;
            this.colTenNhomHangHoa.Caption = "Nhóm hàng hóa";
            this.colTenNhomHangHoa.FieldName = "TenNhomHangHoa";
            this.colTenNhomHangHoa.Name = "colTenNhomHangHoa";
            this.colTenNhomHangHoa.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.colTenNhomHangHoa.Visible = true;
            this.colTenNhomHangHoa.VisibleIndex = 2;
            this.colTenNhomHangHoa.Width = 0x71;
            this.colDonViTinh.Caption = "Đơn vị tính";
            this.colDonViTinh.FieldName = "DonViTinh";
            this.colDonViTinh.Name = "colDonViTinh";
            this.colDonViTinh.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.colDonViTinh.Visible = true;
            this.colDonViTinh.VisibleIndex = 4;
            this.colDonViTinh.Width = 0x57;
            this.colGiaBia.Caption = "Giá bán lẻ";
            this.colGiaBia.FieldName = "GiaBia";
            this.colGiaBia.Name = "colGiaBia";
            this.colGiaBia.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.colGiaBia.Visible = true;
            this.colGiaBia.VisibleIndex = 5;
            this.colGiaBia.Width = 0x5f;
            this.colSoLuongTon.Caption = "Số lượng tồn";
            this.colSoLuongTon.DisplayFormat.FormatType = FormatType.Numeric;
            this.colSoLuongTon.FieldName = "SoLuongTon";
            this.colSoLuongTon.Name = "colSoLuongTon";
            this.colSoLuongTon.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.colSoLuongTon.OptionsColumn.ReadOnly = true;
            this.colSoLuongTon.Visible = true;
            this.colSoLuongTon.VisibleIndex = 6;
            this.colSoLuongTon.Width = 0x54;
            this.colChietKhauBan.Caption = "Chiết khấu bán buôn";
            this.colChietKhauBan.FieldName = "ChietKhauBan";
            this.colChietKhauBan.Name = "colChietKhauBan";
            this.colChietKhauBan.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.colChietKhauBan.OptionsColumn.ReadOnly = true;
            this.colChietKhauBan.UnboundType = UnboundColumnType.Integer;
            this.colChietKhauBan.Visible = true;
            this.colChietKhauBan.VisibleIndex = 3;
            this.colChietKhauBan.Width = 0x58;
            this.rItemLookUpEditDoiTuongNghiepVu.AutoHeight = false;
            this.rItemLookUpEditDoiTuongNghiepVu.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.rItemLookUpEditDoiTuongNghiepVu.DisplayMember = "Ten";
            this.rItemLookUpEditDoiTuongNghiepVu.Name = "rItemLookUpEditDoiTuongNghiepVu";
            this.rItemLookUpEditDoiTuongNghiepVu.ValueMember = "DoiTuongNghiepVuID";
            this.rItemLookUpEditDoiTuongNghiepVu.View = this.repositoryItemGridLookUpEdit1View;
            this.repositoryItemGridLookUpEdit1View.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            this.repositoryItemGridLookUpEdit1View.Name = "repositoryItemGridLookUpEdit1View";
            this.repositoryItemGridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemGridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            this.rItemGridLookUpEditTienTe.AutoHeight = false;
            this.rItemGridLookUpEditTienTe.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.rItemGridLookUpEditTienTe.DisplayMember = "Ten";
            this.rItemGridLookUpEditTienTe.Name = "rItemGridLookUpEditTienTe";
            this.rItemGridLookUpEditTienTe.ValueMember = "TienTeID";
            this.rItemGridLookUpEditTienTe.View = this.gridView1;
            this.gridView1.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.detailThongKeHangMoiTheoNhaCungCapBindingSource.DataMember = "Detail_ThongKeHangMoiTheoNhaCungCap";
            this.detailThongKeHangMoiTheoNhaCungCapBindingSource.DataSource = this.detailThongKeBanHangBindingSource;
            this.detailThongKeBanHangBindingSource.DataSource = this.dsThongKeHangMoiTheoNhaCungCap;
            this.detailThongKeBanHangBindingSource.Position = 0;
            this.dsThongKeHangMoiTheoNhaCungCap.DataSetName = "dsThongKeHangMoiTheoNhaCungCap";
            this.dsThongKeHangMoiTheoNhaCungCap.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            this.vatTuHangHoaBindingSource.DataMember = "VatTuHangHoa";
            this.vatTuHangHoaBindingSource.DataSource = this.dsThongKeHangMoiTheoNhaCungCap;
            this.groupControl2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupControl2.Controls.Add(this.chkChooseAllDoiTac);
            this.groupControl2.Controls.Add(this.gridControlDsDoiTac);
            this.groupControl2.Location = new System.Drawing.Point(12, 0x171);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(0x275, 0x125);
            this.groupControl2.TabIndex = 0x1a;
            this.groupControl2.Text = "Lọc theo Nhà cung cấp";
            this.chkChooseAllDoiTac.EditValue = true;
            this.chkChooseAllDoiTac.Location = new System.Drawing.Point(5, 0x16);
            this.chkChooseAllDoiTac.Name = "chkChooseAllDoiTac";
            this.chkChooseAllDoiTac.Properties.Caption = "Chọn tất";
            this.chkChooseAllDoiTac.Size = new System.Drawing.Size(0x6c, 0x13);
            this.chkChooseAllDoiTac.TabIndex = 0x7e9;
            this.chkChooseAllDoiTac.CheckedChanged += new EventHandler(this.chkChooseAllDoiTac_CheckedChanged);
            this.gridControlDsDoiTac.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridControlDsDoiTac.DataSource = this.doiTuongNghiepVuBindingSource;
            this.gridControlDsDoiTac.Location = new System.Drawing.Point(2, 0x32);
            this.gridControlDsDoiTac.MainView = this.gridViewDsDoiTac;
            this.gridControlDsDoiTac.Name = "gridControlDsDoiTac";
            this.gridControlDsDoiTac.Size = new System.Drawing.Size(0x271, 0xf1);
            this.gridControlDsDoiTac.TabIndex = 0x12;
            this.gridControlDsDoiTac.ViewCollection.AddRange(new BaseView[] { this.gridViewDsDoiTac });
            this.doiTuongNghiepVuBindingSource.DataMember = "DoiTuongNghiepVu";
            this.doiTuongNghiepVuBindingSource.DataSource = this.dsThongKeHangMoiTheoNhaCungCap;
            this.gridViewDsDoiTac.Columns.AddRange(new GridColumn[] { this.colChoose, this.colMa, this.colTen, this.colDiaChi });
            this.gridViewDsDoiTac.GridControl = this.gridControlDsDoiTac;
            this.gridViewDsDoiTac.GroupPanelText = "Kéo và thả cột vào đây để nhóm theo cột";
            this.gridViewDsDoiTac.Name = "gridViewDsDoiTac";
            this.gridViewDsDoiTac.OptionsCustomization.AllowGroup = false;
            this.gridViewDsDoiTac.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewDsDoiTac.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewDsDoiTac.OptionsView.ShowAutoFilterRow = true;
            this.gridViewDsDoiTac.OptionsView.ShowGroupPanel = false;
            this.gridViewDsDoiTac.OptionsView.ShowIndicator = false;
            this.colChoose.Caption = "Chọn";
            this.colChoose.FieldName = "Choose";
            this.colChoose.Name = "colChoose";
            this.colChoose.Visible = true;
            this.colChoose.VisibleIndex = 0;
            this.colChoose.Width = 0x58;
            this.colMa.Caption = "Mã";
            this.colMa.FieldName = "Ma";
            this.colMa.Name = "colMa";
            this.colMa.OptionsColumn.AllowEdit = false;
            this.colMa.Visible = true;
            this.colMa.VisibleIndex = 1;
            this.colMa.Width = 0x91;
            this.colTen.Caption = "Tên";
            this.colTen.FieldName = "Ten";
            this.colTen.Name = "colTen";
            this.colTen.OptionsColumn.AllowEdit = false;
            this.colTen.Visible = true;
            this.colTen.VisibleIndex = 2;
            this.colTen.Width = 0xe2;
            this.colDiaChi.Caption = "Địa chỉ";
            this.colDiaChi.FieldName = "DiaChi";
            this.colDiaChi.Name = "colDiaChi";
            this.colDiaChi.OptionsColumn.AllowEdit = false;
            this.colDiaChi.Visible = true;
            this.colDiaChi.VisibleIndex = 3;
            this.colDiaChi.Width = 0x131;
            this.groupControl4.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.groupControl4.Appearance.BackColor = Color.Transparent;
            this.groupControl4.Appearance.ForeColor = Color.Black;
            this.groupControl4.Appearance.Options.UseBackColor = true;
            this.groupControl4.Appearance.Options.UseForeColor = true;
            this.groupControl4.Controls.Add(this.cmbKhachHang);
            this.groupControl4.Controls.Add(this.dateEdit1);
            this.groupControl4.Controls.Add(this.label5);
            this.groupControl4.Controls.Add(this.label8);
            this.groupControl4.Controls.Add(this.label6);
            this.groupControl4.Controls.Add(this.dateEdit2);
            this.groupControl4.Location = new System.Drawing.Point(0x288, 0x1e3);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(0x144, 0x30);
            this.groupControl4.TabIndex = 0x1d;
            this.groupControl4.Text = "Khách hàng";
            this.cmbKhachHang.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cmbKhachHang.DataSource = null;
            this.cmbKhachHang.DisplayColumn = null;
            this.cmbKhachHang.EditValue = null;
            this.cmbKhachHang.Location = new System.Drawing.Point(120, 0x17);
            this.cmbKhachHang.Name = "cmbKhachHang";
            this.cmbKhachHang.PopupHeight = 0x125;
            this.cmbKhachHang.PopupWidth = 0x148;
            this.cmbKhachHang.SearchWithNumber = true;
            this.cmbKhachHang.ShouldSkipChangingEnterToTab = false;
            this.cmbKhachHang.ShowAddButton = false;
            this.cmbKhachHang.Size = new System.Drawing.Size(0xc7, 20);
            this.cmbKhachHang.SortColumn = "";
            this.cmbKhachHang.TabIndex = 11;
            this.cmbKhachHang.ValueColumn = null;
            this.dateEdit1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dateEdit1.EditValue = null;
            this.dateEdit1.Location = new System.Drawing.Point(0x5d, 0x4d);
            this.dateEdit1.Name = "dateEdit1";
            this.dateEdit1.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.dateEdit1.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dateEdit1.Properties.DisplayFormat.FormatType = FormatType.DateTime;
            this.dateEdit1.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.dateEdit1.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.dateEdit1.Size = new System.Drawing.Size(0xe2, 20);
            this.dateEdit1.TabIndex = 3;
            this.label5.AutoSize = true;
            this.label5.ForeColor = Color.Crimson;
            this.label5.Location = new System.Drawing.Point(5, 0x4d);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(0x4a, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Ngày kết thúc";
            this.label8.AutoSize = true;
            this.label8.ForeColor = Color.Crimson;
            this.label8.Location = new System.Drawing.Point(3, 0x1a);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(0x3f, 13);
            this.label8.TabIndex = 6;
            this.label8.Text = "Khách hàng";
            this.label6.AutoSize = true;
            this.label6.ForeColor = Color.Crimson;
            this.label6.Location = new System.Drawing.Point(5, 50);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(0x48, 13);
            this.label6.TabIndex = 6;
            this.label6.Text = "Ngày bắt đầu";
            this.dateEdit2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dateEdit2.EditValue = null;
            this.dateEdit2.Location = new System.Drawing.Point(0x5d, 0x33);
            this.dateEdit2.Name = "dateEdit2";
            this.dateEdit2.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.dateEdit2.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dateEdit2.Properties.DisplayFormat.FormatType = FormatType.DateTime;
            this.dateEdit2.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.dateEdit2.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.dateEdit2.Size = new System.Drawing.Size(0xe2, 20);
            this.dateEdit2.TabIndex = 2;
            this.btnPreview.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnPreview.Image = (Image)manager.GetObject("btnPreview.Image");
            this.btnPreview.Location = new System.Drawing.Point(0x30d, 0x27f);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(0x45, 0x17);
            this.btnPreview.TabIndex = 0x17;
            this.btnPreview.Text = "&In ";
            this.btnPreview.Click += new EventHandler(this.btnPreview_Click);
            this.btnLoad.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnLoad.Image = (Image)manager.GetObject("btnLoad.Image");
            this.btnLoad.Location = new System.Drawing.Point(0x28b, 0x27f);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(0x45, 0x17);
            this.btnLoad.TabIndex = 0x18;
            this.btnLoad.Text = "Load";
            this.btnLoad.Click += new EventHandler(this.btnLoad_Click);
            this.doiTuongNghiepVuTableAdapter.ClearBeforeFill = true;
            this.vatTuHangHoaTableAdapter.ClearBeforeFill = true;
            this.detail_ThongKeHangMoiTheoNhaCungCapTableAdapter.ClearBeforeFill = true;
            this.detailThongKeHangMoiTheoNhaCungCapBindingSource1.DataMember = "Detail_ThongKeHangMoiTheoNhaCungCap";
            this.detailThongKeHangMoiTheoNhaCungCapBindingSource1.DataSource = this.detailThongKeBanHangBindingSource;
            this.groupControl3.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.groupControl3.Controls.Add(this.label3);
            this.groupControl3.Controls.Add(this.txtGioiHanSoLuongTon);
            this.groupControl3.Controls.Add(this.label7);
            this.groupControl3.Controls.Add(this.cmbKho);
            this.groupControl3.Location = new System.Drawing.Point(0x288, 0x21d);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(0x144, 0x52);
            this.groupControl3.TabIndex = 30;
            this.groupControl3.Text = "Điều kiện lọc khác";
            this.label3.AutoSize = true;
            this.label3.ForeColor = Color.Black;
            this.label3.Location = new System.Drawing.Point(6, 0x35);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0x6c, 13);
            this.label3.TabIndex = 0x7eb;
            this.label3.Text = "Giới hạn số lượng tồn";
            this.txtGioiHanSoLuongTon.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtGioiHanSoLuongTon.EnterMoveNextControl = true;
            this.txtGioiHanSoLuongTon.Location = new System.Drawing.Point(120, 50);
            this.txtGioiHanSoLuongTon.Name = "txtGioiHanSoLuongTon";
            this.txtGioiHanSoLuongTon.Properties.DisplayFormat.FormatType = FormatType.Numeric;
            this.txtGioiHanSoLuongTon.Properties.Mask.EditMask = "n";
            this.txtGioiHanSoLuongTon.Properties.Mask.MaskType = MaskType.Numeric;
            this.txtGioiHanSoLuongTon.Size = new System.Drawing.Size(0xc7, 20);
            this.txtGioiHanSoLuongTon.TabIndex = 0x7ec;
            this.label7.AutoSize = true;
            this.label7.ForeColor = Color.Black;
            this.label7.Location = new System.Drawing.Point(5, 0x1b);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(0x33, 13);
            this.label7.TabIndex = 0x7ea;
            this.label7.Text = "Theo kho";
            this.cmbKho.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cmbKho.DataSource = null;
            this.cmbKho.DisplayColumn = null;
            this.cmbKho.EditValue = null;
            this.cmbKho.Location = new System.Drawing.Point(120, 0x18);
            this.cmbKho.Name = "cmbKho";
            this.cmbKho.PopupHeight = 0x125;
            this.cmbKho.PopupWidth = 0x148;
            this.cmbKho.SearchWithNumber = true;
            this.cmbKho.ShouldSkipChangingEnterToTab = false;
            this.cmbKho.ShowAddButton = false;
            this.cmbKho.Size = new System.Drawing.Size(0xc7, 20);
            this.cmbKho.SortColumn = "";
            this.cmbKho.TabIndex = 11;
            this.cmbKho.ValueColumn = null;
            this.dtNgayBatDau.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dtNgayBatDau.EditValue = null;
            this.dtNgayBatDau.Location = new System.Drawing.Point(120, 0x33);
            this.dtNgayBatDau.Name = "dtNgayBatDau";
            this.dtNgayBatDau.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.dtNgayBatDau.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dtNgayBatDau.Properties.DisplayFormat.FormatType = FormatType.DateTime;
            this.dtNgayBatDau.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.dtNgayBatDau.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.dtNgayBatDau.Size = new System.Drawing.Size(0xc7, 20);
            this.dtNgayBatDau.TabIndex = 2;
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.Crimson;
            this.label1.Location = new System.Drawing.Point(5, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0x48, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Ngày bắt đầu";
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.Crimson;
            this.label2.Location = new System.Drawing.Point(5, 0x4d);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0x4a, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Ngày kết thúc";
            this.dtNgayKetThuc.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dtNgayKetThuc.EditValue = null;
            this.dtNgayKetThuc.Location = new System.Drawing.Point(120, 0x4d);
            this.dtNgayKetThuc.Name = "dtNgayKetThuc";
            this.dtNgayKetThuc.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.dtNgayKetThuc.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dtNgayKetThuc.Properties.DisplayFormat.FormatType = FormatType.DateTime;
            this.dtNgayKetThuc.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.dtNgayKetThuc.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.dtNgayKetThuc.Size = new System.Drawing.Size(0xc7, 20);
            this.dtNgayKetThuc.TabIndex = 3;
            this.cmbKyBaoCao.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cmbKyBaoCao.Location = new System.Drawing.Point(120, 0x19);
            this.cmbKyBaoCao.Name = "cmbKyBaoCao";
            this.cmbKyBaoCao.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.cmbKyBaoCao.Properties.Items.AddRange(new object[] { "Cả năm", "Quý I", "Quý II", "Quý III", "Quý IV", "Tháng 1", "Tháng 2", "Tháng 3", "Tháng 4", "Tháng 5", "Tháng 6", "Tháng 7", "Tháng 8", "Tháng 9", "Tháng 10", "Tháng 11", "Tháng 12", "Hôm nay", "Tùy chọn" });
            this.cmbKyBaoCao.Size = new System.Drawing.Size(0xc7, 20);
            this.cmbKyBaoCao.TabIndex = 1;
            this.cmbKyBaoCao.SelectedIndexChanged += new EventHandler(this.cmbKyBaoCao_SelectedIndexChanged);
            this.label4.AutoSize = true;
            this.label4.ForeColor = Color.Crimson;
            this.label4.Location = new System.Drawing.Point(5, 0x1c);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0x57, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Chọn kỳ báo cáo";
            this.groupControl1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.groupControl1.Controls.Add(this.label4);
            this.groupControl1.Controls.Add(this.cmbKyBaoCao);
            this.groupControl1.Controls.Add(this.dtNgayKetThuc);
            this.groupControl1.Controls.Add(this.label2);
            this.groupControl1.Controls.Add(this.label1);
            this.groupControl1.Controls.Add(this.dtNgayBatDau);
            this.groupControl1.Location = new System.Drawing.Point(0x288, 0x171);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(0x144, 110);
            this.groupControl1.TabIndex = 0x19;
            this.groupControl1.Text = "Kỳ thống kê";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.ClientSize = new System.Drawing.Size(0x3d8, 0x29c);
            base.Controls.Add(this.groupControl3);
            base.Controls.Add(this.gridControl);
            base.Controls.Add(this.groupControl2);
            base.Controls.Add(this.groupControl1);
            base.Controls.Add(this.groupControl4);
            base.Controls.Add(this.btnPreview);
            base.Controls.Add(this.btnLoad);
            base.Name = "FrmThongKeHangMoiTheoNhaCungCap";
            this.Tag = "";
            this.Text = "Thống kê hàng mới theo nhà cung cấp";
            base.Load += new EventHandler(this.FrmThongKeHangMoiTheoNhaCungCap_Load);
            base.Controls.SetChildIndex(this.btnLoad, 0);
            base.Controls.SetChildIndex(this.btnPreview, 0);
            base.Controls.SetChildIndex(this.groupControl4, 0);
            base.Controls.SetChildIndex(this.groupControl1, 0);
            base.Controls.SetChildIndex(this.groupControl2, 0);
            base.Controls.SetChildIndex(this.gridControl, 0);
            base.Controls.SetChildIndex(this.btnClose, 0);
            base.Controls.SetChildIndex(this.groupControl3, 0);
            this.gridControl.EndInit();
            this.gridView.EndInit();
            this.rItemLookUpEditDoiTuongNghiepVu.EndInit();
            this.repositoryItemGridLookUpEdit1View.EndInit();
            this.rItemGridLookUpEditTienTe.EndInit();
            this.gridView1.EndInit();
            ((System.ComponentModel.ISupportInitialize)this.detailThongKeHangMoiTheoNhaCungCapBindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.detailThongKeBanHangBindingSource).EndInit();
            this.dsThongKeHangMoiTheoNhaCungCap.EndInit();
            ((System.ComponentModel.ISupportInitialize)this.vatTuHangHoaBindingSource).EndInit();
            this.groupControl2.EndInit();
            this.groupControl2.ResumeLayout(false);
            this.chkChooseAllDoiTac.Properties.EndInit();
            this.gridControlDsDoiTac.EndInit();
            ((System.ComponentModel.ISupportInitialize)this.doiTuongNghiepVuBindingSource).EndInit();
            this.gridViewDsDoiTac.EndInit();
            this.groupControl4.EndInit();
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            this.dateEdit1.Properties.VistaTimeProperties.EndInit();
            this.dateEdit1.Properties.EndInit();
            this.dateEdit2.Properties.VistaTimeProperties.EndInit();
            this.dateEdit2.Properties.EndInit();
            ((System.ComponentModel.ISupportInitialize)this.detailThongKeHangMoiTheoNhaCungCapBindingSource1).EndInit();
            this.groupControl3.EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            this.txtGioiHanSoLuongTon.Properties.EndInit();
            this.dtNgayBatDau.Properties.VistaTimeProperties.EndInit();
            this.dtNgayBatDau.Properties.EndInit();
            this.dtNgayKetThuc.Properties.VistaTimeProperties.EndInit();
            this.dtNgayKetThuc.Properties.EndInit();
            this.cmbKyBaoCao.Properties.EndInit();
            this.groupControl1.EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Fills the company info, print parameters and customer tables, then opens the Crystal
        /// report. Returns false when nothing has been loaded or an error occurs.
        /// </summary>
        public bool PrintThongKeHangMoiTheoNhaCungCap()
        {
            if (this.dsThongKeHangMoiTheoNhaCungCap.Detail_ThongKeHangMoiTheoNhaCungCap.Rows.Count == 0)
            {
                MessageBox.Show("Không có hàng mới hiển thị.\nBạn cần Load danh mục hàng mới lên trước khi in phiếu.");
                return false;
            }
            // The connection is never opened here. SqlDataAdapter.Fill opens a closed connection
            // itself and closes it again after each fill.
            SqlConnection connection = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                DateTime date = this.dtNgayBatDau.DateTime;
                DateTime time2 = this.dtNgayKetThuc.DateTime;
                SqlCommand selectCommand = connection.CreateCommand();
                selectCommand.CommandTimeout = Config.TimeOut;
                SqlDataAdapter adapter = null;
                selectCommand.CommandText = "Select_ThongTinDoanhNghiep2";
                selectCommand.Parameters.Clear();
                selectCommand.CommandType = CommandType.StoredProcedure;
                adapter = new SqlDataAdapter(selectCommand);
                // Each table is cleared before its fill, so repeated prints do not pile up rows.
                this.dsThongKeHangMoiTheoNhaCungCap.ThongTinDoanhNghiep.Clear();
                adapter.Fill(this.dsThongKeHangMoiTheoNhaCungCap.ThongTinDoanhNghiep);
                this.dsThongKeHangMoiTheoNhaCungCap.ThongSoKhac.Clear();
                // ThongSoKhac gets exactly one row per print. The dates are read from the editors
                // again, so the printed period is whatever they show at print time, which need not
                // match the loaded data.
                DataRow row = this.dsThongKeHangMoiTheoNhaCungCap.ThongSoKhac.NewRow();
                row["UserCreate"] = CustomSecurity.User.CurUser.FullName;
                row["NgayCreate"] = DateTime.Now;
                row["TuNgay"] = date;
                row["DenNgay"] = time2;
                this.dsThongKeHangMoiTheoNhaCungCap.ThongSoKhac.Rows.Add(row);
                string str = "SELECT Ten TenKhachHang, DiaChi DiaChiKhachHang FROM DoiTuongNghiepVu WHERE ID = @KhachHangID";
                selectCommand.CommandText = str;
                selectCommand.CommandType = CommandType.Text;
                // A null customer is sent as DBNull, so the query matches no row and the customer
                // table stays empty.
                selectCommand.Parameters.AddWithValue("@KhachHangID", this.cmbKhachHang.EditValue ?? DBNull.Value);
                adapter = new SqlDataAdapter(selectCommand);
                this.dsThongKeHangMoiTheoNhaCungCap.KhachHang.Clear();
                // The aliases give the result columns the names TenKhachHang and DiaChiKhachHang,
                // and the fill into the KhachHang table matches columns by name.
                adapter.Fill(this.dsThongKeHangMoiTheoNhaCungCap, "KhachHang");
                string str2 = string.Format("SELECT * FROM DoiTuongNghiepVu", new object[0]);
                // The @KhachHangID parameter is still attached to the command, but this query does
                // not reference it.
                selectCommand.CommandText = str2;
                selectCommand.CommandType = CommandType.Text;
                adapter = new SqlDataAdapter(selectCommand);
                // This replaces the supplier list with every DoiTuongNghiepVu row, so the ticks
                // made in the supplier grid are lost after printing.
                this.dsThongKeHangMoiTheoNhaCungCap.DoiTuongNghiepVu.Clear();
                adapter.Fill(this.dsThongKeHangMoiTheoNhaCungCap, "DoiTuongNghiepVu");
                RptPrintThongKeHangMoiTheoNhaCungCap source = new RptPrintThongKeHangMoiTheoNhaCungCap();
                // The report receives the whole dataset, so the detail rows and every table filled
                // above reach it together.
                source.SetDataSource(this.dsThongKeHangMoiTheoNhaCungCap);
                // The preview window is shown without waiting, so true is returned as soon as it
                // opens.
                new FrmPrintReport(source, "In thống kê hàng mới").Show();
                return true;
            }
            catch (Exception exception)
            {
                FrmExceptionNotifier.ShowAndLog(exception);
                return false;
            }
            finally
            {
                // Close on a connection that Fill has already closed has no further effect.
                connection.Close();
            }
        }
    }
}
