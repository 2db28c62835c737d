/*
 * Turns clicks on a panel of image buttons into opening other windows. Each button gets a key
 * string in its Designer Tag, and every click handler passes that Tag to CallFunction, which maps
 * the key to a form class through one switch. Before creating a form, CallFunction looks through
 * OwnedForms for an instance of the same class and brings it to the front instead, so repeated
 * clicks reuse the window already open. New windows are shown with this form as their owner, which
 * is what puts them into OwnedForms for the next lookup. Any exception raised while opening is
 * reported through FrmExceptionNotifier and goes no further.
 */
using System;
using System.Windows.Forms;
using BasicForms;

namespace Portal
{
    public partial class FrmCacCauHinh : FrmBase
    {
        /// <summary>
        /// Only builds the Designer layout. The Tags set there are FrmDsUser, FrmDsRole,
        /// FrmDanhMucDoiTuongNghiepVu, FrmDanhMucKho, FrmBackupDb, FrmRestoreDb and
        /// FrmCauHinhTenMayTinh, and those strings are what the click handlers forward. Editing a
        /// Tag in the Designer therefore changes which case of CallFunction a button reaches, with
        /// no code change here.
        /// </summary>
        public FrmCacCauHinh()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The seven click handlers share one body: each reads the clicked control's Tag and passes
        /// it on. The mapping from button to form lives only in the Designer Tags and the switch in
        /// CallFunction. A new button can reuse any of these handlers as long as its Tag equals a
        /// case key. This handler's button carries the Tag FrmDsUser.
        /// </summary>
        private void btnNguoiDung_Click(object sender, EventArgs e)
        {
            // The sender is expected to be a ButtonBase. For any other sender the as-cast yields
            // null, and reading Tag then throws here, before CallFunction's try block can catch
            // it. A Tag that is not a string becomes null, which matches no case, so nothing
            // opens.
            CallFunction((sender as ButtonBase).Tag as string);
        }

        /// <summary>
        /// Tag FrmDsRole, which leads to the ListForms.FrmDsRole case.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            CallFunction((sender as ButtonBase).Tag as string);
        }

