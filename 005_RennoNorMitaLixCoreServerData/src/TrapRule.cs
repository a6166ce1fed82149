using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// One trap matching rule: a trap that matches the OID and binding variable is raised at
    /// EventLevel, and Wholeword chooses whole-value matching over partial matching.
    /// </summary>
    [DataContract]
	public class TrapRule
	{
		/// <summary>
		/// 事件级别
		/// </summary>
        [DataMember]
		public EventLevelType EventLevel { get; set; }

		/// <summary>
		/// 归类，对应ObjectIdentifier的前缀
		/// </summary>
        [DataMember]
		public TrapGenericType GenericType { get; set; }

		/// <summary>
		/// ObjectIdentifier
		/// </summary>
        [DataMember]
		public string MatchTrapOID { get; set; }

		/// <summary>
		/// Binding Variable
		/// </summary>
        [DataMember]
		public string MatchBindingVariable { get; set; }

        /// <summary>
        /// 是否全匹配
        /// </summary>
        [DataMember]
        public bool Wholeword { get; set; }
	}
}
