/*
 * Lists closing points in the left grid and, for the one the user picks, shows a row per account
 * with its debit and credit balance in the right grid, read into the typed table
 * dsSoDu.SoDuTaiKhoan. Picking a row stores its ID in _SelectedThoiDiemKhoaSoID, and every
 * right-pane action (balance editing, the inventory menu, Excel import, balance recalculation,
 * discrepancy check) works on that stored ID, so a point must be picked first. Balance edits
 * happen in dialogs that receive the same data table, and UpdateSoDuToDataSet writes changed
 * amounts back into its matching row. Recalculations open their own connection and run their
 * database writes inside a single SQL transaction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;
using BasicForms;
using DevExpress.XtraGrid.Columns;
using GeneralLibs;
using Lists;
using DevExpress.XtraGrid.Views.Base;
using System.Linq;

namespace KeToanTongHop
{
    public partial class FrmSoDuTonKhoKhoaSo : FrmBase
    {
        /// <summary>
        /// Catches Enter anywhere on the form and opens the editor for the selected balance row.
        /// Returning true consumes the key; every other key goes on to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Return:
                    EditSoDu();
                    return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);

        }

        public FrmSoDuTonKhoKhoaSo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binds the grids to the shared catalogs at load and focuses the newest closing point.
        /// </summary>
        private void FrmEditSoDu_Load(object sender, EventArgs e)
        {
            // The catalogs read live data, so nothing is bound when the form is opened in the
            // designer.
            if (DesignMode) return;

            // The lookup data sources are assigned between BeginInit and EndInit, so the grid
            // applies them together when EndInit runs.
            grdSoDuTaiKhoan.BeginInit();

            // Both lookup editors use the same account DataView and are keyed by ID.
            // TaiKhoanIDForSoHieu and TaiKhoanID hold the same Guid, and one column shows SoHieu
            // while the other shows Ten.
            rItemGridLookUpSoHieuTaiKhoan.DataSource = DanhMucTaiKhoan.Instance.DataView;
            rItemGridLookUpTenTaiKhoan.DataSource = DanhMucTaiKhoan.Instance.DataView;

            // Replaces the designer binding to thoiDiemKhoaSoBindingSource with the catalog's own
            // DataView.
            grdDanhMucKhoaSo.DataSource = DanhMucThoiDiemKhoaSo.Instance.DataView;

            grdSoDuTaiKhoan.EndInit();

            // Moving focus to the last row can raise FocusedRowChanged, which loads that point's
            // balances if it has ThucHienChotSoDu set.
            gridViewDanhMucKhoaSo.MoveLast();

            grdSoDuTaiKhoan.BeginInit();
            grdSoDuTaiKhoan.EndInit();

            // With Contains, typing part of an account number or name in the auto filter row
            // matches it anywhere in the text.
            foreach (GridColumn colItem in gridViewSoDuTaiKhoan.Columns)
            {
                colItem.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            }

            FormatNumberInGridView(gridViewSoDuTaiKhoan);

            // The stock recalculation and discrepancy menu items are shown only when the current
            // user name is exactly "SupAdmin".
            tínhLạiTồnKhoToolStripMenuItem.Visible = timSaiLệchTồnKhoToolStripMenuItem.Visible = CustomSecurity.User.CurUser.UserName == "SupAdmin";
        }
        /// <summary>
        /// ID of the closing point whose balances are shown. It stays Guid.Empty until a row is
        /// focused with ThucHienChotSoDu set, or any row is clicked.
        /// </summary>
        Guid _SelectedThoiDiemKhoaSoID = Guid.Empty;
        /// <summary>
        /// Loads balances only for points that have ThucHienChotSoDu set. Focusing any other row
        /// leaves the previous selection and grid contents unchanged. A handle with no data row
        /// fails the cast, and the exception is shown and logged.
        /// </summary>
        private void gridViewDanhMucKhoaSo_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            try
            {
                int i = e.FocusedRowHandle;
                ThoiDiemKhoaSo item = DanhMucThoiDiemKhoaSo.Instance.GetByID((Guid)gridViewDanhMucKhoaSo.GetDataRow(i)["ID"]);
                if (item != null && item.ThucHienChotSoDu)
                {
                    _SelectedThoiDiemKhoaSoID = item.ID;
                    ShowSoDuDetail(item.ID);
                    // Day and month are not zero-padded, so a point on the 5th of March shows as
                    // 5/3/ followed by the year.
                    lblSoDuTitle.Text = string.Format("Số dư tài khoản và số liệu tồn kho thời điểm {0}/{1}/{2}", item.ThoiDiem.Day, item.ThoiDiem.Month, item.ThoiDiem.Year);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Rebuilds the balance table from scratch for one closing point. The table is cleared,
        /// then one row is added for each account in the catalog, with values read by
        /// SoDuTaiKhoan.GetFromDB over a single open connection.
        /// </summary>
        private void ShowSoDuDetail(Guid thoiDiemKhoaSoID)
        {
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();
                // Clearing first means rows from the previously shown point never mix with the new
                // ones.
                dsSoDu.SoDuTaiKhoan.Clear();

                SoDuTaiKhoan soDuTaiKhoan;
                foreach (TaiKhoan item in DanhMucTaiKhoan.Instance)
                {
                    DataRow row = dsSoDu.SoDuTaiKhoan.NewRow();
                    soDuTaiKhoan = SoDuTaiKhoan.GetFromDB(cmd, thoiDiemKhoaSoID, item.ID);
                    row["ThoiDiemKhoaSoID"] = soDuTaiKhoan.ThoiDiemKhoaSoID;
                    row["TaiKhoanID"] = soDuTaiKhoan.TaiKhoanID;
                    // The same account ID goes into both columns, so the grid can show the account
                    // number and the name through the two lookups.
                    row["TaiKhoanIDForSoHieu"] = soDuTaiKhoan.TaiKhoanID;
                    row["DuNo"] = soDuTaiKhoan.DuNo;
                    row["DuCo"] = soDuTaiKhoan.DuCo;
                    dsSoDu.SoDuTaiKhoan.Rows.Add(row);
                }
                FormatNumberInGridView(gridViewSoDuTaiKhoan);
            }
            catch (Exception ex)
            {
                // Errors are shown and logged, not rethrown. On failure the grid keeps whatever
                // rows were added before the error, and the finally block still closes the
                // connection.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                cnn.Close();
            }
        }

        /// <summary>
        /// A double-click on the balance grid has the same effect as pressing Enter.
        /// </summary>
        private void grdSoDuTaiKhoan_DoubleClick(object sender, EventArgs e)
        {
            EditSoDu();            
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Passing null opens the closing-point editor with no existing item. It opens
            // non-modally, so this handler returns at once.
            FrmEditThoiDiemKhoaSo frm = new FrmEditThoiDiemKhoaSo(null);
            frm.Show();
        }

        /// <summary>
        /// Deletes every selected closing point after a warning and writes one usage-log entry per
        /// deletion.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show("Hành động Xóa thời điểm khóa sổ có thể gây sai số nghiêm trọng cho phần mềm và sẽ được lưu lại trong nhật ký sử dụng.\nBạn cần cân nhắc kỹ.\nTiếp tục muốn ngày khóa sổ chọn Yes", "Cảnh báo", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
                {
                    // When the catalog holds one point or none, the handler returns without
                    // deleting and without telling the user.
                    if (DanhMucThoiDiemKhoaSo.Instance.Count <= 1) return;
                    // All selected items are looked up before any is deleted, because deletions
                    // could change which rows the handles point to.
                    ArrayList selectedDichVuList = new ArrayList();
                    foreach (int curRow in gridViewDanhMucKhoaSo.GetSelectedRows())
                    {
                        selectedDichVuList.Add(DanhMucThoiDiemKhoaSo.Instance.GetByID((Guid)gridViewDanhMucKhoaSo.GetDataRow(curRow)["ID"]));
                    }
                    // BeginUpdate and EndUpdate hold back grid repaints while the deletes run.
                    gridViewDanhMucKhoaSo.BeginUpdate();

                    foreach (ThoiDiemKhoaSo item in selectedDichVuList)
                    {
                        item.DeleteFromDB();
                        // The log text holds the point's ThoiDiem, so the entry still names the
                        // deleted point after its row is gone.
                        NhatKySuDung.Insert2DB("Xóa", string.Format("Thời điểm khóa sổ: {0}", item.ThoiDiem));
                    }
                    gridViewDanhMucKhoaSo.EndUpdate();
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }

        }

        /// <summary>
        /// After a warning, opens the editor for the first selected closing point only. The return
        /// inside the loop ends the handler after one form, and nothing opens when no row is
        /// selected.
        /// </summary>
        private void btnEditNgay_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show("Sửa ngày khóa sổ hoặc sửa các hóa đơn chứng từ trước đó sẽ gây lệch công nợ và hàng hóa đầu kỳ đã tính trong kỳ này.\nHành động này có thể gây sai số cho phần mềm và sẽ được lưu lại trong nhật ký sử dụng.\nBạn có chắc chắn muốn sửa ngày khóa sổ không", "Cảnh báo", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
                {
                    foreach (int curRow in gridViewDanhMucKhoaSo.GetSelectedRows())
                    {
                        ThoiDiemKhoaSo item = DanhMucThoiDiemKhoaSo.Instance.GetByID((Guid)gridViewDanhMucKhoaSo.GetDataRow(curRow)["ID"]);
                        FrmEditThoiDiemKhoaSo frm = new FrmEditThoiDiemKhoaSo(item);
                        frm.Show();
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }

        }

        private void btnKhoaSoVaChotSoDu_Click(object sender, EventArgs e)
        {
            FrmKhoaSoVaChotSoDu frm = new FrmKhoaSoVaChotSoDu();
            // Opens the closing-and-balance form modally, so this form waits until it is closed.
            frm.ShowDialog();
        }

        private void btnKhoaSo_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens an editor for the first selected balance row, using a fresh SoDuTaiKhoan copied
        /// from that row's four fields.
        /// </summary>
        private void EditSoDu()
        {
            try
            {
                int[] selectedRows = gridViewSoDuTaiKhoan.GetSelectedRows();
                // With no selection, or a handle without a data row, the method returns without a
                // message.
                if (selectedRows == null || selectedRows.Length == 0) return;
                int i = selectedRows[0];
                DataRow rowSoDu = gridViewSoDuTaiKhoan.GetDataRow(i);
                if (rowSoDu == null) return;
                SoDuTaiKhoan soDu = new SoDuTaiKhoan();
                soDu.ThoiDiemKhoaSoID = (Guid)rowSoDu["ThoiDiemKhoaSoID"];
                soDu.TaiKhoanID = (Guid)rowSoDu["TaiKhoanID"];
                soDu.DuNo = (Decimal)rowSoDu["DuNo"];
                soDu.DuCo = (Decimal)rowSoDu["DuCo"];
                // Only accounts listed under LoaiTaiKhoan.TaiKhoanCapThapNhat can be edited
                // directly. Any other account gets a message, and no dialog opens.
                if (!DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).ContainsTaiKhoanID(soDu.TaiKhoanID))
                {
                    MessageBox.Show("Chỉ cho phép nhập số dư trực tiếp của tài khoản cấp thấp nhất");
                    return;
                }


                Form frm = null;
                // Accounts flagged LaTaiKhoanCongNo are edited per business object, and all others
                // directly. Both dialogs get the live SoDuTaiKhoan table along with the copied
                // balance.
                if (DanhMucTaiKhoan.Instance.GetByID(soDu.TaiKhoanID).LaTaiKhoanCongNo)
                {
                    frm = new FrmEditSoDuTheoDoiTuong(dsSoDu.SoDuTaiKhoan, soDu);
                }
                else
                {
                    frm = new FrmEditSoDuTaiKhoan(dsSoDu.SoDuTaiKhoan, soDu);
                }


                // The dialog result is read, but an OK result triggers nothing further here.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                }
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Copies DuNo and DuCo of a balance into the table row with the same ThoiDiemKhoaSoID and
        /// TaiKhoanID. Only the first match is changed. When no row matches, nothing happens and no
        /// row is added.
        /// </summary>
        public static void UpdateSoDuToDataSet(KeToanTongHop.SoDuBanDau.DsSoDu.SoDuTaiKhoanDataTable dtSoDuTaiKhoan, SoDuTaiKhoan soDuTaiKhoan)
        {
            // The Guids are placed in the filter as quoted strings, the form DataTable.Select
            // compares against Guid columns.
            DataRow[] rows = dtSoDuTaiKhoan.Select(string.Format("ThoiDiemKhoaSoID = '{0}' AND TaiKhoanID = '{1}'", soDuTaiKhoan.ThoiDiemKhoaSoID, soDuTaiKhoan.TaiKhoanID));
            if (rows.Length > 0)
            {
                rows[0]["DuNo"] = soDuTaiKhoan.DuNo;
                rows[0]["DuCo"] = soDuTaiKhoan.DuCo;
            }
        }

        private void btnSoLieuTonKho_Click(object sender, EventArgs e)
        {
            // Point(0, 0) opens the menu at the button's top-left corner.
            contextMenuStripTonKho.Show(btnSoLieuTonKho, new Point(0, 0));
        }

        private void hiệnToànBộCácKhoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the all-warehouses stock view for the selected point, or for Guid.Empty if no
            // point has been picked yet.
            FrmEditTonKho frm = new FrmEditTonKho(dsSoDu.SoDuTaiKhoan, _SelectedThoiDiemKhoaSoID);
            frm.Show();
        }

        private void hiệnTheoTừngKhoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same as the all-warehouses view, but opens the form that shows stock one warehouse
            // at a time.
            FrmEditTonKhoOnlyOne frm = new FrmEditTonKhoOnlyOne(dsSoDu.SoDuTaiKhoan, _SelectedThoiDiemKhoaSoID);
            frm.Show();
        }

        /// <summary>
        /// Imports opening stock for one warehouse from an Excel file into the selected closing
        /// point. It then recomputes account 1561 and its parent accounts and reports rows that
        /// could not be matched.
        /// </summary>
        private void đọcTrựcTiếpTừFileExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmDocTonKhoTuExcel frm = new FrmDocTonKhoTuExcel();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Cancelling the dialog or leaving the warehouse empty stops the import before the
                // file is read.
                if (frm.KhoID == Guid.Empty)
                {
                    FrmWarning.Show("Thông báo", "Cần chọn kho");
                    return;
                }
                Kho kho = DanhMucKho.Instance.GetByID(frm.KhoID);
                DataTable dt = ImportFromExcel.ImportExcelToDataTable(frm.FileName);
                if (dt == null || dt.Rows.Count <= 0)
                {
                    MessageBox.Show("Không có dữ liệu nào trong file excel");
                    return;
                }

                // Collects codes that were not imported, with the quantity from the file. Only the
                // first quantity is kept for a repeated code, and all rows with an empty code
                // share the single key "".
                Hashtable SaiSoTableCuaCacHangHoaKhongThuocTonKho = new Hashtable();

                int countItem = 0;
                int countImportItem = 0;
                decimal countImportQuantity = 0;
                // A sheet with fewer than four columns is skipped with no message.
                if (dt.Columns.Count >= 4)
                {
                    FrmProgressBar.StartShowProgress();
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        try
                        {
                            string ma = "";
                            string ten = "";
                            decimal soLuong = 0;
                            decimal donGiaVon = 0;
                            VatTuHangHoa newItem = null;

                            // Reading starts at column 1, so column 0 is ignored. Columns 1 to 4
                            // are read as code, quantity, unit cost and name, in that order. Each
                            // read has its own try, so a missing or unparsable cell leaves "" or
                            // 0.
                            int colMax = 1;

                            try
                            {
                                ma = dt.Rows[i][colMax++].ToString().Trim();
                            }
                            catch (Exception ex) { }
                            try
                            {
                                soLuong = CommonLib.ConvertToDecimal(dt.Rows[i][colMax++].ToString().Trim());
                            }
                            catch (Exception ex) { }
                            try
                            {
                                donGiaVon = CommonLib.ConvertToDecimal(dt.Rows[i][colMax++].ToString().Trim());
                            }
                            catch (Exception ex) { }
                            try
                            {
                                ten = dt.Rows[i][colMax++].ToString().Trim();
                            }
                            catch (Exception ex) { }

                            try
                            {
                                // The item is matched by code or name. A lookup that throws leaves
                                // newItem null, and the row then goes to the unmatched list.
                                newItem = DanhMucVatTuHangHoa.Instance.GetByMaORTen(ma, ten);
                            }
                            catch (Exception ex) { }

                            // A row is saved only when it has a code, a matched item, a selected
                            // closing point and a warehouse. Otherwise its code is recorded as
                            // unmatched.
                            if (ma != "" && newItem != null && _SelectedThoiDiemKhoaSoID != Guid.Empty && kho != null && kho.ID != Guid.Empty)
                            {
                                TonKho tonKho = new TonKho();
                                tonKho.ThoiDiemKhoaSoID = _SelectedThoiDiemKhoaSoID;
                                tonKho.KhoID = kho.ID;
                                tonKho.VatTuHangHoaID = newItem.ID;
                                tonKho.SoLuong = soLuong;
                                tonKho.DonGia = donGiaVon;
                                // The stock value is quantity times unit cost. For example, 10
                                // units at 25,000 give 250,000.
                                tonKho.ThanhTien = soLuong * donGiaVon;
                                // Each row is written on its own, outside the later transaction,
                                // so rows already saved stay saved if a later step fails.
                                tonKho.InsertOrUpdate2DB();
                                countImportItem++;
                                countImportQuantity += soLuong;
                            }
                            else
                            {
                                if (!SaiSoTableCuaCacHangHoaKhongThuocTonKho.ContainsKey(ma))
                                    SaiSoTableCuaCacHangHoaKhongThuocTonKho.Add(ma, soLuong);
                            }
                        }
                        catch (Exception ex)
                        {
                            FrmExceptionNotifier.ShowAndLog(ex);
                        }
                        // The counter moves for every row, matched or not. The status reads, for
                        // example, "Đã xử lý 3/120".
                        FrmProgressBar.Status = string.Format("Đã xử lý {0}/{1} mặt hàng.", ++countItem, dt.Rows.Count);
                    }

                    // With all rows saved, the balance of account 1561 and each of its ancestors
                    // is rewritten in one transaction.
                    SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
                    SqlTransaction transaction = null;
                    FrmProgressBar.StartShowProgress();
                    try
                    {
                        cnn.Open();
                        transaction = cnn.BeginTransaction();
                        SqlCommand cmd = cnn.CreateCommand();
                        cmd.Transaction = transaction;
                        SoDuTaiKhoan soDuTonKho = new SoDuTaiKhoan();
                        soDuTonKho.TaiKhoanID = DanhMucTaiKhoan.Instance.GetBySoHieu("1561").ID;
                        soDuTonKho.ThoiDiemKhoaSoID = _SelectedThoiDiemKhoaSoID;
                        // The debit balance of 1561 becomes the total stock value stored for the
                        // selected point, which now includes the rows just imported.
                        soDuTonKho.DuNo = TonKho.SumTongGiaTriTonKhoFromDB(_SelectedThoiDiemKhoaSoID);
                        soDuTonKho.InsertOrUpdate2DB(cmd);
                        // The shown table is updated in place, so the grid reflects the new
                        // amounts without a reload.
                        UpdateSoDuToDataSet(dsSoDu.SoDuTaiKhoan, soDuTonKho);
                        TaiKhoan curTaiKhoan = DanhMucTaiKhoan.Instance.GetBySoHieu("1561");
                        // Walks up TaiKhoanCha until an account has no parent. Each parent is
                        // summed from its sub-accounts through the same transaction, so it sees
                        // the child value just written. For example, if 1561's parent has no
                        // parent of its own, the loop runs once.
                        while (curTaiKhoan.TaiKhoanCha != null)
                        {
                            SoDuTaiKhoan soDuTaiKhoanCha = new SoDuTaiKhoan();
                            soDuTaiKhoanCha.TaiKhoanID = curTaiKhoan.TaiKhoanCha.ID;
                            soDuTaiKhoanCha.ThoiDiemKhoaSoID = _SelectedThoiDiemKhoaSoID;
                            soDuTaiKhoanCha.TongHopTuTieuKhoan(cmd);
                            soDuTaiKhoanCha.InsertOrUpdate2DB(cmd);
                            UpdateSoDuToDataSet(dsSoDu.SoDuTaiKhoan, soDuTaiKhoanCha);
                            curTaiKhoan = curTaiKhoan.TaiKhoanCha;
                        }
                        transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        transaction.Rollback();
                        FrmExceptionNotifier.ShowAndLog(ex);
                    }
                    finally
                    {
                        cnn.Close();
                        FrmProgressBar.FinishShowProgress();
                    }

                    FrmProgressBar.FinishShowProgress();


                    try
                    {
                        // Reports the count of saved rows and the summed quantity converted to an
                        // integer.
                        FrmWarning.Show("Kết quả", string.Format("Đã nhập được: {0} hàng thành công. Với số lượng: {1} đơn vị.", countImportItem, CommonLib.convertInt(countImportQuantity.ToString())));
                        // An export of the unmatched codes is offered only when at least one row
                        // was not imported.
                        if (SaiSoTableCuaCacHangHoaKhongThuocTonKho.Count > 0)
                        {
                            if (MessageBox.Show("Bạn có muốn xuất lại ra file excel những hàng vừa nhập không", "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                ExportToExcel.ExportDataToExcel(SaiSoTableCuaCacHangHoaKhongThuocTonKho);
                            }
                        }
                    }
                    catch (SqlException ex)
                    {
                        throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                    }
                    catch (Exception ex)
                    {
                        if (ex is CustomException) throw ex;
                        throw new Exception(ex.Message);
                    }
                }
            }

        }

        /// <summary>
        /// Recomputes and saves every account balance for the selected closing point, plus
        /// per-partner balances for accounts that track receivables in detail. All writes share one
        /// transaction.
        /// </summary>
        private void btnTinhLaiSoDu_Click(object sender, EventArgs e)
        {
            FrmProgressBar.StartShowProgress();
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            SqlTransaction transaction = null;
            try
            {
                cnn.Open();
                transaction = cnn.BeginTransaction();
                SqlCommand cmd = cnn.CreateCommand();
                cmd.Transaction = transaction;
                ThoiDiemKhoaSo thoiDiemKhoaSo = DanhMucThoiDiemKhoaSo.Instance.GetByID(_SelectedThoiDiemKhoaSoID);

                // Only the existence of an earlier closing point is checked. With none, a warning
                // is shown and the finally block still closes the connection and the progress bar.
                ThoiDiemKhoaSo thoiDiemKhoaSoGanNhat = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoGanNhat(thoiDiemKhoaSo.ThoiDiem.AddSeconds(-1));
                if (thoiDiemKhoaSoGanNhat == null)
                {
                    FrmWarning.Show("Cảnh báo", "Không có thời điểm khóa sổ trước " + thoiDiemKhoaSo.ThoiDiem);
                    return;
                }


                // Balances are computed as of one second before the closing time.
                DateTime thoiDiemTo = thoiDiemKhoaSo.ThoiDiem.AddSeconds(-1);
                foreach (TaiKhoan taiKhoan in DanhMucTaiKhoan.Instance)
                {
                    // Accounts listed under TheoDoiChiTietCongNo first get one balance per partner
                    // from GetDanhMucDoiTac. Every account, including these, then gets its
                    // account-level balance from CalculateSoDuSauBuTru.
                    if (DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TheoDoiChiTietCongNo).ContainsTaiKhoanID(taiKhoan.ID))
                        foreach (DoiTuongNghiepVu doiTac in DanhMucDoiTuongNghiepVu.GetDanhMucDoiTac())
                        {
                            FrmProgressBar.Status = string.Format("Đang tính công nợ TK {0} cho đối tượng {1}", taiKhoan.SoHieu, doiTac.Ma);
                            SoDuTheoDoiTuong soDuTheoDoiTuong = SoDuTheoDoiTuong.CalculateFromDB(cmd, thoiDiemTo, taiKhoan.ID, doiTac.ID);
                            soDuTheoDoiTuong.ThoiDiemKhoaSoID = thoiDiemKhoaSo.ID;
                            soDuTheoDoiTuong.InsertOrUpdate2DB(cmd);
                        }


                    FrmProgressBar.Status = string.Format("Đang tính số dư TK {0}", taiKhoan.SoHieu);
                    SoDuTaiKhoan soDuTaiKhoan = SoDuTaiKhoan.CalculateSoDuSauBuTru(cmd, thoiDiemTo, taiKhoan.ID);
                    soDuTaiKhoan.TaiKhoanID = taiKhoan.ID;
                    soDuTaiKhoan.ThoiDiemKhoaSoID = thoiDiemKhoaSo.ID;
                    soDuTaiKhoan.InsertOrUpdate2DB(cmd);
                }
                // Nothing is committed until every account is done, so any failure rolls back all
                // balances for this point.
                transaction.Commit();
            }
            catch (Exception ex)
            {
                try
                {
                    transaction.Rollback();
                }
                catch (SqlException exRollback)
                {
                    // A failed rollback is rethrown as a CustomException only while the
                    // transaction still has a connection. Otherwise the original error is shown
                    // and logged.
                    if (transaction.Connection != null)
                    {
                        throw new CustomException("An exception of type " + exRollback.GetType() + " was encountered while attempting to roll back the transaction.");
                    }
                }
                FrmExceptionNotifier.ShowAndLog(ex);

            }
            finally
            {
                // The balance grid is not reloaded here. Clicking the row again shows the
                // recomputed values.
                cnn.Close();
                FrmProgressBar.FinishShowProgress();
            }

        }

        /// <summary>
        /// Works like FocusedRowChanged, but without the ThucHienChotSoDu check, so clicking any
        /// closing point selects it and loads its balances.
        /// </summary>
        private void gridViewDanhMucKhoaSo_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            try
            {
                int i = e.RowHandle;
                ThoiDiemKhoaSo item = DanhMucThoiDiemKhoaSo.Instance.GetByID((Guid)gridViewDanhMucKhoaSo.GetDataRow(i)["ID"]);
                if (item != null)
                {
                    _SelectedThoiDiemKhoaSoID = item.ID;
                    ShowSoDuDetail(item.ID);
                    lblSoDuTitle.Text = string.Format("Số dư tài khoản và số liệu tồn kho thời điểm {0}/{1}/{2}", item.ThoiDiem.Day, item.ThoiDiem.Month, item.ThoiDiem.Year);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void tínhLạiTồnKhoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only an explicit No cancels. Closing the box any other way also returns, because it
            // gives No for a YesNo box.
            if (MessageBox.Show("Tính lại sẽ cần xóa hết tồn kho cũ của thời điểm này để tính lại số mới, bạn đã chắc chắn?", "Cảnh báo", MessageBoxButtons.YesNo) == DialogResult.No)
                return;
            // Subscribes to the static ThoiDiemKhoaSo.Notify event so that messages raised during
            // the recalculation appear as progress-bar status text.
            ThoiDiemKhoaSo.Notify += new ThoiDiemKhoaSo.NotifyHandler(ThoiDiemKhoaSo_Notify);
            FrmProgressBar.StartShowProgress();
            ThoiDiemKhoaSo item = DanhMucThoiDiemKhoaSo.Instance.GetByID(_SelectedThoiDiemKhoaSoID);

            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            SqlTransaction transaction = null;
            try
            {
                cnn.Open();
                transaction = cnn.BeginTransaction();

                SqlCommand cmd = cnn.CreateCommand();
                cmd.Transaction = transaction;

                // The stock recalculation for the point's time and ID runs on the transaction's
                // command, so it commits or rolls back as a whole.
                ThoiDiemKhoaSo.TinhDuTonKho(cmd, item.ThoiDiem, item.ID, true);

                transaction.Commit();
            }
            catch (Exception ex)
            {
                try
                {
                    transaction.Rollback();
                }
                catch (SqlException exRollback)
                {
                    if (transaction.Connection != null)
                    {
                        throw new CustomException("An exception of type " + exRollback.GetType() + " was encountered while attempting to roll back the transaction.");
                    }
                }
                FrmExceptionNotifier.ShowAndLog(ex);

            }
            finally
            {
                cnn.Close();
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Passes each notification text straight to the progress bar status.
        /// </summary>
        void ThoiDiemKhoaSo_Notify(string message)
        {
            FrmProgressBar.Status = message;
        }

        /// <summary>
        /// Compares, warehouse by warehouse, the stock quantities stored for the selected point
        /// with quantities computed from the previous balance-closing point up to this point. Codes
        /// whose quantities differ are listed in a warning.
        /// </summary>
        private void timSaiLệchTồnKhoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmProgressBar.StartShowProgress();
            ThoiDiemKhoaSo thoiDiemKhoaSo = DanhMucThoiDiemKhoaSo.Instance.GetByID(_SelectedThoiDiemKhoaSoID);
            // With no point selected, the progress bar is closed and nothing is checked.
            if (thoiDiemKhoaSo == null)
            {
                FrmProgressBar.FinishShowProgress();
                return;
            }
            // The previous balance-closing point is searched from one minute before the selected
            // point's time.
            ThoiDiemKhoaSo thoiDiemChotSoDuTruoc = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(thoiDiemKhoaSo.ThoiDiem.AddMinutes(-1));

            try
            {
                foreach (Kho CurKho in DanhMucKho.Instance)
                {
                    // Stored stock for this point and warehouse, with zero quantities left out.
                    DataTable dt_TonKhoThucTe = CommonLib.GetDataBySql(string.Format(
@"SELECT B.Ma, A.SoLuong SoLuongTon FROM TonKho A INNER JOIN VatTuHangHoa B ON A.VatTuHangHoaID = B.ID 
WHERE ThoiDiemKhoaSoID = '{0}' AND KhoID = '{1}' AND SoLuong <> 0", thoiDiemKhoaSo.ID, CurKho.ID));

                    // Only documents whose TrangThai is null or 1 are included in the computed
                    // stock.
                    string filter3 = " (TrangThai IS NULL OR TrangThai = 1) ";
                    DataTable tonKhoLyThuyet = TonKho.GetTonKhoNhanh(thoiDiemChotSoDuTruoc.ThoiDiem, thoiDiemKhoaSo.ThoiDiem, thoiDiemChotSoDuTruoc.ThoiDiem, CurKho.ID, true, "1=1 AND " + filter3);

                    // Both tables are reduced to the same two columns, Ma and SoLuongTon, so rows
                    // can be compared by value.
                    DataTable dtTonKhoThucTe = dt_TonKhoThucTe.DefaultView.ToTable(false, "Ma", "SoLuongTon");
                    DataTable dtTonKhoLyThuyet = tonKhoLyThuyet.DefaultView.ToTable(false, "Ma", "SoLuongTon");
                    // The clones start as empty tables with the same columns, so the report loops
                    // have a table to read when there are no differences.
                    DataTable dtTonKhoThucTeSaiKhac = dtTonKhoLyThuyet.Clone();
                    DataTable dtTonKhoLyThuyetSaiKhac = dtTonKhoThucTe.Clone();


                    // DataRowComparer compares all column values, so a code present in both tables
                    // with different quantities shows up on both sides. For example, a computed
                    // (A, 5) against a stored (A, 3) puts (A, 5) in missing and (A, 3) in
                    // redundant.
                    IEnumerable<DataRow> missing = dtTonKhoLyThuyet.AsEnumerable().Except(dtTonKhoThucTe.AsEnumerable(), DataRowComparer.Default);
                    IEnumerable<DataRow> redundant = dtTonKhoThucTe.AsEnumerable().Except(dtTonKhoLyThuyet.AsEnumerable(), DataRowComparer.Default);

                    // CopyToDataTable is called only when there are rows, so an empty difference
                    // keeps the empty clone.
                    if (missing.Any())
                        dtTonKhoLyThuyetSaiKhac = missing.CopyToDataTable();
                    if (redundant.Any())
                        dtTonKhoThucTeSaiKhac = redundant.CopyToDataTable();


                    dtTonKhoLyThuyetSaiKhac.DefaultView.Sort = "Ma";
                    dtTonKhoThucTeSaiKhac.DefaultView.Sort = "Ma";


                    string ss = CurKho.Ma + " - " + CurKho.Ten + " \nĐầu kỳ \n";
                    bool isCoSaiLech = false;
                    // Lines marked "+ 1" are computed quantities that have no equal stored row.
                    // Only positive quantities are listed.
                    foreach (DataRowView row in dtTonKhoLyThuyetSaiKhac.DefaultView)
                    {
                        if (CommonLib.ConvertToDecimal(row[1]) > 0)
                        {
                            // Stripping ".0000" turns a quantity such as 5.0000 into 5.
                            ss += string.Format("+ 1: {0}- Tồn: {1} \n", row[0], row[1].ToString().Replace(".0000", ""));
                            isCoSaiLech = true;
                        }
                    }
                    ss += "\n";
                    ss += "Thực tế \n";
                    // Lines marked "+ 2" are stored quantities that have no equal computed row.
                    // Again only positive ones are listed.
                    foreach (DataRowView row in dtTonKhoThucTeSaiKhac.DefaultView)
                    {
                        if (CommonLib.ConvertToDecimal(row[1]) > 0)
                        {
                            ss += string.Format("+ 2: {0}- Tồn: {1} \n", row[0], row[1].ToString().Replace(".0000", ""));
                            isCoSaiLech = true;
                        }
                    }

                    FrmProgressBar.FinishShowProgress();

                    // A warning is shown for a warehouse only when it has at least one listed
                    // line.
                    if (isCoSaiLech)
                        FrmWarning.Show("Thông báo", ss);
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
