using System;
using System.IO;
using RennoNor.MitaLix.CoreServerData;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RennoNor.MitaLix.CoreServerData.Tests
{
    /// <summary>
    /// One store in a temp folder for the whole run; the Access classes bind to it through
    /// DataBaseConfig, as the server does after MongoDBOP.RunDB.
    /// </summary>
    public static class Store
    {
        private static readonly object sync = new object();
        private static bool ready;

        public static void Use()
        {
            lock (sync)
            {
                if (!ready)
                {
                    // A fixed temp folder, emptied at the start of each run.
                    string folder = Path.Combine(Path.GetTempPath(), "RennoNor.MitaLix.CoreServerData.Tests");
                    if (Directory.Exists(folder))
                    {
                        Directory.Delete(folder, true);
                    }
                    Directory.CreateDirectory(folder);
                    Environment.SetEnvironmentVariable("MONGO_STORE_PATH", folder);
                    DataBaseConfig.SetDataBase(MongoDBOP.RunDB("127.0.0.1"));
                    ready = true;
                }
            }
        }

        public static string NewId()
        {
            return Helper.GetMongoId();
        }
    }
}
