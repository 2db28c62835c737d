using System;
using System.Windows.Forms;
using GeneralLibs;

namespace BasicForms
{
    /// <summary>
    /// Chọn kho làm việc khi đăng nhập (khi cấu hình bắt buộc chọn kho). Chỉ liệt kê các kho
    /// người dùng được phân quyền. Kho chọn nằm ở _KhoIDSelected.
    /// </summary>
    public partial class FrmChonKhoLogin : FrmOKCancel
    {
        public Guid _KhoIDSelected = Guid.Empty;

        public FrmChonKhoLogin()
        {
            InitializeComponent();
        }

        private void FrmChonKhoLogin_Load(object sender, EventArgs e)
        {
            if (this.DesignMode) return;
            try
            {
                cmbKho.Properties.DataSource = GetDatasouceKhoByUser();
                cmbKho.Properties.DisplayMember = "Ten";
                cmbKho.Properties.ValueMember = "ID";
                if (LocalSettings.KhoIDSelected != Guid.Empty)
                    cmbKho.EditValue = LocalSettings.KhoIDSelected;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        protected override void btnOK_Click(object sender, EventArgs e)
        {
            if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
            {
                FrmWarning.Show("Thông báo", "Hãy chọn kho làm việc");
                cmbKho.Focus();
                return;
            }
            _KhoIDSelected = (Guid)cmbKho.EditValue;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
