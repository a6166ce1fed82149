/*
 * Records one device event: when it ran (read back as local time), its source, its user group,
 * whether it has been read, the action taken and the targets of that action. Target is a list, so
 * one event can reach several addresses or hosts, and it stays null until it is set.
 */
using System;
using System.Collections.Generic;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson.Serialization.IdGenerators;

namespace RennoNor.MitaLix.CoreServerData
{
    public class DeviceEvent
    {
        /// <summary>
        /// Id
        /// </summary>
        public string _id { set; get; }
        /// <summary>
        /// 执行时间
        /// </summary>
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime ExecTime { set; get; }
        /// <summary>
        /// 描述
        /// </summary>
        public string Source { set; get; }

        public bool ProbeMake { set; get; }
        /// <summary>
        /// 对应的UsrGrp
        /// </summary>
        public string UsrGrpId { set; get; }
        /// <summary>
        /// 是否已查看
        /// </summary>
        public bool IsRead { set; get; }
        /// <summary>
        /// 执行的动作
        /// </summary>
        public DeviceEventAction Action { set; get; }
        /// <summary>
        /// 目标，如邮件地址、Syslog主机等
        /// </summary>
        public List<string> Target { set; get; }
    }
}
