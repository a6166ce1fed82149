/*
 * Topology layer entity: a named layer tied to a panel through PanelId, carrying an integer Index
 * and implementing ICanSort.
 */
using System.Runtime.Serialization;
using RennoNor.MitaLix.Common;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 拓扑资源图层实体
    /// </summary>
    [DataContract]
    public class Rank : ICanSort
    {
        [DataMember]
        public string _id
        {
            get;
            set;
        }
        [DataMember]
        public string PanelId
        {
            get;
            set;
        }
        [DataMember]
        public string Name
        {
            get;
            set;
        }
        /// <summary>
        /// Index has no range check here, and nothing here stops two layers of one panel from
        /// sharing a value.
        /// </summary>
        [DataMember]
        public int Index
        {
            get;
            set;
        }
    }

}
