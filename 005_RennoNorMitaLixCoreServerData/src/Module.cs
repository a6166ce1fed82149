using System;

using System.Runtime.Serialization;

using System.Xml.Serialization;

using RennoNor.MitaLix.CommonServicesInterface;
using RennoNor.MitaLix.CommonServices.MongoDBSerialization;
using CommonSensors.CommonSensors;
using ConfigurationServices.ConfigServices;
using Alerts.CommonAlert;
using CommonLogs.StandardizedLogs;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Data contract with only two serialized members, _id and Version.
    /// </summary>
    [DataContract]
    public class Module
    {
        [DataMember]
        public string _id { get; set; }

        [DataMember]
        public string Version { get; set; }
    }
}
