/*
 * Exercises the CoreServerData Access classes against the shared store. Raw samples are saved and
 * then rolled up by the merge access into half-hour, two-hour and day records that are read back.
 * Event settings and their profile relations, events, task relations, config backups and the
 * sensor resource tables are covered too. Every test takes fresh ids from Store.NewId, so rows
 * left by other tests in the same store never match its queries. The merge-window helper is
 * checked on its own, without touching the store.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RennoNor.MitaLix.CoreServerData;
using Xunit;

namespace RennoNor.MitaLix.CoreServerData.Tests
{
    /// <summary>
    /// Sensor samples and their merges, events and profiles, tasks and backups.
    /// </summary>
    public class MonitoringTests
    {
        /// <summary>
        /// Binds the shared store before each test; the setup inside Use runs only on the first
        /// call.
        /// </summary>
        public MonitoringTests()
        {
            Store.Use();
        }

        /// <summary>
        /// Builds an effective ping sample, ready to save as raw data.
        /// </summary>
        private static PingSensor Ping(string devId, DateTime time, int ms)
        {
            return new PingSensor { DevId = devId, ExecTime = time, ResponseTime = ms, IsEffective = true };
        }

        [Fact]
        public void PingSamplesMergeFromRealToHalfHourTwoHoursAndDay()
        {
            string devId = Store.NewId();
            DateTime day = new DateTime(2019, 5, 14);
            // The half hour ending 10:30 takes 10:10, 10:20 and 10:30, not 10:00 or 10:40.
            SensorEntityAccess.SaveSensor(new List<Sensor>
            {
                Ping(devId, day.AddHours(10), 100),
                Ping(devId, day.AddHours(10).AddMinutes(10), 10),
                Ping(devId, day.AddHours(10).AddMinutes(20), 0),
                Ping(devId, day.AddHours(10).AddMinutes(30), 30),
                Ping(devId, day.AddHours(10).AddMinutes(40), 200)
            }, SensorType.Sensor_Ping);

            // The three merges run in order. The day record counts only the three samples the half
            // hour took, which shows each level builds on the one below.
            PingSensorMergeAccess.Merge(day.AddHours(10).AddMinutes(45), MergeType.Half);
            PingSensorMergeAccess.Merge(day.AddHours(12).AddMinutes(10), MergeType.TwoH);
            PingSensorMergeAccess.Merge(day.AddDays(1).AddHours(1), MergeType.Day);

            List<Sensor> days = SensorEntityAccess.SearchMergeData(SensorType.Sensor_Ping, devId, MergeType.Day, day, day.AddDays(2), null);
            PingSensorMerge merged = Assert.IsType<PingSensorMerge>(Assert.Single(days));
            // The day record is stamped with its window's end, the following midnight.
            Assert.Equal(day.AddDays(1), merged.ExecTime);
            // The count is 3 (10, 0 and 30 ms), and OnlineCount 2 leaves out the 0 ms sample. The
            // average (10 + 0 + 30) / 3 comes to 13.33.
            Assert.Equal(3, merged.PingCount);
            Assert.Equal(2, merged.OnlineCount);
            Assert.Equal(0, merged.ResponseTimeMin);
            Assert.Equal(30, merged.ResponseTimeMax);
            Assert.Equal(13.33, merged.ResponseTimeAvg);
        }

        [Fact]
        public void CustomSensorHalfHourMergesOfTheLastDayAreReadPerSensor()
        {
            string devId = Store.NewId();
            // The record is written straight into the half-hour collection, so no merge runs. An
            // execution time one hour ago keeps it inside the last-day read.
            DataBaseConfig.DataBase.GetCollection<CustomSensorMerge>("Snr_Custom_HalfHour").Insert(
                new CustomSensorMerge { DevId = devId, SensorId = "s1", ExecTime = DateTime.Now.AddHours(-1), MergeMode = MergeType.Half, CustomSensorAvg = 7 });

            // The sensor id selects this custom sensor's half-hour records on the device.
            var merged = Assert.IsType<CustomSensorMerge>(Assert.Single(SensorEntityAccess.GetLatelyOneDayHalfHourMerge(devId, SensorType.Sensor_SNMP, "s1")));
            Assert.Equal(7, merged.CustomSensorAvg);
        }

        [Fact]
        public void TopNDevicesAreRankedByTheirHighestAverageResponseTime()
        {
            DateTime day = new DateTime(2019, 6, 3);
            var devIds = new List<string> { Store.NewId(), Store.NewId(), Store.NewId() };
            int[] averages = { 10, 50, 30 };
            // Each device gets one sample at 08:05, with response times 10, 50 and 30.
            SensorEntityAccess.SaveSensor(devIds.Select((d, i) => (Sensor)Ping(d, day.AddHours(8).AddMinutes(5), averages[i])).ToList(), SensorType.Sensor_Ping);
            // The 08:40 half-hour merge gives each device one record whose average equals its
            // single sample.
            PingSensorMergeAccess.Merge(day.AddHours(8).AddMinutes(40), MergeType.Half);

            var since = new List<SearchCondition> { new SearchCondition { PropertyName = "ExecTime", PropertyValue = day, Operator = OperatorType.GreaterThanOrEqual } };
            // Asks for the top 2 in descending order, so the device at 10 ms is cut.
            List<PingSensorMerge> top = PingSensorMergeAccess.GetDescendingData(since, 2, devIds, MergeType.Half, false, false);

            Assert.Equal(new[] { devIds[1], devIds[2] }, top.Select(t => t.DevId));
            Assert.Equal(new[] { 50.0, 30.0 }, top.Select(t => t.ResponseTimeAvg));
        }

        [Fact]
        public void MergeWindowsCrossMidnightAndMonthEnd()
        {
            DateTime start = DateTime.MinValue, end = DateTime.MinValue;
            // A half-hour merge at 00:15 covers the half hour ending at midnight, so the start
            // falls back to 23:30 on the previous day, across the month end.
            DataResolverHelper.SettingDataMergetDateTime(new DateTime(2020, 3, 1, 0, 15, 0), MergeType.Half, ref start, ref end);
            Assert.Equal(new DateTime(2020, 2, 29, 23, 30, 0), start);
            Assert.Equal(new DateTime(2020, 3, 1), end);

            // A day merge at 05:00 covers the whole previous day, from its midnight to this one.
            DataResolverHelper.SettingDataMergetDateTime(new DateTime(2020, 3, 1, 5, 0, 0), MergeType.Day, ref start, ref end);
            Assert.Equal(new DateTime(2020, 2, 29), start);
            Assert.Equal(new DateTime(2020, 3, 1), end);
        }

        [Fact]
        public void ProfileSettingIsFoundByFieldAndLevel()
        {
            string profileId = Store.NewId();
            var warning = new EventSetting { SensorField = "CPULoadPercent", EventLevel = EventLevelType.Warning, SettingValue = 80 };
            var critical = new EventSetting { SensorField = "CPULoadPercent", EventLevel = EventLevelType.Critical, SettingValue = 95 };
            foreach (var setting in new[] { warning, critical })
            {
                EventSettingAccess.Save(setting);
                // A setting reaches a profile only through a relation row.
                ProfileEventSettingRelationAccess.SaveRelation(new ProfileEventSettingRelation { ProfileId = profileId, EventSettingId = setting._id });
            }

            // The lookup matches field, level and profile. The critical setting is found, and a
            // level with no setting gives null.
            Assert.Equal(critical._id, EventSettingAccess.GetEventSetting("CPULoadPercent", EventLevelType.Critical, profileId)._id);
            Assert.Null(EventSettingAccess.GetEventSetting("CPULoadPercent", EventLevelType.Info, profileId));
        }

        [Fact]
        public void EventIsUpgradedAndDeletedWithItsSensor()
        {
            string sensorId = Store.NewId();
            var evt = new Event { DeviceId = Store.NewId(), SensorId = sensorId, UsrGrpId = Store.NewId(), EventLevel = EventLevelType.Info };
            EventAccess.Save(evt);

            // UpgradeEvent changes the stored level of the event with this id.
            EventAccess.UpgradeEvent(evt._id, EventLevelType.Critical);
            Assert.Equal(EventLevelType.Critical, EventAccess.GetEventsByEvnetIds(new List<string> { evt._id }).Single().EventLevel);

            // Every event for the sensor must be gone when the next line reads them.
            EventAccess.DeleteBySensorIDAsync(sensorId);
            Assert.Empty(EventAccess.GetEventsBySensorIds(sensorId));
        }

        [Fact]
        public void TaskDevicesAreRemovedPerDeviceAndBackupsListedPerDevice()
        {
            string taskId = Store.NewId(), d1 = Store.NewId(), d2 = Store.NewId();
            DevTaskRelationAccess.SaveBatch(new List<DevTaskRelation>
            {
                new DevTaskRelation { _id = Store.NewId(), TaskID = taskId, DeviceID = d1, Para = "a" },
                new DevTaskRelation { _id = Store.NewId(), TaskID = taskId, DeviceID = d2, Para = "b" }
            });
            // Only d1's relation is removed; d2's stays under the same task.
            DevTaskRelationAccess.DeleteRelationByDevAndTaskAsync(new List<string> { d1 }, taskId);
            Assert.Equal(new[] { d2 }, DevTaskRelationAccess.GetTaskRelationList(taskId).Select(r => r.DeviceID));

            var first = new ConfigBackup { DevId = d2, FileName = "d2-1.cfg" };
            ConfigBackupAccess.Save(first);
            ConfigBackupAccess.Save(new ConfigBackup { DevId = d2, FileName = "d2-2.cfg" });
            // Two backups for d2 must still list its id exactly once.
            Assert.Single(ConfigBackupAccess.GetDevIdsHasBackup(), d2);
            // The dictionary maps a backup id to that backup's file name.
            Assert.Equal("d2-1.cfg", ConfigBackupAccess.GetBakFileDic(new List<string> { first._id })[first._id]);
        }

        [Fact]
        public void SensorDefinitionsAreReadPerCulture()
        {
            Assert.Equal("ms", ResAccess.GetSensorUnit(SensorType.Sensor_Ping));
            Assert.Equal("响应时间", ResAccess.GetSensorName(SensorType.Sensor_Ping, "zh-cn"));
            Assert.Contains(SensorType.Sensor_SNMP, ResAccess.GetCustomBuiltList(true));
            // The statistic list must hold exactly the types SensorIsStatistic marks true. Both
            // sides are sorted, so order does not matter.
            Assert.Equal(Enum.GetValues(typeof(SensorType)).Cast<SensorType>().Where(t => ResAccess.SensorIsStatistic(t) == true).OrderBy(t => t),
                ResAccess.GetStatisticSensor().OrderBy(t => t));
            // Every type but Null has its name and description in every culture (Sensor settings lists them all).
            Assert.All(new[] { "en-us", "zh-cn", "zh-tw" }, culture => Assert.All(Enum.GetValues(typeof(SensorType)).Cast<SensorType>().Skip(1),
                type => Assert.False(string.IsNullOrEmpty(ResAccess.GetSensorName(type, culture)) || string.IsNullOrEmpty(ResAccess.GetDescription(type, culture)), type + " " + culture)));
        }
    }
}
