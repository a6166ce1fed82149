namespace RennoNor.MitaLix.CoreServerWeb.DeviceManager
{
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CellularInformation", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    public class CellularInformation : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ModemCardInfoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ModemCellIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ModemFWVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ModemIMEIField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ModemIMSIField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ModemLACField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ModemMCCField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ModemMNCField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ModemRSRPField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ModemRSRQField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ModemRSSIField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ModemSIMStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ModemSMSCField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ModemServiceTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ModemSignalStrengthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SimReStatSIMNetProStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SimRegisterStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatGPSPositioninfoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatSIMUseStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatSystemInfoTimeZoneField;
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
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
        public string ModemCardInfo {
            get {
                return this.ModemCardInfoField;
            }
            set {
                if ((object.ReferenceEquals(this.ModemCardInfoField, value) != true)) {
                    this.ModemCardInfoField = value;
                    this.RaisePropertyChanged("ModemCardInfo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ModemCellID {
            get {
                return this.ModemCellIDField;
            }
            set {
                if ((object.ReferenceEquals(this.ModemCellIDField, value) != true)) {
                    this.ModemCellIDField = value;
                    this.RaisePropertyChanged("ModemCellID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ModemFWVersion {
            get {
                return this.ModemFWVersionField;
            }
            set {
                if ((object.ReferenceEquals(this.ModemFWVersionField, value) != true)) {
                    this.ModemFWVersionField = value;
                    this.RaisePropertyChanged("ModemFWVersion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ModemIMEI {
            get {
                return this.ModemIMEIField;
            }
            set {
                if ((object.ReferenceEquals(this.ModemIMEIField, value) != true)) {
                    this.ModemIMEIField = value;
                    this.RaisePropertyChanged("ModemIMEI");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ModemIMSI {
            get {
                return this.ModemIMSIField;
            }
            set {
                if ((object.ReferenceEquals(this.ModemIMSIField, value) != true)) {
                    this.ModemIMSIField = value;
                    this.RaisePropertyChanged("ModemIMSI");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ModemLAC {
            get {
                return this.ModemLACField;
            }
            set {
                if ((object.ReferenceEquals(this.ModemLACField, value) != true)) {
                    this.ModemLACField = value;
                    this.RaisePropertyChanged("ModemLAC");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ModemMCC {
            get {
                return this.ModemMCCField;
            }
            set {
                if ((object.ReferenceEquals(this.ModemMCCField, value) != true)) {
                    this.ModemMCCField = value;
                    this.RaisePropertyChanged("ModemMCC");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ModemMNC {
            get {
                return this.ModemMNCField;
            }
            set {
                if ((object.ReferenceEquals(this.ModemMNCField, value) != true)) {
                    this.ModemMNCField = value;
                    this.RaisePropertyChanged("ModemMNC");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ModemRSRP {
            get {
                return this.ModemRSRPField;
            }
            set {
                if ((object.ReferenceEquals(this.ModemRSRPField, value) != true)) {
                    this.ModemRSRPField = value;
                    this.RaisePropertyChanged("ModemRSRP");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ModemRSRQ {
            get {
                return this.ModemRSRQField;
            }
            set {
                if ((object.ReferenceEquals(this.ModemRSRQField, value) != true)) {
                    this.ModemRSRQField = value;
                    this.RaisePropertyChanged("ModemRSRQ");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ModemRSSI {
            get {
                return this.ModemRSSIField;
            }
            set {
                if ((object.ReferenceEquals(this.ModemRSSIField, value) != true)) {
                    this.ModemRSSIField = value;
                    this.RaisePropertyChanged("ModemRSSI");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ModemSIMStatus {
            get {
                return this.ModemSIMStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.ModemSIMStatusField, value) != true)) {
                    this.ModemSIMStatusField = value;
                    this.RaisePropertyChanged("ModemSIMStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ModemSMSC {
            get {
                return this.ModemSMSCField;
            }
            set {
                if ((object.ReferenceEquals(this.ModemSMSCField, value) != true)) {
                    this.ModemSMSCField = value;
                    this.RaisePropertyChanged("ModemSMSC");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ModemServiceType {
            get {
                return this.ModemServiceTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.ModemServiceTypeField, value) != true)) {
                    this.ModemServiceTypeField = value;
                    this.RaisePropertyChanged("ModemServiceType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ModemSignalStrength {
            get {
                return this.ModemSignalStrengthField;
            }
            set {
                if ((object.ReferenceEquals(this.ModemSignalStrengthField, value) != true)) {
                    this.ModemSignalStrengthField = value;
                    this.RaisePropertyChanged("ModemSignalStrength");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SimReStatSIMNetProStatus {
            get {
                return this.SimReStatSIMNetProStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.SimReStatSIMNetProStatusField, value) != true)) {
                    this.SimReStatSIMNetProStatusField = value;
                    this.RaisePropertyChanged("SimReStatSIMNetProStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SimRegisterStatus {
            get {
                return this.SimRegisterStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.SimRegisterStatusField, value) != true)) {
                    this.SimRegisterStatusField = value;
                    this.RaisePropertyChanged("SimRegisterStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StatGPSPositioninfo {
            get {
                return this.StatGPSPositioninfoField;
            }
            set {
                if ((object.ReferenceEquals(this.StatGPSPositioninfoField, value) != true)) {
                    this.StatGPSPositioninfoField = value;
                    this.RaisePropertyChanged("StatGPSPositioninfo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StatSIMUseStatus {
            get {
                return this.StatSIMUseStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.StatSIMUseStatusField, value) != true)) {
                    this.StatSIMUseStatusField = value;
                    this.RaisePropertyChanged("StatSIMUseStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StatSystemInfoTimeZone {
            get {
                return this.StatSystemInfoTimeZoneField;
            }
            set {
                if ((object.ReferenceEquals(this.StatSystemInfoTimeZoneField, value) != true)) {
                    this.StatSystemInfoTimeZoneField = value;
                    this.RaisePropertyChanged("StatSystemInfoTimeZone");
                }
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
