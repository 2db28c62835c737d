/*
 * Turns a button click into opening a child form, while keeping at most one open copy of each form
 * this window owns. Each button's Tag holds a string key, and every click handler passes that key
 * to CallFunction. CallFunction matches the key in a switch and searches OwnedForms for an open
 * instance of the matching type. If it finds one it brings it to the front; otherwise it
 * constructs a new one and shows it with this window as owner, which is what lets the next search
 * find it. The "Help" key opens a file instead, and any exception raised while routing is handed
 * to FrmExceptionNotifier.ShowAndLog.
 */
using System;
using System.Windows.Forms;
using BasicForms;
using BanHang;
using BanLe;
using CustomControls;
using CustomSecurity;
using GeneralLibs;
using KeToanTongHop;
using ListForms;
using Lists;
using MuaHang;
using QuanLyKho;
using ReportGenerators;
using ReportGenerators.BanHang;
using ReportGenerators.CongNo;
using ReportGenerators.MuaHang;
using ReportGenerators.QuanLyKho;
using ReportGenerators.QuanLyQuy;
using System.Diagnostics;
using QuanLyQuy;

namespace Portal1
{
    public partial class FrmCacCauHinh : FrmBase
    {
        /// <summary>
        /// Builds the form; the FrmBase constructor runs before this body, as C# requires.
        /// </summary>
        public FrmCacCauHinh()
        {
            // Creates the six flat tile buttons, laid out in two rows of three, each 177 to 181
            // pixels wide and 193 high, with customButton1 below them. It also sets each button's
            // Tag to the key CallFunction expects and attaches the Click handlers. Without this
            // call the form has no controls, and no click ever reaches CallFunction.
            InitializeComponent();
        }

        #region event handlers

        /// <summary>
        /// Handles the top-left tile, whose Tag is "FrmDsUser". The handler only reads the key, so
        /// changing which form a tile opens means changing its Tag in the designer file, not this
        /// method.
        /// </summary>
        private void btnNguoiDung_Click(object sender, EventArgs e)
        {
            // The sender must be a ButtonBase. If it were not, the first "as" would give null and
            // reading Tag would throw before CallFunction's try block is entered. If Tag is not a
            // string, the second "as" passes null, which matches no case label, so nothing opens.
            CallFunction((sender as ButtonBase).Tag as string);
        }

        #endregion event handlers

