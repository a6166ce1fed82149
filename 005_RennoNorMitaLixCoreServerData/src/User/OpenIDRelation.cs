using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData.User
{
    /// <summary>
    /// OpenID 关联信息实体对象。
    /// <seealso  cref="OpenIDProvider"/> 
    /// </summary>
    [DataContract]
    public class OpenIDRelation
    {
        /// <summary>
        /// 记录唯一标识。
        /// </summary>
        [DataMember]
        public string _id { get; set; }
        /// <summary>
        /// 账户标识。
        /// </summary>
        [DataMember]
        public string AccountId { get; set; }
        /// <summary>
        /// OpenID提供者ID
        /// </summary>
        [DataMember]
        public string OpenIDProviderId { get; set; }
        /// <summary>
        /// 标识
        /// </summary>
        [DataMember]
        public string OpenIDIdentify { get; set; }
    }
}
