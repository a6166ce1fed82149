namespace RennoNor.MitaLix.CoreServerWeb.DeviceManager
{
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="VLANInfo", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    public class VLANInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ifIndexField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string vlanIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string vlanNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string vlanPortStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string vlanTypeField;
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ifIndex {
            get {
                return this.ifIndexField;
            }
            set {
                if ((this.ifIndexField.Equals(value) != true)) {
                    this.ifIndexField = value;
                    this.RaisePropertyChanged("ifIndex");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string vlanId {
            get {
                return this.vlanIdField;
            }
            set {
                if ((object.ReferenceEquals(this.vlanIdField, value) != true)) {
                    this.vlanIdField = value;
                    this.RaisePropertyChanged("vlanId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string vlanName {
            get {
                return this.vlanNameField;
            }
            set {
                if ((object.ReferenceEquals(this.vlanNameField, value) != true)) {
                    this.vlanNameField = value;
                    this.RaisePropertyChanged("vlanName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string vlanPortStatus {
            get {
                return this.vlanPortStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.vlanPortStatusField, value) != true)) {
                    this.vlanPortStatusField = value;
                    this.RaisePropertyChanged("vlanPortStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string vlanType {
            get {
                return this.vlanTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.vlanTypeField, value) != true)) {
                    this.vlanTypeField = value;
                    this.RaisePropertyChanged("vlanType");
                }
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
