/*
 * Builds the stock-issue summary report. On load, the warehouse drop-down is filled.
 * PrepareDataForReport adds the company info and a one-row period table to a DataSet, then
 * computes issued quantity and value for each warehouse and item pair through
 * TonKho.CalculatePhatSinhXuat, using one open command. When a warehouse is selected, only that
 * warehouse is processed, and the check box can drop pairs with no issued quantity. The DataSet
 * becomes the data source of _Report, which PrintReport opens in a print window.
 */
using System;
using Lists;
using CustomControls;
using System.Data.SqlClient;
using GeneralLibs;
using BasicForms;

namespace ReportGenerators.QuanLyKho
{
    /// <summary>
    /// Form tham số tổng hợp hàng xuất kho
    /// </summary>
    public partial class FrmThamSoTongHopHangXuatKho : BasicForms.FrmThamSoBaoCao
    {
        #region Constructor
        /// <summary>
        /// Khởi tạo form
        /// </summary>
        public FrmThamSoTongHopHangXuatKho()
        {
            InitializeComponent();
        }        
        #endregion Constructor

        #region Script
        /// <summary>
        /// Sự kiện nạp khi load form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmThamSoTongHopHangXuatKho_Load(object sender, EventArgs e)
        {
            // Returns at design time so the designer never loads the warehouse list.
            if (DesignMode) return;

            cmbKho.DataSource = DanhMucKho.GetAll().DataView;
            cmbKho.DisplayColumn = "Ten";
            cmbKho.ValueColumn = "ID";
            cmbKho.AddVisibleColumn("Ma", "Mã");
            cmbKho.AddVisibleColumn("Ten", "Tên");
            cmbKho.Buttons[1].Visible = false;
        }

        private void cmbKho_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Clearing the value with Delete makes the next report cover every warehouse.
            if (e.KeyCode == System.Windows.Forms.Keys.Delete)
                cmbKho.EditValue = null;
        }




        protected override void PrepareDataForReport()
        {
            Kho kho = null;
            SqlDataAdapter AD = null;
            // Any Guid value selects one warehouse; otherwise kho stays null and all warehouses
            // are included.
            if (cmbKho.EditValue is Guid) {
                kho = DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);
            }
            
            SqlConnection Conn = new SqlConnection(LocalSettings.ConnectString);
            
            System.Data.DataSet dataSet = new System.Data.DataSet();
            try
            {
                Conn.Open();
                SqlCommand comm = Conn.CreateCommand();
                comm.CommandTimeout = Config.TimeOut;

                #region Thông tin doanh nghiệp
                comm.CommandText = "Select_ThongTinDoanhNghiep";
                comm.Parameters.Clear();

                AD = new SqlDataAdapter(comm);
                AD.Fill(dataSet, "ThongTinDoanhNghiep");

                System.Data.DataTable ttDoanhNghiep = new System.Data.DataTable("ChiTietTongHopHangXuatKho");
                ttDoanhNghiep.Columns.Add("KyBaoCao", typeof(String));
                ttDoanhNghiep.Rows.Add(ttDoanhNghiep.NewRow());
                ttDoanhNghiep.Rows[0]["KyBaoCao"] = _KyBaoCao.Ten;
                dataSet.Tables.Add(ttDoanhNghiep);
                #endregion Thông tin doanh nghiệp

                #region Khoản mục doanh - chi
                System.Data.DataTable tTonKho = new System.Data.DataTable("KhoanMucTongHopHangXuatKho");
                tTonKho.Columns.Add("TenKho", typeof(string));
                tTonKho.Columns.Add("MaVatTuHangHoa", typeof(string));
                tTonKho.Columns.Add("TenVatTuHangHoa", typeof(string));
                tTonKho.Columns.Add("DonViTinh", typeof(string));
                tTonKho.Columns.Add("SoLuong", typeof(decimal));
                tTonKho.Columns.Add("GiaTri", typeof(decimal));

                dataSet.Tables.Add(tTonKho);
                // Every warehouse is paired with every item, with one CalculatePhatSinhXuat call
                // each, so 3 warehouses and 200 items mean 600 calls on the same command; with a
                // warehouse chosen, the skip below cuts this to 200.
                foreach (Kho k in DanhMucKho.Instance) {
                    if (kho != null && k.ID != kho.ID) continue;
                    foreach (VatTuHangHoa vthh in DanhMucVatTuHangHoa.Instance)
                    {
                        System.Data.DataRow r = tTonKho.NewRow();
                        r["TenKho"] = k.Ten;
                        r["MaVatTuHangHoa"] = vthh.Ma;
                        r["TenVatTuHangHoa"] = vthh.Ten;
                        r["DonViTinh"] = vthh.DonViTinh;
                        // Passes the open command, the period bounds and both IDs; the result's
                        // SoLuong and ThanhTien fill the quantity and value columns.
                        TonKho phatsinh = TonKho.CalculatePhatSinhXuat(comm, _KyBaoCao.ThoiDiemDau, _KyBaoCao.ThoiDiemCuoi, k.ID, vthh.ID);
                        r["SoLuong"] = phatsinh.SoLuong;
                        r["GiaTri"] = phatsinh.ThanhTien;

                        // With the box checked, which is the default, pairs with zero or negative
                        // issued quantity are left out; unchecked, every pair is kept even when
                        // nothing was issued.
                        if (!this.chkChiHienThiHangTon.Checked || phatsinh.SoLuong > 0)
                            tTonKho.Rows.Add(r);
                    }
                }
                #endregion Khoản mục doanh - chi

                // Set only after every pair is computed, so an exception leaves _Report unchanged.
                _Report = new ReportTemplates.QuanLyKho.TongHopHangXuatKho.RptTongHopHangXuatKho();
                _Report.SetDataSource(dataSet);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                Conn.Close();
            }
        }

        protected override void PrintReport()
        {            
            // Shows nothing until a report has been built.
            if (_Report != null)
            {
                ReportTemplates.FrmPrintReport FPR = new ReportTemplates.FrmPrintReport(_Report, "Tổng hợp hàng xuất kho");
                FPR.Show();
            }
        }
        #endregion Script
    }
}
