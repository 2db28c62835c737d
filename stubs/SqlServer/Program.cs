// Stands in for Microsoft SQL Server: the console program that listens on a loopback port and serves each client.
using System.Net;
using System.Net.Sockets;
using SqlServerStandIn;

string dataPath = null, scripts = null, dataDir = null; int port = 14330;
for (int i = 0; i < args.Length; i++)
{
    switch (args[i])
    {
        case "--port": port = int.Parse(args[++i]); break;
        case "--data": dataPath = args[++i]; break;
        case "--datadir": dataDir = args[++i]; break;
        case "--scripts": scripts = args[++i]; break;
        default: Console.Error.WriteLine("usage: SqlServer --port N --data FILE.db [--datadir DIR] [--scripts DIR]"); return 2;
    }
}
if (dataPath == null) { Console.Error.WriteLine("usage: SqlServer --port N --data FILE.db [--datadir DIR] [--scripts DIR]"); return 2; }
dataPath = Path.GetFullPath(dataPath);
dataDir = Path.GetFullPath(dataDir ?? Path.GetDirectoryName(dataPath));
if (scripts == null)
{
    foreach (var cand in new[] { Path.Combine(AppContext.BaseDirectory, "..", "..", "Database"), Path.Combine(Path.GetDirectoryName(dataPath), "Database") })
        if (Directory.Exists(cand)) { scripts = Path.GetFullPath(cand); break; }
}
var server = new Server(dataPath, dataDir, scripts);
server.GetDb(server.DefaultDb);
// Only the loopback address is listened on, and the port is 14330 unless --port is given, where
// SQL Server listens on 1433 by default.
var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port}, database '{server.DefaultDb}' in {dataPath}" + (scripts != null ? $", scripts {scripts}" : ""));
while (true)
{
    var client = listener.AcceptTcpClient();
    client.NoDelay = true;
    new Thread(() =>
    {
        try { using (client) new Session(server, client.GetStream()).Run(); }
        catch (IOException) { }
        catch (Exception e) { server.Log("session ended: " + e); }
    }) { IsBackground = true }.Start();
}
