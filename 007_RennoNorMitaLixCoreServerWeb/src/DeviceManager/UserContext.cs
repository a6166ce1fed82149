using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
namespace RennoNor.MitaLix.CoreServerWeb.DeviceManager
{
    [Serializable()]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer", Name = "UserContext")]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    public class UserContext : IExtensibleDataObject, INotifyPropertyChanged
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;
        [OptionalField]
        private string CurrentUserGroupIdField;
        [OptionalField]
        private string UserIdField;
        [OptionalField]
        private string UserNameField;

        [Browsable(false)]
        public ExtensionDataObject ExtensionData
        {
            get { return this.extensionDataField; }
            set { this.extensionDataField = value; }
        }

        [DataMember]
        public string CurrentUserGroupId
        {
            get { return this.CurrentUserGroupIdField; }
            set
            {
                if (!object.ReferenceEquals(this.CurrentUserGroupIdField, value))
                {
                    this.CurrentUserGroupIdField = value;
                    this.RaisePropertyChanged("CurrentUserGroupId");
                }
            }
        }

        [DataMember]
        public string UserId
        {
            get { return this.UserIdField; }
            set
            {
                if (!object.ReferenceEquals(this.UserIdField, value))
                {
                    this.UserIdField = value;
                    this.RaisePropertyChanged("UserId");
                }
            }
        }

        [DataMember]
        public string UserName
        {
            get { return this.UserNameField; }
            set
            {
                if (!object.ReferenceEquals(this.UserNameField, value))
                {
                    this.UserNameField = value;
                    this.RaisePropertyChanged("UserName");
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
