/*
 * Extends SwitchSystemInfo with wireless fields; WLanStatus is nullable, so an unknown WLAN state
 * stays distinct from false.
 */
using System.Runtime.Serialization;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public class WLSwitchSystemInfo : SwitchSystemInfo
    {
        [DataMember]
        public bool SupportWlan { get; set; }
        [DataMember]
        public bool? WLanStatus { get; set; }
        [DataMember]
        public int MaxMngAPCount { get; set; }
    }
}
