/*
 * Serializable record linking one device (DevId) to one rank (RankId), with an integer Position
 * stored alongside the pair.
 */
using System.Runtime.Serialization;
using MongoDB.Bson;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public class RankDevRelation
    {
        [DataMember]
        public string _id { get; set; }

        [DataMember]
        public string DevId { get; set; }

        [DataMember]
        public string RankId { get; set; }

        [DataMember]
        public int Position { get; set; }
    }
}
