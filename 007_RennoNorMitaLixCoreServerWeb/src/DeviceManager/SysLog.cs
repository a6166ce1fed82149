using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Diagnostics;
using System.ServiceModel;

namespace RennoNor.MitaLix.CoreServerWeb.DeviceManager
{
    /// <summary>
    /// Syslog
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "SysLog", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    public class SysLog : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {

        [NonSerialized()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DevIdField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DevNameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ExcTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IPField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MessageField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RennoNor.MitaLix.CoreServerWeb.DeviceManager.SyslogSeverityType SeverityField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private uint SortIPField;

        [global::System.ComponentModel.Browsable(false)]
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
        public string DevName
        {
            get
            {
                return this.DevNameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.DevNameField, value) != true))
                {
                    this.DevNameField = value;
                    this.RaisePropertyChanged("DevName");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ExcTime
        {
            get
            {
                return this.ExcTimeField;
            }
            set
            {
                if ((this.ExcTimeField.Equals(value) != true))
                {
                    this.ExcTimeField = value;
                    this.RaisePropertyChanged("ExcTime");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IP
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
        public string Message
        {
            get
            {
                return this.MessageField;
            }
            set
            {
                if ((object.ReferenceEquals(this.MessageField, value) != true))
                {
                    this.MessageField = value;
                    this.RaisePropertyChanged("Message");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RennoNor.MitaLix.CoreServerWeb.DeviceManager.SyslogSeverityType Severity
        {
            get
            {
                return this.SeverityField;
            }
            set
            {
                if ((this.SeverityField.Equals(value) != true))
                {
                    this.SeverityField = value;
                    this.RaisePropertyChanged("Severity");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint SortIP
        {
            get
            {
                return this.SortIPField;
            }
            set
            {
                if ((this.SortIPField.Equals(value) != true))
                {
                    this.SortIPField = value;
                    this.RaisePropertyChanged("SortIP");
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
