/*
 * Parses the embedded dbVersion XML resource into per-version MongoDB collection change steps and
 * offers queries that slice those steps by version range and table name. A single lazily built
 * DBManage holds all parsed state in static fields: the Database entries, a map from GetMd5 keys
 * to version numbers, the minimum version and the highest version seen. Each Database has a
 * version and, per table name, an ordered list of TableAction items: change a column to a new
 * name, add or remove a column, add an index or drop one. A version window from GetOrderlyDBbyVer
 * can be narrowed with GetDBbyTables and read per table with GetActionsByTable.
 * TableAction.GetBsonValue turns an ADD item's default text into a typed BsonValue.
 */
using RennoNor.MitaLix.Common;
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Xml;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Options;
using MongoDB.Driver;
using MongoDB.Driver.Builders;

namespace RennoNor.MitaLix.CoreServerInitialize
{
    /// <summary>
    /// The constructor is private, so the only instance is the one built on first access to
    /// Singleton.
    /// </summary>
    [Obsolete]
    public class DBManage
    {
        /// <summary>
        /// Runs LoadFile, then makes sure the MinVersion value has an entry in the versions map
        /// even when no Database element carries that version.
        /// </summary>
        private DBManage() 
        {
            try
            {
                dbVersions = new Dictionary<string, int>();
                dbs = new List<Database>();
                LoadFile();
                // The key comes from VersionBuilder.GetMd5 applied to the version's decimal text,
                // the same key form LoadFile uses for each Database version.
                var md5 = VersionBuilder.GetMd5(minVersion.ToString());
                if (!dbVersions.ContainsKey(md5))
                {
                    dbVersions.Add(md5,minVersion);
                }
            }
            catch (Exception e)
            {
                // Any exception, including one from a malformed resource or a repeated version, is
                // only printed, and Singleton still hands out this instance with whatever LoadFile
                // had filled in before the failure.
                System.Console.WriteLine("DBManage Error:\n" + e.Message);
            }
        }

