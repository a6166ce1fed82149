using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Per-user display options for topology nodes, keyed by UserId.
    /// </summary>
    [DataContract]
    public class TopoConfig
    {

        /// <summary>
        /// Mongo Id
        /// </summary>
        [DataMember]
        public string _id { get; set; }


        /// <summary>
        /// 所属用户Id
        /// </summary>
        [DataMember]
        public string UserId { get; set; }

        /// <summary>
        /// Node中是否显示IP
        /// </summary>
        [DataMember]
        public bool ShowIP { get; set; }

        /// <summary>
        /// Node中是否显示名称
        /// </summary>
        [DataMember]
        public bool ShowSystemName { get; set; }



    }
}
