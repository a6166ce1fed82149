using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// The rights of one account in one user group: "RW", "R", ... on devices and on modules.
    /// </summary>
    [DataContract]
    public class AccountRight
    {
        [DataMember]
        public string _id { get; set; }

        [DataMember]
        public string UserAccountId { get; set; }

        [DataMember]
        public string UserGroupId { get; set; }

        [DataMember]
        public string DevOperPermit { get; set; }

        [DataMember]
        public string ModuleOperPermit { get; set; }
    }
}
