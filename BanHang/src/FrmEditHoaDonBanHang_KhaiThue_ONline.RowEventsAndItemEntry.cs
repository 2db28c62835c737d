/*
 * Handles line-item entry for a sales invoice form and keeps each grid row's quantities, prices,
 * discounts, VAT and totals consistent. DataTable_ColumnChanged re-enters itself whenever it
 * writes a cell, so each recalculation can start further ones. The inequality guards stop these
 * chains once the related values agree. Choosing an item runs customer, debt-limit and (for some
 * stores) stock checks first. A rejected row is kept in _RowNeedDelete and a Down key press is
 * sent. Barcode entry in cmbMaHang adds or increments lines, a warehouse change regenerates
 * document numbers, and btnTinhGiaXuatKho_Click fills cost prices.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Lists;
using Vouchers;
using BasicForms;
using Application = Microsoft.Office.Interop.Excel.Application;
using CustomControls;
using Point = System.Drawing.Point;
using GeneralLibs;
using System.Linq;

namespace BanHang
{
    public partial class FrmEditHoaDonBanHang_KhaiThue_ONline : FrmEditChungTu
    {
        /// <summary>
        /// Branches on the column's Caption, not its ColumnName. Every exception is swallowed by
        /// the outer catch, so a failed cast (for example a DBNull cell cast to decimal) silently
        /// ends the recalculation at that point. Example chain: editing Value1 writes Value3, which
        /// enters the Value3 case, which rewrites Value2 only if it no longer equals Value3 /
        /// Value1.
        /// </summary>
        private void DataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            try
            {
                DataRow row = e.Row;
                switch (e.Column.Caption)
                {
                    case "VatTuHangHoa1ID":
                        // Runs only when the item cell holds a Guid, so clearing the item does
                        // nothing here.
                        if (row["VatTuHangHoa1ID"] is Guid)
                        {
                            // The item is refused while CheckNeedInfoForNhoGia returns false; the
                            // message asks for customer details first.
                            if (!CheckNeedInfoForNhoGia())
                            {
                                FrmWarning.Show("Thông báo", "Cần nhập thông tin khách hàng trước khi nhập hàng");
                                // The row is not removed in this method; it is recorded in
                                // _RowNeedDelete and a Down key press is sent. The same pattern is
                                // used for the other rejections below.
                                _RowNeedDelete = e.Row;
                                SendKeys.Send("{DOWN}");
                                return;
                            }

                            // The customer is looked up only when cmbDoiTuong holds a Guid;
                            // otherwise the debt check below is skipped.
                            DoiTuongNghiepVu khachHang = cmbDoiTuong.EditValue is Guid ? DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbDoiTuong.EditValue) : null;
                            try
                            {
                                // A limit of zero or less means no limit. Example: limit
                                // 5,000,000, current debt 4,000,000, invoice amount 1,500,000
                                // gives 5,500,000, which is over the limit, so the item is
                                // refused. A conversion error skips the check, because of the
                                // empty catch.
                                if (khachHang != null && 0 < khachHang.CongNoPhaiThuMax && khachHang.CongNoPhaiThuMax < CommonLib.ConvertToDecimal(txtCongNo.EditValue) + CommonLib.ConvertToDecimal(txtSoTienNT.EditValue))
                                {
                                    // The limit is shown after conversion to Int64, so no
                                    // fractional part appears in the message.
                                    FrmWarning.Show("Thông báo", string.Format("Công nợ phải thu của '{0}' tối đa là {1}. Hóa đơn này không thể tiếp tục nhập thêm hàng hóa nữa", khachHang.Ten, Convert.ToInt64(khachHang.CongNoPhaiThuMax)));
                                    _RowNeedDelete = e.Row;
                                    SendKeys.Send("{DOWN}");
                                    return;
                                }
                            }
                            catch (Exception)
                            {
                            }

                            // The stock check runs only for stores whose upper-cased name contains
                            // "WELLEREN". It blocks the line only when negative issue is not
                            // allowed; otherwise it just shows the warning.
                            if (DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
                            {
                                TonKho tonKhoKhac = null;
                                TonKho tonKho = null;
                                // TinhToanTon fills both stock objects through ref. It needs
                                // cmbKho to hold a Guid; otherwise the cast throws and the outer
                                // catch ends the handler.
                                TinhToanTon((Guid)cmbKho.EditValue, (Guid)row["VatTuHangHoa1ID"], ref tonKho, ref tonKhoKhac);
                                // The quantity is cast to int before the test, so a stock of 0.5
                                // counts as 0 and triggers the warning.
                                if ((int)tonKho.SoLuong <= 0)
                                {
                                    MessageBox.Show(string.Format("Không đủ thuốc {0} để xuất", DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten));
                                    if (Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                                    {
                                        _RowNeedDelete = row;
                                        SendKeys.Send("{DOWN}");
                                        return;
                                    }
                                }
                            }

                            decimal chietKhau = 0;
                            VatTuHangHoa vatTu = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
                            GetChietKhauBan(vatTu, ref chietKhau);
                            // An empty quantity defaults to 1, and writing it re-enters the Value1
                            // case, which recalculates cost and line totals. An existing quantity
                            // only has its cost recalculated.
                            if (!(row["Value1"] is decimal))
                                row["Value1"] = 1;
                            else
                                TinhGiaVonLaiTungDong(row);
                            // WELLEREN stores take the list price from the current sale price and
                            // also fill Value9 with the latest purchase payment price. Other
                            // stores use GiaBia as the list price.
                            if (DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
                            {
                                row["Value12"] = vatTu.GiaBanHienTai;
                                row["Value9"] = DanhMucVatTuHangHoa.Instance.GetGiaThanhToanMuaGanNhatByVTHHID((Guid)row["VatTuHangHoa1ID"]);
                            }
                            else
                                row["Value12"] = vatTu.GiaBia;
                            // The lot number and expiry date are copied only when the most recent
                            // purchase has them, so an existing value is kept otherwise.
                            if (DanhMucVatTuHangHoa.GetSoLoMuaGanNhat(vatTu.ID) != "")
                                row["SoLo"] = DanhMucVatTuHangHoa.GetSoLoMuaGanNhat(vatTu.ID);
                            if (DanhMucVatTuHangHoa.GetDateExpireMuaGanNhat(vatTu.ID).HasValue)
                                row["DateExpire"] = DanhMucVatTuHangHoa.GetDateExpireMuaGanNhat(vatTu.ID);
                            // Each write below re-enters this handler, so the order decides which
                            // derived values remain. Value11 = 0 recalculates Value6 from Value12,
                            // Value10 then recalculates Value4 with the purchase VAT, and Value6
                            // is written last with GiaBia.
                            row["Value11"] = 0;
                            row["Value8"] = 0;
                            row["Value10"] = DanhMucVatTuHangHoa.GetVATmuaGanNhat((Guid)row["VatTuHangHoa1ID"]);
                            row["Value6"] = vatTu.GiaBia;
                        }
                        break;

                    // Recalculates cost, then each line total as quantity × unit price for every
                    // pair whose price cell holds a decimal: 12→13, 2→3, 6→7 and 4→5. Example:
                    // Value1 3 and Value4 50,000 give Value5 150,000.
                    case "Value1":
                        TinhGiaVonLaiTungDong(row);
                        if (row["Value1"] is decimal)
                        {
                            if (row["Value12"] is decimal)
                                row["Value13"] = (decimal)row["Value1"] * (decimal)row["Value12"];
                            if (row["Value2"] is decimal)
                                row["Value3"] = (decimal)row["Value1"] * (decimal)row["Value2"];
                            if (row["Value6"] is decimal)
                                row["Value7"] = (decimal)row["Value1"] * (decimal)row["Value6"];
                            if (row["Value4"] is decimal)
                                row["Value5"] = (decimal)row["Value1"] * (decimal)row["Value4"];
                        }
                        break;
                    // Keeps Value3 = Value1 × Value2. The guard stops an endless loop with the
                    // Value3 case, which computes Value2 back.
                    case "Value2":
                        if (row["Value1"] is decimal && row["Value2"] is decimal)
                            if (!(row["Value3"] is decimal) || ((decimal)row["Value3"] != (decimal)row["Value1"] * (decimal)row["Value2"]))
                                row["Value3"] = (decimal)row["Value1"] * (decimal)row["Value2"];
                        break;
                    // Back-calculates the unit value, only for a positive quantity, which avoids
                    // division by zero. Example: Value3 300 and Value1 4 give Value2 75.
                    case "Value3":
                        if (row["Value1"] is decimal && (decimal)row["Value1"] > 0)
                            if (!(row["Value2"] is decimal) || (decimal)row["Value2"] != (decimal)row["Value3"] / (decimal)row["Value1"])
                                row["Value2"] = (decimal)row["Value3"] / (decimal)row["Value1"];
                        break;
                    // Sets Value4 = Value6 × (1 + Value10 / 100). Example: 100,000 at rate 10
                    // gives 110,000. A negative rate copies Value6 to Value4 unchanged. The line
                    // total Value7 is then refreshed from the quantity.
                    case "Value6":
                        Decimal cofVAT = CommonLib.ConvertToDecimal(row["Value10"]) / 100;
                        if (cofVAT >= 0)
                        {
                            if (!(row["Value4"] is decimal) || (decimal)row["Value4"] != (decimal)row["Value6"] * (1 + cofVAT))
                                row["Value4"] = (decimal)row["Value6"] * (1 + cofVAT);
                        }
                        else
                        {
                            if (CommonLib.ConvertToDecimal(row["Value6"]) != (CommonLib.ConvertToDecimal(row["Value4"])))
                                row["Value4"] = (decimal)row["Value6"];
                        }
                        if (row["Value1"] is decimal && row["Value6"] is decimal)
                        {
                            row["Value7"] = (decimal)row["Value1"] * (decimal)row["Value6"];
                        }
                        break;
                    case "Value7":
                        // This divides by Value1 only when the quantity is not empty or zero.
                        // Value9 = Value7 × Value11 / 100. For example, 200,000 at 10 gives 20,000.
                        if (row["Value1"] is decimal && (decimal)row["Value1"] != 0 &&
                            (!(row["Value6"] is decimal) || (decimal)row["Value6"] != (decimal)row["Value7"] / (decimal)row["Value1"]))
                            row["Value6"] = (decimal)row["Value7"] / (decimal)row["Value1"];
                        // Both casts need decimal cells; if Value7 or Value11 is empty, the
                        // exception ends the handler through the outer catch.
                        row["Value9"] = (decimal)row["Value7"] * (decimal)row["Value11"] / 100;
                        break;
                    // With a positive rate, Value6 = Value4 / (1 + rate); for example, 110,000 at
                    // 10 gives 100,000. With a zero or negative rate, Value4 is copied to Value6.
                    // Value5 then follows quantity × Value4.
                    case "Value4":
                        Decimal cofVAT1 = CommonLib.ConvertToDecimal(row["Value10"]) / 100;
                        if (cofVAT1 > 0)
                        {
                            if (CommonLib.ConvertToDecimal(row["Value6"]) != (CommonLib.ConvertToDecimal(row["Value4"])))
                            {
                                row["Value6"] = (decimal)row["Value4"] / (1 + cofVAT1);
                            }
                        }
                        else
                        {
                            if (row["Value4"] is decimal && row["Value6"] is decimal && (decimal)row["Value6"] != (decimal)row["Value4"])
                                row["Value6"] = (decimal)row["Value4"];
                        }
                        if (row["Value1"] is decimal && row["Value4"] is decimal)
                        {
                            var valu5 = CommonLib.ConvertToDecimal(row["Value5"]);
                            var value4 = CommonLib.ConvertToDecimal(row["Value4"]);
                            var value1 = CommonLib.ConvertToDecimal(row["Value1"]);
                            if (valu5 != value4 * value1)
                                row["Value5"] = (decimal)row["Value1"] * (decimal)row["Value4"];
                        }
                        // Value8 becomes the discount percentage against the list price: 100 −
                        // Value4 × 100 / Value12. Example: list price 120,000 and price 108,000
                        // give 10. It is skipped when the list price is zero, which avoids
                        // division by zero.
                        var value12 = CommonLib.ConvertToDecimal(row["Value12"]);
                        if (value12 != 0)
                        {
                            if (!(row["Value12"] is decimal) || !(row["Value4"] is decimal) || (decimal)row["Value8"] != (100) - ((decimal)row["Value4"] * (100) / (decimal)row["Value12"]))
                            {
                                row["Value8"] = (100) - ((decimal)row["Value4"] * (100) / (decimal)row["Value12"]);
                            }
                        }
                        break;
                    // Back-calculates the unit price Value4 = Value5 / Value1 when the quantity is
                    // nonzero. Totals and auto-save run in this case only, so they follow edits
                    // that write Value5.
                    case "Value5":
                        if (row["Value1"] is decimal && row["Value5"] is decimal)
                        {
                            var value1 = CommonLib.ConvertToDecimal(row["Value1"]);
                            if (value1 != 0)
                            {
                                if ((decimal)row["Value4"] != (decimal)row["Value5"] / (decimal)row["Value1"])
                                    row["Value4"] = (decimal)row["Value5"] / (decimal)row["Value1"];
                            }
                        }
                        FillTongCong();
                        // Saves automatically only when the document type's AutoSave flag is set.
                        if (Lists.DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).AutoSave)
                            SaveAutomatically();
                        break;
                    case "Value8":
                        break;
                    case "Value11":
                        // When both the list price and the discount percentage hold values, Value6
                        // = Value12 × (100 − Value11) / 100. Example: 200,000 at 10 gives 180,000.
                        if ((row["Value12"] != DBNull.Value && row["Value11"] != DBNull.Value) || (decimal)row["Value6"] != Math.Round((decimal)row["Value12"] * (100 - (decimal)row["Value11"]) / 100))
                        {
                            row["Value6"] = (decimal)row["Value12"] * (100 - (decimal)row["Value11"]) / 100;
                        }
                        break;
                    case "Value9":
                        break;
                    case "Value12":
                        // Value4 is the list price less the Value8 discount, rounded to whole
                        // units. Example: 120,000 with 10 gives 108,000.
                        if (row["Value12"] != DBNull.Value && row["Value8"] != DBNull.Value)
                        {
                            row["Value4"] = Math.Round((decimal)row["Value12"] * (100 - (decimal)row["Value8"]) / 100);
                        }
                        // Refreshes the list-price line total, Value13 = quantity × Value12.
                        if (row["Value12"] != DBNull.Value && row["Value1"] != DBNull.Value)
                        {
                            e.Row["Value13"] = (decimal)e.Row["Value1"] * (decimal)e.Row["Value12"];
                        }
                        break;
                    case "Value10":
                        // Recalculates Value4 from Value6 with the new rate, like the Value6 case,
                        // but leaves Value7 untouched.
                        Decimal cofVAT2 = CommonLib.ConvertToDecimal(row["Value10"]) / 100;
                        if (cofVAT2 >= 0)
                        {
                            if (!(row["Value4"] is decimal) || (decimal)row["Value4"] != (decimal)row["Value6"] * (1 + cofVAT2))
                                row["Value4"] = (decimal)row["Value6"] * (1 + cofVAT2);
                        }
                        else
                        {
                            row["Value4"] = (decimal)row["Value6"];
                        }
                        break;
                }
            }
            catch (Exception)
            {
            }
        }



        private void btnPrint_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Finds the active item whose code is in cmbMaHang and lowers the quantity of the first
        /// matching line of the first dependent document. The quantity never goes below 1. The
        /// method returns after the first match even when nothing was decremented.
        /// </summary>
        private void TruSoLuongBangPhimTat()
        {
            VatTuHangHoa sanPhamKhuyenMaiTheoSo = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
            if (sanPhamKhuyenMaiTheoSo != null)
            {

                foreach (KhoanMucChungTu r in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                {
                    if (r.VatTuHangHoa1ID == sanPhamKhuyenMaiTheoSo.ID)
                    {
                        if (r.Value1 > 1)
                        {
                            r.Value1--;
                            // If the stock label already carries an SL marker, "SL+" becomes
                            // "SL-"; otherwise the label is prefixed with "SL- | ".
                            if (lblThongTinTonKho.Text.Contains("SL"))
                                lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL+", "SL-");
                            else
                                if (!lblThongTinTonKho.Text.Contains("SL-"))
                                lblThongTinTonKho.Text = string.Format("SL- | {0}", lblThongTinTonKho.Text);
                        }
                        return;
                    }
                }
            }
        }

        private void cmbMaHang_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Acts only on Enter. An active item already on a line has its quantity increased
                // by 1 and the label marked "SL+". Otherwise a new line is added with quantity 1.
                if (e.KeyChar == '\r')
                {
                    VatTuHangHoa maHang = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
                    if (maHang != null)
                    {
                        foreach (KhoanMucChungTu r in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                        {
                            if (r.VatTuHangHoa1ID == maHang.ID)
                            {
                                r.Value1++;
                                if (lblThongTinTonKho.Text.Contains("SL"))
                                    lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL-", "SL+");
                                else
                                    if (!lblThongTinTonKho.Text.Contains("SL+"))
                                    lblThongTinTonKho.Text = string.Format("SL+ | {0}", lblThongTinTonKho.Text);
                                return;
                            }
                        }
                        // The line is created from the first dependent document's list but added
                        // to _PhieuXuatKho's list.
                        KhoanMucChungTu newRow = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.CreateNew();
                        newRow.VatTuHangHoa1ID = maHang.ID;
                        newRow.Value1 = 1;
                        _PhieuXuatKho.DanhSachKhoanMuc.Add(newRow);
                    }
                    else
                    {
                        // The code is searched again without the in-use filter, so the message can
                        // tell an inactive item apart from a code that is not in the catalogue.
                        VatTuHangHoa haveInDatabases = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", cmbMaHang.Text);
                        if (haveInDatabases != null)
                        { MessageBox.Show("Thuốc này đã có trong danh mục nhưng ở trạng thái không dùng"); }
                        else
                        {
                            MessageBox.Show("Mã thuốc chưa có trong danh mục");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void cmbKho_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Returns early when no warehouse is selected or the ID matches no warehouse,
                // leaving the numbers unchanged.
                if (this.cmbKho.EditValue == null) return;
                Lists.Kho kho = Lists.DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);
                if (kho == null) return;

                Store s = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                // Numbering depends on the store name. Stores whose name contains "VALRAREL" number
                // both the issue slip ("{Ma}PX") and the invoice ("{Ma}HĐB") with 4 digits. Other
                // stores number only the issue slip, as "{Ma}/PX/", with 5 digits.
                if (s.Ten.ToUpper().Contains("VALRAREL"))
                {
                    txtSoPhieu.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID, string.Format("{0}PX", kho.Ma), 4, true);
                    txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanHang").ID, string.Format("{0}HĐB", kho.Ma), 4, true);
                }
                else txtSoPhieu.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID, string.Format("{0}/PX/", kho.Ma), 5, true);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Fills the cost price Value2 for each new or modified line of the issue slip; lines whose
        /// DataRow is Unchanged keep their cost. Averages run from the closing point nearest the
        /// invoice date up to that date.
        /// </summary>
        public void btnTinhGiaXuatKho_Click(object sender, EventArgs e)
        {
            FrmProgressBar.StartShowProgress();
            FrmProgressBar.Status = "Đang tính giá vốn thuốc xuất kho";
            try
            {
                ThoiDiemKhoaSo td = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(dateNgay.DateTime);
                int count = 0;
                Kho k = null;
                k = DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);
                foreach (KhoanMucChungTu row in _PhieuXuatKho.DanhSachKhoanMuc)
                {
                    if (row.DataRow.RowState != DataRowState.Unchanged)
                    {
                        Decimal value = 0;
                        // The BinhQuanGiaNhap setting uses the average receipt cost. Any other
                        // method uses the average purchase cost and falls back to the receipt cost
                        // when that is zero or less.
                        if (Config.PhuongPhapTinhGiaTonKho == GeneralLibs.PhuongPhapTinhGiaTonKho.BinhQuanGiaNhap)
                        {
                            value = DanhMucVatTuHangHoa.Instance.GetGiaVonNhapTrungBinhToanBoCacKhoByID(row.VatTuHangHoa1ID, td.ID, td.ThoiDiem, dateNgay.DateTime);
                        }
                        else
                        {
                            value = DanhMucVatTuHangHoa.Instance.GetGiaVonMuaTrungBinhToanBoCacKhoByID(row.VatTuHangHoa1ID, td.ID, td.ThoiDiem, dateNgay.DateTime);
                            if (value <= 0) value = DanhMucVatTuHangHoa.Instance.GetGiaVonNhapTrungBinhToanBoCacKhoByID(row.VatTuHangHoa1ID, td.ID, td.ThoiDiem, dateNgay.DateTime);
                        }
                        row.Value2 = value;
                    }
                    // Counts every line, including skipped ones, so the status reaches n/n.
                    count++;
                    FrmProgressBar.Status = string.Format("Đã tính giá vốn {0}/{1} đơn vị", count, _PhieuXuatKho.DanhSachKhoanMuc.Count);
                }
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
            finally
            {
                // Closes the progress window even when a calculation throws.
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Builds an empty table with the code, quantity, sale price and integer discount columns.
        /// </summary>
        private static DataTable PreparingTable()
        {
            DataTable dt = new DataTable();
            try
            {
                dt.Columns.Add("Mã", typeof(string));
                dt.Columns.Add("Số lượng", typeof(decimal));
                dt.Columns.Add("Giá bán", typeof(decimal));
                dt.Columns.Add("Chiết khấu", typeof(int));
            }
            catch (System.Data.SqlClient.SqlException exsql)
            {
                // A SqlException becomes a CustomException with its message. An existing
                // CustomException is rethrown; any other exception becomes a plain Exception
                // carrying only its message.
                throw new CustomException(CustomException.GetSqlExceptionMessage(exsql));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }

            return dt;
        }



    }
}
