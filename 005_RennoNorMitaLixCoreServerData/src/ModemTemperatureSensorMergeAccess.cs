/*
 * Rolls up modem temperature readings into half-hour, two-hour and day records per device, and
 * reads those records back for searches, device rankings and per-device statistics. Merge is the
 * entry point for each level. Half reads raw effective readings, TwoH reads half-hour records and
 * Day reads two-hour records, so a level only has input once the level below has been merged for
 * the same window. Each rollup record holds the max, the min and the average rounded to two
 * places, and is stamped with the end of its window. GetDescendingData ranks devices through a
 * server-side aggregation, and for one case it reads from a static cache that CacheDescendingData
 * also writes under a shared lock. The statistics path loads one device's merged records and cuts
 * them into time slices.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using RennoNor.MitaLix.Common;

using MongoDB.Bson;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using MongoDB.Driver.Linq;
using MongoDB;
namespace RennoNor.MitaLix.CoreServerData
{
    public partial class ModemTemperatureSensorMergeAccess
    {
        /// <summary>
        /// Returns null, not an empty list, when devId is null or empty. Otherwise it returns every
        /// record of that device at the given level, oldest first, from the collection that
        /// GetDataCollection picks.
        /// </summary>
        public static List<ModemTemperatureSensorMerge> SearchMerge(string devId, MergeType mergeMode)
        {
            {
                MongoCollection dataCollection;
                IOrderedQueryable<ModemTemperatureSensorMerge> query;

                if (string.IsNullOrEmpty(devId))
                    return null;

                dataCollection = GetDataCollection(mergeMode);

                query = dataCollection.AsQueryable<ModemTemperatureSensorMerge>()
                .Where(sensor => sensor.DevId == devId)
                .OrderBy(sensor => sensor.ExecTime);
                return query.DBToList<ModemTemperatureSensorMerge>();
            }
        }

        /// <summary>
        /// Builds half-hour records from raw readings. A reading counts when its ExecTime is after
        /// startTime and at or before endTime, and IsEffective is true. Each device yields one
        /// record stamped with endTime, so the record sits at the end of the window it sums up.
        /// </summary>
        private static void MergeReal(DateTime t)
        {
            //取某一时间点的区间时间范围  20170109.3.17版本调整
            DateTime startTime = DateTime.MinValue, endTime = DateTime.MinValue;
            DataResolverHelper.SettingDataMergetDateTime(t, MergeType.Half, ref startTime, ref endTime);

            MongoCollection<ModemTemperatureSensor> collReal = DataBaseConfig.DataBase.GetCollection<ModemTemperatureSensor>("Snr_ModemTemperature_Real");
            List<ModemTemperatureSensor> realSensors = null;
            IQueryable<ModemTemperatureSensor> query = collReal.AsQueryable<ModemTemperatureSensor>().Where(sensor => sensor.ExecTime > startTime && sensor.ExecTime <= endTime && sensor.IsEffective == true);
            if (query != null)
                realSensors = query.DBToList<ModemTemperatureSensor>();

            // One group per device, holding the max and min of the raw ModemTemperature and the
            // mean rounded to two places. For example, readings of 20.0, 21.0 and 21.5 give max
            // 21.5, min 20.0 and avg 20.83.
            var halfSensors = from s in realSensors
                              group s by new { s.DevId } into g
                              select new ModemTemperatureSensorMerge()
                              {
                                  ModemTemperatureMax = g.Max(s => s.ModemTemperature),
                                  ModemTemperatureMin = g.Min(s => s.ModemTemperature),
                                  ModemTemperatureAvg = Math.Round(g.Average(s => s.ModemTemperature),2),
                                  MergeMode = MergeType.Half,
                                  DevId = g.Key.DevId,
                                  ExecTime = endTime,
                                  IsEffective = true
                              };
            if (halfSensors == null) return;
            MongoCollection<ModemTemperatureSensorMerge> collHalf = DataBaseConfig.DataBase.GetCollection<ModemTemperatureSensorMerge>("Snr_ModemTemperature_HalfHour");

            // The query is deferred, so the grouping runs here during iteration. Each record gets
            // a fresh id and is inserted one at a time, unlike the batch insert used for the
            // higher levels.
            foreach (var rsm in halfSensors)
            {
                rsm._id = Helper.GetMongoId();

                collHalf.DBInsert(rsm);
            }
        }

        /// <summary>
        /// Runs one rollup step for time t. Half goes to MergeReal and returns. TwoH reads the
        /// half-hour collection and Day reads the two-hour collection, each writing to the level
        /// above.
        /// </summary>
        public static void Merge(DateTime t,MergeType mergeMode)
        {
            if (mergeMode == MergeType.Half)
            {
                MergeReal(t);
                return;
            }
            string fromMode = "",toMode="";
            //取某一时间点的区间时间范围  20170109.3.17版本调整
            DateTime startTime = DateTime.MinValue,endTime=DateTime.MinValue;
            // As in MergeReal, source records are taken when ExecTime lies in (startTime,
            // endTime]. Because lower records are stamped with their own window end, a lower
            // window closing exactly at endTime is included and one closing at startTime is not.
            DataResolverHelper.SettingDataMergetDateTime(t, mergeMode, ref startTime, ref endTime);

            if (mergeMode == MergeType.TwoH)
            {
                fromMode = "Snr_ModemTemperature_HalfHour";
                toMode = "Snr_ModemTemperature_TwoHour";
            }
            if (mergeMode == MergeType.Day)
            {
                fromMode = "Snr_ModemTemperature_TwoHour";
                toMode = "Snr_ModemTemperature_Day";
            }
            MongoCollection<ModemTemperatureSensorMerge> collHalf = DataBaseConfig.DataBase.GetCollection<ModemTemperatureSensorMerge>(fromMode);
            List<ModemTemperatureSensorMerge> halfSensors = null;
            IQueryable<ModemTemperatureSensorMerge> query = collHalf.AsQueryable<ModemTemperatureSensorMerge>().Where(sensor => sensor.ExecTime > startTime && sensor.ExecTime <= endTime);
            if (query != null)
                halfSensors = query.DBToList<ModemTemperatureSensorMerge>();

            // Taking the max of maxima and the min of minima keeps the true extremes. The average,
            // though, is the plain mean of the lower averages, with each record weighted equally.
            // For example, half-hour averages of 20.0 and 21.5 give 20.75, no matter how many raw
            // readings each one covered.
            var mergeSensors = from s in halfSensors
                              group s by new { s.DevId } into g
                              select new ModemTemperatureSensorMerge()
                              {
                                  ModemTemperatureMax = g.Max(s => s.ModemTemperatureMax),
                                  ModemTemperatureMin = g.Min(s => s.ModemTemperatureMin),
                                  ModemTemperatureAvg = Math.Round(g.Average(s => s.ModemTemperatureAvg),2),
                                  MergeMode = mergeMode,
                                  DevId = g.Key.DevId,
                                  ExecTime = endTime,
                                  IsEffective = true
                              };
            if (mergeSensors != null)
            {
                // The query is materialised once so that the ids set in the loop are on the same
                // objects passed to the batch insert. Enumerating the deferred query again would
                // build new objects without ids.
                var sensorMerges = mergeSensors.ToList<ModemTemperatureSensorMerge>();
                MongoCollection<ModemTemperatureSensorMerge> coll = DataBaseConfig.DataBase.GetCollection<ModemTemperatureSensorMerge>(toMode);
                foreach (var s in sensorMerges)
                {
                    s._id = Helper.GetMongoId();
                }

                coll.DBBatchInsert<ModemTemperatureSensorMerge>(sensorMerges);
            }
        }

        #region 直接从合并后的数据中聚合查询 --20150317
        /// <summary>
        /// Ranks devices by their highest stored average. The pipeline matches the conditions plus
        /// an optional DevId filter, keeps only DevId and ModemTemperatureAvg, groups per device
        /// taking the max average, sorts descending and keeps the first count. For example, device
        /// A with averages 20 and 25 and device B with 23 give A 25 then B 23.
        /// </summary>
        private static List<ModemTemperatureSensorMerge> GetDescendingData_Cache(List<SearchCondition> conds, int count, List<string> devIds, MergeType mergeMode)
        {
            Counter counter = new Counter("Aggregate.ModemTemperatureSensorMerge", 100, true);
            counter.Start();

            var matchDoc = AnalyzeCondition.analyzeConditionToDocument(conds);
            // A null or empty devIds list adds no device filter, so every device matching conds is
            // ranked.
            if (devIds != null && devIds.Any())
                matchDoc.Add("DevId", new BsonDocument { { "$in", new BsonArray(devIds) } });

            var pipeline = new List<BsonDocument>();
            pipeline.Add(new BsonDocument { { "$match", matchDoc } });
            // This DevId sort runs before grouping. The final order comes from the later sort on
            // ModemTemperatureAvg.
            pipeline.Add(new BsonDocument { { "$sort", new BsonDocument { { "DevId", -1 } } } });
            pipeline.Add(new BsonDocument
            {
                { 
                    "$project", new BsonDocument 
                    { 
                        { "DevId", 1 }, 
                        { "ModemTemperatureAvg", 1 }
                    } 
                }
            });
            pipeline.Add(new BsonDocument 
            {
                { 
                    "$group", new BsonDocument 
                    { { "_id", "$DevId" }, 
                        { "ModemTemperatureAvg", new BsonDocument { { "$max", "$ModemTemperatureAvg" } } } } 
                }
            });
            pipeline.Add(new BsonDocument { { "$sort", new BsonDocument { { "ModemTemperatureAvg", -1 } } } });
            pipeline.Add(new BsonDocument { { "$limit", count} });
            
            // AllowDiskUse lets large sorts and groups spill to disk on the server. Cursor output
            // streams the results rather than returning them in a single document.
            var args = new AggregateArgs()
            {
                AllowDiskUse = true,
                OutputMode = AggregateOutputMode.Cursor,
                Pipeline = pipeline
            };
            List<BsonDocument> docResults = GetDataCollection(mergeMode).Aggregate(args).ToList();
            if (docResults != null && docResults.Any())
            {
                List<ModemTemperatureSensorMerge> temperatures = new List<ModemTemperatureSensorMerge>();
                // Each result carries the device id in _id and the grouped maximum in
                // ModemTemperatureAvg. All other fields of the built records stay at their
                // defaults.
                foreach (var d in docResults)
                {
                    ModemTemperatureSensorMerge merge = new ModemTemperatureSensorMerge();
                    merge.DevId = d["_id"].AsString;
                    merge.ModemTemperatureAvg = d["ModemTemperatureAvg"].AsDouble;
                    temperatures.Add(merge);
                }
                counter.StopAndPrint();
                return temperatures;
            }
            // An empty result returns null rather than an empty list, and the timer stops without
            // printing.
            counter.Stop();
            return null;
        }
        /// <summary>
        /// Shared by CacheDescendingData and GetDescendingData, and only touched while holding a
        /// lock on this dictionary itself.
        /// </summary>
        private static Dictionary<string, List<ModemTemperatureSensorMerge>> cacheDatas = new Dictionary<string, List<ModemTemperatureSensorMerge>>();
        public static void CacheDescendingData(List<SearchCondition> conds, int count, List<String> devIds, MergeType mergeMode)
        {
            // Overwrites any cached list under the same key. The key is the count followed by the
            // mode name, e.g. count 10 and Half give "10Half". Conditions and device ids are not
            // part of the key, so callers sharing a count and mode share one entry.
            lock (cacheDatas)
            {
                cacheDatas[string.Format("{0}{1}", count, mergeMode)] = GetDescendingData_Cache(conds, count, devIds, mergeMode);
            }
        }
        
        /// <summary>
        /// Chooses between a direct query and the cache. Admin wireless callers and non-admin
        /// callers need a non-empty devIds list, otherwise they get null. Admin non-wireless
        /// callers use the cache at Half and query directly at other levels, with no devIds
        /// required.
        /// </summary>
        public static List<ModemTemperatureSensorMerge> GetDescendingData(List<SearchCondition> conds, int count, List<String> devIds, MergeType mergeMode, bool isAdmin, bool isWireless)
        {
            if (isAdmin)
            {
                if (isWireless)
                {
                    if (devIds != null && devIds.Any())
                        return GetDescendingData_Cache(conds, count, devIds, mergeMode);
                }
                else
                {
                    if (mergeMode == MergeType.Half)
                    {
                        string key = string.Format("{0}{1}", count, mergeMode);
                        lock (cacheDatas)
                        {
                            // The cache is filled only on a miss. Later calls with the same count
                            // at Half return the stored list whatever their conds or devIds. A
                            // null result is stored too, and it stays until CacheDescendingData
                            // overwrites the key.
                            if (!cacheDatas.ContainsKey(key))
                            {
                                cacheDatas[key] = GetDescendingData_Cache(conds, count, devIds, mergeMode);
                            }
                            return cacheDatas[key];
                        }
                    }
                    else
                        return GetDescendingData_Cache(conds, count, devIds, mergeMode);
                }
            }
            else
            {
                if (devIds != null && devIds.Any())
                    return GetDescendingData_Cache(conds, count, devIds, mergeMode);
            }
            return null;
        }
        /// <summary>
        /// Used by SearchMerge, GetDescendingData_Cache and SearchMergeByDate to pick the
        /// collection for a level.
        /// </summary>
        private static MongoCollection<ModemTemperatureSensorMerge> GetDataCollection(MergeType mergeMode)
        {
            string dbName = "";
            // Half maps to the half-hour collection, since raw readings are first rolled up there.
            // Any other mode leaves the name empty.
            if (mergeMode == MergeType.Half)
                dbName = "Snr_ModemTemperature_HalfHour";
            else if (mergeMode == MergeType.TwoH)
                dbName = "Snr_ModemTemperature_TwoHour";
            else if (mergeMode == MergeType.Day)
                dbName = "Snr_ModemTemperature_Day";

            MongoCollection<ModemTemperatureSensorMerge> dbColl = DataBaseConfig.DataBase.GetCollection<ModemTemperatureSensorMerge>(dbName);
            return dbColl;
        }
        #endregion

        #region 新的统计HighCharts
        /// <summary>
        /// 取探头的指定一段时间内的汇总统计
        /// </summary>
        public static void SaveSensorStatForSingleDev(string sensorId, DateTime fromTime, DateTime toTime, string outId, StatStep step)
        {
            // Hour statistics read the half-hour collection, because Half maps to it in the
            // lookup. Every other step reads the two-hour collection.
            MergeType sourceType =  step == StatStep.Hour ? MergeType.Half : MergeType.TwoH;
            // For Week, WeekSpanTime widens the range only after this fetch. Slices that fall
            // outside the original range therefore find no data.
            List<ModemTemperatureSensorMerge> source = SearchMergeByDate(fromTime, toTime, sensorId, sourceType);
            // The Day step saves the loaded records as they are, without slicing.
            if (step == StatStep.Day)
            {
                SaveSensorForSingleDevStat(source, outId);
            }
            else
            {
                if (step == StatStep.Week)
                {
                    SensorStatTools.WeekSpanTime(ref fromTime, ref toTime);
                }
                SaveStatForSingleDev(source, step, fromTime, toTime, outId);
            }
        }
        /// <summary>
        /// Cuts the range into consecutive slices using SensorStatTools.GetNextTime and builds one
        /// record per slice from the source records inside it. The resulting list then goes to
        /// SaveSensorForSingleDevStat.
        /// </summary>
        private static void SaveStatForSingleDev(List<ModemTemperatureSensorMerge> dataSource,StatStep step, DateTime statFromTime, DateTime statToTime, string outId)
        {
            List<ModemTemperatureSensorMerge> statRange = new List<ModemTemperatureSensorMerge>();
            List<ModemTemperatureSensorMerge> stepSensors = new List<ModemTemperatureSensorMerge>();
            DateTime nextTime = DateTime.MinValue;
            // Each slice is half-open (from, next]. A slice with no data still produces an entry,
            // holding only its time stamp, so the chart keeps a point for every slice.
            while (statFromTime < statToTime)
            {
                nextTime = SensorStatTools.GetNextTime(statFromTime, step);
                // The last slice ends wherever GetNextTime puts it and is not clipped to
                // statToTime.
                stepSensors = dataSource.Where(s => s.ExecTime > statFromTime && s.ExecTime <= nextTime).ToList();
                ModemTemperatureSensorMerge tempSen = new ModemTemperatureSensorMerge();
                if (stepSensors != null && stepSensors.Any())
                {
                    // The average is the mean of record averages, each record weighted equally,
                    // rounded to two places. Max and min take the extremes of the slice's own max
                    // and min fields.
                    tempSen.ModemTemperatureAvg = Math.Round(stepSensors.Average(s => s.ModemTemperatureAvg), 2);
                    tempSen.ModemTemperatureMax = stepSensors.Max(s => s.ModemTemperatureMax);
                    tempSen.ModemTemperatureMin = stepSensors.Min(s => s.ModemTemperatureMin);
                }                
                // If GetNextTime moves 10:00 to 11:00, the slice (10:00, 11:00] is stamped 10:01.
                tempSen.ExecTime = statFromTime.AddMinutes(1);
                statRange.Add(tempSen);
                //统计值中的执行时间以该统计时间段的起始时间之后1分钟时间作为该时间窗口的时间戳，目的是确保统计的数据和实际探头数据的关联
                statFromTime = nextTime;
            }
            SaveSensorForSingleDevStat(statRange, outId);
        }
        /// <summary>
        /// Does nothing when dataSource is null or empty. For each parameter set, it orders the
        /// records by the property named in Max through DBSearch.OrderByList and takes the first
        /// 10.
        /// </summary>
        private static void SaveSensorForSingleDevStat(List<ModemTemperatureSensorMerge> dataSource, string outid)
        {
            List<MergePara> mergeParas = GetMergePara();
            if (mergeParas != null && dataSource != null && dataSource.Any())
            {
                IQueryable<ModemTemperatureSensorMerge> query = dataSource.AsQueryable();
                foreach (var para in mergeParas)
                {
                    //取结果集仅为10个值外部取时进行了处理
                    List<ModemTemperatureSensorMerge> sensors = DBSearch.OrderByList<ModemTemperatureSensorMerge>(query, para.Max, false).Take(10).ToList();
                }
            }
        }

        #region 探头聚合查询 --20151104
        /// <summary>
        /// Returns a list with exactly one entry, naming the max, min and avg properties of modem
        /// temperature so that records can be ordered by property name.
        /// </summary>
        private static List<MergePara> GetMergePara()
        {
            List<MergePara> paras = new List<MergePara>();

            MergePara p3 = new MergePara();
            p3.Key = "ModemTemperature";
            p3.Max = "ModemTemperatureMax";
            p3.Min = "ModemTemperatureMin";
            p3.Avg = "ModemTemperatureAvg";

            paras.Add(p3);
            return paras;
        }
        /// <summary>
        /// Returns null when devIds is null. Otherwise it builds one record per device over
        /// [fromTime, toTime), holding the max of maxima, the min of minima and the equally
        /// weighted mean of averages rounded to two places. Each record is stamped fromTime plus
        /// one minute, the same offset the slice statistics use, and IsEffective is left at its
        /// default.
        /// </summary>
        private static IQueryable<ModemTemperatureSensorMerge> SearchExtremumPerDev(List<string> devIds, DateTime fromTime, DateTime toTime, MergeType mergeType, string usrGrpId)
        {
            if (devIds != null)
            {
                List<ModemTemperatureSensorMerge> source = SearchMergeBySensorIds(fromTime, toTime, devIds, mergeType);
                var groups = from sensor in source group sensor by sensor.DevId;
                IEnumerable<ModemTemperatureSensorMerge> result;
                result = from g in groups select new ModemTemperatureSensorMerge 
                {
                    ModemTemperatureMax = g.Max(s => s.ModemTemperatureMax), 
                    ModemTemperatureMin = g.Min(s => s.ModemTemperatureMin), 
                    ModemTemperatureAvg = Math.Round(g.Average(s => s.ModemTemperatureAvg),2), 
                    MergeMode = mergeType, DevId = g.Key, 
                    ExecTime = fromTime.AddMinutes(1) 
                };

                // The source is already a list in memory, so the grouping runs when the returned
                // query is enumerated, not in the database.
                return result.AsQueryable();
            }
            return null;
        }
        /// <summary>
        /// Returns null when devIds is null, and an empty devIds list matches nothing. The range
        /// here is [fromTime, toTime) and the results are not ordered.
        /// </summary>
        public static List<ModemTemperatureSensorMerge> SearchMergeBySensorIds(DateTime fromTime, DateTime toTime, List<string> devIds, MergeType mergeMode)
        {
            if (devIds == null) return null;
            string dbName = "";
            if (mergeMode == MergeType.Half)
                dbName = "Snr_ModemTemperature_HalfHour";
            else if (mergeMode == MergeType.TwoH)
                dbName = "Snr_ModemTemperature_TwoHour";
            else if (mergeMode == MergeType.Day)
                dbName = "Snr_ModemTemperature_Day";

            MongoCollection<ModemTemperatureSensorMerge> mergeSnrs = DataBaseConfig.DataBase.GetCollection<ModemTemperatureSensorMerge>(dbName);
            IQueryable<ModemTemperatureSensorMerge> query = mergeSnrs.AsQueryable<ModemTemperatureSensorMerge>().Where(sensor => devIds.Contains(sensor.DevId) && sensor.ExecTime >= fromTime && sensor.ExecTime < toTime);
            return query.DBToList<ModemTemperatureSensorMerge>();
        }
        #endregion

        #endregion

        /// <summary>
        /// The merged records of the device with fromTime &lt;= ExecTime &lt; toTime at the given
        /// level, oldest first.
        /// </summary>
        public static List<ModemTemperatureSensorMerge> SearchMergeByDate(DateTime fromTime, DateTime toTime, string devId, MergeType mergeMode)
        {
            // Merged records carry their window end as ExecTime, so this range includes the record
            // stamped at fromTime and leaves out the one stamped at toTime.
            IQueryable<ModemTemperatureSensorMerge> query = from sensor in GetDataCollection(mergeMode).AsQueryable<ModemTemperatureSensorMerge>()
                                   where sensor.DevId == devId && sensor.ExecTime >= fromTime && sensor.ExecTime < toTime
                                   orderby sensor.ExecTime
                                   select sensor;
            return MongoDBOP.DBToList(query);
        }
    }
}
