/*
 * Stores and reads device management history in the Dvc_ManageHistory MongoDB collection. A static
 * constructor binds the shared collection field before first use. Save fills an empty _id and
 * inserts. Both queries filter by device and a half-open time range, and return null rather than
 * an empty list when no device is given.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using RennoNor.MitaLix.CoreServerData;
using MongoDB.Driver;
using MongoDB.Driver.Linq;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 操作设备历史数据访问
    /// </summary>
    public class DeviceManageHistoryAccess
    {
        /// <summary>
        /// Shared by all static methods here, so rebinding it through SetDataCollection affects
        /// every later save and query.
        /// </summary>
        private static MongoCollection<DeviceManageHistory> dataCollection = null;

        static DeviceManageHistoryAccess()
        {
            SetDataCollection();
        }
        /// <summary>
        /// 设置数据集合
        /// </summary>
        public static void SetDataCollection()
        {
            // Reads DataBaseConfig.DataBase at call time, so calling this again points later calls
            // at whichever database it returns then.
            dataCollection = DataBaseConfig.DataBase.GetCollection<DeviceManageHistory>(
                "Dvc_ManageHistory");
        }
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="history"></param>
        public static void Save(DeviceManageHistory history)
        {
            if (history != null)
            {
                // Only a null or empty id is replaced; an id the caller set is kept as is.
                if (string.IsNullOrEmpty(history._id))
                {
                    history._id = Helper.GetMongoId();
                }
                MongoDBOP.DBInsert<DeviceManageHistory>(dataCollection, history);
            }

        }
        /// <summary>
        /// 根据设备ID获取管理历史
        /// </summary>
        /// <param name="devId"></param>
        /// <param name="fromTime"></param>
        /// <param name="toTime"></param>
        /// <returns></returns>
        public static List<DeviceManageHistory> GetHistroyByDeviceId(string devId, DateTime fromTime, DateTime toTime)
        {
            if (!string.IsNullOrEmpty(devId))
            {
                // The range is half-open: with fromTime at 00:00 and toTime at 00:00 the next day,
                // a record at the first midnight matches but one at the second does not.
                IQueryable<DeviceManageHistory> query = dataCollection.AsQueryable().
                     Where(h => h.DevId == devId &&
                     h.CreateTime >= fromTime && h.CreateTime < toTime
                     );

                return MongoDBOP.DBToList<DeviceManageHistory>(query);
            }
            return null;
        }
        /// <summary>
        /// 根据时间获取管理历史
        /// </summary>
        /// <param name="fromTime"></param>
        /// <param name="toTime"></param>
        /// <param name="devIds"></param>
        /// <returns></returns>
        public static List<DeviceManageHistory> GetHistroy(DateTime fromTime, DateTime toTime, List<string> devIds)
        {
            // A missing or empty id list returns null, not an empty list, so callers must check
            // for null.
            if (devIds == null || devIds.Count == 0)
            {
                return null;
            }
            IQueryable<DeviceManageHistory> query = dataCollection.AsQueryable().
                     Where(h => devIds.Contains(h.DevId) &&
                     h.CreateTime >= fromTime && h.CreateTime < toTime
                     );

            return MongoDBOP.DBToList<DeviceManageHistory>(query);

        }
    }
}
