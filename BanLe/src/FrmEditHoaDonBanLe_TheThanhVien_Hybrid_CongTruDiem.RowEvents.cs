/*
 * Handles cell edits in a retail invoice grid that uses member cards. When a line's item changes,
 * it checks stock in the chosen warehouse and fills in the list price, sale price and discount
 * from the active promotion, the customer's VIP discount or the item's own retail discount. When a
 * quantity, cost, price, discount or amount changes, it recomputes the related columns. Each write
 * to a row cell raises the ColumnChanged handler again for that column, so one edit cascades
 * through several cases, and the compare-before-write guards stop values that already agree from
 * being rewritten. The class fields _DetectedHangTonAm, _AllowShowMessageXuatHangAm and _AllowSave
 * carry stock-check results between calls. Smaller handlers work out change due, renumber the
 * invoice when the warehouse changes, move focus on Enter and take one off a line's quantity.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Vouchers;
using Lists;
using GeneralLibs;
using CustomControls;
using KhuyenMai;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_TheThanhVien_Hybrid_CongTruDiem : BasicForms.FrmBase
    {
        #region "Event procedures"

        /// <summary>
        /// Chooses the case by the column's Caption, not its ColumnName. Any exception that reaches
        /// the outer catch is shown and logged, and the remaining steps of that case are skipped,
        /// including steps further along a cascade that is already running.
        /// </summary>
        void DataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            try
            {
                DataRow row = e.Row;
                // Stock of the item being sold; the item case and the Value1 case each fill it
                // independently.
                Lists.TonKho tonHangDangBan;//Tồn của hàng đang bán
                switch (e.Column.Caption)
                {
                    case "VatTuHangHoa1ID"://Hàng hóa
                        // Runs only when the item cell holds a Guid, so clearing the item leaves
                        // the line's prices untouched.
                        if (row != null && row["VatTuHangHoa1ID"] is Guid)
                        {
                            try
                            {
                                // Without a warehouse, the row is remembered in
                                // _DetectedHangTonAm, the cursor is moved down and the handler
                                // returns before any price is filled; errors in this check are
                                // swallowed.
                                if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
                                {
                                    BasicForms.FrmWarning.Show("Thông báo", "Chưa chọn kho.");
                                    _DetectedHangTonAm = row;
                                    SendKeys.Send("{DOWN}");
                                    return;
                                }
                            }
                            catch (Exception)
                            {
                            }

                            try
                            {
                                // The check applies only when the configuration forbids issuing
                                // more than is in stock. Stock is truncated to int before the
                                // test, so 0.5 units counts as none; if the lookup throws or
                                // leaves tonHangDangBan null, the empty catch lets the line
                                // continue as if stock were enough.
                                if (GeneralLibs.Config.DuocPhepXuatHangAm == GeneralLibs.DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                                {
                                    Lists.TonKho tonToanBo = null;
                                    tonHangDangBan = null;
                                    TinhToanTon((Guid)cmbKho.EditValue, (Guid)row["VatTuHangHoa1ID"], ref tonHangDangBan, ref tonToanBo);
                                    if (!((int)tonHangDangBan.SoLuong > 0))
                                    {
                                        // Clearing this flag makes the next Value1 check skip its
                                        // own shortage message once, because this message has
                                        // already been shown; the Value1 case then sets the flag
                                        // back to true.
                                        _AllowShowMessageXuatHangAm = false;
                                        MessageBox.Show(string.Format("Không đủ hàng {0} để xuất", Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten));
                                        _DetectedHangTonAm = row;
                                        SendKeys.Send("{DOWN}");
                                        return;
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }

                            Lists.VatTuHangHoa hang = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
                            // A new line gets quantity 1, and that write re-enters the Value1
                            // case, which checks stock and recomputes cost and amounts. An
                            // existing quantity only has its cost recomputed.
                            if (!(row["Value1"] is decimal))
                                row["Value1"] = 1;
                            else
                                TinhGiaVonLaiTungDong(row);
                            // Starting the sale price at the list price re-enters the Value6 case,
                            // which derives the pre-tax price, may derive the discount, and fills
                            // the line amount.
                            row["Value6"] = hang.GiaBia;

                            Lists.DoiTuongNghiepVu khachHang = null;
                            if (cmbDoiTuong.EditValue is Guid && (Guid)cmbDoiTuong.EditValue != Guid.Empty)
                            {
                                khachHang = Lists.DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbDoiTuong.EditValue);
                            }

                            KhuyenMai.DoiTuongKhuyenMai doiTuongKhuyenMai = null;
                            // A promotion-customer link is looked up only when a programme is
                            // active and the customer box holds a Guid; without that link the line
                            // always gets the item's retail discount.
                            if (_ActiveChuongTrinhKhuyenMai != null && cmbDoiTuong.EditValue is Guid)
                                doiTuongKhuyenMai = KhuyenMai.DanhMucDoiTuongKhuyenMai.Instance.GetByIDs(_ActiveChuongTrinhKhuyenMai.ID, (Guid)cmbDoiTuong.EditValue);

                            // With a link, the discount source depends on KieuKhuyenMai: 0 uses
                            // the programme's per-item entry, 2 uses its per-item-group entry, and
                            // 1 uses spend tiers. Other values fall back to the customer's
                            // positive VIP discount, and then to the item discount. Whenever a
                            // programme entry supplies the discount, its ID is stamped on the
                            // line.
                            if (doiTuongKhuyenMai != null)
                            {
                                if (_ActiveChuongTrinhKhuyenMai != null && _ActiveChuongTrinhKhuyenMai.KieuKhuyenMai == 0)
                                {
                                    KhuyenMai.ChiTietKhuyenMaiTheoThoiGian chiTietTheoThoiGian = KhuyenMai.DanhMucChiTietKhuyenMaiTheoThoiGian.Instance.GetByKey(_ActiveChuongTrinhKhuyenMai.ID, hang.ID);
                                    if (chiTietTheoThoiGian != null)
                                    {
                                        row["Value8"] = chiTietTheoThoiGian.ChietKhauKhuyenMai;
                                        row["ChuongTrinhKhuyenMaiID"] = _ActiveChuongTrinhKhuyenMai.ID;
                                    }
                                    else
                                        row["Value8"] = hang.ChietKhauBanLe;
                                }
                                else if (_ActiveChuongTrinhKhuyenMai != null && _ActiveChuongTrinhKhuyenMai.KieuKhuyenMai == 2)
                                {
                                    KhuyenMai.ChiTietKhuyenMaiTheoThoiGianNhomHang chiTietTheoNhomHang = KhuyenMai.DanhMucChiTietKhuyenMaiTheoThoiGianNhomHang.Instance.GetByKey(_ActiveChuongTrinhKhuyenMai.ID, hang.NhomVatTuHangHoa.ID);
                                    if (chiTietTheoNhomHang != null)
                                    {
                                        row["Value8"] = chiTietTheoNhomHang.ChietKhauKhuyenMai;
                                        row["ChuongTrinhKhuyenMaiID"] = _ActiveChuongTrinhKhuyenMai.ID;
                                    }
                                    else
                                        row["Value8"] = hang.ChietKhauBanLe;
                                }
                                else if (_ActiveChuongTrinhKhuyenMai != null && _ActiveChuongTrinhKhuyenMai.KieuKhuyenMai == 1)
                                {
                                    if (cmbDoiTuong.EditValue is Guid)
                                    {
                                        if (doiTuongKhuyenMai != null)
                                        {
                                            decimal chietKhau = 0;
                                            decimal tongTienTichLuy = 0;
                                            // Sums the customer's spending over the programme's
                                            // counting window. It then takes the first tier whose
                                            // range holds the total, where the lower bound counts
                                            // and the upper bound does not. For example, with
                                            // tiers 0–1,000,000 at 5 and 1,000,000–5,000,000 at
                                            // 10, a total of exactly 1,000,000 gets 10. If no tier
                                            // matches, the discount stays 0 and the programme ID
                                            // is still stamped, because 0 passes the >= 0 test.
                                            tongTienTichLuy = KhuyenMai.DanhMucChiTietKhuyenMaiTheoTongTienTichLuy.Instance.CalculateTongTienTichLuyTheoKhachHang((Guid)cmbDoiTuong.EditValue, _ActiveChuongTrinhKhuyenMai.NgayBatDauTinhTongTien, _ActiveChuongTrinhKhuyenMai.NgayKetThucTinhTongTien);
                                            foreach (KhuyenMai.ChiTietKhuyenMaiTheoTongTienTichLuy chiTietTichLuy in KhuyenMai.DanhMucChiTietKhuyenMaiTheoTongTienTichLuy.Filter(string.Format("ChuongTrinhKhuyenMaiID = '{0}'", _ActiveChuongTrinhKhuyenMai.ID)))
                                            {
                                                if (chiTietTichLuy.TongTienTu <= tongTienTichLuy && tongTienTichLuy < chiTietTichLuy.TongTienDen)
                                                {
                                                    if (chiTietTichLuy != null)
                                                        chietKhau = chiTietTichLuy.ChietKhauKhuyenMai;
                                                    break;
                                                }
                                            }
                                            if (chietKhau >= 0)
                                            {
                                                row["Value8"] = chietKhau;
                                                row["ChuongTrinhKhuyenMaiID"] = _ActiveChuongTrinhKhuyenMai.ID;
                                            }
                                            else
                                                row["Value8"] = (decimal)0;
                                        }
                                        else
                                            row["Value8"] = (decimal)0;
                                    }
                                }
                                else if (khachHang != null && khachHang.ChietKhauTheVIP > 0)
                                {
                                    row["Value8"] = khachHang.ChietKhauTheVIP;
                                }
                                else
                                {
                                    row["Value8"] = hang.ChietKhauBanLe;
                                }
                            }
                            else
                            {
                                row["Value8"] = hang.ChietKhauBanLe;
                            }
                            // The list price is written last so that the Value12 case applies the
                            // chosen discount to it, rounding to 2 decimals, and sets the list
                            // amount. On a fresh row the earlier Value8 write found no list price
                            // and changed nothing.
                            row["Value12"] = hang.GiaBia;
                        }
                        break;

                    // A cleared quantity is ignored. Stock is measured up to one second before the
                    // invoice's date and time, from the latest closing point onward.
                    case "Value1":
                        if (!(row["Value1"] is decimal))
                        {
                            break;
                        }
                        tonHangDangBan = Lists.TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(this.dateNgay.DateTime.AddSeconds(-1), (Guid)cmbKho.EditValue, (Guid)row["VatTuHangHoa1ID"]);
                        // On a shortage, saving is blocked and the quantity is put back to Value13
                        // / Value12, the quantity last accepted. For example, with a list price of
                        // 20,000 and a list amount of 60,000, typing 5 when 4 are in stock resets
                        // the quantity to 3, and that write runs this check again. If the typed
                        // quantity already equals that ratio, the cell is cleared.
                        if (tonHangDangBan.SoLuong < (decimal)row["Value1"] && GeneralLibs.Config.DuocPhepXuatHangAm == GeneralLibs.DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                        {
                            if (_AllowShowMessageXuatHangAm)
                            {
                                MessageBox.Show(string.Format("Không đủ hàng {0} để xuất", Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten));
                            }
                            _AllowShowMessageXuatHangAm = true;
                            _AllowSave = false;
                            if (row["Value12"] is decimal && row["Value13"] is decimal && (decimal)row["Value1"] != (decimal)row["Value13"] / (decimal)row["Value12"])
                            {
                                row["Value1"] = (decimal)row["Value13"] / (decimal)row["Value12"];
                            }
                            else
                            {
                                row["Value1"] = DBNull.Value;
                            }
                        }
                        else
                        {
                            // An accepted quantity re-enables saving and refreshes the unit cost;
                            // that write cascades into the Value2 case for the total cost. The
                            // three amount columns are then multiplied out from the new quantity.
                            _AllowSave = true;
                            TinhGiaVonLaiTungDong(row);
                            if (row["Value4"] is decimal)
                                row["Value5"] = (decimal)row["Value1"] * (decimal)row["Value4"];
                            if (row["Value6"] is decimal)
                                row["Value7"] = (decimal)row["Value1"] * (decimal)row["Value6"];
                            if (row["Value12"] is decimal)
                                row["Value13"] = (decimal)row["Value1"] * (decimal)row["Value12"];
                        }
                        break;

                    // A unit cost change sets the total cost to quantity × unit cost, but only for
                    // a positive cost. The equality test lets a re-entry from the Value3 case stop
                    // without writing.
                    case "Value2":
                        if (row["Value1"] is decimal && (decimal)row["Value2"] > 0)
                        {
                            if (!(row["Value3"] is decimal) || (decimal)row["Value3"] != (decimal)row["Value1"] * (decimal)row["Value2"])
                            {
                                row["Value3"] = (decimal)row["Value1"] * (decimal)row["Value2"];
                            }
                        }
                        break;

                    // The inverse of the Value2 case: unit cost = total cost / quantity. It
                    // divides only when the quantity is positive, so a zero quantity never
                    // divides.
                    case "Value3":
                        if (row["Value1"] is decimal && (decimal)row["Value1"] > 0)
                        {
                            if (!(row["Value2"] is decimal) || (decimal)row["Value2"] != (decimal)row["Value3"] / (decimal)row["Value1"])
                            {
                                row["Value2"] = (decimal)row["Value3"] / (decimal)row["Value1"];
                            }
                        }
                        break;

                    // Gross price = pre-tax price × (1 + rate), so the rate is a fraction; for
                    // example, 100,000 at 0.1 gives 110,000. With the tax box disabled, the rate
                    // is the item's import tax for this warehouse, but a tax must still be
                    // selected. With the box enabled, the selected tax's MucThueSuat is used.
                    case "Value4":
                        if (!cmbThueSuat.Enabled)
                        {
                            decimal tsthue = 0; // thuế nhập 
                            tsthue = Lists.VatTuHangHoa.CalculateThueNhapKhoByHangHoa((Guid)row["VatTuHangHoa1ID"], (Guid)cmbKho.EditValue);
                            if ((Guid)cmbThueSuat.EditValue != Guid.Empty)
                            {
                                if (!(row["Value6"] is decimal) || (decimal)row["Value6"] != (decimal)row["Value4"] * (1 + tsthue))
                                {
                                    row["Value6"] = (decimal)row["Value4"] * (1 + tsthue);
                                }
                            }
                        }
                        else
                        {
                            if ((Guid)cmbThueSuat.EditValue != Guid.Empty)
                            {
                                Guid thueSuatId = (Guid)cmbThueSuat.EditValue;
                                // The equality test uses the same Value4 × (1 + rate) as the write,
                                // so the write runs only when the value differs.
                                if (!(row["Value6"] is decimal) || (decimal)row["Value6"] != (decimal)row["Value4"] * (1 + Lists.DanhMucThueSuat.Instance.GetByID(thueSuatId).MucThueSuat))
                                {
                                    row["Value6"] = (decimal)row["Value4"] * (1 + Lists.DanhMucThueSuat.Instance.GetByID(thueSuatId).MucThueSuat);
                                }
                            }
                        }
                        // The pre-tax amount is refreshed after any pre-tax price change, even
                        // when the gross price is left as it was.
                        if (row["Value1"] is decimal && row["Value4"] is decimal)
                        {
                            row["Value5"] = (decimal)row["Value1"] * (decimal)row["Value4"];
                        }
                        break;

                    // The pre-tax price is worked back from the gross price; for example, 110,000
                    // / 1.1 gives 100,000. With the tax box enabled and no tax selected, the
                    // pre-tax price equals the gross price.
                    case "Value6":
                        if (!cmbThueSuat.Enabled)
                        {
                            decimal tsthue = 0; // thuế nhập 
                            tsthue = Lists.VatTuHangHoa.CalculateThueNhapKhoByHangHoa((Guid)row["VatTuHangHoa1ID"], (Guid)cmbKho.EditValue);
                            if (!(row["Value4"] is decimal) || (decimal)row["Value4"] != (decimal)row["Value6"] / (1 + tsthue))
                            {
                                row["Value4"] = (decimal)row["Value6"] / (1 + tsthue);
                            }
                        }
                        else
                        {
                            if ((Guid)cmbThueSuat.EditValue != Guid.Empty)
                            {
                                Guid thueSuatId = (Guid)cmbThueSuat.EditValue;
                                Lists.ThueSuat thueSuat = Lists.DanhMucThueSuat.Instance.GetByID(thueSuatId);
                                if (thueSuat != null)
                                {
                                    if (!(row["Value4"] is decimal) || (decimal)row["Value4"] != (decimal)row["Value6"] / (1 + Lists.DanhMucThueSuat.Instance.GetByID(thueSuatId).MucThueSuat))
                                    {
                                        row["Value4"] = (decimal)row["Value6"] / (1 + Lists.DanhMucThueSuat.Instance.GetByID(thueSuatId).MucThueSuat);
                                    }
                                }
                            }
                            else
                            {
                                row["Value4"] = (decimal)row["Value6"];
                            }
                        }

                        try
                        {
                            // For stores whose name does not contain NINHBINH, the discount is
                            // derived from the gap between sale and list price: list 50,000 and
                            // sale 45,000 give 100 − 90 = 10. Any failure, such as an empty or
                            // zero list price, is swallowed and the discount is kept.
                            if (!Lists.DanhMucStore.CurrentStoreNameUpper().Contains("NINHBINH"))
                            {
                                if (!(row["Value12"] is decimal) || !(row["Value6"] is decimal) || !(row["Value8"] is decimal) || (decimal)row["Value8"] != 100 - (decimal)row["Value6"] * 100 / (decimal)row["Value12"])
                                {
                                    row["Value8"] = 100 - (decimal)row["Value6"] * 100 / (decimal)row["Value12"];
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }

                        // Within this handler, only this step calls FillTongCong, so edits to
                        // other columns reach the form totals only when they cascade into a
                        // sale-price change.
                        if (row["Value1"] is decimal && row["Value6"] is decimal)
                        {
                            row["Value7"] = (decimal)row["Value1"] * (decimal)row["Value6"];
                            FillTongCong();
                        }
                        break;

                    // An edited line amount flows back into the sale price, whose case then
                    // cascades to the pre-tax price, the discount and the line amount.
                    case "Value7":
                        if (row["Value7"] != DBNull.Value && row["Value1"] != DBNull.Value && (decimal)row["Value1"] != 0)
                        {
                            if (row["Value6"] != DBNull.Value)
                            {
                                // Back-computes the sale price from the line amount, e.g. 90000 /
                                // 3 = 30000; a zero quantity leaves the sale price as it is.
                                if ((decimal)e.Row["Value6"] != (decimal)e.Row["Value7"] / (decimal)e.Row["Value1"])
                                {
                                    e.Row["Value6"] = (decimal)e.Row["Value7"] / (decimal)e.Row["Value1"];
                                }
                            }
                            else
                            {
                                e.Row["Value6"] = (decimal)e.Row["Value7"] / (decimal)e.Row["Value1"];
                            }
                        }
                        break;

                    // Sale price = list price × (100 − discount) / 100, rounded to 2 decimals; for
                    // example, 50,000 at 10 gives 45,000.00. The write re-enters the Value6 case.
                    case "Value8":
                        if (row["Value12"] != DBNull.Value && row["Value8"] != DBNull.Value)
                        {
                            row["Value6"] = Math.Round(((decimal)row["Value12"] * ((decimal)100 - (decimal)row["Value8"])) / (decimal)100, 2);
                        }
                        break;

                    // A new list price reapplies the current discount to the sale price and, when
                    // a quantity exists, refreshes the list amount as quantity × list price.
                    case "Value12":
                        if (row["Value12"] != DBNull.Value && row["Value8"] != DBNull.Value)
                        {
                            row["Value6"] = Math.Round(((decimal)row["Value12"] * ((decimal)100 - (decimal)row["Value8"])) / (decimal)100, 2);
                        }
                        if (row["Value12"] != DBNull.Value && row["Value1"] != DBNull.Value)
                        {
                            e.Row["Value13"] = (decimal)e.Row["Value1"] * (decimal)e.Row["Value12"];
                        }
                        break;

                    default:
                        break;
                }
            }
            catch (Exception ex1)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex1);
            }
        }

        /// <summary>
        /// Writes the unit cost (Value2) from TonKho.GetGiaVon for the item, warehouse, invoice
        /// date and quantity, which re-enters the Value2 case. If the item, quantity or warehouse
        /// is missing, the row is left unchanged.
        /// </summary>
        private void TinhGiaVonLaiTungDong(DataRow row)
        {
            Lists.ThoiDiemKhoaSo m_ThoiDiemKhoaSoApDung = Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(this.dateNgay.DateTime);
            List<decimal> lstCLKG = new List<decimal>();
            if (row["VatTuHangHoa1ID"] is Guid && row["Value1"] is decimal && cmbKho.EditValue is Guid)
            {
                Guid Hang = (Guid)row["VatTuHangHoa1ID"];
                row["Value2"] = Lists.TonKho.GetGiaVon((Guid)row["VatTuHangHoa1ID"], (Guid)cmbKho.EditValue, this.dateNgay.DateTime, (decimal)row["Value1"]);
            }
        }
        /// <summary>
        /// Opens its own connection and computes this warehouse's stock from the latest closing
        /// point up to the invoice date, using a command on that connection. Only tonTaiKhoNay is
        /// assigned; tonToanBo, and tonTaiKhoNay too when either ID is empty, keep the caller's
        /// values. SQL errors become CustomException with a formatted message, a CustomException is
        /// rethrown, and any other error is rewrapped keeping only its message. The connection is
        /// closed in every case.
        /// </summary>
        private void TinhToanTon(Guid khoID, Guid vatTuHangHoaID, ref TonKho tonTaiKhoNay, ref TonKho tonToanBo)
        {
            System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(LocalSettings.ConnectString);
            try
            {
                if (khoID != Guid.Empty && vatTuHangHoaID != Guid.Empty)
                {
                    conn.Open();
                    System.Data.SqlClient.SqlCommand cmd = conn.CreateCommand();

                    VatTuHangHoa item = Lists.DanhMucVatTuHangHoa.Instance.GetByID(vatTuHangHoaID);
                    tonTaiKhoNay = Lists.TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(cmd, this.dateNgay.DateTime, khoID, vatTuHangHoaID);
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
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
                conn.Close();
            }
        }
        /// <summary>
        /// A new total resets the cash tendered to 0. It then compares cash plus TienTruThuong with
        /// the total: any excess is shown as change on blue, and any shortfall on salmon. For
        /// example, a total of 250,000, cash of 200,000 and TienTruThuong of 30,000 show a
        /// shortfall of 20,000.
        /// </summary>
        private void txtTongSoTien_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (CommonLib.ConvertToDecimal(this.txtSoTienKhachDua.EditValue) != 0)
                {
                    this.txtSoTienKhachDua.EditValue = 0;
                }
                decimal dmTongSoTien = 0, dmSoTienKhachDua = 0, dmTienTruThuong = 0;
                dmTongSoTien = CommonLib.ConvertToDecimal(this.txtTongSoTien.EditValue);
                dmSoTienKhachDua = CommonLib.ConvertToDecimal(this.txtSoTienKhachDua.EditValue);
                dmTienTruThuong = CommonLib.ConvertToDecimal(this.txtTienTruThuong.EditValue);
                if (dmSoTienKhachDua + dmTienTruThuong >= dmTongSoTien)
                {
                    this.lblTienThua.Text = "Tiền thừa";
                    this.txtSoTienTraLai.EditValue = dmSoTienKhachDua + dmTienTruThuong - dmTongSoTien;
                    this.txtSoTienTraLai.BackColor = System.Drawing.Color.SkyBlue;
                }
                else
                {
                    this.lblTienThua.Text = "Tiền thiếu ";
                    this.txtSoTienTraLai.EditValue = dmTongSoTien - (dmSoTienKhachDua + dmTienTruThuong);
                    this.txtSoTienTraLai.BackColor = System.Drawing.Color.LightSalmon;
                }

            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Runs the same change-or-shortfall calculation as the total handler but keeps the cash
        /// entered, so the two handlers must be kept in step.
        /// </summary>
        private void txtSoTienKhachDua_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                decimal dmTongSoTien = 0, dmSoTienKhachDua = 0, dmTienTruThuong = 0;
                dmTongSoTien = CommonLib.ConvertToDecimal(this.txtTongSoTien.EditValue);
                dmSoTienKhachDua = CommonLib.ConvertToDecimal(this.txtSoTienKhachDua.EditValue);
                dmTienTruThuong = CommonLib.ConvertToDecimal(this.txtTienTruThuong.EditValue);
                if (dmSoTienKhachDua + dmTienTruThuong >= dmTongSoTien)
                {
                    this.lblTienThua.Text = "Tiền thừa";
                    this.txtSoTienTraLai.EditValue = dmSoTienKhachDua + dmTienTruThuong - dmTongSoTien;
                    this.txtSoTienTraLai.BackColor = System.Drawing.Color.SkyBlue;
                }
                else
                {
                    this.lblTienThua.Text = "Tiền thiếu ";
                    this.txtSoTienTraLai.EditValue = dmTongSoTien - (dmSoTienKhachDua + dmTienTruThuong);
                    this.txtSoTienTraLai.BackColor = System.Drawing.Color.LightSalmon;
                }
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Opens the statistics form without making it modal; each click creates a new instance.
        /// </summary>
        private void btnThongKe_Click(object sender, EventArgs e)
        {
            try
            {
                BanLe.ThongKeBanHangLe.FrmThongKeBanLeVB frm = new ThongKeBanHangLe.FrmThongKeBanLeVB();
                frm.Show();
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion
        /// <summary>
        /// The Enter key in the customer box is turned into Tab, so that Enter moves focus to the
        /// next control.
        /// </summary>
        private void cmbDoiTuong_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                SendKeys.Send("{TAB}");
            }
        }

        private void cmbKho_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // lưu Kho ID khi sửa Kho
                if (this.cmbKho.EditValue is Guid && (Guid)this.cmbKho.EditValue != Guid.Empty && (Guid)this.cmbKho.EditValue != LocalSettings.HeThong.KhoID)
                {
                    LocalSettings.HeThong.KhoID = (Guid)this.cmbKho.EditValue;
                    LocalSettings.HeThong.Save2File();
                }
                // An empty box is turned into Guid.Empty so the Guid cast below does not fail; the
                // lookup may then return null, which the VALRAREL branch handles with default
                // numbering.
                if (this.cmbKho.Text == "" && cmbKho.EditValue == null)
                    cmbKho.EditValue = Guid.Empty;
                Kho khoHienTai = Lists.DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);

                Lists.Store store = Lists.DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);
                string tienTo = CommonLib.TaoTienToSoPhieuTheoChuan("BL");
                // Stores whose name contains VALRAREL number invoices per warehouse with the
                // warehouse code plus "BL" as prefix and 7 digits; the others use the default
                // numbering.
                if (store.Ten.ToUpper().Contains("VALRAREL"))
                {
                    if (khoHienTai != null)
                        this.txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(Lists.DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, khoHienTai.Ma + "BL", 7, true);
                    else
                        this.txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
                }
                else
                    this.txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }

        }
        /// <summary>
        /// Takes one unit off the first line, in the first dependent voucher, whose item matches
        /// the typed code; a quantity of 1 is never lowered. Stores whose name contains THENAME or
        /// TTSHN read the code from txtMaHang instead of cmbMaHang. The stock label gets an "SL-"
        /// marker: "SL+" is replaced, and the marker is added at the front only when no "SL" text
        /// is present.
        /// </summary>
        private void TruSoLuongBangPhimTat()
        {
            VatTuHangHoa item = Lists.DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(this.cmbMaHang.Text);
            if (Lists.DanhMucStore.CurrentStore().Ten.ToUpper().Contains("THENAME") || Lists.DanhMucStore.CurrentStoreNameUpper().Contains("TTSHN"))
            {
                item = Lists.DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(this.txtMaHang.Text);
            }
            if (item != null)
            {
                // The loop stops at the first matching line even when its quantity is not lowered,
                // so a second line of the same item is never touched.
                foreach (Vouchers.KhoanMucChungTu kmct in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                {
                    if (kmct.VatTuHangHoa1ID == item.ID)
                    {
                        if (kmct.Value1 > 1)
                        {
                            kmct.Value1 -= 1;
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
    }
}
