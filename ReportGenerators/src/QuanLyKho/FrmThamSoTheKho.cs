/*
 * Builds a stock card report for one warehouse and one product over the period held in _KyBaoCao,
 * then opens it in a print window. On load the two dropdowns are filled from the warehouse and
 * product lists, and the product given to the constructor is preselected. PrepareDataForReport
 * picks one of two preparation methods by the current store's name. Each method checks the
 * selections, loads company details and the period's movement rows through one shared command,
 * adds an opening-balance row, recomputes the running balance and adds a one-row header table
 * before assigning _Report. PrintReport then shows whatever _Report holds.
 */
using System;
using System.Windows.Forms;
using GeneralLibs;
using BasicForms;
using Lists;
using System.Data.SqlClient;
using System.Data;

namespace ReportGenerators.QuanLyKho
{
    public partial class FrmThamSoTheKho : FrmThamSoBaoCao
    {
        /// <summary>
        /// Product chosen by the caller; when it is not null, Load puts its ID into the product
        /// dropdown.
        /// </summary>
        Lists.VatTuHangHoa _VTHH = null;

        /// <summary>
        /// Leaves _VTHH null, so the product dropdown starts empty.
        /// </summary>
        public FrmThamSoTheKho()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passing null here acts like the parameterless constructor.
        /// </summary>
        public FrmThamSoTheKho(Lists.VatTuHangHoa vthh)
        {
            InitializeComponent();
            _VTHH = vthh;
        }

        /// <summary>
        /// Returns early in the designer so the list queries do not run there.
        /// </summary>
        private void FrmChonThamSoTheKho_Load(object sender, EventArgs e)
        {
            if (this.DesignMode)
                return;

            //Fill combobox Kho
            System.Data.DataView dv = ((DanhMucDoiTuong)Lists.DanhMucKho.GetAll()).DataView;
            // Each dropdown shows Ten but stores ID as its EditValue; the preparation methods
            // accept the selection only when that EditValue is a Guid.
            cmbKho.DataSource = dv;
            cmbKho.DisplayColumn = "Ten";
            cmbKho.ValueColumn = "ID";
            cmbKho.AddVisibleColumn("Ma", "Mã");
            cmbKho.AddVisibleColumn("Ten", "Tên");
            cmbKho.Buttons[1].Visible = false; //Ẩn nút +

            //Fill combobox VatTuHangHoa
            System.Data.DataView dv2 = ((DanhMucDoiTuong)Lists.DanhMucVatTuHangHoa.GetAll()).DataView;
            cmbVatTuHangHoa.DataSource = dv2;
            cmbVatTuHangHoa.DisplayColumn = "Ten";
            cmbVatTuHangHoa.ValueColumn = "ID";
            cmbVatTuHangHoa.AddVisibleColumn("Ma", "Mã");
            cmbVatTuHangHoa.AddVisibleColumn("Ten", "Tên");
            // The product popup also shows GiaBia, which the header row later copies into the
            // report.
            cmbVatTuHangHoa.AddVisibleColumn("GiaBia", "Giá bán lẻ");
            cmbVatTuHangHoa.Buttons[1].Visible = false; //Ẩn nút +

            //Fill data for VatTuHangHoa if user come from list product
            if (_VTHH != null)
                cmbVatTuHangHoa.EditValue = _VTHH.ID;
        }

