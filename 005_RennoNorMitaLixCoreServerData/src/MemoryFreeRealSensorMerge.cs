/*
 * Data contract extending Sensor with the maximum, minimum and average free real memory values,
 * plus a MergeType held in MergeMode.
 */
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public class MemoryFreeRealSensorMerge : Sensor
    {
        [DataMember]
        public double MemoryFreeRealMax { get; set; }

        [DataMember]
        public double MemoryFreeRealMin { get; set; }

        [DataMember]
        public double MemoryFreeRealAvg { get; set; }

        [DataMember]
        public MergeType MergeMode { get; set; }
    }
}
