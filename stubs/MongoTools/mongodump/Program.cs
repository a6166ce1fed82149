// Stands in for MongoDB's mongodump program over the store of stubs/MongoDB.Driver.
// mongodump [-h host] [--port n] -d db [-u user -p password] [-c collection] [-o folder]
// writes each collection (every one of the database when -c is not given) as <folder>/<db>/<collection>.bson,
// the documents' BSON one after another, and beside it <collection>.metadata.json, the collection's
// options and indexes ({"options":{...},"indexes":[{"v":..,"key":{..},"name":..,"ns":..}]}, extended JSON);
// a collection that does not exist gets an empty .bson and no metadata. Progress goes to standard error.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MongoDB.Bson;
using MongoDB.Bson.IO;
using MongoDB.Driver;

namespace MongoTools
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            try
            {
                var options = new ToolArgs(args);
                MongoDatabase db = options.Database("test");
                string folder = Path.Combine(options["--out"] ?? "dump", db.Name);
                List<string> collections = options["--collection"] != null
                    ? new List<string> { options["--collection"] }
                    : db.GetCollectionNames().Where(c => c != "system.indexes").ToList();
                Directory.CreateDirectory(folder);
                Dictionary<string, BsonValue> collectionOptions = db.RunCommand("listCollections").Response["cursor"]["firstBatch"].AsBsonArray
                    .ToDictionary(c => c["name"].AsString, c => c["options"]);
                foreach (string collection in collections)
                {
                    string file = Path.Combine(folder, collection + ".bson");
                    ToolArgs.Log("writing {0}.{1} to {2}", db.Name, collection, file);
                    long count = 0;
                    using (var stream = new FileStream(file, FileMode.Create, FileAccess.Write))
                    {
                        if (db.CollectionExists(collection))
                        {
                            foreach (BsonDocument document in db.GetCollection<BsonDocument>(collection).FindAll())
                            {
                                byte[] bytes = document.ToBson();
                                stream.Write(bytes, 0, bytes.Length);
                                count++;
                            }
                        }
                    }
                    if (collectionOptions.ContainsKey(collection))
                    {
                        var metadata = new BsonDocument
                        {
                            { "options", collectionOptions[collection] },
                            { "indexes", db.RunCommand(new CommandDocument("listIndexes", collection)).Response["cursor"]["firstBatch"] }
                        };
                        File.WriteAllText(Path.Combine(folder, collection + ".metadata.json"), metadata.ToJson(new JsonWriterSettings { OutputMode = JsonOutputMode.CanonicalExtendedJson }));
                    }
                    ToolArgs.Log("done dumping {0}.{1} ({2} documents)", db.Name, collection, count);
                }
                return 0;
            }
            catch (Exception e)
            {
                ToolArgs.Log("Failed: {0}", e.Message);
                return 1;
            }
        }
    }
}
