namespace RennoNor.MitaLix.CoreServerWeb.DeviceManager {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ManagedApStatusInfoEntity", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [System.SerializableAttribute()]
    public partial class ManagedApStatusInfoEntity : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string APIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ManagedAPAgeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ManagedAPAuthenticatedClientsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ManagedAPCodeDownloadStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ManagedAPConfigFailureErrMsgField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ManagedAPDebugStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ManagedAPDiscoveryReasonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ManagedAPHWTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ManagedAPIpAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ManagedAPIpMaskField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ManagedAPLastFailingConfigElementField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ManagedAPLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ManagedAPMacAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ManagedAPManagingSwitchField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ManagedAPPartNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ManagedAPProfileIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ManagedAPProfileNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ManagedAPProtocolVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ManagedAPSerialNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ManagedAPSoftwareVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ManagedAPStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ManagedAPSwitchIpAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ManagedAPSwitchMacAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ManagedAPSysUpTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ManagedAPVendorIdField;
        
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
        public string APId
        {
            get
            {
                return this.APIdField;
            }
            set
            {
                if ((object.ReferenceEquals(this.APIdField, value) != true))
                {
                    this.APIdField = value;
                    this.RaisePropertyChanged("APId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ManagedAPAge
        {
            get
            {
                return this.ManagedAPAgeField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ManagedAPAgeField, value) != true))
                {
                    this.ManagedAPAgeField = value;
                    this.RaisePropertyChanged("ManagedAPAge");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ManagedAPAuthenticatedClients
        {
            get
            {
                return this.ManagedAPAuthenticatedClientsField;
            }
            set
            {
                if ((this.ManagedAPAuthenticatedClientsField.Equals(value) != true))
                {
                    this.ManagedAPAuthenticatedClientsField = value;
                    this.RaisePropertyChanged("ManagedAPAuthenticatedClients");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ManagedAPCodeDownloadStatus
        {
            get
            {
                return this.ManagedAPCodeDownloadStatusField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ManagedAPCodeDownloadStatusField, value) != true))
                {
                    this.ManagedAPCodeDownloadStatusField = value;
                    this.RaisePropertyChanged("ManagedAPCodeDownloadStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ManagedAPConfigFailureErrMsg
        {
            get
            {
                return this.ManagedAPConfigFailureErrMsgField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ManagedAPConfigFailureErrMsgField, value) != true))
                {
                    this.ManagedAPConfigFailureErrMsgField = value;
                    this.RaisePropertyChanged("ManagedAPConfigFailureErrMsg");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ManagedAPDebugStatus
        {
            get
            {
                return this.ManagedAPDebugStatusField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ManagedAPDebugStatusField, value) != true))
                {
                    this.ManagedAPDebugStatusField = value;
                    this.RaisePropertyChanged("ManagedAPDebugStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ManagedAPDiscoveryReason
        {
            get
            {
                return this.ManagedAPDiscoveryReasonField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ManagedAPDiscoveryReasonField, value) != true))
                {
                    this.ManagedAPDiscoveryReasonField = value;
                    this.RaisePropertyChanged("ManagedAPDiscoveryReason");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ManagedAPHWType
        {
            get
            {
                return this.ManagedAPHWTypeField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ManagedAPHWTypeField, value) != true))
                {
                    this.ManagedAPHWTypeField = value;
                    this.RaisePropertyChanged("ManagedAPHWType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ManagedAPIpAddress
        {
            get
            {
                return this.ManagedAPIpAddressField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ManagedAPIpAddressField, value) != true))
                {
                    this.ManagedAPIpAddressField = value;
                    this.RaisePropertyChanged("ManagedAPIpAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ManagedAPIpMask
        {
            get
            {
                return this.ManagedAPIpMaskField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ManagedAPIpMaskField, value) != true))
                {
                    this.ManagedAPIpMaskField = value;
                    this.RaisePropertyChanged("ManagedAPIpMask");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ManagedAPLastFailingConfigElement
        {
            get
            {
                return this.ManagedAPLastFailingConfigElementField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ManagedAPLastFailingConfigElementField, value) != true))
                {
                    this.ManagedAPLastFailingConfigElementField = value;
                    this.RaisePropertyChanged("ManagedAPLastFailingConfigElement");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ManagedAPLocation
        {
            get
            {
                return this.ManagedAPLocationField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ManagedAPLocationField, value) != true))
                {
                    this.ManagedAPLocationField = value;
                    this.RaisePropertyChanged("ManagedAPLocation");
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
        public string ManagedAPManagingSwitch
        {
            get
            {
                return this.ManagedAPManagingSwitchField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ManagedAPManagingSwitchField, value) != true))
                {
                    this.ManagedAPManagingSwitchField = value;
                    this.RaisePropertyChanged("ManagedAPManagingSwitch");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ManagedAPPartNumber
        {
            get
            {
                return this.ManagedAPPartNumberField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ManagedAPPartNumberField, value) != true))
                {
                    this.ManagedAPPartNumberField = value;
                    this.RaisePropertyChanged("ManagedAPPartNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ManagedAPProfileId
        {
            get
            {
                return this.ManagedAPProfileIdField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ManagedAPProfileIdField, value) != true))
                {
                    this.ManagedAPProfileIdField = value;
                    this.RaisePropertyChanged("ManagedAPProfileId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ManagedAPProfileName
        {
            get
            {
                return this.ManagedAPProfileNameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ManagedAPProfileNameField, value) != true))
                {
                    this.ManagedAPProfileNameField = value;
                    this.RaisePropertyChanged("ManagedAPProfileName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ManagedAPProtocolVersion
        {
            get
            {
                return this.ManagedAPProtocolVersionField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ManagedAPProtocolVersionField, value) != true))
                {
                    this.ManagedAPProtocolVersionField = value;
                    this.RaisePropertyChanged("ManagedAPProtocolVersion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ManagedAPSerialNumber
        {
            get
            {
                return this.ManagedAPSerialNumberField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ManagedAPSerialNumberField, value) != true))
                {
                    this.ManagedAPSerialNumberField = value;
                    this.RaisePropertyChanged("ManagedAPSerialNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ManagedAPSoftwareVersion
        {
            get
            {
                return this.ManagedAPSoftwareVersionField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ManagedAPSoftwareVersionField, value) != true))
                {
                    this.ManagedAPSoftwareVersionField = value;
                    this.RaisePropertyChanged("ManagedAPSoftwareVersion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ManagedAPStatus
        {
            get
            {
                return this.ManagedAPStatusField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ManagedAPStatusField, value) != true))
                {
                    this.ManagedAPStatusField = value;
                    this.RaisePropertyChanged("ManagedAPStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ManagedAPSwitchIpAddress
        {
            get
            {
                return this.ManagedAPSwitchIpAddressField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ManagedAPSwitchIpAddressField, value) != true))
                {
                    this.ManagedAPSwitchIpAddressField = value;
                    this.RaisePropertyChanged("ManagedAPSwitchIpAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ManagedAPSwitchMacAddress
        {
            get
            {
                return this.ManagedAPSwitchMacAddressField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ManagedAPSwitchMacAddressField, value) != true))
                {
                    this.ManagedAPSwitchMacAddressField = value;
                    this.RaisePropertyChanged("ManagedAPSwitchMacAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ManagedAPSysUpTime
        {
            get
            {
                return this.ManagedAPSysUpTimeField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ManagedAPSysUpTimeField, value) != true))
                {
                    this.ManagedAPSysUpTimeField = value;
                    this.RaisePropertyChanged("ManagedAPSysUpTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ManagedAPVendorId
        {
            get
            {
                return this.ManagedAPVendorIdField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ManagedAPVendorIdField, value) != true))
                {
                    this.ManagedAPVendorIdField = value;
                    this.RaisePropertyChanged("ManagedAPVendorId");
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
