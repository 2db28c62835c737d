/*
 * Drives a WinForms base form that edits one accounting voucher held in _ChungTu, whose lifecycle
 * is tracked by _EditState through creating, modifying, saved and posted states. Buttons, shortcut
 * keys and the closing handler all funnel into AddNew, Edit, Save, SaveLedger and Print. Each of
 * these checks user roles, privileges and date-based edit locks, writes through the voucher
 * object, then calls SetEditState to set the buttons and raises VoucherChanged for the hosting
 * list. SaveLedger toggles posting: it posts an unposted voucher and unposts a posted one, which
 * is why the edit shortcuts call SaveLedger before Edit. Derived forms plug in through empty
 * virtual hooks such as FillTongCong, CheckFullInfo, CheckXuatHangAm and the Excel exports, and
 * the form runs direct SQL maintenance statements when it loads and when it closes.
 */
namespace BasicForms
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Data;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    using System.Threading;
    using System.Runtime.InteropServices;
    
    using CustomControls;
    using DevExpress.XtraEditors.Repository;
    using GeneralLibs;

    /// <summary>
    /// Lớp <c>BasicForms.FrmEditChungTu</c> lớp Form chứng từ
    /// </summary>
    public class FrmEditChungTu : FrmBase
    {
        /// <summary>
        /// Delegate sự kiện khi đối tượng ChungTu thay đổi
        /// <param name="chungTu">Đối tượng chứng từ, có thể tham khảo đến</param>
        /// </summary>
        public delegate void OnVoucherChanged(Vouchers.ChungTu chungTu);
        /// <summary>
        /// Sự kiện khi đối tượng ChungTu thay đổi
        /// </summary>
        public event OnVoucherChanged VoucherChanged;

        /// <summary>
        /// Delegate sự kiện khi người dùng nhân phím tắt Thêm mới(F2)
        /// </summary>
        public delegate void OnRequestAddNew();
        /// <summary>
        /// Sự kiện khi người dùng nhân phím tắt Thêm mới(F2)
        /// </summary>
        public event OnRequestAddNew RequestAddNew;
        /// <summary>
        /// Delegate sự kiện khi người dùng nhân phím tắt Thêm mới(F2) và thông tin chuyển qua là thêm mới phiếu thu chi
        /// </summary>
        /// <param name="formName">Dùng để form thông báo tên form thêm mới vào</param>
        public delegate void OnRequestAddNewFromPortal(string formName);
        /// <summary>
        /// Sự kiện khi người dùng nhân phím tắt Thêm mới(F2) và thông tin chuyển qua là thêm mới phiếu thu chi
        /// </summary>
        public event OnRequestAddNewFromPortal RequestAddNewFromPortal;

        /// <summary>
        /// Delegate sự kiện khi người dùng gọi command Save
        /// </summary>
        public delegate void OnReceivedSaveCommandFromUser();
        /// <summary>
        /// Sự kiện khi người dùng gọi command Save
        /// </summary>
        public event OnReceivedSaveCommandFromUser ReceivedSaveCommandFromUser;

        /// <summary>
        /// Delegate sự kiện khi người dùng gọi command Save thành công
        /// </summary>
        public delegate void OnSaveSucceed();
        /// <summary>
        /// Sự kiện khi người dùng gọi command Save thành công
        /// </summary>
        public event OnSaveSucceed SaveSucceed;

         /// <summary>
        /// Delegate sự kiện khi có vấn đề xảy ra với số chứng từ khi lưu (như trùng...). Chèn hoặc update bật true. Hỏi nếu không muốn replace số chứng từ thì bật true
        /// </summary>
        public delegate void OnResolveConflictSoChungTu(string soChungTu, bool isChungTuGoc, bool showQuestion);
        /// <summary>
        /// Sự kiện khi có vấn đề xảy ra với số chứng từ khi lưu (như trùng...). Chèn hoặc update bật true. Hỏi nếu không muốn replace số chứng từ thì bật true
        /// </summary>
        public event OnResolveConflictSoChungTu ResolveConflictSoChungTu;


        /// <summary>
        /// Biến DateTime đánh dấu thời điểm lấy dữ liệu từ CSDL. Giúp lấy thông tin vừa truy vấn để truy vấn chung lần tiếp theo(nếu có)
        /// </summary>
        protected DateTime lastRequestTime;

        /// <summary>
        /// Holds the posting button's two icons. SetEditState shows index 0 while the voucher is
        /// unposted and index 1 once it is posted, so the order of the two images matters.
        /// </summary>
        private ImageList imgListIcons;
        /// <summary>
        /// Tooltip hiển thị phím tắt của các nút
        /// </summary>
        public ToolTip toolTipShortCut;

        protected DividerPanel.Divider divBottom;

        protected DevExpress.XtraEditors.LabelControl lblTitle;
        protected DevExpress.XtraEditors.SimpleButton btnCreateNew;
        protected DevExpress.XtraEditors.SimpleButton btnEdit;
        protected DevExpress.XtraEditors.SimpleButton btnSave;
        protected DevExpress.XtraEditors.SimpleButton btnSaveLedger;
        protected DevExpress.XtraEditors.SimpleButton btnDelete;
        protected DevExpress.XtraEditors.SimpleButton btnClose;
        protected DevExpress.XtraEditors.SimpleButton btnExportToExcel;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripExportExcel;
        private System.Windows.Forms.ToolStripMenuItem danhSáchTrongHoaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem;
        protected System.Windows.Forms.CheckBox chkNoiBo;
        
        protected System.Windows.Forms.Timer timerAutoReloadDanhMuc;
        public DevExpress.XtraEditors.SimpleButton btnPrint;
        /// <summary>
        /// Menu offering the two print templates. btnPrint_Click opens it only when the current
        /// store's upper-cased name contains a fixed marker, and its items call Print(false) and
        /// Print(true).
        /// </summary>
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem contextInMau1;
        private ToolStripMenuItem contextInMau2;
        
        /// <summary>
        /// Constant dùng để tính tiền thu
        /// </summary>
        protected decimal _TongTienBanLe = 0;
        /// <summary>
        /// Constant dùng để tính tiền vốn
        /// </summary>
        protected decimal _TongTienVon = 0;
        /// <summary>
        /// Constant dùng để tính tiền thanh toán
        /// </summary>
        protected decimal _TongTienThanhToan = 0;

        /// <summary>
        /// Chứng từ chính dùng để bind vào các control
        /// </summary>
        public Vouchers.ChungTu _ChungTu = null;
        /// <summary>
        /// Chứng từ dùng thay thế khi nạp hóa đơn qua mã vạch
        /// </summary>
        public Vouchers.ChungTu _ChungTuGocCopy = null;

        /// <summary>
        /// Trạng thái hiện tại của chứng từ
        /// </summary>
        public GeneralLibs.EditState _EditState = EditState.Undefined;
        /// <summary>
        /// Giữ trạng thái edit trước đây
        /// </summary>
        protected EditState _PreviousEditState = EditState.Undefined;

        /// <summary>
        /// Điều kiện lọc để tìm chứng từ khác theo ý muốn.
        /// </summary>
        protected Vouchers.DieuKienTimKiemChungTu _DieuKiemTimKiemChungTu = new Vouchers.DieuKienTimKiemChungTu();
        /// <summary>
        /// Danh sách hóa đơn dùng để thanh toán
        /// </summary>
        protected Vouchers.DanhSachChungTu _DanhSachHoaDonThanhToan = new Vouchers.DanhSachChungTu();
        /// <summary>
        /// Dùng để cờ trên đối tượng DanhSachHoaDonThanhToan, gọi sự kiện ColumnChanged trên đó, lưu hóa đơn nào đã được check
        /// </summary>
        private List<string> _CheckedThanhToan = new List<string>();
        /// <summary>
        /// Dùng để cờ trên đối tượng DanhSachHoaDonThanhToan, gọi sự kiện ColumnChanged trên đó, lưu hóa đơn nào Bỏ check
        /// </summary>
        private List<string> _UnCheckedThanhToan = new List<string>();

        /// <summary>
        /// CHỉ UPDATE NHỚ GIÁ NẾU Save thật sự. Nếu lỗi số hóa đơn thì không cho update nhớ
        /// </summary>
        protected bool _AllowUpdateNhoGia = true;
        /// <summary>
        /// Dùng trong Save(khi ấn nút ghi sổ) khi người dùng sửa (sau Save đầu tiên) thì vẫn phải chắc chắn lưu lại khoản mục. Còn ấn từ Edit (tức Save là lần đầu tiên) thì ko cần lưu lại khoản mục
        /// </summary>
        protected bool _IsCopy = false;

        private DateTime _LastAutoSave = DateTime.Now;
        
        /// <summary>
        /// Container that owns the image list, tooltip, context menus and timer created in
        /// InitializeComponent; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Constructors

        /// <summary>
        /// Khởi tạo đối tượng <c>BasicForm.FrmEditChungTu</c>
        /// </summary>
        public FrmEditChungTu()
        {
            // Only the designer controls are built here. _ChungTu stays null until a caller
            // assigns it, and FrmEditChungTu_Load hands rows to it whenever the database holds
            // vouchers with no SoKhongKemSoMay.
            InitializeComponent();
        }
        #endregion
        #region Methods

        /// <summary>
        /// Xử lý sự kiện nhấn phím tắt
        /// </summary>
        /// <param name="msg">Thông điệp sự kiện</param>
        /// <param name="keyData">Thuộc tính nhấn phím được gửi qua</param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Every key listed below returns true even when a user check skips the action, so the
            // key is not passed on to the focused control. Only unlisted keys reach the base
            // class.
            try
            {
                switch (keyData)
                {
                    case Keys.F2://Thêm mới
                        // The function-key shortcuts act only for the account named SupAdmin.
                        // Other users have the Ctrl shortcuts further down.
                        if (CustomSecurity.User.CurUser.UserName == "SupAdmin")
                        {
                            AddNew();
                        }
                        return true;
                    case Keys.F4:
                        if (CustomSecurity.User.CurUser.UserName == "SupAdmin")
                        {
                            // SaveLedger toggles posting. On a posted voucher it unposts first,
                            // and Edit then moves the voucher to Modifying; on an unposted voucher
                            // it posts before Edit runs.
                            SaveLedger();
                            Edit();
                        }
                        return true;
                    case Keys.F5://Lưu
                        if (CustomSecurity.User.CurUser.UserName == "SupAdmin")
                        {
                            Save();
                        }
                        return true;
                    case Keys.F6://Ghi sổ
                        if (CustomSecurity.User.CurUser.UserName == "SupAdmin")
                        {
                            // Skipped for a posted voucher, so F6 cannot reach the unposting
                            // branch of SaveLedger.
                            if (this._EditState != EditState.SavedInLedger)
                                btnSaveLedger_Click(null, null);
                        }
                        return true;
                    case Keys.Control:
                    case Keys.Control | Keys.P://In
                        // Refused while modifying; Print itself also requires the Saved or
                        // SavedInLedger state.
                        if (this._EditState != EditState.Modifying)
                        {
                            Print(false);
                        }
                        return true;
                    case Keys.Control | Keys.N://Thêm mới
                        AddNew();
                        return true;
                    case Keys.Control | Keys.E://Sửa
                        // Same unpost-then-edit sequence as F4, open to every user.
                        SaveLedger();
                        Edit();
                        return true;
                    case Keys.Control | Keys.S://Ghi sổ
                        // As with F6, a posted voucher is never unposted through this shortcut.
                        if (this._EditState != EditState.SavedInLedger)
                            btnSaveLedger_Click(null, null);
                        return true;
                    case Keys.Control | Keys.Q://Thoát
                        btnClose_Click(null, null);
                        return true;
                    default:
                        return base.ProcessCmdKey(ref msg, keyData);
                }
            }
            catch (System.Exception ex)
            {
                // A failure in any shortcut is shown and logged, and returning false reports the
                // key as not handled.
                FrmExceptionNotifier.ShowAndLog(ex);
                return false;
            }
        }

        /// <summary>
        /// Sự kiện In
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Stores whose upper-cased name contains a fixed marker pick a template from
                // contextMenu; every other store prints template 1 directly.
                if (Lists.DanhMucStore.CurrentStore().Ten.ToUpper().Contains("DRAVETIX"))
                    contextMenu.Show(btnPrint, new Point(0, 0));
                else
                    Print(false);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void contextInMau1_Click(object sender, EventArgs e)
        {
            try
            {
                // Template 1 is the same path as a direct print.
                Print(false);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }

        }

        private void contextInMau2_Click(object sender, EventArgs e)
        {
            try
            {
                // Template 2 temporarily swaps the company details that the printout reads.
                Print(true);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Sự kiện Thêm mới
        /// </summary>
        private void btnCreateNew_Click(object sender, EventArgs e)
        {
            // Records the state before the action; UpdateChungTuThanhToan and btnSaveLedger_Click
            // read _PreviousEditState afterwards.
            _PreviousEditState = this._EditState;
            // AddNew only raises events, so the ADD privilege check below gates the button. The
            // Ctrl+N shortcut calls AddNew without that check.
            try
            {
                //Kiểm tra quyền
                if (CustomSecurity.User.CurUser.CheckPrivilege(this.Name, CustomSecurity.Right.ADD))
                    AddNew();
            }
            catch (System.Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Sự kiện Sửa
        /// </summary>
        protected void btnEdit_Click(object sender, EventArgs e)
        {
            // Edit catches and shows its own errors, so this catch only sees failures outside
            // Edit's body.
            _PreviousEditState = this._EditState;
            try
            {
                Edit();
            }
            catch (System.Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Sự kiện Lưu
        /// </summary>
        protected virtual void btnSave_Click(object sender, EventArgs e)
        {
            // Saving the previous state lets UpdateChungTuThanhToan run only when this save
            // started from CreatingNew or Modifying.
            _PreviousEditState = this._EditState;
            try
            {
                try
                {
                    // Subscribers are told about the save request only when configuration allows
                    // negative stock output. A failure in a subscriber is shown but does not stop
                    // the save.
                    if (Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.DuocPhep && ReceivedSaveCommandFromUser != null)
                        ReceivedSaveCommandFromUser();
                }
                catch (System.Exception ex)
                {
                    FrmExceptionNotifier.ShowAndLog(ex);
                }

                // UpdateChungTuThanhToan runs only if Save returns without throwing, so payment
                // links are written after the voucher itself has been stored.
                Save();
                UpdateChungTuThanhToan();
            }
            catch (Exception ex)
            {
                // The duplicate-number error is recognised by two fragments of its message text,
                // so this recovery depends on the exact wording of the thrown message.
                string s1 = string.Format("Đã có chứng từ số");
                string s2 = string.Format("cùng năm tài chính tồn tại");
                if (ex.Message.Contains(s1) && ex.Message.Contains(s2))
                {
                    // Recovery applies only to a new voucher that has a subscriber. The message is
                    // searched first for the main voucher's number, which raises
                    // ResolveConflictSoChungTu(_ChungTu.So, true, false). Otherwise it is searched
                    // for the number of the first dependent voucher, which is raised with false
                    // for isChungTuGoc. In both cases the handler is told not to ask a question.
                    if (this._EditState == EditState.CreatingNew && this.ResolveConflictSoChungTu != null)
                    {
                        string sochungtudown = _ChungTu.DanhSachChungTuPhuThuoc.DataTable.Rows[0]["So"].ToString();
                        if (ex.Message.Contains(_ChungTu.So)) //Lỗi số chứng từ gốc
                            this.ResolveConflictSoChungTu(_ChungTu.So, true, false);
                        else if (ex.Message.Contains(sochungtudown))
                            this.ResolveConflictSoChungTu(sochungtudown, false, false);
                    }
                    else
                    {
                        FrmExceptionNotifier.ShowAndLog(ex);
                    }
                }
                else if (ex.Message == "Lỗi: thao tác vi phạm toàn vẹn duy nhất hoặc ràng buộc khác")
                {
                    // A uniqueness violation is answered by treating the voucher as already
                    // stored. Switching to Modifying makes Save call UpdateAllRelatedInfo2DB
                    // instead of inserting again, and errors from this second Save leave the
                    // handler uncaught.
                    _EditState = EditState.Modifying;
                    Save();
                }
                else
                {
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
            }
            
        }

        /// <summary>
        /// Sự kiện Xóa chứng từ
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
          
        }

        /// <summary>
        /// Sự kiện Đóng form
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                // Closing fires FrmEditChungTu_FormClosing. That handler may ask whether to save
                // or post an unsaved voucher, and it cancels the close if that step fails.
                this.Close();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Sự kiện Ghi chứng từ
        /// </summary>
        protected virtual void btnSaveLedger_Click(object sender, EventArgs e)
        {
            // Captured before posting so that the progress bar and the SaveSucceed notice below
            // can tell whether the voucher was already saved or posted.
            _PreviousEditState = this._EditState;
            try
            {
                //Chỉ Admin mới được sửa chứng từ đã ghi sổ
                if (Lists.DanhMucStore.CurrentStoreNameUpper().Contains("THENAME") && _EditState == EditState.SavedInLedger)
                {
                    // When the current store's name contains a fixed marker, touching a posted
                    // voucher is reserved to SupAdmin or to a user whose role list holds Admin as
                    // a key or as a value.
                    if (CustomSecurity.User.CurUser.UserName != "SupAdmin" && !CustomSecurity.User.CurUser.RoleList.ContainsKey("Admin") && !CustomSecurity.User.CurUser.RoleList.ContainsValue("Admin"))
                    {
                        throw new CustomException(string.Format("Chỉ Admin mới có thể sửa hóa đơn - chứng từ. Hãy liên hệ với quản lý để thực hiện thao tác này."
                          , GeneralLibs.Config.NgayKhoaSuaHĐThangTruoc),
                         GeneralLibs.ExceptionType.GeneralUserError);
                    }
                }

                //kiểm tra xem sửa hóa đơn này có phương thức thanh toán là tiền mặt hay không (check khi edit hay ghi sổ, cả 2 đều phải kiểm tra)
                if (!CheckDuocSuaHoaDonCoPhuongThucThanhToanLaTienMat(_ChungTu))
                    return;

                // Same pre-save notice as in btnSave_Click, but only while the voucher is still
                // being created or modified, and without its own error guard.
                if (Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.DuocPhep && ReceivedSaveCommandFromUser != null && (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying))
                    ReceivedSaveCommandFromUser();

                // The progress bar is shown only when the voucher was neither saved nor posted
                // before; the finally block closes it on every path.
                if (_PreviousEditState != EditState.SavedInLedger && _PreviousEditState != EditState.Saved)
                    FrmProgressBar.StartShowProgress("Đang lưu");

                // Posts or unposts depending on _EditState; see the switch in SaveLedger.
                SaveLedger();

                Lists.LoaiChungTu loai = Lists.DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID);
                if (loai != null)
                {
                    // Only vouchers of type code PhieuThu or GiayBaoCo that were not already
                    // posted raise SaveSucceed, and the progress bar is closed before the event is
                    // raised.
                    if (_PreviousEditState != EditState.SavedInLedger && (loai.Ma == "PhieuThu" || loai.Ma == "GiayBaoCo")) 
                    {
                        FrmProgressBar.FinishShowProgress();
                        if (this.SaveSucceed != null)
                            this.SaveSucceed();
                    }
                }
                // Runs after both posting and unposting. It returns early unless the previous
                // state was CreatingNew or Modifying.
                UpdateChungTuThanhToan();
            }
            catch (Exception ex)
            {
                string s1 = string.Format("Đã có chứng từ số");
                string s2 = string.Format("cùng năm tài chính tồn tại");
                if (ex.Message.Contains(s1) && ex.Message.Contains(s2))
                {
                    if (this._EditState == EditState.CreatingNew  && this.ResolveConflictSoChungTu != null)
                    {
                        // Unlike btnSave_Click, the user is asked first. Answering No leaves the
                        // voucher unsaved and shows no further message.
                        if (MessageBox.Show(string.Format("{0}.\nBạn có muốn tự động tăng số chứng từ lên 1 đơn vị không?", ex.Message),
                            "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            string sochungtudown = _ChungTu.DanhSachChungTuPhuThuoc.DataTable.Rows[0]["So"].ToString();
                            if (ex.Message.Contains(_ChungTu.So)) //Lỗi số chứng từ gốc
                                this.ResolveConflictSoChungTu(_ChungTu.So, true, false);
                            else if (ex.Message.Contains(sochungtudown))
                                this.ResolveConflictSoChungTu(sochungtudown, false, false);
                        }
                    }
                    else
                    {
                        FrmExceptionNotifier.ShowAndLog(ex);
                    }                    
                }
                else if (ex.Message == "Lỗi: thao tác vi phạm toàn vẹn duy nhất hoặc ràng buộc khác")
                {
                    // Same recovery as in btnSave_Click: the voucher is retried as an update, here
                    // through SaveLedger. Errors from the retry escape the handler after the
                    // finally block runs.
                    _EditState = EditState.Modifying;
                    SaveLedger();
                }
                else
                {
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
            }
            finally
            {
                // Runs even when the bar was never started, and even after the receipt branch has
                // already closed it.
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Sự kiện Đóng form
        /// </summary>
        private void FrmEditChungTu_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The connection is needed only for the purchase-invoice cleanup below, but finally
            // closes it on every path.
            SqlConnection conn = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
            try
            {   
                // The type code decides which prompt is shown and whether the cleanup runs.
                string maChungTu = Lists.DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ma;
                // A voucher with an empty ID gets no prompt and no cleanup.
                if (_ChungTu != null && this._ChungTu.ChungTuID != Guid.Empty)
                {
                    try
                    {
                        if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                        {
                            // Order vouchers (PhieuDatHang) and stocktake vouchers (PhieuKiemKe)
                            // are only offered a save; every other type is offered posting.
                            // Answering No sets the voucher object's state to Undefined.
                            if (maChungTu != "PhieuDatHang" && maChungTu != "PhieuKiemKe")
                            {
                                if (MessageBox.Show("Chứng từ này chưa ghi sổ. Bạn có muốn ghi sổ không?",
                            "Cảnh báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                {
                                    SaveLedger();
                                }
                                else
                                {
                                    _ChungTu.State = Vouchers.ChungTuState.Undefined;
                                }
                            }
                            else
                            {
                                if (MessageBox.Show("Chứng từ này chưa lưu. Bạn có muốn lưu không?",
                               "Cảnh báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                {
                                    Save();
                                }
                                else
                                {
                                    _ChungTu.State = Vouchers.ChungTuState.Undefined;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failed save or post cancels the close, but the cleanup below still
                        // runs.
                        e.Cancel = true;
                        FrmExceptionNotifier.ShowAndLog(ex);
                    }

                    // The connection is opened after the prompts, so the cleanup runs whether or
                    // not the user agreed to save.
                    conn.Open();

                    // For purchase invoices, unless the store name contains a fixed marker, the
                    // update recomputes Value2 of every item. It covers all vouchers derived from
                    // any purchase invoice, not only this one. The new value is ROUND(Value12 *
                    // (100 - ROUND(Value8, 2)) / 100, -2), written when the stored value is NULL
                    // or differs by more than 100. For example, Value12 = 150000 with Value8 = 10
                    // gives 135000, and Value12 = 12345 with Value8 = 0 rounds to 12300.
                    if (maChungTu == "HoaDonMuaHang")
                    {
                        if (!Lists.DanhMucStore.CurrentStore().Ten.ToUpper().Contains("NORVONIX"))
                        {
                            SqlCommand cmd = conn.CreateCommand();
                            cmd.CommandText = @"UPDATE KhoanMucChungTu SET Value2 = ROUND(Value12 * Convert(money, (100 -ROUND(Value8, 2))/ 100), -2) 
WHERE KhoanMucChungTuID IN( 
	SELECT D.KhoanMucChungTuID 
		--D.Value2 , ROUND(D.Value12 * Convert(money, (100 -ROUND(D.Value8, 2))/ 100), -2) 
	FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID 
		INNER JOIN LoaiChungTu C ON A.LoaiChungTuID = C.ID AND C.Ma = 'HoaDonMuaHang' 
		INNER JOIN KhoanMucChungTu D ON D.ChungTuID = B.ChungTuID 
	WHERE (ABS(D.Value2 - ROUND(D.Value12 * Convert(money, (100 -ROUND(D.Value8, 2))/ 100), -2)) > 100 OR D.Value2 IS NULL) 
) 
";
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Đặt trạng thái Edit cho chứng từ
        /// </summary>
        /// <param name="editState">Trạng thái chứng từ</param>
        protected virtual void SetEditState(EditState editState)
        {
            // The base form's state handling runs first; the switch then sets only the buttons
            // this form owns.
            base.SetEditState(editState);

            switch (editState)
            {
                case EditState.CreatingNew:
                case EditState.Modifying:
                    // While editing, both Save and Edit follow the ADD privilege. Printing is off
                    // because Print needs a saved voucher.
                    btnSave.Enabled = CustomSecurity.User.CurUser.CheckPrivilege(this.Name, CustomSecurity.Right.ADD);
                    btnEdit.Enabled = CustomSecurity.User.CurUser.CheckPrivilege(this.Name, CustomSecurity.Right.ADD);
                    btnPrint.Enabled = false;
                    btnSaveLedger.ImageIndex = 0;
                    break;
                // The saved-but-unposted state and the saved state look the same: Save is off, and
                // Edit and Print are on.
                case EditState.SavedButNotInLedger:
                case EditState.Saved:
                    btnSave.Enabled = false;
                    btnEdit.Enabled = true;
                    btnPrint.Enabled = true;
                    btnSaveLedger.ImageIndex = 0;
                    break;
                case EditState.SavedInLedger:
                    // A posted voucher can be changed only after it is unposted through the
                    // posting button, which now shows icon index 1.
                    btnSave.Enabled = false; //Bắt buộc phải ghi sổ 
                    btnEdit.Enabled = false;
                    btnPrint.Enabled = true;
                    btnSaveLedger.ImageIndex = 1;
                    break;
            }
        }


        /// <summary>
        /// Phương thức format hiển thị số điều khiển con trong form
        /// </summary>
        protected virtual void SetNumberDisplayFormat()
        {
            // Only direct children of the form are visited, so editors or grids nested inside
            // panels or tabs are not formatted here.
            foreach (Control ctrl in this.Controls)
            {
                if (ctrl is DevExpress.XtraEditors.TextEdit)
                {
                    // Only text editors whose display format is already numeric get the money
                    // format.
                    if ((ctrl as DevExpress.XtraEditors.TextEdit).Properties.DisplayFormat.FormatType == DevExpress.Utils.FormatType.Numeric)
                    {
                        FormatTextEdit(ctrl as DevExpress.XtraEditors.TextEdit, TextFormatType.Money);
                    }
                }
                else if (ctrl is DevExpress.XtraGrid.GridControl)
                {
                    FormatNumberInGridView((ctrl as DevExpress.XtraGrid.GridControl).MainView as DevExpress.XtraGrid.Views.Grid.GridView);
                }
            }
        }

        /// <summary>
        /// In chứng từ
        /// </summary>
        protected virtual void Print(bool isChangeDoanhNghiep)
        {
            try
            {
                // ReSaveLedger recalculates cost and totals and re-posts the voucher before it is
                // printed. Any failure of that step is ignored, and printing continues.
                if (_EditState == EditState.SavedInLedger)
                    ReSaveLedger();
            }
            catch (Exception)
            {

            }

            try
            {//Muốn print thì phải có ID
                // Printing needs a saved or posted voucher, the PRINT privilege on this form and a
                // non-empty ID. If any is missing, the method silently does nothing.
                if (this._EditState == EditState.SavedInLedger
                    || this._EditState == EditState.Saved
                    )
                {
                    if (CustomSecurity.User.CurUser.CheckPrivilege(this.Name, CustomSecurity.Right.PRINT))
                    {
                        if (this._ChungTu.ChungTuID != Guid.Empty)
                        {
                            // Outside the marked store, or for template 1, the voucher prints as
                            // it is.
                            if (!Lists.DanhMucStore.CurrentStoreNameUpper().Contains("DRAVETIX"))
                                this._ChungTu.PrintChungTu();
                            else
                            {
                                if (!isChangeDoanhNghiep)
                                {
                                    this._ChungTu.PrintChungTu();
                                }
                                else
                                {
                                    // Template 2 temporarily redefines the database procedure that
                                    // returns company details to return fixed sample values,
                                    // prints, and then restores the procedure to read from Config.
                                    // Errors in either ALTER are not shown. The restore runs even
                                    // when printing throws.
                                    string sql;
                                    //Tạm đổi thông tin doanh nghiệp để in mẫu 2
                                    sql = @"ALTER PROC [dbo].[Select_ThongTinDoanhNghiep2] 
AS 
	SELECT N'Doanh nghiệp Mẫu' TenDoanhNghiep, N'Đường Mẫu, Quận Mẫu' DiaChi, N'0200 000 0000' DienThoai, '' MaSoThue 
";
                                    GeneralLibs.CommonLib.RunSQLNonQueryNoShowError(sql);
                                    try
                                    {
                                        //Show
                                        this._ChungTu.PrintChungTu();
                                    }
                                    finally
                                    {
                                        //Hoàn lại ban đầu
                                        sql = @"ALTER PROC [dbo].[Select_ThongTinDoanhNghiep2] 
AS 
	SELECT TenDoanhNghiep.*, DiaChi.*, DienThoai.*, MaSoThue.* 
	 FROM  
		(SELECT GiaTri AS TenDoanhNghiep FROM Config WHERE Ma = N'TenDoanhNghiep') TenDoanhNghiep, 
		(SELECT GiaTri AS DiaChi FROM Config WHERE Ma = N'DiaChi') DiaChi, 
		(SELECT GiaTri AS DienThoai FROM Config WHERE Ma = N'DienThoai') DienThoai, 
		(SELECT GiaTri AS MaSoThue FROM Config WHERE Ma = N'MaSoThue') MaSoThue 
";
                                        GeneralLibs.CommonLib.RunSQLNonQueryNoShowError(sql);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Dùng khi thêm mới chứng từ thì phát sự kiện trả về form quản lý chứng từ.
        /// </summary>
        protected virtual void AddNew()
        {
            // Both events are raised when they have subscribers. The portal variant also passes
            // this form's Name.
            if (this.RequestAddNew != null)
                this.RequestAddNew();
            if (this.RequestAddNewFromPortal != null)
                this.RequestAddNewFromPortal(this.Name);
        }

        /// <summary>
        /// Chuyển chứng từ sang trạng thái sửa
        /// </summary>
        protected virtual void Edit()
        {
            try
            {
                // Edit applies its guards in this order: store-specific Admin rule, month-end
                // lock, age limit, then ownership rule. The first guard that fails throws a
                // CustomException that the catch below shows. Only if all pass does the voucher
                // switch to Modifying.
                if (Lists.DanhMucStore.CurrentStoreNameUpper().Contains("RENVATIX"))
                {
                    if (CustomSecurity.User.CurUser.UserName != "SupAdmin" && !CustomSecurity.User.CurUser.RoleList.ContainsKey("Admin") && !CustomSecurity.User.CurUser.RoleList.ContainsValue("Admin"))
                    {
                        throw new CustomException(string.Format("Chỉ Giám đốc mới có thể sửa hóa đơn - chứng từ. Hãy liên hệ với Giám đốc để thực hiện thao tác này."
                           , GeneralLibs.Config.NgayKhoaSuaHĐThangTruoc),
                        GeneralLibs.ExceptionType.GeneralUserError);
                    }
                }


                // Month-end lock: when NgayKhoaSuaHĐThangTruoc is positive, non-admin users cannot
                // edit vouchers dated up to the end of a locked month. Until that day of the month
                // has passed, the last locked month is two months back; after it, the last locked
                // month is the previous one.
                if (GeneralLibs.Config.NgayKhoaSuaHĐThangTruoc > 0)
                {
                    if (CustomSecurity.User.CurUser.UserName != "SupAdmin" && !CustomSecurity.User.CurUser.RoleList.ContainsKey("Admin") && !CustomSecurity.User.CurUser.RoleList.ContainsValue("Admin"))
                    {
                        // Only the date part is kept, without going through text.
                        DateTime d = _ChungTu.Ngay.Date;

                        int month = 0;
                        int year = DateTime.Now.Year;
                        if (DateTime.Now.Day > GeneralLibs.Config.NgayKhoaSuaHĐThangTruoc)
                            month = DateTime.Now.Month - 1;
                        else
                            month = DateTime.Now.Month - 2;

                        // Month values of zero or below wrap into the previous year. Example with
                        // lock day 5: on 10 March the cutoff is the last day of February at
                        // 23:59:59, and on 3 March it is 31 January. On 3 January the month is -1,
                        // which becomes 11, so the cutoff is 30 November of the previous year.
                        if (month <= 0)
                        {
                            month = month + 12;
                            year = DateTime.Now.Year - 1;
                        }

                        DateTime t = new DateTime(year, month, DateTime.DaysInMonth(year, month), 23, 59, 59);
                        // d is the voucher date at midnight, so a voucher dated on the cutoff day
                        // itself is also locked.
                        if (d <= t) //Tức là lố tháng rồi hoặc trước đó
                        {
                            throw new CustomException(string.Format("Ngày {0} hàng tháng, hóa đơn - chứng từ từ ngày cuối tháng trước trở về sẽ không được phép sửa chữa. Liên hệ với quản lý để biết thêm thông tin."
                           , GeneralLibs.Config.NgayKhoaSuaHĐThangTruoc),
                        GeneralLibs.ExceptionType.GeneralUserError);
                        }
                    }
                }

                Lists.LoaiChungTu loaiChungTu = Lists.DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID);

                //THEM PHIEU KEE TOAN VA CAC PHIEU THU CHI

                string loaitranngoailechngay = "PhieuKeToan, PhieuThu, PhieuChi, GiayBaoNo, GiayBaoCo";

                // Membership is a substring test on the comma-separated list, so any type code
                // found inside it, such as PhieuThu, takes the accounting-voucher branch.
                if (!(loaitranngoailechngay.Contains(loaiChungTu.Ma.Trim())))
                {
                    // For goods invoices, with N = SoNgayDuocPhepSuaHoaDon, editing is refused
                    // once the voucher date plus N days falls before today. With N = 3 and a
                    // voucher dated 1 March, editing is allowed through 4 March and refused from 5
                    // March. N = 0 allows same-day edits only, and a negative N skips the limit.
                    if (Config.SoNgayDuocPhepSuaHoaDon > 0)
                    {
                        if (CustomSecurity.User.CurUser.UserName != "SupAdmin" && !CustomSecurity.User.CurUser.RoleList.ContainsKey("Admin") && !CustomSecurity.User.CurUser.RoleList.ContainsValue("Admin"))
                        {
                            DateTime ngaytao = _ChungTu.Ngay.Date;
                            DateTime ngayhientai = DateTime.Now.Date;
                            if (ngaytao.AddDays(GeneralLibs.Config.SoNgayDuocPhepSuaHoaDon) < ngayhientai)
                            {
                                throw new CustomException(string.Format("Hạn sửa lại hóa đơn hàng hóa là {0} ngày. Hóa đơn - chứng từ này đã hết hạn. Liên hệ với quản lý để biết thêm thông tin."
                           , GeneralLibs.Config.SoNgayDuocPhepSuaHoaDon),
                        GeneralLibs.ExceptionType.GeneralUserError);
                            }
                        }
                    }
                    else if (Config.SoNgayDuocPhepSuaHoaDon == 0)
                    {
                        if (CustomSecurity.User.CurUser.UserName != "SupAdmin" && !CustomSecurity.User.CurUser.RoleList.ContainsKey("Admin") && !CustomSecurity.User.CurUser.RoleList.ContainsValue("Admin"))
                        {
                            DateTime ngaytao = _ChungTu.Ngay.Date;
                            DateTime ngayhientai = DateTime.Now.Date;
                            if (ngaytao.AddDays(GeneralLibs.Config.SoNgayDuocPhepSuaHoaDon) < ngayhientai)
                            {
                                throw new CustomException(string.Format("Hạn sửa lại hóa đơn hàng hóa là {0} ngày. Hóa đơn - chứng từ này đã hết hạn. Liên hệ với quản lý để biết thêm thông tin."
                           , GeneralLibs.Config.SoNgayDuocPhepSuaHoaDon),
                        GeneralLibs.ExceptionType.GeneralUserError);
                            }
                        }
                    }

                }
                else
                {//Cau hinh thi vao day hay riêng
                    // Accounting vouchers compare with <=, so their limit is one day shorter. With
                    // 3 days and a voucher dated 1 March, editing is refused from 4 March; 0 days
                    // refuses even same-day edits, and a negative value skips the limit.
                    if (Config.SoNgayDuocPhepSuaChungTuKeToan > 0)
                    {
                        int songaypsuac = Config.SoNgayDuocPhepSuaChungTuKeToan;
                        if (CustomSecurity.User.CurUser.UserName != "SupAdmin" && !CustomSecurity.User.CurUser.RoleList.ContainsKey("Admin") && !CustomSecurity.User.CurUser.RoleList.ContainsValue("Admin"))
                        {
                            DateTime ngaytao = _ChungTu.Ngay.Date;
                            DateTime ngayhientai = DateTime.Now.Date;
                            if (ngaytao.AddDays(GeneralLibs.Config.SoNgayDuocPhepSuaChungTuKeToan) <= ngayhientai)
                            {
                                throw new CustomException(string.Format("Hạn sửa lại chứng từ kế toán là {0} ngày. Hóa đơn - chứng từ này đã hết hạn. Liên hệ với quản lý để biết thêm thông tin."
                           , GeneralLibs.Config.SoNgayDuocPhepSuaChungTuKeToan),
                        GeneralLibs.ExceptionType.GeneralUserError);
                            }
                        }
                    }
                    else if (GeneralLibs.Config.SoNgayDuocPhepSuaChungTuKeToan == 0)
                        if (CustomSecurity.User.CurUser.UserName != "SupAdmin" && !CustomSecurity.User.CurUser.RoleList.ContainsKey("Admin") && !CustomSecurity.User.CurUser.RoleList.ContainsValue("Admin"))
                        {
                            DateTime ngaytao = _ChungTu.Ngay.Date;
                            DateTime ngayhientai = DateTime.Now.Date;
                            if (ngaytao.AddDays(GeneralLibs.Config.SoNgayDuocPhepSuaChungTuKeToan) <= ngayhientai)
                            {
                                throw new CustomException(string.Format("Hạn sửa lại chứng từ kế toán là {0} ngày. Hóa đơn - chứng từ này đã hết hạn. Liên hệ với quản lý để biết thêm thông tin."
                           , GeneralLibs.Config.SoNgayDuocPhepSuaChungTuKeToan),
                        GeneralLibs.ExceptionType.GeneralUserError);
                            }
                        }


                }


                // A voucher created by another user, when that voucher is not currently being
                // edited, may be edited only by the SupAdmin user, holders of an Admin role, or users
                // who hold the DELETE privilege on this form. An empty creator ID skips the check.
                if ((this._EditState == EditState.Saved || this._EditState == EditState.Saved || this._EditState == EditState.SavedInLedger)
                        
                    && GeneralLibs.CommonLib.ConvertToGuid(_ChungTu.UserID) != Guid.Empty 
                    && CustomSecurity.User.CurUser.ID != _ChungTu.UserID 
                    && CustomSecurity.User.CurUser.UserName != "SupAdmin" && !CustomSecurity.User.CurUser.RoleList.ContainsKey("Admin") && !CustomSecurity.User.CurUser.RoleList.ContainsValue("Admin"))
                    {
                        if (!CustomSecurity.User.CurUser.CheckPrivilege(this.Name, CustomSecurity.Right.DELETE))
                            throw new CustomException(string.Format("'{0}' không có quyền sửa hóa đơn - chứng từ do '{1}' tạo ra.", CustomSecurity.User.CurUser.FullName, CustomSecurity.UserList.Instance.GetByID(_ChungTu.UserID).FullName));
                }

                // Without the ADD privilege, or in a state other than Saved or SavedInLedger, Edit
                // ends silently and leaves the voucher unchanged.
                if ((this._EditState == EditState.Saved || this._EditState == EditState.SavedInLedger) && CustomSecurity.User.CurUser.CheckPrivilege(this.Name, CustomSecurity.Right.ADD))
                {
                    // The voucher object and the form both move to Modifying, and the action goes
                    // to the usage log with the type name and voucher number.
                    this._ChungTu.State = Vouchers.ChungTuState.Modifying;
                    SetEditState(EditState.Modifying);

                    //Thao tác Sửa được ghi lại
                    Lists.NhatKySuDung.Insert2DB("Sửa", this._ChungTu.ChungTuID,
                        Lists.DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten + " " + _ChungTu.So);
                }

            }
            catch (System.Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Lưu chứng từ
        /// </summary>
        protected virtual void Save()
        {
            // Moving focus off the active editor lets it validate and commit its pending value
            // before totals are computed.
            btnSave.Focus();
            // _AllowUpdateNhoGia stays false for the whole save and is restored in finally,
            // whether the save succeeds or throws.
            _AllowUpdateNhoGia = false;
            

            try
            {
                // Same ownership rule as in Edit. In a saved or posted state, Save then only shows
                // the no-permission warning below, because writing requires CreatingNew or
                // Modifying.
                if ((this._EditState == EditState.Saved || this._EditState == EditState.Saved || this._EditState == EditState.SavedInLedger) && GeneralLibs.CommonLib.ConvertToGuid(_ChungTu.UserID) != Guid.Empty && CustomSecurity.User.CurUser.ID != _ChungTu.UserID && CustomSecurity.User.CurUser.UserName != "SupAdmin" && !CustomSecurity.User.CurUser.RoleList.ContainsKey("Admin") && !CustomSecurity.User.CurUser.RoleList.ContainsValue("Admin"))
                {
                    if (!CustomSecurity.User.CurUser.CheckPrivilege(this.Name, CustomSecurity.Right.DELETE))
                        throw new CustomException(string.Format("'{0}' không có quyền sửa hóa đơn - chứng từ do '{1}' tạo ra.", CustomSecurity.User.CurUser.FullName, CustomSecurity.UserList.Instance.GetByID(_ChungTu.UserID).FullName));
                }


                // Steps run in this order: check for other editors, compute totals, derived
                // validation, copy catalog codes, insert or update, then compute totals again. The
                // voucher is stored unposted, with GhiSo set to false.
                if ((this._EditState == EditState.CreatingNew || this._EditState == EditState.Modifying) && CustomSecurity.User.CurUser.CheckPrivilege(this.Name, CustomSecurity.Right.ADD))
                {
                    _ChungTu.CheckBeingEditedByOtherUser();

                    FillTongCong();

                    CheckFullInfo();

                    SetChungTuProperties();

                    _ChungTu.GhiSo = false;
                    _ChungTu.State = Vouchers.ChungTuState.SavedButNotInLedger;    //Khi thoát form nếu check thì phải dựa vào cờ này

                    // A new voucher is inserted and a modified one is updated; both calls include
                    // related records.
                    if (this._EditState == EditState.CreatingNew)
                        _ChungTu.InsertAllRelatedInfo2DB(true);
                    else if (this._EditState == EditState.Modifying)
                        _ChungTu.UpdateAllRelatedInfo2DB(true);


                    FillTongCong();

                    // Only after a successful write does the form move to Saved and notify
                    // VoucherChanged subscribers.
                    SetEditState(EditState.Saved);

                    if (this.VoucherChanged != null)
                        this.VoucherChanged(_ChungTu);
                }
                else
                {
                    // Without the ADD privilege, or outside CreatingNew and Modifying, nothing is
                    // written and only a warning is shown. The method still returns normally, so
                    // btnSave_Click goes on to UpdateChungTuThanhToan.
                    FrmWarning.Show("Thông báo", string.Format("{0} hiện không có quyền lưu hóa đơn (phiếu) này.",
                        CustomSecurity.User.CurUser.FullName));
                }
            }
            catch (System.Data.SqlClient.SqlException sqlex)
            {
                // SQL errors become a CustomException with a user-facing message. Other errors are
                // rethrown as CustomException or wrapped in a plain Exception that carries only
                // the message text, and that text is what btnSave_Click and btnSaveLedger_Click
                // match on.
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlex));
            }
            catch (System.Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new System.Exception(ex.Message);
            }
            finally
            {
                _AllowUpdateNhoGia = true;
                // Runs after every save attempt, whether or not it succeeded.
                CommonLib.UpdateHoaDonLechTienThread(this, true, false);
            }
        }

        /// <summary>
        /// Ghi sổ chứng từ
        /// </summary>
        protected virtual void SaveLedger()
        {
            // The lock checks in this method use the system date from GetSystemDateTime, whereas
            // Edit uses DateTime.Now.
            DateTime d = GeneralLibs.CommonLib.GetSystemDateTime();

            if (Config.NgayKhoaSuaHĐThangTruoc > 0)
            {
                if (CustomSecurity.User.CurUser.UserName != "SupAdmin" && !CustomSecurity.User.CurUser.RoleList.ContainsKey("Admin") && !CustomSecurity.User.CurUser.RoleList.ContainsValue("Admin"))
                {
                    // Posting lock: after the lock day of the current month, non-admin users
                    // cannot post or unpost vouchers dated up to the end of the previous month. On
                    // or before the lock day there is no month lock here. Example with lock day 5:
                    // on 10 March the cutoff is the last day of February, and on 10 January it is
                    // 31 December of the previous year.
                    if (d.Day - Config.NgayKhoaSuaHĐThangTruoc > 0)
                    {
                        DateTime? mocchanngay = null;
                        DateTime ngaytao = _ChungTu.Ngay.Date;

                        if (d.Month == 1)
                        {
                            mocchanngay = new DateTime(d.Year - 1, 12, DateTime.DaysInMonth(d.Year - 1, 12), 23, 59, 59);
                        }
                        else
                        {
                            mocchanngay = new DateTime(d.Year, d.Month - 1, DateTime.DaysInMonth(d.Year, d.Month - 1), 23, 59, 59);
                        }
                        if (ngaytao <= mocchanngay)
                        {
                            throw new CustomException(string.Format("Ngày {0} hàng tháng, hóa đơn - chứng từ từ ngày cuối tháng trước trở về sẽ không được phép sửa chữa. Liên hệ với quản lý để biết thêm thông tin."
                            , GeneralLibs.Config.NgayKhoaSuaHĐThangTruoc),
                        GeneralLibs.ExceptionType.GeneralUserError);
                        }
                    }
                }
            }

            if (Config.SoNgayDuocPhepSuaHoaDon > 0)
            {
                // The voucher date plus SoNgayDuocPhepSuaHoaDon days is compared with today. With
                // 3 days, a voucher dated 1 March passes on 4 March and is refused on 5 March. A
                // negative setting skips both branches.
                if (_EditState != EditState.CreatingNew && _EditState != EditState.Modifying)
                {
                    if (CustomSecurity.User.CurUser.UserName != "SupAdmin" && !CustomSecurity.User.CurUser.RoleList.ContainsKey("Admin") && !CustomSecurity.User.CurUser.RoleList.ContainsValue("Admin"))
                    {
                        DateTime ngaytao = _ChungTu.Ngay.Date;
                        DateTime ngayhientai = d.Date;
                        if (ngaytao.AddDays(Config.SoNgayDuocPhepSuaHoaDon) < ngayhientai)
                        {
                            throw new CustomException(string.Format("Hạn sửa lại hóa đơn - chứng từ là {0} ngày. Hóa đơn - chứng từ này đã hết hạn. Liên hệ với quản lý để biết thêm thông tin."
                       , GeneralLibs.Config.SoNgayDuocPhepSuaHoaDon),
                       GeneralLibs.ExceptionType.GeneralUserError);
                        }
                    }
                }
            }
            else if (Config.SoNgayDuocPhepSuaHoaDon == 0)
            {
                // As in the branch above, a new voucher (no date yet) or one being edited is not checked here.
                if (_EditState != EditState.CreatingNew && _EditState != EditState.Modifying && CustomSecurity.User.CurUser.UserName != "SupAdmin" && !CustomSecurity.User.CurUser.RoleList.ContainsKey("Admin") && !CustomSecurity.User.CurUser.RoleList.ContainsValue("Admin"))
                {
                    DateTime ngaytao = _ChungTu.Ngay.Date;
                    DateTime ngayhientai = d.Date;
                    if (ngaytao.AddDays(Config.SoNgayDuocPhepSuaHoaDon) < ngayhientai)
                    {
                        throw new CustomException(string.Format("Hạn sửa lại hóa đơn - chứng từ là {0} ngày. Hóa đơn - chứng từ này đã hết hạn. Liên hệ với quản lý để biết thêm thông tin."
                   , GeneralLibs.Config.SoNgayDuocPhepSuaHoaDon),
                       GeneralLibs.ExceptionType.GeneralUserError);
                    }
                }
            }

            // Same ownership rule as in Edit and Save.
            if ((this._EditState == EditState.Saved || this._EditState == EditState.Saved || this._EditState == EditState.SavedInLedger) && GeneralLibs.CommonLib.ConvertToGuid(_ChungTu.UserID) != Guid.Empty && CustomSecurity.User.CurUser.ID != _ChungTu.UserID && CustomSecurity.User.CurUser.UserName != "SupAdmin" && !CustomSecurity.User.CurUser.RoleList.ContainsKey("Admin") && !CustomSecurity.User.CurUser.RoleList.ContainsValue("Admin"))
            {
                    if (!CustomSecurity.User.CurUser.CheckPrivilege(this.Name, CustomSecurity.Right.DELETE))
                            throw new CustomException(
                                string.Format(
                                    "'{0}' không có quyền sửa hóa đơn - chứng từ do '{1}' tạo ra.",
                                    CustomSecurity.User.CurUser.FullName, CustomSecurity.UserList.Instance.GetByID(_ChungTu.UserID).FullName)
                                );
            }

            // Without the ADD privilege the whole switch is skipped, but the background update and
            // the totals refresh at the end still run.
            if (CustomSecurity.User.CurUser.CheckPrivilege(this.Name, CustomSecurity.Right.ADD))
            {
                _ChungTu.CheckBeingEditedByOtherUser();

                // Focusing the posting button commits the active editor's value before
                // FillTongCong recomputes totals.
                btnSaveLedger.Focus();
                FillTongCong();

                // The switch toggles posting: an unsaved voucher is stored and posted in one call,
                // a saved one is posted by update, and a posted one is unposted.
                switch (this._EditState)
                {
                    case EditState.CreatingNew:
                    case EditState.Modifying:
                        // The negative-stock check, the negative-cash check and CheckFullInfo have
                        // their return values discarded, so a derived check must throw to stop
                        // posting.
                        CheckXuatHangAm();
                        CheckXuatTienAm();

                        CheckFullInfo();

                        SetChungTuProperties();

                        // For the marked store, once an approver is set, only that approver may
                        // post; other users may only save.
                        if (Lists.DanhMucStore.CurrentStore().Ten.ToUpper().Contains("DRAVETIX"))
                        {
                            if (_ChungTu.UserDuyetID != System.Guid.Empty)
                            {
                                if (_ChungTu.UserDuyetID != CustomSecurity.User.CurUser.ID)
                                {
                                    throw new GeneralLibs.CustomException(string.Format("Chứng từ này chỉ được Ghi sổ bởi Người duyệt phiếu. Bạn chỉ được Lưu. Nếu muốn ghi sổ, cần bỏ chọn Người duyệt phiếu"));
                                }
                            }
                        }

                        #region Xử lý lấy danh sách khoản mục xóa ở phần hóa đơn mà chưa lưu. Có 2 cấp là đơn giá(Value2) và số lượng(Value1)
                        // Records the goods ID of each item row whose RowState is not Unchanged,
                        // once each with value 0, in DanhSachKhoanMucChanged. When the voucher has
                        // dependent vouchers, only the first dependent's items are scanned.
                        if (_ChungTu.DanhSachChungTuPhuThuoc.Count > 0)
                        {
                            Vouchers.ChungTu chungtu = _ChungTu.DanhSachChungTuPhuThuoc[0];
                            foreach (Vouchers.KhoanMucChungTu row in chungtu.DanhSachKhoanMuc)
                            {
                                if (row.DataRow.RowState != DataRowState.Unchanged)
                                {
                                    if (!_ChungTu.DanhSachKhoanMucChanged.ContainsKey(row.VatTuHangHoa1ID))
                                        _ChungTu.DanhSachKhoanMucChanged.Add(row.VatTuHangHoa1ID, 0);
                                }
                            }
                        }
                        else
                        {
                            // Without dependents, the main voucher's own items are scanned
                            // instead.
                            foreach (Vouchers.KhoanMucChungTu row in _ChungTu.DanhSachKhoanMuc)
                            {
                                if (row.DataRow.RowState != DataRowState.Unchanged)
                                {
                                    if (!_ChungTu.DanhSachKhoanMucChanged.ContainsKey(row.VatTuHangHoa1ID))
                                        _ChungTu.DanhSachKhoanMucChanged.Add(row.VatTuHangHoa1ID, 0);
                                }
                            }
                        }
                        #endregion

                    // The object's State is set before InsertAndGhiSo or UpdateAndGhiSo runs, and
                    // the form moves to SavedInLedger only after the write and log succeed.
                    _ChungTu.State = Vouchers.ChungTuState.SavedInLedger;

                    if (_EditState == EditState.CreatingNew)
                        _ChungTu.InsertAndGhiSo();
                    else if (_EditState == EditState.Modifying)
                        _ChungTu.UpdateAndGhiSo();

                    // The usage log receives the posting action with the voucher type name and
                    // number.
                    Lists.NhatKySuDung.Insert2DB("Ghi sổ", this._ChungTu.ChungTuID,
                        Lists.DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten + " " + _ChungTu.So);

                    SetEditState(EditState.SavedInLedger);

                    if (this.VoucherChanged != null)
                        this.VoucherChanged(_ChungTu);

                    break;
                    // A saved but unposted voucher goes through the same approver and validation
                    // checks and is posted by update. Unlike the other two branches,
                    // VoucherChanged is not raised here.
                    case EditState.SavedButNotInLedger:
                    case EditState.Saved:
                    if (Lists.DanhMucStore.CurrentStore().Ten.ToUpper().Contains("DRAVETIX"))
                    {
                        if (_ChungTu.UserDuyetID != System.Guid.Empty)
                        {
                            if (_ChungTu.UserDuyetID != CustomSecurity.User.CurUser.ID)
                            {
                                throw new GeneralLibs.CustomException(string.Format("Chứng từ này chỉ được Ghi sổ bởi Người duyệt phiếu. Bạn chỉ được Lưu. Nếu muốn ghi sổ, cần bỏ chọn Người duyệt phiếu"));
                            }
                        }
                    }

                        CheckXuatHangAm();
                        CheckXuatTienAm();

                        CheckFullInfo();
                        SetChungTuProperties();

                        _ChungTu.State = Vouchers.ChungTuState.SavedInLedger;

                        // Posting an already stored voucher always goes through UpdateAndGhiSo.
                        _ChungTu.UpdateAndGhiSo();

                        Lists.NhatKySuDung.Insert2DB("Ghi sổ", this._ChungTu.ChungTuID,
                    Lists.DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten + " " + _ChungTu.So);

                    SetEditState(EditState.SavedInLedger);

                        break;
                    // Unposting returns the voucher to SavedButNotInLedger through BoGhiSo and the
                    // form to Saved, which re-enables Edit. No validation runs beyond the checks
                    // at the top of the method.
                    case EditState.SavedInLedger:
                        _ChungTu.State = Vouchers.ChungTuState.SavedButNotInLedger;

                        _ChungTu.BoGhiSo();

                        Lists.NhatKySuDung.Insert2DB("Bỏ ghi sổ", this._ChungTu.ChungTuID,
                    Lists.DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten + " " + _ChungTu.So);

                        SetEditState(EditState.Saved);
                        if (this.VoucherChanged != null)
                            this.VoucherChanged(_ChungTu);
                        break;
                }
            }

            // Runs after every branch, including when the ADD privilege is missing.
            CommonLib.UpdateHoaDonLechTienThread(this, true, false);

            FillTongCong();
        }

        /// <summary>
        /// Hook for derived forms to recompute totals. Save and SaveLedger call it before and after
        /// writing, so it must give the same result when called repeatedly.
        /// </summary>
        protected virtual void FillTongCong()
        {
        }
        
        /// <summary>
        /// Sự kiện load Form
        /// </summary>
        private void FrmEditChungTu_Load(object sender, EventArgs e)
        {
            // Nothing touches the database while the form is open in the designer.
            if (this.DesignMode)
                return;
            try
            {

                // Each time the form opens, it runs maintenance SQL on the whole ChungTu table
                // before it wires up its payment list.
                using (SqlConnection conn = new SqlConnection(GeneralLibs.LocalSettings.ConnectString))
                {
                    try
                    {
                        conn.Open();
                        DataTable dt = new DataTable();
                        SqlDataAdapter da = new SqlDataAdapter();
                        SqlCommand cmd = conn.CreateCommand();

                        //Chữa triệt để lỗi
                        cmd.CommandText = String.Format(@"UPDATE ChungTu SET SoKhongKemSoMay = NULL 
WHERE ChungTuID IN 
(SELECT ChungTuID FROM ChungTu 
	WHERE (SoKhongKemSoMay like  '0%' OR SoKhongKemSoMay like  '1%' OR SoKhongKemSoMay like  '2%' OR  
	SoKhongKemSoMay like  '3%' OR SoKhongKemSoMay like  '4%' OR SoKhongKemSoMay like  '5%' OR 
	SoKhongKemSoMay like  '6%' OR SoKhongKemSoMay like  '7%' OR SoKhongKemSoMay like  '8%' OR SoKhongKemSoMay like  '9%' ) 
	AND SoKhongKemSoMay NOT LIKE '%/%' AND DATEPART(yyyy, Ngay) = {0}) 
", Config.NamTaiChinh);
                        // The statement just run clears SoKhongKemSoMay for current fiscal-year
                        // vouchers whose value starts with a digit and has no slash. Those rows
                        // are then picked up by the NULL query below and rebuilt through
                        // UpdateFieldSoKhongKemSoMayIsNull.
                        cmd.ExecuteNonQuery();

                        // Each of the following steps runs in its own try and ignores its own
                        // error, so a missing trigger or a lack of permission does not stop
                        // loading. The first three disable the triggers on ChungTu,
                        // NhomVatTuHangHoa and VatTuHangHoa.
                        try
                        {
                            cmd.CommandText = "DISABLE TRIGGER Sales.TraceTime_ChungTu ON ChungTu;   \n";
                            cmd.ExecuteNonQuery();
                        }
                        catch( System.Exception ex)
                        {

                        }

                        try
                        {
                            cmd.CommandText = "DISABLE TRIGGER Sales.TraceTime_NhomVatTuHangHoa ON NhomVatTuHangHoa;   \n";
                            cmd.ExecuteNonQuery();
                        }
                        catch (System.Exception ex)
                        {
                          
                        }


                        try
                        {
                            cmd.CommandText = "DISABLE TRIGGER Sales.TraceTime_VatTuHangHoa ON VatTuHangHoa;   \n";
                            cmd.ExecuteNonQuery();
                        }
                        catch (System.Exception ex)
                        {
                            
                        }

                        // NULL values of GhiSo, DaThanhToan and HoaDonDaKiemTra are set to 0 on
                        // every voucher.
                        try
                        {
                            cmd.CommandText = "UPDATE ChungTu SET GhiSo = 0 WHERE GhiSo IS NULL \n";
                            cmd.ExecuteNonQuery();
                        }
                        catch (System.Exception ex)
                        {

                        }

                        try
                        {
                            cmd.CommandText = "UPDATE ChungTu SET DaThanhToan = 0 WHERE DaThanhToan IS NULL \n";
                            cmd.ExecuteNonQuery();
                        }
                        catch (System.Exception ex)
                        {

                        }


                        try
                        {
                            cmd.CommandText = "UPDATE ChungTu SET HoaDonDaKiemTra = 0 WHERE HoaDonDaKiemTra IS NULL \n";
                            cmd.ExecuteNonQuery();
                        }
                        catch (System.Exception ex)
                        {

                        }

                        // Every voucher with no SoKhongKemSoMay, from any year, is loaded and
                        // handed to _ChungTu, so _ChungTu must already be assigned whenever such
                        // rows exist.
                        cmd.CommandText = "SELECT * FROM ChungTu WHERE SoKhongKemSoMay IS NULL";
                        da.SelectCommand = cmd;
                        da.Fill(dt);
                        if (dt != null && dt.Rows.Count > 0)
                            _ChungTu.UpdateFieldSoKhongKemSoMayIsNull(dt);

                        // The payment-list ColumnChanged handler is attached only when every
                        // earlier step succeeds. An earlier failure leaves the handler unwired and
                        // is shown by the outer catch.
                        _DanhSachHoaDonThanhToan.DataTable.ColumnChanged += new System.Data.DataColumnChangeEventHandler(DataTableDanhSachHoaDonThanhToan_ColumnChanged);
                    }
                    catch (SqlException sqlex)
                    {
                        throw new CustomException(CustomException.GetSqlExceptionMessage(sqlex));
                    }
                    catch (System.Exception ex)
                    {
                        if (ex is CustomException)
                            throw ex;
                        throw new System.Exception(ex.Message);
                    }
                }

            }
            catch (System.Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Receives every column change in _DanhSachHoaDonThanhToan once Load has wired it; the
        /// base does nothing.
        /// </summary>
        virtual protected void DataTableDanhSachHoaDonThanhToan_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
        }        

        /// <summary>
        /// Nạp lại danh mục hàng hóa
        /// </summary>
        virtual protected void Reload()
        {
            try
            {
                // The goods catalog reloads on a separate thread that is not joined, so this
                // method returns, and the progress bar closes, before loading finishes.
                Thread th2 = new Thread(Lists.DanhMucVatTuHangHoa.Instance.LoadFromDB);
                th2.Start();
            }
            catch (System.Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Ghi nhật ký khi xóa khoản mục
        /// </summary>
        public void LogXoaKhoanMuc(DataRow row, string soChungTu, string soChungTuGoc, string maLoaiChungTu)
        {
            // Builds one usage-log line for a removed item row. A known goods item gives its code
            // and quantity, together with the voucher numbers when soChungTu is non-empty or the
            // type code otherwise. An unknown or empty item ID falls back to the row's
            // KhoanMucChungTuID and the current voucher number.
            try
            {
                string thongtin = "";

                Lists.VatTuHangHoa vthh = null;
                if (row["VatTuHangHoa1ID"] is Guid && (Guid)row["VatTuHangHoa1ID"] != Guid.Empty)
                    vthh = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);


                if (vthh != null)
                {
                    if (soChungTu != "")
                    {
                        // Convert.ToInt32 rounds ties to the nearest even integer, so a quantity
                        // of 2.5 is logged as 2 and 3.5 as 4; a DBNull quantity throws.
                        thongtin = string.Format("Khoản mục: {0} mà chưa lưu, SL: {1}, trong chứng từ {2} - {3}"
                        , vthh.Ma,
                        Convert.ToInt32(row["Value1"]),
                        soChungTu,
                        soChungTuGoc);
                    }
                    else
                    {
                        thongtin = string.Format("Khoản mục {2} mà chưa lưu: {0}, SL: {1}"
                      , vthh.Ma,
                      Convert.ToInt32(row["Value1"]),
                      maLoaiChungTu
                      );
                    }

                    // For a known item whose quantity is a decimal, the quantity is added back
                    // (Tang) to the expiry-date records, with an empty second ID.
                    if (row["VatTuHangHoa1ID"] is Guid && row["Value1"] is decimal)
                        Lists.DanhMucHanSuDung.Instance.InsertOrUpdateByHangHoaDungTrongNhapXuatHang((Guid)row["VatTuHangHoa1ID"], Guid.Empty, (decimal)row["Value1"], Lists.HanSuDung.UpdateSoLuongTrongHanSuDung.Tang);

                }
                else
                {
                    thongtin = string.Format("Khoản mục: {0}, trong chứng từ {1}"
                  , row["KhoanMucChungTuID"]
                  , _ChungTu.So);
                }

                // The log entry is written even when the expiry update above was skipped.
                Lists.NhatKySuDung.Insert2DB(
                    "Xóa",
                    thongtin);
            }
            catch (SqlException sqlex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlex));
            }
            catch (System.Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new System.Exception(ex.Message);
            }
        }

        #endregion

        #region
        /// <summary>
        /// Empty export hooks; derived forms override the ones that the export menu calls.
        /// </summary>
        virtual protected void ExportExcel()
        {
        }
        virtual protected void ExportExcelFullInfo()
        {
        }
        virtual protected void ExportExcelForValraRel()
        {
        }
        virtual protected void ExportExcelFullInfoForValraRel()
        {
        }

        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            // The export menu opens at the button's top-left corner; the button itself is hidden
            // by default in InitializeComponent.
            contextMenuStripExportExcel.Show(btnExportToExcel, new Point(0, 0));
        }

        private void mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The store is looked up by the configured StoreID rather than through
                // CurrentStore, and its upper-cased name chooses between the two export variants.
                Lists.Store store = Lists.DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);
                
                if(!store.Ten.ToUpper().Contains("VALRAREL"))
                {
                    this.ExportExcel();
                }
                else
                {
                    this.ExportExcelForValraRel();
                }

                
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
                
                // Calls the full-info export for every store.
                this.ExportExcelFullInfo();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Maps the configured numbering mode to the two flags of GetSoChungTuMacDinh. Fixed mode
        /// (or -1) passes the caller's flag for both, per-machine passes true and true, system-wide
        /// without machine passes false and false, and system-wide with machine passes true and
        /// false. An unmatched mode or any non-SQL error returns an empty string; SQL errors become
        /// a CustomException.
        /// </summary>
        public string GenerateSoChungTuFromConfigInCauHinhKhac(Guid loaiChungTuID, bool tangTheoTungSoMay_ChiDungKhiChonFixTrongCode)
        {
            try
            {
                if (Config.CachSinhSoChungTu == CachSinhSoChungTu.FixTrongCode || (int)Config.CachSinhSoChungTu == -1)
                {
                    return GeneralLibs.CommonLib.GetSoChungTuMacDinh(loaiChungTuID, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode);
                }
                else if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoTungSoMay)
                {
                    return GeneralLibs.CommonLib.GetSoChungTuMacDinh(loaiChungTuID, true, true);
                }
                else if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_KhongCoSoMay)
                {
                    return GeneralLibs.CommonLib.GetSoChungTuMacDinh(loaiChungTuID, false, false);
                }
                else if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay)
                {
                    return GeneralLibs.CommonLib.GetSoChungTuMacDinh(loaiChungTuID, true,false);
                }
                return "";
            }
            catch (SqlException sqlex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlex));
            }
            catch(Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Same mapping as the overload above, with the prefix and digit count forwarded unchanged.
        /// </summary>
        public string GenerateSoChungTuFromConfigInCauHinhKhac(Guid loaiChungTuID, string prefix, int noDigits, bool tangTheoTungSoMay_ChiDungKhiChonFixTrongCode)
        {
            try
            {
                if (Config.CachSinhSoChungTu == CachSinhSoChungTu.FixTrongCode || (int)Config.CachSinhSoChungTu == -1)
                {
                    return GeneralLibs.CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode);
                }
                else if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoTungSoMay)
                {
                    return GeneralLibs.CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, true, true);
                }
                else if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_KhongCoSoMay)
                {
                    return GeneralLibs.CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, false, false);
                }
                else if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay)
                {
                    return GeneralLibs.CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, true, false);
                }
                return "";
            }
            catch (SqlException sqlex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlex));
            }
            catch (Exception)
            {
                return "";
            }
        }
        public bool CheckExistedSoChungTuKhongKemSoMayInDB(string soChungTu, Guid chungTuID)
        {
            // Only a voucher being created is checked; in any other state the method reports no
            // duplicate without querying.
            if (this._EditState != EditState.CreatingNew)
                return false;
            SqlConnection conn = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
            try
            {
                conn.Open();

                string soChungTuKieu2 = "";

                // A number carrying a machine prefix is compared against SoKhongKemSoMay with the
                // prefix cut off, while the full number is compared against So.
                if (GeneralLibs.CommonLib.StartWithSoMay(soChungTu))
                    soChungTuKieu2 = GeneralLibs.CommonLib.CutSoMayWithOutSoChungTu(soChungTu);
                else
                    soChungTuKieu2 = soChungTu;

                SqlCommand cmd = conn.CreateCommand();
                bool existed = false;
                // Both queries are limited to the fiscal year NamTaiChinh and exclude the
                // voucher's own ID, so a stored voucher never matches itself. A hit in either
                // query returns true.
                cmd.CommandText = String.Format(@"SELECT * FROM ChungTu WHERE DATEPART(yyyy, Ngay) = {0} AND SoKhongKemSoMay = @SoKhongKemSoMay AND ChungTuID <> @ChungTuID"
                    , Config.NamTaiChinh);
                // A null number is searched as the empty string.
                cmd.Parameters.AddWithValue("@SoKhongKemSoMay", soChungTuKieu2 ?? "");
                cmd.Parameters.AddWithValue("@ChungTuID", chungTuID);

                // The first reader is closed before the command is reused, because the connection
                // allows only one open reader at a time.
                SqlDataReader reader = cmd.ExecuteReader();
                if (reader.Read())
                    existed = true;
                reader.Close();

                cmd.CommandText = String.Format(@"SELECT * FROM ChungTu WHERE DATEPART(yyyy, Ngay) = {0} AND So = @So AND ChungTuID <> @ChungTuID"
                    , Config.NamTaiChinh);
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@So", soChungTu ?? "");
                cmd.Parameters.AddWithValue("@ChungTuID", chungTuID);

                reader = cmd.ExecuteReader();
                if (reader.Read())
                    existed = true;
                reader.Close();

                return existed; //Nếu true là tồn tại chứng từ
            }
            finally
            {
                conn.Close();
            }
        }
        
        #endregion

        private void FrmEditChungTu_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        virtual protected void GhiSoLaiChungTu()
        {
        }

        private void timerAutoReloadDanhMuc_Tick(object sender, EventArgs e)
        {
        }

        public void SaveAutomatically()
        {
        }

        #region
        /// <summary>
        /// Re-posting sequence used before printing a posted voucher: recalculate cost, compute
        /// totals, validate, copy catalog codes, then call UpdateAndGhiSoReSave. Errors propagate
        /// to the caller.
        /// </summary>
        public virtual void ReSaveLedger()
        {
            try
            {
                TinhLaiGiaVonKhiReSave();

                FillTongCong();

                CheckFullInfo();
                SetChungTuProperties();

                _ChungTu.UpdateAndGhiSoReSave();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void ReDinhKhoanButToan()
        {
            // DinhKhoanButToan gets a command on a fresh connection that is closed when it
            // returns. CustomException passes through unchanged, and other errors are rethrown
            // with a prefix.
            SqlConnection conn = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
            try
            {
                conn.Open();

                SqlCommand cmd = conn.CreateCommand();
                this._ChungTu.DinhKhoanButToan(cmd);
            }
            catch(CustomException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new CustomException("Lỗi định khoản bút toán lại: " + ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Base validation accepts everything. Because callers discard the result, a derived form
        /// must throw to stop a save or a post.
        /// </summary>
        virtual protected bool CheckFullInfo()
        {
            return true;
        }

        /// <summary>
        /// Chép thông tin nhập trên các ô của form vào chứng từ. Form con ghi đè để chép các ô của mình.
        /// </summary>
        protected virtual void GetInformationFromControlsToChungTu()
        {
        }

        /// <summary>
        /// Chép các dòng của lưới vào chứng từ. Form con ghi đè để chép lưới của mình.
        /// </summary>
        protected virtual void GetInformationFromDataGridToChungTu()
        {
        }

        /// <summary>
        /// Tỷ giá quy đổi ngoại tệ: tỷ giá thực tế nhập trên form nếu có (lớn hơn 0), nếu không thì
        /// tỷ giá của loại tiền trong danh mục tiền tệ; 1 khi không xác định được.
        /// </summary>
        public decimal GetTiGiaNgoaiTuTheoTiGiaThucTe(Guid tienTeID, string tyGiaThucTe)
        {
            // Resolution order: first a positive rate typed on the form, parsed with the current
            // culture and allowing group separators; then a positive catalog rate for tienTeID;
            // otherwise 1. For example, a blank or "0" entry with a catalog rate of 0 yields 1.
            decimal tyGia;
            string text = (tyGiaThucTe ?? "").Trim();
            if (text != "" && decimal.TryParse(text, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.CurrentCulture, out tyGia) && tyGia > 0)
                return tyGia;
            Lists.TienTe tienTe = Lists.DanhMucTienTe.Instance.GetByID(tienTeID);
            if (tienTe != null && tienTe.TyGia > 0)
                return tienTe.TyGia;
            return 1;
        }

        virtual protected void SetChungTuProperties()
        {
            try
            {
                // Copies the codes of the two business-object catalog entries onto the voucher. A
                // missing entry or a null code leaves the existing code in place.
                Lists.DoiTuongNghiepVu doituong1 = Lists.DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID);
                Lists.DoiTuongNghiepVu doituong2 = Lists.DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu2ID);

                if (doituong1 != null && doituong1.Ma != null)
                    _ChungTu.MaDoiTuongNghiepVu1 = doituong1.Ma;
                if (doituong2 != null && doituong2.Ma != null)
                    _ChungTu.MaDoiTuongNghiepVu2 = doituong2.Ma;
            }
            catch (System.Exception ex)
            {
                // Errors are only shown in a message box and not rethrown, so Save and SaveLedger
                // go on writing.
                MessageBox.Show(ex.Message);
            }
        }

        #endregion


        /// <summary>
        /// Kiểm tra có được sửa hóa đơn có phương thức thanh toán là tiền mặt hay không
        /// </summary>
        /// <returns>Nếu được sửa thì trả về true, ngược lại trả về false</returns>
        virtual protected bool CheckDuocSuaHoaDonCoPhuongThucThanhToanLaTienMat(Vouchers.ChungTu chungTu)
        {
            try
            {
                // Only the user names SupAdmin and Admin are let through here; roles are not
                // consulted.
                if (CustomSecurity.User.CurUser.UserName == "SupAdmin" || CustomSecurity.User.CurUser.UserName == "Admin")
                        return true;

                // The cash rule applies only when the store's upper-cased name contains a fixed
                // marker; every other store always allows the edit.
                if (!Lists.DanhMucStore.CurrentStore().Ten.ToUpper().Contains("MIREVEX"))
                    return true;

                //Chứng từ đã ghi sổ hay đang xem
                if ((this._EditState == EditState.SavedInLedger || this._EditState == EditState.Saved)
                    && Config.DuocSuaHĐThanhToanTienMat != DuocPhepSuaHoaDonThanhToanTienMatHayKhong.DuocPhep)
                {
                    //Lấy tên TK
                    Lists.PhuongThucThanhToanBanHang ptthbh = Lists.DanhMucPhuongThucThanhToanBanHang.Instance.GetByID(chungTu.PhuongThucThanhToanMuaBanHangID);
                    // The same ID is looked up as both a sales and a purchase payment method, so
                    // either kind can trigger the block.
                    Lists.PhuongThucThanhToanMuaHang ptthmh = Lists.DanhMucPhuongThucThanhToanMuaHang.Instance.GetByID(chungTu.PhuongThucThanhToanMuaBanHangID);

                    if (ptthbh != null)
                    {
                        // For a saved or posted voucher, when configuration does not allow it, a
                        // default payment account whose code starts with "111" blocks the action.
                        // The warning text calls this a cash payment. The user sees the warning
                        // and false is returned, so btnSaveLedger_Click stops without posting.
                        if (ptthbh.TaiKhoanThanhToanMacDinh.SoHieu.StartsWith("111"))
                        {
                            BasicForms.FrmWarning.Show("Thông báo", "Hóa đơn này có phương thức thanh toán là : Tiền mặt. Bạn không được phép sửa hóa đơn này vì có thể dẫn đến sai số tiền trong kế toán. Liên hệ với quản trị hệ thống để biết thêm chi tiết");
                            return false;
                        }
                    }

                    if (ptthmh != null)
                    {
                        if(ptthmh.TaiKhoanThanhToanMacDinh.SoHieu.StartsWith("111")){
                            BasicForms.FrmWarning.Show("Thông báo", "Hóa đơn này có phương thức thanh toán là : Tiền mặt. Bạn không được phép sửa hóa đơn này vì có thể dẫn đến sai số tiền trong kế toán. Liên hệ với quản trị hệ thống để biết thêm chi tiết");
                            return false;
                        }
                    }

                    return true;

                }
                else
                {
                    return true;
                }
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
        /// <summary>
        /// Xét xuất hàng âm
        /// </summary>
        /// <returns>Nếu xuất hàng âm thì trả về true, ngược lại hay ko xét xuất hàng âm trả về false</returns>
        virtual protected bool CheckXuatHangAm()
        {
            // The base returns false and SaveLedger ignores the result, so a derived check must
            // throw to stop posting.
            return false;
        }

        /// <summary>
        /// Xét xuất tiền âm
        /// </summary>
        /// <returns>Nếu xuất tiền âm thì trả về true, ngược lại hay ko xét xuất tiền âm trả về false</returns>
        virtual protected bool CheckXuatTienAm()
        {
            return false;
        }
        /// <summary>
        /// Tính lại giá vốn
        /// </summary>
        virtual protected void TinhLaiGiaVonKhiReSave()
        {
        }

        /// <summary>
        /// Ngăn 2 form cùng mở 1 chứng từ. Nếu phát hiện thì đóng form hiện tại và chuyển focus sang form kia
        /// </summary>
        /// <param name="detectedSameForm"></param>
        protected virtual void PreventOpenMultiSameChungTuConcurrency(out bool detectedSameForm)
        {
            // Looks for another open voucher form showing the same non-empty ChungTuID. On a
            // match, this form is closed and the other one is focused. Closing while enumerating
            // can change Application.OpenForms, and the resulting "Collection was modified" error
            // is treated as a detected duplicate.
            try
            {
                detectedSameForm = false;
                foreach (Form frm in Application.OpenForms)
                {
                    //Phân biệt vậy để biết là FrmEditChungTu
                    if ((frm.Tag == "ChungTu") && ((frm as FrmEditChungTu)._ChungTu.ChungTuID == this._ChungTu.ChungTuID
                        && this._ChungTu.ChungTuID != Guid.Empty))
                    {
                        detectedSameForm = true;
                        this.Close();
                        frm.Focus();
                    }
                    
                }
                // The tag is set only after the scan, so on its first call this form does not
                // match itself.
                base.Tag = "ChungTu";
            }
            catch (System.Data.SqlClient.SqlException sqlex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlex));
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("Collection was modified"))
                {
                    detectedSameForm = true;
                    return;
                }
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Cập nhật hóa đơn đã được chọn thanh toán từ phiếu thu. Chỉ UPdate một lần. Sự kiện ChecktedChanged có thể bắn nhiều lần
        /// </summary>
        protected virtual void UpdateChungTuThanhToan()
        {
            try
            {
                // Runs only when the payment list has rows and the action started from CreatingNew
                // or Modifying, so the links are written once per save rather than on every column
                // change.
                if (this._DanhSachHoaDonThanhToan.DataTable.Rows.Count <= 0
                    || _PreviousEditState == EditState.Saved || _PreviousEditState == EditState.SavedInLedger || _PreviousEditState == EditState.Undefined)
                    return;

                foreach (DataRow row in _DanhSachHoaDonThanhToan.DataTable.Rows)
                {
                    Vouchers.ChungTu chungTu = null;
                    // Only rows changed since the last AcceptChanges are written.
                    if (row.RowState != DataRowState.Unchanged && row != null)
                    {
                        if (row["ChungTuID"] is Guid)
                            chungTu = new Vouchers.ChungTu(row);
                        if (chungTu != null)
                        {
                            // A ticked invoice is linked to this voucher's ID, and an unticked one
                            // is reset to Guid.Empty. The same flag and link are copied to every
                            // dependent voucher of that invoice.
                            chungTu.DaThanhToan = (bool)row["DaThanhToan"];//Set giúp cho DanhSachChungTuPhuThuoc
                            if(chungTu.DaThanhToan)
                                chungTu.ChungTuThanhToanID = _ChungTu.ChungTuID;
                            else //nếu bâm bõ check thì reset cờ về null. Để ta có thể chuyển hóa đơn đã thanh toán đến bất kỳ chứng từ nào
                                chungTu.ChungTuThanhToanID = Guid.Empty;

                            chungTu.LoadDanhSachChungTuPhuThuoc();
                            chungTu.Update2DB();

                            foreach (Vouchers.ChungTu chungTuPhuThuoc in chungTu.DanhSachChungTuPhuThuoc)
                            {
                                chungTuPhuThuoc.DaThanhToan = (bool)row["DaThanhToan"];

                                if (chungTuPhuThuoc.DaThanhToan)
                                    chungTuPhuThuoc.ChungTuThanhToanID = _ChungTu.ChungTuID;
                                else //nếu bâm bõ check thì reset cờ về null. Để ta có thể chuyển hóa đơn đã thanh toán đến bất kỳ chứng từ nào
                                    chungTuPhuThuoc.ChungTuThanhToanID = Guid.Empty;

                                chungTuPhuThuoc.Update2DB();
                            }
                        }
                    }
                }

                // Accepting changes marks all rows Unchanged, so a later save does not write them
                // again.
                _DanhSachHoaDonThanhToan.DataTable.AcceptChanges();
            }
            catch (System.Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Giải phóng tài nguyên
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
        /// Designer-built layout: the action buttons are anchored bottom-right and Print and Excel
        /// bottom-left. Delete, Excel and chkNoiBo start hidden, and the timer starts with a 36000
        /// ms interval. The Load, FormClosing and FormClosed handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditChungTu));
            this.imgListIcons = new System.Windows.Forms.ImageList(this.components);
            this.toolTipShortCut = new System.Windows.Forms.ToolTip(this.components);
            this.btnCreateNew = new DevExpress.XtraEditors.SimpleButton();
            this.btnEdit = new DevExpress.XtraEditors.SimpleButton();
            this.btnSaveLedger = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.divBottom = new DividerPanel.Divider();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.btnExportToExcel = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.contextMenuStripExportExcel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.danhSáchTrongHoaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chkNoiBo = new System.Windows.Forms.CheckBox();
            this.timerAutoReloadDanhMuc = new System.Windows.Forms.Timer(this.components);
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextInMau1 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextInMau2 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripExportExcel.SuspendLayout();
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // imgListIcons
            // 
            this.imgListIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListIcons.ImageStream")));
            // The icon strip's art is not part of the code: blank placeholders stand in for the two icons.
            while (this.imgListIcons.Images.Count < 2)
                this.imgListIcons.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.imgListIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListIcons.Images.SetKeyName(0, "GhiSo.ico");
            this.imgListIcons.Images.SetKeyName(1, "BoGhiSo.ico");
            // 
            // btnCreateNew
            // 
            this.btnCreateNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCreateNew.Image = ((System.Drawing.Image)(resources.GetObject("btnCreateNew.Image")));
            this.btnCreateNew.Location = new System.Drawing.Point(272, 451);
            this.btnCreateNew.Name = "btnCreateNew";
            this.btnCreateNew.Size = new System.Drawing.Size(63, 23);
            this.btnCreateNew.TabIndex = 2001;
            this.btnCreateNew.TabStop = false;
            this.btnCreateNew.Text = "Thêm";
            this.toolTipShortCut.SetToolTip(this.btnCreateNew, "Phím tắt: F2");
            this.btnCreateNew.Click += new System.EventHandler(this.btnCreateNew_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.Location = new System.Drawing.Point(341, 451);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(63, 23);
            this.btnEdit.TabIndex = 2001;
            this.btnEdit.TabStop = false;
            this.btnEdit.Text = "Sửa";
            this.toolTipShortCut.SetToolTip(this.btnEdit, "Phím tắt F4");
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnSaveLedger
            // 
            this.btnSaveLedger.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveLedger.ImageIndex = 0;
            this.btnSaveLedger.ImageList = this.imgListIcons;
            this.btnSaveLedger.Location = new System.Drawing.Point(479, 451);
            this.btnSaveLedger.Name = "btnSaveLedger";
            this.btnSaveLedger.Size = new System.Drawing.Size(63, 23);
            this.btnSaveLedger.TabIndex = 2001;
            this.btnSaveLedger.TabStop = false;
            this.btnSaveLedger.Text = "&Ghi sổ";
            this.toolTipShortCut.SetToolTip(this.btnSaveLedger, "Phím tắt: F6");
            this.btnSaveLedger.Click += new System.EventHandler(this.btnSaveLedger_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(12, 452);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(63, 23);
            this.btnPrint.TabIndex = 2005;
            this.btnPrint.TabStop = false;
            this.btnPrint.Text = "In";
            this.toolTipShortCut.SetToolTip(this.btnPrint, "Phím tắt:  Ctrl + P");
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.Location = new System.Drawing.Point(548, 451);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(63, 23);
            this.btnDelete.TabIndex = 2003;
            this.btnDelete.TabStop = false;
            this.btnDelete.Text = "&Xóa";
            this.toolTipShortCut.SetToolTip(this.btnDelete, "Phím tắt: F8");
            this.btnDelete.Visible = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(410, 451);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(63, 23);
            this.btnSave.TabIndex = 2001;
            this.btnSave.TabStop = false;
            this.btnSave.Text = "Lưu";
            this.toolTipShortCut.SetToolTip(this.btnSave, "Phím tắt: F5");
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // divBottom
            // 
            this.divBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.divBottom.Border3DStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.divBottom.DisplayText = "";
            this.divBottom.Location = new System.Drawing.Point(-3, 430);
            this.divBottom.Name = "divBottom";
            this.divBottom.Size = new System.Drawing.Size(695, 15);
            this.divBottom.TabIndex = 118;
            this.divBottom.TabStop = false;
            this.divBottom.TextColour = System.Drawing.SystemColors.Highlight;
            this.divBottom.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.divBottom.TextSide = System.Windows.Forms.DockStyle.Left;
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Appearance.Options.UseBackColor = true;
            this.lblTitle.Appearance.Options.UseFont = true;
            this.lblTitle.Appearance.Options.UseForeColor = true;
            this.lblTitle.Appearance.Options.UseTextOptions = true;
            this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(692, 24);
            this.lblTitle.TabIndex = 2002;
            this.lblTitle.Text = "Chứng từ";
            // 
            // btnExportToExcel
            // 
            this.btnExportToExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExportToExcel.Image = ((System.Drawing.Image)(resources.GetObject("btnExportToExcel.Image")));
            this.btnExportToExcel.Location = new System.Drawing.Point(81, 452);
            this.btnExportToExcel.Name = "btnExportToExcel";
            this.btnExportToExcel.Size = new System.Drawing.Size(103, 23);
            this.btnExportToExcel.TabIndex = 2005;
            this.btnExportToExcel.TabStop = false;
            this.btnExportToExcel.Text = "Xuất ra Excel";
            this.btnExportToExcel.Visible = false;
            this.btnExportToExcel.Click += new System.EventHandler(this.btnExportToExcel_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageList = this.imgListIcons;
            this.btnClose.Location = new System.Drawing.Point(617, 451);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(63, 23);
            this.btnClose.TabIndex = 2004;
            this.btnClose.TabStop = false;
            this.btnClose.Text = "&Đóng";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // contextMenuStripExportExcel
            // 
            this.contextMenuStripExportExcel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.danhSáchTrongHoaToolStripMenuItem,
            this.mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem});
            this.contextMenuStripExportExcel.Name = "contextMenuStripExportExcel";
            this.contextMenuStripExportExcel.Size = new System.Drawing.Size(244, 48);
            // 
            // danhSáchTrongHoaToolStripMenuItem
            // 
            this.danhSáchTrongHoaToolStripMenuItem.Name = "danhSáchTrongHoaToolStripMenuItem";
            this.danhSáchTrongHoaToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.danhSáchTrongHoaToolStripMenuItem.Text = "Danh sách hàng hóa trong hóa đơn";
            this.danhSáchTrongHoaToolStripMenuItem.Click += new System.EventHandler(this.danhSáchTrongHoaToolStripMenuItem_Click);
            // 
            // mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem
            // 
            this.mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem.Name = "mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem";
            this.mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem.Text = "Mẫu nhập excel của phần mềm";
            this.mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem.Click += new System.EventHandler(this.mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem_Click);
            // 
            // chkNoiBo
            // 
            this.chkNoiBo.AutoSize = true;
            this.chkNoiBo.Location = new System.Drawing.Point(190, 457);
            this.chkNoiBo.Name = "chkNoiBo";
            this.chkNoiBo.Size = new System.Drawing.Size(116, 17);
            this.chkNoiBo.TabIndex = 2006;
            this.chkNoiBo.Text = "Là chứng từ nội bộ";
            this.chkNoiBo.UseVisualStyleBackColor = true;
            this.chkNoiBo.Visible = false;
            // 
            // timerAutoReloadDanhMuc
            // 
            this.timerAutoReloadDanhMuc.Enabled = true;
            this.timerAutoReloadDanhMuc.Interval = 36000;
            this.timerAutoReloadDanhMuc.Tick += new System.EventHandler(this.timerAutoReloadDanhMuc_Tick);
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextInMau1,
            this.contextInMau2});
            this.contextMenu.Name = "contextMenuBaoCaoKho";
            this.contextMenu.Size = new System.Drawing.Size(117, 48);
            this.contextMenu.Tag = "";
            // 
            // contextInMau1
            // 
            this.contextInMau1.ForeColor = System.Drawing.Color.Black;
            this.contextInMau1.Name = "contextInMau1";
            this.contextInMau1.Size = new System.Drawing.Size(116, 22);
            this.contextInMau1.Tag = "";
            this.contextInMau1.Text = "In mẫu 1";
            this.contextInMau1.Click += new System.EventHandler(this.contextInMau1_Click);
            // 
            // contextInMau2
            // 
            this.contextInMau2.ForeColor = System.Drawing.Color.Black;
            this.contextInMau2.Name = "contextInMau2";
            this.contextInMau2.Size = new System.Drawing.Size(116, 22);
            this.contextInMau2.Tag = "FrmThamSoSoNhatKyThuTien";
            this.contextInMau2.Text = "In mẫu 2";
            this.contextInMau2.Click += new System.EventHandler(this.contextInMau2_Click);
            // 
            // FrmEditChungTu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(692, 486);
            this.Controls.Add(this.btnExportToExcel);
            this.Controls.Add(this.chkNoiBo);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnSaveLedger);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnCreateNew);
            this.Controls.Add(this.divBottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmEditChungTu";
            this.Text = "Chứng từ";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmEditChungTu_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmEditChungTu_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmEditChungTu_FormClosing);
            this.contextMenuStripExportExcel.ResumeLayout(false);
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
