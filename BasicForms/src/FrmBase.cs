/*
 * Provides a base DevExpress form for other forms to inherit, plus static helpers that format
 * editors, grids and tree lists, build warehouse lists from the current user's roles, and upload
 * files over FTP. On load, the form formats date editors through the virtual FormatControls and
 * then adds the store name and either the user or the database name to its title. ProcessCmdKey
 * turns Enter into Tab across the whole form unless ShouldSkipChangingEnterToTab, which relies on
 * FindFocusedControl, decides otherwise; it also swallows F1. The stock-display methods compute
 * their text through Lists.TonKho and write it to a label only through WriteTextSafe. Most number
 * formats depend on the current store's name, found through Lists.DanhMucStore and
 * GeneralLibs.Config.StoreID, and on format strings held in GeneralLibs.LocalSettings.HeThong.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using System.Data;
using System.Linq;
using System.Threading;
using System.IO;
using System.Reflection;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using GeneralLibs;
using CustomSecurity;


namespace BasicForms
{
    /// <summary>
    /// Base form whose Load handler, Enter-to-Tab key handling and edit-state helpers are inherited
    /// by derived forms. Its static members can also be called without a form instance.
    /// </summary>
    public class FrmBase : XtraForm
    {
        /// <summary>
        /// Container for designer components. It stays null unless components are added to it,
        /// which is why Dispose checks it first.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the form's size, icon, start position and title, and hooks the Load handler.
        /// </summary>
        public FrmBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Releases the designer components only on an explicit dispose, not during finalization.
        /// It then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets layout inside a SuspendLayout/ResumeLayout pair, so only one layout pass happens.
        /// It also subscribes FrmBase_Load, which every derived form therefore runs on load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBase));
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(422, 280);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmBase";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmBase";
            this.Load += new System.EventHandler(this.FrmBase_Load);
            this.ResumeLayout(false);
        }

        #region Events

        /// <summary>
        /// Runs once when the form is first shown. The order matters: FormatControls runs before
        /// the title lookup, so the date formats are applied even if the store lookup throws.
        /// </summary>
        private void FrmBase_Load(object sender, EventArgs e)
        {
            // At design time the visual designer also raises Load. Returning here keeps the
            // designer from hitting the monitor, store and user lookups.
            if (this.DesignMode) return;
            this.Activate();
            CommonLib.ShowSecondaryMonitor(this);
            // Virtual call, so a derived form's override runs here as part of loading.
            FormatControls();
            // Any exception from the store lookup or the formatting is ignored and leaves the
            // title unchanged, because the assignment to Text happens only after the new string
            // has been built.
            try
            {
                // Gets the current store's record by its configured ID. The title suffix depends
                // on its name.
                var store = Lists.DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);
                // The name is upper-cased before the check, so the match ignores case. For
                // example, a title "Nhap kho" with store "Kho A" and user "u1" becomes "Nhap kho |
                // Kho A | u1" in the general branch; the matched store shows the database name in
                // place of the user name.
                if (store.Ten.ToUpper().Contains("VALRAREL"))
                    this.Text = string.Format("{0} | {1} - {2}", this.Text, store.Ten, GeneralLibs.LocalSettings.HeThong.DB_Name);
                else
                    this.Text = string.Format("{0} | {1} | {2}", this.Text, store.Ten, User.CurUser.UserName);
            }
            catch (Exception ex)
            {
            }
        }
        #endregion
        #region Functions
        /// <summary>
        /// Applies one of three editor setups chosen by the format type. A value that no case
        /// handles leaves the editor unchanged.
        /// </summary>
        public static void FormatTextEdit(TextEdit textEdit, TextFormatType textFormatType)
        {
            switch (textFormatType)
            {
                case TextFormatType.Code:
                    // A regular-expression mask built from \P{Ll}, which matches any character
                    // that is not a lowercase letter. The editor therefore accepts text without
                    // lowercase letters.
                    textEdit.Properties.Mask.EditMask = "(\\P{Ll}*)+";
                    textEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
                    break;
                case TextFormatType.Integer:
                    // Numbers are right-aligned. The "n0" numeric mask shows group separators and
                    // no decimal digits, so 1234.6 is entered and shown as 1,235 under an
                    // invariant-style culture.
                    textEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                    textEdit.Properties.Mask.EditMask = "n0";
                    textEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                    break;
                case TextFormatType.Money:
                    textEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                    // Display and edit formats are both made numeric, so the FormatString chosen
                    // below applies both when the editor is viewed and when it is edited.
                    textEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    textEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    textEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                    // Only a store matched as RALNONEX gets the two-decimal money format. Every
                    // other store gets the rounded format.
                    if (Lists.DanhMucStore.CheckStoreName("RALNONEX"))
                    {
                        textEdit.Properties.Mask.EditMask = GeneralLibs.LocalSettings.HeThong.NumbericFormatString2DauPhay;
                        textEdit.Properties.DisplayFormat.FormatString = GeneralLibs.LocalSettings.HeThong.NumbericFormatString2DauPhay;
                        textEdit.Properties.EditFormat.FormatString = GeneralLibs.LocalSettings.HeThong.NumbericFormatString2DauPhay;
                    }
                    else
                    {
                        textEdit.Properties.Mask.EditMask = GeneralLibs.LocalSettings.HeThong.NumbericLamTronFormatString;
                        textEdit.Properties.DisplayFormat.FormatString = GeneralLibs.LocalSettings.HeThong.NumbericLamTronFormatString;
                        textEdit.Properties.EditFormat.FormatString = GeneralLibs.LocalSettings.HeThong.NumbericLamTronFormatString;
                    }



                    break;
            }
        }
        /// <summary>
        /// Same cases as FormatTextEdit, for the custom numeric editor. In this version the Money
        /// case always uses the rounded format, whatever the store.
        /// </summary>
        public static void FormatNumericTextEdit(CustomControls.NumericTextEdit numericTextEdit, TextFormatType textFormatType)
        {
            switch (textFormatType)
            {
                case TextFormatType.Code:
                    numericTextEdit.Properties.Mask.EditMask = "(\\P{Ll}*)+";
                    numericTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
                    break;
                case TextFormatType.Integer:
                    numericTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                    numericTextEdit.Properties.Mask.EditMask = "n0";
                    numericTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                    break;
                case TextFormatType.Money:
                    // Switches the custom editor's own input mode to currency before its
                    // DevExpress properties are set.
                    numericTextEdit.m_inpType = CustomControls.NumericTextEdit.NumEditType.Currency;

                    numericTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                    numericTextEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    numericTextEdit.Properties.DisplayFormat.FormatString = GeneralLibs.LocalSettings.HeThong.NumbericLamTronFormatString;
                    numericTextEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    numericTextEdit.Properties.EditFormat.FormatString = GeneralLibs.LocalSettings.HeThong.NumbericLamTronFormatString;
                    numericTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                    // The mask is fixed at "n0", so no decimal digits can be typed, even though
                    // display and edit use the configured rounded format string.
                    numericTextEdit.Properties.Mask.EditMask = "n0";
                    numericTextEdit.Properties.DisplayFormat.FormatString = GeneralLibs.LocalSettings.HeThong.NumbericLamTronFormatString;
                    numericTextEdit.Properties.EditFormat.FormatString = GeneralLibs.LocalSettings.HeThong.NumbericLamTronFormatString;
                    break;
            }
        }
        /// <summary>
        /// Makes every column's auto-filter match on the shown text with a "contains" test. Typing
        /// "12" in the filter row therefore keeps rows whose displayed value includes "12", not
        /// only rows whose stored value equals 12.
        /// </summary>
        public static void FormatFilterInGridView(GridView gridView)
        {
            foreach (GridColumn col in gridView.Columns)
            {
                col.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
                col.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            }
            // Each call adds another subscription, so calling this twice on the same view runs the
            // handler twice per filter change.
            gridView.ColumnFilterChanged += (sender, e) => gridView_ColumnFilterChanged(sender, e);
        }
        /// <summary>
        /// Formats Decimal and Int32 columns with a store-dependent number format and DateTime
        /// columns with the configured date format. It then hooks the filter handler and sets
        /// "contains" filtering on every column. Types are matched by their simple name, so Int64,
        /// Double or nullable columns are not touched here.
        /// </summary>
        public static void FormatNumberInGridView(GridView gridView)
        {
            foreach (GridColumn col in gridView.Columns)
            {
                if (col.ColumnType.Name == "Decimal" || col.ColumnType.Name == "Int32")
                {
                    string numberFormat = "";
                    // The store is looked up again for every numeric column. A store whose name
                    // contains both DRAVETIX and RALNONEX gets the DRAVETIX format, because that check
                    // comes first.
                    var store = Lists.DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);
                    if (store.Ten.ToUpper().Contains("DRAVETIX"))
                        numberFormat = GeneralLibs.LocalSettings.HeThong.NumbericFormatString3DauPhay;
                    else if (store.Ten.ToUpper().Contains("RALNONEX"))
                        numberFormat = GeneralLibs.LocalSettings.HeThong.NumbericFormatString2DauPhay;
                    else
                        numberFormat = GeneralLibs.LocalSettings.HeThong.NumbericFormatString;

                    col.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    // RealColumnEdit is the column's own editor, or the view's default editor when
                    // none is assigned. This means the edit format is set even on columns without
                    // an explicit ColumnEdit.
                    col.DisplayFormat.FormatString = numberFormat;
                    col.RealColumnEdit.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    // The edit format is the display format with all spaces removed, so spaces
                    // used as group separators in the display do not appear while the user types.
                    col.RealColumnEdit.EditFormat.FormatString = numberFormat.Replace(" ", "");
                }
                // Checked separately from the numeric test. A column can only match one of the
                // two, since the type names differ.
                if (col.ColumnType.Name == "DateTime")
                {
                    col.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                    col.DisplayFormat.FormatString = GeneralLibs.LocalSettings.HeThong.DateTimeVNFormatString;
                }
                if (col.ColumnEdit != null)
                {
                    col.ColumnEdit.NullText = ""; // NullText của database luôn là 0
                }
            }


            // Subscribed after formatting. As with FormatFilterInGridView, repeated calls stack up
            // handlers.
            gridView.ColumnFilterChanged += (sender, e) => gridView_ColumnFilterChanged(sender, e);
            // A second pass over the columns, so every column gets "contains" filtering, including
            // text columns that the first loop skipped.
            foreach (GridColumn col in gridView.Columns)
            {
                col.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            }
        }
        /// <summary>
        /// Variant for rounded amounts. Decimal and Int32 columns show a digit-group pattern with
        /// no decimal placeholder, so fractions are rounded away in the display. The edit format is
        /// the plain configured number format with its spaces removed. Unlike
        /// FormatNumberInGridView, this neither changes DateTime columns nor sets "contains"
        /// filtering.
        /// </summary>
        public static void FormatNumberInGridViewLamTron(GridView gridView)
        {
            foreach (GridColumn col in gridView.Columns)
            {
                if (col.ColumnType.Name == "Decimal" || col.ColumnType.Name == "Int32")
                {
                    col.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    // Custom pattern with literal spaces between groups of digit placeholders and
                    // no decimal point. Any fractional part is rounded off in the shown value.
                    col.DisplayFormat.FormatString = "### ### ### ### ###";
                    col.RealColumnEdit.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    col.RealColumnEdit.EditFormat.FormatString = GeneralLibs.LocalSettings.HeThong.NumbericFormatString.Replace(" ", "");
                }
                if (col.ColumnEdit != null)
                {
                    col.ColumnEdit.NullText = ""; // NullText của database luôn là 0
                }

            }
            gridView.ColumnFilterChanged += (sender, e) => gridView_ColumnFilterChanged(sender, e);
        }
        /// <summary>
        /// Tree-list counterpart of FormatNumberInGridView. A tree column has a single Format, so
        /// there is no separate edit format to set, and no filter handling is attached.
        /// </summary>
        public static void FormatNumberInTreeList(TreeList tree)
        {
            foreach (TreeListColumn col in tree.Columns)
            {
                if (col.ColumnType.Name == "Decimal" || col.ColumnType.Name == "Int32")
                {
                    string numberFormat = "";
                    // Looked up again for each numeric column, as in the grid version.
                    var store = Lists.DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);
                    // Unlike the grid version, this one has no RALNONEX case, so tree lists for
                    // that store use the plain number format.
                    if (store.Ten.ToUpper().Contains("DRAVETIX"))
                        numberFormat = GeneralLibs.LocalSettings.HeThong.NumbericFormatString3DauPhay;
                    else
                        numberFormat = GeneralLibs.LocalSettings.HeThong.NumbericFormatString;
                    // The same column-type name test as in the grid version, so only Decimal and
                    // Int32 columns get the number format.
                    col.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
                    col.Format.FormatString = numberFormat;
                }
                if (col.ColumnType.Name == "DateTime")
                {
                    col.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
                    col.Format.FormatString = GeneralLibs.LocalSettings.HeThong.DateTimeVNFormatString;
                }
                if (col.ColumnEdit != null)
                {
                    col.ColumnEdit.NullText = ""; // NullText của database luôn là 0
                }
            }
        }
        /// <summary>
        /// Searches the container's direct children first and returns the first one that reports
        /// Focused. Only then does it recurse into each child in order, depth first. The container
        /// itself is never tested, and null means nothing below it has focus.
        /// </summary>
        public Control FindFocusedControl(Control container)
        {
            foreach (Control childControl in container.Controls)
            {
                if (childControl.Focused)
                {
                    return childControl;
                }
            }
            foreach (Control childControl in container.Controls)
            {
                // Recursion runs only after the whole first level has been checked, so a focused
                // direct child wins over a focused grandchild in an earlier branch.
                Control focusedControl = FindFocusedControl(childControl);
                if (focusedControl != null)
                {
                    return focusedControl;
                }
            }
            return null;
        }

        /// <summary>
        /// Kiểm tra xem có hỏi khai báo Control có bỏ qua việc chuyển từ event Enter sang Tab hay không
        /// </summary>
        /// <returns></returns>
        private bool ShouldSkipChangingEnterToTab()
        {
            try
            {
                // Any exception is caught below and treated as "do not skip". This covers no
                // focused control (null) and a focused control with no parent or grandparent. In
                // all those cases Enter becomes Tab.
                Control focusedControl = FindFocusedControl(this);
                // Với ComboBoxEdit trong GridEx thì bỏ qua, ngay trên các control thuộc MultiSearchDropDown
                if (focusedControl.Parent.Parent is CustomControls.MultiSearchDropDown &&
                    (focusedControl.Parent.Parent as CustomControls.MultiSearchDropDown).ShouldSkipChangingEnterToTab)
                {
                    return true;
                }
                // The skip here keys on the parent's name, so it covers whatever inner control of
                // that named container holds focus.
                if (focusedControl.Parent.Name == "txtMaHang")
                {
                    return true;
                }
                // This one keys on the focused control's own name.
                if (focusedControl.Name == "txtTheThanhVienPassword")
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Intercepts keys before the focused control sees them. Returning true marks the key as
        /// handled and stops further processing.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            string executableLocation = Path.GetDirectoryName(Assembly.GetExecutingAssembly().CodeBase);

            switch (keyData)
            {
                // Tat F1
                case Keys.F1:
                    // F1 is swallowed for every form derived from this one, so no help or other F1
                    // handling runs.
                    return true;
                case Keys.Enter:
                    // Skipped controls get the normal Enter handling from the base class.
                    if (ShouldSkipChangingEnterToTab()) return base.ProcessCmdKey(ref msg, keyData);
                    // SendKeys queues a Tab keystroke, which moves focus to the next control in
                    // tab order. Returning true keeps the original Enter from also reaching the
                    // control.
                    SendKeys.Send("{TAB}");
                    return true;
            }
            // All other keys keep their normal processing.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Walks every control on the form and sets editors and grids to editable or read-only for
        /// the given state.
        /// </summary>
        protected void SetEditState(GeneralLibs.EditState editState)
        {
            foreach (Control control in this.Controls)
            {
                SetEditStateRecuirement(control, editState);
            }
        }
        /// <summary>
        /// Children are handled before the control itself, so every nested editor is reached
        /// however deep it sits. Only CreatingNew and Modifying make controls editable; every other
        /// state makes them read-only.
        /// </summary>
        protected void SetEditStateRecuirement(Control control, GeneralLibs.EditState editState)
        {
            foreach (Control childControl in control.Controls)
            {
                SetEditStateRecuirement(childControl, editState);
            }
            // DateEdit derives from TextEdit in DevExpress, so a date editor also passes this
            // test. It gets the same value again in the next block.
            if (control is DevExpress.XtraEditors.TextEdit)
            {
                switch (editState)
                {
                    case EditState.CreatingNew:
                    case EditState.Modifying:
                        (control as TextEdit).Properties.ReadOnly = false;
                        break;
                    default:
                        (control as TextEdit).Properties.ReadOnly = true;
                        break;
                }
            }
            if (control is DevExpress.XtraEditors.DateEdit)
            {
                switch (editState)
                {
                    case EditState.CreatingNew:
                    case EditState.Modifying:
                        (control as DateEdit).Properties.ReadOnly = false;
                        break;
                    default:
                        (control as DateEdit).Properties.ReadOnly = true;
                        break;
                }
            }
            if (control is DevExpress.XtraEditors.CheckEdit)
            {
                switch (editState)
                {
                    case EditState.CreatingNew:
                    case EditState.Modifying:
                        (control as CheckEdit).Properties.ReadOnly = false;
                        break;
                    default:
                        (control as CheckEdit).Properties.ReadOnly = true;
                        break;
                }
            }
            // Separate branch for the custom grid type, which has its own OptionsBehavior.
            if (control is CustomControls.CustomGrid)
            {
                switch (editState)
                {
                    case EditState.CreatingNew:
                    case EditState.Modifying:
                        (control as CustomControls.CustomGrid).OptionsBehavior.Editable = true;
                        break;
                    default:
                        (control as CustomControls.CustomGrid).OptionsBehavior.Editable = false;
                        break;
                }
            }
            // For a standard grid control, the setting goes on each of its views, not on the
            // control. The foreach casts each view to GridView.
            if (control is DevExpress.XtraGrid.GridControl)
            {
                switch (editState)
                {
                    case EditState.CreatingNew:
                    case EditState.Modifying:
                        foreach (GridView view in (control as DevExpress.XtraGrid.GridControl).Views)
                        {
                            view.OptionsBehavior.Editable = true;
                        }
                        break;
                    default:
                        foreach (GridView view in (control as DevExpress.XtraGrid.GridControl).Views)
                        {
                            view.OptionsBehavior.Editable = false;
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Called from the Load handler. It is virtual so derived forms can add their own
        /// formatting, calling the base to keep the date setup.
        /// </summary>
        protected virtual void FormatControls()
        {
            foreach (Control control in this.Controls)
            {
                FormatControlsRecuirement(control);
            }
        }
        /// <summary>
        /// Recursive and children-first like SetEditStateRecuirement. Only DateEdit controls are
        /// changed: display, edit and mask all use the configured date format string.
        /// </summary>
        private void FormatControlsRecuirement(Control control)
        {
            foreach (Control childControl in control.Controls)
            {
                FormatControlsRecuirement(childControl);
            }
            if (control is DevExpress.XtraEditors.DateEdit)
            {
                (control as DateEdit).Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                (control as DateEdit).Properties.DisplayFormat.FormatString = GeneralLibs.LocalSettings.HeThong.DateTimeVNFormatString;
                (control as DateEdit).Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                (control as DateEdit).Properties.EditFormat.FormatString = GeneralLibs.LocalSettings.HeThong.DateTimeVNFormatString;
                (control as DateEdit).Properties.EditMask = GeneralLibs.LocalSettings.HeThong.DateTimeVNFormatString;
            }
        }
        /// <summary>
        /// Lists only the form's top-level controls, one line each with name, X and Y separated by
        /// tabs. A button "btnOk" at (10, 20) gives "btnOk\t10\t20\n". An empty form gives an empty
        /// string.
        /// </summary>
        protected virtual string GetAllControlNameAndLocation(Form frm)
        {
            string s = "";
            foreach (Control control in frm.Controls)
            {
                s += String.Format("{0}\t{1}\t{2}\n", control.Name, control.Location.X, control.Location.Y);
            }
            return s;
        }
        /// <summary>
        /// Affects only top-level controls. Children follow their parent's visibility in Windows
        /// Forms, so hiding a panel hides its contents too.
        /// </summary>
        protected virtual void SetVisibleAllControlInForm(Form frm, bool visible)
        {
            foreach (Control control in frm.Controls)
            {
                control.Visible = visible;
            }
        }
        /// <summary>
        /// Resets the firing mode of the view's active editor. When there is no active editor, or
        /// the sender is not a GridView, the resulting exception is ignored and nothing changes.
        /// </summary>
        public static void gridView_ColumnFilterChanged(object sender, EventArgs e)
        {
            try
            {
                //NOTE: Khi click 2 nut tru tren tren dau cua column, thi nguyen nhan la Lookupedit (hien thi thanh combobox), khi do bat su dien EditValueChangedFiringMode = Buffered) 
                //=> Can add doan code duoi day
                ((sender as GridView).ActiveEditor).Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Clears the label and then fills it with stock text computed from the warehouse, item and
        /// document date. Width and height are passed through to the computation. When type is 1
        /// and the current store's name contains the marker, the label is only cleared.
        /// </summary>
        public void TinhToanVaHienThiTonThread(Guid khoID, Guid vatTuHangHoaID, DateTime ngayPhieuOrHoaDon, int widthOfForm, int heightOfForm, LabelControl lbl, int type)
        {
            try
            {
                // This early return is inside the try, so the finally block still ends the
                // progress display.
                if (type == 1)
                {
                    if (Lists.DanhMucStore.CurrentStoreNameUpper().Contains("MIREVEXSG"))
                    {
                        WriteTextSafe(lbl, "");
                        return;
                    }
                }

                WriteTextSafe(lbl, "");
                // Kiem tra xem co call tu thread chinh hay khong
                if (InvokeRequired)
                {
                    MethodInvoker myDelegate = delegate
                    {
                        WriteTextSafe(lbl, Lists.TonKho.TinhToanVaHienThiMuaBanTon(khoID, vatTuHangHoaID, ngayPhieuOrHoaDon, widthOfForm, heightOfForm));
                    };
                    Invoke(myDelegate);
                    return;
                }

                // From the UI thread, the computation moves to a new thread so the form stays
                // responsive. Any exception in that thread is ignored and leaves the label blank.
                ThreadStart utsDelegate = new ThreadStart(delegate
                    {
                        try
                        {
                            WriteTextSafe(lbl, Lists.TonKho.TinhToanVaHienThiMuaBanTon(khoID, vatTuHangHoaID, ngayPhieuOrHoaDon, widthOfForm, heightOfForm));
                        }
                        catch (Exception)
                        {
                        }
                    });
                Thread newThread = new Thread(utsDelegate);
                // The method returns right after starting the thread. The finally block therefore
                // ends the progress display before the stock text has been computed.
                newThread.Start();

            }
            catch (Exception ex)
            {
                // If setting up the thread fails, the text is computed synchronously as a
                // fallback.
                WriteTextSafe(lbl, Lists.TonKho.TinhToanVaHienThiMuaBanTon(khoID, vatTuHangHoaID, ngayPhieuOrHoaDon, widthOfForm, heightOfForm));
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }
        /// <summary>
        /// Same flow as TinhToanVaHienThiTonThread, but the store-name check applies whatever the
        /// caller passes. It also sits before the try, so that early return skips
        /// FinishShowProgress. Here the worker thread does not catch its own exceptions.
        /// </summary>
        public void TinhToanVaHienThiTonBanLeThread(Guid khoID, Guid vatTuHangHoaID, DateTime ngayPhieuOrHoaDon, int widthOfForm, int heightOfForm, LabelControl lbl)
        {
            if (Lists.DanhMucStore.CurrentStoreNameUpper().Contains("MIREVEXSG"))
            {
                WriteTextSafe(lbl, "");
                return;
            }
            try
            {
                WriteTextSafe(lbl, "");
                // Kiem tra xem co call tu thread chinh hay khong
                if (InvokeRequired)
                {
                    MethodInvoker myDelegate = delegate
                    {
                        WriteTextSafe(lbl, Lists.TonKho.TinhToanVaHienThiMuaBanTon(khoID, vatTuHangHoaID, ngayPhieuOrHoaDon, widthOfForm, heightOfForm));
                    };
                    Invoke(myDelegate);
                    return;
                }

                ThreadStart utsDelegate = new ThreadStart(delegate
                {
                    WriteTextSafe(lbl, Lists.TonKho.TinhToanVaHienThiMuaBanTon(khoID, vatTuHangHoaID, ngayPhieuOrHoaDon, widthOfForm, heightOfForm));
                });
                Thread newThread = new Thread(utsDelegate);
                newThread.Start();

            }
            catch (Exception ex)
            {
                WriteTextSafe(lbl, Lists.TonKho.TinhToanVaHienThiMuaBanTon(khoID, vatTuHangHoaID, ngayPhieuOrHoaDon, widthOfForm, heightOfForm));
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }
        /// <summary>
        /// Signature used to re-enter WriteTextSafe on the label's thread.
        /// </summary>
        private delegate void SafeCallDelegate(LabelControl lbl, string text);

        /// <summary>
        /// Sets the label's text on the thread that owns the label. When called from another
        /// thread, it invokes itself on the owner thread and blocks until the text is set.
        /// </summary>
        private void WriteTextSafe(LabelControl lbl, string text)
        {
            if (lbl.InvokeRequired)
            {
                var d = new SafeCallDelegate(WriteTextSafe);
                lbl.Invoke(d, new object[] { lbl, text });
            }
            else
            {
                lbl.Text = text;
            }
        }
        /// <summary>
        /// Returns true when warehouse-based permissions are enabled and the user's roles cover
        /// fewer warehouses than the full catalogue. For example, roles with "A,B" and "B, C" give
        /// the distinct set {A, B, C}. With five warehouses in the catalogue, the user must pick a
        /// warehouse. The one fixed user name checked first is never restricted.
        /// </summary>
        public static bool CheckBatBuocChonKho()
        {
            bool t = false;
            if (User.CurUser.UserName == "SupAdmin") return false;

            try
            {
                if (GeneralLibs.Config.CoPhanQuyenNguoiDungTheoKho == GeneralLibs.CoPhanQuyenNguoiDungTheoKho.DuocPhep)
                {
                    var listStoreInUserHosting = new List<string>();

                    // A role entry whose value is not a Role, or whose KhoIDs is null, throws
                    // inside the inner try and is skipped. The remaining roles are still read.
                    foreach (DictionaryEntry re in User.CurUser.RoleList)
                    {
                        try
                        {
                            var array = (re.Value as Role).KhoIDs.Split(new char[] { ',' });
                            foreach (string a in array)
                            {
                                try
                                {
                                    // IDs are trimmed and blank entries dropped, so "A, ,B" adds
                                    // only A and B. Duplicates across roles are counted once.
                                    if (a.Trim() != "" && !listStoreInUserHosting.Contains(a.Trim())) listStoreInUserHosting.Add(a.Trim());
                                }
                                catch (Exception ex) { }
                            }
                        }
                        catch (Exception ex) { }
                    }
                    // Only the number of distinct IDs is compared. The IDs themselves are not
                    // checked against the catalogue.
                    if (listStoreInUserHosting.Count < Lists.DanhMucKho.Instance.Count)
                        t = true;
                }
            }
            catch (Exception ex)
            {
                // Exceptions outside the per-role loops propagate to the caller with their
                // original stack trace.
                throw;
            }
            return t;
        }
        /// <summary>
        /// Builds a comma-separated list of single-quoted warehouse IDs from all of the user's
        /// roles, for use in an SQL IN clause. Single quotes inside an ID are doubled. Duplicates
        /// are kept, so roles "A" and "A,B" give "'A', 'A', 'B'".
        /// </summary>
        public static string GetKhoConditionByUser()
        {
            string kho = "";

            foreach (DictionaryEntry re in User.CurUser.RoleList)
            {
                try
                {
                    var array = (re.Value as Role).KhoIDs.Split(new char[] { ',' });
                    foreach (string a in array)
                    {
                        try
                        {
                            if (a.Trim() != "") kho += string.Format("'{0}', ", a.Trim().Replace("'", "''"));
                        }
                        catch (Exception ex) { }
                    }
                }
                catch (Exception ex) { }
            }
            // This drops the trailing ", ". If the user has no IDs, the result is an empty string,
            // and GetKhoTableByUser then uses NULL as the IN list.
            if (kho.EndsWith(", ")) kho = kho.Substring(0,kho.Length - 2);
            return kho;
        }
        /// <summary>
        /// Queries the Kho table for the user's warehouses. With an empty list the clause becomes
        /// IN (NULL), which matches no row, so the result is an empty table with the Kho columns.
        /// </summary>
        public static DataTable GetKhoTableByUser()
        {
            var khoCondition = GetKhoConditionByUser();
            if (khoCondition == "") khoCondition = "NULL";
            var t = CommonLib.GetDataBySql(string.Format("SELECT * FROM Kho WHERE ID IN ({0})", khoCondition));
            return t;
        }
        /// <summary>
        /// Lấy kho theo user, nếu ko được chỉ huy plan thì trả về toàn bộ danh mục kho theo bảng chữ cái
        /// </summary>
        /// <returns></returns>
        public static DataView GetDatasouceKhoByUser()
        {
            // Restricted users see only their own warehouses, in the order the query returns them.
            // Everyone else gets the whole catalogue sorted by the Ten column.
            if (FrmBase.CheckBatBuocChonKho())
                return GetKhoTableByUser().DefaultView;
            else
                return GeneralLibs.SortDataAlphabetic.DataTableSort(Lists.DanhMucKho.Instance.DataTable, "Ten", 0).DefaultView;

        }
        #endregion

        /// <summary>
        /// Puts the lookup editor on the named grid column and binds its data. Only the two
        /// dropdown columns whose Name equals keyColName or valueColName stay visible, with the
        /// given captions; every other column is hidden. The match uses the column's Name, not its
        /// FieldName.
        /// </summary>
        public static void InitGridLookUpEdit(GridView grdView, string columnName, RepositoryItemGridLookUpEdit gItemGridLookUp, object dataSouce, string keyColName, string valueColName, string keyCaption, string valueCaption)
        {
            // Indexing by name returns null when no such column exists, so the column must already
            // be in the view.
            grdView.Columns[columnName].ColumnEdit = gItemGridLookUp;
            gItemGridLookUp.DataSource = dataSouce;
            // An empty NullText keeps cells with no matching value blank.
            gItemGridLookUp.NullText = "";

            foreach (GridColumn col in gItemGridLookUp.View.Columns)
            {
                if (col.Name == keyColName)
                {
                    col.Visible = true;
                    col.Caption = keyCaption;
                }
                else
                    if (col.Name == valueColName)
                    {
                        col.Visible = true;
                        col.Caption = valueCaption;
                    }
                    else
                    {
                        col.Visible = false;
                    }
            }
            // Sizes the dropdown columns after visibility is set, so only the two shown columns
            // are fitted.
            gItemGridLookUp.View.BestFitColumns();
        }
            #region Các hàm dùng chung thêm
        /// <summary>
        /// Định dạng ô nhập số tiền không có phần thập phân (mặc định: tiền).
        /// </summary>
        public static void FormatTextEditNoDigit(TextEdit textEdit)
        {
            // Uses the Money case, which formats numbers like every other non-Code type here.
            FormatTextEditNoDigit(textEdit, TextFormatType.Money);
        }

        /// <summary>
        /// Như FormatTextEdit nhưng số luôn làm tròn, không có phần thập phân.
        /// </summary>
        public static void FormatTextEditNoDigit(TextEdit textEdit, TextFormatType textFormatType)
        {
            // Only Code is handed to FormatTextEdit. Integer, Money and any other value all get
            // the same right-aligned "n0" setup, so no decimal digits are shown or typed.
            switch (textFormatType)
            {
                case TextFormatType.Code:
                    FormatTextEdit(textEdit, textFormatType);
                    break;
                default:
                    textEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                    textEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    textEdit.Properties.DisplayFormat.FormatString = "n0";
                    textEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    textEdit.Properties.EditFormat.FormatString = "n0";
                    textEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                    textEdit.Properties.Mask.EditMask = "n0";
                    break;
            }
        }

        /// <summary>
        /// Định dạng lưới của phân hệ phòng khám: số làm tròn có dấu phân cách, ngày dạng
        /// ngày/tháng/năm giờ:phút.
        /// </summary>
        public static void FormatNumberAndDatatimeInGridView_Clinic(GridView gridView)
        {
            // Types are compared exactly, so nullable columns such as decimal? or DateTime? keep
            // their existing format. Only the display format changes here; edit formats are left
            // as they are.
            foreach (GridColumn col in gridView.Columns)
            {
                if (col.ColumnType == typeof(decimal) || col.ColumnType == typeof(int) || col.ColumnType == typeof(double) || col.ColumnType == typeof(long))
                {
                    col.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    // Group separators and up to two decimals. Under an invariant-style culture
                    // 1234.5 shows as 1,234.5 and 1234 as 1,234.
                    col.DisplayFormat.FormatString = "#,##0.##";
                }
                else if (col.ColumnType == typeof(DateTime))
                {
                    col.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                    col.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
                }
                // Set for every column, whatever its type.
                col.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            }
        }

        /// <summary>
        /// Định dạng số trong lưới không có dấu phân cách hàng nghìn.
        /// </summary>
        public static void FormatNumberKhongCoDau(GridView gridView)
        {
            // "0.##" drops group separators and keeps up to two decimals. 1234.567 shows as
            // 1234.57 and 1200 as 1200, in both display and edit.
            foreach (GridColumn col in gridView.Columns)
            {
                if (col.ColumnType == typeof(decimal) || col.ColumnType == typeof(int) || col.ColumnType == typeof(double) || col.ColumnType == typeof(long))
                {
                    col.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    col.DisplayFormat.FormatString = "0.##";
                    col.RealColumnEdit.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    col.RealColumnEdit.EditFormat.FormatString = "0.##";
                }
            }
        }

        /// <summary>
        /// Như FormatNumberInGridView, áp cho mọi kiểu số (cả Double, Int64, Int16).
        /// </summary>
        public static void FormatNumberInGridViewAdv(GridView gridView)
        {
            // The base formatting runs first. This loop only adds columns of types that
            // FormatNumberInGridView skips, including float.
            FormatNumberInGridView(gridView);
            // Always the plain format here, with no store-dependent variants for these extra
            // types.
            string numberFormat = GeneralLibs.LocalSettings.HeThong.NumbericFormatString;
            foreach (GridColumn col in gridView.Columns)
            {
                if (col.ColumnType == typeof(double) || col.ColumnType == typeof(long) || col.ColumnType == typeof(short) || col.ColumnType == typeof(float))
                {
                    col.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    col.DisplayFormat.FormatString = numberFormat;
                }
            }
        }

        /// <summary>
        /// Cho phép chọn từng ô trong lưới để sao chép (Ctrl+C).
        /// </summary>
        public static void FormatGridViewForCopyCell(GridView gridView)
        {
            // Cell-select mode lets the user select a block of cells, not only whole rows.
            gridView.OptionsSelection.MultiSelect = true;
            gridView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CellSelect;
        }

        /// <summary>
        /// Thêm một cột vào lưới.
        /// </summary>
        public static GridColumn AddColumnToGridView(GridView gridView, string caption, string fieldName, int width, bool visible, int visibleIndex)
        {
            // Reuses an existing column with this field name, so calling twice for the same field
            // updates one column and does not add a second.
            GridColumn col = gridView.Columns.ColumnByFieldName(fieldName);
            if (col == null)
            {
                col = new GridColumn();
                col.FieldName = fieldName;
                col.Name = "col" + fieldName;
                gridView.Columns.Add(col);
            }
            col.Caption = caption;
            // A width of zero or less keeps the column's current width.
            if (width > 0) col.Width = width;
            col.Visible = visible;
            // VisibleIndex is set only for visible columns, since a hidden column has no position.
            if (visible) col.VisibleIndex = visibleIndex;
            return col;
        }

        /// <summary>
        /// Thêm một cột vào lưới; wordWrap: nội dung dài xuống dòng trong ô.
        /// </summary>
        public static GridColumn AddColumnToGridView(GridView gridView, string caption, string fieldName, int width, bool visible, bool wordWrap, int visibleIndex)
        {
            // Each wrapping call creates a new memo repository item and registers it with the
            // grid. RowAutoHeight then applies to every row of the view, not just this column.
            GridColumn col = AddColumnToGridView(gridView, caption, fieldName, width, visible, visibleIndex);
            if (wordWrap)
            {
                RepositoryItemMemoEdit memo = new RepositoryItemMemoEdit();
                gridView.GridControl.RepositoryItems.Add(memo);
                col.ColumnEdit = memo;
                gridView.OptionsView.RowAutoHeight = true;
            }
            return col;
        }

        /// <summary>
        /// Gán nguồn dữ liệu cho hộp chọn: cột hiển thị, cột giá trị, và các cột hiện trong danh
        /// sách (tên cột - tiêu đề).
        /// </summary>
        public static void SetDatasourceToCmb(CustomControls.MultiSearchDropDown cmb, DataView dataSource, string displayColumn, string valueColumn, Hashtable columnHeaderCaptions)
        {
            // The data source is set before the display and value columns are named.
            cmb.DataSource = dataSource;
            cmb.DisplayColumn = displayColumn;
            cmb.ValueColumn = valueColumn;
            // A null table leaves the visible columns as they are. Entries come in Hashtable
            // order, which is unspecified, so the columns may not be added in the order they were
            // inserted. A null caption becomes an empty string.
            if (columnHeaderCaptions != null)
                foreach (DictionaryEntry entry in columnHeaderCaptions)
                    cmb.AddVisibleColumn(entry.Key.ToString(), entry.Value == null ? "" : entry.Value.ToString());
        }

        /// <summary>
        /// Same steps as SetDatasourceToCmb, for the reason dropdown type.
        /// </summary>
        public static void SetDatasourceToCmbForReason(CustomControls.MultiSearchDropDownForReason cmb, DataView dataSource, string displayColumn, string valueColumn, Hashtable columnHeaderCaptions)
        {
            cmb.DataSource = dataSource;
            cmb.DisplayColumn = displayColumn;
            cmb.ValueColumn = valueColumn;
            if (columnHeaderCaptions != null)
                foreach (DictionaryEntry entry in columnHeaderCaptions)
                    cmb.AddVisibleColumn(entry.Key.ToString(), entry.Value == null ? "" : entry.Value.ToString());
        }

        /// <summary>
        /// Nạp lại danh mục hàng hóa từ cơ sở dữ liệu.
        /// </summary>
        protected virtual void DoReloadDanhMucHangHoa()
        {
            // Virtual, so a derived form can reload more than the item catalogue after changes.
            Lists.DanhMucVatTuHangHoa.Instance.LoadFromDB();
        }

        /// <summary>
        /// Tải tập tin lên thư mục FTP của chương trình (LocalSettings Ftp_URL, và Ftp_URL2 nếu có).
        /// Đường dẫn rỗng hoặc tập tin không có thì bỏ qua.
        /// </summary>
        public bool UploadFileToFTP(string pathFile)
        {
            // Uses the general FTP folder settings.
            return UploadFileToFTP(pathFile, GeneralLibs.LocalSettings.FtpURL, GeneralLibs.LocalSettings.FtpURL2);
        }

        /// <summary>
        /// Tải tập tin xuất ra lên thư mục FTP dành cho tập tin xuất (Ftp_URLExport, Ftp_URL2Export).
        /// </summary>
        public bool UploadFileExportToFTP(string pathFile)
        {
            // Uses the export FTP folder settings.
            return UploadFileToFTP(pathFile, GeneralLibs.LocalSettings.FtpURL_Export, GeneralLibs.LocalSettings.FtpURL2_Export);
        }

        /// <summary>
        /// Uploads to the primary folder and, when one is set, to the secondary folder too. Only
        /// the primary result is returned, so a failed secondary upload still gives true. Both use
        /// the same configured user name and password.
        /// </summary>
        private static bool UploadFileToFTP(string pathFile, string ftpURL, string ftpURL2)
        {
            // A missing or empty path, or a primary URL that is not set, gives false without
            // contacting any server.
            if (string.IsNullOrEmpty(pathFile) || !File.Exists(pathFile)) return false;
            if (string.IsNullOrEmpty(ftpURL)) return false;
            string tenTapTin = Path.GetFileName(pathFile);
            // Trailing slashes on the URL are trimmed before "/" and the file name are added. A
            // folder URL ending in "x/" or "x//" therefore gives "x/a.txt" for a local file a.txt.
            bool ok = FtpLib.UploadFileToFTP(pathFile, ftpURL.TrimEnd('/') + "/" + tenTapTin, GeneralLibs.LocalSettings.FtpUserName, GeneralLibs.LocalSettings.FtpPassword);
            if (!string.IsNullOrEmpty(ftpURL2))
                FtpLib.UploadFileToFTP(pathFile, ftpURL2.TrimEnd('/') + "/" + tenTapTin, GeneralLibs.LocalSettings.FtpUserName, GeneralLibs.LocalSettings.FtpPassword);
            return ok;
        }
        #endregion
    }
}
