/*
 * Shows the card-tier records of the shared DanhMucHangThe singleton in a tree list, with rows
 * nested under their parent tier through the HangTheChaID field. The constructor subscribes to the
 * singleton's Change event, so each change calls LoadData, which rebinds the data view and
 * reapplies the column layout. Dispose removes that subscription. Edit and a double-click open
 * FrmEditHangThe for the first selected row, CreateNew opens it with null, and Delete asks for
 * confirmation before deleting from the database. Excel export writes the tree to a .xls file the
 * user picks.
 */
namespace ListForms
{
    using BasicForms;
    using System;
    using System.ComponentModel;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraTreeList.Columns;
    using GeneralLibs;

    public class FrmDanhMucHangThe : FrmBaseListForm
    {
        /// <summary>
        /// Bound to the singleton's DataView in LoadData; ParentFieldName set in
        /// InitializeComponent builds the hierarchy.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList tlvDanhMucHangThe;
        private IContainer components;


        public FrmDanhMucHangThe()
        {
            this.InitializeComponent();
            // The singleton keeps a reference to this handler, so Dispose has to remove it again.
            Lists.DanhMucHangThe.Instance.Change += this.Instance_Change;
            this.barButtonImportFromExcel.Visibility = BarItemVisibility.Always;
        }

        private void FrmDanhMucHangThe_ExportExcel()
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Title = "Chọn tên file excel để xuất (*.xls)...";
            dialog.Filter = "Excel file|*.xls";
            // Cancelling the dialog does nothing; the progress bar starts only once a file name is
            // chosen.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                FrmProgressBar.StartShowProgress();
                this.tlvDanhMucHangThe.ExportToXls(dialog.FileName);
            }
        }

        private void FrmDanhMucHangThe_Load(object sender, EventArgs e)
        {
            if (!base.DesignMode)
            {
                // Hides the base form's grid so only the tree list shows; skipped at design time
                // so the designer still displays it.
                base.gridDSDoiTuong.Visible = false;
                this.tlvDanhMucHangThe.OptionsBehavior.Editable = false;
            }
        }

        public void InitGridColumnNews()
        {
            // Post-increment gives the shown columns their order: Ma 0, Ten 1, PhanTramCK 2,
            // MucDiemDatDuoc 3, MucDiemDatDuoc2 4, SoNgayDuyTri 5.
            int visibleIndex = 0;
            // Every column is hidden first, so only the six set up below are visible. Any
            // exception thrown here is swallowed by the catch in LoadData.
            foreach (TreeListColumn tlcol in this.tlvDanhMucHangThe.Columns)
            {
                tlcol.Visible = false;
            }

            this.tlvDanhMucHangThe.Columns["Ma"].Caption = "Mã";
            this.tlvDanhMucHangThe.Columns["Ma"].Visible = true;
            this.tlvDanhMucHangThe.Columns["Ma"].VisibleIndex = visibleIndex++;

            this.tlvDanhMucHangThe.Columns["Ten"].Caption = "Tên";
            this.tlvDanhMucHangThe.Columns["Ten"].Visible = true;
            this.tlvDanhMucHangThe.Columns["Ten"].VisibleIndex = visibleIndex++;

            this.tlvDanhMucHangThe.Columns["PhanTramCK"].VisibleIndex = visibleIndex++;
            // Numeric columns share the format string from the system settings.
            this.tlvDanhMucHangThe.Columns["PhanTramCK"].Format.FormatString = LocalSettings.HeThong._NumbericFormatString;
            this.tlvDanhMucHangThe.Columns["PhanTramCK"].Format.FormatType = FormatType.Numeric;
            this.tlvDanhMucHangThe.Columns["PhanTramCK"].Caption = "% CK bán lẻ";
            this.tlvDanhMucHangThe.Columns["PhanTramCK"].Visible = true;

            this.tlvDanhMucHangThe.Columns["MucDiemDatDuoc"].Format.FormatString = LocalSettings.HeThong._NumbericFormatString;
            this.tlvDanhMucHangThe.Columns["MucDiemDatDuoc"].Format.FormatType = FormatType.Numeric;
            this.tlvDanhMucHangThe.Columns["MucDiemDatDuoc"].Caption = "Mức doanh số từ";
            this.tlvDanhMucHangThe.Columns["MucDiemDatDuoc"].Visible = true;
            this.tlvDanhMucHangThe.Columns["MucDiemDatDuoc"].VisibleIndex = visibleIndex++;

            this.tlvDanhMucHangThe.Columns["MucDiemDatDuoc2"].Format.FormatString = LocalSettings.HeThong._NumbericFormatString;
            this.tlvDanhMucHangThe.Columns["MucDiemDatDuoc2"].Format.FormatType = FormatType.Numeric;
            this.tlvDanhMucHangThe.Columns["MucDiemDatDuoc2"].Caption = "Mức doanh số đến";
            this.tlvDanhMucHangThe.Columns["MucDiemDatDuoc2"].Visible = true;
            this.tlvDanhMucHangThe.Columns["MucDiemDatDuoc2"].VisibleIndex = visibleIndex++;


            this.tlvDanhMucHangThe.Columns["SoNgayDuyTri"].Format.FormatString = LocalSettings.HeThong._NumbericFormatString;
            this.tlvDanhMucHangThe.Columns["SoNgayDuyTri"].Format.FormatType = FormatType.Numeric;
            this.tlvDanhMucHangThe.Columns["SoNgayDuyTri"].Caption = "Số ngày tính doanh số";
            this.tlvDanhMucHangThe.Columns["SoNgayDuyTri"].Visible = true;
            this.tlvDanhMucHangThe.Columns["SoNgayDuyTri"].VisibleIndex = visibleIndex++;
            
            // Shared helper applied after the per-column settings.
            FrmBase.FormatNumberInTreeList(this.tlvDanhMucHangThe);
        }

        protected override void Delete()
        {
            try
            {
                // With nothing selected, Selection[0] throws; the general catch below rethrows it
                // as a plain Exception with the same message.
                Guid hanghanh_id = (Guid)this.tlvDanhMucHangThe.Selection[0]["ID"];
                Lists.HangThe entity = (Lists.HangThe)Lists.DanhMucHangThe.Instance.GetByProperty("ID", hanghanh_id);
                // The record is deleted only if it is found and the user answers Yes.
                if ((entity != null) && 
                    (MessageBox.Show("Bạn có thực sự muốn xóa HangThe", "Xác nhận", MessageBoxButtons.YesNo) == DialogResult.Yes))
                    entity.DeleteFromDB();
            }
            catch (SqlException sqlex)
            {
                // SQL errors become a CustomException whose message comes from the shared helper.
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlex));
            }
            catch (Exception ex)
            {
                // A CustomException passes through unchanged; any other exception is replaced by a
                // plain Exception that keeps only the message.
                if (ex is CustomException)
                    throw ex;

                throw new Exception(ex.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Undoes the subscription made in the constructor.
                Lists.DanhMucHangThe.Instance.Change -= this.Instance_Change;
            }
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void Edit()
        {
            try
            {
                Guid hanghanh_id = (Guid)this.tlvDanhMucHangThe.Selection[0]["ID"];
                Lists.HangThe entity = (Lists.HangThe)Lists.DanhMucHangThe.Instance.GetByID(hanghanh_id);
                // Runs as a modal dialog; the tree updates through the Change event, not through
                // this call.
                new FrmEditHangThe(entity).ShowDialog();
            }
            catch (SqlException sqlex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;

                throw new Exception(ex.Message);
            }
        }

        private void Instance_Change()
        {
            // Runs whenever the singleton reports a change, and rebuilds the whole tree.
            this.LoadData();
        }
        

        public override void LoadData()
        {
            try
            {
                this.tlvDanhMucHangThe.DataSource = Lists.DanhMucHangThe.Instance.DataView;

                // Runs after each bind so the captions, formats and order apply to the columns of
                // the newly bound view.
                this.InitGridColumnNews();
            }
            catch
            {
            }
        }

        private void InitializeComponent()
        {
            this.tlvDanhMucHangThe = new DevExpress.XtraTreeList.TreeList();
            ((System.ComponentModel.ISupportInitialize)(this.tlvDanhMucHangThe)).BeginInit();
            this.SuspendLayout();
            // 
            // tlvDanhMucHangThe
            // 
            this.tlvDanhMucHangThe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlvDanhMucHangThe.Location = new System.Drawing.Point(0, 26);
            this.tlvDanhMucHangThe.Name = "tlvDanhMucHangThe";
            this.tlvDanhMucHangThe.ParentFieldName = "HangTheChaID";
            this.tlvDanhMucHangThe.Size = new System.Drawing.Size(592, 390);
            this.tlvDanhMucHangThe.TabIndex = 23;
            this.tlvDanhMucHangThe.DoubleClick += new System.EventHandler(this.TlvDanhMucHangThe_DoubleClick);
            // 
            // FrmDanhMucHangThe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(592, 416);
            this.Controls.Add(this.tlvDanhMucHangThe);
            this.Name = "FrmDanhMucHangThe";
            this.Text = "Danh mục hạng thẻ";
            this.ExportExcel += new ListForms.FrmBaseListForm.OnExportExcel(this.FrmDanhMucHangThe_ExportExcel);
            this.Load += new System.EventHandler(this.FrmDanhMucHangThe_Load);
            this.Controls.SetChildIndex(this.tlvDanhMucHangThe, 0);
            ((System.ComponentModel.ISupportInitialize)(this.tlvDanhMucHangThe)).EndInit();
            this.ResumeLayout(false);

        }

        private void TlvDanhMucHangThe_DoubleClick(object sender, EventArgs e)
        {
            // A double-click edits the first selected row.
            this.Edit();
        }

        public override void CreateNew()
        {
            try
            {
                // A null entity opens the edit form for a new record; any exception is silently
                // swallowed.
                new FrmEditHangThe(null).ShowDialog();
            }
            catch (Exception)
            {
            }
        }

    }
}
