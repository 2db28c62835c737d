/*
 * Lists the vouchers of one voucher type within a date range and returns the one the user picks.
 * Load resolves the type code to its ID and title, sets the default dates and calls LoadData,
 * which fills a read-only grid from ChungTu joined with the partner name, newest first. The Filter
 * button reruns LoadData with the current dates. OK and double-click both go through Chon, which
 * reloads the full voucher by ID into SelectedChungTu and closes the dialog with OK.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using BasicForms;
using GeneralLibs;
using Vouchers;

namespace QuanLyKho
{
    /// <summary>
    /// Chọn nhanh một phiếu (nhập kho, xuất kho, bảng kê mua hàng...) trong một khoảng ngày để
    /// dùng lại cho các nghiệp vụ đặc biệt (trả lại, chuyển kho...). Loại phiếu là mã loại chứng
    /// từ (LoaiChungTu.Ma). Phiếu chọn nằm ở SelectedChungTu.
    /// </summary>
    public partial class FrmChonPhieuNhapXuatNhanhChoCacNghiepVuDacBiet : FrmOKCancel
    {
        private string _MaLoaiChungTu;
        /// <summary>
        /// Stays Guid.Empty when the type code is not found, and LoadData then filters on that
        /// empty ID.
        /// </summary>
        private Guid _LoaiChungTuID = Guid.Empty;

        /// <summary>
        /// Phiếu người dùng chọn; null khi chưa chọn.
        /// </summary>
        public ChungTu SelectedChungTu = null;

        public FrmChonPhieuNhapXuatNhanhChoCacNghiepVuDacBiet(string maLoaiChungTu)
        {
            InitializeComponent();
            // A null code is stored as an empty string, so _MaLoaiChungTu is never null when it is
            // looked up on Load.
            _MaLoaiChungTu = maLoaiChungTu ?? "";
        }

        private void FrmChonPhieuNhapXuatNhanhChoCacNghiepVuDacBiet_Load(object sender, EventArgs e)
        {
            // In the designer the form must not look up lists or query the database.
            if (this.DesignMode) return;
            try
            {
                Lists.LoaiChungTu loai = Lists.DanhMucLoaiChungTu.Instance.GetByMa(_MaLoaiChungTu);
                if (loai != null)
                {
                    _LoaiChungTuID = loai.ID;
                    this.Text = "Chọn " + loai.Ten.ToLower();
                }
                // The default range covers the last 30 days up to and including today.
                dtTuNgay.DateTime = DateTime.Today.AddDays(-30);
                dtDenNgay.DateTime = DateTime.Today;
                // Must run after _LoaiChungTuID is set above, because the query filters on it.
                LoadData();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void LoadData()
        {
            DataTable dt = new DataTable("ChungTu");
            using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
            {
                cn.Open();
                SqlCommand cmd = cn.CreateCommand();
                cmd.CommandText = "SELECT A.ChungTuID, A.So, A.Ngay, ISNULL(B.Ten, N'') AS DoiTac, A.DienGiai, A.SoTienNT \n"
                    + "FROM ChungTu A LEFT JOIN DoiTuongNghiepVu B ON A.DoiTuongNghiepVu1ID = B.ID \n"
                    + "WHERE A.LoaiChungTuID = @LoaiChungTuID AND A.Ngay >= @TuNgay AND A.Ngay < @DenNgay \n"
                    + "ORDER BY A.Ngay DESC, A.So DESC";
                cmd.Parameters.AddWithValue("@LoaiChungTuID", _LoaiChungTuID);
                cmd.Parameters.AddWithValue("@TuNgay", dtTuNgay.DateTime.Date);
                // The upper bound is the start of the day after DenNgay and is exclusive, so
                // vouchers at any time on DenNgay are included. For example, DenNgay 5th gives
                // Ngay < 6th 00:00.
                cmd.Parameters.AddWithValue("@DenNgay", dtDenNgay.DateTime.Date.AddDays(1));
                new SqlDataAdapter(cmd).Fill(dt);
            }
            gridControlChungTu.DataSource = dt;
            // Columns are built and captioned only on the first load. Later Filter clicks rebind
            // the data and keep these settings, because Columns.Count is no longer 0.
            if (gridViewChungTu.Columns.Count == 0)
            {
                gridViewChungTu.PopulateColumns();
                // Hidden, but Chon reads it from the focused row.
                gridViewChungTu.Columns["ChungTuID"].Visible = false;
                gridViewChungTu.Columns["So"].Caption = "Số phiếu";
                gridViewChungTu.Columns["Ngay"].Caption = "Ngày";
                gridViewChungTu.Columns["DoiTac"].Caption = "Đối tác";
                gridViewChungTu.Columns["DienGiai"].Caption = "Diễn giải";
                gridViewChungTu.Columns["SoTienNT"].Caption = "Số tiền";
                foreach (DevExpress.XtraGrid.Columns.GridColumn col in gridViewChungTu.Columns)
                    col.OptionsColumn.AllowEdit = false;
                FrmBase.FormatNumberInGridView(gridViewChungTu);
            }
        }

        private void btnLoc_Click(object sender, EventArgs e)
        {
            try
            {
                LoadData();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void Chon()
        {
            // Null when nothing is focused, for example when the date range returned no rows.
            DataRow row = gridViewChungTu.GetFocusedDataRow();
            if (row == null)
            {
                FrmWarning.Show("Thông báo", "Hãy chọn một phiếu");
                return;
            }
            DanhSachChungTu ds = new DanhSachChungTu();
            using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
            {
                SqlCommand cmd = cn.CreateCommand();
                // The cast assumes ChungTuID comes back from the query as a Guid.
                cmd.Parameters.AddWithValue("@ChungTuID", (Guid)row["ChungTuID"]);
                ds.LoadFromDB(cmd, "SELECT * FROM ChungTu WHERE ChungTuID = @ChungTuID");
            }
            // The grid row holds only summary columns, so the full voucher is reloaded by ID. If
            // no row comes back, SelectedChungTu is null and the dialog stays open without a
            // message.
            SelectedChungTu = ds.GetFirstRow();
            if (SelectedChungTu == null) return;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        protected override void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                Chon();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Double-clicking a row does the same as OK.
        /// </summary>
        private void gridControlChungTu_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                Chon();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
    }
}
