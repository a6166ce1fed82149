/*
 * Defines the task record, which is serialized as a data contract and also stored by the MongoDB
 * driver. It holds only auto-properties, with no logic or defaults.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public class Task
    {
        [DataMember]
        public string _id { get; set; }
        [DataMember]
        public string TaskName { get; set; }

        /// <summary>
        /// The driver stores dates as UTC, and this option converts them back to local time when a
        /// record is read.
        /// </summary>
        [DataMember]
        [MongoDB.Bson.Serialization.Attributes.BsonDateTimeOptions(Kind   = DateTimeKind.Local)]
        public DateTime CreateTime { get; set; }
        
        /// <summary>
        /// Nullable, unlike CreateTime, so a task can be stored without a start or end time.
        /// </summary>
        [MongoDB.Bson.Serialization.Attributes.BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        [DataMember]
        public DateTime? StartTime { get; set; }

        [DataMember]
        [MongoDB.Bson.Serialization.Attributes.BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime? EndTime { get; set; }

        [DataMember]
        public string ExecTime { get; set; }
        [DataMember]
        public string ExecDate { get; set; }
        [DataMember]
        public TaskState State { get; set; }
        [DataMember]
        public EffectPeriod TaskEffect { get; set; }
        [DataMember]
        public TaskKind Kind { get; set; }
        [DataMember]
        public int ActiveSpan { get; set; }
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        public string Creator { get; set; }

        [DataMember]
        public string UsrGrpId { get; set; }
        
        [DataMember]
        public TaskOutcomeStatus OutcomeStatus { get; set; }

        /// <summary>
        /// Nothing here initializes this list, so a new Task has it null until it is assigned.
        /// </summary>
        [DataMember]
        public List<PingSensor> PingResult { get; set; }
        [DataMember]
        public bool Hidden { get; set; }
        [DataMember]
        public string Paras { get; set; }

        [DataMember]
        public EventLevelType EventLevel { get; set; }
    }
}
