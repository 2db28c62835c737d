using System;
using System.Windows.Forms;
using BasicForms;
using CustomSecurity;
using GeneralLibs;
using Lists;

namespace ListForms._raldeDor
{
    /// <summary>
    /// The slip header shown on the registration and order forms of the clinic (code, date, doctor,
    /// room, cashier, queue number, note and the paid/insurance/company/handled boxes). The forms
    /// move the values between these controls and <see cref="_PhieuClinic"/> themselves.
    /// </summary>
    public partial class UcPhieuInfo_V2 : UserControl
    {
        public UcPhieuInfo_V2()
        {
            InitializeComponent();
            try
            {
                // The lists are filled here rather than in Load: the forms set the chosen values
                // in their own Load, which runs before the panel's.
                NapDanhSach();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        public delegate void OnCheckedChangeBHYT(bool IsChecked);
        public event OnCheckedChangeBHYT CheckedChangeBHYT;

        public Phieu _PhieuClinic = null;
        public Phieu2 _PhieuClinic_2 = null;
        public EditState _EditState = default(EditState);

        private void NapDanhSach()
        {
            string MaNhomBacSi = "BacSi";
            cmbBacSy.DataSource = UserList.Instance.GetDanhSachNguoiDungByMaNhom(MaNhomBacSi).DefaultView;
            cmbBacSy.DisplayColumn = "FullName";
            cmbBacSy.ValueColumn = "ID";
            cmbBacSy.AddVisibleColumn("FullName", "Tên bác sĩ");

            cmbThuNgan.DataSource = UserList.GetAllNguoiDungFromDB().DefaultView;
            cmbThuNgan.DisplayColumn = "FullName";
            cmbThuNgan.ValueColumn = "ID";
            cmbThuNgan.AddVisibleColumn("FullName", "Tên thu ngân");

            cmbPhongBan.DataSource = DanhMucDoiTuongNghiepVu.GetDanhMucPhongBan().DataView;
            cmbPhongBan.DisplayColumn = "Ten";
            cmbPhongBan.ValueColumn = "ID";
            cmbPhongBan.AddVisibleColumn("Ma", "Mã", 100, 1);
            cmbPhongBan.AddVisibleColumn("Ten", "Tên", 320, 2);

            dateNgay.EditValue = CommonLib.GetSystemDateTime();
        }

        /// <summary>
        /// Returns true or throws a CustomException after focusing the first empty field.
        /// </summary>
        public bool CheckFullinfo()
        {
            if (txtMa.Text.Trim() == "") { txtMa.Focus(); throw new CustomException("Chưa có số phiếu", ExceptionType.GeneralUserError); }
            if (dateNgay.EditValue == null) { dateNgay.Focus(); throw new CustomException("Chưa điền ngày phiếu", ExceptionType.GeneralUserError); }
            if (cmbThuNgan.EditValue == null || CommonLib.ConvertToGuid(cmbThuNgan.EditValue) == Guid.Empty) { cmbThuNgan.Focus(); throw new CustomException("Chưa chọn thu ngân", ExceptionType.GeneralUserError); }
            return true;
        }

        /// <summary>
        /// Gives a new slip the next code of its slip type (prefix from the type's code, number after
        /// the last one in Clinic_Phieu.Ma) and the next queue number of the day for that type.
        /// </summary>
        public void SinhSo(string maLoaiPhieu)
        {
            try
            {
                string tienTo = CommonLib.TaoTienToSoPhieuClinicTheoChuan(maLoaiPhieu);
                txtMa.Text = CommonLib.GetSoChungTuMacDinhForClinic("Clinic_Phieu", "Ma", tienTo);

                DateTime ngay = dateNgay.EditValue is DateTime ? (DateTime)dateNgay.EditValue : CommonLib.GetSystemDateTime();
                int soThuTu = 1;
                using (var conn = new System.Data.SqlClient.SqlConnection(LocalSettings.ConnectString))
                {
                    conn.Open();
                    using (var cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = "SELECT MAX(A.SoThuTuKham) FROM Clinic_Phieu A INNER JOIN Clinic_LoaiPhieu B ON A.LoaiPhieuID = B.ID "
                            + "WHERE B.Ma = @MaLoaiPhieu AND A.Ngay >= @TuNgay AND A.Ngay < @DenNgay";
                        cmd.Parameters.AddWithValue("@MaLoaiPhieu", maLoaiPhieu);
                        cmd.Parameters.AddWithValue("@TuNgay", ngay.Date);
                        cmd.Parameters.AddWithValue("@DenNgay", ngay.Date.AddDays(1));
                        object result = cmd.ExecuteScalar();
                        if (result != null && result != DBNull.Value)
                            soThuTu = Convert.ToInt32(result) + 1;
                    }
                }
                lblSTT.Text = soThuTu.ToString();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void chkDungBHYT_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (CheckedChangeBHYT != null) CheckedChangeBHYT(chkDungBHYT.Checked);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
    }
}
