/*
 * Response wrapper with a code, a message and an ok flag, whose data holds one Invoice_Upload.
 */
using System;

namespace BasicForms
{
    public class InvoiceUploadResult
    {
        public string code { get; set; }
        public string message { get; set; }
        public Boolean ok { get; set; }
        public Invoice_Upload data { get; set; }
    }
}
