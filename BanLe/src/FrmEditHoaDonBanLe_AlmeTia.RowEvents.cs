/*
 * Handles the edit events of a retail invoice form: changes to rows and columns of the detail
 * grid's DataTable, the payment boxes, product-code entry, warehouse and customer selection, and a
 * promotion timer. DataTable_ColumnChanged does most of the work: each column it handles writes
 * derived columns on the same row. Because assigning a row column raises the table's ColumnChanged
 * event again, one edit can cascade from product to discount, cover price, net price and line
 * totals. When a stock check fails, the row is stored in _DetectedHangTonAm and a Down key is
 * sent; on a later row change DataTable_RowChanged removes that row and recomputes totals.
 * timerKhuyenMai_Tick sets _ActiveChuongTrinhKhuyenMai, which decides how the product case prices
 * a line, and the product and quantity cases share the _AllowShowMessageXuatHangAm and _AllowSave
 * flags.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BasicForms;
using Vouchers;
using GeneralLibs;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_AlmeTia : FrmBase
    {
        #region Cac Event

        /// <summary>
        /// Xoa thi tinh lai tong cong
        /// </summary>
        private void DataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            try
            {
                #region xoa dong hang ton am
                // With no warehouse selected, a row that the product case flagged for that reason
                // is removed from the grid's table and the flag is cleared, so each flagged row is
                // removed once. With no flag set, nothing is removed.
                if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
                {
                    if (_DetectedHangTonAm != null)
                    {
                        // The grid source must be a DataTable for the removal to reach its Rows
                        // collection; otherwise only the flag is cleared and the row stays.
                        if (customGridKhoanMuc.DataSource is DataTable)
                            (customGridKhoanMuc.DataSource as DataTable).Rows.Remove(_DetectedHangTonAm);
                        _DetectedHangTonAm = null;
                    }

                }

                // When negative stock is not allowed, a row flagged for having no stock is removed here too.
                // Totals are recomputed after every row change, removals included.
                if (Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                {
                    if (_DetectedHangTonAm != null)
                    {
                        if (customGridKhoanMuc.DataSource is DataTable)
                            (customGridKhoanMuc.DataSource as DataTable).Rows.Remove(_DetectedHangTonAm);
                        _DetectedHangTonAm = null;
                    }
                }
                #endregion

                FillTongCong();

            }
            catch (Exception exc)
            {
                // Errors are shown and logged here rather than passed on, since this handler runs
                // inside a DataTable event.
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        /// <summary>
        /// Dispatches on the changed column's Caption, not its ColumnName, so the captions must
        /// match these strings exactly. Each case recomputes dependent columns of the same row. The
        /// two-way pairs (Value2/Value3 and Value4/Value6) write the other column only when its
        /// value differs, and that equality test is what ends the back-and-forth re-entry.
        /// </summary>
        private void DataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            try
            {
                DataRow row = e.Row;
                switch (e.Column.Caption)
                {

                    case "VatTuHangHoa1ID":
                        #region

                        // Runs only once a product ID is in place; clearing the product to DBNull
                        // changes nothing here.
                        if (row != null && row["VatTuHangHoa1ID"] is Guid)
                        {
                            #region Kiem tra con hang trong kho ko(has been changed)
                            try
                            {
                                // No stock can be checked without a warehouse, so the row is
                                // flagged and a Down key is sent; DataTable_RowChanged then
                                // removes it. Returning here skips all pricing for the row.
                                if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
                                {
                                    FrmWarning.Show("Thông báo", "Chưa chọn kho.");
                                    _DetectedHangTonAm = row;
                                    SendKeys.Send("{DOWN}");
                                    return;
                                }
                            }
                            catch (Exception ex)
                            {
                            }

                            // If the stock lookup throws, the empty catch below drops the error
                            // and pricing of the row continues.
                            try
                            {
                                // Runs only when negative stock is disallowed. TinhToanTon fills
                                // the stock for the chosen warehouse at the invoice date, and a
                                // quantity of zero or less flags the row for removal. The int cast
                                // drops the fraction, so 0.5 on hand counts as 0 and the row is
                                // refused.
                                if (Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                                {
                                    Lists.TonKho tonTaiKhoNay = null;
                                    Lists.TonKho tonToanBo = null;
                                    TinhToanTon((Guid)cmbKho.EditValue, (Guid)row["VatTuHangHoa1ID"], ref tonTaiKhoNay, ref tonToanBo);
                                    if ((int)tonTaiKhoNay.SoLuong <= 0)
                                    {
                                        // Clearing this flag suppresses the message for the next
                                        // shortage that the Value1 case detects; that case sets
                                        // the flag back to true after its check.
                                        _AllowShowMessageXuatHangAm = false;
                                        MessageBox.Show(string.Format("Không đủ thuốc {0} để xuất", Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten));
                                        _DetectedHangTonAm = row;
                                        SendKeys.Send("{DOWN}");
                                        return;
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }


                            #endregion

                            // A new row gets quantity 1, which raises the Value1 case, where the
                            // stock check and cost price run. A row that already has a quantity
                            // only has its cost price recomputed for the new product.
                            if (!(row["Value1"] is decimal))
                                row["Value1"] = 1;
                            else
                                TinhGiaVonLaiTungDong(row);
                            Lists.VatTuHangHoa vatTu = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
                            Lists.DoiTuongNghiepVu doiTuong = null;
                            // doiTuong stays null when no customer is chosen, which leads to the
                            // plain product discount below.
                            if (cmbDoiTuong.EditValue is Guid && (Guid)cmbDoiTuong.EditValue != Guid.Empty)
                            {
                                doiTuong = Lists.DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbDoiTuong.EditValue);
                            }

                            KhuyenMai.DoiTuongKhuyenMai doiTuongKhuyenMai = null;
                            // The customer is looked up in the active promotion only when both
                            // exist; a non-null result means the customer is enrolled, and only an
                            // enrolled customer gets the promotion rules.
                            if (_ActiveChuongTrinhKhuyenMai != null && cmbDoiTuong.EditValue is Guid)
                                doiTuongKhuyenMai = KhuyenMai.DanhMucDoiTuongKhuyenMai.Instance.GetByIDs(_ActiveChuongTrinhKhuyenMai.ID, (Guid)cmbDoiTuong.EditValue);
                            // When the customer is not enrolled, or is enrolled in a promotion of
                            // neither known kind, a customer code containing "VIP" adds
                            // ChietKhauTheVIP to the product's ChietKhauBanLe (5 + 3 gives Value8
                            // = 8). Every other customer gets ChietKhauBanLe alone.
                            if (doiTuongKhuyenMai != null)
                            {
                                // For a time-based promotion, the discount is the promotion's
                                // entry for this product, or 0 when the product has no entry.
                                // ChuongTrinhKhuyenMaiID is written only when an entry is found.
                                if (_ActiveChuongTrinhKhuyenMai != null && _ActiveChuongTrinhKhuyenMai.KieuKhuyenMai == (int)GeneralLibs.KieuKhuyenMai.TheoThoiGian)
                                {
                                    KhuyenMai.ChiTietKhuyenMaiTheoThoiGian ctkm = KhuyenMai.DanhMucChiTietKhuyenMaiTheoThoiGian.Instance.GetByKey(_ActiveChuongTrinhKhuyenMai.ID, vatTu.ID);

                                    if (ctkm != null)
                                    {
                                        row["Value8"] = ctkm.ChietKhauKhuyenMai;
                                        row["ChuongTrinhKhuyenMaiID"] = _ActiveChuongTrinhKhuyenMai.ID;
                                    }
                                    else
                                        row["Value8"] = 0m;
                                }
                                else if (_ActiveChuongTrinhKhuyenMai != null && _ActiveChuongTrinhKhuyenMai.KieuKhuyenMai == (int)GeneralLibs.KieuKhuyenMai.TheoTongTienTichLuy)
                                {
                                    if (cmbDoiTuong.EditValue is Guid)
                                    {
                                        if (doiTuongKhuyenMai != null)
                                        {
                                            decimal ChietKhau = 0;
                                            decimal tongTichLuyCua1KH = 0;
                                            // For an accumulated-total promotion, the customer's
                                            // total over the promotion's counting period selects
                                            // the first tier with TongTienTu <= total <
                                            // TongTienDen. Example: tiers 0–1,000,000 at 5 and
                                            // 1,000,000–5,000,000 at 10; a total of 1,000,000
                                            // fails the first tier's upper bound and gets 10. With
                                            // no matching tier the discount stays 0.
                                            tongTichLuyCua1KH = KhuyenMai.DanhMucChiTietKhuyenMaiTheoTongTienTichLuy.Instance.CalculateTongTienTichLuyTheoKhachHang((Guid)cmbDoiTuong.EditValue, _ActiveChuongTrinhKhuyenMai.NgayBatDauTinhTongTien, _ActiveChuongTrinhKhuyenMai.NgayKetThucTinhTongTien);
                                            foreach (KhuyenMai.ChiTietKhuyenMaiTheoTongTienTichLuy ctkm in KhuyenMai.DanhMucChiTietKhuyenMaiTheoTongTienTichLuy.Filter(string.Format("ChuongTrinhKhuyenMaiID = '{0}'", _ActiveChuongTrinhKhuyenMai.ID)))
                                            {
                                                if (ctkm.TongTienTu <= tongTichLuyCua1KH && tongTichLuyCua1KH < ctkm.TongTienDen)
                                                {
                                                    if (ctkm != null)
                                                        ChietKhau = ctkm.ChietKhauKhuyenMai;
                                                    break;
                                                }
                                            }
                                            // A discount left at 0 because no tier matched also
                                            // passes this test, so the row is tagged with the
                                            // promotion ID even then.
                                            if (ChietKhau >= 0)
                                            {
                                                row["Value8"] = ChietKhau;
                                                row["ChuongTrinhKhuyenMaiID"] = _ActiveChuongTrinhKhuyenMai.ID;
                                            }
                                            else
                                                row["Value8"] = 0m;
                                        }
                                        else
                                            row["Value8"] = 0m;
                                    }
                                }
                                else if (doiTuong != null && doiTuong.Ma.Contains("VIP"))
                                    row["Value8"] = vatTu.ChietKhauBanLe + (decimal)doiTuong.ChietKhauTheVIP;
                                else
                                {
                                    row["Value8"] = vatTu.ChietKhauBanLe;
                                }
                            }
                            else if (doiTuong != null && doiTuong.Ma.Contains("VIP"))
                                row["Value8"] = vatTu.ChietKhauBanLe + (decimal)doiTuong.ChietKhauTheVIP;
                            else
                            {
                                row["Value8"] = vatTu.ChietKhauBanLe;
                            }



                            // Value12 is set before Value2, and its handler derives Value6 from
                            // the discount Value8 set above. Value2 gets the cover price here only
                            // when no cost price was computed for it above.
                            row["Value12"] = vatTu.GiaBia;
                            if (!(row["Value2"] is decimal))
                                row["Value2"] =  vatTu.GiaBia;
                            // Value9 takes the product's ChietKhauChoBacSi; no case in this
                            // handler reads or derives it.
                            row["Value9"] = vatTu.ChietKhauChoBacSi;


                        }
                        break;
                        #endregion
                    case "Value1":
                        #region
                        // Only a numeric quantity is checked. Clearing the quantity to DBNull
                        // skips the stock check and leaves the line amounts as they were.
                        if (row["Value1"] is decimal)
                        {

                            // Stock for the chosen warehouse is taken one second before the
                            // invoice date-time, whereas TinhToanTon uses the invoice time itself.
                            // The casts of cmbKho.EditValue and VatTuHangHoa1ID throw when either
                            // is missing, and the outer catch reports that.
                            Lists.TonKho tonTaiKhoNay = Lists.TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(dateNgay.DateTime.AddSeconds(-1), (Guid)cmbKho.EditValue, (Guid)row["VatTuHangHoa1ID"]);
                            // The quantity is refused only when it exceeds stock and negative
                            // stock is disallowed; for example, 5 on hand with 6 entered.
                            if (tonTaiKhoNay.SoLuong < (decimal)row["Value1"]
                                && Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                            {
                                if (_AllowShowMessageXuatHangAm)
                                {
                                    MessageBox.Show(string.Format("Không đủ thuốc {0} để xuất", Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten));
                                }
                                _AllowShowMessageXuatHangAm = true;
                                // _AllowSave stays false until a quantity passes this check; the
                                // accepting branch below sets it back to true.
                                _AllowSave = false;
                                // Value13 is kept equal to Value1 × Value12, so Value13 / Value12
                                // is the last accepted quantity (2,000,000 / 100,000 = 20), and
                                // the quantity is rolled back to it. If the refused value already
                                // equals that, or either column is missing, the quantity is
                                // cleared instead. The rollback re-enters this case; if stock
                                // still falls short, the second pass finds the values equal and
                                // clears the quantity, which ends the loop.
                                if (row["Value12"] is decimal && row["Value13"] is decimal && (decimal)row["Value1"] != (decimal)row["Value13"] / (decimal)row["Value12"])
                                {
                                    row["Value1"] = (decimal)row["Value13"] / (decimal)row["Value12"];
                                }
                                else
                                {
                                    row["Value1"] = DBNull.Value;
                                }
                            }
                            else
                            {
                                // For an accepted quantity, the cost price is recomputed and each
                                // line amount is rebuilt as quantity times its unit column: Value3
                                // from Value2, Value5 from Value4, Value7 from Value6 and Value13
                                // from Value12. Example: 3 × 25,000 gives 75,000.
                                _AllowSave = true;
                                TinhGiaVonLaiTungDong(row);
                                if (row["Value2"] is decimal)
                                    row["Value3"] = (decimal)row["Value1"] * (decimal)row["Value2"];
                                if (row["Value4"] is decimal)
                                    row["Value5"] = (decimal)row["Value1"] * (decimal)row["Value4"];
                                if (row["Value6"] is decimal)
                                    row["Value7"] = (decimal)row["Value1"] * (decimal)row["Value6"];
                                if (row["Value12"] is decimal)
                                    row["Value13"] = (decimal)row["Value1"] * (decimal)row["Value12"];
                            }

                        }
                        break;
                        #endregion
                    case "Value2":
                        #region
                        // A unit price of zero or less leaves Value3 untouched. The equality test
                        // stops the Value3 case from writing Value2 back in a loop.
                        if (row["Value1"] is decimal && (decimal)row["Value2"] > 0)
                        {
                            if (!(row["Value3"] is decimal) || (decimal)row["Value3"] != (decimal)row["Value1"] * (decimal)row["Value2"])
                                row["Value3"] = (decimal)row["Value1"] * (decimal)row["Value2"];
                        }
                        break;
                        #endregion
                    case "Value3":
                        #region
                        // Value2 is back-calculated as Value3 / Value1 only for a positive
                        // quantity, which also avoids division by zero; for example, 90,000 / 3 =
                        // 30,000.
                        if (row["Value1"] is decimal && (decimal)row["Value1"] > 0)
                        {
                            if (!(row["Value2"] is decimal) || (decimal)row["Value2"] != (decimal)row["Value3"] / (decimal)row["Value1"])
                                row["Value2"] = (decimal)row["Value3"] / (decimal)row["Value1"];
                        }
                        break;
                        #endregion
                    case "Value4":
                        #region
                        // Value6 is grossed up from Value4 by the selected tax rate as Value4 / (1
                        // − MucThueSuat); with a rate of 0.1, 90,000 gives 100,000. The Value6
                        // case then derives 100,000 − 100,000 × 0.1 = 90,000, which matches
                        // Value4, so the exchange stops.
                        if ((Guid)cmbThueSuat.EditValue != Guid.Empty)
                        {
                            Guid thueSuatID = (Guid)cmbThueSuat.EditValue;


                            if (!(row["Value6"] is decimal) || (decimal)row["Value6"] != (decimal)row["Value4"] / ((decimal)1 - (Lists.DanhMucThueSuat.Instance.GetByID(thueSuatID).MucThueSuat)))
                            {
                                row["Value6"] = (decimal)row["Value4"] / ((decimal)1 - (Lists.DanhMucThueSuat.Instance.GetByID(thueSuatID).MucThueSuat));
                            }
                        }
                        // Value5 is updated whether or not a tax rate is selected.
                        if (row["Value1"] is decimal && row["Value4"] is decimal)
                        {
                            row["Value5"] = (decimal)row["Value1"] * (decimal)row["Value4"];
                        }
                        break;
                        #endregion
                    case "Value6":
                        #region
                        // With a tax rate chosen, Value4 = Value6 − Value6 × MucThueSuat, written
                        // only when the rate is found and the value differs. With no rate, Value4
                        // is set equal to Value6, and the Value4 case then leaves Value6 alone
                        // because no rate is selected.
                        if ((Guid)cmbThueSuat.EditValue != Guid.Empty)
                        {
                            Guid thueSuatID = (Guid)cmbThueSuat.EditValue;

                            Lists.ThueSuat thueSuat = Lists.DanhMucThueSuat.Instance.GetByID(thueSuatID);
                            if (thueSuat != null)
                                if (!(row["Value4"] is decimal) || (decimal)row["Value4"] != ((decimal)row["Value6"] - (decimal)row["Value6"] * Lists.DanhMucThueSuat.Instance.GetByID(thueSuatID).MucThueSuat))
                                {
                                    row["Value4"] = (decimal)row["Value6"] - (decimal)row["Value6"] * Lists.DanhMucThueSuat.Instance.GetByID(thueSuatID).MucThueSuat;
                                }
                        }
                        else
                        {
                            row["Value4"] = (decimal)row["Value6"];
                        }


                        // FillTongCong runs here so that the totals follow Value6 changes that
                        // arrive through the Value8 or Value12 cases, not only through quantity
                        // edits.
                        if (row["Value1"] is decimal && row["Value6"] is decimal)
                        {
                            row["Value7"] = (decimal)row["Value1"] * (decimal)row["Value6"];
                            FillTongCong();
                        }
                        break;
                        #endregion
                    case "Value8":
                        // Value6 is the cover price less the percentage discount Value8, rounded
                        // to a whole number with Math.Round's default round-half-to-even rule.
                        // Examples: 125,000 at 8 gives 115,000; 15 at 10 gives 13.5, which rounds
                        // to 14.
                        if (row["Value12"] != DBNull.Value && row["Value8"] != DBNull.Value)
                        {
                            row["Value6"] = Math.Round((decimal)row["Value12"] *(100 - (decimal)row["Value8"])/100);
                        }                        
                        break;
                    case "Value12":
                        // Uses the same net-price formula as the Value8 case, so changing either
                        // input re-prices the row. Value13 is also refreshed as Value1 × Value12,
                        // which the Value1 case reads when it must roll back a refused quantity.
                        if (row["Value12"] != DBNull.Value && row["Value8"] != DBNull.Value)
                        {
                            row["Value6"] = Math.Round((decimal)row["Value12"] *(100 - (decimal)row["Value8"])/100);
                        }
                        if(row["Value12"] != DBNull.Value && row["Value1"] != DBNull.Value)
                        {
                            e.Row["Value13"] = (decimal)e.Row["Value1"] * (decimal)e.Row["Value12"];
                        }
                        break;
                }
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        /// <summary>
        /// Writes the row's cost price into Value2 as an average over all warehouses, from the most
        /// recent closing point to the invoice date. With BinhQuanGiaNhap it uses the average
        /// import cost. Otherwise it uses the average purchase cost and falls back to the import
        /// average when that is zero or less. Nothing is written unless the row has a product and a
        /// numeric quantity and a warehouse is selected; the warehouse is only checked, never
        /// passed to the lookups. Writing Value2 raises the Value2 case, which recomputes Value3.
        /// Errors go to the caller's handler.
        /// </summary>
        private void TinhGiaVonLaiTungDong(DataRow row)
        {
            try
            {
                Lists.ThoiDiemKhoaSo lastClosingDate = Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(dateNgay.DateTime);
                if (row["VatTuHangHoa1ID"] is Guid && row["Value1"] is decimal && cmbKho.EditValue is Guid)
                {
                    Guid vatTuHangHoaID = (Guid)row["VatTuHangHoa1ID"];

                    decimal giaNhap = 0;
                    if (Config.PhuongPhapTinhGiaTonKho == GeneralLibs.PhuongPhapTinhGiaTonKho.BinhQuanGiaNhap)
                        giaNhap = Lists.DanhMucVatTuHangHoa.Instance.GetGiaVonNhapTrungBinhToanBoCacKhoByID(vatTuHangHoaID, lastClosingDate.ID, lastClosingDate.ThoiDiem, dateNgay.DateTime);
                    else
                    {
                        giaNhap = Lists.DanhMucVatTuHangHoa.Instance.GetGiaVonMuaTrungBinhToanBoCacKhoByID(vatTuHangHoaID, lastClosingDate.ID, lastClosingDate.ThoiDiem, dateNgay.DateTime);
                        if (giaNhap <= 0)
                            giaNhap = Lists.DanhMucVatTuHangHoa.Instance.GetGiaVonNhapTrungBinhToanBoCacKhoByID(vatTuHangHoaID, lastClosingDate.ID, lastClosingDate.ThoiDiem, dateNgay.DateTime);
                    }
                    row["Value2"] = giaNhap;

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Opens its own connection from LocalSettings.ConnectString and fills the two ref results:
        /// stock in one warehouse and total stock over all warehouses, each counted from the most
        /// recent closing point to the invoice date-time. When either ID is empty nothing is
        /// queried, and the ref values keep what the caller passed, which is null in
        /// DataTable_ColumnChanged. SQL errors become a CustomException with
        /// GetSqlExceptionMessage's text, and other errors are rethrown with their message only.
        /// The finally block closes the connection on every path.
        /// </summary>
        private void TinhToanTon(Guid khoID, Guid vatTuHangHoaID, ref Lists.TonKho tonTaiKhoNay, ref Lists.TonKho tonToanBo)
        {
            System.Data.SqlClient.SqlConnection _Connection = new System.Data.SqlClient.SqlConnection(LocalSettings.ConnectString);
            try
            {
                if (khoID != Guid.Empty && vatTuHangHoaID != Guid.Empty)
                {
                    _Connection.Open();
                    System.Data.SqlClient.SqlCommand _Command = _Connection.CreateCommand();
                    Lists.VatTuHangHoa hangHoa = Lists.DanhMucVatTuHangHoa.Instance.GetByID(vatTuHangHoaID);
                    // All the stock calculations run one after another on the same command object
                    // and open connection.
                    tonTaiKhoNay = Lists.TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(_Command, dateNgay.DateTime, khoID, vatTuHangHoaID);
                    tonToanBo = Lists.TonKho.CalculateTongTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVao(_Command, dateNgay.DateTime, vatTuHangHoaID);
                    Lists.TonKho muaToanBo = Lists.TonKho.CalculateTongMuaTheoThoiDiemKhoaSoGanNhat(_Command, dateNgay.DateTime, vatTuHangHoaID);
                    Lists.TonKho banToanBo = Lists.TonKho.CalculateTongBanTheoThoiDiemKhoaSoGanNhat(_Command, dateNgay.DateTime, vatTuHangHoaID);
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
            finally
            {
                _Connection.Close();
            }
        }

        /// <summary>
        /// Tong so tien bang tong so tien tru tong so tien khach dua
        /// </summary>
        private void txtTongSoTien_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Both boxes must hold decimals. The difference is always shown as a non-negative
                // amount, and the label caption tells which way it goes: 500,000 given for 430,000
                // shows 70,000 under the first caption; 400,000 given shows 30,000 under the
                // second.
                if (txtSoTienKhachDua.EditValue is decimal && txtTongSoTien.EditValue is decimal)
                {
                    if ((decimal)txtSoTienKhachDua.EditValue >= (decimal)txtTongSoTien.EditValue)
                    {
                        lblTienThua.Text = "Tiền thừa";
                        txtSoTienTraLai.EditValue = (decimal)txtSoTienKhachDua.EditValue - (decimal)txtTongSoTien.EditValue;
                    }
                    else
                    {
                        lblTienThua.Text = "Tiền thiếu ";
                        txtSoTienTraLai.EditValue = (decimal)txtTongSoTien.EditValue - (decimal)txtSoTienKhachDua.EditValue;
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Sô tiền khách đưa bằng tổng số tiền trừ đi số tiền khách đưa
        /// </summary>
        private void txtSoTienKhachDua_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Uses the same calculation as the total handler, but also colors the result box:
                // SkyBlue when the amount given covers the total and LightSalmon when it falls
                // short. A change to the total alone keeps the last color.
                if (txtSoTienKhachDua.EditValue is decimal && txtTongSoTien.EditValue is decimal)
                {
                    if ((decimal)txtSoTienKhachDua.EditValue >= (decimal)txtTongSoTien.EditValue)
                    {
                        lblTienThua.Text = "Tiền thừa";
                        txtSoTienTraLai.EditValue = (decimal)txtSoTienKhachDua.EditValue - (decimal)txtTongSoTien.EditValue;
                        txtSoTienTraLai.BackColor = Color.SkyBlue;
                    }
                    else
                    {
                        lblTienThua.Text = "Tiền thiếu ";
                        txtSoTienTraLai.EditValue = (decimal)txtTongSoTien.EditValue - (decimal)txtSoTienKhachDua.EditValue;
                        txtSoTienTraLai.BackColor = Color.LightSalmon;
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnThongKe_Click(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void cmbDoiTuong_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter is turned into a Tab, so focus moves on to the next control.
            if (e.KeyChar == (char)Keys.Enter)
            {
                SendKeys.Send("{TAB}");
            }
        }

        private void cmbKho_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                #region Luu vao kho mac dinh trong quan ly
                // A chosen non-empty warehouse is stored as the default in LocalSettings.HeThong
                // and saved to file only when it differs, so choosing the same warehouse again
                // writes nothing.
                if (cmbKho.EditValue is Guid && ((Guid)cmbKho.EditValue) != Guid.Empty && ((Guid)cmbKho.EditValue) != LocalSettings.HeThong.KhoID)
                {
                    LocalSettings.HeThong.KhoID = (Guid)cmbKho.EditValue;
                    LocalSettings.HeThong.Save2File();
                }
                #endregion
                // A cleared box becomes Guid.Empty, so the Guid cast on the next line does not
                // fail on null.
                if (cmbKho.Text == "" && cmbKho.EditValue == null)
                    cmbKho.EditValue = Guid.Empty;
                Lists.Kho kho = Lists.DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);
                // The document number is regenerated for the HoaDonBanLe voucher type on every
                // warehouse change. The true flag matters only under FixTrongCode.
                txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(Lists.DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Lowers by one the quantity of the first detail line for the product whose code is typed
        /// in cmbMaHang, never below 1; for example, 3 becomes 2, and 1 stays 1. A label tagged SL+
        /// is switched to SL-, a label without SL gets "SL- | " prefixed, and any other label
        /// containing SL is left as it is. The loop stops at the first matching line whether or not
        /// it changed the quantity.
        /// </summary>
        private void TruSoLuongBangPhimTat()
        {
            Lists.VatTuHangHoa vatTuHangHoa = Lists.DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
            if (vatTuHangHoa != null)
            {
                foreach (KhoanMucChungTu detail in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                {
                    if (detail.VatTuHangHoa1ID == vatTuHangHoa.ID)
                    {
                        if (detail.Value1 > 1)
                        {
                            detail.Value1--;
                            if (lblThongTinTonKho.Text.Contains("SL"))
                                lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL+", "SL-");
                            else if (!lblThongTinTonKho.Text.Contains("SL-"))
                                lblThongTinTonKho.Text = string.Format("SL- | {0}", lblThongTinTonKho.Text);
                        }
                        break;
                    }
                }
            }

        }

        private void cmbMaHang_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // The warehouse and tax-rate checks run on every key press, before the key is
                // examined, so typing without them shows a warning per key.
                if (cmbKho.EditValue is Guid == false || (Guid)cmbKho.EditValue == Guid.Empty)
                {
                    FrmWarning.Show("Thông báo", "Chưa chọn kho.");
                    return;
                }
                if (cmbThueSuat.EditValue == null || ((Guid)cmbThueSuat.EditValue) == Guid.Empty)
                {
                    FrmWarning.Show("Thông báo", "Chưa chọn thuế suất");
                    cmbThueSuat.Focus();
                    return;
                }
                if (e.KeyChar == (char)Keys.Enter)
                {
                    // On Enter, the typed code is looked up among products in use. An existing
                    // line for the product gets its quantity raised by one; a new product gets a
                    // new detail line with quantity 1.
                    Lists.VatTuHangHoa vatTuHangHoa = Lists.DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
                    if (vatTuHangHoa != null && _ChungTu != null)
                    {
                        // The DataTable filter compares VatTuHangHoa1ID with the ID text, and only
                        // the first matching row is incremented.
                        DataRow[] detailCollection = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Select("VatTuHangHoa1ID = '" + vatTuHangHoa.ID.ToString() + "'");
                        if (detailCollection.Length > 0)
                        {
                            // A DBNull quantity is treated as 0, so the first increment gives 1.
                            if (!(detailCollection[0]["Value1"] is decimal))
                                detailCollection[0]["Value1"] = 0;

                            detailCollection[0]["Value1"] = (decimal)detailCollection[0]["Value1"] + 1;
                            // A label tagged SL- is switched to SL+; a label without SL gets "SL+
                            // | " prefixed.
                            if (lblThongTinTonKho.Text.Contains("SL"))
                                lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL-", "SL+");
                            else if (!lblThongTinTonKho.Text.Contains("SL+"))
                                lblThongTinTonKho.Text = string.Format("SL+ | {0}", lblThongTinTonKho.Text);
                            // Returning skips the refocus below, which runs only after a new line
                            // is added or when the lookup finds no product.
                            return;
                        }
                        else
                        {
                            // CreateNew builds the detail line and Add attaches it to the list
                            // once the product and quantity are set.
                            KhoanMucChungTu newDetail = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.CreateNew();
                            newDetail.VatTuHangHoa1ID = vatTuHangHoa.ID;
                            newDetail.Value1 = 1;
                            _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.Add(newDetail);
                        }

                    }
                    else if (vatTuHangHoa == null)
                    {
                        MessageBox.Show("thuốc chưa có trong danh mục.");
                    }
                    cmbMaHang.Select();
                    cmbMaHang.Focus();
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void cmbMaHang_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Only warns when the selected ID is missing from the product list; no line is
                // added here.
                if (cmbMaHang.EditValue is Guid)
                {
                    Lists.VatTuHangHoa vatTuHangHoa = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)cmbMaHang.EditValue);
                    if (vatTuHangHoa == null)
                    {
                        MessageBox.Show("thuốc chưa có trong danh mục");
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnReload_Click(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception)
            {
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                btnReload_Click(null, null);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void timerKhuyenMai_Tick(object sender, EventArgs e)
        {
            try
            {
                // Setting the interval on each tick makes the timer fire once a minute after its
                // first tick.
                timerKhuyenMai.Interval = 60000;
                DateTime CurrentTime = CommonLib.GetSystemDateTime();
                // Takes the first program for which NgayBatDau <= now < NgayKetThuc, using
                // CommonLib.GetSystemDateTime. Each non-matching program before the match sets the
                // field to null, so the field ends null when no program matches. With an empty
                // list, it keeps its previous value. DataTable_ColumnChanged reads this field when
                // pricing a product line.
                foreach (KhuyenMai.ChuongTrinhKhuyenMai ctkm in KhuyenMai.DanhMucChuongTrinhKhuyenMai.Instance)
                {
                    if (ctkm.NgayBatDau <= CurrentTime && CurrentTime < ctkm.NgayKetThuc)
                    {
                        _ActiveChuongTrinhKhuyenMai = ctkm;
                        break;
                    }
                    else
                        _ActiveChuongTrinhKhuyenMai = null;

                }
                // The label shows only while the form is creating or modifying and a customer is
                // chosen. For a customer who is not enrolled, it is made visible with empty text.
                if (_ActiveChuongTrinhKhuyenMai != null && (_EditState == EditState.Modifying || _EditState == EditState.CreatingNew))
                {
                    KhuyenMai.DoiTuongKhuyenMai doiTuongKhuyenMai = null;
                    if (cmbDoiTuong.EditValue is Guid == false || (Guid)cmbDoiTuong.EditValue == Guid.Empty)
                    {
                        if (lblKhuyenMai.Visible)
                            lblKhuyenMai.Visible = false;
                    }
                    else
                    {
                        doiTuongKhuyenMai = KhuyenMai.DanhMucDoiTuongKhuyenMai.Instance.GetByIDs(_ActiveChuongTrinhKhuyenMai.ID, (Guid)cmbDoiTuong.EditValue);
                        if (doiTuongKhuyenMai != null)
                        {
                            lblKhuyenMai.Text = string.Format("{0} đang tham gia chương trình khuyến mại: {1}. Thời gian từ {2} dến {3}", doiTuongKhuyenMai.DoiTuongNghiepVu.Ten, _ActiveChuongTrinhKhuyenMai.Ma, _ActiveChuongTrinhKhuyenMai.NgayBatDau, _ActiveChuongTrinhKhuyenMai.NgayKetThuc);
                        }
                        else
                        {
                            lblKhuyenMai.Text = "";
                        }
                        if (!lblKhuyenMai.Visible)
                            lblKhuyenMai.Visible = true;
                    }
                }
                else
                {
                    if (lblKhuyenMai.Visible)
                        lblKhuyenMai.Visible = false;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Nếu gián đối tượng khuyến mại thì hiện label lên
        /// </summary>
        private void cmbDoiTuong_EditValueChanged(object sender, EventArgs e)
        {
            // Reusing the tick handler refreshes the promotion and its label as soon as the
            // customer changes, instead of waiting for the next tick.
            timerKhuyenMai_Tick(null, null);
        }

        /// <summary>
        /// 289 Tính giá vốn thuốc xuất kho
        /// </summary>
        private void btnTinhGiaXuatKho_Click(object sender, EventArgs e)
        {
            // Recomputes Value2 with CalculateGiaXuatKho, using the selected warehouse, the
            // invoice date and the line quantity, for each line whose row state is not Unchanged.
            // Unchanged lines keep their price but still count in the progress text, so 3 of 10
            // lines shows 3/10.
            try
            {
                FrmProgressBar.StartShowProgress();
                FrmProgressBar.Status = "Đang tính giá vốn thuốc xuất kho";
                try
                {
                    int count = 0;
                    foreach (Vouchers.KhoanMucChungTu kmct in _ChungTu.DanhSachKhoanMuc)
                    {
                        if (kmct.DataRow.RowState != DataRowState.Unchanged)
                            kmct.Value2 = Lists.VatTuHangHoa.CalculateGiaXuatKho(kmct.VatTuHangHoa1ID, (Guid)cmbKho.EditValue, dateNgay.DateTime, kmct.Value1);
                        count += 1;
                        FrmProgressBar.Status = String.Format("Đã tính {0}/{1}", count, _ChungTu.DanhSachKhoanMuc.Count);
                    }

                }
                catch (System.Data.SqlClient.SqlException ex)
                {
                    // SQL errors are turned into a CustomException, and other errors are rethrown
                    // with their message only; the outer catch then closes the progress window and
                    // reports the error.
                    throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                }
                catch (Exception ex)
                {
                    if (ex is CustomException)
                        throw ex;
                    else
                        throw new Exception(ex.Message);
                }
                // An exception skips this call, so the catch below closes the progress window too.
                FrmProgressBar.FinishShowProgress();

            }
            catch (Exception ex)
            {
                FrmProgressBar.FinishShowProgress();
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Maps Config.CachSinhSoChungTu to the two flags passed to CommonLib.GetSoChungTuMacDinh.
        /// FixTrongCode passes the caller's flag for both, TangTheoTungSoMay passes true and true,
        /// TangTheoToanBoHeThong_KhongCoSoMay passes false and false, and
        /// TangTheoToanBoHeThong_CoSoMay or any other value passes true and false.
        /// </summary>
        public string GenerateSoChungTuFromConfigInCauHinhKhac(Guid loaiChungTuID, bool tangTheoTungSoMay_ChiDungKhiChonFixTrongCode)
        {
            try
            {
                if (Config.CachSinhSoChungTu == GeneralLibs.CachSinhSoChungTu.FixTrongCode)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode);
                }
                else if (Config.CachSinhSoChungTu == GeneralLibs.CachSinhSoChungTu.TangTheoTungSoMay)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, true, true);
                }
                else if (Config.CachSinhSoChungTu == GeneralLibs.CachSinhSoChungTu.TangTheoToanBoHeThong_KhongCoSoMay)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, false, false);
                }
                else if (Config.CachSinhSoChungTu == GeneralLibs.CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, true, false);
                }
                else
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, true, false);
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // SQL errors are raised as CustomException. Any other error returns an empty
                // string, which cmbKho_EditValueChanged then writes into txtSo.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception)
            {
                return "";
            }
        }

        #endregion
    }
}
