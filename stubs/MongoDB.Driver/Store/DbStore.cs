// Stands in for the MongoDB legacy 1.x C# driver and server, storing in SQLite.
// One SQLite file per database under the folder named by MONGO_STORE_PATH; one table per
// collection holding (_id key as text, BSON blob); metadata tables for capped options and indexes.
// MONGO_STORE_AUTH (any value but empty or "0") makes the store demand a login, as mongod --auth.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;

namespace MongoDB.Driver
{
    /// <summary>
    /// One stored document: its row number (insertion order), _id key and content.
    /// </summary>
    internal sealed class StoredDoc
    {
        public long Seq;
        public string Key;
        public BsonDocument Doc;
    }

    /// <summary>
    /// Access to one database file. Every call opens its own connection and runs as one short
    /// transaction, so several processes can share the store (WAL journal, busy timeout).
    /// </summary>
    internal sealed class DbStore
    {
        /// <summary>
        /// The environment variable that names the store folder.
        /// </summary>
        public const string StorePathVariable = "MONGO_STORE_PATH";

        /// <summary>
        /// The environment variable that makes the store demand a login, as mongod --auth: any
        /// value but empty or "0".
        /// </summary>
        public const string AuthVariable = "MONGO_STORE_AUTH";

        private const string TablePrefix = "c.";

        public DbStore(string databaseName)
        {
            DatabaseName = databaseName;
            string safe = new string(databaseName.Select(c => Path.GetInvalidFileNameChars().Contains(c) ? '_' : c).ToArray());
            FilePath = Path.Combine(StoreFolder, safe + ".sqlite");
        }

        public string DatabaseName { get; private set; }

        public string FilePath { get; private set; }

        public static string StoreFolder
        {
            get
            {
                string path = Environment.GetEnvironmentVariable(StorePathVariable);
                return string.IsNullOrEmpty(path) ? Path.Combine(Path.GetTempPath(), "mongo-store") : path;
            }
        }

        public static bool AuthRequired
        {
            get
            {
                string value = Environment.GetEnvironmentVariable(AuthVariable);
                return !string.IsNullOrEmpty(value) && value != "0";
            }
        }

        /// <summary>
        /// Runs a read; when the database file does not exist yet, returns ifMissing without
        /// creating it.
        /// </summary>
        public T Read<T>(Func<SqliteConnection, T> read, T ifMissing)
        {
            if (!File.Exists(FilePath))
            {
                return ifMissing;
            }
            using (var conn = Open())
            {
                return read(conn);
            }
        }

        /// <summary>
        /// Runs a write inside BEGIN IMMEDIATE ... COMMIT. A MongoException (a refused write) still
        /// commits the work done before it, as an ordered server write does; other errors roll back.
        /// </summary>
        public T Write<T>(Func<SqliteConnection, T> write)
        {
            using (var conn = Open())
            {
                Exec(conn, "BEGIN IMMEDIATE");
                try
                {
                    Exec(conn, "CREATE TABLE IF NOT EXISTS _options (coll TEXT PRIMARY KEY, doc BLOB NOT NULL)");
                    Exec(conn, "CREATE TABLE IF NOT EXISTS _indexes (coll TEXT NOT NULL, name TEXT NOT NULL, doc BLOB NOT NULL, PRIMARY KEY (coll, name))");
                    T result = write(conn);
                    Exec(conn, "COMMIT");
                    return result;
                }
                catch (MongoException)
                {
                    Exec(conn, "COMMIT");
                    throw;
                }
                catch
                {
                    Exec(conn, "ROLLBACK");
                    throw;
                }
            }
        }

        private SqliteConnection Open()
        {
            try
            {
                Directory.CreateDirectory(StoreFolder);
                // The journal mode must be in the connection string: Open sets it on every connection. Enlist=N
                // keeps a write out of an ambient System.Transactions transaction (WCF hosting leaves one).
                var conn = new SqliteConnection("Data Source=" + FilePath + ";Version=3;Pooling=False;Journal Mode=Wal;Default Timeout=30;Enlist=N");
                conn.Open();
                Exec(conn, "PRAGMA busy_timeout=30000");
                return conn;
            }
            catch (Exception e) when (e is SqliteException || e is IOException || e is UnauthorizedAccessException)
            {
                throw new MongoConnectionException("Unable to open the store " + FilePath + ": " + e.Message, e);
            }
        }

        public static void Exec(SqliteConnection conn, string sql, params object[] args)
        {
            using (var cmd = Command(conn, sql, args))
            {
                cmd.ExecuteNonQuery();
            }
        }

        public static object Scalar(SqliteConnection conn, string sql, params object[] args)
        {
            using (var cmd = Command(conn, sql, args))
            {
                return cmd.ExecuteScalar();
            }
        }

