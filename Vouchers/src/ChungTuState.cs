namespace Vouchers
{
    public enum ChungTuState
    {
        /// <summary>
        /// First member, so it is the default value of a ChungTuState field.
        /// </summary>
        Undefined,
        CreatingNew,
        Modifying,
        SavedButNotInLedger,// đã được ghi, nhưng chưa được ghi sổ
        SavedInLedger,      // đã được ghi, và cũng đã được ghi sổ
        Saved               // trạng thái chung chung là chứng từ đã được lưu vào database
    }
}
