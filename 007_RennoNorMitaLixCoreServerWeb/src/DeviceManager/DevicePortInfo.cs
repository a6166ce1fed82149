namespace RennoNor.MitaLix.CoreServerWeb.DeviceManager
{
    using System.Runtime.Serialization;
    using System;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DevicePortInfo", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [System.SerializableAttribute()]
    public partial class DevicePortInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DisableReasonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ErrorDisabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ifAdminStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ifAliasField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ifConnectorPresentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ifDescrField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ifHCIOutUcastPktsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ifHCInBroadcastPktsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ifHCInMulticastPktsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ifHCInUcastPktsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ifHCOutBroadcastPktsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ifHCOutMulticastPktsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ifInDiscardsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ifInOctetsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ifIndexField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ifLastChangeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ifNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ifOperStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ifOutDiscardsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ifOutOctetsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ifPhysAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ifSpeedField;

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
        public string DisableReason {
            get {
                return this.DisableReasonField;
            }
            set {
                if ((object.ReferenceEquals(this.DisableReasonField, value) != true)) {
                    this.DisableReasonField = value;
                    this.RaisePropertyChanged("DisableReason");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ErrorDisabled {
            get {
                return this.ErrorDisabledField;
            }
            set {
                if ((this.ErrorDisabledField.Equals(value) != true)) {
                    this.ErrorDisabledField = value;
                    this.RaisePropertyChanged("ErrorDisabled");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ifAdminStatus {
            get {
                return this.ifAdminStatusField;
            }
            set {
                if ((this.ifAdminStatusField.Equals(value) != true)) {
                    this.ifAdminStatusField = value;
                    this.RaisePropertyChanged("ifAdminStatus");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ifAlias {
            get {
                return this.ifAliasField;
            }
            set {
                if ((object.ReferenceEquals(this.ifAliasField, value) != true)) {
                    this.ifAliasField = value;
                    this.RaisePropertyChanged("ifAlias");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ifConnectorPresent {
            get {
                return this.ifConnectorPresentField;
            }
            set {
                if ((this.ifConnectorPresentField.Equals(value) != true)) {
                    this.ifConnectorPresentField = value;
                    this.RaisePropertyChanged("ifConnectorPresent");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ifDescr {
            get {
                return this.ifDescrField;
            }
            set {
                if ((object.ReferenceEquals(this.ifDescrField, value) != true)) {
                    this.ifDescrField = value;
                    this.RaisePropertyChanged("ifDescr");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ifHCIOutUcastPkts {
            get {
                return this.ifHCIOutUcastPktsField;
            }
            set {
                if ((this.ifHCIOutUcastPktsField.Equals(value) != true)) {
                    this.ifHCIOutUcastPktsField = value;
                    this.RaisePropertyChanged("ifHCIOutUcastPkts");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ifHCInBroadcastPkts {
            get {
                return this.ifHCInBroadcastPktsField;
            }
            set {
                if ((this.ifHCInBroadcastPktsField.Equals(value) != true)) {
                    this.ifHCInBroadcastPktsField = value;
                    this.RaisePropertyChanged("ifHCInBroadcastPkts");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ifHCInMulticastPkts {
            get {
                return this.ifHCInMulticastPktsField;
            }
            set {
                if ((this.ifHCInMulticastPktsField.Equals(value) != true)) {
                    this.ifHCInMulticastPktsField = value;
                    this.RaisePropertyChanged("ifHCInMulticastPkts");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ifHCInUcastPkts {
            get {
                return this.ifHCInUcastPktsField;
            }
            set {
                if ((this.ifHCInUcastPktsField.Equals(value) != true)) {
                    this.ifHCInUcastPktsField = value;
                    this.RaisePropertyChanged("ifHCInUcastPkts");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ifHCOutBroadcastPkts {
            get {
                return this.ifHCOutBroadcastPktsField;
            }
            set {
                if ((this.ifHCOutBroadcastPktsField.Equals(value) != true)) {
                    this.ifHCOutBroadcastPktsField = value;
                    this.RaisePropertyChanged("ifHCOutBroadcastPkts");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ifHCOutMulticastPkts {
            get {
                return this.ifHCOutMulticastPktsField;
            }
            set {
                if ((this.ifHCOutMulticastPktsField.Equals(value) != true)) {
                    this.ifHCOutMulticastPktsField = value;
                    this.RaisePropertyChanged("ifHCOutMulticastPkts");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ifInDiscards {
            get {
                return this.ifInDiscardsField;
            }
            set {
                if ((this.ifInDiscardsField.Equals(value) != true)) {
                    this.ifInDiscardsField = value;
                    this.RaisePropertyChanged("ifInDiscards");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ifInOctets {
            get {
                return this.ifInOctetsField;
            }
            set {
                if ((this.ifInOctetsField.Equals(value) != true)) {
                    this.ifInOctetsField = value;
                    this.RaisePropertyChanged("ifInOctets");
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
        public string ifLastChange {
            get {
                return this.ifLastChangeField;
            }
            set {
                if ((object.ReferenceEquals(this.ifLastChangeField, value) != true)) {
                    this.ifLastChangeField = value;
                    this.RaisePropertyChanged("ifLastChange");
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
        public int ifOperStatus {
            get {
                return this.ifOperStatusField;
            }
            set {
                if ((this.ifOperStatusField.Equals(value) != true)) {
                    this.ifOperStatusField = value;
                    this.RaisePropertyChanged("ifOperStatus");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ifOutDiscards {
            get {
                return this.ifOutDiscardsField;
            }
            set {
                if ((this.ifOutDiscardsField.Equals(value) != true)) {
                    this.ifOutDiscardsField = value;
                    this.RaisePropertyChanged("ifOutDiscards");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ifOutOctets {
            get {
                return this.ifOutOctetsField;
            }
            set {
                if ((this.ifOutOctetsField.Equals(value) != true)) {
                    this.ifOutOctetsField = value;
                    this.RaisePropertyChanged("ifOutOctets");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ifPhysAddress {
            get {
                return this.ifPhysAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.ifPhysAddressField, value) != true)) {
                    this.ifPhysAddressField = value;
                    this.RaisePropertyChanged("ifPhysAddress");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ifSpeed {
            get {
                return this.ifSpeedField;
            }
            set {
                if ((this.ifSpeedField.Equals(value) != true)) {
                    this.ifSpeedField = value;
                    this.RaisePropertyChanged("ifSpeed");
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
