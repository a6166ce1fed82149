namespace RennoNor.MitaLix.CoreServerWeb.DeviceManager
{
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProfileInfoEntity", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [System.SerializableAttribute()]
    public class ProfileInfoEntity : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string APProfileIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string APProfileNameField;
        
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
        public string APProfileId
        {
            get
            {
                return this.APProfileIdField;
            }
            set
            {
                if ((object.ReferenceEquals(this.APProfileIdField, value) != true))
                {
                    this.APProfileIdField = value;
                    this.RaisePropertyChanged("APProfileId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string APProfileName
        {
            get
            {
                return this.APProfileNameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.APProfileNameField, value) != true))
                {
                    this.APProfileNameField = value;
                    this.RaisePropertyChanged("APProfileName");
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
