/*
 * Handles cell and row events of the retail invoice grid's DataTable, plus a few header controls.
 * Editing one line starts a cascade. Choosing an item fills in the discount, list price and cost,
 * and each later cell edit recomputes the cells that depend on it. Those assignments raise
 * ColumnChanged again, so most writes are guarded by an inequality test that lets the chain stop.
 * When the column handler rejects a row, it stores that row in _DetectedHangTonAm, and RowChanged
 * later deletes it, refreshes the totals and pushes them to any open FrmEditHoaDonBanLe_ForShow.
 * The payment boxes compute the change or shortfall, and the warehouse combo saves the choice and
 * regenerates the voucher number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GeneralLibs;
using System.Data;
using System.Data.SqlClient;
using CustomControls;
using Vouchers;
using Lists;
using BasicForms;
using KhuyenMai;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe1366x768_WelleRen : FrmBase
    {
        /// <summary>
        /// Runs after a grid row is committed. It first disposes of any row the column handler
        /// flagged, then recomputes the invoice totals, then mirrors the totals and grid data to
        /// the secondary display form.
        /// </summary>
        private void DataTable_RowChanged(object sender, System.Data.DataRowChangeEventArgs e)
        {
            try
            {
                // If no warehouse is selected, the flagged row is deleted from the grid's table
                // and the flag is cleared, so the same row is not removed twice. An EditValue that
                // is not a Guid counts as no warehouse.
                if (!(cmbKho.EditValue is System.Guid) || (System.Guid)cmbKho.EditValue == System.Guid.Empty)
                {
                    if (_DetectedHangTonAm != null)
                    {
                        if (customGridKhoanMuc.DataSource is DataTable)
                            (customGridKhoanMuc.DataSource as DataTable).Rows.Remove(_DetectedHangTonAm);

                        _DetectedHangTonAm = null;
                    }
                }
                // Flagged rows are also removed when the configuration forbids issuing goods below
                // zero stock. This catches rows flagged by the stock check even when a warehouse
                // is selected.
                if (GeneralLibs.Config.DuocPhepXuatHangAm == GeneralLibs.DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                {
                    if (_DetectedHangTonAm != null)
                    {
                        if (customGridKhoanMuc.DataSource is DataTable)
                            (customGridKhoanMuc.DataSource as DataTable).Rows.Remove(_DetectedHangTonAm);

                        _DetectedHangTonAm = null;
                    }

                }
                // FillTongCong must run before the push below, because the pushed values are read
                // from the total text boxes it is expected to refresh.
                FillTongCong();

                // Failures while updating the display form are swallowed here, so they never reach
                // the outer catch or the exception notifier.
                try
                {
                    System.Windows.Forms.FormCollection fc = System.Windows.Forms.Application.OpenForms;
                    foreach (System.Windows.Forms.Form frm in fc)
                    {
                        if (frm is BanLe.FrmEditHoaDonBanLe_ForShow)
                        {
                            // TranferData is called on the type, once for each open instance
                            // found, with the item count, total, amount paid and change, followed
                            // by the grid's data source.
                            BanLe.FrmEditHoaDonBanLe_ForShow.TranferData(new System.Collections.Generic.List<object>() { txtTongDauHang.EditValue, txtTongSoTien.EditValue, txtSoTienKhachDua.EditValue, txtSoTienTraLai.EditValue }, _GridDataSouce);

                        }
                    }
                }
                catch (Exception ex) { }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Keeps the values of one grid line consistent with each other. Each assignment to another
        /// column raises this event again for that column. Because of this, the cases check whether
        /// the target already holds the computed value before writing it, so a chain such as Value2
        /// → Value3 → Value2 stops once both sides agree. Any exception is shown through
        /// FrmExceptionNotifier.
        /// </summary>
        private void DataTable_ColumnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
        {
            try
            {
                DataRow row = e.Row;
                // The switch uses the column Caption, which equals ColumnName unless a caption was
                // set on the column.
                switch (e.Column.Caption)
                {
                    case "VatTuHangHoa1ID":
                        {
                            if (row != null && row["VatTuHangHoa1ID"] is System.Guid)
                            {
                                try
                                {
                                    // With no warehouse chosen, the row is flagged and a DOWN key
                                    // is sent so the grid leaves the row. The RowChanged handler
                                    // then deletes the flagged row.
                                    if (!(cmbKho.EditValue is System.Guid) || (System.Guid)cmbKho.EditValue == System.Guid.Empty)
                                    {
                                        FrmWarning.Show("Thông báo", "Chưa chọn kho.");
                                        _DetectedHangTonAm = row;
                                        System.Windows.Forms.SendKeys.Send("{DOWN}");
                                        return;
                                    }
                                }
                                catch (System.Exception ex)
                                {
                                }

                                try
                                {
                                    // Store names matching the test on this line skip the stock
                                    // check entirely. Any exception thrown by the check is
                                    // swallowed, and processing continues with the item setup
                                    // below.
                                    if (Lists.DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
                                    {
                                    }
                                    else if (GeneralLibs.Config.DuocPhepXuatHangAm == GeneralLibs.DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                                    {
                                        Lists.TonKho tonTaiKhoNay = null;
                                        Lists.TonKho tonToanBo = null;
                                        TinhToanTon((System.Guid)cmbKho.EditValue, (System.Guid)row["VatTuHangHoa1ID"], ref tonTaiKhoNay, ref tonToanBo);
                                        // When the stock at this warehouse is zero or less, the
                                        // user is warned with the item name, and the row is
                                        // flagged and left the same way as in the no-warehouse
                                        // case.
                                        if (tonTaiKhoNay.SoLuong <= 0)
                                        {
                                            _AllowShowMessageXuatHangAm = false;
                                            System.Windows.Forms.MessageBox.Show(string.Format("Không đủ thuốc {0} để xuất", Lists.DanhMucVatTuHangHoa.Instance.GetByID((System.Guid)row["VatTuHangHoa1ID"]).Ten));
                                            _DetectedHangTonAm = row;
                                            System.Windows.Forms.SendKeys.Send("{DOWN}");
                                            return;
                                        }

                                    }
                                }
                                catch (System.Exception ex)
                                {
                                }

                                // A row without a decimal Value1 gets 1. That write fires the
                                // Value1 case, which itself calls TinhGiaVonLaiTungDong, so Value2
                                // gets recomputed on both paths.
                                if (!(row["Value1"] is decimal)) row["Value1"] = 1;
                                else TinhGiaVonLaiTungDong(row);

                                Lists.VatTuHangHoa vthh = Lists.DanhMucVatTuHangHoa.Instance.GetByID((System.Guid)row["VatTuHangHoa1ID"]);
                                Lists.DoiTuongNghiepVu dtnv = null;
                                // The customer record is looked up only when a non-empty customer
                                // Guid is selected. dtnv stays null otherwise and is then skipped
                                // by the VIP checks.
                                if (cmbDoiTuong.EditValue is System.Guid && (System.Guid)cmbDoiTuong.EditValue != System.Guid.Empty)
                                {
                                    dtnv = Lists.DanhMucDoiTuongNghiepVu.Instance.GetByID((System.Guid)cmbDoiTuong.EditValue);
                                }
                                DoiTuongKhuyenMai doituongkm = null;
                                // doituongkm is found only when a program is active and a customer
                                // is selected. It decides whether the program's rules are tried
                                // before the VIP and item discounts.
                                if (_ActiveChuongTrinhKhuyenMai != null && cmbDoiTuong.EditValue is System.Guid)
                                    doituongkm = KhuyenMai.DanhMucDoiTuongKhuyenMai.Instance.GetByIDs(_ActiveChuongTrinhKhuyenMai.ID, (System.Guid)cmbDoiTuong.EditValue);
                                // Value8 is chosen in this order: the active program's rule when
                                // the customer is enrolled, then the customer's ChietKhauTheVIP if
                                // above zero, then the item's ChietKhauBanLe. The program ID is
                                // written to ChuongTrinhKhuyenMaiID only when a program rule
                                // supplied the value.
                                if (doituongkm != null)
                                {
                                    if (_ActiveChuongTrinhKhuyenMai != null && _ActiveChuongTrinhKhuyenMai.KieuKhuyenMai == (int)GeneralLibs.KieuKhuyenMai.TheoThoiGian)
                                    {
                                        // For the TheoThoiGian program type, the discount comes
                                        // from the detail keyed by program ID and item ID. If the
                                        // item has no detail, Value8 is set to 0 and no program ID
                                        // is written.
                                        KhuyenMai.ChiTietKhuyenMaiTheoThoiGian ctkmtg = KhuyenMai.DanhMucChiTietKhuyenMaiTheoThoiGian.Instance.GetByKey(_ActiveChuongTrinhKhuyenMai.ID, vthh.ID);
                                        if (ctkmtg != null)
                                        {
                                            row["Value8"] = ctkmtg.ChietKhauKhuyenMai;
                                            row["ChuongTrinhKhuyenMaiID"] = _ActiveChuongTrinhKhuyenMai.ID;
                                        }
                                        else
                                            row["Value8"] = 0M;
                                    }
                                    else if (_ActiveChuongTrinhKhuyenMai != null && _ActiveChuongTrinhKhuyenMai.KieuKhuyenMai == (int)GeneralLibs.KieuKhuyenMai.TheoTongTienTichLuy)
                                    {
                                        if (cmbDoiTuong.EditValue is System.Guid)
                                        {
                                            if (doituongkm != null)
                                            {
                                                decimal chietkhau = 0;
                                                decimal tongTienTichLuy = 0;
                                                // For the cumulative type, the customer's cumulative
                                                // total is computed over the program's own start and
                                                // end dates. The tiers of this program are then
                                                // scanned for the first one that contains that
                                                // total.
                                                tongTienTichLuy = KhuyenMai.DanhMucChiTietKhuyenMaiTheoTongTienTichLuy.Instance.CalculateTongTienTichLuyTheoKhachHang((System.Guid)cmbDoiTuong.EditValue, _ActiveChuongTrinhKhuyenMai.NgayBatDauTinhTongTien, _ActiveChuongTrinhKhuyenMai.NgayKetThucTinhTongTien);
                                                foreach (KhuyenMai.ChiTietKhuyenMaiTheoTongTienTichLuy ctkm in KhuyenMai.DanhMucChiTietKhuyenMaiTheoTongTienTichLuy.Filter(string.Format("ChuongTrinhKhuyenMaiID = '{0}'", _ActiveChuongTrinhKhuyenMai.ID)))
                                                {
                                                    // The tier ranges include TongTienTu and exclude
                                                    // TongTienDen. For example, with tiers 0–1,000,000
                                                    // and 1,000,000–5,000,000, a total of exactly
                                                    // 1,000,000 falls into the second tier.
                                                    if (ctkm.TongTienTu <= tongTienTichLuy && tongTienTichLuy < ctkm.TongTienDen)
                                                    {
                                                        if (ctkm != null)
                                                            chietkhau = ctkm.ChietKhauKhuyenMai;
                                                        break;
                                                    }
                                                }
                                                // If no tier matched, chietkhau stays 0. Since 0
                                                // passes this test, Value8 becomes 0 and the program
                                                // ID is still stamped on the row.
                                                if (chietkhau >= 0)
                                                {
                                                    row["Value8"] = chietkhau;
                                                    row["ChuongTrinhKhuyenMaiID"] = _ActiveChuongTrinhKhuyenMai.ID;
                                                }
                                                else
                                                    row["Value8"] = 0M;
                                            }
                                            else
                                                row["Value8"] = 0M;
                                        }
                                    }
                                    else if (dtnv != null && dtnv.ChietKhauTheVIP > 0)
                                    {
                                        // The enrolled customer's program is of neither handled
                                        // type, so the VIP discount applies when it is positive.
                                        row["Value8"] = dtnv.ChietKhauTheVIP;
                                    }
                                    else
                                    {
                                        // This is the last fallback: the item's own retail
                                        // discount.
                                        row["Value8"] = vthh.ChietKhauBanLe;
                                    }
                                }
                                else if (dtnv != null && dtnv.ChietKhauTheVIP > 0)
                                {
                                    // The customer is not enrolled in an active program. A
                                    // positive VIP discount on the customer takes precedence over
                                    // the item's discount.
                                    row["Value8"] = dtnv.ChietKhauTheVIP;
                                }
                                else
                                {
                                    row["Value8"] = vthh.ChietKhauBanLe;
                                }

                                // Value8 is set before Value12 so that the Value12 case, which
                                // this write triggers, already has the discount for computing
                                // Value6 and Value13.
                                row["Value12"] = vthh.GiaBia;
                                row["Value11"] = vthh.PhanTramHoaHongChoNV;

                                // Value2 ends up holding GiaBia, which replaces the cost written
                                // earlier by TinhGiaVonLaiTungDong. The Value2 case then refreshes
                                // Value3.
                                row["Value2"] = vthh.GiaBia;
                            }
                        }
                        break;
                    // A new Value1 rebuilds every amount on the line. Value3 = Value1 × Value2,
                    // Value5 = Value1 × Value4, Value13 = Value1 × Value12 and Value7 = Value1 ×
                    // Value6, each written only when it differs from the current value.
                    case "Value1":
                        if (row["Value1"] is decimal)
                        {
                            // A valid decimal Value1 marks the invoice as savable.
                            _AllowSave = true;
                            TinhGiaVonLaiTungDong(row); //Tinh lai Gia von Lai tung dong
                            if (row["Value2"] is decimal)
                            {
                                if (row["Value3"] is decimal)
                                {
                                    if ((decimal)row["Value3"] != (decimal)row["Value1"] * (decimal)row["Value2"])
                                        row["Value3"] = (decimal)row["Value1"] * (decimal)row["Value2"];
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
                                    if ((decimal)row["Value5"] != (decimal)row["Value1"] * (decimal)row["Value4"])
                                        row["Value5"] = (decimal)row["Value1"] * (decimal)row["Value4"];
                                }
                                else
                                {
                                    row["Value5"] = (decimal)row["Value1"] * (decimal)row["Value4"];
                                }
                            }


                            // When CheckKhachHangCu returns false, Value6 and Value12 are reset to
                            // a per-unit price derived from the item's second or third unit. For
                            // example, GiaBanLeDVT2 = 120,000 with GiaTriQuyDoiDVT2 = 10 gives
                            // 12,000. If both conversions are set, the one equal to Value1 is
                            // used. If neither matches, nothing changes.
                            if (!CommonLib.CheckKhachHangCu(Lists.DanhMucStore.CurrentStoreNameUpper()))
                            {
                                Lists.VatTuHangHoa vthh = Lists.DanhMucVatTuHangHoa.Instance.GetByID((System.Guid)row["VatTuHangHoa1ID"]);
                                decimal soLuongCoDinhCuaKhachHangCu = CommonLib.ConvertToDecimal(row["Value1"]);
                                if (vthh != null)
                                {
                                    if (vthh.GiaTriQuyDoiDVT2 != 0 && vthh.GiaTriQuyDoiDVT3 == 0) // DVT1--1 | DVT2--X
                                    {
                                        // In a chained assignment, Value12 is written first, which
                                        // fires the Value12 case, and then Value6 is written.
                                        // Because Value6 then equals Value12, the Value6 case
                                        // recomputes Value8 as 100 − Value6 × 100 / Value12, which
                                        // is 0.
                                        row["Value6"] = row["Value12"] = (vthh.GiaBanLeDVT2 / vthh.GiaTriQuyDoiDVT2);
                                    }
                                    else if (vthh.GiaTriQuyDoiDVT2 == 0 && vthh.GiaTriQuyDoiDVT3 != 0) // DVT1--1 | DVT3--X
                                    {
                                        row["Value6"] = row["Value12"] = (vthh.GiaBanLeDVT3 / vthh.GiaTriQuyDoiDVT3);
                                    }
                                    else if (vthh.GiaTriQuyDoiDVT2 == soLuongCoDinhCuaKhachHangCu)
                                    {
                                        row["Value6"] = row["Value12"] = (vthh.GiaBanLeDVT2 / vthh.GiaTriQuyDoiDVT2);
                                    }
                                    else if (vthh.GiaTriQuyDoiDVT3 == soLuongCoDinhCuaKhachHangCu)
                                    {
                                        row["Value6"] = row["Value12"] = (vthh.GiaBanLeDVT3 / vthh.GiaTriQuyDoiDVT3);
                                    }
                                }

                            }

                            // Value13 is based on Value12 and Value7 on Value6, both multiplied by
                            // the current Value1. They run after the unit-price reset so that the
                            // products use the new prices.
                            if (row["Value12"] is decimal)
                            {
                                if (row["Value13"] is decimal)
                                {
                                    if ((decimal)row["Value13"] != (decimal)row["Value1"] * (decimal)row["Value12"])
                                        row["Value13"] = (decimal)row["Value1"] * (decimal)row["Value12"];
                                }
                                else
                                {
                                    row["Value13"] = (decimal)row["Value1"] * (decimal)row["Value12"];
                                }
                            }

                            if (row["Value6"] is decimal)
                            {
                                if (row["Value7"] is decimal)
                                {
                                    if ((decimal)row["Value7"] != (decimal)row["Value1"] * (decimal)row["Value6"])
                                        row["Value7"] = (decimal)row["Value1"] * (decimal)row["Value6"];
                                }
                                else
                                {
                                    row["Value7"] = (decimal)row["Value1"] * (decimal)row["Value6"];
                                }
                            }
                        }
                        break;
                    // Value3 is refreshed only when Value1 is a decimal and the new Value2 is
                    // positive. Writing Value3 fires the Value3 case, which then finds Value2
                    // already consistent and stops.
                    case "Value2":
                        if (row["Value1"] is decimal && (decimal)row["Value2"] > 0)
                        {
                            if (!(row["Value3"] is decimal) || (decimal)row["Value3"] != (decimal)row["Value1"] * (decimal)row["Value2"])
                                row["Value3"] = (decimal)row["Value1"] * (decimal)row["Value2"];
                        }
                        break;
                    // This is the inverse of the Value2 case: Value2 = Value3 / Value1. It runs
                    // only for a positive Value1, which avoids dividing by zero. For example,
                    // Value3 = 50,000 and Value1 = 4 gives Value2 = 12,500.
                    case "Value3":
                        if (row["Value1"] is decimal && (decimal)row["Value1"] > 0)
                        {
                            if (!(row["Value2"] is decimal) || (decimal)row["Value2"] != (decimal)row["Value3"] / (decimal)row["Value1"])
                                row["Value2"] = (decimal)row["Value3"] / (decimal)row["Value1"];
                        }
                        break;
                    // With a tax rate selected, Value6 is grossed up from Value4 as Value4 / (1 −
                    // MucThueSuat). For example, Value4 = 90 with MucThueSuat = 0.1 gives Value6 =
                    // 100. Value5 is then Value1 × Value4.
                    case "Value4":
                        if ((System.Guid)cmbThueSuat.EditValue != System.Guid.Empty)
                        {
                            System.Guid id = (System.Guid)cmbThueSuat.EditValue;
                            if (!(row["Value6"] is decimal) || (decimal)row["Value6"] != (decimal)row["Value4"] / (1 - Lists.DanhMucThueSuat.Instance.GetByID(id).MucThueSuat))
                            {
                                row["Value6"] = (decimal)row["Value4"] / (1 - Lists.DanhMucThueSuat.Instance.GetByID(id).MucThueSuat);
                            }
                        }
                        if (row["Value1"] is decimal && row["Value4"] is decimal)
                        {
                            row["Value5"] = (decimal)row["Value1"] * (decimal)row["Value4"];
                        }
                        break;
                    // This is the reverse of the Value4 case: Value4 = Value6 − Value6 ×
                    // MucThueSuat, so Value6 = 100 at a rate of 0.1 gives back 90. Value7 and,
                    // when Value12 is not zero, Value8 are then recomputed from the new Value6.
                    case "Value6":
                        if ((System.Guid)cmbThueSuat.EditValue != System.Guid.Empty)
                        {
                            System.Guid id = (System.Guid)cmbThueSuat.EditValue;
                            Lists.ThueSuat thue = Lists.DanhMucThueSuat.Instance.GetByID(id);
                            if (thue != null)
                            {
                                if (!(row["Value4"] is decimal) || (decimal)row["Value4"] != (decimal)row["Value6"] - (decimal)row["Value6"] * Lists.DanhMucThueSuat.Instance.GetByID(id).MucThueSuat)
                                {
                                    row["Value4"] = (decimal)row["Value6"] - (decimal)row["Value6"] * Lists.DanhMucThueSuat.Instance.GetByID(id).MucThueSuat;
                                }
                            }
                        }
                        else
                        {
                            // With no tax rate selected, Value4 simply mirrors Value6.
                            row["Value4"] = (decimal)row["Value6"];
                        }

                        if (row["Value1"] is decimal && row["Value6"] is decimal)
                        {
                            decimal duLieuCu_Value7 = CommonLib.ConvertToDecimal(row["Value7"]);
                            decimal value6 = CommonLib.ConvertToDecimal(row["Value6"]);
                            decimal value1 = CommonLib.ConvertToDecimal(row["Value1"]);
                            if (duLieuCu_Value7 != value6 * value1)
                                row["Value7"] = value6 * value1;
                        }

                        
                        decimal giabia = CommonLib.ConvertToDecimal(row["Value12"]);
                        // Skipping a zero Value12 avoids dividing by zero. For example, Value12 =
                        // 50,000 and Value6 = 45,000 give Value8 = 100 − 90 = 10.
                        if (giabia != 0)
                        {
                            // Doi phan tram khi nhap gia sau thue
                            if (!(row["Value12"] is decimal) || !(row["Value6"] is decimal) || !(row["Value8"] is decimal) || (decimal)row["Value8"] != 100 - (decimal)row["Value6"] * 100 / giabia)
                            {
                                row["Value8"] = 100 - (decimal)row["Value6"] * 100 / giabia;
                            }
                        }
                        
                        
                        break;
                    // Value6 is derived back from the line amount as Value7 / Value1, and only
                    // when Value1 is not zero. The totals are then refreshed, because this case
                    // changes the line amount directly.
                    case "Value7":
                        if (row["Value1"] is decimal && row["Value7"] is decimal && (decimal)row["Value1"] != 0)
                        {
                            if ((decimal)row["Value6"] != (decimal)row["Value7"] / (decimal)row["Value1"])
                                row["Value6"] = (decimal)row["Value7"] / (decimal)row["Value1"];
                        }
                        FillTongCong();
                        break;
                    // Value6 = Value12 × (100 − Value8) / 100, rounded to a whole number with
                    // decimal Math.Round's default to-even rule. For example, 50,000 at 10 gives
                    // 45,000, and 12,345 at 10 gives 11,110.5, which rounds to 11,110.
                    case "Value8":
                        if (row["Value12"] != System.DBNull.Value && row["Value8"] != System.DBNull.Value)
                        {
                            row["Value6"] = Math.Round(((decimal)row["Value12"]) * (100 - (decimal)row["Value8"]) / 100);
                        }
                        break;
                    // A new Value12 applies the current Value8 to give Value6, as in the Value8
                    // case. It also recomputes Value13 as Value1 × Value12 when Value1 is present.
                    case "Value12":
                        if (row["Value12"] != System.DBNull.Value && row["Value8"] != System.DBNull.Value)
                        {
                            row["Value6"] = Math.Round(((decimal)row["Value12"]) * (100 - (decimal)row["Value8"]) / 100);
                        }
                        if (row["Value12"] != System.DBNull.Value && row["Value1"] != System.DBNull.Value)
                            e.Row["Value13"] = (decimal)e.Row["Value1"] * (decimal)e.Row["Value12"];
                        break;
                    default:
                        break;
                }
            }
            catch (Exception oEx)
            {
                FrmExceptionNotifier.ShowAndLog(oEx);
            }
        }

        /// <summary>
        /// Fills the patient name picker with the distinct names stored on retail invoices
        /// (vouchers whose type Ma is HoaDonBanLe), skipping empty or NULL names. The value of each
        /// entry is the name joined to the address/phone text.
        /// </summary>
        private void SetDatasourceToCmbBenhNhan()
        {
            try
            {
                string strSql = string.Format(@"SELECT DISTINCT HoTenBenhNhan, TuoiBenhNhan, DiaChi_DienThoaiBenhNhan, HoTenBenhNhan + ' - ' + DiaChi_DienThoaiBenhNhan ID 
FROM ChungTu A INNER JOIN LoaiChungTu B ON A.LoaiChungTuID = B.ID AND B.Ma = 'HoaDonBanLe' 
WHERE HoTenBenhNhan IS NOT NULL AND HoTenBenhNhan <> '' 
");
                DataTable dt = CommonLib.GetDataBySql(strSql);
                // When a second connection string is configured, patients from the Clinic_BenhNhan
                // table are added as well. The columns are aliased to the same names as in the
                // first query so that Merge lines them up.
                if (GeneralLibs.Config.ConnectionStringPMPhongKham != "")
                {
                    string strSqlPhongKham = string.Format(@"SELECT DISTINCT Ten HoTenBenhNhan, Tuoi TuoiBenhNhan, DiaChi + ' - ' + DienThoai DiaChi_DienThoaiBenhNhan, Ten + ' - ' + DiaChi + ' - ' + DienThoai ID FROM Clinic_BenhNhan");
                    DataTable dtTmpPhongKham = CommonLib.GetDataBySql(strSqlPhongKham, GeneralLibs.Config.ConnectionStringPMPhongKham);
                    // DISTINCT applies within each query only, so a patient present in both
                    // sources can appear twice after the merge.
                    dt.Merge(dtTmpPhongKham);
                }

                cmbHoTenBenhNhan.DataSource = dt.DefaultView;
                cmbHoTenBenhNhan.DisplayColumn = "HoTenBenhNhan";
                cmbHoTenBenhNhan.ValueColumn = "ID";
                cmbHoTenBenhNhan.PopupWidth = 550;
                cmbHoTenBenhNhan.PopupHeight = 297;
                cmbHoTenBenhNhan.AddVisibleColumn("HoTenBenhNhan", "Họ tên");
                cmbHoTenBenhNhan.AddVisibleColumn("DiaChi_DienThoaiBenhNhan", "Địa chỉ-SĐT");
            }
            catch (System.Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Writes the item's average cost as of the voucher date into Value2, using the latest
        /// closing point on or before that date. This write fires the Value2 case, which refreshes
        /// Value3.
        /// </summary>
        private void TinhGiaVonLaiTungDong(System.Data.DataRow row)
        {
            try
            {
                Lists.ThoiDiemKhoaSo tdKhoaSoChonBaoCao = Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(dateNgay.DateTime);
                if (row["VatTuHangHoa1ID"] is System.Guid)
                {
                    System.Guid vatTuHangHoaID = (System.Guid)row["VatTuHangHoa1ID"];
                    decimal giaVon = 0;
                    // The BinhQuanGiaNhap setting uses the GetGiaVonNhap… average directly. Any
                    // other setting tries GetGiaVonMua… first and falls back to GetGiaVonNhap…
                    // when the result is zero or negative.
                    if (GeneralLibs.Config.PhuongPhapTinhGiaTonKho == GeneralLibs.PhuongPhapTinhGiaTonKho.BinhQuanGiaNhap)
                    {
                        giaVon = Lists.DanhMucVatTuHangHoa.Instance.GetGiaVonNhapTrungBinhToanBoCacKhoByID(vatTuHangHoaID, tdKhoaSoChonBaoCao.ID, tdKhoaSoChonBaoCao.ThoiDiem, dateNgay.DateTime);
                    }
                    else
                    {
                        giaVon = Lists.DanhMucVatTuHangHoa.Instance.GetGiaVonMuaTrungBinhToanBoCacKhoByID(vatTuHangHoaID, tdKhoaSoChonBaoCao.ID, tdKhoaSoChonBaoCao.ThoiDiem, dateNgay.DateTime);
                        if (giaVon <= 0) giaVon = Lists.DanhMucVatTuHangHoa.Instance.GetGiaVonNhapTrungBinhToanBoCacKhoByID(vatTuHangHoaID, tdKhoaSoChonBaoCao.ID, tdKhoaSoChonBaoCao.ThoiDiem, dateNgay.DateTime);
                    }
                    // Value2 is written only for rows that have an item Guid. Rows without one are
                    // left as they are.
                    row["Value2"] = giaVon;
                }
            }
            catch (Exception oEx)
            {
                // Exceptions are rethrown to the caller, which is the ColumnChanged handler whose
                // catch shows them.
                throw oEx;
            }
        }

        private void TinhToanTon(Guid khoID, Guid vatTuHangHoaID, ref Lists.TonKho tonTaiKhoNay, ref Lists.TonKho tonToanBo)
        {
        }

        /// <summary>
        /// Recomputes the change when the total changes. If the amount paid covers the total, the
        /// label shows the change text; otherwise the shortfall text is shown with the positive
        /// difference. For example, 200,000 paid against 150,000 gives 50,000 change, and 100,000
        /// paid gives a 50,000 shortfall. An equal payment counts as 0 change.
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
            catch (System.Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Same calculation as the total handler. It also colours the result box, SkyBlue for
        /// change and LightSalmon for a shortfall, and then pushes the four totals to the display
        /// form.
        /// </summary>
        private void txtSoTienKhachDua_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtSoTienKhachDua.EditValue is decimal && txtTongSoTien.EditValue is decimal)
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

                try
                {
                    System.Windows.Forms.FormCollection fc = System.Windows.Forms.Application.OpenForms;
                    foreach (System.Windows.Forms.Form frm in fc)
                    {
                        if (frm is BanLe.FrmEditHoaDonBanLe_ForShow)
                        {
                            // This overload passes only the totals, without the grid data. Any
                            // errors from it are swallowed.
                            BanLe.FrmEditHoaDonBanLe_ForShow.TranferData(new System.Collections.Generic.List<object>() { txtTongDauHang.EditValue, txtTongSoTien.EditValue, txtSoTienKhachDua.EditValue, txtSoTienTraLai.EditValue });
                        }
                    }
                }
                catch (Exception ex) { }
            }
            catch (System.Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Turns Enter (character 13) into a Tab keystroke so that focus moves to the next control.
        /// </summary>
        private void cmbDoiTuong_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == System.Convert.ToChar(System.Windows.Forms.Keys.Enter))
            {
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }
        }
        /// <summary>
        /// Saves the chosen warehouse to local settings and regenerates the voucher number.
        /// </summary>
        private void cmbKho_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Local settings are written to file only when a non-empty warehouse differs from
                // the saved one, which avoids rewriting the file on every event.
                if (cmbKho.EditValue is Guid && (Guid)cmbKho.EditValue != System.Guid.Empty && (Guid)cmbKho.EditValue != GeneralLibs.LocalSettings.HeThong.KhoID)
                {
                    GeneralLibs.LocalSettings.HeThong.KhoID = (Guid)cmbKho.EditValue;
                    GeneralLibs.LocalSettings.HeThong.Save2File();
                }

                // An empty combo is given Guid.Empty, so the unboxing cast in the lookup below
                // does not fail on null.
                if (cmbKho.Text == "" && cmbKho.EditValue == null)
                    cmbKho.EditValue = Guid.Empty;
                Lists.Kho kho = Lists.DanhMucKho.Instance.GetByID((System.Guid)cmbKho.EditValue);
                // For one store-name test the voucher number is left unchanged. For another, the
                // number is built with the warehouse code followed by "BL" when the warehouse is
                // found. All other stores use the plain generated number.
                if (_Store.Ten.ToUpper().Contains("QUAMEVIA"))
                    return;
                if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                {
                    if (kho != null)
                        txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(Lists.DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, kho.Ma + "BL", 7, true);
                    else
                        txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(Lists.DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
                }
                else
                    txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(Lists.DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Finds the active item whose code matches the text in cmbMaHang, then lowers Value1 by
        /// one on the first matching line of the first dependent voucher.
        /// </summary>
        private void TruSoLuongBangPhimTat()
        {
            VatTuHangHoa vth = Lists.DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
            if (vth != null)
            {
                foreach (KhoanMucChungTu kmct in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                {
                    if (kmct.VatTuHangHoa1ID == vth.ID)
                    {
                        // The quantity is never reduced below 1. A matching line whose Value1 is 1
                        // is left unchanged, and because of the break, no later line is tried
                        // either.
                        if (kmct.Value1 > 1)
                        {
                            kmct.Value1--;
                            // The stock label is then marked. An existing "SL+" becomes "SL-", and
                            // a label without "SL" gets "SL- | " prefixed to its text.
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
