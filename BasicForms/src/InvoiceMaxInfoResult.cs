/*
 * Response wrapper with a code, a message and an ok flag, whose data holds a list of
 * InvoiceMaxInfo entries.
 */
using System;
using System.Collections.Generic;

namespace BasicForms
{
    public class InvoiceMaxInfoResult
    {
        public string code { get; set; }
        public string message { get; set; }
        public Boolean ok { get; set; }
        public List<InvoiceMaxInfo> data { get; set; }
    }
}
