/*
 * Command-line tool that connects to a MongoDB server, then checks, creates, updates or upgrades
 * one application database and reports the outcome as a numeric code printed to standard output.
 * Main parses a few fixed argument shapes into a Dataer, validates the action and dispatches on
 * it. ConnectAdminDB or ConnectDView7DB chooses credentials, reads the server version and stores
 * the chosen database in the shared DataBaseConfig, with its collection names in DBManage.tbNames.
 * CheckDviewDB, InitOrUpdate and UpgradeDB then read that shared state, so a connect step must run
 * first; when connecting fails, a code is printed without storing a database, and later steps test
 * DataBaseConfig.DataBase for null.
 */
using RennoNor.MitaLix.CoreServerData;
using MongoDB.Bson;
using MongoDB.Driver;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RennoNor.MitaLix.CoreServerInitialize
{
    class Program
    {
        static void Main(string[] args)
        {
            // The target database name is fixed here; only the action, host and credentials come
            // from the command line.
            Dataer data = new Dataer();
            data.dbName = "VeldeTia";
            #region 参数规则

            if (args.Length == 2)
            {
                // Flags are compared case-sensitively; if the first argument is not "-a", action
                // stays null and the effective check below prints "-2".
                if (args[0] == "-a")
                {
                    data.action = args[1];
                }
            }
            else if (args.Length == 4)
            {
                if (args[0] == "-a")
                {
                    data.action = args[1];
                }
                if (args[2] == "-s")
                {
                    data.serverIP = args[3];
                    data.useIP = true;
                }
            }
            else if (args.Length == 5)
            {
                if (args[0] == "-a")
                {
                    data.action = args[1];
                }
                if (args[2] == "-auth")
                {
                    data.usr = args[3];
                    data.pwd = args[4];
                    data.useAuth = true;
                }
            }
            else if (args.Length == 7)
            {
                if (args[0] == "-a")
                {
                    data.action = args[1];
                }
                if (args[2] == "-s")
                {
                    data.serverIP = args[3];
                    data.useIP = true;
                }
                if (args[4] == "-auth")
                {
                    data.usr = args[5];
                    data.pwd = args[6];
                    data.useAuth = true;
                }
            }
            else
            {
                // A single "?" or "help" is the only accepted one-argument form; every other count
                // prints the parameter error code "-2".
                if (args.Length == 1)
                {
                    if (args[0] == "?" || args[0] == "help")
                    {
                        PrintHelp();
                        return;
                    }
                }

                Console.WriteLine("-2");
                return;
            }
            #endregion
            // Also covers "-a ?" and "-a help", which pass the two-argument branch with those
            // words as the action.
            if (data.action == "?" || data.action == "help")
            {
                PrintHelp();
                return;
            }
            // effective compares case-insensitively, so "Init" passes here and is then uppercased
            // so the equality checks below can match the constants exactly.
            if (!Dataer.effective(data.action))
            {
                Console.WriteLine("-2");
                return;
            }

            data.action = data.action.ToUpper();

            bool isAuth = data.useAuth;
            if (isAuth)
            {
                // Every "ω" in the name or password becomes a space, so an argument written as
                // myωpass reaches the server as "my pass".
                data.usr = data.usr.Replace("ω", " ");
                data.pwd = data.pwd.Replace("ω", " ");
            }

            try
            {
                // CHECK connects through admin with isChecked true, so the role setup in
                // ConnectAdminDB is skipped; CheckDviewDB then reports the state without testing
                // JavaScript permission.
                if (data.action == Dataer.CHECK)
                {
                    ConnectAdminDB(data, true);
                    CheckDviewDB(data, false);
                }
                else if (data.action == Dataer.UPDATE ||
                    data.action == Dataer.INIT ||
                    data.action == Dataer.AUTO)
                {
                    InitOrUpdate(data);
                }
                else if(data.action == Dataer.UCHECK)
                {
                    // UCHECK connects straight to the application database and also tests
                    // server-side JavaScript, which can add result "3".
                    ConnectDView7DB(data);
                    CheckDviewDB(data, true);
                }
                else if (data.action == Dataer.UPGRADE)
                {
                    // Without -auth, the application database is reached anonymously or with the
                    // stored application credentials; with -auth, the admin account is used to
                    // grant the role before switching databases.
                    if (!data.useAuth)
                    {
                        ConnectDView7DB(data);
                        // A null database means the connect step already printed its own code, so
                        // nothing more is written.
                        if (DataBaseConfig.DataBase == null)
                        {
                            return;
                        }
                    }
                    else
                    {
                        // isChecked false makes ConnectAdminDB drop and recreate the role that the
                        // updateUser command below grants.
                        ConnectAdminDB(data, false);
                        if (DataBaseConfig.DataBase == null)
                        {
                            return;
                        }
                        try
                        {
                            MongoDatabase database = DataBaseConfig.DataBase;
                            var r = database.RunCommand("serverStatus");
                            string version = r.Response.GetValue("version").ToString();
                            // For versions at or above "2.6.0", the stored application user is
                            // given the admin-database role by name through updateUser, replacing
                            // any roles it had.
                            if (string.Compare(version, "2.6.0") >= 0)
                            {
                                string userName = DataBaseConfig.username;
                                CommandDocument cmd = new CommandDocument() { 
                                    { "updateUser", userName },
                                    {
                                      "roles",
                                      new BsonArray(new List<BsonDocument>(){
                                      new BsonDocument() 
                                      { 
                                        { "db", "admin" }, 
                                        { "role", "dviewRole" }
                                      }
                                      })
                                    }
                                };
                                database.RunCommand(cmd);
                            }
                            // Switches the shared database from admin to the application database
                            // on the same server, so UpgradeDB runs against it.
                            DataBaseConfig.SetDataBase(database.Server.GetDatabase(data.dbName), null);

                        }
                        catch (Exception e)
                        {
                            // Any failure during the role grant or the switch is reported as "0",
                            // matching UpgradeDB's failure code.
                            Console.WriteLine("0");
                            return;
                        }
                    }

                    UpgradeDB(data, true);
                }
            }
            catch (Exception e)
            {
                // Exceptions not handled inside the helpers, for example from the initial
                // connection in ConnectDView7DB, end up here as "-1".
                Console.WriteLine("-1");
            }
        }

        /// <summary>
        /// Connects as admin, then either drops and rebuilds the application database or updates it
        /// in place, and prints "1" on success or "0" on any exception.
        /// </summary>
        static void InitOrUpdate(Dataer data)
        {

            ConnectAdminDB(data, false);
            try
            {
                if (DataBaseConfig.DataBase == null)
                {
                    return;
                }
                // Must run before the drop below, which acts on DataBaseConfig.DataBase; otherwise
                // the admin database would be the one dropped.
                DataBaseConfig.SetDataBase(DataBaseConfig.DataBase.GetSisterDatabase(data.dbName), null);

                bool isUpdate = false;
                // AUTO updates in place when a non-empty "DatabaseVersion" value is found, and
                // otherwise treats the database as new and drops it; INIT always drops and UPDATE
                // never does.
                if (data.action == Dataer.AUTO)
                {
                    isUpdate = IsDView7MongoDB();
                }
                else
                {
                    isUpdate = data.action == Dataer.UPDATE;
                }

                if (!isUpdate)
                    DataBaseConfig.DataBase.Drop();

                if (data.useAuth)
                {
                    // All users of the application database are removed, so the application user
                    // created next is the only one it holds.
                    MongoUser[] users = DataBaseConfig.DataBase.FindAllUsers();
                    foreach (MongoUser user in users)
                        DataBaseConfig.DataBase.RemoveUser(user);

                    string username = DataBaseConfig.username;
                    string password = DataBaseConfig.password;

                    // Servers at or above "2.6.0" get the user through createUser with the role
                    // defined in admin; older ones use AddUser with a hash of the username and
                    // password.
                    if (string.Compare(data.dbVersion, "2.6.0") >= 0)
                    {
                        CommandDocument cmd = new CommandDocument()
                        {
                            { "createUser", username }, 
                            { "pwd", password }, 
                            {
                              "roles",
                              new BsonArray(new List<BsonDocument>(){
                              new BsonDocument() 
                              { 
                                { "db", "admin" }, 
                                { "role", "dviewRole" }
                              }
                              })
                            }
                        };
                        DataBaseConfig.DataBase.RunCommand(cmd);
                    }
                    else
                    {
                        DataBaseConfig.DataBase.AddUser(new MongoUser(username,
                     MongoUser.HashPassword(username, password), false));
                    }
                }

                // isUpdate is passed through, so the initializer can tell an in-place update from
                // a fresh build after the drop.
                Initializer.Initialize(isUpdate);

                Console.WriteLine("1");
            }
            catch (Exception e)
            {
                Console.WriteLine("0");
            }
        }

        /// <summary>
        /// Runs the initializer in update mode against whatever database is stored in
        /// DataBaseConfig, printing "1" or "0"; the caller must have connected and switched
        /// databases first.
        /// </summary>
        static void UpgradeDB(Dataer data, bool update)
        {
            try
            {
                Initializer.Initialize(update);
                Console.WriteLine("1");
            }
            catch (Exception e)
            {
                Console.WriteLine("0");
            }
        }

        /// <summary>
        /// Connects through the admin database, records the server version in data.dbVersion, and
        /// stores the application database with its collection names. isChecked true skips the role
        /// rebuild. Output codes: "4" for a version below "3.2.0", "5" when a command is not
        /// authorized, "-1" for connection or other errors.
        /// </summary>
        static void ConnectAdminDB(Dataer data, bool isChecked)
        {
            MongoDatabase adminDB = null;
            try
            {
                if (data.useAuth)
                {
                    // The first connection carries no credentials; listing admin's collections
                    // tests whether the server accepts it.
                    MongoServer server = createConn(data.serverIP, Dataer.AdminDB, null);
                    adminDB = server.GetDatabase(Dataer.AdminDB);
                    try
                    {
                        DBManage.tbNames = adminDB.GetCollectionNames().ToList();
                    }
                    catch (MongoCommandException ex)
                    {
                        // 重建
                        try
                        {
                            // When the anonymous listing is refused, this tries to create a root
                            // user from the supplied credentials. A refusal is ignored, and the
                            // authenticated connection below decides whether the credentials work.
                            CommandDocument createRootUser = new CommandDocument() { 
                                { "createUser", data.usr }, 
                                { "pwd", data.pwd }, 
                                {
                                  "roles",
                                  new BsonArray(){
                                  new BsonDocument() 
                                  { 
                                      {"role","root"},
                                    { "db", "admin" }
                                  }
                                  }
                                }
                            };
                            adminDB.RunCommand(createRootUser);
                        }
                        catch (MongoCommandException ex2)
                        {
                        }
                    }

                    // The plain password is passed in the password-hash slot, and createConn reads
                    // it back from PasswordHash as the URI password.
                    MongoUser user = new MongoUser(data.usr, data.pwd, false);
                    server = createConn(data.serverIP, Dataer.AdminDB, user);
                    adminDB = server.GetDatabase(Dataer.AdminDB);

                    var r = adminDB.RunCommand("serverStatus");
                    string version = r.Response.GetValue("version").ToString();
                    data.dbVersion = version;

                    // Returning here skips SetDataBase, so callers see a null database and stop;
                    // "4" is the only output for this case.
                    if (string.Compare(version, "3.2.0") < 0)
                    {
                        Console.WriteLine("4");
                        return;
                    }

                    if (!isChecked && string.Compare(version, "2.6.0") >= 0)
                    {
                        // An existing role with this name is dropped first because createRole
                        // would fail on a duplicate; recreating it applies the privileges from
                        // getJSRoleDoc.
                        if (HasDviewRole(adminDB))
                        {
                            CommandDocument cmd = new CommandDocument() { 
                                { "dropRole", "dviewRole" }
                            };
                            adminDB.RunCommand(cmd);
                        }

                        CommandDocument createJsRole = getJSRoleDoc();
                        adminDB.RunCommand(createJsRole);
                    }

                    // Although the variable is still named adminDB, from here it refers to the
                    // application database, so the collection list and stored database below
                    // belong to it.
                    adminDB = server.GetDatabase(data.dbName);


                }
                else
                {
                    try
                    {
                        // Without credentials, the application database is opened directly; a
                        // refused serverStatus prints "5".
                        MongoServer server = createConn(data.serverIP, data.dbName, null);
                        adminDB = server.GetDatabase(data.dbName);
                        var r = adminDB.RunCommand("serverStatus");
                        string version = r.Response.GetValue("version").ToString();
                        data.dbVersion = version;
                        if (string.Compare(version, "3.2.0") < 0)
                        {
                            Console.WriteLine("4");
                            return;
                        }
                    }
                    catch (MongoCommandException ex)
                    {
                        Console.WriteLine("5");
                        return;
                    }
                }

                // An empty list here makes CheckDviewDB report "2"; a non-empty one leads to the
                // DatabaseVersion lookup.
                DBManage.tbNames = adminDB.GetCollectionNames().ToList();
                DataBaseConfig.SetDataBase(adminDB, null);
            }
            catch (MongoCommandException ex)
            {
                Console.WriteLine("5");
            }
            catch (MongoConnectionException ex)
            {
                Console.WriteLine("-1");
            }
            catch (Exception ex)
            {
                Console.WriteLine("-1");
            }
        }

        /// <summary>
        /// Opens the application database, first anonymously and then with the stored application
        /// credentials. It sets data.useAuth to whichever worked, records the version from
        /// buildInfo, and stores the database unless the version is below "3.2.0", which prints
        /// "4".
        /// </summary>
        static void ConnectDView7DB(Dataer data)
        {
            MongoServer server = createConn(data.serverIP, data.dbName, null);
            MongoDatabase adminDB = server.GetDatabase(data.dbName);
            bool needAuth = true;
            try
            {
                // A successful anonymous listing means no credentials are needed; any exception
                // here is taken to mean they are.
                DBManage.tbNames = adminDB.GetCollectionNames().ToList();
                needAuth = false;
            }
            catch
            {
                // The credentials come from DataBaseConfig, not from the command line, so this
                // path needs no -auth arguments.
                var username = DataBaseConfig.username;
                var password = DataBaseConfig.password;

                MongoUser user = new MongoUser(username, password, false);
                server = createConn(data.serverIP, data.dbName, user);
                adminDB = server.GetDatabase(data.dbName);
            }
            try
            {
                if (needAuth)
                {
                    DBManage.tbNames = adminDB.GetCollectionNames().ToList();
                }
                string version = adminDB.RunCommand(new CommandDocument() { 
                    {"buildInfo","1"}
                }).Response.GetValue("version").ToString();
                data.dbVersion = version;
                // Overwrites the parsed flag with whether authentication was actually needed.
                data.useAuth = needAuth;
                if (string.Compare(version, "3.2.0") < 0)
                {
                    Console.WriteLine("4");
                    return;
                }
                DataBaseConfig.SetDataBase(adminDB, null);
            }
            catch (Exception ex)
            {
                Console.WriteLine("-1");
            }
        }

        /// <summary>
        /// Prints one code for the stored database: "2" with no collections, "0" with collections
        /// but no DatabaseVersion value, "1" when that value exists. With needJs, "3" is printed
        /// instead of "1" if a trivial server-side script cannot run.
        /// </summary>
        static void CheckDviewDB(Dataer data, bool needJs)
        {
            if (DataBaseConfig.DataBase == null)
                return;

            var database = DataBaseConfig.DataBase.GetSisterDatabase(data.dbName);
            // tbNames was filled by the connect step that ran before, so it describes the same
            // database.
            if (DBManage.tbNames.Count > 0)
            {
                Boolean isUpgrade = IsDView7MongoDB();
                if (isUpgrade)
                {
                    if (needJs)
                    {
                        try
                        {
                            // A trivial script serves only as a permission probe; any exception,
                            // whatever its cause, reports "3".
                            database.Eval(new BsonJavaScript("return 'test';"));
                        }
                        catch
                        {
                            Console.WriteLine("3");
                            return;
                        }
                    }

                    Console.WriteLine("1");
                }
                else
                {
                    Console.WriteLine("0");
                }
            }
            else
            {
                Console.WriteLine("2");
            }
        }

        /// <summary>
        /// Builds a createRole command for a role granting anyAction on anyResource and inheriting
        /// root; ConnectAdminDB runs it against admin.
        /// </summary>
        static CommandDocument getJSRoleDoc()
        {
            CommandDocument createRole = new CommandDocument();
            createRole.Add("createRole", "dviewRole");

            BsonDocument doc = new BsonDocument(
                new List<BsonElement>(){
                    new BsonElement("resource",new BsonDocument("anyResource",BsonValue.Create(true))),
                    new BsonElement("actions",new BsonArray(new List<string>(){"anyAction"}))
                });

            createRole.Add("privileges", new BsonArray(new List<BsonDocument>(){doc}));
            createRole.Add("roles", new BsonArray(new List<string>(){"root"}));

            return createRole;
        }

        /// <summary>
        /// With no user, the URI carries only the host and database; with a user, the name and
        /// PasswordHash are escaped before being placed in the URI, so characters such as "@",
        /// ":" or "/" in either stay part of the credentials.
        /// </summary>
        static MongoServer createConn(string serverIP, string dbName, MongoUser user)
        {
            string connectionString = string.Format("mongodb://{0}/{1}", serverIP, dbName);
            if (user != null)
            {
                connectionString = string.Format("mongodb://{0}:{1}@{2}/{3}",
                    Uri.EscapeDataString(user.Username), Uri.EscapeDataString(user.PasswordHash), serverIP, dbName);
            }

            MongoClient client = new MongoClient(connectionString);
            // Returns the legacy MongoServer wrapper that the rest of this code uses for
            // GetDatabase and RunCommand.
            MongoServer server = client.GetServer();

            return server;
        }

        /// <summary>
        /// True when the "DatabaseVersion" key yields a non-empty value; null and "" both count as
        /// absent.
        /// </summary>
        static Boolean IsDView7MongoDB()
        {
            string value = DataPairAccess.GetValueOfKey("DatabaseVersion");
            if (!String.IsNullOrEmpty(value)) return true;
            return false;
        }

        /// <summary>
        /// Counts documents in the system.roles collection of the given database whose role field
        /// equals "dviewRole"; callers pass the admin database.
        /// </summary>
        static bool HasDviewRole(MongoDatabase database)
        {
            var tableCollection = database.GetCollection<BsonDocument>("system.roles");
            Int64 count = tableCollection.DBCount(MongoDB.Driver.Builders.Query.EQ("role", "dviewRole"));

            return count > 0;
        }

        /// <summary>
        /// Prints usage and the meaning of each output code; it writes nothing to the database.
        /// </summary>
        static void PrintHelp()
        {
            Console.WriteLine("");
            Console.WriteLine("Command:");
            Console.WriteLine(" -a [auto | init | update | check | ucheck | upgrade ] -s [ipv4] -auth [username password]");
            Console.WriteLine("");
            Console.WriteLine("Options:");
            Console.WriteLine("\t auto : Automatic initialization or update the database");
            Console.WriteLine("\t init : Initialize the database");
            Console.WriteLine("\t update : Update the database by the admin to DView");
            Console.WriteLine("\t upgrade : Upgrade the database by the admin,if there are certification, need to increase the executive function in the system.js");
            Console.WriteLine("\t\tReturn : \"1\" success,\"0\" failed");
            Console.WriteLine("");
            Console.WriteLine("\t check : Login admin and then turn to DView,and check the db version");
            Console.WriteLine("\t ucheck : Use the default user login DView and check the db version");
            Console.WriteLine("\t\tReturn: ");
            Console.WriteLine("\t\t\t \"0\" Has been the same VeldeTia database,you can not upgrade");
            Console.WriteLine("\t\t\t \"1\" You can update the database");
            Console.WriteLine("\t\t\t \"2\" You can create a database");
            Console.WriteLine("\t\t\t \"3\" Did not execute javascript permissions");
            Console.WriteLine("\t\t\t \"4\" You need upgrade MongoDB software version to 3.2.x");
            Console.WriteLine("\t\t\t \"5\" Not authorized on admin to execute command");
            Console.WriteLine("\t\t\t \"-1\" Connect to the database failed");

            Console.WriteLine("");
            Console.WriteLine("\t [ipv4] : The remote database host,It use the local host if is empty.");
            Console.WriteLine("\t [username password] : The admin database administrator account,all of them can be empty.");

            Console.WriteLine("");
            Console.WriteLine("Error Code:");
            Console.WriteLine("\t \"-2\" Parameter error");
            Console.WriteLine("");
            Console.WriteLine("Example:\n -a init : Initialize local without security authentication dview database");
            Console.WriteLine("\n -a init -s 192.168.0.1 : Initialize remote without security authentication dview database");
            Console.WriteLine("\n -a init -s 192.168.0.1 -auth admin admin : Initialize remote security authentication dview database");
        }

        /// <summary>
        /// Holds the parsed options, the action constants and the server version found while
        /// connecting; a single instance is created in Main and passed to every step.
        /// </summary>
        class Dataer
        {
            /// <summary>
            /// Case-insensitive membership test against the action constants; null returns false,
            /// so a missing "-a" is rejected.
            /// </summary>
            public static bool effective(string str)
            {
                if (str == null)
                {
                    return false;
                }
                str = str.ToUpper();
                if (str == AUTO ||
                    str == UPDATE ||
                    str == INIT ||
                    str == CHECK ||
                    str == UPGRADE ||
                    str == UCHECK ||
                    str == UPGRADEJS)
                {
                    return true;
                }

                return false;
            }

            public static string AUTO = "AUTO";
            public static string UPDATE = "UPDATE";
            public static string INIT = "INIT";
            public static string CHECK = "CHECK";
            public static string UCHECK = "UCHECK";
            public static string UPGRADE = "UPGRADE";
            public static string UPGRADEJS = "UPGRADEJS";
            public static string AdminDB = "admin";
            public string dbName { get; set; }
            public string action { get; set; }
            private bool uip = false;
            public bool useIP
            {
                get { return uip; }
                set { uip = value; }
            }
            /// <summary>
            /// Default host used when no "-s" argument is given.
            /// </summary>
            private string ip = "127.0.0.1";

            public string serverIP
            {
                get { return ip; }
                set { ip = value; }
            }
            private bool auth = false;
            public bool useAuth
            {
                get { return auth; }
                set { auth = value; }
            }
            public string usr { get; set; }
            public string pwd { get; set; }
            /// <summary>
            /// Filled by a connect step from serverStatus or buildInfo; InitOrUpdate compares it
            /// with "2.6.0" to pick the user-creation command.
            /// </summary>
            public string dbVersion { get; set; }

        }
    }

    /// <summary>
    /// Message texts; those with {0} or {1} are string.Format templates that take a detail or a
    /// name.
    /// </summary>
    public class Msg
    {
        public static string ParamNull = "Parameters cannot be empty.";
        public static string ParamErr = "Parameter format error,help command : \"-a ?/help\" or \" ?\"/\"help\"";
        public static string LinkErr = "Connect to the database failed: {0}\n***end***";
        public static string ExistDB = "Has been the same VeldeTia database,you can not upgrade.";
        public static string InitDB = "Database is ready can be initialized.";
        public static string UpdateDB = "Database is ready can be upgraded.";
        public static string UpgradeErr = "Upgrade failed: {0}\n***end***";
        public static string UpgradeJSErr = "Need administrator(root) privileges to perform the function in the system.js collection.";
        public static string ExcepMsg = "Exception: {0}\n***end***";
        public static string NotExistDir = "!!! Folder does not exist:\t{0} !!!";
        public static string NotFile = "!!! Could not find any \"*.bson\" file !!!";
        public static string Updating = "Updating the database...";
        public static string Initing = "Initializing the database...";
        public static string Success = "{0} database {1} is complete.";
        public static string UpdateJS = "{0} javascript update complete.";
    }
}
