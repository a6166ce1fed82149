using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;
using MongoDB.Bson;
using MongoDB.Driver;
using RennoNor.MitaLix.Common;
using RennoNor.MitaLix.CoreServerData;

namespace RennoNor.Veldetia.ServiceManagementTool
{
    /// <summary>
    /// The tool's database connections (the status view's, the Core Server's and the License
    /// Agent's) and the settings the services are configured with: the Core and License Agent
    /// app configs and the probe's probe_data.db.
    /// </summary>
    public class DBManage
    {
        /// <summary>
        /// appSettings key of the MongoDB address in the Core and License Agent configs.
        /// </summary>
        public const string MongoIPKey = "MongoIP";

        public const string HttpPortKey = "HttpPort";

        public const string HttpsPortKey = "HttpsPort";

        private static readonly DBManage singleton = new DBManage();

        public static DBManage Singleton
        {
            get { return singleton; }
        }

        private DBManage()
        {
            MongoDBName = "VeldeTia";
            MongoIP = "127.0.0.1";
            MongoPort = 27017;
            CoreConfigFile = string.Empty;
            LicenseAgentConfigFile = string.Empty;
            ProbeDBPath = string.Empty;
        }

        /// <summary>
        /// The database the status view, backup and restore use.
        /// </summary>
        public MongoDatabase db;

        /// <summary>
        /// The database the Core Server's config points at.
        /// </summary>
        public MongoDatabase coreDB;

        /// <summary>
        /// The database the License Agent's config points at.
        /// </summary>
        public MongoDatabase licenseDB;

        public string CoreConfigFile { get; set; }

        public string LicenseAgentConfigFile { get; set; }

        public string ProbeDBPath { get; set; }

        /// <summary>
        /// The address of <see cref="db"/>, which mongodump and mongorestore are given.
        /// </summary>
        public string MongoIP { get; private set; }

        /// <summary>
        /// The database port (the MongoDB default).
        /// </summary>
        public int MongoPort { get; private set; }

        public string MongoDBName { get; private set; }

        /// <summary>
        /// Whether the database is reached with the data layer's user name and password.
        /// </summary>
        public bool MongoAuth
        {
            get { return !string.IsNullOrEmpty(DataBaseConfig.username) && !string.IsNullOrEmpty(DataBaseConfig.password); }
        }

        public void Run()
        {
            InitDB();
            Diagnose.Singleton.WriteMsg("DBManage run: database " + MongoDBName, DiagnoseGrade.Info, true);
        }

        /// <summary>
        /// Forgets the open connections, so the next status pass connects anew.
        /// </summary>
        public void InitDB()
        {
            db = null;
            coreDB = null;
            licenseDB = null;
        }

        /// <summary>
        /// Connects the status view's database at ip; null when it cannot be reached.
        /// </summary>
        public void SetDatabase(string ip)
        {
            MongoDatabase database = null;
            if (!string.IsNullOrEmpty(ip) && Common.CheckMongoDBConnectByIP(ip, out database))
            {
                MongoIP = ip;
            }
            db = database;
        }

        public void SetCoreDatabase(MongoDatabase database)
        {
            coreDB = database;
        }

        public void SetLicenseDatabase(MongoDatabase database)
        {
            licenseDB = database;
        }

        public bool GetCoreConnect(string ip, out MongoDatabase database)
        {
            return Common.CheckMongoDBConnectByIP(ip, out database);
        }

        public bool GetLicenseAgentConnect(string ip, out MongoDatabase database)
        {
            return Common.CheckMongoDBConnectByIP(ip, out database);
        }

        /// <summary>
        /// Whether the database answers; false for none.
        /// </summary>
        public bool CheckDatabaseConnect(MongoDatabase database)
        {
            if (database == null)
            {
                return false;
            }
            try
            {
                database.GetCollectionNames();
                return true;
            }
            catch (Exception e)
            {
                Diagnose.Singleton.WriteMsg("CheckDatabaseConnect: " + e.Message, DiagnoseGrade.Warning, true);
                return false;
            }
        }

        public string GetCoreMongoIP()
        {
            return Common.GetConfigValue(CoreConfigFile, MongoIPKey);
        }

        public bool SetCoreMongoIP(string ip)
        {
            return Common.SetConfigValue(CoreConfigFile, MongoIPKey, ip);
        }

        public string GetCoreHttpPort()
        {
            return Common.GetConfigValue(CoreConfigFile, HttpPortKey);
        }

        public bool SetCoreHttpPort(string port)
        {
            return Common.SetConfigValue(CoreConfigFile, HttpPortKey, port);
        }

        public string GetCoreHttpsPort()
        {
            return Common.GetConfigValue(CoreConfigFile, HttpsPortKey);
        }

        public bool SetCoreHttpsPort(string port)
        {
            return Common.SetConfigValue(CoreConfigFile, HttpsPortKey, port);
        }

        public string GetLicenseAgentMongoIP()
        {
            return Common.GetConfigValue(LicenseAgentConfigFile, MongoIPKey);
        }

        public bool SetLicenseAgentMongoIP(string ip)
        {
            return Common.SetConfigValue(LicenseAgentConfigFile, MongoIPKey, ip);
        }

