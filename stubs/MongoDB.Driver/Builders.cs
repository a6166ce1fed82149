// Stands in for the MongoDB legacy 1.x C# driver and server, storing in SQLite.
// Query, update, sort, field, index and collection-option builders with the members the
// project calls. Each one is a BSON document that the stand-in evaluates itself.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;

namespace MongoDB.Driver
{
    /// <summary>
    /// Each builder fills one BsonDocument through chained calls and returns that same instance
    /// from ToBsonDocument without copying it, so any call made after a document is handed out also
    /// changes that document.
    /// </summary>
    public interface IMongoQuery : IConvertibleToBsonDocument
    {
    }

    public interface IMongoUpdate : IConvertibleToBsonDocument
    {
    }

    public interface IMongoFields : IConvertibleToBsonDocument
    {
    }

    public interface IMongoSortBy : IConvertibleToBsonDocument
    {
    }

    public interface IMongoIndexKeys : IConvertibleToBsonDocument
    {
    }

    public interface IMongoIndexOptions : IConvertibleToBsonDocument
    {
    }

    public interface IMongoCollectionOptions : IConvertibleToBsonDocument
    {
    }

    public class SortByDocument : BsonDocument, IMongoSortBy
    {
        public SortByDocument(string name, BsonValue value)
            : base(name, value)
        {
        }
    }

    internal sealed class QueryDocument : BsonDocument, IMongoQuery
    {
        public QueryDocument(string name, BsonValue value)
            : base(name, value)
        {
        }
    }

    /// <summary>
    /// A query given as a C# predicate; it is run against each document deserialised as T.
    /// </summary>
    internal interface IPredicateQuery : IMongoQuery
    {
        bool Matches(BsonDocument document);
    }

    internal sealed class PredicateQuery<T> : IPredicateQuery
    {
        private readonly Func<T, bool> predicate;

        public PredicateQuery(Func<T, bool> predicate)
        {
            this.predicate = predicate;
        }

        public bool Matches(BsonDocument document)
        {
            return predicate(BsonSerializer.Deserialize<T>(document));
        }

        public BsonDocument ToBsonDocument()
        {
            throw new NotSupportedException("A Query<T>.Where predicate is evaluated in process and has no document form.");
        }
    }
}

namespace MongoDB.Driver.Builders
{
    public static class Query
    {
        /// <summary>
        /// The query that matches every document.
        /// </summary>
        public static IMongoQuery Null
        {
            get { return null; }
        }

        public static IMongoQuery EQ(string name, BsonValue value)
        {
            return new QueryDocument(name, value);
        }

        public static IMongoQuery NE(string name, BsonValue value)
        {
            return Operator(name, "$ne", value);
        }

        public static IMongoQuery GT(string name, BsonValue value)
        {
            return Operator(name, "$gt", value);
        }

        public static IMongoQuery GTE(string name, BsonValue value)
        {
            return Operator(name, "$gte", value);
        }

        public static IMongoQuery LT(string name, BsonValue value)
        {
            return Operator(name, "$lt", value);
        }

        public static IMongoQuery LTE(string name, BsonValue value)
        {
            return Operator(name, "$lte", value);
        }

        public static IMongoQuery In(string name, IEnumerable<BsonValue> values)
        {
            return Operator(name, "$in", new BsonArray(values));
        }

        public static IMongoQuery Exists(string name)
        {
            return Operator(name, "$exists", true);
        }

        public static IMongoQuery NotExists(string name)
        {
            return Operator(name, "$exists", false);
        }

        public static IMongoQuery And(params IMongoQuery[] queries)
        {
            return And((IEnumerable<IMongoQuery>)queries);
        }

        /// <summary>
        /// All queries must match; null queries (match all) are left out.
        /// </summary>
        public static IMongoQuery And(IEnumerable<IMongoQuery> queries)
        {
            return new QueryDocument("$and", new BsonArray(queries.Where(q => q != null).Select(q => q.ToBsonDocument())));
        }

        private static IMongoQuery Operator(string name, string op, BsonValue value)
        {
            return new QueryDocument(name, new BsonDocument(op, value));
        }
    }

