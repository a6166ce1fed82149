/*
 * Link states numbered Down 0, Unknown 1, Up 2, so Unknown sits between the two.
 */
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public enum LinkLineStatus
    {
        [EnumMember]
        Down,
        [EnumMember]
        Unknown,
        [EnumMember]
        Up
    }
}
