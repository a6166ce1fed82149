using System.Runtime.Serialization;
using System.CodeDom.Compiler;

namespace RennoNor.MitaLix.CoreServerWeb.DeviceManager {
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name="FileKind", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
	public enum FileKind : int {
		
		[EnumMember()]
		CFG = 0,
		
		[EnumMember()]
		FW = 1,
	}
}
