// Part of the CoreServer stand-in (see Program.cs): the events operations of IDeviceManager.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using MongoDB.Driver.Linq;
using RennoNor.MitaLix.Common.Tools;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using Data = RennoNor.MitaLix.CoreServerData;

namespace CoreServer
{
    public partial class DeviceManagerService
    {
        public void AddTrapMap(TrapMap targetTrapMap)
        {
            Data.TrapMap map = Contract.To<Data.TrapMap>(targetTrapMap);
            map._id = string.IsNullOrEmpty(map._id) ? Data.Helper.GetMongoId() : map._id;
            Data.TrapMapAccess.UpdateTrapMap(map);
        }

        public void ChangeNotificationStatus(string notificationId, bool state)
        {
            Data.Notification notice = (Data.NotificationAccess.GetNotificationByIds(new List<string> { notificationId }) ?? new List<Data.Notification>()).FirstOrDefault();
            if (notice != null)
            {
                notice.Stoped = state;
                Data.NotificationAccess.Update(notice);
            }
        }

        public TrapOIDCompareResult CheckTrapOID(string newValue, TrapOIDType oidType)
        {
            return Data.TrapMapAccess.GetAllTrapMaps().Any(m => m.TrapOID == newValue && m.TrapOIDType.ToString() == oidType.ToString())
                ? TrapOIDCompareResult.Matched : TrapOIDCompareResult.Unmatched;
        }

        public void DeletaTrapMap(string trapOID)
        {
            Data.MongoDBOP.DBRemove(EventsShared.Collection<Data.TrapMap>("Trap_Map"), Query<Data.TrapMap>.Where(m => m._id == trapOID || m.TrapOID == trapOID));
        }

        public bool ExistNotificationName(string name, string userGroupId)
        {
            return Data.NotificationAccess.ExistNotificationName(name, userGroupId);
        }

        public List<string> GetAllofLogAction()
        {
            return Data.SystemLogAccess.Search(new Data.MongoSearch(), Fields.Null).Select(l => l.Action).Where(a => !string.IsNullOrEmpty(a)).Distinct().ToList();
        }

        public List<EventDetail> GetCriticalEventsByDeviceId(string did, string userGroupId)
        {
            return GetEventsOfDeviceByEventLevel(new List<int> { (int)Data.EventLevelType.Critical }, did, userGroupId);
        }

        public List<SimpleDevice> GetDeviceApplyedNotification(out int deviceCount, int pageIndex, int pageSize, List<string> taskIdList, SearchHelper devSearch)
        {
            // The site (FileManagement's "devices using a file") passes the devices' own ids.
            List<string> ids = taskIdList ?? new List<string>();
            IEnumerable<SimpleDevice> devices = Data.PermDeviceAccess.GetAllDevice().Where(d => ids.Contains(d._id)).Select(EventsShared.Simple);
            return EventsShared.Page(devices, devSearch, new Data.MongoPage(pageIndex, pageSize), out deviceCount);
        }

        public List<DeviceEventView> GetDeviceEventViewDetail(out int pageCount, out int totalRecord, int pageIndex, int pageSize, string filterProbeSN, bool unreadOnly, string userGroupId, SearchHelper systemEvtSearch)
        {
            // The site passes true here for its read tab.
            IEnumerable<DeviceEventView> views = EventsShared.Collection<Data.DeviceEvent>("Evt_DeviceEvent").AsQueryable()
                .Where(e => e.UsrGrpId == userGroupId && e.IsRead == unreadOnly && (string.IsNullOrEmpty(filterProbeSN) || e.Source == filterProbeSN)).ToList()
                .Select(e => new DeviceEventView { _id = e._id, ExecTime = e.ExecTime, Source = e.Source, Action = EventsShared.Same<DeviceEventAction>(e.Action), Target = e.Target, Message = string.Join(", ", e.Target ?? new List<string>()) })
                .OrderByDescending(v => v.ExecTime);
            var page = new Data.MongoPage(pageIndex, pageSize);
            List<DeviceEventView> result = EventsShared.Page(views, systemEvtSearch, page, out pageCount);
            totalRecord = page.GetTotalCount();
            return result;
        }

