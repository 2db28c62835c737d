/*
 * Keeps the purchase-invoice line grid consistent and loads lines from a spreadsheet. When an item
 * is picked, the column-change handler fills list price, quantity and a discount or price chosen
 * by the configured pricing mode. When any amount column changes, it recomputes the columns that
 * depend on it. The row-change handler stores the supplier's price for each item and refreshes
 * totals. The spreadsheet import adds new lines or merges them into existing ones and collects
 * rejected rows for export. The editor-validation handlers open the item editor for codes that are
 * not found. Two fields are shared across these handlers: _RowNeedDelete, set on column change and
 * consumed on the next row change, and _ListKhoanMucVTHHIDChanged, which gathers line IDs whose
 * item changed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BasicForms;
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using GeneralLibs;
using ListForms;
using Lists;
using CustomControls;
using QuanLyKho;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting;
using Vouchers;

namespace MuaHang
{
    public partial class FrmEditHoaDonMuaHang : FrmEditChungTu
    {
        #region Declarations
        /// <summary>
        /// Fills chietKhau or gia for one item according to Config.CachTinhGiaMuaBanBuon. Each mode
        /// writes only one of the two ref values, and the other keeps what the caller passed in.
        /// The caller in this form passes 0 for both, so an untouched value stays 0.
        /// </summary>
        private void GetChietKhauMua(VatTuHangHoa vatTuHangHoa, ref decimal chietKhau, ref decimal gia)
        {
            try
            {
                string Parameters;
                DataTable tableCheck;
                // The two per-partner modes read the price memory table row for this item and the
                // voucher's first partner. The other modes read from the item or from its latest
                // purchase.
                switch (Config.CachTinhGiaMuaBanBuon)
                {
                    case CachTinhGiaMuaBanBuon.ChietKhauTheoKhachHang:
                        // The lookup runs before the voucher-type flag is tested. When the voucher
                        // type does not remember prices, the result is not used and chietKhau
                        // keeps its incoming value.
                        Parameters = string.Format("VatTuHangHoaID = '{0}' AND DoiTuongNghiepVuID = '{1}'", vatTuHangHoa.ID, _ChungTu.DoiTuongNghiepVu1ID);
                        tableCheck = CommonLib.GetDataBySql(string.Format("SELECT * FROM NhoGiaMuaBanNhapXuat WHERE {0}", Parameters));
                        // Only voucher types with NhoGiaMuaBanNhapXuat set take the remembered
                        // value. For these, a missing memory row gives a discount of 0 rather than
                        // keeping the incoming value.
                        if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat)
                        {
                            if (tableCheck != null && tableCheck.Rows.Count > 0)
                            {
                                chietKhau = CommonLib.ConvertToDecimal(tableCheck.Rows[0]["ChietKhauMua"]);
                            }
                            else
                            {
                                chietKhau = 0;
                            }
                        }
                        break;
                    // This mode mirrors the case above but fills the price from GiaMua instead of
                    // the discount, and it leaves chietKhau untouched.
                    case CachTinhGiaMuaBanBuon.GiaTheoKhachHang:
                        Parameters = string.Format("VatTuHangHoaID = '{0}' AND DoiTuongNghiepVuID = '{1}'", vatTuHangHoa.ID, _ChungTu.DoiTuongNghiepVu1ID);
                        tableCheck = CommonLib.GetDataBySql(string.Format("SELECT * FROM NhoGiaMuaBanNhapXuat WHERE {0}", Parameters));
                        if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat)
                        {
                            if (tableCheck != null && tableCheck.Rows.Count > 0)
                            {
                                gia = CommonLib.ConvertToDecimal(tableCheck.Rows[0]["GiaMua"]);
                            }
                            else
                            {
                                gia = 0;
                            }
                        }
                        break;
                    case CachTinhGiaMuaBanBuon.LayTrucTiepTuDanhMucHang:
                        chietKhau = vatTuHangHoa.ChietKhauMua;
                        break;
                    // The discount of the most recent purchase of this item comes from
                    // DanhMucVatTuHangHoa and is independent of the partner.
                    case CachTinhGiaMuaBanBuon.TheoChietKhauMuaGanNhat:
                        chietKhau = DanhMucVatTuHangHoa.GetCKMuaMuaGanNhat(vatTuHangHoa.ID);
                        break;
                    default:
                        chietKhau = 0;
                        break;
                }
            }
            catch (Exception)
            {
                // Any failure, such as a null voucher type, resets only the discount. gia keeps
                // whatever value it had reached.
                chietKhau = 0;
            }
        }
        #endregion

        #region Event

        /// <summary>
        /// Runs after a line row is committed. It first drops a row that the column handler flagged
        /// for removal, then saves the partner-item price memory, then recomputes the voucher
        /// totals.
        /// </summary>
        private void DataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            DataRow drCurrent = e.Row;

            try
            {
                // _RowNeedDelete is set by the item case of DataTable_ColumnChanged when partner
                // information is missing. The row is removed here, on the next row event, and the
                // field is cleared so the removal happens once.
                if (_RowNeedDelete != null)
                {
                    if (customGridKhoanMuc.DataSource is DataTable) (customGridKhoanMuc.DataSource as DataTable).Rows.Remove(_RowNeedDelete);
                    _RowNeedDelete = null;
                }
                // Deleted or detached rows have no current values to save, so only the totals are
                // refreshed for them.
                if (drCurrent.RowState != DataRowState.Deleted && drCurrent.RowState != DataRowState.Detached)
                {
                    // Saving needs a Guid partner in cmbDoiTuong, an item on the row, a
                    // non-negative focused handle (a data row rather than a special grid row) and
                    // a voucher type that remembers prices. The discount in Value8 and the price
                    // in Value6 are then stored for that partner and item.
                    if (cmbDoiTuong.EditValue is Guid && drCurrent["VatTuHangHoa1ID"] is Guid && customGridKhoanMuc.gridViewKhoanMuc.FocusedRowHandle >= 0
                        && DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat)
                    {
                        DanhMucNhoGiaMuaBanNhapXuat.Instance.SaveSingleRow((Guid)cmbDoiTuong.EditValue, (Guid)drCurrent["VatTuHangHoa1ID"], true, (decimal)drCurrent["Value8"], (decimal)drCurrent["Value6"]);
                    }
                }
                FillTongCong();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Recomputes dependent columns of one line row when a column changes. Each assignment here
        /// raises ColumnChanged again on the same row. Most cases assign only when the stored value
        /// differs from the computed one, so the chain stops once the row is consistent. For
        /// example, quantity 3 and Value2 10 set Value3 to 30. The Value3 case then computes 30 / 3
        /// = 10, which equals Value2, and assigns nothing.
        /// </summary>
        private void DataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            try
            {
                DataRow r = e.Row;
                switch (e.Column.Caption)
                {
                    case "VatTuHangHoa1ID":
                        if (r["VatTuHangHoa1ID"] is Guid)
                        {
                            // daThem starts true, so a row without a non-empty KhoanMucChungTuID
                            // is never recorded. An ID already in the list is not added twice.
                            bool daThem = true;
                            if (r["KhoanMucChungTuID"] is Guid && (Guid)r["KhoanMucChungTuID"] != Guid.Empty)
                                daThem = _ListKhoanMucVTHHIDChanged.Contains((Guid)r["KhoanMucChungTuID"]);
                            if (!daThem) _ListKhoanMucVTHHIDChanged.Add((Guid)r["KhoanMucChungTuID"]);

                            // When CheckNeedInfoForNhoGia returns false and the voucher type
                            // remembers prices, the item cannot be saved to price memory. The row
                            // is flagged for removal, and the rest of this case is skipped.
                            if (!CheckNeedInfoForNhoGia() && DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat)
                            {
                                FrmWarning.Show("Thông báo", "Cần nhập thông tin khách hàng trước khi nhập hàng để có thể lưu được nhớ giá");
                                _RowNeedDelete = e.Row;
                                // A Down key moves the grid off the flagged row. The next
                                // DataTable_RowChanged call then removes the row.
                                SendKeys.Send("{DOWN}");
                                return;
                            }
                            VatTuHangHoa vatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID((Guid)r["VatTuHangHoa1ID"]);
                            // The item's list price goes into Value12 first, so the discount set
                            // below is applied against it by the Value8 case.
                            r["Value12"] = vatTuHangHoa.GiaBia;
                            decimal chietKhau = 0;
                            decimal gia = 0;
                            // A line with no quantity gets quantity 1, so the products computed
                            // from it are not left empty.
                            if (!(r["Value1"] is decimal)) r["Value1"] = 1;
                            
                            GetChietKhauMua(vatTuHangHoa, ref chietKhau, ref gia);
                            // While creating or modifying, the discount from GetChietKhauMua is
                            // used. In any other state, the list price and discount are copied
                            // from the line already saved for this item on this voucher.
                            if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                                r["Value8"] = chietKhau;
                            else
                            {
                                string khoaChinh = string.Format("VatTuHangHoa1ID = '{0}' AND ChungTuLienQuanID = '{1}'",
                                    vatTuHangHoa.ID, _ChungTu.ChungTuID);
                                KhoanMucChungTu kmct = DanhMucKhoanMucChungTu.Filter(khoaChinh);
                                r["Value12"] = kmct.Value12;
                                r["Value8"] = kmct.Value8;
                            }

                            // In this mode the remembered price overwrites Value6 after the
                            // discount was applied. The Value6 case then derives the discount back
                            // from the list price. For example, list price 200 and remembered
                            // price 150 give a discount of 25.
                            if (Config.CachTinhGiaMuaBanBuon == CachTinhGiaMuaBanBuon.GiaTheoKhachHang)
                                r["Value6"] = gia;
                        }
                        break;
                    case "Value1":
                        if (r["Value1"] is decimal)
                        {
                            // Editing an existing voucher, a quantity that would drive stock
                            // negative in earlier sales history is put back when negative stock is
                            // not allowed; any other quantity recomputes the line totals below.
                            if (_EditState != EditState.CreatingNew && r["VatTuHangHoa1ID"] is Guid && Lists.TonKho.CheckCoXuatAmTrongLichSuMuaBan(dateNgay.DateTime, (Guid)r["VatTuHangHoa1ID"], (decimal)r["Value1"])
                                && Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                            {
                                // The quantity is restored only when both unit price and line
                                // total are positive. For example, Value2 10 and Value3 50 put the
                                // quantity back to 5 whatever was typed. If either value is not
                                // positive, nothing is restored and no totals are recomputed.
                                if ((decimal)r["Value2"] > 0 && (decimal)r["Value3"] > 0 && (decimal)r["Value1"] != (decimal)r["Value3"] / (decimal)r["Value2"])
                                {
                                    FrmWarning.Show("Cảnh báo", "Số lượng vừa nhập vào sẽ gây xuất hàng âm cho một số hóa đơn khác.");
                                    r["Value1"] = (decimal)r["Value3"] / (decimal)r["Value2"];
                                }
                            }
                            else
                            {
                                #region
                                // Every line total is recomputed from the new quantity: list
                                // price to Value13, Value2 to Value3, Value4 to Value5, and Value6
                                // to Value7.
                                if (r["Value1"] is decimal)
                                {
                                    if (r["Value12"] is decimal) r["Value13"] = (decimal)r["Value1"] * (decimal)r["Value12"];
                                    if (r["Value2"] is decimal) r["Value3"] = (decimal)r["Value1"] * (decimal)r["Value2"];
                                    if (r["Value4"] is decimal) r["Value5"] = (decimal)r["Value1"] * (decimal)r["Value4"];
                                    if (r["Value6"] is decimal) r["Value7"] = (decimal)r["Value1"] * (decimal)r["Value6"];
                                }
                                #endregion
                            }
                        }
                        break;
                    case "Value2":
                        // A new Value2 with a known quantity sets Value3 to quantity times Value2.
                        // A zero or negative Value2 leaves Value3 as it is.
                        if (r["Value1"] is decimal && (decimal)r["Value2"] > 0)
                        {
                            if (!(r["Value3"] is decimal) || (decimal)r["Value3"] != (decimal)r["Value1"] * (decimal)r["Value2"])
                                r["Value3"] = (decimal)r["Value1"] * (decimal)r["Value2"];
                        }
                        break;
                    case "Value3":
                        // Dividing by the quantity is guarded by the positive check, so a zero
                        // quantity never derives Value2 from Value3.
                        if (r["Value1"] is decimal && (decimal)r["Value1"] > 0)
                        {
                            if (!(r["Value2"] is decimal) || (decimal)r["Value2"] != (decimal)r["Value3"] / (decimal)r["Value1"])
                                r["Value2"] = (decimal)r["Value3"] / (decimal)r["Value1"];
                        }
                        break;
                    case "Value4":
                        // With a tax rate selected, Value6 becomes Value4 times (1 + MucThueSuat).
                        // For example, 100 at a rate of 0.1 gives 110. With no rate selected,
                        // Value6 is not touched.
                        if (cmbThueSuat.EditValue != null && (Guid)cmbThueSuat.EditValue != Guid.Empty)
                        {
                            Guid id = (Guid)cmbThueSuat.EditValue;
                            if (!(r["Value6"] is decimal) || (decimal)r["Value6"] != (decimal)r["Value4"] * (1 + DanhMucThueSuat.Instance.GetByID(id).MucThueSuat))
                            {
                                r["Value6"] = (decimal)r["Value4"] * (1 + DanhMucThueSuat.Instance.GetByID(id).MucThueSuat);
                            }
                        }

                        if (r["Value1"] is decimal && r["Value4"] is decimal)
                        {
                            r["Value5"] = (decimal)r["Value1"] * (decimal)r["Value4"];
                        }
                        // Value2 always mirrors Value4, so its own case then rebuilds Value3 from
                        // the same unit price.
                        r["Value2"] = (decimal)r["Value4"];
                        break;
                    case "Value5":
                        // This is the reverse of Value4: a line amount divided by a non-zero
                        // quantity gives the unit amount.
                        if (r["Value1"] is decimal && r["Value4"] is decimal)
                        {
                            decimal numValue = CommonLib.ConvertToDecimal(r["Value1"]);
                            if (numValue != 0)
                            {
                                if ((decimal)r["Value4"] != (decimal)r["Value5"] / (decimal)r["Value1"])
                                    r["Value4"] = (decimal)r["Value5"] / (decimal)r["Value1"];
                            }
                        }
                        break;
                    case "Value6":
                        // This is the inverse of the Value4 case. Value4 becomes Value6 divided by
                        // (1 + rate), so 110 at 0.1 gives back 100.
                        if (cmbThueSuat.EditValue != null && (Guid)cmbThueSuat.EditValue != Guid.Empty)
                        {
                            Guid Id = (Guid)cmbThueSuat.EditValue;
                            if (!(r["Value4"] is decimal) || (decimal)r["Value4"] != (decimal)r["Value6"] / (1 + DanhMucThueSuat.Instance.GetByID(Id).MucThueSuat))
                            {
                                r["Value4"] = (decimal)r["Value6"] / (1 + DanhMucThueSuat.Instance.GetByID(Id).MucThueSuat);
                            }
                        }

                        // ConvertToDecimal is used here for the comparison. Value7 is rewritten
                        // only when it differs from quantity times Value6.
                        if (r["Value1"] is decimal && r["Value6"] is decimal)
                        {
                            decimal giatri = CommonLib.ConvertToDecimal(r["Value7"]);
                            decimal so1 = CommonLib.ConvertToDecimal(r["Value6"]);
                            decimal numValue = CommonLib.ConvertToDecimal(r["Value1"]);
                            if (giatri != (so1 * numValue))
                                r["Value7"] = (decimal)r["Value1"] * (decimal)r["Value6"];
                        }

                        // The discount percent is derived from the price against the list price:
                        // 100 - Value6 * 100 / Value12. For example, 150 against 200 gives 25. A
                        // zero or empty list price skips this step to avoid dividing by zero.
                        decimal number = CommonLib.ConvertToDecimal(r["Value12"]);
                        if (number != 0)
                        {
                            if (!(r["Value12"] is decimal) || !(r["Value6"] is decimal) || !(r["Value8"] is decimal) || (decimal)r["Value8"] != 100 - (decimal)r["Value6"] * 100 / (decimal)r["Value12"])
                            {
                                r["Value8"] = 100 - (decimal)r["Value6"] * 100 / (decimal)r["Value12"];
                            }
                        }
                        break;
                    case "Value7":
                        // Value6 is recovered as the line total divided by the quantity, and only
                        // when the quantity is non-zero.
                        if (r["Value1"] is decimal && r["Value7"] is decimal)
                        {
                            decimal numValue = CommonLib.ConvertToDecimal(r["Value1"]);
                            if (numValue != 0)
                            {
                                if ((decimal)r["Value6"] != (decimal)r["Value7"] / (decimal)r["Value1"])
                                    r["Value6"] = (decimal)r["Value7"] / (decimal)r["Value1"];
                            }
                        }
                        // Only this case refreshes totals and, for voucher types with AutoSave
                        // set, saves the voucher. Editing the line total is treated as completing
                        // the line.
                        FillTongCong();
                        if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).AutoSave)
                            SaveAutomatically();
                        break;
                    case "Value8":
                        // Whenever both list price and discount hold values, Value6 is set to the
                        // list price less the discount. For example, 200 at 25 gives 150. Its own
                        // case then finds the discount already matching and stops.
                        if (r["Value12"] != DBNull.Value && r["Value8"] != DBNull.Value
                            || (decimal)r["Value6"] != (decimal)r["Value12"] * (100 - (decimal)r["Value8"]) / 100)
                        {
                            r["Value6"] = (decimal)r["Value12"] * (100 - (decimal)r["Value8"]) / 100;
                        }
                        break;
                    case "Value12":
                        // A new list price reapplies the existing discount to the price and
                        // rebuilds Value13 as quantity times list price.
                        if (r["Value12"] != DBNull.Value && r["Value8"] != DBNull.Value)
                        {
                            r["Value6"] = (decimal)r["Value12"] * (100 - (decimal)r["Value8"]) / 100;
                        }
                        if (r["Value12"] != DBNull.Value && r["Value1"] != DBNull.Value && (decimal)r["Value13"] != (decimal)r["Value1"] * (decimal)r["Value12"])
                        {
                            e.Row["Value13"] = (decimal)e.Row["Value1"] * (decimal)e.Row["Value12"];
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Deleting a line changes the voucher totals, so they are recomputed. Errors are shown and
        /// logged here, unlike the other row handlers.
        /// </summary>
        private void DataTable_RowDeleted(object sender, DataRowChangeEventArgs e)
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
        /// Builds the empty table that collects spreadsheet rows not imported. Its columns match
        /// the values read per row, and discount is held as an integer column.
        /// </summary>
        private DataTable PreparingTable()
        {
            DataTable dtCheckStop = new DataTable();
            dtCheckStop.Columns.Add("Mã", typeof(string));
            dtCheckStop.Columns.Add("Số lượng", typeof(decimal));
            dtCheckStop.Columns.Add("Giá nhập", typeof(decimal));
            dtCheckStop.Columns.Add("Chiết khấu", typeof(int));
            // The note column exists only when the store name contains this marker. Every write to
            // "Ghi chú" repeats the same test, so the column is present whenever it is written.
            if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                dtCheckStop.Columns.Add("Ghi chú", typeof(string));
            return dtCheckStop;
        }

        /// <summary>
        /// Imports invoice lines from a spreadsheet chosen through ImportFromExcel. Each row either
        /// creates a line, updates the existing line for the same item, or is recorded in
        /// dtCheckStop. The rejected rows can be exported at the end.
        /// </summary>
        private void btnReadFromExcelFile_Click(object sender, EventArgs e)
        {
            object doiTuong = cmbDoiTuong.EditValue;
            // A partner is required because imported rows are checked against the item's supplier
            // and their prices are kept in price memory.
            if (!(doiTuong is Guid) || (Guid)doiTuong == Guid.Empty)
            {
                FrmWarning.Show("Thông báo", "Cần nhập thông tin khách hàng trước khi nhập hàng để có thể lưu được nhớ giá");
                return;
            }

            bool hienThiGridKhongNhapThanhCong = false;

            DataTable dtCheckStop = PreparingTable();
            try
            {
                try
                {
                    // An empty or missing sheet ends the import here. The finally block still
                    // closes the progress display.
                    DataTable dtFromExcel = ImportFromExcel.ImportExcelToDataTable();
                    if (dtFromExcel == null || dtFromExcel.Rows.Count <= 0)
                    {
                        MessageBox.Show("Không có dữ liệu nào trong file excel");
                        return;
                    }
                    // Sheets with fewer than four columns skip the row loop entirely, so only the
                    // totals are refreshed.
                    if (dtFromExcel.Columns.Count >= 4)
                    {
                        #region
                        FrmProgressBar.StartShowProgress();
                        // Codes that were not found are added here. A second row with the same
                        // unknown code keeps a single entry.
                        Hashtable htTest = new Hashtable();
                        // These three nullable flags stay null until the first item already on the
                        // invoice is met. After that they hold the user's single choice for every
                        // later duplicate in this import.
                        bool? coGhiDe = null;
                        bool? coCongDon = null;
                        bool? boQua = null;
                        for (int i = 0; i < dtFromExcel.Rows.Count; i++)
                        {
                            try
                            {
                                string ma = "";
                                decimal soLuong = 0;
                                decimal gia = 0;
                                decimal chietKhau = 0;
                                string ghiChu = "";
                                VatTuHangHoa vatTuHangHoa = null;
                                // Cells are read from column index 1 onward, in the order code,
                                // quantity, price, discount, note. Column 0 is never read. Each
                                // read has its own catch, so a bad or missing cell leaves its
                                // default of 0 or an empty string.
                                int j = 1;
                                try { ma = dtFromExcel.Rows[i][j++].ToString().Trim(); }
                                catch (Exception ex) { }
                                try { soLuong = Convert.ToDecimal(dtFromExcel.Rows[i][j++].ToString().Trim()); }
                                catch (Exception ex) { }
                                try { gia = decimal.Parse(dtFromExcel.Rows[i][j++].ToString().Trim()); }
                                catch (Exception ex) { }
                                try { chietKhau = decimal.Parse(dtFromExcel.Rows[i][j++].ToString().Trim()); }
                                catch (Exception ex) { }
                                try { ghiChu = dtFromExcel.Rows[i][j++].ToString().Trim(); }
                                catch (Exception ex) { }

                                // A row with quantity and price but no code is reported and
                                // skipped. A row with no code and a zero quantity or price falls
                                // into the else branch below and is silently ignored.
                                if (ma == "" && soLuong != 0 && gia != 0)
                                {
                                    MessageBox.Show(string.Format("Mã hàng ở dòng số {0} không hợp lệ", i - 2));
                                    continue;
                                }

                                vatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", ma);
                                if (ma != "" && vatTuHangHoa != null)
                                {
                                    try
                                    {
                                        // When item codes are checked by supplier, an item tied to
                                        // another partner is refused with a message and recorded
                                        // as rejected. A failure inside this check is ignored, and
                                        // the row continues as a normal import.
                                        if (Config.KiemTraMaHangTheoNCC == KiemTraMaHangTheoNCC.DuocPhep && vatTuHangHoa.DoiTuongNghiepVu != null && vatTuHangHoa.DoiTuongNghiepVu.ID != (Guid)doiTuong)
                                        {
                                            MessageBox.Show(string.Format("Hàng '{0}' đã nhập của nhà '{1}'.\nHàng này sẽ không nhập được vào hóa đơn", vatTuHangHoa.Ten, vatTuHangHoa.DoiTuongNghiepVu.Ten));
                                            DataRow drNotAdd = dtCheckStop.NewRow();
                                            if (ma != "")
                                            {
                                                drNotAdd["Mã"] = ma;
                                                drNotAdd["Số lượng"] = soLuong;
                                                drNotAdd["Giá nhập"] = gia;
                                                drNotAdd["Chiết khấu"] = chietKhau;
                                                if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                                    drNotAdd["Ghi chú"] = ghiChu;
                                                dtCheckStop.Rows.Add(drNotAdd);
                                            }
                                            continue;
                                        }
                                    }
                                    catch (Exception ex) { }

                                    // A match on the item ID decides between adding a new line and
                                    // merging. Only the first matching line is ever updated.
                                    DataRow[] drsKhoanMuc = _PhieuNhapKho.DanhSachKhoanMuc.DataTable.Select(string.Format("VatTuHangHoa1ID = '{0}'", vatTuHangHoa.ID));
                                    if (drsKhoanMuc.Length == 0)
                                    {
                                        DataRow drKhoanMuc = _PhieuNhapKho.DanhSachKhoanMuc.DataTable.NewRow();
                                        drKhoanMuc["VatTuHangHoa1ID"] = vatTuHangHoa.ID;
                                        drKhoanMuc["Value12"] = vatTuHangHoa.GiaBia;
                                        drKhoanMuc["Value1"] = soLuong;
                                        // Only a discount sets Value8, only a price sets Value6,
                                        // and any other combination sets both, including both
                                        // zero. This way a value that was left empty does not
                                        // overwrite the other one.
                                        if (chietKhau != 0 && gia == 0)
                                            drKhoanMuc["Value8"] = chietKhau;
                                        else if (chietKhau == 0 && gia != 0)
                                            drKhoanMuc["Value6"] = gia;
                                        else
                                        {
                                            drKhoanMuc["Value8"] = chietKhau;
                                            drKhoanMuc["Value6"] = gia;
                                        }
                                        if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                            drKhoanMuc["Text1"] = ghiChu;

                                        _PhieuNhapKho.DanhSachKhoanMuc.DataTable.Rows.Add(drKhoanMuc);
                                    }
                                    else
                                    {
                                        // The Abort, Retry and Ignore buttons are relabelled, so
                                        // the results below stand for overwrite, accumulate and
                                        // skip.
                                        MessageBoxManager.Abort = "Ghi đè";
                                        MessageBoxManager.Retry = "Cộng dồn";
                                        MessageBoxManager.Ignore = "Bỏ qua";
                                        MessageBoxManager.Register();
                                        // The question is asked only for the first duplicate item.
                                        // Every later duplicate in the same file follows the same
                                        // answer.
                                        if (coGhiDe == null && coCongDon == null && boQua == null)
                                        {
                                            switch (MessageBox.Show(string.Format("File chứa hàng '{0}' đã có trong hóa đơn.\nBạn có muốn ghi đè dữ liệu từ excel vào không?", vatTuHangHoa.Ma),
                                                "Tùy chọn", MessageBoxButtons.AbortRetryIgnore))
                                            {
                                                case DialogResult.Abort:
                                                    coGhiDe = true;
                                                    coCongDon = false;
                                                    boQua = false;
                                                    break;
                                                case DialogResult.Retry:
                                                    coGhiDe = false;
                                                    coCongDon = true;
                                                    boQua = false;
                                                    break;
                                                default:
                                                    coGhiDe = false;
                                                    coCongDon = false;
                                                    boQua = true;
                                                    break;
                                            }
                                        }

                                        // Overwrite replaces the quantity, and replaces price or
                                        // discount by the same rule as for a new line.
                                        if (coGhiDe != null && (bool)coGhiDe == true)
                                        {
                                            drsKhoanMuc[0]["VatTuHangHoa1ID"] = vatTuHangHoa.ID;
                                            drsKhoanMuc[0]["Value12"] = vatTuHangHoa.GiaBia;
                                            drsKhoanMuc[0]["Value1"] = soLuong;
                                            if (chietKhau != 0 && gia == 0)
                                                drsKhoanMuc[0]["Value8"] = chietKhau;
                                            else if (chietKhau == 0 && gia != 0)
                                                drsKhoanMuc[0]["Value6"] = gia;
                                            else
                                            {
                                                drsKhoanMuc[0]["Value8"] = chietKhau;
                                                drsKhoanMuc[0]["Value6"] = gia;
                                            }
                                            if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                                drsKhoanMuc[0]["Text1"] = ghiChu;
                                        }
                                        else if (coCongDon != null && (bool)coCongDon == true)
                                        {
                                            drsKhoanMuc[0]["VatTuHangHoa1ID"] = vatTuHangHoa.ID;
                                            drsKhoanMuc[0]["Value12"] = vatTuHangHoa.GiaBia;
                                            // Accumulate adds the imported quantity to the
                                            // existing one, so 4 on the invoice plus 6 in the file
                                            // gives 10. A line with no quantity simply takes the
                                            // imported one.
                                            if (drsKhoanMuc[0]["Value1"] is decimal)
                                                drsKhoanMuc[0]["Value1"] = (decimal)drsKhoanMuc[0]["Value1"] + soLuong;
                                            else
                                                drsKhoanMuc[0]["Value1"] = soLuong;
                                            if (chietKhau != 0 && gia == 0)
                                                drsKhoanMuc[0]["Value8"] = chietKhau;
                                            else if (chietKhau == 0 && gia != 0)
                                                drsKhoanMuc[0]["Value6"] = gia;
                                            else
                                            {
                                                drsKhoanMuc[0]["Value8"] = chietKhau;
                                                drsKhoanMuc[0]["Value6"] = gia;
                                            }
                                            if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                                drsKhoanMuc[0]["Text1"] = ghiChu;
                                        }
                                        else
                                        {
                                            // Choosing skip records this row as rejected and then
                                            // moves on to the next spreadsheet row.
                                            hienThiGridKhongNhapThanhCong = true;
                                            DataRow drNotAdd = dtCheckStop.NewRow();
                                            if (ma != "")
                                            {
                                                drNotAdd["Mã"] = ma;
                                                drNotAdd["Số lượng"] = soLuong;
                                                drNotAdd["Giá nhập"] = gia;
                                                drNotAdd["Chiết khấu"] = chietKhau;
                                                if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                                    drNotAdd["Ghi chú"] = ghiChu;
                                                dtCheckStop.Rows.Add(drNotAdd);
                                            }
                                            continue;
                                        }
                                    }
                                }
                                else
                                {
                                    // Codes not found among items are recorded as rejected and
                                    // noted in htTest. A blank code adds nothing.
                                    if (ma != "")
                                    {
                                        hienThiGridKhongNhapThanhCong = true;
                                        DataRow drNotAdd = dtCheckStop.NewRow();
                                        drNotAdd["Mã"] = ma;
                                        drNotAdd["Số lượng"] = soLuong;
                                        drNotAdd["Giá nhập"] = gia;
                                        drNotAdd["Chiết khấu"] = chietKhau;
                                        if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                            drNotAdd["Ghi chú"] = ghiChu;
                                        dtCheckStop.Rows.Add(drNotAdd);
                                    }
                                    if (ma != "")
                                        htTest[ma] = null;
                                }
                            }
                            catch (System.Data.SqlClient.SqlException sqlex)
                            {
                                // Database errors are turned into CustomException with a readable
                                // message. Any exception ends the whole loop, and the rows already
                                // added stay in the line table.
                                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlex));
                            }
                            catch (Exception ex)
                            {
                                if (ex is CustomException) throw ex;
                                throw new Exception(ex.Message);
                            }
                        }
                        #endregion
                    }

                    // Totals are refreshed once after the loop rather than per row. The
                    // rejected-row export is offered only when hienThiGridKhongNhapThanhCong was
                    // set.
                    FillTongCong();
                    FrmProgressBar.FinishShowProgress();

                    if (hienThiGridKhongNhapThanhCong)
                        if (MessageBox.Show("Bạn có muốn đưa ra excel những hàng không nhập thành công?", "Thống báo",
                            MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            ExportToExcel.ExportDataToExcel("Danh sách hàng không nhập thành công", dtCheckStop);
                        }
                }
                catch (Exception exxx)
                {
                    FrmExceptionNotifier.ShowAndLog(exxx);
                }
            }
            finally
            {
                // Closes the progress display on every exit path, including the early returns and
                // exceptions. On the normal path it is called a second time here.
                FrmProgressBar.FinishShowProgress();
            }
        }
        #endregion

        /// <summary>
        /// When the typed text in the item column is not a valid item, the item editor opens with
        /// that text. On OK, the new item's ID is put on the focused row, which raises the item
        /// case of DataTable_ColumnChanged.
        /// </summary>
        private void customGridKhoanMuc_ValidateEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                if ((sender as GridView).FocusedColumn.FieldName == "VatTuHangHoa1ID")
                    if (!e.Valid)
                    {
                        string ma = (sender as GridView).GetFocusedDisplayText();
                        FrmEditHangHoa frmEditVatTuHangHoa = new FrmEditHangHoa(ma,ma, Guid.Empty);
                        if (frmEditVatTuHangHoa.ShowDialog() == DialogResult.OK)
                        {
                            VatTuHangHoa vatTuHangHoa = (VatTuHangHoa)frmEditVatTuHangHoa.DoiTuong;
                            int row = (customGridKhoanMuc.DataSource as DataTable).Rows.Count;
                            DataRow r = (sender as GridView).GetFocusedDataRow();
                            r["VatTuHangHoa1ID"] = vatTuHangHoa.ID;
                            // A row still detached, such as one being entered in the grid's
                            // new-item row, is not yet in the table, so it is added to the table
                            // here.
                            if (r.RowState == DataRowState.Detached)
                                (customGridKhoanMuc.DataSource as DataTable).Rows.Add(r);
                        }
                    }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Handles an item code that the grid cannot resolve by offering to create the item. On OK,
        /// the new item is written into the focused cell. On cancel, a Tab moves focus off the
        /// cell.
        /// </summary>
        private void customGridKhoanMuc_InvalidValueException(GridView gridView, string inputText)
        {
            try
            {
                if (gridView.FocusedColumn.FieldName == "VatTuHangHoa1ID" && inputText != "")
                {
                    FrmEditHangHoa frmEditVatTuHangHoa = null;
                    if (Config.KiemTraMaHangTheoNCC == KiemTraMaHangTheoNCC.DuocPhep)
                    {
                        // With supplier checking on, a new item must be tied to a partner. The
                        // CustomException thrown here is caught below and shown to the user.
                        if (cmbDoiTuong.EditValue == null || (Guid)cmbDoiTuong.EditValue == Guid.Empty)
                        {
                            throw new CustomException("Thông tin hàng hóa tạo mới cần gắn với nhà cung cấp. Bạn cần nhập thông tin nhà cung cấp");
                        }
                        // Stores whose name contains the marker pass the typed text as both editor
                        // arguments. Others pass an empty first argument and the text as the
                        // second.
                        if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                            frmEditVatTuHangHoa = new FrmEditHangHoa(inputText, inputText, (Guid)cmbDoiTuong.EditValue);
                        else
                            frmEditVatTuHangHoa = new FrmEditHangHoa("", inputText, (Guid)cmbDoiTuong.EditValue);
                    }
                    else
                    {
                        if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                            frmEditVatTuHangHoa = new FrmEditHangHoa(inputText, inputText, Guid.Empty);
                        else
                            frmEditVatTuHangHoa = new FrmEditHangHoa("", inputText, Guid.Empty);
                    }
                    if (frmEditVatTuHangHoa.ShowDialog() == DialogResult.OK)
                    {
                        VatTuHangHoa vatTuHangHoa = (VatTuHangHoa)frmEditVatTuHangHoa.DoiTuong;
                        // Setting the focused value makes the grid take the new item ID as if it
                        // had been chosen from the list.
                        gridView.SetFocusedValue(vatTuHangHoa.ID);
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
    }
}
