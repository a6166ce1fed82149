/*
 * Declares the view records that the web layer exchanges with the core server as data contracts,
 * covering dashboards, devices, events, tasks, topology, accounts and probes, plus one enum. Each
 * class carries the same contract namespace and an explicit contract Name equal to its class name,
 * so the data contract serializer matches types by those strings rather than by CLR identity. Only
 * [DataMember] properties travel. Each becomes an element named after the property, and with no
 * Order set these are written alphabetically after any base-class members. The types share no
 * state and need no call order; TaskView's notification helper is the only behaviour.
 */
namespace RennoNor.MitaLix.CoreServerWeb.DeviceManager
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    [DataContract(Name = "APClientStatics", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [Serializable]
    public partial class APClientStatics
    {
        /// <summary>
        /// The four counts are independent integers, and nothing here makes them add up to a total.
        /// Because DataMember leaves IsRequired false, a count missing from the payload
        /// deserializes as 0, and a missing ExecTime becomes DateTime.MinValue rather than failing.
        /// </summary>
        [DataMember] public DateTime ExecTime { get; set; }
        [DataMember] public int Managed { get; set; }
        [DataMember] public int Rogue { get; set; }
        [DataMember] public int Standalone { get; set; }
        [DataMember] public int Unknown { get; set; }
    }

    [DataContract(Name = "AccountRightView", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [Serializable]
    public partial class AccountRightView
    {
        /// <summary>
        /// DevOpePriv and ModuleOpePriv arrive as opaque strings, and this type neither parses nor
        /// validates them. Any format they follow is agreed between sender and reader, not enforced
        /// here.
        /// </summary>
        [DataMember] public string AccountName { get; set; }
        [DataMember] public string DevOpePriv { get; set; }
        [DataMember] public string ModuleOpePriv { get; set; }
        [DataMember] public string UserAccountId { get; set; }
    }

    [DataContract(Name = "CanvasView", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [Serializable]
    public partial class CanvasView
    {
        /// <summary>
        /// The property name, including the leading underscore, is the element name on the wire. It
        /// must keep this exact spelling for the other side's field to bind, and the same holds for
        /// every _id in this file.
        /// </summary>
        [DataMember] public string _id { get; set; }
        [DataMember] public string Name { get; set; }
        /// <summary>
        /// An enum property is serialized by member name. A value that the receiving side's
        /// CanvasKind does not define makes deserialization throw rather than producing a bare
        /// number.
        /// </summary>
        [DataMember] public CanvasKind CanvasType { get; set; }
        [DataMember] public DateTime CreateTime { get; set; }
    }

    [DataContract(Name = "ClientInfo", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [Serializable]
    public partial class ClientInfo
    {
        [DataMember] public string AssociatedAPIP { get; set; }
        [DataMember] public string AssociatedAPId { get; set; }
        [DataMember] public string AssociatedAPName { get; set; }
        [DataMember] public DateTime CreateTime { get; set; }
        /// <summary>
        /// The traffic counters are long because byte totals pass int's 2,147,483,647 limit after
        /// about 2 GiB. A long holds up to roughly 9.2 × 10^18.
        /// </summary>
        [DataMember] public long RXByte { get; set; }
        [DataMember] public long RXPacket { get; set; }
        [DataMember] public long TXByte { get; set; }
        [DataMember] public long TXPacket { get; set; }
        [DataMember] public string IP { get; set; }
        [DataMember] public string MAC { get; set; }
        [DataMember] public string SSIDName { get; set; }
        /// <summary>
        /// Age is a string, not a TimeSpan or a number, so its unit and format are whatever the
        /// sender writes. Nothing here converts or compares it.
        /// </summary>
        [DataMember] public string Age { get; set; }
    }

    [DataContract(Name = "ClusterDevice", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [Serializable]
    public partial class ClusterDevice
    {
        [DataMember] public string DevId { get; set; }
        [DataMember] public string DevName { get; set; }
        [DataMember] public string IP { get; set; }
        /// <summary>
        /// Identify and Managed are separate flags, so all four combinations can be represented. An
        /// absent element reads as false.
        /// </summary>
        [DataMember] public bool Identify { get; set; }
        [DataMember] public bool Managed { get; set; }
    }

    [DataContract(Name = "ConfigBackupRestoreRecord", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [Serializable]
    public partial class ConfigBackupRestoreRecord
    {
        [DataMember] public string DevId { get; set; }
        [DataMember] public string DevIP { get; set; }
        [DataMember] public string DevName { get; set; }
        [DataMember] public string DevMAC { get; set; }
        [DataMember] public string DevModel { get; set; }
        [DataMember] public DateTime ExecTime { get; set; }
        /// <summary>
        /// Kind and Status are free strings, unlike FirmwareUpgradeRecord.Result, which is an enum.
        /// So deserialization checks no fixed set of allowed values here.
        /// </summary>
        [DataMember] public string Kind { get; set; }
        [DataMember] public string Status { get; set; }
    }

    [DataContract(Name = "CoreLicenseInfo", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [Serializable]
    public partial class CoreLicenseInfo
    {
        /// <summary>
        /// SN is carried as a plain string with no format check.
        /// </summary>
        [DataMember] public string SN { get; set; }
        [DataMember] public DateTime ActivateDate { get; set; }
        [DataMember] public DateTime ExpireDate { get; set; }
        [DataMember] public int NodeCount { get; set; }
        [DataMember] public int ProbeCount { get; set; }
        /// <summary>
        /// WillExpire is sent as its own flag and is not computed from ExpireDate in this class. If
        /// the sender fills the two inconsistently, both values are still delivered unchanged.
        /// </summary>
        [DataMember] public bool WillExpire { get; set; }
    }

    [DataContract(Name = "CustomSensorView", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [Serializable]
    public partial class CustomSensorView
    {
        /// <summary>
        /// Device nests a whole PermDevice object, so PermDevice must itself be serializable by the
        /// data contract serializer. A null Device is written as a nil element and read back as
        /// null.
        /// </summary>
        [DataMember] public PermDevice Device { get; set; }
        [DataMember] public DeviceRunStatus DeviceStatus { get; set; }
        [DataMember] public string Result { get; set; }
    }

    [DataContract(Name = "DashBoardSSID", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [Serializable]
    public partial class DashBoardSSID
    {
        /// <summary>
        /// Pairs one SSID with its client count. A list of these is not merged by SSID here, so
        /// duplicates survive as separate entries.
        /// </summary>
        [DataMember] public string SSID { get; set; }
        [DataMember] public int ClientCount { get; set; }
    }

    [DataContract(Name = "DashBoardSensor", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [Serializable]
    public partial class DashBoardSensor
    {
        [DataMember] public string DevId { get; set; }
        [DataMember] public string DevIP { get; set; }
        [DataMember] public string DevName { get; set; }
        [DataMember] public DateTime ExecTime { get; set; }
        /// <summary>
        /// SensorValue is a double, so fractional readings survive. The serializer writes NaN and
        /// the infinities as the XML Schema tokens NaN, INF and -INF.
        /// </summary>
        [DataMember] public double SensorValue { get; set; }
    }

    [DataContract(Name = "DashDevWorkStatus", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [Serializable]
    public partial class DashDevWorkStatus
    {
        /// <summary>
        /// Each record holds the Online, Offline and Unknown counts for one DashDevKind. Nothing
        /// here stops two records in a list from sharing the same Key.
        /// </summary>
        [DataMember] public DashDevKind Key { get; set; }
        [DataMember] public int Offline { get; set; }
        [DataMember] public int Online { get; set; }
        [DataMember] public int Unknown { get; set; }
    }

    [DataContract(Name = "DashEvent", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [Serializable]
    public partial class DashEvent
    {
        [DataMember] public string DevId { get; set; }
        [DataMember] public string DevIP { get; set; }
        [DataMember] public string DevName { get; set; }
        /// <summary>
        /// Critical is a count, not a flag. A device with no critical events still appears with 0
        /// if the sender includes it.
        /// </summary>
        [DataMember] public int Critical { get; set; }
    }

    [DataContract(Name = "DashboardInfo", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [Serializable]
    public partial class DashboardInfo
    {
        /// <summary>
        /// Both counts default to 0 when their elements are absent, so a missing value cannot be
        /// told apart from a real zero.
        /// </summary>
        [DataMember] public int RunningProbe { get; set; }
        [DataMember] public int StoppingProbe { get; set; }
    }

    [DataContract(Name = "DevRealtimeInfo", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [Serializable]
    public partial class DevRealtimeInfo
    {
        [DataMember] public int CriticalCount { get; set; }
        [DataMember] public int DeviceEventCount { get; set; }
        [DataMember] public int InfoCount { get; set; }
        [DataMember] public int UnmanagedCount { get; set; }
        /// <summary>
        /// WaringCount is the element name as spelled. Renaming the property to any other spelling
        /// would stop the incoming value from binding, so it would silently stay 0.
        /// </summary>
        [DataMember] public int WaringCount { get; set; }
    }

    [DataContract(Name = "DeviceEventView", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [Serializable]
    public partial class DeviceEventView
    {
        [DataMember] public string _id { get; set; }
        [DataMember] public DateTime ExecTime { get; set; }
        [DataMember] public string Source { get; set; }
        [DataMember] public DeviceEventAction Action { get; set; }
        /// <summary>
        /// A null Target and an empty Target serialize differently, as a nil element versus an
        /// empty one, so readers should treat both as "no targets".
        /// </summary>
        [DataMember] public List<string> Target { get; set; }
        [DataMember] public string Message { get; set; }
    }

    [DataContract(Name = "DeviceRestoreConfig", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [Serializable]
    public partial class DeviceRestoreConfig
    {
        [DataMember] public string DevId { get; set; }
        [DataMember] public string DevIP { get; set; }
        [DataMember] public string DevName { get; set; }
        /// <summary>
        /// FileId and FileName travel side by side, and nothing in this class checks that they name
        /// the same stored file.
        /// </summary>
        [DataMember] public string FileId { get; set; }
        [DataMember] public string FileName { get; set; }
    }

    [DataContract(Name = "DeviceScriptTaskConfig", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [Serializable]
    public partial class DeviceScriptTaskConfig
    {
        [DataMember] public string DevId { get; set; }
        [DataMember] public string DevIP { get; set; }
        [DataMember] public string DevName { get; set; }
        /// <summary>
        /// Config is an opaque string that is passed through without parsing.
        /// </summary>
        [DataMember] public string Config { get; set; }
    }

    [DataContract(Name = "EventDetail", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [Serializable]
    public partial class EventDetail
    {
        [DataMember] public string _id { get; set; }
        /// <summary>
        /// EventLevel uses EventLevelType, the same enum that EventDetailView, SensorEventView and
        /// SubscriptionRuleView use. Changing that enum's member names therefore affects all four
        /// contracts at once.
        /// </summary>
        [DataMember] public EventLevelType EventLevel { get; set; }
        [DataMember] public DateTime SensorTime { get; set; }
        [DataMember] public string DetailInfo { get; set; }
    }

    [DataContract(Name = "EventDetailView", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [Serializable]
    public partial class EventDetailView
    {
        [DataMember] public string DeviceId { get; set; }
        [DataMember] public string DeviceIP { get; set; }
        [DataMember] public string DeviceName { get; set; }
        [DataMember] public EventLevelType Level { get; set; }
        [DataMember] public string Message { get; set; }
        /// <summary>
        /// The property shares its name with its enum type. C# resolves each use by context, so
        /// SensorType inside this class can mean either the property or the type.
        /// </summary>
        [DataMember] public SensorType SensorType { get; set; }
    }

    [DataContract(Name = "EventStatics", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [Serializable]
    public partial class EventStatics
    {
        /// <summary>
        /// Each instance is one bucket keyed by ExecTime with three level counts. Note that the
        /// spelling here is WarningCount, while DevRealtimeInfo uses its own differently spelled
        /// element.
        /// </summary>
        [DataMember] public DateTime ExecTime { get; set; }
        [DataMember] public int CriticalCount { get; set; }
        [DataMember] public int InfoCount { get; set; }
        [DataMember] public int WarningCount { get; set; }
    }

    [DataContract(Name = "FirmwareUpgradeRecord", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [Serializable]
    public partial class FirmwareUpgradeRecord
    {
        [DataMember] public string DevId { get; set; }
        [DataMember] public string DevIP { get; set; }
        [DataMember] public string DevMAC { get; set; }
        [DataMember] public string DevName { get; set; }
        [DataMember] public string DevModel { get; set; }
        [DataMember] public DateTime ExecTime { get; set; }
        [DataMember] public string PreFirmware { get; set; }
        [DataMember] public string UpdateFirmware { get; set; }
        /// <summary>
        /// Result is an enum, so only TempStatus member names are accepted on deserialization.
        /// PreFirmware and UpdateFirmware are plain strings that are not compared here.
        /// </summary>
        [DataMember] public TempStatus Result { get; set; }
    }

    [DataContract(Name = "HisCstSensor", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [Serializable]
    public partial class HisCstSensor
    {
        [DataMember] public string _id { get; set; }
        /// <summary>
        /// ExcTime is this contract's element name and differs from the ExecTime used elsewhere.
        /// Code that maps between types must use each type's own spelling.
        /// </summary>
        [DataMember] public DateTime ExcTime { get; set; }
        [DataMember] public string Message { get; set; }
    }

    [DataContract(Name = "InventoryDevice", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [Serializable]
    public partial class InventoryDevice
    {
        /// <summary>
        /// Identify is a bool with no DataMember options, so it reads as false when the element is
        /// absent.
        /// </summary>
        [DataMember] public string _id { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string IP { get; set; }
        [DataMember] public bool Identify { get; set; }
        [DataMember] public string Model { get; set; }
    }

    [DataContract(Name = "LogTaskView", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [Serializable]
    public partial class LogTaskView
    {
        [DataMember] public string _id { get; set; }
        [DataMember] public string TaskName { get; set; }
        [DataMember] public string Description { get; set; }
        [DataMember] public TaskKind Kind { get; set; }
        [DataMember] public EffectPeriod TaskEffect { get; set; }
        /// <summary>
        /// Repeat is a string, not a structured schedule, so no rule about its content is enforced
        /// here.
        /// </summary>
        [DataMember] public string Repeat { get; set; }
        [DataMember] public DateTime CreateTime { get; set; }
        /// <summary>
        /// StartTime and EndTime are nullable, unlike CreateTime. A missing element stays null
        /// instead of becoming DateTime.MinValue, so readers must handle null before formatting.
        /// </summary>
        [DataMember] public DateTime? StartTime { get; set; }
        [DataMember] public DateTime? EndTime { get; set; }
        [DataMember] public string Creator { get; set; }
        [DataMember] public int DeviceCount { get; set; }
        /// <summary>
        /// Result takes TaskOutcomeStatus member names, the same enum as TaskResult.Status and
        /// TaskView.LastExecResult.
        /// </summary>
        [DataMember] public TaskOutcomeStatus Result { get; set; }
    }

    [DataContract(Name = "ModelInfo", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [Serializable]
    public partial class ModelInfo
    {
        [DataMember] public string Model { get; set; }
        [DataMember] public string OID { get; set; }
        /// <summary>
        /// SysContain is a flag that travels with each Model/OID pair. When nested in
        /// ProfileTemplateView.SuitableFor, it is repeated for every listed model.
        /// </summary>
        [DataMember] public bool SysContain { get; set; }
    }

    [DataContract(Name = "OpenIDView", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [Serializable]
    public partial class OpenIDView
    {
        [DataMember] public string _id { get; set; }
        [DataMember] public string Abb { get; set; }
        [DataMember] public string Name { get; set; }
        /// <summary>
        /// Url is a plain string and is not parsed or validated as a URI here.
        /// </summary>
        [DataMember] public string Url { get; set; }
    }

    [DataContract(Name = "PanelCanvasView", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [Serializable]
    public partial class PanelCanvasView
    {
        [DataMember] public string _id { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string Description { get; set; }
        /// <summary>
        /// Events holds raw integers rather than an enum, so the serializer accepts any int value
        /// without checking it against a defined set.
        /// </summary>
        [DataMember] public List<int> Events { get; set; }
    }

    [DataContract(Name = "PanelDevice", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [Serializable]
    public partial class PanelDevice
    {
        [DataMember] public string _id { get; set; }
        [DataMember] public string OID { get; set; }
        [DataMember] public DeviceRunStatus RunStatus { get; set; }
        /// <summary>
        /// RunStatus is sent by name from DeviceRunStatus, the same enum that ScriptDevice,
        /// SelectedDevice, SimpleDevice, TopoDevice and RightDevice use.
        /// </summary>
        [DataMember] public List<int> Events { get; set; }
    }

    [DataContract(Name = "ProbeInfo", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [Serializable]
    public partial class ProbeInfo
    {
        /// <summary>
        /// PBID and PBSN are separate string members, and nothing here ties one to the other.
        /// </summary>
        [DataMember] public string PBID { get; set; }
        [DataMember] public string PBSN { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string IP { get; set; }
        [DataMember] public string MAC { get; set; }
        [DataMember] public string Location { get; set; }
        [DataMember] public string Description { get; set; }
        [DataMember] public string CurrentVersion { get; set; }
        [DataMember] public bool Active { get; set; }
        [DataMember] public bool Online { get; set; }
        [DataMember] public bool AutoDiscover { get; set; }
        [DataMember] public bool Discovering { get; set; }
        [DataMember] public bool IsHttps { get; set; }
        /// <summary>
        /// Interval and DiscRuleNum are plain ints. A value absent from the payload reads as 0, not
        /// as any configured default.
        /// </summary>
        [DataMember] public int Interval { get; set; }
        [DataMember] public int DiscRuleNum { get; set; }
        [DataMember] public int NodeInUse { get; set; }
        [DataMember] public DateTime LastConnectTime { get; set; }
        [DataMember] public DateTime LatelyDiscoverTime { get; set; }
        /// <summary>
        /// NextDiscoverTimeSpan is an int, not a TimeSpan, so its unit is whatever the sender uses.
        /// </summary>
        [DataMember] public int NextDiscoverTimeSpan { get; set; }
        /// <summary>
        /// UpTime is nullable while LastConnectTime is not. So only UpTime can express "no value",
        /// and an unset LastConnectTime appears as DateTime.MinValue.
        /// </summary>
        [DataMember] public DateTime? UpTime { get; set; }
    }

    [DataContract(Name = "ProfileScheme", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [Serializable]
    public partial class ProfileScheme
    {
        [DataMember] public string Name { get; set; }
        [DataMember] public string Description { get; set; }
    }

    [DataContract(Name = "ProfileTemplateView", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [Serializable]
    public partial class ProfileTemplateView
    {
        [DataMember] public string Name { get; set; }
        [DataMember] public string Label { get; set; }
        /// <summary>
        /// SuitableFor nests full ModelInfo contracts, each serialized with its own Model, OID and
        /// SysContain elements. A null list is written as nil.
        /// </summary>
        [DataMember] public List<ModelInfo> SuitableFor { get; set; }
        [DataMember] public bool Different { get; set; }
        /// <summary>
        /// StoreProfileCount is supplied by the sender, not counted from SuitableFor or any other
        /// member.
        /// </summary>
        [DataMember] public int StoreProfileCount { get; set; }
    }

    [DataContract(Name = "ScriptCategory", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [Serializable]
    public partial class ScriptCategory
    {
        [DataMember] public string _id { get; set; }
        [DataMember] public string Name { get; set; }
    }

    [DataContract(Name = "ScriptDevice", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [Serializable]
    public partial class ScriptDevice
    {
        [DataMember] public string _id { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string IP { get; set; }
        [DataMember] public bool Identify { get; set; }
        [DataMember] public DeviceRunStatus RunStatus { get; set; }
        [DataMember] public string ProductName { get; set; }
        [DataMember] public bool IsCustom { get; set; }
        [DataMember] public string FW { get; set; }
        [DataMember] public string HW { get; set; }
        [DataMember] public string Location { get; set; }
        /// <summary>
        /// DeviceGroup is a Dictionary, so the serializer writes it as a sequence of key/value
        /// entries. SelectedDevice, SubscriptionRuleView, TopoDevice and RightDevice carry the same
        /// shape.
        /// </summary>
        [DataMember] public Dictionary<string, string> DeviceGroup { get; set; }
    }

    [DataContract(Name = "SearchHelper", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [Serializable]
    public partial class SearchHelper
    {
        /// <summary>
        /// Carries a query to the receiver: one free-text value with the list of field names it
        /// targets, a list of SearchCondition entries, and a sort field with a direction flag. How
        /// these are combined is decided by the receiver, not here, and Ascending is false whenever
        /// it is left unset.
        /// </summary>
        [DataMember] public bool Ascending { get; set; }
        /// <summary>
        /// BlurSearchFileds and SortFiled are wire element names exactly as spelled. Any other
        /// spelling would leave them unbound on the receiving side.
        /// </summary>
        [DataMember] public List<string> BlurSearchFileds { get; set; }
        [DataMember] public bool BlurSearchNoCheckNullStr { get; set; }
        [DataMember] public string BlurSearchValue { get; set; }
        /// <summary>
        /// ExactSearch nests SearchCondition contracts. A null list and an empty list serialize
        /// differently, so the receiver sees either nil or zero entries.
        /// </summary>
        [DataMember] public List<SearchCondition> ExactSearch { get; set; }
        [DataMember] public string SortFiled { get; set; }
    }

    [DataContract(Name = "SelectedDevice", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [Serializable]
    public partial class SelectedDevice
    {
        /// <summary>
        /// SelectedDevice repeats ScriptDevice's members and adds Dependency, Managed and Model.
        /// Because the contract names differ, one type's payload will not deserialize as the other
        /// even where the elements overlap.
        /// </summary>
        [DataMember] public string _id { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string IP { get; set; }
        [DataMember] public string ProductName { get; set; }
        [DataMember] public bool IsCustom { get; set; }
        [DataMember] public bool Identify { get; set; }
        [DataMember] public DeviceRunStatus RunStatus { get; set; }
        [DataMember] public string FW { get; set; }
        [DataMember] public string HW { get; set; }
        [DataMember] public string Location { get; set; }
        [DataMember] public Dictionary<string, string> DeviceGroup { get; set; }
        [DataMember] public bool Dependency { get; set; }
        [DataMember] public bool Managed { get; set; }
        [DataMember] public string Model { get; set; }
    }

    [DataContract(Name = "SensorEventView", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [Serializable]
    public partial class SensorEventView
    {
        /// <summary>
        /// EventId and DevId are separate strings with no link enforced to any other record here.
        /// </summary>
        [DataMember] public string EventId { get; set; }
        [DataMember] public string DevId { get; set; }
        [DataMember] public string DeviceName { get; set; }
        [DataMember] public EventLevelType EventLevel { get; set; }
        [DataMember] public DateTime SensorTime { get; set; }
        [DataMember] public SensorType SensorType { get; set; }
        [DataMember] public string SensorName { get; set; }
        /// <summary>
        /// SensorValue is a string here but a double in DashBoardSensor. A value copied between the
        /// two needs an explicit conversion, for example parsing "12.5" into 12.5.
        /// </summary>
        [DataMember] public string SensorValue { get; set; }
        /// <summary>
        /// Groups is a single string, unlike the DeviceGroup dictionaries elsewhere, so any
        /// grouping inside it is not exposed as separate entries.
        /// </summary>
        [DataMember] public string Groups { get; set; }
        [DataMember] public bool HasHistory { get; set; }
        [DataMember] public string DetailInfo { get; set; }
        [DataMember] public string Transfer { get; set; }
    }

    [DataContract(Name = "SimpleAccount", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [Serializable]
    public partial class SimpleAccount
    {
        [DataMember] public string _id { get; set; }
        [DataMember] public string AccountName { get; set; }
        [DataMember] public string Email { get; set; }
        /// <summary>
        /// SingleInAllGroup is a flag supplied by the sender and is not derived from any member of
        /// this class.
        /// </summary>
        [DataMember] public bool SingleInAllGroup { get; set; }
    }

    [DataContract(Name = "SimpleAccountRight", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [Serializable]
    public partial class SimpleAccountRight
    {
        /// <summary>
        /// Carries the same two privilege strings as AccountRightView, but keyed by a user group
        /// name instead of an account. UserAccountView.UserGroups holds a list of these.
        /// </summary>
        [DataMember] public string UsrGrpName { get; set; }
        [DataMember] public string DevOpePriv { get; set; }
        [DataMember] public string ModuleOpePriv { get; set; }
    }

    [DataContract(Name = "SimpleDevice", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [Serializable]
    public partial class SimpleDevice
    {
        [DataMember] public string _id { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string IP { get; set; }
        [DataMember] public bool Dependency { get; set; }
        [DataMember] public bool Identify { get; set; }
        [DataMember] public bool Managed { get; set; }
        /// <summary>
        /// Dependency, Identify and Managed are independent flags, and all read as false when
        /// absent.
        /// </summary>
        [DataMember] public DeviceRunStatus RunStatus { get; set; }
    }

    [DataContract(Name = "StatisticalInfo", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [Serializable]
    public partial class StatisticalInfo
    {
        /// <summary>
        /// Total is sent separately from the four status counts, and this class does not check that
        /// they agree. For example, Total 10 with Online 6, Offline 2, Unknown 1 and Disable 1 adds
        /// up, but mismatched values are accepted just the same.
        /// </summary>
        [DataMember] public int Total { get; set; }
        [DataMember] public int OnlineCount { get; set; }
        [DataMember] public int OfflineCount { get; set; }
        [DataMember] public int UnknownCount { get; set; }
        [DataMember] public int DisableCount { get; set; }
    }

    [DataContract(Name = "SubscriptionRuleView", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [Serializable]
    public partial class SubscriptionRuleView
    {
        [DataMember] public string _id { get; set; }
        [DataMember] public string Description { get; set; }
        [DataMember] public Dictionary<string, string> DeviceGroup { get; set; }
        /// <summary>
        /// Both filter lists use enum member names. One unknown name anywhere in EventLevelList or
        /// SenterTypeList makes the whole object fail to deserialize.
        /// </summary>
        [DataMember] public List<EventLevelType> EventLevelList { get; set; }
        /// <summary>
        /// SenterTypeList is the element name as spelled, and renaming it would stop the list from
        /// binding.
        /// </summary>
        [DataMember] public List<SensorType> SenterTypeList { get; set; }
        [DataMember] public bool IsEnabled { get; set; }
    }

    [DataContract(Name = "TaskResult", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [Serializable]
    public partial class TaskResult
    {
        [DataMember] public string TaskId { get; set; }
        /// <summary>
        /// ExtTime is a double whose unit the sender sets. Status takes TaskOutcomeStatus member
        /// names.
        /// </summary>
        [DataMember] public double ExtTime { get; set; }
        [DataMember] public TaskOutcomeStatus Status { get; set; }
    }

    [DataContract(Name = "TaskResultDetail", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [Serializable]
    public partial class TaskResultDetail
    {
        [DataMember] public string DevName { get; set; }
        [DataMember] public string DevIP { get; set; }
        [DataMember] public string DevMAC { get; set; }
        [DataMember] public TaskOutcomeStatus Status { get; set; }
        /// <summary>
        /// Content is an opaque string, and Status here is per device while TaskResult.Status is
        /// per task.
        /// </summary>
        [DataMember] public string Content { get; set; }
    }

    [DataContract(Name = "TaskView", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [KnownType(typeof(RecurrentTaskView))]
    [Serializable]
    public partial class TaskView : INotifyPropertyChanged
    {
        /// <summary>
        /// The KnownType on this class lets a RecurrentTaskView be sent wherever a TaskView is
        /// declared. Without it, the serializer rejects the derived type when it meets that type's
        /// xsi:type in a payload.
        /// </summary>
        [DataMember] public string _id { get; set; }
        [DataMember] public string TaskName { get; set; }
        [DataMember] public string Description { get; set; }
        [DataMember] public TaskState State { get; set; }
        [DataMember] public TaskKind Kind { get; set; }
        [DataMember] public EffectPeriod TaskEffect { get; set; }
        [DataMember] public string Repeat { get; set; }
        [DataMember] public DateTime CreateTime { get; set; }
        [DataMember] public string Creator { get; set; }
        [DataMember] public int DeviceCount { get; set; }
        /// <summary>
        /// NextExecTime is nullable, so a task can carry no next run; null is written as nil rather
        /// than as DateTime.MinValue.
        /// </summary>
        [DataMember] public DateTime? NextExecTime { get; set; }
        [DataMember] public TaskOutcomeStatus LastExecResult { get; set; }

        /// <summary>
        /// The event is not a DataMember, so its handlers are never sent over the wire. An instance
        /// created by the data contract serializer starts with no subscribers.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with this object as sender and the given name. Being protected,
        /// it can be called only from this class or from derived classes.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            // The event is read once into a local. A handler removed on another thread between the
            // null check and the call then cannot turn the invoked delegate into null.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            // When no handler is attached, the method returns without raising anything and without
            // throwing.
            if (propertyChanged != null)
            {
                // propertyName is forwarded unchanged, including null or an empty string. The
                // event arguments report whatever the caller passed.
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [DataContract(Name = "TopoCanvasView", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [Serializable]
    public partial class TopoCanvasView
    {
        [DataMember] public string _id { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string Description { get; set; }
        /// <summary>
        /// CenterId is a plain string, and nothing here checks that it matches any TopoDevice _id.
        /// </summary>
        [DataMember] public string CenterId { get; set; }
        /// <summary>
        /// Dock is written by DockStyle member name, like the other enums, so both sides need the
        /// same member names.
        /// </summary>
        [DataMember] public DockStyle Dock { get; set; }
        /// <summary>
        /// Events is the same raw int list used by PanelCanvasView, PanelDevice and TreeNodeData.
        /// </summary>
        [DataMember] public List<int> Events { get; set; }
    }

    [DataContract(Name = "TopoDevice", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [Serializable]
    public partial class TopoDevice
    {
        [DataMember] public string _id { get; set; }
        [DataMember] public string ProductName { get; set; }
        [DataMember] public bool IsCustom { get; set; }
        [DataMember] public bool Managed { get; set; }
        [DataMember] public Dictionary<string, string> DeviceGroup { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string IP { get; set; }
        [DataMember] public string MAC { get; set; }
        [DataMember] public string Model { get; set; }
        [DataMember] public bool Identify { get; set; }
        [DataMember] public string ProbeName { get; set; }
        [DataMember] public string Location { get; set; }
        /// <summary>
        /// DevL1Class is a free string, while RunStatus is restricted to DeviceRunStatus member
        /// names.
        /// </summary>
        [DataMember] public string DevL1Class { get; set; }
        [DataMember] public DeviceRunStatus RunStatus { get; set; }
    }

    [DataContract(Name = "TopoLineView", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [Serializable]
    public partial class TopoLineView
    {
        /// <summary>
        /// Source and Object describe the two ends of a line, each with an int group and a port map
        /// keyed by int. Reversing a line's direction means swapping all three pairs together: the
        /// id, the group and the ports.
        /// </summary>
        [DataMember] public string Source { get; set; }
        [DataMember] public int SourceGroup { get; set; }
        [DataMember] public Dictionary<int, string> SourcePort { get; set; }
        [DataMember] public string Object { get; set; }
        [DataMember] public int ObjectGroup { get; set; }
        [DataMember] public Dictionary<int, string> ObjectPort { get; set; }
        /// <summary>
        /// BandWidth, RX and TX are transferred as numbers with units set by the sender. RX and TX
        /// are doubles, so fractional rates are kept.
        /// </summary>
        [DataMember] public int BandWidth { get; set; }
        [DataMember] public bool LACP { get; set; }
        /// <summary>
        /// LACPLineCount travels beside the LACP flag. Nothing here forces it to 0 when LACP is
        /// false.
        /// </summary>
        [DataMember] public int LACPLineCount { get; set; }
        [DataMember] public double RX { get; set; }
        [DataMember] public double TX { get; set; }
        [DataMember] public DateTime UpdateTime { get; set; }
    }

    [DataContract(Name = "TrapLog", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [Serializable]
    public partial class TrapLog
    {
        [DataMember] public string _id { get; set; }
        [DataMember] public string DevId { get; set; }
        [DataMember] public string DevName { get; set; }
        [DataMember] public string IP { get; set; }
        [DataMember] public DateTime ExcTime { get; set; }
        [DataMember] public string Version { get; set; }
        /// <summary>
        /// GenericType must be a TrapGenericType member name. Version and TrapOID are plain strings
        /// that are not validated here.
        /// </summary>
        [DataMember] public TrapGenericType GenericType { get; set; }
        [DataMember] public string TrapOID { get; set; }
        /// <summary>
        /// Message is a string-to-string dictionary, written as key/value entries.
        /// </summary>
        [DataMember] public Dictionary<string, string> Message { get; set; }
    }

    [DataContract(Name = "TreeNodeData", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [Serializable]
    public partial class TreeNodeData
    {
        [DataMember] public string Id { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string IP { get; set; }
        [DataMember] public List<int> Events { get; set; }
        /// <summary>
        /// Children nests TreeNodeData recursively, and the serializer walks it depth-first.
        /// Without reference tracking, an object graph that loops back to an ancestor makes
        /// serialization throw, so each node must appear only once in the tree. A null Children is
        /// written as nil.
        /// </summary>
        [DataMember] public List<TreeNodeData> Children { get; set; }
    }

    [DataContract(Name = "UserAccountView", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [Serializable]
    public partial class UserAccountView
    {
        [DataMember] public string _id { get; set; }
        [DataMember] public string AccountName { get; set; }
        [DataMember] public string Description { get; set; }
        /// <summary>
        /// LoginTime is nullable, and LoginIP, OS and Browser are independent strings. Nothing here
        /// requires them to be set together.
        /// </summary>
        [DataMember] public DateTime? LoginTime { get; set; }
        [DataMember] public string LoginIP { get; set; }
        [DataMember] public string OS { get; set; }
        [DataMember] public string Browser { get; set; }
        [DataMember] public UserAccountStatus Status { get; set; }
        /// <summary>
        /// UserGroups lists one SimpleAccountRight per group, each with its own privilege strings.
        /// </summary>
        [DataMember] public List<SimpleAccountRight> UserGroups { get; set; }
    }

    [DataContract(Name = "UserGroupView", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [Serializable]
    public partial class UserGroupView
    {
        [DataMember] public string _id { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string Description { get; set; }
        /// <summary>
        /// AccountCount is supplied by the sender, not counted from any list in this class.
        /// </summary>
        [DataMember] public int AccountCount { get; set; }
    }

    [DataContract(Name = "WirelessRelation", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [Serializable]
    public partial class WirelessRelation
    {
        [DataMember] public string DevId { get; set; }
        [DataMember] public string DevIP { get; set; }
        [DataMember] public string DevName { get; set; }
        [DataMember] public string ClusterId { get; set; }
        /// <summary>
        /// ClusterMaster is a flag sent beside ClusterId. Several records could claim the same
        /// ClusterId, and nothing here checks how many are marked master.
        /// </summary>
        [DataMember] public bool ClusterMaster { get; set; }
        [DataMember] public int APCount { get; set; }
        /// <summary>
        /// APCount, CoreAPCount and ClientCount are independent ints, and none is derived from
        /// another here.
        /// </summary>
        [DataMember] public int CoreAPCount { get; set; }
        [DataMember] public int ClientCount { get; set; }
    }

    [DataContract(Name = "RightDevice", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [Serializable]
    public partial class RightDevice
    {
        [DataMember] public string _id { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string IP { get; set; }
        [DataMember] public bool Identify { get; set; }
        [DataMember] public DeviceRunStatus RunStatus { get; set; }
        [DataMember] public string ProductName { get; set; }
        [DataMember] public bool IsCustom { get; set; }
        [DataMember] public Dictionary<string, string> DeviceGroup { get; set; }
        /// <summary>
        /// UserGroup is a list of strings, while DeviceGroup is a dictionary, so the two serialize
        /// in different shapes.
        /// </summary>
        [DataMember] public List<string> UserGroup { get; set; }
    }

    [DataContract(Name = "WLCtrlView", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [Serializable]
    public partial class WLCtrlView : SwitchView
    {
    }

    [DataContract(Name = "DeviceGroup", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [Serializable]
    public partial class DeviceGroup : DeviceGroupBase
    {
    }

    /// <summary>
    /// On an enum marked DataContract, only members carrying EnumMember belong to the contract, and
    /// they travel by name ("Unmatched" or "Matched"). The numeric values matter only in memory,
    /// and a member added without EnumMember cannot be serialized.
    /// </summary>
    [DataContract(Name = "TrapOIDCompareResult", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    public enum TrapOIDCompareResult
    {
        /// <summary>
        /// Unmatched is 0, so a default-initialized TrapOIDCompareResult reads as Unmatched.
        /// </summary>
        [EnumMember] Unmatched = 0,
        [EnumMember] Matched = 1,
    }
}