        private static SqliteCommand Command(SqliteConnection conn, string sql, object[] args)
        {
            var cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            for (int i = 0; i < args.Length; i++)
            {
                cmd.Parameters.Add(new SqliteParameter("@p" + i, args[i] ?? DBNull.Value));
            }
            return cmd;
        }

        public static string Table(string collection)
        {
            return "\"" + (TablePrefix + collection).Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// The text key of an _id: strings as they are, other types as JSON (numbers as doubles so
        /// 1 and 1.0 are one key, as on a server).
        /// </summary>
        public static string KeyOf(BsonValue id)
        {
            if (id.IsString)
            {
                return "s:" + id.AsString;
            }
            if (id.IsNumeric)
            {
                return "n:" + id.ToDouble().ToString("R", System.Globalization.CultureInfo.InvariantCulture);
            }
            return "j:" + id.ToJson();
        }

        public static byte[] ToBytes(BsonDocument doc)
        {
            return doc.ToBson();
        }

        public static BsonDocument FromBytes(byte[] bytes)
        {
            return BsonSerializer.Deserialize<BsonDocument>(bytes);
        }

        public static bool TableExists(SqliteConnection conn, string table)
        {
            return Convert.ToInt64(Scalar(conn, "SELECT COUNT(*) FROM sqlite_master WHERE type='table' AND name=@p0", table)) > 0;
        }

        public static bool CollectionExists(SqliteConnection conn, string collection)
        {
            return TableExists(conn, TablePrefix + collection);
        }

        public static List<string> CollectionNames(SqliteConnection conn)
        {
            var names = new List<string>();
            using (var cmd = Command(conn, "SELECT name FROM sqlite_master WHERE type='table' AND substr(name,1,2)=@p0 ORDER BY name", new object[] { TablePrefix }))
            using (var reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    names.Add(reader.GetString(0).Substring(TablePrefix.Length));
                }
            }
            return names;
        }

        /// <summary>
        /// Creates the collection's table when missing; returns true when it was created.
        /// </summary>
        public static bool EnsureCollection(SqliteConnection conn, string collection)
        {
            if (CollectionExists(conn, collection))
            {
                return false;
            }
            Exec(conn, "CREATE TABLE " + Table(collection) + " (seq INTEGER PRIMARY KEY AUTOINCREMENT, id TEXT NOT NULL UNIQUE, doc BLOB NOT NULL)");
            return true;
        }

        public static void DropCollection(SqliteConnection conn, string collection)
        {
            Exec(conn, "DROP TABLE IF EXISTS " + Table(collection));
            Exec(conn, "DELETE FROM _options WHERE coll=@p0", collection);
            Exec(conn, "DELETE FROM _indexes WHERE coll=@p0", collection);
        }

        public static void RenameCollection(SqliteConnection conn, string from, string to)
        {
            Exec(conn, "ALTER TABLE " + Table(from) + " RENAME TO " + Table(to));
            Exec(conn, "UPDATE _options SET coll=@p1 WHERE coll=@p0", from, to);
            Exec(conn, "UPDATE _indexes SET coll=@p1 WHERE coll=@p0", from, to);
        }

        /// <summary>
        /// Reads the documents of a collection in insertion order; with a key, only that _id.
        /// </summary>
        public static List<StoredDoc> Load(SqliteConnection conn, string collection, string key = null)
        {
            var docs = new List<StoredDoc>();
            if (!CollectionExists(conn, collection))
            {
                return docs;
            }
            string sql = "SELECT seq, id, doc FROM " + Table(collection) + (key == null ? "" : " WHERE id=@p0") + " ORDER BY seq";
            using (var cmd = Command(conn, sql, key == null ? new object[0] : new object[] { key }))
            using (var reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    docs.Add(new StoredDoc { Seq = reader.GetInt64(0), Key = reader.GetString(1), Doc = FromBytes((byte[])reader.GetValue(2)) });
                }
            }
            return docs;
        }

