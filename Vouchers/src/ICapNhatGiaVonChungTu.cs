/*
 * Contract for types whose UpdateGiaVon2DB writes through a caller-supplied SqlCommand.
 */
using System.Data.SqlClient;
using Lists;

namespace Vouchers
{
    public interface ICapNhatGiaVonChungTu
    {
        void UpdateGiaVon2DB(SqlCommand cmd);               
    }
}
