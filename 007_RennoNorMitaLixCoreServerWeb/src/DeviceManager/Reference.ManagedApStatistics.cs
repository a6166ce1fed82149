namespace RennoNor.MitaLix.CoreServerWeb.DeviceManager {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ManagedApStatisticsInfoEntity", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    public partial class ManagedApStatisticsInfoEntity : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ApIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ManagedAPARPReqsFromBcastToUcastField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ManagedAPBroadcastedARPRequestsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ManagedAPEthernetBytesRecvdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ManagedAPEthernetBytesTransmittedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ManagedAPEthernetMcastPktsRecvdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ManagedAPEthernetPktsRecvdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ManagedAPEthernetPktsTransmittedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ManagedAPEthernetRecvdErrorCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ManagedAPEthernetTransmitErrorCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ManagedAPFilteredARPRequestField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ManagedAPMacAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ManagedAPWLANBytesRecvDroppedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ManagedAPWLANBytesRecvdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ManagedAPWLANBytesTransmitDroppedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ManagedAPWLANBytesTransmittedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ManagedAPWLANPktsRecvDroppedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ManagedAPWLANPktsRecvdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ManagedAPWLANPktsTransmitDroppedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ManagedAPWLANPktsTransmittedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SwitchIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string _idField;
        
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
        public string ApId {
            get {
                return this.ApIdField;
            }
            set {
                if ((object.ReferenceEquals(this.ApIdField, value) != true)) {
                    this.ApIdField = value;
                    this.RaisePropertyChanged("ApId");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ManagedAPARPReqsFromBcastToUcast {
            get {
                return this.ManagedAPARPReqsFromBcastToUcastField;
            }
            set {
                if ((this.ManagedAPARPReqsFromBcastToUcastField.Equals(value) != true)) {
                    this.ManagedAPARPReqsFromBcastToUcastField = value;
                    this.RaisePropertyChanged("ManagedAPARPReqsFromBcastToUcast");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ManagedAPBroadcastedARPRequests {
            get {
                return this.ManagedAPBroadcastedARPRequestsField;
            }
            set {
                if ((this.ManagedAPBroadcastedARPRequestsField.Equals(value) != true)) {
                    this.ManagedAPBroadcastedARPRequestsField = value;
                    this.RaisePropertyChanged("ManagedAPBroadcastedARPRequests");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ManagedAPEthernetBytesRecvd {
            get {
                return this.ManagedAPEthernetBytesRecvdField;
            }
            set {
                if ((this.ManagedAPEthernetBytesRecvdField.Equals(value) != true)) {
                    this.ManagedAPEthernetBytesRecvdField = value;
                    this.RaisePropertyChanged("ManagedAPEthernetBytesRecvd");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ManagedAPEthernetBytesTransmitted {
            get {
                return this.ManagedAPEthernetBytesTransmittedField;
            }
            set {
                if ((this.ManagedAPEthernetBytesTransmittedField.Equals(value) != true)) {
                    this.ManagedAPEthernetBytesTransmittedField = value;
                    this.RaisePropertyChanged("ManagedAPEthernetBytesTransmitted");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ManagedAPEthernetMcastPktsRecvd {
            get {
                return this.ManagedAPEthernetMcastPktsRecvdField;
            }
            set {
                if ((this.ManagedAPEthernetMcastPktsRecvdField.Equals(value) != true)) {
                    this.ManagedAPEthernetMcastPktsRecvdField = value;
                    this.RaisePropertyChanged("ManagedAPEthernetMcastPktsRecvd");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ManagedAPEthernetPktsRecvd {
            get {
                return this.ManagedAPEthernetPktsRecvdField;
            }
            set {
                if ((this.ManagedAPEthernetPktsRecvdField.Equals(value) != true)) {
                    this.ManagedAPEthernetPktsRecvdField = value;
                    this.RaisePropertyChanged("ManagedAPEthernetPktsRecvd");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ManagedAPEthernetPktsTransmitted {
            get {
                return this.ManagedAPEthernetPktsTransmittedField;
            }
            set {
                if ((this.ManagedAPEthernetPktsTransmittedField.Equals(value) != true)) {
                    this.ManagedAPEthernetPktsTransmittedField = value;
                    this.RaisePropertyChanged("ManagedAPEthernetPktsTransmitted");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ManagedAPEthernetRecvdErrorCount {
            get {
                return this.ManagedAPEthernetRecvdErrorCountField;
            }
            set {
                if ((this.ManagedAPEthernetRecvdErrorCountField.Equals(value) != true)) {
                    this.ManagedAPEthernetRecvdErrorCountField = value;
                    this.RaisePropertyChanged("ManagedAPEthernetRecvdErrorCount");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ManagedAPEthernetTransmitErrorCount {
            get {
                return this.ManagedAPEthernetTransmitErrorCountField;
            }
            set {
                if ((this.ManagedAPEthernetTransmitErrorCountField.Equals(value) != true)) {
                    this.ManagedAPEthernetTransmitErrorCountField = value;
                    this.RaisePropertyChanged("ManagedAPEthernetTransmitErrorCount");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ManagedAPFilteredARPRequest {
            get {
                return this.ManagedAPFilteredARPRequestField;
            }
            set {
                if ((this.ManagedAPFilteredARPRequestField.Equals(value) != true)) {
                    this.ManagedAPFilteredARPRequestField = value;
                    this.RaisePropertyChanged("ManagedAPFilteredARPRequest");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ManagedAPMacAddress {
            get {
                return this.ManagedAPMacAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.ManagedAPMacAddressField, value) != true)) {
                    this.ManagedAPMacAddressField = value;
                    this.RaisePropertyChanged("ManagedAPMacAddress");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ManagedAPWLANBytesRecvDropped {
            get {
                return this.ManagedAPWLANBytesRecvDroppedField;
            }
            set {
                if ((this.ManagedAPWLANBytesRecvDroppedField.Equals(value) != true)) {
                    this.ManagedAPWLANBytesRecvDroppedField = value;
                    this.RaisePropertyChanged("ManagedAPWLANBytesRecvDropped");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ManagedAPWLANBytesRecvd {
            get {
                return this.ManagedAPWLANBytesRecvdField;
            }
            set {
                if ((this.ManagedAPWLANBytesRecvdField.Equals(value) != true)) {
                    this.ManagedAPWLANBytesRecvdField = value;
                    this.RaisePropertyChanged("ManagedAPWLANBytesRecvd");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ManagedAPWLANBytesTransmitDropped {
            get {
                return this.ManagedAPWLANBytesTransmitDroppedField;
            }
            set {
                if ((this.ManagedAPWLANBytesTransmitDroppedField.Equals(value) != true)) {
                    this.ManagedAPWLANBytesTransmitDroppedField = value;
                    this.RaisePropertyChanged("ManagedAPWLANBytesTransmitDropped");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ManagedAPWLANBytesTransmitted {
            get {
                return this.ManagedAPWLANBytesTransmittedField;
            }
            set {
                if ((this.ManagedAPWLANBytesTransmittedField.Equals(value) != true)) {
                    this.ManagedAPWLANBytesTransmittedField = value;
                    this.RaisePropertyChanged("ManagedAPWLANBytesTransmitted");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ManagedAPWLANPktsRecvDropped {
            get {
                return this.ManagedAPWLANPktsRecvDroppedField;
            }
            set {
                if ((this.ManagedAPWLANPktsRecvDroppedField.Equals(value) != true)) {
                    this.ManagedAPWLANPktsRecvDroppedField = value;
                    this.RaisePropertyChanged("ManagedAPWLANPktsRecvDropped");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ManagedAPWLANPktsRecvd {
            get {
                return this.ManagedAPWLANPktsRecvdField;
            }
            set {
                if ((this.ManagedAPWLANPktsRecvdField.Equals(value) != true)) {
                    this.ManagedAPWLANPktsRecvdField = value;
                    this.RaisePropertyChanged("ManagedAPWLANPktsRecvd");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ManagedAPWLANPktsTransmitDropped {
            get {
                return this.ManagedAPWLANPktsTransmitDroppedField;
            }
            set {
                if ((this.ManagedAPWLANPktsTransmitDroppedField.Equals(value) != true)) {
                    this.ManagedAPWLANPktsTransmitDroppedField = value;
                    this.RaisePropertyChanged("ManagedAPWLANPktsTransmitDropped");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ManagedAPWLANPktsTransmitted {
            get {
                return this.ManagedAPWLANPktsTransmittedField;
            }
            set {
                if ((this.ManagedAPWLANPktsTransmittedField.Equals(value) != true)) {
                    this.ManagedAPWLANPktsTransmittedField = value;
                    this.RaisePropertyChanged("ManagedAPWLANPktsTransmitted");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SwitchId {
            get {
                return this.SwitchIdField;
            }
            set {
                if ((object.ReferenceEquals(this.SwitchIdField, value) != true)) {
                    this.SwitchIdField = value;
                    this.RaisePropertyChanged("SwitchId");
                }
            }
        }
        
        /// <remarks/>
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ManagedAPRadioStatisticsInfoEntity", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    public partial class ManagedAPRadioStatisticsInfoEntity : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ApIdField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ManagedAPMacAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ManagedAPRadioACKFailureCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ManagedAPRadioFCSErrorCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ManagedAPRadioFailedCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ManagedAPRadioFrameDuplicateCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ManagedAPRadioMcastRecvdFrameCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ManagedAPRadioMcastTxFrameCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ManagedAPRadioMultipleRetryCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ManagedAPRadioRTSFailureCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ManagedAPRadioRTSSuccessCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ManagedAPRadioRecvdFragmentCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ManagedAPRadioRetryCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ManagedAPRadioTxFragmentCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ManagedAPRadioTxFrameCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ManagedAPRadioWEPUndecryptableCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ManagedAPRadioWLANBytesRecvDroppedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ManagedAPRadioWLANBytesRecvdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ManagedAPRadioWLANBytesTransmitDroppedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ManagedAPRadioWLANBytesTransmittedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ManagedAPRadioWLANPktsRecvDroppedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ManagedAPRadioWLANPktsRecvdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ManagedAPRadioWLANPktsTransmitDroppedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ManagedAPRadioWLANPktsTransmittedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RadioInterfaceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SwitchIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string _idField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ApId {
            get {
                return this.ApIdField;
            }
            set {
                if ((object.ReferenceEquals(this.ApIdField, value) != true)) {
                    this.ApIdField = value;
                    this.RaisePropertyChanged("ApId");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ManagedAPMacAddress {
            get {
                return this.ManagedAPMacAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.ManagedAPMacAddressField, value) != true)) {
                    this.ManagedAPMacAddressField = value;
                    this.RaisePropertyChanged("ManagedAPMacAddress");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ManagedAPRadioACKFailureCount {
            get {
                return this.ManagedAPRadioACKFailureCountField;
            }
            set {
                if ((this.ManagedAPRadioACKFailureCountField.Equals(value) != true)) {
                    this.ManagedAPRadioACKFailureCountField = value;
                    this.RaisePropertyChanged("ManagedAPRadioACKFailureCount");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ManagedAPRadioFCSErrorCount {
            get {
                return this.ManagedAPRadioFCSErrorCountField;
            }
            set {
                if ((this.ManagedAPRadioFCSErrorCountField.Equals(value) != true)) {
                    this.ManagedAPRadioFCSErrorCountField = value;
                    this.RaisePropertyChanged("ManagedAPRadioFCSErrorCount");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ManagedAPRadioFailedCount {
            get {
                return this.ManagedAPRadioFailedCountField;
            }
            set {
                if ((this.ManagedAPRadioFailedCountField.Equals(value) != true)) {
                    this.ManagedAPRadioFailedCountField = value;
                    this.RaisePropertyChanged("ManagedAPRadioFailedCount");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ManagedAPRadioFrameDuplicateCount {
            get {
                return this.ManagedAPRadioFrameDuplicateCountField;
            }
            set {
                if ((this.ManagedAPRadioFrameDuplicateCountField.Equals(value) != true)) {
                    this.ManagedAPRadioFrameDuplicateCountField = value;
                    this.RaisePropertyChanged("ManagedAPRadioFrameDuplicateCount");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ManagedAPRadioMcastRecvdFrameCount {
            get {
                return this.ManagedAPRadioMcastRecvdFrameCountField;
            }
            set {
                if ((this.ManagedAPRadioMcastRecvdFrameCountField.Equals(value) != true)) {
                    this.ManagedAPRadioMcastRecvdFrameCountField = value;
                    this.RaisePropertyChanged("ManagedAPRadioMcastRecvdFrameCount");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ManagedAPRadioMcastTxFrameCount {
            get {
                return this.ManagedAPRadioMcastTxFrameCountField;
            }
            set {
                if ((this.ManagedAPRadioMcastTxFrameCountField.Equals(value) != true)) {
                    this.ManagedAPRadioMcastTxFrameCountField = value;
                    this.RaisePropertyChanged("ManagedAPRadioMcastTxFrameCount");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ManagedAPRadioMultipleRetryCount {
            get {
                return this.ManagedAPRadioMultipleRetryCountField;
            }
            set {
                if ((this.ManagedAPRadioMultipleRetryCountField.Equals(value) != true)) {
                    this.ManagedAPRadioMultipleRetryCountField = value;
                    this.RaisePropertyChanged("ManagedAPRadioMultipleRetryCount");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ManagedAPRadioRTSFailureCount {
            get {
                return this.ManagedAPRadioRTSFailureCountField;
            }
            set {
                if ((this.ManagedAPRadioRTSFailureCountField.Equals(value) != true)) {
                    this.ManagedAPRadioRTSFailureCountField = value;
                    this.RaisePropertyChanged("ManagedAPRadioRTSFailureCount");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ManagedAPRadioRTSSuccessCount {
            get {
                return this.ManagedAPRadioRTSSuccessCountField;
            }
            set {
                if ((this.ManagedAPRadioRTSSuccessCountField.Equals(value) != true)) {
                    this.ManagedAPRadioRTSSuccessCountField = value;
                    this.RaisePropertyChanged("ManagedAPRadioRTSSuccessCount");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ManagedAPRadioRecvdFragmentCount {
            get {
                return this.ManagedAPRadioRecvdFragmentCountField;
            }
            set {
                if ((this.ManagedAPRadioRecvdFragmentCountField.Equals(value) != true)) {
                    this.ManagedAPRadioRecvdFragmentCountField = value;
                    this.RaisePropertyChanged("ManagedAPRadioRecvdFragmentCount");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ManagedAPRadioRetryCount {
            get {
                return this.ManagedAPRadioRetryCountField;
            }
            set {
                if ((this.ManagedAPRadioRetryCountField.Equals(value) != true)) {
                    this.ManagedAPRadioRetryCountField = value;
                    this.RaisePropertyChanged("ManagedAPRadioRetryCount");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ManagedAPRadioTxFragmentCount {
            get {
                return this.ManagedAPRadioTxFragmentCountField;
            }
            set {
                if ((this.ManagedAPRadioTxFragmentCountField.Equals(value) != true)) {
                    this.ManagedAPRadioTxFragmentCountField = value;
                    this.RaisePropertyChanged("ManagedAPRadioTxFragmentCount");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ManagedAPRadioTxFrameCount {
            get {
                return this.ManagedAPRadioTxFrameCountField;
            }
            set {
                if ((this.ManagedAPRadioTxFrameCountField.Equals(value) != true)) {
                    this.ManagedAPRadioTxFrameCountField = value;
                    this.RaisePropertyChanged("ManagedAPRadioTxFrameCount");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ManagedAPRadioWEPUndecryptableCount {
            get {
                return this.ManagedAPRadioWEPUndecryptableCountField;
            }
            set {
                if ((this.ManagedAPRadioWEPUndecryptableCountField.Equals(value) != true)) {
                    this.ManagedAPRadioWEPUndecryptableCountField = value;
                    this.RaisePropertyChanged("ManagedAPRadioWEPUndecryptableCount");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ManagedAPRadioWLANBytesRecvDropped {
            get {
                return this.ManagedAPRadioWLANBytesRecvDroppedField;
            }
            set {
                if ((this.ManagedAPRadioWLANBytesRecvDroppedField.Equals(value) != true)) {
                    this.ManagedAPRadioWLANBytesRecvDroppedField = value;
                    this.RaisePropertyChanged("ManagedAPRadioWLANBytesRecvDropped");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ManagedAPRadioWLANBytesRecvd {
            get {
                return this.ManagedAPRadioWLANBytesRecvdField;
            }
            set {
                if ((this.ManagedAPRadioWLANBytesRecvdField.Equals(value) != true)) {
                    this.ManagedAPRadioWLANBytesRecvdField = value;
                    this.RaisePropertyChanged("ManagedAPRadioWLANBytesRecvd");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ManagedAPRadioWLANBytesTransmitDropped {
            get {
                return this.ManagedAPRadioWLANBytesTransmitDroppedField;
            }
            set {
                if ((this.ManagedAPRadioWLANBytesTransmitDroppedField.Equals(value) != true)) {
                    this.ManagedAPRadioWLANBytesTransmitDroppedField = value;
                    this.RaisePropertyChanged("ManagedAPRadioWLANBytesTransmitDropped");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ManagedAPRadioWLANBytesTransmitted {
            get {
                return this.ManagedAPRadioWLANBytesTransmittedField;
            }
            set {
                if ((this.ManagedAPRadioWLANBytesTransmittedField.Equals(value) != true)) {
                    this.ManagedAPRadioWLANBytesTransmittedField = value;
                    this.RaisePropertyChanged("ManagedAPRadioWLANBytesTransmitted");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ManagedAPRadioWLANPktsRecvDropped {
            get {
                return this.ManagedAPRadioWLANPktsRecvDroppedField;
            }
            set {
                if ((this.ManagedAPRadioWLANPktsRecvDroppedField.Equals(value) != true)) {
                    this.ManagedAPRadioWLANPktsRecvDroppedField = value;
                    this.RaisePropertyChanged("ManagedAPRadioWLANPktsRecvDropped");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ManagedAPRadioWLANPktsRecvd {
            get {
                return this.ManagedAPRadioWLANPktsRecvdField;
            }
            set {
                if ((this.ManagedAPRadioWLANPktsRecvdField.Equals(value) != true)) {
                    this.ManagedAPRadioWLANPktsRecvdField = value;
                    this.RaisePropertyChanged("ManagedAPRadioWLANPktsRecvd");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ManagedAPRadioWLANPktsTransmitDropped {
            get {
                return this.ManagedAPRadioWLANPktsTransmitDroppedField;
            }
            set {
                if ((this.ManagedAPRadioWLANPktsTransmitDroppedField.Equals(value) != true)) {
                    this.ManagedAPRadioWLANPktsTransmitDroppedField = value;
                    this.RaisePropertyChanged("ManagedAPRadioWLANPktsTransmitDropped");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ManagedAPRadioWLANPktsTransmitted {
            get {
                return this.ManagedAPRadioWLANPktsTransmittedField;
            }
            set {
                if ((this.ManagedAPRadioWLANPktsTransmittedField.Equals(value) != true)) {
                    this.ManagedAPRadioWLANPktsTransmittedField = value;
                    this.RaisePropertyChanged("ManagedAPRadioWLANPktsTransmitted");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RadioInterface {
            get {
                return this.RadioInterfaceField;
            }
            set {
                if ((object.ReferenceEquals(this.RadioInterfaceField, value) != true)) {
                    this.RadioInterfaceField = value;
                    this.RaisePropertyChanged("RadioInterface");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SwitchId {
            get {
                return this.SwitchIdField;
            }
            set {
                if ((object.ReferenceEquals(this.SwitchIdField, value) != true)) {
                    this.SwitchIdField = value;
                    this.RaisePropertyChanged("SwitchId");
                }
            }
        }
        
        /// <remarks/>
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
