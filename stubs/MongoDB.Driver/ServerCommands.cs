// Stands in for the MongoDB legacy 1.x C# driver and server, storing in SQLite.
// The server commands the project runs, answered from the store and this process:
// serverStatus, buildInfo, dbStats, collStats, listCollections, listIndexes, and the user and role commands
// (createUser, updateUser, dropUser, createRole, dropRole). Anything else, eval included, is
// refused as an unknown command (code 59), as by a server without JavaScript.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using MongoDB.Bson;
using MongoDB.Driver.Builders;

namespace MongoDB.Driver
{
    internal static class ServerCommands
    {
        /// <summary>
        /// The version reported; it parses as System.Version, which the service tool needs.
        /// </summary>
        private const string Version = "3.6.0";

        public static BsonDocument Run(MongoDatabase db, BsonDocument command)
        {
            var name = command.GetElement(0).Name;
            var argument = command.GetElement(0).Value;
            switch (name.ToLowerInvariant())
            {
                case "serverstatus":
                    return ServerStatus(db);
                case "buildinfo":
                    // buildInfo answers with fixed version and build fields, while a server
                    // reports those of its own build.
                    return new BsonDocument
                    {
                        { "version", Version }, { "gitVersion", "sqlite-standin" }, { "versionArray", new BsonArray { 3, 6, 0, 0 } },
                        { "bits", IntPtr.Size * 8 }, { "maxBsonObjectSize", 16 * 1024 * 1024 }, { "storageEngines", new BsonArray { "sqlite" } }, { "ok", 1 }
                    };
                case "dbstats":
                    return DbStats(db);
                case "collstats":
                    return CollStats(db, argument.AsString);
                case "listcollections":
                    return ListCollections(db);
                case "listindexes":
                    return ListIndexes(db, argument.AsString);
                case "createuser":
                    return db.Server.CreateUser(db.Name, () => UserCommand(db, "createuser", argument.AsString, command));
                case "updateuser":
                case "dropuser":
                    return UserCommand(db, name.ToLowerInvariant(), argument.AsString, command);
                case "createrole":
                case "droprole":
                    return RoleCommand(db, name.ToLowerInvariant(), argument.AsString, command);
                default:
                    return Errors.Reply(59, "no such command: '" + name + "'");
            }
        }

        public static BsonDocument UserDocument(string db, string user, string passwordHash, BsonArray roles)
        {
            return new BsonDocument
            {
                { "_id", db + "." + user }, { "user", user }, { "db", db },
                { "credentials", new BsonDocument("MONGODB-CR", passwordHash) }, { "roles", roles }
            };
        }

        private static BsonDocument ServerStatus(MongoDatabase db)
        {
            db.Store.Read(conn => 0, 0);
            var process = Process.GetCurrentProcess();
            var uptime = DateTime.Now - process.StartTime;
            // Only a few serverStatus sections are given here, while a server also reports
            // connections, opcounters, network and more.
            return new BsonDocument
            {
                { "host", Environment.MachineName },
                { "version", Version },
                { "process", "sqlite-standin" },
                { "pid", (long)process.Id },
                { "uptime", Math.Floor(uptime.TotalSeconds) },
                { "uptimeMillis", (long)uptime.TotalMilliseconds },
                { "localTime", DateTime.UtcNow },
                { "mem", new BsonDocument { { "bits", IntPtr.Size * 8 }, { "resident", (int)(process.WorkingSet64 >> 20) }, { "virtual", (int)(process.VirtualMemorySize64 >> 20) }, { "supported", true } } },
                { "storageEngine", new BsonDocument { { "name", "sqlite" }, { "path", DbStore.StoreFolder } } },
                { "ok", 1 }
            };
        }

        private static BsonDocument DbStats(MongoDatabase db)
        {
            var store = db.Store;
            long objects = 0, dataSize = 0, indexSize = 0, indexes = 0;
            var names = store.Read(conn =>
            {
                var all = DbStore.CollectionNames(conn);
                foreach (var collection in all)
                {
                    long size, keySize;
                    DbStore.Sizes(conn, collection, out size, out keySize);
                    objects += DbStore.Count(conn, collection);
                    dataSize += size;
                    indexSize += keySize;
                    indexes += 1 + DbStore.GetIndexes(conn, collection).Count;
                }
                return all;
            }, new System.Collections.Generic.List<string>());
            long fileSize = new[] { "", "-wal" }.Select(suffix => new FileInfo(store.FilePath + suffix)).Where(f => f.Exists).Sum(f => f.Length);
            return new BsonDocument
            {
                { "db", db.Name }, { "collections", names.Count }, { "objects", objects },
                { "avgObjSize", objects == 0 ? 0.0 : (double)dataSize / objects }, { "dataSize", (double)dataSize },
                { "storageSize", (double)fileSize }, { "indexes", indexes }, { "indexSize", (double)indexSize },
                { "fileSize", (double)fileSize }, { "ok", 1 }
            };
        }

        private static BsonDocument CollStats(MongoDatabase db, string collection)
        {
            return db.Store.Read(conn =>
            {
                if (!DbStore.CollectionExists(conn, collection))
                {
                    return Errors.Reply(26, "Collection [" + db.Name + "." + collection + "] not found.");
                }
                long size, keySize;
                DbStore.Sizes(conn, collection, out size, out keySize);
                long count = DbStore.Count(conn, collection);
                var options = DbStore.GetOptions(conn, collection) ?? new BsonDocument();
                // storageSize repeats size here, while a server reports the space the collection
                // takes on disk, which can differ from size.
                var result = new BsonDocument
                {
                    { "ns", db.Name + "." + collection }, { "count", count }, { "size", size },
                    { "avgObjSize", count == 0 ? 0 : size / count }, { "storageSize", size },
                    { "capped", options.GetValue("capped", false).ToBoolean() },
                    { "nindexes", 1 + DbStore.GetIndexes(conn, collection).Count }, { "totalIndexSize", keySize }, { "ok", 1 }
                };
                if (options.Contains("max"))
                {
                    result.Add("max", options["max"]);
                }
                return result;
            }, Errors.Reply(26, "Collection [" + db.Name + "." + collection + "] not found."));
        }

