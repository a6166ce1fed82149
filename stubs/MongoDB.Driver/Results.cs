// Stands in for the MongoDB legacy 1.x C# driver and server, storing in SQLite.
// Command and write results, write concerns, flags and the exceptions the driver throws.
using System;
using System.Collections.Generic;
using MongoDB.Bson;

namespace MongoDB.Driver
{
    /// <summary>
    /// A command sent with RunCommand.
    /// </summary>
    public interface IMongoCommand : IConvertibleToBsonDocument
    {
    }

    /// <summary>
    /// Each reply type wraps a reply document and reads its fields through its properties.
    /// WriteConcernResult.Of builds the success reply of a write. Errors builds the refusal reply {
    /// ok: 0, errmsg, code } and the command, bad-value and duplicate-key exceptions that carry it.
    /// </summary>
    public class CommandDocument : BsonDocument, IMongoCommand
    {
        public CommandDocument()
        {
        }

        public CommandDocument(string name, BsonValue value)
            : base(name, value)
        {
        }
    }

    /// <summary>
    /// The reply to a command.
    /// </summary>
    public class CommandResult
    {
        internal CommandResult(BsonDocument response)
        {
            Response = response;
        }

        public BsonDocument Response { get; private set; }

        public bool Ok
        {
            get
            {
                BsonValue ok;
                return Response.TryGetValue("ok", out ok) && ok.ToBoolean();
            }
        }
    }

    /// <summary>
    /// The reply to an acknowledged write (1.x shape: a CommandResult with Ok).
    /// </summary>
    public class WriteConcernResult : CommandResult
    {
        internal WriteConcernResult(BsonDocument response)
            : base(response)
        {
        }

        public long DocumentsAffected
        {
            get { return Response["n"].ToInt64(); }
        }

        public bool UpdatedExisting
        {
            get
            {
                BsonValue updated;
                return Response.TryGetValue("updatedExisting", out updated) && updated.ToBoolean();
            }
        }

        internal static WriteConcernResult Of(long affected, bool updatedExisting = false)
        {
            return new WriteConcernResult(new BsonDocument { { "ok", 1 }, { "n", affected }, { "updatedExisting", updatedExisting }, { "err", BsonNull.Value } });
        }
    }

    /// <summary>
    /// The reply to dbStats.
    /// </summary>
    public class DatabaseStatsResult : CommandResult
    {
        internal DatabaseStatsResult(BsonDocument response)
            : base(response)
        {
        }

        public long CollectionCount
        {
            get { return Response["collections"].ToInt64(); }
        }

        public long ObjectCount
        {
            get { return Response["objects"].ToInt64(); }
        }

        public long DataSize
        {
            get { return Response["dataSize"].ToInt64(); }
        }

        public long StorageSize
        {
            get { return Response["storageSize"].ToInt64(); }
        }

        public int IndexCount
        {
            get { return Response["indexes"].ToInt32(); }
        }

        public long IndexSize
        {
            get { return Response["indexSize"].ToInt64(); }
        }
    }

    /// <summary>
    /// Whether a write waits for the server's answer. Unacknowledged writes return null and
    /// report no write errors.
    /// </summary>
    public sealed class WriteConcern
    {
        /// <summary>
        /// Only acknowledged and unacknowledged concerns exist here; the real driver also offers
        /// W1, W2, W3 and WMajority, which this stub lacks.
        /// </summary>
        public static readonly WriteConcern Acknowledged = new WriteConcern(true);

        public static readonly WriteConcern Unacknowledged = new WriteConcern(false);

        private WriteConcern(bool acknowledged)
        {
            IsAcknowledged = acknowledged;
        }

        internal bool IsAcknowledged { get; private set; }
    }

    [Flags]
    public enum UpdateFlags
    {
        None = 0,
        Upsert = 1,
        Multi = 2
    }

    public enum AggregateOutputMode
    {
        /// <summary>
        /// Only Cursor is defined, so a new AggregateArgs holds OutputMode 0 with no name here; the
        /// real driver also has Inline as 0.
        /// </summary>
        Cursor = 1
    }

    public class AggregateArgs
    {
        public bool? AllowDiskUse { get; set; }

        public AggregateOutputMode OutputMode { get; set; }

        public IEnumerable<BsonDocument> Pipeline { get; set; }
    }

    public class MongoException : Exception
    {
        public MongoException(string message, Exception inner = null)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// The store cannot be reached (the server is down, in driver terms).
    /// </summary>
    public class MongoConnectionException : MongoException
    {
        public MongoConnectionException(string message, Exception inner = null)
            : base(message, inner)
        {
        }
    }

    public class MongoAuthenticationException : MongoConnectionException
    {
        public MongoAuthenticationException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// A command or operation the server refused (ok: 0).
    /// </summary>
    public class MongoCommandException : MongoException
    {
        public MongoCommandException(string message, BsonDocument result)
            : base(message)
        {
            Result = result;
        }

        public int Code
        {
            get { return Result["code"].ToInt32(); }
        }

        public string ErrorMessage
        {
            get { return Result["errmsg"].AsString; }
        }

        internal BsonDocument Result { get; private set; }
    }

    /// <summary>
    /// An acknowledged write the server refused, e.g. a duplicate key (code 11000).
    /// </summary>
    public class WriteConcernException : MongoCommandException
    {
        public WriteConcernException(string message, BsonDocument result)
            : base(message, result)
        {
        }
    }

    internal static class Errors
    {
        public static BsonDocument Reply(int code, string message)
        {
            return new BsonDocument { { "ok", 0 }, { "errmsg", message }, { "code", code } };
        }

        public static MongoCommandException Command(int code, string message)
        {
            return new MongoCommandException("Command failed: " + message + " (code " + code + ")", Reply(code, message));
        }

        public static MongoCommandException BadValue(string message)
        {
            return Command(2, message);
        }

        public static WriteConcernException DuplicateKey(string ns, string index, BsonValue key)
        {
            string message = "E11000 duplicate key error collection: " + ns + " index: " + index + " dup key: " + key.ToJson();
            return new WriteConcernException("WriteConcern detected an error '" + message + "'. (Response was " + Reply(11000, message) + ").", Reply(11000, message));
        }
    }
}
