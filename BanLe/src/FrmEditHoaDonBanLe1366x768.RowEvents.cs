/*
 * Handles the line-grid and closing events of the retail sales-invoice form. It keeps each line's
 * quantity, cost, price, discount and amount columns consistent, checks stock when a product or
 * quantity is entered, and refreshes the totals. DataTable_ColumnChanged does most of the work.
 * Each write it makes to another column raises ColumnChanged again, so one edit cascades through
 * related columns until the comparison guards find the values already agree. A rejected line is
 * recorded in _DetectedHangTonAm, and DataTable_RowChanged later removes it, recalculates totals
 * and sends them to any open FrmEditHoaDonBanLe_ForShow form.
 */
#region using
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using BasicForms;
using Vouchers;
using CustomControls;
using GeneralLibs;
using Lists;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using KhuyenMai;
#endregion
namespace BanLe
{
    public partial class FrmEditHoaDonBanLe1366x768 : FrmBase
    {
        /// <summary>
        /// On close, offers to save an existing voucher that has lines; if the user answers Yes and
        /// Save returns false, the form stays open.
        /// </summary>
        private void FrmEditHoaDonBanLe_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Only a voucher with a non-empty ChungTuID can prompt; for any other, closing is
                // explicitly allowed.
                if (_ChungTu != null && _ChungTu.ChungTuID != System.Guid.Empty)
                {
                    String ma = DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ma;
                    int so = 0;
                    // Counts the lines in the grid's table; it stays 0 when the grid is not bound
                    // to a DataTable, and a count of 0 suppresses the prompt.
                    if (customGridKhoanMuc.DataSource is DataTable) so = (customGridKhoanMuc.DataSource as DataTable).Rows.Count;
                    // The prompt appears only when _EditState is neither Modifying nor
                    // CreatingNew, the voucher type code is not PhieuDatHang or PhieuKiemKe, and
                    // at least one line exists.
                    if (_EditState != EditState.Modifying && _EditState != EditState.CreatingNew && ma != "PhieuDatHang"
                        && ma != "PhieuKiemKe" && so > 0
                        )
                    {
                        if (MessageBox.Show("Chứng từ này chưa Lưu. Bạn có muốn Lưu không?", "Cảnh báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            // A failed save cancels the close so the entered lines stay on screen;
                            // answering No closes without saving.
                            if (!Save()) e.Cancel = true;
                        }
                    }
                }
                else e.Cancel = false;
            }
            catch (Exception ex)
            {
                // An exception whose message begins with the DataRow-removed text is ignored and
                // the close goes ahead; any other error cancels closing and is shown and logged.
                if (!ex.Message.StartsWith("This row has been removed from a table and does not have any data.  BeginEdit() will allow creation of new data in this row."))
                {
                    e.Cancel = true;
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
            }
        }

