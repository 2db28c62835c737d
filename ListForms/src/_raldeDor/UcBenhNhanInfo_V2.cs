/*
 * Shows one patient's administrative details and either fills them from a chosen existing record
 * or blanks them for a new patient with a generated code. Clicking the revisit radio button loads
 * the patient list into cmbBenhNhan, and its CheckedChanged handler, which the designer also wires
 * to the appointment button, switches between locked fields with an enabled picker and editable
 * fields with a fresh code. Picking a patient loads it through DanhMucBenhNhan.GetByID into
 * _BenhNhan and copies every field across. The host sets _EditState and hears back through
 * ChangedCmbBenhNhan and CheckedChangeTaiKham, then calls CheckFullinfo before saving.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BasicForms;
using GeneralLibs;
using Lists;

namespace ListForms._raldeDor
{
    public partial class UcBenhNhanInfo_V2 : UserControl
    {
        /// <summary>
        /// Only builds the controls; _BenhNhan stays null and _EditState stays at its default until
        /// the host or a selection sets them.
        /// </summary>
        public UcBenhNhanInfo_V2()
        {
            InitializeComponent();
        }


        public delegate void OnChangedCmbBenhNhan(Guid BenhNhanID);
        /// <summary>
        /// Raised after every selection change, including a cleared one, but not when the chosen ID
        /// is missing from the database, because that path returns early.
        /// </summary>
        public event OnChangedCmbBenhNhan ChangedCmbBenhNhan;

        public delegate void OnCheckedChangeTaiKham(bool IsChecked);
        /// <summary>
        /// Raised from a finally block, so the host hears every checked change even when the
        /// handler body threw.
        /// </summary>
        public event OnCheckedChangeTaiKham CheckedChangeTaiKham;

        /// <summary>
        /// The record behind the displayed fields; replaced on each selection, and by a new object
        /// when the selection clears in CreatingNew state; it is the object handed to the edit
        /// dialog.
        /// </summary>
        public BenhNhan _BenhNhan = null;
        /// <summary>
        /// Only CreatingNew is tested here: it decides whether clearing the selection creates a new
        /// record and whether leaving revisit mode clears the picker and generates a code.
        /// </summary>
        public EditState _EditState = default(EditState);

        private void Uc_Load(object sender, EventArgs e)
        {
            try
            {
                // Only the user named "SupAdmin" keeps the patient code editable; failures are
                // shown and logged instead of stopping the load.
                if (CustomSecurity.User.CurUser.UserName != "SupAdmin") txtMa.Properties.ReadOnly = true;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        public bool CheckFullinfo()
        {
            // The revisit check applies only after the list has been bound by rdoTaiKham_Click,
            // and only when the parent form has one of the two names; otherwise validation moves
            // on to the field checks.
            if (rdoTaiKham.Checked && (cmbBenhNhan.EditValue == null || cmbBenhNhan.Text.Trim() == "") && cmbBenhNhan.DataSource != null)
            {
                if (this.Parent.Name== "FrmEditPhieuChiDinh" || this.Parent.Name == "FrmEditPhieuDangKyKham")
                {
                    cmbBenhNhan.Focus(); throw new CustomException("Chưa chọn bệnh nhân tái khám", ExceptionType.GeneralUserError);
                }                
            }
            // Checks run in this order and the first empty field gets focus and throws, so the
            // method returns true or throws and never returns false.
            if (txtMa.Text == "") { txtMa.Focus(); throw new CustomException("Chưa điền mã bệnh nhân", ExceptionType.GeneralUserError); }
            if (txtTen.Text == "") { txtTen.Focus(); throw new CustomException("Chưa điền tên bệnh nhân", ExceptionType.GeneralUserError); }
            if (cmbGioiTinh.Text == "") { cmbGioiTinh.Focus(); throw new CustomException("Chưa điền giới tính bệnh nhân", ExceptionType.GeneralUserError); }
            // Birth date becomes mandatory only when this store-name check passes.
            if (DanhMucStore.CheckStoreName("SYDENEX"))
            {
                if (dateNgaySinh.EditValue == null) { dateNgaySinh.Focus(); throw new CustomException("Chưa điền ngày sinh bệnh nhân", ExceptionType.GeneralUserError); }
            }
            if (txtDiaChi.Text == "") { txtDiaChi.Focus(); throw new CustomException("Chưa điền địa chỉ bệnh nhân", ExceptionType.GeneralUserError); }

            return true;
        }

        public void SinhSo()
        {
            try
            {                
                SinhSoBrisaNia();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        // Hàm tính toán thuật toán Luhn
        private int CalculateLuhn(string input)
        {
            // Non-digits are dropped first, and doubling starts at the rightmost digit, so the
            // input is the payload without its check digit. Example: "7992739871" gives doubled
            // and plain digits summing to 67, so the result is 3.
            string digitsOnly = new string(input.Where(char.IsDigit).ToArray());

            int sum = 0;
            bool alternate = true;

            for (int i = digitsOnly.Length - 1; i >= 0; i--)
            {
                int digit = digitsOnly[i] - '0';

                if (alternate)
                {
                    digit *= 2;
                    if (digit > 9)
                    {
                        // For doubled values 10 to 18 this equals subtracting 9, e.g. 16 becomes
                        // 7.
                        digit = (digit % 10) + 1;
                    }
                }

                sum += digit;
                alternate = !alternate;
            }

            // The outer modulo turns a sum that is already a multiple of ten into 0 rather than
            // 10.
            return (10 - (sum % 10)) % 10; // Trả về CheckDigit
        }

        public void SinhSoBrisaNia()
        {
            try
            {
                // These defaults stay when a setting is empty or reading the settings throws.
                string site = "HNI", tier = "Y";

                try
                {
                    if (LocalSettings.SITE != "") site = LocalSettings.SITE;
                    if (LocalSettings.TIER != "") tier = LocalSettings.TIER;
                }
                catch { }
                string yy = CommonLib.GetSystemDateTime().ToString("yy");
                // The two-digit year is part of the prefix, so numbering restarts at 1 each year.
                string prefix = $"{tier}-{site}-{yy}-";
                int newNumber = 1;

                // Tìm số lớn nhất đã có
                using (var conn = new System.Data.SqlClient.SqlConnection(LocalSettings.ConnectString))
                {
                    conn.Open();
                    using (var cmd = conn.CreateCommand())
                    {
                        // The highest code is chosen by text order, which agrees with numeric
                        // order while every suffix has the same six-digit width.
                        cmd.CommandText = "SELECT TOP 1 Ma FROM [Clinic_BenhNhan] WHERE Ma LIKE @prefix + '%' ORDER BY Ma DESC";
                        cmd.Parameters.AddWithValue("@prefix", prefix);
                        // No matching row leaves newNumber at 1, so the first code of a year ends
                        // in 000001.
                        object result = cmd.ExecuteScalar();

                        if (result != null && result != DBNull.Value)
                        {
                            string lastCode = result.ToString();
                            string[] parts = lastCode.Split('-');

                            // Giả định phần cuối là 6 số: "Y-HNI-24-012345"
                            if (parts.Length >= 4 && int.TryParse(parts[3], out int lastNum))
                            {
                                // Example: a last code ending "-000041" yields 42; a fourth part
                                // that does not parse keeps 1.
                                newNumber = lastNum + 1;
                            }
                        }
                    }
                }

                // Format lại thành 6 chữ số và gán về txtMa
                string newCode = newNumber.ToString("D6");

                string finalCode = prefix + newCode;
                txtMa.Text = finalCode;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// The patient code is never unlocked here; for anyone but "SupAdmin" it is locked
        /// regardless of readOnly, and the picker and radio buttons are left alone.
        /// </summary>
        public void SetReadOnly(bool readOnly)
        {
            if (CustomSecurity.User.CurUser.UserName != "SupAdmin") txtMa.Properties.ReadOnly = true;
            txtTen.Properties.ReadOnly = readOnly;
            cmbGioiTinh.Properties.ReadOnly = readOnly;
            dateNgaySinh.Properties.ReadOnly = readOnly;
            nmrTuoi.Properties.ReadOnly = readOnly;
            txtNhomMau.Properties.ReadOnly = readOnly;
            txtSoTheBHYT.Properties.ReadOnly = readOnly;
            txtDiaChi.Properties.ReadOnly = readOnly;
            txtDienTHoai.Properties.ReadOnly = readOnly;
            txtCCCD.Properties.ReadOnly = readOnly;
            txtMaSoThue.Properties.ReadOnly = readOnly;
            txtZalo.Properties.ReadOnly = readOnly;
            txtEmail.Properties.ReadOnly = readOnly;
            txtNgheNghiep.Properties.ReadOnly = readOnly;
            txtDanToc.Properties.ReadOnly = readOnly;
            txtTonGiao.Properties.ReadOnly = readOnly;
            txtNguoiThan.Properties.ReadOnly = readOnly;
            txtSDTNguoiThan.Properties.ReadOnly = readOnly;
            txtNguoiGioiThieu.Properties.ReadOnly = readOnly;
            txtNguonDen.Properties.ReadOnly = readOnly;
        }
        

        private void rdoTaiKham_Changed(object sender, EventArgs e)
        {
            // Reads rdoTaiKham rather than the sender, so when fired from the appointment button
            // the branch still reflects the revisit button's state.
            bool TaiKham = rdoTaiKham.Checked;
            try
            {
                if (TaiKham)
                {
                    cmbBenhNhan.Enabled = true;
                    SetReadOnly(true);
                    btnSuaThongTinBenhNhan.Visible = btnSuaThongTinBenhNhan.Enabled = true;
                }
                else
                {
                    cmbBenhNhan.Enabled = false;
                    SetReadOnly(false);
                    // In CreatingNew state the selection is cleared before SinhSo, so the
                    // generated code is the last value written to txtMa.
                    if (_EditState==EditState.CreatingNew)
                    {
                        cmbBenhNhan.EditValue = null;
                        if (CustomSecurity.User.CurUser.UserName != "SupAdmin") txtMa.Properties.ReadOnly = true;
                        SinhSo();
                    }
                    btnSuaThongTinBenhNhan.Visible = false;                    
                }                
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                if (CheckedChangeTaiKham != null) CheckedChangeTaiKham.Invoke(TaiKham);
            }
        }

        private void cmbBenhNhan_EditValueChanged(object sender, EventArgs e)
        {
            try
            {                
                // Guid.Empty is treated the same as no selection.
                if (cmbBenhNhan.EditValue != null && (Guid)cmbBenhNhan.EditValue != Guid.Empty)
                {
                    _BenhNhan = DanhMucBenhNhan.GetByID((Guid)cmbBenhNhan.EditValue);
                    // Returning here leaves the previous field values on screen and skips the host
                    // notification below.
                    if (_BenhNhan == null) { FrmProgressBar.FinishShowProgress(); System.Windows.Forms.MessageBox.Show("Không tìm thấy bệnh nhân trong CSDL"); return; }
                    txtMa.Text = _BenhNhan.Ma;
                    txtTen.Text = _BenhNhan.Ten;                   
                    cmbGioiTinh.EditValue = _BenhNhan.GioiTinh;
                    // A null birth date clears the date editor.
                    if (!_BenhNhan.NgaySinh.IsNull) dateNgaySinh.EditValue = _BenhNhan.NgaySinh.Date; else dateNgaySinh.EditValue = null;
                    // Runs after the birth date is set, so the stored age is what nmrTuoi ends up
                    // showing.
                    nmrTuoi.Text = _BenhNhan.Tuoi.ToString();
                    txtNhomMau.Text = _BenhNhan.NhomMau;
                    txtSoTheBHYT.Text = _BenhNhan.SoTheBHYT;
                    txtDiaChi.Text = _BenhNhan.DiaChi;
                    txtDienTHoai.Text = _BenhNhan.DienThoai;
                    txtCCCD.Text = _BenhNhan.SoCMND;
                    txtMaSoThue.Text = _BenhNhan.MaSoThue;
                    txtZalo.Text = _BenhNhan.Zalo;
                    txtEmail.Text = _BenhNhan.Email;
                    txtNgheNghiep.Text = _BenhNhan.NgheNghiep;
                    txtDanToc.Text = _BenhNhan.DanToc;
                    txtTonGiao.Text = _BenhNhan.TonGiao;
                    txtNguoiThan.EditValue= _BenhNhan.NguoiThan;
                    txtSDTNguoiThan.Text = _BenhNhan.DienThoaiNguoiThan;
                    txtNguoiGioiThieu.Text = _BenhNhan.NguoiGioiThieu;
                    txtNguonDen.Text = _BenhNhan.NguonDen;
                }
                else
                {
                    
                    // Outside CreatingNew the previous record stays in _BenhNhan while the fields
                    // are blanked.
                    if (_EditState==EditState.CreatingNew)
                        _BenhNhan = DanhMucBenhNhan.NewDoiTuong();
                    txtMa.Text = "";
                    txtTen.Text = "";
                    cmbGioiTinh.EditValue = "";
                    dateNgaySinh.EditValue = null;
                    nmrTuoi.EditValue = null;
                    txtNhomMau.Text = "";
                    txtSoTheBHYT.Text = "";
                    txtDiaChi.Text = "";
                    txtDienTHoai.Text = "";
                    txtCCCD.Text = "";
                    txtMaSoThue.Text = "";
                    txtZalo.Text = "";
                    txtEmail.Text = "";
                    txtNgheNghiep.Text = "";
                    txtDanToc.Text = "";
                    txtTonGiao.Text = "";
                    txtNguoiThan.Text = "";
                    txtSDTNguoiThan.Text = "";
                    txtNguoiGioiThieu.Text = "";
                    txtNguonDen.Text = "";
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            try
            {
                // A separate try so the host is still notified when copying the fields failed.
                if (ChangedCmbBenhNhan != null) ChangedCmbBenhNhan.Invoke(CommonLib.ConvertToGuid(cmbBenhNhan.EditValue));
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnSuaThongTinBenhNhan_Click(object sender, EventArgs e)
        {
            // Editing needs a selected patient, since _BenhNhan is what the dialog receives.
            if (cmbBenhNhan.EditValue == null || cmbBenhNhan.Text.Trim() == "")
            {
                System.Windows.Forms.MessageBox.Show("Phải chọn bệnh nhân mới có thể sửa thông tin");
                cmbBenhNhan.Focus(); cmbBenhNhan.Select(); return;
            }
            FrmEditBenhNhan_V2 frm = new FrmEditBenhNhan_V2(_BenhNhan);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Points the picker at the ID of the record the dialog returns.
                this.cmbBenhNhan.EditValue = (frm.DoiTuong as BenhNhan).ID;
            }

        }

        private void rdoTaiKham_Click(object sender, EventArgs e)
        {
            bool TaiKham = rdoTaiKham.Checked;
            if (TaiKham)
            {
                // The whole patient list is reloaded from the database on every click while
                // revisit is checked, with the progress bar closed before binding starts.
                BasicForms.FrmProgressBar.StartShowProgress();
                BasicForms.FrmProgressBar.Status = "Đang tải danh mục bệnh nhân. Vui lòng chờ vài giây";
                DanhMucBenhNhan.Instance.LoadFromDB();
                BasicForms.FrmProgressBar.FinishShowProgress();
                try
                {
                    // Binding shows name, keyed by ID, with four visible columns; any binding
                    // error is swallowed.
                    cmbBenhNhan.DataSource = DanhMucBenhNhan.GetAll().DataView;
                    cmbBenhNhan.DisplayColumn = "Ten"; cmbBenhNhan.ValueColumn = "ID"; cmbBenhNhan.PopupWidth = 500;
                    cmbBenhNhan.AddVisibleColumn("Ma", "Mã", 110, 1);
                    cmbBenhNhan.AddVisibleColumn("Ten", "Tên", 150, 2);
                    cmbBenhNhan.AddVisibleColumn("NamSinhText", "Năm sinh", 70, 3);
                    cmbBenhNhan.AddVisibleColumn("DienThoai", "Điện thoại", 110, 4);
                }
                catch (Exception ex) { }
            }
        }

        private void dateNgaySinh_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Age uses whole calendar years only: born 15/12/2000 and today 01/06/2024 gives
                // 24. Any error leaves the age unchanged.
                nmrTuoi.EditValue = GeneralLibs.CommonLib.GetSystemDateTime().Year - dateNgaySinh.DateTime.Year;
            }
            catch (Exception) { }
        }
    }
}
