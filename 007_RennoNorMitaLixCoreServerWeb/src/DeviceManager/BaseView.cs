namespace RennoNor.MitaLix.CoreServerWeb.DeviceManager
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BaseView", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(APView))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SwitchView))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(WLCtrlView))]
    public class BaseView : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RennoNor.MitaLix.CoreServerWeb.DeviceManager.FunctionStatus DHCPStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<string, string> DeviceGroupField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RennoNor.MitaLix.CoreServerWeb.DeviceManager.EventLevelType EventField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FWVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RennoNor.MitaLix.CoreServerWeb.DeviceManager.FunctionStatus HTTPSStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HWVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IPField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IdentifyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> IsROField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MACField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ModelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProbeIPField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProbeNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProbeSNField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RennoNor.MitaLix.CoreServerWeb.DeviceManager.DeviceRunStatus RunStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RennoNor.MitaLix.CoreServerWeb.DeviceManager.FunctionStatus SNTPStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RennoNor.MitaLix.CoreServerWeb.DeviceManager.FunctionStatus SSHStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SerialNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private uint SortIPField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SortROField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long SortUptimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RennoNor.MitaLix.CoreServerWeb.DeviceManager.FunctionStatus SyslogStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TotalFlashField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RennoNor.MitaLix.CoreServerWeb.DeviceManager.FunctionStatus TrapStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UptimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VendorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string _idField;

        /// <summary>
        ///  Extension data
        /// </summary>
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RennoNor.MitaLix.CoreServerWeb.DeviceManager.FunctionStatus DHCPStatus {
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
        public System.Collections.Generic.Dictionary<string, string> DeviceGroup {
            get {
                return this.DeviceGroupField;
            }
            set {
                if ((object.ReferenceEquals(this.DeviceGroupField, value) != true)) {
                    this.DeviceGroupField = value;
                    this.RaisePropertyChanged("DeviceGroup");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RennoNor.MitaLix.CoreServerWeb.DeviceManager.EventLevelType Event {
            get {
                return this.EventField;
            }
            set {
                if ((this.EventField.Equals(value) != true)) {
                    this.EventField = value;
                    this.RaisePropertyChanged("Event");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FWVersion {
            get {
                return this.FWVersionField;
            }
            set {
                if ((object.ReferenceEquals(this.FWVersionField, value) != true)) {
                    this.FWVersionField = value;
                    this.RaisePropertyChanged("FWVersion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RennoNor.MitaLix.CoreServerWeb.DeviceManager.FunctionStatus HTTPSStatus {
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IP {
            get {
                return this.IPField;
            }
            set {
                if ((object.ReferenceEquals(this.IPField, value) != true)) {
                    this.IPField = value;
                    this.RaisePropertyChanged("IP");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Identify {
            get {
                return this.IdentifyField;
            }
            set {
                if ((this.IdentifyField.Equals(value) != true)) {
                    this.IdentifyField = value;
                    this.RaisePropertyChanged("Identify");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsRO {
            get {
                return this.IsROField;
            }
            set {
                if ((this.IsROField.Equals(value) != true)) {
                    this.IsROField = value;
                    this.RaisePropertyChanged("IsRO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Location {
            get {
                return this.LocationField;
            }
            set {
                if ((object.ReferenceEquals(this.LocationField, value) != true)) {
                    this.LocationField = value;
                    this.RaisePropertyChanged("Location");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MAC {
            get {
                return this.MACField;
            }
            set {
                if ((object.ReferenceEquals(this.MACField, value) != true)) {
                    this.MACField = value;
                    this.RaisePropertyChanged("MAC");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Model {
            get {
                return this.ModelField;
            }
            set {
                if ((object.ReferenceEquals(this.ModelField, value) != true)) {
                    this.ModelField = value;
                    this.RaisePropertyChanged("Model");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProbeIP {
            get {
                return this.ProbeIPField;
            }
            set {
                if ((object.ReferenceEquals(this.ProbeIPField, value) != true)) {
                    this.ProbeIPField = value;
                    this.RaisePropertyChanged("ProbeIP");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProbeName {
            get {
                return this.ProbeNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ProbeNameField, value) != true)) {
                    this.ProbeNameField = value;
                    this.RaisePropertyChanged("ProbeName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProbeSN {
            get {
                return this.ProbeSNField;
            }
            set {
                if ((object.ReferenceEquals(this.ProbeSNField, value) != true)) {
                    this.ProbeSNField = value;
                    this.RaisePropertyChanged("ProbeSN");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RennoNor.MitaLix.CoreServerWeb.DeviceManager.DeviceRunStatus RunStatus {
            get {
                return this.RunStatusField;
            }
            set {
                if ((this.RunStatusField.Equals(value) != true)) {
                    this.RunStatusField = value;
                    this.RaisePropertyChanged("RunStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RennoNor.MitaLix.CoreServerWeb.DeviceManager.FunctionStatus SNTPStatus {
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
        public RennoNor.MitaLix.CoreServerWeb.DeviceManager.FunctionStatus SSHStatus {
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
        public string SerialNumber {
            get {
                return this.SerialNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.SerialNumberField, value) != true)) {
                    this.SerialNumberField = value;
                    this.RaisePropertyChanged("SerialNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint SortIP {
            get {
                return this.SortIPField;
            }
            set {
                if ((this.SortIPField.Equals(value) != true)) {
                    this.SortIPField = value;
                    this.RaisePropertyChanged("SortIP");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SortRO {
            get {
                return this.SortROField;
            }
            set {
                if ((this.SortROField.Equals(value) != true)) {
                    this.SortROField = value;
                    this.RaisePropertyChanged("SortRO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long SortUptime {
            get {
                return this.SortUptimeField;
            }
            set {
                if ((this.SortUptimeField.Equals(value) != true)) {
                    this.SortUptimeField = value;
                    this.RaisePropertyChanged("SortUptime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RennoNor.MitaLix.CoreServerWeb.DeviceManager.FunctionStatus SyslogStatus {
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
        public int TotalFlash {
            get {
                return this.TotalFlashField;
            }
            set {
                if ((this.TotalFlashField.Equals(value) != true)) {
                    this.TotalFlashField = value;
                    this.RaisePropertyChanged("TotalFlash");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RennoNor.MitaLix.CoreServerWeb.DeviceManager.FunctionStatus TrapStatus {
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
        public string Uptime {
            get {
                return this.UptimeField;
            }
            set {
                if ((object.ReferenceEquals(this.UptimeField, value) != true)) {
                    this.UptimeField = value;
                    this.RaisePropertyChanged("Uptime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SwitchView", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(WLCtrlView))]
    public class SwitchView : BaseView {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int InterfaceCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RennoNor.MitaLix.CoreServerWeb.DeviceManager.FunctionStatus LACPStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<RennoNor.MitaLix.CoreServerWeb.DeviceManager.PortStatus> LLDPStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<RennoNor.MitaLix.CoreServerWeb.DeviceManager.PortStatus> POEStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RennoNor.MitaLix.CoreServerWeb.DeviceManager.FunctionStatus RMONStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RennoNor.MitaLix.CoreServerWeb.DeviceManager.FunctionStatus SafeguardStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RennoNor.MitaLix.CoreServerWeb.DeviceManager.FunctionStatus SpanningTreeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int StackCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SupportLACPField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SupportLLDPField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SupportPOEField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SupportStackField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int VlanCountField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int InterfaceCount {
            get {
                return this.InterfaceCountField;
            }
            set {
                if ((this.InterfaceCountField.Equals(value) != true)) {
                    this.InterfaceCountField = value;
                    this.RaisePropertyChanged("InterfaceCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RennoNor.MitaLix.CoreServerWeb.DeviceManager.FunctionStatus LACPStatus {
            get {
                return this.LACPStatusField;
            }
            set {
                if ((this.LACPStatusField.Equals(value) != true)) {
                    this.LACPStatusField = value;
                    this.RaisePropertyChanged("LACPStatus");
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
        public RennoNor.MitaLix.CoreServerWeb.DeviceManager.FunctionStatus RMONStatus {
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
        public RennoNor.MitaLix.CoreServerWeb.DeviceManager.FunctionStatus SafeguardStatus {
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
        public RennoNor.MitaLix.CoreServerWeb.DeviceManager.FunctionStatus SpanningTree {
            get {
                return this.SpanningTreeField;
            }
            set {
                if ((this.SpanningTreeField.Equals(value) != true)) {
                    this.SpanningTreeField = value;
                    this.RaisePropertyChanged("SpanningTree");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int StackCount {
            get {
                return this.StackCountField;
            }
            set {
                if ((this.StackCountField.Equals(value) != true)) {
                    this.StackCountField = value;
                    this.RaisePropertyChanged("StackCount");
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int VlanCount {
            get {
                return this.VlanCountField;
            }
            set {
                if ((this.VlanCountField.Equals(value) != true)) {
                    this.VlanCountField = value;
                    this.RaisePropertyChanged("VlanCount");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="APView", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [System.SerializableAttribute()]
    public class APView : BaseView {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AgeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AuthClientCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ClusterAPCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClusterNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ClusterStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ManagedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RennoNor.MitaLix.CoreServerWeb.DeviceManager.APManageMode ManagedModeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MngIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<RennoNor.MitaLix.CoreServerWeb.DeviceManager.PortStatus> MultiSSIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RennoNor.MitaLix.CoreServerWeb.DeviceManager.RadioInfo Radio1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RennoNor.MitaLix.CoreServerWeb.DeviceManager.RadioInfo Radio2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SSIDCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int VAPCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WorkModeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Age {
            get {
                return this.AgeField;
            }
            set {
                if ((object.ReferenceEquals(this.AgeField, value) != true)) {
                    this.AgeField = value;
                    this.RaisePropertyChanged("Age");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AuthClientCount {
            get {
                return this.AuthClientCountField;
            }
            set {
                if ((this.AuthClientCountField.Equals(value) != true)) {
                    this.AuthClientCountField = value;
                    this.RaisePropertyChanged("AuthClientCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ClusterAPCount {
            get {
                return this.ClusterAPCountField;
            }
            set {
                if ((this.ClusterAPCountField.Equals(value) != true)) {
                    this.ClusterAPCountField = value;
                    this.RaisePropertyChanged("ClusterAPCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClusterName {
            get {
                return this.ClusterNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ClusterNameField, value) != true)) {
                    this.ClusterNameField = value;
                    this.RaisePropertyChanged("ClusterName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ClusterStatus {
            get {
                return this.ClusterStatusField;
            }
            set {
                if ((this.ClusterStatusField.Equals(value) != true)) {
                    this.ClusterStatusField = value;
                    this.RaisePropertyChanged("ClusterStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ManagedBy {
            get {
                return this.ManagedByField;
            }
            set {
                if ((object.ReferenceEquals(this.ManagedByField, value) != true)) {
                    this.ManagedByField = value;
                    this.RaisePropertyChanged("ManagedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RennoNor.MitaLix.CoreServerWeb.DeviceManager.APManageMode ManagedMode {
            get {
                return this.ManagedModeField;
            }
            set {
                if ((this.ManagedModeField.Equals(value) != true)) {
                    this.ManagedModeField = value;
                    this.RaisePropertyChanged("ManagedMode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MngId {
            get {
                return this.MngIdField;
            }
            set {
                if ((object.ReferenceEquals(this.MngIdField, value) != true)) {
                    this.MngIdField = value;
                    this.RaisePropertyChanged("MngId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<RennoNor.MitaLix.CoreServerWeb.DeviceManager.PortStatus> MultiSSID {
            get {
                return this.MultiSSIDField;
            }
            set {
                if ((object.ReferenceEquals(this.MultiSSIDField, value) != true)) {
                    this.MultiSSIDField = value;
                    this.RaisePropertyChanged("MultiSSID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RennoNor.MitaLix.CoreServerWeb.DeviceManager.RadioInfo Radio1 {
            get {
                return this.Radio1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Radio1Field, value) != true)) {
                    this.Radio1Field = value;
                    this.RaisePropertyChanged("Radio1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RennoNor.MitaLix.CoreServerWeb.DeviceManager.RadioInfo Radio2 {
            get {
                return this.Radio2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Radio2Field, value) != true)) {
                    this.Radio2Field = value;
                    this.RaisePropertyChanged("Radio2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SSIDCount {
            get {
                return this.SSIDCountField;
            }
            set {
                if ((this.SSIDCountField.Equals(value) != true)) {
                    this.SSIDCountField = value;
                    this.RaisePropertyChanged("SSIDCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int VAPCount {
            get {
                return this.VAPCountField;
            }
            set {
                if ((this.VAPCountField.Equals(value) != true)) {
                    this.VAPCountField = value;
                    this.RaisePropertyChanged("VAPCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkMode {
            get {
                return this.WorkModeField;
            }
            set {
                if ((object.ReferenceEquals(this.WorkModeField, value) != true)) {
                    this.WorkModeField = value;
                    this.RaisePropertyChanged("WorkMode");
                }
            }
        }
    }
}
