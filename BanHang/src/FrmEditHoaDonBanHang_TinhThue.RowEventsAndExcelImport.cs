/*
 * Keeps the lines of a sales invoice consistent while they are edited, and fills them from typed
 * item codes, the warehouse choice, a cost recalculation and an Excel sheet.
 * DataTable_ColumnChanged recomputes the dependent columns of a line whenever one column changes.
 * Its own writes raise it again, so each branch writes only when a value differs. It shares
 * _RowNeedDelete with DataTable_RowChanged: the first marks a rejected line, and the second
 * removes it, then remembers the customer's prices and refreshes totals. Lines live in
 * _PhieuXuatKho.DanhSachKhoanMuc, and FillTongCong runs after line changes, deletions and imports.
 */
#region

using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using BasicForms;
using CustomControls;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using GeneralLibs;
using KhuyenMai;
using Lists;
using QuanLyKho;
using Vouchers;

#endregion

namespace BanHang
{
    public partial class FrmEditHoaDonBanHang_TinhThue : FrmEditChungTu
    {
        #region Private

        /// <summary>
        /// Runs after one column of a line changes and dispatches on the column's Caption, which in
        /// ADO.NET equals the column name unless a caption was set. Writing another column here
        /// raises this handler again for that column, so a change ripples on: for example, Value4 =
        /// 100 with Value10 = 10 sets Value6 = 110, and the Value6 branch then sets Value7 and
        /// Value8. The comparisons before each write end the chain once both sides agree. Any
        /// exception is swallowed, which silently stops the ripple for that change.
        /// </summary>
        private void DataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            try
            {
                var r = e.Row;
                switch (e.Column.Caption)
                {
                    case "VatTuHangHoa1ID":
                    {
                        // A line whose item was cleared, or is DBNull, gets no further work.
                        if (!(r["VatTuHangHoa1ID"] is Guid))
                            break;
                        // When the document type remembers prices but the customer information it
                        // needs is missing, the user is warned and the line is rejected before any
                        // value is filled in.
                        if (r["VatTuHangHoa1ID"] is Guid && !this.CheckNeedInfoForNhoGia() &&
                            DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat)
                        {
                            FrmWarning.Show("Thông báo",
                                            "Cần nhập thông tin khách hàng trước khi nhập hàng để có thể lưu được nhớ giá");
                            // Rejection only marks the line and sends a Down key so the grid moves
                            // off it; DataTable_RowChanged removes the marked row the next time a
                            // row change is raised.
                            _RowNeedDelete = e.Row;
                            SendKeys.Send("{DOWN}");
                            return;
                        }

                        // The customer chosen in cmbDoiTuong, or null when none is chosen; null
                        // skips the debt limit check.
                        var doituongnghiepvu = cmbDoiTuong.EditValue is Guid
                                                   ? DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid) cmbDoiTuong.EditValue)
                                                   : null;
                        // kiem tra doi tuong co vuot qua cong no phải thu toi đa hay không? Nếu vượt quá thì dừng nhập hàng
                        try
                        {
                            // A limit of 0 or less means no limit. Otherwise the current debt plus
                            // this invoice's amount must stay within it. With a limit of
                            // 10,000,000, a debt of 8,000,000 and an invoice of 2,500,000, the sum
                            // of 10,500,000 is over, so the line is rejected as above. Errors
                            // while reading these values are swallowed and the check is skipped.
                            if (doituongnghiepvu != null && 0 < doituongnghiepvu.CongNoPhaiThuMax
                                && doituongnghiepvu.CongNoPhaiThuMax <
                                CommonLib.ConvertToDecimal(txtCongNo.EditValue) +
                                CommonLib.ConvertToDecimal(txtSoTienNT.EditValue))
                            {
                                FrmWarning.Show("Thông báo",
                                                string.Format(
                                                    "Công nợ phải thu của '{0}' tối đa là {1}. Hóa đơn này không thể tiếp tục nhập thêm hàng hóa nữa",
                                                    doituongnghiepvu.Ten,
                                                    Convert.ToInt64(
                                                        doituongnghiepvu.CongNoPhaiThuMax)));
                                _RowNeedDelete = e.Row;
                                SendKeys.Send("{DOWN}");
                                return;
                            }
                        }
                        catch (Exception ex)
                        {
                            // ignored
                        }

                        // Both stay 0 when GetChietKhauBan finds nothing for the item.
                        decimal chietkhaubanbuon = 0;
                        decimal giavonhangxuat = 0;
                        // tinh % giam gia xuat kho
                        var vattuhanghoa = DanhMucVatTuHangHoa.Instance.GetByID((Guid) r["VatTuHangHoa1ID"]);
                        GetChietKhauBan(vattuhanghoa, out chietkhaubanbuon, out giavonhangxuat);
                        // A new line gets quantity 1. That write raises the Value1 branch, which
                        // computes the cost, so the cost is filled in either way.
                        if (!(r["Value1"] is decimal))
                            r["Value1"] = 1;
                        else
                            TinhGiaVonLaiTungDong(r);
                        // Value12 is set before Value8 so that the Value8 branch, raised by the
                        // discount write below, computes the price Value6 from the new Value12.
                        r["Value12"] = vattuhanghoa.GiaBia;
                        #region Tu dong ap dung CHUONG TRINH KHUYEN MAI

                        DoiTuongKhuyenMai doituongkhuyenmai = null;
                        // A promotion applies only when a program is active and the chosen
                        // customer is listed for it; otherwise the line gets the wholesale
                        // discount from GetChietKhauBan.
                        if (this._ActiveChuongTrinhKhuyenMai != null && this.cmbDoiTuong.EditValue is Guid)
                            doituongkhuyenmai =
                                DanhMucDoiTuongKhuyenMai.Instance.GetByIDs(
                                    _ActiveChuongTrinhKhuyenMai.ID,
                                    (Guid) cmbDoiTuong.EditValue);
                        if (doituongkhuyenmai != null)
                        {
                            // Kiểu khuyến mại: khuyến mại theo thời gian
                            if (_ActiveChuongTrinhKhuyenMai != null && _ActiveChuongTrinhKhuyenMai.KieuKhuyenMai == 0)
                            {
                                // Time-based program (KieuKhuyenMai 0): the item's own entry in
                                // the program gives the discount and tags the line with the
                                // program. An item that is not in the program falls back to the
                                // wholesale discount.
                                var chitietkhuyenmai =
                                    DanhMucChiTietKhuyenMaiTheoThoiGian.Instance.GetByKey(
                                        _ActiveChuongTrinhKhuyenMai.ID, vattuhanghoa.ID);
                                if (chitietkhuyenmai != null)
                                {
                                    r["Value8"] = chitietkhuyenmai.ChietKhauKhuyenMai;
                                    r["ChuongTrinhKhuyenMaiID"] = _ActiveChuongTrinhKhuyenMai.ID;
                                }
                                else
                                    r["Value8"] = chietkhaubanbuon;
                            }
                                // Kiểu khuyến mại: khuyến mại theo tổng tiền tích lũy
                            else if (_ActiveChuongTrinhKhuyenMai != null && _ActiveChuongTrinhKhuyenMai.KieuKhuyenMai == 1)
                            {
                                // Accumulated-total program (KieuKhuyenMai 1): the customer's
                                // total over the program's counting period picks one of the
                                // program's tiers. Any other KieuKhuyenMai falls back to the
                                // wholesale discount.
                                if (this.cmbDoiTuong.EditValue is Guid)
                                {
                                    // -1 marks that no tier was found; the check below treats any
                                    // value of 0 or more as a found tier.
                                    decimal chietKhauKhuyenMai = -1;
                                    decimal tongTienTichLuy = 0;

                                    // Tính Tổng Tiền Tích Lũy
                                    tongTienTichLuy =
                                        DanhMucChiTietKhuyenMaiTheoTongTienTichLuy.Instance.
                                            CalculateTongTienTichLuyTheoKhachHang(this._ChungTu.DoiTuongNghiepVu1ID,
                                                                                  this._ActiveChuongTrinhKhuyenMai.
                                                                                      NgayBatDauTinhTongTien,
                                                                                  this._ActiveChuongTrinhKhuyenMai.
                                                                                      NgayKetThucTinhTongTien);
                                    // Lấy chi tiết khuyến mãi tương ứng với Tổng Tiền Tích Lũy
                                    foreach (
                                        ChiTietKhuyenMaiTheoTongTienTichLuy ctkm in
                                            DanhMucChiTietKhuyenMaiTheoTongTienTichLuy.Filter(
                                                string.Format("ChuongTrinhKhuyenMaiID = '{0}'",
                                                              this._ActiveChuongTrinhKhuyenMai.ID)))
                                    {
                                        // Tiers are half-open ranges [TongTienTu, TongTienDen), so
                                        // a total equal to an upper bound falls into the next
                                        // tier. The first matching tier wins. With no match, the
                                        // discount stays below 0, so the default discount is used
                                        // and the line is not tagged with the program.
                                        if (ctkm.TongTienTu <= tongTienTichLuy && tongTienTichLuy < ctkm.TongTienDen)
                                        {
                                            if (ctkm != null)
                                                chietKhauKhuyenMai = ctkm.ChietKhauKhuyenMai;
                                            break;
                                        }
                                    }

                                    // Gán chiết khấu khuyến mại
                                    if (chietKhauKhuyenMai >= 0)
                                    {
                                        r["Value8"] = chietKhauKhuyenMai;
                                        r["ChuongTrinhKhuyenMaiID"] = this._ActiveChuongTrinhKhuyenMai.ID;
                                    }
                                    else
                                        r["Value8"] = chietkhaubanbuon;
                                }
                            }
                            else
                                r["Value8"] = chietkhaubanbuon;
                        }
                        else
                            r["Value8"] = chietkhaubanbuon;

                        #endregion

                        // The item's tax percent. Writing it raises the Value10 branch, which
                        // derives Value4 from Value6 as Value6 / (1 + tax / 100).
                        r["Value10"] = vattuhanghoa.PhanTramThue1;
                        // Only under GiaTheoKhachHang is the price replaced by the remembered
                        // customer price, which is 0 when none was remembered. The write raises
                        // the Value6 branch, which refreshes Value4, Value7 and Value8.
                        if (Config.CachTinhGiaMuaBanBuon == CachTinhGiaMuaBanBuon.GiaTheoKhachHang)
                            r["Value6"] = giavonhangxuat;
                    }

