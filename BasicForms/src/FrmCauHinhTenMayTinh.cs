/*
 * Loads this computer's record from the MayTinh list when the form opens. If there is no record,
 * it prefills the Windows machine name and the locally saved number instead. On OK it validates
 * the name and number, then inserts a new record or updates the existing one. It then writes the
 * saved number back to local settings. The duplicate check lets the current record keep its own
 * number but refuses a number already held by another machine.
 */
using System;
using System.Windows.Forms;
using GeneralLibs;
using Lists;

namespace BasicForms
{
    /// <summary>
    /// Tên và số máy của máy tính này (bảng MayTinh, theo HardwareID). Số máy đứng trước số
    /// chứng từ khi chứng từ được đánh số theo từng máy, nên hai máy không được trùng số.
    /// </summary>
    public partial class FrmCauHinhTenMayTinh : FrmOKCancel
    {
        /// <summary>
        /// Null until the load finds an existing record or OK inserts one. The OK handler uses null
        /// to choose insert over update and to exempt this record from the duplicate check.
        /// </summary>
        private MayTinh _MayTinh;

        public FrmCauHinhTenMayTinh()
        {
            InitializeComponent();
        }

        private void FrmCauHinhTenMayTinh_Load(object sender, EventArgs e)
        {
            if (this.DesignMode) return;
            try
            {
                txtHardwareID.Text = LocalSettings.HeThong.HardwareID ?? "";
                _MayTinh = DanhMucMayTinh.GetCurrent();
                if (_MayTinh != null)
                {
                    txtTen.Text = _MayTinh.Ten;
                    spnSoMay.Value = _MayTinh.OrderNumber;
                }
                else
                {
                    // Fallback when no record exists. The number comes from local settings if it
                    // parses as an integer, otherwise 1; for example "07" gives 7, while "" or "A"
                    // gives 1.
                    txtTen.Text = Environment.MachineName;
                    int soMay;
                    spnSoMay.Value = int.TryParse(LocalSettings.HeThong.SoMay, out soMay) ? soMay : 1;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        protected override void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                int soMay = Convert.ToInt32(spnSoMay.Value);
                if (txtTen.Text.Trim() == "")
                {
                    FrmWarning.Show("Thông báo", "Chưa nhập tên máy tính");
                    txtTen.Focus();
                    return;
                }
                // Enforces 1 to 99 here, independent of any spinner limits.
                if (soMay <= 0 || soMay > 99)
                {
                    FrmWarning.Show("Thông báo", "Số máy phải từ 1 đến 99");
                    spnSoMay.Focus();
                    return;
                }
                MayTinh trung = DanhMucMayTinh.Instance.GetByOrderNumber(soMay);
                // A match is a conflict only if it belongs to another record. Editing the record
                // numbered 3 and keeping 3 finds itself and passes; a new machine choosing 3 is
                // refused.
                if (trung != null && (_MayTinh == null || trung.ID != _MayTinh.ID))
                {
                    FrmWarning.Show("Thông báo", string.Format("Số máy {0} đã được dùng cho máy '{1}'", soMay, trung.Ten));
                    spnSoMay.Focus();
                    return;
                }
                if (_MayTinh == null)
                {
                    _MayTinh = DanhMucMayTinh.Instance.NewDoiTuong();
                    _MayTinh.HardwareID = LocalSettings.HeThong.HardwareID ?? "";
                    _MayTinh.Ten = txtTen.Text.Trim();
                    _MayTinh.OrderNumber = soMay;
                    _MayTinh.InsertToDB();
                }
                else
                {
                    _MayTinh.Ten = txtTen.Text.Trim();
                    _MayTinh.OrderNumber = soMay;
                    _MayTinh.UpdateToDB();
                }
                // Local settings are refreshed and written to file only after the database write
                // succeeded, so an exception earlier leaves the file unchanged.
                LocalSettings.HeThong.SoMay = _MayTinh.GetSoMay();
                LocalSettings.HeThong.Save2File();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
    }
}
