/*
 * Static access to per-device syslog records in the "Snr_SysLog" MongoDB collection, bound by the
 * static constructor from DataBaseConfig.DataBase. Records are inserted singly or in batches and
 * read by device ids, optionally only the newest by ExecTime. They can be counted or searched
 * through a caller's IMongoQuery or MongoSearch, and deleted by device with an optional write
 * concern. Both DeleteByDevId overloads build a DevId query and share the private Remove.
 */
using System.Collections.Generic;
using RennoNor.MitaLix.Common;
using MongoDB.Driver;
using MongoDB.Driver.Linq;
using System.Linq;
using MongoDB.Bson;
using MongoDB.Driver.Builders;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Syslog 日志类
    /// </summary>
    public class SyslogSensorAccess
    {
        static MongoCollection<SyslogSensor> dataCollection;

        /// <summary>
        /// 构造函数 
        /// </summary>
        static SyslogSensorAccess()
        {
            SetDataCollection();
        }

        /// <summary>
        /// 设置数据集合
        /// </summary>
        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<SyslogSensor>("Snr_SysLog");
        }

        /// <summary>
        /// 保存设备日志
        /// </summary>
        /// <param name="sensorInfo"></param>
        public static void SaveSensor(SyslogSensor sensorInfo)
        {
            if (sensorInfo != null)
            {
                if (string.IsNullOrEmpty(sensorInfo._id))
                {
                    // A single record with no id gets a fresh Mongo id here; the batch path,
                    // SaveSensors, assigns none.
                    sensorInfo._id = Helper.GetMongoId();
                }

                MongoDBOP.DBInsert<SyslogSensor>(dataCollection, sensorInfo);
            }
        }

        public static void SaveSensors(List<SyslogSensor> datas)
        {
            if (datas != null && datas.Any())
            {
                MongoDBOP.DBBatchInsert<SyslogSensor>(dataCollection, datas);
            }
        }

        /// <summary>
        /// 根据设备ID获取设备日志
        /// </summary>
        /// <returns></returns>
        public static List<SyslogSensor> GetSyslogSensors(List<string> devIds)
        {
            // A null or empty device list returns null, not an empty list.
            if (devIds == null || !devIds.Any())
            {
                return null;
            }

            IQueryable<SyslogSensor> query = from t in dataCollection.AsQueryable<SyslogSensor>()
                               where devIds.Contains(t.DevId)
                               select t;

            return MongoDBOP.DBToList<SyslogSensor>(query);
        }

        /// <summary>
        /// 根据设备ID获取最近日志
        /// </summary>
        /// <param name="devIds"></param>
        /// <param name="recNum"></param>
        /// <returns></returns>
        public static List<SyslogSensor> GetLatelySyslogs(List<string> devIds, int recNum)
        {
            // A recNum of zero or less is treated like an empty device list and gives null.
            if (devIds == null || !devIds.Any() || recNum <= 0)
            {
                return null;
            }

            // Records of all listed devices are merged, sorted with the newest ExecTime first,
            // then cut to recNum. For example, with devices A and B holding 4 and 3 logs and
            // recNum 5, the 5 latest of all 7 come back, not 5 per device.
            IQueryable<SyslogSensor> query = (from t in dataCollection.AsQueryable<SyslogSensor>()
                                where devIds.Contains(t.DevId)
                                orderby t.ExecTime descending
                                select t).Take(recNum);

            return MongoDBOP.DBToList<SyslogSensor>(query);
        }
        /// <summary>
        /// 根据查询条件获取日志数量
        /// </summary>
        /// <returns></returns>
        public static long GetCountByQuery(IMongoQuery query)
        {
            return MongoDBOP.DBCount<SyslogSensor>(dataCollection, query);
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="mongoSearch"></param>
        /// <param name="page"></param>
        /// <returns></returns>
        public static List<SyslogSensor> Search(MongoSearch mongoSearch, ref MongoPage page)
        {
            // page is passed on by reference, so any change mongoSearch.Search makes to it reaches
            // the caller.
            return mongoSearch.Search<SyslogSensor>(dataCollection, ref page);
        }

        /// <summary>
        /// Deletes every log of the device.
        /// </summary>
        public static void DeleteByDevId(string devId, WriteConcern writeConcern)
        {
            // The filter names the field as the string "DevId", so a rename of the DevId property
            // has to be mirrored here and in the list overload.
            Remove(Query.EQ("DevId", devId), writeConcern);
        }

        /// <summary>
        /// Deletes every log of these devices.
        /// </summary>
        public static void DeleteByDevId(List<string> devIds, WriteConcern writeConcern)
        {
            Remove(Query.In("DevId", new BsonArray(devIds)), writeConcern);
        }

        private static void Remove(IMongoQuery query, WriteConcern writeConcern)
        {
            // A null write concern picks the DBRemove overload that takes none; otherwise the
            // given concern is passed through.
            if (writeConcern == null)
            {
                MongoDBOP.DBRemove(dataCollection, query);
            }
            else
            {
                MongoDBOP.DBRemove(dataCollection, query, writeConcern);
            }
        }
    }
}
