namespace Portal
{
    partial class FrmPortal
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
                        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPortal));
            this.btnVelletixDoanh = new System.Windows.Forms.Button();
            this.btnBanLe = new System.Windows.Forms.Button();
            this.btnMaVach = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblDangNhap = new System.Windows.Forms.LinkLabel();
            this.lblVersion = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnHeThong = new System.Windows.Forms.Button();
            this.timerHanSuDung = new System.Windows.Forms.Timer();
            this.lblHanSuDung = new System.Windows.Forms.Label();
            this.timerPostInvoice = new System.Windows.Forms.Timer();
            this.timerUpdateLogin = new System.Windows.Forms.Timer();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnVelletixDoanh
            // 
            this.btnVelletixDoanh.BackColor = System.Drawing.Color.Transparent;
            this.btnVelletixDoanh.FlatAppearance.BorderSize = 0;
            this.btnVelletixDoanh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnVelletixDoanh.Image = global::Portal.Properties.Resources.Untitled_1;
            this.btnVelletixDoanh.Location = new System.Drawing.Point(502, 226);
            this.btnVelletixDoanh.Name = "btnVelletixDoanh";
            this.btnVelletixDoanh.Size = new System.Drawing.Size(145, 84);
            this.btnVelletixDoanh.TabIndex = 23;
            this.btnVelletixDoanh.UseVisualStyleBackColor = false;
            this.btnVelletixDoanh.Click += new System.EventHandler(this.btnVelletixDoanh_Click);
            // 
            // btnBanLe
            // 
            this.btnBanLe.BackColor = System.Drawing.Color.Transparent;
            this.btnBanLe.FlatAppearance.BorderSize = 0;
            this.btnBanLe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBanLe.Image = global::Portal.Properties.Resources.dsfgsdf;
            this.btnBanLe.Location = new System.Drawing.Point(383, 262);
            this.btnBanLe.Name = "btnBanLe";
            this.btnBanLe.Size = new System.Drawing.Size(117, 68);
            this.btnBanLe.TabIndex = 22;
            this.btnBanLe.Tag = "FrmEditHoaDonBanLe";
            this.btnBanLe.UseVisualStyleBackColor = false;
            this.btnBanLe.Click += new System.EventHandler(this.btnBanLe_Click);
            // 
            // btnMaVach
            // 
            this.btnMaVach.BackColor = System.Drawing.Color.Transparent;
            this.btnMaVach.FlatAppearance.BorderSize = 0;
            this.btnMaVach.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMaVach.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.btnMaVach.Image = global::Portal.Properties.Resources.Untitled_3;
            this.btnMaVach.Location = new System.Drawing.Point(223, 275);
            this.btnMaVach.Name = "btnMaVach";
            this.btnMaVach.Size = new System.Drawing.Size(157, 78);
            this.btnMaVach.TabIndex = 21;
            this.btnMaVach.UseVisualStyleBackColor = false;
            this.btnMaVach.Click += new System.EventHandler(this.btnMaVach_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.Image = Portal.Properties.Resources.close1;
            this.btnClose.Location = new System.Drawing.Point(626, 454);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(35, 34);
            this.btnClose.TabIndex = 18;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Image = global::Portal.Properties.Resources.Splashform_Login_Portal_kologin1;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(670, 500);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // lblDangNhap
            // 
            this.lblDangNhap.AutoSize = true;
            this.lblDangNhap.Location = new System.Drawing.Point(312, 386);
            this.lblDangNhap.Name = "lblDangNhap";
            this.lblDangNhap.Size = new System.Drawing.Size(60, 13);
            this.lblDangNhap.TabIndex = 25;
            this.lblDangNhap.TabStop = true;
            this.lblDangNhap.Text = "Đăng nhập";
            this.lblDangNhap.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblDangNhap_LinkClicked);
            // 
            // lblVersion
            // 
            this.lblVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVersion.AutoSize = true;
            this.lblVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblVersion.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblVersion.Location = new System.Drawing.Point(12, 475);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(58, 13);
            this.lblVersion.TabIndex = 26;
            this.lblVersion.Text = "Phiên bản:";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.ForeColor = System.Drawing.Color.SteelBlue;
            this.label1.Location = new System.Drawing.Point(435, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(223, 60);
            this.label1.TabIndex = 26;
            // 
            // btnHeThong
            // 
            this.btnHeThong.BackColor = System.Drawing.Color.Transparent;
            this.btnHeThong.FlatAppearance.BorderSize = 0;
            this.btnHeThong.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHeThong.Image = global::Portal.Properties.Resources.Untitled_4;
            this.btnHeThong.Location = new System.Drawing.Point(73, 296);
            this.btnHeThong.Name = "btnHeThong";
            this.btnHeThong.Size = new System.Drawing.Size(151, 81);
            this.btnHeThong.TabIndex = 27;
            this.btnHeThong.UseVisualStyleBackColor = false;
            this.btnHeThong.Click += new System.EventHandler(this.btnHeThong_Click);
            // 
            // timerHanSuDung
            // 
            this.timerHanSuDung.Tick += new System.EventHandler(this.timerHanSuDung_Tick);
            // 
            // lblHanSuDung
            // 
            this.lblHanSuDung.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHanSuDung.BackColor = System.Drawing.Color.White;
            this.lblHanSuDung.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblHanSuDung.Location = new System.Drawing.Point(435, 10);
            this.lblHanSuDung.Name = "lblHanSuDung";
            this.lblHanSuDung.Size = new System.Drawing.Size(223, 13);
            this.lblHanSuDung.TabIndex = 28;
            this.lblHanSuDung.Text = "Hạn sử dụng";
            // 
            // timerPostInvoice
            // 
            this.timerPostInvoice.Enabled = true;
            this.timerPostInvoice.Interval = 60000;
            this.timerPostInvoice.Tick += new System.EventHandler(this.timerPostInvoice_Tick);
            // 
            // timerUpdateLogin
            // 
            this.timerUpdateLogin.Enabled = true;
            this.timerUpdateLogin.Interval = 20000;
            this.timerUpdateLogin.Tick += new System.EventHandler(this.timerUpdateLogin_Tick);
            // 
            // FrmPortal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(670, 500);
            this.Controls.Add(this.lblHanSuDung);
            this.Controls.Add(this.btnHeThong);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblDangNhap);
            this.Controls.Add(this.btnVelletixDoanh);
            this.Controls.Add(this.btnBanLe);
            this.Controls.Add(this.btnMaVach);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmPortal";
            this.Text = "E-Renranor Quản lý siêu thị";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPortal_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmPortal_FormClosed);
            this.Load += new System.EventHandler(this.FrmPortal_Load);
                        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnVelletixDoanh;
        private System.Windows.Forms.Button btnBanLe;
        private System.Windows.Forms.Button btnMaVach;
        private System.Windows.Forms.LinkLabel lblDangNhap;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnHeThong;
        private System.Windows.Forms.Timer timerHanSuDung;
        private System.Windows.Forms.Label lblHanSuDung;
        private System.Windows.Forms.Timer timerPostInvoice;
        private System.Windows.Forms.Timer timerUpdateLogin;
    }
}
