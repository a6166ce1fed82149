namespace RennoNor.MitaLix.CoreServerWeb.DeviceManager
{
    using System.Runtime.Serialization;
    using System;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="InterfaceInfoView", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [System.SerializableAttribute()]
    public partial class InterfaceInfoView : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string _idField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PermDevice devField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string devIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool haslinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ifDescField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ifIndexField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ifMacField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ifNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ipField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string learnedIfNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string learnedMacField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<string> learnedMacListField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string modelNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string pbsnField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string probeNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string sysNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string uipField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime updateTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string vlanIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<VLANInfo> vlanInfoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string vlanNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string vlanPortStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string vlanTypeField;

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
        public PermDevice dev {
            get {
                return this.devField;
            }
            set {
                if ((object.ReferenceEquals(this.devField, value) != true)) {
                    this.devField = value;
                    this.RaisePropertyChanged("dev");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string devId {
            get {
                return this.devIdField;
            }
            set {
                if ((object.ReferenceEquals(this.devIdField, value) != true)) {
                    this.devIdField = value;
                    this.RaisePropertyChanged("devId");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool haslink {
            get {
                return this.haslinkField;
            }
            set {
                if ((this.haslinkField.Equals(value) != true)) {
                    this.haslinkField = value;
                    this.RaisePropertyChanged("haslink");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ifDesc {
            get {
                return this.ifDescField;
            }
            set {
                if ((object.ReferenceEquals(this.ifDescField, value) != true)) {
                    this.ifDescField = value;
                    this.RaisePropertyChanged("ifDesc");
                }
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
        public string ifMac {
            get {
                return this.ifMacField;
            }
            set {
                if ((object.ReferenceEquals(this.ifMacField, value) != true)) {
                    this.ifMacField = value;
                    this.RaisePropertyChanged("ifMac");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ifName {
            get {
                return this.ifNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ifNameField, value) != true)) {
                    this.ifNameField = value;
                    this.RaisePropertyChanged("ifName");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ip {
            get {
                return this.ipField;
            }
            set {
                if ((object.ReferenceEquals(this.ipField, value) != true)) {
                    this.ipField = value;
                    this.RaisePropertyChanged("ip");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string learnedIfName {
            get {
                return this.learnedIfNameField;
            }
            set {
                if ((object.ReferenceEquals(this.learnedIfNameField, value) != true)) {
                    this.learnedIfNameField = value;
                    this.RaisePropertyChanged("learnedIfName");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string learnedMac {
            get {
                return this.learnedMacField;
            }
            set {
                if ((object.ReferenceEquals(this.learnedMacField, value) != true)) {
                    this.learnedMacField = value;
                    this.RaisePropertyChanged("learnedMac");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<string> learnedMacList {
            get {
                return this.learnedMacListField;
            }
            set {
                if ((object.ReferenceEquals(this.learnedMacListField, value) != true)) {
                    this.learnedMacListField = value;
                    this.RaisePropertyChanged("learnedMacList");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string modelName {
            get {
                return this.modelNameField;
            }
            set {
                if ((object.ReferenceEquals(this.modelNameField, value) != true)) {
                    this.modelNameField = value;
                    this.RaisePropertyChanged("modelName");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string pbsn {
            get {
                return this.pbsnField;
            }
            set {
                if ((object.ReferenceEquals(this.pbsnField, value) != true)) {
                    this.pbsnField = value;
                    this.RaisePropertyChanged("pbsn");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string probeName {
            get {
                return this.probeNameField;
            }
            set {
                if ((object.ReferenceEquals(this.probeNameField, value) != true)) {
                    this.probeNameField = value;
                    this.RaisePropertyChanged("probeName");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string sysName {
            get {
                return this.sysNameField;
            }
            set {
                if ((object.ReferenceEquals(this.sysNameField, value) != true)) {
                    this.sysNameField = value;
                    this.RaisePropertyChanged("sysName");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string uip {
            get {
                return this.uipField;
            }
            set {
                if ((object.ReferenceEquals(this.uipField, value) != true)) {
                    this.uipField = value;
                    this.RaisePropertyChanged("uip");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime updateTime {
            get {
                return this.updateTimeField;
            }
            set {
                if ((this.updateTimeField.Equals(value) != true)) {
                    this.updateTimeField = value;
                    this.RaisePropertyChanged("updateTime");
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
        public System.Collections.Generic.List<VLANInfo> vlanInfo {
            get {
                return this.vlanInfoField;
            }
            set {
                if ((object.ReferenceEquals(this.vlanInfoField, value) != true)) {
                    this.vlanInfoField = value;
                    this.RaisePropertyChanged("vlanInfo");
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

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
