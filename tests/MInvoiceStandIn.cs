// Test helper: starts the e-invoice service stand-in (stubs/MInvoice, built by .ci/run into out/minvoice) on a free
// loopback port, with a data file of its own, for the whole test run (StandInProcess, in SqlServerStandIn.cs).
// Tests point Config.LinkAPIINvoice at Url.
using System;

namespace Tests
{
    public sealed class MInvoiceStandIn : StandInProcess
    {
        static readonly Lazy<MInvoiceStandIn> shared = new Lazy<MInvoiceStandIn>(() => new MInvoiceStandIn());
        public static MInvoiceStandIn Shared { get { return shared.Value; } }

        public readonly string Url;

        MInvoiceStandIn() : base("e-invoice", "minvoice", "out/minvoice/MInvoice.dll", "erp-minvoice-", "minvoice.json", 30)
        {
            Url = "http://127.0.0.1:" + Port;
        }
    }
}