                        break;
                    // A new quantity refreshes the cost and every line total that is the quantity
                    // times a unit value: Value13 from Value12, Value3 from Value2, Value5 from
                    // Value4 and Value7 from Value6. For example, quantity 3 with Value6 = 110
                    // gives Value7 = 330.
                    case "Value1":
                        TinhGiaVonLaiTungDong(r);
                        if (r["Value1"] is decimal)
                        {
                            if (r["Value12"] is decimal)
                                r["Value13"] = (decimal) r["Value1"]*(decimal) r["Value12"];
                            if (r["Value2"] is decimal)
                                r["Value3"] = (decimal) r["Value1"]*(decimal) r["Value2"];
                            if (r["Value4"] is decimal)
                                r["Value5"] = (decimal) r["Value1"]*(decimal) r["Value4"];
                            if (r["Value6"] is decimal)
                                r["Value7"] = (decimal) r["Value1"]*(decimal) r["Value6"];
                        }
                        break;
                    // Unit cost changed: Value3 = Value1 × Value2, so 2 × 5 gives 10. The Value3
                    // branch then computes 10 / 2 = 5, finds Value2 unchanged and stops.
                    case "Value2":
                    {
                        if (r["Value1"] is decimal && r["Value2"] is decimal)
                        {
                            if (!(r["Value3"] is decimal) || (decimal) r["Value3"] != (decimal) r["Value1"]*(decimal) r["Value2"])
                                r["Value3"] = (decimal)r["Value1"] * (decimal)r["Value2"];
                        }
                    }
                        break;
                    // Total cost typed directly: the unit cost is derived back as Value3 / Value1.
                    // This happens only for a positive quantity, so zero or negative quantities
                    // leave Value2 alone.
                    case "Value3":
                    {
                        if (r["Value1"] is decimal && (decimal) r["Value1"] > 0)
                        {
                            if (!(r["Value2"] is decimal) || (decimal) r["Value2"] != (decimal) r["Value3"]/(decimal) r["Value1"])
                                r["Value2"] = (decimal) r["Value3"]/(decimal) r["Value1"];
                        }
                    }
                        break;
                    // Price before tax changed: Value6 = Value4 × (1 + Value10 / 100), so 100 at
                    // 10 gives 110. The line amount becomes Value5 = Value1 × Value4.
                    case "Value4":
                    {
                        var _phantramthue = (CommonLib.ConvertToDecimal(r["Value10"]))/100;
                        if (!(r["Value6"] is decimal) || (decimal) r["Value6"] != (decimal) r["Value4"]* (1 + _phantramthue))
                            r["Value6"] = (decimal) r["Value4"]* (1 + _phantramthue);
                        if (r["Value1"] is decimal && r["Value4"] is decimal)
                            r["Value5"] = (decimal) r["Value1"]*(decimal) r["Value4"];
                    }
                        break;
                    // Amount before tax typed directly: the unit price Value4 is derived as Value5
                    // / Value1 for any non-zero quantity, negative ones included.
                    case "Value5":
                    {
                        if (r["Value1"] is decimal && r["Value4"] is decimal)
                        {
                            var sl = CommonLib.ConvertToDecimal(r["Value1"]);
                            if (sl != 0)
                            {
                                if ((decimal) r["Value4"] != (decimal) r["Value5"]/(decimal) r["Value1"])
                                    r["Value4"] = (decimal) r["Value5"]/(decimal) r["Value1"];
                            }
                        }
                    }
                        break;
                    // Price with tax changed: Value4 = Value6 / (1 + tax), Value7 = Value1 ×
                    // Value6, and the discount is taken back from the list price Value12. With
                    // Value12 = 200 and Value6 = 110, Value8 = 100 - 110 × 100 / 200 = 45.
                    case "Value6":
                    {
                        var _phantramthue = (CommonLib.ConvertToDecimal(r["Value10"]))/100;
                        if (!(r["Value4"] is decimal) || (decimal) r["Value4"] != (decimal) r["Value6"]/(1 + _phantramthue))
                            r["Value4"] = (decimal) r["Value6"]/(1 + _phantramthue);
                        if (r["Value1"] is decimal && r["Value6"] is decimal)
                            r["Value7"] = (decimal) r["Value1"]*(decimal) r["Value6"];

                        // giaban holds the current discount Value8. It and the recomputed discount
                        // are both rounded to 3 decimals before they are compared, so tiny
                        // division remainders do not rewrite Value8 and start another round
                        // through the Value8 branch.
                        var giaban = CommonLib.ConvertToDecimal(r["Value8"]);
                        var chietkhauban = 100 - (decimal) r["Value6"]*100/(decimal) r["Value12"];
                        giaban = Math.Round(giaban, 3);
                        chietkhauban = Math.Round(chietkhauban, 3);
                        if (!(r["Value12"] is decimal) || !(r["Value6"] is decimal) || giaban != chietkhauban)
                            r["Value8"] = 100 - (decimal) r["Value6"]*100/(decimal) r["Value12"];
                    }
                        break;
                    case "Value7":
                        this.FillTongCong();
                        // Value7 changes whenever a line's price or quantity changes. So totals
                        // are refreshed here, and the document is saved at once when its type has
                        // AutoSave.
                        if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).AutoSave)
                            this.SaveAutomatically();
                        break;
                    // Discount changed: when Value12 and Value8 are both set, Value6 is rewritten
                    // as Value12 × (100 - Value8) / 100. It is then rounded to a whole number with
                    // Math.Round's default to-even rule, so 199 at 33 gives 133.33, stored as 133.
                    case "Value8":
                    {
                        if (r["Value12"] != DBNull.Value && r["Value8"] != DBNull.Value
                            ||
                            ((decimal) r["Value6"] !=
                             ((decimal) r["Value12"])*(100 - (decimal) r["Value8"])/100))
                        {
                            r["Value6"] = (decimal) r["Value12"]*(100 - (decimal) r["Value8"])/100;
                            r["Value6"] = Math.Round((decimal)r["Value6"]);
                        }
                    }
                        break;
                    // Tax rate changed: the price with tax, Value6, stays fixed and Value4 is
                    // recomputed from it, so 110 at 10 gives 100.
                    case "Value10":
                    {
                        var _phantramthue = (CommonLib.ConvertToDecimal(r["Value10"]))/100;
                        if (!(r["Value4"] is decimal) || (decimal) r["Value4"] != (decimal) r["Value6"]/(1 + _phantramthue))
                            r["Value4"] = (decimal) r["Value6"]/(1 + _phantramthue);
                    }
                        break;
                    // List price changed: the price Value6 is recomputed from the kept discount
                    // and rounded to a whole number, and Value13 becomes Value1 × Value12.
                    case "Value12":
                    {
                        if (r["Value12"] != DBNull.Value && r["Value8"] != DBNull.Value)
                        {
                            r["Value6"] = (decimal) r["Value12"]*(100 - (decimal) r["Value8"])/100;
                            r["Value6"] = Math.Round((decimal)r["Value6"]);
                        }
                        if (r["Value12"] != DBNull.Value && r["Value1"] != DBNull.Value)
                            e.Row["Value13"] = (decimal) e.Row["Value1"]*(decimal) e.Row["Value12"];
                    }
                        break;
                }
            }
            catch (Exception ex)
            {
                // ignored
            }
        }

        /// <summary>
        /// Shortcut that lowers by one the quantity of the line holding the item whose code is
        /// typed in cmbMaHang, matching only items in use. A quantity of 1 or less is left as it
        /// is, so this never takes a line below 1 or removes it. The label lblThongTinTonKho is
        /// marked with "SL-" only when a decrement happened.
        /// </summary>
        private void TruSoLuongBangPhimTat()
        {
            var vattuhh = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
            if (vattuhh != null)
            {
                // Lines are read from the first dependent document. The loop stops at the first
                // line with the item even when that line was not decremented.
                foreach (
                    KhoanMucChungTu khoanmuc in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                {
                    if (khoanmuc.VatTuHangHoa1ID == vattuhh.ID)
                    {
                        if (khoanmuc.Value1 > 1)
                        {
                            khoanmuc.Value1 = khoanmuc.Value1 - 1;
                            if (lblThongTinTonKho.Text.Contains("SL"))
                                lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL+", "SL-");
                            else if (!lblThongTinTonKho.Text.Contains("SL-"))
                                lblThongTinTonKho.Text = string.Format("SL- | {0}",
                                                                       lblThongTinTonKho.Text);
                        }
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Enter in cmbMaHang adds one unit of the item with the typed code. The first line already
        /// holding the item is incremented and the label is marked "SL+", replacing an earlier
        /// "SL-" mark; an item not yet on the invoice gets a new line with quantity 1.
        /// </summary>
        private void cmbMaHang_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                {
                    var vattuhh = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
                    if (vattuhh != null)
                    {
                        // tim xem vat tu da ton tai trong danh sach khoanmuc ban chua, neu co thi tang so luong len 1
                        foreach (
                            KhoanMucChungTu khoanmuc in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                        {
                            if (khoanmuc.VatTuHangHoa1ID == vattuhh.ID)
                            {
                                khoanmuc.Value1 = khoanmuc.Value1 + 1;
                                if (lblThongTinTonKho.Text.Contains("SL"))
                                    lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL-", "SL+");
                                else if (!lblThongTinTonKho.Text.Contains("SL+"))
                                    lblThongTinTonKho.Text = string.Format("SL+ | {0}",
                                                                           lblThongTinTonKho.Text);

                                return;
                            }
                        }

                        var khoanmucnew =
                            _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.CreateNew();
                        khoanmucnew.VatTuHangHoa1ID = vattuhh.ID;
                        khoanmucnew.Value1 = 1;
                        this._PhieuXuatKho.DanhSachKhoanMuc.Add(khoanmucnew);
                    }
                    else
                    {
                        // The code matched no item in use. A lookup in the full list by Ma tells
                        // an inactive item apart from an unknown code, each with its own message.
                        var hanghoa =
                            DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", cmbMaHang.Text);
                        if (hanghoa != null)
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
        /// Rebuilds the document numbers from the chosen warehouse's code: a warehouse coded K1
        /// gives the prefix "K1/PX/" for the stock issue number. For a store whose name contains
        /// one checked text, both the stock issue number and the invoice number are rebuilt, with
        /// the code followed by "PX" and "HĐB". A cleared or unknown warehouse leaves the numbers
        /// untouched.
        /// </summary>
        private void cmbKho_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbKho.EditValue == null) return;
                var makho = DanhMucKho.Instance.GetByID((Guid) cmbKho.EditValue);
                if (makho == null) return;
                var _Store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                {
                    this.txtSoPhieu.Text =
                        GenerateSoChungTuFromConfigInCauHinhKhac(
                            DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID,
                            makho.Ma + "PX", 4, true);
                    this.txtSo.Text =
                        GenerateSoChungTuFromConfigInCauHinhKhac(
                            DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanHang").ID,
                            makho.Ma + "HĐB", 4, true);
                }
                else
                {
                    this.txtSoPhieu.Text = GenerateSoChungTuFromConfigInCauHinhKhac(
                        DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID, makho.Ma + "/PX/",
                        5, true);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Recomputes costs for the stock issue's lines through TonKho.GetGiaVon, at the chosen
        /// warehouse and the invoice date, then sets txtSoTienNTPhieu to the sum of Value3. Which
        /// lines are touched and which columns change depend on the current store's name. Stores
        /// matched by two names recompute every line and its total cost. One store recomputes every
        /// line and, if the user agrees, copies the cost into Value6. All other stores recompute
        /// only lines whose RowState is not Unchanged.
        /// </summary>
        public void btnTinhGiaXuatKho_Click(object sender, EventArgs e)
        {
            FrmProgressBar.StartShowProgress();
            FrmProgressBar.Status = "Đang tính giá vốn hàng xuất kho";
            var thoidiemkhoaso =
                DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoGanNhat(this.dateNgay.DateTime);
            var change = false;
            // The question is asked once, before the loop, and the answer is used for every line.
            if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("MINH"))
            {
                if (MessageBox.Show("Bạn có muốn thay đổi giá thanh toán = giá vốn (dùng để xuất excel cho cửa hàng khác) không?",
                    "Thông báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    change = true;
                else
                    change = false;
            }
            try
            {
                var i = 0;
                foreach (KhoanMucChungTu khoanmuc in _PhieuXuatKho.DanhSachKhoanMuc)
                {
                    // Here the total cost follows the new unit cost: 4 units at a cost of 25 give
                    // Value3 = 100.
                    if (DanhMucStore.CheckStoreName("NORVONIX") || DanhMucStore.CheckStoreName("TALLATO"))
                    {
                        khoanmuc.Value2 = TonKho.GetGiaVon(khoanmuc.VatTuHangHoa1ID,
                                                               (Guid) cmbKho.EditValue, dateNgay.DateTime, khoanmuc.Value1);
                        khoanmuc.Value3 = khoanmuc.Value1*khoanmuc.Value2;
                    }
                    else if (DanhMucStore.CheckStoreName("MINH"))
                    {
                        // In this branch Value3 is not recomputed. Value6 takes the cost only when
                        // the user answered Yes at the start.
                        khoanmuc.Value2 = TonKho.GetGiaVon(khoanmuc.VatTuHangHoa1ID,
                                                               (Guid)cmbKho.EditValue, dateNgay.DateTime, khoanmuc.Value1);
                        if (change)
                            khoanmuc.Value6 = khoanmuc.Value2;
                    }
                    else if (khoanmuc.DataRow.RowState != DataRowState.Unchanged)
                    {
                        // Lines still Unchanged keep their stored cost in this branch.
                        khoanmuc.Value2 = TonKho.GetGiaVon(khoanmuc.VatTuHangHoa1ID,
                                                           (Guid) cmbKho.EditValue, dateNgay.DateTime, khoanmuc.Value1);
                        // For one store the price before tax is derived as Value6 / (1 + rate),
                        // using the item's import tax rate for this warehouse. The rate is used as
                        // a fraction, so a rate of 0.1 turns 110 into 100.
                        if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("VELRIDEX"))
                        {
                            decimal phantramnhapkhau = 0;
                            phantramnhapkhau = CommonLib.ConvertToDecimal(
                                VatTuHangHoa.CalculateThueNhapKhoByHangHoa(khoanmuc.VatTuHangHoa1ID,
                                                                    (Guid) cmbKho.EditValue));
                            khoanmuc.Value4 = khoanmuc.Value6 / (1 + phantramnhapkhau);
                        }
                    }
            
                    i++;
                    FrmProgressBar.Status = string.Format("Đã tính giá vốn {0}/{1} hàng", i,
                                                          _PhieuXuatKho.DanhSachKhoanMuc.Count);
                }
                // The form total is the sum of every non-null Value3 in the grid source, so 100
                // and 250 give 350. With no rows, the field keeps its old value.
                if (_GridDataSouce.Rows.Count > 0)
                {
                    var value =
                        CommonLib.ConvertToDecimal(_GridDataSouce.Compute("SUM(Value3)",
                                                                          "Value3 IS NOT NULL"));
                    this.txtSoTienNTPhieu.EditValue = value;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // The progress window is closed even when a calculation fails.
                FrmProgressBar.FinishShowProgress();
            }
        }

        #endregion

        #region Gia von va chiet khau tung dong

        /// <summary>
        /// Cost price (Value2) of one line: the item's cost in the chosen warehouse at the invoice
        /// date for the line's quantity. A line without an item, a quantity or a warehouse keeps
        /// its old Value2.
        /// </summary>
        private void TinhGiaVonLaiTungDong(DataRow row)
        {
            // A quantity of 0 or less is still passed on to TonKho.GetGiaVon; only a non-decimal
            // value skips the call.
            if (row["VatTuHangHoa1ID"] is Guid && row["Value1"] is decimal && cmbKho.EditValue is Guid)
                row["Value2"] = TonKho.GetGiaVon((Guid)row["VatTuHangHoa1ID"], (Guid)cmbKho.EditValue, dateNgay.DateTime, (decimal)row["Value1"]);
        }

        /// <summary>
        /// The wholesale discount (chietKhau, for Value8) and the customer's price (gia, for
        /// Value6) of an item, by the configured way of pricing wholesale: the price remembered
        /// for this customer and item (when the document type remembers prices), the item's own
        /// discount, or the latest purchase discount. Whatever is not found stays 0.
        /// </summary>
        private void GetChietKhauBan(VatTuHangHoa vatTuHangHoa, out decimal chietKhau, out decimal gia)
        {
            // Both outputs start at 0, so any path that finds nothing, including a pricing mode
            // not listed below, returns 0 for both.
            chietKhau = 0;
            gia = 0;
            try
            {
                switch (Config.CachTinhGiaMuaBanBuon)
                {
                    // The two customer-based modes share one lookup; only the caller tells them
                    // apart, and it uses gia only under GiaTheoKhachHang.
                    case CachTinhGiaMuaBanBuon.ChietKhauTheoKhachHang:
                    case CachTinhGiaMuaBanBuon.GiaTheoKhachHang:
                        if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat)
                        {
                            NhoGiaMuaBanNhapXuat nhoGia = DanhMucNhoGiaMuaBanNhapXuat.Instance.GetByIDsForNhoGia(_ChungTu.DoiTuongNghiepVu1ID, vatTuHangHoa.ID);
                            if (nhoGia != null)
                            {
                                chietKhau = nhoGia.ChietKhauBan;
                                gia = nhoGia.GiaBan;
                            }
                        }
                        break;
                    case CachTinhGiaMuaBanBuon.LayTrucTiepTuDanhMucHang:
                        chietKhau = vatTuHangHoa.ChietKhauBan;
                        break;
                    case CachTinhGiaMuaBanBuon.TheoChietKhauMuaGanNhat:
                        chietKhau = DanhMucVatTuHangHoa.GetCKMuaMuaGanNhat(vatTuHangHoa.ID);
                        break;
                }
            }
            catch (Exception)
            {
                // On failure only chietKhau is reset; gia keeps any value that was set before the
                // error.
                chietKhau = 0;
            }
        }

        /// <summary>
        /// Totals are refreshed after a line is deleted; errors are shown and logged instead of
        /// being thrown.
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
        /// Takes out a line that the item check marked for removal, remembers the customer's
        /// discount and price for the changed line, and refreshes the totals.
        /// </summary>
        private void DataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            var row = e.Row;
            try
            {
                // The line marked by DataTable_ColumnChanged is removed first, and the mark is
                // cleared so the removal happens only once.
                if (_RowNeedDelete != null)
                { _PhieuXuatKho.DanhSachKhoanMuc.DataTable.Rows.Remove(_RowNeedDelete); _RowNeedDelete = null; }

                // The customer's discount Value8 and price Value6 are remembered only when updates
                // are allowed, a customer and an item are set, the grid's focused row handle is
                // not negative and the document type remembers prices. A DBNull in Value8 or
                // Value6 makes the casts throw, and the empty catch then also skips FillTongCong.
                if (row.RowState != DataRowState.Deleted && row.RowState != DataRowState.Detached && _AllowUpdateNhoGia
                    && cmbDoiTuong.EditValue is Guid && row["VatTuHangHoa1ID"] is Guid && customGridKhoanMuc.gridViewKhoanMuc.FocusedRowHandle >= 0
                    && DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat)
                {
                    DanhMucNhoGiaMuaBanNhapXuat.Instance.SaveSingleRow((Guid)cmbDoiTuong.EditValue, (Guid)row["VatTuHangHoa1ID"], false, (decimal)row["Value8"], (decimal)row["Value6"]);
                }
                FillTongCong();
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Cac phuong thuc nhap tu excel file

        /// <summary>
        /// Builds the empty table that collects the Excel rows that could not be imported. Its
        /// columns follow the sheet's code, quantity, price and discount, plus a note column for
        /// one store. SQL errors are rethrown as CustomException with the text from
        /// GetSqlExceptionMessage; other errors are rethrown with only their message kept.
        /// </summary>
        private DataTable PreparingTable()
        {
            var dataTable = new DataTable();
            try
            {
                dataTable.Columns.Add("Mã", typeof (string));
                dataTable.Columns.Add("Số lượng", typeof (decimal));
                dataTable.Columns.Add("Giá bán", typeof (decimal));
                dataTable.Columns.Add("Chiết khấu", typeof(int));
                if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                    dataTable.Columns.Add("Ghi chú", typeof(string));
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if ((ex) is CustomException)
                    throw (ex);
                throw new Exception(ex.Message);
            }
            return dataTable;
        }

        /// <summary>
        /// Imports lines from an Excel sheet into the invoice, reading each row from its second
        /// column on, in the order code, quantity, price, discount and note. Known items are added,
        /// or, when already on the invoice, overwritten, added up or skipped by one choice that is
        /// asked once. Rows that cannot be placed are collected in the table from PreparingTable,
        /// and that table can be exported at the end.
        /// </summary>
        private void btnCreateHangHoaAndReadFromExcelFile_Click(object sender, EventArgs e)
        {
            var value = cmbDoiTuong.EditValue;
            // Without a chosen customer, the user is warned and nothing is read.
            if (!(value is Guid) || (Guid) value == Guid.Empty)
            {
                FrmWarning.Show("Thông báo",
                                "Cần nhập thông tin khách hàng trước khi nhập hàng để có thể lưu được nhớ giá");
            }
            else
            {
                var co_ban_ghi_khong_nhap_dc = false;
                var dataTableExcel = this.PreparingTable();
                try
                {
                    DataTable ds = GeneralLibs.ImportFromExcel.ImportExcelToDataTable();
                    if (ds == null || ds.Rows.Count <= 0)
                    {
                        MessageBox.Show("Không có dữ liệu nào trong file excel");
                        return;
                    }
                    // A sheet with fewer than 4 columns imports nothing, yet totals are still
                    // refreshed below.
                    if (ds.Columns.Count >= 4)
                    {
                        FrmProgressBar.StartShowProgress();
                        // The three flags stay null until the first item already on the invoice
                        // turns up; after that, one choice holds for every later duplicate in the
                        // file.
                        var hash_manotfound = new Hashtable();
                        var ghi_de = (bool?)null;
                        var cong_don = (bool?)null;
                        var bo_qua = (bool?)null;

                        for (var i = 0; i < ds.Rows.Count; i++)
                        {
                            try
                            {
                                var ma = "";
                                var soluong = (decimal)0;
                                var giaban = (decimal)0;
                                var ghichu = "";
                                decimal chietkhau = 0;
                                VatTuHangHoa vattu = null;
                                // Column 0 of the sheet is skipped. Each cell is read in its own
                                // try, so a missing or unreadable cell keeps its default (empty
                                // text or 0) and the later cells are still read. A sheet with 5
                                // columns has no index 5, so ghichu stays empty.
                                var column = 1;
                                try
                                {
                                    ma = ds.Rows[i][column++].ToString().Trim();
                                }
                                catch (Exception ex){}
                                try
                                {
                                    soluong = CommonLib.ConvertToDecimal(ds.Rows[i][column++].ToString().Trim());
                                }
                                catch (Exception ex){}
                                try
                                {
                                    // Price and discount use decimal.Parse, so a blank or
                                    // non-numeric cell throws and leaves 0.
                                    giaban = decimal.Parse(ds.Rows[i][column++].ToString().Trim());
                                }
                                catch (Exception ex){}
                                try
                                {
                                    chietkhau = decimal.Parse(ds.Rows[i][column++].ToString().Trim());
                                }
                                catch (Exception ex){}
                                try
                                {
                                    ghichu = ds.Rows[i][column++].ToString().Trim();
                                }
                                catch (Exception ex){}

                                // A row with no code but with a quantity and a price is reported
                                // and skipped. A row with no code and a zero quantity or price
                                // falls through and is dropped without a message, since every
                                // branch below needs a non-empty code.
                                if (ma == "" && soluong != 0 && giaban != 0)
                                {
                                    MessageBox.Show(string.Format("Mã hàng ở dòng số {0} không hợp lệ", i - 2));
                                    continue;
                                }

                                // The item is looked up by Ma, the same lookup cmbMaHang_KeyPress
                                // uses to tell an inactive item from an unknown code.
                                vattu = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", ma);
                                if (ma != "" && vattu != null)
                                {
                                    // Select finds the lines already holding the item; in the
                                    // duplicate cases only the first match is updated.
                                    var rows =
                                        _PhieuXuatKho.DanhSachKhoanMuc.DataTable.Select(
                                            $"VatTuHangHoa1ID = '{vattu.ID}'");
                                    if (rows.Length == 0)
                                    {
                                        var newRow =
                                            _PhieuXuatKho.DanhSachKhoanMuc.DataTable.NewRow();
                                        newRow["VatTuHangHoa1ID"] = vattu.ID;
                                        // A new line takes the list price, quantity and price from
                                        // the file. The discount is written only when it is above
                                        // 0, so a 0 in the file leaves the column empty.
                                        newRow["Value12"] = vattu.GiaBia;
                                        newRow["Value1"] = soluong;
                                        newRow["Value6"] = giaban;
                                        if (chietkhau > 0)
                                            newRow["Value8"] = chietkhau;
                                        if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                            newRow["Text1"] = ghichu;
                                        _PhieuXuatKho.DanhSachKhoanMuc.DataTable.Rows.Add(newRow);
                                    }
                                    else
                                    {
                                        // The dialog's button captions are replaced so the three
                                        // buttons read as overwrite, add up and skip. Abort
                                        // overwrites, Retry adds up, and any other answer, closing
                                        // the dialog included, skips.
                                        MessageBoxManager.Abort = "Ghi đè";
                                        MessageBoxManager.Retry = "Cộng dồn";
                                        MessageBoxManager.Ignore = "Bỏ qua";
                                        MessageBoxManager.Register();
                                        if (!ghi_de.HasValue && !cong_don.HasValue && !bo_qua.HasValue)
                                        {
                                            switch (
                                                MessageBox.Show(
                                                    string.Format(
                                                        "File chứa hàng '{0}' đã có trong hóa đơn.\nBạn có muốn ghi đè dữ liệu từ excel vào không?",
                                                        vattu.Ma), "Tùy chọn",
                                                    MessageBoxButtons.AbortRetryIgnore))
                                            {
                                                case DialogResult.Abort:
                                                    ghi_de = true;
                                                    cong_don = false;
                                                    bo_qua = false;
                                                    break;
                                                case DialogResult.Retry:
                                                    ghi_de = false;
                                                    cong_don = true;
                                                    bo_qua = false;
                                                    break;
                                                default:
                                                    ghi_de = false;
                                                    cong_don = false;
                                                    bo_qua = true;
                                                    break;
                                            }
                                        }
                                        // Overwrite replaces the quantity and the price with the
                                        // file's values, and the discount too when it is above 0.
                                        if (ghi_de.HasValue && ghi_de.GetValueOrDefault())
                                        {
                                            rows[0]["VatTuHangHoa1ID"] = vattu.ID;
                                            rows[0]["Value12"] = vattu.GiaBia;
                                            rows[0]["Value1"] = soluong;
                                            rows[0]["Value6"] = giaban;
                                            if (chietkhau > 0)
                                                rows[0]["Value8"] = chietkhau;
                                            if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                                rows[0]["Text1"] = ghichu;
                                        }
                                        else if (cong_don.HasValue && cong_don.GetValueOrDefault())
                                        {
                                            // Add up sums the quantities, so 3 on the invoice plus
                                            // 2 from the file gives 5, or the file's quantity
                                            // alone when the line has none. The price and a
                                            // positive discount are still replaced.
                                            rows[0]["VatTuHangHoa1ID"] = vattu.ID;
                                            rows[0]["Value12"] = vattu.GiaBia;
                                            if (rows[0]["Value1"] is decimal)
                                                rows[0]["Value1"] = (decimal) rows[0]["Value1"] + soluong;
                                            else rows[0]["Value1"] = soluong;
                                            rows[0]["Value6"] = giaban;
                                            if (chietkhau > 0)
                                                rows[0]["Value8"] = chietkhau;
                                            if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                                rows[0]["Text1"] = ghichu;
                                        }
                                        else
                                        {
                                            // Skip: the row is recorded as not imported.
                                            co_ban_ghi_khong_nhap_dc = true;
                                            var newRowA = dataTableExcel.NewRow();
                                            if (ma != "")
                                            {
                                                newRowA["Mã"] = ma;
                                                newRowA["Số lượng"] = soluong;
                                                newRowA["Giá bán"] = giaban;
                                                newRowA["Chiết khấu"] = chietkhau;
                                                if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                                    newRowA["Ghi chú"] = ghichu;
                                                dataTableExcel.Rows.Add(newRowA);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // An unknown code is recorded as not imported and the loop
                                    // goes on with the next row.
                                    if (ma != "")
                                    {
                                        co_ban_ghi_khong_nhap_dc = true;
                                        var newRowA = dataTableExcel.NewRow();
                                        newRowA["Mã"] = ma;
                                        newRowA["Số lượng"] = soluong;
                                        newRowA["Giá bán"] = giaban;
                                        newRowA["Chiết khấu"] = chietkhau;
                                        if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                            newRowA["Ghi chú"] = ghichu;
                                        dataTableExcel.Rows.Add(newRowA);
                                    }
                                    // Hashtable.Add throws on a code seen before; that error is
                                    // swallowed, so repeated unknown codes do not stop the import.
                                    try
                                    {
                                        if (ma != "")
                                            hash_manotfound.Add(ma, null);
                                    }
                                    catch (Exception ex)
                                    {
                                        // ignored
                                    }
                                }
                            }
                            catch (SqlException ex)
                            {
                                // A failure on one row is rethrown, which ends the whole loop; the
                                // outer catch shows and logs it, and the finally closes the
                                // progress window.
                                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                            }
                            catch (Exception ex)
                            {
                                if ((ex) is CustomException)
                                    throw (ex);
                                throw new Exception(ex.Message);
                            }
                        }
                    }
                    // Totals are refreshed after the import, whether or not any row was added.
                    FillTongCong();
                    FrmProgressBar.FinishShowProgress();
                    // The export is offered only when at least one row was recorded as not
                    // imported, and only if the user answers Yes.
                    if (co_ban_ghi_khong_nhap_dc &&
                        MessageBox.Show("Bạn có muốn đưa ra excel những hàng không nhập thành công?", "Thống báo",
                            MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        ExportToExcel.ExportDataToExcel("Danh sách hàng không nhập thành công", dataTableExcel);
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
        }

        #endregion
    }
}
