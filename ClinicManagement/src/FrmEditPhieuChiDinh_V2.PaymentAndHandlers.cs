/*
 * Edits, totals, collects payment for and prints a clinic service order whose lines live in a
 * grid-bound DataTable (_GridDataSouce / customGridKhoanMuc). Edit saves the current paid total in
 * _TongTienOld, checks rights and switches the form to Modifying. FillTongCong then re-sums the
 * lines and, when a paid order's total no longer matches that saved value, removes the old receipt
 * or asks for payment again. SinhPhieuThu either hands receipt creation to the base form or marks
 * the order paid directly, depending on LocalSettings. The DaThanhToan handler then sets the paid
 * checkbox and the print buttons. Other handlers reprice lines for health insurance (BHYT), load
 * an order chosen in the search box, guard deletion of processed services, pick services and save
 * notes.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GeneralLibs;
using Lists;
using DevExpress.XtraEditors;
using Vouchers;
using BasicForms;
using ListForms;
using DevExpress.XtraReports.UI;
using System.Runtime.InteropServices;
using ClinicManagement.BasicForm;

namespace ClinicManagement
{
    public partial class FrmEditPhieuChiDinh_V2 : FrmBaseEditClinic
    {
        /// <summary>
        /// Dòng dịch vụ chưa có số lượng (trống hoặc 0) được tính là 1 lần.
        /// </summary>
        private void ChuanHoaSoLuong()
        {
            // The grid may be bound to either a DataTable or a DataView, so the view's underlying
            // Table is used when the source is a view.
            DataTable table = customGridKhoanMuc.DataSource as DataTable;
            if (table == null && customGridKhoanMuc.DataSource is DataView)
                table = (customGridKhoanMuc.DataSource as DataView).Table;
            // Grids without a SoLuong column are left untouched, so the method is safe to call
            // before any lines are bound.
            if (table == null || !table.Columns.Contains("SoLuong")) return;
            foreach (DataRow row in table.Rows)
            {
                // Reading a field of a Deleted row throws, so rows removed in the grid but not yet
                // accepted are skipped.
                if (row.RowState == DataRowState.Deleted) continue;
                // Forcing 1 here feeds FillTongCong's quantity × price sum: a line with quantity 0
                // and price 200 would otherwise add 0 instead of 200.
                if (CommonLib.ConvertToDecimal(row["SoLuong"]) == 0)
                    row["SoLuong"] = 1;
            }
        }

        /// <summary>
        /// Quantities are normalized first so the totals refreshed after the state change use at
        /// least 1 per line. A saved, paid order goes through the first block, which always
        /// returns. Every other order goes through the order-type rights check in the second block.
        /// </summary>
        protected override void Edit()
        {
            try
            {
                _TongTienOld = ucPhieuInfo1._PhieuClinic.TienThanhToan; //Lưu lại tổng tiền cũ, dùng để check khi nào phiếu đã thu tiền thì phải xóa đi thu tiền lại nếu điều chỉnh phiếu.
                ChuanHoaSoLuong();
                try
                {
                    // This applies only when the order is saved (in either saved state) and the
                    // paid checkbox is ticked. Unpaid or unsaved orders fall through to the
                    // order-type check below.
                    if ((_EditState == EditState.SavedInLedger || _EditState == EditState.Saved) && ucPhieuInfo1.chkDaThuTien.Checked)
                    {
                        // For stores whose upper-cased name contains this marker, the cashier role
                        // may also edit paid orders, besides Admin and the SupAdmin user.
                        if (LocalSettings.TenStoreUpper.Contains("57SOLNOFEN"))
                        {
                            //Nếu là Admin hay là thu ngân thì cho phép sửa được.
                            if ((CustomSecurity.User.CurUser.RoleList.Contains("Admin") || CustomSecurity.User.CurUser.UserName == "SupAdmin") || CustomSecurity.User.CurUser.RoleList.Contains("ThuNgan"))
                            {
                                // The state must change before FillTongCong runs, because
                                // FillTongCong only compares totals and removes receipts in
                                // CreatingNew or Modifying state.
                                SetEditState(EditState.Modifying);
                                FillTongCong();
                                NhatKySuDung.Insert2DB("Sửa", string.Format("phiếu chỉ định bác sĩ số {0}", ucPhieuInfo1._PhieuClinic.Ma));
                            }
                            else
                            {
                                MessageBox.Show("Phiếu này đã thu tiền, chỉ có Quản lý mới điều chỉnh lại được để đảm bảo khớp tiền.");
                            }
                        }
                        else
                        {
                            if ((CustomSecurity.User.CurUser.RoleList.Contains("Admin") || CustomSecurity.User.CurUser.UserName == "SupAdmin"))
                            {
                                SetEditState(EditState.Modifying);
                                FillTongCong();
                                NhatKySuDung.Insert2DB("Sửa", string.Format("phiếu chỉ định bác sĩ số {0}", ucPhieuInfo1._PhieuClinic.Ma));
                            }
                            else
                            {
                                MessageBox.Show("Phiếu này đã thu tiền, chỉ có Quản lý mới điều chỉnh lại được để đảm bảo khớp tiền.");
                            }
                        }

                        // Returning here stops a paid order from also passing through the second
                        // block, which could switch it to Modifying under the looser order-type
                        // rule.
                        return;
                    }
                }
                //Không cần cếk, có thể lổi khi mất kết nối với file phiếu thu, đây là chức năng liên quan tới file phiếu thu thì làm gì còn file mà kiểm tra    
                catch(Exception exx) { 
                    // Any failure during the paid-order checks aborts Edit and leaves the edit
                    // state unchanged.
                    return;
                }

                try
                {
                    // Orders of type "PCĐBS" need the Execute right on
                    // FrmDanhSachPhieuChiDinhBacSi. Other types enter Modifying with no rights
                    // check and no usage-log entry.
                    if (_LoaiPhieu.Ma == "PCĐBS")
                    {
                        var rightFrmDanhSachPhieuChiDinhBacSi = CustomSecurity.User.CurUser.GetRight("FrmDanhSachPhieuChiDinhBacSi");
                        // Rights are bit flags, so a nonzero AND means the Execute bit is set.
                        if ((rightFrmDanhSachPhieuChiDinhBacSi & CustomSecurity.Right.Execute) > 0)
                        {
                            SetEditState(EditState.Modifying);
                            FillTongCong();
                            NhatKySuDung.Insert2DB("Sửa", string.Format("phiếu chỉ định bác sĩ số {0}", ucPhieuInfo1._PhieuClinic.Ma));
                        }
                        else
                        {
                            MessageBox.Show("Bạn không có quyền sửa phiếu do bác sĩ chỉ định.");
                        }

                    }
                    else
                    {
                        SetEditState(EditState.Modifying);
                        FillTongCong();
                    }
                }
                //Không cần cếk, có thể lổi khi mất kết nối với file phiếu thu, đây là chức năng liên quan tới file phiếu thu thì làm gì còn file mà kiểm tra
                catch (Exception ex) {
                
                }
            }
            catch (Exception ex)
            {
                throw ex;              
            }
            finally
            {

            }
        }
        /// <summary>
        /// The totals are refreshed first so the receipt reflects the current lines. Both incoming
        /// arguments are overwritten in both branches, so the caller's reason and order are not
        /// used.
        /// </summary>
        protected override void SinhPhieuThu(Phieu phieuDKKham_Clinic, string lyDo_Clinic)
        {
            FillTongCong();
            try
            {
                // In the "not allowed" mode the base form generates the receipt from this order.
                // Otherwise no receipt document is made: the order itself is flagged paid, stamped
                // with the current user as cashier, saved, and the UI is updated with an empty
                // receipt number.
                if (LocalSettings.DuocPhepSuDungPhieuThuKhiDangKy == DuocPhepSuDungPhieuThuKhiĐKHayKhong.KhongDuocPhep)
                {
                    lyDo_Clinic = "Dịch vụ chỉ định của bác sĩ";
                    phieuDKKham_Clinic = ucPhieuInfo1._PhieuClinic;
                    base.SinhPhieuThu(phieuDKKham_Clinic, lyDo_Clinic);
                }
                else
                {
                    lyDo_Clinic = "Dịch vụ chỉ định của bác sĩ";
                    // The fixed reason text is stored in PathFile5 of the order record before it
                    // is written with UpdateToDB.
                    ucPhieuInfo1._PhieuClinic.PathFile5 = lyDo_Clinic;
                    ucPhieuInfo1._PhieuClinic.DaThuTien = true;
                    ucPhieuInfo1._PhieuClinic.ThuNgan2ID = CustomSecurity.User.CurUser.ID;
                    ucPhieuInfo1._PhieuClinic.UpdateToDB();
                    FrmEditPhieuChiDinh_V2_DaThanhToan(true, "");
                }

                // In the second branch the DaThanhToan handler has just ticked the checkbox, so
                // the button is enabled. In the first branch the result depends on what the base
                // class set.
                btnXoaPhieuThu.Enabled = ucPhieuInfo1.chkDaThuTien.Checked;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        protected override void FillTongCong()
        {
            // When _PreventFillTongCong is set, the method returns at once and the totals fields
            // keep their previous values.
            if (_PreventFillTongCong) return;
            // Commits the cell being edited into the DataTable, so the sums below include the
            // value the user just typed.
            customGridKhoanMuc.gridViewKhoanMuc.UpdateCurrentRow();
            try
            {
                // Every total starts at 0, so an empty or missing grid source shows 0 in both
                // totals fields.
                decimal tienKTra = 0, tienBN = 0, thanhTienCong = 0, thanhTien = 0, tienGiamTru = 0, tienGiaLe = 0;
                if (_GridDataSouce != null && _GridDataSouce.Rows.Count > 0)
                {
                    try
                    {
                        try
                        {
                            // Field<decimal> throws on DBNull or on a Deleted row. The fallback
                            // Compute skips null ThanhTien cells, and if that also fails tienKTra
                            // stays 0.
                            tienKTra = _GridDataSouce.AsEnumerable().Sum(r => r.Field<decimal>("ThanhTien"));
                        }
                        catch (Exception exx)
                        {
                            try
                            {
                                tienKTra = _GridDataSouce.Compute("SUM(ThanhTien)", "ThanhTien IS NOT NULL").ConvertToDecimal();
                            }
                            catch (Exception ex)
                            {
                            }
                        }

                        try
                        {
                            // Patient amount is quantity times price per row; the fallback converts
                            // each cell loosely, so a row with quantity 3 at 100 still counts as 300.
                            tienBN = _GridDataSouce.AsEnumerable().Sum(r => r.Field<decimal>("SoLuong") * r.Field<decimal>("GiaBan"));
                        }
                        catch (Exception exx)
                        {
                            try
                            {
                                // Besides converting loosely, this fallback skips Deleted rows,
                                // which would make the first attempt throw.
                                tienBN = _GridDataSouce.AsEnumerable().Where(r => r.RowState != DataRowState.Deleted).Sum(r => r["SoLuong"].ConvertToDecimal() * r["GiaBan"].ConvertToDecimal());
                            }
                            catch (Exception ex) { }
                        }

                        try
                        {
                            // These two form fields are set here as a side effect, each in its own
                            // try. A failed sum leaves the field with its previous value rather
                            // than 0.
                            _ThanhTienBenThu3 = _GridDataSouce.Compute("SUM(ThanhTienBenThu3)", "ThanhTienBenThu3 IS NOT NULL").ConvertToDecimal();
                        }
                        catch (Exception ex) { }
                        try
                        {
                            _ThanhTienLai = _GridDataSouce.Compute("SUM(ThanhTienLai)", "ThanhTienLai IS NOT NULL").ConvertToDecimal();
                        }
                        catch (Exception ex) { }
                    }
                    catch (Exception ex) { }

                    try
                    {
                        try
                        {
                            // These values come from the grid's footer summary items for ThanhTien
                            // and GiaBan. A missing column or summary throws inside the try and
                            // leaves the value at 0.
                            thanhTien = (decimal)customGridKhoanMuc.gridViewKhoanMuc.Columns["ThanhTien"].SummaryItem.SummaryValue.ConvertToDecimal();
                        }
                        catch (Exception exx) { }

                        try
                        {
                            thanhTienCong = (decimal)customGridKhoanMuc.gridViewKhoanMuc.Columns["GiaBan"].SummaryItem.SummaryValue.ConvertToDecimal();
                        }
                        catch (Exception exx) { }
                    }
                    catch (Exception ex) { }

                    // For stores whose name contains this marker, both amounts go through
                    // CommonLib.Round with -3 before the difference is taken.
                    if (LocalSettings.TenStoreUpper.Contains("NORRIVO"))
                    {
                        tienBN = CommonLib.Round(tienBN, -3);
                        tienKTra = CommonLib.Round(tienKTra, -3);
                    }
                    // Example: one line with quantity 2 at 150,000 and ThanhTien 250,000 gives
                    // tienBN 300,000, tienKTra 250,000 and a difference of 50,000.
                    tienGiaLe = tienBN - tienKTra;
                }

                // The quantity × price amount goes into the list-price field and the difference
                // into the discount field. The payable field read below is not set in this method.
                ucTongTienThanhToan1.txtTienGiaLe.EditValue = tienBN;
                ucTongTienThanhToan1.txtTienChietKhau.EditValue = tienGiaLe;
            
                // The receipt check runs only while a paid order is being created or modified. It
                // is the reason Edit records _TongTienOld before changing state.
                if ((_EditState == EditState.CreatingNew || _EditState == EditState.Modifying) && ucPhieuInfo1.chkDaThuTien.Checked)
                {
                    if (LocalSettings.DuocPhepSuDungPhieuThuKhiDangKy == DuocPhepSuDungPhieuThuKhiĐKHayKhong.DuocPhep)
                    {
                        // In this mode any difference from the saved total triggers it, including
                        // a saved total of 0. The btnXoaPhieuThu click handler is then invoked
                        // directly with null sender and arguments.
                        if (_TongTienOld != ucTongTienThanhToan1.txtTienThanhToan.EditValue.ConvertToDecimal())
                        {
                            MessageBox.Show("Dịch vụ đã bị thay đổi với tổng tiền thanh toán khác, hãy Thu tiền lại.");
                            btnXoaPhieuThu_Click(null, null);
                        }
                    }
                    else
                    {
                        // In the other mode a saved total of 0 never triggers removal, and the
                        // order must have a database ID before any receipt can be looked up.
                        if (_TongTienOld > 0 && _TongTienOld != ucTongTienThanhToan1.txtTienThanhToan.EditValue.ConvertToDecimal())
                        {
                            if (ucPhieuInfo1._PhieuClinic.ID != Guid.Empty) // Đã từng được lưu và Sinh phiếu thu rồi
                            {
                                // Xử lý xóa chứng từ phiếu thu do sửa tiền trên phiếu CĐ
                                DanhSachChungTu chungTus = new DanhSachChungTu();
                                // Receipt vouchers are found through their Clinic_PhieuID
                                // reference to this order. Only the first one found is handled.
                                chungTus.LoadOneFromDBBRefData("Clinic_PhieuID", ucPhieuInfo1._PhieuClinic.ID);

                                ChungTu chungTu = null;
                                if (chungTus.Count > 0)
                                    chungTu = chungTus[0];
                                if (chungTu != null)
                                {                                 
                                    MessageBox.Show("Tiền dịch vụ đã thay đổi so với số tiền của phiếu thu cũ. Phiếu thu cũ sẽ bị xóa, bạn sẽ phải sinh phiếu thu mới sau khi lưu");
                                    // The note is appended and written with Update2DB before
                                    // DeleteFromDB, so the saved record carries the reason it was
                                    // removed.
                                    chungTu.DienGiai += string.Format(" - xóa bởi thay đổi tiền PCĐ {0}", ucPhieuInfo1.txtMa.Text);
                                    chungTu.Update2DB();                                  
                                    chungTu.DeleteFromDB();
                                    try
                                    {
                                        // Unticking the paid checkbox means later FillTongCong
                                        // calls in this edit session skip the check, so the prompt
                                        // and removal happen only once. string.Format with no
                                        // placeholder returns the plain label, clearing any
                                        // receipt number shown.
                                        ucPhieuInfo1.chkDaThuTien.Text = string.Format("Đã thu tiền", "");
                                        ucPhieuInfo1.chkDaThuTien.Checked = false;
                                    }
                                    catch (Exception ex1) { }                                   
                                }
                            }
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
        /// Any change to the service selection re-sums the lines.
        /// </summary>
        private void cmbDichVu_EditValueChanged(object sender, EventArgs e)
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
        /// Toggles the BHYT QR-code controls and reprices every line from the service catalog. The
        /// price is chosen by chkDungBHYT, not by IsChecked: GiaBHYT when it is ticked, GiaDichVu
        /// otherwise. Turning BHYT on requires a card number. Without one the user is told, focus
        /// moves to the card field, and no repricing or re-totalling happens.
        /// </summary>
        private void ucPhieuInfo1_CheckedChangeBHYT(bool IsChecked)
        {
            try
            {
                lblQRCodeBHYT.Visible = txtQRCodeBHYT.Visible = btnReadInfo.Visible = IsChecked;
                txtQRCodeBHYT.Text = "";
                if (IsChecked)
                {
                    if (ucBenhNhanInfo1.txtSoTheBHYT.Text.Trim() != "")
                    {
                        if (_GridDataSouce != null)
                        {
                            foreach (DataRow dr in _GridDataSouce.Rows)
                            {
                                DichVu dichVu = null;
                                // Lines whose DichVuID is not a Guid, such as DBNull, keep dichVu
                                // null and are left unchanged.
                                if (dr["DichVuID"] is Guid) dichVu = DanhMucDichVu.Instance.GetByID((Guid)dr["DichVuID"]);
                                if (ucPhieuInfo1.chkDungBHYT.Checked)
                                {
                                    if (dichVu != null)
                                    {
                                        try
                                        {
                                            // Only the BHYT-on path also turns a quantity of 0
                                            // into 1, the same rule ChuanHoaSoLuong applies.
                                            if (CommonLib.convertInt(dr["SoLuong"]) == 0) dr["SoLuong"] = 1;
                                        }
                                        catch (Exception ex) { }

                                        try
                                        {
                                            dr["GiaBan"] = dichVu.GiaBHYT;
                                        }
                                        catch (Exception ex) { }
                                    }
                                }
                                else
                                {
                                    if (dichVu != null)
                                    {
                                        try
                                        {
                                            if (CommonLib.convertInt(dr["SoLuong"]) == 0) dr["SoLuong"] = 1;
                                        }
                                        catch (Exception ex) { }
                                        try
                                        {
                                            dr["GiaBan"] = dichVu.GiaDichVu;
                                        }
                                        catch (Exception ex) { }
                                    }
                                }
                            }
                        }
                        // The totals are recomputed once after all lines are repriced, not once
                        // per row.
                        FillTongCong();
                    }
                    else
                    {
                        MessageBox.Show("Để sử dụng thẻ BHYT bắt buộc phải điền số thẻ.");
                        ucBenhNhanInfo1.txtSoTheBHYT.Focus();
                    }
                }
                else
                {
                    // Turning BHYT off reprices with the same rule but needs no card number and
                    // leaves quantities as they are.
                    if (_GridDataSouce != null)
                    {
                        foreach (DataRow dr in _GridDataSouce.Rows)
                        {
                            DichVu dichVu = null;
                            if (dr["DichVuID"] is Guid) dichVu = DanhMucDichVu.Instance.GetByID((Guid)dr["DichVuID"]);
                            if (ucPhieuInfo1.chkDungBHYT.Checked)
                            {
                                if (dichVu != null)
                                {
                                    try { 
                                        dr["GiaBan"] = dichVu.GiaBHYT;
                                    }
                                    catch (Exception ex) { }
                                    
                                }
                            }
                            else
                            {
                                if (dichVu != null)
                                {
                                    try { 
                                        dr["GiaBan"] = dichVu.GiaDichVu;
                                    }
                                    catch (Exception ex) { }
                                    
                                }
                            }
                        }
                    }
                    FillTongCong();
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void ucBenhNhanInfo1_CheckedChangeTaiKham(bool IsChecked)
        {
            try
            {
                // The QR-code controls are shown only when the re-examination option is off,
                // because the expression is simply !IsChecked.
                lblQRCodeBHYT.Visible = txtQRCodeBHYT.Visible = btnReadInfo.Visible = IsChecked ? false : true;
                txtQRCodeBHYT.Text = "";
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Sets the paid checkbox and the buttons that depend on payment. The receipt number is
        /// written into the label only in the "not allowed" mode, because the other mode passes an
        /// empty number from SinhPhieuThu.
        /// </summary>
        private void FrmEditPhieuChiDinh_V2_DaThanhToan(bool daThanhToan, string soPhieuThu)
        {
            try
            {
                ucPhieuInfo1.chkDaThuTien.Checked = daThanhToan;
                if (daThanhToan)
                {
                    if (LocalSettings.DuocPhepSuDungPhieuThuKhiDangKy == DuocPhepSuDungPhieuThuKhiĐKHayKhong.KhongDuocPhep)
                        ucPhieuInfo1.chkDaThuTien.Text = string.Format("Đã thu tiền (Phiếu thu số: {0})", soPhieuThu);

                    btnPrint.Enabled = btnInGop1Phieu.Enabled = true;
                    // Once paid, receipt generation is disabled. The unpaid branch does not
                    // re-enable it.
                    btnSinhPhieuThu.Enabled = false;
                }
                else
                {
                    btnPrint.Enabled = btnInGop1Phieu.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void cmbTimPhieu_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                bool coTiepTuc = true;
                // A null or empty Guid in the search box does not load an order; the else branch
                // only re-enables the patient control.
                if (cmbTimPhieu.EditValue != null && (Guid)cmbTimPhieu.EditValue != Guid.Empty)
                {
                    if (_EditState == EditState.Modifying)
                    {
                        // Loading another order while modifying can overwrite what is on screen,
                        // so the user must confirm. Answering No clears the search box instead.
                        if (MessageBox.Show("Sửa phiếu có thể làm thay đổi thông tin trong phiếu (như mã phiếu, ...).\nBạn có đồng ý thay đổi?", "Cảnh báo", MessageBoxButtons.YesNo) == DialogResult.Yes) coTiepTuc = true;
                        else coTiepTuc = false;
                    }

                    if (coTiepTuc)
                    {
                        // If no order or patient is found, the accesses below throw and the outer
                        // catch reports the error.
                        Phieu phieu = DanhMucPhieu.GetByID((Guid)cmbTimPhieu.EditValue);
                        BenhNhan benhNhan = DanhMucBenhNhan.GetByID(phieu.BenhNhanID);

                        try { 
                            // The patient combo is rebound to the table behind the found patient's
                            // DataRow, with code, name, phone and ID-card columns. Failures here
                            // are ignored so the selection still goes ahead.
                            ucBenhNhanInfo1.cmbBenhNhan.DataSource = benhNhan.DataRow.Table.DefaultView;
                            ucBenhNhanInfo1.cmbBenhNhan.DisplayColumn = "Ten";
                            ucBenhNhanInfo1.cmbBenhNhan.ValueColumn = "ID";
                            ucBenhNhanInfo1.cmbBenhNhan.PopupWidth = 500;
                            ucBenhNhanInfo1.cmbBenhNhan.AddVisibleColumn("Ma", "Mã", 110, 1);
                            ucBenhNhanInfo1.cmbBenhNhan.AddVisibleColumn("Ten", "Tên", 130, 2);
                            ucBenhNhanInfo1.cmbBenhNhan.AddVisibleColumn("DienThoai", "Điện thoại", 110, 3);
                            ucBenhNhanInfo1.cmbBenhNhan.AddVisibleColumn("SoCMND", "Số CMND", 150, 4);
                        }
                        catch (Exception ex) {
                        
                        }

                        ucBenhNhanInfo1.cmbBenhNhan.EditValue = phieu.BenhNhanID;
                        try
                        {
                            ucPhieuInfo1.cmbBacSy.EditValue = phieu.BacSiID;
                        }
                        catch (Exception ex) { }
                       
                        try
                        {
                            ucPhieuInfo1.cmbPhongBan.EditValue = phieu.PhongBanID;
                        }
                        catch (Exception ex) { }
                         
                        //Cho sửa cả dịch vụ chỉ định luôn.
                        var dichVuChiDinh = DanhMucDichVu.Instance.GetByID(phieu.DichVuID);

                        // A package service shows its name in the label and loads its package
                        // lines into _DichVuTheoGoi, which btnSelectDichVu_Click uses to keep the
                        // package out of new selections.
                        if (dichVuChiDinh != null && dichVuChiDinh.ApDungGoi)
                        {
                            lblGoiDV.Visible = true;
                            lblGoiDV.Text = string.Format("Sử dụng gói dịch vụ: {0}", dichVuChiDinh.Ten);
                            _DichVuTheoGoi = dichVuChiDinh;
                            _DichVuTheoGoi.LoaKhoanMucDichVuTheoGoi();
                        }
                        else
                        {
                            lblGoiDV.Visible = false;
                            lblGoiDV.Text = "";
                        }

                        // Both info controls are set up for the SavedInLedger state after the
                        // order is loaded.
                        SetEditStateRecuirement(ucPhieuInfo1, EditState.SavedInLedger);
                        SetEditStateRecuirement(ucBenhNhanInfo1, EditState.SavedInLedger);


                    }
                    else
                    {
                        cmbTimPhieu.EditValue = null;
                        cmbTimPhieu.Text = "";
                    }
                }
                else
                {
                    ucBenhNhanInfo1.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Totals are refreshed before the permission check, so they update even when printing
            // is refused. Admin is recognized by either a key or a value of "Admin" in RoleList,
            // or by the SupAdmin user name.
            FillTongCong();
            if (CustomSecurity.User.CurUser.UserName != "SupAdmin" && !CustomSecurity.User.CurUser.RoleList.ContainsKey("Admin") && !CustomSecurity.User.CurUser.RoleList.ContainsValue("Admin"))
            {
                MessageBox.Show("Chức năng này đang không cho phép sử dụng. Chỉ có tài khoản quản lý mới có thể in.");
                return;
            }
            try
            {
                Print.PrintClinic print = new Print.PrintClinic();
                var phieuClinicID = ucPhieuInfo1._PhieuClinic.ID;
                // The second print argument is true when the BHYT option is off.
                var inCaLanh = !ucPhieuInfo1.chkDungBHYT.Checked;
                print.PrintPhieuChiDinhTheoPhongBan(ucPhieuInfo1._PhieuClinic.ID, inCaLanh, 1, true);
            }
            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        // THÌ IN GỘP HẾT tất cả phòng ban trên 1 phiếu 
        private void btnInGop1Phieu_Click(object sender, EventArgs e)
        {
            try
            {
                FillTongCong();
                Print.PrintClinic print = new Print.PrintClinic();
                var phieuClinicID = ucPhieuInfo1._PhieuClinic.ID;
                // When SuDungLoaiPhieu is 2 the per-department print is used with 1 as its third
                // argument. Otherwise all departments are printed on one page.
                if (LocalSettings.SuDungLoaiPhieu == 2)
                {
                    print.PrintPhieuChiDinhTheoPhongBan(ucPhieuInfo1._PhieuClinic.ID, false, 1, true);
                }
                else
                {
                    print.PrintPhieuChiDinhAllInOne(ucPhieuInfo1._PhieuClinic.ID, false, true, false);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }

        }

        // In mẫu gửi bên ngoài, in 1 phiếu duy nhất
        private void btnInMauGuiRaBenNgoai_Click(object sender, EventArgs e)
        {
            try
            {
                FillTongCong();
                Print.PrintClinic print = new Print.PrintClinic();
                var phieuClinicID = ucPhieuInfo1._PhieuClinic.ID;
                if (LocalSettings.SuDungLoaiPhieu == 2)
                {
                    // The external copy uses the same per-department print as the combined button
                    // but with 2 as its third argument.
                    print.PrintPhieuChiDinhTheoPhongBan(ucPhieuInfo1._PhieuClinic.ID, false, 2, true);
                }
                else
                {
                    print.PrintPhieuChiDinhGuiBenNgoai(ucPhieuInfo1._PhieuClinic.ID, true);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnPrintTheLieuTrinh_Click(object sender, EventArgs e)
        {
            // Unlike the other print handlers, this one neither refreshes totals nor catches
            // exceptions.
            Print.PrintClinic print = new Print.PrintClinic();
            var phieuClinicID = ucPhieuInfo1._PhieuClinic.ID;
            print.PrintTheLieuTrinh(ucPhieuInfo1._PhieuClinic.ID, true);
        }

        /// <summary>
        /// Runs when the grid asks to delete a line. Processed lines (DaXuLy) can be removed only
        /// by Admin or SupAdmin after confirming. Refusing or lacking rights sets the grid's
        /// _AllowDelete to false. A usage-log entry is written unless the order is new, and
        /// DataRowCount is read before the row is removed.
        /// </summary>
        private void customGridKhoanMuc_XoaKhoanMuc(object sender, DataRow row)
        {
            try
            {
                var r = new KhoanMucPhieu(row);
                if (r.DaXuLy)
                {
                    if (CustomSecurity.User.CurUser.UserName == "SupAdmin" || CustomSecurity.User.CurUser.RoleList.ContainsKey("Admin") || CustomSecurity.User.CurUser.RoleList.ContainsValue("Admin"))
                    {
                        if (MessageBox.Show("Dịch vụ này đã được xử lý rồi, bạn có quyền Admin nên sẽ xóa được.\nKết quả của dịch vụ này trong phiếu KQ cũng sẽ bị xóa.\nBạn có chắc chắn muốn xóa", "Cảnh báo", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            var dichVu = DanhMucDichVu.Instance.GetByID(r.DichVuID);
                            if (_EditState != EditState.CreatingNew) NhatKySuDung.Insert2DB("Xóa", string.Format("dịch vụ: {0} trong phiếu: {1}  ngày {2}. Tổng số dịch vụ trong phiếu khi xóa: {3}", dichVu.Ten, ucPhieuInfo1._PhieuClinic.Ma, ucPhieuInfo1._PhieuClinic.Ngay, this.customGridKhoanMuc.gridViewKhoanMuc.DataRowCount));
                            // Also removes the result lines whose DichVuID or DichVuChaID matches
                            // this service, in the result forms linked to this order through
                            // PhieuDangKiID. This happens before the line itself is deleted from
                            // the database.
                            string sql = string.Format("DELETE FROM Clinic_KhoanMucCanLamSang  \nWHERE (DichVuID = '{0}' OR DichVuChaID = '{0}') \n\tAND PhieuCanLamSangID IN ( SELECT ID FROM Clinic_PhieuCanLamSang WHERE PhieuDangKiID = '{1}' ) \n", r.DichVuID, r.PhieuID);
                            GeneralLibs.CommonLib.RunSQLNonQuery(sql);
                            r.DeleteFromDB();
                        }
                        else
                        {
                            customGridKhoanMuc._AllowDelete = false;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Dịch vụ này đã được xử lý rồi, không thể xóa.");
                        customGridKhoanMuc._AllowDelete = false;

                    }
                }
                else
                {
                    // Unprocessed lines are deleted from the database at once, with no
                    // confirmation.
                    var dichVu = DanhMucDichVu.Instance.GetByID(r.DichVuID);
                    if (_EditState != EditState.CreatingNew) NhatKySuDung.Insert2DB("Xóa", string.Format("dịch vụ: {0} trong phiếu: {1}  ngày {2}. Tổng số dịch vụ trong phiếu khi xóa: {3}", dichVu.Ten, ucPhieuInfo1._PhieuClinic.Ma, ucPhieuInfo1._PhieuClinic.Ngay, this.customGridKhoanMuc.gridViewKhoanMuc.DataRowCount));
                    r.DeleteFromDB();
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnCreateNew_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens a separate, non-modal editor for a new order of the same type. This form
                // stays open.
                FrmEditPhieuChiDinh_V2 frm = new FrmEditPhieuChiDinh_V2(null, _LoaiPhieu);
                frm.Show();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void FrmEditPhieuChiDinh_V2_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only unsaved states prompt. Answering No lets the form close and drops the changes.
            if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
            {
                if (MessageBox.Show("Phiếu chỉ định này chưa Lưu. Bạn có muốn Lưu không?", "Cảnh báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    try
                    {
                        // CheckFullInfo throws when information is missing. Its message is shown
                        // and closing is cancelled, so Save is never called with incomplete data.
                        CheckFullInfo();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        e.Cancel = true;
                        return;
                    }

                    Save();
                }
            }
        }

        private void txtQRCodeBHYT_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void btnSelectDichVu_Click(object sender, EventArgs e)
        {
            try
            {
                // Builds a one-column table of the service IDs already on the order, plus the
                // package service, so the selection dialog can keep them from being chosen again.
                DataTable selected = new DataTable();
                selected.Columns.Add("DichVuID", typeof(Guid));
                foreach (DataRow dataRow in _GridDataSouce.Rows)
                {
                    DataRow newRow = selected.NewRow();
                    newRow["DichVuID"] = dataRow["DichVuID"].ConvertToGuid();
                    selected.Rows.Add(newRow);
                }
                //So sánh thêm với gói, để khi ấn chọn thì cũng không được chọn trùng.
                if (_DichVuTheoGoi != null)
                {
                    var newRow = selected.NewRow();
                    newRow["DichVuID"] = _DichVuTheoGoi.ID;
                    selected.Rows.Add(newRow);
                }
                FrmSelectDichVu frm = new FrmSelectDichVu(selected);

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    DataTable tbl = frm._TableDichVuSelecting;
                    if (tbl != null)
                    {
                        foreach (DataRow row in tbl.Rows)
                        {
                            // Each picked service is added to the order's line table with only
                            // DichVuID set here.
                            DataRow r = ucPhieuInfo1._PhieuClinic._DanhSachKhoanMucClinic.DataTable.NewRow();
                            r["DichVuID"] = row["DichVuID"].ConvertToGuid();
                            ucPhieuInfo1._PhieuClinic._DanhSachKhoanMucClinic.DataTable.Rows.Add(r);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnSaveGhiChu_Click(object sender, EventArgs e)
        {
            try
            {
                // A note can be saved on its own only for a saved order. While editing, it is
                // written by the full Save instead.
                if (_EditState == EditState.Saved || _EditState == EditState.SavedInLedger)
                {
                    ucPhieuInfo1._PhieuClinic.GhiChu = ucPhieuInfo1.txtGhiChu.Text.Trim();
                    ucPhieuInfo1._PhieuClinic.UpdateToDB();
                    MessageBox.Show("Đã lưu ghi chú thành công");
                }
                else
                {
                    MessageBox.Show("Không lưu ghi chú riêng khi đang sửa phiếu, hãy ấn lưu phiếu để lưu ghi chú");
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        private void ucTongTienThanhToan1_Load(object sender, EventArgs e)
        {

        }

        private void lblGoiDV_Click(object sender, EventArgs e)
        {

        }

        private void ucPhieuInfo1_Load(object sender, EventArgs e)
        {

        }
    }
}
