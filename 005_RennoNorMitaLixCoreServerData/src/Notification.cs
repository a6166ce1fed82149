/*
 * Serializable notification rule stored in Email_Notification. It is scoped to a user group, a
 * sensor type and a list of device IDs, and carries recipients (emails and user IDs), a script
 * with per-device parameters, and a stopped flag. NotificationAccess reads and writes it.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Runtime.Serialization;
using MongoDB.Bson.Serialization.Attributes;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 通知规则
    /// </summary>
    [DataContract]
    public class Notification
    {
        [DataMember]
        public string _id { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        public string UsrGrpId { get; set; }
        /// <summary>
        /// 传感器类别
        /// </summary>
        [DataMember]
        public SensorType SensrType { get; set; }
        /// <summary>
        /// 若是SNMP与HTTP传感器则会值不空:这是自增的传感器Id Name字段
        /// 自增Id可从Dvc_SubTaskSensrId中提取出Id字段
        /// </summary>
        [DataMember]
        public string SensrName { get; set; }
        /// <summary>
        /// NotificationAccess.GetNotifications only matches rules whose list contains the queried
        /// device. UpdateDevIds pulls deleted devices from this list.
        /// </summary>
        [DataMember]
        public List<string> DevIds { get; set; }
        [DataMember]
        public List<EventLevelType> EventLevel { get; set; }
        [DataMember]
        public NotificationType NoticeType { get; set; }
        [DataMember]
        public bool ItSelf { get; set; }
        [DataMember]
        public List<string> Emails { get; set; }
        [DataMember]
        public List<string> UserIds { get; set; }
        [DataMember]
        public string ScriptId { get; set; }
        /// <summary>
        /// Keys are device IDs: UpdateDevIds unsets the "ScriptDevParas.&lt;devId&gt;" entry when a
        /// device is removed.
        /// </summary>
        [DataMember]
        public Dictionary<string, string> ScriptDevParas { get; set; }
        [DataMember]
        public string TaskId { get; set; }
        [DataMember]
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime LatestNotifyTime { get; set; }
        /// <summary>
        /// Rules with this set to true are skipped by GetNotifications.
        /// </summary>
        [DataMember]
        public bool Stoped { get; set; }
        [DataMember]
        public string DefaultScriptVal { get; set; }
    }

}
