/*
 * Names five core health measures: CPU, RAM, storage, and traffic received and transmitted.
 */
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public enum CoreHealthParameter
    {
        [EnumMember]
        CPU,
        [EnumMember]
        RAM,
        [EnumMember]
        Storage,
        [EnumMember]
        TrafficRX,
        [EnumMember]
        TrafficTX
    }
}
