/*
 * Builds a report of stock-take lines (document type PhieuKiemKe) for a date range and,
 * optionally, one warehouse. The rows go into the HangKiemKe table of the typed dataset, which is
 * bound to the grid. btnLoad_Click runs the query and merges neighbouring rows of the same item.
 * It can also fill per-machine stock, cost and loss columns. cmbUpdate_Click and TinhToanGiaVon
 * then work on that same in-memory table, so they see whatever the last load and merge left there.
 * btnUpdateHangKDung_Click works on the database directly: it sets TrangThai to 0 for items that
 * have no stock-take line in the range.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using BasicForms;
using CustomControls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraPrinting;

namespace KiemKe
{
    /// <summary>
    /// Print preview uses PrintWithHeaderAndFooter and FormatNumberInGridView, both inherited from
    /// the base form.
    /// </summary>
    public class FrmThongKeHangDaKiemKe : BasicForms.FrmSupportPrintableComponents
    {
        public FrmThongKeHangDaKiemKe()
        {
            // Every control, the grid columns and dsThongKeHangKiemKe are created here, so this
            // must run before the Load handler touches any of them.
            InitializeComponent();
        }

        /// <summary>
        /// Fills the pickers and sets the default cost method. A failure while filling is ignored,
        /// so the form still opens.
        /// </summary>
        private void FrmThongKeHangDaKiemKe_Load(object sender, EventArgs e)
        {
            //
            // Kiểm tra chế độ design
            //
            if (DesignMode) return;

            //
            // Đổ dữ liệu vào riêng từng điều kiện
            //
            try
            {
                // btnLoad_Click checks for this exact label, along with "Cả năm", when it builds
                // its period caption.
                cmbKyBaoCao.SelectedText = "Tùy chọn";
               
                //--> 2.
                cmbKho.DataSource = Lists.DanhMucKho.Instance.DataView;
                // ValueColumn "ID" makes EditValue the warehouse Guid, which btnLoad_Click,
                // cmbUpdate_Click and TinhToanGiaVon cast directly.
                cmbKho.DisplayColumn = "Ten";
                cmbKho.ValueColumn = "ID";
                cmbKho.AddVisibleColumn("Ma", "Mã");
                cmbKho.AddVisibleColumn("Ten", "Tên");

                //--> 3.
                cmbThoiDiemKhoaSo.DataSource = Lists.DanhMucThoiDiemKhoaSo.GetCacThoiDiemChotSoDu().DataView;
                // This picker decides which closing time cmbUpdate_Click writes balances into.
                cmbThoiDiemKhoaSo.DisplayColumn = "ThoiDiem";
                cmbThoiDiemKhoaSo.ValueColumn = "ID";
                cmbThoiDiemKhoaSo.AddVisibleColumn("ThoiDiem", "Thời điểm");
                cmbThoiDiemKhoaSo.AddVisibleColumn("DienGiai", "Diễn giải");
                //--> 9.
                cmbThoiDiemKhoaSoTinhGiaVon.DataSource = Lists.DanhMucThoiDiemKhoaSo.GetCacThoiDiemChotSoDu().DataView;
                // This picker sets the cost start point for btnLoad_Click and TinhToanGiaVon.
                // btnLoad_Click refuses to run while it is empty.
                cmbThoiDiemKhoaSoTinhGiaVon.DisplayColumn = "ThoiDiem";
                cmbThoiDiemKhoaSoTinhGiaVon.ValueColumn = "ID";
                cmbThoiDiemKhoaSoTinhGiaVon.AddVisibleColumn("ThoiDiem", "Thời điểm");
                cmbThoiDiemKhoaSoTinhGiaVon.AddVisibleColumn("DienGiai", "Diễn giải");

                //--> 8.
                nmrPhanTram.Text = "0";
                // btnLoad_Click tests this radio before rdoGiaVonMuaVao. If neither is checked,
                // the machine cost stays 0.
                rdoGiaVonConTrongKho.Checked = true;
                rdoGiaVonMuaVao.Checked = false;

                // These columns stay hidden until a load runs with per-machine stock turned on.
                colTontheoMay.Visible = false;
                // colTonTheoKho is not hidden here, so it stays visible until a load runs without
                // per-machine stock.
                colSoLuongMat.Visible = false;
                colGiaVonTheoMay.Visible = false;

            }
            catch (Exception ex)
            {

            }

            // This loop sits outside the try, so the filter mode is set even when filling the
            // pickers failed.
            foreach (GridColumn column in gridView.Columns)
            {
                // Auto-filter rows match on any substring instead of the default prefix match.
                column.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
            }
        }

        /// <summary>
        /// Sets the start and end dates from the chosen period name.
        /// </summary>
        private void cmbKyBaoCao_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The shared helper reads the period name and writes both date editors. A failure
                // is shown and logged, and the dates keep their old values.
                FrmThamSoBaoCao.ThietLapKhoangThoiGianBaoCao(cmbKyBaoCao.Text, cmbKyBaoCao, dtNgayBatDau, dtNgayKetThuc);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void cmbKho_KeyUp(object sender, KeyEventArgs e)
        {
            // Delete clears the warehouse choice, so the next load covers all warehouses.
            if (e.KeyCode == Keys.Delete) cmbKho.EditValue = Guid.Empty;
        }

        /// <summary>
        /// Loads the stock-take lines for the period, merges duplicate rows for the same item, and
        /// can add stock and loss figures from the machine records.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            // The cost calculation needs a starting closing time, so loading stops here unless one
            // is chosen.
            if (cmbThoiDiemKhoaSoTinhGiaVon.EditValue == null || !(cmbThoiDiemKhoaSoTinhGiaVon.EditValue is Guid) ||
             (Guid) cmbThoiDiemKhoaSoTinhGiaVon.EditValue == Guid.Empty)
            {
                FrmWarning.Show("Thông báo",
                    "Cần chọn thời điểm tại Điều kiện khác để xác định thời gian tính giá vốn");
                // Focus moves to the empty picker so the user can pick a value at once.
                cmbThoiDiemKhoaSoTinhGiaVon.Focus();
                return;
            }

            // Guid.Empty stands for "all warehouses" through the rest of this method. That
            // includes the per-machine stock and cost lookups.
            var id = Guid.Empty;
            // Both bounds are read once, so the query and the per-machine lookups all use the same
            // range.
            var dtFrom = dtNgayBatDau.DateTime;
            var dtTo = dtNgayKetThuc.DateTime;
            // An empty Guid means all warehouses, which is also what the Delete key sets in
            // cmbKho_KeyUp.
            if (cmbKho.EditValue is Guid && (Guid) cmbKho.EditValue != Guid.Empty)
                id = (Guid) cmbKho.EditValue;
            string str = cmbKyBaoCao.Text;
            // "Cả năm" becomes "Năm " plus the fiscal year. For "Tùy chọn", day and month are not
            // zero-padded, so day 5 of month 3 comes out as 5/3. Any other period name is kept as
            // it is.
            if (str == "Cả năm") str = "Năm " + GeneralLibs.Config.NamTaiChinh;
            else if (str == "Tùy chọn")
                str = "Từ ngày " + dtFrom.Day + "/" + dtFrom.Month + "/" + dtFrom.Year + " đến ngày " + dtTo.Day + "/" +
                      dtTo.Month + "/" + dtTo.Year;
            // FinishShowProgress comes after the finally block, so the progress display also
            // closes when an error is caught.
            FrmProgressBar.StartShowProgress();
            // A single connection and command serve the query and every per-machine lookup. The
            // finally block closes the connection.
            var cn = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
            try
            {
                SqlCommand sqlCommand = cn.CreateCommand();
                cn.Open();
                // The warehouse filter is used only when a warehouse ID is set and the box shows
                // text. Otherwise the query without @KhoID runs over every warehouse.
                if (id != Guid.Empty && cmbKho.Text != "")
                {
                    // The query sums Value1 as the quantity and Value3 as the cost total. Unit
                    // cost is cost ÷ quantity, or 0 when the summed quantity is not positive. For
                    // example, quantities 4 and 6 with costs 40000 and 66000 give 106000 / 10 =
                    // 10600. The shelf-price total is Value12 times the summed quantity. Rows of
                    // one item share its name, so ORDER BY D.Ten places them in the same name
                    // block. The merge loop below only joins neighbours.
                    sqlCommand.CommandText = string.Format("SELECT  D.ID VatTuHangHoaID, D.Ma MaHang, D.Ten TenHang, E.Ten TenNhom, D.GiaBia, C.Value12 GiaBiaKhiKiemKe, C.Value12 * SUM(C.Value1) ThanhTienGiaBiaKhiKiemKe, \n   C.Value8 ChietKhauMua, D.DonViTinh,D.TacGia,D.NhaXuatBan, SUM(C.Value1) SoLuongTon, \nCASE WHEN SUM(C.Value1) >0 THEN SUM(C.Value3)/SUM(C.Value1)ELSE CAST(0 AS money) END DonGiaVon , SUM(C.Value3) ThanhTienVon \n FROM LoaiChungTu LCT INNER JOIN ChungTu A ON LCT.ID = A.LoaiChungTuID  \n     INNER JOIN  KhoanMucChungTu C ON A.ChungTuID = C.ChungTuID  \n     LEFT JOIN VatTuHangHoa D ON C.VatTuHangHoa1ID = D.ID  \n     LEFT JOIN NhomVatTuHangHoa E ON D.NhomVatTuHangHoaID = E.ID \n WHERE LCT.Ma = N'PhieuKiemKe'  \n AND @ThoiDiemDau <= A.Ngay AND A.Ngay <= @ThoiDiemCuoi  \nAND A.Kho1ID = @KhoID  \nGROUP BY  D.ID, D.Ma, D.Ten, E.Ten, D.GiaBia, D.ChietKhauMua, D.DonViTinh, D.TacGia, D.NhaXuatBan, C.Value8, C.Value12 \nORDER BY D.Ten ");
                    // This parameter exists only in the filtered branch. The @ThoiDiem parameters
                    // below are added for both branches.
                    sqlCommand.Parameters.AddWithValue("@KhoID", id);
                }
                else
                {
                    // Without the Kho1ID condition, each group sums the lines of every warehouse.
                    sqlCommand.CommandText = string.Format("SELECT  D.ID VatTuHangHoaID, D.Ma MaHang, D.Ten TenHang, E.Ten TenNhom, D.GiaBia, C.Value12 GiaBiaKhiKiemKe, C.Value12 * SUM(C.Value1) ThanhTienGiaBiaKhiKiemKe, \n   C.Value8 ChietKhauMua, D.DonViTinh,D.TacGia,D.NhaXuatBan, SUM(C.Value1) SoLuongTon, \nCASE WHEN SUM(C.Value1) >0 THEN SUM(C.Value3)/SUM(C.Value1)ELSE CAST(0 AS money) END DonGiaVon , SUM(C.Value3) ThanhTienVon \n FROM LoaiChungTu LCT INNER JOIN ChungTu A ON LCT.ID = A.LoaiChungTuID  \n     INNER JOIN  KhoanMucChungTu C ON A.ChungTuID = C.ChungTuID  \n     LEFT JOIN VatTuHangHoa D ON C.VatTuHangHoa1ID = D.ID  \n     LEFT JOIN NhomVatTuHangHoa E ON D.NhomVatTuHangHoaID = E.ID \n WHERE LCT.Ma = N'PhieuKiemKe'  \n AND @ThoiDiemDau <= A.Ngay AND A.Ngay <= @ThoiDiemCuoi  \nGROUP BY  D.ID, D.Ma, D.Ten, E.Ten, D.GiaBia, D.ChietKhauMua, D.DonViTinh, D.TacGia, D.NhaXuatBan, C.Value8, C.Value12 \nORDER BY D.Ten ");
                }

                sqlCommand.CommandType = System.Data.CommandType.Text;
                sqlCommand.Parameters.AddWithValue("@ThoiDiemDau", dtFrom);
                sqlCommand.Parameters.AddWithValue("@ThoiDiemCuoi", dtTo);
                var ad = new SqlDataAdapter(sqlCommand);
                // The table is cleared first so that a new load replaces the old rows instead of
                // adding to them.
                dsThongKeHangKiemKe.HangKiemKe.Clear();
                // Fill maps each column alias in the query to the HangKiemKe column of the same
                // name.
                ad.Fill(dsThongKeHangKiemKe.HangKiemKe);

                //chỗ này xử lý group theo hàng kiểm kê
                System.Data.DataRow crow = null;
                System.Data.DataRow nrow = null;
                // Stock-take lines are grouped by item, discount and shelf price, so one item can
                // come back as several rows. This loop folds each run of same-ID neighbours into
                // the later row and deletes the earlier one, so a run of three ends up in the
                // third row.
                for (int i = 1; i < dsThongKeHangKiemKe.HangKiemKe.Rows.Count; i++)
                {
                    crow = dsThongKeHangKiemKe.HangKiemKe.Rows[i - 1];
                    // Pairs (i-1, i) are compared. After a merge, row i holds the running total,
                    // so it is compared with row i+1 on the next pass.
                    nrow = dsThongKeHangKiemKe.HangKiemKe.Rows[i];
                    // Rows whose item ID is null (the LEFT JOIN found no item) never merge,
                    // because both IDs must be Guids.
                    if (crow["VatTuHangHoaID"] is Guid && nrow["VatTuHangHoaID"] is Guid &&
                        (Guid) crow["VatTuHangHoaID"] == (Guid) nrow["VatTuHangHoaID"])
                    {
                        // The discount is weighted by quantity and rounded to one decimal place.
                        // For example, 10 units at 20 and 30 units at 30 give (200 + 900) / 40 =
                        // 27.5. If the two quantities add up to zero, the later row keeps its own
                        // discount.
                        if ((decimal) crow["SoLuongTon"] + (decimal) nrow["SoLuongTon"] != 0)
                        nrow["ChietKhauMua"] = Math.Round(
                                                        ((decimal)
                                                            crow["ChietKhauMua"]*
                                                         (decimal)crow["SoLuongTon"] +
                                                         (decimal) nrow["ChietKhauMua"]*
                                                         (decimal)nrow["SoLuongTon"])/
                                                        ((decimal)crow["SoLuongTon"] +
                                                         (decimal)nrow["SoLuongTon"]), 1);
                        // The quantity must be summed after the weighted discount, because the
                        // discount line above still needs the two separate quantities.
                        nrow["SoLuongTon"] = (decimal) crow["SoLuongTon"] + (decimal) nrow["SoLuongTon"];
                        // Money totals go through ConvertToDecimal, while quantity, discount and
                        // GiaBia use direct casts. A DBNull in a cast field throws
                        // InvalidCastException, and the outer catch reports it.
                        nrow["ThanhTienVon"] = GeneralLibs.CommonLib.ConvertToDecimal(crow["ThanhTienVon"]) + GeneralLibs.CommonLib.ConvertToDecimal(nrow["ThanhTienVon"]);
                        nrow["ThanhTienGiaBiaKhiKiemKe"] = GeneralLibs.CommonLib.ConvertToDecimal(crow["ThanhTienGiaBiaKhiKiemKe"]) +
                                                           GeneralLibs.CommonLib.ConvertToDecimal(nrow["ThanhTienGiaBiaKhiKiemKe"]);
                        // The cost price is rebuilt from the list price and the merged discount,
                        // rounded to a whole number. For example, a list price of 50000 at 27.5
                        // gives 50000 × 72.5 / 100 = 36250.
                        nrow["DonGiaVon"] = Math.Round((decimal) nrow["GiaBia"]*
                                                         (((decimal) 100 - (decimal) nrow["ChietKhauMua"])/
                                                          (decimal) 100));
                        // Delete only marks the row, and every later loop skips Deleted rows.
                        // Calling AcceptChanges here would shift the indexes this loop relies on.
                        crow.Delete();
                    }
                }

                FrmProgressBar.StartShowProgress();

                //Tính tồn theo máy
                var count = dsThongKeHangKiemKe.HangKiemKe.Rows.Count;
                var index = 0;
                // The stock and loss columns are shown only when the per-machine calculation
                // filled them.
                if (chkTinhTonTheoMay.Checked)
                {
                    var thoiDiemKhoaSoGanNhat =
                    Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoGanNhat(dtTo);
                    var thoiDiemKhoaSo = thoiDiemKhoaSoGanNhat;

                    // The user's chosen closing time replaces the latest one before dtTo as the
                    // cost start point. The latest one's ID is still passed to the cost lookups.
                    if (cmbThoiDiemKhoaSoTinhGiaVon.EditValue != null && cmbThoiDiemKhoaSoTinhGiaVon.EditValue is Guid && (Guid)cmbThoiDiemKhoaSoTinhGiaVon.EditValue != Guid.Empty)
                        thoiDiemKhoaSo = Lists.DanhMucThoiDiemKhoaSo.Instance.GetByID((Guid)cmbThoiDiemKhoaSoTinhGiaVon.EditValue);
                    foreach (System.Data.DataRow row in dsThongKeHangKiemKe.HangKiemKe.Rows)
                    {
                        if (row.RowState != System.Data.DataRowState.Deleted)
                        {
                            // If one row fails, it keeps the values from the query, the loop moves
                            // on, and the progress counter does not advance for it.
                            try
                            {
                                // The item is found again by its code (MaHang), not by the
                                // VatTuHangHoaID from the query. Any failure in this lookup sends
                                // the row to the catch.
                                var vth = Lists.DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", row["MaHang"]);
                                // The warehouse figure uses id, which is Guid.Empty when no
                                // warehouse is picked. The total figure spans all warehouses.
                                var tonKho = Lists.TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(sqlCommand, dtTo, id, vth.ID);
                                var tongTon = Lists.TonKho.CalculateTongTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVao(sqlCommand, dtTo, vth.ID);
                                // Only the warehouse figure feeds SoLuongMat below. The total
                                // figure is just displayed.
                                var tonKhoTinhToan = tonKho.SoLuong;
                                var tongTonTinhToan = tongTon.SoLuong;
                                row["TonTheoKho"] = tonKho.SoLuong;
                                // TonTheoMay is the all-warehouse total, shown under the caption
                                // "Tổng tồn".
                                row["TonTheoMay"] = tongTon.SoLuong;

                                decimal tonKhoTinhGiaVon = 0;
                                // Both cost methods take the same arguments: the item, the
                                // warehouse (or Guid.Empty), the latest closing ID, the chosen
                                // start time and dtTo.
                                if (rdoGiaVonConTrongKho.Checked)
                                    tonKhoTinhGiaVon = Lists.DanhMucVatTuHangHoa.Instance.GetGiaVonTrungBinhTheoGiaTriConLaiToanBoTheoKhoByID(vth.ID, id, thoiDiemKhoaSoGanNhat.ID, thoiDiemKhoaSo.ThoiDiem, dtTo);
                                else if (rdoGiaVonMuaVao.Checked)
                                    tonKhoTinhGiaVon = Lists.DanhMucVatTuHangHoa.Instance.GetGiaVonNhapTrungBinhToanBoTheoKhoByID(vth.ID, id, thoiDiemKhoaSoGanNhat.ID, thoiDiemKhoaSo.ThoiDiem, dtTo);

                                // GiaVonTheoMay is only displayed. DonGiaVon keeps the query or
                                // merge value, so DonGiaVon × SoLuongTon may no longer equal
                                // ThanhTienVon.
                                row["GiaVonTheoMay"] = tonKhoTinhGiaVon;
                                // This is the counted quantity after merging.
                                var tonCanTru = (decimal)row["SoLuongTon"];

                                // This overwrites the query's cost total with the counted quantity
                                // times the machine cost price chosen by the radio buttons.
                                row["ThanhTienVon"] = tonCanTru * tonKhoTinhGiaVon;
                                // A negative value means fewer were counted than the warehouse
                                // stock shows. For example, 8 counted against 10 in stock gives
                                // -2.
                                row["SoLuongMat"] = tonCanTru - tonKhoTinhToan;
                                index++;
                                // The status counts only rows that succeeded, so rows that failed
                                // leave the final figure short of count.
                                FrmProgressBar.Status = "Đã xử lý " + index + "/ " + count + " dòng";
                            }
                            catch (Exception ex)
                            {
                            }

                        }
                    }
                    // All four per-machine columns are shown together, because the loop above is
                    // the only place that fills them.
                    colTonTheoKho.Visible = true;
                    colTontheoMay.Visible = true;
                    colSoLuongMat.Visible = true;
                    colGiaVonTheoMay.Visible = true;
                }
                else
                {
                    colTonTheoKho.Visible = false;
                    colTontheoMay.Visible = false;
                    colSoLuongMat.Visible = false;
                    colGiaVonTheoMay.Visible = false;
                }
                
                // Binding happens after every edit, so the grid opens on the merged and recomputed
                // values.
                gridControl.DataSource = dsThongKeHangKiemKe.HangKiemKe;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                cn.Close();
            }
            FrmProgressBar.FinishShowProgress();
            // Number formatting runs after the grid is bound, so it applies to the columns just
            // loaded.
            FormatNumberInGridView(gridView);
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            // The print header shows when the report was printed, not the period it covers.
            var strThoiDiem = string.Format("Ngày : {0}", DateTime.Now);
            // The same grid control is printed, with its current filters, sorting and column
            // visibility.
            PrintWithHeaderAndFooter(true, gridControl, true, true, "THỐNG KÊ HÀNG HÓA ĐÃ KIỂM KÊ", "",
                                     strThoiDiem, "", "");
        }

        /// <summary>
        /// Writes each loaded row as the stock balance at the chosen closing time, then posts the
        /// stock account total and rolls it up to every parent account.
        /// </summary>
        private void cmbUpdate_Click(object sender, EventArgs e)
        {
            // A non-Guid value here throws on the cast.
            if (cmbThoiDiemKhoaSo.EditValue == null || (Guid) cmbThoiDiemKhoaSo.EditValue == Guid.Empty)
            {
                // This check happens before the progress display starts, so an early return leaves
                // nothing open.
                MessageBox.Show("Chưa chọn thời điểm khóa sổ");
                return;
            }

            // The closing-time record is read once. Its ID is used for the stock rows, the total
            // and every account balance below.
            var thoiDiem = Lists.DanhMucThoiDiemKhoaSo.Instance.GetByID((Guid) cmbThoiDiemKhoaSo.EditValue);

            FrmProgressBar.StartShowProgress();
            var cn = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
            try
            {
                SqlCommand sqlCommand = cn.CreateCommand();
                cn.Open();
                FrmProgressBar.StartShowProgress();
                // index is 1-based and advances for every row, including Deleted rows and rows
                // without an item. The status therefore always ends at total/total.
                decimal index = 1;
                decimal total = dsThongKeHangKiemKe.HangKiemKe.Rows.Count;
                foreach (System.Data.DataRow row in dsThongKeHangKiemKe.HangKiemKe.Rows)
                {
                    if (row.RowState != System.Data.DataRowState.Deleted && row["VatTuHangHoaID"] is Guid &&
                        (Guid) row["VatTuHangHoaID"] != Guid.Empty)
                    {
                        var tonKho = new Lists.TonKho();
                        // Each row gets the closing-time ID from the picker and the single
                        // warehouse from cmbKho. One warehouse covers the whole batch.
                        tonKho.ThoiDiemKhoaSoID = (Guid) cmbThoiDiemKhoaSo.EditValue;
                        // This needs a warehouse Guid in cmbKho. Any other value throws, and the
                        // outer catch stops the rest of the update.
                        tonKho.KhoID = (Guid) cmbKho.EditValue;
                        tonKho.VatTuHangHoaID = (Guid) row["VatTuHangHoaID"];
                        // The values come from the grid as it stands, after the merge and any
                        // per-machine overwrite of ThanhTienVon.
                        tonKho.SoLuong = (decimal) row["SoLuongTon"];
                        tonKho.DonGia = (decimal) row["DonGiaVon"];
                        tonKho.ThanhTien = (decimal) row["ThanhTienVon"];
                        // Every write shares the same open command. Rows written before an
                        // exception stay written, because the code opens no transaction.
                        tonKho.InsertOrUpdate2DB(sqlCommand);
                    }
                    FrmProgressBar.Status = string.Format("Đã xử lý được {0}/{1}", index++, total);
                }

                //Tính tổng tiền tồn kho và ghi lại
                decimal tongTienTon = Lists.TonKho.SumTongGiaTriTonKhoFromDB(thoiDiem.ID);
                var duNo = new Lists.SoDuTaiKhoan();
                // The stock account is looked up by its account number.
                var taiKhoanTon = Lists.DanhMucTaiKhoan.Instance.GetBySoHieu("1561");
                duNo.TaiKhoanID = taiKhoanTon.ID;
                duNo.ThoiDiemKhoaSoID = thoiDiem.ID;
                duNo.DuNo = tongTienTon;
                duNo.InsertOrUpdate2DB(sqlCommand);

                // The account is reloaded by ID so its TaiKhoanCha chain can be walked.
                Lists.TaiKhoan taiKhoan = Lists.DanhMucTaiKhoan.Instance.GetByID(taiKhoanTon.ID);

                // Parents are rebuilt from the child account upward, one level at a time, so each
                // parent adds up children that have already been updated.
                while (taiKhoan.TaiKhoanCha != null)
                {
                    var duNoTaiKhoanCha = new Lists.SoDuTaiKhoan();
                    duNoTaiKhoanCha.TaiKhoanID = taiKhoan.TaiKhoanCha.ID;
                    duNoTaiKhoanCha.ThoiDiemKhoaSoID = thoiDiem.ID;
                    // The parent balance is built from its sub-accounts, which includes the stock
                    // account written just above.
                    duNoTaiKhoanCha.TongHopTuTieuKhoan(sqlCommand);
                    duNoTaiKhoanCha.InsertOrUpdate2DB(sqlCommand);
                    // The walk stops at the first account whose TaiKhoanCha is null.
                    taiKhoan = taiKhoan.TaiKhoanCha;
                }

                // The grid is rebound to the same table, which this method reads without changing
                // it.
                gridControl.DataSource = dsThongKeHangKiemKe.HangKiemKe;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                cn.Close();
            }
            FrmProgressBar.FinishShowProgress();
        }

        /// <summary>
        /// Recomputes the cost price and cost total for every undeleted row. With a warehouse
        /// chosen it uses that warehouse's remaining-value average; without one it uses the
        /// purchase average over all warehouses.
        /// </summary>
        private void TinhToanGiaVon()
        {
            // When no closing time is chosen, the latest balance-closing time before the end date
            // is the starting point.
            var thoiDiemKhoaSoGanNhat =
                Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(dtNgayKetThuc.DateTime);
            // This uses GetThoiDiemChotSoDuGanNhat, while btnLoad_Click uses
            // GetThoiDiemKhoaSoGanNhat for the same role.
            var thoiDiemKhoaSo = thoiDiemKhoaSoGanNhat;

            // A chosen closing time replaces only the start time. Both lookups below still receive
            // the nearest closing time's ID.
            if (cmbThoiDiemKhoaSoTinhGiaVon.EditValue != null && cmbThoiDiemKhoaSoTinhGiaVon.EditValue is Guid && (Guid) cmbThoiDiemKhoaSoTinhGiaVon.EditValue != Guid.Empty)
                thoiDiemKhoaSo = Lists.DanhMucThoiDiemKhoaSo.Instance.GetByID((Guid) cmbThoiDiemKhoaSoTinhGiaVon.EditValue);

            FrmProgressBar.StartShowProgress();
            var cn = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
            try
            {
                SqlCommand sqlCommand = cn.CreateCommand();
                cn.Open();
                FrmProgressBar.StartShowProgress();
                decimal index = 1;
                // total counts Deleted rows too, matching the status format in cmbUpdate_Click.
                decimal total = dsThongKeHangKiemKe.HangKiemKe.Rows.Count;
                foreach (System.Data.DataRow row in dsThongKeHangKiemKe.HangKiemKe.Rows)
                {
                    if (row.RowState != System.Data.DataRowState.Deleted)
                    {
                        if (row["VatTuHangHoaID"] is Guid &&
                        (Guid) row["VatTuHangHoaID"] != Guid.Empty)
                        {
                            // A warehouse Guid selects the remaining-value average for that
                            // warehouse. Null or Guid.Empty falls to the all-warehouse purchase
                            // average.
                            if (cmbKho.EditValue != null && cmbKho.EditValue is Guid && (Guid)cmbKho.EditValue != Guid.Empty)
                            {
                                var giaVonTrungBinh =
                               Lists.DanhMucVatTuHangHoa.Instance.GetGiaVonTrungBinhTheoGiaTriConLaiToanBoTheoKhoByID(
                                   (Guid) row["VatTuHangHoaID"], (Guid) cmbKho.EditValue, thoiDiemKhoaSoGanNhat.ID,
                                   thoiDiemKhoaSo.ThoiDiem, dtNgayKetThuc.DateTime);
                                // Here DonGiaVon is replaced as well. The per-machine step in
                                // btnLoad_Click replaces only GiaVonTheoMay and ThanhTienVon.
                                row["DonGiaVon"] = giaVonTrungBinh;
                                // For example, an average of 12000 with 15 counted gives 180000.
                                row["ThanhTienVon"] = giaVonTrungBinh*(decimal) row["SoLuongTon"];
                            }
                            else
                            {
                                // This call takes no warehouse argument, so the average covers
                                // every warehouse.
                                var giaVonTrungBinh =
                               Lists.DanhMucVatTuHangHoa.Instance.GetGiaVonNhapTrungBinhToanBoCacKhoByID(
                                   (Guid) row["VatTuHangHoaID"], thoiDiemKhoaSoGanNhat.ID,
                                   thoiDiemKhoaSo.ThoiDiem, dtNgayKetThuc.DateTime);
                                row["DonGiaVon"] = giaVonTrungBinh;
                                row["ThanhTienVon"] = giaVonTrungBinh * (decimal)row["SoLuongTon"];
                            }
                            
                        }
                    }
                    FrmProgressBar.Status = string.Format("Đã xử lý được {0}/{1}", index++, total);
                }

                gridControl.DataSource = dsThongKeHangKiemKe.HangKiemKe;
                // Hides the closing-time picker once the costs are computed.
                cmbThoiDiemKhoaSoTinhGiaVon.Visible = false;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                cn.Close();
            }
            FrmProgressBar.FinishShowProgress();
        }

        private void cmbThoiDiemKhoaSoTinhGiaVon_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void nmrPhanTram_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sets TrangThai to 0 for every item with no stock-take line in the date range, in any
        /// warehouse. The warehouse choice is not used here.
        /// </summary>
        private void btnUpdateHangKDung_Click(object sender, EventArgs e)
        {
            // The confirmation only appears after a load has bound the grid.
            if (gridControl.DataSource != null && MessageBox.Show("Bạn có chắc chắn muốn chuyển những hàng không có trong danh sách kiểm kê sang không dùng?" ,"Xác nhận", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // The form-level warehouse and cost pickers are not read anywhere in this method.
                var cn = new System.Data.SqlClient.SqlConnection(GeneralLibs.LocalSettings.ConnectString);
                try
                {
                    cn.Open();
                    var cmd = cn.CreateCommand();
                    // With no stock-take line in the range, the subquery is empty and every item
                    // gets TrangThai 0. Under SQL NOT IN rules, a single null VatTuHangHoa1ID in
                    // the subquery makes the condition never true, so no row changes.
                    cmd.CommandText = string.Format("UPDATE VatTuHangHoa SET TrangThai = 0\nWHERE ID NOT IN( \n\tSELECT DISTINCT B.VatTuHangHoa1ID  \n\tFROM ChungTu A INNER JOIN KhoanMucChungTu B ON A.ChungTuID = B.ChungTuID \n\t\tINNER JOIN LoaiChungTu C ON A.LoaiChungTuID = C.ID AND C.Ma = 'PhieuKiemKe' \n\tWHERE @NgayBatDau <= A.Ngay AND A.Ngay <= @NgayKetThuc  \n) \n");
                    cmd.Parameters.Clear();
                    cmd.CommandType = System.Data.CommandType.Text;
                    // The range is inclusive at both ends, matching the load query.
                    cmd.Parameters.AddWithValue("@NgayBatDau", dtNgayBatDau.DateTime);
                    cmd.Parameters.AddWithValue("@NgayKetThuc", dtNgayKetThuc.DateTime);
                    FrmProgressBar.StartShowProgress("Đang cập nhật danh mục hàng hóa");
                    // The UPDATE runs as one statement, so it either applies to all matching items
                    // or fails as a whole.
                    cmd.ExecuteNonQuery();
                    FrmProgressBar.FinishShowProgress();
                    FrmWarning.Show("Thông báo", "Đã cập nhật xong");
                }
                catch (Exception ex)
                {
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
                finally
                {
                    cn.Close();
                    FrmProgressBar.FinishShowProgress();
                }
            }
        }

        /// <summary>
        /// This container holds components that Dispose releases. It is null unless the designer
        /// adds such components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form releases its own controls, including printableComponentLink and
            // btnClose.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Grid columns bind through FieldName to the HangKiemKe columns named by the query
        /// aliases. TonTheoKho, TonTheoMay, GiaVonTheoMay and SoLuongMat are filled only by the
        /// per-machine step. The period names in cmbKyBaoCao are the strings passed to
        /// ThietLapKhoangThoiGianBaoCao. The grid is read-only, sorts by item name, shows an
        /// auto-filter row, and has footer sums on the money and quantity columns.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmThongKeHangDaKiemKe));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDonGiaVon = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMaHang = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTenHang = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGiaBia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colChietKhauMua = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTenNhom = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTacGia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNhaXuatBan = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSoLuongTon = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGiaBiaKhiKiemKe = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTonTheoKho = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTontheoMay = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGiaVonTheoMay = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colThanhTienVon = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSoLuongMat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rItemLookUpEditDoiTuongNghiepVu = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.rItemGridLookUpEditTienTe = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.label5 = new System.Windows.Forms.Label();
            this.rdoGiaVonConTrongKho = new System.Windows.Forms.RadioButton();
            this.rdoGiaVonMuaVao = new System.Windows.Forms.RadioButton();
            this.chkTinhTonTheoMay = new System.Windows.Forms.CheckBox();
            this.nmrPhanTram = new CustomControls.NumericTextEdit();
            this.cmbKho = new CustomControls.MultiSearchDropDown();
            this.cmbThoiDiemKhoaSoTinhGiaVon = new CustomControls.MultiSearchDropDown();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.btnPreview = new DevExpress.XtraEditors.SimpleButton();
            this.btnLoad = new DevExpress.XtraEditors.SimpleButton();
            this.dtNgayBatDau = new DevExpress.XtraEditors.DateEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dtNgayKetThuc = new DevExpress.XtraEditors.DateEdit();
            this.cmbKyBaoCao = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.dsThongKeHangKiemKe = new DsThongKeHangKiemKe();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.cmbThoiDiemKhoaSo = new CustomControls.MultiSearchDropDown();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.btnUpdateHangKDung = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemLookUpEditDoiTuongNghiepVu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpEditTienTe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbKyBaoCao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsThongKeHangKiemKe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // printableComponentLink
            // 
            this.printableComponentLink.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("printableComponentLink.ImageStream")));
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(1164, 545);
            this.btnClose.Size = new System.Drawing.Size(103, 23);
            // 
            // gridControl
            // 
            this.gridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            gridLevelNode1.RelationName = "Level1";
            this.gridControl.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gridControl.Location = new System.Drawing.Point(12, 12);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rItemLookUpEditDoiTuongNghiepVu,
            this.rItemGridLookUpEditTienTe});
            this.gridControl.Size = new System.Drawing.Size(1260, 389);
            this.gridControl.TabIndex = 28;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDonGiaVon,
            this.colMaHang,
            this.colTenHang,
            this.colGiaBia,
            this.colChietKhauMua,
            this.gridColumn1,
            this.colTenNhom,
            this.colTacGia,
            this.colNhaXuatBan,
            this.colSoLuongTon,
            this.colGiaBiaKhiKiemKe,
            this.colTonTheoKho,
            this.colTontheoMay,
            this.colGiaVonTheoMay,
            this.colThanhTienVon,
            this.colSoLuongMat});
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
            this.gridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colTenHang, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // colDonGiaVon
            // 
            this.colDonGiaVon.Caption = "Đơn giá vốn";
            this.colDonGiaVon.FieldName = "DonGiaVon";
            this.colDonGiaVon.Name = "colDonGiaVon";
            this.colDonGiaVon.OptionsColumn.AllowEdit = false;
            this.colDonGiaVon.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colDonGiaVon.Width = 99;
            // 
            // colMaHang
            // 
            this.colMaHang.Caption = "Mã hàng";
            this.colMaHang.FieldName = "MaHang";
            this.colMaHang.Name = "colMaHang";
            this.colMaHang.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colMaHang.OptionsColumn.ReadOnly = true;
            this.colMaHang.SummaryItem.DisplayFormat = "{0:### ### ### ###}";
            this.colMaHang.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.colMaHang.Visible = true;
            this.colMaHang.VisibleIndex = 0;
            this.colMaHang.Width = 127;
            // 
            // colTenHang
            // 
            this.colTenHang.Caption = "Tên hàng";
            this.colTenHang.FieldName = "TenHang";
            this.colTenHang.Name = "colTenHang";
            this.colTenHang.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colTenHang.OptionsColumn.ReadOnly = true;
            this.colTenHang.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
            this.colTenHang.Visible = true;
            this.colTenHang.VisibleIndex = 1;
            this.colTenHang.Width = 292;
            // 
            // colGiaBia
            // 
            this.colGiaBia.Caption = "Giá bán lẻ";
            this.colGiaBia.FieldName = "GiaBia";
            this.colGiaBia.Name = "colGiaBia";
            this.colGiaBia.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colGiaBia.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colGiaBia.Visible = true;
            this.colGiaBia.VisibleIndex = 2;
            this.colGiaBia.Width = 80;
            // 
            // colChietKhauMua
            // 
            this.colChietKhauMua.Caption = "Chiết khấu mua";
            this.colChietKhauMua.FieldName = "ChietKhauMua";
            this.colChietKhauMua.Name = "colChietKhauMua";
            this.colChietKhauMua.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colChietKhauMua.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
            this.colChietKhauMua.Visible = true;
            this.colChietKhauMua.VisibleIndex = 5;
            this.colChietKhauMua.Width = 57;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "T.Tiền giá bán lẻ";
            this.gridColumn1.FieldName = "ThanhTienGiaBiaKhiKiemKe";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn1.SummaryItem.DisplayFormat = "{0:### ### ### ###}";
            this.gridColumn1.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 4;
            // 
            // colTenNhom
            // 
            this.colTenNhom.Caption = "Tên nhóm";
            this.colTenNhom.FieldName = "TenNhom";
            this.colTenNhom.Name = "colTenNhom";
            this.colTenNhom.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colTenNhom.OptionsColumn.ReadOnly = true;
            this.colTenNhom.Visible = true;
            this.colTenNhom.VisibleIndex = 6;
            this.colTenNhom.Width = 108;
            // 
            // colTacGia
            // 
            this.colTacGia.Caption = "Tác giả";
            this.colTacGia.FieldName = "TacGia";
            this.colTacGia.Name = "colTacGia";
            this.colTacGia.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colTacGia.OptionsColumn.ReadOnly = true;
            this.colTacGia.Width = 83;
            // 
            // colNhaXuatBan
            // 
            this.colNhaXuatBan.Caption = "NXB";
            this.colNhaXuatBan.FieldName = "NhaXuatBan";
            this.colNhaXuatBan.Name = "colNhaXuatBan";
            this.colNhaXuatBan.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colNhaXuatBan.OptionsColumn.ReadOnly = true;
            this.colNhaXuatBan.Width = 82;
            // 
            // colSoLuongTon
            // 
            this.colSoLuongTon.Caption = "Tồn thực tế";
            this.colSoLuongTon.FieldName = "SoLuongTon";
            this.colSoLuongTon.Name = "colSoLuongTon";
            this.colSoLuongTon.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colSoLuongTon.SummaryItem.DisplayFormat = "{0:### ### ### ###}";
            this.colSoLuongTon.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colSoLuongTon.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
            this.colSoLuongTon.Visible = true;
            this.colSoLuongTon.VisibleIndex = 7;
            this.colSoLuongTon.Width = 87;
            // 
            // colGiaBiaKhiKiemKe
            // 
            this.colGiaBiaKhiKiemKe.Caption = "Giá bán lẻ khi kiểm kê";
            this.colGiaBiaKhiKiemKe.FieldName = "GiaBiaKhiKiemKe";
            this.colGiaBiaKhiKiemKe.Name = "colGiaBiaKhiKiemKe";
            this.colGiaBiaKhiKiemKe.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colGiaBiaKhiKiemKe.OptionsColumn.ReadOnly = true;
            this.colGiaBiaKhiKiemKe.Visible = true;
            this.colGiaBiaKhiKiemKe.VisibleIndex = 3;
            this.colGiaBiaKhiKiemKe.Width = 78;
            // 
            // colTonTheoKho
            // 
            this.colTonTheoKho.Caption = "Tồn theo kho";
            this.colTonTheoKho.FieldName = "TonTheoKho";
            this.colTonTheoKho.Name = "colTonTheoKho";
            this.colTonTheoKho.OptionsColumn.AllowEdit = false;
            this.colTonTheoKho.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colTonTheoKho.SummaryItem.DisplayFormat = "{0:### ### ### ###}";
            this.colTonTheoKho.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colTonTheoKho.Visible = true;
            this.colTonTheoKho.VisibleIndex = 8;
            this.colTonTheoKho.Width = 96;
            // 
            // colTontheoMay
            // 
            this.colTontheoMay.Caption = "Tổng tồn";
            this.colTontheoMay.FieldName = "TonTheoMay";
            this.colTontheoMay.Name = "colTontheoMay";
            this.colTontheoMay.OptionsColumn.AllowEdit = false;
            this.colTontheoMay.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colTontheoMay.SummaryItem.DisplayFormat = "{0:### ### ### ###}";
            this.colTontheoMay.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colTontheoMay.Visible = true;
            this.colTontheoMay.VisibleIndex = 9;
            this.colTontheoMay.Width = 88;
            // 
            // colGiaVonTheoMay
            // 
            this.colGiaVonTheoMay.Caption = "Giá vốn theo máy";
            this.colGiaVonTheoMay.FieldName = "GiaVonTheoMay";
            this.colGiaVonTheoMay.Name = "colGiaVonTheoMay";
            this.colGiaVonTheoMay.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colGiaVonTheoMay.SummaryItem.DisplayFormat = "{0:### ### ### ###}";
            this.colGiaVonTheoMay.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colGiaVonTheoMay.Visible = true;
            this.colGiaVonTheoMay.VisibleIndex = 10;
            this.colGiaVonTheoMay.Width = 116;
            // 
            // colThanhTienVon
            // 
            this.colThanhTienVon.Caption = "T.T vốn";
            this.colThanhTienVon.FieldName = "ThanhTienVon";
            this.colThanhTienVon.Name = "colThanhTienVon";
            this.colThanhTienVon.OptionsColumn.AllowEdit = false;
            this.colThanhTienVon.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colThanhTienVon.SummaryItem.DisplayFormat = "{0:### ### ### ###}";
            this.colThanhTienVon.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colThanhTienVon.Visible = true;
            this.colThanhTienVon.VisibleIndex = 11;
            this.colThanhTienVon.Width = 119;
            // 
            // colSoLuongMat
            // 
            this.colSoLuongMat.Caption = "S.Lượng mất";
            this.colSoLuongMat.FieldName = "SoLuongMat";
            this.colSoLuongMat.Name = "colSoLuongMat";
            this.colSoLuongMat.OptionsColumn.AllowEdit = false;
            this.colSoLuongMat.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colSoLuongMat.SummaryItem.DisplayFormat = "{0:### ### ### ###}";
            this.colSoLuongMat.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colSoLuongMat.Visible = true;
            this.colSoLuongMat.VisibleIndex = 12;
            this.colSoLuongMat.Width = 74;
            // 
            // rItemLookUpEditDoiTuongNghiepVu
            // 
            this.rItemLookUpEditDoiTuongNghiepVu.AutoHeight = false;
            this.rItemLookUpEditDoiTuongNghiepVu.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rItemLookUpEditDoiTuongNghiepVu.DisplayMember = "Ten";
            this.rItemLookUpEditDoiTuongNghiepVu.Name = "rItemLookUpEditDoiTuongNghiepVu";
            this.rItemLookUpEditDoiTuongNghiepVu.ValueMember = "DoiTuongNghiepVuID";
            this.rItemLookUpEditDoiTuongNghiepVu.View = this.repositoryItemGridLookUpEdit1View;
            // 
            // repositoryItemGridLookUpEdit1View
            // 
            this.repositoryItemGridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repositoryItemGridLookUpEdit1View.Name = "repositoryItemGridLookUpEdit1View";
            this.repositoryItemGridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemGridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // rItemGridLookUpEditTienTe
            // 
            this.rItemGridLookUpEditTienTe.AutoHeight = false;
            this.rItemGridLookUpEditTienTe.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rItemGridLookUpEditTienTe.DisplayMember = "Ten";
            this.rItemGridLookUpEditTienTe.Name = "rItemGridLookUpEditTienTe";
            this.rItemGridLookUpEditTienTe.ValueMember = "TienTeID";
            this.rItemGridLookUpEditTienTe.View = this.gridView1;
            // 
            // gridView1
            // 
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // groupControl4
            // 
            this.groupControl4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupControl4.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.groupControl4.Appearance.ForeColor = System.Drawing.Color.Black;
            this.groupControl4.Appearance.Options.UseBackColor = true;
            this.groupControl4.Appearance.Options.UseForeColor = true;
            this.groupControl4.Controls.Add(this.label5);
            this.groupControl4.Controls.Add(this.rdoGiaVonConTrongKho);
            this.groupControl4.Controls.Add(this.rdoGiaVonMuaVao);
            this.groupControl4.Controls.Add(this.chkTinhTonTheoMay);
            this.groupControl4.Controls.Add(this.nmrPhanTram);
            this.groupControl4.Controls.Add(this.cmbKho);
            this.groupControl4.Controls.Add(this.cmbThoiDiemKhoaSoTinhGiaVon);
            this.groupControl4.Controls.Add(this.label7);
            this.groupControl4.Controls.Add(this.label8);
            this.groupControl4.Location = new System.Drawing.Point(348, 407);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(354, 103);
            this.groupControl4.TabIndex = 29;
            this.groupControl4.Text = "Điều kiện khác";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 28);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(148, 13);
            this.label5.TabIndex = 15;
            this.label5.Text = "P.pháp tính giá vốn theo máy";
            // 
            // rdoGiaVonConTrongKho
            // 
            this.rdoGiaVonConTrongKho.AutoSize = true;
            this.rdoGiaVonConTrongKho.Location = new System.Drawing.Point(167, 26);
            this.rdoGiaVonConTrongKho.Name = "rdoGiaVonConTrongKho";
            this.rdoGiaVonConTrongKho.Size = new System.Drawing.Size(93, 17);
            this.rdoGiaVonConTrongKho.TabIndex = 0;
            this.rdoGiaVonConTrongKho.TabStop = true;
            this.rdoGiaVonConTrongKho.Text = "Còn trong kho";
            this.rdoGiaVonConTrongKho.UseVisualStyleBackColor = true;
            // 
            // rdoGiaVonMuaVao
            // 
            this.rdoGiaVonMuaVao.AutoSize = true;
            this.rdoGiaVonMuaVao.Location = new System.Drawing.Point(266, 27);
            this.rdoGiaVonMuaVao.Name = "rdoGiaVonMuaVao";
            this.rdoGiaVonMuaVao.Size = new System.Drawing.Size(66, 17);
            this.rdoGiaVonMuaVao.TabIndex = 0;
            this.rdoGiaVonMuaVao.TabStop = true;
            this.rdoGiaVonMuaVao.Text = "Mua vào";
            this.rdoGiaVonMuaVao.UseVisualStyleBackColor = true;
            // 
            // chkTinhTonTheoMay
            // 
            this.chkTinhTonTheoMay.AutoSize = true;
            this.chkTinhTonTheoMay.Location = new System.Drawing.Point(232, 53);
            this.chkTinhTonTheoMay.Name = "chkTinhTonTheoMay";
            this.chkTinhTonTheoMay.Size = new System.Drawing.Size(113, 17);
            this.chkTinhTonTheoMay.TabIndex = 14;
            this.chkTinhTonTheoMay.Text = "Tính tồn theo máy";
            this.chkTinhTonTheoMay.UseVisualStyleBackColor = true;
            // 
            // nmrPhanTram
            // 
            this.nmrPhanTram.InputType = CustomControls.NumericTextEdit.NumEditType.Integer;
            this.nmrPhanTram.Location = new System.Drawing.Point(283, 76);
            this.nmrPhanTram.Name = "nmrPhanTram";
            this.nmrPhanTram.Size = new System.Drawing.Size(66, 21);
            this.nmrPhanTram.TabIndex = 13;
            this.nmrPhanTram.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nmrPhanTram.TextChanged += new System.EventHandler(this.nmrPhanTram_TextChanged);
            // 
            // cmbKho
            // 
            this.cmbKho.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbKho.DataSource = null;
            this.cmbKho.DataSourceRef = null;
            this.cmbKho.DisplayColumn = null;
            this.cmbKho.EditValue = null;
            this.cmbKho.Location = new System.Drawing.Point(71, 51);
            this.cmbKho.Name = "cmbKho";
            this.cmbKho.PopupHeight = 293;
            this.cmbKho.PopupWidth = 328;
            this.cmbKho.SearchWithNumber = true;
            this.cmbKho.ShouldSkipChangingEnterToTab = false;
            this.cmbKho.ShowAddButton = false;
            this.cmbKho.Size = new System.Drawing.Size(154, 20);
            this.cmbKho.SortColumn = "";
            this.cmbKho.TabIndex = 11;
            this.cmbKho.ValueColumn = null;
            this.cmbKho.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cmbKho_KeyUp);
            // 
            // cmbThoiDiemKhoaSoTinhGiaVon
            // 
            this.cmbThoiDiemKhoaSoTinhGiaVon.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbThoiDiemKhoaSoTinhGiaVon.DataSource = null;
            this.cmbThoiDiemKhoaSoTinhGiaVon.DataSourceRef = null;
            this.cmbThoiDiemKhoaSoTinhGiaVon.DisplayColumn = null;
            this.cmbThoiDiemKhoaSoTinhGiaVon.EditValue = null;
            this.cmbThoiDiemKhoaSoTinhGiaVon.Location = new System.Drawing.Point(71, 77);
            this.cmbThoiDiemKhoaSoTinhGiaVon.Name = "cmbThoiDiemKhoaSoTinhGiaVon";
            this.cmbThoiDiemKhoaSoTinhGiaVon.PopupHeight = 293;
            this.cmbThoiDiemKhoaSoTinhGiaVon.PopupWidth = 328;
            this.cmbThoiDiemKhoaSoTinhGiaVon.SearchWithNumber = true;
            this.cmbThoiDiemKhoaSoTinhGiaVon.ShouldSkipChangingEnterToTab = false;
            this.cmbThoiDiemKhoaSoTinhGiaVon.ShowAddButton = false;
            this.cmbThoiDiemKhoaSoTinhGiaVon.Size = new System.Drawing.Size(190, 20);
            this.cmbThoiDiemKhoaSoTinhGiaVon.SortColumn = "";
            this.cmbThoiDiemKhoaSoTinhGiaVon.TabIndex = 12;
            this.cmbThoiDiemKhoaSoTinhGiaVon.ValueColumn = null;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Crimson;
            this.label7.Location = new System.Drawing.Point(3, 80);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(52, 13);
            this.label7.TabIndex = 10;
            this.label7.Text = "Thời điểm";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Crimson;
            this.label8.Location = new System.Drawing.Point(3, 54);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(25, 13);
            this.label8.TabIndex = 6;
            this.label8.Text = "Kho";
            // 
            // btnPreview
            // 
            this.btnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPreview.Image = ((System.Drawing.Image)(resources.GetObject("btnPreview.Image")));
            this.btnPreview.Location = new System.Drawing.Point(576, 516);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(100, 23);
            this.btnPreview.TabIndex = 23;
            this.btnPreview.Text = "&Xem báo cáo";
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLoad.Image = ((System.Drawing.Image)(resources.GetObject("btnLoad.Image")));
            this.btnLoad.Location = new System.Drawing.Point(383, 516);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(87, 23);
            this.btnLoad.TabIndex = 24;
            this.btnLoad.Text = "Load";
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // dtNgayBatDau
            // 
            this.dtNgayBatDau.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtNgayBatDau.EditValue = null;
            this.dtNgayBatDau.Location = new System.Drawing.Point(120, 51);
            this.dtNgayBatDau.Name = "dtNgayBatDau";
            this.dtNgayBatDau.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtNgayBatDau.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dtNgayBatDau.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtNgayBatDau.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.dtNgayBatDau.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtNgayBatDau.Size = new System.Drawing.Size(205, 20);
            this.dtNgayBatDau.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Crimson;
            this.label1.Location = new System.Drawing.Point(5, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Ngày bắt đầu";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Crimson;
            this.label2.Location = new System.Drawing.Point(5, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Ngày kết thúc";
            // 
            // dtNgayKetThuc
            // 
            this.dtNgayKetThuc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtNgayKetThuc.EditValue = null;
            this.dtNgayKetThuc.Location = new System.Drawing.Point(120, 77);
            this.dtNgayKetThuc.Name = "dtNgayKetThuc";
            this.dtNgayKetThuc.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtNgayKetThuc.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dtNgayKetThuc.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtNgayKetThuc.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.dtNgayKetThuc.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtNgayKetThuc.Size = new System.Drawing.Size(205, 20);
            this.dtNgayKetThuc.TabIndex = 3;
            // 
            // cmbKyBaoCao
            // 
            this.cmbKyBaoCao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbKyBaoCao.Location = new System.Drawing.Point(120, 25);
            this.cmbKyBaoCao.Name = "cmbKyBaoCao";
            this.cmbKyBaoCao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbKyBaoCao.Properties.Items.AddRange(new object[] {
            "Cả năm",
            "Quý I",
            "Quý II",
            "Quý III",
            "Quý IV",
            "Tháng 1",
            "Tháng 2",
            "Tháng 3",
            "Tháng 4",
            "Tháng 5",
            "Tháng 6",
            "Tháng 7",
            "Tháng 8",
            "Tháng 9",
            "Tháng 10",
            "Tháng 11",
            "Tháng 12",
            "Hôm nay",
            "Tùy chọn"});
            this.cmbKyBaoCao.Size = new System.Drawing.Size(205, 20);
            this.cmbKyBaoCao.TabIndex = 1;
            this.cmbKyBaoCao.SelectedIndexChanged += new System.EventHandler(this.cmbKyBaoCao_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Crimson;
            this.label4.Location = new System.Drawing.Point(5, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(87, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Chọn kỳ báo cáo";
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupControl1.Controls.Add(this.label4);
            this.groupControl1.Controls.Add(this.cmbKyBaoCao);
            this.groupControl1.Controls.Add(this.dtNgayKetThuc);
            this.groupControl1.Controls.Add(this.label2);
            this.groupControl1.Controls.Add(this.label1);
            this.groupControl1.Controls.Add(this.dtNgayBatDau);
            this.groupControl1.Location = new System.Drawing.Point(12, 435);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(330, 110);
            this.groupControl1.TabIndex = 25;
            this.groupControl1.Text = "Kỳ thống kê";
            // 
            // dsThongKeHangKiemKe
            // 
            this.dsThongKeHangKiemKe.DataSetName = "DsThongKeHangKiemKe";
            this.dsThongKeHangKiemKe.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // groupControl2
            // 
            this.groupControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl2.Controls.Add(this.cmbThoiDiemKhoaSo);
            this.groupControl2.Controls.Add(this.label3);
            this.groupControl2.Controls.Add(this.cmbUpdate);
            this.groupControl2.Location = new System.Drawing.Point(1003, 438);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(269, 101);
            this.groupControl2.TabIndex = 30;
            this.groupControl2.Text = "Cập nhật vào thời điểm khóa sổ";
            this.groupControl2.Visible = false;
            // 
            // cmbThoiDiemKhoaSo
            // 
            this.cmbThoiDiemKhoaSo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbThoiDiemKhoaSo.DataSource = null;
            this.cmbThoiDiemKhoaSo.DataSourceRef = null;
            this.cmbThoiDiemKhoaSo.DisplayColumn = null;
            this.cmbThoiDiemKhoaSo.EditValue = null;
            this.cmbThoiDiemKhoaSo.Location = new System.Drawing.Point(65, 26);
            this.cmbThoiDiemKhoaSo.Name = "cmbThoiDiemKhoaSo";
            this.cmbThoiDiemKhoaSo.PopupHeight = 293;
            this.cmbThoiDiemKhoaSo.PopupWidth = 328;
            this.cmbThoiDiemKhoaSo.SearchWithNumber = true;
            this.cmbThoiDiemKhoaSo.ShouldSkipChangingEnterToTab = false;
            this.cmbThoiDiemKhoaSo.ShowAddButton = false;
            this.cmbThoiDiemKhoaSo.Size = new System.Drawing.Size(199, 20);
            this.cmbThoiDiemKhoaSo.SortColumn = "";
            this.cmbThoiDiemKhoaSo.TabIndex = 12;
            this.cmbThoiDiemKhoaSo.ValueColumn = null;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Crimson;
            this.label3.Location = new System.Drawing.Point(5, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "Thời điểm";
            // 
            // cmbUpdate
            // 
            this.cmbUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbUpdate.Location = new System.Drawing.Point(161, 52);
            this.cmbUpdate.Name = "cmbUpdate";
            this.cmbUpdate.Size = new System.Drawing.Size(103, 44);
            this.cmbUpdate.TabIndex = 24;
            this.cmbUpdate.Text = "Cập nhật";
            this.cmbUpdate.Click += new System.EventHandler(this.cmbUpdate_Click);
            // 
            // btnUpdateHangKDung
            // 
            this.btnUpdateHangKDung.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUpdateHangKDung.Location = new System.Drawing.Point(383, 545);
            this.btnUpdateHangKDung.Name = "btnUpdateHangKDung";
            this.btnUpdateHangKDung.Size = new System.Drawing.Size(293, 23);
            this.btnUpdateHangKDung.TabIndex = 24;
            this.btnUpdateHangKDung.Text = "Chuyển hàng không có kiểm kê thành không dùng";
            this.btnUpdateHangKDung.Click += new System.EventHandler(this.btnUpdateHangKDung_Click);
            // 
            // FrmThongKeHangDaKiemKe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1284, 573);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.groupControl4);
            this.Controls.Add(this.btnUpdateHangKDung);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.btnPreview);
            this.Name = "FrmThongKeHangDaKiemKe";
            this.Tag = "";
            this.Text = "Thống kê hàng đã kiểm kê";
            this.Load += new System.EventHandler(this.FrmThongKeHangDaKiemKe_Load);
            this.Controls.SetChildIndex(this.btnPreview, 0);
            this.Controls.SetChildIndex(this.btnLoad, 0);
            this.Controls.SetChildIndex(this.btnUpdateHangKDung, 0);
            this.Controls.SetChildIndex(this.groupControl4, 0);
            this.Controls.SetChildIndex(this.groupControl1, 0);
            this.Controls.SetChildIndex(this.gridControl, 0);
            this.Controls.SetChildIndex(this.groupControl2, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemLookUpEditDoiTuongNghiepVu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpEditTienTe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbKyBaoCao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsThongKeHangKiemKe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            this.ResumeLayout(false);
        }

        protected DevExpress.XtraGrid.GridControl gridControl;
        protected DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemLookUpEditDoiTuongNghiepVu;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit1View;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemGridLookUpEditTienTe;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        /// <summary>
        /// EditValue is a warehouse Guid. Null or Guid.Empty means all warehouses, except in
        /// cmbUpdate_Click, which needs a real Guid.
        /// </summary>
        private CustomControls.MultiSearchDropDown cmbKho;
        protected DevExpress.XtraEditors.SimpleButton btnPreview;
        protected DevExpress.XtraEditors.SimpleButton btnLoad;
        protected DevExpress.XtraEditors.DateEdit dtNgayBatDau;
        protected System.Windows.Forms.Label label1;
        protected System.Windows.Forms.Label label2;
        protected DevExpress.XtraEditors.DateEdit dtNgayKetThuc;
        protected DevExpress.XtraEditors.ComboBoxEdit cmbKyBaoCao;
        protected System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        protected System.Windows.Forms.Label label8;
        /// <summary>
        /// HangKiemKe in this typed dataset is the form's shared state. btnLoad_Click fills and
        /// edits it, and cmbUpdate_Click and TinhToanGiaVon read it back, skipping rows marked
        /// Deleted.
        /// </summary>
        private DsThongKeHangKiemKe dsThongKeHangKiemKe;
        private DevExpress.XtraGrid.Columns.GridColumn colMaHang;
        private DevExpress.XtraGrid.Columns.GridColumn colTenHang;
        private DevExpress.XtraGrid.Columns.GridColumn colGiaBia;
        private DevExpress.XtraGrid.Columns.GridColumn colChietKhauMua;
        private DevExpress.XtraGrid.Columns.GridColumn colTenNhom;
        private DevExpress.XtraGrid.Columns.GridColumn colTacGia;
        private DevExpress.XtraGrid.Columns.GridColumn colNhaXuatBan;
        private DevExpress.XtraGrid.Columns.GridColumn colSoLuongTon;
        private DevExpress.XtraGrid.Columns.GridColumn colGiaBiaKhiKiemKe;
        private DevExpress.XtraGrid.Columns.GridColumn colDonGiaVon;
        private DevExpress.XtraGrid.Columns.GridColumn colThanhTienVon;
        /// <summary>
        /// Displays TonTheoMay, the all-warehouse stock, under the caption "Tổng tồn".
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colTontheoMay;
        /// <summary>
        /// Holds the closing-time picker and the update button. InitializeComponent sets it to
        /// Visible = false.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl groupControl2;
        /// <summary>
        /// Its Guid is the closing time that cmbUpdate_Click writes stock and account balances
        /// into.
        /// </summary>
        private CustomControls.MultiSearchDropDown cmbThoiDiemKhoaSo;
        protected System.Windows.Forms.Label label3;
        protected DevExpress.XtraEditors.SimpleButton cmbUpdate;
        private DevExpress.XtraGrid.Columns.GridColumn colTonTheoKho;
        protected System.Windows.Forms.Label label7;
        /// <summary>
        /// Its Guid is the cost start time that btnLoad_Click requires and TinhToanGiaVon uses when
        /// it is set.
        /// </summary>
        private CustomControls.MultiSearchDropDown cmbThoiDiemKhoaSoTinhGiaVon;
        private CustomControls.NumericTextEdit nmrPhanTram;
        /// <summary>
        /// When checked, a load fills the per-machine columns and shows them. Otherwise it hides
        /// them.
        /// </summary>
        private System.Windows.Forms.CheckBox chkTinhTonTheoMay;
        protected DevExpress.XtraEditors.SimpleButton btnUpdateHangKDung;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton rdoGiaVonConTrongKho;
        private System.Windows.Forms.RadioButton rdoGiaVonMuaVao;
        private DevExpress.XtraGrid.Columns.GridColumn colGiaVonTheoMay;
        /// <summary>
        /// Shows counted minus warehouse stock, so a negative value means fewer items were counted
        /// than recorded.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colSoLuongMat;
        /// <summary>
        /// Shows ThanhTienGiaBiaKhiKiemKe with a footer sum.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
    }
}