    public static class Query<TDocument>
    {
        public static IMongoQuery Where(Expression<Func<TDocument, bool>> expression)
        {
            // Unlike the legacy driver, whose Query<T>.Where translates the expression into a
            // query document, this stub compiles it into a delegate that runs in process on each
            // deserialised document, so the query has no document form and its ToBsonDocument
            // throws.
            return new PredicateQuery<TDocument>(expression.Compile());
        }
    }

    /// <summary>
    /// An update made of operators; each method adds to this builder and returns it.
    /// </summary>
    public class UpdateBuilder : IMongoUpdate
    {
        private readonly BsonDocument document = new BsonDocument();

        public UpdateBuilder Set(string name, BsonValue value)
        {
            return Add("$set", name, value);
        }

        public UpdateBuilder Unset(string name)
        {
            return Add("$unset", name, 1);
        }

        public UpdateBuilder Rename(string oldName, string newName)
        {
            return Add("$rename", oldName, newName);
        }

        public UpdateBuilder PushAll(string name, IEnumerable<BsonValue> values)
        {
            return Add("$pushAll", name, new BsonArray(values));
        }

        public UpdateBuilder PullAll(string name, IEnumerable<BsonValue> values)
        {
            return Add("$pullAll", name, new BsonArray(values));
        }

        public BsonDocument ToBsonDocument()
        {
            return document;
        }

        private UpdateBuilder Add(string op, string name, BsonValue value)
        {
            BsonValue fields;
            if (!document.TryGetValue(op, out fields))
            {
                fields = new BsonDocument();
                document.Add(op, fields);
            }
            fields.AsBsonDocument[name] = value;
            return this;
        }
    }

    public static class Update
    {
        public static UpdateBuilder Set(string name, BsonValue value)
        {
            return new UpdateBuilder().Set(name, value);
        }

        public static UpdateBuilder Unset(string name)
        {
            return new UpdateBuilder().Unset(name);
        }

        public static UpdateBuilder Rename(string oldName, string newName)
        {
            return new UpdateBuilder().Rename(oldName, newName);
        }

        public static UpdateBuilder PushAll(string name, IEnumerable<BsonValue> values)
        {
            return new UpdateBuilder().PushAll(name, values);
        }

        public static UpdateBuilder PullAll(string name, IEnumerable<BsonValue> values)
        {
            return new UpdateBuilder().PullAll(name, values);
        }
    }

    public static class Fields
    {
        /// <summary>
        /// No projection: every field is returned.
        /// </summary>
        public static IMongoFields Null
        {
            get { return null; }
        }
    }

    public class IndexKeysBuilder : IMongoIndexKeys
    {
        private readonly BsonDocument keys = new BsonDocument();

        public IndexKeysBuilder Ascending(params string[] names)
        {
            foreach (var name in names)
            {
                keys[name] = 1;
            }
            return this;
        }

        public IndexKeysBuilder Descending(params string[] names)
        {
            foreach (var name in names)
            {
                keys[name] = -1;
            }
            return this;
        }

        public BsonDocument ToBsonDocument()
        {
            return keys;
        }
    }

    public class IndexOptionsBuilder : IMongoIndexOptions
    {
        private readonly BsonDocument options = new BsonDocument();

        public IndexOptionsBuilder SetName(string name)
        {
            options["name"] = name;
            return this;
        }

        public IndexOptionsBuilder SetUnique(bool value)
        {
            options["unique"] = value;
            return this;
        }

        public BsonDocument ToBsonDocument()
        {
            return options;
        }
    }

    public class CollectionOptionsBuilder : IMongoCollectionOptions
    {
        private readonly BsonDocument options = new BsonDocument();

        /// <summary>
        /// Accepted for compatibility; every stored collection has its _id key.
        /// </summary>
        public CollectionOptionsBuilder SetAutoIndexId(bool value)
        {
            options["autoIndexId"] = value;
            return this;
        }

        public CollectionOptionsBuilder SetCapped(bool value)
        {
            options["capped"] = value;
            return this;
        }

        public CollectionOptionsBuilder SetMaxDocuments(long value)
        {
            options["max"] = value;
            return this;
        }

        public CollectionOptionsBuilder SetMaxSize(long value)
        {
            options["size"] = value;
            return this;
        }

        public BsonDocument ToBsonDocument()
        {
            return options;
        }
    }
}
