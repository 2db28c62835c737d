namespace Portal1
{
    partial class FrmCacCauHinh
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.button5 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btnNguoiDung = new System.Windows.Forms.Button();
            this.customButton1 = new CustomControls.CustomButton();
            this.SuspendLayout();
            // 
            // button5
            // 
            this.button5.BackColor = System.Drawing.Color.Transparent;
            this.button5.FlatAppearance.BorderSize = 0;
            this.button5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button5.Location = new System.Drawing.Point(357, 199);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(177, 193);
            this.button5.TabIndex = 34;
            this.button5.Tag = "FrmRestoreDb";
            this.button5.UseVisualStyleBackColor = false;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.Color.Transparent;
            this.button4.FlatAppearance.BorderSize = 0;
            this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button4.Location = new System.Drawing.Point(179, 199);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(177, 193);
            this.button4.TabIndex = 33;
            this.button4.Tag = "FrmBackupDb";
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.Transparent;
            this.button3.FlatAppearance.BorderSize = 0;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Location = new System.Drawing.Point(-2, 199);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(181, 193);
            this.button3.TabIndex = 32;
            this.button3.Tag = "FrmDanhMucKho";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.Transparent;
            this.button2.FlatAppearance.BorderSize = 0;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Location = new System.Drawing.Point(357, 0);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(177, 193);
            this.button2.TabIndex = 31;
            this.button2.Tag = "FrmDanhMucDoiTuongNghiepVu";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Location = new System.Drawing.Point(179, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(177, 193);
            this.button1.TabIndex = 30;
            this.button1.Tag = "FrmDsRole";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnNguoiDung
            // 
            this.btnNguoiDung.BackColor = System.Drawing.Color.Transparent;
            this.btnNguoiDung.FlatAppearance.BorderSize = 0;
            this.btnNguoiDung.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNguoiDung.Location = new System.Drawing.Point(-2, 0);
            this.btnNguoiDung.Name = "btnNguoiDung";
            this.btnNguoiDung.Size = new System.Drawing.Size(181, 193);
            this.btnNguoiDung.TabIndex = 29;
            this.btnNguoiDung.Tag = "FrmDsUser";
            this.btnNguoiDung.UseVisualStyleBackColor = false;
            this.btnNguoiDung.Click += new System.EventHandler(this.btnNguoiDung_Click);
            // 
            // customButton1
            // 
            this.customButton1.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.customButton1.ColorSchema = CustomControls.emunType.ColorSchema.Default;
            this.customButton1.Location = new System.Drawing.Point(30, 401);
            this.customButton1.Name = "customButton1";
            this.customButton1.Shape = CustomControls.emunType.Shape.Flat;
            this.customButton1.ShowBorder = true;
            this.customButton1.Size = new System.Drawing.Size(125, 23);
            this.customButton1.TabIndex = 35;
            this.customButton1.Tag = "FrmCauHinhTenMayTinh";
            this.customButton1.Text = "Thiết lập tên máy tính";
            this.customButton1.UseVisualStyleBackColor = true;
            this.customButton1.Click += new System.EventHandler(this.customButton1_Click);
            // 
            // FrmCacCauHinh
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(533, 436);
            this.Controls.Add(this.customButton1);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnNguoiDung);
            this.Name = "FrmCacCauHinh";
            this.Text = "Cấu hình";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnNguoiDung;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button5;
        private CustomControls.CustomButton customButton1;
    }
}
