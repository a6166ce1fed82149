namespace RennoNor.MitaLix.CoreServerWeb.DeviceManager
{
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="NmscardInfo", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    public class NmscardInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string _idField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string deviceIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int nmscardIfCardIndexField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int nmscardIfIndexField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int nmscardIfPortNumberField;
        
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
        public string _id {
            get {
                return this._idField;
            }
            set {
                if ((object.ReferenceEquals(this._idField, value) != true)) {
                    this._idField = value;
                    this.RaisePropertyChanged("_id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string deviceId {
            get {
                return this.deviceIdField;
            }
            set {
                if ((object.ReferenceEquals(this.deviceIdField, value) != true)) {
                    this.deviceIdField = value;
                    this.RaisePropertyChanged("deviceId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int nmscardIfCardIndex {
            get {
                return this.nmscardIfCardIndexField;
            }
            set {
                if ((this.nmscardIfCardIndexField.Equals(value) != true)) {
                    this.nmscardIfCardIndexField = value;
                    this.RaisePropertyChanged("nmscardIfCardIndex");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int nmscardIfIndex {
            get {
                return this.nmscardIfIndexField;
            }
            set {
                if ((this.nmscardIfIndexField.Equals(value) != true)) {
                    this.nmscardIfIndexField = value;
                    this.RaisePropertyChanged("nmscardIfIndex");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int nmscardIfPortNumber {
            get {
                return this.nmscardIfPortNumberField;
            }
            set {
                if ((this.nmscardIfPortNumberField.Equals(value) != true)) {
                    this.nmscardIfPortNumberField = value;
                    this.RaisePropertyChanged("nmscardIfPortNumber");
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
