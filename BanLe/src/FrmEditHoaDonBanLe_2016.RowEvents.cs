/*
 * Reacts to edits on a retail invoice's line items and payment fields. Column changes on a line
 * run through one switch in DataTable_ColumnChanged. Its writes to other columns raise the same
 * event again, so choosing an item cascades through discount, prices after and before tax, cost
 * and line totals. The equality checks before many writes skip a write when the value already
 * matches. Stock checks through TinhToanTon and TonKho block selling more than is on hand when
 * configured, and they drive the form flags _AllowSave and _AllowShowMessageXuatHangAm. Keyboard
 * handlers add lines, or count lines up and down, by item code, and the warehouse handler stores
 * the chosen warehouse and renumbers the invoice.
 */
namespace BanLe
{
    using System;
    using DevExpress.XtraGrid.Views.Base;
    using GeneralLibs;
    using ListForms.VatTuHangHoa;
    using Lists;
    using System.Data;
    using Vouchers;
    using System.Windows.Forms;
    using System.Data.SqlClient;
    using BasicForms;
    using System.Collections.Generic;
    using KhuyenMai;
    using ListForms;
    using CustomControls;
    public partial class FrmEditHoaDonBanLe_2016 : BasicForms.FrmBase
    {
        /// <summary>
        /// Dispatches on the changed column's Caption. A write made inside a case raises this event
        /// again for the written column before the case continues, so later lines of a case see
        /// whatever the nested run left in the row. Exceptions are shown and logged by the final
        /// catch rather than rethrown, and the value the user entered stays in the row.
        /// </summary>
        private void DataTable_ColumnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
        {
            try
            {
                DataRow row = e.Row;
                switch (e.Column.Caption)
                {
                    case "VatTuHangHoa1ID":
                        if (row != null && row["VatTuHangHoa1ID"] is Guid)
                        {
                            try
                            {
                                // A line cannot be priced without a warehouse. The row is
                                // remembered in _DetectedHangTonAm and a Down key press is queued
                                // to move the grid cursor. Then break leaves the whole switch, so
                                // no quantity, price or discount is filled in.
                                if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
                                {
                                    FrmWarning.Show("Thông báo", "Chưa chọn kho.");
                                    _DetectedHangTonAm = row;
                                    SendKeys.Send("{DOWN}");
                                    break;
                                }
                            }
                            catch (Exception)
                            { }
                            try
                            {
                                // When negative stock is not allowed, stock of this item at the
                                // chosen warehouse is computed. The quantity is cast to int, so a
                                // remaining 0.5 counts as 0 and the item is refused. A refusal is
                                // handled the same way as a missing warehouse, and the rest of the
                                // setup is skipped.
                                if (GeneralLibs.Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                                {
                                    TonKho tonTaiKhoNay, tongTon;
                                    tongTon = null;
                                    tonTaiKhoNay = null;
                                    TinhToanTon((Guid)cmbKho.EditValue, (Guid)row["VatTuHangHoa1ID"], ref tonTaiKhoNay, ref tongTon);
                                    if (!((int)tonTaiKhoNay.SoLuong > 0))
                                    {
                                        // Clearing the flag stops the Value1 branch from showing
                                        // the same shortage message again. That branch sets the
                                        // flag back to true after its check.
                                        _AllowShowMessageXuatHangAm = false;
                                        MessageBox.Show(String.Format("Không đủ hàng {0} để xuất"
                                            , DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten));
                                        _DetectedHangTonAm = row;
                                        SendKeys.Send("{DOWN}");
                                        break;
                                    }
                                }
                            }
                            catch (Exception)
                            { }

                            VatTuHangHoa vatTuHangHoaDetail = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);

                            // A line with no quantity gets 1. That write runs the Value1 branch,
                            // which checks stock, sets the cost and computes totals. A line that
                            // already has a quantity only has its cost recalculated.
                            if (!(row["Value1"] is decimal)) { row["Value1"] = 1; }
                            else
                            {
                                TinhGiaVonLaiTungDong(row);
                            }
                            // Writing Value6 runs the Value6 branch. It derives Value4 from Value6
                            // with the tax rate and, when a quantity exists, refreshes Value7 and
                            // the invoice totals.
                            row["Value6"] = vatTuHangHoaDetail.GiaBia;

                            // The customer's record is read only when a real customer is selected.
                            // It supplies the VIP discount used further down.
                            DoiTuongNghiepVu doiTuongDetail = null;
                            if (cmbDoiTuong.EditValue is Guid && (Guid)cmbDoiTuong.EditValue != Guid.Empty)
                            {
                                doiTuongDetail = DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbDoiTuong.EditValue);
                            }
                            DoiTuongKhuyenMai doiTuongKhuyenMaiDetail = null;
                            // A promotion record is looked up only for an active programme and a
                            // selected customer. When none is found, the discount falls back to
                            // the VIP discount or to the item's own retail discount.
                            if (_ActiveChuongTrinhKhuyenMai != null
                                && cmbDoiTuong.EditValue is Guid)
                            {
                                doiTuongKhuyenMaiDetail = KhuyenMai.DanhMucDoiTuongKhuyenMai.Instance.GetByIDs(_ActiveChuongTrinhKhuyenMai.ID
                                    , (Guid)cmbDoiTuong.EditValue);
                            }
                            // Each assignment to Value8 below runs the Value8 branch, which only
                            // recomputes Value6 once Value12 holds a value. On a line being filled
                            // in for the first time, Value12 is still empty at this point.
                            if (doiTuongKhuyenMaiDetail != null)
                            {
                                if (_ActiveChuongTrinhKhuyenMai != null
                                    && _ActiveChuongTrinhKhuyenMai.KieuKhuyenMai == (int)GeneralLibs.KieuKhuyenMai.TheoThoiGian)
                                {
                                    // Time-based programmes give the programme's discount for this
                                    // item and tag the line with the programme. Items not in the
                                    // programme get the item's retail discount and no tag.
                                    ChiTietKhuyenMaiTheoThoiGian chiTietKhuyenMaiTheoThoiGian = DanhMucChiTietKhuyenMaiTheoThoiGian.Instance.GetByKey(_ActiveChuongTrinhKhuyenMai.ID
                                        , vatTuHangHoaDetail.ID);
                                    if (chiTietKhuyenMaiTheoThoiGian != null)
                                    {
                                        row["Value8"] = chiTietKhuyenMaiTheoThoiGian.ChietKhauKhuyenMai;
                                        row["ChuongTrinhKhuyenMaiID"] = _ActiveChuongTrinhKhuyenMai.ID;
                                    }
                                    else
                                    {
                                        row["Value8"] = vatTuHangHoaDetail.ChietKhauBanLe;
                                    }
                                }
                                else if (_ActiveChuongTrinhKhuyenMai != null
                                    && _ActiveChuongTrinhKhuyenMai.KieuKhuyenMai == (int)GeneralLibs.KieuKhuyenMai.TheoTongTienTichLuy)
                                {
                                    if (cmbDoiTuong.EditValue is Guid)
                                    {
                                        if (doiTuongKhuyenMaiDetail != null)
                                        {
                                            decimal chietKhauKhuyenMai = 0;
                                            decimal tongTienTichLuy = 0;
                                            // Cumulative-spend programmes use the customer's total
                                            // spend between the programme's two dates to pick a
                                            // tier. A tier includes its lower bound and excludes
                                            // its upper one, and the first matching tier in filter
                                            // order wins. Example: with tiers 0–5,000,000 at 2 and
                                            // 5,000,000–10,000,000 at 5, a spend of 7,000,000
                                            // gives 5, and a spend of exactly 5,000,000 also gives
                                            // 5.
                                            tongTienTichLuy = DanhMucChiTietKhuyenMaiTheoTongTienTichLuy.Instance
                                                .CalculateTongTienTichLuyTheoKhachHang
                                                ((Guid)cmbDoiTuong.EditValue
                                                , _ActiveChuongTrinhKhuyenMai.NgayBatDauTinhTongTien
                                                , _ActiveChuongTrinhKhuyenMai.NgayKetThucTinhTongTien);
                                            foreach (ChiTietKhuyenMaiTheoTongTienTichLuy x in DanhMucChiTietKhuyenMaiTheoTongTienTichLuy
                                                .Filter(String.Format("ChuongTrinhKhuyenMaiID = '{0}'", _ActiveChuongTrinhKhuyenMai.ID))
                                                )
                                            {
                                                if (x.TongTienTu <= tongTienTichLuy && tongTienTichLuy < x.TongTienDen
                                                    )
                                                {
                                                    if (x != null)
                                                    {
                                                        chietKhauKhuyenMai = x.ChietKhauKhuyenMai;
                                                    }
                                                    break;
                                                }
                                            }
                                            // With no matching tier the discount stays 0, which
                                            // passes this test, so the line is still tagged with
                                            // the programme at a discount of 0. Only a negative
                                            // tier discount reaches the else branch.
                                            if (chietKhauKhuyenMai >= 0)
                                            {
                                                row["Value8"] = chietKhauKhuyenMai;
                                                row["ChuongTrinhKhuyenMaiID"] = _ActiveChuongTrinhKhuyenMai.ID;
                                            }
                                            else
                                            {
                                                row["Value8"] = 0;
                                            }
                                        }
                                        else
                                        {
                                            row["Value8"] = 0;
                                        }
                                    }
                                }
                                else if (doiTuongDetail != null
                                        && doiTuongDetail.ChietKhauTheVIP > 0)
                                {
                                    row["Value8"] = doiTuongDetail.ChietKhauTheVIP;
                                }
                                else
                                {
                                    row["Value8"] = vatTuHangHoaDetail.ChietKhauBanLe;
                                }
                            }
                            else if (doiTuongDetail != null
                                && doiTuongDetail.ChietKhauTheVIP > 0)
                            {
                                row["Value8"] = doiTuongDetail.ChietKhauTheVIP;
                            }
                            else
                            {
                                row["Value8"] = vatTuHangHoaDetail.ChietKhauBanLe;
                            }
                            // Value12 and Value2 are set last. Writing Value12 recomputes Value6
                            // from the list price and the discount set above. Value2 takes the
                            // list price only when no cost has been derived earlier.
                            row["Value12"] = vatTuHangHoaDetail.GiaBia;
                            if ((row["Value2"] is decimal) == false) row["Value2"] = vatTuHangHoaDetail.GiaBia;
                        }
                        break;
                    case "Value1":
                        if (row["Value1"] is decimal)
                        {
                            TonKho tonTaiKhoNay;
                            #region Kiểm tra và xử lý nếu xuất số lượng hàng âm
                            {
                                // Stock is taken from the latest closing up to one second before
                                // the invoice date, for this item at the selected warehouse. It is
                                // compared with the whole entered quantity.
                                tonTaiKhoNay = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(dateNgay.DateTime.AddSeconds(-1)
                                    , (Guid)cmbKho.EditValue, (Guid)row["VatTuHangHoa1ID"]);
                                if (tonTaiKhoNay.SoLuong < (decimal)row["Value1"] &&
                                    GeneralLibs.Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                                {
                                    // The message is shown unless the item-selection branch has
                                    // just shown its own shortage message.
                                    if (_AllowShowMessageXuatHangAm)
                                    {
                                        MessageBox.Show(String.Format("Không đủ hàng {0} để xuất"
                                            , DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten));
                                    }

                                    _AllowShowMessageXuatHangAm = true;
                                    // _AllowSave stays false until a quantity that fits the stock
                                    // passes this check.
                                    _AllowSave = false;
                                    // The quantity is restored from the line's list-price total:
                                    // Value13 500,000 over Value12 100,000 gives 5. That write
                                    // runs this branch again. If 5 also exceeds stock, the nested
                                    // run shows the message again, finds Value1 equal to Value13 /
                                    // Value12 and clears it. Without both totals the quantity is
                                    // cleared at once.
                                    if (row["Value12"] is decimal && row["Value13"] is decimal
                                        && (decimal)row["Value1"] != (decimal)row["Value13"] / (decimal)row["Value12"])
                                    {
                                        row["Value1"] = (decimal)row["Value13"] / (decimal)row["Value12"];
                                    }
                                    else
                                    {
                                        row["Value1"] = System.DBNull.Value;
                                    }

                                    // break leaves the switch, so no totals are computed from a
                                    // refused quantity.
                                    break;
                                }
                            }
                            #endregion
                            _AllowSave = true;
                            #region Xử lý hiển thị giá vốn lãi
                            // The cost is recalculated for the new quantity. Its write to Value2
                            // runs the Value2 branch, which sets Value3 before the lines below set
                            // it again.
                            TinhGiaVonLaiTungDong(row);
                            #endregion
                            #region Tính toán thành tiền tự động
                            // Each total is the quantity times a unit column, written only when
                            // that unit column holds a decimal: Value3 from Value2, Value5 from
                            // Value4, Value7 from Value6 and Value13 from Value12. Example: 3
                            // units at a Value6 of 110,000 give a Value7 of 330,000.
                            if (row["Value2"] is decimal)
                            {
                                row["Value3"] = (decimal)row["Value1"] * (decimal)row["Value2"];
                            }
                            if (row["Value4"] is decimal)
                            {
                                row["Value5"] = (decimal)row["Value1"] * (decimal)row["Value4"];
                            }
                            if (row["Value6"] is decimal)
                            {
                                row["Value7"] = (decimal)row["Value1"] * (decimal)row["Value6"];
                            }
                            if (row["Value12"] is decimal)
                            {
                                row["Value13"] = (decimal)row["Value1"] * (decimal)row["Value12"];
                            }
                            #endregion
                        }
                        break;
                    case "Value2":
                        // Value3 follows the unit cost only when the cost is positive and the
                        // quantity is known. The comparison skips the write when Value3 already
                        // equals the product, which limits how often this branch and the Value3
                        // branch write each other.
                        if (row["Value1"] is decimal && (decimal)row["Value2"] > 0)
                        {
                            if (!(row["Value3"] is decimal)
                                || (decimal)row["Value3"] != (decimal)row["Value1"] * (decimal)row["Value2"]
                                )
                            {
                                row["Value3"] = (decimal)row["Value1"] * (decimal)row["Value2"];
                            }
                        }
                        break;
                    case "Value3":
                        // The unit cost is derived back from the total. A quantity of 0 or less is
                        // skipped, so there is no division by zero. Example: a Value3 of 300,000
                        // over 3 units sets Value2 to 100,000.
                        if (row["Value1"] is decimal && (decimal)row["Value1"] > 0)
                        {
                            if (!(row["Value2"] is decimal)
                                || (decimal)row["Value2"] != (decimal)row["Value3"] / (decimal)row["Value1"]
                                )
                            {
                                row["Value2"] = (decimal)row["Value3"] / (decimal)row["Value1"];
                            }
                        }
                        break;
                    case "Value4":
                        // With the tax combo disabled, the rate comes from the item and the
                        // warehouse and is used as a fraction: a Value4 of 100,000 at 0.1 gives a
                        // Value6 of 110,000. The write still needs a tax rate selected in the
                        // combo.
                        if (!cmbThueSuat.Enabled)
                        {
                            decimal thueNhapKho;
                            thueNhapKho = 0;
                            // The rate in this branch comes from the item and the warehouse.
                            thueNhapKho = VatTuHangHoa.CalculateThueNhapKhoByHangHoa((Guid)row["VatTuHangHoa1ID"], (Guid)cmbKho.EditValue);
                            if ((Guid)cmbThueSuat.EditValue != Guid.Empty)
                            {
                                if (!(row["Value6"] is decimal)
                                    || (decimal)row["Value6"] != (decimal)row["Value4"] * (1 + thueNhapKho))
                                {
                                    row["Value6"] = (decimal)row["Value4"] * (1 + thueNhapKho);
                                }
                            }
                        }
                        else
                        {
                            // With the combo enabled, the selected rate's MucThueSuat is applied
                            // the same way. With no rate selected, Value6 is left unchanged.
                            if ((Guid)cmbThueSuat.EditValue != Guid.Empty)
                            {
                                Guid thueSuatID = (Guid)cmbThueSuat.EditValue;
                                if (!(row["Value6"] is decimal)
                                    || (decimal)row["Value6"] != (decimal)row["Value4"] * (1 + DanhMucThueSuat.Instance.GetByID(thueSuatID).MucThueSuat))
                                {
                                    row["Value6"] = (decimal)row["Value4"] * (1 + DanhMucThueSuat.Instance.GetByID(thueSuatID).MucThueSuat);
                                }
                            }
                        }
                        // Value5 is refreshed from the quantity whichever tax path ran.
                        if (row["Value1"] is decimal && row["Value4"] is decimal)
                        {
                            row["Value5"] = (decimal)row["Value1"] * (decimal)row["Value4"];
                        }
                        break;
                    case "Value6":
                        if (!cmbThueSuat.Enabled)
                        {
                            decimal thueNhapKho;
                            thueNhapKho = 0;
                            // Unlike the Value4 branch, this path applies the item and warehouse
                            // rate without checking the tax combo's value.
                            thueNhapKho = VatTuHangHoa.CalculateThueNhapKhoByHangHoa((Guid)row["VatTuHangHoa1ID"], (Guid)cmbKho.EditValue);
                            if (!(row["Value4"] is decimal)
                                || (decimal)row["Value4"] != (decimal)row["Value6"] / (1 + thueNhapKho))
                            {
                                // Derives the price before tax from the price after tax. With a
                                // rate of 0, Value4 simply equals Value6.
                                row["Value4"] = (decimal)row["Value6"] / (1 + thueNhapKho);
                            }
                        }
                        else
                        {
                            // Example at a selected rate of 0.1: a Value6 of 110,000 gives a
                            // Value4 of 100,000. A missing rate record skips the write. With no
                            // rate selected, Value6 is copied into Value4 unchanged.
                            if ((Guid)cmbThueSuat.EditValue != Guid.Empty)
                            {
                                Guid thueSuatID = (Guid)cmbThueSuat.EditValue;
                                ThueSuat thueSuat = DanhMucThueSuat.Instance.GetByID(thueSuatID);
                                if (thueSuat != null && (!(row["Value4"] is decimal)
                                    || (decimal)row["Value4"] != (decimal)row["Value6"] / (1 + DanhMucThueSuat.Instance.GetByID(thueSuatID).MucThueSuat)))
                                {
                                    row["Value4"] = (decimal)row["Value6"] / (1 + DanhMucThueSuat.Instance.GetByID(thueSuatID).MucThueSuat);
                                }
                            }
                            else
                            {
                                row["Value4"] = (decimal)row["Value6"];
                            }
                        }
                        // Within this handler only this branch calls FillTongCong. Invoice totals
                        // therefore refresh here, when the price after tax changes on a line that
                        // has a quantity.
                        if (row["Value1"] is decimal && row["Value6"] is decimal)
                        {
                            row["Value7"] = (decimal)row["Value1"] * (decimal)row["Value6"];
                            FillTongCong();
                        }
                        break;
                    case "Value8":
                        // Value6 is the list price less the percentage discount, rounded to 2
                        // places: a Value12 of 200,000 with a Value8 of 10 gives 180,000.00. If
                        // either value is missing, Value6 is left as it is.
                        if (row["Value12"] != System.DBNull.Value && row["Value8"] != System.DBNull.Value)
                        {
                            row["Value6"] = Math.Round((decimal)row["Value12"] * (100 - (decimal)row["Value8"]) / 100, 2);
                        }
                        break;
                    case "Value12":
                        // Applies the same price rule as the Value8 branch, then the list-price
                        // total Value13 for the current quantity.
                        if (row["Value12"] != System.DBNull.Value && row["Value8"] != System.DBNull.Value)
                        {
                            row["Value6"] = Math.Round((decimal)row["Value12"] * (100 - (decimal)row["Value8"]) / 100, 2);
                        }
                        if (e.Row["Value12"] != System.DBNull.Value && e.Row["Value1"] != System.DBNull.Value)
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

        /// <summary>
        /// Sets the line's cost Value2 by the configured stock-valuation method. It writes nothing
        /// unless the line has an item, a decimal quantity and a warehouse. The BinhQuanGiaNhap
        /// method asks for an issue price for the quantity at the selected warehouse. The other
        /// methods take element 0 of a list computed over all warehouses, from the latest closing
        /// before the invoice date up to that date. Each write to Value2 runs the Value2 branch of
        /// DataTable_ColumnChanged.
        /// </summary>
        private void TinhGiaVonLaiTungDong(System.Data.DataRow row)
        {
            ThoiDiemKhoaSo thoiDiemKhoaSoGanNhatTruocNgayNhap
              = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(dateNgay.DateTime);
            List<decimal> giaVonTrungBinhToanBoCacKho = new List<decimal>();
            if (row["VatTuHangHoa1ID"] is Guid && row["Value1"] is decimal
                            && cmbKho.EditValue is Guid)
            {
                Guid vatTuHangHoaID = (Guid)row["VatTuHangHoa1ID"];
                if (GeneralLibs.Config.PhuongPhapTinhGiaTonKho == GeneralLibs.PhuongPhapTinhGiaTonKho.BinhQuanGiaNhap)
                {
                    row["Value2"] = VatTuHangHoa.CalculateGiaXuatKho((Guid)row["VatTuHangHoa1ID"],
                        (Guid)cmbKho.EditValue, dateNgay.DateTime, (decimal)row["Value1"]);
                }
                else
                {
                    // FIFO takes the average import cost.
                    if (GeneralLibs.Config.PhuongPhapTinhGiaTonKho == GeneralLibs.PhuongPhapTinhGiaTonKho.FIFO)
                    {
                        // Tính giá vốn trung bình nhập trước
                        giaVonTrungBinhToanBoCacKho = Lists.DanhMucVatTuHangHoa.Instance.GetGiaVonNhapTrungBinhToanBoCacKhoIncludeMaxMin(
                            vatTuHangHoaID, thoiDiemKhoaSoGanNhatTruocNgayNhap.ID, thoiDiemKhoaSoGanNhatTruocNgayNhap.ThoiDiem, dateNgay.DateTime);
                    }
                    else
                    {
                        // nếu giá vốn trung bình =0 thì tính giá vốn trung bình nhập trước
                        giaVonTrungBinhToanBoCacKho = Lists.DanhMucVatTuHangHoa.Instance.GetGiaVonMuaTrungBinhToanBoCacKhoIncludeMaxMin(
                            vatTuHangHoaID, thoiDiemKhoaSoGanNhatTruocNgayNhap.ID, thoiDiemKhoaSoGanNhatTruocNgayNhap.ThoiDiem, dateNgay.DateTime);
                        // When the average purchase cost is 0 or less, the average import cost is
                        // used instead.
                        if (giaVonTrungBinhToanBoCacKho[0] <= 0) {
                            giaVonTrungBinhToanBoCacKho = Lists.DanhMucVatTuHangHoa.Instance.GetGiaVonNhapTrungBinhToanBoCacKhoIncludeMaxMin(
                            vatTuHangHoaID, thoiDiemKhoaSoGanNhatTruocNgayNhap.ID, thoiDiemKhoaSoGanNhatTruocNgayNhap.ThoiDiem, dateNgay.DateTime);
                            }
                    }
                    row["Value2"] = giaVonTrungBinhToanBoCacKho[0];
                }
            }

        }

        /// <summary>
        /// Fills in the stock of one item at one warehouse and across all warehouses, from the
        /// latest closing up to the invoice date, through one command on a connection this method
        /// opens. With an empty warehouse or item id nothing is queried, and the ref arguments keep
        /// the values passed in. SQL errors are rethrown as CustomException with a readable
        /// message, a CustomException passes through, and other errors are rethrown as a plain
        /// Exception with the same message.
        /// </summary>
        private void TinhToanTon(Guid khoID, Guid vatTuHangHoaID, ref Lists.TonKho tonTaiKhoNay, ref Lists.TonKho tonToanBo)
        {
            SqlConnection sqlConnection;
            sqlConnection = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                if (khoID != System.Guid.Empty && vatTuHangHoaID != System.Guid.Empty)
                {
                    sqlConnection.Open();

                    SqlCommand cm = sqlConnection.CreateCommand();
                    VatTuHangHoa vatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID(vatTuHangHoaID);

                    tonTaiKhoNay = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(cm, dateNgay.DateTime, khoID, vatTuHangHoaID);

                    tonToanBo = TonKho.CalculateTongTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVao(cm, dateNgay.DateTime, vatTuHangHoaID);
                    TonKho tongMuatheoKhoaSoGanNhat, tongBanTheoKhoaSoGanNhat;
                    tongMuatheoKhoaSoGanNhat = TonKho.CalculateTongMuaTheoThoiDiemKhoaSoGanNhat(cm, dateNgay.DateTime, vatTuHangHoaID);
                    tongBanTheoKhoaSoGanNhat = TonKho.CalculateTongBanTheoThoiDiemKhoaSoGanNhat(cm, dateNgay.DateTime, vatTuHangHoaID);
                }
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                {
                    throw ex;
                }
                else
                {
                    throw new Exception(ex.Message);
                }
            }
            finally
            {
                // The connection is closed on every path, including when no query ran.
                sqlConnection.Close();
            }
        }

        /// <summary>
        /// Recomputes the change when the invoice total changes. Both amounts must be decimals. The
        /// result shown is the non-negative difference, and the label tells whether it is change or
        /// a shortfall. Example: 200,000 given against a total of 185,000 shows 15,000 as change.
        /// </summary>
        private void txtTongSoTien_EditValueChanged(object sender, EventArgs e)
        {
            try
            {

                if (txtSoTienKhachDua.EditValue is decimal
                    && txtTongSoTien.EditValue is decimal)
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
        /// Uses the same calculation when the amount given changes. It also colours the box blue
        /// for change and salmon for a shortfall, a colour the total handler leaves as it was.
        /// </summary>
        private void txtSoTienKhachDua_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtSoTienKhachDua.EditValue is decimal
                    && txtTongSoTien.EditValue is decimal)
                {
                    if ((decimal)txtSoTienKhachDua.EditValue >= (decimal)txtTongSoTien.EditValue)
                    {
                        lblTienThua.Text = "Tiền thừa";
                        txtSoTienTraLai.EditValue = (decimal)txtSoTienKhachDua.EditValue - (decimal)txtTongSoTien.EditValue;
                        txtSoTienTraLai.BackColor = System.Drawing.Color.SkyBlue;
                    }
                    else
                    {
                        lblTienThua.Text = "Tiền thiếu ";
                        txtSoTienTraLai.EditValue = (decimal)txtTongSoTien.EditValue - (decimal)txtSoTienKhachDua.EditValue;
                        txtSoTienTraLai.BackColor = System.Drawing.Color.LightSalmon;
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

        /// <summary>
        /// Enter moves focus onward as Tab would.
        /// </summary>
        private void cmbDoiTuong_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Stores a non-empty warehouse id in local settings and writes the settings to file, but
        /// only when it differs from the stored one. The invoice number is then regenerated for the
        /// warehouse.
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
                // An empty combo is given Guid.Empty so the unboxing cast below has a Guid to work
                // with.
                if (cmbKho.Text == "" && cmbKho.EditValue == null)
                {
                    cmbKho.EditValue = Guid.Empty;
                }
                Kho kho = DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);
                Store store = DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);
                // Stores whose name contains "VALRAREL" number invoices per warehouse, using the
                // warehouse code plus "BL" and 7 digits. Other stores, and an unknown warehouse,
                // use the default numbering for the HoaDonBanLe type.
                if (store.Ten.ToUpper().Contains("VALRAREL"))
                {
                    if (kho != null)
                    {
                        txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac
                            (DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, kho.Ma + "BL", 7, true);
                    }
                    else
                    {
                        txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
                    }
                }
                else
                {
                    txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
                }
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Lowers the quantity of the first line holding the item whose code is in cmbMaHang by
        /// one, and only when that quantity is above 1. An unknown code or no matching line changes
        /// nothing. The stock label is marked SL-: an SL+ marker is switched, and a label with no
        /// marker gets the prefix SL- | .
        /// </summary>
        private void TruSoLuongBangPhimTat()
        {
            VatTuHangHoa vatTuHangHoaDetail = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
            if (vatTuHangHoaDetail == null) return;
            foreach (KhoanMucChungTu x in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
            {
                if (x.VatTuHangHoa1ID != vatTuHangHoaDetail.ID) continue;
                if (x.Value1 > 1)
                {
                    x.Value1 = x.Value1 - 1;
                    if (lblThongTinTonKho.Text.Contains("SL"))
                    {
                        lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL+", "SL-");
                    }
                    else if(!lblThongTinTonKho.Text.Contains("SL-")) {
                        lblThongTinTonKho.Text = String.Format("SL- | {0}", lblThongTinTonKho.Text);
                    }
                }
                break;
            }
        }
        /// <summary>
        /// Needs a warehouse and a tax rate. These checks come before the Enter test, so every key
        /// press without them shows the warning. On Enter the code is looked up among items in use.
        /// A line already holding the item has its quantity raised by 1; otherwise a new line with
        /// quantity 1 is added.
        /// </summary>
        private void cmbMaHang_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
                {
                    FrmWarning.Show("Thông báo", "Chưa chọn kho.");
                }
                else
                    if (cmbThueSuat.EditValue == null
                        || (Guid)cmbThueSuat.EditValue == Guid.Empty
                        )
                    {
                        FrmWarning.Show("Thông báo", "Chưa chọn thuế suất");
                        cmbThueSuat.Focus();
                    }
                    else
                    {
                        if (e.KeyChar != (char)13) return;
                        VatTuHangHoa vatTuHangHoaDetail = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
                        if (vatTuHangHoaDetail != null && _ChungTu != null)
                        {
                            DataRow[] rows = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc
                                .DataTable.Select("VatTuHangHoa1ID = '" + vatTuHangHoaDetail.ID.ToString() + "'");
                            if (rows.Length > 0)
                            {
                                // A line with no quantity starts from 0, so it ends at 1. The
                                // write runs the Value1 branch of DataTable_ColumnChanged, which
                                // checks stock and recomputes totals.
                                if (!(rows[0]["Value1"] is decimal))
                                {
                                    rows[0]["Value1"] = 0;
                                }
                                rows[0]["Value1"] = (decimal)rows[0]["Value1"] + 1;
                                // The stock label is marked SL+: an SL- marker is switched, and a
                                // label with no marker gets the prefix SL+ | .
                                if (lblThongTinTonKho.Text.Contains("SL"))
                                {
                                    lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL-", "SL+");
                                }
                                else if(!lblThongTinTonKho.Text.Contains("SL+")) {
                                    lblThongTinTonKho.Text = String.Format("SL+ | {0}", lblThongTinTonKho.Text);
                                }
                                // return skips the new-line code and the final focus call.
                                return;
                            }
                            KhoanMucChungTu newRow;
                            newRow = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.CreateNew();
                            newRow.VatTuHangHoa1ID = vatTuHangHoaDetail.ID;
                            newRow.Value1 = 1;
                            _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.Add(newRow);
                        }
                        else if (vatTuHangHoaDetail == null)
                        {
                            Store store = DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);
                            // Only "VALRAREL" stores that are configured to allow it can create a
                            // new item from this screen. All other cases just warn.
                            if (!store.Ten.ToUpper().Contains("VALRAREL"))
                            {
                                BasicForms.FrmWarning.Show("Cảnh báo", "Hàng hóa chưa có trong danh mục.");
                            }
                            else if (GeneralLibs.Config.DuocPhepTaoHangMoiBanLe == DuocPhepTaoMoiHangHoaTrongManHinhBanLeHayKhong.DuocPhep) {
                                if (MessageBox.Show("Hàng hóa chưa có trong danh mục.\n Bạn có muốn nhập hàng hóa mới", "Thông báo",
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
                                {
                                    // The quick-add form opens with the typed code. On OK, the new
                                    // item's id is put into cmbMaHang, which runs
                                    // cmbMaHang_EditValueChanged. On cancel, focus moves on with
                                    // Tab.
                                    FrmEditHangHoa_RutGonChoBanLe frmEditHangHoa = new FrmEditHangHoa_RutGonChoBanLe(cmbMaHang.Text, "Nhập tên hàng hóa vào đây");
                                    if (frmEditHangHoa.ShowDialog() == DialogResult.OK)
                                    {
                                        VatTuHangHoa vatTuHangHoaMoi = (VatTuHangHoa)frmEditHangHoa.DoiTuong;
                                        cmbMaHang.EditValue = vatTuHangHoaMoi.ID;
                                    }
                                    else
                                    {
                                        SendKeys.Send("{TAB}");
                                    }
                                }
                            }
                            else {
                                BasicForms.FrmWarning.Show("Cảnh báo", "Hàng hóa chưa có trong danh mục.");
                            }
                        }
                        // Focus goes back to the code box so the next code can be typed.
                        cmbMaHang.Select();
                    }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Warns when the combo holds an id that is not in the item list.
        /// </summary>
        private void cmbMaHang_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbMaHang.EditValue is Guid)
                {
                    VatTuHangHoa vatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID((Guid)cmbMaHang.EditValue);
                    if (vatTuHangHoa == null)
                    {
                        MessageBox.Show("Hàng hóa chưa có trong danh mục");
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
