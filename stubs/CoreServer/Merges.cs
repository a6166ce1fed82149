// Part of the CoreServer stand-in (see Program.cs): the collector's merges of the stored readings into the
// half-hour, two-hour and daily collections that the dashboards, the device page's sensor history and the reports read.
using System;
using System.Configuration;
using System.Threading;
using RennoNor.MitaLix.Common;
using RennoNor.MitaLix.CoreServerData;

namespace CoreServer
{
    internal static class Merges
    {
        private static readonly Action<DateTime, MergeType>[] All =
        {
            CPULoadPercentSensorMergeAccess.Merge, MemoryFreeRealSensorMergeAccess.Merge, PortTrafficSensorMergeAccess.Merge,
            ErrorPacketSensorMergeAccess.Merge, PingSensorMergeAccess.Merge, DeviceTrafficMergeAccess.Merge,
            ModemTemperatureSensorMergeAccess.Merge, CorePerformanceMergeAccess.Merge
        };

        /// <summary>
        /// At the end of every half hour merges the half hour that has ended; at the end of every second hour also the two
        /// hours, at midnight also the day (a merge at t covers the window that ended before t's own). The lower level runs
        /// first, as the higher one reads it. OneMin has no merge. "MergePeriodSeconds" (or MERGE_PERIOD_SECONDS in the
        /// environment) shortens the half hour to that many seconds (the two hours and the day stay 4 and 48 of them); the
        /// windows merged stay the clock's.
        /// </summary>
        public static void Start()
        {
            string seconds = ConfigurationManager.AppSettings["MergePeriodSeconds"] ?? Environment.GetEnvironmentVariable("MERGE_PERIOD_SECONDS");
            TimeSpan period = string.IsNullOrEmpty(seconds) ? TimeSpan.FromMinutes(30) : TimeSpan.FromSeconds(int.Parse(seconds));
            new Thread(() => Run(period)) { IsBackground = true }.Start();
        }

        private static void Run(TimeSpan period)
        {
            while (true)
            {
                DateTime now = DateTime.Now;
                long tick = (now - now.Date).Ticks / period.Ticks + 1;
                DateTime due = now.Date.AddTicks(tick * period.Ticks);
                Thread.Sleep(due - now);
                foreach (MergeType type in new[] { MergeType.Half, MergeType.TwoH, MergeType.Day })
                {
                    if (tick % (type == MergeType.Half ? 1 : type == MergeType.TwoH ? 4 : 48) == 0)
                    {
                        foreach (Action<DateTime, MergeType> merge in All)
                        {
                            try
                            {
                                merge(due, type);
                            }
                            catch (Exception ex)
                            {
                                Diagnose.Singleton.WriteMsg("Merge " + type + ": " + ex.Message, DiagnoseGrade.Error, true);
                            }
                        }
                    }
                }
            }
        }
    }
}
