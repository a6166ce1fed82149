// Stands in for the MongoDB legacy 1.x C# driver and server, storing in SQLite.
// A collection: documents are serialised by MongoDB.Bson (ids made by the class map's id
// generator) and kept as BSON blobs in the collection's table; queries, updates, indexes and
// capped limits are applied here as a server would.
using System;
using System.Collections.Generic;
using System.Linq;
using Mono.Data.Sqlite;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;

namespace MongoDB.Driver
{
    /// <summary>
    /// Runs collection reads, writes and index commands against the database's SQLite store, with
    /// each command in one Read or Write call, and applies unique indexes and capped limits to the
    /// stored documents.
    /// </summary>
    public abstract class MongoCollection
    {
        protected MongoCollection(MongoDatabase database, string name)
        {
            Database = database;
            Name = name;
        }

        public MongoDatabase Database { get; private set; }

        public string Name { get; private set; }

        public string FullName
        {
            get { return Database.Name + "." + Name; }
        }

        public bool Exists()
        {
            return Database.Store.Read(conn => DbStore.CollectionExists(conn, Name), false);
        }

        public bool IsCapped()
        {
            return Database.Store.Read(conn =>
            {
                var options = DbStore.GetOptions(conn, Name);
                return options != null && options.GetValue("capped", false).ToBoolean();
            }, false);
        }

        public long Count()
        {
            return Database.Store.Read(conn => DbStore.Count(conn, Name), 0L);
        }

        public long Count(IMongoQuery query)
        {
            return query == null ? Count() : Select(query).Count;
        }

        public IEnumerable<BsonDocument> Aggregate(AggregateArgs args)
        {
            // Only args.Pipeline is used, and it runs over every document of the collection; other
            // AggregateArgs settings such as AllowDiskUse, BatchSize and MaxTime are ignored here,
            // while the driver sends them with the aggregate command.
            return Pipeline.Aggregate(Select(null), args.Pipeline);
        }

        #region Indexes

        public WriteConcernResult CreateIndex(IMongoIndexKeys keys)
        {
            return CreateIndex(keys, null);
        }

        /// <summary>
        /// Records the index (named k1_1_k2_-1 unless named); a unique index is refused while
        /// stored documents share a key, and is enforced on later writes.
        /// </summary>
        public WriteConcernResult CreateIndex(IMongoIndexKeys keys, IMongoIndexOptions options)
        {
            var keyDoc = keys.ToBsonDocument();
            if (keyDoc.ElementCount == 0)
            {
                throw Errors.Command(67, "Index keys cannot be empty.");
            }
            var spec = new BsonDocument { { "key", keyDoc }, { "name", string.Join("_", keyDoc.Select(k => k.Name + "_" + k.Value)) }, { "unique", false } };
            if (options != null)
            {
                spec.Merge(options.ToBsonDocument(), true);
            }
            return Database.Store.Write(conn =>
            {
                DbStore.EnsureCollection(conn, Name);
                var existing = DbStore.GetIndexes(conn, Name);
                if (existing.Any(s => s["key"].Equals(keyDoc) && s["unique"].Equals(spec["unique"])))
                {
                    return WriteConcernResult.Of(0);
                }
                if (spec["unique"].ToBoolean())
                {
                    var docs = DbStore.Load(conn, Name);
                    var duplicate = docs.GroupBy(d => IndexKey(d.Doc, keyDoc).ToJson()).FirstOrDefault(g => g.Count() > 1);
                    if (duplicate != null)
                    {
                        throw Errors.DuplicateKey(FullName, spec["name"].AsString, IndexKey(duplicate.First().Doc, keyDoc));
                    }
                }
                DbStore.SetIndex(conn, Name, spec);
                return WriteConcernResult.Of(0);
            });
        }

        public void EnsureIndex(IMongoIndexKeys keys)
        {
            CreateIndex(keys);
        }

        public bool IndexExists(IMongoIndexKeys keys)
        {
            var keyDoc = keys.ToBsonDocument();
            if (keyDoc.Equals(new BsonDocument("_id", 1)))
            {
                return Exists();
            }
            return Database.Store.Read(conn => DbStore.GetIndexes(conn, Name).Any(s => s["key"].Equals(keyDoc)), false);
        }

