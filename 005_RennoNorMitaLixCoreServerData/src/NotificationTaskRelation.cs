/*
 * Data-contract link record pairing one notification id (Nid) with one task id (Tid), with each
 * pairing kept as its own document.
 */
using MongoDB.Driver.Builders;
using System.Runtime.Serialization;
using MongoDB.Bson.Serialization.Attributes;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public class NotificationTaskRelation
    {
        [DataMember]
        public string _id { set; get; }  
        [DataMember]
        public string Nid { set; get; }/*notification id*/ 
        [DataMember]
        public string Tid { set; get; }/*task id*/ 
    }
}
