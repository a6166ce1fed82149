/*
 * Five combined status values, with Unknown first so that it is the enum's default 0.
 */
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public enum ComplexStatus
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        OnProbe,
        [EnumMember]
        OffProbe,
        [EnumMember]
        OnOther,
        [EnumMember]
        OffOther
    }
}
