using MongoDB.Bson;
using System.Runtime.Serialization;
 
namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 更新trap的状态类
    /// </summary>
    public class TrapStatusEntity
    {
        /// <summary>
        /// id
        /// </summary>
        [DataMember()]
        public string _id { get; set; }

        /// <summary>
        /// Trap开关状态  
        /// </summary>
        public bool? TrapStatus { get; set; }

        /// <summary>
        /// 设备所属拓扑管理状态
        /// </summary>
        public bool? Managed { get; set; }
    }
}
