using System;
using GeneralLibs;

namespace ClinicManagement
{
    /// <summary>
    /// Chuyển giá trị ô dữ liệu (object) sang kiểu cần dùng, theo đúng cách của CommonLib:
    /// dr["DichVuID"].ConvertToGuid(), table.Compute(...).ConvertToDecimal().
    /// </summary>
    public static class ChuyenDoiKieu
    {
        public static decimal ConvertToDecimal(this object obj)
        {
            return CommonLib.ConvertToDecimal(obj);
        }

        public static Guid ConvertToGuid(this object obj)
        {
            return CommonLib.ConvertToGuid(obj);
        }
    }
}
