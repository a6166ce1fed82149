using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Values are positional, so inserting a member shifts the numbers of all that follow.
    /// </summary>
    [DataContract]
    public enum AssetStateType
    {
        /// <summary>
        /// 设备类型
        /// </summary>
        [EnumMember]
        DeviceType,
        /// <summary>
        /// 供应商
        /// </summary>
        [EnumMember]
        Vendor,
        /// <summary>
        /// 挂载探针
        /// </summary>
        [EnumMember]
        AttachedProbe,
        /// <summary>
        /// 位置
        /// </summary>
        [EnumMember]
        Location,
        /// <summary>
        /// 维护人
        /// </summary>
        [EnumMember]
        Technicians,
        /// <summary>
        /// 维护情况
        /// </summary>
        [EnumMember]
        WarrantySituation,
        /// <summary>
        /// 运行状态
        /// </summary>
        [EnumMember]
        WorkingStatus
    }
}
