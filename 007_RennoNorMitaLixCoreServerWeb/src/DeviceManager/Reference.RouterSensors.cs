namespace RennoNor.MitaLix.CoreServerWeb.DeviceManager {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OspfNbrSensor", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    public class OspfNbrSensor : Sensor {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InterfaceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<IP2IfName> Ip2IfNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NeighborIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PbsnField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PriorityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isCompletedField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Address {
            get {
                return this.AddressField;
            }
            set {
                if ((object.ReferenceEquals(this.AddressField, value) != true)) {
                    this.AddressField = value;
                    this.RaisePropertyChanged("Address");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Interface {
            get {
                return this.InterfaceField;
            }
            set {
                if ((object.ReferenceEquals(this.InterfaceField, value) != true)) {
                    this.InterfaceField = value;
                    this.RaisePropertyChanged("Interface");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<IP2IfName> Ip2IfName {
            get {
                return this.Ip2IfNameField;
            }
            set {
                if ((object.ReferenceEquals(this.Ip2IfNameField, value) != true)) {
                    this.Ip2IfNameField = value;
                    this.RaisePropertyChanged("Ip2IfName");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NeighborId {
            get {
                return this.NeighborIdField;
            }
            set {
                if ((object.ReferenceEquals(this.NeighborIdField, value) != true)) {
                    this.NeighborIdField = value;
                    this.RaisePropertyChanged("NeighborId");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Pbsn {
            get {
                return this.PbsnField;
            }
            set {
                if ((object.ReferenceEquals(this.PbsnField, value) != true)) {
                    this.PbsnField = value;
                    this.RaisePropertyChanged("Pbsn");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string State {
            get {
                return this.StateField;
            }
            set {
                if ((object.ReferenceEquals(this.StateField, value) != true)) {
                    this.StateField = value;
                    this.RaisePropertyChanged("State");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isCompleted {
            get {
                return this.isCompletedField;
            }
            set {
                if ((this.isCompletedField.Equals(value) != true)) {
                    this.isCompletedField = value;
                    this.RaisePropertyChanged("isCompleted");
                }
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="IP2IfName", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    public class IP2IfName : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ifIndexField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ifNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ipAddrField;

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
        public string ifIndex {
            get {
                return this.ifIndexField;
            }
            set {
                if ((object.ReferenceEquals(this.ifIndexField, value) != true)) {
                    this.ifIndexField = value;
                    this.RaisePropertyChanged("ifIndex");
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
        public string ipAddr {
            get {
                return this.ipAddrField;
            }
            set {
                if ((object.ReferenceEquals(this.ipAddrField, value) != true)) {
                    this.ipAddrField = value;
                    this.RaisePropertyChanged("ipAddr");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="SIMTrafficSensor", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    public class SIMTrafficSensor : Sensor {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double SIMTotalDLDiffField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double SIMTotalDLSpeedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double SIMTotalULDiffField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double SIMTotalULSpeedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double StatSIMTotalDLField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double StatSIMTotalULField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int StatSIMUseStatusField;

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double SIMTotalDLDiff {
            get {
                return this.SIMTotalDLDiffField;
            }
            set {
                if ((this.SIMTotalDLDiffField.Equals(value) != true)) {
                    this.SIMTotalDLDiffField = value;
                    this.RaisePropertyChanged("SIMTotalDLDiff");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double SIMTotalDLSpeed {
            get {
                return this.SIMTotalDLSpeedField;
            }
            set {
                if ((this.SIMTotalDLSpeedField.Equals(value) != true)) {
                    this.SIMTotalDLSpeedField = value;
                    this.RaisePropertyChanged("SIMTotalDLSpeed");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double SIMTotalULDiff {
            get {
                return this.SIMTotalULDiffField;
            }
            set {
                if ((this.SIMTotalULDiffField.Equals(value) != true)) {
                    this.SIMTotalULDiffField = value;
                    this.RaisePropertyChanged("SIMTotalULDiff");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double SIMTotalULSpeed {
            get {
                return this.SIMTotalULSpeedField;
            }
            set {
                if ((this.SIMTotalULSpeedField.Equals(value) != true)) {
                    this.SIMTotalULSpeedField = value;
                    this.RaisePropertyChanged("SIMTotalULSpeed");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double StatSIMTotalDL {
            get {
                return this.StatSIMTotalDLField;
            }
            set {
                if ((this.StatSIMTotalDLField.Equals(value) != true)) {
                    this.StatSIMTotalDLField = value;
                    this.RaisePropertyChanged("StatSIMTotalDL");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double StatSIMTotalUL {
            get {
                return this.StatSIMTotalULField;
            }
            set {
                if ((this.StatSIMTotalULField.Equals(value) != true)) {
                    this.StatSIMTotalULField = value;
                    this.RaisePropertyChanged("StatSIMTotalUL");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int StatSIMUseStatus {
            get {
                return this.StatSIMUseStatusField;
            }
            set {
                if ((this.StatSIMUseStatusField.Equals(value) != true)) {
                    this.StatSIMUseStatusField = value;
                    this.RaisePropertyChanged("StatSIMUseStatus");
                }
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ModemTemperatureSensorMerge", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    public class ModemTemperatureSensorMerge : Sensor {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MergeType MergeModeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ModemTemperatureAvgField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ModemTemperatureMaxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ModemTemperatureMinField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MergeType MergeMode {
            get {
                return this.MergeModeField;
            }
            set {
                if ((this.MergeModeField.Equals(value) != true)) {
                    this.MergeModeField = value;
                    this.RaisePropertyChanged("MergeMode");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ModemTemperatureAvg {
            get {
                return this.ModemTemperatureAvgField;
            }
            set {
                if ((this.ModemTemperatureAvgField.Equals(value) != true)) {
                    this.ModemTemperatureAvgField = value;
                    this.RaisePropertyChanged("ModemTemperatureAvg");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ModemTemperatureMax {
            get {
                return this.ModemTemperatureMaxField;
            }
            set {
                if ((this.ModemTemperatureMaxField.Equals(value) != true)) {
                    this.ModemTemperatureMaxField = value;
                    this.RaisePropertyChanged("ModemTemperatureMax");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ModemTemperatureMin {
            get {
                return this.ModemTemperatureMinField;
            }
            set {
                if ((this.ModemTemperatureMinField.Equals(value) != true)) {
                    this.ModemTemperatureMinField = value;
                    this.RaisePropertyChanged("ModemTemperatureMin");
                }
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ModemTemperatureSensor", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    public class ModemTemperatureSensor : Sensor {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ModemTemperatureField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ModemTemperature {
            get {
                return this.ModemTemperatureField;
            }
            set {
                if ((this.ModemTemperatureField.Equals(value) != true)) {
                    this.ModemTemperatureField = value;
                    this.RaisePropertyChanged("ModemTemperature");
                }
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PowerSensor", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    public class PowerSensor : Sensor {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PowerDescrField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PowerIndexField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PowerStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PowerUnitIdField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PowerDescr {
            get {
                return this.PowerDescrField;
            }
            set {
                if ((object.ReferenceEquals(this.PowerDescrField, value) != true)) {
                    this.PowerDescrField = value;
                    this.RaisePropertyChanged("PowerDescr");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PowerIndex {
            get {
                return this.PowerIndexField;
            }
            set {
                if ((this.PowerIndexField.Equals(value) != true)) {
                    this.PowerIndexField = value;
                    this.RaisePropertyChanged("PowerIndex");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PowerStatus {
            get {
                return this.PowerStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.PowerStatusField, value) != true)) {
                    this.PowerStatusField = value;
                    this.RaisePropertyChanged("PowerStatus");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PowerUnitId {
            get {
                return this.PowerUnitIdField;
            }
            set {
                if ((this.PowerUnitIdField.Equals(value) != true)) {
                    this.PowerUnitIdField = value;
                    this.RaisePropertyChanged("PowerUnitId");
                }
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="FanSensor", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    public class FanSensor : Sensor {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FanDescrField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int FanIndexField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FanStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int FanUnitIdField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FanDescr {
            get {
                return this.FanDescrField;
            }
            set {
                if ((object.ReferenceEquals(this.FanDescrField, value) != true)) {
                    this.FanDescrField = value;
                    this.RaisePropertyChanged("FanDescr");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int FanIndex {
            get {
                return this.FanIndexField;
            }
            set {
                if ((this.FanIndexField.Equals(value) != true)) {
                    this.FanIndexField = value;
                    this.RaisePropertyChanged("FanIndex");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FanStatus {
            get {
                return this.FanStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.FanStatusField, value) != true)) {
                    this.FanStatusField = value;
                    this.RaisePropertyChanged("FanStatus");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int FanUnitId {
            get {
                return this.FanUnitIdField;
            }
            set {
                if ((this.FanUnitIdField.Equals(value) != true)) {
                    this.FanUnitIdField = value;
                    this.RaisePropertyChanged("FanUnitId");
                }
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TemperatureSensor", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    public class TemperatureSensor : Sensor {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> TempCurrentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TempDescrField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TempIndexField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> TempThresholdHighField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> TempThresholdLowField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TempUnitIdField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> TempCurrent {
            get {
                return this.TempCurrentField;
            }
            set {
                if ((this.TempCurrentField.Equals(value) != true)) {
                    this.TempCurrentField = value;
                    this.RaisePropertyChanged("TempCurrent");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TempDescr {
            get {
                return this.TempDescrField;
            }
            set {
                if ((object.ReferenceEquals(this.TempDescrField, value) != true)) {
                    this.TempDescrField = value;
                    this.RaisePropertyChanged("TempDescr");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TempIndex {
            get {
                return this.TempIndexField;
            }
            set {
                if ((this.TempIndexField.Equals(value) != true)) {
                    this.TempIndexField = value;
                    this.RaisePropertyChanged("TempIndex");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> TempThresholdHigh {
            get {
                return this.TempThresholdHighField;
            }
            set {
                if ((this.TempThresholdHighField.Equals(value) != true)) {
                    this.TempThresholdHighField = value;
                    this.RaisePropertyChanged("TempThresholdHigh");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> TempThresholdLow {
            get {
                return this.TempThresholdLowField;
            }
            set {
                if ((this.TempThresholdLowField.Equals(value) != true)) {
                    this.TempThresholdLowField = value;
                    this.RaisePropertyChanged("TempThresholdLow");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TempUnitId {
            get {
                return this.TempUnitIdField;
            }
            set {
                if ((this.TempUnitIdField.Equals(value) != true)) {
                    this.TempUnitIdField = value;
                    this.RaisePropertyChanged("TempUnitId");
                }
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PrivatePortInfo", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    public class PrivatePortInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DevIdField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DisableReasonField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ErrorDisabledField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LinkStatusField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int MediumTypeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int NwayStatusField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PortTypeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int UnitIDField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string _idField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ifIndexField;
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LinkStatus {
            get {
                return this.LinkStatusField;
            }
            set {
                if ((this.LinkStatusField.Equals(value) != true)) {
                    this.LinkStatusField = value;
                    this.RaisePropertyChanged("LinkStatus");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MediumType {
            get {
                return this.MediumTypeField;
            }
            set {
                if ((this.MediumTypeField.Equals(value) != true)) {
                    this.MediumTypeField = value;
                    this.RaisePropertyChanged("MediumType");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NwayStatus {
            get {
                return this.NwayStatusField;
            }
            set {
                if ((this.NwayStatusField.Equals(value) != true)) {
                    this.NwayStatusField = value;
                    this.RaisePropertyChanged("NwayStatus");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PortType {
            get {
                return this.PortTypeField;
            }
            set {
                if ((this.PortTypeField.Equals(value) != true)) {
                    this.PortTypeField = value;
                    this.RaisePropertyChanged("PortType");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int UnitID {
            get {
                return this.UnitIDField;
            }
            set {
                if ((this.UnitIDField.Equals(value) != true)) {
                    this.UnitIDField = value;
                    this.RaisePropertyChanged("UnitID");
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
        
        /// <remarks/>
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
    [System.Runtime.Serialization.DataContractAttribute(Name="RealSIMTraffic", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RealSIMTrafficInfo))]
    public class RealSIMTraffic : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ExecTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsEffectiveField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double StatSIMTotalDLField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double StatSIMTotalULField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ifIndexField;
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsEffective {
            get {
                return this.IsEffectiveField;
            }
            set {
                if ((this.IsEffectiveField.Equals(value) != true)) {
                    this.IsEffectiveField = value;
                    this.RaisePropertyChanged("IsEffective");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double StatSIMTotalDL {
            get {
                return this.StatSIMTotalDLField;
            }
            set {
                if ((this.StatSIMTotalDLField.Equals(value) != true)) {
                    this.StatSIMTotalDLField = value;
                    this.RaisePropertyChanged("StatSIMTotalDL");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double StatSIMTotalUL {
            get {
                return this.StatSIMTotalULField;
            }
            set {
                if ((this.StatSIMTotalULField.Equals(value) != true)) {
                    this.StatSIMTotalULField = value;
                    this.RaisePropertyChanged("StatSIMTotalUL");
                }
            }
        }
        
        /// <remarks/>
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
