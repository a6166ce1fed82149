/*
 * Serializable record for one polled IP address: the address string, a long value named as a sort
 * key, and two free-form status strings.
 */
using MongoDB.Driver;
using MongoDB.Bson;
using System.Security.Cryptography;
using MongoDB.Driver.Builders;
using MongoDB.Driver.Linq;
using System.Runtime.Serialization;



namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public class ApDiscoverIPConfigEntity
    {
        [DataMember]
        public string PollIpAddress { get; set; }
        [DataMember]
        public long SortIP { get; set; }
        [DataMember]
        public string PollIPStatus { get; set; }
        [DataMember]
        public string IPPollRowStatus { get; set; }
    }
}
