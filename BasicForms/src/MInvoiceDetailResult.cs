/*
 * Wraps a single MInvoice in data together with a code string, a message string and an ok flag.
 * The ok flag is a plain bool that starts false, and data stays null until set.
 */
namespace BasicForms
{
    public class MInvoiceDetailResult
    {
        string _code;
        string _message;
        bool _ok;
        MInvoice _data;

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
        public MInvoice data
        {
            get { return _data; }
            set { _data = value; }
        }
    }

   
}
