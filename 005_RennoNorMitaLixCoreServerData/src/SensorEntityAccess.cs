/*
 * Routes reads, writes and deletions of sensor samples to the typed data access for each
 * SensorType. Each public method picks a concrete sensor class from the type and calls that
 * class's SensorAccess<T>.Singleton or a dedicated access class. Typed results are widened to
 * List<Sensor> through ChildSensorsToSensors. Merged data is reached by reflection:
 * GetSensorMergeAccessType picks a merge access class, its public static SearchMergeByDate is
 * invoked with positional arguments, and MergeChildSensorsToSensor casts the returned object back
 * by the same sensor type. In the if/else chains, a sensor type with no branch returns null or
 * does nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MongoDB.Driver;
using System.Reflection;
using MongoDB.Driver.Builders;

namespace RennoNor.MitaLix.CoreServerData
{
    public class SensorEntityAccess
    {
        #region 最近一小时sensor
        /// <summary>
        /// 取最近一小时的采样数据
        /// </summary>
        public static List<Sensor> GetLatelySensorOfOneHourByDeviceId(SensorType sensorType, string devId)
        {
            // A null or empty device id skips every branch and returns null.
            if (!string.IsNullOrEmpty(devId))
            {
                if (sensorType == SensorType.Sensor_Ping)
                {
                    // The lower time bound is one hour before the local clock at the moment of the
                    // call; called at 14:20 it passes 13:20. The device id is given where the
                    // access layer takes a sensor id, and the typed result is widened to
                    // List<Sensor>.
                    return ChildSensorsToSensors<PingSensor>(SensorAccess<PingSensor>.Singleton.GetLatelySensorBySensorId(devId, DateTime.Now.AddHours(-1)));
                }
                else if (sensorType == SensorType.Sensor_CPULoadPercent)
                {
                    return ChildSensorsToSensors<CPULoadPercentSensor>(SensorAccess<CPULoadPercentSensor>.Singleton.GetLatelySensorBySensorId(devId, DateTime.Now.AddHours(-1)));
                }
                else if (sensorType == SensorType.Sensor_MemoryFreeReal)
                {
                    return ChildSensorsToSensors<MemoryFreeRealSensor>(SensorAccess<MemoryFreeRealSensor>.Singleton.GetLatelySensorBySensorId(devId, DateTime.Now.AddHours(-1)));
                }
                else if (sensorType == SensorType.Sensor_PortTraffic)
                {
                    return ChildSensorsToSensors<PortTrafficSensor>(SensorAccess<PortTrafficSensor>.Singleton.GetLatelySensorBySensorId(devId, DateTime.Now.AddHours(-1)));
                }
                else if (sensorType == SensorType.Sensor_WirelessAccessPointsInfo)
                {
                    return ChildSensorsToSensors<WirelessAccessPointsInfoSensor>(SensorAccess<WirelessAccessPointsInfoSensor>.Singleton.GetLatelySensorBySensorId(devId, DateTime.Now.AddHours(-1)));
                }
                else if (sensorType == SensorType.Sensor_WirelessClientsInfo)
                {
                    return ChildSensorsToSensors<WirelessClientsInfoSensor>(SensorAccess<WirelessClientsInfoSensor>.Singleton.GetLatelySensorBySensorId(devId, DateTime.Now.AddHours(-1)));
                }
                else if (sensorType == SensorType.Sensor_WLANUtilizationBytes)
                {
                    return ChildSensorsToSensors<WLANUtilizationBytesSensor>(SensorAccess<WLANUtilizationBytesSensor>.Singleton.GetLatelySensorBySensorId(devId, DateTime.Now.AddHours(-1)));
                }
                else if (sensorType == SensorType.Sensor_WLANUtilizationPackets)
                {
                    return ChildSensorsToSensors<WLANUtilizationPacketsSensor>(SensorAccess<WLANUtilizationPacketsSensor>.Singleton.GetLatelySensorBySensorId(devId, DateTime.Now.AddHours(-1)));
                }
                else if (sensorType == SensorType.Sensor_WirelessErrorPackets)
                {
                    return ChildSensorsToSensors<WirelessErrorPacketSensor>(SensorAccess<WirelessErrorPacketSensor>.Singleton.GetLatelySensorBySensorId(devId, DateTime.Now.AddHours(-1)));
                }
                else if (sensorType == SensorType.Sensor_ErrorPackets)
                {
                    return ChildSensorsToSensors<ErrorPacketSensor>(SensorAccess<ErrorPacketSensor>.Singleton.GetLatelySensorBySensorId(devId, DateTime.Now.AddHours(-1)));
                }
            }
            // Reached for an empty device id and for the types without a branch here: Sensor_HTTP,
            // Sensor_SNMP, Sensor_Syslog and Sensor_Trap.
            return null;
        }
        #endregion
        #region 根据设备Id，获取最近的Sensor数据前indexNumber条
        /// <summary>
        /// 根据设备Id，获取最近的Sensor数据前indexNumber条
        /// </summary>
        /// <param name="devId">设备Id</param>
        /// <returns>返回排序的SensorEntity</returns>
        public static List<Sensor> GetTopnByDeviceId(string field, int count, bool ascending, SensorType sensorType, string devId)
        {
            // field, count and ascending are passed through unchanged, so the sorting and limiting
            // happen inside SensorAccess<T>.GetTopnBySensorId.
            if (!string.IsNullOrEmpty(devId))
            {
                if (sensorType == SensorType.Sensor_Ping)
                {
                    // If the access layer returns null, ChildSensorsToSensors passes null on;
                    // otherwise each row is copied into a new List<Sensor> in the same order.
                    return ChildSensorsToSensors<PingSensor>(SensorAccess<PingSensor>.Singleton.GetTopnBySensorId(devId, field, count, ascending));
                }
                else if (sensorType == SensorType.Sensor_CPULoadPercent)
                {
                    return ChildSensorsToSensors<CPULoadPercentSensor>(SensorAccess<CPULoadPercentSensor>.Singleton.GetTopnBySensorId(devId, field, count, ascending));
                }
                else if (sensorType == SensorType.Sensor_MemoryFreeReal)
                {
                    return ChildSensorsToSensors<MemoryFreeRealSensor>(SensorAccess<MemoryFreeRealSensor>.Singleton.GetTopnBySensorId(devId, field, count, ascending));
                }
                else if (sensorType == SensorType.Sensor_PortTraffic)
                {
                    return ChildSensorsToSensors<PortTrafficSensor>(SensorAccess<PortTrafficSensor>.Singleton.GetTopnBySensorId(devId, field, count, ascending));
                }
                else if (sensorType == SensorType.Sensor_WirelessAccessPointsInfo)
                {
                    return ChildSensorsToSensors<WirelessAccessPointsInfoSensor>(SensorAccess<WirelessAccessPointsInfoSensor>.Singleton.GetTopnBySensorId(devId, field, count, ascending));
                }
                else if (sensorType == SensorType.Sensor_WirelessClientsInfo)
                {
                    return ChildSensorsToSensors<WirelessClientsInfoSensor>(SensorAccess<WirelessClientsInfoSensor>.Singleton.GetTopnBySensorId(devId, field, count, ascending));
                }
                else if (sensorType == SensorType.Sensor_WLANUtilizationBytes)
                {
                    return ChildSensorsToSensors<WLANUtilizationBytesSensor>(SensorAccess<WLANUtilizationBytesSensor>.Singleton.GetTopnBySensorId(devId, field, count, ascending));
                }
                else if (sensorType == SensorType.Sensor_WLANUtilizationPackets)
                {
                    return ChildSensorsToSensors<WLANUtilizationPacketsSensor>(SensorAccess<WLANUtilizationPacketsSensor>.Singleton.GetTopnBySensorId(devId, field, count, ascending));
                }
                else if (sensorType == SensorType.Sensor_WirelessErrorPackets)
                {
                    return ChildSensorsToSensors<WirelessErrorPacketSensor>(SensorAccess<WirelessErrorPacketSensor>.Singleton.GetTopnBySensorId(devId, field, count, ascending));
                }
                else if (sensorType == SensorType.Sensor_ErrorPackets)
                {
                    return ChildSensorsToSensors<ErrorPacketSensor>(SensorAccess<ErrorPacketSensor>.Singleton.GetTopnBySensorId(devId, field, count, ascending));
                }
            }
            // The same types as in the one-hour read fall through to null here, as does an empty
            // device id.
            return null;
        }
        #endregion
        /// <summary>
        /// 多用于排序最近N个Sensor
        /// </summary>
        /// <param name="sensorType"></param>
        /// <returns></returns>
        public static List<SensorEntity> GetTopnLately(string field, int count, bool ascending, SensorType sensorType,string usrGrpId)
        {
            // Begins with the time conditions built by DBSearch.GetSensorTimeCondition(30); this
            // list then gets the IsEffective filter and goes to the access layer as the query
            // filter.
            List<SearchCondition> sens = DBSearch.GetSensorTimeCondition(30);
            // Only rows whose IsEffective property equals true are kept, in addition to the time
            // conditions.
            var sc = new SearchCondition()
            {
                Operator = OperatorType.Equal,
                PropertyName = "IsEffective",
                PropertyValue = true
            };
            sens.Add(sc);
            // The user group narrows the result only through this device list; usrGrpId is not
            // passed to the access layer itself.
            List<string> devIds = SensorBaseInfoAccess.GetDevIdsBySensor(sensorType, usrGrpId);
            // With no matching devices the method returns null without querying any sensor data.
            if (devIds != null && devIds.Any())
            {
                if (sensorType == SensorType.Sensor_Ping)
                {
                    // Unlike the device-level reads, these calls return List<SensorEntity>
                    // directly, with no widening through ChildSensorsToSensors.
                    return SensorAccess<PingSensor>.Singleton.GetTopnLately(sens, devIds, field, count, ascending);
                }
                else if (sensorType == SensorType.Sensor_CPULoadPercent)
                {
                    return SensorAccess<CPULoadPercentSensor>.Singleton.GetTopnLately(sens, devIds, field, count, ascending);
                }
                else if (sensorType == SensorType.Sensor_MemoryFreeReal)
                {
                    return SensorAccess<MemoryFreeRealSensor>.Singleton.GetTopnLately(sens, devIds, field, count, ascending);
                }
                else if (sensorType == SensorType.Sensor_PortTraffic)
                {
                    return SensorAccess<PortTrafficSensor>.Singleton.GetTopnLately(sens, devIds, field, count, ascending);
                }
                else if (sensorType == SensorType.Sensor_WirelessAccessPointsInfo)
                {
                    return SensorAccess<WirelessAccessPointsInfoSensor>.Singleton.GetTopnLately(sens, devIds, field, count, ascending);
                }
                else if (sensorType == SensorType.Sensor_WirelessClientsInfo)
                {
                    return SensorAccess<WirelessClientsInfoSensor>.Singleton.GetTopnLately(sens, devIds, field, count, ascending);
                }
                else if (sensorType == SensorType.Sensor_WLANUtilizationBytes)
                {
                    return SensorAccess<WLANUtilizationBytesSensor>.Singleton.GetTopnLately(sens, devIds, field, count, ascending);
                }
                else if (sensorType == SensorType.Sensor_WLANUtilizationPackets)
                {
                    return SensorAccess<WLANUtilizationPacketsSensor>.Singleton.GetTopnLately(sens, devIds, field, count, ascending);
                }
                else if (sensorType == SensorType.Sensor_ErrorPackets)
                {
                    return SensorAccess<ErrorPacketSensor>.Singleton.GetTopnLately(sens, devIds, field, count, ascending);
                }
            }
            // Also reached for Sensor_WirelessErrorPackets, Sensor_HTTP, Sensor_SNMP,
            // Sensor_Syslog and Sensor_Trap, which have no branch in this chain.
            return null;
        }

        #region 保存Sensor数据
        /// <summary>
        /// 保存sensor记录，检查采样结果
        /// </summary>
        /// <param name="sensor">内部会调用update监测结果方法</param>
        public static void SaveSensor(List<Sensor> sensor,SensorType sensorType)
        {
            // The same List<Sensor> goes to whichever typed SensorAccess matches, and the element
            // types are not checked here. Sensor_Syslog and Sensor_Trap have no branch, so their
            // samples are not saved through this method.
            if (sensorType == SensorType.Sensor_Ping)
            {
                SensorAccess<PingSensor>.Singleton.SaveSensorDatas(sensor);
            }
            else if (sensorType == SensorType.Sensor_CPULoadPercent)
            {
                SensorAccess<CPULoadPercentSensor>.Singleton.SaveSensorDatas(sensor);
            }
            else if (sensorType == SensorType.Sensor_MemoryFreeReal)
            {
                SensorAccess<MemoryFreeRealSensor>.Singleton.SaveSensorDatas(sensor);
            }
            else if (sensorType == SensorType.Sensor_PortTraffic)
            {
                SensorAccess<PortTrafficSensor>.Singleton.SaveSensorDatas(sensor);
            }
            else if (sensorType == SensorType.Sensor_WirelessAccessPointsInfo)
            {
                SensorAccess<WirelessAccessPointsInfoSensor>.Singleton.SaveSensorDatas(sensor);
            }
            else if (sensorType == SensorType.Sensor_WirelessClientsInfo)
            {
                SensorAccess<WirelessClientsInfoSensor>.Singleton.SaveSensorDatas(sensor);
            }
            else if (sensorType == SensorType.Sensor_WLANUtilizationBytes)
            {
                SensorAccess<WLANUtilizationBytesSensor>.Singleton.SaveSensorDatas(sensor);
            }
            else if (sensorType == SensorType.Sensor_WLANUtilizationPackets)
            {
                SensorAccess<WLANUtilizationPacketsSensor>.Singleton.SaveSensorDatas(sensor);
            }
            else if (sensorType == SensorType.Sensor_WirelessErrorPackets)
            {
                SensorAccess<WirelessErrorPacketSensor>.Singleton.SaveSensorDatas(sensor);
            }
            else if (sensorType == SensorType.Sensor_ErrorPackets)
            {
                SensorAccess<ErrorPacketSensor>.Singleton.SaveSensorDatas(sensor);
            }
            else if (sensorType == SensorType.Sensor_HTTP || sensorType == SensorType.Sensor_SNMP)
            {
                SensorAccess<CustomSensor>.Singleton.SaveSensorDatas(sensor);
            }
        }
        #endregion

        #region Sensor按指定粒度聚合

        /// <summary>
        /// 搜索SensorType的指定设备某段时间采样数据聚合统计值
        /// </summary>
        /// <param name="sensorType"></param>
        /// <param name="devId"></param>
        /// <param name="startTime">起始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="merge">聚合粒度</param>
        /// <returns></returns>
        public static List<Sensor> SearchMergeData(SensorType sensorType, string devId, MergeType merge, DateTime startTime, DateTime endTime, string usrGrpId, string sensorId = "")
        {
            // Starts as an empty list, so an unfound method, an empty device id or a null invoke
            // result gives an empty list rather than null.
            List<Sensor> mergesensor = new List<Sensor>();
            // The mapping from sensor type to merge class is in GetSensorMergeAccessType.
            Type type = GetSensorMergeAccessType(sensorType);
            // Only a public static method named SearchMergeByDate is found; an instance method or
            // a different name leaves method null, and the empty list is returned.
            MethodInfo method = type.GetMethod("SearchMergeByDate", BindingFlags.Static | BindingFlags.Public);
            if (method != null && !string.IsNullOrEmpty(devId))
            {
                object[] param = new object[4];
                // The arguments are positional and must match the SearchMergeByDate signature of
                // the chosen class. Custom HTTP/SNMP merges take five values (startTime, endTime,
                // devId, sensorId, merge). All other types take four (startTime, endTime, devId,
                // merge).
                if (sensorType == SensorType.Sensor_SNMP || sensorType == SensorType.Sensor_HTTP)
                {
                    object[] param1 = new object[5];
                    param1[0] = startTime;
                    param1[1] = endTime;
                    param1[2] = devId;
                    param1[3] = sensorId;
                    param1[4] = merge;
                    param = param1;
                }
                else
                {
                    object[] param2 = new object[4];
                    param2[0] = startTime;
                    param2[1] = endTime;
                    param2[2] = devId;
                    param2[3] = merge;
                    param = param2;
                }
                // The target is null because the method is static. If the number or types of the
                // arguments do not match, MethodInfo.Invoke throws, and exceptions raised inside
                // the method arrive wrapped in a TargetInvocationException.
                object result = method.Invoke(null, param);
                if (result != null)
                {
                    // The object is cast back to the typed merge list for this sensor type; if
                    // that cast fails the result becomes null, not an empty list.
                    mergesensor = MergeChildSensorsToSensor(result, sensorType);
                }
            }
            // Callers get the merged rows widened to Sensor, an empty list, or null when the cast
            // in MergeChildSensorsToSensor failed.
            return mergesensor;
        }
        #endregion

        /// <summary>
        /// 获取最近一天半小时汇聚数据
        /// </summary>
        /// <returns></returns>
        public static List<Sensor> GetLatelyOneDayHalfHourMerge(string devId, SensorType sensorType, string sensorId = "")
        {
            // Returned empty when the method is not found, the device id is empty or the invoke
            // returns null.
            List<Sensor> sensors = new List<Sensor>();
            Type type = GetSensorMergeAccessType(sensorType);
            MethodInfo method = type.GetMethod("SearchMergeByDate", BindingFlags.Static | BindingFlags.Public);
            if (method != null && !string.IsNullOrEmpty(devId))
            {
                // The clock is read once, so both bounds of the window come from the same instant
                // and span exactly one day.
                DateTime now = DateTime.Now;
                // A window of the last 24 hours up to now at half-hour granularity. For example, if
                // it is called at 10:00, the range is 10:00 yesterday to 10:00 today. The custom
                // HTTP/SNMP merge takes the sensor id before the merge type, as in SearchMergeData.
                object[] param = new object[] 
                { 
                    now.AddDays(-1), 
                    now, 
                    devId, 
                    MergeType.Half
                };
                if (sensorType == SensorType.Sensor_SNMP || sensorType == SensorType.Sensor_HTTP)
                {
                    param = new object[] { now.AddDays(-1), now, devId, sensorId, MergeType.Half };
                }
                // Same reflective call, null-target invoke and cast as in SearchMergeData, so a
                // failed cast also gives null here.
                object result = method.Invoke(null, param);
                if (result != null)
                {
                    sensors = MergeChildSensorsToSensor(result, sensorType);
                }
            }
            return sensors;
        }

        #region 删除Sensor
        /// <summary>
        /// 根据设备Id，删除Sensor记录
        /// </summary>
        /// <param name="devId">设备Id</param>
        public static void DeleteSensorAsync(SensorType sensorType, string devId, string sensorId)
        {
            // WriteConcern.Unacknowledged makes the MongoDB driver send the delete without waiting
            // for a server reply, so server-side failures are not reported to the caller.
            DeleteSensor(sensorType, devId, sensorId, WriteConcern.Unacknowledged);
        }
        /// <summary>
        /// Only port traffic, error packets and the custom HTTP/SNMP types pass sensorId on; the
        /// other types delete by device id, with or without the sensor type.
        /// </summary>
        private static void DeleteSensor(SensorType sensorType, string devId, string sensorId, WriteConcern writeConcern = null)
        {
            // A null or empty device id deletes nothing.
            if (!string.IsNullOrEmpty(devId))
            {
                if (sensorType == SensorType.Sensor_Ping)
                {
                    SensorAccess<PingSensor>.Singleton.DeleteSensor(devId, sensorType, writeConcern);
                }
                else if (sensorType == SensorType.Sensor_CPULoadPercent)
                {
                    SensorAccess<CPULoadPercentSensor>.Singleton.DeleteSensor(devId, sensorType, writeConcern);
                }
                else if (sensorType == SensorType.Sensor_MemoryFreeReal)
                {
                    SensorAccess<MemoryFreeRealSensor>.Singleton.DeleteSensor(devId, sensorType, writeConcern);
                }
                else if (sensorType == SensorType.Sensor_PortTraffic)
                {
                    // Port traffic goes to PortTrafficSensorAccess instead of
                    // SensorAccess<PortTrafficSensor>, and that call also receives sensorId.
                    PortTrafficSensorAccess.DeleteSensorData(devId, sensorType, sensorId, writeConcern);
                }
                else if (sensorType == SensorType.Sensor_WirelessAccessPointsInfo)
                {
                    SensorAccess<WirelessAccessPointsInfoSensor>.Singleton.DeleteSensor(devId, sensorType, writeConcern);
                }
                else if (sensorType == SensorType.Sensor_WirelessClientsInfo)
                {
                    SensorAccess<WirelessClientsInfoSensor>.Singleton.DeleteSensor(devId, sensorType, writeConcern);
                }
                else if (sensorType == SensorType.Sensor_WLANUtilizationBytes)
                {
                    SensorAccess<WLANUtilizationBytesSensor>.Singleton.DeleteSensor(devId, sensorType, writeConcern);
                }
                else if (sensorType == SensorType.Sensor_WLANUtilizationPackets)
                {
                    SensorAccess<WLANUtilizationPacketsSensor>.Singleton.DeleteSensor(devId, sensorType, writeConcern);
                }
                else if (sensorType == SensorType.Sensor_ErrorPackets)
                {
                    // Error packets also use their own access class with sensorId, while wireless
                    // error packets below go through the generic SensorAccess.
                    ErrorPacketSensorAccess.DeleteSensorData(devId, sensorType, sensorId, writeConcern);
                }
                else if (sensorType == SensorType.Sensor_WirelessErrorPackets)
                {
                    SensorAccess<WirelessErrorPacketSensor>.Singleton.DeleteSensor(devId, sensorType, writeConcern);
                }
                else if (sensorType == SensorType.Sensor_Syslog)
                {
                    // Syslog and trap records are removed by device id through their own access
                    // classes, without the sensor type.
                    SyslogSensorAccess.DeleteByDevId(devId, writeConcern);
                }
                else if (sensorType == SensorType.Sensor_Trap)
                {
                    TrapSensorAccess.DeleteByDevId(devId, writeConcern);
                }
                else if (sensorType == SensorType.Sensor_HTTP || sensorType == SensorType.Sensor_SNMP)
                {
                    // Custom HTTP/SNMP data is deleted only when a sensor id is given; with an
                    // empty sensorId nothing is removed for these types.
                    if (!string.IsNullOrEmpty(sensorId))
                    {
                        CustomSensorAccess.DeleteSensorData(devId, sensorId, sensorType, writeConcern);
                    }
                }
            }
        }
        /// <summary>
        /// List counterpart of the single-device overload, using the same unacknowledged write
        /// concern.
        /// </summary>
        public static void DeleteSensorAsync(SensorType sensorType, List<string> devIds, string sensorId)
        {
            DeleteSensor(sensorType, devIds, sensorId, WriteConcern.Unacknowledged);
        }
        /// <summary>
        /// Routing matches the single-device DeleteSensor, but the generic SensorAccess deletes
        /// here take only the id list and the write concern, without the sensor type.
        /// </summary>
        private static void DeleteSensor(SensorType sensorType, List<string> devIds, string sensorId, WriteConcern writeConcern = null)
        {
            // A null or empty list deletes nothing, so no access class is called.
            if (devIds != null && devIds.Any())
            {
                if (sensorType == SensorType.Sensor_Ping)
                {
                    SensorAccess<PingSensor>.Singleton.DeleteSensor(devIds, writeConcern);
                }
                else if (sensorType == SensorType.Sensor_CPULoadPercent)
                {
                    SensorAccess<CPULoadPercentSensor>.Singleton.DeleteSensor(devIds, writeConcern);
                }
                else if (sensorType == SensorType.Sensor_MemoryFreeReal)
                {
                    SensorAccess<MemoryFreeRealSensor>.Singleton.DeleteSensor(devIds, writeConcern);
                }
                else if (sensorType == SensorType.Sensor_PortTraffic)
                {
                    PortTrafficSensorAccess.DeleteSensorData(devIds, sensorType, sensorId, writeConcern);
                }
                else if (sensorType == SensorType.Sensor_WirelessAccessPointsInfo)
                {
                    SensorAccess<WirelessAccessPointsInfoSensor>.Singleton.DeleteSensor(devIds, writeConcern);
                }
                else if (sensorType == SensorType.Sensor_WirelessClientsInfo)
                {
                    SensorAccess<WirelessClientsInfoSensor>.Singleton.DeleteSensor(devIds, writeConcern);
                }
                else if (sensorType == SensorType.Sensor_WLANUtilizationBytes)
                {
                    SensorAccess<WLANUtilizationBytesSensor>.Singleton.DeleteSensor(devIds, writeConcern);
                }
                else if (sensorType == SensorType.Sensor_WLANUtilizationPackets)
                {
                    SensorAccess<WLANUtilizationPacketsSensor>.Singleton.DeleteSensor(devIds, writeConcern);
                }
                else if (sensorType == SensorType.Sensor_ErrorPackets)
                {
                    ErrorPacketSensorAccess.DeleteSensorData(devIds, sensorType, sensorId, writeConcern);
                }
                else if (sensorType == SensorType.Sensor_WirelessErrorPackets)
                {
                    SensorAccess<WirelessErrorPacketSensor>.Singleton.DeleteSensor(devIds, writeConcern);
                }
                else if (sensorType == SensorType.Sensor_Syslog)
                {
                    SyslogSensorAccess.DeleteByDevId(devIds, writeConcern);
                }
                else if (sensorType == SensorType.Sensor_Trap)
                {
                    TrapSensorAccess.DeleteByDevId(devIds, writeConcern);
                }
                else if (sensorType == SensorType.Sensor_HTTP || sensorType == SensorType.Sensor_SNMP)
                {
                    // As in the single-device version, the custom types need a non-empty sensorId
                    // or nothing is deleted.
                    if (!string.IsNullOrEmpty(sensorId))
                    {
                        CustomSensorAccess.DeleteSensorData(devIds, sensorId, sensorType, writeConcern);
                    }
                }
            }
        }
        #endregion
        #region 获取分析类对象类型
        /// <summary>
        /// Maps only CPU load, port traffic, syslog and trap to their access classes; every other
        /// sensor type gives null.
        /// </summary>
        private static Type GetSensorAccessType(SensorType sensorType)
        {
            Type type = null;
            switch (sensorType)
            {
                case SensorType.Sensor_CPULoadPercent:
                    type = typeof(CPULoadPercentSensorAccess);
                    break;
                case SensorType.Sensor_PortTraffic:
                    type = typeof(PortTrafficSensorAccess);
                    break;
                case SensorType.Sensor_Syslog:
                    type = typeof(SyslogSensorAccess);
                    break;
                case SensorType.Sensor_Trap:
                    type = typeof(TrapSensorAccess);
                    break;
                default:
                    break;
            }
            return type;
        }
        //聚合类
        public static Type GetSensorMergeAccessType(SensorType sensorType)
        {
            // Stays null for types without a merge class, such as Sensor_Syslog and Sensor_Trap.
            Type type = null;
            switch (sensorType)
            {
                case SensorType.Sensor_CPULoadPercent:
                    type = typeof(CPULoadPercentSensorMergeAccess);
                    break;
                case SensorType.Sensor_MemoryFreeReal:
                    type = typeof(MemoryFreeRealSensorMergeAccess);
                    break;
                case SensorType.Sensor_Ping:
                    type = typeof(PingSensorMergeAccess);
                    break;
                case SensorType.Sensor_PortTraffic:
                    type = typeof(PortTrafficSensorMergeAccess);
                    break;
                case SensorType.Sensor_WirelessAccessPointsInfo:
                    type = typeof(WirelessAccessPointsInfoSensorMergeAccess);
                    break;
                case SensorType.Sensor_WirelessClientsInfo:
                    type = typeof(WirelessClientsInfoSensorMergeAccess);
                    break;
                case SensorType.Sensor_WLANUtilizationBytes:
                    type = typeof(WLANUtilizationBytesSensorMergeAccess);
                    break;
                case SensorType.Sensor_WLANUtilizationPackets:
                    type = typeof(WLANUtilizationPacketsSensorMergeAccess);
                    break;
                case SensorType.Sensor_ErrorPackets:
                    type = typeof(ErrorPacketSensorMergeAccess);
                    break;
                case SensorType.Sensor_WirelessErrorPackets:
                    type = typeof(WirelessErrorPacketSensorMergeAccess);
                    break;
                // HTTP and SNMP share CustomSensorMergeAccess, which matches the five-argument
                // list that both merge callers build for exactly these two types.
                case SensorType.Sensor_HTTP:
                    type = typeof(CustomSensorMergeAccess);
                    break;
                case SensorType.Sensor_SNMP:
                    type = typeof(CustomSensorMergeAccess);
                    break;
                default:
                    break;
            }
            return type;
        }
        #endregion

        /// <summary>
        /// Copies each element into a new List&lt;Sensor&gt;, because a List&lt;T&gt; cannot be
        /// used as a List&lt;Sensor&gt; directly even when T derives from Sensor. Null input gives
        /// null, an empty list gives an empty list, and the order is kept.
        /// </summary>
        public static List<Sensor> ChildSensorsToSensors<T>(List<T> objs) where T : Sensor
        {
            if (objs != null)
            {
                List<Sensor> senses = new List<Sensor>();
                foreach (T t in objs)
                {
                    senses.Add(t);
                }
                return senses;
            }
            return null;
        }
        /// <summary>
        /// 子类二次包装，避免emmit转型，目标类必须继承自Sensor
        /// </summary>
        /// <param name="result">Emit返回结果</param>
        /// <param name="sensorType">SensorType类型</param>
        /// <returns>Sensor父类型</returns>
        private static List<Sensor> MergeChildSensorsToSensor(object result, SensorType sensorType)
        {
            if (result != null)
            {
                List<Sensor> ret = null;
                // Each case must name the merge class whose list the chosen SearchMergeByDate
                // returns. For example, a Ping result must be a List<PingSensorMerge>; otherwise
                // the as cast yields null and so does the method.
                switch (sensorType)
                {
                    case SensorType.Sensor_CPULoadPercent:
                        ret = ChildSensorsToSensors<CPULoadPercentSensorMerge>(result as List<CPULoadPercentSensorMerge>);
                        break;
                    case SensorType.Sensor_MemoryFreeReal:
                        ret = ChildSensorsToSensors<MemoryFreeRealSensorMerge>(result as List<MemoryFreeRealSensorMerge>);
                        break;
                    case SensorType.Sensor_Ping:
                        ret = ChildSensorsToSensors<PingSensorMerge>(result as List<PingSensorMerge>);
                        break;
                    case SensorType.Sensor_PortTraffic:
                        ret = ChildSensorsToSensors<PortTrafficSensorMerge>(result as List<PortTrafficSensorMerge>);
                        break;
                    case SensorType.Sensor_WirelessAccessPointsInfo:
                        ret = ChildSensorsToSensors<WirelessAccessPointsInfoSensorMerge>(result as List<WirelessAccessPointsInfoSensorMerge>);
                        break;
                    case SensorType.Sensor_WirelessClientsInfo:
                        ret = ChildSensorsToSensors<WirelessClientsInfoSensorMerge>(result as List<WirelessClientsInfoSensorMerge>);
                        break;
                    case SensorType.Sensor_WLANUtilizationBytes:
                        ret = ChildSensorsToSensors<WLANUtilizationBytesSensorMerge>(result as List<WLANUtilizationBytesSensorMerge>);
                        break;
                    case SensorType.Sensor_WLANUtilizationPackets:
                        ret = ChildSensorsToSensors<WLANUtilizationPacketsSensorMerge>(result as List<WLANUtilizationPacketsSensorMerge>);
                        break;
                    case SensorType.Sensor_ErrorPackets:
                        ret = ChildSensorsToSensors<ErrorPacketSensorMerge>(result as List<ErrorPacketSensorMerge>);
                        break;
                    case SensorType.Sensor_WirelessErrorPackets:
                        ret = ChildSensorsToSensors<WirelessErrorPacketSensorMerge>(result as List<WirelessErrorPacketSensorMerge>);
                        break;
                    case SensorType.Sensor_HTTP:
                        ret = ChildSensorsToSensors<CustomSensorMerge>(result as List<CustomSensorMerge>);
                        break;
                    case SensorType.Sensor_SNMP:
                        ret = ChildSensorsToSensors<CustomSensorMerge>(result as List<CustomSensorMerge>);
                        break;
                    // Types without a merge class fall through with ret still null.
                    default:
                        break;
                }
                return ret;
            }
            // Only reached when the invoke result passed in is null.
            return null;
        }
    }
}
