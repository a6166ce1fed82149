namespace RennoNor.MitaLix.CoreServerWeb.DeviceManager {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="WLANUtilizationPacketsSensor", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    public class WLANUtilizationPacketsSensor : Sensor {
        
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PingSensorMerge", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    public class PingSensorMerge : Sensor {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RennoNor.MitaLix.CoreServerWeb.DeviceManager.MergeType MergeModeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OnlineCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PingCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ResponseTimeAvgField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ResponseTimeMaxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ResponseTimeMinField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RennoNor.MitaLix.CoreServerWeb.DeviceManager.MergeType MergeMode {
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
        public int OnlineCount {
            get {
                return this.OnlineCountField;
            }
            set {
                if ((this.OnlineCountField.Equals(value) != true)) {
                    this.OnlineCountField = value;
                    this.RaisePropertyChanged("OnlineCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PingCount {
            get {
                return this.PingCountField;
            }
            set {
                if ((this.PingCountField.Equals(value) != true)) {
                    this.PingCountField = value;
                    this.RaisePropertyChanged("PingCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ResponseTimeAvg {
            get {
                return this.ResponseTimeAvgField;
            }
            set {
                if ((this.ResponseTimeAvgField.Equals(value) != true)) {
                    this.ResponseTimeAvgField = value;
                    this.RaisePropertyChanged("ResponseTimeAvg");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ResponseTimeMax {
            get {
                return this.ResponseTimeMaxField;
            }
            set {
                if ((this.ResponseTimeMaxField.Equals(value) != true)) {
                    this.ResponseTimeMaxField = value;
                    this.RaisePropertyChanged("ResponseTimeMax");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ResponseTimeMin {
            get {
                return this.ResponseTimeMinField;
            }
            set {
                if ((this.ResponseTimeMinField.Equals(value) != true)) {
                    this.ResponseTimeMinField = value;
                    this.RaisePropertyChanged("ResponseTimeMin");
                }
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CPULoadPercentSensorMerge", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    public class CPULoadPercentSensorMerge : Sensor {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double CPULoadPercentAvgField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double CPULoadPercentMaxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double CPULoadPercentMinField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RennoNor.MitaLix.CoreServerWeb.DeviceManager.MergeType MergeModeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double CPULoadPercentAvg {
            get {
                return this.CPULoadPercentAvgField;
            }
            set {
                if ((this.CPULoadPercentAvgField.Equals(value) != true)) {
                    this.CPULoadPercentAvgField = value;
                    this.RaisePropertyChanged("CPULoadPercentAvg");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double CPULoadPercentMax {
            get {
                return this.CPULoadPercentMaxField;
            }
            set {
                if ((this.CPULoadPercentMaxField.Equals(value) != true)) {
                    this.CPULoadPercentMaxField = value;
                    this.RaisePropertyChanged("CPULoadPercentMax");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double CPULoadPercentMin {
            get {
                return this.CPULoadPercentMinField;
            }
            set {
                if ((this.CPULoadPercentMinField.Equals(value) != true)) {
                    this.CPULoadPercentMinField = value;
                    this.RaisePropertyChanged("CPULoadPercentMin");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RennoNor.MitaLix.CoreServerWeb.DeviceManager.MergeType MergeMode {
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
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MemoryFreeRealSensorMerge", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    public class MemoryFreeRealSensorMerge : Sensor {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double MemoryFreeRealAvgField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double MemoryFreeRealMaxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double MemoryFreeRealMinField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RennoNor.MitaLix.CoreServerWeb.DeviceManager.MergeType MergeModeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double MemoryFreeRealAvg {
            get {
                return this.MemoryFreeRealAvgField;
            }
            set {
                if ((this.MemoryFreeRealAvgField.Equals(value) != true)) {
                    this.MemoryFreeRealAvgField = value;
                    this.RaisePropertyChanged("MemoryFreeRealAvg");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double MemoryFreeRealMax {
            get {
                return this.MemoryFreeRealMaxField;
            }
            set {
                if ((this.MemoryFreeRealMaxField.Equals(value) != true)) {
                    this.MemoryFreeRealMaxField = value;
                    this.RaisePropertyChanged("MemoryFreeRealMax");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double MemoryFreeRealMin {
            get {
                return this.MemoryFreeRealMinField;
            }
            set {
                if ((this.MemoryFreeRealMinField.Equals(value) != true)) {
                    this.MemoryFreeRealMinField = value;
                    this.RaisePropertyChanged("MemoryFreeRealMin");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RennoNor.MitaLix.CoreServerWeb.DeviceManager.MergeType MergeMode {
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
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PortTrafficSensorMerge", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    public class PortTrafficSensorMerge : Sensor {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RennoNor.MitaLix.CoreServerWeb.DeviceManager.MergeType MergeModeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ReceivedSpeedAvgField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ReceivedSpeedMaxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ReceivedSpeedMinField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double TransmittedSpeedAvgField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double TransmittedSpeedMaxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double TransmittedSpeedMinField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ifInOctetsSumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ifIndexField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ifOutOctetsSumField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RennoNor.MitaLix.CoreServerWeb.DeviceManager.MergeType MergeMode {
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
        public double ReceivedSpeedAvg {
            get {
                return this.ReceivedSpeedAvgField;
            }
            set {
                if ((this.ReceivedSpeedAvgField.Equals(value) != true)) {
                    this.ReceivedSpeedAvgField = value;
                    this.RaisePropertyChanged("ReceivedSpeedAvg");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ReceivedSpeedMax {
            get {
                return this.ReceivedSpeedMaxField;
            }
            set {
                if ((this.ReceivedSpeedMaxField.Equals(value) != true)) {
                    this.ReceivedSpeedMaxField = value;
                    this.RaisePropertyChanged("ReceivedSpeedMax");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ReceivedSpeedMin {
            get {
                return this.ReceivedSpeedMinField;
            }
            set {
                if ((this.ReceivedSpeedMinField.Equals(value) != true)) {
                    this.ReceivedSpeedMinField = value;
                    this.RaisePropertyChanged("ReceivedSpeedMin");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TransmittedSpeedAvg {
            get {
                return this.TransmittedSpeedAvgField;
            }
            set {
                if ((this.TransmittedSpeedAvgField.Equals(value) != true)) {
                    this.TransmittedSpeedAvgField = value;
                    this.RaisePropertyChanged("TransmittedSpeedAvg");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TransmittedSpeedMax {
            get {
                return this.TransmittedSpeedMaxField;
            }
            set {
                if ((this.TransmittedSpeedMaxField.Equals(value) != true)) {
                    this.TransmittedSpeedMaxField = value;
                    this.RaisePropertyChanged("TransmittedSpeedMax");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TransmittedSpeedMin {
            get {
                return this.TransmittedSpeedMinField;
            }
            set {
                if ((this.TransmittedSpeedMinField.Equals(value) != true)) {
                    this.TransmittedSpeedMinField = value;
                    this.RaisePropertyChanged("TransmittedSpeedMin");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ifInOctetsSum {
            get {
                return this.ifInOctetsSumField;
            }
            set {
                if ((this.ifInOctetsSumField.Equals(value) != true)) {
                    this.ifInOctetsSumField = value;
                    this.RaisePropertyChanged("ifInOctetsSum");
                }
            }
        }
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ifOutOctetsSum {
            get {
                return this.ifOutOctetsSumField;
            }
            set {
                if ((this.ifOutOctetsSumField.Equals(value) != true)) {
                    this.ifOutOctetsSumField = value;
                    this.RaisePropertyChanged("ifOutOctetsSum");
                }
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="WirelessClientsInfoSensorMerge", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    public class WirelessClientsInfoSensorMerge : Sensor {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double AuthenticatedClientsCountAvgField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AuthenticatedClientsCountMaxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AuthenticatedClientsCountMinField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RennoNor.MitaLix.CoreServerWeb.DeviceManager.MergeType MergeModeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double TotalClientsCountAvgField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TotalClientsCountMaxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TotalClientsCountMinField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double AuthenticatedClientsCountAvg {
            get {
                return this.AuthenticatedClientsCountAvgField;
            }
            set {
                if ((this.AuthenticatedClientsCountAvgField.Equals(value) != true)) {
                    this.AuthenticatedClientsCountAvgField = value;
                    this.RaisePropertyChanged("AuthenticatedClientsCountAvg");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AuthenticatedClientsCountMax {
            get {
                return this.AuthenticatedClientsCountMaxField;
            }
            set {
                if ((this.AuthenticatedClientsCountMaxField.Equals(value) != true)) {
                    this.AuthenticatedClientsCountMaxField = value;
                    this.RaisePropertyChanged("AuthenticatedClientsCountMax");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AuthenticatedClientsCountMin {
            get {
                return this.AuthenticatedClientsCountMinField;
            }
            set {
                if ((this.AuthenticatedClientsCountMinField.Equals(value) != true)) {
                    this.AuthenticatedClientsCountMinField = value;
                    this.RaisePropertyChanged("AuthenticatedClientsCountMin");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RennoNor.MitaLix.CoreServerWeb.DeviceManager.MergeType MergeMode {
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
        public double TotalClientsCountAvg {
            get {
                return this.TotalClientsCountAvgField;
            }
            set {
                if ((this.TotalClientsCountAvgField.Equals(value) != true)) {
                    this.TotalClientsCountAvgField = value;
                    this.RaisePropertyChanged("TotalClientsCountAvg");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TotalClientsCountMax {
            get {
                return this.TotalClientsCountMaxField;
            }
            set {
                if ((this.TotalClientsCountMaxField.Equals(value) != true)) {
                    this.TotalClientsCountMaxField = value;
                    this.RaisePropertyChanged("TotalClientsCountMax");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TotalClientsCountMin {
            get {
                return this.TotalClientsCountMinField;
            }
            set {
                if ((this.TotalClientsCountMinField.Equals(value) != true)) {
                    this.TotalClientsCountMinField = value;
                    this.RaisePropertyChanged("TotalClientsCountMin");
                }
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="WLANUtilizationBytesSensorMerge", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    public class WLANUtilizationBytesSensorMerge : Sensor {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RennoNor.MitaLix.CoreServerWeb.DeviceManager.MergeType MergeModeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ReceivedSpeedAvgField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ReceivedSpeedMaxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ReceivedSpeedMinField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ReceivedSumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double TransmittedSpeedAvgField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double TransmittedSpeedMaxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double TransmittedSpeedMinField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double TransmittedSumField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RennoNor.MitaLix.CoreServerWeb.DeviceManager.MergeType MergeMode {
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
        public double ReceivedSpeedAvg {
            get {
                return this.ReceivedSpeedAvgField;
            }
            set {
                if ((this.ReceivedSpeedAvgField.Equals(value) != true)) {
                    this.ReceivedSpeedAvgField = value;
                    this.RaisePropertyChanged("ReceivedSpeedAvg");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ReceivedSpeedMax {
            get {
                return this.ReceivedSpeedMaxField;
            }
            set {
                if ((this.ReceivedSpeedMaxField.Equals(value) != true)) {
                    this.ReceivedSpeedMaxField = value;
                    this.RaisePropertyChanged("ReceivedSpeedMax");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ReceivedSpeedMin {
            get {
                return this.ReceivedSpeedMinField;
            }
            set {
                if ((this.ReceivedSpeedMinField.Equals(value) != true)) {
                    this.ReceivedSpeedMinField = value;
                    this.RaisePropertyChanged("ReceivedSpeedMin");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ReceivedSum {
            get {
                return this.ReceivedSumField;
            }
            set {
                if ((this.ReceivedSumField.Equals(value) != true)) {
                    this.ReceivedSumField = value;
                    this.RaisePropertyChanged("ReceivedSum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TransmittedSpeedAvg {
            get {
                return this.TransmittedSpeedAvgField;
            }
            set {
                if ((this.TransmittedSpeedAvgField.Equals(value) != true)) {
                    this.TransmittedSpeedAvgField = value;
                    this.RaisePropertyChanged("TransmittedSpeedAvg");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TransmittedSpeedMax {
            get {
                return this.TransmittedSpeedMaxField;
            }
            set {
                if ((this.TransmittedSpeedMaxField.Equals(value) != true)) {
                    this.TransmittedSpeedMaxField = value;
                    this.RaisePropertyChanged("TransmittedSpeedMax");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TransmittedSpeedMin {
            get {
                return this.TransmittedSpeedMinField;
            }
            set {
                if ((this.TransmittedSpeedMinField.Equals(value) != true)) {
                    this.TransmittedSpeedMinField = value;
                    this.RaisePropertyChanged("TransmittedSpeedMin");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TransmittedSum {
            get {
                return this.TransmittedSumField;
            }
            set {
                if ((this.TransmittedSumField.Equals(value) != true)) {
                    this.TransmittedSumField = value;
                    this.RaisePropertyChanged("TransmittedSum");
                }
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="WLANUtilizationPacketsSensorMerge", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    public class WLANUtilizationPacketsSensorMerge : Sensor {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RennoNor.MitaLix.CoreServerWeb.DeviceManager.MergeType MergeModeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ReceivedSpeedAvgField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ReceivedSpeedMaxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ReceivedSpeedMinField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ReceivedSumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double TransmittedSpeedAvgField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double TransmittedSpeedMaxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double TransmittedSpeedMinField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double TransmittedSumField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RennoNor.MitaLix.CoreServerWeb.DeviceManager.MergeType MergeMode {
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
        public double ReceivedSpeedAvg {
            get {
                return this.ReceivedSpeedAvgField;
            }
            set {
                if ((this.ReceivedSpeedAvgField.Equals(value) != true)) {
                    this.ReceivedSpeedAvgField = value;
                    this.RaisePropertyChanged("ReceivedSpeedAvg");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ReceivedSpeedMax {
            get {
                return this.ReceivedSpeedMaxField;
            }
            set {
                if ((this.ReceivedSpeedMaxField.Equals(value) != true)) {
                    this.ReceivedSpeedMaxField = value;
                    this.RaisePropertyChanged("ReceivedSpeedMax");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ReceivedSpeedMin {
            get {
                return this.ReceivedSpeedMinField;
            }
            set {
                if ((this.ReceivedSpeedMinField.Equals(value) != true)) {
                    this.ReceivedSpeedMinField = value;
                    this.RaisePropertyChanged("ReceivedSpeedMin");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ReceivedSum {
            get {
                return this.ReceivedSumField;
            }
            set {
                if ((this.ReceivedSumField.Equals(value) != true)) {
                    this.ReceivedSumField = value;
                    this.RaisePropertyChanged("ReceivedSum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TransmittedSpeedAvg {
            get {
                return this.TransmittedSpeedAvgField;
            }
            set {
                if ((this.TransmittedSpeedAvgField.Equals(value) != true)) {
                    this.TransmittedSpeedAvgField = value;
                    this.RaisePropertyChanged("TransmittedSpeedAvg");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TransmittedSpeedMax {
            get {
                return this.TransmittedSpeedMaxField;
            }
            set {
                if ((this.TransmittedSpeedMaxField.Equals(value) != true)) {
                    this.TransmittedSpeedMaxField = value;
                    this.RaisePropertyChanged("TransmittedSpeedMax");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TransmittedSpeedMin {
            get {
                return this.TransmittedSpeedMinField;
            }
            set {
                if ((this.TransmittedSpeedMinField.Equals(value) != true)) {
                    this.TransmittedSpeedMinField = value;
                    this.RaisePropertyChanged("TransmittedSpeedMin");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TransmittedSum {
            get {
                return this.TransmittedSumField;
            }
            set {
                if ((this.TransmittedSumField.Equals(value) != true)) {
                    this.TransmittedSumField = value;
                    this.RaisePropertyChanged("TransmittedSum");
                }
            }
        }
    }
}
