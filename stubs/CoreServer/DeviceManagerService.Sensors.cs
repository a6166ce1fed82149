// Part of the CoreServer stand-in (see Program.cs): the sensors operations of IDeviceManager.
using System;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Driver.Builders;
using MongoDB.Driver.Linq;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using Data = RennoNor.MitaLix.CoreServerData;

namespace CoreServer
{
    public partial class DeviceManagerService
    {
        /// <summary>
        /// What a custom sensor test records as the result of a device: no device answers this stand-in
        /// (the site's own text for a test without response, which offers to run it again).
        /// </summary>
        private const string NoAnswerResult = "Timeout";

        public void ApplyEventProfile(Dictionary<string, List<uint>> devPorts, string userGroupId, string strProfileId)
        {
            Data.MongoDBOP.DBRemove(EventsShared.Collection<Data.DevSensorProfileRelation>("Evt_R_Device_EventProfile"), Query.And(Query.EQ("ProfileID", strProfileId), Query.EQ("UsrGrpId", userGroupId)));
            foreach (KeyValuePair<string, List<uint>> dev in devPorts ?? new Dictionary<string, List<uint>>())
            {
                Data.DevSorPolRelationAccess.SaveRelation(new Data.DevSensorProfileRelation { DeviceID = dev.Key, ProfileID = strProfileId, UsrGrpId = userGroupId, PortIndex = (dev.Value ?? new List<uint>()).Select(p => (int)p).ToList() });
            }
        }

        public bool CreateEventProfileInfo(out string strMessage, EventProfileInfo sensorProfileInfo, string userGroupId, UserContext ctx)
        {
            strMessage = Data.EventProfileAccess.CreateEventProfileInfo(Contract.To<Data.EventProfileInfo>(sensorProfileInfo));
            Data.UsrGrpEvtProfileRelationAccess.Save(new Data.UsrGrpEvtProfileRelation { EPFId = strMessage, UsrGrpId = userGroupId });
            EventsShared.Log(Data.Constant.LogAction_Create, ctx, sensorProfileInfo.Name, Data.LogSource.Sensor);
            return strMessage != null;
        }

        public void DeleteEventProfileInfo(string selectedId, UserContext ctx)
        {
            foreach (string id in selectedId.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                Data.EventProfile profile = Data.EventProfileAccess.GetProfileById(id);
                RemoveProfile(id);
                Data.DevSorPolRelationAccess.DeleteRelationByProfileId(id, null);
                Data.UsrGrpEvtProfileRelationAccess.DeleteByEPFId(id, null);
                Data.CustomTemplateAccess.DeleteCmdBySensorId(id, null);
                EventsShared.Log(Data.Constant.LogAction_Delete, ctx, profile == null ? id : profile.Name, Data.LogSource.Sensor);
            }
        }

