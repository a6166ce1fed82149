using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerWeb.BaseService
{
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData", Name = "UserSession")]
    [Serializable()]
    public partial class UserSession : IExtensibleDataObject, INotifyPropertyChanged
    {
        [NonSerialized()]
        private ExtensionDataObject extensionDataField;

        [OptionalField()]
        private System.Collections.Generic.List<SessionInfo> SessionListField;

        [OptionalField()]
        private string _idField;

        [Browsable(false)]
        public ExtensionDataObject ExtensionData
        {
            get { return this.extensionDataField; }
            set { this.extensionDataField = value; }
        }

        [DataMember()]
        public System.Collections.Generic.List<SessionInfo> SessionList
        {
            get { return this.SessionListField; }
            set
            {
                if (!object.ReferenceEquals(this.SessionListField, value))
                {
                    this.SessionListField = value;
                    this.RaisePropertyChanged("SessionList");
                }
            }
        }

        [DataMember()]
        public string _id
        {
            get { return this._idField; }
            set
            {
                if (!object.ReferenceEquals(this._idField, value))
                {
                    this._idField = value;
                    this.RaisePropertyChanged("_id");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServerData", Name = "SessionInfo")]
    [KnownType(typeof(UserAccessHistory))]
    [KnownType(typeof(UserLoginMonitor))]
    [KnownType(typeof(CoreRunStatus))]
    [KnownType(typeof(List<SessionInfo>))]
    [KnownType(typeof(List<string>))]
    [KnownType(typeof(UserSession))]
    [Serializable()]
    public partial class SessionInfo : IExtensibleDataObject, INotifyPropertyChanged
    {
        [NonSerialized()]
        private ExtensionDataObject extensionDataField;

        [OptionalField()]
        private string SessionKeyField;

        [OptionalField()]
        private object SessionValueField;

        [Browsable(false)]
        public ExtensionDataObject ExtensionData
        {
            get { return this.extensionDataField; }
            set { this.extensionDataField = value; }
        }

        [DataMember()]
        public string SessionKey
        {
            get { return this.SessionKeyField; }
            set
            {
                if (!object.ReferenceEquals(this.SessionKeyField, value))
                {
                    this.SessionKeyField = value;
                    this.RaisePropertyChanged("SessionKey");
                }
            }
        }

        [DataMember()]
        public object SessionValue
        {
            get { return this.SessionValueField; }
            set
            {
                if (!object.ReferenceEquals(this.SessionValueField, value))
                {
                    this.SessionValueField = value;
                    this.RaisePropertyChanged("SessionValue");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
