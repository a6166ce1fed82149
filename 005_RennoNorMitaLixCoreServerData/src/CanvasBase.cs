/*
 * Shared canvas record, sortable through ICanSort and serialized both by data contract and by the
 * MongoDB driver.
 */
using System;
using System.Runtime.Serialization;

using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson;
namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public class CanvasBase : ICanSort
    {
        [DataMember]
        public string _id { get; set; }

        [DataMember]
        public string UsrGrpId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }
        /// <summary>
        /// The driver stores this in UTC and converts it back to local time when reading.
        /// </summary>
        [DataMember]
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime CreateDate { get; set; }

    }
}
