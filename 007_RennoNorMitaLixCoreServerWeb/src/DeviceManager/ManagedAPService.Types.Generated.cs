namespace RennoNor.MitaLix.CoreServerWeb.DeviceManager
{
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ManagedAPRadioStatusInfoEntity", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [System.SerializableAttribute()]
    public class ManagedAPRadioStatusInfoEntity : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ApIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ManagedAPMacAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RadioAuthenticatedClientsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RadioBandwidthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RadioChannelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RadioFixedChannelActionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RadioFixedChannelIndicatorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RadioFixedPowerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RadioFixedPowerActionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RadioFixedPowerIndicatorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RadioInterfaceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RadioMCAStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RadioMPAStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RadioMacAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RadioNeighborCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RadioTxPowerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RadioWLANUtilizationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SupportedChannelsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SwitchIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string _idField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventDelegate;
        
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
        public string RadioAuthenticatedClients
        {
            get
            {
                return this.RadioAuthenticatedClientsField;
            }
            set
            {
                if ((object.ReferenceEquals(this.RadioAuthenticatedClientsField, value) != true))
                {
                    this.RadioAuthenticatedClientsField = value;
                    this.RaisePropertyChanged("RadioAuthenticatedClients");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RadioBandwidth
        {
            get
            {
                return this.RadioBandwidthField;
            }
            set
            {
                if ((object.ReferenceEquals(this.RadioBandwidthField, value) != true))
                {
                    this.RadioBandwidthField = value;
                    this.RaisePropertyChanged("RadioBandwidth");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RadioChannel
        {
            get
            {
                return this.RadioChannelField;
            }
            set
            {
                if ((this.RadioChannelField.Equals(value) != true))
                {
                    this.RadioChannelField = value;
                    this.RaisePropertyChanged("RadioChannel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RadioFixedChannelAction
        {
            get
            {
                return this.RadioFixedChannelActionField;
            }
            set
            {
                if ((object.ReferenceEquals(this.RadioFixedChannelActionField, value) != true))
                {
                    this.RadioFixedChannelActionField = value;
                    this.RaisePropertyChanged("RadioFixedChannelAction");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RadioFixedChannelIndicator
        {
            get
            {
                return this.RadioFixedChannelIndicatorField;
            }
            set
            {
                if ((this.RadioFixedChannelIndicatorField.Equals(value) != true))
                {
                    this.RadioFixedChannelIndicatorField = value;
                    this.RaisePropertyChanged("RadioFixedChannelIndicator");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RadioFixedPower
        {
            get
            {
                return this.RadioFixedPowerField;
            }
            set
            {
                if ((object.ReferenceEquals(this.RadioFixedPowerField, value) != true))
                {
                    this.RadioFixedPowerField = value;
                    this.RaisePropertyChanged("RadioFixedPower");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RadioFixedPowerAction
        {
            get
            {
                return this.RadioFixedPowerActionField;
            }
            set
            {
                if ((object.ReferenceEquals(this.RadioFixedPowerActionField, value) != true))
                {
                    this.RadioFixedPowerActionField = value;
                    this.RaisePropertyChanged("RadioFixedPowerAction");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RadioFixedPowerIndicator
        {
            get
            {
                return this.RadioFixedPowerIndicatorField;
            }
            set
            {
                if ((this.RadioFixedPowerIndicatorField.Equals(value) != true))
                {
                    this.RadioFixedPowerIndicatorField = value;
                    this.RaisePropertyChanged("RadioFixedPowerIndicator");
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
        public string RadioMCAStatus
        {
            get
            {
                return this.RadioMCAStatusField;
            }
            set
            {
                if ((object.ReferenceEquals(this.RadioMCAStatusField, value) != true))
                {
                    this.RadioMCAStatusField = value;
                    this.RaisePropertyChanged("RadioMCAStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RadioMPAStatus
        {
            get
            {
                return this.RadioMPAStatusField;
            }
            set
            {
                if ((object.ReferenceEquals(this.RadioMPAStatusField, value) != true))
                {
                    this.RadioMPAStatusField = value;
                    this.RaisePropertyChanged("RadioMPAStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RadioMacAddress
        {
            get
            {
                return this.RadioMacAddressField;
            }
            set
            {
                if ((object.ReferenceEquals(this.RadioMacAddressField, value) != true))
                {
                    this.RadioMacAddressField = value;
                    this.RaisePropertyChanged("RadioMacAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RadioNeighborCount
        {
            get
            {
                return this.RadioNeighborCountField;
            }
            set
            {
                if ((object.ReferenceEquals(this.RadioNeighborCountField, value) != true))
                {
                    this.RadioNeighborCountField = value;
                    this.RaisePropertyChanged("RadioNeighborCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RadioTxPower
        {
            get
            {
                return this.RadioTxPowerField;
            }
            set
            {
                if ((object.ReferenceEquals(this.RadioTxPowerField, value) != true))
                {
                    this.RadioTxPowerField = value;
                    this.RaisePropertyChanged("RadioTxPower");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RadioWLANUtilization
        {
            get
            {
                return this.RadioWLANUtilizationField;
            }
            set
            {
                if ((object.ReferenceEquals(this.RadioWLANUtilizationField, value) != true))
                {
                    this.RadioWLANUtilizationField = value;
                    this.RaisePropertyChanged("RadioWLANUtilization");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SupportedChannels
        {
            get
            {
                return this.SupportedChannelsField;
            }
            set
            {
                if ((object.ReferenceEquals(this.SupportedChannelsField, value) != true))
                {
                    this.SupportedChannelsField = value;
                    this.RaisePropertyChanged("SupportedChannels");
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventDelegatesnapshot = null;
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventDelegatecurrent = this.PropertyChangedEventDelegate;
                do
                {
                    PropertyChangedEventDelegatesnapshot = PropertyChangedEventDelegatecurrent;
                    System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventDelegatecombined = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(PropertyChangedEventDelegatesnapshot, value)));
                    PropertyChangedEventDelegatecurrent = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.PropertyChangedEventDelegate, PropertyChangedEventDelegatecombined, PropertyChangedEventDelegatesnapshot);
                }
                while ((PropertyChangedEventDelegatecurrent != PropertyChangedEventDelegatesnapshot));
            }
            remove
            {
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventDelegatesnapshot = null;
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventDelegatecurrent = this.PropertyChangedEventDelegate;
                do
                {
                    PropertyChangedEventDelegatesnapshot = PropertyChangedEventDelegatecurrent;
                    System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventDelegateremoved = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(PropertyChangedEventDelegatesnapshot, value)));
                    PropertyChangedEventDelegatecurrent = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.PropertyChangedEventDelegate, PropertyChangedEventDelegateremoved, PropertyChangedEventDelegatesnapshot);
                }
                while ((PropertyChangedEventDelegatecurrent != PropertyChangedEventDelegatesnapshot));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChangedCopy = this.PropertyChangedEventDelegate;
            if ((propertyChangedCopy != null))
            {
                propertyChangedCopy(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
