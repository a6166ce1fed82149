using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// V4 is 0 and is the default.
    /// </summary>
    [DataContract]
    public enum IPVersionType
    {
        /// <summary>
        /// IP4
        /// </summary>
        [EnumMember]
        V4,

        /// <summary>
        /// IP6
        /// </summary>
        [EnumMember]
        V6
    }
}
