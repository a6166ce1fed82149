using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Diagnostics;
using System.ServiceModel;

namespace RennoNor.MitaLix.CoreServerWeb.DeviceManager
{
    #region PingOptions
    /// <summary>
    ///  Options for ping command.
    /// </summary>
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable]
    [DataContract(Name="PingOptions", Namespace="http://schemas.datacontract.org/2004/07/RennoNor.MitaLix.CoreServer")]
    public class PingOptions : IExtensibleDataObject, INotifyPropertyChanged
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;
        [OptionalField]
        private int IntervalField;
        [OptionalField]
        private int NumberOfPacketsField;
        [OptionalField]
        private int PacketSizeField;
        [OptionalField]
        private int TTLField;
        [OptionalField]
        private int TimeOutField;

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
        public int Interval
        {
            get
            {
                return this.IntervalField;
            }
            set
            {
                if ((this.IntervalField.Equals(value) != true))
                {
                    this.IntervalField = value;
                    this.RaisePropertyChanged("Interval");
                }
            }
        }

        [DataMember]
        public int NumberOfPackets
        {
            get
            {
                return this.NumberOfPacketsField;
            }
            set
            {
                if ((this.NumberOfPacketsField.Equals(value) != true))
                {
                    this.NumberOfPacketsField = value;
                    this.RaisePropertyChanged("NumberOfPackets");
                }
            }
        }

        [DataMember]
        public int PacketSize
        {
            get
            {
                return this.PacketSizeField;
            }
            set
            {
                if ((this.PacketSizeField.Equals(value) != true))
                {
                    this.PacketSizeField = value;
                    this.RaisePropertyChanged("PacketSize");
                }
            }
        }

        [DataMember]
        public int TTL
        {
            get
            {
                return this.TTLField;
            }
            set
            {
                if ((this.TTLField.Equals(value) != true))
                {
                    this.TTLField = value;
                    this.RaisePropertyChanged("TTL");
                }
            }
        }

        [DataMember]
        public int TimeOut
        {
            get
            {
                return this.TimeOutField;
            }
            set
            {
                if ((this.TimeOutField.Equals(value) != true))
                {
                    this.TimeOutField = value;
                    this.RaisePropertyChanged("TimeOut");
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
