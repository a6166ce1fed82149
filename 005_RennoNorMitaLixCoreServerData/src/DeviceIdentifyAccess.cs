/*
 * Device identification records from MongoDB, looked up by OID, model or class. GetAllIdentify
 * loads the whole collection once into a static list, and every lookup filters that list in memory
 * rather than querying. Save and Update write to the collection without touching the cached list,
 * so lookups keep returning the list loaded on first use; GetAllIdentifyTool reads the collection
 * directly each time. Most lookups return null when given a null or empty key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Driver;

namespace RennoNor.MitaLix.CoreServerData
{
    public class DeviceIdentifyAccess
    {
        private static MongoCollection<DeviceIdentify> dataCollection = null;

        /// <summary>
        /// Shared cache of every record, null until the first GetAllIdentify call fills it.
        /// </summary>
        private static List<DeviceIdentify> identifys = null;

        static DeviceIdentifyAccess()
        {
            SetDataCollection();
        }

        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<DeviceIdentify>("Bas_DeviceIdentify");
        }

        /// <summary>
        /// Assigns a new Mongo id only when none is set, then inserts; a null record is ignored.
        /// </summary>
        public static void Save(DeviceIdentify identifyInfo)
        {
            if (identifyInfo != null)
            {
                if (string.IsNullOrEmpty(identifyInfo._id))
                {
                    identifyInfo._id = Helper.GetMongoId();
                }

                MongoDBOP.DBInsert(dataCollection, identifyInfo);
            }
        }

        /// <summary>
        /// Hands the record to MongoDBOP.DBSave; a null record is ignored.
        /// </summary>
        public static void Update(DeviceIdentify identifyInfo)
        {
            if (identifyInfo != null)
            {
                MongoDBOP.DBSave(dataCollection, identifyInfo);
            }
        }

        public static Dictionary<string, DeviceIdentify> GetIdentifyDic(List<string> oids)
        {
            if (oids != null && oids.Any())
            {
                // If several entries share an OID, the first in stored order is used. OIDs with
                // no entry are simply absent from the result.
                oids = oids.Distinct().ToList();
                var allIdentifys = GetAllIdentify();
                return allIdentifys.Where(t => oids.Contains(t.OID)).GroupBy(t => t.OID).ToDictionary(g => g.Key, g => g.First());
            }

            // Null, not an empty dictionary, when no OIDs are given.
            return null;
        }

        public static string GetModuleByOid(string oid)
        {
            if (!string.IsNullOrEmpty(oid))
            {
                var allIdentifys = GetAllIdentify();
                // Uses the first cached record with the OID; null if none matches.
                return allIdentifys.Where(s => s.OID == oid).Select(s => s.Module).FirstOrDefault();
            }

            return null;
        }

        public static string GetExtensionNameByOid(string oid)
        {
            if (!string.IsNullOrEmpty(oid))
            {
                var allIdentifys = GetAllIdentify();
                // The backup extension comes from the first cached record with the OID; null if
                // none matches.
                return allIdentifys.Where(s => s.OID == oid).Select(s => s.CfgBakExt).FirstOrDefault();
            }

            return null;
        }

        public static DeviceIdentify GetDeviceIdentifyByOid(string oid)
        {
            if (!string.IsNullOrEmpty(oid))
            {
                var allIdentifys = GetAllIdentify();
                return allIdentifys.Where(t => t.OID == oid).FirstOrDefault();
            }

            return null;
        }

        public static DeviceIdentify GetDeviceIdentifyByModel(string model)
        {
            if (!string.IsNullOrEmpty(model))
            {
                var allIdentifys = GetAllIdentify();
                // Only records marked Support match, so an unsupported model gives null even if a
                // record exists.
                return allIdentifys.FirstOrDefault(t => t.Module == model && t.Support);
            }

            return null;
        }

        public static List<DeviceIdentify> GetAllIdentify()
        {
            // Loaded once; later calls return the same list instance, so a caller that changes it
            // changes the cache.
            if (identifys == null)
            {
                identifys = MongoDBOP.DBToList(MongoDBOP.DBFindAll(dataCollection));
            }
            return identifys;
        }

        public static List<DeviceIdentify> GetAllIdentifyTool()
        {
            // Skips the cache and reads the collection on every call.
            return MongoDBOP.DBToList(MongoDBOP.DBFindAll(dataCollection));
        }

        public static List<MiniIdentify> GetMiniIdentifyByOids(List<string> oids)
        {
            if (oids != null && oids.Any())
            {
                var identifys = GetAllIdentify();

                // Not deduplicated: each matching record yields one entry, so an OID stored twice
                // appears twice.
                var allIdentify = identifys.Where(s => oids.Contains(s.OID)).Select(s => new MiniIdentify
                {
                    OID = s.OID,
                    ExtensionName = s.CfgBakExt,
                    DefaultExt = s.SupportDefaultExt
                });

                return allIdentify.ToList();
            }

            return null;
        }

        public static List<string> GetVendors()
        {
            // Sorted by vendor before duplicates are removed.
            var deviceVendors = GetAllIdentify().OrderBy(s => s.Vendor).Select(s => s.Vendor);
            return deviceVendors.Distinct().ToList();
        }

        public static List<string> GetOIDOfIdentify()
        {
            // Only supported records count, ordered by OID before duplicates are dropped.
            var supportOids = GetAllIdentify().Where(m => m.Support).OrderBy(m => m.OID).Select(m => m.OID);
            List<string> oids = supportOids.ToList();
            if (oids != null && oids.Any())
            {
                oids = oids.Distinct().ToList();
            }

            return oids;
        }

        public static List<string> GetDevL1Class()
        {
            // Takes the class of every record in cached order; after Distinct a missing class can
            // still appear once as null.
            var devClass = GetAllIdentify().Select(d => d.DevL1Class);
            var devL1Class = devClass.ToList();
            if (devL1Class != null)
            {
                devL1Class = devL1Class.Distinct().ToList();
            }

            return devL1Class;
        }

        public static List<string> GetTotalDevL2Class()
        {
            // Same as GetDevL1Class but for the second-level class.
            var devClass = GetAllIdentify().Select(d => d.DevL2Class);
            var devL1Class = devClass.ToList();
            if (devL1Class != null)
            {
                devL1Class = devL1Class.Distinct().ToList();
            }

            return devL1Class;
        }

        public static string GetL1ClassByL2Class(string l2class)
        {
            if (!string.IsNullOrEmpty(l2class))
            {
                // First record whose L2 class matches decides; null if none matches.
                var devClass = GetAllIdentify().Where(d => d.DevL2Class == l2class).Select(d => d.DevL1Class).FirstOrDefault();
                return devClass;
            }

            // A null or empty argument is returned unchanged.
            return l2class;
        }

        public static bool SupportSensor(string oid, SensorType sensor)
        {
            // Only the first record with the OID is checked; no record or a null sensor list gives
            // false.
            List<SensorType> sensors = GetAllIdentify().Where(df => df.OID == oid).Select(df => df.Sensors).FirstOrDefault();

            return (sensors != null && sensors.Contains(sensor));
        }
        public static List<string> GetSupportSensor(List<string> oids, SensorType type)
        {
            if (oids != null && oids.Any())
            {
                var allIdentifys = GetAllIdentify();
                // Returns each requested OID once if some record for it lists the sensor type;
                // OIDs without such a record are left out.
                return allIdentifys.Where(t => oids.Contains(t.OID) && t.Sensors.Contains(type)).Select(t => t.OID).Distinct().ToList();
            }

            return null;
        }
    }
}
