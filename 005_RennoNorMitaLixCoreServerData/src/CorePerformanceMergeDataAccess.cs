/*
 * Aggregates per-core CPU, memory, traffic and disk-space data into coarser MongoDB collections,
 * and also provides a Win32 high-resolution stopwatch. Merge picks the level: Half goes to
 * MergeReal, which turns raw Cor_Performance_Real samples into half-hour records per core; TwoH
 * folds half-hour records into a two-hour record; Day folds two-hour records into a daily one.
 * Each level reads what the level below wrote, stamped with its window end, so the finer merges
 * must run first for a coarser window to be complete.
 */
using System;
using System.Linq;
using MongoDB.Driver;
using MongoDB.Driver.Linq;
using System.Collections.Generic;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Stopwatch over the Windows performance counter: Start and Stop read raw ticks, and Duration
    /// turns their difference into seconds using the frequency read at construction.
    /// </summary>
    internal class HiPerfTimer
    {
        private long startTime;
        private long stopTime;
        private long freq;

        [System.Runtime.InteropServices.DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceCounter(out long lpPerformanceCount);

        [System.Runtime.InteropServices.DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceFrequency(out long lpFrequency);
        public HiPerfTimer()
        {
            startTime = 0;
            stopTime = 0;
            // Construction fails when the frequency cannot be read, so Duration never divides by
            // an unread frequency.
            if (QueryPerformanceFrequency(out freq) == false)
            {
                throw new System.ComponentModel.Win32Exception();
            }

        }
        public void Start()
        {
            // Sleep(0) yields the rest of the time slice, making a thread switch right after the
            // start reading less likely.
            System.Threading.Thread.Sleep(0);
            QueryPerformanceCounter(out startTime);
        }
        public void Stop()
        {
            QueryPerformanceCounter(out stopTime);
        }
        public double Duration
        {
            get
            {
                // Ticks over ticks per second gives seconds: 25,000,000 ticks at 10,000,000 per
                // second is 2.5 s.
                return (double)(stopTime - startTime) / (double)freq;
            }
        }
    }


    public partial class CorePerformanceMergeAccess
    {
        /// <summary>
        /// t selects the window. Half is handed off entirely, while TwoH and Day differ only in
        /// window bounds and collection names before the shared aggregation below.
        /// </summary>
        public static void Merge(DateTime t, MergeType mergeMode)
        {
            if (mergeMode == MergeType.Half)
            {
                MergeReal(t);
                return;
            }

            //获取原始数据集和目标数据集名称
            string sourceDataSetName = "", targetDataSetName = "";
            {
                DateTime startTime = DateTime.MinValue, endTime = DateTime.MinValue;
                if (mergeMode == MergeType.TwoH)
                {
                    // Rebuilding t from MinValue drops minutes and seconds and steps back two
                    // hours: t at 14:37 gives (12:00, 14:00]. A negative offset rolls into the
                    // previous day, so t at 01:10 gives (23:00 the day before, 01:00].
                    startTime = startTime.AddYears(t.Year - 1).AddMonths(t.Month - 1).AddDays(t.Day - 1).AddHours(t.Hour - 2);
                    endTime = startTime.AddHours(2);
                    sourceDataSetName = "Cor_Performance_HalfHour";
                    targetDataSetName = "Cor_Performance_TwoHour";
                }
                if (mergeMode == MergeType.Day)
                {
                    // Day - 2 lands on midnight of the day before t, so any t merges the whole
                    // previous day, up to and including the next midnight.
                    startTime = startTime.AddYears(t.Year - 1).AddMonths(t.Month - 1).AddDays(t.Day - 2);
                    endTime = startTime.AddDays(1);
                    sourceDataSetName = "Cor_Performance_TwoHour";
                    targetDataSetName = "Cor_Performance_Day";
                }

                var ms = DataBaseConfig.DataBase.GetCollection<CorePerformanceMerge>(sourceDataSetName);

                // The start is exclusive and the end inclusive, matching the end stamps written
                // below: the half-hour record stamped 14:00 falls in (12:00, 14:00], not the next
                // window.
                var sensorsQuery = from sensor in ms.AsQueryable<CorePerformanceMerge>()
                                   where sensor.ExecTime > startTime && sensor.ExecTime <= endTime
                                   select sensor;

                var sensors = MongoDBOP.DBToList<CorePerformanceMerge>(sensorsQuery);
                // An empty window writes nothing, so gaps in the source stay gaps in the target.
                if (sensors != null && sensors.Any())
                {
                    CorePerformanceMerge sensor = new CorePerformanceMerge();
                    // All records in the window, whatever their core, fold into one: the max of
                    // the maxima and the min of the minima.
                    sensor.CPUMax = sensors.Max(s => s.CPUMax);
                    sensor.CPUMin = sensors.Min(s => s.CPUMin);
                    // Averages are the unweighted mean of the source averages, rounded to two
                    // places: 10.0 and 20.5 give 15.25.
                    sensor.CPUAvg = (float)Math.Round(sensors.Average(s => s.CPUAvg), 2);
                    sensor.MemoryMax = sensors.Max(s => s.MemoryMax);
                    sensor.MemoryMin = sensors.Min(s => s.MemoryMin);
                    sensor.MemoryAvg = (float)Math.Round(sensors.Average(s => s.MemoryAvg), 2);
                    sensor.TrafficRXMax = sensors.Max(s => s.TrafficRXMax);
                    sensor.TrafficRXMin = sensors.Min(s => s.TrafficRXMin);
                    sensor.TrafficRXAvg = (float)Math.Round(sensors.Average(s => s.TrafficRXAvg), 2);
                    sensor.TrafficTXMax = sensors.Max(s => s.TrafficTXMax);
                    sensor.TrafficTXMin = sensors.Min(s => s.TrafficTXMin);
                    sensor.TrafficTXAvg = (float)Math.Round(sensors.Average(s => s.TrafficTXAvg), 2);
                    //硬盘监控
                    sensor.FreeMegabytesMax = sensors.Max(s => s.FreeMegabytesMax);
                    sensor.FreeMegabytesMin = sensors.Min(s => s.FreeMegabytesMin);
                    sensor.FreeMegabytesAvg = (float)Math.Round(sensors.Average(s => s.FreeMegabytesAvg), 2);
                    sensor.FreePercentMax = sensors.Max(s => s.FreePercentMax);
                    sensor.FreePercentMin = sensors.Min(s => s.FreePercentMin);
                    sensor.FreePercentAvg = (float)Math.Round(sensors.Average(s => s.FreePercentAvg), 2);
                    //总流量
                    sensor.TrafficTotalMax = sensors.Max(s => s.TrafficTotalMax);
                    sensor.TrafficTotalMin = sensors.Min(s => s.TrafficTotalMin);
                    sensor.TrafficTotalAvg = (float)Math.Round(sensors.Average(s => s.TrafficTotalAvg), 2);

                    // Stamping the window end keeps the (start, end] rule working for the next
                    // level up.
                    sensor.MergeMode = mergeMode;
                    sensor.ExecTime = endTime;
                    var mt = DataBaseConfig.DataBase.GetCollection<CorePerformanceMerge>(targetDataSetName);
                    sensor._id = Helper.GetMongoId();
                    MongoDBOP.DBInsert(mt, sensor);
                }
            }
        }

        /// <summary>
        /// Rolls the real-time samples of the half hour that ends just before t into one
        /// half-hour record per core.
        /// </summary>
        private static void MergeReal(DateTime t)
        {
            DateTime startTime = DateTime.MinValue, endTime = DateTime.MinValue;
            // The helper fills both bounds by reference; the MinValue start values only satisfy
            // ref's need for assigned variables.
            DataResolverHelper.SettingDataMergetDateTime(t, MergeType.Half, ref startTime, ref endTime);

            var rs = DataBaseConfig.DataBase.GetCollection<CorePerformance>("Cor_Performance_Real");
            var samplesQuery = from sample in rs.AsQueryable<CorePerformance>()
                               where sample.ExecTime > startTime && sample.ExecTime <= endTime
                               select sample;
            List<CorePerformance> samples = MongoDBOP.DBToList<CorePerformance>(samplesQuery);
            if (samples != null && samples.Any())
            {
                var mt = DataBaseConfig.DataBase.GetCollection<CorePerformanceMerge>("Cor_Performance_HalfHour");
                // Samples are grouped by CoreMAC, so three cores reporting in the window produce
                // three half-hour records.
                foreach (var g in samples.GroupBy(s => s.CoreMAC))
                {
                    CorePerformanceMerge sensor = new CorePerformanceMerge();
                    sensor.CoreMAC = g.Key;
                    // Raw CPU samples 10, 30 and 35 give max 35, min 10 and average 25.
                    sensor.CPUMax = g.Max(s => s.CPU);
                    sensor.CPUMin = g.Min(s => s.CPU);
                    sensor.CPUAvg = Math.Round(g.Average(s => s.CPU), 2);
                    sensor.MemoryMax = g.Max(s => s.Memory);
                    sensor.MemoryMin = g.Min(s => s.Memory);
                    sensor.MemoryAvg = Math.Round(g.Average(s => s.Memory), 2);
                    sensor.TrafficRXMax = g.Max(s => s.TrafficRX);
                    sensor.TrafficRXMin = g.Min(s => s.TrafficRX);
                    sensor.TrafficRXAvg = Math.Round(g.Average(s => s.TrafficRX), 2);
                    sensor.TrafficTXMax = g.Max(s => s.TrafficTX);
                    sensor.TrafficTXMin = g.Min(s => s.TrafficTX);
                    sensor.TrafficTXAvg = Math.Round(g.Average(s => s.TrafficTX), 2);
                    sensor.FreeMegabytesMax = g.Max(s => s.FreeMegabytes);
                    sensor.FreeMegabytesMin = g.Min(s => s.FreeMegabytes);
                    sensor.FreeMegabytesAvg = Math.Round(g.Average(s => s.FreeMegabytes), 2);
                    sensor.FreePercentMax = g.Max(s => s.FreePercent);
                    sensor.FreePercentMin = g.Min(s => s.FreePercent);
                    sensor.FreePercentAvg = Math.Round(g.Average(s => s.FreePercent), 2);
                    sensor.TrafficTotalMax = g.Max(s => s.TrafficTotal);
                    sensor.TrafficTotalMin = g.Min(s => s.TrafficTotal);
                    sensor.TrafficTotalAvg = Math.Round(g.Average(s => s.TrafficTotal), 2);
                    sensor.MergeMode = MergeType.Half;
                    // Stamped with the window end so that the two-hour merge's (start, end] window
                    // picks this record up.
                    sensor.ExecTime = endTime;
                    sensor._id = Helper.GetMongoId();
                    MongoDBOP.DBInsert(mt, sensor);
                }
            }
        }
    }
}
