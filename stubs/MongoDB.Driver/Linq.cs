// Stands in for the MongoDB legacy 1.x C# driver and server, storing in SQLite.
// AsQueryable: LINQ to objects over the collection's documents, deserialised by MongoDB.Bson
// each time the query is enumerated.
using System.Linq;

namespace MongoDB.Driver.Linq
{
    public static class LinqExtensionMethods
    {
        public static IQueryable<T> AsQueryable<T>(this MongoCollection<T> collection)
        {
            return collection.FindAll().AsQueryable();
        }

        public static IQueryable<T> AsQueryable<T>(this MongoCollection collection)
        {
            return new MongoCursor<T>(collection, null, null).AsQueryable();
        }
    }
}
