/*
 * Keeps the lines of a retail sales invoice consistent as the user edits them, and handles the
 * other inputs on the form. DataTable_ColumnChanged reacts to each cell change. Choosing a product
 * checks warehouse stock and fills the cost (through TinhGiaVonLaiTungDong) and the list price.
 * Each later quantity, price, discount or total edit recomputes the related columns, and those
 * writes fire the handler again. TinhToanTon and TonKho supply stock figures, while the
 * _AllowShowMessageXuatHangAm and _AllowSave fields carry the stock-check result between the
 * nested calls. The remaining handlers compute change for the customer and send it to an open
 * display form, save the chosen warehouse and renumber the voucher, add or increase lines from a
 * typed product code, and reload the product catalog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using BasicForms;
using Lists;
using Vouchers;
using CustomControls;
using DevExpress.XtraGrid.Columns;
using GeneralLibs;
using ListForms;
using System.Linq;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe1366x768_KhaiThue : FrmBase
    {
        /// <summary>
        /// Single handler for cell edits in the invoice lines table, switching on the column's
        /// Caption. Columns hold derived pairs: Value3 = Value1 × Value2, Value5 = Value1 × Value4,
        /// Value7 = Value1 × Value6, Value13 = Value1 × Value12, and Value6 = Value12 × (100 −
        /// Value8) / 100. Assigning a column re-enters this handler, so most writes compare first
        /// and assign only when the value differs; this lets cases that write each other settle. An
        /// exception that reaches the outer catch is shown and logged, and the edit stays as it is.
        /// </summary>
        private void DataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            

            try
            {

                DataRow row = e.Row;

                switch (e.Column.Caption)
                {
                    case "VatTuHangHoa1ID":
                        // Ignores the change when the product was cleared or is not a Guid, so
                        // none of the stock or price logic below runs for an empty product cell.
                        if (row == null || !(row["VatTuHangHoa1ID"] is Guid))
                            return;

                        #region check xem có vượt sl tồn hay không

                        try
                        {
                            // Without a warehouse the product can be neither checked against stock
                            // nor priced. The row is stored in _DetectedHangTonAm, a Down arrow
                            // key press is sent to the focused control, and the rest of the case
                            // is skipped.
                            if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
                            {
                                FrmWarning.Show("Thông báo", "Chưa chọn kho.");
                                this._DetectedHangTonAm = row;
                                SendKeys.Send("{DOWN}");
                                return;
                            }
                        }
                        catch (Exception ex)
                        {
                        }


                        // Stock check at the selected warehouse. Any exception inside it is
                        // swallowed, so a failed check falls through to the default quantity and
                        // price filling below.
                        try
                        {
                            // For stores whose name contains this marker, a product with no stock
                            // is also reported when negative issues are allowed. In that case the
                            // row is kept and filled; only the not-allowed setting stops the case.
                            if (DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
                            {
                                if (Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                                {
                                    TonKho tonTaiKhoNay = null, tonToanBo = null;
                                    TinhToanTon((Guid)cmbKho.EditValue, (Guid)row["VatTuHangHoa1ID"], ref tonTaiKhoNay, ref tonToanBo);

                                    if (tonTaiKhoNay.SoLuong <= 0)
                                    {
                                        // Clearing this flag makes the next Value1 stock check
                                        // skip its message once, so the same shortage is not
                                        // announced twice; the Value1 case sets the flag back to
                                        // true.
                                        _AllowShowMessageXuatHangAm = false;
                                        MessageBox.Show(string.Format("Không đủ thuốc {0} để xuất",
                                                DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten));

                                        _DetectedHangTonAm = row;
                                        SendKeys.Send("{DOWN}");

                                        return;
                                    }
                                }
                                else
                                {
                                    TonKho tonTaiKhoNay = null, tonToanBo = null;
                                    TinhToanTon((Guid)cmbKho.EditValue, (Guid)row["VatTuHangHoa1ID"], ref tonTaiKhoNay, ref tonToanBo);

                                    if (tonTaiKhoNay.SoLuong <= 0)
                                    {
                                        _AllowShowMessageXuatHangAm = false;
                                        MessageBox.Show(string.Format("Không đủ thuốc {0} để xuất",
                                                DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten));
                                    }
                                }
                            }
                            else
                            {
                                // Other stores check stock only when negative issues are not
                                // allowed. With zero or less on hand at this warehouse, the row is
                                // flagged the same way as when no warehouse is chosen, and the
                                // case stops before a quantity or price is filled.
                                if (Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                                {
                                    TonKho tonTaiKhoNay = null, tonToanBo = null;
                                    TinhToanTon((Guid)cmbKho.EditValue, (Guid)row["VatTuHangHoa1ID"], ref tonTaiKhoNay, ref tonToanBo);

                                    if (tonTaiKhoNay.SoLuong <= 0)
                                    {
                                        _AllowShowMessageXuatHangAm = false;
                                        MessageBox.Show(string.Format("Không đủ thuốc {0} để xuất",
                                                DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten));

                                        _DetectedHangTonAm = row;
                                        SendKeys.Send("{DOWN}");

                                        return;
                                    }
                                }
                            }


                        }
                        catch (Exception ex)
                        {
                        }
                        #endregion

                        // A new row defaults to quantity 1, which fires the Value1 case and runs
                        // the stock and price logic. The cost is then recalculated for every row.
                        if (!(row["Value1"] is decimal)) row["Value1"] = 1;
                        // Value1 is already set at this point, so the Value2 case triggered by the
                        // cost write can fill Value3 straight away.
                        TinhGiaVonLaiTungDong(row);


                        VatTuHangHoa vt = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
                        DoiTuongNghiepVu dt = null;
                        if (cmbDoiTuong.EditValue is Guid && (Guid)cmbDoiTuong.EditValue != Guid.Empty)
                        {
                            dt = DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbDoiTuong.EditValue);
                        }

                        // Resets the discount percent to 0 before the list price is written, so
                        // the Value12 case yields a unit price Value6 equal to the list price.
                        // Example: GiaBia 50000 with quantity 1 gives Value6 50000 and Value13
                        // 50000, and through the Value6 case Value7 50000 and refreshed form
                        // totals.
                        row["Value8"] = 0;

                        // The product's list price overwrites any per-unit price that the Value1
                        // case derived from unit conversion when the quantity was defaulted.
                        row["Value12"] = vt.GiaBia;

                        // Value11 takes the product's employee commission percentage; no case in
                        // this switch reacts to it.
                        row["Value11"] = vt.PhanTramHoaHongChoNV;



                        break;

                    // Quantity edit: checks stock first, then recomputes every quantity-based
                    // total.
                    case "Value1":


                        // Runs only when the quantity is a decimal; clearing the cell to DBNull
                        // leaves the totals as they were.
                        if (row["Value1"] is decimal)
                        {
                            // Stock at the selected warehouse is counted from the latest closing
                            // up to one second before the voucher date and time.
                            TonKho tonTaiKhoNay = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(dateNgay.DateTime.AddSeconds(-1),
                                    (Guid)cmbKho.EditValue, (Guid)row["VatTuHangHoa1ID"]);

                            // Enforced only when negative issues are not allowed; an exact match
                            // such as stock 3 and quantity 3 passes.
                            if (tonTaiKhoNay.SoLuong < (decimal)row["Value1"]
                                && Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                            {
                                if (_AllowShowMessageXuatHangAm)
                                {
                                    MessageBox.Show(string.Format("Không đủ thuốc {0} để xuất",
                                            DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten));
                                }

                                // Re-enables the warning after one suppressed pass, so only the
                                // first check after a product pick stays silent.
                                this._AllowShowMessageXuatHangAm = true;

                                // Blocks saving while the line asks for more than is in stock; the
                                // next quantity that fits sets it back to true.
                                _AllowSave = false;
                                // Rolls the quantity back to the one implied by the stored total.
                                // Example: Value12 20000 and Value13 40000 with a typed 5 against
                                // stock 3 reset Value1 to 2. That write re-enters this case,
                                // passes the check and enables saving again. If the implied
                                // quantity equals the typed one, or either price is missing, the
                                // cell is cleared instead.
                                if (row["Value12"] is decimal && row["Value13"] is decimal && (decimal)row["Value1"] != (decimal)row["Value13"]
                                    / (decimal)row["Value12"])
                                {
                                    row["Value1"] = (decimal)row["Value13"]
                                    / (decimal)row["Value12"];

                                    return;
                                }
                                else
                                {
                                    row["Value1"] = DBNull.Value;
                                }

                                return;
                            }
                            else
                            {
                                _AllowSave = true;
                            }


                            // The cost total Value3 follows quantity × unit cost Value2 and is
                            // written only when it differs.
                            if (row["Value2"] is decimal)
                            {
                                if (row["Value3"] is decimal)
                                {
                                    if ((decimal)row["Value3"] != (decimal)row["Value1"] * (decimal)row["Value2"])
                                        row["Value3"] = (decimal)row["Value1"] * (decimal)row["Value2"];
                                }
                                else
                                {
                                    row["Value3"] = (decimal)row["Value1"] * (decimal)row["Value2"];
                                }
                            }

                            // Value5 likewise follows quantity × Value4.
                            if (row["Value4"] is decimal)
                            {
                                if (row["Value5"] is decimal)
                                {
                                    if ((decimal)row["Value5"] != (decimal)row["Value1"] * (decimal)row["Value4"])
                                        row["Value5"] = (decimal)row["Value1"] * (decimal)row["Value4"];
                                }
                                else
                                    row["Value5"] = (decimal)row["Value1"] * (decimal)row["Value4"];
                            }


                            #region TinhHeSoQuyDoi

                            // For stores that CommonLib.CheckKhachHangCu does not treat as older
                            // customers, the unit price comes from the product's second or third
                            // unit of measure, chosen by comparing the quantity with each
                            // conversion factor.
                            if (!CommonLib.CheckKhachHangCu(DanhMucStore.CurrentStoreNameUpper()))
                            {
                                VatTuHangHoa hanghoa = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);



                                decimal heso = CommonLib.ConvertToDecimal(row["Value1"]);

                                if (hanghoa != null)
                                {
                                    // A product with only one conversion factor always uses it.
                                    // With both factors, the one equal to the quantity wins;
                                    // otherwise prices are left alone. Example: GiaBanLeDVT2
                                    // 120000 with GiaTriQuyDoiDVT2 12 gives 10000 for Value12 and
                                    // Value6. Value12 is assigned first and fires its own case,
                                    // and then Value6 takes the same figure.
                                    if (hanghoa.GiaTriQuyDoiDVT2 != 0 && hanghoa.GiaTriQuyDoiDVT3 == 0)
                                        row["Value6"] = row["Value12"] = hanghoa.GiaBanLeDVT2 / hanghoa.GiaTriQuyDoiDVT2;
                                    else if (hanghoa.GiaTriQuyDoiDVT2 == 0 && hanghoa.GiaTriQuyDoiDVT3 != 0)
                                        row["Value6"] = row["Value12"] = hanghoa.GiaBanLeDVT3 / hanghoa.GiaTriQuyDoiDVT3;
                                    else if (hanghoa.GiaTriQuyDoiDVT2 == heso)
                                        row["Value6"] = row["Value12"] = hanghoa.GiaBanLeDVT2 / hanghoa.GiaTriQuyDoiDVT2;
                                    else if (hanghoa.GiaTriQuyDoiDVT3 == heso)
                                        row["Value6"] = row["Value12"] = hanghoa.GiaBanLeDVT3 / hanghoa.GiaTriQuyDoiDVT3;
                                }
                            }

                            // Price totals follow the quantity: Value13 = Value1 × Value12 and
                            // Value7 = Value1 × Value6, each written only when it differs.
                            if (row["Value12"] is decimal)
                            {
                                if (row["Value13"] is decimal)
                                {
                                    if ((decimal)row["Value13"] != (decimal)row["Value1"] * (decimal)row["Value12"])
                                        row["Value13"] = (decimal)row["Value1"] * (decimal)row["Value12"];
                                }
                                else
                                    row["Value13"] = (decimal)row["Value1"] * (decimal)row["Value12"];
                            }
                            if (row["Value6"] is decimal)
                            {
                                if (row["Value7"] is decimal)
                                {
                                    if ((decimal)row["Value7"] != (decimal)row["Value1"] * (decimal)row["Value6"])
                                        row["Value7"] = (decimal)row["Value1"] * (decimal)row["Value6"];
                                }
                                else
                                    row["Value7"] = (decimal)row["Value1"] * (decimal)row["Value6"];
                            }
                            #endregion
                        }
                        break;
                    // Unit cost edit: refreshes Value3 only when the cost is positive and the
                    // quantity is known, so a zero cost keeps the previous total.
                    case "Value2":
                        if (row["Value1"] is decimal && (decimal)row["Value2"] > 0)
                        {
                            if (!(row["Value3"] is decimal) || (decimal)row["Value3"] != (decimal)row["Value1"] * (decimal)row["Value2"])
                                row["Value3"] = (decimal)row["Value1"] * (decimal)row["Value2"];
                        }
                        break;

                    // Cost total edit: derives the unit cost as Value3 / Value1; the
                    // positive-quantity test keeps the division away from zero.
                    case "Value3":

                        if (row["Value1"] is decimal && (decimal)row["Value1"] > 0)
                        {
                            if (!(row["Value2"] is decimal) || (decimal)row["Value2"] != (decimal)row["Value3"] / (decimal)row["Value1"])
                                row["Value2"] = (decimal)row["Value3"] / (decimal)row["Value1"];
                        }

                        break;
                    // Value4 and Value6 mirror each other, and the inequality test keeps the two
                    // cases from passing the same value back and forth. Value5 is then recomputed
                    // whenever both inputs are decimals.
                    case "Value4":
                        decimal value4, value6;
                        value4 = CommonLib.ConvertToDecimal(row["Value4"]);
                        value6 = CommonLib.ConvertToDecimal(row["Value6"]);
                        if (value4 != value6)
                            row["Value6"] = (decimal)row["Value4"];

                        if (row["Value1"] is decimal && row["Value4"] is decimal)
                        {
                            row["Value5"] = (decimal)row["Value1"] * (decimal)row["Value4"];
                        }

                        break;
                    case "Value6":

                        // Unit price edit: mirrors the value into Value4 first, then derives the
                        // discount percent from the list price.
                        value4 = CommonLib.ConvertToDecimal(row["Value4"]);
                        value6 = CommonLib.ConvertToDecimal(row["Value6"]);
                        if (value4 != value6)
                            row["Value4"] = (decimal)row["Value6"];



                        try
                        {
                            // Except for stores whose name contains this marker, Value8 becomes
                            // 100 − Value6 × 100 / Value12. Example: Value12 50000 with Value6
                            // 45000 gives 100 − 90 = 10. A missing value or a zero list price
                            // throws inside this try, and the discount is left unchanged.
                            if (!DanhMucStore.CurrentStoreNameUpper().Contains("NINHBINH"))
                            {
                                if (!(row["Value12"] is decimal) || !(row["Value6"] is decimal) || !(row["Value8"] is decimal) || (decimal)row["Value8"] != 100 - (decimal)row["Value6"] * 100
                                 / (decimal)row["Value12"])
                                {
                                    var iValue6 = (decimal)row["Value6"];
                                    var iValue12 = (decimal)row["Value12"];
                                    row["Value8"] = 100 - (decimal)row["Value6"] * 100
                                     / (decimal)row["Value12"];
                                }
                            }
                        }
                        catch (Exception)
                        {

                        }

                        // The line total Value7 and the form totals (through FillTongCong) are
                        // refreshed only when both quantity and price are present.
                        if (row["Value1"] is decimal && row["Value6"] is decimal)
                        {
                            row["Value7"] = (decimal)row["Value1"] * (decimal)row["Value6"];
                            FillTongCong();
                        }
                        break;


                    case "Value7":
                        // Typing a line total back-derives the unit price Value6 as Value7 /
                        // Value1, only when the quantity is not zero.
                        if (row["Value7"] != DBNull.Value && row["Value1"] != DBNull.Value && (decimal)row["Value1"] != 0)
                        {

                            if ((row["Value6"] != DBNull.Value))
                            {
                                if ((decimal)e.Row["Value6"] != (decimal)e.Row["Value7"] / (decimal)e.Row["Value1"])
                                    e.Row["Value6"] = (decimal)e.Row["Value7"] / (decimal)e.Row["Value1"];
                            }
                            else
                                e.Row["Value6"] = (decimal)e.Row["Value7"] / (decimal)e.Row["Value1"];

                            break;

                        }
                        break;
                    // Discount edit: price after discount, rounded to 2 decimals. Example: Value12
                    // 50000 with Value8 12.5 gives 43750. Writing Value6 runs the Value6 case,
                    // which recomputes Value8 from the rounded price.
                    case "Value8":
                        if (row["Value12"] != DBNull.Value && row["Value8"] != DBNull.Value)
                        {

                            row["Value6"] = Math.Round((decimal)row["Value12"] * (100 - (decimal)row["Value8"]) / 100, 2);
                        }
                        break;

                    // List price edit: reapplies the current discount to Value6 and recomputes
                    // Value13 from the quantity.
                    case "Value12":
                        if (row["Value12"] != DBNull.Value && row["Value8"] != DBNull.Value)
                        {
                            row["Value6"] = Math.Round((decimal)row["Value12"] * (100 - (decimal)row["Value8"]) / 100, 2);
                        }
                        if (row["Value12"] != DBNull.Value && row["Value1"] != DBNull.Value)
                        {
                            e.Row["Value13"] = (decimal)e.Row["Value1"] * (decimal)e.Row["Value12"];
                        }
                        break;

                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
                return;
            }
        }

        /// <summary>
        /// Fills Value2 with an average cost for the row's product across all warehouses, using the
        /// latest closing point for the voucher date and the voucher date itself. If the costing
        /// method in Config is BinhQuanGiaNhap, the import-cost average is used. Otherwise the
        /// purchase-cost average is used, and the import average replaces it when it is zero or
        /// negative. Rows without a product Guid are left unchanged, and errors go back to the
        /// caller.
        /// </summary>
        private void TinhGiaVonLaiTungDong(DataRow row)
        {
            try
            {
                ThoiDiemKhoaSo lanKhoaSoGanNhat = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(dateNgay.DateTime);

                if (row["VatTuHangHoa1ID"] is Guid)
                {
                    Guid vatTuID = (Guid)row["VatTuHangHoa1ID"];

                    decimal giaVon = 0;
                    if (Config.PhuongPhapTinhGiaTonKho == GeneralLibs.PhuongPhapTinhGiaTonKho.BinhQuanGiaNhap)
                    {
                        giaVon = DanhMucVatTuHangHoa.Instance.
                            GetGiaVonNhapTrungBinhToanBoCacKhoByID(vatTuID, lanKhoaSoGanNhat.ID, lanKhoaSoGanNhat.ThoiDiem, dateNgay.DateTime);
                    }
                    else
                    {
                        giaVon = DanhMucVatTuHangHoa.Instance.
                            GetGiaVonMuaTrungBinhToanBoCacKhoByID(vatTuID, lanKhoaSoGanNhat.ID, lanKhoaSoGanNhat.ThoiDiem, dateNgay.DateTime);

                        if (giaVon <= 0)
                            giaVon = DanhMucVatTuHangHoa.Instance.
                                GetGiaVonNhapTrungBinhToanBoCacKhoByID(vatTuID, lanKhoaSoGanNhat.ID, lanKhoaSoGanNhat.ThoiDiem, dateNgay.DateTime);
                    }

                    // Writing Value2 fires the Value2 case, which updates the cost total Value3
                    // when the quantity is set and the cost is positive.
                    row["Value2"] = giaVon;
                }

            }
            catch (Exception ex)
            {

                throw ex;
            }
        }



        /// <summary>
        /// Fills tonTaiKhoNay with the stock of one product at one warehouse as of the voucher
        /// date, through a command on its own connection. With an empty warehouse or product ID
        /// nothing is queried, tonTaiKhoNay keeps the value passed in, and tonToanBo is not
        /// assigned. SQL errors become a CustomException with the message from
        /// GetSqlExceptionMessage. A CustomException passes through, and any other error is
        /// rethrown as a plain Exception carrying only its message.
        /// </summary>
        private void TinhToanTon(Guid khoID, Guid vatTuHangHoaID, ref TonKho tonTaiKhoNay, ref TonKho tonToanBo)
        {
            SqlConnection con = new SqlConnection(LocalSettings.ConnectString);

            try
            {
                if (khoID != Guid.Empty && vatTuHangHoaID != Guid.Empty)
                {
                    con.Open();

                    SqlCommand cmd = con.CreateCommand();

                    Lists.VatTuHangHoa vatTuHienTai = DanhMucVatTuHangHoa.Instance.GetByID(vatTuHangHoaID);

                    tonTaiKhoNay = Lists.TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(cmd, dateNgay.DateTime, khoID, vatTuHangHoaID);
                }
            }
            catch (SqlException sqlEx)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlEx));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }

            finally
            {
                // Runs on every path, including when the IDs were empty and the connection was
                // never opened.
                con.Close();
            }
        }

        /// <summary>
        /// Recomputes the amount shown to the cashier when the invoice total changes; both fields
        /// must hold decimals. The difference is always shown as a positive amount, and the label
        /// says whether it is change or an amount still owed. Example: paid 200000 against 150000
        /// shows change 50000; paid 100000 shows 50000 owed.
        /// </summary>
        private void txtTongSoTien_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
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
        /// Same calculation as when the total changes, with the result field also colored by
        /// outcome: sky blue for change, light salmon for an amount owed.
        /// </summary>
        private void txtSoTienKhachDua_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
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


                try
                {
                    // Passes txtTongDauHang, total, amount paid and result, in that order, to the
                    // static TranferData of FrmEditHoaDonBanLe_ForShow, once for each open form of
                    // that type. Any failure in this step is ignored and does not reach the outer
                    // handler.
                    FormCollection fc = Application.OpenForms;
                    foreach (Form frm in fc)
                    {
                        if (frm is FrmEditHoaDonBanLe_ForShow)
                        {
                            FrmEditHoaDonBanLe_ForShow.TranferData(new List<object>() { txtTongDauHang.EditValue, txtTongSoTien.EditValue, txtSoTienKhachDua.EditValue, txtSoTienTraLai.EditValue });
                        }
                    }
                }
                catch (Exception exc)
                {
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }

        }


        #region Events

        /// <summary>
        /// Enter in the customer box moves focus to the next control, as Tab would.
        /// </summary>
        private void cmbDoiTuong_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Writes a newly chosen, non-empty warehouse to the local settings file only when it
        /// differs from the stored one, then regenerates the voucher number. A cleared box is set
        /// to Guid.Empty before the warehouse lookup.
        /// </summary>
        private void cmbKho_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbKho.EditValue is Guid && (Guid)cmbKho.EditValue != Guid.Empty
                && (Guid)cmbKho.EditValue != LocalSettings.HeThong.KhoID)
                {
                    LocalSettings.HeThong.KhoID = (Guid)cmbKho.EditValue;
                    LocalSettings.HeThong.Save2File();
                }

                if (cmbKho.Text == "" && cmbKho.EditValue == null)
                    cmbKho.EditValue = Guid.Empty;

                Lists.Kho kho = Lists.DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);
                // Stores whose name contains this marker keep their current voucher number when
                // the warehouse changes.
                if (_Store.Ten.ToUpper().Contains("QUAMEVIA"))
                {
                    return;
                }

                // For stores with this marker, when a warehouse is found, the number is built with
                // the warehouse code followed by "BL" and 7. Every other case uses the default
                // call for the retail invoice voucher type.
                if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                {
                    if (kho != null)
                        txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(
                                    ((Lists.DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe")).ID, kho.Ma + "BL", 7, true);
                    else
                        txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(
                                    ((Lists.DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe")).ID, true);
                }
                else
                    txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(
                            ((Lists.DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe")).ID, true);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Lowers by one the quantity of the first line in the first dependent document whose
        /// product matches the typed code among products in use. A quantity of 1 is never taken
        /// lower. When a decrement happens, the status label gets an SL- marker, either by
        /// replacing SL+ or by prefixing "SL- | ". Example: 3 becomes 2, and 1 stays 1.
        /// </summary>
        private void TruSoLuongBangPhimTat()
        {

            VatTuHangHoa vt = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);

            if (vt != null)
            {
                foreach (KhoanMucChungTu kmct in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                {
                    if (kmct.VatTuHangHoa1ID == vt.ID)
                    {
                        if (kmct.Value1 > 1)
                        {
                            kmct.Value1--;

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

        /// <summary>
        /// Adds the typed product to the invoice on Enter. Without a warehouse, any key shows a
        /// warning and nothing else happens.
        /// </summary>
        private void cmbMaHang_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
                {
                    FrmWarning.Show("Thông báo", "Chưa chọn kho.");
                    cmbMaHang.Select();
                    return;
                }

                if (e.KeyChar == '\r')
                {
                    VatTuHangHoa vt = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);

                    // A code not found among in-use products is still accepted if the product uses
                    // discounts, carries an employee commission, or has InChiTietPhieuNhap set.
                    VatTuHangHoa vt2 = DanhMucVatTuHangHoa.GetByMa(cmbMaHang.Text);

                    if (vt2 != null && vt == null)
                    {
                        if (vt2.CoSuDungChietKhau == true || vt2.PhanTramHoaHongChoNV > 0 || vt2.InChiTietPhieuNhap == true)
                            vt = vt2;
                    }

                    if (vt != null && _ChungTu != null)
                    {
                        // Looks for an existing line of this product through a DataTable filter on
                        // its Guid; only the first match is used.
                        DataRow[] rows = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Select("VatTuHangHoa1ID = '" + vt.ID.ToString() + "'");
                        if (rows.Length > 0)
                        {
                            // A missing quantity counts as 0, so the first Enter gives 1. Writing
                            // Value1 fires the Value1 case, so the stock check and line totals run
                            // for each added unit.
                            if (!(rows[0]["Value1"] is decimal))
                                rows[0]["Value1"] = 0;

                            rows[0]["Value1"] = (decimal)rows[0]["Value1"] + 1;


                            // Marks the status label with SL+, either by replacing an SL- marker
                            // or by prefixing "SL+ | ".
                            if (lblThongTinTonKho.Text.Contains("SL"))
                                lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL-", "SL+");
                            else if (!lblThongTinTonKho.Text.Contains("SL+"))
                                lblThongTinTonKho.Text = string.Format("SL+ | {0}", lblThongTinTonKho.Text);
                        }
                        else
                        {
                            // No line exists yet, so a new one is created with this product and
                            // quantity 1 and added to the first dependent document's list.
                            KhoanMucChungTu kmct = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.CreateNew();
                            kmct.VatTuHangHoa1ID = vt.ID;
                            if (CommonLib.convertInt(kmct.Value1) == 0)
                                kmct.Value1 = 1;
                            _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.Add(kmct);
                        }
                    }
                    else
                    {
                        // Unknown codes are reported, except for stores with this name marker,
                        // where the key press is ignored without a message.
                        if (vt == null)
                        {
                            if (!this._Store.Ten.ToUpper().Contains("VALRAREL"))
                                MessageBox.Show("thuốc chưa có trong danh mục.");
                        }
                    }


                    // Focus returns to the code box so the next code can be entered straight away.
                    cmbMaHang.Select();
                    cmbMaHang.Focus();
                }
            }
            catch (Exception ex)
            {
                // The error is shown and logged, then rethrown to the key event's caller.
                FrmExceptionNotifier.ShowAndLog(ex);
                throw;
            }
        }

        private void cmbMaHang_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Only a Guid selection is checked; a Guid the catalog does not know shows a
                // warning, and the selection stays.
                if (cmbMaHang.EditValue is Guid)
                {
                    VatTuHangHoa vt = DanhMucVatTuHangHoa.Instance.GetByID((Guid)cmbMaHang.EditValue);

                    if (vt == null)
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

        /// <summary>
        /// Records the reload time, then reloads the product catalog. Called off the UI thread, it
        /// runs a synchronous LoadFromDB on the UI thread through Invoke. On the UI thread, it
        /// starts a separate thread for LoadFromDB and returns without waiting.
        /// </summary>
        private void ReloadDanhMuc()
        {
            try
            {
                _TimeReloadLatest = DateTime.Now;

                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(delegate { DanhMucVatTuHangHoa.Instance.LoadFromDB(); }));
                    return;
                }

                System.Threading.Thread t = new System.Threading.Thread(Lists.DanhMucVatTuHangHoa.Instance.LoadFromDB);
                t.Start();
            }
            catch (Exception ex)
            {
                // If starting the reload throws, the catalog is loaded synchronously here with the
                // progress display shown.
                BasicForms.FrmProgressBar.StartShowProgress();
                DanhMucVatTuHangHoa.Instance.LoadFromDB();
            }
            finally
            {
                // FinishShowProgress runs on every path, including when no progress display was
                // started.
                BasicForms.FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Reload button: delegates to DoReloadDanhMucHangHoa and shows and logs any error it
        /// throws.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e)
        {
            try
            {
                DoReloadDanhMucHangHoa();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Periodic reload through the button handler, skipped for stores whose name contains this
        /// marker; errors are shown and logged here.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
                    return;

                btnReload_Click(null, null);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion

        private void cmbDoiTuong_EditValueChanged(object sender, EventArgs e)
        {

        }

    }
}
