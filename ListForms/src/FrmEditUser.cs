/*
 * Edits one user account: FillData loads the row and role links by ID, or sets up an empty form
 * for a new user. Save then writes the row and replaces the role links inside one SQL transaction.
 * CheckFullInfo throws CustomException on bad input rather than returning false. _EditState, set
 * in FillData and again after each save, decides between INSERT and UPDATE. After a save the form
 * refreshes the shared UserList, and SaveAndAddNew reuses Save and FillData to reset the form for
 * another user.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CustomSecurity;
using GeneralLibs;

namespace ListForms
{
    /// <summary>
    /// Editor of a user account: login name, full name, phone, password, locked or not, and the
    /// user groups (roles) the user belongs to. The password is stored as typed, the way
    /// User.Login compares it; left empty when editing, the old password stays.
    /// </summary>
    public class FrmEditUser : FrmBaseEditForm
    {
        private DevExpress.XtraEditors.TextEdit txtUserName;
        private DevExpress.XtraEditors.TextEdit txtFullName;
        private DevExpress.XtraEditors.TextEdit txtDienThoai;
        private DevExpress.XtraEditors.TextEdit txtPassword;
        private DevExpress.XtraEditors.TextEdit txtPasswordConfirm;
        private DevExpress.XtraEditors.CheckEdit chkDisable;
        private DevExpress.XtraEditors.LabelControl lblRoles;
        /// <summary>
        /// Holds RoleItem wrappers, so each checked item carries the Role whose ID Save writes to
        /// User_Role.
        /// </summary>
        private CheckedListBox lstRoles;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Null means a new user. After a successful Save it holds the saved user, so a later Save
        /// updates that row instead of inserting again.
        /// </summary>
        private User _User;

        public FrmEditUser(User user)
        {
            InitializeComponent();
            _User = user;
        }

        protected override void FillData()
        {
            List<Guid> roleIDs = new List<Guid>();
            // A new user skips both queries, so roleIDs stays empty and every role starts
            // unchecked.
            if (_User == null)
            {
                this.Text = "Thêm mới người dùng";
                this._EditState = EditState.CreatingNew;
            }
            else
            {
                this.Text = "Sửa thông tin người dùng";
                this._EditState = EditState.Modifying;
                DataTable table = GetData("SELECT UserName, FullName, DienThoai, Disable FROM [User] WHERE ID = @ID", _User.ID);
                if (table.Rows.Count > 0)
                {
                    DataRow r = table.Rows[0];
                    txtUserName.Text = CommonLib.ConvertToString(r["UserName"]);
                    txtFullName.Text = CommonLib.ConvertToString(r["FullName"]);
                    txtDienThoai.Text = CommonLib.ConvertToString(r["DienThoai"]);
                    // A NULL Disable column comes back as DBNull, which fails the bool test, so
                    // the box stays unchecked.
                    chkDisable.Checked = r["Disable"] is bool && (bool)r["Disable"];
                }
                foreach (DataRow r in GetData("SELECT RoleID FROM User_Role WHERE UserID = @ID", _User.ID).Rows)
                    roleIDs.Add((Guid)r["RoleID"]);
            }
            this.lblTitle.Text = this.Text;

            // The list is rebuilt from RoleList.All on each call, which lets SaveAndAddNew reuse
            // this method without duplicating items.
            lstRoles.Items.Clear();
            foreach (Role role in RoleList.All.Values)
                lstRoles.Items.Add(new RoleItem(role), roleIDs.Contains(role.ID));
            txtUserName.Select();
        }

        private static DataTable GetData(string sql, Guid id)
        {
            DataTable table = new DataTable();
            using (SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString))
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();
                cmd.CommandText = sql;
                cmd.Parameters.AddWithValue("@ID", id);
                new SqlDataAdapter(cmd).Fill(table);
            }
            return table;
        }

        protected override bool CheckFullInfo()
        {
            if (txtUserName.Text.Trim() == "")
            {
                txtUserName.Focus();
                throw new CustomException("Chưa điền tên đăng nhập", ExceptionType.LackOfInputInfo);
            }
            // When modifying, an empty password passes, and Save then keeps the stored one.
            if (_EditState == EditState.CreatingNew && txtPassword.Text == "")
            {
                txtPassword.Focus();
                throw new CustomException("Chưa điền mật khẩu", ExceptionType.LackOfInputInfo);
            }
            // Runs in both modes: two empty boxes are equal and pass, but "abc" against "abd"
            // throws InvalidInputInfo.
            if (txtPassword.Text != txtPasswordConfirm.Text)
            {
                txtPasswordConfirm.Focus();
                throw new CustomException("Mật khẩu nhập lại không khớp", ExceptionType.InvalidInputInfo);
            }
            return true;
        }

        /// <summary>
        /// Writes the [User] row and its User_Role rows in one transaction.
        /// </summary>
        protected override void Save()
        {
            // Validates again, so a bad field throws before any connection is opened.
            CheckFullInfo();
            string userName = txtUserName.Text.Trim();
            // New users get a fresh sequential Guid here. The duplicate check below then compares
            // against an ID that no row has yet.
            Guid id = (_User != null) ? _User.ID : CustomGuid.NewSequentialId();
            using (SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString))
            {
                cnn.Open();
                SqlTransaction tran = cnn.BeginTransaction();
                try
                {
                    SqlCommand cmd = cnn.CreateCommand();
                    cmd.Transaction = tran;
                    // "ID <> @ID" keeps the user's own row out of the count. Renaming a user to
                    // their current name passes, while a name held by another user gives a count
                    // of 1 and throws.
                    cmd.CommandText = "SELECT COUNT(*) FROM [User] WHERE UserName = @UserName AND ID <> @ID";
                    cmd.Parameters.AddWithValue("@UserName", userName);
                    cmd.Parameters.AddWithValue("@ID", id);
                    if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
                        throw new CustomException(string.Format("Tên đăng nhập {0} đã có", userName), ExceptionType.SoChungTuDaCo);

                    // @UserName and @ID from the count query stay on the command and are reused by
                    // the INSERT or UPDATE below.
                    cmd.Parameters.AddWithValue("@FullName", txtFullName.Text.Trim());
                    cmd.Parameters.AddWithValue("@DienThoai", txtDienThoai.Text.Trim());
                    cmd.Parameters.AddWithValue("@Disable", chkDisable.Checked);
                    cmd.Parameters.AddWithValue("@Password", txtPassword.Text);
                    if (_EditState == EditState.CreatingNew)
                        cmd.CommandText = "INSERT INTO [User](ID, UserName, FullName, DienThoai, Disable, Password) VALUES(@ID, @UserName, @FullName, @DienThoai, @Disable, @Password)";
                    else if (txtPassword.Text != "")
                        cmd.CommandText = "UPDATE [User] SET UserName = @UserName, FullName = @FullName, DienThoai = @DienThoai, Disable = @Disable, Password = @Password WHERE ID = @ID";
                    else
                        cmd.CommandText = "UPDATE [User] SET UserName = @UserName, FullName = @FullName, DienThoai = @DienThoai, Disable = @Disable WHERE ID = @ID";
                    cmd.ExecuteNonQuery();

                    // Clears the parameters because the INSERT/UPDATE set is no longer needed. @ID
                    // is then re-added for the role statements.
                    cmd.Parameters.Clear();
                    // Role links are replaced, not merged: every old link is deleted and each
                    // checked role is inserted again. Unchecking all roles leaves the user with
                    // none.
                    cmd.CommandText = "DELETE FROM User_Role WHERE UserID = @ID";
                    cmd.Parameters.AddWithValue("@ID", id);
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "INSERT INTO User_Role(RoleID, UserID) VALUES(@RoleID, @ID)";
                    // A single typed parameter is reused in the loop, with only its Value changing
                    // for each checked role.
                    SqlParameter roleParam = cmd.Parameters.Add("@RoleID", SqlDbType.UniqueIdentifier);
                    foreach (RoleItem item in lstRoles.CheckedItems)
                    {
                        roleParam.Value = item.Role.ID;
                        cmd.ExecuteNonQuery();
                    }
                    tran.Commit();
                }
                catch (SqlException ex)
                {
                    // A database error rolls back both the user row and the role links. It is
                    // rethrown as a CustomException carrying the converted message.
                    tran.Rollback();
                    throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                }
                catch
                {
                    // Any other failure, such as the duplicate-name CustomException, also rolls
                    // back and is rethrown unchanged.
                    tran.Rollback();
                    throw;
                }
            }
            // Runs only after commit, so a failed save writes no log entry.
            Lists.NhatKySuDung.Insert2DB(_EditState == EditState.CreatingNew ? "Thêm" : "Sửa", "người dùng " + userName);
            // The user list is reloaded before the lookup on the next line, so _User reflects the
            // saved name and flags.
            UserList.Instance.LoadFromDB();
            _User = UserList.Instance.GetByID(id);
            // Switches to Modifying so that saving again on this form issues an UPDATE for the
            // same ID.
            _EditState = EditState.Modifying;
            this.DialogResult = DialogResult.OK;
        }

        protected override void SaveAndAddNew()
        {
            // If Save throws, the method stops here and the typed values stay in the boxes.
            this.Save();
            // Clearing _User before FillData makes it set CreatingNew and uncheck every role.
            _User = null;
            txtUserName.Text = txtFullName.Text = txtDienThoai.Text = txtPassword.Text = txtPasswordConfirm.Text = "";
            chkDisable.Checked = false;
            FillData();
        }

        /// <summary>
        /// CheckedListBox shows items through ToString, so this wrapper displays the role name
        /// while keeping the Role object for Save.
        /// </summary>
        private class RoleItem
        {
            public readonly Role Role;
            public RoleItem(Role role) { Role = role; }
            public override string ToString() { return Role.Name; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places a caption at x 12 (3 px lower, to line up with the box text) and a 268 px box at
        /// x 120. Only a required row turns on HTML so the red asterisk renders. The label is not
        /// kept in a field.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit AddRow(string name, string caption, bool required, int y, int tabIndex)
        {
            DevExpress.XtraEditors.LabelControl lbl = new DevExpress.XtraEditors.LabelControl();
            lbl.AllowHtmlString = required;
            lbl.Location = new System.Drawing.Point(12, y + 3);
            lbl.Name = "lbl" + name;
            lbl.Text = required ? caption + " <color=255, 0, 0>*</color>" : caption;
            DevExpress.XtraEditors.TextEdit txt = new DevExpress.XtraEditors.TextEdit();
            txt.Location = new System.Drawing.Point(120, y);
            txt.Name = "txt" + name;
            txt.Size = new System.Drawing.Size(268, 20);
            txt.TabIndex = tabIndex;
            this.Controls.Add(lbl);
            this.Controls.Add(txt);
            return txt;
        }

        /// <summary>
        /// Rows step down 26 px from y 37 (37, 63, 89, 115, 141), then come the check box and role
        /// list. The bottom divider and buttons sit below at 295 and 316 inside the 351 px client
        /// height.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblTitle.Size = new System.Drawing.Size(400, 24);
            this.txtUserName = AddRow("UserName", "Tên đăng nhập", true, 37, 0);
            this.txtFullName = AddRow("FullName", "Họ tên", false, 63, 1);
            this.txtDienThoai = AddRow("DienThoai", "Điện thoại", false, 89, 2);
            this.txtPassword = AddRow("Password", "Mật khẩu", false, 115, 3);
            this.txtPassword.Properties.PasswordChar = '*';
            this.txtPasswordConfirm = AddRow("PasswordConfirm", "Nhập lại mật khẩu", false, 141, 4);
            this.txtPasswordConfirm.Properties.PasswordChar = '*';
            this.chkDisable = new DevExpress.XtraEditors.CheckEdit();
            this.chkDisable.Location = new System.Drawing.Point(118, 167);
            this.chkDisable.Name = "chkDisable";
            this.chkDisable.Properties.Caption = "Khóa người dùng";
            this.chkDisable.Size = new System.Drawing.Size(200, 19);
            this.chkDisable.TabIndex = 5;
            this.Controls.Add(this.chkDisable);
            this.lblRoles = new DevExpress.XtraEditors.LabelControl();
            this.lblRoles.Location = new System.Drawing.Point(12, 195);
            this.lblRoles.Name = "lblRoles";
            this.lblRoles.Text = "Nhóm người dùng";
            this.Controls.Add(this.lblRoles);
            this.lstRoles = new System.Windows.Forms.CheckedListBox();
            this.lstRoles.CheckOnClick = true;
            this.lstRoles.Location = new System.Drawing.Point(120, 193);
            this.lstRoles.Name = "lstRoles";
            this.lstRoles.Size = new System.Drawing.Size(268, 94);
            this.lstRoles.TabIndex = 6;
            this.Controls.Add(this.lstRoles);
            this.divBottom.Location = new System.Drawing.Point(-3, 295);
            this.divBottom.Size = new System.Drawing.Size(406, 15);
            this.btnSave.Location = new System.Drawing.Point(151, 316);
            this.btnLuuThem.Location = new System.Drawing.Point(232, 316);
            this.btnClose.Location = new System.Drawing.Point(313, 316);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(400, 351);
            this.Name = "FrmEditUser";
            this.Text = "Thông tin người dùng";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
