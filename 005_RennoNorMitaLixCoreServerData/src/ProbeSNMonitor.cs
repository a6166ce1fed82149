/*
 * Tags a probe serial PBSN with Used and Locked flags, stored as given; nothing here enforces any
 * rule between the two.
 */
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson.Serialization.IdGenerators;

namespace RennoNor.MitaLix.CoreServerData
{
    public class ProbeSNMonitor
    {
        public string _id { get; set; }
        public string PBSN { get; set; }
        /// <summary>
        /// 此pbsn对应的device是否使用
        /// </summary>
        public bool Used { get; set; }
        public bool Locked { get; set; }
    }
}
