/*
 * A Name with its own _id and an assignment time that is read back as local time. Two empty
 * subclasses reuse this shape as separate types.
 */
using System;
using MongoDB.Bson.Serialization.Attributes;

namespace RennoNor.MitaLix.CoreServerData
{
    public class NameCheck
    {
        public string _id { get; set; }

        public string Name { get; set; }

        [BsonDateTimeOptions(Kind = System.DateTimeKind.Local)]
        public DateTime NameAssignedTime { get; set; }
    }

    public class SensorNameCheck : NameCheck
    {

    }

    public class UsrGrpNameCheck : NameCheck
    {

    }
}
