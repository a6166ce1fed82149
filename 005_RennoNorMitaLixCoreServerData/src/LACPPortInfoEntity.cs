/*
 * Data-contract entity that carries only a string _id primary key.
 */
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public class LACPPortInfoEntity
    {
        /// <summary>
        /// Id，主键
        /// </summary>
        [DataMember]
        public string _id { get; set; }
    }
}
