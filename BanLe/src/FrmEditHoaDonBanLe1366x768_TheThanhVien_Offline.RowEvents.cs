/*
 * Handles the retail sale form's line grid and buttons: it checks store stock before a sale is
 * saved, fills the member-card selector, and reacts to edits in the grid's DataTable.
 * DataTable_ColumnChanged keeps each row's linked columns in step. Every value it writes raises
 * ColumnChanged again, so one edit cascades through several cases until the not-equal guards find
 * nothing left to change. An item rejected for a missing store or missing stock is kept in
 * _DetectedHangTonAm, and DataTable_RowChanged removes it later; that handler also refreshes
 * totals and sends them to any open FrmEditHoaDonBanLe_ForShow.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Lists;
using Vouchers;
using CustomControls;
using DevExpress.XtraEditors;
using GeneralLibs;
using KhuyenMai;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe1366x768_TheThanhVien_Offline : BasicForms.FrmBase
    {
        #region Methods
        /// <summary>
        /// Checks that the chosen store holds enough stock for every line of the first dependent
        /// voucher of _ChungTu. The method either throws or returns true. A missing store, a line
        /// whose stock is below its Value1, or any database error ends in an exception. The
        /// database is queried only when Config forbids negative stock; otherwise the method
        /// returns true without a query.
        /// </summary>
        protected bool CheckXuatHangAm()
        {
            // This reads as (EditValue is Guid) == false, so both an unset combo and Guid.Empty
            // stop the check.
            if (cmbKho.EditValue is Guid == false || (Guid)cmbKho.EditValue == Guid.Empty)
            {
                throw new CustomException("Phải chọn kho trước khi bán thuốc.");
            }
            if (Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
            {
                SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
                try
                {
                    conn.Open();
                    SqlCommand cmd = conn.CreateCommand();

                    // Lines come from DanhSachChungTuPhuThuoc[0]. An empty list makes this index
                    // throw, and the generic catch below rethrows that as a plain Exception.
                    ChungTu ctp = _ChungTu.DanhSachChungTuPhuThuoc[0];
                    ThoiDiemKhoaSo tdks = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(dateNgay.DateTime);
                    foreach (Vouchers.KhoanMucChungTu kmctp in ctp.DanhSachKhoanMuc)
                    {
                        // One command on the open connection is reused for every line. Stock is
                        // summed for this store and item from the nearest closing point up to one
                        // second before the document date. For example, 3 on hand against a Value1
                        // of 5 fails.
                        TonKho tk = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(cmd, dateNgay.DateTime.AddSeconds(-1), (Guid)cmbKho.EditValue, kmctp.VatTuHangHoa1ID);
                        if (tk.SoLuong < kmctp.Value1)
                        {
                            // Each of the three exit paths by exception closes the progress window
                            // first.
                            BasicForms.FrmProgressBar.FinishShowProgress();
                            throw new CustomException("Không đủ thuốc " + DanhMucVatTuHangHoa.Instance.GetByID(kmctp.VatTuHangHoa1ID).Ten + " để xuất", ExceptionType.GeneralUserError);
                        }
                    }
                }
                catch (SqlException ex)
                {
                    BasicForms.FrmProgressBar.FinishShowProgress();
                    throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                }
                catch (Exception ex)
                {
                    BasicForms.FrmProgressBar.FinishShowProgress();
                    // The out-of-stock CustomException thrown above also lands in this catch and
                    // is rethrown as is. Any other error becomes a plain Exception that carries
                    // only its message.
                    if (ex is CustomException) throw ex;
                    throw new Exception(ex.Message);
                }
                finally
                {
                    // The connection is closed on every path, including the throws.
                    conn.Close();
                }
            }
            return true;
        }
        /// <summary>
        /// Shows either the member-card combo or the card password box in the same spot. For the
        /// combo, it binds every row of A0_DMThanhVien. It then tries to preselect the member whose
        /// card code matches _ChungTu.MaTheThanhVien; this runs in both modes, and a failed lookup
        /// leaves the combo's value as it was.
        /// </summary>
        private void SetDatasourceTheThanhVien()
        {
            if (_ShowTheThanhVienCombo)
            {
                cmbTheThanhVien.Visible = true;
                // Both controls use the point (113, 26), so only the visible one occupies that
                // slot.
                cmbTheThanhVien.Location = new Point(113, 26);

                txtTheThanhVienPassword.Visible = false;

                try
                {
                    SqlDataAdapter adapter = new SqlDataAdapter();
                    DataTable table = new DataTable();

                    string SQL = String.Format(@"SELECT * FROM A0_DMThanhVien");

                    // The result is kept in _TableTheThanhVien. When it is null, the combo keeps
                    // its previous source and columns.
                    _TableTheThanhVien = CommonLib.GetDataBySql(SQL);

                    if (_TableTheThanhVien != null)
                    {
                        cmbTheThanhVien.PopupWidth = 600;
                        cmbTheThanhVien.PopupHeight = 297;

                        // The combo displays HoTen and yields the id column as its value, which is
                        // the kind of value the preselect below assigns.
                        cmbTheThanhVien.DataSource = _TableTheThanhVien.DefaultView;
                        cmbTheThanhVien.DisplayColumn = "HoTen";
                        cmbTheThanhVien.ValueColumn = "id";
                        cmbTheThanhVien.AddVisibleColumn("MaThe", "Mã", 100, 1);
                        cmbTheThanhVien.AddVisibleColumn("HoTen", "Tên", 200, 2);
                        cmbTheThanhVien.AddVisibleColumn("DienThoai", "Điện thoại", 100, 3);
                        cmbTheThanhVien.AddVisibleColumn("CMND", "CMND", 100, 4);
                    }
                }
                catch (Exception ex)
                {

                }
            }
            else
            {
                // Without the combo, the password box takes the slot, but the member preselect
                // below still sets the hidden combo.
                txtTheThanhVienPassword.Visible = true;
                txtTheThanhVienPassword.Location = new Point(113, 26);

                cmbTheThanhVien.Visible = false;
            }

            try
            {
                cmbTheThanhVien.EditValue = ((DoiTuong)DanhMucThanhVien.Instance.GetByMaThe(_ChungTu.MaTheThanhVien)).ID;
            }
            catch (Exception ex)
            {

            }
        }
        #endregion Methods

        #region Event Handlers
        /// <summary>
        /// Each button handler below wraps one form action and passes any exception to
        /// FrmExceptionNotifier, which shows and logs it.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                Save();
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        private void btnSaveAndPrint_Click(object sender, EventArgs e)
        {
            try
            {
                SaveAndPrint();
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                PrintQuaCrystalReport();
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        private void btnCreateNew_Click(object sender, EventArgs e)
        {
            try
            {
                Reset(true);
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // SetNumberDisplayFormat runs only when Edit returns without an exception.
                Edit();
                SetNumberDisplayFormat();
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Offers to save when the form closes with unsaved lines. An exception here, including one
        /// thrown by Save, sets e.Cancel so the form stays open. The one exception is the
        /// detached-row message checked in the catch, which lets the close go ahead.
        /// </summary>
        private void FrmEditHoaDonBanLe_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // A document without an ID never prompts. Answering No also closes the form
                // without saving.
                if (_ChungTu != null && _ChungTu.ChungTuID != Guid.Empty)
                {
                    string loaichungtu = DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ma;

                    int DataTableCount = 0;
                    // Rows are counted only when the grid source is a DataTable; any other source
                    // leaves the count at 0 and skips the prompt.
                    if (customGridKhoanMuc.DataSource is DataTable) DataTableCount = (customGridKhoanMuc.DataSource as DataTable).Rows.Count;

                    // There is no prompt for a saved document, an empty grid, or a document type
                    // whose code is PhieuDatHang or PhieuKiemKe.
                    if (_EditState != EditState.Saved
                        && loaichungtu != "PhieuDatHang"
                        && loaichungtu != "PhieuKiemKe"
                        && DataTableCount > 0)
                    {
                        if (MessageBox.Show("Chứng từ này chưa Lưu. Bạn có muốn Lưu không?"
                            , "Cảnh báo", MessageBoxButtons.YesNo)
                            == System.Windows.Forms.DialogResult.Yes)
                        {
                            Save();
                        }
                    }
                }
                else e.Cancel = false;
            }
            catch (Exception ex)
            {
                // An exception whose message starts with this detached-row text is ignored, and
                // e.Cancel is left untouched.
                if (ex.Message.StartsWith("This row has been removed from a table and does not have any data.  BeginEdit() will allow creation of new data in this row.") == false)
                {
                    e.Cancel = true;
                    BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
                }
            }
        }

        /// <summary>
        /// Deleting a row recomputes the totals, and that includes the removals done in
        /// DataTable_RowChanged.
        /// </summary>
        private void DataTable_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            try
            {
                FillTongCong();
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Runs after a row change is committed. It first drops the row flagged by the column
        /// handler, then refreshes totals and sends them to any open display form.
        /// </summary>
        private void DataTable_RowChanged(Object sender, DataRowChangeEventArgs e)
        {
            try
            {
                // A row flagged in _DetectedHangTonAm is removed when no store is chosen or when
                // negative stock is forbidden. Clearing the field after the first removal keeps
                // the second block from removing the same, now detached, row again.
                if (cmbKho.EditValue is Guid == false || (Guid)cmbKho.EditValue == Guid.Empty)
                {
                    if (_DetectedHangTonAm != null)
                    {
                        if (customGridKhoanMuc.DataSource is DataTable) (customGridKhoanMuc.DataSource as DataTable).Rows.Remove(_DetectedHangTonAm);
                        _DetectedHangTonAm = null;
                    }
                }
                if (Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                {
                    if (_DetectedHangTonAm != null)
                    {
                        if (customGridKhoanMuc.DataSource is DataTable) (customGridKhoanMuc.DataSource as DataTable).Rows.Remove(_DetectedHangTonAm);
                        _DetectedHangTonAm = null;
                    }
                }
                // Totals are recomputed after the removal, so they leave out the dropped row.
                FillTongCong();

                try
                {
                    FormCollection fc = Application.OpenForms;
                    foreach (Form frm in fc)
                    {
                        if (frm is FrmEditHoaDonBanLe_ForShow)
                        {
                            // TranferData is called through the type, so each open instance
                            // triggers one call with the same four totals and _GridDataSouce.
                            // Errors in this loop are caught and ignored.
                            FrmEditHoaDonBanLe_ForShow.TranferData(new List<object>() {
                                txtTongDauHang.EditValue,
                                txtTongSoTien.EditValue,
                                txtSoTienKhachDua.EditValue,
                                txtSoTienTraLai.EditValue
                            }, _GridDataSouce);
                        }
                    }
                }
                catch (Exception ex)
                {
                }
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Keeps a row's linked columns consistent after one of them changes. The switch matches
        /// the column Caption, not its ColumnName. Writing a column inside a case raises this
        /// handler again for that column, so edits chain. For example, setting VatTuHangHoa1ID
        /// writes Value8, Value12 and possibly Value1, and each of those runs its own case. The !=
        /// guards before most writes end the chain once the values agree.
        /// </summary>
        private void DataTable_ColumnChanged(Object sender, DataColumnChangeEventArgs e)
        {
            try
            {
                DataRow r = e.Row;

                switch (e.Column.Caption)
                {
                    case "VatTuHangHoa1ID":
                        // A cleared or non-Guid item leaves the row untouched.
                        if (r == null || !(r["VatTuHangHoa1ID"] is Guid)) break;

                        #region check kho ton ban le
                        try
                        {
                            // Without a store, the row is flagged for DataTable_RowChanged to
                            // remove. A Down key press is sent and the case returns, so the
                            // default Value1 and the discount setup below never run.
                            if (cmbKho.EditValue is Guid == false || (Guid)cmbKho.EditValue == Guid.Empty)
                            {
                                BasicForms.FrmWarning.Show("Thông báo", "Chưa chọn kho.");
                                _DetectedHangTonAm = r;
                                SendKeys.Send("{DOWN}");
                                return;
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                        try
                        {
                            // Stores whose name contains WELLEREN always warn about empty stock.
                            // They only reject the item when shipping without stock is not
                            // allowed. All other stores only check when it is not allowed.
                            if (DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
                            {
                                if (Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                                {
                                    CongThucTinhCongNo ctcn = null;
                                    TonKho tk = null, tkToanBo = null;
                                    // TinhToanTon fills tk with this store's stock of the item.
                                    // Only tk is read here, and a quantity of 0 or less counts as
                                    // out of stock.
                                    TinhToanTon((Guid)cmbKho.EditValue, (Guid)r["VatTuHangHoa1ID"], ref tk, ref tkToanBo);
                                    if (tk.SoLuong <= 0)
                                    {
                                        // With the flag cleared, the next shortfall in the Value1
                                        // case skips its message and then sets the flag back to
                                        // true, so the same item is not reported twice.
                                        _AllowShowMessageXuatHangAm = false;
                                        MessageBox.Show("Không đủ thuốc " + DanhMucVatTuHangHoa.Instance.GetByID((Guid)r["VatTuHangHoa1ID"]).Ten + " để xuất");
                                        // The row is flagged for removal by DataTable_RowChanged,
                                        // and returning here skips the default Value1 below.
                                        _DetectedHangTonAm = r;
                                        SendKeys.Send("{DOWN}");
                                        return;
                                    }
                                }
                                else
                                {
                                    CongThucTinhCongNo ctcn = null;
                                    TonKho tk = null, tkToanBo = null;
                                    TinhToanTon((Guid)cmbKho.EditValue, (Guid)r["VatTuHangHoa1ID"], ref tk, ref tkToanBo);
                                    if (tk.SoLuong <= 0)
                                    {
                                        // Negative stock is allowed on this path, so the warning
                                        // is shown but the row is kept and the case carries on.
                                        _AllowShowMessageXuatHangAm = false;
                                        MessageBox.Show("Không đủ thuốc " + DanhMucVatTuHangHoa.Instance.GetByID((Guid)r["VatTuHangHoa1ID"]).Ten + " để xuất");
                                    }
                                }
                            }
                            else 
                            {
                                if (Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                                {
                                    CongThucTinhCongNo ctcn = null;
                                    TonKho tk = null, tkToanBo = null;
                                    TinhToanTon((Guid)cmbKho.EditValue, (Guid)r["VatTuHangHoa1ID"], ref tk, ref tkToanBo);
                                    if (tk.SoLuong <= 0)
                                    {
                                        _AllowShowMessageXuatHangAm = false;
                                        MessageBox.Show("Không đủ thuốc " + DanhMucVatTuHangHoa.Instance.GetByID((Guid)r["VatTuHangHoa1ID"]).Ten + " để xuất");
                                        _DetectedHangTonAm = r;
                                        SendKeys.Send("{DOWN}");
                                        return;
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                        #endregion check kho ton ban le

                        // A new line gets Value1 = 1, which raises the Value1 case and runs its
                        // stock check, pricing and totals. A line that already has a decimal
                        // quantity is passed to TinhGiaVonLaiTungDong instead.
                        if (r["Value1"] is decimal == false)
                        {
                            r["Value1"] = 1; // default quantity
                        }
                        else
                        {
                            TinhGiaVonLaiTungDong(r);
                            
                        }

                        VatTuHangHoa vtbl = DanhMucVatTuHangHoa.Instance.GetByID((Guid)r["VatTuHangHoa1ID"]);
                        DoiTuongNghiepVu nv = null;
                        if (cmbDoiTuong.EditValue is Guid && ((Guid)cmbDoiTuong.EditValue) != Guid.Empty)
                        {
                            nv = DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbDoiTuong.EditValue);
                        }

                        DoiTuongKhuyenMai dtkm = null;
                        // A promotion target is looked up only when a program is active and a
                        // customer Guid is chosen; otherwise dtkm stays null.
                        if (_ActiveChuongTrinhKhuyenMai != null && cmbDoiTuong.EditValue is Guid)
                            dtkm = DanhMucDoiTuongKhuyenMai.Instance.GetByIDs(_ActiveChuongTrinhKhuyenMai.ID, (Guid)cmbDoiTuong.EditValue);

                        // Value8 receives the line's discount percent in this order: the active
                        // program's rule when the customer is one of its targets, then the
                        // customer's ChietKhauTheVIP when it is above 0, then the item's
                        // ChietKhauBanLe. While Value12 is still DBNull, writing Value8 does not
                        // yet derive Value6; the Value12 write at the end of this case does that.
                        if (dtkm != null)   // nhan vien duoc chon la doituongkhuyenmai
                        {
                            if (_ActiveChuongTrinhKhuyenMai != null && _ActiveChuongTrinhKhuyenMai.KieuKhuyenMai == 0)
                            {
                                // KieuKhuyenMai 0 looks up a discount by program and item. An item
                                // outside the program gets 0 and no program ID.
                                ChiTietKhuyenMaiTheoThoiGian ctkmttg = DanhMucChiTietKhuyenMaiTheoThoiGian.Instance.GetByKey(_ActiveChuongTrinhKhuyenMai.ID, vtbl.ID);
                                if (ctkmttg != null)
                                {
                                    r["Value8"] = ctkmttg.ChietKhauKhuyenMai;// Chiet Khau
                                    r["ChuongTrinhKhuyenMaiID"] = _ActiveChuongTrinhKhuyenMai.ID;
                                }
                                else
                                {
                                    r["Value8"] = 0m;// Chiet Khau
                                }

                            }
                            else if (_ActiveChuongTrinhKhuyenMai != null && _ActiveChuongTrinhKhuyenMai.KieuKhuyenMai == 1)
                            {
                                if (cmbDoiTuong.EditValue is Guid)
                                {
                                    if (dtkm != null)
                                    {
                                        decimal ChietKhau = 0;
                                        decimal value1 = 0;
                                        // KieuKhuyenMai 1 ranks the customer by spending summed
                                        // over the window from NgayBatDauTinhTongTien to
                                        // NgayKetThucTinhTongTien.
                                        value1 = DanhMucChiTietKhuyenMaiTheoTongTienTichLuy.Instance.CalculateTongTienTichLuyTheoKhachHang((Guid)cmbDoiTuong.EditValue, _ActiveChuongTrinhKhuyenMai.NgayBatDauTinhTongTien, _ActiveChuongTrinhKhuyenMai.NgayKetThucTinhTongTien);
                                        
                                        foreach (ChiTietKhuyenMaiTheoTongTienTichLuy dr in DanhMucChiTietKhuyenMaiTheoTongTienTichLuy.Filter(String.Format("ChuongTrinhKhuyenMaiID = '{0}'", _ActiveChuongTrinhKhuyenMai.ID)))
                                        {
                                            // Tiers are half-open: TongTienTu is inclusive,
                                            // TongTienDen is exclusive, and the first match wins.
                                            // For example, with tiers 0–1,000,000 at 5 and
                                            // 1,000,000–5,000,000 at 10, a total of exactly
                                            // 1,000,000 gets 10.
                                            if ((dr.TongTienTu <= value1 && value1 < dr.TongTienDen))
                                            {
                                                if (dr != null) ChietKhau = dr.ChietKhauKhuyenMai;
                                                break;
                                            }
                                        }

                                        // When no tier matches, ChietKhau stays 0. That still
                                        // passes this test, so the row gets 0 together with the
                                        // program ID.
                                        if (ChietKhau >= 0)
                                        {
                                            r["Value8"] = ChietKhau;// Chiet Khau
                                            r["ChuongTrinhKhuyenMaiID"] = _ActiveChuongTrinhKhuyenMai.ID;
                                        }
                                        else
                                        {
                                            r["Value8"] = 0m;// Chiet Khau
                                        }
                                    }
                                    else
                                    {
                                        r["Value8"] = 0m;// Chiet Khau
                                    }
                                }
                            }
                            else if (nv != null && nv.ChietKhauTheVIP > 0)
                            {
                                // Program kinds other than 0 and 1 fall back to the customer's VIP
                                // discount when it is above 0, and otherwise to the item's
                                // ChietKhauBanLe.
                                r["Value8"] = nv.ChietKhauTheVIP;// Chiet Khau
                            }
                            else
                            {
                                r["Value8"] = vtbl.ChietKhauBanLe;// Chiet Khau
                            }
                        }
                        else
                        {
                            if (nv != null && nv.ChietKhauTheVIP > 0)
                            {
                                r["Value8"] = nv.ChietKhauTheVIP;
                            }
                            else
                            {
                                r["Value8"] = vtbl.ChietKhauBanLe;// Chiet Khau
                            }
                        }
                        // Writing Value12 runs its case, which sets Value6 from Value8 and Value13
                        // from Value1 when those values are present.
                        r["Value12"] = vtbl.GiaBia;// Gia Bia
                        r["Value11"] = vtbl.PhanTramHoaHongChoNV;
                        
                        break;
                    // Checks stock for the new quantity, then derives prices and totals. The
                    // cmbKho cast below needs a chosen store; without one it throws and the outer
                    // catch shows the error.
                    case "Value1":
                        if (r["Value1"] is decimal)
                        {
                            // Uses the same stock window as CheckXuatHangAm: from the nearest
                            // closing point up to one second before the document date.
                            TonKho tk = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(dateNgay.DateTime.AddSeconds(-1), (Guid)cmbKho.EditValue, (Guid)r["VatTuHangHoa1ID"]);

                            // A quantity is rejected only for a shortfall while negative stock is
                            // forbidden. For example, stock 2 with Value1 5 fails, while stock 5
                            // with Value1 5 passes.
                            if (tk.SoLuong < (decimal)r["Value1"] && Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                            {
                                //Show Warning
                                if (_AllowShowMessageXuatHangAm)
                                {
                                    MessageBox.Show("Không đủ thuốc " + DanhMucVatTuHangHoa.Instance.GetByID((Guid)r["VatTuHangHoa1ID"]).Ten + " để xuất");
                                }
                                _AllowShowMessageXuatHangAm = true;
                                // _AllowSave stays false until a later pass through the else
                                // branch accepts a quantity.
                                _AllowSave = false;

                                // The quantity is rolled back to Value13 / Value12. For example,
                                // 100,000 / 50,000 gives 2, and writing 2 re-enters this case; if
                                // 2 is in stock, the else branch sets _AllowSave back to true. If
                                // either value is missing, or the ratio already equals Value1,
                                // Value1 is cleared to DBNull and the re-entry does nothing.
                                if (r["Value12"] is decimal && r["Value13"] is decimal && (decimal)r["Value1"] != (decimal)r["Value13"] / (decimal)r["Value12"])
                                {
                                    r["Value1"] = (decimal)r["Value13"] / (decimal)r["Value12"];
                                }
                                else
                                {
                                    r["Value1"] = DBNull.Value;
                                }
                            }
                            else
                            {
                                // An accepted quantity refreshes each line total from its unit
                                // column, each multiplied by Value1: Value3 from Value2, Value5
                                // from Value4, Value13 from Value12 and Value7 from Value6.
                                _AllowSave = true;

                                if (r["Value2"] is decimal)
                                {
                                    if (r["Value3"] is decimal)
                                    {
                                        if ((decimal)r["Value3"] != (decimal)r["Value1"] * (decimal)r["Value2"]) r["Value3"] = (decimal)r["Value1"] * (decimal)r["Value2"];
                                    }
                                    else
                                    {
                                        r["Value3"] = (decimal)r["Value1"] * (decimal)r["Value2"];
                                    }
                                }
                                if (r["Value4"] is decimal)
                                {
                                    if (r["Value5"] is decimal)
                                    {
                                        if ((decimal)r["Value5"] != (decimal)r["Value1"] * (decimal)r["Value4"]) r["Value5"] = (decimal)r["Value1"] * (decimal)r["Value4"];
                                    }
                                    else
                                    {
                                        r["Value5"] = (decimal)r["Value1"] * (decimal)r["Value4"];
                                    }
                                }

                                // Unless CommonLib.CheckKhachHangCu is true for this store,
                                // Value12 and Value6 are reset from the item's unit conversions
                                // before the totals below are computed.
                                if (!CommonLib.CheckKhachHangCu(DanhMucStore.CurrentStoreNameUpper()))
                                {
                                    VatTuHangHoa vt = DanhMucVatTuHangHoa.Instance.GetByID((Guid)r["VatTuHangHoa1ID"]);
                                    decimal value = CommonLib.ConvertToDecimal(r["Value1"]);
                                    if (vt != null)
                                    {
                                        // Rules are tried in this order: only the DVT2 factor set,
                                        // only the DVT3 factor set, quantity equal to the DVT2
                                        // factor, quantity equal to the DVT3 factor. With no
                                        // match, the prices stay as they are. For example,
                                        // GiaTriQuyDoiDVT2 10, GiaBanLeDVT2 95,000 and
                                        // GiaTriQuyDoiDVT3 0 give 9,500 for any quantity.
                                        if (vt.GiaTriQuyDoiDVT2 != 0 && vt.GiaTriQuyDoiDVT3 == 0)
                                        {

                                            // Value12 is written before Value6, and its case sets
                                            // Value6 from Value8. Value6 is then overwritten with
                                            // the undiscounted price. Outside NINHBINH stores, the
                                            // Value6 case then recomputes Value8 as 100 - price ×
                                            // 100 / price, so for a price such as 9,500 the line
                                            // ends with Value8 at 0.
                                            r["Value6"] = r["Value12"] = (vt.GiaBanLeDVT2 / vt.GiaTriQuyDoiDVT2);

                                        }
                                        else if (vt.GiaTriQuyDoiDVT2 == 0 && vt.GiaTriQuyDoiDVT3 != 0)
                                        {

                                            r["Value6"] = r["Value12"] = (vt.GiaBanLeDVT3 / vt.GiaTriQuyDoiDVT3);
                                        }
                                        else if (vt.GiaTriQuyDoiDVT2 == value)
                                        {
                                            r["Value6"] = r["Value12"] = (vt.GiaBanLeDVT2 / vt.GiaTriQuyDoiDVT2);

                                        }
                                        else if (vt.GiaTriQuyDoiDVT3 == value)
                                        {
                                            r["Value6"] = r["Value12"] = (vt.GiaBanLeDVT3 / vt.GiaTriQuyDoiDVT3);
                                        }
                                    }
                                }

                                // Value13 and Value7 are rewritten only when they differ from
                                // Value1 times their unit column, which ends the cascade once they
                                // match.
                                if (r["Value12"] is decimal)
                                {
                                    if (r["Value13"] is decimal)
                                    {
                                        if ((decimal)r["Value13"] != (decimal)r["Value1"] * (decimal)r["Value12"]) r["Value13"] = (decimal)r["Value1"] * (decimal)r["Value12"];
                                    }
                                    else
                                    {
                                        r["Value13"] = (decimal)r["Value1"] * (decimal)r["Value12"];
                                    }
                                }

                                if (r["Value6"] is decimal)
                                {
                                    if (r["Value7"] is decimal)
                                    {
                                        if ((decimal)r["Value7"] != (decimal)r["Value1"] * (decimal)r["Value6"]) r["Value7"] = (decimal)r["Value1"] * (decimal)r["Value6"];
                                    }
                                    else
                                    {
                                        r["Value7"] = (decimal)r["Value1"] * (decimal)r["Value6"];
                                    }
                                }
                            }
                        }
                        break;
                    case "Value2":
                        // When Value2 is above 0 and a quantity is present, Value3 = Value1 ×
                        // Value2; for example, 3 × 100 gives 300. The Value3 case then finds
                        // Value2 already equal to 300 / 3 and stops.
                        if (r["Value2"] is decimal && r["Value1"] is decimal && (decimal)r["Value2"] > 0)
                        {
                            if (r["Value3"] is decimal)
                            {
                                if ((decimal)r["Value3"] != (decimal)r["Value1"] * (decimal)r["Value2"]) r["Value3"] = (decimal)r["Value1"] * (decimal)r["Value2"];
                            }
                            else
                            {
                                r["Value3"] = (decimal)r["Value1"] * (decimal)r["Value2"];
                            }
                        }
                        break;
                    case "Value3":
                        // This is the reverse direction, Value2 = Value3 / Value1, and it needs
                        // Value1 above 0 so there is no division by zero.
                        if (r["Value3"] is decimal && r["Value1"] is decimal && (decimal)r["Value1"] > 0)
                        {
                            if (r["Value2"] is decimal)
                            {
                                if ((decimal)r["Value2"] != (decimal)r["Value3"] / (decimal)r["Value1"]) r["Value2"] = (decimal)r["Value3"] / (decimal)r["Value1"];
                            }
                            else
                            {
                                r["Value2"] = (decimal)r["Value3"] / (decimal)r["Value1"];
                            }
                        }
                        break;

                    case "Value4":
                        // Value6 is Value4 raised by a tax rate held as a fraction; for example,
                        // 100 × (1 + 0.1) = 110. With the rate combo disabled, the rate comes from
                        // CalculateThueNhapKhoByHangHoa for this item and store, but it is applied
                        // only when the combo still holds a non-empty Guid.
                        if (cmbThueSuat.Enabled == false)
                        {
                            decimal val = 0;
                            val = VatTuHangHoa.CalculateThueNhapKhoByHangHoa((Guid)r["VatTuHangHoa1ID"], (Guid)cmbKho.EditValue);
                            if ((Guid)cmbThueSuat.EditValue != Guid.Empty)
                            {
                                if (r["Value6"] is decimal)
                                {
                                    if ((decimal)r["Value6"] != (decimal)r["Value4"] * (1 + val))
                                    {
                                        r["Value6"] = (decimal)r["Value4"] * (1 + val);
                                    }
                                }
                                else r["Value6"] = (decimal)r["Value4"] * (1 + val);
                            }

                        }
                        else
                        {
                            // With the combo enabled, the selected rate's MucThueSuat is used. An
                            // empty selection leaves Value6 as it was.
                            if ((Guid)cmbThueSuat.EditValue != Guid.Empty)
                            {
                                Guid ThueSuatID = ((Guid)cmbThueSuat.EditValue);

                                if (r["Value6"] is decimal)
                                {
                                    // The comparison and the assignment both multiply by (1 +
                                    // rate), so Value6 is rewritten only when it differs.
                                    if ((decimal)r["Value6"] != (decimal)r["Value4"] * (1 + DanhMucThueSuat.Instance.GetByID((Guid)cmbThueSuat.EditValue).MucThueSuat))
                                    {
                                        r["Value6"] = (decimal)r["Value4"] * (1 + DanhMucThueSuat.Instance.GetByID((Guid)cmbThueSuat.EditValue).MucThueSuat);
                                    }
                                }
                                else r["Value6"] = (decimal)r["Value4"] * (1 + DanhMucThueSuat.Instance.GetByID((Guid)cmbThueSuat.EditValue).MucThueSuat);
                            }
                        }

                        // Value5 = Value1 × Value4 is written without a difference check, whether
                        // or not Value6 changed.
                        if (r["Value1"] is decimal && r["Value4"] is decimal)
                        {
                            r["Value5"] = (decimal)r["Value1"] * (decimal)r["Value4"];
                        }

                        break;

                    case "Value6":
                        // This inverts the Value4 case: Value4 = Value6 / (1 + rate), so 110 / 1.1
                        // = 100. With the combo disabled, the item's own rate is applied whatever
                        // the combo holds.
                        if (cmbThueSuat.Enabled == false)
                        {
                            decimal val = 0;
                            val = VatTuHangHoa.CalculateThueNhapKhoByHangHoa((Guid)r["VatTuHangHoa1ID"], (Guid)cmbKho.EditValue);
                            if (r["Value4"] is decimal)
                            {
                                if ((decimal)r["Value4"] != (decimal)r["Value6"] / (1 + val))
                                {
                                    r["Value4"] = (decimal)r["Value6"] / (1 + val);
                                }
                            }
                            else r["Value4"] = (decimal)r["Value6"] / (1 + val);
                        }
                        else
                        {
                            if ((Guid)cmbThueSuat.EditValue != Guid.Empty)
                            {
                                Guid ThueSuatID = ((Guid)cmbThueSuat.EditValue);

                                ThueSuat ts = DanhMucThueSuat.Instance.GetByID(ThueSuatID);
                                if (ts != null)
                                {
                                    if (r["Value4"] is decimal)
                                    {
                                        if ((decimal)r["Value4"] != (decimal)r["Value6"] / (1 + DanhMucThueSuat.Instance.GetByID((Guid)cmbThueSuat.EditValue).MucThueSuat))
                                        {
                                            r["Value4"] = (decimal)r["Value6"] / (1 + DanhMucThueSuat.Instance.GetByID((Guid)cmbThueSuat.EditValue).MucThueSuat);
                                        }
                                    }
                                    else r["Value4"] = (decimal)r["Value6"] / (1 + DanhMucThueSuat.Instance.GetByID((Guid)cmbThueSuat.EditValue).MucThueSuat);
                                }
                            }
                            else
                            {
                                // With the combo enabled but no rate chosen, Value4 simply takes
                                // the value of Value6.
                                r["Value4"] = (decimal)r["Value6"];
                            }


                        }

                        try
                        {
                            // Outside stores whose upper-case name contains NINHBINH, Value8 is
                            // recomputed as the percent by which Value6 lies below Value12. For
                            // example, 45,000 against 50,000 gives 100 - 90 = 10. A DBNull Value8
                            // or a Value12 of 0 throws inside this block, and the update is
                            // skipped.
                            if (!DanhMucStore.CurrentStoreNameUpper().Contains("NINHBINH"))
                            {
                                if (r["Value12"] is decimal && r["Value6"] is decimal 
                                    && (decimal)r["Value8"] != (100 - ((((decimal)r["Value6"] ) * 100) / ((decimal)r["Value12"]))))
                                {
                                    decimal xxx = (decimal)r["Value6"];
                                    decimal yyy = (decimal)r["Value12"];


                                    r["Value8"] = (100 - ((((decimal)r["Value6"] ) * 100) / ((decimal)r["Value12"])));
                                }

                            }
                        }
                        catch (Exception ex)
                        {
                        }

                        // Value7 = Value1 × Value6, followed by a totals refresh; this case is the
                        // only one here that calls FillTongCong.
                        if (r["Value1"] is decimal && r["Value6"] is decimal)
                        {
                            r["Value7"] = (decimal)r["Value1"] * (decimal)r["Value6"];

                            FillTongCong();
                        }
                        break;
                    case "Value7":
                        if (r["Value7"] != DBNull.Value)
                        {
                            // Value6 is derived back as Value7 / Value1 when Value1 is a non-zero
                            // decimal; for example, 90,000 / 2 gives 45,000. That write runs the
                            // Value6 case, which writes Value7 = 2 × 45,000 again and refreshes
                            // the totals.
                            if (r["Value1"] is decimal && r["Value1"] is decimal
                                && (decimal)e.Row["Value1"] != 0)
                            {
                                if (r["Value6"] != DBNull.Value)
                                {
                                    if ((decimal)e.Row["Value6"] != (decimal)e.Row["Value7"] / (decimal)e.Row["Value1"])
                                        e.Row["Value6"] = (decimal)e.Row["Value7"] / (decimal)e.Row["Value1"];
                                }
                                else
                                {
                                    e.Row["Value6"] = (decimal)e.Row["Value7"] / (decimal)e.Row["Value1"];
                                }
                            }
                        }
                        break;

                    case "Value8":
                        // Value6 = Value12 × (100 - Value8) / 100, rounded to 2 decimals; for
                        // example, 50,000 at 10 gives 45,000.00. The Value6 case may then rewrite
                        // Value8 from the rounded price: Value12 30 with Value8 33.333 gives
                        // Value6 20.00, and Value8 becomes about 33.3333.
                        if (r["Value12"] != DBNull.Value && r["Value8"] != DBNull.Value)
                        {
                            r["Value6"] = Math.Round((decimal)r["Value12"] * (100 - ((decimal)r["Value8"])) / 100, 2);
                        }
                        break;

                    case "Value12":
                        if (r["Value12"] != DBNull.Value && r["Value8"] != DBNull.Value)
                        {
                            // Applies the same price rule as the Value8 case, then sets Value13 =
                            // Value1 × Value12 when a quantity is present.
                            r["Value6"] = Math.Round((decimal)r["Value12"] * (100 - ((decimal)r["Value8"])) / 100, 2);
                        }

                        if (r["Value12"] != DBNull.Value 
                            && r["Value1"] != DBNull.Value)
                        {
                            e.Row["Value13"] = (decimal)e.Row["Value1"]
                                * (decimal)e.Row["Value12"];
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion Event Handlers
    }
}
