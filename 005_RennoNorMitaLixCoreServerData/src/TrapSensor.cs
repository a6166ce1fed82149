/*
 * Record of one SNMP trap tied to a device: the time it was recorded, the SNMP version, the
 * generic trap type, the trap OID, the variable bindings held as a Hashtable, and a list of user
 * groups, marked for data-contract serialization.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using MongoDB.Bson.Serialization.Attributes;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public class TrapSensor
    {
        [DataMember]
        public string _id { get; set; }

        [DataMember]
        public string DevId { get; set; }

        /// <summary>
        /// Stored as UTC by the MongoDB driver and read back as the server's local time.
        /// </summary>
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)] 
        [DataMember]
        public DateTime ExecTime { get; set; }      
     
        [DataMember]
        public SNMPVersion Version { get; set; }
        
        [DataMember]
        public TrapGenericType GenericType { get; set; }        
      
        [DataMember]
        public String TrapOID { get; set; }

        [DataMember]
        public Hashtable BindingVariable { get; set; }

        [DataMember]
        public List<string> UserGroup { get; set; }
    }
}