        public List<SensorEventView> GetEventDetail(out int pageCount, out int totalRecord, int pageIndex, int pageSize, FilterKind filterKind, string filterId, int eventType, string userGroupId, SearchHelper search, string culture)
        {
            List<string> devIds = filterKind == FilterKind.Subnet ? EventsShared.SubnetDeviceIds(filterId, userGroupId)
                : filterKind == FilterKind.Task ? Data.DevTaskRelationAccess.GetDeviceIDList2(filterId) ?? new List<string>() : null;
            IEnumerable<Data.Event> events = EventsShared.Events(userGroupId, eventType).Where(e => (devIds == null || devIds.Contains(e.DeviceId))
                && (filterKind != FilterKind.Sensor && filterKind != FilterKind.EventProfile || e.SensorId == filterId));
            var page = new Data.MongoPage(pageIndex, pageSize);
            List<SensorEventView> result = EventsShared.Page(EventsShared.Views(events, userGroupId, culture), search, page, out pageCount);
            totalRecord = page.GetTotalCount();
            return result;
        }

        public List<SensorEventView> GetEventDetail2(out int pageCount, out int totalRecord, int pageIndex, int pageSize, int eventType, string devId, string userGroupId, SearchHelper search, string culture)
        {
            var page = new Data.MongoPage(pageIndex, pageSize);
            List<SensorEventView> result = EventsShared.Page(EventsShared.Views(EventsShared.Events(userGroupId, eventType).Where(e => e.DeviceId == devId), userGroupId, culture), search, page, out pageCount);
            totalRecord = page.GetTotalCount();
            return result;
        }

        public List<EventDetail> GetEventsOfDeviceByEventLevel(List<int> arg, string str, string userGroupId)
        {
            List<Data.Event> events = EventsShared.Events(userGroupId, 0).Where(e => e.DeviceId == str && arg.Contains((int)e.EventLevel)).ToList();
            Dictionary<string, Data.EventHistory> latest = EventsShared.Latest(events);
            return events.Where(e => latest.ContainsKey(e._id)).Select(e => latest[e._id])
                .Select(h => new EventDetail { _id = h.EventID, EventLevel = EventsShared.Same<EventLevelType>(h.EventLevel), SensorTime = h.SensorTime, DetailInfo = h.DetailInfo })
                .OrderByDescending(d => d.SensorTime).ToList();
        }

        public List<EventDetailView> GetEventsOfSubnetByEventLevel(List<int> arg, string str, string userGroupId, int num)
        {
            List<string> devIds = EventsShared.SubnetDeviceIds(str, userGroupId);
            List<Data.Event> events = EventsShared.Events(userGroupId, 0).Where(e => devIds.Contains(e.DeviceId) && arg.Contains((int)e.EventLevel)).ToList();
            Dictionary<string, Data.EventHistory> latest = EventsShared.Latest(events);
            Dictionary<string, Data.PermDevice> devices = Data.PermDeviceAccess.GetAllDevice().Where(d => devIds.Contains(d._id)).ToDictionary(d => d._id);
            return events.Where(e => latest.ContainsKey(e._id) && devices.ContainsKey(e.DeviceId)).OrderByDescending(e => latest[e._id].SensorTime).Take(num)
                .Select(e => new EventDetailView { DeviceId = e.DeviceId, DeviceIP = devices[e.DeviceId].IP, DeviceName = devices[e.DeviceId].DeviceName, Level = EventsShared.Same<EventLevelType>(e.EventLevel), Message = latest[e._id].DetailInfo, SensorType = (SensorType)latest[e._id].SensorType })
                .ToList();
        }

        public List<EventDetail> GetHistoryEventDetailByEventId(out int pageCount, int pageIndex, int pageSize, string eventId, SearchHelper search)
        {
            IEnumerable<EventDetail> details = EventsShared.Collection<Data.EventHistory>("Evt_EventHistory").AsQueryable().Where(h => h.EventID == eventId).ToList()
                .OrderByDescending(h => h.SensorTime)
                .Select(h => new EventDetail { _id = h._id, EventLevel = EventsShared.Same<EventLevelType>(h.EventLevel), SensorTime = h.SensorTime, DetailInfo = h.DetailInfo });
            return EventsShared.Page(details, search, new Data.MongoPage(pageIndex, pageSize), out pageCount);
        }

