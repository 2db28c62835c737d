using System;
using System.Windows.Forms;

namespace ListForms
{
    /// <summary>
    /// List form with a panel on the left (pnMain) where the derived form puts its group chooser;
    /// the grid fills the rest. Export to Excel goes through ExportFromExcel.
    /// </summary>
    public partial class FrmBaseListForm2 : FrmBaseListForm
    {
        public FrmBaseListForm2()
        {
            InitializeComponent();
            this.ExportExcel += new OnExportExcel(FrmBaseListForm2_ExportExcel);
        }

        private void FrmBaseListForm2_ExportExcel()
        {
            try
            {
                this.ExportFromExcel();
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Called by the Excel button when the grid has no data source bound; the base writes the
        /// grid as it is shown.
        /// </summary>
        protected virtual void ExportFromExcel()
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Title = "Chọn tên file excel để xuất (*.xls)...";
            saveFileDialog.Filter = "Excel file|*.xls";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
                gridDSDoiTuong.ExportToXls(saveFileDialog.FileName);
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnMain = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pnMain)).BeginInit();
            this.SuspendLayout();
            // 
            // pnMain
            // 
            this.pnMain.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnMain.Location = new System.Drawing.Point(0, 31);
            this.pnMain.Name = "pnMain";
            this.pnMain.Size = new System.Drawing.Size(201, 385);
            this.pnMain.TabIndex = 19;
            // 
            // FrmBaseListForm2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(792, 416);
            this.Controls.Add(this.pnMain);
            // The grid is docked Fill: it must come before the panel in z-order so it takes only
            // the room the panel leaves.
            this.Controls.SetChildIndex(this.pnMain, 1);
            this.Controls.SetChildIndex(this.gridDSDoiTuong, 0);
            this.Name = "FrmBaseListForm2";
            ((System.ComponentModel.ISupportInitialize)(this.pnMain)).EndInit();
            this.ResumeLayout(false);
        }

        protected DevExpress.XtraEditors.PanelControl pnMain;
    }
}
