/*
 * Runs the ProbeResult example program in-process against sample result files, then checks what it
 * leaves in the shared store: the device it adds, the readings it saves, the events it raises and
 * the text it prints. Each test calls Run, which swaps Console.Out for a StringWriter around
 * Program.Main so the printed lines can be asserted. Run passes the probe address first and the
 * files after it. The constructor prepares the store and makes sure an admin group exists, since
 * devices added by the program are expected to be bound to it. Tests share one store, so the CPU
 * test reuses the device its own first run created.
 */
using System;
using System.IO;
using System.Linq;
using RennoNor.MitaLix.CoreServerData;
using Xunit;

namespace RennoNor.MitaLix.AbstractDevices.Tests
{
    /// <summary>
    /// The example that does the CoreServer's part with a probe result file (examples/ProbeResult).
    /// </summary>
    public class ProbeResultExampleTests
    {
        /// <summary>
        /// Passed to the program as its first argument; the added device is then looked up under
        /// Constant.LocalProbe with this IP.
        /// </summary>
        private const string Ip = "127.0.0.1";
        /// <summary>
        /// Admin group id, read only after the constructor has made sure one exists; the tests
        /// expect added devices to be related to it and events to be filed under it.
        /// </summary>
        private readonly string group;

        public ProbeResultExampleTests()
        {
            // Must come first, because the group lookups below read the store that Use sets up.
            Store.Use();
            // The admin group that INIT writes.
            if (UserGroupAccess.GetAdminGroupId() == null)
            {
                // Only runs when no admin group is stored yet, so building the class again for
                // each test never adds a second group.
                UserGroupAccess.Save(new UserGroup { _id = Store.NewId(), Name = "admin" });
            }
            group = UserGroupAccess.GetAdminGroupId();
        }

        /// <summary>
        /// Shortcut for a single file at the default address; the overload takes the address before
        /// the list of files.
        /// </summary>
        private static string Run(string file, out int code)
        {
            return Run(Ip, out code, file);
        }

