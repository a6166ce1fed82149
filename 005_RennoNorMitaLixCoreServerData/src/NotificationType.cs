/*
 * Chooses the notification action, sending an email (0) or running a script (1), as a data
 * contract enum.
 */
using System.Runtime.Serialization;
using Microsoft.CSharp;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public enum NotificationType
    {
        /// <summary>
        /// 发送邮件
        /// </summary>
        [EnumMember]
        SendEmail,
        /// <summary>
        /// 执行脚本
        /// </summary>
        [EnumMember]
        ExecuteScript

    }
}
