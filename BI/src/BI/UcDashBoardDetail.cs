namespace BI
{
    /// <summary>
    /// The detail dashboard of BIMainForm (every goods type but wine): cash, bank, stock value,
    /// receivables and payables at the end date; receipts, payments, sales, gross profit,
    /// operating costs and capital over the chosen period, all summed from the posted vouchers
    /// (ButToan) and stock ledgers. It is the same panel as the wine dashboard
    /// (UcDashBoardDetail_Ruou), whose figures do not depend on the goods type.
    /// </summary>
    public partial class UcDashBoardDetail : UcDashBoardDetail_Ruou
    {
        public UcDashBoardDetail()
        {
            this.Name = "UcDashBoardDetail";
        }
    }
}
