/*
 * Keeps the line-item grid of this document form consistent while it is edited. A DataTable
 * ColumnChanged handler fills price, discount and promotion data when an item is picked. It then
 * re-derives the paired Value columns, tax-inclusive prices and discount percentages whenever one
 * of them changes. Because a write inside the handler raises ColumnChanged again, the cases chain
 * into one another, and equality checks stop the chain. Barcode entry and a decrement routine
 * change Value1 on the line matching cmbMaHang, a warehouse choice regenerates document numbers, a
 * button recomputes cost values with a progress bar, and a helper builds an empty import table.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BasicForms;
using GeneralLibs;
using CustomControls;
using Vouchers;
using QuanLyKho;
using Lists;
using KhuyenMai;
using CustomSecurity;
using System.Data.SqlClient;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress;
using DevExpress.XtraGrid.Views.Layout;
using ListForms;

namespace BanHang
{
    [System.Runtime.InteropServices.Guid("63B1D7DE-CA7D-4577-B0E7-9C60C4B9E280")]
    public partial class FrmEditHoaDonBanHang_NoiBo : BasicForms.FrmEditChungTu
    {
        #region fields
        private DevExpress.XtraEditors.TextEdit txtSoTienNT;
        public CustomControls.MultiSearchDropDown cmbThueSuat;
        private DevExpress.XtraEditors.TextEdit txtSo;
        private DevExpress.XtraEditors.DateEdit dateNgay;
        internal CustomControls.MultiSearchDropDown cmbDoiTuong;
        private DevExpress.XtraEditors.LabelControl lblThongTinTonKho;
        private CustomControls.MultiSearchDropDown cmbMaHang;
        public CustomControls.MultiSearchDropDown cmbKho;
        internal DevExpress.XtraEditors.TextEdit txtSoPhieu;
        private DevExpress.XtraEditors.TextEdit txtCongNo;

        /// <summary>
        /// Stock-issue document whose DanhSachKhoanMuc receives lines added by barcode entry and is
        /// walked by btnTinhGiaXuatKho_Click when recomputing Value2.
        /// </summary>
        private Vouchers.ChungTu _PhieuXuatKho;
        /// <summary>
        /// Row rejected in the ColumnChanged handler, either for exceeding the receivable limit or
        /// for missing customer info; it is stored here just before the Down key is sent.
        /// </summary>
        private System.Data.DataRow _RowNeedDelete;
        /// <summary>
        /// Null means no promotion is applied, so every new line takes the item's own discount
        /// percentage.
        /// </summary>
        private KhuyenMai.ChuongTrinhKhuyenMai _ActiveChuongTrinhKhuyenMai = null;
        /// <summary>
        /// Read by PreparingTable to decide whether the extra note column is added, so it must be
        /// set before that call.
        /// </summary>
        private Store _Store;
        #endregion

        #region Control Events
        /// <summary>
        /// Dispatches on the changed column's Caption and writes derived columns back into the same
        /// row. Each write re-enters this handler for the written column. Any exception raised
        /// inside is caught and discarded, so the edit itself still stands.
        /// </summary>
        private void DataTable_ColumnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
        {
            try
            {
                DataRow row = e.Row;

                switch (e.Column.Caption)
                {
                    case "VatTuHangHoa1ID":
                        if (row["VatTuHangHoa1ID"] is Guid)
                        {
                            // Pricing runs only when CheckNeedInfoForNhoGia() passes or the
                            // document type does not use NhoGiaMuaBanNhapXuat; otherwise the else
                            // branch below rejects the row.
                            if (CheckNeedInfoForNhoGia() || !Lists.DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat)
                            {
                                // Null when no customer is selected, which also skips the
                                // receivable-limit check below.
                                DoiTuongNghiepVu dt = cmbDoiTuong.EditValue is Guid ? Lists.DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbDoiTuong.EditValue) : null;
                                #region lay gia tu danh muc hang hoa
                                try
                                {
                                    // A CongNoPhaiThuMax of zero or less disables the limit.
                                    // Example: limit 50,000,000, txtCongNo 30,000,000 and
                                    // txtSoTienNT 25,000,000 sum to 55,000,000, which is above the
                                    // limit, so the row is blocked.
                                    if (dt != null && dt.CongNoPhaiThuMax > 0 && dt.CongNoPhaiThuMax < CommonLib.ConvertToDecimal(txtCongNo.EditValue) + CommonLib.ConvertToDecimal(txtSoTienNT.EditValue))
                                    {
                                        BasicForms.FrmWarning.Show("Thông báo", String.Format("Công nợ phải thu của '{0}' tối đa là {1}. Hóa đơn này không thể tiếp tục nhập thêm hàng hóa nữa", dt.Ten, Convert.ToInt64(dt.CongNoPhaiThuMax)));
                                        // The row is recorded and a Down key press moves grid
                                        // focus off it; the return skips all pricing for this row.
                                        _RowNeedDelete = e.Row;
                                        System.Windows.Forms.SendKeys.Send("{DOWN}");
                                        return;
                                    }
                                }
                                catch (Exception ex)
                                {
                                }
                                // GetChietKhauBan fills both values by reference; both stay 0 if
                                // it sets nothing.
                                decimal ck_tien = 0, ck_phan_tram = 0;
                                VatTuHangHoa vtBySo = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
                                GetChietKhauBan(vtBySo, ref ck_phan_tram, ref ck_tien);
                                // A fresh line gets Value1 = 1, which re-enters the Value1 case
                                // and recomputes the products there. An existing Value1 instead
                                // goes through TinhGiaVonLaiTungDong directly.
                                if (!(row["Value1"] is decimal)) row["Value1"] = 1;
                                else
                                {
                                    TinhGiaVonLaiTungDong(row);
                                }
                                // Value12 comes from the catalog's GiaBia and feeds the discount
                                // math in the Value8, Value6 and Value12 cases; this write
                                // re-enters the Value12 case, which recomputes Value6 and Value13.
                                row["Value12"] = vtBySo.GiaBia;
                                KhuyenMai.DoiTuongKhuyenMai dtkm = null;
                                // A promotion discount applies only when a promotion is active and
                                // the selected customer is enrolled in it; otherwise the item's
                                // own percentage goes to Value8.
                                if (_ActiveChuongTrinhKhuyenMai != null && cmbDoiTuong.EditValue is Guid)
                                    dtkm = DanhMucDoiTuongKhuyenMai.Instance.GetByIDs(_ActiveChuongTrinhKhuyenMai.ID, (Guid)cmbDoiTuong.EditValue);
                                if (dtkm != null)
                                {
                                    // Type 0 uses a per-item rate for the active promotion; an
                                    // item with no entry falls back to ck_phan_tram.
                                    if (_ActiveChuongTrinhKhuyenMai != null && _ActiveChuongTrinhKhuyenMai.KieuKhuyenMai == 0)
                                    {
                                        ChiTietKhuyenMaiTheoThoiGian ctkmtg = KhuyenMai.DanhMucChiTietKhuyenMaiTheoThoiGian.Instance.GetByKey(_ActiveChuongTrinhKhuyenMai.ID, vtBySo.ID);
                                        if (ctkmtg != null)
                                        {
                                            row["Value8"] = ctkmtg.ChietKhauKhuyenMai;
                                            // ChuongTrinhKhuyenMaiID is stamped only when a
                                            // promotion rate was actually used, never on fallback.
                                            row["ChuongTrinhKhuyenMaiID"] = _ActiveChuongTrinhKhuyenMai.ID;
                                        }
                                        else row["Value8"] = ck_phan_tram;

                                    }
                                    else if (_ActiveChuongTrinhKhuyenMai != null && _ActiveChuongTrinhKhuyenMai.KieuKhuyenMai == 1)
                                    {
                                        // Promotion type 1 takes the rate from the first tier
                                        // whose range [TongTienTu, TongTienDen) contains the
                                        // customer's accumulated purchases within the promotion's
                                        // counting window; with no matching tier the default applies.
                                        if (cmbDoiTuong.EditValue is Guid)
                                        {
                                            // The -1 sentinel lets a tier with a 0 percent rate
                                            // still count as a match, since the check below is >=
                                            // 0.
                                            decimal ckmtt = -1;
                                            decimal tongdn_dh = 0;
                                            // The accumulated total uses the document's
                                            // DoiTuongNghiepVu1ID rather than the combo value
                                            // tested just above.
                                            tongdn_dh = DanhMucChiTietKhuyenMaiTheoTongTienTichLuy.Instance.CalculateTongTienTichLuyTheoKhachHang(_ChungTu.DoiTuongNghiepVu1ID, _ActiveChuongTrinhKhuyenMai.NgayBatDauTinhTongTien, _ActiveChuongTrinhKhuyenMai.NgayKetThucTinhTongTien);
                                            foreach (ChiTietKhuyenMaiTheoTongTienTichLuy ctkmtttl in DanhMucChiTietKhuyenMaiTheoTongTienTichLuy.Filter(String.Format("ChuongTrinhKhuyenMaiID = '{0}'", _ActiveChuongTrinhKhuyenMai.ID)))
                                            {
                                                // Tiers are half-open and the first match wins.
                                                // Example: tiers [0, 10,000,000) at 2 and
                                                // [10,000,000, 50,000,000) at 5 with a total of
                                                // 12,000,000 give 5.
                                                if (ctkmtttl.TongTienTu <= tongdn_dh && tongdn_dh < ctkmtttl.TongTienDen)
                                                {
                                                    if (ctkmtttl != null) ckmtt = ctkmtttl.ChietKhauKhuyenMai;
                                                    break;
                                                }
                                            }
                                            if (ckmtt >= 0)
                                            {
                                                row["Value8"] = ckmtt;
                                                row["ChuongTrinhKhuyenMaiID"] = _ActiveChuongTrinhKhuyenMai.ID;
                                            }
                                            else row["Value8"] = ck_phan_tram;
                                        }
                                    }
                                    else
                                    {

                                        row["Value8"] = ck_phan_tram;
                                    }
                                }
                                else row["Value8"] = ck_phan_tram;
                                // A fixed amount from GetChietKhauBan goes into Value6 only under
                                // the per-customer pricing mode; the Value8 writes above already
                                // set Value6 from the percentage.
                                if (Config.CachTinhGiaMuaBanBuon == CachTinhGiaMuaBanBuon.GiaTheoKhachHang)
                                    row["Value6"] = ck_tien;
                                #endregion
                            }
                            else
                            {
                                // Reached when customer info is required for price memory and is
                                // missing; the row is marked and focus moved the same way as the
                                // receivable-limit case.
                                BasicForms.FrmWarning.Show("Thông báo", "Cần nhập thông tin khách hàng trước khi nhập hàng để có thể lưu được nhớ giá");
                                _RowNeedDelete = e.Row;
                                System.Windows.Forms.SendKeys.Send("{DOWN}");
                            }
                        }                        
                        break;
                    // Value1 multiplies each per-unit column into its total: Value12 to Value13,
                    // Value2 to Value3, Value4 to Value5 and Value6 to Value7. Example: Value1 3
                    // and Value6 85,000 give Value7 255,000. A missing per-unit value leaves its
                    // total untouched.
                    case "Value1":

                        TinhGiaVonLaiTungDong(row);
                        if (row["Value1"] is decimal)
                        {
                            if (row["Value12"] is decimal)
                                row["Value13"] = (decimal)row["Value1"] * (decimal)row["Value12"];
                            if (row["Value2"] is decimal)
                                row["Value3"] = (decimal)row["Value1"] * (decimal)row["Value2"];
                            if (row["Value4"] is decimal)
                                row["Value5"] = (decimal)row["Value1"] * (decimal)row["Value4"];
                            if (row["Value6"] is decimal)
                                row["Value7"] = (decimal)row["Value1"] * (decimal)row["Value6"];
                        }

                        break;
                    case "Value2":
                        if (row["Value1"] is decimal && row["Value2"] is decimal)
                        {
                            // The comparison skips an unchanged write, so the re-entered Value3
                            // case finds Value2 already consistent and the chain ends.
                            if (!(row["Value3"] is decimal) || (decimal)row["Value3"] != (decimal)row["Value1"] * (decimal)row["Value2"])
                                row["Value3"] = (decimal)row["Value1"] * (decimal)row["Value2"];
                        }
                        break;
                    case "Value3":
                        // The positive Value1 check prevents division by zero; with Value1 0 or
                        // empty, Value2 is left as it was.
                        if (row["Value1"] is decimal && (decimal)row["Value1"]>0)
                        {
                            if (!(row["Value2"] is decimal) || (decimal)row["Value2"] != (decimal)row["Value3"] / (decimal)row["Value1"])
                                row["Value2"] = (decimal)row["Value3"] / (decimal)row["Value1"];
                        }
                        break;
                    case "Value4":
                        
                        // With the tax combo disabled, the rate comes from the item and the
                        // selected warehouse, so both VatTuHangHoa1ID and cmbKho must hold Guids.
                        // Example: Value4 100 and a rate of 0.1 give Value6 110.
                        if (!cmbThueSuat.Enabled)
                        {
                            decimal thuesuat = 0;
                            thuesuat = VatTuHangHoa.CalculateThueNhapKhoByHangHoa((Guid)row["VatTuHangHoa1ID"], (Guid)cmbKho.EditValue);
                            if (row["Value6"] is decimal)
                            {
                                if ((decimal)row["Value6"] != (decimal)row["Value4"] * (1 + thuesuat))
                                    row["Value6"] = (decimal)row["Value4"] * (1 + thuesuat);
                            }
                            else
                                row["Value6"] = (decimal)row["Value4"] * (1 + thuesuat);
                        }
                        else
                        {
                            // With the combo enabled but empty or Guid.Empty, no tax applies and
                            // Value6 simply equals Value4.
                            if (cmbThueSuat.EditValue != null && (Guid)cmbThueSuat.EditValue != Guid.Empty)
                            {
                                Guid thueSuatId = (Guid)cmbThueSuat.EditValue;
                                if (!(row["Value6"] is decimal) || (decimal)row["Value6"] != (decimal)row["Value4"] * (1 + DanhMucThueSuat.Instance.GetByID(thueSuatId).MucThueSuat))
                                {
                                    row["Value6"] = (decimal)row["Value4"] * (1 + DanhMucThueSuat.Instance.GetByID(thueSuatId).MucThueSuat);
                                }
                            }
                            else if (!(row["Value6"] is decimal) || (decimal)row["Value6"] != (decimal)row["Value4"])
                            {
                                row["Value6"] = (decimal)row["Value4"];
                            }
                        }
                        // Value5 is always rewritten here, even when it is unchanged, and that
                        // write re-enters the Value5 case.
                        if (row["Value1"] is decimal && row["Value4"] is decimal)
                        {
                            row["Value5"] = (decimal)row["Value1"] * (decimal)row["Value4"];
                        }

                        break;
                    case "Value5":
                        if (row["Value1"] is decimal && row["Value4"] is decimal)
                        {
                            decimal soluong = CommonLib.ConvertToDecimal(row["Value1"]);
                            // The soluong check prevents division by zero; a zero quantity leaves
                            // Value4 unchanged.
                            if (soluong != 0)
                            {
                                if ((decimal)row["Value4"] != (decimal)row["Value5"] / (decimal)row["Value1"])
                                    row["Value4"] = (decimal)row["Value5"] / (decimal)row["Value1"];
                            }
                        }
                        break;
                    // Inverse of the Value4 case: Value4 is backed out of Value6. Example: Value6
                    // 110 and a rate of 0.1 give Value4 100. That write re-enters the Value4 case,
                    // where the equality check normally stops the loop.
                    case "Value6":
                        if (!cmbThueSuat.Enabled)
                        {
                            decimal thuesuat = 0;
                            thuesuat = VatTuHangHoa.CalculateThueNhapKhoByHangHoa((Guid)row["VatTuHangHoa1ID"], (Guid)cmbKho.EditValue);
                            if (row["Value4"] is decimal)
                            {
                                if ((decimal)row["Value4"] != (decimal)row["Value6"] / (1 + thuesuat))
                                    row["Value4"] = (decimal)row["Value6"] / (1 + thuesuat);
                            }
                            else
                                row["Value4"] = (decimal)row["Value6"] / (1 + thuesuat);
                        }
                        else
                        {
                            if (cmbThueSuat.EditValue != null && (Guid)cmbThueSuat.EditValue != Guid.Empty)
                            {
                                Guid thueSuatId = (Guid)cmbThueSuat.EditValue;
                                if (!(row["Value4"] is decimal) || (decimal)row["Value4"] != (decimal)row["Value6"] / (1 + DanhMucThueSuat.Instance.GetByID(thueSuatId).MucThueSuat))
                                {
                                    row["Value4"] = (decimal)row["Value6"] / (1 + DanhMucThueSuat.Instance.GetByID(thueSuatId).MucThueSuat);
                                }
                            }
                            else
                            {
                                row["Value4"] = (decimal)row["Value6"] ;
                            }
                        }
                        if (row["Value1"] is decimal && row["Value6"] is decimal)
                        {
                            row["Value7"] = (decimal)row["Value1"] * (decimal)row["Value6"];
                        }
                        decimal var = CommonLib.ConvertToDecimal(row["Value8"]);
                        // Value8 is re-derived as the percentage by which Value6 sits below
                        // Value12. Example: Value6 85,000 and Value12 100,000 give Value8 15.
                        if (row["Value12"] is decimal && row["Value6"] is decimal && (decimal)row["Value8"] != 100 - (decimal)row["Value6"] * 100 / (decimal)row["Value12"])
                        {
                            row["Value8"] = (100 - (decimal)row["Value6"] * 100 / (decimal)row["Value12"]);
                        }
                        break;
                    case "Value7":
                        // A change to a line total refreshes the document totals and, for document
                        // types with AutoSave, saves at once.
                        FillTongCong();
                        if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).AutoSave)
                            SaveAutomatically();
                        break;
                    case "Value8":
                        // Value6 is recomputed from Value12 and Value8 and rounded to a whole
                        // number. Example: Value12 100,000 and Value8 15 give 85,000. The rounded
                        // result can differ from the exact Value8 that the Value6 case then
                        // recomputes.
                        if (row["Value12"] != DBNull.Value && row["Value8"] != DBNull.Value
                            || (decimal)row["Value6"] != (decimal)row["Value12"] * (100 - (decimal)row["Value8"]) / 100)
                            row["Value6"] = Math.Round((decimal)row["Value12"] * (100 - (decimal)row["Value8"]) / 100);
                        break;
                    case "Value12":
                        // A list-price change recomputes Value6 from the current discount
                        // percentage and refreshes Value13 when a quantity is present.
                        if (row["Value12"] != DBNull.Value && row["Value8"] != DBNull.Value)
                            row["Value6"] = Math.Round((decimal)row["Value12"] * (100 - (decimal)row["Value8"]) / 100);
                        if (row["Value12"] != DBNull.Value && row["Value1"] != DBNull.Value)
                        {
                            e.Row["Value13"] = (decimal)e.Row["Value1"] * (decimal)e.Row["Value12"];
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Looks up the active item whose code matches cmbMaHang and lowers Value1 by one on the
        /// first line holding it. Value1 is never lowered below 1, and the method returns after the
        /// first match whether or not it decremented.
        /// </summary>
        private void TruSoLuongBangPhimTat()
        {
            VatTuHangHoa newVatTuHangHoa = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
            if (newVatTuHangHoa != null)
            {
                // Only the first dependent document's lines are searched; a missing index 0 would
                // throw.
                foreach (KhoanMucChungTu item in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                {
                    if (item.VatTuHangHoa1ID == newVatTuHangHoa.ID)
                    {
                        if (item.Value1 > 1)
                        {
                            item.Value1 -= 1;
                            // A label already carrying an SL marker has SL+ turned into SL-;
                            // otherwise "SL- | " is prefixed to the current text.
                            if (lblThongTinTonKho.Text.Contains("SL"))
                                lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL+", "SL-");
                            else if (!lblThongTinTonKho.Text.Contains("SL-")) lblThongTinTonKho.Text = String.Format("SL- | {0}", lblThongTinTonKho.Text);
                        }
                        return;
                    }
                }
            }
        }
        #endregion

        #region BarCode
        /// <summary>
        /// On Enter, scanning an active item that is already on a line adds one to that line's
        /// Value1 and updates the SL marker. A new item creates a line with Value1 1.
        /// </summary>
        private void cmbMaHang_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                {
                    // Only items in use are matched here; a miss falls through to a catalog-wide
                    // lookup by Ma to tell an inactive item apart from an unknown code.
                    VatTuHangHoa newVatTuHangHoa = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
                    if (newVatTuHangHoa != null)
                    {
                        foreach (KhoanMucChungTu item in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                        {
                            if (item.VatTuHangHoa1ID == newVatTuHangHoa.ID)
                            {
                                item.Value1 += 1;
                                if (lblThongTinTonKho.Text.Contains("SL"))
                                    lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL-", "SL+");
                                else if (!lblThongTinTonKho.Text.Contains("SL+")) lblThongTinTonKho.Text = String.Format("SL+ | {0}", lblThongTinTonKho.Text);
                                return;
                            }
                        }
                        // The line is created from the first dependent document's list but added
                        // to _PhieuXuatKho.DanhSachKhoanMuc.
                        KhoanMucChungTu km = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.CreateNew();
                        km.VatTuHangHoa1ID = newVatTuHangHoa.ID;
                        km.Value1 = 1;
                        _PhieuXuatKho.DanhSachKhoanMuc.Add(km);
                    }
                    else
                    {
                        VatTuHangHoa vt = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", cmbMaHang.Text);
                        if (vt != null)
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
        #endregion

        #region Method
        /// <summary>
        /// Regenerates document numbers from the chosen warehouse's Ma as a prefix; a null combo
        /// value or an unknown warehouse leaves the numbers unchanged.
        /// </summary>
        private void cmbKho_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbKho.EditValue == null) return;
                Kho kho = DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);
                if (kho == null) return;
                Store store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                // One store-name marker gets both a stock-issue number and a txtSo number with
                // their own prefixes and width argument; every other store gets only the
                // stock-issue number with a slash-separated prefix.
                if(store.Ten.ToUpper().Contains("VALRAREL"))
                {
                    txtSoPhieu.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID, kho.Ma + "PX", 4, true);
                    txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuBanNoiBo").ID, kho.Ma + "HĐB", 4, true);
                }
                else
                txtSoPhieu.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID, kho.Ma + "/PX/", 5, true);

            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Recomputes Value2 on stock-issue lines from TonKho.GetGiaVon for the selected warehouse,
        /// the document date and each line's Value1.
        /// </summary>
        public void btnTinhGiaXuatKho_Click(object sender, EventArgs e)
        {
            FrmProgressBar.StartShowProgress();
            FrmProgressBar.Status = "Đang tính giá vốn hàng xuất kho";
            ThoiDiemKhoaSo lockedDate = Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoGanNhat(dateNgay.DateTime);
            bool isPriceChange = false;
            // The Yes/No prompt is asked once, before the loop, and its answer applies to every
            // line.
            if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("MINH"))
            {
                if (MessageBox.Show("Bạn có muốn thay đổi giá thanh toán = giá vốn (dùng để xuất excel cho cửa hàng khác) không?", "Thông báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    isPriceChange = true;
                else
                    isPriceChange = false;
            }
            try
            {
                int rowIndex = 0;
                foreach (KhoanMucChungTu khoanMuc in _PhieuXuatKho.DanhSachKhoanMuc)
                {
                    // For this store-name marker every line is recomputed, changed or not, and
                    // Value6 is overwritten with the cost when the user answered Yes.
                    if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("MINH"))
                    {
                        khoanMuc.Value2 = TonKho.GetGiaVon(khoanMuc.VatTuHangHoa1ID, (Guid)cmbKho.EditValue, dateNgay.DateTime, khoanMuc.Value1);
                        if (isPriceChange) khoanMuc.Value6 = khoanMuc.Value2;
                    }
                    else if (khoanMuc.DataRow.RowState != System.Data.DataRowState.Unchanged)
                    {
                        khoanMuc.Value2 = TonKho.GetGiaVon(khoanMuc.VatTuHangHoa1ID, (Guid)cmbKho.EditValue, dateNgay.DateTime, khoanMuc.Value1);

                        // For this marker, Value4 is also backed out of Value6 with the item's
                        // warehouse tax rate, as in the ColumnChanged Value6 case.
                        if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("VELRIDEX"))
                        {
                            decimal thuesuat = 0;
                            thuesuat = VatTuHangHoa.CalculateThueNhapKhoByHangHoa(khoanMuc.VatTuHangHoa1ID, (Guid)cmbKho.EditValue);
                            khoanMuc.Value4 = khoanMuc.Value6 / (1 + thuesuat);
                        }

                    }
                    rowIndex++;
                    // Status shows progress as processed over total lines. Example: 3/10 after the
                    // third line.
                    FrmProgressBar.Status = String.Format("Đã tính giá vốn {0}/{1} hàng", rowIndex, _PhieuXuatKho.DanhSachKhoanMuc.Count);

                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // The progress window closes whether the loop finished or an exception was shown.
                FrmProgressBar.FinishShowProgress();
            }
        }


        /// <summary>
        /// Builds an empty table with code, quantity, sale price and integer discount columns, plus
        /// a note column for one store-name marker. It reads _Store, so that field must be set
        /// first.
        /// </summary>
        private DataTable PreparingTable()
        {
            DataTable tb = new DataTable();
            try
            {
                tb.Columns.Add("Mã", typeof(string));
                tb.Columns.Add("Số lượng", typeof(decimal));
                tb.Columns.Add("Giá bán", typeof(decimal));
                tb.Columns.Add("Chiết khấu", typeof(int));
                if(_Store.Ten.ToUpper().Contains("VALRAREL"))
                    tb.Columns.Add("Ghi chú", typeof(string));
            }
            catch (SqlException ex)
            {

                // SQL errors are rethrown as CustomException with the message from
                // GetSqlExceptionMessage.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                // A CustomException passes through unchanged; any other exception is replaced by a
                // plain Exception carrying only its message.
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
            return tb;
        }
        #endregion
    }
}
