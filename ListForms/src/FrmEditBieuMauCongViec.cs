/*
 * Lets the user pick which work items (CongViec rows) belong to a template and saves them as child
 * BieuMauCongViec rows under one master record. FillData loads every CongViec row, left-joined to
 * the current master's child rows, into a tree list with a Checked column, and pre-checks the rows
 * that already belong to the template. Checking a node in the tree spreads the value to its
 * descendants, and checking a leaf also checks its direct parent. The save button validates the
 * two text fields, then Save rewrites the master and its children inside one SQL transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GeneralLibs;
using Lists;
using DevExpress.XtraEditors;
using System.Data.SqlClient;
using System.Data;
using BasicForms;
using DevExpress.XtraTreeList.Nodes;
using System.Collections;
using DevExpress.XtraTreeList;

namespace ListForms
{
    public partial class FrmEditBieuMauCongViec : FrmBaseEditForm
    {
        private Label label3;
        private TextEdit txtMa;
        private Label label13;
        protected SimpleButton btnLuuDongLocal;
        private TextEdit txtTen;
        private DevExpress.XtraTreeList.TreeList treeList1;
        /// <summary>
        /// Null when the form is opened for a new template: FillData uses that to choose create or
        /// edit mode and fills it with a new object. Save reads its ID to link the child rows.
        /// </summary>
        private BieuMauCongViec _MasterBieuMauCongViec = null;

        /// <summary>
        /// Opens the form in edit mode for an existing template record.
        /// </summary>
        public FrmEditBieuMauCongViec(BieuMauCongViec BieuMauCongViec)
        {
            InitializeComponent();
            _MasterBieuMauCongViec = BieuMauCongViec;
        }

        /// <summary>
        /// Leaves the master record null, so FillData treats the form as creating a new template.
        /// Errors here are shown and logged instead of being thrown to the caller.
        /// </summary>
        public FrmEditBieuMauCongViec(string ma, string ten)
        {
            try
            {
                InitializeComponent();
                txtMa.EditValue = ma;
                txtTen.EditValue = ten;
                txtMa.Focus();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Read again on every access. A DataTable source is returned as is, so edits to it reach
        /// the tree. A DataView source goes through ToTable, which builds a new table, so changes
        /// made to that result are not seen by the grid. Any other source gives null.
        /// </summary>
        private DataTable _GridDataSouce
        {
            get
            {
                if (treeList1.DataSource is DataTable)
                    return treeList1.DataSource as DataTable;
                else
                    if (treeList1.DataSource is DataView)
                    return (treeList1.DataSource as DataView).ToTable();
                else
                    return null;  
            }
        }

        protected override void FillData()
        {
            try
            {
                String defaultCode = "MAU";
                // The code field gets a value that CommonLib computes from the table name, the
                // column name and the "MAU" prefix. In edit mode the branch below replaces it with
                // the stored code.
                txtMa.Text = CommonLib.GetSoChungTuMacDinhTangDanTheoCot("BieuMauCongViec", "Ma", defaultCode);
                txtTen.Select();

                // These two fields turn the flat query result into a hierarchy. CVID (CongViec.ID)
                // is each node's key and CongViecChaID points to its parent.
                treeList1.KeyFieldName = "CVID";
                treeList1.ParentFieldName = "CongViecChaID";

                if (_MasterBieuMauCongViec == null)
                {
                    this.Text = "Thêm mới biễu mẫu công việc trong sự kiện";
                    _MasterBieuMauCongViec = DanhMucBieuMauCongViec.Instance.NewDoiTuong();
                    // Each CongViec row appears once, or once per matching template row because of
                    // the left join. Checked starts as false on every row.
                    string sql = @"SELECT CONVERT(Bit,0) Checked, A.ID CVID, A.Ten TenCongViec, A.CongViecChaID, B.* FROM [CongViec] A LEFT JOIN [BieuMauCongViec] B ON A.ID = B.CongViecID AND B.BieuMauCongViecChaID = '00000000-0000-0000-0000-000000000000'";
                    treeList1.DataSource = CommonLib.GetDataBySql(sql);
                    _EditState = EditState.CreatingNew;
                }
                else
                {
                    this.Text = "Sửa thông tin biễu mẫu công việc trong sự kiện";
                    txtTen.EditValue = _MasterBieuMauCongViec.Ten;
                    txtMa.Text = _MasterBieuMauCongViec.Ma;

                    string sql = string.Format(@"SELECT CONVERT(Bit,0) Checked, A.ID CVID, A.Ten TenCongViec, A.CongViecChaID, B.*  
FROM [CongViec] A LEFT JOIN [BieuMauCongViec] B ON A.ID = B.CongViecID AND B.BieuMauCongViecChaID = '{0}' 
", _MasterBieuMauCongViec.ID);
                    treeList1.DataSource = CommonLib.GetDataBySql(sql);
                    // A row counts as already in the template when the joined CongViecID converts
                    // to a Guid other than Guid.Empty.
                    for (int i = 0; i < _GridDataSouce.Rows.Count; i++)
                    {
                        DataRow dataRow = _GridDataSouce.Rows[i];

                        Guid congviecId = CommonLib.ConvertToGuid(dataRow["CongViecID"]);
                        if (congviecId != Guid.Empty)
                            dataRow["Checked"] = true;
                    }

                    // Accepting the changes makes the pre-checked values the rows' original state,
                    // so they do not show up as user edits.
                    _GridDataSouce.AcceptChanges();

                    _EditState = EditState.Modifying;
                }

                // The query also returns every B.* column. All columns are hidden first, then only
                // Checked (position 0) and TenCongViec (position 1) are shown again.
                foreach (DevExpress.XtraTreeList.Columns.TreeListColumn col in treeList1.Columns)
                {
                    col.Visible = false;
                }
                int visIndex = 0; 

                treeList1.Columns["Checked"].Caption = "Nằm trong mẫu"; ;
                treeList1.Columns["Checked"].Visible = true;
                treeList1.Columns["Checked"].Width = 50;
                treeList1.Columns["Checked"].VisibleIndex = visIndex++;

                treeList1.Columns["TenCongViec"].Caption = "Tên công việc";
                treeList1.Columns["TenCongViec"].Visible = true;
                treeList1.Columns["TenCongViec"].Width = 500;
                treeList1.Columns["TenCongViec"].VisibleIndex = visIndex++;

                DevExpress.XtraEditors.Controls.LookUpColumnInfo name = new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Tên", "Tên", 20);
                DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rep = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
                rep.Columns.Add(name);
                rep.ValueMember = "ID";
                rep.DisplayMember = "Ten";
                rep.NullText = "";
                rep.DataSource = DanhMucCongViec.Instance.DataView;

                // Expanding every node shows the whole hierarchy, so nested items can be checked
                // without opening parents by hand.
                treeList1.ExpandAll();

                _GridDataSouce.ColumnChanged += _GridDataSouce_ColumnChanged;
            }
            catch (Exception ep)
            {
                throw ep;
            }
        }

        /// <summary>
        /// Adds every descendant of parent, but not parent itself, depth first in pre-order.
        /// Example: if A has children B and D, and B has child C, the list gets B, C, D.
        /// </summary>
        void selectChildren(TreeListNode parent, ArrayList selectedNodes)
        {
            IEnumerator enumerator = parent.Nodes.GetEnumerator();
            while (enumerator.MoveNext())
            {
                TreeListNode node = (TreeListNode)enumerator.Current;
                selectedNodes.Add(node);
                if (node.HasChildren)
                    selectChildren(node, selectedNodes);
            }
        }

        void _GridDataSouce_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
        }

        /// <summary>
        /// The name is checked before the code. The first empty field gets focus and a
        /// CustomException is thrown. Callers rely on that exception, not on the return value, to
        /// stop the save.
        /// </summary>
        protected bool CheckFullInfo()
        {
            if (txtTen.Text.Trim() == "")
            {
                txtTen.Focus();
                throw new CustomException("Cần điền tên biễu mẫu công việc trong sự kiện mẫu", ExceptionType.LackOfInputInfo);
            }

            if (txtMa.Text.Trim() == "")
            {
                txtMa.Focus();
                throw new CustomException("Cần điền mã biễu mẫu công việc trong sự kiện mẫu", ExceptionType.LackOfInputInfo);
            }

            return true;
        }

        /// <summary>
        /// The delete, the master write and every child insert run on one connection and one
        /// transaction. Any failure rolls everything back and rethrows, and finally closes the
        /// connection either way. The form closes with OK only after the commit.
        /// </summary>
        private void Save()
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            SqlTransaction trans = null;
            try
            {
                conn.Open();
                SqlCommand comm = conn.CreateCommand();
                trans = conn.BeginTransaction();
                comm.Transaction = trans;

                // xóa hết dữ liệu cũ
                string sqlText = string.Format("DELETE FROM BieuMauCongViec WHERE BieuMauCongViecChaID= '{0}'", _MasterBieuMauCongViec.ID);
                comm.CommandText = sqlText;
                comm.ExecuteNonQuery();

                // The child rows below are linked to the ID of whatever object this switch leaves
                // in the field. In create mode that is the freshly made object that is inserted
                // here.
                switch (_EditState)
                {
                    case EditState.CreatingNew:
                        _MasterBieuMauCongViec = DanhMucBieuMauCongViec.Instance.NewDoiTuong();
                        _MasterBieuMauCongViec.Ten = txtTen.Text.Trim();
                        _MasterBieuMauCongViec.Ma = txtMa.Text.Trim();
                        _MasterBieuMauCongViec.STT = 0;
                        _MasterBieuMauCongViec.InsertToDB(comm);
                        break;
                    case EditState.Modifying:
                        _MasterBieuMauCongViec.Ten = txtTen.Text.Trim();
                        _MasterBieuMauCongViec.Ma = txtMa.Text.Trim();
                        _MasterBieuMauCongViec.STT = 0;
                        _MasterBieuMauCongViec.UpdateToDB(comm);
                        break;
                }

                // Rows are visited in DataTable order, not tree order. Each checked row inserts
                // one child row. STT is the row index plus 2, so index 0 gets 2 and index 5 gets
                // 7.
                for (int i = 0; i < _GridDataSouce.Rows.Count; i++)
                {
                    DataRow dataRow = _GridDataSouce.Rows[i];

                    if (CommonLib.ConvertToBool(dataRow["Checked"]))
                    {
                        Guid congviecId = CommonLib.ConvertToGuid(dataRow["CVID"]);

                        BieuMauCongViec BMCongViec = DanhMucBieuMauCongViec.Instance.NewDoiTuong();
                        BMCongViec = DanhMucBieuMauCongViec.Instance.NewDoiTuong();
                        BMCongViec.BieuMauCongViecChaID = _MasterBieuMauCongViec.ID;
                        BMCongViec.CongViecID = congviecId;
                        BMCongViec.STT = i + 2; // bo cho dong dau tien la dong tieu de
                        BMCongViec.InsertOrUpdate(comm);
                    }
                }

                trans.Commit();

                DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                if (trans != null)
                    trans.Rollback();
                throw ex;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Validation and save share one handler. An exception from either is shown and logged, and
        /// the form stays open so the user can correct the input.
        /// </summary>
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

        private void btnThemHangHoa_Click(object sender, EventArgs e)
        {
            try
            {
                
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Only edits to the Checked column are handled. The edited node is taken to be the focused
        /// node. Its new value is written right away, because during CellValueChanging the value is
        /// not yet stored.
        /// </summary>
        private void treeList1_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                switch (e.Column.FieldName)
                {
                    case "Checked":
                        TreeListNode currentNode = treeList1.FocusedNode;
                        bool curentValue = CommonLib.ConvertToBool(e.Value);

                        ArrayList selectedNodes = new ArrayList();
                        selectChildren(currentNode, selectedNodes);
                        if (currentNode != e.Value) currentNode["Checked"] = e.Value;
                        // A node with descendants passes the new value, checked or unchecked, to
                        // all of them. For example, unchecking a parent clears every nested item.
                        // A leaf only changes its direct parent, and only when it is being
                        // checked. Unchecking a leaf leaves the parent as it is.
                        if (selectedNodes.Count > 0)
                        {
                            foreach (TreeListNode node in selectedNodes)
                            {
                                DataRowView row = (DataRowView)treeList1.GetDataRecordByNode(node);
                                if (CommonLib.ConvertToBool(row["Checked"]) != curentValue)
                                    row["Checked"] = curentValue;
                            }
                        }
                        else
                        {
                            if (currentNode.ParentNode != null)
                            {
                                DataRowView parentRow = (DataRowView)treeList1.GetDataRecordByNode(currentNode.ParentNode);
                                if (!CommonLib.ConvertToBool(parentRow["Checked"]) && curentValue)
                                    parentRow["Checked"] = curentValue;
                            }
                        }
                        break; ;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }

        }

    }

}
