namespace RennoNor.MitaLix.CoreServerWeb.DeviceManager
{
    using System.CodeDom.Compiler;
    using System.Runtime.Serialization;

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name = "APManageMode", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    public enum APManageMode
    {
        [EnumMember] Discovered = 0,
        [EnumMember] Authenticated = 1,
        [EnumMember] Upgrading = 2,
        [EnumMember] Managed = 3,
        [EnumMember] ConnectionFailed = 4,
        [EnumMember] Deleted = 5,
        [EnumMember] Standalone = 6,
        [EnumMember] Rouge = 7,
        [EnumMember] Unknown = 8
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name="CSUpdateStatus", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    public enum CSUpdateStatus
    {
        [EnumMember] Start = 0,
        [EnumMember] Finish = 1,
        [EnumMember] NetError = 2,
        [EnumMember] CkError = 3
    }
    
    /// <summary>
    /// 拓撲類型
    /// </summary>
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name="CanvasKind", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    public enum CanvasKind
    {
        [EnumMember] CustomizedTopo = 0,
        [EnumMember] DefaultTopo = 1,
        [EnumMember] PanelView = 2
    }

    /// <summary>
    /// 碰撞類型
    /// </summary>
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name="CollisionType", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    public enum CollisionType
    {
        [EnumMember] NotIdentify = 0,
        [EnumMember] DiffMac = 1,
        [EnumMember] NoneMacDiffOID = 2
    }

    /// <summary>
    /// 復合類型
    /// </summary>
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name="ComplexStatus", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    public enum ComplexStatus
    {
        [EnumMember] Unknown = 0,        //ProbeStatus.Unknown && otherStatus.Unknown
        [EnumMember] OnProbe = 1,        //ProbeStatus.ON && otherStatus.Unknown
        [EnumMember] OffProbe = 2,       //ProbeStatus.Off && otherStatus.Unknown
        [EnumMember] OnOther = 3,        //ProbeStatus.Unknow && otherStatus.ON
        [EnumMember] OffOther = 4        //ProbeStatus.Unknown && otherStatus.Off
    }
    
    
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name="CoreLicenseStatus", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    public enum CoreLicenseStatus
    {
        [EnumMember] Info = 0,
        [EnumMember] Warning = 1,
        [EnumMember] ConnectError = 2,
        [EnumMember] ConnectNormal = 3,
        [EnumMember] LKExpire = 4,    //(1W in advance)
        [EnumMember] ConnectExpire = 5
    }
    
    /// <summary>
    /// Dashboard 設備種類
    /// </summary>
    [DataContract(Name = "DashDevKind", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    public enum DashDevKind
    {
        [EnumMember]
        Switch = 0,
        [EnumMember]
        WirelessControler = 1,
        [EnumMember]
        StandaloneAP = 2,
        [EnumMember]
        ManagedAP = 3,
        [EnumMember]
        Other = 4,
        [EnumMember]
        All = 5
    }

    [DataContract(Name="DataTimeSpan", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer"), GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    public enum DataTimeSpan
    {
        [EnumMember] RT = 0,
        [EnumMember] D1 = 1,
        [EnumMember] D7 = 2,
        [EnumMember] M1 = 3,
        [EnumMember] M3 = 4,
        [EnumMember] M6 = 5,
        [EnumMember] Y1 = 6
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name="DeviceEventAction", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    public enum DeviceEventAction
    {
        [EnumMember] Discover = 0,
        [EnumMember] Manage = 1,
        [EnumMember] UnManage = 2
    }

    [DataContract(Name="DeviceRunStatus", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData"), GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    public enum DeviceRunStatus
    {
        [EnumMember] Online = 0,
        [EnumMember] Offline = 1,
        [EnumMember] Unknown = 2
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name="EffectPeriod", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    public enum EffectPeriod
    {
        [EnumMember] Immediate = 0,
        [EnumMember] Once = 1,
        [EnumMember] Daily = 2,
        [EnumMember] Weekly = 3,
        [EnumMember] Monthly = 4,
        [EnumMember] Specific = 5
    }

    [DataContract(Name = "EventLevelType", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData"), GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    public enum EventLevelType
    {
        [EnumMember]
        Normal = 0,
        [EnumMember]
        Info = 1,
        [EnumMember]
        Warning = 2,
        [EnumMember]
        Critical = 3
    }

    [DataContract(Name="FilterKind", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer"), GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    public enum FilterKind
    {
        [EnumMember] None = 0,
        [EnumMember] Task = 1,
        [EnumMember] Sensor = 2,
        [EnumMember] EventProfile = 3,
        [EnumMember] Subnet = 4
    }
    
    /// <summary>
    /// 開關狀態選項開：On 關：Off 不支援：NotSupport
    /// </summary>
    [DataContract(Name="FunctionStatus", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer"), GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    public enum FunctionStatus
    {
        [EnumMember] Fifth = 0,
        [EnumMember] NotSupport = 1,
        [EnumMember] Off = 2,
        [EnumMember] On = 3,
        [EnumMember] Unknown = 4
    }
}
