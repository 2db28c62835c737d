/*
 * Prints either a component passed in by the caller or a DataTable bound to a hidden grid, through
 * a DevExpress PrintableComponentLink, with a report header and an optional report footer drawn in
 * code. Each print method copies its texts and alignments into private fields, detaches the report
 * footer handler, attaches the report header handler and, in the footer overloads, the footer
 * handler again. Each then calls CreateDocument and ShowPreview in that order. Both handlers run
 * inside CreateDocument and read only those fields, so every field must hold the current call's
 * values before CreateDocument starts. Most overloads also rebuild the page footer to show the
 * build time and page number. The fields live on the form instance, so any value a call does not
 * overwrite carries over into the next print.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;
using System.Collections;
using Vouchers;
using DevExpress.XtraPrintingLinks;
using System.Resources;
using GeneralLibs;


namespace BasicForms
{
	/// <summary>
	/// Base form that prints a grid, or any IPrintable, on A4 with a preview. Derived forms call
	/// one of the PrintWithHeader or PrintWithHeaderAndFooter overloads. Each overload stores its
	/// texts in the fields below, which the report header and footer handlers then read while
	/// CreateDocument builds the pages.
	/// </summary>
	public class FrmSupportPrintableComponents : FrmClose
    {
        /// <summary>
        /// Owns printableComponentLink and is the document that the preview shows.
        /// </summary>
        private DevExpress.XtraPrinting.PrintingSystem printingSystem;
        /// <summary>
        /// Protected so derived forms can reach the link. Every print overload sets its Component,
        /// PaperKind and Landscape again before building, so those three settings always come from
        /// the latest call.
        /// </summary>
        protected DevExpress.XtraPrinting.PrintableComponentLink printableComponentLink;
        /// <summary>
        /// This grid stays hidden and only serves as the print source for the DataTable overloads.
        /// </summary>
        protected DevExpress.XtraGrid.GridControl gridControlPrinting;
        /// <summary>
        /// Main view of the hidden grid. The DataTable overloads rebind the grid, pass this view to
        /// FormatNumberInGridView and best-fit its columns each time, so the column widths follow
        /// the table of the current call.
        /// </summary>
        protected DevExpress.XtraGrid.Views.Grid.GridView gridViewPrinting;
        /// <summary>
        /// Grid lookup editors registered in the hidden grid's repository, so columns of that grid
        /// can refer to them. The designer sets their value members to DoiTuongNghiepVuID and
        /// TienTeID, with Ten as the display member, and gives each its own dropdown view.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemLookUpEditDoiTuongNghiepVu;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit1View;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemGridLookUpEditTienTe;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        /// <summary>
        /// These fields keep their values between calls on the same form instance. An overload that
        /// takes no footer or alignment arguments leaves whatever an earlier call stored in those
        /// fields.
        /// </summary>
        private bool _PrintTenCongTy;
        /// <summary>
        /// When true, the header gets two rows, address and phone, which together take 50 units of
        /// height before the title.
        /// </summary>
        private bool _PrintDiaChiDienThoai;
        private System.ComponentModel.IContainer components = null;

        public DanhSachChungTu _DanhSachChungTu = new DanhSachChungTu();
        public ArrayList listChungTuID = new ArrayList();
        private string _Title = "";
        private string _MoreHeader1 = "";
        private string _MoreHeader2 = "";
        private string _MoreHeader3 = "";
        private string _MoreHeader4 = "";
        /// <summary>
        /// Alignment is matched case-insensitively against "CENTER" and "RIGHT". Any other value,
        /// including the empty default, means left alignment. The value must not be null, because
        /// ToUpper is called on it.
        /// </summary>
        private string _AlignMoreHeader1 = "";
        private string _AlignMoreHeader2 = "";
        private string _AlignMoreHeader3 = "";
        private string _AlignMoreHeader4 = "";
        /// <summary>
        /// Footer texts 1 to 4 for the report footer. Which of them are empty, not which overload
        /// stored them, decides the footer layout. None may be null, because the footer handler
        /// reads Length on each one it reaches.
        /// </summary>
        private string _Footer1 = "";
        private string _Footer2 = "";
        private string _Footer3 = "";
        private string _Footer4 = "";
        /// <summary>
        /// Only the value 2 stacks footer lines 1 and 2 vertically. Any other value places them
        /// side by side.
        /// </summary>
        private int _NumberOfLineFooter = 1;
        /// <summary>
        /// Read only in the stacked layout, which applies when _NumberOfLineFooter is 2 and only
        /// footers 1 and 2 are non-empty.
        /// </summary>
        private string _AlignFooter1 = "";
        private string _AlignFooter2 = "";
        private string _AlignFooter3 = "";
        private string _AlignFooter4 = "";
		/// <summary>
		/// Builds only the designer components. All print state starts at its initializers: empty
		/// texts and alignments, one footer line, and both company flags false.
		/// </summary>
		public FrmSupportPrintableComponents()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Standard designer disposal. Components created with this.components, such as the
        /// printing system and link, are disposed through it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer setup. It creates the printing system and the link and connects them both ways,
        /// through the system's Links collection and the link's PrintingSystem property. It also
        /// builds the hidden grid with its view and the two lookup repository items. The link's A4
        /// default here is set again by every print overload.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSupportPrintableComponents));
            this.printingSystem = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.printableComponentLink = new DevExpress.XtraPrinting.PrintableComponentLink(this.components);
            this.gridControlPrinting = new DevExpress.XtraGrid.GridControl();
            this.gridViewPrinting = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.rItemLookUpEditDoiTuongNghiepVu = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.rItemGridLookUpEditTienTe = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.printingSystem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPrinting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPrinting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemLookUpEditDoiTuongNghiepVu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpEditTienTe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(921, 687);
            // 
            // printingSystem
            // 
            this.printingSystem.Links.AddRange(new object[] {
            this.printableComponentLink});
            // 
            // printableComponentLink
            // 
            this.printableComponentLink.CustomPaperSize = new System.Drawing.Size(0, 0);
            this.printableComponentLink.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("printableComponentLink.ImageStream")));
            this.printableComponentLink.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.printableComponentLink.PrintingSystem = this.printingSystem;
            this.printableComponentLink.VerticalContentSplitting = DevExpress.XtraPrinting.VerticalContentSplitting.Smart;
            // 
            // gridControlPrinting
            // 
            this.gridControlPrinting.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlPrinting.Location = new System.Drawing.Point(95, 42);
            this.gridControlPrinting.MainView = this.gridViewPrinting;
            this.gridControlPrinting.Name = "gridControlPrinting";
            this.gridControlPrinting.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rItemLookUpEditDoiTuongNghiepVu,
            this.rItemGridLookUpEditTienTe});
            this.gridControlPrinting.Size = new System.Drawing.Size(334, 130);
            this.gridControlPrinting.TabIndex = 20;
            this.gridControlPrinting.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewPrinting});
            this.gridControlPrinting.Visible = false;
            // 
            // gridViewPrinting
            // 
            this.gridViewPrinting.GridControl = this.gridControlPrinting;
            this.gridViewPrinting.GroupPanelText = "Kéo và thả cột vào đây để nhóm theo cột";
            this.gridViewPrinting.Name = "gridViewPrinting";
            this.gridViewPrinting.OptionsBehavior.Editable = false;
            this.gridViewPrinting.OptionsCustomization.AllowGroup = false;
            this.gridViewPrinting.OptionsMenu.EnableFooterMenu = false;
            this.gridViewPrinting.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewPrinting.OptionsView.AllowCellMerge = true;
            this.gridViewPrinting.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewPrinting.OptionsView.ShowAutoFilterRow = true;
            this.gridViewPrinting.OptionsView.ShowFooter = true;
            this.gridViewPrinting.OptionsView.ShowGroupPanel = false;
            this.gridViewPrinting.OptionsView.ShowIndicator = false;
            // 
            // rItemLookUpEditDoiTuongNghiepVu
            // 
            this.rItemLookUpEditDoiTuongNghiepVu.AutoHeight = false;
            this.rItemLookUpEditDoiTuongNghiepVu.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rItemLookUpEditDoiTuongNghiepVu.DisplayMember = "Ten";
            this.rItemLookUpEditDoiTuongNghiepVu.Name = "rItemLookUpEditDoiTuongNghiepVu";
            this.rItemLookUpEditDoiTuongNghiepVu.ValueMember = "DoiTuongNghiepVuID";
            this.rItemLookUpEditDoiTuongNghiepVu.View = this.repositoryItemGridLookUpEdit1View;
            // 
            // repositoryItemGridLookUpEdit1View
            // 
            this.repositoryItemGridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repositoryItemGridLookUpEdit1View.Name = "repositoryItemGridLookUpEdit1View";
            this.repositoryItemGridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemGridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // rItemGridLookUpEditTienTe
            // 
            this.rItemGridLookUpEditTienTe.AutoHeight = false;
            this.rItemGridLookUpEditTienTe.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rItemGridLookUpEditTienTe.DisplayMember = "Ten";
            this.rItemGridLookUpEditTienTe.Name = "rItemGridLookUpEditTienTe";
            this.rItemGridLookUpEditTienTe.ValueMember = "TienTeID";
            this.rItemGridLookUpEditTienTe.View = this.gridView1;
            // 
            // gridView1
            // 
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // FrmSupportPrintableComponents
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1008, 722);
            this.Controls.Add(this.gridControlPrinting);
            this.Name = "FrmSupportPrintableComponents";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.gridControlPrinting, 0);
            ((System.ComponentModel.ISupportInitialize)(this.printingSystem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPrinting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPrinting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemLookUpEditDoiTuongNghiepVu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpEditTienTe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region Printing Section
        /// <summary>
        /// The texts must be stored before CreateDocument, because building the document raises
        /// CreateReportHeaderArea, and that event reads these fields. An empty title or header line
        /// is skipped and takes no vertical space.
        /// </summary>
        protected void PrintWithHeader(bool useLandscapeView, IPrintable printableComponent, bool printTenCongTy, bool printDiaChiDienThoai, string title, string more1)
        {
            _PrintTenCongTy = printTenCongTy;
            _PrintDiaChiDienThoai = printDiaChiDienThoai;
            _Title = title;
            _MoreHeader1 = more1;
            // CreateDocument reads this component to build the body that follows the report
            // header, so it has to be set before that call.
            printableComponentLink.Component = printableComponent;
            // A4 is set on every call, so a paper kind that a derived form sets on the link
            // between calls does not survive into the next print.
            printableComponentLink.PaperKind = System.Drawing.Printing.PaperKind.A4;
            // Landscape swaps the page's width and height. That changes ClientPageSize.Width,
            // which the header rows use as their width and as the reference for their alignment.
            printableComponentLink.Landscape = useLandscapeView;
            // The handler is attached on every call to this method.
            printableComponentLink.CreateReportHeaderArea += new CreateAreaEventHandler(printableComponentLink_CreateReportHeaderArea);
            // Keeps a footer handler attached by an earlier call from drawing footer lines on this
            // header-only report. A newly created delegate can remove the earlier one because
            // delegates with the same target and method compare equal. Removing a handler that is
            // not attached does nothing.
            printableComponentLink.CreateReportFooterArea -= new CreateAreaEventHandler(printableComponentLink_CreateReportFooterArea);
            // The header area event fires synchronously while the pages are laid out, which is why
            // the fields above must already hold this call's texts.
            printableComponentLink.CreateDocument();
            // This overload leaves the page footer alone. A time-and-page footer set by an earlier
            // call on the same form therefore still appears on these pages.
            printableComponentLink.ShowPreview();
        }

        /// <summary>
        /// Besides the header, this overload replaces the page footer with three columns: the print
        /// time on the left, an empty middle, and "Trang [Page #]" on the right.
        /// </summary>
        protected void PrintWithHeader(bool useLandscapeView, IPrintable printableComponent, bool printTenCongTy, bool printDiaChiDienThoai, string title, string more1, string more2)
        {
            // The page footer repeats on each page, unlike the report footer, which prints once.
            // Clearing its content first stops repeated calls from adding more sets of three
            // entries.
            PageHeaderFooter phf = printableComponentLink.PageHeaderFooter as PageHeaderFooter;
            phf.Footer.Content.Clear();
            // Parts are not zero-padded. For example, hour 9 and minute 7 print as "9:7".
            string day = string.Format("{0}/{1}/{2} {3}:{4}", DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year, DateTime.Now.Hour, DateTime.Now.Minute);
            // The printing system replaces the [Page #] placeholder with each page's number. The
            // three entries map to the left, center and right parts of the page footer.
            phf.Footer.Content.AddRange(new string[] { day, "", "Trang [Page #]" });
            // Centers the footer text vertically within the page footer line.
            phf.Footer.LineAlignment = BrickAlignment.Center;
            _PrintTenCongTy = printTenCongTy;
            _PrintDiaChiDienThoai = printDiaChiDienThoai;
            _Title = title;
            _MoreHeader1 = more1;
            _MoreHeader2 = more2;
            // As in the other overloads, the footer handler is detached. This overload does not
            // attach it again, so only the header and the page footer appear.
            printableComponentLink.CreateReportFooterArea -= new CreateAreaEventHandler(printableComponentLink_CreateReportFooterArea);
            printableComponentLink.Component = printableComponent;
            printableComponentLink.PaperKind = System.Drawing.Printing.PaperKind.A4;
            printableComponentLink.Landscape = useLandscapeView;
            printableComponentLink.CreateReportHeaderArea += new CreateAreaEventHandler(printableComponentLink_CreateReportHeaderArea);
            printableComponentLink.CreateDocument();
            printableComponentLink.ShowPreview();
        }

        /// <summary>
        /// Same as the two-line header overload, with footer lines 1 and 2 added through
        /// CreateReportFooterArea. The alignments and footer line count are not set here, so they
        /// keep the values from earlier calls or their defaults.
        /// </summary>
        protected void PrintWithHeaderAndFooter(bool useLandscapeView, IPrintable printableComponent, bool printTenCongTy, bool printDiaChiDienThoai, string title, string header1, string header2, string footer1, string footer2)
        {
            PageHeaderFooter phf = printableComponentLink.PageHeaderFooter as PageHeaderFooter;
            phf.Footer.Content.Clear();
            // The time is read once per call, so every page shows when the document was built, not
            // when it is printed.
            string day = string.Format("{0}/{1}/{2} {3}:{4}", DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year, DateTime.Now.Hour, DateTime.Now.Minute);
            phf.Footer.Content.AddRange(new string[] { day, "", "Trang [Page #]" });
            phf.Footer.LineAlignment = BrickAlignment.Center;
            _PrintTenCongTy = printTenCongTy;
            _PrintDiaChiDienThoai = printDiaChiDienThoai;
            _Title = title;
            _MoreHeader1 = header1;
            _MoreHeader2 = header2;
            _Footer1 = footer1;
            _Footer2 = footer2;
            // Every attach in this class comes after a detach, so at most one footer subscription
            // exists across repeated calls and the footer is drawn once per document.
            printableComponentLink.CreateReportFooterArea -= new CreateAreaEventHandler(printableComponentLink_CreateReportFooterArea);
            printableComponentLink.Component = printableComponent;
            printableComponentLink.PaperKind = System.Drawing.Printing.PaperKind.A4;
            printableComponentLink.Landscape = useLandscapeView;
            printableComponentLink.CreateReportHeaderArea += new CreateAreaEventHandler(printableComponentLink_CreateReportHeaderArea);
            // The footer handler draws once after the last data row, using the footer texts stored
            // above and any footer 3 and 4 left from an earlier call.
            printableComponentLink.CreateReportFooterArea += new CreateAreaEventHandler(printableComponentLink_CreateReportFooterArea);
            printableComponentLink.CreateDocument();
            printableComponentLink.ShowPreview();
        }

        /// <summary>
        /// Sets explicit alignments for header lines 1 and 2 and for footer lines 1 and 2. With
        /// numberOfLineFooter equal to 2, the two footer lines stack using those alignments.
        /// Otherwise they print side by side, centered in fixed boxes, and the footer alignments
        /// are not used.
        /// </summary>
        protected void PrintWithHeaderAndFooter(bool useLandscapeView, IPrintable printableComponent, bool printTenCongTy, bool printDiaChiDienThoai, string title, string header1, string alignHeader1, string header2, string alignHeader2,
                                                int numberOfLineFooter, string footer1, string alignfooter1, string footer2, string alignfooter2)
        {
            PageHeaderFooter phf = printableComponentLink.PageHeaderFooter as PageHeaderFooter;
            phf.Footer.Content.Clear();
            string day = string.Format("{0}/{1}/{2} {3}:{4}", DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year, DateTime.Now.Hour, DateTime.Now.Minute);
            phf.Footer.Content.AddRange(new string[] { day, "", "Trang [Page #]" });
            phf.Footer.LineAlignment = BrickAlignment.Center;
            _PrintTenCongTy = printTenCongTy;
            _PrintDiaChiDienThoai = printDiaChiDienThoai;
            _Title = title;
            _MoreHeader1 = header1;
            _AlignMoreHeader1 = alignHeader1;
            _AlignMoreHeader2 = alignHeader2;
            _MoreHeader2 = header2;
            _Footer1 = footer1;
            _Footer2 = footer2;
            // Only 2 selects the stacked footer. Example: 1 with footers "A" and "B", and 3 and 4
            // empty, centers A in the left box and B in the right box, both with a top of 30.
            _NumberOfLineFooter = numberOfLineFooter;
            _AlignFooter1 = alignfooter1;
            _AlignFooter2 = alignfooter2;
            printableComponentLink.CreateReportFooterArea -= new CreateAreaEventHandler(printableComponentLink_CreateReportFooterArea);
            printableComponentLink.Component = printableComponent;
            printableComponentLink.PaperKind = System.Drawing.Printing.PaperKind.A4;
            printableComponentLink.Landscape = useLandscapeView;
            printableComponentLink.CreateReportHeaderArea += new CreateAreaEventHandler(printableComponentLink_CreateReportHeaderArea);
            printableComponentLink.CreateReportFooterArea += new CreateAreaEventHandler(printableComponentLink_CreateReportFooterArea);
            printableComponentLink.CreateDocument();
            printableComponentLink.ShowPreview();
        }

        /// <summary>
        /// Supports four header lines and four footer lines, each with its own alignment. Which
        /// footer layout is used depends only on which footer texts are non-empty (see
        /// CreateReportFooterArea). The footer alignments stored here are read only by the stacked
        /// two-line layout.
        /// </summary>
        protected void PrintWithHeaderAndFooterSoChiTietCongNo(bool useLandscapeView, IPrintable printableComponent, bool printTenCongTy, bool printDiaChiDienThoai, string title, string header1, string alignHeader1, string header2, string alignHeader2,
                                                string header3, string alignHeader3, string header4, string alignHeader4,
                                                string footer1, string alignfooter1, string footer2, string alignfooter2, string footer3, string alignfooter3, string footer4, string alignfooter4)
        {
            PageHeaderFooter phf = printableComponentLink.PageHeaderFooter as PageHeaderFooter;
            phf.Footer.Content.Clear();
            string day = string.Format("{0}/{1}/{2} {3}:{4}", DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year, DateTime.Now.Hour, DateTime.Now.Minute);
            phf.Footer.Content.AddRange(new string[] { day, "", "Trang [Page #]" });
            phf.Footer.LineAlignment = BrickAlignment.Center;
            _PrintTenCongTy = printTenCongTy;
            _PrintDiaChiDienThoai = printDiaChiDienThoai;
            _Title = title;
            _MoreHeader1 = header1;
            _MoreHeader2 = header2;
            _MoreHeader3 = header3;
            _MoreHeader4 = header4;


            _AlignMoreHeader1 = alignHeader1;
            _AlignMoreHeader2 = alignHeader2;
            _AlignMoreHeader3 = alignHeader3;
            _AlignMoreHeader4 = alignHeader4;

            // A non-empty footer 3 or 4 selects the layout with a bold right-aligned footer 1 and
            // an italic centered footer 2. Example: footers "A", "B", "C" and "" draw A at top 10,
            // B at 30 and C at 60 in the left box.
            _Footer1 = footer1;
            _Footer2 = footer2;
            _Footer3 = footer3;
            _Footer4 = footer4;

            _AlignFooter1 = alignfooter1;
            _AlignFooter2 = alignfooter2;
            _AlignFooter3 = alignfooter3;
            _AlignFooter4 = alignfooter4;

            printableComponentLink.CreateReportFooterArea -= new CreateAreaEventHandler(printableComponentLink_CreateReportFooterArea);
            printableComponentLink.Component = printableComponent;
            printableComponentLink.PaperKind = System.Drawing.Printing.PaperKind.A4;
            printableComponentLink.Landscape = useLandscapeView;
            printableComponentLink.CreateReportHeaderArea += new CreateAreaEventHandler(printableComponentLink_CreateReportHeaderArea);
            printableComponentLink.CreateReportFooterArea += new CreateAreaEventHandler(printableComponentLink_CreateReportFooterArea);
            printableComponentLink.CreateDocument();
            printableComponentLink.ShowPreview();
        }

        /// <summary>
        /// phuc vu in voi datattable
        /// </summary>
        protected void PrintWithHeader(bool useLandscapeView, DataTable datatable, bool printTenCongTy, bool printDiaChiDienThoai, string title, string more1)
        {
            // Binding, number formatting and BestFitColumns run before the link is built, so the
            // printed column widths match the data just bound.
            gridControlPrinting.DataSource = datatable;
            // Runs after binding, so it works on the view as bound to the new table.
            FormatNumberInGridView(gridViewPrinting);
            gridViewPrinting.BeginUpdate();
            // Sizes each column to its content, so the printed column widths come from the data of
            // this call.
            gridViewPrinting.BestFitColumns();            
            _PrintTenCongTy = printTenCongTy;
            _PrintDiaChiDienThoai = printDiaChiDienThoai;
            _Title = title;
            _MoreHeader1 = more1;
            gridViewPrinting.EndUpdate();
            // Footer handler detached and not attached again, as in the IPrintable one-line
            // overload.
            printableComponentLink.CreateReportFooterArea -= new CreateAreaEventHandler(printableComponentLink_CreateReportFooterArea);
            // The hidden grid is printed here instead of a component passed in by the caller.
            printableComponentLink.Component = gridControlPrinting;
            printableComponentLink.PaperKind = System.Drawing.Printing.PaperKind.A4;
            printableComponentLink.Landscape = useLandscapeView;
            printableComponentLink.CreateReportHeaderArea += new CreateAreaEventHandler(printableComponentLink_CreateReportHeaderArea);
            // The header handler reads the fields set above while the hidden grid is turned into
            // pages.
            printableComponentLink.CreateDocument();
            printableComponentLink.ShowPreview();
        }

        /// <summary>
        /// DataTable version of the two-line header overload, which also replaces the page footer
        /// with the time and page number.
        /// </summary>
        protected void PrintWithHeader(bool useLandscapeView, DataTable datatable, bool printTenCongTy, bool printDiaChiDienThoai, string title, string more1, string more2)
        {
            PageHeaderFooter phf = printableComponentLink.PageHeaderFooter as PageHeaderFooter;
            phf.Footer.Content.Clear();
            string day = string.Format("{0}/{1}/{2} {3}:{4}", DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year, DateTime.Now.Hour, DateTime.Now.Minute);
            phf.Footer.Content.AddRange(new string[] { day, "", "Trang [Page #]" });
            phf.Footer.LineAlignment = BrickAlignment.Center;

            // Rebinding replaces any table bound by an earlier call. The page footer was rebuilt
            // above, before the grid is refreshed.
            gridControlPrinting.DataSource = datatable;
            FormatNumberInGridView(gridViewPrinting);
            gridViewPrinting.BeginUpdate();
            gridViewPrinting.BestFitColumns();
            _PrintTenCongTy = printTenCongTy;
            _PrintDiaChiDienThoai = printDiaChiDienThoai;
            _Title = title;
            _MoreHeader1 = more1;
            _MoreHeader2 = more2;
            gridViewPrinting.EndUpdate();
            printableComponentLink.CreateReportFooterArea -= new CreateAreaEventHandler(printableComponentLink_CreateReportFooterArea);
            printableComponentLink.Component = gridControlPrinting;
            printableComponentLink.PaperKind = System.Drawing.Printing.PaperKind.A4;
            printableComponentLink.Landscape = useLandscapeView;
            printableComponentLink.CreateReportHeaderArea += new CreateAreaEventHandler(printableComponentLink_CreateReportHeaderArea);
            printableComponentLink.CreateDocument();
            printableComponentLink.ShowPreview();
        }

        /// <summary>
        /// DataTable version of the header-and-footer overload. Alignments and footer line count
        /// keep their previous values.
        /// </summary>
        protected void PrintWithHeaderAndFooter(bool useLandscapeView, DataTable datatable, bool printTenCongTy, bool printDiaChiDienThoai, string title, string header1, string header2, string footer1, string footer2)
        {
            PageHeaderFooter phf = printableComponentLink.PageHeaderFooter as PageHeaderFooter;
            phf.Footer.Content.Clear();
            string day = string.Format("{0}/{1}/{2} {3}:{4}", DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year, DateTime.Now.Hour, DateTime.Now.Minute);
            phf.Footer.Content.AddRange(new string[] { day, "", "Trang [Page #]" });
            phf.Footer.LineAlignment = BrickAlignment.Center;

            // Same binding and sizing steps as the other DataTable overloads, done before the
            // texts are stored and the link is built.
            gridControlPrinting.DataSource = datatable;
            FormatNumberInGridView(gridViewPrinting);
            gridViewPrinting.BeginUpdate();
            gridViewPrinting.BestFitColumns();
            _PrintTenCongTy = printTenCongTy;
            _PrintDiaChiDienThoai = printDiaChiDienThoai;
            _Title = title;
            _MoreHeader1 = header1;
            _MoreHeader2 = header2;
            _Footer1 = footer1;
            _Footer2 = footer2;
            gridViewPrinting.EndUpdate();
            printableComponentLink.CreateReportFooterArea -= new CreateAreaEventHandler(printableComponentLink_CreateReportFooterArea);
            printableComponentLink.Component = gridControlPrinting;
            printableComponentLink.PaperKind = System.Drawing.Printing.PaperKind.A4;
            printableComponentLink.Landscape = useLandscapeView;
            printableComponentLink.CreateReportHeaderArea += new CreateAreaEventHandler(printableComponentLink_CreateReportHeaderArea);
            printableComponentLink.CreateReportFooterArea += new CreateAreaEventHandler(printableComponentLink_CreateReportFooterArea);
            printableComponentLink.CreateDocument();
            printableComponentLink.ShowPreview();
        }

        /// <summary>
        /// DataTable version of the overload with explicit alignments and footer line count.
        /// </summary>
        protected void PrintWithHeaderAndFooter(bool useLandscapeView, DataTable datatable, bool printTenCongTy, bool printDiaChiDienThoai, string title, string header1, string alignHeader1, string header2, string alignHeader2,
                                                int numberOfLineFooter, string footer1, string alignfooter1, string footer2, string alignfooter2)
        {
            PageHeaderFooter phf = printableComponentLink.PageHeaderFooter as PageHeaderFooter;
            phf.Footer.Content.Clear();
            string day = string.Format("{0}/{1}/{2} {3}:{4}", DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year, DateTime.Now.Hour, DateTime.Now.Minute);
            phf.Footer.Content.AddRange(new string[] { day, "", "Trang [Page #]" });
            phf.Footer.LineAlignment = BrickAlignment.Center;

            // The grid is rebound before the alignments and footer line count are stored. Only the
            // handlers read those values, and they run later, inside CreateDocument.
            gridControlPrinting.DataSource = datatable;
            FormatNumberInGridView(gridViewPrinting);
            gridViewPrinting.BeginUpdate();
            gridViewPrinting.BestFitColumns();
            _PrintTenCongTy = printTenCongTy;
            _PrintDiaChiDienThoai = printDiaChiDienThoai;
            _Title = title;
            _MoreHeader1 = header1;
            _AlignMoreHeader1 = alignHeader1;
            _AlignMoreHeader2 = alignHeader2;
            _MoreHeader2 = header2;
            _Footer1 = footer1;
            _Footer2 = footer2;
            _NumberOfLineFooter = numberOfLineFooter;
            _AlignFooter1 = alignfooter1;
            _AlignFooter2 = alignfooter2;
            gridViewPrinting.EndUpdate();
            printableComponentLink.CreateReportFooterArea -= new CreateAreaEventHandler(printableComponentLink_CreateReportFooterArea);
            printableComponentLink.Component = gridControlPrinting;
            printableComponentLink.PaperKind = System.Drawing.Printing.PaperKind.A4;
            printableComponentLink.Landscape = useLandscapeView;
            printableComponentLink.CreateReportHeaderArea += new CreateAreaEventHandler(printableComponentLink_CreateReportHeaderArea);
            printableComponentLink.CreateReportFooterArea += new CreateAreaEventHandler(printableComponentLink_CreateReportFooterArea);
            printableComponentLink.CreateDocument();
            printableComponentLink.ShowPreview();
        }

        /// <summary>
        /// DataTable version of the four-header, four-footer overload.
        /// </summary>
        protected void PrintWithHeaderAndFooterSoChiTietCongNo(bool useLandscapeView, DataTable datatable, bool printTenCongTy, bool printDiaChiDienThoai, string title, string header1, string alignHeader1, string header2, string alignHeader2,
                                                string header3, string alignHeader3, string header4, string alignHeader4,
                                                string footer1, string alignfooter1, string footer2, string alignfooter2, string footer3, string alignfooter3, string footer4, string alignfooter4)
        {
            PageHeaderFooter phf = printableComponentLink.PageHeaderFooter as PageHeaderFooter;
            phf.Footer.Content.Clear();
            string day = string.Format("{0}/{1}/{2} {3}:{4}", DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year, DateTime.Now.Hour, DateTime.Now.Minute);
            phf.Footer.Content.AddRange(new string[] { day, "", "Trang [Page #]" });
            phf.Footer.LineAlignment = BrickAlignment.Center;

            // Binding and sizing come first, then all four header and four footer texts with their
            // alignments, which replace anything stored by earlier calls.
            gridControlPrinting.DataSource = datatable;
            FormatNumberInGridView(gridViewPrinting);
            gridViewPrinting.BeginUpdate();
            gridViewPrinting.BestFitColumns();
            _PrintTenCongTy = printTenCongTy;
            _PrintDiaChiDienThoai = printDiaChiDienThoai;
            _Title = title;
            _MoreHeader1 = header1;
            _MoreHeader2 = header2;
            _MoreHeader3 = header3;
            _MoreHeader4 = header4;


            _AlignMoreHeader1 = alignHeader1;
            _AlignMoreHeader2 = alignHeader2;
            _AlignMoreHeader3 = alignHeader3;
            _AlignMoreHeader4 = alignHeader4;

            _Footer1 = footer1;
            _Footer2 = footer2;
            _Footer3 = footer3;
            _Footer4 = footer4;

            _AlignFooter1 = alignfooter1;
            _AlignFooter2 = alignfooter2;
            _AlignFooter3 = alignfooter3;
            _AlignFooter4 = alignfooter4;

            gridViewPrinting.EndUpdate();
            printableComponentLink.CreateReportFooterArea -= new CreateAreaEventHandler(printableComponentLink_CreateReportFooterArea);
            printableComponentLink.Component = gridControlPrinting;
            printableComponentLink.PaperKind = System.Drawing.Printing.PaperKind.A4;
            printableComponentLink.Landscape = useLandscapeView;
            printableComponentLink.CreateReportHeaderArea += new CreateAreaEventHandler(printableComponentLink_CreateReportHeaderArea);
            printableComponentLink.CreateReportFooterArea += new CreateAreaEventHandler(printableComponentLink_CreateReportFooterArea);
            printableComponentLink.CreateDocument();
            printableComponentLink.ShowPreview();
        }

        /// <summary>
        /// Draws the report header once, at the top of the document, stacking each row below the
        /// previous one. space is the running top offset. Example: company name (20), address (20),
        /// phone (30), title (30) and header line 1 (20) start at 0, 20, 40, 70 and 100, ending at
        /// 120.
        /// </summary>
        void printableComponentLink_CreateReportHeaderArea(object sender, CreateAreaEventArgs e)
        {
            // Any exception while drawing goes to FrmExceptionNotifier.ShowAndLog and is not
            // rethrown, so CreateDocument continues with the rows drawn up to that point.
            try
            {
                // Starts at 0 so the first printed row sits at the top, whichever rows are
                // switched off.
                int space = 0;
                string stringToPrint;
                RectangleF stringArea;

                if (_PrintTenCongTy)
                {
                    // Comes from Config, so the same company text appears on every report.
                    stringToPrint = Config.TenDoanhNghiep;
                    // Every row sets the string format and font before drawing, because both are
                    // state on e.Graph that would otherwise carry over from the previous row.
                    e.Graph.StringFormat = new BrickStringFormat(StringAlignment.Near);
                    e.Graph.Font = new Font("Times New Roman", 12, FontStyle.Regular);
                    // Each row spans the full printable width, so Near, Center and Far are
                    // measured against the page's printable area in either orientation.
                    stringArea = new RectangleF(0, space, e.Graph.ClientPageSize.Width, 20);
                    space += 20;
                    e.Graph.DrawString(stringToPrint, Color.Black, stringArea, BorderSide.None);
                }

                if (_PrintDiaChiDienThoai)
                {
                    // The address and phone rows share one flag and are always drawn together.
                    stringToPrint = string.Format("Địa chỉ: {0}", Config.DiaChi);
                    e.Graph.StringFormat = new BrickStringFormat(StringAlignment.Near);
                    e.Graph.Font = new Font("Times New Roman", 12, FontStyle.Regular);
                    stringArea = new RectangleF(0, space, e.Graph.ClientPageSize.Width, 20);
                    space += 20;
                    e.Graph.DrawString(stringToPrint, Color.Black, stringArea, BorderSide.None);

                    stringToPrint = string.Format("Điện thoại: {0}", Config.DienThoai);
                    e.Graph.StringFormat = new BrickStringFormat(StringAlignment.Near);
                    e.Graph.Font = new Font("Times New Roman", 12, FontStyle.Regular);
                    // The phone row is 30 high instead of 20, which leaves a gap before the title.
                    stringArea = new RectangleF(0, space, e.Graph.ClientPageSize.Width, 30);
                    space += 30;
                    e.Graph.DrawString(stringToPrint, Color.Black, stringArea, BorderSide.None);
                }

                // Requires a non-null title. An empty one skips the row and its 30 units.
                if (_Title.Length > 0)
                {
                    // The title has its own larger bold font and is always centered. The header
                    // alignment fields do not apply to it.
                    e.Graph.StringFormat = new BrickStringFormat(StringAlignment.Center);
                    e.Graph.Font = new Font("Tahoma", 14, FontStyle.Bold);
                    stringArea = new RectangleF(0, space, e.Graph.ClientPageSize.Width, 30);
                    space += 30;
                    e.Graph.DrawString(_Title, Color.Black, stringArea, BorderSide.None);
                }

                // Header lines 1 to 4 repeat the same pattern. Each non-empty line takes 20 units,
                // aligned by its matching alignment string.
                if (_MoreHeader1.Length > 0)
                {
                    // "right" or "Right" also matches, because the stored value is upper-cased
                    // before the comparison. A value such as "middle" falls through to left
                    // alignment.
                    if (_AlignMoreHeader1.ToUpper() == "CENTER")
                        e.Graph.StringFormat = new BrickStringFormat(StringAlignment.Center);
                    else if (_AlignMoreHeader1.ToUpper() == "RIGHT")
                        e.Graph.StringFormat = new BrickStringFormat(StringAlignment.Far);
                    else
                        e.Graph.StringFormat = new BrickStringFormat(StringAlignment.Near);


                    e.Graph.Font = new Font("Times New Roman", 12, FontStyle.Regular);
                    stringArea = new RectangleF(0, space, e.Graph.ClientPageSize.Width, 20);
                    space += 20;
                    e.Graph.DrawString(_MoreHeader1, Color.Black, stringArea, BorderSide.None);
                }

                if (_MoreHeader2.Length > 0)
                {
                    if (_AlignMoreHeader2.ToUpper() == "CENTER")
                        e.Graph.StringFormat = new BrickStringFormat(StringAlignment.Center);
                    else if (_AlignMoreHeader2.ToUpper() == "RIGHT")
                        e.Graph.StringFormat = new BrickStringFormat(StringAlignment.Far);
                    else
                        e.Graph.StringFormat = new BrickStringFormat(StringAlignment.Near);

                    e.Graph.Font = new Font("Times New Roman", 12, FontStyle.Regular);
                    stringArea = new RectangleF(0, space, e.Graph.ClientPageSize.Width, 20);
                    space += 20;
                    e.Graph.DrawString(_MoreHeader2, Color.Black, stringArea, BorderSide.None);
                }

                if (_MoreHeader3.Length > 0)
                {
                    if (_AlignMoreHeader3.ToUpper() == "CENTER")
                        e.Graph.StringFormat = new BrickStringFormat(StringAlignment.Center);
                    else if (_AlignMoreHeader3.ToUpper() == "RIGHT")
                        e.Graph.StringFormat = new BrickStringFormat(StringAlignment.Far);
                    else
                        e.Graph.StringFormat = new BrickStringFormat(StringAlignment.Near);

                    e.Graph.Font = new Font("Times New Roman", 12, FontStyle.Regular);
                    stringArea = new RectangleF(0, space, e.Graph.ClientPageSize.Width, 20);
                    space += 20;
                    e.Graph.DrawString(_MoreHeader3, Color.Black, stringArea, BorderSide.None);
                }

                if (_MoreHeader4.Length > 0)
                {
                    if (_AlignMoreHeader4.ToUpper() == "CENTER")
                        e.Graph.StringFormat = new BrickStringFormat(StringAlignment.Center);
                    else if (_AlignMoreHeader4.ToUpper() == "RIGHT")
                        e.Graph.StringFormat = new BrickStringFormat(StringAlignment.Far);
                    else
                        e.Graph.StringFormat = new BrickStringFormat(StringAlignment.Near);

                    e.Graph.Font = new Font("Times New Roman", 12, FontStyle.Regular);
                    stringArea = new RectangleF(0, space, e.Graph.ClientPageSize.Width, 20);
                    space += 20;
                    e.Graph.DrawString(_MoreHeader4, Color.Black, stringArea, BorderSide.None);
                }

            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Draws the report footer once, after the last row of data. Two layouts exist. When only
        /// footers 1 and 2 are set, they are drawn stacked or side by side. Otherwise footer 1 is a
        /// bold right-aligned line, footer 2 a centered italic line, and footers 3 and 4 sit side
        /// by side beneath them.
        /// </summary>
        void printableComponentLink_CreateReportFooterArea(object sender, CreateAreaEventArgs e)
        {
            // Exceptions here are reported the same way as in the header handler, and the document
            // is still built without the rest of the footer.
            try
            {
                // Starts 25 units below the data, so the first footer line does not touch the
                // grid.
                int space = 25;
                // Sets a white background for the bricks drawn in this area.
                e.Graph.BackColor = Color.White;
                RectangleF stringArea;
                // Only footers 1 and 2 are non-empty.
                if ((_Footer1 != "") && (_Footer2 != "") && _Footer3 == "" && _Footer4 == "")
                {
                    // The stacked layout uses the stored footer alignments. Any other line count
                    // uses the fixed side-by-side boxes, which ignore them.
                    if (_NumberOfLineFooter == 2)
                    {
                        if (_Footer1.Length > 0)
                        {
                            if (_AlignFooter1.ToUpper() == "CENTER")
                                e.Graph.StringFormat = new BrickStringFormat(StringAlignment.Center);
                            else if (_AlignFooter1.ToUpper() == "RIGHT")
                                e.Graph.StringFormat = new BrickStringFormat(StringAlignment.Far);
                            else
                                e.Graph.StringFormat = new BrickStringFormat(StringAlignment.Near);

                            e.Graph.Font = new Font("Times New Roman", 12, FontStyle.Regular);
                            // Example: line 1 occupies 25 to 55, and line 2 starts at 55.
                            stringArea = new RectangleF(0, space, e.Graph.ClientPageSize.Width, 30);
                            space += 30;
                            e.Graph.DrawString(_Footer1, Color.Black, stringArea, BorderSide.None);
                        }

                        // Footer 2 starts at 55, directly under footer 1's 30-unit row.
                        if (_Footer2.Length > 0)
                        {
                            if (_AlignFooter2.ToUpper() == "CENTER")
                                e.Graph.StringFormat = new BrickStringFormat(StringAlignment.Center);
                            else if (_AlignFooter2.ToUpper() == "RIGHT")
                                e.Graph.StringFormat = new BrickStringFormat(StringAlignment.Far);
                            else
                                e.Graph.StringFormat = new BrickStringFormat(StringAlignment.Near);

                            e.Graph.Font = new Font("Times New Roman", 12, FontStyle.Regular);
                            // The box is 90 high, so a multi-line text can wrap below it.
                            stringArea = new RectangleF(0, space, e.Graph.ClientPageSize.Width, 90);
                            space += 20;
                            e.Graph.DrawString(_Footer2, Color.Black, stringArea, BorderSide.None);
                        }
                    }
                    else
                    {
                        // This layout does not use space. Both boxes have a fixed top of 30, below
                        // the 25 used as the start of the stacked layout.
                        if (_Footer1.Length > 0)
                        {
                            e.Graph.StringFormat = new BrickStringFormat(StringAlignment.Center);
                            e.Graph.Font = new Font("Times New Roman", 12, FontStyle.Regular);
                            // Fixed coordinates, independent of paper orientation: footer 1 is
                            // centered in the box from 0 to 410, and footer 2 in the box from 600
                            // to 900.
                            stringArea = new RectangleF(0, 30, 410, 90);
                            e.Graph.DrawString(_Footer1, Color.Black, stringArea, BorderSide.None);
                        }

                        if (_Footer2.Length > 0)
                        {
                            e.Graph.StringFormat = new BrickStringFormat(StringAlignment.Center);
                            e.Graph.Font = new Font("Times New Roman", 12, FontStyle.Regular);
                            stringArea = new RectangleF(600, 30, 300, 90);
                            e.Graph.DrawString(_Footer2, Color.Black, stringArea, BorderSide.None);
                        }
                    }
                }
                else
                {
                    // This layout restarts the offset at 10, higher up than the 25 used in the
                    // stacked layout.
                    space = 10;
                    if (_Footer1.Length > 0)
                    {
                        // Here footer 1 ignores _AlignFooter1 and is always bold and
                        // right-aligned.
                        e.Graph.StringFormat = new BrickStringFormat(StringAlignment.Far);
                        e.Graph.Font = new Font("Times New Roman", 12, FontStyle.Bold);
                        stringArea = new RectangleF(0, space, e.Graph.ClientPageSize.Width, 30);
                        e.Graph.DrawString(_Footer1, Color.Black, stringArea, BorderSide.None);
                    }

                    // The offset advances even when footer 1 is empty, so footer 2 always starts
                    // at 30.
                    space += 20;
                    if (_Footer2.Length > 0)
                    {
                        // Italic and one point larger than the other footer lines, centered across
                        // the full printable width.
                        e.Graph.StringFormat = new BrickStringFormat(StringAlignment.Center);
                        e.Graph.Font = new Font("Times New Roman", 13, FontStyle.Italic);
                        stringArea = new RectangleF(0, space, e.Graph.ClientPageSize.Width, 30);
                        e.Graph.DrawString(_Footer2, Color.Black, stringArea, BorderSide.None);
                    }

                    // Footers 3 and 4 share this row. Footer 3 is centered in the box from 0 to
                    // 500, and footer 4 in the box from 600 to 900.
                    space += 30;
                    // Footer 3's box, 500 wide, is wider than the 410 given to footer 1 in the
                    // side-by-side layout. Both rows start 60 units down.
                    if (_Footer3.Length > 0)
                    {
                        e.Graph.StringFormat = new BrickStringFormat(StringAlignment.Center);
                        e.Graph.Font = new Font("Times New Roman", 12, FontStyle.Regular);
                        stringArea = new RectangleF(0, space, 500, 90);
                        e.Graph.DrawString(_Footer3, Color.Black, stringArea, BorderSide.None);
                    }

                    // Footer 4 uses the same fixed 600 to 900 horizontal span as footer 2 in the
                    // side-by-side layout, at the same top as footer 3.
                    if (_Footer4.Length > 0)
                    {
                        e.Graph.StringFormat = new BrickStringFormat(StringAlignment.Center);
                        e.Graph.Font = new Font("Times New Roman", 12, FontStyle.Regular);
                        stringArea = new RectangleF(600, space, 300, 90);
                        e.Graph.DrawString(_Footer4, Color.Black, stringArea, BorderSide.None);
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion
        
    }
}
