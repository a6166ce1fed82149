using System.Runtime.Serialization;
using System.CodeDom.Compiler;

namespace RennoNor.MitaLix.CoreServerWeb.DeviceManager {
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name="ReportEffectPeriod", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
	public enum ReportEffectPeriod : int {
		
		[EnumMember()]
		Immediate = 0,
		
		[EnumMember()]
		Daily = 1,
		
		[EnumMember()]
		Weekly = 2,
		
		[EnumMember()]
		Monthly = 3,
	}
	
	
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name="ReportKind", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
	public enum ReportKind : int {
		
		[EnumMember()]
		None = 0,
		
		[EnumMember()]
		WireTraffic = 1,
		
		[EnumMember()]
		Syslog = 2,
		
		[EnumMember()]
		TopN = 3,
		
		[EnumMember()]
		Inventory = 4,
	}
}