        public List<TaskResult> GetResultListByNotificationId(out bool more, string notificationId, int count, SearchHelper search)
        {
            // A run is scheduled at Unix seconds; the site counts its time in seconds from DateTime.MinValue.
            List<string> taskIds = Data.NotificationTaskRelationAccess.GetTaskIdByNotificationId(notificationId) ?? new List<string>();
            List<TaskResult> results = EventsShared.Sorted((Data.TaskOutcomeAccess.GetOutcomesOfTask(taskIds) ?? new List<Data.TaskOutcome>())
                .OrderByDescending(o => o.ScheduleTick)
                .Select(o => new TaskResult { TaskId = o.TaskId, ExtTime = Math.Round((DateTimeOffset.FromUnixTimeSeconds(o.ScheduleTick).LocalDateTime - DateTime.MinValue).TotalSeconds), Status = EventsShared.Same<TaskOutcomeStatus>(o.Status) })
                .Where(r => EventsShared.Matches(r, search)), search).ToList();
            more = results.Count > count + EventsShared.MoreCount;
            return results.Skip(count).Take(EventsShared.MoreCount).ToList();
        }

        public List<SysLog> GetSyslogSensorsOfDevice(out int pageCount, int pageIndex, int pageSize, string devId, string userGroupId, SearchHelper search)
        {
            return EventsShared.Page(EventsShared.SysLogs(new List<string> { devId }, userGroupId), search, new Data.MongoPage(pageIndex, pageSize), out pageCount);
        }

        public TrapMap GetTrapMap(string trapmapId)
        {
            return Contract.To<TrapMap>(Data.TrapMapAccess.GetAllTrapMaps().FirstOrDefault(m => m._id == trapmapId));
        }

        public List<TrapMap> GetTrapMapList(out int totalRecord, int pageIndex, int pageSize, SearchHelper search)
        {
            return Contract.ToList<TrapMap>(EventsShared.Search<Data.TrapMap>(Data.TrapMapAccess.Search, m => !m.Hidden, search, new Data.MongoPage(pageIndex, pageSize), out totalRecord));
        }

        public List<TrapLog> GetTrapSensorsOfDevice(out int pageCount, int pageIndex, int pageSize, string devId, string userGroupId, SearchHelper search)
        {
            return EventsShared.Page(EventsShared.TrapLogs(new List<string> { devId }, userGroupId), search, new Data.MongoPage(pageIndex, pageSize), out pageCount);
        }

        public bool HasHistoryRecordsOfSyslog(string devId, string userGroupId)
        {
            return EventsShared.SysLogs(new List<string> { devId }, userGroupId).Any();
        }

        public bool HasHistoryRecordsOfTrap(string devId, string userGroupId)
        {
            return EventsShared.TrapLogs(new List<string> { devId }, userGroupId).Any();
        }

        public void ReadDeviceEvent(List<string> selectedIDs)
        {
            Data.MongoDBOP.DBUpdate(EventsShared.Collection<Data.DeviceEvent>("Evt_DeviceEvent"), Query.In("_id", (selectedIDs ?? new List<string>()).Select(id => (MongoDB.Bson.BsonValue)id)), Update.Set("IsRead", true), UpdateFlags.Multi, WriteConcern.Acknowledged);
        }

        public void ReadEvent(List<string> eventIds)
        {
            Data.MongoDBOP.DBUpdate(EventsShared.Collection<Data.Event>("Evt_EventInfo"), Query.In("_id", (eventIds ?? new List<string>()).Select(id => (MongoDB.Bson.BsonValue)id)), Update.Set("IsRead", true), UpdateFlags.Multi, WriteConcern.Acknowledged);
        }

        public List<SysLog> SearchSysLog(out int pageCount, out bool multipage, int pageIndex, int pageSize, string userGroupId, SearchHelper search)
        {
            var page = new Data.MongoPage(pageIndex, pageSize);
            page.SetLimitCount(Data.MongoPage.DEFAULT_LIMIT_COUNT);
            List<SysLog> result = EventsShared.Page(EventsShared.SysLogs(EventsShared.GroupDeviceIds(userGroupId), userGroupId), search, page, out pageCount);
            multipage = page.needTip;
            return result;
        }

