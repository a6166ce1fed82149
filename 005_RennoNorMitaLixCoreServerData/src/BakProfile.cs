using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Collections;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 备份配置表
    /// </summary>
    [DataContract()]
    public class BakProfile
    {
        /// <summary>
        /// 唯一ID
        /// </summary>
        [DataMember()]
        public string _id { get; set; }

        /// <summary>
        /// 模板ID
        /// </summary>
        [DataMember()]
        public string TmpId { get; set; }

        /// <summary>
        /// 备份内容
        /// </summary>
        [DataMember()]
        public Hashtable Content { get; set; }

        /// <summary>
        /// OID
        /// </summary>
        [DataMember()]
        public List<string> OIDS { get; set; }
    }
}