        /// <summary>
        /// Walks MongoDB/Database/Table/Item elements in document order, building one Database per
        /// versioned Database element and one TableAction per accepted Item.
        /// </summary>
        private void LoadFile() 
        {
            doc = new XmlDocument();
            doc.LoadXml(RennoNor.Veldetia.CoreServerInitialize.Properties.Resources.dbVersion);
            XmlElement root = doc.SelectSingleNode("//" + rootNode) as XmlElement;
            int min;
            // A missing or non-numeric MinVersion leaves min at 0, which also becomes the starting
            // value for DBVersion.
            int.TryParse(root.GetAttribute(minVersionAttr),out min);
            DBVersion = min;
            minVersion = min;
            // Database elements are read relative to the root.
            XmlNodeList dbNodes = root.SelectNodes(databaseNode);
            if (dbNodes == null)
            {
                return;
            }
            foreach (XmlNode db in dbNodes)
            {
                Database database = new Database();
                var dbElement = db as XmlElement;
                database.dbName = dbElement.GetAttribute(nameAttr);
                string version = dbElement.GetAttribute(versionAttr);
                // A Database element without a Version attribute is skipped entirely: no versions
                // entry, no tables, not added to dbs.
                if (!string.IsNullOrEmpty(version))
                {
                    int v = 0;
                    int.TryParse(version, out v);
                    database.version = v;
                    // Two Database elements with the same version make Add throw, which stops
                    // loading and lands in the constructor's catch.
                    dbVersions.Add(VersionBuilder.GetMd5(v.ToString()),v);
                    // DBVersion ends as the largest of MinVersion and every Database version, e.g.
                    // MinVersion 3 with Databases at 5 and 4 gives 5.
                    DBVersion = Math.Max(database.version, DBVersion);
                    XmlNodeList tableNodes = db.SelectNodes(tableNode);
                    if (tableNodes != null)
                    {
                        // Keyed by table name; a Table repeated with the same Name inside one
                        // Database makes the later Add throw.
                        database.tables = new Dictionary<string, List<TableAction>>();
                        foreach (XmlNode table in tableNodes)
                        {
                            string tbName = (table as XmlElement).GetAttribute(nameAttr);
                            if (!string.IsNullOrEmpty(tbName))
                            {
                                XmlNodeList items = table.SelectNodes(itemNode);
                                List<TableAction> action = new List<TableAction>();
                                if (items != null)
                                {
                                    foreach (XmlNode item in items)
                                    {
                                        TableAction ta = new TableAction();
                                        var ele = item as XmlElement;
                                        var atype = ele.GetAttribute(actionAttr);
                                        if (!string.IsNullOrEmpty(atype))
                                        {
                                            ActionType type;
                                            // Enum.TryParse here is case-sensitive and also
                                            // accepts numeric text, so "3" parses as ADD.
                                            if (Enum.TryParse(atype, out type))
                                            {
                                                ta.version = v;
                                                ta.action = type;
                                                // An UPDATE item is kept only when the Column
                                                // attribute exists, NewColumn exists and is
                                                // non-empty, and the two differ; each continue drops
                                                // the item before it reaches action.Add.
                                                if (type == ActionType.UPDATE) 
                                                {
                                                    if (ele.Attributes[columnAttr] == null)
                                                    {
                                                        continue;
                                                    }
                                                    var col = ele.GetAttribute(columnAttr);
                                                    if (ele.Attributes[newColumnAttr] == null)
                                                    {
                                                        continue;
                                                    }
                                                    var ncol = ele.GetAttribute(newColumnAttr);
                                                    if (string.IsNullOrEmpty(ncol))
                                                    {
                                                        continue;
                                                    }
                                                    if (col == ncol)
                                                    {
                                                        continue;
                                                    }
                                                    ta.column = col;
                                                    ta.newColumn = ncol;
                                                }
                                                else if (type == ActionType.ADD || type == ActionType.REMOVE)
                                                {
                                                    // ADD and REMOVE need the Column attribute to exist,
                                                    // though it may be empty; for ADD a missing
                                                    // DefaultValue or ValueType reads as an empty
                                                    // string.
                                                    if (ele.Attributes[columnAttr] == null)
                                                    {
                                                        continue;
                                                    }
                                                    var col = ele.GetAttribute(columnAttr);
                                                    ta.column = col;
                                                    if (type == ActionType.ADD)
                                                    {
                                                        ta.defaultValue = ele.GetAttribute(defaultValueAttr);
                                                        ta.valueType = ele.GetAttribute(valueTypeAttr);
                                                    }
                                                }
                                                else if (type == ActionType.ADDINDEX)
                                                {
                                                    // An ADDINDEX item needs at least one key list; the
                                                    // lists are split on commas without trimming, so "a,
                                                    // b" yields "a" and " b".
                                                    var ascend = ele.GetAttribute(ascendAttr);
                                                    var descend = ele.GetAttribute(descendAttr);
                                                    if (string.IsNullOrEmpty(ascend) && string.IsNullOrEmpty(descend))
                                                    {
                                                        continue;
                                                    }
                                                    if (!string.IsNullOrEmpty(ascend))
                                                    {
                                                        ta.ascend = ascend.Split(',').ToArray();
                                                    }
                                                    if (!string.IsNullOrEmpty(descend))
                                                    {
                                                        ta.descend = descend.Split(',').ToArray();
                                                    }
                                                    ta.indexName = ele.GetAttribute(indexNameAttr);
                                                    var unique = ele.GetAttribute(uniqueAttr);
                                                    // Any non-empty Unique value other than "false" in
                                                    // any casing counts as unique, e.g. "0" or "no" both
                                                    // give true; absent gives false.
                                                    ta.unique = (string.IsNullOrEmpty(unique) ? false : (unique.ToLower() == "false" ? false : true));
                                                }
                                                else if (type == ActionType.DELINDEX)
                                                {
                                                    // Unlike ADDINDEX, each attribute is trimmed as a
                                                    // whole, and a drop needs an index name or at least
                                                    // one key list.
                                                    var name = ele.GetAttribute(indexNameAttr).Trim();
                                                    var ascend = ele.GetAttribute(ascendAttr).Trim();
                                                    var descend = ele.GetAttribute(descendAttr).Trim();
                                                    if (string.IsNullOrEmpty(ascend) && string.IsNullOrEmpty(descend) && string.IsNullOrEmpty(name))
                                                    {
                                                        continue;
                                                    }
                                                    if (!string.IsNullOrEmpty(name))
                                                    {
                                                        ta.indexName = name;
                                                    }
                                                    if (!string.IsNullOrEmpty(ascend))
                                                    {
                                                        ta.ascend = ascend.Split(',').ToArray();
                                                    }
                                                    if (!string.IsNullOrEmpty(descend))
                                                    {
                                                        ta.descend = descend.Split(',').ToArray();
                                                    }
                                                }
                                            }
                                            // Items whose Action attribute is empty never get
                                            // here; the continue statements above also bypass this
                                            // Add.
                                            action.Add(ta);
                                        }
                                    }
                                }
                                if (action.Any())
                                {
                                    database.tables.Add(tbName, action);
                                }
                            }
                        }
                    }
                    if(database.tables.Any())
                    {
                        dbs.Add(database);
                    }
                }
            }
        }

