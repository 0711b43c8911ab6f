// Stand-in for SQL Server: a console program that listens on 127.0.0.1 and speaks TDS to System.Data.SqlClient,
// running each batch on SQLite (one file per database in --data). Scripts given with --script run first, as sqlcmd would.
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;

namespace SqlServerStandIn;

static class Program
{
    static int Main(string[] args)
    {
        // The default port is 14330, unlike a default SQL Server instance, which listens on TCP
        // port 1433.
        int port = int.TryParse(Environment.GetEnvironmentVariable("SQLSTANDIN_PORT"), out var p) ? p : 14330;
        string data = Environment.GetEnvironmentVariable("SQLSTANDIN_DATA") ?? "sqlserver-data";
        string user = null, password = null; bool exit = false;
        var scripts = new List<string>(); var vars = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i < args.Length; i++)
        {
            string Next() => i + 1 < args.Length ? args[++i] : throw new ArgumentException("missing value after " + args[i]);
            switch (args[i])
            {
                case "--port": port = int.Parse(Next()); break;
                case "--data": data = Next(); break;
                case "--user": user = Next(); break;
                case "--password": password = Next(); break;
                case "--script": scripts.Add(Next()); break;
                case "--var": { var kv = Next(); int eq = kv.IndexOf('='); vars[kv[..eq]] = kv[(eq + 1)..]; break; }
                case "--exit": exit = true; break;
                default: Console.Error.WriteLine("usage: SqlServer [--port N] [--data DIR] [--user U] [--password P] [--script F.sql]... [--var NAME=VALUE]... [--exit]"); return 2;
            }
        }
        var server = new Server(data);
        if (user != null) server.User = user;
        if (password != null) server.Password = password;
        bool scriptsOk = true;
        foreach (var file in scripts) scriptsOk &= RunScript(server, file, vars);
        if (exit) return scriptsOk ? 0 : 1;
        // Accepts connections only on the loopback address, while SQL Server can listen on every
        // network interface of the machine.
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port}, data in {server.DataDir}");
        while (true)
        {
            var client = listener.AcceptTcpClient();
            client.NoDelay = true;
            new Thread(() => new TdsConnection(client, server).Run()) { IsBackground = true }.Start();
        }
    }

    /// <summary>Runs a script file like sqlcmd: $(NAME) variables replaced, batches split on lines that are only GO.</summary>
    static bool RunScript(Server server, string file, Dictionary<string, string> vars)
    {
        var text = Regex.Replace(File.ReadAllText(file), @"\$\((\w+)\)", m => vars.TryGetValue(m.Groups[1].Value, out var v) ? v : m.Value);
        var batches = Regex.Split(text, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase);
        using var session = new Session(server, "master");
        var sink = new ConsoleSink();
        bool ok = true;
        for (int i = 0; i < batches.Length; i++)
        {
            // like sqlcmd without -b: an error ends its batch, the script goes on
            try { if (batches[i].Trim().Length > 0) session.ExecuteBatch(batches[i], null, sink); }
            catch (Exception e)
            {
                var err = Engine.ToSqlError(e);
                Console.Error.WriteLine($"{file}: batch {i + 1}: Msg {err.Number}, Level {err.Class}: {err.Message}");
                ok = false;
            }
        }
        return ok;
    }

    /// <summary>
    /// Result sets and row counts are dropped and only informational messages reach the console,
    /// unlike sqlcmd, which prints result sets and row counts as it runs a script.
    /// </summary>
    sealed class ConsoleSink : ISink
    {
        public void Result(Column[] cols, List<object[]> rows) { }
        public void Done(ushort cmd, long count) { }
        public void Info(string message) => Console.WriteLine(message);
        public void Database(string oldName, string newName) { }
    }
}
