// Part of the CoreServer stand-in (see Program.cs): the dashboards operations of IDeviceManager.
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
        /// How many entries a top list of the dashboards holds.
        /// </summary>
        private const int TopCount = 10;

        public CustomDash CreateDashBoard(CustomDash dash, UserContext ctx)
        {
            Data.CustomDash entity = Contract.To<Data.CustomDash>(dash);
            entity.CreateDate = DateTime.Now;
            Data.CustomDashAccess.Save(entity);
            EventsShared.Log(Data.Constant.LogAction_Create, ctx, entity.Name, Data.LogSource.Dashboard);
            return Contract.To<CustomDash>(entity);
        }

        public Widget CreateWidget(Widget widget)
        {
            Data.Widget entity = Contract.To<Data.Widget>(widget);
            entity.CreateDate = DateTime.Now;
            Data.EventProfile profile = string.IsNullOrEmpty(entity.SensorId) ? null : Data.EventProfileAccess.GetProfileById(entity.SensorId);
            entity.CstKind = profile == null ? entity.CstKind : profile.SensorType.ToString();
            Data.WidgetAccess.Save(entity);
            // The site lists a dash's widgets by the "left" and "right" columns of its positions.
            List<Data.RegionPosition> positions = DashPositions(Data.RegionKind.CustomDash, entity.DashId);
            foreach (string side in new[] { "left", "right" }.Where(s => !positions.Any(p => p.Regions != null && p.Regions.FirstOrDefault() == s)))
            {
                positions.Add(new Data.RegionPosition { Kind = Data.RegionKind.CustomDash, AttachId = entity.DashId, Regions = new List<string> { side } });
            }
            List<string> column = positions.First(p => p.Regions != null && p.Regions.FirstOrDefault() == (entity.PositionX == 0 ? "left" : "right")).Regions;
            column.Insert(Math.Max(1, Math.Min(column.Count, entity.PositionY + 1)), entity._id);
            SaveDashPositions(Data.RegionKind.CustomDash, entity.DashId, positions);
            return Contract.To<Widget>(entity);
        }

        public bool DeleteDash(string dashId, UserContext ctx)
        {
            Data.CustomDash dash = (Data.CustomDashAccess.GetCustomDashByIds(new List<string> { dashId }) ?? new List<Data.CustomDash>()).FirstOrDefault();
            if (dash == null)
            {
                return false;
            }
            Data.MongoDBOP.DBRemove(EventsShared.Collection<Data.Widget>("Dsh_Widget"), Query.EQ("DashId", dashId));
            Data.MongoDBOP.DBRemove(EventsShared.Collection<Data.CustomDash>("Dsh_Dashboard"), Query.EQ("_id", dashId));
            SaveDashPositions(Data.RegionKind.CustomDash, dashId, new List<Data.RegionPosition>());
            EventsShared.Log(Data.Constant.LogAction_Delete, ctx, dash.Name, Data.LogSource.Dashboard);
            return true;
        }

        public bool DeleteWidget(string widgetId)
        {
            Data.Widget widget = EventsShared.Collection<Data.Widget>("Dsh_Widget").AsQueryable().FirstOrDefault(w => w._id == widgetId);
            if (widget == null)
            {
                return false;
            }
            Data.MongoDBOP.DBRemove(EventsShared.Collection<Data.Widget>("Dsh_Widget"), Query.EQ("_id", widgetId));
            List<Data.RegionPosition> positions = DashPositions(Data.RegionKind.CustomDash, widget.DashId);
            positions.ForEach(p => (p.Regions ?? new List<string>()).Remove(widgetId));
            SaveDashPositions(Data.RegionKind.CustomDash, widget.DashId, positions);
            return true;
        }

        public List<WirelessAccessPointsInfoSensor> GetCustomDashAPStatus(string devId, string userGroupId, DataTimeSpan span)
        {
            return DashRecords(devId, userGroupId, Data.SensorType.Sensor_WirelessAccessPointsInfo, span).Select(s => new WirelessAccessPointsInfoSensor
            {
                DevId = s.DevId,
                ExecTime = s.ExecTime,
                TotalAccessPointsCount = (int)DashNumber(s, "TotalAccessPointsCount"),
                ManagedAccessPointsCount = (int)DashNumber(s, "ManagedAccessPointsCount"),
                StandaloneAccessPointsCount = (int)DashNumber(s, "StandaloneAccessPointsCount"),
                RogueAccessPointsCount = (int)DashNumber(s, "RogueAccessPointsCount")
            }).ToList();
        }

        public List<DashStaticsValue> GetCustomDashAuthMode(string devId, string userGroupId, DataTimeSpan span)
        {
            return ClientStatics(new List<string> { devId }, span, s => s.AuthMode, null);
        }

        public List<DashBoardSensor> GetCustomDashCPU(string devId, string userGroupId, DataTimeSpan span)
        {
            return DashSensors(devId, userGroupId, Data.SensorType.Sensor_CPULoadPercent, span, "CPULoadPercent");
        }

        public List<DashStaticsValue> GetCustomDashClientCount(string devId, string userGroupId, DataTimeSpan span)
        {
            return DashRecords(devId, userGroupId, Data.SensorType.Sensor_WirelessClientsInfo, span)
                .Select(s => new DashStaticsValue { ExecTime = s.ExecTime, StaticsKey = "AuthenticatedClientsCount", StaticsValue = (int)Math.Round(DashNumber(s, "AuthenticatedClientsCount")) }).ToList();
        }

        public int GetCustomDashCountByName(string userGroupId, string name)
        {
            return (Data.CustomDashAccess.GetAllCustomDashByUsrGrpId(userGroupId) ?? new List<Data.CustomDash>()).Count(d => string.Equals(d.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        public List<DashBoardSensor> GetCustomDashCustomSensor(string devId, string userGroupId, string sensorId, DataTimeSpan span)
        {
            Data.PermDevice device = Data.PermDeviceAccess.GetDeviceById(devId);
            IEnumerable<Data.Sensor> records = span == DataTimeSpan.RT
                ? (Data.CustomSensorAccess.GetSensors(devId, sensorId, DateTime.Now.AddHours(-1), DateTime.Now) ?? new List<Data.CustomSensor>()).Cast<Data.Sensor>()
                : Data.SensorEntityAccess.SearchMergeData(Data.SensorType.Sensor_SNMP, devId, DashMerge(span), DashStart(span), DateTime.Now, userGroupId, sensorId);
            return records.OrderBy(s => s.ExecTime).Select(s => DashSensor(device, s, s is Data.CustomSensor ? ToNumber(((Data.CustomSensor)s).Value) : DashNumber(s, "CustomSensor"))).ToList();
        }

        public List<CustomDash> GetCustomDashList(string usrGrpId)
        {
            List<string> order = DashPositions(Data.RegionKind.CustomDashTree, usrGrpId).SelectMany(p => p.Regions ?? new List<string>()).ToList();
            return Contract.ToList<CustomDash>((Data.CustomDashAccess.GetAllCustomDashByUsrGrpId(usrGrpId) ?? new List<Data.CustomDash>())
                .OrderBy(d => order.Contains(d._id) ? order.IndexOf(d._id) : int.MaxValue).ThenBy(d => d.CreateDate));
        }

        public List<DashBoardSensor> GetCustomDashMemory(string devId, string userGroupId, DataTimeSpan span)
        {
            return DashSensors(devId, userGroupId, Data.SensorType.Sensor_MemoryFreeReal, span, "MemoryFreeReal");
        }

        public List<DashBoardSensor> GetCustomDashPing(string devId, string userGroupId, DataTimeSpan span)
        {
            return DashSensors(devId, userGroupId, Data.SensorType.Sensor_Ping, span, "ResponseTime");
        }

        public List<DashBoardTraffic> GetCustomDashPortErrorPacket(string devId, int port, string userGroupId, DataTimeSpan span)
        {
            return DashTraffic(devId, userGroupId, Data.SensorType.Sensor_ErrorPackets, span, port);
        }

        public List<DashBoardTraffic> GetCustomDashPortTraffic(string devId, int port, string userGroupId, DataTimeSpan span)
        {
            return DashTraffic(devId, userGroupId, Data.SensorType.Sensor_PortTraffic, span, port);
        }

        public List<DashStaticsValue> GetCustomDashProtocol(string devId, string userGroupId, DataTimeSpan span)
        {
            return ClientStatics(new List<string> { devId }, span, s => s.Protocol, null);
        }

        public List<DashStaticsValue> GetCustomDashSSIDName(string devId, string userGroupId, string name, DataTimeSpan span)
        {
            return ClientStatics(new List<string> { devId }, span, s => s.SSID, name);
        }

        public List<DashBoardTraffic> GetCustomDashWirelessErrorPacket(string devId, string userGroupId, DataTimeSpan span)
        {
            return DashTraffic(devId, userGroupId, Data.SensorType.Sensor_WirelessErrorPackets, span, null);
        }

        public List<DashBoardTraffic> GetCustomDashWirelessTrafficByte(string devId, string userGroupId, DataTimeSpan span)
        {
            return DashTraffic(devId, userGroupId, Data.SensorType.Sensor_WLANUtilizationBytes, span, null);
        }

        public List<DashBoardTraffic> GetCustomDashWirelessTrafficPacket(string devId, string userGroupId, DataTimeSpan span)
        {
            return DashTraffic(devId, userGroupId, Data.SensorType.Sensor_WLANUtilizationPackets, span, null);
        }

        public DashboardInfo GetDashboardInfo(string userGroupId)
        {
            // Online as the probe pages see it (the Local Probe while this stand-in answers).
            List<ProbeInfo> probes = (Data.ProbeBaseAccess.GetProbesBySNS(Data.ProbeBaseAccess.GetActivedSNs()) ?? new List<Data.ProbeBase>()).Select(CoreShared.Info).ToList();
            return new DashboardInfo { RunningProbe = probes.Count(p => p.Online), StoppingProbe = probes.Count(p => !p.Online) };
        }

        public DevRealtimeInfo GetDevRealtimeInfo(string userGroupId)
        {
            List<Data.Event> events = EventsShared.Events(userGroupId, 0);
            return new DevRealtimeInfo
            {
                CriticalCount = events.Count(e => e.EventLevel == Data.EventLevelType.Critical),
                WaringCount = events.Count(e => e.EventLevel == Data.EventLevelType.Warning),
                InfoCount = events.Count(e => e.EventLevel == Data.EventLevelType.Info),
                DeviceEventCount = EventsShared.Collection<Data.DeviceEvent>("Evt_DeviceEvent").AsQueryable().Count(e => e.UsrGrpId == userGroupId && !e.IsRead),
                UnmanagedCount = Data.PermDeviceAccess.GetUnmanagedDevices().Count
            };
        }

        public List<DashDevWorkStatus> GetDeviceWorkStatus(string userGroupId)
        {
            return EventsShared.GroupDevices(userGroupId).GroupBy(DashKind).Select(g => new DashDevWorkStatus
            {
                Key = g.Key,
                Online = g.Count(d => d.RunStatus == Data.DeviceRunStatus.Online),
                Offline = g.Count(d => d.RunStatus == Data.DeviceRunStatus.Offline),
                Unknown = g.Count(d => d.RunStatus == Data.DeviceRunStatus.Unknown)
            }).ToList();
        }

        public List<EventStatics> GetGeneralEvent(string userGroupId, DataTimeSpan span)
        {
            return DashEventStatics(userGroupId, span, false);
        }

        public List<DashBoardSensor> GetGeneralTop10CPU(string userGroupId, DataTimeSpan span)
        {
            return TopCpu(userGroupId, span, false);
        }

        public List<DashBoardTraffic> GetGeneralTop10ErrorPacket(string userGroupId, DataTimeSpan span)
        {
            Dictionary<string, Data.PermDevice> devices = DashDevices(userGroupId, false);
            return (Data.ErrorPacketSensorMergeAccess.GetDescendingData(SinceConditions(span), TopCount, devices.Keys.ToList(), DashMerge(span), false) ?? new List<Data.ErrorPacketSensorMerge>())
                .Where(s => devices.ContainsKey(s.DevId))
                .Select(s => TopTraffic(devices[s.DevId], s.Index, s.ReceivedSum, s.TransmittedSum)).ToList();
        }

        public List<DashEvent> GetGeneralTop10Event(string userGroupId, DataTimeSpan span)
        {
            return TopEvents(userGroupId, span, false);
        }

        public List<DashBoardSensor> GetGeneralTop10Mem(string userGroupId, DataTimeSpan span)
        {
            return TopMemory(userGroupId, span, false);
        }

        public List<RegionPosition> GetPositionOfDash2(RegionKind kind, string dashId)
        {
            return Contract.ToList<RegionPosition>(DashPositions(EventsShared.Same<Data.RegionKind>(kind), dashId));
        }

        public List<RegionPosition> GetPositionsOfDash(RegionKind kind, string userGroupId)
        {
            return Contract.ToList<RegionPosition>(DashPositions(EventsShared.Same<Data.RegionKind>(kind), userGroupId));
        }

        public List<DashBoardTraffic> GetTop10APByteTraffic(string userGroupId, DataTimeSpan span)
        {
            return TopWirelessTraffic(userGroupId, span, Data.SensorType.Sensor_WLANUtilizationBytes);
        }

        public List<DashBoardTraffic> GetTop10APPacketTraffic(string userGroupId, DataTimeSpan span)
        {
            return TopWirelessTraffic(userGroupId, span, Data.SensorType.Sensor_WLANUtilizationPackets);
        }

        public List<DashBoardTraffic> GetTop10PortTraffic(string userGroupId, DataTimeSpan span, string direction)
        {
            Dictionary<string, Data.PermDevice> devices = DashDevices(userGroupId, false);
            return (Data.PortTrafficSensorMergeAccess.GetDescendingData(SinceConditions(span), TopCount, devices.Keys.ToList(), DashMerge(span), direction, false) ?? new List<Data.PortTrafficSensorMerge>())
                .Where(s => devices.ContainsKey(s.DevId))
                .Select(s => TopTraffic(devices[s.DevId], s.ifIndex, s.ifInOctetsSum, s.ifOutOctetsSum)).ToList();
        }

        public int GetWidgetCountByName(string dashId, string name)
        {
            return (Data.WidgetAccess.GeWidgetByDashId(dashId) ?? new List<Data.Widget>()).Count(w => string.Equals(w.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// In the order of the board's columns as saved (saveWdgSort); the site puts each in its column in this order.
        /// </summary>
        public List<Widget> GetWidgetList(string dashId)
        {
            List<string> order = DashPositions(Data.RegionKind.CustomDash, dashId).SelectMany(p => p.Regions ?? new List<string>()).ToList();
            return Contract.ToList<Widget>((Data.WidgetAccess.GeWidgetByDashId(dashId) ?? new List<Data.Widget>())
                .OrderBy(w => order.Contains(w._id) ? order.IndexOf(w._id) : int.MaxValue).ThenBy(w => w.CreateDate));
        }

        public List<APClientStatics> GetWirelessAPStatusStatistics(string userGroupId, DataTimeSpan span)
        {
            List<WirelessAccessPointsInfoSensor> records = DashDevices(userGroupId, true).Keys.SelectMany(id =>
            {
                List<WirelessAccessPointsInfoSensor> list = GetCustomDashAPStatus(id, userGroupId, span);
                return span == DataTimeSpan.RT ? list.OrderByDescending(s => s.ExecTime).Take(1) : list;
            }).ToList();
            return records.GroupBy(s => span == DataTimeSpan.RT ? DateTime.MinValue : s.ExecTime).OrderBy(g => g.Key).Select(g => new APClientStatics
            {
                ExecTime = span == DataTimeSpan.RT ? DateTime.Now : g.Key,
                Managed = g.Sum(s => s.ManagedAccessPointsCount),
                Rogue = g.Sum(s => s.RogueAccessPointsCount),
                Standalone = g.Sum(s => s.StandaloneAccessPointsCount),
                Unknown = Math.Max(0, g.Sum(s => s.TotalAccessPointsCount - s.ManagedAccessPointsCount - s.RogueAccessPointsCount - s.StandaloneAccessPointsCount))
            }).ToList();
        }

        public Dictionary<string,int> GetWirelessAuthModeStatistics(string userGroupId)
        {
            return ClientStatics(DashDevices(userGroupId, true).Keys.ToList(), DataTimeSpan.RT, s => s.AuthMode, null).ToDictionary(v => v.StaticsKey ?? string.Empty, v => v.StaticsValue);
        }

        public List<EventStatics> GetWirelessEvent(string userGroupId, DataTimeSpan span)
        {
            return DashEventStatics(userGroupId, span, true);
        }

        public List<DashStaticsValue> GetWirelessProtocolStatistics(string userGroupId, DataTimeSpan span)
        {
            return ClientStatics(DashDevices(userGroupId, true).Keys.ToList(), span, s => s.Protocol, null);
        }

        public List<DashBoardSSID> GetWirelessSSIDClientStatistics(string userGroupId)
        {
            return ClientStatics(DashDevices(userGroupId, true).Keys.ToList(), DataTimeSpan.RT, s => s.SSID, null)
                .Select(v => new DashBoardSSID { SSID = v.StaticsKey, ClientCount = v.StaticsValue }).ToList();
        }

        public List<DashBoardSensor> GetWirelessTop10CPU(string userGroupId, DataTimeSpan span)
        {
            return TopCpu(userGroupId, span, true);
        }

        public List<DashBoardTraffic> GetWirelessTop10ErrorPacket(string userGroupId, DataTimeSpan span)
        {
            return TopWirelessTraffic(userGroupId, span, Data.SensorType.Sensor_WirelessErrorPackets);
        }

        public List<DashEvent> GetWirelessTop10Event(string userGroupId, DataTimeSpan span)
        {
            return TopEvents(userGroupId, span, true);
        }

        public List<DashBoardSensor> GetWirelessTop10Mem(string userGroupId, DataTimeSpan span)
        {
            return TopMemory(userGroupId, span, true);
        }

        public void SettingDashPosition(List<RegionPosition> dp, RegionKind userGroup, string userGroupId)
        {
            SaveDashPositions(EventsShared.Same<Data.RegionKind>(userGroup), userGroupId, Contract.ToList<Data.RegionPosition>(dp));
        }

        public void SettingDashPosition2(List<RegionPosition> paraWidget, RegionKind customDash, string dashId)
        {
            SaveDashPositions(EventsShared.Same<Data.RegionKind>(customDash), dashId, Contract.ToList<Data.RegionPosition>(paraWidget));
        }

        public bool UpdateDash(string dashId, string name, string desc, UserContext ctx)
        {
            Data.CustomDash dash = (Data.CustomDashAccess.GetCustomDashByIds(new List<string> { dashId }) ?? new List<Data.CustomDash>()).FirstOrDefault();
            if (dash == null)
            {
                return false;
            }
            dash.Name = name;
            dash.Description = desc;
            Data.CustomDashAccess.Update(dash);
            return true;
        }

        public bool UpdateWidgetName(string widgetId, string widgetName)
        {
            Data.Widget widget = EventsShared.Collection<Data.Widget>("Dsh_Widget").AsQueryable().FirstOrDefault(w => w._id == widgetId);
            if (widget == null)
            {
                return false;
            }
            widget.Name = widgetName;
            Data.WidgetAccess.Update(widget);
            return true;
        }

        private static List<Data.RegionPosition> DashPositions(Data.RegionKind kind, string attachId)
        {
            return EventsShared.Collection<Data.RegionPosition>("Dsh_RegionPosition").AsQueryable().Where(p => p.Kind == kind && p.AttachId == attachId).ToList();
        }

        /// <summary>
        /// Replaces the positions of that kind kept for the dash or user group.
        /// </summary>
        private static void SaveDashPositions(Data.RegionKind kind, string attachId, List<Data.RegionPosition> positions)
        {
            Data.MongoDBOP.DBRemove(EventsShared.Collection<Data.RegionPosition>("Dsh_RegionPosition"), Query<Data.RegionPosition>.Where(p => p.Kind == kind && p.AttachId == attachId));
            positions.ForEach(p => { p.Kind = kind; p.AttachId = attachId; });
            Data.RegionPositionAccess.Save(positions);
        }

        /// <summary>
        /// The merged records that a time span reads: half-hour ones up to a day, two-hour ones up to a month,
        /// daily ones beyond.
        /// </summary>
        private static Data.MergeType DashMerge(DataTimeSpan span)
        {
            return span <= DataTimeSpan.D1 ? Data.MergeType.Half : span <= DataTimeSpan.M1 ? Data.MergeType.TwoH : Data.MergeType.Day;
        }

        private static DateTime DashStart(DataTimeSpan span)
        {
            DateTime now = DateTime.Now;
            switch (span)
            {
                case DataTimeSpan.RT:
                    return now.AddHours(-1);
                case DataTimeSpan.D1:
                    return now.AddDays(-1);
                case DataTimeSpan.D7:
                    return now.AddDays(-7);
                case DataTimeSpan.M1:
                    return now.AddMonths(-1);
                case DataTimeSpan.M3:
                    return now.AddMonths(-3);
                case DataTimeSpan.M6:
                    return now.AddMonths(-6);
                default:
                    return now.AddYears(-1);
            }
        }

        private static List<Data.SearchCondition> SinceConditions(DataTimeSpan span)
        {
            return new List<Data.SearchCondition> { new Data.SearchCondition { PropertyName = "ExecTime", PropertyValue = DashStart(span), Operator = Data.OperatorType.GreaterThanOrEqual } };
        }

        /// <summary>
        /// The device's records of the sensor in the span, oldest first: the samples of the last hour in real
        /// time, the merged records otherwise.
        /// </summary>
        private static List<Data.Sensor> DashRecords(string devId, string userGroupId, Data.SensorType type, DataTimeSpan span)
        {
            IEnumerable<Data.Sensor> records = span == DataTimeSpan.RT ? Data.SensorEntityAccess.GetLatelySensorOfOneHourByDeviceId(type, devId)
                : Data.SensorEntityAccess.SearchMergeData(type, devId, DashMerge(span), DashStart(span), DateTime.Now, userGroupId);
            return (records ?? new List<Data.Sensor>()).OrderBy(s => s.ExecTime).ToList();
        }

        /// <summary>
        /// A value of a record by its field name; a merged record holds the average under the name + "Avg".
        /// </summary>
        private static double DashNumber(Data.Sensor record, string field)
        {
            System.Reflection.PropertyInfo p = record.GetType().GetProperty(field) ?? record.GetType().GetProperty(field + "Avg");
            return p == null ? 0 : ToNumber(p.GetValue(record, null));
        }

        private static double ToNumber(object value)
        {
            double number;
            return double.TryParse(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out number) ? number : 0;
        }

        private static DashBoardSensor DashSensor(Data.PermDevice device, Data.Sensor record, double value)
        {
            return new DashBoardSensor { DevId = record.DevId, DevIP = device == null ? null : device.IP, DevName = device == null ? null : device.DeviceName, ExecTime = record.ExecTime, SensorValue = value };
        }

        private static List<DashBoardSensor> DashSensors(string devId, string userGroupId, Data.SensorType type, DataTimeSpan span, string field)
        {
            Data.PermDevice device = Data.PermDeviceAccess.GetDeviceById(devId);
            return DashRecords(devId, userGroupId, type, span).Select(s => DashSensor(device, s, DashNumber(s, field))).ToList();
        }

        /// <summary>
        /// Received and transmitted speeds of the device (of one port when given) over the span.
        /// </summary>
        private static List<DashBoardTraffic> DashTraffic(string devId, string userGroupId, Data.SensorType type, DataTimeSpan span, int? port)
        {
            return DashRecords(devId, userGroupId, type, span).Where(s => port == null || (int)DashNumber(s, s.GetType().GetProperty("ifIndex") != null ? "ifIndex" : "Index") == port)
                .Select(s => new DashBoardTraffic { DevId = s.DevId, ExecTime = s.ExecTime, Caption = s.SensorName, RX = DashNumber(s, "ReceivedSpeed"), TX = DashNumber(s, "TransmittedSpeed"), Total = DashNumber(s, "ReceivedSpeed") + DashNumber(s, "TransmittedSpeed") })
                .ToList();
        }

        /// <summary>
        /// Clients of the wireless devices by the key: in real time the latest count of each SSID, otherwise
        /// the counts of each time in the span.
        /// </summary>
        private static List<DashStaticsValue> ClientStatics(List<string> devIds, DataTimeSpan span, Func<Data.WirelessClientStatics, string> key, string ssid)
        {
            DateTime start = DashStart(span);
            List<Data.WirelessClientStatics> records = EventsShared.Collection<Data.WirelessClientStatics>("Snr_WirelessClientStatic_Info").AsQueryable()
                .Where(s => devIds.Contains(s.DevId) && (string.IsNullOrEmpty(ssid) || s.SSID == ssid)).ToList();
            return span == DataTimeSpan.RT
                ? records.GroupBy(s => s.DevId + "\n" + s.SSID).Select(g => g.OrderByDescending(s => s.ExecTime).First()).GroupBy(key)
                    .Select(g => new DashStaticsValue { ExecTime = g.Max(s => s.ExecTime), StaticsKey = g.Key, StaticsValue = g.Sum(s => s.ClientCount) }).ToList()
                : records.Where(s => s.ExecTime >= start).GroupBy(s => new { s.ExecTime, Key = key(s) }).OrderBy(g => g.Key.ExecTime)
                    .Select(g => new DashStaticsValue { ExecTime = g.Key.ExecTime, StaticsKey = g.Key.Key, StaticsValue = g.Sum(s => s.ClientCount) }).ToList();
        }

        /// <summary>
        /// The devices of the user group (only the wireless ones when asked) by id.
        /// </summary>
        private static Dictionary<string, Data.PermDevice> DashDevices(string userGroupId, bool wireless)
        {
            return EventsShared.GroupDevices(userGroupId).Where(d => !wireless || d.Wireless).ToDictionary(d => d._id);
        }

        private static DashDevKind DashKind(Data.PermDevice device)
        {
            switch (device.DevL1Class)
            {
                case "Switch":
                case "Unified Switch":
                    return DashDevKind.Switch;
                case "Wireless Controller":
                    return DashDevKind.WirelessControler;
                case "AP":
                    return device.Dependency ? DashDevKind.ManagedAP : DashDevKind.StandaloneAP;
                default:
                    return DashDevKind.Other;
            }
        }

        /// <summary>
        /// Event counts by level: in real time those of the open (unread) events, otherwise those of the event
        /// records started in each step of the span.
        /// </summary>
        private static List<EventStatics> DashEventStatics(string userGroupId, DataTimeSpan span, bool wireless)
        {
            Dictionary<string, Data.PermDevice> devices = DashDevices(userGroupId, wireless);
            List<Data.Event> events = EventsShared.Events(userGroupId, 2).Where(e => devices.ContainsKey(e.DeviceId ?? string.Empty)).ToList();
            if (span == DataTimeSpan.RT)
            {
                List<Data.Event> open = events.Where(e => !e.IsRead).ToList();
                return new List<EventStatics> { new EventStatics { ExecTime = DateTime.Now, CriticalCount = open.Count(e => e.EventLevel == Data.EventLevelType.Critical), WarningCount = open.Count(e => e.EventLevel == Data.EventLevelType.Warning), InfoCount = open.Count(e => e.EventLevel == Data.EventLevelType.Info) } };
            }
            DateTime start = DashStart(span);
            long step = (DashMerge(span) == Data.MergeType.Half ? TimeSpan.FromMinutes(30) : DashMerge(span) == Data.MergeType.TwoH ? TimeSpan.FromHours(2) : TimeSpan.FromDays(1)).Ticks;
            List<string> ids = events.Select(e => e._id).ToList();
            return EventsShared.Collection<Data.EventHistory>("Evt_EventHistory").AsQueryable().Where(h => ids.Contains(h.EventID) && h.EventStartTime >= start).ToList()
                .GroupBy(h => start.AddTicks((h.EventStartTime - start).Ticks / step * step)).OrderBy(g => g.Key)
                .Select(g => new EventStatics { ExecTime = g.Key, CriticalCount = g.Count(h => h.EventLevel == Data.EventLevelType.Critical), WarningCount = g.Count(h => h.EventLevel == Data.EventLevelType.Warning), InfoCount = g.Count(h => h.EventLevel == Data.EventLevelType.Info) })
                .ToList();
        }

        private static List<DashBoardSensor> TopCpu(string userGroupId, DataTimeSpan span, bool wireless)
        {
            Dictionary<string, Data.PermDevice> devices = DashDevices(userGroupId, wireless);
            return (Data.CPULoadPercentSensorMergeAccess.GetDescendingData(SinceConditions(span), TopCount, devices.Keys.ToList(), DashMerge(span), false, wireless) ?? new List<Data.CPULoadPercentSensorMerge>())
                .Where(s => devices.ContainsKey(s.DevId)).Select(s => DashSensor(devices[s.DevId], s, s.CPULoadPercentAvg)).ToList();
        }

        private static List<DashBoardSensor> TopMemory(string userGroupId, DataTimeSpan span, bool wireless)
        {
            Dictionary<string, Data.PermDevice> devices = DashDevices(userGroupId, wireless);
            return (Data.MemoryFreeRealSensorMergeAccess.GetDescendingData(SinceConditions(span), TopCount, devices.Keys.ToList(), DashMerge(span), false, wireless) ?? new List<Data.MemoryFreeRealSensorMerge>())
                .Where(s => devices.ContainsKey(s.DevId)).Select(s => DashSensor(devices[s.DevId], s, s.MemoryFreeRealAvg)).ToList();
        }

        /// <summary>
        /// A top list entry as the site splits its caption: name, IP, port name and port index.
        /// </summary>
        private static DashBoardTraffic TopTraffic(Data.PermDevice device, int port, double rx, double tx)
        {
            string portName = Data.PortInfoAccess.GetPortName(device._id, port) ?? port.ToString();
            return new DashBoardTraffic { DevId = device._id, ExecTime = DateTime.Now, Caption = string.Join("ω", device.DeviceName, device.IP, portName, port), RX = rx, TX = tx, Total = rx + tx };
        }

        /// <summary>
        /// The wireless devices with the most received and transmitted in the span (merged sums).
        /// </summary>
        private static List<DashBoardTraffic> TopWirelessTraffic(string userGroupId, DataTimeSpan span, Data.SensorType type)
        {
            return DashDevices(userGroupId, true).Values.Select(d => new { Device = d, Records = Data.SensorEntityAccess.SearchMergeData(type, d._id, DashMerge(span), DashStart(span), DateTime.Now, userGroupId) })
                .Where(x => x.Records.Any())
                .Select(x => new DashBoardTraffic
                {
                    DevId = x.Device._id,
                    ExecTime = x.Records.Max(s => s.ExecTime),
                    Caption = string.Join("ω", x.Device.DeviceName, x.Device.IP),
                    RX = x.Records.Sum(s => DashNumber(s, "ReceivedSum")),
                    TX = x.Records.Sum(s => DashNumber(s, "TransmittedSum")),
                    Total = x.Records.Sum(s => DashNumber(s, "ReceivedSum") + DashNumber(s, "TransmittedSum"))
                }).OrderByDescending(t => t.Total).Take(TopCount).ToList();
        }

        /// <summary>
        /// The devices with the most critical events: open ones in real time, started in the span otherwise.
        /// </summary>
        private static List<DashEvent> TopEvents(string userGroupId, DataTimeSpan span, bool wireless)
        {
            Dictionary<string, Data.PermDevice> devices = DashDevices(userGroupId, wireless);
            List<Data.Event> events = EventsShared.Events(userGroupId, 2).Where(e => devices.ContainsKey(e.DeviceId ?? string.Empty)).ToList();
            DateTime start = DashStart(span);
            Dictionary<string, string> deviceOf = events.ToDictionary(e => e._id, e => e.DeviceId);
            IEnumerable<string> critical = span == DataTimeSpan.RT
                ? events.Where(e => !e.IsRead && e.EventLevel == Data.EventLevelType.Critical).Select(e => e.DeviceId)
                : EventsShared.Collection<Data.EventHistory>("Evt_EventHistory").AsQueryable().Where(h => deviceOf.ContainsKey(h.EventID) && h.EventStartTime >= start && h.EventLevel == Data.EventLevelType.Critical).ToList().Select(h => deviceOf[h.EventID]);
            return critical.GroupBy(id => id).OrderByDescending(g => g.Count()).Take(TopCount)
                .Select(g => new DashEvent { DevId = g.Key, DevIP = devices[g.Key].IP, DevName = devices[g.Key].DeviceName, Critical = g.Count() }).ToList();
        }
    }
}

namespace CoreServer
{
    /// <summary>
    /// The core machine's performance as the collector records it in Cor_Performance_Real: this machine's CPU, memory,
    /// network traffic and disk, read from /proc and the drive of the store, at most once per SampleSeconds.
    /// </summary>
    internal static class CoreMachine
    {
        private const int SampleSeconds = 5;
        private static readonly object Gate = new object();
        private static DateTime last = DateTime.MinValue;
        private static long[] lastCpu;
        private static double[] lastNet;

        public static void Sample()
        {
            lock (Gate)
            {
                DateTime now = DateTime.Now;
                if ((now - last).TotalSeconds < SampleSeconds)
                {
                    return;
                }
                try
                {
                    long[] cpu = System.IO.File.ReadAllLines("/proc/stat")[0].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Skip(1).Select(long.Parse).ToArray();
                    Dictionary<string, double> mem = System.IO.File.ReadAllLines("/proc/meminfo").Select(l => l.Split(new[] { ':', ' ' }, StringSplitOptions.RemoveEmptyEntries))
                        .Where(f => f.Length >= 2).GroupBy(f => f[0]).ToDictionary(g => g.Key, g => double.Parse(g.First()[1]));
                    double[] net = System.IO.File.ReadAllLines("/proc/net/dev").Skip(2).Select(l => l.Split(new[] { ':', ' ' }, StringSplitOptions.RemoveEmptyEntries))
                        .Where(f => f.Length > 9 && f[0] != "lo").Aggregate(new double[2], (sum, f) => new[] { sum[0] + double.Parse(f[1]), sum[1] + double.Parse(f[9]) });
                    long[] cpuDiff = lastCpu == null ? cpu : cpu.Zip(lastCpu, (a, b) => a - b).ToArray();
                    double busy = cpuDiff.Sum() - cpuDiff[3] - (cpuDiff.Length > 4 ? cpuDiff[4] : 0);
                    double seconds = lastNet == null ? 1 : Math.Max(1, (now - last).TotalSeconds);
                    double rx = lastNet == null ? 0 : (net[0] - lastNet[0]) / seconds;
                    double tx = lastNet == null ? 0 : (net[1] - lastNet[1]) / seconds;
                    var drive = new System.IO.DriveInfo(System.IO.Path.GetPathRoot(System.IO.Path.GetTempPath()));
                    Data.CorePerformanceAccess.Save(new Data.CorePerformance
                    {
                        CoreMAC = CoreShared.Mac(),
                        ExecTime = now,
                        CPU = cpuDiff.Sum() == 0 ? 0 : Math.Round(busy * 100 / cpuDiff.Sum(), 2),
                        Memory = Math.Round(100 - mem["MemAvailable"] * 100 / mem["MemTotal"], 2),
                        TrafficRX = rx,
                        TrafficTX = tx,
                        TrafficTotal = rx + tx,
                        FreeMegabytes = drive.AvailableFreeSpace / 1048576d,
                        FreePercent = drive.AvailableFreeSpace * 100d / drive.TotalSize
                    });
                    lastCpu = cpu;
                    lastNet = net;
                    last = now;
                }
                catch (Exception e)
                {
                    RennoNor.MitaLix.Common.Diagnose.Singleton.WriteMsg("core machine sample: " + e.Message, RennoNor.MitaLix.Common.DiagnoseGrade.Warning, true);
                }
            }
        }
    }
}
