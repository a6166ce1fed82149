/*
 * Holds one error message with its creation time and a string id.
 */
using System;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson.Serialization.IdGenerators;

namespace RennoNor.MitaLix.CoreServerData
{
    public class ErrorLog
    {
        public String _id { get; set; }

        /// <summary>
        /// Read back as local time, not UTC.
        /// </summary>
        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime CreateTime { get; set; }

        public string Message { get; set; }
    }
}
