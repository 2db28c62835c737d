/*
 * Points the generic code-and-name list at DanhMucPhuongThucThanhToanBanHang.Instance. Loading,
 * lookup by ID and new items all go through that one shared instance, and TenLoai supplies the
 * word used in prompts and log entries.
 */
using System;
using Lists;

namespace ListForms
{
    /// <summary>
    /// Danh mục phương thức thanh toán bán hàng.
    /// </summary>
    public class FrmDanhMucPhuongThucThanhToanBanHang : FrmDanhMucMaTen
    {
        /// <summary>
        /// Runs after the base constructor's InitializeComponent, so these values replace its
        /// generic name and caption.
        /// </summary>
        public FrmDanhMucPhuongThucThanhToanBanHang()
        {
            this.Name = "FrmDanhMucPhuongThucThanhToanBanHang";
            this.Text = "Danh mục phương thức thanh toán bán hàng";
        }

        protected override DanhMucDoiTuong DanhMuc
        {
            get { return DanhMucPhuongThucThanhToanBanHang.Instance; }
        }

        protected override DoiTuong TaoMoi()
        {
            return DanhMucPhuongThucThanhToanBanHang.Instance.NewDoiTuong();
        }

        protected override DoiTuong GetByID(Guid id)
        {
            return DanhMucPhuongThucThanhToanBanHang.Instance.GetByID(id);
        }

        protected override string TenLoai
        {
            get { return "phương thức thanh toán bán hàng"; }
        }
    }
}
