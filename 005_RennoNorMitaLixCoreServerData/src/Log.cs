using System;
using System.Runtime.Serialization;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using System.Collections.Generic;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Base record for operation logs; SystemLog adds a Source field.
    /// </summary>
    [DataContract]
    public class Log
    {
        [DataMember]
        public string _id { get; set; }

        /// <summary>
        /// CreateTime is converted to local time when read, and stored in UTC.
        /// </summary>
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        [DataMember]
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// Record different parameters for different action
        /// </summary>
        [DataMember]
        public List<string> OtherParam { get; set; }

        [DataMember]
        public string Action { get; set; }

        /// <summary>
        /// Operation object (example: work space A create a group but the object is A group) 
        /// </summary>
        [DataMember]
        public string Object { get; set; }

        /// <summary>
        /// The subject of this operation (example: A work space create a group, A group is the subject)
        /// </summary>
        [DataMember]
        public string Subject { get; set; }

        /// <summary>
        /// Who, operate
        /// </summary>
        [DataMember]
        public string Authority { get; set; }

        /// <summary>
        /// Whether the log is cause by machine or human
        /// </summary>
        [DataMember]
        public bool Machine { get; set; }
    }

    /// <summary>
    /// Inherits every Log field, so both types keep the same data contract shape.
    /// </summary>
    [DataContract]
    public class SystemLog : Log
    {
        /// <summary>
        /// System log source
        /// </summary>
        [DataMember]
        public LogSource Source { get; set; }
    }
}
