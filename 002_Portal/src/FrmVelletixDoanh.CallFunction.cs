/*
 * Routes a string identifier to the screen or action it names, after a per-user rights check.
 * CallFunction first looks up the current user's right for the identifier and returns silently on
 * Right.None. A switch then builds at most one form into FormToShow. Voucher editors get a new
 * blank ChungTu and a subscription to FrmVelletixDoanh_RequestAddNewFromPortal. Most other screens
 * are kept to one instance by scanning OwnedForms and raising an open match instead. A built form
 * is made owned by this portal and passed to CommonLib.ShowToFront, and errors after the rights
 * check go to FrmExceptionNotifier.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using GeneralLibs;
using DevExpress.XtraBars.Ribbon;
using CustomControls;
using CustomSecurity;
using QuanLyKho;
using ReportGenerators;


namespace Portal
{
    public partial class FrmVelletixDoanh : RibbonForm
    {    
        #region Cac ham goi chuc nang
        /// <summary>
        /// The identifier is matched exactly and case-sensitively against the case labels, because
        /// a C# string switch compares ordinally. An identifier with no case still goes through the
        /// rights lookup and then does nothing, since FormToShow stays null. The method returns
        /// void and tells the caller nothing when it refuses, when a voucher is blocked, or when it
        /// reuses an existing window.
        /// </summary>
        public void CallFunction(string function)
        {
            // This first stage sits outside the try that reports to FrmExceptionNotifier. Errors
            // from the rights lookup are therefore rethrown to the caller rather than shown here,
            // so callers must be ready for a CustomException or an Exception.
            try
            {
                // ReloadAllDanhMuc is the only identifier that skips the rights lookup, so it runs
                // for any current user. Every other identifier is looked up by its exact string,
                // including identifiers that no case handles.
                if (function!="ReloadAllDanhMuc")
                {
                    // The right is keyed by the same string the switch uses. Renaming a case label
                    // therefore also changes which right is consulted for that screen.
                    CustomSecurity.Right Right = CustomSecurity.User.CurUser.GetRight(function);
                    // Only Right.None blocks. Any other value lets the call proceed, and this
                    // method makes no further distinction between rights. The refusal is silent:
                    // no message is shown and nothing is thrown.
                    if (Right == CustomSecurity.Right.None)
                        return;
                }
            }
            catch (System.Data.SqlClient.SqlException SqlEx)
            {
                // A database failure during the rights lookup becomes a CustomException whose text
                // comes from GetSqlExceptionMessage. Callers thus receive that type for SQL errors
                // instead of a raw SqlException.
                throw new GeneralLibs.CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(SqlEx));
            }
            catch (Exception Ex)
            {
                // A CustomException is rethrown as the same object. Any other exception is
                // replaced by a plain Exception that carries only the original message, so the
                // caller gets neither the original type nor an inner exception.
                if (Ex is GeneralLibs.CustomException)
                    throw Ex;
                else
                    throw new Exception( Ex.Message );
            }

            // From here on, every exception is caught and passed to
            // FrmExceptionNotifier.ShowAndLog instead of reaching the caller. That covers voucher
            // type lookups, form constructors, the reload and ShowToFront.
            try
            {
                // FormToShow stays null for cases that act directly (ReloadAllDanhMuc, Help), for
                // cases that return early, and for identifiers that match no case. The null check
                // after the switch skips the show step in all of these.
                Form FormToShow = null;
               
                // The voucher-editor cases at the top always build a new editor. Nearly every
                // other screen case first scans OwnedForms for an instance of its type, raises the
                // first one it finds and returns, and constructs a new form only if none is open.
                switch (function)
                {
                    // The retail-screen guard runs first. When CommonLib.CheckFormBanLeDangMo
                    // returns true, the user is told the retail screen is open and must be closed
                    // before other vouchers can be opened, and no editor is built. The same guard
                    // precedes the FrmEditHangMuaTraLai, FrmEditHoaDonBanHang and
                    // FrmEditHangBanTraLai editors and the three QuanLyKho voucher editors. It
                    // does not precede the QuanLyQuy or KeToanTongHop editors.
                    case "FrmEditHoaDonMuaHang":
                        if (CommonLib.CheckFormBanLeDangMo())
                        {
                            // The message box is modal, so the return below runs only after the
                            // user dismisses it.
                            MessageBox.Show("Màn hình bán lẻ đang mở, bạn cần tắt đi để có thể mở các phiếu khác");
                            // Returning here leaves the method before the show step, so no form is
                            // created, nothing is logged and the caller is not told.
                            return;
                        }

                        // The voucher type is fetched by its code through
                        // DanhMucLoaiChungTu.Instance.GetByMa and cast to Lists.DoiTuong for its
                        // ID, which ChungTu.CreateNew uses to build the blank voucher. If GetByMa
                        // yields null, reading ID throws NullReferenceException. If it yields an
                        // object that is not a DoiTuong, the cast throws InvalidCastException.
                        // Both errors end in FrmExceptionNotifier and no editor opens.
                        FormToShow = new MuaHang.FrmEditHoaDonMuaHang(Vouchers.ChungTu.CreateNew(((Lists.DoiTuong)Lists.DanhMucLoaiChungTu.Instance.GetByMa("HoaDonMuaHang")).ID));
                        (FormToShow as MuaHang.FrmEditHoaDonMuaHang).RequestAddNewFromPortal += new BasicForms.FrmEditChungTu.OnRequestAddNewFromPortal(FrmVelletixDoanh_RequestAddNewFromPortal);
                        // No OwnedForms search is made for voucher editors, so repeated calls open
                        // several editors side by side. Each is subscribed to
                        // FrmVelletixDoanh_RequestAddNewFromPortal before it is shown.
                        break;
                    // Same guarded pattern as the previous case, using the HangMuaTraLai voucher
                    // type code and the MuaHang editor of the same name.
                    case "FrmEditHangMuaTraLai":
                        // Guard is identical to the one before FrmEditHoaDonMuaHang. If it passes,
                        // nothing else is checked before the editor is built.
                        if (CommonLib.CheckFormBanLeDangMo())
                        {
                            MessageBox.Show("Màn hình bán lẻ đang mở, bạn cần tắt đi để có thể mở các phiếu khác");
                            return;
                        }

                        // The editor receives a fresh voucher of type HangMuaTraLai. A failed code
                        // lookup ends in the notifier just as in the case above.
                        FormToShow = new MuaHang.FrmEditHangMuaTraLai(Vouchers.ChungTu.CreateNew(((Lists.DoiTuong)Lists.DanhMucLoaiChungTu.Instance.GetByMa("HangMuaTraLai")).ID));
                        (FormToShow as MuaHang.FrmEditHangMuaTraLai).RequestAddNewFromPortal += new BasicForms.FrmEditChungTu.OnRequestAddNewFromPortal(FrmVelletixDoanh_RequestAddNewFromPortal);
                        // The event subscription was made on this instance just above, before the
                        // show step assigns its Owner.
                        break;
                    // Sale-side editor from the BanHang namespace, guarded like the MuaHang
                    // editors.
                    case "FrmEditHoaDonBanHang":
                        // A true result from CheckFormBanLeDangMo stops the opening and shows the
                        // same retail-screen message.
                        if (CommonLib.CheckFormBanLeDangMo())
                        {
                            MessageBox.Show("Màn hình bán lẻ đang mở, bạn cần tắt đi để có thể mở các phiếu khác");
                            return;
                        }

                        // Voucher type code HoaDonBanHang is resolved to an ID for CreateNew, as
                        // in the MuaHang cases.
                        FormToShow = new BanHang.FrmEditHoaDonBanHang(Vouchers.ChungTu.CreateNew(((Lists.DoiTuong)Lists.DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanHang")).ID));
                        (FormToShow as BanHang.FrmEditHoaDonBanHang).RequestAddNewFromPortal += new BasicForms.FrmEditChungTu.OnRequestAddNewFromPortal(FrmVelletixDoanh_RequestAddNewFromPortal);
                        break;
                    // BanHang editor for the HangBanTraLai voucher code, with the same
                    // retail-screen guard.
                    case "FrmEditHangBanTraLai":
                        if (CommonLib.CheckFormBanLeDangMo())
                        {
                            MessageBox.Show("Màn hình bán lẻ đang mở, bạn cần tắt đi để có thể mở các phiếu khác");
                            return;
                        }

                        // Each call yields a separate editor and a separate new voucher object,
                        // because no instance search is done.
                        FormToShow = new BanHang.FrmEditHangBanTraLai(Vouchers.ChungTu.CreateNew(((Lists.DoiTuong)Lists.DanhMucLoaiChungTu.Instance.GetByMa("HangBanTraLai")).ID));
                        (FormToShow as BanHang.FrmEditHangBanTraLai).RequestAddNewFromPortal += new BasicForms.FrmEditChungTu.OnRequestAddNewFromPortal(FrmVelletixDoanh_RequestAddNewFromPortal);
                        break;
                    // The QuanLyQuy editors from here through FrmEditGiayBaoNo have no
                    // retail-screen guard, so they open even while CheckFormBanLeDangMo would
                    // return true.
                    case "FrmEditPhieuThu":
                        // Unguarded editor built from the PhieuThu voucher type code and wired to
                        // the same portal handler.
                        FormToShow = new QuanLyQuy.FrmEditPhieuThu(Vouchers.ChungTu.CreateNew(((Lists.DoiTuong)Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuThu")).ID));
                        (FormToShow as QuanLyQuy.FrmEditPhieuThu).RequestAddNewFromPortal += new BasicForms.FrmEditChungTu.OnRequestAddNewFromPortal(FrmVelletixDoanh_RequestAddNewFromPortal);
                        break;
                    // Unguarded QuanLyQuy editor, built and subscribed the same way as
                    // FrmEditPhieuThu.
                    case "FrmEditPhieuChi":
                        // The PhieuChi code is resolved through GetByMa before the editor exists,
                        // so a missing code stops the case before any form is constructed.
                        FormToShow = new QuanLyQuy.FrmEditPhieuChi(Vouchers.ChungTu.CreateNew(((Lists.DoiTuong)Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuChi")).ID));
                        (FormToShow as QuanLyQuy.FrmEditPhieuChi).RequestAddNewFromPortal += new BasicForms.FrmEditChungTu.OnRequestAddNewFromPortal(FrmVelletixDoanh_RequestAddNewFromPortal);
                        break;
                    // Unguarded QuanLyQuy editor for the GiayBaoCo voucher code.
                    case "FrmEditGiayBaoCo":
                        // The new editor is subscribed to the same
                        // FrmVelletixDoanh_RequestAddNewFromPortal handler as every other voucher
                        // editor in this switch.
                        FormToShow = new QuanLyQuy.FrmEditGiayBaoCo(Vouchers.ChungTu.CreateNew(((Lists.DoiTuong)Lists.DanhMucLoaiChungTu.Instance.GetByMa("GiayBaoCo")).ID));
                        (FormToShow as QuanLyQuy.FrmEditGiayBaoCo).RequestAddNewFromPortal += new BasicForms.FrmEditChungTu.OnRequestAddNewFromPortal(FrmVelletixDoanh_RequestAddNewFromPortal);
                        break;
                    // Unguarded QuanLyQuy editor for the GiayBaoNo voucher code. It is the last of
                    // the four QuanLyQuy editors.
                    case "FrmEditGiayBaoNo":
                        // As with the other editors, each call creates a new ChungTu, and nothing
                        // here saves or reuses it.
                        FormToShow = new QuanLyQuy.FrmEditGiayBaoNo(Vouchers.ChungTu.CreateNew(((Lists.DoiTuong)Lists.DanhMucLoaiChungTu.Instance.GetByMa("GiayBaoNo")).ID));
                        (FormToShow as QuanLyQuy.FrmEditGiayBaoNo).RequestAddNewFromPortal += new BasicForms.FrmEditChungTu.OnRequestAddNewFromPortal(FrmVelletixDoanh_RequestAddNewFromPortal);
                        break;
                    // QuanLyKho editor guarded by the retail-screen check, like the MuaHang and
                    // BanHang editors.
                    case "FrmEditPhieuNhapKho":
                        // The guard is evaluated before the voucher type lookup, so a blocked call
                        // makes no database or list lookup.
                        if (CommonLib.CheckFormBanLeDangMo())
                        {
                            MessageBox.Show("Màn hình bán lẻ đang mở, bạn cần tắt đi để có thể mở các phiếu khác");
                            return;
                        }

                        // Voucher code PhieuNhapKho supplies the type ID for the blank voucher.
                        FormToShow = new QuanLyKho.FrmEditPhieuNhapKho(Vouchers.ChungTu.CreateNew(((Lists.DoiTuong)Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho")).ID));
                        (FormToShow as QuanLyKho.FrmEditPhieuNhapKho).RequestAddNewFromPortal += new BasicForms.FrmEditChungTu.OnRequestAddNewFromPortal(FrmVelletixDoanh_RequestAddNewFromPortal);
                        break;
                    // Guarded QuanLyKho editor for the PhieuXuatKho voucher code.
                    case "FrmEditPhieuXuatKho":
                        if (CommonLib.CheckFormBanLeDangMo())
                        {
                            MessageBox.Show("Màn hình bán lẻ đang mở, bạn cần tắt đi để có thể mở các phiếu khác");
                            return;
                        }

                        // Built and subscribed exactly like the PhieuNhapKho editor, differing
                        // only in the type code and editor class.
                        FormToShow = new QuanLyKho.FrmEditPhieuXuatKho(Vouchers.ChungTu.CreateNew(((Lists.DoiTuong)Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho")).ID));
                        (FormToShow as QuanLyKho.FrmEditPhieuXuatKho).RequestAddNewFromPortal += new BasicForms.FrmEditChungTu.OnRequestAddNewFromPortal(FrmVelletixDoanh_RequestAddNewFromPortal);
                        break;
                    // Third guarded QuanLyKho editor, for the PhieuChuyenKho voucher code.
                    case "FrmEditPhieuChuyenKho":
                        if (CommonLib.CheckFormBanLeDangMo())
                        {
                            MessageBox.Show("Màn hình bán lẻ đang mở, bạn cần tắt đi để có thể mở các phiếu khác");
                            return;
                        }

                        // After this editor, the remaining voucher editors are unguarded.
                        FormToShow = new QuanLyKho.FrmEditPhieuChuyenKho(Vouchers.ChungTu.CreateNew(((Lists.DoiTuong)Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuChuyenKho")).ID));
                        (FormToShow as QuanLyKho.FrmEditPhieuChuyenKho).RequestAddNewFromPortal += new BasicForms.FrmEditChungTu.OnRequestAddNewFromPortal(FrmVelletixDoanh_RequestAddNewFromPortal);
                        break;

                    // The KeToanTongHop editors have no retail-screen guard and, like every
                    // voucher editor here, no single-instance check.
                    case "FrmEditPhieuKeToan":
                        // Voucher code PhieuKeToan gives the type ID. The cast and ID read can
                        // fail as described for the first editor.
                        FormToShow = new KeToanTongHop.FrmEditPhieuKeToan(Vouchers.ChungTu.CreateNew(((Lists.DoiTuong)Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuKeToan")).ID));
                        (FormToShow as KeToanTongHop.FrmEditPhieuKeToan).RequestAddNewFromPortal += new BasicForms.FrmEditChungTu.OnRequestAddNewFromPortal(FrmVelletixDoanh_RequestAddNewFromPortal);
                        break;
                    // Unguarded KeToanTongHop editor for the PhieuKetChuyenTuDong voucher code.
                    case "FrmEditPhieuKetChuyenTuDong":
                        // Built with a new ChungTu of its type and wired to the portal handler
                        // like the others.
                        FormToShow = new KeToanTongHop.FrmEditPhieuKetChuyenTuDong(Vouchers.ChungTu.CreateNew(((Lists.DoiTuong)Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuKetChuyenTuDong")).ID));
                        (FormToShow as KeToanTongHop.FrmEditPhieuKetChuyenTuDong).RequestAddNewFromPortal += new BasicForms.FrmEditChungTu.OnRequestAddNewFromPortal(FrmVelletixDoanh_RequestAddNewFromPortal);
                        break;
                    // Last voucher editor in the switch, unguarded, for the PhieuBuTruCongNo
                    // voucher code.
                    case "FrmEditPhieuBuTruCongNo":
                        // All cases after this one either open a non-voucher screen or act
                        // directly.
                        FormToShow = new KeToanTongHop.FrmEditPhieuBuTruCongNo(Vouchers.ChungTu.CreateNew(((Lists.DoiTuong)Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuBuTruCongNo")).ID));
                        (FormToShow as KeToanTongHop.FrmEditPhieuBuTruCongNo).RequestAddNewFromPortal += new BasicForms.FrmEditChungTu.OnRequestAddNewFromPortal(FrmVelletixDoanh_RequestAddNewFromPortal);
                        break;

                    #region Cau hinh
                    // Settings screens are single-instance within this portal. The scan only sees
                    // forms whose Owner is this portal, which holds for every form opened through
                    // the show step at the end of this method.
                    case "FrmCauHinhTenMayTinh":
                        // The loop stops at the first owned form of the tested type. The C# is
                        // test also matches subclasses, so an open instance of a type derived from
                        // the tested one counts as already open.
                        foreach (Form form in OwnedForms)
                            if (form is BasicForms.FrmCauHinhTenMayTinh)
                            {
                                // BringToFront only changes the stacking order of the existing
                                // window. The form keeps whatever state the user left in it.
                                form.BringToFront();
                                // Returning here skips the show step, so the existing window keeps
                                // its Owner and is not passed to ShowToFront again.
                                return;
                            }

                        // Reached only when no owned FrmCauHinhTenMayTinh exists. The new instance
                        // becomes owned at the end, so the next call finds it.
                        FormToShow = new BasicForms.FrmCauHinhTenMayTinh();
                        break;
					// Single-instance settings form from BasicForms, searched and created by the
					// same type.
					case "FrmCauHinhTuDongLuuChungTu":
                        foreach (Form form in OwnedForms)
                            if (form is BasicForms.FrmCauHinhTuDongLuuChungTu)
                            {
                                form.BringToFront();
                                return;
                            }

                        // The type tested in the loop and the type constructed match, which the
                        // single-instance behaviour depends on.
                        FormToShow = new BasicForms.FrmCauHinhTuDongLuuChungTu();
                        break;
					// Single-instance BasicForms settings screen, using the same scan-then-create
					// pattern.
					case "FrmGeneralSettings":
                        foreach (Form form in OwnedForms)
                            if (form is BasicForms.FrmGeneralSettings)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new BasicForms.FrmGeneralSettings();
                        break;
                    // This label lacks the Frm prefix but is still the exact type name,
                    // BasicForms.DefaultLocalSettings, and the same string is used for the rights
                    // lookup.
                    case "DefaultLocalSettings":
                        foreach (Form form in OwnedForms)
                            if (form is BasicForms.DefaultLocalSettings)
                            {
                                form.BringToFront();
                                return;
                            }

                        // The new settings form is shown only after the switch, through the shared
                        // show step.
                        FormToShow = new BasicForms.DefaultLocalSettings();
                        break;
                    #endregion

                    #region Danh muc
                    // First case of the Danh muc region. Each list screen here is kept to one
                    // owned instance per type.
                    case "FrmDanhMucTaiKhoan":
                        // Searches owned forms for ListForms.FrmDanhMucTaiKhoan and reuses the
                        // first one found.
                        foreach (Form form in OwnedForms)
                            if (form is ListForms.FrmDanhMucTaiKhoan)
                            {
                                form.BringToFront();
                                return;
                            }

                        // Constructed only when no owned instance exists. The show step makes it
                        // owned by this portal.
                        FormToShow = new ListForms.FrmDanhMucTaiKhoan();
                        break;
                    // Single-instance ListForms screen, with the same pattern as the case above.
                    case "FrmDanhMucTienTe":
                        foreach (Form form in OwnedForms)
                            if (form is ListForms.FrmDanhMucTienTe)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ListForms.FrmDanhMucTienTe();
                        break;
                    // Single-instance ListForms screen. The label matches the class name exactly.
                    case "FrmDanhMucDoiTuongNghiepVu":
                        foreach (Form form in OwnedForms)
                            if (form is ListForms.FrmDanhMucDoiTuongNghiepVu)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ListForms.FrmDanhMucDoiTuongNghiepVu();
                        break;
                    // Single-instance ListForms screen for FrmDanhMucKho.
                    case "FrmDanhMucKho":
                        foreach (Form form in OwnedForms)
                            if (form is ListForms.FrmDanhMucKho)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ListForms.FrmDanhMucKho();
                        break;
                    // Single-instance ListForms screen for FrmDanhMucVatTuHangHoa.
                    case "FrmDanhMucVatTuHangHoa":
                        foreach (Form form in OwnedForms)
                            if (form is ListForms.FrmDanhMucVatTuHangHoa)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ListForms.FrmDanhMucVatTuHangHoa();
                        break;
                    // Single-instance ListForms screen. It is a separate type from
                    // FrmDanhMucDangXuat below, so each keeps its own single instance.
                    case "FrmDanhMucDangNhap":
                        foreach (Form form in OwnedForms)
                            if (form is ListForms.FrmDanhMucDangNhap)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ListForms.FrmDanhMucDangNhap();
                        break;
                    // Single-instance ListForms screen, tracked separately from
                    // FrmDanhMucDangNhap.
                    case "FrmDanhMucDangXuat":
                        foreach (Form form in OwnedForms)
                            if (form is ListForms.FrmDanhMucDangXuat)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ListForms.FrmDanhMucDangXuat();
                        break;
                    // Single-instance ListForms screen for FrmDanhMucThueSuat.
                    case "FrmDanhMucThueSuat":
                        foreach (Form form in OwnedForms)
                            if (form is ListForms.FrmDanhMucThueSuat)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ListForms.FrmDanhMucThueSuat();
                        break;
                    // Single-instance ListForms screen for FrmDanhMucNhomVatTuHangHoa.
                    case "FrmDanhMucNhomVatTuHangHoa":
                        foreach (Form form in OwnedForms)
                            if (form is ListForms.FrmDanhMucNhomVatTuHangHoa)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ListForms.FrmDanhMucNhomVatTuHangHoa();
                        break;
                    // Single-instance ListForms screen for FrmDanhMucDichVu. It is distinct from
                    // the FrmDanhMucNhomDichVu case that follows.
                    case "FrmDanhMucDichVu":
                        foreach (Form form in OwnedForms)
                            if (form is ListForms.FrmDanhMucDichVu)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ListForms.FrmDanhMucDichVu();
                        break;
                    // Single-instance ListForms screen for FrmDanhMucNhomDichVu.
                    case "FrmDanhMucNhomDichVu":
                        foreach (Form form in OwnedForms)
                            if (form is ListForms.FrmDanhMucNhomDichVu)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ListForms.FrmDanhMucNhomDichVu();
                        break;
                    // Single-instance ListForms screen for FrmDanhMucKetChuyen.
                    case "FrmDanhMucKetChuyen":
                        foreach (Form form in OwnedForms)
                            if (form is ListForms.FrmDanhMucKetChuyen)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ListForms.FrmDanhMucKetChuyen();
                        break;
                    // Single-instance ListForms screen. It is a separate type from the MuaHang
                    // variant below, so both can be open at once.
                    case "FrmDanhMucPhuongThucThanhToanBanHang":
                        foreach (Form form in OwnedForms)
                            if (form is ListForms.FrmDanhMucPhuongThucThanhToanBanHang)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ListForms.FrmDanhMucPhuongThucThanhToanBanHang();
                        break;
                    // Single-instance ListForms screen, tracked apart from
                    // FrmDanhMucPhuongThucThanhToanBanHang.
                    case "FrmDanhMucPhuongThucThanhToanMuaHang":
                        foreach (Form form in OwnedForms)
                            if (form is ListForms.FrmDanhMucPhuongThucThanhToanMuaHang)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ListForms.FrmDanhMucPhuongThucThanhToanMuaHang();
                        break;
                    // This case acts directly and builds no form, so FormToShow stays null and the
                    // show step is skipped. It is the identifier that bypassed the rights check
                    // above.
                    case "ReloadAllDanhMuc":
                        // StartShowProgress is paired with FinishShowProgress after the reload.
                        // The two calls bracket the work on this thread.
                        BasicForms.FrmProgressBar.StartShowProgress();
                        
                        // DanhMucDoiTuong.ReloadAllDanhMuc runs on the calling thread between the
                        // two progress calls, and any exception it throws goes to the outer catch
                        // and the notifier.
                        Lists.DanhMucDoiTuong.ReloadAllDanhMuc();

                        // This runs only when the reload returns normally. An exception from the
                        // reload jumps straight to the outer catch.
                        BasicForms.FrmProgressBar.FinishShowProgress();
                        // Leaves the switch with FormToShow still null.
                        break;

                    #endregion
                    // Single-instance QuanLyQuy list screen. The FrmEditPhieuThu editor above, by
                    // contrast, allows many instances.
                    case "FrmDanhSachPhieuThu":
                        foreach (Form form in OwnedForms)
                            if (form is QuanLyQuy.FrmDanhSachPhieuThu)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new QuanLyQuy.FrmDanhSachPhieuThu();
                        break;
                    // Single-instance QuanLyQuy list screen for FrmDanhSachPhieuChi.
                    case "FrmDanhSachPhieuChi":
                        foreach (Form form in OwnedForms)
                            if (form is QuanLyQuy.FrmDanhSachPhieuChi)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new QuanLyQuy.FrmDanhSachPhieuChi();
                        break;
                    // Single-instance QuanLyQuy list screen for FrmDanhSachGiayBaoNo.
                    case "FrmDanhSachGiayBaoNo":
                        foreach (Form form in OwnedForms)
                            if (form is QuanLyQuy.FrmDanhSachGiayBaoNo)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new QuanLyQuy.FrmDanhSachGiayBaoNo();
                        break;
                    // Single-instance QuanLyQuy list screen for FrmDanhSachGiayBaoCo.
                    case "FrmDanhSachGiayBaoCo":
                        foreach (Form form in OwnedForms)
                            if (form is QuanLyQuy.FrmDanhSachGiayBaoCo)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new QuanLyQuy.FrmDanhSachGiayBaoCo();
                        break;
                    // Single-instance QuanLyKho list screen. It has no retail-screen guard, unlike
                    // the PhieuNhapKho editor.
                    case "FrmDanhSachPhieuNhapKho":
                        foreach (Form form in OwnedForms)
                            if (form is QuanLyKho.FrmDanhSachPhieuNhapKho)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new QuanLyKho.FrmDanhSachPhieuNhapKho();
                        break;
                    // Single-instance QuanLyKho list screen for FrmDanhSachPhieuXuatKho, also
                    // unguarded.
                    case "FrmDanhSachPhieuXuatKho":
                        foreach (Form form in OwnedForms)
                            if (form is QuanLyKho.FrmDanhSachPhieuXuatKho)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new QuanLyKho.FrmDanhSachPhieuXuatKho();
                        break;
                    // Single-instance QuanLyKho list screen for FrmDanhSachPhieuChuyenKho.
                    case "FrmDanhSachPhieuChuyenKho":
                        foreach (Form form in OwnedForms)
                            if (form is QuanLyKho.FrmDanhSachPhieuChuyenKho)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new QuanLyKho.FrmDanhSachPhieuChuyenKho();
                        break;
                    
                        #region Bao cao
                    // First case of the Bao cao region. It opens a single-instance report from
                    // ReportGenerators.QuanLyKho.ThongKeChiTietNhapXuatKho.
                    case "FrmThongKeChiTietNhapXuatKho":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.QuanLyKho.ThongKeChiTietNhapXuatKho.FrmThongKeChiTietNhapXuatKho)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.QuanLyKho.ThongKeChiTietNhapXuatKho.FrmThongKeChiTietNhapXuatKho();
                        break;                    
                    case "FrmThongKeTonTheoNhaCungCap":
                        // KhongKiemTra selects the MireVexSG variant, and any other setting
                        // selects the standard one. Only the variant for the current setting is
                        // searched for. If the setting changes while the other variant is open, a
                        // second report screen opens.
                        if (Config.KiemTraMaHangTheoNCC == KiemTraMaHangTheoNCC.KhongKiemTra)
                        {
                            // Only the MireVexSG type is tested in this branch.
                            foreach (Form form in OwnedForms)
                                if (form is ReportGenerators.QuanLyKho.ThongKeTonTheoNhaCungCap.FrmThongKeTonTheoNhaCungCapMireVexSG)
                                {
                                    form.BringToFront();
                                    return;
                                }

                            // Once shown, this instance is owned by the portal, so a later call
                            // under the same setting raises it instead of opening another.
                            FormToShow = new ReportGenerators.QuanLyKho.ThongKeTonTheoNhaCungCap.FrmThongKeTonTheoNhaCungCapMireVexSG();
                        }
                        else
                        {
                            // Only the standard FrmThongKeTonTheoNhaCungCap type is tested in this
                            // branch.
                            foreach (Form form in OwnedForms)
                                if (form is ReportGenerators.QuanLyKho.ThongKeTonTheoNhaCungCap.FrmThongKeTonTheoNhaCungCap)
                                {
                                    form.BringToFront();
                                    return;
                                }

                            // Standard variant, created when the setting is anything other than
                            // KhongKiemTra.
                            FormToShow = new ReportGenerators.QuanLyKho.ThongKeTonTheoNhaCungCap.FrmThongKeTonTheoNhaCungCap();
                        }
                        break;
                    // Single-instance report. Its type lives under ReportGenerators.MuaHang, not
                    // QuanLyKho.
                    case "FrmThongKeNhapXuatTonTheoNCC_BuuCuc":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.MuaHang.FrmThongKeNhapXuatTonTheoNCC_BuuCuc)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.MuaHang.FrmThongKeNhapXuatTonTheoNCC_BuuCuc();
                        break;
                    // Single-instance MuaHang list screen. The FrmEditHoaDonMuaHang editor it
                    // shares a name stem with is not single-instance.
                    case "FrmDanhSachHoaDonMuaHang":
                        foreach (Form form in OwnedForms)
                            if (form is MuaHang.FrmDanhSachHoaDonMuaHang)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new MuaHang.FrmDanhSachHoaDonMuaHang();
                        break;
                    // Single-instance MuaHang list screen. It is a separate type from
                    // FrmDanhSachHoaDonMuaHang and is tracked on its own.
                    case "FrmDanhSachHoaDonMuaHang_NoiBo":
                        foreach (Form form in OwnedForms)
                            if (form is MuaHang.FrmDanhSachHoaDonMuaHang_NoiBo)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new MuaHang.FrmDanhSachHoaDonMuaHang_NoiBo();
                        break;
                    // Single-instance report from ReportGenerators.MuaHang.
                    case "FrmThongKeMuaHang_NoiBo":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.MuaHang.FrmThongKeMuaHang_NoiBo)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.MuaHang.FrmThongKeMuaHang_NoiBo();
                        break;
                    // Single-instance MuaHang list screen for FrmDanhSachHangMuaTraLai.
                    case "FrmDanhSachHangMuaTraLai":
                        foreach (Form form in OwnedForms)
                            if (form is MuaHang.FrmDanhSachHangMuaTraLai)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new MuaHang.FrmDanhSachHangMuaTraLai();
                        break;
                    // Single-instance ReportGenerators.MuaHang parameter screen.
                    case "FrmThamSoTongHopHangNhapMua":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.MuaHang.FrmThamSoTongHopHangNhapMua)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.MuaHang.FrmThamSoTongHopHangNhapMua();
                        break;
                    // Single-instance screen from the MuaHang.CongCuDatHang namespace.
                    case "FrmCongCuDatHang":
                        foreach (Form form in OwnedForms)
                            if (form is MuaHang.CongCuDatHang.FrmCongCuDatHang)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new MuaHang.CongCuDatHang.FrmCongCuDatHang();
                        break;
                    case "FrmDanhSachPhieuDatHang ":
                        foreach (Form form in OwnedForms)
                            if (form is MuaHang.FrmDanhSachPhieuDatHang)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new MuaHang.FrmDanhSachPhieuDatHang();
                        break;
                    // Single-instance MuaHang list screen for FrmDanhSachBangKeThuMua.
                    case "FrmDanhSachBangKeThuMua":
                        foreach (Form form in OwnedForms)
                            if (form is MuaHang.FrmDanhSachBangKeThuMua)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new MuaHang.FrmDanhSachBangKeThuMua();
                        break;
                    // Single-instance BanHang list screen for FrmDanhSachHoaDonBanHang.
                    case "FrmDanhSachHoaDonBanHang":
                        foreach (Form form in OwnedForms)
                            if (form is BanHang.FrmDanhSachHoaDonBanHang)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new BanHang.FrmDanhSachHoaDonBanHang();
                        break;
                    // Single-instance BanHang list screen, tracked separately from
                    // FrmDanhSachHoaDonBanHang.
                    case "FrmDanhSachHoaDonBanHang_NoiBo":
                        foreach (Form form in OwnedForms)
                            if (form is BanHang.FrmDanhSachHoaDonBanHang_NoiBo)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new BanHang.FrmDanhSachHoaDonBanHang_NoiBo();
                        break;
                    // Single-instance BanHang list screen for FrmDanhSachHoaDonBanOnline.
                    case "FrmDanhSachHoaDonBanOnline":
                        foreach (Form form in OwnedForms)
                            if (form is BanHang.FrmDanhSachHoaDonBanOnline)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new BanHang.FrmDanhSachHoaDonBanOnline();
                        break;                    
                    // Single-instance BanHang list screen for FrmDanhSachHangBanTraLai.
                    case "FrmDanhSachHangBanTraLai":
                        foreach (Form form in OwnedForms)
                            if (form is BanHang.FrmDanhSachHangBanTraLai)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new BanHang.FrmDanhSachHangBanTraLai();
                        break;
                    // Single-instance BanHang list screen. Its type is distinct from
                    // FrmDanhSachHangBanTraLai, so both may be open.
                    case "FrmDanhSachHangBanTraLaiBanLe":
                        foreach (Form form in OwnedForms)
                            if (form is BanHang.FrmDanhSachHangBanTraLaiBanLe)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new BanHang.FrmDanhSachHangBanTraLaiBanLe();
                        break;
                    // Single-instance list screen from the BanLe namespace.
                    case "FrmDanhSachHoaDonBanLe":
                        foreach (Form form in OwnedForms)
                            if (form is BanLe.FrmDanhSachHoaDonBanLe)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new BanLe.FrmDanhSachHoaDonBanLe();
                        break;
                    // Single-instance ReportGenerators.BanHang parameter screen.
                    case "FrmThamSoTongHopHangXuatBan":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.BanHang.FrmThamSoTongHopHangXuatBan)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.BanHang.FrmThamSoTongHopHangXuatBan();
                        break;
                    // This case mirrors the retail-screen guard the other way round. When
                    // CommonLib.CheckFormMuaHangDangMo returns true, it refuses to open and tells
                    // the user the purchase form must be closed first. Unlike the voucher editors,
                    // this editor is single-instance and takes no voucher argument.
                    case "FrmEditHoaDonBanLe":
                        // The guard is checked before the instance search, so an open purchase
                        // form blocks even raising an existing FrmEditHoaDonBanLe.
                        if (CommonLib.CheckFormMuaHangDangMo())
                        {
                            // Modal message. The return below follows once it is dismissed.
                            MessageBox.Show("Form MUA HÀNG đang mở, bạn cần tắt đi để có thể mở Form Bán lẻ");
                            return;
                        }

                        // At most one FrmEditHoaDonBanLe owned by this portal exists, and a repeat
                        // call raises it.
                        foreach (Form form in OwnedForms)
                            if (form is BanLe.FrmEditHoaDonBanLe)
                            {
                                form.BringToFront();
                                return;
                            }

                        // Built with its parameterless constructor and no RequestAddNewFromPortal
                        // subscription, unlike the voucher editors at the top.
                        FormToShow = new BanLe.FrmEditHoaDonBanLe();
                        break;
                    // Single-instance ReportGenerators.BanHang report.
                    case "FrmThongKeMuaBanHang":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.BanHang.FrmThongKeMuaBanHang)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.BanHang.FrmThongKeMuaBanHang();
                        break;
                    // Single-instance ReportGenerators.BanHang report, separate from
                    // FrmThongKeBanHang further down.
                    case "FrmThongKeBanHang_NoiBo":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.BanHang.FrmThongKeBanHang_NoiBo)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.BanHang.FrmThongKeBanHang_NoiBo();
                        break;
                    // Single-instance report from
                    // ReportGenerators.BanHang.ThongKeBanHangTheoHoaDon.
                    case "FrmThongKeBanHangTheoHoaDon":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.BanHang.ThongKeBanHangTheoHoaDon.FrmThongKeBanHangTheoHoaDon)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.BanHang.ThongKeBanHangTheoHoaDon.FrmThongKeBanHangTheoHoaDon();
                        break;               
                    // Single-instance report from ReportGenerators.Khac.
                    case "FrmThongKeChiTietTheoTaiKhoan":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.Khac.FrmThongKeChiTietTheoTaiKhoan)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.Khac.FrmThongKeChiTietTheoTaiKhoan();
                        break;
                    // Single-instance ReportGenerators.QuanLyKho report.
                    case "FrmThongKeChuyenKho":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.QuanLyKho.FrmThongKeChuyenKho)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.QuanLyKho.FrmThongKeChuyenKho();
                        break;               
                    // Single-instance ReportGenerators.CongNo report.
                    case "FrmTongHopCongNoKetHop":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.CongNo.FrmTongHopCongNoKetHop)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.CongNo.FrmTongHopCongNoKetHop();
                        break;
                    // Single-instance CongNo report, tested by its own type, separate from
                    // FrmTongHopCongNoKetHop.
                    case "FrmTongHopCongNoKetHopTachRiengNoCo":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.CongNo.FrmTongHopCongNoKetHopTachRiengNoCo)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.CongNo.FrmTongHopCongNoKetHopTachRiengNoCo();
                        break;
                    // Single-instance KeToanTongHop list screen. It does not share the
                    // FrmEditPhieuKeToan editor's many-instance behaviour.
                    case "FrmDanhSachPhieuKeToan":
                        foreach (Form form in OwnedForms)
                            if (form is KeToanTongHop.FrmDanhSachPhieuKeToan)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new KeToanTongHop.FrmDanhSachPhieuKeToan();
                        break;
                    // Single-instance KeToanTongHop list screen for FrmDanhSachPhieuBuTruCongNo.
                    case "FrmDanhSachPhieuBuTruCongNo":
                        foreach (Form form in OwnedForms)
                            if (form is KeToanTongHop.FrmDanhSachPhieuBuTruCongNo)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new KeToanTongHop.FrmDanhSachPhieuBuTruCongNo();
                        break;
                    // Single-instance KeToanTongHop list screen for
                    // FrmDanhSachPhieuKetChuyenTuDong.
                    case "FrmDanhSachPhieuKetChuyenTuDong":
                        foreach (Form form in OwnedForms)
                            if (form is KeToanTongHop.FrmDanhSachPhieuKetChuyenTuDong)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new KeToanTongHop.FrmDanhSachPhieuKetChuyenTuDong();
                        break;

                    // One identifier maps to two possible forms. The scan treats either
                    // cost-update form as already open, whichever the current setting is. Only
                    // when neither is open does Config.PhuongPhapTinhGiaTonKho decide which one to
                    // build.
                    case "FrmCapNhatGiaXuatKho":
                        // An owned FIFO form is raised even if the setting has since changed away
                        // from NhapTruocXuatTruoc, and the same holds the other way round.
                        foreach (Form form in OwnedForms)
                        {
                            // First test: an owned average-cost form counts as open.
                            if (form is QuanLyKho.FrmCapNhatGiaXuatKhoBinhQuanGiaQuyen)
                            {
                                form.BringToFront();
                                return;
                            }
                            // Second test, inside the same loop: an owned FIFO form also counts as
                            // open.
                            if (form is QuanLyKho.FrmCapNhatGiaXuatKhoFIFO)
                            {
                                form.BringToFront();
                                return;
                            }
                        }
                        // Example: with PhuongPhapTinhGiaTonKho set to NhapTruocXuatTruoc,
                        // FrmCapNhatGiaXuatKhoFIFO is built. Any other value builds
                        // FrmCapNhatGiaXuatKhoBinhQuanGiaQuyen.
                        if (Config.PhuongPhapTinhGiaTonKho == PhuongPhapTinhGiaTonKho.NhapTruocXuatTruoc)
                        {
                            // This is the same FIFO type the profit reports below offer to open as
                            // a modal dialog.
                            FormToShow = new QuanLyKho.FrmCapNhatGiaXuatKhoFIFO();
                        }
                        else
                        {
                            // Fallback for every setting other than NhapTruocXuatTruoc.
                            FormToShow = new QuanLyKho.FrmCapNhatGiaXuatKhoBinhQuanGiaQuyen();
                        }

                        break;
                    // Single-instance ReportGenerators.QuanLyQuy parameter screen.
                    case "FrmThamSoSoChiTietQuyTienMat":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.QuanLyQuy.FrmThamSoSoChiTietQuyTienMat)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.QuanLyQuy.FrmThamSoSoChiTietQuyTienMat();
                        break;
                    // Single-instance QuanLyQuy parameter screen, distinct from
                    // FrmThamSoSoChiTietQuyTienMat.
                    case "FrmThamSoSoQuyTienMat":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.QuanLyQuy.FrmThamSoSoQuyTienMat)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.QuanLyQuy.FrmThamSoSoQuyTienMat();
                        break;                 
                    // Single-instance ReportGenerators.QuanLyKho parameter screen for
                    // FrmThamSoTheKho.
                    case "FrmThamSoTheKho":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.QuanLyKho.FrmThamSoTheKho)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.QuanLyKho.FrmThamSoTheKho();
                        break;
                    // Single-instance QuanLyKho parameter screen.
                    case "FrmThamSoSoChiTietVatTuHangHoa":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.QuanLyKho.FrmThamSoSoChiTietVatTuHangHoa)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.QuanLyKho.FrmThamSoSoChiTietVatTuHangHoa();
                        break;
                    // Single-instance QuanLyKho parameter screen for FrmThamSoThongKeHangTon.
                    case "FrmThamSoThongKeHangTon":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.QuanLyKho.FrmThamSoThongKeHangTon)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.QuanLyKho.FrmThamSoThongKeHangTon();
                        break;
                    // Single-instance QuanLyKho parameter screen for FrmThamSoTongHopNhapXuatTon.
                    case "FrmThamSoTongHopNhapXuatTon":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.QuanLyKho.FrmThamSoTongHopNhapXuatTon)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.QuanLyKho.FrmThamSoTongHopNhapXuatTon();
                        break;
                    // Single-instance QuanLyKho parameter screen, paired in name with
                    // FrmThamSoTongHopHangXuatKho below but tracked separately.
                    case "FrmThamSoTongHopHangNhapKho":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.QuanLyKho.FrmThamSoTongHopHangNhapKho)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.QuanLyKho.FrmThamSoTongHopHangNhapKho();
                        break;
                    // Single-instance QuanLyKho parameter screen for FrmThamSoTongHopHangXuatKho.
                    case "FrmThamSoTongHopHangXuatKho":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.QuanLyKho.FrmThamSoTongHopHangXuatKho)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.QuanLyKho.FrmThamSoTongHopHangXuatKho();
                        break;
                    // Single-instance QuanLyKho parameter screen for FrmThamSoBaoCaoTonKho.
                    case "FrmThamSoBaoCaoTonKho":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.QuanLyKho.FrmThamSoBaoCaoTonKho)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.QuanLyKho.FrmThamSoBaoCaoTonKho();
                        break;
                    // Single-instance QuanLyKho parameter screen.
                    case "FrmThamSoBaoCaoTinhHinhTieuThuMatHang":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.QuanLyKho.FrmThamSoBaoCaoTinhHinhTieuThuMatHang)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.QuanLyKho.FrmThamSoBaoCaoTinhHinhTieuThuMatHang();
                        break;
                    // Single-instance QuanLyKho parameter screen for FrmThamSoTonMatHang.
                    case "FrmThamSoTonMatHang":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.QuanLyKho.FrmThamSoTonMatHang)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.QuanLyKho.FrmThamSoTonMatHang();
                        break;
                    // Single-instance ReportGenerators.BanHang parameter screen.
                    case "FrmThamSoSoChiTietBanHang":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.BanHang.FrmThamSoSoChiTietBanHang)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.BanHang.FrmThamSoSoChiTietBanHang();
                        break;
                    // Single-instance ReportGenerators.CongNo parameter screen.
                    case "FrmThamSoBangKeChiTietCongNo":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.CongNo.FrmThamSoBangKeChiTietCongNo)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.CongNo.FrmThamSoBangKeChiTietCongNo();
                        break;
                    // Single-instance ReportGenerators.SoCai parameter screen.
                    case "FrmThamSoSoNhatKyChung":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.SoCai.FrmThamSoSoNhatKyChung)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.SoCai.FrmThamSoSoNhatKyChung();
                        break;
                    // Single-instance QuanLyQuy parameter screen. It is a different type from
                    // BI.SoQuyTienMat.FrmNhatKyThuTien, so both can be open together.
                    case "FrmThamSoSoNhatKyThuTien":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.QuanLyQuy.FrmThamSoSoNhatKyThuTien)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.QuanLyQuy.FrmThamSoSoNhatKyThuTien();
                        break;
                    // Single-instance QuanLyQuy parameter screen, likewise separate from
                    // BI.SoQuyTienMat.FrmNhatKyChiTien.
                    case "FrmThamSoSoNhatKyChiTien":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.QuanLyQuy.FrmThamSoSoNhatKyChiTien)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.QuanLyQuy.FrmThamSoSoNhatKyChiTien();
                        break;
                    // Single-instance ReportGenerators.MuaHang parameter screen.
                    case "FrmThamSoSoNhatKyMuaHang":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.MuaHang.FrmThamSoSoNhatKyMuaHang)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.MuaHang.FrmThamSoSoNhatKyMuaHang();
                        break;
                    // Single-instance ReportGenerators.BanHang parameter screen.
                    case "FrmThamSoSoNhatKyBanHang":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.BanHang.FrmThamSoSoNhatKyBanHang)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.BanHang.FrmThamSoSoNhatKyBanHang();
                        break;
                    // Single-instance SoCai parameter screen for FrmThamSoSoCaiNKC.
                    case "FrmThamSoSoCaiNKC":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.SoCai.FrmThamSoSoCaiNKC)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.SoCai.FrmThamSoSoCaiNKC();
                        break;
                    // Single-instance SoCai parameter screen for FrmThamSoChungTuGhiSo.
                    case "FrmThamSoChungTuGhiSo":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.SoCai.FrmThamSoChungTuGhiSo)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.SoCai.FrmThamSoChungTuGhiSo();
                        break;
                    // Single-instance SoCai parameter screen for FrmThamSoSoDangKyChungTuGhiSo.
                    case "FrmThamSoSoDangKyChungTuGhiSo":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.SoCai.FrmThamSoSoDangKyChungTuGhiSo)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.SoCai.FrmThamSoSoDangKyChungTuGhiSo();
                        break;
                    // Single-instance SoCai parameter screen for FrmThamSoSoCaiCTGS.
                    case "FrmThamSoSoCaiCTGS":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.SoCai.FrmThamSoSoCaiCTGS)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.SoCai.FrmThamSoSoCaiCTGS();
                        break;
                    // Single-instance SoCai parameter screen for FrmThamSoSoCaiNhatKyChungTu.
                    case "FrmThamSoSoCaiNhatKyChungTu":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.SoCai.FrmThamSoSoCaiNhatKyChungTu)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.SoCai.FrmThamSoSoCaiNhatKyChungTu();
                        break;
                    // Start of the numbered FrmThamSoNhatKyChungTuSo cases. Each number is its own
                    // SoCai type with its own single instance.
                    case "FrmThamSoNhatKyChungTuSo1":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.SoCai.FrmThamSoNhatKyChungTuSo1)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.SoCai.FrmThamSoNhatKyChungTuSo1();
                        break;
                    // Numbered SoCai parameter screen 2, independent of screen 1.
                    case "FrmThamSoNhatKyChungTuSo2":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.SoCai.FrmThamSoNhatKyChungTuSo2)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.SoCai.FrmThamSoNhatKyChungTuSo2();
                        break;
                    // Numbered SoCai parameter screen 3.
                    case "FrmThamSoNhatKyChungTuSo3":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.SoCai.FrmThamSoNhatKyChungTuSo3)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.SoCai.FrmThamSoNhatKyChungTuSo3();
                        break;
                    // Numbered SoCai parameter screen 4.
                    case "FrmThamSoNhatKyChungTuSo4":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.SoCai.FrmThamSoNhatKyChungTuSo4)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.SoCai.FrmThamSoNhatKyChungTuSo4();
                        break;
                    // Numbered SoCai parameter screen 5.
                    case "FrmThamSoNhatKyChungTuSo5":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.SoCai.FrmThamSoNhatKyChungTuSo5)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.SoCai.FrmThamSoNhatKyChungTuSo5();
                        break;
                    // Numbered SoCai parameter screen 6. The next case is 8, and identifier 7 has
                    // no case, so it would pass the rights check and open nothing.
                    case "FrmThamSoNhatKyChungTuSo6":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.SoCai.FrmThamSoNhatKyChungTuSo6)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.SoCai.FrmThamSoNhatKyChungTuSo6();
                        break;
                    // Numbered SoCai parameter screen 8.
                    case "FrmThamSoNhatKyChungTuSo8":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.SoCai.FrmThamSoNhatKyChungTuSo8)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.SoCai.FrmThamSoNhatKyChungTuSo8();
                        break;
                    // Numbered SoCai parameter screen 9.
                    case "FrmThamSoNhatKyChungTuSo9":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.SoCai.FrmThamSoNhatKyChungTuSo9)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.SoCai.FrmThamSoNhatKyChungTuSo9();
                        break;
                    // Numbered SoCai parameter screen 10, the last numbered case.
                    case "FrmThamSoNhatKyChungTuSo10":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.SoCai.FrmThamSoNhatKyChungTuSo10)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.SoCai.FrmThamSoNhatKyChungTuSo10();
                        break;
                    // Single-instance SoCai parameter screen for FrmThamSoSoChiTietCacTaiKhoan.
                    case "FrmThamSoSoChiTietCacTaiKhoan":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.SoCai.FrmThamSoSoChiTietCacTaiKhoan)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.SoCai.FrmThamSoSoChiTietCacTaiKhoan();
                        break;
                    // Single-instance SoCai parameter screen for FrmThamSoBangCanDoiSoPhatSinh.
                    case "FrmThamSoBangCanDoiSoPhatSinh":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.SoCai.FrmThamSoBangCanDoiSoPhatSinh)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.SoCai.FrmThamSoBangCanDoiSoPhatSinh();
                        break;
                    // Single-instance SoCai parameter screen for FrmThamSoSoTongHopChuT.
                    case "FrmThamSoSoTongHopChuT":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.SoCai.FrmThamSoSoTongHopChuT)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.SoCai.FrmThamSoSoTongHopChuT();
                        break;
                    // Single-instance SoCai parameter screen for FrmThamSoBangSoDuCacTaiKhoan.
                    case "FrmThamSoBangSoDuCacTaiKhoan":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.SoCai.FrmThamSoBangSoDuCacTaiKhoan)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.SoCai.FrmThamSoBangSoDuCacTaiKhoan();
                        break;

                    // The identifier differs from the form it opens,
                    // ReportGenerators.Khac.FrmLaiLoDangForm. Before any lookup, a FIFO cost
                    // setting triggers a warning that cost of goods must be recalculated for the
                    // profit figures to be accurate. Declining the offer still opens the report.
                    case "FrmThamSoBaoCaoVelletixDoanhLaiLo":
                        // Only the NhapTruocXuatTruoc setting prompts. Every other costing setting
                        // goes straight to the instance search.
                        if (Config.PhuongPhapTinhGiaTonKho == PhuongPhapTinhGiaTonKho.NhapTruocXuatTruoc)
                        {
                            // The Yes/No warning offers to open the cost recalculation. Only
                            // DialogResult.Yes opens it. No, or closing the box, skips to the
                            // report.
                            if (MessageBox.Show("Phương pháp tính giá tồn kho đang là Nhập trước xuất trước (FIFO). Cần tính lại giá vốn để đảm bảo lãi chính xác.\nMở chức năng tính lại giá vốn?", "Cảnh báo", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                            {
                                // A new FIFO form is created here, even if an owned FIFO form from
                                // the FrmCapNhatGiaXuatKho case is already open.
                                var frm = new QuanLyKho.FrmCapNhatGiaXuatKhoFIFO();
                                // ShowDialog blocks until the user closes the cost form, so the
                                // report lookup below runs only afterwards. The form is not
                                // assigned this portal as Owner here.
                                frm.ShowDialog();
                            }
                        }
                        // The warning comes before this search, so it is asked on every call, even
                        // when the report is already open and only gets raised.
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.Khac.FrmLaiLoDangForm)
                            {
                                form.BringToFront();
                                return;
                            }

                        // Built only when no owned FrmLaiLoDangForm exists, after any
                        // recalculation the user chose to run.
                        FormToShow = new ReportGenerators.Khac.FrmLaiLoDangForm();
                        break;

                    // Single-instance report from the ThongKeTonTheoNhaCungCap namespace, separate
                    // from the two variants chosen in the FrmThongKeTonTheoNhaCungCap case.
                    case "FrmTongHopTienHangTheoNhaCungCap":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.QuanLyKho.ThongKeTonTheoNhaCungCap.FrmTongHopTienHangTheoNhaCungCap)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.QuanLyKho.ThongKeTonTheoNhaCungCap.FrmTongHopTienHangTheoNhaCungCap();                        
                        break;
                    // Single-instance ReportGenerators.CongNo parameter screen.
                    case "FrmThamSoSoChiTietCongNo":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.CongNo.FrmThamSoSoChiTietCongNo)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.CongNo.FrmThamSoSoChiTietCongNo();
                        break;
                    // Single-instance ReportGenerators.BanHang parameter screen.
                    case "FrmThamSoSoChiTietThanhToan":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.BanHang.FrmThamSoSoChiTietThanhToan)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.BanHang.FrmThamSoSoChiTietThanhToan();
                        break;
                    // Single-instance ReportGenerators.CongNo parameter screen.
                    case "FrmThamSoBangKeCongNoTheoTaiKhoan":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.CongNo.FrmThamSoBangKeCongNoTheoTaiKhoan)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.CongNo.FrmThamSoBangKeCongNoTheoTaiKhoan();
                        break;
                    // Single-instance ReportGenerators.CongNo report.
                    case "FrmChiTietCongNoKetHop":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.CongNo.FrmChiTietCongNoKetHop)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.CongNo.FrmChiTietCongNoKetHop();
                        break;                    
                    // Single-instance parameter screen from ReportGenerators.BaoCaoTaiChinh.
                    case "FrmThamSoBangCanDoiKeToan":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.BaoCaoTaiChinh.FrmThamSoBangCanDoiKeToan)
                            {
                                form.BringToFront();
                                return;
                            }
                        FormToShow = new ReportGenerators.BaoCaoTaiChinh.FrmThamSoBangCanDoiKeToan();
                        break;
                    // Same FIFO prompt and ordering as the FrmThamSoBaoCaoVelletixDoanhLaiLo case:
                    // the warning, and any modal recalculation, comes before the single-instance
                    // lookup, and the report opens whatever the answer.
                    case "FrmThamSoBaoCaoKetQuaHoatDongVelletixDoanh":
                        if (Config.PhuongPhapTinhGiaTonKho == PhuongPhapTinhGiaTonKho.NhapTruocXuatTruoc)
                        {
                            // Yes opens a new modal FrmCapNhatGiaXuatKhoFIFO. Any other answer
                            // goes on to the report.
                            if(MessageBox.Show("Phương pháp tính giá tồn kho đang là Nhập trước xuất trước (FIFO). Cần tính lại giá vốn để đảm bảo lãi chính xác.\nMở chức năng tính lại giá vốn?", "Cảnh báo", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                            {
                                var frm = new QuanLyKho.FrmCapNhatGiaXuatKhoFIFO();
                                // Execution pauses here until the modal cost form is closed.
                                frm.ShowDialog();
                            }
                        }
                        // The search runs after the prompt, so an already open report is raised
                        // only once the prompt is dealt with.
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.Khac.FrmThamSoBaoCaoKetQuaHoatDongVelletixDoanh)
                            {
                                form.BringToFront();
                                return;
                            }
                        FormToShow = new ReportGenerators.Khac.FrmThamSoBaoCaoKetQuaHoatDongVelletixDoanh();
                        break;
                    // Single-instance BaoCaoTaiChinh parameter screen. It is a different type from
                    // the GianTiep variant that follows.
                    case "FrmThamSoBaoCaoLuuChuyenTienTeTrucTiep":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.BaoCaoTaiChinh.FrmThamSoBaoCaoLuuChuyenTienTeTrucTiep)
                            {
                                form.BringToFront();
                                return;
                            }
                        FormToShow = new ReportGenerators.BaoCaoTaiChinh.FrmThamSoBaoCaoLuuChuyenTienTeTrucTiep();
                        break;
                    // Single-instance BaoCaoTaiChinh parameter screen for
                    // FrmThamSoBaoCaoLuuChuyenTienTeGianTiep.
                    case "FrmThamSoBaoCaoLuuChuyenTienTeGianTiep":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.BaoCaoTaiChinh.FrmThamSoBaoCaoLuuChuyenTienTeGianTiep)
                            {
                                form.BringToFront();
                                return;
                            }
                        FormToShow = new ReportGenerators.BaoCaoTaiChinh.FrmThamSoBaoCaoLuuChuyenTienTeGianTiep();
                        break;

                    // Single-instance parameter screen directly under the ReportGenerators
                    // namespace.
                    case "FrmThamSoBaoCaoTongHopHangKyGui":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.FrmThamSoBaoCaoTongHopHangKyGui)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.FrmThamSoBaoCaoTongHopHangKyGui();                        
                        break;
                    // Single-instance parameter screen directly under ReportGenerators.
                    case "FrmThamSoBaoCaoHangTheoNhaCungCap":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.FrmThamSoBaoCaoHangTheoNhaCungCap)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.FrmThamSoBaoCaoHangTheoNhaCungCap();
                        break;
                    // Single-instance ReportGenerators.MuaHang report, separate from
                    // FrmThongKeMuaHang_NoiBo.
                    case "FrmThongKeMuaHang":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.MuaHang.FrmThongKeMuaHang)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.MuaHang.FrmThongKeMuaHang();
                        break;
                    // Single-instance ReportGenerators.BanHang report, separate from
                    // FrmThongKeBanHang_NoiBo.
                    case "FrmThongKeBanHang":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.BanHang.FrmThongKeBanHang)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.BanHang.FrmThongKeBanHang();
                        break;
                    // Single-instance report from ReportGenerators.BanHang.ThongKeBanHangLe.
                    case "FrmThongKeBanLe":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.BanHang.ThongKeBanHangLe.FrmThongKeBanLe)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.BanHang.ThongKeBanHangLe.FrmThongKeBanLe();
                        break;
                    // Single-instance report from the same namespace, tracked apart from
                    // FrmThongKeBanLe.
                    case "FrmThongKeBanLeTongHop":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.BanHang.ThongKeBanHangLe.FrmThongKeBanLeTongHop)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.BanHang.ThongKeBanHangLe.FrmThongKeBanLeTongHop();
                        break;
                    // Single-instance report. Its type is in ReportGenerators.MuaHang even though
                    // similar reports are in QuanLyKho.
                    case "FrmThongKeNhapXuatTon":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.MuaHang.FrmThongKeNhapXuatTon)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.MuaHang.FrmThongKeNhapXuatTon();
                        break;
                    // Single-instance report from
                    // ReportGenerators.Khac.ThongKeHangMoiTheoNhaCungCap.
                    case "FrmThongKeHangMoiTheoNhaCungCap":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.Khac.ThongKeHangMoiTheoNhaCungCap.FrmThongKeHangMoiTheoNhaCungCap)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.Khac.ThongKeHangMoiTheoNhaCungCap.FrmThongKeHangMoiTheoNhaCungCap();
                        break;
                    // Single-instance report from
                    // ReportGenerators.Khac.ThongKeHangMoiTheoKhachHang.
                    case "FrmThongKeHangMoiTheoKhachHang":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.Khac.ThongKeHangMoiTheoKhachHang.FrmThongKeHangMoiTheoKhachHang)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.Khac.ThongKeHangMoiTheoKhachHang.FrmThongKeHangMoiTheoKhachHang();
                        break;
                    // One identifier, two report types, chosen by the name of the current store.
                    // As with the FrmThongKeTonTheoNhaCungCap case, only the variant for the
                    // current choice is searched, so an open instance of the other variant does
                    // not stop a new one from opening.
                    case "FrmThongKeNhapXuatTonLietKeToanBoCacKho":
                        // The store name is upper-cased before the substring test, so the match
                        // ignores letter case. For example, a store named "mirevexnh 2" becomes
                        // "MIREVEXNH 2" and selects the _MireVex variant, while "Kho 1" selects
                        // the standard one. A null CurrentStore() or Ten throws and ends in the
                        // notifier.
                        if (Lists.DanhMucStore.Instance.CurrentStore().Ten.ToUpper().Contains("MIREVEXNH"))
                        {
                            // Only the _MireVex type is tested in this branch.
                            foreach (Form form in OwnedForms)
                                if (form is ReportGenerators.QuanLyKho.ThongKeNhapXuatTon.FrmThongKeNhapXuatTonLietKeToanBoCacKho_MireVex)
                                {
                                    form.BringToFront();
                                    return;
                                }

                            // The _MireVex variant, created when no owned instance of it exists.
                            FormToShow = new ReportGenerators.QuanLyKho.ThongKeNhapXuatTon.FrmThongKeNhapXuatTonLietKeToanBoCacKho_MireVex();
                            
                        }
                        else
                        {
                            // Standard branch. The loop here has braces but behaves the same as
                            // the unbraced loops elsewhere.
                            foreach (Form form in OwnedForms)
                            {
                                if (form is ReportGenerators.QuanLyKho.ThongKeNhapXuatTon.FrmThongKeNhapXuatTonLietKeToanBoCacKho)
                                {
                                    form.BringToFront();
                                    return;
                                }
                            }
                            // Standard variant for every store whose upper-cased name lacks
                            // MIREVEXNH.
                            FormToShow = new ReportGenerators.QuanLyKho.ThongKeNhapXuatTon.FrmThongKeNhapXuatTonLietKeToanBoCacKho();
                        }                        
                        break;
                    // Single-instance KeToanTongHop screen for FrmSoDuTonKhoKhoaSo.
                    case "FrmSoDuTonKhoKhoaSo":
                        foreach (Form form in OwnedForms)
                            if (form is KeToanTongHop.FrmSoDuTonKhoKhoaSo)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new KeToanTongHop.FrmSoDuTonKhoKhoaSo();
                        break; 
                    // Single-instance KeToanTongHop screen for FrmGhiSoLaiCacChungTu, the last
                    // case in the Bao cao region.
                    case "FrmGhiSoLaiCacChungTu":
                        foreach (Form form in OwnedForms)
                            if (form is KeToanTongHop.FrmGhiSoLaiCacChungTu)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new KeToanTongHop.FrmGhiSoLaiCacChungTu();
                        break;
                    #endregion
                    // Single-instance ListForms screen, placed after the regions but following the
                    // same pattern.
                    case "FrmDanhMucMayTinh":
                        foreach (Form form in OwnedForms)
                            if (form is ListForms.FrmDanhMucMayTinh)
                            {
                                form.BringToFront();
                                return;
                            }
                        FormToShow = new ListForms.FrmDanhMucMayTinh();
                        break;
                    // Acts directly and builds no form. The path is CommonLib.ThuMucGoc joined to
                    // Help.pdf with a backslash, e.g. a ThuMucGoc of C:\App gives C:\App\Help.pdf.
                    case "Help":
                        // Process.Start with a file path opens it with the application associated
                        // with PDF files. If the file or an association is missing, the exception
                        // it throws is caught by the outer catch and shown by the notifier.
                        Process.Start(CommonLib.ThuMucGoc + "\\Help.pdf");
                        break;
                    // The identifier differs from the form built: it opens
                    // BasicForms.FrmCauHinhFormChungTu. The rights lookup above still uses the
                    // identifier string, not the class name.
                    case "FrmCauHinhGiaoDienChungTu":
                        foreach (Form form in OwnedForms)
                            if (form is BasicForms.FrmCauHinhFormChungTu)
                            {
                                form.BringToFront();
                                return;
                            }
                        FormToShow = new BasicForms.FrmCauHinhFormChungTu();
                        break;
                    // Single-instance ListForms screen for FrmDsUser.
                    case "FrmDsUser":
                        foreach (Form form in OwnedForms)
                            if (form is ListForms.FrmDsUser)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ListForms.FrmDsUser();
                        break;
                    // Single-instance ListForms screen for FrmDsRole, tracked apart from
                    // FrmDsUser.
                    case "FrmDsRole":
                        foreach (Form form in OwnedForms)
                            if (form is ListForms.FrmDsRole)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ListForms.FrmDsRole();
                        break;
                    // Single-instance BasicForms screen for FrmNamTaiChinh.
                    case "FrmNamTaiChinh":
                        foreach (Form form in OwnedForms)
                            if (form is BasicForms.FrmNamTaiChinh)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new BasicForms.FrmNamTaiChinh();
                        break;
                    // Single-instance QuanLyKho screen. It is not one of the cost-update forms
                    // checked in the FrmCapNhatGiaXuatKho case.
                    case "FrmEditCachTinhGiaHangTonKho":
                        foreach (Form form in OwnedForms)
                            if (form is QuanLyKho.FrmEditCachTinhGiaHangTonKho)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new QuanLyKho.FrmEditCachTinhGiaHangTonKho();
                        break;
                    // Single-instance ListForms screen for FrmDsNhatKySuDung.
                    case "FrmDsNhatKySuDung":
                        foreach (Form form in OwnedForms)
                            if (form is ListForms.FrmDsNhatKySuDung)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ListForms.FrmDsNhatKySuDung();
                        break;
                    // Single-instance BasicForms screen for FrmBackupDb.
                    case "FrmBackupDb":
                        foreach (Form form in OwnedForms)
                            if (form is BasicForms.FrmBackupDb)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new BasicForms.FrmBackupDb();
                        break;
                    // Single-instance BasicForms screen, tracked separately from FrmBackupDb, so
                    // both can be open together.
                    case "FrmRestoreDb":
                        foreach (Form form in OwnedForms)
                            if (form is BasicForms.FrmRestoreDb)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new BasicForms.FrmRestoreDb();
                        break;
                    // The type is named without a namespace prefix, so it resolves from this
                    // Portal namespace or the using directives at the top.
                    case "FrmThongTinDoanhNghiep":
                        foreach (Form form in OwnedForms)
                            if (form is FrmThongTinDoanhNghiep)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new FrmThongTinDoanhNghiep();
                        break;
                    // Single-instance BasicForms settings screen for FrmCauHinhTaiKhoanMacDinh.
                    case "FrmCauHinhTaiKhoanMacDinh":
                        foreach (Form form in OwnedForms)
                            if (form is BasicForms.FrmCauHinhTaiKhoanMacDinh)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new BasicForms.FrmCauHinhTaiKhoanMacDinh();
                        break;

                    // Single-instance screen from the KiemKe namespace.
                    case "FrmDanhSachPhieuKiemKe":
                        foreach (Form form in OwnedForms)
                            if (form is KiemKe.FrmDanhSachPhieuKiemKe)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new KiemKe.FrmDanhSachPhieuKiemKe();
                        break;

                    // The identifier lacks the _SoSanh suffix of the type it opens,
                    // KiemKe.FrmThongKeHangDaKiemKe_SoSanh. Both the search and the construction
                    // use the suffixed type.
                    case "FrmThongKeHangDaKiemKe":
                        foreach (Form form in OwnedForms)
                            if (form is KiemKe.FrmThongKeHangDaKiemKe_SoSanh)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new KiemKe.FrmThongKeHangDaKiemKe_SoSanh();
                        break;
                    // Single-instance KiemKe screen for FrmTheKhoHangKiemKe.
                    case "FrmTheKhoHangKiemKe":
                        foreach (Form form in OwnedForms)
                            if (form is KiemKe.FrmTheKhoHangKiemKe)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new KiemKe.FrmTheKhoHangKiemKe();
                        break;

                    // Single-instance list screen from the KhuyenMai namespace.
                    case "FrmDanhSachChuongTrinhKhuyenMaiTheoThoiGian":
                        foreach (Form form in OwnedForms)
                            if (form is KhuyenMai.FrmDanhSachChuongTrinhKhuyenMaiTheoThoiGian)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new KhuyenMai.FrmDanhSachChuongTrinhKhuyenMaiTheoThoiGian();
                        break;
                    // Single-instance KhuyenMai list screen, separate from the one without the
                    // _NhomHang suffix.
                    case "FrmDanhSachChuongTrinhKhuyenMaiTheoThoiGian_NhomHang":
                        foreach (Form form in OwnedForms)
                            if (form is KhuyenMai.FrmDanhSachChuongTrinhKhuyenMaiTheoThoiGian_NhomHang)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new KhuyenMai.FrmDanhSachChuongTrinhKhuyenMaiTheoThoiGian_NhomHang();
                        break;
                    // Single-instance KhuyenMai list screen for
                    // FrmDanhSachChuongTrinhKhuyenMaiTheoTongTienTichLuy.
                    case "FrmDanhSachChuongTrinhKhuyenMaiTheoTongTienTichLuy":
                        foreach (Form form in OwnedForms)
                            if (form is KhuyenMai.FrmDanhSachChuongTrinhKhuyenMaiTheoTongTienTichLuy)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new KhuyenMai.FrmDanhSachChuongTrinhKhuyenMaiTheoTongTienTichLuy();
                        break;
                    // Single-instance report from KhuyenMai.CustomReports.
                    case "FrmThongKeHangKhuyenMai":
                        foreach (Form form in OwnedForms)
                            if (form is KhuyenMai.CustomReports.FrmThongKeHangKhuyenMai)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new KhuyenMai.CustomReports.FrmThongKeHangKhuyenMai();
                        break;

                    // Third case with the FIFO prompt, this time reading the setting through the
                    // fully qualified GeneralLibs.Config. As in the two report cases, the prompt
                    // and any modal recalculation come before the single-instance search.
                    case "BIMainForm":
                        if (GeneralLibs.Config.PhuongPhapTinhGiaTonKho == PhuongPhapTinhGiaTonKho.NhapTruocXuatTruoc)
                        {
                            // Yes opens a modal FIFO cost form. Any other answer proceeds straight
                            // to the BI screen.
                            if (MessageBox.Show("Phương pháp tính giá tồn kho đang là Nhập trước xuất trước (FIFO). Cần tính lại giá vốn để đảm bảo lãi chính xác.\nMở chức năng tính lại giá vốn?", "Cảnh báo", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                            {
                                var frm = new QuanLyKho.FrmCapNhatGiaXuatKhoFIFO();
                                // Blocks until the modal cost form closes.
                                frm.ShowDialog();
                            }
                        }
                        // An already open BI.BIMainForm is raised only after the prompt has been
                        // answered.
                        foreach (Form form in OwnedForms)
                            if (form is BI.BIMainForm)
                            {
                                form.BringToFront();
                                return;
                            }
                        // Built only when no owned BIMainForm exists.
                        FormToShow = new BI.BIMainForm();
                        break;
                    // Single-instance screen from BI.SoQuyTienMat.
                    case "FrmNhatKyThuTien":
                        foreach (Form form in OwnedForms)
                            if (form is BI.SoQuyTienMat.FrmNhatKyThuTien)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new BI.SoQuyTienMat.FrmNhatKyThuTien();
                        break;
                    // Single-instance BI.SoQuyTienMat screen, separate from FrmNhatKyThuTien.
                    case "FrmNhatKyChiTien":
                        foreach (Form form in OwnedForms)
                            if (form is BI.SoQuyTienMat.FrmNhatKyChiTien)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new BI.SoQuyTienMat.FrmNhatKyChiTien();
                        break;
                    // Single-instance ReportGenerators.Khac report.
                    case "FrmThongKeHangXoaBanLe":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.Khac.FrmThongKeHangXoaBanLe)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.Khac.FrmThongKeHangXoaBanLe();
                        break;
                    // Single-instance report from ReportGenerators.HanSuDung.
                    case "FrmQuanLyHanSuDung":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.HanSuDung.FrmQuanLyHanSuDung)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.HanSuDung.FrmQuanLyHanSuDung();
                        break;
                    // Single-instance screen directly under the BI namespace.
                    case "FrmBangTongHopDoanhThuChoTungBoPhan":
                        foreach (Form form in OwnedForms)
                            if (form is BI.FrmBangTongHopDoanhThuChoTungBoPhan)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new BI.FrmBangTongHopDoanhThuChoTungBoPhan();
                        break;
                    // Single-instance report from
                    // ReportGenerators.CongNo.BangDanhGiaTinhHinhThanhToan.
                    case "FrmBangDanhGiaTinhHinhCongNo":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.CongNo.BangDanhGiaTinhHinhThanhToan.FrmBangDanhGiaTinhHinhCongNo)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.CongNo.BangDanhGiaTinhHinhThanhToan.FrmBangDanhGiaTinhHinhCongNo();
                        break;
                    // Single-instance report from ReportGenerators.ThongKe.
                    case "FrmThongKeCacMatHangKhongBanDuoc":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.ThongKe.FrmThongKeCacMatHangKhongBanDuoc)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.ThongKe.FrmThongKeCacMatHangKhongBanDuoc();
                        break;
                    // Single-instance ReportGenerators.ThongKe report for FrmThongKeHangBanChay.
                    case "FrmThongKeHangBanChay":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.ThongKe.FrmThongKeHangBanChay)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.ThongKe.FrmThongKeHangBanChay();
                        break;
                    // Last case. It opens a single-instance ReportGenerators.ThongKe report, after
                    // which control falls to the shared show step.
                    case "FrmThongKeDoanhSoBanHangTheoNCC":
                        foreach (Form form in OwnedForms)
                            if (form is ReportGenerators.ThongKe.FrmThongKeDoanhSoBanHangTheoNCC)
                            {
                                form.BringToFront();
                                return;
                            }

                        FormToShow = new ReportGenerators.ThongKe.FrmThongKeDoanhSoBanHangTheoNCC();
                        break;
                }

                // Reached after every case that ends in break. It is skipped by the early returns,
                // which leave the method from inside the switch.
                if (FormToShow!=null)
                {
                    // Setting Owner adds the form to this portal's OwnedForms, which is the
                    // collection every single-instance case searches. Without this assignment a
                    // second call would not find the open screen and would build a duplicate.
                    FormToShow.Owner = this;
                    // Owner is set before ShowToFront, so the form is already owned when it is
                    // displayed.
                    CommonLib.ShowToFront(FormToShow);
                }
            }
            catch (Exception ex)
            {
                // Any exception from the switch or the show step is passed to
                // FrmExceptionNotifier.ShowAndLog and not rethrown. The caller returns normally,
                // with no form shown if the failure came before the show step.
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        #endregion
    }
}
