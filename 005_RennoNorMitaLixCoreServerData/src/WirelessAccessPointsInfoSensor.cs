/*
 * Sensor reading that adds counts of wireless access points, the total plus standalone, managed
 * and rogue counts, serialized by data contract.
 */
using System.Runtime.Serialization;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.IdGenerators;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public class WirelessAccessPointsInfoSensor : Sensor
    {
        [DataMember]
        public int TotalAccessPointsCount { get; set; }
        [DataMember]
        public int StandaloneAccessPointsCount { get; set; }
        [DataMember]
        public int ManagedAccessPointsCount { get; set; }
        [DataMember]
        public int RogueAccessPointsCount { get; set; }

    }
}
