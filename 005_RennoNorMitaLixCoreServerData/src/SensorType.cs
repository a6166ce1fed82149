/*
 * Lists sensor kinds as a data contract enum. Null comes first as the default 0, followed by the
 * Sensor_ kinds and then environment readings and states. No values are set explicitly, so each
 * member's number is its position in the list.
 */
using System.Runtime.Serialization;
using Microsoft.CSharp;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public enum SensorType
    {
        [EnumMember]
        Null,
        [EnumMember]
        Sensor_CPULoadPercent,
        [EnumMember]
        Sensor_MemoryFreeReal,
        [EnumMember]
        Sensor_Ping,
        [EnumMember]
        Sensor_Syslog,
        [EnumMember]
        Sensor_Trap,
        [EnumMember]
        Sensor_ErrorPackets,
        [EnumMember]
        Sensor_PortTraffic,
        [EnumMember]
        Sensor_WirelessAccessPointsInfo,
        [EnumMember]
        Sensor_WirelessClientsInfo,
        [EnumMember]
        Sensor_WirelessErrorPackets,
        [EnumMember]
        Sensor_WLANUtilizationBytes,
        [EnumMember]
        Sensor_WLANUtilizationPackets,
        [EnumMember]
        Sensor_HTTP,
        /// <summary>
        /// Sensor_SNMP is 14 and the next member, TemperatureState, is 15; since values are
        /// positional, adding or moving a member renumbers everything after it.
        /// </summary>
        [EnumMember]
        Sensor_SNMP,
        // Environment-monitoring types that EventHandle (AbstractDevices) still evaluates.
        [EnumMember]
        TemperatureState,
        [EnumMember]
        ConnectionState,
        [EnumMember]
        Humidity,
        [EnumMember]
        TemperatureValue,
        [EnumMember]
        Voltage,
        [EnumMember]
        SmokingValue,
        /// <summary>
        /// DoorState is the last member, with value 21.
        /// </summary>
        [EnumMember]
        DoorState
    }

}
