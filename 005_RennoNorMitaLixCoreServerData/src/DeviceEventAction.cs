using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// The order matches the Discover, Manage and Unmanage entries at the end of LogActionType.
    /// </summary>
    [DataContract]
    public enum DeviceEventAction
    {
        /// <summary>
        /// 发现
        /// </summary>
        [EnumMember]
        Discover,

        /// <summary>
        /// 监视
        /// </summary>
        [EnumMember]
        Manage,

        /// <summary>
        /// 取消监视
        /// </summary>
        [EnumMember]
        UnManage
    }

}
