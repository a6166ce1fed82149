/*
 * Stores per-device extra properties in the Mongo collection Dvc_Asset, one document per DeviceID
 * by convention. SaveOrUpdate looks a device up through the single-id GetAppendPropById, then
 * inserts or overwrites. It holds a static lock so the lookup and the write don't interleave with
 * another save in this process. The static constructor sets the collection handle, and calling
 * SetDataCollection again rebinds it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using MongoDB.Driver.Linq;
using RennoNor.MitaLix.Common.Tools;
using RennoNor.MitaLix.CoreServerData;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 设备属性访问
    /// </summary>
    public partial class DevAppendPropAccess{
        private static object lockObj = new object();
        static MongoCollection<DevAppendProp> dataCollection = null;
        static DevAppendPropAccess() {
            SetDataCollection();
        }

        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<DevAppendProp>("Dvc_Asset");
        }

        /// <summary>
        /// A null input or an empty DeviceID is ignored silently. An existing record keeps its _id,
        /// so the new object replaces it whole.
        /// </summary>
        public static void SaveOrUpdate(DevAppendProp prop)
        {
            DevAppendProp exit;
            if (prop!=null&&!String.IsNullOrEmpty(prop.DeviceID))
            {
                lock (lockObj)
                {
                    exit = GetAppendPropById(prop.DeviceID);
                    if (exit == null)
                    {
                        if (prop != null)
                            prop._id = Helper.GetMongoId();
                        MongoDBOP.DBInsert(dataCollection, prop);
                    }
                    else
                    {
                        prop._id = exit._id;
                        MongoDBOP.DBSave(dataCollection, prop);
                    }
                }
            }
        }

        public static List<DevAppendProp> GetAppendPropById(List<string> devIds)
        {
            if (devIds != null && devIds.Any())
            {
                var iquery = dataCollection.AsQueryable().Where(p => devIds.Contains(p.DeviceID));
                return MongoDBOP.DBToList(iquery);
            }
            // Returns null, not an empty list, for a null or empty id list.
            return null;
        }

        /// <summary>
        /// The stored properties of one device, or null when there are none.
        /// </summary>
        public static DevAppendProp GetAppendPropById(string devId)
        {
            var iquery = dataCollection.AsQueryable().Where(p => p.DeviceID == devId);
            List<DevAppendProp> props = MongoDBOP.DBToList(iquery);
            return props != null ? props.FirstOrDefault() : null;
        }
    }
}