        public static List<String> tbNames { get; set; }

        /// <summary>
        /// Returns the live static dictionary, not a copy, mapping each GetMd5 key to its version
        /// number.
        /// </summary>
        public Dictionary<string,int> versions
        {
            get
            {
                return dbVersions;
            }
        }

        /// <summary>
        /// Highest version found while loading; see the worked example in LoadFile.
        /// </summary>
        public int DBVersion { get; private set; }
        public int MinVersion { get { return minVersion; } }

        /// <summary>
        /// Returns Databases with min &lt; version &lt;= max in ascending version order, e.g.
        /// versions 2, 3, 5 with max 5 and min 2 give [3, 5]; returns null when min is 0 or less or
        /// max is not above min.
        /// </summary>
        public List<Database> GetOrderlyDBbyVer(int max, int min)
        {
            if (min > 0 && max > min)
            {
                return dbs.Where(t => t.version <= max && t.version > min).OrderBy(t => t.version).ToList();
            }
            return null;
        }

        /// <summary>
        /// Distinct table names across the given Databases; dbList must be non-null, so a null
        /// result from GetOrderlyDBbyVer has to be checked first.
        /// </summary>
        public List<string> GetTablebyDB(List<Database> dbList)
        {
            return dbList.Select(t => t.tables).SelectMany(t => t.Keys).Distinct().ToList();
        }

        /// <summary>
        /// Distinct versions of the given Databases, ascending.
        /// </summary>
        public List<int> GetVersionbyDB(List<Database> dbList)
        {
            return dbList.Select(t => t.version).Distinct().OrderBy(t => t).ToList();
        }

        /// <summary>
        /// Concatenates the named table's actions across Databases in ascending version, keeping
        /// file order within a version since OrderBy is stable; returns null for an empty name or a
        /// null or empty list.
        /// </summary>
        public List<TableAction> GetActionsByTable(string tbName, List<Database> dbList)
        {
            if (!string.IsNullOrEmpty(tbName) && dbList != null && dbList.Any())
            {
                return dbList.OrderBy(t => t.version).SelectMany(t => t.tables).Where(k => k.Key == tbName).SelectMany(t => t.Value).ToList();
            }
            return null;
        }

        /// <summary>
        /// Builds new Database objects holding only the tables named in tbs (the TableAction lists
        /// are shared, not copied) and drops those left with none.
        /// </summary>
        public List<Database> GetDBbyTables(List<string> tbs, List<Database> dbList) 
        {
            if (tbs != null && tbs.Any() && dbList != null && dbList.Any())
            {
                return dbList.Select(d =>
                {
                    return new Database()
                    {
                        dbName = d.dbName,
                        version = d.version,
                        tables = d.tables != null && d.tables.Any() ? d.tables.Where(t => tbs.Contains(t.Key)).ToDictionary(t => t.Key, t => t.Value) : new Dictionary<string, List<TableAction>>()
                    };
                }).Where(t => t.tables.Any()).ToList();
            }
            // With tbs null or empty, nothing is filtered and the same dbList instance, possibly
            // null, comes back.
            return dbList;
        }

