/*
 * Shows a developer settings menu: a window of link labels, each of which opens its own
 * configuration form when clicked. Most links open their form with Show, so this menu stays
 * usable. The expiry-date and warehouse-limit links use ShowDialog and block this window until the
 * child form closes. When the form loads, the warehouse-limit link is made visible or hidden based
 * on the current user's name. The class inherits its close button from FrmClose and only moves it
 * in InitializeComponent.
 */
using System;
using System.Windows.Forms;
using BasicForms;
using QuanLyKho;

namespace Portal1
{
    public class FrmEditThongSoAnChoDeveloper : BasicForms.FrmClose
    {
        private System.Windows.Forms.LinkLabel linkLblCauHinhGiaoDienDanhSachChungTu;
        private System.Windows.Forms.LinkLabel linkLblCauHinhGiaoDienChungTu;
        private System.Windows.Forms.LinkLabel linkLblStoreID;
        private System.Windows.Forms.LinkLabel linkLblCauHinhHanSuDung;
        private System.Windows.Forms.LinkLabel linkLblNhoGiaTuDongLuu;
        private System.Windows.Forms.LinkLabel linkLblCauHinhKhac;
        private System.Windows.Forms.LinkLabel linkLblTenDoanhNghiep;
        private System.Windows.Forms.LinkLabel linkLblPhuongPhapTinhGiaTonKho;
        private System.Windows.Forms.LinkLabel linkLblNamTaiChinh;
        private System.Windows.Forms.LinkLabel linkLblCauHinhFunction;
        /// <summary>
        /// Visibility is decided in FrmEditThongSoAnChoDeveloper_Load, not in the designer, so it
        /// depends on who is logged in.
        /// </summary>
        private System.Windows.Forms.LinkLabel lblEditNumberOfkhoLimit;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FrmEditThongSoAnChoDeveloper()
        {
            // Creates the link labels and attaches every LinkClicked handler and the Load handler.
            // Until this runs, none of the handlers below will fire.
            InitializeComponent();
        }

        private void linkLblCauHinhGiaoDienDanhSachChungTu_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            BasicForms.FrmCauHinhFormDanhSachChungTu f = new BasicForms.FrmCauHinhFormDanhSachChungTu();
            // Show returns at once, and each click creates a new instance, so clicking the link
            // twice opens two separate windows.
            f.Show();
        }

