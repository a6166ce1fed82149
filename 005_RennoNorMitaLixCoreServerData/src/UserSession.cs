/*
 * A session document: an _id plus a list of SessionInfo pairs, with nothing here preventing
 * duplicate keys.
 */
using System.Collections.Generic;
using RennoNor.MitaLix.Common;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public class UserSession
    {
        [DataMember]
        public string _id { get; set; }
        [DataMember]
        public List<SessionInfo> SessionList { get; set; }
    }
}
