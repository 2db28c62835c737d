// Test helper: starts the SQL Server stand-in (stubs/SqlServer, built by .ci/run into out/sqlserver)
// on a free loopback port, with a fresh database made from Database/, for the whole test run. StandInProcess
// starts a stand-in of this kind (this one and MInvoiceStandIn).
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Tests
{
    public sealed class SqlServerStandIn : StandInProcess
    {
        static readonly Lazy<SqlServerStandIn> shared = new Lazy<SqlServerStandIn>(() => new SqlServerStandIn());
        public static SqlServerStandIn Shared { get { return shared.Value; } }

        public const string Database = "ERP";

        SqlServerStandIn() : base("SQL Server", "sqlserver", "out/sqlserver/SqlServer.dll", "erp-tests-", Database + ".db", 60) { }
    }

    /// <summary>A stand-in run by dotnet as a process of its own for the whole test run, on a free loopback port with its data file in a fresh folder; stopped and the folder deleted at the end.</summary>
    public abstract class StandInProcess : IDisposable
    {
        public static readonly string Root = FindRoot();
        public readonly int Port;
        public readonly string DataFolder;
        readonly Process process;

        /// <summary>Starts the dll (below the checkout) with its data file in a new folder named folderPrefix..., its errors written out after [log]; waits at most seconds for it to listen.</summary>
        protected StandInProcess(string title, string log, string dll, string folderPrefix, string dataFile, int seconds)
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            Port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            DataFolder = Path.Combine(Path.GetTempPath(), folderPrefix + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(DataFolder);
            var psi = new ProcessStartInfo("dotnet", string.Format("\"{0}\" --port {1} --data \"{2}\"",
                Path.Combine(Root, dll), Port, Path.Combine(DataFolder, dataFile)))
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            process = Process.Start(psi);
            AppDomain.CurrentDomain.ProcessExit += (s, e) => Dispose();
            AppDomain.CurrentDomain.DomainUnload += (s, e) => Dispose();
            process.OutputDataReceived += (s, e) => { };
            process.ErrorDataReceived += (s, e) => { if (e.Data != null) Console.Error.WriteLine("[" + log + "] " + e.Data); };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            for (int i = 0; i < seconds * 10; i++)
            {
                try { using (var c = new TcpClient()) { c.Connect(IPAddress.Loopback, Port); return; } }
                catch (SocketException) { if (process.HasExited) break; Thread.Sleep(100); }
            }
            throw new InvalidOperationException("The " + title + " stand-in did not start on port " + Port);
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
