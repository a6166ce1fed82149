/*
 * Defines the fields that every stored sensor sample shares, and DeviceTraffic, the raw traffic
 * sample that DeviceTrafficMergeAccess summarises.
 */
using System;
using System.Runtime.Serialization;
using MongoDB.Bson.Serialization.Attributes;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// The KnownType list lets a DataContract serializer accept each listed subclass where a Sensor
    /// is declared. A subclass missing from the list fails to serialize in that position.
    /// </summary>
    [DataContract]
    [KnownType(typeof(WLANUtilizationPacketsSensor))]
    [KnownType(typeof(PingSensorMerge))]
    [KnownType(typeof(MemoryFreeRealSensorMerge))]
    [KnownType(typeof(CustomSensorMerge))]
    [KnownType(typeof(PingSensor))]
    [KnownType(typeof(CPULoadPercentSensor))]
    [KnownType(typeof(MemoryFreeRealSensor))]
    [KnownType(typeof(PortTrafficSensor))]
    [KnownType(typeof(WirelessAccessPointsInfoSensor))]
    [KnownType(typeof(WirelessClientsInfoSensor))]
    [KnownType(typeof(WLANUtilizationBytesSensor))]
    [KnownType(typeof(WLANUtilizationBytesSensorMerge))]
    [KnownType(typeof(CustomSensor))]
    [KnownType(typeof(PortTrafficSensorMerge))]
    [KnownType(typeof(WirelessAccessPointsInfoSensorMerge))]
    [KnownType(typeof(WirelessClientsInfoSensorMerge))]
    [KnownType(typeof(CPULoadPercentSensorMerge))]
    [KnownType(typeof(WLANUtilizationPacketsSensorMerge))]
    [KnownType(typeof(WirelessErrorPacketSensorMerge))]
    [KnownType(typeof(WirelessErrorPacketSensor))]
    [KnownType(typeof(ErrorPacketSensorMerge))]
    [KnownType(typeof(ErrorPacketSensor))]

    public class Sensor
      
    {
        [DataMember]
        public string _id { get; set; }

        [DataMember]
        public string DevId { get; set; }

        /// <summary>
        /// MongoDB stores dates as UTC. Kind Local makes the driver convert the value back to local
        /// time on read, so in-memory comparisons of ExecTime use local time.
        /// </summary>
        [DataMember]
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime ExecTime { get; set; }

        /// <summary>
        /// DeviceTrafficMergeAccess.MergeReal only summarises raw samples where this is true.
        /// </summary>
        [DataMember]
        public bool IsEffective { get; set; }

        [DataMember]
        public string SensorName { get; set; }

    }

    [DataContract]
    public class DeviceTraffic : Sensor
    {
        /// <summary>
        /// For each device and window, MergeReal takes the maximum, minimum and two-decimal average
        /// of RX, TX and Total.
        /// </summary>
        [DataMember]
        public double RX { get; set; }

        [DataMember]
        public double TX { get; set; }

        [DataMember]
        public double Total { get; set; }
    }
}
