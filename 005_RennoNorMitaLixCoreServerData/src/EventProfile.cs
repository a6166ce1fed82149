/*
 * Defines three shapes of an event profile. EventProfile is the stored policy: sensor type,
 * monitoring cycle, unit, protocol, parameters and whether it is the default. EventProfileInfo
 * carries the same fields except CycleToSecond and adds the full list of event rules.
 * EventProfileView is a list row: it drops Para, and adds counts of rules and devices, three
 * severity flags, the SNMP version and the event value type.
 */
using System;
using System.Collections.Generic;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 事件策略
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class EventProfile
    {
        /// <summary>
        /// string类型的_id（Mongo ObjectId）
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string _id { get; set; }
        /// <summary>
        /// 策略名称
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Name { get; set; }
        /// <summary>
        /// 策略说明
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Description { get; set; }
        /// <summary>
        /// 传感器类型
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public SensorType SensorType { get; set; }
        /// <summary>
        /// 监控周期
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int MonitorCycle { get; set; }
        /// <summary>
        /// 是否默认策略
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool IsDefaultProfile { get; set; }
        /// <summary>
        /// 单位
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Unit { get; set; }
        /// <summary>
        /// 协议
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Protocol { get; set; }
        /// <summary>
        /// 适用范围
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string SuitableFor { get; set; }
        /// <summary>
        /// 参数
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Para { get; set; }
        /// <summary>
        /// 周期是否换算为秒
        /// </summary>
        public bool CycleToSecond { get; set; }
    }

    /// <summary>
    /// 事件策略信息（包含事件规则）
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class EventProfileInfo
    {
        /// <summary>
        /// Holds the same value as EventProfile._id for the profile being described.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string _id { get; set; }
        [System.Runtime.Serialization.DataMember]
        public string Name { get; set; }
        [System.Runtime.Serialization.DataMember]
        public string Description { get; set; }
        [System.Runtime.Serialization.DataMember]
        public SensorType SensorType { get; set; }
        /// <summary>
        /// Same cycle value as on EventProfile. This shape has no CycleToSecond flag, so it carries
        /// no sign of whether the cycle is in seconds.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int MonitorCycle { get; set; }
        /// <summary>
        /// 事件规则列表
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public List<EventSettingBase> EventSettingInfo { get; set; }
        /// <summary>
        /// Copied from EventProfile and carried unchanged.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool IsDefaultProfile { get; set; }
        [System.Runtime.Serialization.DataMember]
        public string SuitableFor { get; set; }
        [System.Runtime.Serialization.DataMember]
        public string Unit { get; set; }
        [System.Runtime.Serialization.DataMember]
        public string Protocol { get; set; }
        /// <summary>
        /// Free-form parameter text, passed through as a string.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Para { get; set; }
    }

    /// <summary>
    /// 事件策略的显示信息
    /// </summary>
    public class EventProfileView
    {
        /// <summary>
        /// Holds the profile id, so a view row can be matched back to its EventProfile.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string _id { get; set; }
        [System.Runtime.Serialization.DataMember]
        public string Name { get; set; }
        [System.Runtime.Serialization.DataMember]
        public string Description { get; set; }
        [System.Runtime.Serialization.DataMember]
        public SensorType SensorType { get; set; }
        /// <summary>
        /// Monitoring cycle shown as stored, with no unit conversion.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int MonitorCycle { get; set; }
        /// <summary>
        /// 规则数量
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int RuleCount { get; set; }
        [System.Runtime.Serialization.DataMember]
        public bool IsDefaultProfile { get; set; }
        [System.Runtime.Serialization.DataMember]
        public string SuitableFor { get; set; }
        /// <summary>
        /// 设备数量
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int DevCount { get; set; }
        /// <summary>
        /// Critical, Warning and Info are independent booleans, one per severity level, so any
        /// combination can be set.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool Critical { get; set; }
        [System.Runtime.Serialization.DataMember]
        public bool Warning { get; set; }
        [System.Runtime.Serialization.DataMember]
        public bool Info { get; set; }
        /// <summary>
        /// SNMP version of the profile, which EventProfile and EventProfileInfo do not carry.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public SNMPVersion SnmpVersion { get; set; }
        [System.Runtime.Serialization.DataMember]
        public string Unit { get; set; }
        [System.Runtime.Serialization.DataMember]
        public string Protocol { get; set; }
        /// <summary>
        /// The value type of the event. TempTaskAccess.SetTaskResult checks this type for Number
        /// before it validates a result as an integer.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public EventValueType ValueType { get; set; }
    }
}