        public bool IndexExistsByName(string indexName)
        {
            if (indexName == "_id_")
            {
                return Exists();
            }
            return Database.Store.Read(conn => DbStore.GetIndexes(conn, Name).Any(s => s["name"].AsString == indexName), false);
        }

        public CommandResult DropIndex(IMongoIndexKeys keys)
        {
            var keyDoc = keys.ToBsonDocument();
            var spec = Database.Store.Read(conn => DbStore.GetIndexes(conn, Name).FirstOrDefault(s => s["key"].Equals(keyDoc)), null);
            if (spec == null)
            {
                throw Errors.Command(27, "can't find index with key: " + keyDoc.ToJson());
            }
            return DropIndexByName(spec["name"].AsString);
        }

        public CommandResult DropIndexByName(string indexName)
        {
            if (indexName == "_id_")
            {
                throw Errors.Command(72, "cannot drop _id index");
            }
            bool dropped = Database.Store.Write(conn => DbStore.DropIndex(conn, Name, indexName));
            if (!dropped)
            {
                throw Errors.Command(27, "index not found with name [" + indexName + "]");
            }
            return new CommandResult(new BsonDocument("ok", 1));
        }

        private static BsonDocument IndexKey(BsonDocument doc, BsonDocument keyDoc)
        {
            var key = new BsonDocument();
            foreach (var field in keyDoc)
            {
                key.Add(field.Name, Matcher.Values(doc, field.Name).FirstOrDefault() ?? BsonNull.Value);
            }
            return key;
        }

        #endregion

        #region Writes

        public WriteConcernResult Insert<TNominalType>(TNominalType document)
        {
            return Insert(document, WriteConcern.Acknowledged);
        }

        public WriteConcernResult Insert<TNominalType>(TNominalType document, WriteConcern writeConcern)
        {
            var results = InsertBatch(new[] { document }, writeConcern);
            return results == null ? null : results.First();
        }

        public IEnumerable<WriteConcernResult> InsertBatch<TNominalType>(IEnumerable<TNominalType> documents)
        {
            return InsertBatch(documents, WriteConcern.Acknowledged);
        }

        /// <summary>
        /// Inserts in order and stops at the first refused document; the ones before it stay.
        /// </summary>
        public IEnumerable<WriteConcernResult> InsertBatch<TNominalType>(IEnumerable<TNominalType> documents, WriteConcern writeConcern)
        {
            var prepared = documents.Select(Prepare).ToList();
            var result = Acknowledge(writeConcern, () => Database.Store.Write(conn =>
            {
                DbStore.EnsureCollection(conn, Name);
                var uniques = UniqueIndexes(conn);
                foreach (var doc in prepared)
                {
                    InsertOne(conn, doc, uniques);
                }
                TrimCapped(conn);
                return WriteConcernResult.Of(0);
            }));
            return result == null ? null : new[] { result };
        }

        public WriteConcernResult Save<TNominalType>(TNominalType document)
        {
            return Save(document, WriteConcern.Acknowledged);
        }

        /// <summary>
        /// Inserts the document, or replaces the stored one with the same _id.
        /// </summary>
        public WriteConcernResult Save<TNominalType>(TNominalType document, WriteConcern writeConcern)
        {
            var doc = Prepare(document);
            return Acknowledge(writeConcern, () => Database.Store.Write(conn =>
            {
                DbStore.EnsureCollection(conn, Name);
                var uniques = UniqueIndexes(conn);
                var existing = DbStore.Load(conn, Name, DbStore.KeyOf(doc["_id"])).FirstOrDefault();
                if (existing != null)
                {
                    CheckUnique(conn, doc, existing.Seq, uniques);
                    DbStore.Replace(conn, Name, existing.Seq, existing.Key, doc);
                    return WriteConcernResult.Of(1, true);
                }
                InsertOne(conn, doc, uniques);
                TrimCapped(conn);
                return WriteConcernResult.Of(1);
            }));
        }

        public WriteConcernResult Update(IMongoQuery query, IMongoUpdate update, UpdateFlags flags)
        {
            return Update(query, update, flags, WriteConcern.Acknowledged);
        }

