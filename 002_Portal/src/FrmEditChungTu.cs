/*
 * Provides a base window for editing one ChungTu held in _ChungTu and moves it between the
 * EditState values New, Modified, LuuSo and GhiSo through Save, SaveLedger and Edit. Buttons,
 * shortcut keys and the closing handler all lead into those three methods. Edit and SaveLedger
 * check date locks, all three check ownership and privileges, and Save and SaveLedger then call
 * the virtual hooks FillTongCong, CheckFullInfo and SetChungTuProperties before writing through
 * the ChungTu object. _EditState, kept in step by SetEditState, is the state that the permission
 * checks and button rules read. Results reach the hosting code through events, and helper methods
 * build voucher numbers and check them against the ChungTu table.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Threading;
using DevExpress.XtraEditors;
using System.Data;
using GeneralLibs;
using DevExpress.Utils;
using CustomSecurity;
using System.Collections.Generic;
using BasicForms;
using Lists;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using Vouchers;

namespace Portal
{
	public class FrmEditChungTu : BasicForms.FrmBase
	{
		/// <summary>
		/// Raised with the current voucher after Save writes it, after SaveLedger runs
		/// InsertAndGhiSo or UpdateAndGhiSo from New or Modified, and after BoGhiSo. The LuuSo
		/// branch of SaveLedger does not raise it.
		/// </summary>
		public delegate void OnVoucherChanged (ChungTu chungTu);
		public event OnVoucherChanged VoucherChanged;
		/// <summary>
		/// Raised only by AddNew, which runs from F2 or the Thêm button. With no subscriber the
		/// request does nothing.
		/// </summary>
		public delegate void OnRequestAddNew();
		public event OnRequestAddNew RequestAddNew;
		/// <summary>
		/// Raised by the Lưu and Ghi sổ buttons before they write, and only while
		/// Config.DuocPhepXuatHangAm is Cho_Phep. The Ghi sổ button also requires New or Modified
		/// state. The F5 and F4 shortcuts never raise it.
		/// </summary>
		public delegate void OnReceivedSaveCommandFromUser ();
		public event OnReceivedSaveCommandFromUser ReceivedSaveCommandFromUser;

		/// <summary>
		/// Arguments are the conflicting number, true when that number is this voucher's own So
		/// rather than a dependent voucher's, and showQuestion, which both callers here pass as
		/// false.
		/// </summary>
		public delegate void OnResolveConflictSoChungTu(string soChungTu, bool isChungTuGoc, bool showQuestion);
		public event OnResolveConflictSoChungTu ResolveConflictSoChungTu;

		private System.Windows.Forms.ImageList imgListIcons;
		public System.Windows.Forms.ToolTip toolTipShortCut;
		#region Controls
		protected DividerPanel.Divider divBottom;
		protected DevExpress.XtraEditors.LabelControl lblTitle;
		protected DevExpress.XtraEditors.SimpleButton btnCreateNew;
		protected DevExpress.XtraEditors.SimpleButton btnEdit;
		protected DevExpress.XtraEditors.SimpleButton btnSave;
		protected DevExpress.XtraEditors.SimpleButton btnSaveLedger;
		protected DevExpress.XtraEditors.SimpleButton btnDelete;
		protected DevExpress.XtraEditors.SimpleButton btnClose;
		protected DevExpress.XtraEditors.SimpleButton btnPrint;
		private System.Windows.Forms.Timer timerAutoSaveChungTu;
		protected DevExpress.XtraEditors.SimpleButton btnExportToExcel;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripExportExcel;
		private System.Windows.Forms.ToolStripMenuItem danhSáchTrongHoaToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem;
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region Fields

		protected decimal _TongTienBanLe = 0;
		protected decimal _TongTienVon = 0;
		protected decimal _TongTienThanhToan = 0;

		protected Vouchers.ChungTu _ChungTu = null;
		/// <summary>
		/// Holds the last value passed to SetEditState. Print, Edit, Save, SaveLedger and the
		/// closing prompt all branch on it.
		/// </summary>
		protected EditState _EditState = default(EditState);
		protected System.DateTime lastRequestTime;
		private System.DateTime _LastAutoSave = System.DateTime.Now;
		#endregion

		#region Constructor & destructor

		public FrmEditChungTu()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion // Constructor & destructor

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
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
			this.timerAutoSaveChungTu = new System.Windows.Forms.Timer(this.components);
			this.btnExportToExcel = new DevExpress.XtraEditors.SimpleButton();
			this.btnClose = new DevExpress.XtraEditors.SimpleButton();
			this.contextMenuStripExportExcel = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.danhSáchTrongHoaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStripExportExcel.SuspendLayout();
			this.SuspendLayout();
			// 
			// imgListIcons
			// 
			this.imgListIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListIcons.ImageStream")));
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
			this.btnPrint.Location = new System.Drawing.Point(12, 451);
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
			this.contextMenuStripExportExcel.Size = new System.Drawing.Size(262, 48);
			// 
			// danhSáchTrongHoaToolStripMenuItem
			// 
			this.danhSáchTrongHoaToolStripMenuItem.Name = "danhSáchTrongHoaToolStripMenuItem";
			this.danhSáchTrongHoaToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
			this.danhSáchTrongHoaToolStripMenuItem.Text = "Danh sách hàng hóa trong hóa đơn";
			this.danhSáchTrongHoaToolStripMenuItem.Click += new System.EventHandler(this.danhSáchTrongHoaToolStripMenuItem_Click);
			// 
			// mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem
			// 
			this.mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem.Name = "mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem";
			this.mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
			this.mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem.Text = "Mẫu nhập excel của phần mềm";
			this.mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem.Click += new System.EventHandler(this.mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem_Click);
			// 
			// FrmEditChungTu
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(692, 486);
			this.Controls.Add(this.btnExportToExcel);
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
			this.ResumeLayout(false);
        }
		#endregion

		#region // Keyboard

		/// <summary>
		/// Returning true marks the key as handled, so it does not reach the focused control. Any
		/// exception is shown and logged, and false lets normal key processing continue.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			try
			{
				switch (keyData)
				{
					#region Thêm
					case Keys.F2:
					{
						AddNew();
						return true;
					}
					#endregion

					#region Sửa
					case Keys.F4:
					{
						// F4 runs SaveLedger before Edit. From GhiSo, SaveLedger calls BoGhiSo and
						// moves to LuuSo, and Edit then moves to Modified. From New or Modified,
						// the voucher is written with GhiSo first and then reopened by Edit.
						SaveLedger();
						Edit();
						return true;
					}
					#endregion

					#region Lưu
					case Keys.F5:
					{
						// F5 calls Save directly, so a duplicate-number failure reaches the catch
						// below and is only shown. No ResolveConflictSoChungTu call follows, and
						// ReceivedSaveCommandFromUser is not raised.
						Save();
						return true;
					}
					#endregion

					#region Ghi sổ/Bỏ Ghi sổ
					case Keys.F6:
					{
						// Goes through the button handler, so the cash-payment check and the
						// duplicate-number dialog apply exactly as for a click.
						btnSaveLedger_Click(this, EventArgs.Empty);
						return true;
					}
					#endregion
				
					#region In
					case Keys.Control | Keys.P:
					case Keys.Control:
					{
						// A New voucher has nothing stored to print. The key is still reported as
						// handled.
						if (_EditState != EditState.New)
						{
							Print();
						}
						return true;
					}
					#endregion

					#region Default
					default:
					{
						return base.ProcessCmdKey (ref msg, keyData);
					}
					#endregion
				}
			}
			catch (System.Exception ex)
			{
				FrmExceptionNotifier.ShowAndLog(ex);
				return false;
			}
		}

		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			try
			{
				Print();
			}
			catch (System.Exception ex)
			{
				FrmExceptionNotifier.ShowAndLog(ex);
			}
		}

		private void btnCreateNew_Click(object sender, System.EventArgs e)
		{
            try
            {
                AddNew();
            }
            catch (System.Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
		}

		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			try
			{
				Edit();
			}
			catch (System.Exception ex)
			{
				FrmExceptionNotifier.ShowAndLog(ex);
			}
		}

		protected virtual void btnSave_Click(object sender, System.EventArgs e)
		{
			try
			{
				// This first try is separate, so a failing subscriber is shown but does not
				// prevent the Save below.
				if (Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.Cho_Phep && ReceivedSaveCommandFromUser != null)
					ReceivedSaveCommandFromUser();
			}
			catch (System.Exception ex)
			{
				FrmExceptionNotifier.ShowAndLog(ex);
			}
			try
			{
				// Save converts SqlException to CustomException and wraps other errors, so
				// duplicate-number detection below works on message text alone.
				Save();
			}
			catch (Exception ex)
			{
				string ms1 = string.Format("Đã có chứng từ số");
				string ms2 = string.Format("cùng năm tài chính tồn tại");
				// Only a message that contains both fixed fragments counts as a duplicate-number
				// conflict. Any other failure is shown and logged.
				if (ex.Message.Contains(ms1) && ex.Message.Contains(ms2))
				{
					if (this.ResolveConflictSoChungTu != null)
					{
						// An empty DanhSachChungTuPhuThuoc gives no dependent number to compare.
						string soChungTuConflicting = _ChungTu.DanhSachChungTuPhuThuoc.DataTable.Rows.Count > 0
							? _ChungTu.DanhSachChungTuPhuThuoc.DataTable.Rows[0]["So"].ToString() : null;
						// The voucher's own So is tested first, so it wins when both numbers
						// appear in the message. When neither number appears, the handler is not
						// called and nothing is shown.
						if (ex.Message.Contains(_ChungTu.So)) //la chung tu goc
						{
							this.ResolveConflictSoChungTu(_ChungTu.So, true, false);
						}
						else if (soChungTuConflicting != null && ex.Message.Contains(soChungTuConflicting)) 
						{
							this.ResolveConflictSoChungTu(soChungTuConflicting, false, false);
						}
					}
					else
					{
						FrmExceptionNotifier.ShowAndLog(ex);
					}
				}
				else
				{
					FrmExceptionNotifier.ShowAndLog(ex);
				}
			}
		}

		protected virtual void btnSaveLedger_Click(object sender, System.EventArgs e)
		{
			try
			{
				// A false result means a warning was already shown, so the handler stops quietly.
				if (!CheckDuocSuaHoaDonCoPhuongThucThanhToanLaTienMat(_ChungTu))
					return;
				if (Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.Cho_Phep && ReceivedSaveCommandFromUser != null &&
					(_EditState == EditState.New || _EditState == EditState.Modified))
					ReceivedSaveCommandFromUser();
				SaveLedger();
			}
			catch (Exception ex)
			{
				string ms1 = string.Format("Đã có chứng từ số");
				string ms2 = string.Format("cùng năm tài chính tồn tại");
				if (ex.Message.Contains(ms1) && ex.Message.Contains(ms2))
				{
					if (this.ResolveConflictSoChungTu != null)
					{
						// Unlike btnSave_Click, the user must answer Yes before the number
						// conflict is passed to ResolveConflictSoChungTu. Answering No drops the
						// error without showing it again.
						if (MessageBox.Show(
							string.Format("{0}.\nBạn có muốn tự động tăng số chứng từ lên 1 đơn vị không?", ex.Message),
							"Thông báo",
							MessageBoxButtons.YesNo,
							MessageBoxIcon.Warning) == DialogResult.Yes)
						{
							string soChungTuConflicting = _ChungTu.DanhSachChungTuPhuThuoc.DataTable.Rows.Count > 0
								? _ChungTu.DanhSachChungTuPhuThuoc.DataTable.Rows[0]["So"].ToString() : null;
							if (ex.Message.Contains(_ChungTu.So)) //la chung tu goc
							{
								this.ResolveConflictSoChungTu(_ChungTu.So, true, false);
							}
							else if (soChungTuConflicting != null && ex.Message.Contains(soChungTuConflicting)) 
							{
								this.ResolveConflictSoChungTu(soChungTuConflicting, false, false);
							}
						}
					}
					else
					{
						FrmExceptionNotifier.ShowAndLog(ex);
					}
				}
				else
				{
					FrmExceptionNotifier.ShowAndLog(ex);
				}

			}
		}


		private void btnDelete_Click(object sender, System.EventArgs e)
		{
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.Close();
			}
			catch (System.Exception ex)
			{
				FrmExceptionNotifier.ShowAndLog(ex);
			}
		}

		private void FrmEditChungTu_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				// A voucher with an empty ChungTuID gets no prompt and closes freely.
				if (_ChungTu != null &&
					_ChungTu.ChungTuID != Guid.Empty)
				{
					try
					{
						string loaiChungTuMa = Lists.DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ma;
						// The prompt appears only for New or Modified vouchers whose type code is
						// neither PhieuDatHang nor PhieuKiemKe.
						if (( _EditState == EditState.New || _EditState == EditState.Modified)
							&& loaiChungTuMa != "PhieuDatHang" && loaiChungTuMa != "PhieuKiemKe")
						{
							if (MessageBox.Show("Chứng từ này chưa ghi sổ. Bạn có muốn ghi sổ không?", "Cảnh báo",
								MessageBoxButtons.YesNo) == DialogResult.Yes)
							{
								SaveLedger();
							}
							else
							{
								// Answering No marks the voucher Revert and lets the window close.
								_ChungTu.State = ChungTuState.Revert;
							}
						}
					}
					catch (Exception ex)
					{
						// If SaveLedger or the type lookup fails, closing is cancelled so the
						// voucher stays open with the error shown.
						e.Cancel = true;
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
		/// Calls the base first and then records the state locally. The Viewing state, or any value
		/// not listed in the switch, leaves the buttons as they are.
		/// </summary>
		protected virtual void SetEditState(EditState editState)
		{
			base.SetEditState(editState);
			_EditState = editState;

			switch (editState)
			{
				case EditState.New:
				case EditState.Modified:
				{
					// While editing, Save and Edit follow the Write privilege for this form's
					// Name, and printing stays off until the voucher is stored.
					btnSave.Enabled = User.CurUser.CheckPrivilege(this.Name, Right.Write);
					btnEdit.Enabled = User.CurUser.CheckPrivilege(this.Name, Right.Write);
					btnPrint.Enabled = false;
					// Image index 0 is keyed GhiSo.ico in imgListIcons, and index 1 is keyed
					// BoGhiSo.ico, so the Ghi sổ button shows which direction the next press
					// takes.
					this.btnSaveLedger.ImageIndex = 0;
					break;
				}
				case EditState.LuuSo:
				{
					btnSave.Enabled = false;
					btnEdit.Enabled = true;
					btnPrint.Enabled = true;
					this.btnSaveLedger.ImageIndex = 0;
					break;
				}
				// In GhiSo both Save and Edit are disabled. F4 still works because it calls
				// SaveLedger before Edit.
				case EditState.GhiSo:
				{
					btnSave.Enabled = false;
					btnEdit.Enabled = false;
					btnPrint.Enabled = true;
					this.btnSaveLedger.ImageIndex = 1;
					break;
				}
			}
		}

		protected virtual void SetNumberDisplayFormat()
		{
			// Only direct children of the form are visited, so editors inside panels or tab pages
			// are not formatted here.
			foreach (Control c in base.Controls)
			{
				if (c is DevExpress.XtraEditors.TextEdit)
				{
					// Only text editors already set to a Numeric display format are switched to
					// AmountDecimal. Each grid is handled through its MainView as a GridView.
					if ((c as DevExpress.XtraEditors.TextEdit).Properties.DisplayFormat.FormatType == DevExpress.Utils.FormatType.Numeric)
					{
						FormatTextEdit(c as TextEdit, TextFormatType.AmountDecimal);
					}
				}
				else if (c is DevExpress.XtraGrid.GridControl)
				{
					FormatNumberInGridView((c as DevExpress.XtraGrid.GridControl).MainView as DevExpress.XtraGrid.Views.Grid.GridView);
				}
			}
		}

		protected virtual void Print()
		{
			try
			{
				// Printing needs LuuSo or GhiSo, the Print privilege and a stored voucher.
				// Otherwise the call does nothing and shows no message.
				if ((_EditState == EditState.GhiSo || _EditState == EditState.LuuSo) &&
					User.CurUser.CheckPrivilege(this.Name, Right.Print))
				{
					if (_ChungTu.ChungTuID != Guid.Empty)
					{
						_ChungTu.PrintChungTu();
					}
				}
			}
			catch (Exception ex)
			{
				FrmExceptionNotifier.ShowAndLog(ex);
			}
		}

		protected virtual void AddNew()
		{
            if (RequestAddNew != null)
                RequestAddNew();
        }


		/// <summary>
		/// Runs three guards in order: a monthly lock date, an edit window in days, and ownership.
		/// A failing guard throws a CustomException that the catch below shows. Only when all
		/// guards pass, the voucher is in GhiSo or LuuSo and the user has Write does the voucher
		/// switch to Modified and a "Sửa" entry get logged.
		/// </summary>
		protected virtual void Edit()
		{
			try
			{
				#region Ngày khóa
				if (Config.NgayKhoaSuaHĐThangTruoc > 0)
				{
					// The user named SupAdmin, or any user whose RoleList holds "Admin" as a key
					// or a value, skips this lock.
					if (User.CurUser.UserName != "SupAdmin" &&
						!User.CurUser.RoleList.ContainsKey("Admin") &&
						!User.CurUser.RoleList.ContainsValue("Admin"))
					{
						DateTime ngayHachToan = _ChungTu.Ngay.Date;
						// From day NgayKhoaSuaHĐThangTruoc of the month, ngayKhoa is one second
						// before the first day of the current month. Example: on 15 May, ngayKhoa
						// is 30 April 23:59:59. Before that day, the previous month stays open.
						DateTime ngayKhoa = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddSeconds(-1);
						// With the setting at 10 and today 5 May, ngayKhoa moves back to 31 March
						// 23:59:59, so an April voucher still passes. The voucher date is
						// truncated to midnight, so a voucher dated on the lock day itself is
						// blocked.
						if (DateTime.Now.Day < Config.NgayKhoaSuaHĐThangTruoc)
							ngayKhoa = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(-1).AddSeconds(-1);
						if (ngayHachToan <= ngayKhoa)
						{
							throw new CustomException(
								string.Format("Ngày {0} hàng tháng, hóa đơn - chứng từ từ ngày cuối tháng trước trở về sẽ không được phép sửa chữa. Liên hệ với quản lý để biết thêm thông tin.", Config.NgayKhoaSuaHĐThangTruoc),
								ExceptionType.Warning
								);
						}
					}
				}
				#endregion

				#region Số ngày không được sửa lại hóa đơn
				// With a limit of 3 days, a voucher dated 1 May can still be edited on 4 May,
				// because 4 May is not less than 4 May, but not on 5 May. A negative setting skips
				// this check entirely.
				if (Config.SoNgayDuocPhepSuaHoaDon > 0)
				{
					if (User.CurUser.UserName != "SupAdmin" &&
						!User.CurUser.RoleList.ContainsKey("Admin") &&
						!User.CurUser.RoleList.ContainsValue("Admin"))
					{
						DateTime ngayHachToan = _ChungTu.Ngay.Date;
						DateTime ngayHienTai = DateTime.Now.Date;
						if (ngayHachToan.AddDays(Config.SoNgayDuocPhepSuaHoaDon) < ngayHienTai)
						{
							throw new CustomException(
								string.Format("Hạn sửa lại hóa đơn - chứng từ là {0} ngày. Hóa đơn - chứng từ này đã hết hạn. Liên hệ với quản lý để biết thêm thông tin.", Config.SoNgayDuocPhepSuaHoaDon),
								ExceptionType.Warning
								);
						}
					}
				}
				else if (Config.SoNgayDuocPhepSuaHoaDon == 0)
				{
					// A limit of exactly 0 uses <=, so any voucher dated today or earlier is
					// blocked. Only a voucher dated after today passes.
					if (User.CurUser.UserName != "SupAdmin" &&
						!User.CurUser.RoleList.ContainsKey("Admin") &&
						!User.CurUser.RoleList.ContainsValue("Admin"))
					{
						DateTime ngayHachToan = _ChungTu.Ngay.Date;
						DateTime ngayHienTai = DateTime.Now.Date;
						if (ngayHachToan.AddDays(Config.SoNgayDuocPhepSuaHoaDon) <= ngayHienTai)
						{
							throw new CustomException(
								string.Format("Hạn sửa lại hóa đơn - chứng từ là {0} ngày. Hóa đơn - chứng từ này đã hết hạn. Liên hệ với quản lý để biết thêm thông tin.", Config.SoNgayDuocPhepSuaHoaDon),
								ExceptionType.Warning
								);
						}
					}
				}
				#endregion

				#region Sửa chứng từ cho user khác
				if (_EditState == EditState.Viewing ||
					_EditState == EditState.GhiSo ||
					_EditState == EditState.LuuSo)
				{
					// Editing another user's voucher needs the Modify privilege, unless the
					// current user is SupAdmin or holds the Admin role.
					if (User.CurUser.ID != _ChungTu.UserID &&
						User.CurUser.UserName != "SupAdmin" &&
						!User.CurUser.RoleList.ContainsKey("Admin") &&
						!User.CurUser.RoleList.ContainsValue("Admin"))
					{
						if (!User.CurUser.CheckPrivilege(this.Name, Right.Modify))
							throw new CustomException(
								string.Format("'{0}' không có quyền sửa hóa đơn - chứng từ do '{1}' tạo ra.",
								User.CurUser.FullName, UserList.Instance.GetByID(_ChungTu.UserID).FullName));
					}
				}
				#endregion

				// A New or Modified voucher passes the guards but changes nothing here, because it
				// is already editable.
				if ((_EditState == EditState.GhiSo || _EditState == EditState.LuuSo) &&
					(User.CurUser.CheckPrivilege(this.Name, Right.Write)))
				{
					_ChungTu.State = ChungTuState.Editing;
					SetEditState(EditState.Modified);
					NhatKySuDung.Insert2DB("Sửa",
						_ChungTu.ChungTuID, DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten + " " + _ChungTu.So);
				}
			}
			catch (Exception ex)
			{
				FrmExceptionNotifier.ShowAndLog(ex);
			}
		}

		protected virtual void Save()
		{
			// Focusing the button first takes focus away from whichever editor the user was typing
			// in.
			this.btnSave.Focus();
			try
			{
				#region Sửa chứng từ cho user khác
				if (_EditState == EditState.Viewing ||
					_EditState == EditState.GhiSo ||
					_EditState == EditState.LuuSo)
				{
					// Unlike Edit, this ownership check exempts no admin user. Only the Modify
					// privilege allows saving another user's voucher.
					if (User.CurUser.ID != _ChungTu.UserID)
					{
						if (!User.CurUser.CheckPrivilege(this.Name, Right.Modify))
							throw new CustomException(
								string.Format("'{0}' không có quyền sửa hóa đơn - chứng từ do '{1}' tạo ra.",
								User.CurUser.FullName, UserList.Instance.GetByID(_ChungTu.UserID).FullName));
					}
				}
				#endregion

				// Saving proceeds only from New or Modified with Write. Any other state shows a
				// permission warning instead of throwing.
				if ((_EditState == EditState.New || _EditState == EditState.Modified) &&
					User.CurUser.CheckPrivilege(this.Name, Right.Write))
				{
					// CheckFullInfo's return value is ignored, so a derived form must throw to
					// stop the save.
					_ChungTu.CheckBeingEditedByOtherUser();
					FillTongCong();
					CheckFullInfo();
					SetChungTuProperties();
					// A plain save always clears GhiSo and leaves the voucher in LuuSo. The totals
					// are filled again after the write in case the database step changed them.
					_ChungTu.GhiSo = false;
					_ChungTu.State = ChungTuState.Saving;

					// New vouchers are inserted and Modified ones are updated. The true argument
					// is passed to both calls in the same way.
					if (_EditState == EditState.New)
						_ChungTu.InsertAllRelatedInfo2DB(true);
					else if (_EditState == EditState.Modified)
						_ChungTu.UpdateAllRelatedInfo2DB(true);

					FillTongCong();
					SetEditState(EditState.LuuSo);
					if (this.VoucherChanged != null)
						this.VoucherChanged(_ChungTu);
				}
				else
				{
					FrmWarning.Show("Thông báo",
						(string.Format("{0} hiện không có quyền lưu hóa đơn (phiếu) này.",
						User.CurUser.FullName)));
				}
			}
			catch (SqlException ex)
			{
				// The SqlException becomes a CustomException carrying GetSqlExceptionMessage's
				// text. Other errors are rethrown as CustomException or wrapped, and the caller
				// decides how to show them.
				throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
			}
			catch (Exception ex)
			{
				if (ex is CustomException)
					throw ex;
				else
					throw new Exception(ex.Message);
			}
		}
		
		/// <summary>
		/// Toggles the voucher's ledger status by state: New or Modified are written and posted,
		/// LuuSo is posted, and GhiSo is reversed with BoGhiSo. Guards failing here throw to the
		/// caller instead of being shown. Without the Write privilege the switch is skipped and no
		/// message appears.
		/// </summary>
		protected virtual void SaveLedger()
		{
			#region Ngày khóa
			if (Config.NgayKhoaSuaHĐThangTruoc > 0)
			{
				if (User.CurUser.UserName != "SupAdmin" &&
					!User.CurUser.RoleList.ContainsKey("Admin") &&
					!User.CurUser.RoleList.ContainsValue("Admin"))
				{
					DateTime ngayHachToan = _ChungTu.Ngay.Date;
					// Applies the same month lock as Edit, with the same admin exemption and the
					// same day-of-month rule.
					DateTime ngayKhoa = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddSeconds(-1);
					if (DateTime.Now.Day < Config.NgayKhoaSuaHĐThangTruoc)
						ngayKhoa = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(-1).AddSeconds(-1);
					if (ngayHachToan <= ngayKhoa)
					{
						throw new CustomException(
							string.Format("Ngày {0} hàng tháng, hóa đơn - chứng từ từ ngày cuối tháng trước trở về sẽ không được phép sửa chữa. Liên hệ với quản lý để biết thêm thông tin.", Config.NgayKhoaSuaHĐThangTruoc),
							ExceptionType.Warning
							);
					}
				}
			}
			#endregion

			#region Số ngày không được sửa lại hóa đơn
			// Applies the same edit window rules as Edit: strictly after the limit when positive,
			// on or after the voucher date when zero, and no check when negative.
			if (Config.SoNgayDuocPhepSuaHoaDon > 0)
			{
				if (User.CurUser.UserName != "SupAdmin" &&
					!User.CurUser.RoleList.ContainsKey("Admin") &&
					!User.CurUser.RoleList.ContainsValue("Admin"))
				{
					DateTime ngayHachToan = _ChungTu.Ngay.Date;
					DateTime ngayHienTai = DateTime.Now.Date;
					if (ngayHachToan.AddDays(Config.SoNgayDuocPhepSuaHoaDon) < ngayHienTai)
					{
						throw new CustomException(
							string.Format("Hạn sửa lại hóa đơn - chứng từ là {0} ngày. Hóa đơn - chứng từ này đã hết hạn. Liên hệ với quản lý để biết thêm thông tin.", Config.SoNgayDuocPhepSuaHoaDon),
							ExceptionType.Warning
							);
					}
				}
			}
			else if (Config.SoNgayDuocPhepSuaHoaDon == 0)
			{
				if (User.CurUser.UserName != "SupAdmin" &&
					!User.CurUser.RoleList.ContainsKey("Admin") &&
					!User.CurUser.RoleList.ContainsValue("Admin"))
				{
					DateTime ngayHachToan = _ChungTu.Ngay.Date;
					DateTime ngayHienTai = DateTime.Now.Date;
					if (ngayHachToan.AddDays(Config.SoNgayDuocPhepSuaHoaDon) <= ngayHienTai)
					{
						throw new CustomException(
							string.Format("Hạn sửa lại hóa đơn - chứng từ là {0} ngày. Hóa đơn - chứng từ này đã hết hạn. Liên hệ với quản lý để biết thêm thông tin.", Config.SoNgayDuocPhepSuaHoaDon),
							ExceptionType.Warning
							);
					}
				}
			}
			#endregion

			#region Sửa chứng từ cho user khác
			if (_EditState == EditState.Viewing ||
				_EditState == EditState.GhiSo ||
				_EditState == EditState.LuuSo)
			{
				// As in Save, no admin exemption applies here. A different owner requires the
				// Modify privilege.
				if (User.CurUser.ID != _ChungTu.UserID)
				{
					if (!User.CurUser.CheckPrivilege(this.Name, Right.Modify))
						throw new CustomException(
							string.Format("'{0}' không có quyền sửa hóa đơn - chứng từ do '{1}' tạo ra.",
							User.CurUser.FullName, UserList.Instance.GetByID(_ChungTu.UserID).FullName));
				}
			}
			#endregion

			if (User.CurUser.CheckPrivilege(this.Name, Right.Write))
			{
				_ChungTu.CheckBeingEditedByOtherUser();
				this.btnSaveLedger.Focus();
				FillTongCong();
				switch (_EditState)
				{
					case EditState.New:
					case EditState.Modified:
						// The base negative-stock and negative-cash checks return false and their
						// results are ignored, so an override stops posting only by throwing.
						CheckXuatHangAm();
						CheckXuatTienAm();
						CheckFullInfo();
						SetChungTuProperties();
						_ChungTu.State = ChungTuState.SaveLedger;

						if (_EditState == EditState.New)
							_ChungTu.InsertAndGhiSo();
						else if (_EditState == EditState.Modified)
							_ChungTu.UpdateAndGhiSo();
						Lists.NhatKySuDung.Insert2DB("Ghi sổ",
							_ChungTu.ChungTuID, DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten + " " + _ChungTu.So);

						SetEditState(EditState.GhiSo);
						if (this.VoucherChanged != null)
							this.VoucherChanged(_ChungTu);
						break;
					// Posting from LuuSo always uses UpdateAndGhiSo because the voucher already
					// exists. This branch does not raise VoucherChanged.
					case EditState.LuuSo:
						CheckXuatHangAm();
						CheckXuatTienAm();
						CheckFullInfo();
						SetChungTuProperties();
						_ChungTu.State = ChungTuState.SaveLedger;
						_ChungTu.UpdateAndGhiSo();
						Lists.NhatKySuDung.Insert2DB("Ghi sổ",
							_ChungTu.ChungTuID, DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten + " " + _ChungTu.So);
						SetEditState(EditState.GhiSo);
						break;
					// Reversal skips every validation hook. It sets the state to Saving, calls
					// BoGhiSo, logs "Bỏ ghi sổ" and returns the form to LuuSo.
					case EditState.GhiSo:
						_ChungTu.State = ChungTuState.Saving;
						_ChungTu.BoGhiSo();
						Lists.NhatKySuDung.Insert2DB("Bỏ ghi sổ",
							_ChungTu.ChungTuID, DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten + " " + _ChungTu.So);
						SetEditState(EditState.LuuSo);
						if (this.VoucherChanged != null)
							this.VoucherChanged(_ChungTu);
						break;
				}
			}

            // Runs whether or not the user had Write, so the displayed totals are recomputed on
            // every call that passes the guards.
            FillTongCong();
		}

		public void SaveAutomatically()
		{
		}

		/// <summary>
		/// Blocks changes only to a voucher in GhiSo while Config.DuocSuaHĐThanhToanTienMat is not
		/// Cho_Phep. In every other case it returns true.
		/// </summary>
		protected virtual bool CheckDuocSuaHoaDonCoPhuongThucThanhToanLaTienMat(Vouchers.ChungTu chungTu)
		{
			try
			{
				if (_EditState == EditState.GhiSo)
				{
					if (Config.DuocSuaHĐThanhToanTienMat != DuocPhepSuaHoaDonThanhToanTienMatHayKhong.Cho_Phep)
					{
						// The same ID is looked up in both the sales and the purchase
						// payment-method lists, because one field,
						// PhuongThucThanhToanMuaBanHangID, serves both. Whichever list finds it
						// decides the result.
						PhuongThucThanhToanBanHang phuongThucThanhToanBH = DanhMucPhuongThucThanhToanBanHang.Instance.GetByID(chungTu.PhuongThucThanhToanMuaBanHangID);
						PhuongThucThanhToanMuaHang phuongThucThanhToanMH = DanhMucPhuongThucThanhToanMuaHang.Instance.GetByID(chungTu.PhuongThucThanhToanMuaBanHangID);
						// The block triggers when the method's default account SoHieu starts with
						// "111". The sales match is tested first, and both branches show the same
						// warning and return false.
						if (phuongThucThanhToanBH != null && phuongThucThanhToanBH.TaiKhoanThanhToanMacDinh.SoHieu.StartsWith("111"))
						{
							FrmWarning.Show("Thông báo", "Hóa đơn này có phương thức thanh toán là : Tiền mặt. Bạn không được phép sửa hóa đơn này vì có thể dẫn đến sai số tiền trong kế toán. Liên hệ với quản trị hệ thống để biết thêm chi tiết");
							return false;
						}
						else if (phuongThucThanhToanMH != null && phuongThucThanhToanMH.TaiKhoanThanhToanMacDinh.SoHieu.StartsWith("111"))
						{
							FrmWarning.Show("Thông báo", "Hóa đơn này có phương thức thanh toán là : Tiền mặt. Bạn không được phép sửa hóa đơn này vì có thể dẫn đến sai số tiền trong kế toán. Liên hệ với quản trị hệ thống để biết thêm chi tiết");
							return false;
						}
						return true;
					}
				}
				return true;
			}
			catch (SqlException ex)
			{
				throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
			}
			catch (Exception ex)
			{
				if (ex is CustomException)
					throw ex;
				else
					throw new Exception (ex.Message);
			}
		}

		/// <summary>
		/// Hook for derived forms. Only SaveLedger calls it, and the result is not used.
		/// </summary>
		protected virtual bool CheckXuatHangAm()
		{
			return false;
		}

		protected virtual bool CheckXuatTienAm()
		{
			return false;
		}

		/// <summary>
		/// Repeats the preparation steps of a New or Modified posting and then calls
		/// UpdateAndGhiSo. No date, ownership or privilege guard runs, and neither _EditState nor
		/// the buttons change.
		/// </summary>
		public void ReSaveLedger()
		{
			try
			{
				FillTongCong();
				CheckFullInfo();
				SetChungTuProperties();
				_ChungTu.UpdateAndGhiSo();
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Always succeeds in the base. Save, SaveLedger and ReSaveLedger ignore the returned
		/// value.
		/// </summary>
		protected virtual bool CheckFullInfo()
		{
			return true;
		}

		protected virtual void SetChungTuProperties()
		{}

		protected virtual void FillTongCong()
		{}

		/// <summary>
		/// Looks through the application's open forms for another FrmEditChungTu tagged "ChungTu"
		/// that holds the same non-empty ChungTuID. If one is found, this form closes, the other
		/// one gets focus, and detectedSameForm becomes true. This form is then tagged so later
		/// instances can find it.
		/// </summary>
		protected virtual void PreventOpenMultiSameChungTuConcurrency(out bool detectedSameForm)
		{
			try
			{
				detectedSameForm = false;
				foreach (System.Windows.Forms.Form frm in System.Windows.Forms.Application.OpenForms)
				{
					if (frm.Tag == "ChungTu")
					{
						if ((frm as FrmEditChungTu)._ChungTu.ChungTuID == this._ChungTu.ChungTuID &&
							_ChungTu.ChungTuID != Guid.Empty)
						{
							detectedSameForm = true;
							this.Close();
							frm.Focus();
						}
					}
				}
				this.Tag = "ChungTu";
			}
			catch (SqlException ex)
			{
				throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
			}
			catch (Exception ex)
			{
				// Closing a form while Application.OpenForms is being enumerated can change that
				// collection. An error whose message contains "Collection was modified" is
				// therefore treated as a detected duplicate instead of a failure.
				if (ex.Message.Contains("Collection was modified"))
					detectedSameForm = true;
				else
				{
					if (ex is CustomException)
						throw ex;
					else
						throw new Exception(ex.Message);
				}
			}
		}
		#endregion // Methods
		#region Events
		/// <summary>
		/// At each load, the form normalises the SoKhoongKemSoMay column for the whole ChungTu
		/// table before any editing starts. Errors are shown and logged, and the form still opens.
		/// </summary>
		private void FrmEditChungTu_Load(object sender, System.EventArgs e)
		{
            if (this.DesignMode)
                return;
            try
            {
                SqlConnection connection = new SqlConnection(LocalSettings.ConnectString);
                try
                {
                    try
                    {
                        connection.Open();
                        System.Data.DataTable dt = new System.Data.DataTable();
                        SqlDataAdapter adap = new SqlDataAdapter();
                        SqlCommand comm = connection.CreateCommand();
                        // Clears SoKhongKemSoMay on every row where the value starts with a digit
                        // from 0 to 9 and contains no '/'. For example, "0012" becomes NULL and
                        // "0012/HD" is kept.
                        comm.CommandText = @"UPDATE ChungTu SET SoKhongKemSoMay = NULL 
WHERE ChungTuID IN 
(SELECT ChungTuID FROM ChungTu 
	WHERE (SoKhongKemSoMay like  '0%' OR SoKhongKemSoMay like  '1%' OR SoKhongKemSoMay like  '2%' OR  
	SoKhongKemSoMay like  '3%' OR SoKhongKemSoMay like  '4%' OR SoKhongKemSoMay like  '5%' OR 
	SoKhongKemSoMay like  '6%' OR SoKhongKemSoMay like  '7%' OR SoKhongKemSoMay like  '8%' OR SoKhongKemSoMay like  '9%' ) 
	AND SoKhongKemSoMay NOT LIKE '%/%' ) 
";
                        comm.ExecuteNonQuery();
                        // Every row left NULL, including those just cleared, is passed in one
                        // DataTable to _ChungTu.UpdateFieldSoKhongKemSoMayIsNull to be filled in
                        // again.
                        comm.CommandText = "SELECT * FROM ChungTu WHERE SoKhongKemSoMay IS NULL";
                        adap.SelectCommand = comm;
                        adap.Fill(dt);
                        _ChungTu.UpdateFieldSoKhongKemSoMayIsNull(dt);
                    }
                    catch (SqlException ex)
                    {
                        throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                    }
                    catch (Exception ex)
                    {
                        if (ex is CustomException)
                            throw ex;
                        else
                            throw new Exception(ex.Message);
                    }
                }
                finally
                {
                    // The finally block closes the connection whether the update and fill succeed
                    // or throw.
                    connection.Close();
                }
            }
            catch (System.Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
		}

		/// <summary>
		/// Writes a "Xóa" log entry for one deleted line row. Errors are rethrown to the caller
		/// rather than shown.
		/// </summary>
		public void LogXoaKhoanMuc(DataRow row)
		{
			try
			{
				string nd = "";
				Lists.VatTuHangHoa vthh = null;
				// A DBNull or empty VatTuHangHoa1ID skips the lookup, and the entry falls back to
				// the raw KhoanMucChungTuID.
				if (row["VatTuHangHoa1ID"] is System.Guid && (Guid)row["VatTuHangHoa1ID"] != Guid.Empty)
				{
					vthh = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
				}
				if (vthh != null)
				{
					// Convert.ToInt32 rounds halves to the even number, so a Value1 of 2.5 is
					// logged as 2 and 3.5 as 4.
					nd = string.Format("Khoản mục: {0}, SL: {1}, trong chứng từ {2} - {3}",
						vthh.Ma, System.Convert.ToInt32(row["Value1"]), this._ChungTu.So, this._ChungTu.SoChungTuGoc);
				}
				else
				{
					nd = string.Format("Khoản mục: {0}, trong chứng từ {1}", row["KhoanMucChungTuID"], this._ChungTu.So);
				}
				Lists.NhatKySuDung.Insert2DB("Xóa", nd);
			}
			catch (SqlException ex)
			{
				throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
			}
			catch (Exception ex)
			{
				if (ex is CustomException)
					throw ex;
				else
					throw new Exception(ex.Message);
			}
		}

		protected virtual void ExportExcel()
		{}

		protected virtual void ExportExcelFullInfo()
		{}

		/// <summary>
		/// The menu opens at the button's top-left corner. "Danh sách hàng hóa trong hóa đơn" leads
		/// to ExportExcelFullInfo, and "Mẫu nhập excel của phần mềm" leads to ExportExcel.
		/// </summary>
		private void btnExportToExcel_Click(object sender, System.EventArgs e)
		{
			contextMenuStripExportExcel.Show(btnExportToExcel, new Point(0,0));
		}

		private void mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem_Click(object sender, System.EventArgs e)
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

		private void danhSáchTrongHoaToolStripMenuItem_Click(object sender, System.EventArgs e)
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

        /// <summary>
        /// Maps Config.CachSinhSoChungTu onto the two flags given to CommonLib.GetSoChungTuMacDinh.
        /// generate_auto gives (true, true), tang_tu_dong_theo_cot_ngay gives (false, false), and
        /// generate_auto_khong_tang_theo_so_may gives (true, false).
        /// </summary>
        public string GenerateSoChungTuFromConfigInCauHinhKhac(Guid loaiChungTuID, bool tangTheoTungSoMay_ChiDungKhiChonFixTrongCode)
		{
            try
            {
			if (Config.CachSinhSoChungTu == CachSinhSoChungTu.generate_from_text_box ||
				(int) Config.CachSinhSoChungTu == -1)
			{
			    // With generate_from_text_box or the raw value -1, the caller's flag is used for
			    // both arguments.
			    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode);
				
			}
			else if (Config.CachSinhSoChungTu == CachSinhSoChungTu.generate_auto)
			{
				return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, true, true);
			}
			else if (Config.CachSinhSoChungTu == CachSinhSoChungTu.tang_tu_dong_theo_cot_ngay)
			{
				return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, false, false);
			}
			else if (Config.CachSinhSoChungTu == CachSinhSoChungTu.generate_auto_khong_tang_theo_so_may)
			{
				return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, true, false);
			}
			// Any other configuration value produces an empty number.
			return "";
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (System.Exception)
            {
                // Non-SQL failures are swallowed and return an empty string, so callers cannot
                // tell them apart from the unmatched-configuration case. SQL failures are
                // converted and rethrown.
                return "";           
            }
		}

        /// <summary>
        /// Follows the same configuration mapping as the overload above, forwarding prefix and
        /// noDigits unchanged to CommonLib.GetSoChungTuMacDinh.
        /// </summary>
        public string GenerateSoChungTuFromConfigInCauHinhKhac(Guid loaiChungTuID, string prefix, int noDigits, bool tangTheoTungSoMay_ChiDungKhiChonFixTrongCode)
        {
            try
            {
                if (Config.CachSinhSoChungTu == CachSinhSoChungTu.generate_from_text_box ||
                (int)Config.CachSinhSoChungTu == -1)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode);

                }
                else if (Config.CachSinhSoChungTu == CachSinhSoChungTu.generate_auto)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, true, true);
                }
                else if (Config.CachSinhSoChungTu == CachSinhSoChungTu.tang_tu_dong_theo_cot_ngay)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, false, false);
                }
                else if (Config.CachSinhSoChungTu == CachSinhSoChungTu.generate_auto_khong_tang_theo_so_may)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, true, false);
                }
                return "";
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (System.Exception)
            {
                return "";
            }
        }

		/// <summary>
		/// Returns true when another voucher in the configured financial year already uses the
		/// number. Excluding chungTuID keeps a voucher from matching itself, and a Guid.Empty ID
		/// excludes nothing.
		/// </summary>
		public bool CheckExistedSoChungTuKhongKemSoMayInDB(string soChungTu, Guid chungTuID)
		{
			SqlConnection connection = new SqlConnection(LocalSettings.ConnectString);
			try
			{
				connection.Open();
				// A number that CommonLib.StartWithSoMay flags has its leading part removed first,
				// because the comparison is made against SoKhongKemSoMay.
				if (CommonLib.StartWithSoMay(soChungTu))
					soChungTu = CommonLib.CutSoMayWithOutSoChungTu(soChungTu);
				SqlCommand comm = connection.CreateCommand();
				// The year is taken from the Ngay column and compared with Config.NamTaiChinh. A
				// null number is sent as an empty string.
				comm.CommandText = @"SELECT * FROM ChungTu WHERE DATEPART(yyyy, Ngay) = @NamTaiChinh AND SoKhongKemSoMay = @SoChungTu AND ChungTuID <> @ChungTuID";
				comm.Parameters.AddWithValue("@NamTaiChinh", Config.NamTaiChinh);
				comm.Parameters.AddWithValue("@SoChungTu", soChungTu ?? "");
				comm.Parameters.AddWithValue("@ChungTuID", chungTuID);
				SqlDataReader reader = comm.ExecuteReader();
				// Finding at least one row is enough to answer true. The finally block closes the
				// connection either way.
				if (reader.Read())
					return true;
				else
					return false;
			}
			finally
			{
				connection.Close();
			}
		}

        /// <summary>
        /// After the window closes, a voucher failing CheckSumDinhKhoanButToan is passed to
        /// FrmGhiSoLaiCacChungTu.GhiSoLaiChungTu.
        /// </summary>
        private void FrmEditChungTu_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!this._ChungTu.CheckSumDinhKhoanButToan())
            {
                KeToanTongHop.FrmGhiSoLaiCacChungTu frm = new KeToanTongHop.FrmGhiSoLaiCacChungTu();
                frm.GhiSoLaiChungTu(this._ChungTu);
            }
        }
        #endregion
    }
}
