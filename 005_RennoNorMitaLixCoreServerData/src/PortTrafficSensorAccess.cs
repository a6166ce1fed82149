/*
 * Provides data access for port traffic samples, along with data-contract types for event settings
 * and for web status. PortTrafficSensorAccess binds a static handle to the Snr_PortTraffic_Real
 * collection in its static constructor. GetTrafficSensor, which is marked obsolete, matches those
 * records in memory against devId_ifIndex keys. Both DeleteSensorData overloads pass deletion to
 * the shared SensorAccess<PortTrafficSensor> singleton. EventSettingBase holds the comparison
 * settings, and EventSetting adds the field, value, repeat and level data for one rule.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using MongoDB.Driver;
using MongoDB.Driver.Linq;

namespace RennoNor.MitaLix.CoreServerData
{
    public class PortTrafficSensorAccess
    {
        static MongoCollection<PortTrafficSensor> dataCollection;

        /// <summary>
        /// Lists the day, half-hour, real-time and two-hour traffic collection names; of these,
        /// only the real-time one is bound to dataCollection.
        /// </summary>
        private static List<string> tblNames = new List<string> {
            "Snr_PortTraffic_Day",
            "Snr_PortTraffic_HalfHour",
            "Snr_PortTraffic_Real",
            "Snr_PortTraffic_TwoHour"
        };

        static PortTrafficSensorAccess()
        {
            SetDataCollection();
        }

        public static void SetDataCollection()
        {
            // Bound to the real-time table, so GetTrafficSensor reads raw samples, not merged
            // ones.
            dataCollection = DataBaseConfig.DataBase.GetCollection<PortTrafficSensor>("Snr_PortTraffic_Real");
        }
        
        /// <summary>
        /// 获取端口流量信息
        /// </summary>
        /// <returns>Dic Item's key : devId_ifIndex</returns>
        [Obsolete]
        public static Dictionary<string, PortTrafficSensor> GetTrafficSensor(List<string> idPortStrs)
        {
            if (idPortStrs == null || !idPortStrs.Any())
            {
                return null;
            }

            Dictionary<string, PortTrafficSensor> ret = new Dictionary<string, PortTrafficSensor>();
            // Loads every sample in the real-time collection and filters afterwards, so the cost
            // grows with the size of the table, not with the number of keys requested.
            var querySensor = dataCollection.AsQueryable();
            List<PortTrafficSensor> sensors = MongoDBOP.DBToList(querySensor);
            if (sensors != null && sensors.Any())
            {
                string keyTemp;
                foreach (var sensor in sensors)
                {
                    // Builds the key as DevId_ifIndex: DevId "d1" with ifIndex 3 gives "d1_3". The
                    // caller's strings must match this exactly.
                    keyTemp = string.Format("{0}_{1}", sensor.DevId, sensor.ifIndex);
                    // The ContainsKey check keeps the first sample seen for each port. Several
                    // samples for one port therefore never cause a duplicate-key Add.
                    if (idPortStrs.Contains(keyTemp) && !ret.ContainsKey(keyTemp))
                    {
                        ret.Add(keyTemp, sensor);
                    }
                }
            }
            // Returns an empty dictionary, not null, when the table is empty or no key matches.
            return ret;
        }

        /// <summary>
        /// Deletes the samples of the device from the real-time and merged tables.
        /// </summary>
        public static void DeleteSensorData(string devId, SensorType sensorType, string sensorId, WriteConcern writeConcern)
        {
            // Passes devId, sensorType and the write concern to the singleton, which performs the
            // delete.
            SensorAccess<PortTrafficSensor>.Singleton.DeleteSensor(devId, sensorType, writeConcern);
        }

        /// <summary>
        /// Deletes the samples of these devices from the real-time and merged tables.
        /// </summary>
        public static void DeleteSensorData(List<string> devIds, SensorType sensorType, string sensorId, WriteConcern writeConcern)
        {
            // This overload passes only the device id list and the write concern to the singleton.
            SensorAccess<PortTrafficSensor>.Singleton.DeleteSensor(devIds, writeConcern);
        }
    }

    /// <summary>
    /// KnownType lets a DataContract serializer accept EventSetting, EventSettingTrap or
    /// EventSettingSyslog instances wherever EventSettingBase is the declared type.
    /// </summary>
    [DataContract]
    [KnownType(typeof(EventSetting))]
    [KnownType(typeof(EventSettingTrap))]
    [KnownType(typeof(EventSettingSyslog))]
    public class EventSettingBase
    {
        /// <summary>
        /// ID
        /// </summary>
        [DataMember]
        public string _id { get; set; }

        /// <summary>
        /// 值类型（绝对值，比率(变化量/t1-t0)）
        /// </summary>
        [DataMember]
        public EventValueType ValueType { get; set; }

        /// <summary>
        /// 事件等级生效（修改为是否存在Event），如不生效就不判断比较
        /// </summary>
        [DataMember]
        public bool EventLevelStatus { get; set; }

        /// <summary>
        /// 比较操作符（枚举）
        /// </summary>
        [DataMember]
        public CompareExpressionType Expression { get; set; }
    }

    /// <summary>
    /// Extends the base comparison settings with the sensor field to test, the threshold value and
    /// the repeat and escalation counts. SettingValue is typed object, so it can hold whatever
    /// value the rule compares against.
    /// </summary>
    [DataContract]
    public class EventSetting : EventSettingBase
    {
        /// <summary>
        /// 接口字段属性（如端口丢弃字段(InDiscards,InDiscardsBps,InDiscardsPps,InDiscardsNew,InDiscardsBpsNew,InDiscardsPpsNew,InDiscardsErrorPercent,OutDiscards,OutDiscardsBps,OutDiscardsPps,OutDiscardsNew,OutDiscardsBpsNew,OutDiscardsPpsNew,OutDiscardsErrorPercent)）
        /// </summary>
        [DataMember]
        public string SensorField { get; set; }

        /// <summary>
        /// 值
        /// </summary>
        [DataMember]
        public object SettingValue { get; set; }

        /// <summary>
        /// 事件重复次数
        /// </summary>
        [DataMember]
        public int RepeatTimes { get; set; }

        /// <summary>
        /// 事件未解除提醒/否
        /// </summary>
        [DataMember]
        public bool EscStatus { get; set; }

        /// <summary>
        /// 事件未解除重复次数
        /// </summary>
        [DataMember]
        public int EscRepeatTimes { get; set; }

        /// <summary>
        /// 事件等级
        /// </summary>
        [DataMember]
        public EventLevelType EventLevel { get; set; }
    }

    /// <summary>
    /// Web状态
    /// </summary>
    public class WebStatusEntity
    {
        /// <summary>
        /// 启用HTTP
        /// </summary>
        public bool? WebStatus { get; set; }

        /// <summary>
        /// 端口
        /// </summary>
        public int Port { get; set; }
    }
}
