/*
 * Turns polled sensor readings, SNMP traps and syslog messages into stored events and
 * event-history rows. The public entry points receive one device's readings together with its
 * device-profile relations, event profiles and settings. GetSensors picks the profiles that are
 * due this cycle; for traps and syslog, every related profile is used instead. GetEventSetting or
 * the trap and syslog rule matchers then choose the most severe setting or rule that the input
 * satisfies. For polled values, CreateEventBySensorParameter counts repeats in the shared htTimes
 * table before it creates, upgrades or escalates an Event. A firing match adds a history row and
 * raises NewHistoryEvent, a non-firing match only refreshes the latest history, and
 * InitEventProfile and GetInitEventCycles load default profiles and allowed cycles from XML.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Collections;
using System.Xml;
using System.IO;
using System.Reflection;
using System.Web.Script.Serialization;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using RennoNor.MitaLix.CoreServerData;
using RennoNor.MitaLix.AbstractDevices.Properties;
using System.Xml.Serialization;
using RennoNor.MitaLix.Common;
using RennoNor.MitaLix.Common.Tools;

namespace RennoNor.MitaLix.AbstractDevices.Sensor
{
    /// <summary>
    /// Every member is static, so the repeat counters, the locks and the history event are shared
    /// by all callers in the process.
    /// </summary>
    public class EventHandle
    {
        public delegate void NewHistoryEventHander(string id);
        /// <summary>
        /// Raised with the id of each event-history row just saved by HandleEventHistory; handlers
        /// run synchronously on the thread that processed the reading, after the row is saved.
        /// </summary>
        public static event NewHistoryEventHander NewHistoryEvent;

        /// <summary>
        /// Serializes the htTimes counting in IsMatchConditionRepeat and IsEscalateEvent and the
        /// syslog lookup-create-history sequence in CreateSyslogEvent.
        /// </summary>
        private static object lockObj = new object();
        private static object lockEventObj = new object();
        private static object sensorInstancelock = new object();

        /// <summary>
        /// Repeat counters keyed by device, sensor id, sensor type, field and level (built in
        /// CreateEventBySensorParameter); created lazily under lockObj on first use, and nothing in
        /// this class removes a key.
        /// </summary>
        private static Hashtable htTimes { get; set; }        

        #region Port Traffic
        /// <summary>
        /// 创建信息事件
        /// </summary>
        /// <param name="time">设置传感器数据事件采集时间</param>
        public static void CreatePortTrafficEvent(string strDeviceID, List<PortTrafficSensor> portTrafficlist, DateTime time, List<DevSensorProfileRelation> devSnrRels, List<EventProfile> evtPrfs, Dictionary<string, List<EventSetting>> evtSets)
        {
            // Evaluates one poll of per-port traffic. For each due profile it narrows the readings
            // to that profile's ports and checks transmit and receive speed separately, passing
            // the fastest and the slowest port so that GE thresholds test the maximum and LE
            // thresholds the minimum. A null or empty reading list returns before any monitor time
            // is stamped.
            if (portTrafficlist == null || portTrafficlist.Count == 0) return;

            // Stamps every given profile's last monitor time for this device before due profiles
            // are chosen; GetSensors measures elapsed time from the LastMonitorTime values carried
            // in devSnrRels.
            var pIds = evtPrfs.Select(t => t._id).ToList();
            DevSorPolRelationAccess.UpdateLastMonitorTime(pIds, strDeviceID, time);   //更新profile最新监控时间

            // Ports present in this poll; GetSensors drops any profile whose configured ports are
            // not all among them.
            var ports = portTrafficlist.Select(o => o.ifIndex).ToList();
            List<int> usedPorts = null;

            var sensorDt = GetSensors(time, ports, strDeviceID, devSnrRels, evtPrfs);//获取该周期内监控的端口
            // No due profile means no event work in this poll.
            if (!sensorDt.Any()) return;

            foreach (var item in sensorDt)
            {
                // The profile's relation for this device supplies its port list; a profile with no
                // ports configured is skipped.
                var rels = devSnrRels.FirstOrDefault(t => t.DeviceID == strDeviceID && t.ProfileID == item.Key);
                usedPorts = rels.PortIndex;
                if (usedPorts == null || usedPorts.Count == 0) continue;
                var eventSets = new List<EventSetting>();
                // A profile with no settings keeps an empty list, so GetEventSetting returns null
                // and no event is produced.
                if (evtSets.ContainsKey(item.Key))
                {
                    eventSets = evtSets[item.Key];
                }
                // Only readings for the profile's own ports compete for maximum and minimum.
                var currentTrafficList = portTrafficlist.FindAll(o => usedPorts.Contains(o.ifIndex));

                // Descending order puts the fastest port first and the slowest last; with one port
                // both are the same reading. Example: speeds 900 and 100 give max 900 and min 100.
                var txMaxSensor = currentTrafficList.OrderByDescending(s => s.TransmittedSpeed).ToList().FirstOrDefault();
                var txMinSensor = currentTrafficList.OrderByDescending(s => s.TransmittedSpeed).ToList().LastOrDefault();
                // Transmit is handled before receive, and each is evaluated and keyed by its own
                // field name.
                HandlePortTrafficEvent(strDeviceID, portTrafficlist, "TransmittedSpeed", txMaxSensor, txMinSensor, item.Value, item.Key, eventSets);

                var rxMaxSensor = currentTrafficList.OrderByDescending(s => s.ReceivedSpeed).ToList().FirstOrDefault();
                var rxMinSensor = currentTrafficList.OrderByDescending(s => s.ReceivedSpeed).ToList().LastOrDefault();
                HandlePortTrafficEvent(strDeviceID, portTrafficlist, "ReceivedSpeed", rxMaxSensor, rxMinSensor, item.Value, item.Key, eventSets);
            }
        }
        /// <summary>
        /// 传输速度事件
        /// </summary>
        private static void HandlePortTrafficEvent(string strDeviceID, List<PortTrafficSensor> portTrafficlist, string strPara, PortTrafficSensor txMaxSensor, PortTrafficSensor txMinSensor, string strUserGroupId, string strSensorId, List<EventSetting> evtSets)
        {
            // Reads the max and min values of one speed field, lets GetEventSetting choose the
            // matched setting, which rewrites oValue to the max for GE or the min for LE, and then
            // reports the time and port of the reading that supplied that value.
            object oValue = null;
            object oMaxValue = null;
            object oMinValue = null;
            DateTime dtEventTime = DateTime.MinValue;

            if (strPara == "TransmittedSpeed")
            {
                oMaxValue = txMaxSensor.TransmittedSpeed;
                oMinValue = txMinSensor.TransmittedSpeed;
            }
            else
            {
                oMaxValue = txMaxSensor.ReceivedSpeed;
                oMinValue = txMinSensor.ReceivedSpeed;
            }

            EventSetting es = GetEventSetting(strDeviceID, SensorType.Sensor_PortTraffic, strPara, ref oValue, oMaxValue, oMinValue, evtSets);
            int iPortNum = 0;
            if (es != null)
            {
                //更新时间值
                if (oMaxValue.ToString() == oValue.ToString())
                {
                    dtEventTime = txMaxSensor.ExecTime;
                    iPortNum = txMaxSensor.ifIndex;
                }
                else if (oMinValue.ToString() == oValue.ToString())
                {
                    dtEventTime = txMinSensor.ExecTime;
                    iPortNum = txMinSensor.ifIndex;
                }
                // The port number is carried to the history row so the port-specific detail text
                // can name it.
                CreateEventBySensorParameter(strDeviceID, SensorType.Sensor_PortTraffic, es, oValue, dtEventTime, strUserGroupId, strSensorId, iPortNum);
            }
        }
        #endregion Port Traffic

        #region Port ErrorPacket

        /// <summary>
        /// 创建信息事件
        /// </summary>
        /// <param name="time">设置传感器数据事件采集时间</param>
        public static void CreatePortErrorPacketEvent(string strDeviceID, List<ErrorPacketSensor> portErrorPacketlist, DateTime time, List<DevSensorProfileRelation> devSnrRels, List<EventProfile> evtPrfs, Dictionary<string, List<EventSetting>> evtSets)
        {
            // Follows the CreatePortTrafficEvent flow for error-packet counters, checking
            // transmitted and then received counts. The highest and lowest counts among the
            // profile's ports feed GE and LE settings, and no port number is passed on.
            if (portErrorPacketlist == null || portErrorPacketlist.Count == 0) return;

            var pIds = evtPrfs.Select(t => t._id).ToList();
            DevSorPolRelationAccess.UpdateLastMonitorTime(pIds, strDeviceID, time);   //更新profile最新监控时间

            var ports = portErrorPacketlist.Select(o => o.Index).ToList();
            List<int> usedPorts = null;

            var sensorDt = GetSensors(time, ports, strDeviceID, devSnrRels, evtPrfs);//获取该周期内监控的端口
            if (!sensorDt.Any()) return;

            foreach (var item in sensorDt)
            {
                var rels = devSnrRels.Where(t => t.DeviceID == strDeviceID && t.ProfileID == item.Key).FirstOrDefault();
                usedPorts = rels.PortIndex;
                if (usedPorts == null || usedPorts.Count == 0) continue;

                var eventSets = new List<EventSetting>();
                if (evtSets.ContainsKey(item.Key))
                {
                    eventSets = evtSets[item.Key];
                }

                // Both lists hold the same readings for the profile's ports; the max comes from a
                // descending sort and the min from an ascending one, each taking the first
                // element.
                var currentTxErrorPacketList = portErrorPacketlist.FindAll(o => usedPorts.Contains(o.Index));
                var txMaxSensor = currentTxErrorPacketList.OrderByDescending(s => s.Transmitted).FirstOrDefault();

                var currentRxErrorPacketList = portErrorPacketlist.FindAll(o => usedPorts.Contains(o.Index));
                var txMinSensor = currentRxErrorPacketList.OrderBy(s => s.Transmitted).FirstOrDefault();

                HandlePortErrorPacketEvent(strDeviceID, portErrorPacketlist, "Transmitted", txMaxSensor, txMinSensor, item.Value, item.Key, eventSets);

                var rxMaxSensor = currentRxErrorPacketList.OrderByDescending(s => s.Received).FirstOrDefault();
                var rxMinSensor = currentRxErrorPacketList.OrderBy(s => s.Received).FirstOrDefault();

                HandlePortErrorPacketEvent(strDeviceID, portErrorPacketlist, "Received", rxMaxSensor, rxMinSensor, item.Value, item.Key, eventSets);
            }
        }

        /// <summary>
        /// Mirrors HandlePortTrafficEvent for error packets: the matched value decides whether the
        /// max or the min reading's time is recorded, and events are created without a port number.
        /// </summary>
        private static void HandlePortErrorPacketEvent(string strDeviceID, List<ErrorPacketSensor> portErrorPacketlist, string strPara, ErrorPacketSensor txMaxSensor, ErrorPacketSensor txMinSensor, string strUserGroupId, string strSensorId, List<EventSetting> evtSets)
        {
            object oValue = null;
            object oMaxValue = null;
            object oMinValue = null;
            DateTime dtEventTime = DateTime.MinValue;

            if (strPara == "Transmitted")
            {
                oMaxValue = txMaxSensor.Transmitted;
                oMinValue = txMinSensor.Transmitted;
            }
            else
            {
                oMaxValue = txMaxSensor.Received;
                oMinValue = txMinSensor.Received;
            }

            EventSetting es = GetEventSetting(strDeviceID, SensorType.Sensor_ErrorPackets, strPara, ref oValue, oMaxValue, oMinValue, evtSets);
            if (es != null)
            {
                //更新时间值
                if (oMaxValue.ToString() == oValue.ToString())
                {
                    dtEventTime = txMaxSensor.ExecTime;
                }
                else if (oMinValue.ToString() == oValue.ToString())
                {
                    dtEventTime = txMinSensor.ExecTime;
                }
                CreateEventBySensorParameter(strDeviceID, SensorType.Sensor_ErrorPackets, es, oValue, dtEventTime, strUserGroupId, strSensorId);
            }
        }
        #endregion Port ErrorPacket


        //获取需要监控对象设置的告警事件
        private static List<string> SaveSensorGetDataLastTime(SensorType Type, DateTime time, string devId)
        {
            // Finds the profiles linked to the device and keeps those of the given sensor type. It
            // stamps their last monitor time and returns their ids; when none remain it returns
            // null without stamping anything.
            List<string> ProfileIds = DevSorPolRelationAccess.GetProfileIdsByDeviceId(devId);
            ProfileIds = EventProfileAccess.GetProfileIdBySensorType(Type, ProfileIds);
            if (ProfileIds == null || !ProfileIds.Any())
            {
                return null;
            }

            DevSorPolRelationAccess.UpdateLastMonitorTime(ProfileIds, devId, time);   //更新profile最新监控时间
            return ProfileIds;
        }

        /// <summary>
        /// Returns the due profiles, each mapped to the user group id of its device relation. A
        /// profile is due when the cycle nearest to the seconds elapsed since its relation's
        /// LastMonitorTime equals the profile's own MonitorCycle, and a due relation's time is then
        /// stamped. When portDatas is given, a profile is removed unless all of its configured
        /// ports appear in the poll.
        /// </summary>
        private static Dictionary<string, string> GetSensors(DateTime time, List<int> portDatas, string strDeviceID, List<DevSensorProfileRelation> devSnrRels, List<EventProfile> evtPrfs)
        {
            Dictionary<string, string> groupsensordt = new Dictionary<string, string>();

            int iMonitorCycle = 0;
            string usrId = string.Empty;
            var ProfileIds = evtPrfs.Select(t => t._id).ToList();
            // All profiles' cycles, sorted largest first; the nearest-cycle search below relies on
            // this order. With no profiles the empty map is returned.
            var monitorCycles = evtPrfs.Select(t => t.MonitorCycle).OrderByDescending(t => t).ToList();
            if (monitorCycles == null || monitorCycles.Count == 0)
            {
                return groupsensordt;
            }

            bool hasMultiDevices = devSnrRels != null && devSnrRels.Any();
            bool hasMultiProfiles = evtPrfs != null && evtPrfs.Any();

            foreach (string id in ProfileIds)
            {
                // Reset per profile. With no relation, or a relation without LastMonitorTime,
                // usedTimes stays 0, which maps to cycle 0.
                iMonitorCycle = 0;
                double usedTimes = 0;
                DevSensorProfileRelation rel = null;

                if (hasMultiDevices)
                {
                    rel = devSnrRels.Where(d => d.DeviceID == strDeviceID && d.ProfileID == id).FirstOrDefault();
                    if (rel != null)
                    {
                        if (rel.LastMonitorTime != null)
                        {
                            // Elapsed seconds since this relation was last evaluated; for example,
                            // a stamp made 200 s before time gives 200.
                            usedTimes = CommonUtils.ObjectToDouble((time - Convert.ToDateTime(rel.LastMonitorTime)).TotalSeconds);
                        }
                    }
                }

                //计算时间范围内最接近的监控周期
                if (usedTimes > monitorCycles[0])
                {
                    // An elapsed time beyond the longest cycle maps to that longest cycle.
                    iMonitorCycle = monitorCycles[0];
                }

                for (int i = 1; i < monitorCycles.Count; i++)
                {
                    // Finds the adjacent pair of cycles that strictly brackets the elapsed time
                    // and picks the nearer one, with the midpoint going to the larger. Example:
                    // cycles 300 and 60 with 200 s elapsed give midpoint 180, so 300 is chosen,
                    // while 100 s gives 60. An elapsed time exactly equal to a cycle, or below the
                    // smallest, leaves iMonitorCycle at 0.
                    if (monitorCycles[i - 1] > usedTimes && monitorCycles[i] < usedTimes)
                    {
                        if (usedTimes >= (monitorCycles[i - 1] + monitorCycles[i]) / 2)
                        {
                            iMonitorCycle = monitorCycles[i - 1];
                            break;
                        }
                        iMonitorCycle = monitorCycles[i];
                        break;
                    }
                }

                if (hasMultiProfiles)
                {
                    var prf = evtPrfs.Where(e => e._id == id).FirstOrDefault();
                    // Only a profile whose own cycle equals the nearest cycle is due. With cycles
                    // 300 and 60, a 60 s profile whose relation was stamped 200 s ago maps to 300
                    // and is skipped.
                    if (prf != null && iMonitorCycle == prf.MonitorCycle)
                    {
                        if (rel != null)
                        {
                            usrId = rel.UsrGrpId;                   //根据policyId来传usrGrpId获取dt
                            // Dictionary.Add throws on a repeated key, so each profile id may
                            // appear only once in evtPrfs.
                            groupsensordt.Add(id, usrId);
                            // Stamping the relation restarts its elapsed-time measure for the next
                            // poll.
                            DevSorPolRelationAccess.UpdateLastMonitorTime(rel._id, time); //rel更新最新监控时间
                        }
                    }
                }
            }

            // Port filter: a profile stays only if every port in its relation's PortIndex is in
            // this poll, so a profile with no ports configured checks an empty list and stays. The
            // loop runs over a copied key list, which lets entries be removed inside it.
            if (portDatas != null && groupsensordt != null)
            {
                var epids = groupsensordt.Keys.ToList();
                var rels = devSnrRels.Where(t => t.DeviceID == strDeviceID && epids.Contains(t.ProfileID)).ToList();
                bool hasPdevices = rels != null && rels.Any();
                var keys = groupsensordt.Keys.ToList();
                foreach (string key in keys)
                {
                    DevSensorProfileRelation rel = null;
                    if (hasPdevices)
                    {
                        rel = rels.Where(d => d.ProfileID == key).FirstOrDefault();
                    }
                    var ports = rel != null && rel.PortIndex != null ? rel.PortIndex : new List<int>();
                    // Example: poll ports 1, 2 and 3 against configured ports 2 and 4 intersect to
                    // 2, so port 4 is missing and the profile is removed.
                    var intersect = portDatas.Intersect(ports).ToList();
                    if (!ports.All(p => intersect.Contains(p)))
                    {
                        groupsensordt.Remove(key);
                        continue;
                    }
                }
            }


            return groupsensordt;
        }

        //事件关联事件设置
        public static void CreateEvent<T>(SensorType sensorType, string strDeviceID, T sensor, DateTime time, List<DevSensorProfileRelation> devSnrRels, List<EventProfile> evtPrfs, List<ProfileEventSettingRelation> evtSetRels, List<EventSetting> evtSets, List<EventSettingTrap> evtTrapSets, List<EventSettingSyslog> evtSyslogSets)
        {
            // Generic entry for one reading of any sensor type. It stamps the profiles' monitor
            // time, selects the profiles to evaluate and dispatches to the trap, syslog or common
            // handler.
            var pIds = evtPrfs.Select(t => t._id).ToList();
            DevSorPolRelationAccess.UpdateLastMonitorTime(pIds, strDeviceID, time);   //更新profile最新监控时间

            Dictionary<string, string> groupsensordt = new Dictionary<string, string>();
            if (sensorType == SensorType.Sensor_Trap || sensorType == SensorType.Sensor_Syslog)
            {
                // Traps and syslog messages arrive as events rather than polled values, so every
                // profile related to this device is evaluated at once with no cycle check, using the first
                // relation's user group per profile.
                groupsensordt = devSnrRels.Where(d => d.DeviceID == strDeviceID).GroupBy(d => d.ProfileID).ToDictionary(t => t.Key, t => t.FirstOrDefault().UsrGrpId);
            }
            else
            {
                // Polled types go through the cycle check with no port filter.
                groupsensordt = GetSensors(time, null, strDeviceID, devSnrRels, evtPrfs);
            }

            // A device with no relations yields no profiles on either path, so nothing is
            // evaluated.
            if (!groupsensordt.Any())
            {
                return;
            }

            switch (sensorType)
            {
                case SensorType.Sensor_Trap:
                    // T must be TrapSensor here and SyslogSensor in the next case, because those
                    // handlers cast the reading with as.
                    CreateTrapEvent<T>(strDeviceID, sensor, groupsensordt, evtTrapSets, evtSetRels);
                    break;
                case SensorType.Sensor_Syslog:
                    CreateSyslogEvent<T>(strDeviceID, sensor, groupsensordt, evtSyslogSets, evtSetRels);
                    break;
                default:
                    //common event(device,temperature,door switch,humidity , device connection)
                    CreateCommonEvent<T>(strDeviceID, sensorType, sensor, groupsensordt, evtSets, evtSetRels);
                    break;
            }
        }

        /// <summary>
        /// Checks each public property of the reading against the settings linked to every selected
        /// profile. A setting applies to a property when its SensorField equals the property name,
        /// so properties without a setting produce nothing. The IsEffective property, read by
        /// reflection, gates the work: an ineffective Ping reading is reported as Unknown and any
        /// other ineffective reading is dropped. T therefore needs an IsEffective property and must
        /// derive from Sensor for ExecTime.
        /// </summary>
        private static void CreateCommonEvent<T>(string strDeviceID, SensorType sensorType, T sensor, Dictionary<string, string> groupsensordt, List<EventSetting> evtSets, List<ProfileEventSettingRelation> evtSetRels)
        {
            object oValue = null;
            bool bIsEffective = false;
            List<ProfileEventSettingRelation> setRels = null;
            EventSetting es = null;

            if (string.IsNullOrEmpty(strDeviceID) || groupsensordt == null || !groupsensordt.Any() || evtSets == null || !evtSets.Any() || evtSetRels == null || !evtSetRels.Any())
            {
                return;
            }

            bIsEffective = CommonUtils.ObjectToBool(typeof(T).GetProperty("IsEffective").GetValue(sensor, null));
            if (!bIsEffective)
            {
                if (sensorType == SensorType.Sensor_Ping)
                {
                    oValue = "Unknown";
                }
                else
                {
                    return;
                }
            }

            PropertyInfo[] propertyInfos = typeof(T).GetProperties();
            foreach (PropertyInfo item in propertyInfos)
            {
                // For Ping, each property's value is converted by CommonUtils.ObjectToInt32 and
                // reported as Offline when negative and Online otherwise. Once the reading is
                // Unknown, that value is kept for every property.
                if (sensorType == SensorType.Sensor_Ping)
                {
                    if (CommonUtils.ObjectToString(oValue) != "Unknown")
                    {
                        if (CommonUtils.ObjectToInt32(item.GetValue(sensor, null)) < 0)
                        {
                            oValue = "Offline";
                        }
                        else
                        {
                            if (CommonUtils.ObjectToInt32(item.GetValue(sensor, null)) >= 0)
                            {
                                oValue = "Online";
                            }
                        }
                    }
                }
                else
                {
                    oValue = item.GetValue(sensor, null);
                }

                // Each selected profile is evaluated on its own with only the settings its
                // relations link to; a match creates or updates that profile's own event under the
                // profile's user group.
                foreach (var profileEntry in groupsensordt)
                {
                    setRels = evtSetRels.Where(t => t.ProfileId == profileEntry.Key).ToList();
                    if (setRels == null || !setRels.Any()) continue;
                    var _ids = setRels.Select(t => t.EventSettingId).ToList();
                    es = GetEventSetting(strDeviceID, sensorType, item.Name, ref oValue, null, null, evtSets.Where(t => _ids.Contains(t._id)).ToList());
                    if (es != null)
                    {
                        // The profile id serves as the event's sensor id, and the reading's
                        // ExecTime becomes the history's sensor time.
                        CreateEventBySensorParameter(strDeviceID, sensorType, es, oValue, (sensor as CoreServerData.Sensor).ExecTime, profileEntry.Value, profileEntry.Key);
                    }
                }
            }
        }

        /// <summary>
        /// For each selected profile, takes the first trap setting linked to it and, if its SNMP
        /// version equals the trap's, tests every rule. Among matching rules, the one with the
        /// greatest EventLevel value wins. That rule then creates, upgrades or refreshes an event
        /// keyed by the generic type for v1, or by the rule's trap OID otherwise, and the binding
        /// variables become the history value.
        /// </summary>
        private static void CreateTrapEvent<T>(string strDeviceID, T sensor, Dictionary<string, string> groupsensordt, List<EventSettingTrap> evtTrapSets, List<ProfileEventSettingRelation> evtSetRels)
        {
            Event eventDt = null;
            bool bIsCreateEvent = false;
            StringBuilder sb = new StringBuilder();
            TrapSensor tSensor = sensor as TrapSensor;
            EventHistory lateEventHistory = null;

            if (string.IsNullOrEmpty(strDeviceID) || groupsensordt == null || !groupsensordt.Any() || evtTrapSets == null || !evtTrapSets.Any() || evtSetRels == null || !evtSetRels.Any())
            {
                return;
            }

            foreach (var item in groupsensordt)
            {
                var setRels = evtSetRels.Where(t => t.ProfileId == item.Key).ToList();
                if (setRels == null || !setRels.Any()) continue;
                var _ids = setRels.Select(t => t.EventSettingId).ToList();
                List<EventSettingTrap> results = evtTrapSets.Where(t => _ids.Contains(t._id)).ToList();
                if (results == null || !results.Any())
                {
                    continue;
                }

                TrapRule matchedTrapRule = null;
                // Only results[0] is considered, so other trap settings linked to the same profile
                // are not evaluated.
                if (results[0].Version == tSensor.Version)
                {
                    foreach (TrapRule item1 in results[0].RuleList)
                    {
                        bIsCreateEvent = false;
                        // A version 1 trap must first have the same generic type as the rule; the
                        // start and authentication types match on that alone.
                        if (tSensor.Version == SNMPVersion.V1)
                        {
                            if (tSensor.GenericType == item1.GenericType)
                            {
                                switch (tSensor.GenericType)
                                {
                                    case TrapGenericType.coldStart:
                                    case TrapGenericType.warmStart:
                                    case TrapGenericType.authenticationFailure:
                                        bIsCreateEvent = true;
                                        break;
                                    case TrapGenericType.linkUp:
                                    case TrapGenericType.linkDown:
                                    case TrapGenericType.egpNeighborLoss:
                                        // For link and neighbour traps, a rule with no binding
                                        // filter, or one naming neither ifIndex nor egpNeighAddr,
                                        // matches on the generic type alone.
                                        if (string.IsNullOrEmpty(item1.MatchBindingVariable) || (!item1.MatchBindingVariable.Contains("ifIndex") && !item1.MatchBindingVariable.Contains("egpNeighAddr")))
                                        {
                                            bIsCreateEvent = true;
                                            break;
                                        }
                                        // Otherwise the filter's expected value is compared with
                                        // the binding variable whose key contains the OID chosen
                                        // by generic type, and the key name written in the filter
                                        // is not used for the lookup.
                                        string strBindingVariable = tSensor.GenericType == TrapGenericType.egpNeighborLoss ? "1.3.6.1.2.1.8.5.1.2" : "1.3.6.1.2.1.2.2.1.1";
                                        if (MatchTrapKeyword(tSensor.BindingVariable, item1.MatchBindingVariable, strBindingVariable, item1.Wholeword))
                                        {
                                            bIsCreateEvent = true;
                                        }
                                        break;
                                    case TrapGenericType.enterpriseSpecific:
                                        // Enterprise-specific v1 traps, like all traps of other
                                        // versions, need the rule's exact trap OID plus any
                                        // binding filter.
                                        if (MatchByTrapOID(tSensor, item1))
                                        {
                                            bIsCreateEvent = true;
                                        }
                                        break;
                                }
                            }
                        }
                        else if (MatchByTrapOID(tSensor, item1))
                        {
                            bIsCreateEvent = true;
                        }

                        if (bIsCreateEvent)
                        {
                            // Only a strictly greater level replaces the current choice, so among
                            // equal levels the first matching rule in RuleList is kept.
                            if (matchedTrapRule == null || matchedTrapRule.EventLevel < item1.EventLevel)
                            {
                                matchedTrapRule = item1;
                            }
                        }
                    }
                }

                bool bIsFireEvent = false;
                if (matchedTrapRule != null)
                {
                    // Binding variables are flattened into 'Binding Variable:key=value;' pairs,
                    // which become the history's sensor value.
                    if (tSensor.BindingVariable != null)
                    {
                        foreach (DictionaryEntry item1 in tSensor.BindingVariable)
                        {
                            sb.Append("Binding Variable:");
                            sb.Append(item1.Key);
                            sb.Append("=");
                            sb.Append(item1.Value);
                            sb.Append(";");
                        }
                    }

                    // The event key field equals the SensorField that AddEventHistory writes for
                    // the rule: the generic type for v1, the trap OID otherwise.
                    eventDt = EventAccess.GetEvent(strDeviceID, SensorType.Sensor_Trap,
                        tSensor.Version == SNMPVersion.V1 ? matchedTrapRule.GenericType.ToString() : matchedTrapRule.MatchTrapOID,
                        item.Value, item.Key, out lateEventHistory);

                    if (eventDt != null)
                    {
                        // For traps, HandleExistEvent upgrades and fires whenever the stored level
                        // differs, in either direction; an unchanged level only refreshes the
                        // latest history below.
                        bIsFireEvent = HandleExistEvent(eventDt, matchedTrapRule.EventLevel, null, SensorType.Sensor_Trap, lateEventHistory);
                    }
                    else
                    {
                        // Traps have no repeat counting: the first matching trap creates an event
                        // and fires.
                        HandleNewEvent(ref eventDt, matchedTrapRule.EventLevel, strDeviceID, item.Value, item.Key);
                        bIsFireEvent = true;
                    }

                    if (bIsFireEvent)  //Add EventHistory
                    {
                        HandleEventHistory(eventDt, sb.ToString(), (sensor as CoreServerData.Sensor).ExecTime, SensorType.Sensor_Trap, results[0], matchedTrapRule, null, false, null, item.Key);  //触发true,不升级,写历史表
                    }
                    else
                    {
                        UpdateEventHistorySensorTime(eventDt, sb.ToString(), (sensor as CoreServerData.Sensor).ExecTime, lateEventHistory);  //更新历史表中最新时间
                    }
                }
            }
        }

        /// <summary>
        /// A rule matches when its trap OID equals the trap's exactly and, unless its binding
        /// filter is empty or '-', the filter also matches, with the lookup done by key name.
        /// </summary>
        private static bool MatchByTrapOID(TrapSensor trapSensor, TrapRule rule)
        {
            if (trapSensor.TrapOID == rule.MatchTrapOID)
            {
                if (!string.IsNullOrEmpty(rule.MatchBindingVariable)
                    && rule.MatchBindingVariable != "-")
                {
                    if (MatchTrapKeyword(trapSensor.BindingVariable, rule.MatchBindingVariable, null, rule.Wholeword))
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// For each selected profile, scans the rules of the first linked syslog setting. A rule
        /// matches when its severity list contains the message severity's name and its keyword
        /// filter matches the log text. The highest-level match is kept as severity plus rule in
        /// matchedItem, and the event is keyed by the severity name.
        /// </summary>
        private static void CreateSyslogEvent<T>(string strDeviceID, T sensor, Dictionary<string, string> groupsensordt, List<EventSettingSyslog> evtSyslogSets, List<ProfileEventSettingRelation> evtSetRels)
        {
            Event eventDt = null;
            bool bIsCreateSyslogEvent = false;
            ArrayList matchedItem = null;
            List<ProfileEventSettingRelation> setRels = null;
            EventHistory lateEventHistory = null;

            if (string.IsNullOrEmpty(strDeviceID) || groupsensordt == null || !groupsensordt.Any() || evtSyslogSets == null || !evtSyslogSets.Any() || evtSetRels == null || !evtSetRels.Any())
            {
                return;
            }

            foreach (var item in groupsensordt)
            {
                setRels = evtSetRels.Where(t => t.ProfileId == item.Key).ToList();
                if (setRels == null || !setRels.Any()) continue;

                matchedItem = null;
                var _ids = setRels.Select(t => t.EventSettingId).ToList();
                if (_ids == null || !_ids.Any()) continue;
                List<EventSettingSyslog> results = evtSyslogSets.Where(t => _ids.Contains(t._id)).ToList();
                if (results == null || !results.Any())
                {
                    continue;
                }

                SyslogSensor syslogSensor = sensor as SyslogSensor;
                if (results[0].RuleList != null && results[0].RuleList.Any())
                {
                    foreach (SyslogRule item1 in results[0].RuleList)
                    {
                        // Severities are compared as the strings produced by ToString on the
                        // message's SyslogSeverity.
                        if (item1.SyslogSeverity != null && item1.SyslogSeverity.Contains(syslogSensor.SyslogSeverity.ToString()))
                        {
                            if (!MatchSyslogKeyword(syslogSensor.Log, item1.Keyword, item1.Wholeword))
                            {
                                continue;
                            }
                            bIsCreateSyslogEvent = true;
                            // matchedItem holds the severity at index 0 and the rule at index 1,
                            // the order AddEventHistory reads; only a strictly higher EventLevel
                            // replaces the current match.
                            if (matchedItem == null || (matchedItem[1] != null && ((SyslogRule)matchedItem[1]).EventLevel < item1.EventLevel))
                            {
                                matchedItem = new ArrayList();
                                matchedItem.Add(syslogSensor.SyslogSeverity);
                                matchedItem.Add(item1);
                            }
                        }
                    }
                }

                if (bIsCreateSyslogEvent)
                {
                    bool bIsFireEvent = false;
                    // Holding lockObj keeps concurrent syslog handling from interleaving between
                    // finding no event and saving a new one.
                    lock (lockObj)
                    {
                        eventDt = EventAccess.GetEvent(strDeviceID, SensorType.Sensor_Syslog, syslogSensor.SyslogSeverity.ToString(), item.Value, item.Key, out lateEventHistory);
                        if (eventDt != null)
                        {
                            if (matchedItem != null && matchedItem.Count >= 1)
                            {
                                bIsFireEvent = HandleExistEvent(eventDt, ((SyslogRule)matchedItem[1]).EventLevel, null, SensorType.Sensor_Syslog, lateEventHistory);
                            }
                        }
                        else
                        {
                            if (matchedItem != null && matchedItem.Count >= 1)
                            {
                                HandleNewEvent(ref eventDt, ((SyslogRule)matchedItem[1]).EventLevel, strDeviceID, item.Value, item.Key);
                                bIsFireEvent = true;
                            }
                        }

                        if (bIsFireEvent)  //Add EventHistory
                        {
                            HandleEventHistory(eventDt, syslogSensor.Log, syslogSensor.ExecTime, SensorType.Sensor_Syslog, null, null, matchedItem, false, null, item.Key);
                        }
                        else
                        {
                            UpdateEventHistorySensorTime(eventDt, syslogSensor.Log, syslogSensor.ExecTime, lateEventHistory);  //更新历史表中最新时间
                        }
                    }
                }
            }
        }

        //通过profileid得到setting
        public static void CreateCustomEvent(string strDeviceID, SensorType sensorType, CustomSensor sensor, string strSensorId,
            List<DevSensorProfileRelation> devSnrRels, List<ProfileEventSettingRelation> evtSetRels, List<EventSetting> evtSets)
        {
            // Evaluates a custom sensor's single value against all settings linked to profile
            // strSensorId, with no field filter and no cycle check; an ineffective reading is
            // ignored. The user group comes from the first relation for that profile, whatever its
            // device.
            object oValue = sensor.Value;
            if (!sensor.IsEffective) return;

            var usrGrpId = devSnrRels.Where(t => t.ProfileID == strSensorId).FirstOrDefault().UsrGrpId;

            var setRels = evtSetRels.Where(t => t.ProfileId == strSensorId).ToList();

            if (setRels != null && setRels.Any())
            {
                var _ids = setRels.Select(t => t.EventSettingId).ToList();
                // A null result from GetEventSetting is passed on, and
                // CreateEventBySensorParameter then returns at once.
                EventSetting es = GetEventSetting(strDeviceID, sensorType, null, ref oValue, null, null, evtSets.Where(t => _ids.Contains(t._id)).ToList());
                CreateEventBySensorParameter(strDeviceID, sensorType, es, oValue, sensor.ExecTime, usrGrpId, strSensorId);
            }
        }

        //监控对象某个参数值对应设置
        private static EventSetting GetEventSetting(string strDeviceID, SensorType sensorType, string strParameter, ref object oValue, object oMaxValue, object oMinValue, List<EventSetting> evtSets)
        {
            //1.遍历参数设置，找出符合监控周期相一致的严重级的设置,Alert=null,
            EventSetting criticalSetting = null;
            // Keeps, per level, the last setting whose SensorField equals strParameter (every
            // setting when strParameter is null). It then tests Critical, Warning and Info in turn
            // and returns the first one the value satisfies, or null. Levels with EventLevelStatus
            // false are not tested. oValue may come back replaced by oMaxValue or oMinValue, which
            // tells callers which extreme matched.
            EventSetting warningSetting = null;
            EventSetting infoSetting = null;
            EventSetting retMap = null;
            if (evtSets != null && evtSets.Any())
            {
                foreach (EventSetting item in evtSets)
                {
                    if (sensorType == SensorType.Sensor_PortTraffic)
                    {
                        // Port-traffic settings are renamed in place from the stored counter names
                        // to the reading's property names so they compare with strParameter;
                        // CreateEventBySensorParameter renames them back before keys and events
                        // are built.
                        if (item.SensorField == "ifInOctets") item.SensorField = "ReceivedSpeed";
                        else if (item.SensorField == "ifOutOctets") item.SensorField = "TransmittedSpeed";
                    }

                    if (strParameter != null && item.SensorField != strParameter)
                    {
                        continue;
                    }

                    switch (item.EventLevel)
                    {
                        case EventLevelType.Critical:
                            criticalSetting = item;
                            break;
                        case EventLevelType.Warning:
                            warningSetting = item;
                            break;
                        case EventLevelType.Info:
                            infoSetting = item;
                            break;
                    }
                }
            }

            // Levels are tried from Critical down to Info and the first that matches wins, so a
            // reading that exceeds several thresholds reports only the most severe enabled one.
            if (criticalSetting != null && criticalSetting.EventLevelStatus)
            {
                if ((sensorType == SensorType.TemperatureState || sensorType == SensorType.ConnectionState) && criticalSetting.ValueType == EventValueType.String)
                {
                    // State sensors with text settings use the keyword matcher: an Equal
                    // expression requires the whole value to equal a keyword, and any other
                    // expression accepts a substring match.
                    if (MatchSyslogKeyword(oValue.ToString(), criticalSetting.SettingValue.ToString(), criticalSetting.Expression == CompareExpressionType.Equal))
                    {
                        retMap = criticalSetting;
                    }
                }
                else
                {
                    MatchValueCondition(ref retMap, ref oValue, criticalSetting, oMaxValue, oMinValue);
                }
            }
            if (retMap == null && warningSetting != null && warningSetting.EventLevelStatus)
            {
                if ((sensorType == SensorType.TemperatureState || sensorType == SensorType.ConnectionState) && warningSetting.ValueType == EventValueType.String)
                {
                    if (MatchSyslogKeyword(oValue.ToString(), warningSetting.SettingValue.ToString(), warningSetting.Expression == CompareExpressionType.Equal))
                    {
                        retMap = warningSetting;
                    }
                }
                else
                {
                    MatchValueCondition(ref retMap, ref oValue, warningSetting, oMaxValue, oMinValue);
                }
            }
            if (retMap == null && infoSetting != null && infoSetting.EventLevelStatus)
            {
                if ((sensorType == SensorType.TemperatureState || sensorType == SensorType.ConnectionState) && infoSetting.ValueType == EventValueType.String)
                {
                    if (MatchSyslogKeyword(oValue.ToString(), infoSetting.SettingValue.ToString(), infoSetting.Expression == CompareExpressionType.Equal))
                    {
                        retMap = infoSetting;
                    }
                }
                else
                {
                    MatchValueCondition(ref retMap, ref oValue, infoSetting, oMaxValue, oMinValue);
                }
            }

            return retMap;
        }

        /// <summary>
        /// Sets eventSetting to the candidate when the value meets it, and to null otherwise.
        /// Numeric GE compares the maximum (when given) with the threshold and numeric LE compares
        /// the minimum, and oValue is overwritten with the value tested. A numeric setting with any
        /// other expression never matches, and non-numeric settings need exact string equality.
        /// </summary>
        private static void MatchValueCondition(ref EventSetting eventSetting, ref object oValue, EventSetting eventSettingEventLevel, object oMaxValue, object oMinValue)
        {
            bool bIsSet = false;
            EventValueType eType = eventSettingEventLevel.ValueType;

            switch (eType)
            {
                case EventValueType.Number:
                    switch (eventSettingEventLevel.Expression)
                    {
                        case CompareExpressionType.GE:
                            oValue = (oMaxValue != null ? oMaxValue : oValue);
                            // Example: a max of 900 against SettingValue '8,K' compares 900 >=
                            // 1000, which fails.
                            bIsSet = CommonUtils.ObjectToDouble(oValue) >= ChangeUnit(eventSettingEventLevel.SettingValue);
                            break;
                        case CompareExpressionType.LE:
                            oValue = (oMinValue != null ? oMinValue : oValue);
                            bIsSet = CommonUtils.ObjectToDouble(oValue) <= ChangeUnit(eventSettingEventLevel.SettingValue);
                            break;
                    }
                    break;
                default:
                    bIsSet = oValue.ToString() == eventSettingEventLevel.SettingValue.ToString();
                    break;
            }
            if (bIsSet)
            {
                eventSetting = eventSettingEventLevel;
            }
            else
            {
                eventSetting = null;
            }
        }
        /// <summary>
        /// Converts a threshold to a number. A 'value,unit' string is divided by 8 and scaled by
        /// 10^3, 10^6 or 10^9 for K, M or G, and other units are only divided by 8. A value without
        /// a comma is converted as is. Example: '16,M' gives 16 / 8 × 1,000,000 = 2,000,000, while
        /// '16' gives 16.
        /// </summary>
        private static double ChangeUnit(object oValue)
        {
            double ret;
            string strUnit = string.Empty;
            if (oValue.ToString().Contains(","))
            {
                ret = CommonUtils.ObjectToDouble(oValue.ToString().Split(',')[0]);
                strUnit = oValue.ToString().Split(',')[1];
                switch (strUnit)
                {
                    case "K":
                        return ret / 8 * Math.Pow(10, 3);
                    case "M":
                        return ret / 8 * Math.Pow(10, 6);
                    case "G":
                        return ret / 8 * Math.Pow(10, 9);
                    default:
                        return ret / 8;
                }
            }
            else
            {
                return CommonUtils.ObjectToDouble(oValue.ToString());
            }
        }

        //满足条件的事件重复发生指定次数时才产生事件
        private static bool IsMatchConditionRepeat(string strkey, int iTimes, out int iRealTimes, Event eventObejct, bool isEsc)
        {
            // Counts matches per key and returns true only on the call where the count equals
            // iTimes; a new key starts at 1. Once an event exists and the count has reached
            // iTimes, a setting without escalation is reset to iTimes, so it keeps returning true
            // on every poll, while an escalating setting keeps counting past it. iRealTimes
            // reports how far the count is past iTimes, which IsEscalateEvent compares with
            // EscRepeatTimes.
            bool bRet = false;
            lock (lockObj)
            {
                if (htTimes == null)
                {
                    htTimes = new Hashtable();
                }
                if (htTimes.ContainsKey(strkey))
                {
                    //当满足后 Escalation后的，不清空//或多次监控触发.满足数更新为设置的最小满足条件数值
                    if (eventObejct != null && CommonUtils.ObjectToInt32(htTimes[strkey]) >= iTimes && !isEsc)
                    {
                        htTimes[strkey] = iTimes;
                    }
                    else
                    {
                        htTimes[strkey] = CommonUtils.ObjectToInt32(htTimes[strkey]) + 1; //记录参数满足次数
                    }
                }
                else
                {
                    htTimes.Add(strkey, 1);
                }

                iRealTimes = CommonUtils.ObjectToInt32(htTimes[strkey]) - iTimes;
                if (CoreConfig.Singleton.NeedEvtLog)
                {
                    Diagnose.Singleton.WriteMsg(string.Format("str key:{0},current repeat times:{1},setting repeat times:{2}", strkey, htTimes[strkey], iTimes), DiagnoseGrade.Debug, true);
                }
                // Example with iTimes 3: the first three calls give counts 1, 2 and 3 and return
                // false, false and true. With escalation on, counts 4 and 5 return false with
                // iRealTimes 1 and 2.
                bRet = CommonUtils.ObjectToInt32(htTimes[strkey]) == iTimes; //如果等于需要发生的次数时,才产生事件
            }
            return bRet; //如果大于指定次数，则不产生事件
        }

        //已有事件设置，并找出对应事件更新级别
        private static bool HandleExistEvent(Event eventObejct, EventLevelType type, EventSetting es, SensorType sensorType, EventHistory lateEventHistory)
        {
            // Decides whether a match on an existing event should fire a new history row, and
            // returns that decision. Trap and syslog events upgrade and fire whenever the level
            // differs. For other sensors nothing happens when the level is unchanged or es is
            // null. Otherwise the event is upgraded and fires, unless the latest history is an
            // escalation record at this level and field whose detail already carries this
            // setting's condition.
            bool bShouldFire = false;
            if (sensorType == SensorType.Sensor_Trap || sensorType == SensorType.Sensor_Syslog)
            {
                if (eventObejct.EventLevel.ToString() != type.ToString())
                {
                    EventAccess.UpgradeEvent(eventObejct._id, type);
                    bShouldFire = true;
                }
            }
            else
            {
                if (eventObejct.EventLevel != type && es != null)   //Event的EventLevel是否与上一次判断的matchmap的level相同，相同则不改变，不相同，代表该次判断的level比上一次高，则改变
                {
                    // The block below runs only when escalation is off for es or the event does
                    // not already sit exactly one level above type; an event escalated from this
                    // setting is left unchanged and does not fire.
                    bool isReUpdate = false;
                    #region 是否需要重复更新相同事件
                    //仅是Esc更新的则不需要再次更新。单次事件相当于max--min，所以对于单次事件必须更新Max
                    if (!es.EscStatus || ((EventLevelType)Enum.Parse(typeof(EventLevelType), (type.GetHashCode() + 1).ToString())) != eventObejct.EventLevel)  //相差的严重等级是Esc时的
                    {
                        if (sensorType != SensorType.Sensor_Trap && sensorType != SensorType.Sensor_Syslog)//对Log and Trap 不控制
                        {
                            EventHistory lastEventHistory = lateEventHistory; //查询最近执行的cahce为isEsc=true的历史记录
                            if (lastEventHistory.IsEsc && lastEventHistory.EventLevel == type && lastEventHistory.SensorField == es.SensorField)
                            {
                                string strCompareExpression = string.Empty;
                                switch (es.Expression)
                                {
                                    case CompareExpressionType.GE:
                                        strCompareExpression = ">=";
                                        break;
                                    case CompareExpressionType.LE:
                                        strCompareExpression = "<=";
                                        break;
                                    case CompareExpressionType.Equal:
                                        strCompareExpression = "=";
                                        break;
                                }
                                // Rebuilds the condition text that AddEventHistory writes and
                                // looks for it in the last history's detail. Example: a GE setting
                                // of '16,M' becomes '>= 16M' followed by the sensor's unit, with
                                // no unit for Ping.
                                string strExistDetailInfo = string.Format("{0} {1}{2}", strCompareExpression, es.SettingValue.ToString().Contains(",") ? es.SettingValue.ToString().Replace(",", "") : es.SettingValue.ToString(), sensorType == SensorType.Sensor_Ping ? string.Empty : ResAccess.GetSensorUnit(sensorType));

                                if (lastEventHistory.DetailInfo.Contains(strExistDetailInfo))
                                {
                                    isReUpdate = false;  //如果包括，就不重新update，用于达到设定次数后，不会再次更新
                                    return isReUpdate;
                                }
                            }
                        }

                        EventAccess.UpgradeEvent(eventObejct._id, type);  //更新该事件的级别
                        bShouldFire = true;
                    }
                    #endregion
                }
            }

            return bShouldFire;
        }

        //创建新事件
        private static void HandleNewEvent(ref Event eventObejct, EventLevelType type, string strDeviceID, string strUserGroupID, string strSensorID)
        {
            // Builds a new unread Event with a fresh id at the given level and saves it; the
            // object is handed back by ref so the history row can reference its id.
            GetEventObject(ref eventObejct, strDeviceID, type, strUserGroupID, strSensorID);    //创建event对象

            EventAccess.Save(eventObejct);  //存储event对象
        }

        //升级struct EventSetting
        private static bool IsEscalateEvent(EventSetting eventSetting, int iRealTime, string strKey, Event eventObejct)
        {
            // Returns true when an existing event should move one level up. That requires a
            // setting below Critical with escalation on, an event not already at the next level,
            // and matches past RepeatTimes that have reached EscRepeatTimes. Example: a Warning
            // setting with RepeatTimes 3 and EscRepeatTimes 2 fires at the third match and
            // escalates at the fifth, when iRealTime is 2.
            lock (lockObj)    //需要考虑更新带来的影响，如果这段代码屏蔽了ESC将不会产生
            {
                //告警产生之后(已经有condition为满足条件)，并指定了次数(time is setting via gui is time1),之后再
                //重新对这次事件判断(time2 is now time) ,instance relative object sensor value should shangsheng or xiajiang(监控状态升级或降低), 
                //判断time2减time1,得到看这次事件的值是否重复超过了指定的次数
                //如果距离指定开始事件的时间超超过指定的次数了，就要看这次监控到的事件严重等级是否比以前检测到的严重等级严重，
                //如果比以前严重就需要重新保存事件和存储历史责任为true(1，即触发)
                if (eventSetting.EventLevel != EventLevelType.Critical && eventSetting.EscStatus)
                {
                    // The next level is found by adding one to the enum value, so EventLevelType
                    // values must be consecutive integers ordered from least to most severe;
                    // Critical is excluded above because nothing lies above it.
                    if (((EventLevelType)Enum.Parse(typeof(EventLevelType), (eventSetting.EventLevel.GetHashCode() + 1).ToString())) != eventObejct.EventLevel && iRealTime >= eventSetting.EscRepeatTimes) //是否达到指定次数
                    {
                        return true;
                    }
                }
                //解决内存占用，释放资源
                if (CommonUtils.ObjectToInt32(htTimes[strKey]) > int.MaxValue)  //大于2147483647释放内存资源
                {
                    htTimes[strKey] = int.MaxValue - 1;
                }
            }
            return false;
        }

        //升级
        private static void EscalateEvent(ref EventSetting es, Event eventObejct, string strSensorId)
        {
            // Loads the setting for the same field at the next level for this sensor id. When it
            // exists, the event is upgraded to that level and es is replaced, so the history row
            // uses the escalated level; when it does not, es and the event stay unchanged.
            EventSetting escEventSetting = EventSettingAccess.GetEventSetting(es.SensorField, (EventLevelType)Enum.Parse(typeof(EventLevelType), (es.EventLevel.GetHashCode() + 1).ToString()), strSensorId);
            if (escEventSetting != null)
            {
                EventAccess.UpgradeEvent(eventObejct._id, escEventSetting.EventLevel);    //更新Event原表

                es = escEventSetting;
            }
        }

        //产生事件
        private static void CreateEventBySensorParameter(string strDeviceID, SensorType sensorType, EventSetting es, object oValue, DateTime dtTime, string strUserGroupId, string strSensorId, int portNum = 0)
        {
            // Turns a matched setting into event work for one device, sensor id and field, and
            // returns at once on a null setting. State sensors with text settings skip repeat
            // counting and go through CreateEventNoRepeatTime. All other settings count repeats
            // first and then create or upgrade the event, escalate it, or do neither. Firing adds
            // a history row; otherwise the latest history's value and time are updated.
            if (es == null)
            {
                return;
            }

            if (sensorType == SensorType.Sensor_PortTraffic)
            {
                // Restores the stored counter names that GetEventSetting swapped in, so the event
                // lookup, the repeat key and the history field all use those names.
                if (es.SensorField == "ReceivedSpeed") es.SensorField = "ifInOctets";
                else if (es.SensorField == "TransmittedSpeed") es.SensorField = "ifOutOctets";
            }

            int iRealTimes = 0;
            bool bIsFireEvent = false;  //控制是否触发
            bool bIsEscalateRecord = false;    //判断升级是否需要新记录一条CreateEventHistory后的更新
            EventSetting settingBeforeEscalation = null;

            EventHistory lateEventHistory = null;
            // Looks up the current event for this device, field, user group and sensor id; its
            // latest history comes back through the out parameter.
            Event eventObejct = EventAccess.GetEvent(strDeviceID, sensorType, es.SensorField, strUserGroupId, strSensorId, out lateEventHistory);

            if ((sensorType == SensorType.TemperatureState || sensorType == SensorType.ConnectionState) && es.ValueType == EventValueType.String)
            {
                bIsFireEvent = CreateEventNoRepeatTime(ref eventObejct, es, sensorType, strDeviceID, strUserGroupId, strSensorId, lateEventHistory);
            }
            else
            {
                // The repeat key includes the level, so each level counts its matches separately.
                // Example: device D, sensor S and field F at Warning give 'D_S_<type
                // name>_F_Warning'.
                string strKey = string.Format("{0}_{1}_{2}_{3}_{4}", strDeviceID, strSensorId, sensorType.ToString(), es.SensorField, es.EventLevel.ToString());
                if (CoreConfig.Singleton.NeedEvtLog && sensorType == SensorType.Sensor_PortTraffic)
                {
                    Diagnose.Singleton.WriteMsg(string.Format("【str key:{0},evt setting:{1},current history:{2}】", strKey, CommonUtils.DataContractJsonSerialize<EventSetting>(es), lateEventHistory != null ? CommonUtils.DataContractJsonSerialize<EventHistory>(lateEventHistory) : string.Empty), DiagnoseGrade.Debug, true);
                }
                if (IsMatchConditionRepeat(strKey, es.RepeatTimes, out iRealTimes, eventObejct, es.EscStatus))  //是否达到指定产生事件次数 //isEsc是升级的
                {
                    if (eventObejct != null)  //条件相同,已创建事件
                    {
                        bIsFireEvent = HandleExistEvent(eventObejct, es.EventLevel, es, sensorType, lateEventHistory);
                    }
                    else
                    {
                        HandleNewEvent(ref eventObejct, es.EventLevel, strDeviceID, strUserGroupId, strSensorId); //未创建事件
                        bIsFireEvent = true;
                    }
                }
                else if (eventObejct != null && IsEscalateEvent(es, iRealTimes, strKey, eventObejct))    //接近升级,数值超过指定事件设置的repeat条件
                {
                    // Escalation applies only to an existing event whose match did not land on the
                    // repeat threshold. The pre-escalation setting is kept so the history can
                    // describe that condition and its counts.
                    settingBeforeEscalation = es;//保存旧的es(eventsetting)
                    EscalateEvent(ref es, eventObejct, strSensorId);//升级

                    // The escalation record fires even when no higher setting was found and es is
                    // unchanged.
                    bIsFireEvent = true;
                    bIsEscalateRecord = true;//记录
                }
            }

            if (bIsFireEvent)  //Add EventHistory
            {
                HandleEventHistory(eventObejct, oValue, dtTime, sensorType, es, null, null, bIsEscalateRecord, settingBeforeEscalation, strSensorId, portNum);  //触发true,写历史表
            }
            else
            {
                UpdateEventHistorySensorTime(eventObejct, oValue, dtTime, lateEventHistory, portNum);  //更新历史表中最新时间
            }
        }

        //Handle eventhis
        private static void HandleEventHistory(Event eventObejct, object oValue, DateTime dtTime, SensorType sensorType, EventSettingBase es, TrapRule trapRule, ArrayList syslogMatch, bool bIsEsc, EventSetting settingBeforeEscalation, string sensorid = null, int portNum = 0)
        {
            // Saves a history row for the fired event, then raises NewHistoryEvent with its id if
            // there are subscribers; an exception from a handler reaches the caller after the row
            // is saved.
            var eventHisId = AddEventHistory(eventObejct._id, oValue, dtTime, es, sensorType, trapRule, syslogMatch, bIsEsc, settingBeforeEscalation, sensorid, portNum);
            if (NewHistoryEvent != null)
            {
                NewHistoryEvent(eventHisId);
            }
        }

        /// <summary>
        /// A match that does not fire updates the latest history with the new value, time and port;
        /// with no history there is nothing to update.
        /// </summary>
        private static void UpdateEventHistorySensorTime(Event eventObejct, object oValue, DateTime dtTime, EventHistory lateEventHistory, int portNum = 0)
        {
            if (lateEventHistory != null)
            {
                EventHistoryAccess.UpdateHistory(lateEventHistory, dtTime, oValue, portNum);
            }
        }

        //设置对象属性
        private static void GetEventObject(ref Event eventInfo, string strDeviceID, EventLevelType level, string strUserGroupId, string strSensorId)
        {
            // Fills an Event with device, level, user group and sensor id and marks it unread; a
            // fresh id is generated only when no object was passed.
            if (eventInfo == null)
            {
                eventInfo = new Event();
                eventInfo._id = CommonUtils.CreateID();
            }
            eventInfo.DeviceId = strDeviceID;
            eventInfo.IsRead = false;
            eventInfo.EventLevel = level;
            eventInfo.UsrGrpId = strUserGroupId;
            eventInfo.SensorId = strSensorId;
        }
        //创建历史事件表数据
        private static string AddEventHistory(string strEventID, object oValue, DateTime time, EventSettingBase eventSetting, SensorType sensorType, TrapRule trapRule, ArrayList syslogMatch, bool bIsEsc, EventSetting settingBeforeEscalation, string sensorId = null, int portNum = 0)
        {
            // Builds and saves one history row and returns its id. EventStartTime is the server's
            // local time at saving, while SensorTime is the reading's time. Detail text, level and
            // field depend on the sensor type: trap rules, syslog rules, or the numeric or text
            // setting described through the sensor's channel names.
            EventHistory eventHistoryDt = new EventHistory();
            eventHistoryDt._id = CommonUtils.CreateID();
            eventHistoryDt.EventID = strEventID;
            eventHistoryDt.EventStartTime = DateTime.Now;
            eventHistoryDt.SensorValue = oValue;
            eventHistoryDt.SensorTime = time;
            eventHistoryDt.SensorType = sensorType;
            eventHistoryDt.IsEsc = bIsEsc;

            string strCompareExpression = string.Empty;
            switch (sensorType)
            {
                case SensorType.Sensor_Trap:
                    // A rule with neither a trap OID nor a binding filter (empty or '-') is
                    // described by its generic type alone.
                    if (string.IsNullOrEmpty(trapRule.MatchTrapOID) || trapRule.MatchTrapOID == "-")
                    {
                        if (string.IsNullOrEmpty(trapRule.MatchBindingVariable) || trapRule.MatchBindingVariable == "-")
                        {
                            eventHistoryDt.DetailInfo = (trapRule.GenericType).ToString();
                            break;
                        }
                    }
                    
                    if (!string.IsNullOrEmpty(trapRule.MatchBindingVariable) && trapRule.MatchBindingVariable != "-")
                    {
                        // Turns the stored filter into readable text. Example: [ifIndex,"3"]
                        // becomes ifIndex contains '3', or ifIndex equal to '3' for whole-word
                        // rules, and OR and AND become / and &.
                        var bindvar = trapRule.MatchBindingVariable.Replace("[", "").Replace("\"]", "'").Replace(",\"", " contains '").Replace("]", "").Replace("OR", "/").Replace("AND", "&");
                        if (trapRule.Wholeword)
                        {
                            bindvar = bindvar.Replace("contains", "equal to");
                        }
                        if (string.IsNullOrEmpty(trapRule.MatchTrapOID) || trapRule.MatchTrapOID == "-")
                        {
                            // Example: a linkDown rule with that filter and no OID gives 'linkDown
                            // AND { ifIndex contains '3' }'.
                            eventHistoryDt.DetailInfo = string.Format("{0} AND {{ {1} }}", trapRule.GenericType, bindvar);
                        }
                        else
                        {
                            // With an OID the text reads OID=<oid> AND { filter }, prefixed by the
                            // generic type and AND for v1 settings.
                            eventHistoryDt.DetailInfo = string.Format("{1}OID={0} AND {{ {2} }}", trapRule.MatchTrapOID, (eventSetting as EventSettingTrap).Version == SNMPVersion.V1 ? trapRule.GenericType + " AND " : "", bindvar);
                        }
                    }
                    else if (!string.IsNullOrEmpty(trapRule.MatchTrapOID))
                    {
                        if (string.IsNullOrEmpty(trapRule.MatchBindingVariable) || trapRule.MatchBindingVariable == "-")
                        {
                            eventHistoryDt.DetailInfo = string.Format("OID={0}", trapRule.MatchTrapOID);
                        }
                    }

                    eventHistoryDt.EventLevel = trapRule.EventLevel;
                    // SensorField equals the event key used in CreateTrapEvent: the generic type
                    // for v1, the trap OID otherwise.
                    if ((eventSetting as EventSettingTrap).Version == SNMPVersion.V1)
                    {
                        eventHistoryDt.SensorField = trapRule.GenericType.ToString();
                    }
                    else
                    {
                        eventHistoryDt.SensorField = trapRule.MatchTrapOID;
                    }
                    break;
                case SensorType.Sensor_Syslog:
                    // matchedItem is non-null whenever a syslog history fires, since firing needs
                    // a matched rule at index 1.
                    SyslogRule sr = (syslogMatch[1] as SyslogRule);
                    StringBuilder sbSyslogSeverity = new StringBuilder();
                    // Each severity is appended as  'name' /, and the Substring below drops the
                    // final slash, so two severities read as 'name1' / 'name2'.
                    foreach (var item in sr.SyslogSeverity)
                    {
                        sbSyslogSeverity.Append(" '");
                        sbSyslogSeverity.Append(item);
                        sbSyslogSeverity.Append("' /");
                    }

                    // A keyword such as [disk] OR [fan] becomes AND Keyword contains 'disk' /
                    // 'fan', with equal to for whole-word rules; a null keyword adds nothing.
                    var strKeyWord = sr.Keyword == null ? string.Empty : string.Format(" {0}{1}", "AND Keyword contains ", sr.Keyword.Replace("[", "'").Replace("]", "'").Replace("OR", "/").Replace("AND", "&"));
                    if (sr.Wholeword)
                    {
                        strKeyWord = strKeyWord.Replace("contains", "equal to");
                    }

                    eventHistoryDt.DetailInfo = string.Format("Severity is {0}{1}", sbSyslogSeverity.ToString().Substring(0, sbSyslogSeverity.ToString().Length - 1), strKeyWord);
                    eventHistoryDt.EventLevel = sr.EventLevel;
                    // The matched message severity, at index 0 of matchedItem, becomes the field,
                    // which equals the event key used in CreateSyslogEvent.
                    eventHistoryDt.SensorField = syslogMatch[0].ToString();
                    break;
                default:
                    EventSetting returnEventSetting = (eventSetting as EventSetting);
                    // Escalation rows record the EscRepeatTimes of the setting they escalated
                    // from; other rows record 0.
                    eventHistoryDt.EscReaptTime = settingBeforeEscalation == null ? 0 : settingBeforeEscalation.EscRepeatTimes;
                    eventHistoryDt.EventLevel = returnEventSetting.EventLevel;
                    eventHistoryDt.SensorField = returnEventSetting.SensorField;
                    var sm = SensorFactory.CreateSensorManage(sensorType);
                    var dictKeys = new Hashtable();

                    EventProfile ep = null;
                    string unit = string.Empty;
                    // State sensors describe the field by its own name and take the unit from
                    // their profile, while other types ask the sensor manager for a
                    // field-to-channel map. A field missing from the map leaves DetailInfo unset.
                    if (sensorType == SensorType.ConnectionState || sensorType == SensorType.TemperatureState)
                    {
                        ep = EventProfileAccess.GetProfileById(sensorId);
                        dictKeys.Add(returnEventSetting.SensorField, returnEventSetting.SensorField);
                        unit = ep.Unit;
                    }
                    else if (sm != null)
                    {
                        dictKeys = sm.GetSensorChannels();
                    }
                    if (dictKeys != null && dictKeys.ContainsKey(returnEventSetting.SensorField))
                    {
                        int repeat = returnEventSetting.RepeatTimes;
                        EventSetting tmpEs = eventSetting as EventSetting;
                        // Escalation rows describe the pre-escalation setting together with the
                        // total matches that led here. Example: RepeatTimes 3 plus EscRepeatTimes
                        // 2 gives repeat 5, the count at which escalation fired.
                        if (bIsEsc)
                        {
                            repeat = settingBeforeEscalation.RepeatTimes + eventHistoryDt.EscReaptTime;
                            tmpEs = settingBeforeEscalation;
                        }

                        switch (tmpEs.Expression)
                        {
                            case CompareExpressionType.GE:
                                strCompareExpression = ">=";
                                break;
                            case CompareExpressionType.LE:
                                strCompareExpression = "<=";
                                break;
                            case CompareExpressionType.Equal:
                                strCompareExpression = "=";
                                break;
                        }

                        string strChannel = dictKeys[tmpEs.SensorField].ToString();
                        if (ep != null && sensorType == SensorType.ConnectionState)
                        {
                            strChannel = string.Format("{0} ({1})", strChannel, ep.Para);
                        }
                        else if (ep != null && sensorType == SensorType.TemperatureState)
                        {
                            // Temperature-state channels show the profile's protocol and
                            // parameter, with any ω removed from the parameter.
                            var paraWithoutOmega = ep.Para.Replace("ω", "");
                            strChannel = string.Format("{0} ({1}:{2})", strChannel, ep.Protocol, paraWithoutOmega);
                        }
                        else
                        {
                            unit = sensorType == SensorType.Sensor_Ping ? string.Empty : ResAccess.GetSensorUnit(sensorType);
                        }

                        // Text settings on state sensors are described as channel contains 'a' /
                        // 'b', or equal to for Equal, and the break leaves the switch before the
                        // numeric formats below.
                        if (tmpEs.ValueType == EventValueType.String)
                        {
                            if (sensorType == SensorType.ConnectionState || sensorType == SensorType.TemperatureState)
                            {
                                var settingText = tmpEs.SettingValue.ToString().Replace("[", "'").Replace("]", "'").Replace("OR", "/").Replace("AND", "&");
                                eventHistoryDt.DetailInfo = string.Format("{0} contains {1}", strChannel, settingText);
                                if (tmpEs.Expression == CompareExpressionType.Equal)
                                {
                                    eventHistoryDt.DetailInfo = eventHistoryDt.DetailInfo.Replace("contains", "equal to");
                                }
                                break;
                            }
                        }

                        // Numeric detail fills the format constants with channel, operator,
                        // threshold with its comma removed, unit and repeat count; the
                        // port-traffic format also takes the port number.
                        if (sensorType == SensorType.Sensor_PortTraffic)
                        {
                            eventHistoryDt.DetailInfo = string.Format(Constant.EVENT_DETAIL_INFO_PORT, strChannel, strCompareExpression, (tmpEs.SettingValue.ToString().Contains(",") ? tmpEs.SettingValue.ToString().Replace(",", "") : tmpEs.SettingValue.ToString()), unit, repeat, portNum);
                        }
                        else
                        {
                            eventHistoryDt.DetailInfo = string.Format(Constant.EVENT_DETAIL_INFO, strChannel, strCompareExpression, (tmpEs.SettingValue.ToString().Contains(",") ? tmpEs.SettingValue.ToString().Replace(",", "") : tmpEs.SettingValue.ToString()), unit, repeat);
                        }
                    }
                    break;
            }

            // The row is saved for every sensor type, even when DetailInfo was left unset.
            EventHistoryAccess.Save(eventHistoryDt);
            return eventHistoryDt._id;
        }

        /// <summary>
        /// 是否匹配SYSLOG关键字
        /// </summary>
        private static bool MatchSyslogKeyword(string strValue, string strKeyword, bool isEqual)
        {
            // Matches text against a bracketed keyword expression. An empty expression matches
            // everything, '[a] AND [b]' needs every key, '[a] OR [b]' needs any key, and a single
            // '[a]' needs that key. With isEqual the whole text must equal a key; otherwise a
            // substring is enough. Example: '[disk] AND [full]' matches 'disk is full'.
            if (string.IsNullOrEmpty(strKeyword))
            {
                return true;
            }

            if (strKeyword.Contains("] AND ["))
            {
                // Splitting on AND and then stripping brackets and spaces yields the keys. AND is
                // checked before OR, so an expression containing both separators is treated as
                // AND.
                foreach (string item in System.Text.RegularExpressions.Regex.Split(strKeyword, "AND"))
                {
                    string singleKey = item.Trim().Replace("[", "").Replace("]", "");
                    if (!isEqual && !string.IsNullOrEmpty(singleKey))
                    {
                        if (!strValue.Contains(singleKey))
                        {
                            return false;
                        }
                    }

                    if (isEqual && !string.IsNullOrEmpty(singleKey))
                    {
                        if (strValue != singleKey)
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            if (strKeyword.Contains("] OR ["))
            {
                foreach (string item in System.Text.RegularExpressions.Regex.Split(strKeyword, "OR"))
                {
                    string singleKey = item.Trim().Replace("[", "").Replace("]", "");
                    if (!isEqual && strValue.Contains(singleKey))
                    {
                        return true;
                    }

                    if (isEqual && strValue == singleKey)
                    {
                        return true;
                    }
                }
                return false;
            }
            else
            {
                string singleKey = strKeyword.Replace("[", "").Replace("]", "");
                if (!isEqual && strValue.Contains(singleKey))
                {
                    return true;
                }

                if (isEqual && strValue == singleKey)
                {
                    return true;
                }

                return false;
            }
        }
        /// <summary>
        /// 是否匹配SNMPTRAP关键字
        /// </summary>
        private static bool MatchTrapKeyword(Hashtable htValue, string strMatchBindingVariable, string strBindingVariable, bool isEqual)
        {
            // Matches trap binding variables against filters of the form [key,"value"], joined by
            // AND or OR. Each filter's variable is found by MatchBindingvariable, and an empty
            // expected value only needs the variable to be present. isEqual demands equality,
            // otherwise containment is enough. Under AND a missing variable fails the whole match;
            // under OR it is skipped.
            if (string.IsNullOrEmpty(strMatchBindingVariable))
            {
                return true;
            }

            if (strMatchBindingVariable.Contains("]AND[") || strMatchBindingVariable.Contains("] AND ["))
            {
                foreach (string itemKey in System.Text.RegularExpressions.Regex.Split(strMatchBindingVariable, "AND"))
                {
                    string singleKey = itemKey.Replace("[", "").Replace("]", "").Trim();
                    // keys[0] is the binding name and keys[1] the expected value, whose quotes are
                    // removed before comparing. Example: [ifIndex,"3"] needs a variable named
                    // ifIndex whose value contains 3.
                    string[] keys = singleKey.Split(',');

                    var value = MatchBindingvariable(htValue, keys[0], strBindingVariable);
                    if (value!=null)
                    {
                        if (!isEqual && keys[1] != "")
                        {
                            if (!value.ToString().Trim().Contains(keys[1].Replace("\"", "").Trim()))
                            {
                                return false;
                            }
                        }

                        if (isEqual && keys[1] != "")
                        {
                            if (value.ToString().Trim() != keys[1].Replace("\"", "").Trim())
                            {
                                return false;
                            }
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                return true;
            }
            else if (strMatchBindingVariable.Contains("]OR[") || strMatchBindingVariable.Contains("] OR ["))
            {
                foreach (string itemKey in System.Text.RegularExpressions.Regex.Split(strMatchBindingVariable, "OR"))
                {
                    string singleKey = itemKey.Replace("[", "").Replace("]", "").Trim();
                    string[] keys = singleKey.Split(',');

                    var value = MatchBindingvariable(htValue, keys[0], strBindingVariable);
                    if (value != null)
                    {
                        if (!isEqual)
                        {
                            if (keys[1] == "" || value.ToString().Trim().Contains(keys[1].Replace("\"", "").Trim()))
                            {
                                return true;
                            }
                        }

                        if (isEqual)
                        {
                            if (keys[1] == "" || value.ToString().Trim() == keys[1].Replace("\"", "").Trim())
                            {
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
            else
            {
                // The single-filter case compares values without trimming, unlike the AND and OR
                // cases.
                string[] keys = strMatchBindingVariable.Replace("[", "").Replace("]", "").Split(',');
                
                var value = MatchBindingvariable(htValue, keys[0], strBindingVariable);
                if (value != null)
                {
                    if (!isEqual)
                    {
                        if (keys[1] == "" || value.ToString().Contains(keys[1].Replace("\"", "")))
                        {
                            return true;
                        }
                    }

                    if (isEqual)
                    {
                        if (keys[1] == "" || value.ToString() == keys[1].Replace("\"", ""))
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }


        /// <summary>
        /// 判断对象中是否存在指定值BindingVariable
        /// </summary>
        private static object MatchBindingvariable(Hashtable ht, string strKey, string strMatchBindingVariable)
        {
            // With no OID prefix the value is read by exact key, giving null when the key is
            // absent. With a prefix, it returns the value of the first key, in Hashtable
            // enumeration order, whose text contains the prefix, or null when no key does.
            if (strMatchBindingVariable == null)
                return ht[strKey];

            foreach (DictionaryEntry item in ht)
            {
                if (item.Key.ToString().Contains(strMatchBindingVariable))
                    return item.Value;
            }

            return null;
        }

        /// <summary>
        /// Handles text settings of state sensors, which skip repeat counting: an existing event
        /// goes through HandleExistEvent, otherwise a new event is saved and fires.
        /// </summary>
        private static bool CreateEventNoRepeatTime(ref Event eventObejct, EventSetting es, SensorType sensorType, string strDeviceID, string strUserGroupId, string strSensorId, EventHistory lateEventHistory)
        {
            if (eventObejct != null)//存在对象
            {
                return HandleExistEvent(eventObejct, es.EventLevel, es, sensorType, lateEventHistory);
            }
            else
            {
                HandleNewEvent(ref eventObejct, es.EventLevel, strDeviceID, strUserGroupId, strSensorId); //未创建事件
                return true;
            }
        }

        /// <summary>
        /// Creates the default event profiles from the embedded EventDefaultCondition XML. Each
        /// EventCondition whose SensorType parses becomes profiles with a monitor cycle of 60,
        /// saved through EventProfileAccess. A common type yields one profile, trap and syslog
        /// yield one profile per child, and conditions of any other sensor type are skipped.
        /// </summary>
        public static void InitEventProfile()
        {
            EventProfileInfo ed = null;
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(Resource.EventDefaultCondition);
            var xmlns = xmldoc.SelectNodes("/EventConditions/EventCondition");
            foreach (XmlNode xn in xmlns)
            {
                SensorType sType;
                if (!Enum.TryParse<SensorType>(xn.Attributes["SensorType"].Value, out sType))
                {
                    continue;
                }
                switch (sType)
                {
                    case SensorType.Sensor_CPULoadPercent:
                    case SensorType.Sensor_MemoryFreeReal:
                    case SensorType.Sensor_Ping:
                    case SensorType.Sensor_ErrorPackets:
                    case SensorType.Sensor_PortTraffic:
                    case SensorType.Humidity:
                    case SensorType.TemperatureValue:
                    case SensorType.Voltage:
                    case SensorType.SmokingValue:
                    case SensorType.DoorState:
                        #region Common Types
                        ed = new EventProfileInfo();
                        ed.IsDefaultProfile = true;
                        // The presence of IsInternal alone decides the name; otherwise a
                        // ProfileName attribute is required.
                        if(xn.Attributes["IsInternal"]!=null){
                            ed.Name = "Internal_Default";
                        }
                        else
                        {
                            ed.Name = xn.Attributes["ProfileName"].Value;
                        }
                        ed.SensorType = sType;
                        ed.MonitorCycle = 60;
                        ed.EventSettingInfo = new List<EventSettingBase>();
                        if (xn.ChildNodes != null)
                        {
                            foreach (XmlNode SensorChild in xn.ChildNodes)
                            {
                                EventSetting evSetting = null;
                                // Each child of a field node is one level. Its element name parses
                                // as EventLevelType, and its attributes give status, threshold,
                                // repeat count, optional escalation values and expression, which
                                // is Equal when absent. Ping settings are text and all others
                                // numeric.
                                foreach (XmlNode couple in SensorChild.ChildNodes)
                                {
                                    evSetting = new EventSetting();
                                    evSetting.SensorField = SensorChild.Attributes["Name"].Value;

                                    if (sType == SensorType.Sensor_Ping)
                                    {
                                        evSetting.ValueType = EventValueType.String;
                                    }
                                    else
                                    {
                                        evSetting.ValueType = EventValueType.Number;
                                    }
                                    evSetting.EventLevel = (EventLevelType)Enum.Parse(typeof(EventLevelType), couple.Name);
                                    evSetting.EventLevelStatus = CommonUtils.ObjectToBool(couple.Attributes["EventStatus"].Value);
                                    evSetting.SettingValue = couple.Attributes["SetValue"].Value;
                                    evSetting.RepeatTimes = CommonUtils.ObjectToInt32(couple.Attributes["Repeat"].Value);
                                    if (couple.Attributes["EscStatus"] != null)
                                    {
                                        evSetting.EscStatus = CommonUtils.ObjectToBool(couple.Attributes["EscStatus"].Value);
                                    }
                                    if (couple.Attributes["EscRepeat"] != null)
                                    {
                                        evSetting.EscRepeatTimes = CommonUtils.ObjectToInt32(couple.Attributes["EscRepeat"].Value);
                                    }

                                    if (couple.Attributes["Expression"] != null)
                                    {
                                        evSetting.Expression = (CompareExpressionType)Enum.Parse(typeof(CompareExpressionType), couple.Attributes["Expression"].Value);
                                    }
                                    else
                                    {
                                        evSetting.Expression = CompareExpressionType.Equal;
                                    }

                                    ed.EventSettingInfo.Add(evSetting);
                                }
                            }                    
                        }
                        //Add the To AccessLayer
                        EventProfileAccess.CreateEventProfileInfo(ed);
                        break;
                        #endregion
                    case SensorType.Sensor_Trap:
                        #region SNMP Trap
                        foreach (XmlNode SensorChild in xn.ChildNodes)
                        {
                            ed = new EventProfileInfo();
                            ed.IsDefaultProfile = true;
                            ed.Name = SensorChild.Attributes["ProfileName"].Value;
                            ed.SensorType = sType;
                            ed.MonitorCycle = 60;
                            ed.EventSettingInfo = new List<EventSettingBase>();

                            EventSettingTrap se = new EventSettingTrap();
                            se.EventLevelStatus = true;
                            se.ValueType = EventValueType.String;
                            se.Version = (SNMPVersion)Enum.Parse(typeof(SNMPVersion), SensorChild.Attributes["Version"].Value);
                            se.RuleList = new List<TrapRule>();
                            foreach (XmlNode ruleNode in SensorChild.ChildNodes)
                            {
                                TrapRule rule = new TrapRule();
                                // Rules without a Genericype attribute keep the default
                                // GenericType.
                                if (ruleNode.Attributes["Genericype"] != null)
                                {
                                    rule.GenericType = (TrapGenericType)Enum.Parse(typeof(TrapGenericType), ruleNode.Attributes["Genericype"].Value);
                                }
                                rule.EventLevel = (EventLevelType)Enum.Parse(typeof(EventLevelType), ruleNode.Attributes["EventLevel"].Value);
                                if (ruleNode.Attributes["VariableBind"] != null)
                                {
                                    // VariableBind is wrapped as [name,""], the filter form
                                    // MatchTrapKeyword reads, where the empty value means the
                                    // variable only needs to be present.
                                    rule.MatchBindingVariable = string.Format("[{0},\"\"]", ruleNode.Attributes["VariableBind"].Value);
                                }
                                if (ruleNode.Attributes["TrapOID"] != null)
                                {
                                    rule.MatchTrapOID = ruleNode.Attributes["TrapOID"].Value;
                                }
                                se.RuleList.Add(rule);
                            }
                            ed.EventSettingInfo.Add(se);

                            //Add the To AccessLayer
                            EventProfileAccess.CreateEventProfileInfo(ed);
                        }
                        break;
                        #endregion
                    case SensorType.Sensor_Syslog:
                        #region SNMP Log
                        foreach (XmlNode SensorChild in xn.ChildNodes)
                        {
                            ed = new EventProfileInfo();
                            ed.IsDefaultProfile = true;
                            ed.Name = SensorChild.Attributes["ProfileName"].Value;
                            ed.SensorType = sType;
                            ed.MonitorCycle = 60;
                            ed.EventSettingInfo = new List<EventSettingBase>();

                            EventSettingSyslog se = new EventSettingSyslog();
                            se.EventLevelStatus = true;
                            se.ValueType = EventValueType.String;

                            se.RuleList = new List<SyslogRule>();
                            foreach (XmlNode jtem in SensorChild.ChildNodes)
                            {
                                SyslogRule rule = new SyslogRule();

                                // Default syslog rules have severities but no keyword, so
                                // MatchSyslogKeyword accepts any message text at those severities.
                                rule.SyslogSeverity = jtem.Attributes["SyslogSeverity"].Value.Split(',').ToArray<string>();
                                rule.EventLevel = (EventLevelType)Enum.Parse(typeof(EventLevelType), jtem.Attributes["EventLevel"].Value);
                                se.RuleList.Add(rule);
                            }
                            ed.EventSettingInfo.Add(se);

                            //Add the To AccessLayer
                            EventProfileAccess.CreateEventProfileInfo(ed);
                        }
                        break;
                        #endregion
                }
            }
        }

        /// <summary>
        /// Reads Core/EventIntervalSetting.xml under the root path and returns, for each sensor
        /// node, the allowed monitor cycles and a default interval. Any failure, such as a missing
        /// file, is logged at Debug and yields null.
        /// </summary>
        public static List<EventCycleSetting> GetInitEventCycles()
        {
            XmlDocument xmldoc = new XmlDocument();
            try
            {
                string strFileName = CommonUtils.GetDViewRootPath();
                strFileName = System.IO.Path.Combine(strFileName, "Core");
                strFileName = System.IO.Path.Combine(strFileName, "EventIntervalSetting.xml");
                // Resets the file's attributes to Normal, clearing read-only, before the file is
                // opened.
                File.SetAttributes(strFileName, FileAttributes.Normal);
                XmlReaderSettings xmlReaderSettings = new XmlReaderSettings();
                xmlReaderSettings.IgnoreComments = true;

                XmlReader reader = XmlReader.Create(strFileName, xmlReaderSettings);

                List<EventCycleSetting> result = new List<EventCycleSetting>();
                xmldoc.Load(reader);
                if (xmldoc != null)
                {
                    XmlNode xn = xmldoc.SelectSingleNode("EventIntervalSettings");
                    if (xn != null)
                    {
                        var sensorNodes = xn.ChildNodes;
                        if (sensorNodes != null)
                        {
                            foreach (XmlNode node in sensorNodes)
                            {
                                // Used when DefaultInterval is absent or not an integer.
                                int defaultInterval = 60;
                                SensorType sensorEnum;
                                var mapItem = new EventCycleSetting();
                                // An unparsable SensorType leaves Sensor at its default value, but
                                // the node is still added.
                                if (Enum.TryParse<SensorType>(node.Attributes["SensorType"].Value, out sensorEnum))
                                {
                                    mapItem.Sensor = sensorEnum;
                                }
                                // Ping allows cycles from 5 upward and every other type from 60
                                // upward; these lists bound what any configuration may select.
                                var cycles = mapItem.Sensor == SensorType.Sensor_Ping ? new List<string>() { "5", "10", "15", "30", "60", "300", "600", "900", "1800" } : new List<string>() { "60", "300", "600", "900", "1800" };
                                var allowedCycles = cycles;
                                if (node.Attributes["TimeRange"] != null) //当xml中存在需要的属性时才设置列表
                                {
                                    var configuredCycles = node.Attributes["TimeRange"].InnerXml.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                                    if (configuredCycles != null)
                                    {
                                        // TimeRange can only narrow the defaults: Intersect keeps
                                        // the configured values that are allowed, in configured
                                        // order and without duplicates. Example: '60,45,300' gives
                                        // 60 and 300; if nothing survives, the defaults stay.
                                        configuredCycles = configuredCycles.Intersect(cycles).ToList();
                                        if (configuredCycles != null && configuredCycles.Any()) //Xml中需要的属性是存在于在默认支持的属性列表中时才设置列表
                                            allowedCycles = configuredCycles;
                                    }
                                }
                                mapItem.Cycles = allowedCycles;
                                if (node.Attributes["DefaultInterval"] != null)
                                {
                                    int tmpVal;
                                    if (int.TryParse(node.Attributes["DefaultInterval"].InnerXml, out tmpVal))
                                    {   //如果用户设置的不满足条件，则设置默认的60秒
                                        // The default must be in the full default list, not just
                                        // the narrowed one, or it becomes 60. Example: 45 becomes
                                        // 60.
                                        if (!cycles.Contains(tmpVal.ToString())) tmpVal = 60;
                                        defaultInterval = tmpVal;
                                    }
                                }
                                mapItem.DefaultInterval = defaultInterval;
                                result.Add(mapItem);
                            }
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                Diagnose.Singleton.WriteException(ex, DiagnoseGrade.Debug, true);
            }

            return null;
        }
    }
}
