using System;
using System.Diagnostics;
using System.Runtime.Serialization;
namespace RennoNor.MitaLix.CoreServerWeb.DeviceManager
{
    [DataContract(Name = "CoreSysInfo", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [Serializable()]
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class CoreSysInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {

        [NonSerialized()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [OptionalField()]
        private bool ActiveField;

        [OptionalField()]
        private string AssignedToField;

        [OptionalField()]
        private string AvaliableVersionField;

        [OptionalField()]
        private int DevCapacityField;

        [OptionalField()]
        private int DevCountField;

        [OptionalField()]
        private System.DateTime ExpireDateField;

        [OptionalField()]
        private string FileUrlField;

        [OptionalField()]
        private System.Collections.Generic.List<string> IPField;

        [OptionalField()]
        private System.DateTime LastUpdateTimeField;

        [OptionalField()]
        private int LicenseCountField;

        [OptionalField()]
        private System.Collections.Generic.List<string> MACField;

        [OptionalField()]
        private int ProbeCapacityField;

        [OptionalField()]
        private int ProbeCountField;

        [OptionalField()]
        private System.DateTime PublishDateField;

        [OptionalField()]
        private System.DateTime RegisterDateField;

        [OptionalField()]
        private long RunMinitusField;

        [OptionalField()]
        private string SMTPServerField;

        [OptionalField()]
        private string SysVersionField;

        [OptionalField()]
        private int TotalDaysField;

        [OptionalField()]
        private int UsedDaysField;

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
        public bool Active
        {
            get
            {
                return this.ActiveField;
            }
            set
            {
                if ((this.ActiveField.Equals(value) != true))
                {
                    this.ActiveField = value;
                    this.RaisePropertyChanged("Active");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssignedTo
        {
            get
            {
                return this.AssignedToField;
            }
            set
            {
                if ((object.ReferenceEquals(this.AssignedToField, value) != true))
                {
                    this.AssignedToField = value;
                    this.RaisePropertyChanged("AssignedTo");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AvaliableVersion
        {
            get
            {
                return this.AvaliableVersionField;
            }
            set
            {
                if ((object.ReferenceEquals(this.AvaliableVersionField, value) != true))
                {
                    this.AvaliableVersionField = value;
                    this.RaisePropertyChanged("AvaliableVersion");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DevCapacity
        {
            get
            {
                return this.DevCapacityField;
            }
            set
            {
                if ((this.DevCapacityField.Equals(value) != true))
                {
                    this.DevCapacityField = value;
                    this.RaisePropertyChanged("DevCapacity");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DevCount
        {
            get
            {
                return this.DevCountField;
            }
            set
            {
                if ((this.DevCountField.Equals(value) != true))
                {
                    this.DevCountField = value;
                    this.RaisePropertyChanged("DevCount");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ExpireDate
        {
            get
            {
                return this.ExpireDateField;
            }
            set
            {
                if ((this.ExpireDateField.Equals(value) != true))
                {
                    this.ExpireDateField = value;
                    this.RaisePropertyChanged("ExpireDate");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileUrl
        {
            get
            {
                return this.FileUrlField;
            }
            set
            {
                if ((object.ReferenceEquals(this.FileUrlField, value) != true))
                {
                    this.FileUrlField = value;
                    this.RaisePropertyChanged("FileUrl");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<string> IP
        {
            get
            {
                return this.IPField;
            }
            set
            {
                if ((object.ReferenceEquals(this.IPField, value) != true))
                {
                    this.IPField = value;
                    this.RaisePropertyChanged("IP");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastUpdateTime
        {
            get
            {
                return this.LastUpdateTimeField;
            }
            set
            {
                if ((this.LastUpdateTimeField.Equals(value) != true))
                {
                    this.LastUpdateTimeField = value;
                    this.RaisePropertyChanged("LastUpdateTime");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LicenseCount
        {
            get
            {
                return this.LicenseCountField;
            }
            set
            {
                if ((this.LicenseCountField.Equals(value) != true))
                {
                    this.LicenseCountField = value;
                    this.RaisePropertyChanged("LicenseCount");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<string> MAC
        {
            get
            {
                return this.MACField;
            }
            set
            {
                if ((object.ReferenceEquals(this.MACField, value) != true))
                {
                    this.MACField = value;
                    this.RaisePropertyChanged("MAC");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ProbeCapacity
        {
            get
            {
                return this.ProbeCapacityField;
            }
            set
            {
                if ((this.ProbeCapacityField.Equals(value) != true))
                {
                    this.ProbeCapacityField = value;
                    this.RaisePropertyChanged("ProbeCapacity");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ProbeCount
        {
            get
            {
                return this.ProbeCountField;
            }
            set
            {
                if ((this.ProbeCountField.Equals(value) != true))
                {
                    this.ProbeCountField = value;
                    this.RaisePropertyChanged("ProbeCount");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime PublishDate
        {
            get
            {
                return this.PublishDateField;
            }
            set
            {
                if ((this.PublishDateField.Equals(value) != true))
                {
                    this.PublishDateField = value;
                    this.RaisePropertyChanged("PublishDate");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime RegisterDate
        {
            get
            {
                return this.RegisterDateField;
            }
            set
            {
                if ((this.RegisterDateField.Equals(value) != true))
                {
                    this.RegisterDateField = value;
                    this.RaisePropertyChanged("RegisterDate");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long RunMinitus
        {
            get
            {
                return this.RunMinitusField;
            }
            set
            {
                if ((this.RunMinitusField.Equals(value) != true))
                {
                    this.RunMinitusField = value;
                    this.RaisePropertyChanged("RunMinitus");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SMTPServer
        {
            get
            {
                return this.SMTPServerField;
            }
            set
            {
                if ((object.ReferenceEquals(this.SMTPServerField, value) != true))
                {
                    this.SMTPServerField = value;
                    this.RaisePropertyChanged("SMTPServer");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SysVersion
        {
            get
            {
                return this.SysVersionField;
            }
            set
            {
                if ((object.ReferenceEquals(this.SysVersionField, value) != true))
                {
                    this.SysVersionField = value;
                    this.RaisePropertyChanged("SysVersion");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TotalDays
        {
            get
            {
                return this.TotalDaysField;
            }
            set
            {
                if ((this.TotalDaysField.Equals(value) != true))
                {
                    this.TotalDaysField = value;
                    this.RaisePropertyChanged("TotalDays");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int UsedDays
        {
            get
            {
                return this.UsedDaysField;
            }
            set
            {
                if ((this.UsedDaysField.Equals(value) != true))
                {
                    this.UsedDaysField = value;
                    this.RaisePropertyChanged("UsedDays");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "PortTrafficInfo", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [System.SerializableAttribute()]
    public class PortTrafficInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {

        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [OptionalField()]
        private int ifConnectorPresentField;

        [OptionalField()]
        private double ifHCIOutUcastPktsField;

        [OptionalField()]
        private double ifHCInBroadcastPktsField;

        [OptionalField()]
        private double ifHCInMulticastPktsField;

        [OptionalField()]
        private double ifHCInUcastPktsField;

        [OptionalField()]
        private double ifHCOutBroadcastPktsField;

        [OptionalField()]
        private double ifHCOutMulticastPktsField;

        [OptionalField()]
        private double ifInDiscardsField;

        [OptionalField()]
        private double ifInOctetsField;

        [OptionalField()]
        private int ifIndexField;

        [OptionalField()]
        private string ifLastChangeField;

        [OptionalField()]
        private string ifNameField;

        [OptionalField()]
        private int ifOperStatusField;

        [OptionalField()]
        private double ifOutDiscardsField;

        [OptionalField()]
        private double ifOutOctetsField;

        [OptionalField()]
        private long ifSpeedField;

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
        public int ifConnectorPresent
        {
            get
            {
                return this.ifConnectorPresentField;
            }
            set
            {
                if ((this.ifConnectorPresentField.Equals(value) != true))
                {
                    this.ifConnectorPresentField = value;
                    this.RaisePropertyChanged("ifConnectorPresent");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ifHCIOutUcastPkts
        {
            get
            {
                return this.ifHCIOutUcastPktsField;
            }
            set
            {
                if ((this.ifHCIOutUcastPktsField.Equals(value) != true))
                {
                    this.ifHCIOutUcastPktsField = value;
                    this.RaisePropertyChanged("ifHCIOutUcastPkts");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ifHCInBroadcastPkts
        {
            get
            {
                return this.ifHCInBroadcastPktsField;
            }
            set
            {
                if ((this.ifHCInBroadcastPktsField.Equals(value) != true))
                {
                    this.ifHCInBroadcastPktsField = value;
                    this.RaisePropertyChanged("ifHCInBroadcastPkts");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ifHCInMulticastPkts
        {
            get
            {
                return this.ifHCInMulticastPktsField;
            }
            set
            {
                if ((this.ifHCInMulticastPktsField.Equals(value) != true))
                {
                    this.ifHCInMulticastPktsField = value;
                    this.RaisePropertyChanged("ifHCInMulticastPkts");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ifHCInUcastPkts
        {
            get
            {
                return this.ifHCInUcastPktsField;
            }
            set
            {
                if ((this.ifHCInUcastPktsField.Equals(value) != true))
                {
                    this.ifHCInUcastPktsField = value;
                    this.RaisePropertyChanged("ifHCInUcastPkts");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ifHCOutBroadcastPkts
        {
            get
            {
                return this.ifHCOutBroadcastPktsField;
            }
            set
            {
                if ((this.ifHCOutBroadcastPktsField.Equals(value) != true))
                {
                    this.ifHCOutBroadcastPktsField = value;
                    this.RaisePropertyChanged("ifHCOutBroadcastPkts");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ifHCOutMulticastPkts
        {
            get
            {
                return this.ifHCOutMulticastPktsField;
            }
            set
            {
                if ((this.ifHCOutMulticastPktsField.Equals(value) != true))
                {
                    this.ifHCOutMulticastPktsField = value;
                    this.RaisePropertyChanged("ifHCOutMulticastPkts");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ifInDiscards
        {
            get
            {
                return this.ifInDiscardsField;
            }
            set
            {
                if ((this.ifInDiscardsField.Equals(value) != true))
                {
                    this.ifInDiscardsField = value;
                    this.RaisePropertyChanged("ifInDiscards");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ifInOctets
        {
            get
            {
                return this.ifInOctetsField;
            }
            set
            {
                if ((this.ifInOctetsField.Equals(value) != true))
                {
                    this.ifInOctetsField = value;
                    this.RaisePropertyChanged("ifInOctets");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ifIndex
        {
            get
            {
                return this.ifIndexField;
            }
            set
            {
                if ((this.ifIndexField.Equals(value) != true))
                {
                    this.ifIndexField = value;
                    this.RaisePropertyChanged("ifIndex");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ifLastChange
        {
            get
            {
                return this.ifLastChangeField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ifLastChangeField, value) != true))
                {
                    this.ifLastChangeField = value;
                    this.RaisePropertyChanged("ifLastChange");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ifName
        {
            get
            {
                return this.ifNameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ifNameField, value) != true))
                {
                    this.ifNameField = value;
                    this.RaisePropertyChanged("ifName");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ifOperStatus
        {
            get
            {
                return this.ifOperStatusField;
            }
            set
            {
                if ((this.ifOperStatusField.Equals(value) != true))
                {
                    this.ifOperStatusField = value;
                    this.RaisePropertyChanged("ifOperStatus");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ifOutDiscards
        {
            get
            {
                return this.ifOutDiscardsField;
            }
            set
            {
                if ((this.ifOutDiscardsField.Equals(value) != true))
                {
                    this.ifOutDiscardsField = value;
                    this.RaisePropertyChanged("ifOutDiscards");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ifOutOctets
        {
            get
            {
                return this.ifOutOctetsField;
            }
            set
            {
                if ((this.ifOutOctetsField.Equals(value) != true))
                {
                    this.ifOutOctetsField = value;
                    this.RaisePropertyChanged("ifOutOctets");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ifSpeed
        {
            get
            {
                return this.ifSpeedField;
            }
            set
            {
                if ((this.ifSpeedField.Equals(value) != true))
                {
                    this.ifSpeedField = value;
                    this.RaisePropertyChanged("ifSpeed");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "PortLinkInfo", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [System.SerializableAttribute()]
    public class PortLinkInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {

        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [OptionalField()]
        private string DevIdField;

        [OptionalField()]
        private int PortIndexField;

        [OptionalField()]
        private string PortNameField;

        [OptionalField()]
        private string RemoteDevIPField;

        [OptionalField()]
        private string RemoteDevIdField;

        [OptionalField()]
        private string RemoteDevNameField;

        [OptionalField()]
        private int RemotePortIndexField;

        [OptionalField()]
        private string RemotePortNameField;

        [OptionalField()]
        private double TotalOutOctetsField;

        [OptionalField()]
        private double ifInOctetsField;

        [OptionalField()]
        private double ifOperStatusField;

        [OptionalField()]
        private double ifOutOctetsField;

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
        public string DevId
        {
            get
            {
                return this.DevIdField;
            }
            set
            {
                if ((object.ReferenceEquals(this.DevIdField, value) != true))
                {
                    this.DevIdField = value;
                    this.RaisePropertyChanged("DevId");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PortIndex
        {
            get
            {
                return this.PortIndexField;
            }
            set
            {
                if ((this.PortIndexField.Equals(value) != true))
                {
                    this.PortIndexField = value;
                    this.RaisePropertyChanged("PortIndex");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PortName
        {
            get
            {
                return this.PortNameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.PortNameField, value) != true))
                {
                    this.PortNameField = value;
                    this.RaisePropertyChanged("PortName");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RemoteDevIP
        {
            get
            {
                return this.RemoteDevIPField;
            }
            set
            {
                if ((object.ReferenceEquals(this.RemoteDevIPField, value) != true))
                {
                    this.RemoteDevIPField = value;
                    this.RaisePropertyChanged("RemoteDevIP");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RemoteDevId
        {
            get
            {
                return this.RemoteDevIdField;
            }
            set
            {
                if ((object.ReferenceEquals(this.RemoteDevIdField, value) != true))
                {
                    this.RemoteDevIdField = value;
                    this.RaisePropertyChanged("RemoteDevId");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RemoteDevName
        {
            get
            {
                return this.RemoteDevNameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.RemoteDevNameField, value) != true))
                {
                    this.RemoteDevNameField = value;
                    this.RaisePropertyChanged("RemoteDevName");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RemotePortIndex
        {
            get
            {
                return this.RemotePortIndexField;
            }
            set
            {
                if ((this.RemotePortIndexField.Equals(value) != true))
                {
                    this.RemotePortIndexField = value;
                    this.RaisePropertyChanged("RemotePortIndex");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RemotePortName
        {
            get
            {
                return this.RemotePortNameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.RemotePortNameField, value) != true))
                {
                    this.RemotePortNameField = value;
                    this.RaisePropertyChanged("RemotePortName");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TotalOutOctets
        {
            get
            {
                return this.TotalOutOctetsField;
            }
            set
            {
                if ((this.TotalOutOctetsField.Equals(value) != true))
                {
                    this.TotalOutOctetsField = value;
                    this.RaisePropertyChanged("TotalOutOctets");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ifInOctets
        {
            get
            {
                return this.ifInOctetsField;
            }
            set
            {
                if ((this.ifInOctetsField.Equals(value) != true))
                {
                    this.ifInOctetsField = value;
                    this.RaisePropertyChanged("ifInOctets");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ifOperStatus
        {
            get
            {
                return this.ifOperStatusField;
            }
            set
            {
                if ((this.ifOperStatusField.Equals(value) != true))
                {
                    this.ifOperStatusField = value;
                    this.RaisePropertyChanged("ifOperStatus");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ifOutOctets
        {
            get
            {
                return this.ifOutOctetsField;
            }
            set
            {
                if ((this.ifOutOctetsField.Equals(value) != true))
                {
                    this.ifOutOctetsField = value;
                    this.RaisePropertyChanged("ifOutOctets");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
