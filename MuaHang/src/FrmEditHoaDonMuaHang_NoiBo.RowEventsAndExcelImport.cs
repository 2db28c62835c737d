/*
 * Keeps the line items of an internal purchase invoice consistent and fills them from an Excel
 * file. DataTable_ColumnChanged does most of this work. When a quantity, price, discount or total
 * column changes, it recomputes the columns derived from that value. Its own writes raise
 * ColumnChanged again, so one edit spreads through the row until the guarded comparisons find
 * nothing left to change. Deleting a row and finishing an import both refresh the document totals
 * through FillTongCong. Excel rows are added to or merged into the stock-receipt lines, and rows
 * that cannot be used are collected in a table from PreparingTable for optional export.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Lists;
using Vouchers;
using GeneralLibs;
using BasicForms;
using CustomSecurity;
using ListForms;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors.Controls;
using CustomControls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using ReportTemplates;
using QuanLyKho;

namespace MuaHang
{
    public partial class FrmEditHoaDonMuaHang_NoiBo : FrmEditChungTu
    {
        #region control event
        /// <summary>
        /// Branches on the column's Caption, not its ColumnName, so the captions of the line table
        /// must match these field names. From the formulas below: Value1 is the quantity, Value12
        /// the item's GiaBia and Value8 a percentage off it, Value6 the unit price including tax
        /// and Value4 the unit price before tax. Value13, Value5, Value7 and Value3 are the line
        /// totals of Value12, Value4, Value6 and Value2.
        /// </summary>
        void DataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
			try
			{
				DataRow row = e.Row;
				
				switch (e.Column.Caption)
				{
					#region case HangHoa1ID
					case "VatTuHangHoa1ID":
						if (row["VatTuHangHoa1ID"] is Guid)
						{
                            // Records each line's KhoanMucChungTuID once in
                            // _ListKhoanMucVTHHIDChanged when its item changes. Lines with no ID
                            // or with Guid.Empty are not recorded.
                            if (row["KhoanMucChungTuID"] is Guid && (Guid)row["KhoanMucChungTuID"] != Guid.Empty && !_ListKhoanMucVTHHIDChanged.Contains((Guid)row["KhoanMucChungTuID"]))
                            {
                                _ListKhoanMucVTHHIDChanged.Add((Guid)row["KhoanMucChungTuID"]);
                            }
                            // If the document type remembers prices and CheckNeedInfoForNhoGia
                            // fails, no prices are filled. The row is kept in _RowNeedDelete and a
                            // Down key is sent to move off it.
                            if (!CheckNeedInfoForNhoGia() && DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat)
                            {
                                FrmWarning.Show("Thông báo", "Cần nhập thông tin khách hàng trước khi nhập hàng để có thể lưu được nhớ giá");
                                _RowNeedDelete = e.Row;
                                SendKeys.Send("{DOWN}");
                                return;
                            }
                            // Writing Value12 re-enters this handler in the Value12 case. That
                            // case recomputes Value6 from Value12 and Value8 when both are set,
                            // and also recomputes the list total Value13.
                            VatTuHangHoa hh = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
                            row["Value12"] = hh.GiaBia;
                            Decimal ChietKhauVaoHD = 0, ChietKhauTheoThoaThuan = 0;
                            // A line with no quantity starts at 1, so each total computed from
                            // Value1 has a factor.
                            if (!(row["Value1"] is Decimal)) row["Value1"] = 1;
                            // GetChietKhauMua fills both discounts by reference. A discount it
                            // does not set stays 0.
                            GetChietKhauMua(hh, ref ChietKhauVaoHD, ref ChietKhauTheoThoaThuan);

                            // While the document is being created or edited, the discount comes
                            // from GetChietKhauMua. In any other state, Value12 and Value8 are
                            // copied from the saved line for this item whose ChungTuLienQuanID is
                            // the current document.
                            if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                            {
                                row["Value8"] = ChietKhauVaoHD;
                            }
                            else
                            {
                                string filter = String.Format("{0} = '{1}' AND {2} = '{3}'", KhoanMucChungTu._.VatTuHangHoa1ID, hh.ID, KhoanMucChungTu._.ChungTuLienQuanID, _ChungTu.ChungTuID);
                                KhoanMucChungTu chietkhautheothoathuan = DanhMucKhoanMucChungTu.Filter(filter);
                                row["Value12"] = chietkhautheothoathuan.Value12;
                                row["Value8"] = chietkhautheothoathuan.Value8;
                            }
                            // ChietKhauTheoThoaThuan becomes the unit price Value6 only when
                            // prices are configured per customer.
                            if (Config.CachTinhGiaMuaBanBuon == CachTinhGiaMuaBanBuon.GiaTheoKhachHang)
                                row["Value6"] = ChietKhauTheoThoaThuan;

                        }
						break;
					#endregion
					#region case SoLuong
					// Applies only to an existing document. If the new quantity would make stock
					// negative in the purchase and sales history, and negative stock is not
					// allowed, the quantity is restored as Value3 / Value2. For example, Value3 =
					// 500 and Value2 = 50 put it back to 10. No totals are recomputed in this
					// branch.
					case "Value1":
                        if (_EditState != EditState.CreatingNew && row["Value1"] is Decimal && row["VatTuHangHoa1ID"] is Guid && TonKho.CheckCoXuatAmTrongLichSuMuaBan(dateNgay.DateTime, (Guid)row["VatTuHangHoa1ID"], (Decimal)row["Value1"]) && !(Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.DuocPhep))
                        {
                            if (row["Value2"] is Decimal && row["Value3"] is Decimal && (Decimal)row["Value1"] != (Decimal)row["Value3"] / (Decimal)row["Value2"])
                            {
                                FrmWarning.Show("Cảnh báo", "Số lượng vừa nhập vào sẽ gây xuất hàng âm cho một số hóa đơn khác.");
                                row["Value1"] = (Decimal)row["Value3"] / (Decimal)row["Value2"];
                            }
                        }
                        else
                        {
                            // Otherwise each unit price that is set is multiplied into its total.
                            // With Value1 = 3 and Value6 = 20, Value7 becomes 60. That write
                            // re-enters the Value7 case, which refreshes the document totals.
                            if (row["Value1"] is Decimal)
                            {
                                if (row["Value12"] is Decimal) row["Value13"] = (Decimal)row["Value1"] * (Decimal)row["Value12"];
                                if (row["Value2"] is Decimal) row["Value3"] = (Decimal)row["Value1"] * (Decimal)row["Value2"];
                                if (row["Value4"] is Decimal) row["Value5"] = (Decimal)row["Value1"] * (Decimal)row["Value4"];
                                if (row["Value6"] is Decimal) row["Value7"] = (Decimal)row["Value1"] * (Decimal)row["Value6"];
                            }
                        }
						break;
					#endregion
					#region case SoLuongQuyDoi
					case "Value2":

                        // Only a positive Value2 updates Value3. A DBNull Value2 fails the cast,
                        // and the outer catch ends the handler.
                        if (row["Value1"] is Decimal && (Decimal)row["Value2"] > 0)
                        {
                            if (!(row["Value3"] is Decimal) || (Decimal)row["Value3"] != (Decimal)row["Value1"] * (Decimal)row["Value2"])
                                row["Value3"] = (Decimal)row["Value1"] * (Decimal)row["Value2"];
                        }
						break;
					#endregion
					#region case ThanhTienQuyDoi
					case "Value3":
                        // Derives Value2 back as Value3 / Value1 when the quantity is positive:
                        // Value3 = 300 with Value1 = 4 gives 75. The comparison keeps the Value2
                        // case from writing Value3 again.
                        if (row["Value1"] is Decimal && (Decimal)row["Value1"] > 0)
                        {
                            if (!(row["Value2"] is Decimal) || (Decimal)row["Value2"] != (Decimal)row["Value3"] / (Decimal)row["Value1"])
                                row["Value2"] = (Decimal)row["Value3"] / (Decimal)row["Value1"];
                        }
						break;
                    #endregion
                    #region case DonGiaNhap
                    case "Value4":
                        // Checks for null before the Guid cast, so with no tax rate selected the
                        // tax-inclusive price is left as it is and the rest of this case still runs.
                        if(cmbThueSuat.EditValue != null && (Guid)cmbThueSuat.EditValue != Guid.Empty)
                        {
                            Guid ThueSuatID = (Guid)cmbThueSuat.EditValue;
                            // Adds tax. With a rate of 0.1, Value4 = 100 gives Value6 = 110. That
                            // write re-enters the Value6 case, whose reverse division finds Value4
                            // unchanged and leaves it.
                            if(!(row["Value6"] is Decimal) || (Decimal)row["Value6"] != (Decimal)row["Value4"] * (1 + DanhMucThueSuat.Instance.GetByID(ThueSuatID).MucThueSuat))
                            {
                                Decimal DonGiaCoThue = (Decimal)row["Value4"] * (1 + DanhMucThueSuat.Instance.GetByID(ThueSuatID).MucThueSuat);
                                row["Value6"] = (Decimal)row["Value4"] * (1 + DanhMucThueSuat.Instance.GetByID(ThueSuatID).MucThueSuat);
                            }
                        }
                        // Value5 is written without a comparison. The Value5 case then finds
                        // Value4 equal to Value5 / Value1 and stops.
                        if(row["Value1"] is Decimal && row["Value4"] is Decimal)
                        {
                            row["Value5"] = (Decimal)row["Value1"] * (Decimal)row["Value4"];                           
                        }
                        // Value2 always mirrors Value4. The write re-enters the Value2 case, so
                        // Value3 becomes Value1 × Value4.
                        row["Value2"] = (Decimal)row["Value4"];
                        break;
                    #endregion
                    #region case ThanhTienNhapKho
                    case "Value5":
                        if (row["Value1"] is Decimal && row["Value4"] is Decimal)
                        {
                            Decimal SoLuong = CommonLib.ConvertToDecimal(row["Value1"]);
                            // A zero quantity is skipped to avoid division by zero. Otherwise
                            // Value5 = 250 and Value1 = 5 give Value4 = 50.
                            if (SoLuong != 0)
                            {
                                if ((Decimal)row["Value4"] != (Decimal)row["Value5"] / (Decimal)row["Value1"])
                                    row["Value4"] = (Decimal)row["Value5"] / (Decimal)row["Value1"];
                            }
                        }
                        break;
                    #endregion
                    #region case TienThue
                    case "Value6":
                        // Like the Value4 case, this one checks for null before the Guid cast.
                        if (cmbThueSuat.EditValue != null && (Guid)cmbThueSuat.EditValue != Guid.Empty)
                        {
                            Guid ThueSuatID = (Guid)cmbThueSuat.EditValue;
                            // Removes tax. Value6 = 110 at a rate of 0.1 gives Value4 = 100.
                            if (!(row["Value4"] is Decimal) || (Decimal)row["Value4"] != (Decimal)row["Value6"] / (1 + DanhMucThueSuat.Instance.GetByID(ThueSuatID).MucThueSuat))
                            {
                                row["Value4"] = (Decimal)row["Value6"] / (1 + DanhMucThueSuat.Instance.GetByID(ThueSuatID).MucThueSuat);
                            }
                        }
                        if (row["Value1"] is Decimal && row["Value6"] is Decimal)
                        {
                            // Reads through ConvertToDecimal, so a DBNull total compares as 0 and
                            // is then filled.
                            Decimal ThanhTien = CommonLib.ConvertToDecimal(row["Value7"]);
                            Decimal DonGia = CommonLib.ConvertToDecimal(row["Value6"]);
                            Decimal SoLuong = CommonLib.ConvertToDecimal(row["Value1"]);
                            if(ThanhTien != DonGia * SoLuong)
                            row["Value7"] = (Decimal)row["Value1"] * (Decimal)row["Value6"];
                        }
                        // Derives the discount from Value12. Value12 = 200 and Value6 = 150 give
                        // Value8 = 100 − 75 = 25. A zero Value12 skips this step, which avoids
                        // division by zero.
                        Decimal Value12 = CommonLib.ConvertToDecimal(row["Value12"]);
                        if (Value12 != 0)
                        {
                            if (!(row["Value12"] is Decimal) || !(row["Value6"] is Decimal) ||(Decimal)row["Value8"] != 100 - ((Decimal)row["Value6"] * 100 / (Decimal)row["Value12"]))
                            {
                                row["Value8"] = 100 - ((Decimal)row["Value6"] * 100 / (Decimal)row["Value12"]);
                            }
                        }
                        break;
                    #endregion
                    #region case ThanhTienNPP
                    case "Value7":
                        if (row["Value1"] is Decimal && row["Value7"] is Decimal)
                        {
                            Decimal SoLuong = CommonLib.ConvertToDecimal(row["Value1"]);
                            // For a nonzero quantity, Value6 = Value7 / Value1. Value7 = 60 with
                            // Value1 = 3 gives 20.
                            if (SoLuong != 0)
                            {
                                if ((Decimal)row["Value6"] != (Decimal)row["Value7"] / (Decimal)row["Value1"])
                                    row["Value6"] = (Decimal)row["Value7"] / (Decimal)row["Value1"];
                            }
                        }
                        // Every change to Value7 refreshes the document totals. This includes
                        // changes that come from the quantity or price cases. If the document type
                        // has AutoSave, the document is also saved.
                        FillTongCong();
                        if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).AutoSave)
                            SaveAutomatically();
                        break;
                    #endregion
                    #region case ChietKhauTheoHoaDonTheoThoaThuan
                    case "Value8":
                        // The unit price becomes Value12 × (100 − Value8) / 100, so Value12 = 200
                        // and Value8 = 25 give 150. The Value6 case then derives Value8 = 25 again
                        // and stops.
                        if ((row["Value12"] != DBNull.Value && row["Value8"] != DBNull.Value) || (Decimal)row["Value6"] != (Decimal)row["Value12"] * (100 - (Decimal)row["Value8"]) / 100)
                        {
                            row["Value6"] = (Decimal)row["Value12"] * (100 - (Decimal)row["Value8"]) / 100;
                        }
                        break;
                    #endregion
                    #region case ChietKhauTheoThoaThuan
                    case "Value12":
                        // Uses the same formula as the Value8 case, so a new Value12 keeps the
                        // discount percentage and moves the unit price.
                        if (row["Value12"] != DBNull.Value && row["Value8"] != DBNull.Value )
                        {
                            row["Value6"] = (Decimal)row["Value12"] * (100 - (Decimal)row["Value8"]) / 100;
                        }
                        // Keeps the list total Value13 equal to quantity × Value12 when both are
                        // set.
                        if (row["Value12"] != DBNull.Value && row["Value1"] != DBNull.Value && (Decimal)row["Value13"] != (Decimal)row["Value1"] * (Decimal)row["Value12"])
                        {
                            e.Row["Value13"] = (Decimal)e.Row["Value1"] * (Decimal)e.Row["Value12"];
                        }
                        break;
                        #endregion
				}
			}
			catch (Exception ex)
			{
				// Any exception ends the handler without a message, including a cast of a DBNull
				// cell. Writes already made stay in the row.
				return;
			}
        }
        /// <summary>
        /// Recomputes the document totals after a line is removed. Unlike the ColumnChanged
        /// handler, errors here are shown and logged.
        /// </summary>
        void DataTable_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            try
            {
                FillTongCong();
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion

        #region Embeded Functions
        /// <summary>
        /// Layout of the failed-rows export. It mirrors the import columns, and the note column
        /// appears only for stores whose name contains VALRAREL.
        /// </summary>
        DataTable PreparingTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Mã", typeof(string));
            dt.Columns.Add("Số lượng", typeof(decimal));
            dt.Columns.Add("Giá nhập", typeof(decimal));
            dt.Columns.Add("Chiết khấu", typeof(int));
            // Rows written in btnReadFromExcelFile_Click fill "Ghi chú" only under this same
            // store-name test, so the two tests must change together.
            if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                dt.Columns.Add("Ghi chú", typeof(string));
            return dt;
        }
        #endregion

        #region control event
        /// <summary>
        /// Imports lines from an Excel file into _PhieuNhapKho's line table. Existing items are
        /// merged according to one choice asked once per import. Rows that cannot be used can be
        /// exported afterwards.
        /// </summary>
        private void btnReadFromExcelFile_Click(object sender, EventArgs e)
        {
            // A Guid must be selected in cmbDoiTuong first. It is also compared with each item's
            // DoiTuongNghiepVu further down.
            object DoiTuongID = cmbDoiTuong.EditValue;
            if (!(DoiTuongID is Guid) || (Guid)DoiTuongID == Guid.Empty)
            {
                FrmWarning.Show("Thông báo", "Cần nhập thông tin khách hàng trước khi nhập hàng để có thể lưu được nhớ giá");
                return;
            }
            
            bool HasErrorRecords = false;
            // Built before the loop so that failed rows from every iteration collect in one table.
            DataTable HasErrorDataTable = PreparingTable();
            try
            {
                DataTable dt = ImportFromExcel.ImportExcelToDataTable();
                if (dt == null || dt.Rows.Count <= 0)
                {
                    MessageBox.Show("Không có dữ liệu nào trong file excel");
                    return;
                }
                // neu dt khac null hoac so dong > 0 và số cột > 3
                if (dt.Columns.Count >= 4)
                {
                    FrmProgressBar.StartShowProgress();
                    Hashtable hs = new Hashtable();
                    // After the first duplicate is answered, exactly one of these flags is 1. That
                    // choice then applies to every later duplicate in this import, and the
                    // question is not asked again.
                    int ChoPhepCongDon = 0, ChoPhepGiaiDon = 0, BoQua = 0;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        try
                        {
                            string MaHangHoa = "";
                            Decimal Value1 = 0, Value6 = 0, Value8 = 0;
                            string GhiChu = "";
                            VatTuHangHoa hangHoa = null;
                            // Column 0 is skipped. Columns 1 to 5 are read in order as code,
                            // quantity, unit price Value6, discount Value8 and note. Each read has
                            // its own catch, so a missing column or unparsable number leaves that
                            // field at "" or 0 and the row continues.
                            int j = 1;
                            try
                            {
                                MaHangHoa = dt.Rows[i][j++].ToString().Trim();
                            }
                            catch (Exception ex)
                            {
                                ;
                            }
                            try
                            {
                                Value1 = Convert.ToDecimal(dt.Rows[i][j++].ToString().Trim());
                            }
                            catch (Exception ex)
                            {
                                ;
                            }
                            try
                            {
                                Value6 = decimal.Parse(dt.Rows[i][j++].ToString().Trim());
                            }
                            catch (Exception ex)
                            {
                                ;
                            }
                            try
                            {
                                Value8 = decimal.Parse(dt.Rows[i][j++].ToString().Trim());
                            }
                            catch (Exception ex)
                            {
                                ;
                            }
                            try
                            {
                                GhiChu = dt.Rows[i][j++].ToString().Trim();
                            }
                            catch (Exception ex)
                            {
                                ;
                            }

                            // A row with no code but a nonzero quantity and price is reported and
                            // skipped. A row with no code and a zero quantity or price falls
                            // through and is dropped silently, so blank rows pass without a
                            // message.
                            if (MaHangHoa == "" && Value1 != 0 && Value6 != 0)
                            {
                                // The row number shown is i - 2, so i = 4 is reported as row 2.
                                MessageBox.Show(String.Format("Mã hàng ở dòng số {0} không hợp lệ", i - 2));
                                continue;
                            }

                            hangHoa = DanhMucVatTuHangHoa.Instance.GetByProperty(VatTuHangHoa._.Ma, MaHangHoa);
                            if (MaHangHoa != "" && hangHoa != null)
                            {
                                try
                                {
                                    // When items are tied to suppliers, an item belonging to a
                                    // different supplier is added to the failed rows and not
                                    // imported. An exception inside this check is swallowed, and
                                    // the item is then imported.
                                    if (Config.KiemTraMaHangTheoNCC == KiemTraMaHangTheoNCC.DuocPhep && hangHoa.DoiTuongNghiepVu != null && hangHoa.DoiTuongNghiepVu.ID != (Guid)DoiTuongID)
                                    {
                                        MessageBox.Show(String.Format("Hàng '{0}' đã nhập của nhà '{1}'.\nHàng này sẽ không nhập được vào hóa đơn", hangHoa.Ten, hangHoa.DoiTuongNghiepVu.Ten));
                                        DataRow row = HasErrorDataTable.NewRow();
                                        if (MaHangHoa != "")
                                        {
                                            row["Mã"] = MaHangHoa;
                                            row["Số lượng"] = Value1;
                                            row["Giá nhập"] = Value6;
                                            row["Chiết khấu"] = Value8;
                                            if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                                row["Ghi chú"] = GhiChu;
                                            HasErrorDataTable.Rows.Add(row);
                                        }
                                        continue;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    ;
                                }
                                // Lines are matched by item ID. An item already on the invoice, or
                                // a code repeated in the file, goes to the duplicate handling
                                // below.
                                DataRow[] foundByProducctIDRows = _PhieuNhapKho.DanhSachKhoanMuc.DataTable.Select(String.Format("{0} = '{1}'", KhoanMucChungTu._.VatTuHangHoa1ID, hangHoa.ID));
                                if (foundByProducctIDRows.Length == 0)
                                {
                                    DataRow row = _PhieuNhapKho.DanhSachKhoanMuc.DataTable.NewRow();
                                    row["VatTuHangHoa1ID"] = hangHoa.ID;
                                    row["Value12"] = hangHoa.GiaBia;
                                    row["Value1"] = Value1;
                                    // A discount alone sets Value8, and a price alone sets Value6.
                                    // In every other case, including both zero, both are written,
                                    // Value8 first.
                                    if (Value8 != 0 && Value6 == 0)
                                        row["Value8"] = Value8;
                                    else if (Value8 == 0 && Value6 != 0)
                                        row["Value6"] = Value6;
                                    else
                                    {
                                        row["Value8"] = Value8;
                                        row["Value6"] = Value6;
                                    }
                                    if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                        row["Text1"] = GhiChu;
                                    _PhieuNhapKho.DanhSachKhoanMuc.DataTable.Rows.Add(row);
                                }
                                else
                                {
                                    // prompt để hỏi có muốn ghi đè không. Nếu không thì bỏ dòng.
                                    MessageBoxManager.Abort = "Ghi đè";
                                    // Relabels Abort, Retry and Ignore so the standard
                                    // three-button box can offer the three choices.
                                    MessageBoxManager.Retry = "Cộng dồn";
                                    MessageBoxManager.Ignore = "Bỏ qua";
                                    MessageBoxManager.Register();

                                    if (ChoPhepCongDon == 0 && ChoPhepGiaiDon == 0 && BoQua == 0)
                                    {
                                        switch (MessageBox.Show(String.Format("File chứa hàng '{0}' đã có trong hóa đơn.\nBạn có muốn ghi đè dữ liệu từ excel vào không?", hangHoa.Ma), "Tùy chọn", MessageBoxButtons.AbortRetryIgnore))
                                        {
                                            // Abort sets ChoPhepCongDon, whose branch replaces the
                                            // line's quantity. Retry sets ChoPhepGiaiDon, whose
                                            // branch adds to it. Ignore, or any other result, sets
                                            // BoQua, which skips the row.
                                            case DialogResult.Abort:
                                                ChoPhepCongDon = 1;
                                                ChoPhepGiaiDon = 0;
                                                BoQua = 0;
                                                break;
                                            case DialogResult.Retry:
                                                ChoPhepCongDon = 0;
                                                ChoPhepGiaiDon = 1;
                                                BoQua = 0;
                                                break;
                                            default:
                                                ChoPhepCongDon = 0;
                                                ChoPhepGiaiDon = 0;
                                                BoQua = 1;
                                                break;
                                        }
                                    }
                                    if (ChoPhepCongDon != 0)
                                    {
                                        // Replaces the quantity with the file's value. The prices
                                        // follow the same Value8/Value6 rule as a new line.
                                        foundByProducctIDRows[0]["VatTuHangHoa1ID"] = hangHoa.ID;
                                        foundByProducctIDRows[0]["Value12"] = hangHoa.GiaBia;
                                        foundByProducctIDRows[0]["Value1"] = Value1;
                                        if (Value8 != 0 && Value6 == 0)
                                            foundByProducctIDRows[0]["Value8"] = Value8;
                                        else if (Value8 == 0 && Value6 != 0)
                                            foundByProducctIDRows[0]["Value6"] = Value6;
                                        else
                                        {
                                            foundByProducctIDRows[0]["Value8"] = Value8;
                                            foundByProducctIDRows[0]["Value6"] = Value6;
                                        }

                                        if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                            foundByProducctIDRows[0]["Text1"] = GhiChu;
                                    }
                                    else if (ChoPhepGiaiDon != 0)
                                    {
                                        // Adds the file's quantity to the existing one: 5 on the
                                        // invoice plus 3 in the file gives 8. A quantity that is
                                        // not a decimal is replaced instead.
                                        foundByProducctIDRows[0]["VatTuHangHoa1ID"] = hangHoa.ID;
                                        foundByProducctIDRows[0]["Value12"] = hangHoa.GiaBia;
                                        if (foundByProducctIDRows[0]["Value1"] is decimal)
                                            foundByProducctIDRows[0]["Value1"] = (Decimal)foundByProducctIDRows[0]["Value1"] + Value1;
                                        else
                                            foundByProducctIDRows[0]["Value1"] = Value1;
                                        if (Value8 != 0 && Value6 == 0)
                                            foundByProducctIDRows[0]["Value8"] = Value8;
                                        else if (Value8 == 0 && Value6 != 0)
                                            foundByProducctIDRows[0]["Value6"] = Value6;
                                        else
                                        {
                                            foundByProducctIDRows[0]["Value8"] = Value8;
                                            foundByProducctIDRows[0]["Value6"] = Value6;
                                        }

                                        if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                            foundByProducctIDRows[0]["Text1"] = GhiChu;
                                    }
                                    else
                                    {
                                        HasErrorRecords = true;
                                        DataRow row = HasErrorDataTable.NewRow();
                                        if (MaHangHoa != "")
                                        {
                                            row["Mã"] = MaHangHoa;
                                            row["Số lượng"] = Value1;
                                            row["Giá nhập"] = Value6;
                                            row["Chiết khấu"] = Value8;
                                            if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                                row["Ghi chú"] = GhiChu;
                                            HasErrorDataTable.Rows.Add(row);
                                        }
                                        // The skip choice records this row as failed and then
                                        // moves on to the next row.
                                        continue;
                                    }
                                }
                            }
                            else
                            {
                                // An unknown code is recorded as failed. An empty code reaches
                                // here only when the quantity or price is zero, and it is dropped
                                // without a record.
                                if (MaHangHoa != "")
                                {
                                    HasErrorRecords = true;
                                    DataRow row = HasErrorDataTable.NewRow();
                                    row["Mã"] = MaHangHoa;
                                    row["Số lượng"] = Value1;
                                    row["Giá nhập"] = Value6;
                                    row["Chiết khấu"] = Value8;
                                    if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                        row["Ghi chú"] = GhiChu;
                                    HasErrorDataTable.Rows.Add(row);
                                }
                                //neu mã hàng không rỗng thì add vào tập hs
                                if (MaHangHoa != "")
                                    hs[MaHangHoa] = null;
                            }
                        }
                        catch (System.Data.SqlClient.SqlException ex)
                        {
                            // A database error stops the whole import as a CustomException, and
                            // other errors are rethrown. In both cases the outer catch shows them,
                            // and lines already added remain on the invoice.
                            throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                        }
                        catch (Exception ex)
                        {
                            // nếu là exception
                            if (ex is CustomException) throw ex;
                            else
                                throw new Exception(ex.Message);
                        }
                    }
                }
                // Totals are recomputed once after all rows, not once per row.
                FillTongCong();
                FrmProgressBar.FinishShowProgress();
                // Export is offered only when HasErrorRecords was set.
                if (HasErrorRecords && MessageBox.Show("Bạn có muốn đưa ra excel những hàng không nhập thành công?", "Thống báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    ExportToExcel.ExportDataToExcel("Danh sách hàng không nhập thành công", HasErrorDataTable);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // Closes the progress display even when the import stops on an error.
                FrmProgressBar.FinishShowProgress();
            }
        }

        #endregion

        /// <summary>
        /// When the text typed in the item column is rejected, opens the item editor with that
        /// text. On OK, the new item is put on the focused row.
        /// </summary>
        private void customGridKhoanMuc_ValidateEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                if ((sender as GridView).FocusedColumn.FieldName == "VatTuHangHoa1ID" && e.Valid == false)
                {
                    string s = (sender as GridView).GetFocusedDisplayText();
                    FrmEditHangHoa frm = new FrmEditHangHoa(s, s, Guid.Empty);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        VatTuHangHoa hh = (VatTuHangHoa)frm.DoiTuong;
                        int i = (customGridKhoanMuc.DataSource as DataTable).Rows.Count;
                        DataRow dr = (sender as GridView).GetFocusedDataRow();
                        dr["VatTuHangHoa1ID"] = hh.ID;
                        // A row still being entered in the grid is detached. It is added to the
                        // grid's DataTable here so the chosen item is kept.
                        if (dr.RowState == DataRowState.Detached)
                            (customGridKhoanMuc.DataSource as DataTable).Rows.Add(dr);
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Opens the item editor for typed text that matched no item. Cancelling the editor sends
        /// Tab to move focus on.
        /// </summary>
        private void customGridKhoanMuc_InvalidValueException(DevExpress.XtraGrid.Views.Grid.GridView gridView, string inputText)
        {
            try
            {
                // When items are tied to suppliers, a new item needs a supplier. Stores whose name
                // contains VALRAREL prefill the code with the typed text as well as the name.
                if ((gridView as GridView).FocusedColumn.FieldName == "VatTuHangHoa1ID" && inputText != "")
                {
                    FrmEditHangHoa frm = null;
                    if (Config.KiemTraMaHangTheoNCC == KiemTraMaHangTheoNCC.DuocPhep)
                    {
                        // With no supplier selected, the CustomException is shown by the catch
                        // below and no editor opens.
                        if (cmbDoiTuong.EditValue == null ||
                                    (Guid)cmbDoiTuong.EditValue == Guid.Empty)
                        {
                            throw new CustomException("Thông tin hàng hóa tạo mới cần gắn với nhà cung cấp. Bạn cần nhập thông tin nhà cung cấp");
                        }
                        if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                            frm = new FrmEditHangHoa(inputText, inputText, (Guid)cmbDoiTuong.EditValue);
                        else
                            frm = new FrmEditHangHoa("", inputText, (Guid)cmbDoiTuong.EditValue);
                    }
                    else
                    {
                        if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                            frm = new FrmEditHangHoa(inputText, inputText, Guid.Empty);
                        else
                            frm = new FrmEditHangHoa("", inputText, Guid.Empty);
                    }
                    // On OK, the focused cell of the item column receives the new item's ID.
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        VatTuHangHoa hh = (VatTuHangHoa)frm.DoiTuong;
                        (gridView as GridView).SetFocusedValue(hh.ID);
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
        /// Finds the item whose code is typed in cmbMaHang among items in use. It then lowers the
        /// quantity by one on that item's first line in the first dependent document.
        /// </summary>
        void TruSoLuongBangPhimTat()
        {
            VatTuHangHoa hh = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
            if (hh != null)
            {
                foreach (KhoanMucChungTu ykm in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                {
                    if (ykm.VatTuHangHoa1ID == hh.ID)
                    {
                        // The quantity never drops below 1, so a line at 1 is left unchanged. The
                        // loop still stops at the first matching line.
                        if (ykm.Value1 > 1)
                        {
                            ykm.Value1--;
                            // Marks the label with "SL-". A label starting "SL+ | " becomes "SL- |
                            // ", and a label without "SL" gets "SL- | " in front.
                            if (lblThongTinTonKho.Text.Contains("SL"))
                                lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL+", "SL-");
                            else if (!lblThongTinTonKho.Text.Contains("SL-"))
                                lblThongTinTonKho.Text = "SL- | " + lblThongTinTonKho.Text;
                        }
                        break;
                    }
                }
            }
        }
    }
}
