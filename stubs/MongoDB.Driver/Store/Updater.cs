// Stands in for the MongoDB legacy 1.x C# driver and server, storing in SQLite.
// Applies update documents as the server does for the operators the project builds:
// $set, $unset, $rename, $pushAll and $pullAll, with dotted paths into sub-documents.
using System.Linq;
using MongoDB.Bson;

namespace MongoDB.Driver
{
    /// <summary>
    /// Applies a server-style update document to a stored document in place, operator by operator,
    /// then refuses any change to _id.
    /// </summary>
    internal static class Updater
    {
        /// <summary>
        /// True when the update holds operators; otherwise it replaces the document.
        /// </summary>
        public static bool IsOperatorUpdate(BsonDocument update)
        {
            return update.ElementCount > 0 && update.GetElement(0).Name.StartsWith("$");
        }

        /// <summary>
        /// Applies the operators to the document in place.
        /// </summary>
        public static void Apply(BsonDocument doc, BsonDocument update)
        {
            BsonValue id;
            doc.TryGetValue("_id", out id);
            foreach (var op in update)
            {
                foreach (var field in op.Value.AsBsonDocument)
                {
                    switch (op.Name)
                    {
                        case "$set":
                            Set(doc, field.Name, field.Value.DeepClone());
                            break;
                        case "$unset":
                            Remove(doc, field.Name);
                            break;
                        case "$rename":
                            var moved = Remove(doc, field.Name);
                            if (moved != null)
                            {
                                Set(doc, field.Value.AsString, moved);
                            }
                            break;
                        case "$pushAll":
                            ArrayAt(doc, field.Name).AddRange(field.Value.AsBsonArray.Select(v => v.DeepClone()));
                            break;
                        case "$pullAll":
                            // On a missing field this creates an empty array, unlike the server,
                            // where $pullAll leaves the document unchanged.
                            var array = ArrayAt(doc, field.Name);
                            var drop = field.Value.AsBsonArray;
                            foreach (var item in array.Where(v => drop.Any(d => Matcher.Same(v, d))).ToList())
                            {
                                array.Remove(item);
                            }
                            break;
                        default:
                            throw Errors.Command(9, "Unknown modifier: " + op.Name);
                    }
                }
            }
            BsonValue newId;
            if (id != null && (!doc.TryGetValue("_id", out newId) || !newId.Equals(id)))
            {
                throw Errors.Command(66, "Performing an update on the path '_id' would modify the immutable field '_id'");
            }
        }

        private static BsonDocument Parent(BsonDocument doc, string path, bool create, out string last)
        {
            var parts = path.Split('.');
            last = parts[parts.Length - 1];
            BsonDocument current = doc;
            for (int i = 0; i < parts.Length - 1; i++)
            {
                BsonValue next;
                // A null on the path is replaced by a new sub-document in this stub, unlike the
                // server, which refuses with code 28.
                if (!current.TryGetValue(parts[i], out next) || next.IsBsonNull)
                {
                    if (!create)
                    {
                        return null;
                    }
                    next = new BsonDocument();
                    current[parts[i]] = next;
                }
                // Any array on the path throws here, unlike the server, which takes a numeric part
                // such as "a.0.b" as an index.
                if (!next.IsBsonDocument)
                {
                    throw Errors.Command(28, "Cannot create field '" + parts[i + 1] + "' in element {" + parts[i] + ": " + next.ToJson() + "}");
                }
                current = next.AsBsonDocument;
            }
            return current;
        }

        private static void Set(BsonDocument doc, string path, BsonValue value)
        {
            string last;
            Parent(doc, path, true, out last)[last] = value;
        }

        private static BsonValue Remove(BsonDocument doc, string path)
        {
            string last;
            var parent = Parent(doc, path, false, out last);
            BsonValue old;
            if (parent == null || !parent.TryGetValue(last, out old))
            {
                return null;
            }
            parent.Remove(last);
            return old;
        }

        private static BsonArray ArrayAt(BsonDocument doc, string path)
        {
            string last;
            var parent = Parent(doc, path, true, out last);
            BsonValue value;
            if (!parent.TryGetValue(last, out value))
            {
                value = new BsonArray();
                parent[last] = value;
            }
            if (!value.IsBsonArray)
            {
                throw Errors.BadValue("The field '" + path + "' must be an array but is of type " + value.BsonType);
            }
            return value.AsBsonArray;
        }
    }
}
