/*
 * Builds and reads ping response-time aggregates kept in MongoDB at three levels: half-hour,
 * two-hour and day. A half-hour merge groups effective raw PingSensor records of one time window
 * by device and batch-inserts one summary per device. Two-hour and day merges re-aggregate the
 * level below, so a level only sees records that the lower merge has already written.
 * GetDataCollection maps a MergeType to its collection for the read paths. A ranking pipeline
 * lists devices by their highest average response time, and some of its results are kept in a
 * static dictionary keyed by count and level under a lock. The statistics methods read one
 * device's records and split them into time buckets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

using MongoDB.Driver;
using MongoDB.Driver.Builders;
using MongoDB.Driver.GridFS;
using MongoDB.Driver.Linq;
using MongoDB.Bson;
using RennoNor.MitaLix.CoreServerData;

namespace RennoNor.MitaLix.CoreServerData
{
    public partial class PingSensorMergeAccess
    {
        #region 查询相关

        /// <summary>
        /// Returns null rather than an empty list when devId is null or empty; otherwise it returns
        /// all of the device's records at the given level, oldest first.
        /// </summary>
        public static List<PingSensorMerge> SearchMerge(string devId, MergeType mergeMode)
        {
            if (!string.IsNullOrEmpty(devId))
            {
                MongoCollection<PingSensorMerge> dbCollection = GetDataCollection(mergeMode);
                IQueryable<PingSensorMerge> ret = from sensor in dbCollection.AsQueryable<PingSensorMerge>() where sensor.DevId == devId orderby sensor.ExecTime select sensor;
                return MongoDBOP.DBToList<PingSensorMerge>(ret);
            }
            else
                return null;
        }
        #endregion

        #region 聚合，系统参数
        /// <summary>
        /// 获取实时数据表PingSensor中的数据在一段时间内的聚合
        /// </summary>
        /// <param name="t"></param>
        private static void MergeReal(DateTime t)
        {
            // Both bounds start as placeholders and are filled through ref by
            // SettingDataMergetDateTime for the half-hour level; the exact window comes from that
            // helper.
            DateTime startTime = DateTime.MinValue;
            DateTime endTime = DateTime.MinValue;
            DataResolverHelper.SettingDataMergetDateTime(t, MergeType.Half, ref startTime, ref endTime);

            MongoCollection<PingSensor> dbCollection = DataBaseConfig.DataBase.GetCollection<PingSensor>(MongoTableNames.Snr_Ping_Real.ToString());

            List<PingSensor> data = null;
            // The window is half-open, with startTime excluded and endTime included, and only
            // records flagged IsEffective are read, so a record stamped exactly at a boundary
            // belongs to the window it ends.
            IQueryable<PingSensor> ret = from sensor in dbCollection.AsQueryable<PingSensor>() where sensor.ExecTime > startTime && sensor.ExecTime <= endTime && sensor.IsEffective == true select sensor;
            if (ret != null)
            {
                data = MongoDBOP.DBToList<PingSensor>(ret);
            }

            #region 分设备计算各种聚合值
            // Example for one device with ResponseTime 10, 0 and 20: Max 20, Min 0, Avg 10.00,
            // PingCount 3 and OnlineCount 2, since only a positive response time counts as online.
            // Every summary is stamped with endTime, so the next level's window query finds it by
            // ExecTime.
            var mergeDatas = from s in data group s by new { s.DevId } into g select new PingSensorMerge
            {
                ResponseTimeMax = g.Max(s => s.ResponseTime),
                ResponseTimeMin = g.Min(s => s.ResponseTime),
                ResponseTimeAvg = Math.Round(g.Average(s => (Double)s.ResponseTime), 2),
                PingCount = g.Count(),
                OnlineCount = g.Count(s => s.ResponseTime > 0),
                MergeMode = MergeType.Half,
                DevId = g.Key.DevId,
                ExecTime = endTime,
                IsEffective = true
            };

            #endregion

            if (mergeDatas != null)
            {
                // The query is materialized once so that ids assigned in the loop stay on the same
                // objects that are batch-inserted. A device with no records in the window produces
                // no summary.
                List<PingSensorMerge> mdList = mergeDatas.ToList<PingSensorMerge>();
                MongoCollection<PingSensorMerge> dbCollectionMerge = DataBaseConfig.DataBase.GetCollection<PingSensorMerge>(MongoTableNames.Snr_Ping_HalfHour.ToString());
                foreach (PingSensorMerge ms in mdList)
                {
                    ms._id = Helper.GetMongoId();
                }
                MongoDBOP.DBBatchInsert<PingSensorMerge>(dbCollectionMerge, mdList);
            }
        }

        /// <summary>
        /// 数据聚合：半小时的数据由实时数据聚合得出，2小时的数据由半小时数据聚合得出，天的数据由2小时数据聚合得出。
        /// </summary>
        /// <param name="t"></param>
        /// <param name="mergeMode"></param>
        public static void Merge(DateTime t, MergeType mergeMode)
        {
            // The half-hour level reads raw records, which have a different shape, so it takes its
            // own path and returns.
            if (mergeMode == MergeType.Half)
            {
                MergeReal(t);
                return;
            }

            string srcTableName = "";
            string desTableName = "";
            DateTime startTime = DateTime.MinValue;
            DateTime endTime = DateTime.MinValue;
            // The window is computed for the requested level, so a two-hour merge covers the
            // half-hour summaries stamped inside its two-hour span.
            DataResolverHelper.SettingDataMergetDateTime(t, mergeMode, ref startTime, ref endTime);

            // Source and target collection names stay empty for any MergeType other than TwoH or
            // Day.
            if (mergeMode == MergeType.TwoH)
            {
                srcTableName = MongoTableNames.Snr_Ping_HalfHour.ToString();
                desTableName = MongoTableNames.Snr_Ping_TwoHour.ToString();
            }
            else if (mergeMode == MergeType.Day)
            {
                srcTableName = MongoTableNames.Snr_Ping_TwoHour.ToString();
                desTableName = MongoTableNames.Snr_Ping_Day.ToString();
            }

            MongoCollection<PingSensorMerge> dbCollection = DataBaseConfig.DataBase.GetCollection<PingSensorMerge>(srcTableName);

            List<PingSensorMerge> data = null;
            // Unlike the raw path, no IsEffective filter is applied here; every summary in the
            // (startTime, endTime] window is read.
            IQueryable<PingSensorMerge> ret = from sensor in dbCollection.AsQueryable<PingSensorMerge>() where sensor.ExecTime > startTime && sensor.ExecTime <= endTime select sensor;
            if (ret != null)
            {
                data = MongoDBOP.DBToList<PingSensorMerge>(ret);
            }

            #region 分设备计算各种聚合值
            //min，max是二级聚合，avg是平均值再平均
            var mergeDatas = from s in data
                             group s by new { s.DevId } into g
                             select new PingSensorMerge
                             {
                                 // Example: summaries with Avg 10 and PingCount 4, and Avg 30 and
                                 // PingCount 1, give Avg 20.00 and PingCount 5. The mean of means
                                 // is not weighted by ping count, while the counts simply add.
                                 ResponseTimeMax = g.Max(s => s.ResponseTimeMax),
                                 ResponseTimeMin = g.Min(s => s.ResponseTimeMin),
                                 ResponseTimeAvg = Math.Round(g.Average(s => s.ResponseTimeAvg), 2),
                                 PingCount = g.Sum(s => s.PingCount),
                                 OnlineCount = g.Sum(s => s.OnlineCount),
                                 MergeMode = mergeMode,
                                 DevId = g.Key.DevId,
                                 ExecTime = endTime,
                                 IsEffective = true
                             };

            #endregion

            if (mergeDatas != null)
            {
                MongoCollection<PingSensorMerge> dbCollectionMerge = DataBaseConfig.DataBase.GetCollection<PingSensorMerge>(desTableName);
                // The grouping query runs as this loop enumerates it, and each summary gets a
                // fresh id and is inserted on its own.
                foreach (PingSensorMerge ms in mergeDatas)
                {
                    ms._id = Helper.GetMongoId();
                    MongoDBOP.DBInsert<PingSensorMerge>(dbCollectionMerge, ms);

                }
            }
        }




        /// <summary>
        /// Any MergeType other than Half, TwoH or Day leaves the name empty, and the collection is
        /// then requested with an empty name.
        /// </summary>
        private static MongoCollection<PingSensorMerge> GetDataCollection(MergeType mergeMode)
        {
            string tableName = "";
            if (mergeMode == MergeType.Half)
            {
                tableName = MongoTableNames.Snr_Ping_HalfHour.ToString();
            }
            else if (mergeMode == MergeType.TwoH)
            {
                tableName = MongoTableNames.Snr_Ping_TwoHour.ToString();
            }
            else if (mergeMode == MergeType.Day)
            {
                tableName = MongoTableNames.Snr_Ping_Day.ToString();
            }
            return DataBaseConfig.DataBase.GetCollection<PingSensorMerge>(tableName);
        }



        /// <summary>
        /// 按条件和设备范围查询出的数据缓存
        /// </summary>
        static Dictionary<string, List<PingSensorMerge>> cacheDatas = new Dictionary<string, List<PingSensorMerge>>();
        /// <summary>
        /// Runs a server-side pipeline: match on the parsed conditions, optionally restricted to
        /// devIds, then keep DevId and ResponseTimeAvg, group per device on the largest
        /// ResponseTimeAvg, sort that value descending and keep the first count devices. Returns
        /// null when nothing matches.
        /// </summary>
        private static List<PingSensorMerge> GetDescendingData_Cache(List<SearchCondition> conds, int count, List<string> devIds, MergeType mergeMode)
        {
            Counter counter = new Counter("Aggregate.PingSensorMerge", 100, true);
            counter.Start();
            var aggconds = AnalyzeCondition.analyzeConditionToDocument(conds);
            if (devIds != null && devIds.Any())
            {
                // When devIds is null or empty, no device filter is added and all devices matching
                // conds are ranked.
                aggconds.Add("DevId", new BsonDocument { { "$in", new BsonArray(devIds) } });
            }
            var pipeline = new List<BsonDocument>();
            pipeline.Add(new BsonDocument { { "$match", aggconds } });
            // This DevId sort precedes the group, so the final order is set only by the later sort
            // on ResponseTimeAvg.
            pipeline.Add(new BsonDocument { { "$sort", new BsonDocument { { "DevId", -1 } } } });
            pipeline.Add(new BsonDocument { 
            {
                "$project",
                new BsonDocument{
                    {"DevId",1},
                    { "ResponseTimeAvg",1}
                }
            } });
            // Example: a device whose matched records have ResponseTimeAvg 12.5, 40 and 8 is
            // ranked by 40.
            pipeline.Add
                (
                     new BsonDocument 
                     { 
                         { 
                             "$group", 
                             new BsonDocument
                             {
                                 {"_id", "$DevId"},
                                 { 
                                     "ResponseTimeAvg", 
                                     new BsonDocument { { "$max", "$ResponseTimeAvg" } }
                                 }
                             }
                         } 
                     }
                );
            pipeline.Add(new BsonDocument { { "$sort", new BsonDocument{
                    {"ResponseTimeAvg",-1}
            } } });
            pipeline.Add(new BsonDocument { { "$limit", count } });
            // Disk use is allowed so large groups can spill, and the results are read through a
            // cursor.
            var aggregateArgs = new AggregateArgs()
            {
                AllowDiskUse = true,
                OutputMode = AggregateOutputMode.Cursor,
                Pipeline = pipeline
            };
            var results = GetDataCollection(mergeMode).Aggregate(aggregateArgs).ToList();
            if (results != null && results.Any())
            {
                List<PingSensorMerge> numbers = new List<PingSensorMerge>();
                foreach (var result in results)
                {
                    PingSensorMerge psi = new PingSensorMerge();
                    // Only DevId, taken from the group key, and ResponseTimeAvg are filled; every
                    // other field keeps its default. AsDouble expects the stored average to be a
                    // BSON double.
                    psi.DevId = result["_id"].AsString;
                    psi.ResponseTimeAvg = result["ResponseTimeAvg"].AsDouble;
                    numbers.Add(psi);
                }
                // Timing is printed only when results came back; the empty path stops the counter
                // silently.
                counter.StopAndPrint();
                return numbers;
            }
            else
            {
                counter.Stop();
                return null;
            }
        }

        /// <summary>
        /// Recomputes the ranking and overwrites the cache entry under the lock, storing null if
        /// nothing matched. The key joins count and the level name, for example 10 and Half give
        /// "10Half", so conds and devIds do not distinguish entries.
        /// </summary>
        public static void CacheDescendingData(List<SearchCondition> conds, int count, List<string> devIds, MergeType mergeMode)
        {
            lock (cacheDatas)
            {
                cacheDatas[string.Format("{0}{1}", count, mergeMode)] = GetDescendingData_Cache(conds, count, devIds, mergeMode);
            }
        }
        /// <summary>
        /// Admin with wireless uses a live query only when devIds is non-empty, and otherwise
        /// returns null. Admin without wireless reads the cache for the half-hour level and queries
        /// live for other levels. Non-admin callers get a live query only with a non-empty devIds
        /// list, and null otherwise.
        /// </summary>
        public static List<PingSensorMerge> GetDescendingData(List<SearchCondition> conds, int count, List<string> devIds, MergeType mergeMode, bool isAdmin, bool isWireless)
        {
            if (isAdmin)
            {
                if (isWireless)
                {
                    if (devIds != null && devIds.Any())
                    {
                        return GetDescendingData_Cache(conds, count, devIds, mergeMode);
                    }
                }
                else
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

            }
            else if (devIds != null && devIds.Any())
            {
                return GetDescendingData_Cache(conds, count, devIds, mergeMode);
            }
            return null;
        }



        #endregion

        #region 统计
        /// <summary>
        /// 设备历史数据合并，分小时，
        /// </summary>
        /// <param name="sensorId"></param>
        /// <param name="fromTime"></param>
        /// <param name="toTime"></param>
        /// <param name="outId"></param>
        public static void SaveSensorStatForSingleDev(string sensorId, DateTime fromTime, DateTime toTime, string outId, StatStep step)
        {

            // Daily statistics read half-hour summaries; every other step reads two-hour
            // summaries.
            MergeType mergetype = (step == StatStep.Day) ? MergeType.Half : MergeType.TwoH;

            // The records are fetched with the range as passed in, before any weekly adjustment
            // below.
            List<PingSensorMerge> sensors = SearchMergeByDate(fromTime, toTime, sensorId, mergetype);

            if (step == StatStep.Day)
            {
                SaveSensorForSingleDevStat(sensors, outId);
            }
            else
            {
                if (step == StatStep.Week)
                {
                    // The bucket range is widened or shifted by WeekSpanTime through ref before
                    // bucketing.
                    SensorStatTools.WeekSpanTime(ref fromTime, ref toTime);
                }

                SaveStatForSingleDev(sensors, step, fromTime, toTime, outId);
            }

        }

        /// <summary>
        /// Walks from statFromTime to statToTime in steps given by GetNextTime and emits one record
        /// per bucket. A bucket with no data still yields a record whose response fields keep their
        /// defaults, so the output has one entry per step.
        /// </summary>
        private static void SaveStatForSingleDev(List<PingSensorMerge> dataSource, StatStep step, DateTime statFromTime, DateTime statToTime, string outId)
        {
            List<PingSensorMerge> sourceMerges = new List<PingSensorMerge>();
            List<PingSensorMerge> filterMerges = new List<PingSensorMerge>();

            while (statFromTime < statToTime)
            {
                DateTime nextTime = SensorStatTools.GetNextTime(statFromTime, step);

                // Periods are half-open: start excluded, the period's end included.
                filterMerges = dataSource.Where(s => s.ExecTime > statFromTime && s.ExecTime <= nextTime).ToList();

                PingSensorMerge filterMerge = new PingSensorMerge();
                if (filterMerges != null && filterMerges.Any())
                {

                    // A bucket's average is the unweighted mean of the summaries' averages, while
                    // Max and Min are taken across their extremes.
                    filterMerge.ResponseTimeAvg = Math.Round(filterMerges.Average(s => s.ResponseTimeAvg), 2);
                    filterMerge.ResponseTimeMax = filterMerges.Max(s => s.ResponseTimeMax);
                    filterMerge.ResponseTimeMin = filterMerges.Min(s => s.ResponseTimeMin);
                }

                // Example: a bucket starting at 08:00 is stamped 08:01, which falls inside its
                // (start, next] interval.
                filterMerge.ExecTime = statFromTime.AddMinutes(1);
                sourceMerges.Add(filterMerge);

                // Advancing to nextTime ends the loop once a step reaches or passes statToTime;
                // the last bucket may extend beyond it.
                statFromTime = nextTime;

            }

            SaveSensorForSingleDevStat(sourceMerges, outId);
        }

        /// <summary>
        /// For each statistic parameter, orders the records by the column named in that parameter's
        /// Max through DBSearch.OrderByList and takes the first ten. Nothing runs when dataSource
        /// is null or empty.
        /// </summary>
        private static void SaveSensorForSingleDevStat(List<PingSensorMerge> dataSource, string outid)
        {
            List<MergePara> mergeParas = GetMergePara();
            if (mergeParas != null && dataSource != null && dataSource.Any())
            {
                var query = dataSource.AsQueryable<PingSensorMerge>();
                foreach (var mp in mergeParas)
                {
                    List<PingSensorMerge> maxMerges = DBSearch.OrderByList(query, mp.Max, false).Take(10).ToList();
                }
            }

        }
        #endregion

        #region 统计接口

        /// <summary>
        /// Returns null for null devIds. Otherwise, one in-memory summary per device over
        /// [fromTime, toTime): Max of maxima, Min of minima, the rounded mean of averages, stamped
        /// fromTime plus one minute and exposed as IQueryable.
        /// </summary>
        private static IQueryable<PingSensorMerge> SearchExtremumPerDev(List<string> devIds, DateTime fromTime, DateTime toTime, MergeType mergeType, string usrGrpId)
        {
            if (devIds != null)
            {
                List<PingSensorMerge> datas = SearchMergeBySensorIds(fromTime, toTime, devIds, mergeType);
                var mergeDatas = from sensor in datas
                                 group sensor by sensor.DevId into g
                                 select new PingSensorMerge
                                 {
                                     ResponseTimeMax = g.Max(s => s.ResponseTimeMax),
                                     ResponseTimeMin = g.Min(s => s.ResponseTimeMin),
                                     ResponseTimeAvg = Math.Round(g.Average(s => s.ResponseTimeAvg), 2),
                                     MergeMode = mergeType,
                                     DevId = g.Key,
                                     ExecTime = fromTime.AddMinutes(1)
                                 };
                return mergeDatas.AsQueryable<PingSensorMerge>();
            }
            else
                return null;
        }




        #endregion

        #region
        /// <summary>
        /// Unlike the merge windows, this range includes fromTime and excludes toTime.
        /// devIds.Contains becomes a membership test on DevId in the query, and an empty list
        /// matches nothing.
        /// </summary>
        public static List<PingSensorMerge> SearchMergeBySensorIds(DateTime fromTime, DateTime toTime, List<string> devIds, MergeType mergeMode)
        {
            if (devIds == null)
                return null;

            string tableName = "";
            // The same level-to-collection mapping as GetDataCollection, so an unknown level also
            // leaves an empty name.
            if (mergeMode == MergeType.Half)
                tableName = MongoTableNames.Snr_Ping_HalfHour.ToString();
            else if (mergeMode == MergeType.TwoH)
                tableName = MongoTableNames.Snr_Ping_TwoHour.ToString();
            else if (mergeMode == MergeType.Day)
                tableName = MongoTableNames.Snr_Ping_Day.ToString();

            MongoCollection<PingSensorMerge> dbCollection = DataBaseConfig.DataBase.GetCollection<PingSensorMerge>(tableName);
            IQueryable<PingSensorMerge> ret = from sensor in dbCollection.AsQueryable<PingSensorMerge>() where ((devIds.Contains(sensor.DevId)) && sensor.ExecTime >= fromTime && sensor.ExecTime < toTime) select sensor;
            return MongoDBOP.DBToList<PingSensorMerge>(ret);

        }

        /// <summary>
        /// 传感器统计，聚合值
        /// </summary>
        /// <returns></returns>
        public static List<MergePara> GetMergePara()
        {
            // Max, Min and Avg hold property names rather than values; SaveSensorForSingleDevStat
            // orders records by the property named in Max.
            List<MergePara> mpList = new List<MergePara>();
            MergePara mp = new MergePara();
            mp.Key = "ResponseTime";//暂时只有ResponseTime一个参数
            mp.Max = "ResponseTimeMax";
            mp.Min = "ResponseTimeMin";
            mp.Avg = "ResponseTimeAvg";
            mpList.Add(mp);

            return mpList;
        }

        #endregion


        /// <summary>
        /// The merged records of the device with fromTime &lt;= ExecTime &lt; toTime at the given
        /// level, oldest first.
        /// </summary>
        public static List<PingSensorMerge> SearchMergeByDate(DateTime fromTime, DateTime toTime, string devId, MergeType mergeMode)
        {
            // devId is used as given, with no null or empty check, unlike SearchMerge.
            IQueryable<PingSensorMerge> query = from sensor in GetDataCollection(mergeMode).AsQueryable<PingSensorMerge>()
                                   where sensor.DevId == devId && sensor.ExecTime >= fromTime && sensor.ExecTime < toTime
                                   orderby sensor.ExecTime
                                   select sensor;
            return MongoDBOP.DBToList(query);
        }
    }
}