        /// <summary>
        /// button1 carries the Tag "FrmDsRole". Its body is the same as every other tile handler's,
        /// so all routing decisions live in CallFunction.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            CallFunction((sender as ButtonBase).Tag as string);
        }
        /// <summary>
        /// button2 carries the Tag "FrmDanhMucDoiTuongNghiepVu" and sits at the top right.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            CallFunction((sender as ButtonBase).Tag as string);
        }
        /// <summary>
        /// button3 carries the Tag "FrmDanhMucKho" and sits at the bottom left.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            CallFunction((sender as ButtonBase).Tag as string);
        }
        /// <summary>
        /// button4 carries the Tag "FrmBackupDb". Worked example: the first click finds no owned
        /// FrmBackupDb, creates one and shows it. A second click finds that instance in OwnedForms
        /// and only brings it to the front.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            CallFunction((sender as ButtonBase).Tag as string);
        }
        /// <summary>
        /// button5 carries the Tag "FrmRestoreDb" and sits at the bottom right.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            CallFunction((sender as ButtonBase).Tag as string);
        }

        /// <summary>
        /// Opens the form named by a key, or raises one that is already open. The key is compared
        /// with each case label by exact, case-sensitive string equality, and a null or unknown key
        /// matches nothing, so the method returns with no effect. The method is public, and its
        /// switch covers many more keys than the seven Tags set on this form's buttons, so callers
        /// can pass any listed key directly. Most labels share a name with the class they create,
        /// but "FrmCapNhatGiaXuatKho" and "FrmCauHinhGiaoDienChungTu" do not.
        /// </summary>
        public void CallFunction(string function)
        {
            // The try covers the form constructors, Process.Start and the final Show call. A
            // constructor that throws, or a failing Help file open, therefore ends in the catch
            // below instead of escaping to the click event.
            try
            {
                // Stays null in three situations: the key is unknown, the key is "Help", or an
                // existing form is reused through an early return. Only a non-null value reaches
                // Show.
                Form f = null;
                // Every form case follows one pattern: scan OwnedForms for an instance of the
                // target type, then either bring it forward and return, or assign a new instance
                // to f and break. A new key should copy that pattern; leaving out the scan would
                // let repeated clicks stack duplicate windows.
                switch (function)
                {
                    // Reached from customButton1, the text button below the tiles, whose Tag is
                    // this key.
                    case "FrmCauHinhTenMayTinh":
                        // OwnedForms holds only forms shown with this window as owner. A
                        // FrmCauHinhTenMayTinh opened by some other window is not found here, so a
                        // second copy would be created.
                        foreach (Form i in OwnedForms)
                        {
                            if (i is FrmCauHinhTenMayTinh)
                            {
                                // If several matching forms are owned, the first one found in
                                // OwnedForms is the one raised.
                                i.BringToFront();
                                // This return leaves CallFunction entirely, not just the loop or
                                // the switch. The Show call at the end is skipped and no new form
                                // is built.
                                return;
                            }
                        }
                        // Constructed only after the scan finds nothing. The common call after the
                        // switch shows it.
                        f = new FrmCauHinhTenMayTinh();
                        // Break hands control to the shared f != null check; no case shows its
                        // form itself.
                        break;
                    case "FrmDanhMucTaiKhoan":
                        foreach (Form i in OwnedForms)
                        {
                            if (i is FrmDanhMucTaiKhoan)
                            {
                                i.BringToFront();
                                return;
                            }
                        }
                        f = new FrmDanhMucTaiKhoan();
                        break;
                    case "FrmDanhMucTienTe":
                        foreach (Form i in OwnedForms)
                        {
                            if (i is FrmDanhMucTienTe)
                            {
                                i.BringToFront();
                                return;
                            }
                        }
                        f = new FrmDanhMucTienTe();
                        break;
                    // This key is the Tag of button2, the top-right tile.
                    case "FrmDanhMucDoiTuongNghiepVu":
                        foreach (Form i in OwnedForms)
                        {
                            if (i is FrmDanhMucDoiTuongNghiepVu)
                            {
                                i.BringToFront();
                                return;
                            }
                        }
                        f = new FrmDanhMucDoiTuongNghiepVu();
                        break;
                    // This key is the Tag of button3, the bottom-left tile.
                    case "FrmDanhMucKho":
                        foreach (Form i in OwnedForms)
                        {
                            if (i is FrmDanhMucKho)
                            {
                                i.BringToFront();
                                return;
                            }
                        }
                        f = new FrmDanhMucKho();
                        break;
                    case "FrmDanhMucVatTuHangHoa":
                        foreach (Form i in OwnedForms)
                        {
                            if (i is FrmDanhMucVatTuHangHoa)
                            {
                                i.BringToFront();
                                return;
                            }
                        }
                        f = new FrmDanhMucVatTuHangHoa();
                        break;
                    case "FrmDanhMucDangNhap":
                        foreach (Form i in OwnedForms)
                        {
                            if (i is FrmDanhMucDangNhap)
                            {
                                i.BringToFront();
                                return;
                            }
                        }
                        f = new FrmDanhMucDangNhap();
                        break;
                    case "FrmDanhMucDangXuat":
                        foreach (Form i in OwnedForms)
                        {
                            if (i is FrmDanhMucDangXuat)
                            {
                                i.BringToFront();
                                return;
                            }
                        }
                        f = new FrmDanhMucDangXuat();
                        break;
                    case "FrmDanhMucThueSuat":
                        foreach (Form i in OwnedForms)
                        {
                            if (i is FrmDanhMucThueSuat)
                            {
                                i.BringToFront();
                                return;
                            }
                        }
                        f = new FrmDanhMucThueSuat();
                        break;
                    case "FrmDanhMucNhomVatTuHangHoa":
                        foreach (Form i in OwnedForms)
                        {
                            if (i is FrmDanhMucNhomVatTuHangHoa)
                            {
                                i.BringToFront();
                                return;
                            }
                        }
                        f = new FrmDanhMucNhomVatTuHangHoa();
                        break;
                    case "FrmDanhMucKetChuyen":
                        foreach (Form i in OwnedForms)
                        {
                            if (i is FrmDanhMucKetChuyen)
                            {
                                i.BringToFront();
                                return;
                            }
                        }
                        f = new FrmDanhMucKetChuyen();
                        break;
                    case "FrmDanhSachPhieuThu":
                        foreach (Form i in OwnedForms)
                        {
                            if (i is FrmDanhSachPhieuThu)
                            {
                                i.BringToFront();
                                return;
                            }
                        }
                        f = new FrmDanhSachPhieuThu();
                        break;
                    case "FrmDanhSachPhieuChi":
                        foreach (Form i in OwnedForms)
                        {
                            if (i is FrmDanhSachPhieuChi)
                            {
                                i.BringToFront();
                                return;
                            }
                        }
                        f = new FrmDanhSachPhieuChi();
                        break;
                    case "FrmDanhSachGiayBaoNo":
                        foreach (Form i in OwnedForms)
                        {
                            // The neighbouring cases use "is", which also matches a form of a
                            // derived type. This test instead requires the exact type
                            // FrmDanhSachGiayBaoNo, so an owned instance of a subclass does not
                            // count, and a new FrmDanhSachGiayBaoNo opens beside it.
                            if (i.GetType() == typeof(FrmDanhSachGiayBaoNo))
                            {
                                i.BringToFront();
                                return;
                            }
                        }
                        f = new FrmDanhSachGiayBaoNo();
                        break;
                    case "FrmDanhSachGiayBaoCo":
                        foreach (Form i in OwnedForms)
                        {
                            if (i is FrmDanhSachGiayBaoCo)
                            {
                                i.BringToFront();
                                return;
                            }
                        }
                        f = new FrmDanhSachGiayBaoCo();
                        break;
                    case "FrmDanhSachPhieuNhapKho":
                        foreach (Form i in OwnedForms)
                        {
                            if (i is FrmDanhSachPhieuNhapKho)
                            {
                                i.BringToFront();
                                return;
                            }
                        }
                        f = new FrmDanhSachPhieuNhapKho();
                        break;
                    case "FrmDanhSachPhieuXuatKho":
                        foreach (Form i in OwnedForms)
                        {
                            if (i is FrmDanhSachPhieuXuatKho)
                            {
                                i.BringToFront();
                                return;
                            }
                        }
                        f = new FrmDanhSachPhieuXuatKho();
                        break;
                    case "FrmDanhSachPhieuChuyenKho":
                        foreach (Form i in OwnedForms)
                        {
                            if (i is FrmDanhSachPhieuChuyenKho)
                            {
                                i.BringToFront();
                                return;
                            }
                        }
                        f = new FrmDanhSachPhieuChuyenKho();
                        break;
                    case "FrmDanhSachHoaDonMuaHang":
                        foreach (Form i in OwnedForms)
                        {
                            if (i is FrmDanhSachHoaDonMuaHang)
                            {
                                i.BringToFront();
                                return;
                            }
                        }
                        f = new FrmDanhSachHoaDonMuaHang();
                        break;
                    case "FrmDanhSachHangMuaTraLai":
                        foreach (Form i in OwnedForms)
                        {
                            if (i is FrmDanhSachHangMuaTraLai)
                            {
                                i.BringToFront();
                                return;
                            }
                        }
                        f = new FrmDanhSachHangMuaTraLai();
                        break;
                    case "FrmDanhSachHoaDonBanHang":
                        foreach (Form i in OwnedForms)
                        {
                            if (i is FrmDanhSachHoaDonBanHang)
                            {
                                i.BringToFront();
                                return;
                            }
                        }
                        f = new FrmDanhSachHoaDonBanHang();
                        break;
                    case "FrmDanhSachHangBanTraLai":
                        foreach (Form i in OwnedForms)
                        {
                            if (i is FrmDanhSachHangBanTraLai)
                            {
                                i.BringToFront();
                                return;
                            }
                        }
                        f = new FrmDanhSachHangBanTraLai();
                        break;

                    case "FrmThamSoTongHopHangXuatBan":
                        foreach (Form i in OwnedForms)
                        {
                            if (i is FrmThamSoTongHopHangXuatBan)
                            {
                                i.BringToFront();
                                return;
                            }
                        }
                        f = new FrmThamSoTongHopHangXuatBan();
                        break;
                    case "FrmEditHoaDonBanLe":
                        foreach (Form i in OwnedForms)
                        {
                            if (i is FrmEditHoaDonBanLe)
                            {
                                i.BringToFront();
                                return;
                            }
                        }
                        f = new FrmEditHoaDonBanLe();
                        break;
                    case "FrmDanhSachPhieuKeToan":
                        foreach (Form i in OwnedForms)
                        {
                            if (i is FrmDanhSachPhieuKeToan)
                            {
                                i.BringToFront();
                                return;
                            }
                        }
                        f = new FrmDanhSachPhieuKeToan();
                        break;
                    case "FrmDanhSachPhieuKetChuyenTuDong":
                        foreach (Form i in OwnedForms)
                        {
                            if (i is FrmDanhSachPhieuKetChuyenTuDong)
                            {
                                i.BringToFront();
                                return;
                            }
                        }
                        f = new FrmDanhSachPhieuKetChuyenTuDong();
                        break;
                    // One key covers two classes that share a single slot. Whichever of the two is
                    // already owned is reused; only when neither is open does the configuration
                    // decide which class to build.
                    case "FrmCapNhatGiaXuatKho":
                        foreach (Form i in OwnedForms)
                        {
                            // Either class passes this test, so a form opened under one setting is
                            // still the one raised after Config.PhuongPhapTinhGiaTonKho changes.
                            // For example, an open FrmCapNhatGiaXuatKhoFIFO is brought forward
                            // even when the setting is now BinhQuanGiaNhap.
                            if ((i is FrmCapNhatGiaXuatKhoBinhQuanGiaQuyen) || (i is FrmCapNhatGiaXuatKhoFIFO))
                            {
                                i.BringToFront();
                                return;
                            }
                        }
                        // The setting is read at the moment of each call, not cached.
                        // BinhQuanGiaNhap selects FrmCapNhatGiaXuatKhoBinhQuanGiaQuyen, and every
                        // other value selects FrmCapNhatGiaXuatKhoFIFO.
                        if (Config.PhuongPhapTinhGiaTonKho == GeneralLibs.PhuongPhapTinhGiaTonKho.BinhQuanGiaNhap)
                        {
                            f = new FrmCapNhatGiaXuatKhoBinhQuanGiaQuyen();
                        }
                        else
                        {
                            f = new FrmCapNhatGiaXuatKhoFIFO();
                        }
                        break;

                    case "FrmThamSoSoChiTietQuyTienMat":
                        foreach (Form i in OwnedForms)
                        {
                            if (i is FrmThamSoSoChiTietQuyTienMat)
                            {
                                i.BringToFront();
                                return;
                            }
                        }
                        f = new FrmThamSoSoChiTietQuyTienMat();
                        break;
                    case "FrmThamSoSoQuyTienMat":
                        foreach (Form i in OwnedForms)
                        {
                            if (i is FrmThamSoSoQuyTienMat)
                            {
                                i.BringToFront();
                                return;
                            }
                        }
                        f = new FrmThamSoSoQuyTienMat();
                        break;
                    case "FrmThamSoTheKho":
                        foreach (Form i in OwnedForms)
                        {
                            if (i is FrmThamSoTheKho)
                            {
                                i.BringToFront();
                                return;
                            }
                        }
                        f = new FrmThamSoTheKho();
                        break;
                    case "FrmThamSoSoChiTietVatTuHangHoa":
                        foreach (Form i in OwnedForms)
                        {
                            if (i is FrmThamSoSoChiTietVatTuHangHoa)
                            {
                                i.BringToFront();
                                return;
                            }
                        }
                        f = new FrmThamSoSoChiTietVatTuHangHoa();
                        break;
                    case "FrmThamSoTongHopNhapXuatTon":
                        foreach (Form i in OwnedForms)
                        {
                            if (i is FrmThamSoTongHopNhapXuatTon)
                            {
                                i.BringToFront();
                                return;
                            }
                        }
                        f = new FrmThamSoTongHopNhapXuatTon();
                        break;
                    case "FrmThamSoTongHopHangNhapKho":
                        foreach (Form i in OwnedForms)
                        {
                            if (i is FrmThamSoTongHopHangNhapKho)
                            {
                                i.BringToFront();
                                return;
                            }
                        }
                        f = new FrmThamSoTongHopHangNhapKho();
                        break;
                    case "FrmThamSoTongHopHangXuatKho":
                        foreach (Form i in OwnedForms)
                        {
                            if (i is FrmThamSoTongHopHangXuatKho)
                            {
                                i.BringToFront();
                                return;
                            }
                        }
                        f = new FrmThamSoTongHopHangXuatKho();
                        break;

                    case "FrmThamSoBaoCaoTonKho":
                        foreach (Form i in OwnedForms)
                        {
                            if (i is FrmThamSoBaoCaoTonKho)
                            {
                                i.BringToFront();
                                return;
                            }
                        }
                        f = new FrmThamSoBaoCaoTonKho();
                        break;
                    case "FrmThamSoSoChiTietBanHang":
                        foreach (Form i in OwnedForms)
                        {
                            if (i is FrmThamSoSoChiTietBanHang)
                            {
                                i.BringToFront();
                                return;
                            }
                        }
                        f = new FrmThamSoSoChiTietBanHang();
                        break;
                    case "FrmThamSoBangKeChiTietCongNo":
                        foreach (Form i in OwnedForms)
                        {
                            if (i is FrmThamSoBangKeChiTietCongNo)
                            {
                                i.BringToFront();
                                return;
                            }
                        }
                        f = new FrmThamSoBangKeChiTietCongNo();
                        break;
                    case "FrmThamSoSoNhatKyChiTien":
                        foreach (Form i in OwnedForms)
                        {
                            if (i is FrmThamSoSoNhatKyChiTien)
                            {
                                i.BringToFront();
                                return;
                            }
                        }
                        f = new FrmThamSoSoNhatKyChiTien();
                        break;
                    case "FrmThamSoSoNhatKyMuaHang":
                        foreach (Form i in OwnedForms)
                        {
                            if (i is FrmThamSoSoNhatKyMuaHang)
                            {
                                i.BringToFront();
                                return;
                            }
                        }
                        f = new FrmThamSoSoNhatKyMuaHang();
                        break;
                    case "FrmThamSoSoNhatKyBanHang":
                        foreach (Form i in OwnedForms)
                        {
                            if (i is FrmThamSoSoNhatKyBanHang)
                            {
                                i.BringToFront();
                                return;
                            }
                        }
                        f = new FrmThamSoSoNhatKyBanHang();
                        break;
                    case "FrmThamSoSoChiTietCongNo":
                        foreach (Form i in OwnedForms)
                        {
                            if (i is FrmThamSoSoChiTietCongNo)
                            {
                                i.BringToFront();
                                return;
                            }
                        }
                        f = new FrmThamSoSoChiTietCongNo();
                        break;
                    case "FrmThamSoSoChiTietThanhToan":
                        foreach (Form i in OwnedForms)
                        {
                            if (i is FrmThamSoSoChiTietThanhToan)
                            {
                                i.BringToFront();
                                return;
                            }
                        }
                        f = new FrmThamSoSoChiTietThanhToan();
                        break;
                    case "FrmThamSoBangKeCongNoTheoTaiKhoan":
                        foreach (Form i in OwnedForms)
                        {
                            if (i is FrmThamSoBangKeCongNoTheoTaiKhoan)
                            {
                                i.BringToFront();
                                return;
                            }
                        }
                        f = new FrmThamSoBangKeCongNoTheoTaiKhoan();
                        break;
                    case "FrmSoDuTonKhoKhoaSo":
                        foreach (Form i in OwnedForms)
                        {
                            if (i is FrmSoDuTonKhoKhoaSo)
                            {
                                i.BringToFront();
                                return;
                            }
                        }
                        f = new FrmSoDuTonKhoKhoaSo();
                        break;
                    // "Help" is the only key that opens no form. f stays null, so nothing is shown
                    // after the switch, and there is no single-instance check, so each call starts
                    // the file again.
                    case "Help":
                        // The path is CommonLib.ThuMucGoc followed by "\Help.pdf", joined by plain
                        // string concatenation. If Process.Start throws, the exception goes to the
                        // catch at the end of the method.
                        Process.Start(GeneralLibs.CommonLib.ThuMucGoc + "\\Help.pdf");
                        break;

                    #region config
                    // Here the key and the class differ: "FrmCauHinhGiaoDienChungTu" searches for
                    // and creates FrmCauHinhFormChungTu. If either name changes, the case label
                    // and the Tag or string of every caller must be kept in step.
                    case "FrmCauHinhGiaoDienChungTu":
                        foreach (Form i in OwnedForms)
                        {
                            if (i is FrmCauHinhFormChungTu)
                            {
                                i.BringToFront();
                                return;
                            }
                        }
                        f = new FrmCauHinhFormChungTu();
                        break;
                    // This key is the Tag of btnNguoiDung, the top-left tile.
                    case "FrmDsUser":
                        foreach (Form i in OwnedForms)
                        {
                            if (i is FrmDsUser)
                            {
                                i.BringToFront();
                                return;
                            }
                        }
                        f = new FrmDsUser();
                        break;
                    // This key is the Tag of button1, the top-middle tile.
                    case "FrmDsRole":
                        foreach (Form i in OwnedForms)
                        {
                            if (i is FrmDsRole)
                            {
                                i.BringToFront();
                                return;
                            }
                        }
                        f = new FrmDsRole();
                        break;
                    case "FrmNamTaiChinh":
                        foreach (Form i in OwnedForms)
                        {
                            if (i is FrmNamTaiChinh)
                            {
                                i.BringToFront();
                                return;
                            }
                        }
                        f = new FrmNamTaiChinh();
                        break;
                    case "FrmEditCachTinhGiaHangTonKho":
                        foreach (Form i in OwnedForms)
                        {
                            if (i is FrmEditCachTinhGiaHangTonKho)
                            {
                                i.BringToFront();
                                return;
                            }
                        }
                        f = new FrmEditCachTinhGiaHangTonKho();
                        break;
                    case "FrmDsNhatKySuDung":
                        foreach (Form i in OwnedForms)
                        {
                            if (i is FrmDsNhatKySuDung)
                            {
                                i.BringToFront();
                                return;
                            }
                        }
                        f = new FrmDsNhatKySuDung();
                        break;
                    // This key is the Tag of button4, the bottom-middle tile.
                    case "FrmBackupDb":
                        foreach (Form i in OwnedForms)
                        {
                            if (i is FrmBackupDb)
                            {
                                i.BringToFront();
                                return;
                            }
                        }
                        f = new FrmBackupDb();
                        break;
                    // This key is the Tag of button5, the bottom-right tile; like every form case,
                    // it reuses an owned FrmRestoreDb rather than opening a second one.
                    case "FrmRestoreDb":
                        foreach (Form i in OwnedForms)
                        {
                            if (i is FrmRestoreDb)
                            {
                                i.BringToFront();
                                return;
                            }
                        }
                        f = new FrmRestoreDb();
                        break;
                    case "FrmCauHinhTaiKhoanMacDinh":
                        foreach (Form i in OwnedForms)
                        {
                            if (i is FrmCauHinhTaiKhoanMacDinh)
                            {
                                i.BringToFront();
                                return;
                            }
                        }
                        f = new FrmCauHinhTaiKhoanMacDinh();
                        break;
                        #endregion
                }
                // The null check keeps the "Help" case and unknown keys away from Show.
                if (f != null)
                {
                    // Passing this as owner adds the new form to OwnedForms, which is the state
                    // the scans above rely on to find it next time. It also keeps the form above
                    // this window in WinForms' owned-window behaviour. Show is modeless, so
                    // CallFunction returns while the form stays open.
                    f.Show(this);
                }
            }
            catch (Exception ex)
            {
                // Any exception raised inside the try, whether from a constructor, Process.Start
                // or Show, is passed here. CallFunction then returns normally to the click
                // handler.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Handles customButton1, whose Tag is "FrmCauHinhTenMayTinh". It shares the tile handlers'
        /// body, so the same ButtonBase and string-Tag rules apply.
        /// </summary>
        private void customButton1_Click(object sender, EventArgs e)
        {
            CallFunction((sender as ButtonBase).Tag as string);
        }
    }
}
