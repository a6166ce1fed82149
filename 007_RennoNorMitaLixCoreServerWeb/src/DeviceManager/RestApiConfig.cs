using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System;

namespace RennoNor.MitaLix.CoreServerWeb.DeviceManager
{
    [Serializable]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "RestApiConfig", Namespace = "http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    [DebuggerStepThrough]
    public class RestApiConfig : IExtensibleDataObject, INotifyPropertyChanged
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;

        [OptionalField]
        private int LimitTimesField;

        [OptionalField]
        private bool ReqLimitStateField;

        [OptionalField]
        private int SecondsField;

        [Browsable(false)]
        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }

        [DataMember]
        public int LimitTimes
        {
            get { return LimitTimesField; }
            set
            {
                if (!LimitTimesField.Equals(value))
                {
                    LimitTimesField = value;
                    RaisePropertyChanged("LimitTimes");
                }
            }
        }

        [DataMember]
        public bool ReqLimitState
        {
            get { return ReqLimitStateField; }
            set
            {
                if (!ReqLimitStateField.Equals(value))
                {
                    ReqLimitStateField = value;
                    RaisePropertyChanged("ReqLimitState");
                }
            }
        }

        [DataMember]
        public int Seconds
        {
            get { return SecondsField; }
            set
            {
                if (!SecondsField.Equals(value))
                {
                    SecondsField = value;
                    RaisePropertyChanged("Seconds");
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
}
