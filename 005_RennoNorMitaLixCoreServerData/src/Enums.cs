/*
 * Defines the enumerations shared by the core server data contracts: device task kinds and their
 * delivery and outcome states, template categories and types, SNMP trap matching and generic trap
 * codes, event view filters and widget data sources. Every enum except ViewEvent carries data
 * contract attributes, so serialization writes each member by its name, while code that casts or
 * stores integers sees the implicit or explicit numeric values.
 */
using System;
using System.Runtime.Serialization;


namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Values are implicit and start at 0 in declaration order, so None is 0 and is the default.
    /// Inserting a member anywhere but the end shifts the number of every member after it; for
    /// example, SSHOff is currently 38.
    /// </summary>
    [DataContract]
    public enum TaskKind
    {
        [EnumMember]
        None,
        [EnumMember]
        ApplyAPProfile,
        [EnumMember]
        CfgDiscoverAPByIP,
        [EnumMember]
        CfgDiscoverAPByVlan,
        [EnumMember]
        ConfigBackup,
        [EnumMember]
        ConfigMngedAP,
        [EnumMember]
        ConfigRestore,
        [EnumMember]
        CustomDiscover,
        [EnumMember]
        DHCPOff,
        [EnumMember]
        DHCPOn,
        [EnumMember]
        Ping,
        [EnumMember]
        FirmwareUpgrade,
        [EnumMember]
        LLDPOff,
        [EnumMember]
        LLDPOn,
        [EnumMember]
        ProfileConfig,
        [EnumMember]
        Reboot,
        [EnumMember]
        RmonOff,
        [EnumMember]
        RmonOn,
        [EnumMember]
        SafeguardOff,
        [EnumMember]
        SafeguardOn,
        [EnumMember]
        Save,
        [EnumMember]
        ScriptConfig,
        [EnumMember]
        SpanningOff,
        [EnumMember]
        SpanningOn,
        [EnumMember]
        SyslogOff,
        [EnumMember]
        SyslogOn,
        [EnumMember]
        SystemConfig,
        [EnumMember]
        TelnetOff,
        [EnumMember]
        TelnetOn,
        [EnumMember]
        TrapOff,
        [EnumMember]
        TrapOn,
        [EnumMember]
        WebOff,
        [EnumMember]
        WebOn,
        [EnumMember]
        WebHttpsOn,
        [EnumMember]
        WebHttpsOff,
        [EnumMember]
        CustomSNMPSensorTest,
        [EnumMember]
        CustomHTTPSensorTest,
        [EnumMember]
        SSHOn,
        [EnumMember]
        SSHOff
    }


    /// <summary>
    /// None is 0, the value of an unset field. The numbers do not follow progress: Failed is 3,
    /// Delivering is 5 and Success is 7, so range comparisons on them say nothing about how far a
    /// task got.
    /// </summary>
    [DataContract]
    public enum TaskOutcomeStatus
    {
        [EnumMember]
        None,
        [EnumMember]
        DeliveryFailed,
        [EnumMember]
        DeliveryPartiallySuccess,
        [EnumMember]
        Failed,
        [EnumMember]
        PartiallySuccess,
        [EnumMember]
        Delivering,
        [EnumMember]
        DeliverySuccess,
        [EnumMember]
        Success,
        [EnumMember]
        Timeout
    }


    /// <summary>
    /// Raw is 0, so a new or unset send status reads as Raw.
    /// </summary>
    [DataContract]
    public enum TaskSendStatus
    {
        [EnumMember]
        Raw,
        [EnumMember]
        Ready,
        [EnumMember]
        Forbid,
        [EnumMember]
        Wait
    }


    /// <summary>
    /// Active is 0, so an unset TaskState reads as Active rather than Stop or Finish.
    /// </summary>
    [DataContract]
    public enum TaskState
    {
        [EnumMember]
        Active,
        [EnumMember]
        Pause,
        [EnumMember]
        Stop,
        [EnumMember]
        Finish
    }


    /// <summary>
    /// Failed is 0 and Unknown is 4, so default(TempStatus) is Failed, not Unknown.
    /// </summary>
    [DataContract]
    public enum TempStatus
    {
        [EnumMember]
        Failed,
        [EnumMember]
        Updating,
        [EnumMember]
        Success,
        [EnumMember]
        Timeout,
        [EnumMember]
        Unknown
    }


    [DataContract]
    public enum TemplateCategory
    {
        [EnumMember]
        Undefined,
        [EnumMember]
        Identify,
        [EnumMember]
        Command,
        [EnumMember]
        Profile,
        [EnumMember]
        Panel,
        [EnumMember]
        ConfigHtml,
        [EnumMember]
        ConfigProfile,
        [EnumMember]
        ConfigJS,
        [EnumMember]
        Other
    }


    /// <summary>
    /// Numbering starts at 1, so 0, the default of an unset field, matches no named member, and
    /// Enum.IsDefined returns false for it.
    /// </summary>
    [DataContract]
    public enum TemplateType
    {
        [EnumMember]
        Command = 1,
        [EnumMember]
        Profile = 2,
        [EnumMember]
        Script = 3,
        [EnumMember]
        Panel = 4,
        [EnumMember]
        Resource = 5,
        [EnumMember]
        DeviceIdentify = 6,
        [EnumMember]
        Event = 7
    }


    /// <summary>
    /// Null is explicitly 0 and is therefore the default condition type.
    /// </summary>
    [DataContract]
    public enum TrapConditionType
    {
        [EnumMember]
        Null = 0,
        [EnumMember]
        MatchTrapOID = 1,
        [EnumMember]
        MatchBindingKeyword = 2
    }


    /// <summary>
    /// Values 0 to 6 match the SNMPv1 generic-trap codes, so a received integer casts directly to
    /// the matching member.
    /// </summary>
    [DataContract]
    public enum TrapGenericType
    {
        [EnumMember]
        coldStart = 0,
        [EnumMember]
        warmStart = 1,
        [EnumMember]
        linkDown = 2,
        [EnumMember]
        linkUp = 3,
        [EnumMember]
        authenticationFailure = 4,
        [EnumMember]
        egpNeighborLoss = 5,
        [EnumMember]
        enterpriseSpecific = 6
    }


    /// <summary>
    /// Each member is a separate bit, so values combine: Critical | Warning is 9, and (value &amp;
    /// Info) != 0 tests a single category. None means no bit is set.
    /// </summary>
    [Flags]
    public enum ViewEvent
    {
        None = 0,
        Critical = 1,
        Device = 2,
        Info = 4,
        Warning = 8
    }


    /// <summary>
    /// Implicit values run from Ping = 0 to CustomHTTP = 14, so Ping is also the default value.
    /// </summary>
    [DataContract]
    public enum WidgetDataType
    {
        [EnumMember]
        Ping,
        [EnumMember]
        CPU,
        [EnumMember]
        Memory,
        [EnumMember]
        PortTraffic,
        [EnumMember]
        PortErrorPacket,
        [EnumMember]
        WirelessTrafficByte,
        [EnumMember]
        WirelessTrafficPacket,
        [EnumMember]
        WirelessErrorPacket,
        [EnumMember]
        APStatus,
        [EnumMember]
        SSIDClient,
        [EnumMember]
        ClientCount,
        [EnumMember]
        ProtocolClient,
        [EnumMember]
        AuthenticaClient,
        [EnumMember]
        CustomSNMP,
        [EnumMember]
        CustomHTTP
    }
}
