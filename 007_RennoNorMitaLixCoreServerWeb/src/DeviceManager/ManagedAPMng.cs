/*
 * Defines six serializable record types that carry access point, managed virtual access point,
 * management link, traffic counter and profile category data through the DataContractSerializer.
 * Each one keeps its values in private backing fields and exposes them as data member properties.
 * Each setter writes the field and then raises PropertyChanged through a per-type
 * RaisePropertyChanged, but only when the new value differs from the stored one. Subscribers are
 * kept in a single delegate field that the event accessors update without locks.
 * ManagedAPVAPStatus is the only derived type: it reuses its base's event plumbing, and its base
 * declares it as a known type.
 */
namespace RennoNor.MitaLix.CoreServerWeb.DeviceManager {
    using System.Runtime.Serialization;
    using System;

    /// <summary>
    /// Base record for the status of one virtual access point. The KnownType on the next line lets
    /// a ManagedAPVAPStatus instance be sent or received wherever this base type is declared.
    /// Without it, the serializer rejects the derived type at run time. This contract uses a
    /// different XML namespace from the other five types in this file, so renaming either namespace
    /// changes the wire format that peers must match.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ManagedAPVAPStatusInfoEntity", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData")]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(RennoNor.MitaLix.CoreServerWeb.DeviceManager.ManagedAPVAPStatus))]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    public class ManagedAPVAPStatusInfoEntity : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        /// <summary>
        /// Holds elements from incoming XML that match no data member here, so a round trip through
        /// an older or newer contract keeps them. NonSerialized keeps this field out of binary
        /// serialization through the Serializable attribute; it only takes part in data contract
        /// serialization via ExtensionData.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// OptionalField lets binary deserialization succeed when a stream lacks this field, which
        /// then stays null. The data contract side is governed separately by the DataMember on the
        /// matching property.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ApIdField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ManagedAPMacAddressField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RadioInterfaceField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SwitchIdField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VAPAuthenticatedClientsField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VAPIdField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VAPMacAddressField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VAPSSIDField;
        
        /// <summary>
        /// The leading underscore is kept in the wire name because the DataMember on the _id
        /// property gives no explicit Name.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string _idField;
        