        /// <summary>
        /// Every collection with its options (the capped ones' { capped, size, max }), in one batch.
        /// </summary>
        private static BsonDocument ListCollections(MongoDatabase db)
        {
            var batch = db.Store.Read(conn => new BsonArray(DbStore.CollectionNames(conn).Select(collection => new BsonDocument
            {
                { "name", collection }, { "type", "collection" }, { "options", DbStore.GetOptions(conn, collection) ?? new BsonDocument() }
            })), new BsonArray());
            return Batch(db.Name + ".$cmd.listCollections", batch);
        }

        /// <summary>
        /// The collection's indexes, _id_ first, as { v, key, name, ns[, unique] }.
        /// </summary>
        private static BsonDocument ListIndexes(MongoDatabase db, string collection)
        {
            var ns = db.Name + "." + collection;
            return db.Store.Read(conn =>
            {
                if (!DbStore.CollectionExists(conn, collection))
                {
                    return Errors.Reply(26, "ns does not exist: " + ns);
                }
                var batch = new BsonArray { new BsonDocument { { "v", 2 }, { "key", new BsonDocument("_id", 1) }, { "name", "_id_" }, { "ns", ns } } };
                foreach (var spec in DbStore.GetIndexes(conn, collection))
                {
                    var index = new BsonDocument { { "v", 2 }, { "key", spec["key"] }, { "name", spec["name"] }, { "ns", ns } };
                    if (spec.GetValue("unique", false).ToBoolean())
                    {
                        index.Add("unique", true);
                    }
                    batch.Add(index);
                }
                return Batch(db.Name + ".$cmd.listIndexes." + collection, batch);
            }, Errors.Reply(26, "ns does not exist: " + ns));
        }

        private static BsonDocument Batch(string ns, BsonArray documents)
        {
            return new BsonDocument { { "cursor", new BsonDocument { { "id", 0L }, { "ns", ns }, { "firstBatch", documents } } }, { "ok", 1 } };
        }

        /// <summary>
        /// createUser { pwd, roles }, updateUser { roles[, pwd] }, dropUser: users are kept in
        /// admin's system.users with the MONGODB-CR hash of the password.
        /// </summary>
        private static BsonDocument UserCommand(MongoDatabase db, string command, string user, BsonDocument arguments)
        {
            var users = db.UsersCollection;
            var id = db.Name + "." + user;
            var existing = users.FindOne(Query.EQ("_id", id));
            switch (command)
            {
                case "createuser":
                    if (existing != null)
                    {
                        return Errors.Reply(51003, "User \"" + user + "@" + db.Name + "\" already exists");
                    }
                    // Only a MONGODB-CR hash of the password is stored, while a 3.6 server creates
                    // SCRAM-SHA-1 credentials for a new user. A missing pwd is not refused, though
                    // the server requires one outside $external. The listed roles are stored
                    // without checking that they exist, though the server rejects an unknown role.
                    users.Insert(UserDocument(db.Name, user, MongoUser.HashPassword(user, arguments.GetValue("pwd", "").AsString), arguments.GetValue("roles", new BsonArray()).AsBsonArray));
                    break;
                case "updateuser":
                    if (existing == null)
                    {
                        return Errors.Reply(11, "Could not find user " + user + "@" + db.Name);
                    }
                    if (arguments.Contains("roles"))
                    {
                        existing["roles"] = arguments["roles"];
                    }
                    if (arguments.Contains("pwd"))
                    {
                        existing["credentials"] = new BsonDocument("MONGODB-CR", MongoUser.HashPassword(user, arguments["pwd"].AsString));
                    }
                    users.Save(existing);
                    break;
                default:
                    if (existing == null)
                    {
                        return Errors.Reply(11, "User '" + user + "@" + db.Name + "' not found");
                    }
                    users.Remove(Query.EQ("_id", id));
                    break;
            }
            return new BsonDocument("ok", 1);
        }

        /// <summary>
        /// createRole { privileges, roles } and dropRole: roles are kept in admin's system.roles.
        /// </summary>
        private static BsonDocument RoleCommand(MongoDatabase db, string command, string role, BsonDocument arguments)
        {
            var roles = db.Server.GetDatabase("admin").GetCollection("system.roles");
            var id = db.Name + "." + role;
            bool exists = roles.FindOne(Query.EQ("_id", id)) != null;
            if (command == "createrole")
            {
                if (exists)
                {
                    return Errors.Reply(51002, "Role \"" + role + "@" + db.Name + "\" already exists");
                }
                // Missing privileges or roles default to empty arrays, while the server requires
                // both fields in createRole.
                roles.Insert(new BsonDocument
                {
                    { "_id", id }, { "role", role }, { "db", db.Name },
                    { "privileges", arguments.GetValue("privileges", new BsonArray()) }, { "roles", arguments.GetValue("roles", new BsonArray()) }
                });
            }
            else
            {
                if (!exists)
                {
                    return Errors.Reply(31, "Role " + role + "@" + db.Name + " not found");
                }
                roles.Remove(Query.EQ("_id", id));
            }
            return new BsonDocument("ok", 1);
        }
    }
}