        public List<SysLog> SearchSysLogOfDevice(out int pageCount, int pageIndex, int pageSize, string deviceDetailId, string userGroupId, SearchHelper search)
        {
            return GetSyslogSensorsOfDevice(out pageCount, pageIndex, pageSize, deviceDetailId, userGroupId, search);
        }

        public List<SystemLog> SearchSystemLog(out int pageCount, out bool msgFlag, int pageIndex, int pageSize, UserContext ctx, SearchHelper searchSlog)
        {
            var page = new Data.MongoPage(pageIndex, pageSize);
            page.SetLimitCount(Data.MongoPage.DEFAULT_LIMIT_COUNT);
            List<SystemLog> result = Contract.ToList<SystemLog>(EventsShared.Search<Data.SystemLog>(Data.SystemLogAccess.Search, l => true, searchSlog, page, out pageCount));
            msgFlag = page.needTip;
            return result;
        }

        public List<TrapLog> SearchTrapLog(out int pageCount, out bool multipage, int pageIndex, int pageSize, string userGroupId, SearchHelper search)
        {
            var page = new Data.MongoPage(pageIndex, pageSize);
            page.SetLimitCount(Data.MongoPage.DEFAULT_LIMIT_COUNT);
            List<TrapLog> result = EventsShared.Page(EventsShared.TrapLogs(EventsShared.GroupDeviceIds(userGroupId), userGroupId), search, page, out pageCount);
            multipage = page.needTip;
            return result;
        }

        public List<TrapLog> SearchTrapLogOfDevice(out int pageCount, int pageIndex, int pageSize, string deviceDetailId, string userGroupId, SearchHelper search)
        {
            return GetTrapSensorsOfDevice(out pageCount, pageIndex, pageSize, deviceDetailId, userGroupId, search);
        }

        /// <summary>
        /// Helpers of the sensors, events and dashboards operations: the site's SearchHelper applied
        /// through 005's MongoSearch and MongoPage, the user group's scope, and the event and log views.
        /// </summary>
        private static class EventsShared
        {
            /// <summary>
            /// How many results one "more" request of a notification's result list brings.
            /// </summary>
            public const int MoreCount = 20;

            public delegate List<T> Searcher<T>(Data.MongoSearch search, ref Data.MongoPage page);

            public static MongoCollection<T> Collection<T>(string name)
            {
                return Data.DataBaseConfig.DataBase.GetCollection<T>(name);
            }

            /// <summary>
            /// One page of a collection through its Access class's Search: the documents in scope that pass the
            /// site's search, sorted by its field when the document has one.
            /// </summary>
            public static List<T> Search<T>(Searcher<T> searcher, Func<T, bool> scope, SearchHelper search, Data.MongoPage page, out int pageCount)
            {
                var mongo = new Data.MongoSearch { QueryConditions = Query<T>.Where(x => scope(x) && Matches(x, search)) };
                if (search != null && Property(typeof(T), search.SortFiled) != null)
                {
                    mongo.SortField = Property(typeof(T), search.SortFiled).Name;
                    mongo.Asending = search.Ascending;
                }
                List<T> found = searcher(mongo, ref page) ?? new List<T>();
                pageCount = page.GetPageSize() > 0 ? page.GetPageCount() : 1;
                return found;
            }

            /// <summary>
            /// One page of the items that pass the site's search, sorted by its field; a page size of 0 or
            /// less gives every item.
            /// </summary>
            public static List<T> Page<T>(IEnumerable<T> items, SearchHelper search, Data.MongoPage page, out int pageCount)
            {
                List<T> found = Sorted(items.Where(x => Matches(x, search)), search).ToList();
                page.SetTotalCount(found.Count);
                int size = page.GetPageSize();
                pageCount = size > 0 ? page.GetPageCount() : 1;
                return size > 0 ? found.Skip(page.GetSkipCount()).Take(size).ToList() : found;
            }

