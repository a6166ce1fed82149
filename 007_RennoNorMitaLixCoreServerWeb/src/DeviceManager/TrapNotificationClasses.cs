using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Diagnostics;
using System.ServiceModel;

namespace RennoNor.MitaLix.CoreServerWeb.DeviceManager
{
    #region NoticeView
    /// <summary>
    /// Describes a notice, include method, description, name, exec result.
    /// </summary>
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable]
    [DataContract(Name="NoticeView", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    public class NoticeView : IExtensibleDataObject, INotifyPropertyChanged
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;
        [OptionalField]
        private string DescriptionField;
        [OptionalField]
        private List<string> DevIdsField;
        [OptionalField]
        private int DeviceCountField;
        [OptionalField]
        private TaskOutcomeStatus LastExecResultField;
        [OptionalField]
        private DateTime? LatestExecTimeField;
        [OptionalField]
        private NotificationType MethodField;
        [OptionalField]
        private string NameField;
        [OptionalField]
        private RennoNor.MitaLix.CoreServerWeb.DeviceManager.SensorType SensorTypeField;
        [OptionalField]
        private string SensrNameField;
        [OptionalField]
        private bool StopedField;
        [OptionalField]
        private string TaskIdField;
        [OptionalField]
        private List<EventLevelType> TriggerEventField;
        [OptionalField]
        private string _idField;

        [Browsable(false)]
        public ExtensionDataObject ExtensionData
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

        [DataMember]
        public string Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                if ((object.ReferenceEquals(this.DescriptionField, value) != true))
                {
                    this.DescriptionField = value;
                    this.RaisePropertyChanged("Description");
                }
            }
        }

        [DataMember]
        public List<string> DevIds
        {
            get
            {
                return this.DevIdsField;
            }
            set
            {
                if ((object.ReferenceEquals(this.DevIdsField, value) != true))
                {
                    this.DevIdsField = value;
                    this.RaisePropertyChanged("DevIds");
                }
            }
        }

        [DataMember]
        public int DeviceCount
        {
            get
            {
                return this.DeviceCountField;
            }
            set
            {
                if ((this.DeviceCountField.Equals(value) != true))
                {
                    this.DeviceCountField = value;
                    this.RaisePropertyChanged("DeviceCount");
                }
            }
        }

        [DataMember]
        public TaskOutcomeStatus LastExecResult
        {
            get
            {
                return this.LastExecResultField;
            }
            set
            {
                if ((this.LastExecResultField.Equals(value) != true))
                {
                    this.LastExecResultField = value;
                    this.RaisePropertyChanged("LastExecResult");
                }
            }
        }

        [DataMember]
        public DateTime? LatestExecTime
        {
            get
            {
                return this.LatestExecTimeField;
            }
            set
            {
                if ((this.LatestExecTimeField.Equals(value) != true))
                {
                    this.LatestExecTimeField = value;
                    this.RaisePropertyChanged("LatestExecTime");
                }
            }
        }

        [DataMember]
        public NotificationType Method
        {
            get
            {
                return this.MethodField;
            }
            set
            {
                if ((this.MethodField.Equals(value) != true))
                {
                    this.MethodField = value;
                    this.RaisePropertyChanged("Method");
                }
            }
        }

        [DataMember]
        public string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.NameField, value) != true))
                {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }

        [DataMember]
        public RennoNor.MitaLix.CoreServerWeb.DeviceManager.SensorType SensorType
        {
            get
            {
                return this.SensorTypeField;
            }
            set
            {
                if ((this.SensorTypeField.Equals(value) != true))
                {
                    this.SensorTypeField = value;
                    this.RaisePropertyChanged("SensorType");
                }
            }
        }

        [DataMember]
        public string SensrName
        {
            get
            {
                return this.SensrNameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.SensrNameField, value) != true))
                {
                    this.SensrNameField = value;
                    this.RaisePropertyChanged("SensrName");
                }
            }
        }

        [DataMember]
        public bool Stoped
        {
            get
            {
                return this.StopedField;
            }
            set
            {
                if ((this.StopedField.Equals(value) != true))
                {
                    this.StopedField = value;
                    this.RaisePropertyChanged("Stoped");
                }
            }
        }

        [DataMember]
        public string TaskId
        {
            get
            {
                return this.TaskIdField;
            }
            set
            {
                if ((object.ReferenceEquals(this.TaskIdField, value) != true))
                {
                    this.TaskIdField = value;
                    this.RaisePropertyChanged("TaskId");
                }
            }
        }

        [DataMember]
        public List<EventLevelType> TriggerEvent
        {
            get
            {
                return this.TriggerEventField;
            }
            set
            {
                if ((object.ReferenceEquals(this.TriggerEventField, value) != true))
                {
                    this.TriggerEventField = value;
                    this.RaisePropertyChanged("TriggerEvent");
                }
            }
        }

        [DataMember]
        public string _id
        {
            get
            {
                return this._idField;
            }
            set
            {
                if ((object.ReferenceEquals(this._idField, value) != true))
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
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    #endregion

    #region NotificationInfo
    /// <summary>
    /// Notification data object.
    /// </summary>
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable]
    [DataContract(Name="NotificationInfo", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    public class NotificationInfo : IExtensibleDataObject, INotifyPropertyChanged
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;

        [OptionalField]
        private string BakScriptIdField;

        [OptionalField]
        private string DefaultScriptValField;

        [OptionalField]
        private string DescriptionField;

        [OptionalField]
        private List<string> DevIdsField;

        [OptionalField]
        private List<string> EmailsField;

        [OptionalField]
        private List<EventLevelType> EventLevelField;

        [OptionalField]
        private bool ItSelfField;

        [OptionalField]
        private string NameField;

        [OptionalField]
        private NotificationType NoticeTypeField;

        [OptionalField]
        private Dictionary<string, string> ScriptDevParasField;

        [OptionalField]
        private string SensrNameField;

        [OptionalField]
        private SensorType SensrTypeField;

        [OptionalField]
        private List<string> UserIdsField;

        [OptionalField]
        private string UsrGrpIdField;

        [OptionalField]
        private string _idField;

        [Browsable(false)]
        public ExtensionDataObject ExtensionData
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

        [DataMember]
        public string BakScriptId
        {
            get
            {
                return this.BakScriptIdField;
            }
            set
            {
                if ((object.ReferenceEquals(this.BakScriptIdField, value) != true))
                {
                    this.BakScriptIdField = value;
                    this.RaisePropertyChanged("BakScriptId");
                }
            }
        }

        [DataMember]
        public string DefaultScriptVal
        {
            get
            {
                return this.DefaultScriptValField;
            }
            set
            {
                if ((object.ReferenceEquals(this.DefaultScriptValField, value) != true))
                {
                    this.DefaultScriptValField = value;
                    this.RaisePropertyChanged("DefaultScriptVal");
                }
            }
        }

        [DataMember]
        public string Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                if ((object.ReferenceEquals(this.DescriptionField, value) != true))
                {
                    this.DescriptionField = value;
                    this.RaisePropertyChanged("Description");
                }
            }
        }

        [DataMember]
        public List<string> DevIds
        {
            get
            {
                return this.DevIdsField;
            }
            set
            {
                if ((object.ReferenceEquals(this.DevIdsField, value) != true))
                {
                    this.DevIdsField = value;
                    this.RaisePropertyChanged("DevIds");
                }
            }
        }

        [DataMember]
        public List<string> Emails
        {
            get
            {
                return this.EmailsField;
            }
            set
            {
                if ((object.ReferenceEquals(this.EmailsField, value) != true))
                {
                    this.EmailsField = value;
                    this.RaisePropertyChanged("Emails");
                }
            }
        }

        [DataMember]
        public List<EventLevelType> EventLevel
        {
            get
            {
                return this.EventLevelField;
            }
            set
            {
                if ((object.ReferenceEquals(this.EventLevelField, value) != true))
                {
                    this.EventLevelField = value;
                    this.RaisePropertyChanged("EventLevel");
                }
            }
        }

        [DataMember]
        public bool ItSelf
        {
            get
            {
                return this.ItSelfField;
            }
            set
            {
                if ((this.ItSelfField.Equals(value) != true))
                {
                    this.ItSelfField = value;
                    this.RaisePropertyChanged("ItSelf");
                }
            }
        }

        [DataMember]
        public string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.NameField, value) != true))
                {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }

        [DataMember]
        public NotificationType NoticeType
        {
            get
            {
                return this.NoticeTypeField;
            }
            set
            {
                if ((this.NoticeTypeField.Equals(value) != true))
                {
                    this.NoticeTypeField = value;
                    this.RaisePropertyChanged("NoticeType");
                }
            }
        }

        [DataMember]
        public Dictionary<string, string> ScriptDevParas
        {
            get
            {
                return this.ScriptDevParasField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ScriptDevParasField, value) != true))
                {
                    this.ScriptDevParasField = value;
                    this.RaisePropertyChanged("ScriptDevParas");
                }
            }
        }

        [DataMember]
        public string SensrName
        {
            get
            {
                return this.SensrNameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.SensrNameField, value) != true))
                {
                    this.SensrNameField = value;
                    this.RaisePropertyChanged("SensrName");
                }
            }
        }

        [DataMember]
        public SensorType SensrType
        {
            get
            {
                return this.SensrTypeField;
            }
            set
            {
                if ((this.SensrTypeField.Equals(value) != true))
                {
                    this.SensrTypeField = value;
                    this.RaisePropertyChanged("SensrType");
                }
            }
        }

        [DataMember]
        public List<string> UserIds
        {
            get
            {
                return this.UserIdsField;
            }
            set
            {
                if ((object.ReferenceEquals(this.UserIdsField, value) != true))
                {
                    this.UserIdsField = value;
                    this.RaisePropertyChanged("UserIds");
                }
            }
        }

        [DataMember]
        public string UsrGrpId
        {
            get
            {
                return this.UsrGrpIdField;
            }
            set
            {
                if ((object.ReferenceEquals(this.UsrGrpIdField, value) != true))
                {
                    this.UsrGrpIdField = value;
                    this.RaisePropertyChanged("UsrGrpId");
                }
            }
        }

        [DataMember]
        public string _id
        {
            get
            {
                return this._idField;
            }
            set
            {
                if ((object.ReferenceEquals(this._idField, value) != true))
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
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    #endregion
}
