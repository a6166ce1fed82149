/*
 * Links one task, through TaskInfo._id, and one probe serial number to that task's send status for
 * the probe.
 */
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public class TaskProbeStatus
    {
        [DataMember]
        public string _id { get; set; }

        /// <summary>
        /// TaskInfo._id
        /// </summary>
        [DataMember]
        public string TaskId { get; set; }

        /// <summary>
        /// 探针序列号
        /// </summary>
        [DataMember]
        public string PBSN { get; set; }


        /// <summary>
        /// 任务发送状态 
        /// </summary>
        [DataMember]
        public TaskSendStatus Status { get; set; }
    }
}
