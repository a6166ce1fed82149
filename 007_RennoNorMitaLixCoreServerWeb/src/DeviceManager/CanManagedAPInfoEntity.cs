namespace RennoNor.MitaLix.CoreServerWeb.DeviceManager
{
    
    
    /// <summary>
    /// Information interface for wireless AP that can be managed information.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CanManagedAPInfoEntity", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [System.SerializableAttribute()]
    public class CanManagedAPInfoEntity : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string APIpAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string APMacAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string APVendorIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DeviceIdField;
        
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
        public string APIpAddress
        {
            get
            {
                return this.APIpAddressField;
            }
            set
            {
                if ((object.ReferenceEquals(this.APIpAddressField, value) != true))
                {
                    this.APIpAddressField = value;
                    this.RaisePropertyChanged("APIpAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string APMacAddress
        {
            get
            {
                return this.APMacAddressField;
            }
            set
            {
                if ((object.ReferenceEquals(this.APMacAddressField, value) != true))
                {
                    this.APMacAddressField = value;
                    this.RaisePropertyChanged("APMacAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string APVendorId
        {
            get
            {
                return this.APVendorIdField;
            }
            set
            {
                if ((object.ReferenceEquals(this.APVendorIdField, value) != true))
                {
                    this.APVendorIdField = value;
                    this.RaisePropertyChanged("APVendorId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DeviceId
        {
            get
            {
                return this.DeviceIdField;
            }
            set
            {
                if ((object.ReferenceEquals(this.DeviceIdField, value) != true))
                {
                    this.DeviceIdField = value;
                    this.RaisePropertyChanged("DeviceId");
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
