/*
 * Syslog severities listed alphabetically, not by seriousness, so their numeric values (Alert 0 to
 * Warning 7) do not rank them.
 */
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public enum SyslogSeverityType
    {
        [EnumMember]
        Alert,

        [EnumMember]
        Critical,

        [EnumMember]
        Debug,

        [EnumMember]
        Emergency,

        [EnumMember]
        Error,

        [EnumMember]
        Information,

        [EnumMember]
        Notice,

        [EnumMember]
        Warning
    }
}
