/*
 * Builds and reads rolled-up error-packet statistics per device and port, stored in MongoDB
 * collections, one collection per time level. Merge runs a cascade. The half-hour level is built
 * from raw "Snr_ErrorPacket_Real" samples by MergeReal, the two-hour level from half-hour records,
 * and the day level from two-hour records. Each run groups records by (DevId, Index) inside a
 * window computed by DataResolverHelper and writes one record per group, stamped with the window
 * end, so a level only sees lower-level records that were written before it runs. The query
 * methods pick a level's collection through GetDataCollection. GetDescendingData ranks ports by
 * summed traffic through an aggregation pipeline, and for admins at the half-hour level it serves
 * results from a static cache that CacheDescendingData refreshes under the same lock.
 */
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using MongoDB.Driver.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

#pragma warning disable 1591

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 错包警告 数据操作类
    /// </summary>
    public class ErrorPacketSensorMergeAccess
    {
        #region 查询合并数据
        /// <summary>
        /// 查询合并数据
        /// </summary>
        /// <param name="devId"></param>
        /// <param name="mergeMode"></param>
        /// <returns></returns>
        public static List<ErrorPacketSensorMerge> SearchMerge(string devId, MergeType mergeMode)
        {
            // A null or empty devId returns null rather than an empty list, so callers must handle
            // null.
            if (!string.IsNullOrEmpty(devId))
            {
                MongoCollection<ErrorPacketSensorMerge> dataCollection = GetDataCollection(mergeMode);
                // Matches on device only, with no time bound, and orders oldest first by ExecTime.
                IQueryable<ErrorPacketSensorMerge> data = dataCollection.AsQueryable().Where(sensor => sensor.DevId == devId).OrderBy(sensor => sensor.ExecTime);
                return MongoDBOP.DBToList(data);
            }
            return null;
        }
        #endregion

        #region 根据端口查询合并数据
        /// <summary>
        /// 根据端口查询合并数据
        /// </summary>
        /// <param name="fromTime"></param>
        /// <param name="toTime"></param>
        /// <param name="devId"></param>
        /// <param name="portIndex"></param>
        /// <param name="mergeMode"></param>
        /// <returns></returns>
        public static List<ErrorPacketSensorMerge> SearchMergeDataByPort(DateTime fromTime, DateTime toTime, string devId, int portIndex, MergeType mergeMode)
        {
            if (!string.IsNullOrEmpty(devId))
            {
                MongoCollection<ErrorPacketSensorMerge> dataCollection = GetDataCollection(mergeMode);
                // Both time bounds are inclusive. No OrderBy is applied here, unlike SearchMerge.
                IQueryable<ErrorPacketSensorMerge> data = dataCollection.AsQueryable().Where(sensor => sensor.DevId == devId && sensor.Index == portIndex && sensor.ExecTime >= fromTime && sensor.ExecTime <= toTime);

                return MongoDBOP.DBToList(data);
            }
            return null;
        }
        #endregion

        #region 报警器合并数据
        public static void Merge(DateTime t, MergeType mergeMode)
        {
            // The half-hour level reads raw samples, whose fields (ReceivedDiff, ReceivedSpeed and
            // so on) differ from merged records, so it is built separately.
            if (mergeMode == MergeType.Half)
            {
                MergeReal(t);
                return;
            }

            string sourceCol = "";
            string destCol = "";
            DateTime startTime = DateTime.MinValue;
            DateTime endTime = DateTime.MinValue;

            // The helper fills startTime and endTime by reference; the queries below treat the
            // window as (startTime, endTime].
            DataResolverHelper.SettingDataMergetDateTime(t, mergeMode, ref startTime, ref endTime);

            // Each level reads the collection of the level just below it.
            if (mergeMode == MergeType.TwoH)
            {
                sourceCol = "Snr_ErrorPacket_HalfHour";
                destCol = "Snr_ErrorPacket_TwoHour";
            }
            else if (mergeMode == MergeType.Day)
            {
                sourceCol = "Snr_ErrorPacket_TwoHour";
                destCol = "Snr_ErrorPacket_Day";
            }

            MongoCollection<ErrorPacketSensorMerge> dataCollection = DataBaseConfig.DataBase.GetCollection<ErrorPacketSensorMerge>(sourceCol);
            List<ErrorPacketSensorMerge> items = null;

            //数据读取
            IQueryable<ErrorPacketSensorMerge> lastList = dataCollection.AsQueryable().Where(sensor => sensor.ExecTime > startTime && sensor.ExecTime <= endTime);
            // Start is exclusive and end inclusive, so a lower-level record stamped exactly on a
            // boundary lands in one window only. For example, if a window were (10:00, 12:00],
            // half-hour records stamped 10:30, 11:00, 11:30 and 12:00 are taken, and the one at
            // 10:00 is left to the earlier window.
            if (lastList != null)
            {
                items = MongoDBOP.DBToList(lastList);
            }

            if (items != null && items.Any())
            {
                // One output record is produced per device and port pair in the window.
                var list = items.GroupBy(s => new { s.DevId, s.Index });

                // Counts are added and extremes combine as max of maxes and min of mins. The
                // average is the plain mean of the lower-level averages, so every source record
                // weighs the same: averages 10 and 20 give 15, whatever sample counts lie behind
                // them.
                var data = list.Select(g => new ErrorPacketSensorMerge()
                {
                    Index = g.Key.Index,
                    ReceivedSum = g.Sum(s => s.ReceivedSum),
                    TransmittedSum = g.Sum(s => s.TransmittedSum),

                    ReceivedSpeedMax = g.Max(s => s.ReceivedSpeedMax),
                    ReceivedSpeedMin = g.Min(s => s.ReceivedSpeedMin),
                    ReceivedSpeedAvg = g.Average(s => s.ReceivedSpeedAvg),

                    TransmittedSpeedMax = g.Max(s => s.TransmittedSpeedMax),
                    TransmittedSpeedMin = g.Min(s => s.TransmittedSpeedMin),
                    TransmittedSpeedAvg = g.Average(s => s.TransmittedSpeedAvg),

                    MergeMode = mergeMode,
                    DevId = g.Key.DevId,
                    ExecTime = endTime,
                    IsEffective = true,
                });

                //添加操作
                if (data != null)
                {
                    // Items are enumerated only once here, so each object that gets an _id is the
                    // same one that is inserted.
                    MongoCollection<ErrorPacketSensorMerge> destCollection = DataBaseConfig.DataBase.GetCollection<ErrorPacketSensorMerge>(destCol);
                    foreach (ErrorPacketSensorMerge item in data)
                    {
                        item._id = Helper.GetMongoId();
                        // "ExecTime_1" is the name MongoDB gives by default to an ascending
                        // ExecTime index, so after the first EnsureIndex this check finds the
                        // index and skips creating it.
                        if (destCollection.IndexExistsByName("ExecTime_1") == false)
                        {
                            destCollection.EnsureIndex(new IndexKeysBuilder().Ascending("ExecTime"));
                        }
                        // Records are inserted one by one here, whereas MergeReal inserts its
                        // records as a single batch.
                        MongoDBOP.DBInsert(destCollection, item);
                    }
                }
            }
        }
        private static void MergeReal(DateTime t)
        {
            DateTime startTime = DateTime.MinValue;
            DateTime endTime = DateTime.MinValue;

            DataResolverHelper.SettingDataMergetDateTime(t, MergeType.Half, ref startTime, ref endTime);

            MongoCollection<ErrorPacketSensor> dataCollection = DataBaseConfig.DataBase.GetCollection<ErrorPacketSensor>("Snr_ErrorPacket_Real");
            List<ErrorPacketSensor> items = null;

            //数据读取
            IQueryable<ErrorPacketSensor> lastList = dataCollection.AsQueryable().Where(sensor => sensor.ExecTime > startTime && sensor.ExecTime <= endTime && sensor.IsEffective == true);
            if (lastList != null)
            {
                items = MongoDBOP.DBToList(lastList);
            }

            if (items != null && items.Any())
            {
                var list = items.GroupBy(s => new { s.DevId, s.Index });

                // Per-sample diffs are summed into the totals, and the sample speeds give max, min
                // and mean over the window.
                var data = list.Select(g => new ErrorPacketSensorMerge()
                {
                    Index = g.Key.Index,
                    ReceivedSum = g.Sum(s => s.ReceivedDiff),
                    TransmittedSum = g.Sum(s => s.TransmittedDiff),

                    ReceivedSpeedMax = g.Max(s => s.ReceivedSpeed),
                    ReceivedSpeedMin = g.Min(s => s.ReceivedSpeed),
                    ReceivedSpeedAvg = g.Average(s => s.ReceivedSpeed),

                    TransmittedSpeedMax = g.Max(s => s.TransmittedSpeed),
                    TransmittedSpeedMin = g.Min(s => s.TransmittedSpeed),
                    TransmittedSpeedAvg = g.Average(s => s.TransmittedSpeed),

                    MergeMode = MergeType.Half,
                    DevId = g.Key.DevId,
                    ExecTime = endTime,
                    IsEffective = true,
                });

                //添加操作
                if (data != null && data.Any())
                {
                    // The grouped Select is lazy and creates new objects on each enumeration;
                    // materializing it keeps the ids assigned below on the same objects that the
                    // batch insert writes.
                    List<ErrorPacketSensorMerge> allRecords = data.ToList();

                    MongoCollection<ErrorPacketSensorMerge> destCollection = DataBaseConfig.DataBase.GetCollection<ErrorPacketSensorMerge>("Snr_ErrorPacket_HalfHour");

                    foreach (ErrorPacketSensorMerge item in allRecords)
                    {
                        item._id = Helper.GetMongoId();
                    }

                    // Unlike Merge, the index check runs once per batch rather than once per
                    // record.
                    if (destCollection.IndexExistsByName("ExecTime_1") == false)
                    {
                        destCollection.EnsureIndex(new IndexKeysBuilder().Ascending("ExecTime"));
                    }
                    MongoDBOP.DBBatchInsert(destCollection, allRecords);
                }
            }
        }
        #endregion

        #region 合并异常排序
        /// <summary>
        /// 取每个设备每个端口按时间排序后的第一条记录
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        private static List<ErrorPacketSensor> GetFirstRecordOfGrouped(List<ErrorPacketSensor> list, bool ascend)
        {
            // Null or empty input yields null. Otherwise records are grouped by DevId, then by
            // Index, and the earliest (ascend) or latest record of each port is kept. For example,
            // port 1 of device A with samples at 10:00 and 10:05 gives the 10:00 one when ascend
            // is true.
            if (list != null && list.Any())
            {
                List<ErrorPacketSensor> result = new List<ErrorPacketSensor>();
                if (ascend)
                {
                    //升序
                    var listGrouped = from s in list
                                      group s by s.DevId into DevGroup
                                      select (from PortGroup in (from s2 in DevGroup group s2 by s2.Index)
                                              select PortGroup.OrderBy(s3 => s3.ExecTime).First());
                    // Each device group yields a sequence of per-port picks; the nested loops
                    // flatten them into one list.
                    foreach (var l in listGrouped)
                    {
                        foreach (var li in l)
                        {
                            result.Add(li);
                        }
                    }
                }
                else
                {
                    var listGrouped = from s in list
                                      group s by s.DevId into DevGroup
                                      select (from PortGroup in (from s2 in DevGroup group s2 by s2.Index)
                                              select PortGroup.OrderByDescending(s3 => s3.ExecTime).First());
                    foreach (var l in listGrouped)
                    {
                        foreach (var li in l)
                        {
                            result.Add(li);
                        }
                    }
                }
                return result;
            }
            return null;
        }
        #endregion  

        #region 缓存数据
        /// <summary>
        /// Key is count followed by the level name, e.g. count 10 at Half gives "10Half". A value
        /// can be null when the aggregation found nothing. Every access is made under a lock on
        /// this dictionary.
        /// </summary>
        private static Dictionary<string, List<ErrorPacketSensorMerge>> cacheDatas = new Dictionary<string, List<ErrorPacketSensorMerge>>();
        #endregion

        #region 缓存指定端口数数据
        /// <summary>
        /// 缓存指定端口数数据
        /// </summary>
        /// <returns></returns>
        private static List<ErrorPacketSensorMerge> GetDescendingData_Cache(List<SearchCondition> conds, int count, List<string> devIds, MergeType mergeMode)
        {
            // The counter is stopped on both return paths below, but it prints only when results
            // were found.
            Counter counter = new Counter("Aggregate.ErrorPacketSensorMerge", 100, true);
            counter.Start();
            // The search conditions become the $match document; when device ids are given they add
            // a DevId $in filter to it.
            BsonDocument bsonDoc = AnalyzeCondition.analyzeConditionToDocument(conds);

            if (devIds != null && devIds.Any())
            {
                bsonDoc.Add("DevId", new BsonDocument { { "$in", new BsonArray(devIds) } });
            }

            List<BsonDocument> docs = new List<BsonDocument>();
            // Pipeline: match, sort by DevId, keep four fields, group per device and port summing
            // both counts, sort by received then transmitted total descending, and keep the first
            // count groups.
            docs.Add(new BsonDocument
                            {
                                { "$match",bsonDoc}
                            });
            docs.Add(new BsonDocument
            {
                 {"$sort",new BsonDocument{{"DevId",-1}}}
            });
            docs.Add(new BsonDocument
                            {
                                {
                                    "$project", new BsonDocument
                                            {
                                                {"DevId",1},
                                                {"Index",1},
                                                {"ReceivedSum",1},
                                                {"TransmittedSum",1},
                                            }
                                }
                            });

            // The group _id is a sub-document, so results carry DevId and Index under "_id" rather
            // than at the top level.
            docs.Add(new BsonDocument
                            {
                                {
                                    "$group", new BsonDocument
                                                {
                                                    {
                                                        "_id", new BsonDocument
                                                                {
                                                                    {"DevId","$DevId"},
                                                                    {"Index","$Index"},
                                                                }
                                                    },

                                                    {"ReceivedSum",new BsonDocument{{"$sum","$ReceivedSum"}}},
                                                    {"TransmittedSum",new BsonDocument{{"$sum","$TransmittedSum"}}},
                                                }
                                }
                            });

            docs.Add(new BsonDocument
            {
                 {"$sort",new BsonDocument{{"ReceivedSum",-1},{"TransmittedSum",-1}}}
            });
            // With count 5, only the five ports with the largest received totals come back (ties
            // broken by the transmitted total).
            docs.Add(new BsonDocument { { "$limit", count } });

            AggregateArgs args = new AggregateArgs();
            // AllowDiskUse lets large sort and group stages spill to disk instead of failing on
            // the server memory limit, and cursor output avoids a single result-document size cap.
            args.AllowDiskUse = true;
            args.OutputMode = AggregateOutputMode.Cursor;
            args.Pipeline = docs;

            //数据读取
            MongoCollection<ErrorPacketSensorMerge> dataCollection = GetDataCollection(mergeMode);
            //aggregate放大结器中结果
            List<BsonDocument> results = dataCollection.Aggregate(args).ToList();
            //遍历结果
            if (results != null && results.Any())
            {
                List<ErrorPacketSensorMerge> sensors = new List<ErrorPacketSensorMerge>();
                foreach (var document in results)
                {
                    // Only DevId, Index and the two sums are filled in; all other fields keep
                    // their defaults.
                    ErrorPacketSensorMerge sensor = new ErrorPacketSensorMerge();
                    //获取分组结果
                    sensor.DevId = document["_id"]["DevId"].AsString;
                    // $group keeps Index in whatever numeric type the stored field has, so it
                    // is read as any numeric type. AsDouble throws if a value is not a double,
                    // so the two sums below must be stored as doubles.
                    sensor.Index = document["_id"]["Index"].ToInt32();
                    sensor.ReceivedSum = document["ReceivedSum"].AsDouble;
                    sensor.TransmittedSum = document["TransmittedSum"].AsDouble;

                    sensors.Add(sensor);
                }
                counter.StopAndPrint();
                return sensors;
            }
            counter.Stop();
            // Null, not an empty list, signals that no groups matched.
            return null;
        }

        public static void CacheDescendingData(List<SearchCondition> conds, int count, List<string> devIds, MergeType mergeMode)
        {
            // The aggregation runs inside the lock, so concurrent GetDescendingData readers wait
            // until the entry is replaced. The entry is always recomputed, even if present.
            lock (cacheDatas)
            {
                cacheDatas[string.Format("{0}{1}", count, mergeMode)] = GetDescendingData_Cache(conds, count, devIds, mergeMode);
            }
        }
        #endregion

        #region 获取降序数据
        public static List<ErrorPacketSensorMerge> GetDescendingData(List<SearchCondition> conds, int count, List<string> devIds, MergeType mergeMode, bool isAdmin)
        {
            // For admins at the half-hour level, the first call fills the cache and later calls
            // return the stored list until CacheDescendingData replaces it. The same list instance
            // is handed to every caller. Other levels always query directly.
            if (isAdmin)
            {
                if (mergeMode == MergeType.Half)
                {
                    string key = string.Format("{0}{1}", count, mergeMode);
                    lock (cacheDatas)
                    {
                        if (!cacheDatas.ContainsKey(key))
                        {
                            cacheDatas[key] = GetDescendingData_Cache(conds, count, devIds, mergeMode);
                        }
                        return cacheDatas[key];
                    }
                }
                else
                {
                    return GetDescendingData_Cache(conds, count, devIds, mergeMode);
                }
            }
            else
            {
                // Non-admin callers must name devices; without them they get null, so their query
                // is always restricted by the $in filter.
                if (devIds != null && devIds.Any())
                {
                    return GetDescendingData_Cache(conds, count, devIds, mergeMode);
                }
                return null;
            }
        }
        #endregion

        #region 根据合并类型获取数据库操作集合
        /// <summary>
        /// 根据类型获取数据集合
        /// </summary>
        /// <param name="mergeMode"></param>
        /// <returns></returns>
        private static MongoCollection<ErrorPacketSensorMerge> GetDataCollection(MergeType mergeMode)
        {
            // Maps each level to its collection; this is the same mapping Merge uses for its
            // destination collections.
            string tablename = "";
            if (mergeMode == MergeType.Half)
            {
                tablename = "Snr_ErrorPacket_HalfHour";
            }
            else if (mergeMode == MergeType.TwoH)
            {
                tablename = "Snr_ErrorPacket_TwoHour";
            }
            else if (mergeMode == MergeType.Day)
            {
                tablename = "Snr_ErrorPacket_Day";
            }
            return DataBaseConfig.DataBase.GetCollection<ErrorPacketSensorMerge>(tablename);
        }
        #endregion

        /// <summary>
        /// The merged records of the device with fromTime &lt;= ExecTime &lt; toTime at the given
        /// level, oldest first.
        /// </summary>
        public static List<ErrorPacketSensorMerge> SearchMergeByDate(DateTime fromTime, DateTime toTime, string devId, MergeType mergeMode)
        {
            // The lower bound is inclusive and the upper bound exclusive, unlike
            // SearchMergeDataByPort, and devId is not checked for null or empty before querying.
            IQueryable<ErrorPacketSensorMerge> query = from sensor in GetDataCollection(mergeMode).AsQueryable<ErrorPacketSensorMerge>()
                                   where sensor.DevId == devId && sensor.ExecTime >= fromTime && sensor.ExecTime < toTime
                                   orderby sensor.ExecTime
                                   select sensor;
            return MongoDBOP.DBToList(query);
        }
    }
}
#pragma warning restore 1591
