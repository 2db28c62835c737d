/*
 * Opens the data-entry form for the voucher behind a report row. It first looks up the voucher by
 * ID in the list the caller passes in. If the voucher is not there, it loads that one row from the
 * ChungTu table into a separate list. It then maps the voucher type's code to the matching edit
 * form and shows it. A voucher or type that cannot be found ends the method without any message,
 * while an unmapped type code shows a warning.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using BasicForms;
using GeneralLibs;
using Lists;
using Vouchers;

namespace ReportGenerators
{
    /// <summary>
    /// Mở chứng từ đứng sau một dòng báo cáo: nạp chứng từ theo ChungTuID vào danh sách chứng từ
    /// của form báo cáo và mở form nhập của loại chứng từ đó.
    /// </summary>
    public class OpenFormChungTu
    {
        public void ShowFormChungTuByLoai(Guid chungTuID, DanhSachChungTu danhSachChungTu)
        {
            // Vouchers already loaded in the report's list are reused, so no query runs for them.
            ChungTu chungTu = danhSachChungTu.GetByChungTuID(chungTuID);
            if (chungTu == null)
            {
                // Chứng từ chưa có trong danh sách của báo cáo: nạp riêng vào một danh sách mới, để
                // không thay các dòng mà những form chứng từ đã mở đang dùng.
                DanhSachChungTu danhSachRieng = new DanhSachChungTu();
                // The using block disposes the connection once LoadFromDB has run the command
                // built from it.
                using (SqlConnection conn = new SqlConnection(LocalSettings.ConnectString))
                {
                    SqlCommand cmd = conn.CreateCommand();
                    cmd.CommandTimeout = Config.TimeOut;
                    // The parameter name matches @ChungTuID in the query text passed below.
                    cmd.Parameters.AddWithValue("ChungTuID", chungTuID);
                    danhSachRieng.LoadFromDB(cmd, "SELECT * FROM ChungTu WHERE ChungTuID = @ChungTuID");
                }
                // The lookup runs again in the separate list and stays null when no row matched
                // the ID.
                chungTu = danhSachRieng.GetByChungTuID(chungTuID);
            }
            // A voucher found in neither list ends the method without any message.
            if (chungTu == null) return;
            LoaiChungTu loaiChungTu = DanhMucLoaiChungTu.Instance.GetByID(chungTu.LoaiChungTuID);
            if (loaiChungTu == null) return;
            Form frm = null;
            // The match is an exact, case-sensitive comparison of the type's Ma code. Each case
            // passes the voucher to the form's constructor, and a code not listed leaves frm null.
            switch (loaiChungTu.Ma)
            {
                case "PhieuThu": frm = new global::QuanLyQuy.FrmEditPhieuThu(chungTu); break;
                case "PhieuChi": frm = new global::QuanLyQuy.FrmEditPhieuChi(chungTu); break;
                case "GiayBaoCo": frm = new global::QuanLyQuy.FrmEditGiayBaoCo(chungTu); break;
                case "GiayBaoNo": frm = new global::QuanLyQuy.FrmEditGiayBaoNo(chungTu); break;
                case "PhieuNhapKho": frm = new global::QuanLyKho.FrmEditPhieuNhapKho(chungTu); break;
                case "PhieuXuatKho": frm = new global::QuanLyKho.FrmEditPhieuXuatKho(chungTu); break;
                case "PhieuChuyenKho": frm = new global::QuanLyKho.FrmEditPhieuChuyenKho(chungTu); break;
                case "HoaDonMuaHang": frm = new global::MuaHang.FrmEditHoaDonMuaHang(chungTu); break;
                case "HangMuaTraLai": frm = new global::MuaHang.FrmEditHangMuaTraLai(chungTu); break;
                case "PhieuMuaNoiBo": frm = new global::MuaHang.FrmEditHoaDonMuaHang_NoiBo(chungTu); break;
                case "HoaDonBanHang": frm = new global::BanHang.FrmEditHoaDonBanHang(chungTu); break;
                case "PhieuBanNoiBo": frm = new global::BanHang.FrmEditHoaDonBanHang_NoiBo(chungTu); break;
                case "HangBanTraLai": frm = new global::BanHang.FrmEditHangBanTraLai(chungTu); break;
                case "HoaDonBanLe": frm = new global::BanLe.FrmEditHoaDonBanLe(chungTu); break;
                case "PhieuKeToan": frm = new global::KeToanTongHop.FrmEditPhieuKeToan(chungTu); break;
                case "PhieuBuTruCongNo": frm = new global::KeToanTongHop.FrmEditPhieuBuTruCongNo(chungTu); break;
                case "PhieuKiemKe": frm = new global::KiemKe.FrmEditPhieuKiemKe(chungTu); break;
            }
            if (frm == null)
            {
                FrmWarning.Show("Thông báo", "Chưa có form mở loại chứng từ " + loaiChungTu.Ten);
                return;
            }
            // Show is non-modal, so the method returns while the form stays open. BringToFront
            // raises the form above the report window.
            frm.Show();
            frm.BringToFront();
        }
    }
}
