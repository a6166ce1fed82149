// Stands in for the MongoDB legacy 1.x C# driver and server, storing in SQLite.
// A database is one SQLite file in the store; collections are its tables. Commands are
// answered by the stand-in itself (see ServerCommands); users live in admin's system.users.
using System.Collections.Generic;
using System.Linq;
using MongoDB.Bson;
using MongoDB.Driver.GridFS;

namespace MongoDB.Driver
{
    /// <summary>
    /// Gives access to one database's store, collections, GridFS and users, and answers collection
    /// and database commands through that store.
    /// </summary>
    public class MongoDatabase
    {
        private readonly DbStore store;

        internal MongoDatabase(MongoServer server, string name)
        {
            Server = server;
            Name = name;
            store = new DbStore(name);
        }

        public MongoServer Server { get; private set; }

        public string Name { get; private set; }

        public MongoGridFS GridFS
        {
            get { return new MongoGridFS(this); }
        }

        /// <summary>
        /// The database file, reached after the server's credentials are checked.
        /// </summary>
        internal DbStore Store
        {
            get
            {
                Server.Authenticate(Name);
                return store;
            }
        }

        public MongoCollection<TDefaultDocument> GetCollection<TDefaultDocument>(string collectionName)
        {
            return new MongoCollection<TDefaultDocument>(this, collectionName);
        }

        public MongoCollection<BsonDocument> GetCollection(string collectionName)
        {
            return GetCollection<BsonDocument>(collectionName);
        }

        public MongoDatabase GetSisterDatabase(string databaseName)
        {
            return Server.GetDatabase(databaseName);
        }

        public IEnumerable<string> GetCollectionNames()
        {
            return Store.Read(DbStore.CollectionNames, new List<string>());
        }

        public bool CollectionExists(string collectionName)
        {
            return Store.Read(conn => DbStore.CollectionExists(conn, collectionName), false);
        }

        /// <summary>
        /// Creates an empty collection; capped options (size in bytes, max documents) are kept
        /// and enforced on insert.
        /// </summary>
        public CommandResult CreateCollection(string collectionName, IMongoCollectionOptions options)
        {
            var optionsDoc = options == null ? new BsonDocument() : options.ToBsonDocument();
            Store.Write(conn =>
            {
                if (!DbStore.EnsureCollection(conn, collectionName))
                {
                    throw Errors.Command(48, "collection already exists");
                }
                // Options are kept only for capped collections, so other creation options have no
                // effect in this stub, while the server keeps the options a collection was created
                // with.
                if (optionsDoc.GetValue("capped", false).ToBoolean())
                {
                    DbStore.SetOptions(conn, collectionName, optionsDoc);
                }
                return 0;
            });
            return new CommandResult(new BsonDocument("ok", 1));
        }

        /// <summary>
        /// Drops the collection; a missing one gives a result that is not Ok ("ns not found").
        /// </summary>
        public CommandResult DropCollection(string collectionName)
        {
            bool existed = Store.Write(conn =>
            {
                bool exists = DbStore.CollectionExists(conn, collectionName);
                DbStore.DropCollection(conn, collectionName);
                return exists;
            });
            return new CommandResult(existed ? new BsonDocument { { "ns", Name + "." + collectionName }, { "ok", 1 } } : Errors.Reply(26, "ns not found"));
        }

        /// <summary>
        /// Drops every collection of the database (the file stays, so other processes keep
        /// working on it).
        /// </summary>
        public CommandResult Drop()
        {
            Store.Write(conn =>
            {
                foreach (var name in DbStore.CollectionNames(conn))
                {
                    DbStore.DropCollection(conn, name);
                }
                return 0;
            });
            return new CommandResult(new BsonDocument { { "dropped", Name }, { "ok", 1 } });
        }

        public CommandResult RenameCollection(string oldCollectionName, string newCollectionName, bool dropTarget)
        {
            Store.Write(conn =>
            {
                if (!DbStore.CollectionExists(conn, oldCollectionName))
                {
                    throw Errors.Command(26, "source namespace does not exist");
                }
                if (DbStore.CollectionExists(conn, newCollectionName))
                {
                    if (!dropTarget)
                    {
                        throw Errors.Command(48, "target namespace exists");
                    }
                    DbStore.DropCollection(conn, newCollectionName);
                }
                DbStore.RenameCollection(conn, oldCollectionName, newCollectionName);
                return 0;
            });
            return new CommandResult(new BsonDocument("ok", 1));
        }

        public CommandResult RunCommand(string commandName)
        {
            return RunCommand(new CommandDocument(commandName, 1));
        }

        /// <summary>
        /// Runs a command; a refused command throws MongoCommandException.
        /// </summary>
        public CommandResult RunCommand(IMongoCommand command)
        {
            var commandDoc = command.ToBsonDocument();
            var response = ServerCommands.Run(this, commandDoc);
            if (!response.GetValue("ok", 0).ToBoolean())
            {
                throw new MongoCommandException("Command '" + commandDoc.GetElement(0).Name + "' failed: " + response["errmsg"] + " (response: " + response.ToJson() + ")", response);
            }
            return new CommandResult(response);
        }

        /// <summary>
        /// Server-side JavaScript: refused, as by a server without JavaScript.
        /// </summary>
        public BsonValue Eval(BsonJavaScript code, params object[] args)
        {
            var command = new CommandDocument("eval", code);
            command.Add("args", new BsonArray(args.Select(BsonValue.Create)));
            return RunCommand(command).Response["retval"];
        }

        public DatabaseStatsResult GetStats()
        {
            return new DatabaseStatsResult(RunCommand("dbStats").Response);
        }

        #region Users

        internal MongoCollection<BsonDocument> UsersCollection
        {
            get { return Server.GetDatabase("admin").GetCollection("system.users"); }
        }

        public MongoUser[] FindAllUsers()
        {
            return UsersCollection.Find(Builders.Query.EQ("db", Name))
                .Select(u => new MongoUser(u["user"].AsString, u["credentials"]["MONGODB-CR"].AsString, u["roles"].AsBsonArray.All(r => r.IsBsonDocument && r["role"] == "read")))
                .ToArray();
        }

        public void AddUser(MongoUser user)
        {
            UsersCollection.Save(ServerCommands.UserDocument(Name, user.Username, user.PasswordHash,
                new BsonArray { new BsonDocument { { "role", user.IsReadOnly ? "read" : "readWrite" }, { "db", Name } } }));
        }

        public void RemoveUser(MongoUser user)
        {
            UsersCollection.Remove(Builders.Query.EQ("_id", Name + "." + user.Username));
        }

        #endregion
    }
}
