// Stands in for MongoDB's mongod server program over the store of stubs/MongoDB.Driver.
// The store is a folder of SQLite files that every process opens directly, so this program
// serves nothing: run as the "MongoDB" service, it checks that the store opens, holds the
// database port on 127.0.0.1 as a server would, logs its start and a status line every minute
// to --logpath (else standard output), and runs until it is stopped.
// mongod [--dbpath folder] [--port n] [--logpath file] [--logappend]
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using MongoDB.Bson;
using MongoDB.Driver;

namespace MongoTools
{
    public static class Program
    {
        private static TextWriter log = Console.Out;

        public static int Main(string[] args)
        {
            try
            {
                var options = new ToolArgs(args);
                if (options["--logpath"] != null)
                {
                    string folder = Path.GetDirectoryName(Path.GetFullPath(options["--logpath"]));
                    Directory.CreateDirectory(folder);
                    log = new StreamWriter(options["--logpath"], options.Has("--logappend")) { AutoFlush = true };
                }
                if (options["--dbpath"] != null)
                {
                    Directory.CreateDirectory(options["--dbpath"]);
                    Environment.SetEnvironmentVariable("MONGO_STORE_PATH", options["--dbpath"]);
                }
                int port = int.Parse(options["--port"] ?? "27017", CultureInfo.InvariantCulture);
                Log("[initandlisten] MongoDB starting : pid={0} port={1} dbpath={2}", Process.GetCurrentProcess().Id, port,
                    Environment.GetEnvironmentVariable("MONGO_STORE_PATH") ?? "(default)");
                MongoDatabase admin = new MongoClient("mongodb://127.0.0.1:" + port).GetServer().GetDatabase("admin");
                BsonDocument status = admin.RunCommand("serverStatus").Response;
                Log("[initandlisten] db version v{0}", status.GetValue("version"));
                var listener = new TcpListener(IPAddress.Loopback, port);
                listener.Start();
                Log("[initandlisten] waiting for connections on port {0}", port);
                var accept = new Thread(() =>
                {
                    while (true)
                    {
                        listener.AcceptTcpClient().Close();
                    }
                }) { IsBackground = true };
                accept.Start();
                while (true)
                {
                    Thread.Sleep(60000);
                    status = admin.RunCommand("serverStatus").Response;
                    Log("[ftdc] serverStatus: uptime {0}s, resident {1} MB", status.GetValue("uptime", 0), status.GetValue("mem").AsBsonDocument.GetValue("resident", 0));
                }
            }
            catch (Exception e)
            {
                Log("[initandlisten] exception in initAndListen: {0}, terminating", e.Message);
                return 100;
            }
        }

        private static void Log(string format, params object[] args)
        {
            log.WriteLine(DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.fffzzz", CultureInfo.InvariantCulture) + " I " + string.Format(CultureInfo.InvariantCulture, format, args));
        }
    }
}
