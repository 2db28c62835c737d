/*
 * Shows work templates as a tree, where each row is either a top-level template with a code and
 * name or a child row under one. LoadData queries BieuMauCongViec joined to CongViec and binds the
 * result to the tree. InitGridColumnNews then picks the visible columns, attaches lookups that
 * show names instead of IDs, and sets the parent field so child rows nest. The form subscribes to
 * DanhMucBieuMauCongViec's Change event when built and unsubscribes on dispose, so each change
 * reloads the tree. Create and Edit open FrmEditBieuMauCongViec, while Delete removes rows with
 * SQL, and both Edit and Delete write usage-log entries.
 */
using System;
using System.Data;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using Lists;
using GeneralLibs;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace ListForms
{
    public class FrmDanhMucBieuMauCongViec : FrmBaseListForm
    {
        /// <summary>
        /// Read-only tree with a contains-style auto filter row; the Load handler hides the base
        /// form's grid, so this tree takes its place.
        /// </summary>
        private TreeList tlvDSDoiTuong;
        protected override void Dispose(bool disposing)
        {
            // Removes the handler added in the constructor, so the list instance no longer holds a
            // delegate that would call LoadData on a disposed form.
            if (disposing)
                DanhMucBieuMauCongViec.Instance.Change -= new DanhMucDoiTuong.ChangeHandler(Instance_Change);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tlvDSDoiTuong = new DevExpress.XtraTreeList.TreeList();
            ((System.ComponentModel.ISupportInitialize)(this.tlvDSDoiTuong)).BeginInit();
            this.SuspendLayout();
            // 
            // tlvDSDoiTuong
            // 
            this.tlvDSDoiTuong.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlvDSDoiTuong.Location = new System.Drawing.Point(0, 31);
            this.tlvDSDoiTuong.Name = "tlvDSDoiTuong";
            this.tlvDSDoiTuong.OptionsBehavior.Editable = false;
            this.tlvDSDoiTuong.OptionsBehavior.EnableFiltering = true;
            this.tlvDSDoiTuong.OptionsPrint.UsePrintStyles = true;
            this.tlvDSDoiTuong.OptionsView.ShowAutoFilterRow = true;
            this.tlvDSDoiTuong.ParentFieldName = "";
            this.tlvDSDoiTuong.Size = new System.Drawing.Size(1016, 542);
            this.tlvDSDoiTuong.TabIndex = 24;
            this.tlvDSDoiTuong.DoubleClick += new System.EventHandler(this.tlvDanhMucNhomVatTuHangHoa_DoubleClick);
            // 
            // FrmDanhMucBieuMauCongViec
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1016, 573);
            this.Controls.Add(this.tlvDSDoiTuong);
            this.Name = "FrmDanhMucBieuMauCongViec";
            this.Text = "Danh mục biểu mẫu công việc trong sự kiện";
            this.Load += new System.EventHandler(this.FrmDanhMucBieuMauCongViec_Load);
            this.Controls.SetChildIndex(this.tlvDSDoiTuong, 0);
            ((System.ComponentModel.ISupportInitialize)(this.tlvDSDoiTuong)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;

        public FrmDanhMucBieuMauCongViec()
        {
            InitializeComponent();
            // Paired with the removal in Dispose; every Change raised by the list reloads this
            // tree through Instance_Change.
            DanhMucBieuMauCongViec.Instance.Change += new DanhMucDoiTuong.ChangeHandler(Instance_Change);
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        }

        private void Instance_Change()
        {
            LoadData();
        }
        /// <summary>
        /// Any failure in the query, the binding or the column setup is caught and ignored, so the
        /// tree may keep older data or be left half configured.
        /// </summary>
        public override void LoadData()
        {
            try
            {
                // The LEFT JOIN keeps templates whose CongViecID matches no job; their STTCV is
                // null, and the ORDER BY uses the job's STT.
                var strSql = "SELECT A.*, B.STT STTCV FROM BieuMauCongViec A LEFT JOIN CongViec B ON A.CongViecID = B.ID ORDER BY B.STT";
                tlvDSDoiTuong.DataSource = CommonLib.GetDataBySql(strSql);
                InitGridColumnNews();
                tlvDSDoiTuong.ExpandAll();
            }
            catch { }
        }
        /// <summary>
        /// Must run after DataSource is set, because it finds columns by the field names Ma, Ten,
        /// CongViecID and BieuMauCongViecChaID from the query result.
        /// </summary>
        public void InitGridColumnNews()
        {
            foreach (TreeListColumn col in tlvDSDoiTuong.Columns)
            {
                col.Visible = false;
            }
            // i gives the visible order: Ma 0, Ten 1, BieuMauCongViecChaID 2; CongViecID takes 100
            // instead, which puts it after them.
            var i = 0;
            tlvDSDoiTuong.Columns["Ma"].Caption = "Mã biểu mẫu";
            tlvDSDoiTuong.Columns["Ma"].Visible = true;
            tlvDSDoiTuong.Columns["Ma"].Width = 50;
            tlvDSDoiTuong.Columns["Ma"].VisibleIndex = i++;
            tlvDSDoiTuong.Columns["Ten"].Caption = "Tên biểu mẫu";
            tlvDSDoiTuong.Columns["Ten"].Visible = true;
            tlvDSDoiTuong.Columns["Ten"].Width = 300;
            tlvDSDoiTuong.Columns["Ten"].VisibleIndex = i++;

            // Parent lookup: a BieuMauCongViecChaID value is matched against ID in the template
            // list's DataView and shown as that row's Ten, while the dropdown lists the TenDon
            // field.
            var columns = new LookUpColumnInfo("TenDon", "Tên", 20);
            var lookUpEdit2 = new RepositoryItemLookUpEdit();
            lookUpEdit2.Columns.Add(columns);
            lookUpEdit2.ValueMember = "ID";
            lookUpEdit2.DisplayMember = "Ten";
            // An empty NullText shows a blank cell for top-level rows, which have no parent.
            lookUpEdit2.NullText = "";
            lookUpEdit2.DataSource = DanhMucBieuMauCongViec.Instance.DataView;


            // Job lookup: CongViecID is matched against ID in the job list's DataView and shown as
            // the job's Ten.
            var columns1 = new LookUpColumnInfo("Ten", "Tên", 20);
            var lookUpEdit3 = new RepositoryItemLookUpEdit();
            lookUpEdit3.Columns.Add(columns1);
            lookUpEdit3.ValueMember = "ID";
            lookUpEdit3.DisplayMember = "Ten";
            lookUpEdit3.NullText = "";
            lookUpEdit3.DataSource = DanhMucCongViec.Instance.DataView;

            tlvDSDoiTuong.Columns["CongViecID"].ColumnEdit = lookUpEdit3;
            tlvDSDoiTuong.Columns["CongViecID"].Caption = "Các công việc trong mẫu";
            tlvDSDoiTuong.Columns["CongViecID"].Visible = true;
            tlvDSDoiTuong.Columns["CongViecID"].Width = 700;
            tlvDSDoiTuong.Columns["CongViecID"].VisibleIndex = 100;
            tlvDSDoiTuong.Columns["BieuMauCongViecChaID"].Caption = "Công việc cha";
            tlvDSDoiTuong.Columns["BieuMauCongViecChaID"].Visible = true;
            tlvDSDoiTuong.Columns["BieuMauCongViecChaID"].Width = 110;
            tlvDSDoiTuong.Columns["BieuMauCongViecChaID"].VisibleIndex = i++;
            tlvDSDoiTuong.Columns["BieuMauCongViecChaID"].ColumnEdit = lookUpEdit2;
            // Applies to every column, hidden ones too, so the filter row matches any part of the
            // text rather than only the start.
            foreach (TreeListColumn col in tlvDSDoiTuong.Columns)
            {
                col.OptionsFilter.AutoFilterCondition = DevExpress.XtraTreeList.Columns.AutoFilterCondition.Contains;
            }
            
            // Set after the columns are configured; children are then shown under the template
            // named in their BieuMauCongViecChaID.
            tlvDSDoiTuong.ParentFieldName = "BieuMauCongViecChaID";
            tlvDSDoiTuong.ExpandAll();
        }
        /// <summary>
        /// Passing null opens the editor for a new record. The list is reloaded only when the
        /// dialog returns OK, and any exception is ignored.
        /// </summary>
        public override void CreateNew()
        {
            try
            {
                var f = new FrmEditBieuMauCongViec(null);
                if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    DanhMucBieuMauCongViec.Instance.LoadFromDB();
                    tlvDSDoiTuong.ExpandAll();
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Works on the first selected node only. ConvertToGuid turns the parent value into a Guid,
        /// and Guid.Empty marks a top-level template; child rows get a message instead.
        /// </summary>
        protected override void Edit()
        {
            try
            {
                // Unboxes the row's ID, which throws if the field holds anything but a Guid, for
                // example DBNull.
                var id = (Guid)(object)tlvDSDoiTuong.Selection[0]["ID"];
                var idCha = CommonLib.ConvertToGuid(tlvDSDoiTuong.Selection[0]["BieuMauCongViecChaID"]);
                var bieuMau = DanhMucBieuMauCongViec.Instance.GetByID(id);
                if (idCha == Guid.Empty)
                {
                    var f = new FrmEditBieuMauCongViec(DanhMucBieuMauCongViec.Instance.GetByID(id));
                    if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // bieuMau was fetched before the dialog opened; the log entry uses its
                        // code and name.
                        var formName = string.Format("biễu mẫu công việc: {0} - {1}", bieuMau.Ma, bieuMau.Ten);
                        NhatKySuDung.Insert2DB("Sửa", formName);
                        DanhMucBieuMauCongViec.Instance.LoadFromDB();
                        tlvDSDoiTuong.ExpandAll();
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Chỉ có thể mở biểu mẫu (các dòng có mã và tên).");
                }
            }
            catch (Exception ex)
            {
                // An exception whose message contains this null-reference text is dropped without
                // a message; any other is shown to the user.
                if(!ex.Message.Contains("Object reference not set to an instance of an object."))
                    System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// A double-click on a row runs the same path as the Edit command.
        /// </summary>
        private void tlvDanhMucNhomVatTuHangHoa_DoubleClick(object sender, EventArgs e)
        {
            Edit();
        }
        /// <summary>
        /// Asks for confirmation, deletes the row, logs it and reloads. SQL errors become a
        /// CustomException built from GetSqlExceptionMessage, and other errors are rethrown unless
        /// their message has the null-reference text.
        /// </summary>
        protected override void Delete()
        {
            try
            {
                var id = (Guid)(object)tlvDSDoiTuong.Selection[0]["ID"];
                BieuMauCongViec dt = DanhMucBieuMauCongViec.Instance.GetByID(id);
                if (dt != null)
                {
                    if (System.Windows.Forms.MessageBox.Show("Bạn có thực sự muốn xóa biễu mẫu công việc trong sự kiện mẫu", "Xác nhận", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                        return;

                    var formNameXoa = string.Format("biễu mẫu công việc: {0} - {1}", dt.Ma, dt.Ten);
                    // Matches the selected row and rows whose parent is that row, one level only:
                    // a row whose parent is one of those children is not matched.
                    var strSql1 = string.Format("DELETE FROM [BieuMauCongViec] WHERE ID = '{0}' OR BieuMauCongViecChaID = '{0}'", id);
                    CommonLib.RunSQLNonQuery(strSql1);
                    NhatKySuDung.Insert2DB("Xóa", formNameXoa);
                    // Reloads through LoadData directly, not through the list's LoadFromDB as
                    // Create and Edit do.
                    LoadData();
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception e)
            {
                if (!e.Message.Contains("Object reference not set to an instance of an object."))
                {
                    // A CustomException, including one raised by the SqlException branch above, is
                    // passed on as is; any other error is wrapped in a new Exception with the same
                    // message.
                    if (e is CustomException)
                        throw e;
                    else
                        throw new Exception(e.Message);
                }
            }
        }

        /// <summary>
        /// Shows the Excel import button, hides the base grid in favour of the tree, and hooks cell
        /// edits once the form loads.
        /// </summary>
        private void FrmDanhMucBieuMauCongViec_Load(object sender, EventArgs e)
        {
            barButtonImportFromExcel.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            gridDSDoiTuong.Visible = false;
            tlvDSDoiTuong.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(tlvDanhMucNhomVatTuHangHoa_CellValueChanged);
        }

        private void tlvDanhMucNhomVatTuHangHoa_CellValueChanged(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
        {
            if (e.Column.FieldName == "ThuTuHienThi")
            {
                try
                {
                }
                catch (System.Exception)
                {

                }
            }
        }
    }
}
