using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 已激活的DLMS license 信息
    /// </summary>
    [DataContract]
    public class SwDlmsActLicense
    {
        /// <summary>
        /// license 索引
        /// </summary>
        [DataMember]
        public int DlmsStackLicenseModelUnitId { get; set; }

        /// <summary>
        /// license 名称
        /// </summary>
        [DataMember]
        public string DlmsStackLicenseModelName { get; set; }

        /// <summary>
        /// license ac码
        /// </summary>
        [DataMember]
        public string DlmsLicenseAc { get; set; }

        /// <summary>
        /// 是否激活
        /// </summary>
        [DataMember]
        public bool DlmsLicenseAcStatus { get; set; }
         
    }
}
