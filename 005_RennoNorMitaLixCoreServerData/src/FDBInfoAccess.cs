/*
 * Reads and writes FDBInfo entries in the Snr_FDBInfo collection through static methods. The
 * static constructor binds the collection once, and SetDataCollection can be called again to
 * rebind it after DataBaseConfig.DataBase changes. Queries run as LINQ over the collection, and
 * MongoDBOP.DBToList materializes the results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Driver.Linq;
using MongoDB.Bson;
using MongoDB.Driver;
using MongoDB.Driver.Builders;

namespace RennoNor.MitaLix.CoreServerData
{
    public class FDBInfoAccess
    {
        private static MongoDB.Driver.MongoCollection<FDBInfo> dataCollection;

        static FDBInfoAccess()
        {
            SetDataCollection();
        }

        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<FDBInfo>("Snr_FDBInfo");
        }

        //该设备Id是否已经被添加过fdb信息
        public static List<FDBInfo> GetInfo(string devId)
        {
            IQueryable<FDBInfo> _result = null;

            // A null or empty devId returns null without querying.
            if (!string.IsNullOrEmpty(devId))
            {
                _result = from info
                          in dataCollection.AsQueryable<FDBInfo>()
                          where info.DevId == devId
                          select info;

                return MongoDBOP.DBToList(_result);
            }

            return null;
        }

        public static void SaveInfo(FDBInfo info)
        {
            if (info != null)
            {
                // A missing _id gets a fresh one from Helper.GetMongoId before the insert, so the
                // caller's object carries the stored id afterwards.
                if (string.IsNullOrEmpty(info._id))
                {
                    info._id = Helper.GetMongoId();
                }
                MongoDBOP.DBInsert(dataCollection, info);
            }
        }

        public static void UpdateInfo(FDBInfo info)
        {
            // Entries without an _id are ignored here; SaveInfo is the path that assigns one.
            if (info != null && !string.IsNullOrEmpty(info._id))
            {
                MongoDBOP.DBSave(dataCollection, info);
            }
        }

        //获取fdbInfo表中所有设备
        public static List<string> GetDevIds()
        {
            IQueryable<String> _result = from info
                      in dataCollection.AsQueryable<FDBInfo>()
                      select info.DevId;

            var list = MongoDBOP.DBToList(_result);

            if (list != null && list.Any())
            {
                // The projection returns one DevId per entry, so a device with many entries
                // appears many times. Distinct runs in memory to collapse them.
                list = list.Distinct().ToList();
            }


            return list;
           
        }

        /// <summary>
        /// The forwarding entry of the device's port; null when there is none.
        /// </summary>
        public static FDBInfo GetPortFDBInfo(string devId, int port)
        {
            var query = from t in dataCollection.AsQueryable<FDBInfo>()
                        where t.DevId == devId && t.Port == port
                        select t;
            List<FDBInfo> infos = MongoDBOP.DBToList(query);
            // Several entries can match a device and port, and only the first one returned is
            // kept.
            return infos != null ? infos.FirstOrDefault() : null;
        }

        /// <summary>
        /// Deletes the forwarding entries of these devices.
        /// </summary>
        public static void DeleteByDevIds(List<string> devIds)
        {
            if (devIds != null && devIds.Any())
            {
                // A single remove with a $in filter deletes every entry whose DevId is in the
                // list. A null or empty list sends nothing.
                MongoDBOP.DBRemove(dataCollection, Query.In("DevId", new BsonArray(devIds)));
            }
        }
    }
}