        /// <summary>
        /// The address the probe serves on: the ServerIP row of the Config table of
        /// probe_data.db; empty when the database is absent.
        /// </summary>
        public string GetProbeServerIP()
        {
            try
            {
                if (!File.Exists(ProbeDBPath))
                {
                    return string.Empty;
                }
                using (var connection = OpenProbeDB())
                using (var command = new SqliteCommand("SELECT Value FROM Config WHERE Key = @key", connection))
                {
                    command.Parameters.AddWithValue("@key", "ServerIP");
                    return command.ExecuteScalar() as string ?? string.Empty;
                }
            }
            catch (Exception e)
            {
                Diagnose.Singleton.WriteException(e, DiagnoseGrade.Error, true);
                return string.Empty;
            }
        }

        public bool SetProbeServerIP(string ip)
        {
            try
            {
                if (!File.Exists(ProbeDBPath))
                {
                    return false;
                }
                using (var connection = OpenProbeDB())
                using (var command = new SqliteCommand("INSERT OR REPLACE INTO Config (Key, Value) VALUES (@key, @value)", connection))
                {
                    command.Parameters.AddWithValue("@key", "ServerIP");
                    command.Parameters.AddWithValue("@value", ip);
                    return command.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception e)
            {
                Diagnose.Singleton.WriteException(e, DiagnoseGrade.Error, true);
                return false;
            }
        }

        /// <summary>
        /// The data modules with their collections and sizes. Item 0 is "All", every module's
        /// collections together; Index is the position in the list.
        /// </summary>
        public List<DBModuleState> GetDatabaseState()
        {
            var modules = new List<KeyValuePair<string, List<string>>>
            {
                Module(Constants.MSG_Module_Basic_Info, DBCollection.base_Collections, DBCollection.base_probeCollections, DBCollection.base_sensorCollections, DBCollection.base_userCollections),
                Module(Constants.MSG_Module_Device_Info, DBCollection.info_devCollections),
                Module(Constants.MSG_Module_Topo_Info, DBCollection.info_topoCollections),
                Module(Constants.MSG_Module_Panel_Info, DBCollection.info_panelCollections),
                Module(Constants.MSG_Module_Dashboard_Info, DBCollection.info_dashboardCollections),
                Module(Constants.MSG_Module_EmailNotification_Info, DBCollection.info_emailCollections),
                Module(Constants.MSG_Module_Report_Info, DBCollection.info_reportCollections),
                Module(Constants.MSG_Module_Device_History, DBCollection.data_devCollections, DBCollection.data_mngAPCollections),
                Module(Constants.MSG_Module_Event_History, DBCollection.data_evtCollections),
                Module(Constants.MSG_Module_Sensor_History, DBCollection.data_sensorCollections),
                Module(Constants.MSG_Module_Trap_History, DBCollection.data_trapCollections),
                Module(Constants.MSG_Module_Syslog_History, DBCollection.data_syslogCollections),
                Module(Constants.MSG_Module_Task_History, DBCollection.data_taskCollectons),
                Module(Constants.MSG_Module_Topo_History, DBCollection.data_topoCollections),
                Module(Constants.MSG_Module_SystemLogs_History, DBCollection.data_logCollections),
                Module(Constants.MSG_Module_Report_History, DBCollection.data_reportCollections),
                Module(Constants.MSG_Module_UploadFile_Data, DBCollection.data_fileCollections),
                Module(Constants.MSG_Module_Temporary_Data, DBCollection.tempCollections)
            };
            Dictionary<string, long> sizes = CollectionSizes(modules.SelectMany(m => m.Value).Distinct());
            var list = new List<DBModuleState>();
            List<string> all = modules.SelectMany(m => m.Value).Distinct().ToList();
            list.Add(new DBModuleState("All", all.Sum(c => sizes[c]), all, 0));
            foreach (KeyValuePair<string, List<string>> module in modules)
            {
                list.Add(new DBModuleState(module.Key, module.Value.Sum(c => sizes[c]), module.Value, list.Count));
            }
            return list;
        }

        /// <summary>
        /// The dbStats of the database; null without a connection.
        /// </summary>
        public DatabaseStatsResult GetDBState()
        {
            try
            {
                return db == null ? null : db.GetStats();
            }
            catch (Exception e)
            {
                Diagnose.Singleton.WriteException(e, DiagnoseGrade.Error, true);
                return null;
            }
        }

        private static KeyValuePair<string, List<string>> Module(string name, params List<string>[] lists)
        {
            return new KeyValuePair<string, List<string>>(name, lists.SelectMany(l => l).Distinct().ToList());
        }

        /// <summary>
        /// The data size (collStats "size") of each collection; 0 for one that does not exist
        /// or without a connection.
        /// </summary>
        private Dictionary<string, long> CollectionSizes(IEnumerable<string> collections)
        {
            var sizes = new Dictionary<string, long>();
            HashSet<string> existing = null;
            try
            {
                existing = db == null ? null : new HashSet<string>(db.GetCollectionNames());
            }
            catch (Exception e)
            {
                Diagnose.Singleton.WriteException(e, DiagnoseGrade.Error, true);
            }
            foreach (string collection in collections)
            {
                long size = 0;
                if (existing != null && existing.Contains(collection))
                {
                    try
                    {
                        BsonDocument stats = db.RunCommand(new CommandDocument("collStats", collection)).Response;
                        size = stats.GetValue("size", 0).ToInt64();
                    }
                    catch (Exception e)
                    {
                        Diagnose.Singleton.WriteException(e, DiagnoseGrade.Error, true);
                    }
                }
                sizes[collection] = size;
            }
            return sizes;
        }

        private SqliteConnection OpenProbeDB()
        {
            var connection = new SqliteConnection("Data Source=" + ProbeDBPath);
            connection.Open();
            return connection;
        }
    }
}
