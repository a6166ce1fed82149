/*
 * Two data contracts with the same three members, each pairing a LogId with a DevId under its own
 * _id. They stay separate types, one for syslog relations and one for trap relations.
 */
using System.Runtime.Serialization;


namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public partial class SyslogUsrGrpRelation
    {
        [DataMember]
        public string _id { get; set; }

        [DataMember]
        public string LogId { get; set; }

        [DataMember]
        public string DevId { get; set; }
    }

    [DataContract]
    public class TrapUsrGrpRelation
    {
        [DataMember]
        public string _id { get; set; }

        [DataMember]
        public string LogId { get; set; }

        [DataMember]
        public string DevId { get; set; }
    }
}
