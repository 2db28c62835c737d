using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using BasicForms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CustomControls;
using CustomSecurity;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using GeneralLibs;
using Lists;
using Lists.SOP;
using ReportTemplates;
using Vouchers;

namespace SOP
{
    public partial class FrmSOPBase : FrmSupportPrintableComponents
    {
        #region Biến
        /// <summary>
        /// Có phải chứng từ mới hay không.
        /// </summary>
        protected bool _IsNewMainSOP = false;

        /// <summary>
        /// Chứng từ chính của sổ sách.
        /// </summary>
        protected MainSOP _MainSOP = null;

        /// <summary>
        /// Lưu lại giá trị của Loại sổ SOP.
        /// </summary>
        protected LoaiSoSOP _LoaiSoSOP = null;

        /// <summary>
        /// Trạng thái chỉnh sửa của form: thêm mới, chỉnh sửa hay chỉ được xem.
        /// </summary>
        protected GeneralLibs.EditState _EditState = default(GeneralLibs.EditState);

        /// <summary>
        /// Thời điểm AutoSave lần trước.
        /// </summary>
        private DateTime _LastAutoSave = DateTime.Now;

        /// <summary>
        /// Thời điểm yêu cầu AddNew gần đây.
        /// </summary>
        protected DateTime lastRequestTime;

        public delegate void OnVoucherChanged(Vouchers.ChungTu chungTu);
        public event OnVoucherChanged VoucherChanged;

        public delegate void OnRequestAddNew();
        public event OnRequestAddNew RequestAddNew;
        #endregion

        public FrmSOPBase()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Làm cho các Form con sẽ không thoát Form cha khi ESC bằng cách xử lý. Chỉ khi nào ESC Form con thì ESC Form cha mới đóng.
        /// Kỹ thuật: Có 2 hướng
        ///  Hướng 1: Mọi sự kiện Key của Form cha sẽ được chuyển cho Form con trước nhưng theo ngược lại với hiển thị.
        ///  Hướng 2: Dùng lệnh WndProc: Xét msg
        /// Áp dụng xử lý lệnh Msg ở đây.
        /// Phương pháp phím tắt.
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    case Keys.F2: // Press F2 is AddNew
                        AddNew();
                        return true;

                    case Keys.F4:
                        Edit();
                        return true;

                    case Keys.F6: // Press F6 is Save
                        Save();
                        return true;

                    case Keys.Control | Keys.P: // In
                    case Keys.Control:
                        {
                            // Print is skipped while editing, so a half-edited book is never
                            // printed. Print itself also requires View state and the Print right.
                            if (_EditState != GeneralLibs.EditState.Modifying) Print();
                            return true;
                        }
                    default:
                        // Keys not listed here go to the base form's handling, so shortcuts
                        // defined there still work.
                        return base.ProcessCmdKey(ref msg, keyData);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
                // Returning false after an error leaves the key unhandled, so normal key
                // processing may still see it.
                return false;
            }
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

