/*
 * Rolls CPU load readings up into half-hour, two-hour and daily summary collections in MongoDB and
 * answers queries over them. MergeReal reads effective raw readings from the real-time collection
 * and writes one max/min/average record per device. Merge feeds each level into the next,
 * half-hour into two-hour and two-hour into day, so a window only has source data once the level
 * below it is filled. GetDescendingData ranks devices by their highest average through an
 * aggregation pipeline and keeps half-hour results in the static cacheDatas dictionary under a
 * lock. The other searches read one level by device and time range, and the single-device
 * statistics path buckets those records by a step before ranking them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Bson;
using MongoDB.Driver;
using MongoDB.Driver.Linq;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Sensor合併資料資料存取物件
    /// </summary>
    public partial class CPULoadPercentSensorMergeAccess
    {
        /// <summary>
        /// Static, so it is shared by every caller in the process. The key is count followed by the
        /// enum name, for example count 10 with MergeType.Half gives "10Half". Both readers and
        /// writers lock on this dictionary itself, which keeps the check and the fill from
        /// interleaving.
        /// </summary>
        static Dictionary<string, List<CPULoadPercentSensorMerge>> cacheDatas = new Dictionary<string, List<CPULoadPercentSensorMerge>>();
        /// <summary>
        /// 查詢合併資料
        /// </summary>
        /// <param name="devId">設備編號</param>
        /// <param name="mergeMode">資料合併方式</param>
        /// <returns></returns>
        public static List<CPULoadPercentSensorMerge> SearchMerge(string devId, MergeType mergeMode)
        {
            // A null or empty device id returns null without touching the database, so callers
            // must tell null apart from an empty list.
            if (!String.IsNullOrEmpty(devId))
            {
                MongoCollection<CPULoadPercentSensorMerge> collection = GetDataCollection(mergeMode);
                IQueryable<CPULoadPercentSensorMerge> sensorDatas = collection.AsQueryable<CPULoadPercentSensorMerge>().Where(sensor => sensor.DevId == devId);
                // Ascending ExecTime, so the oldest merged record comes first.
                sensorDatas = sensorDatas.OrderBy(sensor => sensor.ExecTime);
                return MongoDBOP.DBToList(sensorDatas);
            }
            return null;
        }




        /// <summary>
        /// Builds the half-hour level from raw readings for the window that
        /// SettingDataMergetDateTime derives from t.
        /// </summary>
        private static void MergeReal(DateTime t)
        {

            DateTime startTime = DateTime.MinValue;
            DateTime endTime = DateTime.MinValue;
            // startTime and endTime are filled by reference. The query below treats them as an
            // open start and a closed end.
            DataResolverHelper.SettingDataMergetDateTime(t, MergeType.Half, ref startTime, ref endTime);


            MongoCollection<CPULoadPercentSensor> sensorCollection = DataBaseConfig.DataBase.GetCollection<CPULoadPercentSensor>("Snr_CPULoadPercent_Real");
            List<CPULoadPercentSensor> srcSensors = null;
            // Only readings flagged IsEffective take part. The window (startTime, endTime] means a
            // reading stamped exactly at endTime belongs to this window and not the next.
            IQueryable<CPULoadPercentSensor> sensors = sensorCollection.AsQueryable().Where(sensor => sensor.ExecTime > startTime && sensor.ExecTime <= endTime && sensor.IsEffective == true);
            if (sensors != null)
            {
                srcSensors = MongoDBOP.DBToList(sensors);
            }

            // Groups by device, so each device present in the window yields one merged record.
            // Readings of 20, 40 and 60 give Max 60, Min 20 and Avg 40. Math.Round to two places
            // uses the default round-half-to-even, so 33.3333 becomes 33.33.
            IEnumerable<CPULoadPercentSensorMerge> mergeSensors = (from s in srcSensors
                                                                   group s by new
                                                                   {
                                                                       s.DevId,

                                                                   } into g
                                                                   select new CPULoadPercentSensorMerge()
                                                                   {
                                                                       CPULoadPercentMax = g.Max(s => s.CPULoadPercent),
                                                                       CPULoadPercentMin = g.Min(s => s.CPULoadPercent),
                                                                       CPULoadPercentAvg = Math.Round(g.Average(s => s.CPULoadPercent), 2),
                                                                       MergeMode = MergeType.Half,
                                                                       DevId = g.Key.DevId,
                                                                       ExecTime = endTime,
                                                                       IsEffective = true
                                                                   });



            if (mergeSensors != null)
            {
                MongoCollection<CPULoadPercentSensorMerge> mergeCollection = DataBaseConfig.DataBase.GetCollection<CPULoadPercentSensorMerge>("Snr_CPULoadPercent_HalfHour");
                // The query is lazy, so this loop is what runs the grouping. Each item is given a
                // fresh _id and inserted on its own.
                foreach (CPULoadPercentSensorMerge item in mergeSensors)
                {
                    item._id = Helper.GetMongoId();
                    MongoDBOP.DBInsert(mergeCollection, item);
                }
            }
        }




        /// <summary>
        /// 合併資料
        /// </summary>
        /// <param name="t">時間</param>
        /// <param name="mergeMode">資料合併方式</param>
        public static void Merge(DateTime t, MergeType mergeMode)
        {
            // The half-hour level has a different source type, raw CPULoadPercentSensor rather
            // than merged records, so it takes its own path.
            if (mergeMode == MergeType.Half)
            {
                MergeReal(t);
                return;
            }

            string srcDataSource = "";
            string tarDataSource = "";

            DateTime startTime = DateTime.MinValue;
            DateTime endTime = DateTime.MinValue;
            DataResolverHelper.SettingDataMergetDateTime(t, mergeMode, ref startTime, ref endTime);

            // TwoH reads half-hour records and Day reads two-hour records, so each level is built
            // only from the one directly below it.
            if (mergeMode == MergeType.TwoH)
            {
                srcDataSource = "Snr_CPULoadPercent_HalfHour";
                tarDataSource = "Snr_CPULoadPercent_TwoHour";
            }

            if (mergeMode == MergeType.Day)
            {
                srcDataSource = "Snr_CPULoadPercent_TwoHour";
                tarDataSource = "Snr_CPULoadPercent_Day";
            }

            MongoCollection<CPULoadPercentSensorMerge> sensorCollection = DataBaseConfig.DataBase.GetCollection<CPULoadPercentSensorMerge>(srcDataSource);
            List<CPULoadPercentSensorMerge> srcSensors = null;
            // Same (startTime, endTime] window as MergeReal. There is no IsEffective filter here
            // because the source records are merged ones.
            IQueryable<CPULoadPercentSensorMerge> sensors = sensorCollection.AsQueryable().Where(sensor => sensor.ExecTime > startTime && sensor.ExecTime <= endTime);
            if (sensors != null)
            {
                srcSensors = MongoDBOP.DBToList<CPULoadPercentSensorMerge>(sensors);
            }

            // The level above combines summaries rather than raw values. Max of maxes and min of
            // mins keep the true extremes, but the average is an unweighted mean of averages. Four
            // half-hour averages of 10, 20, 30 and 40 give 25, however many readings each one had.
            IEnumerable<CPULoadPercentSensorMerge> mergeSensors = (from s in srcSensors
                                                                   group s by new
                                                                   {
                                                                       s.DevId,
                                                                   } into g
                                                                   select new CPULoadPercentSensorMerge()
                                                                   {
                                                                       CPULoadPercentMax = g.Max(s => s.CPULoadPercentMax),
                                                                       CPULoadPercentMin = g.Min(s => s.CPULoadPercentMin),
                                                                       CPULoadPercentAvg = Math.Round(g.Average(s => s.CPULoadPercentAvg), 2),
                                                                       MergeMode = mergeMode,
                                                                       DevId = g.Key.DevId,
                                                                       ExecTime = endTime,
                                                                       IsEffective = true
                                                                   });



            if (mergeSensors != null)
            {
                // The results are materialised once so the _id values set below stay on the same
                // objects handed to DBBatchInsert. Enumerating the lazy query again would build
                // new objects without ids.
                List<CPULoadPercentSensorMerge> targetSensors = mergeSensors.ToList();
                MongoCollection<CPULoadPercentSensorMerge> mergeCollection = DataBaseConfig.DataBase.GetCollection<CPULoadPercentSensorMerge>(tarDataSource);
                foreach (CPULoadPercentSensorMerge item in targetSensors)
                {
                    item._id = Helper.GetMongoId();
                }
                MongoDBOP.DBBatchInsert(mergeCollection, targetSensors);
            }
        }
        /// <summary>
        /// 獲取排序過后的數據（從最高數到小）
        /// </summary>
        /// <param name="conds">搜尋</param>
        /// <param name="count">數目</param>
        /// <param name="devIds">設備 ID 列表</param>
        /// <param name="mergeMode">合併訊號</param>
        /// <returns></returns>
        private static List<CPULoadPercentSensorMerge> GetDescendingData_Cache(List<SearchCondition> conds, int count, List<string> devIds, MergeType mergeMode)
        {
            // Times the aggregation. StopAndPrint runs only when documents come back, and plain
            // Stop runs otherwise.
            Counter sw = new Counter("Aggregate."+ typeof(CPULoadPercentSensorMerge).Name, 100, true);
            sw.Start();
            MongoCollection<CPULoadPercentSensorMerge> collection = GetDataCollection(mergeMode);
            // The search conditions become the $match document. When device ids are given, a DevId
            // $in clause is added to the same document, so both filters apply together.
            var match = AnalyzeCondition.analyzeConditionToDocument(conds);

            if (devIds != null && devIds.Any())
                (match as BsonDocument).Add("DevId", new BsonDocument { { "$in", new BsonArray(devIds) } });

            List<BsonDocument> aggregateOperators = new List<BsonDocument>();
            aggregateOperators.Add(
                //先SearchCondition
                new BsonDocument
                {
                    {"$match", match}
                });

            

            // The pipeline runs in stage order: match, sort by DevId, keep only DevId and
            // CPULoadPercentAvg, group per device taking the largest average, sort those maxima
            // descending, then limit to count.
            aggregateOperators.Add(
                //按设备ID进行排序
                new BsonDocument
                {
                    {"$sort", new BsonDocument {
                        { "DevId", -1 }
                    }}
                }
            );
            aggregateOperators.Add(
                //抽取所需字段
                new BsonDocument
                {
                    {
                        "$project", new BsonDocument
                        {
                            {"DevId", 1},
                            
                            {"CPULoadPercentAvg", 1},
                            
                        }
                    }
                }
            );
            // After grouping, _id holds the device id and CPULoadPercentAvg holds that device's
            // highest average over the matched records.
            aggregateOperators.Add(
                //按设备分组，取最大平均值
                new BsonDocument
                {
                    {
                        "$group", new BsonDocument
                        {
                            { "_id", "$DevId" },
                            
                            {"CPULoadPercentAvg", new BsonDocument { { "$max", "$CPULoadPercentAvg" } }},
                            
                        }
                    }
                }
            );
            // Example: device A has averages 30 and 55 and device B has 70. After the group stage
            // A is 55 and B is 70, so with count 1 only B is returned.
            aggregateOperators.Add(
                //按CPULoadPercentAvg降序排序
                new BsonDocument
                {
                    {"$sort", new BsonDocument {
                        {"CPULoadPercentAvg", - 1}
                    }}
                }
            );
            aggregateOperators.Add(
                //抽取指定的记录
                new BsonDocument { { "$limit", count } });

            AggregateArgs args = new AggregateArgs();
            // Lets MongoDB spill large sort and group stages to disk instead of failing at its
            // in-memory stage limit.
            args.AllowDiskUse = true;
            args.OutputMode = AggregateOutputMode.Cursor;
            args.Pipeline = aggregateOperators;
            //使用聚合框架进行数据库查询
            var datas = collection.Aggregate(args).ToList();
            //数据整理

            if (datas != null && datas.Any())
            {
                List<CPULoadPercentSensorMerge> sensorResults = new List<CPULoadPercentSensorMerge>();
                foreach (BsonDocument it in datas)
                {
                    CPULoadPercentSensorMerge sensor = new CPULoadPercentSensorMerge();
                    
                        // The group stage returns the device id under _id, so it is mapped back to
                        // DevId here. The result must be a BSON double for AsDouble to succeed.
                        sensor.DevId = it["_id"].AsString;
                        
                        sensor.CPULoadPercentAvg = it["CPULoadPercentAvg"].AsDouble;
                        
                        
                    
                    // Only DevId and CPULoadPercentAvg are set. The other fields of each returned
                    // record keep their defaults.
                    sensorResults.Add(sensor);
                }
                sw.StopAndPrint();
                return sensorResults;
            }
            else
            {
                sw.Stop();
            }
            // No matching documents gives null, not an empty list. GetDescendingData can cache and
            // return that null.
            return null;
        }



        /// <summary>
        /// 緩存降序數據（詳情緩存）
        /// </summary>
        /// <param name="conds">搜尋</param>
        /// <param name="count">數目</param>
        /// <param name="devIds">設備 ID 列表</param>
        /// <param name="mergeMode">合併訊號</param>
        public static void CacheDescendingData(List<SearchCondition> conds, int count, List<string> devIds, MergeType mergeMode)
        {
            // Replaces the entry for this key whether or not one exists, so calling this refreshes
            // what GetDescendingData serves for the same count and mode.
            lock (cacheDatas)
            {
                cacheDatas[count.ToString() + mergeMode.ToString()] = GetDescendingData_Cache(conds, count, devIds, mergeMode);
            }
        }

        /// <summary>
        /// 獲取排序過后的數據（首頁面降序顯示）
        /// </summary>
        /// <param name="conds">搜尋</param>
        /// <param name="count">數目</param>
        /// <param name="devIds">設備 ID 列表</param>
        /// <param name="mergeMode">合併訊號</param>
        /// <param name="isAdmin">是不是系統管理員</param>
        /// <param name="isWireless">是不是無線打開模式</param>
        /// <returns></returns>
        public static List<CPULoadPercentSensorMerge> GetDescendingData(List<SearchCondition> conds, int count, List<string> devIds, MergeType mergeMode, bool isAdmin, bool isWireless)
        {
            // Non-admin callers, and admin callers in wireless mode, only get data when they pass
            // a non-empty device list; otherwise they fall through to null. Only admin callers
            // outside wireless mode can use the cache.
            if (isAdmin)
            {
                if (isWireless)
                {
                    //如果無線模式開啟，不從緩冲中獲取數據。
                    if (devIds != null && devIds.Any())
                        return GetDescendingData_Cache(conds, count, devIds, mergeMode);
                }
                else
                {
                    //目前首頁只有半小時顯示，所以只針對半小時進行緩冲。
                    if (mergeMode == MergeType.Half)
                    {

                        // The key ignores conds and devIds, so once filled, an entry is returned
                        // for any later call with the same count and mode.
                        string cacheKey = count.ToString() + mergeMode.ToString();
                        //每行數據都設一個緩沖變量。
                        lock (cacheDatas)
                        {
                            // The check and the fill run under one lock, so concurrent first
                            // callers compute the entry once. The lock is held during the database
                            // query. A cached null still counts as present and is not refetched
                            // here.
                            if (!cacheDatas.ContainsKey(cacheKey))
                            {
                                cacheDatas[cacheKey] = GetDescendingData_Cache(conds, count, devIds, mergeMode);
                            }
                            return cacheDatas[cacheKey];
                        }
                    }

                    // For the TwoH and Day levels, the admin path queries directly every time.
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
        /// MergeType.Half, TwoH and Day each map to their own merged collection. This is the same
        /// mapping used by Merge's targets and by SearchMergeBySensorIds.
        /// </summary>
        private static MongoCollection<CPULoadPercentSensorMerge> GetDataCollection(MergeType mergeMode)
        {
            string srcDataSource = "";
            if (mergeMode == MergeType.Half)
            {
                srcDataSource = "Snr_CPULoadPercent_HalfHour";
            }

            if (mergeMode == MergeType.TwoH)
            {
                srcDataSource = "Snr_CPULoadPercent_TwoHour";
            }

            if (mergeMode == MergeType.Day)
            {
                srcDataSource = "Snr_CPULoadPercent_Day";
            }
            return DataBaseConfig.DataBase.GetCollection<CPULoadPercentSensorMerge>(srcDataSource);
        }


        /// <summary>
        /// 保存單個設備的Sensor統計結果
        /// </summary>
        /// <param name="sensorId">數據源ID</param>
        /// <param name="fromTime">起始時間</param>
        /// <param name="toTime">結束時間</param>
        /// <param name="outId">匯出ID</param>
        /// <param name="step">統計階標</param>
        public static void SaveSensorStatForSingleDev(string sensorId, DateTime fromTime, DateTime toTime, string outId, StatStep step)
        {

            // An Hour step reads the half-hour level. Every other step, including Day and Week,
            // reads the two-hour level.
            MergeType mergeType = step == StatStep.Hour ? MergeType.Half : MergeType.TwoH;
            List<CPULoadPercentSensorMerge> srcDatas = SearchMergeByDate(fromTime, toTime, sensorId, mergeType);

            // The Day step passes the fetched records straight through without bucketing.
            if (step == StatStep.Day)
            {
                SaveSensorForSingleDevStat(srcDatas, outId);
                return;
            }
            else if (step == StatStep.Week)
            {
                // Only the bucket range is adjusted here. srcDatas were already read using the
                // caller's original fromTime and toTime.
                SensorStatTools.WeekSpanTime(ref fromTime, ref toTime);
            }

            SaveStatForSingleDev(srcDatas, step, fromTime, toTime, outId);
        }

        /// <summary>
        /// 保存統計結果
        /// </summary>
        /// <param name="dataSource">數據源</param>
        /// <param name="step">統計步長</param>
        /// <param name="statFromTime">起始時間</param>
        /// <param name="statToTime">結束時間</param>
        /// <param name="outId">匯出ID</param>
        private static void SaveStatForSingleDev(List<CPULoadPercentSensorMerge> dataSource, StatStep step, DateTime statFromTime, DateTime statToTime,
            string outId)
        {
            // Walks the range in steps from GetNextTime and emits one record per bucket until
            // statFromTime reaches statToTime.
            List<CPULoadPercentSensorMerge> results = new List<CPULoadPercentSensorMerge>();
            List<CPULoadPercentSensorMerge> tmpDatas = new List<CPULoadPercentSensorMerge>();
            DateTime nextTime = DateTime.MinValue;
            while (statFromTime < statToTime)
            {
                nextTime = SensorStatTools.GetNextTime(statFromTime, step);

                // Buckets are open at the start and closed at the end, so every record falls into
                // exactly one bucket.
                tmpDatas = dataSource.Where(s => s.ExecTime > statFromTime && s.ExecTime <= nextTime).ToList();
                // A bucket with no source records still adds an entry, with zero max, min and
                // average, so the output keeps one entry per step.
                CPULoadPercentSensorMerge statData = new CPULoadPercentSensorMerge();
                if (tmpDatas != null && tmpDatas.Any())
                {
                    // Same combining rule as Merge: an unweighted mean of the stored averages, and
                    // extremes taken from the stored max and min.
                    statData.CPULoadPercentAvg = Math.Round(tmpDatas.Average(s => s.CPULoadPercentAvg), 2);

                    statData.CPULoadPercentMax = tmpDatas.Max(s => s.CPULoadPercentMax);

                    statData.CPULoadPercentMin = tmpDatas.Min(s => s.CPULoadPercentMin);

                }

                // Bucket start plus one minute, for example 08:00 becomes 08:01, which places the
                // stamp inside the bucket (08:00, next].
                statData.ExecTime = statFromTime.AddMinutes(1);

                results.Add(statData);

                // Advancing to nextTime makes consecutive buckets share a boundary, which together
                // with the filter above keeps them from overlapping.
                statFromTime = nextTime;
            }
            SaveSensorForSingleDevStat(results, outId);
        }

        /// <summary>
        /// 保存某個單個設備的Sensor統計結果
        /// </summary>
        /// <param name="dataSource">數據源</param>
        /// <param name="outid">匯出ID</param>
        private static void SaveSensorForSingleDevStat(List<CPULoadPercentSensorMerge> dataSource, string outid)
        {
            //按設備獲取的一個統計項

            List<MergePara> mergeParas = GetMergePara();
            // Does nothing for a null or empty data source.
            if (mergeParas != null && dataSource != null && dataSource.Any())
            {
                var statDatas = dataSource.AsQueryable();
                foreach (var item in mergeParas)
                {
                    // For each parameter set, orders the data by the column named in item.Max
                    // using DBSearch.OrderByList and keeps the first ten.
                    var results = DBSearch.OrderByList(statDatas, item.Max, false).Take(10).ToList();
                }
            }
        }

        /// <summary>
        /// 獲取CPU占用率的統計參數
        /// </summary>
        /// <returns></returns>
        private static List<MergePara> GetMergePara()
        {
            // Builds a single parameter set. Its Max, Min and Avg strings are property names of
            // CPULoadPercentSensorMerge, so they must match those properties exactly for
            // name-based ordering to find them.
            List<MergePara> mergeParas = new List<MergePara>();
            MergePara mergePara = new MergePara();
            mergePara.Key = "CPULoadPercent";
            mergePara.Max = "CPULoadPercentMax";
            mergePara.Min = "CPULoadPercentMin";
            mergePara.Avg = "CPULoadPercentAvg";
            mergeParas.Add(mergePara);
            return mergeParas;

        }

        /// <summary>
        /// 按每個設備獲取峰值統計數據
        /// </summary>
        /// <param name="devIds">設備ID</param>
        /// <param name="fromTime">開始時間</param>
        /// <param name="toTime">結束時間</param>
        /// <param name="mergeType">合併方式</param>
        /// <param name="usrGrpId">用戶組ID</param>
        /// <returns></returns>
        private static IQueryable<CPULoadPercentSensorMerge> SearchExtremumPerDev(List<string> devIds, DateTime fromTime, DateTime toTime, MergeType mergeType, string usrGrpId)
        {
            // A null device list returns null. An empty list reaches the query and yields an empty
            // sequence.
            if (devIds != null)
            {
                List<CPULoadPercentSensorMerge> srcDatas = SearchMergeBySensorIds(fromTime, toTime, devIds, mergeType);

                // Combines every record in the range into one record per device, using the same
                // max, min and mean-of-averages rule as Merge. Each result is stamped with
                // fromTime plus one minute.
                IEnumerable<CPULoadPercentSensorMerge> sensors = srcDatas.GroupBy(sensor => sensor.DevId)
                            .Select(g => new CPULoadPercentSensorMerge()
                            {
                                CPULoadPercentMax = g.Max(s => s.CPULoadPercentMax),

                                CPULoadPercentMin = g.Min(s => s.CPULoadPercentMin),

                                CPULoadPercentAvg = Math.Round(g.Average(s => s.CPULoadPercentAvg), 2),

                                MergeMode = mergeType,
                                DevId = g.Key,
                                ExecTime = fromTime.AddMinutes(1)
                            });

                // The grouping has already run in memory. AsQueryable here wraps that in-memory
                // sequence and does not query the database again.
                return sensors.AsQueryable();
            }
            return null;
        }
        /// <summary>
        /// 获取指定设备ID的Sensor进行趋势分析
        /// </summary>
        /// <param name="fromTime">开始时间</param>
        /// <param name="toTime">结束时间</param>
        /// <param name="devIds">设备ID</param>
        /// <param name="mergeMode">合并方式</param>
        /// <returns></returns>
        public static List<CPULoadPercentSensorMerge> SearchMergeBySensorIds(DateTime fromTime, DateTime toTime, List<string> devIds, MergeType mergeMode)
        {
            // Only a null list returns null. An empty list runs a query that can match nothing.
            if (devIds == null)
            {
                return null;
            }
            string srcDataSource = "";
            if (mergeMode == MergeType.Half)
            {
                srcDataSource = "Snr_CPULoadPercent_HalfHour";
            }

            if (mergeMode == MergeType.TwoH)
            {
                srcDataSource = "Snr_CPULoadPercent_TwoHour";
            }

            if (mergeMode == MergeType.Day)
            {
                srcDataSource = "Snr_CPULoadPercent_Day";
            }
            MongoCollection<CPULoadPercentSensorMerge> collection = DataBaseConfig.DataBase.GetCollection<CPULoadPercentSensorMerge>(srcDataSource);
            IQueryable<CPULoadPercentSensorMerge> sensorDatas = collection.AsQueryable<CPULoadPercentSensorMerge>().
                Where(sensor => devIds.Contains(sensor.DevId) && sensor.ExecTime >= fromTime && sensor.ExecTime < toTime);
            return MongoDBOP.DBToList(sensorDatas);
        }

        /// <summary>
        /// The merged records of the device with fromTime &lt;= ExecTime &lt; toTime at the given
        /// level, oldest first.
        /// </summary>
        public static List<CPULoadPercentSensorMerge> SearchMergeByDate(DateTime fromTime, DateTime toTime, string devId, MergeType mergeMode)
        {
            // Unlike SearchMerge, there is no empty-id check, so the query runs for whatever devId
            // is passed. The ordering is done by the server query.
            IQueryable<CPULoadPercentSensorMerge> query = from sensor in GetDataCollection(mergeMode).AsQueryable<CPULoadPercentSensorMerge>()
                                   where sensor.DevId == devId && sensor.ExecTime >= fromTime && sensor.ExecTime < toTime
                                   orderby sensor.ExecTime
                                   select sensor;
            return MongoDBOP.DBToList(query);
        }
    }
}
