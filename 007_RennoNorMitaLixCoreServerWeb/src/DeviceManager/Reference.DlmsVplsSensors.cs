namespace RennoNor.MitaLix.CoreServerWeb.DeviceManager { 
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SwitchDLMS", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [System.SerializableAttribute()]
    public partial class SwitchDLMS : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<SwDlmsActLicense> ActivatedLicenseField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrentActiveLicenseField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsStackModeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TotalLicenseField;
        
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
        public System.Collections.Generic.List<SwDlmsActLicense> ActivatedLicense {
            get {
                return this.ActivatedLicenseField;
            }
            set {
                if ((object.ReferenceEquals(this.ActivatedLicenseField, value) != true)) {
                    this.ActivatedLicenseField = value;
                    this.RaisePropertyChanged("ActivatedLicense");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrentActiveLicense {
            get {
                return this.CurrentActiveLicenseField;
            }
            set {
                if ((object.ReferenceEquals(this.CurrentActiveLicenseField, value) != true)) {
                    this.CurrentActiveLicenseField = value;
                    this.RaisePropertyChanged("CurrentActiveLicense");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsStackMode {
            get {
                return this.IsStackModeField;
            }
            set {
                if ((this.IsStackModeField.Equals(value) != true)) {
                    this.IsStackModeField = value;
                    this.RaisePropertyChanged("IsStackMode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TotalLicense {
            get {
                return this.TotalLicenseField;
            }
            set {
                if ((this.TotalLicenseField.Equals(value) != true)) {
                    this.TotalLicenseField = value;
                    this.RaisePropertyChanged("TotalLicense");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SwDlmsActLicense", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [System.SerializableAttribute()]
    public partial class SwDlmsActLicense : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DlmsLicenseAcField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DlmsLicenseAcStatusField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DlmsStackLicenseModelNameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DlmsStackLicenseModelUnitIdField;
        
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
        public string DlmsLicenseAc {
            get {
                return this.DlmsLicenseAcField;
            }
            set {
                if ((object.ReferenceEquals(this.DlmsLicenseAcField, value) != true)) {
                    this.DlmsLicenseAcField = value;
                    this.RaisePropertyChanged("DlmsLicenseAc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DlmsLicenseAcStatus {
            get {
                return this.DlmsLicenseAcStatusField;
            }
            set {
                if ((this.DlmsLicenseAcStatusField.Equals(value) != true)) {
                    this.DlmsLicenseAcStatusField = value;
                    this.RaisePropertyChanged("DlmsLicenseAcStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DlmsStackLicenseModelName {
            get {
                return this.DlmsStackLicenseModelNameField;
            }
            set {
                if ((object.ReferenceEquals(this.DlmsStackLicenseModelNameField, value) != true)) {
                    this.DlmsStackLicenseModelNameField = value;
                    this.RaisePropertyChanged("DlmsStackLicenseModelName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DlmsStackLicenseModelUnitId {
            get {
                return this.DlmsStackLicenseModelUnitIdField;
            }
            set {
                if ((this.DlmsStackLicenseModelUnitIdField.Equals(value) != true)) {
                    this.DlmsStackLicenseModelUnitIdField = value;
                    this.RaisePropertyChanged("DlmsStackLicenseModelUnitId");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SIMTrafficSensorMerge", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [System.SerializableAttribute()]
    public partial class SIMTrafficSensorMerge : Sensor {
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private RennoNor.MitaLix.CoreServerWeb.DeviceManager.MergeType MergeModeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private double SIMTotalDLSpeedAvgField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private double SIMTotalDLSpeedMaxField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private double SIMTotalDLSpeedMinField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private double SIMTotalDLSumField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private double SIMTotalULSpeedAvgField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private double SIMTotalULSpeedMaxField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private double SIMTotalULSpeedMinField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private double SIMTotalULSumField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int StatSIMUseStatusField;
        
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
        public double SIMTotalDLSpeedAvg {
            get {
                return this.SIMTotalDLSpeedAvgField;
            }
            set {
                if ((this.SIMTotalDLSpeedAvgField.Equals(value) != true)) {
                    this.SIMTotalDLSpeedAvgField = value;
                    this.RaisePropertyChanged("SIMTotalDLSpeedAvg");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double SIMTotalDLSpeedMax {
            get {
                return this.SIMTotalDLSpeedMaxField;
            }
            set {
                if ((this.SIMTotalDLSpeedMaxField.Equals(value) != true)) {
                    this.SIMTotalDLSpeedMaxField = value;
                    this.RaisePropertyChanged("SIMTotalDLSpeedMax");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double SIMTotalDLSpeedMin {
            get {
                return this.SIMTotalDLSpeedMinField;
            }
            set {
                if ((this.SIMTotalDLSpeedMinField.Equals(value) != true)) {
                    this.SIMTotalDLSpeedMinField = value;
                    this.RaisePropertyChanged("SIMTotalDLSpeedMin");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double SIMTotalDLSum {
            get {
                return this.SIMTotalDLSumField;
            }
            set {
                if ((this.SIMTotalDLSumField.Equals(value) != true)) {
                    this.SIMTotalDLSumField = value;
                    this.RaisePropertyChanged("SIMTotalDLSum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double SIMTotalULSpeedAvg {
            get {
                return this.SIMTotalULSpeedAvgField;
            }
            set {
                if ((this.SIMTotalULSpeedAvgField.Equals(value) != true)) {
                    this.SIMTotalULSpeedAvgField = value;
                    this.RaisePropertyChanged("SIMTotalULSpeedAvg");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double SIMTotalULSpeedMax {
            get {
                return this.SIMTotalULSpeedMaxField;
            }
            set {
                if ((this.SIMTotalULSpeedMaxField.Equals(value) != true)) {
                    this.SIMTotalULSpeedMaxField = value;
                    this.RaisePropertyChanged("SIMTotalULSpeedMax");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double SIMTotalULSpeedMin {
            get {
                return this.SIMTotalULSpeedMinField;
            }
            set {
                if ((this.SIMTotalULSpeedMinField.Equals(value) != true)) {
                    this.SIMTotalULSpeedMinField = value;
                    this.RaisePropertyChanged("SIMTotalULSpeedMin");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double SIMTotalULSum {
            get {
                return this.SIMTotalULSumField;
            }
            set {
                if ((this.SIMTotalULSumField.Equals(value) != true)) {
                    this.SIMTotalULSumField = value;
                    this.RaisePropertyChanged("SIMTotalULSum");
                }
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PortTrafficSensorMergeData", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [System.SerializableAttribute()]
    public partial class PortTrafficSensorMergeData : PortTrafficSensorMerge {
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReportResultIdField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReportResultId {
            get {
                return this.ReportResultIdField;
            }
            set {
                if ((object.ReferenceEquals(this.ReportResultIdField, value) != true)) {
                    this.ReportResultIdField = value;
                    this.RaisePropertyChanged("ReportResultId");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="VplsInfoSensor", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [System.SerializableAttribute()]
    public partial class VplsInfoSensor : Sensor {
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EgressVlanModeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MacLimitField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MtuField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OperStatusField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServiceTypeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<VplsAcSensor> VplsAcListField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VplsIndexField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VplsNameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<VplsPwSensor> VplsPwListField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EgressVlanMode {
            get {
                return this.EgressVlanModeField;
            }
            set {
                if ((object.ReferenceEquals(this.EgressVlanModeField, value) != true)) {
                    this.EgressVlanModeField = value;
                    this.RaisePropertyChanged("EgressVlanMode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MacLimit {
            get {
                return this.MacLimitField;
            }
            set {
                if ((object.ReferenceEquals(this.MacLimitField, value) != true)) {
                    this.MacLimitField = value;
                    this.RaisePropertyChanged("MacLimit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Mtu {
            get {
                return this.MtuField;
            }
            set {
                if ((object.ReferenceEquals(this.MtuField, value) != true)) {
                    this.MtuField = value;
                    this.RaisePropertyChanged("Mtu");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceType {
            get {
                return this.ServiceTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.ServiceTypeField, value) != true)) {
                    this.ServiceTypeField = value;
                    this.RaisePropertyChanged("ServiceType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<VplsAcSensor> VplsAcList {
            get {
                return this.VplsAcListField;
            }
            set {
                if ((object.ReferenceEquals(this.VplsAcListField, value) != true)) {
                    this.VplsAcListField = value;
                    this.RaisePropertyChanged("VplsAcList");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VplsIndex {
            get {
                return this.VplsIndexField;
            }
            set {
                if ((object.ReferenceEquals(this.VplsIndexField, value) != true)) {
                    this.VplsIndexField = value;
                    this.RaisePropertyChanged("VplsIndex");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VplsName {
            get {
                return this.VplsNameField;
            }
            set {
                if ((object.ReferenceEquals(this.VplsNameField, value) != true)) {
                    this.VplsNameField = value;
                    this.RaisePropertyChanged("VplsName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<VplsPwSensor> VplsPwList {
            get {
                return this.VplsPwListField;
            }
            set {
                if ((object.ReferenceEquals(this.VplsPwListField, value) != true)) {
                    this.VplsPwListField = value;
                    this.RaisePropertyChanged("VplsPwList");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="VplsAcSensor", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [System.SerializableAttribute()]
    public partial class VplsAcSensor : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AcIndexField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LocalAcField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OperStatusField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VplsIndexField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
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
        public string AcIndex {
            get {
                return this.AcIndexField;
            }
            set {
                if ((object.ReferenceEquals(this.AcIndexField, value) != true)) {
                    this.AcIndexField = value;
                    this.RaisePropertyChanged("AcIndex");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocalAc {
            get {
                return this.LocalAcField;
            }
            set {
                if ((object.ReferenceEquals(this.LocalAcField, value) != true)) {
                    this.LocalAcField = value;
                    this.RaisePropertyChanged("LocalAc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VplsIndex {
            get {
                return this.VplsIndexField;
            }
            set {
                if ((object.ReferenceEquals(this.VplsIndexField, value) != true)) {
                    this.VplsIndexField = value;
                    this.RaisePropertyChanged("VplsIndex");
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

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="VplsPwSensor", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [System.SerializableAttribute()]
    public partial class VplsPwSensor : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OperStatusField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PeerAddrField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PeerAddrTypeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PwIdField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PwIndexField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TypeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VplsIndexField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PeerAddr {
            get {
                return this.PeerAddrField;
            }
            set {
                if ((object.ReferenceEquals(this.PeerAddrField, value) != true)) {
                    this.PeerAddrField = value;
                    this.RaisePropertyChanged("PeerAddr");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PeerAddrType {
            get {
                return this.PeerAddrTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.PeerAddrTypeField, value) != true)) {
                    this.PeerAddrTypeField = value;
                    this.RaisePropertyChanged("PeerAddrType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PwId {
            get {
                return this.PwIdField;
            }
            set {
                if ((object.ReferenceEquals(this.PwIdField, value) != true)) {
                    this.PwIdField = value;
                    this.RaisePropertyChanged("PwId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PwIndex {
            get {
                return this.PwIndexField;
            }
            set {
                if ((object.ReferenceEquals(this.PwIndexField, value) != true)) {
                    this.PwIndexField = value;
                    this.RaisePropertyChanged("PwIndex");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Type {
            get {
                return this.TypeField;
            }
            set {
                if ((object.ReferenceEquals(this.TypeField, value) != true)) {
                    this.TypeField = value;
                    this.RaisePropertyChanged("Type");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VplsIndex {
            get {
                return this.VplsIndexField;
            }
            set {
                if ((object.ReferenceEquals(this.VplsIndexField, value) != true)) {
                    this.VplsIndexField = value;
                    this.RaisePropertyChanged("VplsIndex");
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

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
