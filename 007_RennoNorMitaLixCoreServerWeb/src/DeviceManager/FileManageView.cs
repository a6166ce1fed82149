using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerWeb.DeviceManager
{
    [Serializable]
    [DebuggerStepThrough]
    [DataContract(Name = "FileManageView", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    public class FileManageView : IExtensibleDataObject, INotifyPropertyChanged
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;

        [OptionalField]
        private DateTime CreateTimeField;

        [OptionalField]
        private string CreatorField;

        [OptionalField]
        private List<string> DevIdsField;

        [OptionalField]
        private string FileIdField;

        [OptionalField]
        private string FileNameField;

        [OptionalField]
        private FileKind KindField;

        [OptionalField]
        private long LengthField;

        [OptionalField]
        private bool LockedField;

        [OptionalField]
        private string MD5Field;

        [OptionalField]
        private string NoteField;

        [OptionalField]
        private bool UserUploadField;

        [OptionalField]
        private string UsrGrpIdField;

        [OptionalField]
        private string _idField;

        [Browsable(false)]
        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }

        [DataMember]
        public DateTime CreateTime
        {
            get { return CreateTimeField; }
            set
            {
                if (!CreateTimeField.Equals(value))
                {
                    CreateTimeField = value;
                    RaisePropertyChanged("CreateTime");
                }
            }
        }

        [DataMember]
        public string Creator
        {
            get { return CreatorField; }
            set
            {
                if (!ReferenceEquals(CreatorField, value))
                {
                    CreatorField = value;
                    RaisePropertyChanged("Creator");
                }
            }
        }

        [DataMember]
        public List<string> DevIds
        {
            get { return DevIdsField; }
            set
            {
                if (!ReferenceEquals(DevIdsField, value))
                {
                    DevIdsField = value;
                    RaisePropertyChanged("DevIds");
                }
            }
        }

        [DataMember]
        public string FileId
        {
            get { return FileIdField; }
            set
            {
                if (!ReferenceEquals(FileIdField, value))
                {
                    FileIdField = value;
                    RaisePropertyChanged("FileId");
                }
            }
        }

        [DataMember]
        public string FileName
        {
            get { return FileNameField; }
            set
            {
                if (!ReferenceEquals(FileNameField, value))
                {
                    FileNameField = value;
                    RaisePropertyChanged("FileName");
                }
            }
        }

        [DataMember]
        public FileKind Kind
        {
            get { return KindField; }
            set
            {
                if (!KindField.Equals(value))
                {
                    KindField = value;
                    RaisePropertyChanged("Kind");
                }
            }
        }

        [DataMember]
        public long Length
        {
            get { return LengthField; }
            set
            {
                if (!LengthField.Equals(value))
                {
                    LengthField = value;
                    RaisePropertyChanged("Length");
                }
            }
        }

        [DataMember]
        public bool Locked
        {
            get { return LockedField; }
            set
            {
                if (!LockedField.Equals(value))
                {
                    LockedField = value;
                    RaisePropertyChanged("Locked");
                }
            }
        }

        [DataMember]
        public string MD5
        {
            get { return MD5Field; }
            set
            {
                if (!ReferenceEquals(MD5Field, value))
                {
                    MD5Field = value;
                    RaisePropertyChanged("MD5");
                }
            }
        }

        [DataMember]
        public string Note
        {
            get { return NoteField; }
            set
            {
                if (!ReferenceEquals(NoteField, value))
                {
                    NoteField = value;
                    RaisePropertyChanged("Note");
                }
            }
        }

        [DataMember]
        public bool UserUpload
        {
            get { return UserUploadField; }
            set
            {
                if (!UserUploadField.Equals(value))
                {
                    UserUploadField = value;
                    RaisePropertyChanged("UserUpload");
                }
            }
        }

        [DataMember]
        public string UsrGrpId
        {
            get { return UsrGrpIdField; }
            set
            {
                if (!ReferenceEquals(UsrGrpIdField, value))
                {
                    UsrGrpIdField = value;
                    RaisePropertyChanged("UsrGrpId");
                }
            }
        }

        [DataMember]
        public string _id
        {
            get { return _idField; }
            set
            {
                if (!ReferenceEquals(_idField, value))
                {
                    _idField = value;
                    RaisePropertyChanged("_id");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [Serializable]
    [DataContract(Name = "RecurrentTaskView", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    public class RecurrentTaskView : TaskView
    {
        [OptionalField]
        private List<string> devIdsField;

        [DataMember]
        public List<string> devIds
        {
            get { return devIdsField; }
            set
            {
                if (!ReferenceEquals(devIdsField, value))
                {
                    devIdsField = value;
                    RaisePropertyChanged("devIds");
                }
            }
        }
    }
}
