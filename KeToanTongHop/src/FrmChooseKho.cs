using System;
using System.Windows.Forms;
using BasicForms;
using GeneralLibs;
using Lists;

namespace KeToanTongHop
{
    /// <summary>
    /// Chooses the warehouse and the text file from the handheld counter (lines "code,count") whose counts become the opening stock of that warehouse.
    /// </summary>
    public partial class FrmChooseKho : BasicForms.FrmOKCancel
    {
        public FrmChooseKho()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The chosen warehouse, Guid.Empty when none is chosen.
        /// </summary>
        public Guid KhoID
        {
            get { return CommonLib.ConvertToGuid(cmbKho.EditValue); }
        }

        /// <summary>
        /// Full path of the chosen file.
        /// </summary>
        public string FileName
        {
            get { return txtFileName.Text.Trim(); }
        }

        private void FrmChooseKho_Load(object sender, EventArgs e)
        {
            if (this.DesignMode) return;
            cmbKho.Properties.DataSource = DanhMucKho.Instance.DataView;
            cmbKho.Properties.DisplayMember = "Ten";
            cmbKho.Properties.ValueMember = "ID";
            if (DanhMucKho.Instance.Count == 1)
                cmbKho.EditValue = DanhMucKho.Instance[0].ID;
        }

        private void btnChonFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Filter = "Tệp máy kiểm kê|*.txt|Tất cả|*.*";
            if (openDialog.ShowDialog() == DialogResult.OK)
                txtFileName.Text = openDialog.FileName;
        }

        protected override void btnOK_Click(object sender, EventArgs e)
        {
            if (FileName == "" || !System.IO.File.Exists(FileName))
            {
                FrmWarning.Show("Thông báo", "Cần chọn file");
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
