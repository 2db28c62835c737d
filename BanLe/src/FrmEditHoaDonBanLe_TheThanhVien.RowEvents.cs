/*
 * Handles line-item edits and a few header controls on the retail invoice form for membership-card
 * sales. DataTable_ColumnChanged works on the invoice lines' DataRow: choosing an item checks the
 * warehouse and stock, then fills quantity, list price and discount. Quantity, cost, price, total
 * and discount columns then recompute each other. A column written inside the handler raises
 * ColumnChanged again, so one edit can run through several cases, and inequality guards stop the
 * chain once the values agree. The fields _DetectedHangTonAm, _AllowShowMessageXuatHangAm and
 * _AllowSave carry stock-check results between events. Other handlers work out change due, persist
 * the chosen warehouse and renumber the document, and add or adjust lines from a typed or scanned
 * item code.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using GeneralLibs;
using System.Windows.Forms;
using System.Data.SqlClient;
using ListForms.VatTuHangHoa;
using BanHang;
using Lists;
using CustomSecurity;
using System.Data;
using Vouchers;
using DevExpress.XtraGrid.Views.Grid;
using BasicForms;
using CustomControls;
using KhuyenMai;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_TheThanhVien : BasicForms.FrmBase
    {
        /// <summary>
        /// Chooses its case by e.Column.Caption, which returns ColumnName unless a caption was set.
        /// Writing another column here raises ColumnChanged again for that column, so the cases
        /// call into one another. The outer catch shows and logs any failure, such as a cast of
        /// DBNull to decimal, so an exception does not reach the grid.
        /// </summary>
        private void DataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            try
            {
                DataRow row = e.Row;
                // Các giá trị của bảng DataRow:
                // Value1: Số lượng quy đổi
                // Value2: Đơn giá trung bình
                // Value3: Thành tiền đầu vào trung bình
                // Value4: Đơn giá nhập kho
                // Value5: Thành tiền nhập kho
                // Value6: Đơn giá bán
                // Value7: Thành tiền bán
                // Value8: % chiết khấu mua vào
                // Value9: Chiết khấu mua vào

                // Value10: % chiết khấu bán
                // Value11: Chiết khấu bán
                // Value12: Giá bán chưa chiết khấu nếu nhân viên bán nâng đơn giá lên
                // Value13: Thành tiền chưa chiết khấu nếu nhân viên bán nâng đơn giá lên
                // Value14: Lãi gộp nếu là bán hàng thì ghi lãi trung bình
                // Value15: Lãi gộp nếu là bán hàng thì ghi giá lãi nhập
                // Value16: Lãi gộp nếu là bán hàng thì ghi giá lãi xuất
                // Value17: Lãi gộp nếu là bán hàng thì ghi giá lãi bán ra
                switch (e.Column.Caption)
                {
                    // Runs only when the item column holds a Guid, so clearing the item does
                    // nothing here.
                    case "VatTuHangHoa1ID":
                        if (row != null && row["VatTuHangHoa1ID"] is System.Guid)
                        {
                            try
                            {
                                #region.Chọn kho trước khi chọn hàng

                                // Without a warehouse there is nothing to check stock against. The
                                // row is recorded in _DetectedHangTonAm, focus moves down one row
                                // and the handler returns, so no price or discount is set. The
                                // return leaves the whole handler, even though it sits inside a
                                // try.
                                if (!(cmbKho.EditValue is System.Guid) || (System.Guid)cmbKho.EditValue == System.Guid.Empty)
                                {
                                    FrmWarning.Show("Thông báo", "Chưa chọn kho.");
                                    // Records the line that failed a check in form-wide state that
                                    // other form code can act on.
                                    _DetectedHangTonAm = row;
                                    SendKeys.Send("{DOWN}");
                                    return;
                                }
                                #endregion
                            }
                            catch (Exception ex)
                            { }

                            // Thiết lập %Chiết khấu bán
                            VatTuHangHoa vt = null;
                            // TinhToanTon fills these through ref. Only tonTaiKhoNay, the stock in
                            // the selected warehouse, is assigned there.
                            TonKho tonTaiKhoNay = null;
                            TonKho tonToanBo = null;
                            // Kiểm tra xem tồn có âm hay ko - Lập lại mức giá cho khách
                            // 1. Nếu điểm bán không có tính năng xuất hàng âm thì kiểm tra ko cho người dùng nhập hàng âm
                            try
                            {
                                #region.Kiểm tra tồn kho nếu không có tính năng xuất hàng âm hoặc có tính năng xuất hàng âm có giới hạn
                                // Nếu tồn là âm thì message cảnh báo 
                                if (Lists.DanhMucStore.CurrentStoreNameUpper().Contains("MIREVEXSG") == false)
                                {
                                    // The stock check runs only when negative stock is not allowed
                                    // and the current store's name lacks the marker string above.
                                    if (Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                                    {
                                        tonTaiKhoNay = null;
                                        tonToanBo = null;
                                        TinhToanTon((System.Guid)cmbKho.EditValue, ((System.Guid)row["VatTuHangHoa1ID"]), ref tonTaiKhoNay, ref tonToanBo);
                                        // The cast to int truncates, so a stock of 0.5 counts as 0
                                        // and the item is refused just as it is at zero or below.
                                        if (((int)tonTaiKhoNay.SoLuong) <= 0)
                                        {
                                            //Dont allow QL add more message box
                                            _AllowShowMessageXuatHangAm = false;
                                            // The flag is cleared before the message, so the next
                                            // quantity check in the Value1 case skips its own
                                            // message once, then sets the flag back to true. This
                                            // keeps the user from seeing two warnings for the same
                                            // shortage.
                                            MessageBox.Show(
                                                string.Format("Không đủ hàng {0} để xuất",
                                                Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten));
                                            _DetectedHangTonAm = row;
                                            SendKeys.Send("{DOWN}");
                                            return;
                                        }

                                    }
                                }

                                #endregion
                            }
                            catch (Exception ex)
                            {
                            }
                            // The item is looked up again here because the earlier lookup sat
                            // inside a try that swallows failures. The lines below read its list
                            // price, retail discount and group from this object.
                            vt = Lists.DanhMucVatTuHangHoa.Instance.GetByID((System.Guid)row["VatTuHangHoa1ID"]);
                            #region.Hàm này tính cả số lượng quy đổi và đơn giá bình quân nếu ko nhập khác
                            // A new line gets quantity 1. That write runs the Value1 case, which
                            // checks stock, computes average cost and fills the totals. An
                            // existing quantity only needs its average cost recomputed.
                            if (!(row["Value1"] is decimal)) row["Value1"] = 1; else TinhGiaVonLaiTungDong(row);
                            #endregion
                            // Writing Value6 runs the Value6 case, which derives the purchase
                            // price and the line total before the discount below is chosen.
                            row["Value6"] = vt.GiaBia;
                            DoiTuongNghiepVu dtnv;
                            dtnv = null;
                            // The customer is used for the VIP card discount when no promotion
                            // applies.
                            if (cmbDoiTuong.EditValue is System.Guid && (System.Guid)cmbDoiTuong.EditValue != System.Guid.Empty)
                            {
                                dtnv = Lists.DanhMucDoiTuongNghiepVu.Instance.GetByID((System.Guid)cmbDoiTuong.EditValue);
                            }
                            DoiTuongKhuyenMai dtkm = null;
                            // A promotion applies only if a program is active and the selected
                            // customer is registered as one of its targets.
                            if (_ActiveChuongTrinhKhuyenMai != null && cmbDoiTuong.EditValue is System.Guid) dtkm = KhuyenMai.DanhMucDoiTuongKhuyenMai.Instance.GetByIDs(_ActiveChuongTrinhKhuyenMai.ID, (System.Guid)cmbDoiTuong.EditValue);
                            // Nếu trùng với chương trình khuyến mãi thì tính chiết khấu khuyến mãi trước
                            if (dtkm != null)
                            {
                                // Nếu đây là chiết khấu tính theo thời gian thì thiết lập chiết khấu luôn
                                if (_ActiveChuongTrinhKhuyenMai != null && _ActiveChuongTrinhKhuyenMai.KieuKhuyenMai == 0)
                                {
                                    // Promotion type 0 is a discount per item. If this item has no
                                    // entry in the program, it falls back to the item's own retail
                                    // discount and the line is not stamped with the program ID.
                                    KhuyenMai.ChiTietKhuyenMaiTheoThoiGian ctkm = KhuyenMai.DanhMucChiTietKhuyenMaiTheoThoiGian.Instance.GetByKey(_ActiveChuongTrinhKhuyenMai.ID, vt.ID);
                                    if (ctkm != null)
                                    {
                                        row["Value8"] = ctkm.ChietKhauKhuyenMai;
                                        row["ChuongTrinhKhuyenMaiID"] = _ActiveChuongTrinhKhuyenMai.ID;
                                    }
                                    else row["Value8"] = vt.ChietKhauBanLe;
                                }
                                else if (_ActiveChuongTrinhKhuyenMai != null && _ActiveChuongTrinhKhuyenMai.KieuKhuyenMai == 2)
                                {
                                    // Type 2 keys the discount by the item's group instead of the
                                    // item itself. The fallback is the same as for type 0.
                                    KhuyenMai.ChiTietKhuyenMaiTheoThoiGianNhomHang ctkm = KhuyenMai.DanhMucChiTietKhuyenMaiTheoThoiGianNhomHang.Instance.GetByKey(_ActiveChuongTrinhKhuyenMai.ID, vt.NhomVatTuHangHoa.ID);
                                    if (ctkm != null)
                                    {
                                        row["Value8"] = ctkm.ChietKhauKhuyenMai;
                                        row["ChuongTrinhKhuyenMaiID"] = _ActiveChuongTrinhKhuyenMai.ID;
                                    }
                                    else row["Value8"] = vt.ChietKhauBanLe;

                                }
                                else if (_ActiveChuongTrinhKhuyenMai != null && _ActiveChuongTrinhKhuyenMai.KieuKhuyenMai == 1)
                                {
                                    // Type 1 grants a discount by the customer's cumulative
                                    // spending between the program's start and end dates for that
                                    // total.
                                    if (cmbDoiTuong.EditValue is System.Guid)
                                    {
                                        if (dtkm != null)
                                        {
                                            decimal tongtien = 0;
                                            decimal chietkhau = 0;
                                            // Tính tổng tiền tích lũy hiện có
                                            tongtien = KhuyenMai.DanhMucChiTietKhuyenMaiTheoTongTienTichLuy.Instance.CalculateTongTienTichLuyTheoKhachHang((System.Guid)cmbDoiTuong.EditValue, _ActiveChuongTrinhKhuyenMai.NgayBatDauTinhTongTien, _ActiveChuongTrinhKhuyenMai.NgayKetThucTinhTongTien);
                                            // Takes the first tier whose range holds the total,
                                            // with the lower bound inclusive and the upper bound
                                            // exclusive. For example, with tiers [0, 5,000,000) at
                                            // 2% and [5,000,000, 10,000,000) at 5%, a total of
                                            // 7,000,000 gives 5%.
                                            foreach (KhuyenMai.ChiTietKhuyenMaiTheoTongTienTichLuy ctkm in KhuyenMai.DanhMucChiTietKhuyenMaiTheoTongTienTichLuy.Filter(string.Format("ChuongTrinhKhuyenMaiID = '{0}'", _ActiveChuongTrinhKhuyenMai.ID)))
                                            {
                                                if (ctkm.TongTienTu <= tongtien && tongtien < ctkm.TongTienDen)
                                                {
                                                    if (ctkm != null) chietkhau = ctkm.ChietKhauKhuyenMai;
                                                    break;
                                                }
                                            }
                                            // If no tier matches, chietkhau stays 0, so the line
                                            // still gets a 0% discount and is stamped with the
                                            // program ID. Only a negative tier discount takes the
                                            // else branch.
                                            if (chietkhau >= 0)
                                            {
                                                row["Value8"] = chietkhau;
                                                row["ChuongTrinhKhuyenMaiID"] = _ActiveChuongTrinhKhuyenMai.ID;
                                            }
                                            else row["Value8"] = 0;
                                        }
                                        else row["Value8"] = 0;
                                    }
                                }
                                else // Nếu dtnv này có trùng với đối tượng khuyến mãi thì ưu tiên chiết khấu khuyến mãi
                                    if (dtnv != null && dtnv.ChietKhauTheVIP > 0)
                                    {
                                        // Reached for a promotion type other than 0, 1 or 2. A
                                        // positive VIP card discount wins over the item's retail
                                        // discount.
                                        row["Value8"] = dtnv.ChietKhauTheVIP;
                                    }
                                    else
                                    {
                                        row["Value8"] = vt.ChietKhauBanLe;
                                    }
                            }
                            else
                            {
                                // Nếu mặt hàng có khuyến mãi thì phải cho dù khách hàng nào đi nữa thì cũng được hưởng giá ưu đãi đó
                                if (dtnv != null && dtnv.ChietKhauTheVIP > 0)
                                {
                                    // With no matching promotion, a positive VIP card discount is
                                    // used, otherwise the item's retail discount.
                                    row["Value8"] = dtnv.ChietKhauTheVIP;
                                }
                                else
                                {
                                    row["Value8"] = vt.ChietKhauBanLe;
                                }
                            }
                            // Set last because the Value12 case turns Value12 and Value8 into the
                            // sale price. For example, a list price of 200,000 with a 5% discount
                            // gives Value6 = 190,000.00, and Value13 becomes quantity × 200,000.
                            row["Value12"] = vt.GiaBia;
                        }
                        break;
                    // A quantity change is checked against stock, counted from the latest closing
                    // point up to one second before the invoice time. The casts throw if no
                    // warehouse or item is set, and the outer catch then reports the error.
                    case "Value1":
                        if (row["Value1"] is decimal)
                        {
                            TonKho sl = Lists.TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(dateNgay.DateTime.AddSeconds(-1), (System.Guid)cmbKho.EditValue, (System.Guid)row["VatTuHangHoa1ID"]);
                            if (sl.SoLuong < (decimal)row["Value1"] && Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                            {
                                #region.Kiểm tra tồn kho nếu không có tính năng xuất hàng âm hoặc có tính năng xuất hàng âm có giới hạn
                                // Nếu tồn là âm thì message cảnh báo 
                                if (Lists.DanhMucStore.CurrentStoreNameUpper().Contains("MIREVEXSG") == false)
                                {
                                    // The message is skipped once after the item-selection branch
                                    // has already warned. Either way the flag is then set back to
                                    // true and saving is blocked.
                                    if (_AllowShowMessageXuatHangAm)
                                    {
                                        MessageBox.Show(
                                            string.Format("Không đủ hàng {0} để xuất", 
                                            Lists.DanhMucVatTuHangHoa.Instance.GetByID(
                                            (Guid)row["VatTuHangHoa1ID"]).Ten));
                                    }
                                    // Setting first
                                    _AllowShowMessageXuatHangAm = true;
                                    // Dont allow save
                                    _AllowSave = false;
                                    // Restores the quantity implied by the undiscounted total over
                                    // the list price. For example, Value13 = 300,000 and Value12 =
                                    // 100,000 give 3. That write runs this case again, so the
                                    // restored quantity is checked as well.
                                    if (row["Value12"] is decimal && row["Value13"] is decimal
                                        && (decimal)row["Value1"] != ((decimal)row["Value13"]
                                        /  (decimal)row["Value12"])
                                        )
                                    {
                                        row["Value1"] = ((decimal)row["Value13"] / (decimal)row["Value12"]);
                                    }
                                    else
                                    {
                                        // Clearing the quantity to DBNull ends the chain, because
                                        // the re-entered case only acts on a decimal.
                                        row["Value1"] = DBNull.Value;
                                    }
                                }
                                #endregion
                            }
                            else
                            {
                                // There is enough stock, so saving is allowed again, average cost
                                // is recomputed (Value2, then Value3 through its case), and the
                                // three line totals follow. For example, quantity 3 at a sale
                                // price of 50,000 gives Value7 = 150,000.
                                _AllowSave = true;
                                TinhGiaVonLaiTungDong(row);

                                if (row["Value4"] is decimal) row["Value5"] = (decimal)row["Value1"] * (decimal)row["Value4"];
                                if (row["Value6"] is decimal) row["Value7"] = (decimal)row["Value1"] * (decimal)row["Value6"];
                                if (row["Value12"] is decimal) row["Value13"] = (decimal)row["Value1"] * (decimal)row["Value12"];
                            }
                        }
                        break;
                    case "Value2": // Thiết lập cột đơn giá - gọi hàm thiết lập thành tiền
                        // Only a positive unit cost is spread into the total. The inequality check
                        // stops the Value3 case from writing Value2 back in an endless loop.
                        if (row["Value1"] is decimal && (decimal)row["Value2"] > 0)
                        {
                            // Nếu tính ra khác cột thành tiền thì mới thiết lập lại
                            if (!(row["Value3"] is decimal) || (decimal)row["Value3"] != (decimal)row["Value1"] * (decimal)row["Value2"])
                                row["Value3"] = (decimal)row["Value1"] * (decimal)row["Value2"];
                        }
                        break;
                    case "Value3":
                        // Requires a positive quantity, which avoids dividing by zero when the
                        // total is turned back into a unit cost.
                        if (row["Value1"] is decimal && (decimal)row["Value1"] > 0)
                        {
                            // Nếu tính ra khác cột đơn giá thì mới thiết lập lại
                            if (!(row["Value2"] is decimal) || (decimal)row["Value2"] != (decimal)row["Value3"] / (decimal)row["Value1"])
                                row["Value2"] = (decimal)row["Value3"] / (decimal)row["Value1"];
                        }
                        break;
                    case "Value4": // Cột đơn giá nhập (tính thành tiền)
                        if (!cmbThueSuat.Enabled)
                        {
                            decimal mucthue = 0;
                            Lists.VatTuHangHoa.CalculateThueNhapKhoByHangHoa((Guid)row["VatTuHangHoa1ID"], (Guid)cmbKho.EditValue);
                            if ((Guid)cmbThueSuat.EditValue != System.Guid.Empty)
                            {
                                if (!(row["Value6"] is decimal) || (decimal)row["Value6"] != (decimal)row["Value4"] / (1 - mucthue))
                                {
                                    row["Value6"] = (decimal)row["Value4"] * (1 + mucthue);
                                }
                            }
                        }
                        else
                        {
                            // With the tax combo enabled and a rate chosen, the sale price is
                            // purchase price × (1 + rate). For example, 100,000 at a rate stored
                            // as 0.1 gives 110,000. The check skips the write when Value6 already
                            // matches, so the Value6 case does not run for nothing.
                            if ((Guid)cmbThueSuat.EditValue != System.Guid.Empty)
                            {
                                Guid thuesuat = (Guid)cmbThueSuat.EditValue;
                                if (!(row["Value6"] is decimal) || (decimal)row["Value6"] != (decimal)row["Value4"] * (1 + Lists.DanhMucThueSuat.Instance.GetByID(thuesuat).MucThueSuat))
                                {
                                    row["Value6"] = (decimal)row["Value4"] * (1 + Lists.DanhMucThueSuat.Instance.GetByID(thuesuat).MucThueSuat);
                                }
                            }
                        }
                        // The purchase total follows whenever both quantity and purchase price are
                        // set.
                        if (row["Value1"] is decimal && row["Value4"] is decimal)
                        {
                            row["Value5"] = (decimal)row["Value1"] * (decimal)row["Value4"];
                        }
                        break;
                    case "Value6": // Cột đơn giá bán - Thiết lập cột thành tiền
                        if (!cmbThueSuat.Enabled)
                        {
                            decimal mucthue = 0;
                            Lists.VatTuHangHoa.CalculateThueNhapKhoByHangHoa((Guid)row["VatTuHangHoa1ID"], (Guid)cmbKho.EditValue);
                            if (!(row["Value4"] is decimal) || (decimal)row["Value4"] != (decimal)row["Value6"] - ((decimal)row["Value6"] * (decimal)mucthue))
                            {
                                row["Value4"] = (decimal)row["Value6"] / (1 + mucthue);
                            }
                        }
                        else
                        {
                            // Works the tax back out of the sale price: at rate 0.1, 110,000 gives
                            // Value4 = 100,000. With no rate chosen, the purchase price is set
                            // equal to the sale price.
                            if ((Guid)cmbThueSuat.EditValue != System.Guid.Empty)
                            {
                                Guid thuesuat = (Guid)cmbThueSuat.EditValue;
                                Lists.ThueSuat thuesuatobj = Lists.DanhMucThueSuat.Instance.GetByID(thuesuat);
                                if (thuesuatobj != null)
                                    if (!(row["Value4"] is decimal) || (decimal)row["Value4"] != (decimal)row["Value6"] / (1 + Lists.DanhMucThueSuat.Instance.GetByID(thuesuat).MucThueSuat))
                                    {
                                        row["Value4"] = (decimal)row["Value6"] / (1 + Lists.DanhMucThueSuat.Instance.GetByID(thuesuat).MucThueSuat);
                                    }
                            }
                            else
                            {
                                row["Value4"] = (decimal)row["Value6"];
                            }
                        }
                        try
                        {
                            // Derives the discount percent from the list price: Value6 = 90,000
                            // with Value12 = 100,000 gives Value8 = 10. Writing Value8 runs its
                            // case, which rewrites Value6 rounded to two decimals, and this check
                            // ends the round trip once both agree. If Value12 is DBNull or zero,
                            // the inner catch leaves Value8 as it was.
                            if (!(row["Value12"] is decimal) || !(row["Value6"] is decimal) || !(row["Value8"] is decimal) || (decimal)row["Value8"] != 100 - ((decimal)row["Value6"] * 100 / (decimal)row["Value12"]))
                            {
                                decimal giabuon = (decimal)row["Value6"];
                                decimal giavon = (decimal)row["Value12"];
                                row["Value8"] = 100 - ((decimal)row["Value6"] * 100 / (decimal)row["Value12"]);
                            }
                        }
                        catch (System.Exception ex)
                        { }
                        // Tính thành tiền khi cột số lượng và cột đơn giá bán đã nhập liệu xong
                        if (row["Value1"] is decimal && row["Value6"] is decimal)
                        {
                            // The sale total is recomputed only when both quantity and sale price
                            // are present. FillTongCong is then called after the line total
                            // changes.
                            row["Value7"] = (decimal)row["Value1"] * (decimal)row["Value6"];
                            FillTongCong();
                        }
                        break;
                    case "Value7": // Cột thành tiền bán, tính toán lại cột đơn giá bán
                        // Comparing with DBNull.Value by reference works because DBNull.Value is a
                        // single shared instance.
                        if (!(row["Value7"] == DBNull.Value) && !(row["Value1"] == DBNull.Value) && (decimal)row["Value1"] != 0)
                        {
                            if (!(row["Value6"] == DBNull.Value))
                            {
                                // Setting the line total works back to the unit price; a zero
                                // quantity leaves the unit price as it is.
                                if ((decimal)e.Row["Value6"] != (decimal)e.Row["Value7"] / (decimal)e.Row["Value1"])
                                    e.Row["Value6"] = (decimal)e.Row["Value7"] / (decimal)e.Row["Value1"];
                            }
                            else
                            {
                                e.Row["Value6"] = (decimal)e.Row["Value7"] / (decimal)e.Row["Value1"];
                            }
                        }
                        break;
                    case "Value8": // Thiết lập cột đơn giá bán
                        // The sale price is the list price less the discount percent, rounded to
                        // two decimals. For example, 199,999 at 7.5% gives 184,999.08.
                        if (row["Value12"] != DBNull.Value && row["Value8"] != DBNull.Value)
                            row["Value6"] = Math.Round(((decimal)row["Value12"] * ((decimal)100 - (decimal)row["Value8"])) / 100, 2);
                        break;
                    // Trường hợp nhân viên thay đổi giá thì phải tính toán lại giá cho hợp lý
                    case "Value12":
                        // A list-price change keeps the current discount percent and recomputes
                        // the sale price from it. For example, raising Value12 to 120,000 at 10%
                        // gives Value6 = 108,000.00.
                        if (row["Value12"] != DBNull.Value && row["Value8"] != DBNull.Value)
                            row["Value6"] = Math.Round(((decimal)row["Value12"] * ((decimal)100 - (decimal)row["Value8"])) / 100, 2);
                        // Tính toán lại khi giá thay đổi
                        if (row["Value12"] != DBNull.Value && row["Value1"] != DBNull.Value)
                        {
                            // Keeps the undiscounted total in step. The Value1 case later divides
                            // it by Value12 to restore a quantity that failed the stock check.
                            e.Row["Value13"] = (decimal)e.Row["Value1"] * (decimal)e.Row["Value12"];
                        }
                        break;
                }
            }
            catch (System.Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Fills Value2 with the average cost from TonKho.GetGiaVon for the line's item, the
        /// selected warehouse, the invoice date and the quantity. Writing Value2 runs the Value2
        /// case, which updates Value3. Nothing is written unless the item, quantity and warehouse
        /// are all set.
        /// </summary>
        private void TinhGiaVonLaiTungDong(DataRow row)
        {
            ThoiDiemKhoaSo thoidiemchotso = Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(dateNgay.DateTime);
            #region.Hàm kiểm tra số lượng tăng giảm trip với trị giá tăng giảm
            List<decimal> listValue = new List<decimal>();
            if (row["VatTuHangHoa1ID"] is Guid && row["Value1"] is decimal && cmbKho.EditValue is Guid)
            {
                Guid id = (Guid)row["VatTuHangHoa1ID"];

                // Bắt kho số lượng phiếu nhập (có tính cả tồn đầu kì)
                row["Value2"] = Lists.TonKho.GetGiaVon((Guid)row["VatTuHangHoa1ID"], (Guid)cmbKho.EditValue, dateNgay.DateTime, (decimal)row["Value1"]);
            }
            #endregion
        }
        /// <summary>
        /// Hàm đặc biệt để cho hàng hóa tính toán tồn có đúng yêu cầu hay ko ==>
        /// Lấy ngày chọn bắt đầu lọc số từ thời điểm khóa sổ gần nhất lên
        /// </summary>
        private void TinhToanTon(Guid khoID, Guid vatTuHangHoaID, ref TonKho tonTaiKhoNay, ref TonKho tonToanBo)
        {
            // The connection is opened only for non-empty warehouse and item IDs. Otherwise both
            // ref arguments keep whatever the caller passed in, which is null in
            // DataTable_ColumnChanged.
            using (var sqlConn = new SqlConnection(GeneralLibs.LocalSettings.ConnectString))
            {
                try
                {
                    if (khoID != System.Guid.Empty && vatTuHangHoaID != System.Guid.Empty)
                    {
                        sqlConn.Open();

                        SqlCommand sqlComm = sqlConn.CreateCommand();
                        VatTuHangHoa vattu = Lists.DanhMucVatTuHangHoa.Instance.GetByID(vatTuHangHoaID);
                        // Stock is counted from the latest closing point up to the invoice date
                        // for this warehouse, using a command bound to this connection.
                        tonTaiKhoNay = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(sqlComm, dateNgay.DateTime, khoID, vatTuHangHoaID);
                    }
                }
                catch (SqlException ex)
                {
                    // A SqlException becomes a CustomException carrying a readable message.
                    // Another CustomException is rethrown as is, and any other error is rewrapped
                    // with only its message.
                    throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                }
                catch (Exception ex)
                {
                    if (ex is CustomException)
                        throw ex;
                    throw new Exception(ex.Message);
                }
                finally
                {
                    // Closing in finally is repeated by the using block's dispose, so the
                    // connection is released on every path.
                    sqlConn.Close();
                }
            }
        }

        private void txtTongSoTien_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A new total resets the amount tendered to 0. If that changes the value, the
                // tendered-amount handler recomputes change or shortfall.
                txtSoTienKhachDua.EditValue = 0;
            }
            catch (System.Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void txtSoTienKhachDua_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                decimal tongtien = 0;
                decimal sotienkhachdua = 0;
                decimal sotientruthuong = 0;
                tongtien = GeneralLibs.CommonLib.ConvertToDecimal(txtTongSoTien.EditValue);
                sotienkhachdua = GeneralLibs.CommonLib.ConvertToDecimal(txtSoTienKhachDua.EditValue);
                sotientruthuong = GeneralLibs.CommonLib.ConvertToDecimal(txtTienTruThuong.EditValue);
                // Cash tendered plus the reward deduction is compared with the total. For example,
                // with a total of 250,000, cash of 200,000 and a deduction of 20,000, the
                // shortfall is 30,000, shown in salmon. Cash of 300,000 gives change of 70,000,
                // shown in sky blue.
                if (sotienkhachdua + sotientruthuong >= tongtien)
                {
                    lblTienThua.Text = "Tiền thừa";
                    txtSoTienTraLai.EditValue = sotienkhachdua + sotientruthuong - tongtien;
                    txtSoTienTraLai.BackColor = System.Drawing.Color.SkyBlue;
                }
                else
                {
                    lblTienThua.Text = "Tiền thiếu ";
                    txtSoTienTraLai.EditValue = tongtien - (sotienkhachdua + sotientruthuong);
                    txtSoTienTraLai.BackColor = System.Drawing.Color.LightSalmon;
                }
            }
            catch (System.Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnThongKe_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the retail sales statistics form without blocking this one.
                BanLe.ThongKeBanHangLe.FrmThongKeBanLeVB frm = new BanLe.ThongKeBanHangLe.FrmThongKeBanLeVB();
                frm.Show();
            }
            catch (System.Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void cmbDoiTuong_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (character 13) moves focus to the next control, the same as Tab.
            if (e.KeyChar == 13)
            {
                SendKeys.Send("{TAB}");
            }
        }

        private void cmbKho_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The warehouse is saved to the local settings file only when it is a non-empty
                // Guid that differs from the one already stored. This avoids rewriting the file on
                // every change.
                if (cmbKho.EditValue is Guid && (Guid)cmbKho.EditValue != System.Guid.Empty && (Guid)cmbKho.EditValue != LocalSettings.HeThong.KhoID)
                {
                    LocalSettings.HeThong.KhoID = (Guid)cmbKho.EditValue;
                    LocalSettings.HeThong.Save2File();
                }
                // An empty combo is set to Guid.Empty so the cast in the next lookup does not fail
                // on null.
                if (cmbKho.Text == "" && cmbKho.EditValue == null) cmbKho.EditValue = System.Guid.Empty;

                Lists.Kho Kho = Lists.DanhMucKho.Instance.GetByID((System.Guid)cmbKho.EditValue);
                Lists.Store CurrentStore = Lists.DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);
                string strUniqueIDWithGain = GeneralLibs.CommonLib.TaoTienToSoPhieuTheoChuan("BL");
                // Stores whose name contains this marker number retail invoices with the warehouse
                // code plus "BL" as the prefix and 7 as the numeric argument. Other stores, and
                // this store with no warehouse found, use the default numbering for the retail
                // invoice type.
                if (CurrentStore.Ten.ToUpper().Contains("VALRAREL"))
                {
                    if (Kho != null)
                        txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(Lists.DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, Kho.Ma + "BL", 7, true);
                    else
                        txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(Lists.DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
                }
                else
                    txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(Lists.DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
            }
            catch (System.Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Lowers the quantity of the first line whose item matches the code by one, but only while
        /// it is above 1, so a line never drops below 1 this way. One store marker reads the code
        /// from txtMaHang instead of cmbMaHang. The stock label is marked "SL-", either by swapping
        /// "SL+" or by adding a prefix.
        /// </summary>
        private void TruSoLuongBangPhimTat()
        {
            Lists.VatTuHangHoa vt = Lists.DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
            if (Lists.DanhMucStore.CurrentStore().Ten.ToUpper().Contains("GARVELIX"))
            {vt = Lists.DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(txtMaHang.Text);}
            if (vt != null)
            {
                foreach (KhoanMucChungTu khoanmuc in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                {
                    if (khoanmuc.VatTuHangHoa1ID == vt.ID)
                    {
                        if (khoanmuc.Value1 > 1)
                        {
                            khoanmuc.Value1 -= 1;
                            if (lblThongTinTonKho.Text.Contains("SL")) lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL+", "SL-");
                            else if (!lblThongTinTonKho.Text.Contains("SL-")) lblThongTinTonKho.Text=string.Format("SL- | {0}", lblThongTinTonKho.Text);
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
                // Item codes are handled only while the document is being created or modified.
                // Warehouse and tax rate must be chosen before any key is accepted.
                if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                {
                    if (!(cmbKho.EditValue is System.Guid) || (System.Guid)cmbKho.EditValue == System.Guid.Empty)
                    {
                        FrmWarning.Show("Thông báo", "Chưa chọn kho.");
                        return;
                    }
                    if (cmbThueSuat.EditValue == null || (System.Guid)cmbThueSuat.EditValue == System.Guid.Empty)
                    {
                        FrmWarning.Show("Thông báo", "Chưa chọn thuế suất");
                        cmbThueSuat.Focus();
                        return;
                    }
                    if (e.KeyChar == (char)13)
                    {
                        // On Enter, the code is looked up among items currently in use, and the
                        // lines are read from the first dependent document.
                        VatTuHangHoa vt = Lists.DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
                        if (vt != null && _ChungTu != null)
                        {
                            DataRow[] rows = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Select("VatTuHangHoa1ID = '" + ((Lists.VatTuHangHoa)vt).ID.ToString() + "'");
                            if (rows.Length > 0)
                            {
                                // A line that already holds the item is incremented instead of
                                // duplicated. For example, quantity 2 becomes 3. That write runs
                                // the Value1 stock check, and the label is marked "SL+".
                                if (!(rows[0]["Value1"] is decimal)) rows[0]["Value1"] = 0;
                                rows[0]["Value1"] = (decimal)rows[0]["Value1"] + 1;
                                if (lblThongTinTonKho.Text.Contains("SL")) lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL-", "SL+");
                                else if (!lblThongTinTonKho.Text.Contains("SL+")) lblThongTinTonKho.Text = string.Format("SL+ | {0}",lblThongTinTonKho.Text);
                                return;
                            }
                            // A new line starts with quantity 1 when its default quantity converts
                            // to 0.
                            KhoanMucChungTu kmct = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.CreateNew();
                            kmct.VatTuHangHoa1ID = vt.ID;
                            if (GeneralLibs.CommonLib.convertInt( kmct.Value1)==0) kmct.Value1 = 1;
                            _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.Add(kmct);
                        }
                        else if (vt == null)
                        {
                            // Nếu mã hàng này chưa có trong danh mục thì cũng cho phép nhập bình thường
                            // Tiến hành xử lý
                            Lists.Store CurrentStore = Lists.DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);
                            // An unknown code is only rejected with a message, except in stores
                            // whose name has the marker. There, if the settings allow creating
                            // items on the retail screen, the user can create one in the short
                            // item form.
                            if (!CurrentStore.Ten.ToUpper().Contains("VALRAREL"))
                            {
                                MessageBox.Show("Hàng hóa chưa có trong danh mục.");
                                cmbMaHang.Focus();
                                cmbMaHang.Select();
                                if (txtMaHang.Visible) { txtMaHang.Focus(); txtMaHang.SelectAll(); }
                            }
                            else
                            {
                                if (Config.DuocPhepTaoHangMoiBanLe == DuocPhepTaoMoiHangHoaTrongManHinhBanLeHayKhong.DuocPhep)
                                {
                                    #region
                                    if (MessageBox.Show("Hàng hóa chưa có trong danh mục.\n Bạn có muốn nhập hàng hóa mới", "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
                                    {
                                        FrmEditHangHoa_RutGonChoBanLe frm = new FrmEditHangHoa_RutGonChoBanLe(cmbMaHang.Text, "Nhập tên hàng hóa vào đây");
                                        if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                        {
                                            VatTuHangHoa obj = (VatTuHangHoa)frm.DoiTuong;
                                            // Putting the new item's ID into the code combo
                                            // selects it for the line.
                                            cmbMaHang.EditValue = obj.ID;
                                        }
                                        else
                                        {
                                            SendKeys.Send("{TAB}");
                                        }
                                    }
                                    #endregion
                                }
                                else
                                {
                                    #region
                                    MessageBox.Show("Hàng hóa chưa có trong danh mục.");
                                    cmbMaHang.Focus();
                                    cmbMaHang.Select();
                                    if (txtMaHang.Visible) { txtMaHang.Focus(); txtMaHang.SelectAll(); }
                                    #endregion
                                }
                            }
                        }
                        // Selects the code box again so the next code can be typed or scanned
                        // straight away.
                        cmbMaHang.Select();
                    }
                }
            }
            catch (System.Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
    }
}