            public static IEnumerable<T> Sorted<T>(IEnumerable<T> items, SearchHelper search)
            {
                PropertyInfo p = search == null ? null : Property(typeof(T), search.SortFiled);
                if (p == null)
                {
                    return items;
                }
                Func<T, object> key = x => { object v = p.GetValue(x, null); return v is IComparable ? v : Text(v); };
                return search.Ascending ? items.OrderBy(key, Comparer<object>.Default) : items.OrderByDescending(key, Comparer<object>.Default);
            }

            /// <summary>
            /// Whether the item holds every exact condition and, when a blur value is given, contains it in one
            /// of the blur fields (in any field when the item has none of them). Unknown properties are passed over.
            /// </summary>
            public static bool Matches(object item, SearchHelper search)
            {
                if (search == null)
                {
                    return true;
                }
                Type type = item.GetType();
                foreach (SearchCondition c in search.ExactSearch ?? new List<SearchCondition>())
                {
                    PropertyInfo p = Property(type, c.PropertyName);
                    if (p != null && !Holds(p.GetValue(item, null), c.PropertyValue, c.Operator))
                    {
                        return false;
                    }
                }
                if (string.IsNullOrEmpty(search.BlurSearchValue))
                {
                    return true;
                }
                List<PropertyInfo> fields = (search.BlurSearchFileds ?? new List<string>()).Select(f => Property(type, f)).Where(p => p != null).ToList();
                return (fields.Any() ? fields : type.GetProperties().ToList()).Any(p => search.BlurSearchNoCheckNullStr
                    ? Data.SearchCheck.StringCheck(Text(p.GetValue(item, null)), search.BlurSearchValue)
                    : Data.SearchCheck.NullStringCheck(Text(p.GetValue(item, null)), search.BlurSearchValue));
            }

            /// <summary>
            /// The property of that name; the site names the time of a log both ExecTime (the record's) and
            /// ExcTime (the view's).
            /// </summary>
            private static PropertyInfo Property(Type type, string name)
            {
                return string.IsNullOrEmpty(name) ? null
                    : type.GetProperty(name) ?? type.GetProperty(name.Replace("ExecTime", "ExcTime")) ?? type.GetProperty(name.Replace("ExcTime", "ExecTime"));
            }

            private static bool Holds(object value, object target, OperatorType op)
            {
                int c;
                try
                {
                    Type t = value == null ? null : value.GetType();
                    object other = t == null || target == null ? target
                        : t.IsEnum ? (target is string ? Enum.Parse(t, (string)target, true) : Enum.ToObject(t, target))
                        : value is IConvertible && target is IConvertible ? Convert.ChangeType(target, t, CultureInfo.InvariantCulture) : target;
                    c = Comparer.Default.Compare(value, other);
                }
                catch (Exception)
                {
                    return false;
                }
                switch (op)
                {
                    case OperatorType.NotEqual:
                        return c != 0;
                    case OperatorType.LessThan:
                        return c < 0;
                    case OperatorType.LessThanOrEqual:
                        return c <= 0;
                    case OperatorType.GreaterThan:
                        return c > 0;
                    case OperatorType.GreaterThanOrEqual:
                        return c >= 0;
                    default:
                        return c == 0;
                }
            }

            public static string Text(object value)
            {
                if (value is DateTime)
                {
                    return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss");
                }
                if (value is IEnumerable && !(value is string))
                {
                    return string.Join(" ", ((IEnumerable)value).Cast<object>());
                }
                return value == null ? null : value.ToString();
            }

            /// <summary>
            /// The enum value of the same name in the other contract's enum.
            /// </summary>
            public static T Same<T>(object value)
            {
                return (T)Enum.Parse(typeof(T), value.ToString());
            }

            /// <summary>
            /// The devices of the user group; the admin group has every device.
            /// </summary>
            public static List<string> GroupDeviceIds(string userGroupId)
            {
                return userGroupId == Data.UserGroupAccess.GetAdminGroupId() ? Data.PermDeviceAccess.GetAllDeviceIds()
                    : Data.DevUsrGrpRelationAccess.GetDevIdsByUsrGrpId(userGroupId) ?? new List<string>();
            }

            public static List<Data.PermDevice> GroupDevices(string userGroupId)
            {
                List<string> ids = GroupDeviceIds(userGroupId);
                return Data.PermDeviceAccess.GetAllDevice().Where(d => ids.Contains(d._id)).ToList();
            }

