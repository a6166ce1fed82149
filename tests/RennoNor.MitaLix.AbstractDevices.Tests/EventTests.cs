/*
 * Checks that default event profiles are created and that EventHandle turns sensor readings into
 * stored events. The evaluation tests build the relation, profile and setting lists by hand and
 * pass them straight to CreateEvent or CreatePortTrafficEvent. Those calls match the device's
 * relations to their profiles and settings, compare the reading, and save an event with its
 * history. Results are read back through the event access classes by device, group and profile.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RennoNor.MitaLix.AbstractDevices.Sensor;
using RennoNor.MitaLix.CoreServerData;
using Xunit;

namespace RennoNor.MitaLix.AbstractDevices.Tests
{
    /// <summary>
    /// Default event profiles and the evaluation of readings against event settings.
    /// </summary>
    public class EventTests
    {
        public EventTests()
        {
            Store.Use();
        }

        [Fact]
        public void InitEventProfileCreatesTheDefaultProfilesFromTheResource()
        {
            Store.DefaultProfiles();

            EventProfile device = Assert.Single(EventProfileAccess.GetDefaultProfileBySensorType(SensorType.Sensor_Ping));
            Assert.Equal("Device Status", device.Name);
            // The profile's single setting is found through the profile-setting relation and then
            // loaded by id.
            EventSetting offline = EventSettingAccess.GetEventSettingById(Assert.Single(ProfileEventSettingRelationAccess.GetEventSettingIdsByProfileId(device._id)));
            Assert.Equal("ResponseTime", offline.SensorField);
            Assert.Equal("Offline", offline.SettingValue);
            Assert.Equal(EventLevelType.Critical, offline.EventLevel);
            // Offline is typed as a string value, not a number.
            Assert.Equal(EventValueType.String, offline.ValueType);
            // Trap has two default profiles.
            Assert.Equal(2, EventProfileAccess.GetDefaultProfileBySensorType(SensorType.Sensor_Trap).Count);
        }

        [Fact]
        public void ReadingAtOrAboveTheThresholdRaisesAnEventWithHistoryAndBelowItDoesNot()
        {
            string devId = Store.NewId();
            DateTime time = new DateTime(2024, 3, 1, 10, 0, 0);
            var profile = new EventProfile { _id = Store.NewId(), Name = "CPU", SensorType = SensorType.Sensor_CPULoadPercent, MonitorCycle = 60 };
            // With GE, 80 and RepeatTimes 1, a single reading of 80 or more is enough for an
            // event.
            var setting = new EventSetting
            {
                _id = Store.NewId(), SensorField = "CPULoadPercent", EventLevel = EventLevelType.Critical, EventLevelStatus = true,
                ValueType = EventValueType.Number, Expression = CompareExpressionType.GE, SettingValue = "80", RepeatTimes = 1
            };
            // The relation links the device, the profile and the group, with LastMonitorTime set
            // five minutes before the first reading.
            var rels = new List<DevSensorProfileRelation>
            {
                new DevSensorProfileRelation { _id = Store.NewId(), DeviceID = devId, ProfileID = profile._id, UsrGrpId = "group", LastMonitorTime = time.AddMinutes(-5) }
            };
            var setRels = new List<ProfileEventSettingRelation> { new ProfileEventSettingRelation { ProfileId = profile._id, EventSettingId = setting._id } };
            // read feeds one effective CPU reading at the given time into CreateEvent, reusing the
            // same relation, profile and setting lists on each call.
            Action<double, DateTime> read = (load, at) => EventHandle.CreateEvent(SensorType.Sensor_CPULoadPercent, devId,
                new CPULoadPercentSensor { DevId = devId, ExecTime = at, CPULoadPercent = load, IsEffective = true }, at,
                rels, new List<EventProfile> { profile }, setRels, new List<EventSetting> { setting }, null, null);

            // 79.5 is below the threshold of 80, so no event is stored.
            read(79.5, time);
            // The ?? fallback lets the emptiness check pass whether the lookup returns null or an
            // empty list.
            Assert.Empty(EventAccess.GetEventsByDevId(devId, "group", profile._id) ?? new List<Event>());

            // Two minutes later, 80 meets GE 80 with one repeat, so one critical event is stored.
            read(80, time.AddMinutes(2));
            Event raised = Assert.Single(EventAccess.GetEventsByDevId(devId, "group", profile._id));
            Assert.Equal(EventLevelType.Critical, raised.EventLevel);
            EventHistory history = EventHistoryAccess.GetLateEventHistory(raised._id);
            Assert.Equal(80d, Convert.ToDouble(history.SensorValue));
            // The history keeps the reading, 80, and a detail text naming the field, the operator
            // >=, the 80% threshold and the single repeat.
            Assert.Equal("CPU Utilization >= 80% for 1 Times", history.DetailInfo);
        }

        [Fact]
        public void PortTrafficProfilesAfterOneWithoutPortsAreCheckedWhateverTheirPortOrder()
        {
            string devId = Store.NewId();
            DateTime time = new DateTime(2024, 3, 1, 10, 0, 0);
            // Two port-traffic profiles; only the second has a setting, given in the dictionary
            // keyed by its profile id.
            var noPorts = new EventProfile { _id = Store.NewId(), Name = "No ports", SensorType = SensorType.Sensor_PortTraffic, MonitorCycle = 60 };
            var traffic = new EventProfile { _id = Store.NewId(), Name = "Traffic", SensorType = SensorType.Sensor_PortTraffic, MonitorCycle = 60 };
            var setting = new EventSetting
            {
                _id = Store.NewId(), SensorField = "ifOutOctets", EventLevel = EventLevelType.Critical, EventLevelStatus = true,
                ValueType = EventValueType.Number, Expression = CompareExpressionType.GE, SettingValue = "80", RepeatTimes = 1
            };
            // The first relation has an empty port list. The second lists ports 2 and 1 in
            // descending order.
            var rels = new List<DevSensorProfileRelation>
            {
                new DevSensorProfileRelation { _id = Store.NewId(), DeviceID = devId, ProfileID = noPorts._id, UsrGrpId = "group", LastMonitorTime = time.AddMinutes(-5), PortIndex = new List<int>() },
                new DevSensorProfileRelation { _id = Store.NewId(), DeviceID = devId, ProfileID = traffic._id, UsrGrpId = "group", LastMonitorTime = time.AddMinutes(-5), PortIndex = new List<int> { 2, 1 } }
            };
            // Readings for ports 1 and 2 at the same time, with TransmittedSpeed 90 and 10.
            var readings = new List<PortTrafficSensor>
            {
                new PortTrafficSensor { DevId = devId, ExecTime = time, ifIndex = 1, TransmittedSpeed = 90, IsEffective = true },
                new PortTrafficSensor { DevId = devId, ExecTime = time, ifIndex = 2, TransmittedSpeed = 10, IsEffective = true }
            };

            EventHandle.CreatePortTrafficEvent(devId, readings, time, rels, new List<EventProfile> { noPorts, traffic },
                new Dictionary<string, List<EventSetting>> { { traffic._id, new List<EventSetting> { setting } } });

            // One event for the traffic profile shows it was still checked after the port-less
            // profile, even with its ports listed out of order.
            Assert.Single(EventAccess.GetEventsByDevId(devId, "group", traffic._id));
        }
    }
}
