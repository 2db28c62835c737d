/*
 * Holds two groups of hard-coded monthly decimal figures, one field per month and twelve per
 * group. They are public static and not readonly, so any code can read them and also overwrite
 * them at run time, and the change is seen by every later reader.
 */
namespace GeneralLibs
{
    public class FakeReportFenviZa
    {
        #region Lai
        /// <summary>
        /// Values in this group may be negative.
        /// </summary>
        public static decimal Lai_01_2021 = 57427345;
        public static decimal Lai_02_2021 = -107894258;
        public static decimal Lai_03_2021 = 47421357;
        public static decimal Lai_04_2021 = 30642285;
        public static decimal Lai_05_2021 = -165036757;
        public static decimal Lai_06_2021 = 26640611;
        public static decimal Lai_07_2021 = 37634384;
        public static decimal Lai_08_2021 = 171876722;
        public static decimal Lai_09_2021 = 31353662;
        public static decimal Lai_10_2021 = 72704642;
        public static decimal Lai_11_2021 = 33072960;
        public static decimal Lai_12_2021 = 29225554;
        #endregion

        #region TonKho
        /// <summary>
        /// Values in this group are all positive, in the billions range.
        /// </summary>
        public static decimal TonKho_01_2021 = 1986048141;
        public static decimal TonKho_02_2021 = 1931319014;
        public static decimal TonKho_03_2021 = 1708220403;
        public static decimal TonKho_04_2021 = 1855598168;
        public static decimal TonKho_05_2021 = 1806451733;
        public static decimal TonKho_06_2021 = 1766146236;
        public static decimal TonKho_07_2021 = 1694417321;
        public static decimal TonKho_08_2021 = 1320214306;
        public static decimal TonKho_09_2021 = 2018206069;
        public static decimal TonKho_10_2021 = 1951311646;
        public static decimal TonKho_11_2021 = 1979053194;
        public static decimal TonKho_12_2021 = 2104746137;
        #endregion
    }
}
