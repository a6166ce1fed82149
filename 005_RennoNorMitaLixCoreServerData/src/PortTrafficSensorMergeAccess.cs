/*
 * Reads and writes per-device, per-port traffic summaries kept in MongoDB at three levels:
 * half-hour, two-hour and day. Merge rolls data up one level per call. Raw real-time readings
 * become half-hour records, half-hour records become two-hour records, and two-hour records become
 * day records. Each run takes the source rows in a window (start, end] computed by
 * DataResolverHelper and stamps every result with the window end. Because each level reads the
 * level below, a window must be merged at the lower level before the higher one. The query methods
 * read the collection that the MergeType selects. GetDescendingData_Cache ranks ports by summed
 * inbound or outbound bytes through an aggregation pipeline, and admin half-hour rankings are kept
 * in a static dictionary shared by all callers under a lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using MongoDB.Driver.Linq;
using MongoDB.Bson;


namespace RennoNor.MitaLix.CoreServerData
{
    public partial class PortTrafficSensorMergeAccess
    {
        #region 数据查询类

        /// <summary>
        /// Returns every record of the device at the chosen level, oldest first, with no time
        /// bound. A null or empty devId gives null rather than an empty list.
        /// </summary>
        public static List<PortTrafficSensorMerge> SearchMerge(string devId, MergeType mergeMode)
        {
            if (!string.IsNullOrEmpty(devId))
            {
                var collection = GetDataCollection(mergeMode);
                var result = from sensor in collection.AsQueryable()
                             where sensor.DevId == devId
                             orderby sensor.ExecTime ascending
                             select sensor;
                return MongoDBOP.DBToList(result);
            }
            return null;
        }

        /// <summary>
        /// Both time bounds are inclusive here, unlike SearchMergeByDate and
        /// SearchMergeBySensorIds, which exclude toTime. No order is applied, and a null or empty
        /// devId gives null.
        /// </summary>
        public static List<PortTrafficSensorMerge> SearchMergeDataByPort(DateTime fromTime, DateTime toTime, string devId, int portIndex, MergeType mergeMode)
        {
            if (!string.IsNullOrEmpty(devId))
            {
                var collection = GetDataCollection(mergeMode);
                var result = from sensor in collection.AsQueryable()
                             where sensor.DevId == devId
                                   && sensor.ifIndex == portIndex
                                   && sensor.ExecTime >= fromTime
                                   && sensor.ExecTime <= toTime
                             select sensor;
                return MongoDBOP.DBToList(result);
            }
            return null;
        }

        #endregion

        #region 数据聚合操作类

        #region 合并

        /// <summary>
        /// 实时数据向上聚合为半小时数据
        /// </summary>
        /// <param name="t"></param>
        private static void MergeReal(DateTime t)
        {
            #region 合并1/2小时数据
            // Both variables are passed by ref below, so C# requires them to be assigned first;
            // SettingDataMergetDateTime overwrites them with the half-hour window.
            DateTime startTime = DateTime.MinValue;
            DateTime endTime = DateTime.MinValue;

            //根据时间计算出来时间区间
            DataResolverHelper.SettingDataMergetDateTime(t, MergeType.Half, ref startTime, ref endTime);

            //获取新数据获集
            var collection = DataBaseConfig.DataBase.GetCollection<PortTrafficSensor>("Snr_PortTraffic_Real");
            List<PortTrafficSensor> LastWeekData = null;
            // The window is (startTime, endTime]. A reading stamped exactly at endTime belongs to
            // this run, and one stamped at startTime belonged to the previous run. Only readings
            // with IsEffective set are counted.
            var tLWeek = collection.AsQueryable().Where(sensor => sensor.ExecTime > startTime && sensor.ExecTime <= endTime && sensor.IsEffective == true);
            if (tLWeek != null)
            {
                LastWeekData = MongoDBOP.DBToList(tLWeek);
            }

            #region 数据之间计算

            // 计算出来合并的半小时的数据,合并
            IEnumerable<PortTrafficSensorMerge> result = from s in LastWeekData
                                                         group s by new { s.DevId, s.ifIndex } into g
                                                         select new PortTrafficSensorMerge() 
                                                         { 
                                                             // Each (DevId, ifIndex) pair yields one record. Byte
                                                             // totals are sums of the per-reading diffs, and each
                                                             // speed keeps its max, its min and its average
                                                             // rounded to 2 places. For example, ReceivedSpeed
                                                             // values 10, 20 and 31 give Max 31, Min 10 and Avg
                                                             // 20.33. ExecTime is the window end, so the record
                                                             // lands inside the (start, end] window of the next
                                                             // level.
                                                             ifIndex = g.Key.ifIndex,
                                                             ifInOctetsSum = g.Sum(s => s.ifInOctetsDiff),
                                                             ifOutOctetsSum = g.Sum(s => s.ifOutOctetsDiff),

                                                             ReceivedSpeedMax = g.Max(s => s.ReceivedSpeed),
                                                             ReceivedSpeedMin = g.Min(s => s.ReceivedSpeed),
                                                             ReceivedSpeedAvg = Math.Round(g.Average(s => s.ReceivedSpeed), 2),

                                                             TransmittedSpeedMax = g.Max(s => s.TransmittedSpeed),
                                                             TransmittedSpeedMin = g.Min(s => s.TransmittedSpeed),
                                                             TransmittedSpeedAvg = Math.Round(g.Average(s => s.TransmittedSpeed), 2),

                                                             MergeMode = MergeType.Half,
                                                             DevId = g.Key.DevId,
                                                             ExecTime = endTime,
                                                             IsEffective = true
                                                         };

            #endregion

            #region 保存合并的数据

            //把data保存到数据库里面去。
            if (result != null && result.Any())
            {
                // Materialising once keeps the ids assigned below on the same objects that get
                // inserted. Enumerating the deferred select again would build new objects without
                // ids.
                var tlist = result.ToList();
                var collectionMerge = DataBaseConfig.DataBase.GetCollection<PortTrafficSensorMerge>("Snr_PortTraffic_HalfHour");

                foreach (var item in tlist)
                {
                    // Each merged record gets a fresh id from Helper.GetMongoId before the insert.
                    item._id = Helper.GetMongoId();
                }

                // "ExecTime_1" is the default name MongoDB gives an ascending ExecTime index, so
                // this creates the index only when it is absent. Every window and range query in
                // this class filters on ExecTime.
                if (!collectionMerge.IndexExistsByName("ExecTime_1"))
                {
                    collectionMerge.EnsureIndex(new IndexKeysBuilder().Ascending("ExecTime"));
                }
                // All records of the run are written in one batch call.
                MongoDBOP.DBBatchInsert(collectionMerge, tlist);
            }

            #endregion

            #endregion
        }

        //根据每个设备每个端口的数据，计算出来最前和最后时间数据
        private static List<PortTrafficSensor> GetFirstRecordOfGrouped(List<PortTrafficSensor> list, bool ascend)
        {
            // Groups readings by DevId, then by ifIndex, and keeps one reading per port. That
            // reading is the earliest by ExecTime when ascend is true and the latest otherwise.
            // For a port with readings at 10:00 and 10:05, ascend gives 10:00. OrderBy is stable,
            // so equal times keep the input order. Null or empty input returns null.
            if (list != null && list.Any())
            {
                List<PortTrafficSensor> result = new List<PortTrafficSensor>();
                if (ascend)
                {
                    var query = from s in list
                                group s by s.DevId into DevGroup //先按设备分组
                                select from s2 in DevGroup
                                       group s2 by s2.ifIndex into PortGroup //按端口分组
                                       select (from s3 in PortGroup
                                               orderby s3.ExecTime ascending
                                               select s3).First();
                    // The query yields one inner sequence per device, and the nested loop flattens
                    // them into a single list of ports.
                    foreach (var item in query)
                    {
                        foreach (var temp in item)
                        {
                            result.Add(temp);
                        }
                    }
                }
                else
                {
                    var query = from s in list
                                group s by s.DevId into DevGroup //先按设备分组
                                select from s2 in DevGroup
                                       group s2 by s2.ifIndex into PortGroup //按端口分组
                                       select (from s3 in PortGroup
                                               orderby s3.ExecTime descending
                                               select s3).First();
                    // Same flattening as the ascending branch, but each port's latest reading is
                    // kept.
                    foreach (var item in query)
                    {
                        foreach (var temp in item)
                        {
                            result.Add(temp);
                        }
                    }
                }
                return result;
            }
            return null;
        }

        /// <summary>
        /// 将半小时数据聚合为两小时数据，两小时数据聚合为一天数据
        /// </summary>
        /// <param name="t">合并的时间截止点</param>
        /// <param name="mergeMode">多种选择</param>
        public static void Merge(DateTime t, MergeType mergeMode)
        {
            // Half reads the raw PortTrafficSensor collection, which has a different element type
            // and different fields, so it takes its own path.
            if (mergeMode == MergeType.Half)
            {
                MergeReal(t);
            }

            // 从小时模式向上聚合的合并
            else
            {
                string tableNameFrom = "";
                string tableNameTo = "";
                DateTime startTime = DateTime.MinValue;
                DateTime endTime = DateTime.MinValue;

                DataResolverHelper.SettingDataMergetDateTime(t, mergeMode, ref startTime, ref endTime);

                // TwoH reads half-hour rows and Day reads two-hour rows. The lower collection must
                // therefore already hold the merged data for the window before this runs.
                if (mergeMode == MergeType.TwoH)
                {
                    tableNameFrom = "Snr_PortTraffic_HalfHour";
                    tableNameTo = "Snr_PortTraffic_TwoHour";
                }
                if (mergeMode == MergeType.Day)
                {
                    tableNameFrom = "Snr_PortTraffic_TwoHour";
                    tableNameTo = "Snr_PortTraffic_Day";
                }
                var collection = DataBaseConfig.DataBase.GetCollection<PortTrafficSensorMerge>(tableNameFrom);
                List<PortTrafficSensorMerge> LastWeekData = null;
                // Same (start, end] window as MergeReal, but this read does not filter on
                // IsEffective.
                var tLWeek = collection.AsQueryable().Where(sensor => (sensor.ExecTime > startTime) && (sensor.ExecTime <= endTime));
                if (tLWeek != null)
                {
                    LastWeekData = MongoDBOP.DBToList(tLWeek);
                }

                #region 数据之间计算
                // Nothing is written when the window holds no lower-level rows.
                if (LastWeekData != null && LastWeekData.Any())
                {
                    IEnumerable<PortTrafficSensorMerge> result = from s in LastWeekData
                                                                 group s by new { s.DevId, s.ifIndex } into g
                                                                 select new PortTrafficSensorMerge()
                                                                 {
                                                                     // Sums of sums, max of maxes and min of mins are
                                                                     // taken. The average is an unweighted mean of the
                                                                     // lower-level averages, so half-hour averages 10,
                                                                     // 20, 30 and 40 give 25.
                                                                     ifIndex = g.Key.ifIndex,
                                                                     ifInOctetsSum = g.Sum(s => s.ifInOctetsSum),
                                                                     ifOutOctetsSum = g.Sum(s => s.ifOutOctetsSum),

                                                                     ReceivedSpeedMax = g.Max(s => s.ReceivedSpeedMax),
                                                                     ReceivedSpeedMin = g.Min(s => s.ReceivedSpeedMin),
                                                                     ReceivedSpeedAvg = Math.Round(g.Average(s => s.ReceivedSpeedAvg), 2),

                                                                     TransmittedSpeedMax = g.Max(s => s.TransmittedSpeedMax),
                                                                     TransmittedSpeedMin = g.Min(s => s.TransmittedSpeedMin),
                                                                     TransmittedSpeedAvg = Math.Round(g.Average(s => s.TransmittedSpeedAvg), 2),

                                                                     MergeMode = mergeMode,
                                                                     DevId = g.Key.DevId,
                                                                     ExecTime = endTime,
                                                                     IsEffective = true
                                                                 };
                    #endregion

                    if (result != null)
                    {
                        var collectionMerge = DataBaseConfig.DataBase.GetCollection<PortTrafficSensorMerge>(tableNameTo);

                        // result is a deferred query, enumerated only here. Each object gets its
                        // id and is then inserted on its own, with the index check made before
                        // each insert.
                        foreach (var item in result)
                        {
                            item._id = Helper.GetMongoId();
                            if (!collectionMerge.IndexExistsByName("ExecTime_1"))
                            {
                                collectionMerge.EnsureIndex(new IndexKeysBuilder().Ascending("ExecTime"));
                            }
                            MongoDBOP.DBInsert<PortTrafficSensorMerge>(collectionMerge, item);
                        }
                    }
                }
            }
        }

        #endregion

        #region 查询

        /// <summary>
        /// Cache key is direction followed by the MergeType name, for example "RX" and Half give
        /// "RXHalf". A cached list is therefore reused for any conditions, count or device list
        /// with the same direction and level. Every read and write happens under a lock on the
        /// dictionary itself.
        /// </summary>
        static Dictionary<string, List<PortTrafficSensorMerge>> top10cache = new Dictionary<string, List<PortTrafficSensorMerge>>();
        public static void CacheDescendingData(List<SearchCondition> conds, int count, List<string> devIds, MergeType mergeMode, string direction)
        {
            // The aggregation runs before the lock is taken, so other readers are blocked only for
            // the dictionary write. A null result is stored as well.
            var tmp = GetDescendingData_Cache(conds, count, devIds, mergeMode, direction);
            lock (top10cache)
            {
                top10cache[String.Format("{0}{1}", direction, mergeMode)] = tmp;
            }
        }

        /// <summary>
        /// Admin half-hour requests are served from the cache, while admin requests at other levels
        /// query directly. Non-admin requests need a non-empty devIds and get null otherwise.
        /// </summary>
        public static List<PortTrafficSensorMerge> GetDescendingData(List<SearchCondition> conds, int count, List<string> devIds, MergeType mergeMode, string direction, bool isAdmin)
        {
            if (isAdmin)
            {
                if (mergeMode == MergeType.Half)
                {
                    string key = String.Format("{0}{1}", direction, mergeMode);
                    lock (top10cache)
                    {
                        if (!top10cache.ContainsKey(key))
                        {
                            // On the first miss the query runs while the lock is held, so
                            // concurrent callers wait instead of running duplicate aggregations. A
                            // stored null still counts as present, so it is returned until
                            // CacheDescendingData replaces it.
                            top10cache[key] = GetDescendingData_Cache(conds, count, devIds, mergeMode, direction);
                        }
                        return top10cache[key];
                    }
                }
                else
                {
                    return GetDescendingData_Cache(conds, count, devIds, mergeMode, direction);
                }
            }
            else
            {
                if (devIds != null && devIds.Any())
                {
                    return GetDescendingData_Cache(conds, count, devIds, mergeMode, direction);
                }
            }
            return null;
        }


        public static List<PortTrafficSensorMerge> GetDescendingData_Cache(List<SearchCondition> conds, int count, List<string> devIds, MergeType mergeMode, string direction)
        {
            // Counter is named per direction. StopAndPrint is called on the success path and Stop
            // on the empty path.
            Counter ct = new Counter("Aggregate.PortTrafficSensorMerge." + direction, 100, true);
            ct.Start();

            //执行的命令(单位为字节)
            //db.Snr_PortTraffic_TwoHour.aggregate([ { $match: { DevId: "..." } }, { $sort: { DevId: -1 }},
            //{ $project: { DevId: 1, ifIndex: 1, ifInOctetsSum: 1, ifOutOctetsSum: 1 } }, { $group: { "_id" : { "DevId" : "$DevId", "ifIndex" : "$ifIndex"},
            //"ifInOctetsSum" : { $sum : "$ifInOctetsSum" } } }, { $sort: { ifInOctetsSum: -1 } },{ $limit : 10 } ], { allowDiskUse: true });
            #region 生成查询条件
            var filterDoc = AnalyzeCondition.analyzeConditionToDocument(conds);
            // devIds narrows the $match with $in. A null or empty list leaves only the filter
            // built from conds.
            if (devIds != null && devIds.Any())
            {
                filterDoc.Add("DevId", new BsonDocument().Add("$in", new BsonArray(devIds)));
            }
            #endregion
            #region 构造查询语句
            // Only the exact string "RX" selects inbound bytes; any other value selects outbound.
            bool bDirection = direction == "RX";
            List<BsonDocument> SearchCondition = new List<BsonDocument>();
            SearchCondition.Add(new BsonDocument()
                                    .Add("$match", filterDoc));
            SearchCondition.Add(new BsonDocument()
                                    .Add("$sort", new BsonDocument()
                                        .Add("DevId", -1)));
            // The projection keeps only the fields that the $group stage reads.
            SearchCondition.Add(new BsonDocument()
                                    .Add("$project", new BsonDocument()
                                        .Add("DevId", 1)
                                        .Add("ifIndex", 1)
                                        .Add("ifInOctetsSum", 1)
                                        .Add("ifOutOctetsSum", 1)));
            if (bDirection)
            {
                // Groups by the (DevId, ifIndex) pair, giving documents shaped {_id: {DevId,
                // ifIndex}, ifInOctetsSum}. The read loop below depends on this shape.
                SearchCondition.Add(new BsonDocument()
                                        .Add("$group", new BsonDocument()
                                            .Add("_id", new BsonDocument()
                                                .Add("DevId", "$DevId")
                                                .Add("ifIndex", "$ifIndex"))
                                            .Add("ifInOctetsSum", new BsonDocument()
                                                .Add("$sum", "$ifInOctetsSum"))));
                // A descending sort on the summed bytes, followed by $limit, leaves the busiest
                // count ports first.
                SearchCondition.Add(new BsonDocument()
                                        .Add("$sort", new BsonDocument()
                                            .Add("ifInOctetsSum", -1)));
            }
            else
            {
                // Same grouping as the RX branch, but on ifOutOctetsSum, which the RX loop branch
                // does not read.
                SearchCondition.Add(new BsonDocument()
                                        .Add("$group", new BsonDocument()
                                            .Add("_id", new BsonDocument()
                                                .Add("DevId", "$DevId")
                                                .Add("ifIndex", "$ifIndex"))
                                            .Add("ifOutOctetsSum", new BsonDocument()
                                                .Add("$sum", "$ifOutOctetsSum"))));
                SearchCondition.Add(new BsonDocument()
                                        .Add("$sort", new BsonDocument()
                                            .Add("ifOutOctetsSum", -1)));
            }
            // $limit comes after the ranking sort, so count=10 returns the ten largest port
            // totals.
            SearchCondition.Add(new BsonDocument()
                                    .Add("$limit", count));
            #endregion

            // AllowDiskUse lets the sort and group stages spill to disk on large collections.
            // Cursor output returns the results through a cursor instead of one reply document.
            AggregateArgs args = new AggregateArgs();
            args.AllowDiskUse = true;
            args.OutputMode = AggregateOutputMode.Cursor;
            args.Pipeline = SearchCondition;
            var collection = GetDataCollection(mergeMode);
            // The cursor is read fully into memory before mapping.
            var cursor = collection.Aggregate(args); var result = cursor.ToList();
            if (result != null && result.Any())
            {
                var res = new List<PortTrafficSensorMerge>();
                foreach (var one in result)
                {
                    var item = new PortTrafficSensorMerge();
                    // DevId and ifIndex come back from the group key, not from top-level fields.
                    item.DevId = one["_id"]["DevId"].AsString;
                    // The grouped _id keeps the stored BSON type of ifIndex, so it is read as
                    // any numeric type.
                    item.ifIndex = one["_id"]["ifIndex"].ToInt32();
                    if (direction == "RX")
                    {
                        // AsDouble requires the summed value to be a BSON double. Only the field
                        // for the chosen direction is filled, and the other keeps its default.
                        item.ifInOctetsSum = one["ifInOctetsSum"].AsDouble;
                    }
                    else
                    {
                        item.ifOutOctetsSum = one["ifOutOctetsSum"].AsDouble;
                    }

                    res.Add(item);
                }
                ct.StopAndPrint();
                return res;
            }
            // An empty aggregation yields null, not an empty list.
            ct.Stop();
            return null;
        }
        #endregion

        /// <summary>
        /// Half, TwoH and Day map to their collections. Merge and SearchMergeBySensorIds repeat the
        /// same name mapping, so a new level has to be added in all three places.
        /// </summary>
        private static MongoCollection<PortTrafficSensorMerge> GetDataCollection(MergeType mergeMode)
        {
            string cName = "";
            if (mergeMode == MergeType.Half)
            {
                cName = "Snr_PortTraffic_HalfHour";
            }
            else if (mergeMode == MergeType.TwoH)
            {
                cName = "Snr_PortTraffic_TwoHour";
            }
            else if (mergeMode == MergeType.Day)
            {
                cName = "Snr_PortTraffic_Day";
            }
            var collection = DataBaseConfig.DataBase.GetCollection<PortTrafficSensorMerge>(cName);
            return collection;
        }

        #region 图表统计功能

        public static void SaveSensorStatForSingleDev(string sensorId, DateTime fromTime, DateTime toTime, string outId, StatStep step)
        {
            // A Day step reads half-hour records, and every other step reads two-hour records.
            MergeType mergeMode = step == StatStep.Day ? MergeType.Half : MergeType.TwoH;

            // The data is fetched with the caller's range, before WeekSpanTime adjusts the range
            // for Week steps.
            List<PortTrafficSensorMerge> dataSource = SearchMergeByDate(fromTime, toTime, sensorId, mergeMode);

            if (step == StatStep.Day)
            {
                SaveSensorForSingleDevStat(dataSource, outId);
            }
            else
            {
                if (step == StatStep.Week)
                {
                    // WeekSpanTime rewrites both bounds through ref, and only the bucketing below
                    // sees the adjusted range.
                    SensorStatTools.WeekSpanTime(ref fromTime, ref toTime);
                }

                SaveStatForSingleDev(dataSource, step, fromTime, toTime, outId);
            }
        }

        private static void SaveStatForSingleDev(List<PortTrafficSensorMerge> dataSource, StatStep step, DateTime statFromTime, DateTime statToTime, string outId)
        {
            List<PortTrafficSensorMerge> statList = new List<PortTrafficSensorMerge>();
            List<PortTrafficSensorMerge> targetList = new List<PortTrafficSensorMerge>();
            PortTrafficSensorMerge statInfo;
            DateTime nextTime = DateTime.MinValue;

            // Buckets are half-open, (statFromTime, nextTime], and each step starts where the
            // previous ended, so no summary falls into two buckets.
            while (statFromTime < statToTime)
            {
                // GetNextTime must return a time later than statFromTime, or the loop never
                // advances.
                nextTime = SensorStatTools.GetNextTime(statFromTime, step);
                targetList = dataSource.Where(s => s.ExecTime > statFromTime && s.ExecTime <= nextTime).ToList();
                statInfo = new PortTrafficSensorMerge();
                if (targetList != null && targetList.Any())
                {
                }
                // Each bucket is stamped at its start plus one minute. A bucket starting at 00:00
                // is stamped 00:01, which falls inside its own (start, end] span.
                statInfo.ExecTime = statFromTime.AddMinutes(1);
                statList.Add(statInfo);
                statFromTime = nextTime;
            }

            SaveSensorForSingleDevStat(statList, outId);
        }

        private static void SaveSensorForSingleDevStat(List<PortTrafficSensorMerge> dataSource, string outid)
        {
            // Nothing runs when there is no parameter list or when dataSource is null or empty.
            List<MergePara> mergePara = GetMergePara();
            if (mergePara != null && dataSource != null && dataSource.Any())
            {
                IQueryable<PortTrafficSensorMerge> iQDataSource = dataSource.AsQueryable<PortTrafficSensorMerge>();
                foreach (MergePara para in mergePara)
                {
                    // para.Max is passed to DBSearch.OrderByList as a field name string, and the
                    // first ten ordered records are taken.
                    var list = DBSearch.OrderByList<PortTrafficSensorMerge>(iQDataSource, para.Max, false).Take(10).ToList();
                }
            }
        }

        /// <summary>
        /// Builds eleven counter descriptors in a fixed order. Each one names its Key plus the Max,
        /// Min and Avg field names, formed by adding those suffixes to the Key. A new list is built
        /// on every call.
        /// </summary>
        public static List<MergePara> GetMergePara()
        {
            List<MergePara> result = new List<MergePara>();

            MergePara ifInOctets = new MergePara();
            ifInOctets.Key = "ifInOctets";
            ifInOctets.Max = "ifInOctetsMax";
            ifInOctets.Min = "ifInOctetsMin";
            ifInOctets.Avg = "ifInOctetsAvg";
            result.Add(ifInOctets);

            MergePara ifOutOctets = new MergePara();
            ifOutOctets.Key = "ifOutOctets";
            ifOutOctets.Max = "ifOutOctetsMax";
            ifOutOctets.Min = "ifOutOctetsMin";
            ifOutOctets.Avg = "ifOutOctetsAvg";
            result.Add(ifOutOctets);

            MergePara ifHCInUcastPkts = new MergePara();
            ifHCInUcastPkts.Key = "ifHCInUcastPkts";
            ifHCInUcastPkts.Max = "ifHCInUcastPktsMax";
            ifHCInUcastPkts.Min = "ifHCInUcastPktsMin";
            ifHCInUcastPkts.Avg = "ifHCInUcastPktsAvg";
            result.Add(ifHCInUcastPkts);

            MergePara ifHCOutUcastPkts = new MergePara();
            ifHCOutUcastPkts.Key = "ifHCOutUcastPkts";
            ifHCOutUcastPkts.Max = "ifHCOutUcastPktsMax";
            ifHCOutUcastPkts.Min = "ifHCOutUcastPktsMin";
            ifHCOutUcastPkts.Avg = "ifHCOutUcastPktsAvg";
            result.Add(ifHCOutUcastPkts);

            MergePara ifInDiscards = new MergePara();
            ifInDiscards.Key = "ifInDiscards";
            ifInDiscards.Max = "ifInDiscardsMax";
            ifInDiscards.Min = "ifInDiscardsMin";
            ifInDiscards.Avg = "ifInDiscardsAvg";
            result.Add(ifInDiscards);

            MergePara ifOutDiscards = new MergePara();
            ifOutDiscards.Key = "ifOutDiscards";
            ifOutDiscards.Max = "ifOutDiscardsMax";
            ifOutDiscards.Min = "ifOutDiscardsMin";
            ifOutDiscards.Avg = "ifOutDiscardsAvg";
            result.Add(ifOutDiscards);

            MergePara ifHCInBroadcastPkts = new MergePara();
            ifHCInBroadcastPkts.Key = "ifHCInBroadcastPkts";
            ifHCInBroadcastPkts.Max = "ifHCInBroadcastPktsMax";
            ifHCInBroadcastPkts.Min = "ifHCInBroadcastPktsMin";
            ifHCInBroadcastPkts.Avg = "ifHCInBroadcastPktsAvg";
            result.Add(ifHCInBroadcastPkts);

            MergePara ifHCOutBroadcastPkts = new MergePara();
            ifHCOutBroadcastPkts.Key = "ifHCOutBroadcastPkts";
            ifHCOutBroadcastPkts.Max = "ifHCOutBroadcastPktsMax";
            ifHCOutBroadcastPkts.Min = "ifHCOutBroadcastPktsMin";
            ifHCOutBroadcastPkts.Avg = "ifHCOutBroadcastPktsAvg";
            result.Add(ifHCOutBroadcastPkts);

            MergePara ifHCInMulticastPkts = new MergePara();
            ifHCInMulticastPkts.Key = "ifHCInMulticastPkts";
            ifHCInMulticastPkts.Max = "ifHCInMulticastPktsMax";
            ifHCInMulticastPkts.Min = "ifHCInMulticastPktsMin";
            ifHCInMulticastPkts.Avg = "ifHCInMulticastPktsAvg";
            result.Add(ifHCInMulticastPkts);

            MergePara ifHCOutMulticastPkts = new MergePara();
            ifHCOutMulticastPkts.Key = "ifHCOutMulticastPkts";
            ifHCOutMulticastPkts.Max = "ifHCOutMulticastPktsMax";
            ifHCOutMulticastPkts.Min = "ifHCOutMulticastPktsMin";
            ifHCOutMulticastPkts.Avg = "ifHCOutMulticastPktsAvg";
            result.Add(ifHCOutMulticastPkts);

            MergePara ifTotalOctets = new MergePara();
            ifTotalOctets.Key = "ifTotalOctets";
            ifTotalOctets.Max = "ifTotalOctetsMax";
            ifTotalOctets.Min = "ifTotalOctetsMin";
            ifTotalOctets.Avg = "ifTotalOctetsAvg";
            result.Add(ifTotalOctets);

            return result;
        }

        /// <summary>
        /// Loads rows in [fromTime, toTime) and returns one entry per (DevId, ifIndex) pair that
        /// carries only the identity fields, the level and a stamp of fromTime plus one minute. The
        /// result is an in-memory query over LINQ to objects. Null devIds gives null.
        /// </summary>
        private static IQueryable<PortTrafficSensorMerge> SearchExtremumPerDev(List<string> devIds, DateTime fromTime, DateTime toTime, MergeType mergeType, string usrGrpId)
        {
            if (devIds != null)
            {
                // Rows are loaded through SearchMergeBySensorIds, so the same half-open range
                // applies.
                List<PortTrafficSensorMerge> _tmpList = SearchMergeBySensorIds(fromTime, toTime, devIds, mergeType);
                IEnumerable<PortTrafficSensorMerge> result = from s in _tmpList
                                                             group s by new { s.DevId, s.ifIndex } into g
                                                             select new PortTrafficSensorMerge()
                                                             {
                                                                 ifIndex = g.Key.ifIndex,
                                                                 MergeMode = mergeType,
                                                                 DevId = g.Key.DevId,
                                                                 ExecTime = fromTime.AddMinutes(1)
                                                             };
                return result.AsQueryable();
            }
            return null;
        }
        #endregion

        /// <summary>
        /// Returns rows whose DevId is in devIds and whose ExecTime lies in [fromTime, toTime),
        /// with no ordering. Contains is sent as $in, so an empty list matches no rows, while null
        /// returns null.
        /// </summary>
        public static List<PortTrafficSensorMerge> SearchMergeBySensorIds(DateTime fromTime, DateTime toTime, List<string> devIds, MergeType mergeMode)
        {
            if (devIds == null)
            {
                return null;
            }
            string tableName = "";
            if (mergeMode == MergeType.Half)
            {
                tableName = "Snr_PortTraffic_HalfHour";
            }
            else if (mergeMode == MergeType.TwoH)
            {
                tableName = "Snr_PortTraffic_TwoHour";
            }
            else if (mergeMode == MergeType.Day)
            {
                tableName = "Snr_PortTraffic_Day";
            }
            var collection = DataBaseConfig.DataBase.GetCollection<PortTrafficSensorMerge>(tableName);
            var result = from sensor in collection.AsQueryable()
                         where devIds.Contains(sensor.DevId) && sensor.ExecTime >= fromTime && sensor.ExecTime < toTime
                         select sensor;
            return MongoDBOP.DBToList(result);
        }

        /// <summary>
        /// The merged records of the device with fromTime &lt;= ExecTime &lt; toTime at the given
        /// level, oldest first.
        /// </summary>
        public static List<PortTrafficSensorMerge> SearchMergeByDate(DateTime fromTime, DateTime toTime, string devId, MergeType mergeMode)
        {
            // Uses the same half-open range as SearchMergeBySensorIds but sorts ascending by
            // ExecTime. Unlike SearchMerge, there is no check for an empty devId here.
            IQueryable<PortTrafficSensorMerge> query = from sensor in GetDataCollection(mergeMode).AsQueryable<PortTrafficSensorMerge>()
                                   where sensor.DevId == devId && sensor.ExecTime >= fromTime && sensor.ExecTime < toTime
                                   orderby sensor.ExecTime
                                   select sensor;
            return MongoDBOP.DBToList(query);
        }
    }

    #endregion
}
