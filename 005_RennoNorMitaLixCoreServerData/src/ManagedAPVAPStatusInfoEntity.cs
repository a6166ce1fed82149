/*
 * Holds one virtual access point entry of a managed AP radio, identified by _id, SwitchId and ApId
 * under DataMember, with the VAP id, MAC, SSID and client count kept as plain strings.
 */
using RennoNor.MitaLix.CoreServerData;
using RennoNor.MitaLix.Common;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    public class ManagedAPVAPStatusInfoEntity
    {
        [DataMember]
        public string _id { get; set; }
        [DataMember]
        public string SwitchId { get; set; }
        [DataMember]
        public string ApId { get; set; }
        public string ManagedAPMacAddress { get; set; }
        public string RadioInterface { get; set; }
        public string VAPId { get; set; }
        public string VAPMacAddress { get; set; }
        public string VAPSSID { get; set; }
        public string VAPAuthenticatedClients { get; set; }
    }
}
