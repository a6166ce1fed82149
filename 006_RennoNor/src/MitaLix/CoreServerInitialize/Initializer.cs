/*
 * Seeds or upgrades the MongoDB database at server start, driven by the update flag passed to
 * Initialize. An upgrade drops three template collections and reloads them from bundled BSON
 * files, leaving Bas_CommonData alone. It then re-hashes the probe template versions and converts
 * the capped trap and syslog collections to ordinary ones. A fresh install creates the default
 * event profile, admin and local probe, then loads every listed template. Both paths then apply
 * configured index changes, store a server-side JavaScript function and import firmware and config
 * files into GridFS if it is empty. They finish by reconciling custom device models and writing a
 * new DatabaseVersion entry.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Linq;

using RennoNor.MitaLix.CoreServerData;
using RennoNor.Veldetia.CoreServerInitialize;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using MongoDB.Driver.GridFS;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;

namespace RennoNor.MitaLix.CoreServerInitialize
{
    public class Initializer
    {
        /// <summary>
        /// Key of the DataPair that holds the MD5 of the concatenated probe template versions;
        /// UpdateProbeRootVersion writes it.
        /// </summary>
        public const string ProbeTemlateStr = "ProbeTemplateVersion";

        /// <summary>
        /// Collection names LoadLocalTemp may import: a .bson file whose name without the extension
        /// is not in this list is skipped, whatever else sits in the folder.
        /// </summary>
        private static List<string> bsonFiles = new List<string>
        {
            "Bas_CommonData",
            "Bas_R_Module_Template",
            "Bas_DeviceIdentify",
            "Bas_Template"};

        /// <summary>
        /// The order matters on the upgrade path: the template collections are dropped before the
        /// reload, and the probe version hash is computed after it, so the hash reflects the
        /// freshly loaded templates.
        /// </summary>
        public static void Initialize(bool update)
        {
            if (update)
            {
                // Dropping first makes the reload below replace these collections' contents
                // instead of inserting on top of the existing documents.
                DataBaseConfig.DataBase.DropCollection("Bas_DeviceIdentify");
                DataBaseConfig.DataBase.DropCollection("Bas_R_Module_Template");
                DataBaseConfig.DataBase.DropCollection("Bas_Template");
                // Bas_CommonData is neither dropped nor reloaded here, so its existing documents
                // survive the upgrade.
                LoadLocalTemp(AppDomain.CurrentDomain.BaseDirectory + "tmpBson", "Bas_CommonData");
                UpdateProbeRootVersion();

                // Converts the capped Snr_Trap and Snr_SysLog collections and merges the per-area
                // log tables into Log_SystemLog.
                UpgradeCollection();
            }
            else
            {
                // Default profile, admin and probe are created before the templates are inserted.
                Init();
                LoadLocalTemp(AppDomain.CurrentDomain.BaseDirectory + "tmpBson", null);
            }
            // The steps from here on run on both the fresh-install and upgrade paths.
            UpgradeIndexes();
            LoadLocalJS(AppDomain.CurrentDomain.BaseDirectory + "tmpJS");
            MoveFileToDB();

            UpgradeCustomDevice();

            // The stored value is the MD5 of the current time's string form, so it differs on
            // every run; Para keeps the time itself.
            DataPairAccess.SaveOrUpdate(new DataPair
            {
                Key = "DatabaseVersion",
                Value = Common.VersionBuilder.GetMd5(DateTime.Now.ToString()),
                Para = DateTime.Now
            });
        }

        /// <summary>
        /// Creates the default event profile and admin account, then a local probe keyed by the
        /// machine's first MAC address; when no address is found, no probe is created.
        /// </summary>
        public static void Init()
        {
            //创建默认Profile
            CreateDefaultEventProfile();

            Helper.CreateAdmin();

            //创建默认Probe
            string mac = string.Empty;
            List<String> macs = GetMACInfo();
            if (macs != null && macs.Any())
            {
                // Only the first entry is used, in the order the helper returns them.
                mac = macs[0];
            }
            if (!string.IsNullOrEmpty(mac))
            Helper.CreateLocalProbe(mac);
        }

        private static void CreateDefaultEventProfile()
        {
            AbstractDevices.Sensor.EventHandle.InitEventProfile();
        }

        
        private static System.Collections.Generic.List<string> GetMACInfo()
        {
            // Cards that are up, loopback left out (WMI, which listed the IP-enabled ones, is not on Mono).
            return Common.MachineInfoHelper.GetMACInfo();
        }

        /// <summary>
        /// Hashes the probe template versions in the order TemplateAccess returns them, skipping
        /// null or empty entries. For example, versions "a", "" and "b" give MD5("ab"), while the
        /// same versions in a different order give a different hash. A null list is treated like an
        /// empty one.
        /// </summary>
        public static void UpdateProbeRootVersion()
        {
            StringBuilder sb = new StringBuilder();
            List<string> ts = TemplateAccess.GetProbeTemplateVersions();
            if (ts != null)
            {
                foreach (string t in ts)
                {
                    if (!string.IsNullOrEmpty(t))
                    {
                        sb.Append(t);
                    }
                }
            }

            DataPairAccess.SaveOrUpdate(new DataPair
            {
                Key = ProbeTemlateStr,
                Value = Common.VersionBuilder.GetMd5(sb.ToString()),
                Para = DateTime.Now
            });
        }

        /// <summary>
        /// Stores and returns the MD5 of DBManage's MinVersion rendered as a string, stamped with
        /// the current time.
        /// </summary>
        public static string UpdateDatabaseVersion()
        {
            DataPair data = new DataPair();
            data.Key = "DatabaseVersion";
            string ver = DBManage.Singleton.MinVersion.ToString();
            data.Value = Common.VersionBuilder.GetMd5(ver);
            data.Para = DateTime.Now;

            DataPairAccess.SaveOrUpdate(data);

            return data.Value;
        }

        /// <summary>
        /// 加载模板
        /// </summary>
        private static void LoadLocalTemp(string templatePath, string ignoreTb)
        {
            // A missing folder is a no-op. Each listed file is read as a sequence of BSON
            // documents until the stream ends, and the whole batch is inserted into the collection
            // named after the file.
            DirectoryInfo tmpDir = new DirectoryInfo(templatePath);
            if (tmpDir.Exists)
            {
                FileInfo[] bsons = tmpDir.GetFiles("*.bson");
                if (bsons.Any())
                {
                    string name = "";
                    int len = 0;

                    foreach (FileInfo f in bsons)
                    {
                        List<BsonDocument> list = new List<BsonDocument>();

                        len = f.Name.Length;
                        // Strips the five-character ".bson" extension: "Bas_Template.bson" becomes
                        // "Bas_Template".
                        name = f.Name.Substring(0, len - 5);

                        if (!bsonFiles.Contains(name)) continue;

                        if (ignoreTb != null && name == ignoreTb) continue;

                        MongoCollection<BsonDocument> col = DataBaseConfig.DataBase.GetCollection(name);

                        FileStream fs = new FileStream(f.FullName, FileMode.Open);
                        long fsLen = fs.Length;
                        while (fs.Position < fsLen)
                        {
                            try
                            {
                                BsonDocument bson = BsonSerializer.Deserialize<BsonDocument>(fs);
                                list.Add(bson);
                            }
                            catch
                            { }
                        }

                        fs.Close();

                        col.InsertBatch(list);
                    }
                }
            }
        }

        /// <summary>
        /// Only the first *.js file GetFiles returns is used. It is stored in system.js under a
        /// fixed _id, and Save replaces an existing document with that _id, so repeated runs
        /// overwrite the function.
        /// </summary>
        private static void LoadLocalJS(string templatePath)
        {
            //加载js 相关
            DirectoryInfo jsDir = new DirectoryInfo(templatePath);
            if (jsDir.Exists)
            {
                FileInfo[] jss = jsDir.GetFiles("*.js");
                if (jss.Any())
                {
                    FileInfo f = jss[0];
                    string content = File.ReadAllText(f.FullName);
                    BsonDocument bson = new BsonDocument
                    {
                        { "_id","veldetia_data_handle_func"},
                        { "value",new BsonJavaScript(content)}
                    };
                    DataBaseConfig.DataBase.GetCollection("system.js").Save(bson);
                }
            }
        }

        /// <summary>
        /// Returns the whole file as one string, closing the reader before the underlying stream.
        /// </summary>
        private static string readFile(FileInfo file)
        {
            FileStream fileStream = file.OpenRead();
            StreamReader streamReader = new StreamReader(fileStream);
            string line = streamReader.ReadToEnd();
            streamReader.Close();
            fileStream.Close();
            return line;
        }

        /// <summary>
        /// 删除或者增加索引
        /// </summary>
        private static void UpgradeIndexes()
        {
            //增加、删除索引
            var indexs = IndexManage.Singleton.indexList;
            // For each collection listed by IndexManage, missing indexes in addIndexes are created
            // and then existing ones in delIndexes are dropped. The existence checks make a
            // repeated run leave indexes unchanged.
            if (indexs != null && indexs.Any())
            {
                MongoDatabase db = DataBaseConfig.DataBase;
                foreach (Indexes index in indexs)
                {
                    string tbName = index.tbName;
                    MongoCollection col = db.GetCollection(tbName);

                    var addIndexes = index.addIndexes;
                    if (addIndexes != null && addIndexes.Any())
                    {
                        foreach (var addIndex in addIndexes)
                        {
                            if (!(col.IndexExists(addIndex)))
                                col.CreateIndex(addIndex);
                        }
                    }

                    var delIndexes = index.delIndexes;
                    if (delIndexes != null && delIndexes.Any())
                    {
                        foreach (var delIndex in delIndexes)
                        {
                            if (col.IndexExists(delIndex))
                                col.DropIndex(delIndex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 升级数据库
        /// </summary>
        [Obsolete]
        public static void UpdateDatabase()
        {
            // The stored DatabaseVersion is a hash, mapped back to an integer through
            // DBManage.versions. An empty or unknown hash is overwritten with the hash of
            // DBVersion and the method returns with no migration.
            string currDBver = DataPairAccess.GetValueOfKey("DatabaseVersion");
            if (string.IsNullOrEmpty(currDBver) || !DBManage.Singleton.versions.ContainsKey(currDBver))
            {
                DataPairAccess.SaveOrUpdate(new DataPair
                {
                    Key = "DatabaseVersion",
                    Value = Common.VersionBuilder.GetMd5(DBManage.Singleton.DBVersion.ToString())
                });
                return;
            }

            int oldVer = DBManage.Singleton.versions[currDBver]; //enter 当前数据库版本的版本, eg:1.2.1
            int newVer = DBManage.Singleton.DBVersion;//enter 需要升级的版本

            string finalVer;
            // With, say, oldVer 3 and newVer 5, every step returned by GetOrderlyDBbyVer(5, 3) is
            // applied in list order. The hash of each step's version is saved right after it, so
            // an interrupted run records the last completed step.
            if (newVer > oldVer)
            {
                var dbs = DBManage.Singleton.GetOrderlyDBbyVer(newVer, oldVer);
                if (dbs != null && dbs.Any())
                {
                    DataPair data = new DataPair();
                    data.Key = "DatabaseVersion";
                    foreach (Database db in dbs)
                    {
                        int ver = UpgradeCollections(db);
                        finalVer = ver.ToString();
                        data.Value = Common.VersionBuilder.GetMd5(finalVer);
                        data.Para = DateTime.Now;

                        DataPairAccess.SaveOrUpdate(data);
                    }
                }
            }

            // Index actions from every version down to 1 are then replayed, newest first.
            // UpgradeDocument runs index actions in both passes, and its existence checks turn
            // repeats into no-ops.
            var indexes = DBManage.Singleton.GetOrderlyDBbyVer(newVer, 1);
            if (indexes != null && indexes.Any())
            {
                indexes = indexes.OrderByDescending(t => t.version).ToList();
                foreach (Database db in indexes)
                {
                    UpgradeCollections(db, true);
                }
            }
                        
        }

        [Obsolete]
        private static int UpgradeCollections(Database db, bool indexes = false)
        {
            int ver = db.version;
            Dictionary<string, List<TableAction>> tableActions = db.tables;
            if (tableActions != null && tableActions.Any())
            {
                foreach (string tbName in tableActions.Keys)
                {
                    UpgradeDocument(tbName, tableActions[tbName], indexes);
                }
            }
            return ver;
        }

        [Obsolete]
        private static void UpgradeDocument(string tbName, List<TableAction> tableActions, bool indexes = false)
        {
            if (string.IsNullOrEmpty(tbName) || tableActions == null || !tableActions.Any())
            {
                return;
            }

            MongoCollection<BsonDocument> col = DataBaseConfig.DataBase.GetCollection<BsonDocument>(tbName);
            foreach (TableAction tableAction in tableActions)
            {
                if (!indexes&&col.Count()>0)
                {
                    if (tableAction.action == ActionType.UPDATE)
                    {
                        var q = Query.Exists(tableAction.column);
                        // Renames the field to newColumn, touching only documents that have the
                        // old field.
                        MongoDBOP.DBUpdate(col, q, Update.Rename(tableAction.column, tableAction.newColumn));
                    }

                    if (tableAction.action == ActionType.REMOVE)
                    {
                        var q = Query.Exists(tableAction.column);
                        var u = Update.Unset(tableAction.column);
                        MongoDBOP.DBUpdate(col, q, u);
                    }

                    if (tableAction.action == ActionType.ADD)
                    {
                        // Adding UserGroup to the trap or syslog collection takes its value from
                        // the device-to-user-group relations instead of a constant, and continue
                        // skips the generic Set below.
                        if (tbName == "Snr_SysLog" || tbName == "Snr_Trap")
                        {
                            if (tableAction.column == "UserGroup")
                            {
                                UpdateUserGroupColumn(col, tableAction.column);
                                continue;
                            }
                        }

                        // NotExists keeps existing values: only documents lacking the field
                        // receive the default from GetBsonValue.
                        var q = Query.NotExists(tableAction.column);
                        var u = Update.Set(tableAction.column, tableAction.GetBsonValue());
                        MongoDBOP.DBUpdate(col, q, u);
                    }
                }

                if (tableAction.action == ActionType.ADDINDEX)
                {
                    // The key is built from the ascending field, then the descending field. The
                    // index is created only when no index with these keys exists; unique and name
                    // come from the action.
                    var keys = new IndexKeysBuilder();
                    if (tableAction.ascend != null)
                    {
                        keys.Ascending(tableAction.ascend);
                    }
                    if (tableAction.descend != null)
                    {
                        keys.Descending(tableAction.descend);
                    }
                    var indexOptions = new IndexOptionsBuilder();
                    indexOptions.SetUnique(tableAction.unique);
                    if (!string.IsNullOrEmpty(tableAction.indexName))
                    {
                        indexOptions.SetName(tableAction.indexName);
                    }
                    if (!col.IndexExists(keys))
                    {
                        col.CreateIndex(keys, indexOptions);
                    }
                }
                else if (tableAction.action == ActionType.DELINDEX)
                {
                    // An index name, when given, takes precedence; otherwise the index is found by
                    // the same key specification used for ADDINDEX.
                    if (!string.IsNullOrEmpty(tableAction.indexName))
                    {
                        if (col.IndexExistsByName(tableAction.indexName))
                            col.DropIndexByName(tableAction.indexName);
                    }
                    else
                    {
                        var keys = new IndexKeysBuilder();
                        if (tableAction.ascend != null)
                        {
                            keys.Ascending(tableAction.ascend);
                        }
                        if (tableAction.descend != null)
                        {
                            keys.Descending(tableAction.descend);
                        }
                        if (col.IndexExists(keys))
                        {
                            col.DropIndex(keys);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds panel-to-device and topology-to-device relation collections from existing panels
        /// and topologies. Each half runs only when its relation collection is absent and its
        /// source collection exists, so it runs once per database.
        /// </summary>
        private static void UpgradeCluster()
        {
            //Panel_Device
            if (!DataBaseConfig.DataBase.CollectionExists(TableName.PanelDevRelation_Monitor) && DataBaseConfig.DataBase.CollectionExists("Pnl_Canvas"))
            {
                List<PanelCanvas> canvases = PanelCanvasAccess.GetAllCanvas();
                if (canvases != null && canvases.Any())
                {
                    Dictionary<string, List<Rank>> dicRks = RankAccess.GetRanksOfPanels(canvases.Select(p => p._id).ToList());
                    if (dicRks != null && dicRks.Any())
                    {
                        foreach (PanelCanvas p in canvases)
                        {
                            if (!dicRks.ContainsKey(p._id)) continue;

                            List<Rank> rs = dicRks[p._id];
                            if (rs == null || !rs.Any()) continue;


                            // Devices are gathered across all ranks of the panel, and each becomes
                            // one relation carrying the panel's user group and a fresh id.
                            List<string> ds = RankDevRelationAccess.GetDevIdsInRank(rs.Select(r => r._id).ToList());

                            if (ds != null && ds.Any())
                            {
                                List<PanelDevRelation> pds = new List<PanelDevRelation>();
                                foreach (string d in ds)
                                {
                                    PanelDevRelation pd = new PanelDevRelation();
                                    pd._id = Helper.GetMongoId();
                                    pd.PanelId = p._id;
                                    pd.UsrGrpId = p.UsrGrpId;
                                    pd.DevId = d;
                                    pds.Add(pd);
                                }
                                PanelDevRelationAccess.SavePanelDevRelations(pds);
                            }
                        }
                    }
                }
            }

            //Topoly_Device
            if (!DataBaseConfig.DataBase.CollectionExists(TableName.TopoDevRelation_Monitor) && DataBaseConfig.DataBase.CollectionExists("Tpo_Topology"))
            {
                List<TopoCanvas> canvases = TopoCanvasAccess.GetAllTopoInfos();
                if (canvases != null && canvases.Any())
                {
                    // Maps each topology id to the device ids of its nodes; topologies without an
                    // entry or with no devices are skipped.
                    Dictionary<string, List<string>> dics = TopoNodeAccess.GetDevIdsOfTopos(canvases.Select(p => p._id).ToList());
                    if (dics != null && dics.Any())
                    {
                        foreach (TopoCanvas de in canvases)
                        {
                            if (!dics.ContainsKey(de._id)) continue;

                            List<string> ds = dics[de._id];
                            if (ds == null || !ds.Any()) continue;
                            List<TopoDevRelation> dlist = new List<TopoDevRelation>();
                            foreach (string d in ds)
                            {
                                TopoDevRelation pd = new TopoDevRelation();
                                pd._id = Helper.GetMongoId();
                                pd.TopoId = de._id;
                                pd.UsrGrpId = de.UsrGrpId;
                                pd.DevId = d;
                                dlist.Add(pd);
                            }
                            TopoDevRelationAccess.SaveTopoDevRelations(dlist);

                        }
                    }
                }
            }

            MoveFileToDB();
        }

        private static void MoveFileToDB()
        {
            // Runs only when GridFS holds no files, so the import below happens once. Afterward
            // any stored file prevents it.
            List<MongoGridFSFileInfo> file = MongoDBOP.DBToList<MongoGridFSFileInfo>(DataBaseConfig.DataBase.GridFS.FindAll());
            if (file == null || !file.Any())
            {
                string exePath = string.Empty;
                // Reads the install folder from the App Paths registry entry. When the key or
                // value is missing, exePath stays empty and the fallback below applies.
                using (Microsoft.Win32.RegistryKey root = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\App Paths\\VeldeTia.exe", Microsoft.Win32.RegistryKeyPermissionCheck.ReadWriteSubTree, System.Security.AccessControl.RegistryRights.FullControl))
                {
                    if (root != null)
                    {
                        exePath = root.GetValue("D-View 7 Path") as string;
                    }
                }
                // The registry entry gives the install folder; without it the configured install
                // root is used.
                if (string.IsNullOrEmpty(exePath))
                {
                    exePath = Common.Tools.CommonUtils.GetDViewRootPath();
                }
                // Firmware and configuration backups are expected under the Core subfolder of the
                // install folder.
                exePath = Path.Combine(exePath, "Core");

                SaveConfigFileInfos(FileType.FW, exePath, "Firmware");
                SaveConfigFileInfos(FileType.CFG, exePath, "Configbackup");
            }
        }

        /// <summary>
        /// Stores every file directly inside basePath/subPath, without subfolders, through
        /// Helper.SaveFile under its bare file name. A missing folder or empty argument does
        /// nothing.
        /// </summary>
        private static void SaveConfigFileInfos(FileType type, string basePath, string subPath)
        {
            if (string.IsNullOrEmpty(basePath) || string.IsNullOrEmpty(subPath))
                return;

            DirectoryInfo di = new DirectoryInfo(Path.Combine(basePath, subPath));
            if (di.Exists)
            {
                FileInfo[] fs = di.GetFiles();
                if (fs != null && fs.Any())
                {
                    foreach (FileInfo fi in fs)
                    {
                        // FileShare.None keeps other processes from opening the file while it is
                        // copied; finally releases it even when SaveFile throws.
                        FileStream fileStream = new FileStream(fi.FullName, FileMode.Open, FileAccess.Read, FileShare.None);
                        try
                        {
                            Helper.SaveFile(fi.Name, fileStream);
                        }
                        finally
                        {
                            fileStream.Dispose();
                        }
                    }
                }
            }
        }

        private static void UpdateUserGroupColumn(MongoCollection<BsonDocument> collection, string columnName)
        {
            MongoDatabase db = DataBaseConfig.DataBase;
            // Loads all device-to-user-group relations and groups them by device. For example,
            // rows (d1,g1), (d1,g2) and (d2,g1) give d1 → [g1,g2] and d2 → [g1].
            Dictionary<string, List<string>> relations = db.GetCollection<DevUsrGrpRelation>("Usr_R_Device_UserGroup").FindAll().GroupBy(t => t.DevId).ToDictionary(t => t.Key, t => t.Select(tt => tt.UsrGrpId).ToList());
            if (relations != null && relations.Any())
            {
                List<string> rs;
                foreach (string key in relations.Keys)
                {
                    rs = relations[key];
                    if (rs != null && rs.Any())
                    {
                        // Pushes the device's group ids onto every document of that device that
                        // lacks the field. Documents already carrying it are untouched, and the
                        // writes are unacknowledged, so their outcome is not checked.
                        collection.Update(Query.And(Query.NotExists(columnName), Query.EQ("DevId", key)), Update.PushAll(columnName, new BsonArray(rs)), UpdateFlags.Multi, WriteConcern.Unacknowledged);
                    }
                }
            }
        }

        /// <summary>
        /// 升级系统日志，将固定集合转为普通集合
        /// </summary>
        private static void UpgradeCollection()
        {
            // For each capped log collection, a server-side eval copies it to a "_Temp"
            // collection, and only on success is the copy renamed over the original, with the
            // capped target dropped. A failed eval leaves the collection capped.
            List<string> sysLogTbs = new List<string> { "Snr_Trap", "Snr_SysLog" };
            MongoDatabase DB = DataBaseConfig.DataBase;
            foreach (string tb in sysLogTbs)
            {
                MongoCollection<BsonDocument> collection = DB.GetCollection(tb);

                if (collection.IsCapped())
                {
                    CommandDocument command = new CommandDocument { { "eval", "db." + tb + ".copyTo(\"" + tb + "_Temp\")" } };
                    CommandResult result = DB.RunCommand(command);

                    if (result.Ok)
                    {
                        DB.RenameCollection(tb + "_Temp", tb, true);
                    }
                }
            }

            UpgradeSystemLogCollections();

        }

        /// <summary>
        /// Runs only while Log_SystemLog does not exist. Each per-area log table is copied into it
        /// with its Source set from the table name, and the old table is dropped even when it held
        /// no logs.
        /// </summary>
        private static void UpgradeSystemLogCollections()
        {
            List<string> logTbs = new List<string> { 
                    "Log_DashBoard",
                    "Log_Device",
                    "Log_DeviceGroup",
                    "Log_EventProfile",
                    "Log_PanelView",
                    "Log_System",
                    "Log_Task",
                    "Log_Topo",
                    "Log_User",
                    "Log_UserGroup",
                };
            MongoDatabase db = DataBaseConfig.DataBase;
            if (!db.CollectionExists("Log_SystemLog"))
            {
                MongoCollection DBNew = db.GetCollection("Log_SystemLog");
                foreach (string tb in logTbs)
                {
                    List<SystemLog> logs = MongoDBOP.DBToList<SystemLog>(MongoDBOP.DBFindAll<SystemLog>(db.GetCollection<SystemLog>(tb)));
                    if (logs != null && logs.Any())
                    {
                        // The default value is overwritten by the switch below, which has a case
                        // for each table in logTbs.
                        LogSource source = new LogSource();
                        switch (tb)
                        {
                            case "Log_DashBoard": source = LogSource.Dashboard; break;
                            case "Log_Device": source = LogSource.Device; break;
                            case "Log_DeviceGroup": source = LogSource.Label; break;
                            case "Log_EventProfile": source = LogSource.Sensor; break;
                            case "Log_PanelView": source = LogSource.PanelView; break;
                            case "Log_System": source = LogSource.System; break;
                            case "Log_Task": source = LogSource.Task; break;
                            case "Log_Topo": source = LogSource.Topology; break;
                            case "Log_User": source = LogSource.User; break;
                            case "Log_UserGroup": source = LogSource.Workspace; break;
                        }
                        // Device logs written by a probe carry its serial number as Subject; those
                        // are swapped for the probe's name when a probe with that serial is found.
                        bool flag = tb == "Log_Device";
                        List<ProbeBase> probes = null;
                        if (flag)
                        {
                            List<string> objs = logs.Where(t => t.Machine).Select(t => t.Subject).ToList();
                            probes = ProbeBaseAccess.GetProbesBySNS(objs);
                        }
                        foreach (SystemLog log in logs)
                        {
                            log.Source = source;

                            //替换探针的序列号
                            if (flag && log.Machine)
                            {
                                ProbeBase pb = probes.Where(t => t.SN == log.Subject).FirstOrDefault();
                                if (pb != null)
                                {
                                    log.Subject = pb.Name;
                                }
                            }
                        }

                        DBNew.InsertBatch<SystemLog>(logs, WriteConcern.Unacknowledged);
                    }

                    db.DropCollection(tb);
                }

                // Probe logs become system logs with Source Probe, the admin group as Authority
                // and the probe's serial number as Object; Log_Probe is then dropped.
                List<ProbeLog> probelogs = MongoDBOP.DBToList<ProbeLog>(MongoDBOP.DBFindAll<ProbeLog>(db.GetCollection<ProbeLog>("Log_Probe")));
                if (probelogs != null && probelogs.Any())
                {
                    List<SystemLog> logs = new List<SystemLog>();
                    foreach (ProbeLog pl in probelogs)
                    {
                        SystemLog l = new SystemLog();
                        l._id = pl._id;
                        l.Action = pl.Action;
                        l.Source = LogSource.Probe;
                        l.CreateTime = pl.CreateTime;
                        l.Authority = UserGroupAccess.GetAdminGroupId();
                        l.Object = pl.ProbeSN;

                        logs.Add(l);
                    }
                    DBNew.InsertBatch<SystemLog>(logs, WriteConcern.Unacknowledged);
                }
                db.DropCollection("Log_Probe");
            }
        }

        [Obsolete]
        private static void TransferToCappedCollection(string tbName, long max = 1000000, long size = 314572800)
        {
            MongoDatabase DB = DataBaseConfig.DataBase;
            MongoCollection<BsonDocument> collection = DB.GetCollection(tbName);
            if (!collection.Exists())
            {
                CollectionOptionsBuilder options = new CollectionOptionsBuilder();
                options.SetAutoIndexId(true);
                options.SetCapped(true);
                options.SetMaxDocuments(max);
                options.SetMaxSize(size);

                DB.CreateCollection(tbName, options);
            }
            else
            {
                if (!collection.IsCapped())
                {
                    CommandDocument command
                        = new CommandDocument
                            {
                            { "eval", "db.runCommand({convertToCapped:\"" + tbName + "\",size:" + size + ",max:" + max + "});" }
                            };
                    DB.RunCommand(command);
                }
            }
        }

        /// <summary>
        /// 升级自定义设备信息
        /// </summary>
        private static void UpgradeCustomDevice()
        {
            // Custom device models whose OID now appears in the built-in identify library are
            // removed from the custom collection. Devices with those OIDs take their class,
            // product, vendor and support data from the library and stop being marked custom.
            List<CustomDeviceIndentify> customs = CustomDeviceIndentifyAccess.GetAllCustomDevModels();
            if (customs != null && customs.Any())
            {
                //去除设备库中已有的
                Dictionary<string, DeviceIdentify> devIdentifys = DeviceIdentifyAccess.GetIdentifyDic(customs.Select(t => t.OID).ToList());
                if (devIdentifys != null && devIdentifys.Any())
                {
                    List<string> oids = devIdentifys.Keys.ToList();
                    // Filtering customs before the deletion leaves only models still unknown to
                    // the library for the second pass.
                    customs = customs.Where(t => !oids.Contains(t.OID)).ToList();
                    CustomDeviceIndentifyAccess.DeleteByOIDs(oids);

                    List<PermDevice> devs = PermDeviceAccess.GetDevicesByOID(oids);
                    if (devs != null && devs
                        .Any())
                    {
                        foreach (PermDevice dev in devs)
                        {
                            // devIdentifys is keyed by OID, and devs were fetched by those same
                            // OIDs.
                            DeviceIdentify iden = devIdentifys[dev.OID];
                            dev.DevL1Class = iden.DevL1Class;
                            dev.ProductName = iden.DevL2Class;

                            dev.Module = iden.Module;
                            dev.Vendor = iden.Vendor;
                            dev.Wireless = iden.Wireless;
                            dev.IsSupport = iden.Support;
                            dev.IsCustom = false;

                            PermDeviceAccess.UpdateDevice(dev);
                        }
                    }
                }

                //修改设备一级分类
                if (customs != null && customs.Any())
                {
                    //通过自定义模型，去设备库中查询一级分类
                    //根据自定义模型，获取这类型下所有的设备，然后更新。
                    List<PermDevice> devs = PermDeviceAccess.GetDevicesByOID(customs.Select(t => t.OID).ToList());
                    foreach (var model in customs)
                    {
                        // For the remaining models, the first-level class is looked up from the
                        // model's DeviceType. A DeviceType containing "switch" in any case, such
                        // as "L2 Switch", marks the model as a switch.
                        string l1Class = DeviceIdentifyAccess.GetL1ClassByL2Class(model.DeviceType);
                        model.DevL1Class = l1Class;
                        model.isSwitch = model.DeviceType.ToLower().Contains("switch");
                        // The sensor list is reset on every run: Ping for all models, plus CPU
                        // load and free memory for switches, which also get ports 1 to 64.
                        model.Sensors = new List<SensorType>
                            {
                                SensorType.Sensor_Ping
                            };

                        if (model.isSwitch)
                        {
                            model.PortStartIndex = 1;
                            model.PortCount = 64;
                            model.Sensors.AddRange(new[] { SensorType.Sensor_CPULoadPercent, SensorType.Sensor_MemoryFreeReal });
                        }
                        CustomDeviceIndentifyAccess.UpdateCustomDevInfo(model);

                        // The devices were fetched once for all remaining OIDs; each model updates
                        // only the devices sharing its OID with the new first-level class.
                        List<PermDevice> list = devs.Where(t => t.OID == model.OID).ToList();
                        if (list != null && list.Any())
                        {
                            foreach (PermDevice dev in list)
                            {
                                dev.DevL1Class = l1Class;
                                PermDeviceAccess.UpdateDevice(dev);
                            }
                        }
                    }
                }
            }
        }
    }
}