        /// <summary>
        /// Applies operators (or a replacement) to the first matching document, or to all with
        /// Multi; with Upsert and no match, inserts a document built from the query's equality
        /// fields.
        /// </summary>
        public WriteConcernResult Update(IMongoQuery query, IMongoUpdate update, UpdateFlags flags, WriteConcern writeConcern)
        {
            var updateDoc = update.ToBsonDocument();
            bool operators = Updater.IsOperatorUpdate(updateDoc);
            if (!operators && (flags & UpdateFlags.Multi) != 0)
            {
                throw Errors.Command(9, "multi update only works with $ operators");
            }
            return Acknowledge(writeConcern, () => Database.Store.Write(conn =>
            {
                var uniques = UniqueIndexes(conn);
                var matches = Select(conn, query);
                if ((flags & UpdateFlags.Multi) == 0)
                {
                    matches = matches.Take(1).ToList();
                }
                foreach (var match in matches)
                {
                    BsonDocument doc;
                    if (operators)
                    {
                        doc = match.Doc.DeepClone().AsBsonDocument;
                        Updater.Apply(doc, updateDoc);
                    }
                    else
                    {
                        doc = new BsonDocument("_id", match.Doc["_id"]).AddRange(updateDoc.Where(e => e.Name != "_id"));
                    }
                    CheckUnique(conn, doc, match.Seq, uniques);
                    DbStore.Replace(conn, Name, match.Seq, match.Key, doc);
                }
                if (matches.Count == 0 && (flags & UpdateFlags.Upsert) != 0)
                {
                    var doc = new BsonDocument();
                    var queryDoc = query == null ? new BsonDocument() : query.ToBsonDocument();
                    foreach (var element in queryDoc.Where(e => !e.Name.StartsWith("$") && !(e.Value is BsonDocument && e.Value.AsBsonDocument.Names.Any(n => n.StartsWith("$")))))
                    {
                        // Equality fields are copied by their literal names, so a dotted field
                        // such as a.b becomes a top-level element named a.b, while the server
                        // builds a nested document; conditions inside top-level operators such as
                        // $and are also left out here, though the server seeds the upserted
                        // document from them.
                        doc[element.Name] = element.Value;
                    }
                    if (operators)
                    {
                        Updater.Apply(doc, updateDoc);
                    }
                    else
                    {
                        doc = new BsonDocument(doc.Where(e => e.Name == "_id")).AddRange(updateDoc);
                    }
                    if (!doc.Contains("_id"))
                    {
                        doc.InsertAt(0, new BsonElement("_id", ObjectId.GenerateNewId()));
                    }
                    DbStore.EnsureCollection(conn, Name);
                    InsertOne(conn, doc, uniques);
                    TrimCapped(conn);
                    return WriteConcernResult.Of(1);
                }
                return WriteConcernResult.Of(matches.Count, matches.Count > 0);
            }));
        }

        public WriteConcernResult Remove(IMongoQuery query)
        {
            return Remove(query, WriteConcern.Acknowledged);
        }

        public WriteConcernResult Remove(IMongoQuery query, WriteConcern writeConcern)
        {
            return Acknowledge(writeConcern, () => Database.Store.Write(conn =>
            {
                if (query == null)
                {
                    return WriteConcernResult.Of(DbStore.DeleteAll(conn, Name));
                }
                var matches = Select(conn, query);
                foreach (var match in matches)
                {
                    DbStore.Delete(conn, Name, match.Seq);
                }
                return WriteConcernResult.Of(matches.Count);
            }));
        }

        public WriteConcernResult RemoveAll()
        {
            return Remove(null, WriteConcern.Acknowledged);
        }

        public WriteConcernResult RemoveAll(WriteConcern writeConcern)
        {
            return Remove(null, writeConcern);
        }

        /// <summary>
        /// Unacknowledged writes return null and swallow the server's refusals.
        /// </summary>
        private static WriteConcernResult Acknowledge(WriteConcern writeConcern, Func<WriteConcernResult> write)
        {
            if (writeConcern == null || writeConcern.IsAcknowledged)
            {
                return write();
            }
            try
            {
                write();
            }
            catch (MongoCommandException)
            {
            }
            return null;
        }

        /// <summary>
        /// Gives the document an id from its class map's id generator when it has none, then
        /// serialises it; a document still without _id gets an ObjectId, as the server adds one.
        /// </summary>
        private BsonDocument Prepare<TNominalType>(TNominalType document)
        {
            if (document == null)
            {
                throw new ArgumentNullException("document");
            }
            var idProvider = BsonSerializer.LookupSerializer(document.GetType()) as IBsonIdProvider;
            object id;
            Type idType;
            IIdGenerator generator;
            if (idProvider != null && idProvider.GetDocumentId(document, out id, out idType, out generator) && generator != null && generator.IsEmpty(id))
            {
                idProvider.SetDocumentId(document, generator.GenerateId(this, document));
            }
            var doc = document.ToBsonDocument(typeof(TNominalType));
            if (!doc.Contains("_id"))
            {
                doc.InsertAt(0, new BsonElement("_id", ObjectId.GenerateNewId()));
            }
            return doc;
        }