            /// <summary>
            /// The group's devices in the subnet of a discovery rule: found by that rule's probe, with an IP in
            /// its range ("a-b") or subnet ("address/prefix length").
            /// </summary>
            public static List<string> SubnetDeviceIds(string paraId, string userGroupId)
            {
                Data.DiscoverPara para = (Data.DiscoverParaAccess.GetDiscoverParasByParaIds(new List<string> { paraId }) ?? new List<Data.DiscoverPara>()).FirstOrDefault();
                if (para == null || string.IsNullOrEmpty(para.IPPara))
                {
                    return new List<string>();
                }
                string[] parts = para.IPPara.Split('-', '/');
                uint low = IpNumber(parts[0]);
                uint high = parts.Length < 2 ? low : IpNumber(parts[1]);
                if (para.CoverageType == Data.IPCoverageType.Subnet && parts.Length > 1)
                {
                    int bits = parts[1].Contains(".") ? Convert.ToString(high, 2).Count(ch => ch == '1') : int.TryParse(parts[1].Trim(), out int length) ? length : 32;
                    uint mask = bits <= 0 ? 0 : uint.MaxValue << (32 - bits);
                    low &= mask;
                    high = low | ~mask;
                }
                return GroupDevices(userGroupId).Where(d => d.PBSN == para.PBSN && IpNumber(d.IP) >= low && IpNumber(d.IP) <= high).Select(d => d._id).ToList();
            }

            /// <summary>
            /// An IPv4 address as a number in address order; 0 for what is no IPv4 address.
            /// </summary>
            public static uint IpNumber(string ip)
            {
                System.Net.IPAddress address;
                return System.Net.IPAddress.TryParse((ip ?? string.Empty).Trim(), out address) && address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork
                    ? CommonUtils.IPConvertNum(ip, false) : 0;
            }

            public static SimpleDevice Simple(Data.PermDevice d)
            {
                return new SimpleDevice { _id = d._id, Name = d.DeviceName, IP = d.IP, Dependency = d.Dependency, Identify = d.Identified, Managed = d.Managed, RunStatus = Same<DeviceRunStatus>(d.RunStatus) };
            }

            /// <summary>
            /// Records what a user did in the system log (source and action as the site shows them).
            /// </summary>
            public static void Log(string action, UserContext ctx, string objectName, Data.LogSource source)
            {
                Data.SystemLogAccess.WriteLog(action, ctx == null ? null : ctx.UserName, objectName, ctx == null ? null : ctx.UserId, source);
            }

            /// <summary>
            /// The events of the user group: unread (0), read (1) or all (2).
            /// </summary>
            public static List<Data.Event> Events(string userGroupId, int readFlag)
            {
                return Collection<Data.Event>("Evt_EventInfo").AsQueryable().Where(e => e.UsrGrpId == userGroupId && (readFlag == 2 || e.IsRead == (readFlag == 1))).ToList();
            }

            /// <summary>
            /// The history record that started last of each of the events.
            /// </summary>
            public static Dictionary<string, Data.EventHistory> Latest(IEnumerable<Data.Event> events)
            {
                List<string> ids = events.Select(e => e._id).ToList();
                return Collection<Data.EventHistory>("Evt_EventHistory").AsQueryable().Where(h => ids.Contains(h.EventID)).ToList()
                    .GroupBy(h => h.EventID).ToDictionary(g => g.Key, g => g.OrderByDescending(h => h.EventStartTime).First());
            }

