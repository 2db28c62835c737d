/*
 * Fills a retail invoice form's customer, patient and prescription data and keeps its discount
 * totals in step. btnCapNhatSKB_Click binds the clinic record lookup. Picking a record in that
 * lookup then reads the clinic database to fill the patient, doctor and diagnosis fields and to
 * replace the line items of the first dependent voucher. Choosing a patient name instead copies
 * details from the latest matching ChungTu row. The total-discount handler spreads a percentage
 * over every grid row and recomputes totals through FillTongCong. Most errors are logged through
 * FrmExceptionNotifier rather than rethrown.
 */
namespace BanLe
{
    using BasicForms;
    using CustomControls;
    using DevExpress.XtraEditors;
    using Lists;
    using ListForms;
    using System;
    using System.Data;
    using System.Windows.Forms;
    using Vouchers;

    public partial class FrmEditHoaDonBanLe1366x768_WelleRen : FrmBase
    {
        public delegate void OnRequestAddNew();
        public delegate void OnVoucherChanged(ChungTu chungTu);
        /// <summary>
        /// This callback takes the progress form; the parameterless static
        /// ReloadDanhMucVatTuHangHoa below matches dlReloadDanhMuc's signature instead.
        /// </summary>
        private delegate void ReloadVatTuHangHoaCallBack(FrmProgressBar form);
        private delegate void dlReloadDanhMuc();

