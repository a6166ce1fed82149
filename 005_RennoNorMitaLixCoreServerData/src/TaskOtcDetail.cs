/*
 * Records the result of running a task on one device: the task and schedule tick, when it ran, the
 * content it produced and any exception text.
 */
using System;
using System.Runtime.Serialization;
using MongoDB.Driver.Builders;
using MongoDB.Driver;
using MongoDB.Bson.Serialization.Attributes;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public class TaskOtcDetail
    {
        [DataMember]
        public string _id { get; set; }
        [DataMember]
        public string TaskId { get; set; }
        [DataMember]
        public long ScheduleTick { get; set; }
        [DataMember]
        public string DevId { get; set; }
        /// <summary>
        /// MongoDB stores this as UTC, and the driver turns it back into local time on read.
        /// </summary>
        [DataMember, BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime ExecTime { get; set; }
        [DataMember]
        public string Content { get; set; }
        [DataMember]
        public string Exception { get; set; }
    }
}
