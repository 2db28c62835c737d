/*
 * Handles cell and control events for a retail sales invoice. The main handler keeps the money
 * columns of each line in step: every write it makes to a cell fires the handler again for that
 * column. Items are added by typing a code and pressing Enter, or by picking an item in the grid.
 * A new line is then checked for stock and filled with a cost price, lot, expiry, prices and VAT
 * rate. Other handlers work out change or shortfall from the cash given, renumber the document
 * when the warehouse changes, reload the item catalog and recompute cost prices for all lines. A
 * warehouse must be chosen before any item is entered, and both the stock check and the cost
 * lookup read `dateNgay` as the document date.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Data;
using GeneralLibs;
using Lists;
using Vouchers;
using BasicForms;
using DevExpress.XtraEditors;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe1366x768_KhaiThueVAT : FrmBase
    {
        /// <summary>
        /// Dispatches on the changed column's Caption, not its ColumnName. Each branch writes other
        /// columns of the same row, and each of those writes re-enters this method, so the branches
        /// form a chain. The guards that compare a value with the product it should equal stop a
        /// column from being rewritten when it already holds that value. Cells can hold DBNull, so
        /// most reads are checked with "is Decimal" before they are cast.
        /// </summary>
        private void DataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            try
            {
                DataRow row = e.Row;
                // truoc khi tinh ton, thu hien check ton

            #region
                switch (e.Column.Caption)
                {
                    // Fires when an item is picked or replaced on a line. It runs the warehouse
                    // and stock checks first, and only then fills the line's defaults.
                    case "VatTuHangHoa1ID":
                        if (row != null && row["VatTuHangHoa1ID"] is Guid)
                        {// nhan vien da chon so luong, gia, xong len chosn thuoc khac
                            try
                            {
                                // Without a warehouse, the stock lookup below has no key. The row
                                // is stored in _DetectedHangTonAm, a Down key press is sent, and
                                // the line gets no defaults. Exceptions from this check are
                                // swallowed, so filling the line continues.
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

                            // Stock checks depend on both the store name and the negative-stock
                            // setting. In the stores that match that name marker, the check always
                            // runs: with negative stock not allowed it blocks the line, and otherwise it
                            // only warns. In all other stores, the check runs only when negative
                            // stock is not allowed. Any exception here is swallowed, so a failed
                            // lookup never blocks adding the item.
                            try
                            {
                                if (DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
                                {
                                    if (Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                                    {//xu ly viec xuat hang bi am
                                        TonKho tonKhoTaiDoiTuongNay = null;
                                        TonKho tonKhoToanBo = null;
                                        // Only the first ref argument is filled by TinhToanTon,
                                        // with stock counted from the latest closing point up to
                                        // the document date for this warehouse and item. SoLuong
                                        // is then read from that argument.
                                        TinhToanTon((Guid)cmbKho.EditValue, (Guid)row["VatTuHangHoa1ID"], ref tonKhoToanBo, ref tonKhoTaiDoiTuongNay);
                                        if (tonKhoToanBo.SoLuong <= 0)
                                        {
                                            _AllowShowMessageXuatHangAm = false;
                                            // The item name comes from the catalog, and the lookup
                                            // uses the ID just written to the row.
                                            MessageBox.Show(string.Format("Không đủ thuốc {0} để xuất", DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten));
                                            _DetectedHangTonAm = row;
                                            SendKeys.Send("{DOWN}");
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        TonKho tonKhoTaiDoiTuongNay = null;
                                        TonKho tonKhoToanBo = null;
                                        TinhToanTon((Guid)cmbKho.EditValue, (Guid)row["VatTuHangHoa1ID"], ref tonKhoToanBo, ref tonKhoTaiDoiTuongNay);
                                        if (tonKhoToanBo.SoLuong <= 0)
                                        {
                                            _AllowShowMessageXuatHangAm = false;
                                            MessageBox.Show(string.Format("Không đủ thuốc {0} để xuất", DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten));
                                        }
                                    }
                                }
                                else
                                {
                                    if (Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                                    {//xu ly viec xuat hang bi am
                                        TonKho tonKhoTaiDoiTuongNay = null;
                                        TonKho tonKhoToanBo = null;
                                        TinhToanTon((Guid)cmbKho.EditValue, (Guid)row["VatTuHangHoa1ID"], ref tonKhoToanBo, ref tonKhoTaiDoiTuongNay);
                                        if (tonKhoToanBo.SoLuong <= 0)
                                        {
                                            _AllowShowMessageXuatHangAm = false;
                                            MessageBox.Show(string.Format("Không đủ thuốc {0} để xuất", DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten));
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

                            // A new line gets quantity 1. Setting it re-enters this handler
                            // through the "Value1" case, which recomputes the line amounts. The
                            // cost price is then refreshed for the item on every line.
                            if (!(row["Value1"] is Decimal))
                                row["Value1"] = 1;
                            // Writes the averaged cost into Value2. That write re-enters the
                            // "Value2" case, which sets Value3 = Value1 × Value2.
                            TinhGiaVonLaiTungDong(row);

                            // The customer record loaded here is not read again inside this
                            // branch.
                            VatTuHangHoa vatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
                            DoiTuongNghiepVu doiTuong = null;
                            if (cmbDoiTuong.EditValue is Guid &&
                                (Guid)cmbDoiTuong.EditValue != Guid.Empty)
                            {
                                doiTuong = DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbDoiTuong.EditValue);
                            }

                            // The lot number is written only when the lookup returns a non-empty
                            // string, so an existing lot is kept otherwise. The lookup runs twice,
                            // once to test and once to assign.
                            if (DanhMucVatTuHangHoa.GetSoLoMuaGanNhat(vatTuHangHoa.ID) != "")
                                row["SoLo"] = DanhMucVatTuHangHoa.GetSoLoMuaGanNhat(vatTuHangHoa.ID);
                            if (DanhMucVatTuHangHoa.GetDateExpireMuaGanNhat(vatTuHangHoa.ID).HasValue)
                                row["DateExpire"] = DanhMucVatTuHangHoa.GetDateExpireMuaGanNhat(vatTuHangHoa.ID);
                            // Value8 is set to 0 before Value12 is written, so the "Value12" case
                            // below reads a zero percentage. With Value12 = 150 it sets Value4 =
                            // round(150 × 100 / 100) = 150.
                            row["Value11"] = 0;
                            row["Value8"] = 0;

                            // Value6 and Value12 both get GiaBia. Each write fires its own case,
                            // and Value4 is recomputed along the way.
                            row["Value6"] = vatTuHangHoa.GiaBia;
                            row["Value12"] = vatTuHangHoa.GiaBia;

                            // Written last, so the "Value10" case runs after Value6 is already set
                            // and gives the final Value4 = Value6 × (1 + rate/100). For example,
                            // Value6 = 100 and Value10 = 10 give Value4 = 110.
                            row["Value10"] = DanhMucVatTuHangHoa.GetVATmuaGanNhat((Guid)row["VatTuHangHoa1ID"]);

                            
                         }
                        break;
                    // A change of quantity rescales every amount that has a unit value. With
                    // Value1 = 3: Value13 = 3 × Value12, Value3 = 3 × Value2, Value7 = 3 × Value6
                    // and Value5 = 3 × Value4. A unit value that is DBNull leaves its amount
                    // untouched.
                    case "Value1":
                        if ((row["Value1"] is Decimal))
                        {
                            if(row["Value12"] is Decimal)
                                row["Value13"] = (Decimal)row["Value1"]*(Decimal)row["Value12"];
                            if (row["Value2"] is Decimal)
                                row["Value3"] = (Decimal)row["Value1"]*(Decimal)row["Value2"];
                            if (row["Value6"] is Decimal)
                                row["Value7"] = (Decimal)row["Value1"] * (Decimal)row["Value6"];
                            if (row["Value4"] is Decimal)
                                row["Value5"] = (Decimal)row["Value1"] * (Decimal)row["Value4"];
                        }
                        break;
                    // Value3 is refreshed only when Value2 is positive and the quantity is set.
                    // The inequality test means an amount that already matches is not written
                    // again. For example, Value1 = 2 and Value2 = 50 give Value3 = 100.
                    case "Value2":

                        if (row["Value1"] is Decimal && (Decimal)row["Value2"] > 0)
                        {
                            if (!(row["Value3"] is Decimal) ||
                                (Decimal)row["Value3"] != (Decimal)row["Value1"] * (Decimal)row["Value2"])
                                row["Value3"] = (Decimal)row["Value1"] * (Decimal)row["Value2"];
                        }
                        break;
                    // This is the inverse of the "Value2" case. It divides only when the quantity
                    // is positive, which avoids division by zero. For example, Value3 = 300 and
                    // Value1 = 3 give Value2 = 100.
                    case "Value3":
                        if (row["Value1"] is Decimal && (Decimal)row["Value1"] > 0)
                        {
                            if (!(row["Value2"] is Decimal) ||
                                (Decimal)row["Value2"] != (Decimal)row["Value3"] / (Decimal)row["Value1"])
                                row["Value2"] = (Decimal)row["Value3"] / (Decimal)row["Value1"];
                        }
                        break;
                    // Value10 is read as a percentage, so 10 gives vat = 0.1. When vat is 0 or
                    // more, Value4 = Value6 × (1 + vat). For example, Value6 = 200 and vat = 0.1
                    // give 220, and vat = 0 copies the value. A negative rate copies Value6 into
                    // Value4 only when the two differ.
                    case "Value6":
                        Decimal vat = CommonLib.ConvertToDecimal(row["Value10"]) / 100;

                        {
                            if (vat >= 0)
                            {
                                if (!(row["Value4"] is Decimal) || (Decimal)row["Value4"] != (Decimal)row["Value6"] * (1 + vat))
                                {
                                    row["Value4"] = (Decimal)row["Value6"] * (1 + vat);
                                }
                            }
                            else
                            {
                                //gia ban != gia ban le
                                if (CommonLib.ConvertToDecimal(row["Value6"]) != CommonLib.ConvertToDecimal(row["Value4"]))
                                    row["Value4"] = (Decimal)row["Value6"];
                            }
                            // Value7 is the quantity times Value6. For example, 2 × 200 = 400. Its
                            // write re-enters the "Value7" case, which also refreshes Value9.
                            if (row["Value1"] is Decimal && row["Value6"] is Decimal)
                            {
                                row["Value7"] = (Decimal)row["Value1"] * (Decimal)row["Value6"];
                            }
                        }
                        break;
                    case "Value7":
                        {
                            // Value7 / Value1 is divided only when the quantity is not zero. The line discount
                            // Value9 is Value7 × Value11 / 100: for example, 500 × 5 / 100 = 25.
                            if (row["Value1"] is Decimal && (Decimal)row["Value1"] != 0 &&
                                (!(row["Value6"] is Decimal) || (Decimal)row["Value6"] != (Decimal)row["Value7"] / (Decimal)row["Value1"]))
                            {
                                // Recovers the unit value from the amount. For example, Value7 =
                                // 400 and Value1 = 2 give Value6 = 200. The guard above skips the
                                // write when Value6 already equals that quotient.
                                row["Value6"] = (Decimal)row["Value7"] / (Decimal)row["Value1"];
                            }
                            // Value11 is cast without a DBNull check. New item lines set it to 0
                            // before any Value7 write. An exception here reaches the outer catch.
                            row["Value9"] = (Decimal)row["Value7"] * (Decimal)row["Value11"] / 100;
                        }

                        break;
                    // This is the reverse of the "Value6" case. It uses vat > 0 rather than >= 0,
                    // so a zero rate takes the copy branch. For example, Value4 = 220 and vat =
                    // 0.1 give Value6 = 220 / 1.1 = 200.
                    case "Value4":
                        vat = CommonLib.ConvertToDecimal(row["Value10"]) / 100;

                        {
                            if (vat > 0)
                            {
                                if (CommonLib.ConvertToDecimal(row["Value6"]) != CommonLib.ConvertToDecimal(row["Value4"]))
                                {
                                    row["Value6"] = (Decimal)row["Value4"] / (Decimal)(1 + vat);
                                }
                            }
                            else
                            {
                                if (row["Value4"] is Decimal && row["Value6"] is Decimal &&
                                    (Decimal)row["Value6"] != (Decimal)row["Value4"])
                                    row["Value6"] = (Decimal)row["Value4"];
                            }

                            // Value5 is rewritten only when it differs from Value4 × Value1. For
                            // example, 2 × 220 = 440.
                            if (row["Value1"] is Decimal && row["Value4"] is Decimal)
                            {
                                Decimal Value5 = CommonLib.ConvertToDecimal(row["Value5"]);
                                Decimal Value4 = CommonLib.ConvertToDecimal(row["Value4"]);
                                Decimal Value1 = CommonLib.ConvertToDecimal(row["Value1"]);
                                if (Value5 != Value4 * Value1)
                                    row["Value5"] = (Decimal)row["Value1"] * (Decimal)row["Value4"];
                            }

                            // Value8 is the percentage by which Value4 falls below Value12. For
                            // example, Value4 = 90 and Value12 = 100 give 100 − 90 × 100 / 100 =
                            // 10. The step is skipped when Value12 is 0, which avoids division by
                            // zero.
                            Decimal value12 = CommonLib.ConvertToDecimal(row["Value12"]);
                            if (value12 != 0)
                            {
                                if (!(row["Value12"] is Decimal) ||
                                    !(row["Value4"] is Decimal) ||
                                    (Decimal)row["Value8"] != 100 - (Decimal)row["Value4"] * 100 / (Decimal)row["Value12"])
                                {
                                    row["Value8"] = 100 - (Decimal)row["Value4"] * 100 / (Decimal)row["Value12"];
                                }
                            }
                        }

                        break;
                    // Recovers Value4 from the amount when the quantity is nonzero. For example,
                    // Value5 = 440 and Value1 = 2 give Value4 = 220. The totals are refreshed
                    // after every Value5 change, even when no division happens.
                    case "Value5":
                        if (row["Value1"] is Decimal && row["Value5"] is Decimal)
                        {
                            Decimal temp = CommonLib.ConvertToDecimal(row["Value1"]);
                            if (temp != 0)
                            {
                                if ((Decimal)row["Value4"] != (Decimal)row["Value5"] / (Decimal)row["Value1"])
                                    row["Value4"] = (Decimal)row["Value5"] / (Decimal)row["Value1"];
                            }
                        }

                        // In this handler, FillTongCong is called only from the "Value5" case, so
                        // totals follow edits to Value5.
                        FillTongCong();
                        break;
                    // No dependent columns are recomputed when Value8 itself is edited.
                    case "Value8":
                        break;
                    // Value4 is derived from Value12 less the Value8 percentage and then rounded.
                    // Decimal rounding sends midpoints to the even neighbour, so Value12 = 125 and
                    // Value8 = 10 give 112.5, which becomes 112. Value13 is then the quantity
                    // times Value12.
                    case "Value12":
                        if (row["Value12"] != DBNull.Value && row["Value8"] != DBNull.Value)
                        {
                            row["Value4"] =Math.Round((Decimal)row["Value12"]*(100 - (Decimal) row["Value8"])/100);
                        }

                        if (e.Row["Value12"] != DBNull.Value && e.Row["Value1"] != DBNull.Value)
                        {
                            e.Row["Value13"] = (Decimal)e.Row["Value1"]*(Decimal)e.Row["Value12"];
                        }

                        break;
                    // Same formula as the "Value6" case, started from a change of the VAT rate
                    // instead. This branch does not touch Value7.
                    case "Value10":
                        vat = CommonLib.ConvertToDecimal(row["Value10"]) / 100;
                        {
                            if (vat >= 0)
                            {
                                if (!(row["Value4"] is Decimal) || (Decimal)row["Value4"] != (Decimal)row["Value6"] * (1 + vat))
                                {
                                    row["Value4"] = (Decimal)row["Value6"] * (1 + vat);
                                }
                            }
                            else
                            {
                                row["Value4"] = (Decimal)row["Value6"];
                            }
                        }
                        break;
                }

            #endregion
            }
            catch (Exception ex)
            {
                // Any exception in any case is shown and logged here. Writes already made to the
                // row stay in place.
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }


        /// <summary>
        /// Averages the item's cost across all warehouses from the latest closing point before the
        /// document date, then stores it in Value2. Under the BinhQuanGiaNhap setting it uses the
        /// Nhap average. Otherwise it uses the Mua average and falls back to the Nhap average when
        /// that result is 0 or less.
        /// </summary>
        void TinhGiaVonLaiTungDong(DataRow row)
        {
            try
            {
                // The closing point is looked up for the document date, so moving `dateNgay`
                // changes which period is averaged.
                ThoiDiemKhoaSo thoiDiemKhoaSoGanNhat = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(dateNgay.DateTime);

                if (row["VatTuHangHoa1ID"] is Guid)
                {
                    Guid vatTuHangHoaID = (Guid)row["VatTuHangHoa1ID"];
                    Decimal giaNhap = 0;
                    if (Config.PhuongPhapTinhGiaTonKho == GeneralLibs.PhuongPhapTinhGiaTonKho.BinhQuanGiaNhap)
                    {
                        giaNhap =
                            DanhMucVatTuHangHoa.Instance.GetGiaVonNhapTrungBinhToanBoCacKhoByID(vatTuHangHoaID,
                                                                                     thoiDiemKhoaSoGanNhat.ID,
                                                                                     thoiDiemKhoaSoGanNhat.ThoiDiem,
                                                                                     dateNgay.DateTime);
                    }
                    else
                    {
                        
                        giaNhap =
                            DanhMucVatTuHangHoa.Instance.GetGiaVonMuaTrungBinhToanBoCacKhoByID(vatTuHangHoaID,
                                                                                     thoiDiemKhoaSoGanNhat.ID,
                                                                                     thoiDiemKhoaSoGanNhat.ThoiDiem,
                                                                                     dateNgay.DateTime);
                        if (giaNhap <= 0)
                            giaNhap =
                                DanhMucVatTuHangHoa.Instance.GetGiaVonNhapTrungBinhToanBoCacKhoByID(vatTuHangHoaID,
                                                                                         thoiDiemKhoaSoGanNhat.ID,
                                                                                         thoiDiemKhoaSoGanNhat.
                                                                                             ThoiDiem,
                                                                                         dateNgay.DateTime);

                    }
                    // This write re-enters DataTable_ColumnChanged through the "Value2" case,
                    // which then updates Value3.
                    row["Value2"] = giaNhap;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Opens a connection only when both IDs are non-empty, and leaves both ref arguments
        /// unchanged otherwise. Only the first ref argument is assigned, from stock counted between
        /// the latest closing point and the document date for this warehouse.
        /// </summary>
        void TinhToanTon(Guid khoID, Guid vatTuHangHoaID, ref TonKho  tonTaiKhoNay, ref TonKho tonToanBo)
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);

            try
            {
                if (khoID != Guid.Empty && vatTuHangHoaID != Guid.Empty)
                {
                    conn.Open();

                    SqlCommand cmd = conn.CreateCommand();

                    VatTuHangHoa vatTu = DanhMucVatTuHangHoa.Instance.GetByID(vatTuHangHoaID);

                    {
                        tonTaiKhoNay = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(cmd, dateNgay.DateTime, khoID, vatTuHangHoaID);
                    }

                }
            }
            catch (SqlException ex)
            {
                // A SQL error is turned into a CustomException that carries a readable message.
                // Other exceptions are rethrown unchanged if they are already CustomException, or
                // rewrapped with only their message.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                // Runs on every path, including when the IDs are empty and the connection was
                // never opened.
                conn.Close();
            }
        }

        /// <summary>
        /// Recomputes the difference between cash given and the invoice total whenever the total
        /// changes. For example, given 500 against a total of 420 shows 80 under the first label,
        /// and given 400 shows 20 under the second. The difference is always written as a positive
        /// number, and the label tells which case applies.
        /// </summary>
        private void txtTongSoTien_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if ((txtSoTienKhachDua.EditValue is Decimal) && (txtTongSoTien.EditValue is Decimal))
                {
                    if ((Decimal) txtSoTienKhachDua.EditValue >= (Decimal) txtTongSoTien.EditValue)
                    {
                        lblTienThua.Text = "Tiền thừa";
                        txtSoTienTraLai.EditValue = (Decimal) txtSoTienKhachDua.EditValue -
                                                    (Decimal) txtTongSoTien.EditValue;
                    }
                    else
                    {
                        lblTienThua.Text = "Tiền thiếu ";
                        txtSoTienTraLai.EditValue = (Decimal) txtTongSoTien.EditValue -
                                                    (Decimal) txtSoTienKhachDua.EditValue;
                    }
                }
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Does the same calculation when the cash given changes. It also colours the result box,
        /// so a surplus and a shortfall look different.
        /// </summary>
        private void txtSoTienKhachDua_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtSoTienKhachDua.EditValue is Decimal && txtTongSoTien.EditValue is Decimal)
                {

                    if ((Decimal)txtSoTienKhachDua.EditValue >= (Decimal)txtTongSoTien.EditValue)
                    {
                        lblTienThua.Text = "Tiền thừa";
                        txtSoTienTraLai.EditValue = (Decimal)txtSoTienKhachDua.EditValue - (Decimal)txtTongSoTien.EditValue;
                        txtSoTienTraLai.BackColor = Color.SkyBlue;
                    }
                    else
                    {
                        lblTienThua.Text = "Tiền thiếu ";
                        txtSoTienTraLai.EditValue = (Decimal)txtTongSoTien.EditValue - (Decimal)txtSoTienKhachDua.EditValue;
                        txtSoTienTraLai.BackColor = Color.LightSalmon;
                    }
                }
                // Sends the item count, total, cash given and difference to
                // FrmEditHoaDonBanLe_ForShow once for each open instance of that form. Failures
                // here are swallowed, so a display error never blocks the cash entry.
                try
                {
                    var openedForms = Application.OpenForms;

                    foreach (var form in openedForms)
                    {
                        if (form is FrmEditHoaDonBanLe_ForShow)
                        {
                            FrmEditHoaDonBanLe_ForShow.TranferData(new List<object>
                                                                       {
                                                                           txtTongDauHang.EditValue,
                                                                           txtTongSoTien.EditValue,
                                                                           txtSoTienKhachDua.EditValue,
                                                                           txtSoTienTraLai.EditValue
                                                                       });
                        }
                    }
                }
                catch (Exception ex)
                {
                }

            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Turns Enter into Tab, so Enter moves focus to the next control.
        /// </summary>
        private void cmbDoiTuong_KeyPress(object sender, KeyPressEventArgs e)
        {
            if( e.KeyChar == (char)Keys.Enter)
            {
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Saves a newly chosen warehouse to the local settings file only when it differs from the
        /// saved one, then regenerates the document number.
        /// </summary>
        private void cmbKho_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbKho.EditValue is Guid && (Guid)cmbKho.EditValue != Guid.Empty && (Guid)cmbKho.EditValue != LocalSettings.HeThong.KhoID)
                {
                    LocalSettings.HeThong.KhoID = (Guid)cmbKho.EditValue;
                    LocalSettings.HeThong.Save2File();
                }
                //kiểm tra lỗi cmpbo kho
                if (cmbKho.Text == "" && cmbKho.EditValue == null)
                    cmbKho.EditValue = Guid.Empty;

                // A blank combo with a null value is set to Guid.Empty first, so this cast does
                // not throw.
                Lists.Kho kho = DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);
                // For the store whose name contains the first checked marker, the number in
                // `txtSo` is left unchanged.
                if(_Store.Ten.ToUpper().Contains("QUAMEVIA"))
                {
                    return;
                }
                if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                {
                    // For the store with the second marker, the number uses the warehouse code
                    // plus "BL" and 7 when the warehouse is found. Without a warehouse it uses the
                    // default overload.
                    if (kho != null)
                        txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, kho.Ma + "BL", 7, true);
                    else
                        txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);

                }
                else txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Lowers the quantity of the line matching the typed code by 1, and never below 1. It
        /// stops at the first matching line, whether or not it lowered the quantity.
        /// </summary>
        void TruSoLuongBangPhimTat()
        {
            VatTuHangHoa vatTu = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
            if (vatTu != null)
            {
                foreach (KhoanMucChungTu khoanMuc in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                {
                    if (khoanMuc.VatTuHangHoa1ID == vatTu.ID)
                    {
                        if (khoanMuc.Value1 > 1)
                        {
                            khoanMuc.Value1 -= 1;

                            // Any label containing "SL" gets "SL+" swapped for "SL-". A label
                            // without "SL" gets a "SL- | " prefix.
                            if (lblThongTinTonKho.Text.Contains("SL"))
                                lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL+", "SL-");
                            else if (!lblThongTinTonKho.Text.Contains("SL-"))
                                lblThongTinTonKho.Text = string.Format("SL- | {0}", lblThongTinTonKho.Text);
                        }
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// The warehouse check runs on every key press, before the Enter test, so typing without a
        /// warehouse shows the warning each time. Enter adds the item only while the document is
        /// being created or modified.
        /// </summary>
        private void cmbMaHang_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
                {
                    FrmWarning.Show("Thông báo", "Chưa chọn kho.");
                    return;
                }
                if (e.KeyChar == (char)Keys.Enter && (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying))
                {
                    VatTuHangHoa vatTu = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
                    if (vatTu != null && _ChungTu != null)
                    {


                        // Looks for an existing line with this item by filtering the lines table
                        // on the item's ID.
                        DataRow[] rows = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Select("VatTuHangHoa1ID = '" + vatTu.ID.ToString() + "'");
                        if (rows.Length > 0)
                        {
                            // A DBNull quantity becomes 0 before the increment, so the first scan
                            // gives 1.
                            if (!(rows[0]["Value1"] is Decimal)) rows[0]["Value1"] = 0;
                            rows[0]["Value1"] = (Decimal)rows[0]["Value1"] + 1;

                            // This mirrors TruSoLuongBangPhimTat with "SL+" and "SL-" swapped.
                            if (lblThongTinTonKho.Text.Contains("SL"))
                                lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL-", "SL+");
                            else if (!lblThongTinTonKho.Text.Contains("SL+"))
                                lblThongTinTonKho.Text = string.Format("SL+ | {0}", lblThongTinTonKho.Text);
                            return;
                        }
                        else
                        {
                            // A code not yet on the invoice gets a new line with quantity 1.
                            KhoanMucChungTu khoanMuc = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.CreateNew();
                            khoanMuc.VatTuHangHoa1ID = vatTu.ID;
                            if (CommonLib.convertInt(khoanMuc.Value1) == 0)
                                khoanMuc.Value1 = 1;
                            _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.Add(khoanMuc);
                        }
                    }
                    else if (vatTu == null)
                    {
                        // For the store with the second name marker, an unknown code is ignored
                        // without a message.
                        if (!_Store.Ten.ToUpper().Contains("VALRAREL"))
                        {
                            MessageBox.Show("thuốc chưa có trong danh mục.");
                        } 
                    }
                    // Focus returns to the code box, so the next item can be entered at once.
                    cmbMaHang.Select();
                    cmbMaHang.Focus();
                }
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Records the reload time, then reloads the item catalog. When called off the UI thread,
        /// it marshals the load onto the UI thread and runs it synchronously. On the UI thread, it
        /// starts the load on a new background thread and returns straight away.
        /// </summary>
        void ReloadDanhMuc()
        {
            try
            {

                _TimeReloadLatest = DateTime.Now;
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(() =>
                    {
                        DanhMucVatTuHangHoa.Instance.LoadFromDB();
                    }));
                    return;
                }
                Thread t = new Thread(DanhMucVatTuHangHoa.Instance.LoadFromDB);
                t.Start();
            }
            catch (Exception ex)
            {
                // If starting the reload throws, the catalog is loaded synchronously with a
                // progress display. The finally block closes the display on every path, including
                // the early return.
                FrmProgressBar.StartShowProgress();
                DanhMucVatTuHangHoa.Instance.LoadFromDB();
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Warns when a picked item ID is missing from the loaded catalog, for example when the
        /// catalog has not been reloaded after the item was added.
        /// </summary>
        private void cmbMaHang_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbMaHang.EditValue is Guid )
                {
                    VatTuHangHoa vatTu = DanhMucVatTuHangHoa.Instance.GetByID((Guid)cmbMaHang.EditValue);
                    if (vatTu == null)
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
                DoReloadDanhMucHangHoa();
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Each tick reloads the item catalog through the same path as the reload button, except in
        /// the store with the first name marker.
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
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void cmbDoiTuong_EditValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Recomputes the cost price of every line with the same rule as TinhGiaVonLaiTungDong,
        /// writing each result to Value2. The status shows progress as "done/total", for example
        /// 3/10.
        /// </summary>
        private void btnTinhGiaXuatKho_Click(object sender, EventArgs e)
        {
            try
            {
                FrmProgressBar.StartShowProgress();
                FrmProgressBar.Status = "Đang tính giá vốn thuốc xuất kho";

                // thuc hien tinh gia von xuat kho
                try
                {
                    int i = 0;
                    foreach (KhoanMucChungTu khoanMuc in _ChungTu.DanhSachKhoanMuc)
                    {
                        // The closing point is looked up again for each line, always for the same
                        // document date.
                        ThoiDiemKhoaSo thoiDiemKhoaSoGanNhat = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(dateNgay.DateTime);
                        Decimal giaNhap = 0;
                        if (Config.PhuongPhapTinhGiaTonKho == GeneralLibs.PhuongPhapTinhGiaTonKho.BinhQuanGiaNhap)
                        {
                            giaNhap = DanhMucVatTuHangHoa.Instance.GetGiaVonNhapTrungBinhToanBoCacKhoByID(khoanMuc.VatTuHangHoa1ID, thoiDiemKhoaSoGanNhat.ID, thoiDiemKhoaSoGanNhat.ThoiDiem, dateNgay.DateTime);
                        }
                        else
                        {
                            giaNhap = DanhMucVatTuHangHoa.Instance.GetGiaVonMuaTrungBinhToanBoCacKhoByID(khoanMuc.VatTuHangHoa1ID, thoiDiemKhoaSoGanNhat.ID, thoiDiemKhoaSoGanNhat.ThoiDiem, dateNgay.DateTime);
                            if (giaNhap <= 0)
                                giaNhap = DanhMucVatTuHangHoa.Instance.GetGiaVonNhapTrungBinhToanBoCacKhoByID(khoanMuc.VatTuHangHoa1ID, thoiDiemKhoaSoGanNhat.ID, thoiDiemKhoaSoGanNhat.ThoiDiem, dateNgay.DateTime);
                        }
                        khoanMuc.Value2 = giaNhap;
                        i++;
                        FrmProgressBar.Status = string.Format("Đã tính {0}/{1}", i, _ChungTu.DanhSachKhoanMuc.Count);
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
                // The progress display is closed on success here and on failure in the outer
                // catch, so it never stays open after an error.
                FrmProgressBar.FinishShowProgress();
            }
            catch (Exception ex)
            {
                FrmProgressBar.FinishShowProgress();
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
    }
}
