/*
 * Adds a membership card straight to a separate card database through ADO.NET. On load it reads
 * the usage states into _TableTrangThai and lists their names in the combo in the same order, so a
 * combo index is also a row index of that table. On save it checks the code and name, counts
 * existing cards with the same code, and if there are none inserts the row with a new Guid, the
 * chosen state's id, the timestamps and the current user. It then logs the action, sets MaThe and
 * closes with OK. An error in either step is shown and logged, and the dialog stays open.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using BasicForms;
using GeneralLibs;
using Lists;

namespace ListForms
{
    /// <summary>
    /// Creates a membership card (A0_DMThanhVien) on the member-card server of this store
    /// (LocalSettings.ConnectStringForTheThanhVien). The card code must not be in use yet; after
    /// OK, MaThe holds the code of the card saved.
    /// </summary>
    public class FrmEditTheThanhVien_Online : FrmHopThoaiNho
    {
        private DevExpress.XtraEditors.TextEdit txtMaThe;
        private DevExpress.XtraEditors.TextEdit txtHoTen;
        private DevExpress.XtraEditors.TextEdit txtDienThoai;
        private DevExpress.XtraEditors.DateEdit dateNgaySinh;
        private DevExpress.XtraEditors.TextEdit txtCMND;
        private DevExpress.XtraEditors.TextEdit txtDiaChi;
        private ComboBox cmbTrangThai;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnClose;

        /// <summary>
        /// btnSave_Click maps the combo's SelectedIndex back to a row's id through this table, so
        /// its rows must stay in the order the combo items were added.
        /// </summary>
        private DataTable _TableTrangThai = new DataTable();

        /// <summary>Code of the card saved (set when the dialog ends with OK).</summary>
        public string MaThe = "";

        public FrmEditTheThanhVien_Online()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Recomputed from the current store's name on each use. The load and the save each open
        /// their own connection with it.
        /// </summary>
        private string ConnectString
        {
            get { return LocalSettings.ConnectStringForTheThanhVien(DanhMucStore.Instance.StoreNameUpper()); }
        }

        private void Frm_Load(object sender, EventArgs e)
        {
            // In the designer there is no database to read from, so loading is skipped.
            if (this.DesignMode) return;
            try
            {
                // The usage states of the card server fill the combo; the first one is the default.
                using (SqlConnection conn = new SqlConnection(ConnectString))
                using (SqlDataAdapter adap = new SqlDataAdapter("SELECT id, Ma, Ten FROM A0_DMTrangThaiSuDung ORDER BY Ma", conn))
                {
                    adap.Fill(_TableTrangThai);
                }
                foreach (DataRow r in _TableTrangThai.Rows)
                    cmbTrangThai.Items.Add(CommonLib.ConvertToString(r["Ten"]));
                // If the state table is empty, nothing is selected and the card is saved with a
                // NULL state.
                if (cmbTrangThai.Items.Count > 0) cmbTrangThai.SelectedIndex = 0;
                txtMaThe.Select();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Both values are trimmed before the check, so a code of only spaces is rejected
                // as empty.
                string maThe = txtMaThe.Text.Trim();
                string hoTen = txtHoTen.Text.Trim();
                if (maThe == "")
                {
                    txtMaThe.Focus();
                    throw new CustomException("Chưa nhập mã thẻ", ExceptionType.LackOfInputInfo);
                }
                if (hoTen == "")
                {
                    txtHoTen.Focus();
                    throw new CustomException("Chưa nhập họ tên", ExceptionType.LackOfInputInfo);
                }

                using (SqlConnection conn = new SqlConnection(ConnectString))
                {
                    conn.Open();
                    SqlCommand cmd = conn.CreateCommand();
                    // A card code belongs to one member only.
                    cmd.CommandText = "SELECT COUNT(*) FROM A0_DMThanhVien WHERE MaThe = @MaThe";
                    cmd.Parameters.AddWithValue("@MaThe", maThe);
                    // Any count above zero stops the save before the insert, and the focus goes
                    // back to the code.
                    if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
                    {
                        txtMaThe.Focus();
                        throw new CustomException("Mã thẻ này đã có", ExceptionType.SoChungTuDaCo);
                    }

                    object trangThaiID = DBNull.Value;
                    // SelectedIndex is -1 when nothing is chosen, and then trangThaiID stays
                    // DBNull. The upper bound keeps the index inside the table.
                    if (cmbTrangThai.SelectedIndex >= 0 && cmbTrangThai.SelectedIndex < _TableTrangThai.Rows.Count)
                        trangThaiID = _TableTrangThai.Rows[cmbTrangThai.SelectedIndex]["id"];

                    // The command object is reused, so the lookup's @MaThe parameter must be
                    // cleared before the insert adds its own set.
                    cmd.Parameters.Clear();
                    cmd.CommandText = "INSERT INTO A0_DMThanhVien (ID, MaThe, TrangThaiSuDungID, HoTen, NgaySinh, DiaChi, DienThoai, CMND, InsertDate, LastUpdated, CreateByUser) "
                        + "VALUES (@ID, @MaThe, @TrangThaiSuDungID, @HoTen, @NgaySinh, @DiaChi, @DienThoai, @CMND, @Ngay, @Ngay, @CreateByUser)";
                    cmd.Parameters.AddWithValue("@ID", Guid.NewGuid());
                    cmd.Parameters.AddWithValue("@MaThe", maThe);
                    cmd.Parameters.AddWithValue("@TrangThaiSuDungID", trangThaiID);
                    cmd.Parameters.AddWithValue("@HoTen", hoTen);
                    // Only a DateTime edit value is stored, with the time dropped: 14:30 on a
                    // birthday becomes 00:00 of that day. An empty editor gives NULL.
                    cmd.Parameters.AddWithValue("@NgaySinh", dateNgaySinh.EditValue is DateTime ? (object)((DateTime)dateNgaySinh.EditValue).Date : DBNull.Value);
                    cmd.Parameters.AddWithValue("@DiaChi", txtDiaChi.Text.Trim());
                    cmd.Parameters.AddWithValue("@DienThoai", txtDienThoai.Text.Trim());
                    cmd.Parameters.AddWithValue("@CMND", txtCMND.Text.Trim());
                    // One @Ngay value fills both InsertDate and LastUpdated, so a new card has the
                    // two equal.
                    cmd.Parameters.AddWithValue("@Ngay", CommonLib.GetSystemDateTime());
                    cmd.Parameters.AddWithValue("@CreateByUser", CustomSecurity.User.CurUser.ID);
                    cmd.ExecuteNonQuery();
                }
                // This runs only after ExecuteNonQuery succeeds. A failed insert jumps to the
                // catch, which leaves MaThe unchanged and the dialog open.
                NhatKySuDung.Insert2DB("Thêm", string.Format("thẻ thành viên {0} - {1}", maThe, hoTen));
                MaThe = maThe;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void InitializeComponent()
        {
            this.txtMaThe = new DevExpress.XtraEditors.TextEdit();
            this.txtHoTen = new DevExpress.XtraEditors.TextEdit();
            this.txtDienThoai = new DevExpress.XtraEditors.TextEdit();
            this.dateNgaySinh = new DevExpress.XtraEditors.DateEdit();
            this.txtCMND = new DevExpress.XtraEditors.TextEdit();
            this.txtDiaChi = new DevExpress.XtraEditors.TextEdit();
            this.cmbTrangThai = new System.Windows.Forms.ComboBox();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            AddLabel("lblMaThe", "Mã thẻ", 12, true);
            this.txtMaThe.Location = new System.Drawing.Point(100, 12);
            this.txtMaThe.Name = "txtMaThe";
            this.txtMaThe.Size = new System.Drawing.Size(260, 20);
            this.txtMaThe.TabIndex = 0;
            AddLabel("lblHoTen", "Họ tên", 38, true);
            this.txtHoTen.Location = new System.Drawing.Point(100, 38);
            this.txtHoTen.Name = "txtHoTen";
            this.txtHoTen.Size = new System.Drawing.Size(260, 20);
            this.txtHoTen.TabIndex = 1;
            AddLabel("lblDienThoai", "Điện thoại", 64, false);
            this.txtDienThoai.Location = new System.Drawing.Point(100, 64);
            this.txtDienThoai.Name = "txtDienThoai";
            this.txtDienThoai.Size = new System.Drawing.Size(260, 20);
            this.txtDienThoai.TabIndex = 2;
            AddLabel("lblNgaySinh", "Ngày sinh", 90, false);
            this.dateNgaySinh.Location = new System.Drawing.Point(100, 90);
            this.dateNgaySinh.Name = "dateNgaySinh";
            this.dateNgaySinh.Size = new System.Drawing.Size(130, 20);
            this.dateNgaySinh.TabIndex = 3;
            AddLabel("lblCMND", "Số CMND", 116, false);
            this.txtCMND.Location = new System.Drawing.Point(100, 116);
            this.txtCMND.Name = "txtCMND";
            this.txtCMND.Size = new System.Drawing.Size(260, 20);
            this.txtCMND.TabIndex = 4;
            AddLabel("lblDiaChi", "Địa chỉ", 142, false);
            this.txtDiaChi.Location = new System.Drawing.Point(100, 142);
            this.txtDiaChi.Name = "txtDiaChi";
            this.txtDiaChi.Size = new System.Drawing.Size(260, 20);
            this.txtDiaChi.TabIndex = 5;
            AddLabel("lblTrangThai", "Trạng thái", 168, false);
            this.cmbTrangThai.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTrangThai.Location = new System.Drawing.Point(100, 168);
            this.cmbTrangThai.Name = "cmbTrangThai";
            this.cmbTrangThai.Size = new System.Drawing.Size(260, 21);
            this.cmbTrangThai.TabIndex = 6;
            this.btnSave.Location = new System.Drawing.Point(204, 204);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "&Lưu";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnClose.Location = new System.Drawing.Point(285, 204);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "Đón&g";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(374, 239);
            this.Controls.Add(this.txtMaThe);
            this.Controls.Add(this.txtHoTen);
            this.Controls.Add(this.txtDienThoai);
            this.Controls.Add(this.dateNgaySinh);
            this.Controls.Add(this.txtCMND);
            this.Controls.Add(this.txtDiaChi);
            this.Controls.Add(this.cmbTrangThai);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.KeyPreview = true;
            this.Name = "FrmEditTheThanhVien_Online";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Thêm thẻ thành viên";
            this.Load += new System.EventHandler(this.Frm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
