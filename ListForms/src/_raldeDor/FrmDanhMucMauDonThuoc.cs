/*
 * Shows the prescription templates held by the shared Lists.DanhMucMauDonThuoc list as a tree, in
 * which each row hangs under the row whose ID is in its MauDonThuocChaID. The constructor
 * subscribes to the list's Change event. LoadData reloads the list from the database, binds its
 * DataView and lays out the columns through InitGridColumnNews. CreateNew and Edit open
 * FrmEditMauDonThuoc and reload the shared list when it closes with OK. Delete runs SQL directly
 * and then reloads. The only edit saved straight from the tree is the display-order value, and
 * Dispose removes the Change subscription.
 */
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using GeneralLibs;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace ListForms._raldeDor
{
    /// <summary>
    /// List form that uses a TreeList in place of the base form's grid, which the Load handler
    /// hides.
    /// </summary>
    public class FrmDanhMucMauDonThuoc : ListForms.FrmBaseListForm
    {
        /// <summary>
        /// Tree bound to the shared list's DataView and nested by MauDonThuocChaID.
        /// </summary>
        private TreeList tlvDSDoiTuong;
        private IContainer components = null;

        public FrmDanhMucMauDonThuoc()
        {
            InitializeComponent();
            // The list is a tree, not the base grid, so the Excel button exports it through here.
            this.ExportExcel += new OnExportExcel(ExportToExcel);
            // Every Change raised by the shared list reloads this form; Dispose removes this
            // handler again.
            Lists.DanhMucMauDonThuoc.Instance.Change += new Lists.DanhMucDoiTuong.ChangeHandler(Instance_Change);
            WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Rebuilds the whole tree whenever the shared list reports a change.
        /// </summary>
        private void Instance_Change()
        {
            LoadData();
        }

        /// <summary>
        /// Reloads the shared list, rebinds the tree, applies column settings, then expands every
        /// node. Any exception ends the load without a message.
        /// </summary>
        public override void LoadData()
        {
            try
            {
                Lists.DanhMucMauDonThuoc.Instance.LoadFromDB();
                tlvDSDoiTuong.DataSource = Lists.DanhMucMauDonThuoc.Instance.DataView;
                // InitGridColumnNews finds columns by field name, so it runs after the DataSource
                // is set and the columns exist.
                InitGridColumnNews();
                tlvDSDoiTuong.ExpandAll();
            }
            catch { }
        }

        public void InitGridColumnNews()
        {
            LocalSettings bns = new LocalSettings();
            // Post-incremented at each column, so MaDon gets 0, TenDon 1, VatTuHangHoa1ID 2,
            // SoLuong 3, HuongDanSuDung 4, MauDonThuocChaID 5 and ThuTuHienThi 6.
            int columnIndex = 0;

            tlvDSDoiTuong.Columns["MaDon"].Caption = "Mã đơn mẫu";
            tlvDSDoiTuong.Columns["MaDon"].Visible = true;
            tlvDSDoiTuong.Columns["MaDon"].Width = 45;
            tlvDSDoiTuong.Columns["MaDon"].VisibleIndex = columnIndex++;

            tlvDSDoiTuong.Columns["TenDon"].Caption = "Tên đơn mẫu";
            tlvDSDoiTuong.Columns["TenDon"].Visible = true;
            tlvDSDoiTuong.Columns["TenDon"].Width = 100;
            tlvDSDoiTuong.Columns["TenDon"].VisibleIndex = columnIndex++;

            // The drug column stores an ID; this lookup shows the matching item's Ten instead, and
            // an empty cell when there is no value.
            var vtHangHoaColumnInfo = new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Ten", "Tên", 20);
            var vtHangHoaRepositoryItemLookUpEdit = new RepositoryItemLookUpEdit();
            vtHangHoaRepositoryItemLookUpEdit.Columns.Add(vtHangHoaColumnInfo);
            vtHangHoaRepositoryItemLookUpEdit.ValueMember = "ID";
            vtHangHoaRepositoryItemLookUpEdit.DisplayMember = "Ten";
            vtHangHoaRepositoryItemLookUpEdit.NullText = "";

            // The drug list behind the lookup comes from one of two sources, chosen by
            // Config.ConnectionStringPMThuoc.
            if (Config.ConnectionStringPMThuoc == "")
            {
                // nghiep vu thong thuong
                vtHangHoaRepositoryItemLookUpEdit.DataSource = Lists.DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDungKHONGKemVatTu().DataView;
            }
            else
            {
                //nghiepv vu pm thuoc
                vtHangHoaRepositoryItemLookUpEdit.DataSource =
                    Lists.DanhMucVatTuHangHoa.VatTuHangHoaForKerDon.DefaultView;
            }

            tlvDSDoiTuong.Columns["VatTuHangHoa1ID"].Caption = "Tên thuốc";
            tlvDSDoiTuong.Columns["VatTuHangHoa1ID"].Visible = true;
            tlvDSDoiTuong.Columns["VatTuHangHoa1ID"].Width = 120;
            tlvDSDoiTuong.Columns["VatTuHangHoa1ID"].VisibleIndex = columnIndex++;
            tlvDSDoiTuong.Columns["VatTuHangHoa1ID"].ColumnEdit = vtHangHoaRepositoryItemLookUpEdit;

            tlvDSDoiTuong.Columns["SoLuong"].Caption = "Số lượng";
            tlvDSDoiTuong.Columns["SoLuong"].Visible = true;
            tlvDSDoiTuong.Columns["SoLuong"].Width = 30;
            tlvDSDoiTuong.Columns["SoLuong"].VisibleIndex = columnIndex++;
            tlvDSDoiTuong.Columns["SoLuong"].Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            // Quantities use the numeric format string from LocalSettings.
            tlvDSDoiTuong.Columns["SoLuong"].Format.FormatString = bns.NumbericFormatString;

            tlvDSDoiTuong.Columns["HuongDanSuDung"].Caption = "Hướng dẫn sử dụng";
            tlvDSDoiTuong.Columns["HuongDanSuDung"].Visible = true;
            tlvDSDoiTuong.Columns["HuongDanSuDung"].Width = 100;
            tlvDSDoiTuong.Columns["HuongDanSuDung"].VisibleIndex = columnIndex++;

            // The parent column looks up the same DataView as the tree, so a child row shows its
            // parent template's TenDon rather than a Guid.
            var dsDvChaColumnInfo = new DevExpress.XtraEditors.Controls.LookUpColumnInfo("TenDon", "Tên", 20);
            var dsDvChaRepositoryItemLookUpEdit = new RepositoryItemLookUpEdit();
            dsDvChaRepositoryItemLookUpEdit.Columns.Add(dsDvChaColumnInfo);
            dsDvChaRepositoryItemLookUpEdit.ValueMember = "ID";
            dsDvChaRepositoryItemLookUpEdit.DisplayMember = "TenDon";
            dsDvChaRepositoryItemLookUpEdit.NullText = "";
            dsDvChaRepositoryItemLookUpEdit.DataSource = Lists.DanhMucMauDonThuoc.Instance.DataView;

            tlvDSDoiTuong.Columns["MauDonThuocChaID"].Caption = "Dịch vụ cha";
            tlvDSDoiTuong.Columns["MauDonThuocChaID"].Visible = true;
            tlvDSDoiTuong.Columns["MauDonThuocChaID"].Width = 110;
            tlvDSDoiTuong.Columns["MauDonThuocChaID"].VisibleIndex = columnIndex++;
            tlvDSDoiTuong.Columns["MauDonThuocChaID"].ColumnEdit = dsDvChaRepositoryItemLookUpEdit;

            // Display order stays hidden; its Visible flag is set to false again after
            // VisibleIndex is assigned, so the column ends up hidden.
            tlvDSDoiTuong.Columns["ThuTuHienThi"].Caption = "Thứ tự hiển thị";
            tlvDSDoiTuong.Columns["ThuTuHienThi"].Visible = false;
            tlvDSDoiTuong.Columns["ThuTuHienThi"].OptionsColumn.AllowEdit = true;
            tlvDSDoiTuong.Columns["ThuTuHienThi"].Width = 10;
            tlvDSDoiTuong.Columns["ThuTuHienThi"].VisibleIndex = columnIndex++;
            tlvDSDoiTuong.Columns["ThuTuHienThi"].Visible = false;

            tlvDSDoiTuong.Columns["TenThuoc_Temp"].Visible = false;

            // The tree is editable, but the loop below turns editing off for every column except
            // the one named colThuTuHienThi. Edits there reach the CellValueChanged handler.
            tlvDSDoiTuong.OptionsBehavior.Editable = true;
            foreach (TreeListColumn col in tlvDSDoiTuong.Columns)
            {
                // The auto filter row matches any part of a cell's text.
                col.OptionsFilter.AutoFilterCondition = DevExpress.XtraTreeList.Columns.AutoFilterCondition.Contains;
                if (col.Name != "colThuTuHienThi")
                    col.OptionsColumn.AllowEdit = false;
                else
                    col.OptionsColumn.AllowEdit = true;
            }

            //end of update grid columns------------------------
            tlvDSDoiTuong.ParentFieldName = "MauDonThuocChaID";
            // The parent field is set after the columns are configured; from then on, rows nest
            // under the row whose ID equals their MauDonThuocChaID.
            tlvDSDoiTuong.ExpandAll();
        }

        /// <summary>
        /// Opens an empty editor; only an OK close reloads the shared list.
        /// </summary>
        public override void CreateNew()
        {
            try
            {
                var frm = new FrmEditMauDonThuoc(null);
                // The reload runs when the editor closes, and errors there are shown and logged.
                frm.FormClosed += (s, e) =>
                {
                    try
                    {
                        if (frm.DialogResult == DialogResult.OK)
                            Lists.DanhMucMauDonThuoc.Instance.LoadFromDB();
                    }
                    catch (Exception ex)
                    {
                        BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
                    }
                };
                CommonLib.ShowToFront(frm);
            }
            catch { }
        }

        /// <summary>
        /// Opens the editor only for a top-level row, one whose parent ID converts to Guid.Empty. A
        /// child row gets a message instead.
        /// </summary>
        protected override void Edit()
        {
            try
            {
                // Reads the first selected node, so with several nodes selected only the first is
                // used.
                Guid selectedDoiTuongId = (Guid)tlvDSDoiTuong.Selection[0]["ID"];
                Guid chaId = CommonLib.ConvertToGuid(tlvDSDoiTuong.Selection[0]["MauDonThuocChaID"]);

                if (chaId == Guid.Empty)
                {
                    var frm = new FrmEditMauDonThuoc(Lists.DanhMucMauDonThuoc.Instance.GetByID(selectedDoiTuongId));
                    frm.FormClosed += (s, e) =>
                    {
                        try
                        {
                            if (frm.DialogResult == DialogResult.OK)
                                Lists.DanhMucMauDonThuoc.Instance.LoadFromDB();
                        }
                        catch (Exception ex)
                        {
                            BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
                        }
                    };
                    CommonLib.ShowToFront(frm);
                }
                else

                    MessageBox.Show("Chỉ có thể mở đơn mẫu (các dòng có mã đơn và tên đơn).");
            }
            catch (Exception ex)
            {
                // Exceptions whose message contains the null-reference text are not shown; any
                // other message appears in a message box.
                if (!ex.Message.Contains("Object reference not set to an instance of an object."))
                    MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Wired in InitializeComponent; a double-click on the tree behaves like the Edit command.
        /// </summary>
        private void tlvDanhMucNhomVatTuHangHoa_DoubleClick(object sender, EventArgs e)
        {
            Edit();
        }

        /// <summary>
        /// After a Yes answer, deletes the selected row and the rows whose MauDonThuocChaID is its
        /// ID. Example: deleting a template removes it and its direct drug lines, and then LoadData
        /// rebuilds the tree.
        /// </summary>
        protected override void Delete()
        {
            try
            {
                Guid selectedDvtId = (Guid)tlvDSDoiTuong.Selection[0]["ID"];
                var dvt = Lists.DanhMucMauDonThuoc.Instance.GetByID(selectedDvtId);
                // An ID not found in the shared list leads to no prompt and no deletion.
                if (dvt != null)
                {
                    if (MessageBox.Show("Bạn có thực sự muốn xóa Đơn thuốc mẫu", "Xác nhận", MessageBoxButtons.YesNo) == DialogResult.No)
                        return;

                    string sSQLxoaMauDonThuoc = string.Format("DELETE FROM [Clinic_MauDonThuoc] WHERE ID = '{0}' OR MauDonThuocChaID = '{0}'", selectedDvtId);

                    CommonLib.RunSQLNonQuery(sSQLxoaMauDonThuoc);

                    LoadData();

                }
            }
            catch (SqlException sqlE)
            {
                // SQL errors are rethrown as CustomException, with the text produced by
                // GetSqlExceptionMessage.
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlE));
            }
            catch (Exception ex)
            {
                // Null-reference errors are dropped, a CustomException is rethrown unchanged, and
                // any other error is rethrown as a plain Exception that carries only its message.
                if (!ex.Message.Contains("Object reference not set to an instance of an object."))
                {
                    if (ex is CustomException)
                        throw ex;
                    else
                        throw new Exception(ex.Message);
                }
            }
        }

        /// <summary>
        /// Exports the tree as it is shown to an .xls file the user picks; nothing happens while
        /// the tree has no data source.
        /// </summary>
        protected void ExportToExcel()
        {
            try
            {
                if (tlvDSDoiTuong.DataSource != null)
                {
                    SaveFileDialog dlgSaveFile = new SaveFileDialog();
                    dlgSaveFile.Title = "Chọn tên file excel để xuất (*.xls)...";
                    dlgSaveFile.Filter = "Excel file|*.xls";

                    if (dlgSaveFile.ShowDialog() == DialogResult.OK)
                    {
                        BasicForms.FrmProgressBar.StartShowProgress();
                        tlvDSDoiTuong.ExportToXls(dlgSaveFile.FileName);
                    }
                }
            }
            catch { }
            // Reached whether the export ran, was cancelled or failed, so FinishShowProgress runs
            // even when StartShowProgress did not.
            BasicForms.FrmProgressBar.FinishShowProgress();
        }

        /// <summary>
        /// Shows the import button, hides the base grid so the tree takes its place, and hooks the
        /// cell-change handler.
        /// </summary>
        private void FrmDanhMucMauDonThuoc_Load(object sender, EventArgs e)
        {
            barButtonImportFromExcel.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            gridDSDoiTuong.Visible = false;
            tlvDSDoiTuong.CellValueChanged += tlvDanhMucNhomVatTuHangHoa_CellValueChanged;
        }

        /// <summary>
        /// Saves only changes to ThuTuHienThi; edits to any other column are ignored here.
        /// </summary>
        private void tlvDanhMucNhomVatTuHangHoa_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column.FieldName != "ThuTuHienThi") return;

            try
            {

                // The tree is bound to a DataView, so each node's record is a DataRowView.
                object row = tlvDSDoiTuong.GetDataRecordByNode(e.Node);
                DataRowView rowV = (DataRowView)row;
                Guid thanhVienID = CommonLib.ConvertToGuid(rowV["ID"]);
                var thanhVien = Lists.DanhMucMauDonThuoc.Instance.GetByID(thanhVienID);
                if (thanhVien != null)
                {
                    // The record is looked up again by ID in the shared list and saved from there.
                    // Any failure while saving is reported and the grid is reloaded from the database.
                    thanhVien.UpdateToDB();
                }
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
                LoadData();
            }
        }

        #region Component Designer

        /// <summary>
        /// Removing the Change handler keeps the shared list from calling LoadData on a disposed
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Lists.DanhMucMauDonThuoc.Instance.Change -= new Lists.DanhMucDoiTuong.ChangeHandler(Instance_Change);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the tree to fill the form with an auto filter row and the double-click handler.
        /// ParentFieldName starts empty and is set in InitGridColumnNews.
        /// </summary>
        private void InitializeComponent()
        {
            tlvDSDoiTuong = new TreeList();
            ((ISupportInitialize)tlvDSDoiTuong).BeginInit();
            SuspendLayout();
            // 
            // tlvDanhMucNhomVatTuHangHoa
            // 
            tlvDSDoiTuong.Dock = DockStyle.Fill;
            tlvDSDoiTuong.Location = new Point(0, 31);
            tlvDSDoiTuong.Name = "tlvDanhMucNhomVatTuHangHoa";
            tlvDSDoiTuong.OptionsBehavior.EnableFiltering = true;
            tlvDSDoiTuong.OptionsPrint.UsePrintStyles = true;
            tlvDSDoiTuong.OptionsView.ShowAutoFilterRow = true;
            tlvDSDoiTuong.ParentFieldName = "";
            tlvDSDoiTuong.Size = new Size(1016, 542);
            tlvDSDoiTuong.TabIndex = 24;
            tlvDSDoiTuong.DoubleClick += tlvDanhMucNhomVatTuHangHoa_DoubleClick;
            // 
            // FrmDanhMucMauDonThuoc
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            ClientSize = new Size(1016, 573);
            Controls.Add(tlvDSDoiTuong);
            Location = new Point(0, 0);
            Name = "FrmDanhMucMauDonThuoc";
            Text = "Danh mục dịch vụ";
            Load += FrmDanhMucMauDonThuoc_Load;
            Controls.SetChildIndex(tlvDSDoiTuong, 0);
            ((ISupportInitialize)tlvDSDoiTuong).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
