/*
 * Edits one Kho record: its code, name, address, and whether it is a Kho or a Quầy thuốc. A null
 * Kho passed to the constructor means create: FillData then makes a new object from DanhMucKho and
 * sets the edit state to CreatingNew. Otherwise FillData copies the record into the controls and
 * sets the edit state to Modifying. CheckFullInfo rejects a missing code, a missing name, or a
 * property choice that is not exactly one option. SetDoiTuongProperties writes the controls back
 * into the object.
 */
using System;
using System.Windows.Forms;
using BasicForms;
using GeneralLibs;
using Lists;

namespace ListForms
{
	public class FrmEditKho : FrmBaseEditForm
	{
		private DevExpress.XtraEditors.TextEdit txtTen;
		private DevExpress.XtraEditors.LabelControl label3;
		private DevExpress.XtraEditors.LabelControl label2;
		private DevExpress.XtraEditors.LabelControl label1;
		private DevExpress.XtraEditors.MemoEdit txtDiaChi;
		private DevExpress.XtraEditors.TextEdit txtMa;
		private DevExpress.XtraEditors.LabelControl label4;
		private RadioButton rdoQuay;
		private RadioButton rdoKho;
		private System.ComponentModel.IContainer components = null;

		public FrmEditKho(Kho Kho)
		{
		InitializeComponent();
			// Held in _DoiTuong until FillData decides between create and modify.
			this._DoiTuong = Kho;
		}

		protected override void FillData()
		{
			// Stays None when reading the stored property fails, so both radio buttons stay
			// unchecked and CheckFullInfo later demands a choice.
			Kho.ThuocTinhKho thuocTinh = Kho.ThuocTinhKho.None;
		
			txtMa.Select();
			//1.Nếu đối tượng bằng null thì khởi tạo _DoiTuong là đối tượng mới
			if (this._DoiTuong == null)
			{
				this.Text = "Thêm mới kho";
				this._DoiTuong = DanhMucKho.Instance.NewDoiTuong();
				this._EditState = EditState.CreatingNew;
			}
			//2. Nếu đối tượng != null thì hiển thị các thông tin đối tượng
			else
			{
				this.Text = "Sửa thông tin kho";
				txtTen.Text = (this._DoiTuong as Kho).Ten;
				txtMa.Text = (this._DoiTuong as Kho).Ma;
				txtDiaChi.Text = (this._DoiTuong as Kho).DiaChi;
				try
				{
					thuocTinh = (this._DoiTuong as Kho).ThuocTinh;
				}
				catch (Exception)
				{
					// The error is reported and loading continues with the other fields already
					// filled.
					MessageBox.Show("Lỗi đọc thuộc tính của Kho");
				}
				switch (thuocTinh)
				{
					case Kho.ThuocTinhKho.Kho:
						rdoKho.Checked = true;
						rdoQuay.Checked = false;
						break;
					case Kho.ThuocTinhKho.Quay:
						rdoKho.Checked = false;
						rdoQuay.Checked = true;
						break;
					// Any other value leaves both options unchecked.
					default:
						break;
				}
				this._EditState = EditState.Modifying;
			}
		}

		protected override bool CheckFullInfo()
		{
			if (txtMa.Text == "")
				throw new CustomException("Chưa điền mã kho", ExceptionType.GeneralUserError);

			if (txtTen.Text == "")
				throw new CustomException("Chưa điền tên kho", ExceptionType.GeneralUserError);
			
			// Exactly one of the two radio buttons must be checked.
			if (!rdoKho.Checked && !rdoQuay.Checked)
					throw new CustomException("Phải chọn Thuộc tính là Kho hay là Quầy thuốc", ExceptionType.GeneralUserError);
			if (rdoKho.Checked && rdoQuay.Checked)
					throw new CustomException("Không được chọn cả 2 Thuộc tính: Kho và Quầy thuốc", ExceptionType.GeneralUserError);
			return true;
		}

		protected override void SetDoiTuongProperties()
		{
			(this._DoiTuong as Kho).Ma = this.txtMa.Text;
		
			(this._DoiTuong as Kho).Ten = this.txtTen.Text;
			(this._DoiTuong as Kho).DiaChi = txtDiaChi.Text;

			// If neither button is checked, ThuocTinh keeps its current value; CheckFullInfo
			// blocks that case.
			if (rdoKho.Checked)
				(this._DoiTuong as Kho).ThuocTinh = Kho.ThuocTinhKho.Kho;
			else if (rdoQuay.Checked)
				(this._DoiTuong as Kho).ThuocTinh = Kho.ThuocTinhKho.Quay;
		}

		/// <summary>
		/// Keeps the pair opposite: unchecking one option checks the other.
		/// </summary>
		private void rdoKho_CheckedChanged(object sender, EventArgs e)
		{
			if (rdoKho.Checked)
				rdoQuay.Checked = false;
			else
				rdoQuay.Checked = true;
		}

		private void rdoQuay_CheckedChanged(object sender, EventArgs e)
		{
			if (rdoQuay.Checked)
				rdoKho.Checked = false;
			else
				rdoKho.Checked = true;
		}

		private void txtMa_KeyPress(object sender, KeyPressEventArgs e)
		{
			// The bracketed test is true for every key, so each key that is not a letter or digit
			// is marked handled; for example, '-' and Enter are dropped.
			if (!Char.IsLetterOrDigit(e.KeyChar) && (e.KeyChar != (char)8  || !(e.KeyChar == (char)13) ))
				e.Handled = true;
			// Backspace is allowed through again after the test above.
			if (e.KeyChar == (char) 8)
				e.Handled = false;
			// Lowercase ASCII letters are changed to uppercase as they are typed; for example, 'k'
			// becomes 'K'.
			if (e.KeyChar >= 'a' && e.KeyChar <= 'z')
				e.KeyChar = Char.ToUpper(e.KeyChar);
		}

