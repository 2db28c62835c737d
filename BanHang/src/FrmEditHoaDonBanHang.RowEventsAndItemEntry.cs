/*
 * Handles data entry on the sales invoice form. A column-change handler keeps each line's
 * quantity, cost, pre-tax and tax-inclusive prices, list price, discount and totals consistent
 * with one another, and fills prices and promotion discounts when an item is chosen. On Enter, an
 * item code typed into cmbMaHang either raises the quantity of the line holding that item or adds
 * a new line, and TruSoLuongBangPhimTat lowers that quantity again. Choosing a warehouse
 * regenerates the document numbers. The cost button fills cost prices per line from stock data and
 * totals them into txtSoTienNTPhieu, and PreparingTable builds an empty table with fixed columns.
 * Several branches depend on the current store's name.
 */
namespace BanHang
{
    using System;
    using BasicForms;
    using DevExpress.XtraEditors;
    using CustomSecurity;
    using QuanLyKho;
    using Lists;
    using KhuyenMai;
    using GeneralLibs;
    using System.Windows.Forms;
    using Vouchers;
    using System.Data;

    public partial class FrmEditHoaDonBanHang : FrmEditChungTu
    {
        /// <summary>
        /// Dispatches on the caption of the changed column, not its ColumnName, and updates other
        /// columns of the same row. If this handler is subscribed to the row's table, the writes
        /// made here raise it again under their own case, so one edit can cascade. For example,
        /// choosing an item sets Value1, Value12 and Value8, which in turn recompute Value6 and the
        /// line totals. The comparisons before many writes keep paired columns from being rewritten
        /// when they already match.
        /// </summary>
        private void DataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // Any exception in any case is caught and discarded at the end, so a failed cast or
            // lookup ends the update silently and can leave the row partly changed.
            try
            {
                DataRow row = e.Row;
                #region About column changed
                switch (e.Column.Caption)
                {
                    case "VatTuHangHoa1ID":
                        // Only a Guid item ID triggers filling; a cleared (DBNull) item leaves the
                        // row as it is.
                        if (!(row["VatTuHangHoa1ID"] is Guid))
                            break;

                        // Applies when the document type has NhoGiaMuaBanNhapXuat set and
                        // CheckNeedInfoForNhoGia returns false. The row is stored in
                        // _RowNeedDelete and a Down keystroke is sent to the focused control. The
                        // handler then returns before any price or discount is filled.
                        if (!CheckNeedInfoForNhoGia() &&
                            DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat)
                            {
                                FrmWarning.Show("Thông báo", "Cần nhập thông tin khách hàng trước khi nhập hàng để có thể lưu được nhớ giá");
                                _RowNeedDelete = e.Row;
                                SendKeys.Send("{DOWN}");
                                return;
                            }

                        #region Xử lý gọn nhất có thể qua DB
                        DoiTuongNghiepVu dtnv = cmbDoiTuong.EditValue is Guid ? DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbDoiTuong.EditValue) : null;
                        // If no customer is selected, dtnv is null and the item is added
                        // without a credit check.
                        try
                        {
                            // The limit applies only when CongNoPhaiThuMax is positive, so a limit
                            // of 0 disables it. The current debt in txtCongNo plus this invoice's
                            // amount in txtSoTienNT must not exceed the limit. With a limit of
                            // 10,000,000, a debt of 8,000,000 and an invoice of 2,500,000, the
                            // total of 10,500,000 blocks the item. Errors in this check are
                            // swallowed, and the item then proceeds.
                            if (dtnv != null && 0 < dtnv.CongNoPhaiThuMax && dtnv.CongNoPhaiThuMax < (CommonLib.ConvertToDecimal(txtCongNo.EditValue) + CommonLib.ConvertToDecimal(txtSoTienNT.EditValue)))
                            {
                                FrmWarning.Show("Thông báo", string.Format("Công nợ phải thu của '{0}' tối đa là {1}. Hóa đơn này không thể tiếp tục nhập thêm hàng hóa nữa", dtnv.Ten, Convert.ToInt64(dtnv.CongNoPhaiThuMax)));
                                _RowNeedDelete = e.Row;
                                SendKeys.Send("{DOWN}");
                                return;
                            }
                        }
                        catch (Exception)
                        {
                        }
                        #endregion

                        #region Xử lý thông tin hàng hóa
                        #region Xử lý gọn nhất có thể
                        decimal chietKhauMuaKM = 0;
                        decimal chietKhauBanKM = 0;
                        // GetChietKhauBan fills both values through ref. chietKhauBanKM becomes
                        // the fallback Value8 whenever no promotion discount is found, and
                        // chietKhauMuaKM is written to Value6 only under customer-based wholesale
                        // pricing.
                        VatTuHangHoa vthh = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
                        GetChietKhauBan(vthh, ref chietKhauMuaKM, ref chietKhauBanKM);
                        #endregion
                        // A row without a quantity starts at 1. A row that already has one gets
                        // its cost recalculated instead. Value12 then takes the item's GiaBia as
                        // the list price.
                        if (!(row["Value1"] is decimal))
                            row["Value1"] = 1;
                        else
                            TinhGiaVonLaiTungDong(row); //Tính giá vốn lại cho thay đổi số lượng
                        row["Value12"] = vthh.GiaBia;

                        #region Xử lý gọn nhất có thể
                        #region Khuyen mai khach hang theo thoi gian
                        // A promotion is looked up only when there is an active program and the
                        // selected customer is registered in it through DanhMucDoiTuongKhuyenMai;
                        // without both, Value8 falls back to chietKhauBanKM.
                        DoiTuongKhuyenMai khuyenMai = null;
                        if (_ActiveChuongTrinhKhuyenMai != null && (cmbDoiTuong.EditValue is Guid))
                            khuyenMai = DanhMucDoiTuongKhuyenMai.Instance.GetByIDs(_ActiveChuongTrinhKhuyenMai.ID, (Guid)cmbDoiTuong.EditValue);
                        #endregion
                        if (khuyenMai != null)
                        {
                            // With KieuKhuyenMai 0, the discount comes from the
                            // ChiTietKhuyenMaiTheoThoiGian entry keyed by program and item.
                            // ChuongTrinhKhuyenMaiID is written only when that entry exists.
                            if (_ActiveChuongTrinhKhuyenMai != null && _ActiveChuongTrinhKhuyenMai.KieuKhuyenMai == 0)
                            {
                                ChiTietKhuyenMaiTheoThoiGian chiTietK = DanhMucChiTietKhuyenMaiTheoThoiGian.Instance.GetByKey(_ActiveChuongTrinhKhuyenMai.ID, vthh.ID);
                                if (chiTietK != null)
                                {
                                    row["Value8"] = chiTietK.ChietKhauKhuyenMai;
                                    row["ChuongTrinhKhuyenMaiID"] = _ActiveChuongTrinhKhuyenMai.ID;
                                }
                                else
                                    row["Value8"] = chietKhauBanKM;
                            }
                            else if (_ActiveChuongTrinhKhuyenMai != null && _ActiveChuongTrinhKhuyenMai.KieuKhuyenMai == 1)
                            {
                                if (cmbDoiTuong.EditValue is Guid)
                                {
                                    // chietKhau starts at -1 as a not-found marker, because a
                                    // matched tier may carry a discount of 0, and that still
                                    // counts as a match in the test below.
                                    decimal chietKhau = -1;
                                    decimal tongTienTichLuy = 0;
                                    // With KieuKhuyenMai 1, the tier is chosen from the customer's
                                    // accumulated spending between NgayBatDauTinhTongTien and
                                    // NgayKetThucTinhTongTien. With tiers from 0 to 1,000,000 and
                                    // from 1,000,000 to 5,000,000, a total of 1,200,000 selects
                                    // the second tier's ChietKhauKhuyenMai.
                                    tongTienTichLuy = DanhMucChiTietKhuyenMaiTheoTongTienTichLuy.Instance.CalculateTongTienTichLuyTheoKhachHang(
                                        _ChungTu.DoiTuongNghiepVu1ID,
                                        _ActiveChuongTrinhKhuyenMai.NgayBatDauTinhTongTien,
                                        _ActiveChuongTrinhKhuyenMai.NgayKetThucTinhTongTien);

                                    foreach (ChiTietKhuyenMaiTheoTongTienTichLuy ctkmttttl
                                        in DanhMucChiTietKhuyenMaiTheoTongTienTichLuy.Filter(
                                        string.Format("ChuongTrinhKhuyenMaiID = '{0}'", _ActiveChuongTrinhKhuyenMai.ID)))
                                    {
                                        // Tiers are half-open, from TongTienTu inclusive to
                                        // TongTienDen exclusive, and the first match wins. If no
                                        // tier matches, chietKhau stays below 0, so the default
                                        // discount is used and no program ID is written.
                                        if (ctkmttttl.TongTienTu <= tongTienTichLuy &&
                                            tongTienTichLuy < ctkmttttl.TongTienDen)
                                        {
                                            if (ctkmttttl != null) chietKhau = ctkmttttl.ChietKhauKhuyenMai;
                                            break;
                                        }
                                    }

                                    if (chietKhau >= 0)
                                    {
                                        row["Value8"] = chietKhau;
                                        row["ChuongTrinhKhuyenMaiID"] = _ActiveChuongTrinhKhuyenMai.ID;
                                    }
                                    else
                                        row["Value8"] = chietKhauBanKM;
                                }


                            }
                            else
                            {
                                row["Value8"] = chietKhauBanKM;
                            }
                        }
                        else row["Value8"] = chietKhauBanKM;
                        // Under any other pricing setting, Value6 is not touched here and keeps
                        // whatever the row already held.
                        if (Config.CachTinhGiaMuaBanBuon == CachTinhGiaMuaBanBuon.GiaTheoKhachHang)
                            row["Value6"] = chietKhauMuaKM;
                        #endregion
                        #endregion
                        break; //Chốt lại 17/2/2015 trường hợp xài ô giá bia
                    // A quantity change recalculates cost first. Each line total whose unit column
                    // is filled is then refreshed as quantity times that unit: Value13 from
                    // Value12, Value3 from Value2, Value5 from Value4 and Value7 from Value6. A
                    // unit column still DBNull leaves its total untouched.
                    case "Value1":
                        TinhGiaVonLaiTungDong(row); //Tính giá vốn lại cho thay đổi số lượng
                        if (row["Value1"] is decimal)
                        {
                            if (row["Value12"] is decimal)
                                row["Value13"] = (decimal)row["Value1"] * (decimal)row["Value12"];/*Thanh tiền giá bìa*/
                            if (row["Value2"] is decimal)
                                row["Value3"] = (decimal)row["Value1"] * (decimal)row["Value2"];
                            if (row["Value4"] is decimal)
                                row["Value5"] = (decimal)row["Value1"] * (decimal)row["Value4"];
                            if (row["Value6"] is decimal)
                                row["Value7"] = (decimal)row["Value1"] * (decimal)row["Value6"];
                        }
                        break;
                    case "Value2":
                        // Keeps Value3 equal to Value1 × Value2 and writes it only when it
                        // differs, so the Value3 case does not keep feeding back into this one.
                        if (e.Row["Value1"] is decimal && e.Row["Value2"] is decimal)
                            if (!(e.Row["Value3"] is decimal) || ((decimal)e.Row["Value3"] != ((decimal)e.Row["Value1"] * (decimal)e.Row["Value2"])))
                                e.Row["Value3"] = (decimal)e.Row["Value1"] * (decimal)e.Row["Value2"];
                        break;
                    case "Value3":
                        // The reverse of the Value2 case derives the unit value from the total:
                        // Value3 of 300 over a Value1 of 3 gives a Value2 of 100. A quantity that
                        // is not positive skips the division.
                        if (e.Row["Value1"] is decimal && (decimal)e.Row["Value1"] > 0)
                            if (!(e.Row["Value2"] is decimal) || ((decimal)e.Row["Value2"] != ((decimal)e.Row["Value3"] / (decimal)e.Row["Value1"])))
                                e.Row["Value2"] = (decimal)e.Row["Value3"] / (decimal)e.Row["Value1"];

                        break;
                    case "Value4":
                        // When the tax-rate box is disabled, the tax-inclusive price is derived
                        // with tienThue, the item's import tax for the warehouse. Otherwise
                        // the selected rate is applied: 100,000 at a rate of 0.1 gives 110,000.
                        if (!cmbThueSuat.Enabled)
                        {
                            decimal tienThue = 0;
                            tienThue = VatTuHangHoa.CalculateThueNhapKhoByHangHoa((Guid)row["VatTuHangHoa1ID"], (Guid)cmbKho.EditValue);

                            if (!(row["Value6"] is decimal) || (decimal)row["Value6"] != (decimal)row["Value4"] * (1 + tienThue))
                                row["Value6"] = (decimal)row["Value4"] * (1 + tienThue);
                        }
                        else
                        {
                            // With the rate box enabled but empty or Guid.Empty, Value6 is left as
                            // it is here.
                            if (cmbThueSuat.EditValue != null && (Guid)cmbThueSuat.EditValue != Guid.Empty)
                            {
                                Guid thueSuatID = (Guid)cmbThueSuat.EditValue;
                                if (!(row["Value6"] is decimal) || (decimal)row["Value6"] != (decimal)row["Value4"] * (1 + DanhMucThueSuat.Instance.GetByID(thueSuatID).MucThueSuat))
                                {
                                    row["Value6"] = (decimal)row["Value4"] * (1 + DanhMucThueSuat.Instance.GetByID(thueSuatID).MucThueSuat);
                                }
                            }
                        }

                        // Value5 is the line total at the pre-tax price.
                        if (row["Value1"] is decimal &&
                            row["Value4"] is decimal)
                        {
                            row["Value5"] = (decimal)row["Value1"] *
                                (decimal)row["Value4"];
                        }
                        break;
                    case "Value5":
                        // When the quantity is non-zero, Value4 is recomputed as Value5 divided by
                        // Value1, so 1,000 over a quantity of 4 gives 250. Value4 must already
                        // hold a decimal for this to run.
                        if (e.Row["Value1"] is decimal && e.Row["Value4"] is decimal)
                        {
                            decimal donViTinh = CommonLib.ConvertToDecimal(e.Row["Value1"]);
                            if (donViTinh != 0)
                                if ((decimal)e.Row["Value4"] != ((decimal)e.Row["Value5"] / (decimal)e.Row["Value1"]))
                                    e.Row["Value4"] = (decimal)e.Row["Value5"] / (decimal)e.Row["Value1"];
                        }
                        break;
                    case "Value6":
                        // The inverse of the Value4 case divides the tax-inclusive Value6 by one
                        // plus the rate, so 110,000 at a rate of 0.1 gives 100,000. When the rate
                        // box is enabled but has no rate, Value4 simply equals Value6.
                        if (!cmbThueSuat.Enabled)
                        {
                            decimal tienThue = 0;
                            tienThue = VatTuHangHoa.CalculateThueNhapKhoByHangHoa((Guid)row["VatTuHangHoa1ID"], (Guid)cmbKho.EditValue);

                            if (!(row["Value4"] is decimal) || (decimal)row["Value4"] != (decimal)row["Value6"] / (1 + tienThue))
                                row["Value4"] = (decimal)row["Value6"] / (1 + tienThue);
                        }
                        else
                        {
                            if (cmbThueSuat.EditValue != null && (Guid)cmbThueSuat.EditValue != Guid.Empty)
                            {

                                Guid thueSuatID = (Guid)cmbThueSuat.EditValue;
                                if (!(row["Value4"] is decimal) || (decimal)row["Value4"] != (decimal)row["Value6"] / (1 + DanhMucThueSuat.Instance.GetByID(thueSuatID).MucThueSuat))
                                {
                                    row["Value4"] = (decimal)row["Value6"] / (1 + DanhMucThueSuat.Instance.GetByID(thueSuatID).MucThueSuat);
                                }
                            }
                            else
                            {
                                row["Value4"] = (decimal)row["Value6"];
                            }
                        }
                        // Value7 is the line total at the tax-inclusive price.
                        if (row["Value1"] is decimal &&
                            row["Value6"] is decimal)
                        {
                            row["Value7"] = (decimal)row["Value1"] *
                                (decimal)row["Value6"];
                        }
                        #region Xử lý gọn nhất có thể: 9/9/2014
                        // Re-derives Value8 as the percentage by which Value6 lies below the list
                        // price Value12, so 85,000 against 100,000 gives 15. Both sides are
                        // rounded to 3 decimals before comparing. Tiny division remainders
                        // therefore do not rewrite Value8, which would run the Value8 case and
                        // recompute Value6 rounded to a whole number.
                        decimal chietKhauBan2 = CommonLib.ConvertToDecimal(row["Value8"]);
                        decimal toBeSetChietKhauBan2 = 100 - ((decimal)row["Value6"] * 100 / (decimal)row["Value12"]);
                        chietKhauBan2 = Math.Round(chietKhauBan2, 3);
                        toBeSetChietKhauBan2 = Math.Round(toBeSetChietKhauBan2, 3);
                        if (!(row["Value12"] is decimal) || !(row["Value6"] is decimal) || (chietKhauBan2 != toBeSetChietKhauBan2))
                        {
                            row["Value8"] = 100 - ((decimal)row["Value6"] * 100 / (decimal)row["Value12"]);
                        }
                        #endregion
                        break;
                    case "Value7":
                            // A change of the tax-inclusive line total refreshes the invoice
                            // totals through FillTongCong. When the document type has AutoSave
                            // set, the document is also saved.
                            FillTongCong();
                        if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).AutoSave)
                            this.SaveAutomatically();
                        break;
                    case "Value8":
                        #region Chiết khấu
                        // Value6 is set from the list price less the discount percentage, rounded
                        // to a whole number: a Value12 of 100,000 with a Value8 of 12.5 gives
                        // 87,500.
                        if (row["Value12"] != DBNull.Value && row["Value8"] != DBNull.Value || (decimal)row["Value6"] != (decimal)row["Value12"] * (100 - (decimal)row["Value8"]) / 100)
                        {
                            row["Value6"] = Math.Round((decimal)row["Value12"] * (100 - (decimal)row["Value8"]) / 100);
                        }
                        #endregion
                        break;
                    case "Value12":
                        #region Giá bìa
                        // A new list price recomputes Value6 from the current discount in the same
                        // way as the Value8 case. Value13 is then refreshed as quantity times list
                        // price when a quantity exists.
                        if (row["Value12"] != DBNull.Value && row["Value8"] != DBNull.Value)
                        {
                            row["Value6"] = Math.Round((decimal)row["Value12"] * (100 - (decimal)row["Value8"]) / 100);
                        }
                        #endregion

