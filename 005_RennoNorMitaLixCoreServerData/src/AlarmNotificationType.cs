/*
 * Chooses how an alarm is announced; Email is pinned to 1, so None becomes 2 and no named member
 * has the default value 0.
 */
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public enum AlarmNotificationType
    {
        /// <summary>
        /// 邮件通知
        /// </summary>
        [EnumMember]
        Email = 1,
        /// <summary>
        /// 无
        /// </summary>
        [EnumMember]
        None
    }
}