            /// <summary>
            /// The events as the site lists them, newest first: their last history record, device, labels and sensor.
            /// </summary>
            public static IEnumerable<SensorEventView> Views(IEnumerable<Data.Event> events, string userGroupId, string culture)
            {
                List<Data.Event> list = events.ToList();
                List<string> ids = list.Select(e => e._id).ToList();
                ILookup<string, Data.EventHistory> histories = Collection<Data.EventHistory>("Evt_EventHistory").AsQueryable().Where(h => ids.Contains(h.EventID)).ToList().ToLookup(h => h.EventID);
                Dictionary<string, Data.PermDevice> devices = Data.PermDeviceAccess.GetAllDevice().ToDictionary(d => d._id);
                Dictionary<string, string> profiles = Data.EventProfileAccess.GetAllEventProfiles().ToDictionary(p => p._id, p => p.Name);
                return list.Where(e => histories[e._id].Any()).Select(e =>
                {
                    Data.EventHistory h = histories[e._id].OrderByDescending(x => x.EventStartTime).First();
                    Data.PermDevice d = devices.ContainsKey(e.DeviceId ?? string.Empty) ? devices[e.DeviceId] : null;
                    bool custom = h.SensorType == Data.SensorType.Sensor_HTTP || h.SensorType == Data.SensorType.Sensor_SNMP;
                    return new SensorEventView
                    {
                        EventId = e._id,
                        DevId = e.DeviceId,
                        DeviceName = d == null ? null : d.DeviceName,
                        EventLevel = Same<EventLevelType>(e.EventLevel),
                        SensorTime = h.SensorTime,
                        SensorType = (SensorType)h.SensorType,
                        SensorName = custom && profiles.ContainsKey(e.SensorId ?? string.Empty) ? profiles[e.SensorId] : Data.ResAccess.GetSensorName(h.SensorType, culture),
                        SensorValue = Text(h.SensorValue),
                        Groups = string.Join(", ", Data.DeviceGroupAccess.GetGroupNamesByIds(Data.DevGroupRelationAccess.GetGroupIdsByDeviceId(e.DeviceId) ?? new List<string>(), userGroupId) ?? new List<string>()),
                        HasHistory = histories[e._id].Count() > 1,
                        DetailInfo = h.DetailInfo
                    };
                }).OrderByDescending(v => v.SensorTime).ToList();
            }

            /// <summary>
            /// The syslog records of the devices that the user group receives, newest first.
            /// </summary>
            public static IEnumerable<SysLog> SysLogs(List<string> devIds, string userGroupId)
            {
                Dictionary<string, Data.PermDevice> devices = Data.PermDeviceAccess.GetAllDevice().Where(d => devIds.Contains(d._id)).ToDictionary(d => d._id);
                return Collection<Data.SyslogSensor>("Snr_SysLog").AsQueryable()
                    .Where(s => devices.ContainsKey(s.DevId ?? string.Empty) && (s.UserGroup == null || s.UserGroup.Contains(userGroupId))).ToList()
                    .OrderByDescending(s => s.ExecTime)
                    .Select(s => new SysLog { DevId = s.DevId, DevName = devices[s.DevId].DeviceName, IP = devices[s.DevId].IP, ExcTime = s.ExecTime, Message = s.Log, Severity = Same<SyslogSeverityType>(s.SyslogSeverity), SortIP = IpNumber(devices[s.DevId].IP) });
            }

            /// <summary>
            /// The trap records of the devices that the user group receives, newest first.
            /// </summary>
            public static IEnumerable<TrapLog> TrapLogs(List<string> devIds, string userGroupId)
            {
                Dictionary<string, Data.PermDevice> devices = Data.PermDeviceAccess.GetAllDevice().Where(d => devIds.Contains(d._id)).ToDictionary(d => d._id);
                return Collection<Data.TrapSensor>("Snr_Trap").AsQueryable()
                    .Where(s => devices.ContainsKey(s.DevId ?? string.Empty) && (s.UserGroup == null || s.UserGroup.Contains(userGroupId))).ToList()
                    .OrderByDescending(s => s.ExecTime)
                    .Select(s => new TrapLog
                    {
                        _id = s._id,
                        DevId = s.DevId,
                        DevName = devices[s.DevId].DeviceName,
                        IP = devices[s.DevId].IP,
                        ExcTime = s.ExecTime,
                        Version = s.Version.ToString(),
                        GenericType = Same<TrapGenericType>(s.GenericType),
                        TrapOID = s.TrapOID,
                        Message = (s.BindingVariable ?? new Hashtable()).Cast<DictionaryEntry>().ToDictionary(b => Convert.ToString(b.Key, CultureInfo.InvariantCulture), b => Convert.ToString(b.Value, CultureInfo.InvariantCulture))
                    });
            }
        }
    }
}