        private void InsertOne(SqliteConnection conn, BsonDocument doc, List<BsonDocument> uniques)
        {
            string key = DbStore.KeyOf(doc["_id"]);
            if (DbStore.KeyExists(conn, Name, key))
            {
                throw Errors.DuplicateKey(FullName, "_id_", new BsonDocument("_id", doc["_id"]));
            }
            CheckUnique(conn, doc, null, uniques);
            DbStore.Insert(conn, Name, key, doc);
        }

        private List<BsonDocument> UniqueIndexes(SqliteConnection conn)
        {
            return DbStore.GetIndexes(conn, Name).Where(s => s.GetValue("unique", false).ToBoolean()).ToList();
        }

        private void CheckUnique(SqliteConnection conn, BsonDocument doc, long? seq, List<BsonDocument> uniques)
        {
            if (uniques.Count == 0)
            {
                return;
            }
            var others = DbStore.Load(conn, Name).Where(d => d.Seq != seq).ToList();
            foreach (var spec in uniques)
            {
                var keyDoc = spec["key"].AsBsonDocument;
                var key = IndexKey(doc, keyDoc);
                if (others.Any(o => Matcher.Same(IndexKey(o.Doc, keyDoc), key)))
                {
                    throw Errors.DuplicateKey(FullName, spec["name"].AsString, key);
                }
            }
        }

        private void TrimCapped(SqliteConnection conn)
        {
            var options = DbStore.GetOptions(conn, Name);
            if (options != null && options.GetValue("capped", false).ToBoolean())
            {
                DbStore.TrimOldest(conn, Name, options.GetValue("max", 0).ToInt64(), options.GetValue("size", 0).ToInt64());
            }
        }

        #endregion

        #region Reads

        /// <summary>
        /// The matching documents in insertion order.
        /// </summary>
        internal List<BsonDocument> Select(IMongoQuery query)
        {
            return Database.Store.Read(conn => Select(conn, query).Select(d => d.Doc).ToList(), new List<BsonDocument>());
        }

        /// <summary>
        /// The raw BSON of every document, for reads without query, sort or projection.
        /// </summary>
        internal List<byte[]> SelectRaw()
        {
            return Database.Store.Read(conn => DbStore.LoadRaw(conn, Name), new List<byte[]>());
        }

        private List<StoredDoc> Select(SqliteConnection conn, IMongoQuery query)
        {
            string key = null;
            var queryDoc = query as BsonDocument;
            BsonValue id;
            if (queryDoc != null && queryDoc.TryGetValue("_id", out id) && !id.IsBsonDocument && !id.IsBsonArray)
            {
                key = DbStore.KeyOf(id);
            }
            return DbStore.Load(conn, Name, key).Where(d => Matcher.Matches(d.Doc, query)).ToList();
        }

        #endregion
    }

    public class MongoCollection<TDefaultDocument> : MongoCollection
    {
        internal MongoCollection(MongoDatabase database, string name)
            : base(database, name)
        {
        }

        public MongoCursor<TDefaultDocument> Find(IMongoQuery query)
        {
            return new MongoCursor<TDefaultDocument>(this, query, null);
        }

        public MongoCursor<TDefaultDocument> FindAll()
        {
            return Find(null);
        }

        public TDefaultDocument FindOne(IMongoQuery query)
        {
            return Find(query).SetLimit(1).FirstOrDefault();
        }

        public IEnumerable<WriteConcernResult> InsertBatch(IEnumerable<TDefaultDocument> documents)
        {
            return InsertBatch<TDefaultDocument>(documents);
        }

        public IEnumerable<WriteConcernResult> InsertBatch(IEnumerable<TDefaultDocument> documents, WriteConcern writeConcern)
        {
            return InsertBatch<TDefaultDocument>(documents, writeConcern);
        }

        public WriteConcernResult Save(TDefaultDocument document)
        {
            return Save<TDefaultDocument>(document);
        }
    }
}
