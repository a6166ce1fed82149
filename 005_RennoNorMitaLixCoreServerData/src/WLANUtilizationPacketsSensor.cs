using System;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
	/// <summary>
	///WLAN 收发数据
	/// </summary>
	[DataContract]
	public class WLANUtilizationPacketsSensor : Sensor
	{
		/// <summary>
		///发送（单位：字节/秒）
		/// </summary>
		[DataMember]
		public long Transmitted { get; set; }

		/// <summary>
		///发送（两次采集的差值）
		/// </summary>
		[DataMember]
		public double TransmittedDiff { get; set; }

		/// <summary>
		///接收（单位：字节/秒）
		/// </summary>
		[DataMember]
		public long Received { get; set; }

		/// <summary>
		///接收（两次采集的差值）
		/// </summary>
		[DataMember]
		public double ReceivedDiff { get; set; }

		/// <summary>
		/// 接收 （Byte）
		/// </summary>
		[DataMember]
		public double ReceivedSpeed { get; set; }

		/// <summary>
		/// 发送 （Byte）
		/// </summary>
		[DataMember]
		public double TransmittedSpeed { get; set; }

	}
}
