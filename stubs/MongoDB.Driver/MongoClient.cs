// Stands in for the MongoDB legacy 1.x C# driver and server, storing in SQLite.
// Connection strings, client settings, the client and the server handle. Hosts and ports are
// parsed and shown but never dialled: every database lives in the local store. Credentials in
// the URL are checked against the users kept in the store. With MONGO_STORE_AUTH set (any value
// but empty or "0") the store demands a login, as mongod --auth: a client without credentials is
// refused (code 13) except to create the first user on admin, and a login must match a stored user.
using System;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Bson;

namespace MongoDB.Driver
{
    public class MongoServerAddress
    {
        internal MongoServerAddress(string host, int port)
        {
            Host = host;
            Port = port;
        }

        internal string Host { get; private set; }

        internal int Port { get; private set; }

        public override string ToString()
        {
            return Host + ":" + Port;
        }
    }

    /// <summary>
    /// mongodb://[user:password@]host[:port][,host[:port]...][/database][?options]
    /// </summary>
    public class MongoUrl
    {
        public MongoUrl(string url)
        {
            const string scheme = "mongodb://";
            if (url == null || !url.StartsWith(scheme, StringComparison.Ordinal))
            {
                throw new ArgumentException("The connection string '" + url + "' is not valid.");
            }
            Url = url;
            string rest = url.Substring(scheme.Length);
            int query = rest.IndexOf('?');
            if (query >= 0)
            {
                rest = rest.Substring(0, query);
            }
            int at = rest.LastIndexOf('@');
            if (at >= 0)
            {
                string credentials = rest.Substring(0, at);
                rest = rest.Substring(at + 1);
                int colon = credentials.IndexOf(':');
                Username = Uri.UnescapeDataString(colon >= 0 ? credentials.Substring(0, colon) : credentials);
                Password = colon >= 0 ? Uri.UnescapeDataString(credentials.Substring(colon + 1)) : null;
            }
            int slash = rest.IndexOf('/');
            if (slash >= 0)
            {
                DatabaseName = rest.Substring(slash + 1);
                rest = rest.Substring(0, slash);
                if (DatabaseName.Length == 0)
                {
                    DatabaseName = null;
                }
            }
            Servers = rest.Split(',').Where(s => s.Length > 0).Select(ParseAddress).ToList();
            if (!Servers.Any())
            {
                throw new ArgumentException("The connection string '" + url + "' names no host.");
            }
        }

        internal string Url { get; private set; }

        internal string Username { get; private set; }

        internal string Password { get; private set; }

        internal string DatabaseName { get; private set; }

        internal IEnumerable<MongoServerAddress> Servers { get; private set; }

        private static MongoServerAddress ParseAddress(string text)
        {
            int colon = text.LastIndexOf(':');
            int port;
            if (colon > 0 && !text.EndsWith("]") && int.TryParse(text.Substring(colon + 1), out port))
            {
                return new MongoServerAddress(text.Substring(0, colon), port);
            }
            return new MongoServerAddress(text, 27017);
        }

        public override string ToString()
        {
            return Url;
        }
    }

    public class MongoClientSettings
    {
        public MongoClientSettings()
        {
            Servers = new[] { new MongoServerAddress("localhost", 27017) };
            MaxConnectionPoolSize = 100;
        }

        internal IEnumerable<MongoServerAddress> Servers { get; set; }

        public int MaxConnectionPoolSize { get; set; }

        public int MinConnectionPoolSize { get; set; }

        internal string Username { get; set; }

        internal string Password { get; set; }

        internal string AuthenticationDatabase { get; set; }

        public static MongoClientSettings FromUrl(MongoUrl url)
        {
            return new MongoClientSettings
            {
                Servers = url.Servers,
                Username = url.Username,
                Password = url.Password,
                AuthenticationDatabase = url.DatabaseName ?? "admin"
            };
        }

        public override string ToString()
        {
            return "Servers=" + string.Join(",", Servers) + ";Credential=" + (Username == null ? "none" : Username + "@" + AuthenticationDatabase)
                + ";MaxConnectionPoolSize=" + MaxConnectionPoolSize + ";MinConnectionPoolSize=" + MinConnectionPoolSize + ";Store=" + DbStore.StoreFolder;
        }
    }

    public class MongoClient
    {
        private readonly MongoClientSettings settings;

        public MongoClient(string connectionString)
            : this(MongoClientSettings.FromUrl(new MongoUrl(connectionString)))
        {
        }

        public MongoClient(MongoClientSettings settings)
        {
            this.settings = settings;
        }

        public MongoServer GetServer()
        {
            return new MongoServer(settings);
        }
    }

    public class MongoServerSettings
    {
        internal MongoServerSettings(MongoServerAddress server)
        {
            Server = server;
        }

        public MongoServerAddress Server { get; private set; }
    }

    public class MongoServer
    {
        private readonly MongoClientSettings clientSettings;

        private bool authenticated;

        internal MongoServer(MongoClientSettings settings)
        {
            clientSettings = settings;
            Settings = new MongoServerSettings(settings.Servers.First());
        }

        public MongoServerSettings Settings { get; private set; }

        public MongoDatabase GetDatabase(string databaseName)
        {
            return new MongoDatabase(this, databaseName);
        }

        /// <summary>
        /// Checks the URL's credentials once: they must name a user of the authentication
        /// database (or admin) with this password. A store without users accepts any login, and a
        /// connection without credentials is always accepted. When the store demands a login
        /// (MONGO_STORE_AUTH), a connection without credentials is refused as not authorised
        /// (code 13) and only a stored user's login is accepted.
        /// </summary>
        internal void Authenticate(string databaseName)
        {
            if (authenticated || clientSettings.Username == null && !DbStore.AuthRequired)
            {
                return;
            }
            if (clientSettings.Username == null)
            {
                throw Errors.Command(13, "not authorized on " + databaseName + " to execute command");
            }
            var users = StoredUsers();
            string hash = MongoUser.HashPassword(clientSettings.Username, clientSettings.Password ?? "");
            bool ok = users.Count == 0 && !DbStore.AuthRequired || users.Any(u => u["user"].AsString == clientSettings.Username
                && (u["db"].AsString == clientSettings.AuthenticationDatabase || u["db"].AsString == "admin")
                && u["credentials"]["MONGODB-CR"].AsString == hash);
            if (!ok)
            {
                throw new MongoAuthenticationException("Unable to authenticate username '" + clientSettings.Username + "' on database '" + clientSettings.AuthenticationDatabase + "'.");
            }
            authenticated = true;
        }

        /// <summary>
        /// Runs createUser. On a store that demands a login, a connection without credentials may
        /// create only the first user, on admin (mongod's localhost exception).
        /// </summary>
        internal BsonDocument CreateUser(string databaseName, Func<BsonDocument> create)
        {
            if (authenticated || clientSettings.Username != null || !DbStore.AuthRequired)
            {
                return create();
            }
            if (databaseName != "admin" || StoredUsers().Count > 0)
            {
                return Errors.Reply(13, "not authorized on " + databaseName + " to execute command");
            }
            authenticated = true;
            try
            {
                return create();
            }
            finally
            {
                authenticated = false;
            }
        }

        private static List<BsonDocument> StoredUsers()
        {
            return new DbStore("admin").Read(conn => DbStore.Load(conn, "system.users").Select(d => d.Doc).ToList(), new List<BsonDocument>());
        }
    }
}
