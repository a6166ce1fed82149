using System.Runtime.Serialization;
using Microsoft.CSharp;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Positional values over 18 members; append new ones at the end to keep stored logs valid.
    /// </summary>
    [DataContract]
    public enum SystemLogType
    {
        /// <summary>
        /// 用户登录
        /// </summary>
        [EnumMember]
        UserLogin,
        /// <summary>
        /// 设备离位
        /// </summary>
        [EnumMember]
        DeviceByOff,
        /// <summary>
        /// 设备在位
        /// </summary>
        [EnumMember]
        DeviceByOn,
        /// <summary>
        /// 设备端口状态
        /// </summary>
        [EnumMember]
        DeviceByPort,
        /// <summary>
        /// 设备探针状态
        /// </summary>
        [EnumMember]
        DeviceByProbe,
        /// <summary>
        /// 设备组
        /// </summary>
        [EnumMember]
        DeviceGroup,
        /// <summary>
        /// 设备使用
        /// </summary>
        [EnumMember]
        DeviceWorkspace,
        /// <summary>
        /// 核心服务
        /// </summary>
        [EnumMember]
        CoreServer,
        /// <summary>
        /// 用户操作
        /// </summary>
        [EnumMember]
        AccountAction,
        /// <summary>
        /// 用户组操作
        /// </summary>
        [EnumMember]
        AccountGroup,
        /// <summary>
        /// 用户组用户分配
        /// </summary>
        [EnumMember]
        UserGroupUser,
        /// <summary>
        /// 设备组用户分配
        /// </summary>
        [EnumMember]
        DeviceGroupUser,
        /// <summary>
        /// 批量执行任务用户分配
        /// </summary>
        [EnumMember]
        TaskUser,
        /// <summary>
        /// 自定义拓扑
        /// </summary>
        [EnumMember]
        CustomTopo,
        /// <summary>
        /// 自定义仪表盘
        /// </summary>
        [EnumMember]
        CustomDashboard,
        /// <summary>
        /// 面板视图
        /// </summary>
        [EnumMember]
        PanelView,
        /// <summary>
        /// 事件
        /// </summary>
        [EnumMember]
        EventProfile,
        /// <summary>
        /// 设备动作
        /// </summary>
        [EnumMember]
        DeviceAction
    }
}
