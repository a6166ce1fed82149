using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// A code sent by e-mail; its id is the code the mail link carries. Stored in "Snr_EmailCode".
    /// </summary>
    [DataContract]
    public class EmailCode
    {
        [DataMember]
        public string _id { get; set; }

        /// <summary>
        /// The account the mail was sent to.
        /// </summary>
        [DataMember]
        public string AccountId { get; set; }

        /// <summary>
        /// What the link does, as the site numbers it (1 activation, 2 verification, ...).
        /// </summary>
        [DataMember]
        public int CodeKind { get; set; }

        [DataMember]
        [MongoDB.Bson.Serialization.Attributes.BsonDateTimeOptions(Kind = System.DateTimeKind.Local)]
        public System.DateTime CreateTime { get; set; }
    }
}
