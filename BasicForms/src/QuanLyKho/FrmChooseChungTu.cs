/*
 * Runs a caller-supplied SQL query against the invoice connection, shows the rows in a read-only
 * grid with six fixed columns, and hands one chosen row back through _SelectedRow. On load the
 * columns are built, the data is bound, and numbers are formatted; errors there are shown and
 * logged instead of propagating. Both the OK button and a grid double-click copy the first
 * selected row into _SelectedRow, and the double-click also sets the OK dialog result.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BasicForms;
using Lists;
using GeneralLibs;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace QuanLyKho
{
    public partial class FrmChooseChungTu : FrmOKCancel
    {
        /// <summary>
        /// Stays null until ChoosedRows finds a selected row; callers read it after the dialog
        /// returns.
        /// </summary>
        public DataRow _SelectedRow = null;
        /// <summary>
        /// Held until Load so that the query runs only after the grid columns exist.
        /// </summary>
        string _SQL = "";

        public FrmChooseChungTu(string sql)
        {
			InitializeComponent();
            _SQL = sql;
        }

        /// <summary>
        /// Each FieldName must match a column name returned by the query; i gives consecutive
        /// VisibleIndex values 0 through 5.
        /// </summary>
        private void InitColumn()
        {

            int i = 0;
            GridColumn gc;
            gc = new GridColumn();
            gc.Caption = "Số chứng từ";
            gc.FieldName = "So";
            gc.Name = "colSo";
            gc.Width = 45;
            gc.Visible = true;
            gc.VisibleIndex = i++;
            gc.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            gc.SummaryItem.DisplayFormat = "Count = {0:### ### ### ###}";
            gridViewDsChungTu.Columns.Add(gc);

            gc = new GridColumn();
            gc.Caption = "Ngày";
            gc.FieldName = "Ngay";
            gc.Name = "colNgay";
            gc.Width = 45;
            gc.Visible = true;
            gc.VisibleIndex = i++;
            gridViewDsChungTu.Columns.Add(gc);

            gc = new GridColumn();
            gc.Caption = "Đối tác";
            gc.FieldName = "DoiTac";
            gc.Name = "colDoiTac";
            gc.Width = 80;
            gc.Visible = true;
            gc.VisibleIndex = i++;
            gridViewDsChungTu.Columns.Add(gc);

            gc = new GridColumn();
            gc.Caption = "Mức thuế";
            gc.FieldName = "MucThueSuat";
            gc.Name = "colMucThueSuat";
            gc.Width = 25;
            gc.Visible = true;
            gc.VisibleIndex = i++;
            gridViewDsChungTu.Columns.Add(gc);

            gc = new GridColumn();
            gc.Caption = "Mã thuế";
            gc.FieldName = "MaThueSuat";
            gc.Name = "colMaThueSuat";
            gc.Width = 25;
            gc.Visible = true;
            gc.VisibleIndex = i++;
            gridViewDsChungTu.Columns.Add(gc);

            gc = new GridColumn();
            gc.Caption = "Số tiền";
            gc.FieldName = "SoTienNT";
            // The field is SoTienNT while the column name is colSoTienQD; any lookup by name must
            // use the latter.
            gc.Name = "colSoTienQD";
            gc.Width = 50;
            gc.Visible = true;
            gc.VisibleIndex = i++;
            gridViewDsChungTu.Columns.Add(gc);

        }
        private void FrmChooseChungTu_Load(object sender, EventArgs e)
        {
            // Keeps the designer from building columns and running SQL.
            if (DesignMode) return;
            try
            {

                // Columns come first so that binding fills them; number formatting runs last, over
                // the columns already in place.
                InitColumn();
                LoadData(_SQL);
                FrmBase.FormatNumberInGridView(gridViewDsChungTu);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        public virtual void LoadData(string sql)
        {
            try
            {
                // Blank or whitespace-only SQL leaves the grid unbound. A null sql throws here,
                // and Load's handler reports it.
                if (sql.Trim() == "")
                    return;
                DataTable _tlieu = CommonLib.GetDataBySql(sql, LocalSettings.ConnectionStringDMInvoice);               
                gridControlDsChungTu.DataSource = _tlieu;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void btnOK_Click_1(object sender, EventArgs e)
        {
            ChoosedRows();
        }

        private void ChoosedRows()
        {

            // With several rows selected only the first index is used; with none, _SelectedRow
            // keeps its previous value.
            int[] selectedRows = gridViewDsChungTu.GetSelectedRows();
            int row;
            foreach (int i in selectedRows)
            {
                row = i;
                _SelectedRow = gridViewDsChungTu.GetDataRow(row);
                break;
            }            
        }
        private void gridControlDsChungTu_DoubleClick(object sender, EventArgs e)
        {
            try
            {                
                ChoosedRows();
                // Closes the dialog with OK even when no row was selected.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
	}
}
