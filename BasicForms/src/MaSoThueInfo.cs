/*
 * Plain data holder of string properties plus one optional date, with no logic, so it keeps
 * whatever callers or deserializers assign.
 */
using System;

namespace BasicForms
{
    public class MaSoThueInfo
    {
        public string ma_so_thue { get; set; }
        public string masothue_id { get; set; }
        public string ten_cty { get; set; }
        public string dia_chi { get; set; }
        public string cqthuecap_tinh { get; set; }
        public string cqthue_ql { get; set; }
        public string nguoi_dai_dien { get; set; }
        /// <summary>
        /// Nullable, so an absent date stays null instead of DateTime.MinValue.
        /// </summary>
        public DateTime? ngay_thanh_lap { get; set; }
    }
}
