/*
 * Reads and writes wireless switch system information in the Dvc_WLSwitchSysInfo collection. The
 * static constructor binds that collection before any query, and SetDataCollection can rebind it
 * later. Queries are built as LINQ over the collection and run through MongoDBOP.DBToList. They
 * return either device ids or the stored records.
 */
using MongoDB.Driver;
using MongoDB.Driver.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RennoNor.MitaLix.CoreServerData
{
    public class WLSwitchSystemInfoAccess
    {
        static MongoCollection<WLSwitchSystemInfo> dataCollection;
        static WLSwitchSystemInfoAccess()
        {
            SetDataCollection();
        }
        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<WLSwitchSystemInfo>("Dvc_WLSwitchSysInfo");
        }
        /// <summary>
        /// Returns the DevId of every record whose LLDPId equals the argument, so several ids may
        /// come back.
        /// </summary>
        public static List<string> GetDevIdsByLLDPId(string lldpId)
        {
            var query =
                from info in dataCollection.AsQueryable<WLSwitchSystemInfo>()
                where info.LLDPId == lldpId
                select info.DevId;
            return MongoDBOP.DBToList<string>(query);
        }

        public static List<DevSystemInfo> GetDevBaseInfo(List<string> devIds)
        {
            if (devIds != null && devIds.Any())
            {
                // Duplicates are removed first, so the Contains filter gets each id once; for
                // example, [a, a, b] becomes [a, b].
                devIds = devIds.Distinct().ToList();
                // Selects each whole matching record, typed as DevSystemInfo.
                var query = dataCollection.AsQueryable<WLSwitchSystemInfo>().Where(info => devIds.Contains(info.DevId)).Select(info=>info as DevSystemInfo);
                return MongoDBOP.DBToList<DevSystemInfo>(query);
            }
            // Returns null, not an empty list, when no ids are given, so callers must check for
            // null.
            return null;
        }

        public static List<string> GetSupportPanelDevIds()
        {
            // Both flags must hold: isSupport set and SupportPanel true.
            var query = dataCollection.AsQueryable<WLSwitchSystemInfo>().Where(info => info.isSupport && info.SupportPanel == true)
                    .Select(t => t.DevId);
            return MongoDBOP.DBToList<string>(query);
        }

        /// <summary>
        /// Saves a wireless switch's system information; a missing _id is given a new one.
        /// </summary>
        public static void Save(WLSwitchSystemInfo info)
        {
            if (string.IsNullOrEmpty(info._id))
            {
                info._id = Helper.GetMongoId();
            }
            MongoDBOP.DBSave<WLSwitchSystemInfo>(dataCollection, info);
        }
    }
}
