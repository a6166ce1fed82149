/*
 * Holds whether one power slot of a device chassis is present and alive, with its type and
 * position, serialized as a data contract and stored under _id.
 */
using System;
using System.Linq.Expressions;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using MongoDB.Driver.Linq;
using MongoDB.Bson;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public class ChassisPowerInfoEntity
    {
        [DataMember]
        public string _id { get; set; }
        [DataMember]
        public string DeviceId { get; set; }
        [DataMember]
        public int Index { get; set; }
        [DataMember]
        public bool PowerExist { get; set; }
        [DataMember]
        public string PowerType { get; set; }
        [DataMember]
        public bool PowerAlive { get; set; }
    }
}
