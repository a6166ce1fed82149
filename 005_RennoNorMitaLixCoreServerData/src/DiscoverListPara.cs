using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 发现列表参数
    /// </summary>
    [DataContract]
    public class DiscoverListPara
    {

        /// <summary>
        /// snmp版本
        /// </summary>
        [DataMember]
        public SNMPVersion SnmpVersion { get; set; }

        /// <summary>
        /// SNMP参数，V1，V2需要团体名称，V3需要用户名、加密密码等
        /// </summary>
        [DataMember]
        public string[] SNMPConfig { get; set; }

        /// <summary>
        ////IP所属的类型：v4/v6
        /// </summary>
        [DataMember]
        public IPVersionType IPVersion { get; set; }

        /// <summary>
        /// 覆盖方式
        /// </summary>
        [DataMember]
        public IPCoverageType CoverageType { get; set; }

        /// <summary>
        /// IP1;IP2;IP3背景型参数
        /// </summary>
        [DataMember]
        public string IPPara { get; set; }
    }
}
