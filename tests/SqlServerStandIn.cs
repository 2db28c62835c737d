// Test helper: starts the SQL Server stand-in (stubs/SqlServer, built by .ci/run into out/sqlserver)
// on a free loopback port, with a fresh database made from Database/, for the whole test run.
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Tests
{
    public sealed class SqlServerStandIn : IDisposable
    {
        static readonly Lazy<SqlServerStandIn> shared = new Lazy<SqlServerStandIn>(() => new SqlServerStandIn());
        public static SqlServerStandIn Shared { get { return shared.Value; } }

        public static readonly string Root = FindRoot();
        public readonly int Port;
        public readonly string DataFolder;
        public const string Database = "ERP";
        readonly Process process;

        SqlServerStandIn()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            Port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            DataFolder = Path.Combine(Path.GetTempPath(), "erp-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(DataFolder);
            var psi = new ProcessStartInfo("dotnet", string.Format("\"{0}\" --port {1} --data \"{2}\"",
                Path.Combine(Root, "out/sqlserver/SqlServer.dll"), Port, Path.Combine(DataFolder, Database + ".db")))
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            process = Process.Start(psi);
            AppDomain.CurrentDomain.ProcessExit += (s, e) => Dispose();
            AppDomain.CurrentDomain.DomainUnload += (s, e) => Dispose();
            process.OutputDataReceived += (s, e) => { };
            process.ErrorDataReceived += (s, e) => { if (e.Data != null) Console.Error.WriteLine("[sqlserver] " + e.Data); };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            for (int i = 0; i < 600; i++)
            {
                try { using (var c = new TcpClient()) { c.Connect(IPAddress.Loopback, Port); return; } }
                catch (SocketException) { if (process.HasExited) break; Thread.Sleep(100); }
            }
            throw new InvalidOperationException("The SQL Server stand-in did not start on port " + Port);
        }

        static string FindRoot()
        {
            var d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (d != null && !File.Exists(Path.Combine(d.FullName, "ERP.sln"))) d = d.Parent;
            if (d == null) throw new InvalidOperationException("ERP.sln not found above the tests");
            return d.FullName;
        }

        public void Dispose()
        {
            try { if (!process.HasExited) process.Kill(); } catch (InvalidOperationException) { }
            try { Directory.Delete(DataFolder, true); } catch (IOException) { }
        }
    }
}
