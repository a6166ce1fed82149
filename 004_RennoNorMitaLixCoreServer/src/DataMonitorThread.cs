/*
 * Runs one background loop that, every hour, finds the devices that have been offline since a time
 * 24 hours earlier and deletes the FDB data for that whole list when it holds any device not seen
 * on the previous pass. Start and Stop only set static flags that the loop reads, so Stop returns
 * at once and the task ends after its current sleep. The init flag delays the first pass after
 * Start by ten minutes.
 */
using RennoNor.MitaLix.Common;
using static RennoNor.MitaLix.Common.Diagnose;
using RennoNor.MitaLix.CoreServerData;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

namespace RennoNor.MitaLix.CoreServer
{
    /// <summary>
    /// 后台数据监控线程
    /// </summary>
    public class DataMonitorThread
    {
        /// <summary>
        /// Stop clears this handle but neither cancels nor waits for the task.
        /// </summary>
        static Task analyseThread = null;

        private DataMonitorThread()
        {
        }

        #region 启动与停止
        /// <summary>
        /// Set by Start so the first pass waits ten minutes before querying, then cleared by the
        /// loop.
        /// </summary>
        private static bool init = false;
        private static bool isStart = false;
        /// <summary>
        /// Loop condition, checked only between passes, so clearing it takes effect after the
        /// running sleep ends.
        /// </summary>
        private static bool AnalyseThreadStart = false;
        /// <summary>
        /// Ids seen on the previous pass; starting empty means the first non-empty query always
        /// leads to a delete.
        /// </summary>
        private static List<string> deviceIds = null;

        /// <summary>
        /// 开始线程
        /// </summary>
        public static void Start()
        {
            // A second Start while running does nothing.
            if (!isStart)
            {
                init = true;
                deviceIds = new List<string>();
                isStart = true;
                AnalyseThreadStart = true;
                analyseThread = Task.Factory.StartNew(() => { handleThread(); });
                Singleton.WriteMsg("DataMonitorThread has started.");
            }
        }

        /// <summary>
        /// 停止线程
        /// </summary>
        public static void Stop()
        {
            if (isStart)
            {
                deviceIds = null;
                isStart = false;
                AnalyseThreadStart = false;
                analyseThread = null;
                Singleton.WriteMsg("DataMonitorThread has stoped.");
            }
        }
        #endregion

        private static void handleThread()
        {
            while (AnalyseThreadStart)
            {
                try
                {
                    if (init)
                    {
                        init = false;
                        System.Threading.Thread.Sleep(10 * 60 * 1000);
                    }
                    DateTime beforTime = DateTime.Now.AddHours(-24);
                    List<string> deviceIdList = PermDeviceAccess.GetBeforTimeOfflineDevices(beforTime);
                    if (deviceIdList != null && deviceIdList.Any())
                    {
                        // Example: previous {A,B} and now {A,B,C} gives {C}, so data for A, B and
                        // C is deleted; now {A} gives nothing, so no delete.
                        var result = deviceIdList.Except(deviceIds).ToList();
                        if (result != null && result.Any())
                        {
                            Singleton.WriteMsg(string.Format("ClearDeviceFdbData:{0}",string.Join(",", deviceIdList.ToArray())));
                            FDBInfoAccess.DeleteByDevIds(deviceIdList);
                        }
                        // Replaced even when nothing was deleted, so a device that leaves the list
                        // and returns triggers a delete again.
                        deviceIds = deviceIdList;
                    }
                    
                    System.Threading.Thread.Sleep(60 * 60 * 1000);
                }
                catch (Exception ex)
                {
                    // Errors are logged and the loop continues after the same hourly wait.
                    Singleton.WriteException(ex);
                    System.Threading.Thread.Sleep(60 * 60 * 1000);
                }
            }
        }
    }
}
