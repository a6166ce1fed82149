/*
 * Data-contract record of one AP entry under a SwitchId, holding its MAC address, mode, profile id
 * and row status as strings, each marked DataMember.
 */
using RennoNor.MitaLix.CoreServerData;
using RennoNor.MitaLix.Common;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public class VaildAPStateEntity
    {
        [DataMember]
        public string _id { get; set; }
        [DataMember]
        public string SwitchId { get; set; } 
        [DataMember]
        public string wsAPMacAddress { get; set; }
        [DataMember]
        public string wsAPMode { get; set; }
        [DataMember]
        public string wsUseAPProfileId { get; set; }
        [DataMember]
        public string wsAPConfigRowStatus { get; set; }

    }

}