        private void linkLblCauHinhGiaoDienChungTu_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            BasicForms.FrmCauHinhFormChungTu f = new BasicForms.FrmCauHinhFormChungTu();
            f.Show();
        }

        private void linkLblStoreID_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FrmSetStoreID frm = new FrmSetStoreID();
            frm.Show();
        }

        private void linkLblNhoGiaTuDongLuu_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            BasicForms.FrmCauHinhTuDongLuuChungTu frm = new BasicForms.FrmCauHinhTuDongLuuChungTu();
            frm.Show();
        }

        private void linkLblCauHinhHanSuDung_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FrmHanSuDung frm = new FrmHanSuDung();
            // ShowDialog waits until the expiry-date form is closed. The user cannot return to
            // this menu while it is open.
            frm.ShowDialog();
        }

        private void linkLblCauHinhKhac_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            BasicForms.FrmGeneralSettings frm = new BasicForms.FrmGeneralSettings();
            frm.Show();
        }

        private void linkLblPhuongPhapTinhGiaTonKho_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            QuanLyKho.FrmEditCachTinhGiaHangTonKho frm = new QuanLyKho.FrmEditCachTinhGiaHangTonKho();
            frm.Show();
        }

        private void linkLblNamTaiChinh_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            BasicForms.FrmNamTaiChinh frm = new BasicForms.FrmNamTaiChinh();
            frm.Show();
        }

        private void linkLblCauHinhFunction_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ListForms.FrmDanhMucFunction frm = new ListForms.FrmDanhMucFunction();
            frm.Show();
        }

        private void lblEditNumberOfkhoLimit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            BasicForms.FrmEditKhoLimit frm = new BasicForms.FrmEditKhoLimit();
            // The dialog is modal, so the limit is edited in one window at a time.
            frm.ShowDialog();
        }

        private void FrmEditThongSoAnChoDeveloper_Load(object sender, EventArgs e)
        {
            // Uppercasing before the comparison makes it ignore case, so "supadmin" and "SupAdmin"
            // both show the link. The check runs once at load, and the result holds for the life
            // of the form.
            if (CustomSecurity.User.CurUser.UserName.ToUpper().Equals("SUPADMIN")) lblEditNumberOfkhoLimit.Visible = true;
            else lblEditNumberOfkhoLimit.Visible = false;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds non-control components, so the check
            // prevents a null dereference.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always called, so FrmClose and Form can release the controls they own.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.linkLblCauHinhGiaoDienDanhSachChungTu = new System.Windows.Forms.LinkLabel();
            this.linkLblCauHinhGiaoDienChungTu = new System.Windows.Forms.LinkLabel();
            this.linkLblStoreID = new System.Windows.Forms.LinkLabel();
            this.linkLblCauHinhHanSuDung = new System.Windows.Forms.LinkLabel();
            this.linkLblNhoGiaTuDongLuu = new System.Windows.Forms.LinkLabel();
            this.linkLblCauHinhKhac = new System.Windows.Forms.LinkLabel();
            this.linkLblTenDoanhNghiep = new System.Windows.Forms.LinkLabel();
            this.linkLblPhuongPhapTinhGiaTonKho = new System.Windows.Forms.LinkLabel();
            this.linkLblNamTaiChinh = new System.Windows.Forms.LinkLabel();
            this.linkLblCauHinhFunction = new System.Windows.Forms.LinkLabel();
            this.lblEditNumberOfkhoLimit = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(429, 165);
            // 
            // linkLblCauHinhGiaoDienDanhSachChungTu
            // 
            this.linkLblCauHinhGiaoDienDanhSachChungTu.AutoSize = true;
            this.linkLblCauHinhGiaoDienDanhSachChungTu.Location = new System.Drawing.Point(38, 13);
            this.linkLblCauHinhGiaoDienDanhSachChungTu.Name = "linkLblCauHinhGiaoDienDanhSachChungTu";
            this.linkLblCauHinhGiaoDienDanhSachChungTu.Size = new System.Drawing.Size(193, 13);
            this.linkLblCauHinhGiaoDienDanhSachChungTu.TabIndex = 1;
            this.linkLblCauHinhGiaoDienDanhSachChungTu.TabStop = true;
            this.linkLblCauHinhGiaoDienDanhSachChungTu.Text = "Cấu hình giao diện dach sách chứng từ";
            this.linkLblCauHinhGiaoDienDanhSachChungTu.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblCauHinhGiaoDienDanhSachChungTu_LinkClicked);
            // 
            // linkLblCauHinhGiaoDienChungTu
            // 
            this.linkLblCauHinhGiaoDienChungTu.AutoSize = true;
            this.linkLblCauHinhGiaoDienChungTu.Location = new System.Drawing.Point(38, 41);
            this.linkLblCauHinhGiaoDienChungTu.Name = "linkLblCauHinhGiaoDienChungTu";
            this.linkLblCauHinhGiaoDienChungTu.Size = new System.Drawing.Size(142, 13);
            this.linkLblCauHinhGiaoDienChungTu.TabIndex = 2;
            this.linkLblCauHinhGiaoDienChungTu.TabStop = true;
            this.linkLblCauHinhGiaoDienChungTu.Text = "Cấu hình giao diện chứng từ";
            this.linkLblCauHinhGiaoDienChungTu.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblCauHinhGiaoDienChungTu_LinkClicked);
            // 
            // linkLblStoreID
            // 
            this.linkLblStoreID.AutoSize = true;
            this.linkLblStoreID.Location = new System.Drawing.Point(38, 70);
            this.linkLblStoreID.Name = "linkLblStoreID";
            this.linkLblStoreID.Size = new System.Drawing.Size(133, 13);
            this.linkLblStoreID.TabIndex = 3;
            this.linkLblStoreID.TabStop = true;
            this.linkLblStoreID.Text = "Đặt StoreID cho cửa hàng";
            this.linkLblStoreID.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblStoreID_LinkClicked);
            // 
            // linkLblCauHinhHanSuDung
            // 
            this.linkLblCauHinhHanSuDung.AutoSize = true;
            this.linkLblCauHinhHanSuDung.Location = new System.Drawing.Point(38, 98);
            this.linkLblCauHinhHanSuDung.Name = "linkLblCauHinhHanSuDung";
            this.linkLblCauHinhHanSuDung.Size = new System.Drawing.Size(112, 13);
            this.linkLblCauHinhHanSuDung.TabIndex = 4;
            this.linkLblCauHinhHanSuDung.TabStop = true;
            this.linkLblCauHinhHanSuDung.Text = "Cấu hình hạn sử dụng";
            this.linkLblCauHinhHanSuDung.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblCauHinhHanSuDung_LinkClicked);
            // 
            // linkLblNhoGiaTuDongLuu
            // 
            this.linkLblNhoGiaTuDongLuu.AutoSize = true;
            this.linkLblNhoGiaTuDongLuu.Location = new System.Drawing.Point(38, 127);
            this.linkLblNhoGiaTuDongLuu.Name = "linkLblNhoGiaTuDongLuu";
            this.linkLblNhoGiaTuDongLuu.Size = new System.Drawing.Size(157, 13);
            this.linkLblNhoGiaTuDongLuu.TabIndex = 5;
            this.linkLblNhoGiaTuDongLuu.TabStop = true;
            this.linkLblNhoGiaTuDongLuu.Text = "Cấu hình nhớ giá + tự động lưu";
            this.linkLblNhoGiaTuDongLuu.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblNhoGiaTuDongLuu_LinkClicked);
            // 
            // linkLblCauHinhKhac
            // 
            this.linkLblCauHinhKhac.AutoSize = true;
            this.linkLblCauHinhKhac.Location = new System.Drawing.Point(291, 13);
            this.linkLblCauHinhKhac.Name = "linkLblCauHinhKhac";
            this.linkLblCauHinhKhac.Size = new System.Drawing.Size(74, 13);
            this.linkLblCauHinhKhac.TabIndex = 6;
            this.linkLblCauHinhKhac.TabStop = true;
            this.linkLblCauHinhKhac.Text = "Cấu hình khác";
            this.linkLblCauHinhKhac.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblCauHinhKhac_LinkClicked);
            // 
            // linkLblTenDoanhNghiep
            // 
            this.linkLblTenDoanhNghiep.AutoSize = true;
            this.linkLblTenDoanhNghiep.Location = new System.Drawing.Point(291, 41);
            this.linkLblTenDoanhNghiep.Name = "linkLblTenDoanhNghiep";
            this.linkLblTenDoanhNghiep.Size = new System.Drawing.Size(163, 13);
            this.linkLblTenDoanhNghiep.TabIndex = 7;
            this.linkLblTenDoanhNghiep.TabStop = true;
            this.linkLblTenDoanhNghiep.Text = "Cấu hình thông tin doanh nghiệp";
            // 
            // linkLblPhuongPhapTinhGiaTonKho
            // 
            this.linkLblPhuongPhapTinhGiaTonKho.AutoSize = true;
            this.linkLblPhuongPhapTinhGiaTonKho.Location = new System.Drawing.Point(291, 69);
            this.linkLblPhuongPhapTinhGiaTonKho.Name = "linkLblPhuongPhapTinhGiaTonKho";
            this.linkLblPhuongPhapTinhGiaTonKho.Size = new System.Drawing.Size(193, 13);
            this.linkLblPhuongPhapTinhGiaTonKho.TabIndex = 8;
            this.linkLblPhuongPhapTinhGiaTonKho.TabStop = true;
            this.linkLblPhuongPhapTinhGiaTonKho.Text = "Cấu hình phương pháp tính giá tồn kho";
            this.linkLblPhuongPhapTinhGiaTonKho.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblPhuongPhapTinhGiaTonKho_LinkClicked);
            // 
            // linkLblNamTaiChinh
            // 
            this.linkLblNamTaiChinh.AutoSize = true;
            this.linkLblNamTaiChinh.Location = new System.Drawing.Point(291, 98);
            this.linkLblNamTaiChinh.Name = "linkLblNamTaiChinh";
            this.linkLblNamTaiChinh.Size = new System.Drawing.Size(115, 13);
            this.linkLblNamTaiChinh.TabIndex = 9;
            this.linkLblNamTaiChinh.TabStop = true;
            this.linkLblNamTaiChinh.Text = "Cấu hình năm tài chính";
            this.linkLblNamTaiChinh.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblNamTaiChinh_LinkClicked);
            // 
            // linkLblCauHinhFunction
            // 
            this.linkLblCauHinhFunction.AutoSize = true;
            this.linkLblCauHinhFunction.Location = new System.Drawing.Point(291, 126);
            this.linkLblCauHinhFunction.Name = "linkLblCauHinhFunction";
            this.linkLblCauHinhFunction.Size = new System.Drawing.Size(120, 13);
            this.linkLblCauHinhFunction.TabIndex = 10;
            this.linkLblCauHinhFunction.TabStop = true;
            this.linkLblCauHinhFunction.Text = "Cấu hình bảng Function";
            this.linkLblCauHinhFunction.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblCauHinhFunction_LinkClicked);
            // 
            // lblEditNumberOfkhoLimit
            // 
            this.lblEditNumberOfkhoLimit.AutoSize = true;
            this.lblEditNumberOfkhoLimit.Location = new System.Drawing.Point(38, 165);
            this.lblEditNumberOfkhoLimit.Name = "lblEditNumberOfkhoLimit";
            this.lblEditNumberOfkhoLimit.Size = new System.Drawing.Size(161, 13);
            this.lblEditNumberOfkhoLimit.TabIndex = 11;
            this.lblEditNumberOfkhoLimit.TabStop = true;
            this.lblEditNumberOfkhoLimit.Text = "Giới hạn số lượng kho hoạt động";
            this.lblEditNumberOfkhoLimit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblEditNumberOfkhoLimit_LinkClicked);
            // 
            // FrmEditThongSoAnChoDeveloper
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(516, 200);
            this.Controls.Add(this.lblEditNumberOfkhoLimit);
            this.Controls.Add(this.linkLblCauHinhFunction);
            this.Controls.Add(this.linkLblNamTaiChinh);
            this.Controls.Add(this.linkLblPhuongPhapTinhGiaTonKho);
            this.Controls.Add(this.linkLblTenDoanhNghiep);
            this.Controls.Add(this.linkLblCauHinhKhac);
            this.Controls.Add(this.linkLblNhoGiaTuDongLuu);
            this.Controls.Add(this.linkLblCauHinhHanSuDung);
            this.Controls.Add(this.linkLblStoreID);
            this.Controls.Add(this.linkLblCauHinhGiaoDienChungTu);
            this.Controls.Add(this.linkLblCauHinhGiaoDienDanhSachChungTu);
            this.MaximizeBox = false;
            this.Name = "FrmEditThongSoAnChoDeveloper";
            this.Text = "Cấu hình các thông số (dành cho Developer)";
            this.Load += new System.EventHandler(this.FrmEditThongSoAnChoDeveloper_Load);
            this.Controls.SetChildIndex(this.linkLblCauHinhGiaoDienDanhSachChungTu, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.linkLblCauHinhGiaoDienChungTu, 0);
            this.Controls.SetChildIndex(this.linkLblStoreID, 0);
            this.Controls.SetChildIndex(this.linkLblCauHinhHanSuDung, 0);
            this.Controls.SetChildIndex(this.linkLblNhoGiaTuDongLuu, 0);
            this.Controls.SetChildIndex(this.linkLblCauHinhKhac, 0);
            this.Controls.SetChildIndex(this.linkLblTenDoanhNghiep, 0);
            this.Controls.SetChildIndex(this.linkLblPhuongPhapTinhGiaTonKho, 0);
            this.Controls.SetChildIndex(this.linkLblNamTaiChinh, 0);
            this.Controls.SetChildIndex(this.linkLblCauHinhFunction, 0);
            this.Controls.SetChildIndex(this.lblEditNumberOfkhoLimit, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
