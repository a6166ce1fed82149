namespace RennoNor.MitaLix.CoreServerWeb.DeviceManager {
    using System.Runtime.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DashBoardTraffic", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    public partial class DashBoardTraffic : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CaptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DevIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ExecTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double RXField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double TXField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double TotalField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedField;
        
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
        public string Caption {
            get {
                return this.CaptionField;
            }
            set {
                if ((object.ReferenceEquals(this.CaptionField, value) != true)) {
                    this.CaptionField = value;
                    this.RaisePropertyChanged("Caption");
                }
            }
        }
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double RX {
            get {
                return this.RXField;
            }
            set {
                if ((this.RXField.Equals(value) != true)) {
                    this.RXField = value;
                    this.RaisePropertyChanged("RX");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TX {
            get {
                return this.TXField;
            }
            set {
                if ((this.TXField.Equals(value) != true)) {
                    this.TXField = value;
                    this.RaisePropertyChanged("TX");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Total {
            get {
                return this.TotalField;
            }
            set {
                if ((this.TotalField.Equals(value) != true)) {
                    this.TotalField = value;
                    this.RaisePropertyChanged("Total");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedHandler = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedHandler2;

                do {
                    PropertyChangedHandler2 = PropertyChangedHandler;
                    System.ComponentModel.PropertyChangedEventHandler PropertyChangedHandler3 = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(PropertyChangedHandler2, value);

                    PropertyChangedHandler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, PropertyChangedHandler3, PropertyChangedHandler2);
                } while ((object)PropertyChangedHandler != (object)PropertyChangedHandler2);
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedHandler = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedHandler2;

                do {
                    PropertyChangedHandler2 = PropertyChangedHandler;
                    System.ComponentModel.PropertyChangedEventHandler PropertyChangedHandler3 = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(PropertyChangedHandler2, value);

                    PropertyChangedHandler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, PropertyChangedHandler3, PropertyChangedHandler2);
                } while ((object)PropertyChangedHandler != (object)PropertyChangedHandler2);
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DashStaticsValue", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    public partial class DashStaticsValue : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ExecTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StaticsKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int StaticsValueField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedField;
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StaticsKey {
            get {
                return this.StaticsKeyField;
            }
            set {
                if ((object.ReferenceEquals(this.StaticsKeyField, value) != true)) {
                    this.StaticsKeyField = value;
                    this.RaisePropertyChanged("StaticsKey");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int StaticsValue {
            get {
                return this.StaticsValueField;
            }
            set {
                if ((this.StaticsValueField.Equals(value) != true)) {
                    this.StaticsValueField = value;
                    this.RaisePropertyChanged("StaticsValue");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedHandler = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedHandler2;

                do {
                    PropertyChangedHandler2 = PropertyChangedHandler;
                    System.ComponentModel.PropertyChangedEventHandler PropertyChangedHandler3 = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(PropertyChangedHandler2, value);

                    PropertyChangedHandler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, PropertyChangedHandler3, PropertyChangedHandler2);
                } while ((object)PropertyChangedHandler != (object)PropertyChangedHandler2);
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedHandler = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedHandler2;

                do {
                    PropertyChangedHandler2 = PropertyChangedHandler;
                    System.ComponentModel.PropertyChangedEventHandler PropertyChangedHandler3 = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(PropertyChangedHandler2, value);

                    PropertyChangedHandler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, PropertyChangedHandler3, PropertyChangedHandler2);
                } while ((object)PropertyChangedHandler != (object)PropertyChangedHandler2);
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Sensor", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CustomSensor))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(WLANUtilizationPacketsSensor))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(WirelessClientsInfoSensorMerge))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(WLANUtilizationBytesSensorMerge))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(WLANUtilizationPacketsSensorMerge))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(WirelessErrorPacketSensorMerge))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(WirelessErrorPacketSensor))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ErrorPacketSensorMerge))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ErrorPacketSensor))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CustomSensorMerge))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CPULoadPercentSensor))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PortTrafficSensor))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(WirelessAccessPointsInfoSensor))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PingSensorMerge))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CPULoadPercentSensorMerge))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MemoryFreeRealSensorMerge))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PortTrafficSensorMerge))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(WirelessAccessPointsInfoSensorMerge))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PingSensor))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MemoryFreeRealSensor))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(WirelessClientsInfoSensor))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(WLANUtilizationBytesSensor))]
    public partial class Sensor : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DevIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ExecTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsEffectiveField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SensorNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string _idField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedField;
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SensorName {
            get {
                return this.SensorNameField;
            }
            set {
                if ((object.ReferenceEquals(this.SensorNameField, value) != true)) {
                    this.SensorNameField = value;
                    this.RaisePropertyChanged("SensorName");
                }
            }
        }
        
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedHandler = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedHandler2;

                do {
                    PropertyChangedHandler2 = PropertyChangedHandler;
                    System.ComponentModel.PropertyChangedEventHandler PropertyChangedHandler3 = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(PropertyChangedHandler2, value);

                    PropertyChangedHandler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, PropertyChangedHandler3, PropertyChangedHandler2);
                } while ((object)PropertyChangedHandler != (object)PropertyChangedHandler2);
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedHandler = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler PropertyChangedHandler2;

                do {
                    PropertyChangedHandler2 = PropertyChangedHandler;
                    System.ComponentModel.PropertyChangedEventHandler PropertyChangedHandler3 = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(PropertyChangedHandler2, value);

                    PropertyChangedHandler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, PropertyChangedHandler3, PropertyChangedHandler2);
                } while ((object)PropertyChangedHandler != (object)PropertyChangedHandler2);
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="WirelessAccessPointsInfoSensor", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    public partial class WirelessAccessPointsInfoSensor : Sensor {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ManagedAccessPointsCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RogueAccessPointsCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int StandaloneAccessPointsCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TotalAccessPointsCountField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ManagedAccessPointsCount {
            get {
                return this.ManagedAccessPointsCountField;
            }
            set {
                if ((this.ManagedAccessPointsCountField.Equals(value) != true)) {
                    this.ManagedAccessPointsCountField = value;
                    this.RaisePropertyChanged("ManagedAccessPointsCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RogueAccessPointsCount {
            get {
                return this.RogueAccessPointsCountField;
            }
            set {
                if ((this.RogueAccessPointsCountField.Equals(value) != true)) {
                    this.RogueAccessPointsCountField = value;
                    this.RaisePropertyChanged("RogueAccessPointsCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int StandaloneAccessPointsCount {
            get {
                return this.StandaloneAccessPointsCountField;
            }
            set {
                if ((this.StandaloneAccessPointsCountField.Equals(value) != true)) {
                    this.StandaloneAccessPointsCountField = value;
                    this.RaisePropertyChanged("StandaloneAccessPointsCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TotalAccessPointsCount {
            get {
                return this.TotalAccessPointsCountField;
            }
            set {
                if ((this.TotalAccessPointsCountField.Equals(value) != true)) {
                    this.TotalAccessPointsCountField = value;
                    this.RaisePropertyChanged("TotalAccessPointsCount");
                }
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="WirelessAccessPointsInfoSensorMerge", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    public partial class WirelessAccessPointsInfoSensorMerge : Sensor {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ManagedAccessPointsCountAvgField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ManagedAccessPointsCountMaxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ManagedAccessPointsCountMinField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MergeType MergeModeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double RogueAccessPointsCountAvgField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RogueAccessPointsCountMaxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RogueAccessPointsCountMinField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double StandaloneAccessPointsCountAvgField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int StandaloneAccessPointsCountMaxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int StandaloneAccessPointsCountMinField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double TotalAccessPointsCountAvgField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TotalAccessPointsCountMaxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TotalAccessPointsCountMinField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ManagedAccessPointsCountAvg {
            get {
                return this.ManagedAccessPointsCountAvgField;
            }
            set {
                if ((this.ManagedAccessPointsCountAvgField.Equals(value) != true)) {
                    this.ManagedAccessPointsCountAvgField = value;
                    this.RaisePropertyChanged("ManagedAccessPointsCountAvg");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ManagedAccessPointsCountMax {
            get {
                return this.ManagedAccessPointsCountMaxField;
            }
            set {
                if ((this.ManagedAccessPointsCountMaxField.Equals(value) != true)) {
                    this.ManagedAccessPointsCountMaxField = value;
                    this.RaisePropertyChanged("ManagedAccessPointsCountMax");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ManagedAccessPointsCountMin {
            get {
                return this.ManagedAccessPointsCountMinField;
            }
            set {
                if ((this.ManagedAccessPointsCountMinField.Equals(value) != true)) {
                    this.ManagedAccessPointsCountMinField = value;
                    this.RaisePropertyChanged("ManagedAccessPointsCountMin");
                }
            }
        }
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double RogueAccessPointsCountAvg {
            get {
                return this.RogueAccessPointsCountAvgField;
            }
            set {
                if ((this.RogueAccessPointsCountAvgField.Equals(value) != true)) {
                    this.RogueAccessPointsCountAvgField = value;
                    this.RaisePropertyChanged("RogueAccessPointsCountAvg");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RogueAccessPointsCountMax {
            get {
                return this.RogueAccessPointsCountMaxField;
            }
            set {
                if ((this.RogueAccessPointsCountMaxField.Equals(value) != true)) {
                    this.RogueAccessPointsCountMaxField = value;
                    this.RaisePropertyChanged("RogueAccessPointsCountMax");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RogueAccessPointsCountMin {
            get {
                return this.RogueAccessPointsCountMinField;
            }
            set {
                if ((this.RogueAccessPointsCountMinField.Equals(value) != true)) {
                    this.RogueAccessPointsCountMinField = value;
                    this.RaisePropertyChanged("RogueAccessPointsCountMin");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double StandaloneAccessPointsCountAvg {
            get {
                return this.StandaloneAccessPointsCountAvgField;
            }
            set {
                if ((this.StandaloneAccessPointsCountAvgField.Equals(value) != true)) {
                    this.StandaloneAccessPointsCountAvgField = value;
                    this.RaisePropertyChanged("StandaloneAccessPointsCountAvg");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int StandaloneAccessPointsCountMax {
            get {
                return this.StandaloneAccessPointsCountMaxField;
            }
            set {
                if ((this.StandaloneAccessPointsCountMaxField.Equals(value) != true)) {
                    this.StandaloneAccessPointsCountMaxField = value;
                    this.RaisePropertyChanged("StandaloneAccessPointsCountMax");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int StandaloneAccessPointsCountMin {
            get {
                return this.StandaloneAccessPointsCountMinField;
            }
            set {
                if ((this.StandaloneAccessPointsCountMinField.Equals(value) != true)) {
                    this.StandaloneAccessPointsCountMinField = value;
                    this.RaisePropertyChanged("StandaloneAccessPointsCountMin");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TotalAccessPointsCountAvg {
            get {
                return this.TotalAccessPointsCountAvgField;
            }
            set {
                if ((this.TotalAccessPointsCountAvgField.Equals(value) != true)) {
                    this.TotalAccessPointsCountAvgField = value;
                    this.RaisePropertyChanged("TotalAccessPointsCountAvg");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TotalAccessPointsCountMax {
            get {
                return this.TotalAccessPointsCountMaxField;
            }
            set {
                if ((this.TotalAccessPointsCountMaxField.Equals(value) != true)) {
                    this.TotalAccessPointsCountMaxField = value;
                    this.RaisePropertyChanged("TotalAccessPointsCountMax");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TotalAccessPointsCountMin {
            get {
                return this.TotalAccessPointsCountMinField;
            }
            set {
                if ((this.TotalAccessPointsCountMinField.Equals(value) != true)) {
                    this.TotalAccessPointsCountMinField = value;
                    this.RaisePropertyChanged("TotalAccessPointsCountMin");
                }
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PingSensor", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    public partial class PingSensor : Sensor {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ResponseTimeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ResponseTime {
            get {
                return this.ResponseTimeField;
            }
            set {
                if ((this.ResponseTimeField.Equals(value) != true)) {
                    this.ResponseTimeField = value;
                    this.RaisePropertyChanged("ResponseTime");
                }
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MemoryFreeRealSensor", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    public partial class MemoryFreeRealSensor : Sensor {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double MemoryFreeRealField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double MemoryFreeReal {
            get {
                return this.MemoryFreeRealField;
            }
            set {
                if ((this.MemoryFreeRealField.Equals(value) != true)) {
                    this.MemoryFreeRealField = value;
                    this.RaisePropertyChanged("MemoryFreeReal");
                }
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="WirelessClientsInfoSensor", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    public partial class WirelessClientsInfoSensor : Sensor {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AuthenticatedClientsCountField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AuthenticatedClientsCount {
            get {
                return this.AuthenticatedClientsCountField;
            }
            set {
                if ((this.AuthenticatedClientsCountField.Equals(value) != true)) {
                    this.AuthenticatedClientsCountField = value;
                    this.RaisePropertyChanged("AuthenticatedClientsCount");
                }
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="WLANUtilizationBytesSensor", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    public partial class WLANUtilizationBytesSensor : Sensor {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ReceivedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ReceivedDiffField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ReceivedSpeedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long TransmittedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double TransmittedDiffField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double TransmittedSpeedField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long Received {
            get {
                return this.ReceivedField;
            }
            set {
                if ((this.ReceivedField.Equals(value) != true)) {
                    this.ReceivedField = value;
                    this.RaisePropertyChanged("Received");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ReceivedDiff {
            get {
                return this.ReceivedDiffField;
            }
            set {
                if ((this.ReceivedDiffField.Equals(value) != true)) {
                    this.ReceivedDiffField = value;
                    this.RaisePropertyChanged("ReceivedDiff");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ReceivedSpeed {
            get {
                return this.ReceivedSpeedField;
            }
            set {
                if ((this.ReceivedSpeedField.Equals(value) != true)) {
                    this.ReceivedSpeedField = value;
                    this.RaisePropertyChanged("ReceivedSpeed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long Transmitted {
            get {
                return this.TransmittedField;
            }
            set {
                if ((this.TransmittedField.Equals(value) != true)) {
                    this.TransmittedField = value;
                    this.RaisePropertyChanged("Transmitted");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TransmittedDiff {
            get {
                return this.TransmittedDiffField;
            }
            set {
                if ((this.TransmittedDiffField.Equals(value) != true)) {
                    this.TransmittedDiffField = value;
                    this.RaisePropertyChanged("TransmittedDiff");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TransmittedSpeed {
            get {
                return this.TransmittedSpeedField;
            }
            set {
                if ((this.TransmittedSpeedField.Equals(value) != true)) {
                    this.TransmittedSpeedField = value;
                    this.RaisePropertyChanged("TransmittedSpeed");
                }
            }
        }
    }
}
