// Test helper: starts the e-invoice service stand-in (stubs/MInvoice, built by .ci/run into out/minvoice) on a free
// loopback port, with a data file of its own, for the whole test run. Tests point Config.LinkAPIINvoice at Url.
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Tests
{
    public sealed class MInvoiceStandIn : IDisposable
    {
        static readonly Lazy<MInvoiceStandIn> shared = new Lazy<MInvoiceStandIn>(() => new MInvoiceStandIn());
        public static MInvoiceStandIn Shared { get { return shared.Value; } }

        public readonly string Url;
        readonly string folder;
        readonly Process process;

        MInvoiceStandIn()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            Url = "http://127.0.0.1:" + port;
            folder = Path.Combine(Path.GetTempPath(), "erp-minvoice-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var psi = new ProcessStartInfo("dotnet", string.Format("\"{0}\" --port {1} --data \"{2}\"",
                Path.Combine(SqlServerStandIn.Root, "out/minvoice/MInvoice.dll"), port, Path.Combine(folder, "minvoice.json")))
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            process = Process.Start(psi);
            AppDomain.CurrentDomain.ProcessExit += (s, e) => Dispose();
            AppDomain.CurrentDomain.DomainUnload += (s, e) => Dispose();
            process.OutputDataReceived += (s, e) => { };
            process.ErrorDataReceived += (s, e) => { if (e.Data != null) Console.Error.WriteLine("[minvoice] " + e.Data); };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            for (int i = 0; i < 300; i++)
            {
                try { using (var c = new TcpClient()) { c.Connect(IPAddress.Loopback, port); return; } }
                catch (SocketException) { if (process.HasExited) break; Thread.Sleep(100); }
            }
            throw new InvalidOperationException("The e-invoice stand-in did not start on port " + port);
        }

        public void Dispose()
        {
            try { if (!process.HasExited) process.Kill(); } catch (InvalidOperationException) { }
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }
    }
}
