/*
 * Stores device events in the "Evt_DeviceEvent" MongoDB collection and reads them back by id. The
 * static constructor binds the collection from DataBaseConfig.DataBase, and calling
 * SetDataCollection again rebinds it to whatever that database is at the time. Save gives an event
 * a new id when it has none before inserting it.
 */
using RennoNor.MitaLix.Common.Tools;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using MongoDB.Driver.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RennoNor.MitaLix.CoreServerData
{
    public class DeviceEventAccess
    {
        static object lockRead = new object();
        static MongoCollection<DeviceEvent> dataCollection;

        static DeviceEventAccess()
        {
            SetDataCollection();
        }

        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<DeviceEvent>("Evt_DeviceEvent");
        }
        /// <summary>
        /// 插入设备事件
        /// </summary>
        /// <param name="e">设备事件</param>
        public static void Save(DeviceEvent e)
        {
            if (e != null)
            {
                if (string.IsNullOrEmpty(e._id))
                {
                    e._id = Helper.GetMongoId();
                }
                MongoDBOP.DBInsert<DeviceEvent>(dataCollection, e);
            }
        }

        /// <summary>
        /// A null id list returns null rather than an empty list, so callers must check for both.
        /// </summary>
        public static List<DeviceEvent> GetEventByIds(List<string> eveIds)
        {
            if (eveIds != null)
            {
                // The Contains on the local list becomes a single query over all the ids, so only
                // events whose _id is in eveIds come back.
                var findRes = dataCollection.AsQueryable()
                    .Where(evt => eveIds.Contains(evt._id));
                return MongoDBOP.DBToList(findRes);
            }
            return null;
        }
    }
}
