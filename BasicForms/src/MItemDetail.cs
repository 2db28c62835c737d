/*
 * Describes one invoice line as stored values only, each behind a get/set property with no
 * calculation. Nothing computes inv_TotalAmountWithoutVat or inv_TotalAmount from quantity, price
 * or discount, so a caller must keep them consistent.
 */
namespace BasicForms
{
    public class MItemDetail
    {
        /// <summary>
        /// _tchat and _ma_thue are non-nullable int, so an unset value reads 0 and can't be told
        /// apart from an explicit 0.
        /// </summary>
        int _tchat;
        /// <summary>
        /// A string, so ordering by it is textual: "10" sorts before "2".
        /// </summary>
        string _stt_rec0;
        string _inv_itemCode;
        string _inv_itemName;
        decimal? _inv_quantity;
        decimal? _inv_unitPrice;
        string _inv_unitCode;
        /// <summary>
        /// The percentage and the amount are separate fields; setting one doesn't update the other.
        /// </summary>
        decimal? _inv_discountPercentage;
        decimal? _inv_discountAmount;
        decimal? _inv_TotalAmountWithoutVat;
        int _ma_thue;
        decimal? _inv_vatAmount;
        decimal? _inv_TotalAmount;
        /// <summary>
        /// An int?, so a fractional rate can't be stored; casting 8.5m to int gives 8. The matching
        /// amount in _inv_vatAmountDeduction is a decimal? kept separately.
        /// </summary>
        int? _inv_vatRateDeduction;
        decimal? _inv_vatAmountDeduction;

        public int tchat
        {
            get { return _tchat; }
            set { _tchat = value; }
        }
        public string stt_rec0
        {
            get { return _stt_rec0; }
            set { _stt_rec0 = value; }
        }
        public string inv_itemCode
        {
            get { return _inv_itemCode; }
            set { _inv_itemCode = value; }
        }
        public string inv_itemName
        {
            get { return _inv_itemName; }
            set { _inv_itemName = value; }
        }
        public decimal? inv_quantity
        {
            get { return _inv_quantity; }
            set { _inv_quantity = value; }
        }
        public decimal? inv_unitPrice
        {
            get { return _inv_unitPrice; }
            set { _inv_unitPrice = value; }
        }
        public string inv_unitCode
        {
            get { return _inv_unitCode; }
            set { _inv_unitCode = value; }
        }
        public decimal? inv_discountPercentage
        {
            get { return _inv_discountPercentage; }
            set { _inv_discountPercentage = value; }
        }
        public decimal? inv_discountAmount
        {
            get { return _inv_discountAmount; }
            set { _inv_discountAmount = value; }
        }
        public decimal? inv_TotalAmountWithoutVat
        {
            get { return _inv_TotalAmountWithoutVat; }
            set { _inv_TotalAmountWithoutVat = value; }
        }
        public int ma_thue
        {
            get { return _ma_thue; }
            set { _ma_thue = value; }
        }
        public decimal? inv_vatAmount
        {
            get { return _inv_vatAmount; }
            set { _inv_vatAmount = value; }
        }
        public decimal? inv_TotalAmount
        {
            get { return _inv_TotalAmount; }
            set { _inv_TotalAmount = value; }
        }
        public int? inv_vatRateDeduction
        {
            get { return _inv_vatRateDeduction; }
            set { _inv_vatRateDeduction = value; }
        }
        public decimal? inv_vatAmountDeduction
        {
            get { return _inv_vatAmountDeduction; }
            set { _inv_vatAmountDeduction = value; }
        }


    }
}
