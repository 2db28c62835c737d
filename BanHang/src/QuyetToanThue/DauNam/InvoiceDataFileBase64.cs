namespace BanHang.QuyetToanThue.DauNam
{
    /// <summary>
    /// An invoice file returned by the e-invoice service; PDF holds the file as base64.
    /// </summary>
    public class InvoiceDataFileBase64
    {
        public string PDF { get; set; }
    }
}
