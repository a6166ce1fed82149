/*
 * A plain data contract. KnownType lets a RecurrentTaskView be serialized wherever a TaskView is
 * declared, so a list of TaskView can carry both.
 */
using System;
using System.Runtime.Serialization;
using RennoNor.MitaLix.CoreServerData;

namespace RennoNor.MitaLix.CoreServer
{
    /// <summary>
    /// One row of the task list, serialized over WCF; RecurrentTaskView adds the device ids.
    /// </summary>
    [DataContract]
    [KnownType(typeof(RecurrentTaskView))]
    public class TaskView
    {
        [DataMember]
        public string _id { get; set; }
        [DataMember]
        public string TaskName { get; set; }
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        public TaskState State { get; set; }
        [DataMember]
        public TaskKind Kind { get; set; }
        [DataMember]
        public EffectPeriod TaskEffect { get; set; }
        [DataMember]
        public string Repeat { get; set; }
        [DataMember]
        public DateTime CreateTime { get; set; }
        [DataMember]
        public string Creator { get; set; }
        [DataMember]
        public int DeviceCount { get; set; }
        /// <summary>
        /// A task without a next run can send null here. CreateTime is not nullable, so if it is
        /// left unset it is sent as DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime? NextExecTime { get; set; }
        [DataMember]
        public TaskOutcomeStatus LastExecResult { get; set; }
    }
}
