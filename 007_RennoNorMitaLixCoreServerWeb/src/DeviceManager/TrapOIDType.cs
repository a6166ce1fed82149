using System.Runtime.Serialization;
using System.CodeDom.Compiler;

namespace RennoNor.MitaLix.CoreServerWeb.DeviceManager {
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name="TrapOIDType", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
	public enum TrapOIDType : int {
		
		[EnumMember()]
		TrapOID = 0,
		
		[EnumMember()]
		BindingVariableOID = 1,
	}
}
