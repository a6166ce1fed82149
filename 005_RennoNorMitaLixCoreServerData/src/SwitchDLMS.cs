using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 交换机DLMS信息
    /// </summary>
    [DataContract]
    public class SwitchDLMS
    {
        /// <summary>
        /// 当前生效的Actice  license
        /// </summary>
        [DataMember]
        public string CurrentActiveLicense { get; set; }

        /// <summary>
        /// 已激活的license 信息
        /// </summary>
        [DataMember]
        public List<SwDlmsActLicense> ActivatedLicense { get; set; }

        /// <summary>
        /// license总量
        /// </summary>
        [DataMember]
        public int TotalLicense { get; set; }

        /// <summary>
        /// 是否堆叠模式
        /// </summary>
        [DataMember]
        public bool IsStackMode { get; set; }

    }
}
