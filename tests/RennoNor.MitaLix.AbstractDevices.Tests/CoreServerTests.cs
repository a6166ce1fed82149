/*
 * Drives two background parts of the core server directly. The monitor loop runs on its own thread
 * through reflection on its private static members, and OSPF neighbour rows are handed straight to
 * the analysis. Each test writes its input to the store, triggers the code, and reads the stored
 * result back.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using RennoNor.MitaLix.CoreServer;
using RennoNor.MitaLix.CoreServerData;
using Xunit;

namespace RennoNor.MitaLix.AbstractDevices.Tests
{
    /// <summary>
    /// The CoreServer's background parts: the FDB clean-up loop and OSPF neighbour analysis.
    /// </summary>
    public class CoreServerTests
    {
        public CoreServerTests()
        {
            // xUnit creates a new instance for every test, so Store.Use runs before each one.
            Store.Use();
        }

        private static string Device(DeviceRunStatus status, DateTime updated)
        {
            // Each device gets a fresh id, a run status and an update time. It also gets one FDB
            // row on port 1 for the loop to clear or keep.
            var dev = new PermDevice { _id = Store.NewId(), IP = "127.0.0.1", RunStatus = status, UpdateTime = updated };
            PermDeviceAccess.SaveDevice(dev);
            FDBInfoAccess.SaveInfo(new FDBInfo { _id = Store.NewId(), DevId = dev._id, Port = 1, MAC = new List<string> { "00:11:22:33:44:55" } });
            return dev._id;
        }

        [Fact]
        public void MonitorPassClearsFdbOnlyOfDevicesOfflineForMoreThanADay()
        {
            // There are three cases: offline for 30 hours, offline for 2 hours, and online for 30
            // hours. Only the first is both offline and more than a day old.
            string longOffline = Device(DeviceRunStatus.Offline, DateTime.Now.AddHours(-30));
            string newlyOffline = Device(DeviceRunStatus.Offline, DateTime.Now.AddHours(-2));
            string longOnline = Device(DeviceRunStatus.Online, DateTime.Now.AddHours(-30));

            // One pass of the loop, without the start-up delay that Start adds before the first.
            const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Static;
            Type monitor = typeof(DataMonitorThread);
            monitor.GetField("deviceIds", flags).SetValue(null, new List<string>());
            // AnalyseThreadStart is set true before the thread starts and back to false once the
            // awaited pass is seen.
            monitor.GetField("AnalyseThreadStart", flags).SetValue(null, true);
            var loop = new Thread(() => monitor.GetMethod("handleThread", flags).Invoke(null, null)) { IsBackground = true };
            loop.Start();
            var watch = Stopwatch.StartNew();
            // Polls every 100 ms until the long-offline device's FDB rows are gone, giving up
            // after 30 seconds. The asserts below then tell a timeout apart from success.
            while (FDBInfoAccess.GetInfo(longOffline).Any() && watch.Elapsed < TimeSpan.FromSeconds(30))
            {
                Thread.Sleep(100);
            }
            monitor.GetField("AnalyseThreadStart", flags).SetValue(null, false);
            // Interrupt wakes the thread if it is blocked in a sleep or wait, and Join waits at
            // most 5 seconds. As a background thread it cannot keep the test process alive.
            loop.Interrupt();
            loop.Join(5000);

            Assert.Empty(FDBInfoAccess.GetInfo(longOffline));
            Assert.Single(FDBInfoAccess.GetInfo(newlyOffline));
            Assert.Single(FDBInfoAccess.GetInfo(longOnline));
        }

        [Fact]
        public void OspfNeighboursGetTheirLocalInterfaceOrAreMarkedFailed()
        {
            string pbsn = Store.NewId(), devId = Store.NewId();
            OspfIfNameAccess.Save(new OspfIfName { pbsn = pbsn, devId = devId, ipAddr = "127.0.0.2", ifIndex = "3", ifName = "eth3" });

            OspfAnalyse.InsertOspfSensor(new List<OspfNbrSensor>
            {
                new OspfNbrSensor { Pbsn = pbsn, DevId = devId, Address = "127.0.0.2", NeighborId = "a" },
                new OspfNbrSensor { Pbsn = pbsn, DevId = devId, Address = "127.0.0.3", NeighborId = "b" }
            });

            var stored = OspfInfoAccess.GetOspfByPbsn(pbsn).OrderBy(s => s.NeighborId).ToList();
            // Sorted by neighbour id: a matched that row and is completed with eth3. b had no row
            // and gets Analysis Failed with isCompleted false.
            Assert.Equal(new[] { "eth3", "Analysis Failed" }, stored.Select(s => s.Interface));
            Assert.Equal(new[] { true, false }, stored.Select(s => s.isCompleted));
        }
    }
}
