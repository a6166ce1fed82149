/*
 * Sensor reading that extends Sensor with a single CPU load percentage, marked for data-contract
 * serialization.
 */
using System.Runtime.Serialization;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.IdGenerators;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public class CPULoadPercentSensor : Sensor
    {
        [DataMember]
        public double CPULoadPercent { get; set; }
    }
}
