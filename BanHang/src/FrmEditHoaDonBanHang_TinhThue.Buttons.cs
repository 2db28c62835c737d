/*
 * Event handlers for a sales invoice edit form that works on the voucher in _ChungTu and its line
 * table in _PhieuXuatKho.DanhSachKhoanMuc. They show and hide a stock label for the selected item
 * and warehouse, and delete a line with logging and a rebuild of remembered prices. A timer keeps
 * a promotion banner current, and other handlers import lines from a chosen stock receipt, fill
 * per-row columns from purchase history or catalog prices, and print. Before either save path
 * runs, the grid's own DataTable is written back into the line list, so the base save sees the
 * grid's rows. Re-posting the voucher goes through a hidden second instance of this form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using GeneralLibs;
using BasicForms;
using Lists;
using Vouchers;
using KhuyenMai;
using QuanLyKho;
using System.Data;
using System.Data.SqlClient;

namespace BanHang
{
    public partial class FrmEditHoaDonBanHang_TinhThue : FrmEditChungTu
    {
        #region Event Handlers

        #region Control events
        private void cmbMaHang_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            if (cmbKho.EditValue == null || !(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
                return;
            try
            {
                TinhToanVaHienThiTonThread((Guid)cmbKho.EditValue, vatTuHangHoaID, dateNgay.DateTime, this.Width, this.Height, lblThongTinTonKho, 0);
                lblThongTinTonKho.Visible = true;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void cmbMaHang_RequireHideThongTinTonKho(object sender)
        {
            lblThongTinTonKho.Visible = false;
        }

        /// <summary>
        /// Uses the same warehouse guard as the combo handler above. When the current store's
        /// upper-cased name contains the marker string, the label text comes from TonKho using the
        /// grid's DataView and the customer combo's value. Every other store uses the threaded
        /// stock path. Any exception is swallowed, for instance when the customer combo is not a
        /// Guid, and then the label is not made visible.
        /// </summary>
        private void customGridKhoanMuc_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            if (cmbKho.EditValue == null || !(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
                return;
            try
            {
                // Kiểm tra nếu là cửa hàng DraveTix thì hiện giá mua bán gần nhất
                if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("DRAVETIX"))
                {
                    lblThongTinTonKho.Text = TonKho.TinhToanVaHienThiMuaBanTonCoHangMuaBanGanNhat((Guid)cmbKho.EditValue, vatTuHangHoaID,
                        dateNgay.DateTime, this.Width, this.Height, true, customGridKhoanMuc.DataSourceRef as DataView, (Guid)cmbDoiTuong.EditValue);
                }
                else
                {
                    TinhToanVaHienThiTonThread((Guid)cmbKho.EditValue, vatTuHangHoaID,
                        dateNgay.DateTime, this.Width, this.Height, lblThongTinTonKho, 0);
                }
                lblThongTinTonKho.Visible = true;
            }
            catch (Exception) { }
        }

        private void customGridKhoanMuc_RequireHideThongTinTonKho(object sender)
        {
            lblThongTinTonKho.Visible = false;
        }

        /// <summary>
        /// Removes one grid line from the database and, for some voucher types, refreshes
        /// remembered prices for that customer and item.
        /// </summary>
        private void customGridKhoanMuc_XoaKhoanMuc(object sender, DataRow row)
        {
            try
            {
                Guid value1 = Guid.Empty, value7 = Guid.Empty;
                // A DBNull item cell leaves value1 at Guid.Empty, which later skips the price
                // rebuild.
                if (row["VatTuHangHoa1ID"] is Guid) value1 = (Guid)row["VatTuHangHoa1ID"];
                if (cmbKho.EditValue != null && cmbKho.EditValue is Guid && (Guid)cmbKho.EditValue != Guid.Empty) value7 = (Guid)cmbKho.EditValue;
                // The deleted line is logged before the row is removed from the database; the
                // remembered prices are then rebuilt from the remaining history.
                this.LogXoaKhoanMuc(row,
                    txtSo.Text,
                    txtSoPhieu.Text,
                    DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ma);
                _PhieuXuatKho.DanhSachKhoanMuc.DeleteSingleKhoanMucFromDB(row);

                // The rebuild runs only when the voucher type's NhoGiaMuaBanNhapXuat flag is set.
                // It is keyed by the voucher's DoiTuongNghiepVu1ID and the deleted line's item.
                if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat)
                {
                    Guid khachhangID = this._ChungTu.DoiTuongNghiepVu1ID;
                    Guid vthhid = Guid.Empty;
                    if (value1 != Guid.Empty)
                    {
                        vthhid = value1;
                        DanhMucNhoGiaMuaBanNhapXuat.Instance.AutoUpdateTheoLichSuMuaBan(khachhangID, vthhid);
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Resets the interval to 60000 ms on every tick, so whatever the first interval was, later
        /// ticks come once a minute.
        /// </summary>
        private void timerKhuyenMai_Tick(object sender, EventArgs e)
        {
            this.timerKhuyenMai.Interval = 60000;
            DateTime now = CommonLib.GetSystemDateTime();
            // Scans each program's participant rows. A row matches when its DoiTuongNghiepVuID
            // equals the selected customer Guid and the system time lies in [NgayBatDau,
            // NgayKetThuc).
            foreach (ChuongTrinhKhuyenMai ctkm in DanhMucChuongTrinhKhuyenMai.Instance)
            {
                bool found = false;
                DanhMucDoiTuongKhuyenMai dmdtkm = DanhMucDoiTuongKhuyenMai.GetByChuongTrinhKhuyenMaiID(ctkm.ID);
                foreach (DataRow r in dmdtkm.DataTable.Rows)
                {
                    Guid? dtid = r["DoiTuongNghiepVuID"] as Guid?;
                    if (r != null && cmbDoiTuong.EditValue is Guid && dtid == (Guid)cmbDoiTuong.EditValue && ctkm.NgayBatDau <= now && now < ctkm.NgayKetThuc)
                    {
                        _ActiveChuongTrinhKhuyenMai = ctkm;
                        found = true;
                        break;
                    }
                    // Each non-matching row clears the active program, so a scan ends holding the
                    // first match or null. Example: the customer is Y and program A has rows X
                    // then Y. Row X sets null, row Y sets A, and both loops break.
                    _ActiveChuongTrinhKhuyenMai = null;
                }
                if (found)
                    break;
            }
            // The highlighted banner appears only when a program is active and the form is
            // creating or modifying. Every other path shows the default text with the highlight
            // colour and an alpha-0 background.
            if (_ActiveChuongTrinhKhuyenMai != null && (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying))
            {
                DoiTuongKhuyenMai dtkm = null;
                if (cmbDoiTuong.EditValue == null || !(cmbDoiTuong.EditValue is Guid) || (Guid)cmbDoiTuong.EditValue == Guid.Empty)
                {
                    divider3.DisplayText = "Chọn hàng hóa cho các khoản mục";
                    divider3.TextColour = SystemColors.Highlight;
                    divider3.BackColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
                }
                else
                {
                    // Fetches the participant record by program and customer so the banner can
                    // show the customer's name. A null result falls back to the default banner.
                    dtkm = DanhMucDoiTuongKhuyenMai.Instance.GetByIDs(_ActiveChuongTrinhKhuyenMai.ID, (Guid)cmbDoiTuong.EditValue);
                    if (dtkm != null)
                    {
                        divider3.DisplayText = string.Format("{0} đang tham gia chương trình khuyến mại: {1}. Thời gian từ {2} đến {3}",
                            dtkm.DoiTuongNghiepVu.Ten, _ActiveChuongTrinhKhuyenMai.Ma, _ActiveChuongTrinhKhuyenMai.NgayBatDau, _ActiveChuongTrinhKhuyenMai.NgayKetThuc);
                        divider3.TextColour = Color.DarkRed;
                        divider3.BackColor = Color.FromArgb(255, 255, 192);
                    }
                    else
                    {
                        divider3.DisplayText = "Chọn hàng hóa cho các khoản mục";
                        divider3.TextColour = SystemColors.Highlight;
                        divider3.BackColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
                    }
                }
            }
            else
            {
                divider3.DisplayText = "Chọn hàng hóa cho các khoản mục";
                divider3.TextColour = SystemColors.Highlight;
                divider3.BackColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            }
        }

        /// <summary>
        /// Copies the grid's table into the line list before the base save. If the grid is bound to
        /// something other than a DataTable, the list keeps its current table.
        /// </summary>
        protected override void btnSave_Click(object sender, EventArgs e)
        {
            if (customGridKhoanMuc.DataSource is DataTable)
            {
                _PhieuXuatKho.DanhSachKhoanMuc.DataTable = customGridKhoanMuc.DataSource as DataTable;
            }
            base.btnSave_Click(sender, e);
        }

        /// <summary>
        /// Does the same write-back as btnSave_Click so the ledger save also uses the grid's rows.
        /// </summary>
        protected override void btnSaveLedger_Click(object sender, EventArgs e)
        {
            
            if (customGridKhoanMuc.DataSource is DataTable)
            {
                _PhieuXuatKho.DanhSachKhoanMuc.DataTable = customGridKhoanMuc.DataSource as DataTable;
            }
            base.btnSaveLedger_Click(sender, e);
        }

        /// <summary>
        /// Prints each dependent voucher in turn. The invoice itself is not printed by this loop.
        /// </summary>
        private void btnPrintPhieu_Click(object sender, EventArgs e)
        {
            foreach (ChungTu ct in _ChungTu.DanhSachChungTuPhuThuoc)
            {
                ct.PrintChungTu();
            }
        }
        /// <summary>
        /// Opens a picker limited to the "PhieuNhapKho" kind. For each line of the chosen voucher,
        /// it adds a row copying the item and Value1, Value2, Value6 and Value7. Value12 is set to
        /// the catalog GiaBia and Value13 to Value1 × Value12. Example: Value1 3 and GiaBia 10000
        /// give Value13 30000.
        /// </summary>
        private void btnGetDataFromPhieuNhap_Click(object sender, EventArgs e)
        {
            try
            {
                FrmChonPhieuNhapXuatNhanhChoCacNghiepVuDacBiet frm =
                    new FrmChonPhieuNhapXuatNhanhChoCacNghiepVuDacBiet("PhieuNhapKho");
                if (frm.ShowDialog() == DialogResult.OK && frm.SelectedChungTu != null)
                {
                    frm.SelectedChungTu.LoadKhoanMuc();
                    foreach (KhoanMucChungTu kmct in frm.SelectedChungTu.DanhSachKhoanMuc)
                    {
                        DataRow newRow = _PhieuXuatKho.DanhSachKhoanMuc.DataTable.NewRow();
                        newRow["VatTuHangHoa1ID"] = kmct.VatTuHangHoa1ID;
                        newRow["Value1"] = kmct.Value1;
                        newRow["Value2"] = kmct.Value2;
                        newRow["Value6"] = kmct.Value6;
                        newRow["Value7"] = kmct.Value7;
                        newRow["Value12"] = DanhMucVatTuHangHoa.Instance.GetByID(kmct.VatTuHangHoa1ID).GiaBia;
                        newRow["Value13"] = (decimal)newRow["Value1"] * (decimal)newRow["Value12"];
                        // Each row is added as soon as it is built, so rows added before a
                        // failure, such as an item missing from the catalog, stay in the table.
                        _PhieuXuatKho.DanhSachKhoanMuc.DataTable.Rows.Add(newRow);
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Re-posts the voucher by opening a second instance of this form on the same _ChungTu and
        /// calling its ReSaveLedger. The instance has no border or taskbar entry, zero size and an
        /// off-screen position.
        /// </summary>
        protected override void GhiSoLaiChungTu()
        {
            FrmProgressBar.StartShowProgress();
            SqlConnection connection = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                connection.Open();
                SqlCommand cmd = connection.CreateCommand();
                FrmEditHoaDonBanHang_TinhThue frm = new
                FrmEditHoaDonBanHang_TinhThue(_ChungTu);
                if (frm != null)
                {
                    frm.FormBorderStyle = FormBorderStyle.None;
                    frm.WindowState = FormWindowState.Normal;
                    frm.ShowInTaskbar = false;
                    frm.Width = 0;
                    frm.Height = 0;
                    frm.Location = new Point(-10000, -10000);
                    // Show runs the form's load logic, and the form is hidden again before
                    // re-saving.
                    frm.Show();
                    frm.Visible = false;
                    try
                    {
                        // Restarts the progress display if it is no longer showing by the time the
                        // re-save starts.
                        if(!FrmProgressBar.ShowProgressBar)
                            FrmProgressBar.StartShowProgress();
                        frm.ReSaveLedger();
                    }
                    catch (Exception ex1)
                    {
                        // A re-save error only shows a message, and the hidden form is still
                        // closed afterwards.
                        MessageBoxEx.Show(ex1.Message, 4000);
                    }
                    frm.Close();
                }
                else
                {
                    _ChungTu.LoadKhoanMuc(cmd);
                    _ChungTu.LoadDanhSachChungTuPhuThuoc(cmd);
                    _ChungTu.DinhKhoanButToan(cmd);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // Closes the connection and ends the progress display on every path, including
                // failures.
                connection.Close();
                FrmProgressBar.FinishShowProgress();
            }
        }
        /// <summary>
        /// Prints through the special template named "HoaDonBanHang_2Lien".
        /// </summary>
        private void btnPrint2Lien_Click(object sender, EventArgs e)
        {
            _ChungTu.PrintNhungChungTuDacBiet("HoaDonBanHang_2Lien");
        }

        /// <summary>
        /// Prints through the special template named "HoaDonBanHang_ThayTenDoanhNghiep".
        /// </summary>
        private void btnInDraveTix_Click(object sender, EventArgs e)
        {
            _ChungTu.PrintNhungChungTuDacBiet("HoaDonBanHang_ThayTenDoanhNghiep");
        }
        private void btnCalculateChietKhau_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the fill menu at the button's top-left corner. Its items call DienCK with
                // 1 or 2.
                contextMenuStrip1.Show(btnCalculateChietKhau, new Point(0, 0));
            }
            catch (Exception) { }
        }

        private void điềnLạiCKMuaGầnNhátToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Mode 1 fills rows from purchase history.
                DienCK(1);
            }
            catch (Exception) { }
        }

        private void điềnCKTốiĐaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Mode 2 applies one user-entered value to every row.
                DienCK(2);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Dien chiet khau
        /// </summary>
        /// <param name="type">1 la lay chiet khau mua gan nhat, 2 la tinh chiet khau toi da</param>
        private void DienCK(int type)
        {
            SqlConnection connection = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                connection.Open();
                SqlCommand cmd = connection.CreateCommand();
                Guid ncID = _ChungTu.DoiTuongNghiepVu1ID;
                FrmProgressBar.StartShowProgress();
                int countRow = 0;
                decimal chietkhauToiDa = 0;
                if (type == 2)
                {
                    FrmChietKhauToiDa frmCk = new FrmChietKhauToiDa();
                    if (frmCk.ShowDialog() == DialogResult.OK)
                    {
                        chietkhauToiDa = frmCk._ChietKhauToiDa;
                    }
                    else
                        return;
                }
                // Rows without an item Guid are left unchanged but still counted in the progress
                // status.
                foreach (DataRow row in _PhieuXuatKho.DanhSachKhoanMuc.DataTable.Rows)
                {
                    if (row["VatTuHangHoa1ID"] is Guid)
                    {
                        if (type == 2)
                            row["Value8"] = chietkhauToiDa;
                        else
                        {
                            // One command object is reused for every row, so its parameters are
                            // cleared before new ones are added.
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@DoiTuongID", ncID);
                            cmd.Parameters.AddWithValue("@VatTuHangHoaID", row["VatTuHangHoa1ID"]);
                            // Takes the line from the most recent purchase invoice (highest
                            // voucher date) for this customer and item, and copies its Value8 and
                            // Value6.
                            cmd.CommandText =
@"SELECT TOP 1 B.Value8, B.Value4, B.Value6 
FROM ChungTu A INNER JOIN KhoanMucChungTu B ON A.ChungTuID = B.ChungTuLienQuanID 
WHERE A.DoiTuongNghiepVu1ID = @DoiTuongID AND  B.VatTuHangHoa1ID = @VatTuHangHoaID 
       AND LoaiChungTuID IN (SELECT ID FROM LoaiChungTu WHERE Ma = 'HoaDonMuaHang') 
ORDER BY A.Ngay DESC";
                            SqlDataReader reader = cmd.ExecuteReader();
                            if (reader.Read())
                            {
                                row["Value8"] = reader["Value8"];
                                row["Value6"] = reader["Value6"];
                                reader.Close();
                            }
                            else
                            {
                                // The first reader has to be closed before the same connection can
                                // run the second query.
                                reader.Close();

                                // This query drops the customer filter and takes the newest
                                // purchase of the item from any customer.
                                cmd.CommandText =
@"SELECT TOP 1 B.Value8, B.Value4, B.Value6 
FROM ChungTu A INNER JOIN KhoanMucChungTu B ON A.ChungTuID = B.ChungTuLienQuanID 
WHERE B.VatTuHangHoa1ID = @VatTuHangHoaID 
       AND LoaiChungTuID IN (SELECT ID FROM LoaiChungTu WHERE Ma = 'HoaDonMuaHang') 
ORDER BY A.Ngay DESC";
                                reader = cmd.ExecuteReader();
                                if (reader.Read())
                                {
                                    row["Value8"] = reader["Value8"];
                                    row["Value6"] = reader["Value6"];
                                    reader.Close();
                                }
                                else
                                {
                                    // Without any purchase history, Value8 becomes 0 and Value6
                                    // takes Value12. Example: Value12 25000 gives Value6 25000.
                                    row["Value8"] = 0;
                                    row["Value6"] = CommonLib.ConvertToDecimal(row["Value12"]);
                                }
                                reader.Close();
                            }
                        }
                    }
                    // The counter counts every row, skipped or not, against
                    // DanhSachKhoanMuc.Count. For example, the status reads 3/10 after the third
                    // of ten rows.
                    FrmProgressBar.Status = string.Format("Đã tính và điền chiết khấu mua gần nhất được cho {0}/{1} hàng", ++countRow, _PhieuXuatKho.DanhSachKhoanMuc.Count);
                }
            }
            catch (Exception) { }
            finally
            {
                connection.Close();
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Reloads the whole item catalog from the database while the progress display shows.
        /// Errors are discarded, and the progress display is always closed.
        /// </summary>
        private void btnReloadHangHoa_Click(object sender, EventArgs e)
        {
            FrmProgressBar.StartShowProgress();
            try
            {
                DanhMucVatTuHangHoa.Instance.LoadFromDB();
            }
            catch (Exception) { }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Sets Value12 and Value6 of each row to its item's catalog GiaBia. Rows with no item
        /// Guid, or whose item is not in the catalog, are left as they are.
        /// </summary>
        private void điềnGiáThanhToánBằngGiáBánLẻToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataRow row in _PhieuXuatKho.DanhSachKhoanMuc.DataTable.Rows)
                {
                    VatTuHangHoa vt = row["VatTuHangHoa1ID"] is Guid ? DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]) : null;
                    if (vt != null)
                    {
                        row["Value12"] = vt.GiaBia;
                        row["Value6"] = vt.GiaBia;
                    }
                }
            }
            catch (Exception) { }
        }

        #endregion

        private void btnPrint_Click(object sender, EventArgs e)
        {
        }

        #region Dispose
        /// <summary>
        /// Disposes the designer components only on an explicit dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #endregion
    }
}
