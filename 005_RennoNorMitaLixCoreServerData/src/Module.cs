/*
 * Data-contract type pairing a document id with a version string.
 */
using System;

using System.Runtime.Serialization;

using System.Xml.Serialization;


namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public class Module
    {
        [DataMember]
        public string _id { get; set; }

        [DataMember]
        public string Version { get; set; }
    }
}
