/*
 * Edits one role in three parts: its name and description, its members as a checked list of every
 * user, and a grid with one row per function and one checkbox column per right. FillData reads the
 * members straight from User_Role and splits each function's Right flags into the boolean columns
 * Q0 to Q5. Save reverses this: it ORs the ticked flags back together, keeps only functions that
 * have some right, and then has the Role write itself and its rights. SaveAndAddNew clears _Role
 * so that FillData starts a new one.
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
    /// Editor of a user group (role): name, description, its members, and for each function of
    /// the program the rights the group has on it (add, edit, view, delete, print, execute).
    /// </summary>
    public class FrmEditRole : FrmBaseEditForm
    {
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.TextEdit txtDescription;
        private CheckedListBox lstUsers;
        private DataGridView gridRights;
        private System.ComponentModel.IContainer components = null;

        private Role _Role;
        /// <summary>
        /// This table is the grid's source and is rebuilt on every FillData call, with one row per
        /// function.
        /// </summary>
        private DataTable _Rights;

        /// <summary>
        /// Column Qi stands for CacQuyen[i], and its header is TenQuyen[i]. The two arrays must
        /// keep the same length and order.
        /// </summary>
        private static readonly Right[] CacQuyen = { CustomSecurity.Right.ADD, CustomSecurity.Right.Edit, CustomSecurity.Right.View, CustomSecurity.Right.DELETE, CustomSecurity.Right.PRINT, CustomSecurity.Right.Execute };
        private static readonly string[] TenQuyen = { "Thêm", "Sửa", "Xem", "Xóa", "In", "Thực hiện" };

        public FrmEditRole(Role role)
        {
            InitializeComponent();
            _Role = role;
        }

        protected override void FillData()
        {
            List<Guid> userIDs = new List<Guid>();
            if (_Role == null)
            {
                this.Text = "Thêm mới nhóm người dùng";
                _Role = new Role();
                _Role.Name = "";
                _Role.Description = "";
                this._EditState = EditState.CreatingNew;
            }
            else
            {
                this.Text = "Sửa nhóm người dùng";
                txtName.Text = _Role.Name;
                txtDescription.Text = _Role.Description;
                // Only an existing role loads its stored rights here, before GetRight reads them
                // below.
                _Role.LoadFunctionWithRights();
                // The members are read straight from User_Role, with the role's ID passed as a
                // parameter. Each UserID is cast to Guid.
                using (SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString))
                {
                    cnn.Open();
                    SqlCommand cmd = cnn.CreateCommand();
                    cmd.CommandText = "SELECT UserID FROM User_Role WHERE RoleID = @RoleID";
                    cmd.Parameters.AddWithValue("@RoleID", _Role.ID);
                    DataTable table = new DataTable();
                    new SqlDataAdapter(cmd).Fill(table);
                    foreach (DataRow r in table.Rows)
                        userIDs.Add((Guid)r["UserID"]);
                }
                this._EditState = EditState.Modifying;
            }
            this.lblTitle.Text = this.Text;

            lstUsers.Items.Clear();
            // Every user is listed. A user is checked only when their ID came back from User_Role,
            // so a new role starts with no one checked.
            foreach (User user in UserList.Instance.Values)
                lstUsers.Items.Add(new UserItem(user), userIDs.Contains(user.ID));

            _Rights = new DataTable("Rights");
            _Rights.Columns.Add("FunctionID", typeof(Guid));
            _Rights.Columns.Add("Description", typeof(string));
            for (int i = 0; i < CacQuyen.Length; i++)
                _Rights.Columns.Add("Q" + i, typeof(bool));
            foreach (Function function in FunctionList.All)
            {
                DataRow row = _Rights.NewRow();
                row["FunctionID"] = function.ID;
                // The function name is used when the description is null or empty.
                row["Description"] = string.IsNullOrEmpty(function.Description) ? function.Name : function.Description;
                // A box is ticked only when all bits of its right are set in the mask. For
                // example, View|PRINT ticks Xem and In and leaves the other four boxes clear.
                Right right = _Role.GetRight(function.ID);
                for (int i = 0; i < CacQuyen.Length; i++)
                    row["Q" + i] = (right & CacQuyen[i]) == CacQuyen[i];
                _Rights.Rows.Add(row);
            }
            gridRights.DataSource = _Rights;
            gridRights.Columns["FunctionID"].Visible = false;
            gridRights.Columns["Description"].HeaderText = "Chức năng";
            gridRights.Columns["Description"].ReadOnly = true;
            gridRights.Columns["Description"].Width = 260;
            for (int i = 0; i < CacQuyen.Length; i++)
            {
                gridRights.Columns["Q" + i].HeaderText = TenQuyen[i];
                gridRights.Columns["Q" + i].Width = 60;
            }
            txtName.Select();
        }

        protected override bool CheckFullInfo()
        {
            if (txtName.Text.Trim() == "")
            {
                txtName.Focus();
                throw new CustomException("Chưa điền tên nhóm người dùng", ExceptionType.LackOfInputInfo);
            }
            return true;
        }

        /// <summary>
        /// Role writes itself: name, description and members (Insert2DB / Update2DB), then the
        /// rights (UpdateFunctionWithRights).
        /// </summary>
        protected override void Save()
        {
            // A blank name throws here, before the role is changed in any way.
            CheckFullInfo();
            // This commits the cell being edited, so a checkbox toggled just before saving is
            // included in _Rights.
            gridRights.EndEdit();
            _Role.Name = txtName.Text.Trim();
            _Role.Description = txtDescription.Text.Trim();
            // Membership is rebuilt from the checked items, keyed by UserName. A UserName that
            // appears twice is added only once.
            _Role.UserList.Clear();
            foreach (UserItem item in lstUsers.CheckedItems)
                if (!_Role.UserList.ContainsKey(item.User.UserName))
                    _Role.UserList.Add(item.User.UserName, item.User);
            // Rights are rebuilt from the grid. Ticking Thêm and Xóa stores ADD|DELETE; a function
            // with no boxes ticked gets no entry.
            _Role.FunctionWithRights.Clear();
            foreach (DataRow row in _Rights.Rows)
            {
                Right right = CustomSecurity.Right.None;
                for (int i = 0; i < CacQuyen.Length; i++)
                    if (row["Q" + i] is bool && (bool)row["Q" + i])
                        right |= CacQuyen[i];
                if (right != CustomSecurity.Right.None)
                    _Role.FunctionWithRights[(Guid)row["FunctionID"]] = right;
            }
            // The role is inserted if new and updated otherwise. Its rights are written only after
            // that step.
            if (_EditState == EditState.CreatingNew)
                _Role.Insert2DB();
            else
                _Role.Update2DB();
            _Role.UpdateFunctionWithRights();
            // "Thêm" or "Sửa" is chosen before _EditState becomes Modifying on the next line. That
            // change makes a second Save update the role rather than insert it.
            Lists.NhatKySuDung.Insert2DB(_EditState == EditState.CreatingNew ? "Thêm" : "Sửa", "nhóm người dùng " + _Role.Name);
            _EditState = EditState.Modifying;
            this.DialogResult = DialogResult.OK;
        }

        protected override void SaveAndAddNew()
        {
            // If Save throws, nothing is cleared. After a successful save, the null _Role makes
            // FillData create a fresh role and reload the users and rights.
            this.Save();
            _Role = null;
            txtName.Text = txtDescription.Text = "";
            FillData();
        }

        private class UserItem
        {
            public readonly User User;
            public UserItem(User user) { User = user; }
            /// <summary>
            /// This is the text shown in the member list: the UserName alone, or "UserName -
            /// FullName" when a full name exists.
            /// </summary>
            public override string ToString() { return string.IsNullOrEmpty(User.FullName) ? User.UserName : User.UserName + " - " + User.FullName; }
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
        /// The grid does not let users add or delete rows, so it keeps exactly the one row per
        /// function that FillData built.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraEditors.LabelControl lblName = new DevExpress.XtraEditors.LabelControl();
            DevExpress.XtraEditors.LabelControl lblDescription = new DevExpress.XtraEditors.LabelControl();
            DevExpress.XtraEditors.LabelControl lblUsers = new DevExpress.XtraEditors.LabelControl();
            DevExpress.XtraEditors.LabelControl lblRights = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.txtDescription = new DevExpress.XtraEditors.TextEdit();
            this.lstUsers = new System.Windows.Forms.CheckedListBox();
            this.gridRights = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridRights)).BeginInit();
            this.SuspendLayout();
            this.lblTitle.Size = new System.Drawing.Size(760, 24);
            lblName.AllowHtmlString = true;
            lblName.Location = new System.Drawing.Point(12, 40);
            lblName.Name = "lblName";
            lblName.Text = "Tên nhóm <color=255, 0, 0>*</color>";
            this.txtName.Location = new System.Drawing.Point(100, 37);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(250, 20);
            this.txtName.TabIndex = 0;
            lblDescription.Location = new System.Drawing.Point(370, 40);
            lblDescription.Name = "lblDescription";
            lblDescription.Text = "Mô tả";
            this.txtDescription.Location = new System.Drawing.Point(420, 37);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(328, 20);
            this.txtDescription.TabIndex = 1;
            lblUsers.Location = new System.Drawing.Point(12, 68);
            lblUsers.Name = "lblUsers";
            lblUsers.Text = "Thành viên";
            this.lstUsers.CheckOnClick = true;
            this.lstUsers.Location = new System.Drawing.Point(12, 86);
            this.lstUsers.Name = "lstUsers";
            this.lstUsers.Size = new System.Drawing.Size(230, 334);
            this.lstUsers.TabIndex = 2;
            lblRights.Location = new System.Drawing.Point(252, 68);
            lblRights.Name = "lblRights";
            lblRights.Text = "Quyền trên từng chức năng";
            this.gridRights.AllowUserToAddRows = false;
            this.gridRights.AllowUserToDeleteRows = false;
            this.gridRights.Location = new System.Drawing.Point(252, 86);
            this.gridRights.Name = "gridRights";
            this.gridRights.RowHeadersVisible = false;
            this.gridRights.Size = new System.Drawing.Size(496, 334);
            this.gridRights.TabIndex = 3;
            this.divBottom.Location = new System.Drawing.Point(-3, 428);
            this.divBottom.Size = new System.Drawing.Size(766, 15);
            this.btnSave.Location = new System.Drawing.Point(511, 449);
            this.btnLuuThem.Location = new System.Drawing.Point(592, 449);
            this.btnClose.Location = new System.Drawing.Point(673, 449);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(760, 484);
            this.Controls.Add(lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(lblDescription);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(lblUsers);
            this.Controls.Add(this.lstUsers);
            this.Controls.Add(lblRights);
            this.Controls.Add(this.gridRights);
            this.Name = "FrmEditRole";
            this.Text = "Nhóm người dùng";
            ((System.ComponentModel.ISupportInitialize)(this.gridRights)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