        /// <summary>
        /// Single multicast delegate holding every PropertyChanged subscriber, or null when there
        /// are none. Only the event accessors below replace it, and RaisePropertyChanged reads it.
        /// Because it is not a data member, the data contract serializer never writes subscribers,
        /// and a freshly deserialized object starts with none.
        /// </summary>
        private global::System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        /// <summary>
        /// Browsable(false) hides this from property grids. The serializer fills it during
        /// deserialization and reads it back when serializing, so callers normally leave it alone.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// DataMember with no arguments uses the property name as the element name, does not
        /// require it on input, and writes it even when null. Within a contract the serializer
        /// orders members by ordinal string comparison, with base members before derived ones. For
        /// example, "ApId" precedes "ManagedAPMacAddress", and "_id" comes last because '_' (0x5F)
        /// sorts after every uppercase letter.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ApId {
            get {
                return this.ApIdField;
            }
            set {
                // The comparison is by reference, not by string content. Assigning the same
                // instance, or null over null, raises nothing. A different string object holding
                // the same text counts as a change and notifies subscribers. The field is written
                // before the event is raised, so handlers reading ApId see the new value.
                if ((object.ReferenceEquals(this.ApIdField, value) != true)) {
                    this.ApIdField = value;
                    this.RaisePropertyChanged("ApId");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ManagedAPMacAddress {
            get {
                return this.ManagedAPMacAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.ManagedAPMacAddressField, value) != true)) {
                    this.ManagedAPMacAddressField = value;
                    this.RaisePropertyChanged("ManagedAPMacAddress");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string RadioInterface {
            get {
                return this.RadioInterfaceField;
            }
            set {
                if ((object.ReferenceEquals(this.RadioInterfaceField, value) != true)) {
                    this.RadioInterfaceField = value;
                    this.RaisePropertyChanged("RadioInterface");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SwitchId {
            get {
                return this.SwitchIdField;
            }
            set {
                if ((object.ReferenceEquals(this.SwitchIdField, value) != true)) {
                    this.SwitchIdField = value;
                    this.RaisePropertyChanged("SwitchId");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string VAPAuthenticatedClients {
            get {
                return this.VAPAuthenticatedClientsField;
            }
            set {
                if ((object.ReferenceEquals(this.VAPAuthenticatedClientsField, value) != true)) {
                    this.VAPAuthenticatedClientsField = value;
                    this.RaisePropertyChanged("VAPAuthenticatedClients");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string VAPId {
            get {
                return this.VAPIdField;
            }
            set {
                if ((object.ReferenceEquals(this.VAPIdField, value) != true)) {
                    this.VAPIdField = value;
                    this.RaisePropertyChanged("VAPId");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string VAPMacAddress {
            get {
                return this.VAPMacAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.VAPMacAddressField, value) != true)) {
                    this.VAPMacAddressField = value;
                    this.RaisePropertyChanged("VAPMacAddress");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string VAPSSID {
            get {
                return this.VAPSSIDField;
            }
            set {
                if ((object.ReferenceEquals(this.VAPSSIDField, value) != true)) {
                    this.VAPSSIDField = value;
                    this.RaisePropertyChanged("VAPSSID");
                }
            }
        }
        
        /// <summary>
        /// The literal "_id" passed below must match this property's name exactly; listeners that
        /// bind by name would otherwise miss the change. The same holds for every setter in this
        /// file.
        /// </summary>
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
        
        /// <summary>
        /// Custom add and remove accessors replace the compiler's default field-like event so that
        /// subscribing and unsubscribing work without a lock. Both loops follow the same
        /// compare-and-swap pattern on propertyChangedHandler.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                global::System.ComponentModel.PropertyChangedEventHandler inlineEventHandler = this.propertyChangedHandler;
                global::System.ComponentModel.PropertyChangedEventHandler eventHandler;
                // Read the current list, build a new combined delegate, then swap it in only if
                // the field still holds what was read. If another thread changed the field in
                // between, CompareExchange returns that newer delegate, the loop repeats with it,
                // and no subscription is lost. Delegate.Combine with a null value returns the
                // existing list unchanged.
                do {
                    eventHandler = inlineEventHandler;
                    global::System.ComponentModel.PropertyChangedEventHandler handler2 = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Combine(eventHandler, value)));
                    // CompareExchange returns the value that was in the field before the call.
                    // Equality with eventHandler therefore means the swap happened and the loop
                    // ends.
                    inlineEventHandler = global::System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, handler2, eventHandler);
                }
                    while ((object)inlineEventHandler != (object)eventHandler);
            }
            // Same retry loop as add, using Delegate.Remove instead. Remove drops the last
            // matching occurrence of value. If the handler is not subscribed, the list comes back
            // unchanged and the swap just stores the same delegate. Removing the last subscriber
            // leaves the field null.
            remove {
                global::System.ComponentModel.PropertyChangedEventHandler inlineEventHandler = this.propertyChangedHandler;
                global::System.ComponentModel.PropertyChangedEventHandler eventHandler;
                do {
                    eventHandler = inlineEventHandler;
                    global::System.ComponentModel.PropertyChangedEventHandler handler2 = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Remove(eventHandler, value)));
                    inlineEventHandler = global::System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, handler2, eventHandler);
                }
                    while ((object)inlineEventHandler != (object)eventHandler);
            }
        }
        
        /// <summary>
        /// Protected so that ManagedAPVAPStatus can raise notifications for its own properties
        /// through this base handler list. No event fires when there are no subscribers.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            // Copying the field to a local first means a concurrent unsubscribe that sets the
            // field to null between the null check and the call cannot cause a
            // NullReferenceException. Handlers removed after the copy may still get this one
            // notification.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedHandler;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Adds an integer index and a boolean status to the base virtual access point record. It
    /// defines no event or handler list of its own, so its subscribers are attached through the
    /// base PropertyChanged. On the wire, the base members come first and then VapIdIndex and
    /// VapStatus.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ManagedAPVAPStatus", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    public class ManagedAPVAPStatus : RennoNor.MitaLix.CoreServerWeb.DeviceManager.ManagedAPVAPStatusInfoEntity {
        
        /// <summary>
        /// Defaults to 0 on a new object, and also after binary deserialization when the stream
        /// omits it, because of OptionalField.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int VapIdIndexField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool VapStatusField;
        
        /// <summary>
        /// Declared as a DataMember of this derived contract only, so it is written after all base
        /// members.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int VapIdIndex {
            get {
                return this.VapIdIndexField;
            }
            set {
                // Value types are compared with Equals, so assigning the current value raises
                // nothing. For example, setting 0 on a fresh object keeps the default and sends no
                // notification, while setting 3 notifies once and setting 3 again does not.
                if ((this.VapIdIndexField.Equals(value) != true)) {
                    this.VapIdIndexField = value;
                    this.RaisePropertyChanged("VapIdIndex");
                }
            }
        }
        
        /// <summary>
        /// Starts false. Setting false on a new object therefore produces no PropertyChanged event,
        /// by the same Equals check as VapIdIndex.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool VapStatus {
            get {
                return this.VapStatusField;
            }
            set {
                if ((this.VapStatusField.Equals(value) != true)) {
                    this.VapStatusField = value;
                    this.RaisePropertyChanged("VapStatus");
                }
            }
        }
    }

    /// <summary>
    /// Flat record describing one access point: identity, address, naming, status strings, a
    /// Managed flag, two radio sub-records, a run status and a numeric SortIP. It stands alone,
    /// with its own extension data, handler list and notification method, separate from the other
    /// types.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ManagedAPInfo", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    public class ManagedAPInfo : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string APIPField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string APIdField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string APMACField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string APNameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string APStatusField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AgeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ConfigStatusField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LocationField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ManagedField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ModelField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PBSNField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProfileField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProfileIDField;
        
        /// <summary>
        /// The nested radio objects are held by reference. A change inside a RadioInfo instance
        /// raises nothing on this object; only replacing the whole reference through Radio1 or
        /// Radio2 does.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private RennoNor.MitaLix.CoreServerWeb.DeviceManager.RadioInfo Radio1Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private RennoNor.MitaLix.CoreServerWeb.DeviceManager.RadioInfo Radio2Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RealStatusField;
        
        /// <summary>
        /// Compared with Equals in its setter rather than by reference, unlike the string and
        /// RadioInfo members.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private DeviceRunStatus RunStatusField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SoftwareVersionField;
        
        /// <summary>
        /// Unsigned 32-bit value. On a new object, or one deserialized without this member, it
        /// reads 0.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private uint SortIPField;
        
        private global::System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// Ordinal ordering puts this member first on the wire. "APIP" sorts before "APId" because
        /// 'P' (0x50) is below 'd' (0x64), and both come before "Age" since 'P' is also below 'g'.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string APIP {
            get {
                return this.APIPField;
            }
            set {
                if ((object.ReferenceEquals(this.APIPField, value) != true)) {
                    this.APIPField = value;
                    this.RaisePropertyChanged("APIP");
                }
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
        public string APMAC {
            get {
                return this.APMACField;
            }
            set {
                if ((object.ReferenceEquals(this.APMACField, value) != true)) {
                    this.APMACField = value;
                    this.RaisePropertyChanged("APMAC");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string APName {
            get {
                return this.APNameField;
            }
            set {
                if ((object.ReferenceEquals(this.APNameField, value) != true)) {
                    this.APNameField = value;
                    this.RaisePropertyChanged("APName");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string APStatus {
            get {
                return this.APStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.APStatusField, value) != true)) {
                    this.APStatusField = value;
                    this.RaisePropertyChanged("APStatus");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ConfigStatus {
            get {
                return this.ConfigStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.ConfigStatusField, value) != true)) {
                    this.ConfigStatusField = value;
                    this.RaisePropertyChanged("ConfigStatus");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <summary>
        /// The only bool member here. Through Equals, a false-to-false assignment is silent and
        /// only an actual flip notifies.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool Managed {
            get {
                return this.ManagedField;
            }
            set {
                if ((this.ManagedField.Equals(value) != true)) {
                    this.ManagedField = value;
                    this.RaisePropertyChanged("Managed");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PBSN {
            get {
                return this.PBSNField;
            }
            set {
                if ((object.ReferenceEquals(this.PBSNField, value) != true)) {
                    this.PBSNField = value;
                    this.RaisePropertyChanged("PBSN");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Profile {
            get {
                return this.ProfileField;
            }
            set {
                if ((object.ReferenceEquals(this.ProfileField, value) != true)) {
                    this.ProfileField = value;
                    this.RaisePropertyChanged("Profile");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ProfileID {
            get {
                return this.ProfileIDField;
            }
            set {
                if ((object.ReferenceEquals(this.ProfileIDField, value) != true)) {
                    this.ProfileIDField = value;
                    this.RaisePropertyChanged("ProfileID");
                }
            }
        }
        
        /// <summary>
        /// Reference comparison here means that assigning a different RadioInfo object with
        /// identical contents still counts as a change and notifies.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public RennoNor.MitaLix.CoreServerWeb.DeviceManager.RadioInfo Radio1 {
            get {
                return this.Radio1Field;
            }
            set {
                // Setting null when the field already holds null is silent; setting null over an
                // existing instance notifies with "Radio1".
                if ((object.ReferenceEquals(this.Radio1Field, value) != true)) {
                    this.Radio1Field = value;
                    this.RaisePropertyChanged("Radio1");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string RealStatus {
            get {
                return this.RealStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.RealStatusField, value) != true)) {
                    this.RealStatusField = value;
                    this.RaisePropertyChanged("RealStatus");
                }
            }
        }
        
        /// <summary>
        /// A changed run status notifies under the name "RunStatus". APMngInfo uses the same name
        /// for its own RunStatus, but that is a separate notification on a separate object.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public DeviceRunStatus RunStatus {
            get {
                return this.RunStatusField;
            }
            set {
                // Equals compares by value if DeviceRunStatus overrides or inherits value
                // equality; otherwise it falls back to reference identity.
                if ((this.RunStatusField.Equals(value) != true)) {
                    this.RunStatusField = value;
                    this.RaisePropertyChanged("RunStatus");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SoftwareVersion {
            get {
                return this.SoftwareVersionField;
            }
            set {
                if ((object.ReferenceEquals(this.SoftwareVersionField, value) != true)) {
                    this.SoftwareVersionField = value;
                    this.RaisePropertyChanged("SoftwareVersion");
                }
            }
        }
        
        /// <summary>
        /// Same Equals-based guard as the other numeric members. Assigning the stored number again
        /// raises nothing.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <summary>
        /// Same lock-free subscribe and unsubscribe loops as on ManagedAPVAPStatusInfoEntity, but
        /// operating on this type's own handler field, so subscribers of different records never
        /// mix.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                global::System.ComponentModel.PropertyChangedEventHandler inlineEventHandler = this.propertyChangedHandler;
                global::System.ComponentModel.PropertyChangedEventHandler eventHandler;
                do {
                    eventHandler = inlineEventHandler;
                    global::System.ComponentModel.PropertyChangedEventHandler handler2 = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Combine(eventHandler, value)));
                    inlineEventHandler = global::System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, handler2, eventHandler);
                }
                    while ((object)inlineEventHandler != (object)eventHandler);
            }
            remove {
                global::System.ComponentModel.PropertyChangedEventHandler inlineEventHandler = this.propertyChangedHandler;
                global::System.ComponentModel.PropertyChangedEventHandler eventHandler;
                do {
                    eventHandler = inlineEventHandler;
                    global::System.ComponentModel.PropertyChangedEventHandler handler2 = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Remove(eventHandler, value)));
                    inlineEventHandler = global::System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, handler2, eventHandler);
                }
                    while ((object)inlineEventHandler != (object)eventHandler);
            }
        }
        
        /// <summary>
        /// Same snapshot-then-invoke pattern as in the base entity type. It is called only from
        /// this class's setters, each after its field has been updated.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedHandler;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Record linking an access point identifier with a management side described by IP, id, name
    /// and status strings, plus a PBSN string and a run status. It follows the same field, setter
    /// and notification pattern as ManagedAPInfo, but has no nested objects.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="APMngInfo", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    public class APMngInfo : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string APIdField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MngIPField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MngIdField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MngNameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MngStatusField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PBSNField;
        
        /// <summary>
        /// Shares its type with ManagedAPInfo.RunStatus, so both records can carry the same kind of
        /// run status value.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private DeviceRunStatus RunStatusField;
        
        private global::System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// On the wire "APId" comes first in this contract, ahead of the Mng members and PBSN, by
        /// ordinal comparison ('A' is below 'M' and 'P').
        /// </summary>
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
        public string MngIP {
            get {
                return this.MngIPField;
            }
            set {
                if ((object.ReferenceEquals(this.MngIPField, value) != true)) {
                    this.MngIPField = value;
                    this.RaisePropertyChanged("MngIP");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MngName {
            get {
                return this.MngNameField;
            }
            set {
                if ((object.ReferenceEquals(this.MngNameField, value) != true)) {
                    this.MngNameField = value;
                    this.RaisePropertyChanged("MngName");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MngStatus {
            get {
                return this.MngStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.MngStatusField, value) != true)) {
                    this.MngStatusField = value;
                    this.RaisePropertyChanged("MngStatus");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PBSN {
            get {
                return this.PBSNField;
            }
            set {
                if ((object.ReferenceEquals(this.PBSNField, value) != true)) {
                    this.PBSNField = value;
                    this.RaisePropertyChanged("PBSN");
                }
            }
        }
        
        /// <summary>
        /// Like the string members, an unchanged assignment is silent. A newly constructed object
        /// reports the default DeviceRunStatus value until something sets it.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public DeviceRunStatus RunStatus {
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
        
        /// <summary>
        /// Subscription accessors for APMngInfo, using the same retry-until-swapped pattern
        /// described on the base entity type.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                global::System.ComponentModel.PropertyChangedEventHandler inlineEventHandler = this.propertyChangedHandler;
                global::System.ComponentModel.PropertyChangedEventHandler eventHandler;
                do {
                    eventHandler = inlineEventHandler;
                    global::System.ComponentModel.PropertyChangedEventHandler handler2 = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Combine(eventHandler, value)));
                    inlineEventHandler = global::System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, handler2, eventHandler);
                }
                    while ((object)inlineEventHandler != (object)eventHandler);
            }
            remove {
                global::System.ComponentModel.PropertyChangedEventHandler inlineEventHandler = this.propertyChangedHandler;
                global::System.ComponentModel.PropertyChangedEventHandler eventHandler;
                do {
                    eventHandler = inlineEventHandler;
                    global::System.ComponentModel.PropertyChangedEventHandler handler2 = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Remove(eventHandler, value)));
                    inlineEventHandler = global::System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, handler2, eventHandler);
                }
                    while ((object)inlineEventHandler != (object)eventHandler);
            }
        }
        
        /// <summary>
        /// When there are no subscribers the setters of this record still update their fields; only
        /// the notification is skipped.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedHandler;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Four 64-bit traffic counters, for received and transmitted bytes and packets, with change
    /// notification. Every member is a value type, so every setter here uses the Equals guard, and
    /// a freshly created object reports 0 for each counter.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ManagedAPWLANInfo", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    public class ManagedAPWLANInfo : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// Being a long, this field stays at 0 when binary deserialization finds it missing,
        /// instead of null as the string fields do.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ReceivedByteField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ReceivedPacketField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long TransmittedByteField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long TransmittedPacketField;
        
        private global::System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// Element order on the wire follows ordinal comparison: ReceivedByte, ReceivedPacket,
        /// TransmittedByte, TransmittedPacket. "Byte" sorts before "Packet" because 'B' is below
        /// 'P'.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long ReceivedByte {
            get {
                return this.ReceivedByteField;
            }
            set {
                // Setting the same count again, for example 1500 after 1500, raises nothing, so
                // listeners only hear about counters that actually moved.
                if ((this.ReceivedByteField.Equals(value) != true)) {
                    this.ReceivedByteField = value;
                    this.RaisePropertyChanged("ReceivedByte");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long ReceivedPacket {
            get {
                return this.ReceivedPacketField;
            }
            set {
                if ((this.ReceivedPacketField.Equals(value) != true)) {
                    this.ReceivedPacketField = value;
                    this.RaisePropertyChanged("ReceivedPacket");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long TransmittedByte {
            get {
                return this.TransmittedByteField;
            }
            set {
                if ((this.TransmittedByteField.Equals(value) != true)) {
                    this.TransmittedByteField = value;
                    this.RaisePropertyChanged("TransmittedByte");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long TransmittedPacket {
            get {
                return this.TransmittedPacketField;
            }
            set {
                if ((this.TransmittedPacketField.Equals(value) != true)) {
                    this.TransmittedPacketField = value;
                    this.RaisePropertyChanged("TransmittedPacket");
                }
            }
        }
        
        /// <summary>
        /// Lock-free subscription handling for this record, identical in behavior to the other
        /// types' event accessors.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                global::System.ComponentModel.PropertyChangedEventHandler inlineEventHandler = this.propertyChangedHandler;
                global::System.ComponentModel.PropertyChangedEventHandler eventHandler;
                do {
                    eventHandler = inlineEventHandler;
                    global::System.ComponentModel.PropertyChangedEventHandler handler2 = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Combine(eventHandler, value)));
                    inlineEventHandler = global::System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, handler2, eventHandler);
                }
                    while ((object)inlineEventHandler != (object)eventHandler);
            }
            remove {
                global::System.ComponentModel.PropertyChangedEventHandler inlineEventHandler = this.propertyChangedHandler;
                global::System.ComponentModel.PropertyChangedEventHandler eventHandler;
                do {
                    eventHandler = inlineEventHandler;
                    global::System.ComponentModel.PropertyChangedEventHandler handler2 = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Remove(eventHandler, value)));
                    inlineEventHandler = global::System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, handler2, eventHandler);
                }
                    while ((object)inlineEventHandler != (object)eventHandler);
            }
        }
        
        /// <summary>
        /// Notifies once per real counter change. Four counters updated one after another produce
        /// up to four separate events.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedHandler;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Small labelled record with description, label, name and an _id string, using the same
    /// notification and extension data pattern. Its _id member has the same wire name as the one on
    /// ManagedAPVAPStatusInfoEntity, but the two belong to different contracts.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ProfileCategory", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    public class ProfileCategory : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LabelField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        /// <summary>
        /// Null until set or deserialized. Because of OptionalField, a binary stream without this
        /// field leaves it null rather than failing.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string _idField;
        
        private global::System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.DescriptionField, value) != true)) {
                    this.DescriptionField = value;
                    this.RaisePropertyChanged("Description");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Label {
            get {
                return this.LabelField;
            }
            set {
                if ((object.ReferenceEquals(this.LabelField, value) != true)) {
                    this.LabelField = value;
                    this.RaisePropertyChanged("Label");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <summary>
        /// Written last within this contract, after Description, Label and Name, because '_' sorts
        /// after all uppercase initials in ordinal comparison.
        /// </summary>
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
        
        /// <summary>
        /// Per-object subscriber list for ProfileCategory, maintained with the same
        /// compare-and-swap retry loops as the other records.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                global::System.ComponentModel.PropertyChangedEventHandler inlineEventHandler = this.propertyChangedHandler;
                global::System.ComponentModel.PropertyChangedEventHandler eventHandler;
                do {
                    eventHandler = inlineEventHandler;
                    global::System.ComponentModel.PropertyChangedEventHandler handler2 = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Combine(eventHandler, value)));
                    inlineEventHandler = global::System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, handler2, eventHandler);
                }
                    while ((object)inlineEventHandler != (object)eventHandler);
            }
            remove {
                global::System.ComponentModel.PropertyChangedEventHandler inlineEventHandler = this.propertyChangedHandler;
                global::System.ComponentModel.PropertyChangedEventHandler eventHandler;
                do {
                    eventHandler = inlineEventHandler;
                    global::System.ComponentModel.PropertyChangedEventHandler handler2 = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Remove(eventHandler, value)));
                    inlineEventHandler = global::System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, handler2, eventHandler);
                }
                    while ((object)inlineEventHandler != (object)eventHandler);
            }
        }
        
        /// <summary>
        /// Reads the handler snapshot once and invokes it with this object as sender and the
        /// property name string passed in by the setter.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedHandler;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
