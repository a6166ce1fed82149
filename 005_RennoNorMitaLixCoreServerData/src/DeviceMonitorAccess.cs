/*
 * Reads and writes DeviceMonitor records in the collection named by TableName.DevInfo_Monitor. The
 * static constructor binds the shared collection field, and SetDataCollection rebinds it from
 * DataBaseConfig.DataBase. All writes use WriteConcern.Unacknowledged, so they return before the
 * server confirms and the caller never learns of a failed write. Lookups key on the DevId and PBSN
 * pair.
 */
using System;
using System.Collections.Generic;
using RennoNor.MitaLix.Common;
using MongoDB.Bson;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using RennoNor.MitaLix.CoreServerData;
using RennoNor.MitaLix.Common.Tools;
using MongoDB.Driver.Linq;
using System.Linq;
using System.Linq.Expressions;

namespace RennoNor.MitaLix.CoreServerData
{
    public partial class DeviceMonitorAccess
    {
        private static MongoCollection<DeviceMonitor> dataCollection;

        static DeviceMonitorAccess()
        {
            SetDataCollection();
        }

        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<DeviceMonitor>(TableName.DevInfo_Monitor);
        }

        /// <summary>
        /// 保存，首次添加设备的时候使用
        /// </summary>
        /// <param name="devs"></param>
        public static void SaveDeviceMonitors(List<DeviceMonitor> devs)
        {
            // A null or empty list is skipped, so no batch call is made.
            if (devs != null && devs.Any())
            {
                MongoDBOP.DBBatchInsert(dataCollection, devs, WriteConcern.Unacknowledged);
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="dev"></param>
        public static void SaveDeviceMonitor(DeviceMonitor dev)
        {
            if (dev != null)
            {
                MongoDBOP.DBInsert<DeviceMonitor>(dataCollection, dev, WriteConcern.Unacknowledged);
            }
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="monitor"></param>
        public static void UpdateDeviceMonitor(DeviceMonitor monitor)
        {
            // An object without an _id is skipped, so every save here carries its own key.
            if (monitor != null && !string.IsNullOrEmpty(monitor._id))
            {
                MongoDBOP.DBSave<DeviceMonitor>(dataCollection, monitor, WriteConcern.Unacknowledged);
            }
        }

        /// <summary>
        /// 按ID查询
        /// </summary>
        /// <param name="devId"></param>
        /// <returns></returns>
        public static DeviceMonitor GetDeviceMonitorById(string devId)
        {
            // First the serial comes from PermDeviceAccess, then both values must match. A device
            // stored under any other serial is not found.
            return GetDeviceMonitor(devId, PermDeviceAccess.GetPbsnByDevId(devId));
        }

        /// <summary>
        /// 查询
        /// pbsn - Key
        /// devIds - Value
        /// </summary>
        public static Dictionary<string, List<string>> GetDevIdsAndPbsnDic()
        {
            // Groups every document by PBSN: records {A,p1}, {B,p1} and {C,p2} give p1 → [A,B] and
            // p2 → [C]. A null PBSN becomes a null key, and ToDictionary rejects that with an
            // exception.
            return MongoDBOP.DBFindAll<DeviceMonitor>(dataCollection).GroupBy(d => d.PBSN).ToDictionary(k => k.Key, k => k.Select(d => d.DevId).ToList());
        }

        /// <summary>
        /// 获取监控设备总数
        /// </summary>
        /// <returns></returns>
        public static long GetDevCount()
        {
            // Query.Null applies no filter, so every document is counted.
            return MongoDBOP.DBCount(dataCollection, Query.Null);
        }

        public static List<string> GetAllDevIds()
        {
            // Returns one id per document, so a DevId stored under two serials appears twice.
            List<string> ids = MongoDBOP.DBFindAll<DeviceMonitor>(dataCollection).Select(d => d.DevId).ToList();
            return ids;
        }

        public static List<DeviceMonitor> GetAllDevs()
        {
            List<DeviceMonitor> devs = MongoDBOP.DBToList(MongoDBOP.DBFindAll<DeviceMonitor>(dataCollection));
            return devs;
        }

        public static List<DeviceMonitor> GetDevsByIds(List<string> devIds)
        {
            // Null or empty input returns null, not an empty list.
            if (devIds != null && devIds.Any())
            {
                // The driver turns Contains into an $in match on DevId.
                IQueryable<DeviceMonitor> q = dataCollection.AsQueryable().Where(d => devIds.Contains(d.DevId));
                if (q != null)
                {
                    return MongoDBOP.DBToList(q);
                }
            }
            return null;
        }

        /// <summary>
        /// The snapshot of the device reported under the probe serial; null when there is none.
        /// </summary>
        public static DeviceMonitor GetDeviceMonitor(string devId, string pbsn)
        {
            // A null pbsn matches documents whose PBSN is null or missing.
            IQueryable<DeviceMonitor> query = dataCollection.AsQueryable().Where(d => d.DevId == devId && d.PBSN == pbsn);
            List<DeviceMonitor> monitors = MongoDBOP.DBToList(query);
            // If several documents match, the first one returned is used; if none match, the
            // result is null.
            return monitors != null ? monitors.FirstOrDefault() : null;
        }
    }
}
