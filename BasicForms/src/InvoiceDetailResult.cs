/*
 * Response wrapper pairing a code, a message and an ok flag with a single Invoice in data.
 */
using System;

namespace BasicForms
{
    public class InvoiceDetailResult
    {
        public string code { get; set; }
        public string message { get; set; }
        public Boolean ok { get; set; }
        public Invoice data { get; set; }
    }
}
