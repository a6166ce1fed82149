/*
 * Serializable REST API request limit settings: an on/off state, a number of seconds and a limit
 * count.
 */
using System.Runtime.Serialization;
using RennoNor.MitaLix.Common;
using RennoNor.MitaLix.CoreServerData;

namespace RennoNor.MitaLix.CoreServer
{
    [DataContract]
    public class RestApiConfig
    {
        [DataMember]
        public bool ReqLimitState { set; get; }
        [DataMember]
        public int Seconds { set; get; }
        [DataMember]
        public int LimitTimes { set; get; }
    }
}
