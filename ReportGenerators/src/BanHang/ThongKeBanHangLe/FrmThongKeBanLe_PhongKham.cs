/*
 * Shows a clinic retail-sales statistics screen. On load it fills the staff and computer pickers,
 * picks a default period and presets both pickers to the current user and this machine. The Load
 * button checks the filters, works out a date range and runs one SQL query that walks from retail
 * invoice documents down to their line items and goods, filling a typed dataset table. It then
 * counts invoices, appends parent group names and, if asked, computes a stock figure per row
 * before binding the grid. The radio buttons only filter rows already loaded, while the stock
 * checkbox reruns the whole load.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using BasicForms;
using DevExpress.XtraGrid.Columns;
using CustomControls;
using Lists;
using GeneralLibs;
using CustomSecurity;

namespace ReportGenerators.BanHang.ThongKeBanHangLe
{
    public partial class FrmThongKeBanLe_PhongKham : FrmClose
    {

        /// <summary>
        /// Assigned a Container in InitializeComponent and disposed in the designer's Dispose
        /// override when non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FrmThongKeBanLe_PhongKham()
        {
            InitializeComponent();
        }

        private void FrmThongKeBanLe_PhongKham_Load(object sender, EventArgs e)
        {
            try
            {
                // Skips the user and computer list lookups when the form is hosted by the
                // designer.
                if (DesignMode)
                {
                    return;
                }
                DataTable dt = new DataTable();
                dt.Columns.Add("ID", typeof(Guid));
                dt.Columns.Add("UserName", typeof(string));
                dt.Columns.Add("FullName", typeof(string));
                // Rows are appended in order, so dt.Rows[i] is always the row just added.
                int i = 0;
                foreach (User user in UserList.Instance.Values)
                {
                    dt.Rows.Add(dt.NewRow());
                    dt.Rows[i]["ID"] = user.ID;
                    dt.Rows[i]["UserName"] = user.UserName;
                    dt.Rows[i]["FullName"] = user.FullName;
                    i++;
                }

                // The picker shows FullName but stores the Guid ID, which is later passed as
                // @UserID.
                cmbNhanVien.DataSource = dt.DefaultView;
                cmbNhanVien.DisplayColumn = "FullName";
                cmbNhanVien.ValueColumn = "ID";
                cmbNhanVien.AddVisibleColumn("UserName", "UserName");
                cmbNhanVien.AddVisibleColumn("FullName", "Tên đầy đủ");

                cmbMayTinh.DataSource = DanhMucMayTinh.Instance.DataView;
                cmbMayTinh.DisplayColumn = "Ten";
                cmbMayTinh.ValueColumn = "ID";
                cmbMayTinh.AddVisibleColumn("ID", "ID của máy");
                cmbMayTinh.AddVisibleColumn("Ten", "Tên");

                // Index 17 in the period list is "Hôm nay" (0 is the whole year, 1–4 the quarters,
                // 5–16 the months). Setting it raises SelectedIndexChanged, which fills both date
                // editors.
                cmbKyBaoCao.SelectedIndex = 17;

                if (User.CurUser != null)
                    cmbNhanVien.EditValue = User.CurUser.ID;
                // Any exception thrown here or above goes to the catch, so the pickers set before
                // it stay in place.
                cmbMayTinh.EditValue = DanhMucMayTinh.Instance.GetByHardwareID(LocalSettings.HeThong
                                                                               .HardwareID).ID;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void cmbKyBaoCao_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The period text alone decides the start and end dates written into the two
                // editors.
                FrmThamSoBaoCao.ThietLapKhoangThoiGianBaoCao(cmbKyBaoCao.Text, cmbKyBaoCao, dtNgayBatDau,
                                                         dtNgayKetThuc);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #region Print

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // EditValue is only read when its checkbox is ticked, so an empty picker blocks
            // loading only in that case.
            if (chkLocTheoNhanVien.Checked && cmbNhanVien.EditValue == null)
            {
                MessageBox.Show("Cần chọn điều kiện nhân viên");
                chkLocTheoNhanVien.Focus();
                return;
            }
            if (chkLocTheoMay.Checked && cmbMayTinh.EditValue == null)
            {
                MessageBox.Show("Cần chọn điều kiện lọc máy tính");
                cmbMayTinh.Focus();
                return;
            }
            CommonLib.UpdateHoaDonLechTien(false, true);

            DateTime fromDate;
            // In this mode the start date ignores its editor: 4 hours back when the upper-cased
            // store name contains the given text, otherwise 2 days back. At 10:00, for example,
            // the first case starts at 06:00. The end date always comes from its editor.
            if (LocalSettings.HeThong.CheDoBiKiemTra)
            {
                if (DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
                {
                    fromDate = (DateTime.Now).AddHours(-4);
                }
                else
                {
                    fromDate = (DateTime.Now).AddDays(-2);
                }
            }
            else
            {
                fromDate = dtNgayBatDau.DateTime;
            }
            DateTime toDate = dtNgayKetThuc.DateTime;
            
            // The check reads the editors, not fromDate, and a failed check returns before any
            // connection or progress display starts.
            if (!FrmThamSoBaoCao.CheckKyBaoCaoVaThoiDiemKhoaSo(dtNgayBatDau, dtNgayKetThuc)) return;

            if (!FrmThamSoBaoCao.CheckKyBaoCaoVaThoiDiemKhoaSo(dtNgayBatDau, dtNgayKetThuc)) return;

            string tenKyBaoCao = cmbKyBaoCao.Text;
            if (tenKyBaoCao == "Cả năm") tenKyBaoCao = "Năm " + Config.NamTaiChinh;
            else if (tenKyBaoCao == "Tùy chọn") tenKyBaoCao = string.Format("Từ ngày {0}/{1}/{2} đến ngày {3}/{4}/{5}",
                                                                            fromDate.Day, fromDate.Month, fromDate.Year,
                                                                            toDate.Day, toDate.Month, toDate.Year);
            var conn = new SqlConnection(LocalSettings.ConnectString);
            var ds = new DsThongKeBanLe();
            FrmProgressBar.StartShowProgress();

            // Runs over the same range before the query and outside the try below.
            Vouchers.DanhMucKhoanMucChungTu.UpdateValue3and5NotNull(fromDate,toDate);

            try
            {
                conn.Open();
                var cmd = conn.CreateCommand();
                cmd.CommandTimeout = Config.TimeOut;
                // A null @UserID or @MayTinhID turns that filter off, and both date ends are
                // inclusive. Rows come from the origin invoice A through documents B that name it
                // as their origin, then B's line items. Group and parent group are left-joined, so
                // goods without a group still appear with null names. The staff amount is Value7 *
                // Value11 / 100, for example 200000 * 5 / 100 = 10000.
                cmd.CommandText =
                    string.Format(@"SELECT	A.So, A.Ngay, A.HoTenBenhNhan TenBenhNhan, A.HoTenBacSy TenBacSy, 
   D.Ma MaHangHoa, D.Ten TenHangHoa, D.NguonCungCap, E.Ten TenNhomHangHoa , F.Ten TenNhomCha, --+ ' (' + F.Ten + ')' TenNhomHangHoa,  
		C.Value1 SoLuong, C.Value12 GiaBia, C.Value13 ThanhTienGiaBia, C.Value8 ChietKhau, C.Value6 GiaThanhToan, C.Value7 ThanhTien, A.SoTienNT TongTienTungHoaDon, 
		C.Value11 PhanTramChoNV, C.Value7 * (C.Value11/100) ThanhTienChoNV 
FROM LoaiChungTu LCT INNER JOIN ChungTu A ON LCT.ID = A.LoaiChungTuID 
			INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID 
			INNER JOIN  KhoanMucChungTu C ON B.ChungTuID = C.ChungTuID 
			INNER JOIN VatTuHangHoa D ON C.VatTuHangHoa1ID = D.ID 
			LEFT JOIN NhomVatTuHangHoa E ON D.NhomVatTuHangHoaID = E.ID 
			LEFT JOIN NhomVatTuHangHoa F ON E.NhomVatTuHangHoaChaID = F.ID 
WHERE LCT.Ma IN ('HoaDonBanLe') AND (@UserID IS NULL OR A.UserID = @UserID)  
			AND (@MayTinhID IS NULL OR A.MayTinhID  = @MayTinhID)  
			AND @ThoiDiemDau <= A.Ngay AND A.Ngay <= @ThoiDiemCuoi	 
ORDER BY Ngay, C.ThuTuKhoanMucTrongChungTu 
");

                cmd.CommandType = CommandType.Text;
                // Passing DBNull makes "@UserID IS NULL" true in the WHERE clause, so every user's
                // invoices are kept.
                if (chkLocTheoNhanVien.Checked)
                    cmd.Parameters.AddWithValue("@UserID", cmbNhanVien.EditValue);
                else
                    cmd.Parameters.AddWithValue("@UserID", DBNull.Value);
                if (chkLocTheoMay.Checked)
                    cmd.Parameters.AddWithValue("@MayTinhID", cmbMayTinh.EditValue);
                else
                    cmd.Parameters.AddWithValue("@MayTinhID", DBNull.Value);
                cmd.Parameters.AddWithValue("@ThoiDiemDau", fromDate);
                cmd.Parameters.AddWithValue("@ThoiDiemCuoi", toDate);
                var da = new SqlDataAdapter(cmd);
                da.Fill(ds.Select_Detail_KhoanMucThongKeBanLe);

                var tv = new DataView(ds.Select_Detail_KhoanMucThongKeBanLe);
                // A distinct projection on So counts invoices, not lines: three lines on one
                // invoice plus two on another give 2.
                DataTable dtCountAll = tv.ToTable(true, "So");
                lblCountAll.Text = string.Format("Tổng toàn bộ hóa đơn: {0}", dtCountAll.Rows.Count);

                // After Fill the loaded rows are in the Unchanged state, which this view requires.
                // The count must run before the group renaming below, which marks rows as Modified
                // and would drop them from this view. Null names also fail the "<> ''" test.
                var filterView = new DataView(ds.Select_Detail_KhoanMucThongKeBanLe, "TenBacSy <> ''", "",
                                              DataViewRowState.Unchanged);
                // Distinct over the name and invoice number pair, so an invoice is counted once
                // per distinct name. With 10 invoices and 4 counted here, the last label shows 6.
                DataTable countBacSi = filterView.ToTable(true, "TenBacSy", "So");
                lblCountBacSi.Text = string.Format("Tổng đơn Bác sĩ kê: {0}", countBacSi.Rows.Count);
                lblCountKL.Text = string.Format("Tổng bệnh nhân khách lẻ: {0}",
                                                        (dtCountAll.Rows.Count - countBacSi.Rows.Count));


                try
                {
                    // Any error during renaming is swallowed, leaving the remaining rows as they
                    // are.
                    foreach (DataRow r in ds.Select_Detail_KhoanMucThongKeBanLe.Rows)
                    {
                        // nếu là string thì nó không phải là string.DBNull, và cũng không null
                        if (r["TenNhomCha"] is string && (string)r["TenNhomCha"] != "")
                        {
                            // A group "A" with parent "B" becomes "A (B)". The `is string` test
                            // above rules out DBNull.
                            r["TenNhomHangHoa"] = string.Format("{0} ({1})", r["TenNhomHangHoa"], r["TenNhomCha"]);
                        }
                    }
                }
                catch (Exception)
                {    
                }

                int i = 0;

                // Binding the table directly replaces the designer's binding source as the grid's
                // data source.
                if (!chkShowThongTinTonKho.Checked)
                {
                    gridControlThongKeBanLe.DataSource = ds.Select_Detail_KhoanMucThongKeBanLe;
                }
                else
                {
                    DataTable dtb = ds.Select_Detail_KhoanMucThongKeBanLe;
                    // Each load fills a new dataset, so the column is added to a fresh table and
                    // is never duplicated.
                    dtb.Columns.Add("TonKho", typeof(decimal));
                    foreach (DataRow row in dtb.Rows)
                    {   
                        FrmProgressBar.Status = string.Format("Đang xử lý {0}/{1}", i, dtb.Rows.Count);
                        i++;
                        // Closing stock is opening stock up to fromDate plus receipts in the range
                        // minus issues in the range, for example 50 + 20 − 30 = 40. All three
                        // queries run for every row, so goods repeated on several lines are
                        // recomputed each time.
                        var vth = DanhMucVatTuHangHoa.GetByMa((string)row["MaHangHoa"]);
                        TonKho tonKhoDauKy = TonKho.CalculateTongTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVao(cmd, fromDate, vth.ID);
                        TonKho pSinhNhap = TonKho.CalculatePhatSinhNhapToanBo(cmd, fromDate, toDate, vth.ID);
                        TonKho pSinhXuat = TonKho.CalculatePhatSinhXuatToanBo(cmd, fromDate, toDate, vth.ID);
                        decimal tonKhoCuoiKy = tonKhoDauKy.SoLuong+ pSinhNhap.SoLuong- pSinhXuat.SoLuong;
                        row["TonKho"] = tonKhoCuoiKy;
                    }
                    // The column is shown only in this branch; unchecking the box hides it again.
                    gridViewThongKeBanLe.Columns["TonKho"].Visible = true;
                    gridControlThongKeBanLe.DataSource = dtb;
                }
                // Runs after binding so the formatting applies to the newly bound columns.
                FrmBase.FormatNumberInGridView(gridViewThongKeBanLe);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                if (conn.State == ConnectionState.Open) conn.Close();
                FrmProgressBar.FinishShowProgress();
            }
        }
        private void btnPreview_Click(object sender, EventArgs e)
        {
            // Previews the grid as currently displayed, including any active radio-button filter.
            gridControlThongKeBanLe.ShowPrintPreview();
        }
        #endregion

        private void chkLocTheoNhanVien_CheckedChanged(object sender, EventArgs e)
        {
            // Showing the picker only when its filter is ticked matches the query, which reads it
            // only then.
            cmbNhanVien.Visible = chkLocTheoNhanVien.Checked;
        }

        private void chkLocTheoMay_CheckedChanged(object sender, EventArgs e)
        {
            cmbMayTinh.Visible = chkLocTheoMay.Checked;
        }

        private void chkShowThongTinTonKho_CheckedChanged(object sender, EventArgs e)
        {
            if (chkShowThongTinTonKho.Checked)
            {
                // Stock figures are computed only while loading, so ticking the box reruns the
                // full load, including validation and queries. Unticking only hides the column and
                // keeps the loaded data.
                btnPrint_Click(null, null);
            }
            else
            {
                gridViewThongKeBanLe.Columns["TonKho"].Visible = false;
            }
        }

        private void rdoHienTat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rdoHienTat.Checked)
                {
                    // Both the filter string and the filter object are cleared so that no earlier
                    // radio filter remains.
                    gridViewThongKeBanLe.ActiveFilterString = "";
                    gridViewThongKeBanLe.ActiveFilter.Clear();
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void rdoHienDonBacSiKe_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rdoHienDonBacSiKe.Checked)
                {
                    // Uses the same condition as the count in the load step, but it filters the
                    // grid's rows without requerying.
                    gridViewThongKeBanLe.ActiveFilterString = "TenBacSy <> ''";
                
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void rdoGroupPhongBan_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rdoGroupPhongBan.Checked)
                {
                    // Shows only rows whose doctor name is empty or missing, for walk-in sales.
                    gridViewThongKeBanLe.ActiveFilterString = "[TenBacSy] = '' Or [TenBacSy] Is Null";
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
    }
}
