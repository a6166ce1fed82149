using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Web;
namespace RennoNor.MitaLix.CoreServerWeb.DeviceManager
{
    [Serializable]
    [DataContract(Name = "WirelessErrorPacketSensorMerge", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    public class WirelessErrorPacketSensorMerge : Sensor
    {
        [OptionalField]
        private MergeType MergeModeField;
        [OptionalField]
        private double ReceivedSpeedAvgField;
        [OptionalField]
        private double ReceivedSpeedMaxField;
        [OptionalField]
        private double ReceivedSpeedMinField;
        [OptionalField]
        private double ReceivedSumField;
        [OptionalField]
        private double TransmittedSpeedAvgField;
        [OptionalField]
        private double TransmittedSpeedMaxField;
        [OptionalField]
        private double TransmittedSpeedMinField;
        [OptionalField]
        private double TransmittedSumField;

        [DataMember]
        public MergeType MergeMode
        {
            get { return this.MergeModeField; }
            set
            {
                if (!this.MergeModeField.Equals(value))
                {
                    this.MergeModeField = value;
                    this.RaisePropertyChanged("MergeMode");
                }
            }
        }

        [DataMember]
        public double ReceivedSpeedAvg
        {
            get { return this.ReceivedSpeedAvgField; }
            set
            {
                if (!this.ReceivedSpeedAvgField.Equals(value))
                {
                    this.ReceivedSpeedAvgField = value;
                    this.RaisePropertyChanged("ReceivedSpeedAvg");
                }
            }
        }

        [DataMember]
        public double ReceivedSpeedMax
        {
            get { return this.ReceivedSpeedMaxField; }
            set
            {
                if (!this.ReceivedSpeedMaxField.Equals(value))
                {
                    this.ReceivedSpeedMaxField = value;
                    this.RaisePropertyChanged("ReceivedSpeedMax");
                }
            }
        }

        [DataMember]
        public double ReceivedSpeedMin
        {
            get { return this.ReceivedSpeedMinField; }
            set
            {
                if (!this.ReceivedSpeedMinField.Equals(value))
                {
                    this.ReceivedSpeedMinField = value;
                    this.RaisePropertyChanged("ReceivedSpeedMin");
                }
            }
        }

        [DataMember]
        public double ReceivedSum
        {
            get { return this.ReceivedSumField; }
            set
            {
                if (!this.ReceivedSumField.Equals(value))
                {
                    this.ReceivedSumField = value;
                    this.RaisePropertyChanged("ReceivedSum");
                }
            }
        }

        [DataMember]
        public double TransmittedSpeedAvg
        {
            get { return this.TransmittedSpeedAvgField; }
            set
            {
                if (!this.TransmittedSpeedAvgField.Equals(value))
                {
                    this.TransmittedSpeedAvgField = value;
                    this.RaisePropertyChanged("TransmittedSpeedAvg");
                }
            }
        }

        [DataMember]
        public double TransmittedSpeedMax
        {
            get { return this.TransmittedSpeedMaxField; }
            set
            {
                if (!this.TransmittedSpeedMaxField.Equals(value))
                {
                    this.TransmittedSpeedMaxField = value;
                    this.RaisePropertyChanged("TransmittedSpeedMax");
                }
            }
        }

        [DataMember]
        public double TransmittedSpeedMin
        {
            get { return this.TransmittedSpeedMinField; }
            set
            {
                if (!this.TransmittedSpeedMinField.Equals(value))
                {
                    this.TransmittedSpeedMinField = value;
                    this.RaisePropertyChanged("TransmittedSpeedMin");
                }
            }
        }

        [DataMember]
        public double TransmittedSum
        {
            get { return this.TransmittedSumField; }
            set
            {
                if (!this.TransmittedSumField.Equals(value))
                {
                    this.TransmittedSumField = value;
                    this.RaisePropertyChanged("TransmittedSum");
                }
            }
        }
    }

    [Serializable]
    [DataContract(Name = "ErrorPacketSensorMerge", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    public class ErrorPacketSensorMerge : Sensor
    {
        [OptionalField]
        private int IndexField;
        [OptionalField]
        private MergeType MergeModeField;
        [OptionalField]
        private double ReceivedSpeedAvgField;
        [OptionalField]
        private double ReceivedSpeedMaxField;
        [OptionalField]
        private double ReceivedSpeedMinField;
        [OptionalField]
        private double ReceivedSumField;
        [OptionalField]
        private double TransmittedSpeedAvgField;
        [OptionalField]
        private double TransmittedSpeedMaxField;
        [OptionalField]
        private double TransmittedSpeedMinField;
        [OptionalField]
        private double TransmittedSumField;

        [DataMember]
        public int Index
        {
            get { return this.IndexField; }
            set
            {
                if (!this.IndexField.Equals(value))
                {
                    this.IndexField = value;
                    this.RaisePropertyChanged("Index");
                }
            }
        }

        [DataMember]
        public MergeType MergeMode
        {
            get { return this.MergeModeField; }
            set
            {
                if (!this.MergeModeField.Equals(value))
                {
                    this.MergeModeField = value;
                    this.RaisePropertyChanged("MergeMode");
                }
            }
        }

        [DataMember]
        public double ReceivedSpeedAvg
        {
            get { return this.ReceivedSpeedAvgField; }
            set
            {
                if (!this.ReceivedSpeedAvgField.Equals(value))
                {
                    this.ReceivedSpeedAvgField = value;
                    this.RaisePropertyChanged("ReceivedSpeedAvg");
                }
            }
        }

        [DataMember]
        public double ReceivedSpeedMax
        {
            get { return this.ReceivedSpeedMaxField; }
            set
            {
                if (!this.ReceivedSpeedMaxField.Equals(value))
                {
                    this.ReceivedSpeedMaxField = value;
                    this.RaisePropertyChanged("ReceivedSpeedMax");
                }
            }
        }

        [DataMember]
        public double ReceivedSpeedMin
        {
            get { return this.ReceivedSpeedMinField; }
            set
            {
                if (!this.ReceivedSpeedMinField.Equals(value))
                {
                    this.ReceivedSpeedMinField = value;
                    this.RaisePropertyChanged("ReceivedSpeedMin");
                }
            }
        }

        [DataMember]
        public double ReceivedSum
        {
            get { return this.ReceivedSumField; }
            set
            {
                if (!this.ReceivedSumField.Equals(value))
                {
                    this.ReceivedSumField = value;
                    this.RaisePropertyChanged("ReceivedSum");
                }
            }
        }

        [DataMember]
        public double TransmittedSpeedAvg
        {
            get { return this.TransmittedSpeedAvgField; }
            set
            {
                if (!this.TransmittedSpeedAvgField.Equals(value))
                {
                    this.TransmittedSpeedAvgField = value;
                    this.RaisePropertyChanged("TransmittedSpeedAvg");
                }
            }
        }

        [DataMember]
        public double TransmittedSpeedMax
        {
            get { return this.TransmittedSpeedMaxField; }
            set
            {
                if (!this.TransmittedSpeedMaxField.Equals(value))
                {
                    this.TransmittedSpeedMaxField = value;
                    this.RaisePropertyChanged("TransmittedSpeedMax");
                }
            }
        }

        [DataMember]
        public double TransmittedSpeedMin
        {
            get { return this.TransmittedSpeedMinField; }
            set
            {
                if (!this.TransmittedSpeedMinField.Equals(value))
                {
                    this.TransmittedSpeedMinField = value;
                    this.RaisePropertyChanged("TransmittedSpeedMin");
                }
            }
        }

        [DataMember]
        public double TransmittedSum
        {
            get { return this.TransmittedSumField; }
            set
            {
                if (!this.TransmittedSumField.Equals(value))
                {
                    this.TransmittedSumField = value;
                    this.RaisePropertyChanged("TransmittedSum");
                }
            }
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [DataContract(Name = "CustomSensorMerge", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    public class CustomSensorMerge : Sensor
    {
        [OptionalField]
        private double CustomSensorAvgField;
        [OptionalField]
        private double CustomSensorMaxField;
        [OptionalField]
        private double CustomSensorMinField;
        [OptionalField]
        private MergeType MergeModeField;
        [OptionalField]
        private string SensorIdField;

        [DataMember]
        public double CustomSensorAvg
        {
            get { return this.CustomSensorAvgField; }
            set
            {
                if (!this.CustomSensorAvgField.Equals(value))
                {
                    this.CustomSensorAvgField = value;
                    this.RaisePropertyChanged("CustomSensorAvg");
                }
            }
        }

        [DataMember]
        public double CustomSensorMax
        {
            get { return this.CustomSensorMaxField; }
            set
            {
                if (!this.CustomSensorMaxField.Equals(value))
                {
                    this.CustomSensorMaxField = value;
                    this.RaisePropertyChanged("CustomSensorMax");
                }
            }
        }

        [DataMember]
        public double CustomSensorMin
        {
            get { return this.CustomSensorMinField; }
            set
            {
                if (!this.CustomSensorMinField.Equals(value))
                {
                    this.CustomSensorMinField = value;
                    this.RaisePropertyChanged("CustomSensorMin");
                }
            }
        }

        [DataMember]
        public MergeType MergeMode
        {
            get { return this.MergeModeField; }
            set
            {
                if (!this.MergeModeField.Equals(value))
                {
                    this.MergeModeField = value;
                    this.RaisePropertyChanged("MergeMode");
                }
            }
        }

        [DataMember]
        public string SensorId
        {
            get { return this.SensorIdField; }
            set
            {
                if (!object.ReferenceEquals(this.SensorIdField, value))
                {
                    this.SensorIdField = value;
                    this.RaisePropertyChanged("SensorId");
                }
            }
        }
    }

    [Serializable]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    [DataContract(Name = "CPULoadPercentSensor", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    public class CPULoadPercentSensor : Sensor
    {
        [OptionalField]
        private double CPULoadPercentField;

        [DataMember]
        public double CPULoadPercent
        {
            get { return this.CPULoadPercentField; }
            set
            {
                if (!this.CPULoadPercentField.Equals(value))
                {
                    this.CPULoadPercentField = value;
                    this.RaisePropertyChanged("CPULoadPercent");
                }
            }
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "PortTrafficSensor", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    public class PortTrafficSensor : Sensor
    {
        [OptionalField]
        private double ReceivedSpeedField;
        [OptionalField]
        private double TransmittedSpeedField;
        [OptionalField]
        private double ifHCInBroadcastPktsField;
        [OptionalField]
        private double ifHCInMulticastPktsField;
        [OptionalField]
        private double ifHCInUcastPktsField;
        [OptionalField]
        private double ifHCOutBroadcastPktsField;
        [OptionalField]
        private double ifHCOutMulticastPktsField;
        [OptionalField]
        private double ifHCOutUcastPktsField;
        [OptionalField]
        private double ifInDiscardsField;
        [OptionalField]
        private double ifInOctetsField;
        [OptionalField]
        private double ifInOctetsDiffField;
        [OptionalField]
        private int ifIndexField;
        [OptionalField]
        private double ifOutDiscardsField;
        [OptionalField]
        private double ifOutOctetsField;
        [OptionalField]
        private double ifOutOctetsDiffField;

        [DataMember]
        public double ReceivedSpeed
        {
            get { return this.ReceivedSpeedField; }
            set
            {
                if (!this.ReceivedSpeedField.Equals(value))
                {
                    this.ReceivedSpeedField = value;
                    this.RaisePropertyChanged("ReceivedSpeed");
                }
            }
        }

        [DataMember]
        public double TransmittedSpeed
        {
            get { return this.TransmittedSpeedField; }
            set
            {
                if (!this.TransmittedSpeedField.Equals(value))
                {
                    this.TransmittedSpeedField = value;
                    this.RaisePropertyChanged("TransmittedSpeed");
                }
            }
        }

        [DataMember]
        public double ifHCInBroadcastPkts
        {
            get { return this.ifHCInBroadcastPktsField; }
            set
            {
                if (!this.ifHCInBroadcastPktsField.Equals(value))
                {
                    this.ifHCInBroadcastPktsField = value;
                    this.RaisePropertyChanged("ifHCInBroadcastPkts");
                }
            }
        }

        [DataMember]
        public double ifHCInMulticastPkts
        {
            get { return this.ifHCInMulticastPktsField; }
            set
            {
                if (!this.ifHCInMulticastPktsField.Equals(value))
                {
                    this.ifHCInMulticastPktsField = value;
                    this.RaisePropertyChanged("ifHCInMulticastPkts");
                }
            }
        }

        [DataMember]
        public double ifHCInUcastPkts
        {
            get { return this.ifHCInUcastPktsField; }
            set
            {
                if (!this.ifHCInUcastPktsField.Equals(value))
                {
                    this.ifHCInUcastPktsField = value;
                    this.RaisePropertyChanged("ifHCInUcastPkts");
                }
            }
        }

        [DataMember]
        public double ifHCOutBroadcastPkts
        {
            get { return this.ifHCOutBroadcastPktsField; }
            set
            {
                if (!this.ifHCOutBroadcastPktsField.Equals(value))
                {
                    this.ifHCOutBroadcastPktsField = value;
                    this.RaisePropertyChanged("ifHCOutBroadcastPkts");
                }
            }
        }

        [DataMember]
        public double ifHCOutMulticastPkts
        {
            get { return this.ifHCOutMulticastPktsField; }
            set
            {
                if (!this.ifHCOutMulticastPktsField.Equals(value))
                {
                    this.ifHCOutMulticastPktsField = value;
                    this.RaisePropertyChanged("ifHCOutMulticastPkts");
                }
            }
        }

        [DataMember]
        public double ifHCOutUcastPkts
        {
            get { return this.ifHCOutUcastPktsField; }
            set
            {
                if (!this.ifHCOutUcastPktsField.Equals(value))
                {
                    this.ifHCOutUcastPktsField = value;
                    this.RaisePropertyChanged("ifHCOutUcastPkts");
                }
            }
        }

        [DataMember]
        public double ifInDiscards
        {
            get { return this.ifInDiscardsField; }
            set
            {
                if (!this.ifInDiscardsField.Equals(value))
                {
                    this.ifInDiscardsField = value;
                    this.RaisePropertyChanged("ifInDiscards");
                }
            }
        }

        [DataMember]
        public double ifInOctets
        {
            get { return this.ifInOctetsField; }
            set
            {
                if (!this.ifInOctetsField.Equals(value))
                {
                    this.ifInOctetsField = value;
                    this.RaisePropertyChanged("ifInOctets");
                }
            }
        }

        [DataMember]
        public double ifInOctetsDiff
        {
            get { return this.ifInOctetsDiffField; }
            set
            {
                if (!this.ifInOctetsDiffField.Equals(value))
                {
                    this.ifInOctetsDiffField = value;
                    this.RaisePropertyChanged("ifInOctetsDiff");
                }
            }
        }

        [DataMember]
        public int ifIndex
        {
            get { return this.ifIndexField; }
            set
            {
                if (!this.ifIndexField.Equals(value))
                {
                    this.ifIndexField = value;
                    this.RaisePropertyChanged("ifIndex");
                }
            }
        }

        [DataMember]
        public double ifOutDiscards
        {
            get { return this.ifOutDiscardsField; }
            set
            {
                if (!this.ifOutDiscardsField.Equals(value))
                {
                    this.ifOutDiscardsField = value;
                    this.RaisePropertyChanged("ifOutDiscards");
                }
            }
        }

        [DataMember]
        public double ifOutOctets
        {
            get { return this.ifOutOctetsField; }
            set
            {
                if (!this.ifOutOctetsField.Equals(value))
                {
                    this.ifOutOctetsField = value;
                    this.RaisePropertyChanged("ifOutOctets");
                }
            }
        }

        [DataMember]
        public double ifOutOctetsDiff
        {
            get { return this.ifOutOctetsDiffField; }
            set
            {
                if (!this.ifOutOctetsDiffField.Equals(value))
                {
                    this.ifOutOctetsDiffField = value;
                    this.RaisePropertyChanged("ifOutOctetsDiff");
                }
            }
        }
    }
}
