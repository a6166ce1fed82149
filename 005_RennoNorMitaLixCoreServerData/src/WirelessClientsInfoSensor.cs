/*
 * Data contract sensor type that adds the number of authenticated wireless clients to Sensor.
 */
using System.Runtime.Serialization;
using MongoDB.Bson.Serialization.Attributes;
namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public class WirelessClientsInfoSensor : Sensor
    {
        [DataMember]
        public int AuthenticatedClientsCount { get; set; }

    }
}
