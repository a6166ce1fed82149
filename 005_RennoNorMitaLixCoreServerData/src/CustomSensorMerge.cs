/*
 * Data-contract type extending Sensor with max, min and average values, a merge mode and a sensor
 * id, each added property marked DataMember so all are serialized.
 */
using RennoNor.MitaLix.CoreServerData;
using RennoNor.MitaLix.Common;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]    
    public class CustomSensorMerge : Sensor
    {
        [DataMember]
        public double CustomSensorMax { get; set; }
        [DataMember]
        public double CustomSensorMin { get; set; }
        [DataMember]
        public double CustomSensorAvg { get; set; }

        [DataMember]
        public MergeType MergeMode { get; set; }

        [DataMember]
        public string SensorId { get; set; }
    }
}
