// Stands in for the MongoDB legacy 1.x C# driver and server, storing in SQLite.
// GridFS in the default "fs" bucket: file entries in fs.files, content in fs.chunks as binary
// chunks of 255 KiB. A chunk's _id is "<file id>_<n>", so each chunk is found by its key.
using System;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;
using MongoDB.Bson;

namespace MongoDB.Driver.GridFS
{
    /// <summary>
    /// Keeps GridFS files in the database's SQLite store: MongoGridFS writes and deletes file
    /// entries and their chunks inside one store transaction, and MongoGridFSStream either reads a
    /// stored file chunk by chunk or buffers appended bytes until Flush or Dispose passes them to
    /// MongoGridFS.Write.
    /// </summary>
    public class MongoGridFSFileInfo
    {
        internal MongoGridFSFileInfo(BsonDocument file)
        {
            Id = file["_id"];
            Name = file["filename"].AsString;
            Length = file["length"].ToInt64();
            ChunkSize = file["chunkSize"].ToInt32();
            UploadDate = file["uploadDate"].ToUniversalTime();
        }

        /// <summary>
        /// These properties are internal in this stub, while the driver's MongoGridFSFileInfo
        /// exposes Id, Name, Length, ChunkSize and UploadDate publicly.
        /// </summary>
        internal BsonValue Id { get; private set; }

        internal string Name { get; private set; }

        internal long Length { get; private set; }

        internal int ChunkSize { get; private set; }

        internal DateTime UploadDate { get; private set; }
    }

    public class MongoGridFS
    {
        private const string FilesCollection = "fs.files";

        private const string ChunksCollection = "fs.chunks";

        private const int DefaultChunkSize = 255 * 1024;

        private readonly MongoDatabase database;

        internal MongoGridFS(MongoDatabase database)
        {
            this.database = database;
        }

        public MongoGridFSFileInfo Upload(Stream stream, string remoteFileName)
        {
            using (var content = new MemoryStream())
            {
                stream.CopyTo(content);
                return Write(remoteFileName, false, content.ToArray());
            }
        }

        /// <summary>
        /// FileMode.Append opens the newest file of that name (creating it when missing) and
        /// adds what is written at its end; FileMode.Open reads an existing file (null when there is none).
        /// </summary>
        public MongoGridFSStream Open(string remoteFileName, FileMode mode, FileAccess access)
        {
            // Only Append and Open are handled here and the access argument is ignored, while the
            // driver's Open also accepts modes such as Create, OpenOrCreate and Truncate.
            switch (mode)
            {
                case FileMode.Append:
                    return new MongoGridFSStream(this, remoteFileName, null);
                case FileMode.Open:
                    return OpenRead(remoteFileName);
                default:
                    throw new NotSupportedException("GridFS stand-in: FileMode." + mode + " is not supported.");
            }
        }

        /// <summary>
        /// Opens the newest file of that name for reading; null when there is none (the caller,
        /// Helper.GetFileByName, tests for null and documents null on failure).
        /// </summary>
        public MongoGridFSStream OpenRead(string remoteFileName)
        {
            var file = database.Store.Read(conn => Newest(conn, remoteFileName), null);
            // A missing file gives null in this stub, unlike the driver's OpenRead, which throws
            // FileNotFoundException.
            return file == null ? null : new MongoGridFSStream(this, remoteFileName, new MongoGridFSFileInfo(file));
        }

        /// <summary>
        /// Deletes every file of that name with its chunks.
        /// </summary>
        public void Delete(string remoteFileName)
        {
            database.Store.Write(conn =>
            {
                foreach (var file in Files(conn, remoteFileName))
                {
                    int chunkSize = file.Doc["chunkSize"].ToInt32();
                    long chunks = (file.Doc["length"].ToInt64() + chunkSize - 1) / chunkSize;
                    for (long n = 0; n < chunks; n++)
                    {
                        DbStore.DeleteKey(conn, ChunksCollection, DbStore.KeyOf(ChunkId(file.Doc["_id"], n)));
                    }
                    DbStore.Delete(conn, FilesCollection, file.Seq);
                }
                return 0;
            });
        }

        public MongoCursor<MongoGridFSFileInfo> FindAll()
        {
            return new MongoCursor<MongoGridFSFileInfo>(database.GetCollection(FilesCollection), null, doc => new MongoGridFSFileInfo(doc));
        }

        /// <summary>
        /// Reads chunk n of a file (an empty array when it is missing).
        /// </summary>
        internal byte[] ReadChunk(BsonValue fileId, long n)
        {
            var chunk = database.Store.Read(conn => DbStore.Load(conn, ChunksCollection, DbStore.KeyOf(ChunkId(fileId, n))).FirstOrDefault(), null);
            return chunk == null ? new byte[0] : chunk.Doc["data"].AsByteArray;
        }

