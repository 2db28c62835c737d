/*
 * Edits the debit and credit figures of a SoDuTaiKhoan that the caller passes in, together with
 * the DataTable its grid shows. Load looks up the account and closing point in the cached lists to
 * fill the labels and the two money boxes. OK reads the boxes back into the same object and saves
 * it. It then walks up the parent chain, saving a recomputed balance for every ancestor, and
 * copies each saved row into that DataTable through FrmSoDuTonKhoKhoaSo.UpdateSoDuToDataSet.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using BasicForms;
using GeneralLibs;
using KeToanTongHop.SoDuBanDau;
using Lists;

namespace KeToanTongHop
{
    /// <summary>
    /// Opening balance of one detail account (not followed per partner) at a closing point:
    /// one debit and one credit figure. Saving also rolls the balance up into the parent accounts,
    /// as FrmEditSoDuTheoDoiTuong does.
    /// </summary>
    public partial class FrmEditSoDuTaiKhoan : BasicForms.FrmOKCancel
    {
        /// <summary>
        /// Both fields are the caller's objects: the balance is changed in place and the table
        /// receives every row this form saves.
        /// </summary>
        SoDuTaiKhoan _SoDuTaiKhoan = null;
        DsSoDu.SoDuTaiKhoanDataTable _DtSoDuTaiKhoan = null;

        public FrmEditSoDuTaiKhoan(DsSoDu.SoDuTaiKhoanDataTable dt, SoDuTaiKhoan soDuTaiKhoan)
        {
            InitializeComponent();
            _SoDuTaiKhoan = soDuTaiKhoan;
            _DtSoDuTaiKhoan = dt;
        }

        private void FrmEditSoDuTaiKhoan_Load(object sender, EventArgs e)
        {
            // Stops before the list lookups when the form is only being shown in the designer.
            if (this.DesignMode) return;
            TaiKhoan tk = DanhMucTaiKhoan.Instance.GetByID(_SoDuTaiKhoan.TaiKhoanID);
            ThoiDiemKhoaSo tdks = DanhMucThoiDiemKhoaSo.Instance.GetByID(_SoDuTaiKhoan.ThoiDiemKhoaSoID);
            this.Text = string.Format("Số dư tài khoản {0}", tk.SoHieu);
            lblTaiKhoan.Text = string.Format("{0} - {1}", tk.SoHieu, tk.Ten);
            // If the closing point is not found in the list, the label keeps its designer caption.
            if (tdks != null) lblThoiDiem.Text = string.Format("Thời điểm khóa sổ: {0:dd/MM/yyyy HH:mm}", tdks.ThoiDiem);
            FrmBase.FormatTextEdit(txtDuNo, TextFormatType.Money);
            FrmBase.FormatTextEdit(txtDuCo, TextFormatType.Money);
            txtDuNo.EditValue = _SoDuTaiKhoan.DuNo;
            txtDuCo.EditValue = _SoDuTaiKhoan.DuCo;
        }

        /// <summary>
        /// The balance and its roll-up into every parent account are written in one transaction.
        /// </summary>
        protected override void btnOK_Click(object sender, EventArgs e)
        {
            using (SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString))
            {
                SqlTransaction transaction = null;
                try
                {
                    // The values are copied before the connection opens, so a failure here reaches
                    // the catch while transaction is still null.
                    _SoDuTaiKhoan.DuNo = CommonLib.ConvertToDecimal(txtDuNo.EditValue);
                    _SoDuTaiKhoan.DuCo = CommonLib.ConvertToDecimal(txtDuCo.EditValue);

                    cnn.Open();
                    transaction = cnn.BeginTransaction();
                    SqlCommand cmd = cnn.CreateCommand();
                    cmd.Transaction = transaction;

                    _SoDuTaiKhoan.InsertOrUpdate2DB(cmd);
                    FrmSoDuTonKhoKhoaSo.UpdateSoDuToDataSet(_DtSoDuTaiKhoan, _SoDuTaiKhoan);
                    // Each pass writes the parent of act. An account whose parent is 111, with 111
                    // having no parent, gives one pass that writes 111; a top-level account gives
                    // none. Each child row is saved before its parent is summed, using the same
                    // command and transaction.
                    for (TaiKhoan act = DanhMucTaiKhoan.Instance.GetByID(_SoDuTaiKhoan.TaiKhoanID); act.TaiKhoanCha != null; act = act.TaiKhoanCha)
                    {
                        SoDuTaiKhoan soDu = new SoDuTaiKhoan();
                        soDu.TaiKhoanID = act.TaiKhoanCha.ID;
                        soDu.ThoiDiemKhoaSoID = _SoDuTaiKhoan.ThoiDiemKhoaSoID;
                        soDu.TongHopTuTieuKhoan(cmd);
                        soDu.InsertOrUpdate2DB(cmd);
                        FrmSoDuTonKhoKhoaSo.UpdateSoDuToDataSet(_DtSoDuTaiKhoan, soDu);
                    }
                    transaction.Commit();
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                catch (Exception ex)
                {
                    // transaction is null when the failure comes before BeginTransaction, and its
                    // Connection is null once Commit has run, so Rollback is only called on a
                    // transaction that is still open.
                    if (transaction != null && transaction.Connection != null)
                        transaction.Rollback();
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
            }
        }
    }
}
