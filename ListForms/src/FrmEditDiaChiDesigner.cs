/*
 * Lays out a single address text box with its label and repositions the base form's divider and
 * buttons. btnLuuThem is placed at 506,377, outside the 434 by 134 client area, so it cannot be
 * seen inside the form.
 */
namespace ListForms {
    /// <summary>
    ///Represents a Windows form
    ///</summary>
    public partial class FrmEditDiaChi : FrmBaseEditForm {
        
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        ///Clean up any resources being used.
        ///</summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        ///Required method for Designer support - do not modify
        ///the contents of this method with the code editor.
        ///</summary>
        private void InitializeComponent() {
            this.txtTDiaChi = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.txtTDiaChi.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // divBottom
            // 
            this.divBottom.Location = new System.Drawing.Point(-3, 78);
            this.divBottom.Size = new System.Drawing.Size(437, 15);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(259, 99);
            this.btnSave.Size = new System.Drawing.Size(94, 23);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(359, 99);
            // 
            // btnLuuThem
            // 
            this.btnLuuThem.Location = new System.Drawing.Point(506, 377);
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTitle.Size = new System.Drawing.Size(434, 24);
            this.lblTitle.Text = "Địa chỉ";
            // 
            // txtTDiaChi
            // 
            this.txtTDiaChi.Location = new System.Drawing.Point(117, 40);
            this.txtTDiaChi.Name = "txtTDiaChi";
            this.txtTDiaChi.Size = new System.Drawing.Size(305, 20);
            this.txtTDiaChi.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 13);
            this.label1.TabIndex = 2009;
            this.label1.Text = "Địa chỉ";
            // 
            // FrmEditDiaChi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(434, 134);
            this.Controls.Add(this.txtTDiaChi);
            this.Controls.Add(this.label1);
            this.Name = "FrmEditDiaChi";
            this.Text = "Địa chỉ";
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnLuuThem, 0);
            this.Controls.SetChildIndex(this.divBottom, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.txtTDiaChi, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtTDiaChi.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();            
        }

        private DevExpress.XtraEditors.TextEdit txtTDiaChi;

        private System.Windows.Forms.Label label1;
    }
}
