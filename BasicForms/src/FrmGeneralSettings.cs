/*
 * Shows the program-wide settings held in the static Config members, lets the user edit them, and
 * writes them back when OK is pressed. FrmGeneralSettings_Load copies each Config value into a
 * combo, radio pair or text box, and btnOK_Click reads the same controls back in much the same
 * order, so any new setting needs a line in both. Saving the pricing choice also runs an UPDATE on
 * LoaiChungTu. A separate button re-runs the remembered-price update for each stored pair whose
 * purchase or sale discount is 100 or more. The invoice connection-string box and its show button
 * are only visible to, and only saved for, the user named SupAdmin.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using GeneralLibs;
using Lists;
using Vouchers;
using System.Data.SqlClient;
using System.Data;

namespace BasicForms
{
    public partial class FrmGeneralSettings : BasicForms.FrmOKCancel
    {
        public FrmGeneralSettings()
        {
            // Builds the controls and attaches the Load, OK, combo-change, re-update and
            // show-connection-string handlers declared in the designer partial.
            InitializeComponent();
        }

        /// <summary>
        /// Setting each combo's SelectedIndex below raises EditValueChanged, so opening the form
        /// already runs cmbCachTinhGiaMuaBanBuon_EditValueChanged before the user changes anything.
        /// </summary>
        private void FrmGeneralSettings_Load(object sender, EventArgs e)
        {

            // The auto-update link is loaded and saved further down for every user; this line only
            // sets its visibility for SupAdmin.
            if (CustomSecurity.User.CurUser.UserName == "SupAdmin")
                txtLinkAutoUpdate.Visible = true;

            // Stops here when the form is opened in the designer, so no Config value is read
            // there.
            if (this.DesignMode)
                return;
            radioButtonDuocSuaNgayHoaDon.Checked =
                Config.DuocPhepSuaNgayHoaDon == DuocPhepSuaNgayHoaDonHayKhong.DuocPhep;
            // Each combo index is the enum's integer value, so the Items order in the designer
            // must match the enum order; for example a stored value of 2 selects "Nhớ giá theo
            // khách hàng".
            cmbCachTinhGiaMuaBanBuon.SelectedIndex = (int)Config.CachTinhGiaMuaBanBuon;
            cmbLoaiHangHoa.SelectedIndex =  (int)Config.LoaiHangHoa;
            cmbConfigTangSoChungTu.SelectedIndex = (int)Config.CachSinhSoChungTu;
            cmbPhuongPhapTinhGiaTonKho.SelectedIndex = (int)Config.PhuongPhapTinhGiaTonKho;
            // Each setting has two radio buttons, each checked by its own equality test, so a
            // Config value that matches neither leaves both unchecked.
            radioButtonDuocPhepXuatHangAm.Checked =
                Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.DuocPhep;
            radioButtonKhongDuocPhepXuatHangAm.Checked =
                Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep;
            radioButtonDuocPhepChiTienAm.Checked =
                Config.DuocPhepChiTienAm == DuocPhepChiTienAmHayKhong.DuocPhep;
            radioButtonKhongDuocPhepChiTienAm.Checked =
                Config.DuocPhepChiTienAm == DuocPhepChiTienAmHayKhong.KhongDuocPhep;
            radioButtonDuocPhepSuaMaHangKhiDaGiaoDich.Checked =
               Config.DuocPhepSuaMaHangKhiDaGiaoDich == DuocPhepSuaMaHangKhiDaGiaoDichHayKhong.DuocPhep;
            radioButtonKhongDuocPhepSuaMaHangKhiDaGiaoDich.Checked =
                Config.DuocPhepSuaMaHangKhiDaGiaoDich == DuocPhepSuaMaHangKhiDaGiaoDichHayKhong.KhongDuocPhep;
            radioButtonDuocLuuBanLeKhiTienKhachDuaChuaDu.Checked =
                Config.DuocLuuHDBLKhiKhahDuaThieuTien == DuocLuuHDBLKhiKhahDuaThieuTienHayKhong.DuocPhep;
            radioButtonKhongDuocLuuBanLeKhiTienKhachDuaChuaDu.Checked =
                Config.DuocLuuHDBLKhiKhahDuaThieuTien == DuocLuuHDBLKhiKhahDuaThieuTienHayKhong.KhongDuocPhep;
            rdoAllowSearchWithNumber.Checked = Config.SuDungSearchWithNumberChoCombo == SuDungSearchWithNumberChoCombo.DuocPhep;
            rdoNotAllowSearchWithNumber.Checked = Config.SuDungSearchWithNumberChoCombo == SuDungSearchWithNumberChoCombo.KhongDuocPhep;
            // Numbers are shown with ToString and parsed back with Convert.ToInt32 in btnOK_Click,
            // so these boxes must hold plain integers for OK to succeed.
            numericTexBoxSuaHoaDonTrongVong.Text = Config.SoNgayDuocPhepSuaHoaDon.ToString();
            nmrSuaChungTuKeToanTrongVong.Text = Config.SoNgayDuocPhepSuaChungTuKeToan.ToString();
            nmrNgayKhoaHoaDon.Text = Config.NgayKhoaSuaHĐThangTruoc.ToString();
            nmrTypeThuChi.Text = Config.TypePhieuThuChi.ToString();
            rdoDuocSuaDanhMuc.Checked = Config.DuocPhepSuaDanhMuc == DuocPhepSuaDanhMucHayKhong.DuocPhep;
            rdoKhongDuocSuaDanhMuc.Checked = Config.DuocPhepSuaDanhMuc == DuocPhepSuaDanhMucHayKhong.KhongDuocPhep;
            rdoChoPhepSuaHĐTienMat.Checked = Config.DuocSuaHĐThanhToanTienMat == DuocPhepSuaHoaDonThanhToanTienMatHayKhong.DuocPhep;
            rdoKhongChoPhepSuaHĐTienMat.Checked = Config.DuocSuaHĐThanhToanTienMat == DuocPhepSuaHoaDonThanhToanTienMatHayKhong.KhongDuocPhep;
            rdoAllowTaoHangTuBanLe.Checked = Config.DuocPhepTaoHangMoiBanLe == DuocPhepTaoMoiHangHoaTrongManHinhBanLeHayKhong.DuocPhep;
            rdoNotAllowTaoHangTuBanLe.Checked = Config.DuocPhepTaoHangMoiBanLe == DuocPhepTaoMoiHangHoaTrongManHinhBanLeHayKhong.KhongDuocPhep;
            rdoCheckMaTheoNCC.Checked = Config.KiemTraMaHangTheoNCC == KiemTraMaHangTheoNCC.DuocPhep;
            rdoKhongCheckMaTheoNCC.Checked = Config.KiemTraMaHangTheoNCC == KiemTraMaHangTheoNCC.KhongDuocPhep;
            rdoCheckHoaDonKhongLuu.Checked = Config.KiemTraHoaDonBanLeKhongLuu == KiemTraHoaDonBanLeKhongLuu.DuocPhep;
            rdoKhongCheckHoaDonKhongLuu.Checked = Config.KiemTraHoaDonBanLeKhongLuu == KiemTraHoaDonBanLeKhongLuu.KhongDuocPhep;
            rdoDuocMoPhieuTrucTiep.Checked = Config.MoPhieuTrucTiepTuBaoCao == DuocPhepMoPhieuTrucTiepTuBaoCao.DuocPhep;
            rdoKhongDuocMoPhieuTrucTiep.Checked = Config.MoPhieuTrucTiepTuBaoCao == DuocPhepMoPhieuTrucTiepTuBaoCao.KhongDuocPhep;
            rdoMoKhuyenMaiHD.Checked = Config.MoChietKhauTheoTongTienHoaDon == DuocPhepMoChietKhauTheoTongTienHoaDon.DuocPhep;
            rdoKhongMoKhuyenMaiHD.Checked = Config.MoChietKhauTheoTongTienHoaDon == DuocPhepMoChietKhauTheoTongTienHoaDon.KhongDuocPhep;
            rdoMoXoaHangCanQuetThe.Checked = Config.MoXoaHangCanQuetThe == DuocPhepMoXoaHangCanQuetThe.DuocPhep;
            rdoKhongMoXoaHangCanQuetThe.Checked = Config.MoXoaHangCanQuetThe == DuocPhepMoXoaHangCanQuetThe.KhongDuocPhep;
            rdoDuocPhepHangKemAnh.Checked = Config.HangHoaKemAnh == DuocPhepHangHoaKemAnh.DuocPhep;
            rdoKhongDuocPhepHangKemAnh.Checked = Config.HangHoaKemAnh == DuocPhepHangHoaKemAnh.KhongDuocPhep;
            rdoCoPhanQuyenKho.Checked = Config.CoPhanQuyenNguoiDungTheoKho == CoPhanQuyenNguoiDungTheoKho.DuocPhep;
            rdoKhongPhanQuyenKho.Checked = Config.CoPhanQuyenNguoiDungTheoKho == CoPhanQuyenNguoiDungTheoKho.KhongDuocPhep;
            rdoCoCheckSumBanLe.Checked = Config.CheckSumBanLe == DuocPhepCheckSumBanLe.DuocPhep;
            rdoKhongCheckSumBanLe.Checked = Config.CheckSumBanLe == DuocPhepCheckSumBanLe.KhongDuocPhep;


            rdoDuocNhieuLoaiThue.Checked = Config.NhieuLoaiThueTren1HoaDon == DuocPhepNhieuLoaiThueTren1HoaDon.DuocPhep;
            rdoKhongDuocNhieuLoaiThue.Checked = Config.NhieuLoaiThueTren1HoaDon == DuocPhepNhieuLoaiThueTren1HoaDon.KhongDuocPhep;


            txtLinkAutoUpdate.Text = Config.LinkAutoUpdate;
            txtCamOnDong1.Text = Config.LoiCamOnDong1;
            txtCamOnDong2.Text = Config.LoiCamOnDong2;
            txtNumberFormatString.Text = Config.NumberFormatString;


            // The invoice account, password, default symbol and API link are loaded for every
            // user; only the connection string below is restricted.
            txtUserNameInvoice.Text = Config.UserNameInvoice;
            txtPasswordInvoice.Text = Config.PasswordInvoice;
            txtKyHieuMacDinh.Text = Config.KyHieuHoaDonMacDinh;
            txtLinkAPIInvoice.Text = Config.LinkAPIINvoice;

            // For other users the box is hidden and emptied and the show button is hidden.
            // btnOK_Click skips saving the box for them, so the emptied text never overwrites the
            // stored value.
            if (CustomSecurity.User.CurUser.UserName == "SupAdmin")
            {
                txtConnectionStringDmInvoice.Visible = true;
                txtConnectionStringDmInvoice.Text = Config.ConnectionStringDMInvoice;
                btnShowConnString.Visible = true;
            }
            else
            {
                txtConnectionStringDmInvoice.Visible = false;
                txtConnectionStringDmInvoice.Text = "";
                btnShowConnString.Visible = false;
            }
        }

        /// <summary>
        /// Copies every control back into Config, writes a usage-log entry and closes with
        /// DialogResult.OK; any exception is shown by FrmExceptionNotifier and the form stays open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                {
                    // SelectedIndex is cast straight to the enum, the reverse of the Load mapping,
                    // so index 0 "Lấy trực tiếp từ danh mục" saves as value 0.
                    Config.CachTinhGiaMuaBanBuon = (GeneralLibs.CachTinhGiaMuaBanBuon)cmbCachTinhGiaMuaBanBuon.SelectedIndex;
                    // When EditValue equals the first item's text the LoaiChungTu flag is written
                    // as 0, otherwise as 1. This database write runs before the remaining Config
                    // fields are assigned, so if it throws none of them change.
                    if (cmbCachTinhGiaMuaBanBuon.EditValue == "Lấy trực tiếp từ danh mục")
                        UpdateNhoGiaMuaBanNhapXuatByDoiSo(0);
                    else
                        UpdateNhoGiaMuaBanNhapXuatByDoiSo(1);
                    Config.LoaiHangHoa = (GeneralLibs.LoaiHangHoa)cmbLoaiHangHoa.SelectedIndex;
                    Config.CachSinhSoChungTu = (GeneralLibs.CachSinhSoChungTu)cmbConfigTangSoChungTu.SelectedIndex;
                    Config.PhuongPhapTinhGiaTonKho = (GeneralLibs.PhuongPhapTinhGiaTonKho)cmbPhuongPhapTinhGiaTonKho.SelectedIndex;
                    // Each radio pair is saved from its first button only: if that one is
                    // unchecked, including when neither was checked on load, the setting becomes
                    // KhongDuocPhep.
                    Config.DuocPhepXuatHangAm = radioButtonDuocPhepXuatHangAm.Checked
                        ? DuocPhepXuatHangAmHayKhong.DuocPhep : DuocPhepXuatHangAmHayKhong.KhongDuocPhep;
                    Config.DuocPhepChiTienAm = radioButtonDuocPhepChiTienAm.Checked
                        ? DuocPhepChiTienAmHayKhong.DuocPhep : DuocPhepChiTienAmHayKhong.KhongDuocPhep;
                    Config.DuocPhepSuaMaHangKhiDaGiaoDich = radioButtonDuocPhepSuaMaHangKhiDaGiaoDich.Checked
                        ? DuocPhepSuaMaHangKhiDaGiaoDichHayKhong.DuocPhep : DuocPhepSuaMaHangKhiDaGiaoDichHayKhong.KhongDuocPhep;
                    Config.DuocLuuHDBLKhiKhahDuaThieuTien = radioButtonDuocLuuBanLeKhiTienKhachDuaChuaDu.Checked
                        ? DuocLuuHDBLKhiKhahDuaThieuTienHayKhong.DuocPhep : DuocLuuHDBLKhiKhahDuaThieuTienHayKhong.KhongDuocPhep;
                    // Convert.ToInt32 parses the trimmed text, so " 7 " gives 7, but empty,
                    // non-numeric or too-large text throws. The catch then shows the error;
                    // assignments above this line have already run and those below have not.
                    Config.SoNgayDuocPhepSuaHoaDon = Convert.ToInt32(numericTexBoxSuaHoaDonTrongVong.Text.Trim().ToString());
                    Config.TypePhieuThuChi = Convert.ToInt32(nmrTypeThuChi.Text.Trim().ToString());
                    Config.SoNgayDuocPhepSuaChungTuKeToan = Convert.ToInt32(nmrSuaChungTuKeToanTrongVong.Text.Trim().ToString());
                    Config.NgayKhoaSuaHĐThangTruoc = Convert.ToInt32(nmrNgayKhoaHoaDon.Text.Trim().ToString());
                    Config.DuocPhepSuaNgayHoaDon = radioButtonDuocSuaNgayHoaDon.Checked
                        ? DuocPhepSuaNgayHoaDonHayKhong.DuocPhep : DuocPhepSuaNgayHoaDonHayKhong.KhongDuocPhep;
                    Config.DuocPhepSuaDanhMuc = rdoDuocSuaDanhMuc.Checked
                        ? DuocPhepSuaDanhMucHayKhong.DuocPhep : DuocPhepSuaDanhMucHayKhong.KhongDuocPhep;
                    Config.SuDungSearchWithNumberChoCombo = rdoAllowSearchWithNumber.Checked
                        ? SuDungSearchWithNumberChoCombo.DuocPhep : SuDungSearchWithNumberChoCombo.KhongDuocPhep;
                    Config.DuocSuaHĐThanhToanTienMat = rdoChoPhepSuaHĐTienMat.Checked
                        ? DuocPhepSuaHoaDonThanhToanTienMatHayKhong.DuocPhep : DuocPhepSuaHoaDonThanhToanTienMatHayKhong.KhongDuocPhep;
                    Config.DuocPhepTaoHangMoiBanLe = rdoAllowTaoHangTuBanLe.Checked
                        ? DuocPhepTaoMoiHangHoaTrongManHinhBanLeHayKhong.DuocPhep : DuocPhepTaoMoiHangHoaTrongManHinhBanLeHayKhong.KhongDuocPhep;
                    Config.KiemTraMaHangTheoNCC = rdoCheckMaTheoNCC.Checked
                        ? KiemTraMaHangTheoNCC.DuocPhep : KiemTraMaHangTheoNCC.KhongDuocPhep;
                    Config.KiemTraHoaDonBanLeKhongLuu = rdoCheckHoaDonKhongLuu.Checked
                        ? KiemTraHoaDonBanLeKhongLuu.DuocPhep : KiemTraHoaDonBanLeKhongLuu.KhongDuocPhep;
                    Config.MoPhieuTrucTiepTuBaoCao = rdoDuocMoPhieuTrucTiep.Checked
                        ? DuocPhepMoPhieuTrucTiepTuBaoCao.DuocPhep : DuocPhepMoPhieuTrucTiepTuBaoCao.KhongDuocPhep;
                    Config.MoChietKhauTheoTongTienHoaDon = rdoMoKhuyenMaiHD.Checked
                        ? DuocPhepMoChietKhauTheoTongTienHoaDon.DuocPhep : DuocPhepMoChietKhauTheoTongTienHoaDon.KhongDuocPhep;
                    Config.MoXoaHangCanQuetThe = rdoMoXoaHangCanQuetThe.Checked
                        ? DuocPhepMoXoaHangCanQuetThe.DuocPhep : DuocPhepMoXoaHangCanQuetThe.KhongDuocPhep;
                    Config.HangHoaKemAnh = rdoDuocPhepHangKemAnh.Checked
                        ? DuocPhepHangHoaKemAnh.DuocPhep : DuocPhepHangHoaKemAnh.KhongDuocPhep;
                    Config.CoPhanQuyenNguoiDungTheoKho = rdoCoPhanQuyenKho.Checked
                        ? CoPhanQuyenNguoiDungTheoKho.DuocPhep : CoPhanQuyenNguoiDungTheoKho.KhongDuocPhep;
                    Config.CheckSumBanLe = rdoCoCheckSumBanLe.Checked
                        ? DuocPhepCheckSumBanLe.DuocPhep : DuocPhepCheckSumBanLe.KhongDuocPhep;
                    Config.NhieuLoaiThueTren1HoaDon = rdoDuocNhieuLoaiThue.Checked
                        ? DuocPhepNhieuLoaiThueTren1HoaDon.DuocPhep : DuocPhepNhieuLoaiThueTren1HoaDon.KhongDuocPhep;


                  
                    // The default symbol, invoice user name and password are stored exactly as
                    // typed, while the other text fields are trimmed.
                    Config.KyHieuHoaDonMacDinh = txtKyHieuMacDinh.Text;
                    Config.LinkAutoUpdate = txtLinkAutoUpdate.Text.Trim();
                    Config.LoiCamOnDong1 = txtCamOnDong1.Text.Trim();
                    Config.LoiCamOnDong2 = txtCamOnDong2.Text.Trim();
                    Config.NumberFormatString = txtNumberFormatString.Text.Trim();

                    Config.UserNameInvoice = txtUserNameInvoice.Text;
                    Config.PasswordInvoice = txtPasswordInvoice.Text;
                    Config.LinkAPIINvoice = txtLinkAPIInvoice.Text.Trim();

                    // Only SupAdmin's edit reaches Config here, matching Load, which empties the
                    // box for everyone else.
                    if (CustomSecurity.User.CurUser.UserName == "SupAdmin")
                        Config.ConnectionStringDMInvoice = txtConnectionStringDmInvoice.Text.Trim();

                    // The log entry is written before DialogResult is set, so if it throws the
                    // form stays open without an OK result.
                    NhatKySuDung.Insert2DB("Có vào thay đổi cấu hình thông số mặc định", "");
                    // Setting DialogResult before Close lets a caller that opened the form as a
                    // dialog see OK.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        /// <summary>
        /// Re-runs AutoUpdateTheoLichSuMuaBan for each DoiTuongNghiepVuID and VatTuHangHoaID pair
        /// in NhoGiaMuaBanNhapXuat whose ChietKhauMua or ChietKhauBan is 100 or more, showing a
        /// progress window that counts the pairs.
        /// </summary>
        public void AutoUpdateAllNhoTheoKhachHangToDB()
        {
            // The connection is opened inside the try and closed in finally, so it is released
            // whether the loop completes or throws.
            SqlConnection sqlConnection1 = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                sqlConnection1.Open();
                 SqlCommand sqlCommand1 = sqlConnection1.CreateCommand();
                using (SqlDataAdapter da = new SqlDataAdapter())
                {
                    FrmProgressBar.StartShowProgress();

                    // The aliases DoiTuongNghiepVu1ID and VatTuHangHoa1ID are the names the loop
                    // reads, so they must change together. Each value is cast to Guid, so a null
                    // column throws and is wrapped below.
                    sqlCommand1.CommandText = "SELECT DoiTuongNghiepVuID DoiTuongNghiepVu1ID, VatTuHangHoaID VatTuHangHoa1ID FROM NhoGiaMuaBanNhapXuat WHERE ChietKhauMua >=100 OR ChietKhauBan >= 100";
                    DataTable dtDoiTuong = new DataTable();
                    da.SelectCommand = sqlCommand1;
                    da.Fill(dtDoiTuong);
                    int sttHangHoa = 1;
                    foreach (DataRow rowHH in dtDoiTuong.Rows)
                    {
                        // The count starts at 1 and is set before each update, so three rows show
                        // 1/3, 2/3 and then 3/3.
                        FrmProgressBar.Status = string.Format("Đã xừ lý {0}/{1}", sttHangHoa, dtDoiTuong.Rows.Count);
                        DanhMucNhoGiaMuaBanNhapXuat.Instance.AutoUpdateTheoLichSuMuaBan((Guid)rowHH["DoiTuongNghiepVu1ID"],(Guid)rowHH["VatTuHangHoa1ID"]);
                        sttHangHoa++;
                    }
                }
            }
            catch (Exception exc)
            {
                // A CustomException passes up unchanged; any other error is wrapped in one whose
                // text starts with "Lỗi:" and holds the full exception text, which
                // btnReUpdateAllNhoGia_Click then shows.
                if (exc is CustomException) throw exc;
                throw new CustomException("Lỗi:" + exc.ToString());
            }
            finally
            {
                sqlConnection1.Close();
                // Progress is finished in finally, so the window closes even when a row fails.
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Writes the given value into NhoGiaMuaBanNhapXuat on every row of LoaiChungTu, since the
        /// statement has no WHERE clause. The change is committed at once; it is made when OK saves
        /// the pricing choice.
        /// </summary>
        public void UpdateNhoGiaMuaBanNhapXuatByDoiSo(int doiSoNhoGiaMuaBanNhapXuat)
        {
            SqlConnection sqlConnection1 = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                sqlConnection1.Open();
                SqlCommand sqlCommand1 = sqlConnection1.CreateCommand();
                using (SqlDataAdapter da = new SqlDataAdapter())
                {
                    string updateNhoGiaMuaBanNhapXuats =
                       @"UPDATE LoaiChungTu SET NhoGiaMuaBanNhapXuat = {0}";

                    FrmProgressBar.StartShowProgress();

                    // string.Format puts the integer straight into the statement, so an argument
                    // of 0 gives "UPDATE LoaiChungTu SET NhoGiaMuaBanNhapXuat = 0".
                    sqlCommand1.CommandText = string.Format(updateNhoGiaMuaBanNhapXuats, doiSoNhoGiaMuaBanNhapXuat);
                    DataTable dtDoiTuong = new DataTable();
                    da.SelectCommand = sqlCommand1;
                    da.Fill(dtDoiTuong);
                    int sttHangHoa = 1;
                    foreach (DataRow rowHH in dtDoiTuong.Rows)
                    {
                        FrmProgressBar.Status = string.Format("Đã xừ lý {0}/{1}", sttHangHoa, dtDoiTuong.Rows.Count);
                        DanhMucNhoGiaMuaBanNhapXuat.Instance.AutoUpdateTheoLichSuMuaBan((Guid)rowHH["DoiTuongNghiepVu1ID"], (Guid)rowHH["VatTuHangHoa1ID"]);
                        sttHangHoa++;
                    }
                }
            }
            catch (Exception exc)
            {
                // Errors are wrapped the same way as in AutoUpdateAllNhoTheoKhachHangToDB, and
                // btnOK_Click's catch shows them.
                if (exc is CustomException) throw exc;
                throw new CustomException("Lỗi:" + exc.ToString());
            }
            finally
            {
                sqlConnection1.Close();
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Runs the bulk update on demand; any exception from it is shown and logged instead of
        /// escaping the click handler.
        /// </summary>
        private void btnReUpdateAllNhoGia_Click(object sender, EventArgs e)
        {
            try
            {
                AutoUpdateAllNhoTheoKhachHangToDB();
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
            finally
            {
            }
        }

        /// <summary>
        /// This handler is also attached to cmbLoaiHangHoa, so changing the goods type re-runs the
        /// step below against the pricing combo's current value.
        /// </summary>
        private void cmbCachTinhGiaMuaBanBuon_EditValueChanged(object sender, EventArgs e)
        {
            // The button is shown only for the second and third pricing choices (indices 1 and 2);
            // the other three choices hide it.
            if (cmbCachTinhGiaMuaBanBuon.EditValue == "Nhớ chiết khấu theo khách hàng"
                || cmbCachTinhGiaMuaBanBuon.EditValue == "Nhớ giá theo khách hàng")
                btnReUpdateAllNhoGia.Visible = true;
            else
                btnReUpdateAllNhoGia.Visible = false;

        }

        /// <summary>
        /// Load already hides this button for other users, and the name is checked again here. The
        /// text shown is LocalSettings.ConnectString, the connection the update methods use, not
        /// the invoice box's text.
        /// </summary>
        private void btnShowConnString_Click(object sender, EventArgs e)
        {
            if (CustomSecurity.User.CurUser.UserName == "SupAdmin")
                XtraMessageBox.Show(GeneralLibs.LocalSettings.ConnectString);
        }
    }
}
