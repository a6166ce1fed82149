namespace RennoNor.MitaLix.CoreServerWeb.DeviceManager
{
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="VaildAPStateEntity", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [System.SerializableAttribute()]
    public class VaildAPStateEntity : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SwitchIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string _idField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string wsAPConfigRowStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string wsAPMacAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string wsAPModeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string wsUseAPProfileIdField;
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string wsAPConfigRowStatus
        {
            get
            {
                return this.wsAPConfigRowStatusField;
            }
            set
            {
                if ((object.ReferenceEquals(this.wsAPConfigRowStatusField, value) != true))
                {
                    this.wsAPConfigRowStatusField = value;
                    this.RaisePropertyChanged("wsAPConfigRowStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string wsAPMacAddress
        {
            get
            {
                return this.wsAPMacAddressField;
            }
            set
            {
                if ((object.ReferenceEquals(this.wsAPMacAddressField, value) != true))
                {
                    this.wsAPMacAddressField = value;
                    this.RaisePropertyChanged("wsAPMacAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string wsAPMode
        {
            get
            {
                return this.wsAPModeField;
            }
            set
            {
                if ((object.ReferenceEquals(this.wsAPModeField, value) != true))
                {
                    this.wsAPModeField = value;
                    this.RaisePropertyChanged("wsAPMode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string wsUseAPProfileId
        {
            get
            {
                return this.wsUseAPProfileIdField;
            }
            set
            {
                if ((object.ReferenceEquals(this.wsUseAPProfileIdField, value) != true))
                {
                    this.wsUseAPProfileIdField = value;
                    this.RaisePropertyChanged("wsUseAPProfileId");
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
