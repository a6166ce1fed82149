namespace RennoNor.MitaLix.CoreServerWeb.DeviceManager {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DevSystemInfo", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RennoNor.MitaLix.CoreServerWeb.DeviceManager.WLSwitchSystemInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RennoNor.MitaLix.CoreServerWeb.DeviceManager.APSystemInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RennoNor.MitaLix.CoreServerWeb.DeviceManager.SwitchSystemInfo))]
    public class DevSystemInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string AuthPasswordField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string AuthProtocolField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string AuthUserNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string BridgeMACField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> DHCPStatusField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DevIdField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> HTTPSPortField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> HTTPSStatusField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string IFMACField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string PrivateMACField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool RequireFWRebootField;
        
        [System.Runtime.Serialization.OptionalField()]
        private RennoNor.MitaLix.CoreServerWeb.DeviceManager.SNMPVersion SNMPField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SNMPParaField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> SNTPStatusField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int SSHPortField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> SSHStatusField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ServicesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool SupportDHCPField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool SupportHTTPSField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool SupportPanelField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool SupportSNTPField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool SupportSSHField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool SupportSSHPortField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool SupportSyslogField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool SupportTelnetField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool SupportTelnetPortField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool SupportTrapField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool SupportWebField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool SupportWebPortField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string SysUpTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private RennoNor.MitaLix.CoreServerWeb.DeviceManager.ComplexStatus SyslogStatusField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int TelnetPortField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> TelnetStatusField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TotalFlashField;
        
        [System.Runtime.Serialization.OptionalField()]
        private RennoNor.MitaLix.CoreServerWeb.DeviceManager.ComplexStatus TrapStatusField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int WebPortField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> WebStatusField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string _idField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool isSupportField;
        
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
        public string AuthPassword {
            get {
                return this.AuthPasswordField;
            }
            set {
                if ((object.ReferenceEquals(this.AuthPasswordField, value) != true)) {
                    this.AuthPasswordField = value;
                    this.RaisePropertyChanged("AuthPassword");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AuthProtocol {
            get {
                return this.AuthProtocolField;
            }
            set {
                if ((object.ReferenceEquals(this.AuthProtocolField, value) != true)) {
                    this.AuthProtocolField = value;
                    this.RaisePropertyChanged("AuthProtocol");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AuthUserName {
            get {
                return this.AuthUserNameField;
            }
            set {
                if ((object.ReferenceEquals(this.AuthUserNameField, value) != true)) {
                    this.AuthUserNameField = value;
                    this.RaisePropertyChanged("AuthUserName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BridgeMAC {
            get {
                return this.BridgeMACField;
            }
            set {
                if ((object.ReferenceEquals(this.BridgeMACField, value) != true)) {
                    this.BridgeMACField = value;
                    this.RaisePropertyChanged("BridgeMAC");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DHCPStatus {
            get {
                return this.DHCPStatusField;
            }
            set {
                if ((this.DHCPStatusField.Equals(value) != true)) {
                    this.DHCPStatusField = value;
                    this.RaisePropertyChanged("DHCPStatus");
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
        public System.Nullable<int> HTTPSPort {
            get {
                return this.HTTPSPortField;
            }
            set {
                if ((this.HTTPSPortField.Equals(value) != true)) {
                    this.HTTPSPortField = value;
                    this.RaisePropertyChanged("HTTPSPort");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> HTTPSStatus {
            get {
                return this.HTTPSStatusField;
            }
            set {
                if ((this.HTTPSStatusField.Equals(value) != true)) {
                    this.HTTPSStatusField = value;
                    this.RaisePropertyChanged("HTTPSStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IFMAC {
            get {
                return this.IFMACField;
            }
            set {
                if ((object.ReferenceEquals(this.IFMACField, value) != true)) {
                    this.IFMACField = value;
                    this.RaisePropertyChanged("IFMAC");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrivateMAC {
            get {
                return this.PrivateMACField;
            }
            set {
                if ((object.ReferenceEquals(this.PrivateMACField, value) != true)) {
                    this.PrivateMACField = value;
                    this.RaisePropertyChanged("PrivateMAC");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RequireFWReboot {
            get {
                return this.RequireFWRebootField;
            }
            set {
                if ((this.RequireFWRebootField.Equals(value) != true)) {
                    this.RequireFWRebootField = value;
                    this.RaisePropertyChanged("RequireFWReboot");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RennoNor.MitaLix.CoreServerWeb.DeviceManager.SNMPVersion SNMP {
            get {
                return this.SNMPField;
            }
            set {
                if ((this.SNMPField.Equals(value) != true)) {
                    this.SNMPField = value;
                    this.RaisePropertyChanged("SNMP");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SNMPPara {
            get {
                return this.SNMPParaField;
            }
            set {
                if ((object.ReferenceEquals(this.SNMPParaField, value) != true)) {
                    this.SNMPParaField = value;
                    this.RaisePropertyChanged("SNMPPara");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SNTPStatus {
            get {
                return this.SNTPStatusField;
            }
            set {
                if ((this.SNTPStatusField.Equals(value) != true)) {
                    this.SNTPStatusField = value;
                    this.RaisePropertyChanged("SNTPStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SSHPort {
            get {
                return this.SSHPortField;
            }
            set {
                if ((this.SSHPortField.Equals(value) != true)) {
                    this.SSHPortField = value;
                    this.RaisePropertyChanged("SSHPort");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SSHStatus {
            get {
                return this.SSHStatusField;
            }
            set {
                if ((this.SSHStatusField.Equals(value) != true)) {
                    this.SSHStatusField = value;
                    this.RaisePropertyChanged("SSHStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Services {
            get {
                return this.ServicesField;
            }
            set {
                if ((object.ReferenceEquals(this.ServicesField, value) != true)) {
                    this.ServicesField = value;
                    this.RaisePropertyChanged("Services");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SupportDHCP {
            get {
                return this.SupportDHCPField;
            }
            set {
                if ((this.SupportDHCPField.Equals(value) != true)) {
                    this.SupportDHCPField = value;
                    this.RaisePropertyChanged("SupportDHCP");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SupportHTTPS {
            get {
                return this.SupportHTTPSField;
            }
            set {
                if ((this.SupportHTTPSField.Equals(value) != true)) {
                    this.SupportHTTPSField = value;
                    this.RaisePropertyChanged("SupportHTTPS");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SupportPanel {
            get {
                return this.SupportPanelField;
            }
            set {
                if ((this.SupportPanelField.Equals(value) != true)) {
                    this.SupportPanelField = value;
                    this.RaisePropertyChanged("SupportPanel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SupportSNTP {
            get {
                return this.SupportSNTPField;
            }
            set {
                if ((this.SupportSNTPField.Equals(value) != true)) {
                    this.SupportSNTPField = value;
                    this.RaisePropertyChanged("SupportSNTP");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SupportSSH {
            get {
                return this.SupportSSHField;
            }
            set {
                if ((this.SupportSSHField.Equals(value) != true)) {
                    this.SupportSSHField = value;
                    this.RaisePropertyChanged("SupportSSH");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SupportSSHPort {
            get {
                return this.SupportSSHPortField;
            }
            set {
                if ((this.SupportSSHPortField.Equals(value) != true)) {
                    this.SupportSSHPortField = value;
                    this.RaisePropertyChanged("SupportSSHPort");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SupportSyslog {
            get {
                return this.SupportSyslogField;
            }
            set {
                if ((this.SupportSyslogField.Equals(value) != true)) {
                    this.SupportSyslogField = value;
                    this.RaisePropertyChanged("SupportSyslog");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SupportTelnet {
            get {
                return this.SupportTelnetField;
            }
            set {
                if ((this.SupportTelnetField.Equals(value) != true)) {
                    this.SupportTelnetField = value;
                    this.RaisePropertyChanged("SupportTelnet");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SupportTelnetPort {
            get {
                return this.SupportTelnetPortField;
            }
            set {
                if ((this.SupportTelnetPortField.Equals(value) != true)) {
                    this.SupportTelnetPortField = value;
                    this.RaisePropertyChanged("SupportTelnetPort");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SupportTrap {
            get {
                return this.SupportTrapField;
            }
            set {
                if ((this.SupportTrapField.Equals(value) != true)) {
                    this.SupportTrapField = value;
                    this.RaisePropertyChanged("SupportTrap");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SupportWeb {
            get {
                return this.SupportWebField;
            }
            set {
                if ((this.SupportWebField.Equals(value) != true)) {
                    this.SupportWebField = value;
                    this.RaisePropertyChanged("SupportWeb");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SupportWebPort {
            get {
                return this.SupportWebPortField;
            }
            set {
                if ((this.SupportWebPortField.Equals(value) != true)) {
                    this.SupportWebPortField = value;
                    this.RaisePropertyChanged("SupportWebPort");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SysUpTime {
            get {
                return this.SysUpTimeField;
            }
            set {
                if ((object.ReferenceEquals(this.SysUpTimeField, value) != true)) {
                    this.SysUpTimeField = value;
                    this.RaisePropertyChanged("SysUpTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RennoNor.MitaLix.CoreServerWeb.DeviceManager.ComplexStatus SyslogStatus {
            get {
                return this.SyslogStatusField;
            }
            set {
                if ((this.SyslogStatusField.Equals(value) != true)) {
                    this.SyslogStatusField = value;
                    this.RaisePropertyChanged("SyslogStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TelnetPort {
            get {
                return this.TelnetPortField;
            }
            set {
                if ((this.TelnetPortField.Equals(value) != true)) {
                    this.TelnetPortField = value;
                    this.RaisePropertyChanged("TelnetPort");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> TelnetStatus {
            get {
                return this.TelnetStatusField;
            }
            set {
                if ((this.TelnetStatusField.Equals(value) != true)) {
                    this.TelnetStatusField = value;
                    this.RaisePropertyChanged("TelnetStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TotalFlash {
            get {
                return this.TotalFlashField;
            }
            set {
                if ((object.ReferenceEquals(this.TotalFlashField, value) != true)) {
                    this.TotalFlashField = value;
                    this.RaisePropertyChanged("TotalFlash");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RennoNor.MitaLix.CoreServerWeb.DeviceManager.ComplexStatus TrapStatus {
            get {
                return this.TrapStatusField;
            }
            set {
                if ((this.TrapStatusField.Equals(value) != true)) {
                    this.TrapStatusField = value;
                    this.RaisePropertyChanged("TrapStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int WebPort {
            get {
                return this.WebPortField;
            }
            set {
                if ((this.WebPortField.Equals(value) != true)) {
                    this.WebPortField = value;
                    this.RaisePropertyChanged("WebPort");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> WebStatus {
            get {
                return this.WebStatusField;
            }
            set {
                if ((this.WebStatusField.Equals(value) != true)) {
                    this.WebStatusField = value;
                    this.RaisePropertyChanged("WebStatus");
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isSupport {
            get {
                return this.isSupportField;
            }
            set {
                if ((this.isSupportField.Equals(value) != true)) {
                    this.isSupportField = value;
                    this.RaisePropertyChanged("isSupport");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="APSystemInfo", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [System.SerializableAttribute()]
    public class APSystemInfo : RennoNor.MitaLix.CoreServerWeb.DeviceManager.DevSystemInfo {
        
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SwitchSystemInfo", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RennoNor.MitaLix.CoreServerWeb.DeviceManager.WLSwitchSystemInfo))]
    public class SwitchSystemInfo : RennoNor.MitaLix.CoreServerWeb.DeviceManager.DevSystemInfo {
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Collections.Generic.List<RennoNor.MitaLix.CoreServerWeb.DeviceManager.PortStatus> LACPPortStatusField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string LLDPIdField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Collections.Generic.List<RennoNor.MitaLix.CoreServerWeb.DeviceManager.PortStatus> LLDPStatusField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Collections.Generic.List<RennoNor.MitaLix.CoreServerWeb.DeviceManager.PortStatus> POEStatusField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int PortCountField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> RMONStatusField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> SafeguardStatusField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> SpanningStatusField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int StatckCountField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool SupportLACPField;

        [System.Runtime.Serialization.OptionalField()]
        private bool SupportLLDPField;

        [System.Runtime.Serialization.OptionalField()]
        private bool SupportPOEField;

        [System.Runtime.Serialization.OptionalField()]
        private bool SupportRMONField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool SupportSafeguardField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool SupportSpanningField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool SupportStackField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<RennoNor.MitaLix.CoreServerWeb.DeviceManager.PortStatus> LACPPortStatus {
            get {
                return this.LACPPortStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.LACPPortStatusField, value) != true)) {
                    this.LACPPortStatusField = value;
                    this.RaisePropertyChanged("LACPPortStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LLDPId {
            get {
                return this.LLDPIdField;
            }
            set {
                if ((object.ReferenceEquals(this.LLDPIdField, value) != true)) {
                    this.LLDPIdField = value;
                    this.RaisePropertyChanged("LLDPId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<RennoNor.MitaLix.CoreServerWeb.DeviceManager.PortStatus> LLDPStatus {
            get {
                return this.LLDPStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.LLDPStatusField, value) != true)) {
                    this.LLDPStatusField = value;
                    this.RaisePropertyChanged("LLDPStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<RennoNor.MitaLix.CoreServerWeb.DeviceManager.PortStatus> POEStatus {
            get {
                return this.POEStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.POEStatusField, value) != true)) {
                    this.POEStatusField = value;
                    this.RaisePropertyChanged("POEStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> RMONStatus {
            get {
                return this.RMONStatusField;
            }
            set {
                if ((this.RMONStatusField.Equals(value) != true)) {
                    this.RMONStatusField = value;
                    this.RaisePropertyChanged("RMONStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SafeguardStatus {
            get {
                return this.SafeguardStatusField;
            }
            set {
                if ((this.SafeguardStatusField.Equals(value) != true)) {
                    this.SafeguardStatusField = value;
                    this.RaisePropertyChanged("SafeguardStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SpanningStatus {
            get {
                return this.SpanningStatusField;
            }
            set {
                if ((this.SpanningStatusField.Equals(value) != true)) {
                    this.SpanningStatusField = value;
                    this.RaisePropertyChanged("SpanningStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int StatckCount {
            get {
                return this.StatckCountField;
            }
            set {
                if ((this.StatckCountField.Equals(value) != true)) {
                    this.StatckCountField = value;
                    this.RaisePropertyChanged("StatckCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SupportLACP {
            get {
                return this.SupportLACPField;
            }
            set {
                if ((this.SupportLACPField.Equals(value) != true)) {
                    this.SupportLACPField = value;
                    this.RaisePropertyChanged("SupportLACP");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SupportLLDP {
            get {
                return this.SupportLLDPField;
            }
            set {
                if ((this.SupportLLDPField.Equals(value) != true)) {
                    this.SupportLLDPField = value;
                    this.RaisePropertyChanged("SupportLLDP");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SupportPOE {
            get {
                return this.SupportPOEField;
            }
            set {
                if ((this.SupportPOEField.Equals(value) != true)) {
                    this.SupportPOEField = value;
                    this.RaisePropertyChanged("SupportPOE");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SupportRMON {
            get {
                return this.SupportRMONField;
            }
            set {
                if ((this.SupportRMONField.Equals(value) != true)) {
                    this.SupportRMONField = value;
                    this.RaisePropertyChanged("SupportRMON");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SupportSafeguard {
            get {
                return this.SupportSafeguardField;
            }
            set {
                if ((this.SupportSafeguardField.Equals(value) != true)) {
                    this.SupportSafeguardField = value;
                    this.RaisePropertyChanged("SupportSafeguard");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SupportSpanning {
            get {
                return this.SupportSpanningField;
            }
            set {
                if ((this.SupportSpanningField.Equals(value) != true)) {
                    this.SupportSpanningField = value;
                    this.RaisePropertyChanged("SupportSpanning");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SupportStack {
            get {
                return this.SupportStackField;
            }
            set {
                if ((this.SupportStackField.Equals(value) != true)) {
                    this.SupportStackField = value;
                    this.RaisePropertyChanged("SupportStack");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WLSwitchSystemInfo", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [System.SerializableAttribute()]
    public class WLSwitchSystemInfo : RennoNor.MitaLix.CoreServerWeb.DeviceManager.SwitchSystemInfo {
        
        [System.Runtime.Serialization.OptionalField()]
        private int MaxMngAPCountField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool SupportWlanField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> WLanStatusField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MaxMngAPCount {
            get {
                return this.MaxMngAPCountField;
            }
            set {
                if ((this.MaxMngAPCountField.Equals(value) != true)) {
                    this.MaxMngAPCountField = value;
                    this.RaisePropertyChanged("MaxMngAPCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SupportWlan {
            get {
                return this.SupportWlanField;
            }
            set {
                if ((this.SupportWlanField.Equals(value) != true)) {
                    this.SupportWlanField = value;
                    this.RaisePropertyChanged("SupportWlan");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> WLanStatus {
            get {
                return this.WLanStatusField;
            }
            set {
                if ((this.WLanStatusField.Equals(value) != true)) {
                    this.WLanStatusField = value;
                    this.RaisePropertyChanged("WLanStatus");
                }
            }
        }
    }
}
