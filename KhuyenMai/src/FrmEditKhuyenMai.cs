/*
 * Base form for the promotion editors. It lays out the title, the divider and the bottom buttons,
 * and turns their clicks and the Ctrl shortcuts into calls to virtual methods that a derived form
 * overrides. Save runs CheckFullInfo, then SetProperties, then SetEditState(Saved), and each
 * handler catches its own exceptions and passes them to FrmExceptionNotifier. _EditState keeps the
 * last state passed to SetEditState. PrintDetail is a ready-made grid preview for Print overrides.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraPrinting;
using BasicForms;
using GeneralLibs;

namespace KhuyenMai
{
    /// <summary>
    /// Base of the promotion editors: title, bottom divider and the buttons Edit, Save, Close,
    /// Print, Export and Read from Excel. A derived form checks its input in CheckFullInfo, writes
    /// the promotion in SetProperties and switches its controls in SetEditState.
    /// </summary>
    public class FrmEditKhuyenMai : FrmBase
    {
        /// <summary>
        /// Parameterless, so a subscriber gets no information about the editor that raised it.
        /// </summary>
        public delegate void OnRequestAddNew();

        /// <summary>Raised when the user asks for a new promotion from this editor (Ctrl+N).</summary>
        public event OnRequestAddNew RequestAddNew;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Shows Ctrl+P, Ctrl+E and Ctrl+S on the matching buttons; ProcessCmdKey handles those
        /// keys.
        /// </summary>
        public ToolTip toolTipShortCut;
        protected DividerPanel.Divider divBottom;
        protected DevExpress.XtraEditors.LabelControl lblTitle;
        protected DevExpress.XtraEditors.SimpleButton btnEdit;
        protected DevExpress.XtraEditors.SimpleButton btnSave;
        protected DevExpress.XtraEditors.SimpleButton btnClose;
        protected DevExpress.XtraEditors.SimpleButton btnPrint;
        protected DevExpress.XtraEditors.SimpleButton btnExportToExcel;
        protected DevExpress.XtraEditors.SimpleButton btnReadFromExcelFile;

        /// <summary>The promotion shown; null while a new one is entered.</summary>
        protected ChuongTrinhKhuyenMai _ChuongTrinhKhuyenMai = null;

        /// <summary>
        /// Starts as Undefined and changes only through SetEditState below.
        /// </summary>
        protected EditState _EditState = EditState.Undefined;

        public FrmEditKhuyenMai()
        {
            InitializeComponent();
        }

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
            this.components = new System.ComponentModel.Container();
            this.toolTipShortCut = new System.Windows.Forms.ToolTip(this.components);
            this.divBottom = new DividerPanel.Divider();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.btnEdit = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnExportToExcel = new DevExpress.XtraEditors.SimpleButton();
            this.btnReadFromExcelFile = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(800, 22);
            this.lblTitle.TabIndex = 0;
            // 
            // divBottom
            // 
            this.divBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.divBottom.Location = new System.Drawing.Point(9, 520);
            this.divBottom.Name = "divBottom";
            this.divBottom.Size = new System.Drawing.Size(780, 15);
            this.divBottom.TabIndex = 100;
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrint.Location = new System.Drawing.Point(9, 541);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(63, 23);
            this.btnPrint.TabIndex = 101;
            this.btnPrint.Text = "&In";
            this.toolTipShortCut.SetToolTip(this.btnPrint, "Ctrl+P");
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnReadFromExcelFile
            // 
            this.btnReadFromExcelFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnReadFromExcelFile.Location = new System.Drawing.Point(78, 541);
            this.btnReadFromExcelFile.Name = "btnReadFromExcelFile";
            this.btnReadFromExcelFile.Size = new System.Drawing.Size(129, 23);
            this.btnReadFromExcelFile.TabIndex = 102;
            this.btnReadFromExcelFile.Text = "Đọc từ file Excel";
            this.btnReadFromExcelFile.Click += new System.EventHandler(this.btnReadFromExcelFile_Click);
            // 
            // btnExportToExcel
            // 
            this.btnExportToExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExportToExcel.Location = new System.Drawing.Point(213, 541);
            this.btnExportToExcel.Name = "btnExportToExcel";
            this.btnExportToExcel.Size = new System.Drawing.Size(103, 23);
            this.btnExportToExcel.TabIndex = 103;
            this.btnExportToExcel.Text = "Xuất ra Excel";
            this.btnExportToExcel.Click += new System.EventHandler(this.btnExportToExcel_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEdit.Location = new System.Drawing.Point(588, 541);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(63, 23);
            this.btnEdit.TabIndex = 104;
            this.btnEdit.Text = "S&ửa";
            this.toolTipShortCut.SetToolTip(this.btnEdit, "Ctrl+E");
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(657, 541);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(63, 23);
            this.btnSave.TabIndex = 105;
            this.btnSave.Text = "&Lưu";
            this.toolTipShortCut.SetToolTip(this.btnSave, "Ctrl+S");
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(726, 541);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(63, 23);
            this.btnClose.TabIndex = 106;
            this.btnClose.Text = "Đó&ng";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmEditKhuyenMai
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 576);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.divBottom);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnReadFromExcelFile);
            this.Controls.Add(this.btnExportToExcel);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.KeyPreview = true;
            this.Name = "FrmEditKhuyenMai";
            this.Text = "Chương trình khuyến mại";
            this.ResumeLayout(false);
        }

        #region Phím tắt và nút bấm

        /// <summary>
        /// Handles these four keys before the focused control sees them. Each case returns true
        /// even when its button is disabled or no one listens to RequestAddNew, so the key is
        /// swallowed. An exception from a RequestAddNew subscriber is caught and shown, and the key
        /// then goes on to base.ProcessCmdKey.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    case Keys.Control | Keys.S:
                        // Calls the handler directly and checks Enabled itself, so the shortcut of
                        // a disabled button does nothing.
                        if (btnSave.Enabled) btnSave_Click(btnSave, EventArgs.Empty);
                        return true;
                    case Keys.Control | Keys.E:
                        if (btnEdit.Enabled) btnEdit_Click(btnEdit, EventArgs.Empty);
                        return true;
                    case Keys.Control | Keys.P:
                        if (btnPrint.Enabled) btnPrint_Click(btnPrint, EventArgs.Empty);
                        return true;
                    case Keys.Control | Keys.N:
                        if (RequestAddNew != null) RequestAddNew();
                        return true;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Only switches to Modifying; the derived form's SetEditState decides what becomes
        /// editable.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                SetEditState(EditState.Modifying);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Checks the input, writes the promotion, then shows it read-only. A failed check or
        /// write keeps the form in its editing state with the user's input.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // A false return ends the save without a message; only a throw from CheckFullInfo
                // reaches the notifier.
                if (!CheckFullInfo()) return;
                SetProperties();
                SetEditState(EditState.Saved);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                Print();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            try
            {
                Export2Excel();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnReadFromExcelFile_Click(object sender, EventArgs e)
        {
            try
            {
                ImportFromExcel();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        #endregion

        #region Các phương thức lớp con viết lại

        /// <summary>True when the input is complete; throws a CustomException naming what is wrong.</summary>
        protected virtual bool CheckFullInfo()
        {
            return true;
        }

        /// <summary>Writes the promotion and its details to the database.</summary>
        protected virtual void SetProperties()
        {
        }

        /// <summary>Whether the promotion may still be edited.</summary>
        protected virtual bool AllowEdit()
        {
            return true;
        }

        /// <summary>
        /// Remembers the state and locks or unlocks the editors (FrmBase); the derived form then
        /// enables its own buttons.
        /// </summary>
        protected new virtual void SetEditState(EditState editState)
        {
            // Declared with new, so it hides FrmBase.SetEditState. A call made through a FrmBase
            // reference runs FrmBase's version, skips this one and its overrides, and leaves
            // _EditState unchanged.
            _EditState = editState;
            base.SetEditState(editState);
        }

        /// <summary>
        /// The base versions of Export2Excel, ImportFromExcel and Print do nothing, so their
        /// buttons have no effect until a derived form overrides them.
        /// </summary>
        protected virtual void Export2Excel()
        {
        }

        protected virtual void ImportFromExcel()
        {
        }

        protected virtual void Print()
        {
        }

        /// <summary>Print preview of a grid of this form on A4, with the form's title as header.</summary>
        protected void PrintDetail(GridControl gridControl, bool landscape)
        {
            // A fresh printing system is built for each preview; the link prints the grid as it is
            // shown.
            PrintingSystem printingSystem = new PrintingSystem();
            PrintableComponentLink link = new PrintableComponentLink(printingSystem);
            link.Component = gridControl;
            link.PaperKind = PaperKind.A4;
            link.Landscape = landscape;
            // The title is read from lblTitle when the document is built, and centred in 14pt bold
            // Tahoma in a 40-unit band across the printable width.
            link.CreateReportHeaderArea += delegate (object sender, CreateAreaEventArgs e)
            {
                e.Graph.StringFormat = new BrickStringFormat(System.Drawing.StringAlignment.Center);
                e.Graph.Font = new System.Drawing.Font("Tahoma", 14, System.Drawing.FontStyle.Bold);
                e.Graph.DrawString(lblTitle.Text, System.Drawing.Color.Black,
                    new System.Drawing.RectangleF(0, 0, e.Graph.ClientPageSize.Width, 40), DevExpress.XtraPrinting.BorderSide.None);
            };
            // The document, and with it the header above, is built before ShowPreview opens it.
            link.CreateDocument();
            link.ShowPreview();
        }

        #endregion
    }
}
