/*
 * Opens the window named by a string key, after checking the current user's right to that key.
 * CallFunction works in two stages. The first is a permission check, and its errors are rethrown
 * to the caller. The second is a large switch, and its errors are only shown and logged through
 * FrmExceptionNotifier. Most keys allow one window per form type: the switch scans this window's
 * OwnedForms, brings a match to the front and returns, and otherwise builds a new form.
 * Voucher-entry keys always build a fresh form around a new ChungTu, ReloadAllDanhMuc and Help act
 * without opening a form, and every newly built form is made owned by this window so later scans
 * can find it.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.Common;


using GeneralLibs;
using CustomControls;
using BasicForms;
using CustomSecurity;
using Vouchers;
using Lists;
using System.Drawing.Printing;


namespace Portal1
{
    public partial class FrmVelletixDoanh : DevExpress.XtraBars.Ribbon.RibbonForm
    {    
        /// <summary>
        /// Gọi các Form của chương trình
        /// </summary>
        public void CallFunction(string function)
        {
            // The permission check has its own try, so its failures leave CallFunction as
            // exceptions the caller must handle. Failures while building or showing a form are
            // handled differently, by the second try below, which never rethrows.
            try
            {
                //- Check quyền được phép mở form
                if (function != "ReloadAllDanhMuc") //- do Load tất cả danh mục sẽ phải load cả các menu, vì vậy phải được gọi trước khi phân quyền
                {
                    // The right is looked up with the same string the switch uses, so what
                    // GetRight returns for a key decides whether that key's case can run at all.
                    Right r = User.CurUser.GetRight(function);
                    // Only Right.None blocks; any other value lets the switch run, whatever that
                    // value allows inside the form. The return is silent, so a user without the
                    // right gets no message from here. Example: if GetRight("FrmDanhMucKho")
                    // returns Right.None, the method ends here and no window opens.
                    if (r == CustomSecurity.Right.None)
                        return;
                }
            }
            catch (SqlException ex)
            {
                // A database error during the right lookup becomes a CustomException whose message
                // is the text GetSqlExceptionMessage builds from the SqlException, and it leaves
                // the method for the caller.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                // A CustomException raised by the right lookup itself is rethrown with its
                // original type and stack trace. The CustomException thrown by the SqlException
                // handler above does not pass through here, because sibling catch clauses of one
                // try do not catch each other's throws.
                if (ex is CustomException)
                    throw;
                // Any other failure is replaced by a plain Exception that carries only the
                // message, so the caller sees neither the original exception type nor its stack
                // trace and cannot catch it by type.
                throw new Exception(ex.Message);
            }
            // Everything from here on reports errors through FrmExceptionNotifier instead of
            // throwing to the caller. That includes the catalogue lookups, every form constructor
            // and the final show.
            try
            {
                //- Bắt đâù mở Form
                Form oForm = null;
                #region###----BEGIN | SWITCH-ING
                // Keys are compared by exact, case-sensitive string equality. A key that matches
                // no case falls to default, leaves oForm null and does nothing, even though it
                // passed the right check.
                switch (function)
                {
                    //- Hóa đơn, hàng mua trả lại
                    case "FrmEditHoaDonMuaHang":
                        // Voucher-entry keys skip the single-window scan, so each call opens a
                        // new, independent edit window. The new voucher comes from
                        // ChungTu.CreateNew, given the ID of the voucher type found by code in
                        // DanhMucLoaiChungTu. If GetByMa returns null, reading ID on the cast
                        // result throws NullReferenceException, the catch at the end shows it, and
                        // no window opens.
                        oForm = new MuaHang.FrmEditHoaDonMuaHang(ChungTu.CreateNew(((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("HoaDonMuaHang")).ID));
                        break;
                    case "FrmEditHangMuaTraLai":
                        // The same construction as the case above with the HangMuaTraLai code. The
                        // code string passed to GetByMa, not the form class, decides which voucher
                        // type the new ChungTu is created with.
                        oForm = new MuaHang.FrmEditHangMuaTraLai(ChungTu.CreateNew(((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("HangMuaTraLai")).ID));
                        break;
                    //- Hóa đơn, hàng bán trả lại
                    case "FrmEditHoaDonBanHang":
                        // The type ID is fetched through DanhMucLoaiChungTu.Instance on every call
                        // rather than kept in a field. The cast to DoiTuong throws
                        // InvalidCastException if the entry found for HoaDonBanHang is of another
                        // type.
                        oForm = new BanHang.FrmEditHoaDonBanHang(ChungTu.CreateNew(((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanHang")).ID));
                        break;
                    case "FrmEditHangBanTraLai":
                        // The code passed to GetByMa matches the key minus its FrmEdit prefix
                        // here, as in every voucher case. The lookup depends only on the literal
                        // below, not on the key.
                        oForm = new BanHang.FrmEditHangBanTraLai(ChungTu.CreateNew(((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("HangBanTraLai")).ID));
                        break;
                    //- Chứng từ quỹ
                    case "FrmEditPhieuThu":
                        // Each of the four voucher cases that follow builds its own form in the
                        // QuanLyQuy namespace. Two requests for the same key give two separate
                        // unsaved vouchers, because no OwnedForms scan is made.
                        oForm = new QuanLyQuy.FrmEditPhieuThu(ChungTu.CreateNew(((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("PhieuThu")).ID));
                        break;
                    case "FrmEditPhieuChi":
                        // If the catalogue has no PhieuChi entry, this case throws before any form
                        // exists. The error is shown and logged, and oForm stays null.
                        oForm = new QuanLyQuy.FrmEditPhieuChi(ChungTu.CreateNew(((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("PhieuChi")).ID));
                        break;
                    case "FrmEditGiayBaoCo":
                        // GiayBaoCo is the voucher-type code used for the new ChungTu. Changing
                        // that literal changes the voucher type the form edits, while the key
                        // stays the same.
                        oForm = new QuanLyQuy.FrmEditGiayBaoCo(ChungTu.CreateNew(((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("GiayBaoCo")).ID));
                        break;
                    case "FrmEditGiayBaoNo":
                        oForm = new QuanLyQuy.FrmEditGiayBaoNo(ChungTu.CreateNew(((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("GiayBaoNo")).ID));
                        break;
                    //- Chứng từ kho
                    case "FrmEditPhieuNhapKho":
                        // The three warehouse voucher keys below follow the same create-every-time
                        // rule. Every request starts a new ChungTu of the named type and never
                        // reuses an open editor.
                        oForm = new QuanLyKho.FrmEditPhieuNhapKho(ChungTu.CreateNew(((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho")).ID));
                        break;
                    case "FrmEditPhieuXuatKho":
                        oForm = new QuanLyKho.FrmEditPhieuXuatKho(ChungTu.CreateNew(((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho")).ID));
                        break;
                    case "FrmEditPhieuChuyenKho":
                        // The PhieuChuyenKho code is looked up in the same DanhMucLoaiChungTu
                        // catalogue as the other voucher types. Its form lives in the QuanLyKho
                        // namespace.
                        oForm = new QuanLyKho.FrmEditPhieuChuyenKho(ChungTu.CreateNew(((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("PhieuChuyenKho")).ID));
                        break;
                    //- Kế toán tổng hợp
                    case "FrmEditPhieuKeToan":
                        // From here the KeToanTongHop voucher forms are built. Each takes its new
                        // ChungTu in the constructor, so the voucher exists before the form is
                        // shown.
                        oForm = new KeToanTongHop.FrmEditPhieuKeToan(ChungTu.CreateNew(((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("PhieuKeToan")).ID));
                        break;
                    case "FrmEditPhieuKetChuyenTuDong":
                        // FrmEditPhieuKetChuyenTuDong is opened fresh each time, like the other
                        // editors, even if one is already open.
                        oForm = new KeToanTongHop.FrmEditPhieuKetChuyenTuDong(ChungTu.CreateNew(((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("PhieuKetChuyenTuDong")).ID));
                        break;
                    case "FrmEditPhieuBuTruCongNo":
                        // This is the last create-every-time voucher case; the cases after it keep
                        // one window per form type.
                        oForm = new KeToanTongHop.FrmEditPhieuBuTruCongNo(ChungTu.CreateNew(((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("PhieuBuTruCongNo")).ID));
                        break;
                    //- Hệ thống
                    case "FrmCauHinhTenMayTinh":
                        // Single-window pattern used by most cases below. The loop scans the forms
                        // this window owns and raises the first one of the requested type, or of a
                        // type derived from it, since is matches subclasses. It then returns,
                        // skipping the ownership and show steps after the switch. Example: a
                        // second request for FrmCauHinhTenMayTinh finds the first window here and
                        // only calls BringToFront.
                        foreach (Form frm in OwnedForms)
                        {
                            if (frm is BasicForms.FrmCauHinhTenMayTinh)
                            {
                                frm.BringToFront();
                                // This return leaves CallFunction from inside the try, so nothing
                                // after the switch runs for an already-open form.
                                return;
                            }
                        }
                        // Reached only when the scan found no owned form of this type. The owner
                        // is assigned after the switch, not in this case.
                        oForm = new BasicForms.FrmCauHinhTenMayTinh();
                        break;
                    case "FrmCauHinhTuDongLuuChungTu":
                        // This scan looks only for FrmCauHinhTuDongLuuChungTu, so it can be open
                        // alongside the FrmCauHinhTenMayTinh window from the case above.
                        foreach (Form frm in OwnedForms)
                        {
                            if (frm is BasicForms.FrmCauHinhTuDongLuuChungTu)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        // The type tested in the loop and the type built here must be the same, or
                        // the built one must derive from the tested one. Otherwise the scan never
                        // finds the window it built, and every call opens another.
                        oForm = new BasicForms.FrmCauHinhTuDongLuuChungTu();
                        break;
                    case "FrmGeneralSettings":
                        // An already-open FrmGeneralSettings is only brought forward. This method
                        // does not reset or reload it, so it keeps whatever the user left in it.
                        foreach (Form frm in OwnedForms)
                        {
                            if (frm is BasicForms.FrmGeneralSettings)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new BasicForms.FrmGeneralSettings();
                        break;
                    // DefaultLocalSettings is one of the few keys without the Frm prefix. Callers
                    // must still pass exactly this string, or the call falls to default and
                    // nothing opens.
                    case "DefaultLocalSettings":
                        foreach (Form f in OwnedForms)
                        {
                            if (f is BasicForms.DefaultLocalSettings)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        oForm = new BasicForms.DefaultLocalSettings();
                        break;
                    //- Danh mục
                    case "FrmDanhMucTaiKhoan":
                        // Worked trace for the catalogue forms. The first
                        // CallFunction("FrmDanhMucTaiKhoan") finds no owned form, builds one here,
                        // and the code after the switch sets its owner and shows it. A second call
                        // finds that window in OwnedForms, brings it forward and returns without
                        // building a new list.
                        foreach (Form frm in OwnedForms)
                        {
                            if (frm is ListForms.FrmDanhMucTaiKhoan)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ListForms.FrmDanhMucTaiKhoan();
                        break;
                    case "FrmDanhMucTienTe":
                        // An open FrmDanhMucTienTe is raised as it is. It keeps the data it
                        // already shows, because no reload call is made on the reuse path.
                        foreach (Form frm in OwnedForms)
                        {
                            if (frm is ListForms.FrmDanhMucTienTe)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ListForms.FrmDanhMucTienTe();
                        break;
                    case "FrmDanhMucDoiTuongNghiepVu":
                        // The is test also accepts any form derived from
                        // FrmDanhMucDoiTuongNghiepVu, so an owned subclass instance would block a
                        // new one from opening.
                        foreach (Form frm in OwnedForms)
                        {
                            if (frm is ListForms.FrmDanhMucDoiTuongNghiepVu)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ListForms.FrmDanhMucDoiTuongNghiepVu();
                        break;
                    case "FrmDanhMucKho":
                        // FrmDanhMucKho and FrmDanhMucBep are separate types, so one of each can
                        // be open at the same time. Each scan matches only the type named in its
                        // own case.
                        foreach (Form frm in OwnedForms)
                        {
                            if (frm is ListForms.FrmDanhMucKho)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ListForms.FrmDanhMucKho();
                        break;
                    case "FrmDanhMucBep":
                        foreach (Form frm in OwnedForms)
                        {
                            if (frm is ListForms.FrmDanhMucBep)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ListForms.FrmDanhMucBep();
                        break;
                    case "FrmDanhMucVatTuHangHoa":
                        // The scan stops at the first match. If OwnedForms held more than one
                        // FrmDanhMucVatTuHangHoa, only the first in its enumeration order would be
                        // raised.
                        foreach (Form frm in OwnedForms)
                        {
                            if (frm is ListForms.FrmDanhMucVatTuHangHoa)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ListForms.FrmDanhMucVatTuHangHoa();
                        break;
                    case "FrmDanhMucDangNhap":
                        // FrmDanhMucDangNhap and FrmDanhMucDangXuat are tested as separate types,
                        // so opening one never raises the other.
                        foreach (Form frm in OwnedForms)
                        {
                            if (frm is ListForms.FrmDanhMucDangNhap)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ListForms.FrmDanhMucDangNhap();
                        break;
                    case "FrmDanhMucDangXuat":
                        foreach (Form frm in OwnedForms)
                        {
                            if (frm is ListForms.FrmDanhMucDangXuat)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ListForms.FrmDanhMucDangXuat();
                        break;
                    // The key string is all the caller supplies; the class name appears only in
                    // the is test and the constructor. Renaming FrmDanhMucThueSuat therefore needs
                    // all three places to stay in step.
                    case "FrmDanhMucThueSuat":
                        foreach (Form frm in OwnedForms)
                        {
                            if (frm is ListForms.FrmDanhMucThueSuat)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ListForms.FrmDanhMucThueSuat();
                        break;
                    // When no FrmDanhMucNhomVatTuHangHoa is owned, a new one is built below. It
                    // becomes visible only after the code after the switch assigns the owner and
                    // shows it.
                    case "FrmDanhMucNhomVatTuHangHoa":
                        foreach (Form frm in OwnedForms)
                        {
                            if (frm is ListForms.FrmDanhMucNhomVatTuHangHoa)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ListForms.FrmDanhMucNhomVatTuHangHoa();
                        break;
                    case "FrmDanhMucKetChuyen":
                        foreach (Form frm in OwnedForms)
                        {
                            if (frm is ListForms.FrmDanhMucKetChuyen)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ListForms.FrmDanhMucKetChuyen();
                        break;
                    // The two payment-method catalogues, the one for sales and the one for
                    // purchases, are distinct types. Each keeps its own single window.
                    case "FrmDanhMucPhuongThucThanhToanBanHang":
                        foreach (Form frm in OwnedForms)
                        {
                            if (frm is ListForms.FrmDanhMucPhuongThucThanhToanBanHang)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ListForms.FrmDanhMucPhuongThucThanhToanBanHang();
                        break;
                    case "FrmDanhMucPhuongThucThanhToanMuaHang":
                        foreach (Form frm in OwnedForms)
                        {
                            if (frm is ListForms.FrmDanhMucPhuongThucThanhToanMuaHang)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ListForms.FrmDanhMucPhuongThucThanhToanMuaHang();
                        break;
                    // This key is reached without a right check, because the test at the top
                    // exempts it. It shows the progress window, reloads the catalogues through
                    // DanhMucDoiTuong.ReloadAllDanhMuc and hides the progress window again. oForm
                    // stays null, so nothing is shown afterwards.
                    case "ReloadAllDanhMuc":
                        FrmProgressBar.StartShowProgress();
                        // If this reload throws, FinishShowProgress on the next line is not
                        // reached. Control goes straight to the catch at the end of the method,
                        // which shows and logs the error.
                        Lists.DanhMucDoiTuong.ReloadAllDanhMuc();
                        FrmProgressBar.FinishShowProgress();
                        break;
                    //- Quản lý quỹ
                    case "FrmDanhSachPhieuThu":
                        // The QuanLyQuy list forms below keep one window each. A request while one
                        // is open only raises it.
                        foreach (Form frm in OwnedForms)
                        {
                            if (frm is QuanLyQuy.FrmDanhSachPhieuThu)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new QuanLyQuy.FrmDanhSachPhieuThu();
                        break;
                    case "FrmDanhSachPhieuChi":
                        foreach (Form frm in OwnedForms)
                        {
                            if (frm is QuanLyQuy.FrmDanhSachPhieuChi)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new QuanLyQuy.FrmDanhSachPhieuChi();
                        break;
                    case "FrmDanhSachGiayBaoNo":
                        foreach (Form frm in OwnedForms)
                        {
                            // Unlike the cases around it, this test compares exact types with
                            // GetType(). A form of a class derived from FrmDanhSachGiayBaoNo would
                            // not count as open here, and a new FrmDanhSachGiayBaoNo would be
                            // built.
                            if (frm.GetType() == typeof(QuanLyQuy.FrmDanhSachGiayBaoNo))
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new QuanLyQuy.FrmDanhSachGiayBaoNo();
                        break;
                    case "FrmDanhSachGiayBaoCo":
                        foreach (Form frm in OwnedForms)
                        {
                            // FrmDanhSachGiayBaoCo uses the ordinary is test, so a derived-class
                            // instance would count as already open, unlike the GiayBaoNo case
                            // above.
                            if (frm is QuanLyQuy.FrmDanhSachGiayBaoCo)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new QuanLyQuy.FrmDanhSachGiayBaoCo();
                        break;
                    //- Quản lý kho
                    case "FrmDanhSachPhieuNhapKho":
                        // The warehouse voucher lists keep one window each. The edit keys for the
                        // same vouchers open new windows every time.
                        foreach (Form frm in OwnedForms)
                        {
                            if (frm is QuanLyKho.FrmDanhSachPhieuNhapKho)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new QuanLyKho.FrmDanhSachPhieuNhapKho();
                        break;
                    case "FrmDanhSachPhieuXuatKho":
                        foreach (Form frm in OwnedForms)
                        {
                            if (frm is QuanLyKho.FrmDanhSachPhieuXuatKho)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new QuanLyKho.FrmDanhSachPhieuXuatKho();
                        break;
                    case "FrmDanhSachPhieuChuyenKho":
                        // FrmDanhSachPhieuChuyenKho is scanned and built from the QuanLyKho
                        // namespace, like the two list cases before it.
                        foreach (Form frm in OwnedForms)
                        {
                            if (frm is QuanLyKho.FrmDanhSachPhieuChuyenKho)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new QuanLyKho.FrmDanhSachPhieuChuyenKho();
                        break;
                    case "FrmThongKeChiTietNhapXuatKho":
                        foreach (Form frm in OwnedForms)
                        {
                            // The report form sits several namespaces deep under ReportGenerators.
                            // The switch key is only the short class name, so the key does not
                            // change if the class moves.
                            if (frm is ReportGenerators.QuanLyKho.ThongKeChiTietNhapXuatKho.FrmThongKeChiTietNhapXuatKho)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.QuanLyKho.ThongKeChiTietNhapXuatKho.FrmThongKeChiTietNhapXuatKho();
                        break;
                    #region Chuoi
                    case "FrmThongKeTonTheoNhaCungCap":
                        // Config.KiemTraMaHangTheoNCC picks the report variant. DuocPhep opens
                        // FrmThongKeTonTheoNhaCungCapMireVexSG, and any other value opens the
                        // plain FrmThongKeTonTheoNhaCungCap. The setting is read on each call, and
                        // each branch tests only for its own variant's type.
                        if (Config.KiemTraMaHangTheoNCC == KiemTraMaHangTheoNCC.DuocPhep)
                        {
                            foreach (Form frm in OwnedForms)
                            {
                                if (frm is ReportGenerators.QuanLyKho.ThongKeTonTheoNhaCungCap.FrmThongKeTonTheoNhaCungCapMireVexSG)
                                {
                                    frm.BringToFront();
                                    return;
                                }
                            }
                            // The variant form is built only after the scan above found no open
                            // form of that same variant.
                            oForm = new ReportGenerators.QuanLyKho.ThongKeTonTheoNhaCungCap.FrmThongKeTonTheoNhaCungCapMireVexSG();
                        }
                        else
                        {
                            foreach (Form frm in OwnedForms)
                            {
                                if (frm is ReportGenerators.QuanLyKho.ThongKeTonTheoNhaCungCap.FrmThongKeTonTheoNhaCungCap)
                                {
                                    frm.BringToFront();
                                    return;
                                }
                            }
                            // This branch runs for every KiemTraMaHangTheoNCC value other than
                            // DuocPhep.
                            oForm = new ReportGenerators.QuanLyKho.ThongKeTonTheoNhaCungCap.FrmThongKeTonTheoNhaCungCap();
                        }                            
                        break;
                    #endregion
                    case "FrmThongKeNhapXuatTonTheoNCC_BuuCuc":
                        foreach (Form frm in OwnedForms)
                        {
                            // This report comes from ReportGenerators.MuaHang even though it sits
                            // among the warehouse reports in the switch. The namespace in the is
                            // test and in the constructor must match.
                            if (frm is ReportGenerators.MuaHang.FrmThongKeNhapXuatTonTheoNCC_BuuCuc)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.MuaHang.FrmThongKeNhapXuatTonTheoNCC_BuuCuc();
                        break;
                    //- Mua hàng
                    case "FrmDanhSachHoaDonMuaHang":
                        foreach (Form frm in OwnedForms)
                        {
                            // The MuaHang list forms here keep one window each. The matching
                            // FrmEdit voucher keys above still open new editors every time.
                            if (frm is MuaHang.FrmDanhSachHoaDonMuaHang)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new MuaHang.FrmDanhSachHoaDonMuaHang();
                        break;
                    case "FrmDanhSachHangMuaTraLai":
                        foreach (Form frm in OwnedForms)
                        {
                            if (frm is MuaHang.FrmDanhSachHangMuaTraLai)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new MuaHang.FrmDanhSachHangMuaTraLai();
                        break;
                    //- Report: Mua hàng
                    case "FrmThamSoTongHopHangNhapMua":
                        foreach (Form frm in OwnedForms)
                        {
                            // An open FrmThamSoTongHopHangNhapMua is brought forward with whatever
                            // the user has already entered in it. A new one is built only when
                            // none is owned.
                            if (frm is ReportGenerators.MuaHang.FrmThamSoTongHopHangNhapMua)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.MuaHang.FrmThamSoTongHopHangNhapMua();
                        break;
                    //- Đặt hàng NCC
                    case "FrmCongCuDatHang":
                        foreach (Form frm in OwnedForms)
                        {
                            // FrmCongCuDatHang lives in the nested MuaHang.CongCuDatHang
                            // namespace, and the fully qualified type must be repeated exactly in
                            // both the test and the constructor.
                            if (frm is MuaHang.CongCuDatHang.FrmCongCuDatHang)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new MuaHang.CongCuDatHang.FrmCongCuDatHang();
                        break;
                    case "FrmDanhSachPhieuDatHang ":
                        foreach (Form frm in OwnedForms)
                        {
                            if (frm is MuaHang.FrmDanhSachPhieuDatHang)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new MuaHang.FrmDanhSachPhieuDatHang();
                        break;
                    //- Bảng kê thu mua
                    case "FrmDanhSachBangKeThuMua":
                        foreach (Form frm in OwnedForms)
                        {
                            // FrmDanhSachBangKeThuMua keeps a single owned window. The scan runs
                            // before anything is constructed, so no extra instance is created just
                            // to be discarded.
                            if (frm is MuaHang.FrmDanhSachBangKeThuMua)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new MuaHang.FrmDanhSachBangKeThuMua();
                        break;
                    //- Đánh giá trung bình theo tháng
                    case "FrmThongKeGiaVonTBTheoThang":
                        foreach (Form frm in OwnedForms)
                        {
                            // The average-cost report form is reused if open. Closing it lets the
                            // next request build a fresh one.
                            if (frm is ReportGenerators.MuaHang.FrmThongKeGiaVonTBTheoThang)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.MuaHang.FrmThongKeGiaVonTBTheoThang();
                        break;
                    //- Bán hàng
                    case "FrmDanhSachHoaDonBanHang":
                        foreach (Form frm in OwnedForms)
                        {
                            // The two sales list forms below are independent types, so an open
                            // invoice list does not stop the returns list from opening.
                            if (frm is BanHang.FrmDanhSachHoaDonBanHang)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new BanHang.FrmDanhSachHoaDonBanHang();
                        break;
                    case "FrmDanhSachHangBanTraLai":
                        foreach (Form frm in OwnedForms)
                        {
                            if (frm is BanHang.FrmDanhSachHangBanTraLai)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new BanHang.FrmDanhSachHangBanTraLai();
                        break;
                    //BAN HANG LE
                    case "FrmDanhSachHangBanTraLaiBanLe":
                        foreach (Form frm in OwnedForms)
                        {
                            // FrmDanhSachHangBanTraLaiBanLe is taken from the BanHang namespace,
                            // while the neighbouring BanLe keys use the BanLe namespace. The is
                            // test and the constructor agree on BanHang.
                            if (frm is BanHang.FrmDanhSachHangBanTraLaiBanLe)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new BanHang.FrmDanhSachHangBanTraLaiBanLe();
                        break;
                    case "FrmDanhSachHoaDonBanLe":
                        foreach (Form frm in OwnedForms)
                        {
                            // FrmDanhSachHoaDonBanLe is matched and built from the BanLe
                            // namespace, so it is a different type from the BanHang list forms
                            // above.
                            if (frm is BanLe.FrmDanhSachHoaDonBanLe)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new BanLe.FrmDanhSachHoaDonBanLe();
                        break;
                    //- Report: Bán hàng
                    case "FrmThamSoTongHopHangXuatBan":
                        foreach (Form frm in OwnedForms)
                        {
                            if (frm is ReportGenerators.BanHang.FrmThamSoTongHopHangXuatBan)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.BanHang.FrmThamSoTongHopHangXuatBan();
                        break;
                    // Unlike the FrmEdit voucher keys at the top, FrmEditHoaDonBanLe is built with
                    // no ChungTu argument and is kept to one window. A second request raises the
                    // open editor instead of starting another.
                    case "FrmEditHoaDonBanLe":
                        foreach (Form frm in OwnedForms)
                        {
                            if (frm is BanLe.FrmEditHoaDonBanLe)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new BanLe.FrmEditHoaDonBanLe();
                        break;
                    case "FrmThongKeMuaBanHang":
                        foreach (Form frm in OwnedForms)
                        {
                            // FrmThongKeMuaBanHang is found under ReportGenerators.BanHang, and
                            // only an owned instance of that type stops a new one from being
                            // built.
                            if (frm is ReportGenerators.BanHang.FrmThongKeMuaBanHang)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.BanHang.FrmThongKeMuaBanHang();
                        break;
                    //- Báo Cáo Bán Hàng Nhanh
                    case "FrmThongKeBanHangNhanh":
                        foreach (Form frm in OwnedForms)
                        {
                            // Both fast-sales reports below live in their own sub-namespaces under
                            // ReportGenerators.BanHang. Note the differing spelling
                            // ThongKeBanhangNhanh in this namespace, which the code uses as it
                            // stands.
                            if (frm is ReportGenerators.BanHang.ThongKeBanhangNhanh.FrmThongKeBanHangNhanh)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.BanHang.ThongKeBanhangNhanh.FrmThongKeBanHangNhanh();
                        break;
                    //- Báo Cáo Bán Hàng Theo Hóa Đơn
                    case "FrmThongKeBanHangTheoHoaDon":
                        foreach (Form frm in OwnedForms)
                        {
                            if (frm is ReportGenerators.BanHang.ThongKeBanHangTheoHoaDon.FrmThongKeBanHangTheoHoaDon)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.BanHang.ThongKeBanHangTheoHoaDon.FrmThongKeBanHangTheoHoaDon();
                        break;
                    //- Khác
                    case "FrmThongKeChiTietTheoTaiKhoan":
                        // The reports in this part keep one owned window per type. A request never
                        // closes or replaces an existing report window.
                        foreach (Form frm in OwnedForms)
                        {
                            if (frm is ReportGenerators.Khac.FrmThongKeChiTietTheoTaiKhoan)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.Khac.FrmThongKeChiTietTheoTaiKhoan();
                        break;
                    case "FrmThongKeChuyenKho":
                        foreach (Form frm in OwnedForms)
                        {
                            if (frm is ReportGenerators.QuanLyKho.FrmThongKeChuyenKho)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.QuanLyKho.FrmThongKeChuyenKho();
                        break;
                    #region ====CongNo====
                    case "FrmTongHopCongNoKetHop":
                        foreach (Form frm in OwnedForms)
                        {
                            // Only an owned FrmTongHopCongNoKetHop blocks a new one. A window of
                            // this type that is not owned by this form would not be seen by the
                            // scan.
                            if (frm is ReportGenerators.CongNo.FrmTongHopCongNoKetHop)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.CongNo.FrmTongHopCongNoKetHop();
                        break;
                    #endregion
                    case "FrmDanhSachPhieuKeToan":
                        foreach (Form frm in OwnedForms)
                        {
                            // The three KeToanTongHop list forms that follow are separate types,
                            // each with its own single window.
                            if (frm is KeToanTongHop.FrmDanhSachPhieuKeToan)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new KeToanTongHop.FrmDanhSachPhieuKeToan();
                        break;
                    case "FrmDanhSachPhieuBuTruCongNo":
                        foreach (Form frm in OwnedForms)
                        {
                            if (frm is KeToanTongHop.FrmDanhSachPhieuBuTruCongNo)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new KeToanTongHop.FrmDanhSachPhieuBuTruCongNo();
                        break;
                    case "FrmDanhSachPhieuKetChuyenTuDong":
                        foreach (Form frm in OwnedForms)
                        {
                            if (frm is KeToanTongHop.FrmDanhSachPhieuKetChuyenTuDong)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new KeToanTongHop.FrmDanhSachPhieuKetChuyenTuDong();
                        break;
                    // Either cost-update form counts as already open, whichever one an earlier
                    // call built. Example: with FrmCapNhatGiaXuatKhoBinhQuanGiaQuyen open and
                    // PhuongPhapTinhGiaTonKho since set to another value, this scan still raises
                    // the BinhQuanGiaQuyen window rather than opening FrmCapNhatGiaXuatKhoFIFO.
                    case "FrmCapNhatGiaXuatKho":
                        foreach (Form frm in OwnedForms)
                        {
                            if (frm is QuanLyKho.FrmCapNhatGiaXuatKhoBinhQuanGiaQuyen)
                            {
                                frm.BringToFront();
                                return;
                            }
                            else if (frm is QuanLyKho.FrmCapNhatGiaXuatKhoFIFO)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        // BinhQuanGiaNhap and BinhQuanGiaMua both select
                        // FrmCapNhatGiaXuatKhoBinhQuanGiaQuyen. Every other
                        // PhuongPhapTinhGiaTonKho value falls to FrmCapNhatGiaXuatKhoFIFO, and the
                        // setting is read only when no cost form is open.
                        if (Config.PhuongPhapTinhGiaTonKho == GeneralLibs.PhuongPhapTinhGiaTonKho.BinhQuanGiaNhap || Config.PhuongPhapTinhGiaTonKho == GeneralLibs.PhuongPhapTinhGiaTonKho.BinhQuanGiaMua)
                            oForm = new QuanLyKho.FrmCapNhatGiaXuatKhoBinhQuanGiaQuyen();
                        else
                            oForm = new QuanLyKho.FrmCapNhatGiaXuatKhoFIFO();
                        break;
                    #region ==== Quỹ Tiền Mặt ====
                    case "FrmThamSoSoChiTietQuyTienMat":
                        foreach (Form frm in OwnedForms)
                        {
                            // The cash-book parameter forms in this region are matched by their
                            // ReportGenerators.QuanLyQuy types. An open one is reused with its
                            // current entries.
                            if (frm is ReportGenerators.QuanLyQuy.FrmThamSoSoChiTietQuyTienMat)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.QuanLyQuy.FrmThamSoSoChiTietQuyTienMat();                            
                        break;
                    case "FrmThamSoSoQuyTienMat":
                        foreach (Form frm in OwnedForms)
                        {
                            // FrmThamSoSoQuyTienMat and FrmThamSoSoChiTietQuyTienMat are separate
                            // types, so both can be open at once.
                            if (frm is ReportGenerators.QuanLyQuy.FrmThamSoSoQuyTienMat)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.QuanLyQuy.FrmThamSoSoQuyTienMat();                            
                        break;
                    #endregion
                    #region ==== Thẻ Kho ====
                    case "FrmThamSoTheKho":
                        foreach (Form frm in OwnedForms)
                        {
                            // A request for FrmThamSoTheKho while one is owned only raises it, and
                            // no second form is built.
                            if (frm is ReportGenerators.QuanLyKho.FrmThamSoTheKho)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.QuanLyKho.FrmThamSoTheKho();                            
                        break;
                    #endregion
                    #region ==== Số Chi Tiết Vật Tư Hàng Hóa ====
                    case "FrmThamSoSoChiTietVatTuHangHoa":
                        foreach (Form frm in OwnedForms)
                        {
                            // The same single-window rule as the warehouse report keys around it.
                            // The namespace qualifier is part of the type test, so moving the
                            // class needs both lines changed.
                            if (frm is ReportGenerators.QuanLyKho.FrmThamSoSoChiTietVatTuHangHoa)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.QuanLyKho.FrmThamSoSoChiTietVatTuHangHoa();
                        break;
                    #endregion
                    #region ==== Thống Kê Hàng Tồn ====
                    case "FrmThamSoThongKeHangTon":
                        foreach (Form frm in OwnedForms)
                        {
                            // An open FrmThamSoThongKeHangTon is raised, and the method returns
                            // before the ownership and show step.
                            if (frm is ReportGenerators.QuanLyKho.FrmThamSoThongKeHangTon)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.QuanLyKho.FrmThamSoThongKeHangTon();
                        break;
                    #endregion
                    #region ==== Tổng Hợp Nhập Xuất Tồn ====
                    case "FrmThamSoTongHopNhapXuatTon":
                        foreach (Form frm in OwnedForms)
                        {
                            // FrmThamSoTongHopNhapXuatTon is built only when the scan finds no
                            // owned instance of it.
                            if (frm is ReportGenerators.QuanLyKho.FrmThamSoTongHopNhapXuatTon)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.QuanLyKho.FrmThamSoTongHopNhapXuatTon();
                        break;
                    #endregion
                    #region ==== Tổng Hợp Hàng Nhập Kho ====
                    case "FrmThamSoTongHopHangNhapKho":
                        foreach (Form frm in OwnedForms)
                        {
                            // The receipt and issue summary parameter forms, this one and the
                            // next, are separate types, and each keeps its own window.
                            if (frm is ReportGenerators.QuanLyKho.FrmThamSoTongHopHangNhapKho)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.QuanLyKho.FrmThamSoTongHopHangNhapKho();
                        break;
                    #endregion
                    #region ==== Tổng Hợp Hàng Xuất Kho ====
                    case "FrmThamSoTongHopHangXuatKho":
                        foreach (Form frm in OwnedForms)
                        {
                            if (frm is ReportGenerators.QuanLyKho.FrmThamSoTongHopHangXuatKho)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.QuanLyKho.FrmThamSoTongHopHangXuatKho();
                        break;
                    #endregion
                    #region ==== Báo Cáo Tồn Kho ====
                    case "FrmThamSoBaoCaoTonKho":
                        foreach (Form frm in OwnedForms)
                        {
                            // Only the type FrmThamSoBaoCaoTonKho, or a subclass of it, stops a
                            // new instance from being built.
                            if (frm is ReportGenerators.QuanLyKho.FrmThamSoBaoCaoTonKho)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.QuanLyKho.FrmThamSoBaoCaoTonKho();
                        break;
                    #endregion
                    #region ==== Báo Cáo Tình Hình Tiêu Thụ Mặt Hàng
                    case "FrmThamSoBaoCaoTinhHinhTieuThuMatHang":
                        foreach (Form frm in OwnedForms)
                        {
                            // The consumption report form is reused if already owned, and the
                            // return skips the show call for it.
                            if (frm is ReportGenerators.QuanLyKho.FrmThamSoBaoCaoTinhHinhTieuThuMatHang)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.QuanLyKho.FrmThamSoBaoCaoTinhHinhTieuThuMatHang();
                        break;
                    #endregion
                    #region ==== Tồn Mat Hang ====
                    case "FrmThamSoTonMatHang":
                        foreach (Form frm in OwnedForms)
                        {
                            // FrmThamSoTonMatHang is looked up under ReportGenerators.QuanLyKho,
                            // like the other warehouse parameter forms.
                            if (frm is ReportGenerators.QuanLyKho.FrmThamSoTonMatHang)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.QuanLyKho.FrmThamSoTonMatHang();
                        break;
                    #endregion
                    #region ==== Số Chi Tiết Bán Hàng ====
                    case "FrmThamSoSoChiTietBanHang":
                        foreach (Form frm in OwnedForms)
                        {
                            // The sales detail parameter form sits under ReportGenerators.BanHang,
                            // not under the warehouse reports that surround it in the switch.
                            if (frm is ReportGenerators.BanHang.FrmThamSoSoChiTietBanHang)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.BanHang.FrmThamSoSoChiTietBanHang();
                        break;
                    #endregion
                    #region ==== Bảng Kê Chi Tiết Công Nợ ====
                    case "FrmThamSoBangKeChiTietCongNo":
                        foreach (Form frm in OwnedForms)
                        {
                            // The debt listing form is one of several CongNo reports here, and
                            // each holds a separate single window.
                            if (frm is ReportGenerators.CongNo.FrmThamSoBangKeChiTietCongNo)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.CongNo.FrmThamSoBangKeChiTietCongNo();
                        break;
                    #endregion
                    #region ==== Sổ Nhật Ký Thu Tiền ====
                    case "FrmThamSoSoNhatKyThuTien":
                        foreach (Form frm in OwnedForms)
                        {
                            // The receipt journal and payment journal parameter forms are separate
                            // types, so opening one does not raise the other.
                            if (frm is ReportGenerators.QuanLyQuy.FrmThamSoSoNhatKyThuTien)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.QuanLyQuy.FrmThamSoSoNhatKyThuTien();
                        break;
                    #endregion
                    #region ==== Sổ Nhật Ký Chi Tiền ====
                    case "FrmThamSoSoNhatKyChiTien":
                        foreach (Form frm in OwnedForms)
                        {
                            if (frm is ReportGenerators.QuanLyQuy.FrmThamSoSoNhatKyChiTien)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.QuanLyQuy.FrmThamSoSoNhatKyChiTien();
                        break;
                    #endregion
                    #region ==== Sổ Nhật Kỳ Mua Hàng ====
                    case "FrmThamSoSoNhatKyMuaHang":
                        foreach (Form frm in OwnedForms)
                        {
                            // FrmThamSoSoNhatKyMuaHang comes from ReportGenerators.MuaHang, and
                            // FrmThamSoSoNhatKyBanHang below comes from ReportGenerators.BanHang.
                            if (frm is ReportGenerators.MuaHang.FrmThamSoSoNhatKyMuaHang)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.MuaHang.FrmThamSoSoNhatKyMuaHang();
                        break;
                    #endregion
                    #region ==== Sổ Nhật Ký Bán Hàng====
                    case "FrmThamSoSoNhatKyBanHang":
                        foreach (Form frm in OwnedForms)
                        {
                            if (frm is ReportGenerators.BanHang.FrmThamSoSoNhatKyBanHang)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.BanHang.FrmThamSoSoNhatKyBanHang();
                        break;
                    #endregion
                    #region ==== Báo Cáo Velletix Doanh Lãi Lỗ ====
                    case "FrmThamSoBaoCaoVelletixDoanhLaiLo":
                        foreach (Form frm in OwnedForms)
                        {
                            // This profit-and-loss parameter form is declared directly in
                            // ReportGenerators, with no sub-namespace.
                            if (frm is ReportGenerators.FrmThamSoBaoCaoVelletixDoanhLaiLo)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.FrmThamSoBaoCaoVelletixDoanhLaiLo();
                        break;
                    #endregion
                    #region ==== Tổng hợp tiền hàng theo nhà cung cấp ====
                    case "FrmTongHopTienHangTheoNhaCungCap":
                        foreach (Form frm in OwnedForms)
                        {
                            // FrmTongHopTienHangTheoNhaCungCap shares the ThongKeTonTheoNhaCungCap
                            // namespace with the two supplier stock reports. It is a separate type
                            // and is not affected by the KiemTraMaHangTheoNCC switch.
                            if (frm is ReportGenerators.QuanLyKho.ThongKeTonTheoNhaCungCap.FrmTongHopTienHangTheoNhaCungCap)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.QuanLyKho.ThongKeTonTheoNhaCungCap.FrmTongHopTienHangTheoNhaCungCap();
                        break;
                    #endregion
                    #region ==== Sổ Chi Tiết Công Nợ ====
                    case "FrmThamSoSoChiTietCongNo":
                        foreach (Form frm in OwnedForms)
                        {
                            // The debt detail form is reused when open. A new one is built only
                            // after the scan has checked every owned form without a match.
                            if (frm is ReportGenerators.CongNo.FrmThamSoSoChiTietCongNo)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.CongNo.FrmThamSoSoChiTietCongNo();
                        break;
                    #endregion
                    #region ==== Sổ Chi Tiết Thanh Toán ====
                    case "FrmThamSoSoChiTietThanhToan":
                        foreach (Form frm in OwnedForms)
                        {
                            // FrmThamSoSoChiTietThanhToan sits under ReportGenerators.BanHang
                            // despite being grouped with the debt reports in the switch.
                            if (frm is ReportGenerators.BanHang.FrmThamSoSoChiTietThanhToan)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.BanHang.FrmThamSoSoChiTietThanhToan();
                        break;
                    #endregion
                    #region== Bảng Kê Công Nợ Theo Tài Khoản ===
                    case "FrmThamSoBangKeCongNoTheoTaiKhoan":
                        foreach (Form frm in OwnedForms)
                        {
                            // The debt-by-account parameter form keeps one owned window.
                            if (frm is ReportGenerators.CongNo.FrmThamSoBangKeCongNoTheoTaiKhoan)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.CongNo.FrmThamSoBangKeCongNoTheoTaiKhoan();
                        break;
                    #endregion
                    #region ==== Báo Cáo Chi Tiết Công Nợ Kết Hợp ====
                    case "FrmChiTietCongNoKetHop":
                        foreach (Form frm in OwnedForms)
                        {
                            // FrmChiTietCongNoKetHop and FrmTongHopCongNoKetHop are distinct
                            // types, so the detail and summary can be open together.
                            if (frm is ReportGenerators.CongNo.FrmChiTietCongNoKetHop)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.CongNo.FrmChiTietCongNoKetHop();
                        break;
                    #endregion
                    #region ==== Bảng Cân Đối Kế Toán
                    case "FrmThamSoBangCanDoiKeToan":
                        foreach (Form frm in OwnedForms)
                        {
                            // The financial statement parameter forms in
                            // ReportGenerators.BaoCaoTaiChinh each keep one window.
                            if (frm is ReportGenerators.BaoCaoTaiChinh.FrmThamSoBangCanDoiKeToan)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.BaoCaoTaiChinh.FrmThamSoBangCanDoiKeToan();
                        break;
                    #endregion
                    #region ==== Bảng Kết Quả Hoạt Động Velletix Doanh====
                    case "FrmThamSoBaoCaoKetQuaHoatDongVelletixDoanh":
                        foreach (Form frm in OwnedForms)
                        {
                            // This results report is taken from ReportGenerators.Khac, not
                            // BaoCaoTaiChinh, even though it sits between the financial statements
                            // in the switch.
                            if (frm is ReportGenerators.Khac.FrmThamSoBaoCaoKetQuaHoatDongVelletixDoanh)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.Khac.FrmThamSoBaoCaoKetQuaHoatDongVelletixDoanh();
                        break;
                    #endregion
                    #region ==== Báo Cáo Lưu Chuyển Tiền Tệ Trực Tiếp ====
                    case "FrmThamSoBaoCaoLuuChuyenTienTeTrucTiep":
                        foreach (Form frm in OwnedForms)
                        {
                            // The direct and indirect cash flow parameter forms are separate
                            // types, so one of each may be open.
                            if (frm is ReportGenerators.BaoCaoTaiChinh.FrmThamSoBaoCaoLuuChuyenTienTeTrucTiep)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.BaoCaoTaiChinh.FrmThamSoBaoCaoLuuChuyenTienTeTrucTiep();
                        break;
                    #endregion
                    #region ==== Báo Cáo Lưu Chuyển Tiền Tệ Gián Tiếp ====
                    case "FrmThamSoBaoCaoLuuChuyenTienTeGianTiep":
                        foreach (Form frm in OwnedForms)
                        {
                            if (frm is ReportGenerators.BaoCaoTaiChinh.FrmThamSoBaoCaoLuuChuyenTienTeGianTiep)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.BaoCaoTaiChinh.FrmThamSoBaoCaoLuuChuyenTienTeGianTiep();
                        break;
                    #endregion
                    #region ==== Tổng hợp hàng ký gửi ====
                    case "FrmThamSoBaoCaoTongHopHangKyGui":
                        foreach (Form frm in OwnedForms)
                        {
                            // FrmThamSoBaoCaoTongHopHangKyGui is declared directly in
                            // ReportGenerators and is matched by that exact qualified name.
                            if (frm is ReportGenerators.FrmThamSoBaoCaoTongHopHangKyGui)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.FrmThamSoBaoCaoTongHopHangKyGui();
                        break;
                    #endregion
                    #region ==== Lịch Sử Mua Hàng ====
                    case "FrmThongKeMuaHang":
                        foreach (Form frm in OwnedForms)
                        {
                            // The purchase history report keeps one owned window, and a request
                            // while it is open only raises it.
                            if (frm is ReportGenerators.MuaHang.FrmThongKeMuaHang)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.MuaHang.FrmThongKeMuaHang();
                        break;
                    #endregion
                    #region ==== THONG KE THEO CA NCC ====
                    case "FrmThongKeTheoCaNCCDeIn":
                        foreach (Form frm in OwnedForms)
                        {
                            // FrmThongKeTheoCaNCCDeIn is found in ReportGenerators.MuaHang and is
                            // reused if already owned.
                            if (frm is ReportGenerators.MuaHang.FrmThongKeTheoCaNCCDeIn)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.MuaHang.FrmThongKeTheoCaNCCDeIn();
                        break;
                    #endregion
                    #region ==== Lịch Sử Bán Hàng ====
                    case "FrmThongKeBanHang":
                        foreach (Form frm in OwnedForms)
                        {
                            // FrmThongKeBanHang is reused when open. Closing it lets the next call
                            // build a new instance.
                            if (frm is ReportGenerators.BanHang.FrmThongKeBanHang)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.BanHang.FrmThongKeBanHang();
                        break;
                    #endregion
                    #region ==== BanLe ====
                    case "FrmThongKeBanLe":
                        foreach (Form frm in OwnedForms)
                        {
                            // The two retail reports here live in
                            // ReportGenerators.BanHang.ThongKeBanHangLe. Each has its own key and
                            // its own single window.
                            if (frm is ReportGenerators.BanHang.ThongKeBanHangLe.FrmThongKeBanLe)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.BanHang.ThongKeBanHangLe.FrmThongKeBanLe();
                        break;
                    case "FrmThongKeBanLeTongHop":
                        foreach (Form frm in OwnedForms)
                        {
                            if (frm is ReportGenerators.BanHang.ThongKeBanHangLe.FrmThongKeBanLeTongHop)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.BanHang.ThongKeBanHangLe.FrmThongKeBanLeTongHop();
                        break;
                    #endregion
                    #region ==== NHẬP XUẤT TỒN ====
                    case "FrmThongKeNhapXuatTon":
                        foreach (Form frm in OwnedForms)
                        {
                            // This FrmThongKeNhapXuatTon is the one under
                            // ReportGenerators.MuaHang, a different type from the all-warehouses
                            // report under QuanLyKho.ThongKeNhapXuatTon further down.
                            if (frm is ReportGenerators.MuaHang.FrmThongKeNhapXuatTon)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.MuaHang.FrmThongKeNhapXuatTon();
                        break;
                    #endregion
                    #region ==== Theo Dõi Giá Nhập Hàng Hóa Theo Nhà Cung Cấp ====
                    case "FrmThongKeHangMoiTheoNhaCungCap":
                        foreach (Form frm in OwnedForms)
                        {
                            // The supplier and customer price-tracking reports are separate types
                            // under ReportGenerators.Khac, so both can be open together.
                            if (frm is ReportGenerators.Khac.ThongKeHangMoiTheoNhaCungCap.FrmThongKeHangMoiTheoNhaCungCap)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.Khac.ThongKeHangMoiTheoNhaCungCap.FrmThongKeHangMoiTheoNhaCungCap();
                        break;
                    #endregion
                    #region ==== Theo Dõi Giá Bán Hàng Theo Khách Hàng ====
                    case "FrmThongKeHangMoiTheoKhachHang":
                        foreach (Form frm in OwnedForms)
                        {
                            if (frm is ReportGenerators.Khac.ThongKeHangMoiTheoKhachHang.FrmThongKeHangMoiTheoKhachHang)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.Khac.ThongKeHangMoiTheoKhachHang.FrmThongKeHangMoiTheoKhachHang();
                        break;
                    #endregion
                    #region ==== Thống Kê Nhập-Xuất-Tồn(Liệt Kê Ở Toàn Bộ Các Kho) ====
                    case "FrmThongKeNhapXuatTonLietKeToanBoCacKho":
                        foreach (Form frm in OwnedForms)
                        {
                            // The all-warehouses report is matched by its full nested type name.
                            // Only an owned instance of that exact type, or a subclass, is raised.
                            if (frm is ReportGenerators.QuanLyKho.ThongKeNhapXuatTon.FrmThongKeNhapXuatTonLietKeToanBoCacKho)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.QuanLyKho.ThongKeNhapXuatTon.FrmThongKeNhapXuatTonLietKeToanBoCacKho();
                        break;
                    #endregion
                    #region ==== Khóa Sổ ====
                    case "FrmSoDuTonKhoKhoaSo":
                        foreach (Form frm in OwnedForms)
                        {
                            // The KeToanTongHop period-closing and re-posting forms below each
                            // keep one window. A second request never starts a second run form.
                            if (frm is KeToanTongHop.FrmSoDuTonKhoKhoaSo)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new KeToanTongHop.FrmSoDuTonKhoKhoaSo();
                        break;
                    #endregion
                    #region ==== Ghi Sổ Lại Các Chứng Từ ====
                    case "FrmGhiSoLaiCacChungTu":
                        foreach (Form frm in OwnedForms)
                        {
                            if (frm is KeToanTongHop.FrmGhiSoLaiCacChungTu)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new KeToanTongHop.FrmGhiSoLaiCacChungTu();
                        break;
                    #endregion
                    case "FrmDanhMucMayTinh":
                        foreach (Form frm in OwnedForms)
                        {
                            // The computer catalogue form keeps one owned window like the other
                            // list forms.
                            if (frm is ListForms.FrmDanhMucMayTinh)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ListForms.FrmDanhMucMayTinh();
                        break;
                    case "Help":
                        // Passes the path of Help.pdf under CommonLib.ThuMucGoc to Process.Start,
                        // joined with a literal backslash. No form is created, so oForm stays
                        // null; any exception from starting the process is caught at the end,
                        // shown and logged.
                        System.Diagnostics.Process.Start(CommonLib.ThuMucGoc + "\\Help.pdf");
                        break;
                    //- Cấu hình giao diện chứng từ
                    case "FrmCauHinhGiaoDienChungTu":
                        // The key FrmCauHinhGiaoDienChungTu opens a class named
                        // FrmCauHinhFormChungTu. The key and the class name differ, so searching
                        // for one will not turn up the other.
                        foreach (Form frm in OwnedForms)
                        {
                            if (frm is BasicForms.FrmCauHinhFormChungTu)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new BasicForms.FrmCauHinhFormChungTu();
                        break;
                    case "FrmDsUser":
                        foreach (Form frm in OwnedForms)
                        {
                            // The user and role lists are separate types, so both can be open
                            // together.
                            if (frm is ListForms.FrmDsUser)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ListForms.FrmDsUser();
                        break;
                    case "FrmDsRole":
                        foreach (Form frm in OwnedForms)
                        {
                            if (frm is ListForms.FrmDsRole)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ListForms.FrmDsRole();
                        break;
                    case "FrmNamTaiChinh":
                        foreach (Form frm in OwnedForms)
                        {
                            // FrmNamTaiChinh keeps one owned window, and an open one is raised
                            // unchanged.
                            if (frm is BasicForms.FrmNamTaiChinh)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new BasicForms.FrmNamTaiChinh();
                        break;
                    case "FrmEditCachTinhGiaHangTonKho":
                        foreach (Form frm in OwnedForms)
                        {
                            // This costing configuration form lives in QuanLyKho. It is not one of
                            // the two cost-update forms chosen by PhuongPhapTinhGiaTonKho above.
                            if (frm is QuanLyKho.FrmEditCachTinhGiaHangTonKho)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new QuanLyKho.FrmEditCachTinhGiaHangTonKho();
                        break;
                    case "FrmDsNhatKySuDung":
                        foreach (Form frm in OwnedForms)
                        {
                            // The usage log list is reused if already open. A new one is built
                            // only when none is owned.
                            if (frm is ListForms.FrmDsNhatKySuDung)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ListForms.FrmDsNhatKySuDung();
                        break;
                    case "FrmBackupDb":
                        foreach (Form frm in OwnedForms)
                        {
                            // The backup and restore forms are different types, so an open backup
                            // window does not stop the restore window from opening.
                            if (frm is BasicForms.FrmBackupDb)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new BasicForms.FrmBackupDb();
                        break;
                    case "FrmRestoreDb":
                        foreach (Form frm in OwnedForms)
                        {
                            if (frm is BasicForms.FrmRestoreDb)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new BasicForms.FrmRestoreDb();
                        break;
                    case "FrmThongTinDoanhNghiep":
                        foreach (Form frm in OwnedForms)
                        {
                            // FrmThongTinDoanhNghiep is written without a namespace qualifier, so
                            // it resolves through Portal1 or the using directives of this file.
                            if (frm is FrmThongTinDoanhNghiep)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new FrmThongTinDoanhNghiep();
                        break;
                    case "FrmCauHinhTaiKhoanMacDinh":
                        foreach (Form frm in OwnedForms)
                        {
                            // The default-account configuration form keeps one owned window.
                            if (frm is BasicForms.FrmCauHinhTaiKhoanMacDinh)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new BasicForms.FrmCauHinhTaiKhoanMacDinh();
                        break;
                    case "FrmDanhSachPhieuKiemKe":
                        foreach (Form frm in OwnedForms)
                        {
                            // The three KiemKe stock-count forms each keep their own single
                            // window.
                            if (frm is KiemKe.FrmDanhSachPhieuKiemKe)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new KiemKe.FrmDanhSachPhieuKiemKe();
                        break;
                    case "FrmThongKeHangDaKiemKe":
                        foreach (Form frm in OwnedForms)
                        {
                            // The key FrmThongKeHangDaKiemKe opens the class
                            // FrmThongKeHangDaKiemKe_SoSanh. Callers must pass the key, not the
                            // class name.
                            if (frm is KiemKe.FrmThongKeHangDaKiemKe_SoSanh)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new KiemKe.FrmThongKeHangDaKiemKe_SoSanh();
                        break;
                    case "FrmTheKhoHangKiemKe":
                        foreach (Form frm in OwnedForms)
                        {
                            if (frm is KiemKe.FrmTheKhoHangKiemKe)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new KiemKe.FrmTheKhoHangKiemKe();
                        break;
                    #region ==== Chương Trình Khuyến Mãi ====
                    case "FrmDanhSachChuongTrinhKhuyenMaiTheoThoiGian":
                        foreach (Form frm in OwnedForms)
                        {
                            // The three promotion list forms in this region are separate KhuyenMai
                            // types, so each can be open at the same time as the others.
                            if (frm is KhuyenMai.FrmDanhSachChuongTrinhKhuyenMaiTheoThoiGian)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new KhuyenMai.FrmDanhSachChuongTrinhKhuyenMaiTheoThoiGian();
                        break;
                    case "FrmDanhSachChuongTrinhKhuyenMaiTheoThoiGian_NhomHang":
                        foreach (Form frm in OwnedForms)
                        {
                            if (frm is KhuyenMai.FrmDanhSachChuongTrinhKhuyenMaiTheoThoiGian_NhomHang)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new KhuyenMai.FrmDanhSachChuongTrinhKhuyenMaiTheoThoiGian_NhomHang();
                        break;
                    case "FrmDanhSachChuongTrinhKhuyenMaiTheoTongTienTichLuy":
                        foreach (Form frm in OwnedForms)
                        {
                            if (frm is KhuyenMai.FrmDanhSachChuongTrinhKhuyenMaiTheoTongTienTichLuy)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new KhuyenMai.FrmDanhSachChuongTrinhKhuyenMaiTheoTongTienTichLuy();
                        break;
                    case "FrmThongKeHangKhuyenMai":
                        foreach (Form frm in OwnedForms)
                        {
                            // FrmThongKeHangKhuyenMai lives in the nested KhuyenMai.CustomReports
                            // namespace, which must be repeated in both the test and the
                            // constructor.
                            if (frm is KhuyenMai.CustomReports.FrmThongKeHangKhuyenMai)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new KhuyenMai.CustomReports.FrmThongKeHangKhuyenMai();
                        break;
                    #endregion
                    case "FrmTongHopDalviLin":
                        foreach (Form frm in OwnedForms)
                        {
                            // FrmTongHopDalviLin is found under ReportGenerators.CongNo and keeps
                            // one owned window.
                            if (frm is ReportGenerators.CongNo.FrmTongHopDalviLin)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.CongNo.FrmTongHopDalviLin();
                        break;
                    #region ==== NHẬT KÝ THU CHI ====
                    // BIMainForm is one of the few keys without the Frm prefix. It and the two
                    // BI.SoQuyTienMat journal forms below are separate types, so each can be open
                    // alongside the others.
                    case "BIMainForm":
                        foreach (Form frm in OwnedForms)
                        {
                            if (frm is BI.BIMainForm)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new BI.BIMainForm();
                        break;
                    case "FrmNhatKyThuTien":
                        foreach (Form frm in OwnedForms)
                        {
                            if (frm is BI.SoQuyTienMat.FrmNhatKyThuTien)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new BI.SoQuyTienMat.FrmNhatKyThuTien();
                        break;
                    case "FrmNhatKyChiTien":
                        foreach (Form frm in OwnedForms)
                        {
                            if (frm is BI.SoQuyTienMat.FrmNhatKyChiTien)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new BI.SoQuyTienMat.FrmNhatKyChiTien();
                        break;
                    #endregion
                    case "FrmThongKeHangXoaBanLe":
                        foreach (Form frm in OwnedForms)
                        {
                            // The deleted-retail-items report is reused if already owned.
                            if (frm is ReportGenerators.Khac.FrmThongKeHangXoaBanLe)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.Khac.FrmThongKeHangXoaBanLe();
                        break;
                    case "FrmQuanLyHanSuDung":
                        foreach (Form frm in OwnedForms)
                        {
                            // FrmQuanLyHanSuDung comes from ReportGenerators.HanSuDung and keeps
                            // one owned window.
                            if (frm is ReportGenerators.HanSuDung.FrmQuanLyHanSuDung)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.HanSuDung.FrmQuanLyHanSuDung();
                        break;
                    case "FrmDanhSachBaoGiaNhaCungCap":
                        foreach (Form frm in OwnedForms)
                        {
                            // The three quotation lists below, for suppliers, customers and daily
                            // quotations, are distinct ListForms types, each with a single window.
                            if (frm is ListForms.FrmDanhSachBaoGiaNhaCungCap)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ListForms.FrmDanhSachBaoGiaNhaCungCap();
                        break;
                    case "FrmDanhSachBaoGiaKhachHang":
                        foreach (Form frm in OwnedForms)
                        {
                            if (frm is ListForms.FrmDanhSachBaoGiaKhachHang)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ListForms.FrmDanhSachBaoGiaKhachHang();
                        break;
                    case "FrmDanhSachBaoGiaHangNgay":
                        foreach (Form frm in OwnedForms)
                        {
                            if (frm is ListForms.FrmDanhSachBaoGiaHangNgay)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ListForms.FrmDanhSachBaoGiaHangNgay();
                        break;
                    case "FrmThongKeBaoGiaMaxMin":
                        foreach (Form frm in OwnedForms)
                        {
                            // FrmThongKeBaoGiaMaxMin is declared directly in ReportGenerators and
                            // is matched by that name.
                            if (frm is ReportGenerators.FrmThongKeBaoGiaMaxMin)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.FrmThongKeBaoGiaMaxMin();
                        break;
                    case "FrmCongNoChiTiet_DalviLin":
                        foreach (Form frm in OwnedForms)
                        {
                            // FrmCongNoChiTiet_DalviLin and FrmTongHopDalviLin are different
                            // types, so the detail and summary can be open together.
                            if (frm is ReportGenerators.CongNo.FrmCongNoChiTiet_DalviLin)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.CongNo.FrmCongNoChiTiet_DalviLin();
                        break;

                    #region Thống kê hàng mua lệch báo giá tổng hợp
                    case "FrmThongKeHangMuaLechBaoGiaHangNgay":
                        foreach (Form frm in OwnedForms)
                        {
                            // The quotation deviation report is raised if open and built only when
                            // none is owned.
                            if (frm is ReportGenerators.MuaHang.FrmThongKeHangMuaLechBaoGiaHangNgay)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.MuaHang.FrmThongKeHangMuaLechBaoGiaHangNgay();
                        break;
                    #endregion

                    case "FrmBangTongHopDoanhThuChoTungBoPhan":
                        foreach (Form frm in OwnedForms)
                        {
                            // FrmBangTongHopDoanhThuChoTungBoPhan is taken from the BI namespace
                            // like BIMainForm, but as its own type it does not block or raise that
                            // window.
                            if (frm is BI.FrmBangTongHopDoanhThuChoTungBoPhan)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new BI.FrmBangTongHopDoanhThuChoTungBoPhan();
                        break;


                    #region Bang Đánh Giá Tình Hình Thanh Toán
                    case "FrmBangDanhGiaTinhHinhCongNo":
                        foreach (Form frm in OwnedForms)
                        {
                            // This payment assessment form sits in a nested
                            // CongNo.BangDanhGiaTinhHinhThanhToan namespace, and the full name
                            // must match in both places.
                            if (frm is ReportGenerators.CongNo.BangDanhGiaTinhHinhThanhToan.FrmBangDanhGiaTinhHinhCongNo)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.CongNo.BangDanhGiaTinhHinhThanhToan.FrmBangDanhGiaTinhHinhCongNo();
                        break;
                    #endregion

                    case "FrmThongKeCacMatHangKhongBanDuoc":
                        foreach (Form frm in OwnedForms)
                        {
                            // The three ThongKe reports at the end of the switch each keep one
                            // owned window.
                            if (frm is ReportGenerators.ThongKe.FrmThongKeCacMatHangKhongBanDuoc)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.ThongKe.FrmThongKeCacMatHangKhongBanDuoc();
                        break;

                    case "FrmThongKeHangBanChay":
                        foreach (Form frm in OwnedForms)
                        {
                            if (frm is ReportGenerators.ThongKe.FrmThongKeHangBanChay)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.ThongKe.FrmThongKeHangBanChay();
                        break;
                        
                    case "FrmThongKeDoanhSoBanHangTheoNCC":
                        foreach (Form frm in OwnedForms)
                        {
                            if (frm is ReportGenerators.ThongKe.FrmThongKeDoanhSoBanHangTheoNCC)
                            {
                                frm.BringToFront();
                                return;
                            }
                        }
                        oForm = new ReportGenerators.ThongKe.FrmThongKeDoanhSoBanHangTheoNCC();
                        break;
                    // Any key not listed falls here and leaves oForm null, so the method ends
                    // without opening anything or reporting the unknown key.
                    default:
                        break;
                }
                #endregion
                // Reached with a form only when a case built a new one. Cases that raised an
                // existing window have already returned, and ReloadAllDanhMuc, Help and unknown
                // keys leave oForm null.
                if (oForm != null)
                {
                    // Owned by this window, so the OwnedForms lookups above find it on the next call.
                    if (!oForm.IsDisposed) oForm.Owner = this;
                    // The IsDisposed guard covers only the Owner assignment; ShowToFront is called
                    // in either case. A form that is already disposed gets no owner, so later
                    // scans will not find it.
                    CommonLib.ShowToFront(oForm);
                }
            }
            catch (Exception ex)
            {
                // Errors from any case, from a form constructor or from showing the form are
                // displayed and logged here and not rethrown. The caller cannot tell from this
                // method whether a window opened, unlike the permission stage, whose errors
                // propagate.
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
    }
}
