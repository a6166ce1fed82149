/*
 * Data-contract record that stores one UniqueID string, either a session ID or a user ID, under
 * its own _id key.
 */
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public class UserLoginMonitor
    {
        [DataMember]
        public string _id { get; set; }
        /// <summary>
        /// SessionId/UserId
        /// </summary>
        [DataMember]
        public string UniqueID { get; set; }
    }
}
