/*
 * A retail sales report form: the user picks a period, optionally filters by employee and by
 * machine, and the Load button runs the Select_Detail_KhoanMucThongKeBanLe stored procedure and
 * binds the result straight to the grid. The Load button's handler is the only place that fills
 * the grid, and btnPreview_Click reads the DataTable bound there, so preview needs a prior load.
 * Ticking the stock option re-runs that load and adds a computed TonKho column. Double-clicking
 * rows collects the document IDs of the selected lines.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using System.Data.SqlClient;
using CustomSecurity;
using GeneralLibs;
using BasicForms;
using Lists;
namespace BanLe.ThongKeBanHangLe
{
    public partial class FrmThongKeBanLeVB : FrmSupportPrintableComponents
    {
        /// <summary>
        /// Resolved once when the form is constructed; btnPreview_Click reads its name to choose
        /// the print layout.
        /// </summary>
        private Store _Store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
        public FrmThongKeBanLeVB()
        {
            InitializeComponent();
        }

        private void FrmThongKeBanLeVB_Load(object sender, EventArgs e)
        {
            try
            {
                if (DesignMode) return;
                DataTable userInGroupTable = new DataTable();
                userInGroupTable.Columns.Add("ID", typeof(Guid));
                userInGroupTable.Columns.Add("UserName", typeof(string));
                userInGroupTable.Columns.Add("FullName", typeof(string));
                int n = 0;
                // The table starts empty, so n always indexes the row just added.
                foreach (User user in UserList.Instance.Values)
                {
                    userInGroupTable.Rows.Add(userInGroupTable.NewRow());
                    userInGroupTable.Rows[n]["ID"] = user.ID;
                    userInGroupTable.Rows[n]["UserName"] = user.UserName;
                    userInGroupTable.Rows[n]["FullName"] = user.FullName;
                    n++;
                }

                cmbNhanVien.DataSource = userInGroupTable.DefaultView;
                cmbNhanVien.DisplayColumn = "FullName";
                cmbNhanVien.ValueColumn = "ID";
                cmbNhanVien.AddVisibleColumn("UserName", "UserName");
                cmbNhanVien.AddVisibleColumn("FullName", "Tên đầy đủ");
                cmbMayTinh.DataSource = DanhMucMayTinh.Instance.DataView;
                cmbMayTinh.DisplayColumn = "Ten";
                cmbMayTinh.ValueColumn = "ID";
                cmbMayTinh.AddVisibleColumn("ID", "ID của máy");
                cmbMayTinh.AddVisibleColumn("Ten", "Tên");
                // Index 17 is "Hôm nay" in the designer's item list; setting it raises
                // SelectedIndexChanged, which fills both date pickers before the user touches
                // anything.
                cmbKyBaoCao.SelectedIndex = 17;
                if (User.CurUser != null)
                    cmbNhanVien.EditValue = User.CurUser.ID;
                // Preselects the machine entry whose hardware ID matches this PC's local setting.
                cmbMayTinh.EditValue = DanhMucMayTinh.Instance.GetByHardwareID(LocalSettings.HeThong.HardwareID).ID;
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
                FrmThamSoBaoCao.ThietLapKhoangThoiGianBaoCao(cmbKyBaoCao.Text, cmbKyBaoCao, dtNgayBatDau, dtNgayKetThuc);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // The filter combos are only checked when their box is ticked; an unticked filter
            // sends no parameter at all.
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

            DateTime thoiDiemCuoi = dtNgayBatDau.DateTime;
            DateTime thoiDiemDau = dtNgayKetThuc.DateTime;
            if (!FrmThamSoBaoCao.CheckKyBaoCaoVaThoiDiemKhoaSo(dtNgayBatDau, dtNgayKetThuc)) return;
            if (!FrmThamSoBaoCao.CheckKyBaoCaoVaThoiDiemKhoaSo(dtNgayBatDau, dtNgayKetThuc)) return;
            string kyBaoCao = cmbKyBaoCao.Text;
            // Builds a readable period label: "Cả năm" becomes "Năm" plus the fiscal year, and
            // "Tùy chọn" becomes a day/month/year range.
            if (kyBaoCao == "Cả năm") kyBaoCao = "Năm " + GeneralLibs.Config.NamTaiChinh.ToString();
            else if (kyBaoCao == "Tùy chọn") kyBaoCao = string.Format("Từ ngày {0}/{1}/{2} đến ngày {3}/{4}/{5}",
                thoiDiemCuoi.Day, thoiDiemCuoi.Month, thoiDiemCuoi.Year, thoiDiemDau.Day, thoiDiemDau.Month, thoiDiemDau.Year);
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            DsThongKeBanLeVB ds = new DsThongKeBanLeVB();
            FrmProgressBar.StartShowProgress("Đang xử lý");
            try
            {
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandTimeout = Config.TimeOut;
                cmd.CommandTimeout = 10000;
                cmd.CommandText = "Select_Detail_KhoanMucThongKeBanLe";
                cmd.CommandType = CommandType.StoredProcedure;
                if (chkLocTheoNhanVien.Checked)
                    cmd.Parameters.AddWithValue("@UserID", cmbNhanVien.EditValue);
                if (chkLocTheoMay.Checked)
                    cmd.Parameters.AddWithValue("@MayTinhID", cmbMayTinh.EditValue);
                // The start picker's value is sent as @ThoiDiemDau and the end picker's value as
                // @ThoiDiemCuoi.
                cmd.Parameters.AddWithValue("@ThoiDiemDau", thoiDiemCuoi);
                cmd.Parameters.AddWithValue("@ThoiDiemCuoi", thoiDiemDau);
                SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                // Fills a fresh typed dataset each time, so the form's designer dataset and its
                // binding source are not used for display.
                adapter.Fill(ds.Select_Detail_KhoanMucThongKeBanLe);
                try
                {
                    foreach (DataRow r in ds.Select_Detail_KhoanMucThongKeBanLe.Rows)
                    {
                        // Appends the parent group name when it is a non-empty string; DBNull is
                        // not a string and is skipped. Example: group "A" with parent "B" becomes
                        // "A (B)".
                        if ((r["TenNhomCha"] is string) && ((string)r["TenNhomCha"] != ("")))
                        {
                            r["TenNhomHangHoa"] = string.Format("{0} ({1})", r["TenNhomHangHoa"], r["TenNhomCha"]);
                        }
                    }
                }
                catch (Exception ex1)
                { }
                int i = 0;
                if (chkShowThongTinTonKho.Checked == false)
                {
                    // Binding the DataTable directly replaces the designer's BindingSource, which
                    // is what lets btnPreview_Click cast DataSource to DataTable.
                    gridControlThongKeBanLe.DataSource = ds.Select_Detail_KhoanMucThongKeBanLe;
                }
                else
                {
                    DataTable dtSource = ds.Select_Detail_KhoanMucThongKeBanLe;
                    // The stock column exists only in this freshly filled table, so each reload
                    // with the option ticked adds it again to a new table.
                    dtSource.Columns.Add("TonKho", typeof(decimal));                    
                    foreach (DataRow row in dtSource.Rows)
                    {
                        // The status is written before i is incremented, so the first row shows
                        // "0/N".
                        FrmProgressBar.Status = string.Format("Đang xử lý {0}/{1}", i, dtSource.Rows.Count);
                        i++;

                        VatTuHangHoa vatTu = DanhMucVatTuHangHoa.GetByMa((string)row["MaHangHoa"]);
                        // These lookups reuse cmd on the still-open connection, so they must
                        // finish before the finally block closes it.
                        TonKho tongNhapTruocThoiDiemBaoCao = TonKho.CalculateTongTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVao(cmd, thoiDiemCuoi, vatTu.ID);
                        TonKho phatSinhNhap = TonKho.CalculatePhatSinhNhapToanBo(cmd, thoiDiemCuoi, thoiDiemDau,vatTu.ID);
                        TonKho phatSinhXuat = TonKho.CalculatePhatSinhXuatToanBo(cmd, thoiDiemCuoi, thoiDiemDau, vatTu.ID);
                        
                        // Stock = balance from the last closing up to the start date + receipts in
                        // range − issues in range; e.g. 10 + 5 − 3 = 12.
                        decimal tonKho = tongNhapTruocThoiDiemBaoCao.SoLuong + phatSinhNhap.SoLuong - phatSinhXuat.SoLuong;                        
                        row["TonKho"] = tonKho;
                    }
                    gridViewThongKeBanLe.Columns["TonKho"].Visible = true;
                    gridControlThongKeBanLe.DataSource = dtSource;
                }
                // Applied after the data source is set so the formatting covers the freshly bound
                // columns.
                FrmBase.FormatNumberInGridView(gridViewThongKeBanLe);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // Closes only an opened connection, and the progress window is dismissed whether
                // the load succeeded or failed.
                if (conn.State == ConnectionState.Open)
                    conn.Close();
                FrmProgressBar.FinishShowProgress();
            }
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            #region VELRIDEX
            // The comparison is case-insensitive because the store name is upper-cased before the
            // check.
            if (_Store.Ten.ToUpper().Contains("VELRIDEX"))
            {
                DsThongKeBanLeVB.DetailVELRIDEX.Clear();
                DataTable gridViewToDataTable = gridControlThongKeBanLe.DataSource as DataTable;
                // Before any load the grid is still bound to the designer's BindingSource, the
                // cast yields null and preview does nothing.
                if (gridViewToDataTable == null) return;
                // Clone copies only the schema; the loop then copies rows in the grid's current
                // order, so auto-filter and sorting decide what is printed and in which sequence.
                gridViewToDataTable = gridViewToDataTable.Clone();
                int i;
                // Row handles 0..RowCount-1 cover visible rows; group rows have no data row and
                // are skipped.
                for (i = 0; i < gridViewThongKeBanLe.RowCount; i++)
                    if (!gridViewThongKeBanLe.IsGroupRow(i) && gridViewThongKeBanLe.GetDataRow(i) != null )
                    gridViewToDataTable.Rows.Add(gridViewThongKeBanLe.GetDataRow(i).ItemArray);
                // Line numbers restart at 1 on every preview because DetailVELRIDEX is cleared
                // above.
                int stt = 1;
                foreach (DataRow r in gridViewToDataTable.Rows)
                {
                    DataRow rowDetailVELRIDEX = DsThongKeBanLeVB.DetailVELRIDEX.NewRow();
                    rowDetailVELRIDEX["STT"] = stt++;
                    rowDetailVELRIDEX["Tên hàng hóa"] = r["TenHangHoa"];
                    rowDetailVELRIDEX["Giá bán lẻ"] = r["GiaBia"];
                    rowDetailVELRIDEX["Số lượng"] = r["SoLuong"];
                    rowDetailVELRIDEX["Chiết khấu"] = r["ChietKhau"];
                    rowDetailVELRIDEX["VAT"] = r["VAT"];
                    rowDetailVELRIDEX["Thành tiền"] = r["ThanhTien"];
                    DsThongKeBanLeVB.DetailVELRIDEX.Rows.Add(rowDetailVELRIDEX);
                }

                // The dates use default DateTime formatting, so the time part is included.
                string ngayThangString = string.Format(string.Format("Từ ngày {0} đến ngày {1}",
                dtNgayBatDau.DateTime, dtNgayKetThuc.DateTime));
                // Uses the footer sum of the ThanhTien column as displayed, i.e. already formatted
                // with the column's "{0:### ### ### ###}" pattern.
                string TongTien = "Tổng tiền: " + colThanhTien.SummaryText + " VNĐ";
                PrintWithHeaderAndFooter(false, DsThongKeBanLeVB.DetailVELRIDEX, true, true,
                    "BẢNG KÊ BÁN LẺ",
                    ngayThangString,
                    "CENTER", "", "",
                    1,
                    TongTien,
                    "RIGHT", "", "");
            }
            #endregion
            else
            {
                // Every other store gets the grid's built-in preview of exactly what is on screen.
                gridControlThongKeBanLe.ShowPrintPreview();
                return;
            }
        }

        private void chkLocTheoNhanVien_CheckedChanged(object sender, EventArgs e)
        {
            // The combo is shown only while its filter is active, matching the validation in
            // btnPrint_Click.
            cmbNhanVien.Visible = chkLocTheoNhanVien.Checked;
        }

        private void chkLocTheoMay_CheckedChanged(object sender, EventArgs e)
        {
            cmbMayTinh.Visible = chkLocTheoMay.Checked;
        }

        private void chkShowThongTinTonKho_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking re-runs the whole load to compute stock, which is slow per row; unticking
            // only hides the column and keeps the loaded data.
            if (chkShowThongTinTonKho.Checked)
            {
                btnPrint_Click(null, null);
            }
            else
            {
                gridViewThongKeBanLe.Columns["TonKho"].Visible = false;
            }   
        }

        private void gridView_DoubleClick(object sender, EventArgs e)
        {            
            try
            {
                // Exits when the configuration forbids opening documents from reports.
                if (Config.MoPhieuTrucTiepTuBaoCao == DuocPhepMoPhieuTrucTiepTuBaoCao.KhongDuocPhep) return;
                FrmProgressBar.StartShowProgress("Đang xử lý");
                // The document list is loaded from the database only the first time, when it is
                // still empty.
                if (_DanhSachChungTu.Count == 0)
                {
                    _DanhSachChungTu.LoadAllFromDB();
                }
                foreach (int r in gridViewThongKeBanLe.GetSelectedRows())
                {
                    // Negative handles are group rows and have no data row.
                    if (r < 0) continue;
                    DataRow drv = gridViewThongKeBanLe.GetDataRow(r);
                    // Rows whose ChungTuID is DBNull fail the type test and are skipped.
                    if (drv["ChungTuID"] is Guid)
                        listChungTuID.Add((Guid)drv["ChungTuID"]);
                }
                
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }
    }
}
