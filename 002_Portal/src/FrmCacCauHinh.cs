/*
 * Presents a settings panel of seven buttons and turns each click into opening another window.
 * Each button carries a string in its Tag. The click handlers pass that string to CallFunction,
 * which uses a string switch to map it to one form type. If this window already owns a form of
 * that type, that form is brought to the front. Otherwise a new instance is created and shown
 * modelessly with this window as owner, which is what lets the next lookup find it. One key, Help,
 * goes to Process.Start instead of a form. Any exception raised while opening is caught and passed
 * to FrmExceptionNotifier.ShowAndLog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BasicForms;
using DevExpress.XtraEditors;

namespace Portal
{
    /// <summary>
    /// Derives from FrmBase, so the OwnedForms scans and the Show(this) call in CallFunction use
    /// the Form members it inherits. The fields shown here hold only the controls and their
    /// container.
    /// </summary>
    public class FrmCacCauHinh : FrmBase
    {
        /// <summary>
        /// Six flat, borderless image tiles that InitializeComponent lays out in three columns and
        /// two rows. Each tile's Tag names the window it opens: btnNguoiDung FrmDsUser, button1
        /// FrmDsRole, button2 FrmDanhMucDoiTuongNghiepVu, button3 FrmDanhMucKho, button4
        /// FrmBackupDb, button5 FrmRestoreDb.
        /// </summary>
        private System.Windows.Forms.Button btnNguoiDung;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button5;
        /// <summary>
        /// Round-rectangle text button below the tiles, with Tag FrmCauHinhTenMayTinh; its click
        /// takes the same CallFunction path as the tiles. It is added to Controls before the tiles,
        /// which puts it at the front of the z-order.
        /// </summary>
        private CustomControls.CustomButton customButton1;
        /// <summary>
        /// Container released in Dispose when it is not null; it starts as null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the controls, their Tags and their Click wiring; no other window is opened until
        /// a button is clicked.
        /// </summary>
        public FrmCacCauHinh()
        {
            // Must run first, because it creates every button and attaches the handlers; any
            // member that touched a button before this call would find the field null.
            InitializeComponent();
        }

        /// <summary>
        /// Handles the btnNguoiDung tile, so the Tag read here is FrmDsUser. A Tag that is not a
        /// string becomes null through the as cast; CallFunction then matches no case and opens
        /// nothing.
        /// </summary>
        private void btnNguoiDung_Click(object sender, EventArgs e)
        {
            CallFunction((sender as ButtonBase).Tag as string);
        }

        /// <summary>
        /// Wired only to button1, so the key is FrmDsRole. The key is read from the sender rather
        /// than written into the handler, so changing the Tag in InitializeComponent is enough to
        /// change what this button opens.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            CallFunction((sender as ButtonBase).Tag as string);
        }

        /// <summary>
        /// Wired to button2; forwards FrmDanhMucDoiTuongNghiepVu, which CallFunction resolves to
        /// ListForms.FrmDanhMucDoiTuongNghiepVu.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            CallFunction((sender as ButtonBase).Tag as string);
        }

        /// <summary>
        /// Wired to button3; forwards FrmDanhMucKho, which CallFunction resolves to
        /// ListForms.FrmDanhMucKho.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            CallFunction((sender as ButtonBase).Tag as string);
        }

        /// <summary>
        /// Wired to button4; forwards FrmBackupDb, which CallFunction resolves to the unqualified
        /// FrmBackupDb type.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            CallFunction((sender as ButtonBase).Tag as string);
        }

        /// <summary>
        /// Wired to button5; forwards FrmRestoreDb. Backup and restore are separate keys and
        /// separate types, so one instance of each can be open at the same time.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            CallFunction((sender as ButtonBase).Tag as string);
        }

        /// <summary>
        /// Wired to customButton1, a CustomControls.CustomButton. It reads the Tag through the same
        /// ButtonBase cast as the tile handlers and forwards FrmCauHinhTenMayTinh.
        /// </summary>
        private void customButton1_Click(object sender, EventArgs e)
        {
            CallFunction((sender as ButtonBase).Tag as string);
        }

        /// <summary>
        /// Public entry point that turns a key string into an open window. The switch matches the
        /// whole string exactly and case-sensitively, so the key must equal a case label character
        /// for character. A null, empty, misspelled or unlisted key falls through every case, and
        /// the call returns without showing anything or raising an error. Keys are case labels, not
        /// type names, so the two can differ. Example: on the first call, FrmDsUser finds no owned
        /// ListForms.FrmDsUser and shows a new one; on a second call the scan finds that instance
        /// and brings it forward.
        /// </summary>
        public void CallFunction(string function)
        {
            // The guard covers the owned-form scan, every form constructor, Show and
            // Process.Start. A failure in any of them reaches the notifier instead of escaping
            // into the Click event.
            try
            {
                // Stays null when the key matches nothing and when the Help case runs, so the null
                // check after the switch shows nothing in those cases. When an open form is
                // brought forward, the method returns before that check is reached.
                Form nextForm = null;
                // The lookup only sees forms whose Owner is this window. Show(this) below assigns
                // this window as Owner, so a form created here is found by a later click while it
                // stays open. If several matching forms are owned, only
                // the first one found is brought forward.
                switch (function)
                {
                    // Every form case has the same shape. It type-tests the owned windows and
                    // leaves as soon as one matches; otherwise it constructs the form and breaks
                    // to the shared Show. The is test also matches instances of subclasses of the
                    // tested type.
                    case "FrmCauHinhTenMayTinh":
                        // The return leaves CallFunction itself, not just the loop. That is what
                        // skips both construction and the Show call when a matching window is
                        // already open.
                        foreach (var item in base.OwnedForms) { if (item is FrmCauHinhTenMayTinh) { item.BringToFront(); return; } }
                        nextForm = new FrmCauHinhTenMayTinh();
                        break;
                    case "FrmDanhMucTaiKhoan":
                        foreach (var item in base.OwnedForms) { if (item is ListForms.FrmDanhMucTaiKhoan) { item.BringToFront(); return; } }
                        nextForm = new ListForms.FrmDanhMucTaiKhoan();
                        break;
                    case "FrmDanhMucTienTe":
                        foreach (var item in base.OwnedForms) { if (item is ListForms.FrmDanhMucTienTe) { item.BringToFront(); return; } }
                        nextForm = new ListForms.FrmDanhMucTienTe();
                        break;
                    case "FrmDanhMucDoiTuongNghiepVu":
                        foreach (var item in base.OwnedForms) { if (item is ListForms.FrmDanhMucDoiTuongNghiepVu) { item.BringToFront(); return; } }
                        nextForm = new ListForms.FrmDanhMucDoiTuongNghiepVu();
                        break;
                    case "FrmDanhMucKho":
                        foreach (var item in base.OwnedForms) { if (item is ListForms.FrmDanhMucKho) { item.BringToFront(); return; } }
                        nextForm = new ListForms.FrmDanhMucKho();
                        break;
                    case "FrmDanhMucVatTuHangHoa":
                        foreach (var item in base.OwnedForms) { if (item is ListForms.FrmDanhMucVatTuHangHoa) { item.BringToFront(); return; } }
                        nextForm = new ListForms.FrmDanhMucVatTuHangHoa();
                        break;
                    case "FrmDanhMucDangNhap":
                        foreach (var item in base.OwnedForms) { if (item is ListForms.FrmDanhMucDangNhap) { item.BringToFront(); return; } }
                        nextForm = new ListForms.FrmDanhMucDangNhap();
                        break;
                    case "FrmDanhMucDangXuat":
                        foreach (var item in base.OwnedForms) { if (item is ListForms.FrmDanhMucDangXuat) { item.BringToFront(); return; } }
                        nextForm = new ListForms.FrmDanhMucDangXuat();
                        break;
                    case "FrmDanhMucThueSuat":
                        foreach (var item in base.OwnedForms) { if (item is ListForms.FrmDanhMucThueSuat) { item.BringToFront(); return; } }
                        nextForm = new ListForms.FrmDanhMucThueSuat();
                        break;
                    case "FrmDanhMucNhomVatTuHangHoa":
                        foreach (var item in base.OwnedForms) { if (item is ListForms.FrmDanhMucNhomVatTuHangHoa) { item.BringToFront(); return; } }
                        nextForm = new ListForms.FrmDanhMucNhomVatTuHangHoa();
                        break;
                    case "FrmDanhMucKetChuyen":
                        foreach (var item in base.OwnedForms) { if (item is ListForms.FrmDanhMucKetChuyen) { item.BringToFront(); return; } }
                        nextForm = new ListForms.FrmDanhMucKetChuyen();
                        break;
                    case "FrmDanhSachPhieuThu":
                        foreach (var item in base.OwnedForms) { if (item is QuanLyQuy.FrmDanhSachPhieuThu) { item.BringToFront(); return; } }
                        nextForm = new QuanLyQuy.FrmDanhSachPhieuThu();
                        break;
                    case "FrmDanhSachPhieuChi":
                        foreach (var item in base.OwnedForms) { if (item is QuanLyQuy.FrmDanhSachPhieuChi) { item.BringToFront(); return; } }
                        nextForm = new QuanLyQuy.FrmDanhSachPhieuChi();
                        break;
                    case "FrmDanhSachGiayBaoNo":
                        foreach (var item in base.OwnedForms) { if (item is QuanLyQuy.FrmDanhSachGiayBaoNo) { item.BringToFront(); return; } }
                        nextForm = new QuanLyQuy.FrmDanhSachGiayBaoNo();
                        break;
                    case "FrmDanhSachGiayBaoCo":
                        foreach (var item in base.OwnedForms) { if (item is QuanLyQuy.FrmDanhSachGiayBaoCo) { item.BringToFront(); return; } }
                        nextForm = new QuanLyQuy.FrmDanhSachGiayBaoCo();
                        break;
                    case "FrmDanhSachPhieuNhapKho":
                        foreach (var item in base.OwnedForms) { if (item is QuanLyKho.FrmDanhSachPhieuNhapKho) { item.BringToFront(); return; } }
                        nextForm = new QuanLyKho.FrmDanhSachPhieuNhapKho();
                        break;
                    case "FrmDanhSachPhieuXuatKho":
                        foreach (var item in base.OwnedForms) { if (item is QuanLyKho.FrmDanhSachPhieuXuatKho) { item.BringToFront(); return; } }
                        nextForm = new QuanLyKho.FrmDanhSachPhieuXuatKho();
                        break;
                    case "FrmDanhSachPhieuChuyenKho":
                        foreach (var item in base.OwnedForms) { if (item is QuanLyKho.FrmDanhSachPhieuChuyenKho) { item.BringToFront(); return; } }
                        nextForm = new QuanLyKho.FrmDanhSachPhieuChuyenKho();
                        break;
                    case "FrmDanhSachHoaDonMuaHang":
                        foreach (var item in base.OwnedForms) { if (item is MuaHang.FrmDanhSachHoaDonMuaHang) { item.BringToFront(); return; } }
                        nextForm = new MuaHang.FrmDanhSachHoaDonMuaHang();
                        break;
                    case "FrmDanhSachHangMuaTraLai":
                        foreach (var item in base.OwnedForms) { if (item is MuaHang.FrmDanhSachHangMuaTraLai) { item.BringToFront(); return; } }
                        nextForm = new MuaHang.FrmDanhSachHangMuaTraLai();
                        break;
                    case "FrmDanhSachHoaDonBanHang":
                        foreach (var item in base.OwnedForms) { if (item is BanHang.FrmDanhSachHoaDonBanHang) { item.BringToFront(); return; } }
                        nextForm = new BanHang.FrmDanhSachHoaDonBanHang();
                        break;
                    case "FrmDanhSachHangBanTraLai":
                        foreach (var item in base.OwnedForms) { if (item is BanHang.FrmDanhSachHangBanTraLai) { item.BringToFront(); return; } }
                        nextForm = new BanHang.FrmDanhSachHangBanTraLai();
                        break;
                    case "FrmThamSoTongHopHangXuatBan":
                        foreach (var item in base.OwnedForms) { if (item is ReportGenerators.BanHang.FrmThamSoTongHopHangXuatBan) { item.BringToFront(); return; } }
                        nextForm = new ReportGenerators.BanHang.FrmThamSoTongHopHangXuatBan();
                        break;
                    case "FrmEditHoaDonBanLe":
                        foreach (var item in base.OwnedForms) { if (item is BanLe.FrmEditHoaDonBanLe) { item.BringToFront(); return; } }
                        nextForm = new BanLe.FrmEditHoaDonBanLe();
                        break;
                    case "FrmDanhSachPhieuKeToan":
                        foreach (var item in base.OwnedForms) { if (item is KeToanTongHop.FrmDanhSachPhieuKeToan) { item.BringToFront(); return; } }
                        nextForm = new KeToanTongHop.FrmDanhSachPhieuKeToan();
                        break;
                    case "FrmDanhSachPhieuKetChuyenTuDong":
                        foreach (var item in base.OwnedForms) { if (item is KeToanTongHop.FrmDanhSachPhieuKetChuyenTuDong) { item.BringToFront(); return; } }
                        nextForm = new KeToanTongHop.FrmDanhSachPhieuKetChuyenTuDong();
                        break;
                    // Here the key and the type name differ. The label is FrmCapNhatGiaXuatKho,
                    // while the form looked up and created is QuanLyKho.FrmCapNhatGiaXuatKhoFIFO,
                    // so callers must pass the label text.
                    case "FrmCapNhatGiaXuatKho":
                        foreach (var item in base.OwnedForms) { if (item is QuanLyKho.FrmCapNhatGiaXuatKhoFIFO) { item.BringToFront(); return; } }
                        nextForm = new QuanLyKho.FrmCapNhatGiaXuatKhoFIFO();
                        break;
                    case "FrmThamSoSoChiTietQuyTienMat":
                        foreach (var item in base.OwnedForms) { if (item is ReportGenerators.QuanLyQuy.FrmThamSoSoChiTietQuyTienMat) { item.BringToFront(); return; } }
                        nextForm = new ReportGenerators.QuanLyQuy.FrmThamSoSoChiTietQuyTienMat();
                        break;
                    case "FrmThamSoSoQuyTienMat":
                        foreach (var item in base.OwnedForms) { if (item is ReportGenerators.QuanLyQuy.FrmThamSoSoQuyTienMat) { item.BringToFront(); return; } }
                        nextForm = new ReportGenerators.QuanLyQuy.FrmThamSoSoQuyTienMat();
                        break;
                    case "FrmThamSoTheKho":
                        foreach (var item in base.OwnedForms) { if (item is ReportGenerators.QuanLyKho.FrmThamSoTheKho) { item.BringToFront(); return; } }
                        nextForm = new ReportGenerators.QuanLyKho.FrmThamSoTheKho();
                        break;
                    case "FrmThamSoSoChiTietVatTuHangHoa":
                        foreach (var item in base.OwnedForms) { if (item is ReportGenerators.QuanLyKho.FrmThamSoSoChiTietVatTuHangHoa) { item.BringToFront(); return; } }
                        nextForm = new ReportGenerators.QuanLyKho.FrmThamSoSoChiTietVatTuHangHoa();
                        break;
                    case "FrmThamSoTongHopNhapXuatTon":
                        foreach (var item in base.OwnedForms) { if (item is ReportGenerators.QuanLyKho.FrmThamSoTongHopNhapXuatTon) { item.BringToFront(); return; } }
                        nextForm = new ReportGenerators.QuanLyKho.FrmThamSoTongHopNhapXuatTon();
                        break;
                    case "FrmThamSoTongHopHangNhapKho":
                        foreach (var item in base.OwnedForms) { if (item is ReportGenerators.QuanLyKho.FrmThamSoTongHopHangNhapKho) { item.BringToFront(); return; } }
                        nextForm = new ReportGenerators.QuanLyKho.FrmThamSoTongHopHangNhapKho();
                        break;
                    case "FrmThamSoTongHopHangXuatKho":
                        foreach (var item in base.OwnedForms) { if (item is ReportGenerators.QuanLyKho.FrmThamSoTongHopHangXuatKho) { item.BringToFront(); return; } }
                        nextForm = new ReportGenerators.QuanLyKho.FrmThamSoTongHopHangXuatKho();
                        break;
                    case "FrmThamSoBaoCaoTonKho":
                        foreach (var item in base.OwnedForms) { if (item is ReportGenerators.QuanLyKho.FrmThamSoBaoCaoTonKho) { item.BringToFront(); return; } }
                        nextForm = new ReportGenerators.QuanLyKho.FrmThamSoBaoCaoTonKho();
                        break;
                    case "FrmThamSoSoChiTietBanHang":
                        foreach (var item in base.OwnedForms) { if (item is ReportGenerators.BanHang.FrmThamSoSoChiTietBanHang) { item.BringToFront(); return; } }
                        nextForm = new ReportGenerators.BanHang.FrmThamSoSoChiTietBanHang();
                        break;
                    case "FrmThamSoBangKeChiTietCongNo":
                        foreach (var item in base.OwnedForms) { if (item is ReportGenerators.CongNo.FrmThamSoBangKeChiTietCongNo) { item.BringToFront(); return; } }
                        nextForm = new ReportGenerators.CongNo.FrmThamSoBangKeChiTietCongNo();
                        break;
                    case "FrmThamSoSoNhatKyChung":
                        foreach (var item in base.OwnedForms) { if (item is ReportGenerators.SoCai.FrmThamSoSoNhatKyChung) { item.BringToFront(); return; } }
                        nextForm = new ReportGenerators.SoCai.FrmThamSoSoNhatKyChung();
                        break;
                    case "FrmThamSoSoNhatKyThuTien":
                        foreach (var item in base.OwnedForms) { if (item is ReportGenerators.QuanLyQuy.FrmThamSoSoNhatKyThuTien) { item.BringToFront(); return; } }
                        nextForm = new ReportGenerators.QuanLyQuy.FrmThamSoSoNhatKyThuTien();
                        break;
                    case "FrmThamSoSoNhatKyChiTien":
                        foreach (var item in base.OwnedForms) { if (item is ReportGenerators.QuanLyQuy.FrmThamSoSoNhatKyChiTien) { item.BringToFront(); return; } }
                        nextForm = new ReportGenerators.QuanLyQuy.FrmThamSoSoNhatKyChiTien();
                        break;
                    case "FrmThamSoSoNhatKyMuaHang":
                        foreach (var item in base.OwnedForms) { if (item is ReportGenerators.MuaHang.FrmThamSoSoNhatKyMuaHang) { item.BringToFront(); return; } }
                        nextForm = new ReportGenerators.MuaHang.FrmThamSoSoNhatKyMuaHang();
                        break;
                    case "FrmThamSoSoNhatKyBanHang":
                        foreach (var item in base.OwnedForms) { if (item is ReportGenerators.BanHang.FrmThamSoSoNhatKyBanHang) { item.BringToFront(); return; } }
                        nextForm = new ReportGenerators.BanHang.FrmThamSoSoNhatKyBanHang();
                        break;
                    case "FrmThamSoSoCaiNKC":
                        foreach (var item in base.OwnedForms) { if (item is ReportGenerators.SoCai.FrmThamSoSoCaiNKC) { item.BringToFront(); return; } }
                        nextForm = new ReportGenerators.SoCai.FrmThamSoSoCaiNKC();
                        break;
                    case "FrmThamSoChungTuGhiSo":
                        foreach (var item in base.OwnedForms) { if (item is ReportGenerators.SoCai.FrmThamSoChungTuGhiSo) { item.BringToFront(); return; } }
                        nextForm = new ReportGenerators.SoCai.FrmThamSoChungTuGhiSo();
                        break;
                    case "FrmThamSoSoDangKyChungTuGhiSo":
                        foreach (var item in base.OwnedForms) { if (item is ReportGenerators.SoCai.FrmThamSoSoDangKyChungTuGhiSo) { item.BringToFront(); return; } }
                        nextForm = new ReportGenerators.SoCai.FrmThamSoSoDangKyChungTuGhiSo();
                        break;
                    case "FrmThamSoSoCaiCTGS":
                        foreach (var item in base.OwnedForms) { if (item is ReportGenerators.SoCai.FrmThamSoSoCaiCTGS) { item.BringToFront(); return; } }
                        nextForm = new ReportGenerators.SoCai.FrmThamSoSoCaiCTGS();
                        break;
                    case "FrmThamSoSoCaiNhatKyChungTu":
                        foreach (var item in base.OwnedForms) { if (item is ReportGenerators.SoCai.FrmThamSoSoCaiNhatKyChungTu) { item.BringToFront(); return; } }
                        nextForm = new ReportGenerators.SoCai.FrmThamSoSoCaiNhatKyChungTu();
                        break;
                    case "FrmThamSoNhatKyChungTuSo1":
                        foreach (var item in base.OwnedForms) { if (item is ReportGenerators.SoCai.FrmThamSoNhatKyChungTuSo1) { item.BringToFront(); return; } }
                        nextForm = new ReportGenerators.SoCai.FrmThamSoNhatKyChungTuSo1();
                        break;
                    case "FrmThamSoNhatKyChungTuSo2":
                        foreach (var item in base.OwnedForms) { if (item is ReportGenerators.SoCai.FrmThamSoNhatKyChungTuSo2) { item.BringToFront(); return; } }
                        nextForm = new ReportGenerators.SoCai.FrmThamSoNhatKyChungTuSo2();
                        break;
                    case "FrmThamSoNhatKyChungTuSo3":
                        foreach (var item in base.OwnedForms) { if (item is ReportGenerators.SoCai.FrmThamSoNhatKyChungTuSo3) { item.BringToFront(); return; } }
                        nextForm = new ReportGenerators.SoCai.FrmThamSoNhatKyChungTuSo3();
                        break;
                    case "FrmThamSoNhatKyChungTuSo4":
                        foreach (var item in base.OwnedForms) { if (item is ReportGenerators.SoCai.FrmThamSoNhatKyChungTuSo4) { item.BringToFront(); return; } }
                        nextForm = new ReportGenerators.SoCai.FrmThamSoNhatKyChungTuSo4();
                        break;
                    case "FrmThamSoNhatKyChungTuSo5":
                        foreach (var item in base.OwnedForms) { if (item is ReportGenerators.SoCai.FrmThamSoNhatKyChungTuSo5) { item.BringToFront(); return; } }
                        nextForm = new ReportGenerators.SoCai.FrmThamSoNhatKyChungTuSo5();
                        break;
                    case "FrmThamSoNhatKyChungTuSo6":
                        foreach (var item in base.OwnedForms) { if (item is ReportGenerators.SoCai.FrmThamSoNhatKyChungTuSo6) { item.BringToFront(); return; } }
                        nextForm = new ReportGenerators.SoCai.FrmThamSoNhatKyChungTuSo6();
                        break;
                    case "FrmThamSoNhatKyChungTuSo8":
                        foreach (var item in base.OwnedForms) { if (item is ReportGenerators.SoCai.FrmThamSoNhatKyChungTuSo8) { item.BringToFront(); return; } }
                        nextForm = new ReportGenerators.SoCai.FrmThamSoNhatKyChungTuSo8();
                        break;
                    case "FrmThamSoNhatKyChungTuSo9":
                        foreach (var item in base.OwnedForms) { if (item is ReportGenerators.SoCai.FrmThamSoNhatKyChungTuSo9) { item.BringToFront(); return; } }
                        nextForm = new ReportGenerators.SoCai.FrmThamSoNhatKyChungTuSo9();
                        break;
                    case "FrmThamSoNhatKyChungTuSo10":
                        foreach (var item in base.OwnedForms) { if (item is ReportGenerators.SoCai.FrmThamSoNhatKyChungTuSo10) { item.BringToFront(); return; } }
                        nextForm = new ReportGenerators.SoCai.FrmThamSoNhatKyChungTuSo10();
                        break;
                    case "FrmThamSoSoChiTietCacTaiKhoan":
                        foreach (var item in base.OwnedForms) { if (item is ReportGenerators.SoCai.FrmThamSoSoChiTietCacTaiKhoan) { item.BringToFront(); return; } }
                        nextForm = new ReportGenerators.SoCai.FrmThamSoSoChiTietCacTaiKhoan();
                        break;
                    case "FrmThamSoBangCanDoiSoPhatSinh":
                        foreach (var item in base.OwnedForms) { if (item is ReportGenerators.SoCai.FrmThamSoBangCanDoiSoPhatSinh) { item.BringToFront(); return; } }
                        nextForm = new ReportGenerators.SoCai.FrmThamSoBangCanDoiSoPhatSinh();
                        break;
                    case "FrmThamSoSoTongHopChuT":
                        foreach (var item in base.OwnedForms) { if (item is ReportGenerators.SoCai.FrmThamSoSoTongHopChuT) { item.BringToFront(); return; } }
                        nextForm = new ReportGenerators.SoCai.FrmThamSoSoTongHopChuT();
                        break;
                    case "FrmThamSoBangSoDuCacTaiKhoan":
                        foreach (var item in base.OwnedForms) { if (item is ReportGenerators.SoCai.FrmThamSoBangSoDuCacTaiKhoan) { item.BringToFront(); return; } }
                        nextForm = new ReportGenerators.SoCai.FrmThamSoBangSoDuCacTaiKhoan();
                        break;
                    case "FrmThamSoSoChiTietCongNo":
                        foreach (var item in base.OwnedForms) { if (item is ReportGenerators.CongNo.FrmThamSoSoChiTietCongNo) { item.BringToFront(); return; } }
                        nextForm = new ReportGenerators.CongNo.FrmThamSoSoChiTietCongNo();
                        break;
                    case "FrmThamSoSoChiTietThanhToan":
                        foreach (var item in base.OwnedForms) { if (item is ReportGenerators.BanHang.FrmThamSoSoChiTietThanhToan) { item.BringToFront(); return; } }
                        nextForm = new ReportGenerators.BanHang.FrmThamSoSoChiTietThanhToan();
                        break;
                    case "FrmThamSoBangKeCongNoTheoTaiKhoan":
                        foreach (var item in base.OwnedForms) { if (item is ReportGenerators.CongNo.FrmThamSoBangKeCongNoTheoTaiKhoan) { item.BringToFront(); return; } }
                        nextForm = new ReportGenerators.CongNo.FrmThamSoBangKeCongNoTheoTaiKhoan();
                        break;
                    case "FrmThamSoBangCanDoiKeToan":
                        foreach (var item in base.OwnedForms) { if (item is ReportGenerators.BaoCaoTaiChinh.FrmThamSoBangCanDoiKeToan) { item.BringToFront(); return; } }
                        nextForm = new ReportGenerators.BaoCaoTaiChinh.FrmThamSoBangCanDoiKeToan();
                        break;
                    case "FrmThamSoBaoCaoKetQuaHoatDongVelletixDoanh":
                        foreach (var item in base.OwnedForms) { if (item is ReportGenerators.Khac.FrmThamSoBaoCaoKetQuaHoatDongVelletixDoanh) { item.BringToFront(); return; } }
                        nextForm = new ReportGenerators.Khac.FrmThamSoBaoCaoKetQuaHoatDongVelletixDoanh();
                        break;
                    case "FrmThamSoBaoCaoLuuChuyenTienTeTrucTiep":
                        foreach (var item in base.OwnedForms) { if (item is ReportGenerators.BaoCaoTaiChinh.FrmThamSoBaoCaoLuuChuyenTienTeTrucTiep) { item.BringToFront(); return; } }
                        nextForm = new ReportGenerators.BaoCaoTaiChinh.FrmThamSoBaoCaoLuuChuyenTienTeTrucTiep();
                        break;
                    case "FrmThamSoBaoCaoLuuChuyenTienTeGianTiep":
                        foreach (var item in base.OwnedForms) { if (item is ReportGenerators.BaoCaoTaiChinh.FrmThamSoBaoCaoLuuChuyenTienTeGianTiep) { item.BringToFront(); return; } }
                        nextForm = new ReportGenerators.BaoCaoTaiChinh.FrmThamSoBaoCaoLuuChuyenTienTeGianTiep();
                        break;
                    case "FrmSoDuTonKhoKhoaSo":
                        foreach (var item in base.OwnedForms) { if (item is KeToanTongHop.FrmSoDuTonKhoKhoaSo) { item.BringToFront(); return; } }
                        nextForm = new KeToanTongHop.FrmSoDuTonKhoKhoaSo();
                        break;
                    // No owned-form lookup runs here, and nextForm stays null. Whatever
                    // Process.Start launches is not a form owned by this window, so it never
                    // appears in OwnedForms and every Help request starts it again.
                    case "Help":
                        // The path is GeneralLibs.CommonLib.ThuMucGoc followed by a backslash and
                        // Help.pdf. If Process.Start throws while starting it, the catch below
                        // reports the exception.
                        System.Diagnostics.Process.Start(GeneralLibs.CommonLib.ThuMucGoc + @"\Help.pdf");
                        break;
                    // Another label that differs from its type: FrmCauHinhGiaoDienChungTu opens
                    // BasicForms.FrmCauHinhFormChungTu.
                    case "FrmCauHinhGiaoDienChungTu":
                        foreach (var item in base.OwnedForms) { if (item is BasicForms.FrmCauHinhFormChungTu) { item.BringToFront(); return; } }
                        nextForm = new BasicForms.FrmCauHinhFormChungTu();
                        break;
                    case "FrmDsUser":
                        foreach (var item in base.OwnedForms) { if (item is ListForms.FrmDsUser) { item.BringToFront(); return; } }
                        nextForm = new ListForms.FrmDsUser();
                        break;
                    case "FrmDsRole":
                        foreach (var item in base.OwnedForms) { if (item is ListForms.FrmDsRole) { item.BringToFront(); return; } }
                        nextForm = new ListForms.FrmDsRole();
                        break;
                    // FrmNamTaiChinh has no namespace prefix, as do FrmBackupDb, FrmRestoreDb,
                    // FrmThongTinDoanhNghiep, FrmCauHinhTaiKhoanMacDinh and FrmCauHinhTenMayTinh.
                    // Each resolves from this namespace or the using directives at the top.
                    case "FrmNamTaiChinh":
                        foreach (var item in base.OwnedForms) { if (item is FrmNamTaiChinh) { item.BringToFront(); return; } }
                        nextForm = new FrmNamTaiChinh();
                        break;
                    case "FrmEditCachTinhGiaHangTonKho":
                        foreach (var item in base.OwnedForms) { if (item is QuanLyKho.FrmEditCachTinhGiaHangTonKho) { item.BringToFront(); return; } }
                        nextForm = new QuanLyKho.FrmEditCachTinhGiaHangTonKho();
                        break;
                    case "FrmDsNhatKySuDung":
                        foreach (var item in base.OwnedForms) { if (item is ListForms.FrmDsNhatKySuDung) { item.BringToFront(); return; } }
                        nextForm = new ListForms.FrmDsNhatKySuDung();
                        break;
                    case "FrmBackupDb":
                        foreach (var item in base.OwnedForms) { if (item is FrmBackupDb) { item.BringToFront(); return; } }
                        nextForm = new FrmBackupDb();
                        break;
                    case "FrmRestoreDb":
                        foreach (var item in base.OwnedForms) { if (item is FrmRestoreDb) { item.BringToFront(); return; } }
                        nextForm = new FrmRestoreDb();
                        break;
                    case "FrmThongTinDoanhNghiep":
                        foreach (var item in base.OwnedForms) { if (item is FrmThongTinDoanhNghiep) { item.BringToFront(); return; } }
                        nextForm = new FrmThongTinDoanhNghiep();
                        break;
                    case "FrmCauHinhTaiKhoanMacDinh":
                        foreach (var item in base.OwnedForms) { if (item is FrmCauHinhTaiKhoanMacDinh) { item.BringToFront(); return; } }
                        nextForm = new FrmCauHinhTaiKhoanMacDinh();
                        break;
                }
                // Show with this as owner is modeless, so CallFunction returns at once and the
                // panel stays usable. The owner link is what the OwnedForms scans depend on. It
                // also means the owned windows are minimized and closed together with this one.
                if (nextForm != null) nextForm.Show(this);
            }
            catch (Exception ex)
            {
                // Reached for any exception inside the try, including a form constructor that
                // throws. In that case nextForm is never shown, and the panel stays ready for the
                // next click.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Designer-style cleanup: components is disposed only when disposing is true and the
        /// container is not null. The buttons live in Controls and are released by the base Control
        /// disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Called unconditionally so the base Form's own cleanup always runs, whichever branch
            // was taken above.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout between SuspendLayout and ResumeLayout(false) so all seven controls
        /// are placed in one pass. Tile columns start at x -2, 179 and 357 with widths 181, 177 and
        /// 177. So -2+181 meets 179 exactly, while 179+177=356 leaves a one-pixel gap. Rows start
        /// at y 0 and 199 with height 193, leaving 6 pixels between them. customButton1 sits at
        /// (30, 401) and ends at y 424, inside the 533 by 436 client area. The Tags set here are
        /// CallFunction keys, so renaming a case label needs the same change here.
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
            this.button5.Image = global::Portal.Properties.Resources.Cau_hinh_06;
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
            this.button4.Image = global::Portal.Properties.Resources.Cau_hinh_05;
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
            this.button3.Image = global::Portal.Properties.Resources.Cau_hinh_04;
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
            this.button2.Image = global::Portal.Properties.Resources.Cau_hinh_03;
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
            this.button1.Image = global::Portal.Properties.Resources.Cau_hinh_02;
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
            this.btnNguoiDung.Image = global::Portal.Properties.Resources.Cau_hinh_01;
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
            this.customButton1.Shape = CustomControls.emunType.Shape.RoundRect;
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
    }
}
