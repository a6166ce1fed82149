using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 碰撞设备
    /// </summary>
    [DataContract]
    public class CollisionDevice : DeviceBase
    {

        /// <summary>
        /// 设备告警是否被使能
        /// </summary>
        [DataMember]
        public bool NoticeStatus { get; set; }
        /// <summary>
        /// 碰撞类型
        /// </summary>
        [DataMember]
        public CollisionType Collision { get; set; }    

    }
}
