/*
 * Extends the base event setting with an SNMP version and a list of TrapRule entries, each pairing
 * an OID and binding-variable match with an event level.
 */
using MongoDB.Driver.Builders;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public class EventSettingTrap : EventSettingBase
    {
        /// <summary>
        /// SNMP版本
        /// </summary>
        [DataMember]
        public SNMPVersion Version { get; set; }  

        /// <summary>
        /// Trap规则列表
        /// </summary>
        [DataMember]
        public List<TrapRule> RuleList { get; set; }
    }
}