		private void txtMa_EditValueChanged(object sender, EventArgs e)
		{

		}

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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtTen = new DevExpress.XtraEditors.TextEdit();
			this.label3 = new DevExpress.XtraEditors.LabelControl();
			this.label2 = new DevExpress.XtraEditors.LabelControl();
			this.label1 = new DevExpress.XtraEditors.LabelControl();
			this.txtDiaChi = new DevExpress.XtraEditors.MemoEdit();
			this.txtMa = new DevExpress.XtraEditors.TextEdit();
			this.label4 = new DevExpress.XtraEditors.LabelControl();
			this.rdoQuay = new System.Windows.Forms.RadioButton();
			this.rdoKho = new System.Windows.Forms.RadioButton();
			((System.ComponentModel.ISupportInitialize)(this.txtTen.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDiaChi.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMa.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// divBottom
			// 
			this.divBottom.Location = new System.Drawing.Point(-3, 178);
			this.divBottom.Size = new System.Drawing.Size(379, 15);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(201, 199);
			this.btnSave.Size = new System.Drawing.Size(94, 23);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(301, 199);
			this.toolTipShortCut.SetToolTip(this.btnClose, "");
			// 
			// btnLuuThem
			// 
			this.btnLuuThem.Location = new System.Drawing.Point(448, 477);
			this.toolTipShortCut.SetToolTip(this.btnLuuThem, "");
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
			this.lblTitle.Size = new System.Drawing.Size(376, 24);
			this.lblTitle.Text = "Kho";
			// 
			// txtTen
			// 
			this.txtTen.Location = new System.Drawing.Point(71, 61);
			this.txtTen.Name = "txtTen";
			this.txtTen.Size = new System.Drawing.Size(297, 20);
			this.txtTen.TabIndex = 1;
			// 
			// label3
			// 
			this.label3.AllowHtmlString = true;
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 37);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(21, 13);
			this.label3.TabIndex = 2008;
			this.label3.Text = "Mã <color=255, 0, 0>*</color>";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 91);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(39, 13);
			this.label2.TabIndex = 2010;
			this.label2.Text = "Địa chỉ";
			// 
			// label1
			// 
			this.label1.AllowHtmlString = true;
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 64);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(25, 13);
			this.label1.TabIndex = 2009;
			this.label1.Text = "Tên <color=255, 0, 0>*</color>";
			// 
			// txtDiaChi
			// 
			this.txtDiaChi.Location = new System.Drawing.Point(71, 87);
			this.txtDiaChi.Name = "txtDiaChi";
			this.txtDiaChi.Size = new System.Drawing.Size(297, 65);
			this.txtDiaChi.TabIndex = 2;
			// 
			// txtMa
			// 
			this.txtMa.Location = new System.Drawing.Point(71, 35);
			this.txtMa.Name = "txtMa";
			this.txtMa.Properties.Mask.EditMask = "[A-Z_ÀÁÂÃÈÉÊẾÌÍÒÓÔÕÙÚĂĐĨŨƠƯĂẠẢẤẦẨẪẬẮẰẲẴẶẸẺẼỀỀỂỄỆỈỊỌỎỐỒỔỖỘỚỜỞỠỢỤỦỨỪỬỮỰỲỴÝỶỸ ]*";
			this.txtMa.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtMa.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.txtMa.Size = new System.Drawing.Size(297, 20);
			this.txtMa.TabIndex = 0;
			this.txtMa.EditValueChanged += new System.EventHandler(this.txtMa_EditValueChanged);
			this.txtMa.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMa_KeyPress);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 159);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(57, 13);
			this.label4.TabIndex = 2010;
			this.label4.Text = "Thuộc tính";
			// 
			// rdoQuay
			// 
			this.rdoQuay.AutoSize = true;
			this.rdoQuay.Location = new System.Drawing.Point(132, 157);
			this.rdoQuay.Name = "rdoQuay";
			this.rdoQuay.Size = new System.Drawing.Size(78, 17);
			this.rdoQuay.TabIndex = 2012;
			this.rdoQuay.TabStop = true;
			this.rdoQuay.Text = "Quầy thuốc";
			this.rdoQuay.UseVisualStyleBackColor = true;
			// 
			// rdoKho
			// 
			this.rdoKho.AutoSize = true;
			this.rdoKho.Location = new System.Drawing.Point(71, 157);
			this.rdoKho.Name = "rdoKho";
			this.rdoKho.Size = new System.Drawing.Size(43, 17);
			this.rdoKho.TabIndex = 2012;
			this.rdoKho.TabStop = true;
			this.rdoKho.Text = "Kho";
			this.rdoKho.UseVisualStyleBackColor = true;
			// 
			// FrmEditKho
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(376, 234);
			this.Controls.Add(this.rdoKho);
			this.Controls.Add(this.rdoQuay);
			this.Controls.Add(this.txtDiaChi);
			this.Controls.Add(this.txtMa);
			this.Controls.Add(this.txtTen);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Name = "FrmEditKho";
			this.Text = "Thông tin kho";
			this.Controls.SetChildIndex(this.btnLuuThem, 0);
			this.Controls.SetChildIndex(this.divBottom, 0);
			this.Controls.SetChildIndex(this.lblTitle, 0);
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.label4, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.txtTen, 0);
			this.Controls.SetChildIndex(this.txtMa, 0);
			this.Controls.SetChildIndex(this.txtDiaChi, 0);
			this.Controls.SetChildIndex(this.rdoQuay, 0);
			this.Controls.SetChildIndex(this.rdoKho, 0);
			((System.ComponentModel.ISupportInitialize)(this.txtTen.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDiaChi.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMa.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
