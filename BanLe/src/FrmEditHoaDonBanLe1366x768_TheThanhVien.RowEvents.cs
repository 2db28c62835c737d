/*
 * Handles the buttons, grid events and payment boxes of a retail sales invoice form. A grid edit
 * raises DataTable_ColumnChanged, which fills in the sibling price, amount, discount and tax
 * columns of that row. When the chosen item has too little stock, the row is stored in
 * _DetectedHangTonAm; the following DataTable_RowChanged removes it, refreshes the totals and
 * sends them to any open FrmEditHoaDonBanLe_ForShow. The flag fields _AllowShowMessageXuatHangAm
 * and _AllowSave carry state from one column event to the next. The button handlers hand off to
 * Save, SaveAndPrint, PrintQuaCrystalReport, Reset or Edit, and report any failure through
 * FrmExceptionNotifier.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CustomControls;
using DevExpress.XtraEditors;
using GeneralLibs;
using Lists;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using BasicForms;
namespace BanLe
{
    public partial class FrmEditHoaDonBanLe1366x768_TheThanhVien : BasicForms.FrmBase
    {
        /// <summary>
        /// Kiểm tra xem cái bill này có được save không ?
        /// </summary>
        /// <returns></returns>
        protected bool CheckXuatHangAm()
        {
            // A warehouse must be picked before anything else, even when negative stock is
            // allowed, because the stock lookup below needs a warehouse ID.
            if (!(cmbKho.EditValue is Guid) ||           (Guid)cmbKho.EditValue == Guid.Empty)
            {                 throw new CustomException("Phải chọn kho trước khi bán thuốc.");
            }
            // Any setting other than KhongDuocPhep skips the stock check entirely and lets the
            // bill be saved.
            if (Config.DuocPhepXuatHangAm != DuocPhepXuatHangAmHayKhong.KhongDuocPhep) return true;
            
            {
                // A single connection serves the stock query for every line. The finally block
                // closes it whether the loop finishes or throws.
                SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
                try
                {
                    conn.Open();
                    SqlCommand cmd=conn.CreateCommand();
                    // Only the first dependent voucher's line items are checked against stock.
                    Vouchers.ChungTu ct = _ChungTu.DanhSachChungTuPhuThuoc[0];                     ThoiDiemKhoaSo tdks = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(dateNgay.DateTime);
                    foreach (Vouchers.KhoanMucChungTu kmct in ct.DanhSachKhoanMuc)
                    {
                        // Stock is computed from the last closing point up to one second before
                        // the invoice timestamp. For example, with 3 units on hand and a line
                        // quantity (Value1) of 5, the next line throws a user error that names the
                        // item.
                        var ont = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(cmd, dateNgay.DateTime.AddSeconds(-1), (Guid)cmbKho.EditValue, kmct.VatTuHangHoa1ID);
                        if (ont.SoLuong < kmct.Value1) throw new CustomException(string.Format("Không đủ thuốc {0} để xuất", DanhMucVatTuHangHoa.Instance.GetByID(kmct.VatTuHangHoa1ID).Ten), ExceptionType.GeneralUserError);
                    }
                }
                catch (SqlException sqlex)
                {
                    // SQL errors are turned into a CustomException carrying a readable message.
                    // CustomExceptions raised inside the loop are rethrown as they are.
                    throw new CustomException(CustomException.GetSqlExceptionMessage(sqlex));
                }
                catch (Exception ex)
                {                     if (ex is CustomException) throw ex;
                    throw new Exception(ex.Message);
                }
                finally
                {
                    conn.Close();
                }
            }
            return true;
        }

        private void TinhDoanhSo()
        {
        }

        /// <summary>
        /// Nhấn nút lưu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // When the current store name contains this fixed marker, the user is asked
                // whether to print. Yes saves and prints, and No only saves. Every other store
                // saves without asking.
                if (DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
                {
                    if (MessageBox.Show("Hóa đơn là được lưu. Bạn có muốn In hay không?", "Xác nhận", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        SaveAndPrint();
                    }
                    else
                    {
                        Save();
                    }
                }
                else
                    this.Save();
            }
            catch (Exception ex)
            {
                // A failed save is shown to the user and logged, so the form stays open with its
                // data.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Nhấn nút lưu và in
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaveAndPrint_Click(object sender, EventArgs e)
        {
            try
            {
                SaveAndPrint();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Nhấn nút in
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Prints the current invoice through the Crystal Reports routine.
                PrintQuaCrystalReport();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Nhấn nút tạo mới biểu mẫu khác
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCreateNew_Click(object sender, EventArgs e)
        {
            try
            {
                // Passing true to Reset starts a new blank invoice on this form.
                Reset(true);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Nhấn nút đóng
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Nhấn nút cho phép sửa
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // Editing is allowed for a fixed super-admin user name, for any user whose role
                // list has the "Admin" key, or for a user name whose upper-case form contains
                // "QUANLY". Everyone else only sees a refusal message.
                if(CustomSecurity.User.CurUser.UserName=="SupAdmin"||CustomSecurity.User.CurUser.RoleList.ContainsKey("Admin")||CustomSecurity.User.CurUser.UserName.ToUpper().Contains("QUANLY"))
                    Edit();
                else
                {
                    MessageBox.Show("Không được phép sửa hóa đơn sau khi lưu.");
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Thoát màn hình
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmEditHoaDonBanLe_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The unsaved prompt is considered only for a voucher that has a non-empty ID.
                if (_ChungTu != null && _ChungTu.ChungTuID != Guid.Empty)
                {
                    // The voucher type code is used to exclude order and stock-count documents
                    // from the save prompt.
                    string loaichungtu = DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ma;
                    int rowscount = 0;
                    // The row count stays 0 unless the grid is bound to a DataTable, and a count
                    // of 0 suppresses the prompt.
                    if (customGridKhoanMuc.DataSource is DataTable) rowscount = (customGridKhoanMuc.DataSource as DataTable).Rows.Count;
                    // The prompt appears only when the form is not in CreatingNew state, the type
                    // is neither PhieuDatHang nor PhieuKiemKe, and the grid has at least one row.
                    if (_EditState != EditState.CreatingNew
                        && loaichungtu != "PhieuDatHang" && loaichungtu != "PhieuKiemKe" && rowscount > 0)
                    {
                        if (MessageBox.Show("Chứng từ này chưa Lưu. Bạn có muốn Lưu không?", "Cảnh báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            // Answering Yes saves and prints. Answering No lets the form close
                            // without saving.
                            SaveAndPrint();
                        }
                    }
                }
                else
                    e.Cancel = false;
            }
            catch (Exception ex)
            {
                // The DataRow error raised for a row already removed from its table is ignored, so
                // the form still closes. Any other error cancels the close and is reported.
                if (!ex.Message.StartsWith("This row has been removed from a table and does not have any data.  BeginEdit() will allow creation of new data in this row."))
                {
                    e.Cancel = true;
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
            }
        }

        private void DataTable_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            try
            {
                // Deleting a grid row changes the sums, so the totals are recalculated.
                FillTongCong();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Hàm này sẽ lấy thông tin từ mỗi dòng ra và đổ vào textbox tương ứng 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            try
            {
                // With no warehouse chosen, the row marked by the column handler is taken out of
                // the grid table.
                if (!(cmbKho.EditValue is Guid) ||           (Guid)cmbKho.EditValue == Guid.Empty)
                {
                    if (_DetectedHangTonAm != null)
                    {
                        if (customGridKhoanMuc.DataSource is DataTable) (customGridKhoanMuc.DataSource as DataTable).Rows.Remove(_DetectedHangTonAm);
                        _DetectedHangTonAm = null;
                    }
                }
                // When negative stock is not allowed, the row marked as short of stock is also
                // removed. Clearing the field afterwards stops a second removal.
                if (Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                {
                    if (_DetectedHangTonAm != null)
                    {
                        if (customGridKhoanMuc.DataSource is DataTable) (customGridKhoanMuc.DataSource as DataTable).Rows.Remove(_DetectedHangTonAm);
                        _DetectedHangTonAm = null;
                    }
                }
                // Totals are refreshed after any removal so that they exclude the dropped row.
                FillTongCong();
                try
                {
                    // Every open customer-display form receives the item count, total, cash given
                    // and change, along with the grid data source. Errors in this step are
                    // swallowed, so a display problem never blocks editing.
                    FormCollection forms = Application.OpenForms;
                    foreach (Form item in forms)
                    {
                        if (item is FrmEditHoaDonBanLe_ForShow)
                        {
                            FrmEditHoaDonBanLe_ForShow.TranferData(
                                new List<object> { txtTongDauHang.EditValue, txtTongSoTien.EditValue, txtSoTienKhachDua.EditValue, txtSoTienTraLai.EditValue }
                                , _GridDataSouce
                                );
                        }
                    }
                }
                catch(Exception ex)
                {

                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// The switch runs on the column caption. Most handlers write a dependent column only when
        /// its value differs, because each write raises this event again for that column. The
        /// equality check ends the chain instead of letting it bounce back and forth.
        /// </summary>
        private void DataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            try
            {
                DataRow row = e.Row;
                switch (e.Column.Caption)
                {
                    case "VatTuHangHoa1ID":
                        // Only runs once the item column holds a Guid, meaning an item has been
                        // picked.
                        if (row != null && row["VatTuHangHoa1ID"] is Guid)
                        {
                            try
                            {
                                if (!(cmbKho.EditValue is Guid) ||           (Guid)cmbKho.EditValue == Guid.Empty)
                                {
                                    // With no warehouse, the row is marked for removal and a Down
                                    // key is sent so the grid leaves the row. That lets RowChanged
                                    // remove it.
                                    BasicForms.FrmWarning.Show("Thông báo", "Chưa chọn kho.");
                                    _DetectedHangTonAm = row;
                                    SendKeys.Send("{DOWN}");
                                    return;
                                }
                            }
                            catch(Exception ex)
                            {

                            }
                            try                     
                            {
                                TonKho tonTaiKhoNay = null;
                                TonKho tonToanBo = null;
                                // Stock rules differ by store. For the marked store, the row is
                                // dropped only when negative stock is not allowed; otherwise the
                                // shortage message is shown and the row is kept. Other stores
                                // check stock only when it is disallowed.
                                if (DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
                                {
                                    if (Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                                    {
                                        TinhToanTon((Guid)cmbKho.EditValue, (Guid)row["VatTuHangHoa1ID"], ref tonTaiKhoNay, ref tonToanBo);
                                        // The quantity is cut to an int before the test. For
                                        // example, 0.5 units on hand becomes 0 and counts as out
                                        // of stock.
                                        if ((int)tonTaiKhoNay.SoLuong <= 0)
                                        {
                                            // Clearing this flag stops the Value1 handler from
                                            // showing a second shortage message for the same row.
                                            _AllowShowMessageXuatHangAm = false;
                                            MessageBox.Show(string.Format("Không đủ thuốc {0} để xuất", DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten));
                                            _DetectedHangTonAm = row;
                                            SendKeys.Send("{DOWN}");
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        TinhToanTon((Guid)cmbKho.EditValue, (Guid)row["VatTuHangHoa1ID"], ref tonTaiKhoNay, ref tonToanBo);
                                        if ((int)tonTaiKhoNay.SoLuong <= 0)
                                        {
                                            _AllowShowMessageXuatHangAm = false;
                                            MessageBox.Show(string.Format("Không đủ thuốc {0} để xuất", DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten));
                                        }
                                    }
                                }
                                else if (Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                                {
                                    TinhToanTon((Guid)cmbKho.EditValue, (Guid)row["VatTuHangHoa1ID"], ref tonTaiKhoNay, ref tonToanBo);
                                    if ((int)tonTaiKhoNay.SoLuong <= 0)
                                    {
                                        _AllowShowMessageXuatHangAm = false;
                                        MessageBox.Show(string.Format("Không đủ thuốc {0} để xuất", DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten));
                                        _DetectedHangTonAm = row;
                                        SendKeys.Send("{DOWN}");
                                        return;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                
                            }

                            // A new row gets quantity 1. Writing it raises the Value1 case, which
                            // checks stock and fills in the line amounts.
                            if (!(row["Value1"] is decimal))
                                row["Value1"] = 1;
                            else
                                TinhGiaVonLaiTungDong(row);
                            VatTuHangHoa vatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
                            DoiTuongNghiepVu doituong = null;
                            if (cmbDoiTuong.EditValue is Guid && (Guid)cmbDoiTuong.EditValue != Guid.Empty)
                            {
                                doituong = DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbDoiTuong.EditValue);
                            }
                            KhuyenMai.DoiTuongKhuyenMai dtkm = null;
                            // A customer's VIP discount above zero takes priority over the item's
                            // own retail discount.
                            if (doituong != null && doituong.ChietKhauTheVIP > 0)
                            {
                                // Value8 is set before Value12, so the Value12 handler below
                                // computes Value6 with the new discount.
                                row["Value8"] = doituong.ChietKhauTheVIP;
                            }
                            else
                            {
                                row["Value8"] = vatTuHangHoa.ChietKhauBanLe;
                            }
                            // Setting Value12 raises its own case, which sets Value6 and Value13.
                            // For example, GiaBia 100000 with Value8 10 gives Value6 = 90000 and
                            // Value13 = Value1 × 100000.
                            row["Value12"] = vatTuHangHoa.GiaBia;
                            row["Value11"] = vatTuHangHoa.PhanTramHoaHongChoNV;
                            // Value2 is set to 85% of GiaBia. For example, 100000 gives 85000,
                            // which raises the Value2 case and then fills Value3.
                            row["Value2"] = vatTuHangHoa.GiaBia * 0.85M;
                        }
                        break;
                    case "Value1":
                        {
                            if (row["Value1"] is decimal)
                            {                                                                                                                         TonKho tonTaiKhoNay = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(dateNgay.DateTime.AddSeconds(-1), (Guid)cmbKho.EditValue, (Guid)row["VatTuHangHoa1ID"]);
                                // Quantity is checked against stock as of one second before the
                                // invoice time, and only when negative stock is not allowed.
                                if (tonTaiKhoNay.SoLuong < (decimal)row["Value1"] && Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                                {
                                    // The message appears unless the item handler has just shown
                                    // one. The flag is then set back to true, so later quantity
                                    // edits warn again.
                                    if (_AllowShowMessageXuatHangAm)
                                        MessageBox.Show(string.Format("Không đủ thuốc {0} để xuất", DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten));
                                    _AllowShowMessageXuatHangAm = true;
                                    // _AllowSave stays false until a quantity passes this check.
                                    _AllowSave = false;
                                    // On a shortage, the quantity falls back to Value13 / Value12
                                    // when that ratio differs from the entered value; otherwise it
                                    // is cleared. For example, Value13 200000 and Value12 100000
                                    // bring it back to 2. The write raises this case once more.
                                    if (row["Value12"] is decimal && row["Value13"] is decimal && (decimal)row["Value1"] != (decimal)row["Value13"] / (decimal)row["Value12"])
                                        row["Value1"] = (decimal)row["Value13"] / (decimal)row["Value12"];
                                    else
                                        row["Value1"] = DBNull.Value;
                                }
                                else
                                {
                                    _AllowSave = true;
                                    // Value3 = Value1 × Value2 and Value5 = Value1 × Value4. Each
                                    // is written only when its stored value differs.
                                    if (row["Value2"] is decimal)
                                        if (!(row["Value3"] is decimal) || (decimal)row["Value3"] != (decimal)row["Value1"] * (decimal)row["Value2"])
                                            row["Value3"] = (decimal)row["Value1"] * (decimal)row["Value2"];
                                    if (row["Value4"] is decimal)
                                        if (!(row["Value5"] is decimal) || (decimal)row["Value5"] != (decimal)row["Value1"] * (decimal)row["Value4"])
                                            row["Value5"] = (decimal)row["Value1"] * (decimal)row["Value4"];
                                    // Unit-based pricing applies only when CheckKhachHangCu is
                                    // false for the current store name.
                                    if (!CommonLib.CheckKhachHangCu(DanhMucStore.CurrentStoreNameUpper()))
                                    {
                                        VatTuHangHoa vthh = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
                                        decimal soluong = CommonLib.ConvertToDecimal(row["Value1"]);
                                        if (vthh != null)
                                        {
                                            // A per-base-unit price comes from whichever
                                            // unit-conversion factor is set. With only DVT2 set,
                                            // GiaBanLeDVT2 120000 over factor 10 gives 12000. With
                                            // both set, the factor equal to the quantity wins. If
                                            // neither matches, Value6 and Value12 stay as they
                                            // are. In the chained write, Value12 is assigned
                                            // before Value6.
                                            if (vthh.GiaTriQuyDoiDVT2 != 0 && vthh.GiaTriQuyDoiDVT3 == 0)
                                                row["Value6"] = row["Value12"] = vthh.GiaBanLeDVT2 / vthh.GiaTriQuyDoiDVT2;
                                            else if (vthh.GiaTriQuyDoiDVT2 == 0 && vthh.GiaTriQuyDoiDVT3 != 0)
                                                row["Value6"] = row["Value12"] = vthh.GiaBanLeDVT3 / vthh.GiaTriQuyDoiDVT3;
                                            else if (vthh.GiaTriQuyDoiDVT2 == soluong)
                                                row["Value6"] = row["Value12"] = vthh.GiaBanLeDVT2 / vthh.GiaTriQuyDoiDVT2;
                                            else if (vthh.GiaTriQuyDoiDVT3 == soluong)
                                                row["Value6"] = row["Value12"] = vthh.GiaBanLeDVT3 / vthh.GiaTriQuyDoiDVT3;
                                        }
                                    }
                                    // Value13 = Value1 × Value12 and Value7 = Value1 × Value6,
                                    // each written only when its stored value differs.
                                    if (row["Value12"] is decimal)
                                        if (!(row["Value13"] is decimal) || (decimal)row["Value13"] != (decimal)row["Value1"] * (decimal)row["Value12"])
                                            row["Value13"] = (decimal)row["Value1"] * (decimal)row["Value12"];
                                    if (row["Value6"] is decimal)
                                        if (!(row["Value7"] is decimal) || (decimal)row["Value7"] != (decimal)row["Value1"] * (decimal)row["Value6"])
                                            row["Value7"] = (decimal)row["Value1"] * (decimal)row["Value6"];
                                }
                            }
                            break;
                        }
                    case "Value2":
                        {
                            // Value3 follows Value2 only when a quantity is present and Value2 is
                            // above zero. For example, 4 × 12500 gives 50000.
                            if (row["Value1"] is decimal)
                                if ((decimal)row["Value2"] > 0)
                                    if (!(row["Value3"] is decimal) || (decimal)row["Value3"] != (decimal)row["Value1"] * (decimal)row["Value2"])
                                        row["Value3"] = (decimal)row["Value1"] * (decimal)row["Value2"];
                            break;
                        }
                    case "Value3":
                        {
                            // The reverse of the Value2 case. With quantity 4 and Value3 50000,
                            // Value2 becomes 12500. A zero or missing quantity leaves Value2 as it
                            // is.
                            if (row["Value1"] is decimal)
                                if ((decimal)row["Value1"] > 0)
                                    if (!(row["Value2"] is decimal) || (decimal)row["Value2"] != (decimal)row["Value3"] / (decimal)row["Value1"])
                                        row["Value2"] = (decimal)row["Value3"] / (decimal)row["Value1"];
                            break;
                        }
                    case "Value4":
                        {
                            // With a tax rate selected, Value6 = Value4 / (1 − MucThueSuat). For
                            // example, Value4 90000 at a rate of 0.1 gives 100000.
                            if ((Guid)cmbThueSuat.EditValue != Guid.Empty)
                            {
                                Guid thuesuatid = (Guid)cmbThueSuat.EditValue;
                                if (!(row["Value6"] is decimal) || (decimal)row["Value6"] != (decimal)row["Value4"] / (1 - DanhMucThueSuat.Instance.GetByID(thuesuatid).MucThueSuat))
                                    row["Value6"] = (decimal)row["Value4"] / (1 - DanhMucThueSuat.Instance.GetByID(thuesuatid).MucThueSuat);

                            }
                            // Value5 is always recomputed here, with no equality check.
                            if (row["Value1"] is decimal && row["Value4"] is decimal)
                                row["Value5"] = (decimal)row["Value1"] * (decimal)row["Value4"];
                            break;
                        }
                    case "Value6":// Đây là giá bán thực, dc tính nếu sửa gt " giá có VAT" 

                        {
                            // With a tax rate, Value4 = Value6 − Value6 × MucThueSuat. For
                            // example, 100000 at 0.1 gives 90000, the inverse of the Value4 case.
                            // With no tax rate, Value4 equals Value6.
                            if ((Guid)cmbThueSuat.EditValue != Guid.Empty)
                            {
                                Guid thuesuatid = (Guid)cmbThueSuat.EditValue;
                                ThueSuat ts = DanhMucThueSuat.Instance.GetByID(thuesuatid);
                                if (ts != null)
                                    if (!(row["Value4"] is decimal) || (decimal)row["Value4"] != (decimal)row["Value6"] - (decimal)row["Value6"] * DanhMucThueSuat.Instance.GetByID(thuesuatid).MucThueSuat)
                                        row["Value4"] = (decimal)row["Value6"] - (decimal)row["Value6"] * DanhMucThueSuat.Instance.GetByID(thuesuatid).MucThueSuat;
                            }
                            else
                                row["Value4"] = (decimal)row["Value6"];
                            // ConvertToDecimal is used for the comparison so that Value7 is
                            // written only when it differs from Value6 × Value1.
                            if (row["Value1"] is decimal && row["Value6"] is decimal)
                            {
                                decimal val7 = CommonLib.ConvertToDecimal(row["Value7"]);
                                decimal val6 = CommonLib.ConvertToDecimal(row["Value6"]);
                                decimal val1 = CommonLib.ConvertToDecimal(row["Value1"]);
                                if (val7 != val6 * val1)
                                    row["Value7"] = val6 * val1;
                            }
                            // Value8 becomes the percent below Value12. For example, Value6 90000
                            // against Value12 100000 gives 10. A zero Value12 skips this step to
                            // avoid dividing by zero.
                            decimal val12 = CommonLib.ConvertToDecimal(row["Value12"]);
                            if (val12 != 0)
                            {
                                if (!(row["Value12"] is decimal) || !(row["Value6"] is decimal) || !(row["Value8"] is decimal) || (decimal)row["Value8"] != 100 - (decimal)row["Value6"] * 100 / val12)
                                {
                                    row["Value8"] = 100 - (decimal)row["Value6"] * 100 / val12;
                                }
                            }
                            break;
                        }
                    case "Value7":
                        {
                            // The unit price is derived from the line amount. For example, Value7
                            // 60000 over quantity 3 gives Value6 20000. A zero quantity leaves
                            // Value6 unchanged.
                            if (row["Value1"] is decimal && row["Value7"] is decimal && (decimal)row["Value1"] != 0)
                                    if ((decimal)row["Value6"] != (decimal)row["Value7"] / (decimal)row["Value1"])
                                        row["Value6"] = (decimal)row["Value7"] / (decimal)row["Value1"];
                            
                            VatTuHangHoa vthh = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
                            // Item-based points. For example, Value7 200000 at PhanTramTichDiem 5
                            // with SoTienDuoc1Diem 1000 gives Value10 = 200000 × 5 / 100 / 1000 =
                            // 10.
                            if (Config.PhuongPhapTichDiem == PhuongPhapTichDiem.TheoHangHoa && vthh.PhanTramTichDiem > 0)
                            {
                                row["Value10"] = ((decimal)row["Value7"] * vthh.PhanTramTichDiem / 100 / Config.SoTienDuoc1Diem);
                            }
                            // Totals are refreshed because the line amount changed.
                            FillTongCong();
                            break;
                        }
                    case "Value8":
                        {
                            // Value6 = Value12 less Value8 percent, rounded to a whole number with
                            // ties going to even. For example, 33333 at 10 gives 29999.7, which
                            // rounds to 30000. The Value6 case then resets Value8 to about 9.9991
                            // to match the rounded price. This round trip stops after one pass.
                            if (row["Value12"] != DBNull.Value && (row["Value8"] != DBNull.Value))
                            {
                                row["Value6"] = Math.Round(((decimal)row["Value12"] * (100 - (decimal)row["Value8"]) / 100));
                            }
                            break;
                        }
                    case "Value12":
                        {
                            if (row["Value12"] != DBNull.Value && (row["Value8"] != DBNull.Value))
                            {
                                // Same discount formula as the Value8 case, so a new Value12
                                // updates the net price at once.
                                row["Value6"] = Math.Round(((decimal)row["Value12"] * (100 - (decimal)row["Value8"]) / 100));
                            }
                            // Value13 is recomputed only when both Value12 and the quantity are
                            // non-null.
                            if(row["Value12"]!=DBNull.Value && row["Value1"]!=DBNull.Value)
                            e.Row["Value13"] = (decimal)e.Row["Value1"] * (decimal)e.Row["Value12"];
                            break;
                        }
                }
            }
            catch (Exception ex)                 
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void TinhGiaVonLaiTungDong(DataRow row)
        {
            try
            {
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        private void TinhToanTon(Guid khoID, Guid vatTuHangHoaID, ref TonKho tonTaiKhoNay, ref TonKho tonToanBo)
        {
            // The connection is opened only when both IDs are non-empty, and the finally block
            // closes it either way.
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                if (khoID != Guid.Empty && vatTuHangHoaID != Guid.Empty)
                {
                    conn.Open();
                    SqlCommand cmd = conn.CreateCommand();
                    VatTuHangHoa vatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID(vatTuHangHoaID);
                    // Only tonTaiKhoNay is set here. It uses stock up to dateNgay itself, not one
                    // second before. With an empty warehouse or item ID, it keeps the value passed
                    // in.
                    tonTaiKhoNay = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(cmd, dateNgay.DateTime, khoID, vatTuHangHoaID);
                }
            }
            catch (SqlException sqlex)
            {
				// SQL errors become a CustomException with a readable message, while other errors
				// are rethrown with their message.
				throw new CustomException(CustomException.GetSqlExceptionMessage(sqlex));
            }
            catch (Exception ex)
            {                 if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        private void txtTongSoTien_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Redeemed points are turned into money at SoTienDuoc1Diem each and added to the
                // cash given.
                decimal thanhtien = CommonLib.ConvertToDecimal(txtDiemTruThuong.EditValue) * Config.SoTienDuoc1Diem;
                // The result updates only when both cash given and total are decimals.
                if (txtSoTienKhachDua.EditValue is decimal && txtTongSoTien.EditValue is decimal)
                    if ((decimal)txtSoTienKhachDua.EditValue + thanhtien >= (decimal)txtTongSoTien.EditValue)
                    {
                        lblTienThua.Text = "Tiền thừa";
                        // Change due is the cash given plus redeemed points minus the total. For
                        // example, 500000 - 430000 = 70000.
                        txtSoTienTraLai.EditValue = (decimal)txtSoTienKhachDua.EditValue + thanhtien - (decimal)txtTongSoTien.EditValue;
                    }
                    else
                    {
                        // Shortfall branch. For example, cash 400000 plus 10 points × 1000,
                        // against a total of 430000, shows 20000 short.
                        lblTienThua.Text = "Tiền thiếu ";
                        txtSoTienTraLai.EditValue = (decimal)txtTongSoTien.EditValue - ((decimal)txtSoTienKhachDua.EditValue + thanhtien);
                    }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void txtSoTienKhachDua_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                decimal sotienphaitra = 0;
                decimal sotienkhachdua = 0;
                decimal thanhtien=0;
                // ConvertToDecimal is used on every input here, so this handler runs even when a
                // box is not yet a decimal.
                sotienphaitra = CommonLib.ConvertToDecimal(txtTongSoTien.EditValue);
                sotienkhachdua = CommonLib.ConvertToDecimal(txtSoTienKhachDua.EditValue);
                thanhtien = CommonLib.ConvertToDecimal(txtDiemTruThuong.EditValue)*Config.SoTienDuoc1Diem;
                if ((sotienkhachdua+thanhtien) >= sotienphaitra)
                {
                    lblTienThua.Text = "Tiền thừa";
                    txtSoTienTraLai.EditValue = sotienkhachdua+thanhtien - sotienphaitra;
                    // The colour marks the result: sky blue for change due, pink for money still
                    // owed.
                    txtSoTienTraLai.BackColor = System.Drawing.Color.SkyBlue;
                }
                else
                {
                    lblTienThua.Text = "Tiền thiếu ";
                    txtSoTienTraLai.EditValue = sotienphaitra - (sotienkhachdua + thanhtien);
                    txtSoTienTraLai.BackColor = System.Drawing.Color.Pink;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void cmbDoiTuong_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus to the next control by sending a Tab key.
            if (e.KeyChar == (char)Keys.Enter)
            {
                SendKeys.Send("{TAB}");
            }
        }

        private void cmbKho_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A newly chosen, non-empty warehouse is saved to the local settings file as the
                // default for later sessions.
                if (cmbKho.EditValue is Guid && (Guid)cmbKho.EditValue != Guid.Empty && (Guid)cmbKho.EditValue != LocalSettings.HeThong.KhoID)
                {
                    LocalSettings.HeThong.KhoID = (Guid)cmbKho.EditValue;
                    LocalSettings.HeThong.Save2File();
                }
                // A cleared combo is set to Guid.Empty so that the cast below does not fail on
                // null.
                if (cmbKho.Text == "" && cmbKho.EditValue == null) cmbKho.EditValue = Guid.Empty;
                
                Kho kho = DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);
                // For a store whose name contains this fixed marker, the voucher number is left
                // unchanged.
                if (_Store.Ten.ToUpper().Contains("QUAMEVIA"))
                {
                    return;
                }
                // For this store, the number is generated with a prefix made of the warehouse code
                // followed by "BL", plus the argument 7. With no matching warehouse, the plain
                // generator is used. All other stores use the plain generator.
                if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                {
                    if(kho!=null)
                        txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe")).ID,kho.Ma+"BL",7, true);
                    else
                        txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe")).ID,  true);
                }
                else
                txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe")).ID, true);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void TruSoLuongBangPhimTat()
        {

        }
    }
}
