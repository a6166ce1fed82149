/*
 * Rolls device traffic samples up into three summary levels and reads them back. Merge with Half
 * hands off to MergeReal, which summarises effective raw samples from Snr_DeviceTraffic_Real into
 * the half-hour table. TwoH summarises half-hour rows into the two-hour table, and Day summarises
 * two-hour rows into the day table. Each level reads the rows the level below wrote, so for a
 * given window the lower merge must run first. SearchMerge picks the table through
 * GetDataCollection and lists one device's rows.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using MongoDB.Driver.Linq;


namespace RennoNor.MitaLix.CoreServerData
{
    public class DeviceTrafficMergeAccess
    {
        /// <summary>
        /// Half reads the half-hour table, so the finest summary returned is half-hourly. Results
        /// are oldest first.
        /// </summary>
        public static List<DeviceTrafficMerge> SearchMerge(string devId, MergeType mergeMode)
        {
            // A null or empty device id returns null instead of an empty list.
            if (!string.IsNullOrEmpty(devId))
            {
                var collection = GetDataCollection(mergeMode);

                var results = from sensor in collection.AsQueryable()
                              where sensor.DevId == devId
                              orderby sensor.ExecTime
                              select sensor;

                return MongoDBOP.DBToList<DeviceTrafficMerge>(results);
            }

            return null;
        }

        /// <summary>
        /// Builds one summary row per device for the half-hour window that DataResolverHelper
        /// derives from t.
        /// </summary>
        private static void MergeReal(DateTime  t)
        {
            var startTime = DateTime.MinValue;
            var endTime = DateTime.MinValue;

            DataResolverHelper.SettingDataMergetDateTime(t, MergeType.Half, ref startTime, ref endTime);

            var collection = DataBaseConfig.DataBase.GetCollection<DeviceTraffic>("Snr_DeviceTraffic_Real");

            List<DeviceTraffic> ms = null;

            // The window is open at startTime and closed at endTime, so a sample stamped exactly
            // on a boundary falls in the window that ends there. Samples not marked IsEffective
            // are left out.
            var mss = from sensor in collection.AsQueryable()
                      where sensor.ExecTime > startTime && sensor.ExecTime <= endTime && sensor.IsEffective == true
                      select sensor;

            if (mss != null)
            {
                ms = MongoDBOP.DBToList<DeviceTraffic>(mss);
            }

            // Rows are grouped per device, so a device with no samples in the window gets no
            // summary row.
            var result = from s in ms
                        group s by new { s.DevId } into g
                        select new DeviceTrafficMerge()
                        {
                            // Example: RX samples 1, 2 and 4 give RXMax 4, RXMin 1 and RXAvg 2.33.
                            // ExecTime is set to the window end, the value the next level's range
                            // test compares against.
                            RXMax = g.Max(s => s.RX),
                            RXMin = g.Min(s => s.RX),
                            RXAvg = Math.Round(g.Average(s => s.RX), 2),
                            TXMax = g.Max(s => s.TX),
                            TXMin = g.Min(s => s.TX),
                            TXAvg = Math.Round(g.Average(s => s.TX), 2),
                            TotalMax = g.Max(s => s.Total),
                            TotalMin = g.Min(s => s.Total),
                            TotalAvg = Math.Round(g.Average(s => s.Total), 2),
                            MergeMode = MergeType.Half,
                            DevId = g.Key.DevId,
                            ExecTime = endTime,
                            IsEffective = true
                        };

            if (result != null)
            {
                var collectionMerge = DataBaseConfig.DataBase.GetCollection<DeviceTrafficMerge>("Snr_DeviceTraffic_HalfHour");

                // The query runs here, during iteration. Each row gets a new id and is inserted on
                // its own.
                foreach (var item in result)
                {
                    item._id = Helper.GetMongoId();

                    MongoDBOP.DBInsert<DeviceTrafficMerge>(collectionMerge, item);
                }
            }
        }

        /// <summary>
        /// Half leads to the raw-to-half-hour step. TwoH and Day roll up the level below.
        /// </summary>
        public static void Merge(DateTime t, MergeType mergeMode)
        {
            if (mergeMode == MergeType.Half)
            {
                MergeReal(t);
                return; 
            }

            string sourceTableName = "";
            string targetTableName = "";

            var startTime = DateTime.MinValue;
            var endTime = DateTime.MinValue;

            // Sets the window bounds for the requested mode from t. The same open-start,
            // closed-end test as in MergeReal is applied below.
            DataResolverHelper.SettingDataMergetDateTime(t, mergeMode, ref startTime, ref endTime);

            if (mergeMode == MergeType.TwoH)
            {
                sourceTableName = "Snr_DeviceTraffic_HalfHour";
                targetTableName = "Snr_DeviceTraffic_TwoHour";
            }

            if (mergeMode == MergeType.Day)
            {
                sourceTableName = "Snr_DeviceTraffic_TwoHour";
                targetTableName = "Snr_DeviceTraffic_Day";
            }

            var collection = DataBaseConfig.DataBase.GetCollection<DeviceTrafficMerge>(sourceTableName);

            List<DeviceTrafficMerge> ms = null;

            // There is no IsEffective filter here, because the rows read are summaries that the
            // merge steps in this class write with IsEffective set to true.
            var mss = from sensor in collection.AsQueryable()
                      where sensor.ExecTime > startTime && sensor.ExecTime <= endTime
                      select sensor;

            if (mss != null)
            {
                ms = MongoDBOP.DBToList<DeviceTrafficMerge>(mss);
            }

            // The new maximum is the largest stored maximum and the new minimum is the smallest
            // stored minimum. Each average is the plain mean of the stored averages, so every
            // source row counts the same however many samples it covered. Example: two half-hour
            // rows with RXAvg 10 and 20 give an RXAvg of 15.
            var result = from s in ms
                         group s by new { s.DevId } into g
                         select new DeviceTrafficMerge()
                         {
                             RXMax = g.Max(s => s.RXMax),
                             RXMin = g.Min(s => s.RXMin),
                             RXAvg = Math.Round(g.Average(s => s.RXAvg), 2),
                             TXMax = g.Max(s => s.TXMax),
                             TXMin = g.Min(s => s.TXMin),
                             TXAvg = Math.Round(g.Average(s => s.TXAvg), 2),
                             TotalMax = g.Max(s => s.TotalMax),
                             TotalMin = g.Min(s => s.TotalMin),
                             TotalAvg = Math.Round(g.Average(s => s.TotalAvg), 2),
                             MergeMode = mergeMode,
                             DevId = g.Key.DevId,
                             ExecTime = endTime,
                             IsEffective = true
                         };

            if (result != null)
            {
                var collectionMerge = DataBaseConfig.DataBase.GetCollection<DeviceTrafficMerge>(targetTableName);

                // As in MergeReal, ids are generated per row and rows are inserted one at a time.
                foreach (var item in result)
                {
                    item._id = Helper.GetMongoId();

                    MongoDBOP.DBInsert<DeviceTrafficMerge>(collectionMerge, item);
                }
            }
        }

        /// <summary>
        /// The mode chooses which summary table is read. Half maps to half-hour because raw samples
        /// are not summaries. Any other mode gives an empty table name.
        /// </summary>
        private static MongoCollection<DeviceTrafficMerge> GetDataCollection(MergeType mergeMode)
        {
            string target = "";

            if (mergeMode == MergeType.Half)
            {
                target = "Snr_DeviceTraffic_HalfHour";
            }
            else if (mergeMode == MergeType.TwoH)
            {
                target = "Snr_DeviceTraffic_TwoHour";
            }
            else if (mergeMode == MergeType.Day)
            {
                target = "Snr_DeviceTraffic_Day";
            }

            return DataBaseConfig.DataBase.GetCollection<DeviceTrafficMerge>(target);
        }
    }
}
