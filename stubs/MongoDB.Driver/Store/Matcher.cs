// Stands in for the MongoDB legacy 1.x C# driver and server, storing in SQLite.
// Evaluates query documents over BsonDocuments, as the server does for the operators the
// project builds: equality, $ne, $gt, $gte, $lt, $lte, $in, $exists and $and; dotted paths; an
// array field matches when any element does.
using System.Collections.Generic;
using System.Linq;
using MongoDB.Bson;

namespace MongoDB.Driver
{
    internal static class Matcher
    {
        /// <summary>
        /// True when the document satisfies the query; a null query matches everything.
        /// </summary>
        public static bool Matches(BsonDocument doc, IMongoQuery query)
        {
            if (query == null)
            {
                return true;
            }
            var predicate = query as IPredicateQuery;
            if (predicate != null)
            {
                return predicate.Matches(doc);
            }
            return Matches(doc, query.ToBsonDocument());
        }

        public static bool Matches(BsonDocument doc, BsonDocument query)
        {
            foreach (var element in query)
            {
                if (element.Name == "$and")
                {
                    if (!element.Value.AsBsonArray.All(q => Matches(doc, q.AsBsonDocument)))
                    {
                        return false;
                    }
                }
                else if (element.Name.StartsWith("$"))
                {
                    throw Errors.BadValue("unknown top level operator: " + element.Name);
                }
                else if (!MatchField(Values(doc, element.Name), element.Value))
                {
                    return false;
                }
            }
            return true;
        }

        private static bool MatchField(List<BsonValue> values, BsonValue condition)
        {
            var operators = condition as BsonDocument;
            if (operators == null || operators.ElementCount == 0 || !operators.GetElement(0).Name.StartsWith("$"))
            {
                return Equal(values, condition);
            }
            foreach (var op in operators)
            {
                bool ok;
                switch (op.Name)
                {
                    case "$eq": ok = Equal(values, op.Value); break;
                    case "$ne": ok = !Equal(values, op.Value); break;
                    case "$gt": ok = Compare(values, op.Value, c => c > 0); break;
                    case "$gte": ok = Compare(values, op.Value, c => c >= 0); break;
                    case "$lt": ok = Compare(values, op.Value, c => c < 0); break;
                    case "$lte": ok = Compare(values, op.Value, c => c <= 0); break;
                    case "$in": ok = op.Value.AsBsonArray.Any(v => Equal(values, v)); break;
                    case "$exists": ok = (values.Count > 0) == op.Value.ToBoolean(); break;
                    default: throw Errors.BadValue("unknown operator: " + op.Name);
                }
                if (!ok)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The values found at a dotted path; arrays met on the way are searched element by
        /// element. An empty list means the field is missing.
        /// </summary>
        public static List<BsonValue> Values(BsonValue root, string path)
        {
            var found = new List<BsonValue>();
            Collect(root, path.Split('.'), 0, found);
            return found;
        }

        private static void Collect(BsonValue value, string[] parts, int i, List<BsonValue> found)
        {
            if (i == parts.Length)
            {
                found.Add(value);
                return;
            }
            var doc = value as BsonDocument;
            BsonValue child;
            if (doc != null && doc.TryGetValue(parts[i], out child))
            {
                Collect(child, parts, i + 1, found);
            }
            var array = value as BsonArray;
            if (array != null)
            {
                int index;
                if (int.TryParse(parts[i], out index) && index >= 0 && index < array.Count)
                {
                    Collect(array[index], parts, i + 1, found);
                }
                foreach (var item in array.OfType<BsonDocument>())
                {
                    Collect(item, parts, i, found);
                }
            }
        }

        /// <summary>
        /// Equality as the server sees it: a missing field equals null, and an array matches when
        /// it equals the value or holds an element equal to it.
        /// </summary>
        private static bool Equal(List<BsonValue> values, BsonValue target)
        {
            if (values.Count == 0)
            {
                return target.IsBsonNull;
            }
            return values.Any(v => Same(v, target) || (v.IsBsonArray && v.AsBsonArray.Any(e => Same(e, target))));
        }

        private static bool Compare(List<BsonValue> values, BsonValue target, System.Func<int, bool> test)
        {
            return values.SelectMany(v => v.IsBsonArray ? v.AsBsonArray.Values : new[] { v })
                .Any(v => Bracket(v) == Bracket(target) && test(v.CompareTo(target)));
        }

        public static bool Same(BsonValue a, BsonValue b)
        {
            return Bracket(a) == Bracket(b) && a.CompareTo(b) == 0;
        }

        /// <summary>
        /// The comparison bracket: numbers compare with numbers, strings with strings, and every
        /// other type only with itself.
        /// </summary>
        private static int Bracket(BsonValue value)
        {
            if (value.IsNumeric)
            {
                return -1;
            }
            if (value.BsonType == BsonType.Symbol)
            {
                return (int)BsonType.String;
            }
            return (int)value.BsonType;
        }
    }
}
