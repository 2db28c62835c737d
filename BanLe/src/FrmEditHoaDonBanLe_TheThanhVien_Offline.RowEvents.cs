/*
 * Keeps the rows of a retail sales grid consistent as they are edited, and updates the payment,
 * warehouse and invoice-number controls around it. DataTable_ColumnChanged recomputes dependent
 * columns when one changes, and each write can fire the handler again for the written column. It
 * can also flag a row in _DetectedHangTonAm. DataTable_RowChanged later removes that flagged row
 * and refreshes totals through FillTongCong. Stock checks use the warehouse in cmbKho and the date
 * in dateNgay, so a warehouse must be chosen before items are entered. The two payment handlers
 * share one formula for the change or shortfall shown to the cashier.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using BasicForms;
using Vouchers;
using Lists;
using CustomSecurity;
using System.Data.SqlClient;
using GeneralLibs;
using DevExpress.XtraGrid.Views.Grid;
using System.Runtime.InteropServices;
using CustomControls;
using DevExpress.XtraEditors.Repository;
using System.ServiceModel;
using DevExpress.XtraEditors;
using KhuyenMai;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_TheThanhVien_Offline : FrmBase
    {
        #region Dataset change
        /// <summary>
        /// Runs after a grid row is committed. It fills a missing Value12 from the item's GiaBia,
        /// removes the row that DataTable_ColumnChanged flagged when no warehouse is selected or
        /// negative stock is not allowed, and then recomputes totals.
        /// </summary>
        private void DataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            try
            {
                // A failed item lookup must not stop the removal and total refresh below, so
                // errors here are dropped.
                try
                {
                    DataRow row = e.Row;
                    // Value12 is filled only when it holds no decimal, so a price the user typed
                    // is kept.
                    if (row["VatTuHangHoa1ID"] is Guid && !(row["Value12"] is decimal))
                        row["Value12"] = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).GiaBia;
                }
                catch { }
                // With no warehouse chosen, a row flagged earlier is dropped from the grid's table
                // and the flag is cleared, so the same row is not removed twice.
                if (!(this.cmbKho.EditValue is Guid) || (Guid)this.cmbKho.EditValue == Guid.Empty)
                {
                    if (this._DetectedHangTonAm != null)
                    {
                        if (customGridKhoanMuc.DataSource is DataTable)
                            (customGridKhoanMuc.DataSource as DataTable).Rows.Remove(this._DetectedHangTonAm);
                        this._DetectedHangTonAm = null;
                    }
                }
                // When the configuration forbids selling below stock, the flagged row is removed
                // the same way. Errors from a row that is already detached are dropped.
                if (Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                {
                    if (this._DetectedHangTonAm != null)
                    {
                        try
                        {
                            if (customGridKhoanMuc.DataSource is DataTable)
                                (customGridKhoanMuc.DataSource as DataTable).Rows.Remove(this._DetectedHangTonAm);
                            this._DetectedHangTonAm = null;
                        }
                        catch { }
                    }
                }
                // Totals are refreshed on every committed row, including rows whose lines above
                // were removed.
                FillTongCong();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Keeps a row's derived columns in step with the column just edited. It matches on the
        /// column's caption. Writing a column inside this handler raises the handler again for that
        /// column, so most branches compare before they write. Without that check, pairs such as
        /// Value2/Value3 and Value4/Value6 would keep setting each other.
        /// </summary>
        private void DataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            try
            {
                DataRow row = e.Row;
                switch (e.Column.Caption)
                {
                    // An item was picked. The code checks the warehouse and stock, sets a default
                    // Value1, looks up the discount for Value8, and sets the list price last.
                    case "VatTuHangHoa1ID":
                        // Cleared or non-Guid item values are ignored.
                        if (row == null || !(row["VatTuHangHoa1ID"] is Guid)) break;
                        try
                        {
                            // The row is flagged and the cursor is moved down. Leaving the row
                            // lets DataTable_RowChanged remove it, and the return skips all
                            // pricing.
                            if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
                            {
                                FrmWarning.Show("Thông báo", "Chưa chọn kho.");
                                this._DetectedHangTonAm = row;
                                SendKeys.Send("{DOWN}");
                                return;
                            }
                        }
                        catch (Exception ex)
                        { }
                        try
                        {
                            // The stock check applies only when selling below stock is forbidden.
                            // Any error in this block, such as a null result from TinhToanTon, is
                            // dropped and pricing goes on.
                            if (Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                            {
                                TonKho tonTaiKhoNay = null;
                                TonKho tonToanBo = null;
                                TinhToanTon((Guid)this.cmbKho.EditValue, (Guid)row["VatTuHangHoa1ID"], ref tonTaiKhoNay, ref tonToanBo);
                                // SoLuong is cast to int first, so a fractional stock below one
                                // counts as none. For example, 0.5 becomes 0 and the item is
                                // refused.
                                if (!((int)tonTaiKhoNay.SoLuong > 0))
                                {
                                    // Clearing this flag stops the Value1 branch from showing a
                                    // second message for the same row. That branch sets the flag
                                    // back to true.
                                    this._AllowShowMessageXuatHangAm = false;
                                    MessageBox.Show(string.Format("Không đủ hàng {0} để xuất",DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten));
                                    this._DetectedHangTonAm = row;
                                    SendKeys.Send("{DOWN}");
                                    return;
                                }
                            }
                        }
                        catch (Exception ex)
                        { }
                        // The item is loaded once here and used for the price and discount fields
                        // below.
                        VatTuHangHoa vt = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);

                        // A new row gets Value1 = 1. Setting it fires the Value1 branch, which
                        // does the stock check and the products. A row that already has Value1
                        // only has its cost recomputed.
                        if (!(row["Value1"] is decimal)) row["Value1"] = 1;
                        else TinhGiaVonLaiTungDong(row);
                        row["Value6"] = vt.GiaBia;

                        // The customer record is needed for the VIP-discount fallback further
                        // down.
                        DoiTuongNghiepVu doiTuongNghiepVu = null;
                        if (cmbDoiTuong.EditValue is Guid && (Guid)cmbDoiTuong.EditValue != Guid.Empty)
                        {
                            doiTuongNghiepVu = DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbDoiTuong.EditValue);
                        }
                        //Lay chiet khau from VatTu
                        DoiTuongKhuyenMai dtkm = null;
                        // A promotion applies only when one is active and the selected customer
                        // has an entry in it. Otherwise dtkm stays null and the item's own retail
                        // discount is used.
                        if (this._ActiveChuongTrinhKhuyenMai != null && cmbDoiTuong.EditValue is Guid)
                            dtkm = DanhMucDoiTuongKhuyenMai.Instance.GetByIDs(((DoiTuong)this._ActiveChuongTrinhKhuyenMai).ID, (Guid)cmbDoiTuong.EditValue);
                        if (dtkm != null)
                        {
                            // For a time-based promotion, the discount is looked up by program and
                            // item. Without a matching detail, the item's retail discount applies
                            // and no program ID is stored.
                            if (this._ActiveChuongTrinhKhuyenMai != null && this._ActiveChuongTrinhKhuyenMai.KieuKhuyenMai == (int)GeneralLibs.KieuKhuyenMai.TheoThoiGian)
                            {
                                ChiTietKhuyenMaiTheoThoiGian citkmtg = DanhMucChiTietKhuyenMaiTheoThoiGian.Instance.GetByKey(((DoiTuong)this._ActiveChuongTrinhKhuyenMai).ID, ((DoiTuong)vt).ID);
                                if (citkmtg != null)
                                {
                                    row["Value8"] = citkmtg.ChietKhauKhuyenMai;
                                    row["ChuongTrinhKhuyenMaiID"] = ((DoiTuong)this._ActiveChuongTrinhKhuyenMai).ID;
                                }
                                else row["Value8"] = vt.ChietKhauBanLe;
                            }
                            else if (this._ActiveChuongTrinhKhuyenMai != null && this._ActiveChuongTrinhKhuyenMai.KieuKhuyenMai == (int)GeneralLibs.KieuKhuyenMai.TheoThoiGianNhomHang)
                            {
                                // The same rule applies here, except the detail is keyed by the
                                // item's group instead of the item.
                                ChiTietKhuyenMaiTheoThoiGianNhomHang citkmtg = DanhMucChiTietKhuyenMaiTheoThoiGianNhomHang.Instance.GetByKey(((DoiTuong)this._ActiveChuongTrinhKhuyenMai).ID, ((DoiTuong)vt.NhomVatTuHangHoa).ID);
                                if (citkmtg != null)
                                {
                                    row["Value8"] = citkmtg.ChietKhauKhuyenMai;
                                    row["ChuongTrinhKhuyenMaiID"] = ((DoiTuong)this._ActiveChuongTrinhKhuyenMai).ID;
                                }
                                else row["Value8"] = vt.ChietKhauBanLe;
                            }
                            else if (this._ActiveChuongTrinhKhuyenMai != null && this._ActiveChuongTrinhKhuyenMai.KieuKhuyenMai == (int)GeneralLibs.KieuKhuyenMai.TheoTongTienTichLuy)
                            {
                                // For the accumulated-spend type, the customer's total spend
                                // between the program's start and end dates picks a tier.
                                if (cmbDoiTuong.EditValue is Guid)
                                {
                                    if (dtkm != null)
                                    {
                                        decimal ckTheoTongTienTichLuy = 0;
                                        decimal tongtien = DanhMucChiTietKhuyenMaiTheoTongTienTichLuy.Instance.CalculateTongTienTichLuyTheoKhachHang((Guid)cmbDoiTuong.EditValue, this._ActiveChuongTrinhKhuyenMai.NgayBatDauTinhTongTien, this._ActiveChuongTrinhKhuyenMai.NgayKetThucTinhTongTien);
                                        foreach (ChiTietKhuyenMaiTheoTongTienTichLuy item in DanhMucChiTietKhuyenMaiTheoTongTienTichLuy.Filter(string.Format("ChuongTrinhKhuyenMaiID = '{0}'", ((DoiTuong)this._ActiveChuongTrinhKhuyenMai).ID)))
                                        {
                                            // Tiers are half-open: the lower bound is included and
                                            // the upper bound is not. For example, with tiers
                                            // [0,1000) at 5 and [1000,5000) at 10, a total of
                                            // exactly 1000 gets 10. The first matching tier wins.
                                            if (item.TongTienTu <= tongtien && tongtien < item.TongTienDen)
                                            {
                                                if (item != null) ckTheoTongTienTichLuy = item.ChietKhauKhuyenMai;
                                                break;
                                            }
                                        }
                                        // With no matching tier, ckTheoTongTienTichLuy stays 0.
                                        // That passes this test, so the row gets 0 and is still
                                        // tagged with the program ID.
                                        if (ckTheoTongTienTichLuy >= 0)
                                        {
                                            row["Value8"] = ckTheoTongTienTichLuy;
                                            row["ChuongTrinhKhuyenMaiID"] = ((DoiTuong)this._ActiveChuongTrinhKhuyenMai).ID;
                                        }
                                        else row["Value8"] = 0;
                                    }
                                    else row["Value8"] = 0;
                                }
                            }
                            else if (doiTuongNghiepVu != null && doiTuongNghiepVu.ChietKhauTheVIP > 0)
                            {
                                // The customer's VIP discount is used only when it is positive and
                                // the active program is none of the three types above.
                                row["Value8"] = doiTuongNghiepVu.ChietKhauTheVIP;
                            }
                            else
                            {
                                row["Value8"] = vt.ChietKhauBanLe;
                            }
                        }
                        else
                        {
                            //Lay chiet khau from VatTu
                            row["Value8"] = vt.ChietKhauBanLe;
                        }
                        //Tinh Gia
                        row["Value12"] = vt.GiaBia;

                        // Value12 is written after Value8 on purpose. Its branch then computes
                        // Value6 with the discount just chosen, replacing the GiaBia written to
                        // Value6 earlier.
                        break;
                    // Value1 was edited. Stock in the warehouse up to just before the document
                    // date is checked. A failing row is rolled back; a passing row has its cost
                    // and line products recomputed.
                    case "Value1":
                        if (row["Value1"] is decimal)
                        {
                            try
                            {
                                if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
                                {
                                    FrmWarning.Show("Thông báo", "Chưa chọn kho.");
                                    this._DetectedHangTonAm = row;
                                    SendKeys.Send("{DOWN}");
                                    return;
                                }
                            }
                            catch { }
                            // One second is taken off the document time so stock is measured
                            // strictly before this document.
                            TonKho tonCachude = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(dateNgay.DateTime.AddSeconds(-1), (Guid)cmbKho.EditValue, (Guid)row["VatTuHangHoa1ID"]);
                            if (tonCachude.SoLuong < (decimal)row["Value1"])
                            {
                                // Shortfalls block the line only when the configuration forbids
                                // selling below stock. Otherwise the code goes on as normal.
                                if (Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                                {
                                    if (this._AllowShowMessageXuatHangAm)
                                    {

                                        MessageBox.Show(string.Format("Không đủ hàng {0} để xuất"
                                            , DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten
                                            , tonCachude.SoLuong,
                                            (decimal)row["Value1"]));
                                    }
                                    this._AllowShowMessageXuatHangAm = true;
                                    // _AllowSave is cleared here and set back to true only by a
                                    // later Value1 edit that passes the check.
                                    _AllowSave = false;
                                    // Value1 is restored to Value13 / Value12, as computed from
                                    // the other stored columns, when that differs. Otherwise it is
                                    // cleared. Either write fires this branch again; a cleared
                                    // value is not a decimal and stops there.
                                    if (row["Value12"] is decimal && row["Value13"] is decimal && (decimal)row["Value1"] != (decimal)row["Value13"] / (decimal)row["Value12"])
                                    {
                                        row["Value1"] = ((decimal)row["Value13"] / (decimal)row["Value12"]);
                                    }
                                    else
                                    {
                                        row["Value1"] = DBNull.Value;
                                    }
                                    break;
                                }
                            }
                            this._AllowSave = true;
                            // Cost is recomputed first. Writing Value2 fires its branch, which
                            // updates Value3.
                            TinhGiaVonLaiTungDong(row);
                            // Each product is written only when its factor is a decimal. For
                            // example, Value1 = 3 and Value12 = 200 give Value13 = 600.
                            if (row["Value4"] is decimal) row["Value5"] = (decimal)row["Value1"] * (decimal)row["Value4"];
                            if (row["Value6"] is decimal) row["Value7"] = (decimal)row["Value1"] * (decimal)row["Value6"];
                            if (row["Value12"] is decimal) row["Value13"] = (decimal)row["Value1"] * (decimal)row["Value12"];
                        }
                        break;
                    case "Value2":
                        // Value3 = Value1 * Value2, but only for a positive Value2. It is written
                        // only when the result differs, so Value3's branch does not write back.
                        if (row["Value1"] is decimal)
                        {
                            if ((decimal)row["Value2"] > 0)
                            {
                                if (!(row["Value3"] is decimal) || (decimal)row["Value3"] != (decimal)row["Value1"] * (decimal)row["Value2"])
                                    row["Value3"] = (decimal)row["Value1"] * (decimal)row["Value2"];
                            }
                        }
                        break;
                    case "Value3":
                        // This is the reverse of the branch above: Value2 = Value3 / Value1. A
                        // positive Value1 avoids division by zero. For example, Value3 = 600 and
                        // Value1 = 3 give 200.
                        if (row["Value1"] is decimal)
                        {
                            if ((decimal)row["Value1"] > 0)
                            {
                                if (!(row["Value2"] is decimal) || (decimal)row["Value2"] != (decimal)row["Value3"] / (decimal)row["Value1"])
                                    row["Value2"] = (decimal)row["Value3"] / (decimal)row["Value1"];
                            }
                        }
                        break;
                    case "Value4":
                        // Value6 = Value4 * (1 + rate). When cmbThueSuat is disabled, the rate
                        // comes from the item and warehouse; otherwise it comes from the selected
                        // tax record. For example, Value4 = 100 at rate 0.1 gives Value6 = 110. An
                        // empty tax selection leaves Value6 alone.
                        if (!cmbThueSuat.Enabled)
                        {
                            decimal value = 0;
                            value = VatTuHangHoa.CalculateThueNhapKhoByHangHoa((Guid)row["VatTuHangHoa1ID"], (Guid)cmbKho.EditValue);
                            if ((Guid)cmbThueSuat.EditValue != Guid.Empty)
                            {
                                if (!(row["Value6"] is decimal) || (decimal)row["Value6"] != (decimal)row["Value4"] * (1m + value))
                                {
                                    row["Value6"] = (decimal)row["Value4"] * (1m + value);
                                }
                            }
                        }
                        else
                        {
                            if ((Guid)cmbThueSuat.EditValue != Guid.Empty)
                            {
                                Guid thueSuatID1 = (Guid)cmbThueSuat.EditValue;
                                if (!(row["Value6"] is decimal) || (decimal)row["Value6"] != (decimal)row["Value4"] * (1 + DanhMucThueSuat.Instance.GetByID(thueSuatID1).MucThueSuat))
                                {
                                    row["Value6"] = (decimal)row["Value4"] * (1 + DanhMucThueSuat.Instance.GetByID(thueSuatID1).MucThueSuat);
                                }
                            }
                        }
                        // Value5 is kept as Value1 * Value4 whichever path set the rate.
                        if (row["Value1"] is decimal && row["Value4"] is decimal)
                        {
                            row["Value5"] = (decimal)row["Value1"] * (decimal)row["Value4"];
                        }
                        break;
                    case "Value6":
                        // This is the inverse of the Value4 branch: Value4 = Value6 / (1 + rate).
                        // For example, 110 at rate 0.1 gives 100.
                        if (!cmbThueSuat.Enabled)
                        {
                            decimal value = 0;
                            value = VatTuHangHoa.CalculateThueNhapKhoByHangHoa((Guid)row["VatTuHangHoa1ID"], (Guid)cmbKho.EditValue);
                            if (!(row["Value4"] is decimal) || (decimal)row["Value4"] != (decimal)row["Value6"] / (1m + value))
                            {
                                row["Value4"] = (decimal)row["Value6"] / (1m + value);
                            }
                        }
                        else
                        {
                            if ((Guid)cmbThueSuat.EditValue != Guid.Empty)
                            {
                                Guid thueSuatID1 = (Guid)cmbThueSuat.EditValue;
                                ThueSuat objThueSuat = DanhMucThueSuat.Instance.GetByID(thueSuatID1);
                                if (objThueSuat != null)
                                    if (!(row["Value4"] is decimal) || (decimal)row["Value4"] != (decimal)row["Value6"] / (1 + DanhMucThueSuat.Instance.GetByID(thueSuatID1).MucThueSuat))
                                    {
                                        row["Value4"] = (decimal)row["Value6"] / (1 + DanhMucThueSuat.Instance.GetByID(thueSuatID1).MucThueSuat);
                                    }
                            }
                            else
                            {
                                // With the tax box enabled but no rate selected, Value4 simply
                                // equals Value6.
                                row["Value4"] = (decimal)row["Value6"];
                            }
                        }

                        try
                        {
                            // Except for stores whose upper-case name contains the text tested
                            // here, the discount is worked back from the price. Value8 = 100 -
                            // Value6 * 100 / Value12, so Value6 = 150 with Value12 = 200 gives 25.
                            // A zero Value12 throws, and the catch below drops it.
                            if (!DanhMucStore.CurrentStoreNameUpper().Contains("NINHBINH"))
                            {

                                if (!(row["Value12"] is decimal) || !(row["Value6"] is decimal) || !(row["Value8"] is decimal) || (decimal)row["Value8"] != 100 - (decimal)row["Value6"] * 100 / (decimal)row["Value12"])
                                {
                                    row["Value8"] = 100 - (decimal)row["Value6"] * 100 / (decimal)row["Value12"];
                                }
                            }
                        }
                        catch (Exception ex) { }
                       


                        // Value7 and the totals follow the new Value6 only when Value1 is present.
                        if (row["Value1"] is decimal && row["Value6"] is decimal)
                        {
                            row["Value7"] = (decimal)row["Value1"] * (decimal)row["Value6"];
                            FillTongCong();
                        }
                        break;
                    case "Value7":
                        // Value6 = Value7 / Value1. A missing or zero Value1 leaves it unchanged,
                        // so there is no division by zero. For example, Value7 = 300 and Value1 =
                        // 3 give Value6 = 100.
                        if (row["Value7"] != DBNull.Value)
                        {
                            if (row["Value1"] == DBNull.Value) break;
                            if ((decimal)row["Value1"] == 0) break;
                            if (row["Value6"] != DBNull.Value)
                            {
                                if ((decimal)e.Row["Value6"] != (decimal)e.Row["Value7"] / (decimal)e.Row["Value1"]) e.Row["Value6"] = (decimal)e.Row["Value7"] / (decimal)e.Row["Value1"];
                            }
                            else
                            {
                                e.Row["Value6"] = (decimal)e.Row["Value7"] / (decimal)e.Row["Value1"];
                            }
                        }
                        break;
                    case "Value8":
                        // Value6 is the list price less the discount percent, rounded to 2 places.
                        // For example, Value12 = 200 and Value8 = 10 give 180.00. The Value6
                        // branch that this fires can then recompute Value8 from the rounded price.
                        if (row["Value12"] != DBNull.Value && row["Value8"] != DBNull.Value)
                            row["Value6"] = Math.Round((decimal)row["Value12"] * (100 - (decimal)row["Value8"]) / 100, 2);
                        break;
                    case "Value12":
                        
                        // A new list price reprices Value6 through the current discount. Value13
                        // is recomputed from Value1.
                        if (row["Value12"] != DBNull.Value && row["Value8"] != DBNull.Value)
                            row["Value6"] = Math.Round((decimal)row["Value12"] * (100 - (decimal)row["Value8"]) / 100, 2);

                        if (row["Value12"] != DBNull.Value && row["Value1"] != DBNull.Value)
                        {
                            e.Row["Value13"] = (decimal)e.Row["Value1"] * (decimal)e.Row["Value12"];
                        }
                        break;
                    default: break;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Writes the row's cost into Value2 from TonKho.GetGiaVon, using the row's item, the
        /// selected warehouse, the document date and Value1. It does nothing unless all three of
        /// item, Value1 and warehouse have the right types. The Value2 write fires the Value2
        /// branch above.
        /// </summary>
        private void TinhGiaVonLaiTungDong(DataRow row)
        {
            ThoiDiemKhoaSo tdks = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(dateNgay.DateTime);
            List<decimal> GiaVonLai = new List<decimal>();
            if (row["VatTuHangHoa1ID"] is Guid && row["Value1"] is decimal && cmbKho.EditValue is Guid)
            {
                Guid vatTuHangHoaID = (Guid)row["VatTuHangHoa1ID"];
                row["Value2"] =
                    TonKho.GetGiaVon((Guid)row["VatTuHangHoa1ID"],
                    (Guid)cmbKho.EditValue,
                    dateNgay.DateTime,
                    (decimal)row["Value1"]);
            }
        }

        /// <summary>
        /// Sets tonTaiKhoNay to the stock of one item in one warehouse at the document date, using
        /// a connection it opens and always closes. If either ID is empty, nothing is queried and
        /// tonTaiKhoNay keeps its incoming value. tonToanBo is never assigned.
        /// </summary>
        private void TinhToanTon(Guid khoID, Guid vatTuHangHoaID, ref TonKho tonTaiKhoNay, ref TonKho tonToanBo)
        {
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                if (khoID != Guid.Empty && vatTuHangHoaID != Guid.Empty)
                {
                    cnn.Open();
                    SqlCommand cmd = cnn.CreateCommand();
                    VatTuHangHoa obj = DanhMucVatTuHangHoa.Instance.GetByID(vatTuHangHoaID);
                    tonTaiKhoNay = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(cmd, this.dateNgay.DateTime, khoID, vatTuHangHoaID);
                }
            }
            catch (SqlException ex)
            {
                // SQL errors become a CustomException with the message from
                // GetSqlExceptionMessage. A CustomException is rethrown as is. Any other error is
                // replaced by a plain Exception carrying only its message.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else
                {
                    throw new Exception(ex.Message);
                }
            }
            finally
            {
                cnn.Close();
            }
        }

        #endregion

        #region Event Handlers
        /// <summary>
        /// A new invoice total resets the amount the customer handed over to 0, then shows the
        /// change or shortfall.
        /// </summary>
        private void txtTongSoTien_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (CommonLib.ConvertToDecimal(txtSoTienKhachDua.EditValue) != 0)
                {
                    txtSoTienKhachDua.EditValue = 0;
                }
                decimal tongsotien = 0;
                decimal sotienkhachtra = 0;
                decimal cktruhd = 0;
                tongsotien = CommonLib.ConvertToDecimal(txtTongSoTien.EditValue);
                sotienkhachtra = CommonLib.ConvertToDecimal(txtSoTienKhachDua.EditValue);
                cktruhd = CommonLib.ConvertToDecimal(txtTienTruThuong.EditValue);
                // Change or shortfall = amount given + deduction - total. For example, with total
                // 500, given 300 and deduction 250, the change is 50 shown in blue. With given
                // 200, the shortfall is 50 shown in salmon.
                if ((sotienkhachtra + cktruhd) >= tongsotien)
                {
                    lblTienThua.Text = "Tiền thừa";
                    txtSoTienTraLai.EditValue = sotienkhachtra + cktruhd - tongsotien;
                    txtSoTienTraLai.BackColor = Color.SkyBlue;

                }
                else
                {
                    lblTienThua.Text = "Tiền thiếu ";
                    txtSoTienTraLai.EditValue = tongsotien - (sotienkhachtra + cktruhd);
                    txtSoTienTraLai.BackColor = Color.LightSalmon;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Uses the same formula as the total handler, but leaves the amount given as typed.
        /// </summary>
        private void txtSoTienKhachDua_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                decimal tongsotien = 0;
                decimal sotienkhachtra = 0;
                decimal cktruhd = 0;
                tongsotien = CommonLib.ConvertToDecimal(txtTongSoTien.EditValue);
                sotienkhachtra = CommonLib.ConvertToDecimal(txtSoTienKhachDua.EditValue);
                cktruhd = CommonLib.ConvertToDecimal(txtTienTruThuong.EditValue);
                if ((sotienkhachtra + cktruhd) >= tongsotien)
                {
                    lblTienThua.Text = "Tiền thừa";
                    txtSoTienTraLai.EditValue = sotienkhachtra + cktruhd - tongsotien;
                    txtSoTienTraLai.BackColor = Color.SkyBlue;

                }
                else
                {
                    lblTienThua.Text = "Tiền thiếu ";
                    txtSoTienTraLai.EditValue = tongsotien - (sotienkhachtra + cktruhd);
                    txtSoTienTraLai.BackColor = Color.LightSalmon;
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
                // Each click opens a new, non-modal statistics window.
                ThongKeBanHangLe.FrmThongKeBanLeVB frmThongKe = new ThongKeBanHangLe.FrmThongKeBanLeVB();
                frmThongKe.Show();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void cmbDoiTuong_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus to the next control, as Tab would.
            if (e.KeyChar == (char)Keys.Enter)
            {
                SendKeys.Send("{TAB}");
            }
        }
        #endregion

        /// <summary>
        /// Saves a newly chosen warehouse to the local settings file and regenerates the invoice
        /// number, because the number can depend on the warehouse's code.
        /// </summary>
        private void cmbKho_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The settings file is written only when the warehouse actually changes to a
                // non-empty value.
                if (cmbKho.EditValue is Guid && (Guid)cmbKho.EditValue != Guid.Empty && (Guid)cmbKho.EditValue != LocalSettings.HeThong.KhoID)
                {
                    LocalSettings.HeThong.KhoID = (Guid)cmbKho.EditValue;
                    LocalSettings.HeThong.Save2File();
                }
                // A cleared combo is set to Guid.Empty so the Guid cast below does not throw. That
                // assignment raises this handler again.
                if (cmbKho.Text == string.Empty && cmbKho.EditValue == null) cmbKho.EditValue = Guid.Empty;
                Kho objKho = DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);
                Store currentStore = DanhMucStore.Instance.GetByStoreID(Config.StoreID);

                string TienTo = CommonLib.TaoTienToSoPhieuTheoChuan("BL");
                // For a store whose name contains VALRAREL, the invoice number is built from the
                // warehouse code plus "BL" with width 7. Other stores, or no warehouse, use the
                // standard numbering for HoaDonBanLe.
                if (currentStore.Ten.ToUpper().Contains("VALRAREL"))
                {
                    if (objKho != null) txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, objKho.Ma + "BL", 7, true);
                    else txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
                }
                else
                    txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Reduces Value1 by one on the first line of the first dependent voucher that holds the
        /// item whose code was typed, and marks the stock label with "SL-". A line whose Value1 is
        /// 1 or less is left unchanged. An unknown code does nothing.
        /// </summary>
        private void TruSoLuongBangPhimTat()
        {
            VatTuHangHoa objCheck = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
            // For stores whose name contains THENAME or VELRIDEX, the item code is taken from
            // txtMaHang instead of cmbMaHang.
            if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("THENAME")||DanhMucStore.CurrentStoreNameUpper().Contains("VELRIDEX"))
            {
                objCheck = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(txtMaHang.Text);
            }
            if (objCheck != null)
            {
                {
                    // Only the first dependent voucher's lines are searched, and the loop stops at
                    // the first line with that item.
                    foreach (KhoanMucChungTu kmct in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                    {
                        if (kmct.VatTuHangHoa1ID == objCheck.ID)
                        {
                            if (kmct.Value1 > 1)
                            {
                                kmct.Value1--;
                                // If the label already shows an SL marker, "SL+" is switched to
                                // "SL-". Otherwise "SL- | " is put in front, so "SL+ | x" becomes
                                // "SL- | x" and "x" becomes "SL- | x".
                                if (lblThongTinTonKho.Text.Contains("SL")) lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL+", "SL-");
                                else if (!lblThongTinTonKho.Text.Contains("SL-")) lblThongTinTonKho.Text = "SL- | " + lblThongTinTonKho.Text;
                            }
                            break;
                        }
                    }
                }
            }
        }
    }
}
