namespace BI
{
    /// <summary>
    /// Detail dashboard BIMainForm shows for the store it singles out by name; it shows the
    /// same figures as UcDashBoardDetail.
    /// </summary>
    public partial class UcDashBoardDetail2 : UcDashBoardDetail
    {
        public UcDashBoardDetail2()
        {
            this.Name = "UcDashBoardDetail2";
        }
    }
}
