/*
 * Two plain data holders: ProfileInfoEntity ties a device id to an AP profile id and name for
 * data-contract serialization, while HttpsStatusEntity carries an HTTPS flag and a port, both
 * nullable so either can be left out.
 */
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public class ProfileInfoEntity
    {
        [DataMember]
        public string _id { get; set; }
         
        [DataMember]
        public string DeviceId { get; set; }
         
        [DataMember]
        public string APProfileId { get; set; }
         
        [DataMember]
        public string APProfileName { get; set; }
    }

    public class HttpsStatusEntity
    {
        public bool? HttpsStatus { get; set; }
         
        public int? Port { get; set; }
    }
}