        private void btnCreateNew_Click(object sender, EventArgs e)
        {

        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                Edit();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void FrmSOPBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The save prompt only appears for a book that has both a book type and an ID. A
                // book without them closes without asking.
                if (_MainSOP != null && _MainSOP.LoaiSoSOPID != Guid.Empty && _MainSOP.ID != Guid.Empty)
                {
                    // Nếu đọc ra và chưa đóng thì cần hỏi trước khi đóng.
                    try
                    {
                        // The book type is looked up before the prompt, so any exception from this
                        // lookup or from Save goes to the inner catch and stops the close.
                        var maLoaiSoSOP = DanhMucLoaiSoSOP.Instance.GetByID(_MainSOP.LoaiSoSOPID).Ma;

                        // Only New or Edit count as unsaved. Declining the save marks the book
                        // Locked instead of leaving it editable.
                        if (_EditState == GeneralLibs.EditState.Modifying || _EditState == GeneralLibs.EditState.CreatingNew)
                        {
                            if (MessageBox.Show("Sổ này chưa Lưu. Bạn có muốn Lưu không?", "Cảnh báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                Save();
                            }
                            else _MainSOP.State = MainSOPState.Saved;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Closing is cancelled on failure so the open window and its unsaved data
                        // are kept.
                        e.Cancel = true; // Cancel đóng Form này
                        FrmExceptionNotifier.ShowAndLog(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// SetEditState của Form dùng để cấu hình Enable các control ở State nào, thông thường dùng đến Save button. Dùng để cấu hình giá trị mặc định khi AddNew.
        /// </summary>
        /// <param name="editState"></param>
        protected virtual void SetEditState(GeneralLibs.EditState editState)
        {
            // The base state handling runs first, and this method then only adjusts the print and
            // save buttons.
            base.SetEditState(editState);

            switch (editState)
            {
                case GeneralLibs.EditState.CreatingNew:
                case GeneralLibs.EditState.Modifying:
                    {
                        // Printing is disabled while a book is new or being edited, which matches
                        // the state check in Print.
                        btnPrint.Enabled = false;
                        break;
                    }
                case GeneralLibs.EditState.Saved:
                    {
                        btnPrint.Enabled = true;
                        // In View state the save button is tinted GreenYellow.
                        btnSaveLedger.BackColor = Color.GreenYellow;
                        break;
                    }
            }
        }

        /// <summary>
        /// Quy định định dạng kiểu số cho tất cả các TextEdit trong Form này.
        /// </summary>
        protected virtual void SetNumberDisplayFormat()
        {
            // Only direct child controls are visited. Editors and grids nested inside panels are
            // not formatted here.
            foreach (Control ctm in Controls)
            {
                // Only TextEdits already set to a numeric display format are switched to the money
                // format. Other TextEdits keep their own format.
                if (ctm is TextEdit && (ctm as TextEdit).Properties.DisplayFormat.FormatType == DevExpress.Utils.FormatType.Numeric)
                {
                    FrmBase.FormatTextEdit((ctm as TextEdit), TextFormatType.Money);
                }
                else
                    if (ctm is GridControl)
                    {
                        FrmBase.FormatNumberInGridView((ctm as GridControl).MainView as GridView);
                    }
            }
        }

        #region Các hàm Virtual.
        /// <summary>
        /// In chứng từ.
        /// </summary>
        protected virtual void Print()
        {
            try
            {
                // Printing needs View state plus the Print right for this form's Name.
                if (_EditState == EditState.Saved && User.CurUser.CheckPrivilege(Name, CustomSecurity.Right.PRINT))
                {
                    if (_MainSOP.ID != Guid.Empty)
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Tạo chứng từ mới để bắt đầu thực hiện.
        /// </summary>
        protected virtual void AddNew()
        {
            // The base form does not create a book itself. It raises RequestAddNew for the host to
            // handle, and without a subscriber F2 does nothing.
            if (RequestAddNew != null)
                RequestAddNew();
        }

        /// <summary>
        /// Sửa chứng từ. Chỉ cho sửa sổ SOP, chứ không cho sửa chứng từ.
        /// </summary>
        protected virtual void Edit()
        {
            try
            {
                // Editing can only start from View state and only for a user holding the Edit
                // right for this form's Name. Otherwise the call does nothing.
                if (_EditState == GeneralLibs.EditState.Saved && User.CurUser.CheckPrivilege(Name, CustomSecurity.Right.Edit))
                {
                    SetEditState(EditState.Modifying);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Lưu các thay đổi Dừng lại và quay về ViewState.
        /// </summary>
        protected virtual void Save()
        {

        }

        /// <summary>
        /// Kiểm tra xem đã nhập đủ thông tin hay chưa. Trả về false nếu nhập thiếu thông tin.
        /// </summary>
        protected virtual bool CheckFullInfo()
        {
            // By default every book counts as complete. Derived forms override this method to
            // report missing fields with false.
            return true;
        }

        /// <summary>
        /// Fill vào giá trị Tổng cộng.
        /// </summary>
        protected virtual void FillTongCong()
        {
        }

        protected virtual void PreventOpenMultiSameChungTuConcurrency(out bool detectedSameForm)
        {
            try
            {
                detectedSameForm = false;

                foreach (Form f in Application.OpenForms)
                {
                    // Tag is only set to "SOP" after this loop, so this form is not yet tagged and
                    // cannot match itself. Any form tagged "SOP" is cast to FrmSOPBase. When
                    // another window already shows the same book ID, this one closes and focus
                    // moves to the existing one.
                    if (f.Tag == "SOP" && _MainSOP != null && _MainSOP.ID != Guid.Empty
                        && ((f as FrmSOPBase)._MainSOP).ID == _MainSOP.ID)
                    {
                        detectedSameForm = true;
                        Close();
                        f.Focus();
                    }
                }

                // The tag is set only after the scan, so later-opened forms can find this one, but
                // the scan never finds itself.
                Tag = "SOP";
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                // Closing a form while looping over Application.OpenForms changes that collection.
                // The resulting "Collection was modified" exception is taken to mean a duplicate
                // was found and closed, so it still reports detectedSameForm = true.
                if (ex.Message.Contains("Collection was modified"))
                {
                    detectedSameForm = true;
                }
                else
                {
                    if (ex is CustomException) throw ex;
                    throw new Exception(ex.Message);
                }
            }
        }
        #endregion

        private void FrmSOPBase_Load(object sender, EventArgs e)
        {
            // DesignMode is checked first so that opening the form in the designer runs no runtime
            // code.
            if (DesignMode) return;
            try
            {
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        #region Các hàm hỗ trợ cho việc xóa.
        public void LogXoaKhoanMuc(DataRow row)
        {
            try
            {
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                // A CustomException is passed through unchanged, so its message is not wrapped
                // twice.
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Export excel.
        /// </summary>
        protected virtual void ExportExcel()
        {
        }

        /// <summary>
        /// Export excel kèm theo danh sách khoản mục trong chứng từ.
        /// </summary>
        protected virtual void ExportExcelFullInfo()
        {
        }

        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            // The export menu opens at the top-left corner of the export button.
            contextMenuStripExportExcel.Show(btnExportToExcel, new Point(0, 0));
        }

        private void mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ExportExcel();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void danhSáchTrongHoaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ExportExcelFullInfo();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion

        private void btnSaveLedger_Click(object sender, EventArgs e)
        {
            // Unlike the other buttons, this handler has no try/catch, so exceptions from Save are
            // not caught here.
            Save();
        }

        /// <summary>
        /// Xóa một khoản mục SOP khỏi CSDL.
        /// </summary>
        /// <param name="rowKhoanMuc"></param>
        protected void DeleteSingleKhoanMucFromDB(DataRow rowKhoanMuc)
        {
            SqlConnection con = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                con.Open();
                SqlCommand cmd = con.CreateCommand();
                // This overload lets a caller supply its own command, for example one already
                // bound to a shared connection. This wrapper opens a connection just for one row.
                DeleteSingleKhoanMucFromDB(cmd, rowKhoanMuc);
            }
            catch (SqlException ex)
            {
                // SQL errors become a CustomException carrying a readable message. Other
                // exceptions are rethrown as a plain Exception with the same message.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                // The connection is closed in finally, so it is released even when the delete
                // throws.
                con.Close();
            }
        }

        /// <summary>
        /// Xóa một khoản mục SOP khỏi CSDL bằng lệnh cho trước.
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="rowKhoanMuc"></param>
        protected void DeleteSingleKhoanMucFromDB(SqlCommand cmd, DataRow rowKhoanMuc)
        {
            try
            {
                // Only rows whose ID holds a Guid are deleted. Rows with a null or DBNull ID are
                // skipped without any database call.
                if (rowKhoanMuc["ID"] is Guid)
                {
                    cmd.CommandText = "DELETE FROM KhoanMucSOP WHERE ID = @ID";
                    // The parameters are cleared first so the same command can be reused for
                    // several rows without piling up @ID parameters.
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@ID", rowKhoanMuc["ID"]);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                // An exception whose message says the row is no longer in its DataRowCollection is
                // swallowed, so deleting an already-detached row is not reported. Any other
                // exception is rethrown.
                if (!ex.Message.Contains("The given DataRow is not in the current DataRowCollection"))
                {
                    if (ex is CustomException) throw ex;
                    throw new Exception(ex.Message);
                }
            }
        }
    }
}
