using System.Collections.Generic;

using MongoDB.Bson;
using MongoDB.Driver;
using System.Runtime.Serialization;
using RennoNor.MitaLix.Common.Tools;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 数据树节点
    /// </summary>
    [DataContract]
    public class DataTreeNode
    {
        /// <summary>
        /// ID
        /// </summary>
        [DataMember]
        public string ID { get; set; }

        /// <summary>
        /// NAME
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Child nodes of the same type, so one node can carry a whole nested tree; nothing here
        /// creates the list, so a leaf may hold null rather than an empty list.
        /// </summary>
        [DataMember]
        public List<DataTreeNode> SubNodes { get; set; }
    }
}