        /// <summary>
        /// With Ctrl held, opens the list form modally and changes nothing on this form; otherwise
        /// opens an empty edit form and, on OK, selects the new record in cmbDoiTuong by its ID.
        /// </summary>
        private void btnThemKhachHang_Click(object sender, EventArgs e)
        {
            try
            {
                // An exact comparison, so Ctrl+Shift or Ctrl+Alt takes the else branch.
                if (Control.ModifierKeys == Keys.Control)
                {
                    FrmDanhMucKhachHangThanThiet frm = new ListForms.FrmDanhMucKhachHangThanThiet();
                    frm.ShowDialog();
                }
                else
                {
                    FrmEditKhachHangThanThiet frm = new ListForms.FrmEditKhachHangThanThiet(null);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // The cast expects DoiTuong to hold a DoiTuongNghiepVu; if the cast fails,
                        // the exception is logged below and cmbDoiTuong keeps its value.
                        DoiTuongNghiepVu doiTac = (DoiTuongNghiepVu)frm.DoiTuong;
                        cmbDoiTuong.EditValue = doiTac.ID;
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }
        }

        /// <summary>
        /// Loads the selected clinic record. The ID is looked up in both Clinic_HoSoKhamBenh and
        /// Clinic_PhieuCanLamSang. The matching row supplies the registration ID, doctor,
        /// conclusion and date, plus item rows keyed by HoSoKhamBenhID or PhieuCanLamSangID. The
        /// registration then leads to the patient row.
        /// </summary>
        private void cmbSoHoSokhamBenh_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Null or Guid.Empty means nothing is selected, so the form is left as it is; the
                // cast relies on the lookup's ValueColumn "ID" holding Guids.
                if (cmbSoHoSokhamBenh.EditValue != null && ((System.Guid)cmbSoHoSokhamBenh.EditValue) != System.Guid.Empty)
                {
                    System.Guid PhieuDangKiID = System.Guid.Empty;
                    System.Guid BacSiID = System.Guid.Empty;
                    string ChuanDoan = "";
                    System.DateTime NgayKeDon = System.DateTime.MinValue;
                    // Starts empty so the item loop below adds nothing when no item rows are
                    // found.
                    System.Data.DataTable dtKhoanMucHoSoKhamBenh = new System.Data.DataTable();
                    System.Data.DataTable dtHoSoKhamBenh = GeneralLibs.CommonLib.GetDataBySql(string.Format("SELECT * FROM Clinic_HoSoKhamBenh WHERE ID = '{0}'", cmbSoHoSokhamBenh.EditValue), GeneralLibs.Config.ConnectionStringPMPhongKham);
                    System.Data.DataTable dtPhieuCanLamSang = GeneralLibs.CommonLib.GetDataBySql(string.Format("SELECT * FROM Clinic_PhieuCanLamSang WHERE ID = '{0}'", cmbSoHoSokhamBenh.EditValue), GeneralLibs.Config.ConnectionStringPMPhongKham);
                    // A Clinic_HoSoKhamBenh row takes precedence; the Clinic_PhieuCanLamSang
                    // branch is reached only when that query returns no rows.
                    if (dtHoSoKhamBenh != null && dtHoSoKhamBenh.Rows.Count > 0)
                    {
                        PhieuDangKiID = GeneralLibs.CommonLib.ConvertToGuid(dtHoSoKhamBenh.Rows[0]["PhieuDangKiID"]);
                        BacSiID = GeneralLibs.CommonLib.ConvertToGuid(dtHoSoKhamBenh.Rows[0]["BacSiKhamID"]);
                        ChuanDoan = GeneralLibs.CommonLib.ConvertToString(dtHoSoKhamBenh.Rows[0]["KetLuan"]);
                        NgayKeDon = GeneralLibs.CommonLib.ConvertToDateTime(dtHoSoKhamBenh.Rows[0]["Ngay"]);
                        System.Data.DataTable khoanMuc = GeneralLibs.CommonLib.GetDataBySql(string.Format("SELECT * FROM Clinic_KhoanMucHoSoKhamBenh WHERE HoSoKhamBenhID = '{0}'", cmbSoHoSokhamBenh.EditValue), GeneralLibs.Config.ConnectionStringPMPhongKham);
                        if (khoanMuc != null && khoanMuc.Rows.Count > 0)
                            dtKhoanMucHoSoKhamBenh = khoanMuc;
                    }
                    else if (dtPhieuCanLamSang != null)
                    {

                        PhieuDangKiID = GeneralLibs.CommonLib.ConvertToGuid(dtPhieuCanLamSang.Rows[0]["PhieuDangKiID"]);
                        BacSiID = GeneralLibs.CommonLib.ConvertToGuid(dtPhieuCanLamSang.Rows[0]["BacSiThucHienID"]);
                        ChuanDoan = GeneralLibs.CommonLib.ConvertToString(dtPhieuCanLamSang.Rows[0]["KetLuan"]);
                        NgayKeDon = GeneralLibs.CommonLib.ConvertToDateTime(dtPhieuCanLamSang.Rows[0]["Ngay"]);
                        System.Data.DataTable khoanMuc = GeneralLibs.CommonLib.GetDataBySql(string.Format("SELECT * FROM Clinic_KhoanMucHoSoKhamBenh WHERE PhieuCanLamSangID = '{0}'", cmbSoHoSokhamBenh.EditValue), GeneralLibs.Config.ConnectionStringPMPhongKham);
                        if (khoanMuc != null && khoanMuc.Rows.Count > 0)
                            dtKhoanMucHoSoKhamBenh = khoanMuc;

                    }
                    System.Data.DataTable dtPhieuDangKi = GeneralLibs.CommonLib.GetDataBySql(string.Format("SELECT * FROM Clinic_Phieu WHERE ID = '{0}'", PhieuDangKiID), GeneralLibs.Config.ConnectionStringPMPhongKham);

                    // The registration row links to the patient through BenhNhanID, and BacSiID
                    // selects the doctor from the [User] table.
                    System.Data.DataTable dtBenhNhan = GeneralLibs.CommonLib.GetDataBySql(string.Format("SELECT * FROM Clinic_BenhNhan WHERE ID = '{0}'", GeneralLibs.CommonLib.ConvertToGuid(dtPhieuDangKi.Rows[0]["BenhNhanID"])), GeneralLibs.Config.ConnectionStringPMPhongKham);
                    System.Data.DataTable dtBacSi = GeneralLibs.CommonLib.GetDataBySql(string.Format("SELECT * FROM [User] WHERE ID = '{0}'", BacSiID), GeneralLibs.Config.ConnectionStringPMPhongKham);
                    if (dtBenhNhan != null && dtBenhNhan.Rows.Count > 0)
                    {
                        // Locks the patient and doctor fields once clinic data is loaded; the name
                        // combo is disabled rather than made read-only.
                        SetReadOnlyThongTinPhieu(true);
                        // Joins name, address and phone with " - ".
                        // cmbHoTenBenhNhan_EditValueChanged splits this value on '-' to rebuild
                        // the address/phone key, e.g. "A - B - C" gives "B - C".
                        cmbHoTenBenhNhan.EditValue = (GeneralLibs.CommonLib.ConvertToString(dtBenhNhan.Rows[0]["Ten"]) + " - " + GeneralLibs.CommonLib.ConvertToString(dtBenhNhan.Rows[0]["DiaChi"]) + " - " + GeneralLibs.CommonLib.ConvertToString(dtBenhNhan.Rows[0]["DienThoai"]));
                        nmrTuoi.Text = GeneralLibs.CommonLib.ConvertToString(dtBenhNhan.Rows[0]["Tuoi"]);
                        txtDiaChi_SDT.Text = GeneralLibs.CommonLib.ConvertToString(dtBenhNhan.Rows[0]["DiaChi"]) + " - " + GeneralLibs.CommonLib.ConvertToString(dtBenhNhan.Rows[0]["DienThoai"]);
                        txtGioiTinhBN.Text = GeneralLibs.CommonLib.ConvertToString(dtBenhNhan.Rows[0]["GioiTinh"]);
                    }

                    if (dtBacSi != null && dtBacSi.Rows.Count > 0)
                    {
                        txtHoTenBacSy.Text = GeneralLibs.CommonLib.ConvertToString(dtBacSi.Rows[0]["FullName"]);
                        // The prescription date changes only when a doctor row exists and the date
                        // converted to something other than MinValue.
                        if (NgayKeDon != System.DateTime.MinValue)
                            this.dateEditNgayKeDon.DateTime = NgayKeDon;
                    }
                    // Set even when no row matched, in which case the diagnosis box is cleared to
                    // "".
                    txtChuanDoanBacSy.Text = ChuanDoan;

                    
                    // Clearing first means choosing another record replaces the first dependent
                    // voucher's lines instead of appending to them; that voucher list must have at
                    // least one element.
                    this._ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.Clear();
                    foreach (System.Data.DataRow row in dtKhoanMucHoSoKhamBenh.Rows)
                    {
                        // Rows whose product ID is not in the DanhMucVatTuHangHoa catalogue are
                        // skipped without notice.
                        VatTuHangHoa vatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID((System.Guid)row["VatTuHangHoa1ID"]);
                        if (vatTuHangHoa != null)
                        {
                            KhoanMucChungTu kmct = this._ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.CreateNew();
                            // If setting the product or usage text throws, the error is ignored
                            // and the item is still added with its quantity and order.
                            try
                            {
                                kmct.VatTuHangHoa1ID = vatTuHangHoa.ID;
                                kmct.Text1 = row["HuongDanSuDung"].ToString();
                            }
                            catch (Exception ex)
                            {
                            }
                            decimal soLuong = GeneralLibs.CommonLib.ConvertToDecimal(row["SoLuong"]);
                            kmct.Value1 = soLuong;
                            // The order is copied only when the column holds a boxed int; DBNull
                            // or other numeric types keep the item's default.
                            if (row["ThuTuKhoanMucTrongChungTu"] is int)
                                kmct.ThuTuKhoanMucTrongChungTu = (int)row["ThuTuKhoanMucTrongChungTu"];
                            this._ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.Add(kmct);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }
        }

        /// <summary>
        /// Toggles all patient and prescription fields together; the clinic record handler passes
        /// true after loading.
        /// </summary>
        private void SetReadOnlyThongTinPhieu(bool readOnly)
        {
            this.cmbHoTenBenhNhan.Enabled = !readOnly;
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
        /// Binds cmbSoHoSokhamBenh to a union of both clinic tables, keeping only records that have
        /// at least one item row, newest first. Each row carries its own ID in the shared ID
        /// column, which the edit-value handler then looks up in both tables. Exceptions are
        /// swallowed, and the finally block always closes the progress display.
        /// </summary>
        private void btnCapNhatSKB_Click(object sender, EventArgs e)
        {
            try
            {
                FrmProgressBar.StartShowProgress("Đang cập nhật");

                string temp = "SELECT ID, ID HoSoKhamBenhID, NULL PhieuCanLamSangID, Ma, Ngay FROM Clinic_HoSoKhamBenh WHERE ID IN (SELECT HoSoKhamBenhID FROM Clinic_KhoanMucHoSoKhamBenh) \n" +
            "UNION ALL\n" +
            "SELECT ID, NULL, ID, Ma, Ngay FROM Clinic_PhieuCanLamSang WHERE ID IN (SELECT PhieuCanLamSangID FROM Clinic_KhoanMucHoSoKhamBenh) ORDER BY Ngay DESC \n";

                this.cmbSoHoSokhamBenh.DataSource = GeneralLibs.CommonLib.GetDataBySql(temp, GeneralLibs.Config.ConnectionStringPMPhongKham).DefaultView;
                this.cmbSoHoSokhamBenh.DisplayColumn = "Ma";
                this.cmbSoHoSokhamBenh.ValueColumn = "ID";
                this.cmbSoHoSokhamBenh.AddVisibleColumn("Ma", "Mã", 200, DevExpress.Utils.FormatType.Numeric);
                this.cmbSoHoSokhamBenh.AddVisibleColumn("Ngay", "Ngay", 320, DevExpress.Utils.FormatType.DateTime);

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
            // The history dialog is keyed by the current name text and the address/phone text.
            FrmShowLichSuBanHangLeChoKhach frm = new FrmShowLichSuBanHangLeChoKhach(GeneralLibs.CommonLib.ConvertToString(cmbHoTenBenhNhan.Text), txtDiaChi_SDT.Text);
            frm.ShowDialog();
        }

        /// <summary>
        /// When a name is chosen, the most recent matching voucher supplies age, guardian,
        /// address/phone and gender.
        /// </summary>
        private void cmbHoTenBenhNhan_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A blank name exits before any query runs.
                if (this.cmbHoTenBenhNhan.Text.Trim() == "")
                    return;
                // Parts 1 and 2 of the split form the address/phone key. With fewer than three
                // parts the index error is swallowed and the key stays "", so only vouchers with
                // an empty address/phone can match.
                string[] str = GeneralLibs.CommonLib.ConvertToString(this.cmbHoTenBenhNhan.EditValue).Split('-');
                string strDiaChi_SDT = "";
                try
                {
                    strDiaChi_SDT = str[1].Trim() + " - " + str[2].Trim();
                }
                catch (Exception ex)
                {
                }
                // Single quotes are doubled to fit inside the N'...' literals. TOP 1 without ORDER
                // BY takes whichever matching row the server returns first.
                string strSQL = string.Format(@"SELECT TOP 1 HoTenBenhNhan, TuoiBenhNhan, GioiTinh, NguoiGiamHoBenhNhan, DiaChi_DienThoaiBenhNhan--, HoTenBacSy, DiaChi_DienThoaiBacSy, NgayKeDonBacSy, ChuanDoanBacSy 
FROM ChungTu WHERE HoTenBenhNhan = N'{0}' AND DiaChi_DienThoaiBenhNhan = N'{1}'", GeneralLibs.CommonLib.ConvertToString(this.cmbHoTenBenhNhan.Text).Replace("'", "''"), strDiaChi_SDT.Replace("'", "''"));

                // Uses the default connection, unlike the clinic queries above, because ChungTu
                // belongs to the sales database.
                System.Data.DataTable dt = GeneralLibs.CommonLib.GetDataBySql(strSQL);
                if (dt != null && dt.Rows.Count > 0)
                {
                    nmrTuoi.EditValue = GeneralLibs.CommonLib.convertInt(dt.Rows[0]["TuoiBenhNhan"]);
                    txtNguoiGiamHo.EditValue = GeneralLibs.CommonLib.ConvertToString(dt.Rows[0]["NguoiGiamHoBenhNhan"]);
                    txtDiaChi_SDT.EditValue = GeneralLibs.CommonLib.ConvertToString(dt.Rows[0]["DiaChi_DienThoaiBenhNhan"]);
                    txtGioiTinhBN.EditValue = GeneralLibs.CommonLib.ConvertToString(dt.Rows[0]["GioiTinh"]);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }
        }

        /// <summary>
        /// Turns a typed total discount into a percentage of the cover-price total and writes it to
        /// Value8 of every grid row. For example, a discount of 50,000 on a total of 1,000,000
        /// gives 50,000*100/1,000,000 = 5.
        /// </summary>
        private void txtTongChietKhau_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // The flag stays true while rows are rewritten. The finally block clears it and
                // then calls FillTongCong once, so totals are recomputed even after a parse error.
                _PreventFillTongCong = true;
                decimal tempChietKhau = 0;
                decimal tongChietKhau = 0;
                decimal tongGiaBia = 0;
                decimal tongSoTien = 0;
                // Convert.ToDecimal parses with the current culture; non-numeric text throws, and
                // the error is shown and logged.
                if (txtTongChietKhau.EditValue != null && txtTongChietKhau.EditValue.ToString().Trim()!= "")
                    tongChietKhau = Convert.ToDecimal(txtTongChietKhau.EditValue.ToString().Trim());
                if (txtTongGiaBia.EditValue != null && txtTongGiaBia.EditValue.ToString().Trim() != "")
                    tongGiaBia = Convert.ToDecimal(txtTongGiaBia.EditValue.ToString().Trim());
                if (txtTongSoTien.EditValue != null && txtTongSoTien.EditValue.ToString().Trim() != "")
                    tongSoTien = Convert.ToDecimal(txtTongSoTien.EditValue.ToString().Trim());
                // A zero cover total leaves the rows unchanged, which avoids dividing by zero.
                if (tongGiaBia != 0)
                {

                    tempChietKhau = tongChietKhau * 100 / tongGiaBia;
                    foreach (DataRow row in _GridDataSouce.Rows)
                    {
                        row["Value8"] = tempChietKhau;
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

        private void txtSoTienKhachDua_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicking in the customer-paid box recomputes the totals.
            FillTongCong();
        }

        /// <summary>
        /// Reloads the product catalogue singleton from the database, so later GetByID lookups see
        /// newly added products.
        /// </summary>
        private static void ReloadDanhMucVatTuHangHoa()
        {
            DanhMucVatTuHangHoa.Instance.LoadFromDB();
        }
    }
}
