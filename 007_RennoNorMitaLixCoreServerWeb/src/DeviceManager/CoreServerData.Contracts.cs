/*
 * Defines the data types the web site exchanges with the service under the CoreServerData contract
 * namespace; one, EventCycleSetting, uses another namespace. DataContractSerializer matches each
 * class and enum by its explicit contract Name and Namespace, so renaming a C# type is harmless
 * but changing those attributes breaks the exchange. Each [DataMember] property travels under its
 * own name, and enums travel by member name, so renaming either breaks it too. Base types list
 * their subclasses with KnownType, so lists and fields typed by the base keep the real subclass. A
 * member absent from a message keeps its default: null, zero, false or DateTime.MinValue.
 */
namespace RennoNor.MitaLix.CoreServerWeb.DeviceManager
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Members travel by name, so Loacl must stay spelled as it is to match the service. An unset
    /// AccountType field reads Loacl, the member with value 0.
    /// </summary>
    [DataContract(Name = "AccountType", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    public enum AccountType
    {
        [EnumMember] Loacl,
        [EnumMember] OpenID,
    }

    [DataContract(Name = "ApDiscoverIPConfigEntity", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [Serializable]
    public partial class ApDiscoverIPConfigEntity
    {
        [DataMember] public string PollIpAddress { get; set; }
        /// <summary>
        /// Numeric companion of the text address above. Nothing here derives one from the other, so
        /// whoever fills the entity must keep them in step.
        /// </summary>
        [DataMember] public long SortIP { get; set; }
        [DataMember] public string PollIPStatus { get; set; }
        [DataMember] public string IPPollRowStatus { get; set; }
    }

    [DataContract(Name = "ApDiscoveryVlanConfigEntity", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [Serializable]
    public partial class ApDiscoveryVlanConfigEntity
    {
        [DataMember] public string L2DiscoveryVlanId { get; set; }
        /// <summary>
        /// Stored as an int beside the string VLAN id, so a number is available for ordering the
        /// rows. Whoever fills the entity must keep the two consistent.
        /// </summary>
        [DataMember] public int SortVlanId { get; set; }
        [DataMember] public string L2DiscoveryVlanRowStatus { get; set; }
    }

    [DataContract(Name = "ApDiscoveryVlanConfigInfoEntity", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [Serializable]
    public partial class ApDiscoveryVlanConfigInfoEntity
    {
        [DataMember] public string _id { get; set; }
        [DataMember] public string DeviceId { get; set; }
        [DataMember] public bool L2DiscoveryMode { get; set; }
        /// <summary>
        /// Null when the message omits it, since DataContractSerializer runs no constructor, so
        /// readers must check before looping.
        /// </summary>
        [DataMember] public List<ApDiscoveryVlanConfigEntity> ApDiscoveryVlanConfigList { get; set; }
    }

    [DataContract(Name = "BakScript", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [Serializable]
    public partial class BakScript
    {
        [DataMember] public string _id { get; set; }
        [DataMember] public string Content { get; set; }
    }

    /// <summary>
    /// Values run 0 to 3 in the listed order. An EventSettingBase whose Expression was never set
    /// reads GE.
    /// </summary>
    [DataContract(Name = "CompareExpressionType", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    public enum CompareExpressionType
    {
        [EnumMember] GE,
        [EnumMember] LE,
        [EnumMember] Equal,
        [EnumMember] Like,
    }

    [DataContract(Name = "ConfigBackup", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [Serializable]
    public partial class ConfigBackup
    {
        [DataMember] public string _id { get; set; }
        [DataMember] public string DevId { get; set; }
        /// <summary>
        /// DateTime members such as this one are not nullable, so an unset one reads
        /// DateTime.MinValue rather than null.
        /// </summary>
        [DataMember] public DateTime CreateTime { get; set; }
        [DataMember] public string FileName { get; set; }
        [DataMember] public string Description { get; set; }
        [DataMember] public string MD5 { get; set; }
        [DataMember] public bool Manual { get; set; }
    }

    [DataContract(Name = "CorePerformance", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [Serializable]
    public partial class CorePerformance
    {
        [DataMember] public double CPU { get; set; }
        [DataMember] public double TrafficRX { get; set; }
        [DataMember] public double TrafficTX { get; set; }
        /// <summary>
        /// Stored like the other readings, not computed from TrafficRX and TrafficTX. Nothing in
        /// this type keeps the three in step.
        /// </summary>
        [DataMember] public double TrafficTotal { get; set; }
        [DataMember] public double Bandwidth { get; set; }
        [DataMember] public double Memory { get; set; }
        [DataMember] public double FreeMegabytes { get; set; }
        [DataMember] public double FreePercent { get; set; }
        [DataMember] public DateTime ExecTime { get; set; }
        [DataMember] public string _id { get; set; }
    }

    [DataContract(Name = "CustomDash", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [Serializable]
    public partial class CustomDash
    {
        [DataMember] public string _id { get; set; }
        [DataMember] public string UsrGrpId { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string Description { get; set; }
        [DataMember] public DateTime CreateDate { get; set; }
    }

    [DataContract(Name = "CustomSensor", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [Serializable]
    public partial class CustomSensor : Sensor
    {
        [DataMember] public string SensorId { get; set; }
        /// <summary>
        /// Typed as object, so the serializer can carry a primitive value here. A value of any
        /// other type needs a known-type declaration, or serialization fails. IsNumber is a
        /// separate flag and nothing here ties it to the runtime type of Value.
        /// </summary>
        [DataMember] public object Value { get; set; }
        [DataMember] public bool IsNumber { get; set; }
    }

    [DataContract(Name = "DevAppendProp", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [Serializable]
    public partial class DevAppendProp
    {
        [DataMember] public string _id { get; set; }
        [DataMember] public string DeviceID { get; set; }
        [DataMember] public DateTime BuyDate { get; set; }
        [DataMember] public string Storeman { get; set; }
        /// <summary>
        /// Like BuyDate, this is a plain DateTime, so a record without it reads DateTime.MinValue.
        /// Callers cannot tell "not entered" apart except by testing for that value.
        /// </summary>
        [DataMember] public DateTime MaintainTerm { get; set; }
        [DataMember] public string ServiceVendor { get; set; }
        [DataMember] public string Linkman { get; set; }
        [DataMember] public string Memo { get; set; }
    }

    [DataContract(Name = "DevSensorProfileRelation", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [Serializable]
    public partial class DevSensorProfileRelation
    {
        [DataMember] public string _id { get; set; }
        [DataMember] public string DeviceID { get; set; }
        /// <summary>
        /// Port numbers here are int, while ReportInfo.DevPortList and ReportDevice.Ports hold
        /// uint, so moving ports between them needs a conversion. A negative int has no uint equal.
        /// </summary>
        [DataMember] public List<int> PortIndex { get; set; }
        [DataMember] public string UsrGrpId { get; set; }
        [DataMember] public string ProfileID { get; set; }
        /// <summary>
        /// Nullable, so null is a value distinct from every time and must be checked before use.
        /// </summary>
        [DataMember] public DateTime? LastMonitorTime { get; set; }
    }

    [DataContract(Name = "DiscoverListPara", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [Serializable]
    public partial class DiscoverListPara
    {
        /// <summary>
        /// DiscoverPara has these same five members plus _id, Name and PBSN, so code copying
        /// between the two must copy each member by hand.
        /// </summary>
        [DataMember] public SNMPVersion SnmpVersion { get; set; }
        [DataMember] public List<string> SNMPConfig { get; set; }
        [DataMember] public IPVersionType IPVersion { get; set; }
        [DataMember] public IPCoverageType CoverageType { get; set; }
        /// <summary>
        /// Free text. Nothing in this type checks it against CoverageType or IPVersion.
        /// </summary>
        [DataMember] public string IPPara { get; set; }
    }

    [DataContract(Name = "DiscoverPara", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [Serializable]
    public partial class DiscoverPara
    {
        [DataMember] public string _id { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string PBSN { get; set; }
        [DataMember] public SNMPVersion SnmpVersion { get; set; }
        [DataMember] public List<string> SNMPConfig { get; set; }
        [DataMember] public IPVersionType IPVersion { get; set; }
        [DataMember] public IPCoverageType CoverageType { get; set; }
        [DataMember] public string IPPara { get; set; }
    }

    /// <summary>
    /// Tree has value 0, so an unset Dock on TopoCanvas reads Tree.
    /// </summary>
    [DataContract(Name = "DockStyle", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    public enum DockStyle
    {
        [EnumMember] Tree,
        [EnumMember] Start,
    }

    [DataContract(Name = "EmailServerSettings", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [Serializable]
    public partial class EmailServerSettings
    {
        [DataMember] public string _id { get; set; }
        [DataMember] public string FromEmailAddress { get; set; }
        [DataMember] public string FromUsername { get; set; }
        [DataMember] public string FromPassword { get; set; }
        /// <summary>
        /// The authentication and SSL flags are independent booleans, and the port below is a plain
        /// int that reads 0 when absent.
        /// </summary>
        [DataMember] public bool IsNeedAuthentication { get; set; }
        [DataMember] public bool SSL { get; set; }
        [DataMember] public string EncodingType { get; set; }
        [DataMember] public string FromDisplayName { get; set; }
        [DataMember] public string SMTPServerHost { get; set; }
        [DataMember] public int SMTPServerPort { get; set; }
    }

    [DataContract(Name = "ErrorPacketSensor", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [Serializable]
    public partial class ErrorPacketSensor : Sensor
    {
        [DataMember] public int Index { get; set; }
        /// <summary>
        /// The Diff and Speed members are doubles while the counts are ints. Each is stored on its
        /// own, and nothing here derives one from another.
        /// </summary>
        [DataMember] public double TransmittedDiff { get; set; }
        [DataMember] public int Transmitted { get; set; }
        [DataMember] public double ReceivedDiff { get; set; }
        [DataMember] public int Received { get; set; }
        [DataMember] public double ReceivedSpeed { get; set; }
        [DataMember] public double TransmittedSpeed { get; set; }
    }

    [DataContract(Name = "EventProfileInfo", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [Serializable]
    public partial class EventProfileInfo
    {
        [DataMember] public string _id { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string Description { get; set; }
        [DataMember] public SensorType SensorType { get; set; }
        [DataMember] public int MonitorCycle { get; set; }
        /// <summary>
        /// Declared as EventSettingBase, so through the KnownType list on that class it can hold
        /// EventSetting, EventSettingTrap and EventSettingSyslog objects, each arriving with its
        /// real type. A reader must test each element's type before reaching the subclass members.
        /// </summary>
        [DataMember] public List<EventSettingBase> EventSettingInfo { get; set; }
        [DataMember] public bool IsDefaultProfile { get; set; }
        [DataMember] public string SuitableFor { get; set; }
        [DataMember] public string Unit { get; set; }
        [DataMember] public string Protocol { get; set; }
        [DataMember] public string Para { get; set; }
    }

    [DataContract(Name = "EventProfileView", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [Serializable]
    public partial class EventProfileView
    {
        /// <summary>
        /// A summary form of EventProfileInfo. It drops the EventSettingInfo list and Para, carries
        /// RuleCount and DevCount as plain numbers, and adds per-level flags, SnmpVersion and
        /// ValueType. None of these are recomputed here, so they are as fresh as the service made
        /// them.
        /// </summary>
        [DataMember] public string _id { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string Description { get; set; }
        [DataMember] public SensorType SensorType { get; set; }
        [DataMember] public int MonitorCycle { get; set; }
        [DataMember] public int RuleCount { get; set; }
        [DataMember] public bool IsDefaultProfile { get; set; }
        [DataMember] public string SuitableFor { get; set; }
        [DataMember] public int DevCount { get; set; }
        /// <summary>
        /// Three separate flags for the three event levels, so any mix of them can be set at once.
        /// </summary>
        [DataMember] public bool Critical { get; set; }
        [DataMember] public bool Warning { get; set; }
        [DataMember] public bool Info { get; set; }
        [DataMember] public SNMPVersion SnmpVersion { get; set; }
        [DataMember] public string Unit { get; set; }
        [DataMember] public string Protocol { get; set; }
        [DataMember] public EventValueType ValueType { get; set; }
    }

    [DataContract(Name = "EventSetting", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [Serializable]
    public partial class EventSetting : EventSettingBase
    {
        [DataMember] public string SensorField { get; set; }
        /// <summary>
        /// An object, so the same known-type rule as CustomSensor.Value holds: primitives travel,
        /// and other types must be declared.
        /// </summary>
        [DataMember] public object SettingValue { get; set; }
        [DataMember] public int RepeatTimes { get; set; }
        [DataMember] public bool EscStatus { get; set; }
        [DataMember] public int EscRepeatTimes { get; set; }
        [DataMember] public EventLevelType EventLevel { get; set; }
    }

    [DataContract(Name = "EventSettingBase", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [KnownType(typeof(EventSetting))]
    [KnownType(typeof(EventSettingTrap))]
    [KnownType(typeof(EventSettingSyslog))]
    [Serializable]
    public partial class EventSettingBase
    {
        [DataMember] public string _id { get; set; }
        /// <summary>
        /// EventValueType starts at 1, so a setting whose ValueType was never set reads 0, which
        /// names no member. Code switching on it should allow for that case.
        /// </summary>
        [DataMember] public EventValueType ValueType { get; set; }
        [DataMember] public bool EventLevelStatus { get; set; }
        [DataMember] public CompareExpressionType Expression { get; set; }
    }

    [DataContract(Name = "EventSettingTrap", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [Serializable]
    public partial class EventSettingTrap : EventSettingBase
    {
        [DataMember] public SNMPVersion Version { get; set; }
        /// <summary>
        /// Rules arrive in list order, and the list is null if the message omits it.
        /// </summary>
        [DataMember] public List<TrapRule> RuleList { get; set; }
    }

    /// <summary>
    /// Number is 1, so Bool is 2 and String is 3.
    /// </summary>
    [DataContract(Name = "EventValueType", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    public enum EventValueType
    {
        [EnumMember] Number = 1,
        [EnumMember] Bool,
        [EnumMember] String,
    }

    [DataContract(Name = "FileManage", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [Serializable]
    public partial class FileManage
    {
        [DataMember] public string _id { get; set; }
        [DataMember] public DateTime CreateTime { get; set; }
        [DataMember] public FileKind Kind { get; set; }
        [DataMember] public string FileId { get; set; }
        [DataMember] public string FileName { get; set; }
        /// <summary>
        /// A long, so file sizes above int's 2,147,483,647 bytes still fit.
        /// </summary>
        [DataMember] public long Length { get; set; }
        [DataMember] public string MD5 { get; set; }
        [DataMember] public string UsrGrpId { get; set; }
        [DataMember] public string Creator { get; set; }
        /// <summary>
        /// Lists of ids kept as plain strings. Nothing here checks that the ids exist or that the
        /// list has no duplicates.
        /// </summary>
        [DataMember] public List<string> DevIds { get; set; }
        [DataMember] public bool Locked { get; set; }
        [DataMember] public List<string> TaskIds { get; set; }
        [DataMember] public bool UserUpload { get; set; }
        [DataMember] public string Note { get; set; }
    }

    /// <summary>
    /// Range has value 0 and Subnet 1, so an unset CoverageType reads Range.
    /// </summary>
    [DataContract(Name = "IPCoverageType", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    public enum IPCoverageType
    {
        [EnumMember] Range,
        [EnumMember] Subnet,
    }

    [DataContract(Name = "InventoryDeviceData", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [Serializable]
    public partial class InventoryDeviceData
    {
        [DataMember] public string _id { get; set; }
        [DataMember] public string ReportResultId { get; set; }
        [DataMember] public string DevId { get; set; }
        [DataMember] public string IP { get; set; }
        /// <summary>
        /// A string here, unlike the long SortIP of ApDiscoverIPConfigEntity. Any ordering on it is
        /// text ordering, so its format decides the sort.
        /// </summary>
        [DataMember] public string SortIP { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string ProductName { get; set; }
        [DataMember] public string Model { get; set; }
        [DataMember] public string MAC { get; set; }
        [DataMember] public DeviceRunStatus RunStatus { get; set; }
        [DataMember] public bool Managed { get; set; }
        [DataMember] public bool Dependency { get; set; }
        [DataMember] public bool Identify { get; set; }
        /// <summary>
        /// A nullable bool, so null is a third state beside true and false. SortRO below is a
        /// separate int and is not derived from it here.
        /// </summary>
        [DataMember] public Nullable<bool> IsRO { get; set; }
        [DataMember] public bool IsCustom { get; set; }
        [DataMember] public string FWVersion { get; set; }
        [DataMember] public string OID { get; set; }
        [DataMember] public int SortRO { get; set; }
        [DataMember] public string HWVersion { get; set; }
        [DataMember] public string SerialNumber { get; set; }
        /// <summary>
        /// Dictionary keys are unique, so one key can map to only one value. A second entry with
        /// the same key would fail when the dictionary is filled.
        /// </summary>
        [DataMember] public Dictionary<string, string> DeviceGroup { get; set; }
        [DataMember] public DateTime DiscoverTime { get; set; }
        [DataMember] public string DevL1Class { get; set; }
        [DataMember] public string PBSN { get; set; }
        [DataMember] public string ProbeMAC { get; set; }
        [DataMember] public string ProbeName { get; set; }
        [DataMember] public string ProbeLocation { get; set; }
        [DataMember] public string ProbeIP { get; set; }
    }

    /// <summary>
    /// SendEmail has value 0 and ExecuteScript 1.
    /// </summary>
    [DataContract(Name = "NotificationType", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    public enum NotificationType
    {
        [EnumMember] SendEmail,
        [EnumMember] ExecuteScript,
    }

    [DataContract(Name = "OpenIDProvider", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [Serializable]
    public partial class OpenIDProvider
    {
        [DataMember] public string _id { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string Url { get; set; }
        [DataMember] public string Abbreviation { get; set; }
    }

    [DataContract(Name = "PanelCanvas", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [Serializable]
    public partial class PanelCanvas : CanvasBase
    {
    }

    [DataContract(Name = "PermDevice", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [Serializable]
    public partial class PermDevice : DeviceBase
    {
        /// <summary>
        /// PermDevice is listed as a KnownType on DeviceBase, so a PermDevice sent where DeviceBase
        /// is declared keeps these extra members.
        /// </summary>
        [DataMember] public bool ForbidAutoMng { get; set; }
        [DataMember] public bool Managed { get; set; }
        [DataMember] public bool Identified { get; set; }
        [DataMember] public DeviceRunStatus RunStatus { get; set; }
        [DataMember] public string uip { get; set; }
    }

    [DataContract(Name = "PortInfo", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [Serializable]
    public partial class PortInfo
    {
        [DataMember] public string _id { get; set; }
        [DataMember] public string DeviceID { get; set; }
        /// <summary>
        /// The names follow the columns of the SNMP interface table. Status codes stay raw ints
        /// rather than enums, and ifLastChange is kept as text, not as a time.
        /// </summary>
        [DataMember] public int ifIndex { get; set; }
        [DataMember] public string ifDescr { get; set; }
        [DataMember] public string ifPhysAddress { get; set; }
        [DataMember] public int ifAdminStatus { get; set; }
        [DataMember] public int ifOperStatus { get; set; }
        [DataMember] public string ifLastChange { get; set; }
        [DataMember] public string ifName { get; set; }
        [DataMember] public int ifConnectorPresent { get; set; }
        /// <summary>
        /// A long, so interface speeds above int's 2,147,483,647 fit.
        /// </summary>
        [DataMember] public long ifSpeed { get; set; }
    }

    [DataContract(Name = "PortStatus", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [Serializable]
    public partial class PortStatus
    {
        [DataMember] public int Index { get; set; }
        /// <summary>
        /// A nullable bool, so null is a state distinct from true and false.
        /// </summary>
        [DataMember] public bool? Status { get; set; }
    }

    [DataContract(Name = "Profile", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [Serializable]
    public partial class Profile
    {
        [DataMember] public string _id { get; set; }
        [DataMember] public string ProfileName { get; set; }
        [DataMember] public string TmpId { get; set; }
        [DataMember] public string UsrGrpId { get; set; }
        /// <summary>
        /// Both keys and values are object, so every key and value type must be a primitive or a
        /// declared known type for the dictionary to serialize.
        /// </summary>
        [DataMember] public Dictionary<object, object> Content { get; set; }
        [DataMember] public string Description { get; set; }
        [DataMember] public DateTime CreateTime { get; set; }
        [DataMember] public List<string> OIDS { get; set; }
    }

    [DataContract(Name = "ProfileView", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [Serializable]
    public partial class ProfileView
    {
        /// <summary>
        /// Profile without TmpId, UsrGrpId, Content and OIDS, so a list of these carries no profile
        /// content.
        /// </summary>
        [DataMember] public string _id { get; set; }
        [DataMember] public string ProfileName { get; set; }
        [DataMember] public string Description { get; set; }
        [DataMember] public DateTime CreateTime { get; set; }
    }

    [DataContract(Name = "Rank", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [Serializable]
    public partial class Rank
    {
        [DataMember] public string _id { get; set; }
        [DataMember] public string PanelId { get; set; }
        [DataMember] public string Name { get; set; }
        /// <summary>
        /// A plain int. Nothing here keeps Index values unique or contiguous.
        /// </summary>
        [DataMember] public int Index { get; set; }
    }

    [DataContract(Name = "RegionPosition", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [Serializable]
    public partial class RegionPosition
    {
        [DataMember] public string _id { get; set; }
        [DataMember] public RegionKind Kind { get; set; }
        [DataMember] public List<string> Regions { get; set; }
        [DataMember] public string AttachId { get; set; }
    }

    [DataContract(Name = "ReportInfo", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [Serializable]
    public partial class ReportInfo
    {
        [DataMember] public string _id { get; set; }
        [DataMember] public string Name { get; set; }
        /// <summary>
        /// StartTime and EndTime are nullable and may be null, while ExecDate below is a plain
        /// DateTime that reads DateTime.MinValue when absent.
        /// </summary>
        [DataMember] public DateTime? StartTime { get; set; }
        [DataMember] public DateTime? EndTime { get; set; }
        [DataMember] public string DateRange { get; set; }
        [DataMember] public string ExecTime { get; set; }
        /// <summary>
        /// A DateTime here but a string on Task, so moving a value between ReportInfo and its
        /// TaskInfo needs a conversion.
        /// </summary>
        [DataMember] public DateTime ExecDate { get; set; }
        [DataMember] public TaskState State { get; set; }
        [DataMember] public ReportEffectPeriod ReportEffect { get; set; }
        [DataMember] public DataTimeSpan TimeSpan { get; set; }
        [DataMember] public int ActiveSpan { get; set; }
        [DataMember] public List<string> DevList { get; set; }
        /// <summary>
        /// Ports per device key as uint lists, matching ReportDevice.Ports but not the int lists of
        /// DevSensorProfileRelation.PortIndex.
        /// </summary>
        [DataMember] public Dictionary<string, List<uint>> DevPortList { get; set; }
        [DataMember] public int DevCount { get; set; }
        [DataMember] public string Description { get; set; }
        [DataMember] public DateTime ChangeStateTime { get; set; }
        [DataMember] public DateTime CreateTime { get; set; }
        [DataMember] public string Creator { get; set; }
        /// <summary>
        /// IsRecurrent, IsLimitRecurrent and LimitRecurrentDate are stored separately.
        /// LimitRecurrentDate is a plain DateTime, so it reads DateTime.MinValue whenever it was
        /// never set.
        /// </summary>
        [DataMember] public bool IsRecurrent { get; set; }
        [DataMember] public bool DisplayModelTable { get; set; }
        [DataMember] public bool DisplayModelChart { get; set; }
        [DataMember] public MergeType MergeType { get; set; }
        [DataMember] public bool IsLimitRecurrent { get; set; }
        [DataMember] public DateTime LimitRecurrentDate { get; set; }
        [DataMember] public bool IsDelete { get; set; }
        [DataMember] public ReportKind Kind { get; set; }
        [DataMember] public List<StatisticType> StatisticTypeList { get; set; }
        [DataMember] public string UsrGrpId { get; set; }
        [DataMember] public GroupByKind GroupBy { get; set; }
        /// <summary>
        /// Holds a whole Task, which travels nested inside the report and is null if the message
        /// omits it.
        /// </summary>
        [DataMember] public Task TaskInfo { get; set; }
    }

    [DataContract(Name = "ReportResultInfo", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [Serializable]
    public partial class ReportResultInfo
    {
        /// <summary>
        /// Repeats many ReportInfo members: name, time span, merge type, start and end, display
        /// flags, kind, group and device lists. Each is a separate copy, so a change to one object
        /// is not seen in the other.
        /// </summary>
        [DataMember] public string _id { get; set; }
        [DataMember] public string ReportId { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string GeneratorName { get; set; }
        [DataMember] public DataTimeSpan TimeSpan { get; set; }
        [DataMember] public MergeType MergeType { get; set; }
        [DataMember] public DateTime? StartTime { get; set; }
        [DataMember] public DateTime? EndTime { get; set; }
        [DataMember] public DateTime CreateTime { get; set; }
        [DataMember] public bool DisplayModelTable { get; set; }
        [DataMember] public bool DisplayModelChart { get; set; }
        [DataMember] public bool IsDelete { get; set; }
        [DataMember] public ReportKind Kind { get; set; }
        [DataMember] public string UsrGrpId { get; set; }
        [DataMember] public List<string> DevList { get; set; }
        [DataMember] public Dictionary<string, List<uint>> DevPortList { get; set; }
        [DataMember] public List<ReportDevice> ReportDevices { get; set; }
        /// <summary>
        /// Normal has value 0, so a result whose State was never set reads Normal.
        /// </summary>
        [DataMember] public ReportState State { get; set; }
    }

    [DataContract(Name = "Script", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [Serializable]
    public partial class Script
    {
        [DataMember] public string _id { get; set; }
        [DataMember] public string Name { get; set; }
        /// <summary>
        /// A list of strings here, while EventProfileInfo.SuitableFor is one string, so the two do
        /// not convert directly.
        /// </summary>
        [DataMember] public List<string> SuitableFor { get; set; }
        [DataMember] public string Content { get; set; }
        [DataMember] public DateTime CreateTime { get; set; }
        [DataMember] public string Description { get; set; }
        [DataMember] public string UsrGrpId { get; set; }
        [DataMember] public int UsedLevel { get; set; }
        [DataMember] public bool Hidden { get; set; }
    }

    [DataContract(Name = "SearchCondition", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [KnownType(typeof(TaskState))]
    [Serializable]
    public partial class SearchCondition
    {
        [DataMember] public string PropertyName { get; set; }
        /// <summary>
        /// Typed as object, and the class lists TaskState as a KnownType, so a TaskState value can
        /// travel here as well as primitives. Any other enum or class placed here must be declared
        /// the same way, or serialization fails.
        /// </summary>
        [DataMember] public object PropertyValue { get; set; }
        [DataMember] public OperatorType Operator { get; set; }
    }

    [DataContract(Name = "SubscribedRule", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [Serializable]
    public partial class SubscribedRule
    {
        [DataMember] public string AccountId { get; set; }
        [DataMember] public string WorkspaceId { get; set; }
        [DataMember] public string _id { get; set; }
        [DataMember] public bool IsEnabled { get; set; }
        /// <summary>
        /// Lists of enum values, null when absent. Nothing here removes duplicates.
        /// </summary>
        [DataMember] public List<SensorType> SensorTypeRules { get; set; }
        [DataMember] public List<EventLevelType> EventLevel { get; set; }
        [DataMember] public bool IsSubscribedByAdmin { get; set; }
        [DataMember] public string Description { get; set; }
    }

    [DataContract(Name = "SystemLog", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [Serializable]
    public partial class SystemLog : Log
    {
        /// <summary>
        /// Source is the only data member SystemLog adds to Log. The Message property below has no
        /// DataMember attribute, so it is never sent and is worked out again on every read.
        /// </summary>
        [DataMember] public LogSource Source { get; set; }

        /// <summary>
        /// The text of the System Log page's Message column, unencoded (the page's CSV reads it by this name).
        /// </summary>
        public string Message { get { return System.Web.HttpUtility.HtmlDecode(Common.CommonMethods.GetLogMessageByType(this)); } }
    }

    [DataContract(Name = "Task", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [Serializable]
    public partial class Task
    {
        [DataMember] public string _id { get; set; }
        [DataMember] public string TaskName { get; set; }
        [DataMember] public DateTime CreateTime { get; set; }
        [DataMember] public DateTime? StartTime { get; set; }
        [DataMember] public DateTime? EndTime { get; set; }
        [DataMember] public string ExecTime { get; set; }
        /// <summary>
        /// A string here, while ReportInfo.ExecDate is a DateTime, so the two do not convert
        /// directly.
        /// </summary>
        [DataMember] public string ExecDate { get; set; }
        /// <summary>
        /// Active has value 0 in TaskState, so a task whose State was never set reads Active.
        /// </summary>
        [DataMember] public TaskState State { get; set; }
        [DataMember] public EffectPeriod TaskEffect { get; set; }
        [DataMember] public TaskKind Kind { get; set; }
        [DataMember] public int ActiveSpan { get; set; }
        [DataMember] public string Description { get; set; }
        [DataMember] public string Creator { get; set; }
        [DataMember] public string UsrGrpId { get; set; }
        [DataMember] public TaskOutcomeStatus OutcomeStatus { get; set; }
        /// <summary>
        /// Null when absent, so readers must check before looping.
        /// </summary>
        [DataMember] public List<PingSensor> PingResult { get; set; }
        [DataMember] public bool Hidden { get; set; }
        [DataMember] public string Paras { get; set; }
        [DataMember] public EventLevelType EventLevel { get; set; }
    }

    /// <summary>
    /// Active is 0, Pause 1, Stop 2 and Finish 3, and they travel by these names.
    /// </summary>
    [DataContract(Name = "TaskState", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    public enum TaskState
    {
        [EnumMember] Active,
        [EnumMember] Pause,
        [EnumMember] Stop,
        [EnumMember] Finish,
    }

    [DataContract(Name = "TopoCanvas", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [Serializable]
    public partial class TopoCanvas : CanvasBase
    {
        [DataMember] public string BgUrl { get; set; }
        [DataMember] public DockStyle Dock { get; set; }
        [DataMember] public bool Auto { get; set; }
        [DataMember] public string CenterId { get; set; }
        /// <summary>
        /// A plain int with no range check here. CenterId above is a string id and may be null.
        /// </summary>
        [DataMember] public int Hop { get; set; }
    }

    [DataContract(Name = "TrapMap", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [Serializable]
    public partial class TrapMap
    {
        [DataMember] public string _id { get; set; }
        [DataMember] public string TrapOID { get; set; }
        [DataMember] public TrapOIDType TrapOIDType { get; set; }
        [DataMember] public string TrapOIDDesc { get; set; }
        /// <summary>
        /// String-to-string pairs with unique keys. The dictionary is null when the message omits
        /// it.
        /// </summary>
        [DataMember] public Dictionary<string, string> BindingVariableValueDic { get; set; }
        [DataMember] public bool IsDefault { get; set; }
        [DataMember] public bool Hidden { get; set; }
    }

    [DataContract(Name = "TrapRule", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [Serializable]
    public partial class TrapRule
    {
        [DataMember] public EventLevelType EventLevel { get; set; }
        [DataMember] public TrapGenericType GenericType { get; set; }
        [DataMember] public string MatchTrapOID { get; set; }
        [DataMember] public string MatchBindingVariable { get; set; }
        /// <summary>
        /// A separate flag for each rule, as on SyslogRule.
        /// </summary>
        [DataMember] public bool Wholeword { get; set; }
    }

    [DataContract(Name = "UserAccount", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [Serializable]
    public partial class UserAccount
    {
        [DataMember] public string _id { get; set; }
        [DataMember] public bool Online { get; set; }
        /// <summary>
        /// An unset Source reads Loacl, the AccountType member with value 0.
        /// </summary>
        [DataMember] public AccountType Source { get; set; }
        [DataMember] public string AccountName { get; set; }
        [DataMember] public string Pwd { get; set; }
        [DataMember] public string UserName { get; set; }
        [DataMember] public string Location { get; set; }
        [DataMember] public string Telephone { get; set; }
        [DataMember] public string Description { get; set; }
        /// <summary>
        /// Activate and Disabled are independent booleans, so any of the four combinations can
        /// arrive.
        /// </summary>
        [DataMember] public bool Activate { get; set; }
        [DataMember] public bool Disabled { get; set; }
        [DataMember] public List<int> Pic { get; set; }
        [DataMember] public string EmailAddr { get; set; }
        /// <summary>
        /// A plain DateTime, so an account never marked reads DateTime.MinValue.
        /// </summary>
        [DataMember] public DateTime LatestMarkedTime { get; set; }
        [DataMember] public bool EmailAuthentication { get; set; }
    }

    [DataContract(Name = "UserGroup", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [Serializable]
    public partial class UserGroup
    {
        [DataMember] public string _id { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string Description { get; set; }
    }

    [DataContract(Name = "Widget", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [Serializable]
    public partial class Widget
    {
        [DataMember] public string _id { get; set; }
        [DataMember] public string DashId { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string Description { get; set; }
        [DataMember] public WidgetDataType DataKind { get; set; }
        [DataMember] public string DevId { get; set; }
        [DataMember] public string SensorId { get; set; }
        [DataMember] public string SensorInstanceName { get; set; }
        [DataMember] public string CstKind { get; set; }
        [DataMember] public string SensorVariableName { get; set; }
        [DataMember] public string SensorVariableValue { get; set; }
        [DataMember] public DateTime CreateDate { get; set; }
        /// <summary>
        /// Plain ints with no range check here.
        /// </summary>
        [DataMember] public int PositionX { get; set; }
        [DataMember] public int PositionY { get; set; }
    }

    [DataContract(Name = "WirelessErrorPacketSensor", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [Serializable]
    public partial class WirelessErrorPacketSensor : Sensor
    {
        /// <summary>
        /// The same members as ErrorPacketSensor apart from Index, so values copied from one to the
        /// other lose Index.
        /// </summary>
        [DataMember] public double TransmittedDiff { get; set; }
        [DataMember] public int Transmitted { get; set; }
        [DataMember] public double ReceivedDiff { get; set; }
        [DataMember] public int Received { get; set; }
        [DataMember] public double ReceivedSpeed { get; set; }
        [DataMember] public double TransmittedSpeed { get; set; }
    }

    [DataContract(Name = "ClusterCoreInfo", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [Serializable]
    public partial class ClusterCoreInfo
    {
        [DataMember] public string _id { get; set; }
        /// <summary>
        /// Both members are kept as text, and nothing here checks their format.
        /// </summary>
        [DataMember] public string CoreMAC { get; set; }
        [DataMember] public string CoreIP { get; set; }
    }

    [DataContract(Name = "DeviceGroupBase", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [Serializable]
    public partial class DeviceGroupBase
    {
        [DataMember] public string _id { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string UsrGrpId { get; set; }
    }

    /// <summary>
    /// Explicit values 0 and 1, so an unset ReportState reads Normal.
    /// </summary>
    [DataContract(Name = "ReportState", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    public enum ReportState
    {
        [EnumMember] Normal = 0,
        [EnumMember] Overdue = 1,
    }

    [DataContract(Name = "EventSettingSyslog", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [Serializable]
    public partial class EventSettingSyslog : EventSettingBase
    {
        /// <summary>
        /// Rules arrive in list order, and the list is null if absent.
        /// </summary>
        [DataMember] public List<SyslogRule> RuleList { get; set; }
    }

    [DataContract(Name = "SyslogRule", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [Serializable]
    public partial class SyslogRule
    {
        [DataMember] public EventLevelType EventLevel { get; set; }
        /// <summary>
        /// A list of strings, not an enum, so any text can arrive here.
        /// </summary>
        [DataMember] public List<string> SyslogSeverity { get; set; }
        [DataMember] public string Keyword { get; set; }
        [DataMember] public bool Wholeword { get; set; }
    }

    [DataContract(Name = "AccountRight", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [Serializable]
    public partial class AccountRight
    {
        [DataMember] public string _id { get; set; }
        [DataMember] public string UserAccountId { get; set; }
        [DataMember] public string UserGroupId { get; set; }
        /// <summary>
        /// Both are plain strings, and nothing in this type parses or checks them.
        /// </summary>
        [DataMember] public string DevOperPermit { get; set; }
        [DataMember] public string ModuleOperPermit { get; set; }
    }

    [DataContract(Name = "CanvasBase", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [Serializable]
    public partial class CanvasBase
    {
        /// <summary>
        /// Base of PanelCanvas, which adds no members, and of TopoCanvas, which adds its own
        /// members.
        /// </summary>
        [DataMember] public string _id { get; set; }
        [DataMember] public string UsrGrpId { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string Description { get; set; }
        [DataMember] public DateTime CreateDate { get; set; }
    }

    [DataContract(Name = "DeviceBase", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [KnownType(typeof(PermDevice))]
    [Serializable]
    public partial class DeviceBase
    {
        [DataMember] public string _id { get; set; }
        [DataMember] public string OID { get; set; }
        [DataMember] public string PBSN { get; set; }
        [DataMember] public string DeviceName { get; set; }
        [DataMember] public string DevL1Class { get; set; }
        [DataMember] public string ProductName { get; set; }
        [DataMember] public string Module { get; set; }
        [DataMember] public string Vendor { get; set; }
        [DataMember] public bool Wireless { get; set; }
        [DataMember] public string IP { get; set; }
        /// <summary>
        /// List forms that sit next to the single IP and MAC strings. Nothing here keeps the single
        /// value as a member of its list.
        /// </summary>
        [DataMember] public List<string> IPS { get; set; }
        [DataMember] public string MAC { get; set; }
        [DataMember] public List<string> MACS { get; set; }
        [DataMember] public string Firmware { get; set; }
        [DataMember] public string Hardware { get; set; }
        [DataMember] public string SerialNumber { get; set; }
        [DataMember] public string Contact { get; set; }
        [DataMember] public string Location { get; set; }
        [DataMember] public string Description { get; set; }
        [DataMember] public DateTime DiscoveredTime { get; set; }
        [DataMember] public DateTime UpdateTime { get; set; }
        [DataMember] public bool Dependency { get; set; }
        /// <summary>
        /// A nullable bool, so null is a third state. IsSupport and IsCustom are plain booleans
        /// that read false when absent.
        /// </summary>
        [DataMember] public bool? IsRO { get; set; }
        [DataMember] public bool IsSupport { get; set; }
        [DataMember] public bool IsCustom { get; set; }
    }

    [DataContract(Name = "ReportDevice", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [Serializable]
    public partial class ReportDevice
    {
        [DataMember] public string _id { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string IP { get; set; }
        [DataMember] public string MAC { get; set; }
        /// <summary>
        /// Port numbers as uint, the same as ReportInfo.DevPortList values.
        /// </summary>
        [DataMember] public List<uint> Ports { get; set; }
    }

    [DataContract(Name = "Log", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [Serializable]
    public partial class Log
    {
        [DataMember] public string _id { get; set; }
        [DataMember] public DateTime CreateTime { get; set; }
        /// <summary>
        /// Null when the message omits it. SystemLog inherits every member of Log.
        /// </summary>
        [DataMember] public List<string> OtherParam { get; set; }
        [DataMember] public string Action { get; set; }
        [DataMember] public string Object { get; set; }
        [DataMember] public string Subject { get; set; }
        [DataMember] public string Authority { get; set; }
        [DataMember] public bool Machine { get; set; }
    }

    [DataContract(Name = "EventCycleSetting", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.AbstractDevices.Sensor")]
    [Serializable]
    public partial class EventCycleSetting
    {
        /// <summary>
        /// EventCycleSetting is matched under a different contract namespace from the other types
        /// here, so it must keep that one. Cycles is a list of strings, null when absent.
        /// </summary>
        [DataMember] public List<string> Cycles { get; set; }
        [DataMember] public SensorType Sensor { get; set; }
        /// <summary>
        /// A plain int that reads 0 when absent.
        /// </summary>
        [DataMember] public int DefaultInterval { get; set; }
    }
}
