/*
 * Shows the shared DanhMucCongViec list as a tree in place of the inherited grid, with each row
 * nested under the row its CongViecChaID points to. The constructor subscribes to the list's
 * Change event, so each change reruns LoadData, which rebinds the DataView and rebuilds the
 * columns in InitGridColumnNews; Dispose removes that subscription. Create and edit open
 * FrmEditCongViec as a dialog and reload the list after OK. Delete asks for confirmation, removes
 * the record and writes a usage log entry. Editing the STT cell saves that record at once.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BasicForms;
using Lists;
using CustomSecurity;
using GeneralLibs;
using DevExpress.XtraBars;
using System.Drawing;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors.Repository;


namespace ListForms
{
    public class FrmDanhMucCongViec : FrmBaseListForm
    {
        private DevExpress.XtraTreeList.TreeList tlvDanhSach;

        /// <summary>
        /// The list's Instance is static, so without removing the handler the shared list would
        /// keep holding and calling a disposed form; a new delegate with the same target and method
        /// removes the one added in the constructor.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                DanhMucCongViec.Instance.Change -= new DanhMucDoiTuong.ChangeHandler(Instance_Change);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The tree fills the form and has an auto-filter row; ParentFieldName starts empty and is
        /// set only after the columns exist, in InitGridColumnNews.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlvDanhSach = new DevExpress.XtraTreeList.TreeList();
            ((System.ComponentModel.ISupportInitialize)(this.tlvDanhSach)).BeginInit();
            this.SuspendLayout();
            // 
            // tlvDanhSach
            // 
            this.tlvDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlvDanhSach.Location = new System.Drawing.Point(0, 31);
            this.tlvDanhSach.Name = "tlvDanhSach";
            this.tlvDanhSach.OptionsBehavior.EnableFiltering = true;
            this.tlvDanhSach.OptionsPrint.UsePrintStyles = true;
            this.tlvDanhSach.OptionsView.ShowAutoFilterRow = true;
            this.tlvDanhSach.ParentFieldName = "";
            this.tlvDanhSach.Size = new System.Drawing.Size(1016, 542);
            this.tlvDanhSach.TabIndex = 24;
            this.tlvDanhSach.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.tlvDanhSach_CellValueChanged);
            this.tlvDanhSach.DoubleClick += new System.EventHandler(this.tlvDanhSach_DoubleClick);
            // 
            // FrmDanhMucCongViec
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1016, 573);
            this.Controls.Add(this.tlvDanhSach);
            this.Name = "FrmDanhMucCongViec";
            this.Text = "Danh mục công việc";
            this.Load += new System.EventHandler(this.FrmDanhMucCongViec_Load);
            this.Controls.SetChildIndex(this.tlvDanhSach, 0);
            ((System.ComponentModel.ISupportInitialize)(this.tlvDanhSach)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;

        public FrmDanhMucCongViec()
            : base()
        {
            InitializeComponent();
            DanhMucCongViec.Instance.Change += new DanhMucDoiTuong.ChangeHandler(Instance_Change);


            this.WindowState = FormWindowState.Maximized;

        }

        void Instance_Change()
        {
            LoadData();
        }

        /// <summary>
        /// LoadFromDB sits outside the try, so a database failure reaches the caller, while any
        /// error in binding the tree or building its columns is ignored.
        /// </summary>
        public override void LoadData()
        {
            DanhMucCongViec.Instance.LoadFromDB();
            try
            {
                tlvDanhSach.DataSource = DanhMucCongViec.Instance.DataView;
                InitGridColumnNews();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Hides every column and then shows three. colIndx starts at 0, so Ten gets index 0 and
        /// colIndx becomes 1; STT gets 1 + 5 = 6 without moving colIndx; CongViecChaID then gets 1.
        /// The order is Ten, parent, STT.
        /// </summary>
        public void InitGridColumnNews()
        {
            tlvDanhSach.OptionsBehavior.Editable = true;
            foreach (TreeListColumn col in tlvDanhSach.Columns)
            {
              
                col.OptionsFilter.AutoFilterCondition = DevExpress.XtraTreeList.Columns.AutoFilterCondition.Contains;
                col.Visible = false;
            }
            int colIndx = 0;



            tlvDanhSach.Columns["Ten"].Caption = "Tên";
            tlvDanhSach.Columns["Ten"].Visible = true;
            tlvDanhSach.Columns["Ten"].Width = 200;
            tlvDanhSach.Columns["Ten"].VisibleIndex = colIndx++;

            tlvDanhSach.Columns["STT"].Caption = "Thứ tự hiển thị";
            tlvDanhSach.Columns["STT"].Visible = true;
            tlvDanhSach.Columns["STT"].Width = 100;
            tlvDanhSach.Columns["STT"].VisibleIndex = colIndx + 5;


            // The parent column shows a lookup over the same DataView that maps the stored ID to
            // the parent's Ten; the empty NullText leaves root rows blank.
            DevExpress.XtraEditors.Controls.LookUpColumnInfo col1 = new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Tên", "Tên", 20);
            RepositoryItemLookUpEdit repWork = new RepositoryItemLookUpEdit();
            repWork.Columns.Add(col1);
            repWork.ValueMember = "ID";
            repWork.DisplayMember = "Ten";
            repWork.NullText = "";
            repWork.DataSource = DanhMucCongViec.Instance.DataView;

            tlvDanhSach.Columns["CongViecChaID"].Caption = "Công việc cha";
            tlvDanhSach.Columns["CongViecChaID"].Visible = true;
            tlvDanhSach.Columns["CongViecChaID"].Width = 110;
            tlvDanhSach.Columns["CongViecChaID"].VisibleIndex = colIndx++;    
            tlvDanhSach.Columns["CongViecChaID"].ColumnEdit = repWork;

            // Only the column named colSTT stays editable, which matches the STT-only save in
            // tlvDanhSach_CellValueChanged.
            foreach(TreeListColumn col in tlvDanhSach.Columns)
            {
                if (col.Name == "colSTT")
                    col.OptionsColumn.AllowEdit = true;
                else
                    col.OptionsColumn.AllowEdit = false;
            }
             



            // The hierarchy is built from CongViecChaID only once this is set, and ExpandAll then
            // opens every level.
            tlvDanhSach.ParentFieldName = "CongViecChaID";
            tlvDanhSach.ExpandAll();
        }
        /// <summary>
        /// A null argument opens the dialog for a new record; any error is ignored.
        /// </summary>
        public override void CreateNew()
        {
            try
            {
                FrmEditCongViec frm = new FrmEditCongViec(null);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    DanhMucCongViec.Instance.LoadFromDB();
                    tlvDanhSach.ExpandAll();
                }
            }
            catch { }
        }

        /// <summary>
        /// Requires the View right on FrmEditCongViec, then opens the record of the first selected
        /// node, found by its ID.
        /// </summary>
        protected override void Edit()
        {
            try
            {
                if (!User.CurUser.CheckPrivilege("FrmEditCongViec", CustomSecurity.Right.View))
                {
                    MessageBox.Show("Bạn không có quyền xem công việc");
                    return;
                }

                Guid key = (Guid)tlvDanhSach.Selection[0]["ID"];
                FrmEditCongViec frm = new FrmEditCongViec(DanhMucCongViec.Instance.GetByID(key));
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    DanhMucCongViec.Instance.LoadFromDB();
                    tlvDanhSach.ExpandAll();
                }
            }
            catch(Exception ex) 
            {
                // Errors whose message contains the null-reference text are dropped silently, and
                // every other error is shown in a box.
                if(!ex.Message.Contains("Object reference not set to an instance of an object."))
                    MessageBox.Show(ex.Message);
            }
        }
        private void tlvDanhSach_DoubleClick(object sender, EventArgs e)
        {
            this.Edit();
        }

        /// <summary>
        /// Deletes the record of the first selected node after a Yes answer and logs it with its
        /// Ten. If no record has that ID, nothing happens.
        /// </summary>
        protected override void Delete()
        {
            try
            {
                Guid key = (Guid)tlvDanhSach.Selection[0]["ID"];
                CongViec work = DanhMucCongViec.Instance.GetByID(key);
                if (work != null)
                {
                    if (MessageBox.Show("Bạn có thực sự muốn xóa?", "Xác nhận", MessageBoxButtons.YesNo) == DialogResult.No) return;
                    string strDesc = string.Format("công việc: {0}", work.Ten);
                    work.DeleteFromDB();
                    NhatKySuDung.Insert2DB("Xóa", strDesc);
                }
            }
            catch (System.Data.SqlClient.SqlException sqlE)
            {
                // SQL errors reach the caller as a CustomException that carries the text from
                // GetSqlExceptionMessage.
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlE));
            }
            catch (Exception ex)
            {
                // Null-reference errors are swallowed, a CustomException is rethrown as is, and
                // anything else becomes a plain Exception with the same message.
                if(!ex.Message.Contains("Object reference not set to an instance of an object."))
                {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
                }
            }
        }

        protected override void ImportFromExcel()
        {
        }

        /// <summary>
        /// The progress window starts only once a file is picked, but FinishShowProgress runs in
        /// every case, including cancel and failure.
        /// </summary>
        protected void ExportToExcel()
        {
            try
            {
                if (tlvDanhSach.DataSource != null)
                {
                    SaveFileDialog sfd = new SaveFileDialog();
                    sfd.Title = "Chọn tên file excel để xuất (*.xls)...";
                    sfd.Filter = "Excel file|*.xls";
                    
                    {
                        if (sfd.ShowDialog() == DialogResult.OK)
                        {
                            FrmProgressBar.StartShowProgress();
                            tlvDanhSach.ExportToXls(sfd.FileName);
                        }
                    }
                }
            }
            catch (Exception e)
            {

            }
            FrmProgressBar.FinishShowProgress();
        }

        /// <summary>
        /// The tree replaces the inherited grid, so the grid is hidden; the import button is hidden
        /// because ImportFromExcel does nothing here.
        /// </summary>
        private void FrmDanhMucCongViec_Load(object sender, EventArgs e)
        {
           
            this.barButtonImportFromExcel.Visibility = BarItemVisibility.Never;
            this.gridDSDoiTuong.Visible = false;
            
        }

        /// <summary>
        /// Saves a changed display order at once: the edited node's DataRowView gives the ID, and
        /// the record with that ID in the shared list is written with UpdateToDB. Other columns and
        /// any error are ignored.
        /// </summary>
        private void tlvDanhSach_CellValueChanged(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
        {
            if (e.Column.FieldName != "STT") return;
            try
            {
                object objRow = tlvDanhSach.GetDataRecordByNode(e.Node);
                DataRowView dtrv = (DataRowView)objRow;
                Guid id = CommonLib.ConvertToGuid(dtrv["ID"]);
                CongViec work = DanhMucCongViec.Instance.GetByID(id);
                if (work != null)
                {
                   work.UpdateToDB();
                }
            }
            catch (Exception ex)
            {
            }
             
        }
    }
}
