using ClinicManagement.BasicForm;

namespace ClinicManagement
{
    partial class FrmEditHoSoKhamBenh_V2 : FrmBaseEditKetQuaClinic
    {
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClinicManagement.FrmEditHoSoKhamBenh_V2));
            // 
            // xtraTabPageDanDoVaTaiKham
            // 
            this.xtraTabPageDanDoVaTaiKham.Text = "Dặn dò && Lịch tái khám";
            // 
            // lbl10_m1
            // 
            this.lbl10_m1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl10_m1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl10_m1.Location = new System.Drawing.Point(-2, 362);
            this.lbl10_m1.Name = "lbl10_m1";
            this.lbl10_m1.Size = new System.Drawing.Size(209, 28);
            this.lbl10_m1.TabIndex = 10026;
            this.lbl10_m1.Text = "Giờ hẹn / Bác sỹ phụ trách";
            this.lbl10_m1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dateNgayHenKhamLai
            // 
            this.dateNgayHenKhamLai.EditValue = null;
            this.dateNgayHenKhamLai.EnterMoveNextControl = true;
            this.dateNgayHenKhamLai.Location = new System.Drawing.Point(206, 337);
            this.dateNgayHenKhamLai.Name = "dateNgayHenKhamLai";
            this.dateNgayHenKhamLai.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateNgayHenKhamLai.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateNgayHenKhamLai.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.dateNgayHenKhamLai.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateNgayHenKhamLai.Properties.EditFormat.FormatString = "dd/MM/yyyy";
            this.dateNgayHenKhamLai.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateNgayHenKhamLai.Properties.MaskSettings.Set("mask", "dd/MM/yyyy");
            this.dateNgayHenKhamLai.Size = new System.Drawing.Size(81, 20);
            this.dateNgayHenKhamLai.TabIndex = 60;
            // 
            // lblSection10
            // 
            this.lblSection10.BackColor = System.Drawing.Color.LightGray;
            this.lblSection10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSection10.Location = new System.Drawing.Point(-2, 305);
            this.lblSection10.Name = "lblSection10";
            this.lblSection10.Size = new System.Drawing.Size(646, 25);
            this.lblSection10.TabIndex = 19;
            this.lblSection10.Text = "X. LỊCH TÁI KHÁM && XÁC NHẬN";
            this.lblSection10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl10_m0
            // 
            this.lbl10_m0.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl10_m0.Location = new System.Drawing.Point(-2, 335);
            this.lbl10_m0.Name = "lbl10_m0";
            this.lbl10_m0.Size = new System.Drawing.Size(209, 28);
            this.lbl10_m0.TabIndex = 20;
            this.lbl10_m0.Text = "Ngày tái khám";
            this.lbl10_m0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTK_GioHenBacSyPhuTrach
            // 
            this.txtTK_GioHenBacSyPhuTrach.Location = new System.Drawing.Point(206, 362);
            this.txtTK_GioHenBacSyPhuTrach.Name = "txtTK_GioHenBacSyPhuTrach";
            this.txtTK_GioHenBacSyPhuTrach.Size = new System.Drawing.Size(436, 28);
            this.txtTK_GioHenBacSyPhuTrach.TabIndex = 61;
            // 
            // lbl10_m2
            // 
            this.lbl10_m2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl10_m2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl10_m2.Location = new System.Drawing.Point(-2, 389);
            this.lbl10_m2.Name = "lbl10_m2";
            this.lbl10_m2.Size = new System.Drawing.Size(209, 30);
            this.lbl10_m2.TabIndex = 24;
            this.lbl10_m2.Text = "Lưu ý trước khi tái khám (Nhịn ăn, không dùng thuốc, mang theo kết quả...)";
            this.lbl10_m2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTK_LuuYTruocKhiTaiKham
            // 
            this.txtTK_LuuYTruocKhiTaiKham.Location = new System.Drawing.Point(206, 389);
            this.txtTK_LuuYTruocKhiTaiKham.Name = "txtTK_LuuYTruocKhiTaiKham";
            this.txtTK_LuuYTruocKhiTaiKham.Size = new System.Drawing.Size(436, 30);
            this.txtTK_LuuYTruocKhiTaiKham.TabIndex = 62;
            // 
            // label17
            // 
            this.label17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label17.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(-2, 447);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(209, 30);
            this.label17.TabIndex = 26;
            this.label17.Text = "Số điện thoại liên hệ khẩn cấp";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl10_m3
            // 
            this.lbl10_m3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl10_m3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl10_m3.Location = new System.Drawing.Point(-2, 418);
            this.lbl10_m3.Name = "lbl10_m3";
            this.lbl10_m3.Size = new System.Drawing.Size(209, 30);
            this.lbl10_m3.TabIndex = 26;
            this.lbl10_m3.Text = "Tiêu chí cần theo dõi tại nhà (Triệu chứng, chỉ số đo lường cần ghi lại...)";
            this.lbl10_m3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTK_SoDienThoaiKhanCap
            // 
            this.txtTK_SoDienThoaiKhanCap.Location = new System.Drawing.Point(206, 447);
            this.txtTK_SoDienThoaiKhanCap.Name = "txtTK_SoDienThoaiKhanCap";
            this.txtTK_SoDienThoaiKhanCap.Size = new System.Drawing.Size(436, 30);
            this.txtTK_SoDienThoaiKhanCap.TabIndex = 64;
            // 
            // txtTK_TieuChiTheoDoiTaiNha
            // 
            this.txtTK_TieuChiTheoDoiTaiNha.Location = new System.Drawing.Point(206, 418);
            this.txtTK_TieuChiTheoDoiTaiNha.Name = "txtTK_TieuChiTheoDoiTaiNha";
            this.txtTK_TieuChiTheoDoiTaiNha.Size = new System.Drawing.Size(436, 30);
            this.txtTK_TieuChiTheoDoiTaiNha.TabIndex = 63;
            // 
            // lbl8_1_note
            // 
            this.lbl8_1_note.Font = new System.Drawing.Font("Tahoma", 7.5F);
            this.lbl8_1_note.Location = new System.Drawing.Point(-3, 117);
            this.lbl8_1_note.Name = "lbl8_1_note";
            this.lbl8_1_note.Size = new System.Drawing.Size(529, 14);
            this.lbl8_1_note.TabIndex = 6;
            this.lbl8_1_note.Text = "* Theo Đông y: chú ý tính vị thực phẩm phù hợp thể trạng (Hàn/Nhiệt/Hư/Thực) và tạng phủ bị bệnh";
            this.lbl8_1_note.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl8_2_h1
            // 
            this.lbl8_2_h1.BackColor = System.Drawing.Color.AliceBlue;
            this.lbl8_2_h1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl8_2_h1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl8_2_h1.Location = new System.Drawing.Point(-2, 135);
            this.lbl8_2_h1.Name = "lbl8_2_h1";
            this.lbl8_2_h1.Size = new System.Drawing.Size(179, 22);
            this.lbl8_2_h1.TabIndex = 7;
            this.lbl8_2_h1.Text = "Chế độ sinh hoạt && Luyện tập";
            this.lbl8_2_h1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl8_2_h2
            // 
            this.lbl8_2_h2.BackColor = System.Drawing.Color.AliceBlue;
            this.lbl8_2_h2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl8_2_h2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl8_2_h2.Location = new System.Drawing.Point(165, 135);
            this.lbl8_2_h2.Name = "lbl8_2_h2";
            this.lbl8_2_h2.Size = new System.Drawing.Size(478, 22);
            this.lbl8_2_h2.TabIndex = 8;
            this.lbl8_2_h2.Text = "Hướng dẫn cụ thể";
            this.lbl8_2_h2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl82_m0
            // 
            this.lbl82_m0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl82_m0.Location = new System.Drawing.Point(-2, 156);
            this.lbl82_m0.Name = "lbl82_m0";
            this.lbl82_m0.Size = new System.Drawing.Size(179, 30);
            this.lbl82_m0.TabIndex = 9;
            this.lbl82_m0.Text = "Luyện tập thể chất (Loại, tần suất, thời gian, cường độ)";
            this.lbl82_m0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSH_LuyenTapTheChat
            // 
            this.txtSH_LuyenTapTheChat.Location = new System.Drawing.Point(176, 156);
            this.txtSH_LuyenTapTheChat.Name = "txtSH_LuyenTapTheChat";
            this.txtSH_LuyenTapTheChat.Size = new System.Drawing.Size(466, 30);
            this.txtSH_LuyenTapTheChat.TabIndex = 52;
            // 
            // lbl82_m1
            // 
            this.lbl82_m1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl82_m1.Location = new System.Drawing.Point(-2, 185);
            this.lbl82_m1.Name = "lbl82_m1";
            this.lbl82_m1.Size = new System.Drawing.Size(179, 30);
            this.lbl82_m1.TabIndex = 11;
            this.lbl82_m1.Text = "Giấc ngủ & Nghỉ ngơi (Giờ ngủ, tư thế, thời gian ngủ trưa)";
            this.lbl82_m1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSH_GiacNguNghiNgoi
            // 
            this.txtSH_GiacNguNghiNgoi.Location = new System.Drawing.Point(176, 185);
            this.txtSH_GiacNguNghiNgoi.Name = "txtSH_GiacNguNghiNgoi";
            this.txtSH_GiacNguNghiNgoi.Size = new System.Drawing.Size(466, 30);
            this.txtSH_GiacNguNghiNgoi.TabIndex = 53;
            // 
            // lbl82_m2
            // 
            this.lbl82_m2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl82_m2.Location = new System.Drawing.Point(-2, 214);
            this.lbl82_m2.Name = "lbl82_m2";
            this.lbl82_m2.Size = new System.Drawing.Size(179, 30);
            this.lbl82_m2.TabIndex = 13;
            this.lbl82_m2.Text = "Quản lý căng thẳng (Thiền định, Khí công, Yoga, Tâm lý trị liệu...)";
            this.lbl82_m2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSH_QuanLyCangThang
            // 
            this.txtSH_QuanLyCangThang.Location = new System.Drawing.Point(176, 214);
            this.txtSH_QuanLyCangThang.Name = "txtSH_QuanLyCangThang";
            this.txtSH_QuanLyCangThang.Size = new System.Drawing.Size(466, 30);
            this.txtSH_QuanLyCangThang.TabIndex = 54;
            // 
            // lbl82_m3
            // 
            this.lbl82_m3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl82_m3.Location = new System.Drawing.Point(-2, 243);
            this.lbl82_m3.Name = "lbl82_m3";
            this.lbl82_m3.Size = new System.Drawing.Size(179, 30);
            this.lbl82_m3.TabIndex = 15;
            this.lbl82_m3.Text = "Kiêng kỵ đặc biệt (Tắm gội, lạnh, quan hệ, vận động gắng sức...)";
            this.lbl82_m3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSH_KiengKyDacBiet
            // 
            this.txtSH_KiengKyDacBiet.Location = new System.Drawing.Point(176, 243);
            this.txtSH_KiengKyDacBiet.Name = "txtSH_KiengKyDacBiet";
            this.txtSH_KiengKyDacBiet.Size = new System.Drawing.Size(466, 30);
            this.txtSH_KiengKyDacBiet.TabIndex = 55;
            // 
            // lbl82_m4
            // 
            this.lbl82_m4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl82_m4.Location = new System.Drawing.Point(-2, 272);
            this.lbl82_m4.Name = "lbl82_m4";
            this.lbl82_m4.Size = new System.Drawing.Size(179, 28);
            this.lbl82_m4.TabIndex = 17;
            this.lbl82_m4.Text = "Lưu ý khác";
            this.lbl82_m4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSH_LuuYKhac
            // 
            this.txtSH_LuuYKhac.Location = new System.Drawing.Point(176, 272);
            this.txtSH_LuuYKhac.Name = "txtSH_LuuYKhac";
            this.txtSH_LuuYKhac.Size = new System.Drawing.Size(466, 28);
            this.txtSH_LuuYKhac.TabIndex = 56;
            // 
            // txtDD_ThucPhamKieng
            // 
            this.txtDD_ThucPhamKieng.Location = new System.Drawing.Point(319, 48);
            this.txtDD_ThucPhamKieng.Name = "txtDD_ThucPhamKieng";
            this.txtDD_ThucPhamKieng.Properties.AutoHeight = false;
            this.txtDD_ThucPhamKieng.Size = new System.Drawing.Size(323, 67);
            this.txtDD_ThucPhamKieng.TabIndex = 51;
            // 
            // txtDD_ThucPhamNenDung
            // 
            this.txtDD_ThucPhamNenDung.Location = new System.Drawing.Point(-1, 48);
            this.txtDD_ThucPhamNenDung.Name = "txtDD_ThucPhamNenDung";
            this.txtDD_ThucPhamNenDung.Properties.AutoHeight = false;
            this.txtDD_ThucPhamNenDung.Size = new System.Drawing.Size(321, 67);
            this.txtDD_ThucPhamNenDung.TabIndex = 50;
            // 
            // lblSection8
            // 
            this.lblSection8.BackColor = System.Drawing.Color.LightGray;
            this.lblSection8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSection8.Location = new System.Drawing.Point(-2, 0);
            this.lblSection8.Name = "lblSection8";
            this.lblSection8.Size = new System.Drawing.Size(644, 25);
            this.lblSection8.TabIndex = 1;
            this.lblSection8.Text = "CHẾ ĐỘ DINH DƯỠNG, SINH HOẠT & LUYỆN TẬP";
            this.lblSection8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl8_1_h1
            // 
            this.lbl8_1_h1.BackColor = System.Drawing.Color.Honeydew;
            this.lbl8_1_h1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl8_1_h1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl8_1_h1.Location = new System.Drawing.Point(-1, 25);
            this.lbl8_1_h1.Name = "lbl8_1_h1";
            this.lbl8_1_h1.Size = new System.Drawing.Size(321, 24);
            this.lbl8_1_h1.TabIndex = 2;
            this.lbl8_1_h1.Text = "THỰC PHẨM & ĐỒ UỐNG NÊN DÙNG / KHUYẾN KHÍCH";
            this.lbl8_1_h1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl8_1_h2
            // 
            this.lbl8_1_h2.BackColor = System.Drawing.Color.MistyRose;
            this.lbl8_1_h2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl8_1_h2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl8_1_h2.Location = new System.Drawing.Point(318, 25);
            this.lbl8_1_h2.Name = "lbl8_1_h2";
            this.lbl8_1_h2.Size = new System.Drawing.Size(324, 24);
            this.lbl8_1_h2.TabIndex = 3;
            this.lbl8_1_h2.Text = "THỰC PHẨM & ĐỒ UỐNG KIÊNG / HẠN CHẾ HOÀN TOÀN";
            this.lbl8_1_h2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xtraTabPageHoiChanChuyenVien
            // 
            this.xtraTabPageHoiChanChuyenVien.Controls.Add(this.label22);
            this.xtraTabPageHoiChanChuyenVien.Controls.Add(this.label21);
            this.xtraTabPageHoiChanChuyenVien.Controls.Add(this.label1);
            this.xtraTabPageHoiChanChuyenVien.Controls.Add(this.label20);
            this.xtraTabPageHoiChanChuyenVien.Controls.Add(this.lbl9_h1);
            this.xtraTabPageHoiChanChuyenVien.Controls.Add(this.lbl9_h2);
            this.xtraTabPageHoiChanChuyenVien.Controls.Add(this.txtTV_TuVanChuyenKhoa);
            this.xtraTabPageHoiChanChuyenVien.Controls.Add(this.txtTV_HoiChanNoiBo);
            this.xtraTabPageHoiChanChuyenVien.Controls.Add(this.txtTV_ChuyenVien);
            this.xtraTabPageHoiChanChuyenVien.Controls.Add(this.txtTV_KhamLaiDinhKy);
            this.xtraTabPageHoiChanChuyenVien.Name = "xtraTabPageHoiChanChuyenVien";
            this.xtraTabPageHoiChanChuyenVien.Size = new System.Drawing.Size(642, 492);
            this.xtraTabPageHoiChanChuyenVien.Text = "Tư vấn CK / Hội chẩn / Chuyển viện";
            // 
            // label22
            // 
            this.label22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label22.Location = new System.Drawing.Point(12, 290);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(130, 80);
            this.label22.TabIndex = 12;
            this.label22.Text = "Khám lại định kỳ (Follow-up)";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label21
            // 
            this.label21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label21.Location = new System.Drawing.Point(12, 211);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(130, 80);
            this.label21.TabIndex = 12;
            this.label21.Text = "Chuyển viện (Transfer)";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Location = new System.Drawing.Point(12, 132);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(130, 80);
            this.label1.TabIndex = 12;
            this.label1.Text = "Hội chẩn nội bộ";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label20
            // 
            this.label20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label20.Location = new System.Drawing.Point(12, 53);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(130, 80);
            this.label20.TabIndex = 12;
            this.label20.Text = "Tư vấn chuyên khoa (Referral)";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl9_h1
            // 
            this.lbl9_h1.BackColor = System.Drawing.Color.AliceBlue;
            this.lbl9_h1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl9_h1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl9_h1.Location = new System.Drawing.Point(12, 26);
            this.lbl9_h1.Name = "lbl9_h1";
            this.lbl9_h1.Size = new System.Drawing.Size(130, 28);
            this.lbl9_h1.TabIndex = 1;
            this.lbl9_h1.Text = "Phân loại";
            this.lbl9_h1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl9_h2
            // 
            this.lbl9_h2.BackColor = System.Drawing.Color.AliceBlue;
            this.lbl9_h2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl9_h2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl9_h2.Location = new System.Drawing.Point(141, 26);
            this.lbl9_h2.Name = "lbl9_h2";
            this.lbl9_h2.Size = new System.Drawing.Size(497, 28);
            this.lbl9_h2.TabIndex = 2;
            this.lbl9_h2.Text = "Nội dung / Lý do / Cơ sở tiếp nhận";
            this.lbl9_h2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtTV_TuVanChuyenKhoa
            // 
            this.txtTV_TuVanChuyenKhoa.Location = new System.Drawing.Point(141, 53);
            this.txtTV_TuVanChuyenKhoa.Name = "txtTV_TuVanChuyenKhoa";
            this.txtTV_TuVanChuyenKhoa.Size = new System.Drawing.Size(497, 80);
            this.txtTV_TuVanChuyenKhoa.TabIndex = 70;
            // 
            // txtTV_HoiChanNoiBo
            // 
            this.txtTV_HoiChanNoiBo.Location = new System.Drawing.Point(141, 132);
            this.txtTV_HoiChanNoiBo.Name = "txtTV_HoiChanNoiBo";
            this.txtTV_HoiChanNoiBo.Size = new System.Drawing.Size(497, 80);
            this.txtTV_HoiChanNoiBo.TabIndex = 71;
            // 
            // txtTV_ChuyenVien
            // 
            this.txtTV_ChuyenVien.Location = new System.Drawing.Point(141, 211);
            this.txtTV_ChuyenVien.Name = "txtTV_ChuyenVien";
            this.txtTV_ChuyenVien.Size = new System.Drawing.Size(497, 80);
            this.txtTV_ChuyenVien.TabIndex = 72;
            // 
            // txtTV_KhamLaiDinhKy
            // 
            this.txtTV_KhamLaiDinhKy.Location = new System.Drawing.Point(141, 290);
            this.txtTV_KhamLaiDinhKy.Name = "txtTV_KhamLaiDinhKy";
            this.txtTV_KhamLaiDinhKy.Size = new System.Drawing.Size(497, 80);
            this.txtTV_KhamLaiDinhKy.TabIndex = 73;
            // 
            // lblPathFile4
            // 
            this.lblPathFile4.AutoSize = true;
            this.lblPathFile4.Location = new System.Drawing.Point(754, 553);
            this.lblPathFile4.Name = "lblPathFile4";
            this.lblPathFile4.Size = new System.Drawing.Size(113, 13);
            this.lblPathFile4.TabIndex = 10027;
            this.lblPathFile4.TabStop = true;
            this.lblPathFile4.Text = "Chọn đường dẫn file 4";
            // 
            // lblPathFile5
            // 
            this.lblPathFile5.AutoSize = true;
            this.lblPathFile5.Location = new System.Drawing.Point(754, 575);
            this.lblPathFile5.Name = "lblPathFile5";
            this.lblPathFile5.Size = new System.Drawing.Size(113, 13);
            this.lblPathFile5.TabIndex = 10028;
            this.lblPathFile5.TabStop = true;
            this.lblPathFile5.Text = "Chọn đường dẫn file 5";
            this.lblPathFile5.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblPathFile5_LinkClicked);
            // 
            // lblXoaPath4
            // 
            this.lblXoaPath4.AutoSize = true;
            this.lblXoaPath4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblXoaPath4.ForeColor = System.Drawing.Color.Red;
            this.lblXoaPath4.LinkColor = System.Drawing.Color.Red;
            this.lblXoaPath4.Location = new System.Drawing.Point(710, 553);
            this.lblXoaPath4.Name = "lblXoaPath4";
            this.lblXoaPath4.Size = new System.Drawing.Size(38, 13);
            this.lblXoaPath4.TabIndex = 10031;
            this.lblXoaPath4.TabStop = true;
            this.lblXoaPath4.Text = "Xóa 4";
            this.lblXoaPath4.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblXoaPath4_LinkClicked);
            // 
            // lblXoaPath5
            // 
            this.lblXoaPath5.AutoSize = true;
            this.lblXoaPath5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblXoaPath5.ForeColor = System.Drawing.Color.Red;
            this.lblXoaPath5.LinkColor = System.Drawing.Color.Red;
            this.lblXoaPath5.Location = new System.Drawing.Point(710, 575);
            this.lblXoaPath5.Name = "lblXoaPath5";
            this.lblXoaPath5.Size = new System.Drawing.Size(38, 13);
            this.lblXoaPath5.TabIndex = 10032;
            this.lblXoaPath5.TabStop = true;
            this.lblXoaPath5.Text = "Xóa 5";
            this.lblXoaPath5.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblXoaPath5_LinkClicked);
            // 
            // btnPrintKQDieuTri
            // 
            this.btnPrintKQDieuTri.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrintKQDieuTri.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintKQDieuTri.ImageOptions.Image")));
            this.btnPrintKQDieuTri.Location = new System.Drawing.Point(170, 656);
            this.btnPrintKQDieuTri.Name = "btnPrintKQDieuTri";
            this.btnPrintKQDieuTri.Size = new System.Drawing.Size(142, 23);
            this.btnPrintKQDieuTri.TabIndex = 2030;
            this.btnPrintKQDieuTri.TabStop = false;
            this.btnPrintKQDieuTri.Text = "In phiếu KQ điều trị";
            this.btnPrintKQDieuTri.Click += new System.EventHandler(this.btnKQDieuTri_Click);
            // 
            // btnPrintPhieuKhamBenh
            // 
            this.btnPrintPhieuKhamBenh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrintPhieuKhamBenh.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintPhieuKhamBenh.ImageOptions.Image")));
            this.btnPrintPhieuKhamBenh.Location = new System.Drawing.Point(22, 656);
            this.btnPrintPhieuKhamBenh.Name = "btnPrintPhieuKhamBenh";
            this.btnPrintPhieuKhamBenh.Size = new System.Drawing.Size(142, 23);
            this.btnPrintPhieuKhamBenh.TabIndex = 2030;
            this.btnPrintPhieuKhamBenh.TabStop = false;
            this.btnPrintPhieuKhamBenh.Text = "In Phiếu khám bệnh";
            this.btnPrintPhieuKhamBenh.Click += new System.EventHandler(this.btnPrintPhieuKhamBenh_Click);
            // 
            // FrmEditHoSoKhamBenh_V2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1325, 686);
            this.Controls.Add(this.xtraTabControlLeft);
            this.Controls.Add(this.labelControl29);
            this.Controls.Add(this.txtLinkView);
            this.Controls.Add(this.btnInDonTuVan);
            this.Controls.Add(this.lblXoaPath3);
            this.Controls.Add(this.lblXoaPath5);
            this.Controls.Add(this.lblXoaPath2);
            this.Controls.Add(this.lblXoaPath4);
            this.Controls.Add(this.lblXoaPath1);
            this.Controls.Add(this.lblPathFile3);
            this.Controls.Add(this.lblPathFile5);
            this.Controls.Add(this.lblPathFile2);
            this.Controls.Add(this.lblPathFile4);
            this.Controls.Add(this.lblPathFile1);
            this.Controls.Add(this.btnPrintPhieuKhamBenh);
            this.Controls.Add(this.btnPrintKQDieuTri);
            this.Controls.Add(this.lblThongTinTonKhoThuyCham);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("FrmEditHoSoKhamBenh_V2.IconOptions.Icon")));
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.Name = "FrmEditHoSoKhamBenh_V2";
            this.Text = "Sổ - hồ sơ khám bệnh";
            this.Load += new System.EventHandler(this.FrmEditPhieuQuanLyKetQuaDichVu_Load);
            this.Controls.SetChildIndex(this.divBottom, 0);
            this.Controls.SetChildIndex(this.lblThongTinTonKhoThuyCham, 0);
            this.Controls.SetChildIndex(this.btnPrintKQDieuTri, 0);
            this.Controls.SetChildIndex(this.btnPrintPhieuKhamBenh, 0);
            this.Controls.SetChildIndex(this.lblPathFile1, 0);
            this.Controls.SetChildIndex(this.lblPathFile4, 0);
            this.Controls.SetChildIndex(this.lblPathFile2, 0);
            this.Controls.SetChildIndex(this.lblPathFile5, 0);
            this.Controls.SetChildIndex(this.lblPathFile3, 0);
            this.Controls.SetChildIndex(this.lblXoaPath1, 0);
            this.Controls.SetChildIndex(this.lblXoaPath4, 0);
            this.Controls.SetChildIndex(this.lblXoaPath2, 0);
            this.Controls.SetChildIndex(this.lblXoaPath5, 0);
            this.Controls.SetChildIndex(this.lblXoaPath3, 0);
            this.Controls.SetChildIndex(this.btnInDonTuVan, 0);
            this.Controls.SetChildIndex(this.txtLinkView, 0);
            this.Controls.SetChildIndex(this.labelControl29, 0);
            this.Controls.SetChildIndex(this.xtraTabControlLeft, 0);
            this.Controls.SetChildIndex(this.btnSinhPhieu, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            ((System.ComponentModel.ISupportInitialize)(this.lblThongTinTonKhoThuyCham)).EndInit();
            this.lblThongTinTonKhoThuyCham.ResumeLayout(false);
            this.xtraTabPageKeDon.ResumeLayout(false);
            this.xtraTabPageKeDon.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTongTien.Properties)).EndInit();
            this.xtraTabPageLamSang.ResumeLayout(false);
            this.xtraTabPageLamSang.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTinhTrangBenh.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKhamLamSang.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuaTrinhBenhLy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNhipTim.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNhipTho.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNhietDo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCanNang.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHuyetAp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChieuCao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiUngThuoc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTieuSuBanThan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTieuSuGiaDinh.Properties)).EndInit();
            this.xtraTabPageCanLamSang.ResumeLayout(false);
            this.xtraTabPageCanLamSang.PerformLayout();
            this.xtraTabPageDongY.ResumeLayout(false);
            this.xtraTabPageDongY.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTongTienDongY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl6)).EndInit();
            this.groupControl6.ResumeLayout(false);
            this.groupControl6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrSoThangThuoc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrDotSo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateDotDenNgay.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateDotDenNgay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateDotTuNgay.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateDotTuNgay.Properties)).EndInit();
            this.xtraTabPageThuyCham.ResumeLayout(false);
            this.xtraTabPageThuyCham.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTongTienThuyCham.Properties)).EndInit();
            this.xtraTabPageTheLieuTrinh.ResumeLayout(false);
            this.xtraTabPageTheLieuTrinh.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerControlTheLieuTrinh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerDataStorageTheLieuTrinh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTriLieu_LoaiHinh.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTriLieu_DenNgay.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTriLieu_DenNgay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTriLieu_TuNgay.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTriLieu_TuNgay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTriLieu_Dot.Properties)).EndInit();
            this.xtraTabPageNhacKhamLai.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
            this.groupControl5.ResumeLayout(false);
            this.groupControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtGoiDienLan5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGoiDienLan4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGoiDienLan3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGoiDienLan2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGoiDienLan1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLinkView.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlLeft)).EndInit();
            this.xtraTabControlLeft.ResumeLayout(false);
            this.xtraTabPageTTHanhChinh.ResumeLayout(false);
            this.xtraTabPageTTHanhChinh.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgayThucHien.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgayThucHien.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaHS.Properties)).EndInit();
            this.xtraTabPageChuanDoan.ResumeLayout(false);
            this.xtraTabPageChuanDoan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtKetLuan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChanDoanTayY_PhanBiet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChanDoanDongY_TienLuong.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChanDoanDongY_TheLamSang.Properties)).EndInit();
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtKH_KetQuaDieuTri.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVLTL_DenHongNgoai.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVLTL_SongTerahertz.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVLTL_XoaBopBamHuyet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVLTL_GiacHoiNgaiCuu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVLTL_ThuThuatKhac.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhacDoDieuTri_TichHop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKH_LuuYChongChiDinh.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKH_TieuChiDanhGiaCaiThien.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKH_MucTieuCuoiLieuTrinh.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKH_TanSuatDieuTri.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKH_SoBuoiDieuTri.Properties)).EndInit();
            this.xtraTabPageDanDoVaTaiKham.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dateNgayHenKhamLai.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNgayHenKhamLai.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTK_GioHenBacSyPhuTrach.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTK_LuuYTruocKhiTaiKham.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTK_SoDienThoaiKhanCap.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTK_TieuChiTheoDoiTaiNha.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSH_LuyenTapTheChat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSH_GiacNguNghiNgoi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSH_QuanLyCangThang.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSH_KiengKyDacBiet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSH_LuuYKhac.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDD_ThucPhamKieng.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDD_ThucPhamNenDung.Properties)).EndInit();
            this.xtraTabPageHoiChanChuyenVien.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtTV_TuVanChuyenKhoa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTV_HoiChanNoiBo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTV_ChuyenVien.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTV_KhamLaiDinhKy.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
