/*
 * Syslog event settings: the base event settings plus a list of rules. Each rule pairs an event
 * level with syslog severity values, a keyword and a whole-word flag.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using MongoDB.Bson.Serialization.Attributes;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public class EventSettingSyslog : EventSettingBase
    {
        [DataMember]
        public List<SyslogRule> RuleList { set; get; }
    }

    [DataContract]
    public class SyslogRule
    {
        [DataMember]
        public EventLevelType EventLevel { set; get; }
        [DataMember]
        public string[] SyslogSeverity { set; get; }
        [DataMember]
        public string Keyword { set; get; }
        [DataMember]
        public bool Wholeword { set; get; }
    }    
}
