/*
 * Serializable data contract that pairs a sensor type with a list of cycle strings and a default
 * integer interval.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RennoNor.MitaLix.CoreServerData;
namespace RennoNor.MitaLix.AbstractDevices.Sensor
{
	[DataContract]
	public class EventCycleSetting
	{
		[DataMember]
		public List<string> Cycles { get; set; }

		[DataMember]
		public SensorType Sensor { get; set; }

		[DataMember]
		public int DefaultInterval { get; set; }

		public EventCycleSetting()
		{
		}
	}
}
