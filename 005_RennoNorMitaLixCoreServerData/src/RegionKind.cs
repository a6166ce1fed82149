using System.Runtime.Serialization;
using Microsoft.CSharp;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Used as RegionPosition.Kind; the values are positional, so stored documents depend on this
    /// order.
    /// </summary>
    [DataContract]
    public enum RegionKind
    {
        /// <summary>
        /// 系统概览，如健康度雷达图
        /// </summary>
        [EnumMember]
        DashOverView,
        /// <summary>
        /// 无线
        /// </summary>
        [EnumMember]
        DashWireless,
        /// <summary>
        /// 自定义仪表盘
        /// </summary>
        [EnumMember]
        CustomDash,
        /// <summary>
        /// 拓扑图
        /// </summary>
        [EnumMember]
        Topology,
        /// <summary>
        /// 面板
        /// </summary>
        [EnumMember]
        Panel,
        /// <summary>
        /// 设备组
        /// </summary>
        [EnumMember]
        DeviceGroup,
        /// <summary>
        /// 用户组
        /// </summary>
        [EnumMember]
        UserGroup,
        /// <summary>
        /// 事件
        /// </summary>
        [EnumMember]
        Profile,
        /// <summary>
        /// 脚本
        /// </summary>
        [EnumMember]
        Script,
        /// <summary>
        /// 自定义
        /// </summary>
        [EnumMember]
        CustomDashTree,
        /// <summary>
        /// 机柜
        /// </summary>
        [EnumMember]
        Rack
    }
}
