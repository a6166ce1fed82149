namespace RennoNor.MitaLix.CoreServerWeb.DeviceManager {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ManagedAPVAPStatisticsInfoEntity", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [System.SerializableAttribute()]
    public partial class ManagedAPVAPStatisticsInfoEntity : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ApIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ManagedAPMacAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ManagedVAPAssociationFailuresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ManagedVAPAuthenticationFailuresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ManagedVAPIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ManagedVAPWLANBytesRecvDroppedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ManagedVAPWLANBytesRecvdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ManagedVAPWLANBytesTransmitDroppedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ManagedVAPWLANBytesTransmittedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ManagedVAPWLANPktsRecvDroppedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ManagedVAPWLANPktsRecvdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ManagedVAPWLANPktsTransmitDroppedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ManagedVAPWLANPktsTransmittedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RadioInterfaceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SwitchIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string _idField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ApId
        {
            get
            {
                return this.ApIdField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ApIdField, value) != true))
                {
                    this.ApIdField = value;
                    this.RaisePropertyChanged("ApId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ManagedAPMacAddress
        {
            get
            {
                return this.ManagedAPMacAddressField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ManagedAPMacAddressField, value) != true))
                {
                    this.ManagedAPMacAddressField = value;
                    this.RaisePropertyChanged("ManagedAPMacAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ManagedVAPAssociationFailures
        {
            get
            {
                return this.ManagedVAPAssociationFailuresField;
            }
            set
            {
                if ((this.ManagedVAPAssociationFailuresField.Equals(value) != true))
                {
                    this.ManagedVAPAssociationFailuresField = value;
                    this.RaisePropertyChanged("ManagedVAPAssociationFailures");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ManagedVAPAuthenticationFailures
        {
            get
            {
                return this.ManagedVAPAuthenticationFailuresField;
            }
            set
            {
                if ((this.ManagedVAPAuthenticationFailuresField.Equals(value) != true))
                {
                    this.ManagedVAPAuthenticationFailuresField = value;
                    this.RaisePropertyChanged("ManagedVAPAuthenticationFailures");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ManagedVAPId
        {
            get
            {
                return this.ManagedVAPIdField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ManagedVAPIdField, value) != true))
                {
                    this.ManagedVAPIdField = value;
                    this.RaisePropertyChanged("ManagedVAPId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ManagedVAPWLANBytesRecvDropped
        {
            get
            {
                return this.ManagedVAPWLANBytesRecvDroppedField;
            }
            set
            {
                if ((this.ManagedVAPWLANBytesRecvDroppedField.Equals(value) != true))
                {
                    this.ManagedVAPWLANBytesRecvDroppedField = value;
                    this.RaisePropertyChanged("ManagedVAPWLANBytesRecvDropped");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ManagedVAPWLANBytesRecvd
        {
            get
            {
                return this.ManagedVAPWLANBytesRecvdField;
            }
            set
            {
                if ((this.ManagedVAPWLANBytesRecvdField.Equals(value) != true))
                {
                    this.ManagedVAPWLANBytesRecvdField = value;
                    this.RaisePropertyChanged("ManagedVAPWLANBytesRecvd");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ManagedVAPWLANBytesTransmitDropped
        {
            get
            {
                return this.ManagedVAPWLANBytesTransmitDroppedField;
            }
            set
            {
                if ((this.ManagedVAPWLANBytesTransmitDroppedField.Equals(value) != true))
                {
                    this.ManagedVAPWLANBytesTransmitDroppedField = value;
                    this.RaisePropertyChanged("ManagedVAPWLANBytesTransmitDropped");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ManagedVAPWLANBytesTransmitted
        {
            get
            {
                return this.ManagedVAPWLANBytesTransmittedField;
            }
            set
            {
                if ((this.ManagedVAPWLANBytesTransmittedField.Equals(value) != true))
                {
                    this.ManagedVAPWLANBytesTransmittedField = value;
                    this.RaisePropertyChanged("ManagedVAPWLANBytesTransmitted");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ManagedVAPWLANPktsRecvDropped
        {
            get
            {
                return this.ManagedVAPWLANPktsRecvDroppedField;
            }
            set
            {
                if ((this.ManagedVAPWLANPktsRecvDroppedField.Equals(value) != true))
                {
                    this.ManagedVAPWLANPktsRecvDroppedField = value;
                    this.RaisePropertyChanged("ManagedVAPWLANPktsRecvDropped");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ManagedVAPWLANPktsRecvd
        {
            get
            {
                return this.ManagedVAPWLANPktsRecvdField;
            }
            set
            {
                if ((this.ManagedVAPWLANPktsRecvdField.Equals(value) != true))
                {
                    this.ManagedVAPWLANPktsRecvdField = value;
                    this.RaisePropertyChanged("ManagedVAPWLANPktsRecvd");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ManagedVAPWLANPktsTransmitDropped
        {
            get
            {
                return this.ManagedVAPWLANPktsTransmitDroppedField;
            }
            set
            {
                if ((this.ManagedVAPWLANPktsTransmitDroppedField.Equals(value) != true))
                {
                    this.ManagedVAPWLANPktsTransmitDroppedField = value;
                    this.RaisePropertyChanged("ManagedVAPWLANPktsTransmitDropped");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ManagedVAPWLANPktsTransmitted
        {
            get
            {
                return this.ManagedVAPWLANPktsTransmittedField;
            }
            set
            {
                if ((this.ManagedVAPWLANPktsTransmittedField.Equals(value) != true))
                {
                    this.ManagedVAPWLANPktsTransmittedField = value;
                    this.RaisePropertyChanged("ManagedVAPWLANPktsTransmitted");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RadioInterface
        {
            get
            {
                return this.RadioInterfaceField;
            }
            set
            {
                if ((object.ReferenceEquals(this.RadioInterfaceField, value) != true))
                {
                    this.RadioInterfaceField = value;
                    this.RaisePropertyChanged("RadioInterface");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SwitchId
        {
            get
            {
                return this.SwitchIdField;
            }
            set
            {
                if ((object.ReferenceEquals(this.SwitchIdField, value) != true))
                {
                    this.SwitchIdField = value;
                    this.RaisePropertyChanged("SwitchId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string _id
        {
            get
            {
                return this._idField;
            }
            set
            {
                if ((object.ReferenceEquals(this._idField, value) != true))
                {
                    this._idField = value;
                    this.RaisePropertyChanged("_id");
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
