namespace BasicForms
{
    /// <summary>
    /// Một dòng hàng của hóa đơn điện tử gửi lên dịch vụ hóa đơn (Invoice_Upload). Khác
    /// MItemDetail ở inv_vatRateDeduction là chuỗi.
    /// </summary>
    public class ItemDetail
    {
        public int tchat { get; set; }
        public string stt_rec0 { get; set; }
        public string inv_itemCode { get; set; }
        public string inv_itemName { get; set; }
        public string inv_unitCode { get; set; }
        public decimal? inv_quantity { get; set; }
        public decimal? inv_unitPrice { get; set; }
        public decimal? inv_discountPercentage { get; set; }
        public decimal? inv_discountAmount { get; set; }
        public decimal? inv_TotalAmountWithoutVat { get; set; }
        public int ma_thue { get; set; }
        public decimal? inv_vatAmount { get; set; }
        public decimal? inv_TotalAmount { get; set; }
        public string inv_vatRateDeduction { get; set; }
        public decimal? inv_vatAmountDeduction { get; set; }
    }
}
