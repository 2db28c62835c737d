/*
 * Has the same shape as MInvoiceDetailResult, but its data is one MInvoice_Upload. The properties
 * only store and return values, so ok defaults to false and data to null until assigned.
 */
namespace BasicForms
{
    public class MInvoiceUploadResult
    {
        string _code;
        string _message;
        bool _ok;
        MInvoice_Upload _data;

        public string code
        {
            get { return _code; }
            set { _code = value; }
        }
        public string message
        {
            get { return _message; }
            set { _message = value; }
        }
        public bool ok
        {
            get { return _ok; }
            set { _ok = value; }
        }
        public MInvoice_Upload data
        {
            get { return _data; }
            set { _data = value; }
        }
    }
}
