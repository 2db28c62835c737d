/*
 * CallFunction turns a function key string into one action. That action is one of four: build a
 * new voucher and its edit window, bring an already open window forward or open it, reload the
 * cached lists, or open the help file. Before the switch, the key is checked against the current
 * user's rights, except for ReloadAllDanhMuc, and a key with Right.None returns silently. Errors
 * from the rights check leave the method as exceptions. Errors from the switch and from form
 * construction go to FrmExceptionNotifier.ShowAndLog instead. Each window created here gets this
 * form as owner, and the single-window cases search that owned list.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml.XPath;

using GeneralLibs;
using CustomSecurity;
using DevExpress.XtraBars;

using BasicForms;



namespace Portal1
{
    public partial class FrmVelletixDoanh : DevExpress.XtraBars.Ribbon.RibbonForm

    {

        /// <summary>
        /// The key must match a case label exactly, because a C# switch on string compares
        /// ordinally and is case sensitive. A key with no case still goes through the rights check
        /// and then does nothing, since the switch has no default and frm stays null. The method
        /// returns nothing, so a caller cannot tell whether a window opened, was brought forward,
        /// or was refused.
        /// </summary>
        public void CallFunction(string function)
        {
            // The rights check runs in its own try, before any voucher or form exists, so a denied
            // key leaves nothing behind. Exceptions raised in this block are not shown here; they
            // propagate to whoever called CallFunction.
            try
            {
                // ReloadAllDanhMuc is the one key that skips GetRight, so it runs whatever rights
                // the user holds. Each other key, including a key with no case below, is looked up
                // as a right name.
                if (function != "ReloadAllDanhMuc")
                {
                    // The right is looked up under the very string that selects the case, so
                    // renaming a case label also changes which right guards it, and the two must
                    // be changed together.
                    Right right = User.CurUser.GetRight(function);

                    // Only Right.None stops the call, and it does so without any message. Any
                    // other value lets the call continue, and the switch below never looks at
                    // which level was granted.
                    if (right == Right.None) return;
                }
            }
            catch (System.Data.SqlClient.SqlException sqlException)
            {
                // A database error from the rights lookup becomes a CustomException whose text
                // comes from CustomException.GetSqlExceptionMessage, so callers see one exception
                // type for SQL failures here.
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlException));
            }
            catch (Exception ex)
            {
                // A CustomException is rethrown with its type kept. Any other exception is
                // replaced by a plain System.Exception carrying only its message, so a caller that
                // catches a narrower type will not receive it from this method.
                if (ex is CustomException) throw ex;
                else
                    throw new Exception(ex.Message);
            }
            // From here on, failures are reported rather than thrown. An exception in any case,
            // including one from a voucher factory or a form constructor, ends in the catch at the
            // bottom, and the method then returns normally.
            try
            {
                // Stays null for ReloadAllDanhMuc, for Help, for a key with no case, and on each
                // path that returns early. So the owner-and-show step after the switch runs only
                // for a window built during this call.
                Form frm = null;
                // The cases come in two kinds. The FrmEdit voucher cases build a new voucher every
                // time, and FrmEditHoaDonBanLe is the one FrmEdit case that does not. The list,
                // report and settings cases search this.OwnedForms and reuse a window of the same
                // type.
                switch (function)
                {
                    case "FrmEditHoaDonMuaHang":
                        // Seven voucher cases call CommonLib.CheckFormBanLeDangMo first:
                        // HoaDonMuaHang, HangMuaTraLai, HoaDonBanHang, HangBanTraLai,
                        // PhieuNhapKho, PhieuXuatKho and PhieuChuyenKho. When it returns true, the
                        // message box is shown and the method returns before any voucher is
                        // created. The QuanLyQuy and KeToanTongHop voucher cases skip this check.
                        if (CommonLib.CheckFormBanLeDangMo())
                        {
                            MessageBox.Show("Màn hình bán lẻ đang mở, bạn cần tắt đi để có thể mở các phiếu khác");
                            // Returning inside the try skips the block after the switch. frm is
                            // still null here, so nothing would be owned or shown anyway.
                            return;
                        }
                        // Every call creates a new voucher and a new window. The voucher cases
                        // never search the open forms, so repeated calls give several windows side
                        // by side. The voucher type is looked up in DanhMucLoaiChungTu by its code
                        // and cast to Lists.DoiTuong to read its ID. If the lookup yields null,
                        // reading ID throws NullReferenceException. If it yields an object of
                        // another type, the cast throws InvalidCastException. Either error is
                        // reported by the catch at the end, and no window opens. The next line
                        // subscribes through the FrmEditChungTu base type, so the form's
                        // RequestAddNewFromPortal event reaches
                        // FrmVelletixDoanh_RequestAddNewFromPortal on this window. Each case must
                        // repeat that subscription for its own form.
                        frm = new MuaHang.FrmEditHoaDonMuaHang(Vouchers.ChungTu.CreateNew(((Lists.DoiTuong)Lists.DanhMucLoaiChungTu.Instance.GetByMa("HoaDonMuaHang")).ID));
                        ((FrmEditChungTu)(frm as MuaHang.FrmEditHoaDonMuaHang)).RequestAddNewFromPortal += new FrmEditChungTu.OnRequestAddNewFromPortal(FrmVelletixDoanh_RequestAddNewFromPortal);
                        // break keeps frm set, so the new voucher window receives this form as
                        // owner and is shown by the block after the switch.
                        break;
                    // Same three steps as the case above: the CheckFormBanLeDangMo guard, a
                    // voucher from the HangMuaTraLai type code, and the add-new event hooked to
                    // this window.
                    case "FrmEditHangMuaTraLai":
                        if (CommonLib.CheckFormBanLeDangMo())
                        {
                            MessageBox.Show("Màn hình bán lẻ đang mở, bạn cần tắt đi để có thể mở các phiếu khác");
                            return;
                        }
                        // The voucher is created before the form, and the form receives it through
                        // its constructor. This case therefore always starts from a new voucher of
                        // type HangMuaTraLai, never from an existing one.
                        frm = new MuaHang.FrmEditHangMuaTraLai(Vouchers.ChungTu.CreateNew(((Lists.DoiTuong)Lists.DanhMucLoaiChungTu.Instance.GetByMa("HangMuaTraLai")).ID));
                        ((FrmEditChungTu)(frm as MuaHang.FrmEditHangMuaTraLai)).RequestAddNewFromPortal += new FrmEditChungTu.OnRequestAddNewFromPortal(FrmVelletixDoanh_RequestAddNewFromPortal);
                        break;
                    // A BanHang voucher, guarded like the MuaHang ones. It will not open while
                    // CheckFormBanLeDangMo returns true.
                    case "FrmEditHoaDonBanHang":
                        if (CommonLib.CheckFormBanLeDangMo())
                        {
                            MessageBox.Show("Màn hình bán lẻ đang mở, bạn cần tắt đi để có thể mở các phiếu khác");
                            return;
                        }
                        // The pairing of type code and form class exists only in these lines.
                        // Swapping the codes between two cases would open each form on the other
                        // voucher type.
                        frm = new BanHang.FrmEditHoaDonBanHang(Vouchers.ChungTu.CreateNew(((Lists.DoiTuong)Lists.DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanHang")).ID));
                        ((FrmEditChungTu)(frm as BanHang.FrmEditHoaDonBanHang)).RequestAddNewFromPortal += new FrmEditChungTu.OnRequestAddNewFromPortal(FrmVelletixDoanh_RequestAddNewFromPortal);
                        break;
                    // The second BanHang voucher case, also behind the CheckFormBanLeDangMo guard.
                    case "FrmEditHangBanTraLai":
                        if (CommonLib.CheckFormBanLeDangMo())
                        {
                            MessageBox.Show("Màn hình bán lẻ đang mở, bạn cần tắt đi để có thể mở các phiếu khác");
                            return;
                        }
                        // Created from the HangBanTraLai code. The subscription on the next line
                        // attaches this window's RequestAddNewFromPortal event only; windows
                        // opened by earlier calls keep their own subscriptions.
                        frm = new BanHang.FrmEditHangBanTraLai(Vouchers.ChungTu.CreateNew(((Lists.DoiTuong)Lists.DanhMucLoaiChungTu.Instance.GetByMa("HangBanTraLai")).ID));
                        ((FrmEditChungTu)(frm as BanHang.FrmEditHangBanTraLai)).RequestAddNewFromPortal += new FrmEditChungTu.OnRequestAddNewFromPortal(FrmVelletixDoanh_RequestAddNewFromPortal);
                        break;
                    // QuanLyQuy vouchers have no CheckFormBanLeDangMo guard, so this case and the
                    // three after it open even while that check would return true.
                    case "FrmEditPhieuThu":
                        // Built from the PhieuThu code. A second call gives a second window beside
                        // the first, unlike FrmDanhSachPhieuThu further down, which is reused.
                        frm = new QuanLyQuy.FrmEditPhieuThu(Vouchers.ChungTu.CreateNew(((Lists.DoiTuong)Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuThu")).ID));
                        ((FrmEditChungTu)(frm as QuanLyQuy.FrmEditPhieuThu)).RequestAddNewFromPortal += new FrmEditChungTu.OnRequestAddNewFromPortal(FrmVelletixDoanh_RequestAddNewFromPortal);
                        break;
                    // Counterpart of the PhieuThu case, with the same unguarded steps and the
                    // PhieuChi code.
                    case "FrmEditPhieuChi":
                        // The explicit cast to FrmEditChungTu on the next line compiles only
                        // because this form class derives from it. Any form class added as a new
                        // voucher case must derive from it too.
                        frm = new QuanLyQuy.FrmEditPhieuChi(Vouchers.ChungTu.CreateNew(((Lists.DoiTuong)Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuChi")).ID));
                        ((FrmEditChungTu)(frm as QuanLyQuy.FrmEditPhieuChi)).RequestAddNewFromPortal += new FrmEditChungTu.OnRequestAddNewFromPortal(FrmVelletixDoanh_RequestAddNewFromPortal);
                        break;
                    // QuanLyQuy voucher built from the GiayBaoCo code, without the guard.
                    case "FrmEditGiayBaoCo":
                        frm = new QuanLyQuy.FrmEditGiayBaoCo(Vouchers.ChungTu.CreateNew(((Lists.DoiTuong)Lists.DanhMucLoaiChungTu.Instance.GetByMa("GiayBaoCo")).ID));
                        ((FrmEditChungTu)(frm as QuanLyQuy.FrmEditGiayBaoCo)).RequestAddNewFromPortal += new FrmEditChungTu.OnRequestAddNewFromPortal(FrmVelletixDoanh_RequestAddNewFromPortal);
                        break;
                    // QuanLyQuy voucher built from the GiayBaoNo code, also without the guard. Its
                    // list window is the FrmDanhSachGiayBaoNo case.
                    case "FrmEditGiayBaoNo":
                        frm = new QuanLyQuy.FrmEditGiayBaoNo(Vouchers.ChungTu.CreateNew(((Lists.DoiTuong)Lists.DanhMucLoaiChungTu.Instance.GetByMa("GiayBaoNo")).ID));
                        ((FrmEditChungTu)(frm as QuanLyQuy.FrmEditGiayBaoNo)).RequestAddNewFromPortal += new FrmEditChungTu.OnRequestAddNewFromPortal(FrmVelletixDoanh_RequestAddNewFromPortal);
                        break;
                    // QuanLyKho vouchers take the CheckFormBanLeDangMo guard again, as the MuaHang
                    // and BanHang cases do.
                    case "FrmEditPhieuNhapKho":
                        if (CommonLib.CheckFormBanLeDangMo())
                        {
                            MessageBox.Show("Màn hình bán lẻ đang mở, bạn cần tắt đi để có thể mở các phiếu khác");
                            return;
                        }
                        // Built from the PhieuNhapKho code; each call makes a separate window.
                        frm = new QuanLyKho.FrmEditPhieuNhapKho(Vouchers.ChungTu.CreateNew(((Lists.DoiTuong)Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho")).ID));
                        ((FrmEditChungTu)(frm as QuanLyKho.FrmEditPhieuNhapKho)).RequestAddNewFromPortal += new FrmEditChungTu.OnRequestAddNewFromPortal(FrmVelletixDoanh_RequestAddNewFromPortal);
                        break;
                    // Second QuanLyKho voucher, guarded the same way.
                    case "FrmEditPhieuXuatKho":
                        if (CommonLib.CheckFormBanLeDangMo())
                        {
                            MessageBox.Show("Màn hình bán lẻ đang mở, bạn cần tắt đi để có thể mở các phiếu khác");
                            return;
                        }
                        // Built from the PhieuXuatKho code; its list is FrmDanhSachPhieuXuatKho
                        // below.
                        frm = new QuanLyKho.FrmEditPhieuXuatKho(Vouchers.ChungTu.CreateNew(((Lists.DoiTuong)Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho")).ID));
                        ((FrmEditChungTu)(frm as QuanLyKho.FrmEditPhieuXuatKho)).RequestAddNewFromPortal += new FrmEditChungTu.OnRequestAddNewFromPortal(FrmVelletixDoanh_RequestAddNewFromPortal);
                        break;
                    // Third and last guarded QuanLyKho voucher.
                    case "FrmEditPhieuChuyenKho":
                        if (CommonLib.CheckFormBanLeDangMo())
                        {
                            MessageBox.Show("Màn hình bán lẻ đang mở, bạn cần tắt đi để có thể mở các phiếu khác");
                            return;
                        }
                        // Built from the PhieuChuyenKho code. Its report counterpart,
                        // FrmThongKeChuyenKho, opens as a single window instead.
                        frm = new QuanLyKho.FrmEditPhieuChuyenKho(Vouchers.ChungTu.CreateNew(((Lists.DoiTuong)Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuChuyenKho")).ID));
                        ((FrmEditChungTu)(frm as QuanLyKho.FrmEditPhieuChuyenKho)).RequestAddNewFromPortal += new FrmEditChungTu.OnRequestAddNewFromPortal(FrmVelletixDoanh_RequestAddNewFromPortal);
                        break;
                    // The KeToanTongHop voucher cases; none of the three runs the
                    // CheckFormBanLeDangMo check.
                    case "FrmEditPhieuKeToan":
                        // Built from the PhieuKeToan code; the list window for it is the
                        // FrmDanhSachPhieuKeToan case.
                        frm = new KeToanTongHop.FrmEditPhieuKeToan(Vouchers.ChungTu.CreateNew(((Lists.DoiTuong)Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuKeToan")).ID));
                        ((FrmEditChungTu)(frm as KeToanTongHop.FrmEditPhieuKeToan)).RequestAddNewFromPortal += new FrmEditChungTu.OnRequestAddNewFromPortal(FrmVelletixDoanh_RequestAddNewFromPortal);
                        break;
                    case "FrmEditPhieuKetChuyenTuDong":
                        // Built from the PhieuKetChuyenTuDong code, paired with
                        // FrmDanhSachPhieuKetChuyenTuDong further down.
                        frm = new KeToanTongHop.FrmEditPhieuKetChuyenTuDong(Vouchers.ChungTu.CreateNew(((Lists.DoiTuong)Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuKetChuyenTuDong")).ID));
                        ((FrmEditChungTu)(frm as KeToanTongHop.FrmEditPhieuKetChuyenTuDong)).RequestAddNewFromPortal += new FrmEditChungTu.OnRequestAddNewFromPortal(FrmVelletixDoanh_RequestAddNewFromPortal);
                        break;
                    case "FrmEditPhieuBuTruCongNo":
                        // Built from the PhieuBuTruCongNo code, the last voucher case. Each case
                        // after this one opens at most one window per type.
                        frm = new KeToanTongHop.FrmEditPhieuBuTruCongNo(Vouchers.ChungTu.CreateNew(((Lists.DoiTuong)Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuBuTruCongNo")).ID));
                        ((FrmEditChungTu)(frm as KeToanTongHop.FrmEditPhieuBuTruCongNo)).RequestAddNewFromPortal += new FrmEditChungTu.OnRequestAddNewFromPortal(FrmVelletixDoanh_RequestAddNewFromPortal);
                        break;
                    // First of the single-window cases. The loop walks this.OwnedForms, the
                    // windows whose Owner is this form, and `is` matches the exact type or any
                    // class derived from it. On a match the window is raised and the method
                    // returns. Otherwise a new instance is built. A window of this type with a
                    // different owner is not found, so it does not stop a second one.
                    case "FrmCauHinhTenMayTinh":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is FrmCauHinhTenMayTinh)
                            {
                                f.BringToFront();
                                // Returning here, rather than breaking, keeps frm null. The
                                // existing window therefore does not get Owner reassigned and is
                                // not passed to CommonLib.ShowToFront again.
                                return;
                            }
                        }
                        // Reached only when no owned window of this type exists. The constructor
                        // runs inside the outer try, so if it throws, the error is reported and
                        // nothing opens.
                        frm = new FrmCauHinhTenMayTinh();
                        break;
                    // Same single-window steps for FrmCauHinhTuDongLuuChungTu, named without a
                    // namespace, like the case above.
                    case "FrmCauHinhTuDongLuuChungTu":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is FrmCauHinhTuDongLuuChungTu)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new FrmCauHinhTuDongLuuChungTu();
                        break;
                    // FrmGeneralSettings, also unqualified. It has its own window separate from
                    // the DefaultLocalSettings case that follows.
                    case "FrmGeneralSettings":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is FrmGeneralSettings)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new FrmGeneralSettings();
                        break;
                    // Here the key has no Frm prefix, but it still equals the class name, and it
                    // is also the right name looked up above.
                    case "DefaultLocalSettings":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is DefaultLocalSettings)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new DefaultLocalSettings();
                        break;
                    // First ListForms case. The class is qualified by namespace, so the `is` test
                    // matches ListForms.FrmDanhMucTaiKhoan and its subclasses, not a same-named
                    // class elsewhere.
                    case "FrmDanhMucTaiKhoan":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ListForms.FrmDanhMucTaiKhoan)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ListForms.FrmDanhMucTaiKhoan();
                        break;
                    // ListForms.FrmDanhMucTienTe, one window at most.
                    case "FrmDanhMucTienTe":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ListForms.FrmDanhMucTienTe)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ListForms.FrmDanhMucTienTe();
                        break;
                    // ListForms.FrmDanhMucDoiTuongNghiepVu, searched and created the same way.
                    case "FrmDanhMucDoiTuongNghiepVu":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ListForms.FrmDanhMucDoiTuongNghiepVu)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ListForms.FrmDanhMucDoiTuongNghiepVu();
                        break;
                    // ListForms.FrmDanhMucKho. It is a separate type from the QuanLyKho list
                    // windows, so it does not block them.
                    case "FrmDanhMucKho":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ListForms.FrmDanhMucKho)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ListForms.FrmDanhMucKho();
                        break;
                    // ListForms.FrmDanhMucVatTuHangHoa; the FrmDanhMucNhomVatTuHangHoa case below
                    // is a separate window.
                    case "FrmDanhMucVatTuHangHoa":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ListForms.FrmDanhMucVatTuHangHoa)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ListForms.FrmDanhMucVatTuHangHoa();
                        break;
                    // ListForms.FrmDanhMucDangNhap. It and FrmDanhMucDangXuat are checked
                    // separately, so both can be open together.
                    case "FrmDanhMucDangNhap":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ListForms.FrmDanhMucDangNhap)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ListForms.FrmDanhMucDangNhap();
                        break;
                    // ListForms.FrmDanhMucDangXuat, the second of that pair.
                    case "FrmDanhMucDangXuat":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ListForms.FrmDanhMucDangXuat)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ListForms.FrmDanhMucDangXuat();
                        break;
                    // ListForms.FrmDanhMucThueSuat, one window at most.
                    case "FrmDanhMucThueSuat":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ListForms.FrmDanhMucThueSuat)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ListForms.FrmDanhMucThueSuat();
                        break;
                    // ListForms.FrmDanhMucNhomVatTuHangHoa, independent of the
                    // FrmDanhMucVatTuHangHoa window.
                    case "FrmDanhMucNhomVatTuHangHoa":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ListForms.FrmDanhMucNhomVatTuHangHoa)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ListForms.FrmDanhMucNhomVatTuHangHoa();
                        break;
                    // ListForms.FrmDanhMucDichVu. The FrmDanhMucNhomDichVu case is the related
                    // group list, with its own window.
                    case "FrmDanhMucDichVu":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ListForms.FrmDanhMucDichVu)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ListForms.FrmDanhMucDichVu();
                        break;
                    // ListForms.FrmDanhMucNhomDichVu.
                    case "FrmDanhMucNhomDichVu":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ListForms.FrmDanhMucNhomDichVu)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ListForms.FrmDanhMucNhomDichVu();
                        break;
                    // ListForms.FrmDanhMucKetChuyen, unrelated to the KeToanTongHop voucher and
                    // list cases that share the KetChuyen part of their names.
                    case "FrmDanhMucKetChuyen":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ListForms.FrmDanhMucKetChuyen)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ListForms.FrmDanhMucKetChuyen();
                        break;
                    // The BanHang and MuaHang variants of FrmDanhMucPhuongThucThanhToan are
                    // separate ListForms types, each with its own window.
                    case "FrmDanhMucPhuongThucThanhToanBanHang":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ListForms.FrmDanhMucPhuongThucThanhToanBanHang)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ListForms.FrmDanhMucPhuongThucThanhToanBanHang();
                        break;
                    // The MuaHang variant of the pair.
                    case "FrmDanhMucPhuongThucThanhToanMuaHang":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ListForms.FrmDanhMucPhuongThucThanhToanMuaHang)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ListForms.FrmDanhMucPhuongThucThanhToanMuaHang();
                        break;
                    // No rights check runs for this key, and no window is involved. It calls
                    // FrmProgressBar.StartShowProgress, Lists.DanhMucDoiTuong.ReloadAllDanhMuc and
                    // FrmProgressBar.FinishShowProgress in that order, and break leaves frm null,
                    // so the block after the switch is skipped.
                    case "ReloadAllDanhMuc":
                        FrmProgressBar.StartShowProgress();
                        Lists.DanhMucDoiTuong.ReloadAllDanhMuc();
                        FrmProgressBar.FinishShowProgress();
                        break;
                    // QuanLyQuy list windows. Unlike the FrmEditPhieuThu voucher case above, this
                    // list is reused rather than opened again.
                    case "FrmDanhSachPhieuThu":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is QuanLyQuy.FrmDanhSachPhieuThu)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new QuanLyQuy.FrmDanhSachPhieuThu();
                        break;
                    // QuanLyQuy.FrmDanhSachPhieuChi, one window at most.
                    case "FrmDanhSachPhieuChi":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is QuanLyQuy.FrmDanhSachPhieuChi)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new QuanLyQuy.FrmDanhSachPhieuChi();
                        break;
                    // QuanLyQuy.FrmDanhSachGiayBaoNo, the list for the GiayBaoNo vouchers.
                    case "FrmDanhSachGiayBaoNo":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is QuanLyQuy.FrmDanhSachGiayBaoNo)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new QuanLyQuy.FrmDanhSachGiayBaoNo();
                        break;
                    // QuanLyQuy.FrmDanhSachGiayBaoCo, the list for the GiayBaoCo vouchers.
                    case "FrmDanhSachGiayBaoCo":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is QuanLyQuy.FrmDanhSachGiayBaoCo)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new QuanLyQuy.FrmDanhSachGiayBaoCo();
                        break;
                    // QuanLyKho list windows start here. None of them calls CheckFormBanLeDangMo,
                    // so they open whatever that check would return.
                    case "FrmDanhSachPhieuNhapKho":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is QuanLyKho.FrmDanhSachPhieuNhapKho)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new QuanLyKho.FrmDanhSachPhieuNhapKho();
                        break;
                    // QuanLyKho.FrmDanhSachPhieuXuatKho.
                    case "FrmDanhSachPhieuXuatKho":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is QuanLyKho.FrmDanhSachPhieuXuatKho)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new QuanLyKho.FrmDanhSachPhieuXuatKho();
                        break;
                    // QuanLyKho.FrmDanhSachPhieuChuyenKho, separate from the FrmThongKeChuyenKho
                    // report window.
                    case "FrmDanhSachPhieuChuyenKho":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is QuanLyKho.FrmDanhSachPhieuChuyenKho)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new QuanLyKho.FrmDanhSachPhieuChuyenKho();
                        break;
                    // The report class lives in a namespace of the same name under
                    // ReportGenerators.QuanLyKho, so the full path is written out in both the test
                    // and the constructor.
                    case "FrmThongKeChiTietNhapXuatKho":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ReportGenerators.QuanLyKho.ThongKeChiTietNhapXuatKho.FrmThongKeChiTietNhapXuatKho)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ReportGenerators.QuanLyKho.ThongKeChiTietNhapXuatKho.FrmThongKeChiTietNhapXuatKho();
                        break;
                    // The class comes from Config.KiemTraMaHangTheoNCC, read on every call.
                    // KiemTraMaHangTheoNCC.TatCa gives FrmThongKeTonTheoNhaCungCapMireVexSG, and
                    // any other value gives FrmThongKeTonTheoNhaCungCap. Each branch searches only
                    // for its own class, so after the setting changes, a window of the other class
                    // left open does not stop a new one.
                    case "FrmThongKeTonTheoNhaCungCap":
                        if (Config.KiemTraMaHangTheoNCC == KiemTraMaHangTheoNCC.TatCa)
                        {
                            foreach (Form f in this.OwnedForms)
                            {
                                if (f is ReportGenerators.QuanLyKho.ThongKeTonTheoNhaCungCap.FrmThongKeTonTheoNhaCungCapMireVexSG)
                                {
                                    f.BringToFront();
                                    return;
                                }
                            }
                            // The frm set in either branch reaches the shared break below, so both
                            // variants are owned and shown the same way.
                            frm = new ReportGenerators.QuanLyKho.ThongKeTonTheoNhaCungCap.FrmThongKeTonTheoNhaCungCapMireVexSG();
                        }
                        else
                        {
                            foreach (Form f in this.OwnedForms)
                            {
                                if (f is ReportGenerators.QuanLyKho.ThongKeTonTheoNhaCungCap.FrmThongKeTonTheoNhaCungCap)
                                {
                                    f.BringToFront();
                                    return;
                                }
                            }
                            frm = new ReportGenerators.QuanLyKho.ThongKeTonTheoNhaCungCap.FrmThongKeTonTheoNhaCungCap();
                        }
                        break;
                    // This key maps to a class in ReportGenerators.MuaHang rather than in
                    // QuanLyKho.
                    case "FrmThongKeNhapXuatTonTheoNCC_BuuCuc":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ReportGenerators.MuaHang.FrmThongKeNhapXuatTonTheoNCC_BuuCuc)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ReportGenerators.MuaHang.FrmThongKeNhapXuatTonTheoNCC_BuuCuc();
                        break;
                    // MuaHang list windows, counterparts of the FrmEditHoaDonMuaHang and
                    // FrmEditHangMuaTraLai voucher cases. The lists are reused, while those
                    // vouchers open anew.
                    case "FrmDanhSachHoaDonMuaHang":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is MuaHang.FrmDanhSachHoaDonMuaHang)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new MuaHang.FrmDanhSachHoaDonMuaHang();
                        break;
                    // MuaHang.FrmDanhSachHangMuaTraLai, one window at most.
                    case "FrmDanhSachHangMuaTraLai":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is MuaHang.FrmDanhSachHangMuaTraLai)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new MuaHang.FrmDanhSachHangMuaTraLai();
                        break;
                    // ReportGenerators.MuaHang.FrmThamSoTongHopHangNhapMua, checked and created
                    // like the other single-window cases.
                    case "FrmThamSoTongHopHangNhapMua":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ReportGenerators.MuaHang.FrmThamSoTongHopHangNhapMua)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ReportGenerators.MuaHang.FrmThamSoTongHopHangNhapMua();
                        break;
                    // The class sits one namespace deeper, in MuaHang.CongCuDatHang, and the test
                    // uses that full path.
                    case "FrmCongCuDatHang":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is MuaHang.CongCuDatHang.FrmCongCuDatHang)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new MuaHang.CongCuDatHang.FrmCongCuDatHang();
                        break;
                    case "FrmDanhSachPhieuDatHang ":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is MuaHang.FrmDanhSachPhieuDatHang)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new MuaHang.FrmDanhSachPhieuDatHang();
                        break;
                    // MuaHang.FrmDanhSachBangKeThuMua, one window at most.
                    case "FrmDanhSachBangKeThuMua":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is MuaHang.FrmDanhSachBangKeThuMua)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new MuaHang.FrmDanhSachBangKeThuMua();
                        break;
                    // BanHang list windows, counterparts of the FrmEditHoaDonBanHang and
                    // FrmEditHangBanTraLai voucher cases.
                    case "FrmDanhSachHoaDonBanHang":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is BanHang.FrmDanhSachHoaDonBanHang)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new BanHang.FrmDanhSachHoaDonBanHang();
                        break;
                    // BanHang.FrmDanhSachHangBanTraLai. The BanLe variant in the next case is a
                    // different type and has its own window.
                    case "FrmDanhSachHangBanTraLai":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is BanHang.FrmDanhSachHangBanTraLai)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new BanHang.FrmDanhSachHangBanTraLai();
                        break;
                    // BanHang.FrmDanhSachHangBanTraLaiBanLe, checked independently of
                    // FrmDanhSachHangBanTraLai.
                    case "FrmDanhSachHangBanTraLaiBanLe":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is BanHang.FrmDanhSachHangBanTraLaiBanLe)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new BanHang.FrmDanhSachHangBanTraLaiBanLe();
                        break;
                    // The only list here from the BanLe namespace.
                    case "FrmDanhSachHoaDonBanLe":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is BanLe.FrmDanhSachHoaDonBanLe)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new BanLe.FrmDanhSachHoaDonBanLe();
                        break;
                    // ReportGenerators.BanHang.FrmThamSoTongHopHangXuatBan.
                    case "FrmThamSoTongHopHangXuatBan":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ReportGenerators.BanHang.FrmThamSoTongHopHangXuatBan)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ReportGenerators.BanHang.FrmThamSoTongHopHangXuatBan();
                        break;
                    // The only FrmEdit case built with no voucher argument and no
                    // RequestAddNewFromPortal subscription. It is also reused through the
                    // owned-form search instead of opening a new window per call.
                    case "FrmEditHoaDonBanLe":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is BanLe.FrmEditHoaDonBanLe)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new BanLe.FrmEditHoaDonBanLe();
                        break;
                    // ReportGenerators.BanHang.FrmThongKeMuaBanHang. It is separate from
                    // FrmThongKeMuaHang and FrmThongKeBanHang further down, so all three can be
                    // open at once.
                    case "FrmThongKeMuaBanHang":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ReportGenerators.BanHang.FrmThongKeMuaBanHang)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ReportGenerators.BanHang.FrmThongKeMuaBanHang();
                        break;
                    // The class sits in a sub-namespace of ReportGenerators.BanHang, and the test
                    // and the constructor both use the same full path.
                    case "FrmThongKeBanHangNhanh":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ReportGenerators.BanHang.ThongKeBanhangNhanh.FrmThongKeBanHangNhanh)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ReportGenerators.BanHang.ThongKeBanhangNhanh.FrmThongKeBanHangNhanh();
                        break;
                    // ReportGenerators.BanHang.ThongKeBanHangTheoHoaDon.FrmThongKeBanHangTheoHoaDon,
                    // one window at most.
                    case "FrmThongKeBanHangTheoHoaDon":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ReportGenerators.BanHang.ThongKeBanHangTheoHoaDon.FrmThongKeBanHangTheoHoaDon)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ReportGenerators.BanHang.ThongKeBanHangTheoHoaDon.FrmThongKeBanHangTheoHoaDon();
                        break;
                    // ReportGenerators.Khac.FrmThongKeChiTietTheoTaiKhoan.
                    case "FrmThongKeChiTietTheoTaiKhoan":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ReportGenerators.Khac.FrmThongKeChiTietTheoTaiKhoan)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ReportGenerators.Khac.FrmThongKeChiTietTheoTaiKhoan();
                        break;
                    // ReportGenerators.QuanLyKho.FrmThongKeChuyenKho, separate from the
                    // FrmDanhSachPhieuChuyenKho list window.
                    case "FrmThongKeChuyenKho":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ReportGenerators.QuanLyKho.FrmThongKeChuyenKho)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ReportGenerators.QuanLyKho.FrmThongKeChuyenKho();
                        break;
                    // ReportGenerators.CongNo.FrmTongHopCongNoKetHop. FrmChiTietCongNoKetHop below
                    // is a separate window.
                    case "FrmTongHopCongNoKetHop":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ReportGenerators.CongNo.FrmTongHopCongNoKetHop)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ReportGenerators.CongNo.FrmTongHopCongNoKetHop();
                        break;
                    // KeToanTongHop list windows, counterparts of the three KeToanTongHop voucher
                    // cases.
                    case "FrmDanhSachPhieuKeToan":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is KeToanTongHop.FrmDanhSachPhieuKeToan)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new KeToanTongHop.FrmDanhSachPhieuKeToan();
                        break;
                    // KeToanTongHop.FrmDanhSachPhieuBuTruCongNo.
                    case "FrmDanhSachPhieuBuTruCongNo":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is KeToanTongHop.FrmDanhSachPhieuBuTruCongNo)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new KeToanTongHop.FrmDanhSachPhieuBuTruCongNo();
                        break;
                    // KeToanTongHop.FrmDanhSachPhieuKetChuyenTuDong.
                    case "FrmDanhSachPhieuKetChuyenTuDong":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is KeToanTongHop.FrmDanhSachPhieuKetChuyenTuDong)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new KeToanTongHop.FrmDanhSachPhieuKetChuyenTuDong();
                        break;
                    // Either of two QuanLyKho classes counts as already open:
                    // FrmCapNhatGiaXuatKhoBinhQuanGiaQuyen or FrmCapNhatGiaXuatKhoFIFO. When
                    // neither is owned by this form, the BinhQuanGiaQuyen class is created. This
                    // case never constructs the FIFO class; it only brings one forward if this
                    // form already owns it.
                    case "FrmCapNhatGiaXuatKho":
                        foreach (Form f in this.OwnedForms)
                        {
                            if ((f is QuanLyKho.FrmCapNhatGiaXuatKhoBinhQuanGiaQuyen) || (f is QuanLyKho.FrmCapNhatGiaXuatKhoFIFO))
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new QuanLyKho.FrmCapNhatGiaXuatKhoBinhQuanGiaQuyen();
                        break;
                    // ReportGenerators.QuanLyQuy.FrmThamSoSoChiTietQuyTienMat. The
                    // FrmThamSoSoQuyTienMat case next is a different class and window.
                    case "FrmThamSoSoChiTietQuyTienMat":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ReportGenerators.QuanLyQuy.FrmThamSoSoChiTietQuyTienMat)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ReportGenerators.QuanLyQuy.FrmThamSoSoChiTietQuyTienMat();
                        break;
                    // ReportGenerators.QuanLyQuy.FrmThamSoSoQuyTienMat.
                    case "FrmThamSoSoQuyTienMat":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ReportGenerators.QuanLyQuy.FrmThamSoSoQuyTienMat)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ReportGenerators.QuanLyQuy.FrmThamSoSoQuyTienMat();
                        break;
                    // The QuanLyKho report-parameter windows start here; each is checked only
                    // against its own class.
                    case "FrmThamSoTheKho":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ReportGenerators.QuanLyKho.FrmThamSoTheKho)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ReportGenerators.QuanLyKho.FrmThamSoTheKho();
                        break;
                    // ReportGenerators.QuanLyKho.FrmThamSoSoChiTietVatTuHangHoa.
                    case "FrmThamSoSoChiTietVatTuHangHoa":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ReportGenerators.QuanLyKho.FrmThamSoSoChiTietVatTuHangHoa)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ReportGenerators.QuanLyKho.FrmThamSoSoChiTietVatTuHangHoa();
                        break;
                    // ReportGenerators.QuanLyKho.FrmThamSoThongKeHangTon, separate from
                    // FrmThamSoTonMatHang and FrmThamSoBaoCaoTonKho.
                    case "FrmThamSoThongKeHangTon":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ReportGenerators.QuanLyKho.FrmThamSoThongKeHangTon)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ReportGenerators.QuanLyKho.FrmThamSoThongKeHangTon();
                        break;
                    // ReportGenerators.QuanLyKho.FrmThamSoTongHopNhapXuatTon.
                    case "FrmThamSoTongHopNhapXuatTon":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ReportGenerators.QuanLyKho.FrmThamSoTongHopNhapXuatTon)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ReportGenerators.QuanLyKho.FrmThamSoTongHopNhapXuatTon();
                        break;
                    // FrmThamSoTongHopHangNhapKho and FrmThamSoTongHopHangXuatKho in the next case
                    // are a pair of distinct classes.
                    case "FrmThamSoTongHopHangNhapKho":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ReportGenerators.QuanLyKho.FrmThamSoTongHopHangNhapKho)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ReportGenerators.QuanLyKho.FrmThamSoTongHopHangNhapKho();
                        break;
                    // ReportGenerators.QuanLyKho.FrmThamSoTongHopHangXuatKho.
                    case "FrmThamSoTongHopHangXuatKho":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ReportGenerators.QuanLyKho.FrmThamSoTongHopHangXuatKho)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ReportGenerators.QuanLyKho.FrmThamSoTongHopHangXuatKho();
                        break;
                    // ReportGenerators.QuanLyKho.FrmThamSoBaoCaoTonKho.
                    case "FrmThamSoBaoCaoTonKho":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ReportGenerators.QuanLyKho.FrmThamSoBaoCaoTonKho)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ReportGenerators.QuanLyKho.FrmThamSoBaoCaoTonKho();
                        break;
                    // ReportGenerators.QuanLyKho.FrmThamSoBaoCaoTinhHinhTieuThuMatHang.
                    case "FrmThamSoBaoCaoTinhHinhTieuThuMatHang":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ReportGenerators.QuanLyKho.FrmThamSoBaoCaoTinhHinhTieuThuMatHang)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ReportGenerators.QuanLyKho.FrmThamSoBaoCaoTinhHinhTieuThuMatHang();
                        break;
                    // ReportGenerators.QuanLyKho.FrmThamSoTonMatHang, the last QuanLyKho parameter
                    // case in this run.
                    case "FrmThamSoTonMatHang":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ReportGenerators.QuanLyKho.FrmThamSoTonMatHang)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ReportGenerators.QuanLyKho.FrmThamSoTonMatHang();
                        break;
                    // ReportGenerators.BanHang.FrmThamSoSoChiTietBanHang.
                    case "FrmThamSoSoChiTietBanHang":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ReportGenerators.BanHang.FrmThamSoSoChiTietBanHang)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ReportGenerators.BanHang.FrmThamSoSoChiTietBanHang();
                        break;
                    // ReportGenerators.CongNo.FrmThamSoBangKeChiTietCongNo. It is distinct from
                    // FrmThamSoSoChiTietCongNo and FrmThamSoBangKeCongNoTheoTaiKhoan further down.
                    case "FrmThamSoBangKeChiTietCongNo":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ReportGenerators.CongNo.FrmThamSoBangKeChiTietCongNo)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ReportGenerators.CongNo.FrmThamSoBangKeChiTietCongNo();
                        break;
                    // ReportGenerators.QuanLyQuy.FrmThamSoSoNhatKyThuTien. The key
                    // FrmNhatKyThuTien further down opens a different class from BI.SoQuyTienMat,
                    // so the two do not block each other.
                    case "FrmThamSoSoNhatKyThuTien":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ReportGenerators.QuanLyQuy.FrmThamSoSoNhatKyThuTien)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ReportGenerators.QuanLyQuy.FrmThamSoSoNhatKyThuTien();
                        break;
                    // ReportGenerators.QuanLyQuy.FrmThamSoSoNhatKyChiTien. It is independent of
                    // the BI.SoQuyTienMat.FrmNhatKyChiTien window in the same way.
                    case "FrmThamSoSoNhatKyChiTien":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ReportGenerators.QuanLyQuy.FrmThamSoSoNhatKyChiTien)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ReportGenerators.QuanLyQuy.FrmThamSoSoNhatKyChiTien();
                        break;
                    // ReportGenerators.MuaHang.FrmThamSoSoNhatKyMuaHang.
                    case "FrmThamSoSoNhatKyMuaHang":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ReportGenerators.MuaHang.FrmThamSoSoNhatKyMuaHang)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ReportGenerators.MuaHang.FrmThamSoSoNhatKyMuaHang();
                        break;
                    // ReportGenerators.BanHang.FrmThamSoSoNhatKyBanHang.
                    case "FrmThamSoSoNhatKyBanHang":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ReportGenerators.BanHang.FrmThamSoSoNhatKyBanHang)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ReportGenerators.BanHang.FrmThamSoSoNhatKyBanHang();
                        break;
                    case "FrmThamSoBaoCaoVelletixDoanhLaiLo":
                        // The key and the form class differ here. The right is looked up under
                        // FrmThamSoBaoCaoVelletixDoanhLaiLo, while the window opened is
                        // FrmLaiLoDangForm. The same split holds for FrmThongKeHangDaKiemKe,
                        // FrmCauHinhGiaoDienChungTu, FrmCapNhatGiaXuatKho and
                        // FrmThongKeTonTheoNhaCungCap. Renaming the form class does not change the
                        // key, and renaming the key does not change the class.
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ReportGenerators.Khac.FrmLaiLoDangForm)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ReportGenerators.Khac.FrmLaiLoDangForm();
                        break;
                    // Same namespace as the two classes in the FrmThongKeTonTheoNhaCungCap case,
                    // but a separate type, so it is not affected by the
                    // Config.KiemTraMaHangTheoNCC branch there.
                    case "FrmTongHopTienHangTheoNhaCungCap":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ReportGenerators.QuanLyKho.ThongKeTonTheoNhaCungCap.FrmTongHopTienHangTheoNhaCungCap)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ReportGenerators.QuanLyKho.ThongKeTonTheoNhaCungCap.FrmTongHopTienHangTheoNhaCungCap();
                        break;
                    // ReportGenerators.CongNo.FrmThamSoSoChiTietCongNo.
                    case "FrmThamSoSoChiTietCongNo":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ReportGenerators.CongNo.FrmThamSoSoChiTietCongNo)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ReportGenerators.CongNo.FrmThamSoSoChiTietCongNo();
                        break;
                    // This class sits in ReportGenerators.BanHang, not in CongNo.
                    case "FrmThamSoSoChiTietThanhToan":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ReportGenerators.BanHang.FrmThamSoSoChiTietThanhToan)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ReportGenerators.BanHang.FrmThamSoSoChiTietThanhToan();
                        break;
                    // ReportGenerators.CongNo.FrmThamSoBangKeCongNoTheoTaiKhoan.
                    case "FrmThamSoBangKeCongNoTheoTaiKhoan":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ReportGenerators.CongNo.FrmThamSoBangKeCongNoTheoTaiKhoan)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ReportGenerators.CongNo.FrmThamSoBangKeCongNoTheoTaiKhoan();
                        break;
                    // ReportGenerators.CongNo.FrmChiTietCongNoKetHop, the counterpart of
                    // FrmTongHopCongNoKetHop above.
                    case "FrmChiTietCongNoKetHop":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ReportGenerators.CongNo.FrmChiTietCongNoKetHop)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ReportGenerators.CongNo.FrmChiTietCongNoKetHop();
                        break;
                    // ReportGenerators.BaoCaoTaiChinh parameter windows start here.
                    case "FrmThamSoBangCanDoiKeToan":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ReportGenerators.BaoCaoTaiChinh.FrmThamSoBangCanDoiKeToan)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ReportGenerators.BaoCaoTaiChinh.FrmThamSoBangCanDoiKeToan();
                        break;
                    // This one sits in ReportGenerators.Khac, like FrmLaiLoDangForm above.
                    case "FrmThamSoBaoCaoKetQuaHoatDongVelletixDoanh":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ReportGenerators.Khac.FrmThamSoBaoCaoKetQuaHoatDongVelletixDoanh)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ReportGenerators.Khac.FrmThamSoBaoCaoKetQuaHoatDongVelletixDoanh();
                        break;
                    // The TrucTiep and GianTiep classes in this and the next case are distinct, so
                    // both windows can be open together.
                    case "FrmThamSoBaoCaoLuuChuyenTienTeTrucTiep":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ReportGenerators.BaoCaoTaiChinh.FrmThamSoBaoCaoLuuChuyenTienTeTrucTiep)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ReportGenerators.BaoCaoTaiChinh.FrmThamSoBaoCaoLuuChuyenTienTeTrucTiep();
                        break;
                    // ReportGenerators.BaoCaoTaiChinh.FrmThamSoBaoCaoLuuChuyenTienTeGianTiep.
                    case "FrmThamSoBaoCaoLuuChuyenTienTeGianTiep":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ReportGenerators.BaoCaoTaiChinh.FrmThamSoBaoCaoLuuChuyenTienTeGianTiep)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ReportGenerators.BaoCaoTaiChinh.FrmThamSoBaoCaoLuuChuyenTienTeGianTiep();
                        break;
                    // This class and the one in the next case sit directly in ReportGenerators,
                    // with no sub-namespace.
                    case "FrmThamSoBaoCaoTongHopHangKyGui":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ReportGenerators.FrmThamSoBaoCaoTongHopHangKyGui)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ReportGenerators.FrmThamSoBaoCaoTongHopHangKyGui();
                        break;
                    // ReportGenerators.FrmThamSoBaoCaoHangTheoNhaCungCap.
                    case "FrmThamSoBaoCaoHangTheoNhaCungCap":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ReportGenerators.FrmThamSoBaoCaoHangTheoNhaCungCap)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ReportGenerators.FrmThamSoBaoCaoHangTheoNhaCungCap();
                        break;
                    // ReportGenerators.MuaHang.FrmThongKeMuaHang, separate from
                    // FrmThongKeMuaBanHang.
                    case "FrmThongKeMuaHang":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ReportGenerators.MuaHang.FrmThongKeMuaHang)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ReportGenerators.MuaHang.FrmThongKeMuaHang();
                        break;
                    // ReportGenerators.BanHang.FrmThongKeBanHang.
                    case "FrmThongKeBanHang":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ReportGenerators.BanHang.FrmThongKeBanHang)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ReportGenerators.BanHang.FrmThongKeBanHang();
                        break;
                    // This class and the one in the next case share the
                    // ReportGenerators.BanHang.ThongKeBanHangLe namespace but are checked
                    // separately.
                    case "FrmThongKeBanLe":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ReportGenerators.BanHang.ThongKeBanHangLe.FrmThongKeBanLe)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ReportGenerators.BanHang.ThongKeBanHangLe.FrmThongKeBanLe();
                        break;
                    // ReportGenerators.BanHang.ThongKeBanHangLe.FrmThongKeBanLeTongHop.
                    case "FrmThongKeBanLeTongHop":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ReportGenerators.BanHang.ThongKeBanHangLe.FrmThongKeBanLeTongHop)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ReportGenerators.BanHang.ThongKeBanHangLe.FrmThongKeBanLeTongHop();
                        break;
                    // ReportGenerators.MuaHang.FrmThongKeNhapXuatTon. It does not block the
                    // QuanLyKho.ThongKeNhapXuatTon classes in the
                    // FrmThongKeNhapXuatTonLietKeToanBoCacKho case.
                    case "FrmThongKeNhapXuatTon":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ReportGenerators.MuaHang.FrmThongKeNhapXuatTon)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ReportGenerators.MuaHang.FrmThongKeNhapXuatTon();
                        break;
                    // This class and the one in the next case sit in their own sub-namespaces
                    // under ReportGenerators.Khac.
                    case "FrmThongKeHangMoiTheoNhaCungCap":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ReportGenerators.Khac.ThongKeHangMoiTheoNhaCungCap.FrmThongKeHangMoiTheoNhaCungCap)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ReportGenerators.Khac.ThongKeHangMoiTheoNhaCungCap.FrmThongKeHangMoiTheoNhaCungCap();
                        break;
                    // ReportGenerators.Khac.ThongKeHangMoiTheoKhachHang.FrmThongKeHangMoiTheoKhachHang.
                    case "FrmThongKeHangMoiTheoKhachHang":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ReportGenerators.Khac.ThongKeHangMoiTheoKhachHang.FrmThongKeHangMoiTheoKhachHang)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ReportGenerators.Khac.ThongKeHangMoiTheoKhachHang.FrmThongKeHangMoiTheoKhachHang();
                        break;
                    case "FrmThongKeNhapXuatTonLietKeToanBoCacKho":
                        // The class depends on the current store's name: it is uppercased and
                        // searched for the fixed marker, so a name carrying the marker in lower
                        // case still matches. If CurrentStore() or its Ten is null, the
                        // NullReferenceException goes to the final catch and nothing opens. Each
                        // branch searches only its own class.
                        if (Lists.DanhMucStore.Instance.CurrentStore().Ten.ToUpper().Contains("MIREVEXNH"))
                        {
                            foreach (Form f in this.OwnedForms)
                            {
                                if (f is ReportGenerators.QuanLyKho.ThongKeNhapXuatTon.FrmThongKeNhapXuatTonLietKeToanBoCacKho_MireVex)
                                {
                                    f.BringToFront();
                                    return;
                                }
                            }
                            frm = new ReportGenerators.QuanLyKho.ThongKeNhapXuatTon.FrmThongKeNhapXuatTonLietKeToanBoCacKho_MireVex();
                        }
                        else
                        {
                            foreach (Form f in this.OwnedForms)
                            {
                                if (f is ReportGenerators.QuanLyKho.ThongKeNhapXuatTon.FrmThongKeNhapXuatTonLietKeToanBoCacKho)
                                {
                                    f.BringToFront();
                                    return;
                                }
                            }
                            frm = new ReportGenerators.QuanLyKho.ThongKeNhapXuatTon.FrmThongKeNhapXuatTonLietKeToanBoCacKho();
                        }
                        break;
                    // KeToanTongHop.FrmSoDuTonKhoKhoaSo, one window at most.
                    case "FrmSoDuTonKhoKhoaSo":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is KeToanTongHop.FrmSoDuTonKhoKhoaSo)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new KeToanTongHop.FrmSoDuTonKhoKhoaSo();
                        break;
                    // KeToanTongHop.FrmGhiSoLaiCacChungTu.
                    case "FrmGhiSoLaiCacChungTu":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is KeToanTongHop.FrmGhiSoLaiCacChungTu)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new KeToanTongHop.FrmGhiSoLaiCacChungTu();
                        break;
                    // ListForms.FrmDanhMucMayTinh. It is a different type from the
                    // FrmCauHinhTenMayTinh window opened by the first single-window case.
                    case "FrmDanhMucMayTinh":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ListForms.FrmDanhMucMayTinh)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ListForms.FrmDanhMucMayTinh();
                        break;
                    case "Help":
                        // A bare file path passed to Process.Start is handed to the shell's
                        // default program for .pdf. The path is CommonLib.ThuMucGoc joined with a
                        // backslash. No window is owned, so repeated calls start the viewer again.
                        // If starting fails, for example because the file is missing, the
                        // exception goes to the final catch.
                        System.Diagnostics.Process.Start(CommonLib.ThuMucGoc + "\\Help.pdf");
                        break;
                    // FrmCauHinhFormChungTu is named without a namespace, so it resolves from
                    // Portal1 or the imported namespaces.
                    case "FrmCauHinhGiaoDienChungTu":
                        foreach(Form f in this.OwnedForms)
                        {
                            if(f is FrmCauHinhFormChungTu)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new FrmCauHinhFormChungTu();
                        break;
                    // ListForms.FrmDsUser. FrmDsRole in the next case is a separate window.
                    case "FrmDsUser":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ListForms.FrmDsUser)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ListForms.FrmDsUser();
                        break;
                    // ListForms.FrmDsRole.
                    case "FrmDsRole":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ListForms.FrmDsRole)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ListForms.FrmDsRole();
                        break;
                    // FrmNamTaiChinh, unqualified, one window at most.
                    case "FrmNamTaiChinh":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is FrmNamTaiChinh)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new FrmNamTaiChinh();
                        break;
                    // QuanLyKho.FrmEditCachTinhGiaHangTonKho. Despite the FrmEdit prefix it takes
                    // no voucher and is reused like the list windows, and it is separate from the
                    // two FrmCapNhatGiaXuatKho classes.
                    case "FrmEditCachTinhGiaHangTonKho":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is QuanLyKho.FrmEditCachTinhGiaHangTonKho)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new QuanLyKho.FrmEditCachTinhGiaHangTonKho();
                        break;
                    // ListForms.FrmDsNhatKySuDung.
                    case "FrmDsNhatKySuDung":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ListForms.FrmDsNhatKySuDung)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ListForms.FrmDsNhatKySuDung();
                        break;
                    // FrmBackupDb and FrmRestoreDb are separate types, each checked only against
                    // itself, so both can be open at once.
                    case "FrmBackupDb":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is FrmBackupDb)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new FrmBackupDb();
                        break;
                    // FrmRestoreDb, unqualified like FrmBackupDb.
                    case "FrmRestoreDb":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is FrmRestoreDb)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new FrmRestoreDb();
                        // The next case, FrmThongTinDoanhNghiep, starts on the same line as the
                        // previous break and follows the same single-window steps with an
                        // unqualified class.
                        break;                    case "FrmThongTinDoanhNghiep":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is FrmThongTinDoanhNghiep)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new FrmThongTinDoanhNghiep();
                        // The next case, FrmCauHinhTaiKhoanMacDinh, also starts after a break on
                        // the same line, with an unqualified class.
                        break;                    case "FrmCauHinhTaiKhoanMacDinh":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is FrmCauHinhTaiKhoanMacDinh)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new FrmCauHinhTaiKhoanMacDinh();
                        break;
                    // KiemKe windows start here; each of the three is checked only against its own
                    // class.
                    case "FrmDanhSachPhieuKiemKe":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is KiemKe.FrmDanhSachPhieuKiemKe)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new KiemKe.FrmDanhSachPhieuKiemKe();
                        break;
                    // The class tested and created is KiemKe.FrmThongKeHangDaKiemKe_SoSanh, so a
                    // window of any other class in that namespace does not satisfy this search.
                    case "FrmThongKeHangDaKiemKe":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is KiemKe.FrmThongKeHangDaKiemKe_SoSanh)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new KiemKe.FrmThongKeHangDaKiemKe_SoSanh();
                        break;
                    // KiemKe.FrmTheKhoHangKiemKe. It is separate from the
                    // ReportGenerators.QuanLyKho.FrmThamSoTheKho window.
                    case "FrmTheKhoHangKiemKe":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is KiemKe.FrmTheKhoHangKiemKe)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new KiemKe.FrmTheKhoHangKiemKe();
                        // The next case, with its label after the break on this line, opens
                        // KhuyenMai.FrmDanhSachChuongTrinhKhuyenMaiTheoThoiGian.
                        break;                    case "FrmDanhSachChuongTrinhKhuyenMaiTheoThoiGian":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is KhuyenMai.FrmDanhSachChuongTrinhKhuyenMaiTheoThoiGian)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new KhuyenMai.FrmDanhSachChuongTrinhKhuyenMaiTheoThoiGian();
                        // The _NhomHang class in the next case is a separate type from the one
                        // above, so both can be open at once.
                        break;                    case "FrmDanhSachChuongTrinhKhuyenMaiTheoThoiGian_NhomHang":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is KhuyenMai.FrmDanhSachChuongTrinhKhuyenMaiTheoThoiGian_NhomHang)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new KhuyenMai.FrmDanhSachChuongTrinhKhuyenMaiTheoThoiGian_NhomHang();
                        // The next case opens
                        // KhuyenMai.FrmDanhSachChuongTrinhKhuyenMaiTheoTongTienTichLuy as a single
                        // window.
                        break;                    case "FrmDanhSachChuongTrinhKhuyenMaiTheoTongTienTichLuy":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is KhuyenMai.FrmDanhSachChuongTrinhKhuyenMaiTheoTongTienTichLuy)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new KhuyenMai.FrmDanhSachChuongTrinhKhuyenMaiTheoTongTienTichLuy();
                        // The next case's class sits in KhuyenMai.CustomReports.
                        break;                    case "FrmThongKeHangKhuyenMai":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is KhuyenMai.CustomReports.FrmThongKeHangKhuyenMai)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new KhuyenMai.CustomReports.FrmThongKeHangKhuyenMai();
                        // The next case opens BI.BIMainForm. The other BI windows further down are
                        // separate types and do not count as this one.
                        break;                    case "BIMainForm":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is BI.BIMainForm)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new BI.BIMainForm();
                        // The next case opens BI.SoQuyTienMat.FrmNhatKyThuTien, which is
                        // independent of the FrmThamSoSoNhatKyThuTien window.
                        break;                    case "FrmNhatKyThuTien":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is BI.SoQuyTienMat.FrmNhatKyThuTien)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new BI.SoQuyTienMat.FrmNhatKyThuTien();
                        // The next case is the BI.SoQuyTienMat.FrmNhatKyChiTien counterpart.
                        break;                    case "FrmNhatKyChiTien":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is BI.SoQuyTienMat.FrmNhatKyChiTien)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new BI.SoQuyTienMat.FrmNhatKyChiTien();
                        // The next case opens ReportGenerators.Khac.FrmThongKeHangXoaBanLe.
                        break;                    case "FrmThongKeHangXoaBanLe":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ReportGenerators.Khac.FrmThongKeHangXoaBanLe)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ReportGenerators.Khac.FrmThongKeHangXoaBanLe();
                        // The next case's class sits in ReportGenerators.HanSuDung.
                        break;                    case "FrmQuanLyHanSuDung":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ReportGenerators.HanSuDung.FrmQuanLyHanSuDung)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ReportGenerators.HanSuDung.FrmQuanLyHanSuDung();
                        // The next case opens BI.FrmBangTongHopDoanhThuChoTungBoPhan, which sits
                        // directly in BI.
                        break;                    case "FrmBangTongHopDoanhThuChoTungBoPhan":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is BI.FrmBangTongHopDoanhThuChoTungBoPhan)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new BI.FrmBangTongHopDoanhThuChoTungBoPhan();
                        // In the next case, the class is in a sub-namespace of
                        // ReportGenerators.CongNo, and the test and the constructor name the same
                        // full path.
                        break;                    case "FrmBangDanhGiaTinhHinhCongNo":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ReportGenerators.CongNo.BangDanhGiaTinhHinhThanhToan.FrmBangDanhGiaTinhHinhCongNo)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ReportGenerators.CongNo.BangDanhGiaTinhHinhThanhToan.FrmBangDanhGiaTinhHinhCongNo();
                        // The last three cases all use classes from ReportGenerators.ThongKe, each
                        // checked separately.
                        break;                    case "FrmThongKeCacMatHangKhongBanDuoc":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ReportGenerators.ThongKe.FrmThongKeCacMatHangKhongBanDuoc)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ReportGenerators.ThongKe.FrmThongKeCacMatHangKhongBanDuoc();
                        // The next case opens ReportGenerators.ThongKe.FrmThongKeHangBanChay.
                        break;                    case "FrmThongKeHangBanChay":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ReportGenerators.ThongKe.FrmThongKeHangBanChay)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ReportGenerators.ThongKe.FrmThongKeHangBanChay();
                        // The final case opens
                        // ReportGenerators.ThongKe.FrmThongKeDoanhSoBanHangTheoNCC. The closing
                        // brace of the switch follows its break on the same line.
                        break;                    case "FrmThongKeDoanhSoBanHangTheoNCC":
                        foreach (Form f in this.OwnedForms)
                        {
                            if (f is ReportGenerators.ThongKe.FrmThongKeDoanhSoBanHangTheoNCC)
                            {
                                f.BringToFront();
                                return;
                            }
                        }
                        frm = new ReportGenerators.ThongKe.FrmThongKeDoanhSoBanHangTheoNCC();
                        break;                }
                // This is reached with a non-null form only when a new window was created, because
                // every path that found an existing window returned earlier. It is owned by this
                // form, so the owned-form searches above find it on later calls.
                if(frm!=null)
                {
                    // In WinForms an owned form also stays above its owner, is minimized with it,
                    // and closes when it closes. Owner is set before CommonLib.ShowToFront, so the
                    // window already has its owner when it is shown.
                    frm.Owner = this;
                    CommonLib.ShowToFront(frm);
                }
            }
            catch (Exception ex)
            {
                // Receives everything thrown from the switch and from the owner-and-show step,
                // including errors from voucher creation and form constructors. CallFunction then
                // returns normally, so callers never see these exceptions, unlike those from the
                // rights check at the top.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
    }
}
