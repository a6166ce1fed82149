using System.Runtime.Serialization;
using Microsoft.CSharp;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Positional values across 17 members; inserting one renumbers every member after it in stored
    /// logs.
    /// </summary>
    [DataContract]
    public enum LogActionType
    {
        /// <summary>
        /// 创建
        /// </summary>
        [EnumMember]
        LogAction_Create,
        /// <summary>
        /// 删除帐户
        /// </summary>
        [EnumMember]
        LogAction_RemoveAccountFromWS,
        /// <summary>
        /// 删除Lable
        /// </summary>
        [EnumMember]
        LogAction_RemoveDeviceFromLabel,
        /// <summary>
        /// 删除设备
        /// </summary>
        [EnumMember]
        LogAction_RemoveDeviceFromWS,
        /// <summary>
        /// 添加设备
        /// </summary>
        [EnumMember]
        LogAction_AppendDeviceToWS,
        /// <summary>
        /// Pairs with LogAction_RemoveDeviceFromLabel.
        /// </summary>
        [EnumMember]
        LogAction_AppendDeviceToLabel ,
        /// <summary>
        /// 添加用户
        /// </summary>
        [EnumMember]
        LogAction_AppendAccountToWS,
        /// <summary>
        /// 删除
        /// </summary>
        [EnumMember]
        LogAction_Delete,
        /// <summary>
        /// 暂停
        /// </summary>
        [EnumMember]
        LogAction_Pause,
        /// <summary>
        /// 停止
        /// </summary>
        [EnumMember]
        LogAction_Stop,
        /// <summary>
        /// 激活
        /// </summary>
        [EnumMember]
        LogAction_Activate,
        /// <summary>
        /// 停用
        /// </summary>
        [EnumMember]
        LogAction_Disable,
        /// <summary>
        /// 登录
        /// </summary>
        [EnumMember]
        LogAction_Login,
        /// <summary>
        /// 退出
        /// </summary>
        [EnumMember]
        LogAction_Logout,
        /// <summary>
        /// 发现
        /// </summary>
        [EnumMember]
        LogAction_Discover,
        /// <summary>
        /// 监视
        /// </summary>
        [EnumMember]
        LogAction_Manage,
        /// <summary>
        /// 取消监视
        /// </summary>
        [EnumMember]
        LogAction_Unmanage,

    }
}
