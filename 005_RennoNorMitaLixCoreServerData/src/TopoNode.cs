using System.Runtime.Serialization;
using MongoDB.Bson.Serialization.Attributes;

using System.Xml.Serialization;
using System.Xml.Schema;
using MongoDB.Bson;

using MongoDB.Driver.Builders;

using RennoNor.MitaLix.Common;
using System.ServiceProcess;

namespace RennoNor.MitaLix.CoreServerData
{
	/// <summary>
	///拓扑节点
	/// </summary>
	[DataContract]
	public class TopoNode
	{

		/// <summary>
		/// Document key; NodeId links to the device and TopoId to the owning topology, so one
		/// device may appear in several topologies.
		/// </summary>
		[DataMember]
		public string _id { get; set; }

		/// <summary>
		///对应设备InstanceID
		/// </summary>
		[DataMember]
		public string NodeId { get; set; }

		/// <summary>
		///所属拓扑图Id
		/// </summary>
		[DataMember]
		public string TopoId { get; set; }

		/// <summary>
		/// 位置信息
		/// </summary>
		[DataMember]
		public int X { get; set; }

		/// <summary>
		/// 位置信息
		/// </summary>
		[DataMember]
		public int Y { get; set; }

		/// <summary>
		/// 位置信息
		/// </summary>
		[DataMember]
		public int Z { get; set; }
	}
}