        /// <summary>
        /// Any exception from the store lookup or from the chosen method is shown and logged here,
        /// not rethrown.
        /// </summary>
        protected override void PrepareDataForReport()
        {
            try
            {
                // A null store or a null store name throws and ends in the catch below.
                Store store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                // The layout is chosen by a case-insensitive substring match on the current
                // store's name, so any store whose name contains VALRAREL gets the ValraRel cost-price
                // rules and report template.
                if (store.Ten.ToUpper().Contains("VALRAREL"))
                    PrepareDataForReport_ThongThuong_ValraRel2013();
                else
                    PrepareDataForReport_ThongThuong();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Standard layout: the opening balance becomes an inflow on the first row, and the running
        /// total starts at zero.
        /// </summary>
        protected void PrepareDataForReport_ThongThuong()
        {
            Lists.Kho kho = null;
            Lists.VatTuHangHoa vthh = null;
            // Only a chosen entry (a Guid) is looked up; typed text that matches no entry leaves
            // the variable null, and the prompts below ask for it.
            if (cmbKho.EditValue is Guid)
            {
                kho = DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);
            }
            if (cmbVatTuHangHoa.EditValue is Guid)
            {
                vthh = DanhMucVatTuHangHoa.Instance.GetByID((Guid)cmbVatTuHangHoa.EditValue);
            }

            // The product is checked before the warehouse, so when neither is chosen only the
            // product prompt appears. Returning here opens no connection and leaves _Report
            // unchanged.
            if (vthh == null)
            {
                MessageBox.Show("Chưa chọn hàng hóa");
                return;
            }

            if (kho == null)
            {
                MessageBox.Show("Chưa chọn kho");
                return;
            }

            // From here on, the finally block closes the connection on every path, including a
            // failed Open.
            SqlConnection connection = new SqlConnection(LocalSettings.ConnectString);
            DataSet ds = new DataSet();
            try
            {
                SqlCommand command = connection.CreateCommand();
                command.CommandTimeout = Config.TimeOut;
                connection.Open();

                SqlDataAdapter adapter = null;

                //Hard code thong tin ve doanh ngiep
                command.CommandText = "Select_ThongTinDoanhNghiep";
                // The first query runs with no parameters and the default command type.
                command.Parameters.Clear();
                adapter = new SqlDataAdapter(command);
                // Each Fill names its table so later steps can find it by that name in ds.
                adapter.Fill(ds, "ThongTinDoanhNghiep"); //Lay thong tin doanh nghiep

                //Hard code Table chua ket qua sap xep
                DataTable dtOut = new DataTable("ChiTietTheKho");
                dtOut.Columns.Add("TuNgay", typeof(System.DateTime));
                dtOut.Columns.Add("DenNgay", typeof(System.DateTime));
                dtOut.Columns.Add("KyBaoCao", Type.GetType("System.String"));
                dtOut.Columns.Add("MaVTHH", Type.GetType("System.String"));
                dtOut.Columns.Add("TenVTHH", Type.GetType("System.String"));
                dtOut.Columns.Add("DonViTinh", Type.GetType("System.String"));
                dtOut.Columns.Add("GiaBia", typeof(decimal));
                dtOut.Columns.Add("TongTonCuoi", typeof(decimal));
                dtOut.Columns.Add("TenKho", Type.GetType("System.String"));

                // The adapter keeps this same command as its SelectCommand, so changing
                // CommandText and adding parameters changes what the next Fill runs.
                command.CommandText = "Select_KhoanMucTheKho";
                command.CommandType = CommandType.StoredProcedure;
                // kho and vthh are both checked above, so neither is null here.
                command.Parameters.AddWithValue("@KhoID", kho.ID);
                command.Parameters.AddWithValue("@VatTuHangHoaID", vthh.ID);
                // Both period bounds come from _KyBaoCao, which this class reads but never sets.
                command.Parameters.AddWithValue("@NgayBatDau", _KyBaoCao.ThoiDiemDau);
                command.Parameters.AddWithValue("@NgayKetThuc", _KyBaoCao.ThoiDiemCuoi);

                // Creates KhoanMucTheKho with the columns the procedure returns; the opening row
                // and the balance loop write NhapKho, SoLuongNhap, SoLuongXuat and SoLuongTon, so
                // those columns must be in that result or the assignments throw.
                adapter.Fill(ds, "KhoanMucTheKho"); //Lay VTHH

                //Tinh ton kho dau ky
                TonKho tonDK = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(command, _KyBaoCao.ThoiDiemDau, kho.ID, vthh.ID);


                //--------------------------------------------------------------------------------------------
                DataRow rowTonDK = ds.Tables["KhoanMucTheKho"].NewRow();
                // The opening row is an inflow of tonDK.SoLuong dated at the period start.
                // Inserting it at index 0 makes the running total begin with it.
                rowTonDK["NhapKho"] = 1;
                rowTonDK["NgayChungTu"] = _KyBaoCao.ThoiDiemDau;
                rowTonDK["SoHieuPhieuNhap"] = "";
                rowTonDK["SoHieuPhieuNhap"] = "";
                rowTonDK["SoPhieu"] = "";
                rowTonDK["DienGiai"] = "Tồn đầu kỳ";
                rowTonDK["Ngay"] = _KyBaoCao.ThoiDiemDau;
                rowTonDK["SoLuongNhap"] = tonDK.SoLuong; //Gán tồn đầu vào nhập kho
                rowTonDK["SoLuongXuat"] = 0;
                ds.Tables["KhoanMucTheKho"].Rows.InsertAt(rowTonDK, 0);
                //--------------------------------------------------------------------------------------------

                //--------------------------------------------------------------------------------------------
                //Tinh lai ton kho
                decimal tonKho = 0;
                // For each row, both document numbers are blanked and the opposite quantity is
                // zeroed, then the row's own quantity is added or subtracted. Example: opening 10,
                // inflow 5, outflow 3 gives SoLuongTon 10, 15, 12 and a closing total of 12. With
                // no movements the opening row alone sets the total.
                foreach (DataRow row in ds.Tables["KhoanMucTheKho"].Rows)
                {
                    // A null NhapKho or a null quantity makes these casts throw, and the catch
                    // reports it without building a report.
                    if ((bool)row["NhapKho"])
                    {
                        row["SoHieuPhieuXuat"] = "";
                        row["SoHieuPhieuNhap"] = "";
                        row["SoLuongXuat"] = 0;
                        tonKho += (decimal)row["SoLuongNhap"]; 
                        //Nhap hoac tra
                    }
                    else //Xuat hang
                    {
                        row["SoHieuPhieuXuat"] = "";
                        row["SoHieuPhieuNhap"] = "";
                        row["SoLuongNhap"] = 0;
                        tonKho -= (decimal)row["SoLuongXuat"]; 
                        //Xuat hoac tra
                    }
                    row["SoLuongTon"] = tonKho;
                }
                //--------------------------------------------------------------------------------------------

                //--------------------------------------------------------------------------------------------
                //Fill Report
                dtOut.Rows.Add(dtOut.NewRow());

                // TongTonCuoi is the running total after the last movement row.
                dtOut.Rows[0]["TuNgay"] = _KyBaoCao.ThoiDiemDau;
                dtOut.Rows[0]["DenNgay"] = _KyBaoCao.ThoiDiemCuoi;
                dtOut.Rows[0]["KyBaoCao"] = _KyBaoCao.Ten;
                dtOut.Rows[0]["MaVTHH"] = vthh.Ma;
                dtOut.Rows[0]["TenVTHH"] = vthh.Ten;
                dtOut.Rows[0]["DonViTinh"] = vthh.DonViTinh;
                dtOut.Rows[0]["GiaBia"] = vthh.GiaBia;
                dtOut.Rows[0]["TongTonCuoi"] = tonKho;
                dtOut.Rows[0]["TenKho"] = kho.Ten;
                ds.Tables.Add(dtOut);
                //--------------------------------------------------------------------------------------------

                //--------------------------------------------------------------------------------------------
                Store store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                // The template is chosen by the same store-name test that PrepareDataForReport
                // uses.
                if (store.Ten.ToUpper().Contains("VALRAREL"))
                    _Report = new ReportTemplates.QuanLyKho.TheKho.RptPrintTheKho_ValraRel2013();
                else
                    _Report = new ReportTemplates.QuanLyKho.TheKho.RptPrintTheKho();
                
                // _Report is assigned only after the DataSet is complete; an exception before this
                // point leaves _Report as it was.
                _Report.SetDataSource(ds);
                
                //--------------------------------------------------------------------------------------------
            }
            catch (Exception ex)
            {
                // Errors are shown and logged, and the method still reaches the finally block.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // Runs whether or not Open succeeded; calling Close on a connection that is not
                // open is allowed.
                connection.Close();
            }
        }

        /// <summary>
        /// Same steps as the standard method, except that cost prices are rewritten first, the
        /// opening balance goes only into SoLuongTon, and the running total starts from that
        /// balance.
        /// </summary>
        protected void PrepareDataForReport_ThongThuong_ValraRel2013()
        {
            Lists.Kho kho = null;
            Lists.VatTuHangHoa vthh = null;
            if (cmbKho.EditValue is Guid)
            {
                kho = DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);
            }
            if (cmbVatTuHangHoa.EditValue is Guid)
            {
                vthh = DanhMucVatTuHangHoa.Instance.GetByID((Guid)cmbVatTuHangHoa.EditValue);
            }

            if (vthh == null)
            {
                MessageBox.Show("Chưa chọn hàng hóa");
                return;
            }

            if (kho == null)
            {
                MessageBox.Show("Chưa chọn kho");
                return;
            }

            SqlConnection connection = new SqlConnection(LocalSettings.ConnectString);
            DataSet ds = new DataSet();
            try
            {
                SqlCommand command = connection.CreateCommand();
                command.CommandTimeout = Config.TimeOut;
                connection.Open();

                SqlDataAdapter adapter = null;

                //Hard code thong tin ve doanh ngiep
                command.CommandText = "Select_ThongTinDoanhNghiep";
                command.Parameters.Clear();
                adapter = new SqlDataAdapter(command);
                adapter.Fill(ds, "ThongTinDoanhNghiep"); //Lay thong tin doanh nghiep

                //Hard code Table chua ket qua sap xep
                DataTable dtOut = new DataTable("ChiTietTheKho");
                dtOut.Columns.Add("TuNgay", typeof(System.DateTime));
                dtOut.Columns.Add("DenNgay", typeof(System.DateTime));
                dtOut.Columns.Add("KyBaoCao", Type.GetType("System.String"));
                dtOut.Columns.Add("MaVTHH", Type.GetType("System.String"));
                dtOut.Columns.Add("TenVTHH", Type.GetType("System.String"));
                dtOut.Columns.Add("DonViTinh", Type.GetType("System.String"));
                dtOut.Columns.Add("GiaBia", typeof(decimal));
                dtOut.Columns.Add("TongTonCuoi", typeof(decimal));
                dtOut.Columns.Add("TenKho", Type.GetType("System.String"));

                command.CommandText = "Select_KhoanMucTheKho";
                command.CommandType = CommandType.StoredProcedure;
                command.Parameters.AddWithValue("@KhoID", kho.ID);
                command.Parameters.AddWithValue("@VatTuHangHoaID", vthh.ID);
                command.Parameters.AddWithValue("@NgayBatDau", _KyBaoCao.ThoiDiemDau);
                command.Parameters.AddWithValue("@NgayKetThuc", _KyBaoCao.ThoiDiemCuoi);

                adapter.Fill(ds, "KhoanMucTheKho"); //Lay VTHH

                //----------------------------------------
                //1) HARD CODE: Gán giá vốn cho các phiếu xuất kho của ValraRel
                foreach (DataRow row in ds.Tables["KhoanMucTheKho"].Rows)
                {
                    // Export slips take DonGiaVon from GiaThanhToan, and rows whose source
                    // document is a transfer take it from GiaBia. The second test runs after the
                    // first, so a row that meets both ends with GiaBia. The is checks skip null
                    // values and leave DonGiaVon untouched.
                    if (row["MaLoaiChungTu"] is string && row["MaLoaiChungTu"].ToString() == "PhieuXuatKho"
                        && row["GiaThanhToan"] is decimal)
                    {
                        row["DonGiaVon"] = (decimal)row["GiaThanhToan"];
                    }
                    if (row["MaLoaiChungTuGoc"] is string && row["MaLoaiChungTuGoc"].ToString() == "PhieuChuyenKho"
                        && row["GiaBia"] is decimal)
                    {
                        row["DonGiaVon"] = (decimal)row["GiaBia"];
                    }
                }

                //Tinh ton kho dau ky
                TonKho tonDK = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(command, _KyBaoCao.ThoiDiemDau, kho.ID, vthh.ID);


                //--------------------------------------------------------------------------------------------
                DataRow rowTonDK = ds.Tables["KhoanMucTheKho"].NewRow();
                rowTonDK["NhapKho"] = 1;
                rowTonDK["NgayChungTu"] = _KyBaoCao.ThoiDiemDau;
                rowTonDK["SoHieuPhieuNhap"] = "";
                rowTonDK["SoHieuPhieuNhap"] = "";
                rowTonDK["SoPhieu"] = "";
                rowTonDK["DienGiai"] = "Tồn đầu kỳ";
                rowTonDK["Ngay"] = _KyBaoCao.ThoiDiemDau;
                
                //2) HARD CODE: Gán số lượng tồn đầu kỳ
                rowTonDK["SoLuongNhap"] = 0;
                rowTonDK["SoLuongXuat"] = 0;
                rowTonDK["SoLuongTon"] = tonDK.SoLuong;

                ds.Tables["KhoanMucTheKho"].Rows.InsertAt(rowTonDK, 0);
                //--------------------------------------------------------------------------------------------

                //--------------------------------------------------------------------------------------------
                //3) HARD CODE: Tính lai ton kho
                decimal tonKho = tonDK.SoLuong;
                // Seeded with the opening balance instead of zero. Example: opening 10, inflow 5,
                // outflow 3 gives SoLuongTon 10 on the opening row, then 15 and 12, and a closing
                // total of 12, the same figures the standard layout gives.
                foreach (DataRow row in ds.Tables["KhoanMucTheKho"].Rows)
                {
                    if ((bool)row["NhapKho"])
                    {
                        row["SoHieuPhieuXuat"] = "";
                        row["SoHieuPhieuNhap"] = "";
                        row["SoLuongXuat"] = 0;
                        tonKho += (decimal)row["SoLuongNhap"];
                        //Nhap hoac tra
                    }
                    else //Xuat hang
                    {
                        row["SoHieuPhieuXuat"] = "";
                        row["SoHieuPhieuNhap"] = "";
                        row["SoLuongNhap"] = 0;
                        tonKho -= (decimal)row["SoLuongXuat"];
                        //Xuat hoac tra
                    }
                    row["SoLuongTon"] = tonKho;
                }
                //--------------------------------------------------------------------------------------------

                //--------------------------------------------------------------------------------------------
                //Fill Report
                dtOut.Rows.Add(dtOut.NewRow());

                dtOut.Rows[0]["TuNgay"] = _KyBaoCao.ThoiDiemDau;
                dtOut.Rows[0]["DenNgay"] = _KyBaoCao.ThoiDiemCuoi;
                dtOut.Rows[0]["KyBaoCao"] = _KyBaoCao.Ten;
                dtOut.Rows[0]["MaVTHH"] = vthh.Ma;
                dtOut.Rows[0]["TenVTHH"] = vthh.Ten;
                dtOut.Rows[0]["DonViTinh"] = vthh.DonViTinh;
                dtOut.Rows[0]["GiaBia"] = vthh.GiaBia;
                // The closing balance includes the opening balance through the seed value, not
                // through an inflow row.
                dtOut.Rows[0]["TongTonCuoi"] = tonKho;
                dtOut.Rows[0]["TenKho"] = kho.Ten;
                ds.Tables.Add(dtOut);
                //--------------------------------------------------------------------------------------------

                //--------------------------------------------------------------------------------------------
                Store store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                if (store.Ten.ToUpper().Contains("VALRAREL"))
                    _Report = new ReportTemplates.QuanLyKho.TheKho.RptPrintTheKho_ValraRel2013();
                else
                    _Report = new ReportTemplates.QuanLyKho.TheKho.RptPrintTheKho();

                _Report.SetDataSource(ds);
                //--------------------------------------------------------------------------------------------
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Does nothing until a report has been prepared; each call opens a new non-modal print
        /// window titled Thẻ kho.
        /// </summary>
        protected override void PrintReport()
        {
            if (_Report != null)
            {
                ReportTemplates.FrmPrintReport fPrintRePort = new ReportTemplates.FrmPrintReport(_Report, "Thẻ kho");
                fPrintRePort.Show();
            }
        }

        /// <summary>
        /// Pressing Delete clears the warehouse, so the next preparation asks for it again.
        /// </summary>
        private void cmbKho_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                cmbKho.EditValue = null;
        }

        /// <summary>
        /// Pressing Delete clears the product, so the next preparation asks for it again.
        /// </summary>
        private void cmbVatTuHangHoa_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                cmbVatTuHangHoa.EditValue = null;
        }
    }
}
