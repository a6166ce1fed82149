// Stands in for the MongoDB legacy 1.x C# driver and server, storing in SQLite.
// A lazy find: the query, sort, skip, limit and projection run against the store each time
// the cursor is enumerated, and the documents are deserialised by MongoDB.Bson.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;

namespace MongoDB.Driver
{
    public class MongoCursor<TDocument> : IEnumerable<TDocument>
    {
        private readonly MongoCollection collection;

        private readonly IMongoQuery query;

        private readonly Func<BsonDocument, TDocument> convert;

        private IMongoSortBy sortBy;

        private IMongoFields fields;

        private int skip;

        private int limit;

        internal MongoCursor(MongoCollection collection, IMongoQuery query, Func<BsonDocument, TDocument> convert)
        {
            this.collection = collection;
            this.query = query;
            this.convert = convert;
        }

        public MongoCursor<TDocument> SetSortOrder(IMongoSortBy sortBy)
        {
            this.sortBy = sortBy;
            return this;
        }

        public MongoCursor<TDocument> SetSkip(int skip)
        {
            this.skip = skip;
            return this;
        }

        /// <summary>
        /// At most this many documents; 0 means no limit, a negative limit counts as positive.
        /// </summary>
        public MongoCursor<TDocument> SetLimit(int limit)
        {
            this.limit = limit;
            return this;
        }

        public MongoCursor<TDocument> SetFields(IMongoFields fields)
        {
            this.fields = fields;
            return this;
        }

        public IEnumerator<TDocument> GetEnumerator()
        {
            if (query == null && sortBy == null && fields == null && skip == 0 && limit == 0 && convert == null)
            {
                return collection.SelectRaw().Select(bytes => BsonSerializer.Deserialize<TDocument>(bytes)).ToList().GetEnumerator();
            }
            IEnumerable<BsonDocument> docs = collection.Select(query);
            if (sortBy != null)
            {
                docs = Pipeline.Sort(docs, sortBy.ToBsonDocument());
            }
            docs = docs.Skip(skip);
            if (limit != 0)
            {
                docs = docs.Take(Math.Abs(limit));
            }
            if (fields != null)
            {
                var spec = fields.ToBsonDocument();
                docs = docs.Select(d => Pipeline.Project(d, spec));
            }
            var result = convert == null ? docs.Select(d => BsonSerializer.Deserialize<TDocument>(d)) : docs.Select(convert);
            return result.ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
