// Stands in for MongoDB's mongorestore program over the store of stubs/MongoDB.Driver.
// mongorestore [--host h] [--port n] --db db [--username u --password p] [--objcheck] [--drop] folder
// reads the <collection>.bson files that mongodump wrote (in the folder, or in its <db>
// subfolder) back into the database: --drop empties each collection first, --objcheck refuses
// a document that is not valid BSON. A <collection>.metadata.json beside the .bson creates the
// collection with its options (when it is not there) and rebuilds its indexes after the documents.
// A document whose _id is already there is reported and skipped. Progress goes to standard error.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MongoDB.Bson;
using MongoDB.Bson.IO;
using MongoDB.Bson.Serialization;
using MongoDB.Driver;
using MongoDB.Driver.Builders;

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
                string target = options.Positional.LastOrDefault() ?? "dump";
                List<string> files = BsonFiles(target, db.Name);
                ToolArgs.Log("preparing collections to restore from {0}", target);
                int failures = 0;
                foreach (string file in files)
                {
                    string collection = Path.GetFileNameWithoutExtension(file);
                    if (options.Has("--drop"))
                    {
                        ToolArgs.Log("dropping collection {0}.{1} before restoring", db.Name, collection);
                        if (db.CollectionExists(collection))
                        {
                            db.DropCollection(collection);
                        }
                    }
                    string metadataFile = Path.Combine(Path.GetDirectoryName(file), collection + ".metadata.json");
                    BsonDocument metadata = null;
                    if (File.Exists(metadataFile))
                    {
                        ToolArgs.Log("reading metadata for {0}.{1} from {2}", db.Name, collection, metadataFile);
                        metadata = BsonDocument.Parse(File.ReadAllText(metadataFile));
                        if (!db.CollectionExists(collection))
                        {
                            ToolArgs.Log("creating collection {0}.{1} using options from metadata", db.Name, collection);
                            db.CreateCollection(collection, CollectionOptions(metadata.GetValue("options", new BsonDocument()).AsBsonDocument));
                        }
                    }
                    ToolArgs.Log("restoring {0}.{1} from {2}", db.Name, collection, file);
                    MongoCollection<BsonDocument> documents = db.GetCollection<BsonDocument>(collection);
                    long count = 0;
                    foreach (BsonDocument document in Read(file, options.Has("--objcheck")))
                    {
                        try
                        {
                            documents.Insert(document);
                            count++;
                        }
                        catch (MongoException e)
                        {
                            failures++;
                            ToolArgs.Log("error: {0}", e.Message);
                        }
                    }
                    ToolArgs.Log("finished restoring {0}.{1} ({2} documents)", db.Name, collection, count);
                    if (metadata != null)
                    {
                        ToolArgs.Log("restoring indexes for collection {0}.{1} from metadata", db.Name, collection);
                        foreach (BsonDocument index in metadata.GetValue("indexes", new BsonArray()).AsBsonArray.Where(i => i["name"] != "_id_"))
                        {
                            var keys = new IndexKeysBuilder();
                            foreach (BsonElement key in index["key"].AsBsonDocument)
                            {
                                if (key.Value.ToDouble() < 0)
                                {
                                    keys.Descending(key.Name);
                                }
                                else
                                {
                                    keys.Ascending(key.Name);
                                }
                            }
                            documents.CreateIndex(keys, new IndexOptionsBuilder().SetName(index["name"].AsString).SetUnique(index.GetValue("unique", false).ToBoolean()));
                        }
                    }
                }
                ToolArgs.Log("done");
                return failures == 0 ? 0 : 1;
            }
            catch (Exception e)
            {
                ToolArgs.Log("Failed: {0}", e.Message);
                return 1;
            }
        }

        /// <summary>
        /// The collection options of the metadata (capped with its size and document limits).
        /// </summary>
        private static CollectionOptionsBuilder CollectionOptions(BsonDocument options)
        {
            var builder = new CollectionOptionsBuilder();
            foreach (BsonElement option in options)
            {
                switch (option.Name)
                {
                    case "autoIndexId":
                        builder.SetAutoIndexId(option.Value.ToBoolean());
                        break;
                    case "capped":
                        builder.SetCapped(option.Value.ToBoolean());
                        break;
                    case "size":
                        builder.SetMaxSize(option.Value.ToInt64());
                        break;
                    case "max":
                        builder.SetMaxDocuments(option.Value.ToInt64());
                        break;
                }
            }
            return builder;
        }

        /// <summary>
        /// The .bson files of the folder, else of its subfolder named after the database; a
        /// single .bson file is restored by itself.
        /// </summary>
        private static List<string> BsonFiles(string target, string database)
        {
            if (File.Exists(target))
            {
                return new List<string> { target };
            }
            if (!Directory.Exists(target))
            {
                throw new DirectoryNotFoundException("mongorestore target '" + target + "' invalid: no such file or directory");
            }
            List<string> files = Directory.GetFiles(target, "*.bson").OrderBy(f => f, StringComparer.Ordinal).ToList();
            string sub = Path.Combine(target, database);
            if (files.Count == 0 && Directory.Exists(sub))
            {
                files = Directory.GetFiles(sub, "*.bson").OrderBy(f => f, StringComparer.Ordinal).ToList();
            }
            return files;
        }

        /// <summary>
        /// The documents of a .bson file, read one after another. With check, a document whose
        /// stated length does not match what it holds stops the restore.
        /// </summary>
        private static IEnumerable<BsonDocument> Read(string file, bool check)
        {
            using (var stream = new FileStream(file, FileMode.Open, FileAccess.Read))
            {
                while (stream.Position < stream.Length)
                {
                    long start = stream.Position;
                    BsonDocument document;
                    using (var reader = new BsonBinaryReader(stream, new BsonBinaryReaderSettings()))
                    {
                        document = BsonSerializer.Deserialize<BsonDocument>(reader);
                    }
                    if (check && document.ToBson().Length != stream.Position - start)
                    {
                        throw new InvalidDataException(string.Format("invalid object at offset {0} of {1}", start, file));
                    }
                    yield return document;
                }
            }
        }
    }
}
