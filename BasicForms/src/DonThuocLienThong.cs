using System.Collections.Generic;

namespace BasicForms
{
    /// <summary>
    /// Đơn thuốc liên thông loại cơ bản (loại "c") gửi lên hệ thống đơn thuốc quốc gia.
    /// </summary>
    public class DonThuocLienThong_LoaiCoBan
    {
        public string loai_don_thuoc { get; set; }
        public string ma_don_thuoc { get; set; }
        public string ho_ten_benh_nhan { get; set; }
        public string ma_dinh_danh_y_te { get; set; }
        public string ma_dinh_danh_cong_dan { get; set; }
        public string ngay_sinh_benh_nhan { get; set; }
        public string gioi_tinh { get; set; }
        public string ma_so_the_bao_hiem_y_te { get; set; }
        public string can_nang { get; set; }
        public string thong_tin_nguoi_giam_ho { get; set; }
        public string dia_chi { get; set; }
        public List<ChanDoan> chan_doan { get; set; }
        public string hinh_thuc_dieu_tri { get; set; }
        public List<DotDungThuoc> dot_dung_thuoc { get; set; }
        public List<Thuoc> thong_tin_don_thuoc { get; set; }
        public string loi_dan { get; set; }
        public string so_dien_thoai_nguoi_kham_benh { get; set; }
        public int ngay_tai_kham { get; set; }
        public string ngay_gio_ke_don { get; set; }
        public string signature { get; set; }
    }

    /// <summary>
    /// Đơn thuốc liên thông các loại khác: như loại cơ bản nhưng chỉ có một đợt dùng thuốc.
    /// </summary>
    public class DonThuocLienThong_LoaiKhac
    {
        public string loai_don_thuoc { get; set; }
        public string ma_don_thuoc { get; set; }
        public string ho_ten_benh_nhan { get; set; }
        public string ma_dinh_danh_y_te { get; set; }
        public string ma_dinh_danh_cong_dan { get; set; }
        public string ngay_sinh_benh_nhan { get; set; }
        public string gioi_tinh { get; set; }
        public string ma_so_the_bao_hiem_y_te { get; set; }
        public string can_nang { get; set; }
        public string thong_tin_nguoi_giam_ho { get; set; }
        public string dia_chi { get; set; }
        public List<ChanDoan> chan_doan { get; set; }
        public string hinh_thuc_dieu_tri { get; set; }
        public DotDungThuoc dot_dung_thuoc { get; set; }
        public List<Thuoc> thong_tin_don_thuoc { get; set; }
        public string loi_dan { get; set; }
        public string so_dien_thoai_nguoi_kham_benh { get; set; }
        public int ngay_tai_kham { get; set; }
        public string ngay_gio_ke_don { get; set; }
        public string signature { get; set; }
    }

    /// <summary>
    /// Một chẩn đoán của đơn thuốc liên thông.
    /// </summary>
    public class ChanDoan
    {
        public string ma_chan_doan { get; set; }
        public string ten_chan_doan { get; set; }
        public string ket_luan { get; set; }
    }

    /// <summary>
    /// Một đợt dùng thuốc của đơn thuốc liên thông.
    /// </summary>
    public class DotDungThuoc
    {
        public string dot { get; set; }
        public string tu_ngay { get; set; }
        public string den_ngay { get; set; }
        public string so_thang_thuoc { get; set; }
    }

    /// <summary>
    /// Một thuốc trong đơn thuốc liên thông.
    /// </summary>
    public class Thuoc
    {
        public string ma_thuoc { get; set; }
        public string ten_thuoc { get; set; }
        public string don_vi_tinh { get; set; }
        public string biet_duoc { get; set; }
        public int so_luong { get; set; }
        public string cach_dung { get; set; }
    }

    /// <summary>
    /// Phản hồi của hệ thống đơn thuốc quốc gia khi thêm bác sĩ / cơ sở.
    /// </summary>
    public class AddBacSiResult
    {
        public bool Success { get; set; }
        public string Message { get; set; }
    }
}