        #region value
        private const string rootNode = "MongoDB";
        private const string databaseNode = "Database";
        private const string minVersionAttr = "MinVersion";
        private const string tableNode = "Table";
        private const string nameAttr = "Name";
        private const string versionAttr = "Version";
        private const string itemNode = "Item";
        private const string actionAttr = "Action";
        private const string columnAttr = "Column";
        private const string newColumnAttr = "NewColumn";
        private const string defaultValueAttr = "DefaultValue";
        private const string valueTypeAttr = "ValueType";
        private const string ascendAttr = "Ascend";
        private const string descendAttr = "Descend";
        private const string uniqueAttr = "Unique";
        private const string indexNameAttr = "IndexName";
        public const string DBVersionKey = "DatabaseVersion";
        /// <summary>
        /// All parsed state is static, shared through the single DBManage instance and filled by
        /// its constructor.
        /// </summary>
        private static List<Database> dbs= null;
        private static int minVersion;
        private static Dictionary<string, int> dbVersions;
        private static XmlDocument doc ;
        private static DBManage dbmanage = null;

        /// <summary>
        /// Built lazily with a plain null check on first read.
        /// </summary>
        public static DBManage Singleton
        {
            get
            {
                if (dbmanage == null)
                {
                    dbmanage = new DBManage();
                }
                return dbmanage;
            }
        }

        #endregion value
    }
    /// <summary>
    /// One versioned Database element: its name, version and accepted actions per table name.
    /// </summary>
    public class Database
    {
        public string dbName { get; set; }
        public int version { get; set; }
        public Dictionary<string, List<TableAction>> tables { get; set; }
    }
    /// <summary>
    /// Item Action attribute values map to these names, or to their numbers through Enum.TryParse.
    /// </summary>
    public enum ActionType
    {
        REMOVE = 1,
        UPDATE = 2,
        ADD = 3,
        ADDINDEX = 4,
        DELINDEX = 5
    }
    /// <summary>
    /// One accepted Item; which fields are set depends on action, as LoadFile fills only those its
    /// branch reads.
    /// </summary>
    public class TableAction
    {
        public int version {get;set;}
        public ActionType action { get; set; }
        public String column { get; set; }
        public string newColumn { get; set; }
        public string defaultValue { get; set; }
        public string valueType { get; set; }
        public string indexName { get; set; }
        public string[] ascend { get; set; }
        public string[] descend { get; set; }
        public bool unique { get; set; }
        /// <summary>
        /// Converts defaultValue by valueType; an empty defaultValue yields BsonNull, and an
        /// unrecognised valueType keeps the text as a BSON string.
        /// </summary>
        public BsonValue GetBsonValue() 
        {
            BsonValue vale = BsonValue.Create(BsonNull.Value);
            if (!string.IsNullOrEmpty(defaultValue)) 
            {
                vale = defaultValue;
                if (valueType == "Int32")
                {
                    vale = vale.ToInt32();
                }
                if (valueType == "Int64")
                {
                    vale = vale.ToInt64();
                }
                else if (valueType == "Double")
                {
                    vale = vale.ToDouble();
                }
                else if (valueType == "Boolean")
                {
                    // Only "true" or "True" give true; "TRUE", "1" and anything else give false.
                    vale = defaultValue == "true" || defaultValue == "True" ? true : false;
                }
                else if (valueType == "BsonDocument")
                {
                    vale = BsonDocument.Parse(defaultValue);
                }
                else if (valueType == "String")
                {
                    vale = vale.ToString();
                }
                else if (valueType == "DateTime")
                {
                    try
                    {
                    DateTime date = DateTime.Parse(defaultValue);
                    vale = date.ToLocalTime();
                    }
                    catch
                    {
                        vale = BsonValue.Create(default(DateTime));
                    }
                }
                else if (valueType == "Array")
                {
                    // Produces a BSON array of the comma-separated pieces, all kept as strings and
                    // not trimmed.
                    string[] strs = defaultValue.Split(',');
                    vale = BsonValue.Create(strs);
                }
            }
            return vale;
        }
    }
}
