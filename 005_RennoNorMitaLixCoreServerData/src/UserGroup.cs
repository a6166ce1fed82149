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
	///用户组
	/// </summary>
	[DataContract]
	public class UserGroup
	{
		/// <summary>
		/// 通常取名字去掉空格
		/// </summary>
		/// <value>The id.</value>
		[DataMember]
		public string _id { get; set; }
		/// <summary>
		/// 用户组名
		/// </summary>
		/// <value>The name.</value>
		[DataMember]
		public string Name { get; set; }
		/// <summary>
		/// 描述
		/// </summary>
		/// <value>The description.</value>
		[DataMember]
		public string Description { get; set; }
	}
}
