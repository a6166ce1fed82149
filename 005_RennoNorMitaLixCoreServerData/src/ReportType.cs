using System.Runtime.Serialization;
using MongoDB.Bson.Serialization.Attributes;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// ReportType Model
    /// </summary>
    [DataContract]
    public class ReportType
    {
        /// <summary>
        /// 报表类型ID
        /// </summary>
        [DataMember]
        public string _id { get; set; }
        /// <summary>
        /// 父ID
        /// </summary>
        [DataMember]
        public int ParentId { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        [DataMember]
        public string Name { get; set; }
        /// <summary>
        /// 简体中文名称
        /// </summary>
        [DataMember]
        public string Name_zh_cn { get; set; }
        /// <summary>
        /// 繁体中文名称
        /// </summary>
        [DataMember]
        public string Name_zh_tw { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        [DataMember]
        public string Description { get; set; }

    }
}
