/*
 * Contract for types exposing a readable and writable decimal TyGiaGhiSo.
 */
namespace Vouchers
{
    public interface ICapNhatTyGiaGhiSo
    {
        decimal TyGiaGhiSo { get; set; }

    }
}