        public bool ExistProfileName(string name, string currentProfileId, string userGroupId, SensorType sensor)
        {
            return ProfilesOfGroup(userGroupId, (Data.SensorType)sensor).Any(p => p._id != currentProfileId && string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        public List<CustomSensorView> GetCustomSensorTestResult(out bool isTimeOut, List<string> taskIds)
        {
            List<string> ids = taskIds ?? new List<string>();
            List<Data.TempTask> tasks = EventsShared.Collection<Data.TempTask>("Temp_Task_Result").AsQueryable().Where(t => ids.Contains(t.TaskId)).ToList();
            // Every test is over: the site reads this as all completed.
            isTimeOut = tasks.All(t => t.State == Data.TaskState.Finish);
            return tasks.Select(t => new { Task = t, Device = Data.PermDeviceAccess.GetDeviceById(t.DevId) }).Where(t => t.Device != null)
                .Select(t => new CustomSensorView { Device = Contract.To<PermDevice>(t.Device), DeviceStatus = EventsShared.Same<DeviceRunStatus>(t.Device.RunStatus), Result = t.Task.TaskResult })
                .ToList();
        }

        public List<HisCstSensor> GetCustomSensorsOfDevice(out int pageCount, int pageIndex, int pageSize, string devId, string userGroupId, string selectedNode, SearchHelper search)
        {
            IEnumerable<HisCstSensor> views = (Data.CustomSensorAccess.GetSensors(devId, selectedNode, DateTime.MinValue, DateTime.MaxValue) ?? new List<Data.CustomSensor>()).OrderByDescending(s => s.ExecTime).Select(s => new HisCstSensor { _id = s._id, ExcTime = s.ExecTime, Message = EventsShared.Text(s.Value) });
            return EventsShared.Page(views, search, new Data.MongoPage(pageIndex, pageSize), out pageCount);
        }

        public List<EventCycleSetting> GetCycleSettings()
        {
            return Contract.ToList<EventCycleSetting>(RennoNor.MitaLix.AbstractDevices.Sensor.EventHandle.GetInitEventCycles());
        }

        public List<SimpleDevice> GetDeviceApplyedProfile(out int deviceCount, out int postEventType, int pageIndex, int pageSize, string profileId, string userGroupId, SearchHelper search)
        {
            List<string> ids = Data.DevSorPolRelationAccess.GetDeviceIdsByProfileId(profileId, userGroupId) ?? new List<string>();
            var page = new Data.MongoPage(pageIndex, pageSize);
            List<SimpleDevice> devices = EventsShared.Page(Data.PermDeviceAccess.GetAllDevice().Where(d => ids.Contains(d._id)).Select(EventsShared.Simple), search, page, out deviceCount);
            postEventType = page.GetTotalCount();
            return devices;
        }

        public int GetDeviceSensorRefreshCycle(string devId, string userGroupId, SensorType type)
        {
            return CycleMinutes(ProfilesOfDevice(devId, userGroupId).FirstOrDefault(p => p.SensorType == (Data.SensorType)type));
        }

        public int GetDeviceSensorRefreshCycle2(string devId, string userGroupId, SensorType type, string sensorId)
        {
            return CycleMinutes(ProfilesOfDevice(devId, userGroupId).FirstOrDefault(p => p.SensorType == (Data.SensorType)type && p._id == sensorId));
        }

        public List<EventProfileView> GetEventProfileBySensorType(out int deviceCount, int pageIndex, int pageSize, SensorType sensorType, string userGroupId, SearchHelper search)
        {
            IEnumerable<Data.EventProfileView> views = ProfilesOfGroup(userGroupId, (Data.SensorType)sensorType).Select(p =>
            {
                List<Data.EventSettingBase> settings = SettingsOfProfile(p);
                List<Data.EventLevelType> levels = settings.OfType<Data.EventSetting>().Where(s => s.EventLevelStatus).Select(s => s.EventLevel)
                    .Concat(settings.OfType<Data.EventSettingTrap>().SelectMany(s => s.RuleList ?? new List<Data.TrapRule>()).Select(r => r.EventLevel))
                    .Concat(settings.OfType<Data.EventSettingSyslog>().SelectMany(s => s.RuleList ?? new List<Data.SyslogRule>()).Select(r => r.EventLevel)).ToList();
                Data.EventSettingTrap trap = settings.OfType<Data.EventSettingTrap>().FirstOrDefault();
                return new Data.EventProfileView
                {
                    _id = p._id,
                    Name = p.Name,
                    Description = p.Description,
                    SensorType = p.SensorType,
                    MonitorCycle = p.MonitorCycle,
                    RuleCount = settings.OfType<Data.EventSetting>().Count() + settings.OfType<Data.EventSettingTrap>().Sum(s => (s.RuleList ?? new List<Data.TrapRule>()).Count)
                        + settings.OfType<Data.EventSettingSyslog>().Sum(s => (s.RuleList ?? new List<Data.SyslogRule>()).Count),
                    IsDefaultProfile = p.IsDefaultProfile,
                    SuitableFor = p.SuitableFor,
                    DevCount = (Data.DevSorPolRelationAccess.GetDeviceIdsByProfileId(p._id, userGroupId) ?? new List<string>()).Count,
                    Critical = levels.Contains(Data.EventLevelType.Critical),
                    Warning = levels.Contains(Data.EventLevelType.Warning),
                    Info = levels.Contains(Data.EventLevelType.Info),
                    SnmpVersion = trap == null ? default(Data.SNMPVersion) : trap.Version,
                    Unit = p.Unit,
                    Protocol = p.Protocol,
                    ValueType = settings.Any() ? settings[0].ValueType : Data.EventValueType.Number
                };
            });
            return EventsShared.Page(Contract.ToList<EventProfileView>(views), search, new Data.MongoPage(pageIndex, pageSize), out deviceCount);
        }

        public List<EventProfileInfo> GetEventProfileInfo(string devId, SensorType sensor, string userGroupId)
        {
            return ProfilesOfDevice(devId, userGroupId).Where(p => p.SensorType == (Data.SensorType)sensor).Select(InfoOfProfile).ToList();
        }

        public EventProfileInfo GetEventProfileInfoById(string sensorProfileInfoId)
        {
            Data.EventProfile profile = Data.EventProfileAccess.GetProfileById(sensorProfileInfoId);
            return profile == null ? null : InfoOfProfile(profile);
        }

        public Dictionary<string, string> GetOpenedCustomSensorsFromDevice(string devId, string userGroupId, SensorType type)
        {
            return ProfilesOfDevice(devId, userGroupId).Where(p => p.SensorType == (Data.SensorType)type).GroupBy(p => p._id).ToDictionary(g => g.Key, g => g.First().Name);
        }

        public Dictionary<int,string> GetOpenedPortsBySensor(string userGroupId, string devId, SensorType type)
        {
            List<string> ids = ProfilesOfDevice(devId, userGroupId).Where(p => p.SensorType == (Data.SensorType)type).Select(p => p._id).ToList();
            return OpenedPorts(devId, userGroupId, ids);
        }

        public Dictionary<int,string> GetOpenedPortsOfDevice(string userGroupId, string devId, string profileId)
        {
            return OpenedPorts(devId, userGroupId, new List<string> { profileId });
        }

        public Dictionary<SensorType,string> GetOpenedSensorsFromDevice(string devId, string userGroupId, string culture)
        {
            return ProfilesOfDevice(devId, userGroupId).Select(p => p.SensorType).Where(t => t <= Data.SensorType.Sensor_SNMP).Distinct()
                .ToDictionary(t => (SensorType)t, t => Data.ResAccess.GetSensorName(t, culture));
        }

        public List<DevSensorProfileRelation> GetRelationsByProfileId(string strProfileId, string userGroupId)
        {
            return Contract.ToList<DevSensorProfileRelation>(Data.DevSorPolRelationAccess.GetRelatonsByProfileId(strProfileId, userGroupId));
        }

        public string GetSensorNameBySensorId(string sensorId)
        {
            Data.EventProfile profile = Data.EventProfileAccess.GetProfileById(sensorId);
            return profile == null ? null : profile.Name;
        }

        public Dictionary<object, object> GetSensorParaHash(SensorType type, string culture)
        {
            System.Collections.Hashtable paras = Data.ResAccess.GetSensorParaHash((Data.SensorType)type, culture);
            return paras == null ? null : paras.Cast<System.Collections.DictionaryEntry>().ToDictionary(e => e.Key, e => e.Value);
        }

        public string GetSensorTypeDescription(SensorType sensorType, string culture)
        {
            return Data.ResAccess.GetDescription((Data.SensorType)sensorType, culture);
        }

        public string GetSensorTypeName(SensorType type, string culture)
        {
            return Data.ResAccess.GetSensorName((Data.SensorType)type, culture);
        }

        public string GetSensorTypeUnit(SensorType type)
        {
            return Data.ResAccess.GetSensorUnit((Data.SensorType)type);
        }

        public List<SensorType> GetSensorsByOID(string oID)
        {
            Data.DeviceIdentify identify = Data.DeviceIdentifyAccess.GetDeviceIdentifyByOid(oID);
            IEnumerable<Data.SensorType> sensors = identify != null ? identify.Sensors
                : (Data.CustomDeviceIndentifyAccess.GetAllCustomDevModels() ?? new List<Data.CustomDeviceIndentify>()).Where(m => m.OID == oID).SelectMany(m => m.Sensors);
            return sensors.Where(t => t <= Data.SensorType.Sensor_SNMP).Distinct().Select(t => (SensorType)t).ToList();
        }

        public bool HasHistoryRecordsOfSensor(SensorType sensor, string devId, string userGroupId, string profileId)
        {
            if (sensor == SensorType.Sensor_HTTP || sensor == SensorType.Sensor_SNMP)
            {
                return (Data.CustomSensorAccess.GetSensors(devId, profileId, DateTime.MinValue, DateTime.MaxValue) ?? new List<Data.CustomSensor>()).Any();
            }
            List<Data.Sensor> records = Data.SensorEntityAccess.GetTopnByDeviceId("ExecTime", 1, false, (Data.SensorType)sensor, devId);
            return records != null && records.Any();
        }

        public string SaveCustomSensorTemplate(EventProfileInfo profile)
        {
            string id = string.IsNullOrEmpty(profile._id) ? Data.Helper.GetMongoId() : profile._id;
            Data.CustomTemplateAccess.DeleteCmdBySensorId(id, null);
            Data.CustomTemplateAccess.Save(new Data.CustomTemplate { Category = Data.TemplateCategory.Command, SensorId = id, SnrType = (Data.SensorType)profile.SensorType, Content = profile.Para, Version = "1" });
            return id;
        }

        public List<Sensor> SearchMergeData(SensorType type, string devId, MergeType mergType, DateTime startTime, DateTime endTime, string userGroupId, string profileId)
        {
            return Data.SensorEntityAccess.GetSensorMergeAccessType((Data.SensorType)type) == null ? new List<Sensor>()
                : Samples(Data.SensorEntityAccess.SearchMergeData((Data.SensorType)type, devId, EventsShared.Same<Data.MergeType>(mergType), startTime, endTime, userGroupId, profileId));
        }

        public List<Sensor> SearchMergeDataByPort(SensorType type, string devId, List<int> values, MergeType mergType, DateTime startTime, DateTime endTime, string userGroupId)
        {
            List<int> ports = values ?? new List<int>();
            IEnumerable<Data.Sensor> merged = Data.SensorEntityAccess.GetSensorMergeAccessType((Data.SensorType)type) == null ? new List<Data.Sensor>()
                : Data.SensorEntityAccess.SearchMergeData((Data.SensorType)type, devId, EventsShared.Same<Data.MergeType>(mergType), startTime, endTime, userGroupId);
            return Samples(merged.Where(s => s is Data.PortTrafficSensorMerge ? ports.Contains(((Data.PortTrafficSensorMerge)s).ifIndex)
                : !(s is Data.ErrorPacketSensorMerge) || ports.Contains(((Data.ErrorPacketSensorMerge)s).Index)));
        }

        /// <summary>
        /// Each sample as the proxy of its own kind (CPULoadPercentSensorMerge and so on), so that its values reach the site.
        /// </summary>
        private static List<Sensor> Samples(IEnumerable<Data.Sensor> sensors)
        {
            return sensors.Select(s => (Sensor)typeof(Contract).GetMethod("To").MakeGenericMethod(
                typeof(Sensor).Assembly.GetType(typeof(Sensor).Namespace + "." + s.GetType().Name) ?? typeof(Sensor)).Invoke(null, new object[] { s })).ToList();
        }

        public void SettingRealTimeSensor(bool isOpen, string devId, List<SensorType> sensors)
        {
            // Real-time sensors run on the device's probe; the request is recorded and no device answers it.
            Data.SystemLogAccess.WriteLog(isOpen ? Data.Constant.LogAction_Activate : Data.Constant.LogAction_Stop, "CoreServer",
                Data.PermDeviceAccess.GetDevNameById(devId), "sys", Data.LogSource.Sensor, false, (sensors ?? new List<SensorType>()).Select(s => s.ToString()).ToList());
        }

        public List<string> TestCustomSensor(EventProfileInfo sensorProfileInfo, List<string> devIds, string userGroupId, UserContext ctx)
        {
            // A test polls each device once; it is recorded as finished without an answer.
            return (devIds ?? new List<string>()).Select(devId =>
            {
                var task = new Data.TempTask
                {
                    TaskId = Data.Helper.GetMongoId(),
                    DevId = devId,
                    SensorId = sensorProfileInfo._id,
                    UsrGrpId = userGroupId,
                    CreateTime = DateTime.Now,
                    State = Data.TaskState.Finish,
                    TaskEffect = Data.EffectPeriod.Immediate,
                    ValueType = sensorProfileInfo.EventSettingInfo != null && sensorProfileInfo.EventSettingInfo.Any() ? EventsShared.Same<Data.EventValueType>(sensorProfileInfo.EventSettingInfo[0].ValueType) : Data.EventValueType.Number,
                    IsEffective = false,
                    TaskResult = NoAnswerResult
                };
                Data.TempTaskAccess.SaveTask(task);
                return task.TaskId;
            }).ToList();
        }

        public bool UpdateEventProfileInfo(out string strMessage, EventProfileInfo sensorProfileInfo, string userGroupId, UserContext ctx)
        {
            if (Data.EventProfileAccess.GetProfileById(sensorProfileInfo._id) == null)
            {
                strMessage = null;
                return false;
            }
            RemoveProfile(sensorProfileInfo._id);
            strMessage = Data.EventProfileAccess.CreateEventProfileInfo(Contract.To<Data.EventProfileInfo>(sensorProfileInfo));
            return strMessage != null;
        }

        /// <summary>
        /// The profiles of the sensor type that the user group sees: its own and the default ones.
        /// </summary>
        private static List<Data.EventProfile> ProfilesOfGroup(string userGroupId, Data.SensorType type)
        {
            return (Data.EventProfileAccess.GetProfileBySensorType(type, Data.UsrGrpEvtProfileRelationAccess.GetEPFIdsByUsrGrpId(userGroupId)) ?? new List<Data.EventProfile>())
                .Concat(Data.EventProfileAccess.GetDefaultProfileBySensorType(type)).GroupBy(p => p._id).Select(g => g.First()).ToList();
        }

        /// <summary>
        /// The profiles applied to the device for the user group.
        /// </summary>
        private static List<Data.EventProfile> ProfilesOfDevice(string devId, string userGroupId)
        {
            return Data.EventProfileAccess.GetProfilesByIds((Data.DevSorPolRelationAccess.GetProfileIdsByDeviceId(devId, userGroupId) ?? new List<string>()).Distinct().ToList()) ?? new List<Data.EventProfile>();
        }

        private static List<Data.EventSettingBase> SettingsOfProfile(Data.EventProfile profile)
        {
            List<string> ids = Data.ProfileEventSettingRelationAccess.GetEventSettingIdsByProfileId(profile._id);
            return profile.SensorType == Data.SensorType.Sensor_Trap ? Data.EventSettingTrapAccess.GetEventSettings(ids).Cast<Data.EventSettingBase>().ToList()
                : profile.SensorType == Data.SensorType.Sensor_Syslog ? Data.EventSettingSyslogAccess.GetEventSettings(ids).Cast<Data.EventSettingBase>().ToList()
                : Data.EventSettingAccess.GetEventSettings(ids).Cast<Data.EventSettingBase>().ToList();
        }

        private static EventProfileInfo InfoOfProfile(Data.EventProfile p)
        {
            return Contract.To<EventProfileInfo>(new Data.EventProfileInfo
            {
                _id = p._id,
                Name = p.Name,
                Description = p.Description,
                SensorType = p.SensorType,
                MonitorCycle = p.MonitorCycle,
                EventSettingInfo = SettingsOfProfile(p),
                IsDefaultProfile = p.IsDefaultProfile,
                SuitableFor = p.SuitableFor,
                Unit = p.Unit,
                Protocol = p.Protocol,
                Para = p.Para
            });
        }

        /// <summary>
        /// Removes the profile with its rules and their links; its device and group links stay.
        /// </summary>
        private static void RemoveProfile(string profileId)
        {
            Data.EventProfile profile = Data.EventProfileAccess.GetProfileById(profileId);
            if (profile != null)
            {
                foreach (Data.EventSettingBase setting in SettingsOfProfile(profile))
                {
                    Data.EventSettingAccess.Delete(setting._id);
                    Data.EventSettingTrapAccess.Delete(setting._id);
                    Data.EventSettingSyslogAccess.Delete(setting._id);
                }
            }
            Data.MongoDBOP.DBRemove(EventsShared.Collection<Data.ProfileEventSettingRelation>("Evt_R_EventProfile_EventSetting"), Query.EQ("ProfileId", profileId));
            Data.MongoDBOP.DBRemove(EventsShared.Collection<Data.EventProfile>("Evt_EventProfile"), Query.EQ("_id", profileId));
        }

        /// <summary>
        /// The ports of the device that the profiles watch for the user group, by index with their names.
        /// </summary>
        private static Dictionary<int, string> OpenedPorts(string devId, string userGroupId, List<string> profileIds)
        {
            return EventsShared.Collection<Data.DevSensorProfileRelation>("Evt_R_Device_EventProfile").AsQueryable()
                .Where(r => r.DeviceID == devId && r.UsrGrpId == userGroupId && profileIds.Contains(r.ProfileID)).ToList()
                .SelectMany(r => r.PortIndex ?? new List<int>()).Distinct().ToDictionary(i => i, i => Data.PortInfoAccess.GetPortName(devId, i));
        }

        /// <summary>
        /// The profile's monitor cycle in minutes, as the site shows it (0: not applied); cycles kept in seconds
        /// count at least one minute.
        /// </summary>
        private static int CycleMinutes(Data.EventProfile profile)
        {
            return profile == null ? 0 : profile.CycleToSecond ? Math.Max(1, profile.MonitorCycle / 60) : profile.MonitorCycle;
        }
    }
}
