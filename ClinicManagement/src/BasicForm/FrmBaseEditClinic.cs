/*
 * Base WinForms editor for clinic vouchers that supplies the bottom button bar, keyboard shortcuts
 * and a template save flow that derived forms complete by overriding CheckFullInfo,
 * SetDoiTuongProperties, Edit and Print. The save button and F6 go through btnSave_Click, which
 * picks Save or Edit from _EditState, while SetEditState keeps the print button and save caption
 * in step with that state. SinhPhieuThu opens a receipt editor for a given voucher, remembers the
 * account, voucher and reason in fields so frm_RequestAddNew can open follow-on receipts with the
 * same values, and reports the outcome through DaThanhToan. Two helpers send SQL straight to the
 * database: one calls a stored procedure for the last two days, the other rewrites voucher totals
 * that drift from their line sums.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;

using BasicForms;

using GeneralLibs;
using Lists;
using CustomSecurity;
using System.Drawing.Printing;
using DevExpress.XtraReports.UI;
using Vouchers;
using QuanLyQuy;

namespace ClinicManagement.BasicForm
{
	public class FrmBaseEditClinic : FrmBase
	{
		private System.Windows.Forms.ImageList imgListIcons;  
        public System.Windows.Forms.ToolTip toolTipShortCut;
        protected DividerPanel.Divider divBottom;
        protected DevExpress.XtraEditors.SimpleButton btnClose;
        public DevExpress.XtraEditors.LabelControl lblTitle;
        
        /// <summary>
        /// Read by btnSave_Click, ProcessCmdKey and Print; while it stays Undefined, the save
        /// button and Ctrl+S do nothing.
        /// </summary>
        protected GeneralLibs.EditState _EditState = GeneralLibs.EditState.Undefined;
        protected LoaiPhieu _LoaiPhieu = null;
        protected decimal _TongTienOld = 0;

        /// <summary>
        /// This and the two fields below are null until SinhPhieuThu fills them; frm_RequestAddNew
        /// reuses them so a follow-on receipt carries the same account, voucher and reason.
        /// </summary>
        TaiKhoan _TKMacDinh_Clinic = null;
        protected DevExpress.XtraEditors.SimpleButton btnSinhPhieuThu;
        protected DevExpress.XtraEditors.SimpleButton btnPrint;
        protected DevExpress.XtraEditors.SimpleButton btnSave;
        protected DevExpress.XtraEditors.SimpleButton btnCreateNew;
        string _lydo_Clinic = null;
        Phieu _PhieuDKKham_Clinic = null;
        private System.ComponentModel.IContainer components = null;

        public FrmBaseEditClinic()
		{
			InitializeComponent();

            // Only controls created so far are visited; controls a derived form adds in its own
            // constructor run after this base constructor and are not formatted here.
            foreach (Control ctr in this.Controls)
                FormatTextCode(ctr);
        }

        /// <summary>
        /// CreatingNew disables printing and captions the button "Lưu" (save); Saved enables
        /// printing and captions it "Sửa" (edit), matching btnSave_Click's dispatch. Other states
        /// leave both buttons unchanged; the &amp; marks the Alt mnemonic letter.
        /// </summary>
        protected virtual void SetEditState(EditState editState)
        {
            base.SetEditState(editState);
            switch (editState)
            {
                case EditState.CreatingNew:
                    this.btnPrint.Enabled = false;
                    this.btnSave.Text = "&Lưu";
                    break;
                case EditState.Saved:
                    this.btnPrint.Enabled = true;
                    this.btnSave.Text = "&Sửa";
                    break;
            }
        }

        /// <summary>
        /// Recurses only into ContainerControl children (forms, user controls); a txtMa placed
        /// inside a plain WinForms Panel or GroupBox, which are not ContainerControl, is not
        /// reached.
        /// </summary>
        private void FormatTextCode(Control ctr)
        {
            if (ctr is DevExpress.XtraEditors.TextEdit && ctr.Name == "txtMa")
                FormatTextEdit(ctr as DevExpress.XtraEditors.TextEdit, TextFormatType.Code);
            else if (ctr is ContainerControl)
                foreach (Control c in (ctr as ContainerControl).Controls)
                    FormatTextCode(c);
        }

        /// <summary>
        /// Every key handled here returns true, so the focused control never receives it; unhandled
        /// keys fall through to the base.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F4:
                    this.Edit();
                    return true;
                case Keys.F6:
                    btnSave_Click(this, EventArgs.Empty);
                    return true;
                case Keys.Enter:
                    // Unlike btnSave_Click, Save here runs whatever _EditState is, and it is not
                    // wrapped in a try, so an incomplete-form exception leaves this method.
                    if (btnSave.Focused) Save();
                    if (btnClose.Focused) this.Close();

                    // Enter always becomes Tab, moving focus to the next control even after Save
                    // or Close ran.
                    SendKeys.Send("{TAB}");
                    return true;
                case Keys.Control | Keys.S:
                    // Outside CreatingNew the key is still swallowed and nothing happens.
                    if (_EditState == EditState.CreatingNew)
                        Save();
                    return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnCreateNew_Click(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// Khóa hoặc mở ô tổng tiền thanh toán của phiếu (readOnly = true là khóa).
        /// </summary>
        protected void SetReadOnlyThanhTien(TextEdit txtThanhTien, bool readOnly)
        {
            if (txtThanhTien != null)
                txtThanhTien.Properties.ReadOnly = readOnly;
        }

        /// <summary>
        /// Chuẩn hóa số thu trước khi ghi phiếu: phiếu phòng khám của 2 ngày gần nhất (hôm qua và
        /// hôm nay) đã có chứng từ thu gắn vào thì được đánh dấu đã thu tiền (thủ tục
        /// ChuanHoaDaThuTienByChungTu).
        /// </summary>
        protected void ChuanHoaTienPhieuThu2NgayGanNhat()
        {
            using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(LocalSettings.ConnectString))
            {
                conn.Open();
                System.Data.SqlClient.SqlCommand cmd = conn.CreateCommand();
                // The server date is read first: GetSystemDateTime runs its own text on this
                // command, so it must not run after the procedure's name and type are set.
                DateTime ngay = CommonLib.GetSystemDateTime(cmd).Date.AddDays(-1);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.CommandText = "ChuanHoaDaThuTienByChungTu";
                // Date drops the time and one day is subtracted: a server time of 10:30 on day D
                // gives 00:00 of day D-1, so @Ngay starts the window at the beginning of
                // yesterday.
                cmd.Parameters.AddWithValue("@Ngay", ngay);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Close runs only when Save returns normally, so a failed check keeps the form open and
        /// the exception goes to the caller.
        /// </summary>
        protected virtual void SaveAndClose()
        {
            try
            {
                this.Save();
                this.Close();
            }
            catch (Exception exc)
            {
                throw (exc);
            }
        }

        protected virtual void Save()
        {
            try
            {
                // With the default CheckFullInfo this never throws; the message means the
                // information is incomplete.
                if (!CheckFullInfo())
                    throw new Exception("Thông tin chưa đầy đủ, vui lòng kiểm tra lại.");
                SetDoiTuongProperties();

                // On a form shown with ShowDialog this assignment also closes it, so it comes
                // after the check and the property copy have both succeeded.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception exc)
            {
                throw (exc);
            }
        }
        /// <summary>
        /// Reached from F4 and from the save button when the state is Saved or Modifying.
        /// </summary>
        protected virtual void Edit()
        {
            try
            {
            }
            catch (Exception exc)
            {
                throw (exc);
            }
        }


        
        protected virtual string GetMa()
        {
            return "";
        }
        protected virtual void GenNewBarCode(bool isNull) { }
        /// <summary>
        /// RequestAddNew subscribers run after a successful Save but before this form closes; with
        /// no subscriber the step is skipped.
        /// </summary>
        protected virtual void SaveAndAddNew()
        {
            try
            {
                this.Save();
                if (RequestAddNew != null) RequestAddNew();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception exc)
            {
                throw (exc);
            }
        }

        /// <summary>
        /// Ghi đè lên hàm này để kiểm tra các thông tin trước khi lưu
        /// </summary>
        /// <returns></returns>
        protected virtual bool CheckFullInfo()
        {
            return true;
        }

        /// <summary>
        /// Ghi đè lên hàm này để thiết lập các thuộc tính của Nghiệp vụ
        /// </summary>
        protected virtual void SetDoiTuongProperties() { }
        protected virtual void FillTongCong() { }

        protected virtual void DoPrint()
        {
            try
            {
            }
            catch (Exception exc)
            {
                throw (exc);
            }
        }
        protected virtual void Print()
        {
            try
            {
                // The privilege is looked up under this form's Name, so each derived form is
                // checked under its own name.
                if (_EditState == EditState.Saved && User.CurUser.CheckPrivilege(this.Name, CustomSecurity.Right.PRINT))
                {
                }
            }
            catch (Exception exc)
            {
                throw (exc);
            }
        }

        /// <summary>
        /// Opens a non-modal receipt editor built from a new PhieuThu voucher and the fields
        /// SinhPhieuThu stored, and subscribes itself to that editor's RequestAddNew so receipts
        /// can be added one after another. Unlike SinhPhieuThu it raises no DaThanhToan, and errors
        /// are shown and logged, not rethrown.
        /// </summary>
        private void frm_RequestAddNew()
        {
            try
            {
                DieuKienTimKiemChungTu filter = new DieuKienTimKiemChungTu();
                DanhSachChungTu list = new DanhSachChungTu();
                LoaiChungTu LoaiCT = DanhMucLoaiChungTu.Instance.GetByMa("PhieuThu");
                filter.LoaiChungTu = LoaiCT;
                filter.TuNgay = new NullableDate(DateTime.Now);
                filter.TuNgay = new NullableDate(DateTime.Now);
                list.LoadFromDB(filter.BuildSqlStatement(5000, 1));
                FrmEditPhieuThuClinic frm = new FrmEditPhieuThuClinic(list.CreateNew(filter.LoaiChungTu), _TKMacDinh_Clinic,_PhieuDKKham_Clinic, _lydo_Clinic,true);
                frm.RequestAddNew += new FrmEditChungTu.OnRequestAddNew(frm_RequestAddNew);
                frm.Show();
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }
        /// <summary>
        /// soPhieuThu is the saved receipt's number when daThanhToan is true and an empty string
        /// otherwise.
        /// </summary>
        public delegate void OnDaThanhToan(bool daThanhToan, string soPhieuThu);
        /// <summary>
        /// Sự kiện khi có 1 phiếu được lưu
        /// </summary>
        public event OnDaThanhToan DaThanhToan;
        /// <summary>
        /// phieuDKKham_Clinic must not be null, as its Ngay is read before anything else.
        /// </summary>
        protected virtual void SinhPhieuThu(Phieu phieuDKKham_Clinic, string lydo_Clinic)
        {
            try
            {
                //Kiểm tra ngày nếu phiếu dkk phải trùng với ngày hiện tại mới cho sinh phiếu thu
                DateTime NgayThucTe = CommonLib.GetSystemDateTime();
                DateTime NgayPhieuDangKham = phieuDKKham_Clinic.Ngay;
                // User SupAdmin and anyone whose role list holds "Admin" as key or value skip the
                // same-day rule.
                if (User.CurUser.UserName != "SupAdmin" && !User.CurUser.RoleList.ContainsKey("Admin") && !User.CurUser.RoleList.ContainsValue("Admin"))
                    if (NgayPhieuDangKham.Year != NgayThucTe.Year || NgayPhieuDangKham.Month != NgayThucTe.Month || NgayPhieuDangKham.Day != NgayThucTe.Day)
                    {
                        MessageBox.Show("Chỉ sinh phiếu thu được trong cùng ngày với phiếu này.\nHiện 2 ngày đang khác nhau sẽ gây lệch doanh thu.");
                        return;
                    }

                DieuKienTimKiemChungTu filter = new DieuKienTimKiemChungTu();
                DanhSachChungTu list = new DanhSachChungTu();
                LoaiChungTu LoaiCT = DanhMucLoaiChungTu.Instance.GetByMa("PhieuThu");
                filter.LoaiChungTu = LoaiCT;
                filter.TuNgay = new NullableDate(DateTime.Now);
                filter.TuNgay = new NullableDate(DateTime.Now);
                list.LoadFromDB(filter.BuildSqlStatement(5000, 1));
                this._TKMacDinh_Clinic = DanhMucTaiKhoan.Instance.GetBySoHieu("511");
                this._PhieuDKKham_Clinic = phieuDKKham_Clinic;
                this._lydo_Clinic = lydo_Clinic;
                ChungTu phieuthu = list.CreateNew(filter.LoaiChungTu);
                // The receipt takes the voucher's own date, so after an admin bypass it is dated
                // on the voucher's day, not today.
                phieuthu.Ngay = new NullableDate(NgayPhieuDangKham);
                FrmEditPhieuThuClinic frm = new FrmEditPhieuThuClinic(phieuthu, this._TKMacDinh_Clinic, _PhieuDKKham_Clinic, _lydo_Clinic,false);
                frm.RequestAddNew += new BasicForms.FrmEditChungTu.OnRequestAddNew(frm_RequestAddNew);
                // ShowDialog blocks until the receipt editor closes, so the DialogResult read
                // below is final.
                frm.ShowDialog();
                //Cập nhật phiếu thu vào trạng thái phiếu 
                if (DaThanhToan != null)
                {
                    // OK reports the receipt's number; any other result reports false with "".
                    // Nothing is raised when the date check returns early or an exception is
                    // caught.
                    if (frm.DialogResult == DialogResult.OK)
                        DaThanhToan(true, frm._ChungTu.So);
                    else DaThanhToan(false, "");
                }
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }
        #region Common events
        protected void btnClose_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        private void FrmBaseEditForm_Load(object sender, System.EventArgs e)
        {
            try
            {
                if (this.DesignMode)
                    return;
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        protected void btnLuuThem_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.SaveAndAddNew();
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }

        }

        /// <summary>
        /// CreatingNew saves, Saved or Modifying edits, and any other state does nothing;
        /// exceptions, such as Save's incomplete-form message, are shown and logged here.
        /// </summary>
        protected void btnSave_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (_EditState == EditState.CreatingNew)
                    Save();
                else if (_EditState == EditState.Saved || _EditState == EditState.Modifying)
                    Edit();
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }
        protected void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                this.Print();
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }
        protected void btnSinhPhieuThu_Click(object sender, EventArgs e)
        {
            try
            {
                this.SinhPhieuThu(null, "");
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }
        protected void btnCreateNew_Click_1(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        #endregion
        
        
        protected void UpdatePhieuLechTien()
        {
            // Tolerance in money units below which a difference between a voucher's total and its
            // lines is left alone; it becomes 700 when the store name contains a specific name.
            int SoTienLechTuyChon = 200;
            if (LocalSettings.TenStoreUpper.Contains("NORRIVO"))
                SoTienLechTuyChon = 700;

            string sql = string.Format($@"--Thời điểm khóa sổ gần nhất 
DECLARE @ThoiDiemKhoaSoGanNhat DATETIME 
SELECT TOP 1 @ThoiDiemKhoaSoGanNhat = ThoiDiem FROM ThoiDiemKhoaSo ORDER BY ThoiDiem DESC 
--Duyệt qua những phiếu CĐ bị sai tổng tiền 
DECLARE @PhieuID uniqueidentifier 
DECLARE	Cursor_1 CURSOR FOR  
	SELECT A.ID PhieuID--, A.Ma, A.Ngay, SUM(ISNULL(B.ThanhTien,0)) TienKhoanMuc, ISNULL(A.TienThanhToan,0) TienHD 
	FROM Clinic_Phieu A LEFT JOIN Clinic_KhoanMucPhieu B ON A.ID = B.PhieuID 
   	INNER JOIN Clinic_LoaiPhieu C ON C.ID = A.LoaiPhieuID AND C.Ma LIKE N'%PCĐ%' 
	--WHERE A.Ngay > DATEADD(DAY, -10, GETDATE())  --Lấy ra 10 ngày gần nhất thôi 
	WHERE A.Ngay >= @ThoiDiemKhoaSoGanNhat 
       --AND A.DaThuTien = 1  
	GROUP BY A.ID, A.Ma, A.Ngay, A.TienThanhToan 
	HAVING  ABS(SUM(ISNULL(B.ThanhTien,0)) - ISNULL(A.TienThanhToan,0)) > {SoTienLechTuyChon} 
OPEN Cursor_1 FETCH NEXT FROM Cursor_1 INTO @PhieuID 
WHILE @@FETCH_STATUS = 0 
BEGIN 
	--Tính tổng khoản mục 
	DECLARE @TongTienHD money 
	DECLARE @TongTienKhoanMuc money 
	SELECT @TongTienHD = TienThanhToan FROM Clinic_Phieu WHERE ID = @PhieuID 
	SELECT @TongTienKhoanMuc = ISNULL(SUM(ThanhTien),0) FROM Clinic_KhoanMucPhieu WHERE PhieuID = @PhieuID 
	UPDATE Clinic_Phieu SET TienThanhToan = @TongTienKhoanMuc WHERE ID = @PhieuID 
	FETCH NEXT FROM Cursor_1 INTO @PhieuID 
END 
CLOSE Cursor_1 
DEALLOCATE Cursor_1 
");
            CommonLib.RunSQLNonQueryNoShowError(sql);

        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBaseEditClinic));
            this.imgListIcons = new System.Windows.Forms.ImageList();
            this.toolTipShortCut = new System.Windows.Forms.ToolTip();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnCreateNew = new DevExpress.XtraEditors.SimpleButton();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.divBottom = new DividerPanel.Divider();
            this.btnSinhPhieuThu = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // imgListIcons
            // 
            this.imgListIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListIcons.ImageStream")));
            this.imgListIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListIcons.Images.SetKeyName(0, "GhiSo.ico");
            this.imgListIcons.Images.SetKeyName(1, "BoGhiSo.ico");
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageList = this.imgListIcons;
            this.btnClose.Location = new System.Drawing.Point(941, 638);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(63, 23);
            this.btnClose.TabIndex = 2001;
            this.btnClose.TabStop = false;
            this.btnClose.Text = "&Đóng";
            this.toolTipShortCut.SetToolTip(this.btnClose, "Esc");
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(12, 638);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(148, 23);
            this.btnPrint.TabIndex = 2008;
            this.btnPrint.TabStop = false;
            this.btnPrint.Text = "In (F8 để in nhanh)";
            this.toolTipShortCut.SetToolTip(this.btnPrint, "Phím tắt:  Ctrl + P");
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageIndex = 0;
            this.btnSave.Location = new System.Drawing.Point(854, 638);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(81, 23);
            this.btnSave.TabIndex = 2000;
            this.btnSave.Text = "&Lưu";
            this.toolTipShortCut.SetToolTip(this.btnSave, "Phím tắt: F6");
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCreateNew
            // 
            this.btnCreateNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCreateNew.Location = new System.Drawing.Point(771, 638);
            this.btnCreateNew.Name = "btnCreateNew";
            this.btnCreateNew.Size = new System.Drawing.Size(77, 23);
            this.btnCreateNew.TabIndex = 2009;
            this.btnCreateNew.TabStop = false;
            this.btnCreateNew.Text = "Thêm";
            this.toolTipShortCut.SetToolTip(this.btnCreateNew, "Phím tắt: F2");
            this.btnCreateNew.Click += new System.EventHandler(this.btnCreateNew_Click_1);
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(1016, 24);
            this.lblTitle.TabIndex = 2002;
            this.lblTitle.Text = "Phiếu";
            // 
            // divBottom
            // 
            this.divBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.divBottom.Border3DStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.divBottom.DisplayText = "";
            this.divBottom.Location = new System.Drawing.Point(-3, 617);
            this.divBottom.Name = "divBottom";
            this.divBottom.Size = new System.Drawing.Size(1019, 15);
            this.divBottom.TabIndex = 118;
            this.divBottom.TabStop = false;
            this.divBottom.TextColour = System.Drawing.SystemColors.Highlight;
            this.divBottom.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.divBottom.TextSide = System.Windows.Forms.DockStyle.Left;
            // 
            // btnSinhPhieuThu
            // 
            this.btnSinhPhieuThu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSinhPhieuThu.Image = ((System.Drawing.Image)(resources.GetObject("btnSinhPhieuThu.Image")));
            this.btnSinhPhieuThu.Location = new System.Drawing.Point(166, 638);
            this.btnSinhPhieuThu.Name = "btnSinhPhieuThu";
            this.btnSinhPhieuThu.Size = new System.Drawing.Size(110, 23);
            this.btnSinhPhieuThu.TabIndex = 2006;
            this.btnSinhPhieuThu.TabStop = false;
            this.btnSinhPhieuThu.Text = "&Sinh phiếu thu";
            this.btnSinhPhieuThu.Click += new System.EventHandler(this.btnSinhPhieuThu_Click);
            // 
            // FrmBaseEditClinic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 673);
            this.Controls.Add(this.btnCreateNew);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnSinhPhieuThu);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.divBottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FrmBaseEditClinic";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Phiếu";
            this.Load += new System.EventHandler(this.FrmBaseEditForm_Load);
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Raised by SaveAndAddNew after a successful save, while this form is still open.
        /// </summary>
        public event OnRequestAddNew RequestAddNew;
        public delegate void OnRequestAddNew();
    }
}
