namespace RennoNor.MitaLix.CoreServerWeb.DeviceManager
{
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ApDiscoverIPConfigInfoEntity", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [System.SerializableAttribute()]
    public class ApDiscoverIPConfigInfoEntity : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<ApDiscoverIPConfigEntity> ApDiscoverIPConfigListField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DeviceIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IPPollModeField;
        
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
        public System.Collections.Generic.List<ApDiscoverIPConfigEntity> ApDiscoverIPConfigList
        {
            get
            {
                return this.ApDiscoverIPConfigListField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ApDiscoverIPConfigListField, value) != true))
                {
                    this.ApDiscoverIPConfigListField = value;
                    this.RaisePropertyChanged("ApDiscoverIPConfigList");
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
        public bool IPPollMode
        {
            get
            {
                return this.IPPollModeField;
            }
            set
            {
                if ((this.IPPollModeField.Equals(value) != true))
                {
                    this.IPPollModeField = value;
                    this.RaisePropertyChanged("IPPollMode");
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
