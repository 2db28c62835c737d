namespace ClinicManagement.HoaDonThue
{
    /// <summary>
    /// \TAMTKDM KHAI 856 THÌ TÍNH THUẾ TRÊN DOANH THU MÁY TÍNH TIỀN \\
    /// \UỶ NHIỆM KHAI 883 THÉ THÌ TÍNH THUẾ TRÊN TIỀN KHẤU TRỪ SERVICE \\
    /// </summary>
    public enum LoaiThueHoaDon
    {
        
        /// <summary>
        /// Tax computed on cash-register revenue.
        /// </summary>
        MayTinhTien =1,
        /// <summary>
        /// Tax computed on the deductible service amount.
        /// </summary>
        KhauTru=2
    }
}
