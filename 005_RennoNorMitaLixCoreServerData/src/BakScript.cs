using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Script content being executed on remote side
    /// </summary>
    [DataContract]
    public partial class BakScript
    {
        /// <summary>
        /// Document key, stored under the same _id naming as the other stored types.
        /// </summary>
        [DataMember]
        public string _id { set; get; }

        [DataMember]
        public string Content { set; get; }
    }
}
