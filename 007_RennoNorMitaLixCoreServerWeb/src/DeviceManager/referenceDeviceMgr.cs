namespace RennoNor.MitaLix.CoreServerWeb.DeviceManager {
    using System.Runtime.Serialization;
    using System;
    

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PortPOEStatusEntity", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [System.SerializableAttribute()]
    public partial class PortPOEStatusEntity : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AdminModeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClassField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DevIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OperStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PortIndexField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PowerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PowerLimitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PriorityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TimeRangeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UserDefinedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VoltageField;
        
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

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string AdminMode {
            get {
                return this.AdminModeField;
            }
            set {
                if ((object.ReferenceEquals(this.AdminModeField, value) != true)) {
                    this.AdminModeField = value;
                    this.RaisePropertyChanged("AdminMode");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Class {
            get {
                return this.ClassField;
            }
            set {
                if ((object.ReferenceEquals(this.ClassField, value) != true)) {
                    this.ClassField = value;
                    this.RaisePropertyChanged("Class");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Current {
            get {
                return this.CurrentField;
            }
            set {
                if ((object.ReferenceEquals(this.CurrentField, value) != true)) {
                    this.CurrentField = value;
                    this.RaisePropertyChanged("Current");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DevId {
            get {
                return this.DevIdField;
            }
            set {
                if ((object.ReferenceEquals(this.DevIdField, value) != true)) {
                    this.DevIdField = value;
                    this.RaisePropertyChanged("DevId");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string OperStatus {
            get {
                return this.OperStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.OperStatusField, value) != true)) {
                    this.OperStatusField = value;
                    this.RaisePropertyChanged("OperStatus");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int PortIndex {
            get {
                return this.PortIndexField;
            }
            set {
                if ((this.PortIndexField.Equals(value) != true)) {
                    this.PortIndexField = value;
                    this.RaisePropertyChanged("PortIndex");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Power {
            get {
                return this.PowerField;
            }
            set {
                if ((object.ReferenceEquals(this.PowerField, value) != true)) {
                    this.PowerField = value;
                    this.RaisePropertyChanged("Power");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PowerLimit {
            get {
                return this.PowerLimitField;
            }
            set {
                if ((object.ReferenceEquals(this.PowerLimitField, value) != true)) {
                    this.PowerLimitField = value;
                    this.RaisePropertyChanged("PowerLimit");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Priority {
            get {
                return this.PriorityField;
            }
            set {
                if ((object.ReferenceEquals(this.PriorityField, value) != true)) {
                    this.PriorityField = value;
                    this.RaisePropertyChanged("Priority");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Status {
            get {
                return this.StatusField;
            }
            set {
                if ((object.ReferenceEquals(this.StatusField, value) != true)) {
                    this.StatusField = value;
                    this.RaisePropertyChanged("Status");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TimeRange {
            get {
                return this.TimeRangeField;
            }
            set {
                if ((object.ReferenceEquals(this.TimeRangeField, value) != true)) {
                    this.TimeRangeField = value;
                    this.RaisePropertyChanged("TimeRange");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string UserDefined {
            get {
                return this.UserDefinedField;
            }
            set {
                if ((object.ReferenceEquals(this.UserDefinedField, value) != true)) {
                    this.UserDefinedField = value;
                    this.RaisePropertyChanged("UserDefined");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Voltage {
            get {
                return this.VoltageField;
            }
            set {
                if ((object.ReferenceEquals(this.VoltageField, value) != true)) {
                    this.VoltageField = value;
                    this.RaisePropertyChanged("Voltage");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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

    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WirelessSSIDInfoEntity", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RennoNor.MitaLix.CoreServerWeb.DeviceManager.WirelessInfoEntity))]
    public partial class WirelessSSIDInfoEntity : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string APIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ChannelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DevIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ExecTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ManagedApMacField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RadioIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RadioStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SSIDAuthenticationModeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SSIDIndexField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SSIDMacField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SSIDNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SSIDStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VapIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WifiModeField;
        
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string APId {
            get {
                return this.APIdField;
            }
            set {
                if ((object.ReferenceEquals(this.APIdField, value) != true)) {
                    this.APIdField = value;
                    this.RaisePropertyChanged("APId");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Channel {
            get {
                return this.ChannelField;
            }
            set {
                if ((this.ChannelField.Equals(value) != true)) {
                    this.ChannelField = value;
                    this.RaisePropertyChanged("Channel");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DevId {
            get {
                return this.DevIdField;
            }
            set {
                if ((object.ReferenceEquals(this.DevIdField, value) != true)) {
                    this.DevIdField = value;
                    this.RaisePropertyChanged("DevId");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ExecTime {
            get {
                return this.ExecTimeField;
            }
            set {
                if ((this.ExecTimeField.Equals(value) != true)) {
                    this.ExecTimeField = value;
                    this.RaisePropertyChanged("ExecTime");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ManagedApMac {
            get {
                return this.ManagedApMacField;
            }
            set {
                if ((object.ReferenceEquals(this.ManagedApMacField, value) != true)) {
                    this.ManagedApMacField = value;
                    this.RaisePropertyChanged("ManagedApMac");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string RadioId {
            get {
                return this.RadioIdField;
            }
            set {
                if ((object.ReferenceEquals(this.RadioIdField, value) != true)) {
                    this.RadioIdField = value;
                    this.RaisePropertyChanged("RadioId");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool RadioState {
            get {
                return this.RadioStateField;
            }
            set {
                if ((this.RadioStateField.Equals(value) != true)) {
                    this.RadioStateField = value;
                    this.RaisePropertyChanged("RadioState");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SSIDAuthenticationMode {
            get {
                return this.SSIDAuthenticationModeField;
            }
            set {
                if ((object.ReferenceEquals(this.SSIDAuthenticationModeField, value) != true)) {
                    this.SSIDAuthenticationModeField = value;
                    this.RaisePropertyChanged("SSIDAuthenticationMode");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int SSIDIndex {
            get {
                return this.SSIDIndexField;
            }
            set {
                if ((this.SSIDIndexField.Equals(value) != true)) {
                    this.SSIDIndexField = value;
                    this.RaisePropertyChanged("SSIDIndex");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SSIDMac {
            get {
                return this.SSIDMacField;
            }
            set {
                if ((object.ReferenceEquals(this.SSIDMacField, value) != true)) {
                    this.SSIDMacField = value;
                    this.RaisePropertyChanged("SSIDMac");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SSIDName {
            get {
                return this.SSIDNameField;
            }
            set {
                if ((object.ReferenceEquals(this.SSIDNameField, value) != true)) {
                    this.SSIDNameField = value;
                    this.RaisePropertyChanged("SSIDName");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SSIDState {
            get {
                return this.SSIDStateField;
            }
            set {
                if ((this.SSIDStateField.Equals(value) != true)) {
                    this.SSIDStateField = value;
                    this.RaisePropertyChanged("SSIDState");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string VapId {
            get {
                return this.VapIdField;
            }
            set {
                if ((object.ReferenceEquals(this.VapIdField, value) != true)) {
                    this.VapIdField = value;
                    this.RaisePropertyChanged("VapId");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string WifiMode {
            get {
                return this.WifiModeField;
            }
            set {
                if ((object.ReferenceEquals(this.WifiModeField, value) != true)) {
                    this.WifiModeField = value;
                    this.RaisePropertyChanged("WifiMode");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WirelessInfoEntity", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [System.SerializableAttribute()]
    public partial class WirelessInfoEntity : RennoNor.MitaLix.CoreServerWeb.DeviceManager.WirelessSSIDInfoEntity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ApModeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IndexField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InterfaceNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrimarySsidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RadioBandField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RadioMacField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RadioNameField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ApMode {
            get {
                return this.ApModeField;
            }
            set {
                if ((object.ReferenceEquals(this.ApModeField, value) != true)) {
                    this.ApModeField = value;
                    this.RaisePropertyChanged("ApMode");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Index {
            get {
                return this.IndexField;
            }
            set {
                if ((this.IndexField.Equals(value) != true)) {
                    this.IndexField = value;
                    this.RaisePropertyChanged("Index");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string InterfaceName {
            get {
                return this.InterfaceNameField;
            }
            set {
                if ((object.ReferenceEquals(this.InterfaceNameField, value) != true)) {
                    this.InterfaceNameField = value;
                    this.RaisePropertyChanged("InterfaceName");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PrimarySsid {
            get {
                return this.PrimarySsidField;
            }
            set {
                if ((object.ReferenceEquals(this.PrimarySsidField, value) != true)) {
                    this.PrimarySsidField = value;
                    this.RaisePropertyChanged("PrimarySsid");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string RadioBand {
            get {
                return this.RadioBandField;
            }
            set {
                if ((object.ReferenceEquals(this.RadioBandField, value) != true)) {
                    this.RadioBandField = value;
                    this.RaisePropertyChanged("RadioBand");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string RadioMac {
            get {
                return this.RadioMacField;
            }
            set {
                if ((object.ReferenceEquals(this.RadioMacField, value) != true)) {
                    this.RadioMacField = value;
                    this.RaisePropertyChanged("RadioMac");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string RadioName {
            get {
                return this.RadioNameField;
            }
            set {
                if ((object.ReferenceEquals(this.RadioNameField, value) != true)) {
                    this.RadioNameField = value;
                    this.RaisePropertyChanged("RadioName");
                }
            }
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LACPLinkAggregationInfoEntity", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [System.SerializableAttribute()]
    public partial class LACPLinkAggregationInfoEntity : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ActivePortField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DevIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int FloodingPortField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int MasterPortField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PortIndexField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PortListField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PortStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PortTypeField;
        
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

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ActivePort {
            get {
                return this.ActivePortField;
            }
            set {
                if ((object.ReferenceEquals(this.ActivePortField, value) != true)) {
                    this.ActivePortField = value;
                    this.RaisePropertyChanged("ActivePort");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DevId {
            get {
                return this.DevIdField;
            }
            set {
                if ((object.ReferenceEquals(this.DevIdField, value) != true)) {
                    this.DevIdField = value;
                    this.RaisePropertyChanged("DevId");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int FloodingPort {
            get {
                return this.FloodingPortField;
            }
            set {
                if ((this.FloodingPortField.Equals(value) != true)) {
                    this.FloodingPortField = value;
                    this.RaisePropertyChanged("FloodingPort");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int MasterPort {
            get {
                return this.MasterPortField;
            }
            set {
                if ((this.MasterPortField.Equals(value) != true)) {
                    this.MasterPortField = value;
                    this.RaisePropertyChanged("MasterPort");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int PortIndex {
            get {
                return this.PortIndexField;
            }
            set {
                if ((this.PortIndexField.Equals(value) != true)) {
                    this.PortIndexField = value;
                    this.RaisePropertyChanged("PortIndex");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PortList {
            get {
                return this.PortListField;
            }
            set {
                if ((object.ReferenceEquals(this.PortListField, value) != true)) {
                    this.PortListField = value;
                    this.RaisePropertyChanged("PortList");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool PortState {
            get {
                return this.PortStateField;
            }
            set {
                if ((this.PortStateField.Equals(value) != true)) {
                    this.PortStateField = value;
                    this.RaisePropertyChanged("PortState");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PortType {
            get {
                return this.PortTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.PortTypeField, value) != true)) {
                    this.PortTypeField = value;
                    this.RaisePropertyChanged("PortType");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CustomDeviceIndentify", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [System.SerializableAttribute()]
    public partial class CustomDeviceIndentify : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DevL1ClassField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DeviceTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HWVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ModuleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PortCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PortStartIndexField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<SensorType> SensorsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VendorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string _idField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isSwitchField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DevL1Class {
            get {
                return this.DevL1ClassField;
            }
            set {
                if ((object.ReferenceEquals(this.DevL1ClassField, value) != true)) {
                    this.DevL1ClassField = value;
                    this.RaisePropertyChanged("DevL1Class");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DeviceType {
            get {
                return this.DeviceTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.DeviceTypeField, value) != true)) {
                    this.DeviceTypeField = value;
                    this.RaisePropertyChanged("DeviceType");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string HWVersion {
            get {
                return this.HWVersionField;
            }
            set {
                if ((object.ReferenceEquals(this.HWVersionField, value) != true)) {
                    this.HWVersionField = value;
                    this.RaisePropertyChanged("HWVersion");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Module {
            get {
                return this.ModuleField;
            }
            set {
                if ((object.ReferenceEquals(this.ModuleField, value) != true)) {
                    this.ModuleField = value;
                    this.RaisePropertyChanged("Module");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string OID {
            get {
                return this.OIDField;
            }
            set {
                if ((object.ReferenceEquals(this.OIDField, value) != true)) {
                    this.OIDField = value;
                    this.RaisePropertyChanged("OID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int PortCount {
            get {
                return this.PortCountField;
            }
            set {
                if ((this.PortCountField.Equals(value) != true)) {
                    this.PortCountField = value;
                    this.RaisePropertyChanged("PortCount");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int PortStartIndex {
            get {
                return this.PortStartIndexField;
            }
            set {
                if ((this.PortStartIndexField.Equals(value) != true)) {
                    this.PortStartIndexField = value;
                    this.RaisePropertyChanged("PortStartIndex");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<SensorType> Sensors {
            get {
                return this.SensorsField;
            }
            set {
                if ((object.ReferenceEquals(this.SensorsField, value) != true)) {
                    this.SensorsField = value;
                    this.RaisePropertyChanged("Sensors");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Vendor {
            get {
                return this.VendorField;
            }
            set {
                if ((object.ReferenceEquals(this.VendorField, value) != true)) {
                    this.VendorField = value;
                    this.RaisePropertyChanged("Vendor");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool isSwitch {
            get {
                return this.isSwitchField;
            }
            set {
                if ((this.isSwitchField.Equals(value) != true)) {
                    this.isSwitchField = value;
                    this.RaisePropertyChanged("isSwitch");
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
