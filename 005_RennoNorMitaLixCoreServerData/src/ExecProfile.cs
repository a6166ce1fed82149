/*
 * Data-contract record of a task's execution result: Content holds the result text, tied to its
 * task by TskId and to a device by DevOID, with _id as the key.
 */
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 任务执行结果
    /// </summary>
    [DataContract]
    public class ExecProfile
    {
        [DataMember]
        public string _id { get; set; }
          [DataMember]
          public string Content { get; set; }
          [DataMember]
          public string TskId { get; set; }
          [DataMember]
          public string DevOID { get; set; }
    }

}