        /// <summary>
        /// Tag FrmDanhMucDoiTuongNghiepVu, which leads to the ListForms case of the same name.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            CallFunction((sender as ButtonBase).Tag as string);
        }

        /// <summary>
        /// Tag FrmDanhMucKho, which leads to the ListForms.FrmDanhMucKho case.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            CallFunction((sender as ButtonBase).Tag as string);
        }

        /// <summary>
        /// Tag FrmBackupDb, which leads to the BasicForms.FrmBackupDb case.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            CallFunction((sender as ButtonBase).Tag as string);
        }
        
        /// <summary>
        /// Tag FrmRestoreDb, which leads to the BasicForms.FrmRestoreDb case.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            CallFunction((sender as ButtonBase).Tag as string);
        }

        /// <summary>
        /// Handles the text-labelled custom button below the image grid. Its Tag is
        /// FrmCauHinhTenMayTinh, the first case in the switch.
        /// </summary>
        private void customButton1_Click(object sender, EventArgs e)
        {
            CallFunction((sender as ButtonBase).Tag as string);
        }

        /// <summary>
        /// This method is public, so callers other than these buttons can pass any of the keys
        /// below; only seven of them are reachable from this form's own Tags. Each case runs the
        /// same steps. It first scans OwnedForms for a form of the target class, and on a hit it
        /// raises that form and returns at once. On a miss it constructs a new form into frmShow
        /// and breaks, and the shared Show(this) after the switch displays it. A key with no case,
        /// including null or an empty string, falls through the switch with frmShow still null, so
        /// the call does nothing.
        /// </summary>
        public void CallFunction(string function)
        {
            // Everything runs inside this try, including the constructors of the target forms,
            // Show and Process.Start. A failure while opening one screen therefore ends in the
            // catch below and never reaches the click event.
            try
            {
                // Stays null on an early-return hit, in the Help case and for unknown keys. Only a
                // non-null value reaches the Show call at the end.
                Form frmShow = null;
                // String cases compare by exact ordinal equality. For example, "frmdsuser" or
                // "FrmDsUser " with a trailing space matches nothing and opens no window.
                switch (function)
                {
                    // Most of the cases below follow this pattern: loop over OwnedForms, test each
                    // form's runtime class with "is", and return after BringToFront. Because "is"
                    // also accepts subclasses, an owned form derived from the target class counts
                    // as already open.
                    case "FrmCauHinhTenMayTinh":
                        // OwnedForms lists only forms whose owner is this form. A window of the
                        // same class opened with another owner, or with none, is not seen and does
                        // not stop a new instance here.
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is FrmCauHinhTenMayTinh)
                            {
                                existForm.BringToFront();
                                // Returning from inside the try skips the Show call after the
                                // switch. The existing window keeps its state and no second copy
                                // is made.
                                return;
                            }
                        }
                        // Constructed only after the scan finds no match. It has no owner yet and
                        // joins OwnedForms only when Show(this) runs.
                        frmShow = new FrmCauHinhTenMayTinh();
                        break;
                    // The ListForms cases from here through FrmDanhMucKetChuyen follow the same
                    // check-then-create steps. In each, the key equals the class name inside
                    // ListForms.
                    case "FrmDanhMucTaiKhoan":
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is ListForms.FrmDanhMucTaiKhoan)
                            {
                                existForm.BringToFront();
                                return;
                            }
                        }
                        frmShow = new ListForms.FrmDanhMucTaiKhoan();
                        break;
                    case "FrmDanhMucTienTe":
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is ListForms.FrmDanhMucTienTe)
                            {
                                existForm.BringToFront();
                                return;
                            }
                        }
                        frmShow = new ListForms.FrmDanhMucTienTe();
                        break;
                    // Also reached by button2 through its Designer Tag.
                    case "FrmDanhMucDoiTuongNghiepVu":
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is ListForms.FrmDanhMucDoiTuongNghiepVu)
                            {
                                existForm.BringToFront();
                                return;
                            }
                        }
                        frmShow = new ListForms.FrmDanhMucDoiTuongNghiepVu();
                        break;
                    // Also reached by button3 through its Designer Tag.
                    case "FrmDanhMucKho":
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is ListForms.FrmDanhMucKho)
                            {
                                existForm.BringToFront();
                                return;
                            }
                        }
                        frmShow = new ListForms.FrmDanhMucKho();
                        break;
                    case "FrmDanhMucVatTuHangHoa":
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is ListForms.FrmDanhMucVatTuHangHoa)
                            {
                                existForm.BringToFront();
                                return;
                            }
                        }
                        frmShow = new ListForms.FrmDanhMucVatTuHangHoa();
                        break;
                    case "FrmDanhMucDangNhap":
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is ListForms.FrmDanhMucDangNhap)
                            {
                                existForm.BringToFront();
                                return;
                            }
                        }
                        frmShow = new ListForms.FrmDanhMucDangNhap();
                        break;
                    case "FrmDanhMucDangXuat":
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is ListForms.FrmDanhMucDangXuat)
                            {
                                existForm.BringToFront();
                                return;
                            }
                        }
                        frmShow = new ListForms.FrmDanhMucDangXuat();
                        break;
                    case "FrmDanhMucThueSuat":
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is ListForms.FrmDanhMucThueSuat)
                            {
                                existForm.BringToFront();
                                return;
                            }
                        }
                        frmShow = new ListForms.FrmDanhMucThueSuat();
                        break;
                    case "FrmDanhMucNhomVatTuHangHoa":
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is ListForms.FrmDanhMucNhomVatTuHangHoa)
                            {
                                existForm.BringToFront();
                                return;
                            }
                        }
                        frmShow = new ListForms.FrmDanhMucNhomVatTuHangHoa();
                        break;
                    case "FrmDanhMucKetChuyen":
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is ListForms.FrmDanhMucKetChuyen)
                            {
                                existForm.BringToFront();
                                return;
                            }
                        }
                        frmShow = new ListForms.FrmDanhMucKetChuyen();
                        break;
                    // The QuanLyQuy list cases follow the same pattern. The key equals the class
                    // name within that namespace, and each class is checked on its own, so one of
                    // these windows being open does not block the others.
                    case "FrmDanhSachPhieuThu":
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is QuanLyQuy.FrmDanhSachPhieuThu)
                            {
                                existForm.BringToFront();
                                return;
                            }
                        }
                        frmShow = new QuanLyQuy.FrmDanhSachPhieuThu();
                        break;
                    case "FrmDanhSachPhieuChi":
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is QuanLyQuy.FrmDanhSachPhieuChi)
                            {
                                existForm.BringToFront();
                                return;
                            }
                        }
                        frmShow = new QuanLyQuy.FrmDanhSachPhieuChi();
                        break;
                    case "FrmDanhSachGiayBaoNo":
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is QuanLyQuy.FrmDanhSachGiayBaoNo)
                            {
                                existForm.BringToFront();
                                return;
                            }
                        }
                        frmShow = new QuanLyQuy.FrmDanhSachGiayBaoNo();
                        break;
                    case "FrmDanhSachGiayBaoCo":
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is QuanLyQuy.FrmDanhSachGiayBaoCo)
                            {
                                existForm.BringToFront();
                                return;
                            }
                        }
                        frmShow = new QuanLyQuy.FrmDanhSachGiayBaoCo();
                        break;
                    // The QuanLyKho list cases follow the same pattern, with the key matching the
                    // class name in QuanLyKho.
                    case "FrmDanhSachPhieuNhapKho":
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is QuanLyKho.FrmDanhSachPhieuNhapKho)
                            {
                                existForm.BringToFront();
                                return;
                            }
                        }
                        frmShow = new QuanLyKho.FrmDanhSachPhieuNhapKho();
                        break;
                    case "FrmDanhSachPhieuXuatKho":
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is QuanLyKho.FrmDanhSachPhieuXuatKho)
                            {
                                existForm.BringToFront();
                                return;
                            }
                        }
                        frmShow = new QuanLyKho.FrmDanhSachPhieuXuatKho();
                        break;
                    case "FrmDanhSachPhieuChuyenKho":
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is QuanLyKho.FrmDanhSachPhieuChuyenKho)
                            {
                                existForm.BringToFront();
                                return;
                            }
                        }
                        frmShow = new QuanLyKho.FrmDanhSachPhieuChuyenKho();
                        break;
                    // The MuaHang and BanHang list cases follow the same pattern, with one
                    // instance per class under this owner.
                    case "FrmDanhSachHoaDonMuaHang":
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is MuaHang.FrmDanhSachHoaDonMuaHang)
                            {
                                existForm.BringToFront();
                                return;
                            }
                        }
                        frmShow = new MuaHang.FrmDanhSachHoaDonMuaHang();
                        break;
                    case "FrmDanhSachHangMuaTraLai":
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is MuaHang.FrmDanhSachHangMuaTraLai)
                            {
                                existForm.BringToFront();
                                return;
                            }
                        }
                        frmShow = new MuaHang.FrmDanhSachHangMuaTraLai();
                        break;
                    case "FrmDanhSachHoaDonBanHang":
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is BanHang.FrmDanhSachHoaDonBanHang)
                            {
                                existForm.BringToFront();
                                return;
                            }
                        }
                        frmShow = new BanHang.FrmDanhSachHoaDonBanHang();
                        break;
                    case "FrmDanhSachHangBanTraLai":
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is BanHang.FrmDanhSachHangBanTraLai)
                            {
                                existForm.BringToFront();
                                return;
                            }
                        }
                        frmShow = new BanHang.FrmDanhSachHangBanTraLai();
                        break;
                    // This case opens a report form from ReportGenerators.BanHang even though it
                    // sits among the list cases. Its instance check uses that fully qualified
                    // class.
                    case "FrmThamSoTongHopHangXuatBan":
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is ReportGenerators.BanHang.FrmThamSoTongHopHangXuatBan)
                            {
                                existForm.BringToFront();
                                return;
                            }
                        }
                        frmShow = new ReportGenerators.BanHang.FrmThamSoTongHopHangXuatBan();
                        break;
                    // Here the key and the class differ. The key FrmEditHoaDonBanLe opens
                    // BanLe.FrmEditHoaDonBanLe1366x768, and only that class is checked in
                    // OwnedForms.
                    case "FrmEditHoaDonBanLe":
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is BanLe.FrmEditHoaDonBanLe1366x768)
                            {
                                existForm.BringToFront();
                                return;
                            }
                        }
                        frmShow = new BanLe.FrmEditHoaDonBanLe1366x768();
                        break;
                    // The KeToanTongHop cases follow the same pattern, with the key equal to the
                    // class name.
                    case "FrmDanhSachPhieuKeToan":
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is KeToanTongHop.FrmDanhSachPhieuKeToan)
                            {
                                existForm.BringToFront();
                                return;
                            }
                        }
                        frmShow = new KeToanTongHop.FrmDanhSachPhieuKeToan();
                        break;
                    case "FrmDanhSachPhieuKetChuyenTuDong":
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is KeToanTongHop.FrmDanhSachPhieuKetChuyenTuDong)
                            {
                                existForm.BringToFront();
                                return;
                            }
                        }
                        frmShow = new KeToanTongHop.FrmDanhSachPhieuKetChuyenTuDong();
                        break;
                    // One key covers two possible classes. The scan accepts either variant, so
                    // whichever one is already open is raised, even if
                    // Config.PhuongPhapTinhGiaTonKho has since changed to favour the other.
                    case "FrmCapNhatGiaXuatKho":
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is QuanLyKho.FrmCapNhatGiaXuatKhoBinhQuanGiaQuyen)
                            {
                                existForm.BringToFront();
                                return;
                            }
                            // Both classes are tested in the same pass, so the first owned form of
                            // either class ends the search.
                            if (existForm is QuanLyKho.FrmCapNhatGiaXuatKhoFIFO)
                            {
                                existForm.BringToFront();
                                return;
                            }
                        }
                        // The choice between the two classes is made only when neither is open. A
                        // setting equal to BinhQuanGiaQuyen creates
                        // FrmCapNhatGiaXuatKhoBinhQuanGiaQuyen, and any other value creates
                        // FrmCapNhatGiaXuatKhoFIFO. The setting is read at the moment of the
                        // click, not cached by this form.
                        if (GeneralLibs.Config.PhuongPhapTinhGiaTonKho == GeneralLibs.PhuongPhapTinhGiaTonKho.BinhQuanGiaQuyen)
                        {
                            frmShow = new QuanLyKho.FrmCapNhatGiaXuatKhoBinhQuanGiaQuyen();
                        }
                        else
                        {
                            frmShow = new QuanLyKho.FrmCapNhatGiaXuatKhoFIFO();
                        }
                        break;
                    // The cases from here through FrmThamSoBangKeVatDauRa open ReportGenerators
                    // forms from the QuanLyQuy, QuanLyKho, BanHang, CongNo, MuaHang and Thue
                    // subnamespaces. Each uses the same single-instance check against its fully
                    // qualified class.
                    case "FrmThamSoSoChiTietQuyTienMat":
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is ReportGenerators.QuanLyQuy.FrmThamSoSoChiTietQuyTienMat)
                            {
                                existForm.BringToFront();
                                return;
                            }
                        }
                        frmShow = new ReportGenerators.QuanLyQuy.FrmThamSoSoChiTietQuyTienMat();
                        break;
                    case "FrmThamSoSoQuyTienMat":
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is ReportGenerators.QuanLyQuy.FrmThamSoSoQuyTienMat)
                            {
                                existForm.BringToFront();
                                return;
                            }
                        }
                        frmShow = new ReportGenerators.QuanLyQuy.FrmThamSoSoQuyTienMat();
                        break;
                    // The QuanLyKho report cases, from FrmThamSoTheKho through
                    // FrmThamSoBaoCaoTonKho, each allow one window per class.
                    case "FrmThamSoTheKho":
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is ReportGenerators.QuanLyKho.FrmThamSoTheKho)
                            {
                                existForm.BringToFront();
                                return;
                            }
                        }
                        frmShow = new ReportGenerators.QuanLyKho.FrmThamSoTheKho();
                        break;
                    case "FrmThamSoSoChiTietVatTuHangHoa":
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is ReportGenerators.QuanLyKho.FrmThamSoSoChiTietVatTuHangHoa)
                            {
                                existForm.BringToFront();
                                return;
                            }
                        }
                        frmShow = new ReportGenerators.QuanLyKho.FrmThamSoSoChiTietVatTuHangHoa();
                        break;
                    case "FrmThamSoTongHopNhapXuatTon":
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is ReportGenerators.QuanLyKho.FrmThamSoTongHopNhapXuatTon)
                            {
                                existForm.BringToFront();
                                return;
                            }
                        }
                        frmShow = new ReportGenerators.QuanLyKho.FrmThamSoTongHopNhapXuatTon();
                        break;
                    case "FrmThamSoTongHopHangNhapKho":
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is ReportGenerators.QuanLyKho.FrmThamSoTongHopHangNhapKho)
                            {
                                existForm.BringToFront();
                                return;
                            }
                        }
                        frmShow = new ReportGenerators.QuanLyKho.FrmThamSoTongHopHangNhapKho();
                        break;
                    case "FrmThamSoTongHopHangXuatKho":
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is ReportGenerators.QuanLyKho.FrmThamSoTongHopHangXuatKho)
                            {
                                existForm.BringToFront();
                                return;
                            }
                        }
                        frmShow = new ReportGenerators.QuanLyKho.FrmThamSoTongHopHangXuatKho();
                        break;
                    case "FrmThamSoBaoCaoTonKho":
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is ReportGenerators.QuanLyKho.FrmThamSoBaoCaoTonKho)
                            {
                                existForm.BringToFront();
                                return;
                            }
                        }
                        frmShow = new ReportGenerators.QuanLyKho.FrmThamSoBaoCaoTonKho();
                        break;
                    case "FrmThamSoSoChiTietBanHang":
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is ReportGenerators.BanHang.FrmThamSoSoChiTietBanHang)
                            {
                                existForm.BringToFront();
                                return;
                            }
                        }
                        frmShow = new ReportGenerators.BanHang.FrmThamSoSoChiTietBanHang();
                        break;
                    case "FrmThamSoBangKeChiTietCongNo":
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is ReportGenerators.CongNo.FrmThamSoBangKeChiTietCongNo)
                            {
                                existForm.BringToFront();
                                return;
                            }
                        }
                        frmShow = new ReportGenerators.CongNo.FrmThamSoBangKeChiTietCongNo();
                        break;
                    // FrmThamSoSoNhatKyChiTien belongs to ReportGenerators.QuanLyQuy, even though
                    // it sits between the BanHang and CongNo report cases.
                    case "FrmThamSoSoNhatKyChiTien":
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is ReportGenerators.QuanLyQuy.FrmThamSoSoNhatKyChiTien)
                            {
                                existForm.BringToFront();
                                return;
                            }
                        }
                        frmShow = new ReportGenerators.QuanLyQuy.FrmThamSoSoNhatKyChiTien();
                        break;
                    case "FrmThamSoSoNhatKyMuaHang":
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is ReportGenerators.MuaHang.FrmThamSoSoNhatKyMuaHang)
                            {
                                existForm.BringToFront();
                                return;
                            }
                        }
                        frmShow = new ReportGenerators.MuaHang.FrmThamSoSoNhatKyMuaHang();
                        break;
                    case "FrmThamSoSoNhatKyBanHang":
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is ReportGenerators.BanHang.FrmThamSoSoNhatKyBanHang)
                            {
                                existForm.BringToFront();
                                return;
                            }
                        }
                        frmShow = new ReportGenerators.BanHang.FrmThamSoSoNhatKyBanHang();
                        break;
                    case "FrmThamSoSoChiTietCongNo":
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is ReportGenerators.CongNo.FrmThamSoSoChiTietCongNo)
                            {
                                existForm.BringToFront();
                                return;
                            }
                        }
                        frmShow = new ReportGenerators.CongNo.FrmThamSoSoChiTietCongNo();
                        break;
                    // The class for this key is in ReportGenerators.BanHang, not CongNo. The key
                    // alone does not show the namespace, so the "is" test and the constructor must
                    // stay in step if the class moves.
                    case "FrmThamSoSoChiTietThanhToan":
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is ReportGenerators.BanHang.FrmThamSoSoChiTietThanhToan)
                            {
                                existForm.BringToFront();
                                return;
                            }
                        }
                        frmShow = new ReportGenerators.BanHang.FrmThamSoSoChiTietThanhToan();
                        break;
                    case "FrmThamSoBangKeCongNoTheoTaiKhoan":
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is ReportGenerators.CongNo.FrmThamSoBangKeCongNoTheoTaiKhoan)
                            {
                                existForm.BringToFront();
                                return;
                            }
                        }
                        frmShow = new ReportGenerators.CongNo.FrmThamSoBangKeCongNoTheoTaiKhoan();
                        break;

                    // The two Thue report cases follow the same pattern and are checked
                    // independently of each other.
                    case "FrmThamSoBangKeVatDauVao":
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is ReportGenerators.Thue.FrmThamSoBangKeVatDauVao)
                            {
                                existForm.BringToFront();
                                return;
                            }
                        }
                        frmShow = new ReportGenerators.Thue.FrmThamSoBangKeVatDauVao();
                        break;
                    case "FrmThamSoBangKeVatDauRa":
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is ReportGenerators.Thue.FrmThamSoBangKeVatDauRa)
                            {
                                existForm.BringToFront();
                                return;
                            }
                        }
                        frmShow = new ReportGenerators.Thue.FrmThamSoBangKeVatDauRa();
                        break;

                    // This case opens KeToanTongHop.FrmSoDuTonKhoKhoaSo, with the usual
                    // single-instance check.
                    case "FrmSoDuTonKhoKhoaSo":
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is KeToanTongHop.FrmSoDuTonKhoKhoaSo)
                            {
                                existForm.BringToFront();
                                return;
                            }
                        }
                        frmShow = new KeToanTongHop.FrmSoDuTonKhoKhoaSo();
                        break;


                    // This is the only case that opens no form. It passes the path ThuMucGoc +
                    // "\Help.pdf" to Process.Start, which opens the file with the program the
                    // shell associates with it. There is no open-instance check, so every call
                    // makes a new start request. frmShow stays null, so Show is skipped. If the
                    // file cannot be started, Process.Start throws and the catch reports the
                    // error.
                    case "Help":
                        System.Diagnostics.Process.Start(GeneralLibs.CommonLib.ThuMucGoc + "\\Help.pdf");
                        break;
                    // Here the key and the class differ: FrmCauHinhGiaoDienChungTu opens
                    // FrmCauHinhFormChungTu. The "is" test names the class unqualified while the
                    // constructor qualifies it with BasicForms. Both must resolve to the same
                    // class for an open window to be detected.
                    case "FrmCauHinhGiaoDienChungTu":
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is FrmCauHinhFormChungTu)
                            {
                                existForm.BringToFront();
                                return;
                            }
                        }
                        frmShow = new BasicForms.FrmCauHinhFormChungTu();
                        break;
                    // Reached by btnNguoiDung through its Tag. This case creates
                    // ListForms.FrmDsUser, or raises it if it is already owned.
                    case "FrmDsUser":
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is ListForms.FrmDsUser)
                            {
                                existForm.BringToFront();
                                return;
                            }
                        }
                        frmShow = new ListForms.FrmDsUser();
                        break;
                    // Reached by button1 through its Tag. This case creates or raises
                    // ListForms.FrmDsRole.
                    case "FrmDsRole":
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is ListForms.FrmDsRole)
                            {
                                existForm.BringToFront();
                                return;
                            }
                        }
                        frmShow = new ListForms.FrmDsRole();
                        break;
                    // FrmNamTaiChinh is named unqualified in both the test and the constructor, so
                    // the same name lookup applies to each.
                    case "FrmNamTaiChinh":
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is FrmNamTaiChinh)
                            {
                                existForm.BringToFront();
                                return;
                            }
                        }
                        frmShow = new FrmNamTaiChinh();
                        break;
                        
                    // Opens QuanLyKho.FrmEditCachTinhGiaHangTonKho.
                    case "FrmEditCachTinhGiaHangTonKho":
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is QuanLyKho.FrmEditCachTinhGiaHangTonKho)
                            {
                                existForm.BringToFront();
                                return;
                            }
                        }
                        frmShow = new QuanLyKho.FrmEditCachTinhGiaHangTonKho();
                        break;
                        
                    // Opens ListForms.FrmDsNhatKySuDung under the same one-instance rule.
                    case "FrmDsNhatKySuDung":
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is ListForms.FrmDsNhatKySuDung)
                            {
                                existForm.BringToFront();
                                return;
                            }
                        }
                        frmShow = new ListForms.FrmDsNhatKySuDung();
                        break;
                    // Reached by button4. At most one FrmBackupDb shown from this form is open at
                    // a time.
                    case "FrmBackupDb":
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is  BasicForms.FrmBackupDb)
                            {
                                existForm.BringToFront();
                                return;
                            }
                        }
                        frmShow = new BasicForms.FrmBackupDb();
                        break;
                    // Reached by button5. Backup and restore are different classes, so one window
                    // of each can be open at the same time.
                    case "FrmRestoreDb":
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is BasicForms.FrmRestoreDb)
                            {
                                existForm.BringToFront();
                                return;
                            }
                        } 
                        frmShow = new BasicForms.FrmRestoreDb();
                        break;
                    // The key FrmThongTinDoanhNghiep opens FrmThongTinCoSoThuoc. Searching for the
                    // key as a class name will not find this form.
                    case "FrmThongTinDoanhNghiep":
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is  FrmThongTinCoSoThuoc)
                            {
                                existForm.BringToFront();
                                return;
                            }
                        }
                        frmShow = new FrmThongTinCoSoThuoc();
                        break;

                    // This is the last case. It opens BasicForms.FrmCauHinhTaiKhoanMacDinh under
                    // the same check.
                    case "FrmCauHinhTaiKhoanMacDinh":
                        foreach (Form existForm in OwnedForms)
                        {
                            if (existForm is BasicForms.FrmCauHinhTaiKhoanMacDinh)
                            {
                                existForm.BringToFront();
                                return;
                            }
                        }
                        frmShow = new BasicForms.FrmCauHinhTaiKhoanMacDinh();
                        break;
                }
                // Show(this) makes this form the owner and returns at once, leaving the new window
                // modeless. Ownership is what adds it to OwnedForms for the next lookup, and owned
                // forms stay above their owner and are minimized and closed along with it.
                if(frmShow!=null) frmShow.Show(this);
            }
            catch (Exception ex)
            {
                // Reports and logs the exception, then returns normally, so the caller never sees
                // it. The panel stays usable for the next click.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

    }
}
