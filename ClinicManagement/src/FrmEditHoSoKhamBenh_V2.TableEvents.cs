/*
 * Backs the record-editing form with grid loading, table event handlers and save-time validation,
 * all driven by the shared `_EditState`, `_HoSoKhamBenh` and the grid source tables. The
 * pending-item grid is filled in one of three ways: a database query, a single row built from the
 * form, or saved rows, depending on the edit state and `_SetDuaTheoPhieu`. The lab-result grid is
 * loaded by patient and day. Three near-identical `ColumnChanged` handlers keep each line's
 * `ThanhTien` equal to price times quantity. Each write to `ThanhTien` re-enters its handler and
 * refreshes that table's total box. `CheckFullInfo` runs a fixed sequence of checks and throws at
 * the first failure.
 */
using BasicForms;
using CustomControls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using GeneralLibs;
using Lists;
using System;
using System.Data;
using System.Windows.Forms;

namespace ClinicManagement
{
    public partial class FrmEditHoSoKhamBenh_V2 : BasicForm.FrmBaseEditKetQuaClinic
    {
        /// <summary>
        /// Runs when the conclusion box loses focus; the refill only does work while editing and
        /// while the pending-item table is still empty, and any error is shown and logged instead
        /// of escaping the event.
        /// </summary>
        private void txtKetLuan_LostFocus(object sender, EventArgs e)
        {
            try
            {
                ReFillDichVuCanXuLyToGridPhieuXyLy();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Chooses the grid source by state: while creating or modifying with `setDuaTheoPhieu`
        /// true it queries the database, with it false it builds one row from the form, and in any
        /// other state it loads rows already stored for `_HoSoKhamBenh`; column formatting is
        /// applied after every branch.
        /// </summary>
        private void FillDichVuCanXuLyToGridPhieuXyLy(bool setDuaTheoPhieu)
        {
            if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
            {
                if (setDuaTheoPhieu)
                {
                    try
                    {
                        string strWhere = "";
                        // The query only runs when creating new with both ids set; in Modifying
                        // state, or with an empty id, the grid keeps whatever source it already
                        // had.
                        if (_EditState == EditState.CreatingNew && _PhieuKhamID != Guid.Empty && _PhongBanID != Guid.Empty)
                        {
                            // Filters by the registration date when one was set (anything but
                            // `DateTime.MinValue`), otherwise by the current system date.
                            DateTime ctdNgayLap = CommonLib.GetSystemDateTime();
                            if (this._NgayDangKi != DateTime.MinValue) ctdNgayLap = this._NgayDangKi;
                            // Compares day, month and year separately so the time of day is
                            // ignored: a form stamped at any hour of the chosen calendar day
                            // matches.
                            strWhere += string.Format("DATEPART(DD, Ngay) = {0} AND DATEPART(MM, Ngay) = {1} AND DATEPART(YYYY, Ngay) = {2}", ctdNgayLap.Day, ctdNgayLap.Month, ctdNgayLap.Year);

                            // Both SELECTs return the same six columns in the same order so UNION
                            // can merge them and drop duplicate rows. The first takes forms of one
                            // type code for this department, the second takes line items on forms
                            // of two other type codes whose service group belongs to the
                            // department. Both require the same patient, a `DaXuLy` of 0 or NULL,
                            // and at least one of `DaThuTien`, `CoBHYT` or `KhachCongTy` equal to
                            // 1.
                            string strSql = String.Format("--Phiếu đăng kí khám \nSELECT A.ID PhieuID, A.Ma SoPhieu, C.Ten TenBN, D.Ten TenDV, D.ChiSoThongThuong, A.DichVuID \n" +
                                                            "FROM Clinic_Phieu A INNER JOIN Clinic_LoaiPhieu B ON A.LoaiPhieuID = B.ID AND B.Ma = N'PĐK' \n" +
                                                            "  INNER JOIN Clinic_BenhNhan C ON A.BenhNhanID = C.ID \n" +
                                                            "  INNER JOIN Clinic_DichVu D ON D.ID = A.DichVuID \n" +
                                                            "WHERE {0} \n" +
                                                            "  AND A.PhongBanID = '{1}' \n" +
                                                            "	AND A.BenhNhanID = '{2}' \n" +
                                                            "  AND ((A.DaXuLy = 0 OR A.DaXuLy IS NULL) AND (DaThuTien = 1 OR A.CoBHYT = 1 OR A.KhachCongTy = 1)) \n" +
                                                            "UNION \n" +
                                                            "--Phiếu chỉ định, dựa theo dịch vụ mà hiện chỉ định phòng ban \n" +
                                                            "SELECT A.ID PhieuID, A.Ma SoPhieu, C.Ten TenBN, E.Ten TenDV, E.ChiSoThongThuong, D.DichVuID \n" +
                                                            "FROM Clinic_Phieu A INNER JOIN Clinic_LoaiPhieu B ON A.LoaiPhieuID = B.ID AND B.Ma IN(N'PCĐLT', N'PCĐBS') \n" +
                                                            "  INNER JOIN Clinic_BenhNhan C ON A.BenhNhanID = C.ID  \n" +
                                                            "  RIGHT JOIN Clinic_KhoanMucPhieu D ON D.PhieuID = A.ID \n" +
                                                            "  INNER JOIN Clinic_DichVu E ON E.ID = D.DichVuID \n" +
                                                            "  INNER JOIN Clinic_NhomDichVu F ON F.ID = E.NhomDichVuID \n" +
                                                            "WHERE {0} \n" +
                                                            "  AND F.PhongBanID = '{1}' \n" +
                                                            "	AND A.BenhNhanID = '{2}' \n" +
                                                            "  AND ((D.DaXuLy = 0 OR D.DaXuLy IS NULL) AND (DaThuTien = 1 OR A.CoBHYT = 1 OR A.KhachCongTy = 1)) \n", strWhere, _PhongBanID, ucBenhNhanInfo1._BenhNhan.ID);

                            // Any exception in this branch lands in the empty catch below, so the
                            // grid keeps its previous source and nothing is reported.
                            DataTable dataTable = CommonLib.GetDataBySql(strSql);
                            customGridPhieuXyLy.DataSource = dataTable;
                        }
                    }
                    catch (Exception) { }
                }
                else
                {
                    try
                    {
                        // The one-row SELECT exists only to give the grid a table with the
                        // expected column names and types; its values are placeholders.
                        string strSql = "SELECT NEWID() PhieuID, '' SoPhieu, '' TenBN, '' TenDV, '' ChiSoThongThuong, NEWID() DichVuID \n";
                        DataTable dataTable = CommonLib.GetDataBySql(strSql);
                        customGridPhieuXyLy.DataSource = dataTable;

                        // Clears `_GridDataSoucePhieuXuLy` first so repeated calls leave exactly
                        // one row describing the current form, service and patient.
                        _GridDataSoucePhieuXuLy.Clear();
                        DataRow newRow = _GridDataSoucePhieuXuLy.NewRow();
                        // If any catalog lookup here throws, the catch below skips the `Rows.Add`,
                        // leaving `_GridDataSoucePhieuXuLy` empty after the clear.
                        newRow["SoPhieu"] = DanhMucPhieu.GetByID(_PhieuKhamID).Ma;
                        newRow["TenBN"] = ucBenhNhanInfo1.txtTen.Text;
                        newRow["TenDV"] = DanhMucDichVu.Instance.GetByID(_DichVuID).Ten;
                        newRow["ChiSoThongThuong"] = DanhMucDichVu.Instance.GetByID(_DichVuID).ChiSoThongThuong;
                        newRow["DichVuID"] = _DichVuID;
                        newRow["PhieuID"] = _PhieuKhamID;
                        _GridDataSoucePhieuXuLy.Rows.Add(newRow);
                    }
                    catch (Exception) { }
                }
            }
            else 
            {
                // Outside the editing states the grid shows the stored rows for this record; this
                // branch has no try, so a failure or a null `_HoSoKhamBenh` reaches the caller.
                string strSql = String.Format("SELECT * FROM Clinic_KhoanMucPhieuXyLyQuaSKB WHERE HoSoKhamBenhID = '{0}'", _HoSoKhamBenh.ID);
                DataTable dataTable = CommonLib.GetDataBySql(strSql);
                customGridPhieuXyLy.DataSource = dataTable;
            }
            customGridPhieuXyLy.FormatColumns(GiaoDienKhoanMucClinic.GetGiaoDienGridPhieuXuLyForHoSo());
        }

        /// <summary>
        /// Guarded so the fill only happens once per editing session: as soon as
        /// `_GridDataSoucePhieuXuLy` has a row, further calls leave the grid alone.
        /// </summary>
        private void ReFillDichVuCanXuLyToGridPhieuXyLy()
        {
            try
            {
                if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                {
                    if (this._GridDataSoucePhieuXuLy == null || !(this._GridDataSoucePhieuXuLy.Rows.Count > 0))
                        FillDichVuCanXuLyToGridPhieuXyLy(this._SetDuaTheoPhieu);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        

        /// <summary>
        /// Loads the lab results for the patient on one day into the lab grid. It also builds
        /// `_CacCLSDalam`, the comma-joined list of their service names; a failure anywhere is
        /// swallowed.
        /// </summary>
        private void FillDataGridCanLamSang(Lists.Phieu phieuDK)
        {
            try
            {
                // Later assignments win, so the date priority is the saved record's `Ngay`, then
                // `_NgayDangKi` if set, then the system date.
                DateTime ngayDangKi = CommonLib.GetSystemDateTime();
                if (this._NgayDangKi != DateTime.MinValue) ngayDangKi = this._NgayDangKi;
                if (_HoSoKhamBenh != null) ngayDangKi = _HoSoKhamBenh.Ngay;

                string whereNgaysql = String.Format("DATEPART(YYYY, PDK.Ngay) = {0} AND DATEPART(MM, PDK.Ngay) = {1} AND DATEPART(DD, PDK.Ngay) = {2}", ngayDangKi.Year, ngayDangKi.Month, ngayDangKi.Day);

                // The first SELECT reaches results through designation forms whose `PhieuChaID` is
                // a registration form of the patient. The second reaches results attached directly
                // to a form of the patient. `KetQua` takes the line item's result when it is
                // non-empty, else the form's `KetLuan`. `GhiChu` is an empty column for the grid.
                // The ORDER BY sorts the whole union by group code, then parent service.
                string strsql = String.Format("SELECT B.ID PhieuKQID, B.Ma, E.Ma MaNhom, E.Ten TenNhom, D.Ma MaDV, D.Ten TenDV, C.DichVuChaID, D.ChiSoThongThuong, \n" +
                                                "	    CASE WHEN ISNULL(C.KetQua, '') <> '' THEN C.KetQua ELSE B.KetLuan END KetQua, N'' GhiChu \n" +
                                                "FROM Clinic_Phieu PDK INNER JOIN Clinic_Phieu PCD ON PDK.ID = PCD.PhieuChaID \n" +
                                                "	    INNER JOIN Clinic_PhieuCanLamSang B ON PCD.ID = B.PhieuDangKiID \n" +
                                                "	    INNER JOIN Clinic_KhoanMucCanLamSang C ON B.ID = C.PhieuCanLamSangID \n" +
                                                "	    INNER JOIN Clinic_DichVu D ON D.ID = C.DichVuID \n" +
                                                "	    INNER JOIN Clinic_NhomDichVu E ON E.ID = D.NhomDichVuID \n" +
                                                "WHERE PDK.BenhNhanID = '{0}' AND {1} \n" +
                                                "UNION \n" +
                                                " --Phiếu chỉ định k qua đăng kí \n" +
                                                "SELECT B.ID PhieuKQID, B.Ma, E.Ma MaNhom, E.Ten TenNhom, D.Ma MaDV, D.Ten TenDV, C.DichVuChaID, D.ChiSoThongThuong, \n" +
                                                "	    CASE WHEN ISNULL(C.KetQua, '') <> '' THEN C.KetQua ELSE B.KetLuan END KetQua, N'' GhiChu \n" +
                                                "FROM Clinic_Phieu PDK \n" +
                                                "	    INNER JOIN Clinic_PhieuCanLamSang B ON PDK.ID = B.PhieuDangKiID  \n" +
                                                "	    INNER JOIN Clinic_KhoanMucCanLamSang C ON B.ID = C.PhieuCanLamSangID  \n" +
                                                "	    INNER JOIN Clinic_DichVu D ON D.ID = C.DichVuID  \n" +
                                                "	    INNER JOIN Clinic_NhomDichVu E ON E.ID = D.NhomDichVuID \n" +
                                                "WHERE PDK.BenhNhanID = '{0}' AND {1} \n" +
                                                "ORDER BY MaNhom, DichVuChaID", ucBenhNhanInfo1._BenhNhan.ID, whereNgaysql);
                DataTable dataTable = CommonLib.GetDataBySql(strsql);
                // Only when this store-name check passes, each row goes through `SetTangGiam`
                // before the table is bound to the grid.
                if (DanhMucStore.CheckStoreName("NORRIVO"))
                {
                    foreach (DataRow row in dataTable.Rows)
                    {
                        SetTangGiam(row);
                    }
                }
                customGridCanLamSang.DataSource = dataTable;
                // Reset first so repeated calls do not append to an older list; for rows named A
                // and B the loop gives "A, B, " and the trim below leaves "A, B", while no rows
                // leave "".
                _CacCLSDalam = "";
                foreach (DataRow row in dataTable.Rows)
                {
                    _CacCLSDalam += CommonLib.ConvertToString(row["TenDV"]) + ", ";
                }
                if (_CacCLSDalam.EndsWith(", ")) _CacCLSDalam = _CacCLSDalam.Substring(0, _CacCLSDalam.Length - 2);
                customGridCanLamSang.FormatColumns(GiaoDienKhoanMucClinic.GetGiaoDienGridXetNghiemCanLamSangForHoSo());
            }
            catch (Exception){ }
        }

        /// <summary>
        /// Makes the lab page visible and then selects the prescription page in
        /// `lblThongTinTonKhoThuyCham`, so the lab page is shown but not brought to the front.
        /// </summary>
        private void SetShowTab()
        {
            try
            {
                xtraTabPageCanLamSang.PageVisible = true;
                lblThongTinTonKhoThuyCham.SelectedTabPage = xtraTabPageKeDon;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Switches on `Caption`, which equals the column name unless a caption was set. Writes
        /// made here raise this event again: a new item sets `GiaBan`, whose case sets `ThanhTien`,
        /// whose case refreshes the total. None of the three cases writes back to its own column,
        /// so the chain ends.
        /// </summary>
        private void DataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            try
            {
                DataRow row = e.Row;
                switch (e.Column.Caption)
                {
                    case "VatTuHangHoa1ID":
                        // A cleared cell holds `DBNull` rather than a `Guid`, so clearing the item
                        // changes nothing on the row.
                        if (row["VatTuHangHoa1ID"] is Guid)
                        {
                            // Needs `_HoSoKhamBenh` to be set; a null record throws and the catch
                            // at the end shows and logs it.
                            row["HoSoKhamBenhID"] = _HoSoKhamBenh.ID;
                            VatTuHangHoa objHang = null;

                            // The item is looked up with `GetByID` when
                            // `Config.ConnectionStringPMThuoc` is empty, otherwise with
                            // `GetByIDForKeDon`.
                            if (Config.ConnectionStringPMThuoc == "")
                                objHang = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
                            else
                                objHang = DanhMucVatTuHangHoa.Instance.GetByIDForKeDon((Guid)row["VatTuHangHoa1ID"]);

                            if (objHang != null)
                            {
                                if (objHang.HuongDanSuDung != null) row["HuongDanSuDung"] = objHang.HuongDanSuDung;
                                // The item's `GiaBia` becomes the line's `GiaBan`, which triggers
                                // the `GiaBan` case and recomputes `ThanhTien` with the current
                                // quantity.
                                row["GiaBan"] = objHang.GiaBia;
                            }
                        }
                        break;
                    case "SoLuong":
                        // The direct cast throws when the cell is `DBNull` or holds a boxed type
                        // other than decimal; `SoLuong` then stays 0 and the warning is shown.
                        decimal SoLuong = default(decimal);
                        bool ok = true;
                        try
                        {
                            SoLuong = (decimal)row["SoLuong"];
                        }
                        catch (Exception) { ok = false; }

                        // A positive quantity sets `ThanhTien` to price times quantity, e.g. 3 ×
                        // 15000 = 45000. A zero or negative quantity only shows the warning and
                        // leaves the old `ThanhTien` in place.
                        if (SoLuong <= 0)
                            ok = false;
                        else
                        {
                            decimal giaban = default(decimal);
                            giaban = CommonLib.ConvertToDecimal(row["GiaBan"]);
                            row["ThanhTien"] = giaban * SoLuong;
                        }

                        if (!ok)
                        {
                            MessageBox.Show("Phải nhập số lượng thuốc và không được nhỏ hơn 0 đơn vị");
                        }
                        break;

                    case "GiaBan":
                        // Price edits are recomputed without the quantity check; an empty quantity
                        // goes through `ConvertToDecimal`, so for example price 20000 with
                        // quantity 2 gives 40000.
                        decimal soluongn = CommonLib.ConvertToDecimal(row["SoLuong"]);
                        decimal gia = CommonLib.ConvertToDecimal(row["GiaBan"]);
                        row["ThanhTien"] = gia * soluongn;

                        break;
                    case "ThanhTien":
                        FillTongCong();
                        break;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// A row being deleted, added or changed also refreshes the total, not only a change to
        /// `ThanhTien`.
        /// </summary>
        private void DataTable_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            FillTongCong();
        }

        private void DataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            FillTongCong();
        }

        /// <summary>
        /// Same flow as `DataTable_ColumnChanged` for the second prescription table, except the
        /// item is always looked up with `GetByID` and the total goes to `txtTongTienDongY`.
        /// </summary>
        private void DataTableDongY_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            try
            {
                DataRow row = e.Row;
                switch (e.Column.Caption)
                {
                    case "VatTuHangHoa1ID":
                        if (row["VatTuHangHoa1ID"] is Guid)
                        {
                            row["HoSoKhamBenhID"] = _HoSoKhamBenh.ID;
                            VatTuHangHoa objHang = null;
                            objHang = objHang = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);

                            if (objHang != null)
                            {
                                if (objHang.HuongDanSuDung != null) row["HuongDanSuDung"] = objHang.HuongDanSuDung;
                                row["GiaBan"] = objHang.GiaBia;
                            }
                        }
                        break;
                    case "SoLuong":
                        decimal SoLuong = default(decimal);
                        bool ok = true;
                        try
                        {
                            SoLuong = (decimal)row["SoLuong"];
                        }
                        catch (Exception) { ok = false; }

                        if (SoLuong <= 0)
                            ok = false;
                        else
                        {
                            decimal giaban = default(decimal);
                            giaban = CommonLib.ConvertToDecimal(row["GiaBan"]);
                            row["ThanhTien"] = giaban * SoLuong;
                        }

                        if (!ok)
                        {
                            MessageBox.Show("Phải nhập số lượng thuốc và không được nhỏ hơn 0 đơn vị");
                        }
                        break;

                    case "GiaBan":
                        decimal soluongn = CommonLib.ConvertToDecimal(row["SoLuong"]);
                        decimal gia = CommonLib.ConvertToDecimal(row["GiaBan"]);
                        row["ThanhTien"] = gia * soluongn;

                        break;
                    case "ThanhTien":
                        FillTongCongDongY();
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
            FillTongCongDongY();
        }

        private void DataTableDongY_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            FillTongCongDongY();
        }
        

        /// <summary>
        /// Same flow again for the third prescription table, always looking the item up with
        /// `GetByID` and writing the total to `txtTongTienThuyCham`.
        /// </summary>
        private void DataTableThuyCham_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            try
            {
                DataRow row = e.Row;
                switch (e.Column.Caption)
                {
                    case "VatTuHangHoa1ID":
                        if (row["VatTuHangHoa1ID"] is Guid)
                        {
                            row["HoSoKhamBenhID"] = _HoSoKhamBenh.ID;
                            VatTuHangHoa objHang = null;
                            objHang = objHang = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);

                            if (objHang != null)
                            {
                                if (objHang.HuongDanSuDung != null) row["HuongDanSuDung"] = objHang.HuongDanSuDung;
                                row["GiaBan"] = objHang.GiaBia;
                            }
                        }
                        break;
                    case "SoLuong":
                        decimal SoLuong = default(decimal);
                        bool ok = true;
                        try
                        {
                            SoLuong = (decimal)row["SoLuong"];
                        }
                        catch (Exception) { ok = false; }

                        if (SoLuong <= 0)
                            ok = false;
                        else
                        {
                            decimal giaban = default(decimal);
                            giaban = CommonLib.ConvertToDecimal(row["GiaBan"]);
                            row["ThanhTien"] = giaban * SoLuong;
                        }

                        if (!ok)
                        {
                            MessageBox.Show("Phải nhập số lượng thuốc và không được nhỏ hơn 0 đơn vị");
                        }
                        break;

                    case "GiaBan":
                        decimal soluongn = CommonLib.ConvertToDecimal(row["SoLuong"]);
                        decimal gia = CommonLib.ConvertToDecimal(row["GiaBan"]);
                        row["ThanhTien"] = gia * soluongn;

                        break;
                    case "ThanhTien":
                        FillTongCongThuyCham();
                        break;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void DataTableThuyCham_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            FillTongCongThuyCham();
        }

        private void DataTableThuyCham_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            FillTongCongThuyCham();
        }
        

        /// <summary>
        /// An edit to any of the four listed columns stamps the row with the record id and the
        /// local time. The two writes raise this event again, but their columns are not listed, so
        /// nothing loops.
        /// </summary>
        private void DataTableTheLieuTrinh_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            try
            {
                DataRow row = e.Row;
                switch (e.Column.Caption)
                {
                    case "DichVuID":
                    case "UserID":
                    case "GhiChu":
                    case "ViTri":
                        row["HoSoKhamBenhID"] = _HoSoKhamBenh.ID;
                        row["Ngay"] = DateTime.Now;
                        break;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Sums the non-null `ThanhTien` values, e.g. 45000, NULL and 10000 give 55000. With no
        /// rows the box keeps its last value. If no non-null value is found, `Compute` returns
        /// `DBNull` and `Convert.ToDecimal` throws; the catch then leaves the box unchanged as
        /// well.
        /// </summary>
        private void FillTongCong()
        {
            try
            {
                if (_GridDataSouceKeDon.Rows.Count > 0)
                {
                    decimal tongTien = Convert.ToDecimal(_GridDataSouceKeDon.Compute("SUM(ThanhTien)", "ThanhTien IS NOT NULL"));
                    txtTongTien.EditValue = tongTien;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Same summing rule for the second prescription table, written to `txtTongTienDongY`.
        /// </summary>
        private void FillTongCongDongY()
        {
            try
            {
                if (_GridDataSouceKeDonDongY.Rows.Count > 0)
                {
                    decimal tongTien = Convert.ToDecimal(_GridDataSouceKeDonDongY.Compute("SUM(ThanhTien)", "ThanhTien IS NOT NULL"));
                    txtTongTienDongY.EditValue = tongTien;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Same summing rule for the third prescription table, written to `txtTongTienThuyCham`.
        /// </summary>
        private void FillTongCongThuyCham()
        {
            try
            {
                if (_GridDataSouceKeDonThuyCham.Rows.Count > 0)
                {
                    decimal tongTien = Convert.ToDecimal(_GridDataSouceKeDonThuyCham.Compute("SUM(ThanhTien)", "ThanhTien IS NOT NULL"));
                    txtTongTienThuyCham.EditValue = tongTien;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Checks run in a fixed order; the first one that fails moves focus to its control and
        /// throws a `CustomException`, which is rethrown to the caller. The returned value is only
        /// the result of `ucBenhNhanInfo1.CheckFullinfo()`, because the later checks throw instead
        /// of returning false.
        /// </summary>
        protected override bool CheckFullInfo()
        {
            try
            {
                bool val = true;
                val = ucBenhNhanInfo1.CheckFullinfo();

                // When creating, the code is regenerated on every call from the prefix for
                // `_LoaiPhieu.Ma`, replacing anything typed. The empty check below therefore
                // matters mainly while modifying, or when generation yields "".
                if (_EditState == EditState.CreatingNew)
                {
                    string ket_qua = CommonLib.TaoTienToSoPhieuClinicTheoChuan(_LoaiPhieu.Ma);
                    string so_ct = CommonLib.GetSoChungTuMacDinhForClinic("Clinic_HoSoKhamBenh", "Ma", ket_qua);
                    txtMaHS.Text = so_ct;
                }
                if (txtMaHS.Text == "")
                {
                    txtMaHS.Focus();
                    throw new CustomException("Chưa điền mã hồ sơ", ExceptionType.GeneralUserError);
                }
                // Duplicates are checked only for new records: the trimmed code is looked up, and
                // the save is refused when that record already exists in `Clinic_HoSoKhamBenh`.
                if (_EditState == EditState.CreatingNew)
                {
                    HoSoKhamBenh _objTMP = DanhMucHoSoKhamBenh.Instance.GetByMa(txtMaHS.Text.Trim());
                    if (_objTMP != null)
                    {
                        if (DanhMucDoiTuong.CheckExistInDB(_objTMP, "Clinic_HoSoKhamBenh"))
                        {
                            txtMaHS.Focus();
                            throw new CustomException("Mã hồ sơ này đã tồn tại trong CSDL");
                        }
                    }
                }
                // Each selector must hold a non-empty `Guid`; a value of any other type makes the
                // cast throw, and that exception also reaches the caller.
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
                // This check is skipped for one specific user name; every other user must pick the
                // person who made the form.
                if (CustomSecurity.User.CurUser.UserName != "SupAdmin" && (cmbNguoiLamPhieu.EditValue == null || (Guid)cmbNguoiLamPhieu.EditValue == Guid.Empty))
                {
                    cmbNguoiLamPhieu.Focus();
                    throw new CustomException("Chưa điền người làm phiếu", ExceptionType.GeneralUserError);
                }
                // A conclusion made only of whitespace counts as empty.
                if (txtKetLuan.Text.Trim() == "")
                {
                    txtKetLuan.Focus();
                    throw new CustomException("Chưa điền Kết luận bệnh", ExceptionType.GeneralUserError);
                }
                return val;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