        /// <summary>
        /// Reads the raw BSON of every document in insertion order.
        /// </summary>
        public static List<byte[]> LoadRaw(SqliteConnection conn, string collection)
        {
            var docs = new List<byte[]>();
            if (!CollectionExists(conn, collection))
            {
                return docs;
            }
            using (var cmd = Command(conn, "SELECT doc FROM " + Table(collection) + " ORDER BY seq", new object[0]))
            using (var reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    docs.Add((byte[])reader.GetValue(0));
                }
            }
            return docs;
        }

        public static long Count(SqliteConnection conn, string collection)
        {
            return CollectionExists(conn, collection) ? Convert.ToInt64(Scalar(conn, "SELECT COUNT(*) FROM " + Table(collection))) : 0;
        }

        public static bool KeyExists(SqliteConnection conn, string collection, string key)
        {
            return Scalar(conn, "SELECT seq FROM " + Table(collection) + " WHERE id=@p0", key) != null;
        }

        public static void Insert(SqliteConnection conn, string collection, string key, BsonDocument doc)
        {
            Exec(conn, "INSERT INTO " + Table(collection) + " (id, doc) VALUES (@p0, @p1)", key, ToBytes(doc));
        }

        public static void Replace(SqliteConnection conn, string collection, long seq, string key, BsonDocument doc)
        {
            Exec(conn, "UPDATE " + Table(collection) + " SET id=@p1, doc=@p2 WHERE seq=@p0", seq, key, ToBytes(doc));
        }

        public static void Delete(SqliteConnection conn, string collection, long seq)
        {
            Exec(conn, "DELETE FROM " + Table(collection) + " WHERE seq=@p0", seq);
        }

        /// <summary>
        /// Removes the oldest documents until the collection holds at most maxDocs documents and
        /// maxSize bytes (a limit of 0 or less is no limit); the newest document always stays.
        /// </summary>
        public static void TrimOldest(SqliteConnection conn, string collection, long maxDocs, long maxSize)
        {
            string table = Table(collection);
            if (maxDocs > 0)
            {
                Exec(conn, "DELETE FROM " + table + " WHERE seq IN (SELECT seq FROM " + table + " ORDER BY seq LIMIT MAX(0, (SELECT COUNT(*) FROM " + table + ") - @p0))", maxDocs);
            }
            if (maxSize > 0)
            {
                while (Convert.ToInt64(Scalar(conn, "SELECT IFNULL(SUM(length(doc)),0) FROM " + table)) > maxSize
                    && Convert.ToInt64(Scalar(conn, "SELECT COUNT(*) FROM " + table)) > 1)
                {
                    Exec(conn, "DELETE FROM " + table + " WHERE seq=(SELECT MIN(seq) FROM " + table + ")");
                }
            }
        }

        public static void DeleteKey(SqliteConnection conn, string collection, string key)
        {
            Exec(conn, "DELETE FROM " + Table(collection) + " WHERE id=@p0", key);
        }

        public static long DeleteAll(SqliteConnection conn, string collection)
        {
            if (!CollectionExists(conn, collection))
            {
                return 0;
            }
            using (var cmd = Command(conn, "DELETE FROM " + Table(collection), new object[0]))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Data size (BSON bytes) and _id key bytes of one collection.
        /// </summary>
        public static void Sizes(SqliteConnection conn, string collection, out long dataSize, out long keySize)
        {
            using (var cmd = Command(conn, "SELECT IFNULL(SUM(length(doc)),0), IFNULL(SUM(length(id)),0) FROM " + Table(collection), new object[0]))
            using (var reader = cmd.ExecuteReader())
            {
                reader.Read();
                dataSize = reader.GetInt64(0);
                keySize = reader.GetInt64(1);
            }
        }

        /// <summary>
        /// Capped options { capped, size, max } of a collection, or null.
        /// </summary>
        public static BsonDocument GetOptions(SqliteConnection conn, string collection)
        {
            if (!TableExists(conn, "_options"))
            {
                return null;
            }
            var bytes = Scalar(conn, "SELECT doc FROM _options WHERE coll=@p0", collection) as byte[];
            return bytes == null ? null : FromBytes(bytes);
        }

        public static void SetOptions(SqliteConnection conn, string collection, BsonDocument options)
        {
            Exec(conn, "INSERT OR REPLACE INTO _options (coll, doc) VALUES (@p0, @p1)", collection, ToBytes(options));
        }

        /// <summary>
        /// The index specs { key, name, unique } recorded for a collection (without _id_).
        /// </summary>
        public static List<BsonDocument> GetIndexes(SqliteConnection conn, string collection)
        {
            var specs = new List<BsonDocument>();
            if (!TableExists(conn, "_indexes"))
            {
                return specs;
            }
            using (var cmd = Command(conn, "SELECT doc FROM _indexes WHERE coll=@p0 ORDER BY name", new object[] { collection }))
            using (var reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    specs.Add(FromBytes((byte[])reader.GetValue(0)));
                }
            }
            return specs;
        }

        public static void SetIndex(SqliteConnection conn, string collection, BsonDocument spec)
        {
            Exec(conn, "INSERT OR REPLACE INTO _indexes (coll, name, doc) VALUES (@p0, @p1, @p2)", collection, spec["name"].AsString, ToBytes(spec));
        }

        public static bool DropIndex(SqliteConnection conn, string collection, string name)
        {
            using (var cmd = Command(conn, "DELETE FROM _indexes WHERE coll=@p0 AND name=@p1", new object[] { collection, name }))
            {
                return cmd.ExecuteNonQuery() > 0;
            }
        }
    }
}
