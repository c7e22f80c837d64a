// Stand-in for SQL Server: listens on 127.0.0.1, speaks TDS 7.4 without TLS to the project's
// System.Data.SqlClient, and keeps the data in one SQLite file. A new or empty file gets the
// application's database from db/WebWatchBot.sql (batches split at GO lines).
// Usage: dotnet SqlServer.dll PORT DATABASE_FILE [SCHEMA_FILE]
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;

namespace SqlServer
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 2) { Console.Error.WriteLine("usage: SqlServer PORT DATABASE_FILE [SCHEMA_FILE]"); return 2; }
            int port = int.Parse(args[0]);
            Engine.DataSource = Path.GetFullPath(args[1]);
            using (var e = new Engine())
            {
                bool empty = e.IsEmpty();
                e.Prepare();
                if (empty)
                {
                    string schema = args.Length > 2 ? args[2] : FindSchema();
                    foreach (string batch in Regex.Split(File.ReadAllText(schema), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                    {
                        if (batch.Trim().Length == 0) continue;
                        e.ExecBatch(batch, null, out SqlError err);
                        if (err != null) { Console.Error.WriteLine("schema: " + err.Message + "\n" + batch); return 1; }
                    }
                    Console.WriteLine("created the database from " + schema);
                }
            }
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => new Session(client).Run()) { IsBackground = true }.Start();
            }
        }

        /// <summary>db/WebWatchBot.sql in the first folder upwards from the program that has it.</summary>
        static string FindSchema()
        {
            for (string dir = AppContext.BaseDirectory; dir != null; dir = Path.GetDirectoryName(dir))
            {
                string f = Path.Combine(dir, "db", "WebWatchBot.sql");
                if (File.Exists(f)) return f;
            }
            throw new FileNotFoundException("db/WebWatchBot.sql not found");
        }
    }
}
