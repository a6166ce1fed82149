/*
 * One session entry: an untyped object value stored under a string key.
 */
using RennoNor.MitaLix.Common;
using System.Runtime.Serialization;


namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public class SessionInfo
    {
        [DataMember]
        public string SessionKey { set; get; }

        [DataMember]
        public object SessionValue { set; get; }
    }
}
