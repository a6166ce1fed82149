/*
 * Event levels numbered Normal 0, Info 1, Warning 2, Critical 3, so numeric comparison follows
 * this declared order.
 */
using System.Runtime.Serialization;
using Microsoft.CSharp;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public enum EventLevelType
    {
        [EnumMember]
        Normal = 0,

        [EnumMember]
        Info,

        [EnumMember]
        Warning,

        [EnumMember]
        Critical
    }
}
