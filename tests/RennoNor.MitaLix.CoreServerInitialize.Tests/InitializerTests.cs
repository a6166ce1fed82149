/*
 * Runs the initialiser executable as a child mono process against a throwaway database store,
 * checks the single code it prints, and reads the resulting database back through the MongoDB
 * driver. The constructor points MONGO_STORE_PATH at a fresh temporary folder. Run copies that
 * path into each child's environment, and adds MONGO_STORE_AUTH when demandLogin is set. Dispose
 * removes the folder. Several tests chain runs, so each INIT, UPDATE, UPGRADE or CHECK sees the
 * state the previous run left. Db and Pair reach the store on the loopback address without
 * credentials.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using MongoDB.Bson;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using RennoNor.MitaLix.Common;
using RennoNor.MitaLix.CoreServerData;
using Xunit;

namespace RennoNor.MitaLix.CoreServerInitialize.Tests
{
    /// <summary>
    /// The initialiser run as the installer ran it, "mono RennoNor.MitaLix.CoreServerInitialize.exe -a ...",
    /// on a store in a temporary folder; its printed code is checked, and the store is read back.
    /// </summary>
    public class InitializerTests : IDisposable
    {
        /// <summary>
        /// A new hyphen-free GUID per test class instance gives every test its own folder, so data
        /// one test's runs leave behind never reaches another test.
        /// </summary>
        private readonly string store = Path.Combine(Path.GetTempPath(), "init-tests-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Set by a test to run the initialiser on a store that demands a login (MONGO_STORE_AUTH).
        /// </summary>
        private bool demandLogin;

        public InitializerTests()
        {
            // Also set on this process, so its environment, which new ProcessStartInfo objects
            // start from, already names the same store.
            Environment.SetEnvironmentVariable("MONGO_STORE_PATH", store);
        }

        public void Dispose()
        {
            // The check lets Dispose succeed when no run ever created the folder.
            if (Directory.Exists(store))
            {
                Directory.Delete(store, true);
            }
        }

        private string Run(string arguments)
        {
            // The working directory is the test output folder, where the executable is found by
            // its relative name; standard output is redirected so the printed code can be
            // returned.
            var start = new ProcessStartInfo("mono", "RennoNor.MitaLix.CoreServerInitialize.exe " + arguments)
            {
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            // Set explicitly on the child as well, so every run uses this test's store whatever
            // the inherited environment holds.
            start.EnvironmentVariables["MONGO_STORE_PATH"] = store;
            if (demandLogin)
            {
                // Added only when demandLogin is set, which the two login tests do before their
                // first run.
                start.EnvironmentVariables["MONGO_STORE_AUTH"] = "1";
            }
            using (var process = Process.Start(start))
            {
                // Reading all output before WaitForExit keeps the child from blocking on a full
                // pipe; Trim drops the trailing newline so a printed "1" compares equal to "1".
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output.Trim();
            }
        }

        private static MongoDatabase Db(string name)
        {
            // Opens a new client on every call, with the database name in the connection string as
            // well, and passes no credentials.
            return new MongoClient("mongodb://127.0.0.1/" + name).GetServer().GetDatabase(name);
        }

        private static BsonDocument Pair(string key)
        {
            // FindOne gives null when no document has the key, so a caller indexing ["Value"] on a
            // missing key throws rather than failing an assertion.
            return Db("VeldeTia").GetCollection("Bas_CommonData").FindOne(Query.EQ("Key", key));
        }

        [Fact]
        public void InitOnEmptyStoreWritesAdminProfilesProbeIndexesAndVersion()
        {
            Assert.Equal("1", Run("-a INIT"));

            var db = Db("VeldeTia");
            Assert.Equal("admin", db.GetCollection("Usr_Account").FindOne(Query.EQ("AccountName", "admin"))["Pwd"].AsString);
            Assert.NotEmpty(db.GetCollection("Evt_EventProfile").Find(Query.EQ("IsDefaultProfile", true)));
            var probe = db.GetCollection("Prb_Probe").FindOne(Query.EQ("SN", "local"));
            var macs = MachineInfoHelper.GetMACInfo();
            // When the machine reports no MAC address, FirstOrDefault gives null and the test then
            // expects no local probe, so both cases reduce to comparing two values.
            Assert.Equal(macs.FirstOrDefault(), probe == null ? null : probe["MAC"].AsString);
            Assert.True(db.GetCollection("Bas_CommonData").IndexExists(new IndexKeysBuilder().Ascending("Key")));
            Assert.Equal(3, db.GetCollection("Bas_DeviceIdentify").Count());
            Assert.Equal(32, Pair("DatabaseVersion")["Value"].AsString.Length);
        }

        [Fact]
        public void CheckTellsAnEmptyStoreFromAnInitialisedOneAndUcheckFindsNoJavaScript()
        {
            // On an empty store CHECK prints 2; the lower-case "check" after INIT shows that the
            // action name is matched without regard to case.
            Assert.Equal("2", Run("-a CHECK"));
            Run("-a INIT");

            Assert.Equal("1", Run("-a check"));
            // On a store INIT has just built, UCHECK prints 3, which the test name ties to finding
            // no stored JavaScript.
            Assert.Equal("3", Run("-a UCHECK"));
        }

        [Fact]
        public void UpdateKeepsExistingDataAndReloadsTheLibrary()
        {
            Run("-a INIT");
            // A document INIT never writes, with a fixed _id, shows that UPDATE keeps existing
            // data rather than rebuilding the database.
            Db("VeldeTia").GetCollection("Bas_CommonData").Insert(new BsonDocument { { "_id", "kept" }, { "Key", "Kept" }, { "Value", "yes" } });

            Assert.Equal("1", Run("-a UPDATE"));

            Assert.Equal("yes", Pair("Kept")["Value"].AsString);
            Assert.NotNull(Db("VeldeTia").GetCollection("Usr_Account").FindOne(Query.EQ("AccountName", "admin")));
            // Still three after UPDATE, so reloading the library does not duplicate these records.
            Assert.Equal(3, Db("VeldeTia").GetCollection("Bas_DeviceIdentify").Count());
        }

        [Fact]
        public void UpgradeMovesOldLogsIntoTheSystemLog()
        {
            Run("-a INIT");
            // An entry in the old per-source collection; after UPGRADE it must sit in
            // Log_SystemLog under the same _id, with Source holding the integer of LogSource.User,
            // and Log_User must be gone.
            Db("VeldeTia").GetCollection("Log_User").Insert(new BsonDocument { { "_id", "old" }, { "CreateTime", DateTime.Now }, { "Action", "Login" }, { "Subject", "admin" }, { "Machine", false } });

            Assert.Equal("1", Run("-a UPGRADE"));

            var db = Db("VeldeTia");
            Assert.False(db.CollectionExists("Log_User"));
            Assert.Equal((int)LogSource.User, db.GetCollection("Log_SystemLog").FindOne(Query.EQ("_id", "old"))["Source"].AsInt32);
        }

        [Fact]
        public void AuthChecksTheAdministratorKeptInTheStore()
        {
            // Creates a root user directly on the admin database, so the CHECK and INIT runs below
            // have an administrator to log in as.
            Db("admin").RunCommand(new CommandDocument
            {
                { "createUser", "root" }, { "pwd", "secret" }, { "roles", new BsonArray { new BsonDocument { { "role", "root" }, { "db", "admin" } } } }
            });

            // A wrong password prints -1; the right one lets INIT finish and create a VeldeTia
            // user whose first role is dviewRole.
            Assert.Equal("-1", Run("-a CHECK -auth root wrong"));
            Assert.Equal("1", Run("-a INIT -s 127.0.0.1 -auth root secret"));
            Assert.Equal("dviewRole", Db("admin").GetCollection("system.users").FindOne(Query.EQ("db", "VeldeTia"))["roles"][0]["role"].AsString);
        }

        [Fact]
        public void OnAStoreDemandingALoginInitCreatesTheAdministratorThatCheckThenNeeds()
        {
            // Must be set before the first Run, because Run reads it each time it builds a child's
            // environment.
            demandLogin = true;

            Assert.Equal("1", Run("-a INIT -auth admin admin"));
            Assert.Equal("1", Run("-a CHECK -auth admin admin"));
            Assert.Equal("-1", Run("-a CHECK -auth admin wrongpwd"));
            // With a login demanded and no -auth given, CHECK prints 5, a code distinct from the
            // -1 of a wrong password; UPGRADE refuses a wrong password with -1 as well.
            Assert.Equal("5", Run("-a CHECK"));
            Assert.Equal("-1", Run("-a UPGRADE -auth admin wrongpwd"));
        }

        [Fact]
        public void OnAStoreDemandingALoginUpdateWithTheAdministratorKeepsTheData()
        {
            demandLogin = true;
            Run("-a INIT -auth admin admin");
            Db("VeldeTia").GetCollection("Bas_CommonData").Insert(new BsonDocument { { "_id", "kept" }, { "Key", "Kept" }, { "Value", "yes" } });

            Assert.Equal("1", Run("-a UPDATE -auth admin admin"));

            Assert.Equal("yes", Pair("Kept")["Value"].AsString);
            Assert.Equal(3, Db("VeldeTia").GetCollection("Bas_DeviceIdentify").Count());
        }

        [Fact]
        public void FlagInTheWrongSlotIsAParameterError()
        {
            // -a must come first: the same flags in another order print -2.
            Assert.Equal("-2", Run("-s 127.0.0.1 -a INIT"));
        }
    }
}