        /// <summary>
        /// Writes content as a new file, or (append) after the end of the newest file of that
        /// name, in one transaction.
        /// </summary>
        internal MongoGridFSFileInfo Write(string remoteFileName, bool append, byte[] content)
        {
            var file = database.Store.Write(conn =>
            {
                DbStore.EnsureCollection(conn, FilesCollection);
                DbStore.EnsureCollection(conn, ChunksCollection);
                var stored = append ? Files(conn, remoteFileName).LastOrDefault() : null;
                var doc = stored != null ? stored.Doc : new BsonDocument
                {
                    { "_id", ObjectId.GenerateNewId() }, { "filename", remoteFileName }, { "length", 0L },
                    { "chunkSize", DefaultChunkSize }, { "uploadDate", DateTime.UtcNow }
                };
                long length = doc["length"].ToInt64();
                int chunkSize = doc["chunkSize"].ToInt32();
                long n = length / chunkSize;
                byte[] head = new byte[0];
                if (length % chunkSize != 0)
                {
                    var last = DbStore.Load(conn, ChunksCollection, DbStore.KeyOf(ChunkId(doc["_id"], n))).FirstOrDefault();
                    head = last == null ? head : last.Doc["data"].AsByteArray;
                }
                var data = head.Concat(content).ToArray();
                for (int offset = 0; offset < data.Length; offset += chunkSize, n++)
                {
                    var chunk = new BsonDocument
                    {
                        { "_id", ChunkId(doc["_id"], n) }, { "files_id", doc["_id"] }, { "n", (int)n },
                        { "data", new BsonBinaryData(data.Skip(offset).Take(chunkSize).ToArray()) }
                    };
                    string key = DbStore.KeyOf(chunk["_id"]);
                    DbStore.DeleteKey(conn, ChunksCollection, key);
                    DbStore.Insert(conn, ChunksCollection, key, chunk);
                }
                doc["length"] = length + content.Length;
                if (stored != null)
                {
                    DbStore.Replace(conn, FilesCollection, stored.Seq, stored.Key, doc);
                }
                else
                {
                    DbStore.Insert(conn, FilesCollection, DbStore.KeyOf(doc["_id"]), doc);
                }
                return doc;
            });
            return new MongoGridFSFileInfo(file);
        }

        private static BsonValue ChunkId(BsonValue fileId, long n)
        {
            return fileId + "_" + n;
        }

        /// <summary>
        /// The files of that name, oldest upload first.
        /// </summary>
        private static System.Collections.Generic.List<StoredDoc> Files(SqliteConnection conn, string remoteFileName)
        {
            return DbStore.Load(conn, FilesCollection).Where(d => d.Doc["filename"] == remoteFileName).OrderBy(d => d.Doc["uploadDate"].ToUniversalTime()).ToList();
        }

        private static BsonDocument Newest(SqliteConnection conn, string remoteFileName)
        {
            var file = Files(conn, remoteFileName).LastOrDefault();
            return file == null ? null : file.Doc;
        }
    }

    /// <summary>
    /// Reads a GridFS file chunk by chunk, or collects appended bytes and stores them when
    /// closed.
    /// </summary>
    public class MongoGridFSStream : Stream
    {
        private readonly MongoGridFS gridFS;

        private readonly string fileName;

        private readonly MongoGridFSFileInfo file;

        private readonly MemoryStream appended;

        private long position;

        private byte[] chunk;

        private long chunkNumber = -1;

        internal MongoGridFSStream(MongoGridFS gridFS, string fileName, MongoGridFSFileInfo file)
        {
            this.gridFS = gridFS;
            this.fileName = fileName;
            this.file = file;
            appended = file == null ? new MemoryStream() : null;
        }

        public override bool CanRead
        {
            get { return file != null; }
        }

        public override bool CanSeek
        {
            // Seeking, setting Position and SetLength all throw in this stub, unlike the driver's
            // MongoGridFSStream, which supports them.
            get { return false; }
        }

        public override bool CanWrite
        {
            get { return appended != null; }
        }

        public override long Length
        {
            get { return file != null ? file.Length : appended.Length; }
        }

        public override long Position
        {
            get { return file != null ? position : appended.Position; }
            set { throw new NotSupportedException(); }
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            if (file == null)
            {
                throw new NotSupportedException("The GridFS stream is open for appending.");
            }
            int read = 0;
            while (read < count && position < file.Length)
            {
                long n = position / file.ChunkSize;
                if (n != chunkNumber)
                {
                    chunk = gridFS.ReadChunk(file.Id, n);
                    chunkNumber = n;
                }
                int inChunk = (int)(position % file.ChunkSize);
                int take = Math.Min(count - read, chunk.Length - inChunk);
                if (take <= 0)
                {
                    break;
                }
                Buffer.BlockCopy(chunk, inChunk, buffer, offset + read, take);
                read += take;
                position += take;
            }
            return read;
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            if (appended == null)
            {
                throw new NotSupportedException("The GridFS stream is open for reading.");
            }
            appended.Write(buffer, offset, count);
        }

        /// <summary>
        /// Stores the bytes appended so far.
        /// </summary>
        public override void Flush()
        {
            if (appended != null && appended.Length > 0)
            {
                gridFS.Write(fileName, true, appended.ToArray());
                appended.SetLength(0);
            }
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            throw new NotSupportedException();
        }

        public override void SetLength(long value)
        {
            throw new NotSupportedException();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Flush();
            }
            base.Dispose(disposing);
        }
    }
}
