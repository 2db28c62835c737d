/*
 * Fills a retail invoice form with patient, prescriber and line-item data from several sources,
 * and recomputes stock, discount and member-card details. Line items come either from an Oracle
 * dispensing slip matched against the typed voucher number or from clinic exam records read
 * through a separate connection string. Both paths write into the item list of the first dependent
 * voucher of _ChungTu. Patient fields are also filled from earlier invoices and member cards, and
 * SetReadOnlyThongTinPhieu locks them after a clinic import. btnCapNhatSKB_Click fills the record
 * list that cmbSoHoSokhamBenh_EditValueChanged later resolves, and the discount handler brackets
 * its row updates with _PreventFillTongCong before one FillTongCong call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using BasicForms;
using CustomControls;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Layout;
using GeneralLibs;
using Lists;
using ListForms;
using Vouchers;
using Oracle.DataAccess.Client;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe1366x768_TheThanhVien_Offline : FrmBase
    {
        /// <summary>
        /// Computes the quantity on hand of one item in one warehouse and shows it in
        /// lblThongTinTonKho; any exception is rethrown, so callers must handle it.
        /// </summary>
        private void TinhToanVaHienThiTon(Guid khoID, Guid vatTuHangHoaID)
        {
            // With either ID empty the method returns at once, and the label keeps whatever it
            // showed before.
            if (khoID == Guid.Empty || vatTuHangHoaID == Guid.Empty) return;

            // For a new invoice the date box is first reset to the system time, so the stock
            // figure is taken as of the moment of entry.
            if (_EditState == EditState.CreatingNew) dateNgay.EditValue = CommonLib.GetSystemDateTime();

            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();
                VatTuHangHoa vthh = DanhMucVatTuHangHoa.Instance.GetByID(vatTuHangHoaID);
                // The cut-off passed is the invoice date minus one second, which leaves the
                // invoice's own timestamp outside the calculated range.
                TonKho tonKho = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(cmd, dateNgay.DateTime.AddSeconds(-1), khoID, vatTuHangHoaID);
                // The int cast truncates the quantity toward zero, so a computed 12.7 is shown as
                // 12.
                this.lblThongTinTonKho.Text = String.Format(" Tồn tại quầy: {0}", (int)tonKho.SoLuong);
                this.lblThongTinTonKho.Visible = true;
            }
            catch (SqlException ex)
            {
                // Database errors reach the caller as a CustomException carrying the text produced
                // by GetSqlExceptionMessage.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                // A CustomException raised inside the try block is passed on as it is; any other
                // exception is replaced by a plain Exception that keeps only its message.
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
            finally { conn.Close(); }
        }

        /// <summary>
        /// Handles the grid's delete-item event by removing that row's item from the database
        /// through the invoice's item list; failures are shown and logged instead of propagating.
        /// </summary>
        private void customGridKhoanMuc_XoaKhoanMuc(object sender, DataRow row)
        {
            try
            {
                _ChungTu.DanhSachKhoanMuc.DeleteSingleKhoanMucFromDB(row);
            }
            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }

        }

        /// <summary>
        /// Locks the guardian field for patients older than six and unlocks it otherwise.
        /// </summary>
        private void nmrTuoi_TextChanged(object sender, EventArgs e)
        {
            try
            {
                int tuoi = -1;
                // TryParse sets tuoi to 0 when the text is empty or not a number, overwriting the
                // -1, so an unparsable age leaves the guardian field editable; "7" makes it
                // read-only, "6" does not.
                Int32.TryParse(nmrTuoi.Text, out tuoi);
                if (tuoi > 6) txtNguoiGiamHo.Properties.ReadOnly = true;
                else txtNguoiGiamHo.Properties.ReadOnly = false;
            }
            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
        }


        /// <summary>
        /// Switches the product list between the OTC and non-OTC catalogues according to chkIsETC,
        /// both for cmbMaHang and for the lookup column of the item grid.
        /// </summary>
        private void chkIsETC_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!chkIsETC.Checked) cmbMaHang.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaForOTC().DataView;
                else cmbMaHang.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaForNoneOTC().DataView;


                DataForGrid data = null;
                data = new DataForGrid();
                // Sets the drop-down size of the grid's lookup popup; it is applied again on every
                // toggle.
                customGridKhoanMuc.PopupHeight = 297;
                customGridKhoanMuc.PopupWidth = 550;

                if (!chkIsETC.Checked) data.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaForOTC().DataView;
                else data.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaForNoneOTC().DataView;
                // The arguments appear to be field, caption, width and position, giving a
                // four-column popup ordered code, name, active ingredient and price.
                data.AddVisibleColumn("Ma", "Mã", 100, 1);
                data.AddVisibleColumn("Ten", "Tên", 150, 2);
                data.AddVisibleColumn("HoatChat", "Hoạt chất", 150, 3);
                data.AddVisibleColumn("GiaBia", "Giá bán", 35, 4);

                // The popup shows the item code while the grid cell stores the item ID.
                data.DisplayColumn = "Ma";
                data.ValueColumn = "ID";
                // Clearing before adding keeps exactly one lookup definition under the
                // VatTuHangHoa1ID key, so repeated toggles replace it rather than adding more.
                customGridKhoanMuc.HtDataForGrid.Clear();
                customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", data);
            }
            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        /// <summary>
        /// Reacts to a new tax-rate choice while the invoice is being edited.
        /// </summary>
        private void cmbThueSuat_EditValueChanged(object sender, EventArgs e)
        {

            try
            {
                // Nothing happens once the invoice is saved or before it has an edit state.
                if (_EditState == EditState.Saved || _EditState == EditState.Undefined) return;
                var thueSuat = cmbThueSuat.EditValue as Guid?;
                // A cleared selection (null) or an empty Guid ends the handler before the progress
                // window opens.
                if (thueSuat == null || thueSuat == Guid.Empty) return;
                FrmProgressBar.StartShowProgress("Đang tính lại thuế suất cho từng hàng hóa");
                foreach (DataRow row in _GridDataSouce.Rows)
                {
                    decimal ThanhTien = Convert.ToDecimal(row["Value8"].ToString());
                    row["Value8"] = ThanhTien;
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged here, not shown to the user.
                FrmExceptionNotifier.Log(ex);

            }
            finally
            {
                // The progress window is closed in finally so it does not stay open after an
                // error.
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Runs only for stores whose name contains QUAMEVIA, and only in Add or None state. It loads
        /// the matching hospital dispensing slip and its lines into the invoice.
        /// </summary>
        private void txtSo_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The name test upper-cases the store name first, so any casing of the marker
                // matches.
                if (!_Store.Ten.ToUpper().Contains("QUAMEVIA")) return;
                else
                {
                    if ((_EditState == EditState.CreatingNew || _EditState == EditState.Undefined))
                    {
                        // The voucher number is split into its first four characters (slip prefix)
                        // and its last four (slip sequence); "AB12-0005" gives "AB12" and "0005",
                        // and both become bound parameters of the slip query.
                        int index = 4;
                        string soPhieu = "";
                        string SoPhieuSTT = "";
                        string BanLeSo = "";
                        BanLeSo = this.txtSo.Text;
                        soPhieu = BanLeSo.Substring(0, index);
                        // A number shorter than four characters makes Substring throw, which ends
                        // the handler through the outer catch with nothing loaded.
                        SoPhieuSTT = BanLeSo.Substring(txtSo.Text.Length - 4, index);

                        using (OracleConnection conn = new OracleConnection())
                        {
                            conn.ConnectionString = LocalSettings.OracleConnectionString;
                            conn.Open();
                            OracleCommand cmd = conn.CreateCommand();
                            string query = "SELECT * FROM thuoc_xuat WHERE so_phieu_tg = :soPhieu and so_phieu_stt = :soPhieuStt";
                            cmd.CommandText = query;
                            // BindByName makes Oracle match :soPhieu and :soPhieuStt by name
                            // instead of by position.
                            cmd.BindByName = true;
                            cmd.Parameters.Add(new OracleParameter("soPhieu", soPhieu));
                            cmd.Parameters.Add(new OracleParameter("soPhieuStt", SoPhieuSTT));
                            OracleDataAdapter oda = new OracleDataAdapter();
                            oda.SelectCommand = cmd;
                            DataTable dt = new DataTable();
                            oda.Fill(dt);
                            DataRow dr = null;
                            // Only the first matching slip row is used when several match.
                            if (dt.Rows.Count > 0) dr = dt.Rows[0];
                            if (dr != null)
                            {
                                // The form is reset before loading, except in the Undefined state.
                                if (_EditState != EditState.Undefined) Reset(false);

                                // Name, birth date, sex and doctor are cast directly, so a
                                // database null in any of them throws and ends the import; address
                                // and phone go through ConvertToString instead.
                                int thuocXuatID = Convert.ToInt32(dr["THUOC_XUAT_ID"].ToString());
                                string MaBenhNhan = (string)dr["TEN_BNHAN"];
                                DateTime NgaySinh = (DateTime)dr["NGAY_SINH"];
                                string GioiTinh = (string)dr["GIOI_TINH"];
                                string DiaChi = CommonLib.ConvertToString(dr["DIA_CHI"]);
                                string MaDienThoai = CommonLib.ConvertToString(dr["SO_DTHOAI"]);
                                string MaBacSy = (string)dr["TEN_BSY_KE"];
                                // Age is the difference in years only, so a patient whose birthday
                                // falls later in the current year is counted one year older.
                                int TuoiBN = DateTime.Now.Year - NgaySinh.Year;
                                // Uses the "name | address - phone" format that
                                // cmbHoTenBenhNhan_EditValueChanged splits on the bar character.
                                cmbHoTenBenhNhan.EditValue = MaBenhNhan + " | " + DiaChi + " - " + MaDienThoai;
                                nmrTuoi.EditValue = TuoiBN;
                                txtDiaChi_SDT.Text = DiaChi + " - " + MaDienThoai;
                                txtHoTenBacSy.Text = MaBacSy;
                                // Codes other than F and M leave the sex field unchanged.
                                if (GioiTinh == "F") txtGioiTinhBN.Text = "Nữ";
                                else if (GioiTinh == "M") txtGioiTinhBN.Text = "Nam";

                                // The second query reuses the same command, with parameters
                                // cleared and the integer slip ID written into the SQL text.
                                query = string.Format("SELECT * FROM thuoc_xuat_ctiet WHERE thuoc_xuat_id = {0}", thuocXuatID);
                                cmd.Parameters.Clear();
                                cmd.CommandText = query;
                                oda = new OracleDataAdapter();
                                oda.SelectCommand = cmd;
                                DataTable dtthuocxuatct = new DataTable();
                                oda.Fill(dtthuocxuatct);
                                if (dtthuocxuatct.Rows.Count > 0)
                                {
                                    string MaThuoc = "";
                                    string SuDung = "";
                                    int SoLuong = 0;
                                    foreach (DataRow row in dtthuocxuatct.Rows)
                                    {
                                        MaThuoc = (string)row["MA_THUOC"];
                                        SoLuong = Convert.ToInt32(row["SO_LUONG"].ToString());
                                        SuDung = (string)row["CACH_DUNG"];
                                        // A null result means the slip's drug code has no match in
                                        // the catalogue, which leads to the prompt branch below.
                                        var vattu = DanhMucVatTuHangHoa.GetByGhiChuInHangHoaDangSuDung(MaThuoc);
                                        // When _ChungTu is null, a matched slip line is skipped
                                        // without any message.
                                        if (vattu != null && _ChungTu != null)
                                        {
                                            // An item that is already on the invoice gets its
                                            // quantity and usage overwritten, and the loop moves on
                                            // to the next slip line.
                                            DataRow[] drs = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Select("VatTuHangHoa1ID = '" + vattu.ID.ToString() + "'");
                                            if (drs.Length > 0)
                                            {
                                                drs[0]["Value1"] = SoLuong;
                                                drs[0]["CachDung"] = SuDung;
                                                continue;
                                            }
                                            else
                                            {
                                                // A drug not yet on the invoice becomes a new item
                                                // with the slip's quantity in Value1 and its usage
                                                // text in CachDung.
                                                KhoanMucChungTu kmct = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.CreateNew();
                                                kmct.VatTuHangHoa1ID = vattu.ID;
                                                kmct.Value1 = SoLuong;
                                                kmct.CachDung = SuDung;
                                                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.Add(kmct);
                                            }
                                        }
                                        else if (vattu == null)
                                        {
                                            // The missing-item prompt is suppressed for stores
                                            // whose name contains VALRAREL.
                                            if (!_Store.Ten.ToUpper().Contains("VALRAREL"))
                                            {
                                            MessageBox.Show(String.Format("Thuốc có ký hiệu {0} chưa có trong danh mục.", MaThuoc));
                                        }
                                        }
                                    }
                                    // After the slip lines are processed, focus returns to the
                                    // voucher number box.
                                    txtSo.Select();
                                    txtSo.Focus();
                                }
                            }
                        }

                    }
                }

            }
            catch (Exception)
            {
            }
            finally
            {
                // finally runs on every exit, including the early returns for other stores or
                // states, closing any progress window and refocusing the form.
                FrmProgressBar.FinishShowProgress();
                this.Focus();
                this.Select();
            }
        }

        /// <summary>
        /// Fills the voucher number box with a number generated from the numbering configuration of
        /// the voucher type with code "HoaDonBanLe"; errors are only logged.
        /// </summary>
        private void btnSinhSoHoaDonNew_Click(object sender, EventArgs e)
        {
            try
            {
                this.txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }
        }

        /// <summary>
        /// Keeps a single FrmEditHoaDonBanLe_ForShow open: an existing one is brought to the front,
        /// otherwise a new one is shown modelessly.
        /// </summary>
        private void btnMoFormPhu_Click(object sender, EventArgs e)
        {
            try
            {
                FormCollection fc = Application.OpenForms;
                foreach (Form frm in fc)
                {
                    if (frm is FrmEditHoaDonBanLe_ForShow)
                    {
                        frm.BringToFront();
                        return;
                    }

                }
                Form f = new FrmEditHoaDonBanLe_ForShow();
                f.Show();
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
                // Ctrl+click opens the customer list dialog; a plain click opens an empty customer
                // editor instead.
                if ((ModifierKeys == Keys.Control))
                {
                    FrmDanhMucKhachHangThanThiet frm = new FrmDanhMucKhachHangThanThiet();
                    frm.ShowDialog();
                }
                else
                {
                    FrmEditKhachHangThanThiet frm = new FrmEditKhachHangThanThiet(null);
                    // Only when the editor closes with OK is the new customer selected in
                    // cmbDoiTuong, by its ID.
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        DoiTuongNghiepVu dt = (DoiTuongNghiepVu)frm.DoiTuong;
                        cmbDoiTuong.EditValue = dt.ID;
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }
        }

        /// <summary>
        /// Loads patient, doctor, diagnosis and prescribed items from the clinic database for the
        /// record chosen in cmbSoHoSokhamBenh, replacing the invoice's current items.
        /// </summary>
        private void cmbSoHoSokhamBenh_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The (Guid) cast throws if the edit value holds any other type; the catch below
                // then logs it.
                if (cmbSoHoSokhamBenh.EditValue != null && (Guid)cmbSoHoSokhamBenh.EditValue != Guid.Empty)
                {
                    Guid phieuDangKiID = Guid.Empty;
                    Guid bacSiId = Guid.Empty;
                    DateTime ngayKeDon = DateTime.MinValue;
                    string ketLuan = "";
                    DataTable khoanMuc = new DataTable();
                    // The same ID is looked up in both the exam-record and the lab-slip tables,
                    // because the list built in btnCapNhatSKB_Click mixes IDs of both kinds.
                    DataTable hoSoKhamBenh = CommonLib.GetDataBySql(string.Format("SELECT * FROM Clinic_HoSoKhamBenh WHERE ID = '{0}'", (Guid)cmbSoHoSokhamBenh.EditValue), Config.ConnectionStringPMPhongKham);
                    DataTable phieuCanLamSang = CommonLib.GetDataBySql(string.Format("SELECT * FROM Clinic_PhieuCanLamSang WHERE ID = '{0}'", (Guid)cmbSoHoSokhamBenh.EditValue), Config.ConnectionStringPMPhongKham);

                    // An exam record found under the ID takes precedence; the lab-slip table is
                    // read only when no exam record matches.
                    if (hoSoKhamBenh != null && hoSoKhamBenh.Rows.Count > 0)
                    {
                        phieuDangKiID = CommonLib.ConvertToGuid(hoSoKhamBenh.Rows[0]["PhieuDangKiID"]);
                        bacSiId = CommonLib.ConvertToGuid(hoSoKhamBenh.Rows[0]["BacSiKhamID"]);
                        ketLuan = CommonLib.ConvertToString(hoSoKhamBenh.Rows[0]["KetLuan"]);
                        ngayKeDon = CommonLib.ConvertToDateTime(hoSoKhamBenh.Rows[0]["Ngay"]);
                        var khoanmuctemp = CommonLib.GetDataBySql(string.Format("SELECT * FROM Clinic_KhoanMucHoSoKhamBenh WHERE HoSoKhamBenhID = '{0}'", (Guid)cmbSoHoSokhamBenh.EditValue), Config.ConnectionStringPMPhongKham);
                        if (khoanmuctemp != null && khoanmuctemp.Rows.Count > 0) khoanMuc = khoanmuctemp;
                    }
                    else if (phieuCanLamSang != null)
                    {
                        phieuDangKiID = CommonLib.ConvertToGuid(phieuCanLamSang.Rows[0]["PhieuDangKiID"]);
                        bacSiId = CommonLib.ConvertToGuid(phieuCanLamSang.Rows[0]["BacSiThucHienID"]);
                        ketLuan = CommonLib.ConvertToString(phieuCanLamSang.Rows[0]["KetLuan"]);
                        ngayKeDon = CommonLib.ConvertToDateTime(phieuCanLamSang.Rows[0]["Ngay"]);
                        var khoanmuctemp = CommonLib.GetDataBySql(string.Format("SELECT * FROM Clinic_KhoanMucHoSoKhamBenh WHERE PhieuCanLamSangID = '{0}'", (Guid)cmbSoHoSokhamBenh.EditValue), Config.ConnectionStringPMPhongKham);
                        if (khoanmuctemp != null && khoanmuctemp.Rows.Count > 0) khoanMuc = khoanmuctemp;
                    }

                    // The patient is reached through the registration slip (PhieuDangKiID) of
                    // whichever record was found.
                    DataTable phieu = CommonLib.GetDataBySql(string.Format("SELECT * FROM Clinic_Phieu WHERE ID = '{0}'", phieuDangKiID), Config.ConnectionStringPMPhongKham);
                    DataTable BenhNhan = CommonLib.GetDataBySql(string.Format("SELECT * FROM Clinic_BenhNhan WHERE ID = '{0}'", CommonLib.ConvertToGuid(phieu.Rows[0]["BenhNhanID"])), Config.ConnectionStringPMPhongKham);
                    DataTable User = CommonLib.GetDataBySql(string.Format("SELECT * FROM [User] WHERE ID = '{0}'", bacSiId), Config.ConnectionStringPMPhongKham);
                    if (BenhNhan != null && BenhNhan.Rows.Count > 0)
                    {
                        // Patient and prescriber fields are locked once clinic data has filled
                        // them.
                        SetReadOnlyThongTinPhieu(true);
                        cmbHoTenBenhNhan.EditValue = CommonLib.ConvertToString(BenhNhan.Rows[0]["Ten"]) + " | " + CommonLib.ConvertToString(BenhNhan.Rows[0]["DiaChi"]) + " - " + CommonLib.ConvertToString(BenhNhan.Rows[0]["DienThoai"]);
                        nmrTuoi.Text = CommonLib.ConvertToString(BenhNhan.Rows[0]["Tuoi"]);
                        txtDiaChi_SDT.Text = CommonLib.ConvertToString(BenhNhan.Rows[0]["DiaChi"]) + " - " + CommonLib.ConvertToString(BenhNhan.Rows[0]["DienThoai"]);
                        txtGioiTinhBN.Text = CommonLib.ConvertToString(BenhNhan.Rows[0]["GioiTinh"]);
                    }
                    if (User != null && User.Rows.Count > 0)
                    {
                        txtHoTenBacSy.Text = CommonLib.ConvertToString(User.Rows[0]["FullName"]);
                        // The prescription date is set only when the doctor was found and the
                        // record had a date.
                        if (ngayKeDon != DateTime.MinValue) dateEditNgayKeDon.DateTime = ngayKeDon;
                    }
                    txtChuanDoanBacSy.Text = ketLuan;
                    // Existing items are cleared first, so choosing another record replaces the
                    // item list instead of appending to it.
                    _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.Clear();
                    foreach (DataRow dr in khoanMuc.Rows)
                    {
                        VatTuHangHoa vthh = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]);
                        if (vthh != null)
                        {
                            KhoanMucChungTu kmct = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.CreateNew();
                            // If setting the item or its usage text throws, the error is ignored
                            // and the line is still added with its quantity.
                            try
                            {
                                kmct.VatTuHangHoa1ID = vthh.ID;
                                kmct.Text1 = dr["HuongDanSuDung"].ToString();
                            }
                            catch (Exception ex)
                            {

                            }
                            decimal soLuong = CommonLib.ConvertToDecimal(dr["SoLuong"]);
                            kmct.Value1 = soLuong;
                            // The line order is copied only when the column holds an int; a null
                            // or other type leaves the new item's default.
                            if (dr["ThuTuKhoanMucTrongChungTu"] is int) kmct.ThuTuKhoanMucTrongChungTu = (int)dr["ThuTuKhoanMucTrongChungTu"];
                            _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.Add(kmct);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                FrmProgressBar.FinishShowProgress();
                FrmExceptionNotifier.Log(ex);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        //Set Read-Only

        private void SetReadOnlyThongTinPhieu(bool readOnly)
        {
            // The name combo is disabled rather than made read-only; passing false re-enables and
            // unlocks every listed field.
            cmbHoTenBenhNhan.Enabled = !readOnly;
            this.nmrTuoi.Properties.ReadOnly = readOnly;
            this.txtDiaChi_SDT.Properties.ReadOnly = readOnly;
            this.txtGioiTinhBN.Properties.ReadOnly = readOnly;
            this.txtNguoiGiamHo.Properties.ReadOnly = readOnly;

            this.txtHoTenBacSy.Properties.ReadOnly = readOnly;
            this.txtDiaChiDienThoaiBacSy.Properties.ReadOnly = readOnly;
            this.dateEditNgayKeDon.Properties.ReadOnly = readOnly;
            this.txtChuanDoanBacSy.Properties.ReadOnly = readOnly;
        }

        /// <summary>
        /// Reloads the records that cmbSoHoSokhamBenh offers.
        /// </summary>
        private void btnCapNhatSKB_Click(object sender, EventArgs e)
        {
            try
            {
                FrmProgressBar.StartShowProgress("Đang cập nhật");
                // Combines exam records and lab slips that have at least one item row, newest
                // first; HoSoKhamBenhID or PhieuCanLamSangID shows which kind each row is, and its
                // own ID is what the combo stores.
                string query = "SELECT ID, ID HoSoKhamBenhID, NULL PhieuCanLamSangID, Ma, Ngay FROM Clinic_HoSoKhamBenh WHERE ID IN (SELECT HoSoKhamBenhID FROM Clinic_KhoanMucHoSoKhamBenh) " +
"\nUNION ALL" +
"\nSELECT ID, NULL, ID, Ma, Ngay FROM Clinic_PhieuCanLamSang WHERE ID IN (SELECT PhieuCanLamSangID FROM Clinic_KhoanMucHoSoKhamBenh) ORDER BY Ngay DESC " +
"\n";
                // Ma is displayed while ID becomes the edit value read by
                // cmbSoHoSokhamBenh_EditValueChanged.
                this.cmbSoHoSokhamBenh.DataSource = CommonLib.GetDataBySql(query, Config.ConnectionStringPMPhongKham).DefaultView;
                this.cmbSoHoSokhamBenh.DisplayColumn = "Ma";
                this.cmbSoHoSokhamBenh.ValueColumn = "ID";
                this.cmbSoHoSokhamBenh.AddVisibleColumn("Ma", "Mã", 200, 1);
                this.cmbSoHoSokhamBenh.AddVisibleColumn("Ngay", "Ngay", 320, 2);
            }
            catch (Exception ex)
            {

            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        private void btnLichSuNguoiMua_Click(object sender, EventArgs e)
        {
            // Opens the purchase-history dialog modally, keyed by the patient name text and the
            // address-phone text.
            FrmShowLichSuBanHangLeChoKhach frm = new FrmShowLichSuBanHangLeChoKhach(CommonLib.ConvertToString(cmbHoTenBenhNhan.Text), txtDiaChi_SDT.Text);
            frm.ShowDialog();
        }

        /// <summary>
        /// Fills age, guardian, address-phone and sex from an earlier invoice with the same patient
        /// name and address-phone.
        /// </summary>
        private void cmbHoTenBenhNhan_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A blank name ends the handler without a query.
                if (cmbHoTenBenhNhan.Text.Trim() == "") return;
                string[] arr = CommonLib.ConvertToString(cmbHoTenBenhNhan.EditValue).Split('|');
                string DiaChi_DienThoaiBenhNhan = "";
                try
                {
                    // When the value has no bar, arr[1] throws and is ignored, so the query runs
                    // with an empty address-phone.
                    DiaChi_DienThoaiBenhNhan = arr[1].Trim();
                }
                catch (Exception ex)
                {

                }
                // Single quotes are doubled before both values are embedded in the N'' literals;
                // TOP 1 keeps a single matching invoice.
                string query = string.Format("SELECT TOP 1 HoTenBenhNhan, TuoiBenhNhan, GioiTinh, NguoiGiamHoBenhNhan, DiaChi_DienThoaiBenhNhan--, HoTenBacSy, DiaChi_DienThoaiBacSy, NgayKeDonBacSy, ChuanDoanBacSy " +
"\nFROM ChungTu WHERE HoTenBenhNhan = N'{0}' AND DiaChi_DienThoaiBenhNhan = N'{1}'", CommonLib.ConvertToString(cmbHoTenBenhNhan.Text).Replace("'", "''"), DiaChi_DienThoaiBenhNhan.Replace("'", "''"));

                DataTable dt = CommonLib.GetDataBySql(query);
                if (dt != null && dt.Rows.Count > 0)
                {
                    nmrTuoi.EditValue = CommonLib.convertInt(dt.Rows[0]["TuoiBenhNhan"]);
                    txtNguoiGiamHo.EditValue = CommonLib.ConvertToString(dt.Rows[0]["NguoiGiamHoBenhNhan"]);
                    txtDiaChi_SDT.EditValue = CommonLib.ConvertToString(dt.Rows[0]["DiaChi_DienThoaiBenhNhan"]);
                    txtGioiTinhBN.EditValue = CommonLib.ConvertToString(dt.Rows[0]["GioiTinh"]);
                }



            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }
        }

        /// <summary>
        /// Spreads a total discount amount typed by the user over every grid row as a percentage.
        /// </summary>
        private void txtTongChietKhau_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // The flag stays raised while rows are rewritten and is cleared in finally,
                // followed by one FillTongCong call that runs even when parsing fails.
                _PreventFillTongCong = true;

                decimal PhanTramChietKhau = new decimal(0.0);
                decimal ChietKhau = new decimal(0.0);
                decimal TongCong = new decimal(0.0);
                decimal TongTon = new decimal(0.0);

                // Empty or blank boxes count as zero, while non-numeric text makes
                // Convert.ToDecimal throw, which is shown and logged.
                if (txtTongChietKhau.EditValue != null && txtTongChietKhau.EditValue.ToString().Trim() != "") ChietKhau = Convert.ToDecimal(txtTongChietKhau.EditValue.ToString().Trim());
                if (txtTongGiaBia.EditValue != null && txtTongGiaBia.EditValue.ToString().Trim() != "") TongCong = Convert.ToDecimal(txtTongGiaBia.EditValue.ToString().Trim());
                if (txtTongSoTien.EditValue != null && txtTongSoTien.EditValue.ToString().Trim() != "") TongTon = Convert.ToDecimal(txtTongSoTien.EditValue.ToString().Trim());

                // With a zero list-price total the rows are left unchanged, which avoids a
                // division by zero.
                if (TongCong != 0)
                {
                    // A discount of 50,000 on a list-price total of 1,000,000 gives 5, and that
                    // percentage goes into Value8 of every row.
                    PhanTramChietKhau = (ChietKhau * 100) / TongCong;
                    foreach (DataRow row in _GridDataSouce.Rows)
                    {
                        row["Value8"] = PhanTramChietKhau;
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                _PreventFillTongCong = false;
                FillTongCong();
            }

        }

        /// <summary>
        /// Clicking the cash-received box recomputes the totals.
        /// </summary>
        private void txtSoTienKhachDua_MouseClick(object sender, MouseEventArgs e)
        {
            FillTongCong();
        }

        /// <summary>
        /// Looks up a member card and shows its holder, reward balance and patient details.
        /// </summary>
        private void TimThongTinTheThanhVien()
        {
            // Labels and _DiemTichLuy are cleared first, so an early return or a failed lookup
            // never leaves the previous card's data on screen.
            lblMaThe.Text = "";
            lblHoTen.Text = "";
            lblDienThoai.Text = "";
            lblCMND.Text = "";
            _DiemTichLuy = 0;
            lblDiemDaCo.Text = "";
            string cond = "";
            // The search term comes from the member combo when it is shown, otherwise from the
            // password box.
            if (_ShowTheThanhVienCombo)
            {
                if (this.cmbTheThanhVien == null || this.cmbTheThanhVien.Text.Trim() == "") return;

                // An empty edit value or "0" means a code was typed rather than picked, so the text
                // itself is used as the condition.
                if (this.cmbTheThanhVien.EditValue != null && this.cmbTheThanhVien.EditValue.ToString() != "0")
                    cond = this.cmbTheThanhVien.EditValue.ToString();
                else
                    cond = cmbTheThanhVien.Text.Trim();
            }
            else
            {
                if (this.txtTheThanhVienPassword.Text == "") return;
                cond = txtTheThanhVienPassword.Text.Trim();
            }
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                SqlDataAdapter sda = new SqlDataAdapter();
                DataTable dt = new DataTable();
                // cmd is assigned rather than declared here, so the command is held in a member
                // outside this method.
                cmd = conn.CreateCommand();
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@cond", cond);
                if (_ShowTheThanhVienCombo)
                {
                    // A value that is a boxed Guid is searched by member ID; anything else, such
                    // as typed text, is searched by card code.
                    if (cmbTheThanhVien.EditValue is Guid?)
                        cmd.CommandText = "SELECT A.*, B.PhanTramCK FROM A0_DMThanhVien A INNER JOIN A0_DMHangThe B ON A.HangTheID = B.ID WHERE A.ID = @cond";
                    else
                        cmd.CommandText = "SELECT A.*, B.PhanTramCK FROM A0_DMThanhVien A INNER JOIN A0_DMHangThe B ON A.HangTheID = B.ID WHERE A.MaThe = @cond";
                }
                else
                {
                    cmd.CommandText = "SELECT A.*, B.PhanTramCK FROM A0_DMThanhVien A INNER JOIN A0_DMHangThe B ON A.HangTheID = B.ID WHERE A.MaThe = @cond";
                }
                cmd.CommandType = CommandType.Text;
                sda.SelectCommand = cmd;
                sda.Fill(dt);
                // Only the first matching card row is used.
                if (dt != null && dt.Rows.Count > 0)
                {
                    DataRow dr = dt.Rows[0];
                    // Each detail label is filled only when its column holds a string, so null
                    // columns leave the label empty.
                    if (dr["MaThe"] is string) lblMaThe.Text = "Mã thẻ: " + (string)dr["MaThe"];
                    if (dr["HoTen"] is string) lblHoTen.Text = "Họ tên: " + (string)dr["HoTen"];
                    if (dr["DienThoai"] is string) lblDienThoai.Text = "SĐT: " + (string)dr["DienThoai"];
                    if (dr["CMND"] is string) lblCMND.Text = "Số CMND: " + (string)dr["CMND"];
                    if (CommonLib.ConvertToString(dr["MaThe"]) != "")
                    {
                        // The reward balance is refreshed only when the card has a code. Otherwise
                        // no reward is shown, as it was reset above.
                        _DiemTichLuy = DanhMucThanhVien.GetSoTienTichLuyConLaiInt(CommonLib.ConvertToGuid(dr["ID"]));
                    }
                    lblDiemDaCo.Text = "Số tiền thưởng: " + _DiemTichLuy.ToString("### ### ### ###") + " vnđ";
                    // Age is set only when a birth date is present, and uses the difference in
                    // years alone.
                    if (CommonLib.ConvertToDateTime(dr["NgaySinh"]) != DateTime.MinValue) this.nmrTuoi.EditValue = DateTime.Now.Year - CommonLib.ConvertToDateTime(dr["NgaySinh"]).Year;
                    // Address and phone are joined with "-" without spaces, unlike the " - " used
                    // by the slip and clinic imports.
                    this.txtDiaChi_SDT.EditValue = CommonLib.ConvertToString(dr["DiaChi"]) + "-" + CommonLib.ConvertToString(dr["DienThoai"]);
                    this.txtGioiTinhBN.EditValue = CommonLib.ConvertToString(dr["GioiTinh"]);
                }
                else
                {
                    // A missing card is reported in the card-code label and leaves the patient
                    // fields unchanged.
                    lblMaThe.Text = "Không tìm thấy thẻ thành viên nào có thông tin như trên";
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // The connection is closed in finally after both success and failure.
                conn.Close();
            }
        }
    }


}
