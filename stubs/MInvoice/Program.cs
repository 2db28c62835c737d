// Stands in for the M-Invoice e-invoice web service at Config.LinkAPIINvoice (called by BasicForms.M_INVOICEAPI):
// the console program that listens on 127.0.0.1 and answers each request from its own data file.
using System.Net;
using MInvoiceStandIn;

string dataPath = null, font = "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf"; int port = 14340;
for (int i = 0; i < args.Length; i++)
{
    switch (args[i])
    {
        case "--port": port = int.Parse(args[++i]); break;
        case "--data": dataPath = args[++i]; break;
        case "--font": font = args[++i]; break;
        default: dataPath = null; i = args.Length; break;
    }
}
if (dataPath == null) { Console.Error.WriteLine("usage: MInvoice --port N --data FILE.json [--font FILE.ttf]"); return 2; }
var service = new Service(new Store(Path.GetFullPath(dataPath)), font);
var listener = new HttpListener();
listener.Prefixes.Add($"http://127.0.0.1:{port}/");
listener.Start();
Console.WriteLine($"M-Invoice stand-in listening on http://127.0.0.1:{port}/, data in {Path.GetFullPath(dataPath)}");
while (true)
{
    HttpListenerContext ctx = listener.GetContext();
    try { service.Handle(ctx); }
    catch (Exception e)
    {
        Console.Error.WriteLine(ctx.Request.Url + ": " + e);
        try { ctx.Response.StatusCode = 500; } catch (InvalidOperationException) { }
    }
    finally { ctx.Response.Close(); }
}
