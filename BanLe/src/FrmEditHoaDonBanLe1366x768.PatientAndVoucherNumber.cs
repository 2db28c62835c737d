/*
 * Event handlers for a retail sales invoice form. They fill patient and prescriber details and
 * invoice lines from two outside sources: an Oracle prescription table, found by the typed voucher
 * number, and a clinic database, found by a chosen medical record or paraclinical slip. Imported
 * lines go into the item list of the first dependent voucher of `_ChungTu`. The handlers also
 * spread a typed total discount across the rows of `_GridDataSouce`. `_EditState` gates the
 * lookups, and the `_PreventFillTongCong` flag, with a final `FillTongCong` call, controls when
 * totals are refilled.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using BasicForms;
using DevExpress.XtraEditors;
using GeneralLibs;
using CustomControls;
using ListForms;
using Lists;
using Vouchers;
using Oracle.DataAccess.Client;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe1366x768 : FrmBase
    {
        #region Xử lý sự kiện

        private void cmbThueSuat_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Nothing is recalculated while the form is undefined or still creating a new
                // voucher. Recalculation happens only once an existing voucher is loaded or being
                // modified.
                if (_EditState == EditState.Undefined ||
                    _EditState == EditState.CreatingNew)
                {
                    return;
                }
                // The handler continues only when a real, non-empty Guid is selected in the tax
                // combo.
                if (!(cmbThueSuat.EditValue is Guid) || (Guid)cmbThueSuat.EditValue == Guid.Empty)
                {

                    return;
                }

                FrmProgressBar.StartShowProgress("Đang tính lại thuế suất cho từng hàng hóa");
                decimal thueSuat;
                // Each row's Value8 is read as text and written back as a decimal, so every grid
                // row is touched. For example, the text "10" is stored back as 10m. An empty or
                // non-numeric Value8 makes Convert throw, which ends the loop, and the error is
                // logged.
                foreach (DataRow row in _GridDataSouce.Rows)
                {
                    thueSuat = Convert.ToDecimal(row["Value8"].ToString());
                    row["Value8"] = thueSuat;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }
            finally
            {
                // Runs on every exit path, including the early returns, and closes the progress
                // window.
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Tự động điền các thông tin sau khi chọn số đơn thuốc
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSo_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The prescription lookup runs only when the store's name, upper-cased, contains
                // the marker string tested here. For any other store, typing a number does nothing
                // here.
                if (!_Store.Ten.ToUpper().Contains("QUAMEVIA"))
                {
                    return;
                }
                // Only Modifying and CreatingNew pass, so the Reset call further down can only run
                // in the Modifying state.
                if (_EditState == EditState.Modifying || _EditState == EditState.CreatingNew)
                {
                    int idx = 4;
                    string so_phieu_tg = "";
                    string so_phieu_stt = "";
                    string maDonThuoc = "";
                    maDonThuoc = txtSo.Text;
                    // The prescription number is split into its first four and last four
                    // characters. For example, "1234567890" gives so_phieu_tg "1234" and
                    // so_phieu_stt "7890". A text shorter than four characters makes Substring
                    // throw, and the catch below leaves the form unchanged.
                    so_phieu_tg = maDonThuoc.Substring(0, idx);
                    so_phieu_stt = maDonThuoc.Substring((txtSo.Text.Length - 4), idx);
                    using (OracleConnection conn = new OracleConnection())
                    {
                        conn.ConnectionString = LocalSettings.OracleConnectionString;
                        conn.Open();

                        OracleCommand cmd = conn.CreateCommand();
                        string sqlStatement = @"SELECT * FROM thuoc_xuat WHERE so_phieu_tg = :so_phieu_tg and so_phieu_stt = :so_phieu_stt";
                        cmd.CommandText = sqlStatement;
                        // Parameters are matched by name rather than by position, so the two Add
                        // calls below bind to :so_phieu_tg and :so_phieu_stt whatever their order.
                        cmd.BindByName = true;
                        cmd.Parameters.Add("so_phieu_tg", so_phieu_tg);
                        cmd.Parameters.Add("so_phieu_stt", so_phieu_stt);

                        OracleDataAdapter ad = new OracleDataAdapter();
                        ad.SelectCommand = cmd;
                        DataTable dataTable = new DataTable();
                        ad.Fill(dataTable);
                        DataRow drThuocXuat = null;
                        // Only the first matching prescription header is used; any further matches
                        // are ignored.
                        if (dataTable.Rows.Count > 0)
                            drThuocXuat = dataTable.Rows[0];
                        if (drThuocXuat != null)
                        {
                            if (_EditState != EditState.CreatingNew)
                                Reset(false);


                            // The direct casts on TEN_BNHAN, NGAY_SINH, GIOI_TINH and TEN_BSY_KE
                            // throw on a database null. Address and phone go through
                            // ConvertToString, so a null there does not throw.
                            int thuoc_xuat_id = Convert.ToInt32(drThuocXuat["THUOC_XUAT_ID"].ToString());
                            string ten_bnhan = (string)drThuocXuat["TEN_BNHAN"];
                            DateTime ngaySinh = (DateTime)drThuocXuat["NGAY_SINH"];
                            string gioiTinh = (string)drThuocXuat["GIOI_TINH"];
                            string diaChi = CommonLib.ConvertToString(drThuocXuat["DIA_CHI"]);
                            string soDthoai = CommonLib.ConvertToString(drThuocXuat["SO_DTHOAI"]);
                            string tenBacSyKe = (string)drThuocXuat["TEN_BSY_KE"];
                            // Age is the difference in calendar years only. A patient born late in
                            // one year already counts as a year older early in the next.
                            int tuoi = DateTime.Now.Year - ngaySinh.Year;

                            // The combo value is built as "name | address - phone".
                            // cmbHoTenBenhNhan_EditValueChanged later splits this on '|' to
                            // recover the address-phone part.
                            cmbHoTenBenhNhan.EditValue = ten_bnhan + " | " + diaChi + " - " + soDthoai;
                            nmrTuoi.EditValue = tuoi;
                            txtDiaChi_SDT.Text = diaChi + " - " + soDthoai;
                            txtHoTenBacSy.Text = tenBacSyKe;
                            // Only "F" and "M" are mapped. Any other code leaves the gender box's
                            // previous text in place.
                            if (gioiTinh == "F")
                                txtGioiTinhBN.Text = "Nữ";
                            else if (gioiTinh == "M")
                            {
                                txtGioiTinhBN.Text = "Nam";
                            }

                            // The same command object is reused for the detail query. Its
                            // parameters are cleared first, and the integer header id is written
                            // directly into the SQL text.
                            sqlStatement = string.Format(@"SELECT * FROM thuoc_xuat_ctiet WHERE thuoc_xuat_id = {0}", thuoc_xuat_id);
                            cmd.Parameters.Clear();
                            cmd.CommandText = sqlStatement;

                            ad = new OracleDataAdapter();
                            ad.SelectCommand = cmd;
                            DataTable dataTableCT = new DataTable();
                            ad.Fill(dataTableCT);
                            if (dataTableCT.Rows.Count > 0)
                            {
                                string ma_thuoc = "";
                                string cachDung = "";
                                int soLuong = 0;
                                foreach (DataRow drThuocXuatCT in dataTableCT.Rows)
                                {

                                    #region tạo mới list thuoc
                                    ma_thuoc = (string)drThuocXuatCT["MA_THUOC"];
                                    soLuong = Convert.ToInt32(drThuocXuatCT["SO_LUONG"].ToString());
                                    cachDung = (string)drThuocXuatCT["CACH_DUNG"];
                                    // The drug code from the prescription line is resolved to a
                                    // catalogue item through GetByGhiChuInHangHoaDangSuDung.
                                    VatTuHangHoa doiTuong = DanhMucVatTuHangHoa.GetByGhiChuInHangHoaDangSuDung(ma_thuoc);
                                    if (doiTuong != null && _ChungTu != null)
                                    {
                                        // Looks in the first dependent voucher's item table for a
                                        // line that already holds this item.
                                        DataRow[] drChiTiet = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Select("VatTuHangHoa1ID = '" + doiTuong.ID.ToString() + "'");
                                        // When such a line exists, its quantity and usage are
                                        // overwritten, and `continue` skips adding a new one. Each
                                        // item therefore has at most one line. If the same code
                                        // appears twice, the later quantity replaces the earlier
                                        // one rather than adding to it.
                                        if (drChiTiet.Length > 0)
                                        {
                                            drChiTiet[0]["Value1"] = soLuong;
                                            drChiTiet[0]["CachDung"] = cachDung;
                                            continue;
                                        }

                                        KhoanMucChungTu khoanMucChungTu = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.CreateNew();
                                        khoanMucChungTu.VatTuHangHoa1ID = doiTuong.ID;
                                        khoanMucChungTu.Value1 = soLuong;
                                        khoanMucChungTu.CachDung = cachDung;
                                        _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.Add(khoanMucChungTu);

                                    }
                                    else if (doiTuong == null)
                                    {

                                        // A warning for an uncatalogued drug is shown unless the
                                        // store's name contains the second marker string. In
                                        // either case the line is skipped.
                                        if (!_Store.Ten.ToUpper().Contains("VALRAREL"))
                                        {
                                            MessageBox.Show(string.Format("Thuốc có ký hiệu {0} chưa có trong danh mục.", ma_thuoc));
                                        }
                                    }
                                    #endregion
                                }

                                // After the lines are built, focus goes back to the number box.
                                // The finally block below runs afterwards, so the form's own Focus
                                // and Select are the last focus calls made.
                                txtSo.Select();
                                txtSo.Focus();
                            }
                        }



                    }
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
                Focus();
                Select();
            }
        }

        private void btnSinhSoHoaDonNew_Click(object sender, EventArgs e)
        {
            try
            {
                // Generates the next number from the configuration of the "HoaDonBanLe" voucher
                // type and puts it into the number box. Under the QUAMEVIA store rule this
                // triggers the prescription lookup in txtSo_EditValueChanged.
                txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }
        }
        /// <summary>
        /// Mở form phụ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMoFormPhu_Click(object sender, EventArgs e)
        {
            try
            {
                // Keeps a single secondary display form. An open instance is brought to the front
                // and the method returns, so a second one is not created.
                FormCollection fc = Application.OpenForms;
                foreach (Form frm in fc)
                {
                    if (frm is FrmEditHoaDonBanLe_ForShow)
                    {
                        frm.BringToFront(); return;
                    }
                }
                Form fs = new FrmEditHoaDonBanLe_ForShow();
                fs.Show();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }
        }
        private void btnThemKhachHang_Click(object sender, EventArgs e)
        {
            try
            {
                // Holding Ctrl while clicking opens the loyal-customer list instead of the editor
                // for a new customer.
                if (Control.ModifierKeys == Keys.Control)
                {
                    FrmDanhMucKhachHangThanThiet frm = new FrmDanhMucKhachHangThanThiet();
                    frm.ShowDialog();
                }
                else
                {
                    FrmEditKhachHangThanThiet frm = new FrmEditKhachHangThanThiet(null);
                    // The selection changes only when the editor closes with OK. The new
                    // customer's ID then becomes the selected object in cmbDoiTuong.
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        var doiTuong = ((DoiTuongNghiepVu)frm.DoiTuong);
                        cmbDoiTuong.EditValue = doiTuong.ID;
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }
        }
        private void cmbSoHoSokhamBenh_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The selected ID can belong to either a medical record or a paraclinical slip, as
                // loaded by btnCapNhatSKB_Click. Both tables are queried with the same ID.
                if (cmbSoHoSokhamBenh.EditValue != null && (Guid)cmbSoHoSokhamBenh.EditValue != Guid.Empty)
                {

                    Guid phieuDangKiID = Guid.Empty, bacsiKhamID = Guid.Empty;
                    DateTime ngay = DateTime.MinValue;
                    string ketLuan = "";
                    DataTable dtChuanDoan = new DataTable();
                    DataTable hosoKhamBenh = CommonLib.GetDataBySql(string.Format("SELECT * FROM Clinic_HoSoKhamBenh WHERE ID = '{0}'",
                         (Guid)cmbSoHoSokhamBenh.EditValue), Config.ConnectionStringPMPhongKham);

                    DataTable phieuCanLamSang = CommonLib.GetDataBySql(string.Format("SELECT * FROM Clinic_PhieuCanLamSang WHERE ID = '{0}'",
                   (Guid)cmbSoHoSokhamBenh.EditValue), Config.ConnectionStringPMPhongKham);

                    // A medical record takes priority. Its items are matched by HoSoKhamBenhID,
                    // and its doctor comes from BacSiKhamID.
                    if (hosoKhamBenh != null && hosoKhamBenh.Rows.Count > 0)
                    {
                        phieuDangKiID = CommonLib.ConvertToGuid(hosoKhamBenh.Rows[0]["PhieuDangKiID"]);
                        bacsiKhamID = CommonLib.ConvertToGuid(hosoKhamBenh.Rows[0]["BacSiKhamID"]);
                        ketLuan = CommonLib.ConvertToString(hosoKhamBenh.Rows[0]["KetLuan"]);
                        ngay = CommonLib.ConvertToDateTime(hosoKhamBenh.Rows[0]["Ngay"]);
                        DataTable khoanMucPhieuCanLamSang = CommonLib.GetDataBySql(string.Format("SELECT * FROM Clinic_KhoanMucHoSoKhamBenh WHERE HoSoKhamBenhID = '{0}'",
                        (Guid)cmbSoHoSokhamBenh.EditValue), Config.ConnectionStringPMPhongKham);

                        if (khoanMucPhieuCanLamSang != null && khoanMucPhieuCanLamSang.Rows.Count > 0)
                        {
                            dtChuanDoan = khoanMucPhieuCanLamSang;
                        }
                    }
                    else if (phieuCanLamSang != null)
                    {
                        phieuDangKiID = CommonLib.ConvertToGuid(phieuCanLamSang.Rows[0]["PhieuDangKiID"]);
                        bacsiKhamID = CommonLib.ConvertToGuid(phieuCanLamSang.Rows[0]["BacSiThucHienID"]);
                        ketLuan = CommonLib.ConvertToString(phieuCanLamSang.Rows[0]["KetLuan"]);
                        ngay = CommonLib.ConvertToDateTime(phieuCanLamSang.Rows[0]["Ngay"]);
                        DataTable khoanMucPhieuCanLamSang = CommonLib.GetDataBySql(string.Format("SELECT * FROM Clinic_KhoanMucHoSoKhamBenh WHERE PhieuCanLamSangID = '{0}'",
                       (Guid)cmbSoHoSokhamBenh.EditValue), Config.ConnectionStringPMPhongKham);
                        if (khoanMucPhieuCanLamSang != null && khoanMucPhieuCanLamSang.Rows.Count > 0)
                        {
                            dtChuanDoan = khoanMucPhieuCanLamSang;
                        }
                    }

                    // The registration slip links the record to the patient through BenhNhanID.
                    // When neither source matched, phieuDangKiID is still Guid.Empty.
                    DataTable phieuDangKy = CommonLib.GetDataBySql(string.Format("SELECT * FROM Clinic_Phieu WHERE ID = '{0}'", phieuDangKiID), Config.ConnectionStringPMPhongKham);

                    DataTable benhNhan = CommonLib.GetDataBySql(string.Format("SELECT * FROM Clinic_BenhNhan WHERE ID = '{0}'",
                        CommonLib.ConvertToGuid(phieuDangKy.Rows[0]["BenhNhanID"])), Config.ConnectionStringPMPhongKham);

                    DataTable bacSi = CommonLib.GetDataBySql(string.Format("SELECT * FROM [User] WHERE ID = '{0}'",
                       bacsiKhamID), Config.ConnectionStringPMPhongKham);

                    if (benhNhan != null && benhNhan.Rows.Count > 0)
                    {
                        // Patient and prescriber fields are locked once they are filled from
                        // clinic data. SetReadOnlyThongTinPhieu(false) unlocks them.
                        SetReadOnlyThongTinPhieu(true);


                        cmbHoTenBenhNhan.EditValue = CommonLib.ConvertToString(benhNhan.Rows[0]["Ten"]) + " | " + CommonLib.ConvertToString(benhNhan.Rows[0]["DiaChi"]) +
                           " - " + CommonLib.ConvertToString(benhNhan.Rows[0]["DienThoai"]);
                        nmrTuoi.Text = CommonLib.ConvertToString(benhNhan.Rows[0]["Tuoi"]);
                        txtDiaChi_SDT.Text = CommonLib.ConvertToString(benhNhan.Rows[0]["DiaChi"]) + " - " + CommonLib.ConvertToString(benhNhan.Rows[0]["DienThoai"]);
                        txtGioiTinhBN.Text = CommonLib.ConvertToString(benhNhan.Rows[0]["GioiTinh"]);

                    }

                    if (bacSi != null && bacSi.Rows.Count > 0)
                    {
                        txtHoTenBacSy.Text = CommonLib.ConvertToString(bacSi.Rows[0]["FullName"]);
                        // The prescription date is set only when the source row gave one, not the
                        // DateTime.MinValue default.
                        if (ngay != DateTime.MinValue)
                        {
                            dateEditNgayKeDon.DateTime = ngay;
                        }
                    }
                    txtChuanDoanBacSy.Text = ketLuan;

                    // Existing lines are cleared before rebuilding, so choosing another record
                    // replaces the invoice lines rather than appending to them.
                    _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.Clear();
                    foreach (DataRow row in dtChuanDoan.Rows)
                    {
                        // A clinic item whose VatTuHangHoa1ID is not found in the local catalogue
                        // is skipped without a message.
                        VatTuHangHoa _vthh = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);

                        if (_vthh != null)
                        {
                            KhoanMucChungTu khoanMucChungTu;
                            khoanMucChungTu = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.CreateNew();
                            // Errors while setting the item or its usage text are swallowed. The
                            // line is still given a quantity and added.
                            try
                            {
                                khoanMucChungTu.VatTuHangHoa1ID = _vthh.ID;
                                khoanMucChungTu.Text1 = row["HuongDanSuDung"].ToString();
                            }
                            catch (Exception ex)
                            {
                            }

                            decimal soluong = CommonLib.ConvertToDecimal(row["SoLuong"]);

                            khoanMucChungTu.Value1 = soluong;
                            // The line order is copied only when the source column holds an int.
                            // Otherwise the CreateNew default is kept.
                            if (row["ThuTuKhoanMucTrongChungTu"] is int)
                                khoanMucChungTu.ThuTuKhoanMucTrongChungTu = (int)row["ThuTuKhoanMucTrongChungTu"];

                            _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.Add(khoanMucChungTu);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The progress window is closed here and again in finally, so it is closed whether
                // or not an error occurs.
                FrmProgressBar.FinishShowProgress();
                FrmExceptionNotifier.Log(ex);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }

        }

        private void SetReadOnlyThongTinPhieu(bool readOnly)
        {
            // The name combo is disabled rather than made read-only. The other fields keep their
            // enabled look and only block editing.
            cmbHoTenBenhNhan.Enabled = !readOnly;
            nmrTuoi.Properties.ReadOnly = readOnly;
            txtDiaChi_SDT.Properties.ReadOnly = readOnly;
            txtGioiTinhBN.Properties.ReadOnly = readOnly;
            txtNguoiGiamHo.Properties.ReadOnly = readOnly;

            txtHoTenBacSy.Properties.ReadOnly = readOnly;
            txtDiaChiDienThoaiBacSy.Properties.ReadOnly = readOnly;
            dateEditNgayKeDon.Properties.ReadOnly = readOnly;
            txtChuanDoanBacSy.Properties.ReadOnly = readOnly;
        }
        private void btnCapNhatSKB_Click(object sender, EventArgs e)
        {
            try
            {
                FrmProgressBar.StartShowProgress("Đang cập nhật");
                // Lists every medical record and paraclinical slip that has at least one item
                // line, newest first. Each row carries its own ID, plus the ID under the column of
                // its kind, with null in the other.
                string document = @"SELECT ID, ID HoSoKhamBenhID, NULL PhieuCanLamSangID, Ma, Ngay FROM Clinic_HoSoKhamBenh WHERE ID IN (SELECT HoSoKhamBenhID FROM Clinic_KhoanMucHoSoKhamBenh) 
UNION ALL
SELECT ID, NULL, ID, Ma, Ngay FROM Clinic_PhieuCanLamSang WHERE ID IN (SELECT PhieuCanLamSangID FROM Clinic_KhoanMucHoSoKhamBenh) ORDER BY Ngay DESC 
";
                // If loading fails, the empty catch leaves the combo with its previous data
                // source.
                cmbSoHoSokhamBenh.DataSource = CommonLib.GetDataBySql(document, Config.ConnectionStringPMPhongKham).DefaultView;

                cmbSoHoSokhamBenh.DisplayColumn = "Ma";
                cmbSoHoSokhamBenh.ValueColumn = "ID";
                // Shows code and date columns in the dropdown, while EditValue takes the ID
                // column.
                cmbSoHoSokhamBenh.AddVisibleColumn("Ma", "Mã", 200, DevExpress.Utils.FormatType.Numeric);
                cmbSoHoSokhamBenh.AddVisibleColumn("Ngay", "Ngay", 320, DevExpress.Utils.FormatType.DateTime);
            }
            catch (Exception)
            {
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        private void btnLichSuNguoiMua_Click(object sender, EventArgs e)
        {
            // Sales history is looked up by the name text and the address-phone text as currently
            // shown.
            FrmShowLichSuBanHangLeChoKhach frm = new FrmShowLichSuBanHangLeChoKhach(CommonLib.ConvertToString(cmbHoTenBenhNhan.Text), txtDiaChi_SDT.Text);
            frm.ShowDialog();
        }

        private void cmbHoTenBenhNhan_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A blank name stops the lookup, so clearing the combo leaves the other patient
                // fields as they are.
                if (cmbHoTenBenhNhan.Text.Trim() == "")
                    return;
                // Splits the "name | address - phone" value. With no '|', index 1 does not exist,
                // the inner catch swallows the error, and the address part stays empty.
                string[] ArrInfoBenhNhan = CommonLib.ConvertToString(cmbHoTenBenhNhan.EditValue).Split('|');

                string diaChi_DienThoai = "";
                try
                {
                    diaChi_DienThoai = ArrInfoBenhNhan[1].Trim();
                }
                catch (Exception ex)
                {
                }

                // Apostrophes are doubled so that names like O'Neil stay inside the N'' literals.
                // The first sales voucher with the same name and address-phone pair supplies the
                // stored age, guardian, address and gender.
                string sql = string.Format(@"SELECT TOP 1 HoTenBenhNhan, TuoiBenhNhan, GioiTinh, NguoiGiamHoBenhNhan, DiaChi_DienThoaiBenhNhan--, HoTenBacSy, DiaChi_DienThoaiBacSy, NgayKeDonBacSy, ChuanDoanBacSy 
FROM ChungTu WHERE HoTenBenhNhan = N'{0}' AND DiaChi_DienThoaiBenhNhan = N'{1}'"
    , CommonLib.ConvertToString(cmbHoTenBenhNhan.Text).Replace("'", "''")
    , diaChi_DienThoai.Replace("'", "''"));
                DataTable dtThongTinBenhNhan = CommonLib.GetDataBySql(sql);
                if (dtThongTinBenhNhan != null && dtThongTinBenhNhan.Rows.Count > 0)
                {
                    nmrTuoi.EditValue = CommonLib.convertInt(dtThongTinBenhNhan.Rows[0]["TuoiBenhNhan"]);
                    txtNguoiGiamHo.EditValue = CommonLib.ConvertToString(dtThongTinBenhNhan.Rows[0]["NguoiGiamHoBenhNhan"]);
                    txtDiaChi_SDT.EditValue = CommonLib.ConvertToString(dtThongTinBenhNhan.Rows[0]["DiaChi_DienThoaiBenhNhan"]);
                    txtGioiTinhBN.EditValue = CommonLib.ConvertToString(dtThongTinBenhNhan.Rows[0]["GioiTinh"]);
                }

            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }
        }

        private void txtTongChietKhau_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // The flag stays raised while every row's Value8 is rewritten. It is cleared in
                // finally, followed by exactly one FillTongCong call.
                _PreventFillTongCong = true;
                decimal tyLeChietKhau = new decimal(0);
                decimal tongChietKhauInput = new decimal(0);
                decimal tongGiaBan = new decimal(0);
                decimal tongSoTien = new decimal(0);


                if (txtTongChietKhau.EditValue != null && txtTongChietKhau.EditValue.ToString().Trim() != "")
                    tongChietKhauInput = Convert.ToDecimal(txtTongChietKhau.EditValue.ToString().Trim());
                if (txtTongGiaBia.EditValue != null && txtTongGiaBia.EditValue.ToString().Trim() != "")
                    tongGiaBan = Convert.ToDecimal(txtTongGiaBia.EditValue.ToString().Trim());
                if (txtTongSoTien.EditValue != null && txtTongSoTien.EditValue.ToString().Trim() != "")
                    tongSoTien = Convert.ToDecimal(txtTongSoTien.EditValue.ToString().Trim());
                // The discount becomes a percentage of the list-price total. For example, 50,000
                // off 1,000,000 gives 5, which is written into the same Value8 column of every
                // row. When the list-price total is zero, the rows are left unchanged.
                if (tongGiaBan != 0)
                {
                    tyLeChietKhau = tongChietKhauInput * 100 / tongGiaBan;
                    
                    foreach (DataRow row in _GridDataSouce.Rows)
                    {
                        row["Value8"] = tyLeChietKhau;
                    }

                }
            }
            catch (Exception ex)
            {
                // A non-numeric total makes Convert throw. The error is shown and logged, and
                // finally still refills the totals.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                _PreventFillTongCong = false;
                FillTongCong();
            }
        }

        private void txtSoTienKhachDua_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicking the customer-payment box refreshes the totals so they reflect the latest
            // edits.
            FillTongCong();
        }
        #endregion

        /// <summary>
        /// Disposes designer components only on explicit disposal, then lets the base form release
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
