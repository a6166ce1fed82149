/*
 * Data-contract record for an OpenID provider: its id, display name, URL and abbreviation.
 */
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public class OpenIDProvider
    {
        [DataMember]
        public string _id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Url { get; set; }

        [DataMember]
        public string Abbreviation { get; set; }
    }
}
