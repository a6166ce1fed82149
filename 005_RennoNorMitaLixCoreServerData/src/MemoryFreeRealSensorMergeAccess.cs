/*
 * Rolls raw free-memory sensor readings up into three MongoDB levels and reads them back. Merge
 * with Half summarises the raw collection into half-hour rows. TwoH then summarises half-hour
 * rows, and Day summarises two-hour rows, so a window's lower level must be merged before the next
 * level up. Readers query one level by device and time, and a top-N aggregation ranks devices by
 * their highest average. Admin half-hour rankings are kept in a static dictionary, guarded by a
 * lock on that dictionary.
 */
namespace RennoNor.MitaLix.CoreServerData
{
    using MongoDB.Bson;
    using MongoDB.Driver;
    using MongoDB.Driver.Linq;
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    public partial class MemoryFreeRealSensorMergeAccess
    {
        /// <summary>
        /// Keyed by count followed by merge mode, so count 10 with Half gives "10Half". conds and
        /// devIds are not part of the key, so calls that differ only in them share one entry. A
        /// null result is stored and returned like any other value.
        /// </summary>
        private static Dictionary<string, List<MemoryFreeRealSensorMerge>> cacheDatas = new Dictionary<string, List<MemoryFreeRealSensorMerge>>();

        /// <summary>
        /// Returns every row of the level's collection for the device, sorted by ExecTime
        /// ascending. A null or empty devId returns null without querying.
        /// </summary>
        public static List<MemoryFreeRealSensorMerge> SearchMerge(string devId, MergeType mergeMode)
        {
            if (!string.IsNullOrEmpty(devId))
            {
                MongoCollection<MemoryFreeRealSensorMerge> dataCollection = GetDataCollection(mergeMode);
                IOrderedQueryable<MemoryFreeRealSensorMerge> queryable = ((IQueryable<MemoryFreeRealSensorMerge>)dataCollection.AsQueryable<MemoryFreeRealSensorMerge>()).Where<MemoryFreeRealSensorMerge>(sensor => sensor.DevId == devId).OrderBy<MemoryFreeRealSensorMerge, DateTime>(sensor => sensor.ExecTime);
                return MongoDBOP.DBToList<MemoryFreeRealSensorMerge>(queryable);
            }
            return null;
        }

        /// <summary>
        /// Builds one half-hour row per device from the raw readings in the window that
        /// SettingDataMergetDateTime derives from t.
        /// </summary>
        private static void MergeReal(DateTime t)
        {
            DateTime startTime = DateTime.MinValue;
            DateTime endTime = DateTime.MinValue;
            DataResolverHelper.SettingDataMergetDateTime(t, MergeType.Half, ref startTime, ref endTime);
            MongoCollection<MemoryFreeRealSensor> dataCollection = DataBaseConfig.DataBase.GetCollection<MemoryFreeRealSensor>("Snr_MemoryFree_Real");
            List<MemoryFreeRealSensor> sensors = null;
            // The window is open at the start and closed at the end, (startTime, endTime], so a
            // reading stamped exactly on a boundary lands in the earlier window. Readings not
            // flagged effective are excluded.
            IQueryable<MemoryFreeRealSensor> queryable = ((IQueryable<MemoryFreeRealSensor>)dataCollection.AsQueryable<MemoryFreeRealSensor>()).Where<MemoryFreeRealSensor>(sensor => (((sensor.ExecTime > startTime) && (sensor.ExecTime <= endTime)) && (sensor.IsEffective == true)));
            if (queryable != null)
            {
                sensors = MongoDBOP.DBToList<MemoryFreeRealSensor>(queryable);
            }
            // For each device this takes the max and min of the readings and their mean rounded to
            // two places: 100, 150 and 230 give max 230, min 100, avg 160. Each row is stamped
            // with the window end, which places it inside the same kind of half-open window one
            // level up.
            IEnumerable<MemoryFreeRealSensorMerge> enumerable = from s in sensors group s by new { s.DevId } into g select new MemoryFreeRealSensorMerge { MemoryFreeRealMax = g.Max<MemoryFreeRealSensor>(s => s.MemoryFreeReal), MemoryFreeRealMin = g.Min<MemoryFreeRealSensor>(s => s.MemoryFreeReal), MemoryFreeRealAvg = Math.Round(g.Average<MemoryFreeRealSensor>(s => s.MemoryFreeReal), 2), MergeMode = MergeType.Half, DevId = g.Key.DevId, ExecTime = endTime, IsEffective = true };
            if (enumerable != null)
            {
                MongoCollection<MemoryFreeRealSensorMerge> outCollection = DataBaseConfig.DataBase.GetCollection<MemoryFreeRealSensorMerge>("Snr_MemoryFree_HalfHour");
                // Each row gets a fresh id and is inserted on its own. With no readings the
                // grouping yields nothing and no row is written.
                foreach (MemoryFreeRealSensorMerge merge in enumerable)
                {
                    merge._id = Helper.GetMongoId();
                    MongoDBOP.DBInsert<MemoryFreeRealSensorMerge>(outCollection, merge);
                }
            }
        }

        /// <summary>
        /// Half goes to MergeReal. TwoH and Day pick their source and target collections below and
        /// aggregate merged rows that already exist.
        /// </summary>
        public static void Merge(DateTime t, MergeType mergeMode)
        {
            if (mergeMode == MergeType.Half)
            {
                MergeReal(t);
            }
            else
            {
                string fromName = "";
                string toName = "";
                DateTime startTime = DateTime.MinValue;
                DateTime endTime = DateTime.MinValue;
                DataResolverHelper.SettingDataMergetDateTime(t, mergeMode, ref startTime, ref endTime);
                if (mergeMode == MergeType.TwoH)
                {
                    fromName = "Snr_MemoryFree_HalfHour";
                    toName = "Snr_MemoryFree_TwoHour";
                }
                if (mergeMode == MergeType.Day)
                {
                    fromName = "Snr_MemoryFree_TwoHour";
                    toName = "Snr_MemoryFree_Day";
                }
                MongoCollection<MemoryFreeRealSensorMerge> dataCollection = DataBaseConfig.DataBase.GetCollection<MemoryFreeRealSensorMerge>(fromName);
                List<MemoryFreeRealSensorMerge> sensors = null;
                // Uses the same (startTime, endTime] window as the raw merge, but applies no
                // IsEffective filter to the source rows.
                IQueryable<MemoryFreeRealSensorMerge> queryable = ((IQueryable<MemoryFreeRealSensorMerge>)dataCollection.AsQueryable<MemoryFreeRealSensorMerge>()).Where<MemoryFreeRealSensorMerge>(sensor => ((sensor.ExecTime > startTime) && (sensor.ExecTime <= endTime)));
                if (queryable != null)
                {
                    sensors = MongoDBOP.DBToList<MemoryFreeRealSensorMerge>(queryable);
                }
                // Max of maxima and min of minima are exact, but the average is an unweighted mean
                // of the lower-level averages. Averages of 100 and 200 give 150 whatever number of
                // readings each came from.
                IEnumerable<MemoryFreeRealSensorMerge> enumerable = from s in sensors group s by new { s.DevId } into g select new MemoryFreeRealSensorMerge { MemoryFreeRealMax = g.Max<MemoryFreeRealSensorMerge>(s => s.MemoryFreeRealMax), MemoryFreeRealMin = g.Min<MemoryFreeRealSensorMerge>(s => s.MemoryFreeRealMin), MemoryFreeRealAvg = Math.Round(g.Average<MemoryFreeRealSensorMerge>(s => s.MemoryFreeRealAvg), 2), MergeMode = mergeMode, DevId = g.Key.DevId, ExecTime = endTime, IsEffective = true };
                if (enumerable != null)
                {
                    // Materialising the list first matters. The query creates new objects on each
                    // enumeration, so ids set while iterating the lazy sequence would not reach
                    // the objects handed to the batch insert.
                    List<MemoryFreeRealSensorMerge> list3 = enumerable.ToList<MemoryFreeRealSensorMerge>();
                    MongoCollection<MemoryFreeRealSensorMerge> outCollection = DataBaseConfig.DataBase.GetCollection<MemoryFreeRealSensorMerge>(toName);
                    foreach (MemoryFreeRealSensorMerge merge in list3)
                    {
                        merge._id = Helper.GetMongoId();
                    }
                    MongoDBOP.DBBatchInsert<MemoryFreeRealSensorMerge>(outCollection, list3);
                }
            }
        }

        /// <summary>
        /// Ranks devices by the largest MemoryFreeRealAvg among their matching rows at the level,
        /// highest first. It returns at most count of them, each carrying only DevId and that
        /// value, and returns null when nothing matches.
        /// </summary>
        private static List<MemoryFreeRealSensorMerge> GetDescendingData_Cache(List<SearchCondition> conds, int count, List<string> devIds, MergeType mergeMode)
        {
            Counter counter = new Counter("Aggregate.MemoryFreeRealSensorMerge", 100, true);
            counter.Start();
            BsonDocument doc1 = AnalyzeCondition.analyzeConditionToDocument(conds);
            // A null or empty list adds no device filter, so every device matching conds is
            // ranked.
            if ((devIds != null) && devIds.Any<string>())
            {
                doc1.Add("DevId", new BsonDocument { { "$in", new BsonArray(devIds) } });
            }
            List<BsonDocument> pipeline = new List<BsonDocument>();
            pipeline.Add(new BsonDocument { { "$match", doc1 } });
            pipeline.Add(new BsonDocument { { "$sort", new BsonDocument("DevId", -1) } });
            pipeline.Add(new BsonDocument { { "$project", new BsonDocument("DevId", 1).Add("MemoryFreeRealAvg", 1) } });
            // Grouping on DevId makes the device id the group's _id, which is read back below. The
            // max keeps each device's peak average at this level.
            pipeline.Add(new BsonDocument { { "$group", new BsonDocument("_id", "$DevId").Add("MemoryFreeRealAvg", new BsonDocument("$max", "$MemoryFreeRealAvg")) } });
            pipeline.Add(new BsonDocument { { "$sort", new BsonDocument("MemoryFreeRealAvg", -1) } });
            // With count 5 and three devices peaking at 40, 70 and 55, all three come back,
            // ordered 70, 55, 40.
            pipeline.Add(new BsonDocument { { "$limit", count } });

            AggregateArgs args = new AggregateArgs();
            // Lets MongoDB spill the sort and group stages to disk rather than fail on its memory
            // limit for large collections.
            args.AllowDiskUse = true;
            args.OutputMode = AggregateOutputMode.Cursor;
            args.Pipeline = pipeline;

            List<BsonDocument> docs = GetDataCollection(mergeMode).Aggregate(args).ToList<BsonDocument>();
            if ((docs != null) && docs.Any<BsonDocument>())
            {
                List<MemoryFreeRealSensorMerge> list = new List<MemoryFreeRealSensorMerge>();
                foreach (BsonDocument doc3 in docs)
                {
                    MemoryFreeRealSensorMerge item = new MemoryFreeRealSensorMerge();
                    item.DevId = doc3["_id"].AsString;
                    // AsDouble requires the stored average to be a BSON double; any other numeric
                    // type would throw here.
                    item.MemoryFreeRealAvg = doc3["MemoryFreeRealAvg"].AsDouble;
                    list.Add(item);
                }
                counter.StopAndPrint();
                return list;
            }
            counter.Stop();
            return null;
        }

        /// <summary>
        /// Recomputes and overwrites the cached entry every time, whereas GetDescendingData only
        /// fills a missing key. The query runs inside the lock, so readers of the cache wait until
        /// it finishes.
        /// </summary>
        public static void CacheDescendingData(List<SearchCondition> conds, int count, List<string> devIds, MergeType mergeMode)
        {
            lock (cacheDatas)
            {
                cacheDatas[string.Format("{0}{1}", count, mergeMode)] = GetDescendingData_Cache(conds, count, devIds, mergeMode);
            }
        }

        /// <summary>
        /// Two kinds of caller need a non-empty devIds: admin callers with isWireless set, and
        /// non-admin callers. They get an uncached query, and without devIds they get null. Other
        /// admin callers get the cache for Half and an uncached query for the other levels.
        /// </summary>
        public static List<MemoryFreeRealSensorMerge> GetDescendingData(List<SearchCondition> conds, int count, List<string> devIds, MergeType mergeMode, bool isAdmin, bool isWireless)
        {
            if (isAdmin)
            {
                if (isWireless)
                {
                    if ((devIds != null) && devIds.Any<string>())
                    {
                        return GetDescendingData_Cache(conds, count, devIds, mergeMode);
                    }
                }
                else
                {
                    if (mergeMode == MergeType.Half)
                    {
                        string str = string.Format("{0}{1}", count, mergeMode);
                        lock (cacheDatas)
                        {
                            // The first request for a key runs the query under the lock.
                            // Concurrent requests wait and then share its result instead of
                            // querying again.
                            if (!cacheDatas.ContainsKey(str))
                            {
                                cacheDatas[str] = GetDescendingData_Cache(conds, count, devIds, mergeMode);
                            }
                            return cacheDatas[str];
                        }
                    }
                    return GetDescendingData_Cache(conds, count, devIds, mergeMode);
                }
            }
            else if ((devIds != null) && devIds.Any<string>())
            {
                return GetDescendingData_Cache(conds, count, devIds, mergeMode);
            }
            return null;
        }

        /// <summary>
        /// Maps Half, TwoH and Day to their collection names; the same mapping is repeated inline
        /// in SearchMergeBySensorIds and Merge.
        /// </summary>
        private static MongoCollection<MemoryFreeRealSensorMerge> GetDataCollection(MergeType mergeMode)
        {
            string collectionName = "";
            if (mergeMode == MergeType.Half)
            {
                collectionName = "Snr_MemoryFree_HalfHour";
            }
            else if (mergeMode == MergeType.TwoH)
            {
                collectionName = "Snr_MemoryFree_TwoHour";
            }
            else if (mergeMode == MergeType.Day)
            {
                collectionName = "Snr_MemoryFree_Day";
            }
            return DataBaseConfig.DataBase.GetCollection<MemoryFreeRealSensorMerge>(collectionName);
        }

        /// <summary>
        /// A Day step reads half-hour rows and passes them on without bucketing. Week and other
        /// steps read day rows and bucket them per step between the bounds, with Week first moving
        /// the bounds through WeekSpanTime.
        /// </summary>
        public static void SaveSensorStatForSingleDev(string sensorId, DateTime fromTime, DateTime toTime, string outId, StatStep step)
        {
            MergeType mergeMode = (step == StatStep.Day) ? MergeType.Half : MergeType.Day;
            List<MemoryFreeRealSensorMerge> dataSource = SearchMergeByDate(fromTime, toTime, sensorId, mergeMode);
            if (step == StatStep.Day)
            {
                SaveSensorForSingleDevStat(dataSource, outId);
                return;
            }
            else if (step == StatStep.Week)
            {
                SensorStatTools.WeekSpanTime(ref fromTime, ref toTime);
            }
            SaveStatForSingleDev(dataSource, step, fromTime, toTime, outId);
        }

        private static void SaveStatForSingleDev(List<MemoryFreeRealSensorMerge> dataSource, StatStep step, DateTime statFromTime, DateTime statToTime, string outId)
        {
            List<MemoryFreeRealSensorMerge> list = new List<MemoryFreeRealSensorMerge>();
            List<MemoryFreeRealSensorMerge> list2 = new List<MemoryFreeRealSensorMerge>();    
            MemoryFreeRealSensorMerge merge;
            DateTime nextTime = DateTime.MinValue;
           
            // Emits one row per step period between the bounds, with the start excluded and the
            // end included. Periods with no data still produce a row whose values are left at
            // their defaults.
            while (statFromTime < statToTime)
            {
                nextTime = SensorStatTools.GetNextTime(statFromTime, step);

                list2 = (from s in dataSource where s.ExecTime > statFromTime && s.ExecTime <= nextTime select s).ToList();
                merge = new MemoryFreeRealSensorMerge();
                if ((list2 != null) && list2.Any())
                {
                    // Takes the average of averages rounded to two places, the max of maxima and
                    // the min of minima, as in the higher-level merge.
                    merge.MemoryFreeRealAvg = Math.Round(list2.Average<MemoryFreeRealSensorMerge>(s => s.MemoryFreeRealAvg), 2);
                    merge.MemoryFreeRealMax = list2.Max<MemoryFreeRealSensorMerge>(s => s.MemoryFreeRealMax);
                    merge.MemoryFreeRealMin = list2.Min<MemoryFreeRealSensorMerge>(s => s.MemoryFreeRealMin);
                }
                // Stamped one minute past the period start so the row falls inside that period's
                // (start, next] range; a period starting at 00:00 is stamped 00:01.
                merge.ExecTime = statFromTime.AddMinutes(1);
                list.Add(merge);

                statFromTime = nextTime;
            }
            SaveSensorForSingleDevStat(list, outId);
        }

        private static void SaveSensorForSingleDevStat(List<MemoryFreeRealSensorMerge> dataSource, string outid)
        {
            List<MergePara> mergeParas = GetMergePara();
            if ((mergeParas != null) && ((dataSource != null) && dataSource.Any<MemoryFreeRealSensorMerge>()))
            {
                dataSource.AsQueryable<MemoryFreeRealSensorMerge>();
                foreach (MergePara paras in mergeParas)
                {
                }
            }
        }

        /// <summary>
        /// Describes the single measured quantity as a key plus the names of its max, min and
        /// average fields.
        /// </summary>
        public static List<MergePara> GetMergePara()
        {
            List<MergePara> list = new List<MergePara>();
            MergePara item = new MergePara();
            item.Key = "MemoryFreeReal";
            item.Max = "MemoryFreeRealMax";
            item.Min = "MemoryFreeRealMin";
            item.Avg = "MemoryFreeRealAvg";
            list.Add(item);
            return list;
        }

        private static IQueryable<MemoryFreeRealSensorMerge> SearchExtremumPerDev(List<string> devIds, DateTime fromTime, DateTime toTime, MergeType mergeType, string usrGrpId)
        {
            if (devIds != null)
            {
                List<MemoryFreeRealSensorMerge> sensors = SearchMergeBySensorIds(fromTime, toTime, devIds, mergeType);
                IEnumerable<MemoryFreeRealSensorMerge> enumerable = from g in (from sensor in sensors group sensor by sensor.DevId) select new MemoryFreeRealSensorMerge { MemoryFreeRealMax = g.Max<MemoryFreeRealSensorMerge>(s => s.MemoryFreeRealMax), MemoryFreeRealMin = g.Min<MemoryFreeRealSensorMerge>(s => s.MemoryFreeRealMin), MemoryFreeRealAvg = Math.Round(g.Average<MemoryFreeRealSensorMerge>(s => s.MemoryFreeRealAvg), 2), MergeMode = mergeType, DevId = g.Key, ExecTime = fromTime.AddMinutes(1.0) };
                return enumerable.AsQueryable<MemoryFreeRealSensorMerge>();
            }
            return null;
        }

        /// <summary>
        /// Returns rows for any listed device with fromTime &lt;= ExecTime &lt; toTime, unordered.
        /// Unlike the merge windows, the start is included and the end excluded. A null list
        /// returns null, and an empty list matches nothing.
        /// </summary>
        public static List<MemoryFreeRealSensorMerge> SearchMergeBySensorIds(DateTime fromTime, DateTime toTime, List<string> devIds, MergeType mergeMode)
        {
            if (devIds == null)
            {
                return null;
            }
            string collectionName = "";
            if (mergeMode == MergeType.Half)
            {
                collectionName = "Snr_MemoryFree_HalfHour";
            }
            else if (mergeMode == MergeType.TwoH)
            {
                collectionName = "Snr_MemoryFree_TwoHour";
            }
            else if (mergeMode == MergeType.Day)
            {
                collectionName = "Snr_MemoryFree_Day";
            }
            MongoCollection<MemoryFreeRealSensorMerge> collection = DataBaseConfig.DataBase.GetCollection<MemoryFreeRealSensorMerge>(collectionName);
            IQueryable<MemoryFreeRealSensorMerge> queryable = from sensor in collection.AsQueryable<MemoryFreeRealSensorMerge>() where devIds.Contains(sensor.DevId) && (sensor.ExecTime >= fromTime) && (sensor.ExecTime < toTime) select sensor;
            return MongoDBOP.DBToList<MemoryFreeRealSensorMerge>(queryable);
        }

        /// <summary>
        /// The merged records of the device with fromTime &lt;= ExecTime &lt; toTime at the given
        /// level, oldest first.
        /// </summary>
        public static List<MemoryFreeRealSensorMerge> SearchMergeByDate(DateTime fromTime, DateTime toTime, string devId, MergeType mergeMode)
        {
            IQueryable<MemoryFreeRealSensorMerge> query = from sensor in GetDataCollection(mergeMode).AsQueryable<MemoryFreeRealSensorMerge>()
                                   where sensor.DevId == devId && sensor.ExecTime >= fromTime && sensor.ExecTime < toTime
                                   orderby sensor.ExecTime
                                   select sensor;
            return MongoDBOP.DBToList(query);
        }
    }
}
