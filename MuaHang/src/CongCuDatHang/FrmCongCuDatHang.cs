/*
 * Builds a purchase suggestion from recent sales. On load the period defaults to the last 30 days
 * and the supplier list is bound. Tính runs one grouped query over the three sale invoice types,
 * adds current stock and a suggested quantity to each row, binds the result to the grid and keeps
 * it in _DataTable. Tạo phiếu đặt hàng needs Tính to have run and a supplier to be chosen; it then
 * passes a new voucher, that same table and the supplier ID to FrmEditPhieuDatHang.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using GeneralLibs;
using BasicForms;
using Lists;
using Vouchers;

namespace MuaHang.CongCuDatHang
{
    /// <summary>
    /// Ordering assistant ("Công cụ đặt hàng"): for the chosen period it lists the goods that were
    /// sold, their total stock now and a suggested order quantity (sold minus stock, never below 0).
    /// The user may change the quantities, picks a supplier and makes a purchase order
    /// (FrmEditPhieuDatHang) from the lines with a quantity above 0.
    /// </summary>
    public partial class FrmCongCuDatHang : Form
    {
        /// <summary>
        /// Null until the first Tính and replaced by each later one. It is also the grid's
        /// DataSource, so quantities typed in the grid are stored in it.
        /// </summary>
        private DataTable _DataTable = null;

        public FrmCongCuDatHang()
        {
            InitializeComponent();
        }

        private void FrmCongCuDatHang_Load(object sender, EventArgs e)
        {
            try
            {
                dateTu.Value = DateTime.Today.AddDays(-30);
                dateDen.Value = DateTime.Today;
                // Suppliers in use, by name, as in the purchase invoice.
                cmbNhaCungCap.DisplayMember = "Ten";
                cmbNhaCungCap.ValueMember = "ID";
                cmbNhaCungCap.DataSource = DanhMucDoiTuongNghiepVu.GetDanhMucNhaCungCap().DataView;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnTinh_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = new DataTable();
                using (SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString))
                using (SqlDataAdapter da = new SqlDataAdapter(@"SELECT V.ID, V.Ma, V.Ten, V.DonViTinh, SUM(K.Value1) AS SoLuongBan
FROM KhoanMucChungTu K INNER JOIN ChungTu C ON C.ChungTuID = K.ChungTuLienQuanID
INNER JOIN VatTuHangHoa V ON V.ID = K.VatTuHangHoa1ID
WHERE C.Ngay >= @TuNgay AND C.Ngay < @DenNgay
  AND C.LoaiChungTuID IN (SELECT ID FROM LoaiChungTu WHERE Ma IN (@Ma1, @Ma2, @Ma3))
GROUP BY V.ID, V.Ma, V.Ten, V.DonViTinh
ORDER BY V.Ma", cnn))
                {
                    da.SelectCommand.Parameters.AddWithValue("@TuNgay", dateTu.Value.Date);
                    // The end bound is the day after dateDen and is used with <, so the whole last
                    // day counts: choosing day 10 gives C.Ngay < day 11 at 00:00.
                    da.SelectCommand.Parameters.AddWithValue("@DenNgay", dateDen.Value.Date.AddDays(1));
                    da.SelectCommand.Parameters.AddWithValue("@Ma1", "HoaDonBanHang");
                    da.SelectCommand.Parameters.AddWithValue("@Ma2", "HoaDonBanLe");
                    da.SelectCommand.Parameters.AddWithValue("@Ma3", "HoaDonBanOnline");
                    da.Fill(dt);
                }
                // These columns are added after Fill, so they are not part of the query, and they
                // hold DBNull until the loop fills them.
                dt.Columns.Add("SoLuongTon", typeof(decimal));
                dt.Columns.Add("SoLuongDat", typeof(decimal));
                foreach (DataRow row in dt.Rows)
                {
                    // Stock is taken at DateTime.Now, not at dateDen, whatever period was chosen.
                    // A null result counts as 0.
                    TonKho ton = TonKho.CalculateTongTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVao(DateTime.Now, CommonLib.ConvertToGuid(row["ID"]));
                    decimal soLuongTon = ton == null ? 0 : ton.SoLuong;
                    decimal soLuongBan = CommonLib.ConvertToDecimal(row["SoLuongBan"]);
                    row["SoLuongTon"] = soLuongTon;
                    // Example: sold 10 with 4 in stock gives 6 to order; sold 3 with 5 in stock
                    // gives 0, not -2.
                    row["SoLuongDat"] = Math.Max(0, soLuongBan - soLuongTon);
                }
                _DataTable = dt;
                gridHangHoa.DataSource = dt;
                foreach (DataGridViewColumn col in gridHangHoa.Columns)
                    col.ReadOnly = col.DataPropertyName != "SoLuongDat";
                if (gridHangHoa.Columns.Contains("ID"))
                    gridHangHoa.Columns["ID"].Visible = false;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnTaoPhieuDatHang_Click(object sender, EventArgs e)
        {
            try
            {
                if (_DataTable == null || _DataTable.Rows.Count == 0)
                {
                    MessageBox.Show("Chưa có hàng nào để đặt. Bấm \"Tính\" trước.", "Thông báo");
                    return;
                }
                if (cmbNhaCungCap.SelectedValue == null)
                {
                    MessageBox.Show("Bạn cần chọn nhà cung cấp.", "Thông báo");
                    cmbNhaCungCap.Focus();
                    return;
                }
                // Commits a cell that is still being edited, so a quantity that was typed but not
                // yet left reaches _DataTable before the table is passed on.
                gridHangHoa.EndEdit();
                Guid nhaCungCapID = CommonLib.ConvertToGuid(cmbNhaCungCap.SelectedValue);
                // The voucher type is looked up by its code PhieuDatHang. The new ChungTu of that
                // type goes to the edit form together with the whole table and the chosen
                // supplier.
                ChungTu phieu = ChungTu.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("PhieuDatHang").ID);
                FrmEditPhieuDatHang frm = new FrmEditPhieuDatHang(phieu, _DataTable, nhaCungCapID);
                CommonLib.ShowToFront(frm);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
    }
}
