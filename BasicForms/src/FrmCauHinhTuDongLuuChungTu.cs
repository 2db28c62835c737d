/*
 * Loads every document type's ID, name and auto-save flag into a DataTable bound to a grid where
 * only the flag is editable. On OK it writes back the flag of each changed row and reloads the
 * document type list. NULL flags are read as false through ISNULL, so a row becomes Modified only
 * when the user edits it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using GeneralLibs;

namespace BasicForms
{
    /// <summary>
    /// Chọn các loại chứng từ được tự động lưu (cột AutoSave của bảng LoaiChungTu).
    /// </summary>
    public partial class FrmCauHinhTuDongLuuChungTu : FrmOKCancel
    {
        /// <summary>
        /// Kept from load to OK; its row states record which flags the user changed since loading.
        /// </summary>
        private DataTable _Table;

        public FrmCauHinhTuDongLuuChungTu()
        {
            InitializeComponent();
        }

        private void FrmCauHinhTuDongLuuChungTu_Load(object sender, EventArgs e)
        {
            if (this.DesignMode) return;
            try
            {
                _Table = new DataTable("LoaiChungTu");
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    cn.Open();
                    SqlDataAdapter da = new SqlDataAdapter("SELECT ID, Ten, ISNULL(AutoSave, 0) AS AutoSave FROM LoaiChungTu ORDER BY Ten", cn);
                    da.Fill(_Table);
                }
                // ID and Ten are locked at the table level as well as in the grid, so only
                // AutoSave can change a row's state.
                _Table.Columns["ID"].ReadOnly = true;
                _Table.Columns["Ten"].ReadOnly = true;
                gridControlLoaiChungTu.DataSource = _Table;
                // Creates grid columns from the table's columns; this must run before the columns
                // are looked up by name below.
                gridViewLoaiChungTu.PopulateColumns();
                gridViewLoaiChungTu.Columns["ID"].Visible = false;
                gridViewLoaiChungTu.Columns["Ten"].Caption = "Loại chứng từ";
                gridViewLoaiChungTu.Columns["Ten"].OptionsColumn.AllowEdit = false;
                gridViewLoaiChungTu.Columns["AutoSave"].Caption = "Tự động lưu";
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
                // Commits the open cell editor and the focused row into the DataTable first.
                // Otherwise a checkbox just ticked would stay in the editor and its row would not
                // show as Modified.
                gridViewLoaiChungTu.CloseEditor();
                gridViewLoaiChungTu.UpdateCurrentRow();
                if (_Table != null)
                {
                    using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                    {
                        cn.Open();
                        foreach (DataRow row in _Table.Rows)
                        {
                            // Only rows changed in this session are written, so unchanged rows
                            // cost no UPDATE.
                            if (row.RowState != DataRowState.Modified) continue;
                            SqlCommand cmd = new SqlCommand("UPDATE LoaiChungTu SET AutoSave = @AutoSave WHERE ID = @ID", cn);
                            cmd.Parameters.AddWithValue("@AutoSave", Convert.ToBoolean(row["AutoSave"]));
                            cmd.Parameters.AddWithValue("@ID", (Guid)row["ID"]);
                            cmd.ExecuteNonQuery();
                        }
                    }
                    // Resets row states so a later pass would not resend these rows. The cached
                    // document type list is then reloaded so it sees the new flags.
                    _Table.AcceptChanges();
                    Lists.DanhMucLoaiChungTu.Instance.LoadFromDB();
                }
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
