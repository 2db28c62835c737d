/*
 * Handles edits on a retail sales invoice form. Each cell change in the line grid recomputes the
 * linked columns of that row, and row changes and deletions refresh the totals. The payment boxes
 * show either the change due or the shortfall. When an item is picked, DataTable_ColumnChanged
 * checks the warehouse and the stock, then seeds the quantity, cost, list price and a discount
 * taken from a promotion, a VIP customer or the item itself; later edits cascade through further
 * ColumnChanged calls until the values agree. _DetectedHangTonAm carries a rejected row from
 * ColumnChanged to RowChanged, which removes it from the grid, and changing the warehouse saves it
 * locally and renumbers the voucher.
 */
using System;
using System.Collections.Generic;
using Vouchers;
using GeneralLibs;
using Lists;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CustomControls;
using System.Data.SqlClient;
using BasicForms;
using System.Drawing;
using KhuyenMai;
using ListForms;
using ListForms.VatTuHangHoa;
using BanLe;
using BanLe.ThongKeBanHangLe;
using CustomSecurity;
namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_HoiChoSG : FrmBase
    {
        #region Event Handlers
        /// <summary>
        /// Any deleted line changes the invoice, so the totals are recomputed here. Errors go to
        /// the shared notifier instead of escaping from the DataTable event.
        /// </summary>
        void DataTable_RowDeleted(object sender, System.Data.DataRowChangeEventArgs e)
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
        /// Runs after a grid row change is committed. It fills a missing list price, then drops the
        /// row that DataTable_ColumnChanged marked in _DetectedHangTonAm as rejected, and finally
        /// refreshes the totals.
        /// </summary>
        void DataTable_RowChanged(object sender, System.Data.DataRowChangeEventArgs e)
        {
            try
            {
                DataRow dr = e.Row;

                //
                // Xác định đơn giá bán lẻ nếu chưa có
                //
               
                try
                {
                    // Value12 is filled only when the row has an item and no list price yet, so a
                    // price already on the row is kept. If the lookup throws, the price stays
                    // empty and the handler goes on.
                    if (dr["VatTuHangHoa1ID"] is Guid && !(dr["Value12"] is decimal))
                        dr["Value12"] = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]).GiaBia;
                }
                catch (Exception ex)
                {

                }
                // With no warehouse chosen, the row marked when its item was picked cannot be
                // kept. It is taken out of the grid's table and the marker is cleared, so the same
                // row is not removed a second time.
                if (!(cmbKho.EditValue is Guid && (Guid)cmbKho.EditValue != Guid.Empty))
                {
                    if (_DetectedHangTonAm != null)
                    {
                        if (customGridKhoanMuc.DataSource is DataTable)
                            (customGridKhoanMuc.DataSource as DataTable).Rows.Remove(_DetectedHangTonAm);
                        _DetectedHangTonAm = null;
                    }
                }

                // When stock may not go negative, a row marked for lack of stock is removed the
                // same way. A failure during removal is ignored, so the totals below are still
                // refreshed.
                if (Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                {
                    if (_DetectedHangTonAm != null)
                    {
                        try
                        {
                            if (customGridKhoanMuc.DataSource is DataTable)
                                (customGridKhoanMuc.DataSource as DataTable).Rows.Remove(_DetectedHangTonAm);
                            _DetectedHangTonAm = null;
                        }
                        catch (Exception ex)
                        {

                        }
                    }
                }
                // Totals are refreshed on every row change, after any removal above, so a row
                // removed here is not counted.
                FillTongCong();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }

        }
        /// <summary>
        /// A new invoice total makes the amount the customer paid out of date. Resetting it to 0
        /// raises txtSoTienKhachDua_EditValueChanged, which then shows the whole total as missing.
        /// </summary>
        private void txtTongSoTien_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                txtSoTienKhachDua.EditValue = 0;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Compares what the customer handed over plus the reward deduction with the invoice total.
        /// Example: a total of 250,000, a payment of 200,000 and a deduction of 60,000 give
        /// 260,000, so the label reads change due and the box shows 10,000 in blue. A payment of
        /// 180,000 with no deduction shows 70,000 missing, in salmon.
        /// </summary>
        private void txtSoTienKhachDua_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                decimal TongSoTien = new decimal(0);
                decimal SoTienKhachDua = new decimal(0);
                decimal TienTruThuong = new decimal(0);

                TongSoTien = CommonLib.ConvertToDecimal(txtTongSoTien.EditValue);
                SoTienKhachDua = CommonLib.ConvertToDecimal(txtSoTienKhachDua.EditValue);
                TienTruThuong = CommonLib.ConvertToDecimal(txtTienTruThuong.EditValue);

                // Equality counts as paid in full, so an exact payment shows 0 as change rather
                // than as a shortfall.
                if (SoTienKhachDua + TienTruThuong >= TongSoTien)
                {
                    this.lblTienThua.Text = "Tiền thừa";
                    txtSoTienTraLai.EditValue = SoTienKhachDua + TienTruThuong - TongSoTien;
                    txtSoTienTraLai.BackColor = Color.SkyBlue;
                }
                else
                {
                    this.lblTienThua.Text = "Tiền thiếu ";
                    txtSoTienTraLai.EditValue = TongSoTien - (SoTienKhachDua + TienTruThuong);
                    txtSoTienTraLai.BackColor = Color.LightSalmon;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Opens the sales statistics window without blocking, so the invoice can still be used
        /// while it is open.
        /// </summary>
        private void btnThongKe_Click(object sender, EventArgs e)
        {
            try
            {
                FrmThongKeBanLeVB frm = new FrmThongKeBanLeVB();
                frm.Show();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Enter in the customer box moves focus to the next control, the same as Tab.
        /// </summary>
        private void cmbDoiTuong_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Keeps the chosen warehouse as the local default and renumbers the voucher for it.
        /// </summary>
        private void cmbKho_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The settings file is written only when a real warehouse that differs from the
                // saved one is picked, so repeated events with the same value do not rewrite it.
                if (cmbKho.EditValue is Guid && (Guid)cmbKho.EditValue != Guid.Empty
                    && (Guid)cmbKho.EditValue != LocalSettings.HeThong.KhoID)
                {
                    LocalSettings.HeThong.KhoID = (Guid)cmbKho.EditValue;
                    LocalSettings.HeThong.Save2File();
                }
                //
                //Fill Số chứng từ
                //
                if (cmbKho.Text == "" && cmbKho.EditValue == null) cmbKho.EditValue = Guid.Empty;
                // The cast needs a Guid, which is why an empty box is set to Guid.Empty on the
                // line before. When the warehouse lookup returns null, the numbering below takes
                // its default form.
                Kho kho = DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);
                Store store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                string SoChungTuDinhDang = CommonLib.TaoTienToSoPhieuTheoChuan("BL");
                // VALRAREL stores number vouchers with the warehouse code plus "BL" as a prefix
                // followed by 7 digits. Other stores, and a missing warehouse, use the default
                // numbering. The prefix built just above is not used.
                if (store.Ten.ToUpper().Contains("VALRAREL"))
                {
                    if (kho != null)
                        txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, kho.Ma + "BL", 7, true);
                    else
                       txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
                }
                else
                    txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
                
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion



        #region private methods
        /// <summary>
        /// Keeps the columns of one detail row consistent after a single cell edit, and picks the
        /// case by column caption. Writing a column from inside this handler raises it again for
        /// that column, so one edit can cascade, for example item to quantity to cost to totals.
        /// The inequality checks before many of the writes end the chain once the values already
        /// agree.
        /// </summary>
        void DataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            try
            {
                DataRow dr = e.Row;
                switch (e.Column.Caption)
                {
                    // Picking an item seeds the row in this order: stock guard, quantity, cost,
                    // sale price, discount and finally list price.
                    case "VatTuHangHoa1ID":
                        //
                        // Xác định hàng hóa nào được chọn
                        //
                        #region Xác định hàng hóa nào được chọn
                        if (dr != null && dr["VatTuHangHoa1ID"] is Guid)
                        {
                            try
                            {
                                // Without a warehouse no stock can be checked. The row is marked
                                // for DataTable_RowChanged to remove, and the grid cursor is moved
                                // down off the row.
                                if (!(cmbKho.EditValue is Guid && (Guid)cmbKho.EditValue != Guid.Empty))
                                {
                                    FrmWarning.Show("Thông báo", "Chưa chọn kho.");
                                    _DetectedHangTonAm = dr;
                                    SendKeys.Send("{DOWN}");
                                    return;
                                }

                            }
                            catch (Exception ex)
                            {

                            }
                            try
                            {
                                // Stock is checked when an item is picked only if the
                                // configuration forbids negative stock.
                                if (Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                                {
                                    // Xác định hàng tồn
                                    TonKho tonKhoToanBoHeThong = null;
                                    TonKho tonKhoNay = null;
                                    TinhToanTon((Guid)cmbKho.EditValue, (Guid)dr["VatTuHangHoa1ID"], ref tonKhoNay, ref tonKhoToanBoHeThong);
                                    // The cast truncates toward zero, so a stock of 0.5 counts as
                                    // 0 and the item is refused.
                                    if ((int)tonKhoNay.SoLuong <= 0)
                                    {
                                        // Clearing this flag keeps the Value1 case from showing a
                                        // second shortage message for the same pick. That case
                                        // turns the flag back on afterwards.
                                        _AllowShowMessageXuatHangAm = false;
                                        MessageBox.Show(string.Format("Không đủ hàng {0} để xuất", DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]).Ten));
                                        _DetectedHangTonAm = dr;
                                        SendKeys.Send("{DOWN}");
                                        return;
                                    }
                                }

                            }
                            catch (Exception ex)
                            {

                            }
                            VatTuHangHoa vatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]);
                            // A new row gets quantity 1, while a row that already has a quantity
                            // keeps it and only has its cost recomputed for the new item. Setting
                            // Value1 also runs the Value1 case, which checks stock and fills the
                            // totals.
                            if (!(dr["Value1"] is decimal))
                                dr["Value1"] = 1;
                            else
                                TinhGiaVonLaiTungDong(dr);
                            // The sale price starts at the list price with no discount. The
                            // Value12 write at the end of this case recomputes it with the
                            // discount chosen below.
                            dr["Value6"] = vatTuHangHoa.GiaBia;
                            DoiTuongNghiepVu doiTuong = null;
                            if (cmbDoiTuong.EditValue is Guid && (Guid)cmbDoiTuong.EditValue != Guid.Empty)
                            {
                                doiTuong = DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbDoiTuong.EditValue);
                            }

                            // Promotion rules apply only when a program is active and the selected
                            // customer is enrolled in it. Otherwise the customer's VIP discount,
                            // if above 0, or else the item's own retail discount goes into Value8.
                            DoiTuongKhuyenMai doiTuongKhuyenMai = null;
                            if (_ActiveChuongTrinhKhuyenMai != null && cmbDoiTuong.EditValue is Guid) doiTuongKhuyenMai = DanhMucDoiTuongKhuyenMai.Instance.GetByIDs(_ActiveChuongTrinhKhuyenMai.ID, (Guid)cmbDoiTuong.EditValue);

                            if (doiTuongKhuyenMai != null)
                            {

                                // Promotion type 0 looks up a discount for this exact item, type 2
                                // for the item's group and type 1 by the customer's accumulated
                                // spending. Any other type falls through to the VIP or item
                                // discount. In types 0 and 2 the program ID is put on the row only
                                // when a matching entry exists; otherwise the item's retail
                                // discount is used.
                                if (_ActiveChuongTrinhKhuyenMai != null && _ActiveChuongTrinhKhuyenMai.KieuKhuyenMai == 0)
                                {
                                    //   Xac dinh chiet khau kmai theo mat hang
                                    ChiTietKhuyenMaiTheoThoiGian chiTietKhuyenMaiTrongThoiGian = DanhMucChiTietKhuyenMaiTheoThoiGian.Instance.GetByKey(_ActiveChuongTrinhKhuyenMai.ID, vatTuHangHoa.ID);
                                    if (chiTietKhuyenMaiTrongThoiGian != null)
                                    {
                                        dr["Value8"] = chiTietKhuyenMaiTrongThoiGian.ChietKhauKhuyenMai;
                                        dr["ChuongTrinhKhuyenMaiID"] = _ActiveChuongTrinhKhuyenMai.ID;

                                    }
                                    else
                                        dr["Value8"] = vatTuHangHoa.ChietKhauBanLe;
                                }
                                else if (_ActiveChuongTrinhKhuyenMai != null && _ActiveChuongTrinhKhuyenMai.KieuKhuyenMai == 2)
                                {
                                    // Xac dinh chiet khau theo nhom hang

                                    ChiTietKhuyenMaiTheoThoiGianNhomHang chiTietKhuyenMaiTrongThoiGian = DanhMucChiTietKhuyenMaiTheoThoiGianNhomHang.Instance.GetByKey(_ActiveChuongTrinhKhuyenMai.ID, vatTuHangHoa.NhomVatTuHangHoa.ID);
                                    if (chiTietKhuyenMaiTrongThoiGian != null)
                                    {
                                        dr["Value8"] = chiTietKhuyenMaiTrongThoiGian.ChietKhauKhuyenMai;
                                        dr["ChuongTrinhKhuyenMaiID"] = _ActiveChuongTrinhKhuyenMai.ID;

                                    }
                                    else
                                        dr["Value8"] = vatTuHangHoa.ChietKhauBanLe;
                                }
                                else if (_ActiveChuongTrinhKhuyenMai != null && _ActiveChuongTrinhKhuyenMai.KieuKhuyenMai == 1)
                                {

                                    if (cmbDoiTuong.EditValue is Guid)
                                    {
                                        // Xac dinh chiet khau theo tien tich luy
                                        if (doiTuongKhuyenMai != null)
                                        {
                                            decimal ChietKhauKhuyenMai = 0;
                                            decimal tongtienTichLuy = 0;
                                            // Spending is summed for this customer over the
                                            // program's counting period, and the sum is then
                                            // matched against the program's tiers.
                                            tongtienTichLuy = DanhMucChiTietKhuyenMaiTheoTongTienTichLuy.Instance.CalculateTongTienTichLuyTheoKhachHang((Guid)cmbDoiTuong.EditValue, _ActiveChuongTrinhKhuyenMai.NgayBatDauTinhTongTien, _ActiveChuongTrinhKhuyenMai.NgayKetThucTinhTongTien);
                                            foreach (ChiTietKhuyenMaiTheoTongTienTichLuy item in DanhMucChiTietKhuyenMaiTheoTongTienTichLuy.Filter(string.Format("ChuongTrinhKhuyenMaiID = '{0}'", _ActiveChuongTrinhKhuyenMai.ID)))
                                            {
                                                // Each tier runs from TongTienTu inclusive up to
                                                // TongTienDen exclusive, and the first match wins.
                                                // Example: tiers of 0 to 5,000,000 at 2 and
                                                // 5,000,000 to 10,000,000 at 5, with spending of
                                                // exactly 5,000,000, give 5.
                                                if (item.TongTienTu <= tongtienTichLuy && tongtienTichLuy < item.TongTienDen)
                                                {
                                                    if (item != null)
                                                        ChietKhauKhuyenMai = item.ChietKhauKhuyenMai;

                                                    break;
                                                }
                                            }

                                            // If no tier matches, the discount stays 0, which
                                            // still passes this test. The row then gets a discount
                                            // of 0 along with the program ID.
                                            if (ChietKhauKhuyenMai >= 0)
                                            {
                                                dr["Value8"] = ChietKhauKhuyenMai;
                                                dr["ChuongTrinhKhuyenMaiID"] = _ActiveChuongTrinhKhuyenMai.ID;
                                            }
                                            else
                                                dr["Value8"] = 0;
                                        }
                                        else
                                            dr["Value8"] = 0;
                                    }
                                }
                                else if (doiTuong != null && doiTuong.ChietKhauTheVIP > 0)
                                {
                                    dr["Value8"] = doiTuong.ChietKhauTheVIP;
                                }
                                else
                                {
                                    dr["Value8"] = vatTuHangHoa.ChietKhauBanLe;
                                }

                            }
                            else if (doiTuong != null && doiTuong.ChietKhauTheVIP > 0)
                            {
                                dr["Value8"] = doiTuong.ChietKhauTheVIP;
                            }
                            else
                            {
                                dr["Value8"] = vatTuHangHoa.ChietKhauBanLe;
                            }

                            // The list price is written last because that write runs the Value12
                            // case. That case turns the list price and the discount chosen above
                            // into the sale price and fills Value13, so it must come after Value8
                            // is set.
                            dr["Value12"] = vatTuHangHoa.GiaBia;
                            // The list price stands in for the cost only when none was derived.
                            if ((dr["Value2"] is decimal) == false) dr["Value2"] = vatTuHangHoa.GiaBia;
                        }
                        #endregion
                        break;
                    case "Value1":
                        //
                        // Xác định giá bản thành tiền khi nhhap số lượng
                        //
                        #region Xác định giá bản thành tiền khi nhhap số lượng
                        if (dr["Value1"] is decimal)
                        {
                            // A quantity edit is checked against the stock for this item and
                            // warehouse, counted up to one second before the invoice date and
                            // time.
                            TonKho t = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(dateNgay.DateTime.AddSeconds(-1), (Guid)cmbKho.EditValue, (Guid)dr["VatTuHangHoa1ID"]);
                            // Short stock is accepted when negative stock is allowed. The row is
                            // then recomputed exactly as in the branch with enough stock.
                            if (t.SoLuong < (decimal)dr["Value1"])
                            {
                                //Xác định hàng tồn
                                if (!(Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep))
                                {
                                    _AllowSave = true;
                                    TinhGiaVonLaiTungDong(dr);
                                    if (dr["Value2"] is decimal) dr["Value3"] = (decimal)dr["Value1"] * (decimal)dr["Value2"];
                                    if (dr["Value4"] is decimal) dr["Value5"] = (decimal)dr["Value1"] * (decimal)dr["Value4"];
                                    if (dr["Value6"] is decimal) dr["Value7"] = (decimal)dr["Value1"] * (decimal)dr["Value6"];
                                    if (dr["Value12"] is decimal) dr["Value13"] = (decimal)dr["Value1"] * (decimal)dr["Value12"];
                                }
                                else
                                {
                                    // The message is skipped right after an item pick that already
                                    // reported the same shortage.
                                    if (_AllowShowMessageXuatHangAm)
                                    {
                                        MessageBox.Show(string.Format("Không đủ hàng {0} để xuất", DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]).Ten));
                                    }
                                    _AllowShowMessageXuatHangAm = true;
                                    // Saving stays blocked while this row asks for more than the
                                    // stock.
                                    _AllowSave = false;
                                    // Value13 divided by Value12 still holds the quantity from
                                    // before the edit, so the row is put back to it. Example: a
                                    // list price of 50,000 and a list total of 100,000 give 2, so
                                    // typing 5 with 3 in stock restores 2. If the two already
                                    // agree, or either is empty, the quantity is cleared instead.
                                    // The write runs this case again with the restored value.
                                    if ((dr["Value12"] is decimal && dr["Value13"] is decimal) && (decimal)dr["Value1"] != (decimal)dr["Value13"] / (decimal)dr["Value12"])
                                    {
                                        dr["Value1"] = (decimal)dr["Value13"] / (decimal)dr["Value12"];
                                    }
                                    else
                                    {
                                        dr["Value1"] = DBNull.Value;
                                    }
                                }
                            }
                            else
                            {
                                // With enough stock, saving is allowed again and the cost is
                                // recomputed for the new quantity. Each total is then quantity
                                // times its unit price: Value3 from Value2, Value5 from Value4,
                                // Value7 from Value6 and Value13 from Value12. For example, 3 at
                                // 45,000 gives 135,000.
                                _AllowSave = true;
                                TinhGiaVonLaiTungDong(dr);
                                if (dr["Value2"] is decimal) dr["Value3"] = (decimal)dr["Value1"] * (decimal)dr["Value2"];
                                if (dr["Value4"] is decimal) dr["Value5"] = (decimal)dr["Value1"] * (decimal)dr["Value4"];
                                if (dr["Value6"] is decimal) dr["Value7"] = (decimal)dr["Value1"] * (decimal)dr["Value6"];
                                if (dr["Value12"] is decimal) dr["Value13"] = (decimal)dr["Value1"] * (decimal)dr["Value12"];
                            }

                        }
                        #endregion
                        break;
                    // A new unit cost refreshes the cost total only when a quantity exists and the
                    // cost is above 0. The comparison first skips a write that would run the
                    // Value3 case for nothing.
                    case "Value2":
                        //
                        // Nhập đơn giá gốc xác định thành tiền
                        //
                        #region Nhập đơn giá gốc xác định thành tiền
                        if (dr["Value1"] is decimal && (decimal)dr["Value2"] > 0)
                        {
                            if (!(dr["Value3"] is decimal) || ((decimal)dr["Value3"] != (decimal)dr["Value1"] * (decimal)dr["Value2"]))
                                dr["Value3"] = (decimal)dr["Value1"] * (decimal)dr["Value2"];
                        }
                        #endregion
                        break;
                    // This reverses the Value2 case. The unit cost is the total divided by
                    // quantity, and the quantity must be above 0 for the division. Example: 500
                    // over 4 gives 125. Writing Value2 then runs the Value2 case, which finds 4 ×
                    // 125 = 500 already in place and stops.
                    case "Value3":
                        //
                        // Nhập thành tiền xác định lại đơn giá gốc
                        //
                        #region Nhập thành tiền xác định lại đơn giá gốc
                        if (dr["Value1"] is decimal && (decimal)dr["Value1"] > 0)
                        {
                            if (!(dr["Value2"] is decimal) || ((decimal)dr["Value2"] != (decimal)dr["Value3"] / (decimal)dr["Value1"]))
                                dr["Value2"] = (decimal)dr["Value3"] / (decimal)dr["Value1"];
                        }
                        #endregion
                        break;
                    // The after-tax price is the pre-tax price times one plus the rate, so a rate
                    // of 0.08 turns 50,000 into 54,000. A disabled tax box means the rate comes
                    // per item; otherwise it comes from the selected tax rate. In both branches
                    // Value5 becomes quantity times Value4.
                    case "Value4":
                        //
                        // nhap don gia theo thue xac dinh lai don gia sau thue
                        //
                        #region nhap don gia theo thue xac dinh lai don gia sau thue
                        if (cmbThueSuat.Enabled == false)//Thuế suất theo hàng
                        {
                            decimal thueSuat = 0;
                            // The rate in this branch comes from the item and the warehouse.
                            thueSuat = VatTuHangHoa.CalculateThueNhapKhoByHangHoa((Guid)dr["VatTuHangHoa1ID"], (Guid)cmbKho.EditValue);
                            // Even in the per-item branch, the after-tax price is updated only
                            // while a tax rate is selected in the box.
                            if ((Guid)cmbThueSuat.EditValue != Guid.Empty)
                            {
                                // The check multiplies by (1 + rate) as the assignment does, so
                                // Value6 is rewritten only when it differs.
                                if (!(dr["Value6"] is decimal) || (decimal)dr["Value6"] != (decimal)dr["Value4"] * (1 + thueSuat))
                                {
                                    dr["Value6"] = (decimal)dr["Value4"] * (1 + thueSuat);
                                }
                            }
                            if (dr["Value1"] is decimal && dr["Value4"] is decimal) dr["Value5"] = (decimal)dr["Value1"] * (decimal)dr["Value4"];
                        }
                        else//Thuế suất lấy từ combo xuong
                        {
                            // With no tax rate selected, Value6 is left as it is and only Value5
                            // is refreshed.
                            if ((Guid)cmbThueSuat.EditValue != Guid.Empty)
                            {
                                Guid tstID = (Guid)cmbThueSuat.EditValue;
                                if (!(dr["Value6"] is decimal) || ((decimal)dr["Value6"] != (decimal)dr["Value4"] * (1 + DanhMucThueSuat.Instance.GetByID(tstID).MucThueSuat)))
                                {
                                    dr["Value6"] = (decimal)dr["Value4"] * (1 + DanhMucThueSuat.Instance.GetByID(tstID).MucThueSuat);
                                }
                            }
                            if (dr["Value1"] is decimal && dr["Value4"] is decimal)
                            {
                                dr["Value5"] = (decimal)dr["Value1"] * (decimal)dr["Value4"];
                            }
                        }
                        #endregion
                        break;
                    // This is the reverse of the Value4 case. The pre-tax price is derived from
                    // the new sale price, then the discount percent and the line total are derived
                    // from it as well.
                    case "Value6":
                        // Nhập đơn giá sau thuế , xác định đơn giá trước thuế
                        //
                        #region Nhập đơn giá sau thuế , xác định đơn giá trước thuế
                        decimal TrieuKhau = new decimal(0);
                        if (cmbThueSuat.Enabled == false)//Thuế suất theo hàng
                        {
                            TrieuKhau = VatTuHangHoa.CalculateThueNhapKhoByHangHoa((Guid)dr["VatTuHangHoa1ID"], (Guid)cmbKho.EditValue);

                            if (!(dr["Value4"] is decimal) || (decimal)dr["Value4"] != (decimal)dr["Value6"] / (1 + TrieuKhau))
                            {
                                dr["Value4"] = (decimal)dr["Value6"] / (1 + TrieuKhau);
                            }

                        }
                        else//Thuế suất lấy từ combo xuong
                        {
                            if ((Guid)cmbThueSuat.EditValue != Guid.Empty)
                            {
                                Guid tstID = (Guid)cmbThueSuat.EditValue;
                                ThueSuat ts = DanhMucThueSuat.Instance.GetByID(tstID);
                                // A selected rate ID that finds no entry leaves the pre-tax price
                                // unchanged.
                                if (ts != null)
                                    if (!(dr["Value4"] is decimal) || ((decimal)dr["Value4"] != (decimal)dr["Value6"] / (1 + DanhMucThueSuat.Instance.GetByID(tstID).MucThueSuat)))
                                    {
                                        // Pre-tax price is Value6 / (1 + rate). Example: 110,000 /
                                        // 1.1 = 100,000. The check above compares against the same
                                        // value, so the write happens only when it differs.
                                        dr["Value4"] = (decimal)dr["Value6"] / (1 + DanhMucThueSuat.Instance.GetByID(tstID).MucThueSuat);
                                    }
                            }
                            else
                            {
                                // With no tax rate selected, the pre-tax price is simply the
                                // after-tax price.
                                dr["Value4"] = (decimal)dr["Value6"];
                            }
                        }
                        //tinhTienCK
                        try
                        {
                            // The discount percent is the share of the list price that the sale
                            // price leaves off. Example: 180,000 against 200,000 gives 100 − 90 =
                            // 10. A missing or zero list price makes the cast or the division
                            // fail, and that failure is ignored so the total below is still
                            // updated.
                            if (!(dr["Value12"] is decimal && dr["Value6"] is decimal) || !(dr["Value8"] is decimal) || ((decimal)dr["Value8"] != 100 - (decimal)dr["Value6"] * 100 / (decimal)dr["Value12"]))
                            {
                                decimal sdjs = (decimal)dr["Value6"];
                                decimal ssd = (decimal)dr["Value12"];
                                dr["Value8"] = 100 - (decimal)dr["Value6"] * 100 / (decimal)dr["Value12"];
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                        // The line total and the invoice totals are refreshed only when a quantity
                        // is present.
                        if (dr["Value1"] is decimal && dr["Value6"] is decimal)
                        {
                            dr["Value7"] = (decimal)dr["Value1"] * (decimal)dr["Value6"];
                            FillTongCong();
                        }
                        #endregion
                        break;
                    case "Value7":
                        //
                        // nhap thanh tien suy ra don gia sau thue
                        //
                        #region nhap thanh tien suy ra don gia sau thue
                        if (dr["Value7"] != DBNull.Value)
                        {
                            // Writing Value6 here runs the Value6 case, which recomputes the
                            // pre-tax price, the discount and Value7 from the derived price.
                            if (dr["Value1"] != DBNull.Value && (decimal)dr["Value1"] != 0)
                            {
                                if (e.Row["Value6"] != DBNull.Value)
                                {
                                    // The sale price is derived as total / quantity. A quantity of
                                    // 0 leaves the sale price as it is.
                                    if ((decimal)e.Row["Value6"] != (decimal)e.Row["Value7"] / (decimal)e.Row["Value1"]) e.Row["Value6"] = (decimal)e.Row["Value7"] / (decimal)e.Row["Value1"];
                                }
                                else
                                {
                                    e.Row["Value6"] = (decimal)e.Row["Value7"] / (decimal)e.Row["Value1"];
                                }
                            }
                        }
                        #endregion
                        break;
                    // The sale price is the list price less the discount percent, rounded to 2
                    // decimals. Example: 200,000 at 10 gives 180,000. That write runs the Value6
                    // case, which derives the discount back as 10 and leaves it as it is.
                    case "Value8":
                        // neu nhhap chiet khau thi tinh don gia sau giam gia
                        #region neu nhhap chiet khau thi tinh don gia sau giam gia
                        if (dr["Value12"] != DBNull.Value && dr["Value8"] != DBNull.Value)
                            dr["Value6"] = System.Math.Round((decimal)dr["Value12"] * (100 - (decimal)dr["Value8"]) / 100, 2);
                        #endregion
                        break;
                    // A new list price reprices the line with the current discount and refreshes
                    // the list total when a quantity is present.
                    case "Value12":
                        // neu nhhap chiet khau thi tinh don gia sau giam gia
                        #region neu nhhap chiet khau thi tinh don gia sau giam gia
                        if (dr["Value12"] != DBNull.Value && dr["Value8"] != DBNull.Value)
                            dr["Value6"] = System.Math.Round((decimal)dr["Value12"] * (100 - (decimal)dr["Value8"]) / 100, 2);
                        #endregion
                        if (dr["Value12"] != DBNull.Value && dr["Value1"] != DBNull.Value)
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
        /// Recomputes the unit cost in Value2 from stock valuation, using the item, the warehouse,
        /// the invoice date and the quantity. Nothing happens unless all three of the item, the
        /// quantity and the warehouse are set. Writing Value2 runs the Value2 case, which refreshes
        /// Value3.
        /// </summary>
        private void TinhGiaVonLaiTungDong(DataRow row)
        {
            ThoiDiemKhoaSo thoiDiemKhoaSo = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(dateNgay.DateTime);

            List<decimal> lstDonGia = new List<decimal>();

            if (row["VatTuHangHoa1ID"] is Guid && row["Value1"] is decimal && cmbKho.EditValue is Guid)
            {
                Guid vatTuHangHoaId = (Guid)row["VatTuHangHoa1ID"];
                row["Value2"] = TonKho.GetGiaVon((Guid)row["VatTuHangHoa1ID"], (Guid)cmbKho.EditValue, dateNgay.DateTime, (decimal)row["Value1"]);
            }
        }


        /// <summary>
        /// Fills tonTaiKhoNay with one item's stock in one warehouse, from the last closing point
        /// up to the invoice date, over a connection of its own. With either ID empty nothing is
        /// queried and the refs keep what the caller passed. SQL errors become a CustomException
        /// with a readable message, a CustomException passes through, and other exceptions are
        /// rethrown as a plain Exception with the same message. The connection is closed in every
        /// case.
        /// </summary>
        void TinhToanTon(Guid khoID, Guid vatTuHangHoaID, ref TonKho tonTaiKhoNay, ref TonKho tonToanBo)
        {

            SqlConnection conn = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
            try
            {
                if (khoID != Guid.Empty && vatTuHangHoaID != Guid.Empty)
                {
                    conn.Open();
                    SqlCommand cmd1 = conn.CreateCommand();
                    VatTuHangHoa vatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID(vatTuHangHoaID);
                    tonTaiKhoNay = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(cmd1, dateNgay.DateTime, khoID, vatTuHangHoaID);
                }
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new System.Exception(ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Lowers by one the quantity of the line for the entered item code. Stores whose name
        /// contains a certain text read the code from txtMaHang instead of cmbMaHang. Only the
        /// first line for that item is looked at, and a quantity of 1 or less is left alone, so the
        /// shortcut never takes a line down to zero.
        /// </summary>
        private void TruSoLuongBangPhimTat()
        {
            VatTuHangHoa hanghoa = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
            if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("THENAME"))
            {
                hanghoa = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(txtMaHang.Text);
            }
            if (hanghoa != null)
            {
                foreach (KhoanMucChungTu khoanMuc in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                {
                    if (khoanMuc.VatTuHangHoa1ID == hanghoa.ID)
                    {
                        if (khoanMuc.Value1 > 1)
                        {
                            khoanMuc.Value1 = khoanMuc.Value1 - 1;

                            // The info label is marked to show that a shortcut lowered a quantity.
                            // "SL+ | …" becomes "SL- | …", and a label without any SL marker gets
                            // "SL- | " in front, so "Kho A" becomes "SL- | Kho A".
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
        #endregion

        /// <summary>
        /// Typing in the item code box adds lines only while creating or modifying. Every key
        /// press, not only Enter, rebinds the grid and checks that a warehouse and a tax rate are
        /// chosen, and it warns and stops if either is missing.
        /// </summary>
        private void cmbMaHang_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                {
                    // The grid is bound to the line table of the first dependent voucher, the same
                    // collection that new lines are added to below.
                    customGridKhoanMuc.DataSource = this._ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable;
                    if (!(cmbKho.EditValue is Guid && (Guid)cmbKho.EditValue != Guid.Empty))
                    {
                        FrmWarning.Show("Thông báo", "Chưa chọn kho.");
                        return;
                    }
                    if (cmbThueSuat.EditValue == null || (Guid)cmbThueSuat.EditValue == Guid.Empty)
                    {
                        FrmWarning.Show("Thông báo", "Chưa chọn thuế suất");
                        cmbThueSuat.Focus();
                        return;
                    }
                    // Enter looks the code up among items in use. A match gets a new line with
                    // only its item set, and the rest of the line is left to be derived from that
                    // item.
                    if (e.KeyChar == (char)Keys.Enter)
                    {
                        VatTuHangHoa vatTuHangHoa = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
                        if (vatTuHangHoa != null && this._ChungTu != null)
                        {
                            KhoanMucChungTu item = this._ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.CreateNew();

                            item.VatTuHangHoa1ID = vatTuHangHoa.ID;
                            this._ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.Add(item);
                        }
                        else if(vatTuHangHoa==null)
                        {
                            // Unknown codes are reported, and focus goes back to the code box, or
                            // to txtMaHang when it is visible, with its text selected for
                            // retyping.
                            Store store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                            // Creating an item from this screen is offered only in VALRAREL stores,
                            // and only when the configuration allows it. Every other case just
                            // reports the unknown code.
                            if (!store.Ten.ToUpper().Contains("VALRAREL"))
                            {
                                System.Windows.Forms.MessageBox.Show("Hàng hóa chưa có trong danh mục.");
                                this.cmbMaHang.Focus();
                                this.cmbMaHang.Select();
                                if (txtMaHang.Visible)
                                {
                                    txtMaHang.Focus();
                                    txtMaHang.SelectAll();
                                }
                            }
                            else
                            {
                                if (Config.DuocPhepTaoHangMoiBanLe == DuocPhepTaoMoiHangHoaTrongManHinhBanLeHayKhong.DuocPhep)
                                {
                                    //Create new goods in ban le screen
                                    if (MessageBox.Show("Hàng hóa chưa có trong danh mục.\n Bạn có muốn nhập hàng hóa mới", "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
                                    {
                                        // The shortened item editor opens with the typed code
                                        // filled in. On OK the new item is put into the code box,
                                        // and on cancel focus moves on as with Tab.
                                        FrmEditHangHoa_RutGonChoBanLe frm = new FrmEditHangHoa_RutGonChoBanLe(cmbMaHang.Text, "Nhập tên hàng hóa vào đây");
                                        if (frm.ShowDialog() == DialogResult.OK)
                                        {
                                            VatTuHangHoa vthh = (VatTuHangHoa)frm.DoiTuong;
                                            cmbMaHang.EditValue = vthh.ID;
                                        }
                                        else
                                        {
                                            SendKeys.Send("{TAB}");
                                        }

                                    }
                                }
                                else
                                {
                                    System.Windows.Forms.MessageBox.Show("Hàng hóa chưa có trong danh mục.");
                                    this.cmbMaHang.Focus();
                                    this.cmbMaHang.Select();
                                    if (txtMaHang.Visible)
                                    {
                                        txtMaHang.Focus();
                                        txtMaHang.SelectAll();
                                    }
                                }
                            }

                        }
                        // Focus returns to the code box after each Enter, so the next code can be
                        // typed straight away.
                        cmbMaHang.Select();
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
