/*
 * Reads and clears per-device, per-SSID wireless client statistics kept in a MongoDB collection.
 * Every method goes through one static collection handle, which the static constructor binds
 * first. SetDataCollection can be called again to rebind it to whatever DataBaseConfig.DataBase
 * returns at that time. Filtered queries run in the database and are then deduplicated or sorted
 * in memory, while GetAllClientStaticInfo loads everything and groups it in memory.
 * ClientOriginalTraffic is a separate record of packet and byte counters stamped with a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Driver;
using MongoDB.Driver.Linq;
using MongoDB.Driver.Builders;

namespace RennoNor.MitaLix.CoreServerData
{
    public class WirelessClientStaticsInfoAccess
    {
        private static MongoCollection<WirelessClientStatics> dataCollection;

        static WirelessClientStaticsInfoAccess()
        {
            SetDataCollection();
        }

        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<WirelessClientStatics>("Snr_WirelessClientStatic_Info");
        }

        /// <summary>
        /// 获取一个设备的所有统计过的SSID
        /// </summary>
        /// <param name="devId">设备Id</param>
        /// <returns></returns>
        public static List<string> GetSSIDListOfDev(string devId)
        {
            // An empty device id gives null, not an empty list, so callers must check for null.
            if (string.IsNullOrEmpty(devId)) return null;
            var query = from info in dataCollection.AsQueryable<WirelessClientStatics>()
                        where info.DevId == devId
                        select info.SSID;
            var result = MongoDBOP.DBToList(query);
            
            // Each statistics record repeats its SSID, so duplicates are removed in memory after
            // every matching SSID has been fetched; for example A, A, B becomes A, B.
            if (result != null && result.Any())
                result = result.Distinct().ToList();

            return result;
        }

        /// <summary>
        /// 获取最近的统计结果:devid,ssid,最近时间
        /// </summary>
        /// <returns></returns>
        public static List<WirelessClientStatics> GetAllClientStaticInfo()
        {
            // Loads the whole collection, groups by DevId and then by SSID, and keeps the record
            // with the latest ExecTime in each group. For example, dev1/A at 10:00 and 11:00 plus
            // dev1/B at 9:00 gives two records: A at 11:00 and B at 9:00.
            return (from s in MongoDBOP.DBFindAll(dataCollection)
                    group s by s.DevId).Select(g1 =>
                                                g1.GroupBy(g1e => g1e.SSID).Select(g2 =>
                                                                                    g2.OrderByDescending(s => s.ExecTime).First()))
                    .SelectMany(t => t)
                    .ToList();
        }



        /// <summary>
        /// 获取某设备某SSID的客户端流量统计最近Count个信息
        /// </summary>
        /// <param name="devId">设备Id</param>
        /// <param name="ssid">广播的无线SSID，默认没有广播，None是自定义的，</param>
        /// <param name="count">返回的最近记录数</param>
        /// <returns></returns>
        public static List<WirelessClientStatics> GetTopnClientStaticInfoByDevId(string devId, string ssid, int count)
        {
            if (string.IsNullOrEmpty(devId)) return null;
            var query = from s in dataCollection.AsQueryable<WirelessClientStatics>()
                        where s.DevId == devId && s.SSID == ssid
                        select s;
            var result = MongoDBOP.DBToList(query);
            // Sorting and Take run in memory over all matching records. A count of zero or less
            // yields an empty list, but no matches at all yields null.
            if (result != null && result.Any())
                return result.OrderByDescending(s => s.ExecTime).Take(count).ToList();
            return null;
        }

        public static void RemoveAll()
        {
            // Requests an unacknowledged write concern, so the removal is not confirmed by the
            // server before the call returns.
            MongoDBOP.DBRemoveAll(dataCollection, WriteConcern.Unacknowledged);   
        }
    }


    /// <summary>
    /// 原始数据，访问用
    /// </summary>
    public class ClientOriginalTraffic
    {
        public string _id { get; set; }

        public double RxPackets { get; set; }
        public double TxPackets { get; set; }
        public double RxBytes { get; set; }
        public double TxBytes { get; set; }

        /// <summary>
        /// The stored time is read back converted to local time.
        /// </summary>
        [MongoDB.Bson.Serialization.Attributes.BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime ExecTime { get; set; }       //时间序列
    }
}
