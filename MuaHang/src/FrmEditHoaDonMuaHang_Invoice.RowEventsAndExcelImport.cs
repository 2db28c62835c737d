/*
 * Keeps the purchase invoice's line-item rows consistent while they are edited, imports line items
 * from an Excel sheet, and handles unknown goods codes typed into the line-item grid.
 * DataTable_ColumnChanged reacts to one changed cell by recomputing related columns of the same
 * row. An assignment to a DataRow raises ColumnChanged for that column, so with this handler
 * attached the cases feed each other: a quantity change reaches the converted totals, and a price
 * change reaches the discount and the line total. The Excel import adds or updates rows in
 * _PhieuNhapKho.DanhSachKhoanMuc.DataTable and collects rejected rows in a table built by
 * PreparingTable, which can then be exported. FillTongCong refreshes the totals after a row is
 * deleted, after an import and after each Value7 edit.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using GeneralLibs;
using Lists;
using Vouchers;
using System.Data;
using BasicForms;
using System.Collections;
using CustomControls;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

namespace MuaHang
{
    public partial class FrmEditHoaDonMuaHang_Invoice : FrmEditChungTu
    {
        /// <summary>
        /// Picks the recalculation by the changed column's Caption, not its ColumnName, so the
        /// captions must equal the names used as case labels. Many cases compare the old target
        /// value with the new one before writing. That comparison stops two cases, such as Value2
        /// and Value3, from rewriting each other in an endless chain.
        /// </summary>
        private void DataTable_ColumnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
        {
            // A cast of a DBNull cell to decimal throws here. The catch below ignores it, so the
            // rest of that case is skipped and no message is shown.
            try
            {
                // Fill other columns            
                DataRow row = e.Row;

                switch (e.Column.Caption)
                {
                    #region VatTuHangHoa1ID
                    // Choosing a goods item fills the list price, a default quantity, the purchase
                    // price, the per-customer price and the tax rate from the goods list.
                    case "VatTuHangHoa1ID":
                        {
                            // Clearing the goods cell leaves DBNull, which is not a Guid, so
                            // nothing is filled or recorded.
                            if (row["VatTuHangHoa1ID"] is Guid)
                            {
                                // Neu sua Vat tu hang hoa tren khoan muc thi add vao tap hop cac khoan muc da thay doi
                                if (row["KhoanMucChungTuID"] is Guid &&
                                    (Guid)row["KhoanMucChungTuID"] != Guid.Empty)
                                {
                                    // The Contains check keeps each existing line-item ID in
                                    // _ListKhoanMucVTHHIDChanged at most once, however many times
                                    // its goods item changes.
                                    if (!this._ListKhoanMucVTHHIDChanged.Contains((Guid)row["KhoanMucChungTuID"]))
                                        this._ListKhoanMucVTHHIDChanged.Add((Guid)row["KhoanMucChungTuID"]);
                                }

                                // Runs only when the voucher type remembers prices and
                                // CheckNeedInfoForNhoGia returns false. The row is then kept in
                                // _RowNeedDelete, a down-arrow keystroke moves the grid off it,
                                // and none of the other columns are filled.
                                if (!CheckNeedInfoForNhoGia()
                                    && DanhMucLoaiChungTu.Instance.GetByID(this._ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat)
                                {
                                    FrmWarning.Show("Thông báo",
                                                    "Cần nhập thông tin khách hàng trước khi nhập hàng để có thể lưu được nhớ giá");
                                    _RowNeedDelete = e.Row;
                                    SendKeys.Send("{DOWN}");
                                    return;
                                }

                                // Lay doi tuong tu danh muc
                                VatTuHangHoa vatTuHangHoa = (VatTuHangHoa)Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
                                // fill gia bia
                                row["Value12"] = vatTuHangHoa.GiaBia;
                                // Fill gia mua tu chuc
                                decimal giaMuaBia = 0;
                                // GetChietKhauMua sets both values by ref. A value it does not set
                                // stays 0.
                                decimal GiaMuaThu = 0;
                                // An empty quantity becomes 1. Under the chained events, this
                                // write runs the Value1 case for the new quantity.
                                if (row["Value1"] is decimal == false)
                                    row["Value1"] = 1;
                                // The purchase prices come from the goods item. Value12 was
                                // already set just above and is read here.
                                GetChietKhauMua(vatTuHangHoa, ref giaMuaBia, ref GiaMuaThu);
                                // A new invoice takes the computed purchase price into Value8. An
                                // existing invoice reloads Value12 and Value8 from the saved line
                                // item of this goods item in this voucher, which replaces the list
                                // price filled above.
                                if (_EditState == EditState.CreatingNew)
                                    row["Value8"] = giaMuaBia; // Fill gia nhap
                                else
                                {
                                    // The saved line item is matched by goods ID together with
                                    // ChungTuLienQuanID equal to the current voucher ID.
                                    string fillter = string.Format("VatTuHangHoa1ID = '{0}' AND ChungTuLienQuanID = '{1}'",
                                                                   vatTuHangHoa.ID, this._ChungTu.ChungTuID);
                                    KhoanMucChungTu khoanMucChungTu = DanhMucKhoanMucChungTu.Filter(fillter);
                                    row["Value12"] = khoanMucChungTu.Value12;
                                    row["Value8"] = khoanMucChungTu.Value8;
                                }


                                // Value6 gets GiaMuaThu only in the per-customer pricing mode. In
                                // any other mode, Value6 keeps its value.
                                if (Config.CachTinhGiaMuaBanBuon == CachTinhGiaMuaBanBuon.GiaTheoKhachHang)
                                    row["Value6"] = GiaMuaThu;

                                // Fill thue
                                if (row["Value10"] is decimal == false)
                                    row["Value10"] = vatTuHangHoa.PhanTramThue1;
                            }
                            // Value10 is filled from the goods item only when it holds no decimal,
                            // so a rate already on the row survives a change of goods.
                            break;
                        }
                    #endregion

                    #region Value1
                    // A quantity change either restores the old quantity, when a negative-stock
                    // check fails on a saved invoice, or recomputes every column derived from the
                    // quantity.
                    case "Value1":
                        {
                            // Check Xuat am
                            if (this._EditState != EditState.CreatingNew &&
                                row["Value1"] is decimal && row["VatTuHangHoa1ID"] is Guid
                                && Lists.TonKho.CheckCoXuatAmTrongLichSuMuaBan(this.dateNgay.DateTime, (Guid)row["VatTuHangHoa1ID"],
                                                                               (decimal)row["Value1"])
                                && Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                            {
                                // If the new quantity would cause negative stock where it is not
                                // allowed and differs from the stock quantity divided by the
                                // conversion, the quantity is restored from them. For example,
                                // Value3 20 and Value2 4 give Value1 5. The return skips the
                                // recalculation of the other columns.
                                if (row["Value2"] is decimal && row["Value3"] is decimal
                                    && (decimal)row["Value1"] != (decimal)row["Value3"] / (decimal)row["Value2"])
                                {
                                    // Chuong trinh bi xuat hang am
                                    FrmWarning.Show("Cảnh báo", "Số lượng vừa nhập vào sẽ gây xuất hàng âm cho một số hóa đơn khác.");
                                    // Writing Value1 runs this case again with Value1 equal to
                                    // Value3 / Value2. The inner test is then false, so neither
                                    // branch writes anything more and the chain stops.
                                    row["Value1"] = (decimal)row["Value3"] / (decimal)row["Value2"];
                                    return;
                                }
                            }
                            else
                            {
                                // Each derived column is the quantity times its per-unit factor.
                                // For example, Value1 3 with Value12 50 gives Value13 150, and
                                // with Value2 4 gives Value3 12. A factor column without a decimal
                                // leaves its product unchanged.
                                if (row["Value1"] is decimal)
                                {
                                    if (row["Value12"] is decimal) //Gia nhap qui ra giabia
                                        row["Value13"] = (decimal)row["Value1"] * (decimal)row["Value12"];

                                    if (row["Value2"] is decimal)//Qui ra ton
                                        row["Value3"] = (decimal)row["Value1"] * (decimal)row["Value2"];

                                    if (row["Value4"] is decimal) //Qui ra can
                                        row["Value5"] = (decimal)row["Value1"] * (decimal)row["Value4"];

                                    if (row["Value6"] is decimal) //Qui ra cat
                                        row["Value7"] = (decimal)row["Value1"] * (decimal)row["Value6"];
                                }
                            }
                            break;
                        }
                    #endregion //Value1                    

                    #region Value2

                    // Recomputes Value3 as Value1 × Value2 when Value2 is positive. For example,
                    // Value1 5 with Value2 4 gives Value3 20. The Value3 case then computes 20 / 5
                    // = 4, which equals Value2, so it writes nothing.
                    case "Value2":
                        {
                            if (row["Value1"] is decimal && (decimal)row["Value2"] > 0)
                            {
                                // Writes only when the stored product differs, which ends the
                                // back-and-forth with the Value3 case.
                                if (row["Value3"] is decimal == false || (decimal)row["Value3"] != (decimal)row["Value1"] * (decimal)row["Value2"])
                                    row["Value3"] = (decimal)row["Value1"] * (decimal)row["Value2"];
                            }
                            break;
                        }
                    #endregion //Value2

                    #region Value3

                    // The reverse of the Value2 case: Value2 = Value3 / Value1. The Value1 > 0
                    // test keeps the division away from zero and negative quantities.
                    case "Value3":
                        {
                            if (row["Value1"] is decimal && (decimal)row["Value1"] > 0)
                            {
                                if (row["Value2"] is decimal == false || (decimal)row["Value2"] != (decimal)row["Value3"] / (decimal)row["Value1"])
                                    row["Value2"] = (decimal)row["Value3"] / (decimal)row["Value1"];
                            }
                            break;
                        }
                    #endregion //Value3

                    #region Value4

                    // Value6 is Value4 plus tax, where Value10 holds the tax as a percentage. For
                    // example, Value4 100 with Value10 10 gives Vat 0.1 and Value6 110.
                    case "Value4":
                        {
                            // Get Vat
                            decimal Vat = CommonLib.ConvertToDecimal(row["Value10"]) / 100;
                            //Value6 : Gia mua da bao gom thue
                            if (row["Value6"] is decimal == false || (decimal)row["Value6"] != (decimal)row["Value4"] * (1 + Vat))
                            {
                                row["Value6"] = (decimal)row["Value4"] * (1 + Vat);
                            }


                            // Value5 = Value1 × Value4. For example, quantity 3 at 100 gives 300.
                            if (row["Value1"] is decimal && row["Value4"] is decimal)
                            {
                                row["Value5"] = (decimal)row["Value1"] * (decimal)row["Value4"];
                            }

                            //Value2 : Qui ra don vi ton
                            row["Value2"] = (decimal)row["Value4"];

                            break;
                        }

                    #endregion //Value4

                    #region Value5

                    // Derives Value4 back from the row amount: Value5 300 with Value1 3 gives
                    // Value4 100. The Value4 case then writes Value5 = 3 × 100 = 300, the same
                    // amount.
                    case "Value5":
                        {
                            if (row["Value1"] is decimal && row["Value4"] is decimal)
                            {
                                decimal numConvert = CommonLib.ConvertToDecimal(row["Value1"]);
                                // A zero quantity skips the division, and Value4 keeps its value.
                                if (numConvert != 0)
                                    if ((decimal)row["Value4"] != (decimal)row["Value5"] / (decimal)row["Value1"])
                                        row["Value4"] = (decimal)row["Value5"] / (decimal)row["Value1"];
                            }
                            break;
                        }

                    #endregion //Value5

                    #region Value6

                    // Value6 is the price including tax. This case strips the tax to get Value4,
                    // refreshes the line total Value7 and derives the discount percentage Value8.
                    case "Value6":
                        {
                            decimal Vat = CommonLib.ConvertToDecimal(row["Value10"]) / 100;
                            // Dividing by 1 + Vat reverses the Value4 case. For example, Value6
                            // 110 with Value10 10 gives Value4 100.
                            if (row["Value4"] is decimal == false || (decimal)row["Value4"] != (decimal)row["Value6"] / (1 + Vat))
                            {
                                // Tu dong tinh ra gia ke toan
                                row["Value4"] = (decimal)row["Value6"] / (1 + Vat);
                            }


                            // Value7 = Value1 × Value6 when they differ. For example, 3 × 110
                            // gives 330. This write also runs the Value7 case, so the totals
                            // refresh.
                            if (row["Value1"] is decimal && row["Value6"] is decimal)
                            {
                                decimal Value7 = CommonLib.ConvertToDecimal(row["Value7"]);
                                decimal Value6 = CommonLib.ConvertToDecimal(row["Value6"]);
                                decimal Value1 = CommonLib.ConvertToDecimal(row["Value1"]);
                                if (Value7 != Value6 * Value1)
                                    row["Value7"] = (decimal)row["Value1"] * (decimal)row["Value6"];
                            }

                            // The discount is the percentage below the list price: Value6 80 with
                            // Value12 100 gives Value8 100 − 8000 / 100 = 20. A zero or empty list
                            // price skips this step to avoid dividing by zero.
                            decimal value12 = CommonLib.ConvertToDecimal(row["Value12"]);
                            if (value12 != 0)
                            {
                                if (row["Value12"] is decimal == false || row["Value6"] is decimal == false ||
                                    (decimal)row["Value8"] != 100 - (decimal)row["Value6"] * 100 / (decimal)row["Value12"])
                                    row["Value8"] = 100 - (decimal)row["Value6"] * 100 / (decimal)row["Value12"];
                            }
                            break;
                        }

                    #endregion //Value6

                    #region Value7
                    // A total entered by hand sets the unit price: Value7 330 with Value1 3 gives
                    // Value6 110. A zero quantity skips that step, but the totals and the
                    // auto-save still run.
                    case "Value7":
                        {
                            if (row["Value1"] is decimal && row["Value7"] is decimal)
                            {
                                decimal numConvert = CommonLib.ConvertToDecimal(row["Value1"]);
                                if (numConvert != 0)
                                    if ((decimal)row["Value6"] != (decimal)row["Value7"] / (decimal)row["Value1"])
                                        row["Value6"] = (decimal)row["Value7"] / (decimal)row["Value1"];
                            }
                            // Refreshes the document totals after every line-total change, whether
                            // typed or written by another case.
                            FillTongCong();

                            // Voucher types flagged AutoSave are saved after each line-total
                            // change, not only when the user saves.
                            if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).AutoSave)
                                SaveAutomatically();

                            break;
                        }
                    #endregion //Value 7

                    #region Value8 : Chiet khau
                    // Value8 is a discount percentage off the list price: Value12 100 with Value8
                    // 20 gives Value6 100 × 80 / 100 = 80.
                    case "Value8":
                        {
                            if ((row["Value12"] != DBNull.Value && row["Value8"] != DBNull.Value)
                                || (decimal)row["Value6"] != (decimal)row["Value12"] * (100 - (decimal)row["Value8"]) / 100)
                            {
                                //Fill Gia mua  
                                row["Value6"] = (decimal)row["Value12"] * (100 - (decimal)row["Value8"]) / 100;
                            }
                            break;
                        }
                    #endregion

                    #region Value12 hoac Value1 : Don gia
                    // A new list price reapplies the current discount to Value6 and recomputes
                    // Value13 as quantity × list price. For example, Value1 3 with Value12 50
                    // gives 150.
                    case "Value12":
                        {
                            if (row["Value12"] != DBNull.Value && row["Value8"] != DBNull.Value)
                                row["Value6"] = (decimal)row["Value12"] * (100 - (decimal)row["Value8"]) / 100;

                            // Fill QD3 : Quy doi ra tien
                            if (row["Value12"] != DBNull.Value && row["Value1"] != DBNull.Value)
                                if ((decimal)row["Value13"] != (decimal)row["Value1"] * (decimal)row["Value12"])
                                {
                                    e.Row["Value13"] = (decimal)e.Row["Value1"] * (decimal)e.Row["Value12"];
                                }
                            break;
                        }
                    #endregion

                    #region Value10 : Vat
                    // A new tax rate changes only the price including tax. For example, Value4 100
                    // at 5 gives Value6 105, while Value4 stays as it is.
                    case "Value10":
                        {
                            decimal Vat = CommonLib.ConvertToDecimal(row["Value10"]) / 100;


                            if (row["Value6"] is decimal == false || (decimal)row["Value6"] != (decimal)row["Value4"] * (1 + Vat))
                            {
                                // Tu dong tinh ra gia thanh tien
                                row["Value6"] = (decimal)row["Value4"] * (1 + Vat);
                            }
                            break;
                        }
                    #endregion


                    // Edits to any other column trigger no recalculation.
                    default: break;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Refreshes the document totals once a line item is removed. Unlike the column handler, a
        /// failure here is shown and logged.
        /// </summary>
        void DataTable_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            try
            {
                FillTongCong();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// The rejected-rows table mirrors the import columns, so an exported file has the same
        /// layout. The note column exists only when the store name contains VALRAREL, and every write
        /// to it checks the same condition.
        /// </summary>
        private DataTable PreparingTable()
        {
            // Column captions are the headers of the exported sheet. The columns are filled in the
            // same order as the fields read from the import file.
            var dt = new DataTable();
            dt.Columns.Add("Mã", typeof(string));
            dt.Columns.Add("Số lượng", typeof(decimal));
            dt.Columns.Add("Giá nhập", typeof(decimal));
            dt.Columns.Add("Chiết khấu", typeof(int));
            if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                dt.Columns.Add("Ghi chú", typeof(string));
            return dt;
        }

        /// <summary>
        /// Adds or updates invoice line items from an Excel sheet and collects every row that could
        /// not be taken. A supplier must be chosen first, because the per-supplier code check below
        /// compares against it.
        /// </summary>
        private void btnReadFromExcelFile_Click(object sender, EventArgs e)
        {
            var guid = cmbDoiTuong.EditValue;
            if (!(guid is Guid) || (Guid)guid == Guid.Empty)
            {
                FrmWarning.Show("Thông báo", "Cần nhập thông tin khách hàng trước khi nhập hàng để có thể lưu được nhớ giá");
                return;
            }
            // Only ignored duplicates and unknown codes set this flag. A row rejected for
            // belonging to another supplier is added to errorDataTable without setting it.
            var isInfoWithError = false;
            // Built before reading so that every rejection path can append to it. Its columns
            // depend on the same store-name check used on each write.
            var errorDataTable = this.PreparingTable();
            try
            {
                //// Read excel file
                DataTable dt;
                // A cancelled or empty read shows a message and stops before the progress bar
                // starts.
                dt = ImportFromExcel.ImportExcelToDataTable();

                if (dt == null || dt.Rows.Count <= 0)
                {
                    MessageBox.Show("Không có dữ liệu nào trong file excel");
                    return;
                }

                // With fewer than four columns no row is read. The totals are still refreshed
                // below.
                if (dt.Columns.Count >= 4)
                {
                    FrmProgressBar.StartShowProgress();
                    var htblCurDSMH = new Hashtable();
                    // These flags stay null until the first duplicate prompt is answered. That
                    // first answer then applies to every later duplicate in this import.
                    bool? overrideToAll = null;
                    bool? supplementToAll = null;
                    bool? ignoreToAll = null;

                    for (int rowIndex = 0; rowIndex < dt.Rows.Count; rowIndex++)
                    {
                        try
                        {
                            #region Preparing General Data
                            string sMa = "";
                            decimal nSoLuong = 0;
                            decimal nGiaNhap = 0;
                            decimal nChietKhau = 0;
                            string sGhiChu = "";
                            Lists.VatTuHangHoa vt = null;

                            // Column 0 is not read. The code, quantity, price, discount and note
                            // come from columns 1 to 5. The index is advanced before each cell is
                            // read, so a missing or unparsable cell leaves its default without
                            // shifting the later fields.
                            int rowDataCount = 1;
                            try
                            {
                                sMa = dt.Rows[rowIndex][rowDataCount++].ToString().Trim();
                            }
                            catch (Exception ex) {; }

                            try
                            {
                                nSoLuong = Convert.ToDecimal(dt.Rows[rowIndex][rowDataCount++].ToString().Trim());
                            }
                            catch (Exception ex) {; }

                            try
                            {
                                nGiaNhap = decimal.Parse(dt.Rows[rowIndex][rowDataCount++].ToString().Trim());
                            }
                            catch (Exception ex) {; }

                            try
                            {
                                nChietKhau = decimal.Parse(dt.Rows[rowIndex][rowDataCount++].ToString().Trim());
                            }
                            catch (Exception ex) {; }

                            try
                            {
                                sGhiChu = dt.Rows[rowIndex][rowDataCount++].ToString().Trim();
                            }
                            catch (Exception ex) { }

                            // A row with a nonzero quantity and price but no code is reported and
                            // skipped. A row with no code and zero values continues, but it
                            // neither adds a line nor records a rejection, because every write
                            // path requires a non-empty code.
                            if (sMa == "" && nSoLuong != 0 && nGiaNhap != 0)
                            {
                                MessageBox.Show(string.Format("Mã hàng ở dòng số {0} không hợp lệ", (rowIndex - 2)));
                                continue;
                            }
                            #endregion
                            //// 1st - Kiem tra ma hang hoa
                            vt = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", sMa);
                            // A code with a goods item in the list either adds a new line or
                            // updates the existing line for the same goods.
                            if (sMa != "" && vt != null) // Neu co ma hang trong he thong
                            {
                                #region Check Code theo NCC
                                try
                                {
                                    // When codes are checked per supplier, goods tied to a
                                    // different supplier are rejected and recorded. An exception
                                    // inside this check is ignored, and the row then goes on to be
                                    // imported.
                                    if (Config.KiemTraMaHangTheoNCC == KiemTraMaHangTheoNCC.DuocPhep
                                        && vt.DoiTuongNghiepVu != null
                                        && vt.DoiTuongNghiepVu.ID != (Guid)guid)
                                    {
                                        MessageBox.Show(string.Format("Hàng '{0}' đã nhập của nhà '{1}'.\nHàng này sẽ không nhập được vào hóa đơn", vt.Ten, vt.DoiTuongNghiepVu.Ten));
                                        var newRowError = errorDataTable.NewRow();
                                        if (sMa != "")
                                        {
                                            newRowError["Mã"] = sMa;
                                            newRowError["Số lượng"] = nSoLuong;
                                            newRowError["Giá nhập"] = nGiaNhap;
                                            newRowError["Chiết khấu"] = nChietKhau;
                                            if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                                newRowError["Ghi chú"] = sGhiChu;
                                            errorDataTable.Rows.Add(newRowError);
                                        }

                                        continue;
                                    }
                                }
                                catch (Exception ex) {; }
                                #endregion
                                // Looks for a line already holding this goods item. Only the first
                                // match is updated.
                                var khAdd = _PhieuNhapKho.DanhSachKhoanMuc.DataTable.Select(string.Format("VatTuHangHoa1ID = '{0}'", vt.ID));

                                if (khAdd.Length == 0)
                                {
                                    // A new line takes the goods ID, the list price and the file
                                    // quantity, and then the price or discount chosen below.
                                    var newRow = _PhieuNhapKho.DanhSachKhoanMuc.DataTable.NewRow();
                                    newRow["VatTuHangHoa1ID"] = vt.ID;
                                    newRow["Value12"] = vt.GiaBia;
                                    newRow["Value1"] = nSoLuong;

                                    // Writes only the discount when the price is 0, only the price
                                    // when the discount is 0, and both otherwise, including when
                                    // both are 0. For example, discount 10 with price 0 writes
                                    // only Value8 = 10.
                                    if (nChietKhau != 0 && nGiaNhap == 0)
                                        newRow["Value8"] = nChietKhau;
                                    else if (nChietKhau == 0 && nGiaNhap != 0)
                                        newRow["Value6"] = nGiaNhap;
                                    else
                                    {
                                        newRow["Value8"] = nChietKhau;
                                        newRow["Value6"] = nGiaNhap;
                                    }

                                    if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                        newRow["Text1"] = sGhiChu;

                                    _PhieuNhapKho.DanhSachKhoanMuc.DataTable.Rows.Add(newRow);
                                }
                                else
                                {
                                    // Relabels the Abort, Retry and Ignore buttons as overwrite,
                                    // add up and skip for the prompt that follows.
                                    MessageBoxManager.Abort = "Ghi đè";
                                    MessageBoxManager.Retry = "Cộng dồn";
                                    MessageBoxManager.Ignore = "Bỏ qua";
                                    MessageBoxManager.Register();

                                    // Asks only for the first duplicate. Later duplicates reuse
                                    // the stored answer.
                                    if (!overrideToAll.HasValue && !supplementToAll.HasValue && !ignoreToAll.HasValue)
                                    {
                                        DialogResult re = MessageBox.Show(string.Format("File chứa hàng '{0}' đã có trong hóa đơn.\nBạn có muốn ghi đè dữ liệu từ excel vào không?", vt.Ma), "Tùy chọn", MessageBoxButtons.AbortRetryIgnore);
                                        switch (re)
                                        {
                                            // Abort means overwrite, Retry means add up, and any
                                            // other result, including closing the box, means
                                            // ignore.
                                            case DialogResult.Abort: { overrideToAll = true; supplementToAll = false; ignoreToAll = false; } break;
                                            case DialogResult.Retry: { overrideToAll = false; supplementToAll = true; ignoreToAll = false; } break;
                                            default: { overrideToAll = false; supplementToAll = false; ignoreToAll = true; } break;
                                        }
                                    }

                                    // Overwrite replaces the line's quantity with the file
                                    // quantity. For example, existing 5 and file 3 give 3.
                                    if (overrideToAll.HasValue && overrideToAll == true)
                                    {
                                        khAdd[0]["VatTuHangHoa1ID"] = vt.ID;
                                        khAdd[0]["Value12"] = vt.GiaBia;
                                        khAdd[0]["Value1"] = nSoLuong;
                                        if (nChietKhau != 0 && nGiaNhap == 0)
                                            khAdd[0]["Value8"] = nChietKhau;
                                        else if (nChietKhau == 0 && nGiaNhap != 0)
                                            khAdd[0]["Value6"] = nGiaNhap;
                                        else
                                        {
                                            khAdd[0]["Value8"] = nChietKhau;
                                            khAdd[0]["Value6"] = nGiaNhap;
                                        }
                                        if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                            khAdd[0]["Text1"] = sGhiChu;
                                    }
                                    else if (supplementToAll.HasValue && supplementToAll == true)
                                    {
                                        // Add up keeps the existing quantity and adds the file
                                        // quantity: existing 5 and file 3 give 8. A line without a
                                        // decimal quantity takes the file value.
                                        khAdd[0]["VatTuHangHoa1ID"] = vt.ID;
                                        khAdd[0]["Value12"] = vt.GiaBia;
                                        if (khAdd[0]["Value1"] is decimal)
                                            khAdd[0]["Value1"] = (decimal)khAdd[0]["Value1"] + nSoLuong;
                                        else khAdd[0]["Value1"] = nSoLuong;

                                        if (nChietKhau != 0 && nGiaNhap == 0)
                                            khAdd[0]["Value8"] = nChietKhau;
                                        else if (nChietKhau == 0 && nGiaNhap != 0)
                                            khAdd[0]["Value6"] = nGiaNhap;
                                        else
                                        {
                                            khAdd[0]["Value8"] = nChietKhau;
                                            khAdd[0]["Value6"] = nGiaNhap;
                                        }

                                        if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                            khAdd[0]["Text1"] = sGhiChu;
                                    }
                                    else
                                    {
                                        isInfoWithError = true;
                                        var newRowError = errorDataTable.NewRow();
                                        if (sMa != "")
                                        {
                                            newRowError["Mã"] = sMa;
                                            newRowError["Số lượng"] = nSoLuong;
                                            newRowError["Giá nhập"] = nGiaNhap;
                                            newRowError["Chiết khấu"] = nChietKhau;
                                            if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                                newRowError["Ghi chú"] = sGhiChu;
                                            errorDataTable.Rows.Add(newRowError);
                                        }
                                        // Choosing ignore records this row as rejected and moves
                                        // on to the next row of the file.
                                        continue;
                                    }
                                }
                            }
                            else //Neu khong co ma hang trong he thong
                            {
                                // A code missing from the goods list is recorded as rejected. An
                                // empty code records nothing.
                                if (sMa != "")
                                {
                                    isInfoWithError = true;
                                    var newRowError = errorDataTable.NewRow();
                                    newRowError["Mã"] = sMa;
                                    newRowError["Số lượng"] = nSoLuong;
                                    newRowError["Giá nhập"] = nGiaNhap;
                                    newRowError["Chiết khấu"] = nChietKhau;
                                    if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                        newRowError["Ghi chú"] = sGhiChu;
                                    errorDataTable.Rows.Add(newRowError);
                                }
                                // The same unknown code appearing twice keeps a single entry.
                                if (sMa != "") htblCurDSMH[sMa] = null;
                            }
                        }
                        catch (System.Data.SqlClient.SqlException sqlEx)
                        {
                            // A database error becomes a CustomException with a readable message.
                            // Any exception leaves this loop, so the remaining rows are not
                            // imported, while rows already added stay in the table.
                            throw new CustomException(CustomException.GetSqlExceptionMessage(sqlEx));
                        }
                        catch (Exception ex)
                        {
                            if (ex is CustomException)
                                throw ex;
                            throw new Exception(ex.Message);
                        }
                    }
                }

                // Totals are refreshed once after the loop, not after each imported row.
                FillTongCong();
                FrmProgressBar.FinishShowProgress();
                // The export of rejected rows is offered only when isInfoWithError is set and the
                // user answers Yes.
                if (isInfoWithError && MessageBox.Show("Bạn có muốn đưa ra excel những hàng không nhập thành công?", "Thống báo",
                                                       MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    ExportToExcel.ExportDataToExcel("Danh sách hàng không nhập thành công", errorDataTable);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // The progress bar is closed here as well, so an exception thrown during the loop
                // does not leave it open.
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// When the goods cell fails validation, opens the goods editor prefilled with the
        /// displayed text and no supplier ID. A saved goods item's ID is then written into the
        /// focused row.
        /// </summary>
        private void customGridKhoanMuc_ValidateEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                if ((sender as DevExpress.XtraGrid.Views.Grid.GridView).FocusedColumn.FieldName == "VatTuHangHoa1ID"
                    && e.Valid == false)
                {
                    var strInValid = (sender as DevExpress.XtraGrid.Views.Grid.GridView).GetFocusedDisplayText();
                    ListForms.FrmEditHangHoa frmAdd = new ListForms.FrmEditHangHoa(strInValid, strInValid, Guid.Empty);
                    if (frmAdd.ShowDialog() == DialogResult.OK)
                    {
                        var addedDoiTuong = (VatTuHangHoa)frmAdd.DoiTuong;
                        var currentDataRow = (sender as DevExpress.XtraGrid.Views.Grid.GridView).GetFocusedDataRow();
                        currentDataRow["VatTuHangHoa1ID"] = addedDoiTuong.ID;
                        // A newly typed grid row can still be detached. It is added to the grid's
                        // source table so that the new goods ID is kept.
                        if (currentDataRow.RowState == DataRowState.Detached)
                            (this.customGridKhoanMuc.DataSource as DataTable).Rows.Add(currentDataRow);
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Handles text typed into the goods cell that matches no goods item by offering to create
        /// one. Empty text is ignored.
        /// </summary>
        private void customGridKhoanMuc_InvalidValueException(DevExpress.XtraGrid.Views.Grid.GridView gridView, string inputText)
        {
            try
            {
                if (gridView.FocusedColumn.FieldName == "VatTuHangHoa1ID" && inputText != "")
                {
                    ListForms.FrmEditHangHoa frmAdd = null;
                    // With per-supplier codes, a new goods item is tied to the selected supplier.
                    // When no supplier is selected, the CustomException is caught below and shown.
                    if (GeneralLibs.Config.KiemTraMaHangTheoNCC == KiemTraMaHangTheoNCC.DuocPhep)
                    {
                        if (cmbDoiTuong.EditValue == null || ((Guid)cmbDoiTuong.EditValue) == Guid.Empty)
                        {
                            throw new CustomException("Thông tin hàng hóa tạo mới cần gắn với nhà cung cấp. Bạn cần nhập thông tin nhà cung cấp");
                        }
                        // Only for the VALRAREL store is the typed text also passed as the second
                        // argument. Other stores pass "".
                        if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                            frmAdd = new ListForms.FrmEditHangHoa(inputText, inputText, (Guid)cmbDoiTuong.EditValue);
                        else
                            frmAdd = new ListForms.FrmEditHangHoa("", inputText, (Guid)cmbDoiTuong.EditValue);
                    }
                    else
                    {
                        if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                            frmAdd = new ListForms.FrmEditHangHoa(inputText, inputText, Guid.Empty);
                        else
                            frmAdd = new ListForms.FrmEditHangHoa("", inputText, Guid.Empty);

                    }
                    // OK puts the new goods ID into the focused cell. Cancel sends Tab, which
                    // moves focus out of the cell.
                    if (frmAdd.ShowDialog() == DialogResult.OK)
                    {
                        var addedDoiTuong = (VatTuHangHoa)frmAdd.DoiTuong;
                        gridView.SetFocusedValue(addedDoiTuong.ID);
                    }
                    else
                    {
                        SendKeys.Send("{TAB}");
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Lowers by one the quantity of the line whose goods item matches the code in cmbMaHang,
        /// within the first dependent voucher's line items.
        /// </summary>
        private void TruSoLuongBangPhimTat()
        {
            Lists.VatTuHangHoa vatTuHangHoa = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
            if (vatTuHangHoa != null)
            {
                foreach (KhoanMucChungTu khoanMucThanhToan in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                {
                    if (khoanMucThanhToan.VatTuHangHoa1ID == vatTuHangHoa.ID)
                    {
                        // Quantities of 1 or less are left unchanged, so a quantity of 2 becomes 1
                        // but never drops to 0.
                        if (khoanMucThanhToan.Value1 > 1)
                        {
                            khoanMucThanhToan.Value1--;
                            // Switches the stock label's marker to SL-. For example, "SL+ | X"
                            // becomes "SL- | X", and "X" becomes "SL- | X". Text that already
                            // holds SL- is left as it is.
                            if (lblThongTinTonKho.Text.Contains("SL"))
                                lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL+", "SL-");
                            else if (!lblThongTinTonKho.Text.Contains("SL-"))
                                lblThongTinTonKho.Text = string.Format("SL- | {0}", lblThongTinTonKho.Text);
                        }
                        // Stops at the first line with this goods item, whether or not its
                        // quantity changed.
                        return;
                    }
                }
            }
        }
    }
}
