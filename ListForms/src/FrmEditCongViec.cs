/*
 * Edits one task record: its name, its parent task and an in-use flag, and saves it to the
 * database inside a transaction. FillData fills the parent dropdown from the task list. It either
 * creates a new object or loads the existing one into the controls, and sets _EditState, which
 * Save later reads to choose insert or update. The save button runs CheckFullInfo and then Save.
 * Save copies the control values back through SetDoiTuongPropertiesLocal, and errors are shown
 * through FrmExceptionNotifier.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using GeneralLibs;
using BasicForms;
using System.Data.SqlClient;
using CustomSecurity;
using Lists;
using CustomControls;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;

namespace ListForms
{
    public partial class FrmEditCongViec : FrmBaseEditForm
    {
        /// <summary>
        /// Stays null when the form is opened with the name-only constructor, so FillData switches
        /// to add mode.
        /// </summary>
        Lists.CongViec _MasterCongViec = null;

        public FrmEditCongViec(Lists.CongViec CongViec)
        {
            InitializeComponent();
            _MasterCongViec = CongViec;
        }

        /// <summary>
        /// Only pre-fills the name box; _MasterCongViec stays null, so FillData treats the form as
        /// creating a new task.
        /// </summary>
        public FrmEditCongViec(string ma, string ten)
        {
            try
            {
                InitializeComponent();
                this.txtTen.EditValue = ten;
                this.txtTen.Focus();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        protected override void FillData()
        {
            cmbCongViecCha.DataSource = DanhMucCongViec.Instance.DataView;
            cmbCongViecCha.DisplayColumn = "Ten";
            cmbCongViecCha.ValueColumn = "ID";
            cmbCongViecCha.AddVisibleColumn("Ten", "Tên", 320, DevExpress.Utils.FormatType.None);
            txtTen.Select();
            if (_MasterCongViec == null)
            {
                this.Text = "Thêm mới công việc";
                _MasterCongViec = Lists.DanhMucCongViec.Instance.NewDoiTuong();
                _EditState = EditState.CreatingNew;
            }
            else
            {
                this.Text = "Sửa thông tin công việc";
                txtTen.Text = _MasterCongViec.Ten;
                cmbCongViecCha.EditValue = _MasterCongViec.CongViecChaID;
                try
                {
                    // The cast throws when TrangThai holds no bool, and the empty catch then keeps
                    // the designer default, with "Sử dụng" checked.
                    rdoSuDung.Checked = (bool)_MasterCongViec.TrangThai;
                    rdoKhongSuDung.Checked = !rdoSuDung.Checked;
                }
                catch (Exception)
                {

                }
                // The parent value is set above before this state is assigned, so the
                // EditValueChanged check for a name equal to its parent depends on whatever state
                // the form held before.
                _EditState = EditState.Modifying;
            }
        }

        protected override bool CheckFullInfo()
        {
            if (txtTen.Text == "")
            {
                txtTen.Focus();
                throw new CustomException("Chưa điền tên công việc", ExceptionType.GeneralUserError);
            }
            // Both texts are trimmed, so "A" and " A " count as equal. The parent is cleared so
            // the user has to pick again.
            if (cmbCongViecCha.Text.Trim() == txtTen.Text.Trim())
            {
                cmbCongViecCha.EditValue = null;
                throw new CustomException("Bạn đang điền tên công việc và công việc Cha trùng nhau, không được phép thực hiện");
            }
            return true;
        }

        private void Save()
        {
            // The ADD right is checked for both new and modified records.
            if (!CustomSecurity.User.CurUser.CheckPrivilege("FrmEditCongViec", CustomSecurity.Right.ADD))
            {
                MessageBox.Show("Bạn không có quyền lưu công việc");
                return;
            }

            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            SqlTransaction tran = null;

            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();
                tran = cnn.BeginTransaction();
                cmd.Transaction = tran;

                // Add mode builds a fresh object here, so only values taken from the controls are
                // inserted.
                if (_EditState == EditState.CreatingNew)
                {
                    _MasterCongViec = Lists.DanhMucCongViec.Instance.NewDoiTuong();
                    SetDoiTuongPropertiesLocal();
                    _MasterCongViec.InsertToDB(cmd);
                }
                else
                    if (_EditState == EditState.Modifying)
                    {
                        SetDoiTuongPropertiesLocal();
                        _MasterCongViec.UpdateToDB(cmd);
                        // The update and its usage-log entry share the transaction, so they commit
                        // or roll back together.
                        Lists.NhatKySuDung.Insert2DB(cmd, "Sửa", String.Format("công việc: {0}", _MasterCongViec.Ten));
                    }
                tran.Commit();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // tran is still null if Open or BeginTransaction failed, and then there is nothing
                // to roll back.
                if (tran != null)
                    tran.Rollback();
                throw ex;
            }
            finally
            {
                // Runs on success and on failure, so the connection does not outlive the save.
                cnn.Close();
            }
        }

        private void btnLuuDongLocal_Click(object sender, EventArgs e)
        {
            try
            {
                CheckFullInfo();
                Save();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        protected void SetDoiTuongPropertiesLocal()
        {
            _MasterCongViec.Ten = txtTen.Text;

            // An STT of zero or less means the record has no order number yet. The next one is
            // MAX(STT) + 1 over the whole table; for example, if the current maximum is 7, the
            // record gets 8.
            if (_MasterCongViec.STT <= 0)
            {
                DataTable dt = CommonLib.GetDataBySql("SELECT MAX(STT) + 1 STT FROM CongViec");

                if (dt != null && dt.Rows.Count > 0)
                {
                    _MasterCongViec.STT = CommonLib.convertInt(dt.Rows[0]["STT"].ToString());
                }
            }
            try
            {
                _MasterCongViec.TrangThai = rdoSuDung.Checked;
            }
            catch (Exception)
            {
            }
            // Any EditValue that is not a Guid, including null after the parent is cleared, is
            // stored as Guid.Empty.
            if (cmbCongViecCha.EditValue is Guid)
                _MasterCongViec.CongViecChaID = (Guid)cmbCongViecCha.EditValue;
            else
                _MasterCongViec.CongViecChaID = Guid.Empty;

        }

        private void cmbCongViecCha_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if ((_EditState == EditState.CreatingNew || _EditState == EditState.Modifying) && cmbCongViecCha.Text.Trim() == txtTen.Text.Trim())
                {
                    MessageBox.Show("Bạn đang điền tên công việc và công việc Cha trùng nhau, không được phép thực hiện");
                    cmbCongViecCha.EditValue = null;
                }
                string strPrefix = "- ";
                // Picking a parent turns "Lắp đặt" into "- Lắp đặt". The StartsWith check stops
                // the prefix from stacking on later changes, and clearing the parent leaves the
                // prefix in place.
                if (CommonLib.ConvertToGuid(cmbCongViecCha.EditValue) != Guid.Empty && !txtTen.Text.StartsWith(strPrefix))
                    txtTen.Text = strPrefix + txtTen.Text.Trim();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
