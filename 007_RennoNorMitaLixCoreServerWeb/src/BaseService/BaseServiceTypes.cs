namespace RennoNor.MitaLix.CoreServerWeb.BaseService {
    using System;
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// State of the CoreServer as the BaseService reports it; a reset is possible or running only in CanReset/Reseting.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="CoreRunStatus", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    public enum CoreRunStatus : int {
        
        [EnumMember()]
        Common = 0,
        
        [EnumMember()]
        CanReset = 1,
        
        [EnumMember()]
        Reseting = 2,
        
        [EnumMember()]
        NoDBService = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="UserAccessHistory", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [Serializable()]
    public partial class UserAccessHistory {
        
        [DataMember()]
        public string _id { get; set; }
        
        [DataMember()]
        public string UserAccountId { get; set; }
        
        [DataMember()]
        public string UserAccount { get; set; }
        
        [DataMember()]
        public string AccessIP { get; set; }
        
        [DataMember()]
        public string OS { get; set; }
        
        [DataMember()]
        public string Browser { get; set; }
        
        [DataMember()]
        public DateTime AccessTime { get; set; }
        
        [DataMember()]
        public DateTime? ExitTime { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="UserLoginMonitor", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [Serializable()]
    public partial class UserLoginMonitor {
        
        [DataMember()]
        public string _id { get; set; }
        
        [DataMember()]
        public string UniqueID { get; set; }
    }
}
