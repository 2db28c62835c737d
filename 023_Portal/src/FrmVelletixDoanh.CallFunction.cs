/*
 * Turns a command key into an action on this ribbon form, usually opening a window that this form
 * owns. Voucher-editor keys open a new editor each time, bound to a freshly created document of
 * the matching voucher type. Most other keys open a list, report-parameter, settings or admin
 * window only once: a later call with the same key finds the open instance among OwnedForms and
 * brings it to the front. Those lookups find the instance because every new form is shown with
 * this form as its owner. A few keys act without a window: reloading the catalogs or opening the
 * help PDF. Failures inside the dispatch are reported to the user and logged here, not passed back
 * to the caller.
 */
using System;
using System.Windows.Forms;
using GeneralLibs;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using DevExpress.UserSkins;
using DevExpress.Utils;
using DevExpress.Data;
using System.Data.SqlClient;
using Lists;
using ListForms;
using CustomSecurity;
using DevExpress.XtraBars;
using BasicForms;
using Vouchers;
using DevExpress.XtraBars.Ribbon;
using KeToanTongHop;
using System.Diagnostics;


namespace Portal
{
	public partial class FrmVelletixDoanh : RibbonForm
	{
		/// <summary>
		/// The function argument is the command key, in most cases the short class name of the
		/// window to open. A key that matches no case leaves frm null, so the call does nothing. A
		/// null key makes StartsWith throw a NullReferenceException, which the catch at the bottom
		/// shows and logs like any other error.
		/// </summary>
		public void CallFunction(string function)
		{
			try
			{

			}
			catch (SqlException ex)
			{
				throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
			}
			catch (Exception ex1)
			{
				if (ex1 is CustomException) throw ex1;
				throw new Exception(ex1.Message);
			}
			try
			{
				if (function.StartsWith("Uc"))
				{
				}
				// Holds the window to show after the switch. It stays null for keys that act
				// without a window, and cases that find an open instance return before it is used.
				Form frm = null;
				switch (function)
				{
					// Voucher-editor cases have no single-instance check, so each call opens
					// another editor. The voucher type is looked up by its code in
					// DanhMucLoaiChungTu, cast to DoiTuong, and its ID is passed to
					// ChungTu.CreateNew to build the new document. If the lookup yields null,
					// reading ID throws. If it yields another type, the cast throws
					// InvalidCastException. Either error reaches the bottom catch, and no editor
					// opens.
					case "FrmEditPhieuThu":
						frm = new QuanLyQuy.FrmEditPhieuThu(ChungTu.CreateNew(((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("PhieuThu")).ID));
						break;
					case "FrmEditPhieuChi":
						frm = new QuanLyQuy.FrmEditPhieuChi(ChungTu.CreateNew(((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("PhieuChi")).ID));
						break;
					case "FrmEditGiayBaoCo":
						frm = new QuanLyQuy.FrmEditGiayBaoCo(ChungTu.CreateNew(((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("GiayBaoCo")).ID));
						break;
					case "FrmEditGiayBaoNo":
						frm = new QuanLyQuy.FrmEditGiayBaoNo(ChungTu.CreateNew(((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("GiayBaoNo")).ID));
						break;
					// Unlike the four editors above, this editor and the next two are taken from
					// the imported namespaces rather than qualified with QuanLyQuy.
					case "FrmEditPhieuKeToan":
						frm = new FrmEditPhieuKeToan(ChungTu.CreateNew(((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("PhieuKeToan")).ID));
						break;
					// The key ends in TuDong but the form class is FrmEditPhieuKetChuyen. The
					// TuDong suffix appears only in the voucher-type code passed to GetByMa.
					case "FrmEditPhieuKetChuyenTuDong":
						frm = new FrmEditPhieuKetChuyen(ChungTu.CreateNew(((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("PhieuKetChuyenTuDong")).ID));
						break;
					case "FrmEditPhieuBuTruCongNo":
						frm = new FrmEditPhieuBuTruCongNo(ChungTu.CreateNew(((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("PhieuBuTruCongNo")).ID));
						break;
					// Single-instance pattern used by most cases below. The loop scans the windows
					// this form owns. If one is of the requested type, it is raised and the method
					// returns, so Show is skipped and no duplicate appears. Example: a second
					// "FrmCauHinhTenMayTinh" call while the first window is open only brings that
					// window forward. Because the check uses "is", an instance of a subclass would
					// also count as already open.
					case "FrmCauHinhTenMayTinh":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is FrmCauHinhTenMayTinh)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new FrmCauHinhTenMayTinh();
						break;
					case "FrmCauHinhTuDongLuuChungTu":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is FrmCauHinhTuDongLuuChungTu)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new FrmCauHinhTuDongLuuChungTu();
						break;
					case "FrmGeneralSettings":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is FrmGeneralSettings)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new FrmGeneralSettings();
						break;
					case "FrmDanhMucTaiKhoan":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is FrmDanhMucTaiKhoan)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new FrmDanhMucTaiKhoan();
						break;
					case "FrmDanhMucTienTe":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is FrmDanhMucTienTe)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new FrmDanhMucTienTe();
						break;
					case "FrmDanhMucDoiTuongNghiepVu":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is FrmDanhMucDoiTuongNghiepVu)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new FrmDanhMucDoiTuongNghiepVu();
						break;
					case "FrmDanhMucThueSuat":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is FrmDanhMucThueSuat)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new FrmDanhMucThueSuat();
						break;
					case "FrmDanhMucKetChuyen":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is FrmDanhMucKetChuyen)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new FrmDanhMucKetChuyen();
						break;
					// Runs synchronously between the two progress calls and opens no window, since
					// frm stays null. If ReloadAllDanhMuc throws, control jumps to the bottom
					// catch without reaching FinishShowProgress.
					case "ReloadAllDanhMuc":
						FrmProgressBarDev.StartShowProgress();
						DanhMucDoiTuong.ReloadAllDanhMuc();
						FrmProgressBarDev.FinishShowProgress();
						break;
					// The QuanLyQuy-qualified type in the "is" test and in the constructor must
					// stay the same type. If they differed, the test would never match the window
					// just opened, and every call would open another copy.
					case "FrmDanhSachPhieuThu":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is QuanLyQuy.FrmDanhSachPhieuThu)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new QuanLyQuy.FrmDanhSachPhieuThu();
						break;
					case "FrmDanhSachPhieuChi":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is QuanLyQuy.FrmDanhSachPhieuChi)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new QuanLyQuy.FrmDanhSachPhieuChi();
						break;
					case "FrmDanhSachGiayBaoNo":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is QuanLyQuy.FrmDanhSachGiayBaoNo)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new QuanLyQuy.FrmDanhSachGiayBaoNo();
						break;
					case "FrmDanhSachGiayBaoCo":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is QuanLyQuy.FrmDanhSachGiayBaoCo)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new QuanLyQuy.FrmDanhSachGiayBaoCo();
						break;
					// Report windows from the ReportGenerators sub-namespaces follow the same
					// pattern. Each is found by its fully qualified type, so classes with the same
					// short name in other namespaces never block one another.
					case "FrmThongKeChiTietTheoTaiKhoan":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is ReportGenerators.Khac.FrmThongKeChiTietTheoTaiKhoan)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new ReportGenerators.Khac.FrmThongKeChiTietTheoTaiKhoan();
						break;
					case "FrmTongHopCongNoKetHop":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is ReportGenerators.CongNo.FrmTongHopCongNoKetHop)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new ReportGenerators.CongNo.FrmTongHopCongNoKetHop();
						break;
					case "FrmDanhSachPhieuKeToan":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is FrmDanhSachPhieuKeToan)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new FrmDanhSachPhieuKeToan();
						break;
					case "FrmDanhSachPhieuBuTruCongNo":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is FrmDanhSachPhieuBuTruCongNo)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new FrmDanhSachPhieuBuTruCongNo();
						break;
					case "FrmDanhSachPhieuKetChuyenTuDong":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is FrmDanhSachPhieuKetChuyenTuDong)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new FrmDanhSachPhieuKetChuyenTuDong();
						break;
					// QuanLyQuy here is the ReportGenerators sub-namespace, not the one holding
					// the voucher editors and list windows above.
					case "FrmThamSoSoChiTietQuyTienMat":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is ReportGenerators.QuanLyQuy.FrmThamSoSoChiTietQuyTienMat)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new ReportGenerators.QuanLyQuy.FrmThamSoSoChiTietQuyTienMat();
						break;
					case "FrmThamSoSoQuyTienMat":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is ReportGenerators.QuanLyQuy.FrmThamSoSoQuyTienMat)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new ReportGenerators.QuanLyQuy.FrmThamSoSoQuyTienMat();
						break;
					case "FrmThamSoBangKeChiTietCongNo":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is ReportGenerators.CongNo.FrmThamSoBangKeChiTietCongNo)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new ReportGenerators.CongNo.FrmThamSoBangKeChiTietCongNo();
						break;
					// SoCai parameter windows. Each key is matched to exactly one type, so each
					// report has its own single instance.
					case "FrmThamSoSoNhatKyChung":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is ReportGenerators.SoCai.FrmThamSoSoNhatKyChung)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new ReportGenerators.SoCai.FrmThamSoSoNhatKyChung();
						break;
					case "FrmThamSoSoNhatKyThuTien":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is ReportGenerators.QuanLyQuy.FrmThamSoSoNhatKyThuTien)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new ReportGenerators.QuanLyQuy.FrmThamSoSoNhatKyThuTien();
						break;
					case "FrmThamSoSoNhatKyChiTien":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is ReportGenerators.QuanLyQuy.FrmThamSoSoNhatKyChiTien)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new ReportGenerators.QuanLyQuy.FrmThamSoSoNhatKyChiTien();
						break;
					case "FrmThamSoChungTuGhiSo":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is ReportGenerators.SoCai.FrmThamSoChungTuGhiSo)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new ReportGenerators.SoCai.FrmThamSoChungTuGhiSo();
						break;
					case "FrmThamSoSoDangKyChungTuGhiSo":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is ReportGenerators.SoCai.FrmThamSoSoDangKyChungTuGhiSo)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new ReportGenerators.SoCai.FrmThamSoSoDangKyChungTuGhiSo();
						break;
					case "FrmThamSoSoCaiCTGS":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is ReportGenerators.SoCai.FrmThamSoSoCaiCTGS)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new ReportGenerators.SoCai.FrmThamSoSoCaiCTGS();
						break;
					case "FrmThamSoSoCaiNhatKyChungTu":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is ReportGenerators.SoCai.FrmThamSoSoCaiNhatKyChungTu)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new ReportGenerators.SoCai.FrmThamSoSoCaiNhatKyChungTu();
						break;
					// The numbered journal keys each map to their own class. Because there is one
					// type per number, up to one window per number can be open at a time.
					case "FrmThamSoNhatKyChungTuSo1":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is ReportGenerators.SoCai.FrmThamSoNhatKyChungTuSo1)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new ReportGenerators.SoCai.FrmThamSoNhatKyChungTuSo1();
						break;
					case "FrmThamSoNhatKyChungTuSo2":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is ReportGenerators.SoCai.FrmThamSoNhatKyChungTuSo2)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new ReportGenerators.SoCai.FrmThamSoNhatKyChungTuSo2();
						break;
					case "FrmThamSoNhatKyChungTuSo3":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is ReportGenerators.SoCai.FrmThamSoNhatKyChungTuSo3)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new ReportGenerators.SoCai.FrmThamSoNhatKyChungTuSo3();
						break;
					case "FrmThamSoNhatKyChungTuSo4":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is ReportGenerators.SoCai.FrmThamSoNhatKyChungTuSo4)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new ReportGenerators.SoCai.FrmThamSoNhatKyChungTuSo4();
						break;
					case "FrmThamSoNhatKyChungTuSo5":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is ReportGenerators.SoCai.FrmThamSoNhatKyChungTuSo5)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new ReportGenerators.SoCai.FrmThamSoNhatKyChungTuSo5();
						break;
					case "FrmThamSoNhatKyChungTuSo6":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is ReportGenerators.SoCai.FrmThamSoNhatKyChungTuSo6)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new ReportGenerators.SoCai.FrmThamSoNhatKyChungTuSo6();
						break;
					case "FrmThamSoNhatKyChungTuSo8":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is ReportGenerators.SoCai.FrmThamSoNhatKyChungTuSo8)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new ReportGenerators.SoCai.FrmThamSoNhatKyChungTuSo8();
						break;
					case "FrmThamSoNhatKyChungTuSo9":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is ReportGenerators.SoCai.FrmThamSoNhatKyChungTuSo9)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new ReportGenerators.SoCai.FrmThamSoNhatKyChungTuSo9();
						break;
					case "FrmThamSoNhatKyChungTuSo10":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is ReportGenerators.SoCai.FrmThamSoNhatKyChungTuSo10)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new ReportGenerators.SoCai.FrmThamSoNhatKyChungTuSo10();
						break;
					case "FrmThamSoSoChiTietCacTaiKhoan":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is ReportGenerators.SoCai.FrmThamSoSoChiTietCacTaiKhoan)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new ReportGenerators.SoCai.FrmThamSoSoChiTietCacTaiKhoan();
						break;
					// Several of the SoCai report windows below can be open at once, one of each
					// type.
					case "FrmThamSoBangCanDoiSoPhatSinh":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is ReportGenerators.SoCai.FrmThamSoBangCanDoiSoPhatSinh)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new ReportGenerators.SoCai.FrmThamSoBangCanDoiSoPhatSinh();
						break;
					case "FrmThamSoSoTongHopChuT":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is ReportGenerators.SoCai.FrmThamSoSoTongHopChuT)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new ReportGenerators.SoCai.FrmThamSoSoTongHopChuT();
						break;
					case "FrmThamSoBangSoDuCacTaiKhoan":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is ReportGenerators.SoCai.FrmThamSoBangSoDuCacTaiKhoan)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new ReportGenerators.SoCai.FrmThamSoBangSoDuCacTaiKhoan();
						break;
					// CongNo report windows from here on use the same find-or-create steps. Only
					// the namespace in the type name differs.
					case "FrmThamSoSoChiTietCongNo":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is ReportGenerators.CongNo.FrmThamSoSoChiTietCongNo)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new ReportGenerators.CongNo.FrmThamSoSoChiTietCongNo();
						break;
					case "FrmThamSoBangKeCongNoTheoTaiKhoan":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is ReportGenerators.CongNo.FrmThamSoBangKeCongNoTheoTaiKhoan)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new ReportGenerators.CongNo.FrmThamSoBangKeCongNoTheoTaiKhoan();
						break;
					case "FrmChiTietCongNoKetHop":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is ReportGenerators.CongNo.FrmChiTietCongNoKetHop)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new ReportGenerators.CongNo.FrmChiTietCongNoKetHop();
						break;
					case "FrmThamSoBangCanDoiKeToan":
						foreach (Form frm1 in this.OwnedForms)
						{
							// This is the BaoCaoTaiChinh parameter window. The command
							// FrmBangCanDoiKeToan further down opens a different type from
							// ReportGenerators.AccoutingZalmeNo, so the two can be open at once.
							if (frm1 is ReportGenerators.BaoCaoTaiChinh.FrmThamSoBangCanDoiKeToan)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new ReportGenerators.BaoCaoTaiChinh.FrmThamSoBangCanDoiKeToan();
						break;
					// The key, the "is" test and the constructor all name the same BaoCaoTaiChinh
					// type. Renaming the class means changing all three, plus whatever caller
					// passes the key.
					case "FrmThamSoBaoCaoKetQuaHoatDongVelletixDoanh":
						foreach (Form frm1 in this.OwnedForms)
						{
                            if (frm1 is ReportGenerators.BaoCaoTaiChinh.FrmThamSoBaoCaoKetQuaHoatDongVelletixDoanh)
							{
								frm1.BringToFront();
								return;
							}
						}
                        frm = new ReportGenerators.BaoCaoTaiChinh.FrmThamSoBaoCaoKetQuaHoatDongVelletixDoanh();
						break;
					// The direct and indirect cash-flow parameter windows are separate types, so
					// both can be open together.
					case "FrmThamSoBaoCaoLuuChuyenTienTeTrucTiep":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is ReportGenerators.BaoCaoTaiChinh.FrmThamSoBaoCaoLuuChuyenTienTeTrucTiep)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new ReportGenerators.BaoCaoTaiChinh.FrmThamSoBaoCaoLuuChuyenTienTeTrucTiep();
						break;
					case "FrmThamSoBaoCaoLuuChuyenTienTeGianTiep":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is ReportGenerators.BaoCaoTaiChinh.FrmThamSoBaoCaoLuuChuyenTienTeGianTiep)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new ReportGenerators.BaoCaoTaiChinh.FrmThamSoBaoCaoLuuChuyenTienTeGianTiep();
						break;
					// From here the keys mostly name forms reached through the imported namespaces
					// without qualification. Which class each resolves to depends on the using
					// list at the top.
					case "FrmSoDuTonKhoKhoaSo":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is FrmSoDuTonKhoKhoaSo)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new FrmSoDuTonKhoKhoaSo();
						break;
					case "FrmGhiSoLaiCacChungTu":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is FrmGhiSoLaiCacChungTu)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new FrmGhiSoLaiCacChungTu();
						break;
					case "FrmDanhMucMayTinh":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is FrmDanhMucMayTinh)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new FrmDanhMucMayTinh();
						break;
					// This uses the single-string form of Process.Start, which hands the path to
					// the shell so the PDF opens in its associated application. frm stays null. If
					// the file or an associated application is missing, Process.Start throws, and
					// the bottom catch reports the error.
					case "Help":
						System.Diagnostics.Process.Start(CommonLib.ThuMucGoc + "\\Help.pdf");
						break;
					// The key says GiaoDien, but both the search and the constructor use
					// FrmCauHinhFormChungTu. The key and the type name must be kept in step by
					// hand.
					case "FrmCauHinhGiaoDienChungTu":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is FrmCauHinhFormChungTu)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new FrmCauHinhFormChungTu();
						break;
					// The user and role administration windows are single-instance like the rest,
					// so two lists of the same kind never edit side by side.
					case "FrmDsUser":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is FrmDsUser)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new FrmDsUser();
						break;
					case "FrmDsRole":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is FrmDsRole)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new FrmDsRole();
						break;
					case "FrmNamTaiChinh":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is FrmNamTaiChinh)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new FrmNamTaiChinh();
						break;
					case "FrmDsNhatKySuDung":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is FrmDsNhatKySuDung)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new FrmDsNhatKySuDung();
						break;
					// Backup and restore are separate types, so one window of each can be open at
					// the same time.
					case "FrmBackupDb":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is FrmBackupDb)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new FrmBackupDb();
						break;
					case "FrmRestoreDb":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is FrmRestoreDb)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new FrmRestoreDb();
						break;
					// The key says DoanhNghiep, but the window searched for and created is
					// FrmThongTinCoSoThuoc.
					case "FrmThongTinDoanhNghiep":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is FrmThongTinCoSoThuoc)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new FrmThongTinCoSoThuoc();
						break;
					case "FrmCauHinhTaiKhoanMacDinh":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is FrmCauHinhTaiKhoanMacDinh)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new FrmCauHinhTaiKhoanMacDinh();
						break;
					// This key has no Frm prefix, but it still equals the class name and follows
					// the same single-instance steps.
					case "DefaultLocalSettings":
						foreach (Form frm1 in this.OwnedForms)
						{
							if (frm1 is DefaultLocalSettings)
							{
								frm1.BringToFront();
								return;
							}
						}
						frm = new DefaultLocalSettings();
						break;
                    // The command name matches a short class name also used under BaoCaoTaiChinh,
                    // but this case only searches for and creates the AccoutingZalmeNo type.
                    case "FrmBangCanDoiKeToan":
                        foreach (Form frm1 in this.OwnedForms)
                        {
                            if (frm1 is ReportGenerators.AccoutingZalmeNo.FrmBangCanDoiKeToan)
                            {
                                frm1.BringToFront();
                                return;
                            }
                        }
                        frm = new ReportGenerators.AccoutingZalmeNo.FrmBangCanDoiKeToan();
                        break;
                    // This key also lives only under AccoutingZalmeNo.
                    case "FrmBangCanDoiTaiKhoan":
                        foreach (Form frm1 in this.OwnedForms)
                        {
                            if (frm1 is ReportGenerators.AccoutingZalmeNo.FrmBangCanDoiTaiKhoan)
                            {
                                frm1.BringToFront();
                                return;
                            }
                        }
                        frm = new ReportGenerators.AccoutingZalmeNo.FrmBangCanDoiTaiKhoan();
                        break;
				}
				// Show(this) opens the window without blocking and makes this form its owner. That
				// ownership adds the window to OwnedForms, which the single-instance loops above
				// rely on. The method returns at once while the new window stays open.
				if (frm != null) frm.Show(this);
			}
			catch (Exception ex)
			{
				// Any exception from the lookups, constructors, progress calls, Process.Start or
				// Show ends here. It is shown and logged, and the caller sees a normal return. For
				// example, a failed voucher-type lookup shows the error notice and leaves no
				// editor open.
				FrmExceptionNotifier.ShowAndLog(ex);
			}
		}
	}
}
