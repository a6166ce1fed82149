/*
 * A serializable TaskView that also carries a list of device ids for the recurrent task.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RennoNor.MitaLix.CoreServerData;

namespace RennoNor.MitaLix.CoreServer
{
    [DataContract]
    public class RecurrentTaskView : TaskView
    {
        /// <summary>
        /// 设备列表
        /// </summary>
        [DataMember]
        public List<string> devIds { get; set; }
    }
}
