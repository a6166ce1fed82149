using System;

namespace RennoNor.MitaLix.CoreServerWeb.DeviceManager
{
    [System.Runtime.Serialization.DataContractAttribute(Name = "IPVersionType", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum IPVersionType : int
    {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        V4 = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        V6 = 1,
    }

    [System.Runtime.Serialization.DataContractAttribute(Name = "LogSource", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum LogSource : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Dashboard = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Device = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Label = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PanelView = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Probe = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Sensor = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        System = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Task = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Topology = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        User = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Workspace = 10,
    }

    [System.Runtime.Serialization.DataContractAttribute(Name = "MergeType", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum MergeType : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Half = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TwoH = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Day = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OneMin = 3,
    }

    [System.Runtime.Serialization.DataContractAttribute(Name = "OperatorType", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum OperatorType : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Equal = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotEqual = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LessThan = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LessThanOrEqual = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GreaterThan = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GreaterThanOrEqual = 5,
    }

    [System.Runtime.Serialization.DataContractAttribute(Name = "WidgetDataType", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum WidgetDataType : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ping = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CPU = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Memory = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PortTraffic = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PortErrorPacket = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WirelessTrafficByte = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WirelessTrafficPacket = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WirelessErrorPacket = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        APStatus = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SSIDClient = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ClientCount = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ProtocolClient = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AuthenticaClient = 12,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CustomSNMP = 13,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CustomHTTP = 14,
    }

    [System.Runtime.Serialization.DataContractAttribute(Name = "RegionKind", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum RegionKind : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DashOverView = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DashWireless = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CustomDash = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Topology = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Panel = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeviceGroup = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UserGroup = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Profile = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Script = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CustomDashTree = 9,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Rack = 10
    }

    [System.Runtime.Serialization.DataContractAttribute(Name = "SNMPVersion", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum SNMPVersion : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        V1 = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        V2 = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        V3 = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        V1V2 = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        V1V3 = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        V2V3 = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        V1V2V3 = 6,
    }

    [System.Runtime.Serialization.DataContractAttribute(Name = "SensorType", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum SensorType : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Null = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Sensor_CPULoadPercent = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Sensor_MemoryFreeReal = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Sensor_Ping = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Sensor_Syslog = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Sensor_Trap = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Sensor_ErrorPackets = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Sensor_PortTraffic = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Sensor_WirelessAccessPointsInfo = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Sensor_WirelessClientsInfo = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Sensor_WirelessErrorPackets = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Sensor_WLANUtilizationBytes = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Sensor_WLANUtilizationPackets = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Sensor_HTTP = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Sensor_SNMP = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TemperatureState = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ConnectionState = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Humidity = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TemperatureValue = 18,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Voltage = 19,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SmokingValue = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DoorState = 21,
    }

    [System.Runtime.Serialization.DataContractAttribute(Name = "SyslogSeverityType", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum SyslogSeverityType : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Alert = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Critical = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Debug = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Emergency = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Information = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Notice = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Warning = 7,
    }

    [System.Runtime.Serialization.DataContractAttribute(Name = "TaskKind", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum TaskKind : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ApplyAPProfile = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CfgDiscoverAPByIP = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CfgDiscoverAPByVlan = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ConfigBackup = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ConfigMngedAP = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ConfigRestore = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CustomDiscover = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DHCPOff = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DHCPOn = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ping = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FirmwareUpgrade = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LLDPOff = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LLDPOn = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ProfileConfig = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reboot = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RmonOff = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RmonOn = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SafeguardOff = 18,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SafeguardOn = 19,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Save = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ScriptConfig = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SpanningOff = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SpanningOn = 23,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SyslogOff = 24,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SyslogOn = 25,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SystemConfig = 26,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TelnetOff = 27,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TelnetOn = 28,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TrapOff = 29,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TrapOn = 30,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WebOff = 31,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WebOn = 32,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WebHttpsOn = 33,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WebHttpsOff = 34,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CustomSNMPSensorTest = 35,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CustomHTTPSensorTest = 36,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SSHOn = 37,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SSHOff = 38
    }

    [System.Runtime.Serialization.DataContractAttribute(Name = "TaskOutcomeStatus", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum TaskOutcomeStatus : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeliveryFailed = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeliveryPartiallySuccess = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Failed = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PartiallySuccess = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Delivering = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeliverySuccess = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Timeout = 8,
    }

    [System.Runtime.Serialization.DataContractAttribute(Name = "TempStatus", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum TempStatus : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Failed = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Updating = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Timeout = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 4,
    }

    [System.Runtime.Serialization.DataContractAttribute(Name = "TemplateCategory", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum TemplateCategory : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Undefined = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Identify = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Command = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Profile = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Panel = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ConfigHtml = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ConfigProfile = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ConfigJS = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Other = 8,
    }

    [System.Runtime.Serialization.DataContractAttribute(Name = "TrapGenericType", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum TrapGenericType : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        coldStart = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        warmStart = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        linkDown = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        linkUp = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        authenticationFailure = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        egpNeighborLoss = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        enterpriseSpecific = 6,
    }
    /// <summary>
    /// UserAccountStatus
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name = "UserAccountStatus", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum UserAccountStatus : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Disabled = 0,        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Online = 1,        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Offline = 2,        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InActive = 3,
    }
}
