/*
 * Backs the clinic-record edit form's prescription tables and its save path. Cell edits in the
 * prescription DataTables run ColumnChanged handlers: each stamps the row with the current
 * record's ID, and the priced tables also fill price and usage text from the goods catalog,
 * recompute the line total and refresh a summed total box. Row change and delete events refresh
 * the same totals. FillDataGridCanLamSang loads one day's lab and service results for the patient
 * into a grid. The two base-form overrides depend on _EditState: CheckFullInfo validates the
 * controls, and SetDoiTuongProperties copies them onto _HoSoKhamBenh and renumbers every grid's
 * rows.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BasicForms;
using Lists;
using CustomSecurity;
using CustomControls;
using DevExpress.XtraGrid.Views.Grid;
using GeneralLibs;
using DevExpress.XtraPrinting;
using System.Drawing.Imaging;
using System.Data.SqlClient;
using ListForms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using DevExpress.XtraEditors.ViewInfo;
using ClinicManagement.BasicForm;

namespace ClinicManagement
{
    public partial class FrmEditHoSoKhamBenh : FrmBaseEditKetQuaClinic
    {
        #region methods

        private void FillDataGridCanLamSang(Phieu phieuDK)
        {
            try
            {
                // The date is chosen by precedence. The system date is the default, a set
                // _NgayDangKi replaces it, and an existing _HoSoKhamBenh's Ngay wins over both.
                System.DateTime _curDate = GeneralLibs.CommonLib.GetSystemDateTime();
                if (this._NgayDangKi != System.DateTime.MinValue)
                    _curDate = this._NgayDangKi;
                if (_HoSoKhamBenh != null)
                    _curDate = _HoSoKhamBenh.Ngay;

                // Year, month and day are compared separately, so a sheet stamped at any time of
                // day still matches. For example, an evening entry matches a date whose time part
                // is midnight.
                string _sqlWhereNgay = String.Format("DATEPART(YYYY, PDK.Ngay) = {0} AND DATEPART(MM, PDK.Ngay) = {1} AND DATEPART(DD, PDK.Ngay) = {2}", _curDate.Year, _curDate.Month, _curDate.Day);

                // The first branch reaches result sheets through child sheets whose PhieuChaID is
                // the patient's sheet for that day. The second branch takes result sheets whose
                // PhieuDangKiID is that sheet directly. KetQua is the item's own result when it is
                // non-empty, otherwise the sheet's KetLuan. UNION drops rows that come out
                // identical from both branches.
                string sql2 = String.Format(
@"SELECT B.ID PhieuKQID, B.Ma, E.Ma MaNhom, E.Ten TenNhom, D.Ma MaDV, D.Ten TenDV, C.DichVuChaID, D.ChiSoThongThuong, 
	    CASE WHEN ISNULL(C.KetQua, '') <> '' THEN C.KetQua ELSE B.KetLuan END KetQua, N'' GhiChu 
FROM Clinic_Phieu PDK INNER JOIN Clinic_Phieu PCD ON PDK.ID = PCD.PhieuChaID 
	    INNER JOIN Clinic_PhieuCanLamSang B ON PCD.ID = B.PhieuDangKiID 
	    INNER JOIN Clinic_KhoanMucCanLamSang C ON B.ID = C.PhieuCanLamSangID 
	    INNER JOIN Clinic_DichVu D ON D.ID = C.DichVuID 
	    INNER JOIN Clinic_NhomDichVu E ON E.ID = D.NhomDichVuID 
WHERE PDK.BenhNhanID = '{0}' AND {1} 
UNION 
 --Phiếu chỉ định k qua đăng kí 
SELECT B.ID PhieuKQID, B.Ma, E.Ma MaNhom, E.Ten TenNhom, D.Ma MaDV, D.Ten TenDV, C.DichVuChaID, D.ChiSoThongThuong, 
	    CASE WHEN ISNULL(C.KetQua, '') <> '' THEN C.KetQua ELSE B.KetLuan END KetQua, N'' GhiChu 
FROM Clinic_Phieu PDK 
	    INNER JOIN Clinic_PhieuCanLamSang B ON PDK.ID = B.PhieuDangKiID  
	    INNER JOIN Clinic_KhoanMucCanLamSang C ON B.ID = C.PhieuCanLamSangID  
	    INNER JOIN Clinic_DichVu D ON D.ID = C.DichVuID  
	    INNER JOIN Clinic_NhomDichVu E ON E.ID = D.NhomDichVuID 
WHERE PDK.BenhNhanID = '{0}' AND {1} 
ORDER BY MaNhom, DichVuChaID", ucBenhNhanInfo1._BenhNhan.ID, _sqlWhereNgay);
                    
                System.Data.DataTable dtSource2 = CommonLib.GetDataBySql(sql2);
                // SetTangGiam runs on each row only when the NORRIVO store check passes. It runs
                // before the table is bound, so anything it writes is already present when the
                // grid shows the rows.
                if (DanhMucStore.CheckStoreName("NORRIVO"))
                {
                    foreach (DataRow dr in dtSource2.Rows)
                    {
                        SetTangGiam(dr);
                    }

                }
                customGridCanLamSang.DataSource = dtSource2;
                // The name list is rebuilt from scratch on every load. Rows named A and B give "A,
                // B, ", which is trimmed to "A, B". An empty result leaves the field as "".
                this._CacCLSDalam = "";
                foreach (DataRow dr in dtSource2.Rows)
                {
                    this._CacCLSDalam += CommonLib.ConvertToString(dr["TenDV"]) + ", ";
                }
                if (this._CacCLSDalam.EndsWith(", "))
                    this._CacCLSDalam = this._CacCLSDalam.Substring(0, this._CacCLSDalam.Length - 2);
                // Column layout is applied after the data source is set, so the formatting targets
                // the columns of the new table.
                customGridCanLamSang.FormatColumns(GeneralLibs.GiaoDienKhoanMucClinic.GetGiaoDienGridXetNghiemCanLamSangForHoSo());

            }
            catch (Exception) { }
        }

        private void SetShowTab()
        {
            try
            {
                xtraTabPageCanLamSang.PageVisible = true;
                // The herbal-prescription tab and its print button appear only when
                // ConnectionStringPMThuoc is non-empty.
                xtraTabPageKeDonDongY.PageVisible = btnInDonThuocDongY.Visible = GeneralLibs.Config.ConnectionStringPMThuoc != ""? true:false;
                xtraTabControl.SelectedTabPage = xtraTabPageKeDon;
            }
            catch (Exception){}
        }
      

        #endregion
        /// <summary>
        /// The switch uses the column's Caption, not its ColumnName, so captions must equal these
        /// strings. When this handler is attached to the table's ColumnChanged event, the row
        /// writes below raise the event again. Picking an item sets GiaBan, that recomputes
        /// ThanhTien, and that refreshes the total.
        /// </summary>
        private void DataTable_ColumnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
        {
            try
            {
                DataRow dr = e.Row;
                switch (e.Column.Caption)
                {
                    case "VatTuHangHoa1ID":
                        // Only a Guid value starts the lookup. A cleared cell holds DBNull, so it
                        // skips the lookup and leaves the price and usage text as they were.
                        if (dr["VatTuHangHoa1ID"] is System.Guid)
                        {
                            // This needs _HoSoKhamBenh to be set. If it is null, the exception
                            // reaches the outer catch and is reported through ShowAndLog.
                            dr["HoSoKhamBenhID"] = _HoSoKhamBenh.ID;

                            Lists.VatTuHangHoa vthh = null;
                            // The catalog lookup depends on the configuration. An empty
                            // ConnectionStringPMThuoc uses GetByID; otherwise GetByIDForKeDon is
                            // used.
                            if (GeneralLibs.Config.ConnectionStringPMThuoc == "")
                            {
                                vthh = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]);
                            }
                            else
                            {
                                // xử lý nếu dùng PM_Thuốc
                                vthh = DanhMucVatTuHangHoa.Instance.GetByIDForKeDon((Guid)dr["VatTuHangHoa1ID"]);
                            }

                            if (vthh != null)
                            {
                                // Usage text is overwritten only when the catalog has some. GiaBan
                                // is always replaced by the item's GiaBia.
                                if (vthh.HuongDanSuDung != null)
                                    dr["HuongDanSuDung"] = vthh.HuongDanSuDung;

                                dr["GiaBan"] = vthh.GiaBia;
                            }
                        }


                        break;
                    case "SoLuong":
                        decimal soLuong = 0;
                        bool _isOk = true;
                        try
                        {
                            // The direct cast succeeds only when the cell holds a boxed decimal.
                            // DBNull or another type fails the cast, and soLuong stays 0.
                            soLuong = (decimal)dr["SoLuong"];
                        }
                        catch (Exception)
                        {
                            _isOk = false;
                        }
                        // A zero, negative or unreadable quantity leaves ThanhTien untouched and
                        // shows the message. A valid quantity of 3 at GiaBan 15000 writes
                        // ThanhTien 45000.
                        if (soLuong <= 0)
                            _isOk = false;

                        else
                        {
                            decimal gia = 0;
                            gia = CommonLib.ConvertToDecimal(dr["GiaBan"]);
                            dr["ThanhTien"] = gia * soLuong;
                        }
                        if (!_isOk)
                        {
                            MessageBox.Show("Phải nhập số lượng thuốc và không được nhỏ hơn 0 đơn vị");

                        }
                        break;
                    case "GiaBan":
                        decimal soLuong2 = 0;
                        decimal gia2 = 0;
                        // Editing the price recomputes the line from both cells. For example, 2 ×
                        // 12500 gives ThanhTien 25000, and that write in turn reaches the
                        // ThanhTien case.
                        soLuong2 = CommonLib.ConvertToDecimal(dr["SoLuong"]);
                        gia2 = CommonLib.ConvertToDecimal(dr["GiaBan"]);
                        dr["ThanhTien"] = gia2 * soLuong2;

                        break;
                    case "ThanhTien":
                        // Every change to a line total re-sums the whole prescription into
                        // txtTongTien.
                        FillTongCong();
                        break;

                    default:
                        break;
                }

            }
            catch (Exception ex)
            {
                // Exceptions from any case are reported here. They are not passed back to the code
                // that assigned the cell value.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void DataTable_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            // Deleting a row changes the sum, so the total is recomputed.
            FillTongCong();
        }

        private void DataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // Any committed row change also recomputes the total. This covers edits that never
            // reach the ThanhTien case.
            FillTongCong();
        }
        /// <summary>
        /// Works like DataTable_ColumnChanged but for the herbal prescription table. It always
        /// looks items up with GetByID, whatever the connection string, and its totals go to
        /// txtTongTienDongY.
        /// </summary>
        private void DataTableDongY_ColumnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
        {
            try
            {
                DataRow dr = e.Row;
                switch (e.Column.Caption)
                {
                    case "VatTuHangHoa1ID":
                        if (dr["VatTuHangHoa1ID"] is System.Guid)
                        {
                            dr["HoSoKhamBenhID"] = _HoSoKhamBenh.ID;


                            Lists.VatTuHangHoa vthh = null;
                            // This table uses only the GetByID lookup, even when
                            // ConnectionStringPMThuoc is set.
                            vthh = vthh = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]);

                            if (vthh != null)
                            {
                                if (vthh.HuongDanSuDung != null)
                                    dr["HuongDanSuDung"] = vthh.HuongDanSuDung;

                                dr["GiaBan"] = vthh.GiaBia;
                            }
                        }


                        break;
                    case "SoLuong":
                        decimal soLuong = 0;
                        bool _isOk = true;
                        try
                        {
                            // Same rule as the main table: only a boxed decimal above zero updates
                            // ThanhTien. Any other value shows the message and keeps the old line
                            // total.
                            soLuong = (decimal)dr["SoLuong"];
                        }
                        catch (Exception)
                        {
                            _isOk = false;
                        }
                        if (soLuong <= 0)
                            _isOk = false;

                        else
                        {
                            decimal gia = 0;
                            gia = CommonLib.ConvertToDecimal(dr["GiaBan"]);
                            dr["ThanhTien"] = gia * soLuong;
                        }
                        if (!_isOk)
                        {
                            MessageBox.Show("Phải nhập số lượng thuốc và không được nhỏ hơn 0 đơn vị");

                        }
                        break;
                    case "GiaBan":
                        decimal soLuong2 = 0;
                        decimal gia2 = 0;
                        // A price edit recomputes the line total, which then refreshes the herbal
                        // total through the ThanhTien case.
                        soLuong2 = CommonLib.ConvertToDecimal(dr["SoLuong"]);
                        gia2 = CommonLib.ConvertToDecimal(dr["GiaBan"]);
                        dr["ThanhTien"] = gia2 * soLuong2;

                        break;
                    case "ThanhTien":
                        FillTongCongDongY();
                        break;

                    default:
                        break;
                }

            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void DataTableDongY_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            // Removing a row from the herbal table re-sums txtTongTienDongY.
            FillTongCongDongY();
        }

        private void DataTableDongY_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            FillTongCongDongY();
        }
        /// <summary>
        /// Outside-medicine rows carry no price or total. The handler only stamps the record ID
        /// when TenThuoc, SoLuong or HuongDanSuDung is edited, so a row is linked once any of those
        /// cells is touched.
        /// </summary>
        private void DataTableThuocNgoai_ColumnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
        {
            try
            {
                DataRow dr = e.Row;
                switch (e.Column.Caption)
                {
                    case "TenThuoc":
                    case "SoLuong":
                    case "HuongDanSuDung":


                        dr["HoSoKhamBenhID"] = _HoSoKhamBenh.ID;
                        break;
                    default:
                        break;
                }

            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// The consultation table follows the same rule: the record ID is written on edits to
        /// TenThuoc, SoLuong or HuongDanSuDung, and nothing else is computed.
        /// </summary>
        private void DataTableTuVan_ColumnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
        {
            try
            {
                DataRow dr = e.Row;
                switch (e.Column.Caption)
                {
                    case "TenThuoc":
                    case "SoLuong":
                    case "HuongDanSuDung":

                        dr["HoSoKhamBenhID"] = _HoSoKhamBenh.ID;
                        break;
                    default:
                        break;
                }

            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Besides linking the row to the record, Ngay is reset to the local current time on every
        /// edit of DichVuID, UserID or GhiChu. The stored date therefore tracks the last edit, not
        /// when the row was created.
        /// </summary>
        private void DataTableTheLieuTrinh_ColumnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
        {
            try
            {
                DataRow dr = e.Row;
                switch (e.Column.Caption)
                {
                    case "DichVuID":
                    case "UserID":
                    case "GhiChu":

                        dr["HoSoKhamBenhID"] = _HoSoKhamBenh.ID;
                        dr["Ngay"] = DateTime.Now;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #region methods

        /// <summary>
        /// Sums only non-null ThanhTien values. Rows of 45000, null and 25000 give 70000. If the
        /// table is empty, or every ThanhTien is null, the box keeps its previous value. In the
        /// all-null case Compute returns DBNull, Convert.ToDecimal fails, and the catch swallows
        /// the error.
        /// </summary>
        private void FillTongCong()
        {
            try
            {
                if (this._GridDataSouceKeDon.Rows.Count > 0)
                {
                    decimal tong = Convert.ToDecimal(this._GridDataSouceKeDon.Compute("SUM(ThanhTien)", "ThanhTien IS NOT NULL"));
                    this.txtTongTien.EditValue = tong;
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Same summing rule applied to the herbal table and its own total box.
        /// </summary>
        private void FillTongCongDongY()
        {
            try
            {
                if (this._GridDataSouceKeDonDongY.Rows.Count > 0)
                {
                    decimal tong = Convert.ToDecimal(this._GridDataSouceKeDonDongY.Compute("SUM(ThanhTien)", "ThanhTien IS NOT NULL"));
                    this.txtTongTienDongY.EditValue = tong;
                }
            }
            catch (Exception) { }
        }
        #endregion 

        /// <summary>
        /// Checks run in a fixed order. The first failure focuses its control and throws a
        /// CustomException. The returned flag comes only from the patient-info check, because every
        /// later check throws instead of returning false.
        /// </summary>
        protected override bool CheckFullInfo()
        {
            try
            {
                bool _isOk = true;

                _isOk = ucBenhNhanInfo1.CheckFullinfo();

                // For a new record the code box is regenerated from the prefix built from
                // _LoaiPhieu.Ma, overwriting anything typed. The empty-code check below therefore
                // bites mostly when editing, or when generation yields "".
                if (this._EditState == EditState.CreatingNew)
                {
                    string soChungTu = CommonLib.TaoTienToSoPhieuClinicTheoChuan(this._LoaiPhieu.Ma);
                    string soChungTuMacDinh = CommonLib.GetSoChungTuMacDinhForClinic("Clinic_HoSoKhamBenh", "Ma", soChungTu);

                    this.txtMaHS.Text = soChungTuMacDinh;
                }
                if (txtMaHS.Text == "")
                {
                    txtMaHS.Focus();
                    throw new CustomException("Chưa điền mã hồ sơ", ExceptionType.GeneralUserError);
                }
                if (this._EditState == EditState.CreatingNew)
                {
                    // The duplicate check runs only for new records. It looks up the trimmed code
                    // and rejects it only when CheckExistInDB also confirms the record is in the
                    // database.
                    Lists.HoSoKhamBenh hsKhamToCheckExist = DanhMucHoSoKhamBenh.Instance.GetByMa(this.txtMaHS.Text.Trim());
                    if (hsKhamToCheckExist != null)
                    {
                        if (DanhMucDoiTuong.CheckExistInDB(hsKhamToCheckExist, "Clinic_HoSoKhamBenh"))
                        {
                            txtMaHS.Focus();
                            throw new CustomException("Mã hồ sơ này đã tồn tại trong CSDL");
                        }
                    }
                }

                // Each combo must hold a non-empty Guid. Both a null value and Guid.Empty count as
                // missing.
                if (cmbTimPhieu.EditValue == null || (Guid)cmbTimPhieu.EditValue == Guid.Empty)
                {
                    cmbTimPhieu.Focus();
                    throw new CustomException("Chưa chọn phiếu đăng kí khám tương ứng", ExceptionType.GeneralUserError);
                }

                if (dateNgayThucHien.Text == "")
                {
                    dateNgayThucHien.Focus();
                    throw new CustomException("Chưa điền ngày thực hiện", ExceptionType.GeneralUserError);
                }
                if (cmbBacSyKham.EditValue == null || (Guid)cmbBacSyKham.EditValue == Guid.Empty)
                {
                    cmbBacSyKham.Focus();
                    throw new CustomException("Chưa điền bác sĩ thực hiện", ExceptionType.GeneralUserError);
                }
                if (cmbPhongBan.EditValue == null || (Guid)cmbPhongBan.EditValue == Guid.Empty)
                {
                    cmbPhongBan.Focus();
                    throw new CustomException("Chưa điền phòng ban thực hiện", ExceptionType.GeneralUserError);
                }
                // The user named "SupAdmin" may save without choosing the person who made the
                // sheet. Every other user must choose one.
                if (User.CurUser.UserName != "SupAdmin")
                {
                    if (cmbNguoiLamPhieu.EditValue == null || (Guid)cmbNguoiLamPhieu.EditValue == Guid.Empty)
                    {
                        cmbNguoiLamPhieu.Focus();
                        throw new CustomException("Chưa điền người làm phiếu", ExceptionType.GeneralUserError);
                    }
                }
               


                if (txtKetLuan.Text.Trim() == "")
                {
                    txtKetLuan.Focus();
                    throw new CustomException("Chưa điền Kết luận bệnh", ExceptionType.GeneralUserError);
                }
                // The treatment method becomes mandatory only when the upper-cased store name
                // contains "SYTERA".
                if (LocalSettings.TenStoreUpper.Contains("SYTERA"))
                {
                    if (txtPhuongPhapDieuTri.Text.Trim() == "")
                    { txtPhuongPhapDieuTri.Focus(); throw new CustomException("Chưa điền phương pháp điều trị", ExceptionType.GeneralUserError); }
                }
                return _isOk;
            }
            catch (Exception exxx)
            {
                // Errors are passed on so the caller sees the validation message.
                throw exxx;
            }
        }

        /// <summary>
        /// Optional fields are each copied inside their own try. A control with no value or a wrong
        /// type leaves that property as it was instead of stopping the save.
        /// </summary>
        protected override void SetDoiTuongProperties()
        {
            try
            {
                // For a new record the code is generated again here with the same pair of calls as
                // in CheckFullInfo. The value saved is the one produced at this point.
                if (this._EditState == EditState.CreatingNew)
                {
                    string soChungTu = CommonLib.TaoTienToSoPhieuClinicTheoChuan(this._LoaiPhieu.Ma);
                    string soChungTuMacDinh = CommonLib.GetSoChungTuMacDinhForClinic("Clinic_HoSoKhamBenh", "Ma", soChungTu);

                    this.txtMaHS.Text = soChungTuMacDinh;
                }

                // Lưu trữ thông tin
                _HoSoKhamBenh.Ma = this.txtMaHS.Text.Trim();
                try { _HoSoKhamBenh.PhieuDangKiID = (System.Guid)this.cmbTimPhieu.EditValue; }
                catch (Exception) { }

                try { _HoSoKhamBenh.Ngay = this.dateNgayThucHien.DateTime; }
                catch (Exception) { }
                // Ngay is assigned twice. When EditValue holds a DateTime, this second assignment
                // wins; otherwise the value taken from DateTime in the line above stays.
                try { _HoSoKhamBenh.Ngay = (System.DateTime)this.dateNgayThucHien.EditValue; }
                catch (Exception) { }
                try { _HoSoKhamBenh.BacSiKhamID = (System.Guid)this.cmbBacSyKham.EditValue; }
                catch (Exception) { }
                try { _HoSoKhamBenh.PhongBanID = (System.Guid)this.cmbPhongBan.EditValue; }
                catch (Exception) { }
                try { _HoSoKhamBenh.NguoiLamPhieuID = (System.Guid)this.cmbNguoiLamPhieu.EditValue; }
                catch (Exception) { }
                try { _HoSoKhamBenh.BenhID = (System.Guid)this.cmbBenhICD.EditValue; }
                catch (Exception) { }
                // The text is parsed as a whole number and stored as decimal. Input such as "2.5"
                // fails to parse and leaves NgayKhamLai unchanged.
                try { _HoSoKhamBenh.NgayKhamLai = (decimal)Convert.ToInt32(this.nmrNgayKhamLai.Text.Trim()); }
                catch (Exception) { }

                // An empty date box clears NgayHenKhamLai to null. That differs from the DotTuNgay
                // and DotDenNgay fields further down.
                try { if (dateNgayHenKhamLai.Text != "") _HoSoKhamBenh.NgayHenKhamLai = new DateTime?(this.dateNgayHenKhamLai.DateTime); else _HoSoKhamBenh.NgayHenKhamLai = default(DateTime?); }
                catch (Exception)
                {
                }
                try { _HoSoKhamBenh.AlmeTiaID = this._AlmeTiaID; } catch (Exception) { }

                _HoSoKhamBenh.NhacKhamLai1 = this.txtGoiDienLan1.Text.Trim();
                _HoSoKhamBenh.NhacKhamLai2 = this.txtGoiDienLan2.Text.Trim();
                _HoSoKhamBenh.NhacKhamLai3 = this.txtGoiDienLan3.Text.Trim();
                _HoSoKhamBenh.NhacKhamLai4 = this.txtGoiDienLan4.Text.Trim();
                _HoSoKhamBenh.NhacKhamLai5 = this.txtGoiDienLan5.Text.Trim();
                _HoSoKhamBenh.KetLuan = this.txtKetLuan.Text.Trim();
                _HoSoKhamBenh.PhuongPhapDieuTri = this.txtPhuongPhapDieuTri.Text.Trim();
                _HoSoKhamBenh.CanDan = this.cmbrCanDan.Text.Trim();
                _HoSoKhamBenh.TienSuBanThan = this.txtTieuSuBanThan.Text.Trim();
                _HoSoKhamBenh.TienSuGiaDinh = this.txtTieuSuGiaDinh.Text.Trim();
                _HoSoKhamBenh.DiUngThuoc = this.txtDiUngThuoc.Text.Trim();
                _HoSoKhamBenh.QuaTrinhBenhLy = this.txtQuaTrinhBenhLy.Text.Trim();
                _HoSoKhamBenh.KhamLamSang = this.txtKhamLamSang.Text.Trim();
                _HoSoKhamBenh.NhipTim = this.txtNhipTim.Text.Trim();
                _HoSoKhamBenh.NhipTho = this.txtNhipTho.Text.Trim();
                _HoSoKhamBenh.NhietDo = this.txtNhietDo.Text.Trim();
                _HoSoKhamBenh.CanNang = this.txtCanNang.Text.Trim();
                _HoSoKhamBenh.HuyetAp = this.txtHuyetAp.Text.Trim();
                _HoSoKhamBenh.ChieuCao = this.txtChieuCao.Text.Trim();
                
                _HoSoKhamBenh.PathFile5 = this.txtKetQuaXetNghiem.Text.Trim();
                _HoSoKhamBenh.LoaiDonThuoc = CommonLib.ConvertToString(cmbLoaiDonThuoc.EditValue);
                // DotSo and DotSoThangThuoc are written only when positive. A zero keeps the
                // previous value instead of clearing it.
                if (CommonLib.convertInt(nmrDotSo.EditValue) > 0)
                    _HoSoKhamBenh.DotSo = CommonLib.convertInt(nmrDotSo.EditValue);
                if (CommonLib.convertInt(nmrSoThangThuoc.EditValue) > 0)
                    _HoSoKhamBenh.DotSoThangThuoc = CommonLib.convertInt(nmrSoThangThuoc.EditValue);
                // A blank range date is not written at all, so a date saved earlier remains after
                // the box is emptied.
                if (dateDotTuNgay.Text != "")
                    _HoSoKhamBenh.DotTuNgay = new DateTime?(this.dateDotTuNgay.DateTime);
                if (dateDotDenNgay.Text != "")
                    _HoSoKhamBenh.DotDenNgay = new DateTime?(this.dateDotDenNgay.DateTime);
                if (_GridDataSouceKeDon != null && _GridDataSouceKeDon.Rows.Count != 0)
                {
                    try
                    {
                        // ThuTuKhoanMucTrongChungTu is renumbered from 0 in the order the grid
                        // view lists its rows. The saved order therefore follows the user's
                        // current sort. DataRowCount counts only the rows the view lists.
                        for (int i = 0; i < customGridKeDon.gridViewKhoanMuc.DataRowCount; i++)
                        {
                            DataRow dr = customGridKeDon.gridViewKhoanMuc.GetDataRow(i);
                            dr["ThuTuKhoanMucTrongChungTu"] = i;
                        }
                    }
                    catch (Exception ex)
                    {
                        // A CustomException is passed on unchanged. Any other error is rewrapped
                        // as a plain Exception carrying the same message.
                        if (ex is CustomException)
                            throw ex;
                        throw new Exception(ex.Message);
                    }
                }
                // The herbal grid's rows are renumbered the same way, from 0 in view order.
                if (_GridDataSouceKeDonDongY != null && _GridDataSouceKeDonDongY.Rows.Count != 0)
                {
                    try
                    {
                        for (int i = 0; i < customGridKeDonDongY.gridViewKhoanMuc.DataRowCount; i++)
                        {
                            DataRow dr = customGridKeDonDongY.gridViewKhoanMuc.GetDataRow(i);
                            dr["ThuTuKhoanMucTrongChungTu"] = i;
                        }
                    }
                    catch (Exception ex)
                    {
                        if (ex is CustomException)
                            throw ex;
                        throw new Exception(ex.Message);
                    }
                }
                
                // Outside-medicine rows get the same view-order numbering, skipped when the table
                // is null or empty.
                if (_GridDataSouceKeDonThuocNgoai != null && _GridDataSouceKeDonThuocNgoai.Rows.Count != 0)
                {
                    try
                    {
                        for (int i = 0; i < customGridKeDonThuocNgoai.gridViewKhoanMuc.DataRowCount; i++)
                        {
                            DataRow dr = customGridKeDonThuocNgoai.gridViewKhoanMuc.GetDataRow(i);
                            dr["ThuTuKhoanMucTrongChungTu"] = i;
                        }
                    }
                    catch (Exception ex)
                    {
                        if (ex is CustomException)
                            throw ex;
                        throw new Exception(ex.Message);
                    }
                }
                // Consultation rows are renumbered in view order under the same conditions.
                if (_GridDataSouceKeDonTuVan != null && _GridDataSouceKeDonTuVan.Rows.Count != 0)
                {
                    try
                    {
                        for (int i = 0; i < customGridKeDonTuVan.gridViewKhoanMuc.DataRowCount; i++)
                        {
                            DataRow dr = customGridKeDonTuVan.gridViewKhoanMuc.GetDataRow(i);
                            dr["ThuTuKhoanMucTrongChungTu"] = i;
                        }
                    }
                    catch (Exception ex)
                    {
                        if (ex is CustomException)
                            throw ex;
                        throw new Exception(ex.Message);
                    }
                }
                // Treatment-card rows are renumbered in view order, the last of the five grids
                // handled before saving.
                if (_GridDataSouceKeDonTheLieuTrinh != null && _GridDataSouceKeDonTheLieuTrinh.Rows.Count != 0)
                {
                    try
                    {
                        for (int i = 0; i < customGridKeDonTheLieuTrinh.gridViewKhoanMuc.DataRowCount; i++)
                        {
                            DataRow dr = customGridKeDonTheLieuTrinh.gridViewKhoanMuc.GetDataRow(i);
                            dr["ThuTuKhoanMucTrongChungTu"] = i;
                        }
                    }
                    catch (Exception ex)
                    {
                        if (ex is CustomException)
                            throw ex;
                        throw new Exception(ex.Message);
                    }
                }

            }
            catch (Exception exx)
            {
                // Any error from the copy or the renumbering is passed on to the base form's
                // caller.
                throw exx;
            }
        }
    }
}
