using System.Runtime.Serialization;
using System.CodeDom.Compiler;

namespace RennoNor.MitaLix.CoreServerWeb.DeviceManager {
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name="StatisticType", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
	public enum StatisticType : int {
		
		[EnumMember()]
		CpuUtilization = 0,
		
		[EnumMember()]
		MemoryUtilization = 1,
		
		[EnumMember()]
		ReponseTime = 2,
		
		[EnumMember()]
		WireErrorPacket = 3,
		
		[EnumMember()]
		WireThroughputTX = 4,
		
		[EnumMember()]
		WireThroughputRX = 5,
	}
}