        private static string Run(string ip, out int code, params string[] files)
        {
            var output = new StringWriter();
            TextWriter console = Console.Out;
            // Console.Out is restored in finally even if Main throws, so later tests and the
            // runner write to the real console again.
            Console.SetOut(output);
            try
            {
                // Main receives the address followed by every file, for example { ip, f1, f2, f3,
                // f4 } in the series test, and its return value becomes the exit code.
                code = ProbeResult.Program.Main(new[] { ip }.Concat(files).ToArray());
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString();
        }

        private static string Sample(string name)
        {
            // Sample files are expected in a samples folder next to the test assembly.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "samples", name);
        }

        [Fact]
        public void CpuResultAddsTheDeviceStoresTheReadingAndRaisesTheAppliedProfilesCriticalEvent()
        {
            int code;
            // This first run has no profile applied yet; it only creates the device and its
            // reading, and its exit code is not checked.
            Run(Sample("cpu-load.xml"), out code);
            PermDevice device = PermDeviceAccess.GetDeviceByIP(Constant.LocalProbe, Ip);
            Assert.True(device.Managed);
            Assert.Contains(group, DevUsrGrpRelationAccess.GetUsrGrpIdsByDevId(device._id));
            // Reading from DateTime.MinValue takes in every stored reading; exactly one is
            // expected, carrying the sample's 95 percent load.
            Assert.Equal(95d, Assert.Single(SensorAccess<CPULoadPercentSensor>.Singleton.GetLatelySensorBySensorId(device._id, DateTime.MinValue)).CPULoadPercent);

            // A CPU profile, critical at 90 % on one reading, applied to the device a cycle before the sample's time.
            var profile = new EventProfile { _id = Store.NewId(), Name = "CPU critical", SensorType = SensorType.Sensor_CPULoadPercent, MonitorCycle = 60 };
            var setting = new EventSetting
            {
                _id = Store.NewId(), SensorField = "CPULoadPercent", EventLevel = EventLevelType.Critical, EventLevelStatus = true,
                ValueType = EventValueType.Number, Expression = CompareExpressionType.GE, SettingValue = "90", RepeatTimes = 1
            };
            EventProfileAccess.Save(profile);
            EventSettingAccess.Save(setting);
            ProfileEventSettingRelationAccess.SaveRelation(new ProfileEventSettingRelation { ProfileId = profile._id, EventSettingId = setting._id });
            // The event is looked up below with the same device, group and profile ids that this
            // relation stores.
            DevSorPolRelationAccess.SaveRelation(new DevSensorProfileRelation { DeviceID = device._id, ProfileID = profile._id, UsrGrpId = group, LastMonitorTime = new DateTime(2024, 5, 6, 9, 58, 0) });

            // This is a second run of the same sample. A load of 95 meets the GE 90 setting, and
            // RepeatTimes 1 needs only this one reading, so a single Critical event is expected.
            string output = Run(Sample("cpu-load.xml"), out code);

            Assert.Equal(0, code);
            Assert.Equal(EventLevelType.Critical, Assert.Single(EventAccess.GetEventsByDevId(device._id, group, profile._id)).EventLevel);
            Assert.Contains("Event Critical of " + Ip, output);
        }

        [Fact]
        public void SeriesInOneRunRaisesTheDefaultCpuProfilesEventOnANewDevice()
        {
            const string ip = "127.0.0.2";
            // Writes the default profiles unless they already exist, so this test does not depend
            // on which tests ran before it.
            Store.DefaultProfiles();
            int code;

            // Four series files, cpu-series-1.xml to cpu-series-4.xml, go into one run at an
            // address no other test uses, so the device is new.
            string output = Run(ip, out code, Enumerable.Range(1, 4).Select(i => Sample("cpu-series-" + i + ".xml")).ToArray());

            Assert.Equal(0, code);
            PermDevice device = PermDeviceAccess.GetDeviceByIP(Constant.LocalProbe, ip);
            EventProfile profile = Assert.Single(EventProfileAccess.GetDefaultProfileBySensorType(SensorType.Sensor_CPULoadPercent));
            Assert.Equal(EventLevelType.Critical, Assert.Single(EventAccess.GetEventsByDevId(device._id, group, profile._id)).EventLevel);
            // The printed line names the default CPU profile's rule: three readings at or above 90
            // percent.
            Assert.Contains("Event Critical of " + ip + ": CPU Utilization >= 90% for 3 Times", output);
        }

        [Fact]
        public void PortTrafficResultStoresOneRecordPerPort()
        {
            int code;
            Run(Sample("port-traffic.xml"), out code);

            Assert.Equal(0, code);
            var stored = SensorAccess<PortTrafficSensor>.Singleton.GetLatelySensorBySensorId(PermDeviceAccess.GetDeviceByIP(Constant.LocalProbe, Ip)._id, DateTime.MinValue);
            // One record per port is expected, for ifIndex 1 and 2; sorting first makes the check
            // independent of storage order.
            Assert.Equal(new[] { 1, 2 }, stored.Select(s => s.ifIndex).OrderBy(i => i));
            // The expected 5000000000 is larger than 4294967295, so the stored ifInOctets must
            // hold more than 32 bits.
            Assert.Equal(5000000000d, stored.Single(s => s.ifIndex == 1).ifInOctets);
        }

        [Fact]
        public void FileThatIsNotAResultIsRefusedAndNothingIsStored()
        {
            string file = Path.Combine(Path.GetTempPath(), "probe-result-settings.xml");
            // This settings-shaped XML contains none of a probe result's content.
            File.WriteAllText(file, "<Settings><Item Name=\"cycle\" /></Settings>");
            // Sums the documents in every collection. It is taken before and after the run to show
            // the refused file wrote nothing anywhere.
            Func<long> documents = () => DataBaseConfig.DataBase.GetCollectionNames().Sum(n => DataBaseConfig.DataBase.GetCollection(n).Count());
            long before = documents();
            int code;

            string output = Run(file, out code);

            // A refused file is expected to give exit code 1 and a message naming the file and the
            // sensor type Null.
            Assert.Equal(1, code);
            Assert.Contains("The analysis refused " + file + ": sensor type Null", output);
            Assert.Equal(before, documents());
        }
    }
}