                        if (row["Value12"] != DBNull.Value && row["Value1"] != DBNull.Value)
                        {
                            e.Row["Value13"] = (decimal)e.Row["Value1"] * (decimal)e.Row["Value12"]; /*Thanh tiền giá bìa*/
                        }
                        break;
                }
                #endregion

            }
            catch (Exception)
            {
            }
        }

        private void TruSoLuongBangPhimTat()
        {
            // Looks the typed code up among items in use, then finds the first line of the first
            // dependent document that holds that item. The method returns after that line whether
            // or not it changed anything.
            VatTuHangHoa vthh = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
            if (vthh != null)
            {
                foreach (KhoanMucChungTu kmct in this._ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                {
                    if (kmct.VatTuHangHoa1ID == vthh.ID)
                    {
                        // A quantity of 1 or less is left alone, so this shortcut never takes a
                        // line below 1.
                        if (kmct.Value1 > 1)
                        {
                            kmct.Value1 -= 1;
                            // Marks the stock label to show the last change was a decrease. An
                            // existing SL+ marker is turned into SL-, and a label without any SL
                            // text gets an SL- prefix.
                            if (this.lblThongTinTonKho.Text.Contains("SL"))
                                lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL+", "SL-");
                            else
                            {
                                if (!(this.lblThongTinTonKho.Text.Contains("SL-")))
                                    lblThongTinTonKho.Text = string.Format("SL- | {0}", lblThongTinTonKho.Text);
                            }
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
                // Only the Enter key acts. A code found among items in use raises the quantity of
                // the first line already holding that item and marks the stock label with SL+. If
                // no line holds the item, a new line with quantity 1 is created instead.
                if (e.KeyChar == (char)Keys.Return)
                {
                    VatTuHangHoa vthh = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
                    if (vthh != null)
                    {
                        foreach (KhoanMucChungTu kmct in this._ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                        {
                            if (kmct.VatTuHangHoa1ID == vthh.ID)
                            {
                                kmct.Value1 += 1;
                                if (this.lblThongTinTonKho.Text.Contains("SL"))
                                    lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL-", "SL+");
                                else
                                {
                                    if (!(this.lblThongTinTonKho.Text.Contains("SL+")))
                                        lblThongTinTonKho.Text = string.Format("SL+ | {0}", lblThongTinTonKho.Text);
                                }
                                return;
                            }
                        }
                        // The new line is created through the first dependent document's list and
                        // added to _PhieuXuatKho.DanhSachKhoanMuc.
                        KhoanMucChungTu newkmct = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.CreateNew();
                        newkmct.VatTuHangHoa1ID = vthh.ID;
                        newkmct.Value1 = 1;
                        _PhieuXuatKho.DanhSachKhoanMuc.Add(newkmct);
                    }
                    else
                    {
                        // Codes not found among items in use are checked against the whole catalog
                        // by Ma. The message then tells the user whether the item exists but is
                        // marked unused, or is not in the catalog at all.
                        VatTuHangHoa vthhKhongSuDung = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", cmbMaHang.Text);
                        if (vthhKhongSuDung != null)
                        {
                            System.Windows.Forms.MessageBox.Show("Hàng này đã có trong danh mục nhưng ở trạng thái không dùng");
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("Mã hàng chưa có trong danh mục");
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
                // Nothing happens until a warehouse that exists in DanhMucKho is selected. The
                // numbers are then built from the warehouse code by
                // GenerateSoChungTuFromConfigInCauHinhKhac. For one store, matched by a substring
                // of its upper-cased name, both txtSoPhieu and txtSo are regenerated, using
                // prefixes without slashes and the argument 4. Every other store gets only
                // txtSoPhieu, with a slash-separated prefix and the argument 5.
                if (cmbKho.EditValue == null) return;
                Kho kho = DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);
                if (kho == null) return;
                Store store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);

                if (store.Ten.ToUpper().Contains("VALRAREL"))
                {
                    txtSoPhieu.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID, kho.Ma + "PX", 4, true);
                    txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanHang").ID, kho.Ma + "HĐB", 4, true);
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
        /// Fills each line's Value2 from TonKho.GetGiaVon for the selected warehouse, the document
        /// date and the line quantity, with progress shown while it runs. Two stores also set
        /// Value3 to quantity times cost, and one store may copy the cost into Value6. All other
        /// stores update only lines whose DataRow is not Unchanged, and one of them also derives
        /// Value4 from Value6 and the item's import tax.
        /// </summary>
        public void btnTinhGiaXuatKho_Click(object sender, EventArgs e)
        {
            FrmProgressBar.StartShowProgress();
            FrmProgressBar.Status = "Đang tính giá vốn hàng xuất kho";

            ThoiDiemKhoaSo thoiDiemKhoaSoGanNhat = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoGanNhat(dateNgay.DateTime);
            bool result = false;
            // The prompt is asked once before the loop, and the answer kept in result applies to
            // every line.
            if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("ZALTEBEX"))
            {
                if (MessageBox.Show("Bạn có muốn thay đổi giá thanh toán = giá vốn (dùng để xuất excel cho cửa hàng khác) không?", "Thông báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    result = true;
                else
                    result = false;

            }

            try
            {
                int i = 0;
                foreach (KhoanMucChungTu kmct in _PhieuXuatKho.DanhSachKhoanMuc)
                {
                    if (DanhMucStore.CheckStoreName("NORVONIX") || DanhMucStore.CheckStoreName("TALLATO"))
                    {
                        kmct.Value2 = TonKho.GetGiaVon(kmct.VatTuHangHoa1ID, (Guid)cmbKho.EditValue, dateNgay.DateTime, kmct.Value1);
                        kmct.Value3 = kmct.Value1 * kmct.Value2;
                    }
                    else if (DanhMucStore.CheckStoreName("ZALTEBEX"))
                    {
                        kmct.Value2 = TonKho.GetGiaVon(kmct.VatTuHangHoa1ID, (Guid)cmbKho.EditValue, dateNgay.DateTime, kmct.Value1);
                        if (result) kmct.Value6 = kmct.Value2;
                    }
                    else if (kmct.DataRow.RowState != DataRowState.Unchanged)
                    {
                        kmct.Value2 = TonKho.GetGiaVon(kmct.VatTuHangHoa1ID, (Guid)cmbKho.EditValue, dateNgay.DateTime, kmct.Value1);
                        //Trường hợp xử lý riêng của VELRIDEX
                        if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("VELRIDEX"))
                        {
                            decimal thueNhapKho = 0;
                            thueNhapKho = VatTuHangHoa.CalculateThueNhapKhoByHangHoa(kmct.VatTuHangHoa1ID, (Guid)cmbKho.EditValue);
                            kmct.Value4 = kmct.Value6 / (1 + thueNhapKho);
                        }
                    }
                    i++;
                    // The status shows lines done against the total count of
                    // _PhieuXuatKho.DanhSachKhoanMuc.
                    FrmProgressBar.Status = string.Format("Đã tính giá vốn {0}/{1} hàng", i, _PhieuXuatKho.DanhSachKhoanMuc.Count);
                }

                //Gán tổng số tiền ở màn hình nhập chi tiết cho tổng giá vốn
                if (_GridDataSouce.Rows.Count > 0)
                {
                    // Sums Value3 over the grid's data source, skipping nulls, and only when that
                    // table has rows. For stores whose branch does not set Value3, the sum uses
                    // whatever Value3 already holds.
                    decimal tongGiaVon = CommonLib.ConvertToDecimal(_GridDataSouce.Compute("SUM(Value3)", "Value3 IS NOT NULL"));
                    txtSoTienNTPhieu.EditValue = tongGiaVon;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // Closing the progress display in finally ends it even when a line fails. An
                // exception stops the loop at that line, leaving the earlier lines updated.
                FrmProgressBar.FinishShowProgress();
            }
        }



        /// <summary>
        /// Builds an empty table with the columns Mã, Số lượng, Giá bán and an integer Chiết khấu,
        /// plus Ghi chú for one store; no rows are added. A SqlException is rethrown wrapped in
        /// CustomException. A CustomException passes through as it is, and any other exception is
        /// replaced by a new Exception carrying its message.
        /// </summary>
        private DataTable PreparingTable()
        {
            DataTable dt = new DataTable();
            try
            {
                dt.Columns.Add("Mã", typeof(string));
                dt.Columns.Add("Số lượng", typeof(decimal));
                dt.Columns.Add("Giá bán", typeof(decimal));
                dt.Columns.Add("Chiết khấu", typeof(int));
                if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                    dt.Columns.Add("Ghi chú", typeof(string));
            }
            catch (System.Data.SqlClient.SqlException sqlException)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlException));
            }
            catch (Exception exception)
            {
                if (exception is CustomException) throw exception;
                else throw new Exception(exception.Message);
            }
            return dt;
        }
    }
}
