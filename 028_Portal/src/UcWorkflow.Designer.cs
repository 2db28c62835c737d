namespace Portal
{
    partial class UcWorkflow
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcWorkflow));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSuKienKetThuc = new System.Windows.Forms.Button();
            this.btnKhoaSuKien = new System.Windows.Forms.Button();
            this.btnRutVelletixNhiem = new System.Windows.Forms.Button();
            this.btnKiemTraChungTu = new System.Windows.Forms.Button();
            this.btnSuKienTienDo = new System.Windows.Forms.Button();
            this.btnSuKienNew = new System.Windows.Forms.Button();
            this.btnSuKienAll = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnDangXuat = new System.Windows.Forms.Button();
            this.btnQuayLai = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1084F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 559F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 66.66666F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1082, 555);
            this.tableLayoutPanel1.TabIndex = 14;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnQuayLai);
            this.panel1.Controls.Add(this.btnDangXuat);
            this.panel1.Controls.Add(this.btnSuKienKetThuc);
            this.panel1.Controls.Add(this.btnKhoaSuKien);
            this.panel1.Controls.Add(this.btnRutVelletixNhiem);
            this.panel1.Controls.Add(this.btnKiemTraChungTu);
            this.panel1.Controls.Add(this.btnSuKienTienDo);
            this.panel1.Controls.Add(this.btnSuKienNew);
            this.panel1.Controls.Add(this.btnSuKienAll);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(2, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1078, 553);
            this.panel1.TabIndex = 0;
            // 
            // btnSuKienKetThuc
            // 
            this.btnSuKienKetThuc.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSuKienKetThuc.BackgroundImage")));
            this.btnSuKienKetThuc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSuKienKetThuc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSuKienKetThuc.FlatAppearance.BorderSize = 0;
            this.btnSuKienKetThuc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSuKienKetThuc.Location = new System.Drawing.Point(770, 58);
            this.btnSuKienKetThuc.Name = "btnSuKienKetThuc";
            this.btnSuKienKetThuc.Size = new System.Drawing.Size(305, 83);
            this.btnSuKienKetThuc.TabIndex = 7;
            this.btnSuKienKetThuc.UseVisualStyleBackColor = true;
            // 
            // btnKhoaSuKien
            // 
            this.btnKhoaSuKien.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnKhoaSuKien.BackgroundImage")));
            this.btnKhoaSuKien.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnKhoaSuKien.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnKhoaSuKien.FlatAppearance.BorderSize = 0;
            this.btnKhoaSuKien.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnKhoaSuKien.Location = new System.Drawing.Point(765, 147);
            this.btnKhoaSuKien.Name = "btnKhoaSuKien";
            this.btnKhoaSuKien.Size = new System.Drawing.Size(311, 86);
            this.btnKhoaSuKien.TabIndex = 8;
            this.btnKhoaSuKien.UseVisualStyleBackColor = true;
            // 
            // btnRutVelletixNhiem
            // 
            this.btnRutVelletixNhiem.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRutVelletixNhiem.BackgroundImage")));
            this.btnRutVelletixNhiem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnRutVelletixNhiem.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRutVelletixNhiem.FlatAppearance.BorderSize = 0;
            this.btnRutVelletixNhiem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRutVelletixNhiem.Location = new System.Drawing.Point(765, 319);
            this.btnRutVelletixNhiem.Name = "btnRutVelletixNhiem";
            this.btnRutVelletixNhiem.Size = new System.Drawing.Size(305, 83);
            this.btnRutVelletixNhiem.TabIndex = 10;
            this.btnRutVelletixNhiem.UseVisualStyleBackColor = true;
            // 
            // btnKiemTraChungTu
            // 
            this.btnKiemTraChungTu.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnKiemTraChungTu.BackgroundImage")));
            this.btnKiemTraChungTu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnKiemTraChungTu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnKiemTraChungTu.FlatAppearance.BorderSize = 0;
            this.btnKiemTraChungTu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnKiemTraChungTu.Location = new System.Drawing.Point(765, 233);
            this.btnKiemTraChungTu.Name = "btnKiemTraChungTu";
            this.btnKiemTraChungTu.Size = new System.Drawing.Size(305, 84);
            this.btnKiemTraChungTu.TabIndex = 9;
            this.btnKiemTraChungTu.UseVisualStyleBackColor = true;
            // 
            // btnSuKienTienDo
            // 
            this.btnSuKienTienDo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSuKienTienDo.BackgroundImage")));
            this.btnSuKienTienDo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSuKienTienDo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSuKienTienDo.FlatAppearance.BorderSize = 0;
            this.btnSuKienTienDo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSuKienTienDo.Location = new System.Drawing.Point(378, 143);
            this.btnSuKienTienDo.Name = "btnSuKienTienDo";
            this.btnSuKienTienDo.Size = new System.Drawing.Size(347, 115);
            this.btnSuKienTienDo.TabIndex = 6;
            this.btnSuKienTienDo.UseVisualStyleBackColor = true;
            // 
            // btnSuKienNew
            // 
            this.btnSuKienNew.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSuKienNew.BackgroundImage")));
            this.btnSuKienNew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSuKienNew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSuKienNew.FlatAppearance.BorderSize = 0;
            this.btnSuKienNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSuKienNew.Location = new System.Drawing.Point(286, 323);
            this.btnSuKienNew.Name = "btnSuKienNew";
            this.btnSuKienNew.Size = new System.Drawing.Size(348, 108);
            this.btnSuKienNew.TabIndex = 5;
            this.btnSuKienNew.UseVisualStyleBackColor = true;
            // 
            // btnSuKienAll
            // 
            this.btnSuKienAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSuKienAll.BackgroundImage")));
            this.btnSuKienAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSuKienAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSuKienAll.FlatAppearance.BorderSize = 0;
            this.btnSuKienAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSuKienAll.Location = new System.Drawing.Point(59, 443);
            this.btnSuKienAll.Name = "btnSuKienAll";
            this.btnSuKienAll.Size = new System.Drawing.Size(361, 105);
            this.btnSuKienAll.TabIndex = 4;
            this.btnSuKienAll.Tag = "FrmDanhMucSuKien";
            this.btnSuKienAll.UseVisualStyleBackColor = true;
            this.btnSuKienAll.Click += new System.EventHandler(this.btnSuKienAll_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(1078, 553);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // btnDangXuat
            // 
            this.btnDangXuat.Location = new System.Drawing.Point(995, 515);
            this.btnDangXuat.Name = "btnDangXuat";
            this.btnDangXuat.Size = new System.Drawing.Size(75, 23);
            this.btnDangXuat.TabIndex = 11;
            this.btnDangXuat.Text = "Đăng xuất";
            this.btnDangXuat.UseVisualStyleBackColor = true;
            this.btnDangXuat.Click += new System.EventHandler(this.btnDangXuat_Click);
            // 
            // btnQuayLai
            // 
            this.btnQuayLai.Location = new System.Drawing.Point(914, 515);
            this.btnQuayLai.Name = "btnQuayLai";
            this.btnQuayLai.Size = new System.Drawing.Size(75, 23);
            this.btnQuayLai.TabIndex = 11;
            this.btnQuayLai.Text = "Quay lại";
            this.btnQuayLai.UseVisualStyleBackColor = true;
            this.btnQuayLai.Click += new System.EventHandler(this.btnQuayLai_Click);
            // 
            // UcWorkflow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UcWorkflow";
            this.Size = new System.Drawing.Size(1082, 555);
            this.Load += new System.EventHandler(this.UcWorkflow_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnSuKienAll;
        private System.Windows.Forms.Button btnSuKienNew;
        private System.Windows.Forms.Button btnSuKienTienDo;
        private System.Windows.Forms.Button btnSuKienKetThuc;
        private System.Windows.Forms.Button btnKhoaSuKien;
        private System.Windows.Forms.Button btnRutVelletixNhiem;
        private System.Windows.Forms.Button btnKiemTraChungTu;
        private System.Windows.Forms.Button btnQuayLai;
        private System.Windows.Forms.Button btnDangXuat;
    }
}
