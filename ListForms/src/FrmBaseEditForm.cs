using System;
using System.Windows.Forms;
using BasicForms;
using GeneralLibs;
using Lists;

namespace ListForms
{
    /// <summary>
    /// Base of the catalog editors: the derived form fills its fields from _DoiTuong (FillData),
    /// checks them (CheckFullInfo), copies them back (SetDoiTuongProperties); this base saves the
    /// object (insert when creating, update otherwise) and closes.
    /// </summary>
    public partial class FrmBaseEditForm : FrmBase
    {
        /// <summary>
        /// The catalog object being edited; null when the editor is opened to create one, in
        /// which case FillData makes a new object and sets _EditState to CreatingNew.
        /// </summary>
        protected DoiTuong _DoiTuong = null;
        protected EditState _EditState = EditState.Undefined;

        public FrmBaseEditForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The object after the editor closed (the new one when it was created here).
        /// </summary>
        public DoiTuong DoiTuong
        {
            get { return _DoiTuong; }
        }

        #region Virtual steps
        protected virtual void FillData() { }

        protected virtual bool CheckFullInfo()
        {
            return true;
        }

        protected virtual void SetDoiTuongProperties() { }

        protected virtual string GetMa()
        {
            return "";
        }

        protected virtual void GenNewBarCode(bool isNull) { }

        /// <summary>
        /// FrmBase.SetEditState locks or unlocks the editors; derived editors extend it.
        /// </summary>
        protected new virtual void SetEditState(EditState editState)
        {
            _EditState = editState;
            base.SetEditState(editState);
        }

        /// <summary>
        /// Checks, copies the fields into the object and writes it to the database. Errors go to
        /// the caller, so a refused save keeps the form open.
        /// </summary>
        protected virtual void Save()
        {
            CheckFullInfo();
            SetDoiTuongProperties();
            if (_DoiTuong == null) return;
            string ma = GetMaDoiTuong();
            if (_EditState == EditState.CreatingNew)
            {
                _DoiTuong.InsertToDB();
                NhatKySuDung.Insert2DB("Thêm", string.Format("{0} mã {1}", _DoiTuong.GetType().Name, ma));
                _EditState = EditState.Modifying;
            }
            else
            {
                _DoiTuong.UpdateToDB();
                NhatKySuDung.Insert2DB("Sửa", string.Format("{0} mã {1}", _DoiTuong.GetType().Name, ma));
            }
            this.DialogResult = DialogResult.OK;
        }

        protected virtual void SaveAndClose()
        {
            this.Save();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Saves, then empties the fields and starts a new object in the same window.
        /// </summary>
        protected virtual void SaveAndAddNew()
        {
            this.Save();
            _DoiTuong = null;
            ClearEditors(this);
            FillData();
        }
        #endregion

        /// <summary>
        /// Prints a grid (or any IPrintable) under the company's name and address, the title and
        /// two header lines, with two footer lines, and shows the preview (FrmInAn).
        /// </summary>
        protected void PrintWithHeaderAndFooter(bool useLandscapeView, DevExpress.XtraPrinting.IPrintable printableComponent, bool printTenCongTy, bool printDiaChiDienThoai, string title, string header1, string header2, string footer1, string footer2)
        {
            FrmInAn frm = new FrmInAn();
            frm.PrintWithHeaderAndFooter(useLandscapeView, printableComponent, printTenCongTy, printDiaChiDienThoai, title, header1, header2, footer1, footer2);
        }

        private string GetMaDoiTuong()
        {
            try
            {
                if (_DoiTuong.DataRow != null && _DoiTuong.DataRow.Table.Columns.Contains("Ma"))
                    return CommonLib.ConvertToString(_DoiTuong.DataRow["Ma"]);
            }
            catch (Exception)
            {
            }
            return "";
        }

        private static void ClearEditors(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is DevExpress.XtraEditors.TextEdit)
                    (c as DevExpress.XtraEditors.TextEdit).EditValue = null;
                else if (c is TextBox)
                    (c as TextBox).Text = "";
                else if (c.Controls.Count > 0)
                    ClearEditors(c);
            }
        }

        #region Events
        private void FrmBaseEditForm_Load(object sender, EventArgs e)
        {
            if (this.DesignMode) return;
            try
            {
                FillData();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                this.SaveAndClose();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        protected void btnLuuThem_Click(object sender, EventArgs e)
        {
            try
            {
                this.SaveAndAddNew();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        protected void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// F5 saves and closes, F2 saves and starts a new one, Esc closes.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    case Keys.Escape:
                        this.Close();
                        return true;
                    case Keys.F5:
                        if (btnSave.Visible && btnSave.Enabled) this.SaveAndClose();
                        return true;
                    case Keys.F2:
                        if (btnLuuThem.Visible && btnLuuThem.Enabled) this.SaveAndAddNew();
                        return true;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion
    }
}
