using System;
using System.Windows.Forms;
using BasicForms;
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
            ChungTu chungTu = danhSachChungTu.GetByChungTuID(chungTuID);
            if (chungTu == null)
            {
                danhSachChungTu.LoadOneFromDB(chungTuID);
                chungTu = danhSachChungTu.GetByChungTuID(chungTuID);
            }
            if (chungTu == null) return;
            LoaiChungTu loaiChungTu = DanhMucLoaiChungTu.Instance.GetByID(chungTu.LoaiChungTuID);
            if (loaiChungTu == null) return;
            Form frm = null;
            switch (loaiChungTu.Ma)
            {
                case "PhieuThu": frm = new QuanLyQuy.FrmEditPhieuThu(chungTu); break;
                case "PhieuChi": frm = new QuanLyQuy.FrmEditPhieuChi(chungTu); break;
                case "GiayBaoCo": frm = new QuanLyQuy.FrmEditGiayBaoCo(chungTu); break;
                case "GiayBaoNo": frm = new QuanLyQuy.FrmEditGiayBaoNo(chungTu); break;
                case "PhieuNhapKho": frm = new QuanLyKho.FrmEditPhieuNhapKho(chungTu); break;
                case "PhieuXuatKho": frm = new QuanLyKho.FrmEditPhieuXuatKho(chungTu); break;
                case "PhieuChuyenKho": frm = new QuanLyKho.FrmEditPhieuChuyenKho(chungTu); break;
                case "HoaDonMuaHang": frm = new MuaHang.FrmEditHoaDonMuaHang(chungTu); break;
                case "HangMuaTraLai": frm = new MuaHang.FrmEditHangMuaTraLai(chungTu); break;
                case "PhieuMuaNoiBo": frm = new MuaHang.FrmEditHoaDonMuaHang_NoiBo(chungTu); break;
                case "HoaDonBanHang": frm = new BanHang.FrmEditHoaDonBanHang(chungTu); break;
                case "PhieuBanNoiBo": frm = new BanHang.FrmEditHoaDonBanHang_NoiBo(chungTu); break;
                case "HangBanTraLai": frm = new BanHang.FrmEditHangBanTraLai(chungTu); break;
                case "HoaDonBanLe": frm = new BanLe.FrmEditHoaDonBanLe(chungTu); break;
                case "PhieuKeToan": frm = new KeToanTongHop.FrmEditPhieuKeToan(chungTu); break;
                case "PhieuBuTruCongNo": frm = new KeToanTongHop.FrmEditPhieuBuTruCongNo(chungTu); break;
                case "PhieuKiemKe": frm = new KiemKe.FrmEditPhieuKiemKe(chungTu); break;
            }
            if (frm == null)
            {
                FrmWarning.Show("Thông báo", "Chưa có form mở loại chứng từ " + loaiChungTu.Ten);
                return;
            }
            frm.Show();
            frm.BringToFront();
        }
    }
}
