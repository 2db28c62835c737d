/*
 * Points the generic code-and-name list at DanhMucPhuongThucThanhToanMuaHang.Instance. Loading,
 * lookup by ID and new items all go through that shared instance, and TenLoai supplies the word
 * shown in prompts and log entries.
 */
using System;
using Lists;

namespace ListForms
{
    /// <summary>
    /// Danh mục phương thức thanh toán mua hàng.
    /// </summary>
    public class FrmDanhMucPhuongThucThanhToanMuaHang : FrmDanhMucMaTen
    {
        /// <summary>
        /// The base constructor has already run InitializeComponent, so these override its generic
        /// name and caption.
        /// </summary>
        public FrmDanhMucPhuongThucThanhToanMuaHang()
        {
            this.Name = "FrmDanhMucPhuongThucThanhToanMuaHang";
            this.Text = "Danh mục phương thức thanh toán mua hàng";
        }

        protected override DanhMucDoiTuong DanhMuc
        {
            get { return DanhMucPhuongThucThanhToanMuaHang.Instance; }
        }

        protected override DoiTuong TaoMoi()
        {
            return DanhMucPhuongThucThanhToanMuaHang.Instance.NewDoiTuong();
        }

        protected override DoiTuong GetByID(Guid id)
        {
            return DanhMucPhuongThucThanhToanMuaHang.Instance.GetByID(id);
        }

        protected override string TenLoai
        {
            get { return "phương thức thanh toán mua hàng"; }
        }
    }
}
