// Part of the stand-ins for MongoDB's mongod, mongodump and mongorestore programs (see each
// Program.cs): their shared reading of the command line and their connection to the store that
// stubs/MongoDB.Driver keeps.
using System;
using System.Collections.Generic;
using System.Globalization;
using MongoDB.Driver;

namespace MongoTools
{
    /// <summary>
    /// The options of a command line (each long name with its short one) and the other words.
    /// </summary>
    internal class ToolArgs
    {
        private static readonly Dictionary<string, string> Short = new Dictionary<string, string>
        {
            { "-h", "--host" }, { "-d", "--db" }, { "-c", "--collection" }, { "-o", "--out" },
            { "-u", "--username" }, { "-p", "--password" }
        };

        private static readonly HashSet<string> Flags = new HashSet<string> { "--drop", "--objcheck", "--logappend", "--quiet" };

        private readonly Dictionary<string, string> options = new Dictionary<string, string>();

        public ToolArgs(string[] args)
        {
            Positional = new List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                string name = args[i];
                string value = null;
                int equals = name.IndexOf('=');
                if (name.StartsWith("--", StringComparison.Ordinal) && equals > 0)
                {
                    value = name.Substring(equals + 1);
                    name = name.Substring(0, equals);
                }
                string longName;
                if (Short.TryGetValue(name, out longName))
                {
                    name = longName;
                }
                if (!name.StartsWith("-", StringComparison.Ordinal))
                {
                    Positional.Add(name);
                }
                else if (Flags.Contains(name))
                {
                    options[name] = "true";
                }
                else if (value != null)
                {
                    options[name] = value;
                }
                else if (i + 1 < args.Length)
                {
                    options[name] = args[++i];
                }
                else
                {
                    throw new ArgumentException("error parsing command line options: expected argument for flag `" + name + "'");
                }
            }
        }

        public List<string> Positional { get; private set; }

        public string this[string name]
        {
            get
            {
                string value;
                return options.TryGetValue(name, out value) ? value : null;
            }
        }

        public bool Has(string name)
        {
            return options.ContainsKey(name);
        }

        /// <summary>
        /// The database named by --db on --host/--port, logged in with --username/--password when
        /// given (the store checks them).
        /// </summary>
        public MongoDatabase Database(string defaultName)
        {
            string host = this["--host"] ?? "127.0.0.1";
            if (this["--port"] != null && host.IndexOf(':') < 0)
            {
                host += ":" + this["--port"];
            }
            string name = this["--db"] ?? defaultName;
            string login = this["--username"] == null ? string.Empty
                : Uri.EscapeDataString(this["--username"]) + ":" + Uri.EscapeDataString(this["--password"] ?? string.Empty) + "@";
            var client = new MongoClient(string.Format(CultureInfo.InvariantCulture, "mongodb://{0}{1}/{2}", login, host, name));
            return client.GetServer().GetDatabase(name);
        }

        /// <summary>
        /// A progress line as the MongoDB tools write them: a timestamp, a tab, the text.
        /// </summary>
        public static void Log(string format, params object[] args)
        {
            Console.Error.WriteLine(DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.fffzzz", CultureInfo.InvariantCulture) + "\t" + string.Format(CultureInfo.InvariantCulture, format, args));
        }
    }
}
