using System.Runtime.Serialization;
using System.CodeDom.Compiler;

namespace RennoNor.MitaLix.CoreServerWeb.DeviceManager {
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name="GroupByKind", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
	public enum GroupByKind : int {
		
		[EnumMember()]
		None = 0,
		
		[EnumMember()]
		AttachedOnProbe = 1,
		
		[EnumMember()]
		ModelName = 2,
	}
}
