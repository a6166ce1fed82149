namespace RennoNor.MitaLix.CoreServerWeb.DeviceManager
{
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RealSIMTrafficInfo", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    public class RealSIMTrafficInfo : RennoNor.MitaLix.CoreServerWeb.DeviceManager.RealSIMTraffic {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SIMNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SIMName {
            get {
                return this.SIMNameField;
            }
            set {
                if ((object.ReferenceEquals(this.SIMNameField, value) != true)) {
                    this.SIMNameField = value;
                    this.RaisePropertyChanged("SIMName");
                }
            }
        }
    }
}
