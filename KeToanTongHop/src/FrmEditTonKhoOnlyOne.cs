/*
 * Edits the opening stock (quantity, unit cost and value per item) of one warehouse at a given
 * book-closing point and writes the changes back, together with the stock account balance. Picking
 * a warehouse in cmbKho runs LoadData, which builds a grid table with one row per item and marks
 * it unchanged. Later edits, whether typed in, imported from a counting-device text file or read
 * from Excel, therefore leave rows in the Modified state. Save, run by the OK button, writes only
 * those rows in one transaction, then recomputes the chosen account and its parent accounts and
 * copies them into the balance table given to the constructor. A separate button recomputes stored
 * unit costs directly in the database from the configured costing method.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GeneralLibs;
using Vouchers;
using BasicForms;
using DevExpress.XtraGrid;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Lists;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using KeToanTongHop.SoDuBanDau.DsSoDuTableAdapters;
using System.Collections;
using System.Globalization;
using System.Text.RegularExpressions;
using System.IO;
using CustomControls;
using System.Data.SqlClient;

namespace KeToanTongHop
{
    public partial class FrmEditTonKhoOnlyOne : FrmSupportPrintableComponents
    {
        #region VAR
        /// <summary>
        /// Read only in the closing handler to decide whether to offer saving; Save clears it once
        /// saving succeeds.
        /// </summary>
        private bool _DoEdited = false;
        /// <summary>
        /// Closing point whose opening stock is edited; every query, insert and balance in this
        /// form is keyed by it.
        /// </summary>
        private Guid _ThoiDiemKhoaSoID = Guid.Empty;
        /// <summary>
        /// Warehouse currently shown in the grid, set by LoadData and used by the per-warehouse
        /// total queries and by the balance step of Save.
        /// </summary>
        private Guid _KhoID = Guid.Empty;
        /// <summary>
        /// Caller's account balance table; Save copies each balance it writes into it, so the
        /// caller sees the new values without reloading.
        /// </summary>
        private SoDuBanDau.DsSoDu.SoDuTaiKhoanDataTable _DtSoDuTaiKhoan = null;
        #endregion VAR

        /// <summary>
        /// Both arguments are only stored here; data is loaded in the Load handler and each time a
        /// warehouse is picked.
        /// </summary>
        public FrmEditTonKhoOnlyOne(SoDuBanDau.DsSoDu.SoDuTaiKhoanDataTable dt, Guid thoiDiemKhoaSoID)
        {
            InitializeComponent();
            _ThoiDiemKhoaSoID = thoiDiemKhoaSoID;
            _DtSoDuTaiKhoan = dt;
            this.Text = ("Tồn kho");
        }

        private void FrmEditTonKhoOnlyOne_Load(object sender, EventArgs e)
        {
            // Makes the auto filter row match text anywhere in a cell rather than only at its
            // start.
            foreach (GridColumn col in gridViewTonKho.Columns)
            {
                col.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            }
            FrmProgressBar.StartShowProgress();
            #region Tinh lại thành tiền

            // Brings every stored ThanhTien into line with SoLuong times DonGia before anything is
            // read, so the totals read later agree with the row values; errors from this statement
            // are not shown.
            CommonLib.RunSQLNonQueryNoShowError("UPDATE TonKho SET ThanhTien = SoLuong * DonGia WHERE SoLuong * DonGia <> ThanhTien");

            #endregion Tinh lại thành tiền

            #region Open connection

            SqlConnection connect = new SqlConnection(LocalSettings.ConnectString);
            SqlCommand command;
            try
            {
                connect.Open();

                command = connect.CreateCommand();

                // load data source
                dsSoDu = new SoDuBanDau.DsSoDu();
                // Binds the grid to an empty table of the new dataset until a warehouse is picked;
                // LoadData then replaces this source with its own table.
                grdTonKho.DataSource = dsSoDu.TonKho;

                // Offers only stock-type accounts; the preselected one is the account configured
                // for the GiaMuaHangHoa role.
                cmbTaiKhoan.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.Kho).DataView;
                cmbTaiKhoan.DisplayColumn = "SoHieu";
                cmbTaiKhoan.ValueColumn = "ID";
                cmbTaiKhoan.AddVisibleColumn("SoHieu", "Số hiệu");
                cmbTaiKhoan.AddVisibleColumn("Ten", "Tên");
                cmbTaiKhoan.EditValue = DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat(
                    "GiaMuaHangHoa");
                // Reads that account's balance at this closing point to prefill the total box with
                // its debit side; when no balance record is returned the box keeps its value.
                SoDuTaiKhoan soDuTK = SoDuTaiKhoan.GetFromDB(command, _ThoiDiemKhoaSoID, (Guid)cmbTaiKhoan.EditValue);
                if (soDuTK != null) txtTongGiaTri.EditValue = soDuTK.DuNo;

                // bind kho
                cmbKho.DataSource = DanhMucKho.GetAll().DataView;
                cmbKho.DisplayColumn = "Ten";
                cmbKho.ValueColumn = "ID";
                cmbKho.AddVisibleColumn("Ma", "Ma");
                cmbKho.AddVisibleColumn("Ten", "Tên");
                // Starts with no warehouse chosen, so the grid stays empty until the user picks
                // one.
                cmbKho.EditValue = Guid.Empty;
                dsSoDu.TonKho.AcceptChanges();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                connect.Close();
            }

            #endregion Open connection

            #region Update Tong gia tri hang ton kho

            FrmProgressBar.FinishShowProgress();

            dsSoDu.TonKho.RowChanged += new DataRowChangeEventHandler(TonKho_RowChanged);
            dsSoDu.TonKho.ColumnChanged += new DataColumnChangeEventHandler(TonKho_ColumnChanged);
            grdTonKho.BeginInit();
            grdTonKho.EndInit();
            FormatTextEdit(txtTongGiaTri, TextFormatType.Money);
            FormatNumberInGridView(gridViewTonKho);
            #endregion
        }

        private void TonKho_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            decimal sumThanhTien = 0;
            foreach (DataRow row in dsSoDu.TonKho.Rows)
            {
                sumThanhTien += (decimal)row["ThanhTien"];
            }
        }

        private void TonKho_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
        }

        /// <summary>
        /// Writes the Modified rows of dtForSave as stock records, then, when an account is chosen
        /// and the total box holds a value, rewrites that account's balance and those of all its
        /// parent accounts.
        /// </summary>
        private void Save(DataTable dtForSave)
        {
            SqlConnection connect = new SqlConnection(LocalSettings.ConnectString);
            SqlTransaction transact = null;
            FrmProgressBar.StartShowProgress();
            try
            {
                connect.Open();
                transact = connect.BeginTransaction();
                SqlCommand command = connect.CreateCommand();
                command.Transaction = transact;
                int i = 0;
                foreach (DataRow row in dtForSave.Rows)
                {
                    // Only rows changed since the AcceptChanges in LoadData are written; untouched
                    // rows, including items listed with zeros and no stored record, are skipped.
                    // Example: with 500 items listed and 3 quantities edited, 3 records are
                    // written.
                    if (row.RowState == DataRowState.Modified)
                    {
                        TonKho item = new TonKho();
                        item.ThoiDiemKhoaSoID = _ThoiDiemKhoaSoID;
                        item.KhoID = (Guid)row["KhoID"];
                        item.VatTuHangHoaID = (Guid)row["VatTuHangHoaID"];
                        item.SoLuong = (decimal)row["SoLuong"];
                        item.DonGia = (decimal)row["DonGia"];
                        item.ThanhTien = (decimal)row["ThanhTien"];

                        // Inserts or updates the record for this closing point, warehouse and item
                        // through the command bound to the open transaction.
                        item.InsertOrUpdate2DB(command);
                        VatTuHangHoa vt = DanhMucVatTuHangHoa.Instance.GetByID(item.VatTuHangHoaID);
                        string s = string.Format("Thay đổi tồn đầu kỳ hàng '{0}' ", vt.Ma);
                        string content = string.Format("thành số lượng {0}",item.SoLuong);
                        // Adds a usage-log entry for each changed item in the same transaction,
                        // unless the current store's uppercased name contains the fixed text in
                        // this check.
                        if (!DanhMucStore.CurrentStore().Ten.ToUpper().Contains("NINHBINH"))
                            NhatKySuDung.Insert2DB(command, s, content);
                        FrmProgressBar.Status = string.Format("Đã xử lý {0}/{1} mặt hàng", ++i, dsSoDu.TonKho.Rows.Count);
                    }
                }
                /// cong don tien ton kho
                transact.Commit();
                // The balance step runs only with a non-empty account Guid selected and a value in
                // the total box.
                if (cmbTaiKhoan.EditValue is Guid 
                    && (Guid)cmbTaiKhoan.EditValue != Guid.Empty
                    && txtTongGiaTri.EditValue != null)
                {
                    SoDuTaiKhoan soDuTK = new SoDuTaiKhoan();
                    soDuTK.TaiKhoanID = (Guid)cmbTaiKhoan.EditValue;
                    soDuTK.ThoiDiemKhoaSoID = _ThoiDiemKhoaSoID;
                    decimal sumSoDu = 0;
                    try
                    {
                        // DuNo gets the stock value summed over all warehouses at this closing
                        // point, while the box is refreshed with the sum for the shown warehouse
                        // only. Example: warehouses holding 40,000,000 and 10,000,000, the second
                        // shown, give DuNo 50,000,000 and a box showing 10,000,000.
                        sumSoDu = TonKho.SumTongGiaTriTonKhoFromDB(_ThoiDiemKhoaSoID);
                       txtTongGiaTri.EditValue
    = TonKho.SumTongGiaTriTonKhoByKhoFromDB(_ThoiDiemKhoaSoID, _KhoID).ToString();
                    }
                    catch (Exception ex)
                    {
                        // If the sum cannot be read, the error is passed on and the balance is not written.
                        throw;
                    }
                    soDuTK.DuNo = sumSoDu;
                    soDuTK.InsertOrUpdate2DB(command);
                    FrmSoDuTonKhoKhoaSo.UpdateSoDuToDataSet(_DtSoDuTaiKhoan, soDuTK);
                    // cập nhật cho các cấp cha của tài khoản hàng tồn kho ( ví dụ 152151 => 152 => 15)
                    TaiKhoan taiKhoan = DanhMucTaiKhoan.Instance.GetByID((Guid)cmbTaiKhoan.EditValue);
                    // Each parent's balance is rebuilt by TongHopTuTieuKhoan from its
                    // sub-accounts, so the walk must go from the child upward after the child is
                    // written; it stops at the account with no parent.
                    while (taiKhoan.TaiKhoanCha != null)
                    {
                        SoDuTaiKhoan soDu_TKCha = new SoDuTaiKhoan();
                        soDu_TKCha.TaiKhoanID = ((TaiKhoan)taiKhoan.TaiKhoanCha).ID;
                        soDu_TKCha.ThoiDiemKhoaSoID = _ThoiDiemKhoaSoID;
                        soDu_TKCha.TongHopTuTieuKhoan(command);
                        soDu_TKCha.InsertOrUpdate2DB(command);
                        FrmSoDuTonKhoKhoaSo.UpdateSoDuToDataSet(_DtSoDuTaiKhoan, soDu_TKCha);
                        taiKhoan = (TaiKhoan)taiKhoan.TaiKhoanCha;
                    }
                }
                // Setting DialogResult on a modally shown form closes it.
                DialogResult = System.Windows.Forms.DialogResult.OK;
                // The edited flag is cleared only when saving succeeded.
                _DoEdited = false;
            }
            catch (Exception ex)
            {
                // After Commit, SqlTransaction.Connection is null, so an error in the balance step
                // lands here without a rollback and the committed stock records stay; an error
                // before Commit undoes every record write.
                if (transact != null && transact.Connection != null)
                    transact.Rollback();
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                connect.Close();
            }
            FrmProgressBar.FinishShowProgress();
        }

        #region UI EVENT

        /// <summary>
        /// The grid source is a DataTable after Load or LoadData, or a DataView; either way a table
        /// is handed to Save.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Luu xuống DB
            if (grdTonKho.DataSource is DataTable)
                Save(grdTonKho.DataSource as DataTable);
            if (grdTonKho.DataSource is DataView)
                Save((grdTonKho.DataSource as DataView).ToTable());
        }

        /// <summary>
        /// Reads a text file of code,quantity lines for the warehouse chosen in FrmChooseKho and
        /// puts the summed quantities into matching grid rows; nothing reaches the database until
        /// OK is pressed.
        /// </summary>
        private void btnImportFromTextFile_Click(object sender, EventArgs e)
        {
            FrmChooseKho frm = new FrmChooseKho();
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                FrmProgressBar.StartShowProgress();
                SqlConnection connect = new SqlConnection(LocalSettings.ConnectString);
                try
                {
                    connect.Open();
                    SqlCommand command = connect.CreateCommand();
                    Hashtable barcodeList = new Hashtable();
                    // IsMatch is not anchored, so any line containing at least one character, then
                    // a comma, then a digit is accepted; other lines are ignored.
                    Regex reBarCode = new Regex(".+,\\d+");
                    StreamReader sr = new StreamReader(frm.FileName);
                    string line;
                    string barcode;
                    while ((line = sr.ReadLine()) != null)
                    {
                        if (line != null && reBarCode.IsMatch(line))
                        {
                            barcode = "";
                            int am = 1;
                            // The code is the text before the first comma and the quantity the
                            // text after it; when that text is not a valid integer the quantity
                            // stays 1.
                            barcode = line.Substring(0, line.IndexOf(","));
                            try
                            {
                                am = int.Parse(line.Substring(line.IndexOf(",") + 1));
                            }
                            catch { }
                            // Repeated codes are summed: lines A1,2 and A1,3 give A1 a quantity of
                            // 5.
                            if (!barcodeList.ContainsKey(barcode) && barcode != "")
                            {
                                barcodeList.Add(barcode, am);
                            }
                            else
                            {
                                int i = (int)barcodeList[barcode];
                                i += am;
                                barcodeList[barcode] = i;
                            }
                        }
                    }
                    // Codes with no item whose Ma equals them are skipped.
                    foreach (object ma in barcodeList.Keys)
                    {
                        barcode = (string)ma;
                        VatTuHangHoa vt = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", barcode);
                        if (vt != null)
                        {
                            // Rows are looked up in the grid table by the dialog's warehouse and
                            // the item, so choosing a warehouse other than the one loaded finds
                            // nothing; only an exact single match is updated.
                            DataRow[] temp
                                = (grdTonKho.DataSource as DataTable).Select(string.Format("KhoID = '{0}' AND VatTuHangHoaID = '{1}'", frm.KhoID, ((DoiTuong)vt).ID));
                            if (temp.Length == 1)
                            {
                                DataRow row = temp[0];
                                // These assignments mark the row Modified for Save and, through
                                // dtForDisPlay_ColumnChanged, recompute its line values; the unit
                                // cost is the item's current purchase price. Example: quantity 5
                                // at 20000 gives ThanhTien 100000.
                                row["SoLuong"] = (int)barcodeList[barcode];
                                row["DonGia"] = vt.GiaMuaHienTai;
                                row["ThanhTien"] = (int)barcodeList[barcode] * vt.GiaMuaHienTai;
                            }
                        }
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

        /// <summary>
        /// Reads quantities and unit costs from an Excel sheet for the warehouse chosen in
        /// FrmDocTonKhoTuExcel and puts them into matching grid rows; like the text import, nothing
        /// is saved until OK.
        /// </summary>
        private void btnReadFromExcelFile_Click(object sender, EventArgs e)
        {
            FrmDocTonKhoTuExcel frm = new FrmDocTonKhoTuExcel();
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                DataTable dt = ImportFromExcel.ImportExcelToDataTable(frm.FileName);
                if (dt == null || dt.Rows.Count <= 0)
                {
                    MessageBox.Show("Không có dữ liệu nào trong file excel");
                }
                else
                {
                    dt.Columns.Add("LyDoKhongDocDuoc", typeof(string));
                    int i = 0;
                    // The count includes the column just added.
                    if (dt.Columns.Count >= 4)
                    {
                        // Starts at index 1, so the first sheet row is treated as a header and
                        // skipped.
                        for (int j = 1; j < dt.Rows.Count; j++)
                        {
                            try
                            {
                                VatTuHangHoa vt = null;
                                DataRow row = dt.Rows[j];
                                // Cells are read by position: Column2 code, Column3 quantity,
                                // Column4 unit cost, Column5 item name.
                                string code = CommonLib.ConvertToString(row["Column2"]); // Ma vat tu
                                decimal quantity = CommonLib.ConvertToDecimal(row["Column3"]); // So luong
                                decimal donGia = CommonLib.ConvertToDecimal(row["Column4"]); // Don gia
                                string tenVT = CommonLib.ConvertToString(row["Column5"]); // Ten vat tu
                                try
                                {
                                    // A lookup error is swallowed and leaves vt null, so the row
                                    // is skipped like an unknown item.
                                    vt = DanhMucVatTuHangHoa.Instance.GetByMaORTen(code, tenVT);
                                }
                                catch (Exception ex)
                                {
                                }
                                // A row with an empty code is skipped even when the item could be
                                // found by name.
                                if (code != "" && vt != null)// nếu mã khác rỗng và tìm thấy thì cập nhật vào dataset datasource
                                {
                                    DataRow[] temp
                                        = (grdTonKho.DataSource as DataTable).Select(string.Format("KhoID = '{0}' AND VatTuHangHoaID = '{1}'",
                                                        frm.KhoID,
                                                        ((DoiTuong)vt).ID));
                                    // Only an exact single row for this warehouse and item is
                                    // updated, with ThanhTien as quantity times cost, for example
                                    // 4 × 25000 = 100000; an error on one row is reported and the
                                    // loop goes on with the next.
                                    if (temp.Length == 1)
                                    {
                                        DataRow foundRow = temp[0];
                                        foundRow["SoLuong"] = quantity;
                                        foundRow["DonGia"] = donGia;
                                        foundRow["ThanhTien"] = quantity * donGia;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                FrmExceptionNotifier.ShowAndLog(ex);
                            }
                            FrmProgressBar.Status = string.Format("Đã xử lý {0}/{1} mặt hàng", ++i, dt.Rows.Count);
                        }
                    }
                    FrmProgressBar.FinishShowProgress();
                }
            }
        }

        /// <summary>
        /// When _DoEdited is set, asks before closing and on Yes saves through the OK handler.
        /// </summary>
        private void FrmEditTonKhoOnlyOne_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (_DoEdited)
                {
                    if (MessageBox.Show("Đã có thay đổi về tồn kho nhưng chưa ấn 'Đồng ý' để lưu vào CSDL.\nBạn có muốn lưu những thay đổi không?",
                        "Cảnh báo", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        btnOK_Click(null, null);
                        _DoEdited = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Cancelling keeps the form open with its edits when saving throws.
                e.Cancel = true;
                FrmExceptionNotifier.ShowAndLog(ex);
                return;
            }
        }

        #endregion UI EVENT

        private void btnPreview_Click(object sender, EventArgs e)
        {
            string filter = "";
            // Prints the grid under a fixed title, passing an empty filter text to the header.
            PrintWithHeader(true, grdTonKho, true, true, "Hàng hóa tồn đầu kỳ", filter);
        }

        /// <summary>
        /// Every warehouse change builds a new table in LoadData, so unsaved edits for the previous
        /// warehouse are dropped.
        /// </summary>
        private void cmbKho_EditValueChanged(object sender, EventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// Builds the grid table for the selected warehouse: one row per item with its stored stock
        /// or zeros, plus the retail values, then refreshes the total box from the database.
        /// </summary>
        private void LoadData()
        {
            DataTable dtForDisPlay = new DataTable();
            // Attached before filling so that edits made to this table later keep ThanhTien and
            // ThanhTienGiaBia in step.
            dtForDisPlay.ColumnChanged += new DataColumnChangeEventHandler(dtForDisPlay_ColumnChanged);
            // With no warehouse chosen, warns, disables the cost button and leaves the grid as it
            // was.
            if (cmbKho.EditValue == null || !(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
            {
                FrmWarning.Show("Thông báo", "Cần chọn kho");
                cmbKho.Focus();
                btnUpdateGiaVonTB.Enabled = false;
                return;
            }
            btnUpdateGiaVonTB.Enabled = true;
            _KhoID = DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue).ID;
            FrmProgressBar.StartShowProgress();
            SqlConnection connection = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                SqlCommand command = connection.CreateCommand();
                command.Parameters.AddWithValue("@ThoiDiemKhoaSoID", _ThoiDiemKhoaSoID);
                command.Parameters.AddWithValue("@KhoID", _KhoID);
                // Pairs every item with the chosen warehouse and left-joins stored stock, so each
                // item appears once; missing records or NULLs fall to the ELSE branch because NULL
                // <> 0 is not true, giving zeros. Row IDs are fresh NEWID values, so Save keys its
                // writes by warehouse and item instead. ThanhTienGiaBia is SoLuong times GiaBia,
                // for example 3 × 15000 = 45000.
                command.CommandText = @"SELECT *, SoLuong * GiaBia ThanhTienGiaBia FROM(
SELECT T1.ID, T1.ThoiDiemKhoaSoID, T1.KhoID, T1.VatTuHangHoaID, 
   T1.MaHang, T1.TenHang, T1.GiaBia, T1.PhanTramThue1, T1.TenKho, 
	CASE 
		 WHEN T2.SoLuong <> 0 THEN CONVERT(MONEY, T2.SoLuong)
		 ELSE CONVERT(MONEY, 0) 
    END SoLuong,
    CASE 
		 WHEN T2.DonGia <> 0 THEN CONVERT(MONEY, T2.DonGia)
		 ELSE CONVERT(MONEY, 0) 
    END DonGia,
    CASE 
		 WHEN T2.ThanhTien <> 0 THEN CONVERT(MONEY, T2.ThanhTien)
		 ELSE CONVERT(MONEY, 0) 
    END ThanhTien
FROM (
   SELECT NEWID() ID, @ThoiDiemKhoaSoID ThoiDiemKhoaSoID, B.ID KhoID, A.ID VatTuHangHoaID,
           CONVERT(MONEY, 0) SoLuong, CONVERT(MONEY, 0) DonGia, CONVERT(MONEY, 0) ThanhTien, 
   A.Ma MaHang, A.Ten TenHang, A.GiaBia, A.PhanTramThue1, 0 ThanhTienGiaBia, B.Ten TenKho
   FROM VatTuHangHoa A, Kho B
   WHERE B.ID = @KhoID
) AS T1 LEFT JOIN TonKho T2
ON T2.KhoID = @KhoID AND T1.ThoiDiemKhoaSoID = T2.ThoiDiemKhoaSoID
AND T1.KhoID = T2.KhoID AND T1.VatTuHangHoaID = T2.VatTuHangHoaID
)AS TBLROOT";
                SqlDataAdapter adapterix
                   = new SqlDataAdapter(command);
                dtForDisPlay.Clear();
                FrmProgressBar.Status = string.Format("Đang lấy dữ liệu từ danh mục vật tư hàng hóa");
                // Fill opens and closes the connection itself, since it is closed at this point.
                adapterix.Fill(dtForDisPlay);
                // Marks all loaded rows Unchanged so that only later edits become Modified and are
                // written by Save.
                dtForDisPlay.AcceptChanges();
                grdTonKho.DataSource = dtForDisPlay;

                // The total comes from the stored records of this warehouse, so edits not yet
                // saved are not included.
                txtTongGiaTri.EditValue = TonKho.SumTongGiaTriTonKhoByKhoFromDB(_ThoiDiemKhoaSoID, _KhoID).ToString();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                connection.Close();
            }
            FrmProgressBar.FinishShowProgress();
            grdTonKho.BeginInit();
            grdTonKho.EndInit();
            FormatTextEdit(txtTongGiaTri, TextFormatType.Money);
            FormatNumberInGridView(gridViewTonKho);
        }

        /// <summary>
        /// Keeps the computed columns of the grid table in step when a cell value changes.
        /// </summary>
        void dtForDisPlay_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // Tests Caption, which for columns created by Fill equals the column name.
            switch (e.Column.Caption)
            {
                case "SoLuong":
                case "DonGia":
                    // Both values must be decimal, as MONEY columns load; a DBNull leaves the
                    // product unchanged. Example: DonGia 12000 and SoLuong 3 give ThanhTien 36000.
                    if ((e.Row["DonGia"] is decimal)
                        && (e.Row["SoLuong"] is decimal))
                        e.Row["ThanhTien"] = (decimal)e.Row["DonGia"] * (decimal)e.Row["SoLuong"];
                    if ((e.Row["GiaBia"] is decimal)
                        && (e.Row["SoLuong"] is decimal))
                        e.Row["ThanhTienGiaBia"] = (decimal)e.Row["GiaBia"] * (decimal)e.Row["SoLuong"];
                    break;
                // The ThanhTien assignment above raises this event again for ThanhTien, which
                // reloads the stored per-warehouse sum into the total box.
                case "ThanhTien":
                    txtTongGiaTri.EditValue =
    TonKho.SumTongGiaTriTonKhoByKhoFromDB(_ThoiDiemKhoaSoID, _KhoID).ToString();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Recomputes the unit cost of each stored stock record of the selected warehouse at this
        /// closing point from movements since the previous closing point, writing straight to the
        /// database; the grid is not reloaded here.
        /// </summary>
        private void btnUpdateGiaVonTB_Click(object sender, EventArgs e)
        {
            try
            {
                GeneralLibs.PhuongPhapTinhGiaTonKho phuongPhac = Config.PhuongPhapTinhGiaTonKho;

                if (MessageBox.Show("Bạn có chắc chắn muốn cập nhật giá vốn TB lại các hàng hóa đầu kỳ?",
                    "Xác nhận", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    Guid khoID = CommonLib.ConvertToGuid(cmbKho.EditValue);
                    // Only records already in TonKho are changed; items shown with zeros but never
                    // saved are left out.
                    string cmd
                        = string.Format(@"SELECT A.*, B.Ma MaHang, B.Ten TenHang, B.GiaBia, B.PhanTramThue1, B.GiaBia* A.Soluong 'ThanhTienGiaBia', C.Ten TenKho 
FROM TonKho A INNER JOIN VatTuHangHoa B ON A.VatTuHangHoaID = B.ID 
INNER JOIN Kho C ON A.KhoID = C.ID 
WHERE ThoiDiemKhoaSoID = '{0}' AND C.ID = '{1}'", _ThoiDiemKhoaSoID, khoID);
                    var dt = CommonLib.GetDataBySql(cmd);
                    ThoiDiemKhoaSo thoiDiemKS = DanhMucThoiDiemKhoaSo.Instance.GetByID(_ThoiDiemKhoaSoID);
                    DateTime ltd = thoiDiemKS.ThoiDiem;
                    // The window ends one minute before this closing point and starts at the
                    // latest closing point before that moment.
                    DateTime tgtd = ltd.AddMinutes(-1);
                    ThoiDiemKhoaSo thoiDiemKSGanNhat = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(tgtd);
                    var i = 1;
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        FrmProgressBar.StartShowProgress();
                        foreach (DataRow row in dt.Rows)
                        {

                            FrmProgressBar.Status = string.Format("Đã xử lý được {0}/{1} hàng", i++, dt.Rows.Count);
                            Guid railID = CommonLib.ConvertToGuid(row["ID"]);
                            Guid vatTuID = CommonLib.ConvertToGuid(row["VatTuHangHoaID"]);
                            // công thức tính toán sẽ là lấy lên bằng giá bia, rồi thì tính toán lại dựa vào các phương pháp đã tình sẵn
                            decimal giaBia = CommonLib.ConvertToDecimal(row["GiaBia"]);
                            decimal donGia_Changed = (decimal)0;
                            // A method not listed leaves the cost at 0, which the 70% rule below
                            // then replaces.
                            switch (phuongPhac)
                            {
                                case GeneralLibs.PhuongPhapTinhGiaTonKho.BinhQuanGiaMua:
                                    donGia_Changed = DanhMucVatTuHangHoa.Instance
                                        .GetGiaVonMuaTrungBinhToanBoTheoKhoByID(vatTuID, khoID,
                                            thoiDiemKSGanNhat.ID,
                                            thoiDiemKSGanNhat.ThoiDiem, tgtd);
                                    break;
                                case GeneralLibs.PhuongPhapTinhGiaTonKho.BinhQuanGiaNhap:
                                    donGia_Changed = DanhMucVatTuHangHoa.Instance
                                            .GetGiaVonNhapTrungBinhToanBoTheoKhoByID(vatTuID, khoID,
                                                thoiDiemKSGanNhat.ID,
                                                thoiDiemKSGanNhat.ThoiDiem, tgtd);
                                    break;
                                case GeneralLibs.PhuongPhapTinhGiaTonKho.BinhQuanGiaMuaVaPNK:
                                    donGia_Changed = DanhMucVatTuHangHoa.Instance
                                        .GetGiaVonMuaVaPNKTrungBinhToanBoTheoKhoByID(vatTuID, khoID,
                                            thoiDiemKSGanNhat.ID,
                                            thoiDiemKSGanNhat.ThoiDiem, tgtd);
                                    break;
                                case GeneralLibs.PhuongPhapTinhGiaTonKho.FIFO: // Cuoiky ==> cap nhat giá vốn từ ngày khoá sổ gần nhất theo gia von

                                    // Unit cost is the stock value divided by quantity from the
                                    // previous closing point up to tgtd; a zero quantity gives 0.
                                    TonKho tk;
                                    using (SqlConnection cnnTon = new SqlConnection(LocalSettings.ConnectString))
                                    {
                                        cnnTon.Open();
                                        tk = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho_ThucHienKhoaSo(
                                         cnnTon.CreateCommand(),
                                         thoiDiemKSGanNhat,
                                         tgtd,
                                         khoID,
                                         vatTuID);
                                    }
                                    donGia_Changed = tk.SoLuong != 0 ? tk.ThanhTien / tk.SoLuong : 0;
                                    break;
                            }
                            // A cost not strictly between 0 and GiaBia becomes 70% of GiaBia.
                            // Example: GiaBia 100000 with a cost of 120000 or 0 gives 70000, while
                            // 80000 is kept.
                            if (!(donGia_Changed > 0
                                && donGia_Changed < giaBia))
                            {
                                donGia_Changed = giaBia * (decimal)0.7;
                            }
                            // InvariantCulture writes the decimal with a dot so the SQL literal
                            // parses on any machine culture; ThanhTien is recomputed from the
                            // stored SoLuong.
                            string cmmd
                                = string.Format(CultureInfo.InvariantCulture, @"UPDATE TonKho SET DonGia = {0}, ThanhTien = {0} * SoLuong WHERE ID = '{1}'",
                                    donGia_Changed, railID);
                            // Each record is updated on its own with errors not shown, so a
                            // failure on one record does not stop the rest.
                            CommonLib.RunSQLNonQueryNoShowError(cmmd);
                        }
                    }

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
