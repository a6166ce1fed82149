// Example: the CoreServer's part with probe results. The CoreServer (the collector, which this project
// lacks) receives result documents from its probes and hands them to AbstractDevices (002); this program
// does that for documents read from files, in order in one process as the collector over its life (so
// EventHandle counts repeated readings), for the device of the Local Probe at the given IP:
// 002's analysis (SensorFactory, the sensor's manager), the readings stored through CoreServerData, and
// EventHandle raising events from the event profiles stored for the device.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using MongoDB.Bson;
using RennoNor.MitaLix.AbstractDevices.Sensor;
using RennoNor.MitaLix.CoreServerData;

namespace ProbeResult
{
    public static class Program
    {
        /// <summary>
        /// ProbeResult.exe IP RESULT-FILE [RESULT-FILE...]. Returns 0 when the readings of every file were
        /// stored, 1 when the analysis refused a document (nothing of it is stored), 2 on wrong arguments.
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("usage: ProbeResult.exe IP RESULT-FILE [RESULT-FILE...]");
                return 2;
            }
            DataBaseConfig.SetDataBase(MongoDBOP.RunDB("127.0.0.1"));
            return args.Skip(1).Select(file => Handle(args[0], file)).ToList().Max();
        }

        /// <summary>
        /// One result document: 0 when its readings were stored, 1 when the analysis refused it.
        /// </summary>
        private static int Handle(string ip, string file)
        {
            string xml = File.ReadAllText(file);
            SensorType type = SensorFactory.GetSensorType(xml);
            SensorManage manage = SensorFactory.CreateSensorManage(type);
            List<Sensor> readings = manage == null ? null
                : type == SensorType.Sensor_PortTraffic ? manage.PortTrafficSensorAnalyze(xml)?.Cast<Sensor>().ToList()
                : manage.Analyze(xml)?.Values.OfType<Sensor>().ToList();
            if (readings == null || readings.Count == 0)
            {
                Console.WriteLine("The analysis refused {0}: sensor type {1}, no reading.", file, type);
                return 1;
            }

            PermDevice device = PermDeviceAccess.GetDeviceByIP(Constant.LocalProbe, ip) ?? Discovered(ip);
            readings.ForEach(r => r.DevId = device._id);
            SensorEntityAccess.SaveSensor(readings, type);
            foreach (Sensor reading in readings)
            {
                Console.WriteLine("Stored {0} of {1}: {2}", type, ip, reading.ToJson(reading.GetType()));
            }

            int raised = 0;
            EventHandle.NewHistoryEventHander count = id => raised++;
            EventHandle.NewHistoryEvent += count;
            RaiseEvents(device._id, type, readings);
            EventHandle.NewHistoryEvent -= count;
            if (raised > 0)
            {
                foreach (Event raisedEvent in EventAccess.GetEventsByEvnetIds(EventAccess.GetEventIdsByDevIds(new List<string> { device._id })))
                {
                    Console.WriteLine("Event {0} of {1}: {2}", raisedEvent.EventLevel, ip, EventHistoryAccess.GetLateEventHistory(raisedEvent._id).DetailInfo);
                }
            }
            return 0;
        }

        /// <summary>
        /// A device seen for the first time joins the Local Probe's devices, managed, in the admin group,
        /// with the default event profiles.
        /// </summary>
        private static PermDevice Discovered(string ip)
        {
            var device = new PermDevice { IP = ip, DeviceName = ip, PBSN = Constant.LocalProbe, Managed = true, DiscoveredTime = DateTime.Now, UpdateTime = DateTime.Now };
            PermDeviceAccess.SaveDevice(device);
            string group = UserGroupAccess.GetAdminGroupId();
            DevUsrGrpRelationAccess.Save(new DevUsrGrpRelation { DevId = device._id, UsrGrpId = group });
            foreach (SensorType type in Enum.GetValues(typeof(SensorType)))
            {
                foreach (EventProfile profile in EventProfileAccess.GetDefaultProfileBySensorType(type))
                {
                    DevSorPolRelationAccess.SaveRelation(new DevSensorProfileRelation { DeviceID = device._id, ProfileID = profile._id, UsrGrpId = group, PortIndex = new List<int>() });
                }
            }
            Console.WriteLine("Added device {0} to the Local Probe and the admin group", ip);
            return device;
        }

        /// <summary>
        /// Hands the readings to EventHandle with the device's event profiles of the sensor type, their
        /// relations to the device and their event settings, as they are stored.
        /// </summary>
        private static void RaiseEvents(string devId, SensorType type, List<Sensor> readings)
        {
            List<EventProfile> profiles = EventProfileAccess.GetProfileBySensorType(type, DevSorPolRelationAccess.GetProfileIdsByDeviceId(devId)) ?? new List<EventProfile>();
            List<string> groups = (DevUsrGrpRelationAccess.GetUsrGrpIdsByDevId(devId) ?? new List<string>()).Distinct().ToList();
            List<DevSensorProfileRelation> rels = profiles.SelectMany(p => groups.SelectMany(g => DevSorPolRelationAccess.GetRelatonsByProfileId(p._id, g) ?? new List<DevSensorProfileRelation>()))
                .Where(r => r.DeviceID == devId).ToList();
            Dictionary<string, List<EventSetting>> settings = profiles.ToDictionary(p => p._id, p => EventSettingAccess.GetEventSettings(ProfileEventSettingRelationAccess.GetEventSettingIdsByProfileId(p._id)) ?? new List<EventSetting>());

            if (type == SensorType.Sensor_PortTraffic)
            {
                EventHandle.CreatePortTrafficEvent(devId, readings.Cast<PortTrafficSensor>().ToList(), readings[0].ExecTime, rels, profiles, settings);
                return;
            }
            List<ProfileEventSettingRelation> setRels = settings.SelectMany(s => s.Value.Select(e => new ProfileEventSettingRelation { ProfileId = s.Key, EventSettingId = e._id })).ToList();
            // CreateEvent reads the reading's fields from its type argument, so it is called with the reading's own type.
            MethodInfo create = typeof(EventHandle).GetMethod("CreateEvent").MakeGenericMethod(readings[0].GetType());
            foreach (Sensor reading in readings)
            {
                create.Invoke(null, new object[] { type, devId, reading, reading.ExecTime, rels, profiles, setRels, settings.SelectMany(s => s.Value).ToList(), null, null });
            }
        }
    }
}
