using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
	/// <summary>
	/// 记录AP被管理
	/// </summary>
	[DataContract]
	public class APManageRealtion
	{
		/// <summary>
		/// The identifier is kept as a string in the document, so callers pass and compare it as
		/// text rather than as a driver object id.
		/// </summary>
		[DataMember]
		public string _id { get; set; }//ObjectId

		/// <summary>
		/// AP的Id
		/// </summary>
		[DataMember]
		public string APId { get; set; }//ObjectId

		/// <summary>
		/// AP的Mac
		/// </summary>
		[DataMember]
		public string APMac { get; set; }

		/// <summary>
		/// 管理状态
		/// </summary>
		[DataMember]
		public string MngStatus { get; set; }
		/// <summary>
		/// AC的Mac
		/// </summary>
		[DataMember]
		public string SwitchMac { get; set; }
		/// <summary>
		/// AC的Id
		/// </summary>
		[DataMember]
		public string SwitchId { get; set; }

		/// <summary>
		/// 是否直接被管理
		/// </summary>
		[DataMember]
		public bool DirectlyMng { get; set; }

		/// <summary>
		/// 是否被管理
		/// </summary>
		[DataMember]
		public bool Mnged { get; set; }
	}
}
