// Stands in for the MongoDB legacy 1.x C# driver and server, storing in SQLite.
// Sorting, projection and the aggregation stages the project builds: $match, $sort, $project
// (inclusion/exclusion), $group (with $sum and $max) and $limit.
using System;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Bson;

namespace MongoDB.Driver
{
    internal static class Pipeline
    {
        /// <summary>
        /// Sorts by the keys of a sort document (1 ascending, -1 descending); a missing field
        /// sorts as null. The sort is stable.
        /// </summary>
        public static List<BsonDocument> Sort(IEnumerable<BsonDocument> docs, BsonDocument sortBy)
        {
            IOrderedEnumerable<BsonDocument> sorted = null;
            foreach (var key in sortBy)
            {
                string path = key.Name;
                Func<BsonDocument, BsonValue> keyOf = d => Matcher.Values(d, path).FirstOrDefault() ?? BsonNull.Value;
                var comparer = Comparer<BsonValue>.Create((a, b) => a.CompareTo(b));
                bool descending = key.Value.ToInt32() < 0;
                if (sorted == null)
                {
                    sorted = descending ? docs.OrderByDescending(keyOf, comparer) : docs.OrderBy(keyOf, comparer);
                }
                else
                {
                    sorted = descending ? sorted.ThenByDescending(keyOf, comparer) : sorted.ThenBy(keyOf, comparer);
                }
            }
            return sorted == null ? docs.ToList() : sorted.ToList();
        }

        /// <summary>
        /// Applies an inclusion ({a:1}) or exclusion ({a:0}) projection on top-level fields; _id
        /// is kept unless excluded.
        /// </summary>
        public static BsonDocument Project(BsonDocument doc, BsonDocument spec)
        {
            // A spec that mixes included and excluded fields (other than _id) is not refused here:
            // the excluded ones are simply left out. The server rejects such a projection.
            bool inclusion = spec.Any(e => e.Name != "_id" && e.Value.ToBoolean());
            var result = new BsonDocument();
            foreach (var element in doc)
            {
                BsonValue flag;
                bool listed = spec.TryGetValue(element.Name, out flag);
                bool keep = element.Name == "_id" ? !listed || flag.ToBoolean() : inclusion ? listed && flag.ToBoolean() : !listed || flag.ToBoolean();
                if (keep)
                {
                    result.Add(element);
                }
            }
            return result;
        }

        /// <summary>
        /// Runs an aggregation pipeline over the documents.
        /// </summary>
        public static List<BsonDocument> Aggregate(IEnumerable<BsonDocument> docs, IEnumerable<BsonDocument> stages)
        {
            var current = docs.ToList();
            foreach (var stage in stages)
            {
                var element = stage.GetElement(0);
                switch (element.Name)
                {
                    case "$match":
                        var query = element.Value.AsBsonDocument;
                        current = current.Where(d => Matcher.Matches(d, query)).ToList();
                        break;
                    case "$sort":
                        current = Sort(current, element.Value.AsBsonDocument);
                        break;
                    case "$project":
                        var spec = element.Value.AsBsonDocument;
                        current = current.Select(d => Project(d, spec)).ToList();
                        break;
                    case "$limit":
                        long limit = element.Value.ToInt64();
                        if (limit <= 0)
                        {
                            throw Errors.Command(15958, "the limit must be positive");
                        }
                        current = current.Take((int)Math.Min(limit, int.MaxValue)).ToList();
                        break;
                    case "$group":
                        current = Group(current, element.Value.AsBsonDocument);
                        break;
                    default:
                        throw Errors.Command(40324, "Unrecognized pipeline stage name: '" + element.Name + "'");
                }
            }
            return current;
        }

        private static List<BsonDocument> Group(List<BsonDocument> docs, BsonDocument spec)
        {
            if (!spec.Contains("_id"))
            {
                throw Errors.Command(15955, "a group specification must include an _id");
            }
            var groups = new Dictionary<string, BsonDocument>();
            var order = new List<BsonDocument>();
            foreach (var doc in docs)
            {
                var id = Evaluate(doc, spec["_id"]) ?? BsonNull.Value;
                // Groups are keyed by the JSON text of _id, so numbers that the server treats as
                // equal but that differ in type (an int32 1 and a double 1.0) land in separate
                // groups here.
                string key = id.ToJson();
                BsonDocument group;
                if (!groups.TryGetValue(key, out group))
                {
                    group = new BsonDocument("_id", id);
                    groups.Add(key, group);
                    order.Add(group);
                }
                foreach (var field in spec.Where(e => e.Name != "_id"))
                {
                    var accumulator = field.Value.AsBsonDocument.GetElement(0);
                    var value = Evaluate(doc, accumulator.Value);
                    BsonValue old;
                    group.TryGetValue(field.Name, out old);
                    switch (accumulator.Name)
                    {
                        case "$sum":
                            group[field.Name] = Add(old ?? new BsonInt32(0), value);
                            break;
                        case "$max":
                            if (value != null && !value.IsBsonNull && (old == null || old.IsBsonNull || value.CompareTo(old) > 0))
                            {
                                group[field.Name] = value;
                            }
                            else if (old == null)
                            {
                                group[field.Name] = BsonNull.Value;
                            }
                            break;
                        default:
                            throw Errors.Command(15952, "unknown group operator '" + accumulator.Name + "'");
                    }
                }
            }
            return order;
        }

        /// <summary>
        /// Evaluates an expression: "$path" reads a field (null when missing), a document
        /// evaluates each field and leaves out missing ones, anything else is a literal.
        /// </summary>
        private static BsonValue Evaluate(BsonDocument doc, BsonValue expression)
        {
            if (expression.IsString && expression.AsString.StartsWith("$"))
            {
                return Matcher.Values(doc, expression.AsString.Substring(1)).FirstOrDefault();
            }
            if (expression.IsBsonDocument)
            {
                var result = new BsonDocument();
                foreach (var element in expression.AsBsonDocument)
                {
                    var value = Evaluate(doc, element.Value);
                    if (value != null)
                    {
                        result.Add(element.Name, value);
                    }
                }
                return result;
            }
            return expression;
        }

        /// <summary>
        /// $sum: numbers add up, keeping int32 while it fits, then int64, and double once a
        /// double is met; other values are ignored.
        /// </summary>
        private static BsonValue Add(BsonValue total, BsonValue value)
        {
            if (value == null || !value.IsNumeric)
            {
                return total;
            }
            // A Decimal128 in the sum turns the total into a double, while the server keeps a
            // Decimal128 total.
            if (total.IsDouble || value.IsDouble || total.IsDecimal128 || value.IsDecimal128)
            {
                return new BsonDouble(total.ToDouble() + value.ToDouble());
            }
            long sum = total.ToInt64() + value.ToInt64();
            if (total.IsInt32 && value.IsInt32 && sum >= int.MinValue && sum <= int.MaxValue)
            {
                return new BsonInt32((int)sum);
            }
            return new BsonInt64(sum);
        }
    }
}
