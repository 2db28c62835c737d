/*
 * Keeps an online sales invoice's item rows consistent while they are edited and handles item
 * entry from the keyboard. DataTable_ColumnChanged reads which cell of a row changed and
 * recomputes the linked cells of that row. When it is attached to the same table, each of its own
 * writes raises the event again, and the "only write when different" checks end that chain.
 * Choosing an item fills in a default quantity, the price, a discount taken from the active
 * promotion, and the cost. Pressing Enter in the item code box adds an item row or raises its
 * quantity, and TruSoLuongBangPhimTat lowers it. Changing the warehouse regenerates the document
 * numbers, the cost button reprices the exit slip's lines by store, and PreparingTable builds the
 * column layout for importing items.
 */
using System;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using System.Data;
using DevExpress.XtraGrid.Views.Grid.Handler;
using GeneralLibs;
using Vouchers;
using Lists;
using KhuyenMai;
using BasicForms;
using CustomSecurity;
using ListForms;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using System.Data.SqlClient;
using CustomControls;

namespace BanHang
{
    public partial class FrmEditHoaDonBanOnline : FrmEditChungTu
    {
        /// <summary>
        /// Chooses the case by e.Column.Caption, not ColumnName, so the grid's columns must have
        /// these keys as captions. Any exception is swallowed with no message, so a failed step
        /// keeps whatever cells were already written before it.
        /// </summary>
        private void DataTable_ColumnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
        {
            try
            {
                DataRow r = e.Row;
                switch (e.Column.Caption)
                {
                    case "VatTuHangHoa1ID":
                        // Runs only when the item cell holds a Guid, so clearing the item (DBNull)
                        // changes nothing else on the row.
                        if (r["VatTuHangHoa1ID"] is Guid)
                        {
                            // If the required customer information is missing and the voucher type
                            // remembers prices, the row is kept in _RowNeedDelete and a Down key
                            // is queued to move focus off it. The handler then returns before any
                            // price is set.
                            if (!CheckNeedInfoForNhoGia())
                            {
                                if (Lists.DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat)
                                {
                                    FrmWarning.Show("Thông báo", "Cần nhập thông tin khách hàng trước khi nhập hàng để có thể lưu được nhớ giá");
                                    _RowNeedDelete = e.Row;
                                    SendKeys.Send("{DOWN}");
                                    return;
                                }
                            }
                            // Without a chosen customer there is no debt limit to check.
                            DoiTuongNghiepVu doiTuong = cmbDoiTuong.EditValue is Guid ? DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbDoiTuong.EditValue) : null;
                            // Any exception in the debt-limit check is ignored, so a failure there
                            // lets item entry go on.
                            try
                            {
                                if (doiTuong != null)
                                {
                                    // A limit of zero or less turns the check off. Example: limit
                                    // 10,000,000, current debt 8,000,000 and invoice amount
                                    // 2,500,000 give 10,500,000, which is over the limit, so the
                                    // row is rejected.
                                    if (doiTuong.CongNoPhaiThuMax > 0 && doiTuong.CongNoPhaiThuMax < CommonLib.ConvertToDecimal(txtCongNo.EditValue) + CommonLib.ConvertToDecimal(txtSoTienNT.EditValue))
                                    {
                                        FrmWarning.Show("Thông báo", string.Format("Công nợ phải thu của '{0}' tối đa là {1}. Hóa đơn này không thể tiếp tục nhập thêm hàng hóa nữa",doiTuong.Ten, Convert.ToInt64(doiTuong.CongNoPhaiThuMax)));
                                        _RowNeedDelete = e.Row;
                                        SendKeys.Send("{DOWN}");
                                        return;
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                            
                            // Both start at 0 and are filled through ref by GetChietKhauBan.
                            // giaBia becomes the fallback discount for Value8 and giaVon the cost
                            // for Value6.
                            decimal giaBia = 0;
                            decimal giaVon = 0;
                            VatTuHangHoa vt = DanhMucVatTuHangHoa.Instance.GetByID((Guid)r["VatTuHangHoa1ID"]);
                            GetChietKhauBan(vt, ref giaBia, ref giaVon);
                            // A new row with no quantity gets 1. A row that already has a quantity
                            // only has its cost recomputed.
                            if (!(r["Value1"] is decimal))
                                r["Value1"] = 1; // số lượng mặc định là 1
                            else
                                TinhGiaVonLaiTungDong(r);
                            // Value12 comes from the item record itself, not from GetChietKhauBan.
                            // Writing it also runs the Value12 case, which recomputes Value6 and
                            // Value13 from the current discount.
                            r["Value12"] = vt.GiaBia;

                            // Bắt đầu lấy chiết khấu ưu tiên theo các chương trình khuyến mại đã cấu hình
                            // & vừa ý
                            DoiTuongKhuyenMai dtKhuyenMai = null;
                            // A promotion is considered only when a program is active and a
                            // customer is chosen. Otherwise dtKhuyenMai stays null and the default
                            // discount is used.
                            if (_ActiveChuongTrinhKhuyenMai != null && cmbDoiTuong.EditValue is Guid)
                                dtKhuyenMai = DanhMucDoiTuongKhuyenMai.Instance.GetByIDs(_ActiveChuongTrinhKhuyenMai.ID, (Guid)cmbDoiTuong.EditValue); // đối tượng đang chọn có được khuyến mại hay không
                            if (dtKhuyenMai != null)
                            {
                                if (_ActiveChuongTrinhKhuyenMai != null && _ActiveChuongTrinhKhuyenMai.KieuKhuyenMai == 0) // 0 là khuyến mại theo chiết khấu thời gian, 1 là khuyến mại theo chiết khấu tích lũy tổng tiền mua hàng
                                {
                                    // đối tượng này được khuyến mại và là khuyến mại theo ngày tháng
                                    ChiTietKhuyenMaiTheoThoiGian chietKhau = DanhMucChiTietKhuyenMaiTheoThoiGian.Instance.GetByKey(_ActiveChuongTrinhKhuyenMai.ID, vt.ID);
                                    // With no per-item time discount in the program, the row falls
                                    // back to giaBia and no program id is written.
                                    if (chietKhau != null)
                                    {
                                        r["Value8"] = chietKhau.ChietKhauKhuyenMai; // liên quan đến giá trị tổng thanh toán
                                        r["ChuongTrinhKhuyenMaiID"] = _ActiveChuongTrinhKhuyenMai.ID;
                                    }
                                    else r["Value8"] = giaBia; // nếu có tham số "Tự động lấy chiết khấu trên bảng hàng hóa" thì giá trị sẽ được lấy từ cấu hình trên bảng hàng hóa ở lần gọi hàm GetChietKhauBan(vt, ref giaBia, ref giaVon); trước đó
                                }
                                else if (_ActiveChuongTrinhKhuyenMai != null && _ActiveChuongTrinhKhuyenMai.KieuKhuyenMai == 1)
                                {
                                    // đối tượng được khuyến mại và là khuyến mại theo tổng tiền mua hàng tích lũy
                                    if (cmbDoiTuong.EditValue is Guid)
                                    {
                                        // Tính giá trị mua hàng tích lũy từ hóa đơn cũ và hóa đơn mới
                                        decimal chietKhauTongTien = -1;
                                        decimal tongTienHienTai = 0;
                                        // Adds up the voucher customer's purchases
                                        // (_ChungTu.DoiTuongNghiepVu1ID, not the combo value)
                                        // between the program's counting start and end dates.
                                        tongTienHienTai = (decimal)KhuyenMai.DanhMucChiTietKhuyenMaiTheoTongTienTichLuy.Instance.CalculateTongTienTichLuyTheoKhachHang(_ChungTu.DoiTuongNghiepVu1ID, _ActiveChuongTrinhKhuyenMai.NgayBatDauTinhTongTien,
                                                                                                                                  _ActiveChuongTrinhKhuyenMai.NgayKetThucTinhTongTien);
                                        // The first tier whose half-open range [TongTienTu,
                                        // TongTienDen) holds the total wins. Example: tiers
                                        // 0–5,000,000 at 5 and 5,000,000–20,000,000 at 10; a total
                                        // of 5,000,000 matches the second tier, giving 10.
                                        foreach (ChiTietKhuyenMaiTheoTongTienTichLuy chietKhau in DanhMucChiTietKhuyenMaiTheoTongTienTichLuy.Filter(string.Format("ChuongTrinhKhuyenMaiID = '{0}'", _ActiveChuongTrinhKhuyenMai.ID)))
                                        {
                                            if (chietKhau.TongTienTu <= tongTienHienTai && tongTienHienTai < chietKhau.TongTienDen)
                                            {
                                                if (chietKhau != null)
                                                    chietKhauTongTien = chietKhau.ChietKhauKhuyenMai;
                                                break;
                                            }
                                        }

                                        // chietKhauTongTien starts below 0, so when no tier matches
                                        // the default discount is used and no promotion is
                                        // recorded on the row.
                                        if (chietKhauTongTien >= 0)
                                        {
                                            r["Value8"] = chietKhauTongTien; // giá trị tổng thanh toán
                                            r["ChuongTrinhKhuyenMaiID"] = _ActiveChuongTrinhKhuyenMai.ID;
                                        }
                                        else r["Value8"] = giaBia; // nếu có tham số "Tự động lấy chiết khấu trên bảng hàng hóa" thì giá trị sẽ được lấy từ cấu hình trên bảng hàng hóa ở lần gọi hàm GetChietKhauBan(vt, ref giaBia, ref giaVon); trước đó
                                    }
                                }
                                else r["Value8"] = giaBia;
                            }
                            else r["Value8"] = giaBia; // nếu có tham số "Tự động lấy chiết khấu trên bảng hàng hóa" thì giá trị sẽ được lấy từ cấu hình trên bảng hàng hóa ở lần gọi hàm GetChietKhauBan(vt, ref giaBia, ref giaVon); trước đó
                            // Xong phần setup chiết khấu phù hợp

                            if (Config.CachTinhGiaMuaBanBuon == CachTinhGiaMuaBanBuon.GiaTheoKhachHang)
                                r["Value6"] = giaVon; // Giá vốn = Giá trước thuế phí + thuế điều chỉnh giá
                        }
                        break;
                    // Recomputes the cost first, then each amount as quantity × its unit column,
                    // and only where that unit column holds a decimal. Example: quantity 3 and
                    // Value2 20,000 give Value3 60,000.
                    case "Value1": // Số lượng thay đổi thì phải tính lại Số Tiền
                        {
                            TinhGiaVonLaiTungDong(r);
                            if (r["Value1"] is decimal)
                            {
                                if (r["Value12"] is decimal)
                                    r["Value13"] = (decimal)r["Value1"] * (decimal)r["Value12"];

                                if (r["Value2"] is decimal)
                                    r["Value3"] = (decimal)r["Value1"] * (decimal)r["Value2"];

                                if (r["Value4"] is decimal)
                                    r["Value5"] = (decimal)r["Value1"] * (decimal)r["Value4"];

                                if (r["Value6"] is decimal)
                                    r["Value7"] = (decimal)r["Value1"] * (decimal)r["Value6"];
                            }
                        }
                        break;
                    case "Value2":
                        // Value3 is rewritten only when it differs from Value1 × Value2. Without
                        // that check, the Value3 case would write Value2 back and the two cases
                        // would keep calling each other.
                        if (r["Value1"] is decimal && r["Value2"] is decimal)
                        {
                            if (!(r["Value3"] is decimal) || (decimal)r["Value3"] != (decimal)r["Value1"] * (decimal)r["Value2"])
                                r["Value3"] = (decimal)r["Value1"] * (decimal)r["Value2"];
                        }
                        break;
                    case "Value3":
                        // Derives Value2 = Value3 / Value1 only for a quantity above zero, which
                        // avoids dividing by zero. Example: 60,000 / 3 = 20,000.
                        if (r["Value1"] is decimal && (decimal)r["Value1"] > 0)
                        {
                            if (!(r["Value2"] is decimal) || (decimal)r["Value2"] != (decimal)r["Value3"] / (decimal)r["Value1"])
                                r["Value2"] = (decimal)r["Value3"] / (decimal)r["Value1"];
                        }
                        break;
                    case "Value4":
                        // Value6 = Value4 × (1 + rate). The rate is the item's warehouse tax when
                        // the tax box is disabled, otherwise the chosen tax rate. Example: 100,000
                        // at 0.1 gives 110,000. If the box is enabled but empty, Value6 is left
                        // alone.
                        if (!cmbThueSuat.Enabled)
                        {
                            // When the tax rate box is disabled, the item's own tax for the
                            // warehouse is applied to the price before tax.
                            decimal giaTriCC = (decimal)0;
                            // The casts need both an item and a warehouse to be set. Otherwise
                            // they throw, and the outer catch drops the rest of this case.
                            giaTriCC = VatTuHangHoa.CalculateThueNhapKhoByHangHoa((Guid)r["VatTuHangHoa1ID"], (Guid)cmbKho.EditValue);
                            if (!(r["Value6"] is decimal) || (decimal)r["Value6"] != (decimal)r["Value4"] * (1 + giaTriCC))
                            {
                                r["Value6"] = (decimal)r["Value4"] * (1 + giaTriCC);
                            }
                        }
                        else
                        {
                            if (cmbThueSuat.EditValue != null && (Guid)cmbThueSuat.EditValue != Guid.Empty)
                            {
                                Guid thueSuatID = (Guid)cmbThueSuat.EditValue;
                                if (!(r["Value6"] is decimal) || (decimal)r["Value6"] != (decimal)r["Value4"] * (1 + DanhMucThueSuat.Instance.GetByID(thueSuatID).MucThueSuat))
                                {
                                    r["Value6"] = (decimal)r["Value4"] * (1 + DanhMucThueSuat.Instance.GetByID(thueSuatID).MucThueSuat);
                                }
                            }
                        }
                        // Value5 follows Value1 × Value4 on every Value4 change, even when Value6
                        // was not rewritten.
                        if (r["Value1"] is decimal && r["Value4"] is decimal)
                        {
                            r["Value5"] = (decimal)r["Value1"] * (decimal)r["Value4"];
                        }
                        break;
                    case "Value5":
                        // Back-derives the unit value Value4 = Value5 / Value1, skipped when the
                        // quantity is zero.
                        if (r["Value1"] is decimal && r["Value4"] is decimal)
                        {
                            decimal giaTriSoLuong = CommonLib.ConvertToDecimal(r["Value1"]);
                            if (giaTriSoLuong != 0)
                            {
                                if ((decimal)r["Value4"] != (decimal)r["Value5"] / (decimal)r["Value1"])
                                    r["Value4"] = (decimal)r["Value5"] / (decimal)r["Value1"];
                            }
                        }
                        break;
                    case "Value6":
                        // The reverse of the Value4 case: Value4 = Value6 / (1 + rate). Example:
                        // 110,000 / 1.1 = 100,000. When the tax box is enabled but no rate is
                        // chosen, Value4 simply copies Value6.
                        if (!cmbThueSuat.Enabled)
                        {
                            decimal giaTriCC = (decimal)0;
                            giaTriCC = VatTuHangHoa.CalculateThueNhapKhoByHangHoa((Guid)r["VatTuHangHoa1ID"], (Guid)cmbKho.EditValue);
                            if (!(r["Value4"] is decimal) || (decimal)r["Value4"] != (decimal)r["Value6"] / (1 + giaTriCC))
                            {
                                r["Value4"] = (decimal)r["Value6"] / (1 + giaTriCC);
                            }
                        }
                        else
                        {
                            if (cmbThueSuat.EditValue != null && (Guid)cmbThueSuat.EditValue != Guid.Empty)
                            {
                                Guid thueSuatID = (Guid)cmbThueSuat.EditValue;
                                if (!(r["Value4"] is decimal) || (decimal)r["Value4"] != (decimal)r["Value6"] / (1 + DanhMucThueSuat.Instance.GetByID(thueSuatID).MucThueSuat))
                                {
                                    r["Value4"] = (decimal)r["Value6"] / (1 + DanhMucThueSuat.Instance.GetByID(thueSuatID).MucThueSuat);
                                }
                            }
                            else
                            {
                                r["Value4"] = (decimal)r["Value6"];
                            }
                        }
                        // Writing Value7 runs the Value7 case, which refreshes the totals and may
                        // autosave.
                        if (r["Value1"] is decimal && r["Value6"] is decimal)
                        {
                            r["Value7"] = (decimal)r["Value1"] * (decimal)r["Value6"];
                        }
                        // Recomputes the discount as a percentage below Value12. Example: Value6
                        // 90,000 and Value12 100,000 give 100 − 9,000,000 / 100,000 = 10.
                        if (!(r["Value12"] is decimal) || !(r["Value6"] is decimal) || !(r["Value8"] is decimal) || (decimal)r["Value8"] != 100 - (((decimal)r["Value6"]) * 100) / (decimal)r["Value12"])
                        {
                            r["Value8"] = (100 - (((decimal)r["Value6"]) * 100) / ((decimal)r["Value12"]));
                        }
                        break;
                    case "Value7":
                        // Value7 is written by the Value1 and Value6 cases, so a quantity or price
                        // edit ends here. The totals are refreshed, and the invoice is saved when
                        // its voucher type has AutoSave set.
                        FillTongCong();
                        if (Lists.DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).AutoSave)
                            this.SaveAutomatically();
                        break;
                    case "Value8": // Chiết khấu thay đổi thì phải tính + tổng tiền thanh toán
                        {
                            // Value6 = Value12 × (100 − Value8) / 100, rounded by Math.Round to a
                            // whole number. Example: Value12 100,000 and Value8 10 give 90,000.
                            // The Value6 case then computes 10 again, which matches, so the chain
                            // stops.
                            if (r["Value12"] != DBNull.Value && r["Value8"] != DBNull.Value || (decimal)r["Value6"] != ((decimal)r["Value12"] * (100 - (decimal)r["Value8"])) / 100)
                                r["Value6"] = Math.Round((decimal)r["Value12"] * (100 - (decimal)r["Value8"]) / 100); // Tính tổng thanh toán
                        }
                        break;
                    case "Value12":
                        // A price change keeps both the discounted price and the gross amount in
                        // step. Example: Value12 50,000, Value8 20 and Value1 2 give Value6 40,000
                        // and Value13 100,000.
                        if (r["Value12"] != DBNull.Value && r["Value8"] != DBNull.Value)
                        {
                            r["Value6"] = Math.Round((decimal)r["Value12"] * (100 - (decimal)r["Value8"]) / 100); // Tính tổng thanh toán
                        }
                        if (r["Value12"] != DBNull.Value && r["Value1"] != DBNull.Value)
                        {
                            e.Row["Value13"] = (decimal)e.Row["Value1"] * (decimal)e.Row["Value12"];
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                
            }
        }
        /// <summary>
        /// Finds the item in use by the code typed in the box and lowers the quantity of the first
        /// matching line in the first dependent voucher by 1. It never goes below 1, and only the
        /// first match is touched.
        /// </summary>
        void TruSoLuongBangPhimTat()
        {
            VatTuHangHoa vtt = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
            if (vtt != null)
            {
                foreach (KhoanMucChungTu kmct in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                {
                    if (kmct.VatTuHangHoa1ID == vtt.ID)
                    {
                        if (kmct.Value1 > 1)
                        {
                            kmct.Value1 -= 1;
                            // Marks the stock label as decreased, either by turning an existing
                            // "SL+" into "SL-" or by putting "SL- | " in front.
                            if (lblThongTinTonKho.Text.Contains("SL"))
                                lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL+", "SL-");
                            else
                            if (!lblThongTinTonKho.Text.Contains("SL-"))
                                lblThongTinTonKho.Text = string.Format("SL- | {0}", lblThongTinTonKho.Text);
                        }
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// On Enter, a known item that is in use raises the quantity of its first existing line by
        /// 1 and marks the label "SL+". Otherwise a new line with quantity 1 is added.
        /// </summary>
        private void cmbMaHang_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r') // phím [enter] 
                {
                    VatTuHangHoa vth = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
                    if (vth != null) // Nếu hàng hóa này đã có thì chỉ thay đổi số lượng 1 cái
                    {
                        foreach (KhoanMucChungTu chiTietPXKItem in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                        {
                            if (chiTietPXKItem.VatTuHangHoa1ID == vth.ID)
                            {
                                chiTietPXKItem.Value1 += 1;
                                if (lblThongTinTonKho.Text.Contains("SL"))
                                    lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL-", "SL+");
                                else
                                if (!lblThongTinTonKho.Text.Contains("SL+"))
                                    lblThongTinTonKho.Text = string.Format("SL+ | {0}", lblThongTinTonKho.Text);
                                return;
                            }
                        }

                        // Nếu bảng khoản mục chưa có hàng hóa mã này => add new dòng
                        KhoanMucChungTu phieuXuatCT = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.CreateNew();
                        phieuXuatCT.VatTuHangHoa1ID = vth.ID;
                        phieuXuatCT.Value1 = 1;
                        _PhieuXuatKho.DanhSachKhoanMuc.Add(phieuXuatCT);
                    }
                    else
                    {
                        // If the code matches no item in use, it is looked up again by Ma among
                        // all items, to tell an inactive item apart from an unknown code.
                        VatTuHangHoa vthWrongsState = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", cmbMaHang.Text);
                        if (vthWrongsState != null)
                        {
                            MessageBox.Show("Hàng này đã có trong danh mục nhưng ở trạng thái không dùng");
                        }
                        else
                        {
                            MessageBox.Show("Mã hàng chưa có trong danh mục");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Rebuilds the document numbers each time a warehouse is picked. A null value or a
        /// warehouse that cannot be found leaves the numbers as they are.
        /// </summary>
        private void cmbKho_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbKho.EditValue == null)
                    return;

                Kho kho = DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);

                if(kho == null) return;

                // A local looked up by Config.StoreID; it is separate from the _Store that
                // PreparingTable reads.
                Store _Store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                // Stores whose name contains "VALRAREL" number both the slip and the invoice with a
                // 4-digit sequence; others only number the slip with a 5-digit sequence and slash
                // separators.
                if(_Store.Ten.ToUpper().Contains("VALRAREL"))
                {
                    // Both prefixes start with the warehouse code. For example, code K1 gives
                    // "K1PX" for the slip and "K1HĐB" for the invoice, both with 4-digit
                    // sequences.
                    this.txtSoPhieu.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID, kho.Ma + "PX", 4, true);
                    this.txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanOnline").ID, kho.Ma + "HĐB", 4, true);
                }
                else
                    this.txtSoPhieu.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID, kho.Ma + "/PX/", 5, true);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Reprices each exit-slip line with TonKho.GetGiaVon for the warehouse, date and quantity.
        /// How the amounts follow depends on the current store's name. The progress window is
        /// closed in finally even when an error occurs.
        /// </summary>
        public void btnTinhGiaXuatKho_Click(object sender, EventArgs e)
        {
            FrmProgressBar.StartShowProgress();
            FrmProgressBar.Status = "Đang tính giá vốn hàng xuất kho";
            ThoiDiemKhoaSo tdks = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoGanNhat(dateNgay.DateTime);
            bool isThayDoiGiaThanhToan = false;
            // Only for this store name, the user may choose to set the payment price equal to the
            // cost. The answer is asked once, before the loop.
            if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("BETASTORE"))
            {
                if (MessageBox.Show("Bạn có muốn thay đổi giá thanh toán = giá vốn (dùng để xuất excel cho cửa hàng khác) không?", "Thông báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    isThayDoiGiaThanhToan = true;
                else isThayDoiGiaThanhToan = false;
            }
            try
            {
                int i = 0;
                foreach (KhoanMucChungTu khoanMuc in _PhieuXuatKho.DanhSachKhoanMuc)
                {
                    if (DanhMucStore.CheckStoreName("ALPHASTORE"))
                    {
                        // For this store the amount is also recomputed as quantity × cost.
                        khoanMuc.Value2 = TonKho.GetGiaVon(khoanMuc.VatTuHangHoa1ID, (Guid)cmbKho.EditValue, dateNgay.DateTime, khoanMuc.Value1);
                        khoanMuc.Value3 = khoanMuc.Value1 * khoanMuc.Value2;
                    }
                    else if (DanhMucStore.CheckStoreName("BETASTORE"))
                    {
                        khoanMuc.Value2 = TonKho.GetGiaVon(khoanMuc.VatTuHangHoa1ID, (Guid)cmbKho.EditValue, dateNgay.DateTime, khoanMuc.Value1);
                        if (isThayDoiGiaThanhToan)
                            khoanMuc.Value6 = khoanMuc.Value2;
                    }
                    else
                    {
                        // For other stores only new or edited lines get a new cost, so saved lines
                        // keep their stored cost.
                        if (khoanMuc.DataRow.RowState != DataRowState.Unchanged)
                        {
                            khoanMuc.Value2 = TonKho.GetGiaVon(khoanMuc.VatTuHangHoa1ID, (Guid)cmbKho.EditValue, dateNgay.DateTime, khoanMuc.Value1);

                            if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("VELRIDEX"))
                            {
                                decimal giaTriCC = (decimal)0;
                                giaTriCC = VatTuHangHoa.CalculateThueNhapKhoByHangHoa(khoanMuc.VatTuHangHoa1ID, (Guid)cmbKho.EditValue);
                                // The price before tax is derived from the price with tax
                                // using the item's tax.
                                khoanMuc.Value4 = khoanMuc.Value6 / (1 + giaTriCC);
                            }
                        }
                    }

                    i++;
                    // Shows progress as done count over total, for example 3/10.
                    FrmProgressBar.Status = string.Format("Đã tính giá vốn {0}/{1} hàng", i, _PhieuXuatKho.DanhSachKhoanMuc.Count);
                }
                if (_GridDataSouce.Rows.Count > 0)
                {
                    // Sums Value3 over the grid's table, skipping nulls. An empty grid leaves the
                    // amount box unchanged.
                    decimal soTien1 = CommonLib.ConvertToDecimal(_GridDataSouce.Compute("SUM(Value3)", "Value3 IS NOT NULL"));
                    this.txtSoTienNTPhieu.EditValue = soTien1;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }
        /// <summary>
        /// Builds the column layout for item import; the notes column exists only for stores named
        /// "VALRAREL".
        /// </summary>
        private DataTable PreparingTable()
        {
            DataTable dt = new DataTable();
            try
            {
                // The columns are the code, quantity, selling price and an integer discount.
                dt.Columns.Add("Mã", typeof(string));
                dt.Columns.Add("Số lượng", typeof(decimal));
                dt.Columns.Add("Giá bán", typeof(decimal));
                dt.Columns.Add("Chiết khấu", typeof(int));
                if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                    dt.Columns.Add("Ghi chú", typeof(string));
            }
            catch (SqlException ex)
            {
                // SQL errors are rethrown as CustomException with a message from
                // GetSqlExceptionMessage.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                // A CustomException passes through as it is; any other exception is rethrown as a
                // plain Exception carrying only its message.
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
            return dt;
        }
    }
}