        /// <summary>
        /// Keeps the totals current after a line is deleted, including the removal done in
        /// DataTable_RowChanged.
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
        /// Runs after a row change is committed. A line flagged by DataTable_ColumnChanged is
        /// actually removed here, because ColumnChanged only records it and returns.
        /// </summary>
        private void DataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            try
            {
                // A flagged line is dropped when no warehouse is chosen, meaning the EditValue is
                // not a Guid or is empty.
                if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
                {
                    if (_DetectedHangTonAm != null)
                    {
                        if (customGridKhoanMuc.DataSource is DataTable) (customGridKhoanMuc.DataSource as DataTable).Rows.Remove(_DetectedHangTonAm);
                        _DetectedHangTonAm = null;
                    }
                }
                // A flagged line is also dropped when the negative-stock setting is KhongDuocPhep,
                // the only other case in which ColumnChanged flags a line.
                if (Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                {
                    if (_DetectedHangTonAm != null)
                    {
                        if (customGridKhoanMuc.DataSource is DataTable) (customGridKhoanMuc.DataSource as DataTable).Rows.Remove(_DetectedHangTonAm);
                        _DetectedHangTonAm = null;
                    }
                }
                // Totals are refreshed after any removal so that they match the remaining rows.
                FillTongCong();
                try
                {
                    // Sends the four summary editor values and _GridDataSouce through the static
                    // TranferData, once for each open FrmEditHoaDonBanLe_ForShow. Any exception
                    // here is ignored, so editing continues either way.
                    var arr = Application.OpenForms;
                    foreach (Form frm in arr)
                    {
                        if (frm is FrmEditHoaDonBanLe_ForShow)
                        {

                            FrmEditHoaDonBanLe_ForShow.TranferData(new List<object>() { txtTongDauHang.EditValue, txtTongSoTien.EditValue, txtSoTienKhachDua.EditValue, txtSoTienTraLai.EditValue }, _GridDataSouce);
                        }

                    }
                }
                catch (Exception) { }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Keeps a line's dependent columns in step with the column just edited, which is chosen by
        /// its Caption; in ADO.NET the Caption equals the column name unless one was set. Writes to
        /// other columns re-enter this handler, and the inequality checks before most writes end
        /// the recursion once a pair agrees. Example: Value1 = 2 and Value2 = 5 set Value3 to 10,
        /// and the Value3 case then finds 10 / 2 = 5 equal to Value2 and writes nothing.
        /// </summary>
        private void DataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            try
            {
                DataRow row = e.Row;
                switch (e.Column.Caption)
                {
                    // Picking a product first checks the warehouse and stock, then fills the
                    // default quantity, cost, discount, list price and commission.
                    case "VatTuHangHoa1ID":
                        if (row != null && (row["VatTuHangHoa1ID"] is Guid))
                        {
                            try
                            {
                                // Without a warehouse, the line is flagged and a Down keystroke
                                // moves off it so that DataTable_RowChanged can drop it; nothing
                                // else is filled.
                                if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
                                {
                                    BasicForms.FrmWarning.Show("Thông báo", "Chưa chọn kho.");
                                    _DetectedHangTonAm = row;
                                    System.Windows.Forms.SendKeys.Send("{DOWN}");
                                    return;
                                }
                            }
                            catch (Exception ex)
                            { }

                            // Any exception in this stock check is ignored, and the line is still
                            // filled below.
                            try
                            {
                                // Stores whose upper-case name contains "WELLEREN" warn about
                                // zero stock even when selling beyond stock is allowed. They block
                                // the line only when it is not allowed.
                                if (DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
                                {
                                    // Here zero stock blocks the line the same way as the general
                                    // branch below: it warns, flags the line, moves off it and
                                    // fills nothing.
                                    if (Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                                    {
                                        TonKho tonTaiKhoNay = null;
                                        TonKho tonToanBo = null;
                                        // Reads stock in the chosen warehouse up to the voucher
                                        // date. The cast to int truncates, so 0.5 units counts as
                                        // 0 and is treated as out of stock.
                                        this.TinhToanTon((Guid)cmbKho.EditValue, (Guid)row["VatTuHangHoa1ID"], ref tonTaiKhoNay, ref tonToanBo);
                                        if ((int)tonTaiKhoNay.SoLuong <= 0)
                                        {
                                            // Makes the next shortage in the Value1 case skip its
                                            // own message, so the user sees only this warning; the
                                            // Value1 case then sets the flag back to true.
                                            this._AllowShowMessageXuatHangAm = false;
                                            MessageBox.Show(string.Format("Không đủ thuốc {0} để xuất", DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten));
                                            _DetectedHangTonAm = row;
                                            SendKeys.Send("{DOWN}");
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        // When selling below stock is allowed, the warning is
                                        // shown but the line is kept and filled normally.
                                        TonKho tonTaiKhoNay = null;
                                        TonKho tonToanBo = null;
                                        this.TinhToanTon((Guid)cmbKho.EditValue, (Guid)row["VatTuHangHoa1ID"], ref tonTaiKhoNay, ref tonToanBo);
                                        if ((int)tonTaiKhoNay.SoLuong <= 0)
                                        {
                                            this._AllowShowMessageXuatHangAm = false;
                                            MessageBox.Show(string.Format("Không đủ thuốc {0} để xuất", DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten));
                                        }
                                    }
                                }
                                else if (Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                                {
                                    TonKho tonTaiKhoNay = null;
                                    TonKho tonToanBo = null;
                                    this.TinhToanTon((Guid)cmbKho.EditValue, (Guid)row["VatTuHangHoa1ID"], ref tonTaiKhoNay, ref tonToanBo);
                                    if ((int)tonTaiKhoNay.SoLuong <= 0)
                                    {
                                        this._AllowShowMessageXuatHangAm = false;
                                        MessageBox.Show(string.Format("Không đủ thuốc {0} để xuất", DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten));
                                        _DetectedHangTonAm = row;
                                        SendKeys.Send("{DOWN}");
                                        return;
                                    }
                                }
                            }
                            catch (Exception)
                            {

                            }
                            // A new line defaults to quantity 1, and that assignment runs the
                            // Value1 case. The unit cost is then refreshed for every line.
                            if (!(row["Value1"] is Decimal)) row["Value1"] = 1;
                            // Sets Value2 to the current average cost, and the Value2 case turns
                            // that into Value3 because Value1 is now set. If this throws, the rest
                            // of the case is skipped and the outer handler reports the error.
                            TinhGiaVonLaiTungDong(row);

                            // Discount (Value8) is chosen in this order: the active promotion's
                            // rule for the selected customer, then the customer's VIP discount
                            // when it is above zero, then the product's ChietKhauBanLe.
                            VatTuHangHoa vthh = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
                            DoiTuongNghiepVu doiTuong = null;
                            if (cmbDoiTuong.EditValue is Guid && (Guid)cmbDoiTuong.EditValue != Guid.Empty)
                            {
                                doiTuong = DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbDoiTuong.EditValue);
                            }

                            // ob is looked up only when a promotion is active and a customer is
                            // selected; when it is null, promotion rules are skipped entirely.
                            KhuyenMai.DoiTuongKhuyenMai ob = null;
                            if (this._ActiveChuongTrinhKhuyenMai != null && cmbDoiTuong.EditValue is Guid)
                                ob = KhuyenMai.DanhMucDoiTuongKhuyenMai.Instance.GetByIDs(_ActiveChuongTrinhKhuyenMai.ID,
                                    (Guid)cmbDoiTuong.EditValue);

                            if (ob != null)
                            {
                                // For a time-based promotion, the product's own detail row
                                // supplies the discount and tags the line with the programme ID; a
                                // product not in the programme gets 0.
                                if (_ActiveChuongTrinhKhuyenMai != null && _ActiveChuongTrinhKhuyenMai.KieuKhuyenMai == (int)GeneralLibs.KieuKhuyenMai.TheoThoiGian)
                                {
                                    var chiTietKM = KhuyenMai.DanhMucChiTietKhuyenMaiTheoThoiGian.Instance.GetByKey(this._ActiveChuongTrinhKhuyenMai.ID, vthh.ID);
                                    if (chiTietKM != null)
                                    {
                                        row["Value8"] = chiTietKM.ChietKhauKhuyenMai;
                                        row["ChuongTrinhKhuyenMaiID"] = _ActiveChuongTrinhKhuyenMai.ID;
                                    }
                                    else row["Value8"] = 0;
                                }
                                else if (_ActiveChuongTrinhKhuyenMai != null && _ActiveChuongTrinhKhuyenMai.KieuKhuyenMai == (int)GeneralLibs.KieuKhuyenMai.TheoTongTienTichLuy)
                                {
                                    if (cmbDoiTuong.EditValue is Guid)
                                    {
                                        if (ob != null)
                                        {
                                            // For a cumulative-spend promotion, the customer's
                                            // total over the programme's counting window picks the
                                            // first tier whose range [TongTienTu, TongTienDen)
                                            // contains it. Example: with tiers 0–1,000,000 at 2
                                            // and 1,000,000–5,000,000 at 5, a total of 2,500,000
                                            // gives 5; a total outside every tier leaves 0.
                                            Decimal chietKhau = 0;
                                            Decimal tongTienTichLuy = 0;
                                            tongTienTichLuy = KhuyenMai.DanhMucChiTietKhuyenMaiTheoTongTienTichLuy.Instance.CalculateTongTienTichLuyTheoKhachHang((Guid)cmbDoiTuong.EditValue, _ActiveChuongTrinhKhuyenMai.NgayBatDauTinhTongTien, _ActiveChuongTrinhKhuyenMai.NgayKetThucTinhTongTien);
                                            foreach (KhuyenMai.ChiTietKhuyenMaiTheoTongTienTichLuy data in KhuyenMai.DanhMucChiTietKhuyenMaiTheoTongTienTichLuy.Filter("ChuongTrinhKhuyenMaiID = '" + this._ActiveChuongTrinhKhuyenMai.ID + "'"))
                                            {
                                                if (data.TongTienTu <= tongTienTichLuy && tongTienTichLuy < data.TongTienDen)
                                                {
                                                    if (data != null) chietKhau = data.ChietKhauKhuyenMai;
                                                    break;
                                                }
                                            }
                                            // A non-negative discount, including 0 when no tier
                                            // matched, is written and the line is tagged with the
                                            // programme; a negative tier discount becomes 0 and
                                            // the line is not tagged.
                                            if (chietKhau >= 0)
                                            {
                                                row["Value8"] = chietKhau;
                                                row["ChuongTrinhKhuyenMaiID"] = _ActiveChuongTrinhKhuyenMai.ID;
                                            }
                                            else row["Value8"] = 0;
                                        }
                                        else row["Value8"] = 0;
                                    }
                                }
                                else if (doiTuong != null && doiTuong.ChietKhauTheVIP > 0)
                                {
                                    row["Value8"] = doiTuong.ChietKhauTheVIP;
                                }
                                else
                                {
                                    row["Value8"] = vthh.ChietKhauBanLe;
                                }
                            }
                            else if (doiTuong != null && doiTuong.ChietKhauTheVIP > 0)
                            {
                                row["Value8"] = doiTuong.ChietKhauTheVIP;
                            }
                            else
                            {
                                row["Value8"] = vthh.ChietKhauBanLe;
                            }

                            // Value8 is written before Value12, so if Value12 is still empty the
                            // Value8 case leaves Value6 alone. It is this write that fires the
                            // Value12 case, which computes Value6 from the list price and discount
                            // and Value13 from the quantity.
                            row["Value12"] = vthh.GiaBia;

                            row["Value11"] = vthh.PhanTramHoaHongChoNV;
                        }
                        break;
                    // A quantity edit is compared with stock as of one second before the voucher
                    // time; the quantity is then either rejected or all amount columns are
                    // recomputed.
                    case "Value1":        //Số Lượng
                        if (row["Value1"] is Decimal)
                        {
                            try
                            {
                                TonKho tonToanBo = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(dateNgay.DateTime.AddSeconds(-1), (Guid)cmbKho.EditValue, (Guid)row["VatTuHangHoa1ID"]);
                                // When stock covers the quantity, the else branch recalculates; a
                                // shortage is then rejected or accepted according to the setting.
                                if (tonToanBo.SoLuong < (Decimal)row["Value1"])
                                {
                                    if (Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                                    {
                                        if (this._AllowShowMessageXuatHangAm)
                                        {
                                            MessageBox.Show(string.Format("Không đủ thuốc {0} để xuất", DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten));
                                        }
                                        // Turns the shortage message back on after one skipped
                                        // use, and blocks saving until a later quantity passes the
                                        // check.
                                        this._AllowShowMessageXuatHangAm = true;
                                        this._AllowSave = false;
                                        // Falls back to the quantity implied by Value13 / Value12,
                                        // or clears the quantity if it already equals that.
                                        // Example: Value13 = 30,000 and Value12 = 10,000 give 3.
                                        // If 3 is also short, the case runs again, finds Value1
                                        // already equals 3 and sets DBNull; the case then stops
                                        // because Value1 is no longer a decimal.
                                        if (row["Value12"] is decimal && row["Value13"] is decimal && (decimal)row["Value1"] != (decimal)row["Value13"] / (decimal)row["Value12"])
                                        {
                                            row["Value1"] = (decimal)row["Value13"] / (decimal)row["Value12"];       //Tính lại số lượng
                                        }
                                        else
                                        {
                                            row["Value1"] = DBNull.Value;
                                        }
                                    }
                                    else
                                    {
                                        // When a shortage is allowed, saving stays possible and
                                        // the same recalculation as in the in-stock branch below
                                        // runs.
                                        this._AllowSave = true;

                                        if (row["Value2"] is decimal)
                                        {
                                            if (row["Value3"] is decimal)
                                            {
                                                if ((decimal)row["Value3"] != (decimal)row["Value1"] * (decimal)row["Value2"]) row["Value3"] = (decimal)row["Value1"] * (decimal)row["Value2"];
                                            }
                                            else
                                            {
                                                row["Value3"] = (decimal)row["Value1"] * (decimal)row["Value2"];
                                            }
                                        }
                                        if (row["Value4"] is decimal)
                                        {
                                            if (row["Value5"] is decimal)
                                            {
                                                if ((decimal)row["Value5"] != (decimal)row["Value1"] * (decimal)row["Value4"]) row["Value5"] = (decimal)row["Value1"] * (decimal)row["Value4"];
                                            }
                                            else
                                            {
                                                row["Value5"] = (decimal)row["Value1"] * (decimal)row["Value4"];
                                            }
                                        }

                                        // Unless CheckKhachHangCu accepts the store name, the
                                        // per-unit price (Value12 and Value6) is a larger unit's
                                        // price divided by its conversion value. Example: with
                                        // only unit 2 defined, GiaBanLeDVT2 of 120,000 over
                                        // GiaTriQuyDoiDVT2 of 10 gives 12,000. When both units are
                                        // defined, the unit whose conversion equals the entered
                                        // quantity is used; with no match, the prices stay as they
                                        // were.
                                        if (!CommonLib.CheckKhachHangCu(DanhMucStore.CurrentStoreNameUpper()))
                                        {
                                            VatTuHangHoa vthh = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
                                            Decimal soLuong = CommonLib.ConvertToDecimal(row["Value1"]);
                                            if (vthh != null)
                                            {
                                                if (vthh.GiaTriQuyDoiDVT2 != 0 && vthh.GiaTriQuyDoiDVT3 == 0)
                                                    row["Value12"] = row["Value6"] = vthh.GiaBanLeDVT2 / vthh.GiaTriQuyDoiDVT2;
                                                else if (vthh.GiaTriQuyDoiDVT2 == 0 && vthh.GiaTriQuyDoiDVT3 != 0)
                                                    row["Value12"] = row["Value6"] = vthh.GiaBanLeDVT3 / vthh.GiaTriQuyDoiDVT3;
                                                else if (vthh.GiaTriQuyDoiDVT2 == soLuong)
                                                    row["Value12"] = row["Value6"] = vthh.GiaBanLeDVT2 / vthh.GiaTriQuyDoiDVT2;
                                                else if (vthh.GiaTriQuyDoiDVT3 == soLuong)
                                                    row["Value12"] = row["Value6"] = vthh.GiaBanLeDVT3 / vthh.GiaTriQuyDoiDVT3;
                                            }
                                        }

                                        // Value13 follows quantity × Value12; the comparison
                                        // avoids a write, and so a re-entry, when it already
                                        // matches.
                                        if (row["Value12"] is decimal)
                                        {
                                            if (row["Value13"] is decimal)
                                            {
                                                if ((decimal)row["Value13"] != (decimal)row["Value1"] * (decimal)row["Value12"]) row["Value13"] = (decimal)row["Value1"] * (decimal)row["Value12"];
                                            }
                                            else
                                            {
                                                row["Value13"] = (decimal)row["Value1"] * (decimal)row["Value12"];
                                            }
                                        }

                                        // Value7 follows quantity × Value6, and the Value7 case
                                        // then checks it back against Value6.
                                        if (row["Value6"] is decimal)       //Đơn giá bán lẻ
                                        {
                                            if (row["Value7"] is decimal)
                                            {
                                                if ((decimal)row["Value7"] != (decimal)row["Value1"] * (decimal)row["Value6"]) row["Value7"] = (decimal)row["Value1"] * (decimal)row["Value6"];
                                            }
                                            else
                                            {
                                                row["Value7"] = (decimal)row["Value1"] * (decimal)row["Value6"];
                                            }
                                        }
                                    }

                                }
                                else
                                {
                                    // When stock is enough, the same recalculation runs as in the
                                    // shortage-allowed branch above.
                                    this._AllowSave = true;

                                    if (row["Value2"] is decimal)
                                    {
                                        if (row["Value3"] is decimal)
                                        {
                                            if ((decimal)row["Value3"] != (decimal)row["Value1"] * (decimal)row["Value2"]) row["Value3"] = (decimal)row["Value1"] * (decimal)row["Value2"];
                                        }
                                        else
                                        {
                                            row["Value3"] = (decimal)row["Value1"] * (decimal)row["Value2"];
                                        }
                                    }
                                    if (row["Value4"] is decimal)
                                    {
                                        if (row["Value5"] is decimal)
                                        {
                                            if ((decimal)row["Value5"] != (decimal)row["Value1"] * (decimal)row["Value4"]) row["Value5"] = (decimal)row["Value1"] * (decimal)row["Value4"];
                                        }
                                        else
                                        {
                                            row["Value5"] = (decimal)row["Value1"] * (decimal)row["Value4"];
                                        }
                                    }

                                    if (!CommonLib.CheckKhachHangCu(DanhMucStore.CurrentStoreNameUpper()))
                                    {
                                        VatTuHangHoa vthh = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
                                        Decimal soLuong = CommonLib.ConvertToDecimal(row["Value1"]);
                                        if (vthh != null)
                                        {
                                            if (vthh.GiaTriQuyDoiDVT2 != 0 && vthh.GiaTriQuyDoiDVT3 == 0)
                                                row["Value12"] = row["Value6"] = vthh.GiaBanLeDVT2 / vthh.GiaTriQuyDoiDVT2;
                                            else if (vthh.GiaTriQuyDoiDVT2 == 0 && vthh.GiaTriQuyDoiDVT3 != 0)
                                                row["Value12"] = row["Value6"] = vthh.GiaBanLeDVT3 / vthh.GiaTriQuyDoiDVT3;
                                            else if (vthh.GiaTriQuyDoiDVT2 == soLuong)
                                                row["Value12"] = row["Value6"] = vthh.GiaBanLeDVT2 / vthh.GiaTriQuyDoiDVT2;
                                            else if (vthh.GiaTriQuyDoiDVT3 == soLuong)
                                                row["Value12"] = row["Value6"] = vthh.GiaBanLeDVT3 / vthh.GiaTriQuyDoiDVT3;
                                        }
                                    }

                                    if (row["Value12"] is decimal)
                                    {
                                        if (row["Value13"] is decimal)
                                        {
                                            if ((decimal)row["Value13"] != (decimal)row["Value1"] * (decimal)row["Value12"]) row["Value13"] = (decimal)row["Value1"] * (decimal)row["Value12"];
                                        }
                                        else
                                        {
                                            row["Value13"] = (decimal)row["Value1"] * (decimal)row["Value12"];
                                        }
                                    }

                                    if (row["Value6"] is decimal)       //Đơn giá bán lẻ
                                    {
                                        if (row["Value7"] is decimal)
                                        {
                                            if ((decimal)row["Value7"] != (decimal)row["Value1"] * (decimal)row["Value6"]) row["Value7"] = (decimal)row["Value1"] * (decimal)row["Value6"];
                                        }
                                        else
                                        {
                                            row["Value7"] = (decimal)row["Value1"] * (decimal)row["Value6"];
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                FrmExceptionNotifier.ShowAndLog(ex);
                            }
                        }
                        break;
                    case "Value2":        //Đơn giá vốn
                        if (row["Value1"] is decimal)
                        {
                            // Value3 tracks Value1 × Value2 only while a quantity is set.
                            if (!(row["Value3"] is decimal) || (decimal)row["Value3"] != (decimal)row["Value1"] * (decimal)row["Value2"]) row["Value3"] = (decimal)row["Value1"] * (decimal)row["Value2"];
                        }
                        break;
                    case "Value3":        //Thành tiền theo giá vốn
                        if (row["Value1"] is decimal)
                        {
                            // Reverses the Value2 case with Value2 = Value3 / Value1; when Value1
                            // is 0, the division throws and the outer catch reports it.
                            if (!(row["Value2"] is decimal) || (decimal)row["Value2"] != (decimal)row["Value3"] / (decimal)row["Value1"]) row["Value2"] = (decimal)row["Value3"] / (decimal)row["Value1"];
                        }
                        break;
                    // A Value4 edit sets Value6 to Value4 × (1 + rate) and then Value5 to Value1 ×
                    // Value4.
                    case "Value4":
                        // With the tax picker disabled, the rate comes from
                        // CalculateThueNhapKhoByHangHoa for this product and warehouse, and it is
                        // applied only when cmbThueSuat still holds a non-empty ID. Example:
                        // Value4 of 100 at rate 0.1 gives Value6 of 110.
                        if (!cmbThueSuat.Enabled)
                        {
                            Decimal thueSuatSetting = 0;
                            thueSuatSetting = VatTuHangHoa.CalculateThueNhapKhoByHangHoa((Guid)row["VatTuHangHoa1ID"], (Guid)cmbKho.EditValue);
                            if ((Guid)cmbThueSuat.EditValue != Guid.Empty)
                            {
                                if (!(row["Value6"] is decimal) || (decimal)row["Value6"] != (decimal)row["Value4"] * (1 + thueSuatSetting))
                                {
                                    row["Value6"] = (decimal)row["Value4"] * (1 + thueSuatSetting);
                                }
                            }
                        }
                        else
                        {
                            // With the picker enabled, the rate is the chosen ThueSuat's
                            // MucThueSuat; an empty choice leaves Value6 unchanged.
                            if ((Guid)cmbThueSuat.EditValue != Guid.Empty)
                            {
                                Guid thueSuat = (Guid)cmbThueSuat.EditValue;
                                if (!(row["Value6"] is decimal) || (decimal)row["Value6"] != (decimal)row["Value4"] * (1 + DanhMucThueSuat.Instance.GetByID(thueSuat).MucThueSuat))
                                {
                                    row["Value6"] = (decimal)row["Value4"] * (1 + DanhMucThueSuat.Instance.GetByID(thueSuat).MucThueSuat);
                                }
                            }
                        }
                        if (row["Value1"] is decimal && row["Value4"] is decimal)
                        {
                            row["Value5"] = (decimal)row["Value1"] * (decimal)row["Value4"];
                        }
                        break;
                    // A Value6 edit works out Value4 by dividing out the tax, resets the discount
                    // from the list price, and updates Value7 and the totals.
                    case "Value6":         //Đơn giá bán lẻ
                        if (!cmbThueSuat.Enabled)
                        {
                            Decimal thueSuatSetting = 0;
                            thueSuatSetting = VatTuHangHoa.CalculateThueNhapKhoByHangHoa((Guid)row["VatTuHangHoa1ID"], (Guid)cmbKho.EditValue);
                            // Reverses the Value4 case, so 110 at rate 0.1 gives back 100, and the
                            // Value4 case then finds Value6 already consistent.
                            if (!(row["Value4"] is decimal) || (decimal)row["Value4"] != (decimal)row["Value6"] / (1 + thueSuatSetting))
                            {
                                row["Value4"] = (decimal)row["Value6"] / (1 + thueSuatSetting);
                            }
                        }
                        else
                        {
                            if ((Guid)cmbThueSuat.EditValue != Guid.Empty)
                            {
                                Guid thueSuat = (Guid)cmbThueSuat.EditValue;
                                ThueSuat ts = DanhMucThueSuat.Instance.GetByID(thueSuat);
                                if (ts != null)
                                    if (!(row["Value4"] is decimal) || (decimal)row["Value4"] != (decimal)row["Value6"] / (1 + DanhMucThueSuat.Instance.GetByID(thueSuat).MucThueSuat))
                                    {
                                        row["Value4"] = (decimal)row["Value6"] / (1 + DanhMucThueSuat.Instance.GetByID(thueSuat).MucThueSuat);
                                    }
                            }
                            else
                            {
                                // With the picker enabled but empty, the pre-tax price equals
                                // Value6.
                                row["Value4"] = (decimal)row["Value6"];
                            }
                        }

                        try
                        {
                            // Except for stores whose upper-case name contains NINHBINH, Value8
                            // becomes the discount implied by Value6 against Value12. Example: 110
                            // against 125 gives 100 − 88 = 12. When a value is missing or Value12
                            // is 0, the exception is ignored and Value8 is left unchanged.
                            if (!DanhMucStore.CurrentStoreNameUpper().Contains("NINHBINH"))
                            {
                                //Cập nhật lại chiết khấu
                                if (!(row["Value12"] is decimal) || !(row["Value6"] is decimal) || !(row["Value8"] is decimal) || (decimal)row["Value8"] != 100 - ((decimal)row["Value6"] * 100) / (decimal)row["Value12"])
                                {
                                    decimal value1 = (decimal)row["Value6"];
                                    decimal value2 = (decimal)row["Value12"];
                                    row["Value8"] = 100 - ((decimal)row["Value6"] * 100) / (decimal)row["Value12"];
                                }
                            }
                        }
                        catch (Exception ex) { }

                        // Value7 and the totals are refreshed only when both quantity and price
                        // are present.
                        if (row["Value1"] is decimal && row["Value6"] is decimal)
                        {
                            row["Value7"] = (decimal)row["Value1"] * (decimal)row["Value6"];
                            FillTongCong();
                        }
                        break;
                    case "Value7":        //Thành tiền theo giá bán lẻ
                        // An emptied amount is left alone. Otherwise Value6 = Value7 / Value1,
                        // which is skipped when the quantity is zero or empty; for example, 50,000
                        // over 4 gives 12,500.
                        if (row["Value7"] == DBNull.Value) break;
                        if (e.Row["Value1"] != DBNull.Value && (decimal)e.Row["Value1"] != 0)
                        {
                            if (e.Row["Value6"] != DBNull.Value)
                            {
                                if ((decimal)e.Row["Value6"] != (decimal)e.Row["Value7"] / (decimal)e.Row["Value1"]) e.Row["Value6"] = (decimal)e.Row["Value7"] / (decimal)e.Row["Value1"];
                            }
                            else
                            {
                                e.Row["Value6"] = (decimal)e.Row["Value7"] / (decimal)e.Row["Value1"];
                            }
                        }
                        break;
                    case "Value8":       //Chiết khấu
                        if (row["Value12"] != DBNull.Value)
                        {
                            // Value6 is the list price less the percentage discount, rounded to 2
                            // places; for example, 12,000 at 10 gives 10,800. Writing Value6 runs
                            // the Value6 case, which rewrites Value8 only when the two disagree.
                            row["Value6"] = Math.Round(
                                ((decimal)row["Value12"] * (100 - (decimal)row["Value8"])) / 100, 2);
                        }
                        break;
                    case "Value12":      //Đơn giá bán lẻ * chiết khấu
                        if (row["Value12"] != DBNull.Value)
                        {
                            // Uses the same price rule as the Value8 case, and also sets Value13 =
                            // Value1 × Value12 when a quantity is present.
                            row["Value6"] = Math.Round(
                                ((decimal)row["Value12"] * (100 - (decimal)row["Value8"])) / 100, 2);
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
            }
        }

        private void SetDatasourceToCmbBenhNhan()
        {
            // Fills the patient-name picker from past retail invoices and, when a clinic
            // connection string is configured, from the clinic's patient table.
            try
            {
                // The ID column joins name and address/phone with " | ", so the same name at
                // different addresses stays a separate entry; DISTINCT removes only exact repeats
                // within each query.
                var sql = string.Format(@"SELECT DISTINCT HoTenBenhNhan, TuoiBenhNhan, DiaChi_DienThoaiBenhNhan, HoTenBenhNhan + ' | ' + DiaChi_DienThoaiBenhNhan ID 
FROM ChungTu A INNER JOIN LoaiChungTu B ON A.LoaiChungTuID = B.ID AND B.Ma = 'HoaDonBanLe' 
WHERE HoTenBenhNhan IS NOT NULL AND HoTenBenhNhan <> '' 
");
                var result = CommonLib.GetDataBySql(sql);

                if (Config.ConnectionStringPMPhongKham != "")
                {
                    // Columns are aliased to the invoice query's names so that Merge lines them up
                    // in one table.
                    var sqlClinic = string.Format(@"SELECT DISTINCT Ten HoTenBenhNhan, Tuoi TuoiBenhNhan, DiaChi + ' - ' + DienThoai DiaChi_DienThoaiBenhNhan, Ten + ' | ' + DiaChi + ' - ' + DienThoai ID FROM Clinic_BenhNhan");
                    var resultFromClinic = CommonLib.GetDataBySql(sqlClinic, Config.ConnectionStringPMPhongKham);
                    result.Merge(resultFromClinic);
                }
                
                // Bound through DefaultView; the picker shows the name and the address/phone and
                // returns the combined ID.
                cmbHoTenBenhNhan.DataSource = result.DefaultView;
                cmbHoTenBenhNhan.DisplayColumn = "HoTenBenhNhan";
                cmbHoTenBenhNhan.ValueColumn = "ID";
                cmbHoTenBenhNhan.PopupWidth = 550;
                cmbHoTenBenhNhan.PopupHeight = 297;

                cmbHoTenBenhNhan.AddVisibleColumn("HoTenBenhNhan", "Họ tên");
                cmbHoTenBenhNhan.AddVisibleColumn("DiaChi_DienThoaiBenhNhan", "Địa chỉ-SĐT");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Tính giá vốn lại cho dòng chứng từ hiện tại theo ngày chứng từ
        /// </summary>
        private void TinhGiaVonLaiTungDong(DataRow row)
        {
            try
            {
                // The latest closing point before the voucher date starts the averaging period,
                // which runs up to dateNgay.
                ThoiDiemKhoaSo thoiDiemKhoaSoGanNhat = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(dateNgay.DateTime);
                if (row["VatTuHangHoa1ID"] is Guid)
                {
                    Guid vatTuHangHoa1ID = (Guid)row["VatTuHangHoa1ID"];
                    decimal giathanh = 0;
                    // The averaging method follows Config.PhuongPhapTinhGiaTonKho. BinhQuanGiaNhap
                    // uses the import average; any other method uses the purchase average and
                    // falls back to the import average when that is zero or less.
                    if (Config.PhuongPhapTinhGiaTonKho == GeneralLibs.PhuongPhapTinhGiaTonKho.BinhQuanGiaNhap)
                    {
                        giathanh = DanhMucVatTuHangHoa.Instance.GetGiaVonNhapTrungBinhToanBoCacKhoByID(vatTuHangHoa1ID, thoiDiemKhoaSoGanNhat.ID, thoiDiemKhoaSoGanNhat.ThoiDiem, this.dateNgay.DateTime);
                    }
                    else
                    {
                        giathanh = DanhMucVatTuHangHoa.Instance.GetGiaVonMuaTrungBinhToanBoCacKhoByID(vatTuHangHoa1ID, thoiDiemKhoaSoGanNhat.ID, thoiDiemKhoaSoGanNhat.ThoiDiem, this.dateNgay.DateTime);
                        if (giathanh <= 0) giathanh = DanhMucVatTuHangHoa.Instance.GetGiaVonNhapTrungBinhToanBoCacKhoByID(vatTuHangHoa1ID, thoiDiemKhoaSoGanNhat.ID, thoiDiemKhoaSoGanNhat.ThoiDiem, this.dateNgay.DateTime);

                    }
                    // Writing Value2 fires the Value2 case, which updates Value3 when a quantity
                    // is set; a row without a product Guid keeps its Value2.
                    row["Value2"] = giathanh;
                }
            }
            catch (Exception ex)
            {
                // Passes the error up so that the VatTuHangHoa1ID case stops filling the line and
                // its outer handler reports the error.
                throw ex;
            }
        }
        /// <summary>
        /// Fills tonTaiKhoNay with the stock in the given warehouse from the latest closing up to
        /// the voucher date, using a command on its own connection; tonToanBo is not assigned here.
        /// When the warehouse or product ID is empty, nothing is queried and both refs keep the
        /// values passed in.
        /// </summary>
        private void TinhToanTon(Guid khoID, Guid vatTuHangHoaID, ref TonKho tonTaiKhoNay, ref TonKho tonToanBo)
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                if (khoID != Guid.Empty && vatTuHangHoaID != Guid.Empty)
                {
                    conn.Open();
                    SqlCommand cmd = conn.CreateCommand();
                    VatTuHangHoa vatTuHangHoa = Lists.DanhMucVatTuHangHoa.Instance.GetByID(vatTuHangHoaID);
                    tonTaiKhoNay = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(cmd, dateNgay.DateTime, khoID, vatTuHangHoaID);
                }
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                // SQL errors become a CustomException with a readable message, a CustomException
                // passes through unchanged, and any other error is rethrown as a plain Exception
                // with the same message; the finally block closes the connection in every case.
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }
        /// <summary>
        /// Works out the change when both editors hold decimals. If the payment covers the total,
        /// the label shows the surplus text and txtSoTienTraLai shows the excess; otherwise it
        /// shows the shortfall text and the missing amount, so the value is never negative.
        /// Example: 200,000 paid on 150,000 gives 50,000 surplus, and 100,000 paid gives 50,000
        /// short.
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
    }
}
